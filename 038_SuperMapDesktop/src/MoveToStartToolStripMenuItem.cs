/*
 * Context-menu item that, when clicked, runs the base click handling first and then asks its
 * owning analysis parameter control to move the selected tree node to the start.
 */
namespace SuperMap.Desktop
{
	using System;
	using System.Windows.Forms;

    using SuperMap;
	using SuperMap.UI;
    using SuperMap.Desktop.Properties;

    internal class MoveToStartToolStripMenuItem : ToolStripMenuItemBase
    {
        public MoveToStartToolStripMenuItem(_AnalystParameter owner)
            : base(owner, NetworkAnalystResources.String_MoveToStart)
        {
            m_type = ToolStripMenuItemType.MoveToStart;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            m_owner.MoveToStartSelectedTreeNode();
        }
    }
}
