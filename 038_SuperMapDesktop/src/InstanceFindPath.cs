/*
 * Runs a shortest-path analysis over a network layer, from the stops and barrier points the user
 * placed to route result elements and optional output datasets. CreateTempDatasets builds the
 * stop, result and barrier datasets that the other steps read through GetTempDataset.
 * SetDataAndParameter loads stop and barrier points into the shared transportation parameter,
 * Excute passes it to TransportationAnalyst.FindPath and keeps the result, and SaveResult turns
 * each returned route into a child of the result element and writes the requested datasets. The
 * field m_percent carries progress across these steps: 20 for data loading, 20 for the analysis
 * and up to 60 for saving.
 */
using System;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Analyst.NetworkAnalyst;
using System.Collections.Generic;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 路径分析实例类
    /// </summary>
    internal class InstanceFindPath : NetInstance
    {
        /// <summary>
        /// 实例类型, 只读
        /// </summary>
        public override InstanceType InstanceType { get { return SuperMap.Desktop.InstanceType.FindPath; } }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="netLayer"></param>
        public InstanceFindPath(NetLayer netLayer)
            : base(netLayer)
        {
            // The display name comes from resources, so it follows the UI language.
            m_name = NetworkAnalystResources.String_FindPath;

            // The instance gets its own new style object, built from the style the layer's style
            // manager keeps for FindPath analyses.
            m_style = new InstanceStyleFindPath(netLayer.InstanceStyleManager.GetStyle(this.InstanceType) as InstanceStyleFindPath); ;
        }

        /// <summary>
        /// 检查分析条件是否可用
        /// </summary>
        /// <returns></returns>
        public override bool Check()
        {
            // Only top-level stop groups are checked: a group with 0 or 1 stops cannot form a
            // path, so it fails with String_NoStop. When there is no top-level stop group at all,
            // the check passes.
            foreach (NetElement element in NetElements)
            {
                if (element.Parent == null && element.ElementType == ElementType.Stop
                    && element.NetElements.Count < 2)
                {
                    m_message = NetworkAnalystResources.String_NoStop;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 创建网络分析元素
        /// </summary>
        /// <param name="parentElement"></param>
        /// <param name="geometry"></param>
        /// <param name="networkGeometry"></param>
        /// <param name="relatedID">-1无意义，新创建的ID为同类型对象最大ID加1</param>
        /// <returns></returns>
        public override NetElement CreateNetElement(NetElement parentElement, Geometry geometry, Geometry networkGeometry, int relatedID)
        {
            NetElement resultElement = null;
            Geometry clonedGeometry = null;
            try
            {
                // The input geometry is cloned so the caller keeps its own copy; the clone is
                // released in the finally block even when an exception is thrown part-way.
                clonedGeometry = geometry.Clone();
                // The result stays null when there is no parent, no geometry, the parent is not
                // one of this instance's top-level elements, or an exception occurs.
                if (parentElement != null && clonedGeometry != null)
                {
                    foreach (NetElement element in m_netElements)
                    {
                        if (element.Equals(parentElement))
                        {
                            // The child name is the parent's name plus the first free number among
                            // the parent's children, for example "Stop1", then "Stop2" if "Stop1"
                            // is taken.
                            string strName = parentElement.NetElements.GetAvailableElementName(parentElement.Name);
                            resultElement = new NetElement(strName, this);
                            resultElement.Parent = parentElement;
                            // A point takes the type of the first active element, so the same
                            // method serves both stops and barriers. A GeoLineM is always treated
                            // as a route.
                            if (clonedGeometry.Type == GeometryType.GeoPoint)
                            {
                                resultElement.ElementType = ActiveElements[0].ElementType;
                            }
                            else if (clonedGeometry.Type == GeometryType.GeoLineM)
                            {
                                resultElement.ElementType = ElementType.ResultRoute;

                                resultElement.Caption = NetworkAnalystResources.String_ResultRoute;

                                // The route's cost is taken from the first entry of the analysis
                                // result's Weights, and only when a result exists.
                                if (Result.TransportationAnalystResult != null)
                                    resultElement.Cost = Result.TransportationAnalystResult.Weights[0];
                            }

                            // The geometry style is chosen by element type from this instance's
                            // find-path style.
                            if (resultElement.ElementType == ElementType.BarrierStop)
                            {
                                clonedGeometry.Style = new GeoStyle((Style as InstanceStyleFindPath).BarrierNodeStyle);
                            }
                            else if (resultElement.ElementType == ElementType.Stop)
                            {
                                clonedGeometry.Style = new GeoStyle((Style as InstanceStyleFindPath).StopStyle);
                            }
                            else if (resultElement.ElementType == ElementType.ResultRoute)
                            {
                                clonedGeometry.Style = new GeoStyle((Style as InstanceStyleFindPath).RouteStyle);
                                // The element's color is copied from the route line color so the
                                // element matches its drawn route.
                                resultElement.Color = clonedGeometry.Style.LineColor;
                            }

                            if (clonedGeometry.Type == GeometryType.GeoPoint)
                            {
                                // Only points go through GetShownGeometry, which also receives the
                                // element caption.
                                clonedGeometry = GetShownGeometry(resultElement.Caption, clonedGeometry);
                            }
                            resultElement.Geometry = clonedGeometry;

                            CommonToolkit.ReleaseGeometry(ref clonedGeometry);
                            // Adding to the parent's collection calls the owner's
                            // OnNetElementAdded when the collection has an owner.
                            parentElement.NetElements.Add(resultElement);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                CommonToolkit.ReleaseGeometry(ref clonedGeometry);
            }

            // The method returns null on any failure, so callers such as SaveResult must check for
            // null before using the element.
            return resultElement;
        }

        public override void SaveResultDataset(
            NetElementCollection elements,
            Datasource datasource,
            string datasetName,
            string statisticsField)
        {
            // Results are written by the shared route-saving routine.
            SaveRouteDataset(elements, datasource, datasetName, statisticsField);
        }

        public bool SaveStopInfoDataset()
        {
            bool bResult = true;
            try
            {
                TransportationAnalystResult result = Result.TransportationAnalystResult;
                // Stop info is written only when an output name is set, its save flag is on and a
                // FindPath result exists; otherwise the method just returns.
                if (!AnalystResultOutput.StopInfoDtName.Equals(string.Empty) && AnalystResultOutput.NeedSaveStopInfoDataset
                    && result != null)
                {
                    Datasource desDatasource = NetLayer.NetEnvironment.TargetDatasource;
                    // 构建数据集信息类
                    DatasetVectorInfo info = new DatasetVectorInfo(desDatasource.Datasets.GetAvailableDatasetName(AnalystResultOutput.StopInfoDtName), DatasetType.Tabular);
                    DatasetVector dataset = desDatasource.Datasets.Create(info);
                    if (dataset != null)
                    {
                        string FromNodeField = "FromNode";
                        string ToNodeField = "ToNode";
                        string CostField = "Cost";
                        string RouteField = "Route";
                        // 新建属性字段对象
                        dataset.FieldInfos.Add(new FieldInfo(FromNodeField, FieldType.Text));
                        dataset.FieldInfos.Add(new FieldInfo(ToNodeField, FieldType.Text));
                        dataset.FieldInfos.Add(new FieldInfo(CostField, FieldType.Double));
                        dataset.FieldInfos.Add(new FieldInfo(RouteField, FieldType.Text));

                        // A dynamic cursor is needed because rows are appended.
                        Recordset recordset = dataset.GetRecordset(false, CursorType.Dynamic);
                        if (recordset != null)
                        {
                            try
                            {
                                // Stop captions are read from the top-level stop group, and route
                                // captions from the result group that SaveResult fills. Row i of
                                // the result arrays therefore has to match child i of the result
                                // group.
                                NetElement stops = m_netElements[NetworkAnalystResources.String_Stop];
                                NetElement routes = NetElements[NetworkAnalystResources.String_AnalstResult];
                                Dictionary<string, object> fieldList = new Dictionary<string, object>();

                                // StopIndexes[i] lists the stops in the order route i visits them,
                                // and StopWeights[i][j] is the cost between consecutive stops j
                                // and j+1.
                                int[][] indexes = result.StopIndexes;
                                double[][] weights = result.StopWeights;

                                recordset.Batch.Begin();

                                // For example, if indexes[i] is {0, 2, 1}, two rows are written:
                                // stop 0 to stop 2 with weights[i][0], then stop 2 to stop 1 with
                                // weights[i][1]. A route listing a single stop writes no rows.
                                for (int i = 0; i < indexes.Length; i++)
                                {
                                    if (indexes[i].Length > 0)
                                    {
                                        for (int j = 0; j < indexes[i].Length - 1; j++)
                                        {
                                            fieldList.Add(FromNodeField, stops.NetElements[indexes[i][j]].Caption);
                                            fieldList.Add(ToNodeField, stops.NetElements[indexes[i][j + 1]].Caption);
                                            fieldList.Add(CostField, weights[i][j]);
                                            fieldList.Add(RouteField, routes.NetElements[i].Caption);

                                            // The dictionary is reused for each row, and clearing
                                            // it matters: without Clear, the next Add of the same
                                            // key would throw.
                                            recordset.AddNew(null, fieldList);
                                            fieldList.Clear();
                                        }
                                    }
                                }
                                // All rows are committed together by the batch update. An
                                // exception before it is logged, and the recordset is still
                                // released.
                                recordset.Batch.Update();
                            }
                            catch (Exception ex)
                            {
                                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                            }
                            finally
                            {
                                CommonToolkit.ReleaseRecordset(ref recordset);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            // Failures inside this method are only logged, not returned, so bResult stays true.
            return bResult;
        }

        /// <summary>
        /// 清理旧的结果
        /// </summary>
        /// <param name="funID"></param>
        /// <returns></returns>
        protected override bool ClearOldResult(FunctionID funID)
        {
            try
            {
                // Only the first result root that has children is emptied, and its children's
                // geometries are removed before the collection is cleared.
                foreach (NetElement element in NetElements)
                {
                    if (element.ElementType == ElementType.ResultRoot && element.NetElements.Count > 0)
                    {
                        RemoveGeometry(element);

                        // Clear also tells the owning instance about each removed child.
                        element.NetElements.Clear();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }

            // Exceptions are logged with the function ID, and the result is true either way.
            return true;
        }

        /// <summary>
        /// 获取分析数据并设置参数
        /// </summary>
        /// <param name="funID"></param>
        /// <returns></returns>
        protected override bool SetDataAndParameter(FunctionID funID)
        {
            try
            {
                TransportationAnalystParameter transportationParameter = Parameter.TransportationAnalystParameter;
                // Both point lists are emptied first so points from an earlier run do not carry
                // over into this one.
                transportationParameter.Points.Clear();
                transportationParameter.BarrierPoints.Clear();

                int nMax = 0;
                int nCurrent = 0;
                foreach (NetElement element in NetElements)
                {
                    DatasetVector dataset = null;
                    Recordset recordset = null;
                    Geometry geometry = null;
                    // Stops add progress events and can be cancelled. Barriers are loaded without
                    // progress.
                    if (element.ElementType == ElementType.Stop)
                    {
                        dataset = GetTempDataset(element.ElementType);
                        if (dataset != null)
                        {
                            recordset = dataset.GetRecordset(false, CursorType.Static);

                            if (recordset != null)
                            {
                                try
                                {
                                    foreach (NetElement stop in element.NetElements)
                                    {
                                        // A stop whose ID is not found in the temp dataset is
                                        // skipped and does not advance the progress count.
                                        if (recordset.SeekID(stop.ID))
                                        {
                                            nCurrent++;

                                            geometry = recordset.GetGeometry();
                                            transportationParameter.Points.Add(geometry.InnerPoint);

                                            CommonToolkit.ReleaseGeometry(ref geometry);

                                            // Stop loading is given 0 to 20 percent. For example,
                                            // with 3 stops the integer math gives 20*1/3=6, then
                                            // 13, then 20.
                                            nMax = 20 * nCurrent / element.NetElements.Count;
                                            SteppedEventArgs eventArgs = new SteppedEventArgs(nMax,
                                                new TimeSpan(0, 0, 0, 0, 0),
                                                NetworkAnalystResources.String_DataReady,
                                                NetworkAnalystResources.String_DataAdding + stop.Caption + "...",
                                                "");

                                            OnStepped(this, eventArgs);
                                            // When a handler cancels, the method returns false
                                            // straight away, and the finally block still releases
                                            // the recordset.
                                            if (eventArgs.Cancel)
                                            {
                                                return false;
                                            }
                                        }
                                    }
                                }
                                finally
                                {
                                    CommonToolkit.ReleaseRecordset(ref recordset);
                                }
                            }
                        }
                    }
                    else if (element.ElementType == ElementType.BarrierStop)
                    {
                        dataset = GetTempDataset(element.ElementType);
                        if (dataset != null)
                        {
                            recordset = dataset.GetRecordset(false, CursorType.Static);

                            if (recordset != null)
                            {
                                try
                                {
                                    foreach (NetElement stop in element.NetElements)
                                    {
                                        if (recordset.SeekID(stop.ID))
                                        {
                                            geometry = recordset.GetGeometry();
                                            transportationParameter.BarrierPoints.Add(geometry.InnerPoint);

                                            CommonToolkit.ReleaseGeometry(ref geometry);
                                        }
                                    }
                                }
                                finally
                                {
                                    CommonToolkit.ReleaseRecordset(ref recordset);
                                }
                            }
                        }
                    }
                }

                // Data loading counts as the first 20 percent no matter how many points were
                // found.
                m_percent += 20;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }

            // Exceptions are logged and the result is still true, so an empty parameter can reach
            // Excute.
            return true;
        }

        /// <summary>
        /// 执行分析
        /// </summary>
        /// <param name="funID"></param>
        /// <returns></returns>
        protected override bool Excute(FunctionID funID)
        {
            bool bResult = true;

            try
            {
                // The progress event reports the percent reached so far, before the analysis runs.
                OnStepped(this, new SteppedEventArgs(m_percent,
                    new TimeSpan(0, 0, 0, 0, 0),
                    NetworkAnalystResources.String_FindPath,
                    NetworkAnalystResources.String_AnalystExcuting + NetworkAnalystResources.String_FindPath + "...",
                    ""));
                TransportationAnalystParameter transPara = Parameter.TransportationAnalystParameter;
                // HasLeastEdgeCount is passed to FindPath together with the parameter filled by
                // SetDataAndParameter.
                bool bHasEC = Parameter.HasLeastEdgeCount;
                Result.TransportationAnalystResult = TransportationAnalyst.FindPath(transPara, bHasEC);
                // The analysis adds 20 percent, so saving starts from 40 after a full data load.
                m_percent += 20;

                // The stored result is what SaveResult, SaveStopInfoDataset, CreateNetElement and
                // ShowResult read later.
                if (Result.TransportationAnalystResult == null)
                {
                    m_message = NetworkAnalystResources.String_ResultIsNull;
                    bResult = false;
                }
            }
            catch (System.ArgumentException ex)
            {
                // Argument errors show only their message, and the run stops with a null result.
                Application.ActiveApplication.Output.Output(ex.Message);
                Result.TransportationAnalystResult = null;
                bResult = false;
            }
            catch (Exception ex)
            {
                // An exception whose message contains the load-model text ends the run without
                // being logged.
                if (ex.Message.Contains(NetworkAnalystResources.String_ExecuLoadModel))
                {
                    Result.TransportationAnalystResult = null;
                    bResult = false;
                }
                else
                {
                    // Other exceptions are logged and the result is cleared, but bResult stays
                    // true. SaveResult's null-result check is then what stops the saving.
                    Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
                    Result.TransportationAnalystResult = null;
                }
            }

            return bResult;
        }

        /// <summary>
        /// 保存分析结果
        /// </summary>
        /// <param name="funID"></param>
        /// <returns></returns>
        protected override bool SaveResult(FunctionID funID)
        {
            bool bResult = true;
            try
            {

                // OnRunFinished is raised before any result elements are built.
                OnRunFinished();

                // The result group is found by its caption and must be a top-level element;
                // otherwise the error message is set and nothing is saved.
                NetElement netElement = NetElements[NetworkAnalystResources.String_AnalstResult];
                if (netElement != null && netElement.Parent == null && Result.TransportationAnalystResult != null)
                {
                    // Earlier routes are removed first, which notifies the owner for each one.
                    netElement.NetElements.Clear();

                    int nMax = 0;
                    int nCurrent = 0;
                    int nLength = Result.TransportationAnalystResult.Routes.Length;

                    // Saving the routes gets 60 percent, less 15 for each of the node and edge
                    // datasets that will also be saved, so it gets 30 when both are on.
                    int nPersent = 60;
                    if (m_analystResultOutput.NeedSaveNodeDataset)
                    {
                        nPersent -= 15;
                    }
                    if (m_analystResultOutput.NeedSaveEdgeDataset)
                    {
                        nPersent -= 15;
                    }
                    for (int i = 0; i < nLength; i++)
                    {
                        nCurrent++;

                        GeoLineM routeElement = Result.TransportationAnalystResult.Routes[i];

                        // Each route becomes a child element through CreateNetElement, which
                        // styles it and sets its cost.
                        NetElement element = CreateNetElement(netElement, routeElement, null, -1);

                        // Progress is scaled within the route share and added to the base. For
                        // example, with a share of 30, 4 routes and m_percent at 40, the values
                        // are 47, 55, 62 and 70.
                        nMax = nPersent * nCurrent / nLength; 
                        nMax = m_percent + nMax;
                        string sPersent = "(" + nCurrent.ToString() + "/" + nLength.ToString() + ")";
                        SteppedEventArgs eventArgs = new SteppedEventArgs(nMax,
                            new TimeSpan(0, 0, 0, 0, 0),
                            NetworkAnalystResources.String_ResultSave + NetworkAnalystResources.String_Route,
                            NetworkAnalystResources.String_ResultSaving + element.Caption + "..." + sPersent,
                            "");

                        OnStepped(this, eventArgs);
                        if (eventArgs.Cancel)
                        {
                            return false;
                        }

                        // The base percent is moved forward only after the last route, so every
                        // route's progress is computed from the same base.
                        if (nCurrent == nLength)
                        {
                            m_percent = nMax;
                        }
                    }

                    // Each dataset is saved even if an earlier one failed. m_message therefore
                    // ends up holding the message of the last failure.
                    if (!m_analystResultOutput.SaveNodeDataset())
                    {
                        m_message = NetworkAnalystResources.String_Error_SaveNodeDatasetFailed;
                        bResult = false;
                    }
                    if (!m_analystResultOutput.SaveEdgeDataset())
                    {
                        m_message = NetworkAnalystResources.String_Error_SaveEdgeDatasetFailed;
                        bResult = false;
                    }
                    if (!SaveStopInfoDataset())
                    {
                        m_message = NetworkAnalystResources.String_Error_SaveStopInfo;
                        bResult = false;
                    }
                    // The cost is output even when one of the dataset saves failed.
                    OutputCost();
                }
                else
                {
                    // A missing or nested result group gets its own message. A null result keeps
                    // whatever message Excute set.
                    if (netElement == null || netElement.Parent != null)
                    {
                        m_message = NetworkAnalystResources.String_Error_GetResultParentFailed;
                    }

                    bResult = false;
                }
                // The workspace tree is refreshed for the target datasource whether or not saving
                // succeeded, because output datasets may have been created there.
                SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(NetLayer.NetEnvironment.TargetDatasource);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// 创建临时数据集
        /// </summary>
        public override void CreateTempDatasets()
        {
            DatasetVector tempDatasetStops = null;

            try
            {
                // The result dataset is created first, then the stop dataset, then the barrier
                // dataset.
                CreateResultDataset();

                // The stop dataset name is the instance name plus "_Stop", made unique within the
                // temporary datasource.
                string strDatasetName = String.Format("{0}{1}", Name, "_Stop");
                strDatasetName = NetLayer.TempDatasource.Datasets.GetAvailableDatasetName(strDatasetName);

                // A CAD dataset is used, which can hold the point geometries of the stops.
                DatasetVectorInfo dtVectorInfoStops = new DatasetVectorInfo(strDatasetName, DatasetType.CAD);

                tempDatasetStops = NetLayer.TempDatasource.Datasets.Create(dtVectorInfoStops);
                if (tempDatasetStops != null)
                {
                    tempDatasetStops.FieldInfos.Add(new FieldInfo("StopID", FieldType.Int32));
                    tempDatasetStops.FieldInfos.Add(new FieldInfo("StopIndex", FieldType.Int32));
                    tempDatasetStops.FieldInfos.Add(new FieldInfo("StopType", FieldType.Int32));
                    tempDatasetStops.FieldInfos.Add(new FieldInfo("StopName", FieldType.Text));
                    tempDatasetStops.FieldInfos.Add(new FieldInfo("StopAlias", FieldType.Text));

                    NetLayer.NetForm.AddLayer(tempDatasetStops);
                    // The dataset is registered under ElementType.Stop, the key that
                    // SetDataAndParameter and OnStyleChanged pass to GetTempDataset.
                    m_tempDatasetNames.Add(ElementType.Stop, tempDatasetStops.Name);
                    m_inputDatasets.Add(tempDatasetStops);
                }

                CreateBarrierDataset();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 刷新地图控件
        /// </summary>
        /// <param name="netForm"></param>
        public override void ShowResult(NetForm netForm)
        {
            // The map is refreshed only when an analysis result exists.
            if (netForm != null && Result.TransportationAnalystResult != null)
            {
                netForm.Refresh();
            }
        }

        protected override void OnStyleChanged()
        {
            // New styles are pushed to each temp dataset. The result dataset gets a geometry style
            // only, with no text style.
            InstanceStyleFindPath style = m_style as InstanceStyleFindPath;
            if (style != null)
            {
                DatasetVector dataset = GetTempDataset(ElementType.Stop);
                SetGeometryStyle(dataset, style.StopStyle);
                SetTextStyle(dataset, style.TextStyle);

                dataset = GetTempDataset(ElementType.BarrierStop);
                SetGeometryStyle(dataset, style.BarrierNodeStyle);
                SetTextStyle(dataset, style.TextStyle);

                dataset = GetTempDataset(ElementType.ResultRoot);
                SetGeometryStyle(dataset, style.RouteStyle);
            }
        }
    }
}
