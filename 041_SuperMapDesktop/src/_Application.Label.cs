/*
 * A text panel on the status bar that stands for an XMLRibbonLabel. The public constructor copies
 * the label's text and key, and subscribes to the global theme-change event. It applies the
 * current theme at once, then builds the control action against the status bar's associated form.
 * ChangeThemeStyle restyles the normal and hot formats whenever the theme changes. A click on the
 * hosted control can run the action and then raise CtrlActionRun.
 */
using System;
using Janus.Windows.UI.StatusBar;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 在状态窗体中的标签
	/// </summary>
	internal class _LabelStatusBar : UIStatusBarPanel, ILabel
	{
		private XMLRibbonLabel m_xmlRibbonCommand;
		/// <summary>
		/// The index is stored only on this panel and is not written to the XML item.
		/// </summary>
		private int m_index = 0;
		private IBaseItem m_container;
		private IRibbonTip m_tip = null;
		public event EventHandler CtrlActionRun;
		#region ICommand 成员

		public ICtrlAction CtrlAction
		{
			get
			{
				return m_xmlRibbonCommand.CtrlAction;
			}
			set
			{
				m_xmlRibbonCommand.CtrlAction = value;
			}
		}
		#endregion

		#region IElement 成员

		/// <summary>
		/// 索引
		/// </summary>
		public int Index
		{
			get
			{
				return this.m_index;
			}
			set
			{
				this.m_index = value;
			}
		}

		/// <summary>
		/// ID,用于父对象对其子对象的索引
		/// </summary>
		public string ID
		{
			get
			{
				return base.Key;
			}
			internal set
			{
				base.Key = value;
			}
		}

		/// <summary>
		/// 控件容器
		/// </summary>
		/// <remarks>对于XMLCommand而言，容器是与对应的XMLSheet</remarks>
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

		#endregion

		#region ILabel 成员
		/// <summary>
		/// 控件在桌面上的屏幕范围
		/// </summary>
		/// <remarks>相对于桌面左
		/// 上角（0,0）位置的范围</remarks>
		public Rectangle DesktopBounds
		{
			get
			{
				// Returns base.Bounds unchanged; no conversion to screen coordinates is done here.
				return base.Bounds;
			}
		}

		public string Text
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

		public string CustomProperty
		{
			get
			{
				return this.m_xmlRibbonCommand.CustomProperty;
			}
			set
			{
				this.m_xmlRibbonCommand.CustomProperty = value;
			}
		}

		/// <summary>
		/// An auto-property holding its own value; nothing in this class reads it.
		/// </summary>
		public bool Enabled
		{
			get;
			set;
		}

        #endregion

        #region IRibbonTip 成员

        /// <summary>
        /// 获取或设置项的Tip
        /// </summary>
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

		#endregion

		#region 构造函数

		public _LabelStatusBar(XMLRibbonLabel xmlRibbonCommand)
		{
			this.m_xmlRibbonCommand = xmlRibbonCommand;
			// The panel's width follows the width of its text.
			this.AutoSize = StatusBarPanelAutoSize.Contents;
			this.Text = xmlRibbonCommand.Label;
			this.ID = xmlRibbonCommand.Key;
			this.PanelType = StatusBarPanelType.Text;
			this.DrawBorder = false;
			// The click handler is attached only if Control exists at construction time; if it is
			// null, clicks never run the action.
			if (this.Control != null)
			{
				this.Control.MouseClick += new MouseEventHandler(Control_MouseClick);
			}
			// The static theme event keeps a reference to this panel for as long as the handler
			// stays subscribed.
			CommonToolkit.ThemeStyleChangedEvent += new ThemeStyleChangedEventHandler(CommonToolkit_ThemeStyleChangedEvent);
			// The current theme is applied immediately, so the panel matches before any change
			// event arrives.
			ChangeThemeStyle(CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
			// The parent must be an XMLStatusBar; otherwise the as-cast yields null and the next
			// line throws.
			XMLStatusBar xmlStatusBar = (m_xmlRibbonCommand.Parent as XMLStatusBar);
            xmlRibbonCommand.BuildCtrlAction(this, xmlStatusBar.AssociatedForm);
		}

		/// <summary>
		/// Leaves m_xmlRibbonCommand null and builds no control action, so CtrlAction and
		/// CustomProperty cannot be used on an instance created this way.
		/// </summary>
		internal _LabelStatusBar()
		{
            PanelType = StatusBarPanelType.Text;
			DrawBorder = false;
			if (Control != null)
			{
				Control.MouseClick += new MouseEventHandler(Control_MouseClick);
			}
			CommonToolkit.ThemeStyleChangedEvent += new ThemeStyleChangedEventHandler(CommonToolkit_ThemeStyleChangedEvent);
			ChangeThemeStyle(CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
		}

		internal void ChangeThemeStyle(ThemeStyle style)
		{
            // A null style or panel style leaves the current formatting untouched.
            if (style == null || style.PanelStyle == null)
            {
                return;
            }

            if (this.Control != null)
            {
                this.Control.BackColor = Color.Transparent;
            }
            
            // Custom style: the custom inner style goes to both the normal and hot formats and the
            // method stops, so the font, fore color and border are left as they were.
            if (style.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.Custom)
            {
                CommonToolkit.ThemeStyleWrap.SetUIPanelInnerStyle(this.FormatStyle, style.PanelStyle.InnerAreaStyle);
                CommonToolkit.ThemeStyleWrap.SetUIPanelInnerStyle(this.HotFormatStyle, style.PanelStyle.InnerAreaStyle);
                return;
            }

            if (Control != null)
            {
                Control.Font = SystemFonts.DialogFont;
                Control.ForeColor = SystemColors.ControlText;
            }

            // For non-custom styles, both formats are reset to a default UIInnerThemeStyle, and
            // only the Desktop type also sets the border to the theme's main color.
            CommonToolkit.ThemeStyleWrap.SetUIPanelInnerStyle(this.FormatStyle, new UIInnerThemeStyle());
            CommonToolkit.ThemeStyleWrap.SetUIPanelInnerStyle(this.HotFormatStyle, new UIInnerThemeStyle());
            
            if (style.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.Desktop)
            {
                this.BorderColor = style.PanelStyle.MainColor;
            }
		}

		#endregion

		#region 事件
		private void CommonToolkit_ThemeStyleChangedEvent(object sender, ThemeStyleChangedEventArgs args)
		{
			// A null argument is ignored rather than resetting the style.
			if (args == null)
			{
				return;
			}
			ChangeThemeStyle(args.ThemeStyle);
		}

		private void Control_MouseClick(object sender, MouseEventArgs e)
		{
			// The action runs only when the XML item exists, its IsDesigning is true and an action
			// is set; CtrlActionRun follows a successful Run.
			if (this.m_xmlRibbonCommand != null && this.m_xmlRibbonCommand.IsDesigning && this.CtrlAction != null)
			{
				this.CtrlAction.Run();
				if (this.CtrlActionRun != null)
				{
					this.CtrlActionRun(this, new EventArgs());
				}
			}
		}
		#endregion

        #region IBaseItem 成员

        /// <summary>
        /// Explicit IBaseItem visibility maps straight to the panel's base Visible property.
        /// </summary>
        bool IBaseItem.Visible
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

        #endregion
    }
}
