/*
 * Holds the 3D network analysis environment. It wraps a transportation setting, a facility
 * setting, or both, and exposes their fields through one set of properties. Each getter reads from
 * whichever setting is present, and the facility setting's value wins when both exist. Each
 * forwarding setter writes to every present setting whose value differs, then raises a shared
 * change flag that stays up until a caller lowers it through IsChanged. Alongside these it keeps
 * barrier collections, a display style that it disposes when replaced, and a list of temporary
 * node or edge weights filled by UpdateNodeOrEdgeWeight and MakeNodeWeightsFull.
 */
using System.Collections.Generic;
using SuperMap.Realspace.NetworkAnalyst;

namespace SuperMap.Desktop
{
    /// <summary>
    /// The constructor used decides which of the two settings fields is null, and that in turn
    /// decides which properties have any effect.
    /// </summary>
    internal class NetEnvironment3D : INetworkAnalystSetting
    {
        /// <summary>
        /// Null when built from a facility setting. EdgeFilter, EdgeNameField, NodeNameField,
        /// RuleField and the rule value arrays forward only here, so in that case they read empty
        /// or null and ignore sets.
        /// </summary>
        private TransportationAnalystSetting3D m_transportationAnalystSetting = null;
        /// <summary>
        /// Null when built from a transportation setting. DirectionField forwards only here, so in
        /// that case it reads null and ignores sets.
        /// </summary>
        private FacilityAnalystSetting3D m_facilityAnalystSetting = null;
        //主要是判断网络分析参数是否改变。
        private bool m_isChanged;
        /// <summary>
        /// The transportation constructor puts an EnvironmentStyle3D here, while the other two
        /// constructors use a plain NetStyle3D. The Style setter disposes whatever style it
        /// replaces.
        /// </summary>
        private NetStyle3D m_style = null;
       
       
        /// <summary>
        /// Temporary weights keyed by the triple ID, FromID, ToID. This class only adds or updates
        /// entries, but the list itself is handed out by NodeOrEdgeWeights, so callers share it and
        /// may change it.
        /// </summary>
        private System.Collections.Generic.List<NodeOrEdgeWeight>  m_nodeOrEdgeWeights;
        /// <summary>
        /// Plain flags with no forwarding: setting IsUsingRuleField or IsUsingTurnDataset does not
        /// raise m_isChanged.
        /// </summary>
        private bool m_isUsingRuleField;
        private bool m_isUsingTurnDataset;
        /// <summary>
        /// Stored only here. Unlike RuleField, it is not passed to the transportation setting and
        /// does not mark a change.
        /// </summary>
        private string m_defaultRuleField = null;
        /// <summary>
        /// Set through TargetDatasource, which does not raise m_isChanged.
        /// </summary>
        private SuperMap.Data.Datasource m_targetDatasource = null;

        /// <summary>
        /// Both barrier collections start empty in every constructor. Their setters can replace
        /// them wholesale without marking a change.
        /// </summary>
        private NetElement3DCollection m_barrierEdges = null;
        private NetElement3DCollection m_barrierNodes = null;
        /// <summary>
        /// Seeded from the wrapped setting's WeightFieldInfos in each constructor. The default
        /// constructor seeds it from the transportation setting only, so the facility setting keeps
        /// its own infos until WeightFieldInfos is set.
        /// </summary>
        private WeightFieldInfos3D m_weightFieldInfos;
                
