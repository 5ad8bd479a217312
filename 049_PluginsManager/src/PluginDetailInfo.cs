/*
 * Holds the detail fields of a plugin and raises PropertyChanged for some of them, so bound UI can
 * refresh. FromConfig fills the fields from an XML string whose root is <plugins> with a <plugin>
 * child. Parse errors are swallowed, and any field assigned before the failure keeps its new
 * value.
 */
using System;

using System.Xml;

using System.ComponentModel;

namespace PluginsManager
{
    /// <summary>
    /// 插件详细信息类
    /// </summary>
    public class PluginDetailInfo : INotifyPropertyChanged
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public PluginDetailInfo()
        {
            m_name = string.Empty;
            m_caption = string.Empty;
            m_description = string.Empty;
            m_detail = string.Empty;
            m_size = 0;
            m_version = new Version("1.0.0.0");
            m_catalogId = "1";
        }

        #region 属性
        #region 产品插件配置信息
        /// <summary>
        /// Only some setters call Notify. Name, ID, CatalogID, UserID, FileName and Size change
        /// without raising PropertyChanged.
        /// </summary>
        private string m_name;
        /// <summary>
        /// 插件名称
        /// </summary>
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }
        private string m_caption;
        /// <summary>
        /// 插件标题
        /// </summary>
        public string Caption
        {
            get { return m_caption; }
            set { m_caption = value; Notify("Caption"); }
        }

        private string m_keyWords;
        /// <summary>
        /// 关键字
        /// </summary>
        public string KeyWords
        {
            get { return m_keyWords; }
            set { m_keyWords = value; Notify("KeyWords"); }
        }
        private string m_description;
        /// <summary>
        /// 插件描述
        /// </summary>
        public string Description
        {
            get { return m_description; }
            set { m_description = value; Notify("Description"); }
        }
        private string m_detail;
        /// <summary>
        /// 插件详细介绍
        /// </summary>
        public string Detail
        {
            get { return m_detail; }
            set { m_detail = value; Notify("Detail"); }
        }
        private int m_id;
        /// <summary>
        /// 插件唯一标识
        /// </summary>
        public int ID
        {
            get { return m_id; }
            set { m_id = value; }
        }
        private string m_catalogId;
        /// <summary>
        /// 插件类别
        /// </summary>
        public string CatalogID
        {
            get { return m_catalogId; }
            set { m_catalogId = value; }
        }
        private Version m_version;
        /// <summary>
        /// 插件版本
        /// </summary>
        public Version Version
        {
            get { return m_version; }
            set { m_version = value; Notify("Version"); }
        }

        private string m_userID;
        /// <summary>
        /// 作者ID
        /// </summary>
        public string UserID
        {
            get { return m_userID; }
            set { m_userID = value; }
        }
        private string m_fileName;
        /// <summary>
        /// 插件文件名
        /// </summary>
        public string FileName
        {
            get { return m_fileName; }
            set { m_fileName = value; }
        }
        private double m_size;
        /// <summary>
        /// 文件大小
        /// </summary>
        public double Size
        {
            get { return m_size; }
            set { m_size = value; }
        }
        private string m_updateContent;
        /// <summary>
        /// 更新日志
        /// </summary>
        public string UpdateContent
        {
            get { return m_updateContent; }
            set { m_updateContent = value; Notify("UpdateContent"); }
        }
        private double m_score;
        /// <summary>
        /// 评分
        /// </summary>
        public double Score
        {
            get { return m_score; }
            // The change is reported under the name "ScoreString", so only bindings that listen
            // for that name are told.
            set { m_score = value; Notify("ScoreString"); }
        }

        #endregion
        #endregion

        /// <summary>
        /// 使用FTP配置文件，填充详细信息
        /// </summary>
        /// <param name="configContent">配置文件</param>
        public void FromConfig(string configContent)
        {
            // Any exception in this outer block is swallowed. Causes include malformed XML, a
            // missing required element (the indexer then returns null), or a non-integer id.
            try
            {
                XmlDocument dom = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the XML are not
                // fetched.
                dom.XmlResolver = null;
                dom.InnerXml = configContent;
                // The XmlNode indexer returns the first child element with the given name, or
                // null, so only the first <plugin> is read.
                XmlNode xmlNode = dom["plugins"]["plugin"];
                // int.Parse throws on text such as "abc". When it does, the method stops and Name,
                // Caption, Description and Detail keep their old values.
                ID = int.Parse(xmlNode["id"].InnerText);
                Name = xmlNode["name"].InnerText;
                Caption = xmlNode["caption"].InnerText;
                Description = xmlNode["description"].InnerText;

                // The optional fields get their own try block so that a failure among them does
                // not stop Detail from being read. The first failing field does skip the ones
                // after it, in the order size, score, version, catalogid.
                try
                {
                    if (xmlNode["size"] != null && xmlNode["size"].InnerText.Length > 0)
                    {
                        Size = Convert.ToDouble(xmlNode["size"].InnerText);
                    }
                    if (xmlNode["score"] != null && xmlNode["score"].InnerText.Length > 0)
                    {
                        Score = Convert.ToDouble(xmlNode["score"].InnerText);
                    }
                    if (xmlNode["version"] != null && xmlNode["version"].InnerText.Length > 0)
                    {
                        Version = new Version(xmlNode["version"]["version"].InnerText);
                    }
                    if (xmlNode["catalogid"] != null && xmlNode["catalogid"].InnerText.Length > 0)
                    {
                        CatalogID = xmlNode["catalogid"].InnerText;
                    }
                }
                catch 
                {

                }
                // Detail is required. If it is missing, the outer catch leaves Detail unchanged.
                Detail = xmlNode["detail"].InnerText;

            }
            catch (Exception)
            {
            }
        }



    
    
        #region INotifyPropertyChanged 成员

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when there are no subscribers.
        /// </summary>
        protected void Notify(string PropName)
        {
            if (null != PropertyChanged)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(PropName));
            }
        }

        #endregion
    }
}
