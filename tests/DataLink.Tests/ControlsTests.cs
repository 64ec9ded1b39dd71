using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.Util;
using Xunit;

namespace DataLink.Tests
{
    /// <summary>The controls and dialogs that no page shows (examples/Controls puts them on a form).</summary>
    public class ControlsTests
    {
        /// <summary>Raises a control's protected On... event method, as a click or key does.</summary>
        private static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        [Fact]
        public void TheColourEditorsValueIsItsBitsAndADifferentValueIsHighlighted()
        {
            var color = new ParmColor() { DefaultValue = 4 };
            object[] change = null;
            color.ValueChanged += (sender, e) => change = new[] { e.OldValue, e.NewValue };
            color.ItemValue = 5;
            var boxes = Ui.All(color).OfType<AntdUI.Checkbox>().ToArray();
            Assert.Equal(new[] { true, false, true }, boxes.Select(b => b.Checked));
            Assert.Equal(new object[] { 0, 5 }, change);
            Assert.Equal(System.Drawing.Color.LightSkyBlue, color.BackColor);
            Raise(boxes[1], "OnClick", EventArgs.Empty);
            Assert.Equal(7, color.ItemValue);
            color.ItemValue = 4;
            Assert.Equal(System.Drawing.Color.Transparent, color.BackColor);
        }

        [Fact]
        public void TheSliderKeepsItsRangeAndSnapsToTheStep()
        {
            var slide = new ParmSlide() { ItemName = "油门", Unit = "%", MaxValue = 10, Increment = 0.5m, DecimalPlaces = 1 };
            slide.Value = 12;
            Assert.Equal(10, slide.Value);
            slide.Value = -1;
            Assert.Equal(0, slide.Value);
            var track = Ui.All(slide).OfType<HZH_Controls.Controls.UCTrackBar>().Single();
            var up = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
            track.Value = 1.3f;
            Raise(track, "OnMouseUp", up);
            Assert.Equal(1.5m, slide.Value);
            track.Value = 1.25f;
            Raise(track, "OnMouseUp", up);
            Assert.Equal(1.0m, slide.Value);
            var box = Ui.All(slide).OfType<Sunny.UI.UITextBox>().Single();
            box.Text = "20";
            Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            Assert.Equal(10, slide.Value);
            // A range set after the value still shows the value.
            slide.Value = 4;
            slide.DecimalPlaces = 2;
            Assert.Equal(new object[] { 4m, 4f, "4.00" }, new object[] { slide.Value, track.Value, box.Text });
            Assert.Equal("油门(%)", Ui.All(slide).OfType<Label>().First().Text);
        }

        [Fact]
        public void TheSpecialParametersAreReadFromAndWrittenToTheirChildControls()
        {
            var special = new TypeSpecialParm() { ItemName = "特殊参数" };
            special.FixedAngle = 90;
            special.LedColor = 6;
            special.LedFreq = 5;
            special.MotorDirection = 1;
            Assert.Equal(new[] { 90, 6, 5, 1 }, new[] { special.FixedAngle, special.LedColor, special.LedFreq, special.MotorDirection });
            Assert.Equal("5HZ闪烁", Ui.All(special).OfType<ComboBox>().Single().Text);
            Assert.True(Ui.All(special).OfType<RadioButton>().Single(r => r.Text == "CCW").Checked);
            Ui.All(special).OfType<ComboBox>().Single().SelectedIndex = 1;
            Ui.All(special).OfType<NumericUpDown>().Single().Value = 45;
            Assert.Equal(1, special.LedFreq);
            Assert.Equal(45, special.FixedAngle);
        }

        [Fact]
        public void TheCoefficientEditorShowsTheProductAndTakesOnlyANumber()
        {
            var coef = new TypeCoefficient() { MaxValue = 1000, ItemValue = 250 };
            coef.Coefficient = 0.1m;
            var real = (TextBox)Ui.Member(coef, "TbRealValue");
            Assert.Equal(25m, decimal.Parse(real.Text));
            Func<string, char, bool> takes = (text, key) =>
            {
                real.Text = text;
                var press = new KeyPressEventArgs(key);
                Raise(real, "OnKeyPress", press);
                return !press.Handled;
            };
            Assert.Equal(new[] { true, true, false, false, false, true },
                new[] { takes("", '7'), takes("2", '.'), takes("", '.'), takes("2.5", '.'), takes("2", '-'), takes("2", '\b') });
            var number = new TypeNumber() { MaxValue = 200, ItemValue = 150 };
            number.MinValue = 10;
            Assert.Equal(10, ((NumericUpDown)Ui.Member(number, "NudValue")).Value);
            // Edits in the boxes are what the properties and the write button hand on.
            ((NumericUpDown)Ui.Member(coef, "NudValue")).Value = 300;
            ((NumericUpDown)Ui.Member(coef, "NudCoef")).Value = 0.2m;
            Assert.Equal(new object[] { 300m, 0.2m, 60m }, new object[] { coef.ItemValue, coef.Coefficient, coef.RealValue });
            decimal written = 0;
            number.This_Writed += (sender, e) => written = ((TypeNumber)sender).ItemValue;
            ((NumericUpDown)Ui.Member(number, "NudValue")).Value = 42;
            Raise(Ui.All(number).OfType<Button>().Single(b => b.Text == "写"), "OnClick", EventArgs.Empty);
            Assert.Equal(42, written);
        }

