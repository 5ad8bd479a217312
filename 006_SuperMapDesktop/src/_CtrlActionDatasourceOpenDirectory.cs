/*
 * Menu action that opens the folder of a file-based datasource in an external program. Run and
 * Enable both require exactly one selected workspace node of datasource type, and Enable turns on
 * only when IsFileEngine accepts that datasource. Run passes the datasource to
 * BrowseDatasourceDirectory, which acts only if the connection's server path is an existing file.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using System.Diagnostics;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 用于工作空间管理器弹出的右键菜单的菜单项“打开数据源所在目录”的事件处理类
    /// (该菜单项目前只在数据源节点弹出的右键菜单中出现)
    /// </summary>
    internal class _CtrlActionDatasourceOpenDirectory : CtrlAction
    {
        public _CtrlActionDatasourceOpenDirectory()
        {

        }

        private void BrowseDatasourceDirectory(Datasource ds)
        {
            try
            {
                // Nothing happens for non-file engines or when the server string does not name an
                // existing file. Any failure, such as a null datasource, is swallowed.
                if (IsFileEngine(ds))
                {
                    if (System.IO.File.Exists(ds.ConnectionInfo.Server))
                    {
                        // Forward slashes become the platform separator; for example,
                        // D:/data/a.udb becomes D:\data\a.udb on Windows. The path is then
                        // inserted into a resource format string and passed to the program named
                        // by another resource.
                        string strDirectory = ds.ConnectionInfo.Server.Replace(System.IO.Path.AltDirectorySeparatorChar, System.IO.Path.DirectorySeparatorChar);
                        string strPara = string.Format(DataViewResources.String_exploerFormat, strDirectory);
                        Process.Start(DataViewResources.String_Explorer, strPara);
                    } 
                }
            }
            catch
            { }
        }

        public override void Run()
        {
            try
            {
                SuperMap.UI.WorkspaceControl workspaceManager = UI.CommonToolkit.GetWorkspaceManager();
                if (workspaceManager.SelectedNodes.Length == 1)
                {
                    // A selected node that is not a WorkspaceTreeNodeBase becomes null here, and
                    // the resulting exception is logged. Enable meets the same case and returns
                    // false silently.
                    SuperMap.UI.WorkspaceTreeNodeBase workspaceTreeNode = workspaceManager.SelectedNodes[0] as SuperMap.UI.WorkspaceTreeNodeBase;
                    if (workspaceTreeNode.NodeType == WorkspaceTreeNodeDataType.Datasource)
                    {
                        Datasource ds = workspaceTreeNode.GetData() as Datasource;
                        BrowseDatasourceDirectory(ds);
                    }
                }
                
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                Debug.PrintStackTrace(ex.StackTrace);
            }
        }

        private bool IsFileEngine(Datasource datasource)
        {
            bool isFileEngine = false;
            try
            {
                // Matches the datasource's engine type against the loaded file engines. An
                // in-memory UDB, whose server is ":memory:", hits continue on every matching entry
                // because the test depends only on the datasource, so the result stays false for
                // it. An empty list or any exception also leaves false.
                EngineInfo[] engineInfo = CommonToolkit.DatasourceWrap.GetLoadedFileEngines();
                
                foreach (EngineInfo info in engineInfo)
                { 
                    if(info.Type == datasource.EngineType)
                    {
                        if(datasource.EngineType == EngineType.UDB && datasource.ConnectionInfo.Server.Equals(":memory:"))
                        {
                            continue;
                        }
                            isFileEngine = true;
                        break;
                    }
                }
            }
            catch
            {
            }
            return isFileEngine;
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                SuperMap.UI.WorkspaceControl workspaceManager = UI.CommonToolkit.GetWorkspaceManager();
                if (workspaceManager.SelectedNodes.Length == 1)
                {
                    SuperMap.UI.WorkspaceTreeNodeBase workspaceTreeNode = workspaceManager.SelectedNodes[0] as SuperMap.UI.WorkspaceTreeNodeBase ;
                    if(workspaceTreeNode.NodeType  == WorkspaceTreeNodeDataType.Datasource)
                    {
                        Datasource ds = workspaceTreeNode.GetData() as Datasource;
                        enable = IsFileEngine(ds);
                    }
                }
            }
            catch
            {
            }

            return enable;
        }
    }
}
