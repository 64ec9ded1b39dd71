/*
 * A labelled row of radio buttons whose value is the position of the checked one. The wanted index
 * is kept in _itemValue, so it can be set before Texts builds the buttons and is applied when they
 * are made.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DataLink
{
    /// <summary>A named row of radio buttons; ItemValue is the index of the checked one.</summary>
    public class ParmRadio : UserControl
    {
        private readonly Label LbName = new Label { Dock = DockStyle.Left, Width = 250, TextAlign = System.Drawing.ContentAlignment.MiddleRight };
        private readonly FlowLayoutPanel SPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
        private List<string> _texts = new List<string>();
        private int _itemValue;

        public ParmRadio()
        {
            Height = 40;
            Padding = new Padding(5);
            Controls.Add(SPanel);
            Controls.Add(LbName);
        }

        public string ItemName
        {
            get { return LbName.Text; }
            set { LbName.Text = value; }
        }

        public List<string> Texts
        {
            get { return _texts; }
            set
            {
                _texts = value;
                SPanel.Controls.Clear();
                for (int i = 0; i < _texts.Count; i++)
                {
                    // Rebuilding checks the button at the stored index; an index outside the list
                    // leaves every button unchecked.
                    SPanel.Controls.Add(new RadioButton { Text = _texts[i], Width = 80, Checked = i == _itemValue });
                }
            }
        }

        public int ItemValue
        {
            get
            {
                var buttons = SPanel.Controls.Cast<RadioButton>().ToList();
                // With no buttons the stored index is returned; with buttons, -1 comes back when
                // none is checked.
                return buttons.Count == 0 ? _itemValue : buttons.FindIndex(r => r.Checked);
            }
            set
            {
                _itemValue = value;
                // Checking one button unchecks the others, as radio buttons sharing one panel do.
                if (value >= 0 && value < SPanel.Controls.Count)
                {
                    ((RadioButton)SPanel.Controls[value]).Checked = true;
                }
            }
        }
    }
}
