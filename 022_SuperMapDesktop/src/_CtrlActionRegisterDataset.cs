/*
 * Command that registers each active vector or grid dataset with the VersionManager of its
 * datasource and writes one success or failure line per dataset to the output. Enable turns the
 * command off as soon as any active dataset is neither vector nor grid, or already reports
 * HasVersion. Run also skips other dataset types itself.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 数据集注册分布命令
    /// </summary>
    class _CtrlActionRegisterDataset:CtrlAction
    {
        public _CtrlActionRegisterDataset( )
        {
        }

        public _CtrlActionRegisterDataset( IBaseItem caller, IForm formClass )
            : base( caller, formClass )
        {
        }

        public override void Run()
        {
            try
            {                
                // The first active datasource gates the command, and every active dataset is registered
                // through the version manager of its own datasource.
                Datasource datasource = Application.ActiveDatasources[0];
                VersionManager versionManager = datasource.VersionManager;
                if (datasource != null && datasource.VersionManager != null)
                {
                    foreach (Dataset dataset in Application.ActiveDatasets)
                    {
                        if (dataset is DatasetVector || dataset is DatasetGrid)
                        {
                            string msg = string.Empty;
                            VersionManager datasetVersionManager = dataset.Datasource.VersionManager;
                            // A datasource without a version manager reports the dataset as
                            // failed, not skipped.
                            if (datasetVersionManager != null && datasetVersionManager.RegisterDataset(dataset))
                            {
                                msg = string.Format(AssistanceResources.String_DatasetRegistSuccess, dataset.Name);
                                
                            }
                            else
                            {
                                msg = string.Format(AssistanceResources.String_DatasetRegistFailed, dataset.Name);
                            }
                            Application.ActiveApplication.Output.Output(msg);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception's stack trace is written, without its message.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        public override bool Enable()
        {
            // Starts true, so the command is enabled when there are no active datasets; an
            // exception part way through keeps the value reached so far.
            bool enable = true;

            try
            {
                foreach (Dataset dataset in Application.ActiveDatasets)
                {
                    if ((!(dataset is DatasetVector)) && (!(dataset is DatasetGrid)))
                    {
                        enable = false;
                        break;
                    }
                    //如果数据集已经分布过了就不能再注册分布 
                    if (dataset.HasVersion)
                    {
                        enable = false;
                        break;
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
