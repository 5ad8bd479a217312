/*
 * Holds an immutable three-level position: a region, a part within that region, and a point within
 * that part. The values are set once in the constructor and can only be read afterward.
 */
namespace SuperMap.Desktop
{
    class PointFullIndex
    {
        private int m_regionIndex;
        private int m_partIndex;
        private int m_pointIndex;

        /// <summary>
        /// The indices are stored as given, without any range check.
        /// </summary>
        public PointFullIndex(int regionIndex, int partIndex, int pointIndex)
        {
            this.m_regionIndex = regionIndex;
            this.m_partIndex = partIndex;
            this.m_pointIndex = pointIndex;
        }

        public int RegionIndex
        {
            get
            {
                return m_regionIndex;
            }
        }

        public int PartIndex
        {
            get
            {
                return m_partIndex;
            }
        }

        public int PointIndex
        {
            get
            {
                return m_pointIndex;
            }
        }
    }
}
