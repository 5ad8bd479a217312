/*
 * Route toolbar action that raises the fly playback rate of the active scene. UpdateControl stores
 * the scene's FlyManager whenever the ribbon tab changes or a form is activated. Run and CanFly
 * then work on that stored manager. The button is enabled when the current route has at least two
 * stops that are not excluded, and it is never shown as checked.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Realspace;


namespace SuperMap.Desktop
{
    /// <summary>
    /// 加速
    /// </summary>
    class _CtrlActionSceneRoutePlus : CtrlAction
    {
        /// <summary>
        /// This field holds the value from the last UpdateControl call in which the active form was
        /// a scene, so it can point to an earlier scene.
        /// </summary>
        private FlyManager m_currentFlyManager;


        public _CtrlActionSceneRoutePlus()
            : base()
        {
        }

        public _CtrlActionSceneRoutePlus(IBaseItem caller, IForm formClass)//保留了IForm参数，漫游线控件固定在场景控件中
            : base(caller, formClass)
        {
        }

        public override void Ribbon_SelectedTabChanged(object sender, FormControlEvents.TabEventArgs e)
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
                IFormScene formScene = Application.ActiveForm as IFormScene;
                if (formScene != null)
                {
                    this.m_currentFlyManager = new FlyManager();
                    // The manager created on the line before is replaced at once by the scene's
                    // own FlyManager.
                    this.m_currentFlyManager = formScene.SceneControl.Scene.FlyManager;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.CtrlActionSceneRouteSlow);
            }
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CtrlActionSceneRoutePlus);

                // The rate is rounded to one decimal before it is compared. From 1 up to below 100
                // it rises by 1, for example 3 becomes 4. Below 1 it rises by 0.1, so 0.5 becomes
                // 0.6. At 100 or above it does not change.
                if (Math.Round(this.m_currentFlyManager.PlayRate, 1) >= 1 && Math.Round(this.m_currentFlyManager.PlayRate, 1) < 100)
                {
                    this.m_currentFlyManager.PlayRate += 1;
                }
                else if (Math.Round(this.m_currentFlyManager.PlayRate, 1) < 1)
                {
                    // Starting from 0.9 this reaches about 1.0, which rounds to 1.0, so the next
                    // press takes the +1 branch.
                    this.m_currentFlyManager.PlayRate += 0.1;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.CtrlActionSceneRoutePlus);
            }
        }

        /// <summary>
        /// 是否能飞行
        /// </summary>
        internal bool CanFly
        {
            get
            {
                int count = 0;
                try
                {
                    // If there is no stored manager or no current route, the count stays 0 and
                    // CanFly is false.
                    if (this.m_currentFlyManager != null && this.m_currentFlyManager.Routes.CurrentRoute != null)
                    {
                        foreach (RouteStop stop in this.m_currentFlyManager.Routes.CurrentRoute.Stops)
                        {
                            if (!stop.IsExcluded)
                            {
                                count++;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                // If an exception occurs while counting, the number of stops counted so far is
                // still used.
                return count >= 2;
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

        public override CheckState Check()
        {
            // This is an action button, not a toggle, so it is never shown as checked.
            return CheckState.Unchecked;
        }
    }
}
