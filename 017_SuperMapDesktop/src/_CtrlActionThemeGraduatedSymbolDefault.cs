/*
 * Thematic-map action that adds a graduated-symbol theme layer with a preset scheme for the first
 * vector layer among the active layers. Run finds that layer, MakeDefaultTheme builds the theme,
 * ArrayNewThemeLayer adds it to the map, the new layer gets a display filter built from the source
 * layer's, and the theme property panel is opened. MakeDefaultTheme chooses the expression field
 * with GetDefaultField and sizes the symbols from that field's average and maximum. Enable uses
 * the same layer lookup as Run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SuperMap.Data;
using SuperMap.Mapping;


namespace SuperMap.Desktop
{
    /// <summary>
    /// 专题制图菜单项：等级符号专题图
    /// 添加一个地图的符号专题图，使用预设的方案。
    /// </summary>
    internal class _CtrlActionThemeGraduatedSymbolDefault : CtrlAction
    {
        /// <summary>
        /// 专题制图菜单项：等级符号专题图
        /// </summary>
        public _CtrlActionThemeGraduatedSymbolDefault()
            : base()
        {
        }
        /// <summary>
        /// 专题制图菜单项：等级符号专题图
        /// </summary>
        /// <param name="caller">菜单项</param>
        /// <param name="formClass">菜单项所在的窗口应用程序接口</param>
        public _CtrlActionThemeGraduatedSymbolDefault(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// Name fragments are tried in this order, and an earlier fragment wins even if a later one
        /// matches an earlier field. Matching is by substring, so a field named TOTALVALUE matches
        /// VALUE.
        /// </summary>
        private static string[] g_predefineFiledNames = { "VALUE", "ELEV", "CODE", "AREA", "VAL", "VOL" };

        /// <summary>
        /// 获取图层的默认取值字段
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="funID"></param>
        /// <returns></returns>
        private string GetDefaultField(Layer layer, FunctionID funID)
        {
            // Ends as an empty string, never null, when no field qualifies or when an exception is
            // logged.
            string field = string.Empty;
            List<string> numFieldsFromLayer = null;

            try
            {
                // 访问图层字段
                Dictionary<string, FieldInfo> nameFieldsInfoHash = CommonToolkit.RecordsetWrap.GetJoinFieldNamesAndFieldInfo(layer);

                numFieldsFromLayer = new List<string>();
                foreach (string fieldName in nameFieldsInfoHash.Keys)
                {
                    FieldInfo fieldInfo = nameFieldsInfoHash[fieldName];
                    //选择图层上的字段时只选择数值字段一类，排除系统自带字段，排除名字段
                    string tempName = fieldName.ToUpper();
                    // Only user fields of type Double, Single, Int32 or Int16 are candidates;
                    // SMUSERID is excluded by case-insensitive name, and other numeric types such
                    // as Int64 are not considered.
                    if (fieldInfo.IsSystemField == false && tempName.Equals("SMUSERID") == false)
                    {
                        if (fieldInfo.Type == FieldType.Double
                            || fieldInfo.Type == FieldType.Single
                            || fieldInfo.Type == FieldType.Int32
                            || fieldInfo.Type == FieldType.Int16)
                        {
                            numFieldsFromLayer.Add(fieldName);
                        }
                    }
                }

                if (numFieldsFromLayer.Count > 0)
                {
                    // The outer loop runs over fragments and the inner loop over candidates,
                    // comparing both caption and name in upper case. With candidates ELEV_M and
                    // VALUE2, VALUE is tried first, so VALUE2 is chosen even though ELEV_M also
                    // matches a fragment.
                    foreach (string predeName in g_predefineFiledNames)
                    {
                        foreach (string realFieldName in numFieldsFromLayer)
                        {
                            FieldInfo fieldInfo = nameFieldsInfoHash[realFieldName];
                            string fieldCaption = fieldInfo.Caption.ToUpper();
                            string fieldInfoName = fieldInfo.Name.ToUpper();

                            if (fieldCaption.Contains(predeName) || fieldInfoName.Contains(predeName))
                            {
                                field = realFieldName;
                                break;
                            }
                        }
                        // The inner break only ends the candidate scan; this check leaves the
                        // fragment loop once a match is found.
                        if (field.Length > 0)
                        {
                            break;
                        }
                    }
                }

                // 一定要取 ，从可取的字段中直接取第一个
                if (field.Length == 0 && numFieldsFromLayer.Count > 0)
                {
                    // When no fragment matched, the first candidate in dictionary enumeration
                    // order is used.
                    field = numFieldsFromLayer[0];
                }

                // 找不到数值类型字段 ，从系统自带字段中选择一个
                if (field.Length == 0)
                {
                    // 如果是线对象，选 SMLength
                    if (layer.Dataset.Type == DatasetType.Line || layer.Dataset.Type == DatasetType.LineM || layer.Dataset.Type == DatasetType.Network)
                    {
                        // Line, LineM and Network datasets look for SMLength. FieldInfo.Name is
                        // compared case-insensitively, but the dictionary key is what gets
                        // returned.
                        foreach (string fieldName in nameFieldsInfoHash.Keys)
                        {
                            FieldInfo fieldInfo = nameFieldsInfoHash[fieldName];
                            string name = fieldInfo.Name;

                            if (name.ToLower().Equals("smlength"))
                            {
                                field = fieldName;
                                break;
                            }
                        }
                    }
                    // 如果是区对象，选 SmArea
                    else if (layer.Dataset.Type == DatasetType.Region)
                    {
                        foreach (string fieldName in nameFieldsInfoHash.Keys)
                        {
                            FieldInfo fieldInfo = nameFieldsInfoHash[fieldName];
                            string name = fieldInfo.Name;

                            if (name.ToLower().Equals("smarea"))
                            {
                                field = fieldName;
                                break;
                            }
                        }
                    }
                    // 如果是点对象，选 SMUserID
                    else
                    {
                        // Every other dataset type, not only points, ends up here and looks for
                        // SMUserID.
                        foreach (string fieldName in nameFieldsInfoHash.Keys)
                        {
                            FieldInfo fieldInfo = nameFieldsInfoHash[fieldName];
                            string name = fieldInfo.Name;

                            if (name.ToLower().Equals("smuserid"))
                            {
                                field = fieldName;
                                break;
                            }
                        }
                    }

                    // 仍未找到，选 SmID
                    if (string.IsNullOrEmpty(field))
                    {
                        // SmID is the last resort; if it is also absent, the method returns an
                        // empty string.
                        foreach (string fieldName in nameFieldsInfoHash.Keys)
                        {
                            FieldInfo fieldInfo = nameFieldsInfoHash[fieldName];
                            string name = fieldInfo.Name;

                            if (name.ToLower().Equals("smid"))
                            {
                                field = fieldName;
                                break;
                            }

                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Errors are logged under the caller's function ID and the field found so far is
                // returned.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }

            return field;
        }

        /// <summary>
        /// 建立默认制图方式
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="funID"></param>
        /// <returns></returns>
        public SuperMap.Mapping.Theme MakeDefaultTheme(SuperMap.Mapping.Layer layer, FunctionID funID)
        {
            // Null is returned only if the ThemeGraduatedSymbol constructor itself throws. A
            // failure later in the try returns the partly configured theme.
            ThemeGraduatedSymbol theme = null;

            try
            {
                theme = new ThemeGraduatedSymbol();
                string field = GetDefaultField(layer, funID);
                theme.Expression = field;
                // BaseValue is the field's average, and the maximum is used only to size the
                // symbols below.
                theme.BaseValue = CommonToolkit.LayerWrap.StatisticValue(layer, field, StatisticMode.Average);
                double maxValue = CommonToolkit.LayerWrap.StatisticValue(layer, field, StatisticMode.Max);

                double symbolSize = 60d;
                // Scaling happens only when the average and maximum share a sign and neither is
                // zero. For example, average 25 and max 100 give 25*60/100 = 15, while a zero or
                // mixed-sign product keeps 60.
                if ((theme.BaseValue * maxValue) > 0)
                {
                    symbolSize = theme.BaseValue * 60 / maxValue;
                }

                theme.PositiveStyle.MarkerSize = new Size2D(symbolSize, symbolSize);
                theme.PositiveStyle.LineColor = Color.Orange;
                // Negative values reuse the positive marker size and differ only in line colour.
                theme.NegativeStyle.MarkerSize = theme.PositiveStyle.MarkerSize;
                theme.NegativeStyle.LineColor = Color.Red;
                // Zero values get a third of the size, so a size of 15 gives 5.
                theme.ZeroStyle.MarkerSize = new Size2D(symbolSize / 3, symbolSize / 3);
                theme.ZeroStyle.LineColor = Color.Yellow;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }

            return theme;
        }

        /// <summary>
        /// 运行提供给 Kit 调用的程序
        /// </summary>
        public override void Run()
        {
            try
            {
                //记录功能使用信息
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ThemeGraduatedSymbol);
                // FunctionStart follows FunctionRun, and FunctionFailed is recorded below when no
                // theme is produced.
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.ThemeGraduatedSymbol);

                // 数据
                IFormMap formMap = Application.ActiveForm as IFormMap;
                // pLayer is not checked here; Enable keeps the item disabled whenever this same
                // lookup returns null.
                Layer pLayer = _ThemeLabelToolkit.GetFirstDatasetVectorFromActiveLayers(Application.ActiveForm as IFormMap);
                SuperMap.Mapping.Theme theme = MakeDefaultTheme(pLayer, FunctionID.ThemeGraduatedSymbol);
                // Because MakeDefaultTheme returns null only when construction fails, this branch
                // nearly always runs.
                if (null != theme)
                {
                    //默认方案直接可以用，图层已可选，不用做图层添加等判断
                    Layer layer = _ThemeToolkit.ArrayNewThemeLayer(formMap.MapControl.Map, pLayer, theme, FunctionID.ThemeGraduatedSymbol);
                    // Built from the source layer's DisplayFilter, so both layers filter with the
                    // same query parameters.
                    layer.DisplayFilter = new QueryParameter(pLayer.DisplayFilter);
                    formMap.MapControl.Map.Refresh();
                    _ThemeToolkit.ShowThemeProperty(formMap, layer, FunctionID.ThemeGraduatedSymbol);
                }
                else
                {
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ThemeGraduatedSymbol);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ThemeGraduatedSymbol);
            }
        }

        /// <summary>
        /// 系统需自动调用该方法来判定某一菜单项是否可用。
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool enable = false;

            try
            {
                Layer pLayer = _ThemeLabelToolkit.GetFirstDatasetVectorFromActiveLayers(Application.ActiveForm as IFormMap);

                // Enabled when the lookup Run uses returns a layer; any exception leaves the item
                // disabled.
                enable = (null != pLayer);
            }
            catch { }

            return enable;
        }
    }
}
