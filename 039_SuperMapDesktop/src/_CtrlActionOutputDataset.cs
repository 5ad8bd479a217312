/*
 * Opens the export dialog for the active attribute table. Run passes the grid's selected IDs and
 * its recordset to _FormOutputDataset, preselects the Tabular dataset type and shows the dialog
 * modally. Enable is true whenever the active form is a tabular form, whatever is selected.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 属性表菜单条数据集导出空间数据
    /// </summary>
    internal class _CtrlActionOutputDataset : _CtrlActionTabularBase
    {
        public _CtrlActionOutputDataset()
        {
            // do nothing
        }

        public _CtrlActionOutputDataset(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // do nothing
        }

        public override void Run()
        {
            try
            {
                base.Run();
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.TabularOutputDataset);
                IFormSuperTabular superTabular = Application.ActiveForm as IFormSuperTabular;
                _FormOutputDataset formOutputDataset = new _FormOutputDataset();
                formOutputDataset.SelectionIDs = superTabular.SuperTabular.SelectedIDs;
                formOutputDataset.Recordset = superTabular.SuperTabular.Recordset;
                formOutputDataset.SetSelectedDatasetType(DatasetType.Tabular);
                formOutputDataset.ShowDialog();
            }
            catch (Exception ex)
            {
                // Failures, such as no tabular form being active, are logged as exceptions with
                // their stack trace only.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);

            }
        }

        public override bool Enable()
        {
            bool enable = false;

            try
            {
                IFormSuperTabular superTabular = Application.ActiveForm as IFormSuperTabular;
                if (superTabular != null)
                {
                    enable = true;
                }
            }
            catch
            {
                // ignored
            }
            return enable;
        }
    } 
}
