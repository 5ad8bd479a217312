/*
 * Lets a point-style spinner edit the fill opacity of the current style as a transparency value.
 * The control shows 100 minus FillOpaqueRate, and Run writes 100 minus the control's value back.
 */
using SuperMap.Data;
using System;
using SuperMap.UI;
namespace SuperMap.Desktop
{
    internal class _CtrlActionMarkerOpaqueRate : _CtrlActionChangedStyleBase
    {
        public _CtrlActionMarkerOpaqueRate(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            EnableType = _StyleCtrlAction.EnableType.Point;
            this.RefreshUI();
        }
        protected override void SetUIStyle()
        {
            try
            {
                IIntegerUpDown upDown = this.Caller as IIntegerUpDown;
                // For example, FillOpaqueRate 80 shows 20. Errors, such as a caller that is not an
                // IIntegerUpDown, are ignored.
                upDown.Value = 100 - CurrentStyle.FillOpaqueRate;
            }
            catch { }
        }

        /// <summary>
        /// 重写此方法，将当前窗体中的风格与界面窗体的风格设置返回
        /// </summary>
        /// <returns></returns>
        protected override GeoStyle ChangeGeoStyle(GeoStyle style, object changeData)
        {
            try
            {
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
                IIntegerUpDown upDown = this.Caller as IIntegerUpDown;
                // A spinner value of 30 passes 70, which ChangeGeoStyle stores as FillOpaqueRate.
                this.SetEnableGeoStyle(100 - upDown.Value);
            }
            catch { }
        }
    }
}
