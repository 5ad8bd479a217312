/*
 * Static helpers shared by the 3D theme commands. They build default unique-values and range
 * themes from a vector dataset, create empty themes by type, locate template folders, and
 * translate graduated modes, graph types and graph text formats to and from localized display
 * strings. They also show the theme property panel for a layer. The default-theme builders call
 * the SDK's MakeDefault and then color each item from a gradient of the scheme's key colors,
 * choosing marker or line-and-fill colors by dataset type. Most methods catch exceptions and
 * return null, an empty string or an empty theme instead of throwing.
 */
extern alias MapView;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;
using SuperMap.Mapping;

using _ControlThemePropertyDockBar = MapView::SuperMap.Desktop._ControlThemePropertyDockBar;

namespace SuperMap.Desktop
{
    internal class _Theme3DToolkit
    {
        /// <summary>
        /// This is a public mutable static, so a change made by any caller is seen by every later
        /// reader.
        /// </summary>
        public static double DefaultColorSimilarity = 0.7;

        /// <summary>
        /// Shows and activates the theme property dock bar, puts the shared
        /// _Theme3DPropertyContainer instance into it, then hands it the scene and the theme layer
        /// in that order. A missing dock bar makes the first property access throw, which is logged
        /// under funID. If the dock bar's control is not a _ControlThemePropertyDockBar, the bar is
        /// shown but nothing is bound.
        /// </summary>
        public static void ShowTheme3DProperty(IFormScene formScene, Layer3D themeLayer, FunctionID funID)
        {
            try
            {
                IDockBar dockBarTheme = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlThemePropertyDockBar)];
                dockBarTheme.Visible = true;
                dockBarTheme.Active();

                _ControlThemePropertyDockBar controlThemePropertyDockBar = dockBarTheme.Control as _ControlThemePropertyDockBar;
                if (controlThemePropertyDockBar != null)
                {
                    // The container is assigned only when a different control is hosted, so
                    // repeated calls do not re-set the same UserControl.
                    if (controlThemePropertyDockBar.UserControl != _Theme3DPropertyContainer.Theme3DPropertyContainer)
                    {
                        controlThemePropertyDockBar.UserControl = _Theme3DPropertyContainer.Theme3DPropertyContainer;
                    }
                    _Theme3DPropertyContainer.Theme3DPropertyContainer.SetFormScene(formScene);
                    _Theme3DPropertyContainer.Theme3DPropertyContainer.CurrentThemeLayer = themeLayer;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
        }

        /// <summary>
        /// Creates an empty theme of the requested kind; any type not listed in the switch yields
        /// null.
        /// </summary>
        public static Theme3D MakeTheme3D(Theme3DType theme3DType)
        {
            Theme3D theme3d = null;

            try
            {
                switch (theme3DType)
                {
                    case Theme3DType.Unique:
                        theme3d = new Theme3DUnique();
                        break;
                    case Theme3DType.Range:
                        theme3d = new Theme3DRange();
                        break;
                    case Theme3DType.LABEL:
                        theme3d = new Theme3DLabel();
                        break;
                    case Theme3DType.GRAPH:
                        theme3d = new Theme3DGraph();
                        break;
                    case Theme3DType.CUSTOM:
                        theme3d = new Theme3DCustom();
                        break;
                    default:
                        break;
                }
            }
            catch
            {
                // do nothing
            }

            return theme3d;
        }

