/*
 * Runs the layer manager's "properties" command for the 3D layer tree and picks a panel by the
 * type of the focused node. For KML hot-spot nodes it gathers every selected hot-spot feature and
 * shows the KML property dock. It hands that dock the focused node's parent KML layer, the scene
 * form and the features. For POI nodes under a vector dataset node, it switches the scene to layer
 * selection and fills the geometry property panel for the node's index. Other node types produce
 * only the usage record, and Enable needs just a selected Layer3DsTreeNodeBase.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// <para>图层管理器中的图层右键“属性”菜单的CtrlAction。</para>
	/// </summary>
    internal class _CtrlActionLayer3DManagerProperty : CtrlAction
	{
        public _CtrlActionLayer3DManagerProperty()
			: base()
		{
		}

        public _CtrlActionLayer3DManagerProperty(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		/// <summary>
		/// <para>执行“属性设置”的具体操作。</para>
		/// </summary>
		public override void Run()
		{
			try
			{
                // Usage is recorded before any checks, so it counts even when the node type opens
                // no panel.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.fidLayer3DProperty);
                FormScene formScene = Application.ActiveForm as FormScene;
                SuperMap.UI.Layer3DsTree layers3DsTree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                Layer3DsTreeNodeBase selectedNode = layers3DsTree.SelectedNode as Layer3DsTreeNodeBase;

                //设置KML属性
                if (selectedNode.Type == Layer3DsTreeNodeDataType.KMLHotSpot)
                {
                    List<Feature3D> kmlselected = new List<Feature3D>();
                    foreach (TreeNode node in layers3DsTree.SelectedNodes)
                    {
                        Layer3DsTreeNodeBase layer3DNodeBase = node as Layer3DsTreeNodeBase;
                        // Non-hot-spot nodes in a mixed selection are dropped. A hot-spot node
                        // whose data is not a Feature3D adds a null entry, because the as-cast
                        // yields null.
                        if (layer3DNodeBase != null && layer3DNodeBase.Type == Layer3DsTreeNodeDataType.KMLHotSpot)
                        {
                            kmlselected.Add(layer3DNodeBase.GetData() as Feature3D);
                        }
                    }
                    IDockBar kmlPropertyDock = Application.ActiveApplication.MainForm.DockBarManager[typeof(_KmlPropertiesContainer)];
                    if (kmlPropertyDock != null)
                    {
                        kmlPropertyDock.Visible = true;
                        kmlPropertyDock.Active();
                        (kmlPropertyDock.Control as _KmlPropertiesContainer).CurrentLayer = (selectedNode.Parent as Layer3DsTreeNodeBase).GetData() as Layer3DKML;
                        (kmlPropertyDock.Control as _KmlPropertiesContainer).FormScene = formScene;
                        (kmlPropertyDock.Control as _KmlPropertiesContainer).CurrentFeature3Ds = kmlselected.ToArray();
                    }
                }
                //POI查询
                else if(selectedNode.Type == Layer3DsTreeNodeDataType.Layer3DPOI)
                {
                    Layer3DsTreeNodeBase parent = (selectedNode.Parent as Layer3DsTreeNodeBase);
                    // POI nodes under a parent of any other type are ignored.
                    if (parent.Type == Layer3DsTreeNodeDataType.DatasetVector)
                    {
                        formScene.SceneControl.Action = Action3D.LayerSelect;
                        IDockBar  geometryDock = Application.ActiveApplication.MainForm.DockBarManager[typeof(UI.PropertyControl)];
                        if (geometryDock != null)
                        {
                            geometryDock.Visible = true;
                            UI.PropertyControl propertyPanel = geometryDock.Control as UI.PropertyControl;
                            // Passes the node's position among its siblings (TreeNode.Index) as
                            // the geometry to show.
                            formScene.GeometryPropertyManager.SetGeometryProperty(propertyPanel, selectedNode.Index);
                        }
                    }
                }
			}
			catch (Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.fidLayer3DProperty);
			}
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
                SuperMap.UI.Layer3DsTree layers3DsTree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                if (layers3DsTree != null)
				{
                    Layer3DsTreeNodeBase layer3DNodeBase = layers3DsTree.SelectedNode as Layer3DsTreeNodeBase;
                    // A focused node of the base node type is enough; the type-specific checks
                    // happen only in Run.
                    if (layer3DNodeBase != null && layers3DsTree.SelectedNodes.Length>=1)
					{					
						
						enable = true;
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
