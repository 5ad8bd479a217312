using System;

namespace SuperMap.IS.Utility
{
	/// <summary>
	/// 多变量线性回归结果,其中分别记录系数矩阵,残差向量和残差的平方和Q。
	/// </summary>
	[Serializable]
	public sealed class MultipleLinearRegressionResult
	{
		#region 构造函数

		/// <summary>
		/// Private, so an instance always comes from the three-array constructor or from
		/// serialization.
		/// </summary>
		private MultipleLinearRegressionResult()
		{
		}

		/// <summary>
		/// 多变量线性回归结果构造函数。
		/// </summary>
		/// <param name="a">系数矩阵</param>
		/// <param name="dt">残差向量</param>
		/// <param name="v">残差的平方和Q</param>
		public MultipleLinearRegressionResult(double[] a, double[] dt, double[] v)
		{
			// Arrays are stored by reference, not copied.
			this.a = a;
			this.dt = dt;
			this.v = v;
		}

		#endregion

		#region 公共字段

		/// <summary>
		/// Returned result
		/// the coefficients, of length k, of the linear model.
		/// </summary>
		public Double[] a;

		/// <summary>
		/// the residue,of length n, of the linear model.
		/// </summary>
		public Double[] dt;

		/// <summary>
		/// The square sum of residue.
		/// </summary>
		public Double[] v;

		#endregion
	}
}
