/*
 * Holds the options for a critical element analysis: how many linked traversal rounds to run, the
 * trace direction, the start and end node IDs, and whether critical nodes and edges are searched
 * for. It only stores values, and apart from RecursionTimes each setter accepts whatever it is
 * given.
 */
using SuperMap.Analyst.NetworkAnalyst;

namespace SuperMap.Desktop
{
 /// <summary>
    /// 关键设施分析参数类
    /// </summary>
    internal class CriticalElementAnalystParameter
    {
        private int m_recursionTimes;   //关键设施分析时的关联遍历次数
        private TraceDirection m_direction;   //关键设施遍历方向
        private int m_fNodeID;      //关键设施的起始结点
        private int m_tNodeID;      //关键设施的终止结点

        /// <summary>
        /// Both flags start true; nothing here stops a caller from turning both off.
        /// </summary>
        private bool m_isFindCriticalNodes;  //是否查找关键结点
        private bool m_isFindCriticalEdges;  //是否查找关键弧段

        #region 构造函数
        /// <summary>
        /// 无参构造函数
        /// </summary>
        internal CriticalElementAnalystParameter()
        {
            // Defaults: one round, a two-way trace, both node IDs at -1 until assigned, and both
            // node and edge searches enabled.
            m_recursionTimes = 1;
            m_direction = TraceDirection.TwoWay;
            m_fNodeID = -1;
            m_tNodeID = -1;
            m_isFindCriticalNodes = true;
            m_isFindCriticalEdges = true;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 获取或设置关键设施分析时的关联遍历次数
        /// </summary>
        internal int RecursionTimes
        {
            get
            {
                return m_recursionTimes;
            }
            set
            {
                // Values of zero or below are ignored without error, so setting 0 or -3 keeps the
                // previous count; since the count starts at 1 it never drops below 1.
                if (value > 0)
                {
                    m_recursionTimes = value;
                }
            }
        }

        /// <summary>
        /// 获取或设置关键设施遍历方向
        /// </summary>
        internal TraceDirection Direction
        {
            get
            {
                return m_direction;
            }
            set
            {
                m_direction = value;
            }
        }

        /// <summary>
        /// 获取或设置关键设施的起始结点
        /// </summary>
        internal int FNodeID
        {
            get
            {
                return m_fNodeID;
            }
            set
            {
                // No range check: any ID, including -1, is stored as given.
                m_fNodeID = value;
            }
        }

        /// <summary>
        /// 获取或设置关键设施的终止结点
        /// </summary>
        internal int TNodeID
        {
            get
            {
                return m_tNodeID;
            }
            set
            {
                m_tNodeID = value;
            }
        }

        /// <summary>
        /// 获取或设置是否查找关键结点
        /// </summary>
        internal bool IsFindCriticalNodes
        {
            get
            {
                return m_isFindCriticalNodes;
            }
            set
            {
                m_isFindCriticalNodes = value;
            }
        }

        /// <summary>
        /// 获取或设置是否查找关键弧段
        /// </summary>
        internal bool IsFindCriticalEdges
        {
            get
            {
                return m_isFindCriticalEdges;
            }
            set
            {
                m_isFindCriticalEdges = value;
            }
        }
        #endregion
    }
}
