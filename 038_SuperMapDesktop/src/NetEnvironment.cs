/*
 * Keeps the settings of a network analysis and forwards most of them to a transportation setting,
 * a facility setting, or both. Forwarding setters write only to settings that exist and whose
 * value differs, then set m_isChanged, which starts true. Getters shared by both kinds read the
 * transportation value and then overwrite it with the facility value, so the facility side wins
 * when both exist, as after the parameterless constructor. It also keeps per-node and per-edge
 * weights for barriers, the barrier collections and a style, and clears the turn dataset when a
 * watched datasource deletes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMap.Data;
using SuperMap.Analyst.NetworkAnalyst;
namespace SuperMap.Desktop
{
    /// <summary>
    /// 网络分析环境类，保存各种网络分析参数
    /// </summary>
    internal class NetEnvironment : INetworkAnalystSetting
    {
        // The system ID field of every dataset, by which an element is queried.
        internal const string Const_SMID = "SMID";
        //公路交通系统网络分析设置
        private TransportationAnalystSetting m_transportationAnalystSetting;
        //管网系统网络分析设置
        private FacilityAnalystSetting m_facilityAnalystSetting;
        //环境是否改变了
        private bool m_isChanged;
        //网络环境样式
        private NetStyle m_style;

        //设置障碍点时，动态保存相关的点线的权值，当开始分析时，把这个参数设置到相关的权值表中
        private List<NodeOrEdgeWeight> m_nodeOrEdgeWeights;

        //权值相关参数
        private bool m_isUsingRuleField;
        //是否在转向父记录中使用权值
        private bool m_isUsingTurnDataset;
        //权值默认转向表
        private DatasetVector m_defaultTurnDataset;
        //权值默认字段
        private string m_defaultRuleField;

        //设置中转站点的数据源
        private Datasource m_targetDatasource;

        //障碍边数组，主要用于最佳路径和服务区分析，位置分析和资源调度分析用权值设置障碍边
        private NetElementCollection m_barrierEdges;
        //障碍点数组，主要用于最佳路径和服务区分析，位置分析和资源调度分析用权值设置障碍点
        private NetElementCollection m_barrierNodes;

        //边权字段信息
        private WeightFieldInfos m_weightFieldInfos;

        /// <summary>
        /// Name of the last non-null turn dataset assigned. It starts empty, and Datasets_Deleted
        /// compares deleted dataset names against it.
        /// </summary>
        private string m_turnTableName = "";

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="transportationAnalystSetting">交通网络分析设置</param>
        public NetEnvironment(TransportationAnalystSetting transportationAnalystSetting)
        {
            // Only the transportation side is set, so m_facilityAnalystSetting stays null:
            // facility-only properties such as DirectionField return null and ignore writes.
            m_transportationAnalystSetting = transportationAnalystSetting;

            // WeightFieldInfos starts as the setting's own object, so the setting passed in must
            // be non-null.
            m_weightFieldInfos = m_transportationAnalystSetting.WeightFieldInfos;
            m_barrierNodes = new NetElementCollection();
            m_barrierEdges = new NetElementCollection();
            // The transportation constructor uses an EnvironmentStyle, while the other two
            // constructors use a plain NetStyle.
            m_style = new EnvironmentStyle();
            // The flag starts true, so a freshly built environment counts as changed before
            // anything is set.
            m_isChanged = true;
            m_nodeOrEdgeWeights = new List<NodeOrEdgeWeight>();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="facilityAnalystSetting">管网系统网络分析设置</param>
        public NetEnvironment(FacilityAnalystSetting facilityAnalystSetting)
        {
            // Only the facility side is set, so transportation-only properties such as EdgeFilter
            // or RuleField return an empty string or null, and their setters do nothing.
            m_facilityAnalystSetting = facilityAnalystSetting;

            m_weightFieldInfos = m_facilityAnalystSetting.WeightFieldInfos;
            m_barrierNodes = new NetElementCollection();
            m_barrierEdges = new NetElementCollection();
            m_style = new NetStyle();
            m_isChanged = true;
            m_nodeOrEdgeWeights = new List<NodeOrEdgeWeight>();
        }

        /// <summary>
        /// 按无参数构造网络分析环境
        /// </summary>
        public NetEnvironment()
        {
            m_barrierNodes = new NetElementCollection();
            m_barrierEdges = new NetElementCollection();
            m_style = new NetStyle();
            // Both settings exist here, so shared getters return the facility values and shared
            // setters write to both.
            m_transportationAnalystSetting = new TransportationAnalystSetting();
            m_facilityAnalystSetting = new FacilityAnalystSetting();
            m_weightFieldInfos = m_transportationAnalystSetting.WeightFieldInfos;
            m_isChanged = true;
            m_nodeOrEdgeWeights = new List<NodeOrEdgeWeight>();
        }

        /// <summary>
        /// 更新点边权参数，在设置点边权障碍时用到
        /// </summary>
        /// <param name="id">结点ID</param>
        /// <param name="fromID">起弧结点或边ID</param>
        /// <param name="toID">终止结点或弧ID</param>
        /// <param name="weight">权值</param>
        /// <param name="isEdge">是否是障碍边</param>
        /// <param name="listGeometry">点或线几何对象对应的Geometry列表</param>
        public void UpdateNodeOrEdgeWeight(int id, int fromID, int toID, double weight, bool isEdge, Dictionary<string, Geometry> listGeometry)
        {
            bool isWeightExist = false;
            // Entries are matched on the triple id, fromID and toID; isEdge is not compared. The
            // loop has no break, so every matching entry is updated.
            foreach (NodeOrEdgeWeight nodeOrEdgeWeight in m_nodeOrEdgeWeights)
            {
                if ((nodeOrEdgeWeight.ID == id) && (nodeOrEdgeWeight.FromID == fromID) && (nodeOrEdgeWeight.ToID == toID))
                {
                    // A negative weight marks a barrier but keeps the last TempWeight. For
                    // example, with TempWeight 5, a call with -1 leaves TempWeight at 5 and sets
                    // TempIsBarrier true; a later call with 3 sets TempWeight to 3 and
                    // TempIsBarrier false.
                    if (weight >= 0)
                    {
                        nodeOrEdgeWeight.TempWeight = weight;
                    }

                    // ListGeometry is replaced on every match, whatever the weight.
                    nodeOrEdgeWeight.ListGeometry = listGeometry;
                    nodeOrEdgeWeight.TempIsBarrier = weight < 0;
                    isWeightExist = true;
                }
            }

            if (!isWeightExist)
            {
                // A new entry gets the weight as passed, negative or not; how a negative value is
                // treated there is up to the NodeOrEdgeWeight constructor.
                m_nodeOrEdgeWeights.Add(new NodeOrEdgeWeight(id, fromID, toID, weight, isEdge, listGeometry));
            }
        }

        /// <summary>
        /// 按结点接弧的相关情况全数设置NodeOrEdgeWeight
        /// </summary>
        /// <param name="allEdges"></param>
        public void MakeNodeWeightsFull(List<int> allEdges, int nodeID, Dictionary<string, Geometry> listGeometry)
        {
            bool IsItemExist;
            // Walks every ordered pair of edges at the node, including an edge paired with itself,
            // and adds a zero-weight entry for each pair that has no entry yet. Edges {4, 7} give
            // the pairs (4,4), (4,7), (7,4) and (7,7). With n edges this means n squared scans of
            // the list.
            foreach (int id1 in allEdges)
            {
                foreach (int id2 in allEdges)
                {
                    IsItemExist = false;
                    foreach (NodeOrEdgeWeight nodeOrEdgeWeight in m_nodeOrEdgeWeights)
                    {
                        // Only FromID and ToID are compared, so an existing entry with the same
                        // edge pair counts even if its node ID differs. Entries are added inside
                        // the loop, so a duplicated edge ID in allEdges finds its own earlier
                        // entry and adds nothing twice.
                        if (nodeOrEdgeWeight.FromID == id1 && nodeOrEdgeWeight.ToID == id2)
                        {
                            IsItemExist = true;
                            break;
                        }
                    }

                    if (!IsItemExist)
                    {
                        //无旋转角度的默认权值为0
                        m_nodeOrEdgeWeights.Add(new NodeOrEdgeWeight(nodeID, id1, id2, 0, false, listGeometry));
                    }
                }
            }
        }

        /// <summary>
        /// 设置点边权参数，在设置点边权障碍时用到
        /// </summary>
        public List<NodeOrEdgeWeight> NodeOrEdgeWeights
        {
            get
            {
                // Returns the live list, so callers that add or remove entries change this
                // environment directly.
                return m_nodeOrEdgeWeights;
            }
        }

        /// <summary>
        /// 返回公路交通系统分析参数设置
        /// </summary>
        public TransportationAnalystSetting TransportationAnalystSetting
        {
            // Both getters return the live setting objects, so writing to them directly bypasses
            // the change flag kept here.
            get { return m_transportationAnalystSetting; }
        }

        /// <summary>
        /// 返回管网系统分析参数设置
        /// </summary>
        public FacilityAnalystSetting FacilityAnalystSetting
        {
            get { return m_facilityAnalystSetting; }
        }

        /// <summary>
        /// 返回网络环境是否改变了
        /// </summary>
        public bool IsChanged
        {
            get { return m_isChanged; }
            // This class only ever sets the flag to true; resetting it to false is left to
            // callers.
            set { m_isChanged = value; }
        }

        /// <summary>(INetworkAnalystSetting)
        /// 网络分析使用的网络数据集
        /// </summary>
        public DatasetVector NetDataset
        {
            // The facility value overwrites the transportation value when both settings exist; the
            // result is null when neither setting exists.
            get
            {
                DatasetVector netDataset = null;
                if (m_transportationAnalystSetting != null)
                {
                    netDataset = m_transportationAnalystSetting.NetworkDataset;
                }

                if (m_facilityAnalystSetting != null)
                {
                    netDataset = m_facilityAnalystSetting.NetworkDataset;
                }

                return netDataset;
            }
            set
            {
                // When the value already matches, nothing is written and IsChanged is left as it
                // is.
                if (m_transportationAnalystSetting != null && m_transportationAnalystSetting.NetworkDataset != value)
                {
                    m_transportationAnalystSetting.NetworkDataset = value;
                    m_isChanged = true;
                }

                // Each setting is checked on its own, so with both present one may be written
                // while the other already matched.
                if (m_facilityAnalystSetting != null && m_facilityAnalystSetting.NetworkDataset != value)
                {
                    m_facilityAnalystSetting.NetworkDataset = value;
                    m_isChanged = true;
                }
            }
        }

        /// <summary>(INetworkAnalystSetting)
        /// 网络分析使用的弧段过滤表达式
        /// </summary>
        public string EdgeFilter
        {
            get
            {
                // Edge filters exist only on the transportation side; without it the getter
                // returns an empty string and the setter does nothing.
                string edgeFilter = string.Empty;
                if (m_transportationAnalystSetting != null)
                {
                    edgeFilter = m_transportationAnalystSetting.EdgeFilter;
                }

                return edgeFilter;
            }
            set
            {
                // String != compares contents, so assigning equal text does not flag a change.
                if (m_transportationAnalystSetting != null && m_transportationAnalystSetting.EdgeFilter != value)
                {
                    m_transportationAnalystSetting.EdgeFilter = value;
                    m_isChanged = true;
                }
            }
        }

        /// <summary>
        /// 返回网络分析使用的网络弧段ID字段
        /// </summary>
        public string EdgeIDField
        {
            get
            {
                // EdgeIDField, FNodeIDField, TNodeIDField and NodeIDField all use the same
                // facility-wins read order and write to both settings.
                string edgeIDField = string.Empty;
                if (m_transportationAnalystSetting != null)
                {
                    edgeIDField = m_transportationAnalystSetting.EdgeIDField;
                }

                if (m_facilityAnalystSetting != null)
                {
                    edgeIDField = m_facilityAnalystSetting.EdgeIDField;
                }

                return edgeIDField;
            }
            set
            {
                if (m_transportationAnalystSetting != null && m_transportationAnalystSetting.EdgeIDField != value)
                {
                    m_transportationAnalystSetting.EdgeIDField = value;
                    m_isChanged = true;
                }

                if (m_facilityAnalystSetting != null && m_facilityAnalystSetting.EdgeIDField != value)
                {
                    m_facilityAnalystSetting.EdgeIDField = value;
                    m_isChanged = true;
                }
            }
        }

        /// <summary>
        /// 返回网络分析使用的网络弧段名称字段
        /// </summary>
        public string EdgeNameField
        {
            get
            {
                // Transportation only, so the facility-only constructor always yields an empty
                // name field; NodeNameField below behaves the same way.
                string edgeNameField = string.Empty;
                if (m_transportationAnalystSetting != null)
                {
                    edgeNameField = m_transportationAnalystSetting.EdgeNameField;
                }

                return edgeNameField;
            }
            set
            {
                if (m_transportationAnalystSetting != null && m_transportationAnalystSetting.EdgeNameField != value)
                {
                    m_transportationAnalystSetting.EdgeNameField = value;
                    m_isChanged = true;
                }
            }
        }

        /// <summary>
        /// 返回网络分析使用的网络弧段起始结点ID字段
        /// </summary>
        public string FNodeIDField
        {
            get
            {
                string fNodeIDField = string.Empty;
                if (m_transportationAnalystSetting != null)
                {
                    fNodeIDField = m_transportationAnalystSetting.FNodeIDField;
                }

                if (m_facilityAnalystSetting != null)
                {
                    fNodeIDField = m_facilityAnalystSetting.FNodeIDField;
                }

                return fNodeIDField;
            }
            set
            {
                if (m_transportationAnalystSetting != null && m_transportationAnalystSetting.FNodeIDField != value)
                {
                    m_transportationAnalystSetting.FNodeIDField = value;
                    m_isChanged = true;
                }

                if (m_facilityAnalystSetting != null && m_facilityAnalystSetting.FNodeIDField != value)
                {
                    m_facilityAnalystSetting.FNodeIDField = value;
                    m_isChanged = true;
                }
            }
        }

        /// <summary>
        /// 返回网络分析使用的网络弧段终止结点ID字段
        /// </summary>
        public string TNodeIDField
        {
            get
            {
                string tNodeIDField = string.Empty;
                if (m_transportationAnalystSetting != null)
                {
                    tNodeIDField = m_transportationAnalystSetting.TNodeIDField;
                }

                if (m_facilityAnalystSetting != null)
                {
                    tNodeIDField = m_facilityAnalystSetting.TNodeIDField;
                }

                return tNodeIDField;
            }
            set
            {
                if (m_transportationAnalystSetting != null && m_transportationAnalystSetting.TNodeIDField != value)
                {
                    m_transportationAnalystSetting.TNodeIDField = value;
                    m_isChanged = true;
                }

                if (m_facilityAnalystSetting != null && m_facilityAnalystSetting.TNodeIDField != value)
                {
                    m_facilityAnalystSetting.TNodeIDField = value;
                    m_isChanged = true;
                }
            }
        }

        /// <summary>
        /// 返回网络分析使用的网络结点ID字段
        /// </summary>
        public string NodeIDField
        {
            get
            {
                string nodeIDField = string.Empty;
                if (m_transportationAnalystSetting != null)
                {
                    nodeIDField = m_transportationAnalystSetting.NodeIDField;
                }

                if (m_facilityAnalystSetting != null)
                {
                    nodeIDField = m_facilityAnalystSetting.NodeIDField;
                }

                return nodeIDField;
            }
            set
            {
                if (m_transportationAnalystSetting != null && m_transportationAnalystSetting.NodeIDField != value)
                {
                    m_transportationAnalystSetting.NodeIDField = value;
                    m_isChanged = true;
                }

                if (m_facilityAnalystSetting != null && m_facilityAnalystSetting.NodeIDField != value)
                {
                    m_facilityAnalystSetting.NodeIDField = value;
                    m_isChanged = true;
                }
            }
        }

        /// <summary>
        /// 返回网络分析使用的网络结点名称字段
        /// </summary>
        public string NodeNameField
        {
            get
            {
                string nodeNameField = string.Empty;
                if (m_transportationAnalystSetting != null)
                {
                    nodeNameField = m_transportationAnalystSetting.NodeNameField;
                }

                return nodeNameField;
            }
            set
            {
                if (m_transportationAnalystSetting != null && m_transportationAnalystSetting.NodeNameField != value)
                {
                    m_transportationAnalystSetting.NodeNameField = value;
                    m_isChanged = true;
                }
            }
        }

        /// <summary>
        /// 返回网络分析使用的网络允许误差范围
        /// </summary>
        public double Tolerance
        {
            get
            {
                // Returns 0 when neither setting exists; otherwise the facility tolerance wins
                // over the transportation one.
                double tolerance = 0;
                if (m_transportationAnalystSetting != null)
                {
                    tolerance = m_transportationAnalystSetting.Tolerance;
                }

                if (m_facilityAnalystSetting != null)
                {
                    tolerance = m_facilityAnalystSetting.Tolerance;
                }

                return tolerance;
            }
            set
            {
                // Tolerance is compared with exact double equality, so a value that differs only
                // by rounding still counts as a change.
                if (m_transportationAnalystSetting != null && m_transportationAnalystSetting.Tolerance != value)
                {
                    m_transportationAnalystSetting.Tolerance = value;
                    m_isChanged = true;
                }

                if (m_facilityAnalystSetting != null && m_facilityAnalystSetting.Tolerance != value)
                {
                    m_facilityAnalystSetting.Tolerance = value;
                    m_isChanged = true;
                }
            }
        }

        /// <summary>
        /// 中转站点结果保存到数据源
        /// </summary>
        public Datasource TargetDatasource
        {
            get
            {
                return m_targetDatasource;
            }
            set
            {
                // A value equal to the current one is ignored, so the deletion handler is not
                // attached twice for the same datasource. A different value must be non-null,
                // because its Datasets are accessed right after it is stored.
                if (m_targetDatasource != value)
                {
                    m_targetDatasource = value;
                    m_targetDatasource.Datasets.Deleted += new DatasetDeletedEventHandler(Datasets_Deleted);
                }
            }
        }
        /// <summary>
        /// Runs for each dataset deleted from a datasource this environment has been given. It
        /// matches only by name against the last recorded turn dataset name, and only while a turn
        /// dataset is set.
        /// </summary>
        private void Datasets_Deleted(object sender, DatasetDeletedEventArgs e)
        {
            //如果默认的 TurnDataset 被删除了，作相关的处理
            if (TurnDataset != null && m_turnTableName.Equals(e.DatasetName))
            {
                // Setting TurnDataset to null goes through its setter, which flags a change and
                // drops the node entries. The Clear that follows then drops the remaining edge
                // entries too, leaving no weights.
                TurnDataset = null;
                m_nodeOrEdgeWeights.Clear();
            }
        }

        /// <summary>
        /// 网络分析环境样式
        /// </summary>
        internal NetStyle Style
        {
            get { return m_style; }
            set
            {
                // The old style is kept until after the change notice and is then disposed if it
                // was a different, non-null object. Reassigning the same object neither notifies
                // nor disposes. Callers must not keep using a style after replacing it.
                NetStyle oldStyle = m_style;
                m_style = value;
                if (oldStyle != value)
                {
                    OnStyleChanged();
                }

                if (oldStyle != null && oldStyle != value)
                {
                    oldStyle.Dispose();
                    oldStyle = null;
                }
            }
        }

        /// <summary>
        /// 返回或设置网络分析环境中障碍边数组
        /// </summary>
        public NetElementCollection BarrierEdges
        {
            get { return m_barrierEdges; }
            // Replacing either barrier collection does not set IsChanged, unlike the forwarded
            // settings.
            set { m_barrierEdges = value; }
        }

        /// <summary>
        /// 返回或设置网络分析环境中障碍点数组
        /// </summary>
        public NetElementCollection BarrierNodes
        {
            get { return m_barrierNodes; }
            set { m_barrierNodes = value; }
        }

        /// <summary>
        /// 返回网络分析环境中边权字段信息
        /// </summary>
        public WeightFieldInfos WeightFieldInfos
        {
            get
            {
                return m_weightFieldInfos;
            }
            set
            {
                // The local copy is always replaced, even when both settings already hold the
                // value; each setting is then updated only if its own value differs.
                m_weightFieldInfos = value;
                if (m_transportationAnalystSetting != null && m_transportationAnalystSetting.WeightFieldInfos != value)
                {
                    m_transportationAnalystSetting.WeightFieldInfos = m_weightFieldInfos;
                    m_isChanged = true;
                }

                if (m_facilityAnalystSetting != null && m_facilityAnalystSetting.WeightFieldInfos != value)
                {
                    m_facilityAnalystSetting.WeightFieldInfos = m_weightFieldInfos;
                    m_isChanged = true;
                }
            }
        }

        /// <summary>
        /// 返回或设置环境中的路径分析参数设置的IsUsingTurnDataset值
        /// </summary>
        public bool IsUsingTurnDataset
        {
            get { return m_isUsingTurnDataset; }
            // Kept only in this class: it is not written to either setting and does not set
            // IsChanged.
            set { m_isUsingTurnDataset = value; }
        }

        /// <summary>
        /// 返回或设置环境中路径分析参数设置的TurnDataset值
        /// </summary>
        public DatasetVector TurnDataset
        {
            get
            {
                // Read from the transportation setting only, and null without one;
                // Datasets_Deleted relies on this getter to see whether a turn dataset is set.
                DatasetVector turnDataset = null;

                if (m_transportationAnalystSetting != null)
                {
                    turnDataset = m_transportationAnalystSetting.TurnDataset;
                }

                return turnDataset;
            }
            set
            {
                if (m_transportationAnalystSetting != null && m_transportationAnalystSetting.TurnDataset != value)
                {
                    // The name is recorded only for a non-null value, so after the dataset is
                    // cleared the last name stays and Datasets_Deleted still compares against it.
                    m_transportationAnalystSetting.TurnDataset = value;
                    m_isChanged = true;
                    if (value != null)
                    {
                        m_turnTableName = value.Name;
                    }

                    // Removes every node entry (IsEdge false) in place and keeps the edge entries;
                    // i advances only when nothing was removed, so no entry is skipped. For [node,
                    // edge, node]: i=0 removes, leaving [edge, node]; i=0 is an edge, so i becomes
                    // 1; i=1 removes, leaving [edge].
                    int i = 0;
                    while (i < m_nodeOrEdgeWeights.Count)
                    {
                        if (!m_nodeOrEdgeWeights[i].IsEdge)
                        {
                            m_nodeOrEdgeWeights.RemoveAt(i);
                        }
                        else
                        {
                            i++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 返回或设置环境中分析参数设置的 DefaultTurnDataset 值
        /// </summary>
        public DatasetVector DefaultTurnDataset
        {
            get
            {
                return m_defaultTurnDataset;
            }
            set
            {
                // Stored here only; it is not pushed into any setting.
                m_defaultTurnDataset = value;
            }
        }

        /// <summary>
        /// 返回或设置转向表源弧段 ID 字段
        /// </summary>
        public string TurnFEdgeIDField
        {
            get
            {
                // Unlike the edge and node field getters, the turn field getters return null
                // rather than an empty string when there is no transportation setting.
                String turnFEdgeIDField = null;
                if (m_transportationAnalystSetting != null)
                {
                    turnFEdgeIDField = m_transportationAnalystSetting.TurnFEdgeIDField;
                }

                return turnFEdgeIDField;
            }
            set
            {
                if (m_transportationAnalystSetting != null && m_transportationAnalystSetting.TurnFEdgeIDField != value)
                {
                    m_transportationAnalystSetting.TurnFEdgeIDField = value;
                    m_isChanged = true;
                }
            }
        }

        /// <summary>
        /// 返回或设置转向表中转结点的 ID 字段
        /// </summary>
        public string TurnNodeIDField
        {
            get
            {
                String turnNodeIDField = null;
                if (m_transportationAnalystSetting != null)
                {
                    turnNodeIDField = m_transportationAnalystSetting.TurnNodeIDField;
                }

                return turnNodeIDField;
            }
            set
            {
                if (m_transportationAnalystSetting != null && m_transportationAnalystSetting.TurnNodeIDField != value)
                {
                    m_transportationAnalystSetting.TurnNodeIDField = value;
                    m_isChanged = true;
                }
            }
        }

        /// <summary>
        /// 返回或设置转向表目标弧段 ID 字段
        /// </summary>
        public string TurnTEdgeIDField
        {
            get
            {
                String turnTEdgeIDField = null;
                if (m_transportationAnalystSetting != null)
                {
                    turnTEdgeIDField = m_transportationAnalystSetting.TurnTEdgeIDField;
                }

                return turnTEdgeIDField;
            }
            set
            {
                if (m_transportationAnalystSetting != null && m_transportationAnalystSetting.TurnTEdgeIDField != value)
                {
                    m_transportationAnalystSetting.TurnTEdgeIDField = value;
                    m_isChanged = true;
                }
            }
        }

        /// <summary>
        /// 返回或设置环境中路径分析参数设置的 TurnWeightFields 值
        /// </summary>
        public String[] TurnWeightFields
        {
            get
            {
                String[] turnWeightFields = null;
                if (m_transportationAnalystSetting != null)
                {
                    turnWeightFields = m_transportationAnalystSetting.TurnWeightFields;
                }

                return turnWeightFields;
            }
            set
            {
                // The != test compares array references, so passing a different array with the
                // same contents still counts as a change.
                if (m_transportationAnalystSetting != null && m_transportationAnalystSetting.TurnWeightFields != value)
                {
                    m_transportationAnalystSetting.TurnWeightFields = value;
                    m_isChanged = true;
                }
            }
        }

        /// <summary>
        /// 返回或设置环境中路径分析参数设置的IsUsingRuleField值
        /// </summary>
        public bool IsUsingRuleField
        {
            get { return m_isUsingRuleField; }
            // Stored locally only and not forwarded; changing it leaves IsChanged as it is.
            set { m_isUsingRuleField = value; }
        }

        /// <summary>
        /// 返回或设置路径分析时从父表中哪个字段查询约束
        /// </summary>
        public string RuleField
        {
            get
            {
                string ruleField = null;
                if (m_transportationAnalystSetting != null)
                {
                    ruleField = m_transportationAnalystSetting.RuleField;
                }

                return ruleField;
            }
            set
            {
                // Rule field changes set IsChanged, while the IsUsingRuleField switch above does
                // not.
                if (m_transportationAnalystSetting != null && m_transportationAnalystSetting.RuleField != value)
                {
                    m_transportationAnalystSetting.RuleField = value;
                    m_isChanged = true;
                }
            }
        }

        /// <summary>
        /// 返回或设置默认权值字段
        /// </summary>
        public string DefaultRuleField
        {
            get
            {
                return m_defaultRuleField;
            }
            set
            {
                // Kept locally only; setting it does not change RuleField.
                m_defaultRuleField = value;
            }
        }

        /// <summary>
        /// 返回或设置环境中路径分析参数设置的FTSingleWayRuleValues值
        /// </summary>
        public string[] FTSingleWayRuleValues
        {
            get
            {
                string[] ftSingleWayRuleValues = null;
                if (m_transportationAnalystSetting != null)
                {
                    ftSingleWayRuleValues = m_transportationAnalystSetting.FTSingleWayRuleValues;
                }

                return ftSingleWayRuleValues;
            }
            set
            {
                // Uses the same reference test as TurnWeightFields; all four rule value arrays
                // exist only on the transportation setting.
                if (m_transportationAnalystSetting != null && m_transportationAnalystSetting.FTSingleWayRuleValues != value)
                {
                    m_transportationAnalystSetting.FTSingleWayRuleValues = value;
                    m_isChanged = true;
                }
            }
        }

        /// <summary>
        /// 返回或设置环境中路径分析参数设置的ProhibitedWayRuleValues值
        /// </summary>
        public string[] ProhibitedWayRuleValues
        {
            get
            {
                string[] prohibitedWayRuleValues = null;
                if (m_transportationAnalystSetting != null)
                {
                    prohibitedWayRuleValues = m_transportationAnalystSetting.ProhibitedWayRuleValues;
                }

                return prohibitedWayRuleValues;
            }
            set
            {
                if (m_transportationAnalystSetting != null && m_transportationAnalystSetting.ProhibitedWayRuleValues != value)
                {
                    m_transportationAnalystSetting.ProhibitedWayRuleValues = value;
                    m_isChanged = true;
                }
            }
        }

        /// <summary>
        /// 返回或设置环境中路径分析参数设置的TFSingleWayRuleValues值
        /// </summary>
        public string[] TFSingleWayRuleValues
        {
            get
            {
                string[] tfSingleWayRuleValues = null;
                if (m_transportationAnalystSetting != null)
                {
                    tfSingleWayRuleValues = m_transportationAnalystSetting.TFSingleWayRuleValues;
                }

                return tfSingleWayRuleValues;
            }
            set
            {
                if (m_transportationAnalystSetting != null && m_transportationAnalystSetting.TFSingleWayRuleValues != value)
                {
                    m_transportationAnalystSetting.TFSingleWayRuleValues = value;
                    m_isChanged = true;
                }
            }
        }

        /// <summary>
        /// 返回或设置环境中路径分析参数设置的TwoWayRuleValues值
        /// </summary>
        public string[] TwoWayRuleValues
        {
            get
            {
                string[] twoWayRuleValues = null;
                if (m_transportationAnalystSetting != null)
                {
                    twoWayRuleValues = m_transportationAnalystSetting.TwoWayRuleValues;
                }

                return twoWayRuleValues;
            }
            set
            {
                if (m_transportationAnalystSetting != null && m_transportationAnalystSetting.TwoWayRuleValues != value)
                {
                    m_transportationAnalystSetting.TwoWayRuleValues = value;
                    m_isChanged = true;
                }
            }
        }


        public String DirectionField
        {
            get
            {
                String directionField = null;
                // Facility only: null without a facility setting, and writes are then dropped.
                if (m_facilityAnalystSetting != null)
                {
                    directionField = m_facilityAnalystSetting.DirectionField;
                }

                return directionField;
            }
            set
            {
                if (m_facilityAnalystSetting != null && m_facilityAnalystSetting.DirectionField != value)
                {
                    m_facilityAnalystSetting.DirectionField = value;
                    m_isChanged = true;
                }
            }
        }

        #region 环境事件处理

        /// <summary>
        /// 网络分析环境样式应用
        /// </summary>

        protected void OnStyleChanged()
        {
            EnvironmentStyle style = m_style as EnvironmentStyle;
        }
        #endregion
    }
}
