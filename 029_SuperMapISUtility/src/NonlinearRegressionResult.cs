using System;

namespace SuperMap.IS.Utility
{
	/// <summary>
	/// 非线性回归结果
	/// </summary>
	[Serializable]
	public sealed class NonlinearRegressionResult
	{
		#region 构造函数

		private NonlinearRegressionResult()
		{
		}

		/// <summary>
		/// 非线性回归结果构造函数。
		/// </summary>
		/// <param name="a">曲线的系数矩阵</param>
		/// <param name="b">标准差</param>
		/// <param name="r">相关系数</param>
		public NonlinearRegressionResult(double[] a, double b, double r)
		{
			// a is kept by reference; b and r are scalar values.
			this.a = a;
			this.b = b;
			this.r = r;
		}
		#endregion

		#region 公共字段

		/// <summary>
		/// 曲线的系数矩阵
		/// </summary>
		public Double[] a;

		/// <summary>
		/// 标准差
		/// </summary>
		public Double b;

		/// <summary>
		/// 相关系数
		/// </summary>
		public Double r;

		#endregion
	}
}
