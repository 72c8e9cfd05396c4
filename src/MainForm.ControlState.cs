/*
 * Opens the log file with the shell and switches the form between idle and busy. While a run is
 * active, the inputs, start button and right-click menus are locked and only the abort button is
 * enabled.
 */
namespace MiniReptile
{
    using System;
    using System.Windows.Forms;

    public partial class MainForm : Form
    {
        private void button_showLog_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(logFilePath);
        }

        /// <summary>
        /// 正在进行的一些动作
        /// </summary>
        /// <param name="flag"></param>
        private void DoingSomeThing(bool flag)
        {
            textBox_url.Enabled = !flag;
            textBox_start.Enabled = !flag;
            textBox_end.Enabled = !flag;
            // Detaching the shared menu while busy stops URLs and rules being added, edited or
            // deleted during a run.
            listBox_urls.ContextMenuStrip = flag ? null : contextMenuStrip;
            listView_rules.ContextMenuStrip = flag ? null : contextMenuStrip;
            radioButton_exportAccess.Enabled = !flag;
            radioButton_exportExcel.Enabled = !flag;
            button_browse.Enabled = !flag;
            button_start.Enabled = !flag;
            button_abort.Enabled = flag;
        }
    }
}
