/*
 * Control action that switches the active network form into add-point edit mode. Run looks up the
 * NetForm registered for the active form and sets its EditAction. Check reports Checked while that
 * mode is active. Enable allows the action only when the form has an active net layer with at
 * least one net instance. Each method catches its exceptions, so a failed lookup leaves the action
 * unchecked and disabled.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class _CtrlActionAddStop : CtrlAction
    {
        public _CtrlActionAddStop()
            : base()
        {
        }

        public _CtrlActionAddStop(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                NetForm item = NetworkAnalyst.NetworkAnalystManager.NetForms[Application.ActiveForm];
                // When no NetForm is found for the active form, the edit mode is left unchanged.
                if (item != null)
                {
                    item.EditAction = NetworkEditAction.AddPoint;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        public override CheckState Check()
        {
            CheckState result = System.Windows.Forms.CheckState.Unchecked;
            try
            {
                NetForm item = NetworkAnalyst.NetworkAnalystManager.NetForms[Application.ActiveForm];
                if (item != null && item.EditAction == NetworkEditAction.AddPoint)
                {
                    result = System.Windows.Forms.CheckState.Checked;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return result;
        }

        public override bool Enable()
        {
            // This stays false if the lookup throws, because the empty catch below swallows the
            // error without logging it.
            bool result = false;
            try
            {
                NetForm item = NetworkAnalyst.NetworkAnalystManager.NetForms[Application.ActiveForm];
                if (item != null
                    && item.ActiveNetLayer != null
                    && item.ActiveNetLayer.NetInstances != null && item.ActiveNetLayer.NetInstances.Count > 0)
                {
                    result = true;
                }
            }
            catch 
            {
            }
            return result;
        }
    }
}
