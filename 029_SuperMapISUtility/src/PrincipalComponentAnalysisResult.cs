using System;

namespace SuperMap.IS.Utility
{
	/// <summary>
	/// 主成分分析结果类。
	/// </summary>
	[Serializable]
	public class PrincipalComponentAnalysisResult
	{
		#region 构造函数
              
		private PrincipalComponentAnalysisResult()
		{
		}

		/// <summary>
		/// 主成分分析结果构造函数
		/// </summary>
		/// <param name="Lambada">Lambada(主特征值)</param>
		/// <param name="Z">Z(主特征向量)</param>
		/// <param name="r">r(前r个因子)</param>
		public PrincipalComponentAnalysisResult(double[] Lambada ,double[] Z, int r)
		{
			// Both arrays are stored by reference.
			this.Lambada=Lambada;
			this.Z=Z;
			this.r=r;
		}
		#endregion

		#region 公共字段

		/// <summary>
		/// Lambada(主特征值)
		/// </summary>
		public Double[] Lambada;

		/// <summary>
		/// Z(主特征向量)
		/// </summary>
		public Double[] Z;

		/// <summary>
		/// r(前r个因子)
		/// </summary>
		public int r;

		#endregion
	}
}
