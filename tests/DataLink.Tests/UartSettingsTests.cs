/*
 * Tests for the UART parameter page, driven through the Ui helper and, in the first three tests, a
 * simulated device from Sim. A device test opens the page, sets the serial port to the simulator's
 * link, connects, picks a channel, then reads or writes. It waits for the notice message and
 * checks the editors and the frames the simulator printed. The other tests feed
 * ParameterChangeEvent bytes straight to the page or set the TypeRadio and TypeColor editors
 * alone. Every test that starts the main form stops it in finally.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DataLink.Tests
{
    public class UartSettingsTests
    {
        private static FrmMain OpenPage()
        {
            var main = Ui.Start();
            Ui.Click(main, "UART参数");
            return main;
        }

        /// <summary>
        /// Takes the index-th control of type T in the order Ui.All returns them, so the indexes
        /// follow the page's layout order.
        /// </summary>
        private static T Editor<T>(FrmMain main, int index) where T : Control
        {
            return Ui.All(main.frmUartSettings).OfType<T>().ElementAt(index);
        }

        /// <summary>
        /// Single throws unless exactly one button is checked, so each use also asserts the radio
        /// is exclusive.
        /// </summary>
        private static string Checked(TypeRadio radio)
        {
            return Ui.All(radio).OfType<RadioButton>().Single(r => r.Checked).Text;
        }

        private static void Choose(FrmMain main, string text)
        {
            Ui.All(main.frmUartSettings).OfType<RadioButton>().First(r => r.Text == text).PerformClick();
        }

        [Fact]
        public void ReadShowsTheDevicesValuesAndWriteStoresTheEdits()
        {
            using (var sim = new Sim())
            {
                var main = OpenPage();
                try
                {
                    // Set before 连接 so the connection opens on the simulated link.
                    main.frmSerial.PortB = sim.Link;
                    Ui.Click(main, "连接");
                    Choose(main, "通道2");
                    Ui.Click(main, "读取参数");
                    Assert.True(Ui.Pump(() => Ui.Messages.Contains("温馨提示:读取完成")));
                    Assert.Equal("中", Checked(Editor<TypeRadio>(main, 1)));
                    Assert.Equal(new byte[] { 0, 2 }, Editor<TypeColor>(main, 0).RealValue);
                    Choose(main, "反转");
                    Choose(main, "921600");
                    // The first box is bit 0, so the mask read back as 2 becomes 3 in the write
                    // below.
                    Ui.All(Editor<TypeColor>(main, 0)).OfType<TypeBit>().First().Checked = true;
                    Ui.Click(main, "写入参数");
                    Assert.True(Ui.Pump(() => Ui.Messages.Contains("温馨提示:写入并读取完成")));
                    // 反转, 921600 big-endian across registers 3 and 4, the mask R|G.
                    Assert.True(sim.Printed("write channel 2 (calc_crc): registers 00 01 00 01 00 02 00 0E 10 00 00 03 00 00"));
                    // The write is followed by a read, and the radio shows the value from that
                    // reply.
                    Assert.Equal("921600", Checked(Editor<TypeRadio>(main, 3)));
                }
                finally
                {
                    Ui.Stop(main);
                }
            }
        }

        [Fact]
        public void APageShownAgainSendsEachReadOnce()
        {
            using (var sim = new Sim())
            {
                var main = OpenPage();
                try
                {
                    // Leaving the page and showing it again must not make one 读取参数 send two reads.
                    Ui.Click(main, "UART数据");
                    Ui.Click(main, "UART参数");
                    main.frmSerial.PortB = sim.Link;
                    Ui.Click(main, "连接");
                    Ui.Click(main, "读取参数");
                    Assert.True(Ui.Pump(() => Ui.Messages.Contains("温馨提示:读取完成")));
                    // Keeps pumping for a further 1000 so that a second reply, if any, would have
                    // time to land before the count is checked.
                    Ui.Pump(() => false, 1000);
                    Assert.Single(Ui.Messages, "温馨提示:读取完成");
                }
                finally
                {
                    Ui.Stop(main);
                }
            }
        }

        [Fact]
        public void AChannelWithoutAnEscIsAskedAgainWithTheOtherCrcThenReportedFailed()
        {
            using (var sim = new Sim())
            {
                var main = OpenPage();
                try
                {
                    main.frmSerial.PortB = sim.Link;
                    Ui.Click(main, "连接");
                    Choose(main, "通道5");
                    Ui.Click(main, "读取参数");
                    // The simulator has nothing on channel 5, so both checksum variants are tried
                    // before the failure notice.
                    Assert.True(Ui.Pump(() => Ui.Messages.Contains("温馨提示:读取失败")));
                    Assert.True(sim.Printed("read for channel 5 (calc_crc)"));
                    Assert.True(sim.Printed("read for channel 5 (calculate16)"));
                    // After a failed read the main form must not be left disabled.
                    Assert.True(main.Enabled);
                }
                finally
                {
                    Ui.Stop(main);
                }
            }
        }

        [Fact]
        public void BothReplyLayoutsFillTheEditorsAndAPartialReplyPatchesItsRegisters()
        {
            // No simulator is used here; reply frames go straight to the page's handler.
            var main = OpenPage();
            try
            {
                var page = main.frmUartSettings;
                // Byte 2 = 0x16: the payload length, data from offset 3 (register 1 = 2: 高).
                var old = new byte[] { 0x01, 0x17, 0x16, 0, 0, 0, 2 }.Concat(new byte[18]).ToArray();
                page.OnParameterChange(this, new ParameterChangeEvent() { Bytes = old, SingleBool = true });
                Assert.Equal("高", Checked(Editor<TypeRadio>(main, 1)));
                // Start register 0 and all 7 registers, data from offset 5 (register 2 = 100).
                var full = new byte[] { 0x01, 0x17, 0, 0, 14, 0, 0, 0, 0, 0, 100 }.Concat(new byte[8]).ToArray();
                page.OnParameterChange(this, new ParameterChangeEvent() { Bytes = full, SingleBool = true });
                Assert.Equal("低", Checked(Editor<TypeRadio>(main, 1)));
                Assert.Equal("100%", Checked(Editor<TypeRadio>(main, 2)));
                // Start register 1, two bytes: only register 1 changes.
                var part = new byte[] { 0x01, 0x17, 0, 1, 2, 0, 1 };
                page.OnParameterChange(this, new ParameterChangeEvent() { Bytes = part, SingleBool = true });
                Assert.Equal("中", Checked(Editor<TypeRadio>(main, 1)));
                Assert.Equal("100%", Checked(Editor<TypeRadio>(main, 2)));
            }
            finally
            {
                Ui.Stop(main);
            }
        }

        [Fact]
        public void ARadioPicksTheHighestButtonWhoseHalfStepIsReached()
        {
            var radio = new TypeRadio() { Values = new List<object> { 0, 10, 20 }, Texts = new List<string> { "a", "b", "c" } };
            // With values 0, 10 and 20, 5 and 15 lie exactly on the midpoints and stay on the
            // lower button, 6 and 16 move up, and 99 stays on the last.
            var picked = new[] { 5, 6, 15, 16, 99 }.Select(v => { radio.RealValue = v; return Checked(radio); });
            Assert.Equal(new[] { "a", "b", "b", "c", "c" }, picked);
        }

        [Fact]
        public void ColourBoxesAreTheBitsOfABigEndianMask()
        {
            var colour = new TypeColor() { Values = new List<object> { "R", "G", "B" } };
            // 5 is binary 101 in the low byte, so with bit 0 first this ticks R and B.
            colour.RealValue = new byte[] { 0, 5 };
            Assert.Equal(new[] { true, false, true }, Ui.All(colour).OfType<TypeBit>().Select(b => b.Checked));
            // Ticking G adds bit 1, turning 5 into 7.
            Ui.All(colour).OfType<TypeBit>().ElementAt(1).Checked = true;
            Assert.Equal(new byte[] { 0, 7 }, colour.RealValue);
        }
    }
}
