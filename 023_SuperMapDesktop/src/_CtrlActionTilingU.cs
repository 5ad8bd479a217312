/*
 * Binds a text box to the TilingU value of the current 3D geometry style. UpdateControl clears the
 * box and fills it with the value when the action is enabled. Run parses the box and, only if the
 * number differs, stores it and hands over to the base Run. Enable allows point, line and fill
 * layer styles, and the base class must agree as well.
 */
using System;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class _CtrlActionTilingU : _CtrlActionGeoStyle3D
    {
        public _CtrlActionTilingU(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        #region 覆盖方法
        internal override void UpdateControl()
        {
            try
            {
                ITextBox textCaller = Caller as ITextBox;
                // Clearing first leaves the box empty whenever the action is disabled.
                textCaller.Text = string.Empty;
                if (this.Enable())
                {
                    textCaller.Text = CurrentGeoStyle3D.TilingU.ToString();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override void Run()
        {
            try
            {
                ITextBox textCaller = Caller as ITextBox;
                // Text that is not a number makes double.Parse throw; the exception is logged and
                // TilingU stays unchanged. An equal value skips base.Run; for example, the text
                // "2.5" with TilingU already 2.5 does nothing.
                if (this.CurrentGeoStyle3D.TilingU != double.Parse(textCaller.Text))
                {
                    this.CurrentGeoStyle3D.TilingU = double.Parse(textCaller.Text);
                    base.Run();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool result = false;
            if (this.CurrentLayerStyleType == LayerStyleType.PointStyle ||
               this.CurrentLayerStyleType == LayerStyleType.LineStyle ||
               this.CurrentLayerStyleType == LayerStyleType.FillStyle)
            {
                result = true;
            }
            // Because && short-circuits, base.Enable is consulted only when the layer style type
            // passes the check above.
            return result && base.Enable();
        }
        #endregion
    }
}
