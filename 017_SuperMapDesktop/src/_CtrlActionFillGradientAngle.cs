/*
 * Binds an integer up-down control to the fill gradient angle of region styles. The constructor
 * limits the action to regions and refreshes the UI. SetUIStyle copies the current style's angle
 * into the control, and Run reads the control back and passes the angle to the base class's
 * SetEnableGeoStyle. ChangeGeoStyle is the override that writes a given angle into a style.
 * CheckEnable switches the control off when the current style has no gradient or a radial one.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop;
namespace SuperMap.Desktop
{
    internal class _CtrlActionFillGradientAngle : _CtrlActionChangedStyleBase
    {
        public _CtrlActionFillGradientAngle(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            EnableType = _StyleCtrlAction.EnableType.Region;
            RefreshUI();
        }

        protected override void SetUIStyle()
        {
            try
            {
                // Convert.ToInt32 rounds the double angle to the nearest integer and sends halves
                // to the even value, so 45.5 becomes 46 and 44.5 becomes 44.
                int value = Convert.ToInt32(this.CurrentStyle.FillGradientAngle);
                (this.Caller as IIntegerUpDown).Value = value;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override void Run()
        {
            try
            {
                IIntegerUpDown fillGradientAngleCtrl = Caller as IIntegerUpDown;
                double fillGradientAngle = Convert.ToDouble(fillGradientAngleCtrl.Value);
                // Only values beyond ±360 are reduced. The C# remainder keeps the sign, so 725
                // becomes 5 and -400 becomes -40, while exactly 360 or -360 pass unchanged.
                if (fillGradientAngle > 360 || fillGradientAngle < -360)
                {
                    fillGradientAngle %= 360;
                }
				this.SetEnableGeoStyle(fillGradientAngle);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.MapViewActionFillGradientAngle);
            }
        }

        protected override GeoStyle ChangeGeoStyle(GeoStyle style, object changeData)
        {
            try
            {
                // changeData must be a boxed double, as Run supplies. Any other boxed type makes
                // the cast throw, the exception is logged, and the style is returned without the
                // new angle.
                style.FillGradientAngle = (double)changeData;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return style;
        }

        protected override bool CheckEnable()
        {
            bool enable = base.CheckEnable();
            // This can only narrow the base result. With no current style the base decision
            // stands, None and Radial modes disable the control, and any other gradient mode keeps
            // the base result.
            if (enable && this.CurrentStyle != null && 
                (this.CurrentStyle.FillGradientMode == FillGradientMode.None || 
                this.CurrentStyle.FillGradientMode == FillGradientMode.Radial))
            {
                enable = false;
            }
            return enable;
        }
    }
}
