namespace MiniReptile
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class MainForm : Form
    {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label label_url;
        private System.Windows.Forms.TextBox textBox_url;
        private System.Windows.Forms.TextBox textBox_start;
        private System.Windows.Forms.Label label_start;
        private System.Windows.Forms.TextBox textBox_end;
        private System.Windows.Forms.Label label_end;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_start;
        private System.Windows.Forms.Label label_save;
        private System.Windows.Forms.TextBox textBox_savePath;
        private System.Windows.Forms.Button button_browse;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox listBox_urls;
        private System.Windows.Forms.ListView listView_rules;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.ColumnHeader columnHeaderXpath;
        private System.Windows.Forms.Button button_abort;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAdd;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDelete;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEdit;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.CheckBox checkBox_autoOpenExportFile;
        private System.Windows.Forms.RadioButton radioButton_exportExcel;
        private System.Windows.Forms.RadioButton radioButton_exportAccess;
        private System.Windows.Forms.Button button_showLog;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_welcome;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_padding;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("默认", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("标题");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("关键字");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("描述");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.label_url = new System.Windows.Forms.Label();
            this.textBox_url = new System.Windows.Forms.TextBox();
            this.textBox_start = new System.Windows.Forms.TextBox();
            this.label_start = new System.Windows.Forms.Label();
            this.textBox_end = new System.Windows.Forms.TextBox();
            this.label_end = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.button_start = new System.Windows.Forms.Button();
            this.label_save = new System.Windows.Forms.Label();
            this.textBox_savePath = new System.Windows.Forms.TextBox();
            this.button_browse = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.label2 = new System.Windows.Forms.Label();
            this.listBox_urls = new System.Windows.Forms.ListBox();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.listView_rules = new System.Windows.Forms.ListView();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderXpath = new System.Windows.Forms.ColumnHeader();
            this.button_abort = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.checkBox_autoOpenExportFile = new System.Windows.Forms.CheckBox();
            this.radioButton_exportExcel = new System.Windows.Forms.RadioButton();
            this.radioButton_exportAccess = new System.Windows.Forms.RadioButton();
            this.button_showLog = new System.Windows.Forms.Button();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_welcome = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_padding = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.contextMenuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_url
            // 
            this.label_url.AutoSize = true;
            this.label_url.Location = new System.Drawing.Point(56, 43);
            this.label_url.Name = "label_url";
            this.label_url.Size = new System.Drawing.Size(29, 12);
            this.label_url.TabIndex = 0;
            this.label_url.Text = "URL:";
            // 
            // textBox_url
            // 
            this.textBox_url.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.textBox_url.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.AllUrl;
            this.textBox_url.Location = new System.Drawing.Point(124, 40);
            this.textBox_url.Name = "textBox_url";
            this.textBox_url.Size = new System.Drawing.Size(614, 21);
            this.textBox_url.TabIndex = 1;
            this.toolTip.SetToolTip(this.textBox_url, "请填写完整的url,变量的总分用\"(*)\"替换，例如:http://www.sample-vendor.example/(*).html");
            this.textBox_url.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_url_KeyPress);
            this.textBox_url.Leave += new System.EventHandler(this.TextBox_url_Leave);
            // 
            // textBox_start
            // 
            this.textBox_start.Location = new System.Drawing.Point(124, 86);
            this.textBox_start.Name = "textBox_start";
            this.textBox_start.Size = new System.Drawing.Size(100, 21);
            this.textBox_start.TabIndex = 2;
            this.toolTip.SetToolTip(this.textBox_start, "请填写数字");
            this.textBox_start.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_start_KeyPress);
            this.textBox_start.Leave += new System.EventHandler(this.textBox_start_Leave);
            // 
            // label_start
            // 
            this.label_start.AutoSize = true;
            this.label_start.Location = new System.Drawing.Point(56, 89);
            this.label_start.Name = "label_start";
            this.label_start.Size = new System.Drawing.Size(47, 12);
            this.label_start.TabIndex = 2;
            this.label_start.Text = "开始于:";
            // 
            // textBox_end
            // 
            this.textBox_end.Location = new System.Drawing.Point(343, 89);
            this.textBox_end.Name = "textBox_end";
            this.textBox_end.Size = new System.Drawing.Size(100, 21);
            this.textBox_end.TabIndex = 3;
            this.toolTip.SetToolTip(this.textBox_end, "请填写数字");
            this.textBox_end.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_end_KeyPress);
            this.textBox_end.Leave += new System.EventHandler(this.textBox_end_Leave);
            // 
            // label_end
            // 
            this.label_end.AutoSize = true;
            this.label_end.Location = new System.Drawing.Point(275, 92);
            this.label_end.Name = "label_end";
            this.label_end.Size = new System.Drawing.Size(47, 12);
            this.label_end.TabIndex = 4;
            this.label_end.Text = "结束于:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(56, 133);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "URL列表:";
            // 
            // button_start
            // 
            this.button_start.Location = new System.Drawing.Point(127, 465);
            this.button_start.Name = "button_start";
            this.button_start.Size = new System.Drawing.Size(75, 23);
            this.button_start.TabIndex = 9;
            this.button_start.Text = "开始";
            this.toolTip.SetToolTip(this.button_start, "开始抓取并导出");
            this.button_start.UseVisualStyleBackColor = true;
            this.button_start.Click += new System.EventHandler(this.Button_start_Click);
            // 
            // label_save
            // 
            this.label_save.AutoSize = true;
            this.label_save.Location = new System.Drawing.Point(56, 400);
            this.label_save.Name = "label_save";
            this.label_save.Size = new System.Drawing.Size(47, 12);
            this.label_save.TabIndex = 0;
            this.label_save.Text = "保存于:";
            // 
            // textBox_savePath
            // 
            this.textBox_savePath.Location = new System.Drawing.Point(124, 400);
            this.textBox_savePath.Name = "textBox_savePath";
            this.textBox_savePath.ReadOnly = true;
            this.textBox_savePath.Size = new System.Drawing.Size(555, 21);
            this.textBox_savePath.TabIndex = 6;
            this.toolTip.SetToolTip(this.textBox_savePath, "导出文件的生成路径");
            this.textBox_savePath.Click += new System.EventHandler(this.textBox_savePath_Click);
            // 
            // button_browse
            // 
            this.button_browse.Location = new System.Drawing.Point(685, 398);
            this.button_browse.Name = "button_browse";
            this.button_browse.Size = new System.Drawing.Size(52, 23);
            this.button_browse.TabIndex = 7;
            this.button_browse.Text = "浏览";
            this.toolTip.SetToolTip(this.button_browse, "选择导出文件的生成路径");
            this.button_browse.UseVisualStyleBackColor = true;
            this.button_browse.Click += new System.EventHandler(this.Button_browse_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(56, 298);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "规则列表:";
            // 
            // listBox_urls
            // 
            this.listBox_urls.ContextMenuStrip = this.contextMenuStrip;
            this.listBox_urls.FormattingEnabled = true;
            this.listBox_urls.ItemHeight = 12;
            this.listBox_urls.Location = new System.Drawing.Point(124, 133);
            this.listBox_urls.Name = "listBox_urls";
            this.listBox_urls.Size = new System.Drawing.Size(613, 136);
            this.listBox_urls.TabIndex = 4;
            this.toolTip.SetToolTip(this.listBox_urls, "将要抓取的URL列表，可以通过右键进行编辑删除或自定义添加");
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAdd,
            this.toolStripMenuItemDelete,
            this.toolStripMenuItemEdit});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(125, 70);
            this.contextMenuStrip.Opened += new System.EventHandler(this.contextMenuStrip_Opened);
            this.contextMenuStrip.Click += new System.EventHandler(this.contextMenuStrip_Click);
            // 
            // toolStripMenuItemAdd
            // 
            this.toolStripMenuItemAdd.Name = "toolStripMenuItemAdd";
            this.toolStripMenuItemAdd.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemAdd.Text = "添加项目";
            // 
            // toolStripMenuItemDelete
            // 
            this.toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
            this.toolStripMenuItemDelete.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemDelete.Text = "删除项目";
            // 
            // toolStripMenuItemEdit
            // 
            this.toolStripMenuItemEdit.Name = "toolStripMenuItemEdit";
            this.toolStripMenuItemEdit.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemEdit.Text = "编辑项目";
            // 
            // listView_rules
            // 
            this.listView_rules.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listView_rules.ContextMenuStrip = this.contextMenuStrip;
            this.listView_rules.GridLines = true;
            listViewGroup1.Header = "默认";
            listViewGroup1.Name = "listViewGroupDefault";
            this.listView_rules.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1});
            listViewItem1.ToolTipText = "/html/head/title:节点的文本";
            listViewItem2.ToolTipText = "/html/head/meta[@name=\'keywords\']:节点的属性(content)值";
            listViewItem3.ToolTipText = "/html/head/meta[@name=\'description\']:节点的属性(content)值";
            this.listView_rules.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3});
            this.listView_rules.LabelWrap = false;
            this.listView_rules.Location = new System.Drawing.Point(124, 298);
            this.listView_rules.MultiSelect = false;
            this.listView_rules.Name = "listView_rules";
            this.listView_rules.ShowGroups = false;
            this.listView_rules.ShowItemToolTips = true;
            this.listView_rules.Size = new System.Drawing.Size(613, 85);
            this.listView_rules.TabIndex = 5;
            this.toolTip.SetToolTip(this.listView_rules, "默认提供网站的\"标题、关键字、描述\"三项的规则，可以通过右键进行编辑删除或自定义添加");
            this.listView_rules.UseCompatibleStateImageBehavior = false;
            // 
            // button_abort
            // 
            this.button_abort.Location = new System.Drawing.Point(222, 465);
            this.button_abort.Name = "button_abort";
            this.button_abort.Size = new System.Drawing.Size(75, 23);
            this.button_abort.TabIndex = 10;
            this.button_abort.Text = "停止";
            this.toolTip.SetToolTip(this.button_abort, "停止正在进行的操作");
            this.button_abort.UseVisualStyleBackColor = true;
            this.button_abort.Click += new System.EventHandler(this.Button_abort_Click);
            // 
            // checkBox_autoOpenExportFile
            // 
            this.checkBox_autoOpenExportFile.AutoSize = true;
            this.checkBox_autoOpenExportFile.Checked = true;
            this.checkBox_autoOpenExportFile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_autoOpenExportFile.Location = new System.Drawing.Point(323, 427);
            this.checkBox_autoOpenExportFile.Name = "checkBox_autoOpenExportFile";
            this.checkBox_autoOpenExportFile.Size = new System.Drawing.Size(108, 16);
            this.checkBox_autoOpenExportFile.TabIndex = 14;
            this.checkBox_autoOpenExportFile.Text = "完成后打开文件";
            this.checkBox_autoOpenExportFile.UseVisualStyleBackColor = true;
            // 
            // radioButton_exportExcel
            // 
            this.radioButton_exportExcel.AutoSize = true;
            this.radioButton_exportExcel.Checked = true;
            this.radioButton_exportExcel.Location = new System.Drawing.Point(127, 427);
            this.radioButton_exportExcel.Name = "radioButton_exportExcel";
            this.radioButton_exportExcel.Size = new System.Drawing.Size(89, 16);
            this.radioButton_exportExcel.TabIndex = 15;
            this.radioButton_exportExcel.TabStop = true;
            this.radioButton_exportExcel.Text = "导出为excel";
            this.radioButton_exportExcel.UseVisualStyleBackColor = true;
            // 
            // radioButton_exportAccess
            // 
            this.radioButton_exportAccess.AutoSize = true;
            this.radioButton_exportAccess.Location = new System.Drawing.Point(222, 427);
            this.radioButton_exportAccess.Name = "radioButton_exportAccess";
            this.radioButton_exportAccess.Size = new System.Drawing.Size(95, 16);
            this.radioButton_exportAccess.TabIndex = 16;
            this.radioButton_exportAccess.Text = "导出到Access";
            this.radioButton_exportAccess.UseVisualStyleBackColor = true;
            // 
            // button_showLog
            // 
            this.button_showLog.Location = new System.Drawing.Point(663, 465);
            this.button_showLog.Name = "button_showLog";
            this.button_showLog.Size = new System.Drawing.Size(75, 23);
            this.button_showLog.TabIndex = 17;
            this.button_showLog.Text = "打开日志";
            this.button_showLog.UseVisualStyleBackColor = true;
            this.button_showLog.Click += new System.EventHandler(this.button_showLog_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_welcome,
            this.toolStripStatusLabel_padding,
            this.toolStripStatusLabel,
            this.toolStripProgressBar});
            this.statusStrip.Location = new System.Drawing.Point(0, 514);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(797, 22);
            this.statusStrip.TabIndex = 18;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabel_welcome
            // 
            this.toolStripStatusLabel_welcome.Name = "toolStripStatusLabel_welcome";
            this.toolStripStatusLabel_welcome.Size = new System.Drawing.Size(152, 17);
            this.toolStripStatusLabel_welcome.Text = "示例软件工作室";
            this.toolStripStatusLabel_welcome.ToolTipText = "通过官网获取帮助";
            this.toolStripStatusLabel_welcome.Click += new System.EventHandler(this.ToolStripStatusLabelWelcome_Click);
            // 
            // toolStripStatusLabel_padding
            // 
            this.toolStripStatusLabel_padding.Name = "toolStripStatusLabel_padding";
            this.toolStripStatusLabel_padding.Size = new System.Drawing.Size(449, 17);
            this.toolStripStatusLabel_padding.Spring = true;
            this.toolStripStatusLabel_padding.Text = "      ";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(48, 17);
            this.toolStripStatusLabel.Text = "          ";
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new System.Drawing.Size(100, 16);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(797, 536);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.button_start);
            this.Controls.Add(this.button_abort);
            this.Controls.Add(this.button_showLog);
            this.Controls.Add(this.radioButton_exportAccess);
            this.Controls.Add(this.radioButton_exportExcel);
            this.Controls.Add(this.checkBox_autoOpenExportFile);
            this.Controls.Add(this.listView_rules);
            this.Controls.Add(this.listBox_urls);
            this.Controls.Add(this.button_browse);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_end);
            this.Controls.Add(this.label_end);
            this.Controls.Add(this.textBox_start);
            this.Controls.Add(this.label_start);
            this.Controls.Add(this.textBox_savePath);
            this.Controls.Add(this.label_save);
            this.Controls.Add(this.textBox_url);
            this.Controls.Add(this.label_url);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "迷你爬虫";
            this.contextMenuStrip.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		
		#endregion
	}
}
