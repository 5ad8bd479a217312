using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// The map cache builder window that the cache commands share: a command is enabled only while none is open,
    /// and its FormClosed handlers clear it.
    /// </summary>
    internal class _CtrlActionCacheBuilderMap
    {
        internal static Form m_formCacheBuilderMap;
    }
}
