/*
 * Carries a native drawing object, the native graphics to draw into, and optionally the Map being
 * drawn. Each DrawBitmap overload installs m_pGraphics on the drawing, draws a GeoPicture built
 * from the bitmap, restores the graphics the drawing had before, and disposes the picture, so the
 * drawing's own target is the same after the call. Map and MapControl read back the optional map
 * and return null when the two-pointer constructor was used.
 */
using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Mapping
{
    /// <summary>
    /// 地图绘制对象类
    /// <para>完成地图绘制工作的一个类。通过设置地图绘制对象的属性，能够实现地图绘制时的一些特殊设置，</para>
    /// </summary>
    public class MapPainter
    {
        /// <summary>
        /// Native pointers supplied by the creator; this class never frees them.
        /// </summary>
        unsafe private UGC.UGDrawing* m_pDrawing = null;
        unsafe private UGC.UGGraphics* m_pGraphics = null;
        /// <summary>
        /// Disposed and cleared only by RealeaseGraphics.
        /// </summary>
        private System.Drawing.Graphics m_graphics = null;
        private Map m_map = null;

        unsafe internal MapPainter(UGC.UGDrawing* pDrawing, UGC.UGGraphics* pGraphics, Map map)
        {
            this.m_pDrawing = pDrawing;
            this.m_pGraphics = pGraphics;
            this.m_map = map;
        }
        unsafe internal MapPainter(UGC.UGDrawing* pDrawing, UGC.UGGraphics* pGraphics)
        {
            this.m_pDrawing = pDrawing;
            this.m_pGraphics = pGraphics;
            // Without a map, both Map and MapControl return null.
            this.m_map = null;
        }

        /// <summary>
        /// 在指定范围内绘制指定的图片。
        /// </summary>
        /// <param name="bitmap">图片对象。</param>
        /// <param name="bounds">图片范围。</param>
        unsafe internal void DrawBitmap(System.Drawing.Bitmap bitmap, Rectangle2D bounds)
        {
            // SetGraphics returns the graphics installed before the swap, which is kept so it can
            // be put back after drawing.
            UGC.UGGraphics* pGraphicsOld = UGC.UGDrawing.SetGraphics(m_pDrawing, m_pGraphics);

            // A new GeoPicture is built for every call and is disposed after drawing.
            GeoPicture geoPicture = new GeoPicture(bitmap, bounds);
            UGC.UGDrawing.Draw(m_pDrawing, geoPicture.ugcHandle);
            // Restoring before the picture is disposed leaves the drawing pointing at its original
            // graphics again.
            UGC.UGDrawing.SetGraphics(m_pDrawing, pGraphicsOld);
            geoPicture.Dispose();
        }

        /// <summary>
        /// 在指定范围内绘制指定的图片。
        /// </summary>
        /// <param name="bitmap">图片对象。</param>
        /// <param name="center">指定图像的中心点位置。</param>
        /// <param name="width">指定图像的宽度。</param>
        /// <param name="height">指定图像的高度。</param>
        unsafe internal void DrawBitmap(System.Drawing.Bitmap bitmap, Point2D center, double width, double height)
        {
            UGC.UGGraphics* pGraphicsOld = UGC.UGDrawing.SetGraphics(m_pDrawing, m_pGraphics);

            // Same sequence as the bounds overload, but the picture is placed by its center point
            // and sized by width and height instead of a rectangle.
            GeoPicture geoPicture = new GeoPicture(bitmap, center, width, height);
            UGC.UGDrawing.Draw(m_pDrawing, geoPicture.ugcHandle);
            UGC.UGDrawing.SetGraphics(m_pDrawing, pGraphicsOld);
            geoPicture.Dispose();
        }

        /// <summary>
        /// 释放Drawing的Graphics
        /// </summary>
        internal void RealeaseGraphics()
        {
            // The null check and reset make repeated calls harmless.
            if (m_graphics != null)
            {
                m_graphics.Dispose();
                m_graphics = null;
            }
        }

        /// <summary>
        /// 获取地图绘制对象所绘制的地图。如果该地图绘制对象用于绘制地图图层对象，则该方法返回值为空。
        /// </summary>
        public Map Map
        {
            get
            {
                return m_map;
            }
        }

        /// <summary>
        /// 获取地图绘制对象所绘制的地图控件。如果该地图绘制对象用于绘制地图图层对象，则返回值为空。
        /// </summary>
        public MapControl MapControl
        {
            get
            {
                // Reads the map's m_mapControl field directly, which may itself be null.
                if (m_map != null)
                {
                    return m_map.m_mapControl;
                }
                else
                {
                    return null;
                }
            }
        }
    }
}
