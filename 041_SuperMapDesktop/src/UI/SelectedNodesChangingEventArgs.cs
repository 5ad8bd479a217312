/*
 * Carries the old and new node lists of a pending tree selection change, both read-only; through
 * the Cancel flag inherited from CancelEventArgs, a handler can ask for the change to be dropped.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// 树相关事件
	/// </summary>
	internal class SelectedNodesChangingEventArgs : CancelEventArgs
	{
		private List<TreeNode> m_oldSelectedNodes = null;
		private List<TreeNode> m_newSelectedNodes = null;

		public SelectedNodesChangingEventArgs(List<TreeNode> oldSelectedNodes, List<TreeNode> newSelectedNodes)
		{
			// Both lists are kept by reference as given.
			this.m_oldSelectedNodes = oldSelectedNodes;
			this.m_newSelectedNodes = newSelectedNodes;
		}

		/// <summary>
		/// 老的选中项
		/// </summary>
		public List<TreeNode> OldSelectedNodes
		{
			get
			{
				return this.m_oldSelectedNodes;
			}
		}

		/// <summary>
		/// 新的选中项
		/// </summary>
		public List<TreeNode> NewSelectedNodes
		{
			get
			{
				return this.m_newSelectedNodes;
			}
		}

	}
}
