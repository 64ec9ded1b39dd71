/*
 * Edits a three-bit color code through red, green and blue check boxes, under a title label and
 * with an optional ItemInfo control that shows a note. The check boxes hold the state: reading
 * ItemValue or Values rebuilds the result from them. The ItemValue setter writes the boxes from
 * the bits of an integer, raises ValueChanged and tints the background when the value differs from
 * DefaultValue. A click handler keeps the cached _ItemValue in step with user clicks, and Memo
 * decides whether ItemInfo is visible and can open its text in a modal TipsForm.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using log4net.Repository.Hierarchy;
using System.Timers;
using log4net;
using AntdUI;

namespace DataLink
{
    public partial class ParmColor : UserControl, IBaseControl
    {
        public Int32 ID { get => _ID; set => _ID = value; }
        /// <summary>
        /// Stays -1 until a caller assigns ID; nothing in this control reads it.
        /// </summary>
        private int _ID = -1;
        private static readonly ILog Log = LogManager.GetLogger("MyLogger");
        private string _itemName = "颜色";
        /// <summary>
        /// Holds the last list given to the Values setter; the Values getter ignores it and reads
        /// the check boxes instead.
        /// </summary>
        private List<bool> _values = new List<bool>() { false, false, false };
        /// <summary>
        /// Cached color code, rewritten by CheckBox_Click and by the ItemValue getter and setter;
        /// the background tint compares DefaultValue against it.
        /// </summary>
        private int _ItemValue = new byte[] { 0x00, 0x00 }.ToInt();
        /// <summary>
        /// Null means there is no reference value, so the control stays transparent.
        /// </summary>
        private int? _DefaultValue = null;
        private string _Memo = string.Empty;

        public ParmColor()
        {
            InitializeComponent();
        }

        [Category("自定义属性"), Description("控件标题")]
        public string ItemName
        {
            get
            {
                return _itemName;
            }
            set
            {
                _itemName = value;
                LbName.Text = _itemName;
            }
        }

        [Category("自定义属性"), Description("修改此值，可修改三种颜色的值")]
        public List<bool> Values
        {
            // Read from the checkboxes, so it follows clicks and ItemValue.
            get { return new List<bool> { CbRed.Checked, CbGreen.Checked, CbBlue.Checked }; }
            set
            {
                // The list must have at least three entries, in the order red, green, blue; a
                // shorter list throws ArgumentOutOfRangeException from the indexer. This path
                // raises no ValueChanged and leaves the tint as it was.
                _values = value;
                CbRed.Checked = _values[0];
                CbGreen.Checked = _values[1];
                CbBlue.Checked = _values[2];
            }
        }

        [Category("自定义属性"), Description("修改此值，可修改三种颜色的值")]
        public int ItemValue
        {
            get
            {
                // Each of the eight box combinations maps to a code whose second byte is 4 for red
                // plus 2 for green plus 1 for blue; for example, red and blue give 0x05. Every
                // read also overwrites the cached _ItemValue.
                if (!CbRed.Checked && !CbGreen.Checked && !CbBlue.Checked)
                {
                    _ItemValue = new byte[] { 0x00, 0x00 }.ToInt();
                }
                else if (CbRed.Checked && !CbGreen.Checked && !CbBlue.Checked)
                {
                    _ItemValue = new byte[] { 0x00, 0x04 }.ToInt();
                }
                else if (!CbRed.Checked && CbGreen.Checked && !CbBlue.Checked)
                {
                    _ItemValue = new byte[] { 0x00, 0x02 }.ToInt();
                }
                else if (CbRed.Checked && CbGreen.Checked && !CbBlue.Checked)
                {
                    _ItemValue = new byte[] { 0x00, 0x06 }.ToInt();
                }
                else if (!CbRed.Checked && !CbGreen.Checked && CbBlue.Checked)
                {
                    _ItemValue = new byte[] { 0x00, 0x01 }.ToInt();
                }
                else if (CbRed.Checked && !CbGreen.Checked && CbBlue.Checked)
                {
                    _ItemValue = new byte[] { 0x00, 0x05 }.ToInt();
                }
                else if (!CbRed.Checked && CbGreen.Checked && CbBlue.Checked)
                {
                    _ItemValue = new byte[] { 0x00, 0x03 }.ToInt();
                }
                else if (CbRed.Checked && CbGreen.Checked && CbBlue.Checked)
                {
                    _ItemValue = new byte[] { 0x00, 0x07 }.ToInt();
                }
                else
                {
                    throw new Exception("参数值无效，请检查！");
                }

                return _ItemValue;
            }
            set
            {
                // The old value is captured before it is overwritten so that the event can report
                // both values.
                int oldItemValue = _ItemValue;
                _ItemValue = value;
                // Red, green and blue take entries 2, 1 and 0 of the array that Converter.Reverse
                // returns for the value's binary text padded to 16 digits; each entry is parsed as
                // an integer, and a non-zero digit checks its box.
                string[] chars = Converter.Reverse(Convert.ToString(value, 2).PadLeft(16, '0'));
                CbRed.Checked = Convert.ToBoolean(int.Parse(chars[2]));
                CbGreen.Checked = Convert.ToBoolean(int.Parse(chars[1]));
                CbBlue.Checked = Convert.ToBoolean(int.Parse(chars[0]));
                // Fires after the boxes are updated, even when the new value equals the old one.
                OnValueChanged(new ValueChangedEventArgs(oldItemValue, value, null));
                // Runs after _ItemValue is replaced, so the tint compares the new value:
                // transparent when there is no default or the value matches it, light sky blue
                // otherwise.
                BackColor = !DefaultValue.HasValue || DefaultValue == _ItemValue ? Color.Transparent : Color.LightSkyBlue;
            }
        }

        public int? DefaultValue
        {
            get
            {
                return _DefaultValue;
            }
            set
            {
                _DefaultValue = value;
                // Applies the same tint rule as the ItemValue setter, because a new default can
                // change whether the current value matches.
                BackColor = !DefaultValue.HasValue || DefaultValue == _ItemValue ? Color.Transparent : Color.LightSkyBlue;
            }
        }

        public string Memo
        {
            get
            {
                return _Memo;
            }
            set
            {
                _Memo = value;
                ItemInfo.Visible = !string.IsNullOrEmpty(_Memo);
            }
        }

        /// <summary>
        /// Only the cached _ItemValue changes here; ValueChanged is not raised and the background
        /// tint stays as it was.
        /// </summary>
        private void CheckBox_Click(object sender, EventArgs e)
        {
            if (!CbRed.Checked && !CbGreen.Checked && !CbBlue.Checked)
            {
                _ItemValue = new byte[] { 0x00, 0x00 }.ToInt();
            }
            else if (CbRed.Checked && !CbGreen.Checked && !CbBlue.Checked)
            {
                _ItemValue = new byte[] { 0x00, 0x04 }.ToInt();
            }
            else if (!CbRed.Checked && CbGreen.Checked && !CbBlue.Checked)
            {
                _ItemValue = new byte[] { 0x00, 0x02 }.ToInt();
            }
            else if (CbRed.Checked && CbGreen.Checked && !CbBlue.Checked)
            {
                _ItemValue = new byte[] { 0x00, 0x06 }.ToInt();
            }
            else if (!CbRed.Checked && !CbGreen.Checked && CbBlue.Checked)
            {
                _ItemValue = new byte[] { 0x00, 0x01 }.ToInt();
            }
            else if (CbRed.Checked && !CbGreen.Checked && CbBlue.Checked)
            {
                _ItemValue = new byte[] { 0x00, 0x05 }.ToInt();
            }
            else if (!CbRed.Checked && CbGreen.Checked && CbBlue.Checked)
            {
                _ItemValue = new byte[] { 0x00, 0x03 }.ToInt();
            }
            else if (CbRed.Checked && CbGreen.Checked && CbBlue.Checked)
            {
                _ItemValue = new byte[] { 0x00, 0x07 }.ToInt();
            }
        }


        public event ValueChangedEventHandler ValueChanged;

        protected virtual void OnValueChanged(ValueChangedEventArgs e)
        {
            ValueChanged?.Invoke(this, e);
        }


        private void ItemInfo_Click(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(Memo))
                {
                    // The tip window is owned by the form that hosts this control, and it is
                    // disposed once the modal dialog closes.
                    using (TipsForm frm = new TipsForm(ExtensionClass.GetForm(this), Memo))
                    {
                        frm.ShowDialog(ExtensionClass.GetForm(this));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while opening the tip is logged by its message only and then
                // swallowed, so the click never passes an exception on.
                Log.Error(ex.Message);
            }
        }
    }
}
