/*
 * A labelled numeric editor for one parameter: each property except Operation forwards to the
 * NumericUpDown, and Operation is a PushOperations tag the control only stores.
 */
using System.Windows.Forms;

namespace DataLink
{
    /// <summary>A named number editor.</summary>
    public class ParmNumber : UserControl
    {
        private readonly Label LbName = new Label { Dock = DockStyle.Left, Width = 250, TextAlign = System.Drawing.ContentAlignment.MiddleRight };
        private readonly NumericUpDown NudValue = new NumericUpDown { Dock = DockStyle.Fill };

        public ParmNumber()
        {
            Height = 40;
            Padding = new Padding(5);
            Controls.Add(NudValue);
            // Added last so the label docks first and the number box fills the remaining width.
            Controls.Add(LbName);
        }

        public string ItemName
        {
            get { return LbName.Text; }
            set { LbName.Text = value; }
        }

        public decimal ItemValue
        {
            get { return NudValue.Value; }
            // NumericUpDown throws when the value lies outside Minimum to Maximum, so set MinValue
            // and MaxValue before ItemValue.
            set { NudValue.Value = value; }
        }

        public int DecimalPlaces
        {
            get { return NudValue.DecimalPlaces; }
            set { NudValue.DecimalPlaces = value; }
        }

        public decimal Increment
        {
            get { return NudValue.Increment; }
            set { NudValue.Increment = value; }
        }

        public decimal MinValue
        {
            get { return NudValue.Minimum; }
            // Raising Minimum above the current value moves the value up to it, and lowering
            // Maximum pulls it down likewise.
            set { NudValue.Minimum = value; }
        }

        public decimal MaxValue
        {
            get { return NudValue.Maximum; }
            set { NudValue.Maximum = value; }
        }

        public bool IsEnabled
        {
            get { return NudValue.Enabled; }
            set { NudValue.Enabled = value; }
        }

        public Enums.PushOperations Operation { get; set; }
    }
}
