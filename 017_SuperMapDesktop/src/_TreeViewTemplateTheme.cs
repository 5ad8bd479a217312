/*
 * Fills a template tree for one theme type, which is Unique by default. Initialize looks up the
 * root folder of the templates for the current ThemeType. It then passes that folder to the base
 * initializer. Set ThemeType before calling Initialize. Any failure is ignored, and the tree is
 * left as it was.
 */
using SuperMap.Mapping;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// ThemeType 主题类型通用模板
    /// </summary>
    class _TreeViewTemplateTheme : _TreeViewTemplate
    {
        public _TreeViewTemplateTheme()
            : base()
        {
            this.m_themeType = ThemeType.Unique;
        }

        private ThemeType m_themeType;
        public ThemeType ThemeType
        {
            get
            {
                return this.m_themeType;
            }
            set
            {
                this.m_themeType = value;
            }
        }

        /// <summary>
        /// 通过主题类型对应的默认模板路径初始化
        /// </summary>
        public override void Initialize()
        {
            try
            {
                string themeFilePathRoot = _ThemeToolkit.GetTemplateFilePathRoot(this.m_themeType);
                base.Initialize(themeFilePathRoot);
            }
            catch { }
        }
    }
}