        /// <summary>
        /// Wraps an existing transportation setting and leaves the facility setting null. The
        /// argument must not be null, because its WeightFieldInfos is read at once.
        /// </summary>
        public NetEnvironment3D(TransportationAnalystSetting3D transportationAnalystSetting)
        {
            m_transportationAnalystSetting = transportationAnalystSetting;
            m_weightFieldInfos = m_transportationAnalystSetting.WeightFieldInfos;
            m_barrierNodes = new NetElement3DCollection();
            m_barrierEdges = new NetElement3DCollection();
            m_style = new EnvironmentStyle3D();
            m_isChanged = true;
            m_nodeOrEdgeWeights =new System.Collections.Generic.List<NodeOrEdgeWeight>();
            
        }
        /// <summary>
        /// Wraps an existing facility setting and leaves the transportation setting null. A null
        /// argument fails on the WeightFieldInfos read.
        /// </summary>
        public NetEnvironment3D(FacilityAnalystSetting3D facilityAnalystSetting)
        {
              m_facilityAnalystSetting = facilityAnalystSetting;
              m_weightFieldInfos = m_facilityAnalystSetting.WeightFieldInfos;
              m_barrierNodes = new NetElement3DCollection();
              m_barrierEdges = new NetElement3DCollection();
              m_style = new NetStyle3D();
              m_isChanged = true;
              m_nodeOrEdgeWeights =new System.Collections.Generic.List<NodeOrEdgeWeight>();
        }

        
        /// <summary>
        /// Creates both settings. Every forwarding setter then writes to both, and getters that
        /// read both return the facility setting's value.
        /// </summary>
        public NetEnvironment3D()
        {
            m_barrierNodes = new NetElement3DCollection();
            m_barrierEdges = new NetElement3DCollection();
            m_style = new NetStyle3D();
            m_transportationAnalystSetting = new TransportationAnalystSetting3D();
            m_facilityAnalystSetting = new FacilityAnalystSetting3D();
            m_weightFieldInfos = m_transportationAnalystSetting.WeightFieldInfos;
            m_isChanged = true;
            m_nodeOrEdgeWeights = new System.Collections.Generic.List<NodeOrEdgeWeight>();
        }

        /// <summary>
        /// 通过中断楼层分析用的列表
        /// </summary>
        /// <param name="listGeometry"></param>
        public void UpdateNodeOrEdgeWeight(int id,int fromID,int toID,double weight,bool isEdge,System.Collections.Generic.Dictionary<string,SuperMap.Data.Geometry> listGeometry)
        {
            // Every entry matching id, fromID and toID is updated; the loop does not stop at the
            // first match. isEdge is not part of the match.
            bool IsFind=false;
            foreach(NodeOrEdgeWeight nodeOrEdgeWeight in m_nodeOrEdgeWeights)
            {
                if (nodeOrEdgeWeight.ID==id&&nodeOrEdgeWeight.FromID==fromID&&nodeOrEdgeWeight.ToID==toID)
                {
                    //只有不小于0的时候才改变节点/弧段的临时权值
                    if (weight>=0)
                    {
                        nodeOrEdgeWeight.TempWeight = weight;
                    }
                    // The geometry dictionary is replaced on each match, whatever the weight.
                    nodeOrEdgeWeight.ListGeometry = listGeometry;
                    // A negative weight marks the entry as a barrier but keeps its previous
                    // TempWeight. For example, with TempWeight 2.5, a call with -1 leaves 2.5 and
                    // sets TempIsBarrier true; a later call with 4 sets TempWeight to 4 and clears
                    // the barrier.
                    nodeOrEdgeWeight.TempIsBarrier = (weight < 0);
                    IsFind=true;
                }
            }

            if (!IsFind)
            {
                // A new entry receives the weight exactly as passed, negative values included,
                // together with isEdge.
                m_nodeOrEdgeWeights.Add(new NodeOrEdgeWeight(id,fromID,toID,weight,isEdge,listGeometry));
            }

        }

        //设置某进入点中有不能进入的弧段的权值矩阵信息
        public void MakeNodeWeightsFull(System.Collections.Generic.List<int> allEdges,int nodeID,System.Collections.Generic.Dictionary<string,SuperMap.Data.Geometry> listGeometry)
        {
            // Ensures every ordered pair of the given edges has a weight entry. With allEdges {3,
            // 5}, the pairs checked are (3,3), (3,5), (5,3) and (5,5), so up to four entries may
            // be added.
            bool IsFind;
            foreach (int fID in allEdges)
            {
                foreach (int tID in allEdges)
                {
                    IsFind = false;
                    // The search compares only FromID and ToID. A pair already stored under any
                    // node ID, or as an edge entry, therefore counts as present.
                    foreach (NodeOrEdgeWeight nodeOrEdgeWeight in m_nodeOrEdgeWeights)
                    {
                        if (nodeOrEdgeWeight.FromID == fID && nodeOrEdgeWeight.ToID == tID)
                        {
                            IsFind = true;
                            break;
                        }
                    }
                    if (!IsFind)
                    {
                        // Missing pairs are filled in under nodeID with weight 0 and isEdge false.
                        // The work grows with the square of the allEdges count times the list
                        // length.
                        m_nodeOrEdgeWeights.Add(new NodeOrEdgeWeight(nodeID, fID, tID, 0, false, listGeometry));
                    }
                }
            }
        }


