using System;

namespace SuperMap.IS.Utility
{
	/// <summary>
	/// 趋势面分析结果类。
	/// </summary>
	[Serializable]
	public class TrendsSurfaceAnalysisResult
	{
		#region 构造函数
		/// <summary>
		/// Private, so a result is always built with all four values.
		/// </summary>
		private TrendsSurfaceAnalysisResult()
		{
		}

		/// <summary>
		/// 趋势面分析构造函数
		/// </summary>
		/// <param name="a">S</param>
		/// <param name="dt">误差</param>
		/// <param name="v">QH</param>
		/// <param name="varCount">变量数目</param>
		public TrendsSurfaceAnalysisResult(double[] a, double[] dt, double[] v, int varCount)
		{
			// Arrays are stored by reference; varCount is taken as given and is not checked
			// against the array lengths.
			this.a = a;
			this.dt = dt;
			this.v = v;
			this.varCount = varCount;
		}
		#endregion

		#region 公共字段

		/// <summary>
		/// S
		/// </summary>
		public Double[] a;
		
		/// <summary>
		/// 误差
		/// </summary>
		public Double[] dt;
		
		/// <summary>
		/// QH
		/// </summary>
		public Double[] v;
		
		/// <summary>
		/// 变量数目
		/// </summary>
		public int varCount;

		#endregion
	}
}
