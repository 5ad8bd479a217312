/*
 * Deletes the selected rows of the active transformation form. Enable turns the command on only
 * when that form is active and reports a deletable selection. Run forwards to DeleteSelectRows and
 * logs any exception's stack trace to the output window.
 */
using System;
using SuperMap.UI.Controls;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 删除选中的配准行
    /// </summary>
    class _CtrlActionDeleteTransformItems : CtrlAction
    {
        public _CtrlActionDeleteTransformItems()
        { }

        public _CtrlActionDeleteTransformItems(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        public override void Run()
        {
            try
            {
                _FormTransformation form = Application.ActiveForm as _FormTransformation;

                // Run relies on Enable to keep the command off when no transformation form is
                // active; an exception raised here is logged, not rethrown.
                form.DeleteSelectRows();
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
            _FormTransformation form = Application.ActiveForm as _FormTransformation;
            return form != null && form.CanDeleteSelectRow;
        }
    }
}
