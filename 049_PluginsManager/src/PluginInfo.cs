/*
 * Holds one plugin's catalogue data and exposes it both as raw values and as display strings for
 * data binding. Setters raise PropertyChanged, often for the derived string, so bound text such as
 * SizeString or ScoreString refreshes when its source value changes. The object moves through
 * three forms: ToConfig and FromConfig write and read a <plugin> XML fragment, SerializeToFile and
 * SerializeFromFile store it as a binary file, and Clone copies it field by field. Reading a
 * binary file goes through the nested binder, which limits the type names the formatter may
 * resolve. The four conversion methods log failures through _Toolkit.OutputLog instead of
 * throwing, so callers get an empty string, null or a partly filled object.
 */
using System;
using System.Xml;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.ComponentModel;

namespace PluginsManager
{
    /// <summary>
    /// 通讯端插件信息，包含插件的所有信息，需要保存到本地文件
    /// </summary>
    [Serializable]
    public class PluginInfo : INotifyPropertyChanged
    {
        // 字段或属性声明区
        private int m_id;                       // 插件ID
        private string m_name;                  // 插件名称
        private string m_caption;               // 插件标题
        /// <summary>
        /// Left out of the binary file, so an object read back by SerializeFromFile has this field
        /// null, because deserialization does not run the constructor; the LogoLocalPath getter
        /// turns that null into an empty string.
        /// </summary>
        [NonSerialized]
        private string m_logoLocalPath;         // 插件logo路径（本地）
        private string m_description;           // 插件描述
        private uint m_size;                    // 插件大小
        private double m_score;                 // 插件评分值
        private Version m_version;              // 插件版本号
        /// <summary>
        /// Not set by the constructor, so it stays at DateTime.MinValue until assigned or read from
        /// config.
        /// </summary>
        private DateTime m_updateDate;          // 插件更新发布日期
        private int m_commentCount;             // 插件评论次数
        private int m_downloadCount;            // 插件下载次数
        private PluginType m_pluginType;        // 插件分类
        /// <summary>
        /// Kept as an int rather than a bool and carried through the &lt;certified&gt; XML element
        /// unchanged.
        /// </summary>
        private int m_certify;                  // 是否已认证

        /// <summary>
        /// 构造函数
        /// </summary>
        public PluginInfo()
        {
            m_id = 0;
            m_name = string.Empty;
            m_caption = string.Empty;
            m_description = string.Empty;
            m_logoLocalPath = string.Empty;
            m_size = 0;
            m_score = 0;
            m_version = new Version("1.0.0.0");
            m_commentCount = 0;
            m_pluginType = PluginType.free;
        }

        #region 公开属性

        /// <summary>
        /// 插件ID
        /// </summary>
        public int ID
        {
            get
            {
                return m_id;
            }
            set
            {
                this.m_id = value;
            }
        }

        /// <summary>
        /// 插件名称
        /// </summary>
        public string Name
        {
            get
            {
                return m_name;
            }
            // Unlike Caption, this setter raises no PropertyChanged, so bindings to Name do not
            // refresh when it changes.
            set
            {
                this.m_name = value;
            }
        }

        /// <summary>
        /// 插件标题
        /// </summary>
        public string Caption
        {
            get
            {
                return m_caption;
            }
            set
            {
                this.m_caption = value;
                Notify("Caption");
            }
        }

        /// <summary>
        /// 插件LOGO图片路径
        /// </summary>
        public string LogoLocalPath
        {
            get
            {
                if (m_logoLocalPath == null)
                {
                    m_logoLocalPath = string.Empty;
                }
                return m_logoLocalPath;
            }
            set
            {
                this.m_logoLocalPath = value;
                Notify("LogoLocalPath");
            }
        }

        /// <summary>
        /// 插件描述
        /// </summary>
        public string Description
        {
            get
            {
                return m_description;
            }
            set
            {
                this.m_description = value;
                Notify("Description");
            }
        }

        /// <summary>
        /// 插件尺寸
        /// </summary>
        public uint Size
        {
            get
            {
                return m_size;
            }
            // Announces the derived SizeString rather than Size, so display text built from the
            // size refreshes on each change.
            set
            {
                this.m_size = value;
                Notify("SizeString");
            }
        }

        /// <summary>
        /// 尺寸描述
        /// </summary>
        public string SizeString
        {
            get
            {
                // Computed from m_size on every read with nothing cached, so the Notify in the
                // Size setter is what makes bindings read it again.
                return _Toolkit.FormatSizeString(this.m_size);
            }
        }

