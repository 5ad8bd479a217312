/*
 * Shows a WinForms WebBrowser, hosted in a WindowsFormsHost, in a separate window that is kept
 * laid exactly over a WPF element of the main window. The constructor hooks the main window's
 * LocationChanged and the target element's SizeChanged. Both handlers call ChangeSizeAndLocation,
 * which converts the element's bounds to screen pixels and moves this window's handle there. The
 * window is shown with the main window as owner once that window is visible, and OnClosing unhooks
 * both handlers, disposes the host and drops the references.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;
using WinformsHost = System.Windows.Forms.Integration.WindowsFormsHost;
using WinformsWebBrowser = System.Windows.Forms.WebBrowser;

namespace PluginsManager
{
    /// <summary>
    /// WebBrowserWinForm.xaml 的交互逻辑
    /// </summary>
    public partial class WebBrowserWinForm : Window
    {
        /// <summary>
        /// Winform浏览器控件
        /// </summary>
        public System.Windows.Forms.WebBrowser WebBrowser
        {
            get
            {
                // Returns null if the host's child is not a WinForms WebBrowser.
                return _Host.Child as System.Windows.Forms.WebBrowser;
            }
        }

        private FrameworkElement m_contentTarget;

        /// <summary>
        /// 以防窗口关闭时，属性提示修改已不存在的 owner 窗口引发窗体加载错误
        /// </summary>
        /// <param name="contentTarget">浏览器窗口需要覆盖的目标元素</param>
        public WebBrowserWinForm(FrameworkElement contentTarget)
        {
            InitializeComponent();
            this._Host.Child = new WinformsWebBrowser();
            m_contentTarget = contentTarget;

            // 解决附加工具中内置的窗口总是无法跟随主窗口的移动而移动问题
            Window window = ManagerApp.WindowMain;
            window.LocationChanged += new EventHandler(owner_LocationChanged);
            m_contentTarget.SizeChanged += new SizeChangedEventHandler(_placementTarget_SizeChanged);
            // Owner is assigned only when the window is shown, and ChangeSizeAndLocation does
            // nothing while Owner is null, so moves and resizes before then have no effect.
            if (window.IsVisible)
            {
                Owner = window;
                Show();
            }
            else
            {
                // This handler removes itself the first time the main window becomes visible.
                DependencyPropertyChangedEventHandler visibleHandler = null;
                visibleHandler = delegate(object e, DependencyPropertyChangedEventArgs o) 
                    { 
                        if (window.IsVisible) 
                        { 
                            window.IsVisibleChanged -= visibleHandler;
                            Owner = window; 
                            Show(); 
                        } 
                    };
                window.IsVisibleChanged += visibleHandler;

            }
        }

        private void _placementTarget_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            ChangeSizeAndLocation();
        }

        private void owner_LocationChanged(object sender, EventArgs e)
        {
            ChangeSizeAndLocation();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Detaching from the owner and target stops these longer-lived objects from keeping a
            // reference to this window or calling into it after it closes.
            this.Owner.LocationChanged -= owner_LocationChanged;
            this.m_contentTarget.SizeChanged -= _placementTarget_SizeChanged;
            this._Host.Dispose();
            this.Owner = null;
            this.m_contentTarget = null;
            base.OnClosing(e);
        }


        #region 内部函数及事件

        /// <summary>
        /// 改变大小及位置
        /// </summary>
        private void ChangeSizeAndLocation()
        {
            try
            {
                if (Owner != null)
                {
                    // Restored to Normal first, so the overlay takes the target's bounds instead
                    // of staying maximized or minimized.
                    if (WindowState != System.Windows.WindowState.Normal)
                    {
                        WindowState = System.Windows.WindowState.Normal;
                    }

                    //  WebBrowserPanel加载到Visual树上的主window的坐标
                    Point pt = (m_contentTarget.TranslatePoint(new Point(), Owner));
                    //  WebBrowserPanel的size大小
                    Point size = new Point(m_contentTarget.ActualWidth, m_contentTarget.ActualHeight);
                    //  主window的宿主源
                    HwndSource sourceHostMainWindow = (HwndSource)PresentationSource.FromVisual(Owner);
                    //  主window的Composition Target对象
                    CompositionTarget ctMainWindow = sourceHostMainWindow.CompositionTarget;
                    // TranslatePoint gives device-independent units, and TransformToDevice scales
                    // them to pixels; at 144 DPI, a target at (100, 40) sized 400 by 300 becomes
                    // (150, 60) sized 600 by 450.
                    pt = ctMainWindow.TransformToDevice.Transform(pt); //  transform to device  
                    size = ctMainWindow.TransformToDevice.Transform(size);   //  transform to device
                    //  将pt从主window转换到宿主window
                    Win32.POINT clientPt = new Win32.POINT(pt);
                    // Adds the main window's client-area origin on screen, turning the
                    // client-relative offset into screen coordinates in place.
                    Win32.ClientToScreen(sourceHostMainWindow.Handle, ref clientPt);
                    //  WebBrowser的大小
                    Win32.POINT ptSize = new Win32.POINT(size);

                    //  宿主window
                    HwndSource sourceHost = (HwndSource)PresentationSource.FromVisual(this);
                    //  移动窗口，使WebBrowserPanel窗口和WebBrowser完全重叠
                    Win32.MoveWindow(sourceHost.Handle, clientPt.X, clientPt.Y, ptSize.X, ptSize.Y, true);
                }
            }
            catch (Exception ex)
            {
                // Errors, such as a window with no presentation source yet, are logged, and the
                // window keeps its previous bounds.
                _Toolkit.OutputLog(ex);
            }
        }

        #endregion
    }
}
