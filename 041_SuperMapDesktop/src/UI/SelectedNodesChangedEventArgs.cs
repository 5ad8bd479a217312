/*
 * Carries the list of tree nodes that are selected after a selection change, exposed read-write
 * through SelectedNodes.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System;

namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// 选中项发生变化
	/// </summary>
	internal class SelectedNodesChangedEventArgs
		: EventArgs
	{
		private List<TreeNode> m_selectedNodes = null;

		/// <summary>
		/// 发生变化的选中项
		/// </summary>
		public SelectedNodesChangedEventArgs(List<TreeNode> selectedNodes)
		{
			// Keeps a reference to the caller's list, so later changes to that list show through
			// SelectedNodes.
			this.m_selectedNodes = selectedNodes;
		}

		/// <summary>
		/// 选中的节点
		/// </summary>
		public List<TreeNode> SelectedNodes
		{
			get
			{
				return this.m_selectedNodes;
			}
			set
			{
				try
				{
					this.m_selectedNodes = value;
				}
				catch
				{ }
			}
		}

	}
}
