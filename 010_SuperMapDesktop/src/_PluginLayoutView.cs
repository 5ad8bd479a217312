/*
 * Opens layout windows in the desktop. Every path for opening a layout ends in ShowLayout. A
 * workspace tree drag, a new-window request, a double click, and the Enter key each reach it with
 * a layout name. ShowLayout activates a window that is already open with that title, or builds and
 * shows a new FormLayout. Initialize subscribes to the main-form, drag and new-window events, and
 * ExitInstance removes those subscriptions. The tree mouse and key handlers are attached only
 * after the main form has loaded. CurrentFormLayout gives the other actions the active layout
 * window, or null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 布局视图插件类。<para/>
    /// </summary>
    internal class _PluginLayoutView : Plugin
    {

        public _PluginLayoutView(PluginInfo pluginInfo)
            : base(pluginInfo)
        {
            // Each test masks DesktopType with one flag. The constructor throws unless at least
            // one of the three bits is set. For example, a type with only the Professional bit
            // passes.
            if (((CommonToolkit.ApplicationInfoWrap.DesktopType & CommonToolkit.DesktopTypeWrap.Analyst) != CommonToolkit.DesktopTypeWrap.Analyst)
                && ((CommonToolkit.ApplicationInfoWrap.DesktopType & CommonToolkit.DesktopTypeWrap.CloudAnalyst) != CommonToolkit.DesktopTypeWrap.CloudAnalyst)
                && ((CommonToolkit.ApplicationInfoWrap.DesktopType & CommonToolkit.DesktopTypeWrap.Professional) != CommonToolkit.DesktopTypeWrap.Professional))
            {
                //限定为分析版、商业云版和专业版三种桌面运行时间插件可运行
                throw new System.ComponentModel.LicenseException(typeof(SuperMap.Desktop.Application));
            }
        }


        void _Toolkit_WorkspaceTreeDragDataEvent(object sender, UI.CommonToolkit.WorkspaceTreeDragDataEventArgs e)
        {
            try
            {
                if (e.WorkspaceTreeDragData.DataType == WorkspaceTreeNodeDataType.Layout)
                {
                    // The dragged data is a list of layout names. Each name is opened as an
                    // existing layout, so a window that is already open is only activated.
                    List<string> strArray = e.WorkspaceTreeDragData.Data as List<string>;
                    for (int i = 0; i < strArray.Count; i++)
                    {
                        _PluginLayoutView.ShowLayout(strArray[i], false);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void _Toolkit_NewWindowEvent(object sender, CommonToolkit.NewWindowEventArgs e)
        {
            try
            {
                if (e.NewWindowType == NewWindowType.WindowType_Layout)
                {
                    Layouts layouts = Application.ActiveApplication.Workspace.Layouts;
                    // The name is derived from the Layouts caption resource. ShowLayout makes it
                    // unique again against the workspace layouts, because isNew is true.
                    string strNewName = CommonToolkit.LayoutWrap.GetAvailableLayoutName(SuperMap.Desktop.Properties.CoreResources.String_WorkspaceNodeCaptionLayouts, false);

                    // The form goes back to whoever raised the event. It is null if ShowLayout
                    // failed, because ShowLayout catches its own exceptions.
                    e.NewForm = ShowLayout(strNewName, true) as System.Windows.Forms.Form;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 显示布局窗口
        /// </summary>
        /// <param name="strLayoutName">新建的布局名称</param>
        /// <param name="template">模板文件路径</param>
        /// <param name="isNew">是否新建布局</param>
        internal static IFormLayout ShowLayout(string strLayoutName, string template, bool isNew)
        {
            IFormLayout formLayout = null;
            Form mainForm = Application.ActiveApplication.MainForm as Form;
            // The wait cursor is set before the try block and reset after the catch, so it is
            // restored on both the success path and the error path.
            mainForm.Cursor = Cursors.WaitCursor;
            FunctionID functionID = 0;
            try
            {
                if (isNew)
                {
                    // A new layout gets a name not yet used in the workspace. An existing layout
                    // keeps the name it was given.
                    strLayoutName = Application.ActiveApplication.Workspace.Layouts.GetAvailableLayoutName(strLayoutName);
                    functionID = FunctionID.New_LayoutView;
                }
                else
                {
                    functionID = FunctionID.Open_LayoutView;
                }
                // FunctionRun is recorded on every call. FunctionStart and FunctionSuccess are
                // recorded only when a new window is actually built.
                Application.ActiveApplication.UserInfoManage.FunctionRun(functionID);
                // Windows are matched by title. Asking again for an open layout activates the
                // existing window instead of creating a second one.
                Form form = _Toolkit.GetFormByTitle(strLayoutName, NewWindowType.WindowType_Layout);
                if (form == null)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(functionID);
                    Workspace workspace = Application.ActiveApplication.Workspace;
                    FormLayout formShowLayout = new FormLayout(strLayoutName);
                    // A template is loaded only for a non-empty path. The two-argument overload
                    // always passes string.Empty.
                    if (!string.IsNullOrEmpty(template))
                    {
                        formShowLayout.MapLayoutControl.MapLayout.LoadTemplate(template);
                    }
                    // The center is captured before Show, so it can be put back after the window
                    // appears.
                    Point2D oldCenter = formShowLayout.MapLayoutControl.MapLayout.Center;
                    formShowLayout.Show();
                    formLayout = formShowLayout;

                    //加载Template后，要移动视野才能显示出，故将视野缩放移动到布纸所在的位置
                    if (formShowLayout.MapLayoutControl.MapLayout.IsModified)
                    {
                        formShowLayout.MapLayoutControl.MapLayout.ZoomToPaper();
                    }
                    else
                    {
                        // When the layout is unchanged, the view returns to the center it had
                        // before Show.
                        formShowLayout.MapLayoutControl.MapLayout.Center = oldCenter;
                    }
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(functionID);
                }
                else
                {
                    form.Activate();
                    formLayout = form as IFormLayout;
                }
            }
            catch (Exception ex)
            {
                // The exception is reported together with the function ID. In that case formLayout
                // may be null or may hold the window already shown.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, functionID);
            }
            mainForm.Cursor = Cursors.Default;
            return formLayout;
        }

        internal static IFormLayout ShowLayout(string strLayoutName, bool isNew)
        {
            // Opens a layout without a template.
            return ShowLayout(strLayoutName, string.Empty, isNew);
        }

        /// <summary>
        /// 获取当前激活的布局窗口
        /// </summary>
        internal static FormLayout CurrentFormLayout
        {
            get
            {
                FormLayout formLayout = null;
                try
                {
                    // The result is null when the active form is not a FormLayout or when reading
                    // it throws. Callers must check for null.
                    formLayout = Application.ActiveForm as FormLayout;
                }
                catch
                {
                }
                return formLayout;
            }
        }

        public override bool Initialize()
        {
            try
            {
                // MainForm_Loaded attaches the tree handlers later, once the workspace control
                // exists.
                Application.ActiveApplication.MainForm.Loaded += new EventHandler(MainForm_Loaded);
                UI.CommonToolkit.WorkspaceTreeDragDataEvent += this._Toolkit_WorkspaceTreeDragDataEvent;
                CommonToolkit.NewWindowEvent += new CommonToolkit.NewWindowEventHandler(_Toolkit_NewWindowEvent);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // Initialize returns true even if subscribing failed. The failure is only logged.
            return true;
        }

        public override bool ExitInstance()
        {
            // A new delegate instance still removes the handler, because delegates compare equal
            // when they have the same target and method.
            Application.ActiveApplication.MainForm.Loaded -= new EventHandler(MainForm_Loaded);
            UI.CommonToolkit.WorkspaceTreeDragDataEvent -= this._Toolkit_WorkspaceTreeDragDataEvent;
            CommonToolkit.NewWindowEvent -= new CommonToolkit.NewWindowEventHandler(_Toolkit_NewWindowEvent);
            return true;
        }

        public override string GetDefaultConfigString()
        {
            // The default configuration comes from the layout view resources.
            return SuperMap.Desktop.Properties.LayoutViewResources.SuperMap_Desktop_LayoutView;
        }

        /// <summary>
        /// 主窗口加载后执行的操作
        /// </summary>
        private void MainForm_Loaded(object sender, EventArgs e)
        {
            try
            {
                WorkspaceControl workspaceControl = UI.CommonToolkit.GetWorkspaceManager();
                if (workspaceControl != null && workspaceControl.WorkspaceTree != null)
                {
                    // Each handler is removed before it is added, so a repeated Loaded event does
                    // not attach it twice.
                    workspaceControl.WorkspaceTree.MouseDoubleClick -= new MouseEventHandler(WorkspaceTree_MouseDoubleClick);
                    workspaceControl.WorkspaceTree.MouseDoubleClick += new MouseEventHandler(WorkspaceTree_MouseDoubleClick);
                    workspaceControl.WorkspaceTree.KeyDown -= new KeyEventHandler(WorkspaceTree_KeyDown);
                    workspaceControl.WorkspaceTree.KeyDown += new KeyEventHandler(WorkspaceTree_KeyDown);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 双击结点，打开相关窗口
        /// </summary>
        private void WorkspaceTree_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                WorkspaceTree workspaceTree = sender as WorkspaceTree;
                // Only the left button counts. Every selected layout node is opened, so a
                // multi-selection opens or activates several windows.
                if (e.Button == MouseButtons.Left && workspaceTree.SelectedNodes.Length > 0)
                {
                    for (int i = 0; i < workspaceTree.SelectedNodes.Length; i++)
                    {
                        TreeNode node = workspaceTree.SelectedNodes[i];
                        // A node that is not a WorkspaceTreeNodeBase makes this cast throw. The
                        // exception is logged, and the remaining selected nodes are skipped.
                        WorkspaceTreeNodeBase workspaceNode = (WorkspaceTreeNodeBase)node;
                        if (workspaceNode.NodeType == WorkspaceTreeNodeDataType.Layout)
                        {
                            OpenLayout(workspaceNode.GetData() as string);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void WorkspaceTree_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                WorkspaceControl workspaceControl = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                // Enter reads the selection from the workspace control, not from the sender. This
                // mirrors the double-click path.
                if (e.KeyCode == Keys.Enter && workspaceControl.SelectedNodes.Length > 0)
                {

                    for (int i = 0; i < workspaceControl.SelectedNodes.Length; i++)
                    {
                        TreeNode node = workspaceControl.SelectedNodes[i];
                        WorkspaceTreeNodeBase workspaceNode = (WorkspaceTreeNodeBase)node;
                        if (workspaceNode.NodeType == WorkspaceTreeNodeDataType.Layout)
                        {
                            OpenLayout(workspaceNode.GetData() as string);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void OpenLayout(string strLayoutName)
        {
            try
            {
                // Always opens an existing layout (isNew false). ShowLayout already logs its own
                // failures, so this catch handles only what escapes it.
                ShowLayout(strLayoutName, false);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

    }
}
