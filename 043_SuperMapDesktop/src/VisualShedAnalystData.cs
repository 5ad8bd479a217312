/*
 * Holds the inputs of one visibility analysis: the observer's x and y, the height added at that
 * point, the maximum view distance, the scan start angle and span, and the value used for cells
 * that cannot be seen. Each property reads or writes its backing field directly with no range
 * check, so any double, negative or NaN included, is stored exactly as given.
 */
namespace SuperMap.Desktop
{
    /// <summary>
    /// 通视分析-数据类
    /// </summary>
    class VisualShedAnalystData
    {
        // 阅览点的x坐标
        private double m_x;
        // 阅览点的y坐标
        private double m_y;
        // 点的附加高度
        private double m_appendHeight;
        // 观察区半径——最大可视距离
        private double m_viewRadius;
        // 通视扫描范围-开始角度
        private double m_startAngle;
        // 通视扫描范围-角度大小
        private double m_viewAngle;
        // 非可视栅格单元的无数据
        private double m_gridValue;

        /// <summary>
        /// 初始化默认值
        /// </summary>
        public VisualShedAnalystData()
        {
            m_x = 0.0;
            m_y = 0.0;
            m_appendHeight = 0.0;
            // A radius of 0 is kept as 0; nothing in this class turns it into an unlimited
            // distance.
            m_viewRadius = 0.0;
            m_startAngle = 0.0;
            // The span defaults to 360, a full circle, which is also what
            // _FormSetUnitValue.ViewAngle returns when its box holds 0.
            m_viewAngle = 360.0;
            // This is only the starting value; GridValue can replace it with any number.
            m_gridValue = -9999.0;
        }

        /// <summary>
        /// 阅览点的x坐标
        /// </summary>
        public double X
        {
            get
            {
                return m_x;
            }
            set
            {
                this.m_x = value;
            }
        }

        /// <summary>
        /// 阅览点的y坐标
        /// </summary>
        public double Y
        {
            get
            {
                return m_y;
            }
            set
            {
                this.m_y = value;
            }
        }

        /// <summary>
        /// 非可视栅格单元的无数据
        /// </summary>
        public double GridValue
        {
            get
            {
                return m_gridValue;
            }
            set
            {
                this.m_gridValue = value;
            }
        }

        /// <summary>
        /// 点的附加高度
        /// </summary>
        public double AppendHeight
        {
            get
            {
                return m_appendHeight;
            }
            set
            {
                this.m_appendHeight = value;
            }
        }

        /// <summary>
        /// 观察区半径——最大可视距离
        /// </summary>
        public double ViewRadius
        {
            get
            {
                return m_viewRadius;
            }
            set
            {
                // There is no check that the radius is positive, so a negative value set here is
                // kept unchanged.
                this.m_viewRadius = value;
            }
        }

        /// <summary>
        /// 通视扫描范围-开始角度
        /// </summary>
        public double StartAngle
        {
            get
            {
                return m_startAngle;
            }
            set
            {
                // Angles are not normalised: 450 or -30 are stored as given, whereas the form
                // limits its start-angle box to 0 through 360.
                this.m_startAngle = value;
            }
        }

        /// <summary>
        /// 通视扫描范围-角度大小
        /// </summary>
        public double ViewAngle
        {
            get
            {
                return m_viewAngle;
            }
            set
            {
                this.m_viewAngle = value;
            }
        }
    }
}
