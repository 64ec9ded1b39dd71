namespace DataLink
{
    partial class FrmFirmware1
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.RbCF = new System.Windows.Forms.RadioButton();
            this.RbUF = new System.Windows.Forms.RadioButton();
            this.RbDataLink = new System.Windows.Forms.RadioButton();
            this.RbCE = new System.Windows.Forms.RadioButton();
            this.RbCAN = new System.Windows.Forms.RadioButton();
            this.RbUE = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.LbVersion = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.text_316soft = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.RbCF);
            this.groupBox1.Controls.Add(this.RbUF);
            this.groupBox1.Controls.Add(this.RbDataLink);
            this.groupBox1.Controls.Add(this.RbCE);
            this.groupBox1.Controls.Add(this.RbCAN);
            this.groupBox1.Controls.Add(this.RbUE);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 4);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.SetRowSpan(this.groupBox1, 6);
            this.groupBox1.Size = new System.Drawing.Size(294, 352);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "类型";
            // 
            // RbCF
            // 
            this.RbCF.AutoSize = true;
            this.RbCF.Location = new System.Drawing.Point(29, 192);
            this.RbCF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RbCF.Name = "RbCF";
            this.RbCF.Size = new System.Drawing.Size(159, 22);
            this.RbCF.TabIndex = 5;
            this.RbCF.Text = "CAN->ESC(FAST)";
            this.RbCF.UseVisualStyleBackColor = true;
            this.RbCF.Click += new System.EventHandler(this.RbCF_Checked);
            // 
            // RbUF
            // 
            this.RbUF.AutoSize = true;
            this.RbUF.Location = new System.Drawing.Point(29, 151);
            this.RbUF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RbUF.Name = "RbUF";
            this.RbUF.Size = new System.Drawing.Size(168, 22);
            this.RbUF.TabIndex = 6;
            this.RbUF.Text = "Uart->ESC(FAST)";
            this.RbUF.UseVisualStyleBackColor = true;
            this.RbUF.Click += new System.EventHandler(this.RbUF_Checked);
            // 
            // RbDataLink
            // 
            this.RbDataLink.AutoSize = true;
            this.RbDataLink.Location = new System.Drawing.Point(29, 233);
            this.RbDataLink.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RbDataLink.Name = "RbDataLink";
            this.RbDataLink.Size = new System.Drawing.Size(105, 22);
            this.RbDataLink.TabIndex = 4;
            this.RbDataLink.Text = "DataLink";
            this.RbDataLink.UseVisualStyleBackColor = true;
            this.RbDataLink.Click += new System.EventHandler(this.RbDataLink_Checked);
            // 
            // RbCE
            // 
            this.RbCE.AutoSize = true;
            this.RbCE.Location = new System.Drawing.Point(29, 70);
            this.RbCE.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RbCE.Name = "RbCE";
            this.RbCE.Size = new System.Drawing.Size(105, 22);
            this.RbCE.TabIndex = 3;
            this.RbCE.Text = "CAN->ESC";
            this.RbCE.UseVisualStyleBackColor = true;
            this.RbCE.Click += new System.EventHandler(this.RbCE_Checked);
            // 
            // RbCAN
            // 
            this.RbCAN.AutoSize = true;
            this.RbCAN.Location = new System.Drawing.Point(29, 110);
            this.RbCAN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RbCAN.Name = "RbCAN";
            this.RbCAN.Size = new System.Drawing.Size(60, 22);
            this.RbCAN.TabIndex = 2;
            this.RbCAN.Text = "CAN";
            this.RbCAN.UseVisualStyleBackColor = true;
            this.RbCAN.Click += new System.EventHandler(this.RbCAN_Checked);
            // 
            // RbUE
            // 
            this.RbUE.AutoSize = true;
            this.RbUE.Checked = true;
            this.RbUE.Location = new System.Drawing.Point(29, 29);
            this.RbUE.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RbUE.Name = "RbUE";
            this.RbUE.Size = new System.Drawing.Size(114, 22);
            this.RbUE.TabIndex = 1;
            this.RbUE.TabStop = true;
            this.RbUE.Text = "Uart->ESC";
            this.RbUE.UseVisualStyleBackColor = true;
            this.RbUE.Click += new System.EventHandler(this.RbUE_Checked);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tableLayoutPanel3);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Size = new System.Drawing.Size(1514, 190);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "更新信息";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.richTextBox1, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.LbVersion, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 25);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1508, 161);
            this.tableLayoutPanel3.TabIndex = 7;
            // 
            // richTextBox1
            // 
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.Location = new System.Drawing.Point(3, 36);
            this.richTextBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(1767, 121);
            this.richTextBox1.TabIndex = 9;
            this.richTextBox1.Text = "";
            this.richTextBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.richTextBox1_MouseUp);
            // 
            // LbVersion
            // 
            this.LbVersion.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.LbVersion.AutoSize = true;
            this.LbVersion.Location = new System.Drawing.Point(833, 7);
            this.LbVersion.Name = "LbVersion";
            this.LbVersion.Size = new System.Drawing.Size(107, 18);
            this.LbVersion.TabIndex = 0;
            this.LbVersion.Text = "数据库版本:";
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.AutoScrollMinSize = new System.Drawing.Size(1, 1);
            this.panel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1210, 618);
            this.panel2.TabIndex = 8;
            // 
            // text_316soft
            // 
            this.text_316soft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.text_316soft.Location = new System.Drawing.Point(3, 424);
            this.text_316soft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_316soft.Name = "text_316soft";
            this.text_316soft.Size = new System.Drawing.Size(294, 28);
            this.text_316soft.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(3, 360);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(294, 60);
            this.label1.TabIndex = 10;
            this.label1.Text = "316软件版本";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.ColumnCount = 1;
            this.panel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panel1.Controls.Add(this.groupBox1, 0, 0);
            this.panel1.Controls.Add(this.text_316soft, 0, 7);
            this.panel1.Controls.Add(this.label1, 0, 6);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.RowCount = 9;
            this.panel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.panel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.panel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.panel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.panel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.panel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.panel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.panel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.panel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panel1.Size = new System.Drawing.Size(300, 618);
            this.panel1.TabIndex = 12;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 190);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Size = new System.Drawing.Size(1514, 618);
            this.splitContainer1.SplitterDistance = 300;
            this.splitContainer1.TabIndex = 13;
            // 
            // FrmFirmware1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1514, 808);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmFirmware1";
            this.Text = "FrmFirmware1";
            this.Load += new System.EventHandler(this.FrmFirmware_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton RbDataLink;
        private System.Windows.Forms.RadioButton RbCE;
        private System.Windows.Forms.RadioButton RbCAN;
        private System.Windows.Forms.RadioButton RbUE;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label LbVersion;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.RadioButton RbUF;
        private System.Windows.Forms.RadioButton RbCF;
        private System.Windows.Forms.TextBox text_316soft;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel panel1;
        private System.Windows.Forms.SplitContainer splitContainer1;
    }
}
