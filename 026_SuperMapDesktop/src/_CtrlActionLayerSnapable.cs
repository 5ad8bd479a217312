/*
 * Toggles whether the active layers of a map window can be snapped to, and supplies the command's
 * enabled and check state. Run sets every active layer to the opposite of the first active layer's
 * snapping state. Enable needs a visible vector layer, or a visible layer with a unique, range or
 * custom theme. It also rejects the command if any active layer lacks a dataset, is image, grid or
 * group, or has another theme type. Check reports checked, indeterminate or unchecked from how
 * many active layers are snapable, and the same excluded layers force unchecked.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 图层可捕捉Action
    /// </summary>
    internal class _CtrlActionLayerSnapable : CtrlAction
    {
        public _CtrlActionLayerSnapable()
        {

        }
        
        public _CtrlActionLayerSnapable(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayerSnapable);
                FormMap activeMapForm = Application.ActiveForm as FormMap;

                // The first active layer decides the new value for all of them. Example: if the
                // first layer is snapable and the second is not, both become non-snapable. With no
                // active layers, the index throws and the catch reports it.
                bool isSenpable = !activeMapForm.ActiveLayers[0].IsSnapable;
                foreach (Layer layer in activeMapForm.ActiveLayers)
                {
                    layer.IsSnapable = isSenpable;
                }

                activeMapForm.MapControl.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayerSnapable);
            }
        }

        public override bool Enable()
        {
            bool isEnabled = false;

            try
            {
                FormMap currentMap = Application.ActiveForm as FormMap;
                if (currentMap != null)
                {
                    foreach (Layer layer in currentMap.ActiveLayers)
                    {
                        // 有一个可见的矢量图层或专题图层
                        if (layer.IsVisible && layer.Theme != null && ((layer.Theme is ThemeUnique) || (layer.Theme is ThemeRange) || (layer.Theme is ThemeCustom)))
                        {
                            isEnabled = true;
                            break;
                        }
                        else if (layer.IsVisible && layer.Theme == null && layer.Dataset is DatasetVector)
                        {
                            isEnabled = true;
                            break;
                        }
                    }

                    // The first loop can only turn the command on, and this loop can only turn it
                    // off. One excluded layer therefore disables the command even when another
                    // layer qualified.
                    foreach (Layer layer in currentMap.ActiveLayers)
                    {
                        if (layer.Dataset == null)
                        {
                            isEnabled = false;
                            break;
                        }
                        if (layer.Dataset == null || ((layer.Dataset.Type == DatasetType.Image || layer.Dataset.Type == DatasetType.Grid) || layer is LayerGroup))
                        {
                            isEnabled = false;
                            break;
                        }

                        if (layer.Dataset != null && layer.Theme != null && layer.Theme.Type != ThemeType.Unique && layer.Theme.Type != ThemeType.Range && layer.Theme.Type != ThemeType.Custom)
                        {
                            isEnabled = false;
                            break;
                        }
                    }
                }
            }
            catch
            { }

            // An exception keeps whatever value isEnabled held when it was thrown, so a null map
            // form returns false.
            return isEnabled;
        }

        public override CheckState Check()
        {
            CheckState checkState = CheckState.Unchecked;

            try
            {
                FormMap formMap = Application.ActiveForm as FormMap;

                int checkStateCount = 0;
                int uncheckCount = 0;
                // A single layer can add to uncheckCount twice, but only whether the count is
                // above zero matters.
                foreach (Layer layer in formMap.ActiveLayers)
                {
                    if (layer.IsSnapable)
                    {
                        checkStateCount++;
                    }
                    
                    if ((layer.Dataset != null && (layer.Dataset.Type == DatasetType.Image || layer.Dataset.Type == DatasetType.Grid)) || layer is LayerGroup)
                    {
                        uncheckCount++;
                    }

                    if (layer.Dataset != null && (layer.Theme != null && layer.Theme.Type != ThemeType.Unique && layer.Theme.Type != ThemeType.Range && layer.Theme.Type != ThemeType.Custom))
                    {
                        uncheckCount++;
                    }
                }

                // Example: three active layers, two snapable and none excluded, give
                // Indeterminate. With no active layers both counts are zero, and this comparison
                // yields Checked.
                if (checkStateCount == formMap.ActiveLayers.Length)
                {
                    checkState = CheckState.Checked;
                }
                else if (checkStateCount > 0)
                {
                    checkState = CheckState.Indeterminate;
                }

                if (uncheckCount > 0)
                {
                    checkState = CheckState.Unchecked;
                }
            }
            catch
            { }

            // Unchecked is also returned when an exception stops the count, such as a null map
            // form.
            return checkState;
        }
    }
}
