/*
 * Keeps the outcome of a network analysis. NetAnalystResult holds at most one analysis result at a
 * time, because each result setter first clears all four result slots through Initialize, and it
 * also keeps the elapsed time. CustomFacilityAnalystResult carries the node and edge IDs, SMIDs,
 * names and costs of a facility analysis, starting from empty arrays rather than null.
 */
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 网络分析结果类，用于保存各种分析结果
    /// </summary>
    internal class NetAnalystResult
    {
        private TransportationAnalystResult m_transportationAnalystResult;
        private LocationAnalystResult m_locationAnalystResult;
        private ServiceAreaResult m_serviceAreaResult;
        private CustomFacilityAnalystResult m_customFacilityAnalystResult;
        /// <summary>
        /// Initialize does not touch this, so the time survives when a different result is stored.
        /// </summary>
        private double m_totalTime;

        /// <summary>
        /// 保存路径分析和交通枢纽分析结果
        /// </summary>
        public TransportationAnalystResult TransportationAnalystResult
        {
            get
            {
                return m_transportationAnalystResult;
            }
            set
            {
                // Initialize runs before the assignment, so setting one result nulls the others.
                // For example, setting LocationAnalystResult and then ServiceAreaResult leaves
                // LocationAnalystResult null. Assigning null clears every result.
                Initialize();
                m_transportationAnalystResult = value;
            }
        }

        /// <summary>
        /// 保存选址分析结果
        /// </summary>
        public LocationAnalystResult LocationAnalystResult
        {
            get
            {
                return m_locationAnalystResult;
            }
            set
            {
                // The same clearing rule applies here: the other three results become null.
                Initialize();
                m_locationAnalystResult = value;
            }
        }

        /// <summary>
        /// 保存服务区分析结果
        /// </summary>
        public ServiceAreaResult ServiceAreaResult
        {
            get
            {
                return m_serviceAreaResult;
            }
            set
            {
                Initialize();
                m_serviceAreaResult = value;
            }
        }

        /// <summary>
        /// 保存管网分析结果
        /// </summary>
        public CustomFacilityAnalystResult CustomFacilityAnalystResult
        {
            get
            {
                return m_customFacilityAnalystResult;
            }
            set
            {
                Initialize();
                m_customFacilityAnalystResult = value;
            }
        }

        /// <summary>
        /// 保存分析用时的结果
        /// </summary>
        public double TotalTime
        {
            get
            {
                return m_totalTime;
            }
            set
            {
                m_totalTime = value;
            }
        }

        /// <summary>
        /// A new instance has no results and a TotalTime of 0.
        /// </summary>
        public NetAnalystResult()
        {
            Initialize();
        }

        /// <summary>
        /// Resets only the four result references; TotalTime keeps its value. It is called from the
        /// constructor and from every result setter.
        /// </summary>
        private void Initialize()
        {
            m_transportationAnalystResult = null;
            m_locationAnalystResult = null;
            m_serviceAreaResult = null;
            m_customFacilityAnalystResult = null;
        }

    }

    /// <summary>
    /// 管网分析结果类，用于保存各种分析结果
    /// </summary>
    internal class CustomFacilityAnalystResult
    {
        private int[] m_nodes;
        private int[] m_nodeSMIDs;
        private string[] m_nodeNames;
        private int[] m_edges;
        private int[] m_edgeSMIDs;
        private string[] m_edgeNames;
        private double[] m_costs;
        /// <summary>
        /// Total cost, 0 until set; nothing here computes it from the Costs array.
        /// </summary>
        private double m_cost;

        #region 构造函数
        /// <summary>
        /// 无参构造函数
        /// </summary>
        internal CustomFacilityAnalystResult()
        {
            // All arrays start empty, so a reader can use Length without a null check until a
            // caller assigns null through a setter.
            m_nodes = new int[0];
            m_nodeSMIDs = new int[0];
            m_nodeNames = new string[0];
            m_edges = new int[0];
            m_edgeSMIDs = new int[0];
            m_edgeNames = new string[0];
            m_costs = new double[0];
            m_cost = 0;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 返回或设置节点ID数组
        /// </summary>
        public int[] Nodes
        {
            get
            {
                return m_nodes;
            }
            set
            {
                // Setters store the array reference as given, with no length check, so keeping the
                // ID, SMID and name arrays aligned is up to the caller.
                m_nodes = value;
            }
        }

        /// <summary>
        /// 返回或设置节点SMID数组
        /// </summary>
        public int[] NodeSMIDs
        {
            get
            {
                return m_nodeSMIDs;
            }
            set
            {
                m_nodeSMIDs = value;
            }
        }

        /// <summary>
        /// 返回或设置节点名称数组
        /// </summary>
        public string[] NodeNames
        {
            get
            {
                return m_nodeNames;
            }
            set
            {
                m_nodeNames = value;
            }
        }

        /// <summary>
        /// 返回或设置弧段ID数组
        /// </summary>
        public int[] Edges
        {
            get
            {
                return m_edges;
            }
            set
            {
                m_edges = value;
            }
        }

        /// <summary>
        /// 返回或设置弧段SMID数组
        /// </summary>
        public int[] EdgeSMIDs
        {
            get
            {
                return m_edgeSMIDs;
            }
            set
            {
                m_edgeSMIDs = value;
            }
        }

        /// <summary>
        /// 返回或设置弧段名称数组
        /// </summary>
        public string[] EdgeNames
        {
            get
            {
                return m_edgeNames;
            }
            set
            {
                m_edgeNames = value;
            }
        }

        /// <summary>
        /// 返回或设置节点消耗数组
        /// </summary>
        public double[] Costs
        {
            get
            {
                return m_costs;
            }
            set
            {
                // Stored as given; this class does not tie its length to Nodes.
                m_costs = value;
            }
        }

        /// <summary>
        /// 返回或设置总消耗
        /// </summary>
        public double Cost
        {
            get
            {
                return m_cost;
            }
            set
            {
                m_cost = value;
            }
        }
        #endregion
    }
}
