using System.Linq;
using Xunit;

namespace DataLink.Tests
{
    public class StartTests
    {
        private static string[] Ports(FrmMain main)
        {
            return Ui.All(main.frmSerial.mySerialA).OfType<System.Windows.Forms.ComboBox>().First().Items.Cast<string>().ToArray();
        }

        [Fact]
        public void EachMenuButtonShowsItsPageWithTheSelectorGoToFormPicks()
        {
            var main = Ui.Start();
            try
            {
                FrmSerial serial = main.frmSerial;
                Assert.Equal("FrmUartChart", serial.CurrentForm);
                Assert.Equal("LeftTopPanel", serial.mySerialA.Parent?.Name);
                Ui.Click(main, "UART参数");
                Assert.Equal("FrmUartSettings", serial.CurrentForm);
                Assert.True(main.frmUartSettings.Visible);
                Assert.False(main.frmUartChart.Visible);
                Assert.Equal("LeftTopPanel", serial.mySerialB.Parent?.Name);
                Assert.Null(serial.mySerialA.Parent);
                Ui.Click(main, "固件升级");
                Assert.True(main.frmFirmware1.Visible);
                Ui.Click(main, "电调升级");
                Assert.True(main.frmFirmwareB.Visible);
            }
            finally
            {
                Ui.Stop(main);
            }
        }

        [Fact]
        public void ThePageOpensThePortInItsModeAndClosesIt()
        {
            using (var sim = new Sim())
            {
                var main = Ui.Start();
                try
                {
                    main.frmSerial.PortA = sim.Link;
                    Ui.Click(main, "打开串口");
                    Assert.True(Ui.Pump(() => sim.Printed("F1 set mode 1")));
                    Assert.True(main.IsOpen);
                    Assert.Equal("关闭串口", main.frmSerial.mySerialA.OnOffText);
                    Assert.False(main.TbConnectEnabled);
                    Ui.Click(main, "关闭串口");
                    Assert.False(main.IsOpen);
                    Assert.Equal("打开串口", main.frmSerial.mySerialA.OnOffText);
                    Assert.True(main.TbConnectEnabled);
                }
                finally
                {
                    Ui.Stop(main);
                }
            }
        }

        [Fact]
        public void AnUnknownPortOrASilentOneGivesTheOpenFailedMessage()
        {
            using (var sim = new Sim())
            {
                var main = Ui.Start();
                try
                {
                    main.frmSerial.PortA = "/dev/ttyNOPE";
                    Ui.Click(main, "打开串口");
                    // The HID side of the stand-in opens but never answers a command.
                    main.frmSerial.PortA = sim.HidLink;
                    Ui.Click(main, "打开串口");
                    Assert.Equal(2, Ui.Messages.Count(m => m.StartsWith("串口打开失败:")));
                    Assert.Contains(Ui.Messages, m => m.EndsWith("无应答"));
                    Assert.False(main.IsOpen);
                    Assert.Equal("打开串口", main.frmSerial.mySerialA.OnOffText);
                }
                finally
                {
                    Ui.Stop(main);
                }
            }
        }

        [Fact]
        public void ThePortWatchListsANewPortAndReportsTheOpenOneUnplugged()
        {
            var main = Ui.Start();
            try
            {
                using (var sim = new Sim(link: "/dev/ttyUSB7"))
                {
                    Assert.True(Ui.Pump(() => Ports(main).Contains("/dev/ttyUSB7")));
                    main.frmSerial.PortA = sim.Link;
                    Ui.Click(main, "打开串口");
                    Assert.True(main.IsOpen);
                }
                Assert.True(Ui.Pump(() => Ui.Messages.Contains("温馨提示:串口已断开连接")));
                Assert.False(main.IsOpen);
                Assert.False(main.ESCCommandEable);
                Assert.Equal("打开串口", main.frmSerial.mySerialA.OnOffText);
                Assert.True(main.frmSerial.mySerialA.CbSerialsEnabled);
                Assert.DoesNotContain("/dev/ttyUSB7", Ports(main));
            }
            finally
            {
                Ui.Stop(main);
            }
        }
    }
}
