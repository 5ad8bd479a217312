/*
 * Opens the dataset copy dialog and decides when that command is available. A datasource can only
 * take part if its engine is not an image plugin or one of the web or map service engines that
 * IsEngineWebOrImage lists. With datasets selected, the first one's datasource must pass that
 * check, and the workspace must hold at least one writable datasource that also passes it. With no
 * datasets selected, any writable active datasource is enough. Errors in Run and in the engine
 * check are written to the output window as stack traces.
 */
using SuperMap.Data;
using SuperMap.Desktop.UI;
using System;


namespace SuperMap.Desktop
{
    internal class _CtrlActionCopyDataset : SuperMap.Desktop.CtrlAction
    {
        public _CtrlActionCopyDataset()
        {
            this.InitializeComponent();
        }

        public _CtrlActionCopyDataset(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
        }

        private void m_copydatasetControl_DatasetCreated(object sender, EventArgs e)
        {

        }

        #region override

        public override void Run()
        {
            try
            {
                // The dialog is modal; any copying happens inside it, and this method does not
                // read its result.
                _FormDatasetCopyTo fm = new _FormDatasetCopyTo();
                fm.ShowDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion override

        /// <summary>
        /// True when the engine is one of the six listed image or service engines. If reading the
        /// engine type throws, the trace is logged and false is returned, so the datasource counts
        /// as usable.
        /// </summary>
        private bool IsEngineWebOrImage(Datasource datasource)
        {
            bool result = false;
            try
            {
                result = (datasource.EngineType == EngineType.ImagePlugins ||
                                   datasource.EngineType == EngineType.OGC ||
                                   datasource.EngineType == EngineType.iServerREST ||
                                   datasource.EngineType == EngineType.SuperMapCloud ||
                                   datasource.EngineType == EngineType.GoogleMaps ||
                                   datasource.EngineType == EngineType.MapWorld);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                if (Application.ActiveDatasets.Length > 0)
                {
                    if (!IsEngineWebOrImage(Application.ActiveDatasets[0].Datasource))
                    {
                        // Scans all workspace datasources, not only the active ones; the first
                        // writable one with a usable engine enables the command, and that can be
                        // the source datasource itself.
                        for (int i = 0; i < Application.ActiveApplication.Workspace.Datasources.Count; i++)
                        {
                            Datasource datasource = Application.ActiveApplication.Workspace.Datasources[i];
                            if (!datasource.IsReadOnly && !IsEngineWebOrImage(datasource))
                            {
                                enable = true;
                                break;
                            }
                        }
                    }
                }
                else if (Application.ActiveDatasets.Length == 0)
                {
                    // When no dataset is selected, a writable active datasource is enough; its
                    // engine type is not checked here.
                    for (int i = 0; i < Application.ActiveDatasources.Length; i++)
                    {
                        if (!Application.ActiveDatasources[i].IsReadOnly)
                        {
                            enable = true;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
            return enable;
        }
    }
}
