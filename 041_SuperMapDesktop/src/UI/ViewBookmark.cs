using System;
using System.Drawing;
using SuperMap.Data;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 定位视图书签：保存的视图范围、其缩略图、名称和创建时间
    /// </summary>
    internal class ViewBookmark
    {
        public ViewBookmark()
        {
            this.Name = string.Empty;
        }

        public string Name { get; set; }

        public Rectangle2D Bounds { get; set; }

        public Image Miniature { get; set; }

        public DateTime BookmarkCreatedDataTime { get; set; }
        public double Rotation { get; set; }
    }
}
