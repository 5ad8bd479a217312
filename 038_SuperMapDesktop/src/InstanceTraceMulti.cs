/*
 * Runs a multi-source trace analysis on a network layer and keeps the picked stops or edges, their
 * temporary datasets and the result edges in step. Picked items are children of this instance's
 * top-level elements, and each child's RelatedID is a network node or edge ID. Run joins all those
 * IDs into one list, picks a facility analyst trace method by TraceMultiType and TraceFactorType,
 * and writes the returned edge IDs to a result dataset under the result-data element. The
 * temporary input datasets are tracked in two shared collections, m_tempDatasetNames (keyed by
 * ElementType) and m_inputDatasets. CreatDatasetByFactorType and DeleteDatasetByFactorType add and
 * remove entries in both of them.
 */
namespace SuperMap.Desktop
{
    using SuperMap.Data;
    using SuperMap.Desktop.Properties;
    using SuperMap.Mapping;
    using SuperMap.UI;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// Trace instance whose analysis input is a set of nodes or a set of edges, not a single start
    /// point.
    /// </summary>
    internal class InstanceTraceMulti : NetInstance
    {
        public InstanceTraceMulti(NetLayer netLayer) : base(netLayer)
        {
            base.m_name = NetworkAnalystResources.String_TraceMulit;
            // InstanceType is overridden to return a constant, so using it here in the constructor
            // is safe. It looks up the TraceMulti style in the layer's style manager and builds
            // this instance's own InstanceStyleTraceElement from it.
            base.m_style = new InstanceStyleTraceElement(netLayer.InstanceStyleManager.GetStyle(this.InstanceType) as InstanceStyleTraceElement);
        }

