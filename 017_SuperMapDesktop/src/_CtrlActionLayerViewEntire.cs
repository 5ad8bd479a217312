/*
 * Zooms the current map so that its view covers the full extent of the layer or layer group
 * selected in the layers tree. Run records the function's run and start with the user-info
 * manager, takes bounds from the layer toolkit and assigns them to the map's ViewBounds. It then
 * refreshes the map and records success. Enable allows this only for exactly one selected node
 * that is a layer with a dataset or a group with members.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.UI;


namespace SuperMap.Desktop
{
	/// <summary>
	/// 图层查看范围
	/// </summary>
	class _CtrlActionLayerViewEntire : CtrlAction
	{
		public _CtrlActionLayerViewEntire()
		{
		}

		public _CtrlActionLayerViewEntire(
				IBaseItem caller,
				IForm formClass)
			: base(caller, formClass)
		{
		}

		public override void Run()
		{
			try
			{
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayerViewEntire);
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.LayerViewEntire);
                FormMap formMap = _PluginMapView.CurrentFormMap;
                LayersTree layersTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                LayersTreeNodeBase layerNodeBase = layersTree.SelectedNodes[0] as LayersTreeNodeBase;
                // If the node holds neither a group nor a layer, this empty rectangle is what gets
                // assigned as the view bounds.
                Rectangle2D viewBounds = Rectangle2D.Empty;
                // Groups are tested first, so their bounds come from the group overload of
                // GetLayerBounds.
                if (layerNodeBase.GetData() is LayerGroup)
                {
                    viewBounds = CommonToolkit.LayerWrap.GetLayerBounds(formMap.MapControl.Map, layerNodeBase.GetData() as LayerGroup);
                }
                else if (layerNodeBase.GetData() is Layer)
                {
                    viewBounds = CommonToolkit.LayerWrap.GetLayerBounds(formMap.MapControl.Map, layerNodeBase.GetData() as Layer);
                }

                formMap.MapControl.Map.ViewBounds = viewBounds;
                formMap.MapControl.Map.Refresh();
                // Success is recorded only when nothing above threw; otherwise the catch logs the
                // error under the same function ID.
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.LayerViewEntire);
			}
			catch (System.Exception e)
			{
				Application.ActiveApplication.Output.Output(e, InfoType.Exception, FunctionID.LayerViewEntire);
			}
		}

		public override bool Enable()
		{
            bool enable = false;
            try
            {
                FormMap formMap = _PluginMapView.CurrentFormMap;
                LayersTree layersTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                // Exactly one node must be selected, because Run reads only SelectedNodes[0].
                if (layersTree.SelectedNodes.Length == 1)
                {
                    LayersTreeNodeBase layerNodeBase = layersTree.SelectedNodes[0] as LayersTreeNodeBase;
                    Layer tempLayer = layerNodeBase.GetData() as Layer;
                    if (tempLayer != null)
                    {
                        if (tempLayer.Dataset != null)
                        {
                            enable = true;
                        }
                        else if (tempLayer is LayerGroup && (tempLayer as LayerGroup).Count > 0)
                        {
                            enable = true;
                        }
                    }
                }
            }
            catch
            {
                enable = false;
            }

            return enable;
		}

		public override CheckState Check()
		{
			return CheckState.Unchecked;
		}
	}
}
