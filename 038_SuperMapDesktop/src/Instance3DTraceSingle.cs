/*
 * Runs a single-start trace analysis (upstream, downstream, find source or find sink) on a 3D
 * network layer. Picked start nodes or edges become child elements under begin-stop or begin-edge
 * parents through CreateNetElement, each with a styled clone of the network geometry. The start
 * points are kept in temp CAD datasets made by CreateTempDatasets or CreatDatasetByFactorType and
 * registered by element type in m_tempDatasetNames. Run collects the children's related IDs, calls
 * the FacilityAnalyst3D method chosen by trace type and factor type with the first ID, then writes
 * the result edges and nodes into the result temp dataset and reloads its scene layers. Check
 * reports a missing start through m_message, and the style and save overrides reuse the same
 * datasets keyed by element type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Realspace;
using SuperMap.Realspace.NetworkAnalyst;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 追踪查询三维实例
    /// </summary>
    class Instance3DTraceSingle : NetInstance3D
    {
        /// <summary>
        /// Marks this instance as a trace-single instance. The constructor also passes this value
        /// to the layer's style manager to fetch the matching default style.
        /// </summary>
        public override Instance3DType InstanceType
        {
            get
            {
                return Instance3DType.TraceSingle;
            }
        }

        /// <summary>
        /// 追踪查询三维实例构造
        /// </summary>
        /// <param name="netLayer"></param>
        public Instance3DTraceSingle(NetLayer3D netLayer)
            : base(netLayer)
        {
            m_name = NetworkAnalystResources.String_TraceSingle;
            // Builds a new Instance3DStyleTraceElement from the layer's stored trace style instead
            // of holding the manager's object directly. If the manager holds a different style
            // type, the as-cast gives null.
            m_style = new Instance3DStyleTraceElement(netLayer.InstanceStyleManager.GetStyle(this.InstanceType) as Instance3DStyleTraceElement);
        }

        #region Override

        /// <summary>
        /// 通过节点和弧段创建资源对象
        /// </summary>
        /// <param name="parentElement">父节点</param>
        /// <param name="networkGeometry">网络几何对象</param>
        /// <param name="relatedID">关联 ID</param>
        public override NetElement3D CreateNetElement(NetElement3D parentElement, Geometry geometry, Geometry networkGeometry, int relatedID)
        {
            // The result is the updated or newly added child. It is null when the parent or the
            // network geometry is null, when the parent is not one of this instance's top-level
            // elements, or when a step throws.
            NetElement3D netElement = null;
            Geometry3D netGeometry = null;
            try
            {
                if (parentElement != null && networkGeometry != null)
                {
                    // The styling below changes only this clone. The finally block disposes the
                    // clone on every path, including the early return, so elements keep only what
                    // GetShownGeometry hands back.
                    netGeometry = networkGeometry.Clone() as Geometry3D;
                    // A parent that already has a child acts as a single slot: its first child is
                    // overwritten in place instead of a second one being appended. Picking again
                    // through this method therefore replaces the previous start.
                    if (parentElement.NetElements.Count > 0)
                    {
                        // The parent's type sets both the related geometry type and the trace
                        // style: BeginStop gives Node with the stop style, and BeginEdge gives
                        // Edge with the start-edge style. Any other type leaves the clone's style
                        // untouched.
                        switch (parentElement.ElementType)
                        {
                            case Element3DType.BeginStop:
                                parentElement.NetElements[0].RelatedType = NeededGeometryType.Node;
                                netGeometry.Style3D = new GeoStyle3D(((Instance3DStyleTraceElement)Style).StopStyle);
                                break;
                            case Element3DType.BeginEdge:
                                parentElement.NetElements[0].RelatedType = NeededGeometryType.Edge;
                                netGeometry.Style3D = new GeoStyle3D(((Instance3DStyleTraceElement)Style).StartEdgeStyle);
                                break;
                        }

                        if (netGeometry.Style3D != null)
                        {
                            // Gives the clone the network layer's altitude mode so the picked
                            // feature uses the same height reference as the layer.
                            netGeometry.Style3D.AltitudeMode = NetLayer.GetLayerAltitudeMode();
                        }

                        parentElement.NetElements[0].RelatedID = relatedID;
                        // The caption is passed to GetShownGeometry together with the styled
                        // clone. UpdateElement then pushes the changed child back into the
                        // parent's collection before it is returned.
                        parentElement.NetElements[0].Geometry = GetShownGeometry(parentElement.NetElements[0].Caption, netGeometry);
                        parentElement.NetElements.UpdateElement(parentElement.NetElements[0]);
                        return parentElement.NetElements[0];
                    }
                    // A new child is created only for a parent found among this instance's own
                    // top-level elements. For any other parent the loop matches nothing and the
                    // method returns null.
                    foreach (NetElement3D element in m_netElements)
                    {
                        if (element.Equals(parentElement))
                        {
                            // The child takes the parent's name as its caption.
                            string caption = parentElement.Name;
                            netElement = new NetElement3D(caption, this);
                            netElement.Parent = parentElement;
                            // For a point or line geometry, the child copies the element type of
                            // the first active element. Otherwise it keeps its default type, and
                            // the switch below may set neither a related type nor a style.
                            if (netGeometry.Type == GeometryType.GeoPoint3D || netGeometry.Type == GeometryType.GeoLine3D)
                            {
                                netElement.ElementType = ActiveElements[0].ElementType;
                            }

                            switch (netElement.ElementType)
                            {
                                case Element3DType.BeginStop:
                                    netElement.RelatedType = NeededGeometryType.Node;
                                    netGeometry.Style3D = new GeoStyle3D(((Instance3DStyleTraceElement)Style).StopStyle);
                                    break;
                                case Element3DType.BeginEdge:
                                    netElement.RelatedType = NeededGeometryType.Edge;
                                    netGeometry.Style3D = new GeoStyle3D(((Instance3DStyleTraceElement)Style).StartEdgeStyle);
                                    break;
                            }

                            if (netGeometry.Style3D != null)
                            {
                                netGeometry.Style3D.AltitudeMode = NetLayer.GetLayerAltitudeMode();
                            }

                            netElement.RelatedID = relatedID;
                            netElement.Geometry = GetShownGeometry(netElement.Caption, netGeometry);
                            // The child is appended to the matching parent. The break stops the
                            // scan at the first match.
                            parentElement.NetElements.Add(netElement);
                            break;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Errors go to the output as a stack trace only. The method then returns whatever
                // netElement held when the error happened.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            finally
            {
                if (netGeometry != null)
                {
                    netGeometry.Dispose();
                }
            }

            return netElement;
        }


        #region 动作相关

        /// <summary>
        /// 在图层上创建用来放置站点的临时图层(区别于LayerInfoDataset,目的是防止其他图层也含有相同数据集名称的图层而替换掉结果图层)
        /// </summary>
        public void CreatDatasetByFactorType(TraceAnalystParameter.FactorType factorType)
        {
            // Node creates a "<Name>_BeginStop" CAD dataset with an Int32 NodeID field. Edge
            // creates "<Name>_BeginEdge" with an Int32 EdgeID field. Any other factor value
            // creates nothing.
            DatasetVector inputDataset = null;
            try
            {
                switch (factorType)
                {
                    case TraceAnalystParameter.FactorType.Node:
                        #region 创建节点的tempDataset

                        string stopDatasetName = String.Format("{0}{1}", Name, "_BeginStop");
                        // GetAvailableDatasetName changes the name if the temp datasource already
                        // has a dataset with it. This lets two instances with the same name each
                        // get their own dataset.
                        stopDatasetName = NetLayer.TempDatasource.Datasets.GetAvailableDatasetName(stopDatasetName);
                        DatasetVectorInfo datasetVectorInfo = new DatasetVectorInfo(stopDatasetName, DatasetType.CAD);
                        inputDataset = NetLayer.TempDatasource.Datasets.Create(datasetVectorInfo);
                        // The temp dataset takes the projection of the network layer's dataset so
                        // that picked geometries line up with the network.
                        inputDataset.PrjCoordSys = ((Layer3DDataset)NetLayer.Layer).Dataset.PrjCoordSys;
                        if (inputDataset != null)
                        {
                            inputDataset.FieldInfos.Add(new FieldInfo("NodeID", FieldType.Int32));
                            NetLayer.NetForm.AddLayer(inputDataset);
                            // The name is stored under BeginStop, the key that GetTempDataset and
                            // DeleteDatasetByFactorType look up later. The dataset object goes
                            // into m_inputDatasets, and AddLayer shows it on the net form.
                            m_tempDatasetNames.Add(Element3DType.BeginStop, inputDataset.Name);
                            m_inputDatasets.Add(inputDataset);
                        }

                        #endregion

                        break;
                    case TraceAnalystParameter.FactorType.Edge:
                        #region 创建edge的tempDataset

                        string startEdgeDatasetName = String.Format("{0}{1}", Name, "_BeginEdge");
                        startEdgeDatasetName = NetLayer.TempDatasource.Datasets.GetAvailableDatasetName(startEdgeDatasetName);
                        DatasetVectorInfo startEdgeDatasetInfo = new DatasetVectorInfo(startEdgeDatasetName, DatasetType.CAD);
                        inputDataset = NetLayer.TempDatasource.Datasets.Create(startEdgeDatasetInfo);
                        inputDataset.PrjCoordSys = ((Layer3DDataset)NetLayer.Layer).Dataset.PrjCoordSys;
                        if (inputDataset != null)
                        {
                            inputDataset.FieldInfos.Add(new FieldInfo("EdgeID", FieldType.Int32));
                            NetLayer.NetForm.AddLayer(inputDataset);
                            // The name is stored under BeginEdge, the key that OnStyleChanged and
                            // DeleteDatasetByFactorType use to find this dataset.
                            m_tempDatasetNames.Add(Element3DType.BeginEdge, inputDataset.Name);
                            m_inputDatasets.Add(inputDataset);
                        }

                        #endregion

                        break;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }


        /// <summary>
        /// 删除另一种追踪因子类型所使用的临时数据集
        /// </summary>
        public void DeleteDatasetByFactorType(TraceAnalystParameter.FactorType factorType)
        {
            // The argument names the factor type being kept, and the other type's dataset is
            // removed: Node deletes the BeginEdge dataset and Edge deletes the BeginStop dataset.
            // This is the counterpart of CreatDatasetByFactorType when the factor type changes.
            try
            {
                switch (factorType)
                {
                    case TraceAnalystParameter.FactorType.Node:
                        #region 删除edge的tempDataset

                        DatasetVector tempDataset = GetTempDataset(Element3DType.BeginEdge);
                        // The dataset is deleted from the temp datasource by name first. Then the
                        // object is dropped from m_inputDatasets and its key from
                        // m_tempDatasetNames, so later lookups no longer find it.
                        NetLayer.TempDatasource.Datasets.Delete(tempDataset.Name);
                        m_inputDatasets.Remove(tempDataset);
                        m_tempDatasetNames.Remove(Element3DType.BeginEdge);
                        #endregion

                        break;
                    case TraceAnalystParameter.FactorType.Edge:
                        #region 删除节点的tempDataset

                        tempDataset = GetTempDataset(Element3DType.BeginStop);
                        NetLayer.TempDatasource.Datasets.Delete(tempDataset.Name);
                        m_inputDatasets.Remove(tempDataset);
                        m_tempDatasetNames.Remove(Element3DType.BeginStop);

                        #endregion

                        break;
                }
               
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }


        private void UpdateRouteLayerStyle()
        {
            // Acts only when this instance is the active instance of the active 3D net layer on
            // the form that shows this layer. Each check guards the next indexer and property
            // access.
            NetworkAnalyst analyst = SuperMap.Desktop.NetworkAnalyst.NetworkAnalystManager;
            IForm form = NetLayer.NetForm.Form;
            if (analyst.NetForms != null && analyst.NetForms[form] != null &&
                analyst.NetForms[form].ActiveNetLayer3D != null && analyst.NetForms[form].ActiveNetLayer3D.ActiveNetInstance == this)
            {
                Instance3DStyleTraceElement style = m_style as Instance3DStyleTraceElement;
                if (style != null)
                {
                    // The ResultRoute temp dataset is matched against each scene layer's dataset.
                    // Only layers with vector settings are considered, and the scene is refreshed
                    // afterwards.
                    DatasetVector route = GetTempDataset(Element3DType.ResultRoute);

                    if (form is IFormScene)
                    {
                        IFormScene formScene = form as IFormScene;
                        foreach (Layer3D layer in formScene.SceneControl.Scene.Layers)
                        {
                            Layer3DDataset layerDataset = layer as Layer3DDataset;
                            if (layerDataset.Dataset == route && layerDataset.AdditionalSetting is Layer3DSettingVector)
                            {
                                Layer3DSettingVector settingVector = layerDataset.AdditionalSetting as Layer3DSettingVector;
                            }
                        }

                        formScene.SceneControl.Scene.Refresh();
                    }
                }
            }
        }
        #endregion

        #region 分析器相关方法

        /// <summary>
        /// 追踪分析三维实例分析器
        /// </summary>
        /// <returns></returns>
        public override NetAnalystResult3D Run(bool isTransprotation, bool isCustomInstance)
        {
            // Order of work: start the function record and show a wait cursor, load the model,
            // clear old results, collect start IDs, trace, store and draw the results, then
            // report. The finally block restores the default cursor in every case, and Result is
            // returned even when the run fails.
            try
            {
                // Start time used for the elapsed seconds shown in the success message.
                DateTime startime = DateTime.Now;
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.NetworkAnalyst3DTraceAnalyst);
                ((IFormScene)NetLayer.NetForm.Form).SceneControl.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // If the model cannot be loaded, the trace, result drawing and success or failure
                // reporting are all skipped.
                if (LoadModel(false, false, FunctionID.NetworkAnalyst3DTraceAnalyst))
                {
                    // Only the first ResultRoot element is cleared: its geometry and its children
                    // are removed. This keeps a repeated run from stacking its results on the
                    // previous ones.
                    foreach (NetElement3D netElement in NetElements)
                    {
                        if (netElement.ElementType == Element3DType.ResultRoot)
                        {
                            RemoveGeometry(netElement);
                            netElement.NetElements.Clear();
                            break;
                        }
                    }

                    // Progress events report 20, 50, 75 and 100 percent. The 75 and 100 steps fire
                    // only when the trace returns edges or nodes, respectively.
                    SteppedEventArgs sptedEvts = new SteppedEventArgs(20, new TimeSpan(), NetworkAnalystResources.String_PlanData, NetworkAnalystResources.String_AddStopPoint, "");
                    OnStepped(this, sptedEvts);

                    TraceAnalystParameter parameter = Parameter.TraceAnalystParameter;
                    // The first weight field of the network environment is always used. FactorIDs
                    // is rebuilt and EndID reset to -1 on every run, so no IDs from an earlier run
                    // remain.
                    parameter.Weight = NetLayer.NetEnvironment.WeightFieldInfos[0].Name;
                    parameter.FactorIDs = new List<int>();
                    parameter.EndID = -1;
                    // Gathers the RelatedID of every child under the begin-stop and begin-edge
                    // parents, in element order. Only the first collected ID reaches the trace
                    // call.
                    foreach (NetElement3D netElement in NetElements)
                    {
                        if (netElement.ElementType == Element3DType.BeginStop || netElement.ElementType == Element3DType.BeginEdge)
                        {
                            foreach (NetElement3D stopElement in netElement.NetElements)
                            {
                                parameter.FactorIDs.Add(stopElement.RelatedID);
                            }
                        }
                    }
                    //给算子赋值
                    this.Result.CustomFacilityAnalystResult = new CustomFacilityAnalystResult();
                    SuperMap.Realspace.NetworkAnalyst.FacilityAnalystResult3D traceResults = null;
                    try
                    {
                        SteppedEventArgs sptedEvtWalk = new SteppedEventArgs(50,
                            new TimeSpan(), NetworkAnalystResources.String_TraceSingle, NetworkAnalystResources.String_SettingTraaceSingle, "");
                        OnStepped(this, sptedEvtWalk);

                        // The trace type and factor type pick one of eight calls. For example,
                        // TraceSingleDown with an Edge factor and FactorIDs [12, 40] calls
                        // TraceDownFromEdge(12, weight, IsLoopsValid), and 40 is never used. A
                        // combination that matches no case leaves traceResults null.
                        SuperMap.Realspace.NetworkAnalyst.FacilityAnalyst3D analyst = FacilityAnalyst;
                        switch (parameter.TraceSingleType)
                        {
                            case TraceSingleType.TraceSingleUp:
                                if (parameter.TraceFactorType == TraceAnalystParameter.FactorType.Node)
                                {
                                    // If no start was collected, indexing the empty FactorIDs
                                    // throws here. The inner catch below handles that error.
                                    traceResults = analyst.TraceUpFromNode(parameter.FactorIDs[0], parameter.Weight, parameter.IsLoopsValid);
                                }
                                else if (parameter.TraceFactorType == TraceAnalystParameter.FactorType.Edge)
                                {
                                    traceResults = analyst.TraceUpFromEdge(parameter.FactorIDs[0], parameter.Weight, parameter.IsLoopsValid);
                                }
                                break;
                            case TraceSingleType.TraceSingleDown:
                                if (parameter.TraceFactorType == TraceAnalystParameter.FactorType.Node)
                                {
                                    traceResults = analyst.TraceDownFromNode(parameter.FactorIDs[0], parameter.Weight, parameter.IsLoopsValid);
                                }
                                else if (parameter.TraceFactorType == TraceAnalystParameter.FactorType.Edge)
                                {
                                    traceResults = analyst.TraceDownFromEdge(parameter.FactorIDs[0], parameter.Weight, parameter.IsLoopsValid);
                                }
                                break;
                            case TraceSingleType.TraceSingleFindSource:
                                if (parameter.TraceFactorType == TraceAnalystParameter.FactorType.Node)
                                {
                                    traceResults = analyst.FindSourceFromNode(parameter.FactorIDs[0], parameter.Weight, parameter.IsLoopsValid);
                                }
                                else if (parameter.TraceFactorType == TraceAnalystParameter.FactorType.Edge)
                                {
                                    traceResults = analyst.FindSourceFromEdge(parameter.FactorIDs[0], parameter.Weight, parameter.IsLoopsValid);
                                }
                                break;
                            case TraceSingleType.TraceSingleFindSink:
                                if (parameter.TraceFactorType == TraceAnalystParameter.FactorType.Node)
                                {
                                    traceResults = analyst.FindSinkFromNode(parameter.FactorIDs[0], parameter.Weight, parameter.IsLoopsValid);
                                }
                                else if (parameter.TraceFactorType == TraceAnalystParameter.FactorType.Edge)
                                {
                                    traceResults = analyst.FindSinkFromEdge(parameter.FactorIDs[0], parameter.Weight, parameter.IsLoopsValid);
                                }
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // An error whose message contains the load-model resource text counts as
                        // an empty result and is not printed. Any other error is logged with the
                        // trace function ID. Either way traceResults stays null and the
                        // result-is-null branch runs.
                        if (ex.Message.Contains(NetworkAnalystResources.String_ExecuLoadModel))
                        {
                            traceResults = null;
                        }
                        else
                        {
                            Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.NetworkAnalyst3DTraceAnalyst);
                        }
                    }

                    // Fires after the trace attempt, whether or not it produced a result.
                    OnRunFinished();

                    if (traceResults != null)
                    {
                        // Result children are placed under the element found by the result-data
                        // resource name.
                        NetElement3D resultRoot = NetElements[NetworkAnalystResources.String_ResultData];

                        this.Result.CustomFacilityAnalystResult.Cost = traceResults.Cost;

                        // Edges and nodes are handled separately. Each non-empty array gets its
                        // own child under the result root, and its IDs are written to the result
                        // temp dataset with the matching result style. An empty array adds neither
                        // the child nor any records.
                        if (traceResults.Edges.Length > 0)
                        {                            
                            SteppedEventArgs sptedEvtEdge = new SteppedEventArgs(75, new TimeSpan(), NetworkAnalystResources.String_TraceSingle, NetworkAnalystResources.String_SettingEdge, " ");
                            OnStepped(this, sptedEvtEdge);

                            NetElement3D edgeResult = new NetElement3D(NetworkAnalystResources.String_ResultEdge, this);
                            Result.CustomFacilityAnalystResult.Edges = traceResults.Edges;
                            edgeResult.ElementType = Element3DType.ResultLine;
                            edgeResult.Parent = resultRoot;
                            resultRoot.NetElements.Add(edgeResult);

                            AddRecordToTempDataset(Result.CustomFacilityAnalystResult.Edges, Element3DType.ResultLine, ((Instance3DStyleTraceElement)Style).ResultLineStyle);
                        }
                        if (traceResults.Nodes.Length > 0)
                        {                          
                            SteppedEventArgs sptedEvtNode = new SteppedEventArgs(100, new TimeSpan(), NetworkAnalystResources.String_TraceSingle, NetworkAnalystResources.String_SettingNode, " ");
                            OnStepped(this, sptedEvtNode);

                            NetElement3D nodeResult = new NetElement3D(NetworkAnalystResources.String_ResultNode, this);
                            Result.CustomFacilityAnalystResult.Nodes = traceResults.Nodes;
                            nodeResult.ElementType = Element3DType.ResultPoint;
                            nodeResult.Parent = resultRoot;
                            resultRoot.NetElements.Add(nodeResult);

                            AddRecordToTempDataset(Result.CustomFacilityAnalystResult.Nodes, Element3DType.ResultPoint, ((Instance3DStyleTraceElement)Style).ResultPointStyle);
                        }

                        IFormScene formScene = this.NetLayer.NetForm.Form as IFormScene;

                        //重新加载资源
                        DatasetVector resultDataset = GetTempDataset(Element3DType.ResultRoot);
                        // The refresh goes through SceneControl.Invoke, so it runs on the
                        // control's UI thread. Every scene layer whose dataset is the ResultRoot
                        // temp dataset reloads its data, which shows the records just added.
                        formScene.SceneControl.Invoke(new Action<DatasetVector>
                            ((datasetVector) =>
                            {
                                foreach (Layer3D layer in formScene.SceneControl.Scene.Layers)
                                {
                                    if (NetworkAnalystHelper.GetDataset(layer) == datasetVector)
                                    {
                                        layer.UpdateData();
                                    }
                                }
                            }), resultDataset);


                        // The elapsed seconds since Run started are formatted into the success
                        // message together with the trace name and the total cost.
                        double time = (DateTime.Now - startime).TotalSeconds;
                        Application.ActiveApplication.Output.Output((string.Format(NetworkAnalystResources.String_TraceExcuteSuccess,
                            NetworkAnalystResources.String_TraceSingle, traceResults.Cost, time)));

                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.NetworkAnalyst3DTraceAnalyst);
                    }
                    else
                    {
                        // A null trace result is reported to the output and recorded as a failed
                        // function run.
                        Application.ActiveApplication.Output.Output(NetworkAnalystResources.String_ResultIsNull);
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.NetworkAnalyst3DTraceAnalyst);
                    }
                }
                else
                {
                    // When the model fails to load, the message is m_message if it is not blank
                    // (Check sets it, for example). Otherwise it is the run-execute text formatted
                    // with the instance name.
                    string message = string.Empty;
                    if (!string.IsNullOrWhiteSpace(m_message))
                    {
                        message = m_message;
                    }
                    else
                    {
                        message = String.Format(NetworkAnalystResources.String_Run_Excute, m_name);
                    }
                }
            }
            catch (ArgumentException argumentExp)
            {
                // Argument errors print only their message. Any other exception is logged in full
                // with the trace function ID.
                Application.ActiveApplication.Output.Output(argumentExp.Message);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.NetworkAnalyst3DTraceAnalyst);
            }
            finally
            {
                ((IFormScene)NetLayer.NetForm.Form).SceneControl.Cursor = System.Windows.Forms.Cursors.Default;
            }

            return Result;
        }
        #endregion

        /// <summary>
        /// 检查实例合法性，用于返回值提示
        /// 若返回 false 需给出提示
        /// </summary>
        /// <returns></returns>
        public override bool Check()
        {
            // Returns false at the first parentless BeginStop or BeginEdge element that has no
            // children, setting m_message to the no-stop or no-edge text. Elements of other types
            // or with a parent are skipped, and if no start parent exists at all the result is
            // true.
            foreach(var element in this.NetElements)
            {
                if (element.Parent == null && element.ElementType == Element3DType.BeginStop)
                {
                    if (element.NetElements.Count > 0)
                    {
                        continue;
                    }
                    else
                    {
                        this.m_message = NetworkAnalystResources.String_NoStop;
                        return false;
                    }                    
                }
                if (element.Parent == null && element.ElementType == Element3DType.BeginEdge)
                {
                    if (element.NetElements.Count > 0)
                    {
                        continue;
                    }
                    else
                    {
                        this.m_message = NetworkAnalystResources.String_NoEdge;
                        return false;
                    }
                }
            }
          
            return true;
        }

        /// <summary>
        /// 创建分析过程中和结果所使用的临时数据集
        /// </summary>
        public override void CreateTempDatasets()
        {
            // Builds the result dataset first, then only the node start dataset, the same as the
            // Node case of CreatDatasetByFactorType. The BeginEdge dataset comes only from that
            // method's Edge case.
            DatasetVector inputDataset = null;
            try
            {
                CreateResultDataset();
                #region 创建节点的tempDataset

                string stopDatasetName = String.Format("{0}{1}", Name, "_BeginStop");
                stopDatasetName = NetLayer.TempDatasource.Datasets.GetAvailableDatasetName(stopDatasetName);
                DatasetVectorInfo datasetVectorInfo = new DatasetVectorInfo(stopDatasetName, DatasetType.CAD);
                inputDataset = NetLayer.TempDatasource.Datasets.Create(datasetVectorInfo);
                inputDataset.PrjCoordSys = ((Layer3DDataset)NetLayer.Layer).Dataset.PrjCoordSys;
                if (inputDataset != null)
                {
                    inputDataset.FieldInfos.Add(new FieldInfo("NodeID", FieldType.Int32));
                    NetLayer.NetForm.AddLayer(inputDataset);
                    m_tempDatasetNames.Add(Element3DType.BeginStop, inputDataset.Name);
                    m_inputDatasets.Add(inputDataset);
                }

                #endregion
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 三维样式改变时
        /// </summary>
        protected override void OnStyleChanged()
        {
            // Reapplies the stop, start-edge, text and result styles to their temp datasets and
            // refreshes each dataset's layers. Result lines and result points share the ResultRoot
            // dataset and are styled separately by element type.
            var style = m_style as Instance3DStyleTraceElement;
            if (style != null)
            {
                DatasetVector stopDataset = GetTempDataset(Element3DType.BeginStop);
                SetGeometryStyle(stopDataset, style.StopStyle);
                SetTextStyle(stopDataset, style.TextStyle);

                UpdateLayerDataset(stopDataset);

                DatasetVector edgeDataset = GetTempDataset(Element3DType.BeginEdge);
                SetGeometryStyle(edgeDataset, style.StartEdgeStyle);
                SetTextStyle(edgeDataset, style.TextStyle);

                UpdateLayerDataset(edgeDataset);


                DatasetVector resultDataset = GetTempDataset(Element3DType.ResultRoot);
                SetGeometryStyle(resultDataset, ElementType.ResultLine, style.ResultLineStyle);
                SetGeometryStyle(resultDataset, ElementType.ResultPoint, style.ResultPointStyle);

                UpdateLayerDataset(resultDataset);
            }
        }


        /// <summary>
        /// 保存结果数据集
        /// </summary>
        /// <param name="datasource"></param>
        /// <param name="datasetName"></param>
        public override void SaveResultDataset(NetElement3DCollection elements, Datasource datasource, string datasetName)
        {
            try
            {
                // The type of the first element decides between point saving and line saving, and
                // 100 is passed to either as given. A first element of any other type saves
                // nothing.
                if (elements[0].ElementType == Element3DType.ResultPoint)
                {
                    // 在父节点下进行查找，进行数据保存
                    SavePointDataset(elements, datasource, datasetName, 100);
                }
                else if (elements[0].ElementType == Element3DType.ResultLine)
                {

                    // 在父节点下进行查找，进行数据保存
                    SaveLineDataset(elements, datasource, datasetName, 100);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }


        /// <summary>
        /// 导出所有结果数据
        /// </summary>
        /// <param name="datasetName"></param>
        public override void SaveResultDataset(NetElement3DCollection elements, string datasetName)
        {
            try
            {
                if (elements.Count < 0)
                {
                    return;
                }
                // Splits the elements into result lines and result points and ignores any other
                // type. Both groups and their captions go to the export dialog, which ShowDialog
                // opens modally.
                NetElement3DCollection lines = new NetElement3DCollection();
                NetElement3DCollection points = new NetElement3DCollection();
                foreach (NetElement3D element in elements)
                {
                    if (element.ElementType == Element3DType.ResultLine)
                    {
                        lines.Add(element);
                    }
                    else if (element.ElementType == Element3DType.ResultPoint)
                    {
                        points.Add(element);
                    }
                }

                FormExportFacilityAnalyst3DResult exportResultForm = new FormExportFacilityAnalyst3DResult(lines, NetworkAnalystResources.String_ResultEdge, points, NetworkAnalystResources.String_ResultNode, this);
                exportResultForm.ShowDialog();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion
    }
}
