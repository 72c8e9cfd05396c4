/*
 * Writes a DataTable into an Access database over ODBC. It opens the file through the Access
 * driver and creates one table named after the DataTable, with a LONGTEXT column for each column.
 * It then inserts the rows one command at a time, using positional parameters. A failure to open
 * the file becomes an AccessDriverException whose message carries the driver's own text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using MiniReptile.Exceptions;

namespace MiniReptile.Utils
{
    /// <summary>
    /// 通过ODBC的Access数据库驱动导出到accdb
    /// </summary>
    public class AccessHelper
    {
        /// <summary>
        /// 在数据库中建一张与dataTable同名的表，每列为长文本，再逐行插入
        /// </summary>
        /// <param name="path">accdb文件路径</param>
        /// <param name="dataTable">数据</param>
        public void ExportToAccess(string path, DataTable dataTable)
        {
            using (OdbcConnection connection = new OdbcConnection("Driver={Microsoft Access Driver (*.mdb, *.accdb)};Dbq=" + path))
            {
                try
                {
                    connection.Open();
                }
                catch (Exception e)
                {
                    throw new AccessDriverException("无法打开Access数据库，请安装Access数据库驱动(Microsoft Access Database Engine)!\n" + e.Message, e);
                }

                // Bracketing each name lets names with spaces or non-ASCII characters, such as 标题,
                // work as identifiers.
                List<string> columns = dataTable.Columns.Cast<DataColumn>().Select(c => "[" + c.ColumnName + "]").ToList();
                using (OdbcCommand command = connection.CreateCommand())
                {
                    command.CommandText = "CREATE TABLE [" + dataTable.TableName + "] (" + string.Join(", ", columns.Select(c => c + " LONGTEXT")) + ")";
                    command.ExecuteNonQuery();
                }

                // There is one ? per column, and ODBC binds parameters by position, so values must
                // follow the ItemArray column order; three columns give VALUES (?, ?, ?).
                string insert = "INSERT INTO [" + dataTable.TableName + "] (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", columns.Select(c => "?")) + ")";
                foreach (DataRow row in dataTable.Rows)
                {
                    using (OdbcCommand command = new OdbcCommand(insert, connection))
                    {
                        foreach (object value in row.ItemArray)
                        {
                            command.Parameters.AddWithValue("?", value);
                        }
                        command.ExecuteNonQuery();
                    }
                }
            }
        }
    }
}
