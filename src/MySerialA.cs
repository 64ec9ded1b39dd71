/*
 * Adds a row of three buttons to the port selector and turns each button's Click into a public
 * event. The pages subscribe to the selector itself rather than to the buttons. The three Enabled
 * properties let a page grey out each button separately without reaching into the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DataLink
{
    /// <summary>The port selector of the data pages: MySerialB with load, reset and save buttons.</summary>
    public class MySerialA : MySerialB
    {
        private readonly Button BtnLoad = new Button { Location = new Point(8, 108), Size = new Size(60, 30), Text = "载入" };
        private readonly Button BtnReset = new Button { Location = new Point(74, 108), Size = new Size(60, 30), Text = "重置" };
        private readonly Button BtnSave = new Button { Location = new Point(140, 108), Size = new Size(60, 30), Text = "保存" };

        public event EventHandler This_Load;
        public event EventHandler This_Reset;
        public event EventHandler This_Save;

        public MySerialA()
        {
            // The handlers pass this selector as sender instead of the button and pass the click's
            // EventArgs through; with no subscriber a click does nothing.
            BtnLoad.Click += (sender, e) => This_Load?.Invoke(this, e);
            BtnReset.Click += (sender, e) => This_Reset?.Invoke(this, e);
            BtnSave.Click += (sender, e) => This_Save?.Invoke(this, e);
            Controls.AddRange(new Control[] { BtnLoad, BtnReset, BtnSave });
        }

        public bool LoadEnabled
        {
            get { return BtnLoad.Enabled; }
            set { BtnLoad.Enabled = value; }
        }

        public bool ResetEnabled
        {
            get { return BtnReset.Enabled; }
            set { BtnReset.Enabled = value; }
        }

        public bool SaveEnabled
        {
            get { return BtnSave.Enabled; }
            set { BtnSave.Enabled = value; }
        }
    }
}
