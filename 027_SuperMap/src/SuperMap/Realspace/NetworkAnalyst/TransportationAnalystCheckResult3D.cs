/*
 * Holds the result of a network check as two int-to-int maps, one keyed by node and one by arc.
 * The constructor copies the caller's maps, and the properties hand out those copies directly.
 */
using System.Collections.Generic;

using System.Xml.Serialization;


namespace SuperMap.Realspace.NetworkAnalyst
{
    /// <summary>
    /// 网络检查结果类
    /// </summary>
    public class TransportationAnalystCheckResult3D
    {
        #region 字段

        // 存放结点的检查信息的字典。
        private Dictionary<int, int> m_nodeErrorInfos;

        // 记录弧段的检查信息的字典。
        private Dictionary<int, int> m_arcErrorInfos;

        #endregion 

        // 初始化 TransportationAnalystCheckResult。
        internal TransportationAnalystCheckResult3D(Dictionary<int, int> nodeErrorInfos, Dictionary<int, int> arcErrorInfos)
        {
            // Copies the maps so that later changes to the caller's dictionaries do not show here;
            // a null argument makes the Dictionary constructor throw.
            this.m_nodeErrorInfos = new Dictionary<int, int>(nodeErrorInfos);
            this.m_arcErrorInfos = new Dictionary<int, int>(arcErrorInfos);
        }

        #region 类属性

        /// <summary>
        /// 获取所有结点的拓扑检查结果信息。
        /// </summary>
        public Dictionary<int, int> NodeErrorInfos
        {
            get
            {
                // Returns the stored dictionary itself, not a copy, so changes made by callers
                // stay in this object.
                return m_nodeErrorInfos;
            }
        }

        /// <summary>
        /// 获取所有弧段的拓扑检查结果信息。
        /// </summary>
        public Dictionary<int, int> ArcErrorInfos
        {
            get
            {
                return m_arcErrorInfos;
            }
        }

        #endregion   
    }
}
