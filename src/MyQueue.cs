/*
 * Buffers incoming data in three queues on one shared instance and cuts the two byte streams into
 * whole frames. EnqueueByte and EnqueueLoad append raw bytes to mByteBuf and mLoadBuf, and
 * EnqueueBytes adds whole arrays to mBytesBuf. FindByByte and FindByLoad drop bytes ahead of a
 * known header byte and return true once a full frame is buffered; they use GetLenByByte or
 * GetLenByLoad, which read the frame length from the header and compare its check bytes. A caller
 * can then read that length and take that many bytes with DequeueByte or DequeueLoad. IsLoad and
 * Debug_mode change how stale or backlogged data is thrown away.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataLink
{
    /// <summary>
    /// Has a private constructor, so GetQueue is the only way to get an instance, and every caller
    /// shares the same three buffers.
    /// </summary>
    public class MyQueue
    {
        /// <summary>
        /// Left null until the first GetQueue call creates it.
        /// </summary>
        static MyQueue Instance;
        /// <summary>
        /// Every method that adds, removes or clears list items does it inside a using block on
        /// this lock, with Write() or Read().
        /// </summary>
        readonly MyLocker<Object> _Lock;

        /// <summary>
        /// 自动装货数据
        /// </summary>
        readonly List<byte> mByteBuf;
        /// <summary>
        /// A second byte stream. FindByLoad only looks for 0x9B headers in it, so only 0x9B frames
        /// come out of it.
        /// </summary>
        readonly List<byte> mLoadBuf;
        /// <summary>
        /// Unlike the two byte lists, each entry is one whole unit. DequeueBytes always takes and
        /// removes a full entry.
        /// </summary>
        readonly List<byte[]> mBytesBuf;//采集中的数据
        FrmMain frmMain;
        private MyQueue()
        {
            _Lock = new MyLocker<Object>();
            mByteBuf = new List<byte>();
            mLoadBuf = new List<byte>();
            mBytesBuf = new List<byte[]>();
        }
        /// <summary>
        /// Creates the instance on the first call and returns that same object on every later call.
        /// </summary>
        public static MyQueue GetQueue()
        {
            if (Instance == null)
            {
                Instance = new MyQueue();
            }
            return Instance;
        }

        /// <summary>
        /// True while loading. In this mode the dequeue methods trim no backlog and GetLen skips
        /// its 1024-byte trim, but short 0x9B or 0xF1 heads with no known frame are cleared.
        /// </summary>
        public bool IsLoad { get; set; }

        /// <summary>
        /// Only read in the 0xF1 case of GetLenByByte. When true it turns off the two-frame 32-byte
        /// result.
        /// </summary>
        public bool Debug_mode { get; set; }

        public int ByteCount()
        {
            return mByteBuf.Count;
        }

        public int LoadCount()
        {
            return mLoadBuf.Count;
        }

        public int BytesCount()
        {
            return mBytesBuf.Count;
        }

        public void ClearByteBuf()
        {
            using (_Lock.Write())
            {
                mByteBuf.Clear();
            }
        }

        public void ClearLoadBuf()
        {
            using (_Lock.Write())
            {
                mLoadBuf.Clear();
            }
        }

        public void ClearBytesBuf()
        {
            using (_Lock.Write())
            {
                mBytesBuf.Clear();
            }
        }
        /// <summary>
        /// One high-water mark for both DequeueByte and DequeueLoad. A new "Max Length" line is
        /// logged only when either buffer passes the largest backlog seen in either one.
        /// </summary>
        private int max = 0;
        /// <summary>
        /// Copies the first size bytes into buffer at offset and removes them. size must not be
        /// more than the buffered count, or List.CopyTo throws. An empty buffer leaves the output
        /// untouched.
        /// </summary>
        public void DequeueByte(byte[] buffer, int offset, int size)
        {
            using (_Lock.Read())
            {
                if (mByteBuf.Count > 0)
                {
                    if (IsLoad)
                    {
                        // When loading, the frame is only taken out. Nothing is trimmed, so a long
                        // load transfer is kept whole.
                        mByteBuf.CopyTo(0, buffer, offset, size);
                        mByteBuf.RemoveRange(0, size);
                    }
                    else
                    {
                        mByteBuf.CopyTo(0, buffer, offset, size);
                        mByteBuf.RemoveRange(0, size);
                        // Outside load mode, a backlog over 320 bytes has one more head frame
                        // dropped so the reader can catch up. The head byte sets how many bytes
                        // go.
                        if (mByteBuf.Count > 320)
                        {
                            switch (mByteBuf[0])
                            {
                                case 0x01:
                                    // Same length rules as the 0x01 case in GetLenByByte: byte 4
                                    // plus 7 after 00 00, e.g. byte 4 = 10 drops 17 bytes, else
                                    // byte 2 plus 5.
                                    int len = mByteBuf[2] == 0x00 && mByteBuf[3] == 0x00 ? mByteBuf[4] + 7 : mByteBuf[2] + 5;
                                    mByteBuf.RemoveRange(0, len);
                                    break;
                                // The 0xA0, 0xA5, 0xA6 and 0xA8 heads each drop a fixed 64 bytes,
                                // whatever the frame's own length is.
                                case 0xA0:
                                    mByteBuf.RemoveRange(0, 64);
                                    break;
                                case 0xA5:
                                    mByteBuf.RemoveRange(0, 64);
                                    break;
                                case 0xA6:
                                    mByteBuf.RemoveRange(0, 64);
                                    break;
                                case 0xA8:
                                    mByteBuf.RemoveRange(0, 64);
                                    break;
                                // 0x9B drops 160 bytes, the size of its longest frame (second byte
                                // 0x9E in GetLenByByte).
                                case 0x9B:
                                    mByteBuf.RemoveRange(0, 160);
                                    break;
                                case 0xF1:
                                    mByteBuf.RemoveRange(0, 80);
                                    break;
                                case 0xF5:
                                    // Firmware frames run to thousands of bytes and are awaited
                                    // whole, so none is cut.
                                    break;
                                // An unknown head byte drops 160 bytes, the same as 0x9B.
                                default:
                                    mByteBuf.RemoveRange(0, 160);
                                    break;
                            }
                            Log.Debug("Length: " + mByteBuf.Count);
                        }

                        // Logs the backlog left after this dequeue, but only when it beats the
                        // shared max.
                        if (mByteBuf.Count > max)
                        {
                            max = mByteBuf.Count;
                            Log.Debug("Max Length: " + max);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same as DequeueByte for mLoadBuf, but with no empty check. Taking more bytes than are
        /// buffered throws from List.CopyTo.
        /// </summary>
        public void DequeueLoad(byte[] buffer, int offset, int size)
        {
            using (_Lock.Read())
            {
                if (IsLoad)
                {
                    mLoadBuf.CopyTo(0, buffer, offset, size);
                    mLoadBuf.RemoveRange(0, size);
                }
                else
                {
                    mLoadBuf.CopyTo(0, buffer, offset, size);
                    mLoadBuf.RemoveRange(0, size);
                    // Over 320 bytes left outside load mode always drops 160 bytes. Both switch
                    // arms do the same thing.
                    if (mLoadBuf.Count > 320)
                    {
                        switch (mLoadBuf[0])
                        {

                            case 0x9B:
                                mLoadBuf.RemoveRange(0, 160);
                                break;
                            default:
                                mLoadBuf.RemoveRange(0, 160);
                                break;
                        }
                        Log.Debug("Length: " + mLoadBuf.Count);
                    }
                    // Updates the same max field that DequeueByte uses.
                    if (mLoadBuf.Count > max)
                    {
                        max = mLoadBuf.Count;
                        Log.Debug("Max Length: " + max);
                    }
                }
            }
        }

        /// <summary>
        /// Appends the bytes in order at the tail. Frame boundaries are found later by FindByByte,
        /// so partial frames may be added.
        /// </summary>
        public void EnqueueByte(byte[] buffer)
        {
            using (_Lock.Write())
            {
                mByteBuf.AddRange(buffer);
            }
        }

        /// <summary>
        /// Appends at the tail of mLoadBuf. FindByLoad later realigns it on 0x9B.
        /// </summary>
        public void EnqueueLoad(byte[] buffer)
        {
            using (_Lock.Write())
            {
                mLoadBuf.AddRange(buffer);
            }
        }

        /// <summary>
        /// Copies size bytes from the head array and then removes the whole array, even if size is
        /// smaller than its length. An empty list throws from the indexer.
        /// </summary>
        public void DequeueBytes(byte[] buffer, int offset, int size)
        {
            using (_Lock.Read())
            {
                Buffer.BlockCopy(mBytesBuf[0], 0, buffer, offset, size);
                mBytesBuf.RemoveAt(0);
            }
        }

        /// <summary>
        /// Stores the array reference as one entry. GetLenByBytes later reports its full length.
        /// </summary>
        public void EnqueueBytes(byte[] buffer)
        {
            using (_Lock.Write())
            {
                mBytesBuf.Add(buffer);
            }
        }

        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("MyLogger");
        /// <summary>
        /// Returns the length of the complete frame at the head of mByteBuf, or 0 if none is ready
        /// yet. Some paths also drop one byte, or clear the buffer, so the next scan can move on.
        /// For most headers it only returns a length once that many bytes are buffered. The 0xF5
        /// lengths are the exception, and FindByByte checks those against the count.
        /// </summary>
        public int GetLenByByte()
        {
            using (_Lock.Read())
            {
                if (mByteBuf.Count > 0)
                {
                    switch (mByteBuf[0])
                    {
                        // 0x01 frames need 0x17 as the second byte. With 00 00 in bytes 2 and 3,
                        // byte 4 plus 7 is the length. For example, byte 4 = 10 gives 17 bytes.
                        case 0x01:
                            if (mByteBuf.Count > 4 && mByteBuf[1] == 0x17 && mByteBuf[2] == 0x00 && mByteBuf[3] == 0x00)
                            {
                                int len = mByteBuf[4] + 7;
                                if (mByteBuf.Count >= len)
                                {
                                    return len;
                                }
                            }
                            else if (mByteBuf.Count >= 4 && mByteBuf[1] == 0x17)
                            {
                                // Short form: waits until at least 48 bytes are buffered, then
                                // uses byte 2 plus 5. For example, byte 2 = 40 gives 45.
                                if (mByteBuf.Count >= 48)
                                {
                                    int len = mByteBuf[2] + 5;
                                    if (mByteBuf.Count >= len)
                                    {
                                        return len;
                                    }
                                }

                          
                            }
                            else
                            {
                                // Covers a second byte other than 0x17, and also fewer than 4
                                // bytes. One byte is dropped only after more than 100 have built
                                // up.
                                if (mByteBuf.Count > 100)
                                {
                                    if (mByteBuf.Count > 0)
                                    {
                                        Log.Debug("RemoveAt(0) mByteBuf: " + this.mByteBuf.ToArray().ToHexString(false));
                                        mByteBuf.RemoveAt(0);
                                    }
                                }
                            }
                            break;
                        // Byte 1 is the data length. The frame is that plus 11 bytes: a 16-bit CRC
                        // over the first datalen + 9 bytes, stored low byte first. For example,
                        // datalen = 20 needs 31 bytes, with the CRC over bytes 0 to 28 and stored
                        // in bytes 29 and 30.
                        case 0xA0:
                            if (mByteBuf.Count > 3)
                            {
                                int datalen = mByteBuf[1];
                                if(mByteBuf.Count >= datalen + 11)
                                {
                                    byte[] crc = new byte[2];
                                    Buffer.BlockCopy(this.mByteBuf.ToArray(), datalen + 9, crc, 0, 2);
                                    int crcValue = CRC.GetInt(mByteBuf.Take(datalen + 9).ToArray(), 0, datalen + 9);
                                    byte[] crc2 = new byte[] { (byte)(crcValue & 0xFF), (byte)(crcValue >> 8) };
                                    if (CRC.ByteEquals(crc, crc2))
                                    {
                                        return datalen + 11;
                                    }
                                }

                            }
                            break;
                        // The frame ends at the first of positions 3, 7 or 23 that holds 0x5A,
                        // giving 4, 8 or 24 bytes. The shortest match wins. 0xA6 and 0xA8 below
                        // work the same way with 0x6A and 0x8A.
                        case 0xA5:
                            if (mByteBuf.Count > 3)
                            {
                                if (mByteBuf[3] == 0x5A)
                                {
                                    return 4;
                                }
                                else if (mByteBuf.Count > 7 && mByteBuf[7] == 0x5A)
                                {
                                    return 8;
                                }
                                else if (mByteBuf.Count > 23 && mByteBuf[23] == 0x5A)
                                {
                                    return 24;
                                }
                            }
                            break;
                        case 0xA6:
                            if (mByteBuf.Count > 3)
                            {
                                if (mByteBuf[3] == 0x6a)
                                {
                                    return 4;
                                }
                                else if (mByteBuf.Count > 7 && mByteBuf[7] == 0x6a)
                                {
                                    return 8;
                                }
                                else if (mByteBuf.Count > 23 && mByteBuf[23] == 0x6a)
                                {
                                    return 24;
                                }
                            }
                            break;
                        case 0xA8:
                            if (mByteBuf.Count > 3)
                            {
                                if (mByteBuf[3] == 0x8a)
                                {
                                    return 4;
                                }
                                else if (mByteBuf.Count > 7 && mByteBuf[7] == 0x8a)
                                {
                                    return 8;
                                }
                                else if (mByteBuf.Count > 23 && mByteBuf[23] == 0x8a)
                                {
                                    return 24;
                                }
                            }
                            break;
                        // The second byte equals the number of bytes the check covers: 0x1E = 30,
                        // 0x53 = 83, 0x9E = 158, 0x16 = 22. Two check bytes follow, giving frames
                        // of 32, 85, 160 and 24 bytes.
                        case 0x9B:
                            byte[] crcArr = new byte[2];
                            // Count > 31 means all 32 bytes are here. The check bytes at 30 and 31
                            // are compared with CountCRC8 over bytes 0 to 29.
                            if (mByteBuf.Count > 31 && mByteBuf[1] == 0x1E)
                            {                               
                                byte[] pLdBuf = new byte[30];
                                this.mByteBuf.CopyTo(30, crcArr, 0, 2);
                                this.mByteBuf.CopyTo(0, pLdBuf, 0, 30);
                                byte[] crcValue = CRC.CountCRC8(pLdBuf);
                                if (!CRC.ByteEquals(crcArr, crcValue))
                                {
                                    //需要删除数据，否者会进入死循环
                                    mByteBuf.RemoveRange(0, 1);
                                    return 0;
                                }
                                return 32;
                            }
                            else if (mByteBuf.Count > 84 && mByteBuf[1] == 0x53)
                            {                              
                                // 83 bytes checked with CRC.GetKey, with the two check bytes at 83
                                // and 84.
                                byte[] pLdBuf = new byte[83];
                                this.mByteBuf.CopyTo(83, crcArr, 0, 2);
                                this.mByteBuf.CopyTo(0, pLdBuf, 0, 83);
                                byte[] crcValue = CRC.GetKey(pLdBuf);
                                if (!CRC.ByteEquals(crcArr, crcValue))
                                {
                                    //需要删除数据，否者会进入死循环
                                    mByteBuf.RemoveRange(0, 1);
                                    return 0;
                                }
                                return 85;
                            }
                            else if (mByteBuf.Count > 159 && mByteBuf[1] == 0x9E)
                            {
                              
                                // The longest 0x9B frame: 158 bytes checked with GetKey, and the
                                // check bytes at 158 and 159.
                                byte[] pLdBuf = new byte[158];
                                this.mByteBuf.CopyTo(158, crcArr, 0, 2);
                                this.mByteBuf.CopyTo(0, pLdBuf, 0, 158);
                                byte[] crcValue = CRC.GetKey(pLdBuf);
                                if (!CRC.ByteEquals(crcArr, crcValue))
                                {
                                    //需要删除数据，否者会进入死循环
                                    mByteBuf.RemoveRange(0, 1);
                                    return 0;
                                }
                                Log.Debug("Length2: " + mByteBuf.Count);
                                return 160;
                            }
                            else if (mByteBuf.Count > 23 && mByteBuf[1] == 0x16)
                            {                              
                                // 22 bytes checked with CRC.CalcCRC, with the check bytes at 22
                                // and 23.
                                byte[] pLdBuf = new byte[22];
                                this.mByteBuf.CopyTo(22, crcArr, 0, 2);
                                this.mByteBuf.CopyTo(0, pLdBuf, 0, 22);
                                byte[] crcValue = CRC.CalcCRC(pLdBuf);
                                if (!CRC.ByteEquals(crcArr, crcValue))
                                {
                                    //需要删除数据，否者会进入死循环
                                    mByteBuf.RemoveRange(0, 1);
                                    return 0;
                                }
                                return 24;
                            }
                            else if (mByteBuf.Count > 23 && mByteBuf[1] == 0x9B && mByteBuf[2] == 0x16)
                            {
                                // In 9B 9B 16 the first 0x9B is dropped, so the second one becomes
                                // the header of a 0x16 frame on the next scan.
                                mByteBuf.RemoveRange(0, 1);
                                return 0;
                            }                           
                            else
                            {
                                // While loading, a 0x9B with no recognised second byte and fewer
                                // than 160 bytes buffered is treated as stale, and the whole
                                // buffer is cleared. A recognised frame still arriving is awaited.
                                if (IsLoad)
                                {
                                    if (mByteBuf.Count < 160 && mByteBuf.Count > 1 && Array.IndexOf(new byte[] { 0x1E, 0x53, 0x9E, 0x16 }, mByteBuf[1]) < 0)
                                        mByteBuf.Clear();
                                }
                                else
                                {
                                    // Outside load mode, an unknown 0x9B head is dropped one byte
                                    // at a time only after more than 200 bytes have built up.
                                    if (mByteBuf.Count > 200)
                                    {
                                        Log.Debug("RemoveAt(0) mByteBuf: " + this.mByteBuf.ToArray().ToHexString(false));
                                        mByteBuf.RemoveAt(0);
                                    }
                                }
                            }
                            break;
                        case 0xF1:
                            // A 16-byte frame ends with 0xEF at byte 15. Its check byte 14 must
                            // equal CRC.CountCRC over bytes 0 to 13.
                            if (mByteBuf.Count > 15 && mByteBuf[15] == 0xEF)
                            {
                                try
                                {
                                    byte[] arrRd = mByteBuf.Take(14).ToArray();
                                    byte crc = CRC.CountCRC(arrRd);
                                    if (mByteBuf.Count > 15 && crc == mByteBuf[14])
                                    {
                                        // When exactly 32 bytes are buffered outside load and
                                        // debug mode, the second 16-byte frame is checked too. If
                                        // its byte 30 matches the CRC of bytes 16 to 29, both
                                        // frames are returned together as 32.
                                        if (mByteBuf.Count == 32 && !IsLoad && !Debug_mode)
                                        {
                                            arrRd = mByteBuf.Skip(16).Take(14).ToArray();
                                            crc = CRC.CountCRC(arrRd);
                                            if (crc == mByteBuf[30])
                                            {
                                                return 32;
                                            }
                                        }
                                        return 16;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Log.Error(ex.Message);
                                }
                                // Reached on a CRC mismatch or an exception. One byte is dropped
                                // so FindByByte searches again from the next header byte.
                                if (mByteBuf.Count > 0)
                                {
                                    mByteBuf.RemoveRange(0, 1);
                                }
                                return 0;
                            }
                            else
                            {
                                // No 0xEF at byte 15 yet. While loading, a head shorter than 16
                                // bytes is cleared. Otherwise it waits until more than 200 bytes
                                // have built up before dropping one.
                                if (IsLoad)
                                {
                                    if (mByteBuf.Count < 16)
                                        mByteBuf.Clear();
                                }
                                else
                                {
                                    if (mByteBuf.Count > 200)
                                    {
                                        Log.Debug("RemoveAt(0) mByteBuf: " + this.mByteBuf.ToArray().ToHexString(false));
                                        mByteBuf.RemoveAt(0);
                                    }
                                }
                            }
                            break;
                        case 0xF5:
                            // The header is valid when byte 2 is the bitwise complement of byte 1,
                            // for example 0x3C then 0xC3.
                            if (mByteBuf.Count > 6 && mByteBuf[2] == (byte)~mByteBuf[1])
                            {
                                try
                                {
                                    // Command 9 is a 7-byte frame: Calculate16 over bytes 0 to 4
                                    // must match bytes 5 and 6.
                                    if (mByteBuf[3] == 9)
                                    {
                                        byte[] arrMd9 = mByteBuf.Take(7).ToArray();
                                        byte[] crcmd9 = CRC.Calculate16(arrMd9, 0, 5);
                                        if (arrMd9[5] == crcmd9[0] && arrMd9[6] == crcmd9[1])
                                        {
                                            return arrMd9.Length;
                                        }
                                        //需要删除数据，否者会进入死循环
                                        mByteBuf.RemoveRange(0, 1);
                                        return 0;
                                    }
                                    else
                                    {
                                        // Any other command returns this fixed length before it
                                        // has arrived. FindByByte then returns false until the
                                        // buffer holds that many bytes.
                                        return 5314;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Log.Error(ex.Message);
                                }
                                // Only reached after an exception. The head is dropped one byte at
                                // a time only once more than 6000 bytes are buffered.
                                if (mByteBuf.Count > 6000)
                                {
                                    mByteBuf.RemoveRange(0, 1);
                                }
                            }
                            else if (mByteBuf.Count > 6 && mByteBuf[1] == 0xa4 && mByteBuf[2] == 0x5b && mByteBuf[3] == 0x0a)
                            {
                                // The header bytes A4 5B 0A fix this length. As with 5314, the
                                // count is checked by FindByByte.
                                return 5254;
                            }
                            else
                            {
                                // An 0xF5 head that matches neither form is only logged. It stays
                                // in place until the 1024-byte trim below.
                                Log.Debug("GetLenByBytes: " + this.mByteBuf.ToArray().ToHexString(false));
                            }
                            break;
                    }
                    // Runs only when no case returned a length. Outside load mode the backlog is
                    // kept under about 1024 bytes by dropping one head byte per call.
                    if (!IsLoad)
                    {
                        if (mByteBuf.Count > 1024)
                        {
                            Log.Debug("RemoveAt(0) mByteBuf: " + this.mByteBuf.ToArray().ToHexString(false));
                            mByteBuf.RemoveAt(0);
                        }
                    }
                }
                // 0 means no complete frame is ready. Callers must not dequeue on it.
                return 0;
            }
        }

        /// <summary>
        /// The 0x9B-only version of GetLenByByte for mLoadBuf. It has the same four frame sizes and
        /// check rules, and the same dropping of one byte on a mismatch.
        /// </summary>
        public int GetLenByLoad()
        {
            using (_Lock.Read())
            {
                if (mLoadBuf.Count > 0)
                {
                    switch (mLoadBuf[0])
                    {
                        case 0x9B:
                            byte[] crcArr = new byte[2];
                            // 32-byte frame: CountCRC8 over bytes 0 to 29, compared with bytes 30
                            // and 31.
                            if (mLoadBuf.Count > 31 && mLoadBuf[1] == 0x1E)
                            {                              
                                byte[] pLdBuf = new byte[30];
                                this.mLoadBuf.CopyTo(30, crcArr, 0, 2);
                                this.mLoadBuf.CopyTo(0, pLdBuf, 0, 30);
                                byte[] crcValue = CRC.CountCRC8(pLdBuf);
                                if (!CRC.ByteEquals(crcArr, crcValue))
                                {
                                    //需要删除数据，否者会进入死循环
                                    mLoadBuf.RemoveRange(0, 1);
                                    return 0;
                                }
                                return 32;
                            }
                            else if (mLoadBuf.Count > 84 && mLoadBuf[1] == 0x53)
                            {                              
                                // 85-byte frame: GetKey over bytes 0 to 82, compared with bytes 83
                                // and 84.
                                byte[] pLdBuf = new byte[83];
                                this.mLoadBuf.CopyTo(83, crcArr, 0, 2);
                                this.mLoadBuf.CopyTo(0, pLdBuf, 0, 83);
                                byte[] crcValue = CRC.GetKey(pLdBuf);
                                if (!CRC.ByteEquals(crcArr, crcValue))
                                {
                                    //需要删除数据，否者会进入死循环
                                    mLoadBuf.RemoveRange(0, 1);
                                    return 0;
                                }
                                return 85;
                            }
                            else if (mLoadBuf.Count > 159 && mLoadBuf[1] == 0x9E)
                            {
                               
                                // 160-byte frame: GetKey over bytes 0 to 157, compared with bytes
                                // 158 and 159.
                                byte[] pLdBuf = new byte[158];
                                this.mLoadBuf.CopyTo(158, crcArr, 0, 2);
                                this.mLoadBuf.CopyTo(0, pLdBuf, 0, 158);
                                byte[] crcValue = CRC.GetKey(pLdBuf);
                                if (!CRC.ByteEquals(crcArr, crcValue))
                                {
                                    //需要删除数据，否者会进入死循环
                                    mLoadBuf.RemoveRange(0, 1);
                                    return 0;
                                }
                                return 160;
                            }
                            else if (mLoadBuf.Count > 23 && mLoadBuf[1] == 0x16)
                            {                              
                                // 24-byte frame: CalcCRC over bytes 0 to 21, compared with bytes
                                // 22 and 23.
                                byte[] pLdBuf = new byte[22];
                                this.mLoadBuf.CopyTo(22, crcArr, 0, 2);
                                this.mLoadBuf.CopyTo(0, pLdBuf, 0, 22);
                                byte[] crcValue = CRC.CalcCRC(pLdBuf);
                                if (!CRC.ByteEquals(crcArr, crcValue))
                                {
                                    //需要删除数据，否者会进入死循环
                                    mLoadBuf.RemoveRange(0, 1);
                                    return 0;
                                }
                                return 24;
                            }
                            else if (mLoadBuf.Count > 23 && mLoadBuf[1] == 0x9B && mLoadBuf[2] == 0x16)
                            {
                                // Drops the first of two 0x9B bytes so the second one is read as a
                                // 0x16 header next time.
                                mLoadBuf.RemoveRange(0, 1);
                                return 0;
                            }                          
                            else
                            {
                                // As in GetLenByByte, a recognised frame still arriving is awaited.
                                if (IsLoad)
                                {
                                    if (mLoadBuf.Count < 160 && mLoadBuf.Count > 1 && Array.IndexOf(new byte[] { 0x1E, 0x53, 0x9E, 0x16 }, mLoadBuf[1]) < 0)
                                        mLoadBuf.Clear();
                                }
                                else
                                {
                                    if (mLoadBuf.Count > 200)
                                    {
                                        Log.Debug("RemoveAt(0) mLoadBuf: " + Converter.ToHexString(mLoadBuf.ToArray(), false));
                                        mLoadBuf.RemoveAt(0);
                                    }
                                }
                            }
                            break;
                    }
                    // Outside load mode, drops one head byte per call while more than 1024 bytes
                    // are buffered.
                    if (!IsLoad)
                    {
                        if (mLoadBuf.Count > 1024)
                        {
                            Log.Debug("RemoveAt(0) mLoadBuf: " + Converter.ToHexString(mLoadBuf.ToArray(), false));
                            mLoadBuf.RemoveAt(0);
                        }
                    }
                }
                return 0;
            }
        }

        /// <summary>
        /// Returns the length of the head array. A null entry is removed instead and 0 is returned,
        /// so the next call looks at the following entry.
        /// </summary>
        public int GetLenByBytes()
        {
            using (_Lock.Read())
            {
                if (mBytesBuf.Count > 0)
                {
                    // Only the head entry is looked at. Later entries wait their turn.
                    byte[] bytes = mBytesBuf.ElementAt(0);
                    if(bytes != null)
                    {
                        return bytes.Length;
                    }
                    else
                    {
                        mBytesBuf.RemoveAt(0);
                        Log.Debug("Buf is null");
                    }
                }
                return 0;
            }
        }

        /// <summary>
        /// Realigns mByteBuf on the first byte that can start a frame, then says whether a whole
        /// frame is ready at index 0.
        /// </summary>
        public bool FindByByte()
        {
            using (_Lock.Write())
            {
                if (mByteBuf.Count == 0) return false;
                // These eight values are exactly the head bytes that GetLenByByte's switch
                // handles.
                int index = mByteBuf.FindIndex(o => o == 0xf1   || o ==0xA8
 || o==0xA6||o== 0xA5 || o == 0xA0 || o == 0x9B || o == 0x01 || o == 0xF5);
                // No possible header anywhere, so no frame can start in this data and all of it is
                // discarded.
                if (index == -1)
                {
                    mByteBuf.Clear();
                    return false;
                }

                // Bytes ahead of the header cannot belong to a frame and are dropped. The header
                // is then at index 0, where GetLenByByte reads it.
                if (index != 0)
                {
                    if (index > 0)
                        mByteBuf.RemoveRange(0, index);
                }

                // GetLenByByte may itself drop a byte or clear the buffer. Its result is tested
                // before any further use of the buffer.
                int len = GetLenByByte();
                // For the 0xF5 lengths 5314 and 5254, this count test is what holds the frame back
                // until it is complete.
                if (mByteBuf.Count < len || len == 0)
                {
                    return false;
                }
              
                // 0x01 frames get one more check. The last two bytes must match either Calculate16
                // or CalcCRC over the rest. For example, a 17-byte frame compares bytes 15 and 16
                // against bytes 0 to 14.
                if (mByteBuf[0] == 0x01)
                {
                    byte[] crcArr = new byte[2];
                    System.Buffer.BlockCopy(this.mByteBuf.ToArray(), len - 2, crcArr, 0, 2);
                    byte[] crcValue = CRC.Calculate16(mByteBuf.Take(len - 2).ToArray(), 0, len - 2);
                    byte[] crc = CRC.CalcCRC(mByteBuf.Take(len - 2).ToArray());
                    if (!CRC.ByteEquals(crcArr, crcValue) && !CRC.ByteEquals(crcArr, crc))
                    {
                        //需要删除数据，否者会进入死循环
                        mByteBuf.RemoveRange(0, 1);
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Like FindByByte for mLoadBuf, but 0x9B is the only header byte searched for.
        /// </summary>
        public bool FindByLoad()
        {
            using (_Lock.Write())
            {
                if (mLoadBuf.Count == 0) return false;
                // With no 0x9B present, nothing in mLoadBuf can start a frame, so it is cleared.
                int index = mLoadBuf.FindIndex(o => o == 0x9B);
                if (index == -1)
                {
                    mLoadBuf.Clear();
                    return false;
                }

                if (index != 0)
                {
                    if (index > 0)
                        mLoadBuf.RemoveRange(0, index);
                }

                // A result of 0 means the frame is incomplete, or a byte was just dropped after a
                // check failed.
                int len = GetLenByLoad();
                if (mLoadBuf.Count < len || len == 0)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Reports whether the head of mBytesBuf can be dequeued. A null head is removed by
        /// GetLenByBytes along the way.
        /// </summary>
        public bool FindByBytes()
        {
            using (_Lock.Write())
            {
                if (mBytesBuf.Count == 0) return false;
                // A zero-length head array gives false here, the same as an empty queue.
                int length = GetLenByBytes();
                if(length == 0)
                {
                    return false;
                }
               
                return true;
            }
        }
    }
}
