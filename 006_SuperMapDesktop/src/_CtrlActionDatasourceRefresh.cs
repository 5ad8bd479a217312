/*
 * Refreshes every active datasource except memory ones, then refreshes the workspace tree nodes of
 * the selected datasources. Enable allows the action only when at least one active datasource is
 * not in memory and no active datasource appears in ActiveModelingDatasources. Any exception in
 * Run is logged. Any exception in Enable leaves the action disabled.
 */
using System;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using System.Windows;
namespace SuperMap.Desktop
{
    class _CtrlActionDatasourceRefresh:CtrlAction
    {
        public _CtrlActionDatasourceRefresh()
        {
            
        }

        public override void Run()
        {
            try
            {
                SuperMap.UI.WorkspaceControl ctl = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                Datasource[] dtss = Desktop.Application.ActiveDatasources;
                IFormMain mf = Desktop.Application.ActiveApplication.MainForm;
                System.Windows.Forms.TreeNode[] tns = ctl.WorkspaceTree.SelectedNodes;

                foreach (Datasource dts in dtss)
                {
                    // A memory datasource is recognised by comparing the connection's Server with
                    // a resource string, ignoring case. Such datasources are skipped.
                    if (!dts.ConnectionInfo.Server.Equals(DataViewResources.String_DatasourceServer_Memory, StringComparison.OrdinalIgnoreCase))
                    {
                        dts.Refresh();
                    }
                }
                // 根据选中节点刷新（与主菜单刷新进行区分）
                foreach (var item in tns)
                {
                    // The cast assumes every selected node is a WorkspaceTreeNodeBase. Any other
                    // node throws, which ends the loop and logs the stack trace.
                    var twn = (SuperMap.UI.WorkspaceTreeNodeBase)item;
                    // Nodes whose data is not a Datasource, such as dataset nodes, are passed
                    // over.
                    if (twn.GetData() is Datasource && !(twn.GetData() as Datasource).ConnectionInfo.Server.Equals(DataViewResources.String_DatasourceServer_Memory, StringComparison.OrdinalIgnoreCase))
                    {
                        ctl.WorkspaceTree.RefreshNode(twn);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            //如果都是内存数据源则刷新菜单不可用否则可用。
            try
            {
                if (Application.ActiveDatasources.Length > 0)//不为0则有打开的数据源
                {
                    foreach (var item in Application.ActiveDatasources)
                    {
                        if (!item.ConnectionInfo.Server.Equals(DataViewResources.String_DatasourceServer_Memory,StringComparison.OrdinalIgnoreCase))//某个numItem的Server为非memory类型，则退出循环
                        {
                            enable = true;
                            break;
                        }
                    }
                }
                if (enable)//可以刷新
                {
                    //如果选择的数据源都是缓存的则不能刷新
                    bool isCacheDatasource = false;
                    foreach (var item in Application.ActiveDatasources)
                    {
                        // A single match is enough to disable the action. For example, with two
                        // active datasources where only one is in ActiveModelingDatasources,
                        // enable becomes false.
                        if (Application.ActiveModelingDatasources.Contains(item))
                        {
                            isCacheDatasource = true;
                            break;
                        }
                    }
                    enable = !isCacheDatasource;
                }
            }
            catch
            {
            }

            return enable;
        }
    }
}
