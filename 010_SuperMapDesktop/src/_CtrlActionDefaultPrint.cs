using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using SuperMap.Layout;


namespace SuperMap.Desktop
{
    #region 快速打印到默认打印机
    /// <summary>
    /// Prints the active layout straight to the system default printer, with no dialog.
    /// </summary>
    internal class _CtrlActionDefaultPrint : CtrlAction
    {
        #region 窗口操作
        public _CtrlActionDefaultPrint()
        {
        }

        public _CtrlActionDefaultPrint(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.mapLayout_Print);
                // FunctionSuccess is recorded only after Print returns. A thrown print leaves only
                // the run and start records.
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.mapLayout_Print);
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                Printer printer = formLayout.MapLayoutControl.MapLayout.Printer;
                // A new PrinterSettings reports the current default printer, so each print goes to
                // whichever printer is default at that moment.
                printer.PrinterName = new System.Drawing.Printing.PrinterSettings().PrinterName;
                printer.Print();
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.mapLayout_Print);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.mapLayout_Print);
            }
        }
        /// <summary>
        /// 打印预览“快速打印到默认打印机”按钮可用查询
        /// </summary>
        /// <returns>返回“快速打印到默认打印机”按钮可用状态</returns>
        public override bool Enable()
        {
            bool enable = false;
            try
            {

                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                // Only an open layout is required; printer availability is not checked here.
                if (formLayout != null)
                {
                    enable = true;
                }
            }
            catch
            {

            }
            return enable;
        }

        /// <summary>
        /// 设置“快速打印到默认打印机”按钮选中状态
        /// </summary>
        /// <returns></returns>
        public override CheckState Check()
        {
            CheckState state = CheckState.Unchecked;
            return state;
        }

        #endregion

    }
    #endregion
}
