namespace DataLink
{
    partial class ParmColor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.LbName = new System.Windows.Forms.Label();
            this.CbRed = new AntdUI.Checkbox();
            this.CbGreen = new AntdUI.Checkbox();
            this.CbBlue = new AntdUI.Checkbox();
            this.ItemInfo = new AntdUI.Icon.IconInfo();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 43F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.33F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.33F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.34F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanel1.Controls.Add(this.LbName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.CbRed, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.CbGreen, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.CbBlue, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.ItemInfo, 4, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(590, 50);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // LbName
            // 
            this.LbName.AutoSize = true;
            this.LbName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LbName.Location = new System.Drawing.Point(3, 0);
            this.LbName.Name = "LbName";
            this.LbName.Size = new System.Drawing.Size(247, 50);
            this.LbName.TabIndex = 0;
            this.LbName.Text = "颜色";
            this.LbName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CbRed
            // 
            this.CbRed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CbRed.Location = new System.Drawing.Point(256, 3);
            this.CbRed.Name = "CbRed";
            this.CbRed.Size = new System.Drawing.Size(96, 44);
            this.CbRed.TabIndex = 7;
            this.CbRed.Text = "R";
            this.CbRed.Click += new System.EventHandler(this.CheckBox_Click);
            // 
            // CbGreen
            // 
            this.CbGreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CbGreen.Location = new System.Drawing.Point(358, 3);
            this.CbGreen.Name = "CbGreen";
            this.CbGreen.Size = new System.Drawing.Size(96, 44);
            this.CbGreen.TabIndex = 8;
            this.CbGreen.Text = "G";
            this.CbGreen.Click += new System.EventHandler(this.CheckBox_Click);
            // 
            // CbBlue
            // 
            this.CbBlue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CbBlue.Location = new System.Drawing.Point(460, 3);
            this.CbBlue.Name = "CbBlue";
            this.CbBlue.Size = new System.Drawing.Size(96, 44);
            this.CbBlue.TabIndex = 9;
            this.CbBlue.Text = "B";
            this.CbBlue.Click += new System.EventHandler(this.CheckBox_Click);
            // 
            // ItemInfo
            // 
            this.ItemInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ItemInfo.Location = new System.Drawing.Point(562, 12);
            this.ItemInfo.Name = "ItemInfo";
            this.ItemInfo.Size = new System.Drawing.Size(25, 25);
            this.ItemInfo.TabIndex = 10;
            this.ItemInfo.Visible = false;
            this.ItemInfo.Click += new System.EventHandler(this.ItemInfo_Click);
            // 
            // ParmColor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ParmColor";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(600, 60);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label LbName;
        private AntdUI.Checkbox CbRed;
        private AntdUI.Checkbox CbGreen;
        private AntdUI.Checkbox CbBlue;
        private AntdUI.Icon.IconInfo ItemInfo;
    }
}
