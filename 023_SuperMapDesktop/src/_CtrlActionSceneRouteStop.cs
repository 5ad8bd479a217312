/*
 * Stop button for scene route flying. UpdateControl caches the active scene's fly manager whenever
 * the ribbon tab changes or a form is activated. Enable reads that cached manager, so the button
 * is enabled only while its status is not Stop. Run stops flying through the base class's
 * CurrentFlyManager rather than through the cached field.
 */
using System;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 场景漫游控制条，停止
    /// </summary>
    internal class _CtrlActionSceneRouteStop : _CtrlActionSceneRouteCurrent
    {
        /// <summary>
        /// Fly manager of the last active scene form. It stays null until UpdateControl first sees
        /// a scene form, and it keeps its old value when a non-scene form becomes active.
        /// </summary>
        private SuperMap.Realspace.FlyManager m_CurrentFlyManager;
        public _CtrlActionSceneRouteStop(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {
            caller.Enabled = false;
        }
        public override void Ribbon_SelectedTabChanged(object sender, SuperMap.Desktop.FormControlEvents.TabEventArgs e)
        {
            UpdateControl();
        }

        public override void Activated(object sender, EventArgs e)
        {
            UpdateControl();
        }
        private void UpdateControl()
        {
            try
            {
                IFormScene iFormScene = Application.ActiveForm as IFormScene;
                if (iFormScene != null)
                {
                    m_CurrentFlyManager = new SuperMap.Realspace.FlyManager();
                    m_CurrentFlyManager = iFormScene.SceneControl.Scene.FlyManager;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Layer3DMenu_SceneRoute_Start);
            }
        }
        public override void Run()
        {
            base.Run();
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Layer3DMenu_SceneRoute_FlyStop);

                this.CurrentFlyManager.Stop();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Layer3DMenu_SceneRoute_FlyStop);
            }  
        }

        public override bool Enable()
        {
            bool result = false;
            try
            {
                // Before the first tab change or activation the cache is null, so the button stays
                // disabled.
                if (m_CurrentFlyManager != null)
                {
                    result = m_CurrentFlyManager.Status != SuperMap.Realspace.FlyStatus.Stop;
                }
            }
            catch
            { }
            return result;
        }
    }
}
