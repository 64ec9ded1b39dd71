/*
 * A row of check boxes editing one register as a bit mask: box i, its index kept in Tag, stands
 * for bit i, and RealValue packs the checked boxes into two big-endian bytes or unpacks them.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace DataLink
{
    /// <summary>
    /// Bit-mask editor of one register: one TypeBit box per entry of Values, box i standing for
    /// bit i. RealValue is the mask as two big-endian bytes.
    /// </summary>
    public class TypeColor : UserControl
    {
        private readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
        private List<object> _values = new List<object>();

        public TypeColor()
        {
            Size = new System.Drawing.Size(700, 42);
            Controls.Add(panel);
        }

        public int Address { get; set; }
        public int Bytes { get; set; }

        public List<object> Values
        {
            get { return _values; }
            set
            {
                _values = value;
                // Assigning Values rebuilds the boxes all unchecked, so RealValue must be set
                // afterwards.
                panel.Controls.Clear();
                for (int i = 0; i < _values.Count; i++)
                {
                    panel.Controls.Add(new TypeBit { Text = _values[i].ToString(), Tag = i, Width = 80 });
                }
            }
        }

        public byte[] RealValue
        {
            get
            {
                int mask = 0;
                foreach (TypeBit box in panel.Controls)
                {
                    if (box.Checked)
                    {
                        mask |= 1 << (int)box.Tag;
                    }
                }
                // Only the low 16 bits are kept, so a box at index 16 or above has no effect; e.g.
                // boxes 0 and 9 checked give mask 0x0201, bytes {0x02, 0x01}.
                return new byte[] { (byte)(mask >> 8), (byte)mask };
            }
            set
            {
                // value[0] is the high byte; an array shorter than two bytes throws.
                int mask = (value[0] << 8) | value[1];
                foreach (TypeBit box in panel.Controls)
                {
                    box.Checked = (mask & (1 << (int)box.Tag)) != 0;
                }
            }
        }
    }
}
