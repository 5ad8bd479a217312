/*
 * Opens a modal style dialog for the active net layer of the active network analysis form. The
 * action is enabled only when that form has at least one net layer.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionNetStyleSetting : CtrlAction
    {
        private NetworkAnalyst m_analyst;

        public _CtrlActionNetStyleSetting()
        {
            // The manager is read once, at construction. If it is null then, Run does nothing and
            // Enable returns false for the lifetime of this instance.
            m_analyst = NetworkAnalyst.NetworkAnalystManager;
        }

        public _CtrlActionNetStyleSetting(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            m_analyst = NetworkAnalyst.NetworkAnalystManager;
        }

        public override void Run()
        {
            try
            {
                if (m_analyst != null)
                {
                    // NetForms is indexed by the manager's ActiveForm. A null entry means there is
                    // no active network form, and the action is skipped.
                    NetForm activeNetForm = m_analyst.NetForms[m_analyst.ActiveForm];
                    if (activeNetForm != null)
                    {
                        _FormNetStyleSetting form = new _FormNetStyleSetting();
                        // The dialog edits the layer's InstanceStyleManager directly through its
                        // Manager property.
                        form.Manager = activeNetForm.ActiveNetLayer.InstanceStyleManager;
                        form.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        public override bool Enable()
        {
            bool isEnabled = false;
            try
            {
                if (m_analyst != null)
                {
                    NetForm activeNetForm = m_analyst.NetForms[m_analyst.ActiveForm];
                    // Requires at least one net layer so that Run has an active layer to style.
                    if (activeNetForm != null && activeNetForm.NetLayers.Count > 0)
                    {
                        isEnabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return isEnabled;
        }

        public override CheckState Check()
        {
            // Always unchecked, since this is a one-shot command, not a toggle.
            return CheckState.Unchecked;
        }
    }
}
