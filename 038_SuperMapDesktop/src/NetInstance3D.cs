/*
 * Runs one 3D network analysis over a NetLayer3D. It owns the analysis elements, the parameters,
 * the result object and the temporary CAD datasets that show barriers and results in the scene.
 * Mouse clicks become elements through CreateNetElement, which picks node or edge geometry from
 * the instance type and the first active element, then hands off to a virtual overload. Run calls
 * a fixed chain of steps (LoadModel, ClearOldResult, SetDataAndParameter, SetBarriesParameter,
 * Excute, SaveResult) and returns null at the first one that fails; the base steps return false,
 * so a subclass has to override them before Run can succeed. Temporary datasets are found through
 * m_tempDatasetNames by element type, the Save*Dataset helpers copy results into user datasources
 * while raising Stepped and honouring cancellation, and Dispose tears all of this down in a fixed
 * order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SuperMap.Realspace.NetworkAnalyst;
using SuperMap.Data;
using SuperMap.Realspace;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Disposal releases every NetElement3D in the collection and deletes the temporary datasets
    /// registered in m_tempDatasetNames, so an instance should be disposed once its analysis is no
    /// longer shown.
    /// </summary>
    internal class NetInstance3D : IDisposable
    {
        #region 事件相关
        #region 定义事件处理程序
        internal delegate void ElementAddedHandler(object sender, Element3DAddedEventArgs e);    //定义节点增加的事件处理程序

        internal event ElementAddedHandler ElementAdded;    //定义节点增加的事件函数

        internal delegate void ElementRemovedHandler(object sender, Element3DRemovedEventArgs e); //定义节点删除的事件处理程序

        internal event ElementRemovedHandler ElementRemoved;    //定义节点删除的事件

        internal event EventHandler RunFinished;    //数据运行完成事件

        internal delegate void SelectChangedHandler(object sender, SelectChangedEventArgs e);//定义集合按时间处理程序 

        internal event SelectChangedHandler ElementSelectChanged;//定义集合按时间

        internal delegate void ElementCaptionChangedHandler(object sender, ElementCaptionChangedEventArgs e);//定义更改标题事件处理程序

        internal event ElementCaptionChangedHandler ElementCaptionChanged;//定义定义更改标题事件

        internal delegate void SteppedHandler(object sender, SteppedEventArgs e);   //定义实例数据分析进度条事件处理程序
        internal event SteppedHandler Stepped;                                      //定义实例数据分析进度条事件
        #endregion

        #region 定义事件处理程序的引发函数
        /// <summary>
        /// Each raise method checks for subscribers first, because raising an event that has none
        /// would throw a NullReferenceException; addToTree is passed through unchanged so handlers
        /// can decide whether to show the element.
        /// </summary>
        public void OnNetElementAdded(NetElement3D childNetElement, bool addToTree)
        {
            if (ElementAdded != null)
            {
                ElementAdded(this, new Element3DAddedEventArgs(childNetElement, addToTree));
            }
        }

        public void OnNetElementRemoved(NetElement3D childNetElement)
        {
            if (ElementRemoved != null)
            {
                ElementRemoved(this, new Element3DRemovedEventArgs(childNetElement));
            }
        }

        /// <summary>
        /// The event is raised with a null sender and null arguments, so handlers must not read
        /// either; Run in this class never raises it.
        /// </summary>
        protected void OnRunFinished()
        {
            if (RunFinished != null)
            {
                RunFinished(null, null);
            }
        }

        public void OnElementSelectChanged(NetElement3D netElement)
        {
            if (ElementSelectChanged != null)
            {
                ElementSelectChanged(this, new SelectChangedEventArgs(netElement));
            }
        }

        public void OnElementCaptionChanged(NetElement3D element)
        {
            if (ElementCaptionChanged != null)
            {
                ElementCaptionChanged(this, new ElementCaptionChangedEventArgs(element));
            }
        }

        /// <summary>
        /// Forwards the caller's sender and the same SteppedEventArgs object, so a handler that
        /// sets Cancel is seen by the Save*Dataset loops, which read e.Cancel right after this call
        /// returns.
        /// </summary>
        internal void OnStepped(object sender, SteppedEventArgs e)
        {
            if (Stepped != null)
            {
                Stepped(sender, e);
            }
        }
        #endregion 定义事件处理程序的引发函数

        #region 定义二维事件处理参数的变量
        /// <summary>
        /// Carries the element whose selection changed; the property is settable, so a handler may
        /// replace the element that later handlers see.
        /// </summary>
        internal class SelectChangedEventArgs : EventArgs
        {
            NetElement3D m_element;

            public SelectChangedEventArgs(NetElement3D element)
            {
                this.m_element = element;
            }
            public NetElement3D NetElement
            {
                get { return this.m_element; }
                set { this.m_element = value; }
            }
        }

        /// <summary>
        /// Carries the element whose caption changed, passed by OnElementCaptionChanged with this
        /// instance as sender.
        /// </summary>
        internal class ElementCaptionChangedEventArgs : EventArgs
        {
            private NetElement3D m_Element;

            public ElementCaptionChangedEventArgs(NetElement3D element)
            {
                this.m_Element = element;
            }

            public NetElement3D Element
            {
                get { return this.m_Element; }
                set { this.m_Element = value; }
            }
        }
        #endregion
        #endregion

        #region 常用类型定义

        internal enum ResultDatasetType
        {
            Element = 0,
            Route = 1,
            Region = 2,
            All = 100
        }
        
        /// <summary>
        /// Pairs an edge ID with the length of that edge the route actually covers;
        /// GetStatisticValue builds a list of these to prorate edge attribute values.
        /// </summary>
        private class PathLength
        {
            public int edgeID;
            public double pathLength;

            public PathLength(int edgeid, double pathlength)
            {
                this.edgeID = edgeid;
                this.pathLength = pathlength;
            }
        }
        #endregion

        #region 常用数据定义
        private const string m_postfixParms = "_Parms";
        private const string m_postfixStop = "_Stop";
        private const string m_postfixRoute = "_Route";
        private const string m_postfixRegion = "_Region";

        /// <summary>
        /// 网络分析三维专题图
        /// </summary>
        private TransportationAnalyst3D m_transportation = null;
        /// <summary>
        /// Both analyst references start null and are filled lazily from the net layer by their
        /// property getters; Dispose sets them back to null, so a later read fetches them from the
        /// layer again.
        /// </summary>
        private FacilityAnalyst3D m_facility = null;

        /// <summary>
        /// 网络分析实例风格
        /// </summary>
        protected NetStyle3D m_style = null;

        /// <summary>
        /// Maps each element type to the name of its temporary dataset in NetLayer.TempDatasource.
        /// GetTempDataset, UpdateTempDatasets and DeleteTempDatasets all work from these names, and
        /// Dictionary.Add means each type can be registered only once.
        /// </summary>
        protected Dictionary<Element3DType, string> m_tempDatasetNames;

        /// <summary>
        /// Reset to empty at the start of Run; a step that sets it makes Run print it to the output
        /// window after a successful save.
        /// </summary>
        protected string m_message;

        protected AnalystResultOutput3D m_analystResultOutput;

        /// <summary>
        /// 公用标记文本风格
        /// </summary>
        protected TextStyle m_markStyle;

        /// <summary>
        /// The ten preset colours that GetColors draws from, filled in Initialize.
        /// </summary>
        protected List<System.Drawing.Color> m_colors;

        /// <summary>
        /// Running progress offset shared by SavePointDataset, SaveLineDataset and
        /// SaveRegionDataset: each adds its own share on top of this value, so several saves in a
        /// row can report one continuous percentage.
        /// </summary>
        protected int m_percent;

        protected string m_name;

        #endregion

        #region 属性
        /// <summary>
        /// 分析结果名称
        /// </summary>
        public string Name
        {
            get { return this.m_name; }
            set { this.m_name = value; }
        }

        private NetLayer3D m_netLayer;
        public NetLayer3D NetLayer
        {
            get { return m_netLayer; }
        }

        /// <summary>
        /// Fetched from the net layer on the first read that finds both the cache empty and a layer
        /// present, then cached; without a layer it returns null.
        /// </summary>
        public TransportationAnalyst3D TransportationAnalyst
        {
            get
            {
                if (m_transportation == null && m_netLayer != null)
                {
                    m_transportation = m_netLayer.TransportationAnalyst;
                }

                return m_transportation;
            }
        }

        public FacilityAnalyst3D FacilityAnalyst
        {
            get
            {
                if (m_facility == null && m_netLayer != null)
                {
                    m_facility = m_netLayer.FacilityAnalyst;
                }

                return m_facility;
            }
        }

        private NetParameter3D m_networkParameter;
        public NetParameter3D Parameter
        {
            get { return m_networkParameter; }
        }

        public virtual Instance3DType InstanceType
        {
            get
            {
                return Instance3DType.None;
            }
        }

        private NetAnalystResult3D m_netAnalystResult;
        public NetAnalystResult3D Result
        {
            get { return m_netAnalystResult; }
        }

        protected NetElement3DCollection m_netElements;
        public NetElement3DCollection NetElements
        {
            get { return this.m_netElements; }
        }

        protected List<NetElement3D> m_activeNetElements;
        public List<NetElement3D> ActiveElements
        {
            get { return this.m_activeNetElements; }
        }

        public NetStyle3D Style
        {
            get
            {
                return this.m_style;
            }
            set
            {
                // The new style is stored before OnStyleChanged runs, so overrides see the new
                // value; the old style is disposed only after the notification and only when it
                // differs, so assigning the same instance again neither notifies nor destroys it.
                NetStyle3D oldValue = this.m_style;
                this.m_style = value;
                if (oldValue != value)
                {
                    this.OnStyleChanged();
                }

                if (oldValue != null && oldValue != value)
                {
                    oldValue.Dispose();
                    oldValue = null;
                }
            }
        }

        public virtual string Message
        {
            get { return this.m_message; }
            set { this.m_message = value; }
        }

        public AnalystResultOutput3D AnalystResultOutput
        {
            get { return m_analystResultOutput; }
            set { m_analystResultOutput = value; }
        }

        protected List<DatasetVector> m_inputDatasets;
        public DatasetVector[] InputDatasets
        {
            // Returns a fresh array on every read, so changing the array does not change the
            // instance; the setter clears the list before AddRange, so a null value leaves the
            // list empty and List.AddRange throws ArgumentNullException.
            get { return m_inputDatasets.ToArray(); }
            set
            {
                m_inputDatasets.Clear();
                m_inputDatasets.AddRange(value);
            }
        }

        public TextStyle MarkStyle
        {
            get { return this.m_markStyle; }
            set { this.m_markStyle = value; }
        }

        public int ProgressPercent
        {
            get { return m_percent; }
            set { m_percent = value; }
        }

        private FunctionID FunctionID
        {
            get
            {
                // Maps the instance type to the function ID used for usage logging in Run and
                // LoadModel. Types with no case here, including the base class's None, give
                // (FunctionID)0.
                FunctionID funID = (FunctionID)0;
                switch (InstanceType)
                {
                    case Instance3DType.FindClosestElement:
                        funID = FunctionID.NetworkAnalyst3D_FindClosestElement;
                        break;
                    case Instance3DType.FindClosestFacility:
                        funID = FunctionID.NetworkAnalyst3D_FindClosestFacility;
                        break;
                    case Instance3DType.FindConnectedElement:
                        funID = FunctionID.NetworkAnalyst3D_FindConnectedElement;
                        break;
                    case Instance3DType.FindLocation:
                        funID = FunctionID.NetworkAnalyst3D_FindLocation;
                        break;
                    case Instance3DType.FindMTSPPath:
                        funID = FunctionID.NetworkAnalyst3D_FindMTSPPath;
                        break;
                    case Instance3DType.FindPath:
                        funID = FunctionID.NetworkAnalyst3D_FindPath;
                        break;
                    case Instance3DType.FindServiceArea:
                        funID = FunctionID.NetworkAnalyst3D_FindServiceArea;
                        break;
                    case Instance3DType.FindTSPPath:
                        funID = FunctionID.NetworkAnalyst3D_FindTSPPath;
                        break;
                    case Instance3DType.TraceFindPath:
                        funID = FunctionID.NetworkAnalyst3D_TraceFindPath;
                        break;
                    case Instance3DType.TraceMulti:
                        funID = FunctionID.NetworkAnalyst3D_TraceMulti;
                        break;
                    case Instance3DType.TraceSingle:
                        funID = FunctionID.NetworkAnalyst3D_TraceSingle;
                        break;
                    default:
                        break;
                }

                return funID;
            }
        }

        #endregion

        #region 构造函数和初始化
        public NetInstance3D(NetLayer3D netLayer)
        {
            // The list must exist before Initialize and before any subclass code that adds
            // datasets to it. Setting IsChanged on the layer's environment marks the network
            // environment as changed each time an instance is created.
            this.m_inputDatasets = new List<DatasetVector>();
            this.m_netLayer = netLayer;
            this.m_netLayer.NetEnvironment.IsChanged = true;
            Initialize();
        }

        public NetInstance3D(NetInstance3D netInstance)
        {
            this.m_inputDatasets = new List<DatasetVector>();
            // Only the net layer is taken from the source instance; elements, parameters, result
            // and style are not copied, and Initialize builds new empty ones.
            this.m_netLayer = netInstance.NetLayer;
            this.m_netLayer.NetEnvironment.IsChanged = true;
            Initialize();
        }

        private void Initialize()
        {
            // Creates the fresh per-instance state. The element collection and the result output
            // get this instance as their owner, and the mark text style starts with a font height
            // of 4.
            this.m_name = string.Empty;
            this.m_netAnalystResult = new NetAnalystResult3D();
            this.m_networkParameter = new NetParameter3D();
            this.m_netElements = new NetElement3DCollection(this);
            this.m_activeNetElements = new List<NetElement3D>();
            this.m_tempDatasetNames = new Dictionary<Element3DType, string>();
            this.m_message = string.Empty;
            this.m_analystResultOutput = new AnalystResultOutput3D(this);
            this.m_markStyle = new TextStyle();
            this.m_markStyle.FontHeight = 4;
            this.m_percent = 0;

            // Ten fixed colours; GetColors takes the first N of them or builds a gradient across
            // all ten when more are needed.
            this.m_colors = new List<System.Drawing.Color>() { System.Drawing.Color.FromArgb(0, 186, 63),        //[1]0号  用于方案线0（starting）
                    System.Drawing.Color.FromArgb(255, 120, 0),       //[2]13号 用于终止点标记
                    System.Drawing.Color.FromArgb(0, 147, 221),       //[3]3100号 用于中间点标记
                    System.Drawing.Color.FromArgb(192, 80, 77),       //[4]3700号  用于障碍点标记
                    System.Drawing.Color.FromArgb(220, 192, 132),     //[5]128号   
                    System.Drawing.Color.FromArgb(179, 102, 205),     //[6]正常图层
                    System.Drawing.Color.FromArgb(140, 202, 164),     //[7]建议图层（无阻抗）
                    System.Drawing.Color.FromArgb(200, 133, 68),      //[8]建议图层（有阻抗）
                    System.Drawing.Color.FromArgb(252,106,236),       //[9]建议图层（其他）
                    System.Drawing.Color.FromArgb(180,180,0),         //[10]警告图层
                  };
        }
        #endregion 构造函数和初始化

        #region 分析相关
        /// <summary>
        /// Base hook that does nothing; a subclass creates its temporary datasets here and
        /// registers their names in m_tempDatasetNames.
        /// </summary>
        public virtual void CreateTempDatasets()
        {
        }

        /// <summary>
        /// The SaveResultDataset overloads are empty in this class; the protected Save*Dataset
        /// helpers below are what a subclass can use to carry them out.
        /// </summary>
        public virtual void SaveResultDataset(NetElement3DCollection elements, string datasetName)
        {
        }

        public virtual void SaveResultDataset(NetElement3DCollection elements, Datasource datasource, string datasetName)
        {

        }

        public virtual void SaveResultDataset(NetElement3DCollection elements, Datasource datasource, string datasetName, string statisticsField)
        {
        }

        /// <summary>
        /// 设置临时数据集的可再制状态
        /// </summary>
        /// <param name="isActived"></param>
        public void UpdateTempDatasets(bool isActived)
        {
            try
            {
                // Every registered dataset that still exists in the temporary datasource is added
                // to or cleared from the scene; a name whose dataset is gone gives null and is
                // skipped.
                foreach (KeyValuePair<Element3DType, string> pair in m_tempDatasetNames)
                {
                    DatasetVector datasetVector = this.GetTempDataset(pair.Key);
                    if (datasetVector != null)
                    {
                        if (isActived)
                        {
                            this.NetLayer.NetForm.AddLayer(datasetVector);
                        }
                        else
                        {
                            this.NetLayer.NetForm.ClearLayer(datasetVector);
                        }
                    }
                }

                // The scene is refreshed once after all layers change, not once per dataset.
                this.NetLayer.NetForm.Refresh();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 删除临时数据集计数据源
        /// </summary>
        public void DeleteTempDatasets()
        {
            try
            {
                // Nothing happens without a temporary datasource. For each registered name the
                // scene layer is cleared before the dataset is deleted, so no layer is left
                // pointing at a deleted dataset. The names themselves stay in m_tempDatasetNames;
                // Dispose clears them afterwards.
                if (m_netLayer.TempDatasource != null)
                {
                    foreach (KeyValuePair<Element3DType, string> pair in m_tempDatasetNames)
                    {
                        DatasetVector datasetVector = this.GetTempResultDataset(pair.Value);
                        m_netLayer.NetForm.ClearLayer(datasetVector);
                        m_netLayer.TempDatasource.Datasets.Delete(pair.Value);
                    }

                    // 如果临时数据集为空，删除临时数据源
                    if (m_netLayer.TempDatasource.Datasets.Count <= 0)
                    {
                        // Once no datasets are left, the whole temporary datasource is closed by
                        // its alias and the layer's reference is set to null, so the next
                        // temporary dataset needs a new datasource.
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
        /// 根据要素类型获取临时数据集
        /// </summary>
        /// <param name="type">要素类型</param>
        /// <returns>如果成功获取返回相应的结果，否则返回null</returns>
        public DatasetVector GetTempDataset(Element3DType type)
        {
            DatasetVector tempDataset = null;
            try
            {
                // An element type that has no registered name gives null rather than throwing; a
                // registered name whose dataset no longer exists gives null through
                // GetTempResultDataset.
                if (m_tempDatasetNames.ContainsKey(type))
                {
                    tempDataset = GetTempResultDataset(m_tempDatasetNames[type]);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return tempDataset;
        }

        /// <summary>
        ///  检查分析条件是否合法
        /// </summary>
        /// <returns>条件合法则为 true，否则为 false</returns>
        public virtual bool Check()
        {
            // The base check always fails; each analysis type overrides it with its own
            // conditions.
            return false;
        }

        //获取点击处的几何对象，优先获取有内点的对象
        public virtual NetworkQueryResult GetGeometryWithInnerPoint(Point3D center, double tolerance, NeededGeometryType neededGeometryType)
        {
            // Picks the single network geometry closest to a clicked point. Candidates come from a
            // spatial query around the point's X and Y within the tolerance; among them the one
            // with the smallest distance wins, ties going to the first found, and every losing
            // geometry is released straight away. The result owns the winning geometry; null means
            // nothing was within the tolerance or an exception was logged.
            NetworkQueryResult returnValue = null;
            try
            {
                string nodeIdField = this.NetLayer.NetEnvironment.NodeIDField;
                string edgeIDField = this.NetLayer.NetEnvironment.EdgeIDField;
                Geometry geo = null;
                int relatedID = -1;

                Recordset recordset = null;
                if (neededGeometryType == NeededGeometryType.Node || neededGeometryType == NeededGeometryType.All)
                {
                    Geometry geotemp = null;
                    double distance = double.MaxValue;
                    DatasetVector nodeDataset = NetworkAnalystHelper.GetDataset(m_netLayer.NetForm.GetNodeLayer<Layer3DDataset>()) as DatasetVector;
                    // The query uses only X and Y, so all nodes within the tolerance in plan view
                    // are candidates whatever their height.
                    recordset = nodeDataset.Query(new GeoPoint(center.X, center.Y), tolerance, CursorType.Static);//getGeom
                    if (recordset != null && recordset.RecordCount > 0)
                    {
                        while (!recordset.IsEOF)
                        {
                            geotemp = recordset.GetGeometry();
                            if (geo == null)
                            {
                                // GetDistance(Point3D, Point2D) compares the click, including its
                                // Z, against the node's inner point taken at Z = 0. For example, a
                                // click at (3, 4, 12) and a node at (0, 0) gives 13.
                                double tempDist = GetDistance(center, geotemp.InnerPoint);
                                if (tempDist < distance)
                                {
                                    distance = tempDist;
                                    geo = geotemp;
                                    relatedID = Convert.ToInt32(recordset.GetFieldValue(nodeIdField));
                                }
                                else
                                {
                                    CommonToolkit.ReleaseGeometry(ref geotemp);
                                }
                            }
                            else
                            {
                                double tempDist = GetDistance(center, geotemp.InnerPoint);
                                if (tempDist < distance)
                                {
                                    distance = tempDist;
                                    // The previous best is released only after the new candidate
                                    // has been confirmed closer. With nodes at distances 5 then 3,
                                    // the first is kept at 5, then released when the 3 arrives.
                                    CommonToolkit.ReleaseGeometry(ref geo);
                                    geo = geotemp;
                                    relatedID = Convert.ToInt32(recordset.GetFieldValue(nodeIdField));
                                }
                                else
                                {
                                    CommonToolkit.ReleaseGeometry(ref geotemp);
                                }
                            }
                            recordset.MoveNext();
                        }
                    }
                    else if (neededGeometryType == NeededGeometryType.All)
                    {
                        // Edges are searched only when the type is All and no node matched, so
                        // nodes take priority; the node recordset is released before the edge
                        // query reuses the variable.
                        CommonToolkit.ReleaseRecordset(ref recordset);
                        DatasetVector edgeDataset = NetworkAnalystHelper.GetDataset(m_netLayer.NetForm.ActiveNetLayer3D.Layer) as DatasetVector;
                        recordset = edgeDataset.Query(new GeoPoint(center.X, center.Y), tolerance, CursorType.Static);//GetGeom
                        if (recordset != null && recordset.RecordCount > 0)
                        {
                            while (!recordset.IsEOF)
                            {

                                geotemp = recordset.GetGeometry();
                                if (geo == null)
                                {
                                    // GetDistance3D measures to the nearest segment of the
                                    // polyline; a geometry that is not a GeoLine3D becomes null,
                                    // gives double.MaxValue and so is never picked.
                                    double tempDist = GetDistance3D(center, geotemp as GeoLine3D);
                                    if (tempDist < distance)
                                    {
                                        distance = tempDist;
                                        geo = geotemp;
                                        relatedID = Convert.ToInt32(recordset.GetFieldValue(edgeIDField));
                                    }
                                    else
                                    {
                                        CommonToolkit.ReleaseGeometry(ref geotemp);
                                    }
                                }
                                else
                                {
                                    double tempDist = GetDistance3D(center, geotemp as GeoLine3D);
                                    if (tempDist < distance)
                                    {
                                        distance = tempDist;
                                        CommonToolkit.ReleaseGeometry(ref geo);
                                        geo = geotemp;
                                        relatedID = Convert.ToInt32(recordset.GetFieldValue(edgeIDField));
                                    }
                                    else
                                    {
                                        CommonToolkit.ReleaseGeometry(ref geotemp);
                                    }
                                }
                                recordset.MoveNext();
                            }
                        }
                    }
                }
                else if (neededGeometryType == NeededGeometryType.Edge)
                {
                    // Edge-only search, used when the instance wants edges; it takes the same
                    // nearest-candidate path as the All fallback.
                    Geometry geotemp = null;
                    double distance = double.MaxValue;
                    DatasetVector edgeDataset = NetworkAnalystHelper.GetDataset(m_netLayer.NetForm.ActiveNetLayer3D.Layer) as DatasetVector;
                    recordset = edgeDataset.Query(new GeoPoint(center.X, center.Y), tolerance, CursorType.Static);//GetGeom
                    if (recordset != null && recordset.RecordCount > 0)
                    {
                        while (!recordset.IsEOF)
                        {

                            geotemp = recordset.GetGeometry();
                            if (geo == null)
                            {
                                double tempDist = GetDistance3D(center, geotemp as GeoLine3D);
                                if (tempDist < distance)
                                {
                                    distance = tempDist;
                                    geo = geotemp;
                                    relatedID = Convert.ToInt32(recordset.GetFieldValue(edgeIDField));
                                }
                                else
                                {
                                    CommonToolkit.ReleaseGeometry(ref geotemp);
                                }
                            }
                            else
                            {
                                double tempDist = GetDistance3D(center, geotemp as GeoLine3D);
                                if (tempDist < distance)
                                {
                                    distance = tempDist;
                                    CommonToolkit.ReleaseGeometry(ref geo);
                                    geo = geotemp;
                                    relatedID = Convert.ToInt32(recordset.GetFieldValue(edgeIDField));
                                }
                                else
                                {
                                    CommonToolkit.ReleaseGeometry(ref geotemp);
                                }
                            }
                            recordset.MoveNext();
                        }
                    }
                }

                // relatedID is the node or edge ID field value of the winner, read at the moment
                // it became the best.
                if (geo != null)
                {
                    returnValue = new NetworkQueryResult(geo, relatedID);
                }

                // The recordset is released on the normal path; the winning geometry is not, since
                // the returned result holds it.
                CommonToolkit.ReleaseRecordset(ref recordset);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return returnValue;
        }

        private double GetDistance3D(Point3D center, GeoLine3D line)
        {
            // Returns the smallest distance from the point to any segment of any part. A null line
            // or one with no parts gives double.MaxValue, and a part with a single vertex adds no
            // segment.
            double minDistance = double.MaxValue;
            try
            {
                if (line != null && line.PartCount > 0)
                {
                    for (int partIndex = 0; partIndex < line.PartCount; partIndex++)
                    {
                        Point3Ds vertices = line[partIndex];
                        int verticeCount = vertices.Count;

                        // Segments join consecutive vertices only, so a part with four vertices is
                        // checked as three segments and is not closed back to its first vertex.
                        for (int vertexIndex = 0; vertexIndex < verticeCount - 1; vertexIndex++)
                        {
                            double distance = Geometrist.DistanceToLineSegment(center, vertices[vertexIndex], vertices[vertexIndex + 1]);

                            if (distance < minDistance)
                            {
                                minDistance = distance;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return minDistance;
        }

        //根据当前实例类型、已有分析要素个数创建相应的网络要素
        public NetElement3D CreateNetElement(string caption, Element3DType elementType)
        {
            NetElement3D element = null;

            // The element is always created with this instance as owner, but it is added to
            // NetElements only when it has a real type; with None the caller gets a detached
            // element back.
            element = new NetElement3D(caption, this);
            if (elementType != Element3DType.None)
            {
                element.ElementType = elementType;
                this.m_netElements.Add(element);
            }

            return element;
        }

        //获取点击处的位置处理优先级类型，类型处理优先级结点，弧段，影响域，超级结点
        public virtual NeededGeometryType GetNeededGeometryType()
        {
            // Decides what a click may snap to. All is the default; the instance type and the type
            // of the first active element narrow it to nodes or edges.
            NeededGeometryType neededGeomType = NeededGeometryType.All;

            if (InstanceType == Instance3DType.FindClosestElement || InstanceType == Instance3DType.FindConnectedElement)
            {
                // These branches read ActiveElements[0], so for the closest-element,
                // connected-element and trace instance types at least one active element must
                // exist or an ArgumentOutOfRangeException is raised and not caught here.
                if (ActiveElements[0].ElementType == Element3DType.Event)
                {
                    neededGeomType = NeededGeometryType.Node;
                }
            }
            else if (InstanceType == Instance3DType.TraceFindPath || InstanceType == Instance3DType.TraceMulti || InstanceType == Instance3DType.TraceSingle)
            {
                if (ActiveElements[0].ElementType == Element3DType.BeginStop
                    || ActiveElements[0].ElementType == Element3DType.EndStop
                    || ActiveElements[0].ElementType == Element3DType.NodeStop)
                {
                    neededGeomType = NeededGeometryType.Node;
                }
                else if (ActiveElements[0].ElementType == Element3DType.BeginEdge
                    || ActiveElements[0].ElementType == Element3DType.EndEdge
                    || ActiveElements[0].ElementType == Element3DType.Edge)
                {
                    neededGeomType = NeededGeometryType.Edge;
                }
            }
            else if (InstanceType == Instance3DType.FindLocation)
            {
                // Location analysis always snaps to nodes, whatever element is active.
                neededGeomType = NeededGeometryType.Node;
            }
            return neededGeomType;
        }

        //根据鼠标单击获取要素
        public virtual NetElement3D CreateNetElement(NetElement3D parent, Point3D innerPoint, bool isGlobeScene, bool isEarthLongitudeLatitude)
        {
            NetElement3D element = null;
            try
            {
                // Turns a click into an element: it finds the nearest network node or edge, builds
                // a GeoPoint3D at the click and hands both to the virtual CreateNetElement
                // overload. It returns null when nothing is close enough, when the overload
                // returns null, or after a logged exception.
                NeededGeometryType neededGeoType = this.GetNeededGeometryType();
                DatasetVector netDataset = this.NetLayer.NetEnvironment.NetDataset;
                // The variable named nodeField starts as the edge ID field, which fits the default
                // edge search; the Node branch below swaps in the node dataset and node ID field.
                string nodeField = this.NetLayer.NetEnvironment.EdgeIDField;
                Network3DNearestQueryResult nearestResult = null;
                Point3D savePoint = innerPoint;

                if (neededGeoType == NeededGeometryType.Node)
                {
                    // Nodes are stored in the network dataset's child dataset, so a node search
                    // queries that dataset instead of the edge dataset.
                    netDataset = this.NetLayer.NetEnvironment.NetDataset.ChildDataset;
                    nodeField = this.NetLayer.NetEnvironment.NodeIDField;
                }
                else if (neededGeoType == NeededGeometryType.All)
                {
                    // For All, the nearest query is made with the final flag set to true and its
                    // result is rebuilt around the unmodified click point; if nothing is found,
                    // nearestResult stays null and no element is created.
                    Network3DNearestQueryResult tempResult = NetworkAnalystHelper.QueryNearest(netDataset, savePoint, NetLayer.NetEnvironment.Tolerance, isGlobeScene, isEarthLongitudeLatitude, false, nodeField, true);
                    if (tempResult != null)
                    {
                        nearestResult = new Network3DNearestQueryResult(tempResult.RelatedGeometry, tempResult.RelatedID, innerPoint);

                        // Projection is needed only in a globe scene when the caller reports
                        // longitude/latitude input and the network dataset is not itself in
                        // longitude/latitude; then the click's X and Y are converted forward into
                        // the dataset's coordinate system and Z is kept.
                        bool isPrjCoordSys = (netDataset.PrjCoordSys != null && netDataset.PrjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude);
                        if (isGlobeScene)
                        {
                            if (isEarthLongitudeLatitude && !isPrjCoordSys)
                            {
                                Point2Ds point2Ds = new Point2Ds();
                                Point2D point2d = new Point2D(innerPoint.X, innerPoint.Y);
                                point2Ds.Add(point2d);
                                CoordSysTranslator.Forward(point2Ds, netDataset.PrjCoordSys);
                                innerPoint = new Point3D(point2Ds[0].X, point2Ds[0].Y, innerPoint.Z);
                            }
                        }
                        // The click's height is replaced by the nearest network point's height, so
                        // the new element's point sits at the network's elevation rather than the
                        // picked screen height.
                        innerPoint.Z = tempResult.NearestPoint.Z;
                    }
                }

                if (neededGeoType != NeededGeometryType.All)
                {
                    // Node- and Edge-only searches query with the original click point and the
                    // final flag set to false.
                    nearestResult = NetworkAnalystHelper.QueryNearest(netDataset, savePoint, NetLayer.NetEnvironment.Tolerance, isGlobeScene, isEarthLongitudeLatitude, false, nodeField, false);
                }

                if (nearestResult != null && nearestResult.RelatedGeometry != null)
                {

                    GeoPoint3D newGeometry = null;
                    newGeometry = new GeoPoint3D(innerPoint);
                    // The overload receives the related geometry and its ID; both the new point
                    // and the related geometry are released right after it returns, so an override
                    // that keeps either must copy it.
                    element = CreateNetElement(parent, newGeometry, nearestResult.RelatedGeometry, nearestResult.RelatedID);

                    CommonToolkit.ReleaseGeometry(ref newGeometry);
                    Geometry geo = nearestResult.RelatedGeometry;
                    CommonToolkit.ReleaseGeometry(ref geo);
                }

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return element;
        }
        //创建网络分析要素
        public virtual NetElement3D CreateNetElement(NetElement3D parent, Geometry newGeometry, Geometry networkGeometry, int relatedID)
        {
            // Base overloads create nothing; each analysis type supplies its own element
            // construction.
            return null;
        }

        public virtual NetElement3D CreateNetElement(NetElement3D parent, Geometry newGeometry, Geometry networkGeometry)
        {
            return null;
        }

        /// <summary>
        /// 显示分析结果
        /// </summary>
        /// <param name="netForm"></param>
        public virtual void ShowResult(NetForm netForm)
        {
        }

        /// <summary>
        /// 获取数据集中要素类型
        /// </summary>
        /// <param name="dataset"></param>
        /// <returns></returns>
        public Element3DType GetElementTypeByDataset(Dataset dataset)
        {
            Element3DType elementType = Element3DType.None;

            // Compares the dataset with the temporary dataset of every element type; when two
            // types share one dataset the later enum value wins, and a dataset that matches none
            // gives None. The dataset argument must not be null.
            Array elementTypes = Enum.GetValues(typeof(Element3DType));

            foreach (Element3DType type in elementTypes)
            {
                if (dataset.Equals(GetTempDataset(type)))
                {
                    elementType = type;
                }
            }

            return elementType;
        }

        /// <summary>
        /// 删除临时数据集里的一条或一组记录
        /// </summary>
        /// <param name="element">节点要素</param>
        public virtual void RemoveGeometry(NetElement3D element)
        {
            Recordset recordset = null;
            try
            {
                // A child element's record lives in its parent's temporary dataset; an element
                // with no parent is a root, and its whole dataset is emptied.
                if (element.Parent != null)
                {
                    DatasetVector netResult = null;
                    netResult = this.GetTempDataset(element.Parent.ElementType);
                    if (netResult != null)
                    {
                        recordset = netResult.GetRecordset(false, CursorType.Dynamic);
                    }
                    if (recordset != null && recordset.RecordCount > 0)
                    {
                        // Under the result root (except for service area) the records are grouped
                        // by the Type text written by AddRecordToTempDataset, so removing a result
                        // child deletes every record whose Type equals the element's type name.
                        if (element.Parent.ElementType == Element3DType.ResultRoot && InstanceType != Instance3DType.FindServiceArea)
                        {
                            recordset.MoveFirst();
                            while (!recordset.IsEOF)
                            {
                                // The cursor moves with MoveNext only when a record is kept; after
                                // a Delete the loop checks the same position again.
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
                            // Other children are removed as a single record by SMID, when the
                            // seek finds it.
                            if (recordset.SeekID(element.ID))
                            {
                                // Update commits the single-record delete on the dynamic cursor.
                                recordset.Delete();
                                recordset.Update();
                            }

                        }
                    }
                }
                else
                {
                    DatasetVector datasetTemp = null;
                    datasetTemp = this.GetTempDataset(element.ElementType);
                    if (datasetTemp != null)
                    {
                        recordset = datasetTemp.GetRecordset(false, CursorType.Dynamic);
                        if (recordset != null && recordset.RecordCount > 0)
                        {
                            // A root element removes every record of its dataset, leaving the
                            // dataset itself in place.
                            recordset.DeleteAll();
                        }
                    }
                }

                // The scene layer showing the edited dataset is told to reload so the removal
                // becomes visible.
                if (recordset != null && m_netLayer != null && m_netLayer.NetForm != null)
                {
                    IFormScene formScene = m_netLayer.NetForm.Form as IFormScene;
                    // Control.Invoke runs the lambda synchronously on the scene control's thread,
                    // so recordset.Dataset is read before the finally block releases the
                    // recordset.
                    formScene.SceneControl.Invoke(new Action<Dataset>((dataset) =>
                    {
                        Layer3D layer = NetworkAnalystHelper.GetLayer(formScene.SceneControl.Scene, dataset); if (layer != null) { layer.UpdateData(); } return;
                    }), recordset.Dataset);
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
        /// 设置几何对象的显示风格
        /// </summary>
        /// <param name="style">几何对象显示风格</param>
        public void SetGeometryStyle(DatasetVector dataset, GeoStyle3D style)
        {
            // Applies one 3D style to every record of a dataset. Nothing happens for a null
            // dataset or style, a read-only recordset, or an empty one.
            if (dataset != null && style != null)
            {
                Recordset recordset = null;
                try
                {
                    recordset = dataset.GetRecordset(false, CursorType.Dynamic);
                    if (recordset != null && !recordset.IsReadOnly && recordset.RecordCount > 0)
                    {
                        // Batch mode, when the recordset offers it, groups the writes up to
                        // _Toolkit.MaxRecordCount records; without it each record is saved by its
                        // own Update.
                        recordset.Edit();
                        if (recordset.Batch != null)
                        {
                            recordset.Batch.MaxRecordCount = _Toolkit.MaxRecordCount;
                            recordset.Batch.Begin();
                        }
                        recordset.MoveFirst();
                        Geometry3D geometry3d = null;
                        Geometry geo = null;
                        while (!recordset.IsEOF)
                        {
                            geo = recordset.GetGeometry();

                            // For a compound, the style goes on the first part only, which
                            // GetShownGeometry uses for the marked geometry, leaving the text
                            // label in the second part untouched.
                            if (geo.Type == GeometryType.GeoCompound)
                            {
                                GeoCompound geoCompound = geo as GeoCompound;
                                if (geoCompound.PartCount > 0)
                                {
                                    geometry3d = geoCompound[0] as Geometry3D;
                                }
                            }
                            else
                            {
                                geometry3d = geo as Geometry3D;
                            }


                            if (geometry3d != null)
                            {
                                // The record is written back only when a 3D part was found to
                                // restyle.
                                geometry3d.Style3D = style;
                                recordset.SetGeometry(geo);
                                if (recordset.Batch == null)
                                {
                                    recordset.Update();
                                }
                            }

                            if (geo != null)
                            {
                                // Each record's geometry is disposed after SetGeometry, so no
                                // geometry outlives its loop pass.
                                geo.Dispose();
                                geo = null;
                            }

                            recordset.MoveNext();
                        }
                        // Flushes whatever the batch still holds after the last record.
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
        /// Restyles every record while keeping part of each record's own style. With BorderColor
        /// the record's current line colour is copied into geoStyle and then geoStyle becomes the
        /// record's style, so the record keeps its line colour and takes the rest of geoStyle; with
        /// any other colour type only the fill symbol ID is copied. geoStyle itself is changed by
        /// the BorderColor case.
        /// </summary>
        public void SetGeometryStyleWithOutColor(DatasetVector dataset, GeoStyle geoStyle, GeoStyleColorType colorType)
        {
            Recordset recordset = null;

            try
            {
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

                        // As in SetGeometryStyle, a compound's first part carries the style; a
                        // compound with no parts is written back unchanged.
                        if (geo.Type == GeometryType.GeoCompound)
                        {
                            GeoCompound geoCompound = geo as GeoCompound;
                            if (geoCompound.PartCount > 0)
                            {
                                if (colorType == GeoStyleColorType.BorderColor)
                                {
                                    geoStyle.LineColor = geoCompound[0].Style.LineColor;
                                    geoCompound[0].Style = geoStyle;
                                }
                                else
                                {
                                    geoCompound[0].Style.FillSymbolID = geoStyle.FillSymbolID;
                                }
                            }
                        }
                        else
                        {
                            if (colorType == GeoStyleColorType.BorderColor)
                            {
                                geoStyle.LineColor = geo.Style.LineColor;
                                geo.Style = geoStyle;
                            }
                            else
                            {
                                geo.Style.FillSymbolID = geoStyle.FillSymbolID;
                            }

                        }

                        // Edit is called for each record here, before SetGeometry, and Update is
                        // needed only when no batch is active.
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
        /// 设置满足查询条件的几何对象的显示风格
        /// </summary>
        /// <param name="style">几何对象显示风格</param>
        public void SetGeometryStyle(DatasetVector dataset, ElementType elementType, GeoStyle3D style)
        {
            if (style != null && dataset != null)
            {
                // The filter matches the Type text field against the enum name, for example Type =
                // 'Node' for a value named Node, so it affects only records written with that type
                // name.
                string filter = "Type = '" + elementType + "'";
                Recordset recordset = null;
                try
                {
                    recordset = dataset.Query(filter, CursorType.Dynamic);
                    if (recordset != null && recordset.RecordCount > 0 && !recordset.IsReadOnly)
                    {
                        recordset.Edit();
                        if (recordset.Batch != null)
                        {
                            recordset.Batch.MaxRecordCount = _Toolkit.MaxRecordCount;
                            recordset.Batch.Begin();
                        }
                        recordset.MoveFirst();
                        Geometry3D geometry3d = null;
                        Geometry geo = null;
                        while (!recordset.IsEOF)
                        {
                            geo = recordset.GetGeometry();

                            if (geo.Type == GeometryType.GeoCompound)
                            {
                                GeoCompound geoCompound = geo as GeoCompound;
                                if (geoCompound.PartCount > 0)
                                {
                                    geometry3d = geoCompound[0] as Geometry3D;
                                }
                            }
                            else
                            {
                                geometry3d = geo as Geometry3D;
                            }

                            // Unlike the overload without a type, the record is written back even
                            // when no 3D part was found, in which case it is saved unchanged.
                            if (geometry3d != null)
                            {
                                geometry3d.Style3D = style;
                            }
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
                        // This method opens a batch without checking that one exists, so it
                        // expects the recordset to support batch mode.
                        recordset.Batch.MaxRecordCount = _Toolkit.MaxRecordCount;
                        recordset.Batch.Begin();
                        recordset.MoveFirst();
                        while (!recordset.IsEOF)
                        {
                            Geometry geo = recordset.GetGeometry();
                            if (geo.Type == GeometryType.GeoCompound)
                            {
                                GeoCompound geoCompound = geo as GeoCompound;
                                // Only compounds built like GetShownGeometry's output, with the
                                // text label as the second part, have their label restyled; other
                                // records are written back unchanged.
                                if (geoCompound.PartCount > 1 && geoCompound[1].Type == GeometryType.GeoText3D)
                                {
                                    GeoText3D geoText = geoCompound[1] as GeoText3D;
                                    geoText.TextStyle = style;
                                }
                            }
                            recordset.Edit();
                            recordset.SetGeometry(geo);
                            if (geo != null)
                            {
                                geo.Dispose();
                                geo = null;
                            }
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
        //通过要素填充可视区域
        public virtual void FillSelectionByElement(SuperMap.Realspace.Selection3D selection, NetElement3D element)
        {
            // A negative ID means the element has no record in the dataset, so nothing is added to
            // the selection.
            if (element.ID >= 0)
            {
                selection.Add(element.ID);
            }
        }

        public virtual NetAnalystResult3D Run(bool isTransprotation, bool isCustomInstance)
        {
            // Executes the analysis as a fixed chain. Any step returning false prints the
            // String_Run_Excute message with this instance's name, logs a failed use of the
            // function and returns null; success returns Result.
            string message = "";
            m_message = string.Empty;
            try
            {
                // The usage log brackets the run: FunctionStart here, then exactly one of
                // FunctionFailed or FunctionSuccess unless an exception interrupts it.
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID);

                // Timing starts before the model loads, so TotalTime covers loading, setup and
                // execution but not saving.
                DateTime dateTimeFrom = DateTime.Now;
                if (!LoadModel(isTransprotation, isCustomInstance, FunctionID))
                {
                    message = string.Format(NetworkAnalystResources.String_Run_Excute, this.m_name);
                    Application.ActiveApplication.Output.Output(message);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID);
                    return null;
                }

                // The return value of ClearOldResult is ignored; a failed cleanup does not stop
                // the run.
                this.ClearOldResult(FunctionID);
                // SetBarriesParameter runs only if SetDataAndParameter succeeded, because the ||
                // short-circuits; barrier points are thus set after the main data and parameters.
                if (!SetDataAndParameter(FunctionID) || !SetBarriesParameter(FunctionID))
                {
                    message = string.Format(NetworkAnalystResources.String_Run_Excute, this.m_name);
                    Application.ActiveApplication.Output.Output(message);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID);
                    return null;
                }

                if (!Excute(FunctionID))
                {
                    message = string.Format(NetworkAnalystResources.String_Run_Excute, this.m_name);
                    Application.ActiveApplication.Output.Output(message);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID);
                    return null;
                }

                // Seconds as a double; a run taking a second and a half stores 1.5, which
                // OutputCost prints.
                Result.TotalTime = (DateTime.Now - dateTimeFrom).TotalSeconds;

                if (!SaveResult(FunctionID))
                {
                    message = string.Format(NetworkAnalystResources.String_Run_Excute, this.m_name);
                    Application.ActiveApplication.Output.Output(message);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID);
                    return null;
                }

                // A step may leave a note in m_message; it is printed only when the whole chain
                // has succeeded.
                if (!m_message.Equals(string.Empty))
                {
                    message = m_message;
                    Application.ActiveApplication.Output.Output(message);
                }

                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID);
            }
            catch (System.Exception ex)
            {
                // After an exception the failure counter is not called and the method goes on to
                // return Result rather than null.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID);
            }
            finally
            {
                // Always reports 100 percent when done, whether the run succeeded, failed or
                // threw, so a progress display can close.
                OnStepped(this, new SteppedEventArgs(100, new TimeSpan(0, 0, 0, 0, 0), "", "", ""));
            }
            return Result;
        }

        #region 私有函数
        /// <summary>
        /// 2D counterpart of GetDistance3D: the smallest distance from the point to any segment of
        /// any part, or double.MaxValue for a null or empty line.
        /// </summary>
        private double GetDistance(Point2D from, GeoLine line)
        {
            double minDistance = double.MaxValue;
            try
            {
                if (line != null && line.PartCount > 0)
                {
                    for (int j = 0; j < line.PartCount; j++)
                    {
                        Point2Ds vertices = line[j];
                        int verticeCount = vertices.Count;

                        for (int i = 0; i < verticeCount - 1; i++)
                        {
                            double distance = Geometrist.DistanceToLineSegment(from, vertices[i], vertices[i + 1]);

                            if (distance < minDistance)
                            {
                                minDistance = distance;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return minDistance;
        }

        private double GetDistance(Point2D from, Point2D to)
        {
            double dis = 0;
            try
            {
                // Plain Euclidean distance: (0, 0) to (3, 4) gives 5.
                dis = Math.Sqrt(Math.Pow(from.X - to.X, 2) + Math.Pow(from.Y - to.Y, 2));
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return dis;
        }

        private double GetDistance(Point3D from, Point2D to)
        {
            double dis = 0;
            try
            {
                // The 2D target is treated as lying at Z = 0, so the click's height adds to the
                // distance: (3, 4, 12) to (0, 0) gives 13.
                dis = Math.Sqrt(Math.Pow(from.X - to.X, 2) + Math.Pow(from.Y - to.Y, 2) + Math.Pow(from.Z - 0, 2));
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return dis;
        }

        protected virtual void OutputCost()
        {
            // Weights holds one cost per route, and their sum is reported together with the
            // instance name and run time.
            double[] costs = this.Result.TransportationAnalystResult.Weights;
            int resultCount = costs.Length;
            double totalCost = 0.0;

            string resultItemIDInformation = "";
            int i; string resultCostInformation;
            for (i = 0; i < resultCount; i++)
            {
                // Per-route lines are written only when there is more than one route. Each uses
                // the caption of the matching child under the element keyed by
                // String_AnalstResult, so that element must have at least as many children as
                // there are routes.
                if (resultCount > 1)
                {
                    resultCostInformation = this.NetElements[NetworkAnalystResources.String_AnalstResult].NetElements[i].Caption;
                    resultItemIDInformation += string.Format(resultCostInformation + NetworkAnalystResources.String_Cost, costs[i]);
                    if (i < resultCount - 1)
                        resultItemIDInformation += "\n";

                }
                totalCost += costs[i];
            }

            // Weights of 2.5 and 4 give a total of 6.5 followed by two per-route lines; with a
            // single route only the summary line is printed, and with no routes the total is 0.
            string result = string.Format(NetworkAnalystResources.String_InstanceCost, Name, (totalCost), this.Result.TotalTime);

            if (resultCount > 1)
                result += "\n";
            result += resultItemIDInformation;

            Application.ActiveApplication.Output.Output(result);
        }

        /// <summary>
        /// 获取指定个数的颜色数组
        /// </summary>
        /// <param name="count">颜色点个数</param>
        /// <returns>颜色数组</returns>
        /// <remarks>  如果参数 <c>count</c>  小于或等于10， 则从10种预设颜色中选取相应个数的颜色构成颜色数组；
        ///            如果参数 <c>count</c>  大于10， 则使用10种预设颜色生成指定个数的颜色数组。
        /// </remarks>
        protected Colors GetColors(int count)
        {
            Colors colors = null;
            try
            {
                // Up to ten colours are taken in preset order, so a count of 3 gives the first
                // three and 0 gives an empty set; more than ten are spread as a gradient through
                // all ten presets.
                if (count <= m_colors.Count)
                {
                    colors = new Colors();
                    for (int i = 0; i < count; i++)
                    {
                        colors.Add(m_colors[i]);
                    }
                }
                else
                {
                    // If the gradient call throws, the exception is logged and null is returned.
                    colors = Colors.MakeGradient(count, m_colors.ToArray());
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return colors;
        }
        #endregion

        #region  保存结果数据集
        //保存路由结果数据集
        protected void SaveRouteDataset(NetElement3DCollection elements, Datasource datasource, string datasetName, string statisticsField)
        {
            try
            {
                // Nothing is saved for an empty element collection or a null datasource; the
                // finally block still reports 100 percent.
                if (elements.Count > 0 && datasource != null)
                {
                    // The statistics column is named by prefixing S_ to the source field, so a
                    // source field called Width becomes S_Width.
                    string sField = "S_" + statisticsField;
                    // 创建存储路由的数据集
                    DatasetVectorInfo info = new DatasetVectorInfo();
                    // The requested name is adjusted to one the datasource does not use yet, so an
                    // existing dataset is never overwritten.
                    info.Name = datasource.Datasets.GetAvailableDatasetName(datasetName);
                    info.Type = DatasetType.Line3D;

                    DatasetVector dataset = null;
                    dataset = InvokeCreateDataset(datasource, info);

                    if (dataset != null)
                    {
                        // The new dataset takes the projection of the network layer's dataset so
                        // the saved routes line up with the network.
                        dataset.PrjCoordSys = (NetLayer.Layer as Layer3DDataset).Dataset.PrjCoordSys;
                        dataset.FieldInfos.Add(new FieldInfo("Route_ID", FieldType.Int32));
                        dataset.FieldInfos.Add(new FieldInfo("Route_Name", FieldType.Text));
                        dataset.FieldInfos.Add(new FieldInfo("Cost", FieldType.Double));

                        // 判断统计字段是否有效,以及当道数据集中字段重复
                        if (statisticsField != string.Empty)
                        {
                            // The statistics column is added only when a field is requested and no
                            // existing field already has that caption.
                            bool fieldExists = false;
                            foreach (FieldInfo existingField in dataset.FieldInfos)
                            {
                                if (existingField.Caption.Equals(sField))
                                {
                                    fieldExists = true;
                                    break;
                                }
                            }

                            if (fieldExists == false)
                            {
                                dataset.FieldInfos.Add(new FieldInfo(sField, FieldType.Double));
                            }
                        }

                        Recordset recordset = null;

                        recordset = dataset.GetRecordset(true, CursorType.Dynamic);
                        // The batch is sized to the number of elements, so all routes are
                        // committed together by the final Batch.Update.
                        recordset.Batch.MaxRecordCount = elements.Count;
                        recordset.Batch.Begin();
                        int index = 0, totalCount = elements.Count;
                        foreach (NetElement3D element in elements)
                        {
                            index++;

                            Dictionary<string, object> value = new Dictionary<string, object>();
                            GeoLine3D geo = element.Geometry as GeoLine3D;
                            // Elements whose geometry is not a 3D line are skipped, but they still
                            // count toward index, so the percentage keeps moving.
                            if (geo != null)
                            {
                                // The prorated statistic is computed for every saved route but
                                // written only when a field was requested.
                                double statisticValue = GetStatisticValue(element.Index, statisticsField);

                                value.Add("Route_ID", element.ID);
                                value.Add("Route_Name", element.Caption);
                                value.Add("Cost", element.Cost);
                                if (statisticsField != string.Empty)
                                {
                                    value.Add(sField, statisticValue);
                                }

                                recordset.AddNew(geo, value);

                                CommonToolkit.ReleaseGeometry(ref geo);

                                // Integer percentage of elements done: the 3rd of 4 routes reports
                                // 75.
                                int percent = 100 * index / totalCount;
                                string strIndex = "(" + index.ToString() + "/" + totalCount.ToString() + ")";
                                SteppedEventArgs e = new SteppedEventArgs(percent, new TimeSpan(0, 0, 0, 0, 0), NetworkAnalystResources.String_SaveResultToDataset, NetworkAnalystResources.String_ResultSaving + element.Caption + "..." + strIndex, "");
                                OnStepped(this, e);
                                if (e.Cancel)
                                {
                                    // Cancelling returns before Batch.Update, so the records of
                                    // this batch are not committed.
                                    return;
                                }
                            }
                        }
                        recordset.Batch.Update();
                        dataset.ComputeBounds();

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
                // Reports 100 percent on every exit, including cancel, failure and an empty input.
                OnStepped(this, new SteppedEventArgs(100, new TimeSpan(0, 0, 0, 0, 0), "", "", ""));
            }
        }

        // 响应ribbon操作
        internal DatasetVector InvokeCreateDataset(Datasource datasource, DatasetVectorInfo datasetInfo)
        {
            DatasetVector dataset = null;
            try
            {
                // Dataset creation is sent to the main form's thread when called from another
                // thread. A missing main form, a null argument or any exception leaves the result
                // null, and callers treat null as a failed save.
                Form mainForm = Application.ActiveApplication.MainForm as Form;
                if (mainForm != null && datasource != null && datasetInfo != null)
                {
                    if (mainForm.InvokeRequired)
                    {
                        // Control.Invoke blocks until the lambda has run, so dataset is assigned
                        // before this method returns.
                        mainForm.Invoke(new Action<Datasource, DatasetVectorInfo>((Datasource ds, DatasetVectorInfo info) => { dataset = ds.Datasets.Create(info); return; }), datasource, datasetInfo);
                    }
                    else
                    {
                        dataset = datasource.Datasets.Create(datasetInfo);
                    }
                }
            }
            catch
            {
            }
            return dataset;
        }

        // 响应ribbon操作
        internal void InvokeDeleteDataset(Datasource datasource, string datasetName)
        {
            try
            {
                // Same thread handling as InvokeCreateDataset; a missing form, null datasource,
                // empty name or any exception means nothing is deleted and no error is reported.
                Form mainForm = Application.ActiveApplication.MainForm as Form;
                if (mainForm != null && datasource != null && !string.IsNullOrEmpty(datasetName))
                {
                    if (mainForm.InvokeRequired)
                    {
                        mainForm.Invoke(new Action<Datasource, string>((Datasource ds, string name) => { ds.Datasets.Delete(name); return; }), datasource, datasetName);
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

        //保存点要素数据集
        internal void SavePointDataset(NetElement3DCollection elements, Datasource datasource, string datasetName, int totalPercent)
        {
            Recordset resultRecordset = null;
            Recordset recordset = null;
            DatasetVector datasetVector = null;
            bool cancel = false;
            try
            {
                // Copies the nodes found by the analysis into a new 3D point dataset. The node
                // layer's attribute fields are copied, system fields excepted, plus a fresh node
                // ID column; a node is written only when its SMID appears in the custom facility
                // result's NodeSMIDs.
                if (elements.Count > 0 && datasource != null)
                {
                    // The node layer's dataset supplies both the field layout and the source
                    // records.
                    DatasetVector inputDataset = ((NetLayer.NetForm.GetNodeLayer<Layer3D>() as Layer3DDataset).Dataset as DatasetVector);

                    // 创建存储要素的数据集
                    DatasetVectorInfo info = new DatasetVectorInfo();
                    info.Name = datasource.Datasets.GetAvailableDatasetName(datasetName);
                    info.Type = DatasetType.Point3D;

                    datasetVector = InvokeCreateDataset(datasource, info);
                    if (datasetVector != null)
                    {
                        datasetVector.PrjCoordSys = (NetLayer.Layer as Layer3DDataset).Dataset.PrjCoordSys;
                        // Fields whose caption starts with sm in any case are treated as system
                        // fields and not copied; the others are added once each.
                        foreach (FieldInfo field in inputDataset.FieldInfos)
                        {
                            bool fieldExists = false;
                            foreach (FieldInfo existingField in datasetVector.FieldInfos)
                            {
                                if (existingField.Caption.Equals(field.Caption))
                                {
                                    fieldExists = true;
                                    break;
                                }
                            }
                            //  去掉原始节点数据集的系统字段而添加nodeid字段
                            if (fieldExists == false && !field.Caption.Substring(0, 2).ToLower().Equals("sm"))
                            {
                                FieldInfo tempFieldInfo = new FieldInfo(field.Caption, field.Type);
                                datasetVector.FieldInfos.Add(tempFieldInfo);
                            }
                        }

                        // 查找可以使用的nodeid字段
                        string nodeIDField = datasetVector.GetAvailableFieldName("NODEID");
                        // 创建nodeid字段
                        datasetVector.FieldInfos.Add(new FieldInfo(nodeIDField, FieldType.Int32));

                        // 查找数据集中字段交集和新创建的字段
                        recordset = inputDataset.GetRecordset(false, CursorType.Static);
                        // The source cursor is static and read-only, while the result cursor is
                        // dynamic so records can be appended.
                        resultRecordset = datasetVector.GetRecordset(true, CursorType.Dynamic);

                        resultRecordset.Batch.MaxRecordCount = recordset.RecordCount;
                        resultRecordset.Batch.Begin();

                        int precent = 0, index = 0;
                        // Every source record is scanned once per element, so totalCount is
                        // elements × records; 2 elements over 10 nodes gives 20 steps.
                        int totalCount = elements.Count * recordset.RecordCount;
                        foreach (NetElement3D tempElement in elements)
                        {
                            // The source cursor is rewound for each element, since the previous
                            // pass left it at the end.
                            recordset.MoveFirst();
                            while (!recordset.IsEOF)
                            {
                                index++;
                                Dictionary<string, object> value = new Dictionary<string, object>();
                                // The system node ID is saved in the new column so each saved
                                // point can be traced back to its node.
                                int id = recordset.GetInt32("SMNODEID");
                                value.Add(nodeIDField, id);
                                foreach (FieldInfo fieldInfo in inputDataset.FieldInfos)
                                {
                                    if (!fieldInfo.Caption.Substring(0, 2).ToLower().Equals("sm"))
                                    {
                                        value.Add(fieldInfo.Caption, recordset.GetFieldValue(fieldInfo.Caption));
                                    }
                                }
                                // 将符合要素对象的几何实例添加到数据集                              
                                if (Result.CustomFacilityAnalystResult != null)
                                {
                                    // A node is written only when its SMID is in NodeSMIDs, which
                                    // AddRecordToTempDataset fills. Without a custom facility
                                    // result nothing is written, though progress still advances.
                                    int recordSMID = recordset.GetInt32("SMID");
                                    for (int i = 0; i < (Result.CustomFacilityAnalystResult.NodeSMIDs.Length); i++)
                                    {
                                        if (recordSMID == Result.CustomFacilityAnalystResult.NodeSMIDs[i])
                                        {
                                            resultRecordset.AddNew(recordset.GetGeometry(), value);
                                            break;
                                        }
                                    }
                                }

                                // This save's share is scaled to totalPercent and added to the
                                // running offset: with totalPercent 50 and 20 steps, step 10 adds
                                // 25 to m_percent.
                                precent = totalPercent * index / totalCount;
                                precent = m_percent + precent;

                                SteppedEventArgs e = new SteppedEventArgs(precent, new TimeSpan(0, 0, 0, 0, 0), NetworkAnalystResources.String_SaveResultToDataset, NetworkAnalystResources.String_ResultSaving + tempElement.Caption + "...", "");
                                OnStepped(this, e);
                                if (e.Cancel)
                                {
                                    // Cancel leaves both loops; the batch is not committed and the
                                    // finally block deletes the new dataset.
                                    cancel = true;
                                    break;
                                }

                                if (index == totalCount)
                                {
                                    m_percent += precent;
                                }
                                recordset.MoveNext();
                            }

                            if (cancel)
                            {
                                break;
                            }
                        }
                        // Committing and computing bounds happen only when the run was not
                        // cancelled, so the dataset's extent covers the saved points.
                        if (resultRecordset != null && !cancel)
                        {
                            resultRecordset.Batch.Update();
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
                OnStepped(this, new SteppedEventArgs(100, new TimeSpan(0, 0, 0, 0, 0), "", "", ""));
            }
            finally
            {
                CommonToolkit.ReleaseRecordset(ref resultRecordset);
                CommonToolkit.ReleaseRecordset(ref recordset);
                // The recordsets are released before the cancelled dataset is deleted, so no open
                // recordset still refers to it.
                if (cancel && datasetVector != null)
                {
                    InvokeDeleteDataset(datasetVector.Datasource, datasetVector.Name);
                }
            }
        }

        //保存线要素数据集
        internal void SaveLineDataset(NetElement3DCollection elements, Datasource datasource, string datasetName, int totalPercent)
        {
            DatasetVector datasetVector = null;
            Recordset resultRecordset = null;
            Recordset recordset = null;
            bool cancel = false;
            try
            {
                // Edge counterpart of SavePointDataset: it copies the edges whose SMID is in
                // EdgeSMIDs from the network layer's dataset into a new 3D line dataset, with the
                // non-system fields and a fresh edge ID column.
                if (elements.Count > 0 && datasource != null)
                {
                    // 创建存储要素的数据集
                    DatasetVector inputDataset = ((NetLayer.Layer as Layer3DDataset).Dataset as DatasetVector);
                    DatasetVectorInfo info = new DatasetVectorInfo();
                    info.Name = datasource.Datasets.GetAvailableDatasetName(datasetName);
                    info.Type = DatasetType.Line3D;

                    datasetVector = InvokeCreateDataset(datasource, info);

                    if (datasetVector != null)
                    {
                        // The new dataset uses the same projection as the network layer's dataset
                        // so saved edges overlay the network.
                        datasetVector.PrjCoordSys = (NetLayer.Layer as Layer3DDataset).Dataset.PrjCoordSys;
                        foreach (FieldInfo field in inputDataset.FieldInfos)
                        {
                            bool fieldExists = false;
                            foreach (FieldInfo existingField in datasetVector.FieldInfos)
                            {
                                if (existingField.Caption.Equals(field.Caption))
                                {
                                    fieldExists = true;
                                    break;
                                }
                            }
                            //  去掉原始弧段数据集的系统字段而添加edgeid字段
                            if (fieldExists == false && !field.Caption.Substring(0, 2).ToLower().Equals("sm"))
                            {
                                FieldInfo tempFieldInfo = new FieldInfo(field.Caption, field.Type);
                                datasetVector.FieldInfos.Add(tempFieldInfo);
                            }
                        }

                        // 查找可以使用的edgeid字段
                        string edgeIDField = datasetVector.GetAvailableFieldName("EDGEID");
                        // 创建edgeid字段
                        datasetVector.FieldInfos.Add(new FieldInfo(edgeIDField, FieldType.Int32));

                        // 查找数据集中字段交集和新创建的字段
                        recordset = inputDataset.GetRecordset(false, CursorType.Static);
                        resultRecordset = datasetVector.GetRecordset(true, CursorType.Dynamic);

                        resultRecordset.Batch.MaxRecordCount = recordset.RecordCount;
                        resultRecordset.Batch.Begin();

                        int precent = 0, index = 0;
                        // As for points, the progress total is elements × edge records, because
                        // every element rescans all edges.
                        int totalCount = elements.Count * recordset.RecordCount;
                        foreach (NetElement3D tempElement in elements)
                        {
                            recordset.MoveFirst();
                            while (!recordset.IsEOF)
                            {
                                index++;
                                // 将要素对象的边id，边长，花费赋值
                                Dictionary<string, object> value = new Dictionary<string, object>();
                                // The system edge ID goes into the new column named by
                                // GetAvailableFieldName, which avoids a clash with a copied field.
                                int id = recordset.GetInt32("SMEDGEID");
                                value.Add(edgeIDField, id);
                                foreach (FieldInfo fieldInfo in inputDataset.FieldInfos)
                                {
                                    if (!fieldInfo.Caption.Substring(0, 2).ToLower().Equals("sm"))
                                    {
                                        value.Add(fieldInfo.Caption, recordset.GetFieldValue(fieldInfo.Caption));
                                    }
                                }
                                // 将满足相应条件的几何实例添加到数据集
                                if (Result.CustomFacilityAnalystResult != null)
                                {
                                    // An edge is written only when its SMID appears in EdgeSMIDs;
                                    // without a custom facility result no edges are written.
                                    int recordSMID = recordset.GetInt32("SMID");
                                    for (int i = 0; i < (Result.CustomFacilityAnalystResult.EdgeSMIDs.Length); i++)
                                    {
                                        if (recordSMID == Result.CustomFacilityAnalystResult.EdgeSMIDs[i])
                                        {
                                            resultRecordset.AddNew(recordset.GetGeometry(), value);
                                            break;
                                        }
                                    }
                                }

                                precent = totalPercent * index / totalCount;
                                precent = m_percent + precent;

                                SteppedEventArgs e = new SteppedEventArgs(precent, new TimeSpan(0, 0, 0, 0, 0), NetworkAnalystResources.String_SaveResultToDataset, NetworkAnalystResources.String_ResultSaving + tempElement.Caption + "...", "");
                                OnStepped(this, e);

                                if (e.Cancel)
                                {
                                    cancel = true;
                                    break;
                                }

                                if (index == totalCount)
                                {
                                    m_percent += precent;
                                }

                                recordset.MoveNext();
                            }

                            if (cancel)
                            {
                                break;
                            }

                        }
                        if (resultRecordset != null)
                        {
                            if (!cancel)
                            {
                                resultRecordset.Batch.Update();
                                datasetVector.ComputeBounds();
                            }
                            else
                            {
                                // On cancel the pending batch is discarded before the finally
                                // block deletes the dataset.
                                resultRecordset.Batch.Cancel();
                            }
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
                OnStepped(this, new SteppedEventArgs(100, new TimeSpan(0, 0, 0, 0, 0), "", "", ""));
            }
            finally
            {
                CommonToolkit.ReleaseRecordset(ref resultRecordset);
                CommonToolkit.ReleaseRecordset(ref recordset);
                // A cancelled save leaves no partial dataset behind.
                if (cancel && datasetVector != null)
                {
                    InvokeDeleteDataset(datasetVector.Datasource, datasetVector.Name);
                }
            }
        }

        //保存区域结果数据集
        protected void SaveRegionDataset(NetElement3DCollection elements, Datasource datasource, string datasetName, int totalPercent)
        {
            DatasetVector resultVector = null;
            Recordset resultRecordset = null;
            bool cancel = false;
            try
            {
                // Writes one region record per element, with the element's Index as ID, its
                // caption as Name and its cost; nothing is written for an empty collection or a
                // null datasource.
                if (elements.Count > 0 && datasource != null)
                {
                    // 创建存储要素的数据集
                    DatasetVectorInfo info = new DatasetVectorInfo();
                    info.Name = datasource.Datasets.GetAvailableDatasetName(datasetName);
                    info.Type = DatasetType.Region;

                    resultVector = InvokeCreateDataset(datasource, info);

                    if (resultVector != null)
                    {
                        resultVector.PrjCoordSys = (NetLayer.Layer as Layer3DDataset).Dataset.PrjCoordSys;
                        resultVector.FieldInfos.Add(new FieldInfo("ID", FieldType.Int32));
                        resultVector.FieldInfos.Add(new FieldInfo("Name", FieldType.Text));
                        resultVector.FieldInfos.Add(new FieldInfo("Cost", FieldType.Double));

                        resultRecordset = resultVector.GetRecordset(true, CursorType.Dynamic);

                        resultRecordset.Batch.MaxRecordCount = elements.Count;
                        resultRecordset.Batch.Begin();

                        // Unlike the node and edge saves, progress here counts elements only: with
                        // totalPercent 40 and 4 elements, the second element adds 20 to the
                        // running offset.
                        int precent = 0, index = 0, totalCount = elements.Count;
                        foreach (NetElement3D tempElement in elements)
                        {
                            index++;
                            Dictionary<string, object> value = new Dictionary<string, object>();
                            value.Add("ID", tempElement.Index);
                            value.Add("Name", tempElement.Caption);
                            value.Add("Cost", tempElement.Cost);

                            // The element's geometry is released after AddNew has copied it into
                            // the batch.
                            Geometry geometry = tempElement.Geometry;
                            resultRecordset.AddNew(geometry, value);
                            CommonToolkit.ReleaseGeometry(ref geometry);
                            precent = totalPercent * index / totalCount;
                            precent = m_percent + precent;

                            string strIndex = "(" + index.ToString() + "/" + totalCount.ToString() + ")";

                            SteppedEventArgs e = new SteppedEventArgs(precent, new TimeSpan(0, 0, 0, 0, 0), NetworkAnalystResources.String_SaveResultToDataset, NetworkAnalystResources.String_ResultSaving + tempElement.Caption + "..." + strIndex, "");
                            OnStepped(this, e);
                            if (e.Cancel)
                            {
                                cancel = true;
                                break;
                            }
                            if (index == totalCount)
                            {
                                m_percent += precent;
                            }
                        }
                        // Records are committed and bounds computed only when the user did not
                        // cancel; a cancelled dataset is deleted in the finally block.
                        if (!cancel)
                        {
                            resultRecordset.Batch.Update();
                            resultVector.ComputeBounds();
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
                OnStepped(this, new SteppedEventArgs(100, new TimeSpan(0, 0, 0, 0, 0), "", "", ""));
            }
            finally
            {
                CommonToolkit.ReleaseRecordset(ref resultRecordset);
                if (cancel && resultVector != null)
                {
                    InvokeDeleteDataset(resultVector.Datasource, resultVector.Name);
                }
            }
        }

        protected double GetStatisticValue(int index, string statisticsField)
        {
            double dis = 0;
            try
            {
                // Prorates an edge attribute along the first route. Each edge contributes value ×
                // traversed length ÷ full edge length, so a partly used edge counts in proportion.
                // It returns 0 when the field does not exist or an exception is logged.
                DatasetVector edgeDataset = ((NetLayer.Layer as Layer3DDataset).Dataset as DatasetVector);
                if (edgeDataset != null)
                {
                    bool isExist = false;
                    foreach (FieldInfo tempInfo in edgeDataset.FieldInfos)
                    {
                        if (tempInfo.Caption.Equals(statisticsField))
                        {
                            isExist = true;
                            break;
                        }
                    }

                    if (isExist)
                    {
                        // Builds the list of edges and the lengths the first route covers on each,
                        // which is what the scan below weights by.
                        List<PathLength> edgeSmids = new List<PathLength>();
                        // 获取分析结果中的边ID，权值，路由站点ID
                        GeoLine3D[] routes = Result.TransportationAnalystResult.Routes;
                        Point3Ds points = routes[0][0];
                        Point3D point = points[0];

                        int[][] edges = Result.TransportationAnalystResult.Edges;

                        int[][] nodes = Result.TransportationAnalystResult.Nodes;

                        // With nodes on the route, the first edge's used length is the straight
                        // distance from the route's first vertex to the first node, and the last
                        // edge's is from the route's last vertex to the last node; middle edges
                        // count in full.
                        if (nodes[0].Length > 0)
                        {
                            edgeSmids.Add(new PathLength(edges[0][0], GetPathGuideLength(routes[0][0][0], GetNodePoint(nodes[0][0], edgeDataset))));

                            // The loop runs from the second to the second-to-last edge, so a route
                            // over 5 edges adds 3 full-length entries here.
                            for (int i = 1; i < edges[0].Length - 1; i++)
                            {
                                edgeSmids.Add(new PathLength(edges[0][i], GetEdgeLength(edges[0][i], edgeDataset)));
                            }
                            edgeSmids.Add(new PathLength(edges[0][edges[0].Length - 1], GetPathGuideLength(routes[0][0][routes[0][0].Count - 1], GetNodePoint(nodes[0][nodes[0].Length - 1], edgeDataset))));
                        }
                        else if (edges.Length > 0)
                        {
                            edgeSmids.Add(new PathLength(edges[0][0], routes[0].Length));
                        }

                        // 根据获取的边ID查询相应记录，获取该记录的属性值
                        Recordset record = edgeDataset.GetRecordset(false, CursorType.Static);
                        // Every edge record is scanned and matched against the list by SMEDGEID,
                        // so an edge listed twice contributes twice.
                        if (record != null)
                        {
                            record.MoveFirst();
                            while (!record.IsEOF)
                            {
                                int edgeId = record.GetInt32("SMEDGEID");
                                foreach (PathLength pathEdge in edgeSmids)
                                {
                                    if (pathEdge.edgeID == edgeId)
                                    {
                                        string vlue = record.GetFieldValue(statisticsField).ToString();
                                        string length = record.GetFieldValue("SMLENGTH").ToString();
                                        double doubleValue = 0;
                                        double doubleLength = 0;
                                        if (double.TryParse(vlue, out doubleValue) && double.TryParse(length, out doubleLength))
                                        {
                                            // An edge with value 10 and SMLENGTH 200, of which the
                                            // route covers 50, adds 10 × 50 ÷ 200 = 2.5. Values
                                            // that fail to parse as numbers are skipped.
                                            dis += doubleValue * pathEdge.pathLength / doubleLength;
                                        }
                                    }
                                }
                                record.MoveNext();
                            }
                        }
                        CommonToolkit.ReleaseRecordset(ref record);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return dis;
        }

        private double GetPathGuideLength(Point3D startpoint, Point3D endpoint)
        {
            double length = -0;
            length = Math.Sqrt(Math.Pow(startpoint.X - endpoint.X, 2) + Math.Pow(startpoint.Y - endpoint.Y, 2) + Math.Pow(startpoint.Z - endpoint.Z, 2));
            return length;
        }
        private Point3D GetNodePoint(int ID, DatasetVector dataset)
        {
            Point3D nodepoint;
            QueryParameter parameter = new QueryParameter();
            // Nodes are looked up in the child dataset of the edge dataset by SmNodeId, and the
            // inner point of the first matching record is returned.
            parameter.AttributeFilter = "SmNodeId=" + ID;
            parameter.CursorType = CursorType.Static;

            using (Recordset recordset = dataset.ChildDataset.Query(parameter))
            {
                Geometry3D geo3d = recordset.GetGeometry() as Geometry3D;
                nodepoint = geo3d.InnerPoint3D;
            
                geo3d.Dispose();
                geo3d = null;
            }
            return nodepoint;
        }
        //获取弧段长度
        private double GetEdgeLength(int ID, DatasetVector dataset)
        {
            double length = 0;
            if (dataset != null)
            {
                // Matches by the environment's edge ID field, so ID must be an edge ID and not a
                // record SMID; a null dataset gives 0.
                using (Recordset recordset = dataset.Query(string.Format("{0} = {1}", NetLayer.NetEnvironment.EdgeIDField, ID), CursorType.Static))
                {
                    GeoLine3D geoLine = recordset.GetGeometry() as GeoLine3D;
                    // Uses the length of the first matching line, which is the full edge length
                    // that middle edges contribute in GetStatisticValue.
                    length = geoLine.Length;
                    geoLine.Dispose();
                    geoLine = null;
                }
            }

            return length;
        }
        #endregion

        #region 虚拟方法
        //风格通知
        protected virtual void OnStyleChanged()
        {
        }

        /// <summary>
        /// 创建结果数据集，目前用于站点分析，最佳路径
        /// </summary>
        protected virtual void CreateResultDataset()
        {
            // 创建存储路由的数据集
            String name = string.Format("{0}{1}", Name, "_Result");
            //获取可用的数据集名称
            name = NetLayer.TempDatasource.Datasets.GetAvailableDatasetName(name);
            // A CAD dataset is used so each record can hold a compound of geometry and text label,
            // as GetShownGeometry builds.
            DatasetVectorInfo info = new DatasetVectorInfo(name, DatasetType.CAD);

            // The name is made unique inside the temporary datasource first, so running this twice
            // does not clash on dataset names.
            DatasetVector resultVector = NetLayer.TempDatasource.Datasets.Create(info);
            resultVector.PrjCoordSys = (NetLayer.Layer as Layer3DDataset).Dataset.PrjCoordSys;
            if (resultVector != null)
            {
                resultVector.FieldInfos.Add(new FieldInfo("ID", FieldType.Int32));
                resultVector.FieldInfos.Add(new FieldInfo("Name", FieldType.Text));
                resultVector.FieldInfos.Add(new FieldInfo("Type", FieldType.Text));
                resultVector.FieldInfos.Add(new FieldInfo("Cost", FieldType.Double));

                // The Type field added here is what RemoveGeometry, the typed SetGeometryStyle
                // overload and AddRecordToTempDataset use to tell result records apart.
                NetLayer.NetForm.AddLayer(resultVector);

                // Registers the dataset as the result root; a second call on the same instance
                // throws, since Dictionary.Add rejects a duplicate key.
                m_tempDatasetNames.Add(Element3DType.ResultRoot, resultVector.Name);
            }
        }

        protected void CreateBarrierDataset()
        {
            // 创建存储路由的数据集
            String name = string.Format("{0}{1}", Name, "_Barrier");
            //获取可用的数据集名称
            name = NetLayer.TempDatasource.Datasets.GetAvailableDatasetName(name);
            // Barrier storage uses the same CAD layout, with its own ID, index, type, name and
            // alias fields.
            DatasetVectorInfo info = new DatasetVectorInfo(name, DatasetType.CAD);

            DatasetVector resultVector = NetLayer.TempDatasource.Datasets.Create(info);
            resultVector.PrjCoordSys = (NetLayer.Layer as Layer3DDataset).Dataset.PrjCoordSys;
            if (resultVector != null)
            {
                resultVector.FieldInfos.Add(new FieldInfo("BarrierID", FieldType.Int32));
                resultVector.FieldInfos.Add(new FieldInfo("BarrierIndex", FieldType.Int32));
                resultVector.FieldInfos.Add(new FieldInfo("Type", FieldType.Text));
                resultVector.FieldInfos.Add(new FieldInfo("BarrierName", FieldType.Text));
                resultVector.FieldInfos.Add(new FieldInfo("BarrierAlias", FieldType.Text));

                NetLayer.NetForm.AddLayer(resultVector);

                // 将名称添加到集合
                m_tempDatasetNames.Add(Element3DType.BarrierStop, resultVector.Name);

                // Besides being registered under BarrierStop, the barrier dataset is appended to
                // the input datasets exposed by InputDatasets.
                m_inputDatasets.Add(resultVector);
            }
        }

        /// <summary>
        /// 监听节点属性更改
        /// </summary>
        protected bool UpdateNodeWeight(FunctionID funID)
        {
            // Always returns true; the function ID argument is not read.
            bool bret = true;

            return bret;
        }

        /// <summary>
        /// 监听弧段属性更改
        /// </summary>
        protected bool UpdateEdgeWeight(FunctionID funID)
        {
            bool bret = true;

            return bret;
        }

        /// <summary>
        /// 载入分析模块
        /// </summary>
        /// <returns></returns>
        protected bool LoadModel(bool istransportation, bool isCustomInstance, FunctionID funID)
        {
            bool bRet = false;
            try
            {
                // Any exception from the layer is logged against the function ID and turns into
                // false, which Run reports as a failed load.
                bRet = NetLayer.LoadModel(istransportation, isCustomInstance, funID);

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }

            return bRet;
        }

        /// <summary>
        /// 清除原结果
        /// </summary>
        /// <returns></returns>
        protected virtual bool ClearOldResult(FunctionID funID)
        {
            // The base returns false, which Run ignores.
            return false;
        }

        protected virtual bool SetBarriesParameter(FunctionID funID)
        {
            // Always returns true: missing barrier datasets or records leave the barrier list
            // empty rather than failing the run.
            bool bRet = true;
            try
            {
                //路径分析参数
                TransportationAnalystParameter3D tp = this.Parameter.TransportationAnalystParameter;
                //障碍集合清空
                tp.BarrierPoints.Clear();
                //设置分析参数
                foreach (NetElement3D element in NetElements)
                {
                    // Only the first BarrierStop element is read; the break at the end of this
                    // branch skips the rest of the collection.
                    if (element.ElementType == Element3DType.BarrierStop)
                    {
                        DatasetVector dv = GetTempDataset(element.ElementType);
                        if (dv == null)
                        {
                            // Without a barrier dataset or recordset the loop stops, and the
                            // analysis then runs with no barriers.
                            break;
                        }
                        Geometry geo = null;
                        Recordset record = dv.GetRecordset(false, CursorType.Static);
                        if (record == null)
                        {
                            break;
                        }
                        try
                        {
                            foreach (NetElement3D sub in element.NetElements)
                            {
                                // Each child barrier is found by its record ID; children whose
                                // record is missing are skipped.
                                if (record.SeekID(sub.ID))
                                {
                                    geo = record.GetGeometry();
                                    // Only the inner point of each barrier geometry is passed to
                                    // the analysis, so barriers act as points.
                                    tp.BarrierPoints.Add(this.GetAnalystGeometry(geo));
                                    geo.Dispose();
                                    geo = null;
                                }
                            }
                        }
                        catch (System.Exception ex)
                        {
                            Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                        }
                        finally
                        {
                            CommonToolkit.ReleaseRecordset(ref record);
                        }
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            return bRet;
        }

        protected virtual bool SetDataAndParameter(FunctionID funID)
        {
            // The base SetDataAndParameter, Excute and SaveResult all return false, so Run on a
            // base instance stops at the first of them.
            return false;
        }

        protected virtual bool Excute(FunctionID funID)
        {
            return false;
        }

        protected virtual bool SaveResult(FunctionID funID)
        {
            return false;
        }
        #endregion

        #region 其他辅助方法
        /// <summary>
        /// 获取标记的几何对象
        /// </summary>
        /// <param name="geometry"></param>
        /// <returns></returns>
        protected GeoCompound GetShownGeometry(String name, Geometry geometry)
        {
            // Builds the two-part compound used for marked records: part 0 is the geometry itself
            // and part 1 is a 3D text label at its inner point. SetTextStyle and the style methods
            // rely on this order. Style must be set and the geometry must be 3D.
            GeoCompound geo = new GeoCompound();
            Geometry3D geo3D = geometry as Geometry3D;

            GeoText3D geoText = new GeoText3D();
            geoText.TextStyle = Style.TextStyle;
            geoText.AddPart(new TextPart3D(name, geo3D.InnerPoint3D));

            geo.AddPart(geometry);
            geo.AddPart(geoText);

            return geo;
        }

        /// <summary>
        /// 获取用于提交分析的几何对象
        /// </summary>
        /// <param name="geometry"></param>
        /// <returns></returns>
        protected Point3D GetAnalystGeometry(Geometry geometry)
        {
            // Reduces any geometry to the single point the analysis uses: the inner point of the
            // geometry or, for a compound, of its first part.
            Point3D point3D = Point3D.Empty;

            Geometry3D geo3D = null;
            if (geometry.Type == GeometryType.GeoCompound)
            {
                GeoCompound geoCompound = geometry as GeoCompound;
                if (geoCompound.PartCount > 0) 
                {
                    geo3D = geoCompound[0] as Geometry3D;
                }
            }
            else
            {
                geo3D = geometry as Geometry3D;
            }

            // A compound with no parts or a geometry that is not 3D gives Point3D.Empty.
            if (geo3D != null)
            {
                point3D = geo3D.InnerPoint3D;
            }

            return point3D;
        }

        #endregion

        //添加查询数据集结果到管理器
        protected void AddRecordToTempDataset(int[] relatedIDs, Element3DType elementType, GeoStyle3D style)
        {
            // 获得结果临时数据集
            DatasetVector dataset = NetLayer.NetEnvironment.NetDataset;
            // Copies the network records with the given IDs into the result-root dataset as
            // ResultPoint or ResultLine records, and stores their SMIDs in the custom facility
            // result; other element types, a null or empty ID list and a missing network dataset
            // do nothing.
            if (dataset != null && relatedIDs != null && relatedIDs.Length > 0)
            {
                if (elementType == Element3DType.ResultPoint || elementType == Element3DType.ResultLine)
                {
                    string idString = "";
                    string name = NetLayer.NetEnvironment.EdgeIDField;
                    string[] fields = { NetLayer.NetEnvironment.EdgeNameField };
                    // Points come from the child node dataset and are found by the node ID and
                    // node name fields; lines are found by the edge ID and edge name fields.
                    if (elementType == Element3DType.ResultPoint)
                    {
                        dataset = dataset.ChildDataset;
                        name = NetLayer.NetEnvironment.NodeIDField;
                        fields = new string[] { NetLayer.NetEnvironment.NodeNameField };
                        // The SMID arrays are sized to the number of requested IDs, and the custom
                        // facility result must already exist; if fewer records match, the unused
                        // trailing entries stay 0.
                        Result.CustomFacilityAnalystResult.NodeSMIDs = new int[relatedIDs.Length];
                    }
                    else if (elementType == Element3DType.ResultLine)
                    {
                        Result.CustomFacilityAnalystResult.EdgeSMIDs = new int[relatedIDs.Length];
                    }

                    // Joins the IDs with commas: [4, 7, 9] becomes the filter "<id field> in
                    // (4,7,9)".
                    StringBuilder idBuilder = new StringBuilder();
                    int last = relatedIDs.Length - 1;
                    int lastID = relatedIDs[last];
                    for (int i = 0; i < last; i++)
                    {
                        idBuilder.Append(relatedIDs[i]);
                        idBuilder.Append(",");
                    }
                    idBuilder.Append(lastID);

                    string filter = string.Format("{0} in ({1})", name, idBuilder.ToString());

                    QueryParameter qp = new QueryParameter();
                    qp.AttributeFilter = filter;
                    qp.HasGeometry = true;
                    qp.ResultFields = fields;

                    Recordset recordset = dataset.Query(qp);
                    // Results go into the dataset registered under ResultRoot, so
                    // CreateResultDataset must have run first; without it nothing is copied.
                    DatasetVector datasetVector = GetTempDataset(Element3DType.ResultRoot);
                    if (datasetVector != null)
                    {
                        Recordset editRecordset = datasetVector.GetRecordset(false, CursorType.Dynamic);
                        try
                        {
                            // 查询的结果集不为空，则对结果数据集进行更新
                            if (recordset != null && recordset.RecordCount > 0)
                            {
                                recordset.Edit();


                                editRecordset.Batch.Begin();
                                recordset.MoveFirst();
                                int index = 0;
                                Geometry3D geo3d = null;
                                // All copied geometries take the layer's altitude mode, so they
                                // sit at the same height as the network layer.
                                AltitudeMode mode = NetLayer.GetLayerAltitudeMode();
                                while (!recordset.IsEOF)
                                {
                                    geo3d = recordset.GetGeometry() as Geometry3D;
                                    if (geo3d != null)
                                    {
                                        Dictionary<string, object> value = new Dictionary<string, object>();
                                        value.Add("Name", recordset.GetString(fields[0]));
                                        value.Add("Type", elementType.ToString());
                                        value.Add("Cost", 0);
                                        // Each record gets its own copy of the style, so one style
                                        // object is not shared across records.
                                        geo3d.Style3D = new GeoStyle3D(style);
                                        geo3d.Style3D.AltitudeMode = mode;

                                        editRecordset.AddNew(geo3d, value);
                                        // The ID field holds the source record's SMID, set after
                                        // AddNew on the newly added record.
                                        editRecordset.SetFieldValue("ID", recordset.GetID());

                                        // 记录对应资源库数据集中对应的SmID
                                        if (elementType == Element3DType.ResultLine)
                                        {
                                            // index counts only records that had 3D geometry, so
                                            // the SMID arrays are filled in query order from the
                                            // start.
                                            Result.CustomFacilityAnalystResult.EdgeSMIDs[index] = recordset.GetID();
                                        }
                                        else if (elementType == Element3DType.ResultPoint)
                                        {
                                            Result.CustomFacilityAnalystResult.NodeSMIDs[index] = recordset.GetID();
                                        }

                                        index++;

                                        geo3d.Dispose();
                                        geo3d = null;
                                    }

                                    recordset.MoveNext();
                                }

                                editRecordset.Batch.Update();
                            }
                        }
                        catch
                        {
                        }
                        finally 
                        {
                            // Both the query recordset and editRecordset are released here.
                            CommonToolkit.ReleaseRecordset(ref recordset);
                            CommonToolkit.ReleaseRecordset(ref editRecordset);
                        }
                    }
                }
            }
        }

        protected Recordset QueryResult(DatasetVector datasetVector, int fieldValue, string filter)
        {
            // Builds a simple equality filter from a field name and value, so "SmID" and 5 give
            // "SmID=5"; only that field is returned, with geometry, and the caller must release
            // the recordset.
            QueryParameter qp = new QueryParameter();
            qp.HasGeometry = true;
            qp.AttributeFilter = filter + "=" + fieldValue;
            qp.ResultFields = new string[] { filter };

            return datasetVector.Query(qp);
        }

        /// <summary>
        /// 根据用户输入数据集名称获取临时数据集
        /// </summary>
        /// <param name="datasetName"></param>
        /// <returns></returns>
        private DatasetVector GetTempResultDataset(string datasetName)
        {
            DatasetVector tempDataset = null;
            try
            {
                // Returns null when there is no temporary datasource or no dataset with that name;
                // non-vector datasets also give null through the cast.
                if (m_netLayer.TempDatasource != null)
                {
                    if (m_netLayer.TempDatasource.Datasets != null)
                    {
                        if(m_netLayer.TempDatasource.Datasets[datasetName]!=null)
                        {
                            tempDataset = m_netLayer.TempDatasource.Datasets[datasetName] as DatasetVector;
                        }
                      
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return tempDataset;
        }

        internal void UpdateLayerDataset(Dataset dataset)
        {
            // Reloads the scene layer that shows the dataset; a form that is not a scene or a
            // dataset with no layer makes this do nothing.
            IFormScene formScene = NetLayer.NetForm.Form as IFormScene;
            if (formScene != null)
            {
                Layer3DDataset layer = NetworkAnalystHelper.GetLayer(formScene.SceneControl.Scene, dataset) as Layer3DDataset;
                if (layer != null) layer.UpdateData();
            }
        }

        /// <summary>
        /// 返回当前实例类型的中文说明
        /// </summary>
        /// <param name="instanceType">实例类型</param>
        /// <returns>当前实例类型的中文说明</returns>
        internal static string GetCaptionOfInstance(Instance3DType instanceType)
        {
            // Instance types with no case, including None, keep the path-finding caption as their
            // default.
            string caption = NetworkAnalystResources.String_FindPath;
            try
            {
                switch (instanceType)
                {
                    case Instance3DType.FindPath:
                        caption = NetworkAnalystResources.String_FindPath;
                        break;
                    case Instance3DType.FindTSPPath:
                        caption = NetworkAnalystResources.String_FindTSPPath;
                        break;
                    case Instance3DType.FindMTSPPath:
                        caption = NetworkAnalystResources.String_FindMTSPPath;
                        break;
                    case Instance3DType.FindClosestFacility:
                        caption = NetworkAnalystResources.String_FindClosestFacility;
                        break;
                    case Instance3DType.FindServiceArea:
                        caption = NetworkAnalystResources.String_FindServiceArea;
                        break;
                    case Instance3DType.FindLocation:
                        caption = NetworkAnalystResources.String_FindLocation;
                        break;
                    case Instance3DType.FindClosestElement:
                        caption = NetworkAnalystResources.String_FindClosestElement;
                        break;
                    case Instance3DType.FindConnectedElement:
                        caption = NetworkAnalystResources.String_FindConnectedElement;
                        break;
                    case Instance3DType.FindCriticalElement:
                        caption = NetworkAnalystResources.String_FindCriticalElement;
                        break;
                    case Instance3DType.CheckLoops:
                        caption = NetworkAnalystResources.String_CheckLoops;
                        break;
                    case Instance3DType.TraceFindPath:
                        caption = NetworkAnalystResources.String_TraceFindPath;
                        break;
                    case Instance3DType.TraceMulti:
                        caption = NetworkAnalystResources.String_TraceMulit;
                        break;
                    case Instance3DType.TraceSingle:
                        caption = NetworkAnalystResources.String_TraceSingle;
                        break;
                    case Instance3DType.FindCriticalFacilities:
                        caption = NetworkAnalystResources.String_FindCriticalFacilities;
                        break;
                    case Instance3DType.PipeAnalyst:
                        caption = NetworkAnalystResources.String_PipeAnalyst;
                        break;
                    case Instance3DType.None:
                        break;
                    default:
                        break;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return caption;
        }

        public void Dispose()
        {
            // Elements are disposed first, then the temporary datasets are deleted while their
            // names are still registered; clearing m_tempDatasetNames earlier would leave those
            // datasets in the temporary datasource.
            if (m_netElements != null)
            {
                for (int i = 0; i < m_netElements.Count; i++)
                {
                    m_netElements[i].Dispose();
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

            // Only the cached analyst references are dropped; the net layer reference stays, so
            // the analyst getters would fetch them again.
            m_transportation = null;
            m_facility = null;
        }
        #endregion
    }
}
