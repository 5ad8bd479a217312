/*
 * Zooms the active transformation form to its full extent by forwarding Run to ViewEntire, and
 * logs any exception to the output window.
 */
using System;
using SuperMap.Realspace;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;

using SuperMap.UI.Controls;


namespace SuperMap.Desktop
{
    /// <summary>
    /// 全幅显示
    /// </summary>
    class _CtrlActionTransformationViewEntire : CtrlAction
    {
        public _CtrlActionTransformationViewEntire()
        { }

        public _CtrlActionTransformationViewEntire(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        public override void Run()
        {
            try
            {
                _FormTransformation transformationForm = Application.ActiveForm as _FormTransformation;

                // The cast yields null for any other form; Enable keeps the command off in that
                // case.
                transformationForm.ViewEntire();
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

                // Enable returns true only when the active form is a transformation form; an
                // exception during the check leaves it false.
                if (form != null)
                {
                    retValue = true;
                }
            }
            catch
            { }

            return retValue;
        }

        public override System.Windows.Forms.CheckState Check()
        {
            // The state is always unchecked, so the command never shows as pressed; it acts as a
            // plain action rather than a toggle.
            return System.Windows.Forms.CheckState.Unchecked;
        }
    }     
}
