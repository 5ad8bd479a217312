// Stand-in for the engine's SuperMap.Data.Point3D: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public struct Point3D
    {
        private double m_x;
        private double m_y;
        private double m_z;

        public Point3D(double x, double y, double z)
        {
            m_x = x;
            m_y = y;
            m_z = z;
        }

        public double X { get { return m_x; } set { m_x = value; } }
        public double Y { get { return m_y; } set { m_y = value; } }
        public double Z { get { return m_z; } set { m_z = value; } }
    }
}
