/*
 * Builds a unique-values theme in one click for the first vector layer among the active layers.
 * The field comes from the layer's dataset with its join items applied. First choice is a
 * non-system field whose upper-cased name contains a predefined fragment, tried fragment by
 * fragment; then any non-system field; then any system field. Each candidate counts only if
 * _ThemeToolkit.ThemeUniqueItemsUnOverMax returns true for it. The chosen name is mapped through
 * the join field table, a theme is made with the DefaultGrid color scheme, and Run adds it as a
 * theme layer sharing the source layer's display filter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class _CtrlActionThemeUniqueDefault : CtrlAction
    {
        public _CtrlActionThemeUniqueDefault()
        {
        }

        public _CtrlActionThemeUniqueDefault(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// Opens a recordset over the layer's dataset with its join items and delegates the choice
        /// to the recordset overload. The recordset is disposed in finally, and any exception
        /// yields an empty string without logging.
        /// </summary>
        public string GetDefaultLabelField(Layer layer, FunctionID funID)
        {
            string strField = string.Empty;

            DatasetVector datasetVector = layer.Dataset as DatasetVector;
            Recordset recordset = null;
            try
            {
                JoinItems joinItems = CommonToolkit.LayerWrap.GetJoinItems(layer);
                List<string> addFieldNames = null;
                recordset = CommonToolkit.RecordsetWrap.GetJoinRecordset(datasetVector, false, joinItems, out addFieldNames);
            	strField = GetDefaultLabelField(recordset, funID);
            }
            catch
            {
            }
            finally
            {
                if (recordset != null)
                {
                    recordset.Dispose();
                }
            }

            return strField;
        }



        /// <summary>
        /// Returns an empty string when no field passes or when an exception occurs, which is
        /// logged under funID.
        /// </summary>
        public string GetDefaultLabelField(Recordset recordset, FunctionID funID)
        {
            string strField = string.Empty;
            try
            {
                QueryParameter queryParam = recordset.GetQueryParameter();
                JoinItems joinItems = queryParam.JoinItems;
                FieldInfos fieldInfos = recordset.GetFieldInfos();
                // The outer loop runs over fragments, so fragment order decides priority. Given
                // fields NAME_ID and GB_CODE, fragment GB is tried before ID, so GB_CODE wins even
                // though NAME_ID comes first in the schema.
                for (int j = 0; j < g_predefineFiledNames.Length; j++)
                {
                    string strFiledUpper = g_predefineFiledNames[j];
                    for (int i = 0; i < fieldInfos.Count; i++)
                    {
                        if (fieldInfos[i].IsSystemField)
                        {
                            continue;
                        }

                        // Matching is by substring on the upper-cased name, so fragment ID also
                        // matches a field such as WIDTH.
                        if (fieldInfos[i].Name.ToUpper().Contains(strFiledUpper)
                            && _ThemeToolkit.ThemeUniqueItemsUnOverMax(recordset.Dataset, fieldInfos[i].Name, joinItems, funID))
                        {
                            strField = fieldInfos[i].Name;
                            break;
                        }
                    }

                    if (strField.Length > 0)
                    {
                        break;
                    }
                }

                // Second pass: the first non-system field in schema order that passes the check.
                if (strField.Length == 0)
                {
                    for (int i = 0; i < fieldInfos.Count; i++)
                    {
                        if (fieldInfos[i].IsSystemField)
                        {
                            continue;
                        }

                        if (_ThemeToolkit.ThemeUniqueItemsUnOverMax(recordset.Dataset, fieldInfos[i].Name, joinItems, funID))
                        {
                            strField = fieldInfos[i].Name;
                            break;
                        }
                    }

                    // Last resort: system fields, in schema order.
                    if (strField.Length == 0)
                    {
                        for (int i = 0; i < fieldInfos.Count; i++)
                        {
                            if (fieldInfos[i].IsSystemField == false)
                            {
                                continue;
                            }

                            if (_ThemeToolkit.ThemeUniqueItemsUnOverMax(recordset.Dataset, fieldInfos[i].Name, joinItems, funID))
                            {
                                strField = fieldInfos[i].Name;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception,funID);
                return strField;
            }
            return strField;
        }

        /// <summary>
        /// Returns null when no field is chosen, when the mapped name is empty, or on a logged
        /// error. In the first two cases a message box tells the user.
        /// </summary>
        public ThemeUnique MakeDefaultThemeUnique(Layer layer, FunctionID funID)
        {
            ThemeUnique theme = null;
            Recordset recordset = null;
            try
            {
                DatasetVector dataset = layer.Dataset as DatasetVector;
                JoinItems joins = CommonToolkit.LayerWrap.GetJoinItems(layer);
                string strField = GetDefaultLabelField(layer, funID);
                if (!string.IsNullOrWhiteSpace(strField))
                {
                    // If the chosen name equals the Name of a FieldInfo in the join table, that
                    // entry's key replaces it, so the theme refers to the joined field by its key.
                    Dictionary<string, FieldInfo> joinNames = CommonToolkit.RecordsetWrap.GetJoinFieldNamesAndFieldInfo(layer);
                    foreach (var fieldName in joinNames)
                    {
                        if (fieldName.Value.Name.Equals(strField))
                        {
                            strField = fieldName.Key.ToString();
                            break;
                        }
                    }

                    if (strField.Length > 0)
                    {
                        // A negative index from GetColorSchemeIndexByName is clamped to 0, so the
                        // first scheme from GetAllColorSchemes is then used.
                        int index = Math.Max(ColorSchemeManager.Manager.GetColorSchemeIndexByName("DefaultGrid"), 0);
                        theme = _ThemeToolkit.MakeDefaultThemeUnique(dataset, strField, ComboBoxColorScheme.GetAllColorSchemes()[index], joins,funID);
                    }
                    else
                    {
                        MessageBox.Show(CoreResources.String_DatasetMakeThemeUniqueFailed, SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    if(recordset!=null)
                    {
                        recordset.Dispose();
                    }
                    string strText = string.Format(MapViewResources.String_FieldNullMakeTheme, dataset.Name, dataset.Datasource.Alias);
                    MessageBox.Show(strText, SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception,funID);
            }
            finally
            {
                if (recordset != null)
                {
                    recordset.Dispose();
                }
            }
            return theme;
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ThemeUniqueWithOneClick);
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.ThemeUniqueWithOneClick);

                m_count++;

                IFormMap formMap = Application.ActiveForm as IFormMap;
                // If no vector layer is found, MakeDefaultThemeUnique fails on the null layer,
                // logs the exception and returns null, so FunctionFailed is reported.
                Layer layer = _ThemeLabelToolkit.GetFirstDatasetVectorFromActiveLayers(formMap);
                ThemeUnique theme = this.MakeDefaultThemeUnique(layer,FunctionID.ThemeUniqueWithOneClick);

                if (theme != null)
                {
                    Layer themeLayer = _ThemeToolkit.ArrayNewThemeLayer(formMap.MapControl.Map, layer, theme,FunctionID.ThemeUniqueWithOneClick);
                    // The theme layer gets a new QueryParameter built from the source layer's
                    // display filter, so both layers show the same records.
                    themeLayer.DisplayFilter = new QueryParameter(layer.DisplayFilter);
                    formMap.MapControl.Map.Refresh();
                    _ThemeToolkit.ShowThemeProperty(formMap, themeLayer, FunctionID.ThemeUniqueWithOneClick);
                }
                else
                {
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ThemeUniqueWithOneClick);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ThemeUniqueWithOneClick);
            }
        }

        /// <summary>
        /// Enabled exactly when the active form yields a first vector layer; any exception disables
        /// it.
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                Layer layer = _ThemeLabelToolkit.GetFirstDatasetVectorFromActiveLayers(formMap);
                enable = layer != null;
            }
            catch
            {
            }
            return enable;
        }

        /// <summary>
        /// Name fragments in priority order for the first pass of field choice. They must be upper
        /// case because field names are upper-cased before matching.
        /// </summary>
        private static string[] g_predefineFiledNames = new string[] { "SMUSERID", "GB", "ID", "CODE", "COVERAGE" };
        private static int m_count = 0;
    }
}
