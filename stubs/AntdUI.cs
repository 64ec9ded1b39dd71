// Stand-in for the AntdUI control library (not served by any registry): the controls DataLink
// places, each a plain Windows Forms control underneath.
using System.Drawing;
using System.Windows.Forms;

namespace AntdUI
{
    /// <summary>A check box; a click toggles Checked before Click is raised.</summary>
    public class Checkbox : CheckBox
    {
    }

    /// <summary>Stacks its children left to right, each at its own width and the panel's height.</summary>
    public class StackPanel : Panel
    {
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int x = Padding.Left;
            foreach (Control child in Controls)
            {
                child.SetBounds(x + child.Margin.Left, Padding.Top, child.Width, ClientSize.Height - Padding.Vertical);
                x += child.Margin.Horizontal + child.Width;
            }
        }
    }

    /// <summary>Lays its children out in a grid.</summary>
    public class GridPanel : TableLayoutPanel
    {
    }

    /// <summary>A tab control; its pages are TabPages.</summary>
    public class Tabs : TabControl
    {
    }
}

namespace AntdUI.Icon
{
    /// <summary>A small clickable info glyph: an "i" in a circle.</summary>
    public class IconInfo : Control
    {
        public IconInfo()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
            Cursor = Cursors.Hand;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int size = System.Math.Min(Width, Height) - 1;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            e.Graphics.FillEllipse(Brushes.DodgerBlue, 0, 0, size, size);
            using (var font = new Font(FontFamily.GenericSerif, size / 2f, FontStyle.Bold, GraphicsUnit.Pixel))
            using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                e.Graphics.DrawString("i", font, Brushes.White, new RectangleF(0, 0, size, size), format);
            }
        }
    }
}
