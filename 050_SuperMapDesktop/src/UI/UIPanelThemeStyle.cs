/*
 * Groups the theme for panels, window tabs and window bars: a main colour, an inner-area style, a
 * set of tab styles, a caption style, and a choice of which colour drives control rendering.
 * ControlRenderer hands out a cached UIControlRenderer and builds a new one whenever the colour it
 * should render with differs from the cached renderer's RenderColor. Equals compares the
 * sub-styles through ThemeStyle.ThemeEquals, plus the style type and the main colour.
 */
using System.Drawing;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// Panel、WindowsTab、WindowsBar主题
    /// </summary>
    public class UIPanelThemeStyle : IValueEquals
    {
        private Color m_mainColor = Color.Blue;
        /// <summary>
        /// The renderer is cached. The constructors create it, and ControlRenderer replaces it when
        /// its RenderColor no longer matches the colour picked from the current settings.
        /// </summary>
        private UIControlRenderer m_controlRenderer;

        private UIInnerThemeStyle m_innerArea = new UIInnerThemeStyle();
        private UITabThemeStyles m_windowsTab = new UITabThemeStyles();
        private UICaptionThemeStyle m_caption = new UICaptionThemeStyle();
        /// <summary>
        /// Selects the colour source for the renderer: UseMainColor takes m_mainColor, and any
        /// other value takes InnerAreaStyle.BackColor.
        /// </summary>
        private InnerAreaStyleType m_innerAreaStyleType;

        internal UIControlRenderer ControlRenderer
        {
            get
            {
                Color tempColor = Color.Empty;
                // Example: with the default UseMainColor the target colour is MainColor, which is
                // #7DB6FB after the default constructor. Switching to another style type makes the
                // target InnerAreaStyle.BackColor, which is #BCDAFC by default.
                if (m_innerAreaStyleType == InnerAreaStyleType.UseMainColor)
                {
                    tempColor = m_mainColor;
                }
                else
                {
                    tempColor = this.InnerAreaStyle.BackColor;
                }

                // Because of this comparison, a change to MainColor or to the inner back colour
                // takes effect on the next read of this property, and no setter has to rebuild the
                // renderer.
                if (tempColor != m_controlRenderer.RenderColor)
                {
                    m_controlRenderer = new UIControlRenderer(this);
                }

                return m_controlRenderer;
            }
        }

        /// <summary>
        /// 主色调，通过此色调而设置图片样式
        /// </summary>
        public Color MainColor
        {
            get { return m_mainColor; }
            set { m_mainColor = value; }
        }

        /// <summary>
        /// 窗体内部主题
        /// </summary>
        public UIInnerThemeStyle InnerAreaStyle
        {
            get { return m_innerArea; }
            set { m_innerArea = value; }
        }

        /// <summary>
        /// 窗体内部样式类型
        /// </summary>
        public InnerAreaStyleType InnerAreaStyleType
        {
            get { return m_innerAreaStyleType; }
            set { m_innerAreaStyleType = value; }
        }

        /// <summary>
        /// 标签主题包含四种：Normal,Hot,Pressed,Selected
        /// </summary>
        public UITabThemeStyles TabStyle
        {
            get { return m_windowsTab; }
            set { m_windowsTab = value; }
        }

        /// <summary>
        /// Caption主题
        /// </summary>
        public UICaptionThemeStyle CaptionStyle
        {
            get { return m_caption; }
            set { m_caption = value; }
        }

        /// <summary>
        ///
        /// </summary>
        public UIPanelThemeStyle()
        {
            m_mainColor = ColorTranslator.FromHtml("#7DB6FB");
            // The default constructor builds the renderer from the colour value alone. The colour
            // overload below rebuilds it from this object.
            m_controlRenderer = new UIControlRenderer(m_mainColor);

            this.CaptionStyle = new UICaptionThemeStyle();
            this.InnerAreaStyleType = InnerAreaStyleType.UseMainColor;
            this.InnerAreaStyle = new UIInnerThemeStyle();
            this.TabStyle = new UITabThemeStyles();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mainColor"></param>
        public UIPanelThemeStyle(Color mainColor)
            : this()
        {
            // This runs after this(), so the given colour replaces the #7DB6FB default before the
            // renderer is rebuilt from the updated object.
            this.m_mainColor = mainColor;
            m_controlRenderer = new UIControlRenderer(this);
        }

        /// <summary>
        /// 两个对象是否是相同的对象
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool Equals(IValueEquals obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (this.GetType() != obj.GetType())
            {
                return false;
            }

            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            return ThemeStyle.ThemeEquals(this.m_innerArea, (obj as UIPanelThemeStyle).m_innerArea)
                && ThemeStyle.ThemeEquals(this.m_windowsTab, (obj as UIPanelThemeStyle).m_windowsTab)
                && ThemeStyle.ThemeEquals(this.m_caption, (obj as UIPanelThemeStyle).m_caption)
                && this.m_innerAreaStyleType == (obj as UIPanelThemeStyle).m_innerAreaStyleType
                && this.m_mainColor == (obj as UIPanelThemeStyle).m_mainColor;
        }
    }
}
