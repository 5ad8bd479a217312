/*
 * Sets the fill foreground color of the styles of region objects from a color button. The
 * constructor limits the command to regions and then syncs the button. SetUIStyle copies the
 * current style's fill color into the button. Run sends the button's color to the base class, and
 * ChangeGeoStyle applies a color value to a single style.
 */
using System;
using SuperMap.Data;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Mapping;
using SuperMap.Desktop.UI;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionFillColor : _CtrlActionChangedStyleBase
    {
        public _CtrlActionFillColor(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // The enable type must be set before RefreshUI so the first refresh already uses the
            // region rule.
            this.EnableType = _StyleCtrlAction.EnableType.Region;
            this.RefreshUI();
        }

        protected override void SetUIStyle()
        {
            try
            {
                IColorButton colorButton = this.Caller as IColorButton;
                // If the caller is not a color button or there is no current style, the button
                // keeps its old color and the error is ignored.
                colorButton.Color = this.CurrentStyle.FillForeColor;
            }
            catch
            {
            }
        }

        protected override GeoStyle ChangeGeoStyle(GeoStyle style, object changeData)
        {
            try
            {
                // The style is changed in place and the same object is returned. If changeData is
                // not a Color, the error is logged and the style comes back unchanged.
                style.FillForeColor = (Color)changeData;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return style;
        }

        public override void Run()
        {
            try
            {
                // The use of the function is recorded before the style is changed, so it is
                // counted even if that change later fails.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.styleFillColorID);
                IColorButton colorButton = this.Caller as IColorButton;
                this.SetEnableGeoStyle(colorButton.Color);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.styleFillColorID);
            }
        }
    }
}
