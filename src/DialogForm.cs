/*
 * Edits a URL, or for type 2 a named rule whose URL box holds an XPath. The constructor shows the
 * name and rule-type controls only for rules and loads the given values. OK copies the boxes into
 * the public fields, which callers read after ShowDialog returns OK.
 */
using System;
using System.Windows.Forms;

namespace MiniReptile
{
    /// <summary>
    /// 添加或编辑一条url(type 1)或一条规则(type 2，url为规则的xpath)
    /// </summary>
    public partial class DialogForm : Form
    {
        public string url;
        public string name;
        //1 文本，2 HTML，3 属性
        public int ruleType;
        public string ruleTypeAttributeName;

        public DialogForm(int type, string name, string url, int ruleType, string ruleTypeAttributeName)
        {
            InitializeComponent();
            bool isRule = type == 2;
            label_name.Visible = isRule;
            textBox_name.Visible = isRule;
            groupBox_ruleType.Visible = isRule;
            label_url.Text = isRule ? "XPath:" : "URL:";
            Text = isRule ? "规则" : "URL";

            textBox_name.Text = name;
            textBox_url.Text = url;
            radioButton_html.Checked = ruleType == 2;
            radioButton_attribute.Checked = ruleType == 3;
            // Any ruleType other than 2 or 3, such as 0, checks the text button, so one button is
            // always selected.
            radioButton_text.Checked = !radioButton_html.Checked && !radioButton_attribute.Checked;
            textBox_attributeName.Text = ruleTypeAttributeName;
        }

        private void Button_ok_Click(object sender, EventArgs e)
        {
            // The URL and the attribute name are trimmed, but the name is not.
            url = textBox_url.Text.Trim();
            name = textBox_name.Text;
            ruleType = radioButton_html.Checked ? 2 : radioButton_attribute.Checked ? 3 : 1;
            ruleTypeAttributeName = textBox_attributeName.Text.Trim();
            DialogResult = DialogResult.OK;
        }

        private void RadioButton_attribute_CheckedChanged(object sender, EventArgs e)
        {
            //只有属性需要属性名
            textBox_attributeName.Enabled = radioButton_attribute.Checked;
        }
    }
}
