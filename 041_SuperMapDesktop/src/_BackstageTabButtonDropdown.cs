/*
 * Builds a Backstage tab whose page holds a stacked list of group headers and command buttons
 * described by an XML dropdown definition. It exposes that definition's label, visibility, enabled
 * state, index and command through the shared ribbon item interfaces. Either constructor stores
 * the definition, binds its command to this tab and then calls Build, which a flag limits to one
 * run. Most properties read or write the XML object directly, and RefreshProperties copies its
 * label, enabled and visible values back onto the control. FromXml is a separate static factory
 * that makes a plain _BackstageTab from an XML element.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using Janus.Windows.Ribbon;
using Janus.Windows.UI.Tab;
using Janus.Windows.Common;
using SuperMap.Desktop.UI;


namespace SuperMap.Desktop
{
	/// <summary>
	/// 自定隐藏菜单项 ItemButtonDropdown
	/// </summary>
	internal class _BackstageTabButtonDropdown : Janus.Windows.Ribbon.BackstageTab, IBackstageTab, IBaseItem, IChangeItemByXml
	{
		/// <summary>
		/// ItemButtonDropdown对应的xml
		/// </summary>
		private XMLBackstageButtonDropdown m_xmlBackstageButtonDropdown;
		/// <summary>
		/// 是否已经初始化
		/// </summary>
		private bool m_buildFinished = false;
		/// <summary>
		/// 菜单
		/// </summary>
		private Janus.Windows.Ribbon.Ribbon m_ribbon = null;

		/// <summary>
		/// tip
		/// </summary>
		private IRibbonTip m_tip = null;

		/// <summary>
		/// Filled only through the internal setter of RibbonContainer.
		/// </summary>
		private IBaseItem m_container = null;

		/// <summary>
		/// Leaves the XML definition null, and Build and the properties that forward to it need
		/// one.
		/// </summary>
		public _BackstageTabButtonDropdown()
		{ }

		internal _BackstageTabButtonDropdown(Janus.Windows.Ribbon.Ribbon ribbon, XMLBackstageButtonDropdown xmlButtonDropdown, IBaseItem container)
		{
			m_ribbon = ribbon;
			m_xmlBackstageButtonDropdown = xmlButtonDropdown;
			// Binds the definition's command to this tab before the page content is created.
			m_xmlBackstageButtonDropdown.BuildCtrlAction(this, null);
			this.Build();
		}

		internal _BackstageTabButtonDropdown(XMLBackstageButtonDropdown xmlButtonDropdown, IBaseItem container)
		{
			// If the main form is not a FormBase the cast gives null and the next line throws a
			// NullReferenceException.
			FormBase activeForm = Application.ActiveApplication.MainForm as FormBase;
			m_ribbon = activeForm.Ribbon;
			m_xmlBackstageButtonDropdown = xmlButtonDropdown;
			m_xmlBackstageButtonDropdown.BuildCtrlAction(this, null);
			this.Build();
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
		/// <summary>
		/// 创建_BackstageTabButtonDropdown对应的控件
		/// </summary>
		public void Build()
		{
			// The flag makes repeated calls do nothing after the first build.
			if (!m_buildFinished)
			{
				this.Text = m_xmlBackstageButtonDropdown.Label;
				this.Visible = m_xmlBackstageButtonDropdown.Visible;

				// The size is only a starting value, since Dock Fill stretches the control to the
				// page.
				Janus.Windows.Ribbon.BackstageTabControl backstageTabCtrl = new Janus.Windows.Ribbon.BackstageTabControl();
				backstageTabCtrl.Location = new Point(0, 0);
				backstageTabCtrl.Name = "backstageTabControl";
				backstageTabCtrl.Size = new Size(244, 200);
				backstageTabCtrl.Dock = DockStyle.Fill;
				backstageTabCtrl.TabIndex = 0;

				//倒序添加，从下往上，Dock.Top
				for (int index = m_xmlBackstageButtonDropdown.Items.Count - 1; index >= 0; index--)
				{
					// For XML items A, B, C the loop adds C, B, then A, and WinForms docks the
					// last added control topmost, so A ends up first on screen.
					XMLCommand xmlItem = m_xmlBackstageButtonDropdown.Items[index];
					// 分割符
					if (xmlItem is XMLRibbonSeparator)
					{
						// A separator becomes a group header showing its label; items that are
						// neither separators nor buttons are not added.
						_BackstageTabGroup group = new _BackstageTabGroup(xmlItem.Label);
						group.Dock = DockStyle.Top;
						backstageTabCtrl.Controls.Add(group);
					}
					else if (xmlItem is XMLRibbonButton)
					{
						_BackstageTabItem item = new _BackstageTabItem(m_ribbon, xmlItem as XMLRibbonButton);
						item.Dock = DockStyle.Top;
						backstageTabCtrl.Controls.Add(item);
					}
				}

				this.SuperTipSettings.ImageListProvider = this;
				// Goes through this class's TabPage setter, so the tab control is added inside the
				// existing base page rather than replacing it; Controls later finds it as the
				// page's first child.
				this.TabPage = backstageTabCtrl;
				this.Text = m_xmlBackstageButtonDropdown.Label;
				m_buildFinished = true;
			}
		}

		/// <summary>
		/// 加载控件
		/// </summary>
		/// <param name="itemNode">节点名称</param>
		/// <param name="pluginInfo">插件信息</param>
		/// <param name="control">控件</param>
		/// <returns>_BackstageTab类</returns>
		internal static _BackstageTab FromXml(XmlElement itemNode, PluginInfo pluginInfo, Control control)
		{
			// Returns a _BackstageTab, not this class; if an exception is thrown the item is
			// returned as far as it was filled, or null if construction failed.
			_BackstageTab item = null;
			try
			{
				item = new _BackstageTab();

				try
				{
					// A missing or unreadable index is ignored and the item keeps its default
					// Index.
					item.Index = UI.CommonToolkit.ConvertStringToInt(itemNode.GetAttribute("index"));
				}
				catch
				{
				}
				_BackstageTabButtonDropdown.SetControlAttribution(item, itemNode);

				string description = itemNode.GetAttribute("description");
				if (description != "")
				{
					description = description.Replace("\\r", "\r");
					description = description.Replace("\\n", "\n");
				}

				item.ID = itemNode.GetAttribute("id");
				item.Text = itemNode.GetAttribute("label");
				item.CustomProperty = itemNode.GetAttribute("customProperty");
				item.TabPage = control;
			}
			catch (System.Exception ex)
			{
				// Only the stack trace is written to the output window; the exception is not
				// rethrown.
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return item;
		}

		/// <summary>
		/// 设置item的属性
		/// </summary>
		/// <param name="item">item</param>
		/// <param name="itemNode">节点名称</param>
		private static void SetControlAttribution(_BackstageTab item, XmlElement itemNode)
		{
			try
			{
				item.Text = itemNode.GetAttribute("label");
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		#region IBaseItem 成员
		/// <summary>
		/// 是否允许可用
		/// </summary>
		public bool Enabled
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				base.Enabled = value;
			}
		}
		/// <summary>
		/// 是否显示该控件
		/// </summary>
		public bool Visible
		{
			get
			{
				return base.Visible;
			}
			set
			{
				base.Visible = value;
			}
		}
		/// <summary>
		/// 排序索引值
		/// </summary>
		public int Index
		{
			get
			{
				// The order value lives on the XML definition, not on the control.
				return m_xmlBackstageButtonDropdown.Index;
			}
			set
			{
				m_xmlBackstageButtonDropdown.Index = value;
			}
		}
		public string ID
		{
			get
			{
				// The identifier is the base tab's Key.
				return base.Key;
			}
			set
			{
				base.Key = value;
			}
		}
		/// <summary>
		/// 执行的命令Name
		/// </summary>
		public ICtrlAction CtrlAction
		{
			get
			{
				return m_xmlBackstageButtonDropdown.CtrlAction;
			}
			set
			{
				m_xmlBackstageButtonDropdown.CtrlAction = value;
			}
		}
		/// <summary>
		/// 自定义属性
		/// </summary>
		public string CustomProperty
		{
			get
			{
				return m_xmlBackstageButtonDropdown.CustomProperty;
			}
			set
			{
				m_xmlBackstageButtonDropdown.CustomProperty = value;
			}
		}
		/// <summary>
		/// 桌面的区域范围
		/// </summary>
		public Rectangle DesktopBounds
		{
			get
			{
				// Always empty for this item.
				return Rectangle.Empty;
			}
		}

		/// <summary>
		/// 父容器
		/// </summary>
		public IBaseItem RibbonContainer
		{
			get
			{
				return m_container;
			}
			internal set
			{
				m_container = value;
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
		//定义一个事件
		public event System.EventHandler CtrlActionRun;
		//激发事件的方法
		protected virtual void OnCtrlActionRun(object sender, EventArgs e)
		{
			//判断事件对象是否已被关联
			if (CtrlActionRun != null)
			{
				CtrlActionRun(sender, e);
			}
		}
		public Control TabPage
		{
			get
			{
				return base.TabPage;
			}
			set
			{
				// Docks the given control to fill and appends it to the base page's children; the
				// base page must already exist.
				value.Dock = DockStyle.Fill;
				base.TabPage.Controls.Add(value);
			}
		}
		public XMLCommandBase XMLElements
		{
			get
			{
				return m_xmlBackstageButtonDropdown;
			}
		}
		/// <summary>
		/// 刷新项
		/// </summary>
		public void RefreshProperties()
		{
			try
			{
				// Each value is compared first so setters run only when the definition has
				// changed; any exception is logged to the output window.
				if (this.Enabled != m_xmlBackstageButtonDropdown.Enabled)
				{
					this.Enabled = m_xmlBackstageButtonDropdown.Enabled;
				}
				if (this.Text != m_xmlBackstageButtonDropdown.Label)
				{
					this.Text = m_xmlBackstageButtonDropdown.Label;
				}
				if (this.Visible != m_xmlBackstageButtonDropdown.Visible)
				{
					this.Visible = m_xmlBackstageButtonDropdown.Visible;
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		#endregion

		#region 为了解决命名冲突问题，必须实现显示方式
		/// <summary>
		/// Both interfaces declare Text, so each is implemented explicitly and both map to the base
		/// tab's Text.
		/// </summary>
		string IBackstageTab.Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
			}
		}

		string IBaseItem.Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
			}
		}

		#endregion

		public Control.ControlCollection Controls
		{
			get
			{
				// Stays null when the page has no children or its first child is not a
				// BackstageTabControl; otherwise returns the headers and items that Build added.
				Control.ControlCollection result = null;
				//后台
				if (this.TabPage != null && this.TabPage.Controls.Count > 0 && this.TabPage.Controls[0] is BackstageTabControl)
				{
					result = (this.TabPage.Controls[0] as BackstageTabControl).Controls;
				}
				return result;
			}
		}
		/// <summary>
		/// Does nothing, as for the other ribbon items.
		/// </summary>
		void IChangeItemByXml.Remove()
		{
		}
	}
}