        /// <summary>
        /// Returns the live list, not a copy, so changes made through it are seen by
        /// UpdateNodeOrEdgeWeight and MakeNodeWeightsFull.
        /// </summary>
        public System.Collections.Generic.List<NodeOrEdgeWeight> NodeOrEdgeWeights
        {
            get
            {
                return m_nodeOrEdgeWeights;
            }
        }


        /// <summary>
        /// 交通网络分析工具
        /// </summary>
        public TransportationAnalystSetting3D TransportationAnalystSetting
        {
            get
            {
                return m_transportationAnalystSetting;
            }
        }

        /// <summary>
        /// Null when the instance was built from a transportation setting.
        /// </summary>
        public FacilityAnalystSetting3D FacilityAnalystSetting
        {
            get
            {
                return m_facilityAnalystSetting;
            }
        }


        /// <summary>
        /// 是否改变交通网络
        /// </summary>
        public bool IsChanged
        {
            get
            {
                return m_isChanged;
            }
            set
            {
                m_isChanged = value;
            }
        }

        /// <summary>
        /// 分析的网络数据集
        /// </summary>
        public SuperMap.Data.DatasetVector NetDataset
        {
            get
            {
                SuperMap.Data.DatasetVector netDataset = null;
                if (m_transportationAnalystSetting != null)
                {
                    netDataset = m_transportationAnalystSetting.NetworkDataset;
                }
                // When both settings exist, the facility setting's dataset overwrites the
                // transportation one read just above. The result is null when neither setting
                // exists.
                if (m_facilityAnalystSetting != null)
                {
                    netDataset = m_facilityAnalystSetting.NetworkDataset;
                }
                return netDataset;
            }
            set
            {
                // Each setting is compared and updated on its own. If only one holds a different
                // dataset, only that one is written, yet the change flag still goes up.
                if (m_transportationAnalystSetting != null && m_transportationAnalystSetting.NetworkDataset != value)
                {
                    m_transportationAnalystSetting.NetworkDataset = value;
                    m_isChanged = true;
                }
                if (m_facilityAnalystSetting != null && m_facilityAnalystSetting.NetworkDataset != value)
                {
                    m_facilityAnalystSetting.NetworkDataset = value;
                    m_isChanged = true;
                } 
            }
        }
        
        /// <summary>
        /// 弧段过滤条件，在数据集很大时可以通过该属性减少数据的访问量
        /// </summary>
        public string EdgeFilter
        {
            get
            {
                // Returns string.Empty rather than null when there is no transportation setting,
                // and sets are then dropped.
                string edgeFilter = string.Empty;
                if (m_transportationAnalystSetting != null)
                {
                    edgeFilter = m_transportationAnalystSetting.EdgeFilter;
                }
                return edgeFilter;
            }
            set
            {
                if (m_transportationAnalystSetting != null && m_transportationAnalystSetting.EdgeFilter != value)
                {
                    m_transportationAnalystSetting.EdgeFilter = value;
                    m_isChanged = true;
                }
            }
        }

