using System;
using SuperMap.Data;

#if PLUGIN
using SuperMap.Desktop;
#endif

namespace SuperMap.Desktop
{
    //渐变填充样式的纵向偏移量
    internal class _CtrlActionFillGradientOffsetRatioY : _CtrlActionChangedStyleBase
    {
        public _CtrlActionFillGradientOffsetRatioY(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            EnableType = _StyleCtrlAction.EnableType.Region;
            RefreshUI();
        }
        /// <summary>
        /// 设置当前风格
        /// </summary>
        protected override void SetUIStyle()
        {
            try
            {
                (this.Caller as IIntegerUpDown).Value = (int)this.CurrentStyle.FillGradientOffsetRatioY;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }
        /// <summary>
        /// 改变过的样式
        /// </summary>
        /// <param name="style"></param>
        /// <param name="changeData"></param>
        /// <returns></returns>
        protected override GeoStyle ChangeGeoStyle(GeoStyle style, object changeData)
        {
            try
            {
                style.FillGradientOffsetRatioY = (int)changeData;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
            return style;
        }


        public override void Run()
        {
            try
            {
                IIntegerUpDown offsetUpDown = this.Caller as IIntegerUpDown;
                SetEnableGeoStyle(offsetUpDown.Value);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        protected override bool CheckEnable()
        {
            bool enable = base.CheckEnable();
            if (enable)
            {
                enable = this.CurrentStyle.FillGradientMode != FillGradientMode.None;
            }
            this.IsEnable = enable;
            return enable;
        }
    }
}
