/*
 * Opens a new map window for each selected map node in the workspace tree by passing the node's
 * text to the ribbon's _CtrlActionNewMap action. Enable lets the item run only when the first
 * selected node is a map node, while Run acts on every map node in the selection.
 */
using System;
using System.Windows.Forms;

using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Mapping;

using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Core;

namespace SuperMap.Desktop
{
    internal class _CtrlActionNewMapWindow : CtrlAction
    {
        public _CtrlActionNewMapWindow()
        {
        }

        public override void Run()
        {
            try
            {
                WorkspaceControl workspaceTree = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                IFormMain main = Application.ActiveApplication.MainForm;
                // The new-map action registered on the ribbon is looked up by its type and reused,
                // so its own Run(string) does the window creation.
                IBaseItem item = main.RibbonManager[typeof(_CtrlActionNewMap)];
                for (int i = 0; i < workspaceTree.SelectedNodes.Length; i++)
                {//获取选中的节点，只有地图的节点可以弹出此菜单栏
                    WorkspaceTreeNodeBase node = workspaceTree.SelectedNodes[i] as WorkspaceTreeNodeBase;
                    if (node.NodeType == WorkspaceTreeNodeDataType.Maps)
                    {
                        (item.CtrlAction as _CtrlActionNewMap).Run(node.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception from any node ends the loop, and only its stack trace is written to
                // the output.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                WorkspaceControl workspaceTree = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                if (workspaceTree.SelectedNodes.Length > 0)
                {
                    enable = (workspaceTree.SelectedNodes[0] as WorkspaceTreeNodeBase).NodeType == WorkspaceTreeNodeDataType.Maps;
                }
            }
            catch
            { }
            return enable;
        }
    }
}
