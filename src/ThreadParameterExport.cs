/*
 * Groups the target path, the table to export and a flag recording whether the export succeeded.
 */
using System.Data;

namespace MiniReptile
{
    /// <summary>
    /// 导出线程的参数：导出文件路径和要导出的dataTable
    /// </summary>
    public class ThreadParameterExport
    {
        public string path;
        public DataTable dataTable;
        //导出成功后为true，只有这时才打开导出文件
        public bool exported;
    }
}
