/*
 * Keeps the static progress event of the linear referencing class: handlers attach through
 * Stepped, OnStepped passes progress to them with a null sender, and IsShowProgress reports
 * whether any handler is attached.
 */
namespace SuperMap.Analyst.SpatialAnalyst
{
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using GeoCore;
    using System.Diagnostics.CodeAnalysis;
    using SuperMap.Data;

    /// <summary>
    ///	 <para>线性定位静态参数。</para>
    /// </summary> 
    public static partial class LinearReferencing
    {
        /// <summary>
        /// Shared by every caller; null while nobody is subscribed.
        /// </summary>
        private static SteppedEventHandler m_stepped;

        /// <summary>
        /// <para>步进进度。</para>
        /// </summary>
        /// <param name="args">步进事件参数。</param>
        internal static void OnStepped(SteppedEventArgs args)
        {
            if (m_stepped != null)
            {
                m_stepped(null, args);
            }
        }

        /// <summary>
        /// <para>是否显示进度对话框。</para>
        /// </summary>
        /// <returns>如果显示则返回true；否则返回false。</returns>
        private static bool IsShowProgress()
        {
            // Progress is treated as wanted exactly when at least one handler is subscribed, so
            // attaching a handler is what turns progress reporting on.
            if (null != m_stepped)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// <para>步进事件处理。</para>
        /// </summary>
        public static event SteppedEventHandler Stepped
        {
            add
            {
                m_stepped += value;
            }
            remove
            {
                m_stepped -= value;
            }
        }

    }
}
