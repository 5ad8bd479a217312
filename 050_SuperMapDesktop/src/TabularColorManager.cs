/*
 * Keeps the table view's colors in static fields shared across the application: back and fore
 * colors for system and normal fields, the grid background, the selected-cell color and a
 * selected-cell opacity. The color getters load lazily. When a field's ARGB value is 0, as it is
 * for the default Color.Empty, the getter calls InitialGetDefaultColor. That method reads every
 * value from TabularColor.xml and falls back to system colors for each missing element, for a
 * missing file, or on any failure. SaveDefaultColor writes the current values back to the same
 * file in the layout the loader expects.
 */
using System;
using SuperMap.UI;
using SuperMap.Desktop;
using System.IO;
using System.Xml;
using System.Drawing;
using static SuperMap.Desktop.CommonToolkit;

namespace SuperMap.Desktop
{
    internal class TabularColorManager
    {
        #region 字段
        //系统字段的背景色
        private static Color m_systemFieldBackColor;

        //系统字段的前景色
        private static Color m_systemFieldForeColor;

        //常规字段的背景色
        private static Color m_normalBackColor;

        //常规字段的前景色
        private static Color m_normalForeColor;

        //表格背景色
        private static Color m_backGroupColor;

        //被选中的单元格的颜色
        private static Color m_selectedCellColor;

        //被选中的单元格的透明度
        private static int m_selectedCellOpacity;

        #endregion

        #region 属性

        /// <summary>
        /// 系统字段的背景色
        /// </summary>
        public static Color SystemFieldBackColor
        {
            get
            {
                // ARGB 0 means both Color.Empty and fully transparent black, so a transparent
                // black assigned through the setter is also treated as not loaded. The reload sets
                // all seven fields, so it replaces any values assigned earlier through any setter
                // with file or default values.
                if (m_systemFieldBackColor.ToArgb() == 0)
                {
                    InitialGetDefaultColor();
                }
                return m_systemFieldBackColor;
            }
            set
            {
                // Setting a color does not write it anywhere; SaveDefaultColor has to run for the
                // value to reach the file.
                m_systemFieldBackColor = value;
            }
        }

        /// <summary>
        /// 系统字段的前景色
        /// </summary>
        public static Color SystemFieldForeColor
        {
            get
            {
                if (m_systemFieldForeColor.ToArgb() == 0)
                {
                    InitialGetDefaultColor();
                }
                return m_systemFieldForeColor;
            }
            set
            {
                m_systemFieldForeColor = value;
            }
        }

        /// <summary>
        /// 常规字段的背景色
        /// </summary>
        public static Color NormalBackColor
        {
            get
            {
                if (m_normalBackColor.ToArgb() == 0)
                {
                    InitialGetDefaultColor();
                }
                return m_normalBackColor;
            }
            set
            {
                m_normalBackColor = value;
            }
        }

        /// <summary>
        /// 常规字段的前景色
        /// </summary>
        public static Color NormalForeColor
        {
            get
            {
                if (m_normalForeColor.ToArgb() == 0)
                {
                    InitialGetDefaultColor();
                }
                return m_normalForeColor;
            }
            set
            {
                m_normalForeColor = value;
            }
        }

        /// <summary>
        /// 表格背景
        /// </summary>
        public static Color BackGroupColor
        {
            get
            {
                if (m_backGroupColor.ToArgb() == 0)
                {
                    InitialGetDefaultColor();
                }
                return m_backGroupColor;
            }
            set
            {
                m_backGroupColor = value;
            }
        }

        /// <summary>
        /// 被选中的单元格的颜色
        /// </summary>
        public static Color SelectedCellColor
        {
            get
            {
                if (m_selectedCellColor.ToArgb() == 0)
                {
                    InitialGetDefaultColor();
                }
                return m_selectedCellColor;
            }
            set
            {
                m_selectedCellColor = value;
            }
        }

