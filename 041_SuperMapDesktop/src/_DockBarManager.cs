/*
 * Wraps a Janus UIPanelManager and exposes its docked panels as a flat, zero-based list of
 * IDockBar objects. The panel tree can nest groups inside groups, so the indexers, Count and
 * PanelsEnable all walk it depth first, counting only UIPanel leaves and sharing one numbering
 * through a counter passed by ref. Load builds the panels from the workspace XML. The constructor
 * hooks six panel-manager events that are re-raised as the dock-bar events declared at the end,
 * with CancelEventArgs results copied back to Janus. While a panel is dragged, every bar's control
 * is disabled, and the controls are re-enabled on drop.
 */
using System;
using System.Windows.Forms;
using Janus.Windows.UI.Dock;
using System.ComponentModel;
namespace SuperMap.Desktop
{
    internal class _DockBarManager : IDockBarManager, IDisposable
    {
        /// <summary>
        /// Source of the panel tree for every lookup; set once in the constructor and disposed in
        /// Dispose.
        /// </summary>
        private UIPanelManager m_panelManager;

        /// <summary>
        /// Gets the _ panel manager.
        /// </summary>
        /// <value>The _ panel manager.</value>
        internal UIPanelManager PanelManager
        {
            get
            {
                return m_panelManager;
            }
        }

