/*
 * Hosts one of four embedded view forms in panel2 and relays device, info, channel and clear
 * events from the main form to those views. Which view is shown follows the mode radio buttons:
 * each one swaps the view, broadcasts a clear to all views and reports its mode code to the main
 * form through SwitchMode. The serial panel's on/off button is routed here to toggle the port:
 * opening locks the serial controls and raises ConnectEvent to the main form, and the reply comes
 * back through OnConnectedChange. Timestamped status messages are appended to richTextBox1, whose
 * right-click menu can clear them.
 */
using AntdUI;
using log4net;
using NPOI.HSSF.Record;
using NPOI.SS.UserModel;
using System;
using System.Drawing;
using System.Security.Policy;
using System.Windows.Forms;
using static NPOI.XSSF.UserModel.XSSFDataValidation;

namespace DataLink
{
    public partial class FrmFirmware1 : Form
    {

        private static readonly ILog Log = LogManager.GetLogger("MyLogger");
        /// <summary>
        /// Set in the constructor by an `as` cast, so it is null if the first form is not a
        /// FrmMain. Load replaces it with Owner when one is set. Used for connect-button and menu
        /// enabling and for SwitchMode.
        /// </summary>
        private FrmMain parent;
        /// <summary>
        /// Serial panel that holds the port, baud and open state; its on/off button is handled by
        /// BtnOnOff_Click.
        /// </summary>
        private readonly FrmSerial SecondParent;
        /// <summary>
        /// View shown at start and for the UE, CAN and CE modes; those three modes share it.
        /// </summary>
        private xianshi1 m_xianshi;


        /// <summary>
        /// View for DataLink mode.
        /// </summary>
        private xianshi2 m_xianshi2;
        /// <summary>
        /// View for fast CAN mode (code 11).
        /// </summary>
        private xianshi3 m_xianshi3;
        /// <summary>
        /// View for fast UART mode (code 10).
        /// </summary>
        private xianshi4 m_xianshi4;
        /// <summary>
        /// Last info received at level 0 in OnInfoChange; DoClose resets it to null.
        /// </summary>
        private EscInfo escInfo;
        /// <summary>
        /// With is_fast_mode, records which view sits in panel2, so the radio handlers rebuild
        /// panel2 only when the view really changes.
        /// </summary>
        private bool is_datalink = false;//表示datalink 创建显示窗口的状态
        private bool is_fast_mode = false;//表示快速模式 创建显示窗口的状态

        private event EventHandler ChannelEvent;
        private event EventHandler clearescinfoEvent;
        private event EventHandler InfoEvent;
        /// <summary>
        /// Subscribed only by the main form's OnConnectedChange.
        /// </summary>
        private event EventHandler ConnectEvent;
        private event EventHandler DeviceEvent;

        /// <summary>
        /// These delegates let the handlers below re-run themselves on the UI thread through
        /// Invoke.
        /// </summary>
        private delegate void Dele_OnChannelChange(object sender, EventArgs e);
        private delegate void Dele_OnDeviceChange(object sender, EventArgs e);
        private delegate void Dele_OnInfoChange(object sender, EventArgs e);
        private delegate void Dele_OnUpdateChange(object sender, EventArgs e);

