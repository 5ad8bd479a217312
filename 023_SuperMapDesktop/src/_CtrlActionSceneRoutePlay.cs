/*
 * Drives the play/pause button for scene routes. Run starts the current fly manager when it is
 * Ready or Paused and pauses it while Playing. SetViewState then sets the button's image and text
 * to match the new status. The same refresh runs when the ribbon tab changes, when a window is
 * activated and when the fly manager reports a status change, so the button follows the active
 * scene. Enable depends on CanFly, which requires the current route to have at least one stop that
 * is not excluded.
 */
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 漫游路线播放
    /// </summary>
    internal class _CtrlActionSceneRoutePlay : _CtrlActionSceneRouteCurrent
    {
        public _CtrlActionSceneRoutePlay(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        /// <summary>
        /// ribbon上tab页改变时更新button上的图片显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void Ribbon_SelectedTabChanged(object sender, TabEventArgs e)
        {
            UpdateControl();
        }

        /// <summary>
        /// 激活窗口触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void Activated(object sender, System.EventArgs e)
        {
            UpdateControl();
        }

        private void UpdateControl()
        {
            //在Scene最大化的情况下点击树节点切换窗口时候切换button的显示
            IFormScene formscene = Application.ActiveForm as IFormScene;
            // Non-scene windows and scenes without a fly manager leave the button as it is.
            if (formscene != null)
            {
                if (formscene.SceneControl.Scene.FlyManager != null)
                {
                    SetViewState(formscene.SceneControl.Scene.FlyManager);
                }
            }
        }

        public override void Run()
        {
            base.Run();

            try
            {
                // Pause and Ready both lead to Play, so a paused flight resumes; any other status
                // than these and Play is left alone.
                if (this.CurrentFlyManager.Status == FlyStatus.Pause || this.CurrentFlyManager.Status == FlyStatus.Ready)
                {
                    (Application.ActiveApplication.MainForm as FormBase).CheckRibbonState();

                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Realspace_SceneRoutePlay);

                    this.CurrentFlyManager.Play();
                }
                else if (this.CurrentFlyManager.Status == FlyStatus.Play)
                {
                    this.CurrentFlyManager.Pause();
                }
                SetViewState(this.CurrentFlyManager);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Realspace_SceneRoutePlay);
            }
        }

        /// <summary>
        /// 按照目前的播放状态，设置按钮的显示
        /// </summary>
        /// <param name="currentFlyManager">当前播放状态</param>
        private void SetViewState(SuperMap.Realspace.FlyManager currentFlyManager)
        {
            IButton iButton = this.Caller as IButton;
            // Play shows the pause image and text, while Pause and Ready show play. Any other
            // status leaves the button unchanged.
            if (currentFlyManager.Status == FlyStatus.Play)
            {
                iButton.Image = RealspaceViewResources.Image_Route_RoutePause;
                iButton.Text = RealspaceViewResources.String_SceneRoute_Pause;
            }
            else if (currentFlyManager.Status == FlyStatus.Pause)
            {
                iButton.Image = RealspaceViewResources.Image_Route_RoutePlay;
                iButton.Text = RealspaceViewResources.String_ControlSceneRouteManager_toolStripButtonPlay;
            }
            else if (currentFlyManager.Status == FlyStatus.Ready)
            {
                iButton.Image = RealspaceViewResources.Image_Route_RoutePlay;
                iButton.Text = RealspaceViewResources.String_ControlSceneRouteManager_toolStripButtonPlay;
            }
        }

        internal bool CanFly
        {
            get
            {
                int count = 0;
                try
                {
                    // Errors while counting are swallowed; a missing fly manager or route gives a
                    // count of 0, so CanFly is false.
                    if (this.CurrentFlyManager != null && this.CurrentFlyManager.Routes.CurrentRoute != null)
                    {
                        foreach (RouteStop routeStop in this.CurrentFlyManager.Routes.CurrentRoute.Stops)
                        {
                            // Excluded stops are not counted, so a route whose stops are all
                            // excluded cannot be played.
                            if (!routeStop.IsExcluded)
                            {
                                count++;
                            }
                        }
                    }
                }
                catch
                {
                }
                return count > 0;
            }
        }

        public override void FlyManager_StatusChanged(object sender, StatusChangedEventArgs e)
        {
            try
            {
                // With no current route only the image is reset to play; the button text is left
                // as it was.
                if (this.CurrentSceneRoute != null)
                {
                    SetViewState(this.CurrentFlyManager);
                }
                else
                {
                    IButton iButton = this.Caller as IButton;
                    iButton.Image = RealspaceViewResources.Image_Route_RoutePlay;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                enable = this.CanFly;
            }
            catch
            {
            }
            return enable;
        }
    }
}
