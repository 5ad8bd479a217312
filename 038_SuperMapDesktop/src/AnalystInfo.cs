/*
 * Holds input for network topology work. EdgeNodeList collects candidate edges and nodes as maps
 * from a network SMID to an index in the layer, plus lists of names and cost values. Its Dispose
 * only empties those collections. ConnectedElementAnalystParameter carries the options for a
 * connected-element query. Its defaults are one recursion, two-way tracing, no event nodes, and
 * searching both nodes and edges.
 */
using System;
using System.Collections.Generic;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    //存储一些被选中的具有关联关系的Geometry的ID，供建模时使用。
    internal class EdgeNodeList : System.IDisposable
    {
        //构造函数，主要是分配内存
        internal EdgeNodeList()
        {
            // All four collections are allocated here and never set to null by this class. Callers
            // can add to them right after construction without null checks.
            this.Edges = new Dictionary<int, int>();
            this.Nodes = new Dictionary<int, int>();
            this.Names = new List<string>();//弧段或结点的名称
            this.Costs = new List<double>();//阻力值
        }

        #region 属性
        //候选弧段，键为网络数据集中弧段SMID,值为图层中索引号，对应的对象由索引号确定
        internal Dictionary<int, int> Edges
        {
            get;
            set;
        }
        //候选结点，键为网络数据集中结点SMID,值为图层中索引号，对应的对象由索引号确定
        internal Dictionary<int, int> Nodes
        {
            get;
            set;
        }
        //弧段或点的名称
        internal List<String> Names
        {
            get;
            set;
        }
        //阻力值
        internal List<double> Costs
        {
            get;
            set;
        }
        #endregion 属性

        #region 实现IDisposable接口
        /// <summary>
        /// Dispose only clears the dictionaries and lists and releases nothing else. The object
        /// stays usable, and the same collections can be filled again afterwards.
        /// </summary>
        public void Dispose()
        {
            this.Edges.Clear();
            this.Nodes.Clear();
            this.Names.Clear();
            this.Costs.Clear();
        }
        #endregion
    }

    //要素相连通拓扑查询参数类
    internal class ConnectedElementAnalystParameter
    {
        //概要：追溯次数。
        private int m_recursionTimes;
        //概要：追溯方向，默认值为双向（TraceDirection.TwoWay）
        private TraceDirection m_direction;
        //概要：阻碍点ID集合。
        private int[] m_eventNodeIDs;
        //概要：是否查找结点。
        private bool m_isFindConnectedNodes;
        //概要：是否查找弧段。
        private bool m_isFindConnectedEdges;

        /// <summary>
        /// 概要:设置或获取追溯次数。
        /// </summary>
        internal int RecursionTimes
        {
            get
            {
                return this.m_recursionTimes;
            }
            set
            {
                // Zero and negative values are ignored and the previous count is kept. Setting -3
                // after construction leaves RecursionTimes at its default of 1.
                if (value > 0)
                {
                    this.m_recursionTimes = value;
                }
            }
        }

        /// <summary>
        /// Gets or SetDirection The Value Which Indicate The Trace Direction.
        /// 设置或获取追溯方向。
        /// </summary>
        internal TraceDirection Direction
        {
            get
            {
                return this.m_direction;
            }
            set
            {
                this.m_direction = value;
            }
        }

        /// <summary>
        /// 设置或获取阻碍点数组属性。
        /// </summary>
        internal int[] EventNodeIDs
        {
            get
            {
                return this.m_eventNodeIDs;
            }
            set
            {
                this.m_eventNodeIDs = value;
            }
        }

        /// <summary>
        /// 设置或获取指示是否查找结点的属性。
        /// </summary>
        internal bool IsFindConnectedNodes
        {
            get
            {
                return this.m_isFindConnectedNodes;
            }
            set
            {
                this.m_isFindConnectedNodes = value;
            }
        }
        /// <summary>
        /// 设置或获取指示是否查找弧段的属性。
        /// </summary>
        internal bool IsFindConnectedEdges
        {
            get
            {
                return this.m_isFindConnectedEdges;
            }
            set
            {
                this.m_isFindConnectedEdges = value;
            }
        }

        /// <summary>
        /// EventNodeIDs starts as an empty array, not null, so readers can iterate it without a
        /// null check.
        /// </summary>
        internal ConnectedElementAnalystParameter()
        {
            this.m_recursionTimes = 1;
            this.m_direction = TraceDirection.TwoWay;
            this.m_eventNodeIDs = new int[0];
            this.m_isFindConnectedNodes = true;
            this.m_isFindConnectedEdges = true;
        }

    }
}
