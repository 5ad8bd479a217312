/*
 * A 3D network-analysis menu item of the Export type that, on click, picks a caption from the
 * first active element and opens the stop export dialog with that name.
 */
using System;

namespace SuperMap.Desktop
{
    internal class ExportToolStripMenuItem3D : ToolStripMenuItem3DBase
    {
        public ExportToolStripMenuItem3D(_AnalystParameter3D owner)
            : base(owner, Properties.NetworkAnalystResources.String_ExportWithForm)
        {
            this.m_type = ToolStripMenuItem3DType.Export;
        }

        protected override void OnClick(EventArgs e)
        {
            string stopName = string.Empty;
            NetElement3D stop = this.m_owner.ActiveNetInstance.ActiveElements[0];
            // A parentless element, or a child when exactly one element is selected, is exported
            // under its own caption. With several selected, the parent's caption is used. With a
            // parent and nothing selected, the name stays empty.
            if (stop.Parent == null || (stop.Parent != null && this.m_owner.GetSelectElements().Count == 1))
            {
                stopName = stop.Caption;
            }
            else if (stop.Parent != null && this.m_owner.GetSelectElements().Count > 1)
            {
                stopName = stop.Parent.Caption;
            }

            FormExportStop3D formExportStop3D = new FormExportStop3D(this.m_owner, true, stopName);
            formExportStop3D.ShowDialog()
            ;
        }
    }
}
