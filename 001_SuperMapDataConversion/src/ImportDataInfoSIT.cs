/*
 * Reports the width, height, pixel format and resolution of a raster import source. The
 * constructor hands a native raster-info pointer to the base, and each getter returns a value held
 * in a base field after checking the base flag m_rasterHasDisposed, throwing
 * ObjectDisposedException once it is set.
 */
using System;
using System.Text;
using SuperMap.Data;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// 天宁图导入信息类。
    /// </summary>
    public class ImportDataInfoSIT : ImportDataInfo
    {
        /// <summary>
        /// Takes a raster-info pointer, not a feature-class definition, so the members use the
        /// raster fields of the base.
        /// </summary>
        internal unsafe ImportDataInfoSIT(UGC.RasterInfo* pUGRasterInfo)
            : base(pUGRasterInfo) { }

        /// <summary>
        /// 返回天宁图的宽度。
        /// </summary>
        public int Width
        {
            get
            {
                if (m_rasterHasDisposed)
                {
                    throw new ObjectDisposedException("ImportDataInfoSIT", RS.GetString(RS.HasDisposed));
                }

                // No native call happens here; the value comes from the base field m_width.
                return m_width;
            }
        }

        /// <summary>
        /// 返回天宁图的高度。
        /// </summary>
        public int Height
        {
            get
            {
                if (m_rasterHasDisposed)
                {
                    throw new ObjectDisposedException("ImportDataInfoSIT", RS.GetString(RS.HasDisposed));
                }

                return m_height;
            }
        }

        /// <summary>
        /// 返回天宁图的像素格式。
        /// </summary>
        public PixelFormat PixelFormat
        {
            get
            {
                if (m_rasterHasDisposed)
                {
                    throw new ObjectDisposedException("ImportDataInfoSIT", RS.GetString(RS.HasDisposed));
                }

                return m_pixelFormat;
            }
        }

        /// <summary>
        /// 返回天宁图的分辨率。
        /// </summary>
        public double Resolution
        {
            get
            {
                if (m_rasterHasDisposed)
                {
                    throw new ObjectDisposedException("ImportDataInfoSIT", RS.GetString(RS.HasDisposed));
                }

                // Resolution is returned as the double kept in m_resolution.
                return m_resolution;
            }
        }
    }
}
