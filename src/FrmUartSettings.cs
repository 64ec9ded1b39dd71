/*
 * Edits a set of numbered parameters for the selected channel. Each parameter is held as two-byte
 * registers. A settings file is decrypted and deserialized into one editor control per parameter.
 * Read and Write build request frames and raise ParameterEvent, which Load wires to the owner's
 * SendChannelCommands. Replies come back through OnParameterChange on the UI thread. DefaultBuf is
 * the shared register image: an accepted reply fills it and updates the editors, and Write
 * overlays the editors' values onto it before sending. A rejected reply is retried once with the
 * other CRC routine, then a failure message is shown.
 */
namespace DataLink
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Text;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using Newtonsoft.Json;

    public partial class FrmUartSettings : Form
    {
        /// <summary>
        /// Owner form. The constructor casts the passed form, and Load replaces it with Owner when
        /// one is set. Message boxes use it as their parent, and the Read and Write clicks disable
        /// it.
        /// </summary>
        private FrmMain parent;
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("MyLogger");

        /// <summary>
        /// These delegate types let OnInfoChange, OnParameterChange and SetEnabled pass themselves
        /// to Invoke when they are called off the UI thread.
        /// </summary>
        private delegate void Dele_OnInfoChange(object sender, EventArgs e);
        private delegate void Dele_OnParameterChange(object sender, EventArgs e);
        private delegate void Dele_SetEnabled(object obj, bool status);

        /// <summary>
        /// Outgoing frames are raised here, and Load subscribes the owner's SendChannelCommands.
        /// Raising it with no subscriber throws NullReferenceException, so Read and Write rely on
        /// Load having found an Owner.
        /// </summary>
        private event EventHandler ParameterEvent;

        /// <summary>
        /// Stays null when the settings file is missing or cannot be decrypted or parsed, so the
        /// next Load tries again.
        /// </summary>
        private ParameterTwo cfg = null;
        private bool isConnected = false;
        /// <summary>
        /// Retry counter for the current request. A click resets it to 0, each rejected reply adds
        /// 1, and its value is passed on as CrcMode.
        /// </summary>
        private int fail;
        /// <summary>
        /// Holds 1 to 8 from the checked channel button and is sent as the Channel byte of every
        /// frame.
        /// </summary>
        private int NowChannel = 1;
        /// <summary>
        /// Register image, two bytes per register, with each editor's value at Address * 2. It is
        /// null until the first accepted reply allocates it.
        /// </summary>
        private byte[] DefaultBuf = null;
        /// <summary>
        /// Register count: the highest configured Address plus one, set in Load. It is the count
        /// field in both frames and, doubled, the byte length of a full reply.
        /// </summary>
        private int IrCount = 0;
        /// <summary>
        /// True after Read and false after Write. OnParameterChange uses it to decide which message
        /// to show and which request to retry.
        /// </summary>
        private bool isRead = false;
        /// <summary>
        /// Selects the length-prefixed reply layout. In Write, it limits radio editors to the first
        /// two controls.
        /// </summary>
        private bool isOld = false;

        public FrmUartSettings(Form form)
        {
            InitializeComponent();
            // Throws InvalidCastException unless the passed form is a FrmMain.
            parent = (FrmMain)form;
        }

        #region 窗口事件

        /// <summary>
        /// Builds the editors on the first Load that reads the settings file successfully. The file
        /// is read whole, AES-decrypted with Constant's key and vector, decoded as UTF-8 and
        /// deserialized into ParameterTwo. Exceptions are caught, and only their message is logged.
        /// </summary>
        private void FrmUartSettings2_Load(object sender, EventArgs e)
        {
            Log.Debug("FrmUartSettings Load");

            // Without an Owner, ParameterEvent gets no handler and parent stays the form given to
            // the constructor.
            if (Owner != null)
            {
                parent = (FrmMain)Owner;
                // Load runs each time the page is shown again; subscribe only once.
                ParameterEvent -= parent.SendChannelCommands;
                ParameterEvent += parent.SendChannelCommands;
            }

            // Editors are built only while cfg is null, so later Loads do not add them twice.
            if (cfg == null)
            {
                try
                {
                    // The relative path is resolved against the process's current directory.
                    if (File.Exists("UART_D.DAT"))
                    {
                        var fs = Tools.FileToStream("UART_D.DAT");

                        var cfgBytes = Tools.StreamToBytes(fs);
                        var decryptBytes = AESHelper.AESDecryptBytes(cfgBytes, Constant.AES_KEY, Constant.AES_VECTOR);
                        var json = Encoding.UTF8.GetString(decryptBytes);

                        cfg = JsonConvert.DeserializeObject<ParameterTwo>(json);
                    }
                    else
                    {
                        Log.Error("配置文件不存在");
                    }

                    if (cfg != null)
                    {
                        // Each parameter becomes one editor, added in list order. Write and
                        // OnParameterChange walk FlowPanel.Controls in that same order.
                        for (int i = 0; i < cfg.Parameter.Count; i++)
                        {
                            // Tracks the highest Address. For addresses 0, 3 and 7, IrCount ends
                            // here at 7 and the increment below makes it 8, so a full reply
                            // carries 16 bytes.
                            if (cfg.Parameter[i].Address > IrCount)
                            {
                                IrCount = cfg.Parameter[i].Address;
                            }

                            // Type 1 gets a TypeRadio with a name and option texts. Every other
                            // Type value gets a TypeColor, which carries no name.
                            switch (cfg.Parameter[i].Type)
                            {
                                case 1:
                                    TypeRadio rb1 = new TypeRadio()
                                    {
                                        ItemName = cfg.Parameter[i].Name,
                                        Address = cfg.Parameter[i].Address,
                                        Bytes = cfg.Parameter[i].Bytes,
                                        Values = cfg.Parameter[i].Values,
                                        Texts = cfg.Parameter[i].Texts,
                                    };
                                    FlowPanel.Controls.Add(rb1);
                                    break;
                                default:
                                    TypeColor colorEditor = new TypeColor()
                                    {
                                        Address = cfg.Parameter[i].Address,
                                        Bytes = cfg.Parameter[i].Bytes,
                                        Values = cfg.Parameter[i].Values,
                                    };
                                    FlowPanel.Controls.Add(colorEditor);
                                    break;
                            }
                        }
                        // Turns the highest address into a count, because addresses start at 0. An
                        // empty parameter list gives 1.
                        IrCount++;
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(ex.Message);
                }
            }
        }

        #endregion

        #region 接口区

        /// <summary>
        /// Called from any thread, it re-enters itself on the UI thread through Invoke. It does
        /// nothing while the form is hidden or disposed.
        /// </summary>
        public void OnInfoChange(object sender, EventArgs e)
        {
            {
                if (Visible && !IsDisposed)
                {
                    if (InvokeRequired)
                    {
                        Invoke(new Dele_OnInfoChange(OnInfoChange), new object[] { sender, e });
                    }
                    else
                    {
                        InfoChangeEvent re = e as InfoChangeEvent;
                        // Connected means the event is an InfoChangeEvent whose Info is not null.
                        // Any other EventArgs, or a null one, counts as disconnected.
                        isConnected = (re != null) && re.Info != null;
                        if (isConnected)
                        {
                            // Write stays disabled until a Read reply fills DefaultBuf.
                            BtnRead.Enabled = true;
                            BtnWrite.Enabled = false;
                        }
                        else
                        {
                            BtnRead.Enabled = false;
                            BtnWrite.Enabled = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles each reply to Read or Write and ignores replies while the form is hidden or
        /// disposed. An accepted reply fills DefaultBuf and pushes register values into the
        /// editors. Anything else is a failure and retries the request type recorded in isRead.
        /// </summary>
        public void OnParameterChange(object sender, EventArgs e)
        {
            {
                if (Visible && !IsDisposed)
                {
                    if (InvokeRequired)
                    {
                        Invoke(new Dele_OnParameterChange(OnParameterChange), new object[] { sender, e });
                    }
                    else
                    {
                        ParameterChangeEvent re = e as ParameterChangeEvent;
                        // A null Bytes and a false SingleBool both go to the failure branch at the
                        // end.
                        if (re?.Bytes != null && re.SingleBool)
                        {
                            Log.Debug("SingleBool:" + Converter.ToHexString(re.Bytes, false));

                            // A reply is accepted only if its first two bytes match the 0x01, 0x17
                            // that begin every request frame.
                            if ((re.Bytes[0] == 0x01) && (re.Bytes[1] == 0x17))

                            {
                                // Two reply layouts are handled. This one has a register offset in
                                // Bytes[3], a byte count in Bytes[4] and data from index 5. A
                                // Bytes[2] of 0x16, or isOld being set, selects the other layout.
                                if (!isOld && re.Bytes[2] != 0x16)
                                {
                                    // A reply that starts at register 0 and carries the full
                                    // IrCount * 2 bytes replaces DefaultBuf. With IrCount 8, that
                                    // is 16 bytes copied from index 5.
                                    if (re.Bytes[3] == 0x00 && re.Bytes[4] == IrCount * 2)
                                    {
                                        DefaultBuf = new byte[re.Bytes[4]];
                                        Buffer.BlockCopy(re.Bytes, 5, DefaultBuf, re.Bytes[3], DefaultBuf.Length);
                                    }
                                    else
                                    {
                                        // Any other offset or count patches the existing
                                        // DefaultBuf at register Bytes[3], so a full reply must
                                        // have arrived first. For example, offset 2 with 4 bytes
                                        // writes indexes 4 to 7.
                                        Buffer.BlockCopy(re.Bytes, 5, DefaultBuf, re.Bytes[3] * 2, re.Bytes[4]);
                                    }
                                }
                                else
                                {
                                    // In this layout, Bytes[2] is the byte count and data starts
                                    // at index 3. The new buffer replaces DefaultBuf whatever
                                    // IrCount is.
                                    DefaultBuf = new byte[re.Bytes[2]];
                                    Buffer.BlockCopy(re.Bytes, 3, DefaultBuf, 0, DefaultBuf.Length);

                                    // Fewer than two bytes cannot hold one register. In that case
                                    // the editors keep their values and Write is turned off.
                                    if (re.Bytes[2] < 2)
                                    {
                                        MsgBox.Show(parent, "此电调不支持串口调参", "温馨提示");
                                        BtnWrite.Enabled = false;
                                        return;
                                    }
                                }

                                // Each editor reads its bytes (two, four for a 4-byte radio) at
                                // Address * 2, so DefaultBuf must hold them. Otherwise
                                // Buffer.BlockCopy throws.
                                for (int i = 0; i < FlowPanel.Controls.Count; i++)
                                {
                                    // These are exact type checks, so subclasses of TypeColor or
                                    // TypeRadio are skipped.
                                    if (FlowPanel.Controls[i].GetType() == typeof(TypeColor))
                                    {
                                        TypeColor colorEditor = FlowPanel.Controls[i] as TypeColor;

                                        byte[] temp = new byte[2];
                                        // A color editor takes the two raw bytes as they arrive.
                                        Buffer.BlockCopy(DefaultBuf, colorEditor.Address * 2, temp, 0, 2);
                                        colorEditor.RealValue = temp;
                                    }
                                    else if (FlowPanel.Controls[i].GetType() == typeof(TypeRadio))
                                    {
                                        TypeRadio rb = FlowPanel.Controls[i] as TypeRadio;

                                        // A 4-byte value spans two registers, as Write puts it.
                                        byte[] temp = new byte[rb.Bytes == 4 ? 4 : 2];
                                        Buffer.BlockCopy(DefaultBuf, rb.Address * 2, temp, 0, temp.Length);
                                        // The bytes are read big-endian, so { 0x01, 0x2C }
                                        // gives 300.
                                        rb.RealValue = temp.ToInt();
                                    }
                                }

                                // After Read, an accepted reply is what enables Write. After
                                // Write, the reply is parsed the same way, so the editors show
                                // what came back.
                                if (isRead)
                                {
                                    BtnWrite.Enabled = true;
                                    MsgBox.Show(parent, "读取完成", "温馨提示");
                                }
                                else
                                {
                                    MsgBox.Show(parent, "写入并读取完成", "温馨提示");
                                }
                            }
                            else
                            {
                                // The header was not recognized, so the same request is sent again
                                // if retries remain.
                                if (isRead)
                                {
                                    fail += 1;
                                    // On the first rejected reply, fail goes from 0 to 1, so the
                                    // retry uses CRC.Calculate16. A second rejection makes fail 2
                                    // and shows the failure message instead.
                                    if (fail < 2)
                                    {
                                        Read(fail);
                                    }
                                    else
                                    {
                                        MsgBox.Show(parent, "读取失败", "温馨提示");
                                    }
                                }
                                else
                                {
                                    fail += 1;
                                    if (fail < 2)
                                    {
                                        Write(fail);
                                    }
                                    else
                                    {
                                        MsgBox.Show(parent, "写入失败", "温馨提示");
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Missing bytes or a false SingleBool take the same retry path as an
                            // unrecognized header.
                            if (isRead)
                            {
                                fail += 1;
                                if (fail < 2)
                                {
                                    Read(fail);
                                }
                                else
                                {
                                    MsgBox.Show(parent, "读取失败", "温馨提示");
                                }
                            }
                            else
                            {
                                fail += 1;
                                if (fail < 2)
                                {
                                    Write(fail);
                                }
                                else
                                {
                                    MsgBox.Show(parent, "写入失败", "温馨提示");
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 设置按钮是否可用的代理
        /// </summary>
        /// <param name="obj">控件</param>
        /// <param name="status">状态</param>
        private void SetEnabled(object obj, bool status)
        {
            // Enables or disables a target from any thread. A null obj targets the whole form, an
            // exact Button or TypeBit is switched, and any other type is ignored. Calls are
            // ignored while the form is hidden or disposed.
            if (Visible && !IsDisposed)
            {
                if (InvokeRequired)
                {
                    Invoke(new Dele_SetEnabled(SetEnabled), new object[] { obj, status });
                }
                else
                {
                    try
                    {
                        if (obj != null)
                        {
                            if (obj.GetType() == typeof(Button))
                            {
                                Button btn = obj as Button;
                                btn.Enabled = status;
                            }
                            else if (obj.GetType() == typeof(TypeBit))
                            {
                                TypeBit bitEditor = obj as TypeBit;
                                bitEditor.Enabled = status;
                            }
                        }
                        else
                        {
                            this.Enabled = status;
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// 选择SM型
        /// </summary>
        private void BcbSM_Checked(object sender, EventArgs e)
        {
            // Channels 4 to 7 are disabled while SM is checked, and BcbSM_Unchecked re-enables the
            // same four.
            RbCh4.Enabled = false;
            RbCh5.Enabled = false;
            RbCh6.Enabled = false;
            RbCh7.Enabled = false;
        }

        /// <summary>
        /// 选择非SM型
        /// </summary>
        private void BcbSM_Unchecked(object sender, EventArgs e)
        {
            RbCh4.Enabled = true;
            RbCh5.Enabled = true;
            RbCh6.Enabled = true;
            RbCh7.Enabled = true;
        }

        /// <summary>
        /// 选择通道
        /// </summary>
        private void Channel_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for both the button losing the check and the one gaining it.
            // Only the newly checked button updates NowChannel.
            if (sender is RadioButton rb && rb.Checked)
            {
                // BtnWrite can still be null if this fires before that button exists. Changing
                // channel turns Write off, so the new channel must be read before it can be
                // written.
                if (BtnWrite != null)
                {
                    BtnWrite.Enabled = false;
                }
                // The channel number comes from the button text. Any text outside the eight known
                // labels falls back to 1.
                switch (rb.Text)
                {
                    case "通道1":
                        NowChannel = 1;
                        break;
                    case "通道2":
                        NowChannel = 2;
                        break;
                    case "通道3":
                        NowChannel = 3;
                        break;
                    case "通道4":
                        NowChannel = 4;
                        break;
                    case "通道5":
                        NowChannel = 5;
                        break;
                    case "通道6":
                        NowChannel = 6;
                        break;
                    case "通道7":
                        NowChannel = 7;
                        break;
                    case "通道8":
                        NowChannel = 8;
                        break;
                    default:
                        NowChannel = 1;
                        break;
                }
            }
        }

        #endregion

        #region 界面事件

        //写入
        private void BtnWrite_Click(object sender, EventArgs e)
        {
            if (parent.Enabled)
            {
                parent.Enabled = false;
            }
            // fail restarts at 0, so the first try uses CRC.CalcCRC and one retry remains.
            fail = 0;
            Write(fail);
        }

        //读取写入报文
        private void Write(int CrcMode)
        {
            // Marks the pending request as a write for OnParameterChange. Write is only reachable
            // from the button after a read has enabled it, and a buffer shorter than one register
            // sends nothing.
            isRead = false;
            if (DefaultBuf.Length < 2)
            {
                return;
            }

            // The stopwatch only times frame building for the debug log.
            Stopwatch sw = new Stopwatch();
            sw.Start();

            //组合数据
            for (int i = 0; i < FlowPanel.Controls.Count; i++)
            {
                // Each editor's current value is copied into DefaultBuf at Address * 2. Registers
                // without an editor keep the bytes from the last reply.
                if (FlowPanel.Controls[i].GetType() == typeof(TypeColor))
                {
                    TypeColor colorEditor = FlowPanel.Controls[i] as TypeColor;
                    Buffer.BlockCopy(colorEditor.RealValue, 0, DefaultBuf, colorEditor.Address * 2, colorEditor.RealValue.Length);
                }
                else if (FlowPanel.Controls[i].GetType() == typeof(TypeRadio))
                {
                    // With isOld set, radio editors after the first two controls are left out of
                    // the frame.
                    if ((i > 1) && isOld)
                    {
                        continue;
                    }

                    TypeRadio rb = FlowPanel.Controls[i] as TypeRadio;

                    // A 4-byte value fills two registers. Any other size is converted to a short
                    // first, and Convert.ToInt16 throws OverflowException for values outside
                    // -32768 to 32767.
                    switch (rb.Bytes)
                    {
                        case 4:
                            var result4 = Tools.ExchangeBytes(BitConverter.GetBytes(rb.RealValue));
                            Buffer.BlockCopy(result4, 0, DefaultBuf, rb.Address * 2, result4.Length);
                            break;
                        default:
                            var result2 = Tools.ExchangeBytes(BitConverter.GetBytes(Convert.ToInt16(rb.RealValue)));
                            Buffer.BlockCopy(result2, 0, DefaultBuf, rb.Address * 2, result2.Length);
                            break;
                    }
                }
            }

            // Header layout: 0x01, 0x17, two zero bytes then a zero and IrCount, the same four
            // again, and then the byte count of DefaultBuf. With IrCount 8, indexes 5 and 9 hold 8
            // and index 10 holds 16. Convert.ToByte throws OverflowException above 255.
            var head = new byte[] { 0x01, 0x17, 0x00, 0x00, 0x00, Convert.ToByte(IrCount), 0x00, 0x00, 0x00, Convert.ToByte(IrCount), Convert.ToByte(DefaultBuf.Length) };
            head = Tools.CopyToBig(head, DefaultBuf);

            byte[] crcByte;
            // CrcMode 1 uses CRC.Calculate16, and every other value uses CRC.CalcCRC. Either
            // checksum covers the header plus the register data.
            switch (CrcMode)
            {
                case 1:
                    crcByte = CRC.Calculate16(head, 0, head.Length);
                    Log.Debug($"new write crcByte:{Converter.ToHexString(crcByte, false)}");
                    break;
                default:
                    crcByte = CRC.CalcCRC(head);
                    Log.Debug($"old write crcByte:{Converter.ToHexString(crcByte, false)}");
                    break;
            }

            head = Tools.CopyToBig(head, crcByte);

            // Frames go into a fixed 48-byte buffer whose last byte holds the real frame length. A
            // frame must stay shorter than 48 bytes to leave that byte free, and a longer one
            // makes BlockCopy throw.
            var buf = new byte[48];
            Buffer.BlockCopy(head, 0, buf, 0, head.Length);
            buf[47] = Convert.ToByte(head.Length);

            // The frame goes out with the selected channel, and Count carries the CrcMode used for
            // this try.
            ParameterEvent(this, new ParameterChangeEvent()
            {
                Channel = Convert.ToByte(NowChannel),
                Bytes = buf,
                Count = CrcMode,
            });
            sw.Stop();
            Log.Debug($"Test {sw.ElapsedMilliseconds} 毫秒,数组长度：{buf.Length}");
        }

        //读取
        private void BtnRead_Click(object sender, EventArgs e)
        {
            if (parent.Enabled)
            {
                parent.Enabled = false;
            }
            // Same start as a write: the owner is disabled, fail is reset, and the first try uses
            // CRC.CalcCRC.
            fail = 0;
            Read(fail);
        }

        //读取读取报文
        private void Read(int CrcMode)
        {
            isRead = true;
            // Same header as Write, except the second count and the byte count are zero and no
            // register data follows. Only IrCount is sent as a count.
            var head = new byte[] { 0x01, 0x17, 0x00, 0x00, 0x00, Convert.ToByte(IrCount), 0x00, 0x00, 0x00, 0x00, 0x00 };

            byte[] crcByte;
            switch (CrcMode)
            {
                case 1:
                    crcByte = CRC.Calculate16(head, 0, head.Length);
                    Log.Debug($"new read crcByte:{Converter.ToHexString(crcByte, false)}");
                    break;
                default:
                    crcByte = CRC.CalcCRC(head);
                    Log.Debug($"old read crcByte:{Converter.ToHexString(crcByte, false)}");
                    break;
            }

            // The checksum is appended, then the frame is padded to 48 bytes with its length in
            // the last byte, as in Write.
            head = Converter.CopyToBig(head, crcByte);

            var buf = new byte[48];
            Buffer.BlockCopy(head, 0, buf, 0, head.Length);
            buf[47] = Convert.ToByte(head.Length);

            ParameterEvent(this, new ParameterChangeEvent()
            {
                Channel = Convert.ToByte(NowChannel),
                Bytes = buf,
                Count = CrcMode,
            });
        }

        #endregion
    }
}
