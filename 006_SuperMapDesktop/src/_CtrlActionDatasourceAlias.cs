/*
 * Keeps a text box in step with the alias of the datasource in focus and renames that datasource
 * from the box. The constructor subscribes to the application's active-dataset and
 * active-datasource change events, and both handlers refill the box through one method. Run writes
 * the box text as the new alias, then reads the alias back into the box. The datasource in focus
 * is the single active datasource when there is exactly one, otherwise the datasource of the first
 * active dataset.
 */
using System;
using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{

    /// <summary>
    /// <para xml:lang="zh-CN">
    /// 数据源别名菜单类。
    /// </para>
    /// <para xml:lang="en">
    /// Menu item class for datasource name.
    /// </para>
    /// </summary>
    internal class _CtrlActionDatasourceAlias : CtrlAction
    {
        /// <summary>
        /// These fields keep the handler delegates referenced for as long as the action lives,
        /// while the subscriptions go through WeakEventHandler wrappers built from them.
        /// </summary>
        private EventHandler WeakActiveDatasetsChangedDelegate;
        private EventHandler WeakActiveDatasourcesChangedDelegate;

        /// <summary>
        /// <para xml:lang="zh-CN">
        /// 数据源名称菜单类构造函数。
        /// </para>
        /// <para xml:lang="en">
        /// Constructs the menu item for datasource name.
        /// </para>
        /// </summary>
        public _CtrlActionDatasourceAlias()
        {
            try
            {
                this.WeakActiveDatasetsChangedDelegate = new EventHandler(Application_ActiveDatasetsChanged);
                this.WeakActiveDatasourcesChangedDelegate = new EventHandler(this.Application_ActiveDatasourcesChanged);
                // Each wrapper is given the code that unsubscribes it from its own application
                // event.
                WeakEventHandler weakActiveDatasetsChanged = new WeakEventHandler(this.WeakActiveDatasetsChangedDelegate)
                {
                    RemoveDelegateCode = weakEventHandler => Application.ActiveDatasetsChanged -= weakEventHandler
                };
                Application.ActiveDatasetsChanged += weakActiveDatasetsChanged;
                WeakEventHandler weakActiveDatasourcesChanged = new WeakEventHandler(this.WeakActiveDatasourcesChangedDelegate)
                {
                    RemoveDelegateCode = weakEventHandler => Application.ActiveDatasourcesChanged -= weakEventHandler
                };
                Application.ActiveDatasourcesChanged += weakActiveDatasourcesChanged;
            }
            catch (Exception exp)
            {
                Application.ActiveApplication.Output.Output(exp.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 执行该菜单项对应的功能。
        /// </summary>
        public override void Run()
        {
            ITextBox textBox = this.Caller as ITextBox;
            Datasource datasource = null;
            try
            {
                if (Application.ActiveDatasources.Length == 1)
                {
                    datasource = Application.ActiveDatasources[0] as Datasource;

                    // Empty text leaves the alias unchanged.
                    if (!textBox.Text.Equals(string.Empty))
                    {
                        datasource.Workspace.Datasources.ModifyAlias(datasource.Alias, textBox.Text);
                    }
                }
                else if (Application.ActiveDatasets.Length > 0)
                {
                    datasource = Application.ActiveDatasets[0].Datasource;

                    if (!textBox.Text.Equals(string.Empty))
                    {
                        datasource.Workspace.Datasources.ModifyAlias(datasource.Alias, textBox.Text);
                    }
                }
            }
            catch (Exception exp)
            {
                Application.ActiveApplication.Output.Output(exp.StackTrace, InfoType.Exception);
            }
            // This separate try refills the box from the datasource's actual alias even after a
            // failed rename, and with empty text it restores the current alias. Errors here are
            // ignored.
            try
            {
                if (datasource != null)
                {
                    textBox.Text = datasource.Alias;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 判断菜单项是否可用。只有一个活动数据源，或者活动数据集数目大于1时菜单项可用。
        /// </summary>
        /// <returns>可用是返回 true，否则返回 false。</returns>
        public override bool Enable()
        {
            bool isSet = false;
            try
            {
                // Because more than one active dataset is required, a single active dataset with
                // no single active datasource leaves the item disabled, even though Run and
                // SetAliasTextBox accept one dataset.
                if (Application.ActiveDatasources.Length == 1 || Application.ActiveDatasets.Length > 1)
                {
                    isSet = true;
                }
            }
            catch
            {
            }
            return isSet;
        }

        private void Application_ActiveDatasourcesChanged(object sender, EventArgs e)
        {
            this.SetAliasTextBox();
        }
        
        private void Application_ActiveDatasetsChanged(object sender, EventArgs e)
        {
            this.SetAliasTextBox();
        }


        /// <summary>
        /// Uses the same precedence as Run: the single active datasource, then the first active
        /// dataset's datasource, otherwise the box is cleared.
        /// </summary>
        private void SetAliasTextBox()
        {
            try
            {
                ITextBox textBox = this.Caller as ITextBox;
                if (Application.ActiveDatasources.Length == 1)
                {

                    textBox.Text = Application.ActiveDatasources[0].Alias;

                }
                else if (Application.ActiveDatasets.Length > 0)
                {

                    textBox.Text = Application.ActiveDatasets[0].Datasource.Alias;

                }
                else
                {
                    textBox.Text = string.Empty;
                }
            }
            catch (Exception exp)
            {
                Application.ActiveApplication.Output.Output(exp.StackTrace, InfoType.Exception);
            }
        }
    }
}
