/*
 * Lays out a scrollable panel of titled groups, each a TitleFlowLayoutPanel docked to the top and
 * kept in the groupBoxes dictionary under its title. Setting GroupBoxCount or Names disposes every
 * child and rebuilds the groups from scratch. AddControlToGroupBox puts a control into a group and
 * creates the group on first use. The lookup and sizing methods reach children only through
 * groupBoxes, so a panel that has left the dictionary is no longer searched, even while it is
 * still shown. Initialize empties everything without rebuilding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;

namespace DataLink
{
    internal class MyCommonPanel : Panel
    {
        /// <summary>
        /// Stays null until Names is set or Initialize runs; InitializePanel treats null as no
        /// groups.
        /// </summary>
        private String[] _Names = null;
        private Int32 _GroupBoxCount = 0;
        /// <summary>
        /// Keyed by group title, with a null title stored as the empty string. When two groups
        /// share a title, the later one replaces the earlier in this map only, so the earlier panel
        /// stays on screen but drops out of every lookup.
        /// </summary>
        private readonly Dictionary<String, TitleFlowLayoutPanel> groupBoxes = new Dictionary<string, TitleFlowLayoutPanel>();
        public MyCommonPanel()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.AutoScroll = true;
            this.Padding = new Padding(20);
        }

        #region 属性
        [Description("分组个数"), Category("自定义属性")]
        public int GroupBoxCount
        {
            get { return _GroupBoxCount; }
            set
            {
                _GroupBoxCount = value;
                // Each setter rebuilds, so setting both properties builds twice. The first build
                // may produce nothing if Names is still shorter than the new count.
                this.InitializePanel();
            }
        }

        [Description("分组名称集合"), Category("自定义属性")]
        [Editor("System.Windows.Forms.Design.ListControlStringCollectionEditor", typeof(UITypeEditor))]
        public String[] Names
        {
            get { return _Names; }
            set
            {
                _Names = value;
                this.InitializePanel();
            }
        }
        #endregion

        public void Initialize()
        {
            // Resets the backing fields directly rather than through the setters, so no rebuild
            // runs. The panel stays empty until the properties are set again or controls are
            // added.
            _GroupBoxCount = 0;
            _Names = new string[0];
            groupBoxes.Clear();
            // Enumerates a copied array because disposing a control removes it from this.Controls,
            // which would break a live enumeration.
            foreach (Control ctrl in this.Controls.Cast<Control>().ToArray())
            {
                ctrl.Dispose();
            }
            this.Controls.Clear();
        }

        /// <summary>
        /// 初始化panel
        /// </summary>
        private void InitializePanel()
        {
            groupBoxes.Clear();
            foreach (Control ctrl in this.Controls.Cast<Control>().ToArray())
            {
                ctrl.Dispose();
            }
            this.Controls.Clear();
            // For example, a count of 3 with only 2 names builds nothing and leaves the panel
            // empty.
            if (_GroupBoxCount > 0 && _Names != null && _Names.Length >= _GroupBoxCount)
            {
                // Groups are built once Names has GroupBoxCount entries; extra names are ignored.
                for (int i = 0; i < _GroupBoxCount; ++i)
                {
                    TitleFlowLayoutPanel tFlowLayoutPanel = new TitleFlowLayoutPanel
                    {
                        Title = Names[i] ?? "",
                        TitleForeColor = System.Drawing.Color.White,
                        TitleBackColor = System.Drawing.Color.DeepSkyBlue,
                        Dock = DockStyle.Top,
                        Padding = new Padding(5)
                    };
                    groupBoxes[Names[i] ?? ""] = tFlowLayoutPanel;
                    this.Controls.Add(tFlowLayoutPanel);
                    // A 10-pixel spacer label goes between groups, with none after the last one.
                    if (i != _GroupBoxCount - 1)
                    {
                        Label label = new Label
                        {
                            Dock = DockStyle.Top,
                            Height = 10,
                        };
                        this.Controls.Add(label);
                    }
                }
            }
        }

        /// <summary>
        /// 添加控件到panel中
        /// </summary>
        /// <param name="control"></param>
        public void AddControlToGroupBox(Control control, string groupName)
        {
            // A null groupName maps to the empty-string key, the same key InitializePanel uses for
            // a null title.
            if (groupBoxes.TryGetValue(groupName ?? "", out var groupPanel))
            {
                groupPanel.AddChildControl(control);  // 直接添加到对应的分组中
            }
            else
            {
                // 分组不存在时创建一个新的分组
                var flowPanel = new TitleFlowLayoutPanel
                {
                    Title = groupName ?? "",
                    TitleForeColor = System.Drawing.Color.White,
                    TitleBackColor = System.Drawing.Color.DeepSkyBlue,
                    Dock = DockStyle.Top,
                    Padding = new Padding(5)
                };
                groupBoxes[groupName ?? ""] = flowPanel;
                flowPanel.AddChildControl(control);
                this.Controls.Add(flowPanel);
                // A spacer is added with every group created here, even when it is the last group.
                Label label = new Label
                {
                    Dock = DockStyle.Top,
                    Height = 10,
                };
                this.Controls.Add(label);
            }
        }

        public Control GetControlByTag(string tag)
        {
            foreach (var flowPanel in groupBoxes.Values)
            {
                foreach (Control ctrl in flowPanel.Controls)
                {
                    // Compares the Tag's string form with the argument and returns the first
                    // match. Only the direct children of each group panel are searched.
                    if (ctrl.Tag != null && ctrl.Tag.ToString() == tag)
                    {
                        return ctrl; // 返回找到的控件
                    }
                }
            }
            return null; // 未找到则返回 null
        }

        /// <summary>
        /// 根据ID获取子窗体
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public IBaseControl GetChildControl(int id)
        {
            // Cast requires every child to implement IBaseControl, otherwise the enumeration
            // throws InvalidCastException. Returns null when no ID matches.
            return GetAllChildControls().Cast<IBaseControl>().FirstOrDefault(x => x.ID == id);
        }

        /// <summary>
        /// 获取所有子窗体
        /// </summary>
        /// <returns></returns>
        public Control[] GetAllChildControls()
        {
            List<Control> children = new List<Control>();
            foreach (var flowPanel in groupBoxes.Values)
            {
                children.AddRange(flowPanel.GetAllChildControls());
            }
            return children.ToArray<Control>();
        }

        /// <summary>
        /// 设置子控件高度
        /// </summary>
        /// <param name="height"></param>
        public void SetChildHeight(int height)
        {
            foreach (var flowPanel in groupBoxes.Values)
            {
                foreach (var child in flowPanel.GetAllChildControls())
                {
                    // Every child of every group in groupBoxes gets the same height.
                    child.Height = height;
                }
            }
        }
    }
}
