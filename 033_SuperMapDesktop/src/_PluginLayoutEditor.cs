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
            // flags passes if any one of them is listed.
            bool isStandard = (CommonToolkit.ApplicationInfoWrap.DesktopType & SuperMap.UI.DesktopType.SuperMapDesktop) == SuperMap.UI.DesktopType.SuperMapDesktop;
            bool isProfessional = (CommonToolkit.ApplicationInfoWrap.DesktopType &SuperMap.UI.DesktopType.SuperMapDeveloper ) == SuperMap.UI.DesktopType.SuperMapDeveloper;
            bool isFree = (CommonToolkit.ApplicationInfoWrap.DesktopType & SuperMap.UI.DesktopType.SuperMapDesktopFree) == SuperMap.UI.DesktopType.SuperMapDesktopFree;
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
