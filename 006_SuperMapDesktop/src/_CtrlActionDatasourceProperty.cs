/*
 * Keeps the dock bar that hosts the PropertyControl showing the properties of the active
 * datasources. At construction it subscribes to the main form's Loaded event through a
 * WeakEventHandler, and once the form has loaded it hooks the workspace tree's SelectionChanged
 * event. While that dock bar is visible, selecting a node whose type includes the Datasource flag
 * calls Run with m_runFromSelectTree set. Selecting any other node removes a datasource tree from
 * the panel. Run builds the dock bar and gives pending edits in a DataPropertyControl a chance to
 * be handled first. It then either refreshes the datasource tree or clears it when no datasource
 * is active.
 */
namespace SuperMap.Desktop
{
    using System;
    using SuperMap.Desktop.UI;
    using System.Windows.Forms;

    using SuperMap.Data;
    using SuperMap.UI;

    /// <summary>
    /// <para>中文: 显示数据源属性界面的控件动作</para>
    /// <para>English: Displays the Datasource Property interface control action</para>
    /// </summary>
    internal class _CtrlActionDatasourceProperty : CtrlAction
    {
        /// <summary>
        /// True only while Run is being called from a tree selection change; in that case Run skips
        /// recording FunctionRun but still records FunctionSuccess.
        /// </summary>
        private bool m_runFromSelectTree = false;
        /// <summary>
        /// Kept in a field so the delegate handed to WeakEventHandler stays referenced by this
        /// action.
        /// </summary>
        private EventHandler WeakEventDelegate;

        public _CtrlActionDatasourceProperty()
            : base()
        {
            try
            {
                WeakEventDelegate = new EventHandler(MainForm_Loaded);
                WeakEventHandler weakHandler = new WeakEventHandler(WeakEventDelegate);
                // Given a lambda that unsubscribes whatever handler it receives from
                // MainForm.Loaded, so the weak handler can detach itself from that event.
                weakHandler.RemoveDelegateCode = (weakEventHandler) =>
                {
                    Application.ActiveApplication.MainForm.Loaded -= weakEventHandler;
                };
                Application.ActiveApplication.MainForm.Loaded += (EventHandler)weakHandler;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }
        /// <summary>
        /// Runs after the main form has loaded, when the workspace tree can be looked up; if the
        /// manager or its tree is null, no subscription is made and this action never reacts to
        /// tree selection.
        /// </summary>
        private void MainForm_Loaded(object sender, EventArgs e)
        {
            try
            {
                WorkspaceControlManager manager = UI.CommonToolkit.GetWorkspaceManager();
                if (manager != null && manager.WorkspaceTree != null)
                {
                    manager.WorkspaceTree.SelectionChanged += new SelectionChangedEventHandler(WorkspaceTree_SelectionChanged);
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
                IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];
                // Reacts only while the property dock bar exists and is visible and at least one
                // node is selected; only the first selected node is looked at.
                if (dockBar != null && dockBar.Visible == true && e.SelectedNodes.Length > 0)
                {
                    WorkspaceTreeNodeBase node = e.SelectedNodes[0] as WorkspaceTreeNodeBase;
                    // NodeType is a flag set: masking with Datasource and comparing to it accepts
                    // any node whose type includes that flag, even if other flags are set too.
                    if (node != null && (node.NodeType & WorkspaceTreeNodeDataType.Datasource) == WorkspaceTreeNodeDataType.Datasource)
                    {
                        // The flag is reset right after Run; because Run catches its own
                        // exceptions, the reset is reached even when Run fails inside.
                        this.m_runFromSelectTree = true;
                        this.Run();
                        this.m_runFromSelectTree = false;
                    }
                    else
                    {
                        PropertyControl control = dockBar.Control as PropertyControl;
                        // Clears the panel only when it currently shows a datasource tree, so
                        // property views put there by other actions stay as they are.
                        if (control != null && control.LeftControl is DatasourcePropertyTreeControl)
                        {
                            this.ClearPropertyControl();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Empties both halves of the property panel, but only when the left half is a
        /// DatasourcePropertyTreeControl; any exception while doing so is logged.
        /// </summary>
        private void ClearPropertyControl()
        {
            try
            {
                IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];
                PropertyControl propertyControl = dockBar.Control as PropertyControl;
                if (propertyControl.LeftControl is DatasourcePropertyTreeControl)
                {
                    propertyControl.LeftControl = null;
                    propertyControl.RightControl = null;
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
                // A run from a tree selection is not recorded as a separate FunctionRun.
                if (this.m_runFromSelectTree == false)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DataSourcePropertyID);
                }
                IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];
                // The dock bar is built before its Control is read and cast to PropertyControl.
                dockBar.Build();
                PropertyControl propertyControl = dockBar.Control as PropertyControl;
                DataPropertyControl rightControl = propertyControl.RightControl as DataPropertyControl;
                bool handled = false;
                // If the right panel holds unsaved edits, the left control is asked to handle the
                // pending change; a true result ends this Run, leaving the panel untouched and
                // recording no success.
                if (rightControl != null && rightControl.IsModifyed)
                {
                    handled = UI.CommonToolkit.SendPropertyControlDataChangingEvent(propertyControl.LeftControl);
                }
                if (handled == false)
                {
                    // With at least one active datasource, the dock bar is shown and the
                    // datasource tree is reused or created, then refreshed; with none, a
                    // datasource tree is removed from the panel.
                    if (Application.ActiveDatasources.Length > 0)
                    {
                        IDockBar controlOpen = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];
                        dockBar.Build();
                        controlOpen.Visible = true;
                        propertyControl = controlOpen.Control as PropertyControl;
                        DatasourcePropertyTreeControl oriLeftControl = this.GetDatasourcePropertyTreeControl(propertyControl);
                        oriLeftControl.UpDataTreeView();
                    }
                    else
                    {
                        dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];
                        dockBar.Build();
                        propertyControl = dockBar.Control as PropertyControl;
                        if (propertyControl.LeftControl is DatasourcePropertyTreeControl)
                        {
                            propertyControl.LeftControl = null;
                            propertyControl.RightControl = null;
                        }
                    }

                    // Recorded in both branches, including when no datasource is active.
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.DataSourcePropertyID);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.DataSourcePropertyID);
            }
        }

        /// <summary>
        /// Returns the datasource tree already in the left panel, or creates one, links it back
        /// through ParentPropertyControl and installs it; if an exception occurs, it is logged and
        /// the value reached so far is returned, which may be null.
        /// </summary>
        private DatasourcePropertyTreeControl GetDatasourcePropertyTreeControl(PropertyControl propertyControl)
        {
            DatasourcePropertyTreeControl result = null;
            try
            {
                if (propertyControl.LeftControl is DatasourcePropertyTreeControl)
                {
                    result = (DatasourcePropertyTreeControl)propertyControl.LeftControl;
                }
                else
                {
                    result = new DatasourcePropertyTreeControl();
                    result.ParentPropertyControl = propertyControl;
                    propertyControl.LeftControl = result;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
            return result;
        }
    }
}
