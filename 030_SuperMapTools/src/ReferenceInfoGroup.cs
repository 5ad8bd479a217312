/*
 * Holds a named, ordered list of ReferenceInfo items, which starts empty, and compares two groups
 * entry by entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SuperMap.Tools
{
    /// <summary>
    /// iDesktop配置文件中的一项配置（分几个Product节点）
    /// </summary>
    public class ReferenceInfoGroup
    {
        private List<ReferenceInfo> m_refInfoList;

        public ReferenceInfoGroup()
        {
            // The list is created here, so RefInfoList is non-null unless its setter is given
            // null.
            m_refInfoList = new List<ReferenceInfo>();
        }

        /// <summary>
        /// 当前组所包含的Refereces是否与给入的组内容相同
        /// </summary>
        /// <param name="compare"></param>
        /// <returns></returns>
        public bool IsEquals(ReferenceInfoGroup compare)
        {
            bool bEquals = false;
            int iListNum = RefInfoList.Count;
            // The lists must have the same count, and then each Location must match at the same
            // index with case-sensitive string equality, so the same paths in a different order
            // compare unequal.
            if (iListNum == compare.RefInfoList.Count)
            {
                for (int i = 0; i < iListNum; i++)
                {
                    bEquals = RefInfoList[i].Location == compare.RefInfoList[i].Location;
                    if (!bEquals)
                        break;
                }
            }

            return bEquals;
        }

        public List<ReferenceInfo> RefInfoList
        {
            get { return m_refInfoList; }
            set { m_refInfoList = value; }
        }

        public string Name { get; set; }
    }
}
