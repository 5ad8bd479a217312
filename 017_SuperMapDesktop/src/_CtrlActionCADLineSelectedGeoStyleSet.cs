/*
 * Lets the user choose a line style for how selected objects are drawn in the layers selected in
 * the layer tree. Run takes the first selected node that holds a Layer and seeds a style dialog
 * with that layer's selection style. If the user confirms, it writes the dialog's style options
 * and style into the selection of every selected layer, then refreshes the map once. Enable turns
 * the command on only when the active form is a map window and a selected layer's dataset is CAD.
 * GetSelectionStyleOptions reads the line, symbol and fill option flags of a selection into a
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using SuperMap.Desktop;


namespace SuperMap.Desktop
{
    class _CtrlActionCADLineSelectedGeoStyleSet : CtrlAction
    {
        public _CtrlActionCADLineSelectedGeoStyleSet()
        {
        }

        public override void Run()
        {
            try
            {
                // The run is counted under cus144 before any other step, so it is recorded even if
                // a later step throws.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.cus144);//2009-12-28 cus144 用户行为量化
                FormMap formMap = Application.ActiveForm as FormMap;
                LayersTree layersTree = UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                Layer layer = null;
                // Stops at the first selected node whose data is a Layer. Only that layer's
                // selection style becomes the dialog default; later selected layers have no say in
                // it.
                for (int j = 0; j < layersTree.SelectedNodes.Length; j++)
                {
                    LayersTreeNodeLayer layerNode = layersTree.SelectedNodes[j] as LayersTreeNodeLayer; ;
                    layer = layerNode.GetData() as Layer;
                    if (layer != null)
                    {
                        break;
                    }
                }
                // Sets up the style dialog for CAD line options with line symbols.
                _FormThemeItemStyle dlg = new _FormThemeItemStyle(OptionType.CADLine, _SymbolType.Line);
                dlg.DefaultStyle = layer.Selection.Style;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Walks all selected nodes again, so every selected layer gets the chosen
                    // style, not only the one that seeded the dialog.
                    for (int j = 0; j < layersTree.SelectedNodes.Length; j++)
                    {
                        LayersTreeNodeLayer layerNode = layersTree.SelectedNodes[j] as LayersTreeNodeLayer; ;
                        layer = layerNode.GetData() as Layer;
                        if (layer != null && layer.Selection != null)
                        {
                            Selection selection = layer.Selection;
                            // With the default style switched off, the selection draws with its
                            // own style, which the next steps fill in.
                            selection.IsDefaultStyleEnabled = false;
                            // Each pair switches one style option on or off for this selection.
                            // The dictionary is fetched again for each layer.
                            Dictionary<StyleOptions, bool> selectionOptions = dlg.GetOptionStyles();
                            foreach (KeyValuePair<StyleOptions, bool> pair in selectionOptions)
                            {
                                selection.SetStyleOptions(pair.Key, pair.Value);

                            }
                            // Passes the selection's own style object to the dialog to carry the
                            // chosen style. Any return value is not used.
                            dlg.GetGeoStyle(selection.Style);
                        }
                    }
                    // One refresh after all layers have been updated, not one per layer.
                    formMap.MapControl.Refresh();
                }

            }
            catch (Exception ex)
            {
                // An exception from any step is reported under cus144, and the command ends
                // without retrying.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.cus144);//2009-12-28 cus144 用户行为量化
            }
        }

        /// <summary>
        /// Reads Line, Symbol and Fill in that order. If a read throws, the entries added before
        /// the failure stay, and that partial dictionary is returned. For example, a failure on
        /// Symbol leaves only Line.
        /// </summary>
        private Dictionary<StyleOptions, bool> GetSelectionStyleOptions(Selection selection)
        {
            Dictionary<StyleOptions, bool> optionsStyles = new Dictionary<StyleOptions, bool>();
            try
            {
                optionsStyles.Add(StyleOptions.Line, selection.GetStyleOptions(StyleOptions.Line));
                optionsStyles.Add(StyleOptions.Symbol, selection.GetStyleOptions(StyleOptions.Symbol));
                optionsStyles.Add(StyleOptions.Fill, selection.GetStyleOptions(StyleOptions.Fill));
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return optionsStyles;
        }

        public override bool Enable()
        {
            // Starts as false. Any exception while walking the tree falls into the catch below,
            // which also gives false.
            bool enable = false;
            try
            {
                FormMap formMap = Application.ActiveForm as FormMap;
                if (formMap != null)
                {
                    LayersTree layersTree = UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                    if (layersTree != null)
                    {
                        for (int j = 0; j < layersTree.SelectedNodes.Length; j++)
                        {
                            LayersTreeNodeLayer layerNode = layersTree.SelectedNodes[j] as LayersTreeNodeLayer;
                            Layer layer = layerNode.GetData() as Layer;
                            // The first selected layer with a CAD dataset is enough to enable the
                            // command, and the scan stops there.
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
