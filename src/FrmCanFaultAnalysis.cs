using System.Drawing;
using System.Windows.Forms;

namespace DataLink
{
    /// <summary>
    /// The CAN fault analysis window; FrmSerial switches its scan, clear and read buttons off when
    /// the port is unplugged.
    /// </summary>
    public class FrmCanFaultAnalysis : Form
    {
        public int Tag_Button;
        public Button ID_Scan = new Button { Text = "ID扫描", Location = new Point(10, 10), Enabled = false };
        public Button BtnClear = new Button { Text = "清除", Location = new Point(100, 10), Enabled = false };
        public Button BtnRead = new Button { Text = "读取", Location = new Point(190, 10), Enabled = false };

        public FrmCanFaultAnalysis()
        {
            Name = "FrmCanFaultAnalysis";
            Text = "故障分析";
            Controls.AddRange(new Control[] { ID_Scan, BtnClear, BtnRead });
        }
    }
}
