/*
 * Builds a default statistical chart theme for the first vector layer among the active map layers.
 * GetDefaultGraphField picks one field by matching names against a fixed keyword list and checking
 * its unique-value count, with several fallbacks. MakeDefaultThemeGraph wraps that field in a
 * single-item 3D pie chart theme. Run sizes the charts from the current map view, adds the theme
 * layer and opens its properties, or reports failure when no theme could be made. Enable allows
 * the command only when such a vector layer is found.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 默认统计专题图
    /// </summary>
    internal class _CtrlActionThemeGraphUniformDefault : CtrlAction
    {
        // 预定义的候选字段名
        private static string[] g_predefineFiledNames = new string[] { "VALUE", "ELEV", "AREA", "CODE", "CLASS" };

        public _CtrlActionThemeGraphUniformDefault()
            : base()
        {
        }

        public _CtrlActionThemeGraphUniformDefault(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public FieldInfoEx GetDefaultGraphField(Layer layer, FunctionID funID)
        {
            string fieldName = string.Empty;
            Recordset recordset = null;
            // The field list is taken before the try block, so the lookup by name at the end runs
            // even when reading the recordset failed.
            FieldInfoExCollection fieldInfos = CommonToolkit.RecordsetWrap.GetJoinFieldInfoExCollection(layer);
            try
            {
                recordset = CommonToolkit.RecordsetWrap.GetJoinRecordset(layer, true);

                List<string> numCaptions = new List<string>();
                List<string> textCaptions = new List<string>();
                List<FieldType> numTypes = new List<FieldType>();
                numTypes.Add(FieldType.Byte);
                numTypes.Add(FieldType.Int16);
                numTypes.Add(FieldType.Int32);
                numTypes.Add(FieldType.Single);
                numTypes.Add(FieldType.Double);
                // Keywords are tried in order. Each is matched case-insensitively as a substring
                // of the upper-cased full field name.
                foreach (var item in g_predefineFiledNames)
                {
                    var queryParameter = recordset.GetQueryParameter();

                    for (int i = 0; i < fieldInfos.Count; i++)
                    {
                        var fieldInfo = fieldInfos[i].FieldInfo;
                        var fieldCaption = fieldInfos[i].FullName;

                        //排除系统字段
                        if (!fieldInfo.IsSystemField && fieldCaption.ToUpper().Contains(item))
                        {
                            // Every non-system field whose name contains the keyword is kept as a
                            // fallback, whatever its type. The first one whose unique values stay
                            // within the limit for this function is chosen at once and ends both
                            // loops.
                            numCaptions.Add(fieldCaption);
                            if (_ThemeToolkit.ThemeUniqueItemsUnOverMax(recordset.Dataset, fieldCaption, queryParameter.JoinItems, funID))
                            {
                                fieldName = fieldCaption;
                                break;
                            }
                        }
                        else if (textCaptions.Count == 0 && !fieldInfo.IsSystemField && !fieldCaption.ToLower().Equals("smuserid") && numTypes.Contains(fieldInfo.Type))
                        {
                            // This collects at most one field overall: the first numeric
                            // non-system field, other than SmUserID, whose name lacks the current
                            // keyword. For fields POP (Int32) and AREA_KM, the first keyword pass
                            // stores POP here, and the AREA pass then adds AREA_KM to numCaptions.
                            textCaptions.Add(fieldCaption);
                        }
                    }

                    //已确定合适的unique字段
                    if (fieldName.Length > 0)
                    {
                        break;
                    }
                }

                // Fallback order when no keyword field passed the unique-value check: first the
                // first keyword-matched field, then the numeric field from above. After that comes
                // a field whose name contains SmUserID (case-sensitive), then the first field of
                // any kind.
                if (fieldName == string.Empty)
                {
                    if (numCaptions.Count > 0)
                    {
                        fieldName = numCaptions[0];
                    }
                    else if (textCaptions.Count > 0)
                    {
                        fieldName = textCaptions[0];
                    }
                    else
                    {
                        foreach (FieldInfoEx fieldInfoEx in fieldInfos)
                        {
                            string caption = fieldInfoEx.FullName;
                            if (caption.IndexOf("SmUserID") != -1)
                            {
                                fieldName = caption;
                                break;
                            }
                        }
                        // 第一个
                        if (string.IsNullOrEmpty(fieldName) && fieldInfos.Count > 0)
                        {
                            fieldName = fieldInfos[0].FullName;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            finally
            {
                // The recordset is disposed on every path, including when field selection threw.
                if (recordset != null)
                {
                    recordset.Dispose();
                    recordset = null;
                }
            }
            return fieldInfos[fieldName];
        }

        /// <summary>
        /// 构造一个默认的统计专题图对象
        /// </summary>
        public ThemeGraph MakeDefaultThemeGraph(Layer layer, FunctionID funID)
        {
            ThemeGraph themeGraph = null;
            try
            {
                FieldInfoEx fieldInfoEx = GetDefaultGraphField(layer, funID);

                if (fieldInfoEx != null && !string.IsNullOrEmpty(fieldInfoEx.FullName))
                {
                    themeGraph = new ThemeGraph();
                    ThemeGraphItem themeGraphItem = new ThemeGraphItem();
                    themeGraphItem.GraphExpression = fieldInfoEx.FullName;
                    themeGraphItem.Caption = fieldInfoEx.Caption;
                    // The fill color is the first entry of a one-color gradient made from the key
                    // colors of the scheme at position 21 in the full scheme list.
                    themeGraphItem.UniformStyle.FillForeColor = Colors.MakeGradient(1, Desktop.UI.ComboBoxColorScheme.GetAllColorSchemes()[21].KeyColors.ToArray())[0];
                    themeGraph.Add(themeGraphItem);
                    themeGraph.GraphType = ThemeGraphType.Pie3D;
                    themeGraph.IsFlowEnabled = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            return themeGraph;
        }

        public override void Run()
        {
            try
            {
                FunctionID funID = FunctionID.ThemeGraphDefault;
                Application.ActiveApplication.UserInfoManage.FunctionRun(funID);
                Application.ActiveApplication.UserInfoManage.FunctionStart(funID);
                IFormMap formMap = Application.ActiveForm as IFormMap;
                Layer layer = _ThemeLabelToolkit.GetFirstDatasetVectorFromActiveLayers(formMap);
                ThemeGraph themeGraph = MakeDefaultThemeGraph(layer, funID);

                if (themeGraph != null)
                {
                    // 以地图控件宽度的五分之一对应的地图距离作为最大统计图尺寸
                    Point firstPoint = new Point(0, 0);
                    // Both points are map-control pixels, and the second lies width/5 pixels below
                    // the first. Their distance after PixelToMap becomes the largest chart size in
                    // map units. For example, a 1000-pixel-wide control gives 200 pixels, and at
                    // 0.5 map units per pixel that is MaxGraphSize 100 and BarWidth 10.
                    Point secondPoint = new Point(0, formMap.MapControl.Size.Width / 5);
                    Point2D firstPoint2D = formMap.MapControl.Map.PixelToMap(firstPoint);
                    Point2D secondPoint2D = formMap.MapControl.Map.PixelToMap(secondPoint);

                    themeGraph.MaxGraphSize = Math.Sqrt(Math.Pow((secondPoint2D.X - firstPoint2D.X), 2) + Math.Pow((secondPoint2D.Y - firstPoint2D.Y), 2));
                    themeGraph.BarWidth = themeGraph.MaxGraphSize / 10;
                    // Extremes are computed over the layer's dataset with its join items, after
                    // the size limits are set.
                    themeGraph.CalculateExtremum(layer.Dataset, CommonToolkit.LayerWrap.GetJoinItems(layer));

                    Layer graphLayer = _ThemeToolkit.ArrayNewThemeLayer(formMap.MapControl.Map, layer, themeGraph, funID);
                    // The new chart layer gets a QueryParameter built from the source layer's
                    // display filter.
                    graphLayer.DisplayFilter = new QueryParameter(layer.DisplayFilter);
                    formMap.MapControl.Map.Refresh();
                    // 打开属性专题表
                    _ThemeToolkit.ShowThemeProperty(formMap, graphLayer, funID);
                }
                else
                {
                    // A null theme means no usable field was found or building threw, so the run
                    // is reported as failed.
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(funID);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ThemeGraphDefault);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // Any exception while looking for a layer is swallowed and leaves the command
                // disabled.
                enable = _ThemeLabelToolkit.GetFirstDatasetVectorFromActiveLayers(Application.ActiveForm as IFormMap) != null;
            }
            catch
            {
            }
            return enable;
        }
    }
}
