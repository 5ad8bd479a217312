/*
 * Enables the layer-shadow command only when the active scene form has at least one selected layer
 * that is visible and that the realspace toolkit reports as able to show shadows. With no scene
 * form, or no such layer, it stays disabled.
 */
using System;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class _CtrlActionLayer3DManagerShadowEnabled : CtrlAction
    {
        public _CtrlActionLayer3DManagerShadowEnabled(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override bool Enable()
        {
            bool enable = false;

            try
            {
                IFormScene formScene = Application.ActiveForm as IFormScene;

                if (formScene != null && formScene.ActiveLayer3Ds != null)
                {
                    foreach (Layer3D layer3d in formScene.ActiveLayer3Ds)
                    {
                        // The loop stops at the first qualifying layer, and hidden layers never
                        // count.
                        if (layer3d.IsVisible && _RealspaceToolkit.IsLayer3DSurpportShadow(layer3d))
                        {
                            enable = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return enable;
        }
    }
}
