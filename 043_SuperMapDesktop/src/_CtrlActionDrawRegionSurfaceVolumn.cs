/*
 * Starts a surface volume measurement on the active map. Run finds the first visible layer whose
 * dataset is a grid and passes it, with the map control, to a new _SurfaceMeasure in Volumn mode,
 * then prints a drawing prompt. Enable uses the same layer search, so the command is enabled only
 * when the active form is a map holding such a layer. Check always reports unchecked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI.Controls;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDrawRegionSurfaceVolumn : CtrlAction
    {
        public _CtrlActionDrawRegionSurfaceVolumn()
            : base()
        {
        }

        public _CtrlActionDrawRegionSurfaceVolumn(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }


        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.功能统计量绘线距离);
                _SurfaceMeasure surfaceMeasure = new _SurfaceMeasure();
                // If the active form is not a map, frmMap is null and the next member access
                // throws; the catch below logs it.
                IFormMap frmMap = Application.ActiveForm as IFormMap;

                // Stays null when no visible grid layer exists, and is passed on as null in that
                // case.
                DatasetGrid dataset = null;
                List<Layer> layers = SuperMap.Desktop.CommonToolkit.MapWrap.GetLayers(frmMap.MapControl.Map);
                foreach (Layer layer in layers)
                {
                    // The first match in the order GetLayers returns wins. Hidden grid layers are
                    // skipped.
                    if (layer.Dataset is DatasetGrid && layer.IsVisible)
                    {
                        dataset = layer.Dataset as DatasetGrid;
                        break;
                    }
                }

                surfaceMeasure.BenginMeasure(frmMap.MapControl, _SurfaceMeasure._MeasureType.Volumn, dataset);
                Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_DrawRegion);
            }
            catch (Exception ex)
            {
                // Only the stack trace is written, not the exception message.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormMap frmMap = Application.ActiveForm as IFormMap;
                if (frmMap != null)
                {
                    List<Layer> layers = SuperMap.Desktop.CommonToolkit.MapWrap.GetLayers(frmMap.MapControl.Map);
                    foreach (Layer layer in layers)
                    {
                        if (layer.Dataset is DatasetGrid && layer.IsVisible)
                        {
                            enable = true;
                            break;
                        }
                    }
                }
            }
            catch
            {
                //Nothing
            }
            // Any exception during the search leaves this false, so the command is disabled.
            return enable;
        }

        public override CheckState Check()
        {
            CheckState state = CheckState.Unchecked;
            return state;
        }
    }
}
