using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Menu action that records use of the geometry cut-fill function and opens its dialog modally.
    /// </summary>
    internal class _CtrlActionCutFillWithGeometry : CtrlAction
    {
        public _CtrlActionCutFillWithGeometry()
        {

        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SpatialAnalyst_CutFillWithGeoAnalyst);
                _FormCutFillGeometry formCutFillGeo = new _FormCutFillGeometry();
                formCutFillGeo.ShowDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }

        }
        public override bool Enable()
        {
            bool result = false;
            try
            {
                IForm activeForm = Application.ActiveForm;
                // All conditions must hold: the workspace has a datasource and the active form is
                // a map or scene window; with no active form the result is false.
                result = Application.ActiveApplication.Workspace.Datasources.Count > 0 && activeForm != null && (activeForm is IFormMap || activeForm is IFormScene);

            }
            catch
            {

            }
            return result;

        }
    }
}
