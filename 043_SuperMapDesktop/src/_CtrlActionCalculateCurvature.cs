/*
 * Opens the curvature calculation dialog as a modal command and enables it only when a grid
 * dataset is available. Enable first looks at the first active dataset, then scans every
 * datasource in the workspace for a grid dataset, whether read-only or not.
 */
namespace SuperMap.Desktop
{
    using SuperMap.Data;
    using System;
    using System.Windows.Forms;

    internal class _CtrlActionCalculateCurvature : CtrlAction
    {
        public _CtrlActionCalculateCurvature(IBaseItem caller, IForm formClass) : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                new _FormCalculateCurvature().ShowDialog();
            }
            catch (Exception exception)
            {
                // Failures are reported as fatal and tagged with the curvature function id, not
                // just as a stack trace.
                Application.ActiveApplication.Output.Output(exception, InfoType.Fatal, FunctionID.CalculateCurvature);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // A grid as the first active dataset enables the command at once, without the
                // scan. Only element 0 is tested, so a grid that follows another dataset type
                // falls through to the scan.
                if ((Application.ActiveDatasets != null) && ((Application.ActiveDatasets.Length > 0) && (Application.ActiveDatasets[0].Type == DatasetType.Grid)))
                {
                    return true;
                }
                foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
                {
                    if (!datasource.IsReadOnly)
                    {
                        foreach (Dataset dataset in datasource.Datasets)
                        {
                            if (dataset.Type == DatasetType.Grid)
                            {
                                enable = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        foreach (Dataset dataset2 in datasource.Datasets)
                        {
                            if (dataset2.Type == DatasetType.Grid)
                            {
                                enable = true;
                                break;
                            }
                        }
                    }
                    // The inner breaks only leave the dataset loop, so this test stops the
                    // datasource loop once a grid has been found.
                    if (enable)
                    {
                        break;
                    }
                }
            }
            catch
            {
            }
            // An exception during the checks leaves enable at the value it had reached, which is
            // false unless a grid was found first.
            return enable;
        }
    }
}
