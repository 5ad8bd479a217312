/*
 * Loads localized strings and objects from the assembly's SuperMap.IS.WebControls.Resources
 * resource set through one lazily created, process-wide ResourceManager. Callers use the static
 * GetString and GetObject methods. The name-only overloads pass a null culture, which resolves to
 * the current UI culture.
 */
using System.Resources;
using System.Globalization;

namespace SuperMap.IS.WebControls
{
    /// <summary>
    /// SR 类允许您从 Resources 资源文件中检索本地化的字符串。
    /// </summary>
    internal sealed class SR
    {
        /// <summary>
        /// Single shared instance, created on first use by GetLoader.
        /// </summary>
        private static SR m_loader;
        private ResourceManager m_resources;

        /// <summary>
        /// 构造函数, 初始化静态的临时变量用于加载本地资源文件。
        /// </summary>
        private SR()
        {
            // Combines the resource base name with the assembly that contains SR; the
            // ResourceManager picks satellite resources by culture.
            m_resources = new ResourceManager("SuperMap.IS.WebControls.Resources", typeof(SR).Module.Assembly);
        }

        /// <summary>
        /// 加载本地资源文件中的字符串。
        /// </summary>
        /// <returns>返回本地资源文件中的字符串。</returns>
        private static SR GetLoader()
        {
            // Double-checked locking: the outer test skips the lock once the loader exists, and
            // the inner test keeps two threads that both saw null from each creating a loader.
            if (m_loader == null)
            {
                lock (typeof(SR))
                {
                    if (m_loader == null)
                    {
                        m_loader = new SR();
                    }
                }
            }
            return m_loader;
        }

        /// <summary>
        /// 读取资源集中的字符串。
        /// </summary>
        /// <param name="culture"> 语言资源文件。</param>
        /// <param name="name"> 键的名称。</param>
        /// <returns>国际化资源文件集</returns>
        public static object GetObject(CultureInfo culture, string name)
        {
            SR loader = GetLoader();
            if (loader == null)
            {
                return null;
            }
            // A null culture makes ResourceManager use the current UI culture, and a name that is
            // not found returns null.
            return loader.m_resources.GetObject(name, culture);
        }

        /// <summary>
        /// 读取资源集中的字符串。
        /// </summary>
        /// <param name="name"> 键的名称。</param>
        /// <returns>国际化资源文件集</returns>
        public static object GetObject(string name)
        {
            return GetObject(null, name);
        }

        /// <summary>
        /// 读取资源集中的指定的字符串。
        /// </summary>
        /// <param name="culture">语言资源文件。</param>
        /// <param name="name">键的名称。</param>
        /// <returns>字符串</returns>
        public static string GetString(CultureInfo culture, string name)
        {
            SR loader = GetLoader();
            if (loader == null)
            {
                return null;
            }
            if (culture == null)
            {
                // Passing CurrentUICulture explicitly has the same effect as letting
                // ResourceManager resolve a null culture.
                return loader.m_resources.GetString(name, CultureInfo.CurrentUICulture);
            }
            // Returns null when the name is not found in the given culture or its fallbacks.
            return loader.m_resources.GetString(name, culture);
        }

        /// <summary>
        /// 读取资源集中的指定的字符串。
        /// </summary>
        /// <param name="name">键的名称。</param>
        /// <returns>字符串</returns>
        public static string GetString(string name)
        {
            return GetString(null, name);
        }
    }
}
