/*
 * Holds the serializable settings of a user-defined tile layer: identity, visible bounds and scale
 * range, refresh interval, URL and ID patterns, opacity, stacking order, tile size and actual
 * extent. It has no behaviour, and unset fields keep their defaults of null or 0.
 */
using System;

using SuperMap.IS.Utility;

namespace SuperMap.IS.AjaxControl.Utility
{
    [Serializable()]
    public sealed class CustomTileLayer
    {
        //自定义图层ID
        public string ID;
        //瓦片ID策略, 空值或NULL时使用简易策略{row}_{col}"
        public string TileIDPattern;
        //可见范围
        public MapRect VisibleBounds;
        //最大可见比例尺
        public double MaxScale;        
        //最小可见比例尺
        public double MinScale;
        //瓦片更新时间间隔
        public int Interval;
        //瓦片url策略
        public string TileUrlPattern;
        //瓦片不透明度
        public double Opacity;
        //zindex
        public int ZIndex;        
        //瓦片宽度
        public int TileWidth;
        //瓦片高度
        public int TileHeight;        
        //实际瓦片图层范围
        public MapRect LayerBounds;        
    }
}
