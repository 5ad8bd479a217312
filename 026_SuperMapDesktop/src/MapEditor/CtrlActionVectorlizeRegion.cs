/*
 * Switches a map window into and out of raster vectorization mode and keeps that mode in step with
 * the map's layers. Run toggles the map control's action between Vectorize and Pan, and shows a
 * settings dialog before entering Vectorize. Three layer-event handlers return to Pan when
 * vectorizing can no longer go on: an editable region or CAD layer is removed, no such layer is
 * left, or the setting's raster layer is hidden. Enable, Check and the handlers share
 * IsLayerEditable as the test for an editable Region or CAD layer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Data;
using Action = SuperMap.UI.Action;

namespace SuperMap.Desktop.MapEditor
{
    /// <summary>
    ///矢量化区域操作类
    /// </summary>
    internal class CtrlActionVectorlizeRegion : CtrlAction
    {
        public CtrlActionVectorlizeRegion()
            : base()
        { }

        public CtrlActionVectorlizeRegion(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }
        
        /// <summary>
        /// Acts as a toggle. When the map is not vectorizing, the settings dialog is shown, and
        /// only an OK result switches to Vectorize, so Cancel leaves the action as it was. When the
        /// map is already vectorizing, a second run returns it to Pan.
        /// </summary>
        public override void Run()
        {
            try
            {
                //注册功能ID
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.vectorlizeregion);

                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap.MapControl.Action != Action.Vectorize)
                {
                    FormVectorlizeSetting vectorlizeSetting = new FormVectorlizeSetting();
                    vectorlizeSetting.FormMap = Application.ActiveForm as IFormMap;
                    if (vectorlizeSetting.ShowDialog() == DialogResult.OK)
                    {
                        formMap.MapControl.Action = Action.Vectorize;
                    }
                    // The dialog is disposed whether it closed with OK or not.
                    vectorlizeSetting.Dispose();
                }
                else
                {
                    formMap.MapControl.Action = Action.Pan;
                } 
            }
            catch (System.Exception ex)
            {
                // Any exception, including one from a null map form, is logged under the
                // vectorize-region function ID and does not reach the caller.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.vectorlizeregion);
            }
        }

        /// <summary>
        /// 判断图层是否允许进行矢量化编辑
        /// </summary>
        /// <param name="layer"></param>
        /// <returns></returns>
        private bool IsLayerEditable(Layer layer)
        {
            // Starts false, so a null layer, a layer without a dataset, a layer that is not
            // editable, any dataset type other than Region or CAD, or an exception all give false.
            bool isLayerEditable = false;
            try
            {
                if (layer != null && layer.IsEditable && layer.Dataset != null)
                {
                    if (layer.Dataset.Type == DatasetType.Region || layer.Dataset.Type == DatasetType.CAD)
                    {
                        isLayerEditable = true;
                    }
                }
            }
            catch(Exception ex)
            {
                // Only the stack trace is logged, and the method still returns false.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return isLayerEditable;
        }

        /// <summary>
        /// 当移除图层时，如果当前是矢量化状态，且移除的图层是可编辑的面或CAD图层，改状态为Pan
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public override void Layers_LayerRemoving(object sender, LayerRemovingEventArgs args)
        {
            try
            {
                // Only the layer passed in args is tested. Its removal forces Pan when it is an
                // editable Region or CAD layer, even if other such layers remain in the map.
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap != null && formMap.MapControl.Action == Action.Vectorize)
                {
                    if (IsLayerEditable(args.Layer))
                    {
                        formMap.MapControl.Action = Action.Pan;
                    }
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 当改变图层可编辑性时，如果矢量化状态，且矢量化设置中的图层不可编辑，改状态为Pan
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public override void Layers_LayerEditableChanged(object sender, LayerEditableChangedEventArgs args)
        {
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                // Nothing happens unless the map is vectorizing. A missing vectorization setting
                // or raster layer means there is nothing to vectorize, so the action goes back to
                // Pan.
                if (formMap.MapControl.Action == Action.Vectorize)
                {
                    //当前的图层不可编辑/地图中不含有其他可编辑的图层
                    if (formMap.MapControl.VectorizationSetting == null || formMap.MapControl.VectorizationSetting.RasterLayer == null)
                    {
                        formMap.MapControl.Action = Action.Pan;
                    }
                    else
                    {
                        // The flag is overwritten on each pass, but the loop breaks on the first
                        // true, so it ends true if any layer qualifies and false for an empty
                        // list. For example, with layers [raster, line, editable region] the third
                        // layer sets it true and the loop stops.
                        bool isMapHasLayer = false;
                        List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                        foreach (Layer layer in layers)
                        {
                            isMapHasLayer = IsLayerEditable(layer);
                            if (isMapHasLayer)
                            {
                                break;
                            }
                        }
                        //地图中不含有其他可编辑的图层
                        if (!isMapHasLayer)
                        {
                            formMap.MapControl.Action = Action.Pan;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 当改变矢量化设置中的图层的可视性时，如果矢量化状态，且矢量化设置中的矢量层不可见，改状态为Pan
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public override void Layers_LayerVisibleChanged(object sender, LayerVisibleChangedEventArgs args)
        {
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap.MapControl.Action == Action.Vectorize)
                {
                    if (formMap.MapControl.VectorizationSetting == null || formMap.MapControl.VectorizationSetting.RasterLayer == null)
                    {
                        formMap.MapControl.Action = Action.Pan;
                    }
                    else
                    {
                        // Only hiding the setting's raster layer ends vectorizing. Hiding any
                        // other layer, or showing the raster layer, leaves the action unchanged.
                        if (args.Layer == formMap.MapControl.VectorizationSetting.RasterLayer && !args.IsVisible)
                        {
                            formMap.MapControl.Action = Action.Pan;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Enabled only when both scans succeed: at least one layer's dataset is an image or grid,
        /// and at least one layer is an editable Region or CAD layer. For example, a map with a
        /// grid layer and a read-only region layer stays disabled. A swallowed exception, such as
        /// one caused by a missing map form, also leaves it disabled.
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                foreach (Layer layer in layers)
                {
                    if (layer.Dataset is DatasetImage || layer.Dataset is DatasetGrid)
                    {
                        enable = true;
                        break;
                    }
                }
                //判断当前地图的图层当中有没有可编辑的面数据集或者CAD数据集
                if (enable)
                {
                    // Reset so that the second scan alone decides the result.
                    enable = false;
                    foreach (Layer layer in layers)
                    {
                        if (IsLayerEditable(layer))
                        {
                            enable = true;
                            break;
                        }
                    }
                }
            }
            catch
            { }

            return enable;
        }

        /// <summary>
        /// Shown as checked exactly while the map control's action is Vectorize. An exception
        /// leaves it unchecked.
        /// </summary>
        public override CheckState Check()
        {
            CheckState state = CheckState.Unchecked; ;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                state = formMap.MapControl.Action == Action.Vectorize ? CheckState.Checked : CheckState.Unchecked;
            }
            catch
            { }
            return state;
        }
    }
}
