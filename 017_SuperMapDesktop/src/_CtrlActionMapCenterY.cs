/*
 * Ribbon text box action that shows and edits the Y coordinate of the active map's center. One
 * caller object is used both as an ITextBox and as an INumericItem. The box is filled from the map
 * on construction, on tab change, on window activation and on every map repaint. Run writes the
 * box value back as the new center Y and keeps X. Typed text reaches the numeric value through a
 * TextChanged handler attached through a weak event wrapper.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;
using System.Drawing.Drawing2D;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class _CtrlActionMapCenterY : CtrlAction
    {
        /// <summary>
        /// Keeps the handler delegate referenced by this action while the weak wrapper is
        /// subscribed to the text box.
        /// </summary>
        private EventHandler WeakEventDelegate;
        public _CtrlActionMapCenterY(IBaseItem caller,IForm formClass)
            : base(caller, formClass)
        {
          
            UpdateControl();

            ITextBox textBox = this.Caller as ITextBox;
            //注册空间事件
            WeakEventDelegate = new EventHandler(textBox_TextChanged);
            WeakEventHandler weakEventHandler = new WeakEventHandler(WeakEventDelegate);
            // The removal callback lets the wrapper unsubscribe itself from the text box's
            // TextChanged event.
            weakEventHandler.RemoveDelegateCode =
            delegate(EventHandler weakEventDelegate)
            {
                textBox.TextChanged -= weakEventDelegate;
            };
            textBox.TextChanged += (EventHandler)weakEventHandler;
           
        }

        /// <summary>
        /// Copies typed text into the numeric value only when it parses as a double. Blank or
        /// unparsable text leaves the value unchanged. An exception resets the value to the map's
        /// current center Y.
        /// </summary>
        void textBox_TextChanged(object sender, EventArgs e)
        {
            IFormMap mapForm = Application.ActiveForm as IFormMap;
            INumericItem numeric = this.Caller as INumericItem;
            try
            {
                ITextBox textBox = this.Caller as ITextBox;
                if (textBox.Text != null && textBox.Text != string.Empty)
                {
                    double value = 0;
                    if (Double.TryParse(textBox.Text, out value))
                    {
                        numeric.Value = value;
                    }
                }
            }
            catch
            {
                numeric.Value = mapForm.MapControl.Map.Center.Y;
            }
        }

        public override void Ribbon_SelectedTabChanged(object sender, FormControlEvents.TabEventArgs e)
        {
            UpdateControl();
        }

        public override void Activated(object sender, EventArgs e)
        {
            UpdateControl();
        }

        /// <summary>
        /// Sets decimal limiting and float text type each time it runs. The value is refreshed only
        /// when the active form is a map form.
        /// </summary>
        private void UpdateControl()
        {
            IFormMap mapForm = Application.ActiveForm as IFormMap;
            INumericItem numeric = this.Caller as INumericItem;
            //让中心点精确度输入框保持小数点两位
            numeric.NeedLimitDecimalDigits = true;
            ITextBox txtRotateAngle = this.Caller as ITextBox;
            txtRotateAngle.TextType = TextType.Float;
            if (mapForm != null)
            {
                numeric.Value = mapForm.MapControl.Map.Center.Y;
            }
        }

        /// <summary>
        /// Keeps the box in step with panning and zooming. The value is assigned only when it
        /// differs from the center Y, which avoids redundant updates on each paint.
        /// </summary>
        public override void MapControl_Paint(object sender, PaintEventArgs e)
        {
           
             INumericItem numeric = this.Caller as INumericItem;
                 SuperMap.UI.MapControl mapControl = sender as SuperMap.UI.MapControl;
                 if (numeric.Value != mapControl.Map.Center.Y)
                 {
                     numeric.Value = mapControl.Map.Center.Y;
                 }
        }


        /// <summary>
        /// The center changes only when the value differs, for example a typed 120.5 against a
        /// current 100 moves the center to (X, 120.5) and refreshes. On any failure the box is
        /// reset to the map's actual Y.
        /// </summary>
        public override void Run()
        {
            try
            {
                IFormMap mapForm = Application.ActiveForm as IFormMap;
                if (mapForm != null && mapForm.MapControl != null && mapForm.MapControl.Map != null)
                {
                    INumericItem numeric = this.Caller as INumericItem;
                    double y = numeric.Value;
                    if (y != mapForm.MapControl.Map.Center.Y)
                    {
                        double x = mapForm.MapControl.Map.Center.X;
                        Point2D center = new Point2D(x, y);
                        mapForm.MapControl.Map.Center = center;
                        mapForm.MapControl.Map.Refresh();
                    }
                }
            }
            catch
            {
                IFormMap mapForm = Application.ActiveForm as IFormMap;
                INumericItem numeric = this.Caller as INumericItem;
                numeric.Value = mapForm.MapControl.Map.Center.Y;
            }
        }

        /// <summary>
        /// Enabled whenever the active form is a map form. Map contents are not checked.
        /// </summary>
        public override bool Enable()
        {
            bool result = false;
            try
            {
                IFormMap mapForm = Application.ActiveForm as IFormMap;
                result = mapForm != null;
            }
            catch
            {
            }
            return result;
        }

        public override CheckState Check()
        {
            return CheckState.Unchecked;
        }

    }
}
