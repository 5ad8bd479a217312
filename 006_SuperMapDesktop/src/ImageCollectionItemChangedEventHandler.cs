using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 代表影像集合项改变事件的方法。
    /// </summary>
    /// <param name="sender">事件源。</param>
    /// <param name="args">负载事件数据。</param>
    internal delegate void ImageCollectionItemChangedEventHandler(object sender, ImageCollectionItemChangedEventArgs args);
}
