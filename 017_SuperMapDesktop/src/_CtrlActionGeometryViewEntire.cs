/*
 * Map command that calls GeometryViewEntire on the active map window, enabled only while at least
 * one layer of the active map has selected objects.
 */
using System;
using System.Collections.Generic;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    class _CtrlActionGeometryViewEntire : CtrlAction
    {
        public _CtrlActionGeometryViewEntire()
        {
        }

        public override void Run()
        {
            try
            {
                // If the active form is not a FormMap, frmMap is null and the next call throws;
                // the catch below reports it.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapSelectionGeometryViewEntire_Run);
                FormMap frmMap = Application.ActiveForm as FormMap;
                frmMap.GeometryViewEntire();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.MapSelectionGeometryViewEntire_Run);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // A non-map active form makes this cast throw, and a null form fails on
                // MapControl; both are swallowed and leave enable false.
                IFormMap frmMap = (IFormMap)Application.ActiveForm;
                List<Layer> layers = CommonToolkit.MapWrap.GetLayers(frmMap.MapControl.Map);
                // The loop has no break, so every layer is checked, but one selected object in any
                // layer is enough to enable the command.
                foreach (Layer layer in layers)
                {
                    if (layer.Selection != null && layer.Selection.Count > 0)
                    {
                        enable = true;
                    }
                }
            }
            catch
            { }
            return enable;
        }

        public override System.Windows.Forms.CheckState Check()
        {
            return System.Windows.Forms.CheckState.Unchecked;
        }

    }
}
