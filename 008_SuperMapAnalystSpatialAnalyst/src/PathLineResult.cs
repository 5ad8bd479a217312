/*
 * Read-only pair of a path line and its cost, filled in only by code in the same assembly through
 * the internal constructor.
 */
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public class PathLineResult
    {
        private GeoLine m_pathLine;
        private double m_cost;

        internal PathLineResult(GeoLine costLine, double dCost)
        {
            m_pathLine = costLine;
            m_cost = dCost;
        }

        public GeoLine PathLine
        {
            get { return m_pathLine; }
        }

        public double Cost
        {
            get { return m_cost; }
        }
    }
}
