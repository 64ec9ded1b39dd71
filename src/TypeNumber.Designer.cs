namespace DataLink
{
    partial class TypeNumber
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
            this.NudValue = new System.Windows.Forms.NumericUpDown();
            this.BtnWrite = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NudValue)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.Controls.Add(this.LbName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.NudValue, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.BtnWrite, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(300, 30);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // LbName
            // 
            this.LbName.AutoSize = true;
            this.LbName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LbName.Location = new System.Drawing.Point(1, 1);
            this.LbName.Margin = new System.Windows.Forms.Padding(1);
            this.LbName.Name = "LbName";
            this.LbName.Size = new System.Drawing.Size(148, 28);
            this.LbName.TabIndex = 0;
            this.LbName.Text = "label1";
            this.LbName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NudValue
            // 
            this.NudValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NudValue.Location = new System.Drawing.Point(151, 1);
            this.NudValue.Margin = new System.Windows.Forms.Padding(1);
            this.NudValue.Maximum = new decimal(new int[] { 125, 0, 0, 0 });
            this.NudValue.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NudValue.Name = "NudValue";
            this.NudValue.Size = new System.Drawing.Size(148, 28);
            this.NudValue.TabIndex = 1;
            this.NudValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NudValue.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // BtnWrite
            // 
            this.BtnWrite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnWrite.Margin = new System.Windows.Forms.Padding(1);
            this.BtnWrite.Name = "BtnWrite";
            this.BtnWrite.TabIndex = 2;
            this.BtnWrite.Text = "写";
            this.BtnWrite.UseVisualStyleBackColor = true;
            this.BtnWrite.Click += new System.EventHandler(this.BtnWrite_Click);
            // 
            // TypeNumber
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "TypeNumber";
            this.Size = new System.Drawing.Size(300, 30);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NudValue)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label LbName;
        private System.Windows.Forms.NumericUpDown NudValue;
        private System.Windows.Forms.Button BtnWrite;
    }
}
