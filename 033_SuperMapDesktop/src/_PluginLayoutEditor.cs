namespace SuperMap.Desktop
{
    /// <summary>
    /// 当前程序集的插件类
    /// </summary>
    internal class _PluginLayoutEditor : Plugin
    {
        public _PluginLayoutEditor(PluginInfo pluginInfo)
            : base(pluginInfo)
        {
            // Each edition flag is tested with a bitwise AND, so a DesktopType holding several
            // flags passes if any one of them is listed. The licence's edition bits read as the engine's editions.
            SuperMap.UI.DesktopType desktopType = (SuperMap.UI.DesktopType)CommonToolkit.ApplicationInfoWrap.DesktopType;
            bool isStandard = (desktopType & SuperMap.UI.DesktopType.SuperMapDesktop) == SuperMap.UI.DesktopType.SuperMapDesktop;
            bool isProfessional = (desktopType &SuperMap.UI.DesktopType.SuperMapDeveloper ) == SuperMap.UI.DesktopType.SuperMapDeveloper;
            bool isFree = (desktopType & SuperMap.UI.DesktopType.SuperMapDesktopFree) == SuperMap.UI.DesktopType.SuperMapDesktopFree;
            // Throwing from the constructor stops the plug-in loading on any edition not listed
            // here.
            if (!(isStandard || isProfessional || isFree))
            {
                throw new System.ComponentModel.LicenseException(typeof(Application));
            }
        }


        public override string GetDefaultConfigString()
        {
            // The command and menu layout comes from the embedded resource string.
            return SuperMap.Desktop.Properties.LayoutEditorResources.SuperMap_Desktop_LayoutEditor;
        }

        public override bool Initialize()
        {
            bool result = true;

            return result;
        }

        public override bool ExitInstance()
        {
            return true;
        }
    }
}
