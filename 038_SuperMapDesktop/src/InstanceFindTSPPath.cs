/*
 * Runs a travelling-salesman path analysis over a network layer and turns its output into map
 * elements and datasets. Check makes sure the stop root has at least two stops.
 * SetDataAndParameter reads the stops from the temporary stop dataset, builds the point list with
 * the start first and the end last, and mirrors that order in m_inputElements. Excute passes the
 * points to FindTSPPath, and SaveResult turns each returned route into a result element before
 * writing the node, edge and stop-info datasets. Progress is shared across these stages through
 * m_percent: 20 after data setup, 40 after analysis, then up to 60 more while saving.
 */
using System;
using System.Collections.Generic;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 旅行商分析运算实例
    /// </summary>
    class InstanceFindTSPPath : NetInstance
    {
        /// <summary>
        /// Stop elements in the same order as the points handed to the analyst, so position k here
        /// matches point k. SaveStopInfoDataset resolves the result's stop indexes through this
        /// list. A begin-and-end stop sits at both the first and the last position.
        /// </summary>
        private List<NetElement> m_inputElements = new List<NetElement>();

        /// <summary>
        /// The constructor uses this value to fetch the matching style from the layer's style
        /// manager.
        /// </summary>
        public override InstanceType InstanceType
        {
            get { return InstanceType.FindTSPPath; }
        }

        public InstanceFindTSPPath(NetLayer netLayer)
            : base(netLayer)
        {
            this.m_name = NetworkAnalystResources.String_FindTSPPath;
            // Builds this instance's own style object from the style the layer's manager holds for
            // FindTSPPath; the style casts later in this class rely on it being an
            // InstanceStyleFindTSPPath.
            this.m_style = new InstanceStyleFindTSPPath(netLayer.InstanceStyleManager.GetStyle(this.InstanceType) as InstanceStyleFindTSPPath);
        }

        /// <summary>
        /// 执行前检查
        /// </summary>
        /// <returns>通过检查返回true,否则返回false</returns>
        public override bool Check()
        {
            foreach (var netElement in NetElements)
            {
                // Only a top-level TSPRoot is tested, and fewer than two stops fails with
                // String_NoStop. For example, a root with a single stop returns false; roots of
                // any other type are ignored.
                if (netElement.Parent == null && netElement.ElementType == ElementType.TSPRoot && netElement.NetElements.Count < 2)
                {
                    this.m_message = NetworkAnalystResources.String_NoStop;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 清除旧结果
        /// </summary>
        /// <returns>执行成功返回true,否则返回false</returns>
        protected override bool ClearOldResult(FunctionID funID)
        {
            try
            {
                // Only the first ResultRoot found is cleared, and its drawn geometry is removed
                // before its children are dropped.
                foreach (var netElement in NetElements)
                {
                    if (netElement.ElementType == ElementType.ResultRoot)
                    {
                        this.RemoveGeometry(netElement);
                        netElement.NetElements.Clear();
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is only logged, and the method still returns true, so a failed
                // clear does not stop the run.
                Application.ActiveApplication.Output.Output(e, InfoType.Exception, funID);
            }
            return true;
        }

        /// <summary>
        /// 设置数据集等运算参数
        /// </summary>
        /// <returns>设置成功返回true,否则返回false</returns>
        protected override bool SetDataAndParameter(FunctionID funID)
        {
            try
            {
                // The shared parameter object is reused between runs, so its points and the end
                // flag are reset here.
                TransportationAnalystParameter transportationAnalystParameter = this.Parameter.TransportationAnalystParameter;
                transportationAnalystParameter.Points.Clear();
                int percent = 0;
                int count = 0;
                this.Parameter.IsEndNodeAssigned = false;
                foreach (NetElement netElementRoot in NetElements)
                {
                    DatasetVector dataset = null;
                    Recordset recordset = null;
                    // Only the stop root supplies points; barrier and result roots are passed
                    // over.
                    if (netElementRoot.ElementType == ElementType.TSPRoot)
                    {
                        dataset = GetTempDataset(netElementRoot.ElementType);
                        if (dataset != null)
                        {
                            // A read-only static cursor is enough, because the records are only
                            // used to check that each element still exists.
                            recordset = dataset.GetRecordset(false, CursorType.Static);
                            if (recordset != null)
                            {
                                try
                                {
                                    // Both lists are reset for each stop root, so if several roots
                                    // were present only the last one's stops would remain.
                                    this.m_inputElements.Clear();
                                    transportationAnalystParameter.Points.Clear();
                                    NetElement startNetElement = null;
                                    NetElement endNetElement = null;
                                    NetElement startendNetElement = null;
                                    Geometry geoStart = null;
                                    Geometry geoEnd = null;
                                    Geometry geoStartEnd = null;
                                    foreach (NetElement netElement in netElementRoot.NetElements)
                                    {
                                        // An element with no record in the temporary dataset is
                                        // skipped and does not add to the progress count.
                                        if (!recordset.SeekID(netElement.ID))
                                        {
                                            continue;
                                        }
                                    count++;
                                    Geometry geo = netElement.Geometry;
                                        // Begin, end and begin-and-end stops are held aside and
                                        // placed after the loop; every other stop is appended in
                                        // tree order. If two elements share a special type, the
                                        // later one wins.
                                        if (netElement.ElementType == ElementType.TSPBegin)
                                        {
                                            geoStart = geo.Clone();
                                            startNetElement = netElement;
                                        }
                                        else if (netElement.ElementType == ElementType.TSPEnd)
                                        {
                                            geoEnd = geo.Clone();
                                            endNetElement = netElement;
                                        }
                                        else if (netElement.ElementType == ElementType.TSPBeginandEnd)
                                        {
                                            geoStartEnd = geo.Clone();
                                            startendNetElement = netElement;
                                        }
                                        else
                                        {
                                            transportationAnalystParameter.Points.Add(geo.InnerPoint);
                                            this.m_inputElements.Add(netElement);
                                        }
                                        // The clones taken above keep the special stops' geometry
                                        // for use after this release.
                                        CommonToolkit.ReleaseGeometry(ref geo);

                                        // This flag is passed to FindTSPPath in Excute and tells
                                        // it whether the route has an assigned end point.
                                        if (netElement.ElementType == ElementType.TSPEnd || netElement.ElementType == ElementType.TSPBeginandEnd)
                                        {
                                            this.Parameter.IsEndNodeAssigned = true;
                                        }
                                        // Data preparation reports 0 to 20 percent with integer
                                        // division; for example, the 3rd of 5 elements gives
                                        // 20*3/5 = 12.
                                        percent = 20 * count / netElementRoot.NetElements.Count;
                                        SteppedEventArgs e = new SteppedEventArgs(percent, new TimeSpan(0, 0, 0, 0, 0),
                                                                                    NetworkAnalystResources.String_DataReady,
                                                                                    NetworkAnalystResources.String_DataAdding + netElement.Caption + "...", "");
                                        this.OnStepped(this, e);
                                        // Cancelling returns false at once, and the finally block
                                        // below still releases the recordset.
                                        if (e.Cancel)
                                        {
                                            return false;
                                        }
                                    }

                                    // Final order is start, middle stops, end. For example,
                                    // middles A and B with start S and end E give S, A, B, E.
                                    // m_inputElements is changed in step so its indexes keep
                                    // matching Points.
                                    if (geoStart != null)
                                    {
                                        transportationAnalystParameter.Points.Insert(0, geoStart.InnerPoint);
                                        this.m_inputElements.Insert(0, startNetElement);
                                    }
                                    if (geoEnd != null)
                                    {
                                        transportationAnalystParameter.Points.Add(geoEnd.InnerPoint);
                                        this.m_inputElements.Add(endNetElement);
                                    }
                                    // A begin-and-end stop is put at both ends. If a plain start
                                    // also exists, this insert puts the begin-and-end stop ahead
                                    // of it.
                                    if (geoStartEnd != null)
                                    {
                                        transportationAnalystParameter.Points.Insert(0, geoStartEnd.InnerPoint);
                                        transportationAnalystParameter.Points.Add(geoStartEnd.InnerPoint);
                                        this.m_inputElements.Insert(0, startendNetElement);
                                        this.m_inputElements.Add(startendNetElement);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
                                }
                                finally
                                {
                                    // Runs on success, cancel and exception alike.
                                    CommonToolkit.ReleaseRecordset(ref recordset);
                                }
                            }
                        }
                    }
                }
                // Adds this stage's 20 percent; Excute and SaveResult continue from m_percent.
                this.m_percent += 20;
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e, InfoType.Exception, funID);
                // Only failures outside the per-recordset block end the method with false; errors
                // inside it are logged and the method still returns true.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 执行运算
        /// </summary>
        /// <param name="funID">功能标识</param>
        /// <returns>执行成功返回true,否则返回false</returns>
        protected override bool Excute(FunctionID funID)
        {
            try
            {
                // Reports the current progress before the analysis call, which may take a while.
                this.OnStepped(this, new SteppedEventArgs(this.m_percent, new TimeSpan(0, 0, 0, 0, 0),
                                                          NetworkAnalystResources.String_FindTSPPath,
                                                          NetworkAnalystResources.String_AnalystExcuting
                                                          + NetworkAnalystResources.String_FindTSPPath + "...", ""));
                TransportationAnalystParameter transportationAnalystParameter = this.Parameter.TransportationAnalystParameter;
                // Uses the points and the end flag prepared in SetDataAndParameter.
                this.Result.TransportationAnalystResult = this.TransportationAnalyst.FindTSPPath(transportationAnalystParameter, this.Parameter.IsEndNodeAssigned);
                // The 20 percent is added even when the result turns out to be null.
                this.m_percent += 20;
                if (this.Result.TransportationAnalystResult == null)
                {
                    this.m_message = NetworkAnalystResources.String_ResultIsNull;
                    return false;
                }
            }
            catch (ArgumentException argumentEx)
            {
                // For argument errors, only the message text is written to the output, and the run
                // fails.
                Application.ActiveApplication.Output.Output(argumentEx.Message);
                this.Result.TransportationAnalystResult = null;
                return false;
            }
            catch (Exception exception)
            {
                // A message containing String_ExecuLoadModel is not logged. In both branches the
                // result is nulled and the method returns true, so SaveResult then takes its else
                // branch and returns false.
                if (exception.Message.Contains(NetworkAnalystResources.String_ExecuLoadModel))
                {
                    this.Result.TransportationAnalystResult = null;
                }
                else
                {
                    Application.ActiveApplication.Output.Output(exception, InfoType.Exception, funID);
                    this.Result.TransportationAnalystResult = null;
                }
            }

            return true;
        }

        /// <summary>
        /// 保存结果
        /// </summary>
        /// <returns>保存成功返回true,否则返回false</returns>
        protected override bool SaveResult(FunctionID funID)
        {
            bool ret = true;
            try
            {
                // Raised before any result is written.
                this.OnRunFinished();
                // The result root is looked up by its String_AnalstResult name and must be a
                // top-level element.
                NetElement resultRootItem = NetElements[NetworkAnalystResources.String_AnalstResult];
                if (resultRootItem != null && resultRootItem.Parent == null && this.Result.TransportationAnalystResult != null)
                {
                    resultRootItem.NetElements.Clear();
                    int percent = 0;
                    int index = 0;
                    int count = this.Result.TransportationAnalystResult.Routes.Length;
                    // Route saving gets 60 percent, minus 15 for each of the node and edge
                    // datasets to be saved. With both selected it gets 30: starting from m_percent
                    // 40 with 3 routes, route 1 reports 40+30*1/3 = 50 and route 3 reports 70.
                    int intRemainProgress = 60;
                    if (this.m_analystResultOutput.NeedSaveNodeDataset)
                    {
                        intRemainProgress -= 15;
                    }
                    if (this.m_analystResultOutput.NeedSaveEdgeDataset)
                    {
                        intRemainProgress -= 15;
                    }
                    for (int i = 0; i < this.Result.TransportationAnalystResult.Routes.Length; i++)
                    {
                        index++;
                        GeoLineM routeGeometry = this.Result.TransportationAnalystResult.Routes[i];
                        // Each returned route becomes a ResultRoute child that is styled and
                        // costed in CreateNetElement; -1 means it has no related ID.
                        NetElement netElement = this.CreateNetElement(resultRootItem, routeGeometry, null, -1);
                        percent = intRemainProgress * index / count;
                        percent = this.m_percent + percent;
                        string strProgressMessage = "(" + index + "/" + count + ")";
                        SteppedEventArgs eventArgs = new SteppedEventArgs(percent, new TimeSpan(0, 0, 0, 0, 0), NetworkAnalystResources.String_ResultSave + NetworkAnalystResources.String_Route, NetworkAnalystResources.String_ResultSaving + netElement.Caption + "..." + strProgressMessage, "");
                        this.OnStepped(this, eventArgs);
                        if (eventArgs.Cancel)
                        {
                            return false;
                        }

                        // m_percent is only moved forward at the last route, so later stages
                        // continue from there. With zero routes the loop is skipped and m_percent
                        // stays unchanged.
                        if (index == count)
                        {
                            this.m_percent = percent;
                        }
                    }
                    // All three saves are attempted no matter what happened before; each failure
                    // sets m_message, so a later failure overwrites an earlier message.
                    if (!this.m_analystResultOutput.SaveNodeDataset())
                    {
                        this.m_message = NetworkAnalystResources.String_Error_SaveNodeDatasetFailed;
                        ret = false;
                    }

                    if (!this.m_analystResultOutput.SaveEdgeDataset())
                    {
                        this.m_message = NetworkAnalystResources.String_Error_SaveEdgeDatasetFailed;
                        ret = false;
                    }
                    if (!this.SaveStopInfoDataset())
                    {
                        this.m_message = NetworkAnalystResources.String_Error_SaveStopInfo;
                        ret = false;
                    }
                    // Cost output runs even when one of the saves failed.
                    this.OutputCost();
                }
                else
                {
                    // A message is set only when the root is missing or nested; a null analysis
                    // result returns false and keeps whatever message is already there.
                    if (resultRootItem == null || resultRootItem.Parent != null)
                    {
                        this.m_message = NetworkAnalystResources.String_Error_GetResultParentFailed;
                    }
                    ret = false;
                }
                // Runs on both branches, so any datasets created in the target datasource appear
                // in the workspace tree.
                UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.NetLayer.NetEnvironment.TargetDatasource);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, funID);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 创建临时数据集
        /// </summary>
        public override void CreateTempDatasets()
        {
            DatasetVector datasetTemp = null;
            try
            {
                // The result, stop and barrier temporary datasets are created in that order.
                CreateResultDataset();

                #region 停靠点数据集
                string strName = string.Format("{0}{1}", Name, "_Stop");
                // The name is the instance name plus "_Stop", adjusted to one not already used in
                // the temporary datasource.
                strName = this.NetLayer.TempDatasource.Datasets.GetAvailableDatasetName(strName);
                DatasetVectorInfo info = new DatasetVectorInfo(strName, DatasetType.CAD);
                datasetTemp = this.NetLayer.TempDatasource.Datasets.Create(info);
                if (datasetTemp != null)
                {
                    // The Type field is later filled with the stop's ElementType name by
                    // SetGeometryStyle.
                    datasetTemp.FieldInfos.Add(new FieldInfo("StopID", FieldType.Int32));
                    datasetTemp.FieldInfos.Add(new FieldInfo("StopIndex", FieldType.Int32));
                    datasetTemp.FieldInfos.Add(new FieldInfo("Type", FieldType.Text));
                    datasetTemp.FieldInfos.Add(new FieldInfo("StopName", FieldType.Text));
                    datasetTemp.FieldInfos.Add(new FieldInfo("StopAlias", FieldType.Text));
                    this.NetLayer.NetForm.AddLayer(datasetTemp);
                    // Registering under TSPRoot is what lets GetTempDataset(ElementType.TSPRoot)
                    // find this dataset in SetDataAndParameter, SetGeometryStyle and
                    // OnStyleChanged.
                    this.m_tempDatasetNames.Add(ElementType.TSPRoot, datasetTemp.Name);
                    this.m_inputDatasets.Add(datasetTemp);
                }
                #endregion

                CreateBarrierDataset();
            }
            catch (Exception e)
            {
                // Only the stack trace is written; a failure part way leaves the datasets created
                // so far in place.
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 显示旅行商分析结果
        /// </summary>
        /// <param name="netForm">要显示结果的地图窗口</param>
        public override void ShowResult(NetForm netForm)
        {
            if (netForm != null && this.Result.TransportationAnalystResult != null)
            {
                foreach (NetElement netElementRoot in NetElements)
                {
                }

                // Refreshes the map only when there is a form and an analysis result.
                netForm.Refresh();
            }
        }

        /// <summary>
        /// 创建网络分析子项
        /// </summary>
        /// <param name="parentElement">父项</param>
        /// <param name="geometry">显示的Geometry对象</param>
        /// <param name="networkGeometry">网络对象</param>
        /// <param name="relatedID">关联ID</param>
        /// <returns>创建成功返回此项子项，否则返回null</returns>
        public override NetElement CreateNetElement(NetElement parentElement, Geometry geometry,
                                                    Geometry networkGeometry, int relatedID)
        {
            NetElement areaItem = null;
            Geometry showGeometry = null;
            try
            {
                //为避免返回值的影响，先克隆对象
                showGeometry = geometry.Clone();
                // An element is built only when the parent is one of this instance's own top-level
                // elements, matched with Equals.
                if (parentElement != null && showGeometry != null)
                {
                    foreach (var netElement in this.m_netElements)
                    {
                        if (netElement.Equals(parentElement))
                        {
                            // The child name is derived from the parent's name and made unique
                            // among its siblings.
                            string name = parentElement.NetElements.GetAvailableElementName(parentElement.Name);
                            if (showGeometry.Type == GeometryType.GeoPoint)
                            {
                                // The type of a point is decided by the first active element. In
                                // barrier mode it becomes a BarrierStop carrying relatedID.
                                // Otherwise the first child of an empty parent becomes TSPBegin
                                // and every later one TSPMiddle; for example, adding a third stop
                                // gives TSPMiddle.
                                if (ActiveElements[0].ElementType == ElementType.BarrierStop)//障碍点
                                {
                                    areaItem = new NetElement(name, this) { RelatedID = relatedID };
                                    areaItem.ElementType = ElementType.BarrierStop;
                                }
                                else
                                {
                                    areaItem = new NetElement(name, this);
                                    if (parentElement.NetElements.Count == 0)
                                    {
                                        areaItem.ElementType = ElementType.TSPBegin;
                                    }
                                    else
                                    {
                                        areaItem.ElementType = ElementType.TSPMiddle;
                                    }
                                }
                            }
                            else if (showGeometry.Type == GeometryType.GeoLineM)
                            {
                                areaItem = new NetElement(NetworkAnalystResources.String_ResultRoute, this);
                                areaItem.ElementType = ElementType.ResultRoute;
                                // The route's cost is read from the first entry of the result's
                                // Weights.
                                areaItem.Cost = this.Result.TransportationAnalystResult.Weights[0];
                            }
                            // Geometry that is neither a point nor an M line leaves areaItem null,
                            // ends the search, and makes the method return null.
                            if (areaItem == null)
                            {
                                break;
                            }
                            // The style chosen below depends on the ElementType set above; types
                            // with no branch keep the geometry's own style.
                            areaItem.Parent = parentElement;
                            if (areaItem.ElementType == ElementType.TSPMiddle)
                            {
                                showGeometry.Style = new GeoStyle((Style as InstanceStyleFindTSPPath).MiddleStopStyle);
                            }
                            else if (areaItem.ElementType == ElementType.TSPBegin)
                            {
                                showGeometry.Style = new GeoStyle((Style as InstanceStyleFindTSPPath).StartStopStyle);
                            }
                            else if (areaItem.ElementType == ElementType.BarrierStop)
                            {
                                showGeometry.Style = new GeoStyle((Style as InstanceStyleFindTSPPath).BarrierNodeStyle);
                            }
                            else if (areaItem.ElementType == ElementType.ResultRoute)
                            {
                                showGeometry.Style = new GeoStyle((Style as InstanceStyleFindTSPPath).RouteStyle);
                                // Route elements also keep the line color of their style for
                                // display.
                                areaItem.Color = showGeometry.Style.LineColor;
                            }
                            if (showGeometry.Type == GeometryType.GeoPoint)
                            {
                                // Points are passed through GetShownGeometry with the element's
                                // caption before being stored.
                                showGeometry = this.GetShownGeometry(areaItem.Caption, showGeometry);
                            }
                            areaItem.Geometry = showGeometry;
                            CommonToolkit.ReleaseGeometry(ref showGeometry);
                            parentElement.NetElements.Add(areaItem);
                            // Stops after the matching parent, so each call adds at most one
                            // child.
                            break;
                        }
                    }

                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            finally
            {
                CommonToolkit.ReleaseGeometry(ref showGeometry);
            }

            // Returns null when the parent is not matched, the geometry type is not handled, or an
            // exception occurs.
            return areaItem;
        }

        /// <summary>
        /// Picks the style for the element's stop type, then rewrites that element's record in the
        /// stop dataset with the style and the type name.
        /// </summary>
        public void SetGeometryStyle(NetElement element)
        {
            DatasetVector dataset = this.GetTempDataset(ElementType.TSPRoot);
            GeoStyle geoStyle = null;

            //获取用于查询的样式，这里获取到的不是element用于显示的样式
            if (element.ElementType == ElementType.TSPBegin)
            {
                geoStyle = (Style as InstanceStyleFindTSPPath).StartStopStyle;
            }
            else if (element.ElementType == ElementType.TSPEnd)
            {
                geoStyle = (Style as InstanceStyleFindTSPPath).EndStopStyle;
            }
            else if (element.ElementType == ElementType.TSPMiddle)
            {
                geoStyle = (Style as InstanceStyleFindTSPPath).MiddleStopStyle;
            }
            else if (element.ElementType == ElementType.TSPBegin)
            {
                geoStyle = (Style as InstanceStyleFindTSPPath).StartEndStopStyle;
            }
            else if (element.ElementType == ElementType.TSPBeginandEnd)
            {
                geoStyle = (Style as InstanceStyleFindTSPPath).StartEndStopStyle;
            }

            // Nothing is written when the stop dataset is missing or the element's type has no
            // stop style, as with barriers and routes.
            if (dataset != null && geoStyle != null)
            {
                Recordset recordset = null;
                try
                {
                    // A dynamic cursor is needed for editing; a read-only recordset or a missing
                    // record is skipped without any message.
                    recordset = dataset.GetRecordset(false, CursorType.Dynamic);
                    if (recordset != null && !recordset.IsReadOnly
                        && recordset.SeekID(element.ID))
                    {
                        string elementType = element.ElementType.ToString();
                        Geometry geometry = recordset.GetGeometry();
                        // For a compound geometry only the first part is restyled; any other parts
                        // keep their current style.
                        if (geometry.Type == GeometryType.GeoCompound)
                        {
                            GeoCompound geoCompound = geometry as GeoCompound;
                            if (geoCompound.PartCount > 0)
                            {
                                geoCompound[0].Style = geoStyle;
                            }
                        }
                        else
                        {
                            geometry.Style = geoStyle;
                        }
                        // Edit must come before SetGeometry and SetFieldValue, and Update commits
                        // both. Type stores the enum name, for example "TSPMiddle".
                        recordset.Edit();
                        recordset.SetGeometry(geometry);
                        recordset.SetFieldValue("Type", elementType);
                        recordset.Update();
                        CommonToolkit.ReleaseGeometry(ref geometry);
                    }
                }
                catch (Exception e)
                {
                    Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
                }
                finally
                {
                    if (recordset != null)
                    {
                        CommonToolkit.ReleaseRecordset(ref recordset);
                    }
                }
            }
        }

        public override void SaveResultDataset(NetElementCollection elements,
            Datasource datasource, string datasetName, string statisticsField)
        {
            // TSP results are routes, so they are saved with the shared route-dataset writer.
            this.SaveRouteDataset(elements, datasource, datasetName, statisticsField);
        }

        /// <summary>
        /// 更改样式后进行的操作
        /// </summary>
        protected override void OnStyleChanged()
        {
            //先更改显示在界面上的对象的样式
            foreach (var netElement in NetElements)
            {
                // Only the first stop root is restyled, one stop at a time through
                // SetGeometryStyle(NetElement).
                if (netElement.ElementType == ElementType.TSPRoot)
                {
                    foreach (NetElement element in netElement.NetElements)
                    {
                        this.SetGeometryStyle(element);
                    }
                    break;
                }
            }
          
            //处理临时数据集的样式
            InstanceStyleFindTSPPath instancceStyleTemp = this.Style as InstanceStyleFindTSPPath;
            // The temporary datasets are then restyled as a whole: the stop dataset per stop type
            // plus text, then the barrier and result datasets.
            if (instancceStyleTemp != null)
            {
                DatasetVector dataset = this.GetTempDataset(ElementType.TSPRoot);
                this.SetGeometryStyle(dataset, ElementType.TSPBegin, instancceStyleTemp.StartStopStyle);
                this.SetGeometryStyle(dataset, ElementType.TSPMiddle, instancceStyleTemp.MiddleStopStyle);
                this.SetGeometryStyle(dataset, ElementType.TSPEnd, instancceStyleTemp.EndStopStyle);
                this.SetGeometryStyle(dataset, ElementType.TSPBeginandEnd,instancceStyleTemp.StartEndStopStyle);
                this.SetTextStyle(dataset, instancceStyleTemp.TextStyle);

                dataset = this.GetTempDataset(ElementType.BarrierStop);
                this.SetGeometryStyle(dataset, instancceStyleTemp.BarrierNodeStyle);
                this.SetTextStyle(dataset, instancceStyleTemp.TextStyle);

                dataset = this.GetTempDataset(ElementType.ResultRoot);
                this.SetGeometryStyle(dataset, instancceStyleTemp.RouteStyle);
                this.SetTextStyle(dataset, instancceStyleTemp.TextStyle);
            }
        }

        /// <summary>
        /// Moves begin stops to the front and end stops to the back of a root's children, the same
        /// order SetDataAndParameter builds for the points.
        /// </summary>
        private void SortNetElements(NetElement parentItem)
        {
            for (int i = 0; i < parentItem.NetElements.Count; i++)
            {
                NetElement netElement = parentItem.NetElements[i];
                if (netElement.ElementType == ElementType.TSPBegin)
                {
                    parentItem.NetElements.Remove(netElement);
                    parentItem.NetElements.Insert(0, netElement);
                }
                else if (netElement.ElementType == ElementType.TSPEnd)
                {
                    parentItem.NetElements.Remove(netElement);
                    parentItem.NetElements.Add(netElement);
                }
                else if (netElement.ElementType == ElementType.TSPBegin)
                {
                    parentItem.NetElements.Remove(netElement);
                    parentItem.NetElements.Insert(0, netElement);
                    parentItem.NetElements.Add(netElement);
                    break;
                }
            }
        }

        /// <summary>
        /// 保存停靠点信息表数据集
        /// </summary>
        /// <returns></returns>
        public bool SaveStopInfoDataset()
        {
            bool ret = true;
            try
            {
                TransportationAnalystResult transportationAnalystResult = this.Result.TransportationAnalystResult;
                // The table is written only when a name is set, saving it is requested, and an
                // analysis result exists.
                if (!string.Equals(this.AnalystResultOutput.StopInfoDtName, string.Empty)
                    && this.AnalystResultOutput.NeedSaveStopInfoDataset && transportationAnalystResult != null)
                {
                    Datasource desLinkDt = this.NetLayer.NetEnvironment.TargetDatasource;
                    // A tabular dataset is created in the target datasource under a name that is
                    // not yet in use.
                    DatasetVectorInfo info = new DatasetVectorInfo(desLinkDt.Datasets.GetAvailableDatasetName(
                        this.AnalystResultOutput.StopInfoDtName), DatasetType.Tabular);
                    DatasetVector dv = desLinkDt.Datasets.Create(info);

                    if (dv != null)
                    {
                        const string fromNodeTag = "FromNode";
                        const string toNodeTag = "ToNode";
                        const string costTag = "Cost";
                        const string routeTag = "Route";

                        dv.FieldInfos.Add(new FieldInfo(fromNodeTag, FieldType.Text));
                        dv.FieldInfos.Add(new FieldInfo(toNodeTag, FieldType.Text));
                        dv.FieldInfos.Add(new FieldInfo(costTag, FieldType.Double));
                        dv.FieldInfos.Add(new FieldInfo(routeTag, FieldType.Text));

                        Recordset recordsetDes = dv.GetRecordset(false, CursorType.Dynamic);
                        if (recordsetDes != null)
                        {
                            try
                            {
                                // The result root's children were added in route order by
                                // SaveResult, so route i matches child i.
                                NetElement resultElement = NetElements[NetworkAnalystResources.String_AnalstResult];

                                Dictionary<string, object> dict = new Dictionary<string, object>();

                                // Each consecutive pair in stopIndexes[i] becomes one row, with
                                // stopWeights[i][j] as its cost. For example, stop indexes [0, 2,
                                // 1, 3] give three rows: 0 to 2, 2 to 1 and 1 to 3.
                                int[][] stopIndexes = transportationAnalystResult.StopIndexes;
                                double[][] stopWeights = transportationAnalystResult.StopWeights;
                                GeoLineM[] routes = transportationAnalystResult.Routes;

                                // Rows are added in a batch and committed together by
                                // Batch.Update.
                                recordsetDes.Batch.Begin();
                                for (int i = 0; i < stopIndexes.Length; i++)
                                {
                                    if (stopIndexes[i].Length > 0)
                                    {
                                        for (int j = 0; j < stopIndexes[i].Length - 1; j++)
                                        {
                                            // Indexes are resolved through m_inputElements, so it
                                            // must still hold the order built for this run.
                                            dict.Add(fromNodeTag, this.m_inputElements[stopIndexes[i][j]].Caption);
                                            dict.Add(toNodeTag, this.m_inputElements[stopIndexes[i][j+1]].Caption);
                                            dict.Add(costTag, stopWeights[i][j]);
                                            dict.Add(routeTag, resultElement.NetElements[i].Caption);
                                            recordsetDes.AddNew(null, dict);
                                            // The dictionary is reused for every row; clearing it
                                            // stops the next Add calls from failing on keys that
                                            // already exist.
                                            dict.Clear();
                                        }
                                    }
                                }

                                recordsetDes.Batch.Update();
                            }
                            catch (Exception exception)
                            {
                                // An error while writing rows is logged, but the method's return
                                // value stays true.
                                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                            }
                            finally
                            {
                                CommonToolkit.ReleaseRecordset(ref recordsetDes);
                            }
                        }
                    }   
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return ret;
        }
    }
}
