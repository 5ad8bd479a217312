/*
 * Pairs a geometry URL string with the parameters used to render returned geometry as an image. It
 * saves and restores both fields through custom serialization. The nested GeometryParam is
 * serialized through its own GetObjectData and constructor.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 几何对象图片参数类。
    /// </summary>
    [Serializable]
    public class GeometryImage : ISerializable
    {
        /// <summary>
        /// 待输出的几何图形。
        /// </summary>
        public string GeometryUrl;
        /// <summary>
        /// 返回的几何图片的参数。
        /// </summary>
        public GeometryParam ReturnGeometryParam;
        /// <summary>
        /// 几何对象图片参数类构造函数。
        /// </summary>
        public GeometryImage() { }

        /// <summary>
        /// 用于序列化的方法。
        /// </summary>
        /// <param name="info">SerializationInfo对象。</param>
        /// <param name="context">StreamingContext对象。</param>        
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // This method is public and uses a full Demand, unlike the explicit LinkDemand
            // implementations elsewhere. Its keys must match the names read in the constructor
            // below.
            info.AddValue("GU", this.GeometryUrl);
            info.AddValue("RGP", this.ReturnGeometryParam);
        }

        /// <summary>
        /// 用于序列化的方法。
        /// </summary>
        /// <param name="info">SerializationInfo对象。</param>
        /// <param name="context">StreamingContext对象。</param> 
        protected GeometryImage(SerializationInfo info, StreamingContext context)
        {
            // The constructor is protected, so a subclass's serialization constructor can chain to
            // it.
            this.GeometryUrl = info.GetString("GU");
            this.ReturnGeometryParam = (GeometryParam)info.GetValue("RGP", typeof(GeometryParam));
        }
    }
}
