/*
 * Toolbar action that starts an interactive area measurement on the active map, using the first
 * visible grid layer found. Enable offers the command only when the active form is a map with a
 * visible grid layer. Run looks up that layer again and passes it, together with the map control,
 * to a new _SurfaceMeasure.
 */
using System;
using System.Collections.Generic;
using SuperMap.Desktop;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using System.Windows.Forms;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 绘制多边形按钮
    /// </summary>
    class _CtrlActionDrawRegionSurfaceArea : CtrlAction
    {
        #region 构造函数
        public _CtrlActionDrawRegionSurfaceArea()
        {
        }
        public _CtrlActionDrawRegionSurfaceArea(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }
        #endregion
        /// <summary>
        /// Run expects the active form to be a map form, which is the condition Enable requires
        /// before the command is offered.
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DrawRegion);

                _SurfaceMeasure measure = new _SurfaceMeasure();
                IFormMap formMap = Application.ActiveForm as IFormMap;
                DatasetGrid datasetGrid = null;
                List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                // Layers are scanned in the order GetLayers returns them, and the first visible
                // grid wins; if none qualifies, datasetGrid stays null and is passed on as null.
                foreach (Layer layer in layers)
                {
                    if (layer.Dataset is DatasetGrid&&layer.IsVisible)
                    {
                        datasetGrid = layer.Dataset as DatasetGrid;
                        break;
                    }
                }
                measure.BenginMeasure(formMap.MapControl, _SurfaceMeasure._MeasureType.Area, datasetGrid);
                Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.SpatialAnalystResources.String_DrawRegion);
            }
            catch (Exception ex)
            {
                // Any failure is written to the output window as a stack trace only, so Run never
                // throws to its caller.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap != null)
                {
                    List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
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
            }
            // An exception while inspecting the map is swallowed and leaves enable false, which
            // disables the command.
            return enable;
        }
        public override System.Windows.Forms.CheckState Check()
        {
            // The command never shows a pressed state; Check always reports unchecked.
            CheckState state = CheckState.Unchecked;
            return state;
        }
    }
}
