namespace SuperMap.Desktop.Properties
{
    /// <summary>
    /// Strongly typed access to the FrameResources resources (FrameResources.resx).
    /// </summary>
    internal class FrameResources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal FrameResources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("SuperMap.Desktop.Properties.FrameResources", typeof(FrameResources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap Image_Help
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_Help", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_LicenseTip_Logo
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_LicenseTip_Logo", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_LicenseTip_Warn
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_LicenseTip_Warn", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_WhatNew
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_WhatNew", resourceCulture); }
        }

        internal static string String_AnalystMemorySize
        {
            get { return ResourceManager.GetString("String_AnalystMemorySize", resourceCulture); }
        }

        internal static string String_AnalystMemorySize_Large
        {
            get { return ResourceManager.GetString("String_AnalystMemorySize_Large", resourceCulture); }
        }

        internal static string String_AnalystMemorySize_Normal
        {
            get { return ResourceManager.GetString("String_AnalystMemorySize_Normal", resourceCulture); }
        }

        internal static string String_BrowseHelp
        {
            get { return ResourceManager.GetString("String_BrowseHelp", resourceCulture); }
        }

        internal static string String_BrowseWhatNew
        {
            get { return ResourceManager.GetString("String_BrowseWhatNew", resourceCulture); }
        }

        internal static string String_CacheDirectory
        {
            get { return ResourceManager.GetString("String_CacheDirectory", resourceCulture); }
        }

        internal static string String_CaptionBaseSetting
        {
            get { return ResourceManager.GetString("String_CaptionBaseSetting", resourceCulture); }
        }

        internal static string String_CaptionHelpSetting
        {
            get { return ResourceManager.GetString("String_CaptionHelpSetting", resourceCulture); }
        }

        internal static string String_CaptionOperate
        {
            get { return ResourceManager.GetString("String_CaptionOperate", resourceCulture); }
        }

        internal static string String_CaptionRunSetting
        {
            get { return ResourceManager.GetString("String_CaptionRunSetting", resourceCulture); }
        }

        internal static string String_CaptionStart
        {
            get { return ResourceManager.GetString("String_CaptionStart", resourceCulture); }
        }

        internal static string String_CheckWorkspaceVision
        {
            get { return ResourceManager.GetString("String_CheckWorkspaceVision", resourceCulture); }
        }

        internal static string String_CloseEmptyWindow
        {
            get { return ResourceManager.GetString("String_CloseEmptyWindow", resourceCulture); }
        }

        internal static string String_CloseWorkspaceNotyfy
        {
            get { return ResourceManager.GetString("String_CloseWorkspaceNotyfy", resourceCulture); }
        }

        internal static string String_DatasourceAliasModifying
        {
            get { return ResourceManager.GetString("String_DatasourceAliasModifying", resourceCulture); }
        }

        internal static string String_DatasourceDisconnected
        {
            get { return ResourceManager.GetString("String_DatasourceDisconnected", resourceCulture); }
        }

        internal static string String_DatasourceModifyingTitle
        {
            get { return ResourceManager.GetString("String_DatasourceModifyingTitle", resourceCulture); }
        }

        internal static string String_DecimalPlaces
        {
            get { return ResourceManager.GetString("String_DecimalPlaces", resourceCulture); }
        }

        internal static string String_DesktopName
        {
            get { return ResourceManager.GetString("String_DesktopName", resourceCulture); }
        }

        internal static string String_DesktopNoTitle
        {
            get { return ResourceManager.GetString("String_DesktopNoTitle", resourceCulture); }
        }

        internal static string String_FileCacheFolder
        {
            get { return ResourceManager.GetString("String_FileCacheFolder", resourceCulture); }
        }

        internal static string String_FilePath_WhatNew
        {
            get { return ResourceManager.GetString("String_FilePath_WhatNew", resourceCulture); }
        }

        internal static string String_FrameData
        {
            get { return ResourceManager.GetString("String_FrameData", resourceCulture); }
        }

        internal static string String_Help
        {
            get { return ResourceManager.GetString("String_Help", resourceCulture); }
        }

        internal static string String_ImageFilter
        {
            get { return ResourceManager.GetString("String_ImageFilter", resourceCulture); }
        }

        internal static string String_InputValueLimit
        {
            get { return ResourceManager.GetString("String_InputValueLimit", resourceCulture); }
        }

        internal static string String_LaunchUserAutoUpdate
        {
            get { return ResourceManager.GetString("String_LaunchUserAutoUpdate", resourceCulture); }
        }

        internal static string String_LaunchUserExperiencePlan
        {
            get { return ResourceManager.GetString("String_LaunchUserExperiencePlan", resourceCulture); }
        }

        internal static string String_Local
        {
            get { return ResourceManager.GetString("String_Local", resourceCulture); }
        }

        internal static string String_LocalOnLine
        {
            get { return ResourceManager.GetString("String_LocalOnLine", resourceCulture); }
        }

        internal static string String_LogDirectory
        {
            get { return ResourceManager.GetString("String_LogDirectory", resourceCulture); }
        }

        internal static string String_NeedReloadWorkEnv
        {
            get { return ResourceManager.GetString("String_NeedReloadWorkEnv", resourceCulture); }
        }

        internal static string String_OMPThreadsNum
        {
            get { return ResourceManager.GetString("String_OMPThreadsNum", resourceCulture); }
        }

        internal static string String_OnLine
        {
            get { return ResourceManager.GetString("String_OnLine", resourceCulture); }
        }

        internal static string String_OnlineLocal
        {
            get { return ResourceManager.GetString("String_OnlineLocal", resourceCulture); }
        }

        internal static string String_Option_Common
        {
            get { return ResourceManager.GetString("String_Option_Common", resourceCulture); }
        }

        internal static string String_Option_Common_TIP
        {
            get { return ResourceManager.GetString("String_Option_Common_TIP", resourceCulture); }
        }

        internal static string String_Option_Edit
        {
            get { return ResourceManager.GetString("String_Option_Edit", resourceCulture); }
        }

        internal static string String_Option_Edit_TIP
        {
            get { return ResourceManager.GetString("String_Option_Edit_TIP", resourceCulture); }
        }

        internal static string String_Option_Environment
        {
            get { return ResourceManager.GetString("String_Option_Environment", resourceCulture); }
        }

        internal static string String_Option_Environment_TIP
        {
            get { return ResourceManager.GetString("String_Option_Environment_TIP", resourceCulture); }
        }

        internal static string String_Option_Help
        {
            get { return ResourceManager.GetString("String_Option_Help", resourceCulture); }
        }

        internal static string String_Option_Help_TIP
        {
            get { return ResourceManager.GetString("String_Option_Help_TIP", resourceCulture); }
        }

        internal static string String_OutputClear
        {
            get { return ResourceManager.GetString("String_OutputClear", resourceCulture); }
        }

        internal static string String_OutputCopy
        {
            get { return ResourceManager.GetString("String_OutputCopy", resourceCulture); }
        }

        internal static string String_OutputLevel
        {
            get { return ResourceManager.GetString("String_OutputLevel", resourceCulture); }
        }

        internal static string String_OutputLevelDebug
        {
            get { return ResourceManager.GetString("String_OutputLevelDebug", resourceCulture); }
        }

        internal static string String_OutputLevelInfo
        {
            get { return ResourceManager.GetString("String_OutputLevelInfo", resourceCulture); }
        }

        internal static string String_OutputTimePrefixAdded
        {
            get { return ResourceManager.GetString("String_OutputTimePrefixAdded", resourceCulture); }
        }

        internal static string String_Resource_Message_Tip
        {
            get { return ResourceManager.GetString("String_Resource_Message_Tip", resourceCulture); }
        }

        internal static string String_Resources
        {
            get { return ResourceManager.GetString("String_Resources", resourceCulture); }
        }

        internal static string String_SaveLog
        {
            get { return ResourceManager.GetString("String_SaveLog", resourceCulture); }
        }

        internal static string String_ShowCloseInfoForm
        {
            get { return ResourceManager.GetString("String_ShowCloseInfoForm", resourceCulture); }
        }

        internal static string String_ShowDataInNowWindow
        {
            get { return ResourceManager.GetString("String_ShowDataInNowWindow", resourceCulture); }
        }

        internal static string String_ShowNavigationBar
        {
            get { return ResourceManager.GetString("String_ShowNavigationBar", resourceCulture); }
        }

        internal static string String_ShowOuputWhenNewMessage
        {
            get { return ResourceManager.GetString("String_ShowOuputWhenNewMessage", resourceCulture); }
        }

        internal static string String_ShowScreenTip
        {
            get { return ResourceManager.GetString("String_ShowScreenTip", resourceCulture); }
        }

        internal static string String_ShowSplash
        {
            get { return ResourceManager.GetString("String_ShowSplash", resourceCulture); }
        }

        internal static string String_ShowWorkspaceMemorytTip
        {
            get { return ResourceManager.GetString("String_ShowWorkspaceMemorytTip", resourceCulture); }
        }

        internal static string String_UseSceneAntialias
        {
            get { return ResourceManager.GetString("String_UseSceneAntialias", resourceCulture); }
        }

        internal static string String_WhatIsUserExperiencePlan
        {
            get { return ResourceManager.GetString("String_WhatIsUserExperiencePlan", resourceCulture); }
        }

        internal static string String_RebackItemCount
        {
            get { return ResourceManager.GetString("String_RebackItemCount", resourceCulture); }
        }

        internal static string String_RebackTimes
        {
            get { return ResourceManager.GetString("String_RebackTimes", resourceCulture); }
        }

        internal static string String_PositiveSelect
        {
            get { return ResourceManager.GetString("String_PositiveSelect", resourceCulture); }
        }

        internal static string String_ParameterEdit
        {
            get { return ResourceManager.GetString("String_ParameterEdit", resourceCulture); }
        }

        internal static string String_ThemeStyleSetting
        {
            get { return ResourceManager.GetString("String_ThemeStyleSetting", resourceCulture); }
        }

        internal static string SuperMap_Desktop_Frame
        {
            get { return ResourceManager.GetString("SuperMap_Desktop_Frame", resourceCulture); }
        }
    }
}
