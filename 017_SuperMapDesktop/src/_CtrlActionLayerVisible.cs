/*
 * Toggles visibility for every active layer of the map form as one switch, and reports their
 * combined visibility for the button state. Enable allows it when at least one layer is active and
 * each has a dataset, with groups and chart layers excepted. Run picks the new state from the
 * first active layer and applies it to all. It clears selections on the layers it hides, then
 * refreshes the map.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 功能说明：
    ///    该控件用于实现设置当前工作空间中某个数据集可见，或设置地图中图层不可见。类似于图层管理器中图层可见按钮。
    ///    如果要设置某个图层可见或不可见，则该图层必须是可用的。
    /// 
    /// 操作说明:
    ///    用户先通过用鼠标左键选中地图或场景或布局（工具用法说明）中某个图层，选中效果为黄色框线包围该图层，单击设置当前数据集可见按钮，
    /// 则该图层变为可见状态。
    ///    如果用户选中了当前数据源中的多个数据集，可以直接单击该按钮，实现所有数据均变为可见状态。
    /// </summary>
    internal class _CtrlActionLayerVisible : CtrlAction
    {
        public _CtrlActionLayerVisible()
        {
        }

        public _CtrlActionLayerVisible(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            
        }

        public override void Run()
        {
                   
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Visible);
                FormMap formMap = Application.ActiveForm as FormMap;
                // The first layer decides: if it is visible, all layers become hidden, so a mixed
                // selection of visible and hidden layers ends up uniform.
                bool isVisible = !formMap.ActiveLayers[0].IsVisible;
                foreach (var layer in formMap.ActiveLayers)
                {
                    layer.IsVisible = isVisible;
                    // Only layers being turned off lose their selection; turning layers on leaves
                    // their selections untouched.
                    if (!layer.IsVisible && layer.Selection != null)
                    {
                        layer.Selection.Clear();
                    }
                }
                formMap.MapControl.Map.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex,InfoType.Exception,FunctionID.Visible);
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
                    enable = true;
                    foreach (Layer layer in formMap.ActiveLayers)
                    {
                        //data为null的不可操作 但LayerGroup、LayerChart除外
                        if(layer.Dataset == null && !(layer is LayerGroup) && !(layer is LayerChart))
                        {
                            enable = false;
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

        public override CheckState Check()
        {
            // Stays Unchecked when no layer is visible, or when the active form is not a FormMap
            // and the null cast makes the loop below throw.
            CheckState checkState = CheckState.Unchecked;
            try
            {
                FormMap formMap = Application.ActiveForm as FormMap;
                int visibleCount = 0;
                foreach (Layer layer in formMap.ActiveLayers)
                {
                    if (layer.IsVisible)
                    {
                        ++visibleCount;
                    }
                }
                // All visible gives Checked and some visible gives Indeterminate; for example, 2
                // of 3 visible gives Indeterminate. With no active layers, 0 equals 0 and the
                // state is Checked.
                if (visibleCount == formMap.ActiveLayers.Length)
                {
                    checkState = CheckState.Checked;
                }
                else
                {
                    if (visibleCount > 0)
                    {
                        checkState = CheckState.Indeterminate;
                    }
                }
            }
            catch
            {
            }
            return checkState;
        }
    }
}
