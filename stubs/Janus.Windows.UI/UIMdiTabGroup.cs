// Stand-in for Janus.Windows.UI.Dock.UIMdiTabGroup: a group of MDI child tabs of a panel manager.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Janus.Windows.UI.Dock
{

    public class UIMdiTabGroup
    {
        private readonly List<UIMdiChildTab> m_tabs = new List<UIMdiChildTab>();

        internal UIMdiTabGroup(UIPanelManager panelManager)
        {
            PanelManager = panelManager;
        }

        public UIPanelManager PanelManager { get; private set; }

        public int GroupIndex
        {
            get { return System.Array.IndexOf(PanelManager.MdiTabGroups, this); }
        }

        public UIMdiChildTab[] MdiTabs
        {
            get { return m_tabs.ToArray(); }
        }

        public int TabCount
        {
            get { return m_tabs.Count; }
        }

        public UIMdiChildTab SelectedTab { get; internal set; }

        public bool ContainsForm(Form form)
        {
            return m_tabs.Exists(tab => tab.Form == form);
        }

        internal void AddTab(UIMdiChildTab tab)
        {
            m_tabs.Add(tab);
            tab.Group = this;
            SelectedTab = tab;
        }

        internal void RemoveTab(UIMdiChildTab tab)
        {
            m_tabs.Remove(tab);
            tab.Group = null;
            if (SelectedTab == tab)
            {
                SelectedTab = m_tabs.Count > 0 ? m_tabs[m_tabs.Count - 1] : null;
            }
            if (m_tabs.Count == 0)
            {
                PanelManager.RemoveGroup(this);
            }
        }
    }
}
