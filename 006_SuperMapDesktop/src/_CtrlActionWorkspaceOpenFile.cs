/*
 * Shows a file dialog that lets the user pick a single existing workspace file, filtered by the
 * resource filter string. The chosen path goes to _Toolkit.OpenWorkEnvironment. Cancelling the
 * dialog does nothing, and any exception is swallowed without any message.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class _CtrlActionWorkspaceOpenFile : CtrlAction
    {
        public _CtrlActionWorkspaceOpenFile(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Title = DataViewResources.String_OpenWorkspace;
                openFileDialog.Multiselect = false;
                // Names that do not exist are rejected in the dialog itself, so only existing
                // paths reach the toolkit.
                openFileDialog.CheckFileExists = true;
                openFileDialog.Filter = DataViewResources.String_WorkspaceFileFilter;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string fileName = openFileDialog.FileName;
                    string password = string.Empty;
                    // The call passes an empty password string and false as its third argument.
                    _Toolkit.OpenWorkEnvironment(fileName, password, false);
                }
            }
            catch
            {
            }
        }
    }
}
