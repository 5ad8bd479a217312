// Stand-in for Janus.Windows.UI.Dock.UIPanelCollection: the panels of a panel manager or of a panel group, in their order.
using System.Collections;
using System.Collections.Generic;

namespace Janus.Windows.UI.Dock
{

    public class UIPanelCollection : IEnumerable
    {
        private readonly List<UIPanelBase> m_panels = new List<UIPanelBase>();
        private readonly UIPanelManager m_manager;
        private readonly UIPanelGroup m_group;

        internal UIPanelCollection(UIPanelManager manager, UIPanelGroup group)
        {
            m_manager = manager;
            m_group = group;
        }

        public int Count
        {
            get { return m_panels.Count; }
        }

        public UIPanelBase this[int index]
        {
            get { return m_panels[index]; }
        }

        public void Add(UIPanelBase panel)
        {
            if (m_panels.Contains(panel))
            {
                return;
            }
            m_panels.Add(panel);
            Changed(panel, true);
        }

        public void Remove(UIPanelBase panel)
        {
            if (m_panels.Remove(panel))
            {
                Changed(panel, false);
            }
        }

        public bool Contains(UIPanelBase panel)
        {
            return m_panels.Contains(panel);
        }

        public int IndexOf(UIPanelBase panel)
        {
            return m_panels.IndexOf(panel);
        }

        public void SetPanelIndex(UIPanelBase panel, int index)
        {
            if (m_panels.Remove(panel))
            {
                m_panels.Insert(System.Math.Max(0, System.Math.Min(index, m_panels.Count)), panel);
                Changed(panel, true);
            }
        }

        public IEnumerator GetEnumerator()
        {
            return m_panels.GetEnumerator();
        }

        private void Changed(UIPanelBase panel, bool added)
        {
            if (m_group != null)
            {
                panel.ParentGroup = added ? m_group : null;
                m_group.ArrangePanels();
            }
            else
            {
                m_manager.ArrangePanel(panel, added);
            }
        }
    }
}
