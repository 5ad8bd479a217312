/*
 * Builds the property tab pages shown for a node of the layers tree. Only a layer node whose
 * dataset is vector, grid or image gets pages: a base page plus a vector page for vector data, or
 * a base page plus a raster page for grid and image data. Each page is handed the same layer
 * object.
 */
namespace SuperMap.Desktop
{
	using System;
	using System.Data;
	using System.Drawing.Design;
	using System.Windows.Forms;
	using SuperMap.Data;
	using SuperMap.Desktop.Controls;
	using SuperMap.Mapping;
	using SuperMap.UI;

	public class LegendPropertyManagerControl:TabControl
	{
		/// <summary>
		/// Returns null for non-layer nodes and for other dataset types. If an exception occurs,
		/// its stack trace goes to the output window and whatever tabPages holds at that moment is
		/// returned.
		/// </summary>
		public static TabPage[] GetTabPages(LayersTreeNodeBase node)
		{
			TabPage[] tabPages = null;
			try
			{
				if (node is LayersTreeNodeLayer)
				{
					Layer nodeLayer = (node as LayersTreeNodeLayer).GetData() as Layer;
					// The dataset's runtime type decides the second page. Grid and image share one
					// branch, so both get the raster page.
					if (nodeLayer.Dataset is DatasetVector)
					{
						tabPages = new TabPage[2];

						BasePropertyTabPage pageBase = new BasePropertyTabPage();
						pageBase.Layer = nodeLayer;
						tabPages[0] = pageBase;

						VectorLayerPropertyTabPage pageVector = new VectorLayerPropertyTabPage();
						pageVector.Layer = nodeLayer;
						tabPages[1] = pageVector;
					}
					else if ((nodeLayer.Dataset is DatasetGrid || nodeLayer.Dataset is DatasetImage))
					{
						tabPages = new TabPage[2];

						BasePropertyTabPage pageBase = new BasePropertyTabPage();
						pageBase.Layer = nodeLayer;
						tabPages[0] = pageBase;

						RasterLayerPropertyTabPage pageRaster = new RasterLayerPropertyTabPage();
						pageRaster.Layer = nodeLayer;
						tabPages[1] = pageRaster;
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return tabPages;
		}
	}
}
