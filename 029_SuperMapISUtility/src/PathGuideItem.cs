/*
 * Describes one step of route guidance: the matched line's ID and name, a sequence index, the
 * weight, length and distance from the start, the direction, turn and side values, the turn angle,
 * whether the step is an edge or a stop, and its bounds. GetObjectData writes each of the thirteen
 * fields under a short key. The protected constructor reads the same keys back, so the two methods
 * mirror each other exactly.
 */
using System;
using System.Runtime.Serialization;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 路径引导项类
    /// </summary>
    [Serializable]
    public class PathGuideItem
    {
        /// <summary>
        /// 对应路径结果中线对象的ID，该标识符可通过FeatureInfo类的ID属性获得。
        /// </summary>
        public int ID;
        /// <summary>
        /// 对应路径结果中线对象的名字，也即该标识符可通过FeatureInfo类的Name属性获得。
        /// </summary>
        public string Name;
        /// <summary>
        /// 系统定义的序号，无具体意义，完全是为了方便连续输出，和之前的项的关系并无确定。
        /// </summary>
        public int Index;
        /// <summary>
        /// 权重，网络分析结果的权重。
        /// </summary>
        public double Weight;
        /// <summary>
        /// 网络分析结果的长度。
        /// </summary>
        public double Length;
        /// <summary>
        /// 从起点开始到本弧线的距离。
        /// </summary>
        public double Distance;
        /// <summary>
        /// 方向枚举类。
        /// </summary>
        public DirectionType DirectionType;
        /// <summary>
        /// 转弯枚举类。
        /// </summary>
        public TurnType TurnType;
        /// <summary>
        /// 左右枚举类。
        /// </summary>
        public SideType SideType;
        /// <summary>
        /// 转动的角度。
        /// </summary>
        public double TurnAngle;
        /// <summary>
        /// 是否是路径线。
        /// </summary>
        public bool IsEdge;
        /// <summary>
        /// 是否为站点信息。
        /// </summary>
        public bool IsStop;
        /// <summary>
        /// 外接矩形范围。
        /// </summary>
        public MapRect Bounds;

        /// <summary>
        /// 路径引导项类构造函数。
        /// </summary>
        public PathGuideItem() { }

        /// <summary>
        /// 用于序列化的方法。
        /// </summary>
        /// <param name="info">SerializationInfo对象。</param>
        /// <param name="context">StreamingContext对象。</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // There are thirteen entries, one per field. If an entry is added here, a matching
            // read must be added to the constructor.
            info.AddValue("ID", this.ID);
            info.AddValue("N", this.Name);
            info.AddValue("I", this.Index);
            info.AddValue("W", this.Weight);
            info.AddValue("L", this.Length);
            info.AddValue("D", this.Distance);
            // The three enum fields are stored boxed as objects. They are recovered with GetValue
            // and a cast to their enum type, not with a typed getter.
            info.AddValue("DT", this.DirectionType);
            info.AddValue("TT", this.TurnType);
            info.AddValue("ST", this.SideType);
            info.AddValue("TA", this.TurnAngle);
            info.AddValue("IE", this.IsEdge);
            info.AddValue("IS", this.IsStop);
            // Bounds is a nested object, and null is written as is.
            info.AddValue("B", this.Bounds);
        }

        /// <summary>
        /// 用于反序列化的方法。
        /// </summary>
        /// <param name="info">SerializationInfo对象。</param>
        /// <param name="context">StreamingContext对象。</param>
        protected PathGuideItem(SerializationInfo info, StreamingContext context)
        {
            // Reads go by name with typed getters. A key that is missing, or a value that cannot
            // be converted to the requested type, makes the getter throw.
            this.ID = info.GetInt32("ID");
            this.Name = info.GetString("N");
            this.Index = info.GetInt32("I");
            this.Weight = info.GetDouble("W");
            this.Length = info.GetDouble("L");
            this.Distance = info.GetDouble("D");
            this.DirectionType = (DirectionType)info.GetValue("DT", typeof(DirectionType));
            this.TurnType = (TurnType)info.GetValue("TT", typeof(TurnType));
            this.SideType = (SideType)info.GetValue("ST", typeof(SideType));
            // TurnAngle, Weight, Length and Distance are plain doubles. Nothing here checks their
            // range.
            this.TurnAngle = info.GetDouble("TA");
            this.IsEdge = info.GetBoolean("IE");
            this.IsStop = info.GetBoolean("IS");
            this.Bounds = (MapRect)info.GetValue("B", typeof(MapRect));
        }
    }
}
