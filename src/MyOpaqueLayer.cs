/*
 * Draws an overlay control filled with its BackColor at the Alpha opacity, optionally holding a
 * loading image. The Opaque style stops the control from erasing its own background, and
 * WS_EX_TRANSPARENT lets the windows beneath paint first, so the fill blends over whatever the
 * overlay covers. Changing TransparentBG or Alpha invalidates the control so it repaints with the
 * new settings.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace DataLink
{
    [System.Drawing.ToolboxBitmap(typeof(MyOpaqueLayer))]
    public class MyOpaqueLayer : System.Windows.Forms.Control
    {
        /// <summary>
        /// The default overlay uses alpha 125 out of 255, roughly half opacity, and shows the
        /// loading image.
        /// </summary>
        public MyOpaqueLayer() : this(125, true)
        {
        }

        private bool _transparentBG = true;
        private int _alpha = 125;

        private System.ComponentModel.IContainer components = new Container();

        public MyOpaqueLayer(int alpha, bool showLoadingImage)
        {
            // With Opaque set, WinForms skips background erasing, so the fill in OnPaint is the
            // only drawing of the layer itself.
            SetStyle(ControlStyles.Opaque, true);
            this.CreateControl();
            _alpha = alpha;
            //在加载时的提示
            if (showLoadingImage)
            {
                PictureBox picLoading = new System.Windows.Forms.PictureBox();
                picLoading.BackColor = System.Drawing.Color.White;
                picLoading.Image = global::DataLink.Properties.Resources.loading;
                picLoading.Name = "pictureBox_Loading";
                picLoading.Size = new System.Drawing.Size(48, 48);
                picLoading.SizeMode = PictureBoxSizeMode.AutoSize;

                // The position comes from the layer's location and size at construction time.
                // Anchor None then keeps the image at the same relative spot as the layer is
                // resized.
                picLoading.Location = new Point(this.Location.X + (this.Width - picLoading.Width) / 2,
                    this.Location.Y + (this.Height - picLoading.Height) / 2);
                picLoading.Anchor = AnchorStyles.None;
                this.Controls.Add(picLoading);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            Pen pen;
            SolidBrush brush;
            //是否使用半透明
            if (_transparentBG)
            {
                // Color.FromArgb requires Alpha in 0..255 and throws otherwise. For example, 125
                // covers BackColor at about 49 percent.
                System.Drawing.Color newColor = System.Drawing.Color.FromArgb(_alpha, this.BackColor);
                pen = new Pen(newColor, 0);
                brush = new SolidBrush(newColor);
            }
            else
            {
                pen = new Pen(this.BackColor, 0);
                brush = new SolidBrush(this.BackColor);
            }

            base.OnPaint(e);
            float width = this.Size.Width;
            float height = this.Size.Height;
            e.Graphics.DrawRectangle(pen, 0, 0, width, height);
            e.Graphics.FillRectangle(brush, 0, 0, width, height);
            // The pen and brush are created on every paint and released here.
            pen.Dispose();
            brush.Dispose();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x00000020;//WS_EX_TRANSPARENT - 在所有层下显示
                return cp;
            }
        }

        /// <summary>
        /// 是否使用透明
        /// </summary>
        [System.ComponentModel.Category("MyOpaqueLayer"),
        System.ComponentModel.Description("是否使用透明,默认为True")]
        public bool TransparentBG
        {
            get { return _transparentBG; }
            set
            {
                _transparentBG = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 设置透明度
        /// </summary>
        [System.ComponentModel.Category("MyOpaqueLayer"),
         System.ComponentModel.Description("设置透明度")]
        public int Alpha
        {
            get { return _alpha; }
            set
            {
                // Must lie in 0..255 when TransparentBG is true, because OnPaint passes it to
                // Color.FromArgb.
                _alpha = value;
                this.Invalidate();
            }
        }
    }
}
