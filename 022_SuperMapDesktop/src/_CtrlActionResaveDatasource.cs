/*
 * Drives a ribbon combo box that lists the aliases of writable workspace datasources, and copies
 * the chosen datasource into the active transformation form as its resave target. While the action
 * is active it listens to the workspace datasource events for alias change, close, open and
 * create, and each event rebuilds the list through SetItems. Deactivate and Dispose remove those
 * handlers, and a ribbon tab change removes and re-adds them. Enable switches the action on only
 * for a _FormTransformation whose TransData.IsResaveDataset is true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 添加了对数据源事件的管理，使对数据源的打开、关闭等操作，界面上相应显示。
    /// </summary>
    class _CtrlActionResaveDatasource : CtrlAction, IDisposable
    {
        public _CtrlActionResaveDatasource()
            : base()
        {
        }

        public _CtrlActionResaveDatasource(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Activated(object sender, EventArgs e)
        {
            try
            {
                // The list is filled before subscribing, so it already matches the workspace. If
                // Caller is not an IComboBox, SetItems fails on its first line and only logs the
                // stack trace.
                SetItems(this.Caller as IComboBox, Application.ActiveForm as _FormTransformation);
                //注册事件
                Application.ActiveApplication.Workspace.Datasources.AliasModified += Datasources_AliasModified;
                Application.ActiveApplication.Workspace.Datasources.Closed += Datasources_Closed;
                Application.ActiveApplication.Workspace.Datasources.Opened += Datasources_Opened;
                Application.ActiveApplication.Workspace.Datasources.Created += Datasources_Created;
                
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.DatasetForm_DatasetTransformation);
            }
        }

        /// <summary>
        /// Each removal must match a subscription made in Activated, so these four events have to
        /// stay in step with that list.
        /// </summary>
        public override void Deactivate(object sender, EventArgs e)
        {
            try
            {
                Application.ActiveApplication.Workspace.Datasources.AliasModified -= Datasources_AliasModified;
                Application.ActiveApplication.Workspace.Datasources.Closed -= Datasources_Closed;
                Application.ActiveApplication.Workspace.Datasources.Opened -= Datasources_Opened;
                Application.ActiveApplication.Workspace.Datasources.Created -= Datasources_Created;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.DatasetForm_DatasetTransformation);
            }
        }

        public override void Ribbon_SelectedTabChanged(object sender, FormControlEvents.TabEventArgs e)
        {
            // Unsubscribing first keeps each handler attached once. A C# event += adds another
            // copy of the delegate on every call, so calling Activated alone again would make each
            // datasource event rebuild the list repeatedly.
            Deactivate(null, null);
            Activated(null, null);
        }

        /// <summary>
        /// 资源释放
        /// </summary>
        public override void Disposed(object sender, EventArgs e)
        {
            // Dispose detaches the same handlers that Deactivate detaches, so disposing the action
            // stops the workspace from calling back into it.
            Dispose();
        }

        #region  对数据源事件的管理，使对数据源的打开、关闭等操作，界面上相应显示。

        /// <summary>
        /// All four handlers ignore their event arguments and rebuild the whole list. Any change to
        /// which datasources exist or what they are called therefore refreshes the combo box.
        /// </summary>
        private void Datasources_Created(object sender, DatasourceCreatedEventArgs e)
        {
            SetItems(this.Caller as IComboBox, Application.ActiveForm as _FormTransformation);
        }


        private void Datasources_Opened(object sender, DatasourceOpenedEventArgs e)
        {
            SetItems(this.Caller as IComboBox, Application.ActiveForm as _FormTransformation);
        }

        private void Datasources_Closed(object sender, DatasourceClosedEventArgs args)
        {
            SetItems(this.Caller as IComboBox, Application.ActiveForm as _FormTransformation);
        }

        private void Datasources_AliasModified(object sender, DatasourceAliasModifiedEventArgs e)
        {
            SetItems(this.Caller as IComboBox, Application.ActiveForm as _FormTransformation);
        }
        #endregion

        /// <summary>
        /// 配置comboBox的Item
        /// </summary>
        /// <param name="form"></param>
        private void SetItems(IComboBox comboBox, _FormTransformation form)
        {
            try
            {
                // Clearing first makes every call a full rebuild, so repeated events never leave
                // duplicate entries.
                comboBox.Items.Clear();
                comboBox.Items.AddRange(this.EditableDatasourceAlias);
                try
                {
                    // Reading ResaveDatasource throws when the form, its TransData or its
                    // ResaveDatasource is null, which sends control to the inner catch. Otherwise
                    // the combo box shows that datasource's alias.
                    if (form.TransData.ResaveDatasource.IsConnected)
                    {
                    }       
                    comboBox.SelectedText = form.TransData.ResaveDatasource.Alias; 
                }
                catch
                {
                    // This is the fallback when no current resave datasource can be shown. It
                    // selects the first writable alias and runs the action so that datasource
                    // becomes the form's resave target. With an empty list nothing is selected and
                    // Run is not called.
                    if (comboBox.Items.Count > 0)
                    {
                        comboBox.SelectedIndex = 0;
                        this.Run();
                    }
                }
                
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 数据源表可以写的数据源
        /// </summary>
        private _ComboBoxItem[] EditableDatasourceAlias
        {
            // A new array is built on every read. It walks the workspace datasources by index and
            // keeps those that are not read-only. For example, datasources A (writable), B
            // (read-only) and C (writable) yield items A and C.
            get
            {
                List<_ComboBoxItem> comboboxItems = new List<_ComboBoxItem>();

                for (int i = 0; i < Application.ActiveApplication.Workspace.Datasources.Count; i++)
                {
                    Datasource datasource = Application.ActiveApplication.Workspace.Datasources[i];
                    if (!datasource.IsReadOnly)
                    {
                        _ComboBoxItem comboboxItem = new _ComboBoxItem();
                        // Text and Name both hold the alias, because Run looks the datasource up
                        // by the combo box's selected text.
                        comboboxItem.Text = comboboxItem.Name = datasource.Alias;
                        comboboxItems.Add(comboboxItem);
                    }
                }
                return comboboxItems.ToArray();
            }
        }

        /// <summary>
        /// 执行操作
        /// </summary>
        public override void Run()
        {
            try
            {
                // Run changes nothing unless the active form is a _FormTransformation and the
                // selected text resolves to a datasource. Any exception is logged rather than
                // raised.
                _FormTransformation formTransform = Application.ActiveForm as _FormTransformation;
                IComboBox comboBox = this.Caller as IComboBox;
                Datasource datasource = Application.ActiveApplication.Workspace.Datasources[comboBox.SelectedText];
                
                if (formTransform != null && datasource != null 
                    )
                {
                    formTransform.TransData.ResaveDatasource = datasource;
                    // The existing ResaveName may already be taken in the newly chosen datasource.
                    // In that case it is replaced by the name GetAvailableDatasetName derives from
                    // it, and a name that is free is kept as it is.
                    if (!datasource.Datasets.IsAvailableDatasetName(formTransform.TransData.ResaveName))
                    {
                        formTransform.TransData.ResaveName = datasource.Datasets.GetAvailableDatasetName(formTransform.TransData.ResaveName);
                    }
                    
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// action是否可用
        /// </summary>
        public override bool Enable()
        {
            // The result stays false when the active form is not a _FormTransformation, when its
            // TransData.IsResaveDataset is false, or when reading either of them throws.
            bool enable = false;
            try
            {
                _FormTransformation formTransform = Application.ActiveForm as _FormTransformation;
                if ((formTransform != null)
                    && formTransform.TransData.IsResaveDataset)
                {
                    enable = true;
                }
            }
            catch (Exception ex)
            {
            }
            return enable;
        }

        /// <summary>
        /// 回收对象资源
        /// </summary>
        public void Dispose()
        {
            //释放数据源事件。
            Application.ActiveApplication.Workspace.Datasources.AliasModified -= Datasources_AliasModified;
            Application.ActiveApplication.Workspace.Datasources.Closed -= Datasources_Closed;
            Application.ActiveApplication.Workspace.Datasources.Opened -= Datasources_Opened;
            Application.ActiveApplication.Workspace.Datasources.Created -= Datasources_Created;
        }
    }

}
