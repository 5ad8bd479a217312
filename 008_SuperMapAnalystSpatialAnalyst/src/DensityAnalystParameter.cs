/*
 * Defines the neighbourhood shapes used by density analysis and the parameter object that wraps a
 * native UGGridOptions block. NeighbourShape keeps only the unit type, which defaults to Cell and
 * is validated on every set and copy. The circle, rectangle, annulus and wedge subclasses add
 * plain dimensions with zero defaults and report their kind through ShapeType.
 * DensityAnalystParameter owns the native pointer: every accessor checks it first and throws
 * ObjectDisposedException once it is null. Dispose frees the block through Module1 and clears the
 * pointer, so a second Dispose does nothing.
 */
using System;
using System.ComponentModel;
using System.Text;
using SuperMap.Data;
using GeoCore;

namespace SuperMap.Analyst.SpatialAnalyst
{
    /// <summary>
    /// 邻域形状抽象类
    /// </summary>
    public abstract class NeighbourShape
    {
        /// <summary>
        /// 邻域形状的类型
        /// </summary>
        public abstract NeighbourShapeType ShapeType { get; }

        /// <summary>
        /// Unit in which neighbourhood sizes are measured. It always holds a defined
        /// NeighbourUnitType, because the default constructor sets Cell and both the setter and the
        /// copy constructor reject anything else.
        /// </summary>
        private NeighbourUnitType m_UnitType;
        /// <summary>
        /// 抽象邻域形状类构造函数
        /// </summary>
        protected NeighbourShape(NeighbourShape shape)
        {
            // Copy constructor for the subclasses. shape must not be null, and its unit type
            // passes the same defined-value check as the setter before it is copied.
            NeighbourUnitType neighbourUnitType = shape.m_UnitType;
            if (!Enum.IsDefined(typeof(NeighbourUnitType), neighbourUnitType))
            {
                NeighbourUnitType inValid = shape.m_UnitType;
                throw new InvalidEnumArgumentException("value", (int)inValid,
                                                       typeof(NeighbourUnitType));
            }

            this.m_UnitType = shape.m_UnitType;
        }

        /// <summary>
        /// 抽象邻域形状类构造函数
        /// </summary>
        protected NeighbourShape()
        {
            this.m_UnitType = NeighbourUnitType.Cell;
        }

        /// <summary>
        /// 获取或设置邻域形状中测量的单元格。值为 NeighbourUnitType 枚举值之一。
        /// </summary>
        public NeighbourUnitType UnitType
        {
            get { return m_UnitType; }
            set
            {
                // An undefined value throws before the field changes, so a failed set leaves the
                // previous unit in place.
                if (!Enum.IsDefined(typeof(NeighbourUnitType), value))
                {
                    throw new InvalidEnumArgumentException("value", (int)value,
                                                           typeof(NeighbourUnitType));
                }

                m_UnitType = value;
            }
        }
    }

    /// <summary>
    /// 密度分析的参数类，该类的对象用于设置密度分析中使用的参数。
    /// </summary>
    /// <seealso cref="SuperMap.Analyst.SpatialAnalyst.DensityAnalyst"/> 
    public partial class DensityAnalystParameter : IDisposable
    {
        /// <summary>
        /// Native options block owned by this object. Null means disposed, and every property and
        /// ToString test for that.
        /// </summary>
        private unsafe UGGridOptions* m_pUGGridOptions = null;
        /// <summary>
        /// Starts null and has no setter in this file. SearchNeighbourhood returns it unchanged, so
        /// it can be null while the parameter is still live.
        /// </summary>
        private NeighbourShape m_Neighbourhood = null;   // 密度分析邻域

        /// <summary>
        /// Exposes the raw pointer inside the assembly, including null after disposal, so internal
        /// callers must test it before use.
        /// </summary>
        internal unsafe UGGridOptions* ugcHandle
        {
            get { return m_pUGGridOptions; }
        }

        /// <summary>
        /// Releases the native block in two steps, Module1.avwz and then Module1.@delete on the
        /// same pointer. It then nulls the field, so a repeated call finds null and does nothing.
        /// </summary>
        private unsafe void __Dispose()
        {
            UGGridOptions* ptr = m_pUGGridOptions;
            if (ptr != null)
            {
                Module1.avwz(ptr);
                Module1.@delete(ptr);
                m_pUGGridOptions = null;
            }
        }

        private void __DisposeImpl()
        {
            #region ExtendGrids
            __Dispose();
            #endregion
        }

        #region DensityAnalystParameter属性

