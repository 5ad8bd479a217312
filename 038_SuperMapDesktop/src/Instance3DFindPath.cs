/*
 * Runs a 3D shortest-path analysis on a network layer and turns its output into tree elements and
 * datasets. SetDataAndParameter loads stop and barrier points from the temporary CAD datasets that
 * CreateTempDatasets made into the transportation parameter. Excute passes that parameter to
 * TransportationAnalyst.FindPath and keeps the result in Result. SaveResult then turns each
 * returned route into a child of the result root through CreateNetElement and writes the node,
 * edge and stop-info datasets. Progress is shared through m_percent: loading adds 20, the analysis
 * adds 20, and saving spreads up to 60 more across the routes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SuperMap.Realspace.NetworkAnalyst;
using SuperMap.Realspace;
using SuperMap.Data;
using SuperMap.Layout;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// FindPath form of a 3D network instance, whose style is always cast to
    /// Instance3DStyleFindPath.
    /// </summary>
    internal class Instance3DFindPath : NetInstance3D
    {
        public override Instance3DType InstanceType
        {
            get
            {
                return Instance3DType.FindPath;
            }
        }

        public Instance3DFindPath(NetLayer3D netLayer)
            : base(netLayer)
        {
            m_name = NetworkAnalystResources.String_FindPath;
            // Builds a new style object for this instance from the layer's registered FindPath
            // style instead of holding that registered object itself.
            m_style = new Instance3DStyleFindPath(netLayer.InstanceStyleManager.GetStyle(InstanceType) as Instance3DStyleFindPath);
            // Path guide output is switched on by default for new path instances.
            this.Parameter.IsOpenpathGuide = true;
        }

        #region NetInstanceBase 成员

        /// <summary>
        /// 检查必要条件是否满足
        /// </summary>
        /// <returns></returns>
        public override bool Check()
        {
            // Only top-level Stop groups are checked, so nested elements and barrier points never
            // count. A group with zero or one stop sets the no-stop message and fails, because a
            // path needs at least two stops.
            foreach (NetElement3D netElementTemp in NetElements)
            {
                if (netElementTemp.Parent == null &&
                    netElementTemp.ElementType == Element3DType.Stop)
                {
                    if (netElementTemp.NetElements.Count < 2)
                    {
                        m_message = NetworkAnalystResources.String_NoStop;
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 新建网络要素
        /// </summary>
        /// <param name="parentElement"></param>
        /// <param name="geometry"></param>
        /// <returns></returns>
        public override NetElement3D CreateNetElement(NetElement3D parentElement, Geometry geometry, Geometry networkGeometry, int relatedID)
        {
            // The geometry is cloned before it is changed, so the caller's geometry keeps its
            // style. Nothing is created unless parentElement is one of this instance's top-level
            // elements and the clone is not null; otherwise the result is null.
            NetElement3D netElement = null;
            Geometry clonedGeometry = null;
            try
            {
                clonedGeometry = geometry.Clone();
                if (parentElement != null && clonedGeometry != null)
                {
                    foreach (NetElement3D netElementTemp in m_netElements)
                    {
                        if (netElementTemp.Equals(parentElement))
                        {
                            // The child's name is derived from the parent's name and made unique
                            // among the parent's existing children.
                            string netElementName = parentElement.NetElements.GetAvailableElementName(parentElement.Name);
                            netElement = new NetElement3D(netElementName, this);
                            netElement.Parent = parentElement;
                            Geometry3D geometryWithStyle = null;	
                            if (clonedGeometry.Type == GeometryType.GeoPoint3D)
                            {
                                geometryWithStyle = clonedGeometry as Geometry3D;
                                // A point takes the type of the first active element, which is the
                                // group the user is currently placing points into, such as stops
                                // or barriers.
                                netElement.ElementType = ActiveElements[0].ElementType;
                            }
                            else if (clonedGeometry.Type == GeometryType.GeoLine3D)
                            {
                                geometryWithStyle = clonedGeometry as Geometry3D;
                                netElement.ElementType = Element3DType.ResultRoute;
                                netElement.Caption = NetworkAnalystResources.String_ResultRoute;
                                // A line is treated as a result route, and its cost is read from
                                // the first entry of the current result's Weights.
                                netElement.Cost = this.Result.TransportationAnalystResult.Weights[0];
                            }
                            // The 3D style is chosen by element type: barrier style, stop style or
                            // route style.
                            if (netElement.ElementType == Element3DType.BarrierStop)
                            {
                                geometryWithStyle.Style3D = new GeoStyle3D(((Instance3DStyleFindPath)this.Style).BarrierNodeStyle);
                            }
                            else if (netElement.ElementType == Element3DType.Stop)
                            {
                                geometryWithStyle.Style3D = new GeoStyle3D(((Instance3DStyleFindPath)this.Style).StopStyle);
                            }
                            else if (netElement.ElementType == Element3DType.ResultRoute)
                            {
                                geometryWithStyle.Style3D = new GeoStyle3D(((Instance3DStyleFindPath)this.Style).RouteStyle);
                                // The route's colour in the tree follows the colour of the route
                                // line.
                                netElement.Color = geometryWithStyle.Style3D.LineColor;
                            }
                            if (geometryWithStyle.Style3D != null)
                            {
                                // The altitude mode follows the network layer so that the geometry
                                // uses the same height reference as the layer.
                                geometryWithStyle.Style3D.AltitudeMode = NetLayer.GetLayerAltitudeMode();
                            }
                            if (clonedGeometry.Type == GeometryType.GeoPoint3D)
                            {
                                // Points are replaced by the geometry GetShownGeometry builds from
                                // the element's caption before they are stored.
                                clonedGeometry = GetShownGeometry(netElement.Caption, clonedGeometry);
                            }
                            netElement.Geometry = clonedGeometry;
                            CommonToolkit.ReleaseGeometry(ref clonedGeometry);
                            parentElement.NetElements.Add(netElement);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is only written to the output window. The caller then gets
                // whatever element had been built so far, which may be null.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                CommonToolkit.ReleaseGeometry(ref clonedGeometry);
            }
            return netElement;
        }

        /// <summary>
        /// 将分析结果保存到已制定的数据集中
        /// </summary>
        /// <param name="elements"></param>
        public override void SaveResultDataset(NetElement3DCollection elements, Datasource datasource,
                    string datasetName, string statisticsField)
        {
            // Saving the result as a dataset writes the routes, with the chosen field used for
            // statistics.
            SaveRouteDataset(elements, datasource, datasetName, statisticsField);
        }

        /// <summary>
        /// Writes one record for each pair of consecutive stops on each route. It only does this
        /// when a stop-info dataset name is set, saving is requested and a result exists. The
        /// target datasource is the network environment's target datasource; if there is none, it
        /// is the datasource of the layer's dataset.
        /// </summary>
        public bool SaveStopInfoDataset()
        {
            Boolean isSuccess = true;
            try
            {
                TransportationAnalystResult3D analystResult = Result.TransportationAnalystResult;
                if (!this.AnalystResultOutput.StopInfoDtName.Equals(string.Empty) && this.AnalystResultOutput.NeedSaveStopInfoDataset && analystResult != null)
                {

                    Datasource dtSource = null;
                    if (this != null && this.NetLayer != null)
                    {
                        if (this.NetLayer.NetEnvironment != null)
                        {
                            dtSource = this.NetLayer.NetEnvironment.TargetDatasource;
                        }
                        if (dtSource == null)
                        {
                            dtSource = NetworkAnalystHelper.GetDataset(this.NetLayer.Layer).Datasource;
                        }
                    }
                    DatasetVectorInfo vecInfo = new DatasetVectorInfo();
                    // The requested name is made unique in the target datasource, so an existing
                    // dataset is never overwritten.
                    vecInfo.Name = dtSource.Datasets.GetAvailableDatasetName(this.AnalystResultOutput.StopInfoDtName);
                    vecInfo.Type = DatasetType.LineZ;
                    DatasetVector dt = dtSource.Datasets.Create(vecInfo);
                    if (dt != null)
                    {
                        SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(dt.Datasource);
                        string fromNodeField = "FromNode";
                        string toNodeField = "ToNode";
                        string costField = "Cost";
                        string routeField = "Route";

                        dt.FieldInfos.Add(new FieldInfo(fromNodeField, FieldType.Text));
                        dt.FieldInfos.Add(new FieldInfo(toNodeField, FieldType.Text));
                        dt.FieldInfos.Add(new FieldInfo(costField, FieldType.Double));
                        dt.FieldInfos.Add(new FieldInfo(routeField, FieldType.Text));

                        Recordset reSet = dt.GetRecordset(false, CursorType.Dynamic);
                        if (reSet != null)
                        {
                            try
                            {
                                // The stop group and the result group are looked up by their
                                // resource names. These are the names used when the action created
                                // the elements.
                                NetElement3D stops = m_netElements[NetworkAnalystResources.String_Stop];
                                NetElement3D results = NetElements[NetworkAnalystResources.String_AnalstResult];
                                Dictionary<string, object> values = new Dictionary<string, object>();
                                int[][] stopIndexes = analystResult.StopIndexes;
                                double[][] stopWeights = analystResult.StopWeights;
                                GeoLine3D[] routeName = analystResult.Routes;
                                // All records are written inside one batch and committed by
                                // Batch.Update after the loop.
                                reSet.Batch.Begin();
                                // stopIndexes[i] lists the stops of route i in visiting order. For
                                // example, indexes [2,0,1] give two records: stop 2 to stop 0 with
                                // cost stopWeights[i][0], and stop 0 to stop 1 with cost
                                // stopWeights[i][1]. Routes with no stops add nothing.
                                for (int i = 0; i < stopIndexes.Length; i++)
                                {
                                    if (stopIndexes[i].Length > 0)
                                    {
                                        for (int j = 0; j < stopIndexes[i].Length - 1; j++)
                                        {
                                            values.Add(fromNodeField, stops.NetElements[stopIndexes[i][j]].Caption);
                                            values.Add(toNodeField, stops.NetElements[stopIndexes[i][j + 1]].Caption);
                                            values.Add(costField, stopWeights[i][j]);
                                            values.Add(routeField, results.NetElements[i].Caption);
                                            // Records carry attributes only; AddNew is given no
                                            // geometry.
                                            reSet.AddNew(null, values);
                                            // The dictionary is cleared so that the next pair's
                                            // Add calls do not fail on duplicate keys.
                                            values.Clear();
                                        }
                                    }
                                }
                                reSet.Batch.Update();
                            }
                            catch (Exception ex)
                            {
                                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                            }
                            finally
                            {
                                CommonToolkit.ReleaseRecordset(ref reSet);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return isSuccess;
        }

        /// <summary>
        /// 清除分析结果
        /// </summary>
        /// <returns></returns>

        protected override bool ClearOldResult(FunctionID funID)
        {
            try
            {
                // Only the first ResultRoot element that has children is cleared. Its geometry is
                // removed from the scene before its children are dropped.
                foreach (NetElement3D netElement in NetElements)
                {
                    if (netElement.ElementType == Element3DType.ResultRoot)
                    {
                        if (netElement.NetElements.Count > 0)
                        {
                            RemoveGeometry(netElement);
                            netElement.NetElements.Clear();
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged with the function id, and clearing still reports success.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            return true;
        }

        /// <summary>
        /// 设置分析所需的参数和数据
        /// </summary>
        /// <returns></returns>
        protected override bool SetDataAndParameter(FunctionID funID)
        {
            try
            {
                TransportationAnalystParameter3D analystParam = Parameter.TransportationAnalystParameter;
                //删除以前可能有的分析数据
                analystParam.Points.Clear();
                analystParam.BarrierPoints.Clear();

                int percent = 0;
                int count = 0;
                Geometry geometry = null;

                foreach (NetElement3D networkElement in NetElements)
                {
                    DatasetVector dataset = null;
                    Recordset recordset = null;
                    if (networkElement.ElementType == Element3DType.Stop)
                    {
                        dataset = GetTempDataset(networkElement.ElementType);
                        if (dataset != null)
                        {
                            recordset = dataset.GetRecordset(false, CursorType.Dynamic);
                            if (recordset != null)
                            {
                                try
                                {
                                    foreach (NetElement3D elementStopTemp in networkElement.NetElements)
                                    {
                                        // Each stop's geometry is read from the temporary stop
                                        // dataset by the element's ID. Elements with no matching
                                        // record are skipped and not counted.
                                        if (recordset.SeekID(elementStopTemp.ID))
                                        {
                                            count++;
                                            geometry = recordset.GetGeometry();
                                            // The dataset geometry is converted for the analysis
                                            // and then disposed at once, so only the converted
                                            // copy is kept.
                                            analystParam.Points.Add(GetAnalystGeometry(geometry));
                                            geometry.Dispose();
                                            geometry = null;
                                            // Progress within this stage runs from 0 to 20 using
                                            // integer division. For example, the third of five
                                            // stops gives 20*3/5 = 12.
                                            percent = (20 * count) / networkElement.NetElements.Count;
                                            SteppedEventArgs e = new SteppedEventArgs(percent, new TimeSpan(), NetworkAnalystResources.String_DataReady, NetworkAnalystResources.String_DataAdding + elementStopTemp.Caption + "...", "");
                                            OnStepped(this, e);
                                            // A Stepped handler can set Cancel to stop loading;
                                            // the method then returns false.
                                            if (e.Cancel)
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
                    else if (networkElement.ElementType == Element3DType.BarrierStop)
                    {
                        dataset = GetTempDataset(networkElement.ElementType);
                        if (dataset != null)
                        {
                            recordset = dataset.GetRecordset(false, CursorType.Dynamic);
                            if (recordset != null)
                            {
                                try
                                {
                                    foreach (NetElement3D elementStopTemp in networkElement.NetElements)
                                    {
                                        if (recordset.SeekID(elementStopTemp.ID))
                                        {
                                            geometry = recordset.GetGeometry();
                                            // Barrier points are loaded like stops but report no
                                            // progress and cannot be cancelled.
                                            analystParam.BarrierPoints.Add(GetAnalystGeometry(geometry));
                                            geometry.Dispose();
                                            geometry = null;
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
                // The whole loading stage counts as 20 percent of the shared progress.
                m_percent += 20;
            }
            catch (Exception ex)
            {
                // Exceptions are logged, and the method still returns true.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            return true;
        }

        /// <summary>
        /// 分析执行过程
        /// </summary>
        /// <returns></returns>
        protected override bool Excute(FunctionID funID)
        {
            try
            {
                OnStepped(this, new SteppedEventArgs(m_percent, new TimeSpan(), NetworkAnalystResources.String_FindPath, NetworkAnalystResources.String_AnalystExcuting + NetworkAnalystResources.String_FindPath + "...", ""));

                TransportationAnalystParameter3D analystParam = Parameter.TransportationAnalystParameter;
                bool hasLeastEdgeCount = Parameter.HasLeastEdgeCount;
                // The analysis runs on the parameter that SetDataAndParameter filled, and the
                // result replaces any earlier one.
                Result.TransportationAnalystResult = TransportationAnalyst.FindPath(analystParam);
                m_percent += 20;
                if (Result.TransportationAnalystResult == null)
                {
                    m_message = NetworkAnalystResources.String_ResultIsNull;
                    // A null result from FindPath is the only case where this method returns
                    // false.
                    return false;
                }
            }
            catch (ArgumentException ex)
            {
                // When an exception is caught, the result is set to null and the method returns
                // true. SaveResult then reports failure because it needs a non-null result.
                Result.TransportationAnalystResult = null;
                Application.ActiveApplication.Output.Output(ex.Message);
            }
            catch (Exception ex)
            {
                // Exceptions whose message contains the load-model text only clear the result and
                // are not logged.
                if (ex.Message.Contains(NetworkAnalystResources.String_ExecuLoadModel))
                {
                    Result.TransportationAnalystResult = null;
                }
                else
                {
                    Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
                    Result.TransportationAnalystResult = null;
                }
            }
            return true;
        }

        /// <summary>
        /// 保存分析结果
        /// 1、清理上次分析剩下的结果图层物体
        /// 2、将分析结果转为网络要素
        /// 3、将网络要素保存到矢量数据集
        /// </summary>
        /// <returns></returns>
        protected override bool SaveResult(FunctionID funID)
        {
            bool isSucess = true;
            try
            {
                // OnRunFinished is raised before any result is stored.
                OnRunFinished();
                NetElement3D sultRoot = NetElements[NetworkAnalystResources.String_AnalstResult];
                // The result root must be a top-level element and a result must exist; otherwise
                // nothing is saved and the method fails.
                if (sultRoot != null && sultRoot.Parent == null && Result.TransportationAnalystResult != null)
                {
                    sultRoot.NetElements.Clear();
                    int percentSave = 0;
                    int count = 0;
                    int resultCount = Result.TransportationAnalystResult.Routes.Length;
                    // Saving has a 60 percent budget, and 15 is taken off for each of the node and
                    // edge dataset saves. For example, with both saves on, 30 is left to spread
                    // across the routes.
                    int leftPercent = 60;
                    if (m_analystResultOutput.NeedSaveNodeDataset)
                    {
                        leftPercent -= 15;
                    }
                    if (m_analystResultOutput.NeedSaveEdgeDataset)
                    {
                        leftPercent -= 15;
                    }
                    for (int i = 0; i < resultCount; i++)
                    {
                        count++;
                        GeoLine3D geolineResult = Result.TransportationAnalystResult.Routes[i];
                        NetElement3D netElement = CreateNetElement(sultRoot, geolineResult, null, -1);
                        // For example, with 30 percent left and 3 routes, the second route reports
                        // m_percent + 30*2/3 = m_percent + 20.
                        percentSave = leftPercent * count / resultCount;
                        percentSave = m_percent + percentSave;
                        string process = "(" + count.ToString() + "/" + resultCount.ToString() + ")";
                        SteppedEventArgs e = new SteppedEventArgs(percentSave, new TimeSpan(), NetworkAnalystResources.String_ResultSave + NetworkAnalystResources.String_Route, NetworkAnalystResources.String_ResultSaving + netElement.Caption + "..." + process, "");
                        OnStepped(this, e);
                        if (e.Cancel)
                        {
                            return false;
                        }
                        if (count == resultCount)
                        {
                            // m_percent is advanced only after the last route, so every step above
                            // is measured from the same base.
                            m_percent = percentSave;
                        }
                    }
                    // All three saves are attempted even if one fails. When several fail, the last
                    // failure's message is the one kept.
                    if (!m_analystResultOutput.SaveNodeDataset())
                    {
                        m_message = NetworkAnalystResources.String_Error_SaveNodeDatasetFailed;
                        isSucess = false;
                    }
                    if (!m_analystResultOutput.SaveEdgeDataset())
                    {
                        m_message = NetworkAnalystResources.String_Error_SaveEdgeDatasetFailed;
                        isSucess = false;
                    }
                    if (!SaveStopInfoDataset())
                    {
                        m_message = NetworkAnalystResources.String_Error_SaveStopInfo;
                        isSucess = false;
                    }
                    OutputCost();
                }
                else
                {
                    // The error message is set only when the result root is missing or nested; a
                    // null result just returns false.
                    if (sultRoot == null || sultRoot.Parent != null)
                    {
                        m_message = NetworkAnalystResources.String_Error_GetResultParentFailed;
                    }
                    isSucess = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
                isSucess = false;
            }
            return isSucess;
        }

        public override void CreateTempDatasets()
        {
            DatasetVector dt = null;
            try
            {
                //生成结果数据集
                CreateResultDataset();

                //生成停靠点数据集
                string datasetName = string.Format("{0}{1}", Name, "_Stop");
                // The stop dataset is named after the instance with a _Stop suffix, made unique in
                // the layer's temporary datasource.
                datasetName = NetLayer.TempDatasource.Datasets.GetAvailableDatasetName(datasetName);
                DatasetVectorInfo datasetVectorInfo = new DatasetVectorInfo(datasetName, DatasetType.CAD);
                dt = NetLayer.TempDatasource.Datasets.Create(datasetVectorInfo);
                // The stop dataset uses the coordinate system of the layer's dataset, so stop
                // coordinates match the network.
                dt.PrjCoordSys = ((Layer3DDataset)(NetLayer.Layer)).Dataset.PrjCoordSys;
                if (dt != null)
                {
                    FieldInfo fieldTemp;
                    //添加属性
                    fieldTemp = new FieldInfo("StopID", FieldType.Int32);
                    dt.FieldInfos.Add(fieldTemp);
                    fieldTemp = new FieldInfo("StopIndex", FieldType.Int32);
                    dt.FieldInfos.Add(fieldTemp);
                    fieldTemp = new FieldInfo("StopType", FieldType.Int32);
                    dt.FieldInfos.Add(fieldTemp);
                    fieldTemp = new FieldInfo("StopName", FieldType.Text);
                    dt.FieldInfos.Add(fieldTemp);
                    fieldTemp = new FieldInfo("StopAlias", FieldType.Text);
                    dt.FieldInfos.Add(fieldTemp);
                    //添加图层
                    NetLayer.NetForm.AddLayer(dt);
                    // Registers the dataset under Element3DType.Stop and among the input datasets.
                    // A second call on the same instance would throw on the duplicate dictionary
                    // key; that exception is caught and logged.
                    m_tempDatasetNames.Add(Element3DType.Stop, dt.Name);
                    m_inputDatasets.Add(dt);
                }

                CreateBarrierDataset();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override void ShowResult(NetForm netForm)
        {
            // The form is refreshed only when an analysis result exists.
            if (netForm != null && Result.TransportationAnalystResult != null)
            {
                netForm.Refresh();
            }
        }

        protected override void OnStyleChanged()
        {
            // Reapplies the current styles to the stop, barrier and route temporary datasets and
            // updates their layers. Text style applies only to stops and barriers; route geometry
            // is kept under the ResultRoot dataset.
            Instance3DStyleFindPath style = m_style as Instance3DStyleFindPath;
            if (style != null)
            {
                DatasetVector dataset = GetTempDataset(Element3DType.Stop);
                SetGeometryStyle(dataset, style.StopStyle);
                SetTextStyle(dataset, style.TextStyle);
                UpdateLayerDataset(dataset);

                dataset = GetTempDataset(Element3DType.BarrierStop);
                SetGeometryStyle(dataset, style.BarrierNodeStyle);
                SetTextStyle(dataset, style.TextStyle);
                UpdateLayerDataset(dataset);

                dataset = GetTempDataset(Element3DType.ResultRoot);
                SetGeometryStyle(dataset, style.RouteStyle);
                UpdateLayerDataset(dataset);
            }
        }
        #endregion
    }
}
