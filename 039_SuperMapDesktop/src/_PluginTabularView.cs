/*
 * Plugin that lets the desktop open table windows. Its constructor throws a LicenseException
 * unless CommonToolkit reports a desktop application, and Initialize hooks the main form's Loaded
 * event and the toolkit's new-window event. After loading, a left double-click or Enter on a
 * tabular dataset node in the workspace tree passes the active tabular datasets to
 * _CtrlActionDatasetTabularBrowser. A tabular new-window request is answered with a newly shown
 * FormSuperTabular. ExitInstance removes the two hooks made in Initialize.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 添加一个属性表的插件
    /// </summary>
    internal class _PluginTabularView : Plugin
    {
        public _PluginTabularView(PluginInfo pluginInfo) : base(pluginInfo)
        {
            if (!CommonToolkit.ApplicationInfoWrap.IsDesktop())
            {
                throw new LicenseException(typeof(Application));
            }
        }

        /// <summary>
        /// Returns true even when hooking fails; the error is only logged.
        /// </summary>
        public override bool Initialize()
        {
            try
            {
                Application.ActiveApplication.MainForm.Loaded += MainForm_Loaded;
                CommonToolkit.NewWindowEvent += _Toolkit_NewWindowEvent;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return true;
        }

        public override string GetDefaultConfigString()
        {
            return TabularViewResources.SuperMap_Desktop_TabularView;
        }

        /// <summary>
        /// Removing before adding keeps a single subscription on the tree if Loaded fires more than
        /// once.
        /// </summary>
        void MainForm_Loaded(object sender, EventArgs e)
        {
            try
            {
                WorkspaceControlManager workspaceManage = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();

                if (workspaceManage != null && workspaceManage.WorkspaceTree != null)
                {
                    workspaceManage.WorkspaceTree.MouseDoubleClick -= WorkspaceTree_MouseDoubleClick;
                    workspaceManage.WorkspaceTree.KeyDown -= WorkspaceTree_KeyDown;

                    workspaceManage.WorkspaceTree.MouseDoubleClick += WorkspaceTree_MouseDoubleClick;
                    workspaceManage.WorkspaceTree.KeyDown += WorkspaceTree_KeyDown;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void WorkspaceTree_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                SuperMap.UI.WorkspaceTree workspaceTree = sender as SuperMap.UI.WorkspaceTree;
                // Reacts only to the left button, and only the first selected node is tested.
                if (e.Button == MouseButtons.Left && workspaceTree.SelectedNodes.Length > 0)
                {
                    SuperMap.UI.WorkspaceTreeNodeBase node = workspaceTree.SelectedNodes[0] as SuperMap.UI.WorkspaceTreeNodeBase;
                    // NodeType is a flag set, so a mask test is used; only tabular dataset nodes
                    // open a table.
                    if ((node.NodeType & SuperMap.UI.WorkspaceTreeNodeDataType.DatasetTabular) == SuperMap.UI.WorkspaceTreeNodeDataType.DatasetTabular)
                    {
                        ShowWorkspaceManagerSelectedNodeWithTabular();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void _Toolkit_NewWindowEvent(object sender, CommonToolkit.NewWindowEventArgs e)
        {
            try
            {
                // Sets e.NewForm so the code that raised the event gets the new form back; other
                // window types leave e unchanged.
                if (e.NewWindowType == NewWindowType.WindowType_Tabular)
                {
                    e.NewForm = ShowTabular() as Form;
                }
            }
            catch (Exception ex)
            {
                if (Application.ActiveApplication != null && Application.ActiveApplication.Output != null)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
        }

        /// <summary>
        /// Shows a new FormSuperTabular and returns it, or returns null if construction or Show
        /// throws; the cursor is reset after the try block, so it is restored on failure too.
        /// </summary>
        internal static IFormSuperTabular ShowTabular()
        {

            Form mainForm = Application.ActiveApplication.MainForm as Form;
            mainForm.Cursor = Cursors.WaitCursor;
            FormSuperTabular superTabular = null;
            try
            {
                superTabular = new FormSuperTabular();
                superTabular.Show();
            }
            catch (Exception ex)
            {
                if (Application.ActiveApplication != null && Application.ActiveApplication.Output != null)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
            mainForm.Cursor = Cursors.Default;
            return superTabular;
        }

        /// <summary>
        /// 绑定窗口组
        /// </summary>
        private static BindWindowGroup m_bindGroup;

        /// <summary>
        /// Created on first access; the same instance is returned on every later call.
        /// </summary>
        internal static BindWindowGroup BindWindowGroup
        {
            get
            {
                if (m_bindGroup == null)
                {
                    m_bindGroup = new BindWindowGroup();
                }
                return m_bindGroup;
            }
        }

        public override bool ExitInstance()
        {
            // Removes the two subscriptions made in Initialize.
            Application.ActiveApplication.MainForm.Loaded -= MainForm_Loaded;
            CommonToolkit.NewWindowEvent -= _Toolkit_NewWindowEvent;
            return true;
        }

        /// <summary>
        /// Same test as the double-click handler, triggered by the Enter key; exceptions are
        /// ignored.
        /// </summary>
        private void WorkspaceTree_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                SuperMap.UI.WorkspaceTree workspaceTree = sender as SuperMap.UI.WorkspaceTree;
                if (e.KeyCode == Keys.Return && workspaceTree.SelectedNodes.Length > 0)
                {
                    SuperMap.UI.WorkspaceTreeNodeBase node = workspaceTree.SelectedNodes[0] as SuperMap.UI.WorkspaceTreeNodeBase;
                    if ((node.NodeType & SuperMap.UI.WorkspaceTreeNodeDataType.DatasetTabular) == SuperMap.UI.WorkspaceTreeNodeDataType.DatasetTabular)
                    {
                        ShowWorkspaceManagerSelectedNodeWithTabular();
                    }
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// 用于当选中属性表节点点击Enter键和双击时显示属性表
        /// </summary>
        private void ShowWorkspaceManagerSelectedNodeWithTabular()
        {
            try
            {
                // Works from Application.ActiveDatasets rather than the clicked node, so with
                // several datasets selected every tabular one is passed to the browser.
                Dataset[] currentDatasets = Application.ActiveDatasets;
                System.Collections.Generic.List<Dataset> resultsWithTabular = new System.Collections.Generic.List<Dataset>();
                foreach (Dataset dataset in currentDatasets)
                {
                    // Accepts DatasetType.Tabular and the type whose numeric value is 153; all
                    // other datasets are skipped.
                    if (dataset.Type == DatasetType.Tabular || (int)dataset.Type == 153)
                    {
                        resultsWithTabular.Add(dataset);
                    }
                }
                // If no tabular dataset is selected, nothing is opened.
                if (resultsWithTabular.Count > 0)
                {
                    _CtrlActionDatasetTabularBrowser tabularbrowse = new _CtrlActionDatasetTabularBrowser();
                    tabularbrowse.SetActiveDatasetsTabularBrowse(resultsWithTabular.ToArray());
                    tabularbrowse.Run();
                }
            }
            catch
            {
                // ignored
            }
        }
    }

}
