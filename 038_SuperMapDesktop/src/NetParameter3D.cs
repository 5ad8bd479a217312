/*
 * Holds the settings for 3D network analyses in one mutable object, exposed through plain get/set
 * properties with no validation. The constructor creates non-null defaults for the transportation,
 * connected-element, critical-element and trace parameters and for both barrier collections. The
 * transportation parameter starts with empty Points and BarrierPoints lists. Other members start
 * at the field defaults shown: no event node, three facilities, routes from the event, and turn
 * tables on. The center point and node arrays stay null until set.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Windows.Forms;
    using Analyst.NetworkAnalyst;
    using Data;
    using Mapping;
    using Realspace;
    using Realspace.NetworkAnalyst;

    internal class NetParameter3D
    {
        private SuperMap.Realspace.NetworkAnalyst.TransportationAnalystParameter3D m_transportationAnalystParameter;
        private bool m_isOpenPathGuide;
        private ConnectedElementAnalystParameter m_connectedElementAnalystParameter;
        private CriticalElementAnalystParameter m_criticalElementAnalystParameter;
        private NetElement3DCollection m_barrierNodes;
        private NetElement3DCollection m_barrierEdges;
        private Point2D m_eventPoint;
        /// <summary>
        /// Starts at -1 rather than 0, which keeps an unset value apart from a real node ID of 0.
        /// </summary>
        private Int32 m_eventID = -1;
        private double m_maxWeight;
        /// <summary>
        /// The default asks for three facilities; a count of 0 stops a closest-facility run before
        /// the analyst is called.
        /// </summary>
        private Int32 m_facilityCount = 3;
        /// <summary>
        /// By default routes run from the event to the facilities, which also sets the arrow order
        /// in result route names.
        /// </summary>
        private bool m_isFromEvent = true;
        private Point2Ds m_centerPoints;
        private int[] m_centerNodes;
        /// <summary>
        /// Unlike m_centerPoints and m_centerNodes, which start null, this list exists from
        /// construction.
        /// </summary>
        private Point2Ds m_centerStops = new Point2Ds();
        private bool m_hasLeastTotalCost;
        private bool m_hasLeastEdgeCount;
        private double[] m_weights;
        private bool m_isFromCenter;
        private bool m_isCenterMutuallyExclusive;
        private bool m_isGenerateRoute;
        private bool m_isEndNodeAssigned;
        private TraceAnalystParameter m_traceAnalystParameter;
        /// <summary>
        /// Turn tables are used unless a caller turns them off.
        /// </summary>
        private bool m_usingTurnTable = true;

        public NetParameter3D()
        {
            this.m_transportationAnalystParameter = new SuperMap.Realspace.NetworkAnalyst.TransportationAnalystParameter3D();
            // Both point lists start empty rather than null, so callers can clear or add to them
            // directly.
            this.m_transportationAnalystParameter.Points = new Point3Ds();
            this.m_transportationAnalystParameter.BarrierPoints = new Point3Ds();
            this.m_connectedElementAnalystParameter = new ConnectedElementAnalystParameter();
            this.m_criticalElementAnalystParameter = new CriticalElementAnalystParameter();
            this.m_traceAnalystParameter = new TraceAnalystParameter();
            this.m_barrierNodes = new NetElement3DCollection();
            this.m_barrierEdges = new NetElement3DCollection();
        }

        public bool UsingTurnTable
        {
            get
            {
                return this.m_usingTurnTable;
            }
            set
            {
                this.m_usingTurnTable = value;
            }
        }

        public SuperMap.Realspace.NetworkAnalyst.TransportationAnalystParameter3D TransportationAnalystParameter
        {
            get
            {
                return this.m_transportationAnalystParameter;
            }
            set
            {
                // Replacing the object drops the empty lists made in the constructor; the new
                // object brings its own Points and BarrierPoints.
                this.m_transportationAnalystParameter = value;
            }
        }

        public bool IsOpenpathGuide
        {
            get
            {
                return this.m_isOpenPathGuide;
            }
            set
            {
                this.m_isOpenPathGuide = value;
            }
        }

        public ConnectedElementAnalystParameter ConnectedElementAnalystParameter
        {
            get
            {
                return this.m_connectedElementAnalystParameter;
            }
            set
            {
                this.m_connectedElementAnalystParameter = value;
            }
        }

        public CriticalElementAnalystParameter CriticalElementAnalystParameter
        {
            get
            {
                return this.m_criticalElementAnalystParameter;
            }
            set
            {
                this.m_criticalElementAnalystParameter = value;
            }
        }

        public NetElement3DCollection BarrierNodes
        {
            get
            {
                return this.m_barrierNodes;
            }
            set
            {
                // Replacing a barrier collection swaps the whole collection; holders of the old
                // reference keep the old elements.
                this.m_barrierNodes = value;
            }
        }

        public NetElement3DCollection BarrierEdges
        {
            get
            {
                return this.m_barrierEdges;
            }
            set
            {
                this.m_barrierEdges = value;
            }
        }

        /// <summary>
        /// 最短路径分析停靠点
        /// </summary>
        public Point2D EventPoint
        {
            get
            {
                return m_eventPoint;
            }
            set
            {
                m_eventPoint = value;
            }
        }

        /// <summary>
        /// 最短路径分析停靠点
        /// </summary>
        public Int32 EventID
        {
            get
            {
                return m_eventID;
            }
            set
            {
                m_eventID = value;
            }
        }

        /// <summary>
        /// 设施站点数目
        /// </summary>
        public Int32 FacilityCount
        {
            get
            {
                return m_facilityCount;
            }
            set
            {
                m_facilityCount = value;
            }
        }

        /// <summary>
        /// 方向，true:事件点到设施；false : 设施到事件点
        /// </summary>
        public Boolean IsFromEvent
        {
            get
            {
                return m_isFromEvent;
            }
            set
            {
                m_isFromEvent = value;
            }
        }

        /// <summary>
        /// 读取FindClosestFacility算法的生成路由的最大花费权值，如果站点到测试点的花费大于这个值，则不生成路由
        /// </summary>
        public Double MaxWeight
        {
            get
            {
                return m_maxWeight;
            }
            set
            {
                m_maxWeight = value;
            }
        }

        public Point2Ds MTSPCenterPoints
        {
            // Returns null until a caller assigns a point list.
            get
            {
                return m_centerPoints;
            }
            set
            {
                m_centerPoints = value;
            }
        }

        public int[] MTSPCenterNodes
        {
            // Returns null until a caller assigns an array.
            get
            {
                return m_centerNodes;
            }
            set
            {
                m_centerNodes = value;
            }
        }

        public bool HasLeastTotalCost
        {
            get
            {
                return m_hasLeastTotalCost;
            }
            set
            {
                m_hasLeastTotalCost = value;
            }
        }

        public bool HasLeastEdgeCount
        {
            get
            {
                return m_hasLeastEdgeCount;
            }
            set
            {
                m_hasLeastEdgeCount = value;
            }
        }

        public double[] Weights
        {
            get
            {
                return m_weights;
            }
            set
            {
                m_weights = value;
            }
        }

        public bool IsFromCenter
        {
            get
            {
                return m_isFromCenter;
            }
            set
            {
                m_isFromCenter = value;
            }
        }

        public bool IsCenterMutuallyExclusive
        {
            get
            {
                return m_isCenterMutuallyExclusive;
            }
            set
            {
                m_isCenterMutuallyExclusive = value;
            }
        }

        public bool IsGenerateRoute
        {
            get
            {
                return m_isGenerateRoute;
            }
            set
            {
                m_isGenerateRoute = value;
            }
        }

        public bool IsEndNodeAssigned
        {
            get
            {
                return m_isEndNodeAssigned;
            }
            set
            {
                m_isEndNodeAssigned = value;
            }
        }

        public Point2Ds CenterStops
        {
            // Unlike MTSPCenterPoints, this starts as an empty list, so a read before any
            // assignment returns an empty list rather than null.
            get { return m_centerStops; }
            set { m_centerStops = value; }
        }

        public TraceAnalystParameter TraceAnalystParameter
        {
            get
            {
                return m_traceAnalystParameter;
            }
            set
            {
                m_traceAnalystParameter = value;
            }
        }
    }
}
