/*
 * Wraps a Janus UIPanel as a dock bar whose settings come from an XMLDockBar. The constructor
 * copies the label, location, dock style and state, size, index, auto-hide flag, help URL and
 * custom property into the panel. Build then asks the XML object to create the hosted control once
 * and attaches context menus to it. Properties convert between WinForms DockStyle and Janus
 * PanelDockStyle, and between UIPanelDockState and PanelDockState. Initialize subscribes to the
 * main form's ThemeStyleChanged and Dispose unsubscribes; each event reapplies colors and fonts
 * through SetDockBarThemeStyle.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using SuperMap.Desktop.UI;
using Janus.Windows.UI.Dock;
using System.Drawing;
using System.Runtime.InteropServices;

namespace SuperMap.Desktop
{
	/// <summary>
	/// UIPanel 的扩展类
	/// </summary>
	internal class _DockBar : Janus.Windows.UI.Dock.UIPanel, IDockBar, IHelp, IChangeItemByXml
	{
		#region Declaration of Variables

		/// <summary>
		/// Set by Build once CreateControl returns without throwing, even when it returns null;
		/// after that Build never creates the control again, and an exception leaves it false so a
		/// later Build retries.
		/// </summary>
		private bool m_buildFinished;
		/// <summary>
		/// Created in Initialize before Visible or Control touch it; the Control setter clears it
		/// on every assignment, so it normally holds one child.
		/// </summary>
		private UIPanelInnerContainer m_container;
		private string m_id;
		/// <summary>
		/// Backing XML definition from the constructor; CustomProperty, ControlName, PluginInfo,
		/// XMLElements and Build all read through it.
		/// </summary>
		private XMLDockBar m_xmlDockBar;
		private int m_index;
		/// <summary>
		/// Cached by both DockState accessors; DockedState reads this cache rather than the panel's
		/// live state.
		/// </summary>
		private UIPanelDockState m_dockState;
		private string m_text;
		private string m_assemblyName;
		private bool m_preAutoHide;
		private bool m_smallSize = false;
		private int m_beforeHeight = 0;
		/// <summary>
		/// Filled by SetDockBarAttribution from the "size" attribute and used there to size the
		/// hosted control.
		/// </summary>
		private Size m_tempSize;
		private string m_helpURL;

		#endregion Declaration of Variables


		#region Input & Get Methods

		/// <summary>
		/// 获取或设置成员在节点中的位置
		/// </summary>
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

		/// <summary>
		/// 获取或DockStyle
		/// </summary>
		public DockStyle DockStyle
		{
			get
			{
				// Any Janus style not listed below falls through and reports Fill.
				DockStyle style = DockStyle.Fill;
				switch (base.DockStyle)
				{
					case Janus.Windows.UI.Dock.PanelDockStyle.Top:
						{
							style = DockStyle.Top;
							break;
						}
					case Janus.Windows.UI.Dock.PanelDockStyle.Bottom:
						{
							style = DockStyle.Bottom;
							break;
						}
					case Janus.Windows.UI.Dock.PanelDockStyle.Left:
						{
							style = DockStyle.Left;
							break;
						}
					case Janus.Windows.UI.Dock.PanelDockStyle.Right:
						{
							style = DockStyle.Right;
							break;
						}
					case Janus.Windows.UI.Dock.PanelDockStyle.Fill:
						{
							style = DockStyle.Fill;
							break;
						}
				}
				return style;
			}
			set
			{
				DockStyle dockStyle = value;
				switch (dockStyle)
				{
					case DockStyle.Top:
						{
							base.DockStyle = Janus.Windows.UI.Dock.PanelDockStyle.Top;
							break;
						}
					case DockStyle.Bottom:
						{
							base.DockStyle = Janus.Windows.UI.Dock.PanelDockStyle.Bottom;
							break;
						}
					case DockStyle.Left:
						{
							base.DockStyle = Janus.Windows.UI.Dock.PanelDockStyle.Left;
							break;
						}
					case DockStyle.Right:
						{
							base.DockStyle = Janus.Windows.UI.Dock.PanelDockStyle.Right;
							break;
						}
					// None and Fill both map to PanelDockStyle.Fill, so setting None reads back as
					// Fill.
					case DockStyle.None:
					case DockStyle.Fill:
						{
							base.DockStyle = Janus.Windows.UI.Dock.PanelDockStyle.Fill;
							break;
						}
				}

			}
		}

		/// <summary>
		/// 获取/设置自定义属性
		/// </summary>
		public string CustomProperty
		{
			get
			{
				return this.m_xmlDockBar.CustomProperty;
			}
			set
			{
				this.m_xmlDockBar.CustomProperty = value;
			}
		}

		/// <summary>
		/// 获取或设置显示模式
		/// </summary>

		public bool Visible
		{
			get
			{
				// Visibility is reported as the inverse of Closed, not as base.Visible.
				return !this.Closed;
			}
			set
			{
				if (value == true)
				{
					// When showing a bar inside a closed, auto-hidden _DockGroup, every other
					// visible sibling bar and every sibling group is hidden first, leaving this
					// bar as the one shown.
					if (this.ParentGroup != null && this.ParentGroup is _DockGroup && this.ParentGroup.Closed && this.ParentGroup.DockState == PanelDockState.AutoHide)
					{
						foreach (UIPanelBase pb in this.ParentGroup.Panels)
						{
							if (pb is _DockBar)
							{
								if (pb.Visible && !pb.Equals(this))
									(pb as _DockBar).Visible = false;
							}
							else if (pb is _DockGroup)
							{
								(pb as _DockGroup).Visible = false;
							}
						}
					}

					// Builds the control before the panel is shown; once m_buildFinished is set,
					// this call does nothing.
					this.Build();
				}

				if (this.Closed != !value)
					this.Closed = !value;

				// 双击Dock中的标签时报错
				// 增加对Visible的判断
				if (base.Visible != value)
					base.Visible = value;

				// 双击Dock中的标签时报错
				// 增加对Visible的判断
				if (m_container.Visible != value)
					this.m_container.Visible = value;
				// Raised on every assignment, even when nothing changed.
				this.OnSizeChanged(new EventArgs());
			}
		}

		/// <summary>
		/// 获取或设置Dock状态
		/// </summary>
		public UIPanelDockState DockState
		{
			get
			{
				// Recomputed from the panel each time: AutoHide reports AutoHide, and every other
				// Janus state, docked included, reports Floating; the result is cached in
				// m_dockState.
				m_dockState = UIPanelDockState.Floating;
				if (base.DockState == Janus.Windows.UI.Dock.PanelDockState.AutoHide)
				{
					m_dockState = UIPanelDockState.AutoHide;
				}
				return m_dockState;
			}

			set
			{
				m_dockState = value;
				// Any value other than Floating is applied as AutoHide.
				if (m_dockState == UIPanelDockState.Floating)
				{
					base.DockState = Janus.Windows.UI.Dock.PanelDockState.Floating;
				}
				else
				{
					base.DockState = Janus.Windows.UI.Dock.PanelDockState.AutoHide;
				}
			}
		}

		/// <summary>
		/// 获取与当前Dock状态对应的面板停靠状态
		/// </summary>
		internal Janus.Windows.UI.Dock.PanelDockState DockedState
		{
			get
			{
				if (m_dockState != UIPanelDockState.Floating)
					return Janus.Windows.UI.Dock.PanelDockState.AutoHide;
				else
					return Janus.Windows.UI.Dock.PanelDockState.Floating;
			}
		}

		/// <summary>
		/// 获取 DockBar 的标题
		/// </summary>
		public string Text
		{
			get
			{
				return m_text;
			}
			set
			{
				m_text = value;
				base.Text = value;
			}
		}

		/// <summary>
		/// 获取 DockBar 中的控件
		/// </summary>
		public Control Control
		{
			get
			{
				Control item = null;
				try
				{
					if (m_container.Controls.Count == 1)
					{
						// Returns the child only when the container holds exactly one control;
						// otherwise null, and exceptions are swallowed.
						item = m_container.Controls[0];
					}
				}
				catch 
				{ }
				return item;
			}
			set
			{
				try
				{
					// Replaces whatever child was there; failures are silently ignored.
					m_container.Controls.Clear();
					m_container.Controls.Add(value);
				}
				catch 
				{ 
				}
			}
		}

		/// <summary>
		/// 判断是否是活动的 DockBar
		/// </summary>
		public bool Actived
		{
			get
			{
				bool isActived = false;
				try
				{
					// A bar with no parent group counts as active; inside a group it is active
					// only when it is the group's selected panel.
					if (this.ParentBar != null)
					{
						UIPanelGroup group = this.ParentBar;
						isActived = group.SelectedPanel == this;
					}
					else
					{
						isActived = true;
					}
				}
				catch
				{ }
				return isActived;
			}
		}

		/// <summary>
		/// 获取 DockBar 中的控件名称，如果没有则为 null
		/// </summary>
		public string ControlName
		{
			get
			{
				string controlName = string.Empty;
				// Prefers the live control's full type name; before Build creates the control, it
				// falls back to the ControlClass text from the XML definition.
				if (this.Control != null)
				{
					controlName = this.Control.GetType().FullName;
				}
				else
				{
					controlName = this.m_xmlDockBar.ControlClass;
				}
				return controlName;
			}
		}

		/// <summary>
		///  获取或设置 DockBar 中控件所在的 DLL 的名称
		/// </summary>
		public string AssemblyName
		{
			get
			{
				return this.m_assemblyName;
			}
			set
			{
				this.m_assemblyName = value;
			}
		}

		/// <summary>
		/// 获取或设置 DockBar 的父组
		/// </summary>
		internal UIPanelGroup ParentBar
		{
			get
			{
				return this.ParentGroup;
			}
			set
			{
				this.ParentGroup = value;
			}
		}

		/// <summary>
		/// 获取此 DockBar 关联的类名节点
		/// </summary>
		public PluginInfo PluginInfo
		{
			get
			{
				// Reads only the first entry of the plugin list.
				return this.m_xmlDockBar.PluginInfoList[0];
			}
		}

		/// <summary>
		/// AutoHide
		/// </summary>
		internal bool PreAutoHide
		{
			get
			{
				return this.m_preAutoHide;
			}
			set
			{
				this.m_preAutoHide = value;
			}
		}

		internal bool IsSmallSize
		{
			get
			{
				return this.m_smallSize;
			}
			set
			{
				this.m_smallSize = value;
			}
		}

		public new bool AutoHide
		{
			get
			{
				bool autoHide;
				autoHide = base.AutoHide;
				// While IsSmallSize is true the getter reports the saved PreAutoHide instead of
				// the panel's flag; the setter always writes the panel.
				if (this.IsSmallSize)
				{
					autoHide = PreAutoHide;
				}
				return autoHide;
			}
			set
			{
				base.AutoHide = value;
			}
		}

		internal int PreHeight
		{
			get
			{
				return this.m_beforeHeight;
			}
			set
			{
				this.m_beforeHeight = value;
			}
		}

		/// <summary>
		/// 获取设置窗口大小
		/// </summary>
		public Size TempSize
		{
			get
			{
				return m_tempSize;
			}
			set
			{
				m_tempSize = value;
			}
		}

		/// <summary>
		/// Docking配置文件中保存浮动窗口位置的方法，这里是为了禁止开发者调用
		/// </summary>
		new internal System.Drawing.Point FloatingLocation
		{
			// Hides the base public property as internal; the explicit IDockBar.FloatingLocation
			// below forwards to it.
			get
			{
				return base.FloatingLocation;
			}
			set
			{
				base.FloatingLocation = value;
			}
		}


		#endregion Input & Get Methods

		#region Constructor
		/// <summary>
		/// 通过XML格式初始化一个实例
		/// </summary>
		/// <param name="xmlDockBar"></param>
		internal _DockBar(XMLDockBar xmlDockBar)
		{
			// Must be stored before Initialize, which reads every setting from it.
			m_xmlDockBar = xmlDockBar;
			Initialize();
			// A true Visible already calls Build, so the Build below only matters if that first
			// attempt threw.
			this.Visible = this.m_xmlDockBar.Visible;
			if (this.m_xmlDockBar.Visible)
			{
				this.Build();
			}
		}
		/// <summary>
		/// 初始化 DockBar
		/// </summary>
		/// <returns></returns>
		protected bool Initialize()
		{
			if (m_xmlDockBar == null)
			{
				return false;
			}
			if (FloatingWindow != null)
			{
				FloatingWindow.Opacity = 50;
			}
			// Created before the Visible assignment in the constructor, which writes
			// m_container.Visible.
			m_container = new UIPanelInnerContainer();
			this.InnerContainer = m_container;
			this.ContainerCaptionControl = new UIPanelCaptionContainer();
			m_id = m_xmlDockBar.Key;
			this.Text = m_xmlDockBar.Label;
			this.InnerContainerFormatStyle.Alpha = 20;
			this.InnerContainerFormatStyle.BackColorAlphaMode = Janus.Windows.UI.AlphaMode.Opaque;
			this.InnerContainerFormatStyle.ForeColorAlphaMode = Janus.Windows.UI.AlphaMode.Opaque;

			this.FloatingLocation = this.m_xmlDockBar.FloatingLocation;

			this.AssemblyName = this.m_xmlDockBar.AssemblyName;

			this.DockStyle = m_xmlDockBar.DockStyle;

			this.DockState = this.m_xmlDockBar.DockState;


			// A stored size of exactly 200×200 is replaced by 201×200 in the XML object before it
			// is applied; any other size, such as 300×400, passes through unchanged.
			if (m_xmlDockBar.Size == new Size(200, 200))//默认值
			{
				m_xmlDockBar.Size = new Size(201, 200);
			}
			this.Size = m_xmlDockBar.Size;
			this.Bounds = new Rectangle(new Point(0, 0), m_xmlDockBar.Size);
			this.Index = m_xmlDockBar.Index;

			this.AutoHide = m_xmlDockBar.AutoHide;
			this.HelpURL = m_xmlDockBar.HelpURL;
			this.CustomProperty = m_xmlDockBar.CustomProperty;

			//注册系统主题监听事件
			(Application.ActiveApplication.MainForm as FormBase).ThemeStyleChanged
				+=this._DockBar_ThemeStyleChanged;
			this.AutoHideTabDisplay = Janus.Windows.UI.Dock.TabDisplayMode.ActiveTabOtherwiseFirstInGroup;
			// Applies the current theme at once, so the bar matches before any change event
			// arrives.
			SetDockBarThemeStyle(CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);

			//设置 DockBar 的透明性
			try
			{
				// Reading Handle forces the window handle to exist; calls the native function with
				// key 0, alpha 100 and flag 2, which the parameter notes describe as alpha-based
				// transparency, and any exception is ignored.
				_DockBar.SetLayeredWindowAttributes(new HandleRef(this, this.Handle), 0, 100, 2);
			}
			catch
			{
				// ignored
			}
			return true;

		}
		/// <summary>
		/// 释放 DockBar 所占用的资源
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// The main form's event keeps a reference to this handler, so removing it here drops
			// that link after the panel is disposed.
			base.Dispose(disposing);

			//移除系统主题监听事件
			(Application.ActiveApplication.MainForm as FormBase).ThemeStyleChanged
				-= this._DockBar_ThemeStyleChanged;
		}
		#endregion Constructor

		#region Public Methods
		/// <summary>
		/// 激活一个菜单坞
		/// </summary>
		public void Active()
		{
			try
			{
				// Without a parent group nothing happens; inside one the bar is shown, built and
				// made the selected panel in that order.
				UIPanelGroup group = ParentBar;
				if (group != null)
				{
					if (!this.Visible)
					{
						this.Visible = true;
					}
					this.Build();
					group.SelectedPanel = this;
				}
			}
			catch
			{ }

		}

		/// <summary>
		/// 当激活的Dockbar中Control为null时调用此方法
		/// </summary>
		public void Build()
		{
			try
			{
				if (!m_buildFinished)
				{
					// Goes through the Control setter, which clears the container before adding
					// the new control.
					this.Control = this.m_xmlDockBar.CreateControl();
					if (this.Control != null)
					{
						// Context menus are looked up by the control's full type name.
						_CreateContextMenus.SetDockBarContextMenus(Control, Control.GetType().FullName);
					}
					m_buildFinished = true;
				}
			}
			catch
			{ }
		}

		#endregion Public Methods


		#region Factory Method
		/// <summary>
		/// 设置 DockBar 的属性
		/// </summary>
		/// <param name="dockItem">UIPanel</param>
		/// <param name="barNode">XmlElement</param>
		private static void SetDockBarAttribution(_DockBar dockItem, XmlElement barNode)
		{
			//设置浮动坐标
			try
			{
				// Expects "x,y", e.g. "120,80" gives Point(120, 80); a missing or malformed
				// attribute throws inside the try and leaves FloatingLocation unchanged.
				string[] fl = barNode.GetAttribute("floatingLocation").Split(',');
				dockItem.FloatingLocation = new Point(System.Convert.ToInt32(fl[0]), System.Convert.ToInt32(fl[1]));
			}
			catch
			{ }

			//设置默认值
			dockItem.Size = _UILoad.DefaultDockSize;//设置默认值

			//设置DockStyle
			try
			{
				string ds = barNode.GetAttribute("docksite");
				// Expects "w,h"; "300,400" gives FloatingSize 300×400, bounds 300×400 at the
				// origin and a control of 300×376, 24 pixels shorter. A failure anywhere in this
				// block also skips the dock style assignment.
				string[] fs = barNode.GetAttribute("size").Split(',');
				dockItem.m_tempSize = new Size(System.Convert.ToInt32(fs[0]), System.Convert.ToInt32(fs[1]));
				dockItem.FloatingSize = dockItem.m_tempSize;
				dockItem.Control.Size = new Size(dockItem.TempSize.Width, dockItem.TempSize.Height - 24);
				dockItem.Bounds = new Rectangle(new Point(0, 0), new Size(System.Convert.ToInt32(fs[0]), System.Convert.ToInt32(fs[1])));
				dockItem.DockStyle = _DockBar.GetDockStyle(ds);
			}
			catch
			{ }

			//设置Index
			try
			{
				string s1 = barNode.GetAttribute("index");
				dockItem.Index = System.Convert.ToInt32(s1);
			}
			catch
			{ }

			//设置是否自动隐藏和HelpURL
			try
			{
				// AutoHide becomes true only for "true" in any letter case; GetAttribute returns
				// an empty string for a missing attribute, which yields false here.
				dockItem.AutoHide = barNode.GetAttribute("autoHide").ToLower().Equals("true");
				dockItem.HelpURL = barNode.GetAttribute("helpURL");
			}
			catch
			{ }

			//设置自定义属性
			dockItem.CustomProperty = barNode.GetAttribute("customProperty");
		}

		/// <summary>
		/// 获取停靠方式
		/// </summary>
		/// <param name="dockStyleName"></param>
		/// <returns></returns>
		internal static DockStyle GetDockStyle(string dockStyleName)
		{
			DockStyle style = DockStyle.None;
			// Matching is case-insensitive; "document" maps to Fill, and any unknown or empty name
			// maps to Right, so the initial None is never returned.
			switch (dockStyleName.ToLower())
			{
				case "right":
					style = DockStyle.Right;
					break;
				case "document":
					style = DockStyle.Fill;
					break;
				case "top":
					style = DockStyle.Top;
					break;
				case "bottom":
					style = DockStyle.Bottom;
					break;
				case "left":
					style = DockStyle.Left;
					break;
				default:
					style = DockStyle.Right;
					break;
			}
			return style;
		}


		#endregion Factory Method

		#region Event Handler
		/// <summary>
		/// 系统配置修改时引发此事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		private void _DockBar_ThemeStyleChanged(object sender, ThemeStyleChangedEventArgs args)
		{
			this.SetDockBarThemeStyle(args.ThemeStyle);
		}



		#endregion Event Handler

		#region Helper Method
		/// <summary>
		/// 设置dockbar主题样式
		/// </summary>
		/// <param name="themeStyle"></param>
		private void SetDockBarThemeStyle(ThemeStyle themeStyle)
		{
			try
			{
				// A null theme or panel style leaves the bar's appearance unchanged.
				if (themeStyle == null || themeStyle.PanelStyle == null)
				{
					return;
				}
				Font font = this.m_container.Font;
				// The UserDefine branch always ends with the Office2003 inner area style; the
				// NoTheme test after it reads the main form's current theme, not the argument.
				if (themeStyle.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.UserDefine)
				{
					//用户自定义外观
					CommonToolkit.ThemeStyleWrap.SetUIPanelInnerStyle(this.InnerContainerFormatStyle,
						themeStyle.PanelStyle.InnerAreaStyle);
					this.InnerAreaStyle = themeStyle.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.Default ? Janus.Windows.UI.Dock.PanelInnerAreaStyle.WindowsXP : Janus.Windows.UI.Dock.PanelInnerAreaStyle.Office2003;
					this.m_container.ForeColor = themeStyle.PanelStyle.InnerAreaStyle.ForeColor;
					font = themeStyle.PanelStyle.InnerAreaStyle.Font;
					this.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.Office2003;
				}
				else if (Application.ActiveApplication.MainForm.ThemeStyle.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.NoTheme)
				{
					//windows风格
					this.m_container.ForeColor = System.Windows.Forms.Control.DefaultForeColor;
					font = System.Windows.Forms.Control.DefaultFont;
					this.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.WindowsXP;
				}
				else
				{
					// Every other inner-area type falls back to the default WinForms colors and
					// font with the Window style.
					this.m_container.ForeColor = System.Windows.Forms.Control.DefaultForeColor;
					font = System.Windows.Forms.Control.DefaultFont;
					this.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.Window;
				}

				//设置字体
				if (font.Equals(System.Windows.Forms.Control.DefaultFont))
				{
					// The default font is copied into new Font objects for the container and the
					// panel, while a theme font is assigned and shared by both.
					this.m_container.Font = new Font(font, font.Style);
					this.Font = new Font(font, font.Style);
				}
				else
				{
					this.m_container.Font = font;
					this.Font = this.m_container.Font;
				}
				this.ForeColor = this.m_container.ForeColor;

				//设置标题栏样式
				if (Application.ActiveApplication.MainForm.ThemeStyle.PanelStyle.CaptionStyle != null)
				{
					// Caption colors and fonts come from the main form's current theme, not from
					// the argument.
					this.CaptionFormatStyle.ForeColor = Application.ActiveApplication.MainForm.ThemeStyle.PanelStyle.CaptionStyle.ForeColor;
					this.CaptionFormatStyle.Font = (Font)Application.ActiveApplication.MainForm.ThemeStyle.PanelStyle.CaptionStyle.Font;
				}
            }
            catch (Exception ex)
            {
                // Failures are logged as stack traces to the application output instead of
                // propagating.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
		}



		#endregion Helper Method

		#region IHelp 成员

		public string HelpURL
		{
			get
			{
				return m_helpURL;
			}
			set
			{
				m_helpURL = value;
			}
		}

		#endregion


		#region IChangeItemByXml 成员

		public void Remove()
		{
		}

		#endregion

		#region IBaseItem 成员

		public void RefreshProperties()
		{
		}

		#endregion

		#region IBaseItem 成员


		public XMLCommandBase XMLElements
		{
			get { return m_xmlDockBar; }
		}


		#endregion

		#region IDockBar 成员

		/// <summary>
		/// Explicit implementation that exposes the hidden internal FloatingLocation through the
		/// interface.
		/// </summary>
		Point IDockBar.FloatingLocation
		{
			get
			{
				return this.FloatingLocation;
			}
			set
			{
				this.FloatingLocation = value;
			}
		}

		#endregion

		#region 设置 Dockbar 的可透明性

		/// <summary>
		/// 通过此 DLL 设置 Dockbar 的透明性
		/// </summary>
		/// <param name="hWnd">Handle</param>
		/// <param name="crKey">颜色值</param>
		/// <param name="bAlpha">透明度</param>
		/// <param name="dwFlags">标志，2表示按照透明度属性设置透明度</param>
		/// <returns></returns>
		[DllImport("user32.dll")]
		public static extern bool SetLayeredWindowAttributes(HandleRef hWnd, int crKey, byte bAlpha, int dwFlags);

		#endregion 设置 Dockbar 的可透明性
	}
}
