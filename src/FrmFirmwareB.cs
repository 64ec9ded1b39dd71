/*
 * Hosts the ESC firmware update page as a borderless form inside a main window and a serial-port
 * window, both passed to the constructor. It reacts to events from elsewhere: port open and close,
 * port-mode changes, scan results, per-channel status and update progress text. It sends connect
 * requests and channel selections back to the main window through two private events. Scan results
 * arrive as an EscInfo that InitData copies into the device fields and firmware list; a null
 * EscInfo blanks them. Handlers that may run off the UI thread re-enter themselves through Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace DataLink
{
    /// <summary>
    /// The constructor wires ConnectEvent and ChannelEvent to the main window's handlers, and
    /// routes the serial window's on/off button to BtnOnOff_Click.
    /// </summary>
    public class FrmFirmwareB : Form
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("MyLogger");
        private readonly FrmMain MainParent;//主界面引用

        private readonly FrmSerial SecondParent;//第二界面引用

        /// <summary>
        /// Latest scan result; null means no device is known, and InitData then blanks the fields
        /// and disables scan and update.
        /// </summary>
        private EscInfo escInfo;//电调信息类
        /// <summary>
        /// Mode number last received by OnModeChange; DoClose hands it back to SwitchMode on the
        /// main window.
        /// </summary>
        private int CurrentMode;//当前端口模式

        /// <summary>
        /// True means the next BtnScan click starts a scan, false means a scan is running and the
        /// next click stops it.
        /// </summary>
        private bool IsScan = true;//是否正在扫描

        /// <summary>
        /// Fired by Channel_CheckedChanged with the channel index and its new checked state.
        /// </summary>
        private event EventHandler ChannelEvent;//通道变化事件
        /// <summary>
        /// Fired with either an open request (port, baud, mode 2) or a close request (IsOpen
        /// false).
        /// </summary>
        private event EventHandler ConnectEvent;//连接状态变化事件

        /// <summary>
        /// These delegate types let OnChannelChange, OnUpdateChange and InitData re-run themselves
        /// on the UI thread.
        /// </summary>
        private delegate void Dele_OnChannelChange(object sender, EventArgs e);
        private delegate void Dele_OnUpdateChange(object sender, EventArgs e);

        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private GroupBox groupBox1;
        private RadioButton RbCE;
        private RadioButton RbCAN;
        private RadioButton RbUE;
        private GroupBox GbChannel;
        private CheckBox CbCh8;
        private CheckBox CbCh7;
        private CheckBox CbCh6;
        private CheckBox CbCh5;
        private CheckBox CbCh4;
        private CheckBox CbCh3;
        private CheckBox CbCh2;
        private Button BtnScan;
        private CheckBox CbCh1;
        private TableLayoutPanel tableLayoutPanel2;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private TableLayoutPanel tableLayoutPanel3;
        private TextBox TbMessage;
        private Label LbVersion;
        private TableLayoutPanel tableLayoutPanel4;
        private TextBox TbFirmware;
        private TextBox TbHardware;
        private Label label2;
        private Label label4;
        private Label label3;
        private Label label5;
        private TextBox TbController;
        private Button BtnUpdate;
        private ComboBox CbFirmware;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem MenuClear;

        #region 生命周期

       
        //构造函数
        public FrmFirmwareB(Form form1, Form form2)
        {
            InitializeComponent();
            // The casts throw InvalidCastException if the forms are not a FrmMain and a FrmSerial.
            MainParent = (FrmMain)form1;
            ConnectEvent += MainParent.OnConnectedChange;
            ChannelEvent += MainParent.OnChannelChange;
            SecondParent = (FrmSerial)form2;
            // The serial window's on/off button is handled here, so this page decides how to open
            // or close the port and which controls to lock.
            SecondParent.This_OnOffB += BtnOnOff_Click;
        }

        //加载显示
        private void FrmFirmwareB_Load(object sender, EventArgs e)
        {
            Log.Debug($"FrmFirmwareB Load");
            XmlDocument xmlDoc = new XmlDocument();
            // The file path is relative, so the file is read from the process working directory.
            // The label shows the text of each Version child under Content/Database, and the last
            // one wins if there are several.
            xmlDoc.Load("version_control.xml");
            XmlNode xmlData = xmlDoc.SelectSingleNode("Content").SelectSingleNode("Database");
            XmlNodeList list = xmlData.ChildNodes;
            foreach (XmlNode item in list)
            {
                XmlElement xe = (XmlElement)item;
                if (xe.Name.Equals("Version"))
                {
                    LbVersion.Text = "数据库版本: " + xe.InnerText;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 自定义事件处理
        //USB设备插拔
        public void OnDeviceChange(UsbStateChangedEventArgs e)
        {
            // A USB change only writes a log line here; it does not touch the page state.
            if (Visible&& !IsDisposed)
            {
                Log.Debug($"FrmFirmwareB Visible");
            }
        }
        //扫描信息变化
        public void OnInfoChange(object sender, EventArgs e)
        {
            // Events are ignored while the page is hidden, so it keeps its old values until shown
            // again.
            if (Visible && !IsDisposed) {
                InfoChangeEvent ics = e as InfoChangeEvent;
                // Any other argument type keeps the previous escInfo, but the controls are still
                // refreshed.
                if (ics!=null)
                {
                    escInfo = ics.Info;
                }
                InitData();
            }
        }
        //串口连接状态变化
        public void OnConnectedChange(object sender, EventArgs e)
        {
            if (Visible&&!IsDisposed)
            {
                ConnectedChangeEvent ic = (ConnectedChangeEvent)e;
                // A null IsOpen is a report without a state: with IsError set, the page resets and
                // shows the message; without it, nothing happens. True enables scanning, false
                // resets the page.
                if (ic.IsOpen==null)
                {
                    if (ic.IsError)
                    {
                        DoClose();
                        MsgBox.Show(MainParent, ic.Msg, "串口打开失败");
                    }
                }
                else
                {
                    if(ic.IsOpen == true)
                    {
                        Log.Debug($"串口工作正式开始");
                        BtnScan.Enabled = true;
                    }
                    else
                    {
                        DoClose();
                    }
                }
            }
        }
        //关闭串口
        private void DoClose()
        {
            // This runs before the button is disabled, because PerformClick raises Click only on a
            // selectable button. The click goes through BtnScan_Click, which stops the scan and
            // re-enables the mode radios.
            if (!IsScan)
            {
                BtnScan.PerformClick();
            }
            BtnScan.Enabled = false;
            // This restores what BtnOnOff_Click locked when opening. SaveEnabled is set true in
            // both paths.
            MainParent.TbConnectEnabled = true;
            MainParent.SetMenuEnabled(Name, true);
            MainParent.SwitchMode(CurrentMode);
            SecondParent.LoadEnabled = true;
            SecondParent.ResetEnabled = true;
            SecondParent.SaveEnabled = true;
            SecondParent.OnOffText = "打开";
            SecondParent.CbBaudsEnabled = true;
            SecondParent.CbSerialsEnabled = true;
            SecondParent.IsOpen = false;
            // Clearing escInfo before InitData makes it take the blanking branch. InitChannel then
            // unticks and disables all eight boxes.
            escInfo = null;
            InitData();
            InitChannel();
        }
        //模式变化
        public void OnModeChange(object sender, EventArgs e)
        {
            if (Visible && !IsDisposed)
            {
                ModeChangeEvent mce = e as ModeChangeEvent;
                // Modes 4, 5 and 6 tick the Uart->ESC, CAN and CAN->ESC radios. A radio that
                // changes state raises its CheckedChanged handler, which clears the data and calls
                // SwitchMode with the same number. Other modes are stored but leave the radios
                // unchanged.
                CurrentMode=mce.Mode;
                switch (mce.Mode)
                {
                    case 4:
                        RbUE.Checked = true;
                        GbChannel.Visible = true;
                        break;
                    case 5:
                        RbCAN.Checked = true;
                        GbChannel.Visible = true;
                        break;
                    case 6:
                        RbCE.Checked = true;
                        GbChannel.Visible = true;
                        break;
                    default:
                        break;
                }
            }
        }

        //升级进度变化
        public void OnUpdateChange(object sender, EventArgs e)
        {
            if (Visible&&!IsDisposed)
            {
                // Invoke blocks the calling thread until the UI thread has run the same handler
                // with the same arguments.
                if (this.InvokeRequired)
                {
                    Invoke(new Dele_OnUpdateChange(OnUpdateChange), sender, e);
                }
                else
                {
                    try
                    {
                        UpdateMsgChangeEvent umce = e as UpdateMsgChangeEvent;
                        // The timestamp uses the invariant culture, so the separators do not
                        // follow the user's locale. The milliseconds are appended after a colon.
                        TbMessage.AppendText($"{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff", DateTimeFormatInfo.InvariantInfo)} : {umce.Msg}\r\n");
                        // Putting the caret at the end makes the read-only box scroll to the
                        // newest line.
                        TbMessage.Select(TbMessage.Text.Length, 1);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex.Message);
                    }
                }
            }
        }

        //通道状态变化
        public void OnChannelChange(object sender, EventArgs e)
        {
            if (Visible && !IsDisposed)
            {
                if (this.InvokeRequired)
                {
                    Invoke(new Dele_OnChannelChange(OnChannelChange), sender, e);
                }
                else
                {
                    // Channels is indexed 0 to 7. Each box is ticked and enabled only when its
                    // channel is reported true. Every box whose Checked value changes raises
                    // Channel_CheckedChanged, so the main window gets its selection back.
                    ChannelChangeEvent cce = e as ChannelChangeEvent;
                    CbCh1.Checked = cce.Channels[0];
                    CbCh1.Enabled = cce.Channels[0];
                    CbCh2.Checked = cce.Channels[1];
                    CbCh2.Enabled = cce.Channels[1];
                    CbCh3.Checked = cce.Channels[2];
                    CbCh3.Enabled = cce.Channels[2];
                    CbCh4.Checked = cce.Channels[3];
                    CbCh4.Enabled = cce.Channels[3];
                    CbCh5.Checked = cce.Channels[4];
                    CbCh5.Enabled = cce.Channels[4];
                    CbCh6.Checked = cce.Channels[5];
                    CbCh6.Enabled = cce.Channels[5];
                    CbCh7.Checked = cce.Channels[6];
                    CbCh7.Enabled = cce.Channels[6];
                    CbCh8.Checked = cce.Channels[7];
                    CbCh8.Enabled = cce.Channels[7];
                }
            }
        }
        //初始化控件
        private void InitChannel()
        {
            // Unticking a box that was ticked raises Channel_CheckedChanged, so the main window
            // learns each channel was deselected.
            CbCh1.Checked = false;
            CbCh1.Enabled = false;
            CbCh2.Checked = false;
            CbCh2.Enabled = false;
            CbCh3.Checked = false;
            CbCh3.Enabled = false;
            CbCh4.Checked = false;
            CbCh4.Enabled = false;
            CbCh5.Checked = false;
            CbCh5.Enabled = false;
            CbCh6.Checked = false;
            CbCh6.Enabled = false;
            CbCh7.Checked = false;
            CbCh7.Enabled = false;
            CbCh8.Checked = false;
            CbCh8.Enabled = false;
        }
        #endregion

        #region 公开方法
        //初始化控件的值
        private delegate void Dele_InitData();
        private void InitData()
        {
            if (this.InvokeRequired)
            {
                Invoke(new Dele_InitData(InitData));
            }
            else
            {
                try
                {
                    if (escInfo!=null)
                    {
                        // The first channel that reports a device, the one whose versions are listed.
                        int first = Math.Max(0, Array.FindIndex(escInfo.Controller, c => c != ""));
                        // FindIndex returns -1 when every entry is empty, and Math.Max turns that
                        // into 0. For example, {"", "A", ""} shows index 1, and {"", ""} shows
                        // index 0.
                        TbController.Text = escInfo.Controller[first];
                        TbHardware.Text = escInfo.Hardware[first];
                        TbFirmware.Text = escInfo.Firmware[first];
                        BtnScan.Enabled = true;
                        // The combo box is bound to the version list, so its items come straight
                        // from escInfo.Versions.
                        CbFirmware.DataSource = escInfo.Versions;
                        // The newest entry (the last one) is preselected. Update is disabled
                        // when there are no versions.
                        if (escInfo.Versions!=null &&escInfo.Versions.Count>0)
                        {
                            CbFirmware.Text = escInfo.Versions.Last();
                            BtnUpdate.Enabled = true;
                        }
                        else
                        {
                            BtnUpdate.Enabled = false;
                        }
                    }
                    else
                    {
                        // Text is cleared before DataSource is dropped, so the list and the shown
                        // text end up empty together.
                        TbController.Text = "";
                        TbHardware.Text = "";
                        TbFirmware.Text = "";
                        CbFirmware.Text = "";
                        CbFirmware.DataSource = null;
                        BtnScan.Enabled = false;
                        BtnUpdate.Enabled = false;
                    }

                }
                catch (Exception ex)
                {
                    // Failures are only logged, so the controls may be left partly filled.
                    Log.Error(ex.Message);
                }
                
             }
        }
        #endregion

        #region 自定义事件传参
        /// <summary>
        /// The open path marks the serial window open and locks its controls before asking the main
        /// window to connect. It also disables the main window's connect box and this page's menu
        /// entry.
        /// </summary>
        private void BtnOnOff_Click(object sender, EventArgs e)
        {
            if (Visible && !IsDisposed) { 
                if (!SecondParent.IsOpen)
                {
                    // IsOpen is set before the request, so a second click takes the close branch
                    // even before any reply arrives.
                    SecondParent.IsOpen = true;
                    int baud = Convert.ToInt32(SecondParent.BaudB);
                    MainParent.TbConnectEnabled = false;
                    MainParent.SetMenuEnabled(Name, false);
                    SecondParent.LoadEnabled = false;
                    SecondParent.ResetEnabled = false;
                    SecondParent.SaveEnabled = true;
                    SecondParent.OnOffText = "关闭";
                    SecondParent.CbBaudsEnabled = false;
                    SecondParent.CbSerialsEnabled = false;
                    // The open request carries the serial window's port and baud with mode 2.
                    ConnectEvent.Invoke(this, new ConnectedChangeEvent() { Port = SecondParent.PortB, Baud = baud,Mode=2 });
                }
                else
                {
                    // Only a request is sent here; this page resets in DoClose when
                    // OnConnectedChange later receives IsOpen false.
                    ConnectEvent.Invoke(this, new ConnectedChangeEvent() { IsOpen = false });
                }
            }
        }
        #endregion

        #region 控件触发事件
        /// <summary>
        /// This toggles between starting and stopping a scan.
        /// </summary>
        private void BtnScan_Click(object sender, EventArgs e)
        {
            // IsScan is passed before it flips, so the main window receives true on a start click
            // and false on a stop click.
            MainParent.ScanChannel(IsScan, true);

            if (IsScan)
            {
                IsScan = false;
                BtnScan.Text = "停止";
                // While scanning, update is disabled and the mode radios and main panel are
                // locked. InitChannel clears the boxes so only channels from the new scan become
                // selectable.
                BtnUpdate.Enabled = false;

                MainParent.FlowPanelEnabled = false;
                MainParent.TbConnectEnabled = false;
                RbCAN.Enabled = false;
                RbCE.Enabled = false;
                RbUE.Enabled = false;
                InitChannel();
            }
            else
            {
                // Stopping does not re-enable BtnUpdate; that happens on the next InitData that
                // has versions.
                IsScan=true;
                BtnScan.Text = "扫描";

                MainParent.FlowPanelEnabled = true;
                MainParent.TbConnectEnabled = true;
                RbCAN.Enabled = true;
                RbCE.Enabled = true;
                RbUE.Enabled = true;
            }
        }

        //切换端口模式
        private void RbUE_Checked(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the radio being cleared and for the one being set. The
            // Checked test keeps only the newly selected radio.
            if (RbUE.Checked && Visible&&!IsDisposed)
            {
                escInfo = null;
                GbChannel.Visible = true;
                InitData();
                InitChannel();
                // Mode numbers match the ones OnModeChange maps back to the radios: 4 Uart->ESC, 5
                // CAN, 6 CAN->ESC.
                MainParent.SwitchMode(4);
            }
        }

        //切换端口模式
        private void RbCAN_Checked(object sender, EventArgs e)
        {
            if (RbCAN.Checked && Visible && !IsDisposed)
            {
                escInfo = null;
                GbChannel.Visible = true;
                InitData();
                InitChannel();
                MainParent.SwitchMode(5);
            }
        }
        //切换端口模式
        private void RbCE_Checked(object sender, EventArgs e)
        {
            if (RbCE.Checked && Visible && !IsDisposed)
            {
                escInfo = null;
                GbChannel.Visible = true;
                InitData();
                InitChannel();
                MainParent.SwitchMode(6);
            }
        }
        //升级按钮
        private void BtnUpdate_Click(object sender, EventArgs e)
        {
            //通道模式需要确认选了通道
            if (GbChannel.Visible)
            {
                // True when at least one channel box is checked.
                if (CbCh1.Checked || CbCh2.Checked || CbCh3.Checked || CbCh4.Checked || CbCh5.Checked || CbCh6.Checked || CbCh7.Checked || CbCh8.Checked)
                {
                    // The selected item is one of the version strings bound from escInfo.Versions.
                    string versionName = (string)CbFirmware.Items[CbFirmware.SelectedIndex];
                    MainParent.DoUpdate(versionName);
                }
                else
                {
                    // No update starts while the channel group is visible and no channel is
                    // ticked.
                    MsgBox.Show(MainParent, "请先选中需升级通道", "温馨提示");
                }
            }
            else
            {
                // When the channel group is not visible, the update starts without a channel
                // check.
                string versionName = (string)CbFirmware.Items[CbFirmware.SelectedIndex];
                MainParent.DoUpdate(versionName);
            }
            
        }

        //更新通道状态
        private void Channel_CheckedChanged(object sender, EventArgs e)
        {
            // Tag holds the zero-based channel index as text, "0" for 通道1 up to "7" for 通道8. The
            // event also fires for Checked changes made in code, not just clicks.
            CheckBox checkBox = sender as CheckBox;
            ChannelEvent.Invoke(this, new ChannelChangeEvent() { 
                Channel = Convert.ToInt32(checkBox.Tag),
                IsChecked = checkBox.Checked
            });
        }

        //清空界面
        private void MenuClear_Click(object sender, EventArgs e)
        {
            // Only the message log is cleared; the database version label stays.
            TbMessage.Text = "";
        }
        #endregion

        #region 界面布局
        /// <summary>
        /// A fixed 250-pixel left column holds the mode and channel groups, and the right column
        /// splits into the message log and device info. BtnScan, BtnUpdate and all channel boxes
        /// start disabled. RbUE is ticked before its handler is attached, so building the form
        /// calls no SwitchMode.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel1 = new Panel();
            this.groupBox1 = new GroupBox();
            this.RbCE = new RadioButton();
            this.RbCAN = new RadioButton();
            this.RbUE = new RadioButton();
            this.GbChannel = new GroupBox();
            this.CbCh8 = new CheckBox();
            this.CbCh7 = new CheckBox();
            this.CbCh6 = new CheckBox();
            this.CbCh5 = new CheckBox();
            this.CbCh4 = new CheckBox();
            this.CbCh3 = new CheckBox();
            this.CbCh2 = new CheckBox();
            this.BtnScan = new Button();
            this.CbCh1 = new CheckBox();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.groupBox3 = new GroupBox();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.TbMessage = new TextBox();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.MenuClear = new ToolStripMenuItem();
            this.LbVersion = new Label();
            this.groupBox4 = new GroupBox();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.TbFirmware = new TextBox();
            this.TbHardware = new TextBox();
            this.label2 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label5 = new Label();
            this.TbController = new TextBox();
            this.BtnUpdate = new Button();
            this.CbFirmware = new ComboBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.GbChannel.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(2560, 1440);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.GbChannel);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(244, 1434);
            this.panel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.RbCE);
            this.groupBox1.Controls.Add(this.RbCAN);
            this.groupBox1.Controls.Add(this.RbUE);
            this.groupBox1.Location = new Point(9, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(232, 161);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "类型";
            // 
            // RbCE
            // 
            this.RbCE.AutoSize = true;
            this.RbCE.Location = new Point(38, 58);
            this.RbCE.Name = "RbCE";
            this.RbCE.Size = new Size(105, 22);
            this.RbCE.TabIndex = 3;
            this.RbCE.Text = "CAN->ESC";
            this.RbCE.UseVisualStyleBackColor = true;
            this.RbCE.CheckedChanged += new EventHandler(this.RbCE_Checked);
            // 
            // RbCAN
            // 
            this.RbCAN.AutoSize = true;
            this.RbCAN.Location = new Point(38, 93);
            this.RbCAN.Name = "RbCAN";
            this.RbCAN.Size = new Size(60, 22);
            this.RbCAN.TabIndex = 2;
            this.RbCAN.Text = "CAN";
            this.RbCAN.UseVisualStyleBackColor = true;
            this.RbCAN.CheckedChanged += new EventHandler(this.RbCAN_Checked);
            // 
            // RbUE
            // 
            this.RbUE.AutoSize = true;
            this.RbUE.Checked = true;
            this.RbUE.Location = new Point(38, 24);
            this.RbUE.Name = "RbUE";
            this.RbUE.Size = new Size(114, 22);
            this.RbUE.TabIndex = 1;
            this.RbUE.TabStop = true;
            this.RbUE.Text = "Uart->ESC";
            this.RbUE.UseVisualStyleBackColor = true;
            this.RbUE.CheckedChanged += new EventHandler(this.RbUE_Checked);
            // 
            // GbChannel
            // 
            this.GbChannel.Controls.Add(this.CbCh8);
            this.GbChannel.Controls.Add(this.CbCh7);
            this.GbChannel.Controls.Add(this.CbCh6);
            this.GbChannel.Controls.Add(this.CbCh5);
            this.GbChannel.Controls.Add(this.CbCh4);
            this.GbChannel.Controls.Add(this.CbCh3);
            this.GbChannel.Controls.Add(this.CbCh2);
            this.GbChannel.Controls.Add(this.BtnScan);
            this.GbChannel.Controls.Add(this.CbCh1);
            this.GbChannel.Location = new Point(9, 173);
            this.GbChannel.Name = "GbChannel";
            this.GbChannel.Size = new Size(232, 206);
            this.GbChannel.TabIndex = 1;
            this.GbChannel.TabStop = false;
            this.GbChannel.Text = "通道";
            // 
            // CbCh8
            // 
            this.CbCh8.Enabled = false;
            this.CbCh8.Location = new Point(131, 164);
            this.CbCh8.Name = "CbCh8";
            this.CbCh8.Size = new Size(80, 25);
            this.CbCh8.TabIndex = 8;
            this.CbCh8.Tag = "7";
            this.CbCh8.Text = "通道8";
            this.CbCh8.UseVisualStyleBackColor = true;
            this.CbCh8.CheckedChanged += new EventHandler(this.Channel_CheckedChanged);
            // 
            // CbCh7
            // 
            this.CbCh7.Enabled = false;
            this.CbCh7.Location = new Point(7, 164);
            this.CbCh7.Name = "CbCh7";
            this.CbCh7.Size = new Size(80, 25);
            this.CbCh7.TabIndex = 7;
            this.CbCh7.Tag = "6";
            this.CbCh7.Text = "通道7";
            this.CbCh7.UseVisualStyleBackColor = true;
            this.CbCh7.CheckedChanged += new EventHandler(this.Channel_CheckedChanged);
            // 
            // CbCh6
            // 
            this.CbCh6.Enabled = false;
            this.CbCh6.Location = new Point(131, 133);
            this.CbCh6.Name = "CbCh6";
            this.CbCh6.Size = new Size(80, 25);
            this.CbCh6.TabIndex = 6;
            this.CbCh6.Tag = "5";
            this.CbCh6.Text = "通道6";
            this.CbCh6.UseVisualStyleBackColor = true;
            this.CbCh6.CheckedChanged += new EventHandler(this.Channel_CheckedChanged);
            // 
            // CbCh5
            // 
            this.CbCh5.Enabled = false;
            this.CbCh5.Location = new Point(7, 133);
            this.CbCh5.Name = "CbCh5";
            this.CbCh5.Size = new Size(80, 25);
            this.CbCh5.TabIndex = 5;
            this.CbCh5.Tag = "4";
            this.CbCh5.Text = "通道5";
            this.CbCh5.UseVisualStyleBackColor = true;
            this.CbCh5.CheckedChanged += new EventHandler(this.Channel_CheckedChanged);
            // 
            // CbCh4
            // 
            this.CbCh4.Enabled = false;
            this.CbCh4.Location = new Point(131, 102);
            this.CbCh4.Name = "CbCh4";
            this.CbCh4.Size = new Size(80, 25);
            this.CbCh4.TabIndex = 4;
            this.CbCh4.Tag = "3";
            this.CbCh4.Text = "通道4";
            this.CbCh4.UseVisualStyleBackColor = true;
            this.CbCh4.CheckedChanged += new EventHandler(this.Channel_CheckedChanged);
            // 
            // CbCh3
            // 
            this.CbCh3.Enabled = false;
            this.CbCh3.Location = new Point(7, 102);
            this.CbCh3.Name = "CbCh3";
            this.CbCh3.Size = new Size(80, 25);
            this.CbCh3.TabIndex = 3;
            this.CbCh3.Tag = "2";
            this.CbCh3.Text = "通道3";
            this.CbCh3.UseVisualStyleBackColor = true;
            this.CbCh3.CheckedChanged += new EventHandler(this.Channel_CheckedChanged);
            // 
            // CbCh2
            // 
            this.CbCh2.Enabled = false;
            this.CbCh2.Location = new Point(131, 71);
            this.CbCh2.Name = "CbCh2";
            this.CbCh2.Size = new Size(80, 25);
            this.CbCh2.TabIndex = 2;
            this.CbCh2.Tag = "1";
            this.CbCh2.Text = "通道2";
            this.CbCh2.UseVisualStyleBackColor = true;
            this.CbCh2.CheckedChanged += new EventHandler(this.Channel_CheckedChanged);
            // 
            // BtnScan
            // 
            this.BtnScan.Enabled = false;
            this.BtnScan.Location = new Point(48, 24);
            this.BtnScan.Name = "BtnScan";
            this.BtnScan.Size = new Size(75, 30);
            this.BtnScan.TabIndex = 1;
            this.BtnScan.Text = "扫描";
            this.BtnScan.UseVisualStyleBackColor = true;
            this.BtnScan.Click += new EventHandler(this.BtnScan_Click);
            // 
            // CbCh1
            // 
            this.CbCh1.Enabled = false;
            this.CbCh1.Location = new Point(7, 71);
            this.CbCh1.Name = "CbCh1";
            this.CbCh1.Size = new Size(80, 25);
            this.CbCh1.TabIndex = 1;
            this.CbCh1.Tag = "0";
            this.CbCh1.Text = "通道1";
            this.CbCh1.UseVisualStyleBackColor = true;
            this.CbCh1.CheckedChanged += new EventHandler(this.Channel_CheckedChanged);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.groupBox3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBox4, 0, 1);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(253, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new Size(2304, 1434);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tableLayoutPanel3);
            this.groupBox3.Dock = DockStyle.Fill;
            this.groupBox3.Location = new Point(3, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(2298, 711);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "更新信息";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.TbMessage, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.LbVersion, 0, 0);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new Point(3, 24);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 80F));
            this.tableLayoutPanel3.Size = new Size(2292, 684);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // TbMessage
            // 
            this.TbMessage.BackColor = SystemColors.ControlLightLight;
            this.TbMessage.ContextMenuStrip = this.contextMenuStrip1;
            this.TbMessage.Dock = DockStyle.Fill;
            this.TbMessage.Location = new Point(3, 139);
            this.TbMessage.MaxLength = 327670;
            this.TbMessage.Multiline = true;
            this.TbMessage.Name = "TbMessage";
            this.TbMessage.ReadOnly = true;
            this.TbMessage.ScrollBars = ScrollBars.Vertical;
            this.TbMessage.Size = new Size(2286, 542);
            this.TbMessage.TabIndex = 1;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.MenuClear });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.Size = new Size(92, 34);
            // 
            // MenuClear
            // 
            this.MenuClear.Name = "MenuClear";
            this.MenuClear.Size = new Size(91, 30);
            this.MenuClear.Text = "清除";
            this.MenuClear.Click += new EventHandler(this.MenuClear_Click);
            // 
            // LbVersion
            // 
            this.LbVersion.Anchor = AnchorStyles.None;
            this.LbVersion.AutoSize = true;
            this.LbVersion.Location = new Point(1092, 59);
            this.LbVersion.Name = "LbVersion";
            this.LbVersion.Size = new Size(107, 18);
            this.LbVersion.TabIndex = 0;
            this.LbVersion.Text = "数据库版本:";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tableLayoutPanel4);
            this.groupBox4.Dock = DockStyle.Fill;
            this.groupBox4.Location = new Point(3, 720);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(2298, 711);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "电调信息";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.Anchor = AnchorStyles.None;
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 80F));
            this.tableLayoutPanel4.Controls.Add(this.TbFirmware, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.TbHardware, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.label4, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.label5, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.TbController, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.BtnUpdate, 1, 4);
            this.tableLayoutPanel4.Controls.Add(this.CbFirmware, 1, 3);
            this.tableLayoutPanel4.Location = new Point(950, 267);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 5;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Size = new Size(398, 186);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // TbFirmware
            // 
            this.TbFirmware.Anchor = AnchorStyles.None;
            this.TbFirmware.Location = new Point(88, 78);
            this.TbFirmware.Name = "TbFirmware";
            this.TbFirmware.ReadOnly = true;
            this.TbFirmware.Size = new Size(300, 28);
            this.TbFirmware.TabIndex = 7;
            // 
            // TbHardware
            // 
            this.TbHardware.Anchor = AnchorStyles.None;
            this.TbHardware.Location = new Point(88, 41);
            this.TbHardware.Name = "TbHardware";
            this.TbHardware.ReadOnly = true;
            this.TbHardware.Size = new Size(300, 28);
            this.TbHardware.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.None;
            this.label2.Location = new Point(3, 6);
            this.label2.Name = "label2";
            this.label2.Size = new Size(73, 25);
            this.label2.TabIndex = 0;
            this.label2.Text = "设备类型";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.None;
            this.label4.Location = new Point(3, 80);
            this.label4.Name = "label4";
            this.label4.Size = new Size(73, 25);
            this.label4.TabIndex = 2;
            this.label4.Text = "固件版本";
            this.label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.None;
            this.label3.Location = new Point(3, 43);
            this.label3.Name = "label3";
            this.label3.Size = new Size(73, 25);
            this.label3.TabIndex = 1;
            this.label3.Text = "硬件版本";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.Anchor = AnchorStyles.None;
            this.label5.Location = new Point(3, 117);
            this.label5.Name = "label5";
            this.label5.Size = new Size(73, 25);
            this.label5.TabIndex = 3;
            this.label5.Text = "可用版本";
            this.label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // TbController
            // 
            this.TbController.Anchor = AnchorStyles.None;
            this.TbController.Location = new Point(88, 4);
            this.TbController.Name = "TbController";
            this.TbController.ReadOnly = true;
            this.TbController.Size = new Size(300, 28);
            this.TbController.TabIndex = 4;
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Anchor = AnchorStyles.None;
            this.BtnUpdate.Enabled = false;
            this.BtnUpdate.Location = new Point(188, 152);
            this.BtnUpdate.Name = "BtnUpdate";
            this.BtnUpdate.Size = new Size(100, 30);
            this.BtnUpdate.TabIndex = 5;
            this.BtnUpdate.Text = "更新";
            this.BtnUpdate.UseVisualStyleBackColor = true;
            this.BtnUpdate.Click += new EventHandler(this.BtnUpdate_Click);
            // 
            // CbFirmware
            // 
            this.CbFirmware.Anchor = AnchorStyles.None;
            this.CbFirmware.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbFirmware.FormattingEnabled = true;
            this.CbFirmware.Location = new Point(88, 116);
            this.CbFirmware.Name = "CbFirmware";
            this.CbFirmware.Size = new Size(300, 26);
            this.CbFirmware.TabIndex = 8;
            // 
            // FrmFirmwareB
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = Color.White;
            this.ClientSize = new Size(2560, 1440);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmFirmwareB";
            this.Text = "FrmFirmware";
            this.Load += new EventHandler(this.FrmFirmwareB_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.GbChannel.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