        /// <summary>
        /// 返回index处对应的IDockBar
        /// </summary>
        public IDockBar this[int index]
        {
            get
            {
                // Null is returned for an index past the last leaf, for a leaf that is not an
                // IDockBar, and after any exception, whose stack trace goes to the output window.
                IDockBar dockBar = null;
                try
                {
                    // Starts at -1 so the first leaf found gets index 0; GetUIPanel advances the
                    // same counter by ref, keeping the numbering continuous across nested groups.
                    // With panels [A, Group{B, C}, D], index 2 counts A=0, B=1, C=2 and returns C.
                    int nCount = -1;
                    foreach (UIPanelBase uiPanelBase in m_panelManager.Panels)
                    {
                        if (uiPanelBase as UIPanel != null)
                        {
                            nCount += 1;
                            if (index == nCount)
                            {
                                dockBar = uiPanelBase as IDockBar;
                                break;
                            }
                        }
                        else
                        {
                            // A non-UIPanel entry is treated as a group and searched recursively;
                            // a null result means the index lies further on, and nCount now
                            // includes that group's leaves.
                            dockBar = GetUIPanel(uiPanelBase as UIPanelGroup, index, ref nCount) as IDockBar;
                            if (dockBar != null)
                            {
                                break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return dockBar;
            }
        }

        /// <summary>
        /// 根据controlType的类名，返回对应的IDockBar
        /// </summary>
        public IDockBar this[Type controlType]
        {
            get
            {
                IDockBar dockbar = null;
                try
                {
                    // Tries positions 0 to Count-1 and returns the first bar whose ControlName
                    // equals the type's full name from Type.ToString, ignoring case under the
                    // current culture. Each this[i] walks the panel tree again from the top.
                    int nCount = this.Count;
                    for (int i = 0; i < nCount; i++)
                    {
                        if (this[i].ControlName.Equals(controlType.ToString(), StringComparison.CurrentCultureIgnoreCase))
                        {
                            dockbar = this[i];
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return dockbar;
            }
        }

        /// <summary>
        /// 获取DockBar的个数
        /// </summary>
		public int Count
		{
			get
			{
				// Counts UIPanel leaves at any depth; groups themselves add nothing, which matches
				// the numbering used by the indexer.
				int count = 0;
				foreach (UIPanelBase uiPanelBase in m_panelManager.Panels)
				{
					if (uiPanelBase as UIPanel != null)
					{
						count += 1;
					}
					else if (uiPanelBase as UIPanelGroup != null)
					{
						GetCount(uiPanelBase as UIPanelGroup, ref count);
					}
				}
				return count;
			}
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="_DockBarManager"/> class.
        /// </summary>
        /// <param name="panelManager">The panel manager.</param>
        internal _DockBarManager(UIPanelManager panelManager)
        {
            m_panelManager = panelManager;
            // Each Janus event below is translated by a private handler into the matching dock-bar
            // event, or into disabling and re-enabling the bar controls around a drag.
            m_panelManager.PanelStartDrag += new PanelActionCancelEventHandler(m_panelManager_PanelStartDrag);
            m_panelManager.PanelDrop += new PanelDragDropEventHandler(m_panelManager_PanelDrop);
            m_panelManager.PanelClosedChanging += new PanelActionCancelEventHandler(m_panelManager_PanelClosedChanging);
            m_panelManager.PanelClosedChanged += new PanelActionEventHandler(m_panelManager_PanelClosedChanged);
            m_panelManager.PanelAutoHideChanging += new PanelActionCancelEventHandler(m_panelManager_PanelAutoHideChanging);
            m_panelManager.PanelAutoHideChanged += new PanelActionEventHandler(m_panelManager_PanelAutoHideChanged);
        }

        /// <summary>
        /// 从配置文件XML中加载DockBar
        /// </summary>
        public bool Load(WorkEnvironment workEnvironment)
        {
            // Panels are created in XML order, so the order of Panels, and therefore the dock-bar
            // indices, follows the configuration. Entries that are neither XMLDockBar nor
            // XMLDockBarGroup are skipped.
            foreach (XMLDockBarBase xmlDockBarBase in workEnvironment.PluginInfos.ApplicationDockBars.DockBars)
            {
                if (xmlDockBarBase as XMLDockBar != null)
                {
                    _DockBar dockBar = new _DockBar(xmlDockBarBase as XMLDockBar);
                    // Subscribers receive the new bar before it is added to Panels, so at that
                    // moment it is not yet counted or reachable by index.
                    this.InvokeDockBarCreatedEvent(dockBar);
                    this.PanelManager.Panels.Add(dockBar);
                }
                else if (xmlDockBarBase as XMLDockBarGroup != null)
                {
                    // The group receives this manager and is initialized only after it has been
                    // added to Panels; this method raises no created event for the group itself.
                    _DockGroup dockGroup = new _DockGroup(this, xmlDockBarBase as XMLDockBarGroup);
                    this.PanelManager.Panels.Add(dockGroup);
                    dockGroup.Initialize();
                }
            }
            // Returns true whenever the loop completes; exceptions are not caught here and reach
            // the caller.
            return true;
        }

        /// <summary>
        /// Raises DockBarCreatedEvent with this manager as sender and does nothing when there are
        /// no subscribers. Being internal, it can also be called from elsewhere in the assembly.
        /// </summary>
        internal void InvokeDockBarCreatedEvent(IDockBar dockBar)
        {
            if (this.DockBarCreatedEvent != null)
            {
                this.DockBarCreatedEvent(this, new DockBarEventArgs(dockBar));
            }
        }
        /// <summary>
        /// Handles the PanelActionEvent event of the m_panelManager control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Janus.Windows.UI.Dock.PanelActionEventArgs"/> instance containing the event data.</param>
        private void m_panelManager_PanelAutoHideChanged(object sender, Janus.Windows.UI.Dock.PanelActionEventArgs e)
        {
            // Fires for every auto-hide change without checking its direction, and the sender is
            // the panel cast to IDockBar (null if it is not one), not this manager.
            if (this.DockBarAutoHidEvent != null)
            {
                EventArgs arg = new EventArgs();
                this.DockBarAutoHidEvent(e.Panel as IDockBar, arg);
            }
        }

        /// <summary>
        /// Handles the PanelActionCancelEvent event of the m_panelManager control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Janus.Windows.UI.Dock.PanelActionCancelEventArgs"/> instance containing the event data.</param>
        private void m_panelManager_PanelAutoHideChanging(object sender, Janus.Windows.UI.Dock.PanelActionCancelEventArgs e)
        {
            if (this.DockBarAutoHidingEvent != null)
            {
                // A fresh CancelEventArgs starts uncancelled, and its Cancel is copied back to
                // Janus, so any subscriber that sets it stops the auto-hide. With no subscribers,
                // e.Cancel is left as Janus set it.
                CancelEventArgs cancel = new CancelEventArgs();
                this.DockBarAutoHidingEvent(e.Panel as IDockBar, cancel);
                e.Cancel = cancel.Cancel;
            }

        }

        /// <summary>
        /// 窗口关闭时，触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_panelManager_PanelClosedChanged(object sender, Janus.Windows.UI.Dock.PanelActionEventArgs e)
        {
            // Raised only when the panel has ended up closed, so reopening a panel does not fire
            // DockBarClosedEvent.
            if (this.DockBarClosedEvent != null && e.Panel.Closed == true)
            {
                EventArgs arg = new EventArgs();
                this.DockBarClosedEvent(e.Panel as IDockBar, arg);
            }
        }

        /// <summary>
        /// 关闭窗口之前，触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_panelManager_PanelClosedChanging(object sender, Janus.Windows.UI.Dock.PanelActionCancelEventArgs e)
        {
            // Before any closing notice, focus moves to the first control of the active form; this
            // runs on every close-state request, even with no subscribers.
            Form form = Application.ActiveForm as Form;
            if (form != null && form.Controls.Count > 0)
            {
                form.Controls[0].Focus();
            }

            // Closed being false means the panel is open and about to close, so only real closes
            // reach DockBarClosingEvent; a subscriber's Cancel is copied back to stop the close.
            if (this.DockBarClosingEvent != null && (e.Panel.Closed == false))
            {
                CancelEventArgs cancle = new CancelEventArgs();
                this.DockBarClosingEvent(e.Panel as IDockBar, cancle);
                e.Cancel = cancle.Cancel;
            }
        }

        /// <summary>
        /// Handles the PanelDragDropEvent event of the m_panelManager control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Janus.Windows.UI.Dock.PanelDragDropEventArgs"/> instance containing the event data.</param>
        private void m_panelManager_PanelDrop(object sender, Janus.Windows.UI.Dock.PanelDragDropEventArgs e)
        {
            // Pairs with the start-drag handler: bar controls that were disabled when the drag
            // began are re-enabled once the panel is dropped.
            PanelsEnable(true);
        }

        /// <summary>
        /// Handles the PanelStartDrag event of the m_panelManager control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Janus.Windows.UI.Dock.PanelActionCancelEventArgs"/> instance containing the event data.</param>
        private void m_panelManager_PanelStartDrag(object sender, Janus.Windows.UI.Dock.PanelActionCancelEventArgs e)
        {
            // Disables every bar's control for the duration of the drag.
            PanelsEnable(false);
        }
        /// <summary>
        /// DockBars enable.
        /// </summary>
        /// <param name="enable">if set to <c>true</c> [enable].</param>
        private void PanelsEnable(bool enable)
        {
            // Visits every dock bar by index and skips bars that are null or have no Control.
            int nCount = this.Count;
            for (int i = 0; i < nCount; i++)
            {
                if (this[i] != null && this[i].Control != null)
                {
                    this[i].Control.Enabled = enable;
                }
            }
        }

        /// <summary>
        /// Gets the UI panel.
        /// </summary>
        /// <param name="group">The group.</param>
        /// <param name="index">The index.</param>
        /// <param name="count">The count.</param>
        /// <returns></returns>
        private UIPanel GetUIPanel(UIPanelGroup group, int index, ref int count)
        {
            // Recursive step of the indexer. It numbers the UIPanel leaves inside group depth
            // first, advancing the caller's count by ref, and returns the leaf whose number equals
            // index. When the group ends first, it returns null, with count raised by the group's
            // leaf total so the caller can continue. Exceptions are logged and give null.
            UIPanel uiPanel = null;
            try
            {
                foreach (UIPanelBase uiPanelBase in group.Panels)
                {
                    if (uiPanelBase as UIPanel != null)
                    {
                        count += 1;
                        if (index == count)
                        {
                            uiPanel = uiPanelBase as UIPanel;
                            break;
                        }
                    }
                    else
                    {
                        // Any child that is not a UIPanel is treated as a nested group.
                        uiPanel = GetUIPanel(uiPanelBase as UIPanelGroup, index, ref count);
                        if (uiPanel != null)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return uiPanel;
        }

        /// <summary>
        /// 获得DockBar的个数
        /// </summary>
        /// <param name="group"></param>
        /// <param name="count"></param>
        private void GetCount(UIPanelGroup group, ref int count)
        {
            // Adds this group's UIPanel leaves, including those in nested groups, to count; other
            // panel kinds add nothing.
            foreach (UIPanelBase uiPanelBase in group.Panels)
            {
                if (uiPanelBase as UIPanel != null)
                {
                    count += 1;
                }
                else if (uiPanelBase as UIPanelGroup != null)
                {
                    GetCount(uiPanelBase as UIPanelGroup, ref count);
                }
            }
        }

        public void Dispose()
        {
            // Disposes each bar's Control, then the panel manager. Any exception is swallowed, so
            // disposal stops at the failing step and writes no output.
            try
            {
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].Control != null)
                    {
                        this[i].Control.Dispose();
                    }
                }
                this.m_panelManager.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// DockBar创建后引发的事件
        /// </summary>
        public event EventHandler<DockBarEventArgs> DockBarCreatedEvent;

        /// <summary>
        /// DockBar关闭之前引发的事件
        /// </summary>
        public event EventHandler<CancelEventArgs> DockBarClosingEvent;

        /// <summary>
        /// DockBar关闭之后引发的事件
        /// </summary>
        public event EventHandler<EventArgs> DockBarClosedEvent;

        /// <summary>
        /// DockBar变成AutoHide状态之前引发的事件
        /// </summary>
        public event EventHandler<CancelEventArgs> DockBarAutoHidingEvent;

        /// <summary>
        /// DockBar变成AutoHide状态时引发的事件
        /// </summary>
        public event EventHandler<EventArgs> DockBarAutoHidEvent;
    }
}
