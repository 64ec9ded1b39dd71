namespace DataLink {
    partial class ParmSlide {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            LbName = new System.Windows.Forms.Label();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            TrackValue = new HZH_Controls.Controls.UCTrackBar();
            ItemInfo = new AntdUI.Icon.IconInfo();
            NudValue = new Sunny.UI.UITextBox();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // LbName
            // 
            LbName.AutoSize = true;
            LbName.Dock = System.Windows.Forms.DockStyle.Fill;
            LbName.Location = new System.Drawing.Point(3, 0);
            LbName.Name = "LbName";
            LbName.Size = new System.Drawing.Size(247, 70);
            LbName.TabIndex = 0;
            LbName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 4;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 43F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            tableLayoutPanel1.Controls.Add(LbName, 0, 0);
            tableLayoutPanel1.Controls.Add(TrackValue, 1, 0);
            tableLayoutPanel1.Controls.Add(ItemInfo, 3, 0);
            tableLayoutPanel1.Controls.Add(NudValue, 2, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new System.Drawing.Size(590, 70);
            tableLayoutPanel1.TabIndex = 1;
            // 
            // TrackValue
            // 
            TrackValue.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            TrackValue.DcimalDigits = 0;
            TrackValue.IsShowTips = false;
            TrackValue.LineColor = System.Drawing.Color.FromArgb(228, 231, 237);
            TrackValue.LineWidth = 10F;
            TrackValue.Location = new System.Drawing.Point(256, 24);
            TrackValue.MaxValue = 100F;
            TrackValue.MinValue = 0F;
            TrackValue.Name = "TrackValue";
            TrackValue.Size = new System.Drawing.Size(171, 22);
            TrackValue.TabIndex = 3;
            TrackValue.TipsFormat = null;
            TrackValue.Value = 0F;
            TrackValue.ValueColor = System.Drawing.Color.DeepSkyBlue;
            TrackValue.MouseUp += TrackValue_MouseUp;
            // 
            // ItemInfo
            // 
            ItemInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
            ItemInfo.Location = new System.Drawing.Point(562, 22);
            ItemInfo.Name = "ItemInfo";
            ItemInfo.Size = new System.Drawing.Size(25, 25);
            ItemInfo.TabIndex = 5;
            ItemInfo.Visible = false;
            ItemInfo.Click += ItemInfo_Click;
            // 
            // NudValue
            // 
            NudValue.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            NudValue.Cursor = System.Windows.Forms.Cursors.IBeam;
            NudValue.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            NudValue.Location = new System.Drawing.Point(436, 18);
            NudValue.Margin = new System.Windows.Forms.Padding(6);
            NudValue.MinimumSize = new System.Drawing.Size(1, 16);
            NudValue.Name = "NudValue";
            NudValue.Padding = new System.Windows.Forms.Padding(5);
            NudValue.Radius = 13;
            NudValue.ShowText = false;
            NudValue.Size = new System.Drawing.Size(117, 33);
            NudValue.TabIndex = 6;
            NudValue.Text = "0.00";
            NudValue.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            NudValue.Type = Sunny.UI.UITextBox.UIEditType.Double;
            NudValue.Watermark = "";
            NudValue.Leave += NudValue_Leave;
            NudValue.DoEnter += NudValue_DoEnter;
            // 
            // ParmSlide
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            Controls.Add(tableLayoutPanel1);
            Name = "ParmSlide";
            Padding = new System.Windows.Forms.Padding(5);
            Size = new System.Drawing.Size(600, 80);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label LbName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private HZH_Controls.Controls.UCTrackBar TrackValue;
        private AntdUI.Icon.IconInfo ItemInfo;
        private Sunny.UI.UITextBox NudValue;
    }
}
