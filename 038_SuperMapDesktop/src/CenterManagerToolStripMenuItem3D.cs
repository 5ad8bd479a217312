/*
 * A 3D network-analyst menu item of the CenterManager type that keeps its owning analyst
 * parameter; its click handler acts only when the owner's active instance is a FindLocation
 * instance.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    class CenterManagerToolStripMenuItem3D:ToolStripMenuItem3DBase
    {
        public CenterManagerToolStripMenuItem3D(_AnalystParameter3D owner)
            : base(owner, Properties.NetworkAnalystResources.String_CenterManager2)
        {
            m_owner = owner;
            m_type = ToolStripMenuItem3DType.CenterManager;
        }

        protected override void OnClick(EventArgs e)
        {
            // Instances of any other type make the click do nothing.
            if (m_owner.ActiveNetInstance.InstanceType == Instance3DType.FindLocation)
            {
                var networkAnalystForm = NetworkAnalyst.NetworkAnalystManager.NetForms[NetworkAnalyst.NetworkAnalystManager.ActiveForm];
            }
        }
    }
}
