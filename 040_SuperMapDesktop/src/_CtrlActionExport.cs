/*
 * Menu actions that open the export dialog preset to a file type.
 */
using SuperMap.Data.Conversion;

namespace SuperMap.Desktop
{
    internal class _CtrlActionExport : SuperMap.Desktop.CtrlAction
    {
        /// <summary>
        /// 导出类型
        /// </summary>
        protected FileType m_fileType = FileType.None;

        public _CtrlActionExport()
        {
        }

        public _CtrlActionExport(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                _FormExport frmExport = new _FormExport();
                frmExport.CurrentFileType = this.m_fileType;
                // The dialog is modal, so Run returns only after it closes; any exception is
                // logged as a stack trace.
                frmExport.ShowDialog();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool result = false;
            try
            {
                // Export is enabled as soon as one datasource has an engine type other than
                // ImagePlugins. An empty workspace, a workspace holding only ImagePlugins
                // datasources, or an exception leaves it disabled.
                foreach (SuperMap.Data.Datasource datasource in SuperMap.Desktop.Application.ActiveApplication.Workspace.Datasources)
                {
                    if (datasource.EngineType != SuperMap.Data.EngineType.ImagePlugins)
                    {
                        result = true;
                        break;
                    }
                }
            }
            catch
            {
                // do nothing
            }
            return result;
        }
    }
}
