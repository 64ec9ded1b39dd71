using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Mono.Data.Sqlite;

namespace DataLink
{
    /// <summary>
    /// The main window: the menu of pages, the connect button and the links to the adapter. It
    /// owns the serial port and the HID link, takes whole frames from MyQueue and hands them on by
    /// their first byte, and passes the link's events on to the pages.
    /// </summary>
    public class FrmMain : Form
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("MyLogger");

        [DllImport("Lib\\Common", EntryPoint = "GetFirmwares")]
        private static extern int GetFirmwares(string security_path, bool boot, int size, byte[] length, byte[] information);

        private readonly SerialPort serialPort = new SerialPort();
        private readonly MyQueue queue = MyQueue.GetQueue();
        private readonly string hidPath = ConfigurationManager.AppSettings["HidPath"] ?? "/dev/hidraw0";
        internal readonly FrmSerial frmSerial;
        internal readonly FrmUartChart frmUartChart;
        internal readonly FrmUartSettings frmUartSettings;
        internal readonly FrmFirmware1 frmFirmware1;
        internal readonly FrmFirmwareB frmFirmwareB;
        private string[] lastPorts;
        /// <summary>Whether the HID link was last reported to FrmFirmware1 as there.</summary>
        private bool hidReported;

        /// <summary>The open port's session; the reader and frame threads run while it is theirs.</summary>
        private object session;
        /// <summary>One request at a time waits for the next frame that starts with waitFor.</summary>
        private readonly object sendLock = new object();
        private readonly AutoResetEvent replied = new AutoResetEvent(false);
        private byte waitFor;
        private byte[] reply;

        /// <summary>The running scan's token; the scan loop runs while it is its own.</summary>
        private object scanSession;
        private volatile bool busy;
        private EscInfo scanInfo = new EscInfo();
        private bool[] scanFound = new bool[8];
        /// <summary>The channels ticked on FrmFirmwareB, index 0 for channel 1.</summary>
        private readonly bool[] chosenChannels = new bool[8];
        /// <summary>True while TbConnect (or the B box on FrmUartSettings) holds the connection.</summary>
        private bool ownConnect;

        private event EventHandler ConnectEvent;
        private event EventHandler InfoEvent;
        private event EventHandler ChannelEvent;
        private event EventHandler ModeEvent;
        private event EventHandler UpdateEvent;
        private event EventHandler DeviceEvent;

        private Panel LeftPanel;
        private FlowLayoutPanel FlowPanel;
        private Button TbConnect;
        private Panel MainPanel;
        private System.Windows.Forms.Timer WatchTimer;

        public FrmMain()
        {
            InitializeComponent();
            frmSerial = new FrmSerial(this) { TopLevel = false, Dock = DockStyle.Fill };
            frmUartChart = new FrmUartChart(this, frmSerial);
            frmUartSettings = new FrmUartSettings(this);
            frmFirmware1 = new FrmFirmware1(this, frmSerial);
            frmFirmwareB = new FrmFirmwareB(this, frmSerial);
            frmSerial.FrmCanFault = new FrmCanFaultAnalysis();
            // A form takes an owner only while it is top-level, so Owner comes first.
            Form[] pages = { frmUartChart, frmUartSettings, frmFirmware1, frmFirmwareB };
            string[] titles = { "UART数据", "UART参数", "固件升级", "电调升级" };
            for (int i = 0; i < pages.Length; i++)
            {
                Form page = pages[i];
                page.Owner = this;
                page.TopLevel = false;
                var button = new Button { Text = titles[i], Tag = page.Name, Size = new Size(130, 40) };
                button.Click += (sender, e) => frmSerial.GoToForm(page);
                FlowPanel.Controls.Add(button);
            }
            ConnectEvent += frmFirmware1.OnConnectedChange;
            ConnectEvent += frmFirmwareB.OnConnectedChange;
            ConnectEvent += frmUartChart.OnConnectedChange;
            ConnectEvent += OwnConnectedChange;
            InfoEvent += frmFirmware1.OnInfoChange;
            InfoEvent += frmFirmwareB.OnInfoChange;
            InfoEvent += frmUartSettings.OnInfoChange;
            ChannelEvent += frmFirmware1.OnChannelChange;
            ChannelEvent += frmFirmwareB.OnChannelChange;
            ModeEvent += frmFirmware1.OnModeChange;
            ModeEvent += frmFirmwareB.OnModeChange;
            UpdateEvent += frmFirmware1.OnUpdateChange;
            UpdateEvent += frmFirmwareB.OnUpdateChange;
            DeviceEvent += frmFirmware1.OnDeviceChange;
            // The B box opens and closes the port itself only on the parameter page; the firmware
            // pages handle it on theirs.
            frmSerial.This_OnOffB += (sender, e) =>
            {
                if (frmSerial.CurrentForm == frmUartSettings.Name)
                {
                    TbConnect_Click(sender, e);
                }
            };
            MainPanel.Controls.Add(frmSerial);
            frmSerial.Show();
            frmSerial.GoToForm(frmUartChart);
            lastPorts = SerialPort.GetPortNames();
            WatchTimer.Start();
        }

