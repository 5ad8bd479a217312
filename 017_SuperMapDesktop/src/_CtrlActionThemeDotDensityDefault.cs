/*
 * Builds a default dot-density theme for the first region layer among the map's active layers and
 * displays it. Run finds the layer with GetFirstRegionDatasetFromActiveLayers. MakeDefaultTheme
 * fills the theme with a field from GetDefaultField, an orange style and a per-dot value. The
 * result is added as a theme layer that takes the source layer's display filter, and then the
 * theme property dialog opens. Enable uses the same layer search, so the command is available only
 * when such a layer exists.
 */
using System;
using System.Collections.Generic;

using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.UI;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Controls;
using System.Drawing;

namespace SuperMap.Desktop
{
    internal class _CtrlActionThemeDotDensityDefault : CtrlAction
    {
        /// <summary>
        /// Keywords matched against upper-cased field names and captions. Array order is the
        /// priority, so a field containing VALUE beats one containing only ELEV, whatever order the
        /// fields are in.
        /// </summary>
        private static string[] g_predefineFiledNames = { "VALUE", "ELEV", "CODE", "AREA", "VAL", "VOL" };

        /// <summary>
        /// Divisor for the per-dot value, so the feature holding the maximum field value gets about
        /// this many dots.
        /// </summary>
        private const double g_defaultMaxDotCount = 1000;

        public _CtrlActionThemeDotDensityDefault()
        {
        }

