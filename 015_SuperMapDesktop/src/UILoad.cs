/*
 * Builds a UILoadRibbon for the application ribbon and forwards each work environment to it,
 * keeping the most recent one in a field.
 */
using Janus.Windows.Ribbon;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 操作Ribbon的类。
    /// </summary>
    internal class UILoad
    {
        private WorkEnvironment m_workEnvironment;
        private UILoadRibbon m_loadRibbon;

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="ribbon">软件的Ribbon</param>
        public UILoad(Janus.Windows.Ribbon.Ribbon ribbon)
        {
            m_loadRibbon = new UILoadRibbon(ribbon);
        }

        public void LoadWorkEnvironment(WorkEnvironment workEnvironment)
        {
            // Saved before forwarding, so this object holds the environment the ribbon was last
            // loaded with.
            m_workEnvironment = workEnvironment;
            m_loadRibbon.LoadWorkEnvironment(m_workEnvironment);
        }
    }
}
