/*
 * Reports the width, height, pixel format and resolution of a raster import source. The native
 * raster-info pointer goes to the base constructor, and every getter checks the base flag
 * m_rasterHasDisposed, throwing ObjectDisposedException if set, before returning the matching base
 * field.
 */
using System;
using System.Text;
using SuperMap.Data;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// TEMS地表模型导入信息类。
    /// </summary>
    public class ImportDataInfoTEMSClutter : ImportDataInfo
    {
        /// <summary>
        /// Built from a raster-info pointer, so only the raster fields of the base are used.
        /// </summary>
        internal unsafe ImportDataInfoTEMSClutter(UGC.RasterInfo* pUGRasterInfo)
            : base(pUGRasterInfo) { }

        /// <summary>
        /// 返回TEMS地表模型的宽度。
        /// </summary>
        public int Width
        {
            get
            {
                if (m_rasterHasDisposed)
                {
                    throw new ObjectDisposedException("ImportDataInfoTEMSClutter", RS.GetString(RS.HasDisposed));
                }

                // Returns the base field m_width without calling into native code.
                return m_width;
            }
        }

        /// <summary>
        /// 返回TEMS地表模型的高度。
        /// </summary>
        public int Height
        {
            get
            {
                if (m_rasterHasDisposed)
                {
                    throw new ObjectDisposedException("ImportDataInfoTEMSClutter", RS.GetString(RS.HasDisposed));
                }

                return m_height;
            }
        }

        /// <summary>
        /// 返回TEMS地表模型的像素格式。
        /// </summary>
        public PixelFormat PixelFormat
        {
            get
            {
                if (m_rasterHasDisposed)
                {
                    throw new ObjectDisposedException("ImportDataInfoTEMSClutter", RS.GetString(RS.HasDisposed));
                }

                return m_pixelFormat;
            }
        }

        /// <summary>
        /// 返回TEMS地表模型的分辨率。
        /// </summary>
        public double Resolution
        {
            get
            {
                if (m_rasterHasDisposed)
                {
                    throw new ObjectDisposedException("ImportDataInfoTEMSClutter", RS.GetString(RS.HasDisposed));
                }

                // The double held in m_resolution is returned as is.
                return m_resolution;
            }
        }
    }
}