        #region 页面调用的属性与方法
        public HidDevice Hid { get; } = new HidDevice();

        /// <summary>SendCommand refuses while false; true while a connection is up.</summary>
        public bool ESCCommandEable { get; set; }

        public bool IsOpen => serialPort.IsOpen;

        public bool TbConnectEnabled
        {
            get { return TbConnect.Enabled; }
            set { TbConnect.Enabled = value; }
        }

        public bool FlowPanelEnabled
        {
            get { return FlowPanel.Enabled; }
            set { FlowPanel.Enabled = value; }
        }

        /// <summary>Switches every menu button except the named page's own.</summary>
        public void SetMenuEnabled(string pageName, bool on)
        {
            foreach (Control button in FlowPanel.Controls)
            {
                if (!Equals(button.Tag, pageName))
                {
                    button.Enabled = on;
                }
            }
        }

        /// <summary>
        /// A page's connect request: IsOpen false closes the port; otherwise the port is opened at
        /// the baud and the adapter set to the mode. The outcome goes to the pages.
        /// </summary>
        public void OnConnectedChange(object sender, EventArgs e)
        {
            var request = (ConnectedChangeEvent)e;
            ConnectedChangeEvent result;
            if (request.IsOpen == false)
            {
                ClosePort();
                result = new ConnectedChangeEvent() { IsOpen = false };
            }
            else
            {
                result = OpenPort(request.Port, request.Baud, request.Mode);
            }
            ConnectEvent?.Invoke(this, result);
        }

        public void SwitchMode(int mode)
        {
            SendCommand(Constant.ACTION_SET_MODE, Constant.ACTION_FINISH, (byte)mode);
            ModeEvent?.Invoke(this, new ModeChangeEvent() { Mode = mode });
        }

        /// <summary>
        /// Sends the 16-byte F1 command (F1, action, value, finish, ten zeros, CRC-8, EF); true when
        /// the adapter echoes it within 200 ms.
        /// </summary>
        public bool SendCommand(byte action, byte finish, byte value)
        {
            if (!ESCCommandEable || !IsOpen)
            {
                return false;
            }
            var frame = new byte[16];
            frame[0] = 0xF1;
            frame[1] = action;
            frame[2] = value;
            frame[3] = finish;
            frame[14] = CRC.CountCRC(frame.Take(14).ToArray());
            frame[15] = 0xEF;
            byte[] echo = Exchange(frame, frame.Length, 0xF1, 200);
            return echo != null && echo.Take(16).SequenceEqual(frame);
        }

        /// <summary>
        /// start begins scanning, repeated every second while repeat is set, and false stops it.
        /// A round's findings go to the pages when they differ from the last round's.
        /// </summary>
        public void ScanChannel(bool start, bool repeat)
        {
            object mine = scanSession = start ? new object() : null;
            if (start)
            {
                new Thread(() => ScanLoop(mine, repeat)) { IsBackground = true }.Start();
            }
        }

        /// <summary>While busy (a channel being flashed) the scan sends nothing.</summary>
        public void SetIsBusy(bool busy)
        {
            this.busy = busy;
        }

        /// <summary>Keeps the channel choice that FrmFirmwareB reports for DoUpdate.</summary>
        public void OnChannelChange(object sender, EventArgs e)
        {
            if (e is ChannelChangeEvent c)
            {
                chosenChannels[c.Channel] = c.IsChecked;
            }
        }

