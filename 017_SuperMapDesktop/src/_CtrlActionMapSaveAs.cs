/*
 * Copies the map selected in the workspace tree into a new map under a name the user picks. Run
 * proposes an available name based on the selected node's text and shows the save-as dialog. On OK
 * it reads the source map's XML and adds it under the chosen name with the workspace version.
 * Usage is reported through FunctionRun on entry and through FunctionStart and FunctionSuccess
 * around the copy. Enable restricts the command to a single selected map node.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Data;


namespace SuperMap.Desktop
{
    class _CtrlActionMapSaveAs : CtrlAction
    {
        public _CtrlActionMapSaveAs()
            : base()
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.WorkspaceTreeSaveAs);

                IFormMain mainForm = Application.ActiveApplication.MainForm;
                WorkspaceControl workspaceControl = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                // The first selected node is the source map; Enable has already required exactly
                // one map node.
                WorkspaceTreeNodeBase selectedNode = workspaceControl.SelectedNodes[0] as WorkspaceTreeNodeBase;
                SuperMap.Data.Maps mapDataset = Application.ActiveApplication.Workspace.Maps;
                string strName = CommonToolkit.MapWrap.GetAvailableMapName(selectedNode.Text, false);

                _FormSaveAsMap formSaveAsMap = new _FormSaveAsMap();
                formSaveAsMap.Maps = mapDataset;
                formSaveAsMap.MapName = strName;
                formSaveAsMap.StartPosition = FormStartPosition.CenterScreen;

                if (formSaveAsMap.ShowDialog() == DialogResult.OK)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.WorkspaceTreeSaveAs);
                    // The XML is read by the source node's text and added as a new entry, leaving
                    // the source map in place.
                    string xml = mapDataset.GetMapXML(selectedNode.Text);
                    mapDataset.Add(formSaveAsMap.MapName, xml, Application.ActiveApplication.Workspace.Version);
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.WorkspaceTreeSaveAs);
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged with the exception and the function ID, so FunctionSuccess
                // is not reported for it.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.WorkspaceTreeSaveAs);
            }
        }

        public override bool Enable()
        {
            bool isEnabled = false;

            try
            {
                WorkspaceControl workspaceControl = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                if (workspaceControl.SelectedNodes.Length == 1)
                {
                    // Enabled only for exactly one selected map node.
                    isEnabled = (workspaceControl.SelectedNodes[0] as WorkspaceTreeNodeBase).NodeType == WorkspaceTreeNodeDataType.Map;
                }
            }
            catch
            {

            }

            return isEnabled;
        }
    }
}
