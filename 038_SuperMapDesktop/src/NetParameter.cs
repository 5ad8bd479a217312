/*
 * Holds the settings for the network analyses in one mutable object: one SuperMap parameter object
 * for each analysis kind (transportation, connected element, critical element, location, trace),
 * barrier collections, and extra scalar and array options. Every getter returns the stored
 * reference, so callers change the nested parameter objects in place, and a setter replaces the
 * whole object. The constructor creates every nested parameter object and both barrier
 * collections, so those never start out null. The array and center-point fields start null until
 * they are assigned.
 */
namespace SuperMap.Desktop
{
    using SuperMap.Data;
    using SuperMap.Analyst.NetworkAnalyst;

    internal class NetParameter
    {
        private TransportationAnalystParameter m_transportationAnalystParameter;
        private ConnectedElementAnalystParameter m_connectedElementAnalystParameter;
        private CriticalElementAnalystParameter m_criticalElementAnalystParameter;
        private LocationAnalystParameter m_locationAnalystParameter;
        private NetElementCollection m_barrierNodes;
        private NetElementCollection m_barrierEdges;
        private Point2D m_eventPoint;
        /// <summary>
        /// Starts at -1 until an event ID is assigned.
        /// </summary>
        private int m_eventID = -1;
        /// <summary>
        /// Initial value 3 until the caller sets it.
        /// </summary>
        private int m_facilityCount = 3;
        private bool m_isFromEvent = true;
        private bool m_usingTurnTable = true;
        private double m_maxWeight = 0;
        /// <summary>
        /// Null until assigned, unlike m_centerStops below, which starts as an empty collection.
        /// </summary>
        private Point2Ds m_centerPoints;
        private int[] m_centerNodes;
        private bool m_hasLeastTotalCost = false;
        private bool m_hasLeastEdgeCount = false;
        private double[] m_weights;
        /// <summary>
        /// Kept apart from LocationAnalystParameter.IsFromCenter, which the constructor sets to
        /// true while this field starts false.
        /// </summary>
        private bool m_isFromCenter = false;
        private bool m_isCenterMutuallyExclusive = false;
        private bool m_isGenerateRoute = false;
        private bool m_isEndNodeAssigned = false;
        private Point2Ds m_centerStops = new Point2Ds();
        private TraceAnalystParameter m_traceAnalystParameter;

        public NetParameter()
        {            
            //TransportationAnalystParameter
            m_transportationAnalystParameter = new TransportationAnalystParameter();
            // Empty point collections are created so callers can add points without checking for
            // null. Replacing TransportationAnalystParameter through its setter discards them.
            m_transportationAnalystParameter.Points = new Point2Ds();
            m_transportationAnalystParameter.BarrierPoints = new Point2Ds();
            //ConnectedElementAnalystParameter
            m_connectedElementAnalystParameter = new ConnectedElementAnalystParameter();
            //CriticalElementAnalystParameter
            m_criticalElementAnalystParameter = new CriticalElementAnalystParameter();
            //TraceAnalystParameter
            m_traceAnalystParameter = new TraceAnalystParameter();
            //LocationAnalystParameter
            m_locationAnalystParameter = new LocationAnalystParameter();
            // Location analysis starts from the center, with two expected supply centers.
            m_locationAnalystParameter.IsFromCenter = true;
            m_locationAnalystParameter.ExpectedSupplyCenterCount = 2;
            //barrierNodes
            m_barrierNodes = new NetElementCollection();
            //barrierEdges
            m_barrierEdges = new NetElementCollection();

        }

        /// <summary>
        /// Starts true.
        /// </summary>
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

        /// <summary>
        /// The getter returns the live object, so a change made through it shows up for every later
        /// reader.
        /// </summary>
        public TransportationAnalystParameter TransportationAnalystParameter
        {
            get
            {
                return m_transportationAnalystParameter;
            }
            set
            {
                m_transportationAnalystParameter = value;
            }
        }

        public ConnectedElementAnalystParameter ConnectedElementAnalystParameter
        {
            get
            {
                return m_connectedElementAnalystParameter;
            }
            set
            {
                m_connectedElementAnalystParameter = value;
            }
        }

        public CriticalElementAnalystParameter CriticalElementAnalystParameter
        {
            get
            {
                return m_criticalElementAnalystParameter;
            }
            set
            {
                m_criticalElementAnalystParameter = value;
            }
        }

        public LocationAnalystParameter LocationAnalystParameter
        {
            get
            {
                return m_locationAnalystParameter;
            }
            set
            {
                m_locationAnalystParameter = value;
            }
        }

        /// <summary>
        /// Node barriers are kept as network elements, separate from the transportation parameter's
        /// BarrierPoints.
        /// </summary>
        public NetElementCollection BarrierNodes
        {
            get
            {
                return m_barrierNodes;
            }
            set
            {
                m_barrierNodes = value;
            }
        }

        public NetElementCollection BarrierEdges
        {
            get
            {
                return m_barrierEdges;
            }
            set
            {
                m_barrierEdges = value;
            }
        }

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

        public int EventID
        {
            get { return m_eventID; }
            set { m_eventID = value; }
        }

        public int FacilityCount
        {
            get { return m_facilityCount; }
            set { m_facilityCount = value; }
        }

        public bool IsFromEvent
        {
            get { return m_isFromEvent; }
            set { m_isFromEvent = value; }
        }

        public double MaxWeight
        {
            get { return m_maxWeight; }
            set { m_maxWeight = value; }
        }

        /// <summary>
        /// Stored apart from CenterStops. The two collections share no data.
        /// </summary>
        public Point2Ds MTSPCenterPoints
        {
            get { return m_centerPoints; }
            set { m_centerPoints = value; }
        }

        /// <summary>
        /// Null until assigned.
        /// </summary>
        public int[] MTSPCenterNodes
        {
            get { return m_centerNodes; }
            set { m_centerNodes = value; }
        }

        public bool HasLeastTotalCost
        {
            get { return m_hasLeastTotalCost; }
            set { m_hasLeastTotalCost = value; }
        }

        public bool HasLeastEdgeCount
        {
            get { return m_hasLeastEdgeCount; }
            set { m_hasLeastEdgeCount = value; }
        }

        /// <summary>
        /// Null until assigned; this class never fills it.
        /// </summary>
        public double[] Weights
        {
            get { return m_weights; }
            set { m_weights = value; }
        }

        public bool IsFromCenter
        {
            get { return m_isFromCenter; }
            set { m_isFromCenter = value; }
        }

        public bool IsCenterMutuallyExclusive
        {
            get { return m_isCenterMutuallyExclusive; }
            set { m_isCenterMutuallyExclusive = value; }
        }

        public bool IsGenerateRoute
        {
            get { return m_isGenerateRoute; }
            set { m_isGenerateRoute = value; }
        }

        public bool IsEndNodeAssigned
        {
            get { return m_isEndNodeAssigned; }
            set { m_isEndNodeAssigned = value; }
        }

        /// <summary>
        /// Starts as an empty collection, so it is never null unless a caller sets it to null.
        /// </summary>
        public Point2Ds CenterStops
        {
            get { return m_centerStops; }
            set { m_centerStops = value; }
        }
        /// <summary>
        /// 路径追踪参数
        /// </summary>
        public TraceAnalystParameter TraceAnalystParameter
        {
            // Returns the same object the trace instance fills with weight, factor IDs and end ID
            // before each run.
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
