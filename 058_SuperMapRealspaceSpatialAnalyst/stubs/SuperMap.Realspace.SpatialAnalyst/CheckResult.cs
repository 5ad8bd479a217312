// Stand-in for SuperMap.Realspace.SpatialAnalyst.CheckResult, which part 058's ModelValidator returns and the part does not hold: the faults found in a model.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace.SpatialAnalyst
{
    public class CheckResult
    {
        private Point3D[] m_errorPoints = new Point3D[0];
        private GeoLine3D[] m_errorLines = new GeoLine3D[0];
        private CheckErrorType m_errorType;

        public Point3D[] ErrorPoints
        {
            get { return m_errorPoints; }
        }

        public GeoLine3D[] ErrorLines
        {
            get { return m_errorLines; }
        }

        public CheckErrorType ErrorType
        {
            get { return m_errorType; }
        }

        internal void SetErrorPoints(Point3D[] points)
        {
            m_errorPoints = points;
        }

        internal void SetErrorLines(GeoLine3D[] lines)
        {
            m_errorLines = lines;
        }

        internal void SetErrorType(CheckErrorType errorType)
        {
            m_errorType = errorType;
        }
    }
}
