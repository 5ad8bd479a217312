/*
 * Toggles the selectable flag of the active map form's active layers, and reports when that toggle
 * is enabled and how it shows as checked. Run gives every active layer the opposite of the first
 * layer's current flag, so a mixed selection ends uniform. Enable needs at least one suitable
 * layer and no layer of a rejected kind. Check counts selectable layers, but forces Unchecked when
 * any grid, image or group layer, or a layer themed other than unique, range or custom, is active.
 * Exceptions in Enable and Check are swallowed and leave their default result.
 */
using SuperMap.Mapping;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionLayerSelectable : CtrlAction
    {
        public _CtrlActionLayerSelectable() : base()
        { }

        public _CtrlActionLayerSelectable(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        public override void Run()
        {
            try
            {
                // 1. 事件记录日志
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayerSelectable);
                // 2. 执行命令
                FormMap formMap = Application.ActiveForm as FormMap;
                // The new value comes from the first active layer only: if it is selectable, all
                // become unselectable, otherwise all become selectable. An empty ActiveLayers or a
                // non-map active form throws here and is logged, and no layer changes.
                bool isSelectable = !formMap.ActiveLayers[0].IsSelectable;
                foreach (Layer layer in formMap.ActiveLayers)
                {
                    layer.IsSelectable = isSelectable;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayerSelectable);
            }
        }

        public override bool Enable()
        {
            bool enbled = false;
            try
            {
                // 1.1 准备参数
                FormMap formMap = Application.ActiveForm as FormMap;
                // 1.2 执行具体的操作
                if (null != formMap)
                {
                    // First pass, stopping at the first match: finds any layer that can take the
                    // toggle. That is a visible layer with a unique, range or custom theme, a
                    // visible layer with a vector dataset, or a chart layer.
                    foreach (Layer layer in formMap.ActiveLayers)
                    {
                        if (layer.IsVisible && null != layer.Theme)
                        {
                            // point, line, region, chart, unique, range, custom
                            if (((layer.Theme as ThemeUnique) == null) && ((layer.Theme as ThemeRange) == null) && ((layer.Theme as ThemeCustom) == null))
                            {
                                // A visible layer with any other theme is skipped outright; the
                                // vector-dataset branch is not tried for it.
                                continue;
                            }
                            enbled = true;
                            break;
                        }
                        else if (layer.IsVisible && layer.Dataset as SuperMap.Data.DatasetVector != null)
                        {
                            enbled = true;
                            break;
                        }
                        else if (layer as LayerChart != null)
                        {
                            enbled = true;
                            break;
                        }
                    }

                    // Second pass vetoes, whatever the first found: a layer with no dataset that
                    // is not a chart layer, a grid or image layer, a group layer, or a layer with
                    // a dataset and a theme other than unique, range or custom turns the result
                    // off.
                    foreach (Layer layer in formMap.ActiveLayers)
                    {
                        if (layer.Dataset == null && layer as LayerChart == null)
                        {
                            enbled = false;
                            break;
                        }
                        else if (layer.Dataset != null && (layer.Dataset.Type == SuperMap.Data.DatasetType.Grid || layer.Dataset.Type == SuperMap.Data.DatasetType.Image)
                            || layer as LayerGroup != null)
                        {
                            enbled = false;
                            break;
                        }
                        else if (layer.Dataset != null && layer.Theme != null)
                        {
                            // point, line, region unique,range, custom
                            if ((layer.Theme.Type != ThemeType.Unique) && (layer.Theme.Type != ThemeType.Range) && (layer.Theme.Type != ThemeType.Custom))
                            {
                                enbled = false;
                                break;
                            }
                        }
                    }
                }
            }
            catch
            { }
            return enbled;
        }

        public override CheckState Check()
        {
             // A non-map active form throws inside the try and leaves Unchecked.
             CheckState checkState = CheckState.Unchecked;

            // 1. 判断 ...
            try
            {
                // 1.1 准备参数
                FormMap formMap = Application.ActiveForm as FormMap;
                // count tallies selectable layers; countOther tallies grid, image and group layers
                // and layers with a dataset themed other than unique, range or custom.
                int count = 0;
                int countOther = 0;
                // 1.2 执行具体的操作
                foreach (Layer layer in formMap.ActiveLayers)
                {
                    // point, line, region, chart, unique, range, custom
                    if (layer.IsSelectable)
                    {
                        count++;
                    }
                    if (layer.Dataset != null && (layer.Dataset.Type == SuperMap.Data.DatasetType.Grid || layer.Dataset.Type == SuperMap.Data.DatasetType.Image)
                             || layer as LayerGroup != null)
                    {
                        countOther++;
                    }
                    else if (layer.Dataset != null && layer.Theme != null)
                    {
                        // point, line, region unique,range, custom
                        if ((layer.Theme.Type != ThemeType.Unique) && (layer.Theme.Type != ThemeType.Range) && (layer.Theme.Type != ThemeType.Custom))
                        {
                            countOther++;
                        }
                    }
                }

                // Example: with 3 active layers, 3 selectable gives Checked, 1 gives Indeterminate
                // and 0 stays Unchecked. With no active layers, 0 equals Length, so the result is
                // Checked.
                if (count == formMap.ActiveLayers.Length)
                {
                    checkState = CheckState.Checked;
                }
                else if (count > 0)
                {
                    checkState = CheckState.Indeterminate;
                }

                // One layer of a rejected kind overrides the tally and forces Unchecked.
                if (countOther > 0)
                {
                    checkState = CheckState.Unchecked;
                }
            }
            catch
            { }

            // 2. 返回当前的状态
            return checkState;
        }
    }
}
