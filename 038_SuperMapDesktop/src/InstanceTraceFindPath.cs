/*
 * Runs the trace path-finding analysis on a network layer: the user picks start and end nodes or
 * edges, which are kept as child elements and in point datasets in the layer's temporary
 * datasource, and the result is shown as extra elements and records. CreateTempDatasets builds the
 * first layout: the result dataset plus the begin-stop and end-stop datasets.
 * DeleteDatasetByFactorType, CreatDatasetByFactorType and ResetEndDatasetByFindPathType swap
 * datasets when the reference type (node or edge) or the search mode changes. Each created dataset
 * is tracked in two places, m_tempDatasetNames keyed by element type and m_inputDatasets, and
 * every add or remove updates both. Check, then Run, read the related IDs of the picked elements
 * and call the facility analyst.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using SuperMap.Data;
    using SuperMap.Analyst.NetworkAnalyst;
    using SuperMap.Realspace;
    using System.IO;
    using System.Windows.Forms;
    using SuperMap.Mapping;
    using SuperMap.UI;
    using SuperMap.Desktop.Properties;
    /// <summary>
    /// Fills in NetInstance for the trace path-finding analysis, with its own begin/end stop and
    /// edge inputs and its result styles.
    /// </summary>
    class InstanceTraceFindPath : NetInstance
    {
        #region 构造函数
        /// <summary>
        /// Used by the constructor to look up this instance's registered style, and by the base
        /// class to tell this analysis apart from others.
        /// </summary>
        public override InstanceType InstanceType
        {
            get
            {
                return InstanceType.TraceFindPath;
            }
        }

        /// <summary>
        /// Takes its display name from the resources and wraps the layer's stored TraceFindPath
        /// style in a new InstanceStyleTraceFindPath owned by this instance.
        /// </summary>
        public InstanceTraceFindPath(NetLayer netLayer)
            : base(netLayer)
        {
            m_name = NetworkAnalystResources.String_TraceFindPath;
            m_style = new InstanceStyleTraceFindPath(netLayer.InstanceStyleManager.GetStyle(this.InstanceType) as InstanceStyleTraceFindPath);
        }
        #endregion
        #region 数据源处理
        /// <summary>
        /// 通过给定的参考要素，以及最后的几何对象创建指定类型及关联的要素
        /// </summary>
        public override NetElement CreateNetElement(NetElement parentElement, Geometry geometry, Geometry networkGeometry, int relatedID)
        {
            // A group that already has a child reuses that first child, so each begin or end group
            // keeps a single picked element and a new pick replaces the old one. A group with no
            // child gets a new one added. The result is null if parentElement or networkGeometry
            // is null, or if parentElement is not among this instance's top-level elements.
            NetElement element = null;
            Geometry newGeometry = null;
            try
            {
                if (parentElement != null && networkGeometry != null)
                {
                    // Works on a copy, so the style set below and the GetShownGeometry step don't
                    // change the geometry the caller passed in.
                    newGeometry = networkGeometry.Clone() as Geometry;
                    // Reuse branch: the first child's related type, geometry and related ID are
                    // overwritten in place, and UpdateElement pushes the change into the
                    // collection.
                    if (parentElement.NetElements.Count > 0)
                    {
                        // Stops and edges differ only in related type and style. A stop records a
                        // Node relation, an edge records an Edge relation, and each of the four
                        // group types takes its matching style from the instance style.
                        switch (parentElement.ElementType)
                        {
                            case ElementType.BeginStop:
                                parentElement.NetElements[0].RelatedType = NeededGeometryType.Node;
                                newGeometry.Style = new GeoStyle((Style as InstanceStyleTraceFindPath).StartStopStyle);
                                break;
                            case ElementType.BeginEdge:
                                parentElement.NetElements[0].RelatedType = NeededGeometryType.Edge;
                                newGeometry.Style = new GeoStyle((Style as InstanceStyleTraceFindPath).StartEdgeStyle);
                                break;
                            case ElementType.EndStop:
                                parentElement.NetElements[0].RelatedType = NeededGeometryType.Node;
                                newGeometry.Style = new GeoStyle((Style as InstanceStyleTraceFindPath).EndStopStyle);
                                break;
                            case ElementType.EndEdge:
                                parentElement.NetElements[0].RelatedType = NeededGeometryType.Edge;
                                newGeometry.Style = new GeoStyle((Style as InstanceStyleTraceFindPath).EndEdgeStyle);
                                break;
                        }                        
                        // The stored geometry is whatever GetShownGeometry returns for the child's
                        // caption and the styled clone, not the clone itself.
                        newGeometry = GetShownGeometry(parentElement.NetElements[0].Caption, newGeometry);
                        parentElement.NetElements[0].Geometry = newGeometry;
                        parentElement.NetElements[0].RelatedID = relatedID;
                        parentElement.NetElements.UpdateElement(parentElement.NetElements[0]);
                        return parentElement.NetElements[0];
                    }
                    string elementName;
                    // Matches against the top-level element list, so a parentElement that belongs
                    // to another instance yields no new element.
                    foreach (NetElement elem in m_netElements)
                    {
                        if (elem.Equals(parentElement))
                        {
                            elementName = parentElement.Name;
                            element = new NetElement(elementName, this);
                            element.Parent = parentElement;
                            // The element type is only copied from the first active element when
                            // the picked geometry is a 2D or 3D point. For other geometry types
                            // the switch below styles the element only if its type already matches
                            // one of the four cases.
                            if (newGeometry.Type == GeometryType.GeoPoint || newGeometry.Type == GeometryType.GeoPoint3D)
                            {
                                element.ElementType = ActiveElements[0].ElementType;
                            }
                            switch (element.ElementType)
                            {
                                case ElementType.BeginStop:
                                    element.RelatedType = NeededGeometryType.Node;
                                    newGeometry.Style = new GeoStyle((Style as InstanceStyleTraceFindPath).StartStopStyle);
                                    break;
                                case ElementType.BeginEdge:
                                    element.RelatedType = NeededGeometryType.Edge;
                                    newGeometry.Style = new GeoStyle((Style as InstanceStyleTraceFindPath).StartEdgeStyle);
                                    break;
                                case ElementType.EndStop:
                                    element.RelatedType = NeededGeometryType.Node;
                                    newGeometry.Style = new GeoStyle((Style as InstanceStyleTraceFindPath).EndStopStyle);
                                    break;
                                case ElementType.EndEdge:
                                    element.RelatedType = NeededGeometryType.Edge;
                                    newGeometry.Style = new GeoStyle((Style as InstanceStyleTraceFindPath).EndEdgeStyle);
                                    break;
                            }                            
                            newGeometry = GetShownGeometry(element.Caption, newGeometry);
                            element.Geometry = newGeometry;
                            CommonToolkit.ReleaseGeometry(ref newGeometry);
                            element.RelatedID = relatedID;
                            // The new child goes into the parent's collection, so a later call
                            // with the same parent takes the reuse branch above.
                            parentElement.NetElements.Add(element);
                            break;
                        }
                    }
                    return element;
                }

            }
            catch (Exception eError)
            {
                // Only the stack trace is written to the output. The method then returns whatever
                // element was built before the failure, possibly null.
                Application.ActiveApplication.Output.Output(eError.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Runs on every exit path, including the early return from the reuse branch.
                CommonToolkit.ReleaseGeometry(ref newGeometry);
            }
            return element;
        }

        /// <summary>
        /// 删除通过设置主参考要素删除相应数据集
        /// </summary>
        /// <param name="factorType">主参考要素类型</param>
        public void DeleteDatasetByFactorType(TraceAnalystParameter.FactorType factorType)
        {
            // Switching to node references removes the edge datasets, and switching to edge
            // references removes the stop datasets. Each removal deletes the dataset from the
            // temporary datasource, from m_inputDatasets and from m_tempDatasetNames, keeping all
            // three in step. Call it before CreatDatasetByFactorType when the reference type
            // changes.
            try
            {
                DatasetVector dataset = null;
                switch (factorType)
                {
                    case TraceAnalystParameter.FactorType.Node:
                        // The begin dataset is used without a null check. If it is absent,
                        // dataset.Name throws, the catch below logs it, and the end dataset is
                        // left in place.
                        dataset = GetTempDataset(ElementType.BeginEdge);
                        this.NetLayer.TempDatasource.Datasets.Delete(dataset.Name);
                        m_inputDatasets.Remove(dataset);
                        m_tempDatasetNames.Remove(ElementType.BeginEdge);
                        // An end dataset exists only in two-point mode, so its absence is expected
                        // here and skipped.
                        dataset = GetTempDataset(ElementType.EndEdge);
                        if (dataset != null)
                        {
                            this.NetLayer.TempDatasource.Datasets.Delete(dataset.Name);
                            m_inputDatasets.Remove(dataset);
                            m_tempDatasetNames.Remove(ElementType.EndEdge);
                        }
                        break;
                    case TraceAnalystParameter.FactorType.Edge:
                        dataset = GetTempDataset(ElementType.BeginStop);
                        this.NetLayer.TempDatasource.Datasets.Delete(dataset.Name);
                        m_inputDatasets.Remove(dataset);
                        m_tempDatasetNames.Remove(ElementType.BeginStop);
                        dataset = GetTempDataset(ElementType.EndStop);
                        if (dataset != null)
                        {
                            this.NetLayer.TempDatasource.Datasets.Delete(dataset.Name);
                            m_inputDatasets.Remove(dataset);
                            m_tempDatasetNames.Remove(ElementType.EndStop);
                        }
                        break;
                }
            }
            catch (Exception eError)
            {
                Application.ActiveApplication.Output.Output(eError.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据主参考要素类型搭建数据集环境
        /// </summary>
        /// <param name="factorType">主参考要素类型</param>
        /// <param name="traceFindType">查找路径的方式</param>
        public void CreatDatasetByFactorType(TraceAnalystParameter.FactorType factorType, TraceFindPathType traceFindType)
        {
            // Builds the begin dataset for the chosen reference type. An end dataset is added only
            // for TraceFindPath, because the upstream and downstream modes start from a single
            // element.
            DatasetVector dt = null;
            try
            {
                string name;
                switch (factorType)
                {
                    case TraceAnalystParameter.FactorType.Node:
                        // The name is the instance name plus a suffix, passed through
                        // GetAvailableDatasetName so it doesn't clash with an existing dataset.
                        // The name actually used is the one stored in m_tempDatasetNames.
                        name = string.Format("{0}{1}", Name, "_BeginStop");
                        name = this.NetLayer.TempDatasource.Datasets.GetAvailableDatasetName(name);
                        DatasetVectorInfo info = new DatasetVectorInfo(name, DatasetType.Point);
                        dt = this.NetLayer.TempDatasource.Datasets.Create(info);
                        if (dt != null)
                        {
                            // Node inputs carry a NodeID integer field, and edge inputs below
                            // carry EdgeID.
                            dt.FieldInfos.Add(new FieldInfo("NodeID", FieldType.Int32));
                            // Adding the layer to the map form makes the picked inputs visible.
                            // Registering the dataset in both tracking collections lets
                            // GetTempDataset find it later by element type.
                            this.NetLayer.NetForm.AddLayer(dt);
                            m_tempDatasetNames.Add(ElementType.BeginStop, dt.Name);
                            m_inputDatasets.Add(dt);
                        }
                        if (traceFindType == TraceFindPathType.TraceFindPath)
                        {
                            name = string.Format("{0}{1}", Name, "_EndStop");
                            name = this.NetLayer.TempDatasource.Datasets.GetAvailableDatasetName(name);
                            info = new DatasetVectorInfo(name, DatasetType.Point);
                            dt = this.NetLayer.TempDatasource.Datasets.Create(info);
                            if (dt != null)
                            {
                                dt.FieldInfos.Add(new FieldInfo("NodeID", FieldType.Int32));
                                this.NetLayer.NetForm.AddLayer(dt);
                                m_tempDatasetNames.Add(ElementType.EndStop, dt.Name);
                                m_inputDatasets.Add(dt);
                            }
                        }
                        break;
                    case TraceAnalystParameter.FactorType.Edge:
                        name = string.Format("{0}{1}", Name, "_BeginEdge");
                        name = this.NetLayer.TempDatasource.Datasets.GetAvailableDatasetName(name);
                        // Edge references are also stored as point datasets; only the ID field
                        // name differs.
                        info = new DatasetVectorInfo(name, DatasetType.Point);
                        dt = this.NetLayer.TempDatasource.Datasets.Create(info);
                        if (dt != null)
                        {
                            dt.FieldInfos.Add(new FieldInfo("EdgeID", FieldType.Int32));
                            this.NetLayer.NetForm.AddLayer(dt);
                            m_tempDatasetNames.Add(ElementType.BeginEdge, dt.Name);
                            m_inputDatasets.Add(dt);
                        }
                        if (traceFindType == TraceFindPathType.TraceFindPath)
                        {
                            name = string.Format("{0}{1}", Name, "_EndEdge");
                            name = this.NetLayer.TempDatasource.Datasets.GetAvailableDatasetName(name);
                            info = new DatasetVectorInfo(name, DatasetType.Point);
                            dt = this.NetLayer.TempDatasource.Datasets.Create(info);
                            if (dt != null)
                            {
                                dt.FieldInfos.Add(new FieldInfo("EdgeID", FieldType.Int32));
                                this.NetLayer.NetForm.AddLayer(dt);
                                m_tempDatasetNames.Add(ElementType.EndEdge, dt.Name);
                                m_inputDatasets.Add(dt);
                            }
                        }
                        break;
                }
            }
            catch (Exception eError)
            {
                Application.ActiveApplication.Output.Output(eError.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 返回给定的参考要素以及路径追踪类型搭建数据集环境
        /// </summary>
        /// <param name="traceFindPath">路径追踪类型</param>
        /// <param name="factorType">参考要素</param>
        public void ResetEndDatasetByFindPathType(TraceFindPathType traceFindPath, TraceAnalystParameter.FactorType factorType)
        {
            // Brings the end dataset in line with a new search mode. TraceFindPath needs an end
            // input, so one is created. The upstream and downstream modes need none, so any
            // existing end dataset is removed from the datasource and both tracking collections.
            try
            {
                DatasetVector dataset = null;
                // The create branch does not check whether an end dataset already exists before it
                // creates one.
                if (traceFindPath == TraceFindPathType.TraceFindPath)
                {
                    if (factorType == TraceAnalystParameter.FactorType.Node)
                    {
                        string name = string.Format("{0}{1}", Name, "_EndStop");
                        name = this.NetLayer.TempDatasource.Datasets.GetAvailableDatasetName(name);
                        DatasetVectorInfo info = new DatasetVectorInfo(name, DatasetType.Point);
                        dataset = this.NetLayer.TempDatasource.Datasets.Create(info);
                        if (dataset != null)
                        {
                            dataset.FieldInfos.Add(new FieldInfo("NodeID", FieldType.Int32));
                            this.NetLayer.NetForm.AddLayer(dataset);
                            m_tempDatasetNames.Add(ElementType.EndStop, dataset.Name);
                            m_inputDatasets.Add(dataset);
                        }
                    }
                    else if (factorType == TraceAnalystParameter.FactorType.Edge)
                    {
                        string name = string.Format("{0}{1}", Name, "_EndEdge");
                        name = this.NetLayer.TempDatasource.Datasets.GetAvailableDatasetName(name);
                        DatasetVectorInfo info = new DatasetVectorInfo(name, DatasetType.Point);
                        dataset = this.NetLayer.TempDatasource.Datasets.Create(info);
                        if (dataset != null)
                        {
                            dataset.FieldInfos.Add(new FieldInfo("EdgeID", FieldType.Int32));
                            this.NetLayer.NetForm.AddLayer(dataset);
                            m_tempDatasetNames.Add(ElementType.EndEdge, dataset.Name);
                            m_inputDatasets.Add(dataset);
                        }
                    }
                }
                else
                {
                    if (factorType == TraceAnalystParameter.FactorType.Node)
                    {
                        dataset = GetTempDataset(ElementType.EndStop);
                        if (dataset != null)
                        {
                            this.NetLayer.TempDatasource.Datasets.Delete(dataset.Name);
                            m_inputDatasets.Remove(dataset);
                            m_tempDatasetNames.Remove(ElementType.EndStop);
                        }
                    }
                    else if (factorType == TraceAnalystParameter.FactorType.Edge)
                    {
                        dataset = GetTempDataset(ElementType.EndEdge);
                        if (dataset != null)
                        {
                            this.NetLayer.TempDatasource.Datasets.Delete(dataset.Name);
                            m_inputDatasets.Remove(dataset);
                            m_tempDatasetNames.Remove(ElementType.EndEdge);
                        }
                    }
                }

            }
            catch (Exception eError)
            {
                Application.ActiveApplication.Output.Output(eError.StackTrace, InfoType.Exception);
            }
        }
        #endregion
        #region 数据执行
        /// <summary>
        /// Flow: load the model, clear the previous result children, gather the picked IDs into the
        /// trace parameter, call the facility analyst function for the mode and reference type,
        /// then attach edge and node result elements. The wait cursor and the final 100% progress
        /// step are reset in finally on every path.
        /// </summary>
        public override NetAnalystResult Run(bool isTransprotation, bool isCustomInstance)
        {
            try
            {
                // Start time for the elapsed seconds reported in the success message.
                DateTime start = System.DateTime.Now;
                // Opens a usage record that is closed by FunctionSuccess or FunctionFailed below.
                // Neither is reached if LoadModel fails or an outer exception occurs.
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.TraceFindPath);
                (this.NetLayer.NetForm.Form as IFormMap).MapControl.Cursor = Cursors.WaitCursor;
                // If the model does not load, nothing else runs and the current Result is returned
                // unchanged.
                if (this.LoadModel(false, false, FunctionID.TraceFindPath))
                {
                    foreach (NetElement element in this.NetElements)
                    {
                        // Only the first ResultRoot element is cleared: its geometry is removed
                        // and its children are dropped, so results don't pile up across runs.
                        if (element.ElementType == ElementType.ResultRoot)
                        {
                            this.RemoveGeometry(element);
                            element.NetElements.Clear();
                            break;
                        }
                    }
                    TraceAnalystParameter parameter = this.Parameter.TraceAnalystParameter;
                    // Always uses the first weight field of the network environment.
                    parameter.Weight = this.NetLayer.NetEnvironment.WeightFieldInfos[0].Name;

                    // IDs are rebuilt on every run. EndID -1 means no end element was collected.
                    parameter.FactorIDs = new List<int>();
                    parameter.EndID = -1;

                    foreach (NetElement element in this.NetElements)
                    {
                        // Every child of a begin group adds its related ID, but only FactorIDs[0]
                        // is passed to the analyst below.
                        if (element.ElementType == ElementType.BeginStop || element.ElementType == ElementType.BeginEdge)
                        {
                            foreach (NetElement elem in element.NetElements)
                            {
                                parameter.FactorIDs.Add(elem.RelatedID);
                            }
                        }
                        else if (element.ElementType == ElementType.EndStop || element.ElementType == ElementType.EndEdge)
                        {
                            foreach (NetElement elem in element.NetElements)
                            {
                                // Each end child overwrites EndID, so the last child wins. For
                                // example, end children with IDs 5 and then 9 leave EndID at 9.
                                parameter.EndID = elem.RelatedID;
                            }
                        }
                    }
                    // A new result holder is created on each run, so a failed run leaves no edges
                    // or nodes from a previous run in it.
                    Result.CustomFacilityAnalystResult = new CustomFacilityAnalystResult();
                    FacilityAnalystResult result = null;
                    try
                    {
                        // With no begin children, FactorIDs[0] throws, and the inner catch logs
                        // the exception. The upstream and downstream calls ignore EndID, and the
                        // IsLoopsValid flag is passed straight through.
                        switch (parameter.TraceFindPathType)
                        {
                            case TraceFindPathType.TraceFindPath:
                                if (parameter.TraceFactorType == TraceAnalystParameter.FactorType.Node)
                                {
                                    result = this.FacilityAnalyst.FindPathFromNodes(parameter.FactorIDs[0], parameter.EndID, parameter.Weight, parameter.IsLoopsValid);
                                }
                                else if (parameter.TraceFactorType == TraceAnalystParameter.FactorType.Edge)
                                {
                                    result = this.FacilityAnalyst.FindPathFromEdges(parameter.FactorIDs[0], parameter.EndID, parameter.Weight, parameter.IsLoopsValid);
                                }
                                break;
                            case TraceFindPathType.TraceFindPathUp:
                                if (parameter.TraceFactorType == TraceAnalystParameter.FactorType.Node)
                                {
                                    result = this.FacilityAnalyst.FindPathUpFromNode(parameter.FactorIDs[0], parameter.Weight, parameter.IsLoopsValid);
                                }
                                else if (parameter.TraceFactorType == TraceAnalystParameter.FactorType.Edge)
                                {
                                    result = this.FacilityAnalyst.FindPathUpFromEdge(parameter.FactorIDs[0], parameter.Weight, parameter.IsLoopsValid);
                                }
                                break;
                            case TraceFindPathType.TraceFindPathDown:
                                if (parameter.TraceFactorType == TraceAnalystParameter.FactorType.Node)
                                {
                                    result = this.FacilityAnalyst.FindPathDownFromNode(parameter.FactorIDs[0], parameter.Weight, parameter.IsLoopsValid);
                                }
                                else if (parameter.TraceFactorType == TraceAnalystParameter.FactorType.Edge)
                                {
                                    result = this.FacilityAnalyst.FindPathDownFromEdge(parameter.FactorIDs[0], parameter.Weight, parameter.IsLoopsValid);
                                }
                                break;
                        }
                    }
                    catch (Exception eError)
                    {
                        // A failure whose message contains the load-model resource text is turned
                        // into a null result without logging. Any other failure is logged. Either
                        // way the run ends in the failure branch below.
                        if (eError.Message.Contains(NetworkAnalystResources.String_ExecuLoadModel))
                        {
                            result = null;
                        }
                        else
                        {
                            Application.ActiveApplication.Output.Output(eError, InfoType.Exception, FunctionID.TraceFindPath);
                        }
                    }
                    // Raised whether or not a result was produced, and before any result elements
                    // are added.
                    this.OnRunFinished();
                    if (result != null)
                    {
                        this.Result.CustomFacilityAnalystResult.Cost = result.Cost;
                        // The result group is looked up by its resource name, not by element type.
                        NetElement netElements = this.NetElements[NetworkAnalystResources.String_ResultData];
                        // A child element and dataset records are added only for a non-empty
                        // array, so a result with nodes but no edges gets only a node child.
                        if (result.Edges.Length > 0)
                        {
                            this.Result.CustomFacilityAnalystResult.Edges = result.Edges;
                            NetElement element = new NetElement(NetworkAnalystResources.String_ResultEdge, this);
                            element.ElementType = ElementType.ResultLine;
                            element.Parent = netElements;
                            netElements.NetElements.Add(element);
                            // Writes the result edge IDs to the temporary result dataset, styled
                            // as result lines.
                            this.AddRecordToTempDataset(this.Result.CustomFacilityAnalystResult.Edges, ElementType.ResultLine, (Style as InstanceStyleTraceFindPath).ResultLineStyle);

                        }
                        if (result.Nodes.Length > 0)
                        {
                            this.Result.CustomFacilityAnalystResult.Nodes = result.Nodes;
                            NetElement element = new NetElement(NetworkAnalystResources.String_ResultNode, this);
                            element.ElementType = ElementType.ResultPoint;
                            element.Parent = netElements;
                            netElements.NetElements.Add(element);
                            this.AddRecordToTempDataset(this.Result.CustomFacilityAnalystResult.Nodes, ElementType.ResultPoint, (Style as InstanceStyleTraceFindPath).ResultPointStyle);

                        }
                        // Seconds from the start of Run, including model loading and drawing, not
                        // just the analyst call.
                        double totalTime = (System.DateTime.Now - start).TotalSeconds;
                        Application.ActiveApplication.Output.Output(string.Format(NetworkAnalystResources.String_TraceExcuteSuccess, NetworkAnalystResources.String_TraceFindPath, result.Cost, totalTime));
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.TraceFindPath);
                    }
                    else
                    {
                        Application.ActiveApplication.Output.Output(NetworkAnalystResources.String_ResultIsNull);
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.TraceFindPath);
                    }
                }
            }
            catch (Exception eError)
            {
                Application.ActiveApplication.Output.Output(eError, InfoType.Exception, FunctionID.TraceFindPath);
            }
            finally
            {
                (this.NetLayer.NetForm.Form as IFormMap).MapControl.Cursor = Cursors.Default;
                //更新进度条信息
                OnStepped(this, new SteppedEventArgs(100, new TimeSpan(0, 0, 0, 0, 0), "", "", ""));

            }
            // Returns the shared Result object, which after a failed run holds an empty
            // CustomFacilityAnalystResult.
            return Result;
        }

        /// <summary>
        /// Needs a non-blank direction field. Every top-level begin or end group, stop or edge,
        /// that is present must hold at least one picked child. A group that isn't in the element
        /// list is not checked. On failure the matching resource message is put in m_message for
        /// the caller.
        /// </summary>
        public override bool Check()
        {
            if (string.IsNullOrWhiteSpace(this.NetLayer.NetEnvironment.DirectionField))
            {
                m_message = NetworkAnalystResources.String_NoDirectionField;
                return false;
            }
            foreach (NetElement element in this.NetElements)
            {
                // Only top-level groups, those with no parent, are checked. Picked children have a
                // parent and are skipped.
                if (element.Parent == null && element.ElementType == ElementType.BeginStop)
                {
                    if (element.NetElements.Count>0)
                    {
                        continue;
                    }
                    else
                    {
                        m_message = NetworkAnalystResources.String_NoBeginStop;
                        return false;
                    }
                }
                else if (element.Parent == null && element.ElementType == ElementType.EndStop)
                {
                    if (element.NetElements.Count > 0)
                    {
                        continue;
                    }
                    else
                    {
                        m_message = NetworkAnalystResources.String_NoEndStop;
                        return false;
                    }
                }
                else if (element.Parent == null && element.ElementType == ElementType.BeginEdge)
                {
                    if (element.NetElements.Count>0)
                    {
                        continue;
                    }
                    else
                    {
                        m_message = NetworkAnalystResources.String_NoBeginEdge;
                        return false;
                    }
                }
                else if (element.Parent == null && element.ElementType == ElementType.EndEdge)
                {
                    if (element.NetElements.Count > 0)
                    {
                        continue;
                    }
                    m_message = NetworkAnalystResources.String_NoEndEdge;
                    return false;                  
                }
            }
            return true;
        }
        #endregion
        /// <summary>
        /// Sets up the starting layout: the result dataset first, then node-based begin-stop and
        /// end-stop point datasets with a NodeID field. Edge datasets appear only after a later
        /// CreatDatasetByFactorType call.
        /// </summary>
        public override void CreateTempDatasets()
        {
            DatasetVector dt = null;
            try
            {
                CreateResultDataset();
                string name = string.Format("{0}{1}", Name, "_BeginStop");
                name = this.NetLayer.TempDatasource.Datasets.GetAvailableDatasetName(name);
                DatasetVectorInfo info = new DatasetVectorInfo(name, DatasetType.Point);
                dt = this.NetLayer.TempDatasource.Datasets.Create(info);
                if (dt != null)
                {
                    dt.FieldInfos.Add(new FieldInfo("NodeID", FieldType.Int32));
                    this.NetLayer.NetForm.AddLayer(dt);
                    m_tempDatasetNames.Add(ElementType.BeginStop, dt.Name);
                    m_inputDatasets.Add(dt);
                }

                name = string.Format("{0}{1}", Name, "_EndStop");
                name = this.NetLayer.TempDatasource.Datasets.GetAvailableDatasetName(name);
                info = new DatasetVectorInfo(name, DatasetType.Point);
                dt = this.NetLayer.TempDatasource.Datasets.Create(info);
                if (dt != null)
                {
                    dt.FieldInfos.Add(new FieldInfo("NodeID", FieldType.Int32));
                    this.NetLayer.NetForm.AddLayer(dt);
                    m_tempDatasetNames.Add(ElementType.EndStop, dt.Name);
                    m_inputDatasets.Add(dt);
                }
            }
            catch (Exception eError)
            {
                Application.ActiveApplication.Output.Output(eError.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Applies the current style to every temporary dataset, including edge datasets, through
        /// GetTempDataset. The single result dataset gets two styles, chosen by ResultPoint and
        /// ResultLine, because both kinds of result records live in it.
        /// </summary>
        protected override void OnStyleChanged()
        {
            InstanceStyleTraceFindPath styleTrace = this.m_style as InstanceStyleTraceFindPath;
            if (styleTrace != null)
            {
                DatasetVector dataset = GetTempDataset(ElementType.BeginStop);
                SetGeometryStyle(dataset, styleTrace.StartStopStyle);
                SetTextStyle(dataset, styleTrace.TextStyle);

                dataset = GetTempDataset(ElementType.EndStop);
                SetGeometryStyle(dataset, styleTrace.EndStopStyle);
                SetTextStyle(dataset, styleTrace.TextStyle);

                dataset = GetTempDataset(ElementType.BeginEdge);
                SetGeometryStyle(dataset, styleTrace.StartEdgeStyle);
                SetTextStyle(dataset, styleTrace.TextStyle);

                dataset = GetTempDataset(ElementType.EndEdge);
                SetGeometryStyle(dataset, styleTrace.EndEdgeStyle);
                SetTextStyle(dataset, styleTrace.TextStyle);

                dataset = GetTempDataset(ElementType.ResultRoot);
                SetGeometryStyle(dataset,ElementType.ResultPoint, styleTrace.ResultPointStyle);                
                SetGeometryStyle(dataset,ElementType.ResultLine, styleTrace.ResultLineStyle);
            }
        }
        #region 数据保存
        /// <summary>
        /// Picks point or line saving from the type of the first element, so the collection is
        /// expected to hold one result kind. Other element types save nothing.
        /// </summary>
        public override void SaveResultDataset(NetElementCollection elements, Datasource datasource, string datasetName)
        {
            try
            {
                if (elements[0].ElementType == ElementType.ResultPoint)
                {
                    SavePointDataset(elements, datasource, datasetName, 100);
                }
                else if (elements[0].ElementType == ElementType.ResultLine)
                {
                    SaveLineDataset(elements, datasource, datasetName, 100);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Sorts the result elements into line and node collections, ignores every other type, and
        /// lets the export dialog save both groups. The datasetName argument is not used here.
        /// </summary>
        public override void SaveResultDataset(NetElementCollection elements, string datasetName)
        {
            try
            {
                if (elements.Count < 0)
                {
                    return;
                }
                NetElementCollection elementLines = new NetElementCollection();
                NetElementCollection elementNodes = new NetElementCollection();

                foreach (NetElement elem in elements)
                {
                    if (elem.ElementType == ElementType.ResultLine)
                    {
                        elementLines.Add(elem);
                    }
                    else if (elem.ElementType == ElementType.ResultPoint)
                    {
                        elementNodes.Add(elem);
                    }
                }

                FormExportFacilityAnalystResult form = new FormExportFacilityAnalystResult(elementLines, Properties.NetworkAnalystResources.String_ResultEdge, elementNodes, Properties.NetworkAnalystResources.String_ResultNode, this);
                form.ShowDialog();
            }
            catch (Exception ec)
            {
                Application.ActiveApplication.Output.Output(ec.StackTrace, InfoType.Exception);
            }
        }
        #endregion
    }
}
