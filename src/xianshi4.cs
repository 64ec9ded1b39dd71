/*
 * Shows eight device channels in a grid, picks a reference device type and hardware version from
 * them, lists matching firmware, and flashes the checked channels over HID. OnInfoChange stores
 * the channel data in escInfo, and InitData fills the grid, sets the reference values max_con and
 * max_har, and fills CbFirmware through parent.GetFirmwareList. BtnStart_Click loads the chosen
 * firmware into FirmwareBuf with Get_updata and cuts it into 1024-byte packets with DoSplit. For
 * each checked channel that matches the reference, it selects the channel through
 * parent.SendCommand and runs update_process. update_process runs three stages in order: erase
 * with GoClearFlash, one GoUpdate per packet, and a closing GoEnd, each followed by polling
 * parent.GetReceived for an answer. FirmwareList, CurrentPacket and offset_from_data are shared
 * between update_process and GoUpdate, and all status text goes out through Display_info to
 * frmFirmware1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
namespace DataLink
{
    /// <summary>
    /// Channel data arrives through the public OnInfoChange, OnChannelChange and OnDeviceChange
    /// handlers, and all HID traffic goes through parent (parent.Hid.Send, parent.GetReceived,
    /// parent.SendCommand).
    /// </summary>
    public class xianshi4 : Form
    {
        /// <summary>
        /// Shared logger; InitData writes the firmware list lookup at debug level and logs the
        /// message of any exception it catches.
        /// </summary>
        private static log4net.ILog log = log4net.LogManager.GetLogger("MyLogger");

        //事件
        private event EventHandler ChannelEvent;
        /// <summary>
        /// Wired in the constructor to frmFirmware1.OnUpdateChange; Display_info raises it with
        /// each status message, so every progress and error text ends up in frmFirmware1.
        /// </summary>
        private event EventHandler UpdateEvent;
        /// <summary>
        /// Wired to frmFirmware1.Lock_mune_fun and raised only through Lock_other_mode.
        /// </summary>
        private event EventHandler LockEvent;

        /// <summary>
        /// Set by every BtnScan_Click. OnDeviceChange acts on a disconnect only while it is true:
        /// it then resets the scan button, stops the scan in parent and clears the flag, so a
        /// second disconnect report does nothing more.
        /// </summary>
        private bool begin_button = false;          //开始触发 用于确定设备掉线情况


        private FrmFirmware1 frmFirmware1;          //固件升级窗体
        private FrmMain parent;                     //主界面
        /// <summary>
        /// Replaced on each level-3 OnInfoChange. InitData reads its Controller, Hardware,
        /// Firmware, Boot and UUID arrays at indexes 0 to 7, and a null value makes InitData blank
        /// the grid instead.
        /// </summary>
        private EscInfo escInfo;                    //当前ESC信息

        /// <summary>
        /// Filled only by a successful Get_updata. DoSplit cuts it into FirmwareList, and GoEnd
        /// sends its last 16 bytes, so it must hold at least 16 bytes before GoEnd runs.
        /// </summary>
        private byte[] FirmwareBuf = new byte[0];                //当前固件内容二进制
        /// <summary>
        /// Rebuilt by DoSplit on every BtnStart_Click. Entry k is the payload of data packet k, and
        /// update_process treats the transfer as complete when CurrentPacket reaches its Count.
        /// </summary>
        private List<byte[]> FirmwareList = new List<byte[]>();  //当前分割固件内容二进制
        /// <summary>
        /// Index of the next packet to send. BtnStart_Click sets it to 0 before each channel, and
        /// update_process adds 1 on each 0x06 ack. GoUpdate sends FirmwareList[CurrentPacket] with
        /// the low 16 bits of the index in header bytes 7 and 8. A timeout leaves it unchanged, so
        /// the same packet is sent again.
        /// </summary>
        private int CurrentPacket = 0;                           //当前包数量
        private int ErrorCount = 0;                              //包发送错误计数
        /// <summary>
        /// Read position inside the current packet for the reports after the first. GoUpdate
        /// advances it by 51, 60 or 59 per report and sets it back to 0 when the packet is done, so
        /// each call starts from the packet's first byte.
        /// </summary>
        private int offset_from_data = 0;                        //已发送数据长度
        /// <summary>
        /// Indexed by channel 0 to 7, matching the checkbox Tag values "0" to "7".
        /// CbCh_CheckedChanged writes single entries. OnChannelChange replaces the whole array with
        /// info.Channels, after which this field refers to the event's own array.
        /// </summary>
        private bool[] m_channels = new bool[8] { false, false, false, false, false, false, false, false, };                      //当前通道状态

        //Hid应答类型
        private byte ResultType = 1;
        /// <summary>
        /// ORed into byte 1 of every frame, and byte 2 holds its bitwise complement. Erase frames
        /// get 0x00 | 1 = 0x01 and 0xFE; data and end frames get 0x20 | 1 = 0x21 and 0xDE.
        /// </summary>
        private int TargetType = 1;

        //输入按钮状态
        private bool isScan = true;                  //扫描标志


        /// <summary>
        /// Reference device type, set by InitData from the first channel in the largest type group.
        /// BtnStart_Click skips channels whose type differs, and Get_updata uses it both for the
        /// connection string and as the c.title filter.
        /// </summary>
        private string max_con;
        /// <summary>
        /// Reference hardware version, taken from the same reference channel as max_con rather than
        /// from the hardware majority. BtnStart_Click skips channels whose hardware differs.
        /// </summary>
        private string max_har;
        private string max_soft;        
        /// <summary>
        /// The limits in GoUpdate apply: at most 7729 bytes per packet, and FirmwareList.Count &gt;
        /// 5 in BtnScan_Click depends on this size.
        /// </summary>
        private int PacketLength = 1024;
        /// <summary>
        /// Native parser in Lib\Common. Get_updata passes it the path from column 1 of the firmware
        /// row, false, the blob length, a one-byte buffer and the blob from column 10. A return
        /// value of 6 is the only one Get_updata treats as success, after which it reads link.bin
        /// and app.bin from the current directory.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Lib\\Common", EntryPoint = "GetFirmwares")]
        private static extern int GetFirmwares(string security_path, bool boot, int size, byte[] length, byte[] information);
        private int max_loca = 0;
        /// <summary>
        /// Only slot 0 is assigned, from info.Channel_num in OnChannelChange.
        /// </summary>
        private int[][] real_channels = new int[2][];
        /// <summary>
        /// Per-channel type strings copied from escInfo.Controller in InitData; BtnStart_Click
        /// compares them with max_con.
        /// </summary>
        private string[] Controller_group = new string[8];
        /// <summary>
        /// Per-channel hardware strings from escInfo.Hardware; BtnStart_Click compares them with
        /// max_har before flashing.
        /// </summary>
        private string[] TbHardware_group = new string[8];
        /// <summary>
        /// Per-channel firmware text as shown in the grid after InitData's substitution, so it can
        /// hold "IMAGE-BREAK" rather than the raw escInfo value.
        /// </summary>
        private string[] TbSoftware_group = new string[8];
        /// <summary>
        /// Copy of TbSoftware_group made in InitData; BtnStart_Click uses it only to name the old
        /// version in its messages.
        /// </summary>
        private string[] soft_group = new string[8];

        /// <summary>
        /// Holds designer components and is disposed in Dispose when non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Designer controls. Row n of tableLayoutPanel1 (n = 1 to 8) holds channel n: CbChn,
        /// TbControllern, TbHardwaren, TbSoftwaren, UIDBoxn and RUIDBoxn in columns 0 to 5.
        /// </summary>
        private GroupBox groupBox3;
        private Label label2;
        private Label label3;
        private Label label4;
        private CheckBox CbCh7;
        private TextBox TbController7;
        private TextBox TbHardware7;
        private TextBox TbSoftware7;
        private CheckBox CbCh6;
        private TextBox TbController6;
        private TextBox TbHardware6;
        private TextBox TbSoftware6;
        private CheckBox CbCh5;
        private TextBox TbController5;
        private TextBox TbHardware5;
        private TextBox TbSoftware5;
        private CheckBox CbCh4;
        private TextBox TbController4;
        private TextBox TbHardware4;
        private TextBox TbSoftware4;
        private CheckBox CbCh3;
        private TextBox TbController3;
        private TextBox TbHardware3;
        private TextBox TbSoftware3;
        private CheckBox CbCh8;
        private TextBox TbController8;
        private TextBox TbHardware8;
        private TextBox TbSoftware8;
        private CheckBox CbCh2;
        private TextBox TbHardware2;
        private TextBox TbSoftware2;
        private CheckBox CbCh1;
        private TextBox TbController1;
        private TextBox TbHardware1;
        private TextBox TbSoftware1;
        /// <summary>
        /// Its Click runs BtnStart_Click. InitData enables it when firmware is listed, and
        /// BtnScan_Click may enable it on stop. Each flashing run disables it at its start and
        /// again at its end.
        /// </summary>
        private Button BtnUpdate;
        private Button BtnScan;
        /// <summary>
        /// DropDownList bound to the List&lt;string&gt; from parent.GetFirmwareList, so each item
        /// is a version string that BtnStart_Click passes to Get_updata.
        /// </summary>
        private ComboBox CbFirmware;
        private Label label5;
        private Label label1;
        private TextBox UIDBox1;
        private TextBox UIDBox2;
        private TextBox UIDBox7;
        private TextBox UIDBox8;
        private TextBox UIDBox6;
        private TextBox UIDBox3;
        private TextBox UIDBox5;
        private TextBox UIDBox4;
        /// <summary>
        /// Shows max_con and max_har once InitData has picked the reference.
        /// </summary>
        private TextBox textBox1;
        private Label label15;
        private Label label6;
        private TextBox RUIDBox1;
        private TextBox TbController2;
        private TextBox RUIDBox2;
        private TextBox RUIDBox7;
        private TextBox RUIDBox8;
        private TextBox RUIDBox6;
        private TextBox RUIDBox3;
        private TextBox RUIDBox5;
        private TextBox RUIDBox4;
        private TableLayoutPanel tableLayoutPanel1;

        /// <summary>
        /// form must be a FrmFirmware1 and form2 a FrmMain, or the casts throw
        /// InvalidCastException. Both buttons start disabled. BtnScan waits for OnDeviceChange to
        /// report a connection, and BtnUpdate waits for InitData or a scan stop.
        /// </summary>
        public xianshi4(Form form,Form form2)
        {
            //初始化
            InitializeComponent();
            frmFirmware1 = (FrmFirmware1)form;
            parent = (FrmMain)form2;
            BtnUpdate.Enabled = false;
            //事件绑定
            ChannelEvent += new EventHandler(parent.OnChannelChange);
            UpdateEvent += new EventHandler(frmFirmware1.OnUpdateChange);
            LockEvent += new EventHandler(frmFirmware1.Lock_mune_fun);

            // Only OnDeviceChange turns this back on, when info.IsConnected is true.
            BtnScan.Enabled = false;
        }
        /// <summary>
        /// Flashes every checked channel in turn inside this click handler on the UI thread, then
        /// shows one summary box. Each channel is compared with max_con and max_har, selected with
        /// SendCommand and passed to update_process, and each skip or failure is marked in
        /// is_error. Lock_other_mode(true) is taken only after the firmware has loaded, and
        /// released at the end.
        /// </summary>
        private void BtnStart_Click(object sender, EventArgs e)
        {
            CurrentPacket = 0;
            ErrorCount = 0;

            // Counts 2 ms retries of the channel-select command for the current channel. 200
            // retries, at least 400 ms of sleep, fail that channel.
            int error_times = 0;
            // One flag per channel. It is set when a checked channel is skipped for a mismatch,
            // cannot be selected or fails update_process, and the summary loop reads it.
            bool[] is_error = new bool[8] {false,false,false,false,false,false,false,false};
            
            BtnScan.Enabled = false;
            BtnUpdate.Enabled = false;
            // The item at SelectedIndex is cast to string, which holds because CbFirmware's
            // DataSource is the List<string> set in InitData.
            string file = (string)CbFirmware.Items[CbFirmware.SelectedIndex];
            // A failed load returns before any lock or HID traffic. BtnScan is re-enabled, while
            // BtnUpdate stays disabled until the next InitData or scan stop.
            if (!Get_updata(file))
            {
                Display_info("固件载入错误");
                BtnScan.Enabled = true;
                return;
            }
            // Must follow a successful Get_updata, because it splits the FirmwareBuf that call
            // just filled.
            DoSplit();
            Lock_other_mode(true);
            //开始升级
            for (int i = 0; i < 8; i++)
            {
                // m_channels decides which channels run, while the no-channel prompt below reads
                // the checkboxes. A channel is flashed only if its type string equals max_con and
                // its hardware string equals max_har exactly.
                if (m_channels[i])
                {
                    //设备类型不匹配
                    if (Controller_group[i]!= max_con)
                    {
                        Display_info("通道" + (i + 1).ToString() + "设备类型不匹配");
                        is_error[i] = true;
                    }
                    //硬件版本不匹配
                    else if (TbHardware_group[i] != max_har)
                    {
                        Display_info("通道" + (i + 1).ToString() + "硬件类型不匹配");
                        is_error[i] = true;
                    }
                    else
                    {
                        while (true)
                        {
                            // The channel number sent is 1-based, so index 0 selects channel 1. A
                            // false return leads to a 2 ms wait and another try.
                            if (parent.SendCommand(Constant.ACTION_SET_CHANNEL, Constant.ACTION_FINISH, Convert.ToByte(i+1)))
                            {
                                //初始化
                                CurrentPacket = 0;
                                // parent is marked busy for the length of update_process and
                                // cleared again whether it succeeds or fails.
                                parent.SetIsBusy(true);
                                // A 200 ms pause comes between selecting the channel and sending
                                // the erase frame.
                                System.Threading.Thread.Sleep(200);
                                Display_info("通道" + (i+1).ToString() + "从"+ soft_group[i] +"升级到" + file) ;
                                // update_process reads FirmwareList and CurrentPacket, so DoSplit
                                // and the reset above must come first.
                                if(update_process(i))
                                {
                                    Display_info("通道" + (i + 1).ToString() + "从" + soft_group[i] + "升级到" + file + "升级成功");
                                }
                                else
                                {
                                    Display_info("通道" + (i+1).ToString() + "从"+ soft_group[i] +"升级到" + file+"升级失败");
                                    is_error[i] = true;
                                }
                                parent.SetIsBusy(false);
                                // Reset so the next channel gets its own 200 tries.
                                error_times = 0;
                                break;
                            }
                            System.Threading.Thread.Sleep(2);
                            error_times++;
                            // After 200 failed selects the channel is marked and the loop moves on
                            // to the next channel.
                            if (error_times >= 200)
                            {
                                Display_info("设置通道" + (i + 1).ToString() + "失败");
                                is_error[i] = true;
                                error_times = 0;
                                break;
                            }

                        }
                    }
                }
            }
            // Channels that failed, and checked channels that were skipped, are listed.
            string error_msg = "升级失败：";
            for (int i = 0; i <8; i++)
            {
                if (is_error[i])
                {
                    error_msg = error_msg + "通道" + (i+1).ToString() + "、";
                }
            }
            error_msg += ";";
            // The message grows past the bare "升级失败：;" only when a channel was appended; a failure
            // on channel 3, for example, gives "升级失败：通道3、;".
            if (error_msg.Length > "升级失败：;".Length)
            {
                MessageBox.Show(parent, error_msg, "温馨提示");
            }
            else if (!(CbCh1.Checked || CbCh2.Checked || CbCh3.Checked || CbCh4.Checked || CbCh5.Checked || CbCh6.Checked || CbCh7.Checked || CbCh8.Checked))
            {
                // Reached with no failures. If no checkbox is checked, nothing was flashed, so the
                // user is asked to pick channels instead of being told all succeeded.
                MessageBox.Show(parent, "请选择要升级的通道", "温馨提示");
            }
            else
            {
                MessageBox.Show(parent, "所有通道升级成功", "温馨提示");
            }
            // Disabled after every run, successful or not; it comes back through InitData or a
            // scan stop.
            BtnUpdate.Enabled = false;
            BtnScan.Enabled = true;

            // Released last, after the summary box is closed.
            Lock_other_mode(false);
        }
        //升级进度
        private bool update_process(int channel)
        {
            // Flashes one already selected channel: erase, send every packet, then send the end
            // frame. The first two stages run in the delegate given to ProgressBox.Show and report
            // back through the captured is_error and error_times; the end stage runs after Show
            // returns. Returns true only when the end frame is acknowledged. An ack starts with
            // 0xF5, has 0x81 or 0x82 in byte 1 and echoes the command (0x03, 0x06 or 0x07) in byte
            // 3. A byte 1 with bit 0x40 set is an error reply. channel is used only in progress
            // text.
            int error_times = 0;
            bool is_error = false;
            // The delegate sets is_error and error_times, and the checks after Show read them.
            // Those checks rely on Show running the delegate to completion before it returns;
            // Show returns false when the delegate threw.
            bool finished = ProgressBox.Show(parent, () =>
             {
                 while (true)
                 {
                     //擦除flash指令
                     GoClearFlash();
                     // A 500 ms wait follows the erase frame before polling starts.
                     System.Threading.Thread.Sleep(500);
                     byte[] received = new byte[7];
                     int times = 0;
                     // Up to 1000 polls of at least 1 ms each. A null poll, or a frame matching
                     // neither test, just uses up one poll.
                     while (times < 1000)
                     {
                         received = parent.GetReceived(1);
                         times++;
                         System.Threading.Thread.Sleep(1);
                         if (received == null)
                         {
                             continue;
                         }
                         //擦除指令应答成功
                         else if (received[0] == 0xF5 && (received[1] == 0x81 || received[1] == 0x82) && received[3] == 0x03)
                         {
                             break;
                         }
                         else if (received[0] == 0xF5 && (received[1] & 0x40) == 0x40)
                         {
                             Display_info("擦除指令应答失败");
                             is_error = true;
                             break;
                         }
                     }
                     // A full run without an answer counts one timeout and resends the erase frame
                     // after 100 ms. An ack or an error reply leaves times below 1000, so the else
                     // branch ends the erase stage.
                     if (times >= 1000)
                     {
                         times = 0;
                         error_times++;
                         System.Threading.Thread.Sleep(100);
                     }
                     else
                     {
                         break;
                     }
                     // Five erase timeouts end the attempt.
                     if (error_times >= 5)
                     {
                         Display_info("擦除应答接收超时");
                         is_error = true;
                         break;
                     }
                     if (is_error)
                     {
                         break;
                     }
                 }
                 // Returning from the delegate skips the data stage; the checks after Show then
                 // return false.
                 if (is_error || error_times >= 5)
                 {
                     return;
                 }
                 // Reset so erase timeouts do not count against the data stage.
                 error_times = 0;
                 //阻塞判断，一旦超时或者发送数组越界则停止

                 ProgressBox.UpdateMax(FirmwareList.Count);
                 // One pass per packet. Only an ack advances CurrentPacket, so the loop ends
                 // either on the last ack or through a return.
                 while (CurrentPacket < FirmwareList.Count)
                 {
                     // The percent uses integer division and is shown before the first send of
                     // each packet; packet index 3 of 8, for example, shows 3 * 100 / 8 = 37%.
                     ProgressBox.UpdateProgress(1, "正在更新第" + (channel + 1).ToString() + "通道设备，目前进度" + (CurrentPacket * 100 / FirmwareList.Count).ToString() + "%...");

                     // Declared outside the resend loop and reset only on a timeout or an ack, so
                     // every resend of a packet starts a fresh 800-poll window.
                     int times = 0;
                     while (true)
                     {
                         // Sends the whole packet, all of its reports, every time round this loop.
                         GoUpdate();
                         //一包应答配置
                         byte[] received = new byte[50];
                         // Up to 800 polls of at least 1 ms each; frames matching neither test are
                         // cleared and ignored.
                         while (times < 800)
                         {
                             received = parent.GetReceived(1);
                             times++;
                             System.Threading.Thread.Sleep(1);
                             if (received == null)
                             {
                                 continue;
                             }
                             //0x0006应答
                             else if (received[0] == 0xF5 && (received[1] == 0x81 || received[1] == 0x82) && received[3] == 0x06)
                             {
                                 Array.Clear(received, 0, received.Length);
                                 // On an ack the next packet becomes current and both counters
                                 // restart, so the limit of five timeouts applies per packet.
                                 CurrentPacket++;
                                 times = 0;
                                 error_times = 0;
                                 break;
                             }
                             //错误应答
                             else if (received[0] == 0xF5 && (received[1] & 0x40) == 0x40)
                             {
                                 // CurrentPacket + 1 gives the 1-based packet number in the
                                 // message.
                                 Display_info("第" + (CurrentPacket + 1) + "包数据传输错误");
                                 is_error = true;
                                 break;
                             }
                             else
                             {
                                 Array.Clear(received, 0, received.Length);
                                 continue;
                             }

                         }
                         // A silent window counts one timeout and sends the same packet again.
                         if (times >= 800)
                         {
                             times = 0;
                             error_times++;
                         }
                         else
                         {
                             break;
                         }
                         // After five timeouts on one packet the message is shown and the delegate
                         // returns through the check below without setting is_error; error_times
                         // alone carries the failure out.
                         if (error_times >= 5)
                         {
                             Display_info("第" + (CurrentPacket + 1) + "包数据传输错误5次，请重试");
                             break;
                         }
                         if (is_error)
                         {
                             break;
                         }
                     }
                     if (is_error || error_times >= 5)
                     {
                         return;
                     }
                 }
             }, "正在准备更新...");
            // finished is false when the delegate threw. Otherwise either value set in the
            // delegate means the erase or data stage failed.
            if (!finished || is_error || error_times >= 5)
            {
                return false;
            }
            //升级完成检验
            else if (CurrentPacket == FirmwareList.Count && error_times < 5)
            {
                // An end ack or an error reply leaves this loop. Each run of 500 polls without
                // one resends GoEnd, and the fifth such run fails the update.
                while (true)
                {
                    // Sent again after each silent run of 500 polls.
                    GoEnd();
                    byte[] received = new byte[7];
                    int times = 0;
                    while (times < 500)
                    {
                        received = parent.GetReceived(1);

                        times++;
                        // Each poll waits 1 ms, so a run of 500 polls lasts about half a second.
                        System.Threading.Thread.Sleep(1);
                        if (received == null)
                        {
                            continue;
                        }
                        //结束指令应答
                        else if (received[0] == 0xF5 && (received[1] == 0x81 || received[1] == 0x82) && received[3] == 0x07)
                        {
                            break;
                        }
                        //错误应答
                        else if (received[0] == 0xF5 && (received[1] & 0x40) == 0x40)
                        {
                            Display_info("校验失败");
                            // An error reply to the end frame fails at once, with no retry.
                            return false;
                        }
                        else
                        {
                            Array.Clear(received, 0, received.Length);
                        }
                    }
                    if (times >= 500)
                    {
                        times = 0;
                        error_times++;
                        if (error_times >= 5)
                        {
                            Display_info("结束应答接收超时");
                            return false;
                        }
                    }
                    else
                    {
                        break;
                    }

                }
                // Cleared before reporting success; error_times is local, so this has no effect
                // outside the call.
                error_times = 0;
                return true;

            }
            else return false;
        }
        //单包传输
        private void GoUpdate()
        {
            // Sends FirmwareList[CurrentPacket] as a sequence of 62-byte HID reports and returns
            // without waiting for an answer; once CurrentPacket reaches the end of the list it
            // does nothing. The logical frame is a 9-byte header, the payload and a CRC-16 over
            // header plus payload. In each report bytes 0 to 59 carry frame bytes, byte 60 the
            // report number with 0x80 on the last report, and byte 61 the count of valid bytes.
            if (CurrentPacket < FirmwareList.Count)
            {
                byte[] arr = FirmwareList[CurrentPacket];
                //尺寸 = 报头9+包体长度arr.Length+包尾CRC2
                byte[] data = new byte[arr.Length + 11];
                // Built as the first report, then reused for each following report.
                byte[] UpData = new byte[62];
                UpData[0x00] = 0xF5;
                // Header: 0xF5, target 0x21, its complement 0xDE, command 0x06, 0x00, payload
                // length little-endian, packet index little-endian. A 1024-byte packet 2, for
                // example, gives length bytes 0x00 0x04 and index bytes 0x02 0x00.
                UpData[0x01] = (byte)(0x20 | TargetType);
                UpData[0x02] = (byte)~UpData[0x01];
                UpData[0x03] = 0x06;
                UpData[0x04] = 0x00;
                UpData[0x05] = (byte)(arr.Length & 0xFF);
                UpData[0x06] = (byte)((arr.Length >> 8) & 0xFF);
                UpData[0x07] = (byte)(CurrentPacket & 0xFF);
                UpData[0x08] = (byte)((CurrentPacket >> 8) & 0xFF);

                Buffer.BlockCopy(UpData, 0, data, 0, 9);
                Buffer.BlockCopy(arr, 0, data, 9, arr.Length);

                // Header and payload are copied into data first, so the CRC covers exactly the
                // bytes the device receives ahead of it.
                byte[] crc = CRC.Calculate16(data, 0, data.Length - 2);
                // 51 bytes is what fits after the 9-byte header in the 60 data bytes of one
                // report.
                if (arr.Length <= 51)
                {
                    //小于等于51，可直接发送数据包，32为DFU
                    Buffer.BlockCopy(arr, 0, UpData, 9, arr.Length);
                    // Valid byte count of the first report; a 20-byte packet, for example, gives
                    // 29.
                    UpData[61] = (byte)(arr.Length + 9);
                    UpData[60] = 0x00;
                    offset_from_data += arr.Length;
                    parent.Hid.Send(UpData, true);
                    //UpData传输完成后清空UpData buffer
                    Array.Clear(UpData, 0, UpData.Length);
                    //添加CRC
                    UpData[0x00] = crc[0];
                    UpData[0x01] = crc[1];
                    // The CRC goes alone in a second report with 2 valid bytes and byte 60 set to
                    // 0x81.
                    UpData[61] = 0x02;
                    UpData[60] = 0x81;

                    parent.Hid.Send(UpData, true);
                }
                else
                {
                    //当大于51时需要分包发送UpData
                    //首先发送此包中的前51位
                    Buffer.BlockCopy(arr, 0, UpData, 9, 51);
                    // The first report is full: 9 header bytes plus 51 payload bytes, numbered 0.
                    UpData[61] = 60;
                    UpData[60] = 0x00;
                    offset_from_data += 51;
                    parent.Hid.Send(UpData, true);
                    // Byte 60 carries the report number in its low 7 bits beside the 0x80 end
                    // marker, so whole_packet must stay below 128. This keeps PacketLength at or
                    // below 7729 bytes.
                    int whole_packet = (arr.Length - 51) / 60;    //剩余数据中大于60位数据包个数
                    // Worked through for a 1024-byte packet: 973 bytes remain after the first
                    // report, giving 16 full reports numbered 1 to 16 and 13 bytes left over.
                    int remainder_packet = (arr.Length - 51) % 60;//剩余小于60位数据包个数
                    // A 1 ms pause follows each report.
                    System.Threading.Thread.Sleep(1);
                    for (int i = 1; i <= whole_packet; i++)
                    {
                        // offset_from_data is 51 on the first pass and grows by 60 each pass.
                        Buffer.BlockCopy(arr, offset_from_data, UpData, 0, 60);
                        UpData[61] = 60;
                        UpData[60] = (byte)i;

                        offset_from_data += 60;
                        parent.Hid.Send(UpData, true);
                        System.Threading.Thread.Sleep(1);
                    }
                    // 59 bytes and the CRC overflow a report, so those bytes go in one more report
                    // and the CRC follows alone.
                    if (remainder_packet == 59)
                    {
                        Buffer.BlockCopy(arr, offset_from_data, UpData, 0, 59);
                        UpData[61] = 59;
                        // The extra 59-byte report takes the next number. whole_packet keeps that
                        // value, so the CRC report below carries the same number with 0x80 added.
                        UpData[60] = (byte)++whole_packet;
                        offset_from_data += 59;
                        remainder_packet = 0;
                        parent.Hid.Send(UpData, true);
                        System.Threading.Thread.Sleep(1);
                    }
                    // Clearing leaves every unused byte of the last report zero.
                    Array.Clear(UpData, 0, UpData.Length);
                    Buffer.BlockCopy(arr, offset_from_data, UpData, 0, remainder_packet);
                    UpData[remainder_packet] = crc[0];
                    UpData[remainder_packet + 1] = crc[1];
                    UpData[61] = (byte)(remainder_packet + 2);
                    // For the 1024-byte case: 13 data bytes, the CRC at bytes 13 and 14, byte 61 =
                    // 15 and byte 60 = 16 | 0x80 = 0x90.
                    UpData[60] = (byte)(whole_packet | 0x80);

                    parent.Hid.Send(UpData, true);
                }
                // Reset so the next call copies from the start of its own packet.
                offset_from_data = 0;
            }
        }       

        /// <summary>
        /// Tags "0" to "7" map each checkbox to its m_channels entry. CheckedChanged fires whenever
        /// the state changes, including changes made in code, so OnChannelChange and InitChannel
        /// also update m_channels through this handler.
        /// </summary>
        private void CbCh_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            m_channels[Convert.ToInt32(cb.Tag)] = cb.Checked;
        }
        //拆分升级包
        private void DoSplit()
        {
            // Empties the previous list and replaces it with a new split of FirmwareBuf at
            // PacketLength bytes.
            FirmwareList.Clear();
            FirmwareList = SplitList(FirmwareBuf, PacketLength);
        }
        //把二进制拆分成字节流
        private List<byte[]> SplitList(byte[] superbyte, int size)
        {
            // Cuts superbyte in order into size-byte arrays plus one shorter tail; 2500 bytes at
            // 1024, for example, give 1024, 1024 and 452. An empty input yields an empty list.
            // size must be above zero because it is a divisor.
            List<byte[]> list = new List<byte[]>();

            int byteFullLen = superbyte.Length;
            //分成几份
            int quotient = byteFullLen / size;
            //余数多少
            int remainder = byteFullLen % size;

            for (int i = 0; i < quotient; i++)
            {
                //每份的长度
                byte[] newbyte = new byte[size];
                //copy并加入list
                newbyte = superbyte.Skip(size * i).Take(size).ToArray();
                list.Add(newbyte);
            }

            // The tail starts at byteFullLen - remainder, the first byte not covered by the full
            // pieces.
            if (remainder != 0)
            {
                byte[] remainderbyte = new byte[remainder];
                //copy并加入list
                remainderbyte = superbyte.Skip(byteFullLen - remainder).Take(remainder).ToArray();
                list.Add(remainderbyte);
            }

            return list;
        }
        //扫描设备
        private void BtnScan_Click(object sender, EventArgs e)
        {
            // Toggles scanning. isScan is read before it is flipped, so a start click passes true
            // and a stop click passes false. A start also blanks the type, hardware and firmware
            // columns; the UIDBox and RUIDBox columns are left as they are.
            parent.ScanChannel(isScan,true);
            begin_button = true;
            if (isScan)
            {
                isScan = false;
                BtnScan.Text = "停止";
                BtnUpdate.Enabled = false;
                TbController1.Text = "";
                TbHardware1.Text = "";
                TbSoftware1.Text = "";
                TbController2.Text = "";
                TbHardware2.Text = "";
                TbSoftware2.Text = "";
                TbController3.Text = "";
                TbHardware3.Text = "";
                TbSoftware3.Text = "";
                TbController4.Text = "";
                TbHardware4.Text = "";
                TbSoftware4.Text = "";
                TbController5.Text = "";
                TbHardware5.Text = "";
                TbSoftware5.Text = "";
                TbController6.Text = "";
                TbHardware6.Text = "";
                TbSoftware6.Text = "";
                TbController7.Text = "";
                TbHardware7.Text = "";
                TbSoftware7.Text = "";
                TbController8.Text = "";
                TbHardware8.Text = "";
                TbSoftware8.Text = "";
            }
            else
            {
                isScan = true;
                BtnScan.Text = "扫描";
                // FirmwareList is filled only by DoSplit in BtnStart_Click. So this enables the
                // button only after an earlier run split firmware into more than five packets,
                // that is, over 5120 bytes at 1024-byte packets, and while a version is listed.
                if (FirmwareList.Count > 5 && CbFirmware.Items.Count > 0)
                {
                    BtnUpdate.Enabled = true;
                }
            }
        }
        private delegate void Dele_OnChannelChange(object sender, EventArgs e);
        /// <summary>
        /// Moves onto the UI thread with Invoke. Then, only when info.level is false, it checks and
        /// enables the box of each present channel and unchecks and disables the rest. After that
        /// it takes real_channels[0] and m_channels from the event.
        /// </summary>
        public void OnChannelChange(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Dele_OnChannelChange(OnChannelChange), sender, e);
            }
            else
            {
                ChannelChangeEvent info = e as ChannelChangeEvent;
                if (!info.level)
                {
                    CbCh1.Checked = info.Channels[0];
                    CbCh1.Enabled = info.Channels[0];
                    CbCh2.Checked = info.Channels[1];
                    CbCh2.Enabled = info.Channels[1];
                    CbCh3.Checked = info.Channels[2];
                    CbCh3.Enabled = info.Channels[2];
                    CbCh4.Checked = info.Channels[3];
                    CbCh4.Enabled = info.Channels[3];
                    CbCh5.Checked = info.Channels[4];
                    CbCh5.Enabled = info.Channels[4];
                    CbCh6.Checked = info.Channels[5];
                    CbCh6.Enabled = info.Channels[5];
                    CbCh7.Checked = info.Channels[6];
                    CbCh7.Enabled = info.Channels[6];
                    CbCh8.Checked = info.Channels[7];
                    CbCh8.Enabled = info.Channels[7];
                    real_channels[0] = info.Channel_num;
                    // Assigned after the checkboxes, whose handlers write into the previous array
                    // first; the result is that m_channels equals info.Channels.
                    m_channels = info.Channels;
                }
            }
        }

        private delegate void Dele_OnDeviceChange(object sender, EventArgs e);
        /// <summary>
        /// Ignored while the form is hidden or disposed. BtnScan follows the connection state. A
        /// disconnect during a scan puts the scan button back to its start state and tells parent
        /// to stop scanning.
        /// </summary>
        public void OnDeviceChange(object sender, EventArgs e)
        {
            //不可见和已销毁不处理
            if (Visible && !IsDisposed)
            {
                //跨线程处理
                if (InvokeRequired)
                {
                    this.Invoke(new Dele_OnDeviceChange(OnDeviceChange), sender, e);
                }
                else
                {
                    DeviceChangeEvent info = e as DeviceChangeEvent;
                    BtnScan.Enabled = info.IsConnected;
                    if (!info.IsConnected&&begin_button)
                    {                    
                        begin_button = false;
                        isScan = true;
                        BtnScan.Text = "扫描";
                        // Same arguments a stop click passes, since a stop click sends isScan
                        // while it is false.
                        parent.ScanChannel(false, true);
                    }                    
                    
                    
                }
            }
        }
        private delegate void Dele_OnInfoChange(object sender, EventArgs e);
        /// <summary>
        /// Ignored while hidden or disposed. Only which_level 3 is handled: the new info is stored,
        /// the grid blanked and then refilled by InitData. clear_mune must run first because
        /// InitData's fallback texts depend on whether each box is already empty.
        /// </summary>
        public void OnInfoChange(object sender, EventArgs e)
        {
            //不可见和已销毁不处理
            if (Visible && !IsDisposed)
            {
                //跨线程处理
                if (InvokeRequired)
                {
                    this.Invoke(new Dele_OnInfoChange(OnInfoChange), sender, e);
                }
                else
                {
                    InfoChangeEvent info = e as InfoChangeEvent;
                    if (info != null)
                    {
                        switch (info.which_level)                                             //0为设备 1为通道 2为一级模式 3为二级模式 4为三级模式
                        {
                            case 3://二级模式
                                {
                                    escInfo = info.Info;
                                    clear_mune();

                                    InitData();
                                }
                                break;
                        }
                    }
                }
            }
        }
        private delegate void Dele_InitData();
        /// <summary>
        /// Fills the grid from escInfo and records the per-channel strings. It reports channels
        /// whose type, hardware or firmware differs from the most common value, picks the reference
        /// channel and loads the matching firmware list. Any exception is logged and stops the fill
        /// where it happened, leaving the rest of the grid as it was.
        /// </summary>
        private void InitData()
        {
            if (InvokeRequired)
            {
                this.Invoke(new Dele_InitData(InitData));
            }
            else
            {
                try
                {
                    if (escInfo != null)
                    {
                        TbController1.Text = escInfo.Controller[0];
                        TbHardware1.Text = escInfo.Hardware[0];
                        // Firmware is shown only when RegexUtils.IsNumAndEnCh accepts it.
                        // Otherwise "IMAGE-BREAK" appears when the box is empty and the channel is
                        // checked, or when the box already holds text; an empty box on an
                        // unchecked channel stays empty. The same three cases apply to Boot with
                        // "Unknown", and to every channel below.
                        if (RegexUtils.IsNumAndEnCh(escInfo.Firmware[0]))
                        {
                            TbSoftware1.Text = escInfo.Firmware[0];
                        }                        
                        else if(TbSoftware1.Text == ""&&CbCh1.Checked)
                        {
                            TbSoftware1.Text = "IMAGE-BREAK";
                        }
                        else if(TbSoftware1.Text != "")
                        {
                            TbSoftware1.Text = "IMAGE-BREAK";
                        }
                        if (RegexUtils.IsNumAndEnCh(escInfo.Boot[0]))
                        {
                            UIDBox1.Text = escInfo.Boot[0];
                        }
                        else if (UIDBox1.Text == "" && CbCh1.Checked)
                        {
                            UIDBox1.Text = "Unknown";
                        }
                        else if (UIDBox1.Text != "")
                        {
                            UIDBox1.Text = "Unknown";
                        }
                        // The unique code is copied with no check.
                        RUIDBox1.Text = escInfo.UUID[0];

                        TbController2.Text = escInfo.Controller[1];
                        TbHardware2.Text = escInfo.Hardware[1];
                        if (RegexUtils.IsNumAndEnCh(escInfo.Firmware[1]))
                        {
                            TbSoftware2.Text = escInfo.Firmware[1];
                        }
                        else if (TbSoftware2.Text == "" && CbCh2.Checked)
                        {
                            TbSoftware2.Text = "IMAGE-BREAK";
                        }
                        else if (TbSoftware2.Text != "")
                        {
                            TbSoftware2.Text = "IMAGE-BREAK";
                        }
                        if (RegexUtils.IsNumAndEnCh(escInfo.Boot[1]))
                        {
                            UIDBox2.Text = escInfo.Boot[1];
                        }
                        else if (UIDBox2.Text == "" && CbCh2.Checked)
                        {
                            UIDBox2.Text = "Unknown";
                        }
                        else if (UIDBox2.Text != "")
                        {
                            UIDBox2.Text = "Unknown";
                        }
                        RUIDBox2.Text = escInfo.UUID[1];
                        TbController3.Text = escInfo.Controller[2];
                        TbHardware3.Text = escInfo.Hardware[2];
                        if (RegexUtils.IsNumAndEnCh(escInfo.Firmware[2]))
                        {
                            TbSoftware3.Text = escInfo.Firmware[2];
                        }
                        else if (TbSoftware3.Text == "" && CbCh3.Checked)
                        {
                            TbSoftware3.Text = "IMAGE-BREAK";
                        }
                        else if (TbSoftware3.Text != "")
                        {
                            TbSoftware3.Text = "IMAGE-BREAK";
                        }
                        if (RegexUtils.IsNumAndEnCh(escInfo.Boot[2]))
                        {
                            UIDBox3.Text = escInfo.Boot[2];
                        }
                        else if (UIDBox3.Text == "" && CbCh3.Checked)
                        {
                            UIDBox3.Text = "Unknown";
                        }
                        else if (UIDBox3.Text != "")
                        {
                            UIDBox3.Text = "Unknown";
                        }
                        RUIDBox3.Text = escInfo.UUID[2];
                        TbController4.Text = escInfo.Controller[3];
                        TbHardware4.Text = escInfo.Hardware[3];
                        if (RegexUtils.IsNumAndEnCh(escInfo.Firmware[3]))
                        {
                            TbSoftware4.Text = escInfo.Firmware[3];
                        }
                        else if (TbSoftware4.Text == "" && CbCh4.Checked)
                        {
                            TbSoftware4.Text = "IMAGE-BREAK";
                        }
                        else if (TbSoftware4.Text != "")
                        {
                            TbSoftware4.Text = "IMAGE-BREAK";
                        }
                        if (RegexUtils.IsNumAndEnCh(escInfo.Boot[3]))
                        {
                            UIDBox4.Text = escInfo.Boot[3];
                        }
                        else if (UIDBox4.Text == "" && CbCh4.Checked)
                        {
                            UIDBox4.Text = "Unknown";
                        }
                        else if (UIDBox4.Text != "")
                        {
                            UIDBox4.Text = "Unknown";
                        }
                        RUIDBox4.Text = escInfo.UUID[3];

                        TbController5.Text = escInfo.Controller[4];
                        TbHardware5.Text = escInfo.Hardware[4];
                        if (RegexUtils.IsNumAndEnCh(escInfo.Firmware[4]))
                        {
                            TbSoftware5.Text = escInfo.Firmware[4];
                        }
                        else if (TbSoftware5.Text == "" && CbCh5.Checked)
                        {
                            TbSoftware5.Text = "IMAGE-BREAK";
                        }
                        else if (TbSoftware5.Text != "")
                        {
                            TbSoftware5.Text = "IMAGE-BREAK";
                        }
                        if (RegexUtils.IsNumAndEnCh(escInfo.Boot[4]))
                        {
                            UIDBox5.Text = escInfo.Boot[4];
                        }
                        else if (UIDBox5.Text == "" && CbCh5.Checked)
                        {
                            UIDBox5.Text = "Unknown";
                        }
                        else if (UIDBox5.Text != "")
                        {
                            UIDBox5.Text = "Unknown";
                        }
                        RUIDBox5.Text = escInfo.UUID[4];
                        TbController6.Text = escInfo.Controller[5];
                        TbHardware6.Text = escInfo.Hardware[5];
                        if (RegexUtils.IsNumAndEnCh(escInfo.Firmware[5]))
                        {
                            TbSoftware6.Text = escInfo.Firmware[5];
                        }
                        else if (TbSoftware6.Text == "" && CbCh6.Checked)
                        {
                            TbSoftware6.Text = "IMAGE-BREAK";
                        }
                        else if (TbSoftware6.Text != "")
                        {
                            TbSoftware6.Text = "IMAGE-BREAK";
                        }
                        if (RegexUtils.IsNumAndEnCh(escInfo.Boot[5]))
                        {
                            UIDBox6.Text = escInfo.Boot[5];
                        }
                        else if (UIDBox6.Text == "" && CbCh6.Checked)
                        {
                            UIDBox6.Text = "Unknown";
                        }
                        else if (UIDBox6.Text != "")
                        {
                            UIDBox6.Text = "Unknown";
                        }
                        RUIDBox6.Text = escInfo.UUID[5];
                        TbController7.Text = escInfo.Controller[6];
                        TbHardware7.Text = escInfo.Hardware[6];
                        if (RegexUtils.IsNumAndEnCh(escInfo.Firmware[6]))
                        {
                            TbSoftware7.Text = escInfo.Firmware[6];
                        }
                        else if (TbSoftware7.Text == "" && CbCh7.Checked)
                        {
                            TbSoftware7.Text = "IMAGE-BREAK";
                        }
                        else if (TbSoftware7.Text != "")
                        {
                            TbSoftware7.Text = "IMAGE-BREAK";
                        }
                        if (RegexUtils.IsNumAndEnCh(escInfo.Boot[6]))
                        {
                            UIDBox7.Text = escInfo.Boot[6];
                        }
                        else if (UIDBox7.Text == "" && CbCh7.Checked)
                        {
                            UIDBox7.Text = "Unknown";
                        }
                        else if (UIDBox7.Text != "")
                        {
                            UIDBox7.Text = "Unknown";
                        }
                        RUIDBox7.Text = escInfo.UUID[6];
                        TbController8.Text = escInfo.Controller[7];
                        TbHardware8.Text = escInfo.Hardware[7];
                        if (RegexUtils.IsNumAndEnCh(escInfo.Firmware[7]))
                        {
                            TbSoftware8.Text = escInfo.Firmware[7];
                        }
                        else if (TbSoftware8.Text == "" && CbCh8.Checked)
                        {
                            TbSoftware8.Text = "IMAGE-BREAK";
                        }
                        else if (TbSoftware8.Text != "")
                        {
                            TbSoftware8.Text = "IMAGE-BREAK";
                        }
                        if (RegexUtils.IsNumAndEnCh(escInfo.Boot[7]))
                        {
                            UIDBox8.Text = escInfo.Boot[7];
                        }
                        else if (UIDBox8.Text == "" && CbCh8.Checked)
                        {
                            UIDBox8.Text = "Unknown";
                        }
                        else if (UIDBox8.Text != "")
                        {
                            UIDBox8.Text = "Unknown";
                        }
                        RUIDBox8.Text = escInfo.UUID[7];
                        for (int i = 0; i < 8; i++)
                        {
                            Controller_group[i] = escInfo.Controller[i];
                        }
                        for (int i = 0; i < 8; i++)
                        {
                            TbHardware_group[i] = escInfo.Hardware[i];
                        }

                        // Read back from the boxes, so these hold the substituted texts rather
                        // than the raw firmware values.
                        TbSoftware_group[0] = TbSoftware1.Text;
                        TbSoftware_group[1] = TbSoftware2.Text;
                        TbSoftware_group[2] = TbSoftware3.Text;
                        TbSoftware_group[3] = TbSoftware4.Text;
                        TbSoftware_group[4] = TbSoftware5.Text;
                        TbSoftware_group[5] = TbSoftware6.Text;
                        TbSoftware_group[6] = TbSoftware7.Text;
                        TbSoftware_group[7] = TbSoftware8.Text;

                        int[] group_size = new int[8];

                        bool[] referenceFound = new bool[2];

                        int con_loca = 0;
                        int har_loca = 0;
                        for (int i = 0; i < 8; i++)
                        {
                            soft_group[i] = TbSoftware_group[i];
                        }
                        // group_size[i] counts the channels whose type equals channel i's, itself
                        // included; empty strings score 0. Types A, A, B, "" and the rest empty,
                        // for example, give 2, 2, 1, 0 and zeros.
                        for (int i = 0; i < 8; i++)
                        {
                            for (int j = 0; j < 8; j++)
                            {
                                if (Controller_group[i] == Controller_group[j] && Controller_group[i] != "")
                                {
                                    group_size[i]++;
                                }
                            }
                        }
                        for (int i = 0; i < 8; i++)
                        {
                            // Channels below the largest count are reported, and the first
                            // non-empty channel at the largest count becomes the reference. In the
                            // example channel 3 is reported and channel 1 is the reference. With a
                            // tie such as A, B, every non-empty channel is at the maximum, none is
                            // reported and the first of them is chosen.
                            if (group_size[i] != group_size.Max() && Controller_group[i] != "")
                            {
                                Display_info("第" + (i + 1).ToString() + "通道设备类型和其他不同");
                            }
                            else
                            {
                                if (Controller_group[i] != "")
                                {
                                    if (!referenceFound[0])
                                    {
                                        con_loca = i;
                                        referenceFound[0] = true;
                                    }
                                }
                            }
                        }
                        // Same counting for hardware; its reference index is used only when no
                        // channel has a type.
                        Array.Clear(group_size, 0, 8);
                        for (int i = 0; i < 8; i++)
                        {
                            for (int j = 0; j < 8; j++)
                            {
                                if (TbHardware_group[i] == TbHardware_group[j] && TbHardware_group[i] != "")
                                {
                                    group_size[i]++;
                                }
                            }
                        }
                        for (int i = 0; i < 8; i++)
                        {
                            if (group_size[i] != group_size.Max() && TbHardware_group[i] != "")
                            {
                                Display_info("第" + (i + 1).ToString() + "通道硬件版本和其他不同");
                            }
                            else
                            {
                                if (TbHardware_group[i] != "")
                                {
                                    if (!referenceFound[1])
                                    {
                                        har_loca = i;
                                        referenceFound[1] = true;
                                    }
                                }
                            }
                        }
                        Array.Clear(group_size, 0, 8);
                        for (int i = 0; i < 8; i++)
                        {
                            for (int j = 0; j < 8; j++)
                            {
                                if (TbSoftware_group[i] == TbSoftware_group[j] && TbSoftware_group[i] != "")
                                {
                                    group_size[i]++;
                                }
                            }
                        }
                        // Firmware groups only produce messages; they do not affect the reference.
                        for (int i = 0; i < 8; i++)
                        {
                            if (group_size[i] != group_size.Max() && TbSoftware_group[i] != "")
                            {
                                Display_info("第" + (i + 1).ToString() + "通道软件版本和其他不同");
                            }
                        }

                        // All three reference values come from the type reference channel, so
                        // max_har is that channel's hardware even when another hardware is more
                        // common.
                        if (referenceFound[0])
                        {
                            max_con = Controller_group[con_loca];
                            max_har = TbHardware_group[con_loca];
                            max_soft = TbSoftware_group[con_loca];
                            textBox1.Text = max_con + "  、  " + max_har;
                            // The list is looked up by the reference channel's type, hardware and
                            // current firmware text.
                            List<string> firmwareList = parent.GetFirmwareList(Controller_group[con_loca], TbHardware_group[con_loca], TbSoftware_group[con_loca]);
                            log.Debug("FirmwareList    Controller: " + Controller_group[con_loca] + " Hardware: " + TbHardware_group[con_loca] + " Firmware: " + TbSoftware_group[con_loca]);
                            CbFirmware.DataSource = firmwareList;
                            // With no matching firmware, BtnUpdate stays disabled from clear_mune.
                            if (firmwareList.Count == 0)
                            {
                                log.Debug("无获取到固件列表");
                                return;
                            }
                            // The first listed version becomes the selection.
                            CbFirmware.Text = firmwareList[0];
                            BtnUpdate.Enabled = true;

                            con_loca = 0;
                        }
                        else if (referenceFound[1])
                        {
                            // Used only when every type string is empty but some hardware string
                            // is not.
                            max_con = Controller_group[har_loca];
                            max_har = TbHardware_group[har_loca];
                            max_soft = TbSoftware_group[har_loca];
                            textBox1.Text = max_con + "  、  " + max_har;
                            List<string> firmwareList = parent.GetFirmwareList(Controller_group[har_loca], TbHardware_group[har_loca], TbSoftware_group[har_loca]);
                            log.Debug("FirmwareList    Controller: " + Controller_group[har_loca] + " Hardware: " + TbHardware_group[har_loca] + " Firmware: " + TbSoftware_group[har_loca]);
                            CbFirmware.DataSource = firmwareList;
                            if (firmwareList.Count == 0)
                            {
                                log.Debug("无获取到固件列表");
                                return;
                            }
                            CbFirmware.Text = firmwareList[0];
                            BtnUpdate.Enabled = true;
                        }
                    }
                    else
                    {
                        // With no escInfo the grid is blanked and update disabled.
                        clear_mune();
                    }
                }
                catch (Exception ex)
                {
                    // Only the exception message is logged.
                    log.Error(ex.Message);
                }

            }
        }

        /// <summary>
        /// Empties the type, hardware, firmware and boot columns and the firmware choice, and
        /// disables update until a choice is listed again. The RUIDBox column, the checkboxes and
        /// escInfo are left as they are.
        /// </summary>
        public void clear_mune()
        {
            //span 1-1
            TbController1.Text = "";
            TbHardware1.Text = "";
            TbSoftware1.Text = "";
            UIDBox1.Text = "";
            //span 2-1
            TbController2.Text = "";
            TbHardware2.Text = "";
            TbSoftware2.Text = "";
            UIDBox2.Text = "";
            //span 3-1
            TbController3.Text = "";
            TbHardware3.Text = "";
            TbSoftware3.Text = "";
            UIDBox3.Text = "";
            //span 4-1
            TbController4.Text = "";
            TbHardware4.Text = "";
            TbSoftware4.Text = "";
            UIDBox4.Text = "";
            //span 5-1
            TbController5.Text = "";
            TbHardware5.Text = "";
            TbSoftware5.Text = "";
            UIDBox5.Text = "";
            //span 6-1
            TbController6.Text = "";
            TbHardware6.Text = "";
            TbSoftware6.Text = "";
            UIDBox6.Text = "";
            //span 7-1
            TbController7.Text = "";
            TbHardware7.Text = "";
            TbSoftware7.Text = "";
            UIDBox7.Text = "";
            //span 8-1
            TbController8.Text = "";
            TbHardware8.Text = "";
            TbSoftware8.Text = "";
            UIDBox8.Text = "";
            // Unbinding empties the list before the text is cleared.
            CbFirmware.DataSource = null;
            CbFirmware.Text = "";
            BtnUpdate.Enabled = false;
        }

        /// <summary>
        /// Unchecks and disables all eight channel boxes. Unchecking a checked box also clears its
        /// m_channels entry through CbCh_CheckedChanged.
        /// </summary>
        private void InitChannel()
        {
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
        private delegate void change_mode(object sender, System.EventArgs e);
        /// <summary>
        /// Moves onto the UI thread with Invoke. A clearescinfoEvent with flag set blanks the grid
        /// and disables all channels; any other argument is ignored.
        /// </summary>
        public void change_mode_fun(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                this.Invoke(new change_mode(change_mode_fun), sender, e);
            }
            else
            {
                clearescinfoEvent info = e as clearescinfoEvent;
                if (info != null)
                {
                    if (info.flag)
                    {
                        clear_mune();
                        InitChannel();
                    }
                }
            }
        }

        /// <summary>
        /// Raises UpdateEvent with the message; with no subscriber the null-conditional call does
        /// nothing. update_process also calls it from inside the ProgressBox delegate.
        /// </summary>
        public void Display_info(string msg)
        {
            UpdateEvent?.Invoke(this, new UpdateMsgChangeEvent { Msg = msg });
        }

        /// <summary>
        /// Passes locked on to frmFirmware1.Lock_mune_fun. BtnStart_Click sends true before
        /// flashing and false afterwards.
        /// </summary>
        public void Lock_other_mode(bool locked)
        {
            LockEvent?.Invoke(this, new modelockevent() { now_mode = 10, order = locked });
        }
        //擦除FLASH
        private void GoClearFlash()
        {
            // Sets ResultType to 3, then builds the 7-byte erase frame: 0xF5, 0x01, 0xFE, command
            // 0x03, 0x00, and the CRC-16 of the first five bytes in bytes 5 and 6. It goes out as
            // one buffer with false as the second Send argument, unlike the 62-byte data reports.
            ResultType = 3;
            byte[] ClearPageTable = new byte[7];
            ClearPageTable[0x00] = 0xF5;
            ClearPageTable[0x01] = (byte)(0x00 | TargetType);
            ClearPageTable[0x02] = (byte)~ClearPageTable[1];
            ClearPageTable[0x03] = 0x03;
            ClearPageTable[0x04] = 0;
            byte[] crc = CRC.Calculate16(ClearPageTable, 0, ClearPageTable.Length - 2);
            ClearPageTable[0x05] = crc[0];
            ClearPageTable[0x06] = crc[1];
            parent.Hid.Send(ClearPageTable, false);

        }
        //结束传输指令
        private void GoEnd()
        {
            // Sends the end frame in one 62-byte report. It holds a header with command 0x07,
            // length 16 and packet 0, the last 16 bytes of FirmwareBuf at bytes 9 to 24, and the
            // CRC-16 of bytes 0 to 24 at bytes 25 and 26. Byte 60 is 0x80, marking a single last
            // report, and byte 61 is 27, the 9 + 16 + 2 valid bytes. A FirmwareBuf shorter than 16
            // bytes makes BlockCopy throw.
            byte[] arr = new byte[62];
            arr[0x00] = 0xF5;
            arr[0x01] = (byte)(0x20 | TargetType);
            arr[0x02] = (byte)~arr[0x01];
            arr[0x03] = 0x07;
            arr[0x04] = 0x00;
            arr[0x05] = 16;
            arr[0x06] = 0x00;
            arr[0x07] = 0x00;
            arr[0x08] = 0x00;
            Buffer.BlockCopy(FirmwareBuf, FirmwareBuf.Length - 16, arr, 9, 16);

            byte[] crc = CRC.Calculate16(arr, 0, 25);
            arr[25] = crc[0];
            arr[26] = crc[1];
            arr[60] = 0x80;
            arr[61] = 27;
            parent.Hid.Send(arr, false);
        }
        /// <summary>
        /// _controlfp from the msvcr100 C runtime, called with the cdecl convention; it sets the
        /// floating-point control word under a mask.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("msvcr100",
        CallingConvention =
        System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int _controlfp(int n, int mask);

        /// <summary>
        /// Get_updata calls this right after the native GetFirmwares call returns. The value and
        /// mask are passed as they stand.
        /// </summary>
        internal void ResetFPCR()
        {
            _controlfp(0x9001F, 0xFFFFF);
        }
        /// <summary>
        /// Loads the firmware named version for the current reference type and hardware (max_con,
        /// max_har) into FirmwareBuf. It returns false after a Display_info message when no row
        /// matches or the parser returns another code. It also returns false on any exception,
        /// which is reported as "no such firmware".
        /// </summary>
        public bool Get_updata(string version)
        {
            // The database is chosen from max_con, so InitData must have set a reference before
            // any load.
            SQLiteHelper db = new SQLiteHelper(Tools.GetConnStr(max_con));
            // Values are inlined as quoted literals, and doubling single quotes keeps a quote
            // inside a value from ending its literal. The three filters pair up by position:
            // c.title with max_con, b.name with max_har, a.version with version.
            DataTable dt = db.GetTable("software a left join controller b on a.controller_key=b.key left join splash c on b.splash_key=c.key",
            new string[] { "*" }, new string[] { "c.title", "b.name", "a.version" }, new string[] { "=", "=", "=" }, new string[] { "'" + max_con?.Replace("'", "''") + "'", "'" + max_har?.Replace("'", "''") + "'", "'" + version?.Replace("'", "''") + "'" });

            byte[] BinaryPackets = null;
            byte[] UserAppAndConfig = null;

            if (dt.Rows.Count > 0)
            {
                // Only the first matching row is used: column 10 holds the blob handed to
                // GetFirmwares and column 1 the path string. The query and these reads run before
                // the try, so an exception there leaves this method instead of reaching the catch.
                byte[] info = (byte[])dt.Rows[0][10];
                try
                {
                    // GetFirmwares gets a one-byte buffer here; on success the app image is read
                    // from app.bin instead.
                    UserAppAndConfig = new byte[1];
                    int parseResult = GetFirmwares((string)dt.Rows[0][1], false, info.Length, UserAppAndConfig, info);
                    ResetFPCR();
                    switch (parseResult)
                    {
                        case 6:
                            string link_path = System.Environment.CurrentDirectory + "/" + "link.bin";
                            BinaryPackets = parent.Read(link_path);
                            //检查首部是否是BOOT
                            string app_path = System.Environment.CurrentDirectory + "/" + "app.bin";
                            UserAppAndConfig = parent.Read(app_path);
                            int nonZeroIndex;
                            // The first ten bytes of link.bin decide the layout, and any non-zero
                            // byte among them means a boot image is present. A file shorter than
                            // ten bytes throws and ends in the catch below.
                            for (nonZeroIndex = 0; nonZeroIndex < 10; ++nonZeroIndex)
                            {
                                if (BinaryPackets[nonZeroIndex] != 0)//BOOT已经存在，则正常添加
                                {
                                    break;
                                }
                            }
                            //FirmwareBuf
                            if (nonZeroIndex < 10)
                            {
                                // With boot, link.bin is followed by app.bin; 4096 and 20000
                                // bytes, for example, give 24096.
                                FirmwareBuf = new byte[UserAppAndConfig.Length + BinaryPackets.Length];
                                Array.Copy(BinaryPackets, 0, FirmwareBuf, 0, BinaryPackets.Length);
                                Array.Copy(UserAppAndConfig, 0, FirmwareBuf, BinaryPackets.Length, UserAppAndConfig.Length);
                            }
                            else//不存在BOOT则抛弃HASH值跳过一代BOOT
                            {
                                // Without boot, app.bin loses its last 17 bytes; 20000 bytes, for
                                // example, give 19983. A file under 17 bytes throws and is caught.
                                FirmwareBuf = new byte[UserAppAndConfig.Length - 17];
                                Array.Copy(UserAppAndConfig, 0, FirmwareBuf, 0, UserAppAndConfig.Length - 17);
                            }
                            return true;
                        case 1:
                            Display_info("固件读取失败 : 长度错误");
                            break;
                        case 2:
                            Display_info("固件读取失败 : HASH错误");
                            break;
                        case 3:
                            Display_info("固件读取失败 : HTOD错误");
                            break;
                        default:
                            Display_info("固件读取失败");
                            break;
                    }
                    // Codes 1, 2 and 3 and any other value but 6 show their message and end here.
                    return false;
                }
                catch (Exception)
                {
                    Display_info("固件读取失败 : 无此固件");
                    return false;
                }

            }
            else
            {
                Display_info("固件读取失败 : 无此固件");
                return false;
            }
        }

        /// <summary>
        /// Disposes the designer components, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a table of 6 columns and 11 rows. Row 0 has the column headings, rows 1 to 8
        /// the channels, row 9 the scan and update buttons with the firmware list, and row 10 the
        /// reference text. It also sets checkbox Tags "0" to "7" and wires both buttons and all
        /// eight CheckedChanged events.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox3 = new GroupBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.textBox1 = new TextBox();
            this.CbFirmware = new ComboBox();
            this.label15 = new Label();
            this.RUIDBox8 = new TextBox();
            this.label5 = new Label();
            this.RUIDBox7 = new TextBox();
            this.RUIDBox6 = new TextBox();
            this.RUIDBox5 = new TextBox();
            this.BtnUpdate = new Button();
            this.RUIDBox4 = new TextBox();
            this.RUIDBox3 = new TextBox();
            this.RUIDBox2 = new TextBox();
            this.BtnScan = new Button();
            this.RUIDBox1 = new TextBox();
            this.label1 = new Label();
            this.UIDBox8 = new TextBox();
            this.UIDBox7 = new TextBox();
            this.UIDBox6 = new TextBox();
            this.UIDBox5 = new TextBox();
            this.UIDBox4 = new TextBox();
            this.UIDBox3 = new TextBox();
            this.UIDBox2 = new TextBox();
            this.UIDBox1 = new TextBox();
            this.TbSoftware4 = new TextBox();
            this.TbSoftware8 = new TextBox();
            this.TbSoftware7 = new TextBox();
            this.TbSoftware6 = new TextBox();
            this.TbSoftware5 = new TextBox();
            this.TbSoftware3 = new TextBox();
            this.TbSoftware2 = new TextBox();
            this.TbSoftware1 = new TextBox();
            this.TbHardware5 = new TextBox();
            this.TbHardware8 = new TextBox();
            this.TbHardware7 = new TextBox();
            this.TbHardware6 = new TextBox();
            this.TbHardware4 = new TextBox();
            this.TbHardware3 = new TextBox();
            this.TbHardware2 = new TextBox();
            this.TbHardware1 = new TextBox();
            this.TbController6 = new TextBox();
            this.TbController7 = new TextBox();
            this.TbController5 = new TextBox();
            this.TbController4 = new TextBox();
            this.TbController3 = new TextBox();
            this.TbController2 = new TextBox();
            this.label6 = new Label();
            this.CbCh1 = new CheckBox();
            this.TbController1 = new TextBox();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.CbCh7 = new CheckBox();
            this.CbCh8 = new CheckBox();
            this.CbCh6 = new CheckBox();
            this.CbCh5 = new CheckBox();
            this.CbCh4 = new CheckBox();
            this.CbCh3 = new CheckBox();
            this.CbCh2 = new CheckBox();
            this.TbController8 = new TextBox();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.AutoSize = true;
            this.groupBox3.Controls.Add(this.tableLayoutPanel1);
            this.groupBox3.Dock = DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new Padding(8);
            this.groupBox3.Size = new System.Drawing.Size(1418, 564);
            this.groupBox3.TabIndex = 36;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "设备信息";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.Controls.Add(this.textBox1, 4, 10);
            this.tableLayoutPanel1.Controls.Add(this.CbFirmware, 4, 9);
            this.tableLayoutPanel1.Controls.Add(this.label15, 2, 10);
            this.tableLayoutPanel1.Controls.Add(this.RUIDBox8, 5, 8);
            this.tableLayoutPanel1.Controls.Add(this.label5, 3, 9);
            this.tableLayoutPanel1.Controls.Add(this.RUIDBox7, 5, 7);
            this.tableLayoutPanel1.Controls.Add(this.RUIDBox6, 5, 6);
            this.tableLayoutPanel1.Controls.Add(this.RUIDBox5, 5, 5);
            this.tableLayoutPanel1.Controls.Add(this.BtnUpdate, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.RUIDBox4, 5, 4);
            this.tableLayoutPanel1.Controls.Add(this.RUIDBox3, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.RUIDBox2, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.BtnScan, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.RUIDBox1, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.UIDBox8, 4, 8);
            this.tableLayoutPanel1.Controls.Add(this.UIDBox7, 4, 7);
            this.tableLayoutPanel1.Controls.Add(this.UIDBox6, 4, 6);
            this.tableLayoutPanel1.Controls.Add(this.UIDBox5, 4, 5);
            this.tableLayoutPanel1.Controls.Add(this.UIDBox4, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.UIDBox3, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.UIDBox2, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.UIDBox1, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.TbSoftware4, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.TbSoftware8, 3, 8);
            this.tableLayoutPanel1.Controls.Add(this.TbSoftware7, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.TbSoftware6, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.TbSoftware5, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.TbSoftware3, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.TbSoftware2, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.TbSoftware1, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.TbHardware5, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.TbHardware8, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.TbHardware7, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.TbHardware6, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.TbHardware4, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.TbHardware3, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.TbHardware2, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.TbHardware1, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.TbController6, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.TbController7, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.TbController5, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.TbController4, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.TbController3, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.TbController2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label6, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.CbCh1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.TbController1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label4, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.CbCh7, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.CbCh8, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.CbCh6, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.CbCh5, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.CbCh4, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.CbCh3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.CbCh2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.TbController8, 1, 8);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 29);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 11;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 9.090909F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 9.090909F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 9.090909F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 9.090909F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 9.090909F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 9.090909F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 9.090909F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 9.090909F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 9.090909F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 9.090909F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 9.090909F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1402, 527);
            this.tableLayoutPanel1.TabIndex = 63;
            // 
            // textBox1
            // 
            this.textBox1.Anchor = AnchorStyles.None;
            this.tableLayoutPanel1.SetColumnSpan(this.textBox1, 2);
            this.textBox1.Location = new System.Drawing.Point(967, 484);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(400, 28);
            this.textBox1.TabIndex = 62;
            // 
            // CbFirmware
            // 
            this.CbFirmware.Anchor = AnchorStyles.None;
            this.tableLayoutPanel1.SetColumnSpan(this.CbFirmware, 2);
            this.CbFirmware.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbFirmware.FormattingEnabled = true;
            this.CbFirmware.Location = new System.Drawing.Point(967, 433);
            this.CbFirmware.Name = "CbFirmware";
            this.CbFirmware.Size = new System.Drawing.Size(400, 26);
            this.CbFirmware.TabIndex = 57;
            // 
            // label15
            // 
            this.label15.Anchor = AnchorStyles.None;
            this.label15.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.label15, 2);
            this.label15.Location = new System.Drawing.Point(551, 489);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(296, 18);
            this.label15.TabIndex = 61;
            this.label15.Text = "当前固件对应设备类型、硬件版本：";
            // 
            // RUIDBox8
            // 
            this.RUIDBox8.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.RUIDBox8.Location = new System.Drawing.Point(1168, 385);
            this.RUIDBox8.Name = "RUIDBox8";
            this.RUIDBox8.ReadOnly = true;
            this.RUIDBox8.Size = new System.Drawing.Size(231, 28);
            this.RUIDBox8.TabIndex = 69;
            // 
            // label5
            // 
            this.label5.Anchor = AnchorStyles.None;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(775, 437);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 18);
            this.label5.TabIndex = 58;
            this.label5.Text = "可用版本";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // RUIDBox7
            // 
            this.RUIDBox7.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.RUIDBox7.Location = new System.Drawing.Point(1168, 338);
            this.RUIDBox7.Name = "RUIDBox7";
            this.RUIDBox7.ReadOnly = true;
            this.RUIDBox7.Size = new System.Drawing.Size(231, 28);
            this.RUIDBox7.TabIndex = 68;
            // 
            // RUIDBox6
            // 
            this.RUIDBox6.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.RUIDBox6.Location = new System.Drawing.Point(1168, 291);
            this.RUIDBox6.Name = "RUIDBox6";
            this.RUIDBox6.ReadOnly = true;
            this.RUIDBox6.Size = new System.Drawing.Size(231, 28);
            this.RUIDBox6.TabIndex = 67;
            // 
            // RUIDBox5
            // 
            this.RUIDBox5.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.RUIDBox5.Location = new System.Drawing.Point(1168, 244);
            this.RUIDBox5.Name = "RUIDBox5";
            this.RUIDBox5.ReadOnly = true;
            this.RUIDBox5.Size = new System.Drawing.Size(231, 28);
            this.RUIDBox5.TabIndex = 66;
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Anchor = AnchorStyles.None;
            this.BtnUpdate.Enabled = false;
            this.BtnUpdate.Location = new System.Drawing.Point(299, 426);
            this.BtnUpdate.Name = "BtnUpdate";
            this.BtnUpdate.Size = new System.Drawing.Size(100, 40);
            this.BtnUpdate.TabIndex = 5;
            this.BtnUpdate.Text = "更新";
            this.BtnUpdate.UseVisualStyleBackColor = true;
            this.BtnUpdate.Click += new EventHandler(this.BtnStart_Click);
            // 
            // RUIDBox4
            // 
            this.RUIDBox4.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.RUIDBox4.Location = new System.Drawing.Point(1168, 197);
            this.RUIDBox4.Name = "RUIDBox4";
            this.RUIDBox4.ReadOnly = true;
            this.RUIDBox4.Size = new System.Drawing.Size(231, 28);
            this.RUIDBox4.TabIndex = 65;
            // 
            // RUIDBox3
            // 
            this.RUIDBox3.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.RUIDBox3.Location = new System.Drawing.Point(1168, 150);
            this.RUIDBox3.Name = "RUIDBox3";
            this.RUIDBox3.ReadOnly = true;
            this.RUIDBox3.Size = new System.Drawing.Size(231, 28);
            this.RUIDBox3.TabIndex = 64;
            // 
            // RUIDBox2
            // 
            this.RUIDBox2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.RUIDBox2.Location = new System.Drawing.Point(1168, 103);
            this.RUIDBox2.Name = "RUIDBox2";
            this.RUIDBox2.ReadOnly = true;
            this.RUIDBox2.Size = new System.Drawing.Size(231, 28);
            this.RUIDBox2.TabIndex = 63;
            // 
            // BtnScan
            // 
            this.BtnScan.Anchor = AnchorStyles.None;
            this.BtnScan.Location = new System.Drawing.Point(66, 426);
            this.BtnScan.Name = "BtnScan";
            this.BtnScan.Size = new System.Drawing.Size(100, 40);
            this.BtnScan.TabIndex = 1;
            this.BtnScan.Text = "扫描";
            this.BtnScan.UseVisualStyleBackColor = true;
            this.BtnScan.Click += new EventHandler(this.BtnScan_Click);
            // 
            // RUIDBox1
            // 
            this.RUIDBox1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.RUIDBox1.Location = new System.Drawing.Point(1168, 56);
            this.RUIDBox1.Name = "RUIDBox1";
            this.RUIDBox1.ReadOnly = true;
            this.RUIDBox1.Size = new System.Drawing.Size(231, 28);
            this.RUIDBox1.TabIndex = 43;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1252, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 18);
            this.label1.TabIndex = 60;
            this.label1.Text = "唯一码";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // UIDBox8
            // 
            this.UIDBox8.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.UIDBox8.Location = new System.Drawing.Point(935, 385);
            this.UIDBox8.Name = "UIDBox8";
            this.UIDBox8.ReadOnly = true;
            this.UIDBox8.Size = new System.Drawing.Size(227, 28);
            this.UIDBox8.TabIndex = 68;
            // 
            // UIDBox7
            // 
            this.UIDBox7.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.UIDBox7.Location = new System.Drawing.Point(935, 338);
            this.UIDBox7.Name = "UIDBox7";
            this.UIDBox7.ReadOnly = true;
            this.UIDBox7.Size = new System.Drawing.Size(227, 28);
            this.UIDBox7.TabIndex = 67;
            // 
            // UIDBox6
            // 
            this.UIDBox6.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.UIDBox6.Location = new System.Drawing.Point(935, 291);
            this.UIDBox6.Name = "UIDBox6";
            this.UIDBox6.ReadOnly = true;
            this.UIDBox6.Size = new System.Drawing.Size(227, 28);
            this.UIDBox6.TabIndex = 66;
            // 
            // UIDBox5
            // 
            this.UIDBox5.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.UIDBox5.Location = new System.Drawing.Point(935, 244);
            this.UIDBox5.Name = "UIDBox5";
            this.UIDBox5.ReadOnly = true;
            this.UIDBox5.Size = new System.Drawing.Size(227, 28);
            this.UIDBox5.TabIndex = 65;
            // 
            // UIDBox4
            // 
            this.UIDBox4.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.UIDBox4.Location = new System.Drawing.Point(935, 197);
            this.UIDBox4.Name = "UIDBox4";
            this.UIDBox4.ReadOnly = true;
            this.UIDBox4.Size = new System.Drawing.Size(227, 28);
            this.UIDBox4.TabIndex = 64;
            // 
            // UIDBox3
            // 
            this.UIDBox3.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.UIDBox3.Location = new System.Drawing.Point(935, 150);
            this.UIDBox3.Name = "UIDBox3";
            this.UIDBox3.ReadOnly = true;
            this.UIDBox3.Size = new System.Drawing.Size(227, 28);
            this.UIDBox3.TabIndex = 63;
            // 
            // UIDBox2
            // 
            this.UIDBox2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.UIDBox2.Location = new System.Drawing.Point(935, 103);
            this.UIDBox2.Name = "UIDBox2";
            this.UIDBox2.ReadOnly = true;
            this.UIDBox2.Size = new System.Drawing.Size(227, 28);
            this.UIDBox2.TabIndex = 62;
            // 
            // UIDBox1
            // 
            this.UIDBox1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.UIDBox1.Location = new System.Drawing.Point(935, 56);
            this.UIDBox1.Name = "UIDBox1";
            this.UIDBox1.ReadOnly = true;
            this.UIDBox1.Size = new System.Drawing.Size(227, 28);
            this.UIDBox1.TabIndex = 61;
            // 
            // TbSoftware4
            // 
            this.TbSoftware4.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.TbSoftware4.Location = new System.Drawing.Point(702, 197);
            this.TbSoftware4.Name = "TbSoftware4";
            this.TbSoftware4.ReadOnly = true;
            this.TbSoftware4.Size = new System.Drawing.Size(227, 28);
            this.TbSoftware4.TabIndex = 44;
            // 
            // TbSoftware8
            // 
            this.TbSoftware8.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.TbSoftware8.Location = new System.Drawing.Point(702, 385);
            this.TbSoftware8.Name = "TbSoftware8";
            this.TbSoftware8.ReadOnly = true;
            this.TbSoftware8.Size = new System.Drawing.Size(227, 28);
            this.TbSoftware8.TabIndex = 48;
            // 
            // TbSoftware7
            // 
            this.TbSoftware7.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.TbSoftware7.Location = new System.Drawing.Point(702, 338);
            this.TbSoftware7.Name = "TbSoftware7";
            this.TbSoftware7.ReadOnly = true;
            this.TbSoftware7.Size = new System.Drawing.Size(227, 28);
            this.TbSoftware7.TabIndex = 47;
            // 
            // TbSoftware6
            // 
            this.TbSoftware6.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.TbSoftware6.Location = new System.Drawing.Point(702, 291);
            this.TbSoftware6.Name = "TbSoftware6";
            this.TbSoftware6.ReadOnly = true;
            this.TbSoftware6.Size = new System.Drawing.Size(227, 28);
            this.TbSoftware6.TabIndex = 46;
            // 
            // TbSoftware5
            // 
            this.TbSoftware5.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.TbSoftware5.Location = new System.Drawing.Point(702, 244);
            this.TbSoftware5.Name = "TbSoftware5";
            this.TbSoftware5.ReadOnly = true;
            this.TbSoftware5.Size = new System.Drawing.Size(227, 28);
            this.TbSoftware5.TabIndex = 45;
            // 
            // TbSoftware3
            // 
            this.TbSoftware3.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.TbSoftware3.Location = new System.Drawing.Point(702, 150);
            this.TbSoftware3.Name = "TbSoftware3";
            this.TbSoftware3.ReadOnly = true;
            this.TbSoftware3.Size = new System.Drawing.Size(227, 28);
            this.TbSoftware3.TabIndex = 43;
            // 
            // TbSoftware2
            // 
            this.TbSoftware2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.TbSoftware2.Location = new System.Drawing.Point(702, 103);
            this.TbSoftware2.Name = "TbSoftware2";
            this.TbSoftware2.ReadOnly = true;
            this.TbSoftware2.Size = new System.Drawing.Size(227, 28);
            this.TbSoftware2.TabIndex = 42;
            // 
            // TbSoftware1
            // 
            this.TbSoftware1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.TbSoftware1.Location = new System.Drawing.Point(702, 56);
            this.TbSoftware1.Name = "TbSoftware1";
            this.TbSoftware1.ReadOnly = true;
            this.TbSoftware1.Size = new System.Drawing.Size(227, 28);
            this.TbSoftware1.TabIndex = 41;
            // 
            // TbHardware5
            // 
            this.TbHardware5.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.TbHardware5.Location = new System.Drawing.Point(469, 244);
            this.TbHardware5.Name = "TbHardware5";
            this.TbHardware5.ReadOnly = true;
            this.TbHardware5.Size = new System.Drawing.Size(227, 28);
            this.TbHardware5.TabIndex = 37;
            // 
            // TbHardware8
            // 
            this.TbHardware8.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.TbHardware8.Location = new System.Drawing.Point(469, 385);
            this.TbHardware8.Name = "TbHardware8";
            this.TbHardware8.ReadOnly = true;
            this.TbHardware8.Size = new System.Drawing.Size(227, 28);
            this.TbHardware8.TabIndex = 40;
            // 
            // TbHardware7
            // 
            this.TbHardware7.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.TbHardware7.Location = new System.Drawing.Point(469, 338);
            this.TbHardware7.Name = "TbHardware7";
            this.TbHardware7.ReadOnly = true;
            this.TbHardware7.Size = new System.Drawing.Size(227, 28);
            this.TbHardware7.TabIndex = 39;
            // 
            // TbHardware6
            // 
            this.TbHardware6.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.TbHardware6.Location = new System.Drawing.Point(469, 291);
            this.TbHardware6.Name = "TbHardware6";
            this.TbHardware6.ReadOnly = true;
            this.TbHardware6.Size = new System.Drawing.Size(227, 28);
            this.TbHardware6.TabIndex = 38;
            // 
            // TbHardware4
            // 
            this.TbHardware4.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.TbHardware4.Location = new System.Drawing.Point(469, 197);
            this.TbHardware4.Name = "TbHardware4";
            this.TbHardware4.ReadOnly = true;
            this.TbHardware4.Size = new System.Drawing.Size(227, 28);
            this.TbHardware4.TabIndex = 36;
            // 
            // TbHardware3
            // 
            this.TbHardware3.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.TbHardware3.Location = new System.Drawing.Point(469, 150);
            this.TbHardware3.Name = "TbHardware3";
            this.TbHardware3.ReadOnly = true;
            this.TbHardware3.Size = new System.Drawing.Size(227, 28);
            this.TbHardware3.TabIndex = 35;
            // 
            // TbHardware2
            // 
            this.TbHardware2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.TbHardware2.Location = new System.Drawing.Point(469, 103);
            this.TbHardware2.Name = "TbHardware2";
            this.TbHardware2.ReadOnly = true;
            this.TbHardware2.Size = new System.Drawing.Size(227, 28);
            this.TbHardware2.TabIndex = 34;
            // 
            // TbHardware1
            // 
            this.TbHardware1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.TbHardware1.Location = new System.Drawing.Point(469, 56);
            this.TbHardware1.Name = "TbHardware1";
            this.TbHardware1.ReadOnly = true;
            this.TbHardware1.Size = new System.Drawing.Size(227, 28);
            this.TbHardware1.TabIndex = 33;
            // 
            // TbController6
            // 
            this.TbController6.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.TbController6.Location = new System.Drawing.Point(236, 291);
            this.TbController6.Name = "TbController6";
            this.TbController6.ReadOnly = true;
            this.TbController6.Size = new System.Drawing.Size(227, 28);
            this.TbController6.TabIndex = 13;
            // 
            // TbController7
            // 
            this.TbController7.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.TbController7.Location = new System.Drawing.Point(236, 338);
            this.TbController7.Name = "TbController7";
            this.TbController7.ReadOnly = true;
            this.TbController7.Size = new System.Drawing.Size(227, 28);
            this.TbController7.TabIndex = 14;
            // 
            // TbController5
            // 
            this.TbController5.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.TbController5.Location = new System.Drawing.Point(236, 244);
            this.TbController5.Name = "TbController5";
            this.TbController5.ReadOnly = true;
            this.TbController5.Size = new System.Drawing.Size(227, 28);
            this.TbController5.TabIndex = 12;
            // 
            // TbController4
            // 
            this.TbController4.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.TbController4.Location = new System.Drawing.Point(236, 197);
            this.TbController4.Name = "TbController4";
            this.TbController4.ReadOnly = true;
            this.TbController4.Size = new System.Drawing.Size(227, 28);
            this.TbController4.TabIndex = 11;
            // 
            // TbController3
            // 
            this.TbController3.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.TbController3.Location = new System.Drawing.Point(236, 150);
            this.TbController3.Name = "TbController3";
            this.TbController3.ReadOnly = true;
            this.TbController3.Size = new System.Drawing.Size(227, 28);
            this.TbController3.TabIndex = 10;
            // 
            // TbController2
            // 
            this.TbController2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.TbController2.Location = new System.Drawing.Point(236, 103);
            this.TbController2.Name = "TbController2";
            this.TbController2.ReadOnly = true;
            this.TbController2.Size = new System.Drawing.Size(227, 28);
            this.TbController2.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.Anchor = AnchorStyles.None;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(1008, 14);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 18);
            this.label6.TabIndex = 61;
            this.label6.Text = "通讯版本";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CbCh1
            // 
            this.CbCh1.Anchor = AnchorStyles.None;
            this.CbCh1.AutoSize = true;
            this.CbCh1.Enabled = false;
            this.CbCh1.Location = new System.Drawing.Point(77, 59);
            this.CbCh1.Name = "CbCh1";
            this.CbCh1.Size = new System.Drawing.Size(79, 22);
            this.CbCh1.TabIndex = 1;
            this.CbCh1.Tag = "0";
            this.CbCh1.Text = "通道1";
            this.CbCh1.UseVisualStyleBackColor = true;
            this.CbCh1.CheckedChanged += new EventHandler(this.CbCh_CheckedChanged);
            // 
            // TbController1
            // 
            this.TbController1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.TbController1.Location = new System.Drawing.Point(236, 56);
            this.TbController1.Name = "TbController1";
            this.TbController1.ReadOnly = true;
            this.TbController1.Size = new System.Drawing.Size(227, 28);
            this.TbController1.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.None;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(775, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 18);
            this.label4.TabIndex = 32;
            this.label4.Text = "固件版本";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.None;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(542, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 18);
            this.label3.TabIndex = 31;
            this.label3.Text = "硬件版本";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(309, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 18);
            this.label2.TabIndex = 0;
            this.label2.Text = "设备类型";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CbCh7
            // 
            this.CbCh7.Anchor = AnchorStyles.None;
            this.CbCh7.AutoSize = true;
            this.CbCh7.Enabled = false;
            this.CbCh7.Location = new System.Drawing.Point(77, 341);
            this.CbCh7.Name = "CbCh7";
            this.CbCh7.Size = new System.Drawing.Size(79, 22);
            this.CbCh7.TabIndex = 7;
            this.CbCh7.Tag = "6";
            this.CbCh7.Text = "通道7";
            this.CbCh7.UseVisualStyleBackColor = true;
            this.CbCh7.CheckedChanged += new EventHandler(this.CbCh_CheckedChanged);
            // 
            // CbCh8
            // 
            this.CbCh8.Anchor = AnchorStyles.None;
            this.CbCh8.AutoSize = true;
            this.CbCh8.Enabled = false;
            this.CbCh8.Location = new System.Drawing.Point(77, 388);
            this.CbCh8.Name = "CbCh8";
            this.CbCh8.Size = new System.Drawing.Size(79, 22);
            this.CbCh8.TabIndex = 8;
            this.CbCh8.Tag = "7";
            this.CbCh8.Text = "通道8";
            this.CbCh8.UseVisualStyleBackColor = true;
            this.CbCh8.CheckedChanged += new EventHandler(this.CbCh_CheckedChanged);
            // 
            // CbCh6
            // 
            this.CbCh6.Anchor = AnchorStyles.None;
            this.CbCh6.AutoSize = true;
            this.CbCh6.Enabled = false;
            this.CbCh6.Location = new System.Drawing.Point(77, 294);
            this.CbCh6.Name = "CbCh6";
            this.CbCh6.Size = new System.Drawing.Size(79, 22);
            this.CbCh6.TabIndex = 6;
            this.CbCh6.Tag = "5";
            this.CbCh6.Text = "通道6";
            this.CbCh6.UseVisualStyleBackColor = true;
            this.CbCh6.CheckedChanged += new EventHandler(this.CbCh_CheckedChanged);
            // 
            // CbCh5
            // 
            this.CbCh5.Anchor = AnchorStyles.None;
            this.CbCh5.AutoSize = true;
            this.CbCh5.Enabled = false;
            this.CbCh5.Location = new System.Drawing.Point(77, 247);
            this.CbCh5.Name = "CbCh5";
            this.CbCh5.Size = new System.Drawing.Size(79, 22);
            this.CbCh5.TabIndex = 5;
            this.CbCh5.Tag = "4";
            this.CbCh5.Text = "通道5";
            this.CbCh5.UseVisualStyleBackColor = true;
            this.CbCh5.CheckedChanged += new EventHandler(this.CbCh_CheckedChanged);
            // 
            // CbCh4
            // 
            this.CbCh4.Anchor = AnchorStyles.None;
            this.CbCh4.AutoSize = true;
            this.CbCh4.Enabled = false;
            this.CbCh4.Location = new System.Drawing.Point(77, 200);
            this.CbCh4.Name = "CbCh4";
            this.CbCh4.Size = new System.Drawing.Size(79, 22);
            this.CbCh4.TabIndex = 4;
            this.CbCh4.Tag = "3";
            this.CbCh4.Text = "通道4";
            this.CbCh4.UseVisualStyleBackColor = true;
            this.CbCh4.CheckedChanged += new EventHandler(this.CbCh_CheckedChanged);
            // 
            // CbCh3
            // 
            this.CbCh3.Anchor = AnchorStyles.None;
            this.CbCh3.AutoSize = true;
            this.CbCh3.Enabled = false;
            this.CbCh3.Location = new System.Drawing.Point(77, 153);
            this.CbCh3.Name = "CbCh3";
            this.CbCh3.Size = new System.Drawing.Size(79, 22);
            this.CbCh3.TabIndex = 3;
            this.CbCh3.Tag = "2";
            this.CbCh3.Text = "通道3";
            this.CbCh3.UseVisualStyleBackColor = true;
            this.CbCh3.CheckedChanged += new EventHandler(this.CbCh_CheckedChanged);
            // 
            // CbCh2
            // 
            this.CbCh2.Anchor = AnchorStyles.None;
            this.CbCh2.AutoSize = true;
            this.CbCh2.Enabled = false;
            this.CbCh2.Location = new System.Drawing.Point(77, 106);
            this.CbCh2.Name = "CbCh2";
            this.CbCh2.Size = new System.Drawing.Size(79, 22);
            this.CbCh2.TabIndex = 2;
            this.CbCh2.Tag = "1";
            this.CbCh2.Text = "通道2";
            this.CbCh2.UseVisualStyleBackColor = true;
            this.CbCh2.CheckedChanged += new EventHandler(this.CbCh_CheckedChanged);
            // 
            // TbController8
            // 
            this.TbController8.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.TbController8.Location = new System.Drawing.Point(236, 385);
            this.TbController8.Name = "TbController8";
            this.TbController8.ReadOnly = true;
            this.TbController8.Size = new System.Drawing.Size(227, 28);
            this.TbController8.TabIndex = 15;
            // 
            // xianshi4
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(1418, 564);
            this.Controls.Add(this.groupBox3);
            this.Name = "xianshi4";
            this.Text = "xianshi4";
            this.groupBox3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
