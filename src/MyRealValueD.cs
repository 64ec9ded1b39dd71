/*
 * Lays out a two-column name/value grid and keeps each row's value label in a list whose index
 * equals its table row, so every setter addresses rows by position. SetValues, Clear and
 * Value0..Value9 only change texts, while DeleteAllItem removes the rows so AddItem starts again
 * at row 0.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DataLink
{
    /// <summary>
    /// The value view of FrmSerial: one row per item, its name and its latest value. Rows are
    /// added by AddItem and filled by SetValues or Value0..Value9 (row 0 to 9).
    /// </summary>
    public class MyRealValueD : UserControl
    {
        private readonly TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
        private readonly List<Label> values = new List<Label>();

        public MyRealValueD()
        {
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            Controls.Add(table);
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the column styles and the table exist
        /// before AddItem places any row.
        /// </summary>
        protected MyRealValueD(params string[] names) : this()
        {
            foreach (string name in names)
            {
                AddItem(name);
            }
        }

        public void AddItem(string name)
        {
            var value = new Label { AutoSize = true, ForeColor = Color.Blue };
            // values.Count is read before values.Add, so a new row's name and value both land in
            // the next free row; the third item goes to row 2.
            table.Controls.Add(new Label { AutoSize = true, Text = name }, 0, values.Count);
            table.Controls.Add(value, 1, values.Count);
            values.Add(value);
        }

        /// <summary>Fills the rows in order; values past the last row are dropped.</summary>
        public void SetValues(string[] texts)
        {
            for (int i = 0; i < values.Count && i < texts.Length; i++)
            {
                values[i].Text = texts[i];
            }
        }

        public void Clear()
        {
            values.ForEach(v => v.Text = "");
        }

        public void DeleteAllItem()
        {
            // Clearing the table and the list together keeps table rows and list indexes in step
            // for the next AddItem.
            table.Controls.Clear();
            values.Clear();
        }

        /// <summary>
        /// Each ValueN indexes the list directly and throws when fewer than N+1 rows exist, as
        /// Value9 does on the 7-row CAN view.
        /// </summary>
        public string Value0 { get { return values[0].Text; } set { values[0].Text = value; } }
        public string Value1 { get { return values[1].Text; } set { values[1].Text = value; } }
        public string Value2 { get { return values[2].Text; } set { values[2].Text = value; } }
        public string Value3 { get { return values[3].Text; } set { values[3].Text = value; } }
        public string Value4 { get { return values[4].Text; } set { values[4].Text = value; } }
        public string Value5 { get { return values[5].Text; } set { values[5].Text = value; } }
        public string Value6 { get { return values[6].Text; } set { values[6].Text = value; } }
        public string Value7 { get { return values[7].Text; } set { values[7].Text = value; } }
        public string Value8 { get { return values[8].Text; } set { values[8].Text = value; } }
        public string Value9 { get { return values[9].Text; } set { values[9].Text = value; } }
    }
}
