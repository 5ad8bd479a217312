/*
 * A command whose Run does nothing; Enable reports it usable whenever the application's active
 * form is a tabular window, and unusable otherwise.
 */
using SuperMap.UI;
using DataTable = SuperMap.Data.Recordset;
using SuperMap.Desktop.UI;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using System.Data;

namespace SuperMap.Desktop
{
    internal class _CtrlActionStatusBarColumnStatistic : CtrlAction
    {
        public _CtrlActionStatusBarColumnStatistic(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            return;
        }

        public override bool Enable()
        {
            bool enable = false;

            try
            {
                // The as-cast yields null for any other form or none, and an exception also leaves
                // enable false.
                IFormSuperTabular form = Application.ActiveForm as IFormSuperTabular;
                enable = form != null;
            }
            catch
            {
                //do nothing
            }
            return enable;
        }
    }

}