        /// <summary>
        /// 被选中的单元格透明度
        /// </summary>
        public static int SelectedCellOpacity
        {
            // Unlike the color getters, this one never triggers loading. It returns 0 until
            // InitialGetDefaultColor has run, either directly or through a color getter.
            get
            {
                return m_selectedCellOpacity;
            }
            set
            {
                m_selectedCellOpacity = value;
            }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 读取表格的默认颜色设置。
        /// </summary>
        public static void InitialGetDefaultColor()
        {
            try
            {
                //添加生成的半透明颜色文件
                string defaultStylePath = PathWrap.GetFullPathName(@"..\Templates\Tabular\TabularColor\TabularColor.xml");
                // PathWrap.GetFullPathName resolves the relative path, which names the same folder
                // and file that SaveDefaultColor writes.
                if (File.Exists(defaultStylePath))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    // With no resolver set, loading does not fetch external DTDs or entities that
                    // the file references.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(defaultStylePath);

                    #region 统一背景色

                    // ChildNodes[1] is the second top-level node. In files written by
                    // SaveDefaultColor that is the style element, because the XML declaration is
                    // node 0. Each element's text is a decimal Int32 ARGB value; for example, "-1"
                    // becomes opaque white. A missing element falls back to a system color for
                    // that one value only.
                    XmlElement backColor = xmlDoc.ChildNodes[1]["SystemFieldBackColor"];
                    if (backColor != null)
                    {
                        string systemFieldBackColor = backColor.InnerText;//结果
                        // Convert.ToInt32 throws FormatException on non-numeric text. That sends
                        // control to the catch block, which resets every value, including ones
                        // already read.
                        m_systemFieldBackColor = Color.FromArgb(Convert.ToInt32(systemFieldBackColor));
                    }
                    else
                    {
                        m_systemFieldBackColor = SystemColors.Control;
                    }
                    #endregion

                    #region 统一前景色
                    XmlElement foreColor = xmlDoc.ChildNodes[1]["SystemFieldForeColor"];
                    if (foreColor != null)
                    {
                        string systemFieldForeColor = foreColor.InnerText;//结果
                        m_systemFieldForeColor = Color.FromArgb(Convert.ToInt32(systemFieldForeColor));
                    }
                    else
                    {
                        m_systemFieldForeColor = SystemColors.GrayText;
                    }
                    #endregion

                    #region 常规前景色
                    // The element names spell Nomal and Selectcell exactly as SaveDefaultColor
                    // writes them. Renaming either side alone makes the load fall back to
                    // defaults.
                    XmlElement nomalForeColor = xmlDoc.ChildNodes[1]["NomalForeColor"];
                    if (nomalForeColor != null)
                    {
                        string normalFieldForeColor = nomalForeColor.InnerText;//结果
                        m_normalForeColor = Color.FromArgb(Convert.ToInt32(normalFieldForeColor));
                    }
                    else
                    {
                        m_normalForeColor = SystemColors.WindowText;
                    }
                    #endregion

                    #region 常规背景色

                    XmlElement nomalBackColor = xmlDoc.ChildNodes[1]["NomalBackColor"];
                    if (nomalBackColor != null)
                    {
                        string normalFieldBackColor = nomalBackColor.InnerText;//结果
                        m_normalBackColor = Color.FromArgb(Convert.ToInt32(normalFieldBackColor));
                    }
                    else
                    {
                        m_normalBackColor = SystemColors.Window;
                    }
                    #endregion

                    #region 单元格选中颜色

                    XmlElement selectcellColor = xmlDoc.ChildNodes[1]["SelectcellColor"];
                    if (selectcellColor != null)
                    {
                        string tabularCellSelectColor = selectcellColor.InnerText;//结果
                        m_selectedCellColor = Color.FromArgb(Convert.ToInt32(tabularCellSelectColor));

                    }
                    else
                    {
                        // An alpha of 75 out of 255 over the system highlight color gives a
                        // translucent selection fill.
                        m_selectedCellColor = Color.FromArgb(75, Color.FromKnownColor(KnownColor.Highlight));
                    }
                    #endregion

                    #region 单元格透明度
                    XmlElement selectCellOpacity = xmlDoc.ChildNodes[1]["SelectCellOpacity"];
                    if (selectCellOpacity != null)
                    {
                        string opacity = selectCellOpacity.InnerText;
                        m_selectedCellOpacity = Convert.ToInt32(opacity);
                    }
                    else
                    {
                        m_selectedCellOpacity = 75;
                    }
                    #endregion

                    #region 表格背景色

                    XmlElement backGroupcolor = xmlDoc.ChildNodes[1]["BackGroupColor"];

                    if (backGroupcolor != null)
                    {
                        string BGColor = backGroupcolor.InnerText;
                        m_backGroupColor = Color.FromArgb(Convert.ToInt32(BGColor));
                    }
                    else
                    {
                        m_backGroupColor = SystemColors.Control;
                    }
                    #endregion

                }
                else
                {
                    // With no file, every value gets the same system defaults used for missing
                    // elements, and the opacity is 75.
                    m_systemFieldBackColor = SystemColors.Control;
                    m_systemFieldForeColor = SystemColors.GrayText;
                    m_normalBackColor = SystemColors.Window;
                    m_normalForeColor = SystemColors.WindowText;
                    m_backGroupColor = SystemColors.Control;
                    m_selectedCellOpacity = 75;

                    m_selectedCellColor = Color.FromArgb(75, Color.FromKnownColor(KnownColor.Highlight));
                }
            }
            catch
            {
                // Reached on any exception, such as unparsable numeric text. The defaults match
                // the no-file branch except for opacity, which is 50 here rather than 75.
                m_systemFieldBackColor = SystemColors.Control;
                m_systemFieldForeColor = SystemColors.GrayText;
                m_normalBackColor = SystemColors.Window;
                m_normalForeColor = SystemColors.WindowText;
                m_backGroupColor = SystemColors.Control;
                m_selectedCellOpacity = 50;

                m_selectedCellColor = Color.FromArgb(75, Color.FromKnownColor(KnownColor.Highlight));
            }

        }

