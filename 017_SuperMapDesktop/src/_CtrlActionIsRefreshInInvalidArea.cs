/*
 * Toggles whether the current map view's control refreshes only in its invalid area, and shows
 * that setting as a check mark. Run flips the flag on _PluginMapView.CurrentFormMap, Check reads
 * it back, and Enable allows the command only while that form exists.
 */
using System;
using SuperMap.UI;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
	class _CtrlActionIsRefreshInInvalidArea:CtrlAction
	{
		public _CtrlActionIsRefreshInInvalidArea()
            : base()
        {
        }

        public _CtrlActionIsRefreshInInvalidArea(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DV_MapControlRefreshInInvalidArea);

                FormMap formMap = _PluginMapView.CurrentFormMap;
                // Inverting the current value makes each run switch the flag: true becomes false,
                // and the next run sets it back to true.
                formMap.MapControl.RefreshInInvalidArea = !formMap.MapControl.RefreshInInvalidArea;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.DV_MapControlRefreshInInvalidArea);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            if (_PluginMapView.CurrentFormMap != null)
            {
                enable = true;
            }
            return enable;
        }

        public override CheckState Check()
        {
            CheckState checkState = CheckState.Unchecked;
            try
            {
                // With no current map form this access throws, and the empty catch leaves the
                // state unchecked.
                FormMap formMap = _PluginMapView.CurrentFormMap;
                if (formMap.MapControl.RefreshInInvalidArea)
                {
                    checkState = CheckState.Checked;
                }
            }
            catch
            {
            }
            return checkState;
        }
    }
}
