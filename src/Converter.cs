using System.Linq;

namespace DataLink
{
    public static class Converter
    {
        /// <summary>Two bytes read as an unsigned big-endian 16-bit number.</summary>
        public static float BytesTofloat(byte[] bytes)
        {
            return (bytes[0] << 8) | bytes[1];
        }

        /// <summary>Two bytes read as a signed big-endian 16-bit number.</summary>
        public static int BytesToInt(byte[] bytes)
        {
            return (short)((bytes[0] << 8) | bytes[1]);
        }

        /// <summary>Upper-case hex digits, with a space between bytes when space is true.</summary>
        public static string ToHexString(byte[] bytes, bool space)
        {
            return string.Join(space ? " " : "", bytes.Select(b => b.ToString("X2")));
        }

        /// <summary>The two arrays joined, first then second.</summary>
        public static byte[] CopyToBig(byte[] first, byte[] second)
        {
            return first.Concat(second).ToArray();
        }

        /// <summary>The characters of the text, last first, each as a string.</summary>
        public static string[] Reverse(string text)
        {
            return text.Reverse().Select(c => c.ToString()).ToArray();
        }
    }
}
