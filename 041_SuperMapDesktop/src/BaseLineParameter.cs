/*
 * Holds a list of Point2D values behind a get/set property; the constructor leaves that list null.
 */
using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    class BaseLineParameter
    {
        private List<Point2D> m_points;

        public List<Point2D> Points
        {
            get { return m_points; }
            set { m_points = value; }
        }

        public BaseLineParameter()
        { }
    }
}
