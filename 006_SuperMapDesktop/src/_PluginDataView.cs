/*
 * Loads the DataView plugin. The constructor runs only under the desktop application: it starts a
 * rename listener on the current workspace and loads the current data table on a separate thread.
 * Initialize subscribes to the main form's Loaded event. On each load, the handler hooks the main
 * form's Closing event once per process through a weak handler, and re-attaches the workspace
 * tree's double-click and key handlers. A left double-click or Enter on a marker, line or fill
 * symbol library node opens the symbol dialog for that type. Delete on the workspace node runs the
 * workspace-close action. Closing is cancelled when saving on close is on and closing the
 * workspace fails. ExitInstance unsubscribes Loaded and stops the rename listener.
 */
using System;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using System.Diagnostics;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Plugin Class : DataView
    /// </summary>
    internal partial class _PluginDataView : Plugin
    {
        private CancelEventHandler WeakCancelDelegate; //为防止弱委托的句柄被垃圾回收方法转靶，声明一个delegate类的强引用，其生命周期与 plugin类一致
        private _RenameEventManager m_renameDatasetEventManager;
        internal _RenameEventManager RenameDatasetEventManager
        {
            get
            {
                return m_renameDatasetEventManager;
            }
        }

        public _PluginDataView(PluginInfo pluginInfo)
            : base(pluginInfo)
        {
            try
            {
                // Throwing here ends the constructor early: the rename listener and the data-table
                // thread are never set up, and the manager stays null.
                if (!CommonToolkit.ApplicationInfoWrap.IsDesktop())
                {
                    throw new LicenseException(typeof(Application));
                }

                //注册数据源重命名事件
                Workspace currentWork = Application.ActiveApplication.Workspace;
                // The listener is bound to the workspace current at construction; ExitInstance
                // later stops it.
                m_renameDatasetEventManager = new _RenameEventManager(currentWork);
                m_renameDatasetEventManager.StartListening();

                // The data table is loaded on its own thread so plugin construction does not wait
                // for it.
                System.Threading.Thread thread = CommonToolkit.ThreadWrap.CreateThread(new ThreadStart(InitializeDataTable));
                thread.Start();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Runs on the background thread and calls GetCurrentDataTable only for its effect; nothing
        /// is stored here.
        /// </summary>
        private void InitializeDataTable()
        {
            CommonToolkit.DatasourceWrap.GetCurrentDataTable();
        }

        /// <summary>
        /// 插件加载方法
        /// </summary>
        public override bool Initialize()
        {
            //匹配主窗体加载完成事件,worksapce可能是通过界面交互操作后补赋的值。所以主窗体Loaded状态事件还是要监听。
            Application.ActiveApplication.MainForm.Loaded += new EventHandler(MainForm_Loaded);

            return true;
        }

        /// <summary>
        /// 插件退出方法
        /// </summary>
        public override bool ExitInstance()
        {
            // Removing a new delegate instance works because delegates with the same target and
            // method compare equal.
            Application.ActiveApplication.MainForm.Loaded -= new EventHandler(MainForm_Loaded);
            //插件退出时，反注册数据源重命名事件
            if (m_renameDatasetEventManager != null)
            {
                m_renameDatasetEventManager.StopListening();
            }

            return true;
        }

        /// <summary>
        /// 获取默认的配置字符串
        /// </summary>
        /// <returns></returns>
        public override string GetDefaultConfigString()
        {
            return DataViewResources.SuperMap_Desktop_DataView;
        }

        /// <summary>
        /// 注册主窗口关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Loaded(object sender, EventArgs e)
        {
            try
            {
                // The flag is static, so the Closing hook is attached once per process, even if
                // Loaded fires again or another plugin instance runs this handler.
                if (!m_registerClose)
                {
                    //获取主窗口
                    IFormMain mainForm = Application.ActiveApplication.MainForm;
                    Form formMain = mainForm as Form;
                    // The handler is stored in the field before wrapping, so the delegate the weak
                    // wrapper refers to stays reachable while the plugin exists.
                    this.WeakCancelDelegate = new CancelEventHandler(this.formMain_Closing);
                    WeakCancelEventHandler weakHandler = new WeakCancelEventHandler(this.WeakCancelDelegate);
                    // The wrapper is given a callback that detaches a handler from this particular
                    // form's Closing event.
                    weakHandler.RemoveDelegateCode = delegate(CancelEventHandler handler)
                    {
                        formMain.Closing -= handler;
                    };
                    formMain.Closing += (CancelEventHandler)weakHandler;
                    m_registerClose = true;
                }

                //注册鼠标双击事件
                WorkspaceControl workspaceManager = UI.CommonToolkit.GetWorkspaceManager();
                if (workspaceManager != null && workspaceManager.WorkspaceTree != null)
                {
                    //先移除 防止加载插件时重复监听的情况
                    workspaceManager.WorkspaceTree.MouseDoubleClick -= new MouseEventHandler(this.WorkspaceTree_MouseDoubleClick);
                    workspaceManager.WorkspaceTree.KeyDown -= new KeyEventHandler(this.WorkspaceTree_KeyDown);
                    workspaceManager.WorkspaceTree.MouseDoubleClick += new MouseEventHandler(this.WorkspaceTree_MouseDoubleClick);
                    workspaceManager.WorkspaceTree.KeyDown += new KeyEventHandler(this.WorkspaceTree_KeyDown);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 显示符号库
        /// </summary>
        private void ShowSymbolLibrary()
        {
            try
            {
                WorkspaceControl workspaceManager = UI.CommonToolkit.GetWorkspaceManager();
                // Only the first selected node is used. With nothing selected, the index throws
                // and the empty catch swallows it.
                WorkspaceTreeNodeBase currentNode = workspaceManager.SelectedNodes[0] as WorkspaceTreeNodeBase;
                var nodetype = currentNode.NodeType;
                // Any other node type, such as a dataset node, does nothing.
                switch (nodetype)
                {
                    case WorkspaceTreeNodeDataType.SymbolMarkerLibrary:
                        ShowSymbolLibrary(SymbolType.Marker);
                        break;
                    case WorkspaceTreeNodeDataType.SymbolLineLibrary:
                        ShowSymbolLibrary(SymbolType.Line);
                        break;
                    case WorkspaceTreeNodeDataType.SymbolFillLibrary:
                        ShowSymbolLibrary(SymbolType.Fill);
                        break;
                    default:
                        break;
                }
            }
            catch
            {
            }
        }

        #region 事件处理

        private void WorkspaceTree_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Only a left double-click opens the library; other buttons are ignored.
                if (e.Button == MouseButtons.Left)
                {
                    this.ShowSymbolLibrary();
                }
            }
            catch
            {
            }
        }

        private void WorkspaceTree_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter gives keyboard users the same action as a double-click.
                if (e.KeyCode == Keys.Return)
                {
                    this.ShowSymbolLibrary();
                }
                else if (e.KeyCode == Keys.Delete)
                {
                    WorkspaceControl workspaceManager = UI.CommonToolkit.GetWorkspaceManager();
                    WorkspaceTreeNodeBase currentNode = workspaceManager.SelectedNodes[0] as WorkspaceTreeNodeBase;
                    // Delete acts only on the workspace node; other node types are ignored here.
                    if (currentNode.NodeType == WorkspaceTreeNodeDataType.Workspace)
                    {
                        // Runs the action registered on the ribbon for closing the workspace, so
                        // Delete follows the same path as that command. Any failure is silently
                        // swallowed.
                        IBaseItem item = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionWorkspaceClose)];
                        _CtrlActionWorkspaceClose ctrlAction = item.CtrlAction as _CtrlActionWorkspaceClose;
                        ctrlAction.Run();
                    }
                }
            }
            catch
            {
            }
        }

        private void formMain_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                //SaveWorkspaceAfterMainFormClose为真时，关闭时保存当前工作空间，否则直接退出系统
                if (CommonToolkit.WorkspaceWrap.SaveWorkspaceAfterMainFormClose)
                {
                    // Cancel is the inverse of CloseWorkspace's result, so a false return keeps
                    // the main form open. When saving on close is off, this handler leaves
                    // e.Cancel unchanged.
                    e.Cancel = !(CommonToolkit.WorkspaceWrap.CloseWorkspace());
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void RenameWorkspaceMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                WorkspaceControl manager = UI.CommonToolkit.GetWorkspaceManager();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Set to true once the Closing hook is attached; ExitInstance does not clear it.
        /// </summary>
        private static bool m_registerClose = false;
        #endregion

        /// <summary>
        /// Shows the symbol library of the workspace's resources, opened on the symbols of the given type.
        /// </summary>
        internal static void ShowSymbolLibrary(SymbolType symbolType)
        {
            // The dialog is created before the try so that finally always disposes it, even when
            // the resource assignment or ShowDialog throws. Such exceptions still reach the
            // caller.
            SymbolDialog symbolDialog = new SymbolDialog();
            try
            {
                symbolDialog.Resources = Application.ActiveApplication.Workspace.Resources;
                symbolDialog.Type = symbolType;
                symbolDialog.ShowDialog();
            }
            finally
            {
                symbolDialog.Dispose();
            }
        }
    }
}
