/*
 * Holds the metadata for a plugin upload and converts it to and from a flat XML document whose
 * root element is "uploadDate". ToXml writes one child element per field, and FromXml reads the
 * same element names back into the properties, so text produced by one can be fed to the other.
 * Most setters raise PropertyChanged so a bound view can follow edits, but several fields are
 * changed without any notification. Both conversions catch every exception, log it and carry on,
 * so a failure leaves a partly filled object or an empty string rather than an error.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.ComponentModel;

namespace PluginsManager
{
    public class UploadData : INotifyPropertyChanged
    {
        /// <summary>
        /// Written and read as the "updateid" element; FromXml parses into this field directly, so
        /// loading it raises no notification.
        /// </summary>
        int m_updatePluginID = 0;
        /// <summary>
        /// 上传插件
        /// </summary>
        public UploadData()
        {
            // Every string field except m_updateContent starts non-null, so ToXml can call
            // ToString on each of them on a fresh instance. The catalog, version and keyword
            // defaults remain in place unless FromXml finds non-empty text for them.
            m_pluginName = string.Empty;
            m_pluginCaption = string.Empty;
            m_description = string.Empty;
            m_detail = string.Empty;
            m_userID = string.Empty;
            m_catalogID = "2";
            m_fileName = string.Empty;
            m_logoPath = string.Empty;
            m_previewPicturePaths = new List<string>();
            m_size = 0;
            m_version = "1.0.0.0";
            m_keyWords = "SuperMap;";
            m_updatePluginID = 0;
        }

        /// <summary>
        /// Unlike most properties here, setting this raises no PropertyChanged.
        /// </summary>
        public int UpdatePluginID
        {
            get { return m_updatePluginID; }
            set { m_updatePluginID = value; }
        }

        public event PropertyChangedEventHandler PropertyChanged = null;

        /// <summary>
        /// Raises PropertyChanged with the given name only when a handler is attached, so setters
        /// stay cheap while nothing is bound.
        /// </summary>
        protected void Notify(string PropName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(PropName));
        }

        PluginType m_pluginType;

        /// <summary>
        /// 插件类型
        /// </summary>
        public PluginType PluginType
        {
            get { return m_pluginType; }
            set
            {
                m_pluginType = value;
                Notify("PluginType");
            }
        }

        string m_pluginName;
        /// <summary>
        /// 名称
        /// </summary>
        public string PluginName
        {
            get { return m_pluginName; }
            set { m_pluginName = value; }
        }

        string m_pluginCaption;
        /// <summary>
        /// 标题
        /// </summary>
        public string PluginCaption
        {
            get { return m_pluginCaption; }
            set
            {
                m_pluginCaption = value;
                Notify("PluginCaption");
            }
        }

        string m_description;
        /// <summary>
        /// 简介
        /// </summary>
        public string Description
        {
            get { return m_description; }
            set
            {
                m_description = value;
                Notify("Description");
            }
        }

        string m_detail;
        /// <summary>
        /// 详细
        /// </summary>
        public string Detail
        {
            get { return m_detail; }
            set
            {
                m_detail = value;
                Notify("Detail");
            }
        }

        string m_version;
        /// <summary>
        /// 版本
        /// </summary>
        public string Version
        {
            get { return m_version; }
            set
            {
                m_version = value;
                Notify("Version");
            }
        }

        string m_userID;
        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserID
        {
            get { return m_userID; }
            set { m_userID = value; }
        }

        string m_catalogID;
        /// <summary>
        /// 分类
        /// </summary>
        public string CatalogID
        {
            get { return m_catalogID; }
            set { m_catalogID = value; }
        }

        string m_fileName;
        /// <summary>
        /// 文件名称
        /// </summary>
        public string FileName
        {
            get { return m_fileName; }
            set { m_fileName = value; }
        }

        string m_logoPath;
        /// <summary>
        /// logo路径
        /// </summary>
        public string LogoPath
        {
            get { return m_logoPath; }
            set
            {
                m_logoPath = value;
                Notify("LogoPath");
            }
        }

        /// <summary>
        /// The setter swaps the whole list and notifies, while FromXml clears and refills the
        /// current list in place without notifying. Any outside holder of the same list therefore
        /// sees those edits.
        /// </summary>
        List<string> m_previewPicturePaths;
        /// <summary>
        /// 预览图路径
        /// </summary>
        public List<string> PreviewPicturePaths
        {
            get { return m_previewPicturePaths; }
            set
            {
                m_previewPicturePaths = value;
                Notify("PreviewPicturePaths");
            }
        }

        /// <summary>
        /// Written with ToString and read with double.TryParse, so the text format follows the
        /// current culture on both sides.
        /// </summary>
        double m_size;
        /// <summary>
        /// 大小
        /// </summary>
        public double Size
        {
            get { return m_size; }
            set { m_size = value; }
        }

        string m_keyWords;
        /// <summary>
        /// 关键词
        /// </summary>
        public string KeyWords
        {
            get { return m_keyWords; }
            set
            {
                m_keyWords = value;
                Notify("KeyWords");
            }
        }

        /// <summary>
        /// Starts as null and is neither written by ToXml nor read by FromXml, so it does not
        /// survive a round trip through XML.
        /// </summary>
        string m_updateContent;
        /// <summary>
        /// 更新内容
        /// </summary>
        public string UpdateContent
        {
            get { return m_updateContent; }
            set
            {
                m_updateContent = value;
                Notify("UpdateContent");
            }
        }

        /// <summary>
        /// 从xml中初始化
        /// </summary>
        /// <param name="xmlContent"></param>
        /// <returns></returns>
        public void FromXml(string xmlContent)
        {
            try
            {
                XmlDocument m_doc = new XmlDocument();
                // With no resolver, the document does not fetch external DTDs or entities while
                // the text is parsed.
                m_doc.XmlResolver = null;
                // Malformed text throws here, before any property is assigned, and the catch below
                // only logs it.
                m_doc.InnerXml = xmlContent;

                // ToXml emits no XML declaration, so the first child of its output is the
                // "uploadDate" element.
                XmlNode m_uploadDate = m_doc.ChildNodes[0];

                // The indexer returns the first child element with this name, or null. A missing
                // element leaves the current value untouched, and these first four fields accept
                // empty text.
                XmlNode m_xmlNode = m_uploadDate["pluginName"];
                if (m_xmlNode != null)
                    PluginName = m_xmlNode.InnerText;

                m_xmlNode = m_uploadDate["pluginCaption"];
                if (m_xmlNode != null)
                    PluginCaption = m_xmlNode.InnerText;

                m_xmlNode = m_uploadDate["description"];
                if (m_xmlNode != null)
                    Description = m_xmlNode.InnerText;

                m_xmlNode = m_uploadDate["detail"];
                if (m_xmlNode != null)
                    Detail = m_xmlNode.InnerText;

                // From here on, an element with empty text is treated like a missing one, so an
                // empty userID keeps the existing value instead of clearing it.
                m_xmlNode = m_uploadDate["userID"];
                if (m_xmlNode != null && m_xmlNode.InnerText.Length > 0)
                    UserID = m_xmlNode.InnerText;

                m_xmlNode = m_uploadDate["catalogID"];
                if (m_xmlNode != null && m_xmlNode.InnerText.Length > 0)
                    CatalogID = m_xmlNode.InnerText;

                m_xmlNode = m_uploadDate["fileName"];
                if (m_xmlNode != null && m_xmlNode.InnerText.Length > 0)
                    FileName = m_xmlNode.InnerText;

                m_xmlNode = m_uploadDate["logoPath"];
                if (m_xmlNode != null && m_xmlNode.InnerText.Length > 0)
                    LogoPath = m_xmlNode.InnerText;

                m_xmlNode = m_uploadDate["previewPictures"];
                // The text written by ToXml ends every path with a semicolon, so empty entries
                // are dropped when splitting. For example, "a.png;b.png;" becomes "a.png" and
                // "b.png". The entries take the place of the paths already in the list.
                if (m_xmlNode != null && m_xmlNode.InnerText.Length > 0)
                {
                    PreviewPicturePaths.Clear();
                    PreviewPicturePaths.AddRange(m_xmlNode.InnerText.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
                }

                m_xmlNode = m_uploadDate["size"];
                if (m_xmlNode != null && m_xmlNode.InnerText.Length > 0)
                    double.TryParse(m_xmlNode.InnerText, out m_size);

                m_xmlNode = m_uploadDate["version"];
                if (m_xmlNode != null && m_xmlNode.InnerText.Length > 0)
                    Version = m_xmlNode.InnerText;

                m_xmlNode = m_uploadDate["keyword"];
                if (m_xmlNode != null && m_xmlNode.InnerText.Length > 0)
                    KeyWords = m_xmlNode.InnerText;

                m_xmlNode = m_uploadDate["plugintype"];
                if (m_xmlNode != null && m_xmlNode.InnerText.Length > 0)
                    PluginType = (PluginType)Enum.Parse(typeof(PluginType), m_xmlNode.InnerText.Trim());

                m_xmlNode = m_uploadDate["updateid"];
                if (m_xmlNode != null && m_xmlNode.InnerText.Length > 0)
                    int.TryParse(m_xmlNode.InnerText, out m_updatePluginID);
            }
            catch (Exception ex)
            {
                // Swallowing the exception means callers cannot tell a failed load from a
                // successful one.
                _Toolkit.OutputLog(ex);
            }
        }

        /// <summary>
        /// 转换为xml
        /// </summary>
        /// <returns></returns>
        public string ToXml()
        {
            // Stays empty if anything below throws, so an empty return means the conversion
            // failed.
            String xml = string.Empty;
            try
            {
                XmlDocument m_doc = new XmlDocument();
                XmlNode m_uploadDate = m_doc.AppendChild(m_doc.CreateElement("uploadDate"));

                XmlElement m_pluginName = m_doc.CreateElement("pluginName");
                // A null value throws NullReferenceException here, and ToXml then returns an empty
                // string.
                m_pluginName.InnerText = PluginName.ToString();
                m_uploadDate.AppendChild(m_pluginName);

                XmlElement m_pluginCaption = m_doc.CreateElement("pluginCaption");
                m_pluginCaption.InnerText = PluginCaption.ToString();
                m_uploadDate.AppendChild(m_pluginCaption);

                XmlElement m_description = m_doc.CreateElement("description");
                m_description.InnerText = Description.ToString();
                m_uploadDate.AppendChild(m_description);

                XmlElement m_detail = m_doc.CreateElement("detail");
                m_detail.InnerText = Detail.ToString();
                m_uploadDate.AppendChild(m_detail);

                XmlElement m_userID = m_doc.CreateElement("userID");
                m_userID.InnerText = UserID.ToString();
                m_uploadDate.AppendChild(m_userID);

                XmlElement m_catalogID = m_doc.CreateElement("catalogID");
                m_catalogID.InnerText = CatalogID.ToString();
                m_uploadDate.AppendChild(m_catalogID);

                XmlElement m_fileName = m_doc.CreateElement("fileName");
                m_fileName.InnerText = FileName;
                m_uploadDate.AppendChild(m_fileName);

                XmlElement m_logoPath = m_doc.CreateElement("logoPath");
                m_logoPath.InnerText = LogoPath;
                m_uploadDate.AppendChild(m_logoPath);

                XmlElement m_previewPictures = m_doc.CreateElement("previewPictures");
                StringBuilder xml_sb_Picture = new StringBuilder();
                // Appends a semicolon after each path, so ["a.png", "b.png"] becomes
                // "a.png;b.png;" and an empty list becomes "". FromXml treats empty text as
                // absent, so an empty list leaves the previous paths in place when the text is
                // loaded again.
                foreach (string picturePath in PreviewPicturePaths)
                {
                    xml_sb_Picture.Append(picturePath);
                    xml_sb_Picture.Append(";");
                }
                m_previewPictures.InnerText = xml_sb_Picture.ToString();
                m_uploadDate.AppendChild(m_previewPictures);

                XmlElement m_size = m_doc.CreateElement("size");
                m_size.InnerText = this.m_size.ToString();
                m_uploadDate.AppendChild(m_size);

                XmlElement m_version = m_doc.CreateElement("version");
                m_version.InnerText = Version.ToString();
                m_uploadDate.AppendChild(m_version);

                XmlElement m_keyword = m_doc.CreateElement("keyword");
                m_keyword.InnerText = KeyWords;
                m_uploadDate.AppendChild(m_keyword);

                XmlElement m_plugintype = m_doc.CreateElement("plugintype");
                // Writes the enum member name, which the Enum.Parse call in FromXml accepts.
                m_plugintype.InnerText = this.PluginType.ToString();
                m_uploadDate.AppendChild(m_plugintype);

                XmlElement muploadpluginid = m_doc.CreateElement("updateid");
                muploadpluginid.InnerText = m_updatePluginID.ToString();
                m_uploadDate.AppendChild(muploadpluginid);

                // The result is the bare root element with no declaration, matching what FromXml
                // expects as the document's first child.
                xml = m_doc.InnerXml;
            }
            catch (Exception ex)
            {
                // The error is only logged, and the caller gets the empty string set above.
                _Toolkit.OutputLog(ex);
            }
            return xml;
        }
    }
}
