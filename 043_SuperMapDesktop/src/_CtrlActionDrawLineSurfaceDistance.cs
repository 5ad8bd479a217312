/*
 * Starts a surface distance measurement on the active map, using the first visible grid layer it
 * finds. Run walks the layers returned by CommonToolkit.MapWrap.GetLayers, hands that grid to a
 * new _SurfaceMeasure, then prints a drawing prompt to the output window. Enable applies the same
 * visible-grid test, so the command is offered only when such a layer exists. Errors in Run are
 * written to output as stack traces.
 */
namespace SuperMap.Desktop
{
    using SuperMap.Data;
    using SuperMap.Mapping;
    using SuperMap.UI;
    using SuperMap.UI.Controls;
    using System;
    using System.Collections.Generic;

    internal class _CtrlActionDrawLineSurfaceDistance : CtrlAction
    {
        /// <summary>
        /// Result format text, filled from resources only by the constructor that takes a caller
        /// and form; the parameterless constructor leaves it null.
        /// </summary>
        protected string m_format;

        public _CtrlActionDrawLineSurfaceDistance()
        {
        }

        public _CtrlActionDrawLineSurfaceDistance(IBaseItem caller, IForm formClass) : base(caller, formClass)
        {
            this.m_format = Properties.SpatialAnalystResources.String_SurfaceDistanceResult;
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Analystlineofsight);
                _SurfaceMeasure measure = new _SurfaceMeasure();
                IFormMap activeForm = Application.ActiveForm as IFormMap;
                DatasetGrid datasetGridOfLayer = null;
                List<Layer> layers = CommonToolkit.MapWrap.GetLayers(((SuperMap.UI.MapControl)activeForm.MapControl).Map);
                // Takes the first match in GetLayers order; if no visible grid layer exists, the
                // grid stays null and is passed on as null.
                foreach (Layer layer in layers)
                {
                    if ((layer.Dataset is DatasetGrid) && layer.IsVisible)
                    {
                        datasetGridOfLayer = layer.Dataset as DatasetGrid;
                        break;
                    }
                }
                measure.BenginMeasure(activeForm.MapControl, _SurfaceMeasure._MeasureType.Distance, datasetGridOfLayer);
                Application.ActiveApplication.Output.Output(Properties.SpatialAnalystResources.String_DrawLine);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormMap activeForm = Application.ActiveForm as IFormMap;
                if (activeForm != null)
                {
                    List<Layer> layers = CommonToolkit.MapWrap.GetLayers(((SuperMap.UI.MapControl)activeForm.MapControl).Map);
                    foreach (Layer layer in layers)
                    {
                        if ((layer.Dataset is DatasetGrid) && layer.IsVisible)
                        {
                            enable = true;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
            // An exception during the scan is swallowed, and the result stays false unless a grid
            // was found before it.
            return enable;
        }
    }
}
