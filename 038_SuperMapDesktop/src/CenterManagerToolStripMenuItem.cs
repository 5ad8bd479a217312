/*
 * Menu item that opens the center manager dialog modally for the active network instance of the
 * active network form.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.Data;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    class CenterManagerToolStripMenuItem : ToolStripMenuItemBase
    {
        public CenterManagerToolStripMenuItem(_AnalystParameter owner)
            : base(owner, NetworkAnalystResources.String_CenterManager2)
        {
            m_owner = owner;
            m_type = ToolStripMenuItemType.CenterManager;
        }

        #region 重写方法
        protected override void OnClick(EventArgs e)
        {
            // Only location-finding instances open the dialog. The type check uses the owner's
            // instance, but the dialog gets the active instance of the active form's net layer,
            // looked up through the manager by the active form key.
            if (m_owner.ActiveNetInstance.InstanceType == SuperMap.Desktop.InstanceType.FindLocation)
            {
                NetForm form = NetworkAnalyst.NetworkAnalystManager.NetForms[NetworkAnalyst.NetworkAnalystManager.ActiveForm];
                FormCenterManager formCenterManager = new FormCenterManager(m_owner, form.ActiveNetLayer.ActiveNetInstance);
                formCenterManager.ShowDialog();
            }
        }
        #endregion 重写方法
    }
}
