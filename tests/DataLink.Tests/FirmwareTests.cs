using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

namespace DataLink.Tests
{
    public class FirmwareTests
    {
        private const string Esc40 = "ESC40A,H10,V100,B10,3A0F000";

        /// <summary>The page shown and the stand-in's port opened with the page's open button.</summary>
        private static FrmMain Connect(Sim sim, string page)
        {
            var main = Ui.Start();
            Ui.Click(main, page);
            main.frmSerial.PortB = sim.Link;
            Ui.Click(main, "打开串口");
            Assert.True(main.IsOpen);
            return main;
        }

        private static void ChooseMode(FrmMain main, string text)
        {
            Ui.All(main.frmFirmware1).OfType<RadioButton>().Single(r => r.Text == text).PerformClick();
        }

        private static xianshi4 FastView(FrmMain main)
        {
            ChooseMode(main, "Uart->ESC(FAST)");
            return Ui.All(main.frmFirmware1).OfType<xianshi4>().Single();
        }

        private static string Log(FrmMain main)
        {
            return Ui.All(main.frmFirmware1).OfType<RichTextBox>().Single().Text;
        }

        /// <summary>What a scan reports to the fast view: the channels' type and hardware, present ones ticked.</summary>
        private static void Scanned(xianshi4 view, string[] types, string[] hardware)
        {
            var info = new EscInfo();
            for (int i = 0; i < types.Length; i++)
            {
                info.Controller[i] = types[i];
                info.Hardware[i] = hardware[i];
                info.Firmware[i] = types[i] == "" ? "" : "V100";
            }
            view.OnInfoChange(null, new InfoChangeEvent() { Info = info, which_level = 3 });
            var present = Enumerable.Range(0, 8).Select(i => i < types.Length && types[i] != "").ToArray();
            view.OnChannelChange(null, new ChannelChangeEvent() { Channels = present, level = false });
        }

        [Fact]
        public void TheFastViewScansAndFlashesTheMatchingChannelsOverHid()
        {
            string channels = $"--channel 1={Esc40}1 --channel 2={Esc40}2 --channel 3=ESC40A,H11,V100,B10,3A0F0003 --channel 4=ESC60A,H20,V200,B10,3A0F0004";
            using (var sim = new Sim(channels))
            {
                var main = Connect(sim, "固件升级");
                try
                {
                    var view = FastView(main);
                    Assert.True(Ui.Pump(() => Ui.All(view).OfType<Button>().Any(b => b.Text == "扫描" && b.Enabled)));
                    Ui.Click(view, "扫描");
                    Assert.True(Ui.Pump(() => Log(main).Contains("第4通道设备类型和其他不同")));
                    Ui.Click(view, "停止");
                    Assert.Contains("第3通道硬件版本和其他不同", Log(main));
                    Assert.Equal(new object[] { "V101", "V102" }, Ui.All(view).OfType<ComboBox>().Single().Items.Cast<object>());
                    Ui.Click(view, "更新");
                    Assert.Contains("通道1从V100升级到V101升级成功", Log(main));
                    Assert.Contains("通道2从V100升级到V101升级成功", Log(main));
                    Assert.Contains("通道3硬件类型不匹配", Log(main));
                    Assert.Contains("通道4设备类型不匹配", Log(main));
                    // The skipped channels are named as not upgraded.
                    Assert.Contains("温馨提示:升级失败：通道3、通道4、;", Ui.Messages);
                    Assert.True(sim.Printed("channel 2 image finished: 6048 bytes"));
                    Assert.False(sim.Printed("erase channel 3"));
                }
                finally
                {
                    Ui.Stop(main);
                }
            }
        }

