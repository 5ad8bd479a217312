/*
 * An action that is always enabled and never checked. Run casts the item that invoked it to
 * IChangeItemByXml, giving null for other caller types, and hands it to the application's
 * designing-ribbon-command handler. Any exception is logged.
 */
using System;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDesigning : CtrlAction
    {
        internal _CtrlActionDesigning()
            : base()
        { }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.OnDesigningRibbonCommandClicked(Caller as IChangeItemByXml);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            return true;
        }

        public override System.Windows.Forms.CheckState Check()
        {
            return System.Windows.Forms.CheckState.Unchecked;
        }
    }
}
