// Stand-in for the Sunny.UI library (not served by any registry): its numeric text box, which
// keeps DoubleValue inside Minimum..Maximum and raises DoEnter when Enter is pressed.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UITextBox : TextBox
    {
        public enum UIEditType
        {
            String,
            Integer,
            Double
        }

        private double _minimum = double.MinValue;
        private double _maximum = double.MaxValue;
        private int _decimalPlaces = 2;

        public event EventHandler DoEnter;

        public UIEditType Type { get; set; }
        public int Radius { get; set; }
        public bool ShowText { get; set; }
        public string Watermark { get; set; }

        public ContentAlignment TextAlignment
        {
            get { return TextAlign == HorizontalAlignment.Right ? ContentAlignment.MiddleRight : TextAlign == HorizontalAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft; }
            set { TextAlign = value.ToString().EndsWith("Right") ? HorizontalAlignment.Right : value.ToString().EndsWith("Center") ? HorizontalAlignment.Center : HorizontalAlignment.Left; }
        }

        public double Minimum
        {
            get { return _minimum; }
            set { _minimum = value; }
        }

        public double Maximum
        {
            get { return _maximum; }
            set { _maximum = value; }
        }

        public int DecimalPlaces
        {
            get { return _decimalPlaces; }
            set { _decimalPlaces = value; DoubleValue = DoubleValue; }
        }

        /// <summary>The text read as a number (0 when it is none), kept inside Minimum..Maximum.</summary>
        public double DoubleValue
        {
            get
            {
                double.TryParse(Text, NumberStyles.Float, CultureInfo.InvariantCulture, out double value);
                return Math.Max(_minimum, Math.Min(_maximum, value));
            }
            set
            {
                Text = Math.Max(_minimum, Math.Min(_maximum, value)).ToString("F" + _decimalPlaces, CultureInfo.InvariantCulture);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter)
            {
                DoEnter?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
