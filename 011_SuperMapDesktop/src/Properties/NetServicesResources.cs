namespace SuperMap.Desktop.Properties
{
    /// <summary>
    /// Strongly typed access to the NetServicesResources resources (NetServicesResources.resx).
    /// </summary>
    internal class NetServicesResources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal NetServicesResources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("SuperMap.Desktop.Properties.NetServicesResources", typeof(NetServicesResources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap Image_DefaultMap
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_DefaultMap", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Image_iDesktopReleaseHeader
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Image_iDesktopReleaseHeader", resourceCulture); }
        }

        internal static string Message_MapReleasePackageData
        {
            get { return ResourceManager.GetString("Message_MapReleasePackageData", resourceCulture); }
        }

        internal static string Message_MapReleasePrepareData
        {
            get { return ResourceManager.GetString("Message_MapReleasePrepareData", resourceCulture); }
        }

        internal static string Message_MapReleaseSuccess
        {
            get { return ResourceManager.GetString("Message_MapReleaseSuccess", resourceCulture); }
        }

        internal static string Message_MapReleaseUploadData
        {
            get { return ResourceManager.GetString("Message_MapReleaseUploadData", resourceCulture); }
        }

        internal static string Message_MapRelease_Failed
        {
            get { return ResourceManager.GetString("Message_MapRelease_Failed", resourceCulture); }
        }

        internal static string Message_MapRelease_ZipFailed
        {
            get { return ResourceManager.GetString("Message_MapRelease_ZipFailed", resourceCulture); }
        }

        internal static string String_FolderSelector_ColHide
        {
            get { return ResourceManager.GetString("String_FolderSelector_ColHide", resourceCulture); }
        }

        internal static string String_FolderSelector_ColModifiedTime
        {
            get { return ResourceManager.GetString("String_FolderSelector_ColModifiedTime", resourceCulture); }
        }

        internal static string String_FolderSelector_ColName
        {
            get { return ResourceManager.GetString("String_FolderSelector_ColName", resourceCulture); }
        }

        internal static string String_FolderSelector_ColSize
        {
            get { return ResourceManager.GetString("String_FolderSelector_ColSize", resourceCulture); }
        }

        internal static string String_FolderSelector_GroupFile
        {
            get { return ResourceManager.GetString("String_FolderSelector_GroupFile", resourceCulture); }
        }

        internal static string String_FolderSelector_GroupFolder
        {
            get { return ResourceManager.GetString("String_FolderSelector_GroupFolder", resourceCulture); }
        }

        internal static string String_IserverNeedUpdate
        {
            get { return ResourceManager.GetString("String_IserverNeedUpdate", resourceCulture); }
        }

        internal static string String_MSG_MapReleaseFailed
        {
            get { return ResourceManager.GetString("String_MSG_MapReleaseFailed", resourceCulture); }
        }

        internal static string String_MSG_MapReleaseSuccess
        {
            get { return ResourceManager.GetString("String_MSG_MapReleaseSuccess", resourceCulture); }
        }

        internal static string String_MSG_PreloadCurrentMessage
        {
            get { return ResourceManager.GetString("String_MSG_PreloadCurrentMessage", resourceCulture); }
        }

        internal static string String_MSG_PreloadTotalMessage
        {
            get { return ResourceManager.GetString("String_MSG_PreloadTotalMessage", resourceCulture); }
        }

        internal static string String_MSG_UploadCurrentMessage
        {
            get { return ResourceManager.GetString("String_MSG_UploadCurrentMessage", resourceCulture); }
        }

        internal static string String_MSG_UploadTotalMessage
        {
            get { return ResourceManager.GetString("String_MSG_UploadTotalMessage", resourceCulture); }
        }

        internal static string String_MSG_UserNotLogin
        {
            get { return ResourceManager.GetString("String_MSG_UserNotLogin", resourceCulture); }
        }

        internal static string String_MSG_ZipCompletedMessage
        {
            get { return ResourceManager.GetString("String_MSG_ZipCompletedMessage", resourceCulture); }
        }

        internal static string String_MSG_ZipDataCurrentMessage
        {
            get { return ResourceManager.GetString("String_MSG_ZipDataCurrentMessage", resourceCulture); }
        }

        internal static string String_MSG_ZipDataTotalMessage
        {
            get { return ResourceManager.GetString("String_MSG_ZipDataTotalMessage", resourceCulture); }
        }

        internal static string String_Message_SaveMemoryDatasource
        {
            get { return ResourceManager.GetString("String_Message_SaveMemoryDatasource", resourceCulture); }
        }

        internal static string String_No
        {
            get { return ResourceManager.GetString("String_No", resourceCulture); }
        }

        internal static string String_PreUploading
        {
            get { return ResourceManager.GetString("String_PreUploading", resourceCulture); }
        }

        internal static string String_ReleaseCompleted
        {
            get { return ResourceManager.GetString("String_ReleaseCompleted", resourceCulture); }
        }

        internal static string String_ReleaseMap
        {
            get { return ResourceManager.GetString("String_ReleaseMap", resourceCulture); }
        }

        internal static string String_Releasing
        {
            get { return ResourceManager.GetString("String_Releasing", resourceCulture); }
        }

        internal static string String_SceneRoutFilter
        {
            get { return ResourceManager.GetString("String_SceneRoutFilter", resourceCulture); }
        }

        internal static string String_Unknown
        {
            get { return ResourceManager.GetString("String_Unknown", resourceCulture); }
        }

        internal static string String_UploadCompleted
        {
            get { return ResourceManager.GetString("String_UploadCompleted", resourceCulture); }
        }

        internal static string String_UploadSpeedUnit
        {
            get { return ResourceManager.GetString("String_UploadSpeedUnit", resourceCulture); }
        }

        internal static string String_Uploading
        {
            get { return ResourceManager.GetString("String_Uploading", resourceCulture); }
        }

        internal static string String_UploadingInfo
        {
            get { return ResourceManager.GetString("String_UploadingInfo", resourceCulture); }
        }

        internal static string String_Yes
        {
            get { return ResourceManager.GetString("String_Yes", resourceCulture); }
        }

        internal static string String_ZipCompleted
        {
            get { return ResourceManager.GetString("String_ZipCompleted", resourceCulture); }
        }

        internal static string String_ZipDataFailed
        {
            get { return ResourceManager.GetString("String_ZipDataFailed", resourceCulture); }
        }

        internal static string String_ZipDataInfo
        {
            get { return ResourceManager.GetString("String_ZipDataInfo", resourceCulture); }
        }

        internal static string String_ZippingData
        {
            get { return ResourceManager.GetString("String_ZippingData", resourceCulture); }
        }

        internal static string String_iMapReader_Message_PreparedFaild
        {
            get { return ResourceManager.GetString("String_iMapReader_Message_PreparedFaild", resourceCulture); }
        }

        internal static string String_iMapRelease_Cancel
        {
            get { return ResourceManager.GetString("String_iMapRelease_Cancel", resourceCulture); }
        }

        internal static string String_iMapRelease_FormRelease
        {
            get { return ResourceManager.GetString("String_iMapRelease_FormRelease", resourceCulture); }
        }

        internal static string String_iMapRelease_LoginFaild
        {
            get { return ResourceManager.GetString("String_iMapRelease_LoginFaild", resourceCulture); }
        }

        internal static string String_iMapRelease_NextStep
        {
            get { return ResourceManager.GetString("String_iMapRelease_NextStep", resourceCulture); }
        }

        internal static string String_iMapRelease_PreStep
        {
            get { return ResourceManager.GetString("String_iMapRelease_PreStep", resourceCulture); }
        }

        internal static string String_iMapRelease_Start
        {
            get { return ResourceManager.GetString("String_iMapRelease_Start", resourceCulture); }
        }

        internal static string String_iMapRelease_StepDescribtion
        {
            get { return ResourceManager.GetString("String_iMapRelease_StepDescribtion", resourceCulture); }
        }

        internal static string String_iMapRelease_StepDescribtion_LabelCaption
        {
            get { return ResourceManager.GetString("String_iMapRelease_StepDescribtion_LabelCaption", resourceCulture); }
        }

        internal static string String_iMapRelease_StepDescribtion_LabelClickAddIcon
        {
            get { return ResourceManager.GetString("String_iMapRelease_StepDescribtion_LabelClickAddIcon", resourceCulture); }
        }

        internal static string String_iMapRelease_StepDescribtion_LabelDescribtion
        {
            get { return ResourceManager.GetString("String_iMapRelease_StepDescribtion_LabelDescribtion", resourceCulture); }
        }

        internal static string String_iMapRelease_StepDescribtion_LabelDetail
        {
            get { return ResourceManager.GetString("String_iMapRelease_StepDescribtion_LabelDetail", resourceCulture); }
        }

        internal static string String_iMapRelease_StepDescribtion_LabelIconSize
        {
            get { return ResourceManager.GetString("String_iMapRelease_StepDescribtion_LabelIconSize", resourceCulture); }
        }

        internal static string String_iMapRelease_StepSelectData
        {
            get { return ResourceManager.GetString("String_iMapRelease_StepSelectData", resourceCulture); }
        }

        internal static string String_iMapRelease_StepSelectData_CheckBoxOnlyZip
        {
            get { return ResourceManager.GetString("String_iMapRelease_StepSelectData_CheckBoxOnlyZip", resourceCulture); }
        }

        internal static string String_iMapRelease_StepSelectData_Filter
        {
            get { return ResourceManager.GetString("String_iMapRelease_StepSelectData_Filter", resourceCulture); }
        }

        internal static string String_iMapRelease_StepSelectData_Label
        {
            get { return ResourceManager.GetString("String_iMapRelease_StepSelectData_Label", resourceCulture); }
        }

        internal static string String_iMapRelease_StepSelectData_RadioButtonCurrentWs
        {
            get { return ResourceManager.GetString("String_iMapRelease_StepSelectData_RadioButtonCurrentWs", resourceCulture); }
        }

        internal static string String_iMapRelease_StepSelectData_RadioButtonExistData
        {
            get { return ResourceManager.GetString("String_iMapRelease_StepSelectData_RadioButtonExistData", resourceCulture); }
        }

        internal static string String_iMapRelease_StepSelectMap
        {
            get { return ResourceManager.GetString("String_iMapRelease_StepSelectMap", resourceCulture); }
        }

        internal static string String_iMapRelease_StepSelectMap_CheckBoxMap
        {
            get { return ResourceManager.GetString("String_iMapRelease_StepSelectMap_CheckBoxMap", resourceCulture); }
        }

        internal static string String_iMapRelease_StepSelectMap_CheckBoxRelate
        {
            get { return ResourceManager.GetString("String_iMapRelease_StepSelectMap_CheckBoxRelate", resourceCulture); }
        }

        internal static string String_iMapRelease_StepSelectMap_CheckBoxScene
        {
            get { return ResourceManager.GetString("String_iMapRelease_StepSelectMap_CheckBoxScene", resourceCulture); }
        }

        internal static string String_iMapRelease_StepSelectMap_Label
        {
            get { return ResourceManager.GetString("String_iMapRelease_StepSelectMap_Label", resourceCulture); }
        }

        internal static string String_iMapRelease_StepSelectMap_LabelRoute
        {
            get { return ResourceManager.GetString("String_iMapRelease_StepSelectMap_LabelRoute", resourceCulture); }
        }

        internal static string String_iMapRelease_StepWelcome
        {
            get { return ResourceManager.GetString("String_iMapRelease_StepWelcome", resourceCulture); }
        }

        internal static string String_iMapRelease_StepWelcomeFontName
        {
            get { return ResourceManager.GetString("String_iMapRelease_StepWelcomeFontName", resourceCulture); }
        }

        internal static string String_iMapRelease_UnKownError
        {
            get { return ResourceManager.GetString("String_iMapRelease_UnKownError", resourceCulture); }
        }

        internal static string String_iServer_CheckBox_IsEditable
        {
            get { return ResourceManager.GetString("String_iServer_CheckBox_IsEditable", resourceCulture); }
        }

        internal static string String_iServer_Form_ServerRelease
        {
            get { return ResourceManager.GetString("String_iServer_Form_ServerRelease", resourceCulture); }
        }

        internal static string String_iServer_GroupBox_Admin
        {
            get { return ResourceManager.GetString("String_iServer_GroupBox_Admin", resourceCulture); }
        }

        internal static string String_iServer_GroupBox_OGCService
        {
            get { return ResourceManager.GetString("String_iServer_GroupBox_OGCService", resourceCulture); }
        }

        internal static string String_iServer_GroupBox_RestService
        {
            get { return ResourceManager.GetString("String_iServer_GroupBox_RestService", resourceCulture); }
        }

        internal static string String_iServer_GroupBox_Services
        {
            get { return ResourceManager.GetString("String_iServer_GroupBox_Services", resourceCulture); }
        }

        internal static string String_iServer_GroupBox_Setting
        {
            get { return ResourceManager.GetString("String_iServer_GroupBox_Setting", resourceCulture); }
        }

        internal static string String_iServer_Label_AdminName
        {
            get { return ResourceManager.GetString("String_iServer_Label_AdminName", resourceCulture); }
        }

        internal static string String_iServer_Label_AdminPassword
        {
            get { return ResourceManager.GetString("String_iServer_Label_AdminPassword", resourceCulture); }
        }

        internal static string String_iServer_Label_Server
        {
            get { return ResourceManager.GetString("String_iServer_Label_Server", resourceCulture); }
        }

        internal static string String_iServer_MessageStatusCode_Unauthorized
        {
            get { return ResourceManager.GetString("String_iServer_MessageStatusCode_Unauthorized", resourceCulture); }
        }

        internal static string String_iServer_Message_NoSavingIsCertain
        {
            get { return ResourceManager.GetString("String_iServer_Message_NoSavingIsCertain", resourceCulture); }
        }

        internal static string String_iServer_Message_PleaseSave
        {
            get { return ResourceManager.GetString("String_iServer_Message_PleaseSave", resourceCulture); }
        }

        internal static string String_iServer_Message_ReleaseFaild
        {
            get { return ResourceManager.GetString("String_iServer_Message_ReleaseFaild", resourceCulture); }
        }

        internal static string String_iServer_Message_ReleaseStart
        {
            get { return ResourceManager.GetString("String_iServer_Message_ReleaseStart", resourceCulture); }
        }

        internal static string String_iServer_Message_ReleaseSuccess
        {
            get { return ResourceManager.GetString("String_iServer_Message_ReleaseSuccess", resourceCulture); }
        }

        internal static string String_iServer_RadioButton_LocalHost
        {
            get { return ResourceManager.GetString("String_iServer_RadioButton_LocalHost", resourceCulture); }
        }

        internal static string String_iServer_RadioButton_RemoteHost
        {
            get { return ResourceManager.GetString("String_iServer_RadioButton_RemoteHost", resourceCulture); }
        }

        internal static string String_iServer_Release
        {
            get { return ResourceManager.GetString("String_iServer_Release", resourceCulture); }
        }

        internal static string String_iServer_ServicesType_RestData
        {
            get { return ResourceManager.GetString("String_iServer_ServicesType_RestData", resourceCulture); }
        }

        internal static string String_iServer_ServicesType_RestMap
        {
            get { return ResourceManager.GetString("String_iServer_ServicesType_RestMap", resourceCulture); }
        }

        internal static string String_iServer_ServicesType_RestRealspace
        {
            get { return ResourceManager.GetString("String_iServer_ServicesType_RestRealspace", resourceCulture); }
        }

        internal static string String_iServer_ServicesType_RestSpatialAnalyst
        {
            get { return ResourceManager.GetString("String_iServer_ServicesType_RestSpatialAnalyst", resourceCulture); }
        }

        internal static string String_iServer_ServicesType_RestTransprotationAnalyst
        {
            get { return ResourceManager.GetString("String_iServer_ServicesType_RestTransprotationAnalyst", resourceCulture); }
        }

        internal static string String_iServer_ServicesType_WCS111
        {
            get { return ResourceManager.GetString("String_iServer_ServicesType_WCS111", resourceCulture); }
        }

        internal static string String_iServer_ServicesType_WCS112
        {
            get { return ResourceManager.GetString("String_iServer_ServicesType_WCS112", resourceCulture); }
        }

        internal static string String_iServer_ServicesType_WFS100
        {
            get { return ResourceManager.GetString("String_iServer_ServicesType_WFS100", resourceCulture); }
        }

        internal static string String_iServer_ServicesType_WMS111
        {
            get { return ResourceManager.GetString("String_iServer_ServicesType_WMS111", resourceCulture); }
        }

        internal static string String_iServer_ServicesType_WMS130
        {
            get { return ResourceManager.GetString("String_iServer_ServicesType_WMS130", resourceCulture); }
        }

        internal static string String_iServer_ServicesType_WMTS100
        {
            get { return ResourceManager.GetString("String_iServer_ServicesType_WMTS100", resourceCulture); }
        }

        internal static string String_iServer_ServicesType_WMTSCHINA
        {
            get { return ResourceManager.GetString("String_iServer_ServicesType_WMTSCHINA", resourceCulture); }
        }

        internal static string String_iServer_ServicesType_WPS100
        {
            get { return ResourceManager.GetString("String_iServer_ServicesType_WPS100", resourceCulture); }
        }
    }
}
