/*
 * Saves the layout of the current layout window into the workspace's layout collection under a
 * name picked in a dialog, then renames the open layout and its window to that name. Run proposes
 * a name derived from the window title. Only after OK does it serialize the layout to XML, add it
 * and rename; Cancel changes nothing. Any exception is written to the application output under the
 * save-as function ID.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 排版另存为功能类，用于把当前的排版另存为为指定名称
    /// </summary>
    internal class _CtrlActionLayoutWindowSaveAs : CtrlAction
    {
        public _CtrlActionLayoutWindowSaveAs()
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ManagerLayoutViewSaveAsID);
                FormLayout _formLayout = _PluginLayoutView.CurrentFormLayout;
                Layouts layouts = Application.ActiveApplication.Workspace.Layouts;

                // 1.获取所有的排版名
                string name = CommonToolkit.LayoutWrap.GetAvailableLayoutName(_formLayout.Text, false);
                _FormSaveAsLayout form = new _FormSaveAsLayout();
                form.Layouts = layouts;
                form.LayoutName = name;
                // 2.弹出另存为窗体
                DialogResult result = form.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // The start and success records bracket only the confirmed save, so success is
                    // logged only when adding and renaming finished without an exception.
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.ManagerLayoutViewSaveAsID);
                    // 3.获取当前排版的XML
                    string strXML = ((SuperMap.UI.MapLayoutControl)_formLayout.MapLayoutControl).MapLayout.ToXML();

                    // 4.加到Layouts中
                    layouts.Add(form.LayoutName, strXML);

                    // 5.修改当前排版的名字
                    ((SuperMap.UI.MapLayoutControl)_formLayout.MapLayoutControl).MapLayout.Name = form.LayoutName;
                    // The window title follows the new layout name, so a later save-as on this
                    // window proposes a name derived from the new one.
                    _formLayout.Text = form.LayoutName;

                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.ManagerLayoutViewSaveAsID);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ManagerLayoutViewSaveAsID);
            }
        }

        /// <summary>
        /// Reports the action as enabled in every case.
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                enable = true;
            }
            catch
            {
                //ignore
            }

            return enable;
        }
    }
}
