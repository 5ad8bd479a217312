/*
 * Wraps a Skyline analysis for a 3D scene and keeps its viewer position, heading and pitch in step
 * with the scene's first-person camera or with a marker in the tracking layer. Until a Skyline
 * exists, the position, direction and pitch properties read and write local fields, which the
 * constructor seeds from the camera. Once a Skyline exists, reads go to it and writes go to both
 * it and the fields. MousePickUpViewrPosition puts the scene into CreateSight and hooks the
 * Tracking and Tracked events; each tracking move creates the Skyline if needed and moves its
 * viewer, and Tracked unhooks the events and restores the saved action. Run builds the result and
 * sets IsBuild, which also switches the parameter control's planning option. Most methods catch
 * exceptions and write the stack trace to the application output.
 */
using System;
using System.Collections.Generic;
using SuperMap.Realspace.SpatialAnalyst;
using SuperMap.Data;
using System.Windows.Forms;
using SuperMap.Realspace;
using SuperMap.UI;
using System.Drawing;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    class SkylineInstance : RealspaceAnalystInstance
    {
        /// <summary>
        /// Tag for the viewer marker in the scene's tracking layer. Every lookup, replace and
        /// remove finds the marker through IndexOf on this tag, and the add paths first remove or
        /// replace any existing entry, so they keep one marker.
        /// </summary>
        private const string m_viewrPositionTag = "ViewrPosition";
        /// <summary>
        /// Set by MousePickUpViewrPosition and cleared in the Tracked handler. It gates the
        /// tracking and click handlers so they only move the viewer during a pick.
        /// </summary>
        private bool m_isDrawingViewePosition;
        /// <summary>
        /// Marker style for the viewer point. Absolute altitude mode makes the marker's Z an
        /// absolute altitude rather than an offset from the terrain.
        /// </summary>
        private GeoStyle3D m_viewrPositionStyle;
        /// <summary>
        /// The scene action in force before a pick started. The Tracked handler restores it.
        /// </summary>
        private Action3D m_preAction;
        private SceneControl m_sceneControl;
        private bool m_isDisposed;
        private SkylineAnalystControl m_skylineAnalystControl;
        private Skyline m_skyline;

        /// <summary>
        /// Stored even while no Skyline exists, and applied whenever a Skyline is created and on
        /// every Run.
        /// </summary>
        private bool m_isViewerPositionVisible = true;
        /// <summary>
        /// Local copies used by the ViewrPosition, Direction and Pitch getters while m_skyline is
        /// null. Pitch is camera tilt minus 90, so a tilt of 60 is stored as a pitch of -30.
        /// </summary>
        private Point3D m_viewPosition;
        private double m_direction;
        private double m_pitch;
        private ViewMode m_viewMode;

        private bool m_isSelectedRegion3DAsLimitBody;
        /// <summary>
        /// Set to true in Run's finally block, even when the build threw, and set back to false by
        /// Clear. The ViewMode setter checks it to decide whether to rerun the analysis.
        /// </summary>
        private bool m_isBuild;

        /// <summary>
        /// The two building styles are only created and exposed here; this class does not apply
        /// them itself.
        /// </summary>
        private GeoStyle3D m_buildingStyle;
        private GeoStyle3D m_selectBuildingStyle;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="sceneControl"></param>
        /// <param name="name"></param>
        /// <param name="paramControl"></param>
        public SkylineInstance(SceneControl sceneControl, string name, UserControl paramControl)
            : base(name)
        {
            m_viewrPositionStyle = new GeoStyle3D();
            // The icon path is built from the application's base directory with a parent-directory
            // step.
            m_viewrPositionStyle.MarkerFile = CommonToolkit.PathWrap.GetFullPathName(AppDomain.CurrentDomain.BaseDirectory + "../Resources/SpatialAnalyst/Icon/SpatialAnalyst/FromViewPoint3D.png");
            m_viewrPositionStyle.LineWidth = 1;
            m_viewrPositionStyle.MarkerScale = 1.4;//配合美工图片大小
            m_viewrPositionStyle.MarkerSize = 10;
            m_viewrPositionStyle.MarkerAnchorPoint = new Point2D(0.5, 0);
            m_viewrPositionStyle.AltitudeMode = AltitudeMode.Absolute;
            m_buildingStyle = new GeoStyle3D();
            m_buildingStyle.FillForeColor = Color.FromArgb(200, 0, 255, 255);
            m_selectBuildingStyle = new GeoStyle3D();
            m_selectBuildingStyle.FillForeColor = Color.FromArgb(255, 0, 0, 255);

            m_sceneControl = sceneControl;
            m_skylineAnalystControl = paramControl as SkylineAnalystControl;
            // Starts in first-person mode, with the local viewer values taken from the current
            // first-person camera.
            m_viewMode = ViewMode.FirstPersonCamera;
            Camera camera = sceneControl.Scene.FirstPersonCamera;
            m_viewPosition = new Point3D(camera.Longitude, camera.Latitude, camera.Altitude);
            m_direction = camera.Heading;
            // Converts tilt to pitch as in Run and LocateTo, which add the 90 back when writing to
            // the camera.
            m_pitch = camera.Tilt - 90;
        }


        /// <summary>
        /// 获取或设置实例的SuperMap.UI.SceneControl对象
        /// </summary>
        public override SceneControl SceneControl
        {
            get { return m_sceneControl; }
            set
            {
                m_sceneControl = value;
            }
        }


        /// <summary>
        /// 判断实例是否已经Dispose
        /// </summary>
        public override bool IsDisposed
        {
            get { return m_isDisposed; }
        }


        /// <summary>
        /// 三维分析类型
        /// </summary>
        public override RealspaceSpatialAnalystType AnalystType
        {
            get { return RealspaceSpatialAnalystType.SkyLine; }
        }


        /// <summary>
        /// Skyline分析控件
        /// </summary>
        public SkylineAnalystControl SkylineAnalystControl
        {
            get { return m_skylineAnalystControl; }
            set { m_skylineAnalystControl = value; }
        }

        /// <summary>
        /// 天际线分析Skyline对象
        /// </summary>
        public Skyline Skyline
        {
            get { return m_skyline; }
            set { m_skyline = value; }
        }

        /// <summary>
        /// 视点坐标
        /// </summary>
        public Point3D ViewrPosition
        {
            // Prefers the live Skyline value, so a position set by picking is returned even though
            // the field may lag behind it.
            get 
            {
                if (m_skyline != null)
                {
                    return m_skyline.ViewerPosition;
                }
                else
                {
                    return m_viewPosition;
                }
            }
            // Writes both the Skyline and the field, then applies the change. In first-person mode
            // this moves the camera using all three stored values, not just the position.
            set
            {
                if (m_skyline != null)
                {
                    m_skyline.ViewerPosition = value;
                }
                m_viewPosition = value;
                UpdateViewrPosition();
            }
        }

        /// <summary>
        /// 视线方向
        /// </summary>
        public double Direction
        {
            get
            {
                if (m_skyline != null)
                {
                    return m_skyline.Direction;
                }
                else
                {
                    return m_direction;
                }
            }
            // Same pattern as ViewrPosition. In three-view mode only the marker is redrawn, so a
            // direction change has no visible effect there.
            set
            {
                if (m_skyline != null)
                {
                    m_skyline.Direction = value;
                }
                m_direction = value;
                UpdateViewrPosition();
            }
        }

        /// <summary>
        /// 俯仰角
        /// </summary>
        public double Pitch
        {
            get
            {
                if (m_skyline != null)
                {
                    return m_skyline.Pitch;
                }
                else
                {
                    return m_pitch;
                }
            }
            // Same pattern as Direction. The value is stored as pitch and converted to tilt with
            // +90 when the camera is updated.
            set
            {
                if (m_skyline != null)
                {
                    m_skyline.Pitch = value;
                }
                m_pitch = value;
                UpdateViewrPosition();
            }
        }

        /// <summary>
        /// 浏览者位置是否可见
        /// </summary>
        public bool IsViewerPositionVisible
        {
            get { return m_isViewerPositionVisible; }
            // If no Skyline exists yet, the value waits in the field until one is created.
            set
            {
                m_isViewerPositionVisible = value;
                if (m_skyline != null)
                {
                    m_skyline.SetViewerVisible(m_isViewerPositionVisible);
                }
            }
        }

        /// <summary>
        /// 视图模式
        /// </summary>
        public ViewMode ViewMode
        {
            get
            {
                return m_viewMode;
            }
            // Any other mode value is only stored, with no scene change.
            set
            {
                m_viewMode = value;

                if (m_viewMode == ViewMode.FirstPersonCamera)
                {
                    // Unhooking also resets the cursor and sets the action to Pan3D, which ends
                    // any pick in progress. The viewer marker is then removed because first-person
                    // mode shows no marker.
                    RegisterSceneControlEvents(false);
                    int index = m_sceneControl.Scene.TrackingLayer.IndexOf(m_viewrPositionTag);
                    if (index != -1)
                    {
                        m_sceneControl.Scene.TrackingLayer.Remove(index);
                    }
                    // Rebuilds an existing result so the skyline follows the current camera in
                    // this mode.
                    if (m_isBuild)
                    {
                        Run();
                    }
                }
                else if (m_viewMode == ViewMode.ThreeView)
                {
                    // The marker goes at the Skyline's viewer if one exists, otherwise at the
                    // camera position.
                    Point3D viewPoint3D;
                    if (m_skyline == null)
                    {
                        Camera camera = m_sceneControl.Scene.FirstPersonCamera;
                        viewPoint3D = new Point3D(camera.Longitude, camera.Latitude, camera.Altitude);
                    }
                    else
                    {
                        viewPoint3D = m_skyline.ViewerPosition;
                    }
                    AddViewPointToTrackingLayer(viewPoint3D);
                }
            }
        }

        /// <summary>
        /// 是否将选中的3D对象作为限制体
        /// </summary>
        public bool IsSelectedRegion3DAsLimitBody
        {
            get { return m_isSelectedRegion3DAsLimitBody; }
            set { m_isSelectedRegion3DAsLimitBody = value; }
        }

        /// <summary>
        /// 是否已经计算过
        /// </summary>
        public bool IsBuild
        {
            get { return m_isBuild; }
            set
            {
                // The control's planning option is only enabled once a result exists.
                m_isBuild = value;
                if (m_skylineAnalystControl != null)
                {
                    m_skylineAnalystControl.BuildPlanningEnabled = m_isBuild;
                }
            }
        }

        /// <summary>
        /// 被遮挡建筑物风格
        /// </summary>
        public GeoStyle3D BuildingStyle
        {
            get { return m_buildingStyle; }
        }

        /// <summary>
        /// 选中的可视建筑物风格
        /// </summary>
        public GeoStyle3D SelectBuildingStyle
        {
            get { return m_selectBuildingStyle; }
        }

        /// <summary>
        /// 是否注册SceneControl事件
        /// </summary>
        public override void RegisterSceneControlEvents(bool isRegist)
        {
            // Removing a handler with a new delegate works because delegates compare equal by
            // target and method. Removing first and then adding, as MousePickUpViewrPosition does,
            // prevents a double subscription.
            try
            {
                if (isRegist)
                {
                    m_sceneControl.Tracked += new Tracked3DEventHandler(m_sceneControl_Tracked);
                    m_sceneControl.Tracking += new Tracking3DEventHandler(m_sceneControl_Tracking);
                }
                else
                {
                    m_sceneControl.Tracked -= new Tracked3DEventHandler(m_sceneControl_Tracked);
                    m_sceneControl.Tracking -= new Tracking3DEventHandler(m_sceneControl_Tracking);
                    // Unhooking always resets the cursor and sets Pan3D, so callers that want a
                    // different action must set it afterwards.
                    m_sceneControl.Cursor = Cursors.Default;
                    m_sceneControl.IsCursorCustomized = false;
                    m_sceneControl.Action = Action3D.Pan3D;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        /// <summary>
        /// Sceen跟踪，用于动态拾取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_sceneControl_Tracking(object sender, Tracking3DEventArgs e)
        {
            // Fires repeatedly while the pointer moves during a pick. Each update moves both the
            // marker and the Skyline viewer to the geometry's inner point.
            if (m_sceneControl.Action == Action3D.CreateSight && m_isDrawingViewePosition)
            {
                Point3D point3D = e.Geometry.InnerPoint3D;
                AddViewPointToTrackingLayer(point3D);
                if (m_skyline == null)
                {
                    // A Skyline is created lazily on the first pick, with the stored visibility
                    // applied.
                    m_skyline = new Skyline(m_sceneControl.Scene);
                    m_skyline.Color = Color.Red;
                    m_skyline.SetViewerVisible(m_isViewerPositionVisible);
                }
                // Copies the coordinates into a new point instead of assigning the tracked point
                // directly.
                m_skyline.ViewerPosition = new Point3D(point3D.X, point3D.Y, point3D.Z);
                // Read back from the Skyline so the local field matches what the getters return.
                m_viewPosition = m_skyline.ViewerPosition;

                m_skylineAnalystControl.UpdateData();
            }
        }

        /// <summary>
        /// In first-person mode, rebuilds an existing result and refreshes the control; in other
        /// modes it does nothing.
        /// </summary>
        private void UpdateTracklayer()
        {
            try
            {
                if (m_viewMode == ViewMode.FirstPersonCamera)
                {
                    if (m_isBuild)
                    {
                        Run();
                    }
                    m_skylineAnalystControl.Update();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
           
        }

        /// <summary>
        /// Pushes the stored viewer values to the scene for the current mode. For example, a pitch
        /// of -30 becomes a camera tilt of 60.
        /// </summary>
        private void UpdateViewrPosition()
        {
            try
            {
                if (m_viewMode == ViewMode.FirstPersonCamera)
                {
                    Camera camera = m_sceneControl.Scene.FirstPersonCamera;
                    camera.Longitude = m_viewPosition.X;
                    camera.Latitude = m_viewPosition.Y;
                    camera.Altitude = m_viewPosition.Z;
                    camera.Heading = m_direction;
                    camera.Tilt = m_pitch + 90;
                    // The edited camera is assigned back to the scene before the refresh.
                    m_sceneControl.Scene.FirstPersonCamera = camera;
                    m_sceneControl.Scene.Refresh();
                }
                else if (m_viewMode == ViewMode.ThreeView)
                {
                    GeoPoint3D geoPoint3D = new GeoPoint3D(m_viewPosition);
                    geoPoint3D.Style3D = m_viewrPositionStyle;
                    // Replaces the existing marker in place with Set, or adds one if none is
                    // found, so there is at most one marker.
                    int index = m_sceneControl.Scene.TrackingLayer.IndexOf(m_viewrPositionTag);
                    if (index != -1)
                    {
                        m_sceneControl.Scene.TrackingLayer.Set(index, geoPoint3D);
                    }
                    else
                    {
                        m_sceneControl.Scene.TrackingLayer.Add(geoPoint3D, m_viewrPositionTag);
                    }
                    m_sceneControl.Scene.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
           
        }

        /// <summary>
        /// Removes any old marker before adding, so repeated tracking moves never leave more than
        /// one viewer marker.
        /// </summary>
        private void AddViewPointToTrackingLayer(Point3D point3D)
        {
            try
            {
                GeoPoint3D geoPoint3D = new GeoPoint3D(point3D);
                geoPoint3D.Style3D = m_viewrPositionStyle;
                int index = m_sceneControl.Scene.TrackingLayer.IndexOf(m_viewrPositionTag);
                if (index != -1)
                {
                    m_sceneControl.Scene.TrackingLayer.Remove(index);
                }
                m_sceneControl.Scene.TrackingLayer.Add(geoPoint3D, m_viewrPositionTag);
                m_sceneControl.Scene.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Mouse click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_sceneControl_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Only a left click during a CreateSight pick counts. The click point is resolved
                // against both terrain and regions.
                if (e.Button == MouseButtons.Left
                && m_sceneControl.Action == Action3D.CreateSight && m_isDrawingViewePosition)
                {
                    Point3D point3D = m_sceneControl.Scene.PixelToGlobe(e.Location, PixelToGlobeMode.TerrainAndRegion);

                    if (m_skyline == null)
                    {
                        m_skyline = new Skyline(m_sceneControl.Scene);
                        m_skyline.SetViewerVisible(m_isViewerPositionVisible);
                        m_skyline.Color = Color.Red;
                    }
                    // Unlike the tracking handler, this path does not update m_viewPosition or the
                    // marker; the getters still return the new value because they read the
                    // Skyline.
                    m_skyline.ViewerPosition = new Point3D(point3D.X, point3D.Y, point3D.Z);

                    m_skylineAnalystControl.UpdateData();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Ends a pick when tracking finishes: it unhooks the events, clears the flag, and puts the
        /// cursor back.
        /// </summary>
        private void m_sceneControl_Tracked(object sender, Tracked3DEventArgs e)
        {
            try
            {
                if (m_sceneControl.Action == Action3D.CreateSight && m_isDrawingViewePosition)
                {
                    RegisterSceneControlEvents(false);
                    // Needed because unhooking just set the action to Pan3D.
                    m_sceneControl.Action = m_preAction;
                    m_sceneControl.Cursor = Cursors.Default;
                    m_sceneControl.IsCursorCustomized = false;
                    m_isDrawingViewePosition = false;
                }
                // Runs on every Tracked event, so the saved action is restored even when no pick
                // was active.
                m_sceneControl.Action = m_preAction;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public override void Dispose()
        {
            // The Skyline is cleared and disposed only on the first call. The flag is set whether
            // or not one existed.
            if (!m_isDisposed)
            {
                if (m_skyline != null)
                {
                    m_skyline.Clear();
                    m_skyline.Dispose();
                }
            }
            m_isDisposed = true;
        }


        /// <summary>
        /// 通过鼠标指点获取浏览者位置
        /// </summary>
        public void MousePickUpViewrPosition()
        {
            try
            {
                // Order matters: the current action must be saved before unhooking, because
                // unhooking sets Pan3D. The flag must be set before CreateSight so the handlers
                // act on the first tracking event.
                m_isDrawingViewePosition = true;
                m_preAction = m_sceneControl.Action;
                RegisterSceneControlEvents(false);
                RegisterSceneControlEvents(true);
                m_sceneControl.Action = Action3D.CreateSight;
                m_sceneControl.Cursor = Cursors.Cross;
                m_sceneControl.IsCursorCustomized = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }



        /// <summary>
        /// 计算
        /// </summary>
        public void Run()
        {
            try
            {
                // The first Run without a prior pick creates the Skyline from the camera, with
                // tilt converted to pitch.
                if (m_skyline == null)
                {
                    m_skyline = new Skyline(m_sceneControl.Scene);

                    m_skyline.Color = Color.Red;
                    Camera camera = m_sceneControl.Scene.FirstPersonCamera;
                    m_skyline.ViewerPosition = new Point3D(camera.Longitude, camera.Latitude, camera.Altitude);
                    m_skyline.Direction = camera.Heading;
                    m_skyline.Pitch = camera.Tilt - 90;
                }
                m_skyline.SetViewerVisible(m_isViewerPositionVisible);
                // In first-person mode the camera is read again on every Run, so the result always
                // follows the current view. The built values are then copied back into the local
                // fields.
                if (m_viewMode == ViewMode.FirstPersonCamera)
                {
                    if (m_skyline != null)
                    {
                        Camera camera = m_sceneControl.Scene.FirstPersonCamera;
                        m_skyline.ViewerPosition = new Point3D(camera.Longitude, camera.Latitude, camera.Altitude);
                        m_skyline.Direction = camera.Heading;
                        m_skyline.Pitch = camera.Tilt - 90;               
                        m_skyline.Build();
                        m_viewPosition = m_skyline.ViewerPosition;
                        m_direction = m_skyline.Direction;
                        m_pitch = m_skyline.Pitch;
                    }
                }
                else
                {
                    (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.WaitCursor;
                    m_skyline.Build();
                    (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.Default;
                }              
                m_skylineAnalystControl.UpdateData();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // In the finally block, so IsBuild becomes true and the planning option is enabled
                // even if an exception was logged.
                IsBuild = true;
            }
        }



        /// <summary>
        /// 清除结果
        /// </summary>
        public void Clear()
        {
            try
            {
                // Does nothing when no Skyline exists. The Skyline object is kept, so the next Run
                // reuses its viewer settings.
                if (m_skyline != null)
                {
                    m_skyline.Clear();
                    int index = m_sceneControl.Scene.TrackingLayer.IndexOf(m_viewrPositionTag);
                    if (index != -1)
                    {
                        m_sceneControl.Scene.TrackingLayer.Remove(index);
                    }
                    IsBuild = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        /// <summary>
        /// Moves the first-person camera to the Skyline's viewer, heading and pitch (tilt = pitch +
        /// 90). It does nothing before a Skyline exists.
        /// </summary>
        public override void LocateTo()
        {
            try
            {
                if (m_skyline != null)
                {
                    Camera camera = m_sceneControl.Scene.FirstPersonCamera;
                    camera.Longitude = m_skyline.ViewerPosition.X;
                    camera.Latitude = m_skyline.ViewerPosition.Y;
                    camera.Altitude = m_skyline.ViewerPosition.Z;
                    camera.Heading = m_skyline.Direction;
                    camera.Tilt = m_skyline.Pitch + 90;
                    m_sceneControl.Scene.FirstPersonCamera = camera;
                    m_sceneControl.Scene.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