        [Fact]
        public void ThePageUpdatesTheTickedChannelsOverTheSerialLink()
        {
            using (var sim = new Sim())
            {
                var main = Connect(sim, "电调升级");
                try
                {
                    var page = main.frmFirmwareB;
                    var boxes = Ui.All(page).OfType<CheckBox>().OrderBy(c => c.Text).ToList();
                    Ui.Click(page, "扫描");
                    Assert.True(Ui.Pump(() => boxes[3].Checked && Ui.All(page).OfType<Button>().Single(b => b.Text == "更新").Enabled));
                    Ui.Click(page, "停止");
                    Assert.Equal(new[] { "ESC40A", "H10", "V100" }, new[] { "TbController", "TbHardware", "TbFirmware" }.Select(b => ((TextBox)Ui.Member(page, b)).Text));
                    boxes[2].Checked = false;
                    boxes[3].Checked = false;
                    Ui.Click(page, "更新");
                    var log = Ui.All(page).OfType<TextBox>().Single(t => t.Multiline);
                    Assert.True(Ui.Pump(() => log.Text.Contains("通道2升级到V102成功"), 10000), log.Text);
                    Assert.Contains("擦除完成", log.Text);
                    Assert.Contains("第6/6包完成", log.Text);
                    Assert.True(sim.Printed("channel 1 image finished: 6000 bytes"));
                    Assert.True(sim.Printed("channel 2 image finished: 6000 bytes"));
                    Assert.False(sim.Printed("erase channel 3"));
                }
                finally
                {
                    Ui.Stop(main);
                }
            }
        }

        [Fact]
        public void TheDataLinkViewsScanButtonFillsAndTicksTheChannels()
        {
            using (var sim = new Sim())
            {
                var main = Connect(sim, "固件升级");
                try
                {
                    ChooseMode(main, "DataLink");
                    var view = Ui.All(main.frmFirmware1).OfType<xianshi2>().Single();
                    Assert.True(Ui.Pump(() => Ui.All(view).OfType<Button>().Any(b => b.Text == "扫描" && b.Enabled)));
                    Ui.Click(view, "扫描");
                    var ticks = Ui.All(view).OfType<CheckBox>().ToList();
                    Assert.True(Ui.Pump(() => Ui.All(view).OfType<TextBox>().Count(t => t.Text == "ESC40A") == 3));
                    Assert.Equal(new[] { true, true, true, true, false, false, false, false }, ticks.Select(c => c.Checked));
                    Assert.Equal("V100", ((TextBox)Ui.Member(main.frmFirmware1, "text_316soft")).Text);
                    Ui.Click(view, "停止");
                }
                finally
                {
                    Ui.Stop(main);
                }
            }
        }

        [Fact]
        public void LosingTheAdapterStopsTheViewsScan()
        {
            var main = Ui.Start();
            try
            {
                Ui.Click(main, "固件升级");
                var view = FastView(main);
                var scan = Ui.All(view).OfType<Button>().Single(b => b.Text == "扫描");
                using (var sim = new Sim(link: "/dev/ttyUSB7"))
                {
                    main.frmSerial.PortB = sim.Link;
                    Ui.Click(main, "打开串口");
                    Assert.True(Ui.Pump(() => scan.Enabled));
                    Ui.Click(view, "扫描");
                    Assert.True(Ui.Pump(() => Ui.All(view).OfType<TextBox>().Any(t => t.Text == "ESC40A")));
                }
                Assert.True(Ui.Pump(() => Ui.Messages.Contains("温馨提示:串口已断开连接") && scan.Text == "扫描" && !scan.Enabled));
                using (var sim = new Sim(link: "/dev/ttyUSB7"))
                {
                    main.frmSerial.PortB = sim.Link;
                    Ui.Click(main, "打开串口");
                    Assert.True(main.IsOpen);
                    Ui.Pump(() => false, 2500);
                    Assert.False(sim.Printed("F1 scan"));
                }
            }
            finally
            {
                Ui.Stop(main);
            }
        }

        [Fact]
        public void EachModeButtonSwitchesTheAdapterAndShowsItsView()
        {
            using (var sim = new Sim())
            {
                var main = Connect(sim, "固件升级");
                try
                {
                    var modes = new[] { ("CAN->ESC", 6, typeof(xianshi1)), ("DataLink", 3, typeof(xianshi2)), ("CAN->ESC(FAST)", 11, typeof(xianshi3)),
                        ("Uart->ESC(FAST)", 10, typeof(xianshi4)), ("CAN", 5, typeof(xianshi1)), ("Uart->ESC", 4, typeof(xianshi1)) };
                    foreach (var (text, mode, view) in modes)
                    {
                        ChooseMode(main, text);
                        Assert.Equal(view, Ui.All(main.frmFirmware1).OfType<Form>().Single().GetType());
                        Assert.True(Ui.Pump(() => sim.Printed("F1 set mode " + mode)), text);
                    }
                }
                finally
                {
                    Ui.Stop(main);
                }
            }
        }