        /// <summary>
        /// 弧段编号字段名，不能为空
        /// </summary>
        public string EdgeIDField
        {
            get
            {
                string edgeIDField = string.Empty;
                if (m_transportationAnalystSetting != null)
                {
                    edgeIDField = m_transportationAnalystSetting.EdgeIDField;
                }
                // As with NetDataset, the facility value overrides the transportation value when
                // both are present.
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
        /// 弧段名称字段名，可以为空
        /// </summary>
        public string EdgeNameField
        {
            get
            {
                // EdgeNameField and NodeNameField read from and write to the transportation
                // setting only.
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
        /// 结点编号字段名，不能为空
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
        /// 结点编号字段名，不能为空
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
        /// 结点投影ID字段，可以为空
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
        /// 结点名称字段名，可以为空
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
        /// 分析环境附近结点查找的距离，如果该值小于等于0，则系统会自动给定一个搜索半径。
        /// </summary>
        public double Tolerance
        {
            get
            {
                // Falls back to 0.0 when neither setting exists; the facility setting's tolerance
                // wins when both do.
                double toleranse = 0.0;
                if (m_transportationAnalystSetting != null)
                {
                    toleranse = m_transportationAnalystSetting.Tolerance;
                }
                if (m_facilityAnalystSetting != null)
                {
                    toleranse = m_facilityAnalystSetting.Tolerance;
                }
                return toleranse;
            }
            set
            {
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
        /// 结果数据存出的数据源
        /// </summary>
        public SuperMap.Data.Datasource TargetDatasource
        {
            get
            {
                 return m_targetDatasource;
            }
            set
            {
                // Storing a new datasource does not raise m_isChanged, unlike the forwarding
                // setters.
                if (m_targetDatasource != value)
                {
                    m_targetDatasource = value;
                }
            }
        }
        /// <summary>
        /// 分析环境显示风格
        /// </summary>
        internal NetStyle3D Style
        {
            get
            {
                return m_style;
            } 
            set
            {
                    // The old style is kept so it can be compared and disposed after the new one
                    // is stored.
                    NetStyle3D style = m_style;
                    m_style = value;
                    if (style != value)
                    {
                        // OnStyleChanged runs only when the reference actually changes, and it
                        // runs before the old style is disposed.
                        this.OnStyleChanged();
                    }
                    if (style != null && style != value)
                    {
                        // Assigning the current style again skips disposal, so a style is never
                        // disposed by its own reassignment. This setter does not raise
                        // m_isChanged.
                        style.Dispose();
                        style = null;
                    }
            }
        }
        /// <summary>
        /// 阻碍边集合
        /// </summary>
        public NetElement3DCollection BarrierEdges
        {
            get
            {
                return m_barrierEdges;
            }
            set
            {
                // Accepts any value, null included, and does not raise m_isChanged; BarrierNodes
                // behaves the same.
                m_barrierEdges = value;
            }
        }
        /// <summary>
        /// 阻碍点集合
        /// </summary>
        public NetElement3DCollection BarrierNodes
        {
            get
            {
                return m_barrierNodes;
            }
            set
            {
                m_barrierNodes = value;
            }
        }
        /// <summary>
        /// 权值字段的信息，包括了正向权值，逆向权值，以及权值名称，如果为空，就以图形长度作为权值信息。
        /// </summary>
        public SuperMap.Realspace.NetworkAnalyst.WeightFieldInfos3D WeightFieldInfos
        {
            get
            {
                return m_weightFieldInfos;
            }
            set
            {
                // The field is stored unconditionally and then pushed to each setting whose
                // current infos differ, so both settings end up sharing the same object.
                m_weightFieldInfos = value;
                //TransportationAnalyst与FacilitiesAnalyst的WeightFieldInfos添加一样的字段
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
        /// 是否使用转向表
        /// </summary>
        public bool IsUsingTurnDataset
        {
            get
            {
                return m_isUsingTurnDataset;
            }
            set
            {
                m_isUsingTurnDataset = value;
            }
            
        }

        /// <summary>
        /// 规则字段名是否使用，如果为true，使用规则表进行拓扑约束设置，为false，则使用转向表。
        /// </summary>
        public bool IsUsingRuleField
        {
            get
            {
                return m_isUsingRuleField;
            }
            set
            {
                m_isUsingRuleField = value;
            }

        }
        /// <summary>
        /// 规则表字段名
        /// </summary>
        public string RuleField
        {
            get
            {
                string ruleField = null;
                // Returns null, not string.Empty, when there is no transportation setting.
                if (m_transportationAnalystSetting != null)
                {
                    ruleField = m_transportationAnalystSetting.RuleField;
                }
                return ruleField;
            }
            set
            {
                 if (m_transportationAnalystSetting != null )
                {
                    if(m_transportationAnalystSetting.RuleField != value)
                    {
                        m_transportationAnalystSetting.RuleField = value;
                        m_isChanged = true;
                    }
                }
            }
        }

        public string DefaultRuleField
        {
            get
            {
                return m_defaultRuleField;
            }
            set
            {
                m_defaultRuleField = value;
            }
        }

        /// <summary>
        /// 单行向规则的值集合
        /// </summary>
        public string[] FTSingleWayRuleValues
        {
            get
            {
                string[] values = null;
                if (m_transportationAnalystSetting != null)
                {
                    values = m_transportationAnalystSetting.FTSingleWayRuleValues;
                }
                return values;
            }
            set
            {
                if (m_transportationAnalystSetting != null)
                {
                    // For arrays, != compares references. Assigning a new array with the same
                    // contents still writes it and raises the flag, while editing elements of the
                    // array already set raises nothing. The other rule value properties behave the
                    // same.
                    if (m_transportationAnalystSetting.FTSingleWayRuleValues != value)
                    {
                        m_transportationAnalystSetting.FTSingleWayRuleValues = value;
                        m_isChanged = true;
                    }
                }
            }

        }
        /// <summary>
        /// 禁行规则值集合
        /// </summary>
        public string[] ProhibitedWayRuleValues
        {
            get
            {
                string[] values = null;
                if (m_transportationAnalystSetting != null)
                {
                    values = m_transportationAnalystSetting.ProhibitedWayRuleValues;
                }
                return values;
            }
            set
            {
                if (m_transportationAnalystSetting != null)
                {
                    if (m_transportationAnalystSetting.ProhibitedWayRuleValues != value)
                    {
                        m_transportationAnalystSetting.ProhibitedWayRuleValues = value;
                        m_isChanged = true;
                    }
                }
            }


        }
        /// <summary>
        /// 单向逆规则值集合
        /// </summary>
        public string[] TFSingleWayRuleValues
        {
            get
            {
                string[] values = null;
                if (m_transportationAnalystSetting != null)
                {
                    values = m_transportationAnalystSetting.TFSingleWayRuleValues;
                }
                return values;
            }
            set
            {
                if (m_transportationAnalystSetting != null)
                {
                    if (m_transportationAnalystSetting.TFSingleWayRuleValues != value)
                    {
                        m_transportationAnalystSetting.TFSingleWayRuleValues = value;
                        m_isChanged = true;
                    }
                }
            }


        }

        /// <summary>
        /// 双向行驶规则的值集合
        /// </summary>
        public string[] TwoWayRuleValues
        {
            get
            {
                string[] values = null;
                if (m_transportationAnalystSetting != null)
                {
                    values = m_transportationAnalystSetting.TwoWayRuleValues;
                }
                return values;
            }
            set
            {
                if (m_transportationAnalystSetting != null)
                {
                    if (m_transportationAnalystSetting.TwoWayRuleValues != value)
                    {
                        m_transportationAnalystSetting.TwoWayRuleValues = value;
                        m_isChanged = true;
                    }
                }
            }
        }
        /// <summary>
        /// 获取或设置方向字段的名称。
        /// </summary>
        public string DirectionField
        {
            get
            {
                string direction = null;
                // Reads and writes only the facility setting, the reverse of the rule properties.
                if (m_facilityAnalystSetting != null)
                {
                    direction = m_facilityAnalystSetting.DirectionField;
                }
                return direction;
            }
            set
            {
                if (m_facilityAnalystSetting != null)
                {
                    if (m_facilityAnalystSetting.DirectionField != value)
                    {
                        m_facilityAnalystSetting.DirectionField = value;
                        m_isChanged = true;
                    }
                }
            }
        }
        
        
        /// <summary>
        /// Called by the Style setter only when the style reference changes.
        /// </summary>
        protected void OnStyleChanged()
        {
            EnvironmentStyle3D style = m_style as EnvironmentStyle3D;
        }

    }
}
