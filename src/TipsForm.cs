/*
 * A fixed-size dialog centred on its owner, showing one note in a padded label filling the client
 * area; the owner set here keeps it above that form.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DataLink
{
    /// <summary>A small dialog that shows a parameter's note.</summary>
    public class TipsForm : Form
    {
        public TipsForm(Form owner, string memo)
        {
            Owner = owner;
            Text = "说明";
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(360, 160);
            Controls.Add(new Label { Dock = DockStyle.Fill, Padding = new Padding(10), Text = memo });
        }
    }
}
