/*
 * Command that reports Image as its dataset type and, when run, shows the dialog for a new image
 * dataset.
 */
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    class _CtrlActionNewDatasetImage : _CtrlActionNewDataset
    {
        public _CtrlActionNewDatasetImage()
        {
        }

        public override DatasetType DatasetType
        {
            get
            {
                return DatasetType.Image;
            }
        }

        public override void Run()
        {
            try
            {
                // Run does not call the base implementation; it records the run and shows
                // _FormNewDatasetImage modally without an owner, and logs only the stack trace on
                // failure.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.NewImageDataset);
                _FormNewDatasetImage form = new _FormNewDatasetImage();
                form.ShowDialog();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
