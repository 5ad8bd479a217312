/*
 * Context-menu item that runs the base click handling and then asks its owner to move the selected
 * tree node to the end.
 */
using System;
using System.Windows.Forms;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	internal class MoveToEndToolStripMenuItem : ToolStripMenuItemBase
	{
		public MoveToEndToolStripMenuItem(_AnalystParameter owner)
            : base(owner, NetworkAnalystResources.String_MoveToEnd)
		{
			this.m_type = ToolStripMenuItemType.MoveToEnd;
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			m_owner.MoveToEndSelectedTreeNode();
		}
	}
}
