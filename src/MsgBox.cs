/*
 * Builds and shows a modal message dialog. The private constructor lays out the caption strip, the
 * text and the OK button. Show makes a dialog, shows it over its owner and disposes it when it
 * closes, returning the result.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DataLink
{
    /// <summary>
    /// The program's message dialog: the caption (in the title bar and on a strip inside), the text
    /// and an OK button.
    /// </summary>
    public class MsgBox : Form
    {
        private MsgBox(string text, string caption)
        {
            Text = caption;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            MaximizeBox = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(320, 130);
            // The button's DialogResult closes the modal dialog with OK when clicked, and
            // AcceptButton below makes Enter do the same.
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom, Height = 32 };
            // The Fill label is added first because WinForms docks later-added controls first, so
            // it gets the space the top strip and bottom button leave.
            Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = text });
            Controls.Add(new Label { Dock = DockStyle.Top, Height = 28, TextAlign = ContentAlignment.MiddleLeft, Text = caption, Font = new Font(Font, FontStyle.Bold), BackColor = Color.LightSteelBlue });
            Controls.Add(ok);
            AcceptButton = ok;
        }

        public static DialogResult Show(Form owner, string text, string caption)
        {
            using (var box = new MsgBox(text, caption))
            {
                return box.ShowDialog(owner);
            }
        }
    }
}
