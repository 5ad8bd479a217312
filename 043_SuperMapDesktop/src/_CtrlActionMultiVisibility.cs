/*
 * Toggles the multi-point line-of-sight window from a ribbon button. Run first stops a running
 * two-point visibility session and a running viewshed by finding their ribbon items by type, then
 * either opens a new window or closes the open one. Which one happens depends on Check, which
 * reports Checked only while the window exists and is visible. Before the window is shown,
 * visibility markers are cleared from the map's or scene's tracking layer. Enable lights the
 * button when the active map has a visible grid layer or the active scene has a visible terrain
 * layer.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using SuperMap.Data;
    using SuperMap.Mapping;
    using SuperMap.Realspace;
    using SuperMap.Realspace.SpatialAnalyst;
    using SuperMap.UI;

    /// <summary>
    /// 多点通视分析按钮类
    /// </summary>
    internal class _CtrlActionMultiVisibility : CtrlAction
    {
        /// <summary>
        /// 多点通视分析窗体
        /// </summary>
        private _FormMultiVisibilityAnalyst formMultiVisibilityAnalyst;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public _CtrlActionMultiVisibility()
            : base()
        {
            this.formMultiVisibilityAnalyst = null;
        }

        /// <summary>
        /// 执行事件
        /// </summary>
        public override void Run()
        {
            try
            {
                // Records this function's use with the user-info manager before any work is done.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SpatialAnalystUI_MultiVisiblity);
                IForm activeForm = Application.ActiveForm;
                IFormMap activeMapForm = null;
                IFormScene activeSceneForm = null;

                // At most one of activeMapForm and activeSceneForm is set; for any other kind of
                // form both stay null.
                if (Application.ActiveForm is IFormMap)
                {
                    activeMapForm = activeForm as IFormMap;
                }
                else if (Application.ActiveForm is IFormScene)
                {
                    activeSceneForm = activeForm as IFormScene;
                }

                // 若当前通视分析已经启动则停止
                IBaseItem visibilityLineItem = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionVisibilityLine)];
                IButton visibilityLineButton = visibilityLineItem as IButton;
                _CtrlActionVisibilityLine actionSelectVisibilityLineMap = visibilityLineItem.CtrlAction as _CtrlActionVisibilityLine;
                // A checked two-point button means its session is running; it is ended only when
                // the active form is a map or a scene, and both branches make the same call.
                if (visibilityLineButton.CheckState == CheckState.Checked)
                {
                    if (activeSceneForm != null)
                    {
                        actionSelectVisibilityLineMap.EndVisibility();
                    }
                    else if (activeMapForm != null)
                    {
                        actionSelectVisibilityLineMap.EndVisibility();
                    }
                }

                // 若当前视域分析已经启动则停止
                IBaseItem visibilityLinesItem = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionViewShed)];
                IButton visibilityLinesButton = visibilityLinesItem as IButton;
                _CtrlActionViewShed actionSelectVisibilityLinesMap = visibilityLinesItem.CtrlAction as _CtrlActionViewShed;
                // A running viewshed is stopped through its own SetUnchecked so the two analyses
                // are not active at once.
                if (visibilityLinesButton.CheckState == CheckState.Checked)
                {
                    actionSelectVisibilityLinesMap.SetUnchecked();
                }
                // Checked means the window is open and visible, so this press closes it; Unchecked
                // opens a new one.
                CheckState checkState = this.Check();
                // 若没有启动设置相关状态
                if (checkState == CheckState.Unchecked)
                {
                    // 关闭可能已经打开的多点通视分析窗体
                    if (this.formMultiVisibilityAnalyst != null && !this.formMultiVisibilityAnalyst.IsDisposed)
                    {
                        this.SetUnchecked();
                    }

                    // 创建多点通视分析窗体
                    this.formMultiVisibilityAnalyst = new _FormMultiVisibilityAnalyst();
                    Form mainForm = Application.ActiveForm as Form;
                    // A minimized owner is restored before the new window is parented to it.
                    if (mainForm.WindowState == FormWindowState.Minimized)
                    {
                        mainForm.WindowState = FormWindowState.Normal;
                    }
                    this.formMultiVisibilityAnalyst.SetParentForm(mainForm);
                    if (activeMapForm != null)
                    {
                        // On a map the whole tracking layer is cleared; in a scene only tagged
                        // visibility markers are removed, from the last index down so removals do
                        // not shift entries not yet visited.
                        activeMapForm.MapControl.Map.TrackingLayer.Clear();
                    }
                    else if (activeSceneForm != null)
                    {
                        int count = activeSceneForm.SceneControl.Scene.TrackingLayer.Count;
                        for (int i = count - 1; i >= 0; i--)
                        {
                            string tag = activeSceneForm.SceneControl.Scene.TrackingLayer.GetTag(i);
                            if (tag.Contains("VisibilityPoint") || tag.Contains("BarrierPoint") || tag.Contains("VisibilityLine") || tag.Contains("startAddition") || tag.Contains("FromPoint") || tag.Contains("endAddition") || tag.Contains("ToPoint"))
                            {
                                activeSceneForm.SceneControl.Scene.TrackingLayer.Remove(i);
                            }
                        }
                    }
                    // Shown modeless with an owner, so Run returns at once and Check stays Checked
                    // while the window is visible.
                    this.formMultiVisibilityAnalyst.Show(mainForm);
                }
                else if (checkState == CheckState.Checked)
                {
                    this.SetUnchecked();
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a missing ribbon item, is logged as a stack trace and the
                // button state is left as it was.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 取消按钮选中
        /// </summary>
        public void SetUnchecked()
        {
            // Closes, disposes and drops the window; a second call finds the field null and does
            // nothing.
            if (this.formMultiVisibilityAnalyst != null && !this.formMultiVisibilityAnalyst.IsDisposed)
            {
                this.formMultiVisibilityAnalyst.Close();
                this.formMultiVisibilityAnalyst.Dispose();
                this.formMultiVisibilityAnalyst = null;
            }
        }

        /// <summary>
        /// 使能
        /// </summary>
        /// <returns>返回能否使能</returns>
        public override bool Enable()
        {
            // Stays false for any other kind of form and when anything throws, since the catch
            // ignores the exception.
            bool bReturn = false;
            try
            {
                if (Application.ActiveForm is IFormMap)
                {
                    List<Layer> layers = CommonToolkit.MapWrap.GetLayers((Application.ActiveForm as IFormMap).MapControl.Map);
                    foreach (Layer layer in layers)
                    {
                        if (layer.Dataset.Type == SuperMap.Data.DatasetType.Grid && layer.IsVisible)
                        {
                            bReturn = true;
                            break;
                        }
                    }
                }
                else if (Application.ActiveForm is IFormScene)
                {
                    TerrainLayers terrainLayers = (Application.ActiveForm as IFormScene).SceneControl.Scene.TerrainLayers;
                    foreach (TerrainLayer terrainLayer in terrainLayers)
                    {
                        if (terrainLayer != null && terrainLayer.IsVisible)
                        {
                            bReturn = true;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
            return bReturn;
        }

        /// <summary>
        /// 获取下单选按钮状态
        /// </summary>
        /// <returns>Checkstate</returns>
        public override CheckState Check()
        {
            CheckState checkstate = CheckState.Unchecked;
            try
            {
                // A window that was created but has been hidden or closed reads as Unchecked.
                if (this.formMultiVisibilityAnalyst != null && this.formMultiVisibilityAnalyst.Visible)
                {
                    checkstate = CheckState.Checked;
                }
            }
            catch
            {
            }
            return checkstate;
        }
    }
}