        /// <summary>
        /// Maps each supported theme type to its template subfolder; unsupported types give an
        /// empty string.
        /// </summary>
        public static string GetTemplateFilePathRoot(Theme3DType theme3DType)
        {
            string templateFilePathRoot = string.Empty;
            // Template folders are found relative to the application base directory, one level up,
            // e.g. "<base>/../Templates/Theme3D/Ranges" for RANGE, with the system's separator (the template's preview picture is saved there).
            string templatePath = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "..", "Templates", "Theme3D") + System.IO.Path.DirectorySeparatorChar;
            try
            {
                switch (theme3DType)
                {
                    case Theme3DType.Unique:
                        templateFilePathRoot = templatePath + "Unique";
                        break;
                    case Theme3DType.Range:
                        // Range is the only type whose folder name is plural.
                        templateFilePathRoot = templatePath + "Ranges";
                        break;
                    case Theme3DType.LABEL:
                        templateFilePathRoot = templatePath + "Label";
                        break;
                    case Theme3DType.GRAPH:
                        templateFilePathRoot = templatePath + "Graph";
                        break;
                    case Theme3DType.CUSTOM:
                        templateFilePathRoot = templatePath + "Custom";
                        break;
                    default:
                        break;
                }
            }
            catch
            {
                // do nothing
            }
            return templateFilePathRoot;
        }

        /// <summary>
        /// Maps a geometry type to its Style3D template subfolder: lines to Line, points to Marker,
        /// regions to Fill and text to Text; any other type gives an empty string.
        /// </summary>
        public static string GetTemplateFilePathRoot(GeometryType geometryType)
        {
            string templateFilePathRoot = string.Empty;
            // Unlike the theme overload, this path is built by string concatenation with backslash
            // separators rather than with Path.Combine.
            string templatePath = System.AppDomain.CurrentDomain.BaseDirectory + "..\\Templates\\Style3D\\";
            try
            {
                switch (geometryType)
                {
                    case GeometryType.GeoLine:
                        templateFilePathRoot = templatePath + "Line";
                        break;
                    case GeometryType.GeoPoint:
                        templateFilePathRoot = templatePath + "Marker";
                        break;
                    case GeometryType.GeoRegion:
                        templateFilePathRoot = templatePath + "Fill";
                        break;
                    case GeometryType.GeoText:
                        templateFilePathRoot = templatePath + "Text";
                        break;
                    default:
                        break;
                }
            }
            catch
            {
                // do nothing
            }
            return templateFilePathRoot;
        }

