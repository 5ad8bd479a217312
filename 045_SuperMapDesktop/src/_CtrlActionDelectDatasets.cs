/*
 * Menu action for deleting datasets. Run sets up a dataset browser dialog in deletion mode that
 * lists every dataset type. When the user confirms with OK, the datasets picked in the dialog are
 * passed together to the shared delete helper. Enable lights the item only when some active
 * datasource is not read-only. Errors in Run are logged to the output, while errors in Enable just
 * leave the item disabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDelectDatasets : CtrlAction
    {
        public _CtrlActionDelectDatasets()
            : base()
        {

        }

        public _CtrlActionDelectDatasets(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        /// <summary>
        /// 点击删除数据集菜单项的响应事件
        /// </summary>
        public override void Run()
        {
            try
            {
                FormDatasetBrowse frmDatasetBrowse = new FormDatasetBrowse();
                frmDatasetBrowse.Text = DataEditorResources.String_DatasetDelete;
                // Every DatasetType value is copied into the filter, so no kind of dataset is
                // hidden from the browser.
                Array values = Enum.GetValues(typeof(DatasetType));
                List<DatasetType> dstypes = new List<DatasetType>();
                for (int i = 0; i < values.Length; i++)
                {
                    dstypes.Add((DatasetType)values.GetValue(i));

                }
                frmDatasetBrowse.DatasetTypes = dstypes.ToArray();
                frmDatasetBrowse.DelectData = true;
                frmDatasetBrowse.DatasetGroupDisplayMode = DatasetGroupDisplayMode.Dialog;
                // Only an OK result deletes anything; cancelling or closing the dialog leaves all
                // datasets untouched.
                if (frmDatasetBrowse.ShowDialog() == DialogResult.OK)
                {
                    Dataset[] datasets = frmDatasetBrowse.ListDatasets.ToArray();
                    CommonToolkit.DatasetWrap.DeleteDatasets(datasets);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 菜单项是否可用，判断依据是否有非只读的活动数据源，有则可用
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            // Stays false when there are no active datasources or when the lookup throws.
            bool result = false;
            try
            {
                foreach (Datasource datasource in Application.ActiveDatasources)
                {
                    if (!datasource.IsReadOnly)
                    {
                        result = true;
                        break;
                    }
                    else
                    {
                        continue;
                    }
                }
            }
            catch
            {
                //nothing
            }
            return result;
        }
    }
}
