/*
 * Keeps a color button and the active transformation form's MarketColor in step. The constructor
 * copies the form's color into the button, and Run writes the button's chosen color back to the
 * form. Enable allows the command whenever a transformation form is active.
 */
using System;
using SuperMap.UI.Controls;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 边界点标记颜色
    /// </summary>
    class _CtrlActionMarketColor : CtrlAction
    {
        public _CtrlActionMarketColor()
        { }

        public _CtrlActionMarketColor(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            IColorButton ctrlColorButton = this.Caller as IColorButton;
            _FormTransformation form = Application.ActiveForm as _FormTransformation;
            // Either can be absent when the action is built, for example before any transformation
            // form is open; the button then keeps its own color.
            if (ctrlColorButton != null && form != null)
            {
                ctrlColorButton.Color = form.MarketColor;
            }
        }

        public override void Run()
        {
            try
            {                
                //改变颜色

                IColorButton ctrlColorButton = this.Caller as IColorButton;
                _FormTransformation form = Application.ActiveForm as _FormTransformation;
                // Any exception here, such as one caused by no transformation form being active,
                // goes to the output window.
                form.MarketColor = ctrlColorButton.Color;

            }

            catch (Exception ex)
            {
                //显示错误信息
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 是否可用
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool retValue = false;
            try
            {
                _FormTransformation form = Application.ActiveForm as _FormTransformation;

                if (form != null)
                {
                    retValue = true;
                }
            }
            catch
            { }

            // The value stays false when the active form is not a transformation form or when the
            // check throws.
            return retValue;         
        }
    }
}
