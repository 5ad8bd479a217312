/*
 * Ties an integer up-down control to the fill opaque rate of point styles in the layout. The
 * control shows and takes the value as 100 minus FillOpaqueRate. For example, a FillOpaqueRate of
 * 30 displays as 70, and entering 70 passes 100 - 70 = 30 to SetEnableGeoStyle.
 */
using System;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    class _CtrlActionMarkerOpaqueRate : _CtrlActionLayoutStyleBase
    {

        public _CtrlActionMarkerOpaqueRate(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.EnableType = _StyleCtrlAction.EnableType.Point;
            // m_funID is the function ID that Run uses when it logs failures.
            m_funID = (FunctionID.LayoutObjOpaqueRate);
        }

        protected override void SetUIStyle()
        {
            try
            {
                IIntegerUpDown integerUpDown = Caller as IIntegerUpDown;
                // If Caller is not an IIntegerUpDown, integerUpDown is null, this line throws, and
                // the empty catch leaves the control untouched.
                integerUpDown.Value = 100 - CurrentStyle.FillOpaqueRate;
            }
            catch
            {
            }
        }

        protected override GeoStyle ChangeGeoStyle(GeoStyle style, object changeData)
        {
            try
            {
                // changeData must be a boxed int. Anything else throws InvalidCastException, which
                // is logged, and the style comes back unchanged.
                style.FillOpaqueRate = (int)changeData;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
            return style;
        }

        public override void Run()
        {
            try
            {
                IIntegerUpDown integerUpDown = Caller as IIntegerUpDown;
                SetEnableGeoStyle(100 - integerUpDown.Value);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, SuperMap.Desktop.InfoType.Debug, m_funID);
            }
        }
    }
}
