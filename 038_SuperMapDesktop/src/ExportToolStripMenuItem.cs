/*
 * Menu item that opens the export dialog for the active network instance, with a default name
 * taken from the active element or its parent.
 */
using SuperMap.Desktop;
using System;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    class ExportToolStripMenuItem : ToolStripMenuItemBase
    {
        public ExportToolStripMenuItem(_AnalystParameter owner)
            : base(owner, NetworkAnalystResources.String_ExportWithForm)
        {
            m_type = ToolStripMenuItemType.Export;
        }

        #region 重写方法
        protected override void OnClick(EventArgs e)
        {
            string exportName = string.Empty;
            NetElement element = m_owner.ActiveNetInstance.ActiveElements[0];
            // A root element, or a child that is the only selection, gives its own caption. A
            // child with several selected gives its parent's caption. Otherwise the name stays
            // empty.
            if (element.Parent == null || (element.Parent != null && m_owner.GetSelectElements().Count == 1))
            {
                exportName = element.Caption;
            }
            else if (element.Parent != null && m_owner.GetSelectElements().Count > 1)
            {
                exportName = element.Parent.Caption;
            }
            FormExport form = new FormExport(m_owner, true, exportName);
            form.ShowDialog();
        }
        #endregion 重写方法
    }
}
