/*
 * Provides the data types and the shared base class for topological schema layouts. NetworkEdgeID,
 * NetworkEdge and NetworkNode are mutable holders that tie geometries to edge and node IDs.
 * TopologicalSchemaOrientation names four layout directions, and an internal converter maps them
 * to and from the native layout direction enum. TopologicalSchema is the abstract base for the
 * concrete layouts: it keeps the output datasource, the output dataset name and a native schematic
 * pointer, checks them together before use, and releases the native object on disposal.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Data;
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    /// <summary>
    /// <para>${ZH-CN_TYPE_NETWORKEDGEID_Title}</para>
    /// </summary>
    /// <seealso cref="SuperMap.Analyst.SpatialAnalyst.NetworkEdgeID"/>
    public class NetworkEdgeID
    {
        private int m_nEdgeID;
        private int m_nFromNodeID;
        private int m_nToNodeID;

        /// <summary>
        /// <para>${ZH-CN_TYPE_NETWORKSPLINE_NetworkSpline}</para>
        /// </summary>
        /// <param name="edgeID">${ZH-CN_COMMON_NETWORKEDGEID_NEWID_CONSTRUCOTRPARA_EdgeID}</param>
        /// <param name="fromNodeID"></param>
        /// <param name="toNodeID"></param>
        public NetworkEdgeID(int edgeID, int fromNodeID, int toNodeID)
        {
            // Stores the three IDs as given. Nothing checks that the from and to nodes differ or
            // that any ID is positive.
            m_nEdgeID = edgeID;
            m_nFromNodeID = fromNodeID;
            m_nToNodeID = toNodeID;
        }

        /// <summary>
        /// <para>${ZH-CN_COMMON_NETWORKEDGEID_NETWORKEDDGEID_CONSTRUCOT1}</para>
        /// </summary>
        public NetworkEdgeID()
        {
            // The parameterless form sets all three IDs to 0.
            m_nEdgeID = 0;
            m_nFromNodeID = 0;
            m_nToNodeID = 0;
        }

        /// <summary>
        /// <para>${ZH-CN_COMMON_NETWORKEDGEID_PROPERTY_EDGEID}</para>
        /// </summary>
        /// <value>${ZH-CN_COMMON_NETWORKEDGEID_PROPERTY_EDGEID_value}</value>
        public int EdgeID
        {
            get
            {
                return m_nEdgeID;
            }
            set
            {
                m_nEdgeID = value;
            }
        }

        /// <summary>
        /// <para>${ZH-CN_COMMON_NETWORKSPLINEID_PROPERTY_FROMNODEID}</para>
        /// </summary>
        /// <value>${ZH-CN_COMMON_NETWORKSPLINEID_PROPERTY_FROMNODEID_value}</value>
        public int FromNodeID
        {
            get
            {
                return m_nFromNodeID;
            }
            set
            {
                m_nFromNodeID = value;
            }
        }

        /// <summary>
        /// <para>${ZH-CN_COMMON_NETWORKSPLINEID_PROPERTY_TONODEID}</para>
        /// </summary>
        /// <value>${ZH-CN_COMMON_NETWORKSPLINEID_PROPERTY_TONODEID_value}</value>
        public int ToNodeID
        {
            get
            {
                return m_nToNodeID;
            }
            set
            {
                m_nToNodeID = value;
            }
        }
    }

    /// <summary>
    /// <para>${ZH-CN_TYPE_NETWORKEDGE_Title}</para>
    /// </summary>
    /// <seealso cref="SuperMap.Analyst.SpatialAnalyst.NetworkEdge"/>
    public class NetworkEdge
    {
        /// <summary>
        /// Typed as a general Geometry, so any geometry type is accepted; nothing checks its kind.
        /// </summary>
        private Geometry m_geoEdge;
        private NetworkEdgeID m_networkEdgeID;

        /// <summary>
        /// <para>${ZH-CN_TYPE_NETWORKEDGE_NetworkEdge}</para>
        /// </summary>
        /// <param name="geoEdge">${ZH-CN_COMMON_PARAM_TYPENETWORKEDGE_PARA_GEOEDGE}</param>
        /// <param name="networkEdgeID">${ZH-CN_COMMON_PARAM_TYPENETWORKEDGE_PARA_NETWORKSPLINEID}</param>
        public NetworkEdge(Geometry geoEdge, NetworkEdgeID networkEdgeID)
        {
            // Both references are stored as given, so later changes made through the caller's
            // NetworkEdgeID also show up in this edge.
            m_geoEdge = geoEdge;
            m_networkEdgeID = networkEdgeID;
        }

        /// <summary>
        /// <para>${ZH-CN_TYPE_NETWORKEGDE_CONSTRUCTOR_NEW1}</para>
        /// </summary>
        public NetworkEdge()
        {
            // The parameterless form leaves both the geometry and the ID object null, so
            // NetworkEdgeID must be assigned before its IDs can be read through this edge.
            m_networkEdgeID = null;
            m_geoEdge = null;
        }

        /// <summary>
        /// <para>${ZH-CN_COMMON_NETWORKEDGEID_PROPERTY_EDGE}</para>
        /// </summary>
        /// <value>${ZH-CN_COMMON_NETWORKEDGEID_PROPERTY_EDGE_value}</value>
        public Geometry Edge
        {
            get
            {
                return m_geoEdge;
            }
            set
            {
                m_geoEdge = value;
            }
        }

        /// <summary>
        /// <para>${ZH-CN_COMMON_NETWORKEDGEID_PROPERTY_NETWORKEDGEID}</para>
        /// </summary>
        /// <value>${ZH-CN_COMMON_NETWORKEDGEID_PROPERTY_NETWORKEDGEID_value}</value>
        public NetworkEdgeID NetworkEdgeID
        {
            get
            {
                return m_networkEdgeID;
            }
            set
            {
                m_networkEdgeID = value;
            }
        }
    }

    /// <summary>
    /// <para>${ZH-CN_TYPE_NETWORKNODE_Title}</para>
    /// </summary>
    /// <seealso cref="SuperMap.Analyst.SpatialAnalyst.NetworkNode"/>
    public class NetworkNode
    {
        private Geometry m_geoNode;
        private int m_nNodeID;

        /// <summary>
        /// <para>${ZH-CN_TYPE_NETWORKNODE_NetworkNode}</para>
        /// </summary>
        /// <param name="geoNode">${ZH-CN_COMMON_PARAM_TYPENETWORKNODE_PARA_GEONODE}</param>
        /// <param name="nodeID">${ZH-CN_COMMON_PARAM_TYPENETWORKNODE_PARA_NODEID}</param>
        public NetworkNode(Geometry geoNode,int nodeID)
        {
            // Stores the geometry reference and the node ID as given, without checks.
            m_geoNode = geoNode;
            m_nNodeID = nodeID;
        }

        /// <summary>
        /// <para>${ZH-CN_COMMON_NETWORKNODE_CONSTRUCTOR_NEW1}</para>
        /// </summary>
        public NetworkNode()
        {
            // Defaults to no geometry and node ID 0.
            m_geoNode = null;
            m_nNodeID = 0;
        }

        /// <summary>
        /// <para>${ZH-CN_COMMON_NETWORKNODE_PROPERTY_NODE}</para>
        /// </summary>
        /// <value>${ZH-CN_COMMON_NETWORKNODE_PROPERTY_NODE_value}</value>
        public Geometry Node
        {
            get
            {
                return m_geoNode;
            }
            set
            {
                m_geoNode = value;
            }
        }

        /// <summary>
        /// <para>${ZH-CN_COMMON_NETWORKNODE_PROPERTY_NODEID}</para>
        /// </summary>
        /// <value>${ZH-CN_COMMON_NETWORKNODE_PROPERTY_NODEID_value}</value>
        public int NodeID
        {
            get
            {
                return m_nNodeID;
            }
            set
            {
                m_nNodeID = value;
            }
        }
    }

    /// <summary>
    /// <para>${ZH-CN_TYPE_TOPOLOGICALSCHEMAORIENTATION_Title}</para>
    /// </summary>
    /// <seealso cref="SuperMap.Analyst.SpatialAnalyst.TopologicalSchema"/>
    /// <seealso cref="SuperMap.Analyst.SpatialAnalyst.TopologicalSchemaOrientation"/>
    public enum TopologicalSchemaOrientation
    {
        /// <summary>
        /// <para>${ZH-CN_TYPE_TOPOLOGICALSCHEMAORIENTATION_TOPOLOGICALSCHEMAORIENTATION_BOTTOMTOTOP}</para>
        /// </summary>
        BottomToTop = 3,
        /// <summary>
        /// <para>${ZH-CN_TYPE_TOPOLOGICALSCHEMAORIENTATION_TOPOLOGICALSCHEMAORIENTATION_LEFTTORIGHT}</para>
        /// </summary>
        LeftToRight = 0,
        /// <summary>
        /// <para>${ZH-CN_TYPE_TOPOLOGICALSCHEMAORIENTATION_TOPOLOGICALSCHEMAORIENTATION_RIGHTTOLEFT}</para>
        /// </summary>
        RightToLeft = 1,
        /// <summary>
        /// <para>${ZH-CN_TYPE_TOPOLOGICALSCHEMAORIENTATION_TOPOLOGICALSCHEMAORIENTATION_TOPTOBOTTOM}</para>
        /// </summary>
        TopToBottom = 2,
    }

    /// <summary>
    /// 用于操作与UGSchematicBase::ELayoutDirection之间的转换
    /// </summary>
    internal static class TopologicalSchemaOrientationConvert
    {
        /// <summary>
        /// Maps a native layout direction, passed as an int, to the public enum by matching each
        /// native constant in turn. Because it matches rather than casts, the public numeric values
        /// need not equal the native ones. For example, the int value of LAYOUT_DIRECTION_TTB gives
        /// TopToBottom.
        /// </summary>
        public static TopologicalSchemaOrientation ToTopologicalSchemaOrientation(int ugType)
        {
            switch (ugType)
            {
                case (int)GeoCore.UGSchematicBase.ELayoutDirection.LAYOUT_DIRECTION_LTR:
                    return TopologicalSchemaOrientation.LeftToRight;
                case (int)GeoCore.UGSchematicBase.ELayoutDirection.LAYOUT_DIRECTION_RTL:
                    return TopologicalSchemaOrientation.RightToLeft;
                case (int)GeoCore.UGSchematicBase.ELayoutDirection.LAYOUT_DIRECTION_TTB:
                    return TopologicalSchemaOrientation.TopToBottom;
                case (int)GeoCore.UGSchematicBase.ELayoutDirection.LAYOUT_DIRECTION_BTT:
                    return TopologicalSchemaOrientation.BottomToTop;
                // Unknown input is not rejected; it becomes LeftToRight.
                default:
                    return TopologicalSchemaOrientation.LeftToRight;
            }
        }

        /// <summary>
        /// Inverse mapping, from the public enum to the native constant. An enum value outside the
        /// four named ones, such as (TopologicalSchemaOrientation)7, maps to LAYOUT_DIRECTION_LTR.
        /// </summary>
        public static GeoCore.UGSchematicBase.ELayoutDirection ToUGToTopologicalSchemaOrientation(TopologicalSchemaOrientation type)
        {
            switch (type)
            {
                case TopologicalSchemaOrientation.LeftToRight:
                    return GeoCore.UGSchematicBase.ELayoutDirection.LAYOUT_DIRECTION_LTR;
                case TopologicalSchemaOrientation.RightToLeft:
                    return GeoCore.UGSchematicBase.ELayoutDirection.LAYOUT_DIRECTION_RTL;
                case TopologicalSchemaOrientation.TopToBottom:
                    return GeoCore.UGSchematicBase.ELayoutDirection.LAYOUT_DIRECTION_TTB;
                case TopologicalSchemaOrientation.BottomToTop:
                    return GeoCore.UGSchematicBase.ELayoutDirection.LAYOUT_DIRECTION_BTT;
                default:
                    return GeoCore.UGSchematicBase.ELayoutDirection.LAYOUT_DIRECTION_LTR;
            }
        }
    }

    /// <summary>
    /// <para>${ZH-CN_TYPE_TOPOLOGICALSCHEMA_Title}</para>
    /// </summary>
    /// <seealso cref="SuperMap.Analyst.SpatialAnalyst.TopologicalBusSchema"/>
    /// <seealso cref="SuperMap.Analyst.SpatialAnalyst.TopologicalCircleSchema"/>
    /// <seealso cref="SuperMap.Analyst.SpatialAnalyst.TopologicalOrganicSchema"/>
    /// <seealso cref="SuperMap.Analyst.SpatialAnalyst.TopologicalTreeSchema"/>
    public abstract partial class TopologicalSchema : IDisposable
    {
        /// <summary>
        /// Derived layouts use these fields directly, and CheckParameter validates them together.
        /// </summary>
        protected Datasource m_outputDatasource;
        protected string m_resultDtName;
        /// <summary>
        /// Native schematic object; TopologicalTreeSchema casts it to UGSchematicCompactTree*.
        /// CheckParameter treats a null value as disposed.
        /// </summary>
        protected unsafe GeoCore.UGSchematicBase* m_pSchema;

        /// <summary>
        /// <para>${ZH-CN_COMMON_TOPOLOGICAL_CONSTRUCTOR_NULL}</para>
        /// </summary>
        protected TopologicalSchema()
        {
            // Only the output target is cleared here; m_pSchema is left at its default value of
            // null.
            m_outputDatasource = null;
            m_resultDtName = null;
        }

        /// <summary>
        /// <para>${ZH-CN_COMMON_TOPOLOGICAL_SCHEMA}</para>
        /// </summary>
        protected unsafe void CheckParameter()
        {
            // Checks run in order and the first failure throws. The native object must exist, and
            // the output datasource must be set and still hold its native handle. The dataset name
            // must be non-empty and must be accepted by the datasource's IsAvailableDatasetName.
            if (m_pSchema == null)
            {
                throw new ObjectDisposedException("TopologicalSchema", RS.GetString(RS.HasDisposed));
            }

            if (null == m_outputDatasource)
            {
                // A missing datasource gets ArgumentNullException, whereas one without a native
                // handle is treated as disposed and gets ObjectDisposedException.
                throw new ArgumentNullException("OutputDatasource", RS.GetString(RS.ArgumentIsNull));            
            }
            if (null == m_outputDatasource.ugcHandle)
            {
                throw new ObjectDisposedException("OutputDatasource", RS.GetString(RS.HasDisposed));
            }
            if (String.IsNullOrEmpty(m_resultDtName))
            {
                throw new ArgumentException(RS.GetString(RS.DatasetNameInvalide), "m_resultDtName");
            }
            // A name the datasource rejects gets the same ArgumentException as an empty name.
            if (!m_outputDatasource.Datasets.IsAvailableDatasetName(m_resultDtName))
            {
                throw new ArgumentException(RS.GetString(RS.DatasetNameInvalide), "m_resultDtName");
            }
         }

        /// <summary>
        /// Gives other code in the assembly the raw native pointer, which is null if none is set.
        /// </summary>
        internal unsafe GeoCore.UGSchematicBase* ugcHandle
        {
            get
            {
                return this.m_pSchema;
            }
        }

        /// <summary>
        /// Private wrapper through which the managed disposal path releases the native object.
        /// </summary>
        private void Destroy()
        {
            ReleaseNative();
        }

        /// <summary>
        /// <para>${ZH-CN_COMMON_TOPOLOGICALSCHEMA_OUTPUTDATASOURCE_PROPERTY}</para>
        /// </summary>
        /// <value>${ZH-CN_COMMON_TOPOLOGICALSCHEMA_OUTPUTDATASOURCE_PROPERTY_VALUE}</value>
        public Datasource OutputDatasource
        {
            // Plain setters; validation waits for CheckParameter, so assigning null or a disposed
            // datasource succeeds here.
            get { return m_outputDatasource; }
            set { m_outputDatasource = value; }
        }

        /// <summary>
        /// <para>${ZH-CN_COMMON_TOPOLOGICALSCHEMA_OUTPUTDATASETNAME_PROPERTY}</para>
        /// </summary>
        /// <value>${ZH-CN_COMMON_TOPOLOGICALSCHEMA_OUTPUTDATASETNAME_PROPERTY_VALUE}</value>
        public string OutputDatasetName
        {
            get { return m_resultDtName; }
            set { m_resultDtName = value; }
        }

        /// <summary>
        /// <para>${ZH-CN_COMMON_TOPOLOGICALSCHEMA_DESCRIPTION}</para>
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Managed disposal goes through Destroy, while the other path calls ReleaseNative
            // directly; both end in ReleaseNative.
            if (disposing)
            {
                Destroy();
            }
            else
            {
                ReleaseNative();
            }
        }

        /// <summary>
        /// <para>${ZH-CN_COMMON_TOPOLOGICALSCHEMA_DESCRIPTION}</para>
        /// </summary>
        public void Dispose()
        {
            // Called after the release, so the runtime does not finalize the object again.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
