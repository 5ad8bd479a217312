/*
 * Toggles margin panning on the current map window's MapControl. Run flips MarginPanEnabled.
 * Enable allows the action only while _PluginMapView.CurrentFormMap is non-null. Check reports
 * Checked when margin panning is on, so the button mirrors the control's flag.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    ///自动平移
    internal class _CtrlActionAutoPan : CtrlAction
    {
        public _CtrlActionAutoPan() { }

        public _CtrlActionAutoPan(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        public override void Run()
        {
            try
            {
                FormMap form = _PluginMapView.CurrentFormMap;
                form.MapControl.MarginPanEnabled = !form.MapControl.MarginPanEnabled;
            }
            catch (System.Exception throwE)
            {
                Application.ActiveApplication.Output.Output(throwE.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool result = false;
            if (_PluginMapView.CurrentFormMap != null)
            {
                result = true;
            }
            return result;
        }

        public override System.Windows.Forms.CheckState Check()
        {
            CheckState result = CheckState.Unchecked;
            // Any exception here, such as having no current map form, is swallowed without logging
            // and leaves the result Unchecked.
            try
            {
                FormMap form = _PluginMapView.CurrentFormMap;
                if (form.MapControl.MarginPanEnabled)
                {
                    result = CheckState.Checked;
                }
            }
            catch { }
            return result;
        }
    }
}
