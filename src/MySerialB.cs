/*
 * Wraps an editable port box, a fixed baud list and an on/off button behind plain properties, so
 * the owning form reads and sets the selection, the button text and the enabled states without
 * touching the child controls. A click on the button is passed on as This_OnOff; the control opens
 * or closes nothing by itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DataLink
{
    /// <summary>
    /// Port selector of FrmSerial: the port box (a name may also be typed), the baud box and the
    /// on/off button.
    /// </summary>
    public class MySerialB : UserControl
    {
        /// <summary>
        /// Left in the default editable style, so Port may return a typed name that is in no list.
        /// </summary>
        protected readonly ComboBox CbSerials = new ComboBox { Location = new Point(70, 8), Width = 130 };
        /// <summary>
        /// DropDownList limits the baud to the items the constructor adds, 115200 and 921600.
        /// </summary>
        protected readonly ComboBox CbBauds = new ComboBox { Location = new Point(70, 40), Width = 130, DropDownStyle = ComboBoxStyle.DropDownList };
        protected readonly Button BtnOnOff = new Button { Location = new Point(8, 72), Size = new Size(192, 30), Text = "打开串口" };

        public event EventHandler This_OnOff;

        public MySerialB()
        {
            CbBauds.Items.AddRange(new object[] { "115200", "921600" });
            // The event is raised again with this control as sender, so handlers see MySerialB
            // rather than the inner button.
            BtnOnOff.Click += (sender, e) => This_OnOff?.Invoke(this, e);
            Controls.Add(new Label { Text = "串口", Location = new Point(8, 11), Width = 60 });
            Controls.Add(new Label { Text = "波特率", Location = new Point(8, 43), Width = 60 });
            Controls.AddRange(new Control[] { CbSerials, CbBauds, BtnOnOff });
        }

        public string[] Ports
        {
            set
            {
                // Setting Ports replaces the whole list and null leaves it empty; clearing drops
                // the old selection, so PortIndex is best set after Ports.
                CbSerials.Items.Clear();
                if (value != null)
                {
                    CbSerials.Items.AddRange(value);
                }
            }
        }

        public int PortIndex
        {
            // Returns -1 when no listed port is selected; setting an index outside the list makes
            // the ComboBox throw.
            get { return CbSerials.SelectedIndex; }
            set { CbSerials.SelectedIndex = value; }
        }

        public string Port
        {
            get { return CbSerials.Text; }
            set { CbSerials.Text = value; }
        }

        public int BaudIndex
        {
            get { return CbBauds.SelectedIndex; }
            set { CbBauds.SelectedIndex = value; }
        }

        public string Baud
        {
            get { return CbBauds.Text; }
            set { CbBauds.Text = value; }
        }

        public string OnOffText
        {
            get { return BtnOnOff.Text; }
            set { BtnOnOff.Text = value; }
        }

        public bool OnOffEnabled
        {
            get { return BtnOnOff.Enabled; }
            set { BtnOnOff.Enabled = value; }
        }

        public bool CbSerialsEnabled
        {
            get { return CbSerials.Enabled; }
            set { CbSerials.Enabled = value; }
        }

        public bool CbBaudsEnabled
        {
            get { return CbBauds.Enabled; }
            set { CbBauds.Enabled = value; }
        }
    }
}
