using System.Linq;

namespace DataLink
{
    /// <summary>
    /// Checksums of the link: both sides build and check frames with these.
    /// </summary>
    public static class CRC
    {
        /// <summary>CRC-16/MODBUS (init 0xFFFF, reflected poly 0xA001) of len bytes from off.</summary>
        public static int GetInt(byte[] buf, int off, int len)
        {
            int crc = 0xFFFF;
            for (int i = off; i < off + len; i++)
            {
                crc ^= buf[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
                }
            }
            return crc;
        }

        /// <summary>The CRC-16/MODBUS of GetInt as two bytes, low byte first.</summary>
        public static byte[] Calculate16(byte[] buf, int off, int len)
        {
            int crc = GetInt(buf, off, len);
            return new byte[] { (byte)(crc & 0xFF), (byte)(crc >> 8) };
        }

        /// <summary>CRC-16/CCITT-FALSE (init 0xFFFF, poly 0x1021), high byte first.</summary>
        public static byte[] CalcCRC(byte[] buf)
        {
            int crc = 0xFFFF;
            foreach (byte b in buf)
            {
                crc ^= b << 8;
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 0x8000) != 0 ? ((crc << 1) ^ 0x1021) & 0xFFFF : (crc << 1) & 0xFFFF;
                }
            }
            return new byte[] { (byte)(crc >> 8), (byte)(crc & 0xFF) };
        }

        /// <summary>16-bit sum of the bytes, high byte first.</summary>
        public static byte[] GetKey(byte[] buf)
        {
            int sum = buf.Sum(b => (int)b) & 0xFFFF;
            return new byte[] { (byte)(sum >> 8), (byte)(sum & 0xFF) };
        }

        /// <summary>CRC-8 (poly 0x07, init 0).</summary>
        public static byte CountCRC(byte[] buf)
        {
            int crc = 0;
            foreach (byte b in buf)
            {
                crc ^= b;
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 0x80) != 0 ? ((crc << 1) ^ 0x07) & 0xFF : (crc << 1) & 0xFF;
                }
            }
            return (byte)crc;
        }

        /// <summary>The CRC-8 followed by its complement.</summary>
        public static byte[] CountCRC8(byte[] buf)
        {
            byte crc = CountCRC(buf);
            return new byte[] { crc, (byte)~crc };
        }

        /// <summary>Same length and the same bytes.</summary>
        public static bool ByteEquals(byte[] a, byte[] b)
        {
            return a.SequenceEqual(b);
        }
    }
}
