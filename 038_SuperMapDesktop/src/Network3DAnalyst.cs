using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Realspace.NetworkAnalyst;
using SuperMap.UI;
using SuperMap.Realspace;
using FacilityAnalystNetwork = SuperMap.Analyst.NetworkAnalyst.FacilityAnalystNetwork;
using SuperMap.Desktop;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 最近设施点查询结果类
    /// </summary>
    internal class Network3DNearestQueryResult
    {
        private Geometry m_goemetry;
        /// <summary>
        /// A value of -1 means no related feature has been set.
        /// </summary>
        private int m_relatedID = -1;
        private Point3D m_nearestPoint;

        /// <summary>
        /// 构造方法
        /// </summary>
        public Network3DNearestQueryResult()
        {
            m_goemetry = null;
            m_relatedID = -1;
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="geometry"></param>
        /// <param name="relatedID"></param>
        /// <param name="nearestPoint"></param>
        public Network3DNearestQueryResult(Geometry geometry, int relatedID, Point3D nearestPoint)
        {
            m_goemetry = geometry;
            m_relatedID = relatedID;
            m_nearestPoint = nearestPoint;
        }

        /// <summary>
        /// 返回最近设施点所在的几何对象
        /// </summary>
        public Geometry RelatedGeometry
        {
            get
            {
                return m_goemetry;
            }
            set
            {
                m_goemetry = value;
            }
        }

        /// <summary>
        /// 返回与最近设施点相关联的要素的 ID 。
        /// </summary>
        public int RelatedID
        {
            get
            {
                return m_relatedID;
            }
            set
            {
                m_relatedID = value;
            }
        }

        /// <summary>
        /// 返回最近点的点对象
        /// </summary>
        public Point3D NearestPoint
        {
            get
            {
                return m_nearestPoint;
            }
            set
            {
                m_nearestPoint = value;
            }
        }
    }

    /// <summary>
    /// 网络分析结果实体类
    /// </summary>
    internal class NetAnalystResult3D
    {
        // Fields
        private SuperMap.Realspace.NetworkAnalyst.TransportationAnalystResult3D m_transportationAnalystResult;
        private CustomFacilityAnalystResult m_customFacilityAnalystResult;
        private double m_totalTime;

        /// <summary>
        /// Gets or sets the transportation analyst results.
        /// </summary>
        /// <value>The transportation analyst results.</value>
        public SuperMap.Realspace.NetworkAnalyst.TransportationAnalystResult3D TransportationAnalystResult
        {
            get
            {
                return m_transportationAnalystResult;
            }
            set
            {
                // Clears the custom facility result as well, so a 3D transportation result never
                // sits alongside a stale facility result.
                Initialize();
                m_transportationAnalystResult = value;
            }
        }

        /// <summary>
        /// Gets or sets the custom facility analyst result.
        /// </summary>
        /// <value>The custom facility analyst result.</value>
        public CustomFacilityAnalystResult CustomFacilityAnalystResult
        {
            get
            {
                return m_customFacilityAnalystResult;
            }
            set
            {
                // Clears the transportation result as well, which keeps the two result kinds
                // mutually exclusive.
                Initialize();
                m_customFacilityAnalystResult = value;
            }
        }

        /// <summary>
        /// Gets or sets the total time.
        /// </summary>
        /// <value>The total time.</value>
        public double TotalTime
        {
            get
            {
                return m_totalTime;
            }
            set
            {
                m_totalTime = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SuperMap.Desktop.NetAnalystResult3D"/> class.
        /// </summary>
        public NetAnalystResult3D()
        {
            Initialize();
        }

        // Methods
        private void Initialize()
        {
            m_transportationAnalystResult = null;
            m_customFacilityAnalystResult = null;
        }
    }
}
