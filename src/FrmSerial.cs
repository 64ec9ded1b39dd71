/*
 * Hosts a serial-connection settings area next to a swappable content form, and rebuilds the port
 * choices when USB devices come and go. GoToForm picks which of three serial controls fills the
 * top-left slot for the named content form, and docks that form on the right. ShowReal picks which
 * of four live-value views fills the lower-left slot and records the choice in CurrentType, which
 * the Values setter later uses to route incoming values. Button clicks on the serial controls are
 * re-raised as this form's own events. OnDeviceChange works from the shared PortNames list: it
 * refreshes or clears the port lists and notifies the parent when the open port disappears.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace DataLink
{
    /// <summary>
    /// Event data for a USB arrival or removal. Both values are set once in the constructor, and
    /// the private setters keep them fixed afterwards; OnDeviceChange reads only State.
    /// </summary>
    public class UsbStateChangedEventArgs : EventArgs
    {
        public UsbStateChangedEventArgs(UsbStateChange state, bool isSerial)
        {
            State = state;
            IsSerial = isSerial;
        }

        public bool IsSerial
        {
            get; private set;
        }

        public UsbStateChange State
        {
            get; private set;
        }
    }
    public class FrmSerial : Form
    {
        /// <summary>
        /// A single named logger; OnDeviceChange writes a debug entry through it on every device
        /// change.
        /// </summary>
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("MyLogger");

        public string CurrentForm;
        /// <summary>
        /// Name of the connected port. OnDeviceChange and ShowPort test whether the refreshed port
        /// list still contains it, and GetCurrentPort returns it.
        /// </summary>
        private string CurrentPort = "";
        /// <summary>
        /// Which live-value view ShowReal last placed (0 to 3). The Values setter switches on it to
        /// decide which view receives the array.
        /// </summary>
        private int CurrentType = 0;
        public MySerialA mySerialA;
        public MySerialB mySerialB;
        public MySerialC mySerialC;
        public MyRealValueA myRealA;
        public MyRealValueB myRealB;
        public MyRealValueC myRealC;
        public MyRealValueD myRealD;
        private string[] save_filename = new string[3];
        private FrmMain parent;
        public FrmCanFaultAnalysis FrmCanFault;
        /// <summary>
        /// Port list shared by FrmSerial_Load, OnDeviceChange and ShowPort. ShowPort does not
        /// enumerate ports itself, so the list must be refreshed before ShowPort is called, as
        /// OnDeviceChange does.
        /// </summary>
        private string[] PortNames;

        private TableLayoutPanel MainPanel;
        private TableLayoutPanel LeftPanel;
        private Panel ConnectPanel;
        private Panel LeftTopPanel;
        private Panel LeftDownPanel;
        private Panel RightPanel;
        private TextBox textBox1;
        private IContainer components = null;

        /// <summary>
        /// Lets ShowReal re-invoke itself on the UI thread when called from another thread.
        /// </summary>
        private delegate void Dele_ShowReal(int type);
        private event EventHandler ConnectEvent;

        /// <summary>
        /// The cast throws InvalidCastException unless the owner passed in is a FrmMain.
        /// Subscribing parent.OnConnectedChange here gives ConnectEvent a handler before
        /// OnDeviceChange can raise it. Each child control's click events are routed to private
        /// handlers that re-raise them as this form's public events. Only A forwards OnOff, Load,
        /// Reset and Save; B forwards OnOff alone, and C forwards Load and Reset.
        /// </summary>
        public FrmSerial(Form form)
        {
            InitializeComponent();
            parent = (FrmMain)form;
            ConnectEvent += new EventHandler(parent.OnConnectedChange);
            myRealA = new MyRealValueA() { Dock = DockStyle.Fill };
            myRealB = new MyRealValueB() { Dock = DockStyle.Fill };
            myRealC = new MyRealValueC() { Dock = DockStyle.Fill };
            myRealD = new MyRealValueD() { Dock = DockStyle.Fill };
            mySerialA = new MySerialA() { Dock = DockStyle.Fill };
            mySerialA.This_OnOff += BtnOnOffA_Click;
            mySerialA.This_Load += BtnLoadA_Click;
            mySerialA.This_Reset += BtnResetA_Click;
            mySerialA.This_Save += BtnSave_Click;
            mySerialB = new MySerialB() { Dock = DockStyle.Fill };
            mySerialB.This_OnOff += BtnOnOffB_Click;
            mySerialC = new MySerialC() { Dock = DockStyle.Fill };
            mySerialC.This_Load += BtnLoadC_Click;
            mySerialC.This_Reset += BtnResetC_Click;
        }

        /// <summary>
        /// Port lists are assigned only when at least one port remains after filtering. With none,
        /// the controls keep their empty defaults and the on/off buttons stay as they were. When
        /// ports exist, the on/off buttons are enabled only while the parent reports no open
        /// connection.
        /// </summary>
        private void FrmSerial_Load(object sender, EventArgs e)
        {
            mySerialA.BaudIndex = 0;
            mySerialB.BaudIndex = 0;
            // COM1 and COM2 are left out wherever GetPortNames lists them.
            PortNames = SerialPort.GetPortNames().Where(val => !(val.Equals("COM1") || val.Equals("COM2"))).ToArray();
            // Example: GetPortNames returning COM1, COM3 and COM4 leaves COM3 and COM4, so both
            // controls select COM3 at index 0.
            if (PortNames != null && PortNames.Length > 0)
            {
                mySerialA.Ports = PortNames;
                mySerialA.PortIndex = 0;

                mySerialB.Ports = PortNames;
                mySerialB.PortIndex = 0;

                mySerialA.OnOffEnabled = !parent.IsOpen;
                mySerialB.OnOffEnabled = !parent.IsOpen;
            }
        }

        /// <summary>
        /// Both left slots are emptied first so only the control chosen below is shown. The switch
        /// goes by the form's Name property. Any name not listed falls into the FrmCanSettingsB
        /// branch, which is the only branch that hides the lower-left panel.
        /// </summary>
        public void GoToForm(Form form)
        {
            LeftTopPanel.Controls.Clear();
            LeftDownPanel.Controls.Clear();
            CurrentForm = form.Name;
            switch (CurrentForm)
            {
                default:
                case "FrmCanSettingsB":
                    mySerialB.BaudIndex = 0;
                    LeftTopPanel.Controls.Add(mySerialB);
                    LeftDownPanel.Visible = false;
                    textBox1.Visible = false;
                    break;
                case "FrmUartChart":
                    // The load button is turned on here but off in the FrmChart branch, so the
                    // same A control behaves differently per content form.
                    mySerialA.LoadEnabled = true;
                    mySerialA.BaudIndex = 0;
                    LeftTopPanel.Controls.Add(mySerialA);
                    textBox1.Visible = true;

                    break;
                case "FrmCanChart":
                case "FrmCChart":
                    LeftTopPanel.Controls.Add(mySerialC);
                    textBox1.Visible = false;
                    break;
                case "FrmChart":
                    mySerialA.LoadEnabled = false;
                    mySerialA.BaudIndex = 0;
                    LeftTopPanel.Controls.Add(mySerialA);
                    textBox1.Visible = false;
                    break;
                case "FrmCustomCompare":
                case "FrmCompareChart":
                    textBox1.Visible = true;
                    LeftTopPanel.Controls.Add(mySerialC);
                    break;
                case "FrmDebugChart":
                    textBox1.Visible = true;
                    // FrmDebugChart and FrmCanData select baud index 1, whereas the other branches
                    // that set a baud use index 0.
                    mySerialA.BaudIndex = 1;
                    LeftTopPanel.Controls.Add(mySerialA);
                    break;
                case "FrmCanData":
                    textBox1.Visible = true;
                    mySerialB.BaudIndex = 1;
                    LeftTopPanel.Controls.Add(mySerialB);
                    break;
            }
            // Only one content form is kept on the right: the previous one is hidden and removed
            // before the new one is docked. The cast assumes the panel's first child is a Form,
            // which holds because only this method adds to it.
            if (RightPanel.Controls.Count > 0)
            {
                var f = (Form)RightPanel.Controls[0];
                f.Hide();
                RightPanel.Controls.Clear();
            }
            form.Dock = DockStyle.Fill;
            RightPanel.Controls.Add(form);
            form.Show();
        }

        /// <summary>
        /// Any type other than 1, 2 or 3 falls to the default branch, showing view A and storing
        /// CurrentType 0. The lower-left panel is made visible again in every branch, undoing the
        /// hide done by GoToForm's settings branch. GoToForm clears that panel, so ShowReal is
        /// meant to follow it.
        /// </summary>
        public void ShowReal(int type)
        {
            if (InvokeRequired)
            {
                Invoke(new Dele_ShowReal(ShowReal), type);
                return;
            }
            switch (type)
            {
                default:
                    LeftDownPanel.Visible = true;
                    LeftDownPanel.Controls.Add(myRealA);
                    CurrentType = 0;
                    break;
                case 1:
                    LeftDownPanel.Visible = true;
                    LeftDownPanel.Controls.Add(myRealB);
                    CurrentType = 1;
                    break;
                case 2:
                    LeftDownPanel.Visible = true;
                    LeftDownPanel.Controls.Add(myRealC);
                    CurrentType = 2;
                    break;
                case 3:
                    LeftDownPanel.Visible = true;
                    LeftDownPanel.Controls.Add(myRealD);
                    CurrentType = 3;
                    break;
            }
        }

        /// <summary>
        /// AddItem, Clear and DeleteAllItem forward only to view D, whatever view is currently
        /// displayed.
        /// </summary>
        public void AddItem(string name)
        {
            myRealD.AddItem(name);
        }

        public void Clear()
        {
            myRealD.Clear();
        }

        public void DeleteAllItem()
        {
            myRealD.DeleteAllItem();
        }

        public string GetCurrentPort()
        {
            return CurrentPort;
        }

        /// <summary>
        /// Only State is examined. On removal while the parent is open, everything happens only if
        /// the current port is no longer listed. In that case the port lists are refreshed, the
        /// parent is told the connection closed, a message box is shown, and the fault-analysis
        /// form's scan, clear and read controls are disabled. On removal while closed, ShowPort
        /// decides whether anything changes. On arrival while closed, both controls are re-enabled
        /// even if no ports were found; on arrival while open, nothing changes.
        /// </summary>
        public void OnDeviceChange(UsbStateChangedEventArgs e)
        {
            Log.Debug("FrmSerial Visible");

            // Refreshed before either branch so ShowPort and the Contains checks see the ports
            // present after the change.
            PortNames = SerialPort.GetPortNames().Where(val => !(val.Equals("COM1") || val.Equals("COM2"))).ToArray();

            if (e.State == UsbStateChange.Removed)
            {
                if (parent.IsOpen)
                {
                    if (PortNames != null && !PortNames.Contains(CurrentPort))
                    {
                        ShowPort();
                        // The args are a ConnectedChangeEvent with IsOpen false, which
                        // parent.OnConnectedChange receives through the EventHandler signature.
                        ConnectEvent(this, new ConnectedChangeEvent() { IsOpen = false });
                        MsgBox.Show(parent, "串口已断开连接", "温馨提示");
                        FrmCanFault.Tag_Button = 0;
                        FrmCanFault.ID_Scan.Enabled = false;
                        FrmCanFault.BtnClear.Enabled = false;
                        FrmCanFault.BtnRead.Enabled = false;
                        parent.ESCCommandEable = false;
                    }
                }
                else
                {
                    ShowPort();
                }
            }
            else if (e.State == UsbStateChange.Added)
            {
                if (!parent.IsOpen)
                {
                    if (PortNames != null && PortNames.Length > 0)
                    {
                        mySerialA.Ports = PortNames;
                        mySerialB.Ports = PortNames;
                        mySerialA.PortIndex = 0;
                        mySerialB.PortIndex = 0;
                    }

                    mySerialA.OnOffEnabled = true;
                    mySerialA.LoadEnabled = true;
                    mySerialA.ResetEnabled = true;
                    mySerialA.CbBaudsEnabled = true;
                    mySerialA.CbSerialsEnabled = true;

                    mySerialB.OnOffEnabled = true;
                    mySerialB.CbBaudsEnabled = true;
                    mySerialB.CbSerialsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Acts only when the current port is missing from PortNames. With ports left, both lists
        /// are refilled, the first entry is selected and controls are enabled. With none left,
        /// lists and port text are cleared and the on/off buttons and selectors are disabled, so a
        /// port cannot be opened until a device is added.
        /// </summary>
        private void ShowPort()
        {
            if (PortNames != null && !PortNames.Contains(CurrentPort))
            {
                if (PortNames.Length > 0)
                {
                    mySerialA.Ports = PortNames;
                    mySerialB.Ports = PortNames;
                    mySerialA.PortIndex = 0;
                    mySerialB.PortIndex = 0;

                    mySerialA.OnOffEnabled = true;
                    mySerialA.LoadEnabled = true;
                    mySerialA.ResetEnabled = true;
                    mySerialA.CbBaudsEnabled = true;
                    mySerialA.CbSerialsEnabled = true;

                    mySerialB.OnOffEnabled = true;
                    mySerialB.CbBaudsEnabled = true;
                    mySerialB.CbSerialsEnabled = true;
                }
                else
                {
                    mySerialA.Ports = null;
                    mySerialA.Port = "";
                    mySerialB.Ports = null;
                    mySerialB.Port = "";
                    mySerialA.OnOffEnabled = false;
                    mySerialA.CbSerialsEnabled = false;
                    mySerialA.CbBaudsEnabled = false;
                    mySerialB.OnOffEnabled = false;
                    mySerialB.CbSerialsEnabled = false;
                    mySerialB.CbBaudsEnabled = false;
                }
            }
        }

        #region 自定义属性

        private bool _CbSerialsEnabled;
        private bool _CbBaudsEnabled;
        private string _OnOffText;
        private string[] _Values;
        private bool _OnOffEnabled;
        private bool _ResetEnabled;
        private bool _LoadEnabled;
        private bool _SaveEnabled;


        [Category("自定义属性"), Description("修改此值，可修改串口选择是否已打开")]
        public bool IsOpen { get; set; }
        /// <summary>
        /// 修改此值，可修改串口选择是否可用
        /// </summary>
        [Category("自定义属性"), Description("修改此值，可修改串口选择是否可用")]
        public bool CbSerialsEnabled
        {
            // The backing field stores the value and is forwarded to both A and B; control C is
            // never touched by these pass-through properties.
            get { return _CbSerialsEnabled; }
            set
            {
                _CbSerialsEnabled = value;
                mySerialA.CbSerialsEnabled = _CbSerialsEnabled;
                mySerialB.CbSerialsEnabled = _CbSerialsEnabled;
            }
        }

        /// <summary>
        /// 修改此值，可修改波特率选择是否可用
        /// </summary>
        [Category("自定义属性"), Description("修改此值，可修改波特率选择是否可用")]
        public bool CbBaudsEnabled
        {
            get { return _CbBaudsEnabled; }
            set
            {
                _CbBaudsEnabled = value;
                mySerialA.CbBaudsEnabled = _CbBaudsEnabled;
                mySerialB.CbBaudsEnabled = _CbBaudsEnabled;
            }
        }

        /// <summary>
        /// 修改此值，可修改启停按钮的文字
        /// </summary>
        [Category("自定义属性"), Description("修改此值，可修改启停按钮的文字")]
        public string OnOffText
        {
            get { return _OnOffText; }
            set
            {
                _OnOffText = value;
                // Any value other than the two listed start words yields the close caption, so the
                // caption has only two outcomes. The value is compared with Equals, so it must not
                // be null.
                mySerialA.OnOffText = _OnOffText.Equals("开始") || _OnOffText.Equals("打开") ? "打开串口" : "关闭串口";
                mySerialB.OnOffText = _OnOffText.Equals("开始") || _OnOffText.Equals("打开") ? "打开串口" : "关闭串口";
            }
        }

        [Category("自定义属性"), Description("修改此值，可修改启停按钮是否可用")]
        public string[] Values
        {
            get { return _Values; }
            // The array must have at least as many entries as the target view reads: 10 for view A
            // (CurrentType 0 or any unlisted value), 7 for B and 9 for C. Fewer throws
            // IndexOutOfRangeException. View D receives the whole array unchanged.
            set
            {
                _Values = value;
                switch (CurrentType)
                {
                    default:
                        myRealA.Value0 = _Values[0];
                        myRealA.Value1 = _Values[1];
                        myRealA.Value2 = _Values[2];
                        myRealA.Value3 = _Values[3];
                        myRealA.Value4 = _Values[4];
                        myRealA.Value5 = _Values[5];
                        myRealA.Value6 = _Values[6];
                        myRealA.Value7 = _Values[7];
                        myRealA.Value8 = _Values[8];
                        myRealA.Value9 = _Values[9];
                        break;
                    case 1:
                        myRealB.Value0 = _Values[0];
                        myRealB.Value1 = _Values[1];
                        myRealB.Value2 = _Values[2];
                        myRealB.Value3 = _Values[3];
                        myRealB.Value4 = _Values[4];
                        myRealB.Value5 = _Values[5];
                        myRealB.Value6 = _Values[6];
                        break;
                    case 2:
                        myRealC.Value0 = _Values[0];
                        myRealC.Value1 = _Values[1];
                        myRealC.Value2 = _Values[2];
                        myRealC.Value3 = _Values[3];
                        myRealC.Value4 = _Values[4];
                        myRealC.Value5 = _Values[5];
                        myRealC.Value6 = _Values[6];
                        myRealC.Value7 = _Values[7];
                        myRealC.Value8 = _Values[8];
                        break;
                    case 3:
                        myRealD.SetValues(_Values);
                        break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Lets filenamedis re-invoke itself on the UI thread.
        /// </summary>
        private delegate void Dele_filenamedis(object sender, EventArgs e);
        /// <summary>
        /// Does nothing while the form is hidden or disposed, which is checked before marshaling to
        /// the UI thread. The text box is emptied first, so an event with clear set leaves it
        /// blank. Otherwise each file name contributes the part between its last '-' and last '.',
        /// followed by a separator. Example: "run-abc.csv" has '-' at 3 and '.' at 7, giving
        /// Substring(4, 3) = "abc". The box is rewritten each pass, so it ends with the prefix plus
        /// every name, including a trailing separator.
        /// </summary>
        public void filenamedis(object sender, EventArgs e)
        {
            if (!this.Visible || this.IsDisposed)
                return;
            if (this.InvokeRequired)
            {
                this.Invoke(new Dele_filenamedis(filenamedis), sender, e);
                return;
            }
            textBox1.Text = "";
            string filenames = "加载的文件有：";

            filenameevent f = e as filenameevent;
            if (!f.clear)
            {
                for (int i = 0; i < f.filenames.Length; i++)
                {
                    string value = f.filenames[i].Substring(f.filenames[i].LastIndexOf("-") + 1, f.filenames[i].LastIndexOf(".") - f.filenames[i].LastIndexOf("-") - 1) + "、";
                    filenames += value;

                    textBox1.Text = filenames;
                }
            }
        }

        #region 串口A属性
        [Category("自定义属性"), Description("修改此值，可修改对应串口号的值")]
        public string PortA
        {
            // PortA, BaudA, PortB and BaudB keep no state of their own; they read and write
            // straight through to the child controls.
            get { return mySerialA.Port; }
            set { mySerialA.Port = value; }
        }
        /// <summary>
        /// 修改此值，可修改对应波特率的值
        /// </summary>
        [Category("自定义属性"), Description("修改此值，可修改对应波特率的值")]
        public string BaudA
        {
            get { return mySerialA.Baud; }
            set { mySerialA.Baud = value; }
        }
        #endregion

        #region 串口B属性
        /// <summary>
        /// 修改此值，可修改对应串口号的值
        /// </summary>
        [Category("自定义属性"), Description("修改此值，可修改对应串口号的值")]
        public string PortB
        {
            get { return mySerialB.Port; }
            set { mySerialB.Port = value; }
        }
        /// <summary>
        /// 修改此值，可修改对应波特率的值
        /// </summary>
        [Category("自定义属性"), Description("修改此值，可修改对应波特率的值")]
        public string BaudB
        {
            get { return mySerialB.Baud; }
            set { mySerialB.Baud = value; }
        }
        #endregion

        [Category("自定义属性"), Description("修改此值，可修改启停按钮是否可用")]
        public bool OnOffEnabled
        {
            // Unlike the reset, load and save flags below, this flag reaches both A and B.
            get { return _OnOffEnabled; }
            set
            {
                _OnOffEnabled = value;
                mySerialA.OnOffEnabled = _OnOffEnabled;
                mySerialB.OnOffEnabled = _OnOffEnabled;
            }
        }

        [Category("自定义属性"), Description("修改此值，可修改重置按钮是否可用")]
        public bool ResetEnabled
        {
            // Reset, load and save flags are applied to control A only; B has no such buttons
            // wired.
            get { return _ResetEnabled; }
            set
            {
                _ResetEnabled = value;
                mySerialA.ResetEnabled = _ResetEnabled;
            }
        }

        [Category("自定义属性"), Description("修改此值，可修改载入按钮是否可用")]
        public bool LoadEnabled
        {
            get { return _LoadEnabled; }
            set
            {
                _LoadEnabled = value;
                mySerialA.LoadEnabled = _LoadEnabled;
            }
        }

        [Category("自定义属性"), Description("修改此值，可修改保存按钮是否可用")]
        public bool SaveEnabled
        {
            get { return _SaveEnabled; }
            set
            {
                _SaveEnabled = value;
                mySerialA.SaveEnabled = _SaveEnabled;
            }
        }

        #region 自定义事件
        public delegate void OnOff_HandleA(object sender, EventArgs e);
        public delegate void OnOff_HandleB(object sender, EventArgs e);
        public delegate void Load_HandleA(object sender, EventArgs e);
        public delegate void Load_HandleC(object sender, EventArgs e);
        public delegate void Reset_HandleA(object sender, EventArgs e);
        public delegate void Reset_HandleC(object sender, EventArgs e);
        public delegate void Save_Handle(object sender, EventArgs e);

        [Category("自定义事件"), Description("当点击控件时发生，调用选中当前控件逻辑")]
        public event OnOff_HandleA This_OnOffA;//定义控件使用方的点击事件
        /// <summary>
        /// Each relay handler drops the child's sender and arguments and raises the public event
        /// with this form as sender and a new EventArgs. Nothing is raised when there are no
        /// subscribers.
        /// </summary>
        private void BtnOnOffA_Click(object sender, EventArgs e)
        {

            if (this.This_OnOffA != null)
                this.This_OnOffA(this, new EventArgs());
        }


        [Category("自定义事件"), Description("当点击控件时发生，调用选中当前控件逻辑")]
        public event OnOff_HandleB This_OnOffB;//定义控件使用方的点击事件
        private void BtnOnOffB_Click(object sender, EventArgs e)
        {

            if (this.This_OnOffB != null)
                this.This_OnOffB(this, new EventArgs());
        }

        [Category("自定义事件"), Description("当点击控件时发生，调用选中当前控件逻辑")]
        public event Reset_HandleA This_ResetA;
        private void BtnResetA_Click(object sender, EventArgs e)
        {

            if (this.This_ResetA != null)
                this.This_ResetA(this, new EventArgs());
        }

        [Category("自定义事件"), Description("当点击控件时发生，调用选中当前控件逻辑")]
        public event Reset_HandleC This_ResetC;
        private void BtnResetC_Click(object sender, EventArgs e)
        {

            if (this.This_ResetC != null)
                this.This_ResetC(this, new EventArgs());
        }

        [Category("自定义事件"), Description("当点击控件时发生，调用选中当前控件逻辑")]
        public event Load_HandleA This_LoadA;
        private void BtnLoadA_Click(object sender, EventArgs e)
        {

            if (this.This_LoadA != null)
                this.This_LoadA(this, new EventArgs());
        }

        [Category("自定义事件"), Description("当点击控件时发生，调用选中当前控件逻辑")]
        public event Load_HandleC This_LoadC;
        private void BtnLoadC_Click(object sender, EventArgs e)
        {

            if (this.This_LoadC != null)
                this.This_LoadC(this, new EventArgs());
        }

        [Category("自定义事件"), Description("当点击控件时发生，调用选中当前控件逻辑")]
        public event Save_Handle This_Save;
        private void BtnSave_Click(object sender, EventArgs e)
        {

            if (this.This_Save != null)
                this.This_Save(this, new EventArgs());
        }
        #endregion

        /// <summary>
        /// Frees the designer container only when called from Dispose, not from the finalizer, and
        /// always lets the base form release its handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 220-pixel left column and a fill column. The top 5% row holds the file-name
        /// text box on the right. The 95% row holds the left panel and the content panel. The left
        /// panel gives 150 pixels to the serial-control slot, with the live-value slot beneath it.
        /// FrmSerial_Load is attached here, so the port setup runs when the form first loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.MainPanel = new TableLayoutPanel();
            this.LeftPanel = new TableLayoutPanel();
            this.ConnectPanel = new Panel();
            this.LeftTopPanel = new Panel();
            this.LeftDownPanel = new Panel();
            this.RightPanel = new Panel();
            this.textBox1 = new TextBox();
            this.MainPanel.SuspendLayout();
            this.LeftPanel.SuspendLayout();
            this.ConnectPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainPanel
            // 
            this.MainPanel.ColumnCount = 2;
            this.MainPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220F));
            this.MainPanel.ColumnStyles.Add(new ColumnStyle());
            this.MainPanel.Controls.Add(this.LeftPanel, 0, 1);
            this.MainPanel.Controls.Add(this.RightPanel, 1, 1);
            this.MainPanel.Controls.Add(this.textBox1, 1, 0);
            this.MainPanel.Dock = DockStyle.Fill;
            this.MainPanel.Location = new Point(0, 0);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.RowCount = 2;
            this.MainPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 5F));
            this.MainPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 95F));
            this.MainPanel.Size = new Size(2560, 1440);
            this.MainPanel.TabIndex = 0;
            // 
            // LeftPanel
            // 
            this.LeftPanel.ColumnCount = 1;
            this.LeftPanel.ColumnStyles.Add(new ColumnStyle());
            this.LeftPanel.Controls.Add(this.ConnectPanel, 0, 0);
            this.LeftPanel.Controls.Add(this.LeftDownPanel, 0, 1);
            this.LeftPanel.Dock = DockStyle.Fill;
            this.LeftPanel.Location = new Point(3, 75);
            this.LeftPanel.Name = "LeftPanel";
            this.LeftPanel.RowCount = 2;
            this.LeftPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 150F));
            this.LeftPanel.RowStyles.Add(new RowStyle());
            this.LeftPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.LeftPanel.Size = new Size(214, 1362);
            this.LeftPanel.TabIndex = 161;
            // 
            // ConnectPanel
            // 
            this.ConnectPanel.Controls.Add(this.LeftTopPanel);
            this.ConnectPanel.Dock = DockStyle.Fill;
            this.ConnectPanel.Location = new Point(3, 3);
            this.ConnectPanel.Name = "ConnectPanel";
            this.ConnectPanel.Size = new Size(208, 144);
            this.ConnectPanel.TabIndex = 161;
            // 
            // LeftTopPanel
            // 
            this.LeftTopPanel.Dock = DockStyle.Fill;
            this.LeftTopPanel.Location = new Point(0, 0);
            this.LeftTopPanel.Name = "LeftTopPanel";
            this.LeftTopPanel.Size = new Size(208, 144);
            this.LeftTopPanel.TabIndex = 0;
            // 
            // LeftDownPanel
            // 
            this.LeftDownPanel.Dock = DockStyle.Fill;
            this.LeftDownPanel.Location = new Point(3, 153);
            this.LeftDownPanel.Name = "LeftDownPanel";
            this.LeftDownPanel.Size = new Size(208, 1206);
            this.LeftDownPanel.TabIndex = 162;
            // 
            // RightPanel
            // 
            this.RightPanel.AutoScroll = true;
            this.RightPanel.AutoSize = true;
            this.RightPanel.BackColor = Color.White;
            this.RightPanel.Dock = DockStyle.Fill;
            this.RightPanel.Location = new Point(223, 75);
            this.RightPanel.Name = "RightPanel";
            this.RightPanel.Size = new Size(2334, 1362);
            this.RightPanel.TabIndex = 162;
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(223, 3);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(1200, 28);
            this.textBox1.TabIndex = 163;
            // 
            // FrmSerial
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = Color.White;
            this.ClientSize = new Size(2560, 1440);
            this.Controls.Add(this.MainPanel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmSerial";
            this.Text = "FrmSerial";
            this.Load += new EventHandler(this.FrmSerial_Load);
            this.MainPanel.ResumeLayout(false);
            this.MainPanel.PerformLayout();
            this.LeftPanel.ResumeLayout(false);
            this.ConnectPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
