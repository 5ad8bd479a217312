/*
 * Declares shared enums for tabs, list layouts, sort fields and plugin types, plus a callback
 * signature that pairs a message string with a double value.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace PluginsManager
{
    public enum TabType
    {
        List,
        Detail,
        About,
        Upload,
        Transport
    }

    public enum ListType
    {
        List,
        Tile,
    }

    internal enum ListViewType
    {
        List,
        Tile,
    }


    public enum SortField
    {
        /// <summary>
        /// 插件名称
        /// </summary>
        Name,
        /// <summary>
        /// 评分
        /// </summary>
        Score,
        /// <summary>
        /// 评论次数
        /// </summary>
        CommentCount,
        /// <summary>
        /// 更新时间
        /// </summary>
        UpdateTime,
        /// <summary>
        /// 下载次数
        /// </summary>
        DownloadCount
    }
    /// <summary>
    /// Explicit values 0, 1 and 2 fix each member's integer form, so casts to and from int stay
    /// stable.
    /// </summary>
    public enum PluginType
    {
        free = 0,
        share = 1,
        beta = 2,

    }

    public delegate void UpdateValueDelegate(string Message, double value);

}
