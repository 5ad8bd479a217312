/*
 * Runs an interactive terrain profile analysis in a 3D scene. Registering the scene control events
 * switches the control to line drawing with a cross cursor and a tip. Tracking events draw the
 * line in progress on the scene's tracking layer. Tracked takes the finished line's first two
 * points as the profile ends, renders once to work out an extend height, renders again, keeps the
 * bitmaps and adds this instance to the analyst container's tree. m_isStarted links Tracking,
 * Tracked, right-click and action-change handling. Unregistering restores the earlier action, and
 * Dispose also clears the drawn line and releases the Profile.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Realspace.SpatialAnalyst;
using SuperMap.UI;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 剖面分析类实例
    /// </summary>
    class ProfileInstance : RealspaceAnalystInstance
    {
        #region 字段与属性

        /// <summary>
        /// Tags that key geometry in the scene's tracking layer, so AddGeometryToTrackingLayer
        /// replaces an existing entry with the same tag instead of adding a second one.
        /// </summary>
        private readonly string m_startPointTag = "StartPoint";
        private readonly string m_endPointTag = "EndPoint";
        private readonly string m_profileLineTag = "ProfileLine";
        
        /// <summary>
        /// Set by the first Tracking event that carries geometry. Cleared when the line is tracked,
        /// on a right-button press, or when the action changes to a navigation action.
        /// </summary>
        private bool m_isStarted;
        /// <summary>
        /// The action in force when events were registered, restored on unregistration; Pan2 is
        /// used instead when it is Action3D.Null.
        /// </summary>
        private Action3D m_preAction;
        private UserTipsControl m_tipsAnalystInfo = null;
        /// <summary>
        /// Created lazily on first use and then shared by every geometry put on the tracking layer.
        /// </summary>
        private GeoStyle3D m_trackingStyle = null;
        /// <summary>
        /// Records the last successful RegisterSceneControlEvents call, so Dispose knows whether
        /// handlers must be detached.
        /// </summary>
        private bool m_isRegistSceneEvent = false;
        private SceneControl m_sceneControl;
        private ProfileAnalystControl m_profileAnalystControl;
        private bool m_isDisposed;
        private Profile m_profile;
        /// <summary>
        /// Rendering of the last completed profile, cloned from the Profile's output so it does not
        /// depend on that object.
        /// </summary>
        private Bitmap m_bitmap;
        /// <summary>
        /// A separate clone of m_bitmap, so changes to one bitmap do not affect the other.
        /// </summary>
        private Bitmap m_result;

        public override SceneControl SceneControl
        {
            get
            {
                return m_sceneControl;
            }
            set
            {
                // Handlers are detached from the outgoing control before it is replaced. The new
                // control is not registered here; RegisterSceneControlEvents(true) must be called
                // for that.
                if (m_sceneControl != null)
                {
                    RegisterSceneControlEvents(false);
                }
                m_sceneControl = value;
            }
        }

        public override RealspaceSpatialAnalystType AnalystType
        {
            get
            {
                return RealspaceSpatialAnalystType.Profile;
            }
        }

        public ProfileAnalystControl ProfileAnalystControl
        {
            get
            {
                return this.m_profileAnalystControl;
            }
            set
            {
                this.m_profileAnalystControl = value;
            }
        }

        public override bool IsDisposed
        {
            get
            {
                return this.m_isDisposed;
            }
        }

        public Profile Profile
        {
            get
            {
                return this.m_profile;
            }
            set
            {
                this.m_profile = value;
            }
        }

        public Bitmap Bitmap
        {
            get
            {
                return this.m_bitmap;
            }
            set
            {
                m_bitmap = value;
            }
        }

        public Bitmap Result
        {
            get
            {
                return this.m_result;
            }
            set
            {
                this.m_result = value;
            }
        }

        public Image DefaultImage
        {
            get;
            set;
        }

        public bool IsNeedDrawLine
        {
            get;
            set;
        }

        public bool HasMeasureInfo
        {
            get;
            set;
        }

        public bool CanMeasure
        {
            get;
            set;
        }

        public bool ShowPositionInfo
        {
            get;
            set;
        }

        public bool ShowProfileInfo
        {
            get;
            set;
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// sceneControl must be non-null, because the Profile is built from its Scene straight
        /// away.
        /// </summary>
        public ProfileInstance(SceneControl sceneControl, string name, UserControl paramsControl)
            : base(name)
        {
            this.SceneControl = sceneControl;
            this.m_profile = new Profile(this.m_sceneControl.Scene);
            this.m_profile.Build();
            // The as cast yields null when paramsControl is some other control type.
            this.m_profileAnalystControl = paramsControl as ProfileAnalystControl;
            this.IsNeedDrawLine = true;
            this.CanMeasure = false;
            this.ShowPositionInfo = true;
        }

        #endregion 

        #region 私有方法

        /// <summary>
        /// 在 TrackingLayer 中绘制图素
        /// </summary>
        /// <param name="geometry">图素</param>
        /// <param name="tag">图素Tag值</param>
        private void AddGeometryToTrackingLayer(Geometry3D geometry, string tag)
        {
            // Gives the geometry the shared absolute-altitude style, then adds it under the tag or
            // overwrites the entry already stored with that tag. The scene is then refreshed.
            // Exceptions are written to the application output rather than thrown.
            try
            {
                if (this.m_trackingStyle == null)
                {
                    this.m_trackingStyle = new GeoStyle3D();
                    this.m_trackingStyle.AltitudeMode = AltitudeMode.Absolute;
                    this.m_trackingStyle.BottomAltitude = 0.5;
                    this.m_trackingStyle.MarkerColor = Color.FromArgb(255, 0, 255);
                    this.m_trackingStyle.LineColor = Color.FromArgb(255, 255, 255, 0);
                    this.m_trackingStyle.LineWidth = 1;
                    this.m_trackingStyle.FillForeColor = Color.FromArgb(0, 255, 255, 255);
                }

                geometry.Style3D = this.m_trackingStyle;
                // IndexOf returns -1 when no entry has this tag. Because of this, repeated
                // Tracking events update one entry rather than piling up copies.
                int index = this.m_sceneControl.Scene.TrackingLayer.IndexOf(tag);
                if (index == -1)
                {
                    this.m_sceneControl.Scene.TrackingLayer.Add(geometry, tag);
                }
                else
                {
                    this.m_sceneControl.Scene.TrackingLayer.Set(index, geometry);
                }
                this.m_sceneControl.Scene.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                ;
            }
        }

        /// <summary>
        /// 从 TrackingLayer 中移除图素
        /// </summary>
        /// <param name="tag">图素Tag值</param>
        private void RemoveGeometryToTrackingLayer(string tag)
        {
            try
            {
                // A missing tag is not an error; the scene is refreshed either way.
                int index = this.m_sceneControl.Scene.TrackingLayer.IndexOf(tag);
                if (index != -1)
                {
                    this.m_sceneControl.Scene.TrackingLayer.Remove(index);
                }
                this.m_sceneControl.Scene.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                ;
            }
        }

        /// <summary>
        /// 获取剖面控件的扩展高度
        /// </summary>
        /// <param name="bitMap">剖面图片</param>
        /// <returns></returns>
        private double GetExtendHeight(Bitmap bitMap)
        {
            // Both extremes start at 0, so if no matching pixel is found the measured height is 0
            // and only the minimum below applies.
            double max = 0;
            double min = 0;
            bool getmax, getmin;
            int i, j;
            try
            {
                getmax = false;
                getmin = false;
                // One pass looks for both extremes at once. Row i is scanned from the top for the
                // highest pixel of colour (255, 255, 0), and row Height-1-i from the bottom for
                // the lowest. Each first match is turned into a scene Z through MeasurePoint3D,
                // and both loops stop once both are found.
                for (i = 0; i < bitMap.Height; i++)
                {
                    for (j = 0; j < bitMap.Width; j++)
                    {
                        if (!getmax)
                        {
                            if (bitMap.GetPixel(j, i).Equals(Color.FromArgb(255, 255, 0)))
                            {
                                max = m_profile.MeasurePoint3D(new Point(j, i)).Z;
                                getmax = true;
                            }
                        }
                        if (!getmin)
                        {
                            if (bitMap.GetPixel(j, bitMap.Height - 1 - i).Equals(Color.FromArgb(255, 255, 0)))
                            {
                                min = m_profile.MeasurePoint3D(new Point(j, bitMap.Height - 1 - i)).Z;
                                getmin = true;
                            }
                        }
                        if (getmax)
                        {
                            if (getmin)
                            {
                                break;
                            }
                        }
                    }
                    if (getmax)
                    {
                        if (getmin)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure partway through is only logged, and the height is still computed from
                // whatever extremes were found.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            double height = max - min;
            // Despite the names, both points lie on pixel row 0, at the right and left ends. Their
            // separation gives the horizontal span that sets the minimum height.
            Point3D topPoint = m_profile.MeasurePoint3D(new Point(bitMap.Width - 1, 0));
            Point3D bottomPoint = m_profile.MeasurePoint3D(new Point(0, 0));
            double distance = FormShowProfileResult.GetDistanceFromBitMap(topPoint, bottomPoint, this.m_sceneControl.Scene.Type);
            double height2 = distance / 1024;
            // Enforces a minimum proportional to the span. For example, a distance of 2048 gives
            // height2 = 2 and a floor of 1140, so a measured max-min of 300 returns 1140, while
            // 1500 would be returned unchanged.
            if (height2 * 570 > height)
            {
                height = height2 * 570;
            }
            return height;
        }

        #endregion 

        #region 公有方法

        public override void RegisterSceneControlEvents(bool isRegist)
        {
            try
            {
                // On a null or disposed control nothing happens, and m_isRegistSceneEvent keeps
                // its previous value.
                if (this.m_sceneControl != null && !this.m_sceneControl.IsDisposed)
                {
                    if (isRegist)
                    {
                        // The current action is saved before being switched to CreateLine, so
                        // unregistering can put it back.
                        this.m_preAction = this.m_sceneControl.Action;
                        this.m_sceneControl.MouseDown += new MouseEventHandler(SceneControl_MouseDown);
                        this.m_sceneControl.MouseUp += new MouseEventHandler(SceneControl_MouseUp);
                        this.m_sceneControl.ActionChanged += new Action3DChangedEventHandler(m_sceneControl_ActionChanged);
                        // m_sceneControl_MouseUp is attached to MouseDown, so a right-button press
                        // cancels a line in progress.
                        this.m_sceneControl.MouseDown += new MouseEventHandler(m_sceneControl_MouseUp);
                        this.m_sceneControl.Tracking += new Tracking3DEventHandler(m_sceneControl_Tracking);
                        this.m_sceneControl.Tracked += new Tracked3DEventHandler(m_sceneControl_Tracked);

                        this.m_sceneControl.Action = Action3D.CreateLine;
                        this.m_sceneControl.IsCursorCustomized = true;
                        this.m_sceneControl.Cursor = Cursors.Cross;

                        // A new tips control is created on every registration and is closed and
                        // disposed on unregistration.
                        this.m_tipsAnalystInfo = new UserTipsControl(m_sceneControl);
                        this.m_tipsAnalystInfo.Offset = new Point(16, -18);
                        this.m_tipsAnalystInfo.IsHideWhenTipsOut = false;
                        this.m_tipsAnalystInfo.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Tips_ProfileAnalyst;
                        this.m_tipsAnalystInfo.StartToShow();
                    }
                    else
                    {
                        this.m_sceneControl.MouseDown -= new MouseEventHandler(m_sceneControl_MouseUp);
                        this.m_sceneControl.Tracking -= new Tracking3DEventHandler(m_sceneControl_Tracking);
                        this.m_sceneControl.Tracked -= new Tracked3DEventHandler(m_sceneControl_Tracked);
                        this.m_sceneControl.MouseDown -= new MouseEventHandler(SceneControl_MouseDown);
                        this.m_sceneControl.MouseUp -= new MouseEventHandler(SceneControl_MouseUp);
                        this.m_sceneControl.ActionChanged -= new Action3DChangedEventHandler(m_sceneControl_ActionChanged);

                        // The control goes back to the saved action, or to Pan2 when none was
                        // saved.
                        this.m_sceneControl.Action = this.m_preAction != Action3D.Null ? this.m_preAction : Action3D.Pan2;
                        this.m_sceneControl.Cursor = Cursors.Default;
                        this.m_sceneControl.IsCursorCustomized = false;
                        if (this.m_tipsAnalystInfo != null)
                        {
                            this.m_tipsAnalystInfo.Close();
                            this.m_tipsAnalystInfo.Dispose();
                        }
                    }

                    this.m_isRegistSceneEvent = isRegist;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                ;
            }
        }

        /// <summary>
        /// Reacts when the user switches to Pan2, Select or PanSelect while this analysis is
        /// active.
        /// </summary>
        private void m_sceneControl_ActionChanged(object sender, Action3DChangedEventArgs e)
        {
            // A change from CreateLine to Select while the mouse button is held down is ignored.
            // IsMouseDown is maintained by SceneControl_MouseDown and SceneControl_MouseUp.
            if (e.OldAction == Action3D.CreateLine && e.NewAction == Action3D.Select && this.IsMouseDown)
            {
                return;
            }
            RealspaceSpatialAnalystControlsContainer container = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
            if (e.NewAction == Action3D.Pan2 || e.NewAction == Action3D.Select || e.NewAction == Action3D.PanSelect)
            {
                // A line that was started but never completed is withdrawn from the container's
                // tree and instance list.
                if (m_isStarted)
                {
                    container.RemoveAnalystInstanceNode(AnalystType, this);
                    container.CurrentAnalystInstances.Remove(this);
                    m_isStarted = false;
                }

                // Storing the new action as m_preAction makes the unregistration below keep the
                // user's chosen action instead of restoring the older one.
                this.m_preAction = e.NewAction;
                this.RegisterSceneControlEvents(false);
                m_sceneControl.IsCursorCustomized = false;
                m_sceneControl.Cursor = Cursors.Default;
                container.CancelCheckedState();
                this.RemoveGeometryToTrackingLayer(m_profileLineTag);
            }
        }

        private void SceneControl_MouseDown(object sender, MouseEventArgs e)
        {
            this.IsMouseDown = true;
        }

        private void SceneControl_MouseUp(object sender, MouseEventArgs e)
        {
            this.IsMouseDown = false;
        }

        private void m_sceneControl_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Right-button cancel: the partial line is removed and m_isStarted is cleared, but
                // the handlers stay attached so a new line can be drawn.
                if (this.m_isStarted && e.Button == MouseButtons.Right)
                {
                    this.m_isStarted = false;
                    this.RemoveGeometryToTrackingLayer(m_profileLineTag);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                ;
            }
        }

        public override void Dispose()
        {
            try
            {
                // Handlers and the container's checked state are only touched if events were
                // registered or a line was in progress.
                if (this.m_isRegistSceneEvent || this.m_isStarted)
                {
                    this.RegisterSceneControlEvents(false);
                    this.RemoveGeometryToTrackingLayer(m_profileLineTag);
                    RealspaceSpatialAnalystControlsContainer container = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
                    container.CancelCheckedState();
                }
                if (this.m_profile != null)
                {
                    this.m_profile.Clear();
                    this.m_profile.Dispose();
                }

                // Set last, so if any step above throws, IsDisposed stays false.
                this.m_isDisposed = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                ;
            }
        }

        /// <summary>
        /// 将地图定位到当前实例的范围
        /// </summary>
        public override void LocateTo()
        {
            try
            {
                if (this.m_profile != null)
                {
                    // A temporary line between the profile ends supplies the bounds for
                    // EnsureVisible, and it is disposed afterwards.
                    Point3D startPoint = this.m_profile.StartPoint;
                    Point3D endPoint = this.m_profile.EndPoint;
                    GeoLine3D geo;
                    Point3Ds points = new Point3Ds();
                    points.Add(startPoint);
                    points.Add(endPoint);
                    geo = new GeoLine3D(points);
                    this.m_sceneControl.Scene.EnsureVisible(geo.Bounds, 0);
                    this.m_sceneControl.Scene.Refresh();
                    geo.Dispose();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                ;
            }
        }

        private void m_sceneControl_Tracked(object sender, Tracked3DEventArgs e)
        {
            try
            {
                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.WaitCursor;
                RealspaceSpatialAnalystControlsContainer container = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
                // Detached first, so that action changes made while finishing do not run
                // m_sceneControl_ActionChanged.
                m_sceneControl.ActionChanged -= new Action3DChangedEventHandler(m_sceneControl_ActionChanged);
                // Only a line started through m_sceneControl_Tracking yields a result; otherwise
                // the session just ends below.
                if (m_isStarted && e.Geometry != null && e.Geometry is GeoLine3D)
                {
                    this.m_isStarted = false;
                    GeoLine3D geoline3D = e.Geometry as GeoLine3D;
                    // Only the first part's first two points are used as the profile ends, and any
                    // further vertices are ignored.
                    Point3Ds p = geoline3D[0];
                    this.m_profile.StartPoint = p[0];
                    this.m_profile.EndPoint = p[1];
                    // This first rendering exists only to measure the extend height. The ends are
                    // then set again with that height applied, and the profile is rendered a
                    // second time for the stored bitmap.
                    double height = this.GetExtendHeight(this.m_profile.OutputProfileToBitMap());
                    this.m_profile.StartPoint = p[0];
                    this.m_profile.EndPoint = p[1];
                    this.m_profile.ExtendHeight = height;
                    this.m_bitmap = this.m_profile.OutputProfileToBitMap().Clone() as Bitmap;
                    this.m_result = this.m_bitmap.Clone() as Bitmap;
                    container.AddAnalystInstanceNodeToTree(this.AnalystType, this);
                    container.CurrentAnalystInstances.Add(this);
                    // Lets the parameters control refresh from the new result after the instance
                    // has joined the container.
                    m_profileAnalystControl.UpdateData();                  
                    this.RemoveGeometryToTrackingLayer(m_profileLineTag);
                }
                // Runs whether or not a profile was produced, ending the drawing session in every
                // case.
                container.CancelCheckedState();
                this.RegisterSceneControlEvents(false);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.Default;
            }
        }

        private void m_sceneControl_Tracking(object sender, Tracking3DEventArgs e)
        {
            try
            {
                // The first event with geometry marks the start and is stored under the start
                // point tag. Later GeoLine3D events keep replacing the single profile line entry.
                if (!m_isStarted && e.Geometry != null)
                {
                    this.m_isStarted = true;
                    this.AddGeometryToTrackingLayer(e.Geometry, this.m_startPointTag);
                }
                else if (m_isStarted && e.Geometry is GeoLine3D)
                {
                    this.AddGeometryToTrackingLayer(e.Geometry, this.m_profileLineTag);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                ;
            }
        }

        #endregion 公有方法
    }
}
