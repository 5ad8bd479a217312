/*
 * Command that opens the datasource-open dialog preset to the Web datasource type and shows it
 * modally at the mouse cursor. Any exception while building or showing the dialog is caught, and
 * its stack trace is written to the application output instead of being propagated.
 */
using System;
using SuperMap.Data;
using System.Windows.Forms;


namespace SuperMap.Desktop
{
    /// <summary>
    /// 打开Web数据源的命令
    /// </summary>
    class _CtrlActionDatasourceOpenWeb : SuperMap.Desktop.CtrlAction
    {
        public _CtrlActionDatasourceOpenWeb(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            :
            base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                SuperMap.Desktop._FormDatasourceOpen _formOpenDataSource = new SuperMap.Desktop._FormDatasourceOpen();
                _formOpenDataSource.OpenType = DatasourceType.Web;
                // Cursor.Position is in screen coordinates, so the dialog's top-left corner lands
                // where the user clicked.
                _formOpenDataSource.Location = Cursor.Position;
                DialogResult reslut = _formOpenDataSource.ShowDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }


}
