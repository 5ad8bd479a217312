/*
 * Keeps the action's Caller text box showing the server of the current connection. That is the
 * server of the one active datasource when exactly one is active, otherwise that of the first
 * active dataset's datasource, and otherwise the box is empty. The constructor hooks both
 * active-selection change events so the text refreshes on each change, and Run has no body.
 */
using System;
using SuperMap.Desktop.UI;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 激活数据源的服务字样
    /// </summary>
    internal class _CtrlActionDatasourceServer : CtrlAction
    {
        /// <summary>
        /// Each field holds one handler delegate owned by this action. The WeakEventHandler
        /// wrappers built in the constructor are what get added to the application events.
        /// </summary>
        private EventHandler WeakActiveDatasetsChangedDelegate;
        private EventHandler WeakActiveDatasourcesChangedDelegate;

        public _CtrlActionDatasourceServer()
        {
            try
            {
                //管理目标下的ActiveDatasourcesChanged事件
                WeakActiveDatasetsChangedDelegate = new EventHandler(Application_ActiveDatasourcesChanged);
                WeakActiveDatasourcesChangedDelegate = new EventHandler(Application_ActiveDatasetsChanged);

                WeakEventHandler datasourcesHandler = new WeakEventHandler(WeakActiveDatasetsChangedDelegate);
                // RemoveDelegateCode gives the wrapper a way to remove its delegate from the same
                // event it is added to on the next lines.
                datasourcesHandler.RemoveDelegateCode = new Action<EventHandler>(delegate(EventHandler weakEventHandler)
                {
                    Application.ActiveDatasourcesChanged -= weakEventHandler;
                });
                Application.ActiveDatasourcesChanged += (EventHandler)datasourcesHandler;

                WeakEventHandler datasetsHandler = new WeakEventHandler(WeakActiveDatasourcesChangedDelegate);
                datasetsHandler.RemoveDelegateCode = new Action<EventHandler>(delegate(EventHandler weakEventHandler)
                {
                    Application.ActiveDatasetsChanged -= weakEventHandler;
                });
                Application.ActiveDatasetsChanged += (EventHandler)datasetsHandler;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 菜单项的执行方法
        /// </summary>
        public override void Run()
        {
        }

        //菜单项是否可用
        public override bool Enable()
        {
            bool isEnable = false;
            try
            {
                // Enabled when any datasets are active or exactly one datasource is active. If
                // accessing either collection throws, the item stays disabled.
                isEnable = Application.ActiveDatasets.Length > 0 || Application.ActiveDatasources.Length == 1;
            }
            catch
            { }
            return isEnable;
        }

        private void Application_ActiveDatasetsChanged(object sender, EventArgs e)
        {
            this.SetSeverTextBox();
        }

        private void Application_ActiveDatasourcesChanged(object sender, EventArgs e)
        {
            this.SetSeverTextBox();
        }

        /// <summary>
        /// 设置服务的信息
        /// </summary>
        private void SetSeverTextBox()
        {
            try
            {
                // If Caller is not an ITextBox, textBox is null and the assignment throws, which
                // the empty catch discards.
                ITextBox textBox = this.Caller as ITextBox;
                // A single active datasource takes precedence over active datasets. Two or more
                // active datasources with no active dataset clear the text.
                if (Application.ActiveDatasources.Length == 1)
                {
                    textBox.Text = Application.ActiveDatasources[0].ConnectionInfo.Server;
                }
                else if (Application.ActiveDatasets.Length > 0)
                {
                    textBox.Text = Application.ActiveDatasets[0].Datasource.ConnectionInfo.Server;
                }
                else
                {
                    textBox.Text = string.Empty;
                }
            }
            catch
            {
            }
        }
    }
}
