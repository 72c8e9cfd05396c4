namespace MiniReptile
{
    partial class DialogForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label_name;
        private System.Windows.Forms.TextBox textBox_name;
        private System.Windows.Forms.Label label_url;
        private System.Windows.Forms.TextBox textBox_url;
        private System.Windows.Forms.GroupBox groupBox_ruleType;
        private System.Windows.Forms.RadioButton radioButton_text;
        private System.Windows.Forms.RadioButton radioButton_html;
        private System.Windows.Forms.RadioButton radioButton_attribute;
        private System.Windows.Forms.TextBox textBox_attributeName;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;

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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_name = new System.Windows.Forms.Label();
            this.textBox_name = new System.Windows.Forms.TextBox();
            this.label_url = new System.Windows.Forms.Label();
            this.textBox_url = new System.Windows.Forms.TextBox();
            this.groupBox_ruleType = new System.Windows.Forms.GroupBox();
            this.radioButton_text = new System.Windows.Forms.RadioButton();
            this.radioButton_html = new System.Windows.Forms.RadioButton();
            this.radioButton_attribute = new System.Windows.Forms.RadioButton();
            this.textBox_attributeName = new System.Windows.Forms.TextBox();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.groupBox_ruleType.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_name
            // 
            this.label_name.AutoSize = true;
            this.label_name.Location = new System.Drawing.Point(20, 23);
            this.label_name.Name = "label_name";
            this.label_name.Size = new System.Drawing.Size(35, 12);
            this.label_name.TabIndex = 0;
            this.label_name.Text = "名称:";
            // 
            // textBox_name
            // 
            this.textBox_name.Location = new System.Drawing.Point(80, 20);
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Size = new System.Drawing.Size(400, 21);
            this.textBox_name.TabIndex = 1;
            // 
            // label_url
            // 
            this.label_url.AutoSize = true;
            this.label_url.Location = new System.Drawing.Point(20, 56);
            this.label_url.Name = "label_url";
            this.label_url.Size = new System.Drawing.Size(29, 12);
            this.label_url.TabIndex = 2;
            this.label_url.Text = "URL:";
            // 
            // textBox_url
            // 
            this.textBox_url.Location = new System.Drawing.Point(80, 53);
            this.textBox_url.Name = "textBox_url";
            this.textBox_url.Size = new System.Drawing.Size(400, 21);
            this.textBox_url.TabIndex = 3;
            // 
            // groupBox_ruleType
            // 
            this.groupBox_ruleType.Controls.Add(this.radioButton_text);
            this.groupBox_ruleType.Controls.Add(this.radioButton_html);
            this.groupBox_ruleType.Controls.Add(this.radioButton_attribute);
            this.groupBox_ruleType.Controls.Add(this.textBox_attributeName);
            this.groupBox_ruleType.Location = new System.Drawing.Point(22, 86);
            this.groupBox_ruleType.Name = "groupBox_ruleType";
            this.groupBox_ruleType.Size = new System.Drawing.Size(458, 50);
            this.groupBox_ruleType.TabIndex = 4;
            this.groupBox_ruleType.TabStop = false;
            this.groupBox_ruleType.Text = "取节点的";
            // 
            // radioButton_text
            // 
            this.radioButton_text.AutoSize = true;
            this.radioButton_text.Location = new System.Drawing.Point(16, 20);
            this.radioButton_text.Name = "radioButton_text";
            this.radioButton_text.Size = new System.Drawing.Size(47, 16);
            this.radioButton_text.TabIndex = 0;
            this.radioButton_text.Text = "文本";
            // 
            // radioButton_html
            // 
            this.radioButton_html.AutoSize = true;
            this.radioButton_html.Location = new System.Drawing.Point(90, 20);
            this.radioButton_html.Name = "radioButton_html";
            this.radioButton_html.Size = new System.Drawing.Size(47, 16);
            this.radioButton_html.TabIndex = 1;
            this.radioButton_html.Text = "HTML";
            // 
            // radioButton_attribute
            // 
            this.radioButton_attribute.AutoSize = true;
            this.radioButton_attribute.Location = new System.Drawing.Point(164, 20);
            this.radioButton_attribute.Name = "radioButton_attribute";
            this.radioButton_attribute.Size = new System.Drawing.Size(47, 16);
            this.radioButton_attribute.TabIndex = 2;
            this.radioButton_attribute.Text = "属性";
            this.radioButton_attribute.CheckedChanged += new System.EventHandler(this.RadioButton_attribute_CheckedChanged);
            // 
            // textBox_attributeName
            // 
            this.textBox_attributeName.Enabled = false;
            this.textBox_attributeName.Location = new System.Drawing.Point(230, 18);
            this.textBox_attributeName.Name = "textBox_attributeName";
            this.textBox_attributeName.Size = new System.Drawing.Size(140, 21);
            this.textBox_attributeName.TabIndex = 3;
            // 
            // button_ok
            // 
            this.button_ok.Location = new System.Drawing.Point(324, 150);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(75, 23);
            this.button_ok.TabIndex = 5;
            this.button_ok.Text = "确定";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.Button_ok_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(405, 150);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(75, 23);
            this.button_cancel.TabIndex = 6;
            this.button_cancel.Text = "取消";
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // DialogForm
            // 
            this.AcceptButton = this.button_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(500, 190);
            this.Controls.Add(this.label_name);
            this.Controls.Add(this.textBox_name);
            this.Controls.Add(this.label_url);
            this.Controls.Add(this.textBox_url);
            this.Controls.Add(this.groupBox_ruleType);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.groupBox_ruleType.ResumeLayout(false);
            this.groupBox_ruleType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
