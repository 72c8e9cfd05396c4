/*
 * Turns a URL template and a number range into a list of pages, downloads each page on worker
 * threads, extracts values by XPath rules and exports the rows to an Excel or Access file.
 * Button_start_Click builds one DataTable with a URL column, a message column and a column per
 * rule. It splits the URLs into at most MAX_THREADS batches and starts DownloadHtmlCode on each. A
 * progress thread polls the workers every 500 ms, then runs ExportToFile on its own thread. It
 * posts UI updates through the SynchronizationContext captured in the constructor. Workers lock
 * the shared table and log writer before use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace MiniReptile
{
    public partial class MainForm : Form
    {
        //匹配规则
        private string URL_PATTERN = "(*)";//特定URL规则
        /// <summary>
        /// Upper bound on worker threads per run. The batch size is rounded up so that the URL
        /// count never splits into more batches than this.
        /// </summary>
        private const int MAX_THREADS = 10;

        //线程上下文，用来子线程执行主线程方法的
        readonly SynchronizationContext m_SyncContext;
        /// <summary>
        /// Created anew on each start. It is shared by every worker thread of that run and then
        /// handed to the export thread.
        /// </summary>
        private DataTable dataTable;//用来存储抓取的结果的数据容器
        /// <summary>
        /// Shared by the UI thread and the workers; WriteLog locks on it and flushes after every
        /// line.
        /// </summary>
        private StreamWriter logStreamWriter;
        /// <summary>
        /// Set once in the constructor and opened by the show-log button.
        /// </summary>
        private string logFilePath;//日志的输出路径
        //主线程之下所有的线程结果
        private List<Thread> listThread = new List<Thread>();
        //dataTable的列名'url'成功和失败列名'message'
        public string COLUMNNAME_URL = "_URL";
        /// <summary>
        /// Fixed column names. The rule editor refuses them as rule names, because rule names
        /// become columns of the same table.
        /// </summary>
        public string COLUMNNAME_MESSAGE = "_MESSAGE";

        /// <summary>
        /// Must run on the UI thread: SynchronizationContext.Current is captured here, and
        /// background threads later post progress and control-state changes through it.
        /// </summary>
        public MainForm()
        {
            //初始化控件
            InitializeComponent();
            //上下文对象
            m_SyncContext = SynchronizationContext.Current;
            //默认值为桌面
            textBox_savePath.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            //初始化日志路径
            string logDir = AppContext.BaseDirectory + "log";
            // The name is a timestamp with one-second resolution, so each start of the program
            // normally gets a new log file in the log folder beside the executable.
            logFilePath = logDir + Path.DirectorySeparatorChar + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".log";

            try
            {
                if (!File.Exists(logDir))
                {
                    Directory.CreateDirectory(logDir);
                }
                // The second argument appends when a file of that name already exists; otherwise a
                // new file is created.
                logStreamWriter = new StreamWriter(logFilePath, File.Exists(logFilePath));
            }
            catch (Exception e)
            {

                // On failure logStreamWriter stays null and WriteLog writes nothing.
                MessageBox.Show("请以管理员身份运行此程序!\n" + e.Message);
            }
        }

        /// <summary>
        /// 选择保存的目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_browse_Click(object sender, EventArgs e)
        {
            //浏览
            DialogResult result = folderBrowserDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                textBox_savePath.Text = folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// 输入校验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_start_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextboxStartEndHandle(e);
        }
        /// <summary>
        /// 数字输入框输入验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_end_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextboxStartEndHandle(e);
        }

        /// <summary>
        /// Shared KeyPress filter for the start and end boxes. Backspace and digits pass, and every
        /// other key is marked handled so it never reaches the text box.
        /// </summary>
        private void TextboxStartEndHandle(KeyPressEventArgs e)
        {
            if (e.KeyChar != '\b')//这是允许输入退格键
            {
                if (!(char.IsDigit(e.KeyChar)))//这是允许输入0-9数字
                {
                    e.Handled = true;

                }
            }
        }
        /// <summary>
        /// 自动完成url列表
        /// </summary>
        private void AutoCompleteUrls()
        {
            // Rebuilds the URL list from scratch on every call, so items added or edited by hand
            // through the right-click menu are discarded.
            string url = textBox_url.Text;
            string start = textBox_start.Text;//开始值
            string end = textBox_end.Text;//结束值

            //自动完成url列表
            listBox_urls.Items.Clear();//先清空

            // An empty template leaves the list empty.
            if (url.Length > 0)
            {
                // With the placeholder present, one URL is generated per integer in the range,
                // both ends included, and the order of the two bounds does not matter. Example:
                // template a/(*).html, start 5 and end 3 give a/3.html, a/4.html and a/5.html. If
                // either bound is missing, the list stays empty.
                if (url.IndexOf(URL_PATTERN) > -1)
                {

                    // Text that is not a number, pasted or too long for an int, counts as empty.
                    if (int.TryParse(start, out int nStart) && int.TryParse(end, out int nEnd) && url.Length > 0)
                    {
                        int max = nEnd;
                        int min = nStart;
                        if (nStart > nEnd)
                        {
                            max = nStart;
                            min = nEnd;
                        }

                        for (int i = min; i <= max; i++)
                        {
                            listBox_urls.Items.Add(url.Replace(URL_PATTERN, i.ToString()));
                        }
                    }
                }
                else
                {
                    // Without the placeholder the text is used as a single URL and the range boxes
                    // are ignored.
                    listBox_urls.Items.Add(url);
                }
            }

        }
        /// <summary>
        /// KeyPress fires before the typed character reaches Text, so this rebuild misses the
        /// latest key. The Leave handlers rebuild the list from the final text.
        /// </summary>
        private void TextBox_url_KeyPress(object sender, KeyPressEventArgs e)
        {
            AutoCompleteUrls();
        }
        /// <summary>
        /// 开始抓取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void Button_start_Click(object sender, EventArgs e)
        {
            //-1设置界面组件状态
            DoingSomeThing(true);

            //0、最终获取结果信息===============================

            //A 先判断必要的参数
            string savepath = textBox_savePath.Text;//导出路径
            // A run needs both a save path and at least one URL; otherwise the warning branch
            // below restores the idle state.
            ListBox.ObjectCollection urlItems = listBox_urls.Items;//url链接

            //B 主要信息输入捕获
            if (savepath.Length > 0 && urlItems.Count > 0)
            {
                //C 初始化导出文件
                string currenttime = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                // The file name is the start time plus an extension chosen by the export radio
                // buttons. ExportToFile later picks its exporter from this extension.
                string saveFilePath = savepath + Path.DirectorySeparatorChar + currenttime + "." + (radioButton_exportAccess.Checked ? "accdb" : "xlsx");
                DirectoryInfo directoryInfo = new DirectoryInfo(savepath);
                if (!directoryInfo.Exists)
                {
                    Directory.CreateDirectory(savepath);
                }

                toolStripStatusLabel.Text = "处理开始";
                //D：判断url配置规则
                List<KeyValuePair<string, string>> rules = new List<KeyValuePair<string, string>>();
                // Each row gets the URL and message columns first, then one column per rule, named
                // after the rule's display text.
                dataTable = new DataTable("Result" + currenttime);
                dataTable.Columns.Add(COLUMNNAME_URL);
                dataTable.Columns.Add(COLUMNNAME_MESSAGE);
                // A rule is its display name paired with its tool-tip string. The tool-tip holds
                // the XPath and the extraction type that DownloadHtmlCode parses.
                foreach (ListViewItem item in listView_rules.Items)
                {
                    string rule = item.ToolTipText;//rule
                    string name = item.Text;
                    //属性名，规则值->rule
                    KeyValuePair<string, string> keyValue = new KeyValuePair<string, string>(name, rule);
                    rules.Add(keyValue);//里面含有重复的xpath值
                    dataTable.Columns.Add(name);
                }

                //E: 分配线程任务，创建导出文件对象
                //方法说明sum/maxThreads+(sum%maxThreads>0?1:0)
                int countPerThread = urlItems.Count / MAX_THREADS + (urlItems.Count % MAX_THREADS > 0 ? 1 : 0);
                // countPerThread is the URL count divided by MAX_THREADS, rounded up. With 25
                // URLs, 25/10 = 2 plus 1 for the remainder gives 3 per thread. That makes 9
                // threads, the last one with a single URL.
                WriteLog("每线程处理:" + countPerThread + "个URL");

                List<string> urls = new List<string>();

                // Counting from 1 lets i % countPerThread == 0 mark the end of a full batch, while
                // i == Count closes the last, shorter batch.
                for (int i = 1; i <= urlItems.Count; i++)
                {
                    string s = urlItems[i - 1].ToString();
                    urls.Add(s); //添加到url列表
                    if (i % countPerThread == 0 || i == urlItems.Count)//是否到一个分组的最后一个元素或者设置数字的整数倍
                    {
                        // Each worker gets its own URL list but shares the same rules list and
                        // DataTable with every other worker.
                        ThreadParameterGetTable threadParameterGetTable = new ThreadParameterGetTable
                        {
                            urls = urls,
                            rules = rules,
                            dataTable = dataTable
                        };

                        //将url数组等对象传进去
                        Thread thread = new Thread(DownloadHtmlCode);
                        // The thread starts immediately. urls is then replaced with a new list
                        // rather than cleared, because this thread keeps using the list it was
                        // given.
                        thread.Start(threadParameterGetTable);
                        listThread.Add(thread);//添加到线程列表
                        //添加完成清空urls
                        urls = new List<string>();
                    }
                }
                // The wait and export steps run off the UI thread so the form stays responsive.
                // Control updates from here go through m_SyncContext.Post.
                Thread thread_progress = new Thread(new ThreadStart(delegate
                {
                    Thread thread_export = null;
                    int all;//线程数
                    int running;//活动线程数
                    do
                    {
                        Thread.Sleep(500);//睡眠获取线程活动状态时间间隔

                        // all counts every thread held in listThread; running counts those still
                        // alive.
                        all = listThread.Count();
                        running = 0;
                        foreach (Thread t in listThread)
                        {
                            running = running + (t.IsAlive ? 1 : 0);
                        }

                        //设置进度条
                        m_SyncContext.Post(delegate (object s)
                        {
                            // The bar shows the share of threads still running. With 9 threads and
                            // 3 alive it is 3*100/9 = 33, so it falls toward 0 as work finishes
                            // and is set to 100 at the end.
                            toolStripProgressBar.Value = (int)s;
                        }, running * 100 / all);


                    } while (running != 0); //没有线程时结束

                    //3：导出到文件
                    ThreadParameterExport threadParameterExport = new ThreadParameterExport
                    {
                        path = saveFilePath,
                        dataTable = dataTable
                    };

                    // Export runs on its own thread while this one polls every 500 ms until it
                    // ends.
                    thread_export = new Thread(ExportToFile);
                    thread_export.Start(threadParameterExport);
                    m_SyncContext.Post(delegate 
                    {
                        toolStripStatusLabel.Text = "正在导出";
                    }, null);

                    do
                    {
                        Thread.Sleep(500);
                    } while (thread_export != null && thread_export.IsAlive);//等待任务完成

                    m_SyncContext.Post(delegate 
                    {
                        toolStripStatusLabel.Text = "处理完成";
                        toolStripProgressBar.Value = 100;
                    }, null);



                    //打开导出文件
                    if (saveFilePath.Length > 0 && threadParameterExport.exported && checkBox_autoOpenExportFile.Checked)
                    {
                        // Reached only if the export thread set exported and the auto-open box is
                        // ticked.
                        Process.Start(saveFilePath);
                    }

                    //设置界面组件状态
                    m_SyncContext.Post(delegate
                    {
                        // The inputs are re-enabled only after export and the optional opening of
                        // the file are done.
                        DoingSomeThing(false);
                    }, null);

                }));

                thread_progress.Start();
            }
            else
            {
                // Nothing is started; the form goes straight back to idle.
                MessageBox.Show("没有填写url或没有选择保存路径", "警告", MessageBoxButtons.OK);
                //设置界面组件状态
                DoingSomeThing(false);
            }

        }

        /// <summary>
        /// Worker body, run once per batch. For each URL it adds a row, downloads the page, decodes
        /// it as UTF-8 and applies every rule's XPath. The joined results go into that row, and a
        /// failure is stored in the message column and logged.
        /// </summary>
        private void DownloadHtmlCode(object obj)
        {
            //基本参数
            ThreadParameterGetTable threadParameterGetTable = (ThreadParameterGetTable)obj;
            List<string> urls = threadParameterGetTable.urls;
            List<KeyValuePair<string, string>> rules = threadParameterGetTable.rules;
            //成功的url信息添加到dataTable
            WebClient webClient = new WebClient();
            // Each worker has its own WebClient, so every client serves one request at a time.
            foreach (string url in urls)
            {
                // The row is added before the download so that a failing URL still shows up, with
                // its error in the message column.
                // The workers share the one table, so every change to it is made under its lock.
                DataRow newRow;
                lock (dataTable)
                {
                    newRow = dataTable.NewRow();
                    newRow[COLUMNNAME_URL] = url; //添加列url
                    dataTable.Rows.Add(newRow);
                }

                try
                {
                    WriteLog(url + ":开始处理");
                    string newurl = url;
                    if (!newurl.StartsWith("http://", StringComparison.CurrentCultureIgnoreCase) && !newurl.StartsWith("https://", StringComparison.CurrentCultureIgnoreCase))
                    {
                        newurl = "http://" + url;
                    }
                    //直接请求返回字符串，用gb2312会导致截取与实际不符
                    byte[] bytes = webClient.DownloadData(
                         newurl
                         );
                    ////1、下载网页内容
                    string htmlCode = Encoding.GetEncoding("utf-8").GetString(bytes);

                    //2、截取指定内容

                    //基于Xpath截取内容
                    //引入 HtmlAgilityPack.dll

                    HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                    doc.LoadHtml(htmlCode);

                    HtmlAgilityPack.HtmlNode htmlNode = doc.DocumentNode;

                    //将抓取的url对应的rule规则的列写入newRow
                    foreach (KeyValuePair<string, string> keyValue in rules)
                    {
                        string ruleString = keyValue.Value;//rule
                        string name = keyValue.Key;

                        int ruleType = 0;
                        string ruleTypeAttributeName = "";
                        // The rule text has the form XPath, colon, description, and the XPath is
                        // everything before the first colon. With no colon, IndexOf gives -1 and
                        // Substring throws, which the catch below records as this URL's message.
                        string xpathSyntax = ruleString.Substring(0, ruleString.IndexOf(":"));
                        // The type tests run in order and a later match overwrites an earlier one,
                        // so 属性 wins over HTML and HTML wins over 文本. With none of them the type
                        // stays 0 and the node's inner text is used.
                        if (ruleString.IndexOf("文本") > -1)
                        {
                            ruleType = 1;
                        }
                        if (ruleString.IndexOf("HTML") > -1)
                        {
                            ruleType = 2;
                        }

                        if (ruleString.IndexOf("属性") > -1)
                        {
                            ruleType = 3;
                            // The attribute name lies between the first '(' after the XPath and
                            // the next ')': "…:节点的属性(content)值" gives "content".
                            int dkh = ruleString.IndexOf("(", xpathSyntax.Length);
                            int dkh2 = ruleString.IndexOf(")", dkh);
                            ruleTypeAttributeName = ruleString.Substring(dkh + 1, dkh2 - dkh - 1);
                        }

                        //根据类型进行抓取
                        HtmlAgilityPack.HtmlNodeCollection htmlNodes = htmlNode.SelectNodes(xpathSyntax);
                        // SelectNodes returns null when nothing matches, and the cell then stays
                        // DBNull.
                        if (htmlNodes != null && htmlNodes.Count > 0)
                        {
                            List<String> newlist = new List<string>();
                            foreach (HtmlAgilityPack.HtmlNode node in htmlNodes)
                            {
                                // Inner text is the default, used for types 0 and 1.
                                string value = node.InnerText;
                                if (ruleType == 2)//html
                                {
                                    value = node.InnerHtml;
                                }
                                else if (ruleType == 3)//属性
                                {
                                    if (ruleTypeAttributeName.Length == 0)//如果属性名称为空则取出
                                    {
                                        value = "";
                                    }
                                    else
                                    {
                                        // A node without the attribute gives an empty value.
                                        value = node.Attributes[ruleTypeAttributeName]?.Value ?? "";
                                    }
                                }
                                newlist.Add(value);
                            }
                            lock (dataTable)
                            {
                                // Every match of one rule goes into a single cell joined by ';'.
                                // Two meta nodes with content a and b give a;b.
                                newRow[name] = string.Join(";", newlist);
                            }
                        }
                    }

                    WriteLog(url + ":处理完成");
                }
                catch (Exception e0)
                {
                    lock (dataTable)
                    {
                        // Only the message column is set, so the row keeps its URL and any rule
                        // values already filled before the failure.
                        newRow[COLUMNNAME_MESSAGE] = e0.Message;
                    }
                    WriteLog(url + ":" + e0.Message);
                }

            }
        }

        /// <summary>
        /// Writes the message, a comma and the current local time. Each line is flushed at once, so
        /// the file is up to date while workers are still running.
        /// </summary>
        private void WriteLog(object log)
        {
            if (logStreamWriter != null)
            {
                // The workers log at the same time, so the writer is used under its lock.
                lock (logStreamWriter)
                {
                    logStreamWriter.WriteLine(log + "," + DateTime.Now.ToLocalTime());
                    logStreamWriter.Flush();
                }
            }
        }


        /// <summary>
        /// Leaving any of the three inputs rebuilds the URL list from their current values.
        /// </summary>
        private void textBox_start_Leave(object sender, EventArgs e)
        {
            AutoCompleteUrls();
        }

        private void textBox_end_Leave(object sender, EventArgs e)
        {
            AutoCompleteUrls();
        }

        private void TextBox_url_Leave(object sender, EventArgs e)
        {
            AutoCompleteUrls();
        }
        /// <summary>
        /// 导出到文件
        /// </summary>
        /// <param name="obj"></param>
        private void ExportToFile(object obj)
        {
            // Runs on its own thread. It picks the exporter from the file extension and sets
            // exported on the shared parameter object, which the progress thread reads after this
            // thread ends.
            try
            {
                //基础参数
                ThreadParameterExport threadParameterExport = (ThreadParameterExport)obj;
                string saveFilePath = threadParameterExport.path;
                DataTable dataTable = threadParameterExport.dataTable;
                if (saveFilePath.EndsWith("xlsx",StringComparison.CurrentCultureIgnoreCase))
                {
                    Utils.PoiExcelHelper poi = new Utils.PoiExcelHelper();
                    poi.ExportToExcel(saveFilePath, dataTable);
                }
                else if (saveFilePath.EndsWith("accdb", StringComparison.CurrentCultureIgnoreCase))
                {

                    #region 导出到Access数据库
                    //从资源文件获取access数据库文件
                    byte[] newbyte = Properties.Resources.acc;//获取资源文件中的数据库
                    // The Access file is first written from the acc resource bytes, so
                    // AccessHelper receives an existing database file to fill.
                    File.WriteAllBytes(saveFilePath, newbyte);//生成文件
                                                          //写入数据
                    Utils.AccessHelper access = new Utils.AccessHelper();
                    access.ExportToAccess(saveFilePath, dataTable);

                    #endregion
                }
                // Reached only when the chosen exporter returned without throwing.
                threadParameterExport.exported = true;
            }
            catch (Exceptions.AccessDriverException e)
            {
                // Export errors are shown to the user; the file is then not opened.
                MessageBox.Show(e.Message, "错误");
            }
            catch (Exception ex)
            {
                // General failures are both logged and shown, while driver failures are only
                // shown.
                WriteLog("导出文件异常:" + ex.Message);
                MessageBox.Show("导出文件异常:" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// 打开保存目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_savePath_Click(object sender, EventArgs e)
        {
            // Clicking the read-only path box opens the same folder dialog as the browse button.
            Button_browse_Click(sender, e);
        }
        /// <summary>
        /// 右键菜单操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuStrip_Opened(object sender, EventArgs e)
        {
            // One menu serves both the URL list and the rule list, and SourceControl tells which
            // one opened it. Delete and Edit are enabled only when that control has a selection;
            // Add is not changed here.
            ContextMenuStrip contextMenuStrip = (ContextMenuStrip)sender;
            Control control = contextMenuStrip.SourceControl;
            bool isSelected = false;
            if (control == listBox_urls)
            {
                isSelected = listBox_urls.SelectedIndex > -1;

            }
            else if (control == listView_rules)
            {
                isSelected = listView_rules.SelectedIndices.Count > 0;
            }
            // Items are looked up by the Name values set in the designer, so these strings must
            // match them.
            contextMenuStrip.Items["toolStripMenuItemDelete"].Enabled = isSelected;
            contextMenuStrip.Items["toolStripMenuItemEdit"].Enabled = isSelected;
        }

        //右键菜单点击
        private void contextMenuStrip_Click(object sender, EventArgs e)
        {
            ContextMenuStrip contextMenuStrip = (ContextMenuStrip)sender;
            //判断菜单类型
            string menuName = "";
            // The strip's Click does not say which item was hit, so the highlighted item is looked
            // up through Selected. A disabled item can be highlighted too, and counts as none.
            foreach (ToolStripMenuItem item in contextMenuStrip.Items)
            {
                if (item.Selected && item.Enabled)
                {
                    menuName = item.Name;
                    break;
                }
            }
            // A click that hits no enabled item does nothing.
            if (menuName.Length == 0)
            {
                return;
            }
            //判断sourceControl
            Control control = contextMenuStrip.SourceControl;
            if (control == listBox_urls)
            {
                //当前id
                int selectedIndex = listBox_urls.SelectedIndex;
                if ("toolStripMenuItemDelete".Equals(menuName))
                {
                    // Delete could only be chosen if the list had a selection when the menu
                    // opened, because Opened disables it otherwise.
                    listBox_urls.Items.RemoveAt(selectedIndex);
                }
                else
                {
                    DialogForm dialogForm = null;
                    bool isAdd = "toolStripMenuItemAdd".Equals(menuName);
                    if (isAdd)
                    {
                        // For URLs the dialog gets 1 as its first argument and the current URL as
                        // its third; the rule list passes 2.
                        dialogForm = new DialogForm(1, "", "", 0, "");
                    }
                    else
                    {
                        dialogForm = new DialogForm(1, "", listBox_urls.SelectedItem.ToString(), 0, "");
                    }

                    DialogResult dialogResult = dialogForm.ShowDialog();
                    if (dialogResult == DialogResult.OK)
                    {
                        string url = dialogForm.url;
                        if (isAdd)
                        {
                            // Adding rejects an exact duplicate URL. Editing below replaces the
                            // selected item in place without that check.
                            if (!listBox_urls.Items.Contains(url))
                            {
                                listBox_urls.Items.Add(url);
                            }
                            else
                            {
                                MessageBox.Show("内容已经存在", "警告");
                            }
                        }
                        else
                        {
                            listBox_urls.Items[selectedIndex] = url;
                        }
                    }
                }

            }
            else if (control == listView_rules)
            {
                // Gives -1 without a selection. Delete and Edit only get here with one, because
                // Opened disables them otherwise.
                int selectedIndex = listView_rules.SelectedIndices.Count > 0 ? listView_rules.SelectedIndices[0] : -1;
                if ("toolStripMenuItemDelete".Equals(menuName))
                {
                    listView_rules.Items.RemoveAt(selectedIndex);
                }
                else
                {
                    DialogForm dialogForm = null;
                    ListViewItem listViewItem = null;
                    bool isAdd = "toolStripMenuItemAdd".Equals(menuName);
                    if (isAdd)
                    {
                        dialogForm = new DialogForm(2, "", "", 0, "");
                    }
                    else
                    {

                        listViewItem = listView_rules.Items[selectedIndex];
                        string rule = listViewItem.ToolTipText;

                        string ruleTypeAttributeName_ = "";
                        // Parses the stored tool-tip the same way DownloadHtmlCode does, to fill
                        // the dialog with the rule's name, XPath, type and attribute name.
                        string xpathSyntax_ = rule.Substring(0, rule.IndexOf(":"));
                        int ruleType_ = 0;
                        if (rule.IndexOf("文本") > -1)
                        {
                            ruleType_ = 1;
                        }
                        if (rule.IndexOf("HTML") > -1)
                        {
                            ruleType_ = 2;
                        }

                        if (rule.IndexOf("属性") > -1)
                        {
                            ruleType_ = 3;
                            int dkh = rule.IndexOf("(", xpathSyntax_.Length);
                            int dkh2 = rule.IndexOf(")", dkh);
                            ruleTypeAttributeName_ = rule.Substring(dkh + 1, dkh2 - dkh - 1);
                        }

                        dialogForm = new DialogForm(2, listViewItem.Text, xpathSyntax_, ruleType_, ruleTypeAttributeName_);
                    }

                    DialogResult dialogResult = dialogForm.ShowDialog();
                    if (dialogResult == DialogResult.OK)
                    {
                        // In rule mode the dialog's url field carries the XPath.
                        string url = dialogForm.url;
                        string name = dialogForm.name.Trim();
                        int ruleType = dialogForm.ruleType;
                        string ruleTypeAttributeName = dialogForm.ruleTypeAttributeName;

                        // The trimmed name is upper-cased before comparing, so _url or _Message
                        // are refused too.
                        if (name.ToUpper().Equals(COLUMNNAME_URL) || name.ToUpper().Equals(COLUMNNAME_MESSAGE))
                        {
                            MessageBox.Show("'" + COLUMNNAME_URL + "','" + COLUMNNAME_MESSAGE + "'作为内置项目存在，禁止使用", "警告");
                            return;
                        }

                        //xpath列表将拼接name
                        listViewItem = new ListViewItem(name);
                        // Rebuilds the rule text in the form DownloadHtmlCode parses. Example:
                        // XPath //a, type 3 and attribute href give //a:节点的属性(href)的值. Type 0
                        // leaves nothing after 节点的, which the parser reads as inner text.
                        listViewItem.ToolTipText = url + ":节点的" + (
                            ruleType == 2 ? "HTML" : ruleType == 3 ? "属性(" + ruleTypeAttributeName + ")的值" : ruleType == 1 ? "文本" : ""
                            );

                        bool reputItem = false;
                        foreach (ListViewItem items in listView_rules.Items)
                        {
                            // Rule names become DataTable columns, so they are kept unique
                            // ignoring case. An edited rule may keep its own name.
                            if ((isAdd || items.Index != selectedIndex) && items.Text.ToLower().Equals(name.ToLower()))
                            {
                                reputItem = true;
                                break;
                            }
                        }
                        if (reputItem)
                        {
                            MessageBox.Show("'" + name + "'已经存在", "警告");
                        }
                        else if (isAdd)
                        {
                            // New rules go to the end, which also sets their column's position in
                            // the next run's table.
                            listView_rules.Items.Add(listViewItem);
                        }
                        else
                        {
                            // Replacing the item keeps the rule's position in the list.
                            listView_rules.Items[selectedIndex] = listViewItem;
                        }
                    }

                }
            }
        }

        private void ToolStripStatusLabelWelcome_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.sample-vendor.example/product/minireptile.html");
        }

        /// <summary>
        /// Aborts every worker still alive and restores the idle state at once. The progress thread
        /// is not in listThread, so it sees no live workers on its next poll and goes on to export
        /// the rows collected so far.
        /// </summary>
        private void Button_abort_Click(object sender, EventArgs e)
        {
            foreach (Thread item in listThread)
            {
                if (item.IsAlive)
                {
                    item.Abort();
                }
            }
            //设置界面组件状态
            DoingSomeThing(false);

        }
    }
}
