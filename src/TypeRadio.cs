/*
 * A designer-configurable group of radio buttons that maps a chosen button to an integer. Setting
 * Texts rebuilds one button per string and tags each button with its index. Values holds the
 * integer for each index. Clicking a button looks up its value and assigns RealValue. Assigning
 * RealValue in code picks the button whose value is nearest and checks it. ItemName only sets the
 * caption label. Address and Bytes are stored but not read here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DataLink
{
    /// <summary>
    /// 单个十进制
    /// </summary>
    public partial class TypeRadio : UserControl
    {
        public TypeRadio()
        {
            InitializeComponent();
        }

        #region 属性
        /// <summary>数据项名称</summary>
        private string _itemName = "";
        [System.ComponentModel.Description("修改此值，可修改控件标题")]
        [System.ComponentModel.Category("自定义属性")]
        public string ItemName
        {
            get { return _itemName; }
            set
            {
                _itemName = value;
                this.LbName.Text = _itemName;
            }
        }

        /// <summary>地址</summary>
        [System.ComponentModel.Description("修改此值，可修改对应寄存器地址")]
        [System.ComponentModel.Category("自定义属性")]
        public int Address { get; set; }

        /// <summary>字节数</summary>
        [System.ComponentModel.Description("修改此值，可修改对应字节数")]
        [System.ComponentModel.Category("自定义属性")]
        public int Bytes { get; set; }

        /// <summary>
        /// Backing list for Texts. It stays null until Texts is first assigned.
        /// </summary>
        List<string> _texts;
        /// <summary>单选按钮个数</summary>
        [System.ComponentModel.Description("修改此值，可修改控件内单选按钮个数")]
        [System.ComponentModel.Category("自定义属性")]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Editor("System.Windows.Forms.Design.StringCollectionEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        public List<string> Texts
        {
            get { return _texts; }
            set
            {
                _texts = value;
                // The old buttons are disposed before the panel is cleared, because Clear only
                // detaches them. The array copy lets disposal remove controls without breaking the
                // loop.
                foreach (Control cont in this.SPanel.Controls.Cast<Control>().ToArray())
                {
                    cont.Dispose();
                }
                this.SPanel.Controls.Clear();
                for (int i = 0; i < _texts.Count; i++)
                {
                    // Tag holds the button's index, which RadioButton_Click uses to index Values.
                    // Only the first button starts checked.
                    System.Windows.Forms.RadioButton r = new System.Windows.Forms.RadioButton
                    {
                        Width = 80,
                        Height = 40,
                        Text = _texts[i],
                        Tag = i,
                        Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom,
                        Checked = i == 0,
                    };
                    r.Click += RadioButton_Click;
                    this.SPanel.Controls.Add(r);
                }
            }
        }
        int _realValue;
        /// <summary>选中值</summary>
        [System.ComponentModel.Description("修改此值，可修改控件内选中的单选按钮")]
        [System.ComponentModel.Category("自定义属性")]
        public int RealValue
        {
            get { return _realValue; }
            set
            {
                _realValue = value;
                // Every button's value must be numeric, and Values needs at least two entries. The
                // spacing is taken from the first pair only, so the mapping assumes evenly spaced
                // values.
                int step = Convert.ToInt32(Values[1]) - Convert.ToInt32(Values[0]);
                // The threshold is half a step plus one. For example, with Values 0, 10, 20 the
                // step is 10 and the threshold is 6.
                int between = step / 2 + 1;
                int index = 0;
                for (int i = 1; i < Values.Count; i++)
                {
                    // The last index whose lower neighbour plus the threshold is at most value
                    // wins. With Values 0, 10, 20, a value of 15 passes i=1 (15 >= 6) but fails
                    // i=2 (15 < 16), giving index 1, while 16 gives index 2.
                    if (value >= (Convert.ToInt32(Values[i - 1]) + between))
                    {
                        index = i;
                    }
                }

                // The panel's child order must match Values order. Checking the button updates the
                // radio group but does not raise Click, so this does not loop back into
                // RadioButton_Click.
                RadioButton rb = this.SPanel.Controls[index] as RadioButton;
                rb.Checked = true;
            }
        }
        /// <summary>值列表 在序号及实际值对照关系中使用</summary>
        [System.ComponentModel.Description("修改此值，可修改控件内单选按钮代表的实际值")]
        [System.ComponentModel.Category("自定义属性")]
        public List<object> Values { get; set; } = new List<object>();
        #endregion

        #region 触发事件
        /// <summary>
        /// 单选按钮选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButton_Click(object sender, EventArgs e)
        {
            RadioButton r = sender as RadioButton;
            // Looks up the clicked button's value through its Tag index and sends it through the
            // RealValue setter, which rechecks the same button.
            RealValue = Convert.ToInt32(Values[Convert.ToInt32(r.Tag)]);
        }
        #endregion
    }
}
