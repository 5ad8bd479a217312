/*
 * Opens the pyramid manager dialog, preloaded with the currently active datasets. The command is
 * enabled when the workspace holds at least one suitable datasource.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 创建金字塔工具类
    /// </summary>
    internal class _CtrlActionPyramid : CtrlAction
    {
        public _CtrlActionPyramid()
        {

        }

        public override void Run()
        {
            try
            {
                _FormDatasetPyramidManager datasetPyramidFrom = new _FormDatasetPyramidManager();
                // The grid is filled before the modal dialog opens.
                datasetPyramidFrom.AppendDatasetToGridView(Application.ActiveDatasets);
                datasetPyramidFrom.ShowDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // A datasource qualifies if it uses the ImagePlugins engine or is writable. An
                // empty workspace, or any exception, leaves the command disabled.
                foreach (Data.Datasource dt in Application.ActiveApplication.Workspace.Datasources)
                {
                    if (dt.EngineType == Data.EngineType.ImagePlugins || !dt.IsReadOnly)
                    {
                        enable = true;
                        break;
                    }
                }
            }
            catch
            { }
            return enable;

        }
    }
}
