/*
 * Registers the map-editor plugin with the desktop host. Construction fails with a
 * LicenseException unless CommonToolkit.ApplicationInfoWrap.IsDesktop() reports true. Initialize
 * hooks the main form's Loaded event and ExitInstance unhooks it, and the plugin's configuration
 * comes from a resource string. The class also holds one static slot for the drawing action in
 * use, shared by all instances through CurrentDrawAction.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 地图编辑插件
    /// </summary>
    internal class _PluginMapEditor : Plugin
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="pluginInfo"></param>
        public _PluginMapEditor(PluginInfo pluginInfo)
            : base(pluginInfo)
        {
            // Throwing here stops the plugin object from being created, so its Initialize, event
            // handler and ExitInstance never run.
            if (!CommonToolkit.ApplicationInfoWrap.IsDesktop())
            {
                throw new System.ComponentModel.LicenseException(typeof(Application));
            }
        }

        /// <summary>
        /// 当前正在使用的绘制工具
        /// </summary>
        static _CtrlActionBaseDraw m_currentDrawAction = null;

        #region Plugin 成员

        /// <summary>
        /// 在 MainForm 完成初始化之前加载
        /// </summary>
        /// <returns>返回插件加载是否成功</returns>
        public override bool Initialize()
        {
            // result is never set to false, so a failed subscription is only written to Output and
            // the plugin still reports a successful load.
            bool result = true;
            try
            {
                Application.ActiveApplication.MainForm.Loaded += new EventHandler(MainForm_Loaded);
            }
            catch (System.Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return result;
        }
        
        void MainForm_Loaded(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 配置文件，其文本自动生成 XML 文件
        /// </summary>
        /// <returns>返回该插件的配置文件。文本信息</returns>
        public override string GetDefaultConfigString()
        {
            return MapEditorResources.SuperMap_Desktop_MapEditor;
        }


        /// <summary>
        /// The slot is static, so every caller reads and writes the same value through this
        /// property.
        /// </summary>
        internal static _CtrlActionBaseDraw CurrentDrawAction
        {
            get
            {
                return _PluginMapEditor.m_currentDrawAction;
            }
            set
            {
                _PluginMapEditor.m_currentDrawAction = value;
            }
        }
        #endregion

        
        #region Plugin 成员

        /// <summary>
        /// 实例退出，刷新缓冲文件，或其他的什么东西
        /// </summary>
        /// <returns></returns>
        public override bool ExitInstance()
        {
            // Removing a newly created delegate works because delegates compare equal when their
            // target and method match.
            Application.ActiveApplication.MainForm.Loaded -= new EventHandler(MainForm_Loaded);
            
            return true;
        }
        #endregion 
    }
}
