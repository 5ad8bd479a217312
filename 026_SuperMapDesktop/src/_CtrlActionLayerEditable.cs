/*
 * Drives the context-menu command that switches the active layers of a map window between editable
 * and not editable. Run flips editability, using the first active layer as the reference. Enable
 * allows the command only when some active layer is a writable, visible vector layer and no active
 * layer is a raster, group, dataset-less or unsupported thematic layer. Check summarizes how many
 * active layers are editable. All three read the active FormMap on each call.
 */
using System;
using System.Windows.Forms;
using SuperMap.Mapping;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 编辑图层是否可编辑控件操作类
    /// </summary>
    internal class _CtrlActionLayerEditable : CtrlAction
    {
        /// <summary>
        /// 可编辑按钮
        /// </summary>
        private _ContextMenuItem m_ctrlActionMenuItem;

        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionLayerEditable()
            : base()
        {  
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller">主调用对象</param>
        /// <param name="formClass">窗体</param>
        public _CtrlActionLayerEditable(IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 可编辑按钮
        /// </summary>
        internal _ContextMenuItem CtrlActionMenuItem 
        {
            set
            {
                m_ctrlActionMenuItem = value;
            }
        }

        /// <summary>
        /// 响应可编辑子菜单
        /// </summary>
        public override void Run()
        {
            try
            {
                // Usage is recorded before any state changes, so it is counted even if the toggle
                // then fails.
                Application.ActiveApplication.UserInfoManage.FunctionRun(SuperMap.Desktop.FunctionID.LayerEditable);
                FormMap formMap = Application.ActiveForm as FormMap;

                // The new value is the opposite of the first active layer's state. For example,
                // with layer A editable and layer B not, both end up not editable when multi-layer
                // editing is on. An empty active layer list throws here and is logged below.
                bool isEditable = !formMap.ActiveLayers[0].IsEditable;
                if (formMap.MapControl.IsMultiLayerEditEnabled)
                {
                    foreach (SuperMap.Mapping.Layer layer in formMap.ActiveLayers)
                    {
                        layer.IsEditable = isEditable;
                    }
                }
                else
                {
                    formMap.ActiveLayers[0].IsEditable = isEditable;
                }
                // When editing is turned on, the first active layer also becomes the map control's
                // active editable layer.
                if (isEditable)
                {
                    formMap.MapControl.ActiveEditableLayer = formMap.ActiveLayers[0];
                }
                formMap.MapControl.Invalidate();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, SuperMap.Desktop.FunctionID.LayerEditable);
            }
        }

        /// <summary>
        /// 控件是否可用
        /// </summary>
        /// <returns>true为可用，false为不可用</returns>
        public override bool Enable()
        {
            bool isEnable = false;
            try
            {
                FormMap formMap = Application.ActiveForm as FormMap;
                if (formMap != null)
                {
                    foreach (SuperMap.Mapping.Layer layer in formMap.ActiveLayers)
                    {
                        // The first pass looks for any layer that could be edited at all, and
                        // non-vector layers are skipped.
                        SuperMap.Data.DatasetVector datasetVector = layer.Dataset as SuperMap.Data.DatasetVector;
                        if (datasetVector != null)
                        {
                            // A writable, visible vector layer with a theme qualifies only if the
                            // theme is unique-value, range or custom. Any other theme moves on to
                            // the next layer without reaching the check below.
                            if (!layer.Dataset.IsReadOnly && layer.IsVisible && layer.Theme != null)
                            {
                                if ((layer.Theme as ThemeUnique) != null || (layer.Theme as ThemeRange) != null ||
                                    (layer.Theme as ThemeCustom) != null)
                                {
                                    isEnable = true;
                                    break;
                                }
                                continue;
                            }
                            // With a theme present, this line is reached only for read-only or
                            // hidden layers. In effect it accepts writable, visible vector layers
                            // that have no theme.
                            if (!layer.Dataset.IsReadOnly && layer.IsVisible && layer.Dataset as DatasetVector != null)
                            {
                                isEnable = true;
                                break;
                            }
                        }
                    }
                    // The second pass can only veto. One active layer with no dataset, with grid
                    // or image data, being a group layer, or carrying another theme type disables
                    // the command, even if the first pass found a candidate.
                    foreach (SuperMap.Mapping.Layer layer in formMap.ActiveLayers)
                    {
                        if (layer.Dataset == null)
                        {
                            isEnable = false;
                            break;
                        }
                        // Because && binds tighter than ||, a group layer disables the command
                        // whatever its dataset is.
                        if (layer.Dataset != null &&
                            (layer.Dataset.Type == DatasetType.Grid || layer.Dataset.Type == DatasetType.Image)
                            || layer is LayerGroup)
                        {
                            isEnable = false;
                            break;
                        }
                        if (layer.Dataset != null && layer.Theme != null &&
                            (layer.Theme.Type != ThemeType.Unique && layer.Theme.Type != ThemeType.Range && layer.Theme.Type != ThemeType.Custom))
                        {
                            isEnable = false;
                            break;
                        }
                    }
                }
            }
            catch
            { }

            return isEnable;
        }

        /// <summary>
        /// 返回单选组 check 状态
        /// </summary>
        /// <returns>返回check状态，注意可否多选。</returns>
        public override CheckState Check()
        {
            // A failure, for example when no map window is active, returns Unchecked.
            CheckState state = CheckState.Unchecked;
            try
            {
                FormMap formMap = Application.ActiveForm as FormMap;
                int countSelectable = 0;
                int countEnable = 0;
                foreach (SuperMap.Mapping.Layer layer in formMap.ActiveLayers)
                {
                    if (layer.IsEditable)
                    {
                        countSelectable++;
                    }
                    if (layer.Dataset != null && (layer.Dataset.Type == DatasetType.Grid || layer.Dataset.Type == DatasetType.Image)
                        || layer is LayerGroup)
                    {
                        // countEnable counts layers that block editing, using the grid, image,
                        // group and theme rules of Enable's second pass.
                        countEnable++;
                    }
                    if (layer.Dataset != null && layer.Theme != null &&
                        (layer.Theme.Type != ThemeType.Unique && layer.Theme.Type != ThemeType.Range && layer.Theme.Type != ThemeType.Custom))
                    {
                        countEnable++;
                    }
                }
                // All active layers editable gives Checked, some gives Indeterminate, and none
                // stays Unchecked. An empty list gives 0 == 0 and so Checked.
                if (countSelectable == formMap.ActiveLayers.Length)
                {
                    state = CheckState.Checked;
                }
                else if (countSelectable > 0)
                {
                    state = CheckState.Indeterminate;
                }
                // Any blocking layer overrides the result above and forces Unchecked.
                if (countEnable > 0)
                {
                    state = CheckState.Unchecked;
                }
            }
            catch
            {
            }
            return state;
        }
    }
}
