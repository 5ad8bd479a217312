/*
 * Menu item of the 3D analysis panel that runs the base click handling first and then asks its
 * owner to move the selected tree node down.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class MoveDownToolStripMenuItem3D : ToolStripMenuItem3DBase
    {
        public MoveDownToolStripMenuItem3D(_AnalystParameter3D owner)
            : base(owner, Properties.NetworkAnalystResources.String_MoveDown)
        {
            m_type = ToolStripMenuItem3DType.MoveDown;
        }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            m_owner.MoveDownSelectedTreeNode();

        }
    }
}
