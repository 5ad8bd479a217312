/*
 * Keeps the process-wide list of color schemes and the manager file that records where each
 * scheme's own file lives. The single instance is created on first access to Manager. Its
 * constructor loads the built-in defaults from an embedded resource, creates the scheme folders
 * and reads the manager file through FromXML. When that yields no schemes, it fills the list from
 * the defaults, writes any missing scheme files and rewrites the manager file. ToXML and FromXML
 * are the two halves of that file format: a header with version and count, then a data block with
 * one numbered element per scheme path. Most methods catch every exception and return a default
 * result instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using static SuperMap.Desktop.CommonToolkit;
namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 色带管理器
    /// </summary>
    internal class ColorSchemeManager
    {
        /// <summary>
        /// Working list, used for lookups by name and for saving; FromXML clears it and refills it.
        /// </summary>
        List<ColorScheme> m_colorSchemeList;
        /// <summary>
        /// Built-in schemes parsed from the embedded resource, filled in the constructor.
        /// </summary>
        List<ColorScheme> m_defaultSchemeList;
        /// <summary>
        /// ToXML writes this into the manager file's header; FromXML does not change it.
        /// </summary>
        uint m_version;

        /// <summary>
        /// Absolute path of the manager file, built from the application base directory and a
        /// resource string.
        /// </summary>
        internal static string m_colorSchemeManagerFilePath = AppDomain.CurrentDomain.BaseDirectory + Properties.ControlsResources.String_ColorSchemeManagerFilePath;
        private static ColorSchemeManager m_colorSchemeManager = null;

        #region IXMLSerializable 成员

        /// <summary>
        /// 获得色带管理器中色带列表
        /// </summary>
        public List<ColorScheme> ColorSchemeList
        {
            get { return m_colorSchemeList; }
            set{ m_colorSchemeList = value; }
        }

        /// <summary>
        /// 色带列表
        /// </summary>
        public List<ColorScheme> DefaultColorSchemeList
        {
            get { return m_defaultSchemeList; }
            set { m_defaultSchemeList = value; }
        }
        /// <summary>
        /// 获取或获取版本号
        /// </summary>
        public uint Version
        {
            get { return m_version; }
            set { this.m_version = value; }
        }

        #endregion

        /// <summary>
        /// 颜色管理器
        /// </summary>
        static public ColorSchemeManager Manager
        {
            get
            {
                // Created lazily, so the constructor's disk reads and writes happen on the first
                // read of Manager.
                if (m_colorSchemeManager == null)
                {
                    m_colorSchemeManager = new ColorSchemeManager();
                }
                return m_colorSchemeManager;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        private ColorSchemeManager()
        {
            // Any failure below is swallowed, leaving the lists in whatever state they had
            // reached, for example defaults loaded but no saved schemes.
            try
            {
                // Initial version that ToXML writes into the header.
                m_version = 60000;//初始化版本号

                m_colorSchemeList = new List<ColorScheme>();
                m_defaultSchemeList = new List<ColorScheme>();

                // 初始化默认色带列表
                IntializeDefaultColorSchemes(m_defaultSchemeList);

                // 初始化不存在目录
                string strBasePath = AppDomain.CurrentDomain.BaseDirectory + Properties.ControlsResources.String_ColorSchemeBasicDirectory;
                string strCustomPath = AppDomain.CurrentDomain.BaseDirectory + Properties.ControlsResources.String_ColorSchemeCustomDirectory;
                // CreateDirectory leaves an existing directory untouched, so both calls make sure
                // the basic and custom scheme folders exist before any scheme file is written.
                if (!File.Exists(strBasePath))
                {
                    Directory.CreateDirectory(strBasePath);
                }
                if (!File.Exists(strCustomPath))
                {
                    Directory.CreateDirectory(strCustomPath);
                }
                // 读取色带配置文件
                if (File.Exists(m_colorSchemeManagerFilePath))
                {
                    // The manager file is read as UTF-8; FromXML rebuilds the working list from
                    // the scheme files it points to.
                    this.FromXML(File.ReadAllText(m_colorSchemeManagerFilePath, Encoding.UTF8));
                }

                // 重新加载默认的色带，并写入到默认文件中
                if (m_colorSchemeList.Count == 0)
                {
                    // Reached when there was no manager file or none of its entries loaded; the
                    // defaults become the working list.
                    IntializeDefaultColorSchemes(m_colorSchemeList);
                    ColorScheme colorScheme = null;
                    for (int i = 0; i < m_colorSchemeList.Count; ++i)
                    {
                        colorScheme = m_colorSchemeList[i];
                        // Existing scheme files are kept; only missing ones are written from the
                        // built-in definitions.
                        if (!File.Exists(colorScheme.FilePath))
                        {
                            XmlWrap.WriteToXmlFile(colorScheme.ToXML(), colorScheme.FilePath);
                        }
                    }
                    // Rewrites the manager file so that the next load finds these default paths.
                    XmlWrap.WriteToXmlFile(this.ToXML(m_colorSchemeList), m_colorSchemeManagerFilePath);
                }
                
            }
            catch
            {
            }

        }

        #region ColorSchemeManagerChanged事件
        /// <summary>
        /// Static, so handlers are tied to the type rather than to the instance and stay attached
        /// until removed.
        /// </summary>
        internal static event EventHandler ColorSchemeManagerChanged;

        /// <summary>
        /// Clear, Add and AddRange neither raise the event nor save the manager file; listeners are
        /// notified only when this method is called.
        /// </summary>
        internal void ActiveColorSchemeManagerChangedEvent()
        {
            if (ColorSchemeManagerChanged != null)
            {
                ColorSchemeManagerChanged(this, new EventArgs());
            }
        }
        #endregion




        /// <summary>
        /// 清空
        /// </summary>
        public void Clear()
        {
            try
            {
                // Changes only the in-memory list; the manager file on disk keeps its entries
                // until it is rewritten.
                m_colorSchemeList.Clear();
            }
            catch
            {
            }

        }

        /// <summary>
        /// 增加一个色带
        /// </summary>
        /// <param name="colorScheme"></param>
        public void Add(ColorScheme colorScheme)
        {
            try
            {
                m_colorSchemeList.Add(colorScheme);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 增加一组色带
        /// </summary>
        /// <param name="colorSchemes"></param>
        public void AddRange(List<ColorScheme> colorSchemes)
        {
            try
            {
                // A null argument makes AddRange throw; the exception is swallowed and the list
                // stays unchanged.
                m_colorSchemeList.AddRange(colorSchemes);
            }
            catch
            {
            }

            
        }

        /// <summary>
        /// colorSchemeManager 反序列
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public bool FromXML(string xml)
        {

            // The list is emptied before parsing, so malformed XML leaves it empty or holding only
            // the schemes loaded before the failure.
            m_colorSchemeList.Clear();
            

            bool result = false;
            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the XML are not
                // fetched.
                xmlDocument.XmlResolver = null;
                xmlDocument.LoadXml(xml);

                #region 版本
                XmlElement rootElement = xmlDocument[_ColorSchemeManagerTags.g_ColorSchemeManager];
                XmlElement headElement = rootElement[_ColorSchemeManagerTags.g_FileHeader];
                XmlElement versionElement = headElement[_ColorSchemeManagerTags.g_Version];
                #endregion

                #region 数量
                XmlElement colorSchemeCountElement = headElement[_ColorSchemeManagerTags.g_ColorSchemeCount];
                // The header count, not the number of elements present, drives the loop; a
                // non-numeric or negative value makes Parse throw, and the load returns false.
                uint count = uint.Parse(colorSchemeCountElement.InnerText);
                #endregion

                #region 获得指向数据块的节点指针
                XmlElement dataBlockElement = rootElement[_ColorSchemeManagerTags.g_DataBlock];
                #endregion

                #region 读入色带路径，根据路径加载色带
                //从指定的路径读入色带
                for (uint i = 0; i < count; i++)
                {
                    // Entries are named by the scheme tag followed by the zero-based position,
                    // such as the tag plus "0" and then "1". A missing element makes InnerText
                    // throw and stops the loop, keeping the schemes already added.
                    string colorSchemeItemName = _ColorSchemeTags.g_ColorScheme + i.ToString();
                    string fileName = dataBlockElement[colorSchemeItemName].InnerText;
                    ColorScheme colorScheme = null;
                    bool fromXmlResult = false;

                    // The stored path goes through PathWrap.GetFullPathName before the existence
                    // check, and the scheme keeps the resulting path.
                    fileName = PathWrap.GetFullPathName(fileName);

                    if (File.Exists(fileName))
                    {
                        colorScheme = new ColorScheme();
                        fromXmlResult = colorScheme.FromXML(File.ReadAllText(fileName, Encoding.UTF8));
                        colorScheme.FilePath = fileName; // 记录色带的路径
                    }
                    // Missing files, and schemes whose FromXML returns false, are skipped without
                    // error.
                    if (fromXmlResult)
                    {
                        m_colorSchemeList.Add(colorScheme);
                    }

                }
                // True only if at least one scheme loaded, so a file with zero entries also
                // returns false.
                result = m_colorSchemeList.Count > 0;
                #endregion
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// 将色带列表序列化为色带管理器的 XML
        /// </summary>
        /// <param name="colorSchemeList"></param>
        /// <returns></returns>
        public string ToXML(List<ColorScheme> colorSchemeList)
        {
            // Stays empty if building the document throws.
            string xmlData = string.Empty;
            try
            {
                string SchemeXMlData = string.Empty;

                string headString = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>\r\n";

                XmlDocument xmlDoc = new XmlDocument();
                XmlElement rootElement = xmlDoc.CreateElement(_ColorSchemeManagerTags.g_ColorSchemeManager);
                xmlDoc.AppendChild(rootElement);

                //总标志头
                XmlElement headElement = xmlDoc.CreateElement(_ColorSchemeManagerTags.g_FileHeader);
                rootElement.AppendChild(headElement);

                //文件版本
                XmlElement versionElement = xmlDoc.CreateElement(_ColorSchemeManagerTags.g_Version);
                versionElement.InnerXml = this.m_version.ToString();
                headElement.AppendChild(versionElement);

                //色带个数
                XmlElement colorSchemeCountElement = xmlDoc.CreateElement(_ColorSchemeManagerTags.g_ColorSchemeCount);
                // The count comes from the list passed in, which may differ from the working list.
                colorSchemeCountElement.InnerXml = colorSchemeList.Count.ToString();
                headElement.AppendChild(colorSchemeCountElement);

                //数据标志头
                XmlElement dataBlockElement = xmlDoc.CreateElement(_ColorSchemeManagerTags.g_DataBlock);
                rootElement.AppendChild(dataBlockElement);

                //写入节点
                string fileName = null;
                for (int i = 0; i < colorSchemeList.Count; i++)
                {
                    fileName = colorSchemeList[i].FilePath;
                    XmlElement schemeElement =
                        xmlDoc.CreateElement(_ColorSchemeTags.g_ColorScheme + i.ToString());
                    // Only the path is stored here; each scheme's content lives in its own file,
                    // written separately.
                    schemeElement.InnerText = fileName;
                    dataBlockElement.AppendChild(schemeElement);
                }
                // headString already ends with a line break, so this format puts a blank line
                // between the declaration and the root element.
                xmlData = string.Format("{0}\r\n{1}", headString, xmlDoc.InnerXml);
            }
            catch
            {

            }
            return xmlData;
        }

        /// <summary>
        /// 判断当前的色带是否已经存在于内存中
        /// </summary>
        /// <param name="colorScheme"></param>
        /// <returns></returns>
        public bool ContainsColorScheme(ColorScheme colorScheme)
        {
            bool result = false;
            try
            {
                // Reads the saved manager file, not the in-memory list, so schemes added since the
                // last save are not found.
                string xml = File.ReadAllText(m_colorSchemeManagerFilePath);
                // A plain substring test: a path that appears inside a longer stored path also
                // counts as present. A missing manager file or a null FilePath throws, and the
                // result is false.
                if (xml.Contains(colorScheme.FilePath))
                {
                    result = true;
                }
            }
            catch
            {
            }
            return result;

       }

        /// <summary>
        /// 初始化默认的色带系统自动的加上系统配置文件夹下的路径
        /// </summary>
        /// <returns></returns>
        public List<ColorScheme> IntializeDefaultColorSchemes(List<ColorScheme> schemeList)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // The default definitions come from an embedded resource string whose root holds
                // one element per scheme.
                xmlDoc.LoadXml(Properties.ControlsResources.String_DefaultColorScheme);

                XmlElement document = xmlDoc[_ColorSchemeManagerTags.g_DefaultColorScheme];

                ColorScheme colorScheme;
                // Any exception, such as a child node that is not an element, ends the loop and
                // keeps the schemes already added to schemeList.
                foreach (XmlElement element in document.ChildNodes)
                {
                    colorScheme = new ColorScheme();
                    colorScheme.FromXML(element.OuterXml);
                    // The target path is the basic scheme folder plus the scheme name and the
                    // resource file extension, so two defaults with the same name share one file.
                    colorScheme.FilePath = AppDomain.CurrentDomain.BaseDirectory + Properties.ControlsResources.String_ColorSchemeBasicDirectory
                            + colorScheme.Name + Properties.ControlsResources.String_ColorSchemeFileExtension;
                    schemeList.Add(colorScheme);
                }
            }
            catch
            {
            }

            // Returns the default list whatever list was filled, so when called with
            // m_colorSchemeList the result is not the list that changed.
            return m_defaultSchemeList;
        }

        /// <summary>
        /// 返回名称对应的色带索引值
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public int GetColorSchemeIndexByName(string name)
        {
            int result = -1;
            try
            {
                // Trims the argument but compares it case-sensitively with the stored names and
                // returns the first match; -1 means no match or a null name.
                string schemeName = name.Trim();
                for (int i = 0; i < m_colorSchemeList.Count; i++)
                {
                    if (m_colorSchemeList[i].Name.Equals(schemeName))
                    {
                        result = i;
                        break;
                    }
                }
            }
            catch (Exception exception)
            {
                // Only the stack trace is logged, and the method still returns -1.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return result;
        }
    }
}
