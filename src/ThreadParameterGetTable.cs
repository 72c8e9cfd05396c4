/*
 * Bundles the URLs to fetch, the ordered name-and-rule pairs to apply to each page, and the table
 * that receives the rows.
 */
using System.Collections.Generic;
using System.Data;

namespace MiniReptile
{
    /// <summary>
    /// 抓取线程的参数：一组url、规则和存放结果的dataTable
    /// </summary>
    public class ThreadParameterGetTable
    {
        public List<string> urls;
        //规则名称，规则值
        public List<KeyValuePair<string, string>> rules;
        public DataTable dataTable;
    }
}
