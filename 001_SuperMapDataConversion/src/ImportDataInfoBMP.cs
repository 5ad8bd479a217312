using System;
using System.Text;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// BMP数据的结果信息类。
    /// </summary>
    public class ImportDataInfoBMP : ImportDataInfo
    {
        /// <summary>
        /// The base class stores the raster values once, and every getter first checks the disposed
        /// flag.
        /// </summary>
        internal unsafe ImportDataInfoBMP(UGC.RasterInfo* pUGRasterInfo)
            : base(pUGRasterInfo)
        {

        }

        /// <summary>
        /// 待导入BMP数据图像的宽度。
        /// </summary>
        public int Width
        {
            get
            {
                // Once disposed, each getter throws instead of returning the stored value.
                if (this.m_rasterHasDisposed)
                {
                    throw new System.ObjectDisposedException("ImportDataInfoBMP", RS.GetString(RS.HasDisposed));
                }
                // Returns the width stored when the object was built.
                return this.m_width;
            }
        }

        /// <summary>
        /// 待导入BMP数据图像的高度。
        /// </summary>
        public int Height
        {
            get
            {
                if (this.m_rasterHasDisposed)
                {
                    throw new System.ObjectDisposedException("ImportDataInfoBMP", RS.GetString(RS.HasDisposed));
                }
                return this.m_height;
            }
        }

        /// <summary>
        /// BMP数据图像的数据格式。
        /// </summary>
        public PixelFormat PixelFormat
        {
            get
            {
                if (this.m_rasterHasDisposed)
                {
                    throw new System.ObjectDisposedException("ImportDataInfoBMP", RS.GetString(RS.HasDisposed));
                }
                // Returns the pixel format stored when the object was built.
                return this.m_pixelFormat;
            }
        }

        /// <summary>
        /// 待导入BMP数据图像的分辨率。
        /// <para>
        /// 这个单位是地理坐标与屏幕像素坐标之间的比例。
        /// 如果改变地理坐标系统的单位，则分辨率也随之变化。
        /// </para>
        /// </summary>
        public double Resolution
        {
            get
            {
                if (this.m_rasterHasDisposed)
                {
                    throw new System.ObjectDisposedException("ImportDataInfoBMP", RS.GetString(RS.HasDisposed));
                }
                // This is a stored value and does not follow later changes to the coordinate
                // system units.
                return m_resolution;
            }
        }
    }
}
