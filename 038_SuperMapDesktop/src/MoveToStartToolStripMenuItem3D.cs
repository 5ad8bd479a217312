/*
 * A menu item labelled with the move-to-start resource string; it marks itself MoveToStart and,
 * when clicked, has its owner move the selected tree node to the start.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class MoveToStartToolStripMenuItem3D : ToolStripMenuItem3DBase
    {
        public MoveToStartToolStripMenuItem3D(_AnalystParameter3D owner)
            : base(owner, NetworkAnalystResources.String_MoveToStart)
        {
            this.m_type = ToolStripMenuItem3DType.MoveToStart;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Base click handling runs first, then the owner moves the node.
            this.m_owner.MoveToStartSelectedTreeNode();
        }
    }
}
