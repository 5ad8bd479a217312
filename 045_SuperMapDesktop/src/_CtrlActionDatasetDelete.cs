/*
 * Deletes datasets in one of two modes, chosen by Enable through m_bDeleteFromDS. When datasets
 * are selected, they are deleted directly; a single image or grid collection whose selected
 * objects are collection items loses only those items. Otherwise a dataset browse dialog lists
 * every dataset type, and the datasets the user confirms are deleted. Run trusts whatever mode
 * Enable last set, because the flag is written nowhere else.
 */
using System.Collections.Generic;
using System;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    class _CtrlActionDatasetDelete : CtrlAction
    {
        /// <summary>
        /// Enable sets this to false when the selected datasets are the target, and to true when
        /// the user must pick datasets in the browse dialog. When Enable returns false, the flag
        /// keeps its previous value.
        /// </summary>
        private bool m_bDeleteFromDS = false;
        public _CtrlActionDatasetDelete()
        {
        }

        public override void Run()
        {
            try
            {
                if (!m_bDeleteFromDS)//从数据集节点删除数据集
                {
                    Dataset[] datasets = Application.ActiveDatasets;
                    if (datasets != null && datasets.Length > 0)
                    {
                        // 数据集集合需要特殊处理
                        if (datasets.Length == 1)
                        {
                            Dataset dataset = datasets[0];
                            // Item deletion is chosen only when ActiveObjects[0] is a
                            // CollectionItemInfo. If the collection itself is selected, the whole
                            // dataset goes through DeleteDatasets.
                            if (dataset.Type == DatasetType.ImageCollection || dataset.Type == DatasetType.GridCollection)
                            {
                                if (Application.ActiveObjects != null && Application.ActiveObjects.Length > 0 && Application.ActiveObjects[0] is CollectionItemInfo)
                                {
                                    string[] aliass = new string[Application.ActiveObjects.Length];
                                    for (int i = 0; i < aliass.Length; i++)
                                    {
                                        CollectionItemInfo itemInfo = Application.ActiveObjects[i] as CollectionItemInfo;

                                        // 应该都不为空，所以不用抛出异常
                                        if (itemInfo!=null)
	                                    {
                                            aliass[i] = itemInfo.Alias;   
	                                    }
	
                                    }
                                    CommonToolkit.DatasetWrap.DeleteDatasetCollectionItems(dataset, aliass);
                                }
                                else
                                {
                                    CommonToolkit.DatasetWrap.DeleteDatasets(datasets);
                                }
                            }
                            else
                            {
                                CommonToolkit.DatasetWrap.DeleteDatasets(datasets);
                            }
                        }
                        else
                        {
                            CommonToolkit.DatasetWrap.DeleteDatasets(datasets);
                        }
                    }
                }
                else//从数据源节点删除数据集
                {
                    FormDatasetBrowse dataset = new FormDatasetBrowse();
                    dataset.Text = DataEditorResources.String_DatasetDelete;

                    // Every DatasetType value is passed, so the browse dialog filters nothing out
                    // by type.
                    Array values = Enum.GetValues(typeof(DatasetType));

                    List<DatasetType> dstypes = new List<DatasetType>();
                    for (int i = 0; i < values.Length; i++)
                    {
                        dstypes.Add((DatasetType)values.GetValue(i));
                    }

                    dataset.DatasetTypes = dstypes.ToArray();
                    dataset.DelectData = true;
                    // Only an OK result deletes anything; cancelling leaves all datasets
                    // untouched.
                    if (dataset.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        Dataset[] datasets = dataset.ListDatasets.ToArray();
                        CommonToolkit.DatasetWrap.DeleteDatasets(datasets);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is written, not the exception message.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        public override bool Enable()
        {
            bool result = false;

            try
            {
                // The mode is chosen by priority: selected datasets first, then selected
                // datasources, then every datasource in the workspace.
                if (Application.ActiveDatasets.Length > 0)
                {
                    // Only the first selected dataset is tested: its datasource must be writable,
                    // and a vector dataset must also have no ParentDataset. For example, selecting
                    // two datasets where only the second sits in a read-only datasource still
                    // enables the command.
                    result = !Application.ActiveDatasets[0].Datasource.IsReadOnly;

                    if (result)
                    {
                        if (Application.ActiveDatasets[0] is DatasetVector)
                        {
                            result = (Application.ActiveDatasets[0] as DatasetVector).ParentDataset == null;
                        }
                    }

                    if (result)
                    {
                        m_bDeleteFromDS = false;
                    }
                }
                else if (Application.ActiveDatasources.Length > 0)
                {
                    // With no dataset selected but datasources selected, one writable datasource
                    // among them is enough to enable the browse-and-pick mode.
                    foreach (Datasource datasource in Application.ActiveDatasources)
                    {
                        if (!datasource.IsReadOnly)
                        {
                            result = true;
                            break;
                        }
                    }

                    if (result)
                    {
                        m_bDeleteFromDS = true;
                    }
                }
                else
                {
                    // With nothing selected, the check falls back to all workspace datasources and
                    // again needs just one writable datasource.
                    foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
                    {
                        if (!datasource.IsReadOnly)
                        {
                            result = true;
                            break;
                        }
                    }

                    if (result)
                    {
                        m_bDeleteFromDS = true;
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
