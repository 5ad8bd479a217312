/*
 * Describes a query: a filter, the fields to return, the target layers or an all-layers switch,
 * the paging start and count, the network type, custom parameters, the shape and bounds options,
 * and related tables. It saves and restores these through custom serialization. The public
 * constructor sets a few defaults. GetObjectData writes thirteen keyed entries. The protected
 * constructor reads twelve of them always and reads the thirteenth only when the payload is large
 * enough to contain it.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 查询分析类。
    /// </summary>
    [Serializable]
    public class QueryParam : ISerializable
    {
        /// <summary>
        /// 过滤条件。
        /// </summary>
        public string WhereClause;
        /// <summary>
        ///  查询返回值里字段名称的集合。
        /// </summary>
        public string[] ReturnFields;
        /// <summary>
        ///  结果集中是否包含几何对象,在需要返回几何图形时有用，默认为true。
        /// </summary>
        public bool HasGeometry;
        /// <summary>
        /// 查询的地图图层数据集组。
        /// </summary>
        public QueryLayer[] Layers;
        /// <summary>
        ///  高亮显示相关的信息。
        /// </summary>
        public Highlight Highlight;
        /// <summary>
        /// 查询时是否查询所有图层，默认值为true。只是当Layers为null时该设置才有作用。
        /// </summary>
        public bool IsAllLayer;
        /// <summary>
        /// 开始查询的记录位置。
        /// </summary>
        public int StartRecord;
        /// <summary>
        /// 要返回的结果记录数。
        /// </summary>
        public int ExpectCount;
        /// <summary>
        /// 网络分析类型。
        /// </summary>
        public FeatureType NetworkType;
        /// <summary>
        /// 属性查询自定义参数.
        /// </summary>
        public string CustomParams;
        /// <summary>
        /// 是否需要获取地物的最小外接矩形和中心点坐标，默认为true。查询结果的最小外接矩形存储在FeatureInfo类的Bounds属性中，中心点存储在Center属性中。
        /// </summary>
        public bool ReturnCenterAndBounds;
        /// <summary>
        /// 是否需要获取地物的形状，默认为true。当为true时查询结果里的每个地物有相应的几何形状；反之，仅仅有地物的属性，没有对应的几何形状。
        /// </summary>
        public bool ReturnShape;

         /// <summary>
        /// 相关查询的属性文件列表。
        /// </summary>
        public RelQueryTableInfo[] RelQueryTableInfos;

        /// <summary>
        /// 查询分析类构造函数。
        /// </summary>
        public QueryParam()
        {
            // A fresh Highlight is created so callers can set its members right away without a
            // null check. HasGeometry and ReturnCenterAndBounds start true, matching their
            // documentation.
            this.Highlight = new Highlight();
            this.HasGeometry = true;
            this.ReturnCenterAndBounds = true;
        }

        /// <summary>
        /// 用于序列化的方法。
        /// </summary>
        /// <param name="info">SerializationInfo对象。</param>
        /// <param name="context">StreamingContext对象。</param> 
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Thirteen entries are written, with RT added last. The constructor uses this count to
            // decide whether RT can be read.
            info.AddValue("C", this.CustomParams);
            info.AddValue("E", this.ExpectCount);
            info.AddValue("H", this.Highlight);
            info.AddValue("HG", this.HasGeometry);
            info.AddValue("I", this.IsAllLayer);
            // Layers is an array of QueryLayer. Each element is serialized through QueryLayer's
            // own GetObjectData, which has its own count-based optional keys.
            info.AddValue("L", this.Layers);
            info.AddValue("N", this.NetworkType);
            info.AddValue("R", this.ReturnFields);
            info.AddValue("S", this.StartRecord);
            info.AddValue("W", this.WhereClause);
            info.AddValue("RCB", this.ReturnCenterAndBounds);
            info.AddValue("RS", this.ReturnShape);
            // RT is the thirteenth entry. A payload that lacks it has a MemberCount of 12.
            info.AddValue("RT", this.RelQueryTableInfos);
        }

        /// <summary>
        /// 用于序列化的方法。
        /// </summary>
        /// <param name="info">SerializationInfo对象。</param>
        /// <param name="context">StreamingContext对象。</param>
        protected QueryParam(SerializationInfo info, StreamingContext context)
        {
            // The first twelve keys are read unconditionally. The public constructor does not run
            // here, so its defaults never apply.
            this.CustomParams = info.GetString("C");
            this.ExpectCount = info.GetInt32("E");
            // The Highlight here comes from the stream. It is null if null was written, because
            // there is no fallback object.
            this.Highlight = (Highlight)info.GetValue("H", typeof(Highlight));
            this.HasGeometry = info.GetBoolean("HG");
            this.IsAllLayer = info.GetBoolean("I");
            this.Layers = (QueryLayer[])info.GetValue("L", typeof(QueryLayer[]));
            this.NetworkType = (FeatureType)info.GetValue("N", typeof(FeatureType));
            this.ReturnFields = (String[])info.GetValue("R", typeof(String[]));
            this.StartRecord = info.GetInt32("S");
            this.WhereClause = info.GetString("W");
            this.ReturnCenterAndBounds = info.GetBoolean("RCB");
            this.ReturnShape = info.GetBoolean("RS");
            // A MemberCount above 12 means RT is present. For example, a 13-entry payload restores
            // RelQueryTableInfos, while a 12-entry payload leaves it null instead of throwing on
            // the missing name.
            if (info.MemberCount > 12)
            {
                this.RelQueryTableInfos = (RelQueryTableInfo[])info.GetValue("RT", typeof(RelQueryTableInfo[]));
            }
        }
    }
}
