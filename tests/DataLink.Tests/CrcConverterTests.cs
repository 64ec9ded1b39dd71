using System.Text;
using Xunit;

namespace DataLink.Tests
{
    public class CrcConverterTests
    {
        private static readonly byte[] Check = Encoding.ASCII.GetBytes("123456789");

        [Fact]
        public void TheChecksumsGiveTheirKnownCheckValues()
        {
            Assert.Equal(0x4B37, CRC.GetInt(Check, 0, Check.Length));
            Assert.Equal(new byte[] { 0x37, 0x4B }, CRC.Calculate16(Check, 0, Check.Length));
            Assert.Equal(new byte[] { 0x29, 0xB1 }, CRC.CalcCRC(Check));
            Assert.Equal(0xF4, CRC.CountCRC(Check));
            Assert.Equal(new byte[] { 0xF4, 0x0B }, CRC.CountCRC8(Check));
            Assert.Equal(new byte[] { 0x01, 0xDD }, CRC.GetKey(Check));
            Assert.Equal(new byte[] { 0x37, 0x4B }, CRC.Calculate16(Encoding.ASCII.GetBytes("x123456789"), 1, 9));
            Assert.False(CRC.ByteEquals(new byte[] { 1 }, new byte[] { 1, 0 }));
        }

        [Fact]
        public void TheConvertersReadBigEndianAndJoinInOrder()
        {
            Assert.Equal(65436f, Converter.BytesTofloat(new byte[] { 0xFF, 0x9C }));
            Assert.Equal(-100, Converter.BytesToInt(new byte[] { 0xFF, 0x9C }));
            Assert.Equal("01AB", Converter.ToHexString(new byte[] { 0x01, 0xAB }, false));
            Assert.Equal("01 AB", new byte[] { 0x01, 0xAB }.ToHexString(true));
            Assert.Equal(new byte[] { 1, 2, 3 }, Tools.CopyToBig(new byte[] { 1 }, new byte[] { 2, 3 }));
            Assert.Equal(new byte[] { 3, 2, 1 }, Tools.ExchangeBytes(new byte[] { 1, 2, 3 }));
            Assert.Equal(new[] { "1", "0", "0" }, Converter.Reverse("001"));
            Assert.Equal(258, new byte[] { 0x01, 0x02 }.ToInt());
        }
    }
}