        /// <summary>
        /// Builds a unique-values theme for expression with one gradient color per item. If the
        /// expression is empty, the theme is skipped and an empty Theme3DUnique is returned. The
        /// same happens when a dataset of more than 3000 records has more than 3000 distinct values
        /// or the distinct query returns null, and a message box then informs the user. Because an
        /// empty theme is non-null, callers that test only for null treat it as success. Null is
        /// returned only when an exception escapes.
        /// </summary>
        public static Theme3DUnique MakeDefaultThemeUnique3D(DatasetVector datasetVector, string expression, ColorScheme colorScheme, FunctionID funID)
        {
            Theme3DUnique theme3d = null;
            try
            {
                bool create = true;
                if (expression == string.Empty)
                {
                    create = false;
                }
                else if (datasetVector.RecordCount > 3000)
                {
                    // Large datasets get a distinct-value count first. For 5000 records, the query
                    // selects 'distinct <expression>' without geometry; 3200 distinct rows exceed
                    // the limit and stop creation, while 400 let it proceed. Datasets of 3000
                    // records or fewer skip this query.
                    QueryParameter parameter = new QueryParameter();
                    parameter.CursorType = CursorType.Static;
                    string fieldName = string.Format("distinct {0}", expression);
                    parameter.HasGeometry = false;
                    parameter.ResultFields = new string[] { fieldName };
                    Recordset record = null;
                    try
                    {
                        record = datasetVector.Query(parameter);
                        if (record == null || record.RecordCount > 3000)
                        {
                            create = false;
                            MessageBox.Show(SuperMap.Desktop.Properties.CoreResources.String_themeUniqueMaxCount, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A query exception is only logged; create stays true, so the default
                        // theme is still built.
                        Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
                    }
                    finally
                    {
                        // The recordset is released in finally whether the query succeeded, failed
                        // or hit the limit.
                        CommonToolkit.ReleaseRecordset(ref record);
                    }
                }

                if (create)
                {
                    theme3d = Theme3DUnique.MakeDefault(datasetVector, expression);
                    // The default style from GetThemeUnique3DDefaultStyle is assigned before the
                    // items are colored.
                    theme3d.DefaultStyle = GetThemeUnique3DDefaultStyle();

                    if (theme3d.Count > 0)
                    {
                        // One color is made per item, blended across the scheme's key colors; a
                        // theme with 0 items skips coloring entirely.
                        Colors themeColors = Colors.MakeGradient(theme3d.Count, colorScheme.KeyColors.ToArray());
                        // Point datasets get the marker color; line datasets and every other type
                        // get both line and fill color, so the last two branches set the same
                        // properties.
                        if (datasetVector.Type == DatasetType.Point || datasetVector.Type == DatasetType.Point3D)
                        {
                            for (int i = 0; i < theme3d.Count; i++)
                            {
                                theme3d[i].Style.MarkerColor = themeColors[i];
                            }
                        }
                        else if (datasetVector.Type == DatasetType.Line || datasetVector.Type == DatasetType.Line3D)
                        {
                            for (int i = 0; i < theme3d.Count; i++)
                            {
                                theme3d[i].Style.LineColor = themeColors[i];
                                theme3d[i].Style.FillForeColor = themeColors[i];
                            }
                        }
                        else
                        {
                            for (int i = 0; i < theme3d.Count; i++)
                            {
                                theme3d[i].Style.LineColor = themeColors[i];
                                theme3d[i].Style.FillForeColor = themeColors[i];
                            }
                        }
                    }
                }
                else
                {
                    // Returned when creation was skipped, which keeps the result non-null.
                    theme3d = new Theme3DUnique();
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            return theme3d;
        }

        /// <summary>
        /// Returns a new style whose fill, line and marker colors share one fully opaque ARGB
        /// value. A failure is logged with its stack trace, and the style is returned with whatever
        /// had been set.
        /// </summary>
        public static GeoStyle3D GetThemeUnique3DDefaultStyle()
        {
            GeoStyle3D defaultStyle = new GeoStyle3D();
            try
            {
                defaultStyle.FillForeColor = Color.FromArgb(255, 189, 235, 255);
                defaultStyle.LineColor = Color.FromArgb(255, 189, 235, 255);
                defaultStyle.MarkerColor = Color.FromArgb(255, 189, 235, 255);
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return defaultStyle;
        }

        /// <summary>
        /// Builds a new list on each call, so a caller can modify its copy without affecting
        /// others. The list holds five numeric types and Char.
        /// </summary>
        public static List<FieldType> GetGraphItemFieldType()
        {
            List<FieldType> graphFieldType = new List<FieldType>();
            graphFieldType.Add(FieldType.Byte);
            graphFieldType.Add(FieldType.Int16);
            graphFieldType.Add(FieldType.Int32);
            graphFieldType.Add(FieldType.Single);
            graphFieldType.Add(FieldType.Double);
            graphFieldType.Add(FieldType.Char);
            return graphFieldType;
        }

        /// <summary>
        /// Returns the localized display text for the three graduated modes; any other value gives
        /// an empty string, and ConvertStringToGraduatedMode maps those strings back.
        /// </summary>
        public static string ConvertGraduatedModeToString(GraduatedMode3D graduateMode)
        {
            string strGraduateMode = string.Empty;
            if (graduateMode == GraduatedMode3D.CONSTANT)
            {
                strGraduateMode = SuperMap.Desktop.Properties.RealspaceViewResources.String_GraduatedMode_Constant;
            }
            else if (graduateMode == GraduatedMode3D.LOGARITHM)
            {
                strGraduateMode = SuperMap.Desktop.Properties.RealspaceViewResources.String_GraduatedMode_Logarithm;
            }
            else if (graduateMode == GraduatedMode3D.SQUAREROOT)
            {
                strGraduateMode = SuperMap.Desktop.Properties.RealspaceViewResources.String_GraduatedMode_SquareRoot;
            }
            return strGraduateMode;
        }

        /// <summary>
        /// Compares with exact, case-sensitive Equals against the localized strings. Unmatched text
        /// falls back to CONSTANT, and a null argument throws because Equals is called on it.
        /// </summary>
        public static GraduatedMode3D ConvertStringToGraduatedMode(string strGraduateMode)
        {
            GraduatedMode3D graduateMode = GraduatedMode3D.CONSTANT;
            if (strGraduateMode.Equals(SuperMap.Desktop.Properties.RealspaceViewResources.String_GraduatedMode_Constant))
            {
                graduateMode = GraduatedMode3D.CONSTANT;
            }
            else if (strGraduateMode.Equals(SuperMap.Desktop.Properties.RealspaceViewResources.String_GraduatedMode_Logarithm))
            {
                graduateMode = GraduatedMode3D.LOGARITHM;
            }
            else if (strGraduateMode.Equals(SuperMap.Desktop.Properties.RealspaceViewResources.String_GraduatedMode_SquareRoot))
            {
                graduateMode = GraduatedMode3D.SQUAREROOT;
            }
            return graduateMode;
        }

        /// <summary>
        /// Bar, pie and stacked bar map to their localized names; other graph types give an empty
        /// string.
        /// </summary>
        public static string ConvertGraphTypeToString(Theme3DGraphType graphType)
        {
            string strGraphType = string.Empty;
            if (graphType == Theme3DGraphType.BAR)
            {
                strGraphType = SuperMap.Desktop.Properties.RealspaceViewResources.String_GraphType_Bar;
            }
            else if (graphType == Theme3DGraphType.PIE)
            {
                strGraphType = SuperMap.Desktop.Properties.RealspaceViewResources.String_GraphType_Pie;
            }
            else if (graphType == Theme3DGraphType.STACK)
            {
                strGraphType = SuperMap.Desktop.Properties.RealspaceViewResources.String_GraphType_StackedBar;
            }
            return strGraphType;
        }

        /// <summary>
        /// Maps the localized names back to graph types; unmatched text falls back to BAR, and null
        /// throws.
        /// </summary>
        public static Theme3DGraphType ConvertStringToGraphType(string strGraphType)
        {
            Theme3DGraphType graphType = Theme3DGraphType.BAR;
            if (strGraphType.Equals(SuperMap.Desktop.Properties.RealspaceViewResources.String_GraphType_Bar))
            {
                graphType = Theme3DGraphType.BAR;
            }
            else if (strGraphType.Equals(SuperMap.Desktop.Properties.RealspaceViewResources.String_GraphType_Pie))
            {
                graphType = Theme3DGraphType.PIE;
            }
            else if (strGraphType.Equals(SuperMap.Desktop.Properties.RealspaceViewResources.String_GraphType_StackedBar))
            {
                graphType = Theme3DGraphType.STACK;
            }
            return graphType;
        }

        /// <summary>
        /// Matches the five localized text-format names exactly; anything else falls back to
        /// CAPTION, and a null argument throws.
        /// </summary>
        public static Theme3DGraphTextFormat ConvertStringToTheme3DGraphTextFormat(string strTheme3DGraphFormatText)
        {
            Theme3DGraphTextFormat theme3DGraphTextFormat = Theme3DGraphTextFormat.CAPTION;
            if (strTheme3DGraphFormatText.Equals(SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme3DGraphTextFormat_Caption))
            {
                theme3DGraphTextFormat = Theme3DGraphTextFormat.CAPTION;
            }
            else if (strTheme3DGraphFormatText.Equals(SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme3DGraphTextFormat_CaptionPercent))
            {
                theme3DGraphTextFormat = Theme3DGraphTextFormat.CAPTIONPERCENT;
            }
            else if (strTheme3DGraphFormatText.Equals(SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme3DGraphTextFormat_CaptionValue))
            {
                theme3DGraphTextFormat = Theme3DGraphTextFormat.CAPTIONVALUE;
            }
            else if (strTheme3DGraphFormatText.Equals(SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme3DGraphTextFormat_Percent))
            {
                theme3DGraphTextFormat = Theme3DGraphTextFormat.PERCENT;
            }
            else if (strTheme3DGraphFormatText.Equals(SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme3DGraphTextFormat_Value))
            {
                theme3DGraphTextFormat = Theme3DGraphTextFormat.VALUE;
            }
            return theme3DGraphTextFormat;
        }

        /// <summary>
        /// Gives the localized name for each of the five formats that
        /// ConvertStringToTheme3DGraphTextFormat recognizes; any other value gives an empty string.
        /// </summary>
        public static string ConvertTheme3DGraphTextFormatToString(Theme3DGraphTextFormat theme3DGraphTextFormat)
        {
            string strTheme3DGraphTextFormat = string.Empty;
            if (theme3DGraphTextFormat == Theme3DGraphTextFormat.CAPTION)
            {
                strTheme3DGraphTextFormat = SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme3DGraphTextFormat_Caption;
            }
            else if (theme3DGraphTextFormat == Theme3DGraphTextFormat.CAPTIONPERCENT)
            {
                strTheme3DGraphTextFormat = SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme3DGraphTextFormat_CaptionPercent;
            }
            else if (theme3DGraphTextFormat == Theme3DGraphTextFormat.CAPTIONVALUE)
            {
                strTheme3DGraphTextFormat = SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme3DGraphTextFormat_CaptionValue;
            }
            else if (theme3DGraphTextFormat == Theme3DGraphTextFormat.PERCENT)
            {
                strTheme3DGraphTextFormat = SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme3DGraphTextFormat_Percent;
            }
            else if (theme3DGraphTextFormat == Theme3DGraphTextFormat.VALUE)
            {
                strTheme3DGraphTextFormat = SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme3DGraphTextFormat_Value;
            }
            return strTheme3DGraphTextFormat;
        }

        /// <summary>
        /// Builds a range theme with the SDK's MakeDefault for the given mode and parameter, then
        /// colors it the same way as the unique-values builder. Unlike that builder, it has no
        /// empty-expression or record-count guard. If MakeDefault throws, null is returned; an
        /// exception during coloring is logged and the partly colored theme is returned.
        /// </summary>
        public static Theme3DRange MakeDefaultThemeRange3D(DatasetVector datasetVector, string expression, RangeMode3D rangeMode, double rangeParameter, ColorScheme colorScheme, FunctionID funID)
        {
            Theme3DRange theme3d = null;
            try
            {
                theme3d = Theme3DRange.MakeDefault(datasetVector, expression, rangeMode, rangeParameter);
                if (theme3d.Count > 0)
                {
                    Colors themeColors = Colors.MakeGradient(theme3d.Count, colorScheme.KeyColors.ToArray());
                    // Points get marker colors; regions and every other type, lines included, get
                    // line and fill colors, so the last two branches have the same effect.
                    if (datasetVector.Type == DatasetType.Point || datasetVector.Type == DatasetType.Point3D)
                    {
                        for (int i = 0; i < theme3d.Count; i++)
                        {
                            theme3d[i].Style.MarkerColor = themeColors[i];
                        }
                    }
                    else if (datasetVector.Type == DatasetType.Region || datasetVector.Type == DatasetType.Region3D)
                    {
                        for (int i = 0; i < theme3d.Count; i++)
                        {
                            theme3d[i].Style.LineColor = themeColors[i];
                            theme3d[i].Style.FillForeColor = themeColors[i];
                        }
                    }
                    else
                    {
                        for (int i = 0; i < theme3d.Count; i++)
                        {
                            theme3d[i].Style.LineColor = themeColors[i];
                            theme3d[i].Style.FillForeColor = themeColors[i];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            return theme3d;
        }
    }        
}
