/*
 * A menu action that opens the chart display settings dialog for the current map window. It
 * enables itself only when that map holds at least one visible chart layer. Run logs its use and
 * any exception under the same numeric function id, and Enable walks the map's layers to decide
 * whether the action is available.
 */
using System;
using System.Collections.Generic;

namespace SuperMap.Desktop
{
    internal class _CtrlActionChartDisplaySetting : CtrlAction
    {
        public _CtrlActionChartDisplaySetting()
        { 
            
        }

        public _CtrlActionChartDisplaySetting(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { 

        }

        public override void Run()
        {
            try
            {
                // The run is recorded before any check, so it is logged even when no map window is
                // open.
                Application.ActiveApplication.UserInfoManage.FunctionRun((FunctionID)602882);
                FormMap activeMapForm = _PluginMapView.CurrentFormMap;
                // Without an active map form the action does nothing.
                if (activeMapForm != null)
                {
                    _FormChartDisplaySetting formChartDisplaySetting = new _FormChartDisplaySetting();
                    // The dialog is modal, so Run returns only after it closes.
                    formChartDisplaySetting.ShowDialog();
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, (FunctionID)602882);
            }
        }

        public override bool Enable()
        {
            bool result = true;
            try
            {
                bool hasChartVisible = false;
                FormMap activeMapForm = _PluginMapView.CurrentFormMap;
                // A map without any chart layer is rejected here, and the loop below also requires
                // one chart layer to be visible.
                if (activeMapForm == null|| activeMapForm.MapControl == null
                   || activeMapForm.MapControl.Map == null || !activeMapForm.MapControl.Map.ContainLayerChart())
                {
                    result = false;
                }
                if (result)
                {
                    List<SuperMap.Mapping.Layer> allLayers = CommonToolkit.MapWrap.GetLayers(_PluginMapView.CurrentFormMap.MapControl.Map);
                    // The loop stops at the first visible chart layer. Layers of other types fail
                    // the cast and are skipped.
                    foreach (SuperMap.Mapping.Layer layer in allLayers)
                    {
                        SuperMap.Mapping.LayerChart layerChart = layer as SuperMap.Mapping.LayerChart;
                        if (layerChart != null && layerChart.IsVisible)
                        {
                            hasChartVisible = true;
                            break;
                        }
                    }
                    if (!hasChartVisible)
                    {
                        result = false;
                    }
                }
            }
            catch (System.Exception)
            { 
            
            }
            // Exceptions in the checks are swallowed, so result keeps the value it held when the
            // throw happened.
            return result;
        }
    }
}
