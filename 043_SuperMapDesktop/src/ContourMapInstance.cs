/*
 * Runs a contour-map analysis over a region of a 3D scene and keeps it listed as an analysis
 * instance in the container. In keyboard/mouse mode the user draws a region: the first Tracking
 * event creates the ContourMap and registers the instance, later Tracking events rebuild it and
 * draw a preview in the tracking layer, and Tracked either keeps the result or discards it. In
 * select-object mode a right-click builds the map from the first record of each current selection
 * that is a 3D region. RegisterSceneControlEvents(true) must run before either path, because it
 * saves the previous action and hooks the handlers; RegisterSceneControlEvents(false) unhooks them
 * and restores that action. m_isStarted, m_contourMap and m_preAction are shared across these
 * handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
	/// <summary>
	/// One contour-map analysis. Its terrain altitude range, colour table and coverage region feed
	/// a single ContourMap, and its Name also keys its preview geometry in the scene's tracking
	/// layer.
	/// </summary>
	internal class ContourMapInstance : RealspaceAnalystInstance
	{
		/// <summary>
		/// SceneControl is assigned through the property while m_sceneControl is still null, so no
		/// events are unhooked at this point. The cast uses "as", so a control of another type
		/// leaves the parameters-control field null.
		/// </summary>
		public ContourMapInstance(SuperMap.UI.SceneControl sceneControl, string name, UserControl paramsControl)
			: base(name)
		{
			SceneControl = sceneControl;
            this.m_contourMapAnalystControl = paramsControl as ContourMapAnalystControl;
            // Default scheme name. Every lookup clamps a negative index from
            // GetColorSchemeIndexByName to 0, so the first scheme in the list is used when the
            // name is not found.
            this.m_colorSchemeName = "GradienScheme13";
		}

		#region 变量定义
		/// <summary>
		/// 标志流是否已经开始
		/// </summary>
		private bool m_isStarted = false;
		/// <summary>
		/// 是否已经注册了地图控件的事件
		/// </summary>
		private bool m_isRegistSceneEvent;
		/// <summary>
		/// Scene action in force before registration, restored when the events are unhooked. A Null
		/// value is replaced by Select3D at that point. ActionChanged overwrites it with the action
		/// the user switched to.
		/// </summary>
		private SuperMap.UI.Action3D m_preAction;		
        /// <summary>
        /// 鼠标提示
        /// </summary>
        private SuperMap.Desktop.UI.UserTipsControl m_tipsAnalystInfo;

        /// <summary>
        /// 缓存地图追踪用到的风格
        /// </summary>
        private GeoStyle3D m_trackingStyle;


		SuperMap.UI.SceneControl m_sceneControl;
		/// <summary>
		/// Set only at the end of Dispose. CancelHighLight checks it because Dispose disposes the
		/// ContourMap without clearing the field.
		/// </summary>
		bool m_isDisposed;

		
        private ContourMapAnalystControl m_contourMapAnalystControl;
        /// <summary>
        /// Null until the first Tracking event or a right-click selection builds an analysis. The
        /// pass-through properties below dereference it without a null check.
        /// </summary>
        private SuperMap.Realspace.SpatialAnalyst.ContourMap m_contourMap;
        private string m_colorSchemeName;
		#endregion

		#region 属性
		/// <summary>
		/// 控件
		/// </summary>
		public override SuperMap.UI.SceneControl SceneControl
		{
			get
			{
				return m_sceneControl;
			}
			// Unhooks the handlers from the previous control only; nothing is hooked on the new
			// control here, so callers must register again.
			set
			{
				if (m_sceneControl != null)
				{
					RegisterSceneControlEvents(false);					
				}
				m_sceneControl = value;
			}
		}

		
		/// <summary>
		/// 获取分析类型
		/// </summary>
		public override RealspaceSpatialAnalystType AnalystType
		{
            get
            {
				return RealspaceSpatialAnalystType.ContourMap;
            }
		}

		/// <summary>
		/// 是否已经被释放
		/// </summary>
		public override bool IsDisposed
		{
			get
			{
				return this.m_isDisposed;
			}
		}

        public ContourMapAnalystControl ParametersControl
        {
            get
            {
                return m_contourMapAnalystControl;
            }
            set
            {
                m_contourMapAnalystControl = value;
            }
        }

        public SuperMap.Realspace.SpatialAnalyst.ContourMap ContourMap
        {
            get
            {
                return m_contourMap;
            }
            set
            {
                m_contourMap = value;
            }
        }

        public string ColorSchemeName
        {
            get
            {
                return m_colorSchemeName;
            }
            set
            {
                m_colorSchemeName = value;
            }
        }

        /// <summary>
        /// 获取或设置等值线颜色
        /// </summary>
        public System.Drawing.Color LineColor
        {
            get
            {
                // All the style and range properties below read or write the ContourMap directly,
                // so they throw NullReferenceException before an analysis exists.
                return m_contourMap.LineColor;
            }
            set
            {
                m_contourMap.LineColor = value;
            }
        }

        /// <summary>
        /// 获取或设置不透明度
        /// </summary>
        public double Opacity
        {
            get
            {
                return m_contourMap.Opacity;
            }
            set
            {
                m_contourMap.Opacity = value;
            }
        }

        /// <summary>
        /// 设置等值线间距
        /// </summary>
        public double Interval
        {
            get
            {
                return m_contourMap.Interval;
            }
            set
            {
                m_contourMap.Interval = value;
            }
        }

        /// <summary>
        /// 获取或设置分析最小高度
        /// </summary>
        public double MinVisibleAltitude
        {
            get
            {
                return m_contourMap.MinVisibleAltitude;
            }
            set
            {
                m_contourMap.MinVisibleAltitude = value;
            }
        }

        /// <summary>
        /// 获取或设置分析最大高度
        /// </summary>
        public double MaxVisibleAltitude
        {
            get
            {
                return m_contourMap.MaxVisibleAltitude;
            }
            set
            {
                m_contourMap.MaxVisibleAltitude = value;
            }
        }

        /// <summary>
        /// 获取或设置等值线的显示样式
        /// </summary>
        public SuperMap.Realspace.SpatialAnalyst.ContourMap.DisplayMode DisplayStyle
        {
            get
            {
                return m_contourMap.DisplayStyle;
            }
            set
            {
                m_contourMap.DisplayStyle = value;
            }
        }

		#endregion

		#region 方法
        /// <summary>
        /// Fires when region drawing ends and decides whether the drawn region becomes a finished
        /// analysis or is thrown away. In both cases the handlers are unhooked and the preview is
        /// removed from the tracking layer.
        /// </summary>
        private void m_sceneControl_Tracked(object sender, SuperMap.UI.Tracked3DEventArgs e)
        {
            try
            {
                RealspaceSpatialAnalystControlsContainer container = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();

                // 这里进行判断主要确保添加的区域对象有效性
                if (e.Geometry != null && !e.Geometry.IsEmpty && e.Geometry is GeoRegion3D && (e.Geometry as GeoRegion3D)[0].Count > 3)
                {
                    // Clearing the flag marks the drawing as finished, so a later Tracking event
                    // creates a fresh ContourMap instead of rebuilding this one.
                    m_isStarted = false;
                    // Both bounds come from the scene's terrain info, so the visible range and the
                    // colour table always span the whole terrain, not just the drawn region.
                    double maxValue = m_sceneControl.Scene.GetTerrainInfo().MaxAltitude;
                    double minValue = m_sceneControl.Scene.GetTerrainInfo().MinAltitude;
                    m_contourMap.MinVisibleAltitude = minValue;
                    m_contourMap.MaxVisibleAltitude = maxValue;
                    m_contourMap.ColorDictTable = this.GetColorTable(ColorSchemeManager.Manager.ColorSchemeList[Math.Max(ColorSchemeManager.Manager.GetColorSchemeIndexByName(m_colorSchemeName), 0)], minValue, maxValue);
                    m_contourMap.CoverageRegion = e.Geometry;
                    m_contourMap.Build();
                    // Unhooking also sets the scene action back to the saved previous action, but
                    // the next lines force Select3D, so the finished analysis is left in selection
                    // mode.
                    RegisterSceneControlEvents(false);
                    // Pushes the altitude range to the parameters panel so its fields match the
                    // rebuilt map.
                    m_contourMapAnalystControl.UpdateMinAndMaxValue(minValue, maxValue);
                    m_sceneControl.IsCursorCustomized = false;
                    m_sceneControl.Cursor = Cursors.Default;
                    m_sceneControl.Action = SuperMap.UI.Action3D.Select3D;
                    container.OnInstanceNodeAdded(this);
                }
                else
                {
                    // The instance was added to the tree and list only if a Tracking event ran
                    // first, so it is removed only in that case.
                    if (m_isStarted)
                    {
                        container.RemoveAnalystInstanceNode(this.AnalystType, this);
                        container.CurrentAnalystInstances.Remove(this);
                        m_isStarted = false;
                    }

                    RegisterSceneControlEvents(false);
                    m_sceneControl.IsCursorCustomized = false;
                    m_sceneControl.Cursor = Cursors.Default;
                    // A cancelled drawing returns to the action saved at registration, unlike the
                    // success branch, which forces Select3D.
                    m_sceneControl.Action = m_preAction;
                    container.CancelCheckedState();
                }

                // Runs after either branch, so the tracking-layer preview never outlives the
                // drawing.
                RemoveRegion3DFromTrackingLayer();
            }
            catch (Exception ex)
            {
                // Exceptions are only logged as a stack trace to the application output, and the
                // scene state is left wherever the failure stopped it.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Fires repeatedly while the region is being drawn. The first call only sets up the
        /// ContourMap and registers the instance without building it. Each later call rebuilds the
        /// map once the region's first part has more than three points, then refreshes the preview.
        /// </summary>
        private void m_sceneControl_Tracking(object sender, SuperMap.UI.Tracking3DEventArgs e)
        {
            try
            {
                RealspaceSpatialAnalystControlsContainer container = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();

                if (!m_isStarted)
                {
                    m_isStarted = true;
                    m_contourMap = new SuperMap.Realspace.SpatialAnalyst.ContourMap(m_sceneControl.Scene);

                    // Default settings for a new analysis: full opacity, visible border, and the
                    // terrain altitude range as the visible range.
                    m_contourMap.Opacity = 100.0;
                    m_contourMap.BorderVisible = true;
                    SuperMap.Realspace.Scene.TerrainInfo terrainInfo = m_sceneControl.Scene.GetTerrainInfo();
                    m_contourMap.MinVisibleAltitude = terrainInfo.MinAltitude;
                    m_contourMap.MaxVisibleAltitude = terrainInfo.MaxAltitude;
                    m_contourMap.ColorDictTable = this.GetColorTable(ColorSchemeManager.Manager.ColorSchemeList[Math.Max(ColorSchemeManager.Manager.GetColorSchemeIndexByName(m_colorSchemeName), 0)], terrainInfo.MinAltitude, terrainInfo.MaxAltitude);
                    // The name is assigned before any preview is added, because
                    // AddRegion3DToTrackingLayer and RemoveRegion3DFromTrackingLayer look up the
                    // tracking-layer entry by Name.
                    Name = container.CurrentAnalystInstances.GetAvailableInstanceName("");
                    container.AddAnalystInstanceNodeToTree(this.AnalystType, this);
                    container.CurrentAnalystInstances.Add(this);
                    // Lets the parameters panel read the new ContourMap through this instance's
                    // properties.
                    m_contourMapAnalystControl.UpdateData();
                }
                else
                {
                    // Regions with too few points are not built. Terrain info and the colour table
                    // are read again on every event, so each rebuild uses the current terrain
                    // range and scheme name.
                    if (e.Geometry is GeoRegion3D && (e.Geometry as GeoRegion3D)[0].Count > 3)
                    {
                        SuperMap.Realspace.Scene.TerrainInfo terrainInfo = m_sceneControl.Scene.GetTerrainInfo();
                        m_contourMap.MinVisibleAltitude = terrainInfo.MinAltitude;
                        m_contourMap.MaxVisibleAltitude = terrainInfo.MaxAltitude;
                        m_contourMap.ColorDictTable = this.GetColorTable(ColorSchemeManager.Manager.ColorSchemeList[Math.Max(ColorSchemeManager.Manager.GetColorSchemeIndexByName(m_colorSchemeName), 0)], terrainInfo.MinAltitude, terrainInfo.MaxAltitude);
                        m_contourMap.CoverageRegion = e.Geometry;
                        m_contourMap.Build();
                        m_contourMapAnalystControl.UpdateMinAndMaxValue(terrainInfo.MinAltitude, terrainInfo.MaxAltitude);
                    }
                    // The preview is updated on every event after the first, even when the region
                    // is still too small to build.
                    this.AddRegion3DToTrackingLayer(e.Geometry);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Converts two screen points to scene coordinates, using terrain and models, and returns
        /// the axis-aligned rectangle centred between them, ignoring Z. For example, scene points
        /// (10, 20) and (14, 26) give centre (12, 23) and size 4 × 6.
        /// </summary>
        private SuperMap.Data.Rectangle2D GetCoverageArea(Point startPoint, Point endPoint)
        {
            Point3D point3D1 = m_sceneControl.Scene.PixelToGlobe(startPoint, PixelToGlobeMode.TerrainAndModel);
            Point3D point3D2 = m_sceneControl.Scene.PixelToGlobe(endPoint, PixelToGlobeMode.TerrainAndModel);
            double x = (point3D1.X + point3D2.X) / 2.0;
            double y = (point3D1.Y + point3D2.Y) / 2.0;
            double width = Math.Abs(point3D1.X - point3D2.X);
            double height = Math.Abs(point3D1.Y - point3D2.Y);
            Point2D point2D = new Point2D(x, y);
            Size2D size2D = new Size2D(width, height);
            Rectangle2D rectangle2D = new Rectangle2D(point2D, size2D);

            return rectangle2D;
        }

        /// <summary>
        /// Shows the region being drawn in the scene's tracking layer, keeping at most one entry
        /// per instance under its Name.
        /// </summary>
        private void AddRegion3DToTrackingLayer(SuperMap.Data.Geometry3D region3D)
        {
            try
            {
                // The style is built once and reused. The fill's alpha of 0 gives a transparent
                // interior, the line is opaque yellow, and the geometry is clamped to the ground.
                if (m_trackingStyle == null)
                {
                    m_trackingStyle = new SuperMap.Data.GeoStyle3D();
                    m_trackingStyle.AltitudeMode = SuperMap.Data.AltitudeMode.ClampToGround;
                    m_trackingStyle.BottomAltitude = 0.5;
                    m_trackingStyle.MarkerColor = Color.FromArgb(255, 0, 255);
                    m_trackingStyle.LineColor = Color.FromArgb(255, 255, 255, 0);
                    m_trackingStyle.LineWidth = 1.0;
                    m_trackingStyle.FillForeColor = Color.FromArgb(0, 255, 255, 255);
                }
                region3D.Style3D = m_trackingStyle;

                // If an entry for this Name already exists it is replaced, so repeated Tracking
                // events update one preview instead of stacking new ones.
                int index = m_sceneControl.Scene.TrackingLayer.IndexOf(Name);
                if (index != -1)
                {
                    m_sceneControl.Scene.TrackingLayer.Set(index, region3D);
                }
                else
                {
                    m_sceneControl.Scene.TrackingLayer.Add(region3D, Name);
                }
                m_sceneControl.Scene.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Removes this instance's preview if it exists. The scene is refreshed only when something
        /// was removed.
        /// </summary>
        private void RemoveRegion3DFromTrackingLayer()
        {
            try
            {
                int index = m_sceneControl.Scene.TrackingLayer.IndexOf(Name);
                if (index != -1)
                {
                    m_sceneControl.Scene.TrackingLayer.Remove(index);
                    m_sceneControl.Scene.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Builds an altitude-to-colour table by spreading IntervalColorCount scheme colours evenly
        /// from minValue to maxValue. For example, 5 colours over 100–500 give an interval of 100
        /// and keys 100, 200, 300, 400 and 500.
        /// </summary>
        public ColorDictionary GetColorTable(ColorScheme colorScheme, double minValue, double maxValue)
        {
            ColorDictionary dictionary = new ColorDictionary();
            try
            {

                int index = (int)colorScheme.IntervalColorCount;
                Colors colors = colorScheme.MakeColors(index);

                // With n colours there are n-1 gaps between n keys. The middle keys are built by
                // repeated addition, and the last key is set directly to maxValue so rounding
                // cannot shift the top colour.
                double interval = (maxValue - minValue) / (index - 1);
                double key = minValue;
                dictionary[key] = colors[0];

                for (int i = 1; i < index - 1; i++)
                {
                    key = key + interval;
                    dictionary[key] = colors[i];
                }
                // If minValue equals maxValue, every key is the same and each assignment
                // overwrites it, leaving only the last colour.
                dictionary[maxValue] = colors[index - 1];
            }
            catch (Exception ex)
            {
                // On failure the table filled so far is still returned and used by the caller.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return dictionary;
        }

        /// <summary>
        /// Moves the camera to the analysed area. Does nothing until a ContourMap exists.
        /// </summary>
        public override void LocateTo()
        {
            try
            {
                if (m_contourMap != null)
                {
                    m_sceneControl.Scene.EnsureVisible(this.m_contourMap.CoverageArea, 0);
                    m_sceneControl.Scene.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Shows the coverage border. Build is called again so that the BorderVisible change is
        /// drawn.
        /// </summary>
        public override void HighLight()
        {
            try
            {
                if (m_contourMap != null)
                {
                    m_contourMap.BorderVisible = true;
                    m_contourMap.Build();
                    m_sceneControl.Scene.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        public override void CancelHighLight()
        {
            try
            {
                // m_contourMap is not cleared on Dispose, so without the disposed check a later
                // call would touch a disposed object.
                if (!this.m_isDisposed && m_contourMap != null)
                {
                    m_contourMap.BorderVisible = false;
                    m_contourMap.Build();
                    m_sceneControl.Scene.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

		/// <summary>
		/// 释放内存资源
		/// </summary>
		public override void Dispose()
		{
            try
            {
                if (!m_isDisposed)
                {
                    // Unhooks only if registration is still active and the control is alive, so
                    // the previous action and cursor are restored and the container's checked tool
                    // state is cleared.
                    if (m_isRegistSceneEvent && !m_sceneControl.IsDisposed)
                    {
                        RegisterSceneControlEvents(false);
                        RealspaceSpatialAnalystControlsContainer container = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
                        container.CancelCheckedState();
                    }

                    // The map's output is cleared before the object is disposed. The field keeps
                    // its reference, and m_isDisposed stops a second Dispose from repeating this.
                    if (m_contourMap != null)
                    {
                        m_contourMap.Clear();
                        m_contourMap.Dispose();
                    }
                    m_isDisposed = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
		}

		/// <summary>
		/// 注册事件
		/// </summary>
		public override void RegisterSceneControlEvents(bool isRegist)
		{
            // Hooks or unhooks input handling according to InputModel. Keyboard/mouse mode draws a
            // region with SelectRegion3D. Select-object mode waits for a right-click on already
            // selected regions.
            try
            {
                // With no control or a disposed one, nothing changes, including
                // m_isRegistSceneEvent.
                if (m_sceneControl != null && !m_sceneControl.IsDisposed)
                {
                    if (this.InputModel == RouteInputModel.KeyboardOrMouse)
                    {
                        if (isRegist)
                        {
                            // The current action must be saved before it is switched to
                            // SelectRegion3D, or the unregister path could not restore it.
                            m_preAction = m_sceneControl.Action;
                            m_sceneControl.Tracking += new SuperMap.UI.Tracking3DEventHandler(this.m_sceneControl_Tracking);
                            m_sceneControl.Tracked += new SuperMap.UI.Tracked3DEventHandler(m_sceneControl_Tracked);
                            // MouseDown and SceneControl_MouseUp only keep IsMouseDown up to date
                            // for the ActionChanged check.
                            m_sceneControl.MouseUp += new MouseEventHandler(SceneControl_MouseUp);
                            m_sceneControl.MouseDown += new MouseEventHandler(m_sceneControl_MouseDown);
                            m_sceneControl.ActionChanged += new SuperMap.UI.Action3DChangedEventHandler(m_sceneControl_ActionChanged);
                            m_sceneControl.Action = SuperMap.UI.Action3D.SelectRegion3D;
                            m_sceneControl.IsCursorCustomized = true;
                            m_sceneControl.Cursor = Cursors.Cross;

                            m_tipsAnalystInfo = new SuperMap.Desktop.UI.UserTipsControl(m_sceneControl);
                            m_tipsAnalystInfo.Offset = new Point(16, -18);
                            m_tipsAnalystInfo.IsHideWhenTipsOut = false;
                            m_tipsAnalystInfo.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Tips_ContourMap;
                            m_tipsAnalystInfo.StartToShow();
                        }
                        else
                        {
                            // Removing a newly created delegate works because C# delegate removal
                            // matches on target and method, not on the delegate instance.
                            m_sceneControl.MouseUp -= new MouseEventHandler(SceneControl_MouseUp);
                            m_sceneControl.MouseDown -= new MouseEventHandler(m_sceneControl_MouseDown);
                            m_sceneControl.ActionChanged -= new SuperMap.UI.Action3DChangedEventHandler(m_sceneControl_ActionChanged);
                            m_sceneControl.Tracking -= new SuperMap.UI.Tracking3DEventHandler(this.m_sceneControl_Tracking);
                            m_sceneControl.Tracked -= new SuperMap.UI.Tracked3DEventHandler(m_sceneControl_Tracked);
                            // Restores the saved action, falling back to Select3D when none was
                            // recorded.
                            m_sceneControl.Action = m_preAction != SuperMap.UI.Action3D.Null ? m_preAction : SuperMap.UI.Action3D.Select3D;
                            m_sceneControl.Cursor = Cursors.Default;
                            m_sceneControl.IsCursorCustomized = false;
                            if (m_tipsAnalystInfo != null)
                            {
                                m_tipsAnalystInfo.Close();
                                m_tipsAnalystInfo.Dispose();
                            }
                        }
                    }
                    else if (this.InputModel == RouteInputModel.SelectObject)
                    {
                        if (isRegist)
                        {
                            // Only the right-click handler is hooked in this mode. The Tracking
                            // and Tracked handlers are not used here.
                            m_sceneControl.MouseUp += new MouseEventHandler(m_sceneControl_MouseUp);

                            m_preAction = m_sceneControl.Action;
                            // Track mode is set while waiting for the selection and is set back to
                            // Edit when the handlers are unhooked.
                            m_sceneControl.TrackMode = SuperMap.UI.TrackMode3D.Track;
                            m_sceneControl.IsCursorCustomized = true;
                            m_sceneControl.Cursor = Cursors.Arrow;
                            // A tip is created only when none exists, which is why the unregister
                            // branch below sets the field back to null.
                            if (m_tipsAnalystInfo == null)
                            {
                                m_tipsAnalystInfo = new SuperMap.Desktop.UI.UserTipsControl(m_sceneControl);
                                m_tipsAnalystInfo.IsHideWhenTipsOut = true;
                                m_tipsAnalystInfo.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Message_SelectRegion3D;
                                m_tipsAnalystInfo.StartToShow();
                            }
                        }
                        else
                        {
                            m_sceneControl.MouseUp -= new MouseEventHandler(m_sceneControl_MouseUp);
                            m_sceneControl.Action = m_preAction == SuperMap.UI.Action3D.Null ? SuperMap.UI.Action3D.Select3D : m_preAction;
                            m_sceneControl.Cursor = Cursors.Default;
                            m_sceneControl.TrackMode = SuperMap.UI.TrackMode3D.Edit;
                            m_sceneControl.IsCursorCustomized = false;
                            if (m_tipsAnalystInfo != null)
                            {
                                m_tipsAnalystInfo.Close();
                                m_tipsAnalystInfo.Dispose();
                                m_tipsAnalystInfo = null;
                            }
                        }
                    }
                    // Dispose reads this to decide whether handlers still need unhooking.
                    m_isRegistSceneEvent = isRegist;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
		}

        /// <summary>
        /// Cancels an unfinished region drawing when the user switches to selection, creation or
        /// fly control.
        /// </summary>
        void m_sceneControl_ActionChanged(object sender, SuperMap.UI.Action3DChangedEventArgs e)
        {
            // Pressing the mouse to start a region changes the action from SelectRegion3D to
            // Creating. That change is ignored while the button is down so that drawing does not
            // cancel itself.
            if ((e.OldAction == SuperMap.UI.Action3D.SelectRegion3D) &&
                (e.NewAction == SuperMap.UI.Action3D.Creating) &&
                this.IsMouseDown)
            {
                return;
            }
            RealspaceSpatialAnalystControlsContainer container = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
            if (e.NewAction == SuperMap.UI.Action3D.Select3D ||
                e.NewAction == SuperMap.UI.Action3D.Creating ||
                e.NewAction == SuperMap.UI.Action3D.FlyControl)
            {
                // The instance is removed from the tree and list only if the first Tracking event
                // had added it.
                if (m_isStarted)
                {                    
                    container.RemoveAnalystInstanceNode(this.AnalystType, this);
                    container.CurrentAnalystInstances.Remove(this);
                    m_isStarted = false;
                }

                // Storing the new action here makes the unhook below restore the action the user
                // just chose, rather than the one saved at registration.
                m_preAction = e.NewAction;

                RegisterSceneControlEvents(false);
                m_sceneControl.IsCursorCustomized = false;
                m_sceneControl.Cursor = Cursors.Default;

                container.CancelCheckedState();
                RemoveRegion3DFromTrackingLayer();
            }
        }

        void m_sceneControl_MouseDown(object sender, MouseEventArgs e)
        {
            this.IsMouseDown = true;           
        }
        void SceneControl_MouseUp(object sender, MouseEventArgs e)
        {
            this.IsMouseDown = false;
        }
        /// <summary>
        /// In select-object mode, a right-click turns each current selection whose first record is
        /// a 3D region into a ContourMap, registers the instance, and then clears all layer
        /// selections.
        /// </summary>
        void m_sceneControl_MouseUp(object sender, MouseEventArgs e)
		{
            try
            {
                if (e.Button == MouseButtons.Right && this.InputModel == RouteInputModel.SelectObject)
                {
                    RealspaceSpatialAnalystControlsContainer container = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
                    // Handlers are unhooked before the work starts, so a second right-click does
                    // not run this again.
                    RegisterSceneControlEvents(false);

                    container.CancelSelectRouteCheckedState();
                    SuperMap.Realspace.Selection3D[] selection3DCollection = m_sceneControl.Scene.FindSelection(true);
                    if (selection3DCollection != null && selection3DCollection.Length > 0)
                    {
                        foreach (SuperMap.Realspace.Selection3D selection3D in selection3DCollection)
                        {
                            SuperMap.Data.Recordset recordset = selection3D.ToRecordset();
                            while (!recordset.IsEOF)
                            {
                                SuperMap.Data.Geometry geometry = recordset.GetGeometry();
                                if (geometry is SuperMap.Data.GeoRegion3D)
                                {
                                    // 转换投影坐标系
                                    SuperMap.Data.GeoRegion3D region3D = geometry.Clone() as SuperMap.Data.GeoRegion3D;
                                    // Geometry from a projected dataset is converted when the
                                    // scene is a globe, so the region uses the scene's
                                    // coordinates.
                                    if (selection3D.Layer is SuperMap.Realspace.Layer3DDataset &&
                                        (selection3D.Layer as SuperMap.Realspace.Layer3DDataset).Dataset.PrjCoordSys.Projection != null &&
                                        m_sceneControl.Scene.Type == SuperMap.Realspace.SceneType.Globe)
                                    {
                                        region3D = _RealspaceSpatialAnalystToolkit.TranslateGeoRegion3D(region3D, (selection3D.Layer as SuperMap.Realspace.Layer3DDataset).Dataset.PrjCoordSys);
                                    }

                                    SuperMap.Realspace.Scene.TerrainInfo terrainInfo = m_sceneControl.Scene.GetTerrainInfo();
                                    // A new ContourMap is created for each qualifying selection
                                    // and assigned to the same field, so when several selections
                                    // qualify the last one remains in m_contourMap.
                                    m_contourMap = new SuperMap.Realspace.SpatialAnalyst.ContourMap(m_sceneControl.Scene);

                                    m_contourMap.Opacity = 100.0;
                                    m_contourMap.BorderVisible = true;
                                    m_contourMap.MinVisibleAltitude = terrainInfo.MinAltitude;
                                    m_contourMap.MaxVisibleAltitude = terrainInfo.MaxAltitude;
                                    m_contourMap.ColorDictTable = this.GetColorTable(ColorSchemeManager.Manager.ColorSchemeList[Math.Max(ColorSchemeManager.Manager.GetColorSchemeIndexByName(m_colorSchemeName), 0)], terrainInfo.MinAltitude, terrainInfo.MaxAltitude);
                                    m_contourMap.CoverageRegion = region3D;
                                    m_contourMap.Build();
                                    Name = container.CurrentAnalystInstances.GetAvailableInstanceName("");
                                    container.AddAnalystInstanceNodeToTree(this.AnalystType, this);
                                    container.CurrentAnalystInstances.Add(this);
                                    m_contourMapAnalystControl.UpdateData();

                                    region3D.Dispose();
                                }
                                geometry.Dispose();
                                // Only the first record of each selection is examined, whatever
                                // its geometry type.
                                break;
                            }
                        }

                        // Clears the selection on every layer and refreshes it, so the selected
                        // objects no longer appear selected once the analysis is built.
                        foreach (SuperMap.Realspace.Layer3D layer3D in m_sceneControl.Scene.Layers)
                        {
                            if (layer3D.Selection != null)
                            {
                                layer3D.Selection.Clear();
                                layer3D.Selection.UpdateData();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
		}
		#endregion

    }
}
