/*
 * Keeps custom tile layer definitions keyed by id, with one stored cursor for stepping through
 * them. Add and Insert both reject, with ArgumentException, an empty id, an empty tile id pattern,
 * an empty URL pattern or a negative interval, before touching the dictionary. Add then ignores an
 * id that is already present, while Insert overwrites that layer's settings. To iterate, call
 * MoveFirst, advance with MoveNext and read Current, counting steps against Count; adding or
 * removing layers requires calling MoveFirst again.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Web;
using SuperMap.IS.AjaxControl.Utility;
namespace SuperMap.IS.AjaxControls.Utility
{
    [Serializable]
    public class CustomTileLayers
    {
        private Dictionary<string, CustomTileLayer> tileLayers;
        /// <summary>
        /// Boxed dictionary enumerator shared by MoveFirst, MoveNext and Current; its Current is a
        /// boxed KeyValuePair.
        /// </summary>
        private System.Collections.IEnumerator tileLayersItor;

        public CustomTileLayers()
        {
            this.tileLayers = new Dictionary<string, CustomTileLayer>();
            this.tileLayersItor = this.tileLayers.GetEnumerator();
        }
        /// <summary>
        /// 获取瓦片图层的数量
        /// </summary>
        public int Count
        {
            get { return this.tileLayers.Count; }
        }
        /// <summary>
        /// 获取当前迭代器指向的瓦片图层
        /// </summary>
        public CustomTileLayer Current
        {
            // Throws InvalidOperationException before MoveFirst, past the last layer, or when the
            // collection is empty.
            get { return ((KeyValuePair<string, CustomTileLayer>)this.tileLayersItor.Current).Value; }
        }
        /// <summary>
        /// 根据id获取对应的瓦片图层
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public CustomTileLayer this[string id]
        {
            // An unknown id throws KeyNotFoundException.
            get { return this.tileLayers[id]; }
        }
        /// <summary>
        /// 根据id删除对应的自定义瓦片图层
        /// </summary>
        /// <param name="id"></param>
        public void Remove(string id)
        {
            this.tileLayers.Remove(id);

        }
        /// <summary>
        /// 清空全部瓦片图层
        /// </summary>
        public void Clear()
        {
            // The old cursor cannot be used for further stepping afterwards; call MoveFirst before
            // iterating again.
            this.tileLayers.Clear();

        }

        public void MoveFirst()
        {
            this.tileLayersItor = this.tileLayers.GetEnumerator();
            this.tileLayersItor.Reset();
            this.tileLayersItor.MoveNext();
        }

        public void MoveNext()
        {
            // The result is discarded, so iteration has to be bounded by Count. This throws if
            // layers were added or removed since MoveFirst.
            this.tileLayersItor.MoveNext();
        }


        public CustomTileLayer[] CopyTo()
        {
            // Zero-length for an empty collection; the order follows dictionary enumeration.
            CustomTileLayer[] tileLayers = new CustomTileLayer[this.tileLayers.Count];
            this.tileLayers.Values.CopyTo(tileLayers, 0);
            return tileLayers;
        }
        /// <summary>
        /// 向瓦片图层集合中添加新的瓦片图层
        /// </summary>
        /// <param name="id"></param>
        /// <param name="tileIDPattern"></param>
        /// <param name="tileUrlPattern"></param>
        /// <param name="visibleBounds"></param>
        /// <param name="maxScale"></param>
        /// <param name="minScale"></param>
        /// <param name="interval"></param>
        /// <param name="opacity"></param>
        /// <param name="zIndex"></param>
        public void Add(string id, string tileIDPattern, string tileUrlPattern, SuperMap.IS.Utility.MapRect visibleBounds, double maxScale, double minScale, int interval, double opacity, int zIndex, int tileWidth, int tileHeight,SuperMap.IS.Utility.MapRect layerBounds)
        {
            // IsNullOrEmpty also catches a null id, so a null id raises ArgumentException rather
            // than the dictionary's ArgumentNullException. An interval of 0 passes, while -1
            // throws. Bounds, scales, opacity and tile sizes are not checked and are stored as
            // given.
            if (string.IsNullOrEmpty(id) || string.IsNullOrEmpty(tileIDPattern) || string.IsNullOrEmpty(tileUrlPattern) || interval < 0)
            {
                throw new System.ArgumentException(Resources.CustomDivCollection_Des_error);

            }
            // A duplicate id returns without error and keeps the earlier layer's settings; Insert
            // is the way to change them.
            if (this.tileLayers.ContainsKey(id))
            {
                return;
            }
            CustomTileLayer tileLayer = new CustomTileLayer();
            tileLayer.ID = id;
            tileLayer.TileIDPattern = tileIDPattern;
            tileLayer.TileUrlPattern = tileUrlPattern;
            tileLayer.VisibleBounds = visibleBounds;
            tileLayer.MaxScale = maxScale;
            tileLayer.MinScale = minScale;
            tileLayer.Interval = interval;
            tileLayer.Opacity = opacity;
            tileLayer.ZIndex = zIndex;
            tileLayer.TileWidth = tileWidth;
            tileLayer.TileHeight = tileHeight;
            tileLayer.LayerBounds = layerBounds;
            this.tileLayers.Add(id, tileLayer);
        }
        /// <summary>
        /// 插入瓦片图层集合中
        /// </summary>
        /// <param name="id"></param>
        /// <param name="tileIDPattern"></param>
        /// <param name="tileUrlPattern"></param>
        /// <param name="visibleBounds"></param>
        /// <param name="maxScale"></param>
        /// <param name="minScale"></param>
        /// <param name="interval"></param>
        /// <param name="opacity"></param>
        /// <param name="zIndex"></param>
        public void Insert(string id, string tileIDPattern, string tileUrlPattern, SuperMap.IS.Utility.MapRect visibleBounds, double maxScale, double minScale, int interval, double opacity, int zIndex, int tileWidth, int tileHeight, SuperMap.IS.Utility.MapRect layerBounds)
        {
            // Validation runs before the lookup, so invalid arguments throw even when the id
            // already exists.
            if (string.IsNullOrEmpty(id) || string.IsNullOrEmpty(tileIDPattern) || string.IsNullOrEmpty(tileUrlPattern) || interval < 0)
            {
                throw new System.ArgumentException(Resources.CustomDivCollection_Des_error);

            }
            if (this.tileLayers.ContainsKey(id))
            {
                // Every field except ID is overwritten on the stored layer. No entry is added or
                // removed, so an open cursor stays usable.
                CustomTileLayer tileLayer = this.tileLayers[id];
                tileLayer.TileIDPattern = tileIDPattern;
                tileLayer.TileUrlPattern = tileUrlPattern;
                tileLayer.VisibleBounds = visibleBounds;
                tileLayer.MaxScale = maxScale;
                tileLayer.MinScale = minScale;
                tileLayer.Interval = interval;
                tileLayer.Opacity = opacity;
                tileLayer.ZIndex = zIndex;
                tileLayer.TileWidth = tileWidth;
                tileLayer.TileHeight = tileHeight;
                tileLayer.LayerBounds = layerBounds;
            }
            else
            {
                // Add repeats the same validation, which passes again, then stores the new layer.
                this.Add(id, tileIDPattern, tileUrlPattern, visibleBounds, maxScale, minScale, interval, opacity, zIndex, tileWidth, tileHeight, layerBounds);
            }
        }

    }
}
