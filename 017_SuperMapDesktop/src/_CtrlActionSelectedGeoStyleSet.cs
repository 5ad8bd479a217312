/*
 * Sets a custom selection display style for the layers selected in the layers tree. Run scans the
 * selected layer nodes for the first one whose dataset is region-like (Region, CAD, Region3D),
 * line-like (Line, LineM, Network, Network3D, Line3D) or point-like (Point, Point3D). That layer
 * becomes the template and its group becomes the symbol kind; Grid stands for "none found". If the
 * template layer is an unthemed CAD layer, or has a Unique, Range or Custom theme, a
 * _FormThemeItemStyle dialog edits style options and style for every selected layer. Otherwise a
 * symbol library dialog opens, and its GeoStyleChanged handler copies each picked style to the
 * selections of all selected layers. Enable and Check drive the command's UI state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 自定义选中对象样式
    /// </summary>
    class _CtrlActionSelectedGeoStyleSet : CtrlAction
    {
        public _CtrlActionSelectedGeoStyleSet()
        {

        }

        public override void Run()
        {
            try
            {
                FormMap formMap = Application.ActiveForm as FormMap;
                LayersTree layersTree = UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                // Grid marks "no suitable layer yet". If it is still Grid after the scan, Run does
                // nothing.
                DatasetType symbolType = DatasetType.Grid;
                Layer layer = null;

                // Every matching branch breaks, so the first selected node of a known group
                // decides both the kind and the template layer. For example, with [Text, Line3D,
                // Region] selected, Text is skipped, Line3D sets symbolType to Line and becomes
                // the template, and the Region layer is not examined here.
                for (int i = 0; i < layersTree.SelectedNodes.Length; i++)
                {
                    LayersTreeNodeLayer selectedNode = layersTree.SelectedNodes[i] as LayersTreeNodeLayer;
                    Layer tempLayer = selectedNode.GetData() as Layer;
                    if (tempLayer.Dataset.Type == DatasetType.Region
                        || tempLayer.Dataset.Type == DatasetType.CAD
                        || tempLayer.Dataset.Type == DatasetType.Region3D)
                    {
                        symbolType = DatasetType.Region;      // 符号类型为面     
                        if (layer != null)
                        {
                            break;
                        }
                        else
                        {
                            layer = tempLayer;
                            break;
                        }
                    }
                    else if (tempLayer.Dataset.Type == DatasetType.Line
                        || tempLayer.Dataset.Type == DatasetType.LineM
                          || tempLayer.Dataset.Type == DatasetType.Network
                           || tempLayer.Dataset.Type == DatasetType.Network3D
                           || tempLayer.Dataset.Type == DatasetType.Line3D)
                    {
                        symbolType = DatasetType.Line;
                        if (layer != null)
                        {
                            break;
                        }
                        else
                        {
                            layer = tempLayer;
                            break;
                        }
                    }

                    else if (tempLayer.Dataset.Type == DatasetType.Point || tempLayer.Dataset.Type == DatasetType.Point3D)
                    {
                        if (symbolType == DatasetType.Line)
                        {
                            break;
                        }

                        symbolType = DatasetType.Point;      // 符号类型为点    

                        if (layer != null)
                        {
                            break;
                        }
                        else
                        {
                            layer = tempLayer;
                            break;
                        }
                    }
                }
                // From here on, layer is the template layer found above and symbolType is one of
                // Point, Line or Region.
                if (symbolType != DatasetType.Grid)
                {
                    // 判断是否具有自定义的风格
                    if (this.IsShowStyleOptions(layer))
                    {
                        _SymbolType tempSymbolType = this.GetSymbolType(symbolType);
                        // The dialog opens with the template layer's current selection style, and
                        // the symbol kind comes from GetSymbolType. For example, a Region3D layer
                        // was grouped as Region and gets FillSymbol.
                        _FormThemeItemStyle formItemStyle = new _FormThemeItemStyle(OptionType.ModifyOnly, tempSymbolType);
                        formItemStyle.DefaultStyle = layer.Selection.Style;

                        if (formItemStyle.ShowDialog() == DialogResult.OK)
                        {
                            // After OK, every selected node's layer is updated, not just the
                            // template. Default selection styling is turned off, each option flag
                            // from the dialog is copied, and the selection's Style object is
                            // passed to GetGeoStyle.
                            for (int i = 0; i < layersTree.SelectedNodes.Length; i++)
                            {
                                LayersTreeNodeLayer selectedNode = layersTree.SelectedNodes[i] as LayersTreeNodeLayer;
                                Layer tempLayer = selectedNode.GetData() as Layer;
                                if (tempLayer != null && tempLayer.Selection != null)
                                {
                                    tempLayer.Selection.IsDefaultStyleEnabled = false;
                                    Dictionary<StyleOptions, bool> dictionary = formItemStyle.GetOptionStyles();
                                    foreach (KeyValuePair<StyleOptions, bool> styleOption in dictionary)
                                    {
                                        tempLayer.Selection.SetStyleOptions(styleOption.Key, styleOption.Value);
                                    }
                                    formItemStyle.GetGeoStyle(tempLayer.Selection.Style);
                                }
                            }

                            // One refresh after all layers are updated, not one per layer.
                            formMap.MapControl.Refresh();
                        }
                    }
                    else
                    {
                        SymbolDialog formSymbolLibrary = null;
                        try
                        {
                            Resources res = null;
                            // The map's own symbol resources are used when present, and the
                            // workspace resources otherwise.
                            if (formMap.MapControl.Map.Resources != null)
                            {
                                res = formMap.MapControl.Map.Resources;
                            }
                            else
                            {
                                res = Application.ActiveApplication.Workspace.Resources;
                            }
                            // Region maps to fill symbols with the CAD display. Line maps to line
                            // symbols with the CAD display. Point keeps marker symbols with the
                            // PointLineFill display.
                            SymbolType type = SymbolType.Marker;
                            DisplaySymbolType displaySymbolType = DisplaySymbolType.PointLineFill;
                            if (symbolType == DatasetType.Region)
                            {
                                type = SymbolType.Fill;
                                displaySymbolType = DisplaySymbolType.CAD;
                            }
                            else if (symbolType == DatasetType.Line)
                            {
                                type = SymbolType.Line;
                                displaySymbolType = DisplaySymbolType.CAD;
                            }
                            else
                            {
                                type = SymbolType.Marker;
                            }
                            formSymbolLibrary = CommonToolkit.FormWrap.InitSymbolDialog(res, type, layer.Selection.Style, true);
                            formSymbolLibrary.DisplaySymbolType = displaySymbolType;
                            // Styles are applied while the modal dialog is open, through this
                            // event rather than after ShowDialog returns. The finally block
                            // detaches the handler even if ShowDialog throws.
                            formSymbolLibrary.GeoStyleChanged += formSymbolLibrary_GeoStyleChanged;
                            formSymbolLibrary.ShowDialog();
                        }
                        finally
                        {
                            if (formSymbolLibrary != null)
                            {
                                formSymbolLibrary.GeoStyleChanged -= formSymbolLibrary_GeoStyleChanged;

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// For every selected node's layer, turns off default selection styling, applies the
        /// layer's style options through LayerWrap.SetStyleOptions and assigns the picked style to
        /// the selection. The main window shows a wait cursor during the loop, and the map is
        /// refreshed once at the end.
        /// </summary>
        private void formSymbolLibrary_GeoStyleChanged(object sender, GeoStyleChangedEventArgs e)
        {
            (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.WaitCursor;
            FormMap formMap = Application.ActiveForm as FormMap;
            LayersTree layersTree = UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
            for (int i = 0; i < layersTree.SelectedNodes.Length; i++)
            {
                LayersTreeNodeLayer selectedNode = layersTree.SelectedNodes[i] as LayersTreeNodeLayer;
                Layer tempLayer = selectedNode.GetData() as Layer;
                if (tempLayer != null)
                {
                    tempLayer.Selection.IsDefaultStyleEnabled = false;
                    CommonToolkit.LayerWrap.SetStyleOptions(tempLayer);
                    if (tempLayer.Selection != null)
                    {
                        tempLayer.Selection.Style = e.GeoStyle;
                    }
                }
            }
            (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.Default;
            formMap.MapControl.Refresh();
        }

        /// <summary>
        /// 获取显示的风格选项内容
        /// </summary>
        /// <param name="selection">图层集</param>
        /// <param name="symbolType">风格类型</param>
        /// <returns>需要显示出来的风格选项</returns>
        private Dictionary<StyleOptions, bool> GetSelectionStyleOptions(Selection selection, _SymbolType symbolType)
        {
            // Reads the current flag of each option from the selection, grouped by symbol kind:
            // five entries for markers, three for lines and eight for fills. Unknown returns an
            // empty dictionary. The keys within each branch are distinct, so Add does not throw
            // for duplicates.
            Dictionary<StyleOptions, bool> styleOptions = new Dictionary<StyleOptions, bool>();
            try
            {
                if (symbolType == _SymbolType.MarkerSymbol)
                {
                    styleOptions.Add(StyleOptions.ShowMakerSymbolID, selection.GetStyleOptions(StyleOptions.ShowMakerSymbolID));
                    styleOptions.Add(StyleOptions.ShowMarkerAngle, selection.GetStyleOptions(StyleOptions.ShowMarkerAngle));
                    styleOptions.Add(StyleOptions.ShowMarkerSize, selection.GetStyleOptions(StyleOptions.ShowMarkerSize));
                    styleOptions.Add(StyleOptions.ShowLineWidth, selection.GetStyleOptions(StyleOptions.ShowLineWidth));
                    styleOptions.Add(StyleOptions.ShowFillOpaqueRate, selection.GetStyleOptions(StyleOptions.ShowFillOpaqueRate));
                }
                else if (symbolType == _SymbolType.LineSymbol)
                {
                    styleOptions.Add(StyleOptions.ShowLineSymbolID, selection.GetStyleOptions(StyleOptions.ShowLineSymbolID));
                    styleOptions.Add(StyleOptions.ShowLineWidth, selection.GetStyleOptions(StyleOptions.ShowLineWidth));
                    styleOptions.Add(StyleOptions.ShowLineSymbolSizeRate, selection.GetStyleOptions(StyleOptions.ShowLineSymbolSizeRate));
                }
                else if (symbolType == _SymbolType.FillSymbol)
                {
                    styleOptions.Add(StyleOptions.ShowFillSymbolID, selection.GetStyleOptions(StyleOptions.ShowFillSymbolID));
                    styleOptions.Add(StyleOptions.ShowFillBackColor, selection.GetStyleOptions(StyleOptions.ShowFillBackColor));
                    styleOptions.Add(StyleOptions.ShowFillBackOpaque, selection.GetStyleOptions(StyleOptions.ShowFillBackOpaque));
                    styleOptions.Add(StyleOptions.ShowFillForeColor, selection.GetStyleOptions(StyleOptions.ShowFillForeColor));
                    styleOptions.Add(StyleOptions.ShowFillGradientOffsetRatioY, selection.GetStyleOptions(StyleOptions.ShowFillGradientOffsetRatioY));
                    styleOptions.Add(StyleOptions.ShowFillGradientAngle, selection.GetStyleOptions(StyleOptions.ShowFillGradientAngle));
                    styleOptions.Add(StyleOptions.ShowFillGradientMode, selection.GetStyleOptions(StyleOptions.ShowFillGradientMode));
                    styleOptions.Add(StyleOptions.ShowFillGradientOffsetRatioX, selection.GetStyleOptions(StyleOptions.ShowFillGradientOffsetRatioX));
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return styleOptions;
        }

        /// <summary>
        /// 选中集 选择图层 判断图层的是否具有自定义的风格设置
        /// </summary>
        /// <param name="layer">图层</param>
        /// <returns>图层是否具有自定义的风格</returns>
        private bool IsShowStyleOptions(Layer layer)
        {
            // True for a CAD layer with no theme, or for a layer with a Unique, Range or Custom
            // theme. False for an unthemed non-CAD layer, for other theme types, and when an
            // exception is logged.
            bool isshowOptions = false;
            try
            {
                if (layer.Theme == null && layer.Dataset.Type == DatasetType.CAD)
                {
                    isshowOptions = true;
                }
                else if (layer.Theme != null)
                {
                    if (layer.Theme.Type == ThemeType.Unique || layer.Theme.Type == ThemeType.Range ||
                        layer.Theme.Type == ThemeType.Custom)
                    {
                        isshowOptions = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return isshowOptions;
        }

        private _SymbolType GetSymbolType(DatasetType datasetType)
        {
            // Point maps to MarkerSymbol, Line to LineSymbol and Region to FillSymbol. Any other
            // value, including 3D or CAD types passed directly, stays Unknown.
            _SymbolType symboType = _SymbolType.Unknown; ;
            try
            {
                if (datasetType == DatasetType.Point)
                {
                    symboType = _SymbolType.MarkerSymbol;
                }
                else if (datasetType == DatasetType.Line)
                {
                    symboType = _SymbolType.LineSymbol;
                }
                else if (datasetType == DatasetType.Region)
                {
                    symboType = _SymbolType.FillSymbol;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return symboType;
        }
        public override bool Enable()
        {
            // An empty selection, or one with no point, line or region layer, leaves the command
            // off. The loop turns it on at the first point, line or region layer. It turns it off
            // and stops at the first Image or Grid layer, the first layer whose theme is not
            // Unique, Range or Custom, or the first layer whose group differs from the one already
            // set. Layers of other types, such as CAD, seen before a group is set leave the result
            // unchanged unless their theme rules them out.
            bool enable = false;
            try
            {
                FormMap formmap = Application.ActiveForm as FormMap;
                if (formmap != null)
                {
                    LayersTree layersTree = UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                    if (layersTree != null)
                    {
                        DatasetType symbolType = DatasetType.Grid;
                        for (int i = 0; i < layersTree.SelectedNodes.Length; i++)
                        {
                            LayersTreeNodeLayer selectedNode = layersTree.SelectedNodes[i] as LayersTreeNodeLayer;
                            Layer tempLayer = selectedNode.GetData() as Layer;

                            if (tempLayer.Dataset.Type == DatasetType.Point3D
                                || tempLayer.Dataset.Type == DatasetType.Point)
                            {
                                if (DatasetType.Grid == symbolType)
                                {
                                    symbolType = DatasetType.Point;
                                    enable = true;
                                }
                            }

                            if (tempLayer.Dataset.Type == DatasetType.Region3D
                                || tempLayer.Dataset.Type == DatasetType.Region)
                            {
                                if (DatasetType.Grid == symbolType)
                                {
                                    symbolType = DatasetType.Region;
                                    enable = true;
                                }
                            }

                            if (tempLayer.Dataset.Type == DatasetType.Line
                                || tempLayer.Dataset.Type == DatasetType.LineM
                                || tempLayer.Dataset.Type == DatasetType.Network
                                || tempLayer.Dataset.Type == DatasetType.Network3D
                                || tempLayer.Dataset.Type == DatasetType.Line3D)
                            {
                                if (DatasetType.Grid == symbolType)
                                {
                                    symbolType = DatasetType.Line;
                                    enable = true;
                                }
                            }
                            // This test comes after the group tests, so an Image or Grid layer
                            // turns the command off even when an earlier layer had turned it on.
                            if (tempLayer.Dataset.Type == DatasetType.Image
                                || tempLayer.Dataset.Type == DatasetType.Grid)
                            {
                                enable = false;
                                break;
                            }

                            // Unthemed layers pass this test. A themed layer of any type other
                            // than Unique, Range or Custom turns the command off, even the layer
                            // that just set the group.
                            if (tempLayer.Dataset != null && tempLayer.Theme != null)
                            {
                                if (tempLayer.Theme.Type != ThemeType.Unique)
                                {
                                    if (tempLayer.Theme.Type != ThemeType.Range)
                                    {
                                        if (tempLayer.Theme.Type != ThemeType.Custom)
                                        {
                                            enable = false;
                                            break;
                                        }
                                    }
                                }
                            }

                            // Point and Point3D count as one group, and so do the five line types
                            // and the two region types. [Point, Point3D] stays on. For [Point,
                            // Line], the second layer leaves symbolType at Point, fails this check
                            // and turns the command off.
                            if (symbolType != DatasetType.Grid)
                            {
                                if (symbolType == DatasetType.Point)
                                {
                                    if (tempLayer.Dataset.Type != DatasetType.Point3D)
                                    {
                                        if (tempLayer.Dataset.Type != DatasetType.Point)
                                        {
                                            enable = false;
                                            break;
                                        }
                                    }
                                }
                                else if (symbolType == DatasetType.Line)
                                {
                                    if (tempLayer.Dataset.Type != DatasetType.Line)
                                    {
                                        if (tempLayer.Dataset.Type != DatasetType.LineM)
                                        {
                                            if (tempLayer.Dataset.Type != DatasetType.Network)
                                            {
                                                if (tempLayer.Dataset.Type != DatasetType.Network3D
                                                    && tempLayer.Dataset.Type != DatasetType.Line3D)
                                                {
                                                    enable = false;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (symbolType == DatasetType.Region)
                                {
                                    if (tempLayer.Dataset.Type != DatasetType.Region)
                                    {
                                        if (tempLayer.Dataset.Type != DatasetType.Region3D)
                                        {
                                            enable = false;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception, for example a selected node that is not a layer node, disables
                // the command.
                enable = false;
            }
            return enable;
        }
        /// <summary>
        /// The command never shows a checked state.
        /// </summary>
        public override System.Windows.Forms.CheckState Check()
        {
            return System.Windows.Forms.CheckState.Unchecked;
        }
    }
}
