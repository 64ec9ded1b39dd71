/*
 * Extends the AntdUI GridPanel with double buffering and composited window painting to reduce
 * flicker, without changing its layout.
 */
using System.Windows.Forms;
using AntdUI;

namespace DataLink
{
    internal class MyGridPanel : GridPanel
    {
        #region 避免闪烁
        public MyGridPanel()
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
                // The composited style buffers painting of the whole child tree.
                cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                return cp;
            }
        }
        #endregion
    }
}
