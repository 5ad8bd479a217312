/*
 * Opens the traffic planning model conversion dialog modally. The command is always enabled and
 * never shown as checked.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 启动OLAT 交通规划模型转换工具
    /// </summary>
    internal class _CtrlActionTrafficModelBuilder : CtrlAction
    {
        public _CtrlActionTrafficModelBuilder()
        {
        }
        public _CtrlActionTrafficModelBuilder(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }
        public override void Run()
        {
            try
            {
                //打开交通模型转换窗口
                _FormTrafficModelBuilder trafficModelBuilder = new _FormTrafficModelBuilder();
                // ShowDialog blocks until the dialog closes. Exceptions from creating or showing
                // it are written to the output as stack traces.
                trafficModelBuilder.ShowDialog();

            }
            catch (System.Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }

        }

        public override bool Enable()
        {
            return true;
        }

        public override CheckState Check()
        {
            // Unchecked is returned unconditionally, so the item never appears toggled.
            return CheckState.Unchecked;
        }
    }
}
