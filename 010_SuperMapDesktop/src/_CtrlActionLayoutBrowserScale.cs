/*
 * Links an integer up-down control to the zoom of the current layout window, showing the zoom
 * ratio as a whole percent. Run pushes the control's value into MapLayout.ZoomRatio.
 * MapLayout_Drawn reads the ratio back after each draw, so the control follows zooming done by
 * other means. The range handler keeps the value and its bounds in step with the layout's zoom
 * limits. Every method casts Caller to IIntegerUpDown.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Layout;

namespace SuperMap.Desktop
{
    internal class _CtrlActionLayoutBrowserScale : CtrlAction
    {
        public _CtrlActionLayoutBrowserScale()
        {
        }

        public _CtrlActionLayoutBrowserScale(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        /// <summary>
        /// The percent becomes a ratio, so 150 gives 1.5. Refresh then redraws the layout at that
        /// zoom. Any failure is written to the output as a stack trace.
        /// </summary>
        public override void Run()
        {
            try
            {
                IIntegerUpDown integer = Caller as IIntegerUpDown;
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;

                formLayout.MapLayoutControl.MapLayout.ZoomRatio = Convert.ToDouble(integer.Value) / 100.0;
                formLayout.MapLayoutControl.MapLayout.Refresh();
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The ratio is scaled by 100 and rounded by Convert.ToInt32, so 0.75 shows as 75. Errors
        /// are dropped so that drawing goes on.
        /// </summary>
        public override void MapLayout_Drawn(object sender, MapLayoutDrawnEventArgs e)
        {
            try
            {
                IIntegerUpDown integer = Caller as IIntegerUpDown;
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;

                integer.Value = Convert.ToInt32(formLayout.MapLayoutControl.MapLayout.ZoomRatio * 100.0);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The limits arrive as ratios, so 0.1 and 5.0 become 10 and 500. The value is clamped
        /// first, so it already lies inside the new range when Minimum and Maximum change.
        /// </summary>
        public override void MapLayoutControl_LayoutZoomRatioRangeChanged(object sender, DesktopMapLayoutControl.LayoutZoomRatioRangeChangedArgs e)
        {
            IIntegerUpDown integer = Caller as IIntegerUpDown;

            int nMaxScale = Convert.ToInt32(e.MaxZoomRatio * 100.0);
            int nMinScale = Convert.ToInt32(e.MinZoomRatio * 100.0);

            if (integer.Value < nMinScale)
            {
                integer.Value = nMinScale;
            }
            if (integer.Value > nMaxScale)
            {
                integer.Value = nMaxScale;
            }

            integer.Minimum = nMinScale;
            integer.Maximum = nMaxScale;
        }
        /// <summary>
        /// Enabled only when a layout window is current and its ActiveGeoMapID is -1. An exception
        /// leaves the action disabled.
        /// </summary>
        public override bool Enable()
        {
            bool bResult = false;
            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;

                if (formLayout != null
                    && formLayout.MapLayoutControl.ActiveGeoMapID == -1)
                {
                    bResult = true;
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return bResult;
        }


        /// <summary>
        /// Sets the control's Maximum as a percent, so 2.0 gives 200. Errors are ignored.
        /// </summary>
        public void SetMaxZoomRadio(double dMaxZoomRadio)
        {
            try
            {
                m_maxZoomRadio = dMaxZoomRadio;

                IIntegerUpDown integer = Caller as IIntegerUpDown;
                integer.Maximum = Convert.ToInt32(dMaxZoomRadio * 100.0);
            }
            catch
            {
            }
        }

        public void SetMinZoomRadio(double dMinZoomRadio)
        {
            try
            {
                m_minZoomRadio = dMinZoomRadio;

                IIntegerUpDown integer = Caller as IIntegerUpDown;
                integer.Minimum = Convert.ToInt32(dMinZoomRadio * 100.0);
            }
            catch
            {
            }
        }
        private double m_maxZoomRadio;
        private double m_minZoomRadio;
    }
}
