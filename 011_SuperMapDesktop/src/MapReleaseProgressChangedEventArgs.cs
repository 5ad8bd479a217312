/*
 * Defines the delegate and argument type for map publishing progress events: two percentages and
 * two messages fixed at construction, and a Cancel flag that starts false and that handlers may
 * set.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Handlers receive the raiser and one args object, whose Cancel is the only member they can
    /// write.
    /// </summary>
    internal delegate void MapReleaseProgressChangedEventHandler(object sender, MapReleaseProgressChangedEventArgs args);

    internal class MapReleaseProgressChangedEventArgs : EventArgs
    {
        int totalProgress;
        int currentProgress;
        string currentMessage;
        string totalMessage;
        bool cancel;

        internal int TotalPercent
        {
            get { return this.totalProgress; }
        }
        internal int CurrentPercent
        {
            get { return this.currentProgress; }
        }
        internal string CurrentMessage
        {
            get { return this.currentMessage; }
        }
        internal string TotalMessage
        {
            get
            {
                return this.totalMessage;
            }
        }
        /// <summary>
        /// 是否取消操作
        /// </summary>
        internal bool Cancel
        {
            get { return this.cancel; }
            set { this.cancel = value; }
        }
        /// <summary>
        /// Messages are taken current first, then total, the reverse of the percentage order, so
        /// positional callers must pass them in that order.
        /// </summary>
        internal MapReleaseProgressChangedEventArgs(int totalProgress, int currentProgress, string currentMessage, string totalMessage)
        {
            this.totalProgress = totalProgress;
            this.currentProgress = currentProgress;
            this.currentMessage = currentMessage;
            this.totalMessage = totalMessage;
            this.cancel = false;
        }
    }
}
