/*
 * Map command that toggles whether the selection of the first active layer in the active map
 * window is drawn with the default selection style. Only that first layer is read or changed, even
 * when several layers are active. Enable offers the command only for a non-group layer whose
 * dataset is a point, line, region, LineM, network or CAD dataset. Check mirrors the layer's
 * current flag.
 */
using System;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    class _CtrlActionSelectionUseDefaultStyle : CtrlAction
    {
        public _CtrlActionSelectionUseDefaultStyle()
        {
        }

        public _CtrlActionSelectionUseDefaultStyle(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                Layer layer = formMap.ActiveLayers[0];
                // Flipping the flag and then redrawing the map shows the selection in its new
                // style at once.
                layer.Selection.IsDefaultStyleEnabled = !layer.Selection.IsDefaultStyleEnabled;
                formMap.MapControl.Map.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap.ActiveLayers.Length > 0)
                {
                    Layer layer = formMap.ActiveLayers[0];
                    // The group test comes before Dataset is read for the type check.
                    if (layer is LayerGroup)
                    {
                        enable = false;
                    }
                    else if (layer.Dataset.Type == DatasetType.Point || layer.Dataset.Type == DatasetType.Line || layer.Dataset.Type == DatasetType.Region
                        || layer.Dataset.Type == DatasetType.LineM || layer.Dataset.Type == DatasetType.Network || layer.Dataset.Type == DatasetType.CAD)
                    {
                        enable = true;
                    }
                    else
                    {
                        enable = false;
                    }
                }
            }
            catch
            { }
            // With no active layers, or when reading the layer throws, enable stays false.
            return enable;
        }
        public override System.Windows.Forms.CheckState Check()
        {
            System.Windows.Forms.CheckState checkState = System.Windows.Forms.CheckState.Unchecked;

            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                Layer layer = formMap.ActiveLayers[0];
                // The item shows checked while the selection uses the default style.
                if (layer.Selection.IsDefaultStyleEnabled)
                {
                    checkState = System.Windows.Forms.CheckState.Checked;
                }
                else
                {
                    checkState = System.Windows.Forms.CheckState.Unchecked;
                }
            }
            catch
            {

            }
            // If the active form is not a map window or has no active layer, the exception is
            // swallowed and the item shows unchecked.
            return checkState;
        }
    }
}
