/*
 * Switches the map into area measurement and shows as checked while area is the current measure
 * type. Run records the function use, then starts measuring. Check reads the shared MapMeasure
 * state, so the button follows whichever measure mode is active.
 */
using System;
using System.Windows.Forms;
namespace SuperMap.Desktop
{
    internal class _CtrlActionMapArea : _CtrlActionMeasure
    {

        public _CtrlActionMapArea()
        {
        }

        public _CtrlActionMapArea(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        public override void Run()
        {
            try
            {
                // Usage is recorded before BeginMeasure runs, so it stays recorded even if
                // starting the measurement throws.
                Application.ActiveApplication.UserInfoManage.FunctionRun((FunctionID)332549);
                MapMeasure.BeginMeasure(MeasureType.Area);
            }
            catch (Exception ex)
            {
                // Only the stack trace is written, and the exception is swallowed.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override CheckState Check()
        {
            CheckState cs = CheckState.Unchecked;
            try
            {
                IForm activeForm = Application.ActiveForm;
                if (MapMeasure.MeasureType == MeasureType.Area)
                {
                    cs = CheckState.Checked;
                }
                else
                {
                    cs = CheckState.Unchecked;
                }
            }
            catch
            {
            }
            // Any exception while reading the measure state leaves the default Unchecked result.
            return cs;
        }
    }
}
