/*
 * Holds the local state of one plugin: whether it is enabled, its config file path, its local
 * folder, its install and update flags, and a PluginInfo with its details. Every field is set in
 * the constructor or by a plain property, except LocalPath, whose setter adds a trailing
 * separator. Clone builds a new Plugin from this one's fields and gives it its own PluginInfo from
 * PluginInfo.Clone(), so the copy does not hold the same PluginInfo reference.
 */
using System;
using System.IO;

namespace PluginsManager
{
    /// <summary>
    /// 插件类
    /// </summary>
    public class Plugin
    {
        private bool m_enabled;
        private string m_configFilePath;
        private string m_localPath;
        private bool m_isInstalled;
        private bool m_canUpdate;
        private PluginInfo m_pluginInfo;

        /// <summary>
        /// 构造函数
        /// </summary>
        public Plugin()
        {
            m_enabled = false;
            // A fresh PluginInfo is created here, so PluginInfo is never null on a new Plugin
            // unless a caller later assigns null.
            m_pluginInfo = new PluginInfo();
            m_localPath = string.Empty;
            m_configFilePath = string.Empty;
            m_canUpdate = false;
        }

        /// <summary>
        /// 是否可用
        /// </summary>
        public bool Enabled
        {
            get
            {
                return m_enabled;
            }

            set
            {
                m_enabled = value;
            }
        }

        /// <summary>
        /// 配置文件路径
        /// </summary>
        public string ConfigFilePath
        {
            get
            {
                return m_configFilePath;
            }

            set
            {
                m_configFilePath = value;
            }
        }

        /// <summary>
        /// 本地路径
        /// </summary>
        public string LocalPath
        {
            get
            {
                return m_localPath;
            }

            set
            {
                m_localPath = value;
                // A path ending in either '/' or '\' is kept as given, so "C:\p\a" becomes
                // "C:\p\a\" on Windows. Assigning null throws NullReferenceException here.
                if (!m_localPath.EndsWith(System.IO.Path.AltDirectorySeparatorChar.ToString()) &&
                    !m_localPath.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                {
                    // The trailing separator lets callers append a file name directly, as InitLogo
                    // does with LocalPath + "logo.png".
                    m_localPath += System.IO.Path.DirectorySeparatorChar;
                }
            }
        }

        /// <summary>
        /// 是否已安装
        /// </summary>
        public bool IsInstalled
        {
            get
            {
                return m_isInstalled;
            }

            set
            {
                m_isInstalled = value;
            }
        }
        /// <summary>
        /// 是否有更新
        /// </summary>
        public bool CanUpdate
        {
            get { return m_canUpdate; }
            set { m_canUpdate = value; }
        }

        /// <summary>
        /// 获取插件信息
        /// </summary>
        public PluginInfo PluginInfo
        {
            get
            {
                return m_pluginInfo;
            }

            set
            {
                m_pluginInfo = value;
            }
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns>新插件</returns>
        public Plugin Clone()
        {
            // The object initializer can set private fields because it runs inside Plugin. The
            // strings are shared, which is harmless because strings are immutable, but PluginInfo
            // comes from its own Clone() call.
            return new Plugin
                { m_configFilePath = this.m_configFilePath, 
                    m_enabled = this.m_enabled, 
                    m_isInstalled = this.m_isInstalled, 
                    m_localPath = this.m_localPath, 
                    m_pluginInfo = this.m_pluginInfo.Clone()
                };
        }
    }
}
