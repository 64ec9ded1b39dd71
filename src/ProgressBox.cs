using FontAwesome.Sharp;
using System;
using System.Windows.Forms;

namespace DataLink
{
    public partial class ProgressBox : Form
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("MyLogger");
        /// <summary>
        /// Only one box is tracked. Each new instance replaces win and both static handlers, and
        /// the static update methods act on the latest instance.
        /// </summary>
        private static ProgressBox win = null;
        private static IncreaseHandle myIncrease;   //进度
        private static MaxHandle myMax;             //最多进度

        public string Msg
        {
            get { return this.ActionMessage.Text; }
            set
            {
                this.ActionMessage.Text = value;
            }

        }

        private Action _Callback;
        /// <summary>True once the callback has run to its end without throwing.</summary>
        private bool _Completed;

        public ProgressBox(System.Action callback)
        {
            InitializeComponent();

            _Callback = callback;
            this.Load += ProgressBox_Loaded;
            myIncrease = Increase;
            myMax = SetMax;
            timer1.Start();
        }

        /// <summary>
        /// 窗体加载，开始数据操作
        /// </summary>
        private void ProgressBox_Loaded(object sender, EventArgs e)
        {
            // The delegate's BeginInvoke runs the callback on a thread-pool thread and calls
            // OnComplete when it returns. Starting on Load means the box exists before the work
            // begins.
            _Callback.BeginInvoke(OnComplete, null);
        }
        /// <summary>
        /// 窗体操作完成，关闭窗体
        /// </summary>
        /// <param name="ar"></param>
        private void OnComplete(IAsyncResult ar)
        {
            // EndInvoke rethrows what the callback threw; it is logged, and Show returns false.
            try
            {
                _Callback.EndInvoke(ar);
                _Completed = true;
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
            }
            // This runs on the worker thread, so Close is marshalled to the UI thread.
            this.Invoke(new Action(() =>
            {
                Close();
            }));
        }

        private delegate bool Dele_Increase(int nValue, string nInfo);
        /// <summary>
        /// 委托，改变进度条状态
        /// </summary>
        /// <param name="nValue"></param>
        /// <param name="nInfo"></param>
        /// <returns></returns>
        public bool Increase(int nValue, string nInfo)
        {
            //InvokeRequired需要比较调用线程ID和创建线程ID  
            //如果它们不相同则返回true  
            if (this.InvokeRequired)
            {
                return (bool)this.Invoke(new Dele_Increase(Increase), new object[] { nValue, nInfo });
            }
            else
            {
                // A step of zero or less changes nothing and returns false. Reaching or passing
                // Maximum clamps the bar and returns false: with Maximum 100 and Value 95, a step
                // of 5 gives 100 and false.
                if (nValue > 0)
                {
                    if (this.progressBar.Value + nValue < this.progressBar.Maximum)
                    {
                        this.progressBar.Value += nValue;
                        this.ActionMessage.Text = nInfo;
                        return true;
                    }
                    else
                    {
                        this.progressBar.Value = this.progressBar.Maximum;
                        this.ActionMessage.Text = nInfo;
                        return false;
                    }
                }
            }
            return false;
        }
        public void SetMax(int max)
        {
            // Value is reset before Maximum changes so it is never above a smaller new maximum.
            this.progressBar.Value = 0;
            this.progressBar.Maximum = max;
        }
        /// <summary>
        /// 对外，打开窗体
        /// </summary>
        public static bool Show(Form form, Action callback, string msg = "正在准备更新...")
        {
            // ShowDialog runs on the owner's UI thread and blocks there until the callback ends
            // and the box closes, so Show returns only then. The closed box is disposed, and the
            // result is false when the callback threw.
            form.Invoke(new Action(() =>
            {
                ProgressBox.win = new ProgressBox(callback)
                {
                    Owner = form,
                    ShowInTaskbar = false,
                    StartPosition = FormStartPosition.CenterParent,
                    Msg = msg
                };
                using (ProgressBox.win)
                {
                    ProgressBox.win.ShowDialog(form);
                }
            }));
            return ProgressBox.win._Completed;
        }

        private delegate void Dele_UpdateMax(int max);
        /// <summary>
        /// 对外，设置进度条最大值
        /// </summary>
        public static void UpdateMax(int max)
        {
            // Calls made before any box has been created are ignored.
            if (ProgressBox.win != null)
            {
                if (ProgressBox.win.InvokeRequired)
                {
                    ProgressBox.win.Invoke(new Dele_UpdateMax(UpdateMax), new object[] { max });
                }
                else
                {
                    ProgressBox.win.Invoke(myMax, new object[] { max });
                }
            }
        }

        private delegate void Dele_Show(System.Action callback, string msg = "正在准备更新...");
        private delegate void Dele_UpdateProgress(int nValue, string nInfo);

        /// <summary>
        /// 对外，设置进度条进度
        /// </summary>
        public static void UpdateProgress(int nValue, string nInfo)
        {
            if (ProgressBox.win != null)
            {
                if (ProgressBox.win.InvokeRequired)
                {
                    ProgressBox.win.Invoke(new Dele_UpdateProgress(UpdateProgress), new object[] { nValue, nInfo });
                }
                else
                {
                    ProgressBox.win.Invoke(myIncrease, new object[] { nValue, nInfo });
                }
            }
        }

        private delegate bool IncreaseHandle(int nValue, string nInfo);
        private delegate void MaxHandle(int max);

        /// <summary>
        /// With 80 ms ticks and 10 degrees per tick, the icon makes one turn every 36 ticks, about
        /// 2.9 s.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            this.Invoke(new Action(() => { this.PicBox.Rotation += 10; }));
        }

        private void ProgressBox_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.timer1.Stop();
        }
    }
}
