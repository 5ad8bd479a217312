/*
 * Ties an integer up-down control to the fill opacity of region styles, with the shown value
 * inverted. SetUIStyle displays 100 minus the current style's FillOpaqueRate. Run turns the shown
 * value back into a rate the same way and passes it to the base SetEnableGeoStyle. ChangeGeoStyle
 * writes an int change value into a style's FillOpaqueRate and returns that style.
 */
using SuperMap.Data;
using System;

namespace SuperMap.Desktop
{
    internal class _CtrlActionFillOpaqueRate : _CtrlActionChangedStyleBase
    {
        public _CtrlActionFillOpaqueRate(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            EnableType = _StyleCtrlAction.EnableType.Region;
            RefreshUI();
        }

        protected override void SetUIStyle()
        {
            try
            {
                IIntegerUpDown integerUpDown = this.Caller as IIntegerUpDown;
                // The control shows the complement of the rate: a FillOpaqueRate of 30 is
                // displayed as 70.
                integerUpDown.Value = 100 - this.CurrentStyle.FillOpaqueRate;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        protected override GeoStyle ChangeGeoStyle(GeoStyle style, object changeData)
        {
            try
            {
                // A changeData that is not a boxed int throws here; the stack trace is logged and
                // the style comes back unchanged.
                style.FillOpaqueRate = (int)changeData;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return style;
        }

        public override void Run()
        {
            try
            {
                IIntegerUpDown integerUpDown = this.Caller as IIntegerUpDown;
                // Inverts back, matching SetUIStyle: a shown 70 is applied as a rate of 30.
                SetEnableGeoStyle(100 - integerUpDown.Value);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.StyleFillOpaqueRate);
            }
        }
    }
}
