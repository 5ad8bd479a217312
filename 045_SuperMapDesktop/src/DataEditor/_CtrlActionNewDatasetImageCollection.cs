/*
 * Menu action that, when run, records the function use with the user-info manager and opens the
 * image-collection creation dialog modally. Its dataset type is ImageCollection. Any exception is
 * caught and its stack trace is written to the output as an exception.
 */
using System;

namespace SuperMap.Desktop.DataEditor
{
    internal class _CtrlActionNewDatasetImageCollection : _CtrlActionNewDataset
    {
        public _CtrlActionNewDatasetImageCollection()
            : base()
        {
        }

        public override NewDatasetType newDatasetType
        {
            get { return NewDatasetType.ImageCollection; }
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun((FunctionID)80897);
                _FormCreateDatasetImageCollection frm = new _FormCreateDatasetImageCollection();
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
