/*
 * Menu action that opens the data import dialog, and that is enabled only while at least one
 * active datasource is writable.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Data.Conversion;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Conversion;
using DocumentFormat.OpenXml.Packaging;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class _CtrlActionImportContextMenu : CtrlAction
    {
        protected FileType m_fileType;

        public _CtrlActionImportContextMenu()
        {
            m_fileType = FileType.None;
        }
        public _CtrlActionImportContextMenu(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            m_fileType = FileType.None;
        }

        public override void Run()
        {
            // The dialog is shown modally and disposed once it closes. Any exception is not
            // rethrown; its stack trace is written to the application output.
            try
            {
                FormDataImport formdataimport = new FormDataImport();
                formdataimport.ShowDialog();
                formdataimport.Dispose();

            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        public override bool Enable()
        {
            try
            {
                // The scan stops at the first datasource that is not read-only. With no active
                // datasources, or only read-only ones, the result stays false, and an exception
                // also gives false.
                bool enable = false;
                foreach (var datasource in Application.ActiveDatasources)
                {
                    if (!datasource.IsReadOnly)
                    {
                        enable = true;
                        break;
                    }
                }
                return enable;
            }
            catch
            {
            }
            return false;
        }
    }
}