        /// <summary>
        /// Flashes the version into each channel ticked on FrmFirmwareB over the serial link, in
        /// the background; each step goes to the update log.
        /// </summary>
        public void DoUpdate(string version)
        {
            EscInfo info = scanInfo;
            int[] channels = Enumerable.Range(0, 8).Where(i => chosenChannels[i]).ToArray();
            Task.Run(() =>
            {
                foreach (int i in channels)
                {
                    Report("通道" + (i + 1) + "升级到" + version + (FlashChannel(i, info.Controller[i], info.Hardware[i], version) ? "成功" : "失败"));
                }
            });
        }

        /// <summary>
        /// Sends a parameter request of FrmUartSettings to its channel and hands the 01 17 reply,
        /// or null when none comes within 500 ms, back to the page.
        /// </summary>
        public void SendChannelCommands(object sender, EventArgs e)
        {
            var request = (ParameterChangeEvent)e;
            Task.Run(() =>
            {
                byte[] answer = null;
                if (SendCommand(Constant.ACTION_SET_CHANNEL, Constant.ACTION_FINISH, request.Channel))
                {
                    answer = Exchange(request.Bytes, request.Bytes[47], 0x01, 500);
                }
                Invoke(new Action(() => Enabled = true));
                frmUartSettings.OnParameterChange(this, new ParameterChangeEvent() { Channel = request.Channel, Bytes = answer, SingleBool = true });
            });
        }

        /// <summary>type 1: the next HID report's data from MyQueue's block queue, or null.</summary>
        public byte[] GetReceived(int type)
        {
            if (type == 1 && queue.FindByBytes())
            {
                var buf = new byte[queue.GetLenByBytes()];
                queue.DequeueBytes(buf, 0, buf.Length);
                return buf;
            }
            return null;
        }

        /// <summary>The database's versions for the type and hardware, the given one left out.</summary>
        public List<string> GetFirmwareList(string type, string hardware, string firmware)
        {
            return QuerySoftware(type, hardware, "a.version", "<>", firmware).Select(row => row[0].ToString()).ToList();
        }

        public byte[] Read(string path)
        {
            return File.ReadAllBytes(path);
        }
        #endregion

        #region 串口
        private ConnectedChangeEvent OpenPort(string port, int baud, int mode)
        {
            try
            {
                serialPort.PortName = port;
                serialPort.BaudRate = baud;
                serialPort.ReadTimeout = 100;
                serialPort.Open();
                queue.ClearByteBuf();
                object mine = session = new object();
                new Thread(() => ReadLoop(mine)) { IsBackground = true }.Start();
                new Thread(() => FrameLoop(mine)) { IsBackground = true }.Start();
                ESCCommandEable = true;
                if (SendCommand(Constant.ACTION_SET_MODE, Constant.ACTION_FINISH, (byte)mode))
                {
                    return new ConnectedChangeEvent() { IsOpen = true, Port = port, Baud = baud, Mode = mode };
                }
                ClosePort();
                return new ConnectedChangeEvent() { IsError = true, Msg = port + " 无应答" };
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
                ClosePort();
                return new ConnectedChangeEvent() { IsError = true, Msg = ex.Message };
            }
        }

