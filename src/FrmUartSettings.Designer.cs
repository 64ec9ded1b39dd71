namespace DataLink
{
    partial class FrmUartSettings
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.RbCh8 = new System.Windows.Forms.RadioButton();
            this.RbCh7 = new System.Windows.Forms.RadioButton();
            this.RbCh6 = new System.Windows.Forms.RadioButton();
            this.RbCh5 = new System.Windows.Forms.RadioButton();
            this.RbCh4 = new System.Windows.Forms.RadioButton();
            this.RbCh3 = new System.Windows.Forms.RadioButton();
            this.RbCh2 = new System.Windows.Forms.RadioButton();
            this.RbCh1 = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.BtnRead = new System.Windows.Forms.Button();
            this.BtnWrite = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.FlowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.RbCh8);
            this.groupBox1.Controls.Add(this.RbCh7);
            this.groupBox1.Controls.Add(this.RbCh6);
            this.groupBox1.Controls.Add(this.RbCh5);
            this.groupBox1.Controls.Add(this.RbCh4);
            this.groupBox1.Controls.Add(this.RbCh3);
            this.groupBox1.Controls.Add(this.RbCh2);
            this.groupBox1.Controls.Add(this.RbCh1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(2554, 74);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "通道选择";
            // 
            // RbCh8
            // 
            this.RbCh8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.RbCh8.Location = new System.Drawing.Point(742, 27);
            this.RbCh8.Name = "RbCh8";
            this.RbCh8.Size = new System.Drawing.Size(100, 29);
            this.RbCh8.TabIndex = 7;
            this.RbCh8.Text = "通道8";
            this.RbCh8.UseVisualStyleBackColor = true;
            this.RbCh8.CheckedChanged += new System.EventHandler(this.Channel_CheckedChanged);
            // 
            // RbCh7
            // 
            this.RbCh7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.RbCh7.Location = new System.Drawing.Point(641, 27);
            this.RbCh7.Name = "RbCh7";
            this.RbCh7.Size = new System.Drawing.Size(100, 29);
            this.RbCh7.TabIndex = 6;
            this.RbCh7.Text = "通道7";
            this.RbCh7.UseVisualStyleBackColor = true;
            this.RbCh7.CheckedChanged += new System.EventHandler(this.Channel_CheckedChanged);
            // 
            // RbCh6
            // 
            this.RbCh6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.RbCh6.Location = new System.Drawing.Point(540, 27);
            this.RbCh6.Name = "RbCh6";
            this.RbCh6.Size = new System.Drawing.Size(100, 29);
            this.RbCh6.TabIndex = 5;
            this.RbCh6.Text = "通道6";
            this.RbCh6.UseVisualStyleBackColor = true;
            this.RbCh6.CheckedChanged += new System.EventHandler(this.Channel_CheckedChanged);
            // 
            // RbCh5
            // 
            this.RbCh5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.RbCh5.Location = new System.Drawing.Point(439, 27);
            this.RbCh5.Name = "RbCh5";
            this.RbCh5.Size = new System.Drawing.Size(100, 29);
            this.RbCh5.TabIndex = 4;
            this.RbCh5.Text = "通道5";
            this.RbCh5.UseVisualStyleBackColor = true;
            this.RbCh5.CheckedChanged += new System.EventHandler(this.Channel_CheckedChanged);
            // 
            // RbCh4
            // 
            this.RbCh4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.RbCh4.Location = new System.Drawing.Point(338, 27);
            this.RbCh4.Name = "RbCh4";
            this.RbCh4.Size = new System.Drawing.Size(100, 29);
            this.RbCh4.TabIndex = 3;
            this.RbCh4.Text = "通道4";
            this.RbCh4.UseVisualStyleBackColor = true;
            this.RbCh4.CheckedChanged += new System.EventHandler(this.Channel_CheckedChanged);
            // 
            // RbCh3
            // 
            this.RbCh3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.RbCh3.Location = new System.Drawing.Point(237, 27);
            this.RbCh3.Name = "RbCh3";
            this.RbCh3.Size = new System.Drawing.Size(100, 29);
            this.RbCh3.TabIndex = 2;
            this.RbCh3.Text = "通道3";
            this.RbCh3.UseVisualStyleBackColor = true;
            this.RbCh3.CheckedChanged += new System.EventHandler(this.Channel_CheckedChanged);
            // 
            // RbCh2
            // 
            this.RbCh2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.RbCh2.Location = new System.Drawing.Point(136, 27);
            this.RbCh2.Name = "RbCh2";
            this.RbCh2.Size = new System.Drawing.Size(100, 29);
            this.RbCh2.TabIndex = 1;
            this.RbCh2.Text = "通道2";
            this.RbCh2.UseVisualStyleBackColor = true;
            this.RbCh2.CheckedChanged += new System.EventHandler(this.Channel_CheckedChanged);
            // 
            // RbCh1
            // 
            this.RbCh1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.RbCh1.Checked = true;
            this.RbCh1.Location = new System.Drawing.Point(35, 27);
            this.RbCh1.Name = "RbCh1";
            this.RbCh1.Size = new System.Drawing.Size(100, 29);
            this.RbCh1.TabIndex = 0;
            this.RbCh1.TabStop = true;
            this.RbCh1.Text = "通道1";
            this.RbCh1.UseVisualStyleBackColor = true;
            this.RbCh1.CheckedChanged += new System.EventHandler(this.Channel_CheckedChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(2560, 1440);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel1, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 1373);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(2554, 64);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.flowLayoutPanel1.Controls.Add(this.BtnRead);
            this.flowLayoutPanel1.Controls.Add(this.BtnWrite);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(1150, 4);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(251, 55);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // BtnRead
            // 
            this.BtnRead.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnRead.Location = new System.Drawing.Point(12, 12);
            this.BtnRead.Margin = new System.Windows.Forms.Padding(12);
            this.BtnRead.Name = "BtnRead";
            this.BtnRead.Size = new System.Drawing.Size(100, 30);
            this.BtnRead.TabIndex = 0;
            this.BtnRead.Text = "读取参数";
            this.BtnRead.UseVisualStyleBackColor = true;
            this.BtnRead.Click += new System.EventHandler(this.BtnRead_Click);
            // 
            // BtnWrite
            // 
            this.BtnWrite.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BtnWrite.Enabled = false;
            this.BtnWrite.Location = new System.Drawing.Point(136, 12);
            this.BtnWrite.Margin = new System.Windows.Forms.Padding(12);
            this.BtnWrite.Name = "BtnWrite";
            this.BtnWrite.Size = new System.Drawing.Size(100, 30);
            this.BtnWrite.TabIndex = 1;
            this.BtnWrite.Text = "写入参数";
            this.BtnWrite.UseVisualStyleBackColor = true;
            this.BtnWrite.Click += new System.EventHandler(this.BtnWrite_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.FlowPanel);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(3, 83);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox2.Size = new System.Drawing.Size(2554, 1284);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "参数设置";
            // 
            // FlowPanel
            // 
            this.FlowPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlowPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.FlowPanel.Location = new System.Drawing.Point(5, 26);
            this.FlowPanel.Name = "FlowPanel";
            this.FlowPanel.Size = new System.Drawing.Size(2544, 1253);
            this.FlowPanel.TabIndex = 0;
            // 
            // FrmUartSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(2560, 1440);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmUartSettings";
            this.Text = "FrmUartSettings";
            this.Load += new System.EventHandler(this.FrmUartSettings2_Load);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton RbCh8;
        private System.Windows.Forms.RadioButton RbCh7;
        private System.Windows.Forms.RadioButton RbCh6;
        private System.Windows.Forms.RadioButton RbCh5;
        private System.Windows.Forms.RadioButton RbCh4;
        private System.Windows.Forms.RadioButton RbCh3;
        private System.Windows.Forms.RadioButton RbCh2;
        private System.Windows.Forms.RadioButton RbCh1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button BtnWrite;
        private System.Windows.Forms.Button BtnRead;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.FlowLayoutPanel FlowPanel;
    }
}
