/*
 * Opens the point coordinate-system translation dialog modally and writes any exception's stack
 * trace to the output window. Enable always returns true and Check always returns Unchecked, so
 * the command is available whether or not a workspace or data is open.
 */
using System;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionPointCoordSysTranslator : CtrlAction
    {
        public _CtrlActionPointCoordSysTranslator()
        {
        }

        public _CtrlActionPointCoordSysTranslator(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                // A new dialog instance is created on each run, and nothing is read back from it
                // here.
                _FormPointCoordSysTranslator f = new _FormPointCoordSysTranslator();
                f.ShowDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }   

        public override bool Enable()
        {
            bool enable = true;
            return enable;
        }

        public override System.Windows.Forms.CheckState Check()
        {
            System.Windows.Forms.CheckState state = CheckState.Unchecked;
            return state;
        }

    }
}
