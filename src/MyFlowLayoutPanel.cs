/*
 * Provides a flow layout panel that paints a rounded border over its normal content through
 * RoundedControlHelper. It redraws whenever the corner radius or colors change or the control is
 * resized.
 */
using System.Windows.Forms;
using System.Drawing;

namespace DataLink
{
    internal class MyFlowLayoutPanel : FlowLayoutPanel
    {
        public MyFlowLayoutPanel()
        {
            // Resize redraw plus double buffering keep the border in step with the full client
            // size and limit flicker.
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        private CornerRadius _cornerRadius = new CornerRadius(5, 5, 5, 5, 0);
        /// <summary>
        /// The first color is Transparent and the other four are the default empty Color.
        /// </summary>
        private CornerColors _cornerColors = new CornerColors(Color.Transparent, new Color(), new Color(), new Color(), new Color());

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Composited painting draws all child controls bottom to top through one
                // off-screen buffer.
                cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                return cp;
            }
        }

        public CornerRadius CornerRadius
        {
            get
            {
                return _cornerRadius;
            }
            set
            {
                _cornerRadius = value;
                this.Invalidate();
            }
        }

        public CornerColors CornerColors
        {
            get
            {
                return _cornerColors;
            }
            set
            {
                _cornerColors = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 绘制border
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The border is drawn after base painting, so it sits on top of the background.
            RoundedControlHelper.DrawRoundedControl(e, ClientRectangle, _cornerRadius, _cornerColors, 2);
        }
    }
}
