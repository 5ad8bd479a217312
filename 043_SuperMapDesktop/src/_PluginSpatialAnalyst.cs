/*
 * Plugin entry point for spatial analysis. Its constructor refuses to load unless the application
 * runs as a desktop edition whose license flags include the professional edition or the spatial
 * module, throwing LicenseException otherwise. It subscribes to MainForm.Loaded on creation and
 * unsubscribes in ExitInstance. It also supplies the default menu and toolbar configuration from a
 * resource string, and lazily creates one grid analysis settings form shared through a static
 * property.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Analyst.SpatialAnalyst;


using SuperMap.Mapping;
using SuperMap.Realspace;
using CommonToolkit = SuperMap.Desktop.CommonToolkit;

namespace SuperMap.Desktop
{
    internal class _PluginSpatialAnalyst : Plugin
    {
        /// <summary>
        /// 栅格分析环境窗体
        /// </summary>
        private static _FormGridAnalystSetting m_formGridAnalystSetting;

        #region 构造和析构函数

        public _PluginSpatialAnalyst(PluginInfo pluginInfo)
            : base(pluginInfo)
        {
            //如果是桌面版本，并且有空间分析模块，则用户可以使用dll,否则抛出异常
            LicenseType desktopType = CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.Desktop_iDesktopProfessional;
            LicenseType moduleType = CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.Desktop_Spatial;
            if ((!CommonToolkit.ApplicationInfoWrap.IsDesktop())
                || (desktopType != LicenseType.Desktop_iDesktopProfessional && moduleType != LicenseType.Desktop_Spatial))
            {
                throw new LicenseException(typeof(SuperMap.Desktop.Application));
            }

            // Subscribed here and removed in ExitInstance; the handler itself has an empty body.
            Application.ActiveApplication.MainForm.Loaded += new EventHandler(MainForm_Loaded);

        }
        #endregion

        public override bool Initialize()
        {
            // Initialization has no work to do and always reports success.
            bool isSuccess = true;

            return isSuccess;
        }
        public override bool ExitInstance()
        {
            try
            {
                // Removing a new delegate for the same instance method detaches the one added in
                // the constructor, because delegates compare equal by target and method. Any
                // exception is ignored, and ExitInstance returns true regardless.
                Application.ActiveApplication.MainForm.Loaded -= new EventHandler(MainForm_Loaded);
            }
            catch
            {
            }
            return true;
        }

        /// <summary>
        /// 获得默认的工具条和菜单的结构
        /// 返回配置文件
        /// </summary>
        /// <returns>工具条和菜单的结构</returns>
        public override string GetDefaultConfigString()
        {
            // The resource string holds the default menu and toolbar layout for this plugin.
            return Properties.SpatialAnalystResources.SuperMap_Desktop_SpatialAnalyst;
        }

        #region 属性

        /// <summary>
        /// Lazily creates one settings form in a static field shared by all users of the property,
        /// bound to the workspace that is active when it is first read. If creating the form
        /// throws, the error is logged, null is returned and the next read tries again.
        /// </summary>
        internal static _FormGridAnalystSetting FormGridAnalystSetting
        {
            get
            {
                try
                {
                    if (m_formGridAnalystSetting == null)
                    {
                        m_formGridAnalystSetting = new _FormGridAnalystSetting();
                        m_formGridAnalystSetting.Workspace = Application.ActiveApplication.Workspace;
                    }
                }
                catch (Exception exception)
                {
                    Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                }
                return m_formGridAnalystSetting;
            }
        }

        #endregion

        #region 方法

        private void MainForm_Loaded(Object sender, EventArgs e)
        {
        }
        #endregion
    }
}
