/*
 * A tab page with double buffering, full repaint on resize and the composited window style turned
 * on to cut flicker; it has no other behavior.
 */
using System.Windows.Forms;

namespace DataLink
{
    internal class MyTabPage: TabPage
    {
        #region 避免闪烁
        public MyTabPage ()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                return cp;
            }
        }
        #endregion
    }
}
