/*
 * Holds the data for one facility node: two integer identifiers, X/Y coordinates and a node type.
 * It also provides a static comparison that orders nodes by NodeID. Compare has the shape of a
 * Comparison<FacilityNodeInfo> delegate, so it can be passed to List<T>.Sort.
 */
namespace SuperMap.Desktop
{
    class FacilityNodeInfo
    {
        int m_nodeID;
        int m_ID;
        double m_x;
        double m_y;
        int m_nodeType;

        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        public int NodeID
        {
            get { return m_nodeID; }
            set { m_nodeID = value; }
        }

        public double X
        {
            get { return m_x; }
            set { m_x = value; }
        }

        public double Y
        {
            get { return m_y; }
            set { m_y = value; }
        }

        public int NodeType
        {
            get { return m_nodeType; }
            set { m_nodeType = value; }
        }

        /// <summary>
        /// 节点信息
        /// </summary>
        public FacilityNodeInfo()
        {
            // Defaults are NodeType 1 and ID -1; NodeID, X and Y start at 0.
            m_nodeType = 1;
            m_ID = -1;
        }

        /// <summary>
        /// Null sorts before non-null, and two nulls compare equal. Otherwise only NodeID counts,
        /// so NodeID 3 against 5 gives -1, and two nodes with equal NodeID give 0 whatever their ID
        /// or coordinates.
        /// </summary>
        public static int Compare(FacilityNodeInfo info1, FacilityNodeInfo info2)
        {
            int value = 0;
            if (info1 == null && info2 != null)
            {
                value = -1;
            }
            if (info1 != null && info2 == null)
            {
                value = 1;
            }
            if (info1 != null && info2 != null)
            {
                if (info1.NodeID < info2.NodeID)
                {
                    value = -1;
                }
                else if ((info1.NodeID > info2.NodeID))
                {
                    value = 1;
                }
            }

            return value;
        }
    }
}
