/*
 * Binds the vertical gradient offset ratio of a fill style to an integer up-down control on the
 * layout ribbon. SetUIStyle copies the ratio from CurrentStyle into the control. Run passes the
 * control's value to the base class through SetEnableGeoStyle. ChangeGeoStyle writes a value into
 * a GeoStyle, and CheckEnable keeps the control disabled unless the base class allows it and the
 * current style has a gradient fill.
 */
using System;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.UI;
using SuperMap.Desktop.UI;


namespace SuperMap.Desktop
{
    /// <summary>
    /// 渐变填充 纵向覆盖比例
    /// </summary>
    internal class _CtrlActionFillGradientOffsetRatioY : _CtrlActionLayoutStyleBase
    {
        #region 方法
        public _CtrlActionFillGradientOffsetRatioY(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // The enable type and function ID are read by the base class; m_funID also tags the
            // exceptions that Run logs.
            this.EnableType = _StyleCtrlAction.EnableType.Region;
            this.m_funID = FunctionID.FunctionID_LayoutFillGradientOffsetRatioY;
        }
        #endregion

        #region 重写的函数
        /// <summary>
        /// 设置不同风格下对应控件的显示
        /// </summary>
        protected override void SetUIStyle()
        {
            try
            {
                ((IIntegerUpDown)this.Caller).Value = this.CurrentStyle.FillGradientOffsetRatioY;
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }
        protected override GeoStyle ChangeGeoStyle(GeoStyle style, object changeData)
        {
            try
            {              
                // A changeData that is not a boxed int throws here; the stack trace is logged and
                // the style is returned without this change.
                style.FillGradientOffsetRatioY = (int)changeData;
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
            return style;
        }
       
        public override void Run()
        {
            try
            {
                IIntegerUpDown control = (IIntegerUpDown)this.Caller;
                this.SetEnableGeoStyle(control.Value);
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, this.m_funID);
            }
        }
        protected override bool CheckEnable()
        {
            bool enable = base.CheckEnable();
            if (enable)
            {
                // Even when the base class allows it, a style whose FillGradientMode is None
                // disables the control, because there is no gradient for the offset to apply to.
                enable = this.CurrentStyle.FillGradientMode != FillGradientMode.None;
            }
            this.IsEnable = enable;
            return enable;
        }
        #endregion
    }
}