        /// <summary>
        /// 获取或设置密度分析中的栅格分辨率。
        /// </summary>
        /// <value>双精度浮点型数值。单位为地图单位。</value>
        public unsafe double Resolution
        {
            get
            {
                // Reads through Module1.avxd. After Dispose the pointer is null, so this throws
                // ObjectDisposedException rather than touching freed memory.
                UGGridOptions* ugcHandle = m_pUGGridOptions;
                if (ugcHandle != null)
                {
                    return Module1.avxd(ugcHandle);
                }
                else
                {
                    throw new ObjectDisposedException("DensityAnalystParameter", RS.GetString(RS.HasDisposed));
                }
            }
            set
            {
                UGGridOptions* ugcHandle = m_pUGGridOptions;
                if (ugcHandle != null)
                {
                    // Only values below 0.0 throw. Zero passes this test and is written through
                    // Module1.avxc.
                    if (value < 0.0)
                    {
                        throw new ArgumentException(RS.GetString(RS.MustGreaterThanZero),
                                                    "value");
                    }

                    Module1.avxc(ugcHandle, value);
                }
                else
                {
                    throw new ObjectDisposedException("DensityAnalystParameter", RS.GetString(RS.HasDisposed));
                }
            }
        }

        /// <summary>
        /// 获取密度分析的搜索邻域
        /// </summary>
        public unsafe NeighbourShape SearchNeighbourhood
        {
            get
            {
                if (m_pUGGridOptions != null)
                {
                    return m_Neighbourhood;
                }
                else
                {
                    throw new ObjectDisposedException("DensityAnalystParameter", RS.GetString(RS.HasDisposed));
                }
            }
        }
        #endregion

        #region ExtendGrids.Methods
        /// <summary>
        /// 查看这个分析参数类的主要参数属性。
        /// </summary>
        /// <returns>分析参数的主要属性的字符串。</returns>
        public unsafe override string ToString()
        {
            // Reads Bounds, Resolution and SearchRadius through their properties, each of which
            // reaches the native block, and joins them as Name=value pairs. A disposed parameter
            // throws instead of returning text.
            if (m_pUGGridOptions != null)
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("{Bounds=");
                Rectangle2D rect = Bounds;
                builder.Append(rect.ToString());
                builder.Append(",Resolution=");
                double value = Resolution;
                builder.Append(value.ToString());
                builder.Append(",SearchRadius=");
                double searchRadius = SearchRadius;
                builder.Append(searchRadius.ToString());
                return builder.ToString();
            }
            else
            {
                throw new ObjectDisposedException("DensityAnalystParameter", RS.GetString(RS.HasDisposed));
            }
        }

