/*
 * Applies a chosen projection to the selected datasets, or to the selected datasources when no
 * dataset is selected, and writes one information line for each item. The constructor hooks the
 * caller's drop-down so it lists common projections. It also subscribes, through a weak handler
 * wrapper, to the static PrjCoordSysChangedEvent of CommonToolkit.PrjCoordSysWrap. When that event
 * reports a dataset-type change, SetSelectedDataPrjCoordSys applies the projection. Run opens the
 * same common projection list as the drop-down. Enable requires at least one writable active
 * dataset or datasource.
 */
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 设置投影(批量)
    /// </summary>
    internal class _CtrlActionSetProjection : CtrlAction
    {
        /// <summary>
        /// Keeps a strong reference to the delegate that the weak wrapper wraps, so that delegate
        /// lives as long as this action does.
        /// </summary>
        private CommonToolkit.PrjCoordSysWrap.PrjCoordSysChangedEventHandler WeakPrjCoordSysChangedEventDelegate;

        //设置投影(批量)
        public _CtrlActionSetProjection(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {
            // The caller must be an IButtonDropDown; otherwise dropButton is null and the
            // subscription on the next line throws inside the constructor.
            IButtonDropDown dropButton = this.Caller as IButtonDropDown;
            dropButton.DropDown += new EventHandler(this.dropdownButton_DropDown);
            this.WeakPrjCoordSysChangedEventDelegate = new CommonToolkit.PrjCoordSysWrap.PrjCoordSysChangedEventHandler(this.PrjCoordSysChangedEvent);
            WeakPrjCoordSysChangedEventHandler weakPrjCoordSysChangedEventHandler = new WeakPrjCoordSysChangedEventHandler(this.WeakPrjCoordSysChangedEventDelegate);
            // Tells the wrapper how to remove itself from the static event, so it can unsubscribe
            // without this class doing so.
            weakPrjCoordSysChangedEventHandler.RemoveDelegateCode = (weakEventHandler) =>
            {
                CommonToolkit.PrjCoordSysWrap.PrjCoordSysChangedEvent -= weakEventHandler;
            };
            CommonToolkit.PrjCoordSysWrap.PrjCoordSysChangedEvent += weakPrjCoordSysChangedEventHandler;
        }

        private void PrjCoordSysChangedEvent(object sender, CommonToolkit.PrjCoordSysWrap.PrjCoordSysChangedEventArgs e)
        {
            try
            {
                // Only notifications for DataType.Dataset are acted on; other types and any
                // exception are ignored.
                if (e.DataType == DataType.Dataset)
                {
                    SetSelectedDataPrjCoordSys(e.PrjCoordSys);
                }
            }
            catch
            {
            }
        }

        public void dropdownButton_DropDown(Object sender, System.EventArgs e)
        {
            try
            {
                // Fills the drop-down with common projections under the "CommonProjection" key for
                // the Dataset type; exceptions are swallowed.
                _Toolkit.CommonPrjCoordSys(this.Caller as IButtonDropDown, "CommonProjection", DataType.Dataset);
            }
            catch
            { }
        }

        /// <summary>
        /// 遍历选中的数据设置投影信息
        /// </summary>
        /// <param name="prjCoordSys"></param>
        public void SetSelectedDataPrjCoordSys(PrjCoordSys prjCoordSys)
        {
            try
            {
                string msg = string.Empty;
                // Selected datasets take precedence, and datasources change only when no dataset
                // is selected.
                if (Application.ActiveDatasets.Length > 0)
                {
                    for (int i = 0; i < Application.ActiveDatasets.Length; i++)
                    {
                        Dataset ds = Application.ActiveDatasets[i];
                        // Read-only datasets are left unchanged and produce an error line naming
                        // them as name@alias.
                        if (ds.IsReadOnly)
                        {
                            msg = string.Format(DataEditorResources.String_CtrlActionSetProjection_ReadOnlyDatasetError, ds.Name + "@" + ds.Datasource.Alias);
                        }
                        else
                        {
                            // When the dataset had no projection, the message names it as
                            // name@alias together with the new projection's name, read back after
                            // assignment.
                            if (ds.PrjCoordSys == null)
                            {
                                ds.PrjCoordSys = prjCoordSys;
                                msg = string.Format(DataEditorResources.String_CtrlActionSetProjection_DatasetOriPrjNull, ds.Name + "@" + ds.Datasource.Alias, ds.PrjCoordSys.Name);
                            }
                            else
                            {
                                string name = ds.PrjCoordSys.Name;
                                ds.PrjCoordSys = prjCoordSys;
                                string name1 = ds.PrjCoordSys.Name;
                                // This message uses the same format but gives the dataset name
                                // without its datasource alias, plus the new projection name.
                                msg = string.Format(DataEditorResources.String_CtrlActionSetProjection_DatasetOriPrjNull, ds.Name, name1);
                            }
                        }
                        // One line is written per dataset, covering read-only, newly set and
                        // replaced projections.
                        Application.ActiveApplication.Output.Output(msg, InfoType.Information);
                    }
                }
                else
                {
                    // Datasource branch: the same three cases as for datasets, applied to each
                    // active datasource.
                    for (int i = 0; i < Application.ActiveDatasources.Length; i++)
                    {
                        Datasource dss = Application.ActiveDatasources[i];
                        if (dss.IsReadOnly)
                        {
                            msg = string.Format(DataEditorResources.String_CtrlActionSetProjection_ReadOnlyDatasourceError, dss.Alias);
                        }
                        else
                        {
                            if (dss.PrjCoordSys == null)
                            {
                                dss.PrjCoordSys = prjCoordSys;
                                msg = string.Format(DataEditorResources.String_CtrlActionSetProjection_DatasourceOriPrjNull, dss.Alias, dss.PrjCoordSys.Name);
                            }
                            else
                            {
                                // Reads and writes the datasource through
                                // Application.ActiveDatasources[i], which is the same element dss
                                // holds.
                                string name = Application.ActiveDatasources[i].PrjCoordSys.Name;
                                Application.ActiveDatasources[i].PrjCoordSys = prjCoordSys;
                                string name1 = Application.ActiveDatasources[i].PrjCoordSys.Name;
                                msg = string.Format(DataEditorResources.String_CtrlActionSetProjection_DatasourceOriPrjNull, Application.ActiveDatasources[i].Alias, name1);
                            }
                        }
                        // One information line is written for each datasource.
                        Application.ActiveApplication.Output.Output(msg, InfoType.Information);
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 单次执行
        /// </summary>
        public override void Run()
        {
            // Unlike the DropDown handler, this call is not wrapped in try/catch, so an exception
            // propagates to the caller.
            _Toolkit.CommonPrjCoordSys(this.Caller as IButtonDropDown, "CommonProjection", DataType.Dataset);
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // The command is enabled by the first non-null writable dataset; only if none
                // exists are the active datasources checked the same way, and any exception leaves
                // it disabled.
                if (Application.ActiveDatasets.Length > 0)
                {
                    foreach (SuperMap.Data.Dataset dataset in Application.ActiveDatasets)
                    {
                        if (dataset != null && !dataset.IsReadOnly)
                        {
                            enable = true;
                            break;
                        }
                    }
                }
                if (!enable && Application.ActiveDatasources.Length > 0)
                {
                    foreach (SuperMap.Data.Datasource datasource in Application.ActiveDatasources)
                    {
                        if (datasource != null && !datasource.IsReadOnly)
                        {
                            enable = true;
                            break;
                        }
                    }
                }
            }
            catch
            { }
            return enable;
        }
    }
}
