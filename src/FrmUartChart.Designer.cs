namespace DataLink
{
    partial class FrmUartChart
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
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.LbMotorPloes = new System.Windows.Forms.Label();
            this.TbMotorPloes = new Sunny.UI.UITextBox();
            this.LbGearRatio = new System.Windows.Forms.Label();
            this.TbGearRatio = new Sunny.UI.UITextBox();
            this.tChart1 = new Steema.TeeChart.TChart();
            this.RbChs = new System.Windows.Forms.RadioButton[8];
            this.groupBox1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // RbChs: 通道1 to 通道8, Tag the channel number
            // 
            for (int i = 0; i < 8; i++)
            {
                this.RbChs[i] = new System.Windows.Forms.RadioButton();
                this.RbChs[i].Name = "RbCh" + (i + 1);
                this.RbChs[i].Size = new System.Drawing.Size(80, 29);
                this.RbChs[i].Tag = i + 1;
                this.RbChs[i].Text = "通道" + (i + 1);
                this.RbChs[i].Checked = i == 0;
                this.RbChs[i].CheckedChanged += new System.EventHandler(this.Channel_CheckedChanged);
                this.flowLayoutPanel1.Controls.Add(this.RbChs[i]);
            }
            // 
            // LbMotorPloes
            // 
            this.LbMotorPloes.Margin = new System.Windows.Forms.Padding(20, 6, 3, 0);
            this.LbMotorPloes.Size = new System.Drawing.Size(60, 23);
            this.LbMotorPloes.Text = "极对数";
            // 
            // TbMotorPloes
            // 
            this.TbMotorPloes.DecimalPlaces = 0;
            this.TbMotorPloes.Minimum = 1;
            this.TbMotorPloes.Name = "TbMotorPloes";
            this.TbMotorPloes.Size = new System.Drawing.Size(60, 28);
            this.TbMotorPloes.Type = Sunny.UI.UITextBox.UIEditType.Double;
            this.TbMotorPloes.DoubleValue = 1;
            // 
            // LbGearRatio
            // 
            this.LbGearRatio.Margin = new System.Windows.Forms.Padding(20, 6, 3, 0);
            this.LbGearRatio.Size = new System.Drawing.Size(60, 23);
            this.LbGearRatio.Text = "减速比";
            // 
            // TbGearRatio
            // 
            this.TbGearRatio.DecimalPlaces = 2;
            this.TbGearRatio.Minimum = 0.01;
            this.TbGearRatio.Name = "TbGearRatio";
            this.TbGearRatio.Size = new System.Drawing.Size(60, 28);
            this.TbGearRatio.Type = Sunny.UI.UITextBox.UIEditType.Double;
            this.TbGearRatio.DoubleValue = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.LbMotorPloes);
            this.flowLayoutPanel1.Controls.Add(this.TbMotorPloes);
            this.flowLayoutPanel1.Controls.Add(this.LbGearRatio);
            this.flowLayoutPanel1.Controls.Add(this.TbGearRatio);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.flowLayoutPanel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1200, 70);
            this.groupBox1.Text = "通道选择";
            // 
            // tChart1
            // 
            this.tChart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tChart1.Name = "tChart1";
            this.chart = new Steema.TeeChart.Styles.FastLine[9];
            string[] titles = { "转速", "油门(%)", "PWM(%)", "电压(V)", "输入电流(A)", "输出电流(A)", "MOS温度", "电容温度", "状态" };
            for (int i = 0; i < 9; i++)
            {
                this.chart[i] = new Steema.TeeChart.Styles.FastLine(this.tChart1) { Title = titles[i] };
            }
            // 
            // FrmUartChart
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1200, 800);
            this.Controls.Add(this.tChart1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmUartChart";
            this.Text = "FrmUartChart";
            this.flowLayoutPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.RadioButton[] RbChs;
        private System.Windows.Forms.Label LbMotorPloes;
        private Sunny.UI.UITextBox TbMotorPloes;
        private System.Windows.Forms.Label LbGearRatio;
        private Sunny.UI.UITextBox TbGearRatio;
        private Steema.TeeChart.TChart tChart1;
    }
}
