/*
 * Shows a channel table for one level of information and drives the repeating scan of FrmMain from
 * its button. The constructor builds a grid with eight rows of a check box and three read-only
 * text boxes, plus a scan button that starts disabled. OnDeviceChange enables scanning while a
 * device is connected, and clears the table and stops the scan on a disconnect. OnInfoChange fills
 * the text boxes, and OnChannelChange ticks and unlocks the channels that are present.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DataLink
{
    /// <summary>
    /// The view of FrmFirmware1 for UE, CAN and CE: the eight channels' type, hardware and
    /// firmware from the InfoChangeEvent of its level, and a tick on each present channel. 扫描
    /// starts the scan that feeds them, as on xianshi4.
    /// </summary>
    public class xianshi1 : Form
    {
        private readonly int level;
        private readonly FrmMain parent;
        private readonly Button BtnScan = new Button { Text = "扫描", Size = new Size(100, 40), Anchor = AnchorStyles.None, Enabled = false };
        /// <summary>
        /// True means the next click starts a scan; false while one runs and the button reads 停止.
        /// </summary>
        private bool isScan = true;                 //扫描标志
        /// <summary>
        /// Set by any click, so a disconnect resets the button and stops the scan only if the
        /// button was used since the last disconnect.
        /// </summary>
        private bool begin_button = false;          //开始触发 用于确定设备掉线情况
        private readonly CheckBox[] CbChs = new CheckBox[8];
        private readonly TextBox[] TbControllers = new TextBox[8];
        private readonly TextBox[] TbHardwares = new TextBox[8];
        private readonly TextBox[] TbSoftwares = new TextBox[8];

        /// <summary>
        /// Level 1 is this view's own; subclasses pass theirs through the protected constructor.
        /// </summary>
        public xianshi1(Form form, Form form2) : this(form, form2, 1)
        {
        }

        protected xianshi1(Form form, Form form2, int level)
        {
            this.level = level;
            // form2 must be a FrmMain, or the cast throws InvalidCastException.
            parent = (FrmMain)form2;
            BtnScan.Click += BtnScan_Click;
            // Row 0 holds the headings, rows 1 to 8 the channels and row 9 the scan button; each
            // of the four columns takes a quarter of the width.
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 4, RowCount = 10 };
            for (int col = 0; col < 4; col++)
            {
                table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            }
            for (int row = 0; row < 9; row++)
            {
                table.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            }
            // Nine rows are fixed at 36 pixels, and this tenth row takes the rest of the height.
            table.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            table.Controls.Add(new Label { Text = "设备类型", Anchor = AnchorStyles.None, AutoSize = true }, 1, 0);
            table.Controls.Add(new Label { Text = "硬件版本", Anchor = AnchorStyles.None, AutoSize = true }, 2, 0);
            table.Controls.Add(new Label { Text = "固件版本", Anchor = AnchorStyles.None, AutoSize = true }, 3, 0);
            for (int i = 0; i < 8; i++)
            {
                CbChs[i] = new CheckBox { Text = "通道" + (i + 1), Enabled = false, Anchor = AnchorStyles.None };
                TbControllers[i] = new TextBox { ReadOnly = true, Dock = DockStyle.Fill };
                TbHardwares[i] = new TextBox { ReadOnly = true, Dock = DockStyle.Fill };
                TbSoftwares[i] = new TextBox { ReadOnly = true, Dock = DockStyle.Fill };
                table.Controls.Add(CbChs[i], 0, i + 1);
                table.Controls.Add(TbControllers[i], 1, i + 1);
                table.Controls.Add(TbHardwares[i], 2, i + 1);
                table.Controls.Add(TbSoftwares[i], 3, i + 1);
            }
            table.Controls.Add(BtnScan, 0, 9);
            var group = new GroupBox { Text = "设备信息", Dock = DockStyle.Fill, Padding = new Padding(8) };
            group.Controls.Add(table);
            Controls.Add(group);
            ClientSize = new Size(1000, 420);
            // Uses the runtime type's name, so a subclass gets its own Name.
            Name = GetType().Name;
        }

        public void OnInfoChange(object sender, EventArgs e)
        {
            // Hidden or disposed views ignore updates, as do events for other levels: an event
            // with which_level 0 leaves a level-1 view unchanged.
            if (Visible && !IsDisposed && e is InfoChangeEvent info && info.which_level == level && info.Info != null)
            {
                for (int i = 0; i < 8; i++)
                {
                    TbControllers[i].Text = info.Info.Controller[i];
                    TbHardwares[i].Text = info.Info.Hardware[i];
                    TbSoftwares[i].Text = info.Info.Firmware[i];
                }
            }
        }

        /// <summary>Ticks the present channels; only the level-false copy is applied.</summary>
        public void OnChannelChange(object sender, EventArgs e)
        {
            if (Visible && !IsDisposed && e is ChannelChangeEvent info && !info.level)
            {
                for (int i = 0; i < 8; i++)
                {
                    // Checked and Enabled both follow Channels, so an absent channel is unticked
                    // and locked; Channels needs at least eight entries.
                    CbChs[i].Checked = info.Channels[i];
                    CbChs[i].Enabled = info.Channels[i];
                }
            }
        }

        /// <summary>
        /// Scanning is enabled only while a device is connected. On a disconnect the shown
        /// information, which belongs to the adapter that went away, is cleared and a running scan
        /// stopped.
        /// </summary>
        public void OnDeviceChange(object sender, EventArgs e)
        {
            if (e is DeviceChangeEvent info)
            {
                BtnScan.Enabled = info.IsConnected;
                if (!info.IsConnected)
                {
                    // Runs on every disconnect, even when no scan was started.
                    Buttton_clear();
                    if (begin_button)
                    {
                        begin_button = false;
                        isScan = true;
                        BtnScan.Text = "扫描";
                        parent.ScanChannel(false, true);
                    }
                }
            }
        }

        //扫描设备
        private void BtnScan_Click(object sender, EventArgs e)
        {
            // With isScan true this starts a scan repeated every second; with false it stops it.
            // The flag flips only after the call.
            parent.ScanChannel(isScan, true);
            begin_button = true;
            isScan = !isScan;
            BtnScan.Text = isScan ? "扫描" : "停止";
        }

        public void change_mode_fun(object sender, EventArgs e)
        {
            // A clearescinfoEvent whose flag is false leaves the table as it is.
            if (e is clearescinfoEvent info && info.flag)
            {
                Buttton_clear();
            }
        }

        /// <summary>Empties the rows and unticks and locks every channel.</summary>
        public void Buttton_clear()
        {
            for (int i = 0; i < 8; i++)
            {
                TbControllers[i].Text = "";
                TbHardwares[i].Text = "";
                TbSoftwares[i].Text = "";
                CbChs[i].Checked = false;
                CbChs[i].Enabled = false;
            }
        }
    }
}
