/*
 * Holds system-level settings: culture and UI culture names, the default work environment and
 * theme, the main window title and icon file name, plus help, projection and security
 * sub-sections. The constructor passes the same XML element to each sub-section object. The string
 * settings start empty and are set through their properties, or by subclasses through the
 * protected fields.
 */
using System;
using SuperMap.Desktop.Properties;
using System.Xml;
using System.Windows.Forms;

using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class XMLSystem : XMLBase
    {
        /// <summary>
        /// These fields are protected so derived classes can assign them directly, and each starts
        /// as an empty string rather than null.
        /// </summary>
        protected string m_culture = string.Empty;
        protected string m_uiCulture = string.Empty;
        protected string m_defaultWorkEnvironment = String.Empty;
        protected string m_mainFormText = String.Empty;
        protected string m_defaultTheme = string.Empty;
        protected string m_mainFormIconFileName = string.Empty;

        /// <summary>
        /// The sub-section objects are created once in the constructor and exposed only through
        /// read-only properties.
        /// </summary>
        private XMLHelp m_xmlHelp;
        private XMLProjection m_xmlProject;
        private XMLSecurity m_xmlSecurity;

        /// <summary>
        /// 初始化 XMLSystem 类的新实例。
        /// </summary>
        /// <param name="xmlElement">xml节点元素</param>
        public XMLSystem(XmlElement xmlElement)
        {
            // All three receive the same element that was passed in, and none of the string
            // settings are read from it here.
            this.m_xmlHelp = new XMLHelp(xmlElement);
            this.m_xmlProject = new XMLProjection(xmlElement);
            this.m_xmlSecurity = new XMLSecurity(xmlElement);
        }

        #region 属性

        /// <summary>
        /// 区域语言
        /// </summary>
        public string Culture
        {
            get { return m_culture; }
            set { m_culture = value; }
        }

        /// <summary>
        /// UICulture
        /// </summary>
        public string UICulture
        {
            get { return m_uiCulture; }
            set { m_uiCulture = value; }
        }

        /// <summary>
        /// 默认工作环境
        /// </summary>
        public string DefaultWorkEnvironment
        {
            get { return m_defaultWorkEnvironment; }
            set { m_defaultWorkEnvironment = value; }
        }

        /// <summary>
        /// 主窗体标题
        /// </summary>
        public string MainFormText
        {
            get { return m_mainFormText; }
            set { m_mainFormText = value; }
        }

        /// <summary>
        /// 默认界面主题
        /// </summary>
        public string DefaultTheme
        {
            get { return m_defaultTheme; }
            set { m_defaultTheme = value; }
        }

        /// <summary>
        /// 主窗体图标文件名
        /// </summary>
        public string MainFormIconFileName
        {
            get { return m_mainFormIconFileName; }
            set { m_mainFormIconFileName = value; }
        }

        /// <summary>
        /// 获取帮助中的属性
        /// </summary>
        public XMLHelp Help
        {
            get
            {
                return m_xmlHelp;
            }
        }

        /// <summary>
        /// 获取投影中的属性
        /// </summary>
        public XMLProjection Project
        {
            get
            {
                return m_xmlProject;
            }
        }

        /// <summary>
        /// 获取安全中的属性
        /// </summary>
        public XMLSecurity Security
        {
            get
            {
                return m_xmlSecurity;
            }
        }
        #endregion
    }
}
