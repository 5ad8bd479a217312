/*
 * Exposes read-only metadata of a raster that is about to be imported: width, height, pixel format
 * and ground resolution. Each value is returned from a field that the base class holds for the
 * raster pointer passed to the constructor. Every getter first checks the base's
 * m_rasterHasDisposed flag and throws ObjectDisposedException once it is set, so these values can
 * be read only while the underlying raster info is alive.
 */
using System;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// 导入EGC格式文件对象类
    /// </summary>
    public class ImportDataInfoEGC : ImportDataInfo
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="pUGRasterInfo">待导入栅格信息的定义指针</param>
        internal unsafe ImportDataInfoEGC(UGC.RasterInfo* pUGRasterInfo)
            : base(pUGRasterInfo)
        {
        }

        /// <summary>
        /// 待导入的栅格数据存数数据集的宽度
        /// </summary>
        public int Width
        {
            get
            {
                // The flag is tested on every read rather than once, so a property that was
                // readable before disposal throws when read after it.
                if (this.m_rasterHasDisposed)
                {
                    throw new ObjectDisposedException("ImportDataInfoEGC", RS.GetString(RS.HasDisposed));
                }

                return this.m_width;
            }
        }

        /// <summary>
        /// 待导入的栅格数据存数数据集的高度
        /// </summary>
        public int Height
        {
            get
            {
                if (this.m_rasterHasDisposed)
                {
                    throw new ObjectDisposedException("ImportDataInfoEGC", RS.GetString(RS.HasDisposed));
                }

                return this.m_height;
            }
        }

        /// <summary>
        /// 栅格的像素格式
        /// </summary>
        public PixelFormat PixelFormat
        {
            get
            {
                if (this.m_rasterHasDisposed)
                {
                    throw new ObjectDisposedException("ImportDataInfoEGC", RS.GetString(RS.HasDisposed));
                }

                return this.m_pixelFormat;
            }
        }

        /// <summary>
        /// 栅格数据的地面分辨率
        /// </summary>
        public double Resolution
        {
            get
            {
                if (this.m_rasterHasDisposed)
                {
                    throw new ObjectDisposedException("ImportDataInfoEGC", RS.GetString(RS.HasDisposed));
                }

                return this.m_resolution;
            }
        }
    }
}
