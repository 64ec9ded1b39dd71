using System;
using System.IO;
using System.Linq;

namespace DataLink
{
    public static class Tools
    {
        /// <summary>
        /// Thermistor ratio (as ParseUartBuf computes it) for each whole degree from 0 to 129 Celsius,
        /// descending: 1556 * exp(3950 * (1/(273.15+t) - 1/273.15)), to one decimal.
        /// </summary>
        public static readonly double[] CL_Temperature = Enumerable.Range(0, 130)
            .Select(t => Math.Round(1556 * Math.Exp(3950 * (1 / (273.15 + t) - 1 / 273.15)), 1)).ToArray();

        public static Stream FileToStream(string path)
        {
            return new MemoryStream(File.ReadAllBytes(path));
        }

        public static byte[] StreamToBytes(Stream stream)
        {
            using (var ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                return ms.ToArray();
            }
        }

        /// <summary>A copy of the bytes in reverse order, e.g. little-endian to big-endian.</summary>
        public static byte[] ExchangeBytes(byte[] bytes)
        {
            return Enumerable.Reverse(bytes).ToArray();
        }

        public static byte[] CopyToBig(byte[] first, byte[] second)
        {
            return Converter.CopyToBig(first, second);
        }

        /// <summary>One SQLite file per controller type under Database/.</summary>
        public static string GetConnStr(string type)
        {
            return "Data Source=Database/" + type + ".db;Version=3;FailIfMissing=True";
        }
    }
}
