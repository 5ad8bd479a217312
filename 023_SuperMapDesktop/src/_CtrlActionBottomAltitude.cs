/*
 * A ribbon text-box action that shows and edits the bottom altitude of the current 3D geo style
 * handled by _CtrlActionGeoStyle3D. UpdateControl clears the box and fills it with the altitude
 * only when Enable allows it. Run parses the typed text and, when it differs, stores it and passes
 * on to the base Run. ChangeCADGeoStyle copies only BottomAltitude from the passed style onto the
 * given one.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Windows.Forms;
    using SuperMap.Data;

    internal class _CtrlActionBottomAltitude : _CtrlActionGeoStyle3D
    {
        public _CtrlActionBottomAltitude(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        internal override void UpdateControl()
        {
            try
            {
                ITextBox textBoxDataset = base.Caller as ITextBox;
                // Cleared first so that a disabled state shows an empty box, not a stale value.
                textBoxDataset.Text = string.Empty;
                if (Enable())
                {
                    textBoxDataset.Text = CurrentGeoStyle3D.BottomAltitude.ToString();
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        public override void Run()
        {
            try
            {
                ITextBox textBoxDataset = base.Caller as ITextBox;
                // double.Parse throws on empty or non-numeric text, and the catch logs it with the
                // style left unchanged. An equal value skips base.Run, so nothing is reapplied.
                if (this.CurrentGeoStyle3D.BottomAltitude != double.Parse(textBoxDataset.Text))
                {
                    this.CurrentGeoStyle3D.BottomAltitude = double.Parse(textBoxDataset.Text);
                    base.Run();
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        protected override SuperMap.Data.GeoStyle3D ChangeCADGeoStyle(SuperMap.Data.GeoStyle3D style, object changeData)
        {
            style.BottomAltitude = ((SuperMap.Data.GeoStyle3D)changeData).BottomAltitude;
            return style;
        }

        public override bool Enable()
        {
            bool canEnabled = false;
            // Only point, line and fill layer styles qualify, and the base checks must also pass.
            if ((this.CurrentLayerStyleType == LayerStyleType.PointStyle) || (this.CurrentLayerStyleType == LayerStyleType.LineStyle) || (this.CurrentLayerStyleType == LayerStyleType.FillStyle))
            {
                canEnabled = true;
            }

            return canEnabled && base.Enable();
        }
    }
}
