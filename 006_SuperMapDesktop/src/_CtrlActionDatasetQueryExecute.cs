/*
 * Runs an attribute query on the dataset held by the sibling query-dataset ribbon action and shows
 * the result in a new tabular window. Run reads the result-field list and the filter from two
 * ribbon text boxes owned by other actions. It builds a query without geometry that uses a static
 * cursor, and hands the resulting recordset to the window. The window title then shows the dataset
 * name, the datasource alias and the record count. Enable follows whether a query dataset has been
 * chosen.
 */
using System;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDatasetQueryExecute : CtrlAction
    {
        public _CtrlActionDatasetQueryExecute()
        {
        }

        public override void Run()
        {
            try
            {
                //打开记录集窗体
                _FormTabular form = new _FormTabular();
                form.TabularControl.RecordsetChanged += new EventHandler(TabularControl_RecordsetChanged);
                // The window is shown before the query runs, so if the query throws, the window
                // stays open without a recordset.
                form.Show();

                //构建查询参数
                QueryParameter param = new QueryParameter();
                param.HasGeometry = false;
                param.CursorType = CursorType.Static;

                //获取要查询的数据集
                IFormMain formMain = Application.ActiveApplication.MainForm;
                IBaseItem item = formMain.RibbonManager[typeof(_CtrlActionDatasetQueryQueryDataset)];
                _CtrlActionDatasetQueryQueryDataset actionQueryQuerycDataset = item.CtrlAction as _CtrlActionDatasetQueryQueryDataset;

                //设置查询参数
                item = formMain.RibbonManager[typeof(_CtrlActionDatasetQueryResultFieldsText)];
                _CtrlActionDatasetQueryResultFieldsText actionResultFieldsText = item.CtrlAction as _CtrlActionDatasetQueryResultFieldsText;
                // A blank field box gives null ResultFields (see GetResultFields).
                param.ResultFields = this.GetResultFields((actionResultFieldsText.Caller as ITextBox).Text);
                item = formMain.RibbonManager[typeof(_CtrlActionDatasetQueryFilterText)];
                _CtrlActionDatasetQueryFilterText actionDatasetQueryFilterText = item.CtrlAction as _CtrlActionDatasetQueryFilterText;
                param.AttributeFilter = (actionDatasetQueryFilterText.Caller as ITextBox).Text;


                //显示查询结果
                Recordset queryResult = actionQueryQuerycDataset.QueryDataset.Query(param);
                form.TabularControl.Recordset = queryResult;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 返回ResultFields属性字符串
        /// </summary>
        private string[] GetResultFields(string resultFields)
        {
            string[] fieldSet = null;
            try
            {
                // Splits on commas and drops empty pieces, so "SmID,,Name," gives two fields. Null
                // or empty input returns null.
                if (resultFields != null && !resultFields.Equals(String.Empty))
                {
                    fieldSet = resultFields.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                }
            }
            catch { }
            return fieldSet;
        }

        private void TabularControl_RecordsetChanged(object sender, EventArgs e)
        {
            try
            {
                UI.TabularControl tabularControl = sender as UI.TabularControl;
                // Example: a dataset Roads in a datasource aliased World with 12 records gives the
                // title "Roads@World--12". Any failure, such as a null recordset, leaves the title
                // unchanged.
                tabularControl.ParentForm.Text = tabularControl.Recordset.Dataset.Name + "@" + tabularControl.Recordset.Dataset.Datasource.Alias + "--" + tabularControl.Recordset.RecordCount.ToString();
            }
            catch { }
        }
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                //获取要查询的数据集
                IFormMain formMain = Application.ActiveApplication.MainForm;
                IBaseItem item = formMain.RibbonManager[typeof(_CtrlActionDatasetQueryQueryDataset)];
                _CtrlActionDatasetQueryQueryDataset actionQueryQuerycDataset = item.CtrlAction as _CtrlActionDatasetQueryQueryDataset;
                // Any failure, such as a missing ribbon item, leaves the command disabled.
                enable = actionQueryQuerycDataset.QueryDataset != null;
            }
            catch
            {
            }
            return enable;
        }
    }
}
