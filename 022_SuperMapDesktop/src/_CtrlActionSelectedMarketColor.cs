/*
 * Keeps a colour button and the active transformation form's MarketSelectedColor in step:
 * construction copies the form's colour into the button, Run copies the button's colour back, and
 * Enable allows the command only while a transformation form is active.
 */
using System;
using System.Drawing;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 空间浏览选中标注颜色
    /// </summary>
    internal class _CtrlActionSelectedMarketColor : SuperMap.Desktop.CtrlAction
    {
        public _CtrlActionSelectedMarketColor()
        {
        }
        public _CtrlActionSelectedMarketColor(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // Runs at construction to show the current colour; it does nothing unless the caller
            // is a colour button and the active form is a transformation form.
            IColorButton color = this.Caller as IColorButton;
            _FormTransformation activeForm = Application.ActiveForm as _FormTransformation;
            if (color != null && activeForm != null)
            {
                color.Color = activeForm.MarketSelectedColor;
            }
        }

        public override void Run()
        {
            try
            {
                IColorButton color = this.Caller as IColorButton;
                _FormTransformation activeForm = Application.ActiveForm as _FormTransformation;
                // If the caller is not a colour button or the active form is not a transformation
                // form, a null reference is thrown here and caught below.
                activeForm.MarketSelectedColor = color.Color;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 是否可用
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool bResult = false;

            try
            {
                _FormTransformation activeForm = Application.ActiveForm as _FormTransformation;
                // Any other active form, or none, leaves the command disabled; exceptions are
                // swallowed with the same result.
                if (null != activeForm)
                {
                    bResult = true;
                }
            }
            catch
            {
            }

            return bResult;
        }

    }
}
