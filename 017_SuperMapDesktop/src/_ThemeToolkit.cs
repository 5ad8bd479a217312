using System;
using System.IO;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 专题图工具：what the theme commands and panels share: adding a theme layer above its
    /// source layer, showing the theme panel for a layer, the default unique and range themes
    /// coloured by a colour scheme, the theme template folders and the empty theme of a kind.
    /// </summary>
    internal static class _ThemeToolkit
    {
        /// <summary>
        /// A unique theme of more items than this is refused.
        /// </summary>
        internal const int MaxThemeUniqueItemCount = 3000;

        /// <summary>
        /// Adds a layer showing the theme over the layer's dataset, right above the layer, and
        /// returns it; null (with the failure logged under the function) when it cannot be added.
        /// </summary>
        internal static Layer ArrayNewThemeLayer(Map map, Layer layer, Theme theme, FunctionID functionID)
        {
            Layer themeLayer = null;
            try
            {
                int index = map.Layers.IndexOf(layer);
                themeLayer = index < 0 ? map.Layers.Add(layer.Dataset, theme, true) : map.Layers.Insert(index, layer.Dataset, theme);
                if (themeLayer != null)
                {
                    map.Refresh();
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(functionID);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, functionID);
            }
            return themeLayer;
        }

        internal static void ShowThemeProperty(IFormMap formMap, Layer layer)
        {
            ShowThemeProperty(formMap, layer, FunctionID.UnKnown);
        }

        /// <summary>
        /// Points the theme panel at the layer of the map window and brings the panel up.
        /// </summary>
        internal static void ShowThemeProperty(IFormMap formMap, Layer layer, FunctionID functionID)
        {
            try
            {
                _ThemePropertyContainer container = _ThemePropertyContainer.ThemePropertyContainer;
                container.FormMap = formMap;
                container.CurrentThemeLayer = layer;
                IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlThemePropertyDockBar)];
                if (dockBar != null)
                {
                    // Brought up first: the panel's control is built when the bar is first shown.
                    dockBar.Visible = true;
                    dockBar.Active();
                    _ControlThemePropertyDockBar control = dockBar.Control as _ControlThemePropertyDockBar;
                    if (control != null && control.UserControl != container)
                    {
                        control.UserControl = container;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, functionID);
            }
        }

        /// <summary>
        /// Brings the theme panel up to date after the layer's theme was replaced.
        /// </summary>
        internal static void UpdateControl(Layer layer)
        {
            _ThemePropertyContainer container = _ThemePropertyContainer.ThemePropertyContainer;
            if (container.CurrentThemeLayer == layer)
            {
                container.CurrentThemeLayer = layer;
            }
        }

        /// <summary>
        /// After the layer was bound to another dataset: the theme panel reads its field lists
        /// again from the layer.
        /// </summary>
        internal static void UpdateDatasetFields(Layer layer, DatasetVector dataset)
        {
            UpdateControl(layer);
        }

        /// <summary>
        /// The folder of the theme templates of a kind: Templates/Theme/&lt;kind&gt;/ beside the
        /// desktop's Bin folder.
        /// </summary>
        internal static string GetTemplateFilePathRoot(ThemeType themeType)
        {
            string root = Path.Combine(Path.GetDirectoryName(typeof(_ThemeToolkit).Assembly.Location), "..", "Templates", "Theme");
            return Path.GetFullPath(Path.Combine(root, themeType.ToString())) + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// An empty theme of the kind; null for kinds that have no map theme.
        /// </summary>
        internal static Theme MakeTheme(ThemeType themeType)
        {
            switch (themeType)
            {
                case ThemeType.Unique: return new ThemeUnique();
                case ThemeType.Range: return new ThemeRange();
                case ThemeType.Label: return new ThemeLabel();
                case ThemeType.Graph: return new ThemeGraph();
                case ThemeType.GraduatedSymbol: return new ThemeGraduatedSymbol();
                case ThemeType.DotDensity: return new ThemeDotDensity();
                case ThemeType.Custom: return new ThemeCustom();
                case ThemeType.GridRange: return new ThemeGridRange();
                default: return null;
            }
        }

        /// <summary>
        /// Axes belong to the graphs drawn against them, not to pies, roses and rings.
        /// </summary>
        internal static bool CanUseAxe(ThemeGraphType graphType)
        {
            return graphType != ThemeGraphType.Pie && graphType != ThemeGraphType.Pie3D
                && graphType != ThemeGraphType.Rose && graphType != ThemeGraphType.Rose3D
                && graphType != ThemeGraphType.Ring;
        }

        /// <summary>
        /// Whether a unique theme on the expression stays within MaxThemeUniqueItemCount items:
        /// the distinct values of the expression over the dataset's records.
        /// </summary>
        internal static bool ThemeUniqueItemsUnOverMax(Dataset dataset, string expression, JoinItems joinItems, FunctionID functionID)
        {
            DatasetVector datasetVector = dataset as DatasetVector;
            if (datasetVector == null || string.IsNullOrEmpty(expression))
            {
                return false;
            }
            try
            {
                return datasetVector.RecordCount <= MaxThemeUniqueItemCount || CountDistinct(datasetVector, expression) <= MaxThemeUniqueItemCount;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, functionID);
                return false;
            }
        }

        private static int CountDistinct(DatasetVector datasetVector, string expression)
        {
            System.Collections.Generic.HashSet<string> values = new System.Collections.Generic.HashSet<string>();
            using (Recordset recordset = datasetVector.GetRecordset(false, CursorType.Static))
            {
                for (bool more = recordset.MoveFirst(); more && values.Count <= MaxThemeUniqueItemCount; more = recordset.MoveNext())
                {
                    values.Add(Convert.ToString(recordset.GetFieldValue(expression)));
                }
            }
            return values.Count;
        }

        /// <summary>
        /// The default unique theme of the expression over the join items, its items coloured by
        /// the scheme; null when the expression has no values, or (logged) when the engine fails.
        /// </summary>
        internal static ThemeUnique MakeDefaultThemeUnique(DatasetVector dataset, string expression, ColorScheme colorScheme, JoinItems joinItems, FunctionID functionID)
        {
            try
            {
                ThemeUnique themeUnique = ThemeUnique.MakeDefault(dataset, expression, ColorGradientType.YellowRed, joinItems);
                if (themeUnique == null || themeUnique.Count == 0)
                {
                    return null;
                }
                Colors colors = colorScheme == null ? new Colors() : colorScheme.MakeColors(themeUnique.Count);
                for (int i = 0; i < themeUnique.Count && i < colors.Count; i++)
                {
                    themeUnique[i].Style.FillForeColor = colors[i];
                    themeUnique[i].Style.LineColor = colors[i];
                }
                return themeUnique;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, functionID);
                return null;
            }
        }

        /// <summary>
        /// The default range theme of the expression by the range mode and parameter, its items
        /// coloured in order through the scheme's key colours; null (logged) when the engine makes
        /// none.
        /// </summary>
        internal static ThemeRange MakeDefaultThemeRange(DatasetVector dataset, string expression, RangeMode rangeMode, double rangeParameter, ColorScheme colorScheme, JoinItems joinItems, double precision, FunctionID functionID)
        {
            try
            {
                ThemeRange themeRange = ThemeRange.MakeDefault(dataset, expression, rangeMode, rangeParameter, ColorGradientType.YellowRed, joinItems, precision);
                if (themeRange != null && colorScheme != null && themeRange.Count > 0)
                {
                    Colors colors = Colors.MakeGradient(themeRange.Count, colorScheme.KeyColors.ToArray());
                    for (int i = 0; i < themeRange.Count && i < colors.Count; i++)
                    {
                        themeRange[i].Style.FillForeColor = colors[i];
                    }
                }
                return themeRange;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, functionID);
                return null;
            }
        }
    }
}