        /// <summary>
        ///  为 DensityAnalystParameter 的非垃圾收集的内存块的释放而公开一种方式。
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Both branches end in __Dispose: true goes through __DisposeImpl, and false calls it
            // directly, so the native block is freed either way.
            if (disposing)
            {
                __DisposeImpl();
                return;
            }
            __Dispose();
        }

        /// <summary>
        ///  释放此 DensityAnalystParameter 类使用的所有资源。
        ///  DensityAnalystParameter 类的此重载方法完成下列任务：
        ///  删除使用的栅格参数
        ///  禁止终结，防止一个对象的 finalizer 重複执行。
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Called after the native block is freed, telling the runtime this object needs no
            // finalizer pass.
            GC.SuppressFinalize(this);
        }
        #endregion
    }

    /// <summary>
    /// 邻域形状圆对象
    /// </summary>
    /// <seealso cref="SuperMap.Analyst.SpatialAnalyst.NeighbourShape"/>
    public class NeighbourShapeCircle : NeighbourShape
    {
        /// <summary>
        /// Stored as given with a 0.0 default. Nothing rejects zero or negative radii.
        /// </summary>
        private double m_Radius;

        /// <summary>
        /// The base constructor copies and validates the unit type first, then the radius is
        /// copied. shape must not be null.
        /// </summary>
        public NeighbourShapeCircle(NeighbourShapeCircle shape) : base(shape)
        {
            m_Radius = shape.m_Radius;
        }

        /// <summary>
        /// 邻域形状圆类构造函数
        /// </summary>
        public NeighbourShapeCircle()
        {
            m_Radius = 0.0;
        }

        /// <summary>
        /// 获取或设置形状的半径。
        /// </summary>
        public double Radius
        {
            get { return m_Radius; }
            set { m_Radius = value; }
        }

        /// <summary>
        /// Fixed per subclass, so callers can switch on ShapeType to learn which concrete fields
        /// apply.
        /// </summary>
        public override NeighbourShapeType ShapeType
        {
            get { return NeighbourShapeType.Circle; }
        }
    }

    /// <summary>
    /// 邻域形状矩形对象
    /// </summary>
    /// <seealso cref="SuperMap.Analyst.SpatialAnalyst.NeighbourShape"/>
    public class NeighbourShapeRectangle : NeighbourShape
    {
        /// <summary>
        /// Width and height both default to 0.0, and the setters store any value unchanged.
        /// </summary>
        private double m_Width;
        private double m_Height;

        /// <summary>
        /// Copies the unit type through the base constructor, then both sides. shape must not be
        /// null.
        /// </summary>
        public NeighbourShapeRectangle(NeighbourShapeRectangle shape) : base(shape)
        {
            m_Width = shape.m_Width;
            m_Height = shape.m_Height;
        }

        /// <summary>
        ///  邻域形状矩形类构造函数
        /// </summary>
        public NeighbourShapeRectangle()
        {
            m_Width = 0.0;
            m_Height = 0.0;
        }

        /// <summary>
        /// 设置矩形的宽，0为无意义
        /// </summary>
        public double Width
        {
            get { return m_Width; }
            set { m_Width = value; }
        }

        /// <summary>
        /// 获取或设置矩形的高，0为无意义
        /// </summary>
        public double Height
        {
            get { return m_Height; }
            set { m_Height = value; }
        }

        public override NeighbourShapeType ShapeType
        {
            get { return NeighbourShapeType.Rectangle; }
        }
    }


    /// <summary>
    /// 邻域形状环对象
    /// </summary>
    /// <remarks>
    /// 环邻域是以任意点向外扩大到某个内半径之后再不包含内圈的圆范围。
    /// </remarks>
    /// <seealso cref="SuperMap.Analyst.SpatialAnalyst.NeighbourShape"/>
    public class NeighbourShapeAnnulus : NeighbourShape
    {
        /// <summary>
        /// Both radii start at 0.0 and are stored as set. No ordering between inner and outer
        /// radius is enforced.
        /// </summary>
        private double m_InnerRadius;
        private double m_OuterRadius;

        /// <summary>
        /// Unit type is copied by the base constructor, then the two radii.
        /// </summary>
        public NeighbourShapeAnnulus(NeighbourShapeAnnulus shape) : base(shape)
        {
            m_InnerRadius = shape.m_InnerRadius;
            m_OuterRadius = shape.m_OuterRadius;
        }

        /// <summary>
        /// 邻域形状环类构造函数
        /// </summary>
        public NeighbourShapeAnnulus()
        {
            m_InnerRadius = 0.0;
            m_OuterRadius = 0.0;
        }

        /// <summary>
        /// 设置圆环的内圆半径，0为无意义
        /// </summary>
        public double InnerRadius
        {
            get { return m_InnerRadius; }
            set { m_InnerRadius = value; }
        }

        /// <summary>
        /// 设置圆环的外圆半径，0为无意义
        /// </summary>
        public double OuterRadius
        {
            get { return m_OuterRadius; }
            set { m_OuterRadius = value; }
        }

        public override NeighbourShapeType ShapeType
        {
            get { return NeighbourShapeType.Annulus; }
        }
    }

    /// <summary>
    /// 邻域形状扇形对象
    /// </summary>
    public class NeighbourShapeWedge : NeighbourShape
    {
        private double m_Radius;
        /// <summary>
        /// Angles are stored exactly as set, with no wrapping into a range and no check that
        /// EndAngle exceeds StartAngle.
        /// </summary>
        private double m_StartAngle;
        private double m_EndAngle;

        /// <summary>
        /// The base constructor copies the unit type, then radius and both angles are copied.
        /// parameter must not be null.
        /// </summary>
        public NeighbourShapeWedge(NeighbourShapeWedge parameter) : base(parameter)
        {
            m_Radius = parameter.m_Radius;
            m_StartAngle = parameter.m_StartAngle;
            m_EndAngle = parameter.m_EndAngle;
        }

        /// <summary>
        /// 邻域形状扇形类构造函数
        /// </summary>
        public NeighbourShapeWedge()
        {
            m_Radius = 0.0;
            m_StartAngle = 0.0;
            m_EndAngle = 0.0;
        }

        /// <summary>
        /// 设置扇形的半径，0为无意义
        /// </summary>
        public double Radius
        {
            get { return m_Radius; }
            set { m_Radius = value; }
        }

        /// <summary>
        /// 设置扇形的开始角度
        /// </summary>
        public double StartAngle
        {
            get { return m_StartAngle; }
            set { m_StartAngle = value; }
        }

        /// <summary>
        /// 设置扇形的结束角度
        /// </summary>
        public double EndAngle
        {
            get { return m_EndAngle; }
            set { m_EndAngle = value; }
        }

        public override NeighbourShapeType ShapeType
        {
            get { return NeighbourShapeType.Wedge; }
        }
    }
}
