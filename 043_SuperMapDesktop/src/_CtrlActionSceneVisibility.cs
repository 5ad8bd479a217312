/*
 * Menu handler for 3D line-of-sight analysis in a scene window. Run checks the SpatialAnalyst
 * license, ends any running line visibility analysis, and switches the scene control between
 * SceneVisibilityByZ and Pan3D. While the analysis is active, Tracking lets the user enter a
 * height for a point, and Tracked takes the drawn line and runs DoAnalyse through a progress form.
 * DoAnalyse tests visibility from the first point to each later one and draws labels, barrier
 * points and coloured sight lines on the tracking layer. The scene control and source points are
 * fields shared between these steps, and each Tracked call ends the analysis mode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Data;
using System.Drawing;
using SuperMap.Realspace.SpatialAnalyst;
using SuperMap.Realspace;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 3维可视分析
    /// </summary>
    internal class _CtrlActionSceneVisibility : CtrlAction
    {
        /// <summary>
        /// Height dialog reused for every prompted point; created once in the constructor with an
        /// offset of 0.
        /// </summary>
        private _FormSceneVisibilityZ m_formSceneVisibilityZ;
        /// <summary>
        /// Scene control of the window the analysis was started in; set by BeginSceneVisibility and
        /// used by the event handlers and drawing helpers.
        /// </summary>
        private SceneControl m_sceneControl;
        /// <summary>
        /// Progress form created for each tracked line; DoAnalyse reads its cancel flag and updates
        /// its message and value.
        /// </summary>
        private UI.FormProgressAsyn<bool> m_progressForm;
        /// <summary>
        /// Points handed from Tracked to DoAnalyse: the first is the viewpoint and each later one
        /// is a target.
        /// </summary>
        private Point3Ds m_sourcePoints;
        private List<Point3D> m_endPoints = new List<Point3D>();

        /// <summary>
        /// 创建一个菜单处理类对象
        /// </summary>
        /// <param name="caller">菜单本身的ToolStripItem类对象</param>
        /// <param name="formClass">菜单所在窗口对象</param>
        public _CtrlActionSceneVisibility(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            m_formSceneVisibilityZ = new _FormSceneVisibilityZ();
            m_formSceneVisibilityZ.AdditionZ = 0;
        }

        /// <summary>
        /// 菜单单击事件
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SceneVisibility);

                // Masking the desktop license type with SpatialAnalyst and comparing the result
                // with it tests that the SpatialAnalyst bit is set; without that bit the command
                // stops after the error message.
                LicenseType licenseType = Desktop.CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.SpatialAnalyst;
                if (licenseType != LicenseType.SpatialAnalyst)
                {
                    MessageBox.Show(CoreResources.String_LicenseError, CoreResources.String_LicenseErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // A checked line visibility command is ended first, before this analysis is
                // toggled.
                EndOrtherVisibilitys();
                IForm activeForm = Application.ActiveForm;
                IFormScene scene = null;
                if (Application.ActiveForm is IFormScene)
                {
                    // A click while the scene is already in SceneVisibilityByZ turns the analysis
                    // off, and otherwise it starts on the active scene. Nothing happens when the
                    // active window is not a scene.
                    if (this.Check() == CheckState.Checked)
                    {
                        EndSceneVisibility();
                    }
                    else
                    {
                        scene = activeForm as IFormScene;
                        BeginSceneVisibility(scene);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 菜单可用状态
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // Enabled only for a scene window with at least one layer, and only if at least
                // one of those layers is visible.
                if (Application.ActiveForm is IFormScene && (Application.ActiveForm as IFormScene).SceneControl.Scene.Layers.Count > 0)
                {
                    //场景窗口打开、且图层可见
                    bool visible = false;
                    for (int i = 0; i < (Application.ActiveForm as IFormScene).SceneControl.Scene.Layers.Count; i++)
                    {
                        if ((Application.ActiveForm as IFormScene).SceneControl.Scene.Layers[i].IsVisible)
                        {
                            visible = true;
                            break;
                        }
                    }
                    if (visible)
                    {
                        enable = true;
                        IBaseItem itemViewshed = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionViewShed)];
                        IBaseItem itemvisibility = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionVisibilityLine)];
                        IBaseItem itemMultivisibility = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionMultiVisibility)];
                        // When the viewshed, line visibility and multi visibility buttons are all
                        // disabled and the viewshed item is a drop-down, this action is attached
                        // to that item as its CtrlAction.
                        if (!itemViewshed.Enabled && !itemvisibility.Enabled && !itemMultivisibility.Enabled && itemViewshed is IButtonDropDown)
                        {
                            itemViewshed.CtrlAction = this;
                        }
                    }
                }
            }
            catch
            {
            }

            return enable;
        }
        /// <summary>
        /// 菜单选中状态
        /// </summary>
        /// <returns></returns>
        public override CheckState Check()
        {
            CheckState checkState = CheckState.Unchecked;
            try
            {
                IFormScene scene = Application.ActiveForm as IFormScene;
                // The scene control's current action is the state: checked means the analysis is
                // running. If the active window is not a scene, the access throws and the result
                // stays unchecked.
                if (scene.SceneControl.Action == Action3D.SceneVisibilityByZ)
                {
                    checkState = CheckState.Checked;
                }
            }
            catch
            {
            }

            return checkState;
        }

        /// <summary>
        /// 场景绘制跟踪图层单击完成事件
        /// </summary>
        private void m_sceneControl_Tracked(object sender, Tracked3DEventArgs e)
        {
            try
            {
                // FunctionStart is paired with the FunctionFailed or FunctionSuccess call below,
                // chosen from the result of the run.
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.SceneVisibility);
                bool success = false;

                // Results of the previous run are cleared before anything new is drawn.
                m_sceneControl.Scene.TrackingLayer.Clear();
                GeoLine3D line = e.Geometry as GeoLine3D;
                // The analyst is bound to this scene before any IsVisible call in DoAnalyse.
                VisibilityAnalyst3D.Scene = m_sceneControl.Scene;

                // A one-part line gives the points directly. With two parts, the first part is
                // drawn as a yellow line tagged height and the second part becomes the points to
                // analyse. A line with more parts leaves sourcePoints null and the run is reported
                // as failed.
                if (line != null && line.PartCount > 0)
                {
                    Point3Ds sourcePoints = null;
                    if (line.PartCount == 1)
                    {
                        sourcePoints = line[0];
                    }
                    else if (line.PartCount == 2)
                    {
                        sourcePoints = line[0];
                        GeoLine3D geoLine = new GeoLine3D(sourcePoints);
                        GeoStyle3D geoStyle = new GeoStyle3D();
                        geoStyle.AltitudeMode = AltitudeMode.Absolute;
                        geoStyle.LineColor = Color.FromArgb(255, 255, 255, 0);
                        geoStyle.LineWidth = 2;
                        geoLine.Style3D = geoStyle;

                        m_sceneControl.Scene.TrackingLayer.Add(geoLine, "height");

                        sourcePoints = line[1];
                        // The temporary line is released once it has been added to the tracking
                        // layer.
                        CommonToolkit.ReleaseGeometry(ref geoLine);
                    }

                    m_progressForm = UI.CommonToolkit.CreateProgressForm<bool>(SpatialAnalystResources.String_SceneVisibilityAnalyst_ProgressTitle, true);
                    // At least two points are needed, a viewpoint and one target; with fewer,
                    // DoWork is not called and the run counts as failed.
                    if (sourcePoints != null && sourcePoints.Count > 1)
                    {
                        m_sourcePoints = sourcePoints;
                        // DoAnalyse runs through the progress form, and its return value decides
                        // success or failure.
                        success = m_progressForm.DoWork(DoAnalyse);
                    }
                }

                if (!success)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.SceneVisibility);
                }
                else
                {
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.SceneVisibility);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SceneVisibility);
            }
            finally
            {
                // The finally block returns the control to Pan3D and removes the handlers after
                // every tracked line, even on error, so each analysis needs a new menu click.
                EndSceneVisibility();
            }
        }

        /// <summary>
        /// Tests visibility from p3Ds[0], labelled V, to each later point, labelled T1, T2 and so
        /// on. For example, with 4 points it tests T1 to T3. A null result marks the run as failed
        /// but the loop goes on. Cancelling stops the loop without marking failure, so a cancelled
        /// run still returns true.
        /// </summary>
        private bool DoAnalyse()
        {
            bool success = false;
            bool failed = false;

            try
            {
                if (m_sourcePoints != null && m_sourcePoints.Count > 0)
                {
                    Point3Ds p3Ds = m_sourcePoints;
                    // The viewpoint label is drawn before the loop, so it appears even if no
                    // target gets tested.
                    this.WritePointText(p3Ds[0], "V");
                    Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_SceneVisibilityAnalyst_ResultList);
                    for (int i = 1; i < p3Ds.Count; i++)
                    {
                        if (m_progressForm.IsCancel)
                        {
                            break;
                        }
                        m_progressForm.Message = string.Format(SpatialAnalystResources.String_SceneVisibilityAnalyst_ProgressMsg, "V", "T" + i);

                        VisibleResult3D result = VisibilityAnalyst3D.IsVisible(p3Ds[0], p3Ds[i]);
                        // Integer arithmetic: with 4 points the divisor is 3, and the values go
                        // 33, 66, 100. Inside the loop Count is at least 2, so the divisor is
                        // never zero.
                        m_progressForm.Value = 100 * i / (p3Ds.Count - 1);
                        if (result != null)
                        {
                            this.WritePointText(p3Ds[i], "T" + i);
                            // For a blocked target, the first barrier's intersection point is
                            // marked, and the sight line is drawn as a green visible part and a
                            // red invisible part, both at absolute altitude. A visible target gets
                            // only its line, tagged over, plus a message.
                            if (!result.Visible)
                            {
                                this.DrawBarrierPoint(result.BarrierPoint3Ds[0].IntersectionPoint, "V", "T" + i);

                                result.LineVisible.Style3D.LineWidth = 2;
                                result.LineVisible.Style3D.LineColor = Color.Green;
                                result.LineVisible.Style3D.AltitudeMode = AltitudeMode.Absolute;
                                result.LineInvisible.Style3D.LineWidth = 2;
                                result.LineInvisible.Style3D.LineColor = Color.Red;
                                result.LineInvisible.Style3D.AltitudeMode = AltitudeMode.Absolute;

                                this.DrawGeometry(result.LineVisible, "Visible");
                                this.DrawGeometry(result.LineInvisible, "Invisible");
                            }
                            else
                            {
                                this.DrawGeometry(result.LineVisible, "over");
                                Application.ActiveApplication.Output.Output(string.Format(SpatialAnalystResources.String_SceneVisibilityAnalyst_Visibility,
                                "V", "T" + i));
                            }
                        }
                        else
                        {
                            failed = true;
                        }
                    }
                }
                else
                {
                    failed = true;
                }
                success = !failed;
            }
            catch (Exception ex)
            {
                success = false;
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SceneVisibility);
            }

            return success;
        }

        private void m_sceneControl_Tracking(object sender, Tracking3DEventArgs e)
        {
            // The handler asks for a height only when both X and Y are negative. The current e.Z
            // seeds the dialog, and the value entered is written back to e.Z.
            if (e.X < 0 && e.Y < 0)
            {
                this.m_formSceneVisibilityZ.AdditionZ = e.Z;
                m_formSceneVisibilityZ.StartPosition = FormStartPosition.Manual;
                Point location = Cursor.Position;
                // The dialog is placed at the cursor but moved left or up when it would run past
                // the right or bottom edge of the control's client area. For example, cursor X
                // 900, dialog width 200 and client width 1000 give 900 + 200 = 1100 > 1000, so X
                // becomes 1000 - 200 = 800.
                if (Cursor.Position.X + m_formSceneVisibilityZ.Size.Width > m_sceneControl.ClientRectangle.Width)
                {
                    Rectangle rect = m_sceneControl.ClientRectangle;
                    location.X = rect.Width - m_formSceneVisibilityZ.Size.Width;
                }
                if (Cursor.Position.Y + m_formSceneVisibilityZ.Size.Height > m_sceneControl.ClientRectangle.Height)
                {
                    location.Y = m_sceneControl.ClientRectangle.Height - m_formSceneVisibilityZ.Size.Height;
                }
                m_formSceneVisibilityZ.Location = location;
                m_formSceneVisibilityZ.ShowDialog();
                e.Z = this.m_formSceneVisibilityZ.AdditionZ;
            }
        }

        /// <summary>
        /// 结束场景通视域分析操作
        /// </summary>
        public void EndSceneVisibility()
        {
            try
            {
                // Returning to Pan3D is also what makes Check report unchecked afterwards; errors
                // here are swallowed.
                m_sceneControl.Action = Action3D.Pan3D;
                RegisterEvents(false);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 开始场景通视域分析操作
        /// </summary>
        private void BeginSceneVisibility(IFormScene formScene)
        {
            try
            {
                m_sceneControl = formScene.SceneControl;
                m_sceneControl.Action = Action3D.SceneVisibilityByZ;
                // Handlers are removed before being added, so repeated starts do not subscribe
                // them twice.
                RegisterEvents(false);

                // Events are hooked only if the control has taken the new action.
                if (m_sceneControl.Action == Action3D.SceneVisibilityByZ)
                {
                    RegisterEvents(true);

                    VisibilityAnalyst3D.Scene = m_sceneControl.Scene;
                    m_sceneControl.Scene.TrackingLayer.Clear();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Removing with a new delegate instance works because delegate equality compares the
        /// target and the method.
        /// </summary>
        private void RegisterEvents(bool register)
        {
            try
            {
                if (register)
                {
                    m_sceneControl.Tracking += new Tracking3DEventHandler(m_sceneControl_Tracking);
                    m_sceneControl.Tracked += new Tracked3DEventHandler(m_sceneControl_Tracked);
                }
                else
                {
                    m_sceneControl.Tracking -= new Tracking3DEventHandler(m_sceneControl_Tracking);
                    m_sceneControl.Tracked -= new Tracked3DEventHandler(m_sceneControl_Tracked);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 辅助方法

        /// <summary>
        /// Draws the label at absolute altitude through DrawGeometry, then disposes the local text
        /// geometry after adding it.
        /// </summary>
        private void WritePointText(Point3D point, string text)
        {
            GeoText3D geoText = new GeoText3D();
            geoText.AddPart(new TextPart3D(text, point));
            geoText.Position = point;
            geoText.Style3D = new GeoStyle3D();
            geoText.Style3D.AltitudeMode = AltitudeMode.Absolute;
            this.DrawGeometry(geoText, text);
            geoText.Dispose();
        }

        private void DrawBarrierPoint(Point3D barrierP, string vText, string tText)
        {
            // The barrier point is written to the output with both labels, then drawn with the
            // barrier style.
            Application.ActiveApplication.Output.Output(string.Format(SpatialAnalystResources.String_SceneVisibilityAnalyst_NoVisibility, vText, tText, barrierP));

            GeoPoint3D geoPoint = new GeoPoint3D(barrierP);
            geoPoint.Style3D = VisibilityStyle.BarrierPoint3D;
            geoPoint.Style3D.AltitudeMode = AltitudeMode.Absolute;
            DrawGeometry(geoPoint, "BarrierPoint");
            geoPoint.Dispose();
        }

        /// <summary>
        /// Returns the tracking layer index of the added geometry, or -1 if adding failed. When
        /// called from a thread other than the control's, the add is marshalled with Invoke, which
        /// waits for the result.
        /// </summary>
        private int DrawGeometry(Geometry geometry, string tag)
        {
            int index = -1;
            Func<Geometry, string, int> action = null;
            try
            {
                if (this.m_sceneControl.InvokeRequired)
                {
                    action = (geo, geoTag) => m_sceneControl.Scene.TrackingLayer.Add(geo, geoTag);
                    index = (int)this.m_sceneControl.Invoke(action, new object[] { geometry, tag });
                }
                else
                {
                    index = m_sceneControl.Scene.TrackingLayer.Add(geometry, tag);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return index;
        }

        /// <summary>
        /// Ends the line visibility command only if its ribbon button is checked, then unchecks
        /// that button.
        /// </summary>
        private void EndOrtherVisibilitys()
        {
            IBaseItem item = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionVisibilityLine)];
            IButton visibilityItem = item as IButton;
            _CtrlActionVisibilityLine visibilityCtrl = item.CtrlAction as _CtrlActionVisibilityLine;
            if (visibilityItem.CheckState == CheckState.Checked)
            {
                visibilityCtrl.EndVisibility();
                visibilityItem.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// 根据当前点的xy获取当前点所在地形地物图层的z值
        /// </summary>
        /// <param name="point3d"></param>
        /// <returns></returns>
        private Point3D GetTerrainPoint3d(Point3D point3d)
        {
            Point3D terrainPoint = point3d;
            double zValue = 0;
            try
            {
                TerrainLayers terrainLayers = (Application.ActiveForm as IFormScene).SceneControl.Scene.TerrainLayers;
                foreach (TerrainLayer terrainLayer in terrainLayers)
                {
                    Point gridPoint = (terrainLayer.Dataset as DatasetGrid).XYToGrid(new Point2D(point3d.X, point3d.Y));
                    if (terrainLayer != null && terrainLayer.IsVisible)
                    {
                        if (terrainLayer.Dataset.Bounds.Contains(point3d.X, point3d.Y))
                        {
                            zValue = (terrainLayer.Dataset as DatasetGrid).GetValue(gridPoint.X, gridPoint.Y);
                            break;
                        }
                    }
                }

                if (zValue > 0)
                {
                    terrainPoint = new Point3D(point3d.X, point3d.Y, point3d.Z - zValue);
                }
            }
            catch
            {
            }
            return terrainPoint;
        }
        #endregion
    }
}
