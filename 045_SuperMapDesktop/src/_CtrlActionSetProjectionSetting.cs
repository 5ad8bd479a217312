/*
 * Lets the user assign a coordinate system to the selected datasets or, when none are selected, to
 * the selected datasources. Run seeds a coordinate system dialog with the system of the first
 * writable selected item. On OK it passes the chosen system to SetSelectedDataPrjCoordSys, which
 * assigns it to each writable item and writes one output message per item.
 */
using System;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 数据集注册坐标系设置
    /// </summary>
    internal class _CtrlActionSetProjectionSetting : CtrlAction
    {
        public _CtrlActionSetProjectionSetting(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 设置数据集的注册坐标系
        /// </summary>
        /// <param name="prjCoordSys"></param>
        public void SetSelectedDataPrjCoordSys(PrjCoordSys prjCoordSys)
        {
            // Datasets take priority, so datasources are changed only when no dataset is selected.
            // Read-only items are left unchanged and reported. An exception silently ends the loop
            // and leaves the remaining items unchanged.
            try
            {
                string strInfo = string.Empty;
                if (Application.ActiveDatasets.Length > 0)
                {
                    for (int i = 0; i < Application.ActiveDatasets.Length; i++)
                    {
                        Dataset dataset = Application.ActiveDatasets[i];

                        if (dataset.IsReadOnly)
                        {
                            strInfo = string.Format(DataEditorResources.String_CtrlActionSetProjection_ReadOnlyDatasetError, dataset.Name + "@" + dataset.Datasource.Alias);
                        }
                        else
                        {
                            if (dataset.PrjCoordSys == null)
                            {
                                dataset.PrjCoordSys = prjCoordSys;
                                // The name is read back after assignment, so the message shows the
                                // system the dataset now holds.
                                strInfo = string.Format(DataEditorResources.String_CtrlActionSetProjection_DatasetOriPrjNull, dataset.Name + "@" + dataset.Datasource.Alias, dataset.PrjCoordSys.Name);
                            }
                            else
                            {
                                string strOriPrj = dataset.PrjCoordSys.Name;
                                dataset.PrjCoordSys = prjCoordSys;
                                string strCurrentPrj = dataset.PrjCoordSys.Name;

                                // For a dataset that already had a system, the same message format
                                // is filled with the plain dataset name and the new system's name.
                                strInfo = string.Format(DataEditorResources.String_CtrlActionSetProjection_DatasetOriPrjNull, dataset.Name, strCurrentPrj);
                            }
                        }
                        Application.ActiveApplication.Output.Output(strInfo, InfoType.Normal);
                    }

                }
                else if (Application.ActiveDatasources.Length > 0)
                {
                    for (int i = 0; i < Application.ActiveDatasources.Length; i++)
                    {
                        Datasource datasource = Application.ActiveDatasources[i];
                        if (datasource.IsReadOnly)
                        {
                            strInfo = string.Format(DataEditorResources.String_CtrlActionSetProjection_ReadOnlyDatasourceError, datasource.Alias);
                        }
                        else if (datasource.PrjCoordSys == null)
                        {
                            datasource.PrjCoordSys = prjCoordSys;
                            strInfo = string.Format(DataEditorResources.String_CtrlActionSetProjection_DatasourceOriPrjNull, datasource.Alias, datasource.PrjCoordSys.Name);
                        }
                        else
                        {
                            // Same handling as for datasets: the message carries the datasource
                            // alias and the name read back after assignment.
                            string strOriPrj = Application.ActiveDatasources[i].PrjCoordSys.Name;
                            Application.ActiveDatasources[i].PrjCoordSys = prjCoordSys;
                            string strCurrentPrj = Application.ActiveDatasources[i].PrjCoordSys.Name;

                            strInfo = string.Format(DataEditorResources.String_CtrlActionSetProjection_DatasourceOriPrjNull, Application.ActiveDatasources[i].Alias, strCurrentPrj);
                        }
                        Application.ActiveApplication.Output.Output(strInfo, InfoType.Normal);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 点击菜单得到对应的结果
        /// </summary>
        public override void Run()
        {
            try
            {
                // prj stays null when every selected dataset is read-only, because datasources are
                // then not consulted; the dialog then opens with no current system.
                PrjCoordSys prj = null;

                if (Application.ActiveDatasets.Length > 0)
                {
                    foreach (Dataset dataset in Application.ActiveDatasets)
                    {
                        if (dataset != null && !dataset.IsReadOnly)
                        {
                            prj = dataset.PrjCoordSys;
                            break;
                        }
                    }
                }
                else if (Application.ActiveDatasources.Length > 0)
                {
                    foreach (Datasource datasource in Application.ActiveDatasources)
                    {
                        if (datasource != null && !datasource.IsReadOnly)
                        {
                            prj = datasource.PrjCoordSys;
                            break;
                        }
                    }
                }
                else
                {
                    prj = null;
                }

                FormCoordSysSetting formSetCoordSys = new FormCoordSysSetting();
                formSetCoordSys.CurrentPrjCoordSys = prj;
                // Only OK applies the choice; any other result leaves the data unchanged.
                if (formSetCoordSys.ShowDialog() == DialogResult.OK)
                {
                    SetSelectedDataPrjCoordSys(formSetCoordSys.CurrentPrjCoordSys);
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 可用性
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            // Always returns true, so the command stays enabled even when nothing is selected.
            bool bResult = false;
            try
            {
                {
                    bResult = true;
                }
            }
            catch
            {
            }
            return bResult;
        }

    }
}
