/*
 * Menu item that opens the FormImportStop dialog for its owning analyst parameter. It tags itself
 * with the Import menu type and shows the dialog modally on click.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.UI.Objects;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class ImportToolStripMenuItem : ToolStripMenuItemBase
    {
        public ImportToolStripMenuItem(_AnalystParameter owner)
            : base(owner, NetworkAnalystResources.String_ImportWithForm)
        {
            this.m_type = ToolStripMenuItemType.Import;
        }

        protected override void OnClick(EventArgs e)
        {
            FormImportStop form = new FormImportStop(m_owner);
            // ShowDialog blocks until the dialog closes, and its result is not checked.
            form.ShowDialog();
        }
    }
}