        private void ClosePort()
        {
            session = null;
            scanSession = null;
            ESCCommandEable = false;
            try
            {
                serialPort.Close();
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Queues what the port receives. A device that went away leaves the port open until the
        /// port watch reports its removal.
        /// </summary>
        private void ReadLoop(object mine)
        {
            var buf = new byte[4096];
            while (session == mine)
            {
                try
                {
                    int n = serialPort.Read(buf, 0, buf.Length);
                    queue.EnqueueByte(buf.Take(n).ToArray());
                }
                catch (TimeoutException)
                {
                }
                catch (Exception ex)
                {
                    Log.Debug(ex.Message);
                    Thread.Sleep(100);
                }
            }
        }

        private void FrameLoop(object mine)
        {
            while (session == mine)
            {
                int before = queue.ByteCount();
                if (queue.FindByByte())
                {
                    var frame = new byte[queue.GetLenByByte()];
                    queue.DequeueByte(frame, 0, frame.Length);
                    HandleFrame(frame);
                }
                else if (queue.ByteCount() == before)
                {
                    // Only a pass that dropped nothing waits for more bytes.
                    Thread.Sleep(2);
                }
            }
        }

        /// <summary>
        /// Telemetry (9B) goes to FrmUartChart and scan answers (A0) to the scan; 01, F1 and F5
        /// frames answer the request that waits for them.
        /// </summary>
        internal void HandleFrame(byte[] frame)
        {
            try
            {
                switch (frame[0])
                {
                    case 0x9B:
                        // Posted, not invoked: the UI thread may itself be waiting for a reply
                        // that this thread has yet to hand on.
                        BeginInvoke(new Action(() => frmUartChart.ParseUartBuf(frame)));
                        break;
                    case 0xA0:
                        OnScanFrame(frame);
                        break;
                    default:
                        if (frame[0] == waitFor)
                        {
                            reply = frame;
                            replied.Set();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
            }
        }

        /// <summary>Writes length bytes of the frame and waits for the answer starting with answer.</summary>
        private byte[] Exchange(byte[] frame, int length, byte answer, int timeout)
        {
            lock (sendLock)
            {
                try
                {
                    reply = null;
                    waitFor = answer;
                    replied.Reset();
                    serialPort.Write(frame, 0, length);
                    return replied.WaitOne(timeout) ? reply : null;
                }
                catch (Exception ex)
                {
                    Log.Error(ex.Message);
                    return null;
                }
                finally
                {
                    waitFor = 0;
                }
            }
        }
        #endregion

        #region 扫描
        private void ScanLoop(object mine, bool repeat)
        {
            string last = null;
            do
            {
                var start = DateTime.Now;
                if (!busy)
                {
                    scanInfo = new EscInfo();
                    scanFound = new bool[8];
                    if (SendCommand(Constant.ACTION_SCAN, Constant.ACTION_FINISH, 0x00))
                    {
                        Thread.Sleep(300);
                    }
                    EscInfo info = scanInfo;
                    bool[] found = scanFound;
                    string now = string.Join("|", info.Controller.Concat(info.Hardware).Concat(info.Firmware).Concat(info.Boot).Concat(info.UUID));
                    if (scanSession == mine && now != last)
                    {
                        last = now;
                        int first = Array.IndexOf(found, true);
                        if (first >= 0)
                        {
                            info.Versions = GetFirmwareList(info.Controller[first], info.Hardware[first], info.Firmware[first]);
                        }
                        ChannelEvent?.Invoke(this, new ChannelChangeEvent()
                        {
                            Channels = found,
                            level = true,
                            Channel_num = Enumerable.Range(1, 8).Where(ch => found[ch - 1]).ToArray()
                        });
                        InfoEvent?.Invoke(this, new InfoChangeEvent() { Info = info, which_level = 0 });
                    }
                }
                Thread.Sleep(Math.Max(0, 1000 - (int)(DateTime.Now - start).TotalMilliseconds));
            }
            while (repeat && scanSession == mine);
        }

        /// <summary>A0, n, channel, six zeros, n bytes "type,hardware,firmware,boot,uuid", CRC.</summary>
        private void OnScanFrame(byte[] frame)
        {
            int channel = frame[2] - 1;
            string[] fields = Encoding.ASCII.GetString(frame, 9, frame[1]).Split(',');
            if (channel < 0 || channel > 7 || fields.Length < 5)
            {
                return;
            }
            scanInfo.Controller[channel] = fields[0];
            scanInfo.Hardware[channel] = fields[1];
            scanInfo.Firmware[channel] = fields[2];
            scanInfo.Boot[channel] = fields[3];
            scanInfo.UUID[channel] = fields[4];
            scanFound[channel] = true;
        }
        #endregion

        #region 串口升级
        private void Report(string msg)
        {
            UpdateEvent?.Invoke(this, new UpdateMsgChangeEvent() { Msg = msg });
        }

        /// <summary>
        /// Selects the channel, then erases, writes the image in 1024-byte packets and ends, each
        /// F5 frame answered by the adapter's 7-byte 09 frame.
        /// </summary>
        private bool FlashChannel(int i, string type, string hardware, string version)
        {
            byte[] image = LoadFirmware(type, hardware, version);
            if (image == null)
            {
                Report("通道" + (i + 1) + "固件读取失败 : 无此固件");
                return false;
            }
            if (!SendCommand(Constant.ACTION_SET_CHANNEL, Constant.ACTION_FINISH, (byte)(i + 1)))
            {
                Report("设置通道" + (i + 1) + "失败");
                return false;
            }
            busy = true;
            try
            {
                if (!UpdateStep(0x03, null, 0, "擦除"))
                {
                    return false;
                }
                int packets = (image.Length + 1023) / 1024;
                for (int k = 0; k < packets; k++)
                {
                    if (!UpdateStep(0x06, image.Skip(k * 1024).Take(1024).ToArray(), k, "第" + (k + 1) + "/" + packets + "包"))
                    {
                        return false;
                    }
                }
                return UpdateStep(0x07, image.Skip(image.Length - 16).ToArray(), 0, "结束校验");
            }
            finally
            {
                busy = false;
            }
        }

        /// <summary>
        /// One F5 frame: F5, kind, ~kind, cmd, then for a body its length and index (16 bits,
        /// little-endian) and the body, and Calculate16 over all before it.
        /// </summary>
        private bool UpdateStep(byte cmd, byte[] body, int index, string step)
        {
            byte kind = (byte)(body == null ? 0x01 : 0x21);
            var frame = new List<byte> { 0xF5, kind, (byte)~kind, cmd, 0x00 };
            if (body != null)
            {
                frame.AddRange(new[] { (byte)body.Length, (byte)(body.Length >> 8), (byte)index, (byte)(index >> 8) });
                frame.AddRange(body);
            }
            frame.AddRange(CRC.Calculate16(frame.ToArray(), 0, frame.Count));
            byte[] answer = Exchange(frame.ToArray(), frame.Count, 0xF5, 1000);
            bool ok = answer != null && answer[1] == 0x81 && answer[4] == cmd;
            Report(step + (ok ? "完成" : answer == null ? "应答超时" : "应答错误"));
            return ok;
        }

        /// <summary>
        /// The version's image: its container unpacked by GetFirmwares into link.bin and app.bin;
        /// link.bin then app.bin when link.bin holds a boot image, else app.bin without its last 17
        /// bytes. Null when the database has no such version or it cannot be unpacked.
        /// </summary>
        private byte[] LoadFirmware(string type, string hardware, string version)
        {
            object[] row = QuerySoftware(type, hardware, "a.path, a.firmware", "=", version).FirstOrDefault();
            if (row == null)
            {
                return null;
            }
            var container = (byte[])row[1];
            if (GetFirmwares((string)row[0], false, container.Length, new byte[1], container) != 6)
            {
                return null;
            }
            byte[] link = Read("link.bin");
            byte[] app = Read("app.bin");
            return link.Take(10).Any(b => b != 0) ? link.Concat(app).ToArray() : app.Take(app.Length - 17).ToArray();
        }

        /// <summary>Rows of software for the type and hardware whose version compares to version.</summary>
        private List<object[]> QuerySoftware(string type, string hardware, string columns, string compare, string version)
        {
            var rows = new List<object[]>();
            try
            {
                using (var conn = new SqliteConnection(Tools.GetConnStr(type)))
                using (var cmd = new SqliteCommand("SELECT " + columns + " FROM software a JOIN controller b ON a.controller_key = b.key JOIN splash c ON b.splash_key = c.key"
                    + " WHERE c.title = @type AND b.name = @hardware AND a.version " + compare + " @version ORDER BY a.version", conn))
                {
                    cmd.Parameters.AddWithValue("@type", type);
                    cmd.Parameters.AddWithValue("@hardware", hardware);
                    cmd.Parameters.AddWithValue("@version", version);
                    conn.Open();
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var row = new object[reader.FieldCount];
                            reader.GetValues(row);
                            rows.Add(row);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
            }
            return rows;
        }
        #endregion

        #region 连接按钮与设备监视
        /// <summary>Opens or closes the port chosen in FrmSerial's B box, in mode 2.</summary>
        private void TbConnect_Click(object sender, EventArgs e)
        {
            if (!frmSerial.IsOpen)
            {
                ownConnect = true;
                frmSerial.IsOpen = true;
                frmSerial.OnOffText = "关闭";
                frmSerial.CbBaudsEnabled = false;
                frmSerial.CbSerialsEnabled = false;
                SetMenuEnabled(frmSerial.CurrentForm, false);
                TbConnect.Text = "断开";
                OnConnectedChange(this, new ConnectedChangeEvent() { Port = frmSerial.PortB, Baud = Convert.ToInt32(frmSerial.BaudB), Mode = 2 });
            }
            else
            {
                OnConnectedChange(this, new ConnectedChangeEvent() { IsOpen = false });
            }
        }

        /// <summary>The outcome of a connection TbConnect made: open enables reading on the parameter page, closed disables it.</summary>
        private void OwnConnectedChange(object sender, EventArgs e)
        {
            var result = (ConnectedChangeEvent)e;
            if (!ownConnect)
            {
                return;
            }
            if (result.IsOpen == true)
            {
                frmUartSettings.OnInfoChange(this, new InfoChangeEvent() { Info = scanInfo, which_level = 0 });
                return;
            }
            ownConnect = false;
            frmUartSettings.OnInfoChange(this, new InfoChangeEvent());
            frmSerial.IsOpen = false;
            frmSerial.OnOffText = "打开";
            frmSerial.CbBaudsEnabled = true;
            frmSerial.CbSerialsEnabled = true;
            SetMenuEnabled(frmSerial.CurrentForm, true);
            TbConnect.Text = "连接";
            if (result.IsError)
            {
                MsgBox.Show(this, result.Msg, "串口打开失败");
            }
        }

        /// <summary>
        /// Every second: serial ports that came or went go to FrmSerial and FrmFirmwareB; the HID
        /// link is opened when its device file appears and closed when it goes. Its state goes to
        /// FrmFirmware1 every second while it is there (so a view shown later learns it), and once
        /// when it goes, whether closed here or by its reader when the device ended.
        /// </summary>
        private void WatchTimer_Tick(object sender, EventArgs e)
        {
            // The list is kept first: a removal's message box runs its own loop, in which this
            // timer ticks again.
            string[] before = lastPorts;
            string[] ports = lastPorts = SerialPort.GetPortNames();
            if (before.Except(ports).Any())
            {
                OnUsbChange(UsbStateChange.Removed);
            }
            if (ports.Except(before).Any())
            {
                OnUsbChange(UsbStateChange.Added);
            }
            bool present = File.Exists(hidPath);
            if (!present)
            {
                Hid.Close();
            }
            if (hidReported && !Hid.IsOpen)
            {
                hidReported = false;
                DeviceEvent?.Invoke(this, new DeviceChangeEvent() { IsConnected = false });
            }
            if (present && !Hid.IsOpen)
            {
                Hid.Open(hidPath);
            }
            if (Hid.IsOpen)
            {
                hidReported = true;
                DeviceEvent?.Invoke(this, new DeviceChangeEvent() { IsConnected = true });
            }
        }

        private void OnUsbChange(UsbStateChange state)
        {
            var args = new UsbStateChangedEventArgs(state, true);
            frmSerial.OnDeviceChange(args);
            frmFirmwareB.OnDeviceChange(args);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            WatchTimer.Stop();
            ClosePort();
            Hid.Close();
            base.OnFormClosed(e);
        }
        #endregion

        private void InitializeComponent()
        {
            this.LeftPanel = new Panel();
            this.FlowPanel = new FlowLayoutPanel();
            this.TbConnect = new Button();
            this.MainPanel = new Panel();
            this.WatchTimer = new System.Windows.Forms.Timer();
            this.LeftPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // FlowPanel
            // 
            this.FlowPanel.Dock = DockStyle.Fill;
            this.FlowPanel.FlowDirection = FlowDirection.TopDown;
            this.FlowPanel.Name = "FlowPanel";
            this.FlowPanel.Padding = new Padding(5);
            // 
            // TbConnect
            // 
            this.TbConnect.Dock = DockStyle.Bottom;
            this.TbConnect.Name = "TbConnect";
            this.TbConnect.Size = new Size(150, 40);
            this.TbConnect.Text = "连接";
            this.TbConnect.Click += new EventHandler(this.TbConnect_Click);
            // 
            // LeftPanel
            // 
            this.LeftPanel.BackColor = Color.AliceBlue;
            this.LeftPanel.Controls.Add(this.FlowPanel);
            this.LeftPanel.Controls.Add(this.TbConnect);
            this.LeftPanel.Dock = DockStyle.Left;
            this.LeftPanel.Name = "LeftPanel";
            this.LeftPanel.Width = 150;
            // 
            // MainPanel
            // 
            this.MainPanel.Dock = DockStyle.Fill;
            this.MainPanel.Name = "MainPanel";
            // 
            // WatchTimer
            // 
            this.WatchTimer.Interval = 1000;
            this.WatchTimer.Tick += new EventHandler(this.WatchTimer_Tick);
            // 
            // FrmMain
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.ClientSize = new Size(1580, 940);
            this.Controls.Add(this.MainPanel);
            this.Controls.Add(this.LeftPanel);
            this.Name = "FrmMain";
            this.StartPosition = FormStartPosition.Manual;
            this.Bounds = Screen.PrimaryScreen.WorkingArea;
            this.Text = "DataLink";
            this.LeftPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
