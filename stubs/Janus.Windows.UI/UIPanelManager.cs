// Stand-in for Janus.Windows.UI.Dock.UIPanelManager: docks panels and panel groups on its container form and keeps the tab groups of the form's MDI children.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI;

namespace Janus.Windows.UI.Dock
{

    public class UIPanelManager : Component, ISupportInitialize
    {
        private ContainerControl m_containerControl;
        private readonly List<UIMdiTabGroup> m_mdiTabGroups = new List<UIMdiTabGroup>();

        public UIPanelManager()
        {
            Panels = new UIPanelCollection(this, null);
            BuiltInTexts = new Dictionary<PanelsBuiltInText, string>();
            TabbedMdiSettings = new TabbedMdiSettings();
            AutoHideTopStrip = new AutoHideStrip();
            AutoHideBottomStrip = new AutoHideStrip();
            AutoHideLeftStrip = new AutoHideStrip();
            AutoHideRightStrip = new AutoHideStrip();
        }

        public UIPanelManager(IContainer container)
            : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        public event PanelActionEventHandler PanelAutoHideChanged;

        public event PanelActionCancelEventHandler PanelAutoHideChanging;

        public event PanelActionEventHandler PanelClosedChanged;

        public event PanelActionCancelEventHandler PanelClosedChanging;

        public event PanelDragDropEventHandler PanelDrop;

        public event PanelActionCancelEventHandler PanelStartDrag;

        public event MdiTabEventHandler MdiTabDoubleClick;

        public event MdiTabMouseEventHandler MdiTabMouseUp;

        public UIPanelCollection Panels { get; private set; }

        public Dictionary<PanelsBuiltInText, string> BuiltInTexts { get; private set; }

        public TabbedMdiSettings TabbedMdiSettings { get; private set; }

        public bool TabbedMdi { get; set; }

        public PanelVisualStyle VisualStyle { get; set; }

        public OfficeColorScheme OfficeColorScheme { get; set; }

        public Color OfficeCustomColor { get; set; }

        public AutoHideStrip AutoHideTopStrip { get; private set; }

        public AutoHideStrip AutoHideBottomStrip { get; private set; }

        public AutoHideStrip AutoHideLeftStrip { get; private set; }

        public AutoHideStrip AutoHideRightStrip { get; private set; }

        public ContainerControl ContainerControl
        {
            get { return m_containerControl; }
            set
            {
                Form form = m_containerControl as Form;
                if (form != null)
                {
                    form.MdiChildActivate -= Form_MdiChildActivate;
                }
                m_containerControl = value;
                form = value as Form;
                if (form != null)
                {
                    form.MdiChildActivate += Form_MdiChildActivate;
                }
                foreach (UIPanelBase panel in Panels)
                {
                    panel.ApplyDock();
                }
            }
        }

        public UIMdiTabGroup[] MdiTabGroups
        {
            get { return m_mdiTabGroups.ToArray(); }
        }

