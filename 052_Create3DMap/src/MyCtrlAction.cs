/*
 * Desktop command that opens the 2.5D map dialog. Enable caches the active workspace and enables
 * the command only when the workspace holds at least one datasource. Run passes that cached
 * workspace to the modal dialog.
 */
using System.Windows.Forms;

using SuperMap.Desktop;
using SuperMap.Data;


namespace Create3DMap
{
    class MyCtrlAction : CtrlAction
    {
         Workspace workspace;
        public MyCtrlAction( IBaseItem caller, IForm formClass )
            : base( caller, formClass )
        {
            
        }

        public override void Run()
        {
            IBaseItem item = this.Caller;
            if( item != null )
            {
                MapForm form = new MapForm(workspace);
                form.StartPosition = FormStartPosition.CenterScreen;
                form.ShowDialog();
            }
        }


        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // Run relies on this assignment, since nothing else sets the field, and any
                // exception leaves the command disabled.
                workspace = SuperMap.Desktop.Application.ActiveApplication.Workspace;
                Datasources datasources = workspace.Datasources;
                int count = datasources.Count;
                if (count == 0) { enable = false; }
                else { enable = true; }
            }
            catch { }
            return enable;
        }
    }
}
