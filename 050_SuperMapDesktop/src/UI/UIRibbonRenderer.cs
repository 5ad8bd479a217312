/*
 * Provides ribbon button colors and painting through one shared static UIControlRenderer. The
 * static constructor builds it from a fixed default color and rebuilds it from the theme's ribbon
 * back color whenever CommonToolkit raises its theme-changed event. Every public method maps a
 * WinForms ButtonState the same way: Flat counts as hot, Pushed as pressed, Inactive as disabled,
 * and any other value as normal. The field is replaced rather than updated, so colors read before
 * a theme change keep the old scheme.
 */
using System.Windows.Forms;
using System.Drawing;
namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 菜单栏绘制对象
    /// </summary>
    internal class UIRibbonRenderer
    {

        #region staitc

        // 绘制渲染器
        private static UIControlRenderer m_renderer;

        // 静态构造函数初始化所有静态成员变量
        static UIRibbonRenderer()
        {
            // Fixed RGB back color, used when no current theme style exists at type
            // initialization.
            m_renderer = new UIControlRenderer(Color.FromArgb(225, 238, 253));

            // Subscribing before the current-theme check means later theme changes also rebuild
            // the renderer, not just the initial one.
            CommonToolkit.ThemeStyleChangedEvent += new ThemeStyleChangedEventHandler(_Toolkit_ThemeStyleChangedEvent);
            // With no current theme, the default renderer built above stays in place.
            if (CommonToolkit.ThemeStyleWrap.CurrentThemeStyle != null)
            {
                // 风格改变，更改配色方案
                ChangedThemeStyle(CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
            }
        }

        private static void _Toolkit_ThemeStyleChangedEvent(object sender, ThemeStyleChangedEventArgs args)
        {
            // 风格改变，更改配色方案
            ChangedThemeStyle(args.ThemeStyle);
        }

        private static void ChangedThemeStyle(ThemeStyle themeStyle)
        {
            // Only the ribbon back color is passed in; every other color the renderer exposes
            // comes from UIControlRenderer itself.
            m_renderer = new UIControlRenderer(themeStyle.RibbonStyle.BackColor);
        }

        #endregion


        #region draw

        /// <summary>
        /// 绘制背景
        /// </summary>
        /// <param name="graphics">绘制对象</param>
        /// <param name="bounds">范围</param>
        /// <param name="state">状态</param>
        public static void DrawBackground(Graphics graphics, Rectangle bounds, ButtonState state)
        {
            // One state becomes three exclusive flags; for example Pushed gives (false, true,
            // false), while Normal or Checked give all false and draw as normal.
            m_renderer.DrawButtonBackground(graphics, bounds, state == ButtonState.Flat, state == ButtonState.Pushed, state == ButtonState.Inactive);
        }

        /// <summary>
        /// 得到状态边框颜色
        /// </summary>
        /// <param name="state">状态</param>
        /// <returns>颜色</returns>
        public static Color GetBorderColor(ButtonState state)
        {
            // States are compared by equality, so Normal, Checked or combined flag values keep
            // this default border.
            Color borderColor = m_renderer.BorderColor;
            if (state == ButtonState.Inactive)
            {
                borderColor = m_renderer.BorderDisabledColor;
            }
            else if (state == ButtonState.Pushed)
            {
                borderColor = m_renderer.BorderPressedColor1;
            }
            else if (state == ButtonState.Flat)
            {
                borderColor = m_renderer.BorderHotColor;
            }
            return borderColor;

        }

        /// <summary>
        /// 得到背景色起始值
        /// </summary>
        /// <param name="state">状态</param>
        /// <returns>颜色</returns>
        public static Color GetBackColorStart(ButtonState state)
        {
            // Start and end colors are taken from matching renderer pairs (1 and 4), for example
            // ButtonHot1 and ButtonHot4 for Flat.
            Color backColorStart = m_renderer.ButtonColor1;
            if (state == ButtonState.Inactive)
            {
                backColorStart = m_renderer.DisabledBackgroundColor;
            }
            else if (state == ButtonState.Pushed)
            {
                backColorStart = m_renderer.ButtonPressed1;
            }
            else if (state == ButtonState.Flat)
            {
                backColorStart = m_renderer.ButtonHot1;
            }
            return  backColorStart;
        }

        /// <summary>
        /// 得到背景色终止值结
        /// </summary>
        /// <param name="state">状态</param>
        /// <returns>颜色</returns>
        public static Color GetBackColorEnd(ButtonState state)
        {
            // For Inactive both ends are DisabledBackgroundColor, so a disabled button gets a flat
            // fill.
            Color backColorEnd = m_renderer.ButtonColor4;
            if (state == ButtonState.Inactive)
            {
                backColorEnd = m_renderer.DisabledBackgroundColor;
            }
            else if (state == ButtonState.Pushed)
            {
                backColorEnd = m_renderer.ButtonPressed4;
            }
            else if (state == ButtonState.Flat)
            {
                backColorEnd = m_renderer.ButtonHot4;
            }
            return backColorEnd;
        }

        /// <summary>
        /// 绘制选中状态
        /// </summary>
        /// <param name="graphics">绘家对象</param>
        /// <param name="bounds">范围</param>
        /// <param name="state">选中状态</param>
        public static void DrawButton(Graphics graphics, Rectangle bounds, ButtonState state)
        {
            // Uses the same state-to-flag mapping as DrawBackground.
            m_renderer.DrawButton(graphics, bounds, state == ButtonState.Flat, state == ButtonState.Pushed, state == ButtonState.Inactive);

        }
        #endregion

    }
}
