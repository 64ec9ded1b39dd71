// The one short example of the DataLink controls that no page of the program shows: the parameter
// editors and layout controls on one form, grouped in a MyCommonPanel, a WaitingBox over a short
// BackgroundWorker, and an Excel workbook imported through NPOIHelper into tables.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DataLink.Examples
{
    internal class ControlsForm : Form
    {
        /// <summary>
        /// Each later AddControlToGroupBox call names one of the three group strings set in the
        /// constructor.
        /// </summary>
        private readonly MyCommonPanel panel = new MyCommonPanel { Dock = DockStyle.Fill };
        private readonly MyTabs tables = new MyTabs { Size = new Size(700, 220) };
        private readonly Label result = new Label { AutoSize = true };

        public ControlsForm()
        {
            Text = "DataLink 控件示例";
            ClientSize = new Size(1000, 1300);
            panel.GroupBoxCount = 3;
            panel.Names = new[] { "参数控件", "布局控件", "操作" };
            panel.AddControlToGroupBox(new ParmColor { ID = 1, ItemName = "LED颜色", ItemValue = 5, DefaultValue = 4, Memo = "R、G、B 各占一位" }, "参数控件");
            panel.AddControlToGroupBox(new ParmSlide { ID = 2, ItemName = "油门", Unit = "%", Increment = 5, Value = 30 }, "参数控件");
            panel.AddControlToGroupBox(new TypeNumber { ItemName = "极对数", MinValue = 1, MaxValue = 125, ItemValue = 7 }, "参数控件");
            panel.AddControlToGroupBox(new TypeCoefficient { ItemName = "电流", MaxValue = 1000, ItemValue = 250, Coefficient = 0.1m, HasCoef = true }, "参数控件");
            panel.AddControlToGroupBox(new TypeSpecialParm { ID = 3, ItemName = "特殊参数（点击标题折叠）", Width = 600 }, "参数控件");

            // A label under a translucent overlay, inside the rounded flow panel.
            var covered = new Panel { Size = new Size(200, 90) };
            // The overlay is added before the label, so it has the lower child index and is drawn
            // on top of it. Swapping the two Add calls would put the text above the overlay.
            covered.Controls.Add(new MyOpaqueLayer(125, true) { BackColor = Color.SteelBlue, Dock = DockStyle.Fill });
            covered.Controls.Add(new Label { Text = "半透明遮罩下的文字", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            var rounded = new MyFlowLayoutPanel { Size = new Size(360, 120), Padding = new Padding(12) };
            rounded.Controls.Add(new Label { Text = "圆角边框", AutoSize = true });
            rounded.Controls.Add(covered);
            panel.AddControlToGroupBox(rounded, "布局控件");
            var grid = new MyGridPanel { ColumnCount = 2, RowCount = 2, Size = new Size(240, 60), CellBorderStyle = TableLayoutPanelCellBorderStyle.Single };
            // The four labels fill the 2 by 2 cells in order, row by row: A1 and B1 in the first
            // row, A2 and B2 in the second.
            grid.Controls.AddRange(new Control[] { new Label { Text = "A1" }, new Label { Text = "B1" }, new Label { Text = "A2" }, new Label { Text = "B2" } });
            panel.AddControlToGroupBox(grid, "布局控件");
            // This placeholder page stays until Import clears the tabs.
            tables.TabPages.Add(new MyTabPage { Text = "导入的表格在此显示" });
            panel.AddControlToGroupBox(tables, "布局控件");

            // Wait(1, 3) works about 1 s against a 3 s limit and finishes. Wait(5, 2) needs about
            // 5 s, so the 2 s limit runs out first.
            AddButton("等待（完成）", (sender, e) => Wait(1, 3));
            AddButton("等待（超时）", (sender, e) => Wait(5, 2));
            AddButton("导入Excel", (sender, e) => Import());
            panel.AddControlToGroupBox(result, "操作");
            Controls.Add(panel);
        }

        private void AddButton(string text, EventHandler click)
        {
            var button = new Button { Text = text, AutoSize = true };
            button.Click += click;
            panel.AddControlToGroupBox(button, "操作");
        }

        /// <summary>Work of workSeconds under a WaitingBox that gives up after maxSeconds.</summary>
        private void Wait(int workSeconds, int maxSeconds)
        {
            // The loop below checks CancellationPending every 100 ms, so a cancel request stops
            // the work within about a tenth of a second. CancelAsync is only allowed when
            // WorkerSupportsCancellation is true.
            var worker = new BackgroundWorker { WorkerSupportsCancellation = true };
            worker.DoWork += (sender, e) =>
            {
                // The loop runs workSeconds × 10 steps of 100 ms each. For example, 5 gives 50
                // steps, about 5 s. Zero or a negative value ends the work at once.
                for (int i = 0; i < workSeconds * 10 && !worker.CancellationPending; i++)
                {
                    Thread.Sleep(100);
                }
            };
            using (var box = new WaitingBox(worker, maxSeconds, ""))
            {
                // The worker starts before ShowDialog, which blocks here until the box closes.
                worker.RunWorkerAsync();
                // Any result other than OK shows the box's own Message instead of the success
                // text.
                result.Text = box.ShowDialog(this) == DialogResult.OK ? "处理完成" : box.Message;
            }
        }

        /// <summary>Each table of the chosen workbook on a page of its own.</summary>
        private void Import()
        {
            // Both extensions are listed under one filter entry.
            using (var dialog = new OpenFileDialog { Filter = "Excel|*.xls;*.xlsx" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // The import runs before the tabs are cleared, so if it throws, the earlier pages
                // stay in place.
                DataSet ds = NPOIHelper.ImportExceltoDs(File.OpenRead(dialog.FileName));
                tables.TabPages.Clear();
                foreach (DataTable table in ds.Tables)
                {
                    var page = new MyTabPage { Text = table.TableName };
                    // Each grid is bound straight to its DataTable and cannot be edited.
                    page.Controls.Add(new DataGridView { Dock = DockStyle.Fill, DataSource = table, ReadOnly = true });
                    tables.TabPages.Add(page);
                }
                // Only the file name is shown, without its folder.
                result.Text = "已导入 " + Path.GetFileName(dialog.FileName);
            }
        }

        /// <summary>
        /// Windows Forms and OpenFileDialog need a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // Visual styles are enabled before the form and its controls are created.
            Application.EnableVisualStyles();
            Application.Run(new ControlsForm());
        }
    }
}
