/*
 * Command that opens _FormSubdivision as a modal dialog when the workspace holds at least one
 * datasource and writes the stack trace of any exception to the output. Check always returns
 * unchecked, so the command is never shown as checked.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class _CtrlActionSubdivision:CtrlAction
    {
        public _CtrlActionSubdivision( )
        {
            
        }

        public _CtrlActionSubdivision( IBaseItem caller, IForm formClass )
            : base( caller, formClass )
        {
            
        }

        public override void Run()
        {
            try
            {
                    _FormSubdivision formSubdivision = new _FormSubdivision();
                    formSubdivision.ShowDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // An exception while reading the workspace leaves the command disabled.
                enable = Application.ActiveApplication.Workspace.Datasources.Count > 0;
            }
            catch { }

            return enable;
        }
             
        public override CheckState Check()
        {
            return CheckState.Unchecked;
        }
    }
}
