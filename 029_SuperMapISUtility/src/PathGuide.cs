using System;
using System.Runtime.Serialization;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 路径引导类。
    /// </summary>
    [Serializable]
    public class PathGuide
    {
        /// <summary>
        /// 路径引导数量。
        /// </summary>
        public int Count;
        /// <summary>
        /// 路径引导项数组。
        /// </summary>
        public PathGuideItem[] PathGuideItems;

        /// <summary>
        /// 路径引导类构造函数。
        /// </summary>
        public PathGuide() { }

        /// <summary>
        /// 用于序列化的方法。
        /// </summary>
        /// <param name="info">SerializationInfo对象。</param>
        /// <param name="context">StreamingContext对象。</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // No ISerializable in the class declaration, so the formatter does not call this
            // method or the constructor below; the fields serialize by reflection instead.
            info.AddValue("C", this.Count);
            info.AddValue("PGI", this.PathGuideItems);
        }

        /// <summary>
        /// 用于反序列化的方法。
        /// </summary>
        /// <param name="info">SerializationInfo对象。</param>
        /// <param name="context">StreamingContext对象。</param>
        protected PathGuide(SerializationInfo info, StreamingContext context)
        {
            // Reached only when called directly; formatters ignore this constructor since the
            // class does not implement ISerializable.
            this.Count = info.GetInt32("C");
            this.PathGuideItems = (PathGuideItem[])info.GetValue("PGI", typeof(PathGuideItem[]));
        }
    }
}
