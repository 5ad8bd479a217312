/*
 * Renames the layout shown in the current layout window through a dialog. The command is enabled
 * only when the window's title matches a layout in the workspace. Run fills the dialog with the
 * workspace layouts and the current title. It renames only if the user confirms with OK, and
 * errors go to the output as stack traces.
 */
using System;
using System.Windows.Forms;
using SuperMap.Layout;
using SuperMap.Data;


namespace SuperMap.Desktop
{
    /// <summary>
    /// 布局重命名
    /// </summary>
    internal class _CtrlActionLayoutWindowRename : CtrlAction
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionLayoutWindowRename()
        {
        }

        /// <summary>
        /// 执行 布局重命名
        /// </summary>
        public override void Run()
        {
            try
            {
                SuperMap.Data.Layouts layouts = Application.ActiveApplication.Workspace.Layouts;
                FormLayout activeForm = _PluginLayoutView.CurrentFormLayout;
                _FormRenameLayout frmRenameLayout = new _FormRenameLayout();
                frmRenameLayout.Layouts = layouts;
                // The window title serves as the old layout name, both as the dialog's starting
                // value and as the first argument to Rename.
                frmRenameLayout.LayoutName = activeForm.Text;
                if (frmRenameLayout.ShowDialog() == DialogResult.OK)
                {
                    // activeForm.Text is read again after the dialog closes, and that value is the
                    // name to be replaced.
                    layouts.Rename(activeForm.Text, frmRenameLayout.LayoutName);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 重命名是否可用
        /// </summary>
        /// <returns>重命名可用则返回true,否则返回false。</returns>
        public override bool Enable()
        {
            bool enabled = false;
            try
            {
                FormLayout activeForm = _PluginLayoutView.CurrentFormLayout;
                // IndexOf returns -1 when no layout has this title, which gives false. A null form
                // throws, and the swallowed exception also leaves false.
                enabled = Application.ActiveApplication.Workspace.Layouts.IndexOf(activeForm.Text) >= 0;
            }
            catch
            {
            }
            return enabled;
        }
    }
}
