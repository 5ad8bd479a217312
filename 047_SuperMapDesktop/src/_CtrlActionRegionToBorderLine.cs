/*
 * Opens a modal _FormRegionToBorderLine dialog from a desktop command. The command is enabled only
 * while some datasource in the active workspace holds at least one dataset of type Region, and it
 * always reports an unchecked state.
 */
#region Using Directives

using SuperMap.Data;
using System;
using System.Windows.Forms;
#endregion

namespace SuperMap.Desktop
{
    internal class _CtrlActionRegionToBorderLine : CtrlAction
    {
        public _CtrlActionRegionToBorderLine()
            : base()
        {
        }
        public _CtrlActionRegionToBorderLine(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass) :
            base(caller, formClass)
        {
        }
        public override void Run()
        {
            try
            {
                _FormRegionToBorderLine formLayersTimeAnimatedSetting = new _FormRegionToBorderLine();
                // ShowDialog blocks until the dialog closes; an exception from creating or showing
                // it is caught, and only its stack trace goes to the application output.
                formLayersTimeAnimatedSetting.ShowDialog();
            }
            catch (System.Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace);
            }
        }

        public override bool Enable()
        {
            bool result = false;
            try
            {
                // Datasources are scanned in order, stopping at the first Region dataset; with no
                // datasources or no such dataset the result stays false.
                if (Application.ActiveApplication.Workspace.Datasources != null && Application.ActiveApplication.Workspace.Datasources.Count > 0)
                {
                    Datasources datasources = Application.ActiveApplication.Workspace.Datasources;
                    for (int i = 0; i < datasources.Count; i++)
                    {
                        if (datasources[i].Datasets != null && datasources[i].Datasets.Count > 0)
                        {
                            Datasets datasets = datasources[i].Datasets;
                            for (int j = 0; j < datasets.Count; j++)
                            {
                                if (datasets[j].Type == DatasetType.Region)
                                {
                                    result = true;
                                    break;
                                }

                            }
                        }

                        // The inner break only leaves the dataset loop, so this check is needed to
                        // stop the datasource loop as well.
                        if (result)
                        {
                            break;
                        }
                    }
                }
            }
            catch
            { }
            // An exception during the scan is swallowed, and the value found up to then is
            // returned.
            return result;
        }

        public override CheckState Check()
        {
            CheckState result = CheckState.Unchecked;
            return result;
        }
    }
}
