using System;

namespace SuperMap.Desktop
{
    internal delegate void MapPreloadProgressChangedEventHandler(object sender, MapPreloadProgressChangedEventArgs args);

    /// <summary>
    /// Progress sent by the preload step. A listener can set Cancel to stop the data preparation.
    /// </summary>
    internal class MapPreloadProgressChangedEventArgs : EventArgs
    {
        int progress;
        string message;
        bool cancel;
        
        internal int Percent
        {
            get { return this.progress; }
        }
        internal string Message
        {
            get { return this.message; }
        }
        /// <summary>
        /// 是否取消
        /// </summary>
        internal bool Cancel
        {
            get { return this.cancel; }
            set { this.cancel = value; }
        }
        
        /// <summary>
        /// Cancel always starts false. Only a listener sets it.
        /// </summary>
        // The preload reports its percentage alone (as the other version of this class took it).
        internal MapPreloadProgressChangedEventArgs(int progress)
            : this(progress, string.Empty)
        {
        }

        internal MapPreloadProgressChangedEventArgs(int progress, string message)
        {
            this.progress = progress;
            this.message = message;
            this.cancel = false;
        }
    }
}
