/*
 * Builds a collapsible settings panel with a selection checkbox and four parameter editors: a
 * whole-number angle from 0 to 360, an LED colour, an LED flash frequency picked from a list, and
 * a two-way motor rotation. Each int property reads its value straight from the matching child
 * editor. Its setter stores the value in a private field and pushes it into that editor. ItemName
 * also sets the panel header text, and a field toggled by the checkbox click holds the selection
 * flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using HZH_Controls;
using HZH_Controls.Controls;

namespace DataLink
{
    public class TypeSpecialParm : CollapsiblePanel, IBaseControl
    {
        private ParmNumber CtlFixedAngle;
        private ParmColor CtlLedColor;
        private ParmCombo CtlLedFreq;
        private ParmRadio CtlMotorDirection;
        private AntdUI.Checkbox CtlSelect;

        /// <summary>
        /// Starts at -1 until a caller assigns an ID.
        /// </summary>
        private int _ID = -1;
        private string _ItemName = "";
        private bool _isSelected = false;
        private int _FixedAngle = 0;
        private int _LedColor = 0;
        private int _LedFreq = 0;
        private int _MotorDirection = 0;
        /// <summary>
        /// Each item pairs a label with a value, and the values do not follow the list positions.
        /// The fourth item, at index 3, carries 5.
        /// </summary>
        private List<ComboItem> LEDFlashingFrequency = new List<ComboItem>()
        {
            new ComboItem("不闪烁", 0),
            new ComboItem("1HZ闪烁", 1),
            new ComboItem("2HZ闪烁", 2),
            new ComboItem("5HZ闪烁", 5)
        };
        /// <summary>
        /// Index 0 is CW and index 1 is CCW, in the order the radio editor receives them.
        /// </summary>
        private List<string> MotorRotations = new List<string>()
        {
            "CW",
            "CCW"
        };

        public TypeSpecialParm()
        {
            // Allows whole degrees only, from 0 to 360 in steps of 1, starting at 1.
            CtlFixedAngle = new ParmNumber()
            {
                DecimalPlaces = 0,
                Dock = System.Windows.Forms.DockStyle.Bottom,
                Increment = 1,
                IsEnabled = true,
                ItemName = "定桨角度",
                ItemValue = 1,
                MaxValue = 360,
                MinValue = 0,
                Operation = Enums.PushOperations.Read
            };
            CtlLedColor = new ParmColor()
            {
                Dock = System.Windows.Forms.DockStyle.Bottom,
                ItemName = "LED灯色",
                ItemValue = 4
            };
            CtlLedFreq = new ParmCombo()
            {
                ComboBoxItems = LEDFlashingFrequency,
                Dock = System.Windows.Forms.DockStyle.Bottom,
                ItemName = "LED闪烁频率",
                SelectedIndex = 0
            };
            // Field initializers run before this constructor body, so _MotorDirection is still 0
            // here and CW starts selected.
            CtlMotorDirection = new ParmRadio()
            {
                Dock = System.Windows.Forms.DockStyle.Bottom,
                ItemName = "电机转向",
                ItemValue = _MotorDirection,
                Texts = MotorRotations
            };
            CtlSelect = new AntdUI.Checkbox()
            {
                Dock = System.Windows.Forms.DockStyle.Bottom,
                Width = 100,
                Height = 30,
                Text = "选中"
            };
            CtlSelect.Click += CheckBox_Click;

            // WinForms docks the last-added control first, so with every child docked to Bottom
            // the motor editor sits lowest and the checkbox ends up on top.
            Controls.Add(CtlSelect);
            Controls.Add(CtlFixedAngle);
            Controls.Add(CtlLedColor);
            Controls.Add(CtlLedFreq);
            Controls.Add(CtlMotorDirection);
        }

        public int ID { get => _ID; set => _ID = value; }
        [Description("控件标题"), Category("自定义属性")]
        public string ItemName
        {
            get { return _ItemName; }
            set
            {
                _ItemName = value;
                HeaderText = _ItemName;
            }
        }
        [Description("是否选中"), Category("自定义属性")]
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                // Keeps the checkbox display in step with the flag when it is set from code.
                CtlSelect.Checked = _isSelected;
            }
        }
        public int FixedAngle
        {
            get
            {
                // Reads the editor's live value rather than _FixedAngle, so edits made in the
                // editor are returned even though the field was never updated.
                return Ext.ToInt(CtlFixedAngle.ItemValue);
            }
            set
            {
                _FixedAngle = value;
                CtlFixedAngle.ItemValue = _FixedAngle;
            }
        }
        public int LedColor
        {
            get
            {
                return CtlLedColor.ItemValue;
            }
            set
            {
                _LedColor = value;
                CtlLedColor.ItemValue = _LedColor;
            }
        }
        public int LedFreq
        {
            get
            {
                return CtlLedFreq.ItemValue;
            }
            set
            {
                _LedFreq = value;
                CtlLedFreq.ItemValue = _LedFreq;
            }
        }
        public int MotorDirection
        {
            get
            {
                return CtlMotorDirection.ItemValue;
            }
            set
            {
                _MotorDirection = value;
                CtlMotorDirection.ItemValue = _MotorDirection;
            }
        }

        private void CheckBox_Click(object sender, EventArgs e)
        {
            // Flips the flag instead of reading CtlSelect.Checked. This matches the checkbox only
            // while every click also toggles its Checked state.
            _isSelected = !_isSelected;
        }
        private void FixedAngle_Changed(object sender, ValueChangedEventArgs e)
        {
            // Unboxing to decimal throws InvalidCastException unless NewValue holds a boxed
            // decimal.
            FixedAngle = Ext.ToInt((decimal)e.NewValue);
        }
        private void LedColor_Changed(object sender, ValueChangedEventArgs e)
        {
            // The (int) cast needs NewValue to hold a boxed int. The same applies to the two
            // handlers below.
            LedColor = (int)e.NewValue;
        }
        private void LedFreq_Changed(object sender, ValueChangedEventArgs e)
        {
            LedFreq = (int)e.NewValue;
        }
        private void MotorDirection_Changed(object sender, ValueChangedEventArgs e)
        {
            MotorDirection = (int)e.NewValue;
        }
    }
}
