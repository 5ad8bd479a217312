/*
 * Edits the extended height of the current 3D geometry style through a text box, for point, line
 * and fill layer styles. UpdateControl clears the box and fills it only when Enable passes. Run
 * parses the text and, only when the number differs from the style's value, stores it and lets the
 * base class apply the style; ChangeCADGeoStyle copies just the height from the change data onto a
 * given style.
 */
using SuperMap.Data;
using SuperMap.Realspace;
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 扩展高度
    /// </summary>
    internal class _CtrlActionExtendedHeight : _CtrlActionGeoStyle3D
    {
        public _CtrlActionExtendedHeight(IBaseItem caller, IForm formClass):base(caller,formClass)
        {
        }

        internal override void UpdateControl()
        {
            try
            {
                ITextBox expandTextBox = this.Caller as ITextBox;
                expandTextBox.Text = string.Empty;
                
                if (Enable())
                {
                    expandTextBox.Text = CurrentGeoStyle3D.ExtendedHeight.ToString();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace,InfoType.Exception);
            }
        }

        public override void Run()
        {
            try
            {
                ITextBox tbExtendedHeight = this.Caller as ITextBox;
                // The text is parsed with the current culture; text that is not a number throws
                // and is logged, leaving the style unchanged. An equal value skips base.Run, so no
                // update is pushed.
                if (CurrentGeoStyle3D.ExtendedHeight != double.Parse(tbExtendedHeight.Text))
                {
                    CurrentGeoStyle3D.ExtendedHeight = double.Parse(tbExtendedHeight.Text);
                    base.Run();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace,InfoType.Exception);
            }
        }

        /// <summary>
        /// Copies only ExtendedHeight from changeData, which must be a GeoStyle3D, so the target's
        /// other style properties are kept.
        /// </summary>
        protected override GeoStyle3D ChangeCADGeoStyle(GeoStyle3D style, object changeData)
        {
            style.ExtendedHeight = ((GeoStyle3D)changeData).ExtendedHeight;
            return style;
        }

        public override bool Enable()
        {
            bool enabled = false;

            // The control is enabled only for point, line and fill styles.
            if (CurrentLayerStyleType == LayerStyleType.PointStyle || CurrentLayerStyleType == LayerStyleType.LineStyle || CurrentLayerStyleType == LayerStyleType.FillStyle)
            {
                enabled = true;
            }

            // Both the style-type check and the base class's own conditions must hold.
            return enabled && base.Enable();
        }
    }
}
