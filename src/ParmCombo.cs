/*
 * A labelled drop-down for one parameter: the label docks left at a fixed width, the list fills
 * the rest, and values are read and written through the ComboItem each entry carries rather than
 * through its position.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DataLink
{
    /// <summary>A named drop-down; ItemValue is the value of the chosen ComboItem.</summary>
    public class ParmCombo : UserControl
    {
        private readonly Label LbName = new Label { Dock = DockStyle.Left, Width = 250, TextAlign = System.Drawing.ContentAlignment.MiddleRight };
        private readonly ComboBox CbValue = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };

        public ParmCombo()
        {
            Height = 40;
            Padding = new Padding(5);
            Controls.Add(CbValue);
            // Added after the fill box so the label is docked first and the box takes what width
            // is left.
            Controls.Add(LbName);
        }

        public string ItemName
        {
            get { return LbName.Text; }
            set { LbName.Text = value; }
        }

        public List<ComboItem> ComboBoxItems
        {
            // Builds a new list on each call, so editing the returned list does not change the
            // box.
            get { return CbValue.Items.Cast<ComboItem>().ToList(); }
            set
            {
                CbValue.Items.Clear();
                CbValue.Items.AddRange(value.ToArray());
            }
        }

        public int SelectedIndex
        {
            get { return CbValue.SelectedIndex; }
            set { CbValue.SelectedIndex = value; }
        }

        /// <summary>Setting a value that no item carries leaves the choice as it was.</summary>
        public int ItemValue
        {
            // Gives 0 when nothing is selected, which cannot be told apart from an item whose
            // value is 0.
            get { return (CbValue.SelectedItem as ComboItem)?.Value ?? 0; }
            set
            {
                var item = ComboBoxItems.FirstOrDefault(i => i.Value == value);
                if (item != null)
                {
                    CbValue.SelectedItem = item;
                }
            }
        }
    }
}
