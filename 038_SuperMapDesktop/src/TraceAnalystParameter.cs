/*
 * Carries the settings for a network trace query as a plain parameter object with no validation.
 * It holds the IDs of the nodes or edges to trace from, whether those IDs refer to nodes or edges,
 * the find-path mode, the single-trace direction, the multi-trace mode, an end ID, a weight field
 * name and a loops flag. Fields start as Node, TraceFindPath, TraceSingleUp and CommonUpStream,
 * with an end ID of 0, a null weight, loops off and an empty ID list.
 */
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.UI;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 定义追踪查询的参数
    /// </summary>
    internal class TraceAnalystParameter
    {
        #region 私有成员变量

        /// <summary>
        /// Starts as an empty list created in the constructor; the setter may replace it with any
        /// list, including null.
        /// </summary>
        private List<int> m_factorIDs;
        private FactorType m_traceFactorType = FactorType.Node;
        private TraceFindPathType m_traceFindPathType = TraceFindPathType.TraceFindPath;
        private TraceSingleType m_traceSingleType = TraceSingleType.TraceSingleUp;
        private TraceMultiType m_traceMultiType = TraceMultiType.CommonUpStream;
        /// <summary>
        /// Defaults to 0 until EndID is set.
        /// </summary>
        private int m_endID;
        /// <summary>
        /// Holds a field name as a string and stays null until Weight is assigned.
        /// </summary>
        private string m_weight;
        private bool m_isLoopsValid;

        #endregion

        internal TraceAnalystParameter()
        {
            m_factorIDs = new List<int>();
        }

        #region 参数属性

        /// <summary>
        /// 获取或设置图层类型，区分是网络边图层，还是网络结点图层
        /// </summary>
        public FactorType TraceFactorType
        {
            get
            {
                return m_traceFactorType;
            }
            set
            {
                // The comparison only skips storing an equal value; the result is the same as
                // assigning directly.
                if (m_traceFactorType != value)
                {
                    m_traceFactorType = value;
                }
            }
        }

        /// <summary>
        /// 分析时的结点 ID 或边 ID的集合
        /// </summary>
        public List<int> FactorIDs
        {
            get
            {
                // Returns the live list, so a caller's Add or Clear changes this parameter object
                // too.
                return m_factorIDs;
            }
            set
            {
                // Stores the given reference as is: no copy, and null is not rejected.
                m_factorIDs = value;
            }
        }

        /// <summary>
        /// 单向追踪终止于某一结点／边
        /// </summary>
        public int EndID
        {
            get
            {
                return m_endID;
            }
            set
            {
                // Any int is accepted; no range or existence check is made here.
                m_endID = value;
            }
        }

        /// <summary>
        /// 获取或设置权值字段
        /// </summary>
        public string Weight
        {
            get
            {
                return m_weight;
            }
            set
            {
                m_weight = value;
            }
        }

        /// <summary>
        /// 获取或设置是否允许查询中存在环
        /// </summary>
        public bool IsLoopsValid
        {
            get
            {
                return m_isLoopsValid;
            }
            set
            {
                // Defaults to false, since the field has no initializer.
                m_isLoopsValid = value;
            }
        }

        /// <summary>
        /// 获取或设置追踪查找的方式
        /// </summary>
        public TraceFindPathType TraceFindPathType
        {
            get
            {
                return m_traceFindPathType;
            }
            set
            {
                m_traceFindPathType = value;
            }
        }

        /// <summary>
        /// 获取或设置单向追踪时的追踪方向。
        /// </summary>
        public TraceSingleType TraceSingleType
        {
            get
            {
                return m_traceSingleType;
            }
            set
            {
                m_traceSingleType = value;
            }
        }

        /// <summary>
        /// 获取或设置多点追踪时的追踪模式。
        /// </summary>
        public TraceMultiType TraceMultiType
        {
            get
            {
                return m_traceMultiType;
            }
            set
            {
                m_traceMultiType = value;
            }
        }

        /// <summary>
        /// 网络分析中图层类型的枚举。
        /// </summary>
        public enum FactorType
        {
            /// <summary>
            /// 无类型
            /// </summary>
            None = 0,
            /// <summary>
            /// 网络结点类型
            /// </summary>
            Node = 1,
            /// <summary>
            /// 网络边类型
            /// </summary>
            Edge = 2,
        }

        #endregion
    }
}
