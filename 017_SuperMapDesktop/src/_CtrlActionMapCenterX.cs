/*
 * Binds a numeric ribbon text box to the X coordinate of the active map's centre, in both
 * directions. Typed text is parsed into the numeric item's value, and Run moves the map centre to
 * that X while keeping Y. UpdateControl and the paint hook write the current centre X back into
 * the box when the tab changes, a form is activated or the map repaints. The caller object is cast
 * both to ITextBox and to INumericItem, so it has to implement both.
 */
using System;
using SuperMap.UI;
using SuperMap.Desktop.UI;
using SuperMap.Data;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 设置地图中心点的X坐标
    /// </summary>
    internal class _CtrlActionMapCenterX : CtrlAction
    {
        /// <summary>
        /// Keeps the handler delegate reachable for as long as this action lives, separately from
        /// the wrapper built around it.
        /// </summary>
        private EventHandler WeakEventDelegate;

        public _CtrlActionMapCenterX(IBaseItem caller, IForm formClass)
            : base(caller,formClass)
        { 
            // The box is filled from the current map first; after that, TextChanged is subscribed
            // through the WeakEventHandler wrapper.
            UpdateControl();
            ITextBox textBox = this.Caller as ITextBox;
            WeakEventDelegate = new EventHandler(textBox_TextChanged);
            WeakEventHandler weakEventHandler = new WeakEventHandler(WeakEventDelegate);
            // Gives the wrapper the code that detaches a handler from this particular text box.
            weakEventHandler.RemoveDelegateCode = delegate(EventHandler handler)
            {
                textBox.TextChanged -= handler;
            };
            textBox.TextChanged += (EventHandler)weakEventHandler;
        }

        void textBox_TextChanged(object sender, EventArgs e)
        {
            IFormMap formMap = Application.ActiveForm as IFormMap;
            INumericItem numericItem = this.Caller as INumericItem;
            try
            {
                ITextBox textBox = this.Caller as ITextBox;
                // Only text that parses as a double updates Value; empty or unparsable text such
                // as 12a keeps the previous value.
                if (textBox.Text != null && textBox.Text != String.Empty)
                {
                    double value = 0;
                    if (double.TryParse(textBox.Text, out value))
                    {
                        numericItem.Value = value;
                    }
                }
            }
            catch
            {
                // If an exception occurs, the box falls back to the map's current centre X.
                numericItem.Value = formMap.MapControl.Map.Center.X;
            }
        }

        public override void Ribbon_SelectedTabChanged(object sender, global::SuperMap.Desktop.FormControlEvents.TabEventArgs e)
        {
            UpdateControl();
        }

        public override void  Activated(object sender, EventArgs e)
        {
 	 	    UpdateControl();
        }

        private void UpdateControl()
        {
            IFormMap formMap = Application.ActiveForm as IFormMap;
            INumericItem numericItem = this.Caller as INumericItem;
            // Numeric input and limited decimal digits are set on every call; the value itself is
            // refreshed only when a map form is active.
            numericItem.NeedLimitDecimalDigits = true;
            ITextBox textBox = this.Caller as ITextBox;
            textBox.TextType = TextType.Number;
            if (formMap != null)
            {
                numericItem.Value = formMap.MapControl.Map.Center.X;
            }
        }

        public override void MapControl_Paint(object sender, PaintEventArgs e)
        {
            INumericItem numericItem = this.Caller as INumericItem;
            SuperMap.UI.MapControl mapControl = sender as SuperMap.UI.MapControl;
            // Value is written only when it differs, so ordinary repaints do not reset it; after a
            // pan from centre X 100 to 130, the box shows 130 on the next paint.
            if (numericItem.Value != mapControl.Map.Center.X)
            {
                numericItem.Value = mapControl.Map.Center.X;
            }
        }

        public override void Run()
        {
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap != null && formMap.MapControl!=null && formMap.MapControl.Map != null)
                {
                    double x = (this.Caller as INumericItem).Value;
                    // With the centre at (100, 50) and 120 entered, the map is re-centred to (120,
                    // 50); an unchanged X skips both the re-centre and the refresh.
                    if (x!=formMap.MapControl.Map.Center.X)
                    {
                        Point2D pntCenter = formMap.MapControl.Map.Center;
                        double y = pntCenter.Y;
                        Point2D pntNewCenter = new Point2D(x, y);
                        formMap.MapControl.Map.Center = pntNewCenter;
                        formMap.MapControl.Map.Refresh();
                    }
                }
            }
            catch
            {
                // If moving the map throws, the box is reset to the centre X the map actually has.
                IFormMap formMap = Application.ActiveForm as IFormMap;
                (this.Caller as INumericItem).Value = formMap.MapControl.Map.Center.X;
            }
        }
        public override bool Enable()
        {
            bool result = false;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                // Enabled whenever the active form is a map form, whatever it shows.
                result = (formMap != null) ? true : false;
            }
            catch
            { }
            return result;
        }

        public override System.Windows.Forms.CheckState Check()
        {
            return System.Windows.Forms.CheckState.Unchecked;
        }
    }
}