        public FrmFirmware1(Form form, Form form2)
        {
            InitializeComponent();
            parent = form as FrmMain;
            // TopLevel must be false before a Form can be added to panel2.Controls; Dock Fill
            // makes it fill the panel.
            m_xianshi = new xianshi1(this, form)
            {
                ShowInTaskbar = false,
                FormBorderStyle = FormBorderStyle.None,
                TopLevel = false,
                Dock = DockStyle.Fill
            };
            m_xianshi2 = new xianshi2(this, form)
            {
                ShowInTaskbar = false,
                FormBorderStyle = FormBorderStyle.None,
                TopLevel = false,
                Dock = DockStyle.Fill
            };
            m_xianshi3 = new xianshi3(this, form)
            {
                ShowInTaskbar = false,
                FormBorderStyle = FormBorderStyle.None,
                TopLevel = false,
                Dock = DockStyle.Fill
            };
            m_xianshi4 = new xianshi4(this, form)
            {
                ShowInTaskbar = false,

                FormBorderStyle = FormBorderStyle.None,
                TopLevel = false,
                Dock = DockStyle.Fill
            };
            // The first view shown matches the initial false values of is_datalink and
            // is_fast_mode.
            panel2.Controls.Clear();
            panel2.Controls.Add(m_xianshi);
            m_xianshi.Show();
            // DeviceEvent, InfoEvent, ChannelEvent and clearescinfoEvent reach all four views.
            DeviceEvent += m_xianshi.OnDeviceChange;
            DeviceEvent += m_xianshi2.OnDeviceChange;
            DeviceEvent += m_xianshi3.OnDeviceChange;
            DeviceEvent += m_xianshi4.OnDeviceChange;
            InfoEvent += m_xianshi.OnInfoChange;
            InfoEvent += m_xianshi4.OnInfoChange;
            InfoEvent += m_xianshi2.OnInfoChange;
            InfoEvent += m_xianshi3.OnInfoChange;
            ChannelEvent += m_xianshi.OnChannelChange;
            ChannelEvent += m_xianshi2.OnChannelChange;
            ChannelEvent += m_xianshi3.OnChannelChange;
            ChannelEvent += m_xianshi4.OnChannelChange;
            clearescinfoEvent += m_xianshi.change_mode_fun;
            clearescinfoEvent += m_xianshi2.change_mode_fun;
            clearescinfoEvent += m_xianshi3.change_mode_fun;
            clearescinfoEvent += m_xianshi4.change_mode_fun;



            // Direct cast, so a second form that is not a FrmSerial throws InvalidCastException
            // here.
            SecondParent = (FrmSerial)form2;
            SecondParent.This_OnOffB += BtnOnOff_Click;
            // parent must be non-null at this point, or the subscription throws
            // NullReferenceException.
            ConnectEvent += parent.OnConnectedChange;
        }
        private void FrmFirmware_Load(object sender, EventArgs e)
        {
            Log.Debug("FrmFirmware Load");
            // An Owner, when present, overrides the main form passed to the constructor.
            if (this.Owner != null)
            {
                parent = (FrmMain)this.Owner;
            }
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            // Relative path, resolved against the process working directory; a missing file
            // throws.
            xmlDoc.Load(@"version_control.xml");

            // A missing Content or Database node makes SelectSingleNode return null, and the next
            // member access throws.
            System.Xml.XmlNode xn = xmlDoc.SelectSingleNode("Content").SelectSingleNode("Database");
            System.Xml.XmlNodeList xnl = xn.ChildNodes;
            foreach (System.Xml.XmlNode xnf in xnl)
            {
                // Every child of Database has to be an element, because this cast throws for text
                // or comment nodes. With several Version elements, the last one's text wins.
                System.Xml.XmlElement xe = (System.Xml.XmlElement)xnf;//将子节点类型转换为XmlElement类型

                if (xe.Name.Equals("Version"))
                {
                    LbVersion.Text = "数据库版本: " + xe.InnerText;
                    continue;
                }

            }



        }



        /// <summary>
        /// Drops events while the form is hidden or disposed and re-enters itself on the UI thread.
        /// Level 0 is re-raised to the views at a level that depends on the mode: 2 for DataLink, 1
        /// for CE, CAN or UE, and 3 otherwise (the fast modes). For example, level 0 with RbCAN
        /// checked reaches every view as level 1 with the same Info. Level 4 only updates
        /// text_316soft.
        /// </summary>
        public void OnInfoChange(object sender, EventArgs e)

        {
            if (IsDisposed || !Visible)
            {
                return;
            }
            if (InvokeRequired)
            {
                this.Invoke(new Dele_OnInfoChange(OnInfoChange), new object[] { sender, e });
                return;
            }

            if (e is InfoChangeEvent g)
            {

                switch (g.which_level)
                {
                    case 0:
                        escInfo = g.Info;
                        if (RbDataLink.Checked) //datalink的data在FrmDatalink触发
                        {
                            InfoEvent?.Invoke(this, new InfoChangeEvent()
                            {
                                Info = escInfo,
                                which_level = 2
                            });
                            if (g.Info != null)
                            {
                                // Firmware must have at least one entry; only the first is shown.
                                text_316soft.Text = g.Info.Firmware[0];
                            }
                        }
                        else if (RbCE.Checked || RbCAN.Checked || RbUE.Checked)
                        {

                                InfoEvent?.Invoke(this, new InfoChangeEvent()
                                {
                                    Info = escInfo,
                                    which_level = 1
                                });
                            
                        }
                        else
                        {
                            // Reached when RbCF or RbUF is checked, or when no radio is checked.
                            InfoEvent?.Invoke(this, new InfoChangeEvent()
                            {
                                Info = escInfo,
                                which_level = 3
                            });
                        }

                        break;
                    case 4:
                        if (g.Info != null)
                        {
                            this.text_316soft.Text = g.Info.Firmware[0];
                        }
                        break;
                    default:
                        break;
                }
            }
        }


