namespace DataLink
{
    partial class ProgressBox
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
            this.components = new System.ComponentModel.Container();
            this.ActionMessage = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.labTimer = new System.Windows.Forms.Label();
            this.PicBox = new FontAwesome.Sharp.IconPictureBox();
            this.progressBar = new MetroFramework.Controls.MetroProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.PicBox)).BeginInit();
            this.SuspendLayout();
            // 
            // ActionMessage
            // 
            this.ActionMessage.AutoSize = true;
            this.ActionMessage.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ActionMessage.ForeColor = System.Drawing.Color.OrangeRed;
            this.ActionMessage.Location = new System.Drawing.Point(160, 50);
            this.ActionMessage.Name = "ActionMessage";
            this.ActionMessage.Size = new System.Drawing.Size(159, 20);
            this.ActionMessage.TabIndex = 1;
            this.ActionMessage.Text = "正在准备更新...";
            // 
            // timer1
            // 
            this.timer1.Interval = 80;
            this.timer1.Tick += new System.EventHandler(this.Timer_Tick);
            // 
            // labTimer
            // 
            this.labTimer.Location = new System.Drawing.Point(160, 110);
            this.labTimer.Name = "labTimer";
            this.labTimer.Size = new System.Drawing.Size(100, 23);
            this.labTimer.TabIndex = 0;
            // 
            // PicBox
            // 
            this.PicBox.BackColor = System.Drawing.Color.PaleTurquoise;
            this.PicBox.ForeColor = System.Drawing.Color.DarkOrange;
            this.PicBox.IconChar = FontAwesome.Sharp.IconChar.Sun;
            this.PicBox.IconColor = System.Drawing.Color.DarkOrange;
            this.PicBox.IconSize = 130;
            this.PicBox.Location = new System.Drawing.Point(20, 10);
            this.PicBox.Name = "PicBox";
            this.PicBox.Size = new System.Drawing.Size(130, 130);
            this.PicBox.TabIndex = 0;
            this.PicBox.TabStop = false;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(160, 80);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(380, 23);
            this.progressBar.TabIndex = 2;
            // 
            // ProgressBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.PaleTurquoise;
            this.ClientSize = new System.Drawing.Size(580, 150);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.labTimer);
            this.Controls.Add(this.ActionMessage);
            this.Controls.Add(this.PicBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ProgressBox";
            this.Text = "ProgressBox";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProgressBox_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.PicBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private FontAwesome.Sharp.IconPictureBox PicBox;
        private System.Windows.Forms.Label ActionMessage;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label labTimer;
        private MetroFramework.Controls.MetroProgressBar progressBar;
    }
}
