namespace SuperMap.Desktop
{
    /// <summary>
    /// 正在上传的地图项、数据库、文件夹服务完成后发生的事件的处理程序
    /// </summary>
    internal delegate void MapUploadProgressCompletedEventHandler(object sender, MapUploadProgressCompletedEventArgs args);
}
