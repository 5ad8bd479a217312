using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Janus.Windows.Ribbon;
using Janus.Windows.UI.StatusBar;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 状态条：一个窗口类对应的状态条项，在窗口激活时构建到界面上
	/// </summary>
	internal class _StatusBar : IStatusBar, IBaseItem
	{
		private List<IBaseItem> m_items;
		private XMLStatusBar m_xmlStatusBar;
		private UIStatusBar m_uiStatusBar;
		private string m_formClassName = string.Empty;
		private string m_id = string.Empty;
		private int m_index;
		private ICtrlAction m_ctrlAction;
		private IRibbonTip m_tip;
		private bool m_enabled = true;
		private bool m_visible = true;

		public _StatusBar()
		{
			m_items = new List<IBaseItem>();
			m_uiStatusBar = new UIStatusBar();
			m_uiStatusBar.Dock = DockStyle.Bottom;
		}

		internal _StatusBar(XMLStatusBar xmlStatusBar)
			: this()
		{
			m_formClassName = xmlStatusBar.FormClassName;
			this.Visible = xmlStatusBar.Visible;
			m_xmlStatusBar = xmlStatusBar;
		}

		/// <summary>
		/// 显示状态条项的界面控件
		/// </summary>
		internal UIStatusBar UIStatusBar
		{
			get
			{
				return m_uiStatusBar;
			}
		}

		internal List<IBaseItem> Items
		{
			get
			{
				return m_items;
			}
		}

		public IBaseItem this[int index]
		{
			get
			{
				return m_items[index];
			}
		}

		/// <summary>
		/// 项的个数；设为更小的值时去掉多出的项
		/// </summary>
		public int Count
		{
			get
			{
				return m_items.Count;
			}
			set
			{
				if (value < m_items.Count)
				{
					m_items.RemoveRange(value, m_items.Count - value);
				}
			}
		}

		public string FormClassName
		{
			get
			{
				return m_formClassName;
			}
			set
			{
				m_formClassName = value;
			}
		}

		public bool Visible
		{
			get
			{
				return m_visible;
			}
			set
			{
				m_visible = value;
				m_uiStatusBar.Visible = value;
			}
		}

		internal void AddBaseItem(IBaseItem item)
		{
			m_items.Add(item);
		}

		internal void ClearBaseItem()
		{
			m_items.Clear();
			m_uiStatusBar.Panels.Clear();
		}

		/// <summary>
		/// 把各项放到状态条上：控件项照原样放入（保持其宽度），面板由状态条显示（其文字随面板更新，照其命令留下的样子显示，不随其Enabled变灰），其余的项显示其文字
		/// </summary>
		internal void Build(Form form)
		{
			if (m_xmlStatusBar != null)
			{
				// 状态条项：首次构建时（窗口已激活）各按其类型由配置构建，并各自构建其命令
				for (int i = 0; i < m_xmlStatusBar.Items.Count; i++)
				{
					XMLRibbonCommand command = m_xmlStatusBar.Items[i];
					IBaseItem item = null;
					switch (command.CommandType)
					{
						case XMLCommandType.Button:
							item = new _ButtonStatusBar(command as XMLRibbonButton);
							break;
						case XMLCommandType.ComboBox:
							item = new _ComboBoxStatusBar(command as XMLRibbonComboBox);
							break;
						case XMLCommandType.Label:
							item = new _LabelStatusBar(command as XMLRibbonLabel);
							break;
						case XMLCommandType.TextBox:
							item = new _TextBoxStatusBar(command as XMLRibbonTextBox);
							break;
					}
					if (item != null)
					{
						m_items.Add(item);
					}
				}
				m_xmlStatusBar = null;
			}
			m_uiStatusBar.SuspendLayout();
			m_uiStatusBar.Panels.Clear();
			foreach (IBaseItem item in m_items)
			{
				Control control = item as Control;
				if (control == null && item is ContainerControlCommand)
				{
					control = (item as ContainerControlCommand).Control;
				}

				ToolStripItem stripItem = null;
				if (item is UIStatusBarPanel)
				{
					m_uiStatusBar.Panels.Add(item as UIStatusBarPanel);
					stripItem = m_uiStatusBar.Items[m_uiStatusBar.Items.Count - 1];
				}
				else
				{
					stripItem = control != null ? (ToolStripItem)new ToolStripControlHost(control) { AutoSize = false } : new ToolStripStatusLabel(item.Text);
					m_uiStatusBar.Items.Add(stripItem);
					stripItem.Enabled = item.Enabled;
				}
				stripItem.Visible = item.Visible;
			}
			m_uiStatusBar.Visible = m_visible;
			m_uiStatusBar.ResumeLayout();
		}

		/// <summary>
		/// 按界面风格设置状态条的字体和颜色
		/// </summary>
		internal void OnChangeThemeStyle(ThemeStyle themeStyle)
		{
			if (themeStyle != null && themeStyle.PanelStyle != null
				&& themeStyle.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.InnerAreaStyle
				&& themeStyle.PanelStyle.InnerAreaStyle != null)
			{
				m_uiStatusBar.Font = themeStyle.PanelStyle.InnerAreaStyle.Font;
				m_uiStatusBar.ForeColor = themeStyle.PanelStyle.InnerAreaStyle.ForeColor;
			}
			else
			{
				m_uiStatusBar.ResetFont();
				m_uiStatusBar.ResetForeColor();
			}
		}

		#region IBaseItem 成员

		public ICtrlAction CtrlAction
		{
			get
			{
				return m_ctrlAction;
			}
			set
			{
				m_ctrlAction = value;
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

		public IBaseItem RibbonContainer
		{
			get
			{
				return null;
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

		public string Text
		{
			get
			{
				return m_uiStatusBar.Text;
			}
			set
			{
				m_uiStatusBar.Text = value;
			}
		}

		public bool Enabled
		{
			get
			{
				return m_enabled;
			}
			set
			{
				m_enabled = value;
				m_uiStatusBar.Enabled = value;
			}
		}

		#endregion
		// Where the status bar stands on the screen.
		public System.Drawing.Rectangle DesktopBounds
		{
			get { return m_uiStatusBar.RectangleToScreen(m_uiStatusBar.ClientRectangle); }
		}
		// The status bar is no single control on screen: always Rectangle.Empty.

		/// <summary>
		/// 通过命令类型获取状态条项：第一个其命令是该类型的项，没有则为 null
		/// </summary>
		public IBaseItem this[Type ctrlActionType]
		{
			get
			{
				return m_items.Find(item => item.CtrlAction != null && item.CtrlAction.GetType() == ctrlActionType);
			}
		}
	}
}
