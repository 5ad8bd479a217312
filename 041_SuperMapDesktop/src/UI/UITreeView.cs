/*
 * A tree view that follows the application theme. At construction it records its starting font and
 * text colour, applies the current theme, and subscribes to the static
 * CommonToolkit.ThemeStyleChangedEvent for later changes. On each theme change it either applies
 * the panel inner-area font and colour or restores the recorded ones, then recomputes the row
 * height from the font and image sizes. The subscription is re-established when the window handle
 * is created and removed when the handle is destroyed or the control is disposed. Two internal
 * static helpers apply the same theme and row-height rule to any TreeView, falling back to Control
 * defaults instead of recorded values.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// SuperMap 自定义树视图类
    /// </summary>
    /// <remarks>该控件为 SuperMap UI Framework 的自定义控件。在 SuperMap UI Framework 框架中，除直接使用 .NET 系统控件之外，并且有可能
    /// 重定义系统控件以实现全新的外观、向导控件以及用户自定义控件。如：<see cref="T:System.Windows.Forms.TreeView"/>。
    /// 关于 SuperMap UI Framework 预定义控件可以强制继承实现的控件参见：<see cref="UITreeView"/>，<see cref="UIComboBox"/>。 </remarks>
    [ToolboxBitmap(typeof(UITreeView), "Resources.Toolbox.UITreeView.png")]
    public class UITreeView : TreeView
    {
        /// <summary>
        /// The appearance in effect at construction; OnChangeThemeStyle restores it whenever the
        /// theme does not use a custom inner-area style.
        /// </summary>
        private System.Drawing.Font m_originalFont;
        private System.Drawing.Color m_originalForeColor;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 初始化 UITreeView 类的新实例。
        /// </summary>
        public UITreeView()
        {
            InitializeComponent();
            // Painting everything in WM_PAINT into a double buffer reduces flicker when a theme
            // change resizes rows and repaints the tree.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            if (Font != null)
            {
                m_originalFont = Font;
            }
            else
            {
                Font = Control.DefaultFont;
            }
            // If no colour is set, SystemColors.ControlText becomes the value that
            // OnChangeThemeStyle restores.
            if (ForeColor != Color.Empty)
            {
                m_originalForeColor = ForeColor;
            }
            else
            {
                m_originalForeColor = SystemColors.ControlText;
            }
            // The current theme is applied at once, so the control is styled before any change
            // event arrives.
            OnChangeThemeStyle(SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
            SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent += new ThemeStyleChangedEventHandler(OnThemeStyleChanged);
        }

        /// <summary>
        /// 处理控件句柄创建事件
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            // Removing the handler before adding it keeps at most one subscription, because the
            // constructor already subscribed and a handle can be created more than once.
            SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent -= new ThemeStyleChangedEventHandler(OnThemeStyleChanged);
            SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent += new ThemeStyleChangedEventHandler(OnThemeStyleChanged);
            base.OnHandleCreated(e);
        }

        /// <summary>
        /// 处理控件句柄销毁事件
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Without the handle there is nothing to repaint, so theme changes stop reaching the
            // control until OnHandleCreated subscribes again.
            SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent -= new ThemeStyleChangedEventHandler(OnThemeStyleChanged);
            base.OnHandleDestroyed(e);
        }

        private void OnThemeStyleChanged(object sender, ThemeStyleChangedEventArgs args)
        {
            OnChangeThemeStyle(args.ThemeStyle);
        }

        /// <summary>
        /// 改变控件的主题样式
        /// </summary>
        /// <param name="themeStyle">控件的主题样式</param>
        protected virtual void OnChangeThemeStyle(ThemeStyle themeStyle)
        {
            // A null theme leaves font, colour and row height unchanged, and so does a false
            // result from CommonToolkit.NeedChangedSelfFont for this control.
            if (themeStyle == null)
            {
                return;
            }
            if (!CommonToolkit.NeedChangedSelfFont(this))
            {
                return;
            }
            // Any exception while applying the theme is swallowed; properties assigned before the
            // failure keep their new values.
            try
            {
                if (themeStyle.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.UseCustomStyle)
                {
                    Font = themeStyle.PanelStyle.InnerAreaStyle.Font;
                    ForeColor = themeStyle.PanelStyle.InnerAreaStyle.ForeColor;
                }
                else
                {
                    Font = m_originalFont;
                    ForeColor = m_originalForeColor;
                }
                // Row height depends on the font, so it is recomputed after every font change.
                ItemHeight = MeasureHeight();
            }
            catch
            { 
            }
        }

        /// <summary>
        /// 释放当前使用的资源 
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The event is static and holds a reference to this control, so removing the handler
            // stops callbacks to a disposed control and lets it be collected.
            SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent -= new ThemeStyleChangedEventHandler(OnThemeStyleChanged);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The row height is the larger of font height + 1 and image height + 1; for example, a
        /// 12-pixel font with 16-pixel images gives max(13, 17) = 17. If measuring throws, the
        /// current ItemHeight is kept.
        /// </summary>
        private int MeasureHeight()
        {
            int height = ItemHeight;
            try
            {
                int fontHeight = Font.Height + 1;
                if (ImageList == null)
                {
                    height = fontHeight;
                }
                else if (fontHeight > ImageList.ImageSize.Height + 1)
                {
                    height = fontHeight;
                }
                else
                {
                    height = ImageList.ImageSize.Height + 1;
                }
            }
            catch
            {
            }

            return height;
        }

        /// <summary>
        /// 根据主题皮肤改变一个树型控件的主题，包括文字的颜色，字体等。
        /// </summary>
        /// <param name="themeStyle"></param>
        /// <param name="treeView"></param>
        internal static void ChangeTreeViewThemeStyle(ThemeStyle themeStyle, TreeView treeView)
        {
            // Unlike OnChangeThemeStyle, this helper falls back to Control.DefaultForeColor and
            // Control.DefaultFont, and it treats a missing PanelStyle as the non-custom case.
            if (themeStyle != null && treeView != null)
            {
                if (themeStyle != null && themeStyle.PanelStyle != null && themeStyle.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.UseCustomStyle)
                {
                    treeView.ForeColor = themeStyle.PanelStyle.InnerAreaStyle.ForeColor;
                    treeView.Font = themeStyle.PanelStyle.InnerAreaStyle.Font;
                }
                else
                {
                    treeView.ForeColor = Control.DefaultForeColor;
                    treeView.Font = Control.DefaultFont;
                }
                treeView.ItemHeight = MeasureTreeItemHeight(treeView);
            }
        }

        /// <summary>
        /// 计算一个树型控件节点的高度。
        /// </summary>
        /// <param name="treeView"></param>
        /// <returns></returns>
        internal static int MeasureTreeItemHeight(TreeView treeView)
        {
            // This is the same rule as MeasureHeight, which starts from the font height and raises
            // it to the image height when that is larger. For example, a 15-pixel font with
            // 16-pixel images gives 16 and then 17. On an exception the height already reached is
            // returned.
            int height = treeView.ItemHeight;
            try
            {
                //ItemHeight默认 == 控件字体 + 1。
                height = treeView.Font.Height + 1;
                if (treeView.ImageList!= null)
                {
                    if (height < treeView.ImageList.ImageSize.Height + 1)
                    {
                        height = treeView.ImageList.ImageSize.Height + 1;
                    }
                }
            }
            catch
            { 
            
            }
            return height;
        }

        /// <summary>
        /// 触发绘制控件事件 Paint
        /// </summary>
        /// <param name="e">PaintEventArgs</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // An exception from base painting is not passed on; Invalidate queues another paint
            // instead.
            try
            {
                base.OnPaint(e);
            }
            catch
            {
                Invalidate();
            }
        }

        /// <summary>
        /// Creates the container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
