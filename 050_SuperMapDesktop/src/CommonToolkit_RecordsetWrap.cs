using System;
using System.Collections.Generic;
using SuperMap.Realspace;
using SuperMap.Mapping;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal partial class CommonToolkit
    {
        /// <summary>
        /// 需要特别需要声明：本工具类中的所有类和方法都只idesktop.core使用，其他项目无法使用
        /// </summary>
        internal static class RecordsetWrap
        {
            /// <summary>
            /// 根据图层获取图层中连接的数据
            /// </summary>
            /// <param name="layer"></param>
            /// <param name="onlyFieldInfos">true：只需要字段信息，不需要全部数据（可以通过此方法快速获取字段信息）；false：获取所有数据</param>
            /// <returns></returns>
            internal static Recordset GetJoinRecordset(object layer, bool onlyFieldInfos)
            {
                Recordset recordset = null;
                try
                {
                    DatasetVector dataset = null;
                    if (layer is Layer)
                    {
                        dataset = (layer as Layer).Dataset as DatasetVector;

                    }
                    else if (layer is Layer3DDataset)
                    {
                        dataset = (layer as Layer3DDataset).Dataset as DatasetVector;
                    }

                    JoinItems joinItems = CommonToolkit.LayerWrap.GetJoinItems(layer);
                    recordset = GetJoinRecordset(dataset, onlyFieldInfos, joinItems);
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return recordset;
            }

            /// <summary>
            /// Attribute-only query (HasGeometry false) over the main dataset plus its joined
            /// tables. The caller owns the returned recordset, which is null on failure.
            /// </summary>
            internal static Recordset GetJoinRecordset(DatasetVector dataset, bool onlyFieldInfos, JoinItems joinItems)
            {
                Recordset recordset = null;
                try
                {
                    QueryParameter parameter = new QueryParameter();
                    parameter.CursorType = CursorType.Static;
                    parameter.HasGeometry = false;
                    // joinItems must not be null here, or ToArray throws and the method returns
                    // null.
                    parameter.JoinItems.AddRange(joinItems.ToArray());
                    List<string> joinFieldNames = GetJoinFieldNames(dataset, joinItems);
                    parameter.ResultFields = joinFieldNames.ToArray();
                    if (onlyFieldInfos)
                    {
                        // A filter that is always false, so the recordset carries the joined field
                        // structure but no rows.
                        parameter.AttributeFilter = "1<0";
                    }

                    recordset = dataset.Query(parameter);
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

                return recordset;
            }

            /// <summary>
            /// 获取图层中连接后的数据（性能较慢，需要连接后的数据等属性的情况下可以调用此方法）
            /// </summary>
            /// <param name="dataset"></param>
            /// <param name="onlyFieldInfos">true：只需要字段信息，不需要全部数据（可以通过此方法快速获取字段信息）；false：获取所有数据</param>
            /// <param name="joinItems"></param>
            /// <returns></returns>
            internal static Recordset GetJoinRecordset(DatasetVector dataset, bool onlyFieldInfos, JoinItems joinItems, out List<string> resultFields)
            {
                Recordset recordset = null;
                resultFields = null;
                try
                {
                    QueryParameter parameter = new QueryParameter();
                    parameter.CursorType = CursorType.Static;
                    parameter.HasGeometry = true;
                    parameter.JoinItems.AddRange(joinItems.ToArray());
                    resultFields = GetJoinFieldNames(dataset, joinItems);
                    parameter.ResultFields = resultFields.ToArray();
                    if (onlyFieldInfos)
                    {
                        parameter.AttributeFilter = "1<0";
                    }

                    recordset = dataset.Query(parameter);
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

                return recordset;
            }

            internal static FieldInfoExCollection GetJoinFieldInfoExCollection(object layer)
            {
                FieldInfoExCollection fieldInfoExs = null;
                try
                {
                    DatasetVector dataset = null;
                    if (layer is Layer)
                    {
                        dataset = (layer as Layer).Dataset as DatasetVector;

                    }
                    else if (layer is Layer3DDataset)
                    {
                        dataset = (layer as Layer3DDataset).Dataset as DatasetVector;
                    }

                    JoinItems joinItems = CommonToolkit.LayerWrap.GetJoinItems(layer);
                    fieldInfoExs = GetJoinFieldInfoExCollection(dataset, joinItems);
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

                return fieldInfoExs;
            }

            /// <summary>
            /// 结果集关联后全部字段信息
            /// </summary>
            /// <param name="layer"></param>
            /// <returns></returns>
            internal static List<FieldInfo> GetJoinFieldInfos(object layer)
            {
                List<FieldInfo> lstFieldInfos = null;
                try
                {
                    DatasetVector dataset = null;
                    if (layer is Layer)
                    {
                        dataset = (layer as Layer).Dataset as DatasetVector;

                    }
                    else if (layer is Layer3DDataset)
                    {
                        dataset = (layer as Layer3DDataset).Dataset as DatasetVector;
                    }

                    JoinItems joinItems = CommonToolkit.LayerWrap.GetJoinItems(layer);
                    lstFieldInfos = GetJoinFieldInfos(dataset, joinItems);
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

                return lstFieldInfos;
            }

            internal static List<string> GetJoinFieldNames(object layer)
            {
                List<string> joinFieldNames = null;
                try
                {
                    DatasetVector dataset = null;
                    if (layer is Layer)
                    {
                        dataset = (layer as Layer).Dataset as DatasetVector;

                    }
                    else if (layer is Layer3DDataset)
                    {
                        dataset = (layer as Layer3DDataset).Dataset as DatasetVector;
                    }

                    JoinItems joinItems = CommonToolkit.LayerWrap.GetJoinItems(layer);

                    joinFieldNames = GetJoinFieldNames(dataset, joinItems);
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return joinFieldNames;
            }

            internal static List<string> GetJoinFieldNamesWithoutDatasetName(object layer)
            {
                List<string> joinFieldNames = null;
                try
                {
                    DatasetVector dataset = null;
                    if (layer is Layer)
                    {
                        dataset = (layer as Layer).Dataset as DatasetVector;

                    }
                    else if (layer is Layer3DDataset)
                    {
                        dataset = (layer as Layer3DDataset).Dataset as DatasetVector;
                    }

                    JoinItems joinItems = CommonToolkit.LayerWrap.GetJoinItems(layer);

                    joinFieldNames = GetJoinFieldNamesWithoutDatasetName(dataset, joinItems);
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return joinFieldNames;
            }

            internal static Dictionary<string, DatasetVector> GetJoinFieldNamesAndDataset(object layer)
            {
                Dictionary<string, DatasetVector> dicFieldNames = new Dictionary<string, DatasetVector>();
                try
                {
                    List<DatasetVector> datasets = GetJoinDatasets(layer);

                    for (int i = 0; i < datasets.Count; i++)
                    {
                        // A dataset whose fields cannot be read is skipped silently, so the rest
                        // of the datasets are still processed.
                        try
                        {
                            FieldInfos fieldInfos = datasets[i].FieldInfos;

                            // Fields are prefixed with "DatasetName." only when the dataset has a
                            // table name. A later dataset with the same key overwrites an earlier
                            // one.
                            string datasetName = string.IsNullOrEmpty(datasets[i].TableName) ?
                                "" : datasets[i].Name + ".";

                            for (int j = 0; j < fieldInfos.Count; j++)
                            {
                                string key = datasetName + fieldInfos[j].Name;
                                dicFieldNames[key] = datasets[i];
                            }
                        }
                        catch
                        { 
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

                return dicFieldNames;
            }

            internal static Dictionary<string, FieldInfo> GetJoinFieldNamesAndFieldInfo(object layer)
            {
                Dictionary<string, FieldInfo> dicFieldInfos = new Dictionary<string, FieldInfo>();
                try
                {
                    List<DatasetVector> datasets = GetJoinDatasets(layer);

                    for (int i = 0; i < datasets.Count; i++)
                    {
                        try
                        {
                            FieldInfos fieldInfos = datasets[i].FieldInfos;

                            string datasetName = string.IsNullOrEmpty(datasets[i].TableName) ?
                                "" : datasets[i].Name + ".";

                            for (int j = 0; j < fieldInfos.Count; j++)
                            {
                                string key = datasetName + fieldInfos[j].Name;
                                dicFieldInfos[key] = fieldInfos[j];
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

                return dicFieldInfos;
            }

            internal static List<DatasetVector> GetJoinDatasets(object layer)
            {
                List<DatasetVector> datasets = new List<DatasetVector>();
                try
                {
                    DatasetVector dataset = null;
                    if (layer is Layer)
                    {
                        dataset = (layer as Layer).Dataset as DatasetVector;

                    }
                    else if (layer is Layer3DDataset)
                    {
                        dataset = (layer as Layer3DDataset).Dataset as DatasetVector;
                    }

                    JoinItems joinItems = CommonToolkit.LayerWrap.GetJoinItems(layer);

                    datasets = GetJoinDatasets(dataset, joinItems);
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return datasets;
            }

            internal static List<DatasetVector> GetJoinDatasets(DatasetVector dataset, JoinItems joinItems)
            {
                List<DatasetVector> datasets = new List<DatasetVector>();
                try
                {
                    // The main dataset always comes first, even when null, and joined tables
                    // follow in JoinItems order.
                    datasets.Add(dataset);

                    for (int i = 0; joinItems != null && i < joinItems.Count; i++)
                    {
                        JoinItem joinItem = joinItems[i];
                        string foreignTableName = joinItem.ForeignTable;

                        // Foreign tables are looked up by name in the main dataset's datasource. A
                        // name that does not resolve to a vector dataset is left out.
                        DatasetVector foreignDataset = dataset.Datasource.Datasets[foreignTableName] as DatasetVector;
                        if (foreignDataset != null)
                        {
                            datasets.Add(foreignDataset);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return datasets;
            }

            /// <summary>
            /// 获取图层中连接的数据
            /// </summary>
            /// <param name="dataset"></param>
            /// <param name="onlyFieldInfos">true：只需要字段信息，不需要全部数据（可以通过此方法快速获取字段信息）；false：获取所有数据</param>
            /// <param name="joinItems"></param>
            /// <returns></returns>
            internal static Recordset GetJoinRecordset(DatasetVector dataset, bool onlyFieldInfos, JoinItems joinItems, out Dictionary<string, string> resultFields)
            {
                Recordset recordset = null;
                resultFields = null;
                try
                {
                    QueryParameter parameter = new QueryParameter();
                    parameter.CursorType = CursorType.Static;
                    parameter.HasGeometry = false;
                    parameter.JoinItems.AddRange(joinItems.ToArray());
                    resultFields = GetJoinFieldNamesDic(dataset, joinItems);
                    int index = 0;
                    // Fields are sent in dictionary enumeration order, which for an insert-only
                    // Dictionary is in practice the order they were added.
                    string[] strResultFields = new string[resultFields.Count];
                    parameter.ResultFields = new string[resultFields.Count];
                    foreach (KeyValuePair<string, string> resultField in resultFields)
                    {
                        strResultFields[index] = resultField.Value;
                        index++;
                    }
                    parameter.ResultFields = strResultFields;
                    if (onlyFieldInfos)
                    {
                        parameter.AttributeFilter = "1<0";
                    }

                    recordset = dataset.Query(parameter);
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

                return recordset;
            }

            /// <summary>
            /// 获取关联后的全部字段名称
            /// </summary>
            /// <param name="dataset"></param>
            /// <param name="joinItems"></param>
            /// <returns></returns>
            internal static List<string> GetJoinFieldNames(DatasetVector dataset, JoinItems joinItems)
            {
                List<string> lstFields = new List<string>();
                try
                {
                    List<DatasetVector> datasets = GetJoinDatasets(dataset, joinItems);

                    for (int i = 0; i < datasets.Count; i++)
                    {
                        try
                        {
                            FieldInfos fieldInfos = datasets[i].FieldInfos;
                            string datasetName = string.IsNullOrEmpty(datasets[i].TableName) ?
                                "" : datasets[i].Name + ".";

                            for (int j = 0; j < fieldInfos.Count; j++)
                            {
                                lstFields.Add(datasetName + fieldInfos[j].Name);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

                return lstFields;
            }

            internal static List<string> GetJoinFieldNamesWithoutDatasetName(DatasetVector dataset, JoinItems joinItems)
            {
                List<string> lstFields = new List<string>();
                try
                {
                    List<DatasetVector> datasets = GetJoinDatasets(dataset, joinItems);

                    for (int i = 0; i < datasets.Count; i++)
                    {
                        try
                        {
                            FieldInfos fieldInfos = datasets[i].FieldInfos;

                            for (int j = 0; j < fieldInfos.Count; j++)
                            {
                                lstFields.Add(fieldInfos[j].Name);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

                return lstFields;
            }

            /// <summary>
            /// 获取所有的字段名称，Key：原始字段名称；Value：中文字段查询时使用的名称
            /// </summary>
            /// <param name="dataset"></param>
            /// <param name="joinItems"></param>
            /// <returns></returns>
            internal static Dictionary<string, string> GetJoinFieldNamesDic(DatasetVector dataset, JoinItems joinItems)
            {
                Dictionary<string, string> dicFields = new Dictionary<string, string>();
                try
                {
                    List<DatasetVector> datasets = GetJoinDatasets(dataset, joinItems);

                    for (int i = 0; i < datasets.Count; i++)
                    {
                        try
                        {
                            FieldInfos fieldInfos = datasets[i].FieldInfos;
                            string datasetName = string.IsNullOrEmpty(datasets[i].TableName) ?
                                "" : datasets[i].Name + ".";

                            for (int j = 0; j < fieldInfos.Count; j++)
                            {
                                // Keys are bare field names; a name that repeats across
                                // datasets is keyed by its dataset-qualified name instead.
                                string key = dicFields.ContainsKey(fieldInfos[j].Name) ?
                                    datasetName + fieldInfos[j].Name : fieldInfos[j].Name;
                                dicFields.Add(key, datasetName + fieldInfos[j].Name);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

                return dicFields;
            }

            internal static List<FieldInfo> GetJoinFieldInfos(DatasetVector dataset, JoinItems joinItems)
            {
                List<FieldInfo> lstFieldInfos = new List<FieldInfo>();
                try
                {
                    List<DatasetVector> datasets = GetJoinDatasets(dataset, joinItems);

                    for (int i = 0; i < datasets.Count; i++)
                    {
                        try
                        {
                            FieldInfos fieldInfos = datasets[i].FieldInfos;
                            // Unlike the name helpers, these field lists carry no dataset prefix.
                            for (int j = 0; fieldInfos != null && j < fieldInfos.Count; j++)
                            {
                                lstFieldInfos.Add(fieldInfos[j]);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return lstFieldInfos;
            }

            /// <summary>
            /// 结果集关联后的字段信息
            /// </summary>
            /// <param name="dataset"></param>
            /// <param name="joinItems"></param>
            /// <returns></returns>
            internal static FieldInfoExCollection GetJoinFieldInfoExCollection(DatasetVector dataset, JoinItems joinItems)
            {
                FieldInfoExCollection fieldInfoExs = new FieldInfoExCollection();
                try
                {
                    List<DatasetVector> datasets = GetJoinDatasets(dataset, joinItems);

                    for (int i = 0; i < datasets.Count; i++)
                    {
                        try
                        {
                            FieldInfos fieldInfos = datasets[i].FieldInfos;
                            for (int j = 0; fieldInfos != null && j < fieldInfos.Count; j++)
                            {
                                // Each FieldInfoEx keeps the dataset the field came from, so
                                // same-named fields from different tables stay apart.
                                FieldInfoEx fieldInfo = new FieldInfoEx(datasets[i], fieldInfos[j]);
                                fieldInfoExs.Add(fieldInfo);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return fieldInfoExs;
            }
        }
    }
}
