/*
 * Turns CRC-checked UART telemetry frames into per-channel records, charts one chosen channel
 * live, and saves, loads or resets the records as Excel workbooks. ParseUartBuf may be called off
 * the UI thread, so it moves itself onto the UI thread. It checks the CRC over bytes 0–157, then
 * decodes eight channel blocks using the layout chosen by byte 2. Every record goes into DataList;
 * while the port is open, records of the shown channel also go into DynamicData and the nine
 * series. The on/off, save, load and reset actions arrive through FrmSerial's events, and
 * connection changes go out to FrmMain through ConnectEvent and come back through
 * OnConnectedChange. Save and load run under IsBusy, so frames that reach the parser meanwhile are
 * dropped.
 */
using log4net;
using Newtonsoft.Json.Linq;
using NPOI.OpenXmlFormats.Dml;
using NPOI.SS.Formula.Functions;
using Sunny.UI;
using Steema.TeeChart.Styles;
using Steema.TeeChart;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NPOI.HSSF.UserModel;

using System.Windows.Forms;
using static DataLink.FrmSerial;
using static DataLink.Sql_Java;

namespace DataLink
{
    public partial class FrmUartChart : Form
    {
        #region Log
        /// <summary>
        /// One logger shared by every instance, named after the declaring type through reflection.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
        #endregion
        #region ParseUartBuf
        /// <summary>
        /// Expects a frame of at least 160 bytes: bytes 0–157 hold the payload and 158–159 hold its
        /// CRC. Byte 2 selects the decoding layout, and eight channel blocks start at the
        /// ChannelArray offsets. A shorter or null buffer makes a BlockCopy throw; the catch below
        /// logs this and the frame is lost.
        /// </summary>
        internal void ParseUartBuf(byte[] buf)
        {
            // The serial side can call this from its own thread, but the series and controls
            // belong to the UI thread.
            if (this.InvokeRequired)
            {
                // Control.Invoke blocks the calling thread until the UI thread has parsed the
                // frame, so frames are handled one at a time and in order.
                this.Invoke(new Dele_ParseUartBuf(ParseUartBuf), new object[] { buf });
            }
            else
            {
                // Frames that arrive while IsBusy is set are not queued for later; they are lost.
                if (!IsBusy)
                {
                    try
                    {
                        // Block starts spaced 19 bytes apart (7 + 19·i). Each layout reads offsets
                        // +0 through +17 of a block, so the last block, at 140, ends at byte 157,
                        // just before the CRC.
                        int[] ChannelArray = new int[8] { 7, 26, 45, 64, 83, 102, 121, 140 };
                        double rpm = 0;
                        double ppm = 0;
                        double pwm = 0;
                        double volt = 0;
                        double input = 0;
                        double output = 0;
                        double mos = 0;
                        double cap = 0;
                        // idBytes is reused for all eight channels. Only its first two bytes are
                        // ever written, so bytes 2–3 stay zero and the Int32 built from it never
                        // exceeds 65535.
                        byte[] idBytes = new byte[4];
                        byte[] ppmBytes = new byte[2];
                        byte[] targetPpmBytes = new byte[2];
                        byte[] pwmBytes = new byte[2];
                        byte[] voltBytes = new byte[2];
                        byte[] inputBytes = new byte[2];
                        byte[] outputBytes = new byte[2];
                        byte[] mosBytes = new byte[2];
                        byte[] capBytes = new byte[2];
                        byte[] statusBytes = new byte[2];
                        byte[] checkedBytes = new byte[158];
                        byte[] crcbuf = new byte[2];
                        // The last two bytes hold the checksum, and the 158 bytes before them are
                        // the checked payload.
                        Buffer.BlockCopy(buf, 158, crcbuf, 0, 2);
                        Buffer.BlockCopy(buf, 0, checkedBytes, 0, 158);
                        // CRC.GetKey and CRC.ByteEquals come from the CRC helper. A mismatch drops
                        // the whole frame, so no channel gets a record from it.
                        byte[] crc = CRC.GetKey(checkedBytes);
                        if (!CRC.ByteEquals(crcbuf, crc))
                        {
                            Log.Debug("uart校验错误");
                            return;
                        }
                        // Values of byte 2 other than 0, 1 and 3–7 add no records. The axis and
                        // value refresh after the switch still runs for them.
                        switch (buf[2])
                        {
                            // Layout 0/1: signed big-endian current and target values, ppm/pwm on
                            // a 1024 scale, one-byte temperatures scaled by 16 and looked up in
                            // Tools.CL_Temperature, and status at +16.
                            case 0:
                            case 1:
                                #region 通道状态
                                for (int i = 0; i < 8; i++)
                                {
                                    // Trace: block bytes 0x01 0x2C are reversed to 0x2C 0x01 and
                                    // land in idBytes[0..1]. On a little-endian machine
                                    // BitConverter.ToInt32 then reads 0x012C = 300, the big-endian
                                    // 16-bit ID.
                                    byte[] rawId = new byte[2];
                                    Buffer.BlockCopy(buf, ChannelArray[i], rawId, 0, 2);
                                    Array.Reverse(rawId);
                                    Buffer.BlockCopy(rawId, 0, idBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 2, ppmBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 4, targetPpmBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 6, pwmBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 8, voltBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 10, inputBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 12, outputBytes, 0, 2);
                                    // Only the second byte of mosBytes and capBytes is filled
                                    // here. The first byte stays zero from allocation, so the raw
                                    // value is one byte wide.
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 14, mosBytes, 1, 1);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 15, capBytes, 1, 1);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 16, statusBytes, 0, 2);
                                    // Status is assembled big-endian: bytes 0x00 0x05 give 5.
                                    double status = statusBytes[0] << 8 | statusBytes[1];
                                    // The short cast sign-extends: bytes 0xFF 0x38 give -200, not
                                    // 65336. Math.Abs on the next line removes the sign.
                                    int targetPpm = (short)(targetPpmBytes[0] << 8 | (targetPpmBytes[1]));
                                    // Trace: targetPpm 1200 with MotorPloes 14 and GearRatio 1
                                    // gives 12000 / 14 = 857.142…, rounded to 857.14. MotorPloes
                                    // and GearRatio are read from the text boxes on every frame.
                                    rpm = Math.Abs(GetDouble(Math.Round(targetPpm * 10.0) / (MotorPloes * GearRatio)));
                                    // ppm and pwm are raw counts on a 1024 scale turned into
                                    // percent: a raw value of 512 gives 50.
                                    ppm = GetDouble((Converter.BytesTofloat(ppmBytes) / 1024.0f) * 100.0f);
                                    pwm = GetDouble((Converter.BytesTofloat(pwmBytes) / 1024.0f) * 100.0f);
                                    // Voltage is sent in tenths, so 252 becomes 25.2.
                                    volt = GetDouble(Converter.BytesTofloat(voltBytes) / 10.0f);
                                    // Signed count divided by 64 and rounded to one decimal:
                                    // 0x0140 = 320 gives 5.0, and 0xFFC0 = -64 gives -1.0.
                                    short tempInputValue = (short)(inputBytes[0] << 8 | (inputBytes[1]));
                                    input = GetDouble(Math.Round(tempInputValue / 64.0 * 10.0) / 10.0);
                                    short tempOutputValue = (short)(outputBytes[0] << 8 | (outputBytes[1]));
                                    output = GetDouble(Math.Round(tempOutputValue / 64.0 * 10.0) / 10.0);
                                    // The raw byte is scaled by 16 and put through 100·x / (4096 −
                                    // x). If the converter yields 128, x = 2048 and mos =
                                    // 100·2048/2048 = 100. If it yields 300, the denominator is
                                    // negative and mos comes out near −681.8.
                                    mos = GetDouble((100 * Converter.BytesTofloat(mosBytes) * 16) / (4096 - (Converter.BytesTofloat(mosBytes) * 16)));
                                    cap = GetDouble((100 * Converter.BytesTofloat(capBytes) * 16) / (4096 - (Converter.BytesTofloat(capBytes) * 16)));

                                    // Clamps mos into 15..1556 before the table search. Zero is
                                    // sent to the top bound 1556, and any negative result, such as
                                    // −681.8 above, falls into the last branch and becomes 15.
                                    if (mos > 1556)
                                    {
                                        mos = 1556;
                                    }
                                    else if (mos == 0)
                                    {
                                        mos = 1556;
                                    }
                                    else if (mos < 15 && !(mos == 0))
                                    {
                                        mos = 15;
                                    }
                                    if (cap > 1556)
                                    {
                                        cap = 1556;
                                    }
                                    else if (cap == 0)
                                    {
                                        cap = 1556;
                                    }
                                    else if (cap < 15 && !(cap == 0))
                                    {
                                        cap = 15;
                                    }
                                    // MosValue ends as the last index j where CL_Temperature[j] ≥
                                    // mos ≥ CL_Temperature[j+1]. If no adjacent pair brackets the
                                    // value, it stays 0.
                                    double MosValue = 0;
                                    for (int j = 0; j < Tools.CL_Temperature.Length - 1; j++)
                                    {
                                        if ((Tools.CL_Temperature[j] >= mos) && (Tools.CL_Temperature[j + 1] <= mos))
                                        {
                                            MosValue = j;
                                        }
                                    }
                                    double CapValue = 0;
                                    for (int j = 0; j < Tools.CL_Temperature.Length - 1; j++)
                                    {
                                        if ((Tools.CL_Temperature[j] >= cap) && (Tools.CL_Temperature[j + 1] <= cap))
                                        {
                                            CapValue = j;
                                        }
                                    }
                                    // CountList[i] is the record's sequence number within its
                                    // channel. All values go through GetDouble again, so they are
                                    // stored at two decimals.
                                    Drone record = new Drone(CountList[i], BitConverter.ToInt32(idBytes, 0), GetDouble(rpm), GetDouble(ppm), GetDouble(pwm), GetDouble(volt), GetDouble(input), GetDouble(output), GetDouble(MosValue), GetDouble(CapValue), status);
                                    // Each record is kept in DataList whether or not anything is
                                    // being plotted. Saving reads from DataList.
                                    DataList[i].Add(record);
                                    // Moving to the next sequence number right after storing keeps
                                    // Count unique and increasing within each channel.
                                    CountList[i]++;
                                    // Records reach the chart only while the port is open. Channel
                                    // numbers are 1-based against the 0-based loop index.
                                    if (SecondParent.IsOpen)
                                    {
                                        if (i + 1 == CurrentChannel)
                                        {
                                            DynamicData.Add(record);
                                            // By this point the code is already on the UI thread,
                                            // so Invoke runs the lambda synchronously. The nine
                                            // series follow the record field order Rpm … Status.
                                            this.Invoke(new Action(() =>
                                            {
                                                chart[0].Add(record.Rpm);
                                                chart[1].Add(record.Ppm);
                                                chart[2].Add(record.Pwm);
                                                chart[3].Add(record.Volt);
                                                chart[4].Add(record.Input);
                                                chart[5].Add(record.Output);
                                                chart[6].Add(record.Mos);
                                                chart[7].Add(record.Cap);
                                                chart[8].Add(record.Status);
                                            }));
                                        }
                                    }
                                }
                                #endregion
                                break;
                            // Layout 3: both temperature fields take two bytes each with no ×16
                            // scaling, electrical values use linear scale factors, and status is
                            // not read from this block.
                            case 3:
                                #region 2.0
                                for (int i = 0; i < 8; i++)
                                {
                                    byte[] rawId = new byte[2];
                                    Buffer.BlockCopy(buf, ChannelArray[i], rawId, 0, 2);
                                    Array.Reverse(rawId);
                                    Buffer.BlockCopy(rawId, 0, idBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 2, ppmBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 4, targetPpmBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 6, pwmBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 8, voltBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 10, inputBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 12, outputBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 14, mosBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 16, capBytes, 0, 2);
                                    double status = statusBytes[0] << 8 | statusBytes[1];
                                    // GetDouble only rounds the numerator here. The quotient is
                                    // rounded later, when the record is built. Trace: raw 5 ×256 =
                                    // 1280, and with poles 14 and ratio 1 that gives 91.43.
                                    rpm = GetDouble(Converter.BytesToInt(targetPpmBytes) * 256) / (MotorPloes * GearRatio);
                                    // ppm and pwm are sent in tenths of a percent in this layout.
                                    ppm = GetDouble(Converter.BytesTofloat(ppmBytes) / 10.0f);
                                    pwm = GetDouble(Converter.BytesTofloat(pwmBytes) / 10.0f);
                                    // Trace of the ×11/650 scale: a raw value of 1300 gives 22.0.
                                    volt = GetDouble((Converter.BytesTofloat(voltBytes) * 11.0f) / 650.0f);
                                    // Trace of the ×33/202 scale: a raw value of 606 gives 99.0.
                                    input = GetDouble((Converter.BytesTofloat(inputBytes) * 33.0f) / 202.0f);
                                    // Output is stored as sent, with no scaling.
                                    output = GetDouble(Converter.BytesTofloat(outputBytes));
                                    // Same 100·x/(4096 − x) mapping as layout 0/1, but on the full
                                    // two-byte value without the ×16 step.
                                    mos = GetDouble((100 * Converter.BytesTofloat(mosBytes)) / (4096 - Converter.BytesTofloat(mosBytes)));
                                    cap = GetDouble((100 * Converter.BytesTofloat(capBytes)) / (4096 - Converter.BytesTofloat(capBytes)));
                                    double MosValue = 0;
                                    double CapValue = 0;
                                    if (mos > 1556)
                                    {
                                        mos = 1556;
                                    }
                                    else if (mos == 0)
                                    {
                                        mos = 1556;
                                    }
                                    else if (mos < 15 && !(mos == 0))
                                    {
                                        mos = 15;
                                    }
                                    if (cap > 1556)
                                    {
                                        cap = 1556;
                                    }
                                    else if (cap == 0)
                                    {
                                        cap = 1556;
                                    }
                                    else if (cap < 15 && !(cap == 0))
                                    {
                                        cap = 15;
                                    }
                                    for (int j = 0; j < Tools.CL_Temperature.Length - 1; j++)
                                    {
                                        if ((Tools.CL_Temperature[j] >= mos) && (Tools.CL_Temperature[j + 1] <= mos))
                                        {
                                            MosValue = j;
                                        }
                                    }
                                    for (int j = 0; j < Tools.CL_Temperature.Length - 1; j++)
                                    {
                                        if ((Tools.CL_Temperature[j] >= cap) && (Tools.CL_Temperature[j + 1] <= cap))
                                        {
                                            CapValue = j;
                                        }
                                    }
                                    Drone record = new Drone(CountList[i], BitConverter.ToInt32(idBytes, 0), GetDouble(rpm), GetDouble(ppm), GetDouble(pwm), GetDouble(volt), GetDouble(input), GetDouble(output), GetDouble(MosValue), GetDouble(CapValue), status);
                                    DataList[i].Add(record);
                                    CountList[i]++;
                                    if (SecondParent.IsOpen)
                                    {
                                        if (i + 1 == CurrentChannel)
                                        {
                                            DynamicData.Add(record);
                                            this.Invoke(new Action(() =>
                                            {
                                                chart[0].Add(record.Rpm);
                                                chart[1].Add(record.Ppm);
                                                chart[2].Add(record.Pwm);
                                                chart[3].Add(record.Volt);
                                                chart[4].Add(record.Input);
                                                chart[5].Add(record.Output);
                                                chart[6].Add(record.Mos);
                                                chart[7].Add(record.Cap);
                                                chart[8].Add(record.Status);
                                            }));
                                        }
                                    }
                                }
                                #endregion
                                break;
                            // Layout 4 is the same as layout 3 except that input current uses
                            // ×33/143 with an offset of −85, and negative results are raised to 0.
                            case 4:
                                #region 3.0
                                for (int i = 0; i < 8; i++)
                                {
                                    byte[] rawId = new byte[2];
                                    Buffer.BlockCopy(buf, ChannelArray[i], rawId, 0, 2);
                                    Array.Reverse(rawId);
                                    Buffer.BlockCopy(rawId, 0, idBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 2, ppmBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 4, targetPpmBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 6, pwmBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 8, voltBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 10, inputBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 12, outputBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 14, mosBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 16, capBytes, 0, 2);
                                    double status = statusBytes[0] << 8 | statusBytes[1];
                                    rpm = GetDouble(Converter.BytesToInt(targetPpmBytes) * 256) / (MotorPloes * GearRatio);
                                    ppm = GetDouble((Converter.BytesTofloat(ppmBytes) / 10.0f));
                                    pwm = GetDouble((Converter.BytesTofloat(pwmBytes) / 10.0f));
                                    volt = GetDouble((Converter.BytesTofloat(voltBytes) * 11.0f) / 650.0f);
                                    // Trace: a raw value of 572 gives 572·33/143 − 85 = 132 − 85 =
                                    // 47. Raw values below about 368 give a negative result, which
                                    // is reset to 0 below.
                                    input = GetDouble((Converter.BytesTofloat(inputBytes) * 33.0f) / 143.0f - 85.0f);
                                    output = GetDouble(Converter.BytesTofloat(outputBytes));
                                    mos = GetDouble((100 * Converter.BytesTofloat(mosBytes)) / (4096 - Converter.BytesTofloat(mosBytes)));
                                    cap = GetDouble((100 * Converter.BytesTofloat(capBytes)) / (4096 - Converter.BytesTofloat(capBytes)));
                                    double MosValue = 0;
                                    double CapValue = 0;
                                    if (mos > 1556)
                                    {
                                        mos = 1556;
                                    }
                                    else if (mos == 0)
                                    {
                                        mos = 1556;
                                    }
                                    else if (mos < 15 && !(mos == 0))
                                    {
                                        mos = 15;
                                    }
                                    if (cap > 1556)
                                    {
                                        cap = 1556;
                                    }
                                    else if (cap == 0)
                                    {
                                        cap = 1556;
                                    }
                                    else if (cap < 15 && !(cap == 0))
                                    {
                                        cap = 15;
                                    }
                                    for (int j = 0; j < Tools.CL_Temperature.Length - 1; j++)
                                    {
                                        if ((Tools.CL_Temperature[j] >= mos) && (Tools.CL_Temperature[j + 1] <= mos))
                                        {
                                            MosValue = j;
                                        }
                                    }
                                    for (int j = 0; j < Tools.CL_Temperature.Length - 1; j++)
                                    {
                                        if ((Tools.CL_Temperature[j] >= cap) && (Tools.CL_Temperature[j + 1] <= cap))
                                        {
                                            CapValue = j;
                                        }
                                    }
                                    // This clamp runs after the temperature lookups, just before
                                    // the record is built, so only the stored input is affected.
                                    if (input < 0)
                                    {
                                        input = 0;
                                    }
                                    Drone record = new Drone(CountList[i], BitConverter.ToInt32(idBytes, 0), GetDouble(rpm), GetDouble(ppm), GetDouble(pwm), GetDouble(volt), GetDouble(input), GetDouble(output), GetDouble(MosValue), GetDouble(CapValue), status);
                                    DataList[i].Add(record);
                                    CountList[i]++;
                                    if (SecondParent.IsOpen)
                                    {
                                        if (i + 1 == CurrentChannel)
                                        {
                                            DynamicData.Add(record);
                                            this.Invoke(new Action(() =>
                                            {
                                                chart[0].Add(record.Rpm);
                                                chart[1].Add(record.Ppm);
                                                chart[2].Add(record.Pwm);
                                                chart[3].Add(record.Volt);
                                                chart[4].Add(record.Input);
                                                chart[5].Add(record.Output);
                                                chart[6].Add(record.Mos);
                                                chart[7].Add(record.Cap);
                                                chart[8].Add(record.Status);
                                            }));
                                        }
                                    }
                                }
                                #endregion
                                break;
                            // Layout 5: target ×10 speed, ppm/pwm on a 32768 scale, a one-byte MOS
                            // temperature, and cap passed through as an integer without table
                            // lookup.
                            case 5:
                                #region 4.0
                                for (int i = 0; i < 8; i++)
                                {
                                    byte[] rawId = new byte[2];
                                    Buffer.BlockCopy(buf, ChannelArray[i], rawId, 0, 2);
                                    Array.Reverse(rawId);
                                    Buffer.BlockCopy(rawId, 0, idBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 2, ppmBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 4, targetPpmBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 6, pwmBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 8, voltBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 10, inputBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 12, outputBytes, 0, 2);
                                    // As in layout 0/1, only the low byte of each temperature
                                    // array is written, at index 1.
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 14, mosBytes, 1, 1);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 15, capBytes, 1, 1);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 16, statusBytes, 0, 2);
                                    double status = statusBytes[0] << 8 | statusBytes[1];
                                    // Trace: raw 1200 ×10 = 12000, and with poles 14 and ratio 1
                                    // that gives 857.14 once rounded.
                                    rpm = GetDouble(Converter.BytesToInt(targetPpmBytes) * 10) / (MotorPloes * GearRatio);
                                    // 32768 corresponds to 100 %, so a raw value of 16384 gives
                                    // 50.
                                    ppm = GetDouble(Converter.BytesTofloat(ppmBytes) / 32768.0f * 100.0f);
                                    pwm = GetDouble(Converter.BytesTofloat(pwmBytes) / 32768.0f * 100.0f);
                                    volt = GetDouble(Converter.BytesTofloat(voltBytes) / 10.0f);
                                    short tempInputValue = (short)(inputBytes[0] << 8 | (inputBytes[1]));
                                    input = GetDouble(Math.Round(tempInputValue / 64.0 * 10.0) / 10.0);
                                    short tempOutputValue = (short)(outputBytes[0] << 8 | (outputBytes[1]));
                                    output = GetDouble(Math.Round(tempOutputValue / 64.0 * 10.0) / 10.0);
                                    // MOS uses the same ×16 mapping as layout 0/1, but nothing
                                    // clamps it here before the table search.
                                    mos = GetDouble((100 * Converter.BytesTofloat(mosBytes) * 16) / (4096 - (Converter.BytesTofloat(mosBytes) * 16)));
                                    // Cap goes into the record as the raw integer from the
                                    // converter, not as a table index.
                                    cap = GetDouble(Converter.BytesToInt(capBytes));
                                    double MosValue = 0;
                                    // The MOS table index is found the same way as in the other
                                    // layouts: the last bracketing pair wins, and the result is 0
                                    // when none matches.
                                    for (int j = 0; j < Tools.CL_Temperature.Length - 1; j++)
                                    {
                                        if ((Tools.CL_Temperature[j] >= mos) && (Tools.CL_Temperature[j + 1] <= mos))
                                        {
                                            MosValue = j;
                                        }
                                    }
                                    Drone record = new Drone(CountList[i], BitConverter.ToInt32(idBytes, 0), GetDouble(rpm), GetDouble(ppm), GetDouble(pwm), GetDouble(volt), GetDouble(input), GetDouble(output), GetDouble(MosValue), GetDouble(cap), status);
                                    DataList[i].Add(record);
                                    CountList[i]++;
                                    if (SecondParent.IsOpen)
                                    {
                                        if (i + 1 == CurrentChannel)
                                        {
                                            DynamicData.Add(record);
                                            this.Invoke(new Action(() =>
                                            {
                                                chart[0].Add(record.Rpm);
                                                chart[1].Add(record.Ppm);
                                                chart[2].Add(record.Pwm);
                                                chart[3].Add(record.Volt);
                                                chart[4].Add(record.Input);
                                                chart[5].Add(record.Output);
                                                chart[6].Add(record.Mos);
                                                chart[7].Add(record.Cap);
                                                chart[8].Add(record.Status);
                                            }));
                                        }
                                    }
                                }
                                #endregion
                                break;
                            // Layout 6 is the same as layout 3 except that input current uses
                            // ×33/204 with an offset of −60, and negative results are raised to 0.
                            case 6:
                                #region 2.5
                                for (int i = 0; i < 8; i++)
                                {
                                    byte[] rawId = new byte[2];
                                    Buffer.BlockCopy(buf, ChannelArray[i], rawId, 0, 2);
                                    Array.Reverse(rawId);
                                    Buffer.BlockCopy(rawId, 0, idBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 2, ppmBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 4, targetPpmBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 6, pwmBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 8, voltBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 10, inputBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 12, outputBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 14, mosBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 16, capBytes, 0, 2);
                                    double status = statusBytes[0] << 8 | statusBytes[1];
                                    rpm = GetDouble(Converter.BytesToInt(targetPpmBytes) * 256) / (MotorPloes * GearRatio);
                                    ppm = GetDouble((Converter.BytesTofloat(ppmBytes) / 10.0f));
                                    pwm = GetDouble((Converter.BytesTofloat(pwmBytes) / 10.0f));
                                    volt = GetDouble((Converter.BytesTofloat(voltBytes) * 11.0f) / 650.0f);
                                    // Trace: a raw value of 612 gives 612·33/204 − 60 = 99 − 60 =
                                    // 39.
                                    input = GetDouble((Converter.BytesTofloat(inputBytes) * 33.0f) / 204.0f - 60.0f);
                                    output = GetDouble(Converter.BytesTofloat(outputBytes));
                                    mos = GetDouble((100 * Converter.BytesTofloat(mosBytes)) / (4096 - Converter.BytesTofloat(mosBytes)));
                                    cap = GetDouble((100 * Converter.BytesTofloat(capBytes)) / (4096 - Converter.BytesTofloat(capBytes)));
                                    double MosValue = 0;
                                    double CapValue = 0;
                                    if (mos > 1556)
                                    {
                                        mos = 1556;
                                    }
                                    else if (mos == 0)
                                    {
                                        mos = 1556;
                                    }
                                    else if (mos < 15 && !(mos == 0))
                                    {
                                        mos = 15;
                                    }
                                    if (cap > 1556)
                                    {
                                        cap = 1556;
                                    }
                                    else if (cap == 0)
                                    {
                                        cap = 1556;
                                    }
                                    else if (cap < 15 && !(cap == 0))
                                    {
                                        cap = 15;
                                    }
                                    for (int j = 0; j < Tools.CL_Temperature.Length - 1; j++)
                                    {
                                        if ((Tools.CL_Temperature[j] >= mos) && (Tools.CL_Temperature[j + 1] <= mos))
                                        {
                                            MosValue = j;
                                        }
                                    }
                                    for (int j = 0; j < Tools.CL_Temperature.Length - 1; j++)
                                    {
                                        if ((Tools.CL_Temperature[j] >= cap) && (Tools.CL_Temperature[j + 1] <= cap))
                                        {
                                            CapValue = j;
                                        }
                                    }
                                    // This clamp runs after the table lookups, as in layout 4.
                                    if (input < 0)
                                    {
                                        input = 0;
                                    }
                                    Drone record = new Drone(CountList[i], BitConverter.ToInt32(idBytes, 0), GetDouble(rpm), GetDouble(ppm), GetDouble(pwm), GetDouble(volt), GetDouble(input), GetDouble(output), GetDouble(MosValue), GetDouble(CapValue), status);
                                    DataList[i].Add(record);
                                    CountList[i]++;
                                    if (SecondParent.IsOpen)
                                    {
                                        if (i + 1 == CurrentChannel)
                                        {
                                            DynamicData.Add(record);
                                            this.Invoke(new Action(() =>
                                            {
                                                chart[0].Add(record.Rpm);
                                                chart[1].Add(record.Ppm);
                                                chart[2].Add(record.Pwm);
                                                chart[3].Add(record.Volt);
                                                chart[4].Add(record.Input);
                                                chart[5].Add(record.Output);
                                                chart[6].Add(record.Mos);
                                                chart[7].Add(record.Cap);
                                                chart[8].Add(record.Status);
                                            }));
                                        }
                                    }
                                }
                                #endregion
                                break;
                            // Layout 7: status sits at +12, and MOS and cap temperatures are
                            // stored as converted with no clamp or table lookup.
                            case 7:
                                #region 2.6
                                for (int i = 0; i < 8; i++)
                                {
                                    byte[] rawId = new byte[2];
                                    Buffer.BlockCopy(buf, ChannelArray[i], rawId, 0, 2);
                                    Array.Reverse(rawId);
                                    Buffer.BlockCopy(rawId, 0, idBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 2, ppmBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 4, targetPpmBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 6, pwmBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 8, voltBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 10, inputBytes, 0, 2);
                                    // In this layout, the status word takes the slot that the
                                    // other layouts use for output current.
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 12, statusBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 14, mosBytes, 0, 2);
                                    Buffer.BlockCopy(buf, ChannelArray[i] + 16, capBytes, 0, 2);
                                    double status = statusBytes[0] << 8 | statusBytes[1];
                                    // The same signed target and absolute speed calculation as
                                    // layout 0/1.
                                    int targetPpm = (short)(targetPpmBytes[0] << 8 | (targetPpmBytes[1]));
                                    rpm = Math.Abs(GetDouble(Math.Round(targetPpm * 10.0) / (MotorPloes * GearRatio)));
                                    // ppm and pwm are sent in tenths here, as in layout 3.
                                    ppm = GetDouble(Converter.BytesTofloat(ppmBytes) / 10.0f);
                                    pwm = GetDouble(Converter.BytesTofloat(pwmBytes) / 10.0f);
                                    volt = GetDouble(Converter.BytesTofloat(voltBytes) / 10.0f);
                                    short tempInputValue = (short)(inputBytes[0] << 8 | (inputBytes[1]));
                                    input = GetDouble(Math.Round(tempInputValue / 64.0 * 10.0) / 10.0);
                                    short tempOutputValue = (short)(outputBytes[0] << 8 | (outputBytes[1]));
                                    output = GetDouble(Math.Round(tempOutputValue / 64.0 * 10.0) / 10.0);
                                    // Temperatures are taken directly from the converter and only
                                    // rounded, so they are not table indices in this layout.
                                    mos = GetDouble(Converter.BytesTofloat(mosBytes));
                                    cap = GetDouble(Converter.BytesTofloat(capBytes));
                                    Drone record = new Drone(CountList[i], BitConverter.ToInt32(idBytes, 0), GetDouble(rpm), GetDouble(ppm), GetDouble(pwm), GetDouble(volt), GetDouble(input), GetDouble(output), GetDouble(mos), GetDouble(cap), status);
                                    DataList[i].Add(record);
                                    CountList[i]++;
                                    if (SecondParent.IsOpen)
                                    {
                                        if (i + 1 == CurrentChannel)
                                        {
                                            DynamicData.Add(record);
                                            this.Invoke(new Action(() =>
                                            {
                                                chart[0].Add(record.Rpm);
                                                chart[1].Add(record.Ppm);
                                                chart[2].Add(record.Pwm);
                                                chart[3].Add(record.Volt);
                                                chart[4].Add(record.Input);
                                                chart[5].Add(record.Output);
                                                chart[6].Add(record.Mos);
                                                chart[7].Add(record.Cap);
                                                chart[8].Add(record.Status);
                                            }));
                                        }
                                    }
                                }
                                #endregion
                                break;
                        }
                        // Refreshing once per frame, rather than once per channel, keeps the axis
                        // and value-view updates down to one per frame.
                        if (SecondParent.IsOpen)
                        {
                            InitAxes(SecondParent.IsOpen);
                            UpdateValue();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure, such as a short buffer or a converter exception, is only
                        // logged. Channels already decoded from this frame keep their records.
                        Log.Error(ex.Message);
                    }
                }
            }
        }
        #endregion

        #region 字段
        /// <summary>
        /// Set in the constructor from the form passed as main. It receives connection requests and
        /// controls menu and toolbar state.
        /// </summary>
        private readonly FrmMain parent;
        /// <summary>
        /// The serial panel. Its events drive this page's buttons, and its IsOpen flag gates live
        /// plotting.
        /// </summary>
        private readonly FrmSerial SecondParent;
        /// <summary>
        /// Set up in the constructor to call parent.OnConnectedChange. Open and close requests go
        /// out through it.
        /// </summary>
        private event EventHandler ConnectEvent;
        /// <summary>
        /// Lets ParseUartBuf pass itself to Control.Invoke when called off the UI thread.
        /// </summary>
        private delegate void Dele_ParseUartBuf(byte[] buf);

        /// <summary>
        /// True while the records are saved, loaded or reset; telemetry arriving then is dropped.
        /// </summary>
        internal bool IsBusy = false;
        /// <summary>Each channel's records, index 0 for channel 1, and their running counts.</summary>
        internal readonly List<Drone>[] DataList = Enumerable.Range(0, 8).Select(i => new List<Drone>()).ToArray();
        /// <summary>
        /// Next sequence number for each channel. Reset and load set it back in step with DataList.
        /// </summary>
        internal readonly int[] CountList = new int[8];
        /// <summary>The records of the chosen channel that the series show.</summary>
        private readonly List<Drone> DynamicData = new List<Drone>();
        /// <summary>The nine series, in the order of the record fields.</summary>
        private Steema.TeeChart.Styles.FastLine[] chart;
        /// <summary>The channel shown, 1 to 8.</summary>
        private int CurrentChannel = 1;

        /// <summary>
        /// Read from the input box each time it is used, so a change takes effect on the next
        /// frame.
        /// </summary>
        private double MotorPloes => TbMotorPloes.DoubleValue;
        private double GearRatio => TbGearRatio.DoubleValue;
        #endregion

        /// <summary>
        /// Both casts throw if the wrong form types are passed.
        /// </summary>
        public FrmUartChart(Form main, Form serial)
        {
            InitializeComponent();
            // main must be the FrmMain and serial its FrmSerial; the A box's buttons act on this page.
            parent = (FrmMain)main;
            SecondParent = (FrmSerial)serial;
            // Only one handler is attached here, so open and close requests reach FrmMain alone.
            ConnectEvent += parent.OnConnectedChange;
            // These subscriptions are never removed in the code shown, so handlers on a hidden or
            // disposed page still fire. Each handler therefore checks IsDisposed and Visible
            // first.
            SecondParent.This_OnOffA += BtnOnOff_Click;
            SecondParent.This_Save += BtnSave_Click;
            SecondParent.This_LoadA += BtnLoad_Click;
            SecondParent.This_ResetA += BtnReset_Click;
        }

        /// <summary>
        /// Math.Round with digits uses round-half-to-even by default: 857.1428 becomes 857.14.
        /// </summary>
        private static double GetDouble(double value)
        {
            return Math.Round(value, 2);
        }

        /// <summary>follow shows the latest 500 points; otherwise every point is shown.</summary>
        private void InitAxes(bool follow)
        {
            // All nine series get the same number of points, so series 0 gives the point count.
            int count = chart[0].Count;
            if (follow)
            {
                // Trace: with 700 points the window is 200–700, and with 100 points it is 0–500,
                // so the window is always 500 wide.
                tChart1.Axes.Bottom.SetMinMax(Math.Max(0, count - 500), Math.Max(count, 500));
            }
            else
            {
                // When not following, the bottom axis goes back to automatic scaling so the whole
                // record set is visible.
                tChart1.Axes.Bottom.Automatic = true;
            }
        }

        /// <summary>Shows the chosen channel's latest record in FrmSerial's value view.</summary>
        private void UpdateValue()
        {
            // Without this guard, an empty list would make the index below −1.
            if (DynamicData.Count == 0)
            {
                return;
            }
            Drone d = DynamicData[DynamicData.Count - 1];
            // SecondParent.ShowReal(0) runs before the ten value strings are handed over.
            SecondParent.ShowReal(0);
            // Ten strings in the order Id, Rpm, Ppm, Pwm, Volt, Input, Output, Mos, Cap, Status.
            SecondParent.Values = new double[] { d.Id, d.Rpm, d.Ppm, d.Pwm, d.Volt, d.Input, d.Output, d.Mos, d.Cap, d.Status }.Select(v => v.ToString()).ToArray();
        }

        /// <summary>Puts the chosen channel's records into the series again.</summary>
        private void Replot()
        {
            // DynamicData is rebuilt as a separate list of the channel's records, so live
            // additions go to DynamicData while the source list in DataList is left as it is.
            DynamicData.Clear();
            DynamicData.AddRange(DataList[CurrentChannel - 1]);
            // Every series is cleared before refilling, so points from the previous channel do not
            // stay on the chart.
            foreach (var series in chart)
            {
                series.Clear();
            }
            // Values are added in the same series order used by live plotting.
            foreach (Drone d in DynamicData)
            {
                double[] values = { d.Rpm, d.Ppm, d.Pwm, d.Volt, d.Input, d.Output, d.Mos, d.Cap, d.Status };
                for (int i = 0; i < values.Length; i++)
                {
                    chart[i].Add(values[i]);
                }
            }
            InitAxes(SecondParent.IsOpen);
        }

        /// <summary>
        /// Checking and unchecking both raise this event; only the button that becomes checked
        /// changes the channel.
        /// </summary>
        private void Channel_CheckedChanged(object sender, EventArgs e)
        {
            // The button's Tag must hold a boxed int from 1 to 8, otherwise the cast or the later
            // DataList index fails.
            if (sender is RadioButton rb && rb.Checked)
            {
                CurrentChannel = (int)rb.Tag;
                Replot();
            }
        }

        #region 串口A
        /// <summary>Opens PortA at BaudA in mode 1 (UART telemetry), or closes the port.</summary>
        private void BtnOnOff_Click(object sender, EventArgs e)
        {
            // A hidden or disposed page ignores the shared FrmSerial event.
            if (IsDisposed || !Visible)
            {
                return;
            }
            // IsOpen is set to true before the request goes out, and toolbar, menu, load, reset
            // and port controls are locked. Closing leaves state changes to OnConnectedChange
            // through DoClose.
            if (!SecondParent.IsOpen)
            {
                SecondParent.IsOpen = true;
                // BaudA from the serial panel is converted to an int for the request.
                var baud = Convert.ToInt32(SecondParent.BaudA);
                parent.TbConnectEnabled = false;
                parent.SetMenuEnabled(Name, false);
                SecondParent.LoadEnabled = false;
                SecondParent.ResetEnabled = false;
                SecondParent.SaveEnabled = true;
                SecondParent.OnOffText = "关闭";
                SecondParent.CbBaudsEnabled = false;
                SecondParent.CbSerialsEnabled = false;
                // Mode 1 marks the request as UART telemetry. FrmMain handles the actual port.
                ConnectEvent?.Invoke(this, new ConnectedChangeEvent() { Port = SecondParent.PortA, Baud = baud, Mode = 1 });
            }
            else
            {
                // Only the close request is sent here. The controls are unlocked when FrmMain
                // reports IsOpen false back.
                ConnectEvent?.Invoke(this, new ConnectedChangeEvent() { IsOpen = false });
            }
        }

        /// <summary>
        /// Called with the result of a connection request. The page restores its controls only on
        /// close or on failure.
        /// </summary>
        public void OnConnectedChange(object sender, EventArgs e)
        {
            if (IsDisposed || !Visible)
            {
                return;
            }
            // The cast throws if the event is not a ConnectedChangeEvent.
            var connectedChangeEvent = (ConnectedChangeEvent)e;
            // IsOpen null is a status report: only IsError causes a close and a message. IsOpen
            // true changes nothing here.
            if (connectedChangeEvent.IsOpen == null)
            {
                if (connectedChangeEvent.IsError)
                {
                    DoClose();
                    MsgBox.Show(parent, connectedChangeEvent.Msg, "串口打开失败");
                }
            }
            else if (connectedChangeEvent.IsOpen == false)
            {
                // A confirmed close unlocks the same controls as a failed open.
                DoClose();
            }
        }

        /// <summary>
        /// Reverses every lock set when opening. Save stays enabled in both states.
        /// </summary>
        private void DoClose()
        {
            parent.TbConnectEnabled = true;
            parent.SetMenuEnabled(Name, true);
            SecondParent.LoadEnabled = true;
            SecondParent.ResetEnabled = true;
            SecondParent.SaveEnabled = true;
            SecondParent.OnOffText = "打开";
            SecondParent.CbBaudsEnabled = true;
            SecondParent.CbSerialsEnabled = true;
            // Clearing IsOpen stops live plotting in ParseUartBuf for any frames that are still
            // coming in.
            SecondParent.IsOpen = false;
        }

        /// <summary>
        /// Eleven headers in the order Save writes them and Load reads them back, from sequence
        /// number through status.
        /// </summary>
        private static readonly string[] Columns = { "序号", "ID", "转速", "油门(%)", "PWM(%)", "电压(V)", "输入电流(A)", "输出电流(A)", "MOS温度", "电容温度", "状态" };

        /// <summary>Saves every channel's records into one .xls under Data/, a sheet per channel.</summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            // A hidden or disposed page ignores the shared save event.
            if (IsDisposed || !Visible)
            {
                return;
            }
            // The name is stamped to the second under a relative Data folder in the current
            // directory. Two saves in the same second use the same name, and File.Create
            // overwrites the file.
            string path = Path.Combine("Data", "Uart-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls");
            if (WhileBusy("保存失败：", () =>
            {
                // CreateDirectory does nothing if the folder already exists.
                Directory.CreateDirectory("Data");
                // HSSFWorkbook writes the binary .xls format, which holds at most 65536 rows per
                // sheet. A larger channel makes the work throw, and WhileBusy reports the error.
                var workbook = new HSSFWorkbook();
                for (int i = 0; i < 8; i++)
                {
                    // One sheet per channel is written, even when the channel is empty, so Load
                    // finds channel k at sheet index k − 1.
                    var sheet = workbook.CreateSheet("通道" + (i + 1));
                    var header = sheet.CreateRow(0);
                    for (int c = 0; c < Columns.Length; c++)
                    {
                        header.CreateCell(c).SetCellValue(Columns[c]);
                    }
                    // Data starts at row 1, under the header row.
                    for (int r = 0; r < DataList[i].Count; r++)
                    {
                        Drone d = DataList[i][r];
                        double[] values = { d.Count, d.Id, d.Rpm, d.Ppm, d.Pwm, d.Volt, d.Input, d.Output, d.Mos, d.Cap, d.Status };
                        var row = sheet.CreateRow(r + 1);
                        for (int c = 0; c < values.Length; c++)
                        {
                            row.CreateCell(c).SetCellValue(values[c]);
                        }
                    }
                }
                // The file is created only after the whole workbook is built, so a failure while
                // filling sheets leaves no file behind.
                using (var fs = File.Create(path))
                {
                    workbook.Write(fs);
                }
            }))
            {
                MsgBox.Show(parent, "已保存到 " + Path.GetFullPath(path), "温馨提示");
            }
        }

        /// <summary>
        /// Runs the work with telemetry held off; true when it succeeds. A failure is logged and
        /// shown after failed once the telemetry flows again.
        /// </summary>
        private bool WhileBusy(string failed, Action work)
        {
            // The message is shown only after IsBusy is cleared, so the modal box does not keep
            // telemetry blocked.
            string error = null;
            // ParseUartBuf checks this flag and drops frames while the work runs.
            IsBusy = true;
            try
            {
                // The work runs synchronously on the calling thread.
                work();
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
                error = ex.Message;
            }
            // The catch handles every exception, so this line always runs and the flag cannot stay
            // set.
            IsBusy = false;
            // The text is failed + the exception message, so a failed save reads “保存失败：” followed
            // by the reason.
            if (error != null)
            {
                MsgBox.Show(parent, failed + error, "温馨提示");
            }
            // Save uses this result to decide whether to show the saved path.
            return error == null;
        }

        /// <summary>
        /// Loads the chosen workbooks in place of the records, sheet i into channel i + 1, plots the
        /// chosen channel and names the files in FrmSerial's file box.
        /// </summary>
        private void BtnLoad_Click(object sender, EventArgs e)
        {
            if (IsDisposed || !Visible)
            {
                return;
            }
            // Multiselect allows several workbooks to be loaded at once.
            using (var dialog = new OpenFileDialog { Filter = "Excel|*.xls;*.xlsx", Multiselect = true })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // Loading runs under IsBusy, so frames arriving mid-load do not mix with the
                // loaded records.
                WhileBusy("载入失败：", () =>
                {
                    // Records are cleared once before all files are read. Sheets from later files
                    // add to the same channels, so two files give each channel both sets of rows.
                    ClearRecords();
                    foreach (string file in dialog.FileNames)
                    {
                        // NPOIHelper.ImportExceltoDs turns the workbook into a DataSet, and the
                        // loop below treats table i as the sheet for channel i + 1.
                        var ds = NPOIHelper.ImportExceltoDs(File.OpenRead(file));
                        // Sheets beyond eight are ignored, and a workbook with fewer sheets fills
                        // only the first channels.
                        for (int i = 0; i < 8 && i < ds.Tables.Count; i++)
                        {
                            foreach (System.Data.DataRow row in ds.Tables[i].Rows)
                            {
                                // Every cell must convert to double, and a row needs at least
                                // eleven cells. Otherwise an exception ends the load and WhileBusy
                                // shows the error, keeping the rows already added.
                                double[] v = row.ItemArray.Select(Convert.ToDouble).ToArray();
                                // The column order matches Columns: v[0] is the sequence number
                                // and v[1] the ID, both truncated to int.
                                DataList[i].Add(new Drone((int)v[0], (int)v[1], v[2], v[3], v[4], v[5], v[6], v[7], v[8], v[9], v[10]));
                            }
                            // Setting the counter to the list length means a later live record on
                            // this channel continues numbering from there.
                            CountList[i] = DataList[i].Count;
                        }
                    }
                    // Only the selected channel is drawn again. InitAxes follows the last 500
                    // points if the port is open, and otherwise shows everything.
                    Replot();
                    // Sends the chosen file names to FrmSerial's file display.
                    SecondParent.filenamedis(this, new filenameevent() { filenames = dialog.FileNames });
                });
            }
        }

        /// <summary>
        /// Unlike save and load, reset does not set IsBusy.
        /// </summary>
        private void BtnReset_Click(object sender, EventArgs e)
        {
            if (IsDisposed || !Visible)
            {
                return;
            }
            // Clears all eight channels and their counters, then empties the series through
            // Replot.
            ClearRecords();
            Replot();
            // The clear flag tells FrmSerial's file display to drop the listed names.
            SecondParent.filenamedis(this, new filenameevent() { clear = true });
        }

        /// <summary>
        /// DynamicData and the series are not touched here. Callers run Replot afterwards to bring
        /// them in line.
        /// </summary>
        private void ClearRecords()
        {
            foreach (var list in DataList)
            {
                list.Clear();
            }
            // Zeroing the counters starts sequence numbers again at 0 on every channel.
            Array.Clear(CountList, 0, CountList.Length);
        }
        #endregion
    }
}
