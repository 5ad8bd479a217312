/*
 * Holds logging and workspace-check settings as fields behind read-write properties. They start
 * from defaults: logging off, an empty log directory, output level 1 and workspace version
 * checking on.
 */
using SuperMap.Data;
using System.Xml;

namespace SuperMap.Desktop
{
    internal class XMLSecurity : XMLBase
    {
        /// <summary>
        /// 消息输出是否可用
        /// </summary>
        protected bool m_logEnabled;
        /// <summary>
        /// 写入的目的地址
        /// </summary>
        protected string m_logDirectory = string.Empty;
        /// <summary>
        /// 消息输出级别
        /// 0：不输出
        /// 1：输出普通信息
        /// 2：输出异常信息
        /// </summary>
        protected int m_outputLevel = 1;
        /// <summary>
        /// 是否检查Workspace的版本兼容情况
        /// </summary>
        protected bool m_checkWorkspaceVersionCompatibility = true;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="xmlNode">安全策略的XMLNode</param>
        public XMLSecurity(XmlElement xmlNode)
        {
        }

        /// <summary>
        /// 属性,获取或设置消息输出级别是否启用
        /// </summary>
        public bool LogEnabled
        {
            get { return m_logEnabled; }
            set { m_logEnabled = value; }
        }
        /// <summary>
        /// 属性,获取或设置消息输出存放目录的路径
        /// </summary>
        public string LogDirectory
        {
            get { return m_logDirectory; }
            // Null is stored as given; only the initializer supplies the empty string.
            set { m_logDirectory = value; }
        }
        /// <summary>
        /// 属性,获取或设置消息输出级别
        /// </summary>
        public int OutputLevel
        {
            get { return m_outputLevel; }
            // Any integer is stored unchanged, although only 0, 1 and 2 are described for this
            // field.
            set { m_outputLevel = value; }
        }
        public bool CheckWorkspaceVersionCompatibility
        {
            get
            {
                return m_checkWorkspaceVersionCompatibility;
            }
            set
            {
                // Defaults to true, so checking stays on until set to false.
                m_checkWorkspaceVersionCompatibility = value;
            }
        }
    }
}
