/*
 * Clears the 3D features under the nodes selected in the layer tree once the user confirms, then
 * redraws the active scene. Run gathers the selected nodes into a list and joins their names into
 * the confirmation text. For each Feature3Ds or Layer3D node, it empties the feature collection,
 * removes the node's children and raises a deleted notification for the owning layer. Enable and
 * that notification both use GetLayer3D, which climbs the tree to the nearest node holding a
 * Layer3D. Enable allows the command only when that layer is editable.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class _CtrlActionLayer3DManagerLayer3DKMLDeleteContent : CtrlAction
    {
        public _CtrlActionLayer3DManagerLayer3DKMLDeleteContent()
        {
        }

        public override void Run()
        {
            try
            {
                // Usage of this function is recorded before any work, so it is counted even if the
                // user cancels.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.C_RecordFunctionLayer3DManagerLayer3DKMLDelContent);

                Layer3DsTree tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                List<Layer3DsTreeNodeBase> listDelete = new List<Layer3DsTreeNodeBase>();
                // Selecting nodes named "A" and "B" builds "A;B;", and the last pass of the loop
                // drops the final separator to give "A;B".
                string strNodeSelected = string.Empty;
                for (int i = 0; i < tree.SelectedNodes.Length; i++)
                {
                    Layer3DsTreeNodeBase node = tree.SelectedNodes[i] as Layer3DsTreeNodeBase;
                    strNodeSelected = strNodeSelected + node.Text + ";";
                    if (i == tree.SelectedNodes.Length - 1)
                        strNodeSelected = strNodeSelected.Remove(strNodeSelected.Length - 1);

                    listDelete.Add(node);
                }

                // With no selection the string stays empty, so no dialog is shown and nothing is
                // cleared.
                if (strNodeSelected.Length > 0)
                {
                    string strMessage = string.Format(RealspaceViewResources.String_validateKMLDeleteContentMessage, strNodeSelected);
                    DialogResult result = MessageBox.Show(strMessage, RealspaceViewResources.String_validateKMLDeleteContentTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    // Cancel leaves every collection and tree node untouched.
                    if (result == DialogResult.OK)
                    {
                        // Runs in reverse selection order. A node of any other type leaves
                        // features3ds null and is skipped.
                        for (int i = listDelete.Count - 1; i >= 0; i--)
                        {
                            Layer3DsTreeNodeBase node = listDelete[i];

                            Feature3Ds features3ds = null;
                            if(node.Type == Layer3DsTreeNodeDataType.Feature3Ds)
                            {
                                features3ds = node.GetData() as Feature3Ds;
                            }
                            else if( node.Type == Layer3DsTreeNodeDataType.Layer3D)
                            {
                                // For a layer node the layer's own Features collection is emptied,
                                // not a child collection.
                                features3ds = (node.GetData() as Layer3D).Features;
                            }
                            if (features3ds == null)
                                continue;
                            // The data is emptied before the tree children are removed and before
                            // listeners are told, so handlers see an already empty collection.
                            features3ds.Clear();
                            
                            //删除节点
                            node.Nodes.Clear();

                            //触发事件                  
                            _PluginRealspaceView.OnFeature3DsDeleted(GetLayer3D(node));
                        }
                        // The scene is refreshed once, after all nodes are processed, so the
                        // cleared features disappear from view.
                        IFormScene iForm = Application.ActiveApplication.MainForm.FormManager.ActiveForm as IFormScene;
                        iForm.SceneControl.Scene.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including from the dialog or a failed cast, is logged under the
                // same function id instead of being rethrown.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.C_RecordFunctionLayer3DManagerLayer3DKMLDelContent);
            }
        }

        /// <summary>
        /// 若图层为可编辑状态，允许删除要素
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool isEneble = false;
            try
            {
                Layer3DsTree tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                if (tree != null)
                {
                    // Only the primary SelectedNode is checked, not every selected node.
                    Layer3DsTreeNodeBase selectNode = tree.SelectedNode as Layer3DsTreeNodeBase;

                    Layer3D layer3D = GetLayer3D(selectNode);
                    if (layer3D != null)
                    {
                        if (layer3D.IsEditable)
                        {
                            isEneble = true;
                        }
                    }
                }
            }
            catch { }
            // Any exception while checking leaves the command disabled.
            return isEneble;
        }

        /// <summary>
        /// A feature node under a layer node returns that layer; the loop moves to the parent until
        /// a node's data is a Layer3D. It returns null when the root is passed without finding one,
        /// and also when the node itself is null, because the exception is swallowed.
        /// </summary>
        private Layer3D GetLayer3D(Layer3DsTreeNodeBase node)
        {
            Layer3D layer3D = null;

            try
            {
                layer3D = node.GetData() as Layer3D;
                while (layer3D == null)
                {
                    node = node.Parent as Layer3DsTreeNodeBase;

                    if (node == null)
                        break;

                    layer3D = node.GetData() as Layer3D;
                }
            }
            catch
            {
            }

            return layer3D;
        }
    }
}
