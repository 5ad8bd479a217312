/*
 * Helpers for datasets in a datasource: they raise the pyramid-build callback for raster-type
 * datasets, pick a free dataset name, create an empty vector dataset that copies a source's
 * projection, charset and user fields, and delete datasets once the user confirms. Name lookups
 * ignore case by lowercasing every name, and that includes lowercasing the caller's arrays in
 * place. Deletion maps each dataset type to a function ID through GetFunID, so run, start, success
 * and failure can be reported to the user-info manager around each delete. Most methods catch
 * exceptions and either log the stack trace to the application output or swallow them, then return
 * a default result.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Data.Conversion;

namespace SuperMap.Desktop
{
    internal partial class CommonToolkit
    {
        /// <summary>
        /// 数据集的封装类
        /// </summary>
        internal static partial class DatasetWrap
        {
            /// <summary>
            /// 触发创建金字塔的事件
            /// </summary>
            /// <param name="dataset"></param>
            /// <returns></returns>
            internal static bool SendBuildPyramidEvent(Dataset dataset)
            {
                // This stays false for null input, for any type other than the four grid and image
                // kinds, and when the handler leaves Handled unset.
                bool isHandled = false;
                try
                {
                    if (dataset != null)
                    {
                        // Only these four raster kinds raise the event; every other dataset type
                        // returns false without any callback.
                        if (dataset.Type == DatasetType.Grid || dataset.Type == DatasetType.GridCollection
                            || dataset.Type == DatasetType.Image || dataset.Type == DatasetType.ImageCollection)
                        {
                            //使用回调方法创建金字塔
                            BuildPyramidEventArgs tempEvent = new BuildPyramidEventArgs(dataset);
                            // The event is raised with a null sender. A handler that builds the
                            // pyramid reports it by setting Handled on this args object, which is
                            // read back on the next line.
                            BuildPyramidEvent(null, tempEvent);
                            isHandled = tempEvent.Handled;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception, including one thrown inside a handler, is logged as a stack
                    // trace, and the method returns whatever isHandled held at that point.
                    Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return isHandled;
            }

            /// <summary>
            /// 根据传入的数据集名称获取一个可用的数据集名称
            /// </summary>
            /// <param name="datasetName"></param>
            /// <param name="allDatasetNames"></param>
            /// <returns></returns>
            internal static string GetAvailableDatasetName(string datasetName, string[] allDatasetNames)
            {
                // The result stays empty if anything throws, for example a null datasetName or a
                // null allDatasetNames, because the catch below swallows the exception.
                string strName = string.Empty;
                try
                {
                    // An empty name falls back to the base "Dataset", so the result is never empty
                    // unless an exception occurs.
                    if (datasetName.Length == 0)
                    {
                        datasetName = "Dataset";
                    }
                    string sourceName = string.Empty;
                    sourceName = datasetName.ToLower();

                    if (allDatasetNames.Length > 0)
                    {
                        List<string> allDatasetNameList = new List<string>();

                        for (int i = 0; i < allDatasetNames.Length; i++)
                        {
                            // This lowercases the caller's array in place, so the caller sees
                            // lowercased names afterwards. Matching ignores case because both
                            // sides are lowercased.
                            allDatasetNames[i] = allDatasetNames[i].ToLower();
                        }
                        allDatasetNameList.AddRange(allDatasetNames);

                        // A free name comes back with its original casing; only the comparison
                        // uses the lowercased form.
                        if (!allDatasetNameList.Contains(sourceName))
                        {
                            strName = datasetName;
                        }
                        else
                        {
                            // Appends 1, 2, 3 and so on directly to the name, with no separator,
                            // until the lowercased candidate is unused. Example: "Road" with
                            // existing {"road", "Road1"} tries "Road1", finds "road1" taken, and
                            // returns "Road2".
                            int i = 1;
                            while (true)
                            {
                                strName = string.Format("{0}{1}", datasetName, i);
                                sourceName = strName.ToLower();
                                if (!allDatasetNameList.Contains(sourceName))
                                {
                                    break;
                                }
                                i++;
                            }
                        }
                    }
                    else
                    {
                        // With no existing names every candidate is free, so the input comes back
                        // unchanged.
                        strName = datasetName;
                    }
                }
                catch
                {
                }
                // The name is only computed, not reserved, so two calls with the same arguments
                // return the same name.
                return strName;
            }

            /// <summary>
            ///  根据传入的数据集名称获取一个在指定数据源中可用的数据集名称
            /// </summary>
            /// <param name="datasource"></param>
            /// <param name="datasetName"></param>
            /// <param name="newDatasetNames"></param>
            /// <returns></returns>
            internal static string GetAvailableDatasetName(Datasource datasource, string datasetName, string[] newDatasetNames)
            {
                // The result is empty only if an exception is swallowed, such as one caused by a
                // null datasource, name or newDatasetNames.
                string strName = string.Empty;
                try
                {
                    if (datasetName.Length == 0)
                    {
                        datasetName = "Dataset";
                    }

                    // The taken set is every dataset name already in the datasource plus
                    // newDatasetNames, all lowercased. Names set aside for datasets that are not
                    // yet created therefore count as taken too.
                    List<string> allDatasetNames = new List<string>();
                    foreach (Dataset dataset in datasource.Datasets)
                    {
                        allDatasetNames.Add(dataset.Name.ToLower());
                    }

                    for (int i = 0; i < newDatasetNames.Length; i++)
                    {
                        // As in the other overload, the caller's newDatasetNames array is
                        // lowercased in place.
                        newDatasetNames[i] = newDatasetNames[i].ToLower();
                    }
                    allDatasetNames.AddRange(newDatasetNames);

                    string sourceName = string.Empty;
                    sourceName = datasetName.ToLower();
                    // Count is zero only when the datasource has no datasets and newDatasetNames
                    // is empty.
                    if (allDatasetNames.Count > 0)
                    {
                        if (!allDatasetNames.Contains(sourceName))
                        {
                            strName = datasetName;
                        }
                        else
                        {
                            int i = 1;
                            while (true)
                            {
                                // This overload separates the suffix with an underscore. For
                                // example, "Road" with "road" and "road_1" taken tries "Road_1",
                                // finds it taken, and returns "Road_2".
                                strName = string.Format("{0}_{1}", datasetName, i);
                                sourceName = strName.ToLower();
                                if (!allDatasetNames.Contains(sourceName))
                                {
                                    break;
                                }
                                i++;
                            }
                        }
                    }
                    else
                    {
                        strName = datasetName;
                    }
                }
                catch
                {
                }
                return strName;
            }

            /// <summary>
            /// Creates an empty vector dataset of the given type in desDatasource, named from
            /// strDTName but adjusted by the datasource to a free name. When srcDataset is given,
            /// it also copies the source's projection, charset and non-system fields. Returns null
            /// if creation fails or an exception is thrown before creation. An exception after
            /// creation returns the new dataset with only the fields added so far.
            /// </summary>
            internal static DatasetVector CreatDatasetVector(DatasetVector srcDataset, Datasource desDatasource, string strDTName, DatasetType type)
            {
                DatasetVector desDataset = null;
                try
                {
                    DatasetVectorInfo info = new DatasetVectorInfo();
                    // This GetAvailableDatasetName is the datasource's own Datasets method, not
                    // the helpers above, so its naming scheme may differ.
                    info.Name = desDatasource.Datasets.GetAvailableDatasetName(strDTName);
                    info.Type = type;
                    // Point, tabular, CAD and the three 3D types are created with no encoding.
                    // Other types inherit the source's encoding, or keep the info default when
                    // there is no source.
                    if (type == DatasetType.Point || type == DatasetType.Tabular || type == DatasetType.CAD || type == DatasetType.Line3D || type == DatasetType.Point3D || type == DatasetType.Region3D)
                    {
                        info.EncodeType = EncodeType.None;
                    }
                    else
                    {
                        if (srcDataset != null)
                        {
                            info.EncodeType = srcDataset.EncodeType;
                        }
                    }

                    // If Create returns null, the copy step is skipped and null is returned.
                    desDataset = desDatasource.Datasets.Create(info);

                    //将数据集的其他属性信息复制到新数据集中
                    if (desDataset != null && srcDataset != null)
                    {
                        //设置投影
                        desDataset.PrjCoordSys = srcDataset.PrjCoordSys;
                        //设置编码方式
                        desDataset.Charset = srcDataset.Charset;

                        //将字段添加到新数据集
                        FieldInfo fieldInfo = new FieldInfo();
                        // Skips system fields and any field whose caption FieldInfos.Contains
                        // already reports in the new dataset. The new field's name comes from
                        // GetAvailableFieldName on the caption, so it may differ from the source
                        // field's name, while Caption keeps the source caption.
                        foreach (FieldInfo field in srcDataset.FieldInfos)
                        {
                            if (!field.IsSystemField && !desDataset.FieldInfos.Contains(field.Caption))
                            {
                                fieldInfo.Name = desDataset.GetAvailableFieldName(field.Caption);
                                fieldInfo.Type = field.Type;
                                fieldInfo.DefaultValue = field.DefaultValue;
                                fieldInfo.IsRequired = field.IsRequired;
                                fieldInfo.MaxLength = field.MaxLength;
                                fieldInfo.Caption = field.Caption;

                                desDataset.FieldInfos.Add(fieldInfo);
                            }
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return desDataset;
            }


            #region 删除相关的方法
            /// <summary>
            /// 获取删除数据集对应的功能ID
            /// </summary>
            /// <param name="type"></param>
            /// <returns></returns>
            private static FunctionID GetFunID(DatasetType type)
            {
                // Types with no case below, such as Network3D, return FunctionID.None.
                FunctionID functionID = FunctionID.None;
                switch (type)
                {
                    case DatasetType.CAD:
                        functionID = FunctionID.DeleteCADDataset;
                        break;
                    case DatasetType.Grid:
                        functionID = FunctionID.DeleteGridDataset;
                        break;
                    case DatasetType.Image:
                        functionID = FunctionID.DeleteImageDataset;
                        break;
                    case DatasetType.Line:
                        functionID = FunctionID.DeleteLineDataset;
                        break;
                    case DatasetType.Line3D:
                        functionID = FunctionID.DeleteLine3DDataset;
                        break;
                    case DatasetType.LineM:
                        functionID = FunctionID.DeleteLineMDataset;
                        break;
                    case DatasetType.Network:
                        functionID = FunctionID.DeleteNetworkDataset;
                        break;
                    case DatasetType.ParametricLine:
                        functionID = FunctionID.DeleteParametricLineDataset;
                        break;
                    case DatasetType.ParametricRegion:
                        functionID = FunctionID.DeleteParametricRegionDataset;
                        break;
                    case DatasetType.Point:
                        functionID = FunctionID.DeletePointDataset;
                        break;
                    case DatasetType.Point3D:
                        functionID = FunctionID.DeletePoint3DDataset;
                        break;
                    case DatasetType.Region:
                        functionID = FunctionID.DeleteRegionDataset;
                        break;
                    case DatasetType.Region3D:
                        functionID = FunctionID.DeleteRegion3DDataset;
                        break;
                    case DatasetType.Tabular:
                        functionID = FunctionID.DeleteTabularDataset;
                        break;
                    case DatasetType.Text:
                        functionID = FunctionID.DeleteTextDataset;
                        break;
                    case DatasetType.Topology:
                        functionID = FunctionID.DeleteTopologyDataset;
                        break;
                    case DatasetType.WMS:
                        functionID = FunctionID.DeleteWMSDataset;
                        break;
                    case DatasetType.LinkTable:
                        functionID = FunctionID.DeleteLinkTableDataset;
                        break;
                    // TOPO shares the topology deletion ID with Topology.
                    case DatasetType.TOPO:
                        functionID = FunctionID.DeleteTopologyDataset;
                        break;
                    case DatasetType.ImageCollection:
                        functionID = FunctionID.DeleteImageCollectionDataset;
                        break;
                    case DatasetType.GridCollection:
                        functionID = FunctionID.DeleteGridCollectionDataset;
                        break;
                }
                return functionID;
            }

            /// <summary>
            /// 删除数据集
            /// </summary>
            /// <param name="datasets"></param>
            /// <returns></returns>
            internal static bool DeleteDatasets(Dataset[] datasets)
            {
                // Set to true once at least one dataset is deleted.
                bool result = false;
                // Holds the ID of the dataset currently being deleted, so the catch block can tag
                // a logged exception with it. It stays None if the failure comes before any delete
                // starts.
                FunctionID funID = FunctionID.None;
                try
                {
                    // FunctionRun is called for every dataset before any prompt. It therefore
                    // happens even when the datasource is read-only or the user later cancels.
                    for (int i = 0; i < datasets.Length; i++)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionRun(CommonToolkit.DatasetWrap.GetFunID(datasets[i].Type));
                    }

                    string message = string.Empty;
                    string title = string.Empty;

                    //是否删除提示。
                    message = Desktop.Properties.CoreResources.String_DatasetDelete_Confirm;
                    // For a single dataset the prompt names its datasource alias and dataset name;
                    // for several it gives only the count. An empty array gets past this step but
                    // throws at datasets[0] below; the exception is logged and the method returns
                    // false.
                    if (datasets.Length == 1)
                    {
                        message += "\r\n" + string.Format(Desktop.Properties.CoreResources.String_DatasetDelete_Confirm_One, datasets[0].Datasource.Alias, datasets[0].Name);
                    }
                    else
                    {
                        message += "\r\n" + string.Format(Desktop.Properties.CoreResources.String_DatasetDelete_Confirm_Multi, datasets.Length);
                    }

                    // Only the first dataset's datasource is checked. If it is read-only, an error
                    // box is shown, nothing is deleted, and the method returns false.
                    if (datasets[0].Datasource.IsReadOnly)
                    {
                        message = string.Format(Desktop.Properties.CoreResources.String_DatasetDelete_ReadOnly, datasets[0].Datasource.Alias);
                        MessageBox.Show(message, Desktop.Properties.CoreResources.String_DatasetDelete, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        //如果是动态分段时，有动态分段相关数据不能直接删除，先提示是否删除，再删除，然后删除数据集,如果没有动态分段相关数据直接删除数据集
                        bool isConfirm = false;
                        // Collects the vector datasets for which GetDynamicSegmentInfos returns at
                        // least one entry.
                        List<Dataset> dynamicSegmentDatasets = new List<Dataset>();
                        for (int i = 0; i < datasets.Length; i++)
                        {
                            DynamicSegmentManager.GetDynamicSegmentInfos(datasets[i] as DatasetVector);
                            if (datasets[i] is DatasetVector && DynamicSegmentManager.GetDynamicSegmentInfos(datasets[i] as DatasetVector).Length > 0)
                            {
                                isConfirm = true;
                                dynamicSegmentDatasets.Add(datasets[i]);
                            }
                        }
                        // If any such dataset exists, a Yes/No prompt listing their quoted names
                        // replaces the generic confirmation, and answering No deletes nothing.
                        if (isConfirm)
                        {
                            string names = string.Empty;
                            for (int i = 0; i < dynamicSegmentDatasets.Count; i++)
                            {
                                names += "“" + dynamicSegmentDatasets[i].Name + "”";
                            }
                            message = string.Format(Desktop.Properties.CoreResources.String_IsDeleteDynamicSegmentDatasets, names);
                            if (MessageBox.Show(message, Desktop.Properties.CoreResources.String_DatasetDelete, MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                // Dynamic segment infos are removed before any dataset is deleted.
                                // Then every dataset in the array is deleted, not only the ones
                                // listed in the prompt.
                                for (int i = 0; i < dynamicSegmentDatasets.Count; i++)
                                {
                                    DynamicSegmentManager.RemoveDynamicSegmentInfos(dynamicSegmentDatasets[i] as DatasetVector);
                                }

                                //逆向删除以避免删除重名数据集的问题
                                for (int i = datasets.Length - 1; i >= 0; i--)
                                {
                                    // Each delete is bracketed by FunctionStart and then
                                    // FunctionSuccess or FunctionFailed with the same ID. A
                                    // success or failure line naming the datasource alias and the
                                    // dataset is written to the output.
                                    Application.ActiveApplication.UserInfoManage.FunctionStart(CommonToolkit.DatasetWrap.GetFunID(datasets[i].Type));
                                    string dsName = datasets[i].Datasource.Alias;
                                    string dtName = datasets[i].Name;

                                    funID = DatasetWrap.GetFunID(datasets[i].Type);
                                    // Deletes by name through each dataset's own datasource, so
                                    // datasets from several datasources can be removed in one
                                    // call.
                                    if (datasets[i].Datasource.Datasets.Delete(datasets[i].Name))
                                    {
                                        result = true;
                                        message = string.Format(Desktop.Properties.CoreResources.String_Delete_Dataset_Successed, dsName, dtName);
                                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(funID);
                                    }
                                    else
                                    {
                                        message = string.Format(Desktop.Properties.CoreResources.String_Delete_Dataset_Failed, dsName, dtName);
                                        Application.ActiveApplication.UserInfoManage.FunctionFailed(funID);
                                    }
                                    Application.ActiveApplication.Output.Output(message);
                                }
                                 
                            }
                        }//没有动态分段处理
                        else if (MessageBox.Show(message, Desktop.Properties.CoreResources.String_DatasetDelete, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                        {
                            // This runs only after OK on the warning built above; Cancel deletes
                            // nothing and returns false.
                            title = string.Empty;
                            //逆向删除以避免删除重名数据集的问题
                            for (int i = datasets.Length - 1; i >= 0; i--)
                            {
                                Application.ActiveApplication.UserInfoManage.FunctionStart(CommonToolkit.DatasetWrap.GetFunID(datasets[i].Type));
                                Dataset dt = datasets[i];
                                // Null entries are skipped in this branch and the loop goes on
                                // with the rest.
                                if (dt != null)
                                {
                                    string dsName = dt.Datasource.Alias;
                                    string dtName = dt.Name;

                                    funID = DatasetWrap.GetFunID(dt.Type);
                                    if (dt.Datasource.Datasets.Delete(dt.Name))
                                    {
                                        // One successful delete is enough for a true result, even
                                        // if others fail.
                                        result = true;
                                        message = string.Format(Desktop.Properties.CoreResources.String_Delete_Dataset_Successed, dsName, dtName);
                                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(funID);
                                    }
                                    else
                                    {
                                        message = string.Format(Desktop.Properties.CoreResources.String_Delete_Dataset_Failed, dsName, dtName);
                                        Application.ActiveApplication.UserInfoManage.FunctionFailed(funID);
                                    }
                                    Application.ActiveApplication.Output.Output(message);
                                }
                            }
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // Logs the exception with the last function ID assigned. Datasets deleted
                    // before the failure stay deleted, and result still reflects them.
                    Desktop.Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
                }
                
                return result;
            }

            #endregion
        }
    }
}
