/*
 * Runs the text rotation dropdown. Opening the dropdown, or calling Run, shows a popup with a
 * spinner for angles from 0 to 360, with one decimal place, starting at the current rotation. Each
 * value change, and each loss of focus, sends the spinner value to the base SetTextStyle. The
 * ChangeTextStyle override here turns that value into the style's Rotation, and the base class
 * applies the style to the layout and to the selected texts.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    class _CtrlActionTextStyleRotation : _CtrlActionTextStyle
    {
        /// <summary>
        /// Kept in a field so the handler stays referenced while this action exists.
        /// </summary>
        private EventHandler WeakEventDelegate;

        public _CtrlActionTextStyleRotation(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // The dropdown is hooked only when the caller is a dropdown button; otherwise only Run
            // opens the spinner.
            if (caller is IButtonDropDown)
            {
                WeakEventDelegate = _CtrlActionTextStyleRotation_DropDown;
                IButtonDropDown button = caller as IButtonDropDown;
                WeakEventHandler weakHandler = new WeakEventHandler(WeakEventDelegate);
                weakHandler.RemoveDelegateCode = (weakEventHandler) => (caller as IButtonDropDown).DropDown -= weakEventHandler;
                button.DropDown += (EventHandler)weakHandler;
            }
        }
        #region 动作具体实现方法以及属性字段


        protected override TextStyle ChangeTextStyle(TextStyle style, object changeData)
        {
            try
            {
                // The change data is converted to a double; for example, the decimal 45.5 becomes
                // a rotation of 45.5. A null value converts to 0. A value that cannot be converted
                // is logged with its stack trace, and the style is returned unchanged.
                double lineWidth = Convert.ToDouble(changeData);
                style.Rotation = lineWidth;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return style;
        }

        /// <summary>
        /// 下拉
        /// </summary>
        private void ShowDropDownControl()
        {
            try
            {
                _CustomizeToolStripDropDown dropDown = new _CustomizeToolStripDropDown();

                NumericUpDown numericUpDown = new NumericUpDown();
                // numericTextSize and numericTextAngle are the same control as numericUpDown, so
                // together these lines set its range to 0 through 360.
                NumericUpDown numericTextSize = numericUpDown;
                numericTextSize.Maximum = new decimal(360);
                NumericUpDown numericTextAngle = numericUpDown;
                numericTextAngle.Minimum = new decimal(0);
                numericUpDown.DecimalPlaces = 1;
                // If there is no current text style, or its rotation lies outside 0 to 360 (for
                // example 400), this assignment throws. The empty catch below swallows it, and no
                // popup appears.
                numericUpDown.Value = Convert.ToDecimal(CurrentTextStyle.Rotation);
                numericUpDown.Dock = DockStyle.Fill;
                // Every step of the spinner applies the rotation at once, and LostFocus applies
                // the final value again.
                numericUpDown.ValueChanged += new EventHandler(numericUpDown_ValueChanged);
                numericUpDown.LostFocus += new EventHandler(numericUpDown_LostFocus);
                ToolStripControlHost toolStripControlHost = new ToolStripControlHost(numericUpDown);
                toolStripControlHost.Size = new System.Drawing.Size(300, numericUpDown.Height);
                dropDown.Items.Add(toolStripControlHost);
                System.Drawing.Point location = Cursor.Position;
                IBaseItem baseItem = Caller;
                System.Drawing.Rectangle rectangle = baseItem.DesktopBounds;
                location.X = rectangle.Left;
                location.Y = rectangle.Bottom;
                // The popup is placed under the caller. If the caller's bounds give a coordinate
                // of zero or less, the popup opens at the mouse position instead.
                if (location.X <= 0 || location.Y <= 0)
                {
                    location = Cursor.Position;
                }
                dropDown.Show(location);
                // Focus goes to the spinner so that typing edits the angle straight away.
                numericUpDown.Focus();
            }
            catch
            {

            }
        }
        private void _CtrlActionTextStyleRotation_DropDown(object sender, EventArgs e)
        {
            ShowDropDownControl();
        }
        void numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericUpDown numericUpDown = sender as NumericUpDown;
                SetTextStyle(numericUpDown.Value);
            }
            catch
            {
            }
        }

        void numericUpDown_LostFocus(object sender, EventArgs e)
        {
            try
            {
                NumericUpDown numericUpDown = sender as NumericUpDown;
                SetTextStyle(numericUpDown.Value);
            }
            catch
            {
            }
        }

        /// <summary>
        /// This replaces the base Run, so a click opens the spinner instead of reapplying the
        /// style. Errors are ignored.
        /// </summary>
        public override void Run()
        {
            try
            {
                ShowDropDownControl();
            }
            catch
            {
                // ignored
            }
        }

        #endregion
    }
}
