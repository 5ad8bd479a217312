/*
 * Holds the placement, size, pixel resolution, display adjustments and clip settings of a raster
 * image in CAD data as plain fields behind pass-through properties. An instance is either built
 * with fixed defaults or copied field by field from another instance. No setter validates, clamps
 * or converts what it is given.
 */
using System;
using System.Runtime.InteropServices;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// CAD栅格图像对象设置
    /// </summary>
    public class CADRasterImageSetting
    {
        /// <summary>
        /// Starts as an empty string in the default constructor; this class never checks it for
        /// null or for an existing path.
        /// </summary>
        private String m_strSavePath;
        private Point3D m_Orientation;
        private double m_dRotationAngle;
        private int m_nPixelWidth;
        private int m_nPixelHeight;
        private double m_dWidth;
        private double m_dHeight;
        private int m_nBrightness;
        private int m_nContrast;
        private int m_nFade;
        /// <summary>
        /// The default constructor does not set this field, so a default instance keeps the field's
        /// language default until ClipBoundary is assigned.
        /// </summary>
        private Point2Ds m_ClipBoundary;
        private bool m_IsPixelClip;
        private bool m_IsTransparent;

        /// <summary>
        /// 用指定的对象初始化 CADRasterImageSetting 类的新实例。
        /// </summary>
        /// <param name="rasterImageSetting">CADRasterImageSetting</param>
        public CADRasterImageSetting(CADRasterImageSetting rasterImageSetting)
        {
            // Copies every field from the given instance in declaration order, and each value is
            // assigned as it is, with no clone step. A null argument throws NullReferenceException
            // at this first read.
            this.m_strSavePath = rasterImageSetting.m_strSavePath;
            Point3D pt = rasterImageSetting.m_Orientation;
            this.m_Orientation = pt;
            this.m_dRotationAngle = rasterImageSetting.m_dRotationAngle;
            this.m_nPixelWidth = rasterImageSetting.m_nPixelWidth;
            this.m_nPixelHeight = rasterImageSetting.m_nPixelHeight;
            this.m_dWidth = rasterImageSetting.m_dWidth;
            this.m_dHeight = rasterImageSetting.m_dHeight;
            this.m_nBrightness = rasterImageSetting.m_nBrightness;
            this.m_nContrast = rasterImageSetting.m_nContrast;
            this.m_nFade = rasterImageSetting.m_nFade;
            this.m_ClipBoundary = rasterImageSetting.m_ClipBoundary;
            this.m_IsPixelClip = rasterImageSetting.m_IsPixelClip;
            this.m_IsTransparent = rasterImageSetting.m_IsTransparent;
        }

        /// <summary>
        /// 初始化 CADRasterImageSetting 类的新实例。
        /// </summary>
        public CADRasterImageSetting()
        {
            // Defaults are an empty path, an insert point at (0, 0, 0), no rotation, a 1 by 1
            // pixel grid, a 1 by 1 size, brightness and contrast at 50, fade at 0 and both flags
            // false.
            this.m_strSavePath = String.Empty;
            this.m_Orientation = new Point3D(0, 0, 0);
            this.m_dRotationAngle = 0;
            this.m_nPixelWidth = 1;
            this.m_nPixelHeight = 1;
            this.m_dWidth = 1;
            this.m_dHeight = 1;
            this.m_nBrightness = 50;
            this.m_nContrast = 50;
            this.m_nFade = 0;
            this.m_IsPixelClip = false;
            this.m_IsTransparent = false;
        }

        /// <summary>
        /// 获取或设置 CAD 中的光栅数据集的保存路径
        /// </summary>
        public String SavePath
        {
            get
            {
                return this.m_strSavePath;
            }
            set
            {
                // Stores the value unchecked, null included; every other setter in this class
                // likewise stores its value with no range check.
                this.m_strSavePath = value;
            }
        }

        /// <summary>
        /// 获取或设置 CAD 光栅图像的插入点
        /// </summary>
        public Point3D Orientation
        {
            get
            {
                return this.m_Orientation;
            }
            set
            {
                this.m_Orientation = value;
            }
        }

        /// <summary>
        /// 获取或设置 CAD 光栅图像的旋转角度。
        /// </summary>
        public double RotationAngle
        {
            get
            {
                return this.m_dRotationAngle;
            }
            set
            {
                this.m_dRotationAngle = value;
            }
        }

        /// <summary>
        /// 获取或设置 CAD 光栅图像的横向分辨率
        /// </summary>
        public int PixelWidth
        {
            get
            {
                return this.m_nPixelWidth;
            }
            set
            {
                this.m_nPixelWidth = value;
            }
        }

        /// <summary>
        /// 获取或设置 CAD 光栅图像的纵向分辨率。
        /// </summary>
        public int PixelHeight
        {
            get
            {
                return this.m_nPixelHeight;
            }
            set
            {
                this.m_nPixelHeight = value;
            }
        }

        /// <summary>
        /// 获取或设置 CAD 光栅图像的横向尺寸。
        /// </summary>
        public double Width
        {
            get
            {
                return this.m_dWidth;
            }
            set
            {
                this.m_dWidth = value;
            }
        }

        /// <summary>
        /// 获取或设置 CAD 光栅图像的纵向尺寸。
        /// </summary>
        public double Height
        {
            get
            {
                return this.m_dHeight;
            }
            set
            {
                this.m_dHeight = value;
            }
        }

        /// <summary>
        /// 获取或设置 CAD 光栅图像的亮度
        /// </summary>
        public int Brightness
        {
            get
            {
                return this.m_nBrightness;
            }
            set
            {
                // Any int is accepted, negatives included; nothing here compares it against the
                // default of 50.
                this.m_nBrightness = value;
            }
        }

        /// <summary>
        /// 获取或设置 CAD 光栅图像的对比度
        /// </summary>
        public int Contrast
        {
            get
            {
                return this.m_nContrast;
            }
            set
            {
                this.m_nContrast = value;
            }
        }

        /// <summary>
        /// 获取或设置 CAD 光栅图像的退色度
        /// </summary>
        public int Fade
        {
            get
            {
                return this.m_nFade;
            }
            set
            {
                this.m_nFade = value;
            }
        }

        /// <summary>
        /// 获取或设置 CAD 光栅图像裁剪的边界信息
        /// </summary>
        public Point2Ds ClipBoundary
        {
            get
            {
                // Returns the stored value as is, so a default-constructed instance returns the
                // field's language default here.
                return this.m_ClipBoundary;
            }
            set
            {
                this.m_ClipBoundary = value;
            }
        }

        /// <summary>
        /// 获取或设置 CAD 光栅图像是否按照像素裁剪
        /// </summary>
        public bool IsPixelClip
        {
            // The U1 attribute marks the bool as a one-byte value for interop marshaling; it does
            // not change what managed callers read or write.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_IsPixelClip;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_IsPixelClip = value;
            }
        }

        /// <summary>
        /// 获取或设置 CAD 光栅图像是否透明
        /// </summary>
        public bool IsTransparent
        {
            // Carries the same one-byte interop marking as IsPixelClip; the default constructor
            // starts this flag as false.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_IsTransparent;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_IsTransparent = value;
            }
        }

    }
}
