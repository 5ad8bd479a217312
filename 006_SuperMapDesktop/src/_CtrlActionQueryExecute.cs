/*
 * Runs an attribute query built from three ribbon combo boxes and shows the result in a new
 * tabular window. Run opens the window first and subscribes to its RecordsetChanged event through
 * a WeakEventHandler. It then reads the dataset as name@alias, the filter and the list of result
 * fields. It queries that dataset without geometry and hands the recordset to the window. When the
 * recordset changes, the window title is set from the dataset name, datasource alias and record
 * count. The action is enabled while any datasource is open.
 */
namespace SuperMap.Desktop
{
    using System;
    using SuperMap.Data;

    internal class _CtrlActionQueryExecute : CtrlAction
    {
        private EventHandler WeakEventDelegate;

        public _CtrlActionQueryExecute()
        {
        }

        #region 重载基类方法

        public override void Run()
        {
            try
            {
                _FormTabular formTabular = new _FormTabular();
                // Each Run overwrites this field with a new delegate for the new window.
                WeakEventDelegate = new EventHandler(TabularControl_RecordsetChanged);
                WeakEventHandler weakHandler = new WeakEventHandler(WeakEventDelegate);
                weakHandler.RemoveDelegateCode = (weakEventHandler) =>
                {
                    formTabular.TabularControl.RecordsetChanged -= weakEventHandler;
                };
                formTabular.TabularControl.RecordsetChanged += (EventHandler)weakHandler;
                formTabular.Show();

                Workspace workspace = Application.ActiveApplication.Workspace;
                SuperMap.Desktop.IRibbonManager ribbonManager = Application.ActiveApplication.MainForm.RibbonManager;
                IComboBox comBoxDataset = ribbonManager[typeof(_CtrlActionQueryDataset)] as IComboBox;
                IComboBox comBoxFields = ribbonManager[ typeof(_CtrlActionResultFields)] as IComboBox;
                IComboBox comBoxFilter = ribbonManager[typeof(_CtrlActionQueryFilter)] as IComboBox;

                // Text such as "Roads@World" splits into the dataset name at index 0 and the
                // datasource alias at index 1; text without '@' throws and is logged.
                string[] tempts = comBoxDataset.SelectedText.Split('@');
                DatasetVector dataset = workspace.Datasources[tempts[1]].Datasets[tempts[0]] as DatasetVector;
                QueryParameter queryParameter = new QueryParameter();
                // The query returns attribute values only, without geometry, through a static
                // cursor.
                queryParameter.HasGeometry = false;
                queryParameter.CursorType = CursorType.Static;
                if (comBoxFilter.SelectedText.Length == 0)
                {
                    // An empty filter becomes the always-true expression 1 > 0, so every record is
                    // returned.
                    queryParameter.AttributeFilter = "1 > 0";
                }
                else
                {
                    queryParameter.AttributeFilter = comBoxFilter.SelectedText;
                }
                try
                {
                    // Field names are separated by commas with empty pieces dropped, so
                    // "NAME,,AREA" gives NAME and AREA; any exception here is ignored and
                    // ResultFields is left unset.
                    queryParameter.ResultFields = comBoxFields.SelectedText.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                }
                catch
                {
                }
                Recordset recordset = dataset.Query(queryParameter);
                formTabular.TabularControl.Recordset = recordset;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        private void TabularControl_RecordsetChanged(object sender, EventArgs e)
        {
            SuperMap.Desktop.UI.TabularControl control = sender as SuperMap.Desktop.UI.TabularControl;
            // Title format is name@alias--count, for example Roads@World--42.
            control.ParentForm.Text = string.Concat(
               control.Recordset.Dataset.Name ,
               "@", control.Recordset.Dataset.Datasource.Alias, "--",
               control.Recordset.RecordCount);
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                enable = Application.ActiveApplication.Workspace.Datasources.Count > 0;
            }
            catch (Exception ex)
            {
                Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, Desktop.InfoType.Exception);
            }
            return enable;
        }
        #endregion
    }
}
