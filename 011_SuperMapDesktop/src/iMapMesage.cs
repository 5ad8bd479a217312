/*
 * Supplies the text for each stage of the map release (connection, data preparation, packaging,
 * upload and the final result) as static read-only properties.
 */
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class iMapMesage
    {
        #region "连接网站"

        internal static string UserNotLogin
        {
            get { return ""; }
        }

        #endregion

        #region "数据准备"
        /// <summary>
        /// Properties backed by NetServicesResources read the resource on every access; they do not
        /// cache it.
        /// </summary>
        internal static string PreloadTotalMessage
        {
            get { return NetServicesResources.Message_MapReleasePrepareData; }
        }
        internal static string PreloadCurrentMessage
        {
            get { return string.Empty; }
        }
        #endregion

        #region "数据打包"
        internal static string ZipDataTotalMessage
        {
            get { return NetServicesResources.Message_MapReleasePackageData; }
        }
        /// <summary>
        /// A composite format string with two placeholders for string.Format; for example, the
        /// arguments 3 and 10 give 3/10.
        /// </summary>
        internal static string ZipDataCurrentMessage
        {
            get { return "{0}/{1}"; }
        }   
        #endregion

        #region "数据上传"

        internal static string UploadTotalMessage
        {
            get { return NetServicesResources.Message_MapReleaseUploadData; }
        }
        internal static string UploadCurrentMessage
        {
            // Takes three arguments; for example, 3, 10 and a name give 3/10 followed by a space
            // and the name.
            get { return "{0}/{1} {2}"; }
        }   
        #endregion

        #region "统布流程"
        internal static string MapReleaseSuccess
        {
            get { return NetServicesResources.Message_MapReleaseSuccess; }
        }
        internal static string MapReleaseFailed
        {
            get { return NetServicesResources.Message_MapRelease_Failed; }
        }

        internal static string ZipCompletedMessage
        {
            get { return NetServicesResources.String_MSG_ZipCompletedMessage; }
        }
        #endregion
    }
}