        /// <summary>
        /// Returns null unless parentElement is one of this instance's top-level elements and
        /// networkGeometry is not null. It also returns null, after logging the stack trace, if an
        /// exception is thrown before the element is built.
        /// </summary>
        public override NetElement CreateNetElement(NetElement parentElement, Geometry geometry, Geometry networkGeometry, int relatedID)
        {
            NetElement element = null;
            Geometry result = null;
            try
            {
                if (parentElement != null && networkGeometry != null)
                {
                    // Works on a clone, so the styling and labelling below never touch the
                    // caller's networkGeometry.
                    result = networkGeometry.Clone();
                    foreach (NetElement topElement in base.m_netElements)
                    {
                        if (topElement.Equals(parentElement))
                        {
                            // The parent supplies a name that is not yet taken among its children,
                            // built from the parent's own name.
                            string availableElementName = parentElement.NetElements.GetAvailableElementName(parentElement.Name);
                            element = new NetElement(availableElementName, this);
                            element.Parent = parentElement;
                            element.RelatedID = relatedID;
                            if ((result.Type == GeometryType.GeoPoint) || (result.Type == GeometryType.GeoLine))
                            {
                                // Point and line picks take their element type from the first
                                // active element, so ActiveElements must not be empty when such a
                                // geometry arrives.
                                element.ElementType = base.ActiveElements[0].ElementType;
                            }
                            // A stop becomes a node reference drawn in StopStyle, and an edge
                            // becomes an edge reference drawn in StartEdgeStyle. Run later sends
                            // the RelatedID to the analyst as a node or edge ID.
                            if (element.ElementType == ElementType.NodeStop)
                            {
                                element.RelatedType = NeededGeometryType.Node;
                                result.Style = new GeoStyle(((InstanceStyleTraceElement) base.Style).StopStyle);
                            }
                            else if (element.ElementType == ElementType.Edge)
                            {
                                element.RelatedType = NeededGeometryType.Edge;
                                result.Style = new GeoStyle(((InstanceStyleTraceElement) base.Style).StartEdgeStyle);
                            }
                            // GetShownGeometry receives the caption, so the stored geometry can
                            // carry the element's label along with its shape.
                            result = base.GetShownGeometry(element.Caption, result);
                            element.Geometry = result;
                            CommonToolkit.ReleaseGeometry(ref result);
                            element.RelatedID = relatedID;
                            // The child is attached only after its geometry is set. Run then finds
                            // it through parentElement.NetElements and adds its RelatedID to
                            // FactorIDs.
                            parentElement.NetElements.Add(element);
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
                // Releases the working geometry on every path, including exceptions thrown before
                // the release inside the loop.
                CommonToolkit.ReleaseGeometry(ref result);
            }
            return element;
        }

        /// <summary>
        /// Removes the input dataset of the factor type that is no longer in use. Choosing Edge
        /// drops the node-stop dataset, and choosing Node drops the edge dataset. The dataset is
        /// deleted from the temporary datasource first. Then it is removed from m_inputDatasets and
        /// from m_tempDatasetNames, so later GetTempDataset lookups stop finding it. Any other
        /// factor type does nothing. Exceptions are logged, not rethrown.
        /// </summary>
        public void DeleteDatasetByFactorType(TraceAnalystParameter.FactorType factorType)
        {
            try
            {
                switch (factorType)
                {
                    case TraceAnalystParameter.FactorType.Edge:
                    {
                        DatasetVector tempDataset = base.GetTempDataset(ElementType.NodeStop);
                        base.NetLayer.TempDatasource.Datasets.Delete(tempDataset.Name);
                        this.m_inputDatasets.Remove(tempDataset);
                        this.m_tempDatasetNames.Remove(ElementType.NodeStop);
                        break;
                    }
                    case TraceAnalystParameter.FactorType.Node:
                    {
                        DatasetVector tempDataset = base.GetTempDataset(ElementType.Edge);
                        base.NetLayer.TempDatasource.Datasets.Delete(tempDataset.Name);
                        this.m_inputDatasets.Remove(tempDataset);
                        this.m_tempDatasetNames.Remove(ElementType.Edge);
                        break;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Creates the input dataset for the chosen factor type. Node gives "&lt;Name&gt;_Stop"
        /// with an Int32 NodeID field, and Edge gives "&lt;Name&gt;_Edge" with an Int32 EdgeID
        /// field. Any other value creates nothing.
        /// </summary>
        public void CreatDatasetByFactorType(TraceAnalystParameter.FactorType factorType)
        {
            DatasetVector vector = null;
            try
            {
                switch (factorType)
                {
                    case TraceAnalystParameter.FactorType.Node:
                    {
                        string datasetName = string.Format("{0}{1}", base.Name, "_Stop");
                        // If "<Name>_Stop" is already taken in the temporary datasource,
                        // GetAvailableDatasetName returns a free variant. The actual name
                        // therefore comes from vector.Name, never from the format string.
                        datasetName = base.NetLayer.TempDatasource.Datasets.GetAvailableDatasetName(datasetName);
                        DatasetVectorInfo datasetVectorInfo = new DatasetVectorInfo(datasetName, DatasetType.CAD);
                        vector = base.NetLayer.TempDatasource.Datasets.Create(datasetVectorInfo);
                        if (vector != null)
                        {
                            vector.FieldInfos.Add(new FieldInfo("NodeID", FieldType.Int32));
                            // Registered in three places: on the map as a layer, in
                            // m_tempDatasetNames under its ElementType, and in m_inputDatasets.
                            // DeleteDatasetByFactorType undoes the last two.
                            base.NetLayer.NetForm.AddLayer(vector);
                            this.m_tempDatasetNames.Add(ElementType.NodeStop, vector.Name);
                            this.m_inputDatasets.Add(vector);
                        }
                        break;
                    }
                    case TraceAnalystParameter.FactorType.Edge:
                    {
                        string datasetName = string.Format("{0}{1}", base.Name, "_Edge");
                        datasetName = base.NetLayer.TempDatasource.Datasets.GetAvailableDatasetName(datasetName);
                        DatasetVectorInfo datasetVectorInfo = new DatasetVectorInfo(datasetName, DatasetType.CAD);
                        vector = base.NetLayer.TempDatasource.Datasets.Create(datasetVectorInfo);
                        if (vector != null)
                        {
                            vector.FieldInfos.Add(new FieldInfo("EdgeID", FieldType.Int32));
                            base.NetLayer.NetForm.AddLayer(vector);
                            this.m_tempDatasetNames.Add(ElementType.Edge, vector.Name);
                            this.m_inputDatasets.Add(vector);
                        }
                        break;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Applies RouteStyle to every map layer that draws the ResultRoute temporary dataset, then
        /// refreshes the map. It does this only when this instance is the active instance of the
        /// active net layer on this form's net form.
        /// </summary>
        private void UpdateRouteLayerStyle()
        {
            NetworkAnalyst networkAnalystManager = NetworkAnalyst.NetworkAnalystManager;
            IForm form = base.NetLayer.NetForm.Form;
            if (((networkAnalystManager.NetForms != null) && (networkAnalystManager.NetForms[form] != null)) && ((networkAnalystManager.NetForms[form].ActiveNetLayer != null) && (networkAnalystManager.NetForms[form].ActiveNetLayer.ActiveNetInstance == this)))
            {
                InstanceStyleTraceElement style = base.m_style as InstanceStyleTraceElement;
                if (style != null)
                {
                    DatasetVector tempDataset = base.GetTempDataset(ElementType.ResultRoute);
                    // Only map forms carry layers, so other form types are left unchanged.
                    if (form is IFormMap)
                    {
                        IFormMap map = form as IFormMap;
                        List<Layer> layers = CommonToolkit.MapWrap.GetLayers(map.MapControl.Map);
                        foreach (Layer layer in layers)
                        {
                            if ((layer.Dataset == tempDataset) && (layer.AdditionalSetting is LayerSettingVector))
                            {
                                LayerSettingVector vector = layer.AdditionalSetting as LayerSettingVector;
                                vector.Style = style.RouteStyle;
                            }
                        }
                        map.MapControl.Map.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Returns base.Result in every case. When LoadModel fails, nothing is cleared or computed
        /// and the previous Result comes back. The map cursor shows a wait cursor during the run
        /// and is reset in the finally block.
        /// </summary>
        public override NetAnalystResult Run(bool isTransprotation, bool isCustomInstance)
        {
            try
            {
                // Start time, used later to report the elapsed seconds on success.
                DateTime now = DateTime.Now;
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.TraceMultiInstanceRun);
                (base.NetLayer.NetForm.Form as IFormMap).MapControl.Cursor = Cursors.WaitCursor;
                if (base.LoadModel(false, false, FunctionID.TraceMultiInstanceRun))
                {
                    // Clears the previous run: the first ResultRoot element loses its geometry and
                    // all of its children before any new analysis.
                    foreach (NetElement element in this.NetElements)
                    {
                        if (element.ElementType == ElementType.ResultRoot)
                        {
                            this.RemoveGeometry(element);
                            element.NetElements.Clear();
                            break;
                        }
                    }
                    TraceAnalystParameter traceAnalystParameter = base.Parameter.TraceAnalystParameter;
                    // Uses the first weight field, so the network environment must define at least
                    // one.
                    traceAnalystParameter.Weight = base.NetLayer.NetEnvironment.WeightFieldInfos[0].Name;
                    // Builds one flat ID list from every child of every top-level element, in
                    // element order. For example, stops with RelatedIDs 12 and 40 under one group
                    // give FactorIDs [12, 40]. EndID -1 marks that no end point is set.
                    traceAnalystParameter.FactorIDs = new List<int>();
                    traceAnalystParameter.EndID = -1;
                    foreach (NetElement topElement in this.NetElements)
                    {
                        foreach (NetElement childElement in topElement.NetElements)
                        {
                            traceAnalystParameter.FactorIDs.Add(childElement.RelatedID);
                        }
                    }
                    // A fresh result object, so edges from an earlier run never survive into this
                    // one.
                    base.Result.CustomFacilityAnalystResult = new CustomFacilityAnalystResult();
                    try
                    {
                        // Node factors call the ...FromNodes method and Edge factors the
                        // ...FromEdges method. Any other factor type, or an unlisted
                        // TraceMultiType, leaves Edges as the fresh result object left it. Only
                        // the common upstream and downstream searches take the IsLoopsValid flag.
                        switch (traceAnalystParameter.TraceMultiType)
                        {
                            case TraceMultiType.CommonUpStream:
                                if (traceAnalystParameter.TraceFactorType != TraceAnalystParameter.FactorType.Node)
                                {
                                    if (traceAnalystParameter.TraceFactorType == TraceAnalystParameter.FactorType.Edge)
                                    {
                                        base.Result.CustomFacilityAnalystResult.Edges = base.FacilityAnalyst.FindCommonAncestorsFromEdges(traceAnalystParameter.FactorIDs.ToArray(), traceAnalystParameter.IsLoopsValid);
                                    }
                                    break;
                                }
                                base.Result.CustomFacilityAnalystResult.Edges = base.FacilityAnalyst.FindCommonAncestorsFromNodes(traceAnalystParameter.FactorIDs.ToArray(), traceAnalystParameter.IsLoopsValid);
                                break;

                            case TraceMultiType.CommonDownStream:
                                if (traceAnalystParameter.TraceFactorType != TraceAnalystParameter.FactorType.Node)
                                {
                                    if (traceAnalystParameter.TraceFactorType == TraceAnalystParameter.FactorType.Edge)
                                    {
                                        base.Result.CustomFacilityAnalystResult.Edges = base.FacilityAnalyst.FindCommonCatchmentsFromEdges(traceAnalystParameter.FactorIDs.ToArray(), traceAnalystParameter.IsLoopsValid);
                                    }
                                    break;
                                }
                                base.Result.CustomFacilityAnalystResult.Edges = base.FacilityAnalyst.FindCommonCatchmentsFromNodes(traceAnalystParameter.FactorIDs.ToArray(), traceAnalystParameter.IsLoopsValid);
                                break;

                            case TraceMultiType.ConnectedEdges:
                                if (traceAnalystParameter.TraceFactorType != TraceAnalystParameter.FactorType.Node)
                                {
                                    if (traceAnalystParameter.TraceFactorType == TraceAnalystParameter.FactorType.Edge)
                                    {
                                        base.Result.CustomFacilityAnalystResult.Edges = base.FacilityAnalyst.FindConnectedEdgesFromEdges(traceAnalystParameter.FactorIDs.ToArray());
                                    }
                                    break;
                                }
                                base.Result.CustomFacilityAnalystResult.Edges = base.FacilityAnalyst.FindConnectedEdgesFromNodes(traceAnalystParameter.FactorIDs.ToArray());
                                break;

                            case TraceMultiType.UnconnectedEdges:
                                if (traceAnalystParameter.TraceFactorType != TraceAnalystParameter.FactorType.Node)
                                {
                                    if (traceAnalystParameter.TraceFactorType == TraceAnalystParameter.FactorType.Edge)
                                    {
                                        base.Result.CustomFacilityAnalystResult.Edges = base.FacilityAnalyst.FindUnconnectedEdgesFromEdges(traceAnalystParameter.FactorIDs.ToArray());
                                    }
                                    break;
                                }
                                base.Result.CustomFacilityAnalystResult.Edges = base.FacilityAnalyst.FindUnconnectedEdgesFromNodes(traceAnalystParameter.FactorIDs.ToArray());
                                break;

                            case TraceMultiType.MultiConnnectedLoops:
                                if (traceAnalystParameter.TraceFactorType != TraceAnalystParameter.FactorType.Node)
                                {
                                    if (traceAnalystParameter.TraceFactorType == TraceAnalystParameter.FactorType.Edge)
                                    {
                                        base.Result.CustomFacilityAnalystResult.Edges = base.FacilityAnalyst.FindLoopsFromEdges(traceAnalystParameter.FactorIDs.ToArray());
                                    }
                                    break;
                                }
                                base.Result.CustomFacilityAnalystResult.Edges = base.FacilityAnalyst.FindLoopsFromNodes(traceAnalystParameter.FactorIDs.ToArray());
                                break;
                        }
                    }
                    catch (Exception exception)
                    {
                        // An exception whose message contains the load-model text is treated as an
                        // empty result and not logged. Any other exception is logged under this
                        // function's ID. In both cases the run continues to OnRunFinished and the
                        // result check below.
                        if (exception.Message.Contains(NetworkAnalystResources.String_ExecuLoadModel))
                        {
                            base.Result.CustomFacilityAnalystResult.Edges = null;
                        }
                        else
                        {
                            Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.TraceMultiInstanceRun);
                        }
                    }
                    // Called before the result check, so it runs whether or not edges were found.
                    this.OnRunFinished();
                    // Success needs a non-null, non-empty edge array. Both null and zero-length
                    // results take the "result is null" branch and are recorded as a failed
                    // function.
                    if ((base.Result.CustomFacilityAnalystResult.Edges != null) && (base.Result.CustomFacilityAnalystResult.Edges.Length > 0))
                    {
                        // The result-data element is looked up by its resource name, so it must
                        // already exist among this instance's elements.
                        NetElement resultDataElement = this.NetElements[NetworkAnalystResources.String_ResultData];
                        NetElement resultEdgeElement = new NetElement(NetworkAnalystResources.String_ResultEdge, this);
                        resultEdgeElement.ElementType = ElementType.ResultLine;
                        resultEdgeElement.Parent = resultDataElement;
                        resultDataElement.NetElements.Add(resultEdgeElement);
                        // Writes the found edge IDs into the ResultLine temporary dataset, drawn
                        // in the style's ResultLineStyle.
                        this.AddRecordToTempDataset(base.Result.CustomFacilityAnalystResult.Edges, ElementType.ResultLine, (base.Style as InstanceStyleTraceElement).ResultLineStyle);
                        // Elapsed time since the start of Run. For example, starting at
                        // 10:00:00.00 and finishing at 10:00:01.25 reports 1.25 seconds in the
                        // success message.
                        double totalSeconds = (DateTime.Now - now).TotalSeconds;
                        Application.ActiveApplication.Output.Output(string.Format(NetworkAnalystResources.String_Run_ExcuteSuccess, NetworkAnalystResources.String_TraceMulit, totalSeconds));
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.TraceMultiInstanceRun);
                    }
                    else
                    {
                        Application.ActiveApplication.Output.Output(NetworkAnalystResources.String_ResultIsNull);
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.TraceMultiInstanceRun);
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.TraceMultiInstanceRun);
            }
            finally
            {
                (base.NetLayer.NetForm.Form as IFormMap).MapControl.Cursor = Cursors.Default;
            }
            return base.Result;
        }

        /// <summary>
        /// Validates input before analysis and stores the reason for the first failure in
        /// m_message. A direction field is required. Each top-level NodeStop or Edge element needs
        /// at least two children, so a group holding a single stop fails with the stop-count
        /// message. Child elements and other top-level types are not checked.
        /// </summary>
        public override bool Check()
        {
            if (string.IsNullOrWhiteSpace(base.NetLayer.NetEnvironment.DirectionField))
            {
                base.m_message = NetworkAnalystResources.String_NoDirectionField;
                return false;
            }
            foreach (NetElement element in base.NetElements)
            {
                if ((element.Parent == null) && (element.ElementType == ElementType.NodeStop))
                {
                    if (element.NetElements.Count <= 1)
                    {
                        base.m_message = string.Format(NetworkAnalystResources.String_FactorCountNotValid, NetworkAnalystResources.String_Stop);
                        return false;
                    }
                    continue;
                }
                if (((element.Parent == null) && (element.ElementType == ElementType.Edge)) && (element.NetElements.Count <= 1))
                {
                    base.m_message = string.Format(NetworkAnalystResources.String_FactorCountNotValid, NetworkAnalystResources.String_Edge);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Creates the result dataset and then only the node-stop input dataset, named and
        /// registered the same way as the Node branch of CreatDatasetByFactorType. An edge input
        /// dataset exists only after CreatDatasetByFactorType(Edge). Exceptions are logged, not
        /// rethrown.
        /// </summary>
        public override void CreateTempDatasets()
        {
            DatasetVector vector = null;
            try
            {
                base.CreateResultDataset();
                string datasetName = string.Format("{0}{1}", base.Name, "_Stop");
                datasetName = base.NetLayer.TempDatasource.Datasets.GetAvailableDatasetName(datasetName);
                DatasetVectorInfo datasetVectorInfo = new DatasetVectorInfo(datasetName, DatasetType.CAD);
                vector = base.NetLayer.TempDatasource.Datasets.Create(datasetVectorInfo);
                if (vector != null)
                {
                    vector.FieldInfos.Add(new FieldInfo("NodeID", FieldType.Int32));
                    base.NetLayer.NetForm.AddLayer(vector);
                    this.m_tempDatasetNames.Add(ElementType.NodeStop, vector.Name);
                    this.m_inputDatasets.Add(vector);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Pushes the current style onto the temporary datasets. The stop dataset gets StopStyle,
        /// the edge dataset gets StartEdgeStyle, both get TextStyle for labels, and ResultLine
        /// geometries in the ResultRoot dataset get ResultLineStyle.
        /// </summary>
        protected override void OnStyleChanged()
        {
            InstanceStyleTraceElement style = base.m_style as InstanceStyleTraceElement;
            if (style != null)
            {
                DatasetVector tempDataset = base.GetTempDataset(ElementType.NodeStop);
                this.SetGeometryStyle(tempDataset, style.StopStyle);
                this.SetTextStyle(tempDataset, style.TextStyle);
                tempDataset = base.GetTempDataset(ElementType.Edge);
                this.SetGeometryStyle(tempDataset, style.StartEdgeStyle);
                this.SetTextStyle(tempDataset, style.TextStyle);
                tempDataset = base.GetTempDataset(ElementType.ResultRoot);
                this.SetGeometryStyle(tempDataset, ElementType.ResultLine, style.ResultLineStyle);
            }
        }

        /// <summary>
        /// Saves the result elements as a line dataset in the given datasource through
        /// SaveLineDataset. Failures are logged and not passed to the caller.
        /// </summary>
        public override void SaveResultDataset(NetElementCollection elements, Datasource datasource, string datasetName)
        {
            try
            {
                this.SaveLineDataset(elements, datasource, datasetName, 100);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Identifies this instance as TraceMulti, the key the constructor uses to fetch its style.
        /// </summary>
        public override InstanceType InstanceType
        {
            get
            {
                return InstanceType.TraceMulti;
            }
        }
    }
}
