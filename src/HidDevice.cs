using System;
using System.IO;
using System.Threading;

namespace DataLink
{
    /// <summary>
    /// The HID link of the adapter, a device file of 64-byte reports: byte 0 the report id 0,
    /// bytes 1..62 the data, byte 63 zero. A reader thread queues the data of each report in
    /// MyQueue's block queue.
    /// </summary>
    public class HidDevice
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("MyLogger");
        private FileStream reader;
        private FileStream writer;

        public bool IsOpen => writer != null;

        public void Open(string path)
        {
            try
            {
                reader = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
                writer = new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
                var stream = reader;
                new Thread(() => ReadReports(stream)) { IsBackground = true }.Start();
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
                Close();
            }
        }

        public void Close()
        {
            reader?.Dispose();
            writer?.Dispose();
            reader = null;
            writer = null;
        }

        /// <summary>
        /// Sends up to 62 bytes as one report, padded with zeros. part marks a report that is one
        /// piece of a longer packet (its bytes 60 and 61 say which); it goes out the same way.
        /// </summary>
        public void Send(byte[] buf, bool part)
        {
            var report = new byte[64];
            Buffer.BlockCopy(buf, 0, report, 1, Math.Min(62, buf.Length));
            try
            {
                writer?.Write(report, 0, report.Length);
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
            }
        }

        private void ReadReports(FileStream stream)
        {
            var report = new byte[64];
            int filled = 0;
            try
            {
                int n;
                while ((n = stream.Read(report, filled, 64 - filled)) > 0)
                {
                    filled += n;
                    if (filled == 64)
                    {
                        var data = new byte[62];
                        Buffer.BlockCopy(report, 1, data, 0, 62);
                        MyQueue.GetQueue().EnqueueBytes(data);
                        filled = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
            }
            // The device ended; closing lets FrmMain's watch open it again when it is back.
            if (reader == stream)
            {
                Close();
            }
        }
    }
}
