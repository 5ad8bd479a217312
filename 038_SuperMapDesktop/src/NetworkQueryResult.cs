/*
 * Mutable pair of a geometry and a related ID. The parameterless constructor starts with a null
 * geometry and an ID of -1, and the other constructor takes both values as given.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
    class NetworkQueryResult
    {
        private Geometry m_goemetry;
        private int m_relatedID;

        public NetworkQueryResult()
        {
            m_goemetry = null;
            m_relatedID = -1;
        }

        public NetworkQueryResult(Geometry geometry, int relatedID)
        {
            m_goemetry = geometry;
            m_relatedID = relatedID;
        }

        public Geometry RelatedGeometry
        {
            get { return m_goemetry; }
            set { m_goemetry = value; }
        }

        public int RelatedID
        {
            get { return m_relatedID; }
            set { m_relatedID = value; }
        }
    }
}