        /// <summary>
        /// Toggles the port from its current IsOpen state. Opening updates the controls right away
        /// and asks the main form to connect in mode 2. Closing only sends IsOpen = false; the
        /// controls are reset later, when OnConnectedChange receives the reply and calls DoClose.
        /// </summary>
        private void BtnOnOff_Click(object sender, EventArgs e)
        {
            if (IsDisposed || !Visible)
            {
                return;
            }
            if (!this.SecondParent.IsOpen)//当串口状态 非打开时，执行打开串口操作
            {
                // The port is marked open before any connect result arrives; an error reply goes
                // through DoClose and clears it again.
                SecondParent.IsOpen = true;
                // BaudB must convert to an int; otherwise Convert throws before any control is
                // locked.
                var baud = Convert.ToInt32(SecondParent.BaudB);

                parent.TbConnectEnabled = false;
                parent.SetMenuEnabled(this.Name, false);
                //BtnOnOff基于的逻辑当前已经打开
                SecondParent.LoadEnabled = false;
                SecondParent.ResetEnabled = false;
                SecondParent.SaveEnabled = true;



                SecondParent.OnOffText = "关闭";
                SecondParent.CbBaudsEnabled = false;
                SecondParent.CbSerialsEnabled = false;

                this.ConnectEvent?.Invoke(this, new ConnectedChangeEvent()
                {

                    Port = this.SecondParent.PortB,
                    Baud = baud,
                    Mode = 2
                });


            }
            else
            {
                this.ConnectEvent?.Invoke(this, new ConnectedChangeEvent()
                {

                    IsOpen = false
                });
            }


        }


        /// <summary>
        /// Unlike the other handlers, this one does not marshal to the UI thread, so it has to be
        /// called on it. A null IsOpen carries only an error report, true only logs, and false
        /// resets the controls. Any other EventArgs type makes the cast below throw.
        /// </summary>
        public void OnConnectedChange(object sender, EventArgs e)
        {
            if (IsDisposed || !Visible)
            {
                return;
            }
            var connectedChangeEvent = (ConnectedChangeEvent)e;
            if (connectedChangeEvent.IsOpen == null)
            {
                if (connectedChangeEvent.IsError)
                {
                    // The controls are reset before the blocking message box, so they are already
                    // usable when it closes.
                    DoClose();

                    MsgBox.Show(parent, connectedChangeEvent.Msg, "串口打开失败");
                    return;
                }
                return;
            }

            if (connectedChangeEvent.IsOpen.Value)
            {
                Log.Debug("串口工作正式开始");


            }
            else
            {
                DoClose();
            }


        }





        /// <summary>
        /// Reverses the lockout done by BtnOnOff_Click and forgets the cached info. SaveEnabled
        /// stays true in both states.
        /// </summary>
        private void DoClose()
        {
            parent.TbConnectEnabled = true;
            parent.SetMenuEnabled(this.Name, true);

            SecondParent.LoadEnabled = true;
            SecondParent.ResetEnabled = true;
            SecondParent.SaveEnabled = true;
            SecondParent.OnOffText = "打开";
            SecondParent.CbBaudsEnabled = true;
            SecondParent.CbSerialsEnabled = true;
            SecondParent.IsOpen = false;
            this.escInfo = null;

        }
        /// <summary>
        /// 通道
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnChannelChange(object sender, EventArgs e)
        {
            if (IsDisposed || !Visible)
            {
                return;
            }
            if (InvokeRequired)
            {
                this.Invoke(new Dele_OnChannelChange(OnChannelChange), new object[] { sender, e });
                return;
            }

            if (e is ChannelChangeEvent g)
            {
                // Only events with level true are forwarded, and the copies sent to the views
                // carry level false along with the same channels and count.
                if (g.level)
                    this.ChannelEvent?.Invoke(this, new ChannelChangeEvent()
                    {
                        Channels = g.Channels,
                        level = false,
                        Channel_num = g.Channel_num,
                    });
            }
        }

