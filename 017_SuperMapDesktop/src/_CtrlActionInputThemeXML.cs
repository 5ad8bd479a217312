/*
 * Loads a thematic map template from a user-chosen XML file and applies it to the single layer
 * selected in the layers tree. When the layer already has a theme, the XML is read into that theme
 * in place. Otherwise the XML is tried against each theme type in turn, and a new theme layer is
 * built from the first type that accepts it. After a successful load, the theme's field
 * expressions are queried on the layer's vector dataset, and a message box appears if one fails.
 * Usage is reported through FunctionRun, FunctionStart, and then FunctionSuccess or
 * FunctionFailed.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.Desktop;
using SuperMap.UI;
using SuperMap.Desktop.Properties;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class _CtrlActionInputThemeXML : CtrlAction
    {
        public _CtrlActionInputThemeXML()
        {
        }

        public override void Run()
        {
            // Declared outside the try so the reader can still be closed after the catch, whether
            // reading succeeded or an exception was logged.
            StreamReader stream = null;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.InputThemeXML);
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Title = CoreResources.String_OpenFileDialogTitle_InputTemplet;
                dialog.Filter = MapViewResources.String_ThemeFile;

                // Cancelling the dialog ends the action with only FunctionRun reported.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.InputThemeXML);

                    FormMap currentMap = Application.ActiveForm as FormMap;
                    LayersTree tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                    // Relies on Enable having confirmed a map form and exactly one selected layer
                    // node. Otherwise a null here throws, and the exception is only logged.
                    LayersTreeNodeLayer nodeLayer = tree.SelectedNodes[0] as LayersTreeNodeLayer;

                    stream = new StreamReader(dialog.FileName);
                    string strXML = stream.ReadToEnd();

                    Layer layer = nodeLayer.GetData() as Layer;
                    if (layer.Theme != null)
                    {
                        Theme theme = layer.Theme;
                        bool isSuccess = true;
                        // The existing theme is updated in place. The map, the property panel and
                        // the tree node are refreshed whether or not FromXML reported success.
                        isSuccess = theme.FromXML(strXML);
                        
                        currentMap.MapControl.Map.Refresh();
                        _ThemeToolkit.ShowThemeProperty(currentMap, layer);
                        tree.RefreshNode(nodeLayer);
                        if (isSuccess)
                        {
                            InputThemeXMLResult(theme, layer);
                            _ThemeToolkit.UpdateControl(layer);
                            Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.InputThemeXML);
                        }
                        else
                        {
                            Application.ActiveApplication.Output.Output(MapViewResources.String_TemplateLoadFailedMessage, InfoType.Information);
                            Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.InputThemeXML);
                        }
                    }
                    else
                    {
                        Theme theme = null;
                        QueryParameter queryParams = null;
                        // The source layer's display filter is copied before the theme layer is
                        // created, so the theme layer shows the same subset of records.
                        if (layer.DisplayFilter != null)
                        {
                            queryParams = new QueryParameter(layer.DisplayFilter);
                        }
                        // Non-vector datasets, such as grids, are only tried against the two grid
                        // theme types.
                        if (layer.Dataset is DatasetVector)
                        {
                            theme = DatasetVectorThemeFromXML(strXML);
                        }
                        else
                        {
                            theme = DatasetRasterThemeFromXML(strXML);
                        }

                        if (theme != null)
                        {
                            Layer themeLayer = _ThemeToolkit.ArrayNewThemeLayer(currentMap.MapControl.Map, layer, theme, FunctionID.InputThemeXML);
                            // The new layer is captioned with the template's file name without
                            // folder or extension, so roads.xml gives roads.
                            themeLayer.Caption = Path.GetFileNameWithoutExtension(dialog.FileName);
                            if (queryParams != null)
                            {
                                themeLayer.DisplayFilter = queryParams;
                            }
                            // Expressions are checked against the source layer, whose dataset the
                            // new theme layer is built on.
                            InputThemeXMLResult(theme, layer);
                            currentMap.MapControl.Map.Refresh();
                            _ThemeToolkit.ShowThemeProperty(currentMap, themeLayer);
                            Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.InputThemeXML);
                        }
                        else
                        {
                            Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.InputThemeXML);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.InputThemeXML);
            }
            // Runs after the catch as well, so the file is released even when loading threw.
            if (stream != null)
            {
                stream.Close();
            }
        }

        /// <summary>
        /// Returns the single field expression for a theme type. Graph, grid and custom types fall
        /// to the default, and a null theme also yields an empty string. If the theme is not really
        /// of the given type, the as-cast gives null, the property access throws, and the logged
        /// exception leaves the result empty.
        /// </summary>
        private string ThemeExpression(Theme theme, ThemeType themeType)
        {
            string strExpression = string.Empty;
            try
            {
                if (theme != null)
                {
                    switch (themeType)
                    {
                        case ThemeType.Unique:
                            ThemeUnique themeUnique = theme as ThemeUnique;
                            strExpression = themeUnique.UniqueExpression;
                            break;
                        case ThemeType.Range:
                            ThemeRange themeRange = theme as ThemeRange;
                            strExpression = themeRange.RangeExpression;
                            break;
                        case ThemeType.Label:
                            ThemeLabel themeLabel = theme as ThemeLabel;
                            strExpression = themeLabel.LabelExpression;
                            break;
                        case ThemeType.GraduatedSymbol:
                            ThemeGraduatedSymbol themeGraduatedSymbol = theme as ThemeGraduatedSymbol;
                            strExpression = themeGraduatedSymbol.Expression;
                            break;
                        case ThemeType.DotDensity:
                            ThemeDotDensity themeDotDensity = theme as ThemeDotDensity;
                            strExpression = themeDotDensity.DotExpression;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return strExpression;
        }

        /// <summary>
        /// Collects one GraphExpression per graph item, in index order. A non-graph theme makes the
        /// cast null so the loop throws, which is logged and leaves the list empty.
        /// </summary>
        private List<string> ThemeGraphExpression(Theme theme)
        {
            List<string> graphExpressions = new List<string>();
            try
            {
                ThemeGraph themeGraph = theme as ThemeGraph;
                for (int i = 0; i < themeGraph.Count; i++)
                {
                    graphExpressions.Add(themeGraph[i].GraphExpression);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return graphExpressions;
        }

        private void InputThemeXMLResult(Theme theme, Layer layer)
        {
            try
            {
                // Grid unique and grid range themes skip the expression check entirely.
                if (theme.Type != ThemeType.GridUnique && theme.Type != ThemeType.GridRange)
                {
                    List<string> themeExpressions = new List<string>();
                    if (theme.Type != ThemeType.Graph)
                    {
                        String themeExpression = ThemeExpression(theme, theme.Type);
                        // An empty expression, such as a custom theme produces, is left out so it
                        // is never queried.
                        if (themeExpression != string.Empty)
                        {
                            themeExpressions.Add(themeExpression);
                        }
                    }
                    else
                    {
                        themeExpressions = ThemeGraphExpression(theme);
                    }
                    if (layer.Dataset is DatasetVector)
                    {
                        foreach (string expression in themeExpressions)
                        {
                            DatasetVector dataset = layer.Dataset as DatasetVector;
                            bool isExpressionExist = ExpressionIsExist(dataset, expression);
                            // Stops at the first failing expression, so at most one message box
                            // appears per load.
                            if (!isExpressionExist)
                            {
                                MessageBox.Show(MapViewResources.String_ThemeExpressionIsExist, SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle());
                                break;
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
        /// Returns false when a query that asks for the expression as a result field returns null
        /// or throws.
        /// </summary>
        private bool ExpressionIsExist(DatasetVector datasetVector, string expression)
        {
            bool isExist = true;
            Recordset recordset = null;
            try
            {
                // The query asks for no geometry and only the expression as a result field, so the
                // expression itself is what gets tested. The recordset is released on every path
                // before returning.
                QueryParameter param = new QueryParameter();
                param.CursorType = CursorType.Dynamic;
                param.HasGeometry = false;
                param.ResultFields = new string[] { expression };
                recordset = datasetVector.Query(param);
                if (recordset == null)
                {
                    isExist = false;
                }
            }
            catch (Exception ex)
            {
                isExist = false;
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            CommonToolkit.ReleaseRecordset(ref recordset);
            return isExist;
        }

        /// <summary>
        /// Enabled only for a map form with exactly one selected layer node. That node's layer must
        /// have a theme, or a point, line, network, LineM, region or grid dataset. Any exception,
        /// such as from a null layer, leaves the command disabled.
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;

            try
            {
                FormMap currentMap = Application.ActiveForm as FormMap;
                if (currentMap != null)
                {
                    LayersTree tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                    if (tree != null && tree.SelectedNodes.Length == 1)
                    {
                        LayersTreeNodeLayer nodeLayer = tree.SelectedNodes[0] as LayersTreeNodeLayer;
                        if (nodeLayer != null)
                        {
                            Layer layer = nodeLayer.GetData() as Layer;
                            if (layer.Theme != null ||
                                layer.Dataset.Type == DatasetType.Point ||
                                layer.Dataset.Type == DatasetType.Line ||
                                layer.Dataset.Type == DatasetType.Network ||
                                layer.Dataset.Type == DatasetType.LineM ||
                                layer.Dataset.Type == DatasetType.Region ||
                                layer.Dataset.Type == DatasetType.Grid)
                            {
                                enable = true;
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            return enable;
        }

        public override CheckState Check()
        {
            // Never shown as checked, because this is a one-shot command.
            return CheckState.Unchecked;
        }

        /// <summary>
        /// Tries theme types in a fixed order: unique, graph, range, label, graduated symbol, dot
        /// density, then custom. It returns the first type whose FromXML accepts the text, so an
        /// earlier type wins if several would. It returns null if none accepts, and an exception
        /// also gives null without being logged.
        /// </summary>
        private static Theme DatasetVectorThemeFromXML(string xml)
        {
            Theme theme = null;
            try
            {
                ThemeUnique themeUnique = new ThemeUnique();
                if (themeUnique.FromXML(xml))
                {
                    theme = themeUnique;
                }
                else
                {
                    ThemeGraph themeGraph = new ThemeGraph();
                    if (themeGraph.FromXML(xml))
                    {
                        theme = themeGraph;
                    }
                    else
                    {
                        ThemeRange themeRange = new ThemeRange();
                        if (themeRange.FromXML(xml))
                        {
                            theme = themeRange;
                        }
                        else
                        {
                            ThemeLabel themeLabel = new ThemeLabel();
                            if (themeLabel.FromXML(xml))
                            {
                                theme = themeLabel;
                            }
                            else
                            {
                                ThemeGraduatedSymbol themeGraduatedSymbol = new ThemeGraduatedSymbol();
                                if (themeGraduatedSymbol.FromXML(xml))
                                {
                                    theme = themeGraduatedSymbol;
                                }
                                else
                                {
                                    ThemeDotDensity themeDot = new ThemeDotDensity();
                                    if (themeDot.FromXML(xml))
                                    {
                                        theme = themeDot;
                                    }
                                    else
                                    {
                                        ThemeCustom themeCustom = new ThemeCustom();
                                        if (themeCustom.FromXML(xml))
                                        {
                                            theme = themeCustom;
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
            }
            return theme;
        }

        /// <summary>
        /// The same first-match search for raster layers, trying grid range before grid unique.
        /// Unlike the vector version, exceptions here are logged.
        /// </summary>
        private static Theme DatasetRasterThemeFromXML(string xml)
        {
            Theme theme = null;
            try
            {
                ThemeGridRange gridRangeTheme = new ThemeGridRange();
                if (gridRangeTheme.FromXML(xml))
                {
                    theme = gridRangeTheme;
                }
                else
                {
                    ThemeGridUnique gridUniqueTheme = new ThemeGridUnique();
                    if (gridUniqueTheme.FromXML(xml))
                    {
                        theme = gridUniqueTheme;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return theme;
        }
    }
}