        public UIMdiChildTab FindMdiTab(Form form)
        {
            foreach (UIMdiTabGroup group in m_mdiTabGroups)
            {
                foreach (UIMdiChildTab tab in group.MdiTabs)
                {
                    if (tab.Form == form)
                    {
                        return tab;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Moves the tab into a new group of its own.
        /// </summary>
        public void NewMdiTabGroup(UIMdiChildTab tab)
        {
            UIMdiTabGroup group = new UIMdiTabGroup(this);
            m_mdiTabGroups.Add(group);
            tab.MoveTo(group);
        }

        /// <summary>
        /// Moves the active child's tab into a new group, the groups standing in the given orientation.
        /// </summary>
        public void NewMdiTabGroup(MdiGroupOrientation orientation)
        {
            TabbedMdiSettings.GroupOrientation = orientation;
            Form form = m_containerControl as Form;
            UIMdiChildTab tab = form != null && form.ActiveMdiChild != null ? FindMdiTab(form.ActiveMdiChild) : null;
            if (tab != null)
            {
                NewMdiTabGroup(tab);
            }
        }

        internal void RemoveGroup(UIMdiTabGroup group)
        {
            m_mdiTabGroups.Remove(group);
        }

        internal void ArrangePanel(UIPanelBase panel, bool added)
        {
            if (added)
            {
                panel.PanelManager = this;
                panel.Enter += Panel_Enter;
                panel.Leave += Panel_Leave;
                panel.ApplyDock();
            }
            else
            {
                panel.PanelManager = null;
                panel.Enter -= Panel_Enter;
                panel.Leave -= Panel_Leave;
                if (panel.Parent == m_containerControl && m_containerControl != null)
                {
                    m_containerControl.Controls.Remove(panel);
                }
            }
        }

        /// <summary>
        /// Raises PanelAutoHideChanging or PanelClosedChanging; false when a handler cancels.
        /// </summary>
        internal bool OnPanelChanging(UIPanelBase panel, bool autoHide)
        {
            PanelActionCancelEventHandler handler = autoHide ? PanelAutoHideChanging : PanelClosedChanging;
            if (handler == null)
            {
                return true;
            }
            PanelActionCancelEventArgs e = new PanelActionCancelEventArgs(panel);
            handler(this, e);
            return !e.Cancel;
        }

        internal void OnPanelChanged(UIPanelBase panel, bool autoHide)
        {
            PanelActionEventHandler handler = autoHide ? PanelAutoHideChanged : PanelClosedChanged;
            if (handler != null)
            {
                handler(this, new PanelActionEventArgs(panel));
            }
        }

        /// <summary>
        /// Gives a newly activated MDI child its tab in the first group, and takes the tab away when the
        /// child closes.
        /// </summary>
        private void Form_MdiChildActivate(object sender, EventArgs e)
        {
            Form child = ((Form)sender).ActiveMdiChild;
            if (child == null)
            {
                return;
            }
            UIMdiChildTab tab = FindMdiTab(child);
            if (tab == null)
            {
                if (m_mdiTabGroups.Count == 0)
                {
                    m_mdiTabGroups.Add(new UIMdiTabGroup(this));
                }
                tab = new UIMdiChildTab(child);
                m_mdiTabGroups[0].AddTab(tab);
                child.FormClosed += (s, args) =>
                {
                    if (tab.Group != null)
                    {
                        tab.Group.RemoveTab(tab);
                    }
                };
                child.DoubleClick += (s, args) =>
                {
                    if (MdiTabDoubleClick != null)
                    {
                        MdiTabDoubleClick(this, new MdiTabEventArgs(tab));
                    }
                };
                child.MouseUp += (s, args) =>
                {
                    if (MdiTabMouseUp != null)
                    {
                        MdiTabMouseUp(this, new MdiTabMouseEventArgs(tab, args));
                    }
                };
            }
            else if (tab.Group != null)
            {
                tab.Group.SelectedTab = tab;
            }
        }

        public event PanelActionEventHandler PanelActivated;

        public event PanelActionEventHandler PanelDeactivate;

        // A panel is activated when the focus enters it and deactivated when the focus leaves it.
        private void Panel_Enter(object sender, EventArgs e)
        {
            if (PanelActivated != null)
            {
                PanelActivated(this, new PanelActionEventArgs((UIPanelBase)sender));
            }
        }

        private void Panel_Leave(object sender, EventArgs e)
        {
            if (PanelDeactivate != null)
            {
                PanelDeactivate(this, new PanelActionEventArgs((UIPanelBase)sender));
            }
        }

        // A designer's initialisation: the container's layout waits until it ends (part 041's FormBase).
        public void BeginInit()
        {
            if (m_containerControl != null)
            {
                m_containerControl.SuspendLayout();
            }
        }

        public void EndInit()
        {
            if (m_containerControl != null)
            {
                m_containerControl.ResumeLayout();
            }
        }
    }
}
