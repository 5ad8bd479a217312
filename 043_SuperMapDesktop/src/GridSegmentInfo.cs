/*
 * Plain data holder for one value segment: a Min/Max pair, a separate RealMin/RealMax pair, an
 * object count, a drawing Rectangle and a selection flag. It has no logic beyond property access.
 */
using System.Drawing;

namespace SuperMap.Desktop
{
    internal class GridSegmentInfo
    {
        double m_max;
        double m_min;
        double m_realMin;
        double m_realMax;
        int m_objCount;
        Rectangle m_valueRectangle;
        bool m_selected;

        /// <summary>
        /// Starts both value ranges inverted, with Max and RealMax at double.MinValue and Min and
        /// RealMin at double.MaxValue. The rectangle starts empty, the count at zero and the
        /// segment unselected.
        /// </summary>
        public GridSegmentInfo()
        {
            m_max = double.MinValue;
            m_min = double.MaxValue;
            m_realMax = double.MinValue;
            m_realMin = double.MaxValue;
            m_valueRectangle = Rectangle.Empty;
            m_objCount = 0;
            m_selected = false;
        }

        public double Min
        {
            get { return m_min; }
            set { m_min = value; }
        }

        public double Max
        {
            get { return m_max; }
            set { m_max = value; }
        }

        public double RealMin
        {
            get { return m_realMin; }
            set { m_realMin = value; }
        }

        public double RealMax
        {
            get { return m_realMax; }
            set { m_realMax = value; }
        }

        public int ObjCount
        {
            get { return m_objCount; }
            set { m_objCount = value; }
        }

        public Rectangle ValueRectangle
        {
            get { return m_valueRectangle; }
            set { m_valueRectangle = value; }
        }

        public bool Selected
        {
            get { return m_selected; }
            set { m_selected = value; }
        }
    }
}
