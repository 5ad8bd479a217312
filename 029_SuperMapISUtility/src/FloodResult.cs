/*
 * Holds the outcome of a flood analysis: a success flag, the flooded region geometry, an error
 * message and a map image. The public constructors set the first three fields only. GetObjectData
 * and the private constructor save and restore all four fields under the keys S, R, M and MR.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 淹没分析结果类。
    /// </summary>
    [Serializable]
    public class FloodResult : ISerializable
    {
        /// <summary>
        /// 表示淹没分析是否成功。
        /// </summary>
        public bool Succeed;
         /// <summary>
        /// 淹没分析结果几何对象。
        /// </summary>
        public Geometry Region;
        /// <summary>
        /// 淹没分析出错的信息提示。
        /// </summary>
        public string Message;
        /// <summary>
        /// 淹没分析结果的地图图片。
        /// </summary>
        public MapImage MapResult;

        /// <summary>
        /// 淹没分析结果类构造函数
        /// </summary>
        /// <param name="succeed">表示淹没分析是否成功。</param>
        /// <param name="region">淹没分析结果几何对象。</param>
        /// <param name="message">淹没分析出错的信息提示。</param> 
        public FloodResult(bool succeed, Geometry region, string message)
        {
            // Use this overload when an error message must travel with the result.
            this.Succeed = succeed;
            this.Region = region;
            this.Message = message;
        }

        /// <summary>
        /// 淹没分析结果类构造函数。
        /// </summary>
        /// <param name="succeed">表示淹没分析是否成功。</param>
        /// <param name="region">淹没分析结果几何对象。</param>
        public FloodResult(bool succeed, Geometry region)
        {
            // Message is left null on this path. MapResult is left null in both public
            // constructors.
            this.Succeed = succeed;
            this.Region = region;
        }

        /// <summary>
        /// Because this constructor is private, outside code must supply at least the flag and the
        /// region. Deserialization goes through the SerializationInfo constructor instead.
        /// </summary>
        private FloodResult() { }

        /// <summary>
        /// 用于序列化的方法。
        /// </summary>
        /// <param name="info">SerializationInfo对象。</param>
        /// <param name="context">StreamingContext对象。</param>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // MapResult is written even though neither public constructor sets it. It is null
            // unless a caller assigns it after construction.
            info.AddValue("S", this.Succeed);
            info.AddValue("R", this.Region);
            info.AddValue("M", this.Message);
            info.AddValue("MR", this.MapResult);
        }

        private FloodResult(SerializationInfo info, StreamingContext context)
        {
            // All four keys are read unconditionally, so a payload without MR cannot be read.
            this.Succeed = info.GetBoolean("S");
            this.Region = (Geometry)info.GetValue("R", typeof(Geometry));
            this.Message = info.GetString("M");
            this.MapResult = (MapImage)info.GetValue("MR", typeof(MapImage));
        }
    }
}
