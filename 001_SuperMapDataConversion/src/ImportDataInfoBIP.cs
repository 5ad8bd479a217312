/*
 * Reports the width, height, pixel format and resolution of a BIP raster source, reading fields
 * kept by the ImportDataInfo base. Construction is internal and forwards the native RasterInfo
 * pointer unchanged to the base. Every getter tests the base's raster disposed flag first and
 * throws ObjectDisposedException once it is set, so no value is returned after disposal.
 */
using System;
namespace SuperMap.Data.Conversion
{
    public class ImportDataInfoBIP : ImportDataInfo
    {
        /// <summary>
        /// Internal only; the native raster info pointer is consumed by the base constructor and
        /// nothing else is set here.
        /// </summary>
        internal unsafe ImportDataInfoBIP(UGC.RasterInfo* pUGRasterInfo)
            : base(pUGRasterInfo)
        {
        }
        public int Width
        {
            get
            {
                if (this.m_rasterHasDisposed)
                {
                    throw new ObjectDisposedException("ImportDataInfoBIP", RS.GetString(RS.HasDisposed));
                }
                return this.m_width;
            }
        }
        public int Height
        {
            get
            {
                if (this.m_rasterHasDisposed)
                {
                    throw new ObjectDisposedException("ImportDataInfoBIP", RS.GetString(RS.HasDisposed));
                }
                return this.m_height;
            }
        }
        public PixelFormat PixelFormat
        {
            get
            {
                if (this.m_rasterHasDisposed)
                {
                    throw new ObjectDisposedException("ImportDataInfoBIP", RS.GetString(RS.HasDisposed));
                }
                return this.m_pixelFormat;
            }
        }
        public double Resolution
        {
            get
            {
                if (this.m_rasterHasDisposed)
                {
                    throw new ObjectDisposedException("ImportDataInfoBIP", RS.GetString(RS.HasDisposed));
                }
                return this.m_resolution;
            }
        }
    }
}
