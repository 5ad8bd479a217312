/*
 * Binds an integer up-down control to the fill opacity of the selected layout region elements. The
 * control shows transparency, the complement of GeoStyle.FillOpaqueRate.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 设置填充透明度
    /// </summary>
    internal class _CtrlActionFillOpaqueRate : _CtrlActionLayoutStyleBase
    {
        public _CtrlActionFillOpaqueRate(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.EnableType = _StyleCtrlAction.EnableType.Region;
            this.m_funID = FunctionID.LayoutViewFillOpaqueRate;
        }

        protected override void SetUIStyle()
        {
            try
            {
                IIntegerUpDown integerUpDown = this.Caller as IIntegerUpDown;
                // Shows transparency: for example, a rate of 80 is displayed as 20.
                integerUpDown.Value = 100 - this.CurrentStyle.FillOpaqueRate;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        protected override SuperMap.Data.GeoStyle ChangeGeoStyle(SuperMap.Data.GeoStyle style, object changeData)
        {
            try
            {
                // changeData must be a boxed int; any other type throws, the exception is logged,
                // and the style is returned unchanged.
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
                // Converts back to an opacity rate: a control value of 30 is stored as a
                // FillOpaqueRate of 70.
                SetEnableGeoStyle(100-integerUpDown.Value);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, m_funID);
            }
        }
    }
}
