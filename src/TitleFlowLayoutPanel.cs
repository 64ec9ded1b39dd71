/*
 * A flow panel that keeps a strip at its top for a painted title by moving the layout area down
 * and adding the strip's height to its preferred size, so AutoSize follows the children plus the
 * strip.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DataLink
{
    /// <summary>
    /// A flow panel with a painted title strip along its top; the children flow below the strip
    /// and are the panel's own Controls. Its height follows the children.
    /// </summary>
    internal class TitleFlowLayoutPanel : FlowLayoutPanel
    {
        private const int TitleHeight = 26;
        private string _title = "";

        public TitleFlowLayoutPanel()
        {
            // ResizeRedraw repaints the whole panel on resize, so the strip is drawn again across
            // the new width.
            SetStyle(ControlStyles.ResizeRedraw, true);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }

        public string Title
        {
            get { return _title; }
            set { _title = value; Invalidate(); }
        }

        public Color TitleForeColor { get; set; } = Color.Black;
        public Color TitleBackColor { get; set; } = Color.LightGray;

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle rect = base.DisplayRectangle;
                // Layout places children inside DisplayRectangle, so moving its top down by
                // TitleHeight puts the first row 26 pixels lower.
                return new Rectangle(rect.X, rect.Y + TitleHeight, rect.Width, rect.Height - TitleHeight);
            }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size size = base.GetPreferredSize(proposedSize);
            // Without these 26 pixels the AutoSize height would leave the moved children short of
            // room at the bottom.
            return new Size(size.Width, size.Height + TitleHeight);
        }

        public void AddChildControl(Control control)
        {
            Controls.Add(control);
        }

        public Control[] GetAllChildControls()
        {
            return Controls.Cast<Control>().ToArray();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var strip = new Rectangle(0, 0, Width, TitleHeight);
            using (var back = new SolidBrush(TitleBackColor))
            {
                e.Graphics.FillRectangle(back, strip);
            }
            TextRenderer.DrawText(e.Graphics, _title, Font, strip, TitleForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }
}
