/*
 * Keeps a status bar label showing how many objects are selected across every layer of the active
 * map window. The constructor writes an initial count of zero. Each overridden event (tab change,
 * layer added or removed, activation and geometry selection change) calls ShowSelectedCount, which
 * sums the selection counts and rewrites the label. Chart layers are summed through their own
 * selection collection rather than the single Selection property.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    class _CtrlActionGeometryNumber : CtrlAction
    {
        public _CtrlActionGeometryNumber()
            : base()
        {
        }

        public _CtrlActionGeometryNumber(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            //==============================================
            //设置状态栏初始值
            string strText = string.Format(CoreResources.String_SelectionCount, 0);
            // Shows zero before any of the events below has fired.
            _Toolkit.SetLabelStatusBarText(this.Caller, strText);
            //==============================================
        }

        public override void Ribbon_SelectedTabChanged(object sender, FormControlEvents.TabEventArgs e)
        {
            ShowSelectedCount();
        }

        /// <summary>
        /// 图层列表发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public override void Layers_LayerAdded(object sender, LayerAddedEventArgs args)
        {
            ShowSelectedCount();
        }

        public override void Layers_LayerRemoved(object sender, LayerRemovedEventArgs args)
        {
            ShowSelectedCount();
        }

        public override void Activated(Object sender, System.EventArgs e)
        {
            ShowSelectedCount();
        }

        /// <summary>
        /// 选择对象改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void MapControl_GeometrySelectChanged(object sender, GeometrySelectChangedEventArgs e)
        {
            try
            {
                ShowSelectedCount();
            }
            catch
            {

            }
        }

        /// <summary>
        /// 获取图表图层的选择集数目
        /// </summary>
        /// <param name="layerChart"></param>
        /// <returns></returns>
        private int GetLayerChartSelectionCount(LayerChart layerChart)
        {
            // Chart layers can hold several selections, so their counts are added up: selections
            // of 3 and 4 objects give 7; if enumeration throws, the total gathered so far is
            // returned.
            int count = 0;
            try
            {
                foreach (SuperMap.Mapping.Selection selection in layerChart.Selections)
                {
                    count += selection.Count;
                }
            }
            catch
            {
            }

            return count;
        }

        /// <summary>
        /// 在状态栏显示选择集数目
        /// </summary>
        private void ShowSelectedCount()
        {
            try
            {
                // 如果活动窗体为地图窗体，则根据此地图中的图层目录的选择集中的对象数量来显示状态栏信息;
                // 如果活动窗体不是地图窗体，则状态栏不更新
                if (Application.ActiveForm is IFormMap)
                {
                    List<Layer> layerList = CommonToolkit.MapWrap.GetLayers(((IFormMap)Application.ActiveForm).MapControl.Map);
                    int selectionCount = 0;
                    // With no layers, or when the active form is not a map window, the label is
                    // not written and keeps its previous text.
                    if (layerList.Count > 0)
                    {
                        for (int i = 0, j = layerList.Count; i < j; i++)
                        {
                            Layer layer = layerList[i];
                            if (layer != null)
                            {
                                // 对图表图层的特殊处理
                                if (layer is LayerChart)
                                {
                                    selectionCount += GetLayerChartSelectionCount(layer as LayerChart);
                                }
                                else if (layer.Selection != null)
                                {
                                    // Layers with a null Selection contribute nothing to the
                                    // total.
                                    selectionCount += layer.Selection.Count;
                                }
                            }
                        }

                        // The total is formatted into the resource string, e.g. one chart layer
                        // with 7 selected plus a vector layer with 2 gives 9.
                        string strText = string.Format(CoreResources.String_SelectionCount, selectionCount);
                        _Toolkit.SetLabelStatusBarText(this.Caller, strText);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are reported to the application output as a stack trace instead of
                // propagating into the event source.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Run has no body; the label is driven entirely by the event overrides.
        /// </summary>
        public override void Run()
        {
        }
    }
}
