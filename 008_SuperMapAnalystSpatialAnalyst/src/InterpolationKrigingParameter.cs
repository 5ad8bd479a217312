/*
 * Holds the settings for the Kriging family of interpolation (ordinary, simple, universal and
 * barrier) in a native grid-options object that the base class holds through m_pUGGridOptions.
 * Most properties forward straight to native getters and setters, after throwing
 * ObjectDisposedException if that pointer is null. The variant is fixed at construction in m_Type
 * and decides which extra properties may be used: Mean only for SimpleKriging, Exponent only for
 * UniversalKriging and BarrierDataset only for BarrierKriging. Angle is refused whenever the
 * inherited search mode is QuadTree. SetAlgorithmType turns m_Type into the native interpolation
 * method, and ToString reads only the properties the current variant and search mode allow.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace SuperMap.Analyst.SpatialAnalyst
{
    using GeoCore;
    using System.ComponentModel;
    using System.Text;
    using SuperMap.Data;


    /// <summary>
    /// <para>@see cref="SuperMap.Analyst.SpatialAnalyst.InterpolationParameter" /> Kriging（包括OrdinaryKriging）及 SimpleKriging，UniversalKriging 和 BarrierKriging 参数信息类。</para>
    /// </summary>
    /// <remarks> 
    /// @see cref="SuperMap.Analyst.SpatialAnalyst.InterpolationAlgorithmType.SimpleKriging" />，@see cref="SuperMap.Analyst.SpatialAnalyst.InterpolationAlgorithmType.UniversalKriging" />
    /// 和 @see cref="SuperMap.Analyst.SpatialAnalyst.InterpolationAlgorithmType.Kriging" /> 插值方法（Kriging 算法）插值的参数信息。
    /// <para>
    /// Kriging 插值方法比反距离加权插值方法更为先进，其算法较为复杂。对于不规则采样点，Kriging 插值方法能够充分利用采样点之间的
    /// 空间相关性，进行无偏的高斯最小估计。与反距离加权插值方法相比，Kriging 插值方法的预测面能更好的反应局部特征，比一般因子采样
    /// 插值方法的精度更高。Kriging 可以看作是广义最小二乘回归，在高斯条件下，它是最佳、线性、无偏的。 Kriging 插值方法概念基于一
    /// 套回归算法，预测联系***一组分析点和一个解释变量，来作为其它位置的函数的值。
    ///	</para>
    ///	<para>
    ///	 Kriging 分析有一个基本的假设，即在某个邻域范围内，空间属性值的变化既有非常规的部分，又有随机的部分。一个行动路径延变化是
    ///	基于缺乏采样点造成的，随机变化是由误差造成的。 Kriging 方法包括一个处理随机成分的半变量函数或者空间自相关模型。在这个模
    ///	型中，权重是空间自相关的函数，同时也是采样点与未知点等之间距离的函数。为了考虑到空间自相关性，Kriging 方法根据邻域中所有
    ///	的采样点来计算未知的点。
    /// </para>
    /// <para>
    ///	除了半变函数参数，Kriging 方法还有算法类型和权重指数。半变异函数参数包括：变程，阀切，块金和角度。变程和阀规是权重的特性，
    ///	块金是影响运算的位置无关的方差（由采样点量测的误差和采样测试小于采样区间的空间变化结构）。
    ///	</para>
    /// </remarks>
    public class InterpolationKrigingParameter : InterpolationParameter
    {
        /// <summary>
        /// Variant chosen at construction; no member changes it afterwards. It is not validated
        /// here, so an unsupported value only shows up later, as ArgumentException from
        /// SetAlgorithmType or ToString.
        /// </summary>
        private InterpolationAlgorithmType m_Type;

        /// <summary>
        /// Managed reference to the barrier grid last passed to the BarrierDataset setter. The
        /// native options receive only its raw handle, and the getter returns this field without
        /// asking the native side.
        /// </summary>
        private DatasetGrid m_BarrierDataset = null;

        /// <summary>
        /// <para>Kriging 内插参数构造函数。</para>
        /// </summary>
        /// <param name="type">Kriging 参数的插值方法类型。</param>
        /// <param name="resolution">Kriging 参数的分辨率。</param>
        /// <param name="searchMode">Kriging 参数的搜索半径模式。</param>
        /// <param name="searchRadius">Kriging 参数的搜索半径。</param>
        /// <param name="expectedCount">Kriging 参数的期望点数。</param>
        /// <param name="variogramMode">Kriging 参数的半变函数计算方式。</param>
        public InterpolationKrigingParameter(InterpolationAlgorithmType type, double resolution,
            SearchMode searchMode, double searchRadius, int expectedCount, VariogramMode variogramMode)
            : base(resolution, searchMode, searchRadius, expectedCount)
        {
            m_Type = type;
            m_BarrierDataset = null;
            // Goes through the property, so the value is written to the native options at once.
            // This relies on the base constructor having created m_pUGGridOptions; otherwise the
            // setter throws ObjectDisposedException.
            this.VariogramMode = variogramMode;
        }

        /// <summary>
        ///<para>Kriging 内插参数构造函数。</para>
        /// </summary>
        /// <param name="resolution">Kriging 参数的分辨率。</param>
        /// <param name="searchMode">Kriging 参数的搜索半径模式。</param>
        /// <param name="searchRadius">Kriging 参数的搜索半径。</param>
        /// <param name="expectedCount">Kriging 参数的期望点数。</param>
        /// <param name="variogramMode">Kriging 参数的半变函数计算方式。</param>
        public InterpolationKrigingParameter(double resolution,
            SearchMode searchMode, double searchRadius, int expectedCount, VariogramMode variogramMode)
            : base(resolution, searchMode, searchRadius, expectedCount)
        {
            // Same as the constructor above, with the variant fixed to ordinary Kriging;
            // m_BarrierDataset keeps its field initializer of null.
            m_Type = InterpolationAlgorithmType.Kriging;
            this.VariogramMode = variogramMode;
        }

        /// <summary>
        /// <para>Kriging 内插参数构造函数。</para>
        /// </summary>
        /// <param name="type">Kriging 参数的插值方法类型。</param>
        public InterpolationKrigingParameter(InterpolationAlgorithmType type)
        {
            // Only the variant is recorded; resolution, search settings and variogram mode stay as
            // the parameterless base constructor leaves them.
            m_Type = type;
            m_BarrierDataset = null;
        }

        /// <summary>
        /// <para>Kriging 内插参数构造函数。</para>
        /// </summary>
        public InterpolationKrigingParameter()
        {
            // Defaults to ordinary Kriging with nothing else set on the native options.
            m_Type = InterpolationAlgorithmType.Kriging;
        }

        /// <summary>
        ///是半变函数的变量，表示的是范围，采样点在这个范围外将不再发生相关性，因此可以说变量越大，采样点之间的空间相关性也就越高。
        ///变量影响到权重，范围越大（在自相关模型中有着更加缓慢的衰减速度），则预期结果更为平滑。
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1028:EnumStorageShouldBeInt32", Justification = "<挂起>")]
        public unsafe double Range
        {
            get
            {
                // Every accessor in this class starts with this null-pointer test. A null native
                // pointer is taken to mean the object has been disposed.
                if (m_pUGGridOptions == null)
                {
                    throw new ObjectDisposedException("InterpolationKrigingParameter", RS.GetString(RS.HasDisposed));
                }
                // The value exists only in the native options and nothing is cached on the managed
                // side, so the getter reflects the last native write.
                return UGGridOptionsNative.UGC_UGGridOptions_GetRange(m_pUGGridOptions);
            }
            set
            {
                if (m_pUGGridOptions == null)
                {
                    throw new ObjectDisposedException("InterpolationKrigingParameter", RS.GetString(RS.HasDisposed));
                }
                UGGridOptionsNative.UGC_UGGridOptions_SetRange(m_pUGGridOptions, value);
            }
        }

        /// <summary>
        /// <para>
        /// Sill。
        /// </para> 
        /// </summary> 
        /// <remarks> 
        ///是半变函数的变量。半变函数的部分基台值等于半变函数的基台值与块金值的差。基台值指半变函数达到空域比如最大值。阀限值也
        ///被称作为变化函数的部分基岩。
        /// </remarks> 
        [SuppressMessage("Microsoft.Maintainability", "CA1028:EnumStorageShouldBeInt32", Justification = "<挂起>")]
        public unsafe double Sill
        {
            get
            {
                if (m_pUGGridOptions == null)
                {
                    throw new ObjectDisposedException("InterpolationKrigingParameter", RS.GetString(RS.HasDisposed));
                }
                // Read directly from the native options; neither accessor applies a range check.
                return UGGridOptionsNative.UGC_UGGridOptions_GetSill(m_pUGGridOptions);
            }
            set
            {
                if (m_pUGGridOptions == null)
                {
                    throw new ObjectDisposedException("InterpolationKrigingParameter", RS.GetString(RS.HasDisposed));
                }
                UGGridOptionsNative.UGC_UGGridOptions_SetSill(m_pUGGridOptions, value);
            }
        }

        /// <summary>
        /// <para>
        /// Anisotropy。
        /// </para> 
        /// </summary> 
        /// <remarks> 
        ///指示方向。
        /// </remarks> 
        [SuppressMessage("Microsoft.Maintainability", "CA1028:EnumStorageShouldBeInt32", Justification = "<挂起>")]
        public unsafe double Angle
        {
            get
            {
                if (m_pUGGridOptions == null)
                {
                    throw new ObjectDisposedException("InterpolationKrigingParameter", RS.GetString(RS.HasDisposed));
                }
                else if (m_searchMode == SearchMode.QuadTree)
                {
                    // Angle is refused in QuadTree search mode for both reading and writing, so
                    // callers must change the inherited search mode before using it. ToString
                    // skips it for this reason.
                    throw new ArgumentException("InterpolationKrigingParameter Angle", RS.GetString(RS.ArgumentInvalid));
                }
                return UGGridOptionsNative.UGC_UGGridOptions_GetAnisotropy(m_pUGGridOptions);
            }
            set
            {
                if (m_pUGGridOptions == null)
                {
                    throw new ObjectDisposedException("InterpolationKrigingParameter", RS.GetString(RS.HasDisposed));
                }
                else if (m_searchMode == SearchMode.QuadTree)
                {
                    // Same QuadTree rule as the getter. The disposal check runs first, so a
                    // disposed object reports ObjectDisposedException even in QuadTree mode.
                    throw new ArgumentException("InterpolationKrigingParameter Angle", RS.GetString(RS.ArgumentInvalid));
                }
                UGGridOptionsNative.UGC_UGGridOptions_SetAnisotropy(m_pUGGridOptions, value);
            }
        }

        /// <summary>
        /// <para>
        /// Mean。
        /// </para> 
        /// </summary> 
        /// <remarks> 
        ///仅在 SimpleKriging 算法中有效。
        /// </remarks> 
        [SuppressMessage("Microsoft.Maintainability", "CA1028:EnumStorageShouldBeInt32", Justification = "<挂起>")]
        public unsafe double Mean
        {
            get
            {
                // Here the variant check comes before the disposal check, so a disposed instance
                // of another variant reports ArgumentException rather than
                // ObjectDisposedException.
                if (m_Type != InterpolationAlgorithmType.SimpleKriging)
                {
                    throw new ArgumentException("InterpolationKrigingParameter Type", RS.GetString(RS.ArgumentInvalid));
                }
                else if (m_pUGGridOptions == null)
                {
                    throw new ObjectDisposedException("InterpolationKrigingParameter", RS.GetString(RS.HasDisposed));
                }
                return UGGridOptionsNative.UGC_UGGridOptions_GetMean(m_pUGGridOptions);
            }
            set
            {
                if (m_Type != InterpolationAlgorithmType.SimpleKriging)
                {
                    throw new ArgumentException("InterpolationKrigingParameter Type", RS.GetString(RS.ArgumentInvalid));
                }
                else if (m_pUGGridOptions == null)
                {
                    throw new ObjectDisposedException("InterpolationKrigingParameter", RS.GetString(RS.HasDisposed));
                }
                // Reached only for SimpleKriging. For example, an instance built with
                // UniversalKriging throws before the native call is made.
                UGGridOptionsNative.UGC_UGGridOptions_SetMean(m_pUGGridOptions, value);
            }
        }

        /// <summary>
        /// <para>
        /// Nugget。
        /// </para> 
        /// </summary> 
        /// <remarks> 
        ///是半变函数的变量，用于表示块金常量。仅插值方法差异大的邻近地比较有效。块金常量参数可以从超出块金量可计算的距离获得。
        ///块金值大小反应了噪声（如测量误差）的大小和极小尺度的变化程程度的大小。块金量为正值的高斯模型表明：采样点与非采样点不存
        ///在空间相关性，且数据是连续的。反正值的高斯模型参数表明：变量可变，采样点和未知点具有空间相关性。
        /// </remarks> 
        [SuppressMessage("Microsoft.Maintainability", "CA1028:EnumStorageShouldBeInt32", Justification = "<挂起>")]
        public unsafe double Nugget
        {
            get
            {
                if (m_pUGGridOptions == null)
                {
                    throw new ObjectDisposedException("InterpolationKrigingParameter", RS.GetString(RS.HasDisposed));
                }
                // Read directly from the native options with no range restriction on either
                // accessor.
                return UGGridOptionsNative.UGC_UGGridOptions_GetNugget(m_pUGGridOptions);
            }
            set
            {
                if (m_pUGGridOptions == null)
                {
                    throw new ObjectDisposedException("InterpolationKrigingParameter", RS.GetString(RS.HasDisposed));
                }
                UGGridOptionsNative.UGC_UGGridOptions_SetNugget(m_pUGGridOptions, value);
            }
        }

        /// <summary>
        /// <para>屏蔽栅格数据集。应用于BarrierKriging算法。</para>
        /// </summary>
        /// <remarks> 
        /// 可通过该方法设置快速几何插值算法所使用的屏蔽数据集。
        /// <para>屏蔽数据集是用于描述面状地物的栅格数据集。</para>
        /// <para>通过该方法指定屏蔽数据集，可以适用于面状要素受边界或其它的阻隔影响，而可能出现的插值值溢出边界的这种现象，
        /// 这个参数也使得通过边界的空间自相关性变得适用，比如面状要素，它是一个凹多边形的边界和一些列的点。</para>
        /// </remarks> 
        [SuppressMessage("Microsoft.Maintainability", "CA1028:EnumStorageShouldBeInt32", Justification = "<挂起>")]
        public unsafe DatasetGrid BarrierDataset
        {
            get
            {
                // Usable only for the BarrierKriging variant. As with Mean, the variant check
                // comes before the disposal check.
                if (m_Type != InterpolationAlgorithmType.BarrierKriging)
                {
                    throw new ArgumentException("InterpolationKrigingParameter Type", RS.GetString(RS.ArgumentInvalid));
                }
                if (m_pUGGridOptions == null)
                {
                    throw new ObjectDisposedException("InterpolationKrigingParameter", RS.GetString(RS.HasDisposed));
                }
                return m_BarrierDataset;
            }
            set
            {
                if (m_Type != InterpolationAlgorithmType.BarrierKriging)
                {
                    throw new ArgumentException("InterpolationKrigingParameter Type", RS.GetString(RS.ArgumentInvalid));
                }
                if (m_pUGGridOptions == null)
                {
                    throw new ObjectDisposedException("InterpolationKrigingParameter", RS.GetString(RS.HasDisposed));
                }
                // Passes the native options the raster handle, read after viewing the value as a
                // Dataset. The managed reference is stored only after the native call returns, so
                // if that call throws, the previous field value is kept.
                UGGridOptionsNative.UGC_UGGridOptions_SetBarrierDataset(m_pUGGridOptions, (UGDatasetRaster*)(((Dataset)value).ugcHandle));
                m_BarrierDataset = value;
            }
        }

        /// <summary>
        /// <para>
        ///Exponent。
        /// </para> 
        /// </summary> 
        /// <remarks> 
        ///仅应用于 UniversalKriging 算法，阶数为 1则指定线性趋近，阶数为 2则指定抛物趋近。
        /// </remarks> 
        [SuppressMessage("Microsoft.Maintainability", "CA1028:EnumStorageShouldBeInt32", Justification = "<挂起>")]
        public unsafe Exponent Exponent
        {
            get
            {
                if (m_Type != InterpolationAlgorithmType.UniversalKriging)
                {
                    throw new ArgumentException("InterpolationKrigingParameter Type", RS.GetString(RS.ArgumentInvalid));
                }
                if (m_pUGGridOptions == null)
                {
                    throw new ObjectDisposedException("InterpolationKrigingParameter", RS.GetString(RS.HasDisposed));
                }
                // The native exponent enum is cast to the managed Exponent by number, so the two
                // enums must keep matching numeric values.
                return (Exponent)UGGridOptionsNative.UGC_UGGridOptions_GetExponent(m_pUGGridOptions);
            }
            set
            {
                if (m_Type != InterpolationAlgorithmType.UniversalKriging)
                {
                    throw new ArgumentException("InterpolationKrigingParameter Type", RS.GetString(RS.ArgumentInvalid));
                }
                // Checks run in the order variant, enum value, then disposal. An undefined value
                // is therefore rejected before the pointer is examined.
                if (!Enum.IsDefined(typeof(Exponent), value))
                {
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(Exponent));
                }
                if (m_pUGGridOptions == null)
                {
                    throw new ObjectDisposedException("InterpolationKrigingParameter", RS.GetString(RS.HasDisposed));
                }
                // Converted back to the native enum by numeric value.
                UGGridOptionsNative.UGC_UGGridOptions_SetExponent(m_pUGGridOptions, (UGGridOptions.Exponent)value);
            }
        }

        /// <summary>
        /// <para>
        /// 半变函数的计算方式。
        /// </para> 
        /// </summary> 
        /// <remarks> 
        ///指定半变函数值的计算方式。仅影响到半变函数值的计算，而不影响基本函数的选择。powerpairs是强力点对的缩写。
        /// </remarks> 
        [SuppressMessage("Microsoft.Maintainability", "CA1028:EnumStorageShouldBeInt32", Justification = "<挂起>")]
        public unsafe VariogramMode VariogramMode
        {
            get
            {
                if (m_pUGGridOptions == null)
                {
                    throw new ObjectDisposedException("InterpolationKrigingParameter", RS.GetString(RS.HasDisposed));
                }
                // The native value is cast to the managed VariogramMode by number.
                return (VariogramMode)UGGridOptionsNative.UGC_UGGridOptions_GetVariogramMode(m_pUGGridOptions);
            }
            set
            {
                if (m_pUGGridOptions == null)
                {
                    throw new ObjectDisposedException("InterpolationKrigingParameter", RS.GetString(RS.HasDisposed));
                }
                // Unlike the Exponent setter, the disposal check here comes before enum
                // validation.
                if (!Enum.IsDefined(typeof(VariogramMode), value))
                {
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(VariogramMode));
                }
                UGGridOptionsNative.UGC_UGGridOptions_SetVariogramMode(m_pUGGridOptions, (UGGridOptions.VariogramMode)value);
            }
        }

        /// <summary>
        /// <para>栅格插值的类型。</para>
        /// </summary>
        /// <remarks> 
        /// 即构造时指定的 Kriging 插值方法类型，包括 Kriging、SimpleKriging、UniversalKriging 和 BarrierKriging。
        /// 默认是 Kriging 。
        /// </remarks>
        public override unsafe InterpolationAlgorithmType Type
        {
            get
            {
                if (m_pUGGridOptions == null)
                {
                    throw new ObjectDisposedException("InterpolationKrigingParameter", RS.GetString(RS.HasDisposed));
                }
                // Returns the stored variant and does not read the native interpolation method,
                // which only SetAlgorithmType writes.
                return m_Type;
            }
        }

        /// <summary>
        /// <para>取得对象代表的字符串表示形式。</para>
        /// </summary>
        /// <returns>代表此对象描述的字符串。</returns>
        public override string ToString()
        {
            // Starts from the base text and appends Range, Sill and Nugget, then only the values
            // whose getters accept this instance. For example, a UniversalKriging instance in
            // QuadTree mode gives the base text, Range, Sill, Nugget, Exponent and VariogramMode,
            // then a closing brace, with no Angle.
            StringBuilder builder = new StringBuilder();
            builder.Append(base.ToString());
            builder.Append(",Range=");
            builder.Append(Range.ToString());
            builder.Append(",Sill=");
            builder.Append(Sill.ToString());
            builder.Append(",Nugget=");
            builder.Append(Nugget.ToString());
            // Leaving Angle out in QuadTree mode avoids the ArgumentException its getter throws in
            // that mode.
            if (m_searchMode != SearchMode.QuadTree)
            {
                builder.Append(",Angle=");
                builder.Append(Angle.ToString());
            }
            // Mean and Exponent are appended only for the variant whose getter accepts them. An
            // unrecognised variant makes ToString itself throw.
            switch (m_Type)
            {
                case InterpolationAlgorithmType.SimpleKriging:
                    builder.Append(",Mean=");
                    builder.Append(Mean.ToString());
                    break;
                case InterpolationAlgorithmType.UniversalKriging:
                    builder.Append(",Exponent=");
                    builder.Append(Exponent.ToString());
                    break;
                // Ordinary and barrier Kriging add nothing here; the barrier dataset never appears
                // in the text.
                case InterpolationAlgorithmType.Kriging:
                case InterpolationAlgorithmType.BarrierKriging:
                    break;
                default:
                    throw new ArgumentException("InterpolationKrigingParameter Type", RS.GetString(RS.ArgumentInvalid));
            }
            builder.Append(",VariogramMode=");
            builder.Append(VariogramMode.ToString());
            // Closing brace ends the description after VariogramMode.
            builder.Append("}");
            return builder.ToString();
        }

        /// <summary>
        /// Override of the base hook that maps each managed variant to its native interpolation
        /// method constant, for example BarrierKriging to M_BARRIER. Any other value throws
        /// ArgumentException before a native write, leaving the native method unchanged.
        /// </summary>
        private protected override unsafe void SetAlgorithmType()
        {
            switch (m_Type)
            {
                case InterpolationAlgorithmType.SimpleKriging:
                    UGGridOptionsNative.UGC_UGGridOptions_SetInterpolationMethod(m_pUGGridOptions, UGGridOptions.InterpolationMethods.M_SIMPLE);
                    break;
                case InterpolationAlgorithmType.UniversalKriging:
                    UGGridOptionsNative.UGC_UGGridOptions_SetInterpolationMethod(m_pUGGridOptions, UGGridOptions.InterpolationMethods.M_UNIVERSAL);
                    break;
                case InterpolationAlgorithmType.Kriging:
                    UGGridOptionsNative.UGC_UGGridOptions_SetInterpolationMethod(m_pUGGridOptions, UGGridOptions.InterpolationMethods.M_KRIGING);
                    break;
                case InterpolationAlgorithmType.BarrierKriging:
                    UGGridOptionsNative.UGC_UGGridOptions_SetInterpolationMethod(m_pUGGridOptions, UGGridOptions.InterpolationMethods.M_BARRIER);
                    break;
                default:
                    throw new ArgumentException("InterpolationKrigingParameter Type", RS.GetString(RS.ArgumentInvalid));
            }
        }
    }
}