        /// <summary>
        /// 插件评分值
        /// </summary>
        public double Score
        {
            get
            {
                return m_score;
            }
            // Both names are announced because ScoreString is derived from m_score and has no
            // setter of its own to raise a notification.
            set
            {
                this.m_score = value;
                Notify("ScoreString");
                Notify("Score");
            }
        }

        /// <summary>
        /// 插件评分值
        /// </summary>
        public string ScoreString
        {
            get
            {
                // Uses the current culture's number format, so 4.5 reads as "4.5" or "4,5"
                // depending on the culture, followed directly by the String_Score resource text.
                return this.m_score.ToString() + PluginsManager.Properties.Resources.String_Score;
            }
        }

        /// <summary>
        /// 插件版本号
        /// </summary>
        public Version Version
        {
            get
            {
                return m_version;
            }
            set
            {
                this.m_version = value;
                Notify("VersionString");
            }
        }

        /// <summary>
        /// 插件更新日期
        /// </summary>
        public DateTime UpdateDate
        {
            get
            {
                return m_updateDate;
            }
            set
            {
                this.m_updateDate = value;
                Notify("UpdateDateString");
            }
        }

        /// <summary>
        /// 插件评论次数
        /// </summary>
        public int CommentCount
        {
            get
            {
                return m_commentCount;
            }
            set
            {
                this.m_commentCount = value;
                Notify("CommentCountString");
            }
        }

        /// <summary>
        /// 插件评论次数
        /// </summary>
        public string CommentCountString
        {
            get
            {
                // For example, 12 comments become "12" followed directly by the
                // String_CommentCourt resource text.
                return this.m_commentCount.ToString() + PluginsManager.Properties.Resources.String_CommentCourt;
            }
        }

        /// <summary>
        /// 插件下载次数
        /// </summary>
        public int DownloadCount
        {
            get
            {
                return m_downloadCount;
            }
            set
            {
                this.m_downloadCount = value;
                Notify("DownloadCountString");
            }
        }

        /// <summary>
        /// 插件分类
        /// </summary>
        public PluginType PluginType
        {
            get
            {
                return m_pluginType;
            }
            set
            {
                this.m_pluginType = value;
                Notify("PluginType");
            }
        }

        /// <summary>
        /// 插件下载次数
        /// </summary>
        public string DownloadCountString
        {
            get
            {
                // The count is passed as format argument 0 to the String_DownloadCountString
                // resource, which decides where and how it appears.
                return string.Format(PluginsManager.Properties.Resources.String_DownloadCountString, this.m_downloadCount);
            }
        }

        /// <summary>
        /// 插件版本
        /// </summary>
        public string VersionString
        {
            get
            {
                // If Version was set to null, the ToString call on m_version throws
                // NullReferenceException here.
                return string.Format(PluginsManager.Properties.Resources.String_CurrentVersionString, this.m_version.ToString());
            }
        }

        /// <summary>
        /// 插件更新日期
        /// </summary>
        public string UpdateDateString
        {
            get
            {
                // Year, month and day are padded to 4, 2 and 2 digits and passed as arguments 0, 1
                // and 2, so month 5 becomes "05" and year 987 becomes "0987"; order and separators
                // come from the resource format.
                return string.Format(
                    PluginsManager.Properties.Resources.String_UpdateDateString,
                    this.m_updateDate.Year.ToString("0000"),
                    this.m_updateDate.Month.ToString("00"),
                    this.m_updateDate.Day.ToString("00"));
            }
        }

        /// <summary>
        /// 是否已认证
        /// </summary>
        public int Certify
        {
            get
            {
                return m_certify;
            }
            set
            {
                this.m_certify = value;
            }
        }

        #endregion

