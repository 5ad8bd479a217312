using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 三维点类。
    /// </summary>
    [Serializable]
    public class Point3D:ISerializable
    {
        /// <summary>
        /// X坐标。
        /// </summary>
        public double X;
        /// <summary>
        /// Y坐标。
        /// </summary>
        public double Y;
        /// <summary>
        /// Z坐标。
        /// </summary>
        public double Z;

        /// <summary>
        /// 三维点构造函数。
        /// </summary>
        public Point3D() { }

        /// <summary>
        /// 三维点构造函数。
        /// </summary>
        /// <param name="x">X坐标。</param>
        /// <param name="y">Y坐标。</param>
        /// <param name="z">Z坐标。</param>
         public Point3D(double x, double y, double z)
        {
            this.X = x;
            this.Y = y;
            this.Z = z;
        }

        /// <summary>
        /// 三维点构造函数。
        /// </summary>
         /// <param name="point3D">三维点。</param>
        public Point3D(Point3D point3D)
        {
            // Copies coordinates; throws if point3D is null.
            this.X = point3D.X;
            this.Y = point3D.Y;
            this.Z = point3D.Z;
        }
        

        /// <summary>
        /// 用于序列化的方法。
        /// </summary>
        /// <param name="info">SerializationInfo对象。</param>
        /// <param name="context">StreamingContext对象。</param>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Three doubles under fixed keys.
            info.AddValue("X", this.X);
            info.AddValue("Y", this.Y);
            info.AddValue("Z", this.Z);
        }

      private Point3D(SerializationInfo info, StreamingContext context)
        {
            // All three keys required.
            this.X = info.GetDouble("X");
            this.Y = info.GetDouble("Y");
            this.Z = info.GetDouble("Z");
        }
    }
}
