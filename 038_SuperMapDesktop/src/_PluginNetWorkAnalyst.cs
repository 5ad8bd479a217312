/*
 * A plugin entry for the network analysis module. Its constructor checks the desktop license flags
 * and throws a LicenseException unless they allow the module; otherwise it subscribes to
 * FormBase.LoadedUI. When the UI has loaded, the handler reads NetworkAnalystManager and logs any
 * exception's stack trace to the application output. ExitInstance removes the subscription.
 */
using System;
using System.ComponentModel;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 网络分析模块插件接口实现
    /// </summary>
    internal class _PluginNetWorkAnalyst : Plugin
    {
        /// <summary>
        /// 构造函数
        /// 须实现。(运行器会调用构造函数来构造实例)
        /// </summary>
        /// <param name="pluginInfo">当前插件对象的基本信息实例;运行器会按照 config.xml 配置文件中对基本信息进行赋值。</param>
        public _PluginNetWorkAnalyst(PluginInfo pluginInfo)
            : base(pluginInfo)
        {
            // Each flag is tested by masking DesktopType with one license bit.
            bool isTaiyuan = (CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.LicenseTypeTaiyuan) == LicenseType.LicenseTypeTaiyuan;
            bool isProfessional = (CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.LicenseTypeProfessional) == LicenseType.LicenseTypeProfessional;
            bool isDeveloper = (CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.LicenseTypeDeveloper) == LicenseType.LicenseTypeDeveloper;
            LicenseType analyst = CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.LicenseTypeAnalyst;
            LicenseType proAnaylst = CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.LicenseTypeProfessionalMultiViewer;
            LicenseType analysisProfessional = CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.LicenseTypeAnalysisProfessional;
            // Both an edition flag and an analyst-type flag are required. For example, a license
            // that is Professional but has none of the Analyst, ProfessionalMultiViewer or
            // AnalysisProfessional flags makes the constructor throw.
            if ((!isTaiyuan && !isProfessional && !isDeveloper) || (analyst != LicenseType.LicenseTypeAnalyst && proAnaylst != LicenseType.LicenseTypeProfessionalMultiViewer && analysisProfessional != LicenseType.LicenseTypeAnalysisProfessional))
            {
                throw new LicenseException(typeof(Application));
            }
            // This line is reached only after the license check passes, so a rejected plugin never
            // subscribes.
            FormBase.LoadedUI += this.FormBase_LoadedUI;
        }

        /// <summary>
        /// 执行插件的初始化操作。
        /// 须实现。(应用程序会调用此方法来完成功能的初始化操作）
        /// </summary>
        /// <returns>一个布尔值，表明功能默认调用框是否随应用程序的启动而加载并显示界面。返回 true 则功能调用框显示以待操作；否则不显示。</returns>
        public override bool Initialize()
        {
            return true;
        }

        /// <summary>
        /// 插件卸载函数。
        /// </summary>
        /// <returns>插件是否成功释放资源，成功返回 true，失败返回 false。</returns>
        public override bool ExitInstance()
        {
            try
            {
                FormBase.LoadedUI -= this.FormBase_LoadedUI;
            }
            catch(Exception ex)
            {
                // Only the stack trace is logged, and the method still returns true.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
            
            return true;
        }

        /// <summary>
        /// 功能模块的默认配置
        /// </summary>
        /// <returns>功能模块的默认配置</returns>
        public override string GetDefaultConfigString()
        {
            return Properties.NetworkAnalystResources.SuperMap_Desktop_NetWorkAnalyst;
        }

        private void FormBase_LoadedUI(object sender, EventArgs e)
        {
            try
            {
                // The property is read only for its getter's effect, and the value is thrown away.
                // Any exception is logged instead of propagating out of the load event.
                var test = SuperMap.Desktop.NetworkAnalyst.NetworkAnalystManager;
            }
            catch( Exception ex )
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
            
        }
    }
}
