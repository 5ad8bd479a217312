/*
 * Lets the user pick a polygon selection style and applies it to the selection of each layer
 * selected in the layers tree. Run seeds the style dialog from the first selected layer's
 * selection style. On OK, it writes the dialog's option flags and style into each selected layer's
 * selection, then refreshes the active map control. Enable turns the command on only for a map
 * form once the scan of selected nodes reaches a layer holding a CAD dataset. Exceptions in Run
 * are written to the application output.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 设置CAD图层的选择集风格
	/// </summary>
	class _CtrlActionCADRegionSelectedGeoStyleSet : CtrlAction
	{
		public _CtrlActionCADRegionSelectedGeoStyleSet()
		{
		}
		public override void Run()
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CADRegionSelectedGeoStyleSet);
				FormMap formMap = Application.ActiveForm as FormMap;
				LayersTree layersTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
				Layer tempLayer = null;
				// The loop stops at the first selected node whose data is a Layer, so selection
				// order decides which layer's current style the dialog starts from.
				for (int i = 0; i < layersTree.SelectedNodes.Length; i++)
				{
					LayersTreeNodeLayer layerNodeLayer = layersTree.SelectedNodes[i] as LayersTreeNodeLayer;
					tempLayer = layerNodeLayer.GetData() as Layer;
					if (tempLayer != null)
					{
						break;
					}
				}

				// The dialog is opened with OptionType.SectedStyle and the polygon symbol type, so
				// it edits line and fill settings.
				_FormThemeItemStyle form = new _FormThemeItemStyle(OptionType.SectedStyle, _SymbolType.Polygon);
				form.DefaultStyle = tempLayer.Selection.Style;
				if (form.ShowDialog() == DialogResult.OK)
				{
					for (int i = 0; i < layersTree.SelectedNodes.Length; i++)
					{
						LayersTreeNodeLayer layerNodeLayer = layersTree.SelectedNodes[i] as LayersTreeNodeLayer;
						Layer layer = layerNodeLayer.GetData() as Layer;
						if (layer != null && layer.Selection != null)
						{
							// The default selection style is switched off on each layer before its
							// own options and style are written, so the custom settings below are
							// the ones in use.
							layer.Selection.IsDefaultStyleEnabled = false;
							// Each key/value pair from the dialog sets whether that style option
							// is applied to the layer's selection.
							Dictionary<StyleOptions, bool> optionStyles = form.GetOptionStyles();
							foreach (KeyValuePair<StyleOptions, bool> pair in optionStyles)
							{
								layer.Selection.SetStyleOptions(pair.Key, pair.Value);
							}
							// Only the layer's selection style object is passed here and no result
							// is assigned back, so the chosen style reaches the layer through that
							// object.
							form.GetGeoStyle(layer.Selection.Style);
						}

					}
					// A single refresh after every selected layer has been updated redraws the map
					// with the new selection look.
					formMap.MapControl.Refresh();

				}
			}
			catch (System.Exception e)
			{
				// Errors are reported under this command's function ID and are not rethrown.
				Application.ActiveApplication.Output.Output(e, InfoType.Exception, FunctionID.CADRegionSelectedGeoStyleSet);
			}
		}

		/// <summary>
		/// Reads the selection's current on/off state for eight line and fill style options into a
		/// dictionary. On error, it logs the stack trace and returns whatever entries were added
		/// before the failure.
		/// </summary>
		private Dictionary<StyleOptions, bool> GetSelectionStyleOptions(Selection selection)
		{
			Dictionary<StyleOptions, bool> styleOptions = new Dictionary<StyleOptions, bool>();
			try
			{
				styleOptions.Add(StyleOptions.FillBackOpaque, selection.GetStyleOptions(StyleOptions.FillBackOpaque));
				styleOptions.Add(StyleOptions.LineColor, selection.GetStyleOptions(StyleOptions.LineColor));
				styleOptions.Add(StyleOptions.LineSymbolID, selection.GetStyleOptions(StyleOptions.LineSymbolID));
				styleOptions.Add(StyleOptions.LineWidth, selection.GetStyleOptions(StyleOptions.LineWidth));
				styleOptions.Add(StyleOptions.FillGradientMode, selection.GetStyleOptions(StyleOptions.FillGradientMode));
				styleOptions.Add(StyleOptions.FillForeColor, selection.GetStyleOptions(StyleOptions.FillForeColor));
				styleOptions.Add(StyleOptions.FillBackColor, selection.GetStyleOptions(StyleOptions.FillBackColor));
				styleOptions.Add(StyleOptions.FillOpaqueRate, selection.GetStyleOptions(StyleOptions.FillOpaqueRate));
			}
			catch (System.Exception e)
			{
				Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
			}
			return styleOptions;
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				FormMap formMap = Application.ActiveForm as FormMap;
				if (formMap != null)
				{
					LayersTree layersTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
					if (layersTree != null)
					{
						for (int i = 0; i < layersTree.SelectedNodes.Length; i++)
						{
							LayersTreeNodeLayer layerNodeLayer = layersTree.SelectedNodes[i] as LayersTreeNodeLayer;
							Layer layer = layerNodeLayer.GetData() as Layer;
							// One CAD layer is enough. Any exception while scanning makes the
							// command disabled, for example a selected node that is not a
							// LayersTreeNodeLayer (its cast gives null).
							if (layer.Dataset.Type == DatasetType.CAD)
							{
								enable = true;
								break;
							}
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
	}
}
