/*
 * Unregisters the selected vector and grid datasets from versioning and writes one success or
 * failure message per handled dataset to the output window. Enable allows the command only when
 * every selected dataset is a vector or grid dataset that has a version.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
	class _CtrlActionUnRegisterDataset : CtrlAction
	{
		public _CtrlActionUnRegisterDataset()
			: base()
		{
		}

		public _CtrlActionUnRegisterDataset(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

        public override void Run()
		{
            try
			{
                // The first active data source gates the command; every selected dataset is
                // unregistered through the version manager of its own data source.
                Datasource datasource = Application.ActiveDatasources[0];
                var versionManager = datasource.VersionManager;
                if (datasource != null && datasource.VersionManager != null)
                {
                    foreach (Dataset dataset in Application.ActiveDatasets)
                    {
                        // Datasets of any other type are skipped without a message.
                        if (dataset is DatasetVector || dataset is DatasetGrid)
                        {
                            string strValue = string.Empty;

                            VersionManager datasetVersionManager = dataset.Datasource.VersionManager;
                            // A missing version manager counts as a failure without calling
                            // UnRegisterDataset, because && stops before the call.
                            bool result = datasetVersionManager != null && datasetVersionManager.UnRegisterDataset(dataset);
                            if (result)
                            {
                                strValue = string.Format(SuperMap.Desktop.Properties.AssistanceResources.String_DatasetUnregistSuccess, dataset.Name); ;
                            }
                            else
                            {
                                strValue = string.Format(SuperMap.Desktop.Properties.AssistanceResources.String_DatasetUnregistFailed, dataset.Name); ;
                                // On failure, an open dataset gets the dataset-is-open text
                                // prefixed to its message, so the output also reports that the
                                // dataset is open.
                                if (dataset.IsOpen)
                                {
                                    strValue = SuperMap.Desktop.Properties.AssistanceResources.String_DatasetIsOpen + strValue;
                                }
                            }
                            Application.ActiveApplication.Output.Output(strValue);                        
                        }
                    }
                }
			}
			catch (Exception ex)
			{
                // An exception stops the loop and only its stack trace is logged. Datasets handled
                // before it keep their outcome.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		public override bool Enable()
		{
			bool enable = true;

			try
			{
                // The result starts true and turns false at the first dataset that is neither
                // DatasetVector nor DatasetGrid, or that has no version. An empty selection
                // therefore leaves the command enabled. For example, a grid with a version
                // followed by an unversioned vector dataset yields false at the second dataset.
                foreach (Dataset dataset in Application.ActiveDatasets)
                {
                    if (!(dataset is DatasetVector) && !(dataset is DatasetGrid))
                    {
                        enable = false;
                        break;
                    }
                    if (!dataset.HasVersion)
                    {
                        enable = false;
                        break;
                    }
                
                }
                
			}
			catch (Exception ex)
			{
			}

			return enable;
		}
	}
}
