/*
 * Command action whose Run does nothing. Enable reports whether the active form maps, through
 * NetworkAnalystManager.NetForms, to a NetForm with a 2D or 3D network layer that has its Layer
 * set.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionInstances : SuperMap.Desktop.CtrlAction
    {
        public _CtrlActionInstances()
        {
        }

        public _CtrlActionInstances(IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
        }
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                if (Application.ActiveForm != null)
                {
                    NetForm netForm = SuperMap.Desktop.NetworkAnalyst.NetworkAnalystManager.NetForms[Application.ActiveForm];
                    if (netForm != null)
                    {
                        // && binds tighter than ||, so this reads as either the 2D layer with its
                        // Layer set or the 3D layer with its Layer set.
                        if (netForm.ActiveNetLayer != null && netForm.ActiveNetLayer.Layer != null || netForm.ActiveNetLayer3D != null && netForm.ActiveNetLayer3D.Layer != null)
                        {
                            enable = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception during the lookup disables the command instead of propagating.
                enable = false;
            }

            return enable;
        }
    }
}