        public _CtrlActionThemeDotDensityDefault(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// The dot field is chosen in tiers. First comes a non-system Int16, Int32, Single or
        /// Double field other than SMUSERID whose name or caption contains a keyword. Next comes
        /// the first such numeric field, then SmArea, then SmUserID, and finally the
        /// table-qualified ID field. For example, numeric fields POP and ELEV_M yield ELEV_M
        /// through the ELEV keyword. If no keyword matches, POP is returned instead. Errors are
        /// logged, and whatever was chosen so far, possibly empty, is returned.
        /// </summary>
        public string GetDefaultField(Layer layer)
        {
            string fieldName = string.Empty;
            try
            {
                Dictionary<string, FieldInfo> dicNameToInfo = CommonToolkit.RecordsetWrap.GetJoinFieldNamesAndFieldInfo(layer);
                List<string> numericFieldNames = new List<string>();
                // 首先找出所有的数值字段名称--排除系统字段
                foreach (string fn in dicNameToInfo.Keys)
                {
                    FieldInfo fInfo = dicNameToInfo[fn];
                    string name = fInfo.Name.ToUpper();
                    if (fInfo.IsSystemField == false && !name.Equals("SMUSERID"))
                    {
                        if (fInfo.Type == FieldType.Int16
                            || fInfo.Type == FieldType.Int32
                            || fInfo.Type == FieldType.Double
                            || fInfo.Type == FieldType.Single)
                        {
                            numericFieldNames.Add(fn);
                        }
                    }
                }
                // 查找带有特定关键字的域
                if (numericFieldNames.Count > 0)
                {
                    // Keywords are the outer loop so that keyword priority decides the match. The
                    // inner break keeps the first field found for a keyword, and the outer break
                    // stops once a name is set.
                    foreach (string item in g_predefineFiledNames)
                    {
                        foreach (string fn in numericFieldNames)
                        {

                            FieldInfo fInfo = dicNameToInfo[fn];
                            string cation = fInfo.Caption.ToUpper();
                            string name = fInfo.Name.ToUpper();
                            if (cation.Contains(item) || name.Contains(item))
                            {
                                fieldName = fn;
                                break;
                            }
                        }
                        if (fieldName.Length > 0)
                        {
                            break;
                        }
                    }
                }
                // SmArea, SmUserID and the ID field are tried only when no numeric field exists at
                // all. Those lookups search every field, including the ones filtered out above.
                if (fieldName.Length == 0 && numericFieldNames.Count > 0)
                {
                    fieldName = numericFieldNames[0];//选取第一个
                }
                else if (fieldName.Length == 0)
                    if (!string.IsNullOrEmpty(TryGetFullFieldName(dicNameToInfo, "SmArea")))
                    {
                        fieldName = TryGetFullFieldName(dicNameToInfo, "SmArea");
                    }
                    else if (!string.IsNullOrEmpty(TryGetFullFieldName(dicNameToInfo, "SmUserID")))
                    {
                        fieldName = TryGetFullFieldName(dicNameToInfo, "SmUserID");
                    }
                    else
                    {
                        string smIdfieldName = (layer.Dataset as DatasetVector).FieldInfos.GetFieldNameBySign(FieldSign.ID);
                        // Joins the table name and the ID field name with a dot, so table T and ID
                        // field F give "T.F".
                        fieldName = ((layer.Dataset as DatasetVector).TableName) + "." + smIdfieldName;
                    }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return fieldName;
        }


        /// <summary>
        /// Compares FieldInfo.Name without regard to case but returns the dictionary key; the
        /// result is empty when nothing matches.
        /// </summary>
        private string TryGetFullFieldName(Dictionary<string, FieldInfo> fieldInfos, string fieldName)
        {
            string fullName = string.Empty;
            try
            {

                foreach (string fn in fieldInfos.Keys)
                {
                    FieldInfo fInfo = fieldInfos[fn];
                    if (string.Compare(fInfo.Name, fieldName, true) == 0)
                    {
                        fullName = fn;
                        break;
                    }
                }


            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return fullName;
        }

        /// <summary>
        /// Orange line colour and a 2 by 2 marker size; all other GeoStyle settings keep their
        /// defaults.
        /// </summary>
        private GeoStyle MakeDefaultGeoStyle()
        {
            GeoStyle geoStyle = new GeoStyle();
            geoStyle.LineColor = Color.Orange;
            geoStyle.MarkerSize = new Size2D(2, 2);
            return geoStyle;
        }

        /// <summary>
        /// 构造一个默认规则密度专题图
        /// </summary>
        /// <param name="layer">作为操作对象的图层</param>
        /// <returns>规则密度图对象</returns>
        public SuperMap.Mapping.Theme MakeDefaultTheme(SuperMap.Mapping.Layer layer, FunctionID funID)
        {
            // Returns null only if constructing the theme throws; a later failure is logged and
            // the partly configured theme is still returned. The per-dot value is the field's
            // maximum divided by 1000, so a maximum of 50000 makes each dot stand for 50.
            ThemeDotDensity themeDotDensity = null;
            try
            {
                themeDotDensity = new ThemeDotDensity();
                // 选择一个合适的数值字段作为专题图专题值
                string fieldName = GetDefaultField(layer);

                themeDotDensity.DotExpression = fieldName;
                //设定风格
                themeDotDensity.Style = MakeDefaultGeoStyle();
                // 设定默认点代表的数量
                themeDotDensity.Value = CommonToolkit.LayerWrap.StatisticValue(layer, themeDotDensity.DotExpression, StatisticMode.Max) / g_defaultMaxDotCount;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            return themeDotDensity;
        }

        /// <summary>
        /// 构造专题图并执行显示
        /// </summary>
        public override void Run()
        {
            try
            {
                // Run and start are reported before any work. FunctionFailed is reported only when
                // no theme comes back, while exceptions are only logged.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ThemeDotDensityDefault);
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.ThemeDotDensityDefault);

                IFormMap formMap = Application.ActiveForm as IFormMap;
                Layer layerDefault = GetFirstRegionDatasetFromActiveLayers();
                Theme therDefault = MakeDefaultTheme(layerDefault, FunctionID.ThemeDotDensityDefault);

                if (therDefault != null)
                {
                    // 执行构造并显示
                    Layer layer = _ThemeToolkit.ArrayNewThemeLayer(formMap.MapControl.Map, layerDefault, therDefault, FunctionID.ThemeDotDensityDefault);

                    // Builds a QueryParameter from the source layer's display filter, so the theme
                    // layer shows the same subset of features.
                    layer.DisplayFilter = new QueryParameter(layerDefault.DisplayFilter);
                    formMap.MapControl.Map.Refresh();

                    // 显示专题图属性对话框
                    _ThemeToolkit.ShowThemeProperty(formMap, layer, FunctionID.ThemeDotDensityDefault);
                }
                else
                {
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ThemeDotDensityDefault);
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ThemeDotDensityDefault);
            }
        }

        /// <summary>
        /// 从当前活动图层搜索矢量图层， 目标分析时只使用区域数据--一条线的区域面积为0
        /// </summary>
        /// <returns>第一个不为null的数据集返回，否则返回null</returns>
        private Layer GetFirstRegionDatasetFromActiveLayers()
        {
            // Takes the first active layer, in ActiveLayers order, whose dataset is a vector
            // region dataset. Any exception, such as the null reference when the active form is
            // not a map, leaves the result null.
            Layer layerFound = null;

            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                Layer[] layers = formMap.ActiveLayers;
                foreach (Layer layer in layers)
                {
                    if (layer.Dataset != null && layer.Dataset is DatasetVector && layer.Dataset.Type == DatasetType.Region)
                    {
                        layerFound = layer;
                        break;
                    }
                }
            }
            catch
            {
            }
            return layerFound;
        }



        /// <summary>
        /// Checks if this action can be run.
        /// </summary>
        /// <returns>True if this method is enabled to use, false if dinsabled.</returns>
        public override bool Enable()
        {
            bool found = false;
            try
            {
                // Repeats the layer search that Run uses, so the command is disabled whenever Run
                // would find no region layer.
                found = GetFirstRegionDatasetFromActiveLayers() != null;
            }
            catch
            {
            }
            return found;
        }


    }
}
