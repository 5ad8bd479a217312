/*
 * Plugin entry for the data conversion tools. It can only be constructed in the desktop edition,
 * does no work when initialized or exited, and supplies its default configuration from a resource
 * string.
 */
using System.ComponentModel;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 数据导入工具插件
    /// </summary>
    class _PluginConversion : Plugin
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="pluginInfo"></param>
        public _PluginConversion(PluginInfo pluginInfo)
            : base(pluginInfo)
        {
            if (!CommonToolkit.ApplicationInfoWrap.IsDesktop())
            {
                // Throwing from the constructor means the plugin object is never created when the
                // application does not report itself as the desktop edition.
                throw new LicenseException(typeof(Application));
            }
        }

        /// <summary>
        /// 初始化插件
        /// </summary>
        /// <returns></returns>
        public override bool Initialize()
        {
            return true;
        }

        /// <summary>
        /// 退出插件
        /// </summary>
        /// <returns></returns>
        public override bool ExitInstance()
        {
            return true;
        }

        /// <summary>
        /// 获取默认配置字符串
        /// </summary>
        /// <returns></returns>
        public override string GetDefaultConfigString()
        {
            return ConversionResources.SuperMap_Desktop_Conversion;
        }
    }
}
