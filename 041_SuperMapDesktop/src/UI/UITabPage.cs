/*
 * A WinForms tab page that follows the application theme and owns its background image. Once its
 * window handle exists it applies the current theme style and subscribes to the shared
 * theme-changed event. When the handle goes away it unsubscribes and, unless the handle is only
 * being recreated, releases the background image. Assigning a new background image disposes the
 * image it replaces.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 自定义TabPage,重写了TabPage.BackgroundImage
    /// </summary>
    public class UITabPage : System.Windows.Forms.TabPage
    {
        public UITabPage()
        {
            InitializeComponent();
            // Double buffering paints into an off-screen buffer first, which reduces flicker when
            // the themed background is redrawn.
            this.DoubleBuffered = true;    
        }
        public UITabPage(string text) : base(text)
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }
        public UITabPage(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            this.DoubleBuffered = true;
        }

        public override Image BackgroundImage
        {
            get
            {
                return base.BackgroundImage;
            }
            set
            {
                //修正：如果设置了背景图片，窗体关闭时，该图片没有释放
                Image image = base.BackgroundImage;
                // The old image is read before the base setter runs. It is disposed only when it
                // is a different object from the new one, so assigning the same image again keeps
                // it usable.
                base.BackgroundImage = value;
                if (image!=null && !ReferenceEquals(image, value))
                {
                    image.Dispose();
                }
                 
            }
        }

        private void InitBackground()
        {
            if (Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle != null)
            {
                // The theme is applied only when a current theme exists; otherwise the page keeps
                // its default BackColor until a theme-changed event arrives.
                this.OnChangeThemeStyle(Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            this.InitBackground();
            // Subscribing here rather than in the constructor ties the handler to the window
            // handle's lifetime and matches the unsubscribe in OnHandleDestroyed.
            Desktop.CommonToolkit.ThemeStyleChangedEvent += new ThemeStyleChangedEventHandler(OnThemeStyleChanged);
        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            Desktop.CommonToolkit.ThemeStyleChangedEvent -= new ThemeStyleChangedEventHandler(OnThemeStyleChanged);
            base.OnHandleDestroyed(e);
            // RecreatingHandle is true while WinForms rebuilds the handle, so the image is kept
            // then and released only when the handle is destroyed for good.
            if (!this.RecreatingHandle && this.BackgroundImage!=null)
            {
                this.BackgroundImage.Dispose();
                this.BackgroundImage = null;
            }
        }

        private void OnThemeStyleChanged(object sender, ThemeStyleChangedEventArgs args)
        {
            if (args == null)
            {
                return;
            }
            this.OnChangeThemeStyle(args.ThemeStyle);
        }

        protected virtual void OnChangeThemeStyle(ThemeStyle themeStyle)
        {
            // Any exception from reading the theme is swallowed, leaving BackColor as it was.
            try
            {
                if (themeStyle != null && themeStyle.PanelStyle != null)
                {
                    // Any inner area style other than Default takes its colour from the renderer's
                    // ButtonColor1; Default, a null theme or a missing panel style falls back to
                    // the system Control colour.
                    if (themeStyle.PanelStyle.InnerAreaStyleType != InnerAreaStyleType.Default)
                    {
                        this.BackColor = themeStyle.PanelStyle.ControlRenderer.ButtonColor1;
                    }
                    else
                    {
                        this.BackColor = Color.FromKnownColor(KnownColor.Control);
                    }
                }
                else
                {
                    this.BackColor = Color.FromKnownColor(KnownColor.Control);
                }
            }
            catch
            { }
        }
        #region 

        private System.ComponentModel.IContainer components = null;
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
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