        #region 方法合集
        /// <summary>
        /// 导出插件配置信息字符串
        /// </summary>
        public string ToConfig()
        {
            // Starts empty, so any exception while building the XML makes the method return an
            // empty string after the error is logged.
            string configContent = string.Empty;
            try
            {
                XmlDocument doc = new XmlDocument();
                // The <plugin> element is the document root, and each field below becomes one
                // child whose name must match the one FromConfig looks up, so renaming an element
                // here stops it being read back; LogoLocalPath is not written.
                XmlNode node = doc.AppendChild(doc.CreateElement("plugin"));

                XmlElement childNode = doc.CreateElement("id");
                childNode.InnerText = this.m_id.ToString();
                node.AppendChild(childNode);

                childNode = doc.CreateElement("name");
                // If Name is null, ToString throws, and the export ends through the catch block
                // with an empty result.
                childNode.InnerText = this.Name.ToString();
                node.AppendChild(childNode);

                childNode = doc.CreateElement("caption");
                childNode.InnerText = this.Caption;
                node.AppendChild(childNode);

                childNode = doc.CreateElement("description");
                childNode.InnerText = this.Description;
                node.AppendChild(childNode);

                childNode = doc.CreateElement("size");
                childNode.InnerText = this.m_size.ToString();
                node.AppendChild(childNode);

                childNode = doc.CreateElement("updatedate");
                // Written with current-culture formatting, and FromConfig's TryParse also uses the
                // current culture, so a value written under one culture may fail to parse under
                // another and then comes back as the default.
                childNode.InnerText = this.m_updateDate.ToString();
                node.AppendChild(childNode);

                childNode = doc.CreateElement("score");
                childNode.InnerText = this.m_score.ToString();
                node.AppendChild(childNode);

                childNode = doc.CreateElement("commentcount");
                childNode.InnerText = this.m_commentCount.ToString();
                node.AppendChild(childNode);

                childNode = doc.CreateElement("certified");
                childNode.InnerText = this.m_certify.ToString();
                node.AppendChild(childNode);

                childNode = doc.CreateElement("version");
                childNode.InnerText = this.Version.ToString();
                node.AppendChild(childNode);

                childNode = doc.CreateElement("download");
                childNode.InnerText = this.m_downloadCount.ToString();
                node.AppendChild(childNode);

                childNode = doc.CreateElement("plugintype");
                // The enum is written by member name, which FromConfig turns back into the value
                // with Enum.Parse.
                childNode.InnerText = this.m_pluginType.ToString();
                node.AppendChild(childNode);

                // OuterXml of the root element gives just the fragment from <plugin> to </plugin>.
                configContent = node.OuterXml;
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
            
            return configContent;
        }

        /// <summary>
        /// 从插件配置信息字符串读取插件信息
        /// </summary>
        /// <param name="configContent">插件配置信息字符串</param>
        public void FromConfig(string configContent)
        {
            try
            {
                // Stripping line breaks before parsing also removes any line breaks inside element
                // text, such as in a multi-line description.
                configContent = configContent.Replace("\n", string.Empty);
                configContent = configContent.Replace("\r", string.Empty);

                XmlDocument doc = new XmlDocument();
                // With no resolver, the parser does not fetch external DTDs or entities referenced
                // by the text.
                doc.XmlResolver = null;
                doc.InnerXml = configContent;
                XmlNode node = doc["plugin"];
                // Falls back to a <plugins> root holding a <plugin> child; if neither shape is
                // present, the indexer yields null, and the resulting NullReferenceException is
                // caught and logged before any field is changed.
                if (node == null)
                {
                    // 为了ini文件读取xml
                    node = doc["plugins"]["plugin"];
                }

                XmlNode child = node["id"];
                if (child != null)
                {
                    // TryParse writes straight into the field, bypassing the property so no
                    // PropertyChanged is raised, and on unparsable text it stores 0 instead of
                    // keeping the old value; the other TryParse steps below behave the same way.
                    Int32.TryParse(child.InnerText, out m_id);
                }

                child = node["name"];
                if (child != null)
                {
                    // Text fields go through their properties, so Caption and Description raise
                    // PropertyChanged here, and a missing element keeps the current value.
                    this.Name = child.InnerText;
                }

                child = node["caption"];
                if (child != null)
                {
                    this.Caption = child.InnerText;
                }

                child = node["description"];
                if (child != null)
                {
                    this.Description = child.InnerText;
                }

                child = node["size"];
                // From here on, an element with empty text is skipped like a missing one, so
                // <size/> keeps the current size instead of setting it to 0.
                if (child != null && child.InnerText.Length > 0)
                {
                    UInt32.TryParse(child.InnerText, out m_size);
                }

                child = node["updatedate"];
                if (child != null && child.InnerText.Length > 0)
                {
                    DateTime.TryParse(child.InnerText, out m_updateDate);
                }

                child = node["score"];
                if (child != null && child.InnerText.Length > 0)
                {
                    Double.TryParse(child.InnerText, out m_score);
                }

                child = node["commentcount"];
                if (child != null && child.InnerText.Length > 0)
                {
                    Int32.TryParse(child.InnerText, out m_commentCount);
                }

                child = node["certified"];
                if (child != null && child.InnerText.Length > 0)
                {
                    Int32.TryParse(child.InnerText, out m_certify);
                }

                child = node["version"];
                if (child != null && child.InnerText.Length > 0)
                {
                    // new Version throws on text it cannot parse, such as "1.x", and the catch
                    // then ends the whole read, so the download and plugintype elements that
                    // follow are not applied.
                    this.Version = new Version(child.InnerText);
                }

                child = node["download"];
                if (child != null && child.InnerText.Length > 0)
                {
                    Int32.TryParse(child.InnerText, out m_downloadCount);
                }

                child = node["plugintype"];
                if (child != null && child.InnerText.Length > 0)
                {
                    // Enum.Parse matches the trimmed name case-sensitively and throws on an
                    // unknown name, which the catch logs; as the last step, it leaves every
                    // earlier field already applied.
                    this.PluginType = (PluginType)Enum.Parse(typeof(PluginType), child.InnerText.Trim());
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        /// <summary>
        /// 将插件信息保存到磁盘
        /// </summary>
        /// <param name="info">插件信息</param>
        /// <param name="filePath">文件路径</param>
        public static void SerializeToFile(PluginInfo info, string filePath)
        {
            try
            {
                IFormatter formatter = new BinaryFormatter();
                // File.Create replaces an existing file, so each save overwrites the previous one;
                // errors such as an unwritable path are logged, not rethrown, so the caller gets
                // no signal.
                using (Stream stream = File.Create(_Toolkit.GetFullPath(filePath)))
                {
                    formatter.Serialize(stream, info);
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        /// <summary>
        /// 从磁盘读取插件信息
        /// </summary>
        /// <param name="filePath">文件路径</param>
        public static PluginInfo SerializeFromFile(string filePath)
        {
            PluginInfo info = null;
            try
            {
                IFormatter formatter = new BinaryFormatter();
                // The binder is set before Deserialize, so every type name in the stream goes
                // through PluginInfoBinder, and an unlisted name fails like any other read error.
                formatter.Binder = new PluginInfoBinder();
                using (FileStream stream = new FileStream(
                    _Toolkit.GetFullPath(filePath), 
                    FileMode.Open, 
                    FileAccess.Read))
                {
                    // The as cast yields null if the stream's root object is another allowed type,
                    // such as a bare Version, so the method also returns null then.
                    info = formatter.Deserialize(stream) as PluginInfo;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a missing file, leads to File.Delete on filePath, then
                // logging, and the method returns null.
                File.Delete(filePath);
                _Toolkit.OutputLog(ex);
            }
            return info;
        }

        /// <summary>
        /// 拷贝对象
        /// </summary>
        public PluginInfo Clone()
        {
            // Fields are copied directly, so no PropertyChanged is raised and the copy starts with
            // no subscribers. The Version reference is shared, and System.Version instances cannot
            // be changed. LogoLocalPath goes through the property, so a null path in the source
            // becomes an empty string in the copy.
            return new PluginInfo()
            {
                m_caption = this.m_caption,
                m_certify = this.m_certify,
                m_commentCount = this.m_commentCount,
                m_downloadCount = this.m_downloadCount,
                m_description = this.m_description,
                m_id = this.m_id,
                LogoLocalPath = this.LogoLocalPath,
                m_name = this.m_name,
                m_pluginType = this.m_pluginType,
                m_score = this.m_score,
                m_size = this.m_size,
                m_updateDate = this.m_updateDate,
                m_version = this.m_version
            };
        }

        #endregion

        public override string ToString()
        {
            // Gives "ID, Caption"; for example, ID 12 with caption "Notes" gives "12, Notes".
            return string.Format("{0}, {1}", this.ID, this.Caption);
        }

        /// <summary>
        /// Raises PropertyChanged only when a handler is attached. The name passed need not be the
        /// property being set, which is how setters announce derived display properties.
        /// </summary>
        protected void Notify(string PropName)
        {
            if (this.PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(PropName));
            }
        }

        /// <summary>
        /// The event's backing field is kept out of the binary file, so attached handlers are not
        /// written with the plugin data.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 限制读取插件信息时允许的类型
        /// </summary>
        private sealed class PluginInfoBinder : SerializationBinder
        {
            /// <summary>
            /// Only the type name is compared and assemblyName is ignored, so a listed name from
            /// any assembly binds to the local type; any other name throws SerializationException,
            /// which SerializeFromFile catches.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(PluginInfo).FullName)
                {
                    return typeof(PluginInfo);
                }
                if (typeName == typeof(PluginType).FullName)
                {
                    return typeof(PluginType);
                }
                if (typeName == typeof(Version).FullName)
                {
                    return typeof(Version);
                }
                if (typeName == typeof(PropertyChangedEventHandler).FullName)
                {
                    // Cache files written earlier carry the event field with this type, so it
                    // must still be allowed when reading them.
                    return typeof(PropertyChangedEventHandler);
                }
                throw new SerializationException(typeName);
            }
        }
    }
}
