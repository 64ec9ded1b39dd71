// Stand-in for the FontAwesome.Sharp library (not served by any registry): a picture box that draws
// its glyph with GDI+, turned by Rotation degrees. Only the glyph DataLink uses is drawn.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace FontAwesome.Sharp
{
    public enum IconChar
    {
        None,
        Sun
    }

    public class IconPictureBox : PictureBox
    {
        private double _rotation;

        public IconChar IconChar { get; set; }
        public Color IconColor { get; set; } = Color.Black;
        public int IconSize { get; set; } = 32;

        public double Rotation
        {
            get { return _rotation; }
            set { _rotation = value % 360; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (IconChar != IconChar.Sun)
            {
                return;
            }
            var g = pe.Graphics;
            float size = System.Math.Min(IconSize, System.Math.Min(Width, Height));
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.TranslateTransform(Width / 2f, Height / 2f);
            g.RotateTransform((float)_rotation);
            using (var brush = new SolidBrush(IconColor))
            using (var pen = new Pen(IconColor, size / 14f) { StartCap = LineCap.Round, EndCap = LineCap.Round })
            {
                g.FillEllipse(brush, -size / 5f, -size / 5f, size * 2 / 5f, size * 2 / 5f);
                for (int i = 0; i < 8; i++)
                {
                    g.DrawLine(pen, 0, -size * 0.3f, 0, -size * 0.45f);
                    g.RotateTransform(45);
                }
            }
        }
    }
}
