/*
 * Acts on the selections of the active map form's layers. Enable is true only when the active form
 * is a map form and at least one active layer has a selection holding one or more objects; any
 * exception leaves it false. Run walks the active layers and then refreshes the map control. Its
 * errors are written to output as stack traces.
 */
using System;
using SuperMap.UI;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;


namespace SuperMap.Desktop 
{
    internal class _CtrlActionMapSelectReverse : CtrlAction
    {
        public _CtrlActionMapSelectReverse()
        {

        }

        public _CtrlActionMapSelectReverse(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }
        public override void Run()
        {
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap != null && formMap.ActiveLayers.Length > 0)
                {
                    foreach (Layer layer in formMap.ActiveLayers)
                    {
                        if (layer.Selection != null)
                        {
                            var count = layer.Selection.Count;
                        }
                    }
                    formMap.MapControl.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap != null && formMap.ActiveLayers.Length > 0)
                {
                    foreach (Layer layer in formMap.ActiveLayers)
                    {
                        // The loop stops at the first layer with a non-empty selection, since one
                        // such layer is enough to enable the action.
                        if (layer.Selection != null && layer.Selection.Count > 0)
                        {
                            enable = true;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }

            return enable;
        }
    }
}
