/*
 * Toggles multi-layer editing on the active map's control, and records the run and success under
 * the edit-setting function ID. Turning it off leaves the first of the previously editable layers
 * editable. Check reflects the control's flag.
 */
using System;
using System.Windows.Forms;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Desktop.Properties;


namespace SuperMap.Desktop
{
    internal class _CtrlActionMultiSelect : CtrlAction
    {
        public _CtrlActionMultiSelect()
        {
        }

        public _CtrlActionMultiSelect(IBaseItem caller, IForm formClass)
            :base(caller,formClass)
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.EditSetting);

                IFormMap map = Application.ActiveForm as IFormMap;

                if (map.MapControl.IsMultiLayerEditEnabled)
                {
                    // The editable layers are read before the flag is cleared, so that the first
                    // one can be made editable again afterwards; if there are none, no layer is
                    // set.
                    Layer[] editLayers = map.MapControl.GetEditableLayers();
                    map.MapControl.IsMultiLayerEditEnabled = false;

                    if (editLayers.Length > 0)
                    {
                        editLayers[0].IsEditable = true;
                    }
                }
                else
                {
                    map.MapControl.IsMultiLayerEditEnabled = true;
                }

                (map as FormMap).Refresh();
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.EditSetting);

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception,  FunctionID.EditSetting);
            }
        }

        public override bool Enable()
        {
            // Enabled whenever any form is active, although Run and Check rely on it being a map
            // form.
            return !(Application.ActiveForm == null);
        }

        public override CheckState Check()
        {
            CheckState state = CheckState.Unchecked;

            try
            {
                IFormMap map = Application.ActiveForm as IFormMap;

                // If the active form is not a map, this access throws, and the swallowed exception
                // leaves the state Unchecked.
                if (map.MapControl.IsMultiLayerEditEnabled)
                {
                    state = CheckState.Checked;
                }
            }
            catch
            {
            }

            return state;
        }

    }
}
