/*
 * Runs a closest-facility network analysis for one network layer and turns its routes into result
 * elements. Service stops and the event stop are network elements backed by temporary point
 * datasets. CreateTempDatasets must create those datasets first, because every later step finds
 * them through GetTempDataset by element type. ClearOldResult empties the result root.
 * SetDataAndParameter fills the analysis parameters and adds 20 to m_percent. Excute calls
 * TransportationAnalyst.FindClosestFacility and adds another 20. SaveResult uses up to 60 more to
 * build one route element per returned route, then writes the cost summary.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Drawing;
    using System.Windows.Forms;
    using SuperMap.Data;
    using SuperMap.UI;
    using SuperMap.Analyst.NetworkAnalyst;
    using SuperMap.Realspace;
    using SuperMap.Mapping;
    using SuperMap.Realspace.NetworkAnalyst;
    using SuperMap.Desktop.Properties;
    /// <summary>
    /// 查找服务实例类
    /// </summary>
    internal class InstanceFindClosestFacility : NetInstance
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="netLayer"></param>
        public InstanceFindClosestFacility(NetLayer netLayer)
            : base(netLayer)
        {
            // The display name comes from resources, and the style object is built from the style
            // that the layer's InstanceStyleManager holds for this instance type.
            this.m_name = NetworkAnalystResources.String_FindClosestFacility;
            // If the manager returns a style of another type, the as-cast passes null to the
            // InstanceStyleFindClosestFacility constructor.
            this.m_style = new InstanceStyleFindClosestFacility((netLayer.InstanceStyleManager.GetStyle(this.InstanceType)) as InstanceStyleFindClosestFacility);
        }

        /// <summary>
        /// 实例类型
        /// </summary>
        public override InstanceType InstanceType
        {
            get
            {
                // The layer's style manager is queried with this value in the constructor, so it
                // selects the style set used for this instance.
                return InstanceType.FindClosestFacility;
            }
        }

        /// <summary>
        /// 创建新的网络元素
        /// </summary>
        /// <param name="parentElement">父结点</param>
        /// <param name="geometry">网络元素关联的几何对象</param>
        /// <param name="networkGeometry">选中的几何</param>
        /// <param name="relatedID">网络元素关联的ID</param>
        /// <returns>新建的网络元素</returns>
        public override NetElement CreateNetElement(NetElement parentElement, Geometry geometry, Geometry networkGeometry, int relatedID)
        {
            // Stays null unless a branch below creates or updates an element, so callers get null
            // when the parent is null or is not one of this instance's top-level elements.
            NetElement element = null;
            Geometry tagGeometry = null;
            try
            {
                //克隆一个几何对象，用来添加到结果集中
                tagGeometry = geometry.Clone();
                if (parentElement != null && tagGeometry != null)
                {
                    // An event parent that already has a child keeps a single event stop. The
                    // existing child's geometry is replaced and that same child is returned, so
                    // placing a second event point swaps out the first instead of adding another.
                    if (parentElement.ElementType == ElementType.Event && parentElement.NetElements.Count > 0)
                    {
                        tagGeometry.Style = new GeoStyle(((InstanceStyleFindClosestFacility)this.Style).EventStopStyle);
                        // tagGeometry is reassigned to what GetShownGeometry returns for the
                        // child's caption. That result is the geometry stored on the child and
                        // released in the finally block.
                        tagGeometry = this.GetShownGeometry(parentElement.NetElements[0].Caption, tagGeometry);
                        parentElement.NetElements[0].Geometry = tagGeometry;
                        parentElement.NetElements.UpdateElement(parentElement.NetElements[0]);
                        element = parentElement.NetElements[0];
                    }
                    else
                    {
                        // The parent must match one of the top-level elements by Equals; a parent
                        // that matches none leaves element null.
                        foreach (NetElement elem in this.m_netElements)
                        {
                            if (elem.Equals(parentElement))
                            {
                                string name = "";
                                // Event children reuse the parent's name unchanged. Other types
                                // ask the parent's collection for an unused name based on the
                                // parent's name, so repeated service stops under one parent get
                                // distinct names.
                                if (parentElement.ElementType == ElementType.Event)
                                {
                                    name = parentElement.Name;
                                }
                                else
                                {
                                    name = parentElement.NetElements.GetAvailableElementName(parentElement.Name);
                                }
                                element = new NetElement(name, this);
                                element.Parent = parentElement;
                                // A point inherits the type of the first active element, which
                                // assumes ActiveElements is not empty. A GeoLineM becomes a result
                                // route, and any other geometry type keeps whatever type the
                                // constructor gave.
                                if (tagGeometry.Type == GeometryType.GeoPoint)
                                {
                                    element.ElementType = this.ActiveElements[0].ElementType;
                                }
                                else if (tagGeometry.Type == GeometryType.GeoLineM)
                                {
                                    element.ElementType = ElementType.ResultRoute;
                                }
                                // Each type gets a fresh GeoStyle copied from the matching
                                // instance style. A type outside these four keeps the style of the
                                // cloned geometry.
                                if (element.ElementType == ElementType.Service)
                                {
                                    tagGeometry.Style = new GeoStyle(((InstanceStyleFindClosestFacility)this.Style).ServiceStopStyle);
                                }
                                else if (element.ElementType == ElementType.Event)
                                {
                                    tagGeometry.Style = new GeoStyle(((InstanceStyleFindClosestFacility)this.Style).EventStopStyle);
                                }
                                else if (element.ElementType == ElementType.ResultRoute)
                                {
                                    tagGeometry.Style = new GeoStyle(((InstanceStyleFindClosestFacility)this.Style).RouteStyle);
                                }
                                else if (element.ElementType == ElementType.BarrierStop)
                                {
                                    tagGeometry.Style = new GeoStyle(((InstanceStyleFindClosestFacility)this.Style).BarrierNodeStyle);
                                }
                                // Only point stops get the caption-based shown geometry; route
                                // lines keep the cloned line as is.
                                if (tagGeometry.Type == GeometryType.GeoPoint)
                                {
                                    tagGeometry = this.GetShownGeometry(element.Caption, tagGeometry);
                                }
                                element.Geometry = tagGeometry;
                                CommonToolkit.ReleaseGeometry(ref tagGeometry);
                                parentElement.NetElements.Add(element);
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is written to the output, and the method still returns
                // whatever element was built before the failure.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Runs on every path, so the working clone is released even when an exception
                // interrupts the method.
                CommonToolkit.ReleaseGeometry(ref tagGeometry);
            }
            return element;
        }

        /// <summary>
        /// 删除网络元素关联的几何对象
        /// </summary>
        /// <param name="element">准备删除几何对象的网络元素</param>
        public override void RemoveGeometry(NetElement element)
        {
            try
            {
                // A child element removes only its own record from the dataset of its parent's
                // type. A top-level element instead clears every record in the dataset of its own
                // type.
                if (element.Parent != null)
                {
                    DatasetVector targetDataset = null;
                    Recordset targetRecordset = null;
                    // GetTempDataset returns null when no dataset of that type exists, and then
                    // nothing is removed.
                    targetDataset = this.GetTempDataset(element.Parent.ElementType);
                    if (targetDataset != null)
                    {
                        targetRecordset = targetDataset.GetRecordset(false, SuperMap.Data.CursorType.Dynamic);
                    }
                    if (targetRecordset != null && targetRecordset.RecordCount > 0)
                    {
                        // The element ID is assumed to equal the record's SmID; a record is deleted
                        // only when the seek finds it.
                        if (targetRecordset.SeekID(element.ID))
                        {
                            targetRecordset.Delete();
                            // Update commits the deletion to the dynamic recordset.
                            targetRecordset.Update();
                        }
                        CommonToolkit.ReleaseRecordset(ref targetRecordset);
                    }
                }
                else
                {
                    DatasetVector targetDataset = null;
                    Recordset targetRecordset = null;
                    targetDataset = this.GetTempDataset(element.ElementType);
                    if (targetDataset != null)
                    {
                        targetRecordset = targetDataset.GetRecordset(false, SuperMap.Data.CursorType.Dynamic);
                    }
                    if (targetRecordset != null && targetRecordset.RecordCount > 0)
                    {
                        // One call empties the whole dataset; for example, passing the result root
                        // wipes all stored route records.
                        targetRecordset.DeleteAll();
                        CommonToolkit.ReleaseRecordset(ref targetRecordset);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 保存网络分析结果数据集
        /// </summary>
        /// <param name="elements">包含路由结果数据集的网络元素集合</param>
        /// <param name="datasource">保存结果数据集的数据源</param>
        /// <param name="datasetName">结果数据集的名称</param>
        /// <param name="statisticsField">权值字段</param>
        public override void SaveResultDataset(NetElementCollection elements, Datasource datasource, string datasetName, string statisticsField)
        {
            // Closest-facility results are routes, so saving reuses the base route-saving path
            // with the same arguments.
            this.SaveRouteDataset(elements, datasource, datasetName, statisticsField);
            return;
        }

        //更新结果记录集的样式
        private void UpdateResultLayerStyle()
        {
            // Does nothing unless this instance is the active instance of the active net layer on
            // its form.
            NetworkAnalyst netAnalyst = NetworkAnalyst.NetworkAnalystManager;
            IForm form = this.NetLayer.NetForm.Form;
            if (netAnalyst.NetForms != null && netAnalyst.NetForms[form] != null && netAnalyst.NetForms[form].ActiveNetLayer != null && netAnalyst.NetForms[form].ActiveNetLayer.ActiveNetInstance == this)
            {
                InstanceStyleFindClosestFacility instanceStyle = m_style as InstanceStyleFindClosestFacility;
                if (instanceStyle != null)
                {
                    // Every map layer bound to the result-route dataset with vector settings
                    // receives the current RouteStyle. The map is then refreshed so the change
                    // shows.
                    DatasetVector result = this.GetTempDataset(ElementType.ResultRoute);
                    if (form is IFormMap && result != null)
                    {
                        IFormMap formMap = form as IFormMap;
                        List<Layer> layers = CommonToolkit.MapWrap.GetLayers(((MapControl)formMap.MapControl).Map);
                        foreach (Layer layer in layers)
                        {
                            if (layer.Dataset == result && layer.AdditionalSetting is LayerSettingVector)
                            {
                                LayerSettingVector setting = layer.AdditionalSetting as LayerSettingVector;
                                setting.Style = instanceStyle.RouteStyle;
                            }
                        }
                        ((MapControl)formMap.MapControl).Map.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// 清除上一次的结果数据
        /// </summary>
        /// <param name="funID">调用此方法的功能ID</param>
        protected override bool ClearOldResult(FunctionID funID)
        {
            try
            {
                // Only the first top-level ResultRoot element is handled. Because it has no
                // parent, RemoveGeometry clears its whole dataset before its child elements are
                // dropped.
                foreach (NetElement element in NetElements)
                {
                    if (element.ElementType == ElementType.ResultRoot)
                    {
                        this.RemoveGeometry(element);
                        element.NetElements.Clear();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }

            // Returns true on every path, including after a logged exception, so the run goes on
            // to the next step.
            return true;
        }

        /// <summary>
        /// 设置网络分析需要的数据和参数
        /// </summary>
        /// <param name="funID">调用此方法的功能ID</param>
        protected override bool SetDataAndParameter(FunctionID funID)
        {
            try
            {
                //给当前参数对象中的输入项赋值
                TransportationAnalystParameter tansParameter = Parameter.TransportationAnalystParameter;
                // The points are cleared first so that a repeated run does not append to the
                // previous run's stops.
                tansParameter.Points.Clear();
                int percent = 0, index = 0;

                // 添加站点
                foreach (NetElement element in this.NetElements)
                {
                    if (element.ElementType == ElementType.Service)
                    {
                        DatasetVector sDataset = this.GetTempDataset(element.ElementType);
                        if (sDataset == null)
                        {
                            break;
                        }
                        Recordset result = sDataset.GetRecordset(false, SuperMap.Data.CursorType.Static);
                        if (result == null)
                        {
                            break;
                        }

                        try
                        {
                            foreach (NetElement node in element.NetElements)
                            {
                                // Each child is looked up by ID, and only records that are found
                                // add their InnerPoint to the analysis points.
                                if (result.SeekID(node.ID))
                                {
                                    Geometry e = result.GetGeometry();
                                    index++;
                                    tansParameter.Points.Add(e.InnerPoint);
                                    CommonToolkit.ReleaseGeometry(ref e);
                                    // Progress spans 0 to 20 over the children. For 3 services the
                                    // steps are 20*1/3=6, 20*2/3=13 and 20*3/3=20. Children that
                                    // are not found leave the final value below 20, because index
                                    // counts only found records.
                                    percent = 20 * index / element.NetElements.Count;
                                    SteppedEventArgs args = new SteppedEventArgs(percent, new TimeSpan(0, 0, 0, 0, 0), NetworkAnalystResources.String_DataReady, NetworkAnalystResources.String_DataAdding + node.Caption + "...", "");
                                    this.OnStepped(this, args);
                                    if (args.Cancel)
                                    {
                                        // A cancelled progress event ends the run before any
                                        // analysis happens.
                                        return false;
                                    }
                                }
                                result.MoveNext();
                            }
                            break;
                        }
                        finally
                        {
                            CommonToolkit.ReleaseRecordset(ref result);
                        }
                    }
                }

                // 添加停止点
                foreach (NetElement element in m_netElements)
                {
                    // Only an Event element with exactly one child supplies Parameter.EventPoint.
                    // With zero or several children, EventPoint keeps its earlier value.
                    if (element.ElementType == ElementType.Event && element.NetElements.Count == 1)
                    {
                        DatasetVector sDataset = this.GetTempDataset(element.ElementType);
                        if (sDataset == null)
                        {
                            break;
                        }
                        Recordset result = sDataset.GetRecordset(false, SuperMap.Data.CursorType.Static);
                        if (result == null)
                        {
                            break;
                        }
                        try
                        {
                            if (result.SeekID(element.NetElements[0].ID))
                            {
                                Geometry e = result.GetGeometry();
                                Parameter.EventPoint = e.InnerPoint;
                                CommonToolkit.ReleaseGeometry(ref e);
                            }
                            break;
                        }
                        finally
                        {
                            CommonToolkit.ReleaseRecordset(ref result);
                        }
                    }
                }

                // A fixed 20 is added whatever percentages the service loop reported, so the next
                // stages start at the same offset.
                this.m_percent += 20;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }

            return true;
        }

        /// <summary>
        /// 网络分析
        /// </summary>
        /// <param name="funID">调用此方法的功能ID</param>
        protected override bool Excute(FunctionID funID)
        {
            try
            {
                TransportationAnalystParameter parameter = Parameter.TransportationAnalystParameter;
                Point2D point2D = Parameter.EventPoint;
                int facilityCount = Parameter.FacilityCount;
                bool fromEvent = Parameter.IsFromEvent;
                double maxWeight = Parameter.MaxWeight;

                OnStepped(this, new SteppedEventArgs(this.m_percent, new TimeSpan(0, 0, 0, 0, 0), NetworkAnalystResources.String_FindClosestFacility, NetworkAnalystResources.String_AnalystExcuting + NetworkAnalystResources.String_FindClosestFacility + "...", ""));
                // A facility count of 0 ends the run with the empty-result message before the
                // analyst is called.
                if (facilityCount == 0)
                {
                    this.m_message = NetworkAnalystResources.String_ResultIsNull;
                    return false;
                }

                // A non-negative EventID calls the node-ID overload. Otherwise the EventPoint
                // coordinate collected in SetDataAndParameter is used.
                if (Parameter.EventID >= 0)
                {
                    Result.TransportationAnalystResult = TransportationAnalyst.FindClosestFacility(parameter, Parameter.EventID, facilityCount, fromEvent, maxWeight);
                }
                else
                {
                    Result.TransportationAnalystResult = TransportationAnalyst.FindClosestFacility(parameter, point2D, facilityCount, fromEvent, maxWeight);
                }

                this.m_percent += 20;

                if (Result.TransportationAnalystResult == null)
                {
                    this.m_message = NetworkAnalystResources.String_ResultIsNull;
                    return false;
                }
            }
            catch (ArgumentException ex)
            {
                // Argument errors show only their message and stop the run.
                Application.ActiveApplication.Output.Output(ex.Message);
                Result.TransportationAnalystResult = null;
                return false;
            }
            catch (Exception ex)
            {
                // Other errors clear the result; only those whose message lacks the load-model
                // text are logged. The method then returns true, and SaveResult fails because the
                // result is null.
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
        /// Each route's stop-index array contributes its first entry, which is mapped to the
        /// caption of the child at that position under the second top-level element. For example,
        /// {{2,…},{0,…}} yields the captions of children 2 and 0. An index outside the child range
        /// adds nothing, and an exception returns the names gathered so far.
        /// </summary>
        private List<string> GetStopNames(int[][] stopIndexs)
        {
            List<string> names = new List<string>();
            try
            {
                for (int i = 0; i < stopIndexs.Length; i++)
                {
                    int stopIndex = stopIndexs[i][0];
                    for (int j = 0, count = this.m_netElements[1].NetElements.Count; j < count; j++)
                    {
                        if (j == stopIndex)
                        {
                            names.Add(this.m_netElements[1].NetElements[j].Caption);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return names;
        }

        /// <summary>
        /// 保存参数结果数据
        /// </summary>
        /// <param name="funID">调用此方法的功能ID</param>
        protected override bool SaveResult(FunctionID funID)
        {
            bool returnValue = true;

            // The run-finished notification is raised before the results are saved.
            this.OnRunFinished();
            try
            {
                NetElement parent = this.NetElements[NetworkAnalystResources.String_AnalstResult];
                // The result parent is found by its resource name and must be top-level. The
                // analysis result must also be present.
                if (parent != null && parent.Parent == null && Result.TransportationAnalystResult != null)
                {
                    GeoStyle lineStyle = new GeoStyle(((InstanceStyleFindClosestFacility)this.Style).RouteStyle);
                    Int32 resultCount = Result.TransportationAnalystResult.Routes.Length;
                    // One color per route, indexed the same way as the Routes array.
                    Colors lineColors = this.GetColors(resultCount);
                    List<string> stopNames = GetStopNames(Result.TransportationAnalystResult.StopIndexes);
                    parent.NetElements.Clear();
                    int percent = 0, index = 0, total = resultCount;
                    // Route saving gets a progress budget of 60, reduced by 15 for each extra node
                    // or edge dataset to save. With both flags set it is 30, so three routes
                    // starting at m_percent 40 report 50, 60 and 70.
                    int validRunRange = 60;

                    if (m_analystResultOutput.NeedSaveNodeDataset)
                    {
                        validRunRange = validRunRange - 15;
                    }

                    if (m_analystResultOutput.NeedSaveEdgeDataset)
                    {
                        validRunRange = validRunRange - 15;
                    }

                    for (Int32 i = 0; i < resultCount; i++)
                    {
                        index++;
                        GeoLineM geoLine = Result.TransportationAnalystResult.Routes[i];
                        //封装显示数据
                        string name = "";
                        // The name shows travel direction: the caption of the first child of the
                        // first top-level element, an arrow, and the stop name when IsFromEvent is
                        // set. Otherwise the order is reversed.
                        if (Parameter.IsFromEvent)
                        {
                            name = NetElements[0].NetElements[0].Caption + "→" + stopNames[i];
                        }
                        else
                        {
                            name = stopNames[i] + "→" + NetElements[0].NetElements[0].Caption;
                        }

                        NetElement element = new NetElement(name, this);
                        element.ElementType = ElementType.ResultRoute;
                        element.Parent = parent;

                        if (resultCount > 0 && lineColors != null)
                        {
                            lineStyle.LineColor = lineColors[i];
                        }

                        geoLine.Style = lineStyle;
                        element.Index = i;
                        element.Color = lineStyle.LineColor;
                        // The cost is the analysis weight at the same index as the route.
                        element.Cost = Result.TransportationAnalystResult.Weights[i];
                        // The element receives a clone, and the local clone is released after the
                        // handoff; the analyst's own route object is not stored.
                        Geometry clone = geoLine.Clone();
                        element.Geometry = clone;
                        CommonToolkit.ReleaseGeometry(ref clone);
                        parent.NetElements.Add(element);

                        percent = validRunRange * index / total;
                        percent = m_percent + percent;
                        string cost = "(" + index.ToString() + "/" + total.ToString() + ")";
                        SteppedEventArgs step = new SteppedEventArgs(percent, new TimeSpan(0, 0, 0, 0, 0), NetworkAnalystResources.String_ResultSave + NetworkAnalystResources.String_Route, NetworkAnalystResources.String_ResultSaving + element.Caption + "..." + cost, "");
                        this.OnStepped(this, step);

                        if (step.Cancel)
                        {
                            return false;
                        }

                        // After the last route, m_percent keeps the reached value so that later
                        // steps continue from there.
                        if (index == total)
                        {
                            m_percent = percent;
                        }
                    }

                    // The optional node and edge datasets are saved only after every route element
                    // exists.
                    if (m_analystResultOutput.NeedSaveNodeDataset)
                    {
                        m_analystResultOutput.SaveNodeDataset();
                    }

                    if (m_analystResultOutput.NeedSaveEdgeDataset)
                    {
                        m_analystResultOutput.SaveEdgeDataset();
                    }

                    OutputCost();
                }
                else
                {
                    // The message is set only when the result parent is missing or nested. A null
                    // analysis result returns false with m_message unchanged here.
                    if (parent == null || parent.Parent != null)
                    {
                        this.m_message = NetworkAnalystResources.String_Error_GetResultParentFailed;
                    }
                    returnValue = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
                returnValue = false;
            }

            return returnValue;
        }

        protected override void OutputCost()
        {
            Double[] totalCosts = Result.TransportationAnalystResult.Weights;
            Int32 count = totalCosts.Length;
            // The first line reports the instance name and total time from a resource format.
            string cost = string.Format(NetworkAnalystResources.String_Run_ExcuteSuccess, Name, Result.TotalTime) + "\n";
            for (int i = 0; i < count; i++)
            {
                // Per-route cost lines are added only when there are two or more routes. Each uses
                // the caption of the result child at the same index and is joined with \n, with no
                // trailing newline.
                if (count > 1)
                {
                    string name = this.NetElements[NetworkAnalystResources.String_AnalstResult].NetElements[i].Caption;
                    cost += string.Format(name + NetworkAnalystResources.String_Cost, totalCosts[i]);
                    if (i < count - 1)
                    {
                        cost += "\n";
                    }
                }
            }
            Application.ActiveApplication.Output.Output(cost);
        }

        /// <summary>
        /// 检查参数,检查网络设置是否完整正确
        /// </summary>
        /// <returns></returns>
        public override bool Check()
        {
            // Only top-level Service and Event elements are checked. The first one found without
            // children sets the matching message and fails the check.
            foreach (NetElement element in NetElements)
            {
                if (element.Parent == null && element.ElementType == ElementType.Service)
                {
                    if (element.NetElements.Count <= 0)
                    {
                        this.m_message = NetworkAnalystResources.String_NoServicStop;
                        return false;
                    }
                }
                else if (element.Parent == null && element.ElementType == ElementType.Event && element.NetElements.Count <= 0)
                {
                    this.m_message = NetworkAnalystResources.String_NoEventStop;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 创建结果临时数据集
        /// </summary>
        public override void CreateTempDatasets()
        {
            DatasetVector newDataset = null;
            try
            {
                // The result dataset is created first, then the service and event NetworkPoint
                // datasets, then the barrier dataset.
                this.CreateResultDataset();
                string name = string.Format("{0}{1}", this.Name, "_Service");
                // The base name, such as the instance name plus "_Service", is replaced by an
                // unused name when that name is already taken in the temporary datasource.
                name = this.NetLayer.TempDatasource.Datasets.GetAvailableDatasetName(name);
                DatasetVectorInfo info = new DatasetVectorInfo(name, DatasetType.NetworkPoint);
                newDataset = this.NetLayer.TempDatasource.Datasets.Create(info);
                if (newDataset != null)
                {
                    newDataset.FieldInfos.Add(new FieldInfo("ServiceID", FieldType.Int32));
                    newDataset.FieldInfos.Add(new FieldInfo("ServiceIndex", FieldType.Int32));
                    newDataset.FieldInfos.Add(new FieldInfo("ServiceType", FieldType.Int32));
                    newDataset.FieldInfos.Add(new FieldInfo("ServiceName", FieldType.Text));
                    newDataset.FieldInfos.Add(new FieldInfo("ServiceAlias", FieldType.Text));
                    this.NetLayer.NetForm.AddLayer(newDataset);
                    // The dataset is registered under its element type and added to the input
                    // datasets, and it is shown as a layer on the form.
                    this.m_tempDatasetNames.Add(ElementType.Service, newDataset.Name);
                    this.m_inputDatasets.Add(newDataset);
                }

                name = string.Format("{0}{1}", this.Name, "_Event");
                name = this.NetLayer.TempDatasource.Datasets.GetAvailableDatasetName(name);
                info = new DatasetVectorInfo(name, DatasetType.NetworkPoint);
                newDataset = this.NetLayer.TempDatasource.Datasets.Create(info);
                if (newDataset != null)
                {
                    newDataset.FieldInfos.Add(new FieldInfo("EventID", FieldType.Int32));
                    newDataset.FieldInfos.Add(new FieldInfo("EventIndex", FieldType.Int32));
                    newDataset.FieldInfos.Add(new FieldInfo("EventType", FieldType.Int32));
                    newDataset.FieldInfos.Add(new FieldInfo("EventName", FieldType.Text));
                    newDataset.FieldInfos.Add(new FieldInfo("EventAlias", FieldType.Text));
                    this.NetLayer.NetForm.AddLayer(newDataset);
                    this.m_tempDatasetNames.Add(ElementType.Event, newDataset.Name);
                    this.m_inputDatasets.Add(newDataset);
                }

                this.CreateBarrierDataset();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 样式变化后修改对应的节点样式
        /// </summary>
        protected override void OnStyleChanged()
        {
            // Nothing is restyled unless the service dataset exists. The event, barrier and result
            // datasets are then passed on without their own null checks.
            InstanceStyleFindClosestFacility style = this.m_style as InstanceStyleFindClosestFacility;
            if (style != null)
            {
                DatasetVector sDataset = this.GetTempDataset(ElementType.Service);
                if (sDataset != null)
                {
                    this.SetGeometryStyle(sDataset, style.ServiceStopStyle);
                    this.SetTextStyle(sDataset, style.TextStyle);

                    DatasetVector eDataset = this.GetTempDataset(ElementType.Event);
                    this.SetGeometryStyle(eDataset, style.EventStopStyle);
                    this.SetTextStyle(eDataset, style.TextStyle);

                    DatasetVector bDataset = this.GetTempDataset(ElementType.BarrierStop);
                    this.SetGeometryStyle(bDataset, style.BarrierNodeStyle);
                    this.SetTextStyle(bDataset, style.TextStyle);

                    // The result dataset is looked up under ResultRoot and styled through the
                    // variant that takes GeoStyleColorType.LineColor, with RouteStyle as the
                    // style.
                    DatasetVector rDataset = this.GetTempDataset(ElementType.ResultRoot);
                    this.SetGeometryStyleWithOutColor(rDataset, style.RouteStyle, GeoStyleColorType.LineColor);
                    this.SetTextStyle(rDataset, style.TextStyle);
                }
            }
        }
    }
}
