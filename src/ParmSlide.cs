/*
 * A single decimal parameter is edited through a label, a track bar and a numeric text box that
 * are kept in step. Setting decimal places, limits or step calls UpdateRange, which passes the
 * limits to both child controls and then reassigns Value, so the value is clamped and redrawn
 * through UpdateValue. The user changes the value by pressing Enter in the text box or by
 * releasing the mouse on the track bar, which snaps to the nearest Increment multiple. The
 * background turns light blue while a DefaultValue is set and differs from the current value, and
 * a non-empty Memo shows an info icon that opens a tips dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace DataLink {
    public partial class ParmSlide : UserControl, IBaseControl {

        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("MyLogger");

        private int _ID = -1;
        public int ID { get => this._ID; set => this._ID = value; }

        private string _ItemName = "";

        [Description("控件标题")]
        [Category("自定义属性")]
        public string ItemName {
            get {
                return this._ItemName;
            }
            set {
                this._ItemName = value;
                // The label reads as the name followed by the unit in parentheses, so "Speed" with
                // unit "rpm" shows "Speed(rpm)", and an empty unit shows the name alone; the Unit
                // setter repeats this, so the two can be set in either order.
                this.LbName.Text = string.IsNullOrEmpty(this.Unit) ? this._ItemName : this._ItemName + "(" + this.Unit + ")";
            }
        }

        private decimal _Value = 0;

        [Description("当前值")]
        [Category("自定义属性")]
        public decimal Value {
            get {
                return this._Value;
            }
            set {
                this._Value = value;
                // With MinValue 0 and MaxValue 100, setting 150 stores 100 and setting -5 stores
                // 0; the minimum is checked first.
                if (this._Value < this._MinValue) {
                    this._Value = this._MinValue;
                } else if (this._Value > this._MaxValue) {
                    this._Value = this._MaxValue;
                }
                this.UpdateValue();
            }
        }

        private decimal? _DefaultValue = null;
        public decimal? DefaultValue {
            get {
                return this._DefaultValue;
            }
            set {
                this._DefaultValue = value;
                // A null default always gives a transparent background; UpdateValue checks this
                // again after every value change.
                this.BackColor = (!this.DefaultValue.HasValue || this.DefaultValue == this._Value) ? Color.Transparent : Color.LightSkyBlue;
            }
        }

        private string _Memo = string.Empty;

        public string Memo {
            get {
                return this._Memo;
            }
            set {
                this._Memo = value;
                // The icon is visible exactly when there is memo text for ItemInfo_Click to show.
                this.ItemInfo.Visible = !string.IsNullOrEmpty(this._Memo);
            }
        }

        private int _DecimalPlaces = 0;

        [Description("小数位")]
        [Category("自定义属性")]
        public int DecimalPlaces {
            get {
                return this._DecimalPlaces;
            }
            set {
                this._DecimalPlaces = value;
                this.UpdateRange();
            }
        }

        private decimal _MinValue = 0;

        [Description("最小值")]
        [Category("自定义属性")]
        public decimal MinValue {
            get {
                return this._MinValue;
            }
            set {
                this._MinValue = value;
                this.UpdateRange();
            }
        }

        private decimal _MaxValue = 100;

        [Description("最大值")]
        [Category("自定义属性")]
        public decimal MaxValue {
            get {
                return this._MaxValue;
            }
            set {
                this._MaxValue = value;
                this.UpdateRange();
            }
        }

        private int _Offset = 0;

        [Description("偏移值")]
        [Category("自定义属性")]
        public int Offset {
            get {
                return this._Offset;
            }
            set {
                this._Offset = value;
            }
        }

        private string _Unit = string.Empty;
        [Description("单位")]
        [Category("自定义属性")]
        public string Unit {
            get {
                return this._Unit;
            }
            set {
                this._Unit = value;
                this.LbName.Text = string.IsNullOrEmpty(this.Unit) ? this._ItemName : this._ItemName + "(" + this.Unit + ")";
            }
        }

        private decimal _Increment = 1;
        [Description("步进")]
        [Category("自定义属性")]
        public decimal Increment {
            get {
                return this._Increment;
            }
            set {
                this._Increment = value;
                this.UpdateRange();
            }
        }

        public ParmSlide() {
            InitializeComponent();
        }

        private void UpdateRange() {
            // The text box takes the limits as double and the track bar takes them as float, so
            // both controls enforce the same range and precision.
            this.NudValue.DecimalPlaces = this._DecimalPlaces;

            this.TrackValue.DcimalDigits = this._DecimalPlaces;

            this.NudValue.Minimum = (double)this._MinValue;
            this.TrackValue.MinValue = (float)this._MinValue;

            this.NudValue.Maximum = (double)this._MaxValue;
            this.TrackValue.MaxValue = (float)this._MaxValue;
            // The value is kept inside the new range and shown again in both controls.
            this.Value = this._Value;
        }
        private void UpdateValue() {

            // Both controls are set from the clamped value, so a value out of range never reaches
            // either of them.
            this.NudValue.DoubleValue = (double)this._Value;
            this.TrackValue.Value = (float)this._Value;
            this.BackColor = (!this.DefaultValue.HasValue || this.DefaultValue == this._Value) ? Color.Transparent : Color.LightSkyBlue;
        }

        private void ItemInfo_Click(object sender, EventArgs e) {
            try {
                if (!string.IsNullOrEmpty(this.Memo)) {
                    // The dialog is owned by the form that GetForm returns, and using disposes it
                    // once it closes.
                    using (var form = new TipsForm(this.GetForm(), this.Memo)) {
                        form.ShowDialog(this.GetForm());
                    }
                }
            } catch (Exception ex) {
                // Only the message is logged; the exception is not rethrown, so a failed dialog
                // leaves the control usable.
                Log.Error(ex.Message);
            }
        }

        private void NudValue_DoEnter(object sender, EventArgs e) {
            // Pressing Enter commits the typed number through the Value setter, so it is clamped
            // and the track bar moves to match.
            this.Value = (decimal)this.NudValue.DoubleValue;
        }

        private void NudValue_Leave(object sender, EventArgs e) {
            Console.WriteLine($"{this.ItemName} 焦点Leave: {this.Value}");
        }

        private void TrackValue_MouseUp(object sender, MouseEventArgs e) {
            // With Increment 0.5, a track value of 2.3 gives 4.6 steps, which rounds to 5 and
            // becomes 2.5; decimal Math.Round rounds halves to even, so 2.25 gives 4.5, rounds to
            // 4 and becomes 2.0.
            decimal dec = (decimal)this.TrackValue.Value;

            // 计算最接近的步进倍数
            dec = Math.Round(dec / this.Increment) * this.Increment;
            this.Value = dec;
        }
    }
}
