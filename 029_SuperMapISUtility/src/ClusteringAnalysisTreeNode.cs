using System;

namespace SuperMap.IS.Utility
{
	/// <summary>
	/// 聚类分析树节点类。
	/// </summary>
	[Serializable]
	public sealed class ClusteringAnalysisTreeNode
	{
		#region 公共字段

		/// <summary>
		/// 聚类系数
		/// </summary>
		public double Lambada;

		/// <summary>
		/// 左叶节点。对于底层的节点(即只包含两个记录的聚类节点)，该值表示最底层节点的左孩子。只有最底层的节点的该值是有效的。
		/// </summary>
		public int LeftLeaf;

		/// <summary>
		/// 右叶节点。对于底层的节点(即只包含两个记录的聚类节点）,该值表示最底层节点的右孩子。只有最底层的节点的该值是有效的。
		/// </summary>
		public int RightLeaf;

		/// <summary>
		/// 左节点，该变量在没有子节点的情况下为空
		/// </summary>
		public ClusteringAnalysisTreeNode LeftNode;

		/// <summary>
		/// 右节点，该变量在没有子节点的情况下为空
		/// </summary>
		public ClusteringAnalysisTreeNode RightNode;


		#endregion
	}
}
