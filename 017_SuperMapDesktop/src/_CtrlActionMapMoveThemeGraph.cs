/*
 * Map command that switches the current map control to the move-theme-graph action, recording its
 * use under its function ID first. Enable offers it only while a current map window exists. Check
 * reads the control's Action each time, so the item stays checked only while that action is active
 * and clears when another tool replaces it.
 */
using System;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    class _CtrlActionMapMoveThemeGraph : CtrlAction
    {
        /// <summary>
        /// The only constructor needs the calling item and form, which it passes to the base.
        /// </summary>
        public _CtrlActionMapMoveThemeGraph(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.moveThemeGraphitem_id);
                FormMap formMap = _PluginMapView.CurrentFormMap;
                formMap.MapControl.Action = SuperMap.UI.Action.MoveThemeGraph;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.moveThemeGraphitem_id);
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
        public override System.Windows.Forms.CheckState Check()
        {
            System.Windows.Forms.CheckState checkState = System.Windows.Forms.CheckState.Unchecked;
            try
            {
                FormMap formMap = _PluginMapView.CurrentFormMap;
                if (formMap.MapControl.Action == SuperMap.UI.Action.MoveThemeGraph)
                {
                    checkState = System.Windows.Forms.CheckState.Checked;
                }
            }
            catch
            {
            }
            // Failures while reading the map leave the item unchecked.
            return checkState;
        }
    }
}
