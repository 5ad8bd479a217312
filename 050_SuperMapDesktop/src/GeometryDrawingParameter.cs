/*
 * A mutable set of numeric readings taken while a geometry is drawn: cursor coordinates in 2D and
 * 3D, segment length and angle, rectangle size and offsets, and one spare number. The drawing code
 * fills these in and event handlers read them. Every property is a plain get/set with no
 * validation or unit conversion, so values come back exactly as assigned. Clone copies every field
 * into a fresh instance, so a consumer can keep a snapshot that later property assignments on the
 * original do not affect.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 绘制对象的相关参数设置。
    /// </summary>
    public class GeometryDrawingParameter
    {
        private double m_x;
        private double m_y;
        private double m_z;
        private Point2D m_point2D;
        private Point3D m_point3D;
        private double m_length;
        private double m_angle;
        private double m_width;
        private double m_height;
        private double m_offsetX;
        private double m_offsetY;
        private double m_doubleValue;

        /// <summary>
        /// 初始化一个新的<see cref="GeometryDrawingParameter"/>的实例。
        /// </summary>
        public GeometryDrawingParameter()
        {
            // The constructor resets most fields to zero and Point2D to Point2D.Empty. m_z,
            // m_point3D, m_offsetX and m_offsetY are not assigned here and keep their language
            // defaults, which is 0 for the doubles.
            this.m_x = 0;
            this.m_y = 0;
            this.m_point2D = Point2D.Empty;
            this.m_length = 0;
            this.m_angle = 0;
            this.m_width = 0;
            this.m_height = 0;
            this.m_doubleValue = 0;
        }

        /// <summary>
        /// 返回x坐标值。
        /// </summary>
        public double X
        {
            // X is separate from Point2D. Setting X does not change Point2D, and setting Point2D
            // does not change X, so the drawing code must keep the two in step itself.
            get
            {
                return m_x;
            }
            set
            {
                m_x = value;
            }
        }

        /// <summary>
        /// y坐标值。
        /// </summary>
        public double Y
        {
            get
            {
                return m_y;
            }
            set
            {
                m_y = value;
            }
        }

        /// <summary>
        /// z坐标值。
        /// </summary>
        public double Z
        {
            // Z is likewise separate from Point3D; the two are only related by what callers
            // assign.
            get
            {
                return m_z;
            }
            set
            {
                m_z = value;
            }
        }

        /// <summary>
        /// 返回当前点坐标。
        /// </summary>
        public Point2D Point2D
        {
            get
            {
                return m_point2D;
            }
            set
            {
                m_point2D = value;
            }
        }

        /// <summary>
        /// 返回当前三维点坐标。
        /// </summary>
        public Point3D Point3D
        {
            get
            {
                return m_point3D;
            }
            set
            {
                m_point3D = value;
            }
        }

        /// <summary>
        /// 获取或设置线段的长度。
        /// </summary>
        public double Length
        {
            get
            {
                return m_length;
            }
            set
            {
                m_length = value;
            }
        }

        /// <summary>
        /// 获取或设置两个绘制点的角度值。
        /// </summary>
        public double Angle
        {
            // The angle is stored as given, with no normalisation into a range and no unit
            // conversion.
            get
            {
                return m_angle;
            }
            set
            {
                m_angle = value;
            }
        }

        /// <summary>
        /// 获取或设置矩形的宽度，单位为地图坐标。
        /// </summary>
        public double Width
        {
            // Width is not checked, so negative or zero values are kept as assigned; Height
            // behaves the same way.
            get
            {
                return m_width;
            }
            set
            {
                m_width = value;
            }
        }

        /// <summary>
        /// 获取或设置矩形的高度，单位为地图坐标。
        /// </summary>
        public double Height
        {
            get
            {
                return m_height;
            }
            set
            {
                m_height = value;
            }
        }

        /// <summary>
        /// 矩形框绘制中的x方向偏移量
        /// </summary>
        public double OffsetX
        {
            // OffsetX and OffsetY are not set by the constructor and start at 0 until a caller
            // assigns them.
            get
            {
                return m_offsetX;
            }
            set
            {
                m_offsetX = value;
            }
        }

        /// <summary>
        /// 矩形框绘制中的y方向偏移量
        /// </summary>
        public double OffsetY
        {
            get
            {
                return m_offsetY;
            }
            set
            {
                m_offsetY = value;
            }
        }

        /// <summary>
        /// 获取或设置绘制中的数值参数
        /// </summary>
        public double DoubleValue
        {
            // A general number slot whose meaning is decided by whichever drawing step fills it
            // in.
            get
            {
                return m_doubleValue;
            }
            set
            {
                m_doubleValue = value;
            }
        }

        /// <summary>
        /// The copy is built with the public constructor, and then every field is overwritten
        /// directly, including the four the constructor leaves at default. The result therefore
        /// matches the source field for field, and later assignments to either instance do not show
        /// in the other.
        /// </summary>
        public GeometryDrawingParameter Clone()
        {
            GeometryDrawingParameter geometryDrawingParameter = new GeometryDrawingParameter();
            try
            {
                geometryDrawingParameter.m_angle = this.m_angle;
                geometryDrawingParameter.m_doubleValue = this.m_doubleValue;
                geometryDrawingParameter.m_height = this.m_height;
                geometryDrawingParameter.m_length = this.m_length;
                geometryDrawingParameter.m_point2D = this.m_point2D;
                geometryDrawingParameter.m_point3D = this.m_point3D;
                geometryDrawingParameter.m_width = this.m_width;
                geometryDrawingParameter.m_x = this.m_x;
                geometryDrawingParameter.m_y = this.m_y;
                geometryDrawingParameter.m_z = this.m_z;
                geometryDrawingParameter.m_offsetX = this.m_offsetX;
                geometryDrawingParameter.m_offsetY = this.m_offsetY;
            }
            catch (Exception ex)
            {
                // If anything in the copy throws, the stack trace goes to the application output
                // and the partly filled copy is still returned, never null.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return geometryDrawingParameter;
        }
    }
}
