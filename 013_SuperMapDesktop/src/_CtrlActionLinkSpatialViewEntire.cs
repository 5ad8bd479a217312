using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionLinkSpatialViewEntire : CtrlAction
    {
        /// <summary>
        /// 全幅显示动态联动窗口
        /// </summary>
        public _CtrlActionLinkSpatialViewEntire()
        {
        }

        /// <summary>
        /// 指定调用此 Command 的对象和窗口的构造函数
        /// 全幅显示动态联动窗口
        /// </summary>
        /// <param name="caller">调用 Command 命令的对象</param>
        /// <param name="formClass">Command 命令的具体窗口,通过这个窗口激活</param>
        public _CtrlActionLinkSpatialViewEntire(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            
        }

        /// <summary>
        /// 执行全幅显示操作
        /// </summary>
        public override void Run()
        {
            try
            {
                // Only a _FormEventLinkSpatial as the active form can be zoomed; any other active
                // form yields null here, and the call below then throws and lands in the catch.
                _FormEventLinkSpatial frmLinkedSpatial = Application.ActiveForm as _FormEventLinkSpatial;
                frmLinkedSpatial.ViewEntire();
            }
            catch (Exception ex)
            {
                // Failures are logged to the output window as a stack trace only, so the command
                // never throws back to the caller.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 判断该命令是否可以执行。
        /// </summary>
        /// <returns>bool</returns>
        public override bool Enable()
        {
            // The command is always enabled, whatever form is active; Run handles the wrong-form
            // case itself.
            return true;
        }

        /// <summary>
        /// 判断该命令能否呈选中状态
        /// </summary>
        /// <returns>返回 CheckState 状态</returns>
        public override CheckState Check()
        {
            // The command never shows as checked.
            CheckState enumKey = CheckState.Unchecked;

            return enumKey;
        }
    }
}
