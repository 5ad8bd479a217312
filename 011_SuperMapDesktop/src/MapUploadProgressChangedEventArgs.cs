/*
 * Declares the handler signature for upload-progress notifications and an event-args type with no
 * members of its own.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 地图统布传输进度改变通知
    /// </summary>
    internal delegate void MapUploadProgressChangedEventHandler(object sender, MapUploadProgressChangedEventArgs args);

    internal class MapUploadProgressChangedEventArgs:EventArgs
    {

    }
}
