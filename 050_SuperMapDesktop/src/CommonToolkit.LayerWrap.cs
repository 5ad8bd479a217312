/*
 * Queries and settings for map layers and layer groups, mostly lookups that walk group nesting:
 * bounds and visibility recurse into child groups, and visibility also climbs the parent groups.
 * The selection helpers filter the map's layers down to those holding selected objects, and style
 * options are switched on for a layer's selection according to its dataset type. Statistics and
 * join lookups can redirect from the layer's own dataset to a joined one. Stretch type helpers
 * convert to and from localized resource text. Most methods catch exceptions and return a default
 * such as Rectangle2D.Empty, -1, false, null, 0 or the layers collected so far.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
	internal partial class CommonToolkit
	{
		/// <summary>
		/// 图层封装类
		/// </summary>
		internal static partial class LayerWrap
		{
			/// <summary>
			/// 获取图层组所包含的图层的总范围。
			/// </summary>
			/// <param name="map">地图</param>
			/// <param name="layerGroup">要获取范围的图层组</param>
			/// <returns></returns>
			internal static Rectangle2D GetLayerBounds(Map map, LayerGroup layerGroup)
			{
				// An empty group returns Rectangle2D.Empty. Otherwise the first child's bounds
				// seed the result and each later child is merged in; nested groups are handled by
				// recursing into this method.
				Rectangle2D dbReturn = Rectangle2D.Empty;
				try
				{
					for (int i = 0; i < layerGroup.Count; i++)
					{
						Layer layer = layerGroup[i];
						if (layer is LayerGroup)
						{
							if (i == 0)
							{
								dbReturn = CommonToolkit.LayerWrap.GetLayerBounds(map, layer as LayerGroup);
							}
							else
							{
								// Union merges into dbReturn, so the result grows to cover every
								// child seen so far.
								dbReturn.Union(CommonToolkit.LayerWrap.GetLayerBounds(map, layer as LayerGroup));
							}
						}
						else
						{
							if (i == 0)
							{
								dbReturn = CommonToolkit.LayerWrap.GetLayerBounds(map, layer);
							}
							else
							{
								dbReturn.Union(CommonToolkit.LayerWrap.GetLayerBounds(map, layer));
							}
						}
					}
				}
				catch (System.Exception ex)
				{
					SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				}
				return dbReturn;
			}

			/// <summary>
			/// 获取图层的位置
			/// </summary>
			/// <param name="map"></param>
			/// <param name="layer"></param>
			/// <returns></returns>
			internal static int GetLayerIndex(Map map, Layer layer)
			{
				// -1 is returned only when an exception is thrown, for example for a null layer.
				// Otherwise the index comes from the layer's parent group, or from the map's
				// top-level layers when the layer has no parent.
				int recordIndex = -1;
				try
				{
					if (layer.ParentGroup == null)
					{
						recordIndex = map.Layers.IndexOf(layer);
					}
					else
					{
						recordIndex = layer.ParentGroup.IndexOf(layer);
					}
				}
				catch (System.Exception ex)
				{
					SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				}
				return recordIndex;
			}

			/// <summary>
			/// 获取某个地图图层的显示状态
			/// </summary>
			/// <param name="layer"></param>
			/// <returns></returns>
			internal static bool IsLayerVisible(Layer layer)
			{
				bool isVisible = false;
				try
				{
					// A group counts as visible only if it is visible and at least one of its
					// descendants is; an ordinary layer uses its own flag.
					if (layer is LayerGroup)
					{
						isVisible = IsLayerGroupVisible(layer as LayerGroup);
					}
					else
					{
						isVisible = layer.IsVisible;
					}
					// Every ancestor group must also be visible. For example, a visible layer
					// inside a hidden group inside a visible group returns false as soon as the
					// hidden group is reached.
					LayerGroup group = layer.ParentGroup;
					while (isVisible && group != null)
					{
						isVisible = group.IsVisible;
						group = group.ParentGroup;
					}
				}
				catch (System.Exception ex)
				{
					SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				}
				return isVisible;
			}

			/// <summary>
			/// 获取某个地图图层组的显示状态
			/// </summary>
			/// <param name="group"></param>
			/// <returns></returns>
			internal static bool IsLayerGroupVisible(LayerGroup group)
			{
				bool groupVisble = false;
				try
				{
					// A hidden group is invisible whatever its children are. A visible group with
					// no children stays true, because the loop never runs.
					groupVisble = group.IsVisible;
					if (groupVisble)
					{
						// Stops at the first visible child, so the result is true if any child is
						// visible and false if all are hidden. Child groups go through
						// IsLayerVisible, which also checks this group's ancestors.
						foreach (Layer lyr in group)
						{
							if (lyr is LayerGroup)
							{
								groupVisble = IsLayerVisible(lyr as LayerGroup);
							}
							else
							{
								groupVisble = lyr.IsVisible;
							}

							if (groupVisble)
							{
								break;
							}
						}
					}
				}
				catch (System.Exception ex)
				{
					SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				}
				return groupVisble;
			}

			/// <summary>
			/// 获取存在于layer中的JoinItems
			/// </summary>
			/// <param name="layer"></param>
			/// <returns></returns>
			internal static JoinItems GetJoinItems(object layer)
			{
				JoinItems items = null;
				try
				{
					// Accepts either a 2D Layer or a Layer3DDataset. Any other object, or a layer
					// without a display filter, yields null.
					if (layer is Layer)
					{
						Layer lay = layer as Layer;
						if (lay != null && lay.DisplayFilter != null)
						{
							items = lay.DisplayFilter.JoinItems;
						}
					}
					else
					{
						Layer3DDataset layer3d = layer as Layer3DDataset;
						if (layer3d != null && layer3d.DisplayFilter != null)
						{
							items = layer3d.DisplayFilter.JoinItems;
						}
					}
				}
				catch (System.Exception ex)
				{
					Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				}
				return items;
			}

            /// <summary>
            /// Computes a statistic for expression over the layer's vector dataset. If expression
            /// is a key in the join maps from RecordsetWrap, the statistic runs on the joined
            /// dataset instead, using that joined field's actual Name. Any failure, such as a
            /// non-vector dataset or an invalid expression, is swallowed and 0 is returned.
            /// </summary>
            internal static double StatisticValue(Layer layer, string expression, StatisticMode mode)
            {
                double dbValue = 0;
                try
                {
                    DatasetVector datasetVector = layer.Dataset as DatasetVector;
                    Dictionary<string, DatasetVector> dicJoinFieldNameAndDataset = RecordsetWrap.GetJoinFieldNamesAndDataset(layer);
                    Dictionary<string, FieldInfo> dicJoinFieldNameAndFieldInfo = RecordsetWrap.GetJoinFieldNamesAndFieldInfo(layer);
                    if (dicJoinFieldNameAndDataset.ContainsKey(expression))
                    {
                        datasetVector = dicJoinFieldNameAndDataset[expression];
                        expression = dicJoinFieldNameAndFieldInfo[expression].Name;
                    }
                    // Statistic runs on whichever dataset was chosen above, with the expression
                    // possibly rewritten to the joined field's name.
                    dbValue = datasetVector.Statistic(expression, mode);
                }
                catch
                {
                }
                return dbValue;
            }

			/// <summary>
			/// Switches on the selection style options that fit the layer's dataset type. Region,
			/// CAD and Region3D get the fill, border, line and marker options, and CAD also gets
			/// the text options. Line-like types get the line and marker options. Every other type,
			/// points and text included, gets only the text options. A layer without a dataset
			/// throws here, and the exception is logged.
			/// </summary>
			internal static void SetStyleOptions(Layer layer)
			{
				try
				{
					if (layer != null && layer.Selection != null)
					{
						if (layer.Dataset.Type == DatasetType.Region || layer.Dataset.Type == DatasetType.CAD || layer.Dataset.Type == DatasetType.Region3D)
						{
							layer.Selection.SetStyleOptions(StyleOptions.SelectedFillForeSymbolID, true);
							layer.Selection.SetStyleOptions(StyleOptions.SelectedBorderSymbolID, true);
							layer.Selection.SetStyleOptions(StyleOptions.SelectedBorderWidth, true);
							layer.Selection.SetStyleOptions(StyleOptions.SelectedBorderColor, true);
							layer.Selection.SetStyleOptions(StyleOptions.SelectedFillForeColorMode, true);
							layer.Selection.SetStyleOptions(StyleOptions.SelectedFillForeRGB, true);
							layer.Selection.SetStyleOptions(StyleOptions.SelectedFillOpaqueRate, true);
							layer.Selection.SetStyleOptions(StyleOptions.SelectedFillBackColor, true);
							layer.Selection.SetStyleOptions(StyleOptions.SelectedFillBackOpaque, true);
							layer.Selection.SetStyleOptions(StyleOptions.SelectedFillGradientMode, true);
							layer.Selection.SetStyleOptions(StyleOptions.SelectedLineWidth, true);
							layer.Selection.SetStyleOptions(StyleOptions.SelectedLineColor, true);
							layer.Selection.SetStyleOptions(StyleOptions.SelectedLineSymbolID, true);
							layer.Selection.SetStyleOptions(StyleOptions.SelectedMarkerID, true);

							if (layer.Dataset.Type == DatasetType.CAD)
							{
								layer.Selection.SetStyleOptions(StyleOptions.SelectedTextSymbolID, true);
								layer.Selection.SetStyleOptions(StyleOptions.SelectedTextColor, true);
								layer.Selection.SetStyleOptions(StyleOptions.SelectedTextField, true);
								layer.Selection.SetStyleOptions(StyleOptions.SelectedTextStyle, true);
							}
						}
						else if (layer.Dataset.Type == DatasetType.Line || layer.Dataset.Type == DatasetType.LineM || layer.Dataset.Type == DatasetType.Network || layer.Dataset.Type == DatasetType.Network3D || layer.Dataset.Type == DatasetType.Line3D)
						{
							layer.Selection.SetStyleOptions(StyleOptions.SelectedLineWidth, true);
							layer.Selection.SetStyleOptions(StyleOptions.SelectedLineColor, true);
							layer.Selection.SetStyleOptions(StyleOptions.SelectedLineSymbolID, true);
							layer.Selection.SetStyleOptions(StyleOptions.SelectedMarkerID, true);
						}
						else
						{
							layer.Selection.SetStyleOptions(StyleOptions.SelectedTextSymbolID, true);
							layer.Selection.SetStyleOptions(StyleOptions.SelectedTextColor, true);
							layer.Selection.SetStyleOptions(StyleOptions.SelectedTextField, true);
							layer.Selection.SetStyleOptions(StyleOptions.SelectedTextStyle, true);
						}
					}
				}
				catch (System.Exception ex)
				{
					SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				}
			}

			/// <summary>
			/// 获取当前地图中存在当前选中对象的图层
			/// </summary>
			/// <param name="formMap"></param>
			/// <returns></returns>
			internal static Layer[] FindSelectedLayer(IFormMap formMap)
			{
				List<Layer> selectedLayers = new List<Layer>();
				try
				{
					// Keeps only layers whose selection holds at least one object, and skips
					// layers that have no selection object. The order follows MapWrap.GetLayers.
					List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
					foreach (Layer layer in layers)
					{
						if (layer.Selection != null && layer.Selection.Count > 0)
						{
							selectedLayers.Add(layer);
						}
					}
				}
				catch (System.Exception ex)
				{
					SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				}
				// Always returns an array, which is empty when nothing is selected or an exception
				// occurs at the start.
				return selectedLayers.ToArray();
			}

			/// <summary>
			/// 获取当前地图中存在当前选中对象的图层
			/// </summary>
			/// <param name="formMap"></param>
			/// <param name="exceptLayerName">排除的图层</param>
			/// <returns></returns>
			internal static Layer[] FindSelectedLayer(IFormMap formMap, string exceptLayerName)
			{
				List<Layer> selectedLayers = new List<Layer>();
				try
				{
					List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
					foreach (Layer layer in layers)
					{
						// Same filter, but also excluding by exact layer name, so every layer
						// sharing that name is left out.
						if (layer.Selection != null && layer.Selection.Count > 0 && layer.Name != exceptLayerName)
						{
							selectedLayers.Add(layer);
						}
					}
				}
				catch (System.Exception ex)
				{
					SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				}
				return selectedLayers.ToArray();
			}

			/// <summary>
			/// 获取当前地图中存在当前选中对象的图层
			/// </summary>
			/// <param name="formMap"></param>
			/// <param name="dataset"></param>
			/// <returns></returns>
			internal static Layer[] FindSelectedLayer(IFormMap formMap, Dataset dataset)
			{
				List<Layer> selectedLayers = new List<Layer>();
				try
				{
					List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
					foreach (Layer layer in layers)
					{
						// Leaves out layers bound to the given dataset. Exceptions are swallowed
						// silently and the layers gathered before the failure are returned.
						if (layer.Dataset != dataset && layer.Selection != null && layer.Selection.Count > 0)
						{
							selectedLayers.Add(layer);
						}
					}
				}
				catch
				{
				}
				return selectedLayers.ToArray();
			}

			/// <summary>
			/// 获取当前地图中存在当前选中对象的图层
			/// </summary>
			/// <param name="formMap"></param>
			/// <param name="datasource"></param>
			/// <returns></returns>
			internal static Layer[] FindSelectedLayer(IFormMap formMap, Datasource datasource)
			{
				List<Layer> selectedLayers = new List<Layer>();
				try
				{
					List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
					foreach (Layer layer in layers)
					{
						// Excludes layers with no dataset as well as those whose dataset belongs
						// to the given datasource. Exceptions are swallowed silently.
						if (layer.Dataset != null && layer.Dataset.Datasource != datasource && layer.Selection != null && layer.Selection.Count > 0)
						{
							selectedLayers.Add(layer);
						}
					}
				}
				catch
				{
				}
				return selectedLayers.ToArray();
			}

			/// <summary>
			/// 根据文本获取拉伸类型
			/// </summary>
			/// <param name="text"></param>
			/// <returns></returns>
			internal static ImageStretchType GetStretchType(string text)
			{
				ImageStretchType type = ImageStretchType.None;

				// Matches the localized resource text exactly; any text that is not recognized,
				// including null, returns None.
				if (text == SuperMap.Desktop.Properties.Resources.String_LayerProperty_ImageStretchType_None)
				{
					type = ImageStretchType.None;
				}
				else if (text == SuperMap.Desktop.Properties.Resources.String_LayerProperty_ImageStretchType_StandardDeviation)
				{
					type = ImageStretchType.StandardDeviation;
				}
				else if (text == SuperMap.Desktop.Properties.Resources.String_LayerProperty_ImageStretchType_MinimumMaximum)
				{
					type = ImageStretchType.MinimumMaximum;
				}
				else if (text == SuperMap.Desktop.Properties.Resources.String_LayerProperty_ImageStretchType_HistogramEqualization)
				{
					type = ImageStretchType.HistogramEqualization;
				}
				else if (text == SuperMap.Desktop.Properties.Resources.String_LayerProperty_ImageStretchType_HistogramSpecification)
				{
					type = ImageStretchType.HistogramSpecification;
				}
				else if (text == SuperMap.Desktop.Properties.Resources.String_LayerProperty_ImageStretchType_Gaussian)
				{
					type = ImageStretchType.Gaussian;
				}
				return type;
			}

			/// <summary>
            /// 获取 ImageStretchType 类型的文本内容
			/// </summary>
			/// <param name="type"></param>
			/// <returns></returns>
			internal static string GetStretchTypeText(ImageStretchType? type)
			{
				string stretchTypeText = string.Empty;

				// Null returns an empty string, and so does any value that has no case below.
				if (type != null)
				{
					switch (type)
					{
						case ImageStretchType.None:
							stretchTypeText = SuperMap.Desktop.Properties.Resources.String_LayerProperty_ImageStretchType_None;
							break;
						case ImageStretchType.StandardDeviation:
							stretchTypeText = SuperMap.Desktop.Properties.Resources.String_LayerProperty_ImageStretchType_StandardDeviation;
							break;
						case ImageStretchType.MinimumMaximum:
							stretchTypeText = SuperMap.Desktop.Properties.Resources.String_LayerProperty_ImageStretchType_MinimumMaximum;
							break;
						case ImageStretchType.HistogramEqualization:
							stretchTypeText = SuperMap.Desktop.Properties.Resources.String_LayerProperty_ImageStretchType_HistogramEqualization;
							break;
						case ImageStretchType.HistogramSpecification:
							stretchTypeText = SuperMap.Desktop.Properties.Resources.String_LayerProperty_ImageStretchType_HistogramSpecification;
							break;
						case ImageStretchType.Gaussian:
							stretchTypeText = SuperMap.Desktop.Properties.Resources.String_LayerProperty_ImageStretchType_Gaussian;
							break;
						default:
							break;
					}
				}

				return stretchTypeText;
			}
		}
	}
}
