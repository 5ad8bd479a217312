/*
 * Holds the settings for radial basis function interpolation, keeping tension and smoothing in the
 * native grid options that the base class holds through m_pUGGridOptions. The constructors assign
 * both values through the Tension and Smooth properties, so the smoothing range check also applies
 * at construction. Every accessor throws ObjectDisposedException once the native pointer is null.
 * There is only one variant: Type always reports RBF and SetAlgorithmType always selects the
 * native RBF method.
 */
using System;
using System.Text;
using System.Diagnostics.CodeAnalysis;

namespace SuperMap.Analyst.SpatialAnalyst
{
    using SuperMap.Data;
    using GeoCore;

    /// <summary>
    /// <para>@see cref="SuperMap.Analyst.SpatialAnalyst.InterpolationParameter" /> RBF 参数信息类。</para>
    /// </summary>
	/// <remarks>
	/// 使用 @see cref="SuperMap.Analyst.SpatialAnalyst.InterpolationAlgorithmType.RBF" /> 插值方法进行插值所需的参数信息。
	/// <para>
	/// 径向基函数插值方法（Radial Basis Functions 简称 RBF），是一种典型的精确插值方法，是一组函数的操作，由适当的多变量组成，RBF法利用
	/// 输入点和样点的距离进行拟合，其拟合预测面穿过每一个输入的样点。而且一般而言，采样点越密，RBF法预测的结果具有的不确定性越小。基
	/// 于上述特点，RBF 法在矿产资源评价、地下水、土壤重金属含量分布预测等工程环境研究中发挥着重要作用。
	/// </para>
	/// <para>
	///常见的 RBF 有：样条函数、拟合多面体、反射形的多面体、thin plate spline 函数和薄板平滑样条（它是薄板样条的扩展，添加了一个磨光参数）等。
	/// 理论研究表明，样条函数法更适合数据比较光滑且变化不十分剧烈的情形，拟合多面体则更适合数据呈现剧烈变化的情形。当估计由独立同分布随
	/// 机变量产生的样点时，使用局部多项式插值方法比较合理，此时样点所构成的某种曲面是一个随机场，近似地满足某些假设。
	/// </para>
	/// </remarks> 
    public class InterpolationRBFParameter : InterpolationParameter
    {
        /// <summary>
        /// <para>使用径向基函数进行内插的参数构造函数。</para>
        /// </summary>
        /// <param name="tension">设置参数的张量，当使用拟合多面体方法时，该方法不起作用。取值范围：[0,+∞)。</param>
        /// <param name="smooth">设置参数的平滑系数，当使用拟合多面体方法时，该方法不起作用。取值范围：[0,1]。</param>
		/// <param name="resolution">设置参数的分辨率。</param>
		/// <param name="mode">设置参数的搜索半径模式。</param>
		/// <param name="searchRadius">设置参数的搜索半径值。</param>
		/// <param name="expectedCount">设置参数的期望点数值。</param>
		/// <exception cref="System.ArgumentOutOfRangeException" > 当参数 smooth 的取值大于 1 或小于 0 时，会抛出该异常。</exception>
        public InterpolationRBFParameter(double tension, double smooth,
            double resolution, SearchMode mode, double searchRadius, int expectedCount)
            : base(resolution, mode, searchRadius, expectedCount)
        {
            // Assigning through the properties keeps the [0,1] check on smooth, so an out-of-range
            // value fails construction. This relies on the base constructor having already created
            // the native options.
            Tension = tension;
            Smooth = smooth;
        }

        /// <summary>
        /// <para>使用径向基函数进行内插的参数构造函数。</para>
        /// </summary>
        /// <param name="tension">设置参数的张量，当使用拟合多面体方法时，该方法不起作用。取值范围：[0,+∞)。</param>
        /// <param name="smooth">设置参数的平滑系数，当使用拟合多面体方法时，该方法不起作用。取值范围：[0,1]。</param>
        /// <param name="resolution">设置参数的分辨率。</param>
		/// <exception cref="System.ArgumentOutOfRangeException" > 当参数 smooth 的取值大于 1 或小于 0 时，会抛出该异常。</exception>
        public InterpolationRBFParameter(double tension, double smooth,
            double resolution)
            : base(resolution)
        {
            // Same as above, but only the resolution is passed to the base; the search settings
            // keep whatever base(resolution) gives them.
            Tension = tension;
            Smooth = smooth;
        }

