/*
 * Right-click menu for nodes that only allow deletion: the constructor adds nothing but the shared
 * delete item.
 */
using System.Windows.Forms;
namespace SuperMap.Desktop
{
    /// <summary>
    /// 删除节点右键菜单
    /// </summary>
    internal class DeleteContextMenu : BaseContextMenu
    {
        internal DeleteContextMenu(_CustomizeNodeBase targetNode)
            : base(targetNode)
        {
            LoadDeleteItem();
        }
    }
}
