/*
 * Right-click menu for leaf ribbon commands, such as the check box node in this document. It
 * offers only copy, cut and delete, in that order, with no paste or create entry.
 */
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// RibbonCommand右键菜单 
    /// </summary>
    internal class RibbonCommandContextMenu : BaseContextMenu
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="targetNode"></param>
        internal RibbonCommandContextMenu(_CustomizeNodeBase targetNode)
            : base(targetNode)
        {
            this.LoadCopyItem();
            this.LoadCutItem();
            this.LoadDeleteItem();
        }
    }
}
