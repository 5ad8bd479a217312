/*
 * Exposes, read-only, the width, height, pixel format, band count and resolution of a FileGDB
 * raster chosen for import, taken from a native RasterInfo block. The base constructor fills the
 * shared values, and this constructor reads only the band count. Each getter checks the inherited
 * m_rasterHasDisposed flag and throws ObjectDisposedException once it is set. Otherwise it returns
 * a cached field without reading native memory again.
 */
namespace SuperMap.Data.Conversion
{
    using System;
    using UGC;

    /// <summary>
    /// 用来被设置好的栅格数据的信息类。
    /// </summary>
    public class ImportDataInfoFileGDBRaster : ImportDataInfo
    {
       
        /// <summary>
        /// Written once by the constructor and returned by BandCount; nothing else here changes it.
        /// </summary>
        private int m_bantCount;

        /// <summary>
        /// pUGRasterInfo must point to a live RasterInfo, because both the base constructor and the
        /// read below dereference it without a null check.
        /// </summary>
        internal unsafe ImportDataInfoFileGDBRaster(RasterInfo* pUGRasterInfo) : base(pUGRasterInfo)
        {
            // Reads the 32-bit integer at byte offset 20 of the native block, so this value
            // depends on that block's memory layout.
            this.m_bantCount = *(int*) ((byte*) pUGRasterInfo + 20);
        }

        // Properties
        /// <summary>
        /// 获取被设置好的导入栅格数据的宽度。
        /// </summary>
        public int Width
        {
            get
            {
                if (this.m_rasterHasDisposed)
                {
                    throw new ObjectDisposedException("ImportDataInfoFileGDBRaster", RS.GetString(RS.HasDisposed));
                }
                return this.m_width;
            }
        }

        /// <summary>
        /// 获取被设置好的导入栅格数据的高度。
        /// </summary>
        public int Height
        {
            get
            {
                if (this.m_rasterHasDisposed)
                {
                    throw new ObjectDisposedException("ImportDataInfoFileGDBRaster", RS.GetString(RS.HasDisposed));
                }
                return this.m_height;
            }
        }

        /// <summary>
        /// 获取被设置好的导入栅格数据的像素格式。
        /// </summary>
        public PixelFormat PixelFormat
        {
            get
            {
                if (this.m_rasterHasDisposed)
                {
                    throw new ObjectDisposedException("ImportDataInfoFileGDBRaster", RS.GetString(RS.HasDisposed));
                }
                return this.m_pixelFormat;
            }
        }

        /// <summary>
        /// 获取被设置好的导入栅格数据的波段数目
        /// </summary>
        public int BandCount
        {
            get
            {
                if (this.m_rasterHasDisposed)
                {
                    throw new ObjectDisposedException("ImportDataInfoFileGDBRaster", RS.GetString(RS.HasDisposed));
                }
                return this.m_bantCount;
            }
        }

        /// <summary>
        /// 获取被设置好的导入栅格数据的分辨率
        /// </summary>
        public double Resolution
        {
            get
            {
                if (this.m_rasterHasDisposed)
                {
                    throw new ObjectDisposedException("ImportDataInfoFileGDBRaster", RS.GetString(RS.HasDisposed));
                }
                return this.m_resolution;
            }
        }
    }
}
