/*
 * Checks how MainForm builds its URL list and guards its range boxes: each test opens a form with
 * Ui.Open, sets its text boxes, calls its private Leave or KeyPress handlers by reflection, then
 * reads the list box or the event's Handled flag.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MiniReptile.Tests
{
    public class UrlListTests
    {
        [Fact]
        public void PatternAndRangeFillTheList()
        {
            using (MainForm form = Ui.Open())
            {
                TextBox url = Ui.Find<TextBox>(form, "textBox_url");
                ListBox urls = Ui.Find<ListBox>(form, "listBox_urls");
                url.Text = "http://127.0.0.1/(*).html";
                Ui.Find<TextBox>(form, "textBox_start").Text = "5";
                Ui.Find<TextBox>(form, "textBox_end").Text = "3";
                // The handler is called directly, as leaving the box would do; a start of 5 and an
                // end of 3 still yields 3, 4 and 5 in ascending order.
                Ui.Call(form, "textBox_end_Leave", url, EventArgs.Empty);
                Assert.Equal(new[] { "http://127.0.0.1/3.html", "http://127.0.0.1/4.html", "http://127.0.0.1/5.html" }, urls.Items.Cast<string>());

                // A number too big for an int, which digits alone can reach, leaves the list empty.
                Ui.Find<TextBox>(form, "textBox_start").Text = "99999999999";
                Ui.Call(form, "textBox_start_Leave", url, EventArgs.Empty);
                Assert.Empty(urls.Items);

                // Without "(*)" the URL is the single entry, whatever the range.
                url.Text = "http://127.0.0.1/index.html";
                // Each of the three Leave handlers called here rebuilds the list from the current
                // text.
                Ui.Call(form, "TextBox_url_Leave", url, EventArgs.Empty);
                Assert.Equal(new[] { "http://127.0.0.1/index.html" }, urls.Items.Cast<string>());
            }
        }

        [Fact]
        public void RangeBoxesRefuseLetters()
        {
            using (MainForm form = Ui.Open())
            {
                TextBox start = Ui.Find<TextBox>(form, "textBox_start");
                KeyPressEventArgs letter = new KeyPressEventArgs('a');
                KeyPressEventArgs digit = new KeyPressEventArgs('7');
                // Handled set to true rejects the key, so only the letter is refused.
                Ui.Call(form, "TextBox_start_KeyPress", start, letter);
                Ui.Call(form, "TextBox_start_KeyPress", start, digit);
                Assert.True(letter.Handled);
                Assert.False(digit.Handled);
            }
        }
    }
}
