/*
 * Binds an integer up-down control to the X offset ratio of a fill gradient on region styles.
 * SetUIStyle copies the current style's value into the control, Run hands the control's value to
 * SetEnableGeoStyle, and ChangeGeoStyle writes that value into a style. CheckEnable adds one rule
 * on top of the base check: the control is usable only when the current style has a gradient mode
 * other than None.
 */
using System;
using System.Windows.Forms;

using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Layout;

using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionFillGradientOffsetRatioX : _CtrlActionLayoutStyleBase
    {
        public _CtrlActionFillGradientOffsetRatioX(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.EnableType = _StyleCtrlAction.EnableType.Region;
            this.m_funID = FunctionID.FillSymbolGradientOffsetRatioX;
        }

        protected override void SetUIStyle()
        {
            try
            {
                IIntegerUpDown integerUpDown = this.Caller as IIntegerUpDown;
                // Any failure here, such as the caller not being an IIntegerUpDown, is swallowed,
                // and the control keeps its previous value.
                integerUpDown.Value = CurrentStyle.FillGradientOffsetRatioX;
            }
            catch
            {
            }
        }

        protected override GeoStyle ChangeGeoStyle(GeoStyle style, object changeData)
        {
            try
            {
                // The unboxing cast needs changeData to be a boxed int. Any other type throws, is
                // logged, and the style is returned unchanged.
                style.FillGradientOffsetRatioX = (int)changeData;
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
                this.SetEnableGeoStyle(integerUpDown.Value);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, this.m_funID);
            }
        }

        protected override bool CheckEnable()
        {
            bool enable = base.CheckEnable();
            if (enable)
            {
                // CurrentStyle's gradient mode is read only after the base check has passed.
                enable = CurrentStyle.FillGradientMode != FillGradientMode.None;
            }
            this.IsEnable = enable;
            return enable;
        }
    }
}