        public static void SaveDefaultColor()
        {
            try
            {
                string fileWorkspaceFolder = PathWrap.GetFullPathName(@"..\Templates\Tabular\TabularColor");
                if (!Directory.Exists(fileWorkspaceFolder))
                {
                    Directory.CreateDirectory(fileWorkspaceFolder);
                }
                string fileWorkspaceInfo = fileWorkspaceFolder + @"\TabularColor.xml";
                // The old file is deleted first, so the new file is built from scratch rather than
                // merged with elements already on disk.
                if (File.Exists(fileWorkspaceInfo))
                {
                    File.Delete(fileWorkspaceInfo);
                }
                XmlDocument xmlWorkspaceInfo = new XmlDocument();
                XmlNode xmlNode = xmlWorkspaceInfo.CreateNode(XmlNodeType.XmlDeclaration, "", "");
                // Appends a GB2312 encoding to the declaration text, so the saved file declares
                // that encoding. The declaration becomes node 0 and the style root becomes node 1,
                // the position InitialGetDefaultColor reads.
                xmlNode.InnerText += " encoding=\"GB2312\"";
                xmlWorkspaceInfo.AppendChild(xmlNode);
                XmlElement xmlStyle = xmlWorkspaceInfo.CreateElement("style");

                // Each value is read through its getter, so reading a color whose field is still 0
                // first loads the file. What gets written is the current value, not necessarily a
                // default.
                XmlElement systemFieldBackColor = xmlWorkspaceInfo.CreateElement("SystemFieldBackColor");
                // ToArgb produces a signed decimal, for example -1 for opaque white. Loading turns
                // it back with Color.FromArgb, which gives a plain ARGB color, so a saved
                // SystemColors value no longer follows later system theme changes.
                systemFieldBackColor.InnerText = SystemFieldBackColor.ToArgb().ToString();

                XmlElement systemFieldForeColor = xmlWorkspaceInfo.CreateElement("SystemFieldForeColor");
                systemFieldForeColor.InnerText = SystemFieldForeColor.ToArgb().ToString();

                XmlElement normalForeColor = xmlWorkspaceInfo.CreateElement("NomalForeColor");
                normalForeColor.InnerText = NormalForeColor.ToArgb().ToString();

                XmlElement normalBackColor = xmlWorkspaceInfo.CreateElement("NomalBackColor");
                normalBackColor.InnerText = NormalBackColor.ToArgb().ToString();

                XmlElement backGroupColor = xmlWorkspaceInfo.CreateElement("BackGroupColor");
                backGroupColor.InnerText = BackGroupColor.ToArgb().ToString();

                XmlElement selectCellColor = xmlWorkspaceInfo.CreateElement("SelectcellColor");
                selectCellColor.InnerText = SelectedCellColor.ToArgb().ToString();

                XmlElement selectCellOpacity = xmlWorkspaceInfo.CreateElement("SelectCellOpacity");
                selectCellOpacity.InnerText = SelectedCellOpacity.ToString();

                xmlStyle.AppendChild(systemFieldBackColor);
                xmlStyle.AppendChild(systemFieldForeColor);
                xmlStyle.AppendChild(normalForeColor);
                xmlStyle.AppendChild(normalBackColor);
                xmlStyle.AppendChild(backGroupColor);

                xmlStyle.AppendChild(selectCellColor);
                xmlStyle.AppendChild(selectCellOpacity);


                xmlWorkspaceInfo.AppendChild(xmlStyle);
                xmlWorkspaceInfo.Save(fileWorkspaceInfo);
            }
            catch (Exception ex)
            {
                // Failures are only logged, with their stack trace, through the application
                // output; the caller is not told that the save failed.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion
    }
}
