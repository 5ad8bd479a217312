/*
 * Carries the tree's selected-node list to SelectedNodesChanged handlers.
 */
using System.Collections.Generic;
using System.Windows.Forms;
namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 当树（MultiSelectTreeView）选中的结点发生改变时触发的事件参数
    /// </summary>
    public class SelectedNodesChangedEventArgs
    {
        /// <summary>
        /// 当前选择的结点
        /// </summary>
        private List<TreeNode> m_selectedNodes;

        /// <summary>
        /// 在树上选中的结点发生变化时所触发的事件参数
        /// </summary>
        /// <param name="selectedNodes">选中结点</param>
        public SelectedNodesChangedEventArgs(List<TreeNode> selectedNodes)
        {
            // Stores the reference, not a copy; the tree passes its live list, so later selection
            // changes show through here.
            this.m_selectedNodes = selectedNodes;
        }

        #region 属性
        /// <summary>
        /// 选择的结点
        /// </summary>
        public List<TreeNode> SelectedNodes
        {
            get
            {
                return m_selectedNodes;
            }
            set
            {
                // Replaces only this object's reference, not the tree's own list.
                this.m_selectedNodes = value;
            }
        }
        #endregion

    }
}
