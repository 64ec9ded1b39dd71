/*
 * Two buttons, load and reset, whose clicks are raised again as This_Load and This_Reset with this
 * control as sender; the hosting page decides what loading and resetting do.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DataLink
{
    /// <summary>The selector of the pages that only show files: load and reset.</summary>
    public class MySerialC : UserControl
    {
        public event EventHandler This_Load;
        public event EventHandler This_Reset;

        public MySerialC()
        {
            var load = new Button { Location = new Point(8, 8), Size = new Size(92, 30), Text = "载入" };
            var reset = new Button { Location = new Point(108, 8), Size = new Size(92, 30), Text = "重置" };
            load.Click += (sender, e) => This_Load?.Invoke(this, e);
            reset.Click += (sender, e) => This_Reset?.Invoke(this, e);
            Controls.AddRange(new Control[] { load, reset });
        }
    }
}
