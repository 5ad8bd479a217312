/*
 * Event arguments for the moment before data caches are saved; callers can cancel through the
 * inherited Cancel flag, and only this assembly can set NeedSave and CanSave.
 */
namespace SuperMap.Desktop
{
    using SuperMap.Data;
    using System.ComponentModel;

    /// <summary>
    /// 数据缓存保存时引发的事件参数。
    /// </summary>
    public class BeforeSaveEventArgs : CancelEventArgs
    {
        /// <summary>
        /// 指示是否有需要保存的数据缓存。
        /// </summary>
        public bool NeedSave { get; internal set; }

        /// <summary>
        /// 指示是否有可以被保存的数据缓存。
        /// </summary>
        public bool CanSave { get; internal set; }

        /// <summary>
        /// 指示是否在关闭应用程序是提示信息。
        /// </summary>
        public bool ShowFormClosingInfo{ get; set; }

        /// <summary>
        /// Only the closing-info flag is set here; NeedSave and CanSave stay false until assembly
        /// code assigns them.
        /// </summary>
        public BeforeSaveEventArgs(bool showFormClosingInfo)
        {
            ShowFormClosingInfo = showFormClosingInfo;
        }
    }
}
