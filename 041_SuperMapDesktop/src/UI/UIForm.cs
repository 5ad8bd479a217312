/*
 * Base window for the desktop that applies the current theme style to a form through an Office
 * form adorner from the Janus ribbon library. The constructor creates the adorner only when a
 * current theme exists. It records the form's font and fore colour so they can be restored, then
 * applies the theme. OnLoad localizes the form and subscribes to the global theme-change event and
 * to Application.Idle, and OnClosed removes both subscriptions. Applying a theme sets the font and
 * colour, attaches or detaches the adorner, and finally sets the background colour. Subclasses can
 * override LocalizeResources, OnIdle and OnChangeThemeStyle.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.Ribbon;
namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// UIForm
	/// 桌面端窗口基类，继承自 System.Windows.Forms.Form，窗口继承于该类之后可支持 Office 2007、
	/// Office 2010样式、不影响继承于 System.Windows.Forms.Form 的窗口外观。
	/// </summary>
	/// <remarks>
	/// 继承于该类之后窗口处于 Office 2007 或 Office 2010 样式下，窗口标题文本为 Form 的 Text 属性。
	/// </remarks>
	public class UIForm : Form
	{
        /// <summary>
        /// Draws the Office-style title bar and frame; it is only created in the constructor when a
        /// theme is current, and otherwise stays null.
        /// </summary>
        private OfficeFormAdorner m_officeFormAdorner;

        private IContainer components;

        /// <summary>
        /// Captured at construction and restored by OnChangeThemeStyle whenever the theme's inner
        /// area is not XP style.
        /// </summary>
        private Font m_originalFont;
        private Font m_originalTitleBarFont;
        private Color m_originalForeColor;

		#region 构造函数与析构函数
        /// <summary>
        /// UIForm
        /// 构造函数
        /// </summary>
        public UIForm()
        {
            // Runs first so the designer settings such as AutoScaleMode and Text are in place
            // before the adorner attaches to the form.
            this.InitializeComponent();
            //如果外观支持皮肤(目前皮肤支持Office2007,Office2010)
            if (SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle != null)
            {
                m_officeFormAdorner = new OfficeFormAdorner(new Container());
                m_officeFormAdorner.EnableGlassEffect = false;
                m_officeFormAdorner.Form = this;
                // A custom scheme with an empty colour stays neutral until a theme supplies its
                // MainColor.
                m_officeFormAdorner.OfficeColorScheme = OfficeColorScheme.Custom;
                m_officeFormAdorner.OfficeCustomColor = Color.Empty;
                m_officeFormAdorner.VisualStyle = VisualStyle.Office2010;

                // With no font set, the dialog font is used, so there is always a font to restore
                // later.
                if (this.Font != null)
                {
                    m_originalFont = this.Font;
                }
                else
                {
                    this.Font = SystemFonts.DialogFont;
                    m_originalFont = SystemFonts.DialogFont;
                }

                m_originalTitleBarFont = m_officeFormAdorner.TitleBarFont;

                // Color.Empty means no explicit colour, so ControlText stands in as the value to
                // restore.
                if (this.ForeColor != Color.Empty)
                {
                    m_originalForeColor = this.ForeColor;
                }
                else
                {
                    this.ForeColor = SystemColors.ControlText;
                    m_originalForeColor = SystemColors.ControlText;
                }
                
                if (SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle != null)
                {
                    // Styles the form during construction, before it is shown.
                    this.OnChangeThemeStyle(SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
                }
            }
        }
		#endregion 构造函数与析构函数

		#region 本地化

		/// <summary>
		/// LocalizeResources
		/// 本地化资源。
		/// 继承 UIForm 的窗口需要实现该方法以将自定义字符串资源字符串加以本地化。
		/// </summary>
		protected virtual void LocalizeResources()
		{
		}

		#endregion 本地化
		
		#region UIForm的一些事件处理

        private void InitializeIdleEvent(bool register)
        {
            if (register)
            {
                // Each call with true adds a handler, so calling it twice would run OnIdle twice
                // per idle.
                System.Windows.Forms.Application.Idle += new EventHandler(this.Application_Idle);
            }
            else
            {
                // Removing with a new delegate works because delegates compare equal by target and
                // method.
                System.Windows.Forms.Application.Idle -= new EventHandler(this.Application_Idle);
            }
        }
        private void Application_Idle(object sender, EventArgs e)
        {
            // Application.Idle fires each time the message queue empties, so OnIdle runs
            // repeatedly while the form is open.
            this.OnIdle();
        }

        protected virtual void OnIdle()
        { }

        /// <summary>
        /// OnLoad
        /// 窗口的加载处理。
        /// </summary>
        /// <param name="e">包含事件数据的 EventArgs 实例</param>
		protected override void OnLoad(EventArgs e)
		{
			// Runs before base.OnLoad so that Load event handlers already see localized text.
			this.LocalizeResources();
            // The static event holds a reference to this form until OnClosed unsubscribes.
            SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent += new ThemeStyleChangedEventHandler(OnThemeStyleChanged);
			base.OnLoad(e);
            this.InitializeIdleEvent(true);
		}

        /// <summary>
        /// OnClosed
        /// 窗口关闭处理
        /// </summary>
        /// <param name="e">包含事件数据的 System.EventArgs 实例。</param>
        protected override void OnClosed(EventArgs e)
        {
            SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent -= new ThemeStyleChangedEventHandler(OnThemeStyleChanged);
            // Going through the overridden setter disposes the current background image.
            this.BackgroundImage = null;
            base.OnClosed(e);
            this.InitializeIdleEvent(false);
            GC.Collect();
        }

        /// <summary>
        /// OnShown
        /// 窗口显示出来的时候处理
        /// </summary>
        /// <param name="e">包含事件数据的 System.EventArgs 实例。</param>
        protected override void OnShown(EventArgs e)
        {
            //如果外观支持皮肤(目前皮肤支持Office2007,Office2010)
            if (SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle != null)
            {
                // Reapplies the theme to pick up any change made after construction but before
                // OnLoad subscribed to change events.
                this.OnChangeThemeStyle(SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
            }

            base.OnShown(e);
        }

        private void OnThemeStyleChanged(object sender, ThemeStyleChangedEventArgs args)
        {
            // Null arguments are ignored, leaving the current styling unchanged.
            if (args == null)
            {
                return;
            }

            this.OnChangeThemeStyle(args.ThemeStyle);
        }

        public override Image BackgroundImage
        {
            get
            {
                return base.BackgroundImage;
            }
            set
            {
                // The old image is disposed only when a different instance replaces it. For
                // example, setting A then B disposes A, but setting A twice keeps A alive.
                Image oldImage = base.BackgroundImage;
                base.BackgroundImage = value;

                if (oldImage != null && !ReferenceEquals(oldImage, value))
                {
                    oldImage.Dispose();
                    oldImage = null;
                }
            }
        }

        /// <summary>
        /// The XP-style and ImageFile inner areas both take ButtonColor1. Any other inner area type
        /// resets to the system control colour and clears the adorner's custom colour. Any
        /// exception is swallowed.
        /// </summary>
        internal void RefreshBackground(ThemeStyle themeStyle)
        {
            try
            {
                if (themeStyle != null)
                {
                    //是内部界面样式
                    if (themeStyle.PanelStyle != null && themeStyle.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.XPStyle)
                    {
                        this.BackColor = themeStyle.PanelStyle.ControlRenderer.ButtonColor1;
                    }
                    else if (themeStyle.PanelStyle != null && themeStyle.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.ImageFile)
                    {
                        this.BackColor = themeStyle.PanelStyle.ControlRenderer.ButtonColor1;
                    }
                    else
                    {
                        this.BackColor = SystemColors.Control;
                        m_officeFormAdorner.OfficeCustomColor = Color.Empty;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// OnChangeThemeStyle
        /// 更改皮肤颜色
        /// </summary>
        /// <param name="themeStyle">更改的皮肤样式</param>
        protected virtual void OnChangeThemeStyle(ThemeStyle themeStyle)
        {
            // Exceptions are swallowed, so a failure partway can leave the theme only partly
            // applied.
            try
            {
                if (themeStyle != null)
                {
                    //是内部界面样式
                    if (themeStyle.PanelStyle != null && themeStyle.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.XPStyle)
                    {
                        if (themeStyle.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.XPStyle)
                        {
                            //设置字体
                            this.Font = themeStyle.PanelStyle.InnerAreaStyle.Font;
                            //设置前景色
                            this.ForeColor = themeStyle.PanelStyle.InnerAreaStyle.ForeColor;
                        }
                        else
                        {
                            //设置前景色
                            this.ForeColor = themeStyle.PanelStyle.ControlRenderer.ControlTextColor;
                        }
                    }
                    else
                    {
                        this.Font = m_originalFont;
                        this.ForeColor = m_originalForeColor;
                    } 
                    //判断是否是Office2000风格
                    if (themeStyle.PanelStyle != null && themeStyle.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.Office2000Style)
                    {
                        // Office2000 style detaches the adorner so the form falls back to the
                        // standard window frame.
                        m_officeFormAdorner.Form = null;
                    }
                    else
                    {
                        // Any other style reattaches the adorner and takes the theme's main colour
                        // and caption font.
                        m_officeFormAdorner.Form = this;
                        m_officeFormAdorner.OfficeCustomColor = themeStyle.PanelStyle.MainColor;
                        m_officeFormAdorner.TitleBarFont = themeStyle.PanelStyle.CaptionStyle.Font;
                    }
                }

                // The background is refreshed last and also runs for a null theme, where it
                // changes nothing.
                this.RefreshBackground(themeStyle);
            }
            catch { }
        }
		
		#endregion UIForm的一些事件处理

		#region IDisposable 方法实现

		/// <summary>
		/// 清理正在使用的任何资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，则为 true；否则为 False。</param>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on explicit disposal, not from a finalizer.
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base form is disposed in both cases.
			base.Dispose(disposing);
		}
		#endregion IDisposable 方法实现
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            //
            // UIForm
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "UIForm";
            this.Name = "UIForm";
        }
        #endregion
	}
}
