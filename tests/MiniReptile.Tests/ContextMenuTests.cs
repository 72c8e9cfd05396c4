/*
 * Tests MainForm's list context menu and the DialogForm it opens. Ui.Answer takes, in order,
 * handlers for the forms that the next action opens modally; Fill and Read build those handlers.
 * Menu opens the menu on a list and clicks an item. The tests cover add, edit, duplicate and
 * delete on both lists, and both ways of choosing the save folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MiniReptile.Tests
{
    public class ContextMenuTests
    {
        /// <summary>Opens the context menu on a list, as a right-click does, and clicks one of its items.</summary>
        static void Menu(MainForm form, Control list, string item, bool enabled = true)
        {
            // The strip is read from the form's private field so that an item's Enabled state can
            // be asserted.
            ContextMenuStrip strip = Ui.Field<ContextMenuStrip>(form, "contextMenuStrip");
            Point at = list.PointToScreen(new Point(5, 5));
            // The last argument packs the screen point with Y in the high 16 bits and X in the low
            // ones, so X 100 and Y 200 give (200 << 16) | 100.
            Message contextMenu = Message.Create(list.Handle, 0x007B, list.Handle, (IntPtr)((at.Y << 16) | at.X));
            // WndProc is protected, so reflection calls it on the list, which then handles the
            // message as it would a right-click.
            typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { contextMenu });
            Assert.Equal(enabled, strip.Items[item].Enabled);
            strip.Items[item].Select();
            Ui.RaiseClick(strip);
            strip.Close();
        }

        /// <summary>Fills the open DialogForm's boxes that are named and presses OK.</summary>
        static Action<Form> Fill(string url, string name = null, string ruleType = null, string attribute = null)
        {
            // A deferred handler is returned because the dialog exists only while the menu action
            // is showing it.
            return dialog =>
            {
                Assert.IsType<DialogForm>(dialog);
                Ui.Find<TextBox>(dialog, "textBox_url").Text = url;
                // With no name the dialog is the URL kind, and only its URL box is filled;
                // otherwise ruleType names the radio button to check, such as
                // radioButton_attribute.
                if (name != null)
                {
                    Ui.Find<TextBox>(dialog, "textBox_name").Text = name;
                    Ui.Find<RadioButton>(dialog, ruleType).Checked = true;
                    Ui.Find<TextBox>(dialog, "textBox_attributeName").Text = attribute;
                }
                // OK runs Button_ok_Click, which copies the boxes into the dialog's fields and
                // sets DialogResult.
                Ui.Find<Button>(dialog, "button_ok").PerformClick();
            };
        }

        static Action<Form> Read(Action<string> seen)
        {
            // Hands the box's text to seen and then closes the box.
            return box => { seen(Ui.MessageText(box)); box.Close(); };
        }

        [Fact]
        public void UrlListAddEditDelete()
        {
            using (MainForm form = Ui.Open())
            {
                ListBox urls = Ui.Find<ListBox>(form, "listBox_urls");
                Ui.Answer(Fill("http://127.0.0.1/a.html"));
                Menu(form, urls, "toolStripMenuItemAdd");
                Assert.Equal(new[] { "http://127.0.0.1/a.html" }, urls.Items.Cast<string>());

                string warning = null;
                // A duplicate URL is refused after its dialog closes, so two handlers are queued:
                // first the dialog, then the warning box.
                Ui.Answer(Fill("http://127.0.0.1/a.html"), Read(text => warning = text));
                Menu(form, urls, "toolStripMenuItemAdd");
                Assert.Equal("内容已经存在", warning);
                Assert.Single(urls.Items);

                // A second URL is added directly, so the edit below can be seen to replace item 0
                // in place and keep c.html after it.
                urls.Items.Add("http://127.0.0.1/c.html");
                urls.SelectedIndex = 0;
                string shown = null;
                Ui.Answer(dialog => { shown = Ui.Find<TextBox>(dialog, "textBox_url").Text; Fill("http://127.0.0.1/b.html")(dialog); });
                Menu(form, urls, "toolStripMenuItemEdit");
                Assert.Equal("http://127.0.0.1/a.html", shown);
                Assert.Equal(new[] { "http://127.0.0.1/b.html", "http://127.0.0.1/c.html" }, urls.Items.Cast<string>());

                urls.SelectedIndex = 0;
                Menu(form, urls, "toolStripMenuItemDelete");
                Assert.Equal(new[] { "http://127.0.0.1/c.html" }, urls.Items.Cast<string>());

                // A click on a disabled item, with nothing selected, does nothing.
                urls.ClearSelected();
                Menu(form, urls, "toolStripMenuItemEdit", false);
                Assert.Equal(new[] { "http://127.0.0.1/c.html" }, urls.Items.Cast<string>());
            }
        }

        [Fact]
        public void RuleListAddEditDelete()
        {
            using (MainForm form = Ui.Open())
            {
                ListView rules = Ui.Find<ListView>(form, "listView_rules");
                Ui.Answer(Fill("//a[last()]", "Link", "radioButton_attribute", "href"));
                Menu(form, rules, "toolStripMenuItemAdd");
                // Three rules exist at the start, so the new one is item 3. Its tooltip holds the
                // XPath and the node part, with the attribute in parentheses.
                Assert.Equal(4, rules.Items.Count);
                Assert.Equal("Link", rules.Items[3].Text);
                Assert.Equal("//a[last()]:节点的属性(href)的值", rules.Items[3].ToolTipText);

                string warning = null;
                // Rule names are compared without regard to case: _url clashes with the reserved
                // _URL and LINK clashes with Link, and both are refused.
                Ui.Answer(Fill("//p", "_url", "radioButton_text"), Read(text => warning = text));
                Menu(form, rules, "toolStripMenuItemAdd");
                Assert.Contains("'_URL','_MESSAGE'", warning);
                Ui.Answer(Fill("//p", "LINK", "radioButton_html"), Read(text => warning = text));
                Menu(form, rules, "toolStripMenuItemAdd");
                Assert.Equal("'LINK'已经存在", warning);
                Assert.Equal(4, rules.Items.Count);

                rules.Items[1].Selected = true;
                string[] shown = null;
                Ui.Answer(dialog =>
                {
                    // Editing rule 1 shows its stored tooltip split back into name, XPath and
                    // attribute, with the attribute button checked.
                    shown = new[] { "textBox_name", "textBox_url", "textBox_attributeName" }.Select(box => Ui.Find<TextBox>(dialog, box).Text).ToArray();
                    Assert.True(Ui.Find<RadioButton>(dialog, "radioButton_attribute").Checked);
                    Fill("//meta[@name='keywords']", "关键词", "radioButton_html")(dialog);
                });
                Menu(form, rules, "toolStripMenuItemEdit");
                Assert.Equal(new[] { "关键字", "/html/head/meta[@name='keywords']", "content" }, shown);
                Assert.Equal("关键词", rules.Items[1].Text);
                Assert.Equal("//meta[@name='keywords']:节点的HTML", rules.Items[1].ToolTipText);

                // Editing takes the attribute from after the XPath's own parentheses, and refuses another rule's name.
                rules.Items[3].Selected = true;
                string attribute = null;
                Ui.Answer(dialog => { attribute = Ui.Find<TextBox>(dialog, "textBox_attributeName").Text; Fill("//a", "描述", "radioButton_text")(dialog); }, Read(text => warning = text));
                Menu(form, rules, "toolStripMenuItemEdit");
                Assert.Equal("href", attribute);
                Assert.Equal("'描述'已经存在", warning);
                Assert.Equal("Link", rules.Items[3].Text);

                rules.Items[0].Selected = true;
                Menu(form, rules, "toolStripMenuItemDelete");
                // Deleting item 0 drops 标题, leaving the edited 关键词, then 描述 and Link, in that
                // order.
                Assert.Equal(new[] { "关键词", "描述", "Link" }, rules.Items.Cast<ListViewItem>().Select(item => item.Text));
            }
        }

        [Fact]
        public void BrowseAndSavePathClickChooseTheFolder()
        {
            using (MainForm form = Ui.Open())
            {
                TextBox savePath = Ui.Find<TextBox>(form, "textBox_savePath");
                // Both the box's click and the button open the folder dialog; each pass uses a
                // fresh folder so that the earlier pass's path can't satisfy it.
                foreach (Action click in new Action[] { () => Ui.RaiseClick(savePath), () => Ui.Find<Button>(form, "button_browse").PerformClick() })
                {
                    string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
                    // SelectedPath is set on the form's dialog beforehand, and accepting the
                    // dialog copies that path into the save-path box.
                    Ui.Field<FolderBrowserDialog>(form, "folderBrowserDialog").SelectedPath = folder;
                    Ui.Answer(dialog => dialog.AcceptButton.PerformClick());
                    click();
                    Assert.Equal(folder, savePath.Text);
                }
            }
        }
    }
}
