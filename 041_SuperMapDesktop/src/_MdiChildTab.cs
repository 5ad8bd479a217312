/*
 * Wraps one docking-library MDI child tab behind IMdiChildTab, forwarding text, tooltip and form
 * access and building group wrappers on request. Moving and group lookup catch every exception and
 * write its stack trace to the application output, so callers get an unchanged tab or a null group
 * instead of an error.
 */
namespace SuperMap.Desktop
{
    using Janus.Windows.UI.Dock;
    using System;
    using System.Windows.Forms;

    internal class _MdiChildTab : IMdiChildTab
    {
        private Janus.Windows.UI.Dock.UIMdiChildTab m_mdiChildTab;

        public _MdiChildTab(Janus.Windows.UI.Dock.UIMdiChildTab mdiChildTab)
        {
            this.m_mdiChildTab = mdiChildTab;
        }

        public void MoveTo(IMdiTabGroup group)
        {
            try
            {
                // The group's GroupIndex is looked up in the group list of this tab's own panel
                // manager, and an index out of range ends up in the catch.
                UIMdiTabGroup group2 = this.m_mdiChildTab.Group.PanelManager.MdiTabGroups[group.GroupIndex];
                this.m_mdiChildTab.MoveTo(group2);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        public Form Form
        {
            get
            {
                if (this.m_mdiChildTab == null)
                {
                    return null;
                }
                return this.m_mdiChildTab.Form;
            }
        }

        /// <summary>
        /// Each read builds a new wrapper around the current group, so two reads never return the
        /// same object.
        /// </summary>
        public IMdiTabGroup Group
        {
            get
            {
                IMdiTabGroup group = null;
                try
                {
                    return new _MdiTabGroup(this.m_mdiChildTab.Group);
                }
                catch (Exception exception)
                {
                    Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                }
                return group;
            }
        }

        public string Text
        {
            get
            {
                // Unlike Form, Text and ToolTipText do not check for a missing tab.
                return this.m_mdiChildTab.Text;
            }
            set
            {
                this.m_mdiChildTab.Text = value;
            }
        }

        public string ToolTipText
        {
            get
            {
                return this.m_mdiChildTab.ToolTipText;
            }
            set
            {
                this.m_mdiChildTab.ToolTipText = value;
            }
        }
    }
}
