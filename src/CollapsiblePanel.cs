using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DataLink
{
    /// <summary>
    /// A panel under a header strip; a click on the header folds the panel to the strip and the
    /// next one unfolds it. Unfolded, its height is the header's plus its children's.
    /// </summary>
    public class CollapsiblePanel : Panel
    {
        private readonly Label header = new Label
        {
            Dock = DockStyle.Top,
            Height = 30,
            BackColor = Color.DeepSkyBlue,
            ForeColor = Color.White,
            TextAlign = ContentAlignment.MiddleLeft,
            Cursor = Cursors.Hand
        };
        private bool folded;

        public CollapsiblePanel()
        {
            header.Click += (sender, e) => Folded = !folded;
            Controls.Add(header);
        }

        public string HeaderText
        {
            get { return header.Text; }
            set { header.Text = value; }
        }

        public bool Folded
        {
            get { return folded; }
            set
            {
                folded = value;
                foreach (Control child in Controls)
                {
                    child.Visible = child == header || !folded;
                }
                UpdateHeight();
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            UpdateHeight();
        }

        private void UpdateHeight()
        {
            Height = header.Height + (folded ? 0 : Controls.Cast<Control>().Where(c => c != header).Sum(c => c.Height));
        }
    }
}
