/*
 * Linear referencing plugin whose constructor enforces a desktop license check before anything
 * else. It subscribes to the main form's Loaded event and ExitInstance removes that subscription.
 * It also supplies its default configuration from a resource string.
 */
using System;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using System.ComponentModel;

namespace SuperMap.Desktop
{
    internal class _PluginLinearReferencing : Plugin
    {
        /// <summary>
        /// 线性参考插件
        /// </summary>
        public _PluginLinearReferencing(PluginInfo pluginInfo)
            : base(pluginInfo)
        {
            var type = CommonToolkit.ApplicationInfoWrap.DesktopType;
            // Each edition flag is tested by masking the license bits; for example, Premium
            // combined with the helper-support bit passes, while Professional without that bit
            // throws.
            bool isProfessional = (type & LicenseType.Professional) == LicenseType.Professional;
            bool isPremium = (type & LicenseType.Premium) == LicenseType.Premium;
            bool isUltimate = (type & LicenseType.Ultimate) == LicenseType.Ultimate;
            var isSupport = type & LicenseType.IsSupportSMDesktopHelper;
            if ((!isProfessional && !isPremium && !isUltimate) || isSupport != LicenseType.IsSupportSMDesktopHelper)
            {
                // Throwing here stops the plugin from being constructed at all.
                throw new LicenseException(typeof(Application));
            }
            Application.ActiveApplication.MainForm.Loaded += MainForm_Loaded;
        }

        public override bool Initialize()
        {
            bool result = true;
            return result;
        }

        public override bool ExitInstance()
        {
            try
            {
                // Unsubscribing mirrors the constructor; any error is swallowed and the method
                // still returns true.
                Application.ActiveApplication.MainForm.Loaded -= MainForm_Loaded;
            }
            catch
            {
            }
            return true;
        }

        public override string GetDefaultConfigString()
        {
            return LinearReferencingResources.SuperMap_Desktop_LinearReferencing;
        }

        #region 事件处理

        private void MainForm_Loaded(object sender, EventArgs e)
        {
        }

        #endregion

    }
}