        [Fact]
        public void TheCommonPanelFindsItsControlsByGroupTagAndId()
        {
            var panel = new MyCommonPanel() { GroupBoxCount = 2, Names = new[] { "A", "B" } };
            Assert.Equal(3, panel.Controls.Count);
            var color = new ParmColor() { ID = 7, Tag = "c" };
            var slide = new ParmSlide() { ID = 8 };
            panel.AddControlToGroupBox(color, "A");
            panel.AddControlToGroupBox(slide, "C");
            Assert.Equal(5, panel.Controls.Count);
            Assert.Same(color, panel.GetControlByTag("c"));
            Assert.Null(panel.GetControlByTag("x"));
            Assert.Same(slide, panel.GetChildControl(8));
            Assert.Null(panel.GetChildControl(9));
            panel.SetChildHeight(33);
            Assert.Equal(new[] { 33, 33 }, panel.GetAllChildControls().Select(c => c.Height));
            // A rebuild, with the count set before the longer names, and Initialize dispose every child.
            var before = panel.Controls.Cast<Control>().ToArray();
            panel.GroupBoxCount = 3;
            panel.Names = new[] { "A", "B", "C" };
            Assert.Equal(5, panel.Controls.Count);
            var groups = panel.Controls.Cast<Control>().ToArray();
            panel.Initialize();
            Assert.Empty(panel.Controls);
            Assert.All(before.Concat(groups), c => Assert.True(c.IsDisposed));
        }

        [Theory]
        [InlineData(0, DialogResult.OK, "")]
        [InlineData(30, DialogResult.Abort, "处理数据超时1秒，结束当前操作！")]
        public void TheWaitingBoxClosesWhenTheWorkEndsOrAbortsWhenItOutlastsIt(int tenths, DialogResult expected, string message)
        {
            var worker = new BackgroundWorker { WorkerSupportsCancellation = true };
            worker.DoWork += (sender, e) =>
            {
                for (int i = 0; i < tenths && !worker.CancellationPending; i++)
                {
                    Thread.Sleep(100);
                }
            };
            using (var box = new WaitingBox(worker, 1, ""))
            {
                worker.RunWorkerAsync();
                Assert.Equal(expected, box.ShowDialog());
                Assert.Equal(message, box.Message);
                Assert.True(Ui.Pump(() => !worker.IsBusy));
            }
        }

        [Fact]
        public void TheProgressBoxTellsItsCallerWhetherTheWorkRanToItsEnd()
        {
            using (var owner = new Form())
            {
                owner.Show();
                Assert.True(ProgressBox.Show(owner, () => ProgressBox.UpdateProgress(1, "进度")));
                Assert.False(ProgressBox.Show(owner, () => throw new InvalidOperationException("断开")));
            }
        }

        [Fact]
        public void AnUnmergedSheetIsOneTableAndAMergedOneATablePerRegion()
        {
            var workbook = new HSSFWorkbook();
            var plain = workbook.CreateSheet("plain");
            string[][] rows = { new[] { "名称", null, "名称" }, new[] { "a", "x", "b" }, new[] { null, "y", "z" }, new[] { "c", "w", "d" } };
            for (int r = 0; r < rows.Length; r++)
            {
                var row = plain.CreateRow(r);
                for (int c = 0; c < 3; c++)
                {
                    if (rows[r][c] != null)
                    {
                        row.CreateCell(c).SetCellValue(rows[r][c]);
                    }
                }
            }
            var merged = workbook.CreateSheet("merged");
            string[][] cells = { new[] { "标题", "", "其他", "" }, new[] { "名称", "值", "名称", "名称" }, new[] { "a", "1", "b", "2" }, new[] { "", "3", "c", "4" } };
            for (int r = 0; r < cells.Length; r++)
            {
                var row = merged.CreateRow(r);
                for (int c = 0; c < 4; c++)
                {
                    row.CreateCell(c).SetCellValue(cells[r][c]);
                }
            }
            merged.AddMergedRegion(new CellRangeAddress(0, 0, 0, 1));
            merged.AddMergedRegion(new CellRangeAddress(0, 0, 2, 3));
            merged.AddMergedRegion(new CellRangeAddress(2, 3, 0, 0));
            workbook.CloneSheet(1);
            // A table that starts in column B, with one data row.
            var offset = workbook.CreateSheet("offset");
            offset.CreateRow(0).CreateCell(1).SetCellValue("名称");
            offset.GetRow(0).CreateCell(2).SetCellValue("值");
            offset.CreateRow(1).CreateCell(1).SetCellValue("a");
            offset.GetRow(1).CreateCell(2).SetCellValue("1");
            var stream = new MemoryStream();
            workbook.Write(stream);

            DataTableCollection tables = NPOIHelper.ImportExceltoDs(new MemoryStream(stream.ToArray())).Tables;
            Assert.Equal(new[] { "plain", "merged_0", "merged_1", "merged_2", "merged (2)_0", "merged (2)_1", "merged (2)_2", "offset" }, tables.Cast<DataTable>().Select(t => t.TableName));
            // A blank header is named by its column, a repeated one as such; a row without its
            // first value is dropped.
            Assert.Equal(new[] { "名称", "1", "重复列名2" }, tables[0].Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(new[] { "a", "c" }, tables[0].Rows.Cast<DataRow>().Select(r => r[0]));
            // Each merged region's columns; the vertical merge repeats its value on both rows.
            Assert.Equal(new[] { "名称", "值" }, tables[1].Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(new[] { "a", "a" }, tables[1].Rows.Cast<DataRow>().Select(r => r[0]));
            Assert.Equal(new[] { "b", "c" }, tables[2].Rows.Cast<DataRow>().Select(r => r[0]));
            Assert.Equal(new[] { "名称", "重复列名3" }, tables[2].Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(new object[] { "a", "1" }, Assert.Single(tables["offset"].Rows.Cast<DataRow>()).ItemArray);
        }
    }
}
