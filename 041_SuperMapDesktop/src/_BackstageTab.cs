using System;
using System.Windows.Forms;

using Janus.Windows.Ribbon;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 自定隐藏菜单项 BackstageTab：显示一个控件的菜单页
	/// </summary>
	internal class _BackstageTab : Janus.Windows.Ribbon.BackstageTab, IBackstageTab, IBaseItem
	{
		/// <summary>
		/// BackstageTab对应的xml，由 FromXml 建立的项没有
		/// </summary>
		private XMLBackstageTab m_xmlBackstageTab;
		private int m_index;
		private string m_customProperty = string.Empty;
		private ICtrlAction m_ctrlAction;
		private IRibbonTip m_tip;
		private IBaseItem m_container;

		public _BackstageTab()
		{
			base.TabPage = new BackstageTabControl();
		}

		internal _BackstageTab(XMLBackstageTab xmlBackstageTab, IBaseItem container)
			: this()
		{
			m_xmlBackstageTab = xmlBackstageTab;
			m_container = container;
			m_xmlBackstageTab.BuildCtrlAction(this, null);
			this.ID = m_xmlBackstageTab.Key;
			this.Text = m_xmlBackstageTab.Label;
			this.Visible = m_xmlBackstageTab.Visible;
			this.Enabled = m_xmlBackstageTab.Enabled;
			Control control = m_xmlBackstageTab.CreateControl();
			if (control != null)
			{
				this.TabPage = control;
			}
		}

		public int Index
		{
			get
			{
				return m_xmlBackstageTab != null ? m_xmlBackstageTab.Index : m_index;
			}
			set
			{
				if (m_xmlBackstageTab != null)
				{
					m_xmlBackstageTab.Index = value;
				}
				m_index = value;
			}
		}

		public string ID
		{
			get
			{
				return base.Key;
			}
			set
			{
				base.Key = value;
			}
		}

		public ICtrlAction CtrlAction
		{
			get
			{
				return m_xmlBackstageTab != null ? m_xmlBackstageTab.CtrlAction : m_ctrlAction;
			}
			set
			{
				if (m_xmlBackstageTab != null)
				{
					m_xmlBackstageTab.CtrlAction = value;
				}
				m_ctrlAction = value;
			}
		}

		public string CustomProperty
		{
			get
			{
				return m_xmlBackstageTab != null ? m_xmlBackstageTab.CustomProperty : m_customProperty;
			}
			set
			{
				if (m_xmlBackstageTab != null)
				{
					m_xmlBackstageTab.CustomProperty = value;
				}
				m_customProperty = value;
			}
		}

		public IBaseItem RibbonContainer
		{
			get
			{
				return m_container;
			}
		}

		public IRibbonTip Tip
		{
			get
			{
				return m_tip;
			}
			set
			{
				m_tip = value;
			}
		}

		/// <summary>
		/// 菜单页中显示的控件，填满菜单页
		/// </summary>
		public new Control TabPage
		{
			get
			{
				return base.TabPage;
			}
			set
			{
				value.Dock = DockStyle.Fill;
				base.TabPage.Controls.Add(value);
			}
		}
		// Where the tab's page stands on the screen, empty while it has none.
		public System.Drawing.Rectangle DesktopBounds
		{
			get { return base.TabPage == null ? System.Drawing.Rectangle.Empty : base.TabPage.RectangleToScreen(base.TabPage.ClientRectangle); }
		}
	}
}
