/*
 * Creates a default range theme for the first vector layer among the active layers and adds it to
 * the map. Run finds that layer, and MakeDefaultThemeRange picks a field by calling
 * GetDefaultField on a recordset that includes join fields. It then maps a join field name to its
 * replacement and builds the theme from the saved mode, count and a fixed color scheme.
 * GetDefaultField prefers numeric, non-system fields whose names contain a predefined keyword and
 * hold at least one non-null value; CheckFieldValuesEmpty tests for such a value. The mode, count
 * and keyword list are static, shared by all instances.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    internal class _CtrlActionThemeRangeDefault : CtrlAction
    {
        // 保存上次产生渐变专题图的公共数据,为下次产生默认渐变专题图服务
        private static RangeMode g_defaultRangeMethod = RangeMode.EqualInterval;
        /// <summary>
        /// Number of ranges passed to _ThemeToolkit.MakeDefaultThemeRange, shared by all instances.
        /// </summary>
        private static int g_defaultRangeCount = 6;
        // 保存专题图中，想要默认设置的属性表字段
        private static string[] g_predefineFiledNames = new string[] { "VALUE", "ELEV", "AREA", "CODE", "CLASS" };

        public _CtrlActionThemeRangeDefault()
        { }
        public _CtrlActionThemeRangeDefault(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        public string GetDefaultField(Recordset recordset)
        {
            string result = string.Empty;
            try
            {
                FieldInfos fieldInfos = recordset.GetFieldInfos();

                List<FieldInfo> fieldList = new List<FieldInfo>();

                // Only these numeric types qualify for the keyword match and for the fallback
                // field collected during the scan.
                List<FieldType> fieldTypeList = new List<FieldType>();
                fieldTypeList.Add(FieldType.Byte);
                fieldTypeList.Add(FieldType.Int16);
                fieldTypeList.Add(FieldType.Int32);
                fieldTypeList.Add(FieldType.Single);
                fieldTypeList.Add(FieldType.Double);

                QueryParameter queryParameter = recordset.GetQueryParameter();
                JoinItems joinItems = queryParameter.JoinItems;

                //在g_filedName中找首先设置为默认的属性字段
                foreach (string filedName in g_predefineFiledNames)
                {
                    // Keywords are tried in list order, so a field matching VALUE wins over one
                    // matching ELEV. Matching is a case-insensitive substring test: a field named
                    // "Elevation" matches ELEV.
                    for (int i = 0; i < fieldInfos.Count; i++)
                    {
                        if (!fieldInfos[i].IsSystemField && fieldInfos[i].Name.ToUpper().Contains(filedName)
                            && fieldTypeList.Contains(fieldInfos[i].Type))
                        {
                            if (!this.CheckFieldValuesEmpty(recordset.Dataset, fieldInfos[i].Name, joinItems))
                            {
                                result = fieldInfos[i].Name;
                            }
                            // The first field matching a keyword ends the scan for that keyword
                            // even when all its values are null; the next keyword is then tried.
                            break;
                        }
                        else
                        {
                            // While scanning, the first numeric non-system field other than
                            // SmUserID that holds a non-null value is kept as a fallback.
                            // fieldList never holds more than one entry, and each candidate costs
                            // one dataset query.
                            if (0 == fieldList.Count &&
                                !fieldInfos[i].IsSystemField &&
                                !fieldInfos[i].Name.ToLower().Equals("smuserid") &&
                                fieldTypeList.Contains(fieldInfos[i].Type))
                            {
                                if (!this.CheckFieldValuesEmpty(recordset.Dataset, fieldInfos[i].Name, joinItems))
                                {
                                    fieldList.Add(fieldInfos[i]);
                                }
                            }
                        }
                    }
                    if (result.Length > 0)
                    {
                        break;
                    }
                }

                // Fallback order when no keyword field has data: the kept numeric field, then
                // SmArea, then SmUserID, then the first field of any type. With no fields at all,
                // or after an exception, the result stays empty.
                if (string.Empty == result)
                {
                    if (fieldList.Count > 0)
                        result = fieldList[0].Name;
                    else if (-1 != fieldInfos.IndexOf("SmArea"))
                        result = "SmArea";
                    else if (-1 != fieldInfos.IndexOf("SmUserID"))
                        result = "SmUserID";
                    else if (fieldInfos.Count > 0)
                        result = fieldInfos[0].Name;
                }
            }
            catch { }

            return result;
        }

        /// <summary>
        /// Returns true when no record has a non-null value for strName. The query uses the same
        /// join items, so joined fields can be tested too. The temporary recordset is disposed in
        /// finally, and an exception from Query goes on to the caller.
        /// </summary>
        private bool CheckFieldValuesEmpty(DatasetVector dataset, string strName, JoinItems joinItems)
        {
            Recordset recordsetTemp = null;
            bool bFlag = true;

            try
            {
                QueryParameter queryParameter = new QueryParameter();
                queryParameter.ResultFields = new string[] { strName };
                queryParameter.AttributeFilter = string.Format("{0} is not null", strName);
                queryParameter.JoinItems = joinItems;

                recordsetTemp = dataset.Query(queryParameter);
                bFlag = recordsetTemp.RecordCount <= 0;
            }
            finally
            {
                if (null != recordsetTemp)
                {
                    recordsetTemp.Dispose();
                    recordsetTemp = null;
                }
            }
            return bFlag;
        }

        /// <summary>
        /// 产生默认的ThemeRange
        /// </summary>
        public ThemeRange MakeDefaultThemeRange(Layer layer, FunctionID funID)
        {
            ThemeRange result = null;
            Recordset recordset = null;
            try
            {
                JoinItems joinItems = CommonToolkit.LayerWrap.GetJoinItems(layer);
                Dictionary<string, string> joinFieldPair = null;
                // joinFieldPair maps names as they appear in this joined recordset to the names
                // that replace them below.
                recordset = CommonToolkit.RecordsetWrap.GetJoinRecordset(layer.Dataset as DatasetVector, false, joinItems, out joinFieldPair);
                
                string field = GetDefaultField(recordset);
                
                int index = recordset.GetFieldInfos().IndexOf(field);
                // When the chosen field is not found in the recordset, the name lookup is skipped.
                // Otherwise the comparison ignores case and stops at the first match.
                if (index >= 0)
                {
                    // 这里判断一下选择属性字段，如果为关联字段转换为实际的name
                    foreach (string key in joinFieldPair.Keys)
                    {
                        if (field.Equals(key, System.StringComparison.OrdinalIgnoreCase))
                        {
                            field = joinFieldPair[key];
                            break;
                        }
                    }
                }

                // Disposed before the theme is built, and set to null so finally does not dispose
                // it again; finally still covers an exception thrown earlier.
                if (null != recordset)
                {
                    recordset.Dispose();
                    recordset = null;
                }

                DatasetVector dataset = layer.Dataset as DatasetVector;
                // Uses the static mode and count, the color scheme at fixed index 21 and the 0.1
                // argument, all passed through unchanged.
                result = _ThemeToolkit.MakeDefaultThemeRange(dataset, field, g_defaultRangeMethod, g_defaultRangeCount,
                    SuperMap.Desktop.UI.ComboBoxColorScheme.GetAllColorSchemes()[21], joinItems, 0.1, funID);
                return result;
            }
            catch (System.Exception ex)
            {
                // On any exception the error is logged under funID and null is returned.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            finally
            {
                if (null != recordset)
                {
                    recordset.Dispose();
                }
            }
            return result;
        }

        public override void Run()
        {
            try
            {
                // 1. 事件记录日志
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ThemeCreateRangeDefault);
                // Records the function run and start; a null theme below is reported as
                // FunctionFailed.
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.ThemeCreateRangeDefault);
                // 2. 执行命令
                // 2.1 转换参数，便于复杂功能的处理
                IFormMap formMap = Application.ActiveForm as IFormMap;
                // If no vector layer is found, layer is null, and MakeDefaultThemeRange logs the
                // resulting exception and returns null.
                Layer layer = _ThemeLabelToolkit.GetFirstDatasetVectorFromActiveLayers(formMap);
                // 2.2 执行具体的操作
                ThemeRange themeRange = MakeDefaultThemeRange(layer, FunctionID.ThemeCreateRangeDefault);
                if (null != themeRange)
                {
                    Layer themeLayer = _ThemeToolkit.ArrayNewThemeLayer(formMap.MapControl.Map,
                        layer, themeRange, FunctionID.ThemeCreateRangeDefault);
                    // The new theme layer gets a QueryParameter built from the source layer's
                    // display filter.
                    themeLayer.DisplayFilter = new QueryParameter(layer.DisplayFilter);

                    // The map is refreshed before the theme property panel is shown.
                    formMap.MapControl.Map.Refresh();

                    _ThemeToolkit.ShowThemeProperty(formMap, themeLayer, FunctionID.ThemeCreateRangeDefault);
                }
                else
                {
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ThemeCreateRangeDefault);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ThemeCreateRangeDefault);
            }
        }

        public override bool Enable()
        {
            bool result = false;

            try
            {
                // Enabled exactly when a vector layer can be found among the active layers; any
                // exception disables it.
                result = null != _ThemeLabelToolkit.GetFirstDatasetVectorFromActiveLayers(Application.ActiveForm as IFormMap);
            }
            catch { }

            return result;
        }
    }
}
