/*
 * Opens the printer settings dialog for layouts. Enable turns the button on whenever
 * _PluginLayoutView.CurrentFormLayout is not null. Run records the function's use and shows
 * _FormPrinterSetting modally. Check always reports Unchecked.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Layout;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
    /// <summary>
    /// “打印”按钮
    /// </summary>
    class _CtrlActionPrint : CtrlAction
    {
        public _CtrlActionPrint()
        {

        }

        public _CtrlActionPrint(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 打印
        /// </summary>
        public override void Run()
        {
            try
            {
                // Use is recorded before the dialog opens, so it is counted even if the dialog
                // then fails.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Layout_PrintSet);
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                _FormPrinterSetting printerSetting = new _FormPrinterSetting();
                printerSetting.ShowDialog();
            }
            catch (System.Exception ex)
            {
                // Exceptions are logged together with the Layout_PrintSet function ID.
                Application.ActiveApplication.Output.Output(ex, InfoType.Error, FunctionID.Layout_PrintSet);
            }
        }

        /// <summary>
        /// 使用菜单按钮
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool enabled = false;
            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                // Only whether a layout form exists is tested. An exception from the lookup also
                // leaves the button disabled.
                if (formLayout != null)
                {
                    enabled = true;
                }
            }
            catch
            {
            }
            return enabled;
        }

        public override CheckState Check()
        {
            CheckState ck = CheckState.Unchecked;
            return ck;
        }
    }
}
