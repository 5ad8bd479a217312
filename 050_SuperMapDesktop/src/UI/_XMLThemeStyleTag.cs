/*
 * Holds the fixed element names, attribute names and one namespace value that make up the
 * theme-style XML vocabulary. Each is a public const string on an internal class, so they are
 * reachable only inside this assembly and are compiled into each call site.
 */
using System;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 主要功能：存储xml配置文件中标记节点的字符串
    /// </summary>
    internal class _XMLThemeStyleTag
    {
        /// <summary>
        /// XML names are case-sensitive, so each value must match the file's spelling exactly; most
        /// are lower camel case, but Opacity and Version begin with a capital letter.
        /// </summary>
        public const string g_NodeThemeStyle     = "themestyle";        // 主题样式
        public const string g_NodeRibbon         = "ribbon";          // 某个 ribbon
        public const string g_NodeBackColor      = "backColor";         // 背景颜色
        public const string g_NodeDockPanelMainColor = "mainColor";
        public const string g_NodeForeColor      = "foreColor";          // 主体前景颜色
        public const string g_NodeForeColorDark  = "foreColorDark";      // 前景颜色--暗色
        public const string g_NodeForeColorLight = "foreColorLight";     // 前景颜色--亮色
        public const string g_NodeContextualTabBackColor = "contextualTabBackColor";
        public const string g_NodeRibbonTab = "ribbonTab";

        public const string g_NodeFontBold       = "fontBold";           // 字体属性 加粗
        public const string g_NodeFontItalic     = "fontItalic";         // 字体属性 倾斜
        public const string g_NodeFontStrikeout  = "fontStrikeout";      // 字体属性 删除线
        public const string g_NodeFontUnderline  = "fontUnderline";      // 字体属性 下划线       
        public const string g_NodeDockpanel = "dockpanel";// a DockPanel
        public const string g_NodeBackgroundImage = "backgroundImage";
        public const string g_NodeFont = "font";  
        public const string g_NodeFontFamily = "fontFamily";
        public const string g_NodeSize = "size";
        public const string g_NodeFontStyle = "fontStyle";
        public const string g_NodeOpacity = "Opacity";

        public const string g_NodeBackColorGradient = "backColorGradient";
        public const string g_NodeBackgroundGradientMode = "backgroundGradientMode"; 
        public const string g_NodeBackgroundImageDrawMode = "backgroundImageDrawMode";
        public const string g_NodeBlend = "blend";
        public const string g_NodeBlendGradient = "blendGradient";
        public const string g_NodePanelInnerAreaStyleType = "innerAreaStyleType";
        public const string g_NodeTitleFont = "titleFont";
        public const string g_NodeDockBarCaption = "dockBarCaption";

        public const string g_NodeWindowsTab = "windowsTab";

        public const string g_NodePanelInnerStyle = "innerStyle";
        public const string g_NodeUIFormatStyle = "uiFormatStyle";

        /// <summary>
        /// The constant is named FormatStyle, but its value is "normal", the default-state
        /// counterpart of the hot, pressed and selected names below.
        /// </summary>
        public const string g_NodeFormatStyle = "normal";
        public const string g_NodeHotFormatStyle = "hot";
        public const string g_NodePressedFormatStyle = "pressed";
        public const string g_NodeSelectedFormatStyle = "selected";

        /// <summary>
        /// Attribute names, kept apart from the element names above; as with elements, matching is
        /// exact and case-sensitive.
        /// </summary>
        public const string g_AttributionXmlns = "xmlns";
        public const string g_AttributionName = "name";
        public const string g_AttributionAuthor = "author";
        public const string g_AttributionVersion = "Version";

        /// <summary>
        /// Paired by name with g_AttributionXmlns; XML namespace values compare as exact strings,
        /// so any change in case or a trailing slash yields a different namespace.
        /// </summary>
        public const string g_ValueXmlns = "http://www.supermap.example/desktop";
   
    } //class end
}
