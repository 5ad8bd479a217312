/*
 * Ribbon action that opens the modal dialog for appending chart data. It is enabled only while the
 * workspace has at least one datasource that is both connected and writable, which is the same
 * test the dialog uses to list its targets.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	internal class _CtrlActionAppendS57 : CtrlAction
	{
        public _CtrlActionAppendS57(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
		}

		public override void Run()
		{
			try
			{										
				_FormAppendChartData frm = new _FormAppendChartData();
				// Any exception from building or showing the dialog is swallowed.
				frm.ShowDialog();
			}
			catch
			{
			}
		}

		public override bool Enable()
		{
			bool bState = false;
			try
			{
                for (int i = 0; i < Application.ActiveApplication.Workspace.Datasources.Count; i++)
                {
                    Datasource datasource = Application.ActiveApplication.Workspace.Datasources[i];
                    // Stops at the first qualifying datasource. An empty workspace, or an
                    // exception, leaves the action disabled.
                    if (!datasource.IsReadOnly && datasource.IsConnected)
                    {
                        bState = true;
                        break;
                    }
                }
			}
			catch
			{
			}
            return bState;
		}
	}
}
