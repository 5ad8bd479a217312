/*
 * Holds localized progress texts for the zipping, uploading and releasing stages, and writes a
 * message to the active application's output window.
 */
using System;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 服务器发布的进度消息
    /// </summary>
    internal class ServerReleaseMessage
    {
        /// <summary>
        /// Static initializers read each resource once, when the class is first used, so later
        /// changes to the UI culture are not picked up.
        /// </summary>
        internal static String ZippingData = NetServicesResources.String_ZippingData;
        internal static String ZipDataCurrent = NetServicesResources.String_ZipDataInfo;
        internal static String ZipDataCompleted = NetServicesResources.String_ZipCompleted;
        internal static String ZipDataFailed = NetServicesResources.String_ZipDataFailed;

        internal static String PreUploading = NetServicesResources.String_PreUploading;
        internal static String Uploading = NetServicesResources.String_Uploading;
        internal static String UploadCurrent = NetServicesResources.String_UploadingInfo;
        internal static String UploadCompleted = NetServicesResources.String_UploadCompleted;

        internal static String Releasing = NetServicesResources.String_Releasing;
        internal static String ReleaseCompleted = NetServicesResources.String_ReleaseCompleted;

        internal static String UploadSpeedUnit = NetServicesResources.String_UploadSpeedUnit;

        internal static String Unknown = NetServicesResources.String_Unknown;

        /// <summary>
        /// 输出消息
        /// </summary>
        /// <param name="message">消息内容</param>
        internal static void OutputMessage(String message)
        {
            // Each call goes through Application.ActiveApplication, so an active application with
            // an Output must exist before this runs.
            Application.ActiveApplication.Output.Output(message);
        }
    }
}
