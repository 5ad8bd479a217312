/*
 * Lets the user restyle how selected objects are drawn in the layers chosen in the layers tree,
 * using a CAD point style dialog. Run takes the first selected node that yields a layer and uses
 * that layer's current selection style to pre-fill the dialog. On OK, Run writes the dialog's
 * option switches and style into the selection style of every selected layer, then redraws the map
 * control. Enable turns the command on once any selected layer is backed by a CAD dataset.
 * Exceptions in Run go to the application output under this command's function ID.
 */
using System;
using SuperMap.UI;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using System.Collections.Generic;
namespace SuperMap.Desktop
{
    class _CtrlActionCADPointSelectedGeoStyleSet : CtrlAction
	{
		public _CtrlActionCADPointSelectedGeoStyleSet()
            : base()
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DV_CADPointSelectedGeoStyleSet);
                FormMap formMap = Application.ActiveForm as FormMap;
                LayersTree layerTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();

                SuperMap.Mapping.Layer selectedLayer = null;
                // The scan stops at the first node whose data is a Layer, so with several layers
                // selected only the first one's selection style pre-fills the dialog.
                for (int i = 0; i < layerTree.SelectedNodes.Length; i++)
                {
                    LayersTreeNodeLayer layerNode = layerTree.SelectedNodes[i] as LayersTreeNodeLayer;
                    selectedLayer = layerNode.GetData() as SuperMap.Mapping.Layer;
                    if (selectedLayer != null)
                    {
                        break;
                    }
                }

                // The dialog opens in CAD point mode with point symbols, and DefaultStyle seeds it
                // with the seed layer's existing selection style.
                _FormThemeItemStyle formThemeItemStyle = new _FormThemeItemStyle(OptionType.CADPoint, _SymbolType.Point);
                formThemeItemStyle.DefaultStyle = selectedLayer.Selection.Style;

                if (formThemeItemStyle.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The chosen style goes to every selected node, not only the seed layer; a
                    // node whose data is not a Layer, or whose layer has no Selection, is passed
                    // over.
                    for (int i = 0; i < layerTree.SelectedNodes.Length; i++)
                    {
                        LayersTreeNodeLayer layerNode = layerTree.SelectedNodes[i] as LayersTreeNodeLayer;
                        SuperMap.Mapping.Layer layer = layerNode.GetData() as SuperMap.Mapping.Layer;
                        if (layer != null && layer.Selection != null)
                        {
                            // Disabled so that the selection draws with the options and style
                            // written below instead of the default.
                            layer.Selection.IsDefaultStyleEnabled = false;
                            // Each pair switches one style option on or off for this layer's
                            // selection; the dictionary is fetched again for each layer.
                            Dictionary<SuperMap.Mapping.StyleOptions, bool> dicOption = formThemeItemStyle.GetOptionStyles();
                            foreach (KeyValuePair<SuperMap.Mapping.StyleOptions, bool> item in dicOption)
                            {
                                layer.Selection.SetStyleOptions(item.Key, item.Value);
                            }

                            // The layer's own selection style object is handed to GetGeoStyle and
                            // nothing is assigned back, so the new style must land in that object.
                            formThemeItemStyle.GetGeoStyle(layer.Selection.Style);
                        }
                    }
                    // A single refresh after all layers are updated redraws the map with the new
                    // selection styles.
                    formMap.MapControl.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.DV_CADPointSelectedGeoStyleSet);
            }
        } 

        /// <summary>
        /// Reads five option flags (line style, line width, outline style, symbol ID, marker angle)
        /// into a new dictionary; if a read throws, the stack trace is logged and the pairs read so
        /// far are returned.
        /// </summary>
        private Dictionary<SuperMap.Mapping.StyleOptions, bool> GetSelectionStyleOptions(SuperMap.Mapping.Selection selection)
        {
            Dictionary<SuperMap.Mapping.StyleOptions, bool> optionStyles = new Dictionary<SuperMap.Mapping.StyleOptions, bool>();
            try
            {
                optionStyles.Add(SuperMap.Mapping.StyleOptions.LineStyle, selection.GetStyleOptions(SuperMap.Mapping.StyleOptions.LineStyle));
                optionStyles.Add(SuperMap.Mapping.StyleOptions.LineWidth, selection.GetStyleOptions(SuperMap.Mapping.StyleOptions.LineWidth));
                optionStyles.Add(SuperMap.Mapping.StyleOptions.OutlineStyle, selection.GetStyleOptions(SuperMap.Mapping.StyleOptions.OutlineStyle));
                optionStyles.Add(SuperMap.Mapping.StyleOptions.SymbolID, selection.GetStyleOptions(SuperMap.Mapping.StyleOptions.SymbolID));
                optionStyles.Add(SuperMap.Mapping.StyleOptions.MarkerAngle, selection.GetStyleOptions(SuperMap.Mapping.StyleOptions.MarkerAngle));
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return optionStyles;
        }

        /// <summary>
        /// True only when the active form is a map and at least one selected node's layer has a CAD
        /// dataset; any exception during the scan makes it return false.
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                FormMap formMap = Application.ActiveForm as FormMap;
                if (formMap != null)
                {
                    LayersTree layerTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                    if (layerTree != null)
                    {
                        for (int i = 0; i < layerTree.SelectedNodes.Length; i++)
                        {
                            LayersTreeNodeLayer layerNode = layerTree.SelectedNodes[i] as LayersTreeNodeLayer;
                            SuperMap.Mapping.Layer layer = layerNode.GetData() as SuperMap.Mapping.Layer;
                            // The first CAD layer found is enough, so selected layers of other
                            // dataset types do not turn the command off.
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