        [Fact]
        public void TheReferenceIsTheLargestGroupsFirstChannelWithTiesToTheFirstAndEmptyChannelsLeftOut()
        {
            var main = Ui.Start();
            try
            {
                Ui.Click(main, "固件升级");
                var view = FastView(main);
                Scanned(view, new[] { "B", "A", "A", "" }, new[] { "H2", "H1", "H1", "" });
                Assert.Equal("A", Ui.Member(view, "max_con"));
                Assert.Equal("H1", Ui.Member(view, "max_har"));
                Assert.Contains("第1通道设备类型和其他不同", Log(main));
                Assert.DoesNotContain("第4通道", Log(main));
                Scanned(view, new[] { "C", "D" }, new[] { "H3", "H4" });
                Assert.Equal("C", Ui.Member(view, "max_con"));
                Assert.DoesNotContain("第2通道设备类型和其他不同", Log(main));
                Scanned(view, new[] { "", "" }, new[] { "", "H5" });
                Assert.Equal("H5", Ui.Member(view, "max_har"));
            }
            finally
            {
                Ui.Stop(main);
            }
        }

        [Fact]
        public void InfoThatListsNoFirmwareDisablesUpdate()
        {
            var main = Ui.Start();
            try
            {
                Ui.Click(main, "固件升级");
                var view = FastView(main);
                var update = Ui.All(view).OfType<Button>().Single(b => b.Text == "更新");
                Scanned(view, new[] { "ESC40A" }, new[] { "H10" });
                Assert.True(update.Enabled);
                Assert.True(view.Get_updata("V101"));
                Ui.Member(view, "DoSplit");
                Scanned(view, new[] { "ESC99" }, new[] { "H10" });
                Assert.False(update.Enabled);
                // Stopping a scan after an update run enables update only with a version listed.
                view.GetType().GetField("isScan", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(view, false);
                Ui.Member(view, "BtnScan_Click", null, EventArgs.Empty);
                Assert.False(update.Enabled);
                Ui.Click(main, "电调升级");
                var page = main.frmFirmwareB;
                page.OnInfoChange(null, new InfoChangeEvent() { Info = new EscInfo() { Versions = new List<string> { "V101" } } });
                Assert.True(Ui.All(page).OfType<Button>().Single(b => b.Text == "更新").Enabled);
                page.OnInfoChange(null, new InfoChangeEvent() { Info = new EscInfo() });
                Assert.False(Ui.All(page).OfType<Button>().Single(b => b.Text == "更新").Enabled);
            }
            finally
            {
                Ui.Stop(main);
            }
        }

        [Fact]
        public void FirmwareIsSplitIntoWholePacketsAndARemainder()
        {
            var main = Ui.Start();
            try
            {
                var view = (xianshi4)Ui.Member(main.frmFirmware1, "m_xianshi4");
                var sizes = new[] { 2500, 2048, 0 }.Select(n => ((List<byte[]>)Ui.Member(view, "SplitList", new byte[n], 1024)).Select(p => p.Length));
                Assert.Equal(new[] { "1024,1024,452", "1024,1024", "" }, sizes.Select(s => string.Join(",", s)));
            }
            finally
            {
                Ui.Stop(main);
            }
        }

        [Fact]
        public void APacketGoesOutAsAChainOfReportsThatTheDeviceRebuilds()
        {
            using (var sim = new Sim())
            {
                var main = Ui.Start();
                try
                {
                    Assert.True(Ui.Pump(() => main.Hid.IsOpen));
                    var view = (xianshi4)Ui.Member(main.frmFirmware1, "m_xianshi4");
                    // Bodies that fit the first report, fill it, end on a whole report, end on a part,
                    // and end on a part that leaves no room for the CRC.
                    var bodies = new[] { 30, 51, 111, 120, 170 };
                    var list = (List<byte[]>)Ui.Member(view, "FirmwareList");
                    list.AddRange(bodies.Select(n => Enumerable.Range(0, n).Select(i => (byte)(i + n)).ToArray()));
                    for (int k = 0; k < bodies.Length; k++)
                    {
                        view.GetType().GetField("CurrentPacket", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(view, k);
                        Ui.Member(view, "GoUpdate");
                        Assert.True(Ui.Pump(() => sim.Printed($"packet {k}: {bodies[k]} bytes")), "packet " + k);
                    }
                    Assert.False(sim.Printed("bad CRC"));
                }
                finally
                {
                    Ui.Stop(main);
                }
            }
        }

        [Fact]
        public void TheFirmwareIsLinkThenAppWithABootImageAndAppWithoutItsHashOtherwise()
        {
            var main = Ui.Start();
            try
            {
                Ui.Click(main, "固件升级");
                var view = FastView(main);
                Scanned(view, new[] { "ESC40A" }, new[] { "H10" });
                Assert.True(view.Get_updata("V101"));
                Assert.Equal(2048 + 4000, ((byte[])Ui.Member(view, "FirmwareBuf")).Length);
                Assert.True(view.Get_updata("V102"));
                Assert.Equal(6017 - 17, ((byte[])Ui.Member(view, "FirmwareBuf")).Length);
                Assert.False(view.Get_updata("V999"));
                Assert.Contains("固件读取失败 : 无此固件", Log(main));
            }
            finally
            {
                Ui.Stop(main);
            }
        }

        [Fact]
        public void TheParsersFailuresAreNamed()
        {
            var main = Ui.Start();
            try
            {
                File.Delete("Database/BADTYPE.db");
                using (var conn = new SqliteConnection("Data Source=Database/BADTYPE.db"))
                {
                    conn.Open();
                    new SqliteCommand("CREATE TABLE splash (key INTEGER, title TEXT); CREATE TABLE controller (key INTEGER, name TEXT, splash_key INTEGER);"
                        + "CREATE TABLE software (key, path, version, controller_key, a, b, c, d, e, f, firmware BLOB);"
                        + "INSERT INTO splash VALUES (1, 'BADTYPE'); INSERT INTO controller VALUES (1, 'H1', 1);", conn).ExecuteNonQuery();
                    var good = new byte[] { 1, 0, 0, 0, 9, 8, 18, 0, 0, 0 };
                    var versions = new Dictionary<string, byte[]>
                    {
                        { "LEN", new byte[] { 200, 0, 0, 0, 9, 8, 0, 0, 0, 0 } },
                        { "SUM", new byte[] { 1, 0, 0, 0, 9, 8, 99, 0, 0, 0 } },
                        { "HTOD", good },
                    };
                    foreach (var v in versions)
                    {
                        var insert = new SqliteCommand("INSERT INTO software VALUES (1, 'p', @v, 1, 0, 0, 0, 0, 0, 0, @f)", conn);
                        insert.Parameters.AddWithValue("@v", v.Key);
                        insert.Parameters.AddWithValue("@f", v.Value);
                        insert.ExecuteNonQuery();
                    }
                }
                Ui.Click(main, "固件升级");
                var view = FastView(main);
                Scanned(view, new[] { "BADTYPE" }, new[] { "H1" });
                File.Delete("link.bin");
                Directory.CreateDirectory("link.bin");
                Assert.False(view.Get_updata("LEN"));
                Assert.False(view.Get_updata("SUM"));
                Assert.False(view.Get_updata("HTOD"));
                Assert.Contains("固件读取失败 : 长度错误", Log(main));
                Assert.Contains("固件读取失败 : HASH错误", Log(main));
                Assert.Contains("固件读取失败 : HTOD错误", Log(main));
            }
            finally
            {
                if (Directory.Exists("link.bin"))
                {
                    Directory.Delete("link.bin");
                }
                File.Delete("Database/BADTYPE.db");
                Ui.Stop(main);
            }
        }

        [Theory]
        [InlineData("--fail-packet 2", "/tmp/datalink-test-hid", "第3包数据传输错误")]
        [InlineData("", "/tmp/datalink-test-elsewhere", "擦除应答接收超时")]
        [InlineData("--mute-end", "/tmp/datalink-test-hid", "结束应答接收超时")]
        public void AnErrorAnswerOrNoAnswerFailsTheChannelAndTheSummaryNamesIt(string args, string hidLink, string reason)
        {
            using (var sim = new Sim(args, hidLink: hidLink))
            {
                var main = Connect(sim, "固件升级");
                try
                {
                    var view = FastView(main);
                    Scanned(view, new[] { "ESC40A" }, new[] { "H10" });
                    Ui.Click(view, "更新");
                    Assert.Contains(reason, Log(main));
                    Assert.Contains("通道1从V100升级到V101升级失败", Log(main));
                    Assert.Contains("温馨提示:升级失败：通道1、;", Ui.Messages);
                }
                finally
                {
                    Ui.Stop(main);
                }
            }
        }
    }
}
