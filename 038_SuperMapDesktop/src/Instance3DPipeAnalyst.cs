/*
 * Implements pipe analysis for a 3D network. Picked points are snapped to the nearest edge and
 * stored as start elements, then the chosen analyses run on a facility analyst: an upward
 * critical-facility search, tracing downstream from an edge, and tracing downstream from a node.
 * Hits are written as styled records into a temporary result dataset in the scene.
 * CreateTempDatasets builds the styled result layer and a start-point dataset. CreateNetElement
 * places picks under a BeginStop element, Check confirms a start exists, and Run loads the model,
 * collects valve nodes, merges up to three partial results and passes edge and node IDs to
 * AddResultEdgeRecords and AddResultMarkerRecords. State is shared through inherited members such
 * as NetLayer, NetElements, Result, m_tempDatasetNames, m_inputDatasets and m_message, plus the
 * PipeAnalystParameter held here.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Realspace.NetworkAnalyst;
using SuperMap.Realspace;
using SuperMap.UI;
using System.Linq;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 管线分析模型
    /// </summary>
    internal class Instance3DPipeAnalyst : NetInstance3D
    {
        #region 槽属性参数


        /// <summary>
        /// Analysis options for this instance. Run and ShowResult read AnalystType as bit flags,
        /// and IsValveField names the node field whose positive values mark valves. The object is
        /// created once in the constructor and exposed read-only through Parameter.
        /// </summary>
        private PipeAnalystParameter m_parameter;

        #endregion

        #region 属性

        /// <summary>
        /// 实例类型
        /// 只读
        /// </summary>
        public override Instance3DType InstanceType
        {
            get
            {
                // Constant, so it is valid even in the constructor, which reads it before any
                // field of this instance is set.
                return Instance3DType.PipeAnalyst;
            }
        }

        /// <summary>
        /// 参数
        /// 只读
        /// </summary>
        public PipeAnalystParameter Parameter
        {
            // Returns the same object each time, so callers change the options in place rather
            // than replacing them.
            get { return m_parameter; }
        }
        #endregion

        #region 构造和方法

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="netLayer"></param>
        public Instance3DPipeAnalyst(NetLayer3D netLayer)
            : base(netLayer)
        {
            // Prepares the network layer's scene settings for the pipe-analysis type and reloads
            // its pipe layer. The edge and node lookups later in this class read
            // NetLayer.PipeLayerInfo and tolerate it being null.
            netLayer.SetSceneProperty(this.InstanceType);
            netLayer.ReloadPipeLayer();
            this.m_name = NetworkAnalystResources.String_PipeAnalyst;
            this.m_parameter = new PipeAnalystParameter();
            // Looks for a default valve field in the network's child dataset, the same dataset Run
            // queries for valves and AddResultMarkerRecords reads nodes from, matching the name
            // hint and the allowed ValveFieldTypes.
            string valveField = NetworkAnalystHelper.GetDefaultField(netLayer.NetEnvironment.NetDataset.ChildDataset, "valve", NetworkAnalystHelper.ValveFieldTypes);
            // When no field is found, IsValveField keeps the parameter's own value. If that is
            // null or empty at run time, Run filters on SMID instead.
            if (string.IsNullOrEmpty(valveField) == false)
            {
                this.m_parameter.IsValveField = valveField;
            }

        }

        /// <summary>
        /// 创建网络弧段，并添加到网络弧段的集合中
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="innerPoint"></param>
        /// <param name="isGlobeScene"></param>
        /// <param name="isEarthLongitudeLatitude"></param>
        /// <returns></returns>
        public override NetElement3D CreateNetElement(NetElement3D parent, Point3D innerPoint, bool isGlobeScene, bool isEarthLongitudeLatitude)
        {
            // Stays null when no edge lies within tolerance or when an exception is logged.
            NetElement3D netElement = null;
            try
            {
                // Snaps the picked point to the nearest network edge within the environment
                // tolerance, taking the related ID from EdgeIDField. The globe and
                // longitude-latitude flags are passed through unchanged.
                Network3DNearestQueryResult result = NetworkAnalystHelper.QueryNearest(this.NetLayer.NetEnvironment.NetDataset,
                    innerPoint, this.NetLayer.NetEnvironment.Tolerance, isGlobeScene, isEarthLongitudeLatitude, true, this.NetLayer.NetEnvironment.EdgeIDField, false);
                if (result != null && result.RelatedGeometry != null)
                {
                    // The nearest point on the edge, not the picked point, becomes the element's
                    // geometry.
                    GeoPoint3D geoPoint3D = new GeoPoint3D(result.NearestPoint);
                    // Delegates to the overload below, which works on its own clone, so both local
                    // geometries can be released right after.
                    netElement = this.CreateNetElement(parent, geoPoint3D, result.RelatedGeometry, result.RelatedID);
                    Geometry networkGeometry = result.RelatedGeometry;
                    CommonToolkit.ReleaseGeometry(ref networkGeometry);
                    CommonToolkit.ReleaseGeometry(ref geoPoint3D);
                }
            }
            catch (Exception e)
            {
                // Only the stack trace goes to the output, and the caller receives null.
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return netElement;
        }

        /// <summary>
        /// Places a geometry under parentElement and returns the child it wrote. If the parent
        /// already has a child, the first one is overwritten, so through this path each parent
        /// holds one located element. Otherwise a new child is created, but only when parentElement
        /// is one of this instance's top-level elements.
        /// </summary>
        public override NetElement3D CreateNetElement(NetElement3D parentElement, Geometry geometry, Geometry networkGeometry, int relatedID)
        {
            NetElement3D netElement = null;
            // Working copy owned by this method. Whatever it points to at the end, clone or
            // particle, is released in finally.
            Geometry copyGeometry = null;
            try
            {
                // A null parent or null geometry returns null with nothing changed.
                if (parentElement != null && geometry != null)
                {
                    // Cloned so the caller keeps ownership of the geometry it passed in.
                    copyGeometry = geometry.Clone();
                    // A parent with children is updated in place; a parent without children gets a
                    // new child in the else branch.
                    if (parentElement.NetElements.Count > 0)
                    {
                        string name = parentElement.Name;
                        // Reuses the first existing child, so a new pick replaces the earlier
                        // location rather than adding a second one.
                        netElement = parentElement.NetElements[0];
                        Element3DType type = parentElement.ElementType;
                        switch (type)
                        {
                            // Children of a BeginStop parent are tied to nodes. Other parents
                            // leave RelatedType as it was.
                            case Element3DType.BeginStop:
                                netElement.RelatedType = NeededGeometryType.Node;
                                break;
                            default:
                                break;
                        }
                        if (copyGeometry is GeoPoint3D)
                        {
                            // Point geometries are shown as a particle effect rather than as a
                            // plain point.
                            copyGeometry = CreateParticle(copyGeometry as GeoPoint3D);
                        }
                        // The element receives its own clone, independent of copyGeometry, which
                        // finally releases.
                        netElement.Geometry = copyGeometry.Clone();
                        netElement.RelatedID = relatedID;
                        // UpdateElement is used instead of Add because the child already belongs
                        // to the collection.
                        parentElement.NetElements.UpdateElement(netElement);
                    }
                    else
                    {
                        // Only top-level elements listed in m_netElements can receive a new child.
                        // An unknown parent leaves netElement null.
                        foreach (NetElement3D element in this.m_netElements)
                        {
                            if (element.Equals(parentElement))
                            {
                                string name = parentElement.Name;
                                // The child takes the parent's name and belongs to this instance.
                                netElement = new NetElement3D(name, this);
                                netElement.Parent = parentElement;

                                // Point and line geometries take the element type of the first
                                // active element, so ActiveElements must not be empty here. Other
                                // geometry types keep the new element's default type.
                                if (copyGeometry.Type == GeometryType.GeoPoint3D || copyGeometry.Type == GeometryType.GeoLine3D)
                                {
                                    netElement.ElementType = this.ActiveElements[0].ElementType;
                                }

                                // The type checked here is the new child's own, whereas the branch
                                // above checks the parent's.
                                Element3DType type = netElement.ElementType;
                                switch (type)
                                {
                                    case Element3DType.BeginStop:
                                        netElement.RelatedType = NeededGeometryType.Node;
                                        break;
                                    default:
                                        break;
                                }
                                if (copyGeometry is GeoPoint3D)
                                {
                                    copyGeometry = CreateParticle(copyGeometry as GeoPoint3D);
                                }
                                netElement.Geometry = copyGeometry.Clone();
                                // When the call comes from the point overload, RelatedID is the
                                // edge ID returned by the nearest-edge query.
                                netElement.RelatedID = relatedID;
                                parentElement.NetElements.Add(netElement);
                                // Stops at the matching parent, so at most one child is added per
                                // call.
                                break;
                            }
                        }
                    }

                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Releases the working copy on every path. The element keeps its separate clone.
                CommonToolkit.ReleaseGeometry(ref copyGeometry);
            }
            return netElement;
        }

        /// <summary>
        /// 用于在用户添加模型要素后，创建模型图层
        /// </summary>
        public void CreatDatasetByFactorType(TraceAnalystParameter.FactorType factorType)
        {
            DatasetVector vector = null;
            try
            {
                string name;
                DatasetVectorInfo vectorInfo;

                // Only the Node factor creates a dataset; every other factor is ignored.
                switch (factorType)
                {
                    case TraceAnalystParameter.FactorType.Node:
                        // The name is the instance name plus _Stop, made unique in the temporary
                        // datasource. For example, an instance named Pipe gets Pipe_Stop, or a
                        // free name derived from it if that is taken.
                        name = string.Format("{0}{1}", this.Name, "_Stop");
                        name = this.NetLayer.TempDatasource.Datasets.GetAvailableDatasetName(name);
                        vectorInfo = new DatasetVectorInfo(name, DatasetType.CAD);
                        vector = this.NetLayer.TempDatasource.Datasets.Create(vectorInfo);
                        if (vector != null)
                        {
                            // Adds an Int32 NodeID field before the dataset is added as a layer.
                            vector.FieldInfos.Add(new FieldInfo("NodeID", FieldType.Int32));
                            this.NetLayer.NetForm.AddLayer(vector);
                            // Records the name under the Stop key and the dataset in
                            // m_inputDatasets. DeleteDatasetByFactorType removes entries from both
                            // again.
                            this.m_tempDatasetNames.Add(Element3DType.Stop, vector.Name);

                            this.m_inputDatasets.Add(vector);
                            break;
                        }
                        break;
                    default:
                        break;
                }

            }
            catch (Exception e)
            {
                // Failures are only logged, and steps already done are not rolled back.
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 用于在用户删除模型要素后，删除模型图层
        /// </summary>
        public void DeleteDatasetByFactorType(TraceAnalystParameter.FactorType factorType)
        {
            // Each branch deletes a temp dataset, then drops it from m_inputDatasets and
            // m_tempDatasetNames, keeping the three in step. An exception part-way, for example
            // from a null dataset, is logged and leaves the later steps undone.
            try
            {
                TraceAnalystParameter.FactorType type = factorType;
                switch (type)
                {
                    case TraceAnalystParameter.FactorType.Node:
                        DatasetVector dataset = GetTempDataset(Element3DType.Edge);
                        this.NetLayer.TempDatasource.Datasets.Delete(dataset.Name);
                        this.m_inputDatasets.Remove(dataset);
                        this.m_tempDatasetNames.Remove(Element3DType.Edge);
                        break;
                    case TraceAnalystParameter.FactorType.Edge:
                        DatasetVector dataset1 = GetTempDataset(Element3DType.Stop);
                        this.NetLayer.TempDatasource.Datasets.Delete(dataset1.Name);
                        this.m_inputDatasets.Remove(dataset1);
                        this.m_tempDatasetNames.Remove(Element3DType.Stop);
                        break;
                    default:
                        break;
                }

            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 由geometry创建特效几何体
        /// </summary>
        /// <param name="geometry"></param>
        /// <returns></returns>
        private GeoParticle CreateParticle(GeoPoint3D geoPoint3D)
        {
            GeoParticle gp = null;
            try
            {
                // Null is returned for a null point or for any NaN coordinate.
                if (geoPoint3D != null
                    && double.IsNaN(geoPoint3D.X) == false
                    && double.IsNaN(geoPoint3D.Y) == false
                    && double.IsNaN(geoPoint3D.Z) == false)
                {
                    gp = new GeoParticle(ParticleType.Bounding, geoPoint3D);
                    // Emitter lifetimes are set only when the bounding particle actually has a
                    // system with at least one emitter; otherwise its defaults stay.
                    if (gp.ParticleSystems != null && gp.ParticleSystems.Count > 0 && gp.ParticleSystems[0].EmittersCount > 0)
                    {
                        ParticleEmitter particleEmitter = gp.ParticleSystems[0].GetEmitter(0);
                        particleEmitter.MaxParticleLifeTime = 3;
                        particleEmitter.MinParticleLifeTime = 1;
                    }
                    // Absolute altitude places the effect at the point's Z value rather than
                    // relative to the terrain.
                    gp.Style3D = new GeoStyle3D()
                    {
                        AltitudeMode = AltitudeMode.Absolute
                    };

                }
            }
            catch (Exception exception)
            {
                // A failure after construction still returns the partly set-up particle, because
                // gp was already assigned.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return gp;

        }

        /// <summary>
        /// 用于运行分析
        /// </summary>
        /// <param name="isTransprotation"></param>
        /// <param name="isCustomInstance"></param>
        /// <returns></returns>
        public override NetAnalystResult3D Run(bool isTransprotation, bool isCustomInstance)
        {
            // Flow: load the model, clear old results, gather valve nodes, run the selected
            // analyses from the first located BeginStop, merge the parts, then write result
            // elements and records. Every exit path restores the cursor and returns this.Result.
            try
            {
                // Start time for the elapsed seconds reported on success.
                DateTime tStart = DateTime.Now;//取得起始时间

                //打开等待光标.表明正在执行某项任务
                (this.NetLayer.NetForm.Form as IFormScene).SceneControl.Cursor = Cursors.WaitCursor;

                // If LoadModel fails, analysis is skipped entirely. Run then reports m_message if
                // one is set, such as by Check, or a generic message.
                if (this.LoadModel(false, false, FunctionID.NetworkAnalyst3D_pipeAnalysis))
                {
                    //清空 <分析结果> 内容
                    foreach (NetElement3D element in this.NetElements)
                    {
                        // Only the first ResultRoot element is cleared. Its geometry goes to
                        // RemoveGeometry and its child result elements are dropped, so a rerun
                        // does not stack new results on old ones.
                        if (element.ElementType == Element3DType.ResultRoot)
                        {
                            RemoveGeometry(element);
                            element.NetElements.Clear();
                            break;
                        }
                    }
                    //根据起始点集合查分析阀门的个数
                    string key = string.IsNullOrEmpty(this.m_parameter.IsValveField) ? "SMID" : this.m_parameter.IsValveField;

                    // Stays empty unless the query matches anything, and an empty array skips all
                    // analyses below.
                    int[] iNodeValveShow = new int[0];
                    //查询带阀门的点
                    using (Recordset valveRecordset = this.NetLayer.NetEnvironment.NetDataset.ChildDataset.Query(string.Format("{0} > 0", key), CursorType.Static))
                    {
                        // Array length follows RecordCount from the static cursor, so each slot
                        // gets exactly one record's value.
                        iNodeValveShow = new int[valveRecordset.RecordCount];
                        if (valveRecordset.RecordCount > 0)
                        {
                            string nodeIDField = this.NetLayer.NetEnvironment.NodeIDField;
                            valveRecordset.MoveFirst();
                            for (int i = 0; i < valveRecordset.RecordCount; i++)
                            {
                                // Reads each valve's network node ID from NodeIDField, in cursor
                                // order.
                                iNodeValveShow[i] = valveRecordset.GetInt32(nodeIDField);
                                valveRecordset.MoveNext();
                            }
                        }
                    }

                    // Each of the three partial results stays null unless its analysis flag is set
                    // and that analysis returns something.
                    Pipe3DAnalystResult upSearch = null;
                    Pipe3DAnalystResult downByEdge = null;
                    Pipe3DAnalystResult downByNode = null;
                    Pipe3DAnalystResult result = null;
                    try
                    {
                        FacilityAnalyst3D facilityAnalyst = this.FacilityAnalyst;
                        //是否存在阀门
                        if (iNodeValveShow != null && iNodeValveShow.Length > 0)
                        {
                            //溯源阀门与下游阀门节点--显示结果

                            this.Result.CustomFacilityAnalystResult = new CustomFacilityAnalystResult();

                            //遍历获取起点,目前情况下为一个点，给强转为1个点进行操作
                            foreach (NetElement3D element in this.NetElements)
                            {
                                //找到分析节点开始分析
                                if (element.ElementType == Element3DType.BeginStop && element.NetElements.Count > 0)
                                {
                                    // AnalystType is a flag set, so several analyses can run in
                                    // one pass. For example, FindCriticalFacility together with
                                    // TraceDownFromEdge fills both upSearch and downByEdge.
                                    if ((this.m_parameter.AnalystType & PipeAnalystType.FindCriticalFacility) == PipeAnalystType.FindCriticalFacility)
                                    {
                                        // Searches upward from the start's related edge for
                                        // critical facilities among the valve node IDs. The result
                                        // keeps nodes only, with an empty edge array.
                                        FacilityAnalystResult3D analystResult = facilityAnalyst.FindCriticalFacilitiesUpFromEdge(iNodeValveShow, element.NetElements[0].RelatedID, true);

                                        if (analystResult != null)
                                        {
                                            upSearch = new Pipe3DAnalystResult(analystResult.Cost, analystResult.Nodes, new int[0]);
                                        }
                                    }
                                    if ((this.m_parameter.AnalystType & PipeAnalystType.TraceDownFromEdge) == PipeAnalystType.TraceDownFromEdge)
                                    {
                                        // Downstream tracing needs a weight field. With none
                                        // configured, this analysis is skipped silently; otherwise
                                        // the first weight field is used.
                                        if (this.NetLayer.NetEnvironment.WeightFieldInfos.Count > 0)
                                        {
                                            FacilityAnalystResult3D analystResult = facilityAnalyst.TraceDownFromEdge(element.NetElements[0].RelatedID, this.NetLayer.NetEnvironment.WeightFieldInfos[0].Name, true);
                                            if (analystResult != null)
                                            {
                                                // Downstream tracing keeps both nodes and edges.
                                                downByEdge = new Pipe3DAnalystResult(analystResult.Cost, analystResult.Nodes, analystResult.Edges);
                                            }
                                        }

                                    }

                                    if ((this.m_parameter.AnalystType & PipeAnalystType.TraceDownFromNode) == PipeAnalystType.TraceDownFromNode)
                                    {
                                        if (this.NetLayer.NetEnvironment.WeightFieldInfos.Count > 0)
                                        {
                                            // Tracing down from a node first repeats the upward
                                            // critical-facility search, then starts from its first
                                            // returned node. No returned node means no downByNode.
                                            FacilityAnalystResult3D analyst = facilityAnalyst.FindCriticalFacilitiesUpFromEdge(iNodeValveShow, element.NetElements[0].RelatedID, true);
                                            if (analyst != null && analyst.Nodes.Length > 0)
                                            {
                                                FacilityAnalystResult3D analystResult = facilityAnalyst.TraceDownFromNode(analyst.Nodes[0], this.NetLayer.NetEnvironment.WeightFieldInfos[0].Name, true);
                                                if (analystResult != null)
                                                {
                                                    downByNode = new Pipe3DAnalystResult(analystResult.Cost, analystResult.Nodes, analystResult.Edges);
                                                }
                                            }
                                        }
                                    }

                                    // Only the first BeginStop that has a located child is
                                    // analysed.
                                    break;
                                }
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        // If the message contains the model-loading resource text, all partial
                        // results are discarded and Run reports an empty result. Any other
                        // exception is logged, and parts computed before it are kept.
                        if (exception.Message.Contains(Properties.NetworkAnalystResources.String_ExecuLoadModel))
                        {
                            upSearch = null;
                            downByEdge = null;
                            downByNode = null;
                        }
                        else
                        {
                            Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.File_Clear);
                        }
                    }

                    //判断要素是否为空
                    Pipe3DAnalystResult[] resultArray = { upSearch, downByEdge, downByNode };
                    // As soon as any slot is non-null, all three slots, nulls included, are merged
                    // into one result. When all are null, result stays null.
                    for (int i = 0; i < resultArray.Length; i++)
                    {
                        if (resultArray[i] != null)
                        {
                            result = new Pipe3DAnalystResult(resultArray);
                            break;
                        }
                    }

                    //模型触发完成事件
                    OnRunFinished();

                    // A non-null result implies the valve branch ran, so
                    // CustomFacilityAnalystResult was created earlier in this same call.
                    if (result != null)
                    {
                        //包含自定义分析时，添加自定义结果
                        this.Result.CustomFacilityAnalystResult.Cost = result.Cost;
                        //创建结果图层
                        NetElement3D resultroot = this.NetElements[NetworkAnalystResources.String_AnalstResult];
                        // Edges are handled before nodes. Each part gets its own child element
                        // under the result root and its own records in the temp result dataset.
                        if (result.Edges != null && result.Edges.Length > 0)
                        {
                            NetElement3D resultView = new NetElement3D(NetworkAnalystResources.String_ResultEdge, this);
                            this.Result.CustomFacilityAnalystResult.Edges = result.Edges;
                            resultView.ElementType = Element3DType.ResultLine;
                            resultView.Parent = resultroot;
                            resultroot.NetElements.Add(resultView);
                            // Passes the edge IDs; AddResultEdgeRecords also fills EdgeSMIDs.
                            AddResultEdgeRecords(this.Result.CustomFacilityAnalystResult.Edges);
                        }

                        if (result.Nodes != null && result.Nodes.Length > 0)
                        {

                            // Node results get their own child, separate from the edge child
                            // above.
                            NetElement3D resultView = new NetElement3D(NetworkAnalystResources.String_ResultNode, this);
                            this.Result.CustomFacilityAnalystResult.Nodes = result.Nodes;
                            resultView.ElementType = Element3DType.ResultPoint;
                            resultView.Parent = resultroot;
                            resultroot.NetElements.Add(resultView);//添加结点
                            AddResultMarkerRecords(this.Result.CustomFacilityAnalystResult.Nodes);
                        }

                        // Elapsed time in seconds, printed with the combined cost. For example, a
                        // start at 10.0 s and an end at 12.5 s reports 2.5.
                        double tTime = (DateTime.Now - tStart).TotalSeconds;
                        Application.ActiveApplication.Output.Output(string.Format(NetworkAnalystResources.String_TraceExcuteSuccess, NetworkAnalystResources.String_PipeAnalyst, result.Cost, tTime));

                    }
                    else
                    {
                        // Reached when no valves were found, no start was located, or every
                        // selected analysis returned nothing.
                        Application.ActiveApplication.Output.Output(NetworkAnalystResources.String_ResultIsNull);
                    }
                }
                else
                {
                    string mes = string.Empty;
                    // A blank message falls back to the generic run-failed text with the instance
                    // name.
                    if (!string.IsNullOrWhiteSpace(this.m_message))
                    {
                        mes = this.m_message;
                    }
                    else
                    {
                        mes = string.Format(NetworkAnalystResources.String_Run_Excute, this.m_name);
                    }
                    Application.ActiveApplication.Output.Output(mes);
                }
            }
            catch (ArgumentException exception)
            {
                //判断是否获取到起始点,个别情况下没有获取到
                Application.ActiveApplication.Output.Output(exception.Message);
            }
            catch (Exception exception)
            {
                // Other failures are logged with the full exception, and the method still returns
                // this.Result.
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.NetworkAnalyst3D_pipeAnalysis);
            }
            finally
            {
                //打开默认光标.
                (this.NetLayer.NetForm.Form as IFormScene).SceneControl.Cursor = Cursors.Default;
            }

            // Returns this.Result on every path, whether or not the analysis produced anything.
            return this.Result;
        }

        /// <summary>
        /// 往临时结果图层添加边记录集。主要是用于分析后的统计结果，因为没有几何信息，需要重新添加进行赋值
        /// </summary>
        /// <param name="smids"></param>
        private void AddResultEdgeRecords(int[] relatedIDs)
        {
            // Symbol field name from the pipe edge layer settings. It stays empty when there is no
            // pipe layer info.
            string bufferField = string.Empty;

            // Default line width, used when no pipe edge layer exists.
            double width = 0.3;
            if (this.NetLayer.PipeLayerInfo != null && this.NetLayer.PipeLayerInfo.EdgeLayer != null)
            {
                bufferField = this.NetLayer.PipeLayerInfo.EdgeLayer.FieldsSetting.LineSymbolIDField.Trim();
                width = (this.NetLayer.PipeLayerInfo.EdgeLayer as PipeEdgeLayer).LineWidth;
            }

            DatasetVector datasetVector = this.NetLayer.NetEnvironment.NetDataset;
            // Nothing is written for a missing dataset or for a null or empty ID list. The empty
            // check also keeps relatedIDs[Length - 1] below in range.
            if (datasetVector != null && relatedIDs != null && relatedIDs.Length > 0)
            {
                List<string> resultFields = new List<string>();
                // The edge name field is always first, since the loop reads Name through
                // fieldArray[0].
                resultFields.Add(this.NetLayer.NetEnvironment.EdgeNameField);
                Color color = Color.Red;
                GeoStyle3D style3D = null;
                // Result edges are drawn 20 percent wider than the pipe width; for example, 0.5
                // becomes 0.6. A zero width falls back to 0.3.
                double bufferWidth = width != 0 ? width * 1.2 : 0.3;
                // The symbol field is requested only if the network dataset actually has it.
                if (datasetVector.FieldInfos.IndexOf(bufferField) >= 0)
                {
                    resultFields.Add(bufferField);
                }
                string idField = this.NetLayer.NetEnvironment.EdgeIDField;
                string[] fieldArray = resultFields.ToArray();
                // One slot per requested ID. Slots for IDs with no matching record or no 3D
                // geometry stay 0.
                this.Result.CustomFacilityAnalystResult.EdgeSMIDs = new int[relatedIDs.Length];

                StringBuilder smids = new StringBuilder();
                // Builds the IN list with commas between IDs and none after the last. For example,
                // {5, 9, 12} gives 5,9,12 and {7} gives 7, because the loop runs zero times for
                // one ID.
                int hasCommaSmidsLength = relatedIDs.Length - 1;
                int lastSmid = relatedIDs[hasCommaSmidsLength];
                for (int i = 0; i < hasCommaSmidsLength; i++)
                {
                    smids.Append(relatedIDs[i]);
                    smids.Append(",");
                }

                smids.Append(lastSmid);
                // The filter reads idField in (list); for an ID field named EdgeID, that is EdgeID
                // in (5,9,12).
                string filter = string.Format("{0} in ({1})", idField, smids.ToString());
                QueryParameter parameter = new QueryParameter();
                parameter.AttributeFilter = filter;
                // Geometry is needed because the records are copied as shapes into the result
                // dataset.
                parameter.HasGeometry = true;
                parameter.ResultFields = fieldArray;

                Recordset recordset = datasetVector.Query(parameter);
                int bufferFieldIndex = -1;

                FieldInfos fieldInfos = recordset.GetFieldInfos();

                // Index in the query's own field list, or -1 when the symbol field was not
                // requested.
                bufferFieldIndex = fieldInfos.IndexOf(bufferField);
                // The target is the temp dataset registered for ResultRoot. Without it, nothing is
                // copied.
                DatasetVector resultVector = GetTempDataset(Element3DType.ResultRoot);
                if (resultVector != null)
                {
                    using (Recordset resultRecordset = resultVector.GetRecordset(false, CursorType.Dynamic))
                    {

                        try
                        {
                            if (recordset != null && recordset.RecordCount > 0)
                            {
                                // Batch mode collects the AddNew calls and commits them together
                                // at Batch.Update.
                                recordset.Edit();
                                resultRecordset.Batch.Begin();
                                recordset.MoveFirst();
                                int j = 0;
                                Geometry3D geometry = null;
                                while (!recordset.IsEOF)
                                {
                                    // Records whose geometry is not 3D are skipped without
                                    // advancing j.
                                    geometry = recordset.GetGeometry() as Geometry3D;
                                    if (geometry != null)
                                    {
                                        // Each record gets a fresh style. Only when the symbol
                                        // field is present does it get the symbol, widened width,
                                        // red colour and above-ground altitude.
                                        style3D = new GeoStyle3D();
                                        if (bufferFieldIndex >= 0)
                                        {
                                            style3D.LineSymbolID = Convert.ToInt32(recordset.GetFieldValue(bufferFieldIndex));
                                            style3D.LineWidth = bufferWidth;
                                            style3D.LineColor = color;
                                            style3D.AltitudeMode = AltitudeMode.AbsoluteAboveGround;
                                        }
                                        geometry.Style3D = style3D;
                                        Dictionary<string, object> dict = new Dictionary<string, object>();
                                        // Fills the result dataset's Name, Type and Cost fields.
                                        // Type tells result lines from result points, since both
                                        // methods write into the same ResultRoot dataset.
                                        dict.Add("Name", recordset.GetString(fieldArray[0]));
                                        dict.Add("Type", Element3DType.ResultLine.ToString());
                                        dict.Add("Cost", 0);
                                        resultRecordset.AddNew(geometry, dict);
                                        // Stores the source record's ID in the result's ID field
                                        // and in EdgeSMIDs at the next free slot.
                                        resultRecordset.SetFieldValue("ID", recordset.GetID());
                                        this.Result.CustomFacilityAnalystResult.EdgeSMIDs[j] = recordset.GetID();
                                        j++;

                                        // Geometry and style are disposed after AddNew has used
                                        // them, before moving to the next record.
                                        geometry.Dispose();
                                        geometry = null;
                                        style3D.Dispose();
                                        style3D = null;
                                    }
                                    recordset.MoveNext();
                                }

                                // Commits all added records in one batch.
                                resultRecordset.Batch.Update();
                            }
                        }
                        catch { }
                        finally
                        {
                            // Any error in the copy is swallowed silently; the source recordset is
                            // still released here.
                            CommonToolkit.ReleaseRecordset(ref recordset);
                        }
                    }

                    // Refreshes the scene layer of the result dataset so the new records appear.
                    Layer3DDataset layer = this.NetLayer.NetForm.GetLayer(resultVector) as Layer3DDataset;

                    if (layer != null)
                    {
                        layer.UpdateData();
                    }
                }
            }
        }

        /// <summary>
        /// 往临时结果图层添加点记录集。主要是用于分析后的统计结果，因为没有几何信息，需要重新添加进行赋值
        /// </summary>
        /// <param name="smids"></param>
        private void AddResultMarkerRecords(int[] relatedIDs)
        {
            // Field names for symbol, rotation and scale come from the pipe node layer settings.
            // All stay empty when there is no node layer.
            string bufferMarkerSymoblID = string.Empty;
            string marker3dRotateX = string.Empty;
            string marker3dRotateY = string.Empty;
            string marker3dRotateZ = string.Empty;
            string marker3dScaleX = string.Empty;
            string marker3dScaleY = string.Empty;
            string marker3dScaleZ = string.Empty;

            if (this.NetLayer.PipeLayerInfo != null && this.NetLayer.PipeLayerInfo.NodeLayer != null)
            {
                bufferMarkerSymoblID = this.NetLayer.PipeLayerInfo.NodeLayer.FieldsSetting.MarkerSymbolIDField.Trim();
                marker3dRotateX = this.NetLayer.PipeLayerInfo.NodeLayer.FieldsSetting.Marker3DRotateXField.Trim();
                marker3dRotateY = this.NetLayer.PipeLayerInfo.NodeLayer.FieldsSetting.Marker3DRotateYField.Trim();
                marker3dRotateZ = this.NetLayer.PipeLayerInfo.NodeLayer.FieldsSetting.Marker3DRotateZField.Trim();
                marker3dScaleX = this.NetLayer.PipeLayerInfo.NodeLayer.FieldsSetting.Marker3DScaleXField.Trim();
                marker3dScaleY = this.NetLayer.PipeLayerInfo.NodeLayer.FieldsSetting.Marker3DScaleYField.Trim();
                marker3dScaleZ = this.NetLayer.PipeLayerInfo.NodeLayer.FieldsSetting.Marker3DScaleZField.Trim();
            }

            DatasetVector datasetVector = this.NetLayer.NetEnvironment.NetDataset;
            if (datasetVector != null && relatedIDs != null && relatedIDs.Length > 0)
            {
                // Node records live in the network's child dataset, the same one Run queries for
                // valves.
                datasetVector = datasetVector.ChildDataset;
                List<string> resultFields = new List<string>();
                // The node name field is first, so the loop reads Name from fieldArray[0].
                resultFields.Add(this.NetLayer.NetEnvironment.NodeNameField);
                Color color = Color.Red;
                GeoStyle3D style3D = null;
                // Each style field is requested only when the node dataset has it, so its index
                // below is -1 otherwise.
                if (datasetVector.FieldInfos.IndexOf(bufferMarkerSymoblID) >= 0)
                {
                    resultFields.Add(bufferMarkerSymoblID);
                }

                if (datasetVector.FieldInfos.IndexOf(marker3dRotateX) >= 0)
                {
                    resultFields.Add(marker3dRotateX);
                }

                if (datasetVector.FieldInfos.IndexOf(marker3dRotateY) >= 0)
                {
                    resultFields.Add(marker3dRotateY);
                }

                if (datasetVector.FieldInfos.IndexOf(marker3dRotateZ) >= 0)
                {
                    resultFields.Add(marker3dRotateZ);
                }

                if (datasetVector.FieldInfos.IndexOf(marker3dScaleX) >= 0)
                {
                    resultFields.Add(marker3dScaleX);
                }

                if (datasetVector.FieldInfos.IndexOf(marker3dScaleY) >= 0)
                {
                    resultFields.Add(marker3dScaleY);
                }

                if (datasetVector.FieldInfos.IndexOf(marker3dScaleZ) >= 0)
                {
                    resultFields.Add(marker3dScaleZ);
                }
                string idField = this.NetLayer.NetEnvironment.NodeIDField;
                string[] fieldArray = resultFields.ToArray();
                // One slot per requested node ID. Unmatched or skipped records leave trailing
                // zeros.
                this.Result.CustomFacilityAnalystResult.NodeSMIDs = new int[relatedIDs.Length];
                StringBuilder smids = new StringBuilder();
                // Same comma list as for edges; for example, {3, 4} gives the node ID field in
                // (3,4).
                int hasCommaSmidsLength = relatedIDs.Length - 1;
                int lastSmid = relatedIDs[hasCommaSmidsLength];
                for (int i = 0; i < hasCommaSmidsLength; i++)
                {
                    smids.Append(relatedIDs[i]);
                    smids.Append(",");
                }

                smids.Append(lastSmid);
                string filter = string.Format("{0} in ({1})", idField, smids.ToString());
                QueryParameter parameter = new QueryParameter();
                parameter.AttributeFilter = filter;
                parameter.HasGeometry = true;
                parameter.ResultFields = fieldArray;

                Recordset recordset = datasetVector.Query(parameter);
                int bufferFieldIndex = -1;
                int marker3dRotateXFieldIndex = -1;
                int marker3dRotateYFieldIndex = -1;
                int marker3dRotateZFieldIndex = -1;
                int marker3dScaleXFieldIndex = -1;
                int marker3dScaleYFieldIndex = -1;
                int marker3dScaleZFieldIndex = -1;
                // Indices come from the query's field list, so a style field missing from the
                // dataset gives -1 and that property keeps the style default.
                FieldInfos fieldInfos = recordset.GetFieldInfos();

                bufferFieldIndex = fieldInfos.IndexOf(bufferMarkerSymoblID);
                marker3dRotateXFieldIndex = fieldInfos.IndexOf(marker3dRotateX);
                marker3dRotateYFieldIndex = fieldInfos.IndexOf(marker3dRotateY);
                marker3dRotateZFieldIndex = fieldInfos.IndexOf(marker3dRotateZ);
                marker3dScaleXFieldIndex = fieldInfos.IndexOf(marker3dScaleX);
                marker3dScaleYFieldIndex = fieldInfos.IndexOf(marker3dScaleY);
                marker3dScaleZFieldIndex = fieldInfos.IndexOf(marker3dScaleZ);

                DatasetVector resultVector = GetTempDataset(Element3DType.ResultRoot);
                if (resultVector != null)
                {
                    using (Recordset resultRecordset = resultVector.GetRecordset(false, CursorType.Dynamic))
                    {
                        try
                        {
                            if (recordset != null && recordset.RecordCount > 0)
                            {
                                recordset.Edit();
                                resultRecordset.Batch.Begin();
                                recordset.MoveFirst();
                                int j = 0;
                                Geometry3D geometry = null;
                                while (!recordset.IsEOF)
                                {
                                    geometry = recordset.GetGeometry() as Geometry3D;
                                    if (geometry != null)
                                    {
                                        // Every node is drawn as a red 3D marker placed above
                                        // ground, whether or not any style fields exist.
                                        style3D = new GeoStyle3D()
                                        {
                                            AltitudeMode = AltitudeMode.AbsoluteAboveGround
                                        };
                                        style3D.IsMarker3D = true;
                                        style3D.MarkerColor = color;
                                        style3D.LineColor = color;
                                        if (bufferFieldIndex >= 0)
                                        {
                                            style3D.MarkerSymbolID = recordset.GetInt32(bufferFieldIndex);
                                        }

                                        if (marker3dRotateXFieldIndex >= 0)
                                        {
                                            style3D.Marker3DRotateX = Convert.ToDouble(recordset.GetFieldValue(marker3dRotateXFieldIndex));
                                        }

                                        if (marker3dRotateYFieldIndex >= 0)
                                        {
                                            style3D.Marker3DRotateY = Convert.ToDouble(recordset.GetFieldValue(marker3dRotateYFieldIndex));
                                        }

                                        if (marker3dRotateZFieldIndex >= 0)
                                        {
                                            style3D.Marker3DRotateZ = Convert.ToDouble(recordset.GetFieldValue(marker3dRotateZFieldIndex));
                                        }
                                        if (marker3dScaleXFieldIndex >= 0)
                                        {
                                            // Scales are enlarged by 20 percent; for example, a
                                            // scale of 2 becomes 2.4.
                                            style3D.Marker3DScaleX = Convert.ToDouble(recordset.GetFieldValue(marker3dScaleXFieldIndex)) * 1.2;
                                        }
                                        if (marker3dScaleYFieldIndex >= 0)
                                        {
                                            style3D.Marker3DScaleY = Convert.ToDouble(recordset.GetFieldValue(marker3dScaleYFieldIndex)) * 1.2;
                                        }
                                        if (marker3dScaleZFieldIndex >= 0)
                                        {
                                            style3D.Marker3DScaleZ = Convert.ToDouble(recordset.GetFieldValue(marker3dScaleZFieldIndex)) * 1.2;
                                        }

                                        geometry.Style3D = style3D;
                                        Dictionary<string, object> dict = new Dictionary<string, object>();
                                        dict.Add("Name", recordset.GetString(fieldArray[0]));
                                        // Type marks these as ResultPoint records in the shared
                                        // result dataset.
                                        dict.Add("Type", Element3DType.ResultPoint.ToString());
                                        dict.Add("Cost", 0);
                                        resultRecordset.AddNew(geometry, dict);
                                        // The source ID goes to the result's ID field and to
                                        // NodeSMIDs at the next free slot.
                                        resultRecordset.SetFieldValue("ID", recordset.GetID());
                                        this.Result.CustomFacilityAnalystResult.NodeSMIDs[j] = recordset.GetID();
                                        j++;

                                        geometry.Dispose();
                                        geometry = null;
                                        style3D.Dispose();
                                        style3D = null;
                                    }
                                    recordset.MoveNext();
                                }

                                resultRecordset.Batch.Update();
                            }
                        }
                        catch { }
                        finally
                        {
                            // Errors are swallowed, and the query recordset is released either
                            // way.
                            CommonToolkit.ReleaseRecordset(ref recordset);
                        }
                    }

                    // Refreshes the result layer so the markers show.
                    Layer3DDataset layer = this.NetLayer.NetForm.GetLayer(resultVector) as Layer3DDataset;

                    if (layer != null)
                    {
                        layer.UpdateData();
                    }
                }
            }
        }

        /// <summary>
        /// 通知场景显示上下游 以及 分析后的结果
        /// </summary>
        /// <param name="upNodes"></param>
        /// <param name="downEdges"></param>
        /// <param name="analystResult"></param>
        private void ShowResult(FacilityAnalystResult3D analystResult, int[] currentNodeIDs, int[] currentEdgeIDs)
        {
            // Does nothing when the form is not a scene form or analystResult is null.
            IFormScene form = this.NetLayer.NetForm.Form as IFormScene;
            if (form != null && analystResult != null)
            {
                // The layer work is wrapped in a delegate and run through SceneControl.Invoke,
                // which executes it on the control's UI thread and waits for it to finish.
                Action<FacilityAnalystResult3D, int[], int[]> action = (result, nodes, edges) =>
                {
                    // resultRoute holds the pipe edge layer (ResultLine), resultNode the pipe node
                    // layer, and resultLine the temp layer for ResultRoute.
                    Layer3D resultRoute = GetResultLayer(Element3DType.ResultLine);
                    Layer3D resultNode = GetResultLayer(Element3DType.ResultPoint);
                    Layer3D resultLine = GetResultLayer(Element3DType.ResultRoute);

                    // Old selections on the edge and node layers are cleared before new ones are
                    // added.
                    ResetResultLayer(resultRoute);
                    ResetResultLayer(resultNode);

                    // The ResultRoute layer is only refreshed, together with the scene; nothing is
                    // selected on it.
                    if (resultLine != null)
                    {
                        resultLine.UpdateData();
                        form.SceneControl.Scene.Refresh();
                    }


                    // Edges are then handled only when AnalystType is not exactly
                    // FindCriticalFacility. For example, FindCriticalFacility plus
                    // TraceDownFromEdge still selects edges.
                    if (result != null)
                    {
                        //仅查找关键设施类型时，不关注结果边
                        if (this.Parameter.AnalystType != PipeAnalystType.FindCriticalFacility)
                        {
                            // Extra edge IDs from the caller are added first, then the result
                            // edges, and the selection is updated once.
                            if (result.Edges.Length > 0 && resultRoute != null)
                            {
                                if (edges != null && edges.Length > 0)
                                {
                                    resultRoute.Selection.AddRange(edges);
                                }
                                resultRoute.Selection.AddRange(result.Edges);
                                resultRoute.Selection.UpdateData();
                            }
                        }
                        // Nodes are selected for every analysis type: caller nodes first, then
                        // result nodes.
                        if (result.Nodes.Length > 0 && resultNode != null)
                        {
                            if (nodes != null && nodes.Length > 0)
                            {
                                resultNode.Selection.AddRange(nodes);
                            }
                            resultNode.Selection.AddRange(result.Nodes);
                            resultNode.Selection.UpdateData();
                        }
                    }
                };
                form.SceneControl.Invoke(action, analystResult, currentNodeIDs, currentEdgeIDs);
            }
        }

        /// <summary>
        /// 重置结果的三维图层
        /// </summary>
        /// <param name="layer3D">要重置的三维图层</param>
        private void ResetResultLayer(Layer3D layer3D)
        {
            // Null layers and layers without a selection are ignored.
            if (layer3D != null)
            {
                if (layer3D.Selection != null)
                {
                    layer3D.Selection.Clear();
                }
            }
        }

        /// <summary>
        /// 获取结果三维图层
        /// </summary>
        /// <param name="elementType"></param>
        /// <returns></returns>
        private Layer3D GetResultLayer(Element3DType elementType)
        {
            Layer3D layer = null;
            IFormScene form = this.NetLayer.NetForm.Form as IFormScene;
            DatasetVector networkSet = this.NetLayer.NetEnvironment.NetDataset;

            // ResultPoint and ResultLine map to the pipe node and edge layers, looked up by name
            // in the scene. Null comes back when the pipe info or layer name is missing.
            if (elementType == Element3DType.ResultPoint)
            {
                if (this.NetLayer.PipeLayerInfo != null && this.NetLayer.PipeLayerInfo.NodeLayer != null && string.IsNullOrEmpty(this.NetLayer.PipeLayerInfo.NodeLayer.LayerName) == false)
                {
                    layer = form.SceneControl.Scene.Layers[this.NetLayer.PipeLayerInfo.NodeLayer.LayerName];
                }
            }
            else if (elementType == Element3DType.ResultLine)
            {
                if (this.NetLayer.PipeLayerInfo != null && this.NetLayer.PipeLayerInfo.EdgeLayer != null && string.IsNullOrEmpty(this.NetLayer.PipeLayerInfo.EdgeLayer.LayerName) == false)
                {
                    layer = form.SceneControl.Scene.Layers[this.NetLayer.PipeLayerInfo.EdgeLayer.LayerName];
                }
            }
            else
            {
                // Other types, ResultRoot and ResultRoute among them, resolve through the layer of
                // their temp dataset, or null if there is none.
                DatasetVector new3DDataset = this.GetTempDataset(elementType);
                if (new3DDataset != null)
                {
                    layer = NetworkAnalystHelper.GetLayer(form.SceneControl.Scene, new3DDataset);
                }
            }

            return layer;
        }

       

        /// <summary>
        /// 检查当前环境是否符合传入模型的要求
        /// </summary>
        public override bool Check()
        {
            // Fails when any top-level BeginStop element has no located child, saving the reason
            // in m_message, the text Run prints when loading the model fails. Child elements and
            // other types are not checked.
            foreach (var stop in this.NetElements)
            {
                if (stop.Parent == null && stop.ElementType == Element3DType.BeginStop && stop.NetElements.Count <= 0)
                {
                    this.m_message = NetworkAnalystResources.String_NoStop;
                    return false;
                }
            }

            // With no BeginStop element at all, the check passes.
            return true;
        }

        public override void CreateTempDatasets()
        {
            DatasetVector vector = null;
            try
            {
                // The result dataset must exist first, because its layer is fetched right after
                // through GetResultLayer(ResultRoot).
                CreateResultDataset();
                Layer3DDataset layer3D = this.GetResultLayer(Element3DType.ResultRoot) as Layer3DDataset;
                Layer3DSettingVector settingVector = ((this.NetLayer.Layer as Layer3DDataset).AdditionalSetting as Layer3DSettingVector);
                // One style is derived from the network layer's vector style and applied to both
                // the result layer and the start-point layer.
                GeoStyle3D style = this.NetLayer.CreateModelLayerStyle(settingVector.Style);
                (layer3D.AdditionalSetting as Layer3DSettingVector).Style = style;
                string name;
                DatasetVectorInfo vectorInfo;

                // The start-point dataset is named as in CreatDatasetByFactorType, but registered
                // under BeginStop rather than Stop.
                name = string.Format("{0}{1}", this.Name, "_Stop");
                name = this.NetLayer.TempDatasource.Datasets.GetAvailableDatasetName(name);
                vectorInfo = new DatasetVectorInfo(name, DatasetType.CAD);
                vector = this.NetLayer.TempDatasource.Datasets.Create(vectorInfo);
                // Takes the network layer dataset's coordinate system so its points share the
                // network's coordinates.
                vector.PrjCoordSys = (this.NetLayer.Layer as Layer3DDataset).Dataset.PrjCoordSys;
                if (vector != null)
                {
                    vector.FieldInfos.Add(new FieldInfo("NodeID", FieldType.Int32));
                    this.NetLayer.NetForm.AddLayer(vector);
                    // Registered under BeginStop, the element type whose located children Run
                    // analyses.
                    this.m_tempDatasetNames.Add(Element3DType.BeginStop, vector.Name);

                    this.m_inputDatasets.Add(vector);
                    layer3D = this.NetLayer.NetForm.GetLayer(vector) as Layer3DDataset;
                    (layer3D.AdditionalSetting as Layer3DSettingVector).Style = style;

                }

            }
            catch (Exception e)
            {
                // Failures are logged, and steps completed before the failure remain.
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        protected override void OnStyleChanged()
        {
            // 暂时不需要做任何处理
        }

        /// <summary>
        /// The type is chosen from the first element only. Point and line collections go to their
        /// own writers, and any other type saves nothing.
        /// </summary>
        public override void SaveResultDataset(NetElement3DCollection elements, Datasource datasource, string datasetName)
        {
            try
            {
                if (elements[0].ElementType == Element3DType.ResultPoint)
                {
                    // 结果点
                    this.SavePointDataset(elements, datasource, datasetName, 100);
                }
                else if (elements[0].ElementType == Element3DType.ResultLine)
                {
                    // 结果弧段
                    this.SaveLineDataset(elements, datasource, datasetName, 100);
                }
            }
            catch (Exception e)
            {
                // Errors are logged by stack trace only.
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Splits the elements into result lines and result points, drops every other type, and
        /// hands both groups to the export dialog.
        /// </summary>
        public override void SaveResultDataset(NetElement3DCollection elements, string datasetName)
        {
            try
            {
                if (elements.Count < 0)
                {
                    return;
                }

                NetElement3DCollection resultLines = new NetElement3DCollection();
                NetElement3DCollection resultPoints = new NetElement3DCollection();
                foreach (NetElement3D element in elements)
                {
                    if (element.ElementType == Element3DType.ResultLine)
                    {
                        resultLines.Add(element);
                    }
                    else if (element.ElementType == Element3DType.ResultPoint)
                    {
                        resultPoints.Add(element);
                    }
                }

                // The dialog receives each group with its caption and this instance. ShowDialog is
                // modal, so the call returns after the user closes the dialog.
                FormExportFacilityAnalyst3DResult form = new FormExportFacilityAnalyst3DResult(resultLines, NetworkAnalystResources.String_ResultEdge, resultPoints, NetworkAnalystResources.String_ResultNode, this);
                form.ShowDialog();
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }
        #endregion
    }
}
