/*
 * Provides a one-row editor control with a caption label, a numeric box and a write button. Each
 * property setter pushes its value straight into the label or the numeric box. Address, Bytes and
 * Operation are only stored, for whoever handles the write. Clicking the button raises This_Writed
 * with the control as sender, so a handler can read ItemValue and the stored settings from it.
 */
using System;
using System.Windows.Forms;

namespace DataLink
{
    /// <summary>
    /// 十进制
    /// </summary>
    public partial class TypeNumber : UserControl
    {

        public TypeNumber()
        {
            InitializeComponent();
        }

        #region 属性

        private string _ItemName = "";
        /// <summary>数据项名称</summary>
        [System.ComponentModel.Description("修改此值，可修改控件标题")]
        [System.ComponentModel.Category("自定义属性")]
        public string ItemName
        {
            get { return _ItemName; }
            set
            {
                _ItemName = value;
                this.LbName.Text = _ItemName;
            }
        }

        /// <summary>地址</summary>
        [System.ComponentModel.Description("修改此值，可修改对应寄存器地址")]
        [System.ComponentModel.Category("自定义属性")]
        public int Address { get; set; }

        /// <summary>字节数</summary>
        [System.ComponentModel.Description("修改此值，可修改对应字节数")]
        [System.ComponentModel.Category("自定义属性")]
        public int Bytes { get; set; }
        decimal _ItemValue;
        /// <summary>数据项值</summary>
        [System.ComponentModel.Description("修改此值，可修改对应数字输入框的值")]
        [System.ComponentModel.Category("自定义属性")]
        public decimal ItemValue
        {
            // The box's value, so an edit there is read back.
            get { return this.NudValue.Value; }
            // NumericUpDown rejects a value outside its Minimum and Maximum with
            // ArgumentOutOfRangeException. With the designer's range of 1 to 125, setting 200
            // throws unless MaxValue is raised first.
            set
            {
                _ItemValue = value;
                this.NudValue.Value = _ItemValue;
            }
        }
        int _DecimalPlaces;
        /// <summary>小数位</summary>
        [System.ComponentModel.Description("修改此值，可修改对应数字输入框的小数位")]
        [System.ComponentModel.Category("自定义属性")]
        public int DecimalPlaces
        {
            get { return _DecimalPlaces; }
            set
            {
                _DecimalPlaces = value;
                this.NudValue.DecimalPlaces = _DecimalPlaces;
            }
        }
        /// <summary>
        /// This backing field starts at 0 and only its setter changes it, so MinValue reads 0 until
        /// set, even though the box's own minimum starts at 1.
        /// </summary>
        decimal _MinValue;
        /// <summary>最小值</summary>
        [System.ComponentModel.Description("修改此值，可修改对应数字输入框的最小值")]
        [System.ComponentModel.Category("自定义属性")]
        public decimal MinValue
        {
            get { return _MinValue; }
            set
            {
                _MinValue = value;
                this.NudValue.Minimum = _MinValue;
                // This also moves the current value to the new minimum, so MinValue must be set
                // before ItemValue or the value is overwritten.
                this.NudValue.Value = _MinValue;
            }
        }
        /// <summary>
        /// Reads 0 until set, while the box's own maximum starts at 125.
        /// </summary>
        decimal _MaxValue;
        /// <summary>最大值</summary>
        [System.ComponentModel.Description("修改此值，可修改对应数字输入框的最大值")]
        [System.ComponentModel.Category("自定义属性")]
        public decimal MaxValue
        {
            get { return _MaxValue; }
            set
            {
                _MaxValue = value;
                this.NudValue.Maximum = _MaxValue;
            }
        }
        /// <summary>
        /// Reads 0 until set, while NumericUpDown's own default step is 1.
        /// </summary>
        decimal _Increment;
        /// <summary>步进值</summary>
        [System.ComponentModel.Description("修改此值，可修改对应数字输入框的步进值")]
        [System.ComponentModel.Category("自定义属性")]
        public decimal Increment
        {
            get { return _Increment; }
            set
            {
                _Increment = value;
                this.NudValue.Increment = _Increment;
            }
        }

        /// <summary>运算</summary>
        [System.ComponentModel.Description("修改此值，可修改对应数字输入框的运算值")]
        [System.ComponentModel.Category("自定义属性")]
        public int Operation { get; set; }
        #endregion

        #region 自定义事件
        /// <summary>输入控件选中事件</summary>
        [System.ComponentModel.Description("当点击控件时发生，调用选中当前控件逻辑")]
        [System.ComponentModel.Category("自定义事件")]
        public event Write_Handle This_Writed;
        /// <summary>
        /// 点击按钮，触发当前组中选中的项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnWrite_Click(object sender, EventArgs e)
        {
            // Raised only by a button click; changing the number alone raises nothing.
            This_Writed?.Invoke(this, new EventArgs());
        }
        /// <summary>
        /// 委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void Write_Handle(
                                  object sender,
                                  EventArgs e);
        #endregion
    }
}
