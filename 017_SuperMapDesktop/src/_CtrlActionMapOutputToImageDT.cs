/*
 * Command that opens the map output-to-image dialog for the active map window. Run gives the
 * dialog the active map and shows it modally. Enable offers the command only when a map window is
 * active and its map has at least one layer.
 */
using System;
using System.Drawing.Printing;
using SuperMap.Mapping;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.UI;
using SuperMap.Desktop.Properties;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Desktop;


namespace SuperMap.Desktop
{
    internal class _CtrlActionMapOutputToImageDT : CtrlAction
    {
        public _CtrlActionMapOutputToImageDT()
            : base()
        { 
        
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapOutput);

                IFormMap mapForm = Application.ActiveForm as IFormMap;
                _FormMapOutputToImageDT mapOutForm = new _FormMapOutputToImageDT();
                // The dialog receives the map object of the active map control, not a separate
                // map.
                mapOutForm.Map = mapForm.MapControl.Map;
                mapOutForm.ShowDialog();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
        }

        public override bool Enable()
        {
            bool enabled = false;
            try
            {
                IFormMap mapForm = Application.ActiveForm as IFormMap;
                // Layers are read before the null check. With no active map form the dereference
                // throws, and the empty catch leaves the command disabled.
                System.Collections.Generic.List<Layer> layers = CommonToolkit.MapWrap.GetLayers(mapForm.MapControl.Map);
                if (mapForm != null && layers.Count>0)
                {
                    enabled = true;
                }
            }
            catch
            {
            }
            return enabled;
        }

        public override System.Windows.Forms.CheckState Check()
        {
            return CheckState.Unchecked;
        }

    }
}
