/*
 * Shows the workspace's properties in the property dock panel. This happens either when the action
 * runs or when a single workspace node is selected in the workspace tree while that panel is
 * visible. The constructor hooks only the main form's Loaded event, and the Loaded handler
 * subscribes to the tree's selection changes. Run lets listeners of the property-data-changing
 * event cancel when the current right-hand editor holds unsaved edits, and otherwise replaces the
 * panel contents.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 工作空间属性
    /// </summary>
    internal class _CtrlActionWorkspaceProperty : CtrlAction
    {
        private EventHandler WeakEventDelegate;

        public _CtrlActionWorkspaceProperty(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            try
            {
                // The Loaded handler is wrapped in a WeakEventHandler whose RemoveDelegateCode
                // removes it from MainForm.Loaded. The plain delegate is kept in a field by this
                // action.
                WeakEventDelegate = new EventHandler(this.MainForm_Loaded);
                IFormMain mainForm = Application.ActiveApplication.MainForm;
                WeakEventHandler weakHandler = new WeakEventHandler(WeakEventDelegate);
                weakHandler.RemoveDelegateCode = new Action<EventHandler>(delegate(EventHandler weakEventHandler)
                {
                    Application.ActiveApplication.MainForm.Loaded -= weakEventHandler;
                });
                mainForm.Loaded += (EventHandler)weakHandler;
            }
            catch
            {
                // 菜单项已经构造好，执行目标时再获取
            }
        }

        /// <summary>
        /// MainForm加载事件，获取工作空间管理器和WorkspaceTreeControl对象，并注册节点选择改变事件
        /// </summary>
        private void MainForm_Loaded(object sender, EventArgs e)
        {
            try
            {
                WorkspaceControlManager workspaceManager = UI.CommonToolkit.GetWorkspaceManager();
                // The subscription happens only when both the manager and its tree exist at load
                // time; otherwise selection changes never trigger Run. This subscription is
                // direct, not wrapped like Loaded.
                if (workspaceManager != null && workspaceManager.WorkspaceTree != null)
                {
                    workspaceManager.WorkspaceTree.SelectionChanged += WorkspaceTree_SelectionChanged;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void WorkspaceTree_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                IDockBar propertyControlBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];
                if (propertyControlBar != null && propertyControlBar.Visible && e.SelectedNodes.Length == 1)
                {
                    WorkspaceTreeNodeBase node = e.SelectedNodes[0] as WorkspaceTreeNodeBase;
                    // Run is skipped when the panel is hidden or more than one node is selected.
                    // The bitwise test accepts any node type that includes the Workspace flag.
                    if (node != null && (node.NodeType & WorkspaceTreeNodeDataType.Workspace) == WorkspaceTreeNodeDataType.Workspace)
                    {
                        Run();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Action_WorkspaceProperty);
                IDockBar propertyControlBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];
                // Build runs before Control is read and cast. If Control is not a PropertyControl,
                // the cast gives null, the next line throws, and the exception is logged.
                propertyControlBar.Build();
                PropertyControl myPropertyControl = propertyControlBar.Control as PropertyControl;
                DataPropertyControl dataPropertyControl = myPropertyControl.RightControl as DataPropertyControl;

                bool cancel = false;
                if (dataPropertyControl != null && dataPropertyControl.IsModifyed)
                {
                    // The changing event is sent with the current left control only when the
                    // right-hand editor reports unsaved edits. A true result means a listener
                    // cancelled, and the panel is then left as it is.
                    cancel = UI.CommonToolkit.SendPropertyControlDataChangingEvent(myPropertyControl.LeftControl);
                }

                if (!cancel)
                {
                    IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];
                    dockBar.Visible = true;
                    myPropertyControl = dockBar.Control as PropertyControl;
                    // The left tree is removed and only the right panel is used. An existing
                    // WorkspacePropertyControl is reused by reassigning its Workspace; otherwise a
                    // new one is created and shown.
                    myPropertyControl.LeftControl = null;

                    if (myPropertyControl.RightControl is WorkspacePropertyControl)
                    {
                        (myPropertyControl.RightControl as WorkspacePropertyControl).Workspace = Application.ActiveApplication.Workspace;
                    }
                    else
                    {
                        WorkspacePropertyControl workspacePropertyControl = new WorkspacePropertyControl();
                        myPropertyControl.RightControl = workspacePropertyControl;
                    }
                    // FunctionSuccess is reached only when the change was not cancelled and
                    // nothing threw. A cancel skips it even though FunctionRun was already
                    // recorded.
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.Action_WorkspaceProperty);
                }
            }
            catch (Exception ex)
            {
                // The exception is reported together with this action's FunctionID, unlike the
                // stack-trace-only output used elsewhere in this class.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Action_WorkspaceProperty);
            }

        }
    }
}
