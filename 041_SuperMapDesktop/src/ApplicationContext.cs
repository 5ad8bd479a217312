using System.Collections.Concurrent;
using System.Drawing;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// What the whole application shares: one instance, with the pictures already built for each geometry type.
    /// </summary>
    internal class ApplicationContext
    {
        private static readonly ApplicationContext m_current = new ApplicationContext();

        private readonly ConcurrentDictionary<GeometryType, Image> m_cacheDic = new ConcurrentDictionary<GeometryType, Image>();

        private ApplicationContext()
        {
        }

        internal static ApplicationContext Current
        {
            get { return m_current; }
        }

        internal ConcurrentDictionary<GeometryType, Image> CacheDic
        {
            get { return m_cacheDic; }
        }
    }
}
