/*
 * Menu action that opens the surface point extraction dialog modally. It is enabled when any
 * datasource contains a point or 3D point dataset, and it always reports an unchecked state.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal   class _CtrlActionSurfaceExtractDatasetPoint : CtrlAction
    {
        public _CtrlActionSurfaceExtractDatasetPoint()
        {

        }
        public _CtrlActionSurfaceExtractDatasetPoint(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }
        public override void Run()
        {
            try
            {
                // No function-usage record is made before the dialog opens, unlike the profile,
                // grid and cut-fill actions.
                _FormSurfaceExtractDatasetPoint formSurfaceExtractDatasetPoint = new _FormSurfaceExtractDatasetPoint();
                formSurfaceExtractDatasetPoint.ShowDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }  
        }
        public override bool Enable()
        {
            bool result = false;
            try
            {


                Datasources datasources = Application.ActiveApplication.Workspace.Datasources;
                // Null or empty datasource and dataset collections are skipped, and any exception
                // while scanning is swallowed, keeping the result reached so far.
                if (datasources != null && datasources.Count > 0)
                {
                    for (int i = 0; i < datasources.Count; i++)
                    {
                        Datasource datasource = datasources[i];
                        if (datasource.Datasets != null && datasource.Datasets.Count > 0)
                        {
                            for (int j = 0; j < datasource.Datasets.Count; j++)
                            {
                                Dataset dataset = datasource.Datasets[j];
                                if (dataset.Type == DatasetType.Point || dataset.Type == DatasetType.Point3D)
                                {
                                    result = true;
                                    // This break exits only the dataset loop, so the outer loop
                                    // goes on scanning datasources; the outcome does not change
                                    // because result is never set back to false.
                                    break;
                                }
                            }
                        }
                    }
                }

               
            }
            catch
            {

            }
            return result;

        }
        /// <summary>
        /// Always Unchecked, whatever the workspace holds.
        /// </summary>
        public override CheckState Check()
        {
            CheckState result = CheckState.Unchecked;

          
            return result;

        }
    }
}
