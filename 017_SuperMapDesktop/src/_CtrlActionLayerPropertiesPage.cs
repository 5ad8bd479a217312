/*
 * Command that opens the layer properties dock bar of the active map window and refreshes its
 * pages. Enable only requires the active form to be a FormMap. Run shows the dock bar if it is
 * hidden, then calls UpdateLayerPropertyPages with the bar's control cast to
 * LegendPropertyManagerControl; that cast yields null if the control is of another type.
 */
using System;
using System.Windows.Forms;
using SuperMap.Mapping;
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
    internal class _CtrlActionLayerPropertiesPage : CtrlAction
    {
        public _CtrlActionLayerPropertiesPage()
        {
        }

        public override void Run()
        {
            try
            {
                FormMap formMap = Application.ActiveForm as FormMap;
                if (formMap != null)
                {
                    if (!formMap.LayerPropertiesDockBar.Visible)
                    {
                        formMap.LayerPropertiesDockBar.Visible = true;
                    }
                    // Pages are refreshed on every run, including when the bar was already
                    // visible.
                    formMap.UpdateLayerPropertyPages(formMap.LayerPropertiesDockBar.Control as LegendPropertyManagerControl);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool enable = false;

            try
            {
                FormMap formMap = Application.ActiveForm as FormMap;
                if (formMap != null)
                {
                    enable = true;
                }
            }
            catch
            {
            }

            return enable;
        }

        public override CheckState Check()
        {
            return CheckState.Unchecked;
        }
    }
}
