/*
 * A context-menu item whose click runs the base click handling and then asks its owner to remove
 * the selected tree nodes.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class RemoveToolStripMenuItem3D : ToolStripMenuItem3DBase
    {
        public RemoveToolStripMenuItem3D(_AnalystParameter3D owner)
            : base(owner, SuperMap.Desktop.Properties.Resources.String_ToolBar_Remove)
        {
            this.m_type = ToolStripMenuItem3DType.Remove;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            // If no owner is set, the click does nothing beyond the base handling.
            if (this.m_owner != null)
            {
                this.m_owner.RemoveSelectedTreeNodes();
            }
        }
    }
}
