/*
 * Opens the paper setting dialog modally and enables the command whenever a current layout window
 * exists. Exceptions are logged as stack traces in Run and swallowed in Enable.
 */
using System;
using SuperMap.Layout;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 启动纸张设置窗口
    /// </summary>
    internal class _CtrlActionPaperSetting : CtrlAction
    {
        public _CtrlActionPaperSetting()
        {

        }

        /// <summary>
        /// Hands the caller item and form class to CtrlAction. The parameterless constructor passes
        /// nothing on.
        /// </summary>
        public _CtrlActionPaperSetting(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 界面操作调用时的处理
        /// </summary>
        public override void Run()
        {
            try
            {

                // The dialog is built with 0 as its argument, and its DialogResult is not
                // examined.
                _FormPaperSetting form = new _FormPaperSetting(0);
                form.ShowDialog();

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 判断是否可用
        /// </summary>
        public override bool Enable()
        {
            bool bEnable = false;
            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                // Enabled only when there is a current layout window. An exception while reading
                // it leaves the result false.
                if (formLayout != null)
                {
                    bEnable = true;
                }
            }
            catch
            {
            }

            return bEnable;
        }
    }
}
