/*
 * Carries the inputs and outputs of a proximity analysis. ProximityParam bundles routing settings,
 * a highlight choice, facility layer and filter, the event flag, a search radius and a facility
 * count. ProximityResult bundles the map image, the returned record set and any route results.
 * Both classes serialize their fields under short string keys, and each protected constructor
 * reads back exactly the keys its GetObjectData writes.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using System.Security.Permissions;
using System.Xml.Serialization;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 邻近分析参数类，该类用于描述进行邻近分析所必须的参数集。
    /// </summary>
    [Serializable]
    public class ProximityParam : ISerializable
    {
        /// <summary>
        /// 网络分析参数集。该参数只在缓冲区包含路径分析时生效，
        /// 可以通过NetworkParams类来设置路径分析的权值字段，上阻字段，弧段与结点的ID字段。
        /// </summary>
        public NetworkParams NetworkParams;

        /// <summary>
        /// 路径返回集。该参数只在缓冲区包含路径分析时生效，用于设置路径返回的结果。
        /// </summary>
        public RouteReturnOption RouteReturnOption;

        /// <summary>
        /// 高亮集。 用于设置分析结果的高亮集，目前只对纪录集高亮做了支持。
        /// </summary>
        public Highlight Highlight;

        /// <summary>
        /// 设施点图层名。 用于设置设施点所在图层的名字，如当前图层的名字为Facility，
        /// 则设置FacilityLayer为Facility；该参数只在缓冲区包含路径分析时生效。
        /// </summary>
        public string FacilityLayer;

        /// <summary>
        /// 设施点记录集上用于过滤设施点的查询条件。如设置FacilityFilter为"FEATUREID=13 or FEATUREID=19"；
        /// 该参数只在缓冲区包含路径分析时生效。
        /// </summary>
        public string FacilityFilter;

        /// <summary>
        /// 缓冲区分析的触发点是否为事件点。True为缓冲区分析的触发点为事件点；
        /// False则为参考图层的分析结果作为触发条件。该参数只在缓冲区包含路径分析时生效。
        /// </summary>
        public bool IsFromEvent;

        /// <summary>
        /// 网络分析最大距离。该参数只在缓冲区包含路径分析时生效，用于设置路径分析最大距离。
        /// </summary>
        public double MaxRadius;

        /// <summary>
        /// 网络分析设施点个数。该参数只在缓冲区包含路径分析时生效，用于设置返回最大设施点个数。
        /// </summary>
        public int FacilityCount;

        /// <summary>
        /// ProximityParam类的构造函数。
        /// </summary>
        public ProximityParam()
        {
            // Highlight and NetworkParams get fresh objects and FacilityCount starts at 1. The
            // other fields keep their type defaults until the caller sets them.
            Highlight = new Highlight();
            NetworkParams = new NetworkParams();
            FacilityCount = 1;
        }

        #region ISerializable 成员
        /// <summary>
        /// 用于安全序列化的实例方法。
        /// </summary>
        /// <param name="info">一个 SerializationInfo，它保存序列化该对象所需的最少数量的数据。</param>
        /// <param name="context">指定此序列化的源和目标的 StreamingContext。</param>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The keys FC, FF, FL, H, I, M, N and R must match those read in the protected
            // constructor. Nested objects are added whole, and the formatter serializes them in
            // turn.
            info.AddValue("FC", FacilityCount);
            info.AddValue("FF", FacilityFilter);
            info.AddValue("FL", FacilityLayer);
            info.AddValue("H", Highlight);
            info.AddValue("I", IsFromEvent);
            info.AddValue("M", MaxRadius);
            info.AddValue("N", NetworkParams);
            info.AddValue("R", RouteReturnOption);
        }

        /// <summary>
        /// 用于反安全序列化的有参构造函数。
        /// </summary>
        /// <param name="info">一个 SerializationInfo，它保存序列化该对象所需的最少数量的数据。</param>
        /// <param name="context">指定此序列化的源和目标的 StreamingContext。</param>
        protected ProximityParam(SerializationInfo info, StreamingContext context)
        {
            // Reads each value back by key and type. GetValue and the typed getters throw
            // SerializationException when a key is missing, so data written with other keys cannot
            // be read. The constructor is protected so derived classes can chain to it.
            FacilityCount = info.GetInt32("FC");
            FacilityFilter = info.GetString("FF");
            FacilityLayer = info.GetString("FL");
            Highlight = (Highlight)info.GetValue("H", typeof(Highlight));
            IsFromEvent = info.GetBoolean("I");
            MaxRadius = info.GetDouble("M");
            NetworkParams = (NetworkParams)info.GetValue("N", typeof(NetworkParams));
            RouteReturnOption = (RouteReturnOption)info.GetValue("R", typeof(RouteReturnOption));
        }
        #endregion
    }

    /// <summary>
    /// 邻近分析结果类，该类用于描述进行邻近分析结果集。
    /// </summary>
    [Serializable]
    public class ProximityResult : ISerializable
    {
        /// <summary>
        /// MapX返回的结果集MapImage。
        /// </summary>
        public MapImage MapResult;

        /// <summary>
        /// 缓冲区分析查询结果集，该单属性的表结构自定义为above 。ReturnRecordset。Fields("SMDISTANCE") 。
        /// ReturnRecordset.Fiedls("SMAZIUTH")，查询视图的名字为 ReturnRecordset.Fiedls("SMFEATUREID")，
        /// 其中SMDISTANCE为两个点的距离，SMAZIUTH为两个点之间的方位角，SMFEATUREID为目标点的FID。
        /// </summary>
        public Recordset ReturnRecordset;

        /// <summary>
        /// 缓冲区分析路径分析集。包含路径分析时有效，该参数可以获取两点之间的详细路径线。
        /// </summary>
        public RouteResult[] RouteResults;

        /// <summary>
        /// ProximityResult类的构造函数。
        /// </summary>
        public ProximityResult()
        {
        }

        #region ISerializable 成员

        /// <summary>
        /// 用于安全序列化的实例方法。
        /// </summary>
        /// <param name="info">一个 SerializationInfo，它保存序列化该对象所需的最少数量的数据。</param>
        /// <param name="context">指定此序列化的源和目标的 StreamingContext。</param>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Only three fields are written, under M, R and ROU. Any of them may be null, since
            // the default constructor leaves all three unset.
            info.AddValue("M", MapResult);
            info.AddValue("R", ReturnRecordset);
            info.AddValue("ROU", RouteResults);
        }

        /// <summary>
        /// 用于反安全序列化的有参构造函数。
        /// </summary>
        /// <param name="info">一个 SerializationInfo，它保存序列化该对象所需的最少数量的数据。</param>
        /// <param name="context">指定此序列化的源和目标的 StreamingContext。</param>
        protected ProximityResult(SerializationInfo info, StreamingContext context)
        {
            // Mirrors the keys in GetObjectData; each cast expects the stored value to have the
            // declared type.
            MapResult = (MapImage)info.GetValue("M", typeof(MapImage));
            ReturnRecordset = (Recordset)info.GetValue("R", typeof(Recordset));
            RouteResults = (RouteResult[])info.GetValue("ROU", typeof(RouteResult[]));
        }
        #endregion
    }
}