        /// <summary>
        /// Maps a mode code to its radio button: 4 UE, 5 CAN, 6 CE, 11 CF, 10 UF. Every other code,
        /// including 3 (the code RbDataLink sends), selects DataLink. It does not marshal to the UI
        /// thread.
        /// </summary>
        public void OnModeChange(object sender, EventArgs e)
        {
            if (IsDisposed || !Visible)
            {
                return;
            }
            if (e is ModeChangeEvent g)
            {
                switch (g.Mode)
                {
                    case 4:
                        this.RbUE.Checked = true;
                        break;
                    case 5:
                        this.RbCAN.Checked = true;
                        break;
                    case 6:
                        this.RbCE.Checked = true;
                        break;
                    case 11:
                        this.RbCF.Checked = true;
                        break;
                    case 10:
                        this.RbUF.Checked = true;
                        break;
                    default:
                        this.RbDataLink.Checked = true;
                        break;
                }
            }
        }
        /// <summary>
        /// Two exact message texts select a mode instead of being logged. Any other message is
        /// appended on its own line as "yyyy-MM-dd HH:mm:ss:fff : message", formatted with
        /// invariant culture, in black when no colour is given. Exceptions are only logged.
        /// </summary>
        public void OnUpdateChange(object sender, EventArgs e)
        {
            if (IsDisposed || !Visible)
            {
                return;
            }
            if (InvokeRequired)
            {
                this.Invoke(new Dele_OnUpdateChange(OnUpdateChange), new object[] { sender, e });
                return;
            }
            try
            {
                if (e is UpdateMsgChangeEvent g)
                {

                    if (g.Msg == "chongding")
                    {
                        // PerformClick raises the button's click, which selects the UE mode
                        // through its radio handling.
                        RbUE.PerformClick();
                        return;
                    }
                    if (g.Msg == "CAN_MENU")
                    {

                        // Selects fast CAN mode in the same way.
                        RbCF.PerformClick();
                        return;
                    }
                    if (g.color == Color.Empty)
                    {

                        richTextBox1.AppendTextColorful(string.Format("{0} : {1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff",
                        System.Globalization.DateTimeFormatInfo.InvariantInfo), g.Msg), System.Drawing.Color.Black, true);
                    }
                    else
                        richTextBox1.AppendTextColorful(string.Format("{0} : {1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff",
                    System.Globalization.DateTimeFormatInfo.InvariantInfo), g.Msg), g.color, true);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
            }
        }
        private delegate void Lock_mune(object sender, EventArgs e);
        public void Lock_mune_fun(object sender, EventArgs e)
        {
            if (IsDisposed || !Visible)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                this.Invoke(new Lock_mune(Lock_mune_fun), new object[] { sender, e });
                return;
            }
            // order true disables all six mode radio buttons and false re-enables them, so the
            // mode cannot be switched while they are locked.
            if (e is modelockevent lockEvent) //true 锁定
            {
                if (lockEvent.order)
                {
                    this.RbCF.Enabled=this.RbDataLink.Enabled=this.RbUE.Enabled=this.RbCAN.Enabled = this.RbCE.Enabled = this.RbUF.Enabled = false;
                }
                else
                {
                    this.RbCF.Enabled = this.RbDataLink.Enabled = this.RbUE.Enabled = this.RbCAN.Enabled = this.RbCE.Enabled = this.RbUF.Enabled = true;
                }
            }
        }
        /// <summary>
        /// On a disconnect, the views first get a clear with enter_time set, and only then the new
        /// connection state; a connect skips the clear.
        /// </summary>
        public void OnDeviceChange(object sender, EventArgs e)
        {
            if (IsDisposed || !Visible)
            {
                return;
            }
            if (InvokeRequired)
            {
                this.Invoke(new Dele_OnDeviceChange(OnDeviceChange), new object[] { sender, e });
                return;
            }
            Log.Debug("FrmUartSettings Visible");

            if (e is DeviceChangeEvent f)
            {
                if (!f.IsConnected)
                {

                    clearescinfoEvent?.Invoke(this, new clearescinfoEvent()
                    {
                        flag = true,
                        enter_time = true
                    }); //清楚escinfo
                }

                // The constructor always adds four handlers, so DeviceEvent is never null here.
                DeviceEvent.Invoke(this, new DeviceChangeEvent()
                {
                    IsConnected = f.IsConnected
                });


            }
        }
        /// <summary>
        /// Checked handlers also run when a button is unchecked, so each one acts only when its
        /// button is now checked.
        /// </summary>
        private void RbDataLink_Checked(object sender, EventArgs e)
        {
            if (RbDataLink.Checked && !IsDisposed)
            {
                // Rebuilds when the DataLink view is absent or a fast view is shown. For example,
                // DataLink → CF → DataLink leaves is_datalink true, because CF does not clear it,
                // but is_fast_mode is true, so the view is still swapped back.
                if (!is_datalink || is_fast_mode)
                {
                    panel2.Controls.Clear();
                    panel2.Controls.Add(m_xianshi2);
                    m_xianshi2.Show();
                    is_datalink = true;
                }
                // Set on every DataLink selection, not only when the view is swapped.
                panel1.Visible = true;
                clearescinfoEvent?.Invoke(this, new clearescinfoEvent()
                {
                    flag = true
                }); //清楚escinfo  
                parent.SwitchMode(3);
                is_fast_mode = false;
            }

        }

        /// <summary>
        /// Swaps back to the shared view only when coming from DataLink or a fast mode, so
        /// switching among UE, CAN and CE keeps panel2 intact. It reports code 4.
        /// </summary>
        private void RbUE_Checked(object sender, EventArgs e)
        {
            if (RbUE.Checked && !IsDisposed)
            {
                if (is_datalink||is_fast_mode)
                {
       
                    panel2.Controls.Clear();
                    panel2.Controls.Add(m_xianshi);
                    m_xianshi.Show();
                    is_datalink = false;
                    panel1.Visible = true;
                }
                clearescinfoEvent?.Invoke(this, new clearescinfoEvent()
                {
                    flag = true
                }); //清楚escinfo  
                // Clearing must happen before SwitchMode, so the views start empty for the new
                // mode.
                parent.SwitchMode(4);
                is_fast_mode = false;
            }
        }
        /// <summary>
        /// Same as RbUE_Checked but reports code 5.
        /// </summary>
        private void RbCAN_Checked(object sender, EventArgs e)
        {
            if (RbCAN.Checked && !IsDisposed)
            {
                if (is_datalink || is_fast_mode)
                {
                   
                    panel2.Controls.Clear();
                    panel2.Controls.Add(m_xianshi);
                    m_xianshi.Show();
                    is_datalink = false;
                    panel1.Visible = true;
                }
                clearescinfoEvent?.Invoke(this, new clearescinfoEvent()
                {
                    flag = true
                }); //清楚escinfo  
                parent.SwitchMode(5);
                is_fast_mode = false;
            }
        }
        /// <summary>
        /// Same as RbUE_Checked but reports code 6.
        /// </summary>
        private void RbCE_Checked(object sender, EventArgs e)
        {
            if (RbCE.Checked && !IsDisposed)
            {
                if (is_datalink || is_fast_mode)
                {
                   
                    panel2.Controls.Clear();
                    panel2.Controls.Add(m_xianshi);
                    m_xianshi.Show();
                    is_datalink = false;
                    panel1.Visible = true;
                }
                clearescinfoEvent?.Invoke(this, new clearescinfoEvent()
                {
                    flag = true
                }); //清楚escinfo  
                parent.SwitchMode(6);
                is_fast_mode = false;
            }
        }

        //fast _can
        private void RbCF_Checked(object sender, EventArgs e)
        {
            // Always rebuilds panel2 with the fast CAN view and reports code 11. is_fast_mode set
            // to true makes the next non-fast mode rebuild its view.
            if (RbCF.Checked && !IsDisposed)
            {
                panel2.Controls.Clear();
                panel2.Controls.Add(m_xianshi3);
                m_xianshi3.Show();

                clearescinfoEvent?.Invoke(this, new clearescinfoEvent()
                {
                    flag = true
                }); //清楚escinfo  
                parent.SwitchMode(11);
                is_fast_mode = true;
                panel1.Visible = true;
                // Runs after the broadcast clear and the mode switch, so the fast CAN view's
                // buttons reset after any cleanup done by the other handlers.
                m_xianshi3.Buttton_clear();
            }
        }

        //fast _uart
        private void RbUF_Checked(object sender, EventArgs e)
        {
            // Always rebuilds panel2 with the fast UART view, clears is_datalink and reports code
            // 10.
            if (RbUF.Checked && !IsDisposed)
            {
                panel2.Controls.Clear();
                panel2.Controls.Add(m_xianshi4);
                m_xianshi4.Show();
                is_datalink = false;
                clearescinfoEvent?.Invoke(this, new clearescinfoEvent()
                {
                    flag = true
                }); //清楚escinfo  
                parent.SwitchMode(10);
                is_fast_mode = true;
                panel1.Visible = true;
            }
        }

        private void richTextBox1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The menu is rebuilt on every right-button release, with a single item that
                // clears the log; the one it replaces is disposed.
                richTextBox1.ContextMenu?.Dispose();
                System.Windows.Forms.ContextMenu menu = new System.Windows.Forms.ContextMenu();
                System.Windows.Forms.MenuItem clearItem = new System.Windows.Forms.MenuItem("清空");
                clearItem.Click += form_clear;
                menu.MenuItems.Add(clearItem);
                richTextBox1.ContextMenu = menu;
            }
        }
        /// <summary>
        /// Removes all logged text; it is wired to the single item of the right-click menu.
        /// </summary>
        private void form_clear(object sender, EventArgs e)
        {
            richTextBox1.Clear();
        }
    }


}
