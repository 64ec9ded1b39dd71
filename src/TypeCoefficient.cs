/*
 * Pairs a numeric input with a coefficient input and shows their product as text in TbRealValue.
 * The two ValueChanged handlers copy the changed input into its backing field and recompute
 * RealValue. The property setters push values into the controls, which lets those handlers run.
 * Address, Bytes and Operation are only stored for callers. A key filter on TbRealValue limits
 * typing to digits, control keys and one decimal point.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DataLink
{
    public partial class TypeCoefficient : UserControl
    {
        private string _ItemName = "";
        /// <summary>
        /// Holds the caller's boxed object until NudValue raises ValueChanged; the handler then
        /// replaces it with the decimal from the box. A value equal to the box's current value
        /// raises no event, so the caller's object is kept as given.
        /// </summary>
        private object _ItemValue;
        private int _DecimalPlaces;
        private decimal _MinValue;
        private decimal _MaxValue;
        private decimal _Increment;
        /// <summary>
        /// These fields are public, so writing them directly skips the setters and leaves the
        /// inputs and NudCoef.Enabled unchanged.
        /// </summary>
        public decimal _Coefficient;
        public decimal _CoefIncrement;
        public bool _HasCoef;
        public decimal _RealValue;

        public TypeCoefficient()
        {
            InitializeComponent();
        }
        [Category("自定义属性"), Description("修改此值，可修改控件标题")]
        public string ItemName
        {
            get { return _ItemName; }
            set
            {
                _ItemName = value;
                LbName.Text = _ItemName;
            }
        }
        [Category("自定义属性"), Description("修改此值，可修改对应寄存器地址")]
        public Int32 Address { get; set; }
        [Category("自定义属性"), Description("修改此值，可修改对应字节数")]
        public Int32 Bytes { get; set; }

        [Category("自定义属性"), Description("修改此值，可修改对应数字输入框的值")]
        public Object ItemValue
        {
            get { return _ItemValue; }
            set
            {
                _ItemValue = value;
                // Convert.ToDecimal turns null into 0, and a value outside Minimum to Maximum
                // makes NumericUpDown throw ArgumentOutOfRangeException.
                NudValue.Value = Convert.ToDecimal(_ItemValue);
            }
        }
        [Category("自定义属性"), Description("修改此值，可修改对应数字输入框的小数位")]
        public Int32 DecimalPlaces
        {
            get { return _DecimalPlaces; }
            set
            {
                _DecimalPlaces = value;
                NudValue.DecimalPlaces = _DecimalPlaces;
            }
        }
        [Category("自定义属性"), Description("修改此值，可修改对应数字输入框的最小值")]
        public decimal MinValue
        {
            get { return _MinValue; }
            set
            {
                _MinValue = value;
                NudValue.Minimum = _MinValue;
                // Setting a minimum also resets the input to that minimum and discards any earlier
                // ItemValue, so set MinValue before ItemValue. If the new minimum exceeds the
                // current maximum, NumericUpDown raises the maximum to match it.
                NudValue.Value = _MinValue;
            }
        }
        [Category("自定义属性"), Description("修改此值，可修改对应数字输入框的最大值")]
        public decimal MaxValue
        {
            get { return _MaxValue; }
            set
            {
                _MaxValue = value;
                // If the new maximum is below the current value, NumericUpDown clamps the value
                // down to it, which fires the handler and recomputes RealValue.
                NudValue.Maximum = _MaxValue;
            }
        }
        [Category("自定义属性"), Description("修改此值，可修改对应数字输入框的步进值")]
        public decimal Increment
        {
            get { return _Increment; }
            set
            {
                _Increment = value;
                NudValue.Increment = _Increment;
            }
        }

        [Category("自定义属性"), Description("修改此值，可修改对应数字输入框的运算值")]
        public Int32 Operation { get; set; }

        [Category("自定义属性"), Description("修改此值，可修改对应数字输入框的系数")]
        public decimal Coefficient
        {
            get { return _Coefficient; }
            set
            {
                _Coefficient = value;
                // NudCoef must accept this value within its own limits, or NumericUpDown throws
                // ArgumentOutOfRangeException.
                NudCoef.Value = _Coefficient;
            }
        }

        [Category("自定义属性"), Description("修改此值，可修改对应数字输入框的系数")]
        public decimal CoefIncrement
        {
            get { return _CoefIncrement; }
            set
            {
                _CoefIncrement = value;
                NudCoef.Increment = _CoefIncrement;
            }
        }

        [Category("自定义属性"), Description("修改此值，可修改是否存在系数")]
        public bool HasCoef
        {
            get { return _HasCoef; }
            set
            {
                _HasCoef = value;
                // Disabling NudCoef only blocks editing; the product still multiplies by NudCoef's
                // current value.
                NudCoef.Enabled = _HasCoef;
            }
        }

        [Category("自定义属性"), Description("修改此值，可修改对应数字输入框的系数")]
        public decimal RealValue
        {
            get { return _RealValue; }
            // This only sets the text. The next change of either input replaces it with the
            // product.
            set
            {
                _RealValue = value;
                TbRealValue.Text = _RealValue.ToString();
            }
        }

        /// <summary>
        /// Both handlers keep the changed input and compute the same product, so ItemValue,
        /// Coefficient, RealValue and the text follow whichever input changed. For example, 250 ×
        /// 0.1 shows "25.0", because decimal keeps the multiplier's scale.
        /// </summary>
        private void NudValue_ValueChanged(object sender, EventArgs e)
        {
            // The check skips the calculation while any of the three controls is still null, as
            // happens while InitializeComponent is running.
            if (NudValue != null && NudCoef != null && TbRealValue != null)
            {
                _ItemValue = NudValue.Value;
                RealValue = NudValue.Value * NudCoef.Value;
            }
        }

        private void NudCoef_ValueChanged(object sender, EventArgs e)
        {
            if (NudValue != null && NudCoef != null && TbRealValue != null)
            {
                _Coefficient = NudCoef.Value;
                RealValue = NudValue.Value * NudCoef.Value;
            }
        }

        private void TbRealValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Letters, spaces and symbols such as '+' are rejected here, because they are not
            // numbers, punctuation or control keys such as Backspace.
            if (!char.IsNumber(e.KeyChar) && !char.IsPunctuation(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            else if (char.IsPunctuation(e.KeyChar))
            {
                // Any punctuation other than '.' is rejected, and '-' is among it, so a minus sign
                // cannot be typed; a point also cannot be the first character.
                if (e.KeyChar != '.' || TbRealValue.Text.Length == 0)
                {
                    e.Handled = true;
                }
                // Refuses a second point: with "12.5" in the box another '.' is swallowed, while
                // "12" still accepts one.
                if (TbRealValue.Text.LastIndexOf('.') != -1)
                {
                    e.Handled = true;
                }
            }
        }
    }
}
