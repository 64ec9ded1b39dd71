/*
 * A modal wait dialog tied to a BackgroundWorker. It closes with OK when the worker finishes, or
 * with Abort after cancelling the worker once a time limit passes. timer1 counts elapsed time into
 * a seconds label and enforces the limit. timer2 spins the icon. A private fast timer fades the
 * form in on Shown and is restarted on closing, where it runs in the fade-out direction. Message
 * holds the timeout text so the caller can read it after the dialog closes.
 */
using System;
using System.Windows.Forms;
using FontAwesome.Sharp;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace DataLink
{
    public partial class WaitingBox : Form
    {
        #region 变量

        public int TimeSpan { get; set; }
        public bool FormEffectEnable { get; set; }
        public string Message { get; private set; }
        private DialogResult Result { get; set; }

        /// <summary>
        /// Both values are in milliseconds. _MaxWaitTime is built from the max argument given in
        /// seconds, and _WaitTime grows by TimeSpan on each timer1 tick.
        /// </summary>
        private int _MaxWaitTime;
        private int _WaitTime;
        /// <summary>
        /// Gives the fade direction: true fades in, false fades out.
        /// </summary>
        private bool _IsShown = true;
        private readonly int _EffectCount = 10;
        private readonly int _EffectTime = 500;// ms
        private Timer _Timer;

        private BackgroundWorker _worker;
        #endregion

        #region 构造
        public WaitingBox(BackgroundWorker worker, int max, string message)
        {
            InitializeComponent();
            this._worker = worker;
            // The dialog closes itself through this handler, so the worker must be the one whose
            // completion ends the wait.
            this._worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
            this._MaxWaitTime = max * 1000;

            // 500 / 10 gives a 50 ms tick. Each tick moves opacity by 0.1, so a full fade takes
            // about ten ticks, roughly 500 ms.
            this._Timer = new Timer(this.components) { Interval = _EffectTime / _EffectCount };
            this._Timer.Tick += _Timer_Tick;

            this.Opacity = 0;
            this.FormEffectEnable = true;
            this.TimeSpan = 500;
            // A null or empty message both become string.Empty.
            if (message != null && !message.Equals(""))
                this.Message = message;
            else
                this.Message = string.Empty;


            // The elapsed-time counter assumes the timer fires every TimeSpan ms. Changing
            // TimeSpan after construction changes the counting step but not this interval.
            this.timer1.Interval = this.TimeSpan;
            this.timer1.Start();
            this.timer2.Start();
        }
        #endregion

        #region 操作
        public void CancelWorker()
        {
            this._worker.CancelAsync();
        }
        public void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // All three timers are switched off first so that a pending tick cannot close the
            // dialog a second time with Abort. Result keeps OK for the fade-out path to reuse.
            this.timer1.Enabled = false;
            this.timer2.Enabled = false;
            this._Timer.Enabled = false;
            this.DialogResult = DialogResult.OK;
            this.Result = DialogResult;
            this.Close();
        }
        #endregion

        #region 事件
        private void Timer1_Tick(object sender, EventArgs e)
        {
            // For example, with max = 30 the limit is 30000 ms. With 500 ms ticks, the 61st tick
            // reaches 30500, which is past the limit, and aborts. The label shows whole seconds by
            // integer division.
            this._WaitTime += this.TimeSpan;
            this.labTimer.Text = $"{_WaitTime / 1000}秒";
            if (this._WaitTime > this._MaxWaitTime)
            {
                this._worker.CancelAsync();// 保证线程退出
                this.Message = $"处理数据超时{this._MaxWaitTime / 1000}秒，结束当前操作！";
                this.DialogResult = DialogResult.Abort;
                this.Result = DialogResult;
                this.Close();
            }
        }
        private void WaitingBox_Shown(object sender, EventArgs e)
        {
            if (this.FormEffectEnable)
                this._Timer.Start();
            else
                this.Opacity = 1;
        }
        /// <summary>
        /// Once the fade-in has finished, _IsShown is false, so restarting _Timer here steps
        /// opacity downward.
        /// </summary>
        private void WaitingBox_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.FormEffectEnable)
                this._Timer.Start();
        }
        private void _Timer_Tick(object sender, EventArgs e)
        {
            if (_IsShown)
            {
                if (this.Opacity >= 1)
                {
                    this._Timer.Stop();
                    this._IsShown = false;
                }
                else
                    this.Opacity += 1.0 / _EffectCount;
            }
            else
            {
                // When the fade-out reaches zero, the direction flips back and the dialog closes
                // with the result stored earlier in Result.
                if (this.Opacity <= 0)
                {
                    this._Timer.Stop();
                    this._IsShown = true;
                    this.DialogResult = Result;
                    this.Close();
                }
                this.Opacity -= 1.0 / _EffectCount;
            }
        }

        private delegate void Dele_RotateFormCenter(System.Windows.Forms.PictureBox pb, float angle);

        /// <summary>
        /// Draws the picture box's image rotated by angle degrees about the image's centre, which
        /// is placed at the box's centre. It does this by moving the origin to that point,
        /// rotating, and moving back before drawing.
        /// </summary>
        private void RotateFormCenter(System.Windows.Forms.PictureBox pb, float angle)
        {
            System.Drawing.Graphics g = pb.CreateGraphics();
            g.Clear(pb.BackColor);

            System.Drawing.Bitmap pic = new System.Drawing.Bitmap(pb.Image);
            System.Drawing.Rectangle r = new System.Drawing.Rectangle(0, 0, pb.Width, pb.Height);
            System.Drawing.PointF Center = new System.Drawing.PointF(r.Width / 2, r.Height / 2);
            float x = Center.X - pic.Width / 2;
            float y = Center.Y - pic.Height / 2;

            System.Drawing.RectangleF recF = new System.Drawing.RectangleF(x, y, pic.Width, pic.Height);
            System.Drawing.PointF centerF = new System.Drawing.PointF(recF.X + recF.Width / 2, recF.Y + recF.Height / 2);
            g.TranslateTransform(centerF.X, centerF.Y);
            g.RotateTransform(angle);
            g.TranslateTransform(-centerF.X, -centerF.Y);
            g.DrawImage(pic, recF);
        }

        #endregion

        private void WaitingBox_FormClosed(object sender, FormClosedEventArgs e)
        {
            this._Timer.Stop();
            this.timer1.Stop();
            this.timer2.Stop();
        }

        private void Timer2_Tick(object sender, EventArgs e)
        {
            // The Invoke marshals the icon rotation onto the form's thread. The icon turns 10
            // degrees per tick.
            this.Invoke(new Action(() => { this.PicBox.Rotation += 10; }));
        }
    }
}
