/*
 * Switches the active map between vertex editing and panning. Run toggles the map control's action
 * between VertexAdjust and Pan and redraws, and Check shows the button checked while VertexAdjust
 * is active. Enable allows the command only when exactly one editable non-point layer has exactly
 * one selected object.
 */
using System;
using System.Collections.Generic;
using SuperMap.UI;
using SuperMap.Mapping;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 点修改
    /// </summary>
    class _CtrlActionVertexAdjust : CtrlAction
    {
        public _CtrlActionVertexAdjust(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap.MapControl.Action == SuperMap.UI.Action.VertexAdjust)
                {
                    // 归还当前action
                    formMap.MapControl.Action = SuperMap.UI.Action.Pan;
                }
                else
                {
                    // From any other action, the map enters VertexAdjust; the refresh redraws the
                    // map after the switch.
                    formMap.MapControl.Action = SuperMap.UI.Action.VertexAdjust;
                }
                formMap.MapControl.Map.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool bRet = false;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                List<Layer> layers = CommonToolkit.MapWrap.GetLayers((formMap.MapControl as MapControl).Map);
                foreach (Layer layer in layers)
                {
                    if (!layer.IsEditable)
                    {
                        continue;
                    }
                    // Point layers and layers with zero or several selected objects do not count
                    // toward the result.
                    if (layer.Selection.Count == 1 && layer.Dataset.Type != SuperMap.Data.DatasetType.Point)
                    {
                        // A second qualifying layer cancels the result: one object selected in
                        // each of two line layers gives false, while one object in a single region
                        // layer gives true.
                        if (bRet == true)
                        {
                            bRet = false;
                            break;
                        }
                        bRet = true;

                    }

                }
            }
            catch
            {
            }
            return bRet;
        }

        public override CheckState Check()
        {
            CheckState cs = CheckState.Unchecked;

            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap.MapControl.Action == SuperMap.UI.Action.VertexAdjust)
                {
                    cs = CheckState.Checked;
                }
            }
            catch
            {

            }

            return cs;
        }
    }
}
