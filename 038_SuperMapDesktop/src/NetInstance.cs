/*
 * Base class for one network-analysis instance shown on a net layer. It holds the instance's
 * parameters, element tree, active elements, result and display style, and maps element types to
 * temporary CAD datasets in the layer's temporary datasource. Run drives a fixed pipeline: load
 * the model, clear the old result, set data and barrier parameters, execute, then save the result.
 * The base versions of the analysis-specific steps return false, so Run fails unless a derived
 * type overrides them. Map picking finds the nearest node or edge within tolerance and hands it to
 * an overridable element factory. Other helpers restyle temp datasets, copy results into new
 * datasets with cancellable progress through Stepped, and remove the temp datasets on Dispose.
 */
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    ///	网络分析实例基类
    /// </summary>
    /// <remarks>实例公用属性</remarks>
    internal class NetInstance : IDisposable
    {
        #region 私有字段

        private const string m_postfixParms = "_Parms";
        private const string m_postfixStop = "_Stop";
        private const string m_postfixRoute = "_Route";
        private const string m_postfixRegion = "_Region";
        /// <summary>
        /// Filled on the first read of TransportationAnalyst from the net layer and then reused;
        /// Dispose only drops the reference.
        /// </summary>
        protected SuperMap.Analyst.NetworkAnalyst.TransportationAnalyst m_transportation;
        /// <summary>
        /// Filled on the first read of FacilityAnalyst from the net layer and then reused; Dispose
        /// only drops the reference.
        /// </summary>
        protected SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst m_facility;
        protected NetStyle m_style;
        /// <summary>
        /// Maps an element type to the name of its temporary dataset in the net layer's
        /// TempDatasource, and GetTempDataset resolves names through it. Entries are added with
        /// Dictionary.Add, so each type can register only one dataset.
        /// </summary>
        protected Dictionary<ElementType, string> m_tempDatasetNames;
        /// <summary>
        /// Emptied at the start of Run. The weight-update helpers store an exception message here,
        /// and Run prints any non-empty value after a successful save.
        /// </summary>
        protected string m_message;
        protected AnalystResultOutput m_analystResultOutput;
        protected TextStyle m_markStyle;
        /// <summary>
        /// Base palette read by GetColors.
        /// </summary>
        protected List<System.Drawing.Color> m_colors;
        /// <summary>
        /// Progress base in percent. The point, line and region save helpers add their own share to
        /// it, so consecutive save steps report a rising total.
        /// </summary>
        protected int m_percent;
        protected string m_name;

        private NetLayer m_netLayer;//实例所在的网络图层。
        private NetParameter m_networkParameter;
        private NetAnalystResult m_netAnalystResult; // 分析结果
        protected NetElementCollection m_netElements; // 网络元素
        /// <summary>
        /// Replaced as a whole by the ActiveElements setter. GetNeededGeometryType reads its first
        /// item.
        /// </summary>
        protected List<NetElement> m_activeNetElements; // 当前活动元素
        /// <summary>
        /// Backing list for InputDatasets. CreateBarrierDataset also appends the barrier dataset to
        /// it.
        /// </summary>
        protected List<DatasetVector> m_inputDatasets;// 输入数据集

        #endregion

        #region 公共参数

        /// <summary>
        /// 实例名称
        /// </summary>
        public string Name
        {
            get
            {
                return m_name;
            }
            set
            {
                m_name = value;
            }
        }

        /// <summary>
        /// 获取实例所在的网络图层。
        /// </summary>
        /// <value>实例所在的网络图层。</value>
        public NetLayer NetLayer
        {
            get
            {
                return m_netLayer;
            }
        }

        /// <summary>
        /// 网络分析中道路网分析
        /// </summary>
        public SuperMap.Analyst.NetworkAnalyst.TransportationAnalyst TransportationAnalyst
        {
            get
            {
                // The analyst is fetched from the layer once and kept. While no net layer is set,
                // the property returns null.
                if (m_transportation == null && m_netLayer != null)
                {
                    m_transportation = m_netLayer.TransportationAnalyst;
                }
                return m_transportation;
            }
        }

        /// <summary>
        /// 网络分析中设施网络分析
        /// </summary>
        public SuperMap.Analyst.NetworkAnalyst.FacilityAnalyst FacilityAnalyst
        {
            get
            {
                // Same lazy caching as TransportationAnalyst, here for the facility analyst.
                if (m_facility == null && m_netLayer != null)
                {
                    m_facility = m_netLayer.FacilityAnalyst;
                }
                return m_facility;
            }
        }

        /// <summary>
        /// 网络分析的参数信息
        /// </summary>
        public NetParameter Parameter
        {
            get
            {
                return m_networkParameter;
            }
        }

        /// <summary>
        /// 获取实例的类型，用于获取实例完整类型
        /// </summary>
        /// <seealso cref="InstanceType"/>
        public virtual InstanceType InstanceType
        {
            get
            {
                // The base type reports None. FunctionID maps None to FunctionID.None, and
                // GetCaptionOfInstance falls back to the path-analysis caption for it. A derived
                // type returns its own value to select its behaviour.
                return InstanceType.None;
            }
        }

        /// <summary>
        /// 分析的结果
        /// </summary>
        public NetAnalystResult Result
        {
            get
            {
                return m_netAnalystResult;
            }
        }

        /// <summary>
        /// 网络元素
        /// </summary>
        public NetElementCollection NetElements
        {
            get
            {
                return m_netElements;
            }
        }

        /// <summary>
        /// 当前活动的元素集合
        /// </summary>
        /// <seealso cref="NetElement"/>
        public List<NetElement> ActiveElements
        {
            get
            {
                return m_activeNetElements;
            }
            set
            {
                // Both the old and the new list are copied before the event, so handlers get
                // snapshots that later edits to the field or to the assigned list do not change.
                // The value must not be null, because the List copy constructor rejects null.
                List<NetElement> preElements = new List<NetElement>(m_activeNetElements);
                m_activeNetElements = value;
                OnActiveElementChanged(preElements, new List<NetElement>(m_activeNetElements));
            }
        }

        /// <summary>
        /// 分析结果集的风格
        /// </summary>
        /// <seealso cref="NetStyle"/>
        public NetStyle Style
        {
            get
            {
                return m_style;
            }
            set
            {
                // The previous style is disposed only after the change notification, so handlers
                // can still read it. Setting the same instance again keeps it.
                var preStyle = m_style;
                m_style = value;
                if (preStyle != value)
                {
                    OnStyleChanged();
                }
                if (preStyle != null && preStyle != value)
                {
                    preStyle.Dispose();
                    preStyle = null;
                }
            }
        }

        /// <summary>
        /// 分析结果的Message信息
        /// </summary>
        public virtual string Message
        {
            get
            {
                return m_message;
            }
            set
            {
                m_message = value;
            }
        }

        /// <summary>
        /// 分析结果输出
        /// </summary>
        /// <seealso cref="AnalystResultOutput"/>
        public AnalystResultOutput AnalystResultOutput
        {
            get
            {
                return m_analystResultOutput;
            }
            set
            {
                m_analystResultOutput = value;
            }
        }

        /// <summary>
        /// 输入数据集
        /// </summary>
        public DatasetVector[] InputDatasets
        {
            get
            {
                // Returns a new array, so callers that edit it do not change the instance's list.
                return m_inputDatasets.ToArray();
            }
            set
            {
                // The setter replaces the content of the existing list, not the list itself. A
                // null value makes AddRange throw after the list has already been cleared.
                m_inputDatasets.Clear();
                m_inputDatasets.AddRange(value);
            }
        }

        /// <summary>
        /// 地图上的显示字风格
        /// </summary>
        public TextStyle MarkStyle
        {
            get
            {
                return m_markStyle;
            }
            set
            {
                m_markStyle = value;
            }
        }

        /// <summary>
        /// 实例的完成百分比的值
        /// </summary>
        public int ProgressPercent
        {
            get
            {
                return m_percent;
            }
            set
            {
                m_percent = value;
            }
        }

        private FunctionID FunctionID
        {
            get
            {
                FunctionID functionID = FunctionID.None;
                // Translates the instance type into the ID that Run passes to UserInfoManage and
                // Output. FindPath becomes PathAnalysis. Types with no case, such as None,
                // FindCriticalElement or CheckLoops, give FunctionID.None.
                switch (this.InstanceType)
                {
                    case InstanceType.FindClosestElement:
                        functionID = FunctionID.FindClosestElement;
                        break;
                    case InstanceType.FindClosestFacility:
                        functionID = FunctionID.FindClosestFacility;
                        break;
                    case InstanceType.FindConnectedElement:
                        functionID = FunctionID.FindConnectedElement;
                        break;
                    case InstanceType.FindLocation:
                        functionID = FunctionID.FindLocation;
                        break;
                    case InstanceType.FindMTSPPath:
                        functionID = FunctionID.FindMTSPPath;
                        break;
                    case InstanceType.FindPath:
                        functionID = FunctionID.PathAnalysis;
                        break;
                    case InstanceType.FindServiceArea:
                        functionID = FunctionID.FindServiceArea;
                        break;
                    case InstanceType.FindTSPPath:
                        functionID = FunctionID.FindTSPPath;
                        break;
                    case InstanceType.TraceFindPath:
                        functionID = FunctionID.TraceFindPath;
                        break;
                    case InstanceType.TraceMulti:
                        functionID = FunctionID.TraceMulti;
                        break;
                    case InstanceType.TraceSingle:
                        functionID = FunctionID.TraceSingle;
                        break;
                    default:
                        break;
                }
                return functionID;
            }
        }

        #endregion 公共参数

        #region 初始化

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="netLayer">网络图层</param>
        public NetInstance(NetLayer netLayer)
        {
            // The input list is created before Initialize, because Initialize does not create it.
            m_inputDatasets = new List<DatasetVector>();
            m_netLayer = netLayer;
            Initialize();
        }

        /// <summary>
        /// 拷贝构造函数
        /// </summary>
        public NetInstance(NetInstance netInstance)
        {
            m_inputDatasets = new List<DatasetVector>();
            // Only the net layer is taken from the source instance, and the layer's environment is
            // marked as changed. Name, parameters, elements, result and styles start fresh, as in
            // the other constructor.
            m_netLayer = netInstance.NetLayer;
            m_netLayer.NetEnvironment.IsChanged = true;
            Initialize();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Initialize()
        {
            // Gives every per-instance collection and object a fresh value. Both constructors
            // therefore start with an empty element tree, an empty temp-dataset map, an empty
            // message and zero progress.
            this.m_name = string.Empty;
            this.m_netAnalystResult = new NetAnalystResult();//分析结果
            this.m_networkParameter = new NetParameter();//参数信息
            this.m_netElements = new NetElementCollection(this);
            this.m_activeNetElements = new List<NetElement>();
            this.m_tempDatasetNames = new Dictionary<ElementType, string>();
            this.m_message = string.Empty;
            this.m_analystResultOutput = new AnalystResultOutput(this);
            m_markStyle = new TextStyle();
            // Default label height for the mark text style.
            m_markStyle.FontHeight = 4;
            m_percent = 0;
            // Ten base colours. GetColors takes a prefix of this list when up to ten colours are
            // asked for, and interpolates across all ten when more are needed.
            m_colors = new List<System.Drawing.Color>()
            {
                System.Drawing.Color.FromArgb(0,186, 63),
                System.Drawing.Color.FromArgb(255,120,0),
                System.Drawing.Color.FromArgb(0,147, 221),
                System.Drawing.Color.FromArgb(192,80,77),
                System.Drawing.Color.FromArgb(220,192,132),
                System.Drawing.Color.FromArgb(179,102,205),
                System.Drawing.Color.FromArgb(140, 202, 164),
                System.Drawing.Color.FromArgb(200,133,68),
                System.Drawing.Color.FromArgb(252,106,236),
                System.Drawing.Color.FromArgb(180,180,0)
            };
        }

        /// <summary>
        /// Does nothing in the base type. An override can use CreateResultDataset and
        /// CreateBarrierDataset to register temporary datasets in m_tempDatasetNames.
        /// </summary>
        public virtual void CreateTempDatasets()
        {
        }

        /// <summary>
        /// The SaveResultDataset overloads do nothing in the base type. SaveRouteDataset,
        /// SavePointDataset, SaveLineDataset and SaveRegionDataset are the helpers here that write
        /// result datasets.
        /// </summary>
        public virtual void SaveResultDataset(NetElementCollection elements, string datasetName)
        {
        }

        public virtual void SaveResultDataset(NetElementCollection elements, Datasource datasource, string datasetName)
        {
        }

        /// <summary>
        /// 保存分析结果到数据集
        /// </summary>
        /// <param name="elements">要保存的网络元素</param>
        /// <param name="datasource">要保存的数据源</param>
        /// <param name="datasetName">要保存的数据集</param>
        /// <param name="statisticsField">统计字段</param>
        public virtual void SaveResultDataset(NetElementCollection elements, Datasource datasource, string datasetName, string statisticsField)
        {
        }

        /// <summary>
        /// 更新所有临时结果集
        /// </summary>
        public void UpdateTempDatasets(bool isActived)
        {
            try
            {
                DatasetVector dataset;
                // Only types registered in m_tempDatasetNames are visited. An entry whose dataset
                // no longer exists in the temp datasource resolves to null and is skipped.
                foreach (var key in m_tempDatasetNames)
                {
                    dataset = GetTempDataset(key.Key);
                    if (dataset != null)
                    {
                        if (isActived)
                        {
                            // 显示新的结果数据集
                            this.NetLayer.NetForm.AddLayer(dataset);
                        }
                        else
                        {
                            // 移除结果数据集
                            this.NetLayer.NetForm.ClearLayer(dataset);
                        }
                    }
                }
                // The form is refreshed once after all layer changes, not once per dataset.
                this.NetLayer.NetForm.Refresh();
            }
            catch (System.Exception ex)
            {
                // Errors go to the application output with their stack trace and are not rethrown,
                // so the caller gets no failure signal.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 释放所有临时的结果集
        /// </summary>
        public void DeleteTempDatasets()
        {
            try
            {
                // Without a temporary datasource there is nothing to delete, and the name map is
                // left as it is.
                if (m_netLayer.TempDatasource != null)
                {
                    DatasetVector dataset;
                    foreach (var key in m_tempDatasetNames)
                    {
                        // The layer showing each dataset is removed from the form before the
                        // dataset itself is deleted by name. The names stay in m_tempDatasetNames,
                        // so later lookups of these types find no dataset and return null.
                        dataset = GetTempResultDataset(key.Value);
                        this.NetLayer.NetForm.ClearLayer(dataset);
                        m_netLayer.TempDatasource.Datasets.Delete(key.Value);
                    }
                    // When this deletion leaves the temporary datasource with no datasets, the
                    // datasource is closed in the workspace by its alias and the net layer's
                    // reference is set to null.
                    if (m_netLayer.TempDatasource.Datasets.Count <= 0)
                    {
                        Application.ActiveApplication.Workspace.Datasources.Close(m_netLayer.TempDatasource.Alias);
                        m_netLayer.TempDatasource = null;
                    }
                    m_netLayer.NetForm.Refresh();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取临时结果数据集
        /// </summary>
        /// <param name="type">数据集类型</param>
        /// <returns></returns>
        public DatasetVector GetTempDataset(ElementType type)
        {
            DatasetVector resultDataset = null;
            try
            {
                // An unregistered type returns null without touching the datasource.
                if (m_tempDatasetNames.ContainsKey(type))
                {
                    resultDataset = GetTempResultDataset(m_tempDatasetNames[type]);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return resultDataset;
        }

        /// <summary>
        /// 检查参数设置是否正确
        /// </summary>
        /// <returns></returns>
        public virtual bool Check()
        {
            // Returns false in the base type; a derived type supplies the real validation.
            return false;
        }

        /// <summary>
        /// 通过内点获取图层中的线要素和线要素上的结点
        /// </summary>
        /// <param name="center">线上的内点</param>
        /// <param name="tolerance">搜索容限</param>
        /// <param name="neededGeometryType">查询几何对象的类型</param>
        /// <returns></returns>
        public virtual NetworkQueryResult GetGeometryWithInnerPoint(Point2D center, double tolerance, NeededGeometryType neededGeometryType)
        {
            // Searches within tolerance of center and keeps the single closest match. Node looks
            // only at the node layer and Edge only at the active network line layer. All tries
            // nodes first and falls back to edges only when no node lies within tolerance. Nodes
            // are compared by distance to their inner point, edges by the shortest distance to any
            // segment. The result pairs the winning geometry with its node or edge ID field value.
            // It is null when nothing is found or an error occurs.
            NetworkQueryResult result = null;
            try
            {
                string nodeIDField = this.NetLayer.NetEnvironment.NodeIDField;
                string edgeIDField = this.NetLayer.NetEnvironment.EdgeIDField;
                Geometry relatedGeo = null;
                // Stays -1 until a candidate wins. It is only read once relatedGeo has been set.
                int relatedID = -1;
                Recordset recordset = null;
                if (neededGeometryType == NeededGeometryType.Node ||
                    neededGeometryType == NeededGeometryType.All)
                {
                    //获取结点几何对象
                    Geometry tempRelatedGeo = null;
                    // Starting at MaxValue lets the first finite distance win.
                    double tempRelatedDis = double.MaxValue;
                    DatasetVector nodeDataset = this.m_netLayer.NetForm.GetNodeLayer<Layer>().Dataset as DatasetVector;
                    recordset = nodeDataset.Query(new GeoPoint(center), tolerance, CursorType.Static);
                    if (recordset != null && recordset.RecordCount > 0)
                    {
                        while (!recordset.IsEOF)
                        {
                            tempRelatedGeo = recordset.GetGeometry();

                            // The two branches differ only in that a new winner must first release
                            // the previous winner. Each losing candidate is released at once, so
                            // only one geometry is held when the loop ends. Example: nodes at
                            // distance 3 and then 1. The first becomes relatedGeo, the second
                            // beats it, the first is released, and the ID is read from the second
                            // record. A later node also at distance 1 loses, because the test is
                            // strictly less than.
                            if (relatedGeo == null)
                            {
                                double dis = this.GetDistance(center, tempRelatedGeo.InnerPoint);
                                if (dis < tempRelatedDis)
                                {
                                    tempRelatedDis = dis;
                                    relatedGeo = tempRelatedGeo;
                                    relatedID = Convert.ToInt32(recordset.GetFieldValue(nodeIDField));
                                }
                                else
                                {
                                    CommonToolkit.ReleaseGeometry(ref tempRelatedGeo);
                                }
                            }
                            else
                            {
                                double dis = this.GetDistance(center, tempRelatedGeo.InnerPoint);
                                if (dis < tempRelatedDis)
                                {
                                    tempRelatedDis = dis;
                                    CommonToolkit.ReleaseGeometry(ref relatedGeo);
                                    relatedGeo = tempRelatedGeo;
                                    relatedID = Convert.ToInt32(recordset.GetFieldValue(nodeIDField));
                                }
                                else
                                {
                                    CommonToolkit.ReleaseGeometry(ref tempRelatedGeo);
                                }
                            }

                            recordset.MoveNext();
                        }
                    }
                    else if (neededGeometryType == NeededGeometryType.All)
                    {
                        // Fallback for All when no node was found. The empty node recordset is
                        // released before the same variable is reused for the edge query on the
                        // active net layer's dataset.
                        CommonToolkit.ReleaseRecordset(ref recordset);
                        DatasetVector lineDataset = this.m_netLayer.NetForm.ActiveNetLayer.Layer.Dataset as DatasetVector;
                        recordset = lineDataset.Query(new GeoPoint(center), tolerance, CursorType.Static);
                        if (recordset != null && recordset.RecordCount > 0)
                        {
                            while (!recordset.IsEOF)
                            {
                                tempRelatedGeo = recordset.GetGeometry();

                                if (relatedGeo == null)
                                {
                                    // A record whose geometry is not a GeoLine gets null from the
                                    // cast. GetDistance returns MaxValue for null, so such a
                                    // record loses and is released.
                                    double dis = this.GetDistance(center, tempRelatedGeo as GeoLine);
                                    if (dis < tempRelatedDis)
                                    {
                                        tempRelatedDis = dis;
                                        relatedGeo = tempRelatedGeo;
                                        relatedID = Convert.ToInt32(recordset.GetFieldValue(edgeIDField));
                                    }
                                    else
                                    {
                                        CommonToolkit.ReleaseGeometry(ref tempRelatedGeo);
                                    }
                                }
                                else
                                {
                                    double dis = this.GetDistance(center, tempRelatedGeo as GeoLine);
                                    if (dis < tempRelatedDis)
                                    {
                                        tempRelatedDis = dis;
                                        CommonToolkit.ReleaseGeometry(ref relatedGeo);
                                        relatedGeo = tempRelatedGeo;
                                        relatedID = Convert.ToInt32(recordset.GetFieldValue(edgeIDField));
                                    }
                                    else
                                    {
                                        CommonToolkit.ReleaseGeometry(ref tempRelatedGeo);
                                    }
                                }
                                recordset.MoveNext();
                            }
                        }
                    }
                }
                else if (neededGeometryType == NeededGeometryType.Edge)
                {
                    //获取线要素几何对象
                    Geometry tempRelatedGeo = null;
                    double tempRelatedDis = double.MaxValue;
                    // Same nearest-edge search as the All fallback, but without trying nodes
                    // first.
                    DatasetVector lineDataset = this.m_netLayer.NetForm.ActiveNetLayer.Layer.Dataset as DatasetVector;
                    recordset = lineDataset.Query(new GeoPoint(center), tolerance, CursorType.Static);
                    if (recordset != null && recordset.RecordCount > 0)
                    {
                        while (!recordset.IsEOF)
                        {
                            tempRelatedGeo = recordset.GetGeometry();
                            if (relatedGeo == null)
                            {
                                double dis = this.GetDistance(center, tempRelatedGeo as GeoLine);
                                if (dis < tempRelatedDis)
                                {
                                    tempRelatedDis = dis;
                                    relatedGeo = tempRelatedGeo;
                                    relatedID = Convert.ToInt32(recordset.GetFieldValue(edgeIDField));
                                }
                                else
                                {
                                    CommonToolkit.ReleaseGeometry(ref tempRelatedGeo);
                                }
                            }
                            else
                            {
                                double dis = this.GetDistance(center, tempRelatedGeo as GeoLine);
                                if (dis < tempRelatedDis)
                                {
                                    tempRelatedDis = dis;
                                    CommonToolkit.ReleaseGeometry(ref relatedGeo);
                                    relatedGeo = tempRelatedGeo;
                                    relatedID = Convert.ToInt32(recordset.GetFieldValue(edgeIDField));
                                }
                                else
                                {
                                    CommonToolkit.ReleaseGeometry(ref tempRelatedGeo);
                                }
                            }

                            recordset.MoveNext();
                        }
                    }
                }

                // The caller owns the returned geometry. CreateNetElement(parent, innerPoint)
                // releases it once the element is built.
                if (relatedGeo != null)
                {
                    result = new NetworkQueryResult(relatedGeo, relatedID);
                }

                // Releases whichever recordset the variable last held, node or edge.
                CommonToolkit.ReleaseRecordset(ref recordset);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 增加一个新的元素
        /// </summary>
        /// <param name="caption">元素名称</param>
        /// <param name="elementType">元素类型</param>
        /// <returns></returns>
        public NetElement CreateNetElement(string caption, ElementType elementType)
        {
            // An element of type None is created and returned but not added to m_netElements. Any
            // other type is set on the element, and the element is appended to the collection.
            NetElement netElement = null;
            netElement = new NetElement(caption, this);
            if (elementType != ElementType.None)
            {
                netElement.ElementType = elementType;
                m_netElements.Add(netElement);
            }
            return netElement;
        }

        /// <summary>
        /// 获取当前活动元素需要查询的几何对象类型
        /// </summary>
        /// <returns>需要查询的几何对象类型</returns>
        public virtual NeededGeometryType GetNeededGeometryType()
        {
            // All is the default for every instance type not handled below. For the
            // closest-element, connected-element and three trace types, the choice depends on the
            // first active element, so ActiveElements must hold at least one element or the
            // indexer throws. Example: a TraceSingle instance whose first active element is an
            // EndEdge asks for Edge; with a BarrierStop it keeps All.
            NeededGeometryType neededGeometryType = NeededGeometryType.All;
            if (this.InstanceType == InstanceType.FindClosestElement || this.InstanceType == InstanceType.FindConnectedElement)
            {
                // Event elements snap to nodes only; other element types keep All.
                if (ActiveElements[0].ElementType == ElementType.Event)
                {
                    neededGeometryType = NeededGeometryType.Node;
                }
            }
            else if (this.InstanceType == InstanceType.TraceFindPath || this.InstanceType == InstanceType.TraceMulti || this.InstanceType == InstanceType.TraceSingle)
            {
                if (ActiveElements[0].ElementType == ElementType.BeginStop
                    || ActiveElements[0].ElementType == ElementType.EndStop
                    || ActiveElements[0].ElementType == ElementType.NodeStop)
                {
                    neededGeometryType = NeededGeometryType.Node;
                }
                else if (ActiveElements[0].ElementType == ElementType.BeginEdge
                    || ActiveElements[0].ElementType == ElementType.EndEdge
                    || ActiveElements[0].ElementType == ElementType.Edge)
                {
                    neededGeometryType = NeededGeometryType.Edge;
                }
            }
            else if (this.InstanceType == InstanceType.FindLocation)
            {
                // Location analysis snaps to nodes whatever the active element is.
                neededGeometryType = NeededGeometryType.Node;
            }
            return neededGeometryType;
        }
        /// <summary>
        /// 增加一个新的元素
        /// </summary>
        /// <param name="parent">父元素。(添加到顶层时，不需要父元素)</param>
        /// <param name="innerPoint">元素几何对象内点坐标（单位坐标系）</param>
        /// <returns>创建的元素</returns>
        public virtual NetElement CreateNetElement(NetElement parent, Point2D innerPoint)
        {
            NetElement netElement = null;
            try
            {
                // Picking pipeline: decide between node, edge or both, find the nearest such
                // feature within the environment tolerance, then let the four-argument overload
                // build the element.
                NeededGeometryType neededgeometryType = GetNeededGeometryType();
                NetworkQueryResult result = GetGeometryWithInnerPoint(innerPoint, this.m_netLayer.NetEnvironment.Tolerance, neededgeometryType);
                if (result != null && result.RelatedGeometry != null)
                {
                    GeoPoint newPoint = new GeoPoint(innerPoint);
                    // The temporary point and the found network geometry are both passed to
                    // ReleaseGeometry right after this call, so the overload must not keep
                    // references to them. A miss, or an exception in any step, returns null.
                    netElement = this.CreateNetElement(parent, newPoint, result.RelatedGeometry, result.RelatedID);
                    CommonToolkit.ReleaseGeometry(ref newPoint);
                    Geometry relatedGeometry = result.RelatedGeometry;
                    CommonToolkit.ReleaseGeometry(ref relatedGeometry);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return netElement;
        }

        /// <summary>
        /// 增加一个新的停靠点元素（屏幕交互时）
        /// </summary>
        /// <param name="parent">父元素</param>
        /// <param name="newGeometry">添加停靠点元素的图层上的几何对象</param>
        /// <param name="networkGeometry">与几何对象对应的网络数据集几何对象</param>
        /// <param name="relatedID">与几何对象相关的网络中的ID值</param>
        /// <returns>创建的元素</returns>
        public virtual NetElement CreateNetElement(NetElement parent, Geometry newGeometry, Geometry networkGeometry, int relatedID)
        {
            // Returns null in the base type, so picking creates no element unless a derived type
            // overrides this overload.
            return null;
        }
        public virtual NetElement CreateNetElement(NetElement parent, Geometry newGeometry, Geometry networkGeometry)
        {
            return null;
        }

        /// <summary>
        /// 显示分析结果
        /// </summary>
        /// <param name="netForm">网络窗口</param>
        public virtual void ShowResult(NetForm netForm)
        {
        }

        /// <summary>
        /// Compares the dataset with the temp dataset registered for every ElementType value;
        /// unregistered types resolve to null. If several types share the dataset, the last one in
        /// enum order wins. No match returns None. The dataset must not be null, because Equals is
        /// called on it.
        /// </summary>
        public ElementType GetElementTypeByDataset(Dataset dataset)
        {
            ElementType type = ElementType.None;
            Array values = Enum.GetValues(typeof(ElementType));
            foreach (ElementType elementType in values)
            {
                if (dataset.Equals(GetTempDataset(elementType)))
                {
                    type = elementType;
                }
            }

            return type;
        }

        /// <summary>
        /// 删除元素对应的临时几何对象
        /// </summary>
        /// <param name="element">要删除的元素</param>
        public virtual void RemoveGeometry(NetElement element)
        {
            Recordset recordset = null;
            try
            {
                // A child element's geometry is in the dataset registered for its parent's type.
                // For a top-level element, the dataset registered for its own type is emptied
                // entirely.
                if (element.Parent != null)
                {
                    DatasetVector dataset = null;
                    dataset = GetTempDataset(element.Parent.ElementType);
                    if (dataset != null)
                    {
                        recordset = dataset.GetRecordset(false, CursorType.Dynamic);
                    }
                    if (recordset != null && recordset.RecordCount > 0)
                    {
                        // Under the result root, except for service-area instances, records are
                        // matched by their Type text field against the element type's name, and
                        // every match is deleted. The cursor advances only when a record is kept,
                        // relying on Delete to move it onward.
                        if (element.Parent.ElementType == ElementType.ResultRoot && this.InstanceType != InstanceType.FindServiceArea)
                        {
                            recordset.MoveFirst();
                            while (!recordset.IsEOF)
                            {
                                if (recordset.GetString("Type") == element.ElementType.ToString())
                                {
                                    recordset.Delete();
                                }
                                else
                                {
                                    recordset.MoveNext();
                                }
                            }
                        }
                        else
                        {
                            // Otherwise the element's ID is used as the record ID: SeekID locates
                            // it, then Delete and Update commit the removal. An ID with no record
                            // leaves the dataset unchanged.
                            if (recordset.SeekID(element.ID))
                            {
                                recordset.Delete();
                                recordset.Update();
                            }
                        }
                    }
                }
                else
                {
                    DatasetVector dataset = null;
                    dataset = GetTempDataset(element.ElementType);
                    if (dataset != null)
                    {
                        recordset = dataset.GetRecordset(false, CursorType.Dynamic);
                        if (recordset != null && recordset.RecordCount > 0)
                        {
                            recordset.DeleteAll();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Runs on every path, including when no recordset was opened.
                CommonToolkit.ReleaseRecordset(ref recordset);
            }
        }

        /// <summary>
        /// 设置所有几何对象风格
        /// </summary>
        /// <param name="dataset">要设置风格的数据集</param>
        /// <param name="style">将要设定的风格</param>
        public void SetGeometryStyle(DatasetVector dataset, GeoStyle style)
        {
            // A null dataset or style does nothing, and read-only or empty recordsets are left
            // alone. Records are edited in one batch when the recordset provides a batch;
            // otherwise each record is committed with Update.
            if (dataset != null && style != null)
            {
                Recordset recordset = null;
                try
                {
                    recordset = dataset.GetRecordset(false, CursorType.Dynamic);
                    if (recordset != null && !recordset.IsReadOnly && recordset.RecordCount > 0)
                    {
                        if (recordset.Batch != null)
                        {
                            recordset.Batch.MaxRecordCount = _Toolkit.MaxRecordCount;
                            recordset.Batch.Begin();
                        }
                        recordset.MoveFirst();
                        while (!recordset.IsEOF)
                        {
                            Geometry geo = recordset.GetGeometry();
                            // For compounds only part 0 is restyled. GetShownGeometry puts the
                            // feature at part 0 and its label text at part 1, so the label keeps
                            // its own style.
                            if (geo.Type == GeometryType.GeoCompound)
                            {
                                GeoCompound compound = geo as GeoCompound;
                                if (compound.PartCount > 0)
                                {
                                    compound[0].Style = style;
                                }
                            }
                            else
                            {
                                geo.Style = style;
                            }
                            recordset.Edit();
                            recordset.SetGeometry(geo);
                            if (recordset.Batch == null)
                            {
                                recordset.Update();
                            }
                            // Each geometry read with GetGeometry is disposed after being written
                            // back.
                            geo.Dispose();
                            geo = null;
                            recordset.MoveNext();
                        }
                        if (recordset.Batch != null)
                        {
                            recordset.Batch.Update();
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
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

        /// <summary>
        /// 设置几何对象风格 "GeoStyleType为Fill时,设置的newGeostyle要包含FillSymbolID属性;GEoStyleType为Line时,设置的newGeostyle要包含LineSymbolID属性"
        /// </summary>
        /// <param name="dataset">要设置风格的数据集</param>
        /// <param name="geoStyle">将要设定的风格</param>
        /// <param name="colorType">不用修改的颜色</param>
        public void SetGeometryStyleWithOutColor(DatasetVector dataset, GeoStyle geoStyle, GeoStyleColorType colorType)
        {
            Recordset recordset = null;
            try
            {
                // With LineColor, each record's own line colour is copied into geoStyle before
                // geoStyle is applied. Every feature thus gets the new style but keeps its colour,
                // and geoStyle itself is modified, ending with the last record's colour. With any
                // other colorType only geoStyle.FillSymbolID is used. The dataset is not
                // null-checked; a null dataset throws inside the try and is only logged.
                recordset = dataset.GetRecordset(false, CursorType.Dynamic);
                if (recordset != null && !recordset.IsReadOnly && recordset.RecordCount > 0)
                {
                    recordset.MoveFirst();
                    if (recordset.Batch != null)
                    {
                        recordset.Batch.MaxRecordCount = _Toolkit.MaxRecordCount;
                        recordset.Batch.Begin();
                    }
                    while (!recordset.IsEOF)
                    {
                        Geometry geo = recordset.GetGeometry();
                        if (geo.Type == GeometryType.GeoCompound)
                        {
                            GeoCompound compound = geo as GeoCompound;
                            if (compound.PartCount > 0)
                            {
                                if (colorType == GeoStyleColorType.LineColor)
                                {
                                    geoStyle.LineColor = compound[0].Style.LineColor;
                                    compound[0].Style = geoStyle;
                                }
                                else
                                {
                                    compound[0].Style.FillSymbolID = geoStyle.FillSymbolID;
                                }
                            }
                        }
                        else
                        {
                            if (colorType == GeoStyleColorType.LineColor)
                            {
                                geoStyle.LineColor = geo.Style.LineColor;
                                geo.Style = geoStyle;
                            }
                            else
                            {
                                geo.Style.FillSymbolID = geoStyle.FillSymbolID;
                            }
                        }
                        recordset.Edit();
                        recordset.SetGeometry(geo);
                        if (recordset.Batch == null)
                        {
                            recordset.Update();
                        }
                        CommonToolkit.ReleaseGeometry(ref geo);
                        recordset.MoveNext();
                    }
                    if (recordset.Batch != null)
                    {
                        recordset.Batch.Update();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                CommonToolkit.ReleaseRecordset(ref recordset);
            }
        }

        /// <summary>
        /// 设置所有几何对象风格
        /// </summary>
        /// <param name="dataset">要设置风格的数据集</param>
        /// <param name="elementType">枚举类型</param>
        /// <param name="style">将要设定的风格</param>
        public void SetGeometryStyle(DatasetVector dataset, ElementType elementType, GeoStyle style)
        {
            if (style != null && dataset != null)
            {
                // The filter embeds the enum member name, for example Type = 'ResultLine'. It
                // matches the text that AddRecordToTempDataset writes into the Type field.
                string filter = "Type = '" + elementType + "'";
                Recordset recordset = null;
                try
                {
                    // A dynamic cursor on the filtered query lets the matched records be edited in
                    // place.
                    recordset = dataset.Query(filter, CursorType.Dynamic);
                    if (recordset != null && recordset.RecordCount > 0 && !recordset.IsReadOnly)
                    {
                        if (recordset.Batch != null)
                        {
                            recordset.Batch.MaxRecordCount = _Toolkit.MaxRecordCount;
                            recordset.Batch.Begin();
                        }
                        recordset.MoveFirst();
                        while (!recordset.IsEOF)
                        {
                            Geometry geo = recordset.GetGeometry();
                            if (geo.Type == GeometryType.GeoCompound)
                            {
                                GeoCompound compound = geo as GeoCompound;
                                if (compound.PartCount > 0)
                                {
                                    compound[0].Style = style;
                                }
                            }
                            else
                            {
                                geo.Style = style;
                            }
                            recordset.Edit();
                            recordset.SetGeometry(geo);
                            if (recordset.Batch == null)
                            {
                                recordset.Update();
                            }
                            CommonToolkit.ReleaseGeometry(ref geo);
                            recordset.MoveNext();
                        }
                        if (recordset.Batch != null)
                        {
                            recordset.Batch.Update();
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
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

        /// <summary>
        /// 设置属性值的文本风格
        /// </summary>
        /// <param name="dataset">要设置的数据集</param>
        /// <param name="style">要设置的风格</param>
        public void SetTextStyle(DatasetVector dataset, TextStyle style)
        {
            if (dataset != null && style != null)
            {
                Recordset recordset = null;
                try
                {
                    recordset = dataset.GetRecordset(false, CursorType.Dynamic);
                    if (recordset != null && !recordset.IsReadOnly && recordset.RecordCount > 0)
                    {
                        // Unlike the other style setters, this one uses the batch without a null
                        // check and has no per-record Update, so it depends on the recordset
                        // providing a batch. A missing batch throws inside the try and is logged.
                        recordset.Batch.MaxRecordCount = _Toolkit.MaxRecordCount;
                        recordset.Batch.Begin();
                        recordset.MoveFirst();
                        while (!recordset.IsEOF)
                        {
                            Geometry geo = recordset.GetGeometry();
                            if (geo.Type == GeometryType.GeoCompound)
                            {
                                GeoCompound compound = geo as GeoCompound;
                                // Only compounds with a GeoText at part 1, the layout built by
                                // GetShownGeometry, get the new text style. All other records are
                                // written back unchanged.
                                if (compound.PartCount > 1 && compound[1].Type == GeometryType.GeoText)
                                {
                                    GeoText geoText = compound[1] as GeoText;
                                    geoText.TextStyle = style;
                                }
                            }
                            recordset.Edit();
                            recordset.SetGeometry(geo);
                            geo.Dispose();
                            geo = null;
                            recordset.MoveNext();
                        }
                        recordset.Batch.Update();
                    }
                }
                catch (System.Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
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
        /// <summary>
        /// 当用户通过列表框中点击某一元素项时，用以设置处理地图页面对应显示结果
        /// </summary>
        public virtual void FillSelectionByElement(Selection selection, NetElement element)
        {
            // Elements with a negative ID are not added to the selection.
            if (element.ID >= 0)
            {
                selection.Add(element.ID);
            }
        }

        /// <summary>
        /// 模型运算
        /// </summary>
        /// <param name="isTransprotation"></param>
        /// <param name="isCustomInstance"></param>
        /// <returns></returns>
        public virtual NetAnalystResult Run(bool isTransprotation, bool isCustomInstance)
        {
            // Each failing stage writes a message, marks the function as failed and returns null.
            // An exception is instead logged with the function ID and falls through to return the
            // current Result. In every case Stepped is raised with 100 percent at the end.
            string strMessage = "";
            m_message = string.Empty;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(this.FunctionID);
                System.DateTime dtimeBegin = System.DateTime.Now;
                // A model that cannot be loaded stops the run before any old result is cleared.
                if (!LoadModel(isTransprotation, isCustomInstance, this.FunctionID))
                {
                    strMessage = string.Format(NetworkAnalystResources.String_Run_Excute, m_name);
                    Application.ActiveApplication.Output.Output(strMessage);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(this.FunctionID);
                    return null;
                }
                // The return value is ignored, so the base implementation's false does not stop
                // the run.
                ClearOldResult(this.FunctionID);
                // Barrier points are set only after data and parameters succeed, because the ||
                // short-circuits on the first failure.
                if ((!SetDataAndParameter(this.FunctionID)) || (!SetBarriesParameter(this.FunctionID)))
                {
                    strMessage = string.Format(NetworkAnalystResources.String_Run_Excute, m_name);
                    Application.ActiveApplication.Output.Output(strMessage);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(this.FunctionID);
                    return null;
                }
                //调用
                if (!Excute(this.FunctionID))
                {
                    strMessage = string.Format(NetworkAnalystResources.String_Run_Excute, m_name);
                    // Up to two of the last errors are read. Only when there are none and the
                    // instance is a critical-element search is the generic message replaced by the
                    // no-result message.
                    ErrorInfo[] errorInfo = SuperMap.Data.Toolkit.GetLastErrors(2);
                    if (errorInfo.Length == 0)
                    {
                        if (this.InstanceType == InstanceType.FindCriticalElement)
                        {
                            strMessage = string.Format(NetworkAnalystResources.String_RunExcuteNullResult, m_name);
                        }
                    }
                    Application.ActiveApplication.Output.Output(strMessage);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(this.FunctionID);
                    return null;
                }
                // The elapsed seconds cover model loading, clearing, parameter setup and
                // execution; they are measured before SaveResult.
                Result.TotalTime = (System.DateTime.Now - dtimeBegin).TotalSeconds;
                if (!SaveResult(this.FunctionID))
                {
                    strMessage = string.Format(NetworkAnalystResources.String_SaveResult_Error, m_name);
                    Application.ActiveApplication.Output.Output(strMessage);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(this.FunctionID);
                    return null;
                }
                // Any message left by this run's steps is printed after a successful save.
                // m_message was emptied at the start, so messages from an earlier run do not
                // reappear.
                if (!m_message.Equals(string.Empty))
                {
                    strMessage = m_message;
                    Application.ActiveApplication.Output.Output(strMessage);
                }
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(this.FunctionID);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, this.FunctionID);
            }
            finally
            {
                this.OnStepped(this, new SteppedEventArgs(100, new TimeSpan(0, 0, 0, 0, 0), "", "", ""));
            }
            return this.Result;
        }

        /// <summary>
        /// 计算点到线的最近距离
        /// </summary>
        /// <param name="from">点</param>
        /// <param name="line">线</param>
        /// <returns></returns>
        private double GetDistance(Point2D from, GeoLine line)
        {
            // Shortest distance from the point to any segment of any part. A null line, a line
            // with no parts, or parts with fewer than two points give MaxValue, which never passes
            // the strict less-than test in GetGeometryWithInnerPoint.
            double distance = double.MaxValue;
            try
            {
                if (line != null && line.PartCount > 0)
                {
                    for (int index = 0; index < line.PartCount; index++)
                    {
                        Point2Ds points = line[index];
                        for (int j = 0; j < points.Count - 1; j++)
                        {
                            double dis = Geometrist.DistanceToLineSegment(from, points[j], points[j + 1]);
                            if (dis < distance)
                            {
                                distance = dis;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return distance;
        }

        /// <summary>
        /// 计算两点之间的距离
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        private double GetDistance(Point2D from, Point2D to)
        {
            double distance = 0;
            try
            {
                // Plain Euclidean distance in map units; for example, (0,0) to (3,4) gives 5.
                distance = Math.Sqrt(Math.Pow((from.X - to.X), 2) + Math.Pow((from.Y - to.Y), 2));
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return distance;
        }

        /// <summary>
        /// 输出结果集的总阻力（代价总和）
        /// </summary>
        protected virtual void OutputCost()
        {
            // Needs a transportation result. All weights are summed into one line with the
            // instance name, total cost and TotalTime. When there is more than one weight, one
            // line per route follows. Example: weights 2.5 and 3.5 give a total of 6, then two
            // route lines joined by a newline, with no trailing newline. A single weight gives
            // only the total line, and no weights give a total of 0.
            double[] costs = Result.TransportationAnalystResult.Weights;
            int length = costs.Length;
            double allCost = 0;
            string elementInfo = "";
            for (int i = 0; i < length; i++)
            {
                if (length > 1)
                {
                    // The i-th weight is paired by position with the i-th child of the element
                    // keyed by the analysis-result caption. That element therefore needs at least
                    // as many children as there are weights.
                    string resultString = NetElements[NetworkAnalystResources.String_AnalstResult].NetElements[i].Caption;
                    elementInfo += string.Format(resultString + NetworkAnalystResources.String_Cost, costs[i]);

                    if (i < length - 1)
                    {
                        elementInfo += "\n";
                    }
                }
                allCost += costs[i];
            }

            string info = string.Format(NetworkAnalystResources.String_InstanceCost, Name, allCost, Result.TotalTime);
            if (length > 1)
            {
                info += "\n";
            }
            info += elementInfo;
            Application.ActiveApplication.Output.Output(info);
        }

        /// <summary>
        /// 获取颜色集合
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        protected Colors GetColors(int count)
        {
            Colors colors = null;
            try
            {
                // Up to ten colours are taken in palette order; for example, 3 gives the first
                // three. More than ten are interpolated across the whole palette; for example, 15
                // asks MakeGradient for 15 colours spread over the ten. Zero or a negative count
                // gives an empty collection, and an error gives null.
                if (count <= m_colors.Count)
                {
                    colors = new Colors();
                    for (int index = 0; index < count; index++)
                    {
                        colors.Add(m_colors[index]);
                    }
                }
                else
                {
                    colors = Colors.MakeGradient(count, m_colors.ToArray());
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return colors;
        }


        protected void SaveRouteDataset(NetElementCollection elements, Datasource datasource, string datasetName, string statisticsField)
        {
            try
            {
                // Creates a LineM dataset and gives it Route_ID, Route_Name and Cost fields, plus
                // an S_-prefixed double field when a statistics field is named. It then adds one
                // record per element whose geometry is a GeoLineM. Empty elements or a null
                // datasource do nothing except the final 100 percent step.
                if (elements.Count > 0 && datasource != null)
                {
                    // For example, statisticsField Length becomes S_Length. The existence check
                    // below only sees the three fields added just before it.
                    string statisticaField = "S_" + statisticsField;
                    DatasetVectorInfo datasetVectorInfo = new DatasetVectorInfo();
                    // GetAvailableDatasetName returns a name not yet used in the datasource, so an
                    // existing dataset is not overwritten.
                    datasetVectorInfo.Name = datasource.Datasets.GetAvailableDatasetName(datasetName);
                    datasetVectorInfo.Type = DatasetType.LineM;
                    DatasetVector datasetVector = null;
                    datasetVector = InvokeCreateDataset(datasource, datasetVectorInfo);
                    if (datasetVector != null)
                    {
                        datasetVector.PrjCoordSys = this.NetLayer.Layer.Dataset.PrjCoordSys;
                        datasetVector.FieldInfos.Add(new FieldInfo("Route_ID", FieldType.Int32));
                        datasetVector.FieldInfos.Add(new FieldInfo("Route_Name", FieldType.Text));
                        datasetVector.FieldInfos.Add(new FieldInfo("Cost", FieldType.Double));
                        if (statisticsField != string.Empty)
                        {
                            bool isExist = false;
                            foreach (FieldInfo fieldInfo in datasetVector.FieldInfos)
                            {
                                if (fieldInfo.Caption.Equals(statisticaField))
                                {
                                    isExist = true;
                                    break;
                                }
                            }
                            if (!isExist)
                            {
                                datasetVector.FieldInfos.Add(new FieldInfo(statisticaField, FieldType.Double));
                            }
                        }
                        Recordset recordset = datasetVector.GetRecordset(true, CursorType.Dynamic);
                        // The batch size equals the element count, so every record is committed
                        // together by the single Batch.Update after the loop.
                        recordset.Batch.MaxRecordCount = elements.Count;
                        recordset.Batch.Begin();
                        int percent = 0;
                        int index = 0;
                        int resultTotalCount = elements.Count;
                        foreach (NetElement element in elements)
                        {
                            index += 1;
                            Dictionary<string, object> fieldValues = new Dictionary<string, object>();
                            GeoLineM routeLine = element.Geometry as GeoLineM;
                            if (routeLine != null)
                            {
                                // 实例为资源分配分析时结果专题图的指标
                                double tmpResult = GetStatisticValue(element.Index, statisticsField);
                                // 属性信息
                                fieldValues.Add("Route_ID", element.ID);
                                fieldValues.Add("Route_Name", element.Caption);
                                fieldValues.Add("Cost", element.Cost);
                                if (statisticsField != string.Empty)
                                {
                                    fieldValues.Add(statisticaField, tmpResult);
                                }
                                recordset.AddNew(routeLine, fieldValues);
                                CommonToolkit.ReleaseGeometry(ref routeLine);
                                // 输出结果
                                percent = (100 * index) / resultTotalCount;
                                string progressInfo = "(" + index.ToString() + "/" + resultTotalCount.ToString() + ")";
                                SteppedEventArgs argsLocal = new SteppedEventArgs(percent, new TimeSpan(0, 0, 0, 0, 0), NetworkAnalystResources.String_SaveResultToDataset,
                                    NetworkAnalystResources.String_ResultSaving + element.Caption + "..." + progressInfo, "");
                                OnStepped(this, argsLocal);
                                if (argsLocal.Cancel)
                                {
                                    // Cancelling returns at once, before Batch.Update and
                                    // ComputeBounds; the finally block still reports 100 percent.
                                    return;
                                }
                            }
                        }
                        recordset.Batch.Update();
                        datasetVector.ComputeBounds();
                        CommonToolkit.ReleaseRecordset(ref recordset);
                    }
                    else
                    {
                        Application.ActiveApplication.Output.Output(NetworkAnalystResources.String_Message_SaveResultFailed);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Every exit, including cancel and errors, ends with a 100 percent step.
                this.OnStepped(this, new SteppedEventArgs(100, new TimeSpan(0, 0, 0, 0, 0), "", "", ""));
            }
        }

        // 创建 DatasetVector
        internal DatasetVector InvokeCreateDataset(Datasource datasource, DatasetVectorInfo datasetInfo)
        {
            DatasetVector result = null;
            try
            {
                // Creation is marshalled to the main form's thread with Invoke when called from
                // another thread. The result is null when the main form is not a WinForms Form, an
                // argument is null, or creation throws; exceptions are swallowed without output.
                Form form = Application.ActiveApplication.MainForm as Form;
                if (form != null && datasource != null && datasetInfo != null)
                {
                    if (form.InvokeRequired)
                    {
                        // The lambda writes into the local result. Control.Invoke blocks until the
                        // lambda has run, so result is set before the method returns.
                        form.Invoke(new Action<Datasource, DatasetVectorInfo>((ds, info) => { result = ds.Datasets.Create(info); }), datasource, datasetInfo);
                    }
                    else
                    {
                        result = datasource.Datasets.Create(datasetInfo);
                    }
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// 删除数据集
        /// </summary>
        /// <param name="datasource"></param>
        /// <param name="datasetName"></param>
        internal void InvokeDeleteDataset(Datasource datasource, string datasetName)
        {
            try
            {
                // Same marshalling as InvokeCreateDataset. A null datasource or empty name does
                // nothing, and errors are swallowed without output.
                Form form = Application.ActiveApplication.MainForm as Form;
                if (form != null && datasource != null && !string.IsNullOrEmpty(datasetName))
                {
                    if (form.InvokeRequired)
                    {
                        form.Invoke(new Action<Datasource, string>((ds, name) => { ds.Datasets.Delete(name); }), datasource, datasetName);
                    }
                    else
                    {
                        datasource.Datasets.Delete(datasetName);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 查找点的相关属性
        /// </summary>
        /// <param name="elements">查找的网络元素集合</param>
        /// <param name="datasource">要保存的数据源</param>
        /// <param name="datasetName">要保存的数据集</param>
        /// <param name="totalPercent">这一步所占的百分比</param>
        /// <returns>False when the dataset could not be made or filled, or the save was cancelled.</returns>
        internal bool SavePointDataset(NetElementCollection elements, Datasource datasource, string datasetName, int totalPercent)
        {
            Recordset findRs = null;
            Recordset saveRs = null;
            DatasetVector datasetVectorSave = null;
            bool isCanceled = false;
            bool isFailed = false;
            try
            {
                // The output is a point dataset in the network's coordinate system. It gets every
                // node-layer field whose caption does not start with sm in any case, plus an
                // integer node-ID field. Each field caption needs at least two characters, because
                // Substring(0, 2) throws otherwise and the save then counts as failed.
                if (elements.Count > 0 && datasource != null)
                {
                    DatasetVector datasetVectorFind = this.NetLayer.NetForm.GetNodeLayer<Layer>().Dataset as DatasetVector;
                    DatasetVectorInfo datasetVectorInfo = new DatasetVectorInfo();
                    datasetVectorInfo.Name = datasource.Datasets.GetAvailableDatasetName(datasetName);
                    datasetVectorInfo.Type = DatasetType.Point;
                    datasetVectorSave = InvokeCreateDataset(datasource, datasetVectorInfo);
                    if (datasetVectorSave != null)
                    {
                        datasetVectorSave.PrjCoordSys = this.NetLayer.Layer.Dataset.PrjCoordSys;
                        foreach (FieldInfo fieldInfo in datasetVectorFind.FieldInfos)
                        {
                            bool isExist = false;
                            // 如果已有相同字段，跳过
                            foreach (FieldInfo fieldSaveInfo in datasetVectorSave.FieldInfos)
                            {
                                if (fieldSaveInfo.Caption.Equals(fieldInfo.Caption))
                                {
                                    isExist = true;
                                    break;
                                }
                            }
                            // 跳过系统字断，如 SM_ID，Way_ID 等等
                            if (!isExist && !fieldInfo.Caption.Substring(0, 2).ToLower().Equals("sm"))
                            {
                                FieldInfo saveFieldInfo = new FieldInfo(fieldInfo.Caption, fieldInfo.Type);
                                datasetVectorSave.FieldInfos.Add(saveFieldInfo);
                            }
                        }
                        // GetAvailableFieldName gives a name that does not clash with a field
                        // already copied from the node layer.
                        string nodeIDFieldName = datasetVectorSave.GetAvailableFieldName("NODEID");
                        datasetVectorSave.FieldInfos.Add(new FieldInfo(nodeIDFieldName, FieldType.Int32));

                        findRs = datasetVectorFind.GetRecordset(false, CursorType.Static);
                        saveRs = datasetVectorSave.GetRecordset(true, CursorType.Dynamic);
                        saveRs.Batch.MaxRecordCount = findRs.RecordCount;
                        saveRs.Batch.Begin();
                        int unitPercent = 0;
                        int count = 0;
                        // Every element triggers a full pass over the node records, so the step
                        // count is elements times records. Example: 2 elements, 50 nodes,
                        // totalPercent 40 and m_percent 0. After 25 steps the report is 40*25/100
                        // = 10, and after step 100 it is 40. The arithmetic is integer, so step 1
                        // reports 40*1/100 = 0.
                        int totalCount = elements.Count * findRs.RecordCount;
                        foreach (NetElement netElement in elements)
                        {
                            //遍历数据集，进行条件查询，此处有点问题，在网络数据集，附属节点数据集出现几何对象相同的几何对象
                            findRs.MoveFirst();
                            while (!findRs.IsEOF)
                            {
                                count += 1;
                                Dictionary<string, object> fieldValues = new Dictionary<string, object>();
                                // 增加结点编号
                                int nodeID = findRs.GetInt32("SMNODEID");
                                fieldValues.Add(nodeIDFieldName, nodeID);
                                // 循环增加与之对应的节点属性
                                foreach (FieldInfo fieldFindInfo in datasetVectorFind.FieldInfos)
                                {
                                    if (!fieldFindInfo.Caption.Substring(0, 2).ToLower().Equals("sm"))
                                    {
                                        // Values are read by caption for each non-system field,
                                        // matching the names of the fields created above.
                                        fieldValues.Add(fieldFindInfo.Caption, findRs.GetFieldValue(fieldFindInfo.Caption));
                                    }
                                }

                                // A node is written only when a facility result exists and the
                                // node's SMID is in NodeSMIDs, which AddRecordToTempDataset fills.
                                // Without a facility result the new dataset gets its fields but no
                                // records.
                                if (Result.CustomFacilityAnalystResult != null)
                                {
                                    int smID = findRs.GetInt32("SMID");
                                    for (int i = 0; i < Result.CustomFacilityAnalystResult.NodeSMIDs.Length; i++)
                                    {
                                        if (smID == Result.CustomFacilityAnalystResult.NodeSMIDs[i])
                                        {
                                            saveRs.AddNew(findRs.GetGeometry(), fieldValues);
                                            break;
                                        }
                                    }
                                }
                                // 给用户提示信息
                                unitPercent = totalPercent * count / totalCount;
                                unitPercent += m_percent;
                                SteppedEventArgs steppedArgs = new SteppedEventArgs(unitPercent, new TimeSpan(0, 0, 0, 0, 0),
                                                                    NetworkAnalystResources.String_SaveResultToDataset, NetworkAnalystResources.String_ResultSaving + netElement.Caption + "...", "");
                                OnStepped(this, steppedArgs);
                                if (steppedArgs.Cancel)
                                {
                                    isCanceled = true;
                                    break;
                                }
                                // On the very last step the reported value is added to m_percent,
                                // so a following save step starts from there. Starting from 0 with
                                // totalPercent 40, m_percent becomes 40.
                                if (count == totalCount)
                                {
                                    m_percent += unitPercent;
                                }
                                findRs.MoveNext();
                            }
                            if (isCanceled)
                            {
                                break;
                            }
                        }
                        // A cancelled save skips the commit, and the finally block then deletes
                        // the new dataset.
                        if (saveRs != null && !isCanceled)
                        {
                            saveRs.Batch.Update();
                            datasetVectorSave.ComputeBounds();
                        }
                    }
                    else
                    {
                        Application.ActiveApplication.Output.Output(NetworkAnalystResources.String_Message_SaveResultFailed);
                        isFailed = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                isFailed = true;
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                // An exception marks the save as failed and reports 100 percent right away.
                this.OnStepped(this, new SteppedEventArgs(100, new TimeSpan(0, 0, 0, 0, 0), "", "", ""));
            }
            finally
            {
                CommonToolkit.ReleaseRecordset(ref saveRs);
                CommonToolkit.ReleaseRecordset(ref findRs);
                // 释放新建的数据集
                if (isCanceled && datasetVectorSave != null)
                {
                    // The new dataset is deleted through InvokeDeleteDataset, so the deletion runs
                    // on the UI thread like the creation.
                    InvokeDeleteDataset(datasetVectorSave.Datasource, datasetVectorSave.Name);
                }
            }
            // Also true when nothing was done because elements was empty or datasource was null.
            return !isFailed && !isCanceled;
        }

        /// <summary>
        /// 查找线的相关属性
        /// </summary>
        /// <param name="elements">查找的网络元素集合</param>
        /// <param name="datasource">要保存的数据源</param>
        /// <param name="datasetName">要保存的数据集</param>
        /// <param name="totalPercent">这一步所占的百分比</param>
        /// <returns>False when the dataset could not be made or filled, or the save was cancelled.</returns>
        internal bool SaveLineDataset(NetElementCollection elements, Datasource datasource, string datasetName, int totalPercent)
        {
            DatasetVector datasetVectorSave = null;
            Recordset findRs = null;
            Recordset saveRs = null;
            bool isCanceled = false;
            bool isFailed = false;
            try
            {
                // Edge counterpart of SavePointDataset. Fields come from the network line dataset,
                // an integer edge-ID field holds SMEDGEID, and an edge is kept when its SMID is in
                // EdgeSMIDs. Progress, cancellation and the return value follow the same rules.
                if (elements.Count > 0 && datasource != null)
                {
                    DatasetVector datasetVectorFind = this.NetLayer.Layer.Dataset as DatasetVector;
                    DatasetVectorInfo datasetVectorInfo = new DatasetVectorInfo();
                    datasetVectorInfo.Name = datasource.Datasets.GetAvailableDatasetName(datasetName);
                    datasetVectorInfo.Type = DatasetType.Line;
                    datasetVectorSave = InvokeCreateDataset(datasource, datasetVectorInfo);
                    if (datasetVectorSave != null)
                    {
                        datasetVectorSave.PrjCoordSys = this.NetLayer.Layer.Dataset.PrjCoordSys;
                        foreach (FieldInfo fieldInfo in datasetVectorFind.FieldInfos)
                        {
                            bool isExist = false;
                            // 如果已有相同字段，跳过
                            foreach (FieldInfo itemInfo in datasetVectorSave.FieldInfos)
                            {
                                if (itemInfo.Caption.Equals(fieldInfo.Caption))
                                {
                                    isExist = true;
                                    break;
                                }
                            }
                            // 跳过系统字断，如 SM_ID，Way_ID 等等
                            if (!isExist && !fieldInfo.Caption.Substring(0, 2).ToLower().Equals("sm"))
                            {
                                FieldInfo saveFieldInfo = new FieldInfo(fieldInfo.Caption, fieldInfo.Type);
                                datasetVectorSave.FieldInfos.Add(saveFieldInfo);
                            }
                        }

                        string edgeIDFieldName = datasetVectorSave.GetAvailableFieldName("EDGEID");
                        datasetVectorSave.FieldInfos.Add(new FieldInfo(edgeIDFieldName, FieldType.Int32));

                        findRs = datasetVectorFind.GetRecordset(false, CursorType.Static);
                        saveRs = datasetVectorSave.GetRecordset(true, CursorType.Dynamic);
                        saveRs.Batch.MaxRecordCount = findRs.RecordCount;
                        saveRs.Batch.Begin();
                        int unitPercent = 0;
                        int count = 0;
                        int totalCount = elements.Count * findRs.RecordCount;
                        foreach (NetElement netElement in elements)
                        {
                            findRs.MoveFirst();
                            while (!findRs.IsEOF)
                            {
                                count += 1;
                                Dictionary<string, object> fieldValues = new Dictionary<string, object>();
                                // 增加弧段编号
                                int edgeID = findRs.GetInt32("SMEDGEID");
                                fieldValues.Add(edgeIDFieldName, edgeID);
                                // 循环增加与之对应的弧段属性
                                foreach (FieldInfo fieldFindInfo in datasetVectorFind.FieldInfos)
                                {
                                    if (!fieldFindInfo.Caption.Substring(0, 2).ToLower().Equals("sm"))
                                    {
                                        fieldValues.Add(fieldFindInfo.Caption, findRs.GetFieldValue(fieldFindInfo.Caption));
                                    }
                                }
                                // 查询出网络分析中服务路径经过的路由
                                if (Result.CustomFacilityAnalystResult != null)
                                {
                                    int smID = findRs.GetInt32("SMID");
                                    for (int i = 0; i < Result.CustomFacilityAnalystResult.EdgeSMIDs.Length; i++)
                                    {
                                        if (smID == Result.CustomFacilityAnalystResult.EdgeSMIDs[i])
                                        {
                                            saveRs.AddNew(findRs.GetGeometry(), fieldValues);
                                            break;
                                        }
                                    }
                                }
                                // 给用户提示信息
                                unitPercent = totalPercent * count / totalCount;
                                unitPercent += m_percent;
                                SteppedEventArgs steppedArgs = new SteppedEventArgs(unitPercent, new TimeSpan(0, 0, 0, 0, 0),
                                    NetworkAnalystResources.String_SaveResultToDataset, NetworkAnalystResources.String_ResultSaving + netElement.Caption + "...", "");
                                OnStepped(this, steppedArgs);
                                if (steppedArgs.Cancel)
                                {
                                    isCanceled = true;
                                    break;
                                }
                                if (count == totalCount)
                                {
                                    m_percent += unitPercent;
                                }
                                findRs.MoveNext();
                            }
                            if (isCanceled)
                            {
                                break;
                            }
                        }
                        // Here a cancelled batch is explicitly cancelled before the finally block
                        // deletes the dataset.
                        if (saveRs != null)
                        {
                            if (!isCanceled)
                            {
                                saveRs.Batch.Update();
                                datasetVectorSave.ComputeBounds();
                            }
                            else
                            {
                                saveRs.Batch.Cancel();
                            }
                        }
                    }
                    else
                    {
                        Application.ActiveApplication.Output.Output(NetworkAnalystResources.String_Message_SaveResultFailed);
                        isFailed = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                isFailed = true;
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                this.OnStepped(this, new SteppedEventArgs(100, new TimeSpan(0, 0, 0, 0, 0), "", "", ""));
            }
            finally
            {
                CommonToolkit.ReleaseRecordset(ref saveRs);
                CommonToolkit.ReleaseRecordset(ref findRs);

                if (isCanceled && datasetVectorSave != null)
                {
                    InvokeDeleteDataset(datasetVectorSave.Datasource, datasetVectorSave.Name);
                }
            }
            return !isFailed && !isCanceled;
        }

        /// <summary>
        /// 将结果元素集合保存为结果数据集
        /// </summary>
        /// <param name="elements">可视化结果元素</param>
        /// <param name="datasource">数据源</param>
        /// <param name="datasetName">数据集名称</param>
        /// <param name="totalPercent">总百分比</param>
        protected void SaveRegionDataset(NetElementCollection elements, Datasource datasource, string datasetName, int totalPercent)
        {
            DatasetVector datasetVector = null;
            Recordset recordset = null;
            bool isCanceled = false;
            try
            {
                // Writes each element's geometry, of whatever type, into a new region dataset with
                // ID set from element.Index rather than element.ID, plus Name and Cost. Progress
                // combines totalPercent with m_percent as in SavePointDataset, but steps once per
                // element. Example: element 2 of 4 with totalPercent 20 and m_percent 60 reports
                // 20*2/4 + 60 = 70.
                if (elements.Count > 0 && datasource != null)
                {
                    DatasetVectorInfo datasetVectorInfo = new DatasetVectorInfo();
                    datasetVectorInfo.Name = datasource.Datasets.GetAvailableDatasetName(datasetName);
                    datasetVectorInfo.Type = DatasetType.Region;
                    datasetVector = InvokeCreateDataset(datasource, datasetVectorInfo);
                    if (datasetVector != null)
                    {
                        datasetVector.PrjCoordSys = this.NetLayer.Layer.Dataset.PrjCoordSys;
                        datasetVector.FieldInfos.Add(new FieldInfo("ID", FieldType.Int32));
                        datasetVector.FieldInfos.Add(new FieldInfo("Name", FieldType.Text));
                        datasetVector.FieldInfos.Add(new FieldInfo("Cost", FieldType.Double));

                        recordset = datasetVector.GetRecordset(true, CursorType.Dynamic);
                        recordset.Batch.MaxRecordCount = elements.Count;
                        recordset.Batch.Begin();
                        int unitPercent = 0;
                        int count = 0;
                        int totalCount = elements.Count;
                        foreach (NetElement element in elements)
                        {
                            count += 1;
                            Dictionary<string, object> fieldValues = new Dictionary<string, object>();
                            fieldValues.Add("ID", element.Index);
                            fieldValues.Add("Name", element.Caption);
                            fieldValues.Add("Cost", element.Cost);

                            Geometry geometry = element.Geometry;
                            recordset.AddNew(geometry, fieldValues);
                            // The geometry read from element.Geometry is passed to ReleaseGeometry
                            // once it has been stored.
                            CommonToolkit.ReleaseGeometry(ref geometry);

                            // 给用户提示信息
                            unitPercent = totalPercent * count / totalCount;
                            unitPercent += m_percent;
                            string progressInfo = "(" + count.ToString() + "/" + totalCount.ToString() + ")";
                            SteppedEventArgs steppedArgs = new SteppedEventArgs(unitPercent, new TimeSpan(0, 0, 0, 0, 0),
                                NetworkAnalystResources.String_SaveResultToDataset, NetworkAnalystResources.String_ResultSaving + element.Caption + "..." + progressInfo, "");
                            OnStepped(this, steppedArgs);
                            if (steppedArgs.Cancel)
                            {
                                isCanceled = true;
                                break;
                            }
                            if (count == totalCount)
                            {
                                m_percent += unitPercent;
                            }
                        }
                        // On cancel nothing is committed and the finally block deletes the
                        // dataset. Unlike SavePointDataset, no success flag is returned.
                        if (!isCanceled)
                        {
                            recordset.Batch.Update();
                            datasetVector.ComputeBounds();
                        }
                    }
                    else
                    {
                        Application.ActiveApplication.Output.Output(NetworkAnalystResources.String_Message_SaveResultFailed);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                this.OnStepped(this, new SteppedEventArgs(100, new TimeSpan(0, 0, 0, 0, 0), "", "", ""));
            }
            finally
            {
                CommonToolkit.ReleaseRecordset(ref recordset);
                if (isCanceled && datasetVector != null)
                {
                    InvokeDeleteDataset(datasetVector.Datasource, datasetVector.Name);
                }
            }
        }

        /// <summary>
        /// 获取属性统计值
        /// </summary>
        /// <param name="index">要素所在的序号</param>
        /// <param name="statisticsField">统计字段</param>
        /// <returns></returns>
        protected double GetStatisticValue(int index, string statisticsField)
        {
            // Returns 0 when the network line dataset is missing, has no field named
            // statisticsField, or an error occurs.
            double result = 0;
            try
            {
                DatasetVector lineDataset = this.m_netLayer.Layer.Dataset as DatasetVector;
                if (lineDataset != null)
                {
                    bool isExist = false;
                    foreach (FieldInfo fieldInfo in lineDataset.FieldInfos)
                    {
                        if (fieldInfo.Caption.Equals(statisticsField))
                        {
                            isExist = true;
                            break;
                        }
                    }
                    if (isExist)
                    {
                        // 遍历路径上逐个累加属性值
                        List<PathLength> pathLengths = new List<PathLength>();
                        foreach (PathGuide guide in this.Result.TransportationAnalystResult.PathGuides)
                        {
                            for (int k = 0; k < guide.Count; k++)
                            {
                                PathGuideItem guideItem = guide[k];
                                if (guideItem.IsEdge && guideItem.ID != -1)
                                {
                                    PathLength pathL = new PathLength(guideItem.ID, guideItem.Length);
                                    pathLengths.Add(pathL);
                                }
                            }
                        }

                        Recordset lineRecordset = lineDataset.GetRecordset(false, CursorType.Static);
                        if (lineRecordset != null)
                        {
                            lineRecordset.MoveFirst();
                            while (!lineRecordset.IsEOF)
                            {
                                // Each line record is matched by SMEDGEID and adds its field value
                                // pro-rated by the share of the edge travelled. Example: value 100
                                // on an edge with SMLENGTH 200, travelled for 50, adds 100*50/200
                                // = 25. Values that do not parse as doubles are skipped.
                                int edgeID = lineRecordset.GetInt32("SMEDGEID");
                                foreach (PathLength pl in pathLengths)
                                {
                                    if (pl.edgeID == edgeID)
                                    {
                                        // 获取指标数据
                                        string tmpResult = lineRecordset.GetFieldValue(statisticsField).ToString();
                                        string fullResult = lineRecordset.GetFieldValue("SMLENGTH").ToString();
                                        double tmpValue = 0, fullValue = 0;
                                        if (double.TryParse(tmpResult, out tmpValue) && double.TryParse(fullResult, out fullValue))
                                        {
                                            result += tmpValue * pl.pathLength / fullValue;
                                        }
                                    }
                                }
                                lineRecordset.MoveNext();
                            }
                        }
                        CommonToolkit.ReleaseRecordset(ref lineRecordset);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        #endregion 初始化

        #region 私有方法

        /// <summary>
        /// 当分析结果集风格改变时被执行
        /// </summary>
        protected virtual void OnStyleChanged()
        {
        }

        /// <summary>
        /// 创建分析结果数据集
        /// </summary>
        protected virtual void CreateResultDataset()
        {
            // Needs the net layer's TempDatasource. Creates a CAD dataset named after the instance
            // with a _Result suffix, made unique within that datasource, and adds ID, Name, Type
            // and Cost fields. It then shows the dataset on the net form and registers it as the
            // ResultRoot dataset. Because registration uses Dictionary.Add, a second call on the
            // same instance throws after the dataset has already been created.
            string ResultDsName = string.Format("{0}{1}", Name, "_Result");
            ResultDsName = m_netLayer.TempDatasource.Datasets.GetAvailableDatasetName(ResultDsName);
            DatasetVectorInfo createParam = new DatasetVectorInfo(ResultDsName, DatasetType.CAD);
            DatasetVector result = m_netLayer.TempDatasource.Datasets.Create(createParam);
            if (result != null)
            {
                result.FieldInfos.Add(new FieldInfo("ID", FieldType.Int32));
                result.FieldInfos.Add(new FieldInfo("Name", FieldType.Text));
                result.FieldInfos.Add(new FieldInfo("Type", FieldType.Text));
                result.FieldInfos.Add(new FieldInfo("Cost", FieldType.Double));
                m_netLayer.NetForm.AddLayer(result);
                m_tempDatasetNames.Add(ElementType.ResultRoot, result.Name);
            }
        }

        /// <summary>
        /// 创建障碍点数据集
        /// </summary>
        protected void CreateBarrierDataset()
        {
            // Same pattern for barriers: a _Barrier CAD dataset with BarrierID, BarrierIndex,
            // Type, BarrierName and BarrierAlias fields. It is registered as BarrierStop and
            // appended to the input datasets, and SetBarriesParameter later reads barrier points
            // from it.
            string barrierDsName = string.Format("{0}{1}", Name, "_Barrier");
            barrierDsName = m_netLayer.TempDatasource.Datasets.GetAvailableDatasetName(barrierDsName);
            DatasetVectorInfo createParam = new DatasetVectorInfo(barrierDsName, DatasetType.CAD);
            DatasetVector result = m_netLayer.TempDatasource.Datasets.Create(createParam);
            if (result != null)
            {
                result.FieldInfos.Add(new FieldInfo("BarrierID", FieldType.Int32));
                result.FieldInfos.Add(new FieldInfo("BarrierIndex", FieldType.Int32));
                result.FieldInfos.Add(new FieldInfo("Type", FieldType.Text));
                result.FieldInfos.Add(new FieldInfo("BarrierName", FieldType.Text));
                result.FieldInfos.Add(new FieldInfo("BarrierAlias", FieldType.Text));
                this.NetLayer.NetForm.AddLayer(result);
                m_tempDatasetNames.Add(ElementType.BarrierStop, result.Name);
                m_inputDatasets.Add(result);
            }
        }

        /// <summary>
        /// 更新网络数据集结点权值
        /// </summary>
        /// <returns>执行成功返回true，否则返回false</returns>
        protected bool UpdateNodeWeight(FunctionID funID)
        {
            // Skipped entirely when no turn weight field is set. Otherwise every NodeOrEdgeWeight
            // of the environment is pushed into the transportation analyst under that field, with
            // barriers sent as weight -1. The first exception stops the loop, stores its message
            // in m_message and makes the method return false.
            bool result = true;
            try
            {
                if (Parameter.TransportationAnalystParameter.TurnWeightField != "")
                {
                    double weight;
                    foreach (NodeOrEdgeWeight nodeOrEdgeWeight in this.m_netLayer.NetEnvironment.NodeOrEdgeWeights)
                    {
                        weight = nodeOrEdgeWeight.Weight;
                        if (nodeOrEdgeWeight.IsBarrier)
                        {
                            weight = -1;
                        }
                        TransportationAnalyst.UpdateTurnNodeWeight(nodeOrEdgeWeight.ID, nodeOrEdgeWeight.FromID, nodeOrEdgeWeight.ToID, Parameter.TransportationAnalystParameter.TurnWeightField, weight);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
                m_message = ex.Message;
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 更新网络边权值
        /// </summary>
        /// <returns>执行成功返回true，否则返回false</returns>
        protected bool UpdateEdgeWeight(FunctionID funID)
        {
            // Edge version of UpdateNodeWeight. The same weight list is applied through
            // UpdateEdgeWeight under the parameter's WeightName, and nothing happens when that
            // name is empty.
            bool result = true;
            try
            {
                if (Parameter.TransportationAnalystParameter.WeightName != "")
                {
                    double weight;
                    foreach (NodeOrEdgeWeight nodeOrEdgeWeight in this.m_netLayer.NetEnvironment.NodeOrEdgeWeights)
                    {
                        weight = nodeOrEdgeWeight.Weight;
                        if (nodeOrEdgeWeight.IsBarrier)
                        {
                            weight = -1;
                        }
                        TransportationAnalyst.UpdateEdgeWeight(nodeOrEdgeWeight.ID, nodeOrEdgeWeight.FromID, nodeOrEdgeWeight.ToID, Parameter.TransportationAnalystParameter.WeightName, weight);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
                m_message = ex.Message;
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 加载模型
        /// </summary>
        /// <param name="istransportation"></param>
        /// <param name="isCustomInstance"></param>
        /// <returns></returns>
        protected bool LoadModel(bool istransportation, bool isCustomInstance, FunctionID funID)
        {
            bool result = true;
            try
            {
                // Delegates to the net layer and logs any exception under funID.
                result = this.NetLayer.LoadModel(istransportation, isCustomInstance, funID);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            return result;
        }

        /// <summary>
        /// 清除原分析结果集
        /// </summary>
        /// <returns></returns>
        protected virtual bool ClearOldResult(FunctionID funID)
        {
            // Returns false in the base type, which Run ignores.
            return false;
        }

        /// <summary>
        /// 设置阻碍点参数
        /// </summary>
        /// <returns></returns>
        protected virtual bool SetBarriesParameter(FunctionID funID)
        {
            bool isSuccessed = true;
            try
            {
                // BarrierPoints is cleared first, so barriers from an earlier run are dropped even
                // when no barrier element exists. Only the first top-level BarrierStop element is
                // used. Each of its children whose ID is found as a record in the barrier dataset
                // contributes that record's geometry. The loop ends after that element, or as soon
                // as its dataset or recordset is missing.
                TransportationAnalystParameter parameter = this.Parameter.TransportationAnalystParameter;
                parameter.BarrierPoints.Clear();
                foreach (NetElement netElement in this.NetElements)
                {
                    if (netElement.ElementType == ElementType.BarrierStop)
                    {
                        DatasetVector dataset = GetTempDataset(netElement.ElementType);
                        if (dataset == null)
                        {
                            break;
                        }
                        Recordset recordset = dataset.GetRecordset(false, CursorType.Static);
                        if (recordset == null)
                        {
                            break;
                        }

                        try
                        {
                            foreach (NetElement childElement in netElement.NetElements)
                            {
                                if (recordset.SeekID(childElement.ID))
                                {
                                    Geometry geometry = recordset.GetGeometry();
                                    // Barriers are passed to the analyst as inner points, not as
                                    // full geometries.
                                    parameter.BarrierPoints.Add(geometry.InnerPoint);
                                    CommonToolkit.ReleaseGeometry(ref geometry);
                                }
                            }
                        }
                        catch (System.Exception ex)
                        {
                            Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                        }
                        finally
                        {
                            CommonToolkit.ReleaseRecordset(ref recordset);
                        }
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            // The result is true on every path, so barrier handling cannot make Run fail; errors
            // are only logged.
            return isSuccessed;
        }

        /// <summary>
        /// 设置网络分析相关参数
        /// </summary>
        /// <param name="funID">操作的ID</param>
        /// <returns></returns>
        protected virtual bool SetDataAndParameter(FunctionID funID)
        {
            // Returns false in the base type, so Run stops at this stage unless a derived type
            // overrides it.
            return false;
        }

        /// <summary>
        /// 调用网络分析接口执行实例
        /// </summary>
        /// <param name="funID">操作的ID</param>
        /// <returns></returns>
        protected virtual bool Excute(FunctionID funID)
        {
            // Returns false in the base type, so Run reports an execution failure unless a derived
            // type overrides it.
            return false;
        }

        /// <summary>
        /// 保存实例分析结果
        /// </summary>
        /// <param name="funID">操作的ID</param>
        /// <returns></returns>
        protected virtual bool SaveResult(FunctionID funID)
        {
            // Returns false in the base type, so Run reports a save error unless a derived type
            // overrides it.
            return false;
        }

        /// <summary>
        /// 输出带几何对象信息的文本
        /// </summary>
        /// <returns></returns>
        protected GeoCompound GetShownGeometry(string name, Geometry geometry)
        {
            // Builds the compound layout that the style setters expect. Part 0 is the given
            // geometry, and part 1 is a GeoText with the name placed at the geometry's inner point
            // in the current Style's text style. Style must be set, because its TextStyle is read.
            GeoCompound shownGeo = new GeoCompound();
            GeoText geoText = new GeoText();
            geoText.TextStyle = Style.TextStyle;
            geoText.AddPart(new TextPart(name, geometry.InnerPoint));
            shownGeo.AddPart(geometry);
            shownGeo.AddPart(geoText);
            return shownGeo;
        }

        protected void AddRecordToTempDataset(int[] relatedIDs, ElementType elementType, GeoStyle style)
        {
            DatasetVector datasetVector = this.NetLayer.NetEnvironment.NetDataset;
            // Does nothing for a missing net dataset, null or empty IDs, or element types other
            // than ResultPoint and ResultLine. ResultLine queries network edges by EdgeIDField and
            // names them from EdgeNameField. ResultPoint switches to the child node dataset with
            // NodeIDField and NodeNameField. CustomFacilityAnalystResult must exist, because its
            // SMID array is replaced here.
            if (datasetVector != null && relatedIDs != null && relatedIDs.Length > 0)
            {
                if (elementType == ElementType.ResultPoint || elementType == ElementType.ResultLine)
                {
                    //将最终的结果添加到结果数据集中
                    string field = this.NetLayer.NetEnvironment.EdgeIDField;
                    string[] resultField = { this.NetLayer.NetEnvironment.EdgeNameField };
                    if (elementType == ElementType.ResultPoint)
                    {
                        datasetVector = datasetVector.ChildDataset;
                        field = this.NetLayer.NetEnvironment.NodeIDField;
                        resultField = new string[] { this.NetLayer.NetEnvironment.NodeNameField };
                        // The SMID array has one slot per requested ID. It is filled in query
                        // order, and slots with no matching record stay 0.
                        Result.CustomFacilityAnalystResult.NodeSMIDs = new int[relatedIDs.Length];
                    }
                    else if (elementType == ElementType.ResultLine)
                    {
                        Result.CustomFacilityAnalystResult.EdgeSMIDs = new int[relatedIDs.Length];
                    }
                    System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
                    // Joins the IDs with commas and appends the last one without a trailing comma.
                    // IDs 4, 7 and 9 give a filter of the form field in (4,7,9), using the field
                    // name from the environment.
                    int sixe = relatedIDs.Length - 1;
                    int finalNum = relatedIDs[sixe];
                    for (int k = 0; k < sixe; k++)
                    {
                        stringBuilder.Append(relatedIDs[k]);
                        stringBuilder.Append(",");
                    }
                    stringBuilder.Append(finalNum);
                    string filter = string.Format("{0} in ({1})", field, stringBuilder.ToString());
                    QueryParameter queryParameter = new QueryParameter();
                    queryParameter.AttributeFilter = filter;
                    queryParameter.HasGeometry = true;
                    queryParameter.ResultFields = resultField;
                    //连接子数据集和主数据集查询属性（与查询线对象的属性在的处理方式在循环体内基本一样。）
                    Recordset recordset = datasetVector.Query(queryParameter);
                    DatasetVector tempDataset = GetTempDataset(ElementType.ResultRoot);
                    if (tempDataset != null)
                    {
                        Recordset tempRs = tempDataset.GetRecordset(false, CursorType.Dynamic);
                        try
                        {
                            if (recordset != null && recordset.RecordCount > 0)
                            {
                                tempRs.Batch.Begin();
                                recordset.MoveFirst();
                                int index = 0;
                                while (!recordset.IsEOF)
                                {
                                    Dictionary<string, object> fieldValues = new Dictionary<string, object>();
                                    // Each found record becomes a ResultRoot record: Name from the
                                    // name field, Type set to the element type name that
                                    // SetGeometryStyle filters on, Cost 0, ID set to the source
                                    // SMID, and a copy of style.
                                    fieldValues.Add("Name", recordset.GetString(resultField[0]));
                                    fieldValues.Add("Type", elementType.ToString());
                                    fieldValues.Add("Cost", 0);

                                    Geometry geometry = recordset.GetGeometry();
                                    geometry.Style = new GeoStyle(style);
                                    tempRs.AddNew(geometry, fieldValues);
                                    tempRs.SetFieldValue("ID", recordset.GetID());
                                    if (elementType == ElementType.ResultLine)
                                    {
                                        Result.CustomFacilityAnalystResult.EdgeSMIDs[index] = recordset.GetID();
                                    }
                                    else if (elementType == ElementType.ResultPoint)
                                    {
                                        Result.CustomFacilityAnalystResult.NodeSMIDs[index] = recordset.GetID();
                                    }
                                    index++;
                                    CommonToolkit.ReleaseGeometry(ref geometry);
                                    recordset.MoveNext();
                                }
                                tempRs.Batch.Update();
                            }
                        }
                        catch
                        {
                        }
                        finally
                        {
                            CommonToolkit.ReleaseRecordset(ref recordset);
                            CommonToolkit.ReleaseRecordset(ref tempRs);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 子方法 给查询结果（ComSetCus使用）
        /// </summary>
        /// <param name="datasetVector"></param>
        /// <param name="fieldValue"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        protected Recordset QueryResult(DatasetVector datasetVector, int fieldValue, string filter)
        {
            // Builds an equality filter from the field name and value; for example, field X and 5
            // give X=5. It returns records with geometry and only that field, and the caller owns
            // the returned recordset.
            QueryParameter param = new QueryParameter();
            param.HasGeometry = true;
            param.AttributeFilter = filter + "=" + fieldValue;
            param.ResultFields = new string[] { filter };
            return datasetVector.Query(param);
        }

        #endregion 私有方法

        #region 公共静态方法

        private DatasetVector GetTempResultDataset(string datasetName)
        {
            DatasetVector datasetVector = null;
            try
            {
                // Returns null when there is no temp datasource or no dataset with that name. The
                // cast also gives null for a dataset that is not vector.
                if (m_netLayer.TempDatasource != null && m_netLayer.TempDatasource.Datasets != null && m_netLayer.TempDatasource.Datasets[datasetName] != null)
                {
                    datasetVector = m_netLayer.TempDatasource.Datasets[datasetName] as DatasetVector;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return datasetVector;
        }

        /// <summary>
        /// 根据类型获取实例名称
        /// </summary>
        /// <param name="instanceType"></param>
        /// <returns></returns>
        internal static string GetCaptionOfInstance(InstanceType instanceType)
        {
            // The path-analysis caption is the default, so types with no case, such as None, get
            // it too.
            string name = NetworkAnalystResources.String_FindPath;
            try
            {
                switch (instanceType)
                {
                    case InstanceType.FindPath:
                        name = NetworkAnalystResources.String_FindPath;
                        break;
                    case InstanceType.FindTSPPath:
                        name = NetworkAnalystResources.String_FindTSPPath;
                        break;
                    case InstanceType.FindMTSPPath:
                        name = NetworkAnalystResources.String_FindMTSPPath;
                        break;
                    case InstanceType.FindClosestFacility:
                        name = NetworkAnalystResources.String_FindClosestFacility;
                        break;
                    case InstanceType.FindServiceArea:
                        name = NetworkAnalystResources.String_FindServiceArea;
                        break;
                    case InstanceType.FindLocation:
                        name = NetworkAnalystResources.String_FindLocation;
                        break;
                    case InstanceType.FindClosestElement:
                        name = NetworkAnalystResources.String_FindClosestElement;
                        break;
                    case InstanceType.FindConnectedElement:
                        name = NetworkAnalystResources.String_FindConnectedElement;
                        break;
                    case InstanceType.FindCriticalElement:
                        name = NetworkAnalystResources.String_FindCriticalElement;
                        break;
                    case InstanceType.CheckLoops:
                        name = NetworkAnalystResources.String_CheckLoops;
                        break;
                    case InstanceType.TraceFindPath:
                        name = NetworkAnalystResources.String_TraceFindPath;
                        break;
                    case InstanceType.TraceMulti:
                        name = NetworkAnalystResources.String_TraceMulit;
                        break;
                    case InstanceType.TraceSingle:
                        name = NetworkAnalystResources.String_TraceSingle;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return name;
        }

        #endregion 公共静态方法

        #region DelegateEvent 委托和事件

        /// <summary>
        /// 向实例中添加新节点的引发方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal delegate void ElementAddedHandler(object sender, ElementAddedEventArgs e);
        internal event ElementAddedHandler ElementAdded;
        /// <summary>
        /// Raised with this instance as sender; the addToTree flag travels in the event args.
        /// </summary>
        public void OnNetElementAdded(NetElement childNetElement, bool addToTree)
        {
            if (this.ElementAdded != null)
            {
                this.ElementAdded(this, new ElementAddedEventArgs(childNetElement, addToTree));
            }
        }

        internal delegate void ElementRemovedHandler(object sender, ElementRemovedEventArgs e);
        internal event ElementRemovedHandler ElementRemoved;
        /// <summary>
        /// Notifies handlers that a child element was removed, with this instance as sender.
        /// </summary>
        public void OnNetElementRemoved(NetElement childNetElement)
        {
            if (this.ElementRemoved != null)
            {
                this.ElementRemoved(this, new ElementRemovedEventArgs(childNetElement));
            }
        }

        internal event EventHandler RunFinished;
        /// <summary>
        /// 运行完毕时引发的方法
        /// </summary>
        protected void OnRunFinished()
        {
            if (this.RunFinished != null)
            {
                // Raised with a null sender and null args, so handlers cannot rely on either.
                this.RunFinished(null, null);
            }
        }

        /// <summary>
        /// 实例选择与非选择状态改变时的委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal delegate void SelectChangedHandler(object sender, SelectChangedEventArgs e);

        /// <summary>
        /// 实例选择与非选择状态改变时的事件参数
        /// </summary>
        internal class SelectChangedEventArgs : EventArgs
        {
            /// <summary>
            /// The element whose selection state changed; handlers may replace it through the
            /// setter.
            /// </summary>
            private NetElement m_element;

            public SelectChangedEventArgs(NetElement element)
            {
                m_element = element;
            }

            public NetElement NetElement
            {
                get
                {
                    return m_element;
                }
                set
                {
                    m_element = value;
                }
            }
        }
        internal event SelectChangedHandler ElementSelectChanged;
        /// <summary>
        /// Wraps the element in SelectChangedEventArgs and raises ElementSelectChanged with this
        /// instance as sender.
        /// </summary>
        public void OnElementSelectChanged(NetElement netElement)
        {
            if (this.ElementSelectChanged != null)
            {
                this.ElementSelectChanged(this, new SelectChangedEventArgs(netElement));
            }
        }

        /// <summary>
        /// 实例名称改变时的委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal delegate void ElementCaptionChangedHandler(object sender, ElementCaptionChangedEventArgs e);

        /// <summary>
        /// 实例名称改变时的事件参数
        /// </summary>
        internal class ElementCaptionChangedEventArgs : EventArgs
        {
            private NetElement m_Element;

            public ElementCaptionChangedEventArgs(NetElement element)
            {
                m_Element = element;
            }

            public NetElement Element
            {
                get
                {
                    return m_Element;
                }
                set
                {
                    m_Element = value;
                }
            }
        }
        internal event ElementCaptionChangedHandler ElementCaptionChanged;
        /// <summary>
        /// Wraps the element in ElementCaptionChangedEventArgs and raises ElementCaptionChanged
        /// with this instance as sender.
        /// </summary>
        public void OnElementCaptionChanged(NetElement element)
        {
            if (this.ElementCaptionChanged != null)
            {
                this.ElementCaptionChanged(this, new ElementCaptionChangedEventArgs(element));
            }
        }

        /// <summary>
        /// 活动元素改变时的委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal delegate void ActiveElementsChangedHandler(object sender, ActiveElementsChangedEventArgs e);

        /// <summary>
        /// 活动元素改变时的事件参数
        /// </summary>
        internal class ActiveElementsChangedEventArgs : EventArgs
        {
            /// <summary>
            /// Holds the lists passed by OnActiveElementChanged; the ActiveElements setter passes
            /// copies, not the live field.
            /// </summary>
            private List<NetElement> m_preActiveElements;
            private List<NetElement> m_newActiveElements;

            public ActiveElementsChangedEventArgs(List<NetElement> preActiveElements, List<NetElement> newActiveElements)
            {
                m_preActiveElements = preActiveElements;
                m_newActiveElements = newActiveElements;
            }

            public List<NetElement> PreActiveElements
            {
                get
                {
                    return m_preActiveElements;
                }
                set
                {
                    m_preActiveElements = value;
                }
            }

            public List<NetElement> NewActiveElements
            {
                get
                {
                    return m_newActiveElements;
                }
                set
                {
                    m_newActiveElements = value;
                }
            }
        }
        internal event ActiveElementsChangedHandler ActiveElementsChanged;
        /// <summary>
        /// Called by the ActiveElements setter with snapshots of the old and new lists.
        /// </summary>
        public void OnActiveElementChanged(List<NetElement> preElements, List<NetElement> newElements)
        {
            if (this.ActiveElementsChanged != null)
            {
                this.ActiveElementsChanged(this, new ActiveElementsChangedEventArgs(preElements, newElements));
            }
        }

        internal delegate void SteppedHandler(object sender, SteppedEventArgs e);
        internal event SteppedHandler Stepped;
        /// <summary>
        /// Passes the given sender on unchanged. Run and the save helpers report progress through
        /// it, and handlers can set Cancel on the args to stop a save loop.
        /// </summary>
        internal void OnStepped(object sender, SteppedEventArgs e)
        {
            if (this.Stepped != null)
            {
                this.Stepped(sender, e);
            }
        }
        #endregion DelegateEvent 委托和事件

        #region IDisposable 成员

        public void Dispose()
        {
            try
            {
                // Elements are disposed first. The temp datasets are then deleted while
                // m_tempDatasetNames still holds their names, which is why the map is cleared only
                // afterwards.
                if (m_netElements != null)
                {
                    for (int i = 0; i < m_netElements.Count; i++)
                    {
                        if (m_netElements[i] != null)
                        {
                            m_netElements[i].Dispose();
                        }
                    }
                    m_netElements.Clear();
                    m_netElements = null;
                }

                DeleteTempDatasets();

                if (m_tempDatasetNames != null)
                {
                    m_tempDatasetNames.Clear();
                    m_tempDatasetNames = null;
                }

                // The analysts come from the net layer and are only dereferenced here, not
                // disposed.
                m_transportation = null;
                m_facility = null;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion IDisposable 成员

        #region private class and enum

        /// <summary>
        /// Pairs an edge ID with the length travelled on it, as collected by GetStatisticValue.
        /// </summary>
        private class PathLength
        {
            public int edgeID;
            public double pathLength;

            public PathLength(int edgeid, double pathlength)
            {
                edgeID = edgeid;
                pathLength = pathlength;
            }
        }

        internal enum ResultDatasetType
        {
            Element = 0,
            Route = 1,
            Region = 2,
            All = 100
        }

        #endregion private class and enum
    }
}
