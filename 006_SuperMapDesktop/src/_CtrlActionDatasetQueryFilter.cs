/*
 * Opens an SQL expression dialog on the dataset picked by a sibling ribbon action, and writes the
 * resulting filter back into the ribbon's filter text box. Run and Enable both find that action
 * through the main form's RibbonManager by its type. The button is enabled only while that action
 * holds a non-null QueryDataset.
 */
using System;
using SuperMap.Data;
using System.Windows.Forms;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDatasetQueryFilter : CtrlAction
    {
        public _CtrlActionDatasetQueryFilter()
        {
        }

        public override void Run()
        {
            try
            {

                IFormMain main = Application.ActiveApplication.MainForm;
                IBaseItem toolDatasetQueryDataset = main.RibbonManager[typeof(_CtrlActionDatasetQueryQueryDataset)];
                _CtrlActionDatasetQueryQueryDataset actionQueryDataset = toolDatasetQueryDataset.CtrlAction as _CtrlActionDatasetQueryQueryDataset;
                IBaseItem toolFilterText = main.RibbonManager[typeof(_CtrlActionDatasetQueryFilterText)];
                _CtrlActionDatasetQueryFilterText actionDatasetQueryFilterText = toolFilterText.CtrlAction as _CtrlActionDatasetQueryFilterText;
                // The filter text box is the control that invokes the filter-text action, so it is
                // reached through that action's Caller.
                ITextBox txtFilter = actionDatasetQueryFilterText.Caller as ITextBox;

                DatasetVector queryDataset = actionQueryDataset.QueryDataset;
                if (queryDataset != null)
                {
                    Dataset[] datasets = new Dataset[] { queryDataset };
                    SQLExpressionForm form = new SQLExpressionForm(datasets);
                    form.StartPosition = FormStartPosition.CenterScreen;
                    // The dialog starts from the current filter text, so the user edits the
                    // existing expression rather than starting over.
                    form.SQLSentence = txtFilter.Text;
                    // The text box changes only on OK, so cancelling leaves the old filter in
                    // place.
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        txtFilter.Text = form.SQLSentence;
                    }
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool result = false;
            try
            {
                IFormMain main = Application.ActiveApplication.MainForm;
                IBaseItem toolDatasetQueryDataset = main.RibbonManager[typeof(_CtrlActionDatasetQueryQueryDataset)];
                _CtrlActionDatasetQueryQueryDataset actionQueryDataset = toolDatasetQueryDataset.CtrlAction as _CtrlActionDatasetQueryQueryDataset;

                // If any lookup or cast on the way yields null, the exception is swallowed and
                // result stays false, which disables the button.
                result = actionQueryDataset.QueryDataset != null;
            }
            catch
            {
            }

            return result;
        }
    }
}
