/*
 * Slows down flight playback in the active scene. UpdateControl runs on ribbon tab changes and
 * form activation and caches the active scene's fly manager in m_currentFlyManager. Run lowers
 * that manager's play rate. Enable, through CanFly, allows this only when the current route has at
 * least two stops that are not excluded. Check always reports Unchecked.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    class _CtrlActionSceneRouteSubtraction : CtrlAction
    {
        public _CtrlActionSceneRouteSubtraction()
        {
        }

        public _CtrlActionSceneRouteSubtraction(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            
        }

        /// <summary>
        /// Set by UpdateControl and read by Run and CanFly, so both act on the scene that was
        /// active at the last tab change or activation.
        /// </summary>
        private SuperMap.Realspace.FlyManager m_currentFlyManager;

        

        public override void Ribbon_SelectedTabChanged(object sender, FormControlEvents.TabEventArgs e)
        {
            this.UpdateControl();
        }

        public override void Activated(object sender, EventArgs e)
        {
            this.UpdateControl();
        }

        /// <summary>
        /// 更新控件的状态。
        /// </summary>
        private void UpdateControl()
        {
            try
            {
                IFormScene formLayout = Application.ActiveForm as IFormScene;
                if (formLayout != null)
                {
                    m_currentFlyManager = new SuperMap.Realspace.FlyManager();
                    m_currentFlyManager = formLayout.SceneControl.Scene.FlyManager;

                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayerLayoutOpen);
            }
        }

        /// <summary>
        /// 运行
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayerLayoutMinus);
                // Rates above 1 drop by whole steps, for example 3 to 2 to 1. A rate of 1.5
                // becomes 0.5.
                if (m_currentFlyManager.PlayRate > 1)
                {
                    m_currentFlyManager.PlayRate = m_currentFlyManager.PlayRate - 1;
                }
                else
                {
                    // At or below 1 the rate drops by 0.1, from 1 to 0.9 and on down to 0.1.
                    // Rounding to one decimal keeps accumulated floating-point error from allowing
                    // a step below 0.1, so 0.1 is the floor.
                    if (System.Math.Round(m_currentFlyManager.PlayRate, 1) > 0.1)
                    {
                        m_currentFlyManager.PlayRate = m_currentFlyManager.PlayRate - 0.1;
                    }
                }
            }
            catch (System.Exception ex)
            {
                 Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayerLayoutMinus);
            }
        }
        #region 公开属性
        /// <summary>
        /// 当前飞行路线是否有至少两个未排除的站点
        /// </summary>
        internal bool CanFly
        {
            get
            {
                int count = 0;
                try
                {
                    // With no fly manager or no current route, count stays 0 and the property
                    // returns false.
                    if (m_currentFlyManager != null && m_currentFlyManager.Routes.CurrentRoute != null)
                    {
                        foreach (SuperMap.Realspace.RouteStop routeStop in m_currentFlyManager.Routes.CurrentRoute.Stops)
                        {
                            if (!routeStop.IsExcluded)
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
                // With stops A, B and C where B is excluded, the count is 2 and the result is
                // true; a route with a single stop gives false.
                return count >= 2;
            }
        }
        #endregion
        /// <summary>
        /// 控件是否可用，当前飞行路线有至少两个未排除的站点时返回true，否则返回false
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                enable = CanFly;
            }
            catch
            { }
            return enable;
        }

        /// <summary>
        /// 控件的选择状态。
        /// </summary>
        /// <returns>选择状态。</returns>
        public override CheckState Check()
        {
            return CheckState.Unchecked;
        }
    }
}
