/*
 * Defines the context-menu item for the trace query's start stop. It passes its owner and the
 * localized start-stop caption to the shared 3D menu-item base.
 */
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.UI;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 追踪查询-起始站点菜单项
    /// </summary>
    class BeginStopToolStripMenuItem3D : ToolStripMenuItem3DBase
    {
        #region anyway

        public BeginStopToolStripMenuItem3D(_AnalystParameter3D owner)
            : base(owner, NetworkAnalystResources.String_StartStop)
        {
            // The TSPStart type is stored in the base field m_type and is the only setting beyond
            // the base constructor.
            m_type = ToolStripMenuItem3DType.TSPStart;
        }
        #endregion
    }
}