        /// <summary>
        /// <para>使用径向基函数进行内插的参数构造函数。</para>
        /// </summary>
        public InterpolationRBFParameter()
        {
        }

        /// <summary>
        ///获取或设置参数的张量，当使用拟合多面体方法时，该方法不起作用。其取值范围为：[0,+∞)。
        /// </summary>
        /// <value>张量值。</value>
        public unsafe double Tension
        {
            get
            {
                if (m_pUGGridOptions == null)
                {
                    throw new ObjectDisposedException("InterpolationRBFParameter", RS.GetString(RS.HasDisposed));
                }
                // No range check is made on tension on the managed side; the value goes to the
                // native options as given.
                return (UGGridOptionsNative.UGC_UGGridOptions_GetTension(m_pUGGridOptions));
            }
            set
            {
                if (m_pUGGridOptions == null)
                {
                    throw new ObjectDisposedException("InterpolationRBFParameter", RS.GetString(RS.HasDisposed));
                }
                UGGridOptionsNative.UGC_UGGridOptions_SetTension(m_pUGGridOptions, value);
            }
        }

        /// <summary>
        ///获取或设置参数的平滑系数，当使用拟合多面体方法时，该方法不起作用。其取值范围为：[0,1]。
        /// </summary>
        /// <value>平滑系数。</value>
        /// <exception cref="System.ArgumentOutOfRangeException">设置的平滑系数 value 大于 1 或小于 0 时，会抛出该异常。</exception>
        public unsafe double Smooth
        {
            get
            {
                if (m_pUGGridOptions == null)
                {
                    throw new ObjectDisposedException("InterpolationRBFParameter", RS.GetString(RS.HasDisposed));
                }
                return UGGridOptionsNative.UGC_UGGridOptions_GetSmooth(m_pUGGridOptions);
            }
            set
            {
                if (m_pUGGridOptions == null)
                {
                    throw new ObjectDisposedException("InterpolationRBFParameter", RS.GetString(RS.HasDisposed));
                }
                // Both ends are inclusive: 0 and 1 are accepted, while 1.5 or -0.1 throws
                // ArgumentOutOfRangeException before anything is written. The disposal check runs
                // before this.
                if (value < 0 || value > 1)
                {
                    throw new ArgumentOutOfRangeException("value", RS.GetString(RS.ArgumentOutOfRange));
                }
                UGGridOptionsNative.UGC_UGGridOptions_SetSmooth(m_pUGGridOptions, value);
            }
        }

        /// <summary>
        /// <para>栅格插值的类型。</para>
        /// </summary>
        /// <remarks> 
        /// 始终为 RBF 。
        /// </remarks>
        public override unsafe InterpolationAlgorithmType Type
        {
            get
            {
                if (m_pUGGridOptions == null)
                {
                    throw new ObjectDisposedException("InterpolationRBFParameter", RS.GetString(RS.HasDisposed));
                }
                // Constant result; the native interpolation method is not read.
                return InterpolationAlgorithmType.RBF;
            }
        }

        /// <summary>
        /// <para>取得对象代表的字符串表示形式。</para>
        /// </summary>
        /// <returns>代表此对象描述的字符串。</returns>
        public override string ToString()
        {
            // Appends Smooth and then Tension after the base text and closes with a brace. For
            // smooth 0.5 and tension 2 the end reads ,Smooth=0.5,Tension=2}, using the current
            // culture's number format.
            StringBuilder builder = new StringBuilder();
            builder.Append(base.ToString());
            builder.Append(",Smooth=");
            builder.Append(Smooth.ToString());
            builder.Append(",Tension=");
            builder.Append(Tension.ToString());
            builder.Append("}");
            return builder.ToString();
        }

        /// <summary>
        /// Selects the native RBF method unconditionally, since this class has no other variant.
        /// </summary>
        private protected override unsafe void SetAlgorithmType()
        {
            UGGridOptionsNative.UGC_UGGridOptions_SetInterpolationMethod(m_pUGGridOptions, UGGridOptions.InterpolationMethods.M_RBF);
        }
    }
}
