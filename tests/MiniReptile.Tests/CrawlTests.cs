/*
 * Runs whole crawls against a local Site that serves fixed pages, and checks the exported files.
 * Start fills the save path and the URL list and presses start. Export waits until the status
 * reads done and start is enabled again, then returns the one file in the folder. ReadExcel turns
 * the sheet back into rows keyed by column name. The tests cover Excel and Access output, many
 * parallel URLs, rule errors, attribute rules, a failing export, an empty start and stopping
 * mid-run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace MiniReptile.Tests
{
    public class CrawlTests
    {
        /// <summary>
        /// Each page's title and its keywords and description meta tags feed the three default
        /// rules. The second item of its list holds markup, so an HTML rule gives a different
        /// result from a text rule.
        /// </summary>
        static readonly Dictionary<string, string> Pages = new Dictionary<string, string>
        {
            ["a.html"] = Page("页面A", "ka", "da"),
            ["b.html"] = Page("页面B", "kb", "db"),
        };

        static string Page(string title, string keywords, string description)
        {
            return "<html><head><title>" + title + "</title><meta name=\"keywords\" content=\"" + keywords
                + "\"><meta name=\"description\" content=\"" + description + "\"></head>"
                + "<body><ul><li>1</li><li><b>2</b></li></ul></body></html>";
        }

        /// <summary>Presses 开始 on the given URLs, saving to a new folder; returns the folder.</summary>
        static string Start(MainForm form, params string[] urls)
        {
            // A new folder name for each run, so the folder can hold only this run's export.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Ui.Find<TextBox>(form, "textBox_savePath").Text = folder;
            Ui.Find<ListBox>(form, "listBox_urls").Items.AddRange(urls);
            Ui.Find<Button>(form, "button_start").PerformClick();
            return folder;
        }

        /// <summary>Waits for the run to end; returns its export.</summary>
        static string Export(MainForm form, string folder, int seconds = 30)
        {
            // The run counts as ended when the status reads 处理完成 and start is enabled again;
            // Single then requires exactly one file in the folder.
            Ui.WaitFor(() => Ui.Field<ToolStripStatusLabel>(form, "toolStripStatusLabel").Text == "处理完成" && Ui.Find<Button>(form, "button_start").Enabled, seconds);
            return Directory.GetFiles(folder).Single();
        }

        static string Crawl(MainForm form, params string[] urls)
        {
            return Export(form, Start(form, urls));
        }

        /// <summary>The .xlsx's rows, each as column name to cell text.</summary>
        static List<Dictionary<string, string>> ReadExcel(string path)
        {
            using (FileStream stream = File.OpenRead(path))
            {
                ISheet sheet = new XSSFWorkbook(stream).GetSheetAt(0);
                IRow header = sheet.GetRow(0);
                // Range(1, LastRowNum) covers rows 1 through LastRowNum and skips the header. Each
                // value is looked up by the header cell's column index and read as text, matching
                // how the export writes every cell.
                return Enumerable.Range(1, sheet.LastRowNum).Select(r => header.Cells.ToDictionary(
                    c => c.StringCellValue, c => sheet.GetRow(r).GetCell(c.ColumnIndex).StringCellValue)).ToList();
            }
        }

        static void SetRules(MainForm form, params string[] nameAndRule)
        {
            ListView rules = Ui.Find<ListView>(form, "listView_rules");
            rules.Items.Clear();
            for (int i = 0; i < nameAndRule.Length; i += 2)
            {
                // Arguments come in pairs, name then rule text, and the rule text goes in the
                // tooltip in the XPath:node-part form the form stores.
                rules.Items.Add(new ListViewItem(nameAndRule[i]) { ToolTipText = nameAndRule[i + 1] });
            }
        }

        [Fact]
        public void ExcelExportHoldsEveryPageAndRule()
        {
            using (Site site = new Site(Pages))
            using (MainForm form = Ui.Open())
            {
                Ui.Find<ListView>(form, "listView_rules").Items.Add(new ListViewItem("列表") { ToolTipText = "//li:节点的HTML" });
                string host = site.Root.Substring("http://".Length);
                string file = Crawl(form, site.Root + "a.html", host + "b.html", site.Root + "missing.html");

                Assert.EndsWith(".xlsx", file);
                List<Dictionary<string, string>> rows = ReadExcel(file);
                // The reserved _URL and _MESSAGE columns come first, then one column per rule in
                // list order.
                Assert.Equal(new[] { "_URL", "_MESSAGE", "标题", "关键字", "描述", "列表" }, rows[0].Keys);
                Assert.Equal(3, rows.Count);
                Dictionary<string, string> a = rows.Single(r => r["_URL"] == site.Root + "a.html");
                // Skip(1) drops _URL. An empty _MESSAGE means success, and the HTML rule joins
                // both li matches with ';', keeping the inner <b> markup.
                Assert.Equal(new[] { "", "页面A", "ka", "da", "1;<b>2</b>" }, a.Values.Skip(1));
                Dictionary<string, string> b = rows.Single(r => r["_URL"] == host + "b.html");
                Assert.Equal(new[] { "", "页面B", "kb", "db", "1;<b>2</b>" }, b.Values.Skip(1));
                Dictionary<string, string> missing = rows.Single(r => r["_URL"] == site.Root + "missing.html");
                // A failed fetch still gives a row, with the status code in _MESSAGE and empty
                // rule cells.
                Assert.Contains("404", missing["_MESSAGE"]);
                Assert.Equal("", missing["标题"]);
            }
        }

        [Fact]
        public void ParallelWorkersKeepEveryRowAndLogLine()
        {
            using (Site site = new Site(Pages))
            using (MainForm form = Ui.Open())
            {
                // A hundred URLs give ten workers that share the one table and the one log.
                string[] urls = Enumerable.Range(1, 100).Select(i => site.Root + "a.html?" + i).OrderBy(u => u).ToArray();
                List<Dictionary<string, string>> rows = ReadExcel(Crawl(form, urls));
                // Sorting both sides ignores the order in which the workers finish, and equality
                // also shows that no row was lost or doubled.
                Assert.Equal(urls, rows.Select(r => r["_URL"]).OrderBy(u => u));
                Assert.All(rows, r => Assert.Equal("页面A", r["标题"]));
                string[] log;
                // FileShare.ReadWrite lets the log be read while the form may still hold it open
                // for writing.
                using (StreamReader reader = new StreamReader(new FileStream(Ui.Field<string>(form, "logFilePath"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    log = reader.ReadToEnd().Split('\n');
                }
                // Each completion line starts with its URL before ':处理完成,', and every URL must
                // appear exactly once.
                Assert.Equal(urls, log.Where(l => l.Contains(":处理完成,")).Select(l => l.Substring(0, l.IndexOf(":处理完成,"))).OrderBy(u => u));
            }
        }

        [Theory]
        [InlineData("/html/head/title")] // no ':' before the node's part
        public void FaultyRuleLeavesItsErrorInMessage(string rule)
        {
            using (Site site = new Site(Pages))
            using (MainForm form = Ui.Open())
            {
                // The rule with no ':' follows a working one: the working column still fills, its
                // own column stays empty, and _MESSAGE carries the error.
                SetRules(form, "标题", "/html/head/title:节点的文本", "坏规则", rule);
                Dictionary<string, string> row = ReadExcel(Crawl(form, site.Root + "a.html")).Single();
                Assert.Equal("页面A", row["标题"]);
                Assert.Equal("", row["坏规则"]);
                Assert.NotEqual("", row["_MESSAGE"]);
            }
        }

        [Fact]
        public void AttributeRulesTakeTheNamedAttribute()
        {
            using (Site site = new Site(Pages))
            using (MainForm form = Ui.Open())
            {
                // A node without the attribute gives an empty value and the rules after it still run;
                // the attribute's parentheses are the ones after the XPath's own.
                SetRules(form, "无属性", "//meta[@name='keywords']:节点的属性(href)的值", "关键字", "//meta[contains(@name,'key')]:节点的属性(content)的值");
                Dictionary<string, string> row = ReadExcel(Crawl(form, site.Root + "a.html")).Single();
                // An empty _MESSAGE shows that a missing attribute is not treated as an error.
                Assert.Equal(new[] { "", "", "ka" }, new[] { row["_MESSAGE"], row["无属性"], row["关键字"] });
            }
        }

        [Fact]
        public void FailedExportIsShownAndNotOpened()
        {
            // A cell holds at most 32767 characters, so this page's export fails.
            using (Site site = new Site(new Dictionary<string, string> { ["long.html"] = "<p>" + new string('x', 40000) + "</p>" }))
            using (MainForm form = Ui.Open())
            {
                SetRules(form, "段落", "//p:节点的文本");
                // Auto-open is switched on so the test shows that a failed export is not opened,
                // and the handler records the error box's text.
                Ui.Find<CheckBox>(form, "checkBox_autoOpenExportFile").Checked = true;
                string message = null;
                Ui.Answer(box => { message = Ui.MessageText(box); box.Close(); });
                string folder = Start(form, site.Root + "long.html");
                Ui.WaitFor(() => Ui.Find<Button>(form, "button_start").Enabled);
                Assert.StartsWith("导出文件异常", message);
                // ExportToExcel creates the file only after every cell is set, so a failure while
                // filling cells leaves the folder empty.
                Assert.Empty(Directory.GetFiles(folder));
            }
        }

        [Fact]
        public void StartWithoutUrlsWarnsAndKeepsInputsEnabled()
        {
            using (MainForm form = Ui.Open())
            {
                string message = null;
                Ui.Answer(box => { message = Ui.MessageText(box); box.Close(); });
                Ui.Find<Button>(form, "button_start").PerformClick();
                Assert.Equal("没有填写url或没有选择保存路径", message);
                Assert.True(Ui.Find<TextBox>(form, "textBox_url").Enabled);
                Assert.True(Ui.Find<Button>(form, "button_start").Enabled);
                Assert.False(Ui.Find<Button>(form, "button_abort").Enabled);
            }
        }

        [Fact]
        public void StopKeepsWhatWasStarted()
        {
            // The site delays each answer, so both fetches are still pending when stop is pressed.
            using (Site site = new Site(Pages, 20000))
            using (MainForm form = Ui.Open())
            {
                Button start = Ui.Find<Button>(form, "button_start"), abort = Ui.Find<Button>(form, "button_abort");
                string folder = Start(form, site.Root + "a.html", site.Root + "b.html");
                // Both rows exist before any page answers, so a row enters the shared table as
                // soon as each URL starts.
                Ui.WaitFor(() => Ui.Field<DataTable>(form, "dataTable").Rows.Count == 2);
                Assert.False(start.Enabled);
                // Stop swaps the buttons at once, without waiting for the pending fetches.
                abort.PerformClick();
                Assert.True(start.Enabled);
                Assert.False(abort.Enabled);

                // The pages answer after 20 s: an export before then holds what the stop kept.
                Assert.Equal(new[] { site.Root + "a.html", site.Root + "b.html" }, ReadExcel(Export(form, folder, 10)).Select(r => r["_URL"]).OrderBy(u => u));
            }
        }

        [Fact]
        public void AccessExportHoldsARowPerUrl()
        {
            using (Site site = new Site(Pages))
            using (MainForm form = Ui.Open())
            {
                // Choosing Access makes the run write an .accdb file instead of an .xlsx.
                Ui.Find<RadioButton>(form, "radioButton_exportAccess").Checked = true;
                string file = Crawl(form, site.Root + "a.html", site.Root + "b.html");

                Assert.EndsWith(".accdb", file);
                DataTable table = new DataTable();
                using (OdbcConnection connection = new OdbcConnection("Driver={Microsoft Access Driver (*.mdb, *.accdb)};Dbq=" + file))
                {
                    // The columns are named here: Mono reads names other than ASCII back garbled.
                    new OdbcDataAdapter("SELECT [_URL], [_MESSAGE], [标题], [关键字], [描述] FROM [Result" + Path.GetFileNameWithoutExtension(file) + "] ORDER BY [_URL]", connection).Fill(table);
                }
                // _MESSAGE comes back as DBNull where Excel showed empty text, because the Access
                // export binds each value as it is, not its string.
                Assert.Equal(new object[] { site.Root + "a.html", DBNull.Value, "页面A", "ka", "da" }, table.Rows[0].ItemArray);
                Assert.Equal(new object[] { site.Root + "b.html", DBNull.Value, "页面B", "kb", "db" }, table.Rows[1].ItemArray);
            }
        }
    }
}
