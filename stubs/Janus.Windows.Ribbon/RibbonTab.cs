// Stand-in for Janus.Windows.Ribbon.RibbonTab: one tab of a ribbon and the groups it shows.
using System.ComponentModel;
using System.Drawing;

namespace Janus.Windows.Ribbon
{

    public class RibbonTab : Component
    {
        private bool m_visible = true;

        public RibbonTab()
        {
            Groups = new RibbonGroupCollection(this);
            ForegroundStyle = new ForegroundStyle();
            Enabled = true;
            Text = string.Empty;
        }

        public RibbonGroupCollection Groups { get; private set; }

        public ForegroundStyle ForegroundStyle { get; private set; }

        public string Key { get; set; }

        public string Text { get; set; }

        public Image Image { get; set; }

        public bool Enabled { get; set; }

        public bool Visible
        {
            get { return m_visible; }
            set
            {
                m_visible = value;
                if (Ribbon != null)
                {
                    Ribbon.ContentChanged();
                }
            }
        }

        public Ribbon Ribbon
        {
            get { return Janus.Windows.Ribbon.Ribbon.Of(Owner); }
        }

        public int Index
        {
            get { return Owner is RibbonTabCollection ? ((RibbonTabCollection)Owner).IndexOf(this) : -1; }
        }

        public bool Selected
        {
            get { return Ribbon != null && Ribbon.SelectedTab == this; }
            set
            {
                if (value && Ribbon != null)
                {
                    Ribbon.SelectedTab = this;
                }
            }
        }

        internal object Owner { get; set; }
    }
}
