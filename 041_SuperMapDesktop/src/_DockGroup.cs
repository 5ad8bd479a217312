/*
 * Builds a Janus dock panel group from an XMLDockBarGroup and keeps it in step with the desktop's
 * docking model. Initialize copies size, floating location, key, visibility, style, dock style,
 * index and dock state from the configuration. It then turns each XML child into a _DockBar,
 * announced through the _DockBarManager, or into a nested _DockGroup that is initialized
 * recursively. m_dockState remembers docked versus floating apart from the Janus state, because a
 * hidden group is kept floating and must be docked again when shown. m_tempSize holds the
 * configured size until the first paint applies it through CalculateSize.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI.Dock;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 停靠面板组类,实现 IDockBarGroup 接口。
	/// <para>
	/// DockGroup 的截面积不固定,而是根据配置文件中给出的具体面板高度和宽度而定。
	/// </para>
	/// </summary>
	/// <seealso cref="SuperMap.Desktop.IDockBarGroup"/>
    partial class _DockGroup : UIPanelGroup, IDockBarGroup, IChangeItemByXml
	{
        /// <summary>
        /// Ordering value taken from configuration through Initialize or SetDockGroupAttribution.
        /// </summary>
        private int m_index;
        private string m_id;
		private _DockBarManager m_dockBarManager;
        /// <summary>
        /// Configuration the group is built from; Initialize does nothing and returns false without
        /// it.
        /// </summary>
        private XMLDockBarGroup m_xmlDockBarGroup;
        /// <summary>
        /// Requested docked or floating state, kept apart from the Janus state so the Visible
        /// setter can restore it after the group was hidden.
        /// </summary>
        private UIPanelDockState m_dockState;
        /// <summary>
        /// Configured size waiting to be applied; OnPaint applies it once and resets it to
        /// Size.Empty.
        /// </summary>
        private Size m_tempSize;

        #region IDockBarGroup 成员

        public int Index
        {
            get
            {
                return m_index;
            }
            set
            {
                m_index = value;
            }
        }

        public string ID
        {
            get
            {
                return m_id;
            }
            set
            {
                m_id = value;
            }
        }

        /// <summary>
        /// 停靠面板组当前停靠状态。
        /// </summary>
        public DockStyle DockStyle
        {
            get
            {
                // Any Janus style other than the four edges, Fill included, reads as
                // DockStyle.Fill.
                switch (base.DockStyle)
                {
                    case PanelDockStyle.Top:
                        return DockStyle.Top;
                    case PanelDockStyle.Bottom:
                        return DockStyle.Bottom;
                    case PanelDockStyle.Left:
                        return DockStyle.Left;
                    case PanelDockStyle.Right:
                        return DockStyle.Right;
                    default:
                        return DockStyle.Fill;
                }
            }
            set
            {
                DockStyle style = value;

                // DockStyle.None and DockStyle.Fill both map to PanelDockStyle.Fill, so None does
                // not survive a round trip.
                switch (style)
                {
                    case DockStyle.Top:
                        base.DockStyle = PanelDockStyle.Top;
                        break;
                    case DockStyle.Bottom:
                        base.DockStyle = PanelDockStyle.Bottom;
                        break;
                    case DockStyle.Left:
                        base.DockStyle = PanelDockStyle.Left;
                        break;
                    case DockStyle.Right:
                        base.DockStyle = PanelDockStyle.Right;
                        break;
                    default:
                        base.DockStyle = PanelDockStyle.Fill;
                        break;
                }
            }
        }

        /// <summary>
        /// 停靠面板组是否可见。
        /// </summary>
        public bool Visible
        {
            get
            {
                // Visibility reads as "not closed", which is not the same as base.Visible.
                return !this.Closed;
            }
            set
            {
                try
                {
                    if (value)
                    {
                        //当dockbar可见的时候，
                        if (m_dockState == UIPanelDockState.Docked)
                        {
                            base.DockState = PanelDockState.Docked;
                        }
                        else
                        {
                            base.DockState = PanelDockState.Floating;
                        }
                        //递归当其父也不可见的时候将其设为可见状态
                        if (base.ParentGroup is _DockGroup)
                        {
                            (base.ParentGroup as _DockGroup).Visible = value;
                        }
                    }
                    else
                    {
                        // Hiding walks down instead, hiding each child bar and child group before
                        // this group itself.
                        foreach (UIPanelBase item in this.Panels)
                        {
                            if (item is _DockBar)
                            {
                                (item as _DockBar).Visible = value;
                            }
                            else if (item is _DockGroup)
                            {
                                (item as _DockGroup).Visible = value;
                            }
                        }
                    }

                    base.Visible = value;
                    // Size-change handling runs after every visibility change, just as
                    // GroupRefresh triggers it.
                    this.OnSizeChanged(new EventArgs());
                }
                catch (Exception e)
                {
                    SuperMap.Desktop.Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
                }
            }
        }

        #endregion

        #region Fields

        public override Janus.Windows.UI.Dock.PanelDockState DockState
        {
            get
            {
                return base.DockState;
            }
            set
            {
                // Any state other than Docked is remembered as Floating.
                if (value == Janus.Windows.UI.Dock.PanelDockState.Docked)
                {
                    m_dockState = UIPanelDockState.Docked;
                }
                else
                {
                    m_dockState = UIPanelDockState.Floating;
                }
                // A hidden group is held floating in Janus, while the requested state waits in
                // m_dockState for the Visible setter.
                if (this.Visible)
                {
                    base.DockState = value;
                }
                else
                {
                    base.DockState = PanelDockState.Floating;
                }
            }
        }

        public UIPanelDockState DockedState
        {
            get
            {
                return m_dockState;
            }
        }

        #endregion

        public _DockGroup(_DockBarManager dockBarManager, XMLDockBarGroup xmlDockBarGroup)
		{
			m_dockBarManager = dockBarManager;
            m_xmlDockBarGroup = xmlDockBarGroup;
		}

		/// <summary>
		/// 初始化停靠面板组。
		/// <para>
		/// 根据配置文件中给出的具体面板高度和宽度来确定 DockGroup 的截面积大小。
		/// </para>
		/// </summary>
        internal bool Initialize()
		{
            if (m_xmlDockBarGroup == null)
            {
                return false;
            }
            try
            {
                #region 设置属性

                //设置 DockGroup 外观
                this.Size = m_xmlDockBarGroup.Size;
                this.FloatingLocation = m_xmlDockBarGroup.FloatingLocation;
                this.ID = m_xmlDockBarGroup.Key;
                // Visible is applied before DockState, and the DockState setter then checks
                // visibility to decide whether to float the group.
                this.Visible = m_xmlDockBarGroup.Visible;
                this.GroupStyle = m_xmlDockBarGroup.Style;
                this.DockStyle = m_xmlDockBarGroup.DockStyle;
                this.Index = m_xmlDockBarGroup.Index;
                // Kept as pending so OnPaint applies the size again on first paint; the docked
                // Size is whatever CalculateSize derives from it.
                this.m_tempSize = m_xmlDockBarGroup.Size;
                this.FloatingSize = m_tempSize;
                this.Size = CalculateSize(m_tempSize);
                this.DockState = (Janus.Windows.UI.Dock.PanelDockState)m_xmlDockBarGroup.DockState;

                #endregion 设置属性

                UIPanelBase childPanel;

                // Each XML child becomes a _DockBar, which is announced through the manager's
                // created event before it is added, or a nested _DockGroup, which is added first
                // and then initialized. Other entry types are skipped.
                foreach (XMLDockBarBase childXMLDockBar in m_xmlDockBarGroup.DockBars)
                {
                    if (childXMLDockBar is XMLDockBar)
                    {
                        childPanel = new _DockBar(childXMLDockBar as XMLDockBar);
                        m_dockBarManager.InvokeDockBarCreatedEvent(childPanel as _DockBar);
                        this.Panels.Add(childPanel);
                    }
                    else if (childXMLDockBar is XMLDockBarGroup)
                    {
                        childPanel = new _DockGroup(m_dockBarManager, childXMLDockBar as XMLDockBarGroup);
                        //GroupPanel不会有竞争panel，只有_DockBar会出现竞争情况。
                        this.Panels.Add(childPanel);
                        (childPanel as _DockGroup).Initialize();
                    }
                }
            }
            catch
            {
            }

            // Exceptions during setup are swallowed, so true is returned even when only part of
            // the group was built.
            return true;
		}

        private void GroupRefresh()
        {
            this.OnSizeChanged(new EventArgs());
        }

        /// <summary>
        /// 绘制 DockBarGroup。
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Applies the pending size on the first paint after it was set; clearing it stops
            // later paints from applying it again.
            if (m_tempSize != Size.Empty)
            {
                this.FloatingSize = m_tempSize;
                this.Size = CalculateSize(m_tempSize);
                m_tempSize = Size.Empty;
            }
            base.OnPaint(e);
        }
		/// <summary>
		/// 从窗体配置文件加载停靠面板组属性并设置。
		/// </summary>
		/// <param name="dockGroup">停靠面板组类实例。</param>
		/// <param name="barNode">Xml 节点。</param>
		private static void SetDockGroupAttribution(_DockGroup dockGroup, XmlElement barNode)
		{
			#region 设置 Index 属性

			try
			{
				string index = barNode.GetAttribute("index");
				// Index is reset to 0 first, so a missing or unparsable attribute leaves 0.
				dockGroup.Index = 0;
				dockGroup.Index = System.Convert.ToInt32(index);
			}
			catch
			{
			}

			#endregion 设置 Index 属性

			#region 设置窗口面板浮动位置

			try
			{
				// floatingLocation is read as "x,y"; each attribute has its own try block, so a
				// bad value skips only that property.
				string[] location = barNode.GetAttribute("floatingLocation").Split(new char[] { ',' });
				dockGroup.FloatingLocation = new Point(Convert.ToInt32(location[0]), Convert.ToInt32(location[1]));
			}
			catch
			{
			}

			#endregion

			#region 初始化浮动状态尺寸

			try
			{
				// Size is read as "width,height" and sets the pending, floating and docked sizes
				// the same way Initialize does.
				string[] size = barNode.GetAttribute("size").Split(new char[] { ',' });
                dockGroup.m_tempSize = new Size(Convert.ToInt32(size[0]), Convert.ToInt32(size[1]));
                dockGroup.FloatingSize = dockGroup.m_tempSize;
                dockGroup.Size = dockGroup.CalculateSize(dockGroup.m_tempSize);
			}
			catch
			{
			}

			#endregion 初始化浮动状态尺寸

			#region 设置 Index 属性

			try
			{
				// Reads index a second time; a failed parse here keeps the value from the first
				// block.
				string index = barNode.GetAttribute("index");
				dockGroup.Index = System.Convert.ToInt32(index);
			}
			catch
			{
			}


			#endregion 设置 Index 属性

			#region 设置 DockState 属性

			// Matching ignores case; a missing attribute reads as an empty string and so gives
			// Floating.
			if (barNode.GetAttribute("dockstate").ToLower() == "docked")
			{
                dockGroup.DockState = PanelDockState.Docked;
			}
			else
			{
                dockGroup.DockState = PanelDockState.Floating;
			}

            #endregion 设置 DockState 属性
        }

        #region IChangeItemByXml 成员

        /// <summary>
        /// Exposes the configuration object the group was built from.
        /// </summary>
        public XMLCommandBase XMLElements
        {
            get { return m_xmlDockBarGroup; }
        }

        #endregion
        /// <summary>
        /// Does nothing, as for the other ribbon items.
        /// </summary>
        void IChangeItemByXml.Remove()
        {
        }

        public void RefreshProperties()
        {
        }
    }
}
