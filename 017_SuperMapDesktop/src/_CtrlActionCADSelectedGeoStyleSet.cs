/*
 * Decides whether the CAD style-setting command is available by checking the layers tree selection
 * of the active map window for a layer on a CAD dataset.
 */
using System;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Data;

namespace SuperMap.Desktop
{
	internal class _CtrlActionCADSelectedGeoStyleSet : CtrlAction
	{
		public _CtrlActionCADSelectedGeoStyleSet()
		{
		}

		public override void Run()
		{

		}

		public override bool Enable()
		{
			bool result = false;
			try
			{

				FormMap formMap = Application.ActiveForm as FormMap;
				if (formMap != null)
				{
					LayersTree layersTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
					if (layersTree != null)
					{
						// The search stops at the first selected layer on a CAD dataset; with no
						// map window, no tree or no such layer, the result stays false.
						for (int i = 0; i < layersTree.SelectedNodes.Length; i++)
						{
							LayersTreeNodeLayer layersNode = layersTree.SelectedNodes[i] as LayersTreeNodeLayer;
							Layer layer = layersNode.GetData() as Layer;
							if (layer.Dataset.Type == DatasetType.CAD)
							{
								result = true;
								break;
							}
						}
					}
				}
			}
			catch
			{
				// Any exception while inspecting the selection disables the command instead of
				// propagating.
				result = false;
			}

			return result;
		}
	}
}
