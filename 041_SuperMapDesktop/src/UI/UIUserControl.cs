/*
 * Base user control that restyles itself when the desktop theme changes. The constructor records
 * the starting font, fore color and back color, then subscribes to the static
 * ThemeStyleChangedEvent and to its own ParentChanged and Disposed events. A theme change reaches
 * the virtual OnChangeThemeStyle from either of two routes: the static event, or a parent change
 * that reads the current theme. OnChangeThemeStyle then picks host styling or standalone styling
 * from the IsInHost flag. The static subscription is renewed on handle creation and removed on
 * handle destruction and disposal. Most handlers swallow exceptions.
 */
using System;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// Desktop窗口操作控件
    /// </summary>
    [ToolboxBitmap(typeof(UIUserControl), "Resources.Toolbox.UIUserControl.png")]
    public class UIUserControl : UserControl
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Chooses the host branch in OnChangeThemeStyle; it is false after construction and
        /// changes only through IsInHost.
        /// </summary>
        bool m_isInHost;

        /// <summary>
        /// 初始值,主题风格中控件时用
        /// </summary>
        protected System.Drawing.Font m_originalFont;

        /// <summary>
        /// 初始值,主题风格中控件时用
        /// </summary>
        protected System.Drawing.Color m_originalColor;

        /// <summary>
        /// 初始值,主题风格中控件时用
        /// </summary>
        protected System.Drawing.Color m_originalBackColor;

        /// <param name="disposing">true 释放全部，false 释放部分</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UIUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UIUserControl";
            this.ResumeLayout(false);

        }


        /// <summary>
        ///  Desktop窗口操作控件
        /// </summary>
        public UIUserControl()
        {
            try
            {
                InitializeComponent();

                this.m_isInHost = false;

                // 保存原始字体和颜色
                if (this.Font != null)
                {
                    // The snapshot is taken only when Font is non-null; in the else branch Font
                    // gets DialogFont but m_originalFont is not assigned.
                    this.m_originalFont = this.Font;
                }
                else
                {
                    this.Font = SystemFonts.DialogFont;
                }
                if (this.ForeColor != Color.Empty)
                {
                    this.m_originalColor = this.ForeColor;
                }
                else
                {
                    this.ForeColor = SystemColors.ControlText;
                }
                if (this.BackColor != Color.Empty)
                {
                    this.m_originalBackColor = this.BackColor;
                }
                else
                {
                    // Unlike font and fore color, an empty back color is not overwritten on the
                    // control; only the snapshot falls back to SystemColors.Control.
                    this.m_originalBackColor = SystemColors.Control;
                }


                // The static event keeps a reference to this control until one of the handlers
                // below removes it.
                this.ParentChanged += new EventHandler(this.UIControlBase_ParentChanged);
                SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent += OnThemeStyleChanged;
                this.Disposed += new EventHandler(UIUserControl_Disposed);
            }
            catch
            {
                // ignore
            }
        }

        void UIUserControl_Disposed(object sender, EventArgs e)
        {
            try
            {
                // Detaching from the static event stops theme changes from reaching a disposed
                // control.
                SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent -= OnThemeStyleChanged;
            }
            catch
            {
                // ignore
            }
        }


        protected override void OnHandleCreated(EventArgs e)
        {
            try
            {
                // 先移除再添加，保证事件只响应一次
                SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent -= OnThemeStyleChanged;
                // Because OnHandleDestroyed unsubscribes, this re-subscribes when the handle is
                // created again.
                SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent += OnThemeStyleChanged;

                base.OnHandleCreated(e);
            }
            catch
            {
                // ignore
            }

        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            try
            {
                // While the control has no handle, theme change events are not applied to it.
                SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent -= OnThemeStyleChanged;

                base.OnHandleDestroyed(e);
            }
            catch
            {
                // ignore
            }
        }

        /// <summary>
        /// 控件父窗口发生了变化，触发主题变化的事件
        /// </summary>
        private void UIControlBase_ParentChanged(object sender, System.EventArgs e)
        {
            try
            {
                // A re-parented control gets the currently active theme at once, without waiting
                // for the next change event.
                this.OnChangeThemeStyle(SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
            }
            catch (Exception)
            {
             // ignore
            }
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
        }
     

        /// <summary>
        /// Setting this does not restyle the control; the new value takes effect on the next
        /// OnChangeThemeStyle call.
        /// </summary>
        internal virtual bool IsInHost
        {
            get
            {
                return this.m_isInHost;
            }
            set
            {
                this.m_isInHost = value;
            }
        }

    
        private void OnThemeStyleChanged(object sender, ThemeStyleChangedEventArgs args)
        {
            try
            {
                // A null argument is ignored, so the current appearance stays.
                if (args == null)
                {
                    return;
                }

                this.OnChangeThemeStyle(args.ThemeStyle);
            }
            catch
            {
                // ignore
            }
        }


        /// <summary>
        /// 主题风格切换 注意主题样式是在Host中设置。
        /// </summary>
        /// <param name="themeStyle"></param>
        protected virtual void OnChangeThemeStyle(ThemeStyle themeStyle)
        {
            try
            {
                // With a null theme the control keeps its present font and colors.
                if (themeStyle == null)
                {
                    return;
                }

                if (this.m_isInHost)
                {
                    #region 在Host窗口中时，采用套打方式
                   
                    // Without a RibbonStyle, the host branch leaves the control unchanged;
                    // otherwise the back color comes from the panel renderer's ButtonColor3 and
                    // transparency and double buffering are turned off.
                    if (themeStyle.RibbonStyle != null)
                    {
                        // 背景为非透明底色
                        this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, false);
                        this.BackColor = themeStyle.PanelStyle.ControlRenderer.ButtonColor3;
                        //  onlyFont 样式时,继承宿主样式，否则继承originalStyle样式
                        if(themeStyle.PanelStyle.InnerAreaStyleType != InnerAreaStyleType.OnlyFont)
                        {
                            this.Font = this.m_originalFont;
                            this.ForeColor = this.m_originalColor;
                        }
                        else
                        {
                            this.Font = themeStyle.PanelStyle.InnerAreaStyle.Font;
                            this.ForeColor = themeStyle.PanelStyle.InnerAreaStyle.ForeColor;
                        }
                    }
                    #endregion
                }
                else
                {
                    #region 非宿主窗口的控件风格
       
                    // 采用主题样式文件中制定的控件样式
                    if (!CommonToolkit.NeedChangedSelfFont(this))
                    {
                        // When the control should not use its own font, Font and ForeColor are
                        // reset so they follow the parent's ambient values.
                        this.ResetFont();
                        this.ResetForeColor();
                    }
                    else
                    {
                        // Font choice: OnlyFont takes the inner area style's font and color; every
                        // other case (other types, NotUse, or null PanelStyle) goes back to the
                        // original snapshot.
                        Font fontInstance = this.Font;
                        if (themeStyle.PanelStyle != null &&
                            themeStyle.PanelStyle.InnerAreaStyleType != InnerAreaStyleType.NotUse)
                        {
                            if (themeStyle.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.OnlyFont)
                            {
                                fontInstance = themeStyle.PanelStyle.InnerAreaStyle.Font;
                                this.ForeColor = themeStyle.PanelStyle.InnerAreaStyle.ForeColor;
                            }
                            else
                            {
                                fontInstance = this.m_originalFont;
                                this.ForeColor = this.m_originalColor;
                            }
                        }
                        else
                        {
                            fontInstance = this.m_originalFont;
                            this.ForeColor = this.m_originalColor;
                        }
                        // A font equal to Control.DefaultFont is assigned as a new Font instance
                        // built from it, not as the same object.
                        if (fontInstance.Equals(Control.DefaultFont))
                        {
                            this.Font = new Font(fontInstance, fontInstance.Style);
                        }
                        else
                        {
                            this.Font = fontInstance;
                        }
                    }

                    // 设置背景色A
                    this.BackgroundImage = null;
                    // An active inner area style gives a transparent background; otherwise the
                    // recorded original back color returns. Both paths turn transparency support
                    // and double buffering on.
                    if (themeStyle.PanelStyle != null &&
                        themeStyle.PanelStyle.InnerAreaStyleType != InnerAreaStyleType.NotUse)
                    {
                        this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
                        this.BackColor = Color.Transparent;
                    }
                    else
                    {
                        this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true); 
                        this.BackColor = this.m_originalBackColor;
                    }
                    # endregion
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is written, tagged as an exception, to the active
                // application's output; the control keeps whatever styling was applied before the
                // failure.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
