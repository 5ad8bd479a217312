/*
 * Describes one line of a 3D network: its geometry, its ID and its from-node and to-node IDs, and
 * whether it takes part in the search.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class Network3DLineInfo
    {
        public Geometry geometry;//当前的线
        public int nID;//当前的ID
        public int nFNode;//当前的FromNodeID
        public int nTNode;// 当前的ToNodeID
        public bool bIsIn;//表示当前的线是否用于搜索，　比如当前的线是禁止通行的，则的为false

        /// <summary>
        /// A value of -1 marks an ID that is not set yet; a new line takes part in the search by
        /// default.
        /// </summary>
        public Network3DLineInfo()
        {
            nID = -1;
            nFNode = -1;
            nTNode = -1;
            geometry = null;
            bIsIn = true;
        }
    }
}
