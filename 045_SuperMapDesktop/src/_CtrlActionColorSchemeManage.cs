/*
 * Records use of the color scheme manager function and then opens the color scheme manager dialog
 * modally. Enable returns true unconditionally, so the command is always available.
 */
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Desktop;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 系统设置菜单中选择“打开颜色方案管理器”操作类
    /// </summary>
    internal class _CtrlActionColorSchemeManage : CtrlAction
    {
        public _CtrlActionColorSchemeManage()
            : base()
        {
        }

        public _CtrlActionColorSchemeManage(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            // Usage is recorded before the dialog opens, so it counts even if the user closes the
            // dialog without changes.
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.System_OpenColorSchemeManager);
            _FormColorSchemeManage form = new _FormColorSchemeManage();
            form.ShowDialog();
        }

        public override bool Enable()
        {
            return true;
        }
    }
}
