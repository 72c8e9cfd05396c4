using System.Data;
using System.IO;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace MiniReptile.Utils
{
    /// <summary>
    /// 用NPOI导出到excel
    /// </summary>
    public class PoiExcelHelper
    {
        /// <summary>
        /// 将dataTable导出为xlsx：第一行为列名，之后每行一条记录
        /// </summary>
        /// <param name="path">xlsx文件路径</param>
        /// <param name="dataTable">数据</param>
        public void ExportToExcel(string path, DataTable dataTable)
        {
            // Builds an xlsx workbook in memory with NPOI: one sheet named after the table, a
            // header row of column names, and one row per record with every value written as text.
            // It then writes the workbook to the path, replacing any existing file.
            IWorkbook workbook = new XSSFWorkbook();
            ISheet sheet = workbook.CreateSheet(dataTable.TableName);
            //表头
            IRow header = sheet.CreateRow(0);
            for (int i = 0; i < dataTable.Columns.Count; i++)
            {
                header.CreateCell(i).SetCellValue(dataTable.Columns[i].ColumnName);
            }
            //数据
            for (int r = 0; r < dataTable.Rows.Count; r++)
            {
                // Data row r goes on sheet row r + 1 because row 0 holds the header; a DBNull
                // value becomes empty text through ToString.
                IRow row = sheet.CreateRow(r + 1);
                for (int i = 0; i < dataTable.Columns.Count; i++)
                {
                    row.CreateCell(i).SetCellValue(dataTable.Rows[r][i].ToString());
                }
            }
            using (FileStream fileStream = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(fileStream);
            }
        }
    }
}
