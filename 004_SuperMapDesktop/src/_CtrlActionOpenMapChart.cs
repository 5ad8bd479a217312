/*
 * Opens a map window and adds each active dataset group to it as a chart layer. The parameterless
 * Run derives a map name from the first selected group and its datasource alias. It calls
 * Run(string) to open or activate the window with that title, then adds every selected group in
 * order to the current map view's map. Run(string) shows a wait cursor while it works and reports
 * failures to the output window. Enable turns the command on when any selected group carries chart
 * extension info.
 */
using System;
using SuperMap.Mapping;
using SuperMap.Chart;
using SuperMap.Data;
using static SuperMap.Desktop.CommonToolkit;


namespace SuperMap.Desktop
{
	/// <summary>
	/// CtrlAction,用于【海图作业-打开海图】
	/// </summary>
	internal class _CtrlActionOpenMapChart: CtrlAction
	{
        public _CtrlActionOpenMapChart()
            : base()
		{
		}

        public override void Run()
        {
            try
            {
                Map map = null;
                int count = Application.ActiveDatasetGroups.Length;
                if (count > 0)
                {
                    DatasetGroup[] dsGroups = Application.ActiveDatasetGroups;
                    // This default name, built from the workspace maps caption, is replaced below
                    // whenever there is at least one group, and the enclosing count check already
                    // requires that.
                    string mapName = MapWrap.GetAvailableMapName(SuperMap.Desktop.Properties.CoreResources.String_WorkspaceNodeCaptionMaps, true);
                    if (dsGroups.Length > 0)
                    {
                        // For a group "G1" in a datasource aliased "DS", the requested name is
                        // "G1@DS".
                        mapName = MapWrap.GetAvailableMapName(string.Format("{0}@{1}", dsGroups[0].Name, dsGroups[0].Datasource.Alias), true);
                    }

                    Run(mapName);
                    // The layers go into the map of whichever map view is current once the window
                    // has been opened or activated.
                    if (_PluginMapView.CurrentFormMap != null && _PluginMapView.CurrentFormMap.MapControl != null)
                    {
                        map = _PluginMapView.CurrentFormMap.MapControl.Map;
                    }

                    for (int i = 0; i < count; i++)
                    {
                        try
                        {
                            // Each group is added inside its own try, so a group that cannot be
                            // added does not stop the remaining ones.
                            map.Layers.AddChart(Application.ActiveDatasetGroups[i], true);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }
        }

        public void Run(string strMapName)
        {
            System.Windows.Forms.Form mainForm = Application.ActiveApplication.MainForm as System.Windows.Forms.Form;
            mainForm.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapChartOpen);

                // An existing map window with the same title is activated instead of a second one
                // being opened.
                System.Windows.Forms.Form formMap = _Toolkit.GetFormByTitle(strMapName, NewWindowType.WindowType_Map);
                if (formMap == null)
                {

                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.MapChartOpen);
                    Workspace wrok = Application.ActiveApplication.Workspace;

                    FormMap form = new FormMap(strMapName);
                    // A new window opens in normal state only when the currently active form is
                    // itself in normal state; otherwise it keeps the FormMap default.
                    if (Application.ActiveApplication.MainForm.FormManager.ActiveForm != null &&
                        (Application.ActiveApplication.MainForm.FormManager.ActiveForm as System.Windows.Forms.Form).WindowState == System.Windows.Forms.FormWindowState.Normal)
                    {
                        form.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    }
                    form.Show();
                }
                else
                {
                    formMap.Activate();
                }
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.MapChartOpen);
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e, InfoType.Exception, FunctionID.MapChartOpen);
            }
            // The reset comes after the catch, so the cursor returns to default on both success
            // and failure.
            mainForm.Cursor = System.Windows.Forms.Cursors.Default;
        }

		public override bool Enable()
		{
            bool isEnable = false;

            try
            {
                for (int i = 0; i < Application.ActiveDatasetGroups.Length; i++)
                {
                    // A group counts as a chart when its extension info reports so; the first such
                    // group enables the command.
                    S57DatasetGroupExtInfo extInfo = new S57DatasetGroupExtInfo(Application.ActiveDatasetGroups[i]);
                    if (extInfo.IsChartDatasetGroup())
                    {
                        isEnable = true;
                        break;
                    }
                }
            }
            catch
            {
            }
            return isEnable;
		}
	}
}
