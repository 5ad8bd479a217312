/*
 * Helpers for building label themes: picking a default label field, building a default text style,
 * and finding the first usable vector layer among a map form's active layers. The field pickers
 * scan names against a keyword list in priority order. If no keyword matches, they fall back to
 * the first ordinary field, then SmUserID, then the first field. The text style helpers set fixed
 * defaults. The layer finders return null when nothing qualifies. The field and style helpers log
 * the exceptions they catch, while the layer finders swallow them.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Mapping;
using System.Windows.Forms;
using System.Drawing;

namespace SuperMap.Desktop
{
    internal class _ThemeLabelToolkit
    {
        /// <summary>
        /// Keywords in priority order. A field matches when its upper-cased name contains the
        /// keyword, so an earlier keyword wins even if a later keyword fits an earlier field.
        /// </summary>
        private static string[] g_predefineFiledNames = { "CITYNAME", "NAME", "CAPITAL", "COUNTRY", "CITY", "PROVINCE", "TEXT", "CAPTION", "VALUE", "ELEV", "CODE", "COVERAGE", "COVERAGE_ID" };
        /// <summary>
        /// Get the default label field name from recordset
        /// </summary>
        /// <param name="recordset"></param>
        /// <returns></returns>
        public static string GetDefaultLabelField(Recordset recordset)
        {
            string defaultFieldName = string.Empty;
            try
            {
                // Keyword order outranks field order. For fields CITY and NAME_EN, keyword
                // CITYNAME matches neither, then NAME matches NAME_EN, which is chosen even though
                // CITY comes first.
                FieldInfos fieldInfos = recordset.GetFieldInfos();
                List<FieldInfo> notContainChineseFieldInfos = new List<FieldInfo>();
                foreach (string strFiledName in g_predefineFiledNames)
                {
                    for (int i = 0; i < fieldInfos.Count; ++i)
                    {
                        // System fields are never keyword matches, even when their names contain a
                        // keyword.
                        if (!fieldInfos[i].IsSystemField && fieldInfos[i].Name.ToUpper().Contains(strFiledName))
                        {
                            defaultFieldName = fieldInfos[i].Name;
                            break;
                        }
                        else
                        {
                            // The Count check keeps at most one fallback: the first non-system
                            // field that failed a keyword test and is not named SmUserID in any
                            // letter case.
                            if (notContainChineseFieldInfos.Count == 0 && !fieldInfos[i].IsSystemField && !fieldInfos[i].Name.ToLower().Equals("smuserid"))
                            {
                                notContainChineseFieldInfos.Add(fieldInfos[i]);
                            }
                        }
                    }
                    // Once a keyword has matched, later keywords are not tried.
                    if (defaultFieldName.Length > 0)
                    {
                        break;
                    }
                }
                // The fallback order when no keyword matched is the stored ordinary field, then
                // SmUserID, then the first field of any kind. With no fields, the result stays
                // empty.
                if (defaultFieldName == string.Empty)
                {
                    if (notContainChineseFieldInfos.Count > 0)
                    {
                        defaultFieldName = notContainChineseFieldInfos[0].Name;
                    }
                    else if (fieldInfos.IndexOf("SmUserID") != -1)
                    {
                        defaultFieldName = "SmUserID";
                    }
                    else if (fieldInfos.Count > 0)
                    {
                        defaultFieldName = fieldInfos[0].Name;
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception, the value found so far, possibly empty, is returned.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
           
            return defaultFieldName;

        }

        /// <summary>
        /// Get the default label field name from field infos and their names
        /// </summary>
        /// <param name="fieldInfos"></param>
        /// <param name="fieldNames"></param>
        /// <returns></returns>
        public static string GetDefaultLabelField(List<FieldInfo> fieldInfos, List<string> fieldNames)
        {
            // The same search over parallel lists: fieldNames[i] is matched and returned, while
            // fieldInfos[i] supplies IsSystemField. fieldNames therefore needs at least as many
            // entries as fieldInfos, or the index throws and the exception is logged.
            string defaultFieldName = string.Empty;
            try
            {
                List<string> notContainChineseFieldInfos = new List<string>();
                foreach (string strFiledName in g_predefineFiledNames)
                {
                    for (int i = 0; i < fieldInfos.Count; ++i)
                    {
                        var field = fieldInfos[i];
                        var fieldName = fieldNames[i];
                        if (!field.IsSystemField && fieldName.ToUpper().Contains(strFiledName))
                        {
                            defaultFieldName = fieldName;
                            break;
                        }
                        else
                        {
                            if (notContainChineseFieldInfos.Count == 0 && !field.IsSystemField && !fieldName.ToLower().Equals("smuserid"))
                            {
                                notContainChineseFieldInfos.Add(fieldName);
                            }
                        }
                    }
                    if (defaultFieldName.Length > 0)
                    {
                        break;
                    }
                }
                {
                    if (defaultFieldName == string.Empty)
                    {
                        if (notContainChineseFieldInfos.Count > 0)
                        {
                            defaultFieldName = notContainChineseFieldInfos[0];
                        }
                        else
                        {
                            // Unlike the Recordset overload, this looks for any field whose
                            // FieldInfo name contains smuserid in any letter case, and returns the
                            // matching entry from fieldNames.
                            for (int i = 0; i < fieldInfos.Count; i++)
                            {
                                if (fieldInfos[i].Name.ToLower().Contains("smuserid"))
                                {
                                    defaultFieldName = fieldNames[i];
                                    break;
                                }
                            }
                            // The last resort is the first name; an empty list leaves the result
                            // empty.
                            if (string.IsNullOrEmpty(defaultFieldName) && fieldNames.Count > 0)
                            {
                                defaultFieldName = fieldNames[0];
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }

            return defaultFieldName;

        }

        /// <summary>
        /// 默认文本风格
        /// </summary>
        /// <returns></returns>
        public static TextStyle GetDefaultTextStyle()
        {
            // Returns null only if building the style throws. Otherwise it returns a fixed-size
            // style in the system message-box font, black on white, with no outline.
            TextStyle defaultStyle = null;
            try
            {
                defaultStyle = new TextStyle();
                defaultStyle.FontName = System.Drawing.SystemFonts.MessageBoxFont.Name;
                defaultStyle.FontWidth = 0;
                defaultStyle.FontHeight = 3.886925795053004;
                defaultStyle.IsSizeFixed = true;
                defaultStyle.OpaqueRate = 0;
                defaultStyle.Outline = false;
                defaultStyle.ForeColor = Color.Black;
                defaultStyle.BackColor = Color.White;

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
            return defaultStyle;
        }
        //根据layer，设置标签专题图的标签风格
        public static TextStyle GetDefaultTextStyle(Layer layer)
        {
            TextStyle defaultStyle = null;
            try
            {
                // The style exists before the layer is read. A null layer or dataset therefore
                // logs the error and returns this fresh style with none of the settings below
                // applied.
                defaultStyle = new TextStyle();
                // Only Line and LineM datasets get bottom-centred text; other types keep the
                // default alignment.
                if (layer.Dataset.Type == DatasetType.Line || layer.Dataset.Type == DatasetType.LineM)
                {
                    defaultStyle.Alignment = TextAlignment.BottomCenter;
                }
                defaultStyle.FontName = System.Drawing.SystemFonts.MessageBoxFont.Name;
                defaultStyle.FontWidth = 0;
                defaultStyle.FontHeight = 3.886925795053004;
                defaultStyle.IsSizeFixed = true;
                defaultStyle.OpaqueRate = 0;
                defaultStyle.Outline = false;
                defaultStyle.ForeColor = Color.Black;
                defaultStyle.BackColor = Color.White;

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
            return defaultStyle;
        }

        /// <summary>
        /// 从当前活动图层获取第一个矢量数据集图层
        /// </summary>
        /// <param name="formMap"></param>
        /// <returns></returns>
        public static Layer GetFirstDatasetVectorFromActiveLayers(IFormMap formMap)
        {
            Layer firstDatasetVector = null;
            try
            {
                // Tabular and Model datasets are excluded. A null formMap or no matching layer
                // returns null.
                foreach (Layer layer in formMap.ActiveLayers)
                {
                    if (layer.Dataset != null && layer.Dataset is DatasetVector && layer.Dataset.Type != DatasetType.Tabular && layer.Dataset.Type != DatasetType.Model)
                    {
                        firstDatasetVector = layer;
                        break;
                    }
                }

            }
            catch
            {
            }
            return firstDatasetVector;
        }
        public static Layer GetFirstDatasetVectorFromActiveLabelLayers(IFormMap formMap)
        {
            // The same scan as GetFirstDatasetVectorFromActiveLayers, except that Model datasets
            // are accepted and only Tabular is excluded.
            Layer firstDatasetVector = null;
            try
            {
                foreach (Layer layer in formMap.ActiveLayers)
                {
                    if (layer.Dataset != null && layer.Dataset is DatasetVector && layer.Dataset.Type != DatasetType.Tabular)
                    {
                        firstDatasetVector = layer;
                        break;
                    }
                }

            }
            catch
            {
            }
            return firstDatasetVector;
        }






    }
}
