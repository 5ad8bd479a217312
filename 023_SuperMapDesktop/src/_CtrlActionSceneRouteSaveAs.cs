/*
 * Route toolbar action that saves all routes of the current fly manager to a file the user picks.
 * It is enabled when there is at least one route. After saving, it records the file path and
 * clears the unsaved-changes flag.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Realspace;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    class _CtrlActionSceneRouteSaveAs : _CtrlActionSceneRouteCurrent
    {
        #region 构造函数

        public _CtrlActionSceneRouteSaveAs(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        #endregion

        public override void Run()
        {
            // The base route action runs before the dialog is opened.
            base.Run();
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CtrlActionSceneRouteSaveAs);

                System.Windows.Forms.SaveFileDialog dig = new SaveFileDialog();
                dig.Filter = RealspaceViewResources.String_RouteFileFilter;
                dig.Title = CoreResources.String_SaveAs;
                // This only proposes a default name; the user can change it in the dialog.
                dig.FileName = "NewSceneRoutes.fpf";
                if (dig.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.CtrlActionSceneRouteSaveAs);
                    // The selected route stops are reset before the routes are written to the
                    // file.
                    ResetSelectedRouteStops();
                    this.CurrentFlyManager.Routes.ToFile(dig.FileName);
                    // The chosen path is stored, and the save flag is cleared only after ToFile
                    // succeeds; if ToFile throws, both keep their old values.
                    this.FlyPath = dig.FileName;
                    this.NeedSave = false;
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.CtrlActionSceneRouteSaveAs);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.CtrlActionSceneRouteSaveAs);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // Any exception, for example when there is no fly manager, leaves the button
                // disabled.
                if (this.CurrentFlyManager.Routes.Count > 0)
                {
                    enable = true;
                }
            }
            catch
            {
            }
            return enable;
        }
    }
}
