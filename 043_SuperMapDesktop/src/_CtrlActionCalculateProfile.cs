/*
 * Menu action that records use of the profile function and then opens its dialog modally; it is
 * enabled when any datasource in the workspace is not read-only.
 */
using SuperMap.Data;
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal   class _CtrlActionCalculateProfile : CtrlAction
    {
        public _CtrlActionCalculateProfile()
        {

        }
        public _CtrlActionCalculateProfile(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }
        public override void Run()
        {
            try
            {
                // The usage record comes before the form is created; if it throws, the dialog is
                // not shown and only the stack trace is output.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SpatialAnalyst_CalculateProfileAnalyst);
                _FormCalculateProfile formCalculatePrifile = new _FormCalculateProfile();
                formCalculatePrifile.ShowDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }
        public override bool Enable()
        {
            bool result = false;
            try
            {
                Datasources datasource = Application.ActiveApplication.Workspace.Datasources;
                // The loop does not stop at a match, but result is never reset to false, so any
                // writable datasource enables the action; an exception keeps whatever was found so
                // far.
                foreach (Datasource item in datasource)
                {
                    if(!item.IsReadOnly)
                    {
                      result = true;
                    }
                }

            }
            catch
            {
            
            }
            return result;
 
        }
    }
}
