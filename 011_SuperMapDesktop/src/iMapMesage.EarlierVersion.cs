/*
 * Holds the progress and result messages of the map release as static strings, read from
 * NetServicesResources the first time the class is used, and forwards messages to the
 * application's output.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class iMapMesage
    {
        #region iMapMesage,用于统一管理一些信息提示，引用资源文件

        /// <summary>
        /// Plain static fields filled once by the static constructor; they are not readonly, so
        /// they keep those values unless other code assigns them.
        /// </summary>
        internal static string UserNotLogin;
        internal static string PreloadTotalMessage;
        internal static string PreloadCurrentMessage;
        internal static string ZipDataTotalMessage;
        internal static string ZipDataCurrentMessage;
        internal static string ZipCompletedMessage;
        internal static string UploadTotalMessage;
        internal static string UploadCurrentMessage;
        internal static string MapReleaseSuccess;
        internal static string MapReleaseFailed;

        #endregion iMapMesage

        /// <summary>
        /// Passes the message unchanged to the active application's Output, so it needs a running
        /// application with an active instance.
        /// </summary>
        internal static void OutputMessage(string message)
        {
            Application.ActiveApplication.Output.Output(message);
        }

        /// <summary>
        /// Runs once before the first access to any member, so every field holds its resource text
        /// before OutputMessage or any field read.
        /// </summary>
        static iMapMesage()
        {
            UserNotLogin = SuperMap.Desktop.Properties.NetServicesResources.String_MSG_UserNotLogin;
            PreloadTotalMessage = SuperMap.Desktop.Properties.NetServicesResources.String_MSG_PreloadTotalMessage;
            PreloadCurrentMessage = SuperMap.Desktop.Properties.NetServicesResources.String_MSG_PreloadCurrentMessage;
            ZipDataTotalMessage = SuperMap.Desktop.Properties.NetServicesResources.String_MSG_ZipDataTotalMessage;
            ZipDataCurrentMessage = SuperMap.Desktop.Properties.NetServicesResources.String_MSG_ZipDataCurrentMessage;
            ZipCompletedMessage = SuperMap.Desktop.Properties.NetServicesResources.String_MSG_ZipCompletedMessage;
            UploadTotalMessage = SuperMap.Desktop.Properties.NetServicesResources.String_MSG_UploadTotalMessage;
            UploadCurrentMessage = SuperMap.Desktop.Properties.NetServicesResources.String_MSG_UploadCurrentMessage;
            MapReleaseSuccess = SuperMap.Desktop.Properties.NetServicesResources.String_MSG_MapReleaseSuccess;
            MapReleaseFailed = SuperMap.Desktop.Properties.NetServicesResources.String_MSG_MapReleaseFailed;
        }
    }
}
