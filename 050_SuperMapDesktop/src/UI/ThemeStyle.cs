/*
 * Holds a theme as a name plus a ribbon style and a dock-panel style, and converts it to and from
 * an XML string rooted at a themestyle element. ToXML builds ribbon and dockpanel sections through
 * the Add helpers, each writing one value per child element. FromXML parses the text and hands the
 * root to the Read helpers, which rebuild style objects and assign them through RibbonStyle and
 * PanelStyle. FromColor instead derives both styles from a single main color. Helpers swallow
 * exceptions and report failure as null or false, so a section that cannot be read leaves the
 * earlier values in place.
 */
using System;
using System.Text;
using SuperMap.Data;
using SuperMap.Mapping;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using SuperMap.Desktop.Properties;
using Janus.Windows.UI.Dock;
using SuperMap.Desktop.UI;
using System.Text;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    /// <summary>定义的主题的风格，以Office为例，有OfficeBlue、OfficeSIlver等</summary>
    public class ThemeStyle : IValueEquals
    {
        /// <summary>
        /// Display name. FromXML and ToXML never read or write it, so the presets set it separately
        /// after loading.
        /// </summary>
        private string m_name;
        /// <summary>
        /// Dock-panel style. It is replaced wholesale by FromColor, and by ReadDockpanelTheme only
        /// when the XML has a mainColor.
        /// </summary>
        private UIPanelThemeStyle m_dockPanel;
        /// <summary>
        /// Ribbon style. ReadRibbonTheme replaces it with a new object before the title font and
        /// tab style are filled in.
        /// </summary>
        private UIRibbonThemeStyle m_ribbon;
        /// <summary>Office默认黑色</summary>
        public static ThemeStyle Black
        {
            get
            {
                // Each read builds a new instance from a resource XML string, so callers can
                // change the result without affecting later reads. The name is set after FromXML
                // because the XML carries no name; the other presets follow the same pattern.
                ThemeStyle themeStyle = new ThemeStyle();
                themeStyle.FromXML(CoreResources.String_ThemeStyle_OfficeBlack);
                themeStyle.Name = CoreResources.String_ThemeStyle_Name_OfficeBlack;
                return themeStyle;
            }
        }
        /// <summary>Office默认白色</summary>
        public static ThemeStyle White
        {
            get
            {
                ThemeStyle themeStyle = new ThemeStyle();
                themeStyle.FromXML(CoreResources.String_ThemeStyle_OfficeWhite);
                themeStyle.Name = CoreResources.String_ThemeStyle_Name_OfficeWhite;
                return themeStyle;
            }
        }
        /// <summary>Office默认银色</summary>
        public static ThemeStyle Silver
        {
            get
            {
                ThemeStyle themeStyle = new ThemeStyle();
                themeStyle.FromXML(CoreResources.String_ThemeStyle_OfficeSilver);
                themeStyle.Name = CoreResources.String_ThemeStyle_Name_OfficeSilver;
                return themeStyle;
            }
        }
        /// <summary>Office默认深灰色</summary>
        public static ThemeStyle DrakGrey
        {
            get
            {
                ThemeStyle themeStyle = new ThemeStyle();
                themeStyle.FromXML(CoreResources.String_ThemeStyle_OfficeDarkGray);
                themeStyle.Name = CoreResources.String_ThemeStyle_Name_OfficeDarkGray;
                return themeStyle;
            }
        }
        /// <summary>Office默认蓝色</summary>
        public static ThemeStyle Blue
        {
            get
            {
                ThemeStyle themeStyle = new ThemeStyle();
                themeStyle.FromXML(CoreResources.String_ThemeStyle_OfficeBlue);
                themeStyle.Name = CoreResources.String_ThemeStyle_Name_OfficeBlue;
                return themeStyle;
            }
        }
        /// <summary>
        /// 当前的主题的名称
        /// </summary>
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        /// <summary>
        /// 获取或者设置UIPanel的主题风格，如以后版本有新的添加，也可以直接用此风格
        /// </summary>
        public UIPanelThemeStyle PanelStyle
        {
            get { return m_dockPanel; }
            set { m_dockPanel = value; }
        }

        /// <summary>
        /// 获取或者设置UIRibbon的主题风格，如以后版本有新的添加，也可以直接用此风格
        /// </summary>
        public UIRibbonThemeStyle RibbonStyle
        {
            get { return m_ribbon; }
            set { m_ribbon = value; }
        }

        /// <summary>
        /// 实例化ThemeStyle默认构造函数
        /// </summary>
        public ThemeStyle()
        {
            // Non-null styles matter because AddRibbonTheme and AddDockPanelTheme skip their whole
            // section when the matching style is null.
            m_name = "DefaultThemeStyle";
            m_dockPanel = new UIPanelThemeStyle();
            m_ribbon = new UIRibbonThemeStyle();
        }
        /// <summary>
        /// 实例化ThemeStyle
        /// </summary>
        public ThemeStyle(Color mainColor)
        {
            // Builds both styles from the one color via FromColor; Name is not assigned here.
            FromColor(mainColor);
        }

        /// <summary>
        /// Null-aware comparison used by Equals: two nulls count as equal, one null as unequal, and
        /// otherwise the left side's Equals decides.
        /// </summary>
        internal static bool ThemeEquals(IValueEquals lhs, IValueEquals rhs)
        {
            if (lhs == null && rhs == null)
            {
                return true;
            }
            if (lhs == null || rhs == null)
            {
                return false;
            }

            return lhs.Equals(rhs);
        }

        /// <summary>根据指定的主色设置主题风格</summary>
        public void FromColor(Color mainColor)
        {
            try
            {
                UIRibbonThemeStyle ribbon = new UIRibbonThemeStyle();
                // Ribbon text colors are fixed to black, while the main color fills the ribbon
                // background and the contextual tab background.
                ribbon.BackColor = mainColor;
                ribbon.ForeColor = Color.Black;
                ribbon.ForeColorDark = Color.Black;
                ribbon.ForeColorLight = Color.Black;
                ribbon.RibbonTabStyle.ForeColor = Color.Black;
                ribbon.RibbonTabStyle.ContextualTabBackColor = mainColor;

                // The ribbon is assigned before the panel is built, so if building the panel
                // throws, the empty catch leaves the new ribbon paired with the previous panel
                // style.
                RibbonStyle = ribbon;

                UIPanelThemeStyle panelStyle = new UIPanelThemeStyle();
                panelStyle.MainColor = mainColor;

                // UIControlRenderer derives shades from the main color, and each tab state takes a
                // pair as start and gradient colors, e.g. Normal runs ButtonColor1 to ButtonColor4
                // while Selected runs ButtonColor2 to ButtonColor3.
                UIControlRenderer render = new UIControlRenderer(mainColor);
                panelStyle.TabStyle.Normal.BackColor = render.ButtonColor1;
                panelStyle.TabStyle.Normal.BackColorGradient = render.ButtonColor4;
                panelStyle.TabStyle.Hot.BackColor = render.ButtonHot1;
                panelStyle.TabStyle.Hot.BackColorGradient = render.ButtonHot4;
                panelStyle.TabStyle.Pressed.BackColor = render.ButtonPressed1;
                panelStyle.TabStyle.Pressed.BackColorGradient = render.ButtonPressed4;
                panelStyle.TabStyle.Selected.BackColor = render.ButtonColor2;
                panelStyle.TabStyle.Selected.BackColorGradient = render.ButtonColor3;

                PanelStyle = panelStyle;
            }
            catch
            {
            }
        }

        /// <summary>根据XML字符串还原设置ThemeStyle</summary>
        /// <param name="xmlContent">XML文件中的内容</param>
        public bool FromXML(string xmlContent)
        {
            bool bReault = false;
            try
            {
                XmlDocument m_XmlDoc = new XmlDocument();
                // With no resolver, external resources referenced by the XML, such as DTDs, are
                // not fetched.
                m_XmlDoc.XmlResolver = null;
                try
                {
                    // The argument is first parsed as XML text. If that fails it is treated as a
                    // file path or URI and loaded from there, and a failure there ends in the
                    // outer catch with false.
                    m_XmlDoc.LoadXml(xmlContent);
                }
                catch
                {
                    m_XmlDoc.Load(xmlContent);
                }

                // A missing themestyle element yields null, which each reader turns into false
                // without changing the current styles.
                System.Xml.XmlElement root = m_XmlDoc["themestyle"];
                #region Ribbon
                {
                    ReadRibbonTheme(root);
                }
                #endregion

                #region Dockpanel
                {
                    ReadDockpanelTheme(root);
                }
                #endregion
                // True once the XML is parsed and both readers have run. Their own results are
                // ignored, so true does not mean the ribbon or dockpanel section was found.
                bReault = true;
            }
            catch
            {
            }
            return bReault;
        }

        /// <summary>
        /// 以XML字符的形式返回当前ThemeStyle的主题配置信息
        /// </summary>
        public string ToXML()
        {
            // Any exception returns an empty string rather than partial XML.
            string strReault = string.Empty;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();

                XmlElement root = xmlDoc.CreateElement("themestyle");
                if (root == null)
                {
                    return "";
                }
                // The root carries a namespace attribute plus empty author and Version attributes.
                // The readers find elements by name alone and never read these back.
                root.SetAttribute("xmlns", "http://www.gis-vendor.example/desktop");
                root.SetAttribute("author", "");
                root.SetAttribute("Version", "");


                #region Ribbon
                {
                    // Sections are appended to root before root joins the document, and each
                    // helper leaves its section out when its style is null.
                    AddRibbonTheme(xmlDoc, root);
                }
                #endregion
                #region Dockpanel
                {
                    AddDockPanelTheme(xmlDoc, root);
                }
                #endregion


                xmlDoc.AppendChild(root);
                //xml标记
                XmlDeclaration xmlDeclaration = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
                XmlElement rootEle = xmlDoc.DocumentElement;
                // The declaration is inserted ahead of the root so it is the first node written.
                xmlDoc.InsertBefore(xmlDeclaration, rootEle);
                // 加上缩进组织
                StringBuilder builder = new StringBuilder();
                using (StringWriter sw = new StringWriter(builder))
                {
                    using (XmlTextWriter writer = new XmlTextWriter(sw))
                    {
                        // Indented output puts each element on its own line. The string is taken
                        // from the builder after the writer is closed, so all buffered output is
                        // included.
                        writer.Formatting = Formatting.Indented;
                        xmlDoc.WriteTo(writer);
                        writer.Close();
                        strReault = builder.ToString();
                    }
                }
            }
            catch
            {
            }
            return strReault;
        }

        #region 写操作部分
        /// <summary>
        /// Writes an optional titleFont first, then backColor, foreColor, foreColorDark,
        /// foreColorLight, a font element and a ribbonTab element, matching the names
        /// ReadRibbonTheme looks up.
        /// </summary>
        private XmlElement AddRibbonTheme(XmlDocument doc, XmlElement parent)
        {
            if (doc == null || parent == null || m_ribbon == null)
            {
                return null;
            }
            XmlElement xmlRibbonTheme = doc.CreateElement("ribbon");
            if (xmlRibbonTheme != null)
            {
                XmlElement xmlRibbonTitleFont = doc.CreateElement("titleFont");
                if (xmlRibbonTitleFont != null && AddFont(doc, xmlRibbonTitleFont, RibbonStyle.TitleFont) != null)
                {
                    // AddFont nests a font element inside titleFont. Replacing titleFont's inner
                    // XML with that font's children flattens it so titleFont directly holds
                    // fontFamily, size and fontStyle, which is the shape ReadRibbonTheme passes
                    // straight to ReadFont.
                    xmlRibbonTitleFont.InnerXml = xmlRibbonTitleFont["font"].InnerXml;
                    xmlRibbonTheme.AppendChild(xmlRibbonTitleFont);
                }

                AddColor(doc, xmlRibbonTheme, "backColor", m_ribbon.BackColor);
                AddColor(doc, xmlRibbonTheme, "foreColor", m_ribbon.ForeColor);
                AddColor(doc, xmlRibbonTheme, "foreColorDark", m_ribbon.ForeColorDark);
                AddColor(doc, xmlRibbonTheme, "foreColorLight", m_ribbon.ForeColorLight);
                AddFont(doc, xmlRibbonTheme, RibbonStyle.Font);
                AddRibbonTabTheme(doc, xmlRibbonTheme);

                parent.AppendChild(xmlRibbonTheme);
            }
            return xmlRibbonTheme;
        }

        /// <summary>
        /// Flags are written as True or False text by Convert.ToString, which ReadBoolean parses
        /// back with Convert.ToBoolean.
        /// </summary>
        private XmlElement AddRibbonTabTheme(XmlDocument doc, XmlElement parent)
        {
            if (doc == null || parent == null || RibbonStyle.RibbonTabStyle == null)
            {
                return null;
            }
            XmlElement xmlRibbonTabTheme = doc.CreateElement("ribbonTab");
            if (xmlRibbonTabTheme != null)
            {
                AddBoolean(doc, xmlRibbonTabTheme, "fontBold", RibbonStyle.RibbonTabStyle.FontBold);
                AddBoolean(doc, xmlRibbonTabTheme, "fontItalic", RibbonStyle.RibbonTabStyle.FontItalic);
                AddBoolean(doc, xmlRibbonTabTheme, "fontStrikeout", RibbonStyle.RibbonTabStyle.FontStrikeout);
                AddBoolean(doc, xmlRibbonTabTheme, "fontUnderline", RibbonStyle.RibbonTabStyle.FontUnderline);
                AddColor(doc, xmlRibbonTabTheme, "foreColor", RibbonStyle.RibbonTabStyle.ForeColor);
                AddColor(doc, xmlRibbonTabTheme, "contextualTabBackColor", m_ribbon.RibbonTabStyle.ContextualTabBackColor);

                parent.AppendChild(xmlRibbonTabTheme);
            }
            return xmlRibbonTabTheme;
        }

        /// <summary>
        /// The innerAreaStyleType enum is stored as its integer value and cast back by
        /// ReadDockpanelTheme. The subsections are read back in a different order, which does not
        /// matter since each is found by name.
        /// </summary>
        private XmlElement AddDockPanelTheme(XmlDocument doc, XmlElement parent)
        {
            if (doc == null || parent == null || m_dockPanel == null)
            {
                return null;
            }
            XmlElement xmlDockpanelTheme = doc.CreateElement("dockpanel");
            if (xmlDockpanelTheme != null)
            {
                AddColor(doc, xmlDockpanelTheme, "mainColor", PanelStyle.MainColor);
                AddString(doc, xmlDockpanelTheme, "innerAreaStyleType", Convert.ToString((int)m_dockPanel.InnerAreaStyleType));

                AddDockBarCaptionTheme(doc, xmlDockpanelTheme);
                AddWindowsTabTheme(doc, xmlDockpanelTheme);
                AddPanelInnerThemeStyle(doc, xmlDockpanelTheme);
                parent.AppendChild(xmlDockpanelTheme);
            }
            return xmlDockpanelTheme;
        }

        /// <summary>
        /// The caption is stored as a foreColor element and a nested font element, as
        /// ReadDockBarCaptionTheme expects.
        /// </summary>
        private XmlElement AddDockBarCaptionTheme(XmlDocument doc, XmlElement parent)
        {
            if (doc == null || parent == null || PanelStyle.CaptionStyle == null)
            {
                return null;
            }
            XmlElement xmlCaption = doc.CreateElement("dockBarCaption");
            if (xmlCaption != null)
            {
                AddColor(doc, xmlCaption, "foreColor", PanelStyle.CaptionStyle.ForeColor);
                AddFont(doc, xmlCaption, PanelStyle.CaptionStyle.Font);

                parent.AppendChild(xmlCaption);
            }
            return xmlCaption;
        }

        /// <summary>
        /// One child per tab state, named normal, hot, pressed and selected, each holding the
        /// fields written by AddUIWindowsTabStyle.
        /// </summary>
        private XmlElement AddWindowsTabTheme(XmlDocument doc, XmlElement parent)
        {
            if (doc == null || parent == null || PanelStyle.TabStyle == null)
            {
                return null;
            }
            XmlElement xmlTab = doc.CreateElement("windowsTab");
            if (xmlTab != null)
            {
                AddUIWindowsTabStyle(doc, xmlTab, "normal", PanelStyle.TabStyle.Normal);
                AddUIWindowsTabStyle(doc, xmlTab, "hot", PanelStyle.TabStyle.Hot);
                AddUIWindowsTabStyle(doc, xmlTab, "pressed", PanelStyle.TabStyle.Pressed);
                AddUIWindowsTabStyle(doc, xmlTab, "selected", PanelStyle.TabStyle.Selected);

                parent.AppendChild(xmlTab);
            }
            return xmlTab;
        }

        /// <summary>
        /// Enums go out as integers. backgroundImage is dropped when the path is empty because
        /// AddString skips empty values, so reading it back leaves the image untouched.
        /// </summary>
        private XmlElement AddPanelInnerThemeStyle(XmlDocument doc, XmlElement parent)
        {
            if (doc == null || parent == null || PanelStyle.InnerAreaStyle == null)
            {
                return null;
            }
            XmlElement xmlPanelInnerTheme = doc.CreateElement("innerStyle");
            if (xmlPanelInnerTheme != null)
            {
                AddColor(doc, xmlPanelInnerTheme, "backColor", PanelStyle.InnerAreaStyle.BackColor);
                AddColor(doc, xmlPanelInnerTheme, "foreColor", m_dockPanel.InnerAreaStyle.ForeColor);
                AddString(doc, xmlPanelInnerTheme, "backgroundImage", m_dockPanel.InnerAreaStyle.BackgroundImagePath);
                AddFont(doc, xmlPanelInnerTheme, m_dockPanel.InnerAreaStyle.Font);
                AddString(doc, xmlPanelInnerTheme, "Opacity", Convert.ToString(m_dockPanel.InnerAreaStyle.Opacity));
                AddColor(doc, xmlPanelInnerTheme, "backColorGradient", m_dockPanel.InnerAreaStyle.BackColorGradient);
                AddString(doc, xmlPanelInnerTheme, "backgroundGradientMode", Convert.ToString((int)m_dockPanel.InnerAreaStyle.BackgroundGradientMode));
                AddString(doc, xmlPanelInnerTheme, "backgroundImageDrawMode", Convert.ToString((int)m_dockPanel.InnerAreaStyle.BackgroundImageDrawMode));
                AddString(doc, xmlPanelInnerTheme, "blend", Convert.ToString(m_dockPanel.InnerAreaStyle.Blend));
                AddString(doc, xmlPanelInnerTheme, "blendGradient", Convert.ToString(m_dockPanel.InnerAreaStyle.BlendGradient));

                parent.AppendChild(xmlPanelInnerTheme);
            }
            return xmlPanelInnerTheme;
        }
        /// <summary>
        /// Colors are stored with ColorTranslator.ToHtml, which gives a name for named colors and
        /// #RRGGBB otherwise, so alpha is not kept: Color.FromArgb(128, 0, 120, 215) is written as
        /// #0078D7 and reads back fully opaque.
        /// </summary>
        private XmlElement AddColor(XmlDocument doc, XmlElement parent, string strTag, Color color)
        {
            try
            {
                if (doc == null || parent == null || string.IsNullOrEmpty(strTag))
                {
                    return null;
                }
                XmlElement xmlColor = doc.CreateElement(strTag);
                xmlColor.InnerText = ColorTranslator.ToHtml(color);
                parent.AppendChild(xmlColor);
                return xmlColor;
            }
            catch
            {
            }
            return null;
        }
        private XmlElement AddBoolean(XmlDocument doc, XmlElement parent, string strTag, bool value)
        {
            try
            {
                if (doc == null || parent == null || string.IsNullOrEmpty(strTag))
                {
                    return null;
                }
                XmlElement xmlBoolean = doc.CreateElement(strTag);
                xmlBoolean.InnerText = Convert.ToString(value);
                parent.AppendChild(xmlBoolean);
                return xmlBoolean;
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Empty or null values produce no element, so the matching reader finds nothing and keeps
        /// its default.
        /// </summary>
        private XmlElement AddString(XmlDocument doc, XmlElement parent, string strTag, string value)
        {
            try
            {
                if (doc == null || parent == null || string.IsNullOrEmpty(strTag) || string.IsNullOrEmpty(value))
                {
                    return null;
                }
                XmlElement xmlString = doc.CreateElement(strTag);
                xmlString.InnerText = value;
                parent.AppendChild(xmlString);
                return xmlString;
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Writes a font element holding fontFamily, size and fontStyle. The style text comes from
        /// the enum's ToString, e.g. Bold combined with Italic becomes "Bold, Italic", which
        /// Enum.Parse in ReadFont accepts.
        /// </summary>
        private XmlElement AddFont(XmlDocument doc, XmlElement parent, Font font)
        {
            try
            {
                if (doc == null || parent == null || font == null)
                {
                    return null;
                }
                if (font != null)
                {
                    XmlElement xmlFont = doc.CreateElement("font");
                    XmlElement xmlFontChild = null;
                    xmlFontChild = doc.CreateElement("fontFamily");
                    xmlFontChild.InnerText = font.FontFamily.Name;
                    xmlFont.AppendChild(xmlFontChild);
                    xmlFontChild = doc.CreateElement("size");
                    xmlFontChild.InnerText = Convert.ToString(font.Size);
                    xmlFont.AppendChild(xmlFontChild);
                    xmlFontChild = doc.CreateElement("fontStyle");
                    xmlFontChild.InnerText = font.Style.ToString();
                    xmlFont.AppendChild(xmlFontChild);

                    parent.AppendChild(xmlFont);
                    return xmlFont;
                }
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Writes one tab state's colors, blend values, font and foreColor under the given tag,
        /// using the element names ReadUIFormatStyle reads.
        /// </summary>
        private XmlElement AddUIWindowsTabStyle(XmlDocument doc, XmlElement parent, string strTag, UITabThemeStyle style)
        {
            try
            {
                if (doc == null || parent == null || style == null)
                {
                    return null;
                }
                if (style != null)
                {
                    // An empty tag name falls back to uiFormatStyle.
                    if (string.IsNullOrEmpty(strTag))
                    {
                        strTag = "uiFormatStyle";
                    }
                    XmlElement xmlUITabPageStyle = doc.CreateElement(strTag);
                    AddColor(doc, xmlUITabPageStyle, "backColor", style.BackColor);
                    AddColor(doc, xmlUITabPageStyle, "backColorGradient", style.BackColorGradient);
                    AddString(doc, xmlUITabPageStyle, "blend", Convert.ToString(style.Blend));
                    AddString(doc, xmlUITabPageStyle, "blendGradient", Convert.ToString(style.BlendGradient));
                    AddFont(doc, xmlUITabPageStyle, style.Font);
                    AddColor(doc, xmlUITabPageStyle, "foreColor", style.ForeColor);

                    parent.AppendChild(xmlUITabPageStyle);
                    return xmlUITabPageStyle;
                }
            }
            catch
            {
            }
            return null;
        }

        #endregion

        #region 解析部分
        /// <summary>
        /// Builds a new ribbon style from the ribbon element. Any color or font element that is
        /// missing or unparsable keeps the new object's default, not the previous value.
        /// </summary>
        private bool ReadRibbonTheme(XmlElement root)
        {
            try
            {
                if (root == null)
                {
                    return false;
                }
                UIRibbonThemeStyle ribbon = new UIRibbonThemeStyle();
                XmlElement xmlRibbonTheme = root["ribbon"];
                if (xmlRibbonTheme == null)
                {
                    return false;
                }

                Color color = Color.Empty;
                if (ReadColor(xmlRibbonTheme["backColor"], ref color))
                {
                    ribbon.BackColor = color;
                }

                Color foreColor = Color.Empty;
                if (ReadColor(xmlRibbonTheme["foreColor"], ref foreColor))
                {
                    ribbon.ForeColor = foreColor;
                }

                Color foreColorDark = Color.Empty;
                if (ReadColor(xmlRibbonTheme["foreColorDark"], ref foreColorDark))
                {
                    ribbon.ForeColorDark = foreColorDark;
                }

                Color foreColorLight = Color.Empty;
                if (ReadColor(xmlRibbonTheme["foreColorLight"], ref foreColorLight))
                {
                    ribbon.ForeColorLight = foreColorLight;
                }

                Font fontcontext = null;
                if (ReadFont(xmlRibbonTheme["font"], ref fontcontext))
                {
                    ribbon.Font = fontcontext;
                }
                // RibbonStyle must be assigned before the title font and tab style are set. Those
                // steps write through RibbonStyle and would otherwise change the old object, which
                // is then discarded.
                RibbonStyle = ribbon;

                // titleFont holds the font fields directly, as AddRibbonTheme flattens it, so it
                // is passed to ReadFont as is.
                XmlElement xmlTitle = xmlRibbonTheme["titleFont"];
                if (xmlTitle != null)
                {
                    fontcontext = null;
                    if (ReadFont(xmlTitle, ref fontcontext))
                    {
                        RibbonStyle.TitleFont = fontcontext;
                    }
                }

                // Its result is ignored. A missing ribbonTab leaves the tab style that the new
                // ribbon object came with.
                ReadRibbonTabTheme(xmlRibbonTheme);
                return true;
            }
            catch
            {
            }
            return false;
        }

        private bool ReadRibbonTabTheme(XmlElement root)
        {
            try
            {
                if (root == null)
                {
                    return false;
                }
                XmlElement xmlRibbonTabTheme = root["ribbonTab"];
                if (xmlRibbonTabTheme == null)
                {
                    return false;
                }

                UIRibbonTabThemeStyle tabStyle = new UIRibbonTabThemeStyle();
                // Each flag whose element is missing, or whose text is not True or False, stays
                // false.
                bool fontBold = false;
                ReadBoolean(xmlRibbonTabTheme["fontBold"], ref fontBold);
                bool fontItalic = false;
                ReadBoolean(xmlRibbonTabTheme["fontItalic"], ref fontItalic);
                bool fontStrikeout = false;
                ReadBoolean(xmlRibbonTabTheme["fontStrikeout"], ref fontStrikeout);
                bool fontUnderline = false;
                ReadBoolean(xmlRibbonTabTheme["fontUnderline"], ref fontUnderline);

                Color foreColor = Color.Empty;
                if (ReadColor(xmlRibbonTabTheme["foreColor"], ref foreColor))
                {
                    tabStyle.ForeColor = foreColor;
                }

                Color contextualTabBackColor = Color.Empty;
                if (ReadColor(xmlRibbonTabTheme["contextualTabBackColor"], ref contextualTabBackColor))
                {
                    tabStyle.ContextualTabBackColor = contextualTabBackColor;
                }


                tabStyle.FontBold = fontBold;
                tabStyle.FontItalic = fontItalic;
                tabStyle.FontStrikeout = fontStrikeout;
                tabStyle.FontUnderline = fontUnderline;
                tabStyle.ForeColor = foreColor;

                // The finished tab style replaces RibbonStyle's tab style in one step.
                RibbonStyle.RibbonTabStyle = tabStyle;

                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// mainColor is required. Without it the method returns false before PanelStyle is touched,
        /// so the old panel style stays.
        /// </summary>
        private bool ReadDockpanelTheme(XmlElement root)
        {
            try
            {
                if (root == null)
                {
                    return false;
                }
                XmlElement xmlDockpanel = root["dockpanel"];
                if (xmlDockpanel == null)
                {
                    return false;
                }

                Color color = Color.Blue;
                if (!ReadColor(xmlDockpanel["mainColor"], ref color))
                {
                    return false;
                }
                // A new panel style seeded from the main color replaces the old one. The caption,
                // inner-area and tab readers then adjust this new object in place.
                PanelStyle = new UIPanelThemeStyle(color);
                int value = 0;
                if (ReadInt32(xmlDockpanel["innerAreaStyleType"], ref value))
                {
                    PanelStyle.InnerAreaStyleType = (InnerAreaStyleType)value;
                }

                ReadDockBarCaptionTheme(xmlDockpanel);
                ReadPanelInnerThemeStyle(xmlDockpanel);
                ReadWindowsTabTheme(xmlDockpanel);
                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Sets caption fields on the current PanelStyle in place. A missing foreColor or font
        /// keeps the value the panel style already had.
        /// </summary>
        private bool ReadDockBarCaptionTheme(XmlElement root)
        {
            try
            {
                if (root == null)
                {
                    return false;
                }
                XmlElement xmlCaption = root["dockBarCaption"];
                if (xmlCaption == null)
                {
                    return false;
                }

                Color color = Color.Blue;
                if (ReadColor(xmlCaption["foreColor"], ref color))
                {
                    PanelStyle.CaptionStyle.ForeColor = color;
                }

                Font font = null;
                if (ReadFont(xmlCaption["font"], ref font))
                {
                    PanelStyle.CaptionStyle.Font = font;
                }
                return true;
            }
            catch
            {
            }
            return false;
        }

        private bool ReadPanelInnerThemeStyle(XmlElement root)
        {
            try
            {
                if (root == null)
                {
                    return false;
                }
                XmlElement xmlInnerArea = root["innerStyle"];
                if (xmlInnerArea == null)
                {
                    return false;
                }

                Color backColor = Color.Blue;
                if (ReadColor(xmlInnerArea["backColor"], ref backColor))
                {
                    PanelStyle.InnerAreaStyle.BackColor = backColor;
                }

                Color foreColor = Color.Blue;
                if (ReadColor(xmlInnerArea["foreColor"], ref foreColor))
                {
                    PanelStyle.InnerAreaStyle.ForeColor = foreColor;
                }

                // value and blend are reused across fields, but each field is assigned only when
                // its own read succeeds, so a failed read never carries the previous field's
                // number over.
                int value = 0;
                if (ReadInt32(xmlInnerArea["Opacity"], ref value))
                {
                    PanelStyle.InnerAreaStyle.Opacity = value;
                }

                string backgroundImage = string.Empty;
                // An empty backgroundImage element still counts as present and passes an empty
                // path to SetBackgroundImage.
                if (ReadString(xmlInnerArea["backgroundImage"], ref backgroundImage))
                {
                    PanelStyle.InnerAreaStyle.SetBackgroundImage(backgroundImage);
                }

                Font font = null;
                if (ReadFont(xmlInnerArea["font"], ref font))
                {
                    PanelStyle.InnerAreaStyle.Font = font;
                }

                Color backColorGradient = Color.Blue;
                if (ReadColor(xmlInnerArea["backColorGradient"], ref backColorGradient))
                {
                    PanelStyle.InnerAreaStyle.BackColorGradient = backColorGradient;
                }

                if (ReadInt32(xmlInnerArea["backgroundGradientMode"], ref value))
                {
                    PanelStyle.InnerAreaStyle.BackgroundGradientMode = (BackgroundGradientMode)value;
                }

                if (ReadInt32(xmlInnerArea["backgroundImageDrawMode"], ref value))
                {
                    PanelStyle.InnerAreaStyle.BackgroundImageDrawMode = (BackgroundImageDrawMode)value;
                }

                float blend = 0f;
                if (ReadSingle(xmlInnerArea["blend"], ref blend))
                {
                    PanelStyle.InnerAreaStyle.Blend = blend;
                }

                if (ReadSingle(xmlInnerArea["blendGradient"], ref blend))
                {
                    PanelStyle.InnerAreaStyle.BlendGradient = blend;
                }

                return true;
            }
            catch
            {
            }
            return false;
        }

        private bool ReadWindowsTabTheme(XmlElement root)
        {
            try
            {
                if (root == null)
                {
                    return false;
                }
                XmlElement xmlWindowsTab = root["windowsTab"];
                if (xmlWindowsTab == null)
                {
                    return false;
                }

                // Each state is assigned only when ReadUIFormatStyle returns true; otherwise that
                // state keeps the panel style's existing value.
                UITabThemeStyle style = null;
                if (ReadUIFormatStyle(xmlWindowsTab["normal"], ref style))
                {
                    PanelStyle.TabStyle.Normal = style;
                }

                style = null;
                if (ReadUIFormatStyle(xmlWindowsTab["hot"], ref style))
                {
                    PanelStyle.TabStyle.Hot = style;
                }

                style = null;
                if (ReadUIFormatStyle(xmlWindowsTab["pressed"], ref style))
                {
                    PanelStyle.TabStyle.Pressed = style;
                }

                style = null;
                if (ReadUIFormatStyle(xmlWindowsTab["selected"], ref style))
                {
                    PanelStyle.TabStyle.Selected = style;
                }
                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Returns false for a missing element or text FromHtml cannot parse, leaving color
        /// unchanged. An empty element reads as Color.Empty.
        /// </summary>
        private bool ReadColor(XmlElement node, ref Color color)
        {
            try
            {
                if (node != null)
                {
                    color = ColorTranslator.FromHtml(node.InnerText);
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        private bool ReadBoolean(XmlElement node, ref bool value)
        {
            try
            {
                if (node != null)
                {
                    value = Convert.ToBoolean(node.InnerText);
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Unlike the other readers, an empty element counts as success and yields an empty string.
        /// </summary>
        private bool ReadString(XmlElement node, ref string str)
        {
            try
            {
                if (node == null)
                {
                    return false;
                }
                str = node.InnerText;
                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Missing fontFamily gives an empty family name and missing size gives 0. The Font
        /// constructor rejects a size of 0, so the method then returns false and the caller keeps
        /// its font. An unrecognised fontStyle falls back to Regular without failing the whole
        /// font.
        /// </summary>
        private bool ReadFont(XmlElement node, ref Font font)
        {
            try
            {
                if (node == null)
                {
                    return false;
                }
                XmlElement xmlFont = node["fontFamily"];
                string family = string.Empty;
                if (xmlFont != null)
                {
                    family = xmlFont.InnerText;
                }
                xmlFont = node["size"];
                float size = 0;
                if (xmlFont != null)
                {
                    size = Convert.ToSingle(xmlFont.InnerText);
                }

                xmlFont = node["fontStyle"];
                FontStyle style = FontStyle.Regular;
                if (xmlFont != null)
                {
                    try
                    {
                        style = (FontStyle)Enum.Parse(typeof(FontStyle), xmlFont.InnerText);
                    }
                    catch
                    {
                    }
                }
                font = new Font(family, size, style);
                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Non-numeric or out-of-range text makes Convert.ToInt32 throw, so the method returns
        /// false and leaves value unchanged.
        /// </summary>
        private bool ReadInt32(XmlElement node, ref int value)
        {
            try
            {
                if (node != null)
                {
                    value = Convert.ToInt32(node.InnerText);
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        private bool ReadSingle(XmlElement node, ref float value)
        {
            try
            {
                if (node != null)
                {
                    value = Convert.ToSingle(node.InnerText);
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Replaces value with a fresh tab style before reading, so fields whose elements are
        /// missing keep UITabThemeStyle defaults. A blend or blendGradient that is not a number
        /// throws, the method returns false, and the caller discards the partial object.
        /// </summary>
        private bool ReadUIFormatStyle(XmlElement node, ref UITabThemeStyle value)
        {
            try
            {
                if (node == null)
                {
                    return false;
                }
                value = new UITabThemeStyle();
                XmlElement xmlFont = node["fontFamily"];

                Color color = Color.Blue;
                if (ReadColor(node["backColor"], ref color))
                {
                    value.BackColor = color;
                }

                // color is reused: if backColorGradient is missing, ReadColor returns false and
                // the backColor value is not copied over.
                if (ReadColor(node["backColorGradient"], ref color))
                {
                    value.BackColorGradient = color;
                }

                xmlFont = node["blend"];
                if (xmlFont != null)
                {
                    value.Blend = Convert.ToSingle(xmlFont.InnerText);
                }

                xmlFont = node["blendGradient"];
                if (xmlFont != null)
                {
                    value.BlendGradient = Convert.ToSingle(xmlFont.InnerText);
                }

                Font font = null;
                if (ReadFont(node["font"], ref font))
                {
                    value.Font = font;
                }

                if (ReadColor(node["foreColor"], ref color))
                {
                    value.ForeColor = color;
                }
                return true;
            }
            catch
            {
            }
            return false;
        }
        #endregion

        /// <summary>
        /// 判读是否和指定的对象相等
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool Equals(IValueEquals obj)
        {
            // The exact-type check comes before the casts below, so obj as ThemeStyle is non-null
            // from there on, and an instance of a subclass never equals a plain ThemeStyle.
            if (obj == null)
            {
                return false;
            }

            if (GetType() != obj.GetType())
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Both styles go through ThemeEquals, so two null styles match. Name is then compared
            // with string.Equals, which is ordinal and case-sensitive.
            if (!ThemeEquals(m_dockPanel, (obj as ThemeStyle).m_dockPanel))
            {
                return false;

            }
            if (!ThemeEquals(m_ribbon, (obj as ThemeStyle).m_ribbon))
            {
                return false;
            }
            if (!string.Equals(this.Name, (obj as ThemeStyle).Name))
            {
                return false;
            }
            return true;
        }
    }
}
