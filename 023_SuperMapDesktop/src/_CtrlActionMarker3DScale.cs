/*
 * Edits the marker scale of the current 3D geometry style through a combo box that shows the scale
 * as a percentage, so a MarkerScale of 1.5 displays as 150. UpdateControl fills the box from the
 * current style. Run parses the box and applies a change through the base style action, and
 * ChangeCADGeoStyle copies only the marker scale onto each CAD style it is given.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    class _CtrlActionMarker3DScale : _CtrlActionGeoStyle3D
    {
        public _CtrlActionMarker3DScale(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        internal override void UpdateControl()
        {
            try
            {
                IComboBox comboBoxMarkerSize = this.Caller as IComboBox;
                comboBoxMarkerSize.SelectedText = string.Empty;
                if (this.CurrentGeoStyle3D != null)
                {
                    comboBoxMarkerSize.SelectedText = (this.CurrentGeoStyle3D.MarkerScale * 100).ToString();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SceneLayerStyle);
                IComboBox comboBoxMarkerScale = this.Caller as IComboBox;
                double size = this.CurrentGeoStyle3D.MarkerScale * 100;
                try
                {
                    // Text that cannot be parsed falls back to the current percentage, which then
                    // fails the inequality test below and changes nothing.
                    size = double.Parse(comboBoxMarkerScale.SelectedText);
                }
                catch
                {
                    size = this.CurrentGeoStyle3D.MarkerScale * 100;
                }

                // Only positive values that differ from the current one are applied. Typing 200
                // sets MarkerScale to 2 and calls base.Run; typing 0 or -5 is ignored.
                if (size > 0 && this.CurrentGeoStyle3D.MarkerScale * 100 != size)
                {
                    this.CurrentGeoStyle3D.MarkerScale = size / 100;
                    base.Run();
                }
                // The box is rewritten from the style afterwards, so rejected input reverts to the
                // current percentage.
                comboBoxMarkerScale.SelectedText = (this.CurrentGeoStyle3D.MarkerScale * 100).ToString();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SceneLayerStyle);
            }
        }

        protected override SuperMap.Data.GeoStyle3D ChangeCADGeoStyle(SuperMap.Data.GeoStyle3D style, object changeData)
        {
            style.MarkerScale = ((GeoStyle3D)changeData).MarkerScale;
            return style;
        }

        public override bool Enable()
        {
            bool isUsable = false;
            // Usable only for non-theme layers with a point style that has a marker file, and only
            // if the base action also enables.
            if (!this.IsThemeLayer && this.CurrentLayerStyleType == LayerStyleType.PointStyle && this.CurrentGeoStyle3D.MarkerFile != string.Empty)
            {
                isUsable = true;
            }
            return isUsable && base.Enable();
        }
    }
}
