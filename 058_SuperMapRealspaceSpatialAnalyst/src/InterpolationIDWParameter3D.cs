/*
 * Inverse-distance-weighted interpolation parameters built on InterpolationParameter3D, which owns
 * the native grid options in m_pUGGridOptions. This class adds a Power value stored on the native
 * side and refuses QuadTree as a search mode. Its Type is always IDW. It supplies
 * SetAlgorithmType, which the base runs the first time ugcHandle is read. ToString adds the
 * closing brace that the base output leaves open.
 */
using System;
using System.Text;
using SuperMap.Data;

namespace SuperMap.Realspace.SpatialAnalyst
{
	/// 	<summary>
	/// 	三维距离权重插值法参数。
	/// 	</summary>
	/// 	<seealso cref="InterpolationParameter3D" />
	public class InterpolationIDWParameter3D : InterpolationParameter3D
	{

		/// 		<summary>
		/// 		默认构造函数。
		/// 		</summary>
		public InterpolationIDWParameter3D()
		{
		}
		/// 		<summary>
		/// 		通过分辨率，查询方式，搜索半径，期望点数，进行插值参数的构造。
		/// 		</summary>
		/// 		<param name="resolution">栅格的分辨率。</param>
		/// 		<param name="mode">查询方式。</param>
		/// 		<param name="searchRadius">搜索范围</param>
		/// 		<param name="expectedCount">每个查询范围内点的期望点数。</param>
		public InterpolationIDWParameter3D(double resolution, SearchMode mode, double searchRadius, int expectedCount)
			: base(resolution, mode, searchRadius, expectedCount)
		{
		}
		/// 		<summary>
		/// 		通过分辨率，查询方式，搜索半径，期望点数以及幂次，进行插值参数的构造。
		/// 		</summary>
		/// 		<param name="resolution">栅格的分辨率。</param>
		/// <param name="mode">查询方式</param>
		/// <param name="searchRadius">搜索范围</param>
		/// 		<param name="expectedCount">每个查询范围内点的期望点数。</param>
		/// 		<param name="power">幂次。</param>
		public InterpolationIDWParameter3D(double resolution, SearchMode mode, double searchRadius, int expectedCount, int power)
			: base(resolution, mode, searchRadius, expectedCount)
		{
			// If setting Power throws, for example with power 0 or -1, the finally block calls
			// Dispose(true). This frees the native options before the exception propagates out of
			// the constructor.
			bool success = false;
			try
			{
				this.Power = power;
				success = true;
			}
			finally
			{
				if (!success)
				{
					this.Dispose(true);
				}
			}
		}
		/// 		<summary>
		/// 		幂次，即权重函数中的幂次方。
		/// 		</summary>
		/// 		<value>幂次</value>
		public unsafe int Power
		{
			get
			{
				UGC.UGGridOptions* gridOptionsPointer = m_pUGGridOptions;
				if (gridOptionsPointer == null)
				{
					throw new ObjectDisposedException("InterpolationIDWParameter3D",
						RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				return UGC.UGGridOptionsIDW_getPower(gridOptionsPointer);
			}
			set
			{
				UGC.UGGridOptions* gridOptionsPointer = m_pUGGridOptions;
				if (gridOptionsPointer == null)
				{
					throw new ObjectDisposedException("InterpolationIDWParameter3D",
						RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				// Zero and negative powers throw. Values of 1 and above go to
				// UGGridOptionsIDW_setPower.
				if (value <= 0)
				{
					throw new ArgumentException(RS.GetString(SuperMap.Data.RS.MustGreaterThanZero), "value");
				}
				UGC.UGGridOptionsIDW_setPower(gridOptionsPointer, value);
			}
		}
		/// 		<summary>
		/// 		查询方式。若选择四叉树，会抛出异常。
		/// 		</summary>
		/// 		<value>查询方式</value>
		public override SearchMode SearchMode
		{
			get
			{
				return base.SearchMode;
			}
			set
			{
				// QuadTree is refused, so this setter cannot switch to the mode that the quadtree
				// point-count properties require.
				if (value == SearchMode.QuadTree)
				{
					throw new ArgumentException(RS.GetString(SuperMap.Data.RS.UnsupportedType),"value");
				}
				base.SearchMode = value;
			}
		}
        /// <summary>
        /// 三维栅格插值分析的方法类型
        /// </summary>
		public override unsafe InterpolationAlgorithmType Type
		{
			get
			{
				UGC.UGGridOptions* gridOptionsPointer = m_pUGGridOptions;
				if (gridOptionsPointer == null)
				{
					throw new ObjectDisposedException("InterpolationIDWParameter3D",
						RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				// The disposal test runs even though the result is a constant, so a disposed
				// object still throws.
				return InterpolationAlgorithmType.IDW;
			}
		}
		/// <summary>
		/// 格式化表示对象的方法
		/// </summary>
		/// <returns>表示对象的字符串</returns>
		public override String ToString()
		{
			StringBuilder buf = new StringBuilder();
			// The base text ends without a closing brace. With power 2 the result ends in
			// ",Type=IDW,Power=2}".
			buf.Append(base.ToString());
			buf.Append(",Power=");
			int power = this.Power;
			buf.Append(power.ToString());
			buf.Append("}");
			return buf.ToString();
		}

        /// <summary>
        /// Sets the native options to the IDW method. The base ugcHandle getter runs this on its
        /// first read.
        /// </summary>
        private protected override unsafe void SetAlgorithmType()
        {
            UGC.UGGridOptionsIDW_setAlgorithmType(m_pUGGridOptions, UGC.UGGridOptions.InterpolationMethods.im_IDW);
        }
    }
}
