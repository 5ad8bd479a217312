/*
 * Runs one shadow (sunlight visibility) analysis in a 3D scene: the user draws a polygon or picks
 * a stored 3D region, and a ShadowVisibilityQuery built over that region colours it by how much of
 * the day each spot is shaded. In draw mode, RegisterSceneControlEvents(true) puts the scene into
 * polygon drawing; Tracking previews the outline on the tracking layer, and Tracked builds the
 * query, registers the instance with the analyst container and switches to an info mode. In select
 * mode, a right-click reads the selected record's region instead. In the info mode opened by
 * ShowShadowInfo, mouse moves show the daylight percentage under the cursor. A right-click or
 * Escape ends that mode, and Dispose undoes whatever hooks are still active.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Realspace.SpatialAnalyst;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 阴影分析实例类
    /// </summary>
    class ShadowAnalystInstance : RealspaceAnalystInstance
    {

        /// <summary>
        /// Parameter panel for this analysis; it is stored and returned through ParametersControl
        /// but not otherwise read here.
        /// </summary>
        private ShadowAnalystControl m_shadowAnalystControl;

        /// <summary>
        /// Current analysis result; it is replaced by a fresh object each time
        /// InitializeShadowVisiblityQuery runs, and cleared and set to null in Dispose.
        /// </summary>
        private ShadowVisibilityQuery m_shadowVisiblityQuery;
        /// <summary>
        /// Set by the first Tracking event of a drawing. A later right-click in
        /// m_sceneControl_MouseUp clears it instead of acting, so a right-click that belongs to the
        /// drawing is consumed once rather than ending the mode.
        /// </summary>
        private bool m_isStarted = false;
        /// <summary>
        /// Tracking-layer tag for the in-progress outline; lookups by this tag keep at most one
        /// preview geometry in the layer.
        /// </summary>
        private readonly string m_geoRegionTag = "ShadowRegionTag";

        /// <summary>
        /// Style applied to the query region: BottomAltitude is MinAltitude and ExtendedHeight is
        /// MaxAltitude minus MinAltitude, kept in step by UpdateGeoStyle3D.
        /// </summary>
        private GeoStyle3D m_shadowStyle;
        /// <summary>
        /// Scene action saved when a mode is entered and restored when it ends; NullAction is
        /// restored as Pan3D.
        /// </summary>
        private Action3D m_preAction;

        /// <summary>
        /// Prompt that follows the cursor while drawing or selecting a region.
        /// </summary>
        private UserTipsControl m_tipsAnalystInfo;

        /// <summary>
        /// Cursor tooltip showing the daylight rate while the shadow info mode is on.
        /// </summary>
        private UserTipsControl m_tooltipInfoPanel;

        /// <summary>
        /// Preview style for the outline being drawn, created on first use.
        /// </summary>
        private GeoStyle3D m_trackingStyle;
        /// <summary>
        /// Records the last isRegist value passed in the DrawObject or SelectObject branch, so
        /// Dispose knows whether hooks may still be attached.
        /// </summary>
        private bool m_isRegistSceneEvent = false;


        /// <summary>
        /// 阴影分析实例构造函数。
        /// </summary>
        /// <param name="sceneControl">三维场景视图控件。</param>
        /// <param name="name">实例名称。</param>
        /// <param name="paramsControl">参数设置界面。</param>
        public ShadowAnalystInstance(SceneControl sceneControl, string name, UserControl paramsControl)
            : base(name)
        {
            // This goes through the overriding setter, which only unhooks a previous control;
            // events on the new control are hooked later by RegisterSceneControlEvents(true).
            this.SceneControl = sceneControl;
            this.ParametersControl = paramsControl as ShadowAnalystControl;

            // If this name is not found, the lookups below clamp the index with Math.Max and fall
            // back to the first scheme in the list.
            this.m_colorSchemeName = "GradienScheme11";
            this.m_timeZone = TimeZoneInfo.Local;
            // Defaults give a shadow body from 1 m up to 10 m, that is BottomAltitude 1 and
            // ExtendedHeight 9 once UpdateGeoStyle3D runs.
            this.m_minAltitude = 1;
            this.m_maxAltitude = 10;
            // Builds m_shadowStyle now, so a region drawn before any altitude change already has a
            // valid style.
            UpdateGeoStyle3D();
        }

        private SceneControl m_sceneControl;

        /// <summary>
        /// 设置或获取 SceneControl ，三维场景视图控件。
        /// </summary>
        public override SceneControl SceneControl
        {
            get
            {
                return this.m_sceneControl;
            }
            set
            {
                // Handlers are detached from the outgoing control before the reference is
                // replaced, because RegisterSceneControlEvents always works on the field.
                if (this.m_sceneControl != null)
                {
                    this.RegisterSceneControlEvents(false);
                }

                this.m_sceneControl = value;
            }
        }

        /// <summary>
        /// 获取三维空间分析类型，本实例为阴影分析。
        /// </summary>
        public override RealspaceSpatialAnalystType AnalystType
        {
            get
            {
                return RealspaceSpatialAnalystType.Shadow;
            }
        }

        private bool m_isDisposed;

        /// <summary>
        /// 获取实例是否处于释放状态。
        /// </summary>
        public override bool IsDisposed { get { return this.m_isDisposed; } }

        /// <summary>
        /// 设置或者获取阴影分析实例的参数设置界面
        /// </summary>
        public ShadowAnalystControl ParametersControl
        {
            get
            {
                return m_shadowAnalystControl;
            }
            set
            {
                m_shadowAnalystControl = value;
            }
        }

        /// <summary>
        /// 获取阴影域查询对象
        /// </summary>
        public ShadowVisibilityQuery ShadowVisiblityQuery
        {
            get
            {
                return m_shadowVisiblityQuery;
            }
        }

        /// <summary>
        /// 获取阴影域显示样式
        /// </summary>
        public GeoStyle3D ShadowStyle
        {
            get
            {
                return m_shadowStyle;
            }
        }

        private string m_colorSchemeName;

        /// <summary>
        /// 获取或设置当前颜色渐变名
        /// </summary>
        public string ColorSchemeName
        {
            get
            {
                return m_colorSchemeName;
            }
            set
            {
                m_colorSchemeName = value;
                // Changing the scheme remaps colours over the ratio range 0 to 1 and rebuilds at
                // once. This dereferences the query, so it expects InitializeShadowVisiblityQuery
                // to have run first.
                m_shadowVisiblityQuery.ColorDictTable = InitializeColorTableDic(ColorSchemeManager.Manager.ColorSchemeList[Math.Max(ColorSchemeManager.Manager.GetColorSchemeIndexByName(m_colorSchemeName), 0)], 0, 1);
                m_shadowVisiblityQuery.Build();
            }
        }

        private double m_minAltitude;

        /// <summary>
        /// 设置或者阴影体的下表面高度(单位：米)，即距离投射面的高度
        /// </summary>
        public double MinAltitude
        {
            get { return m_minAltitude; }
            set
            {
                // Example: with MaxAltitude 10, setting 3 gives BottomAltitude 3 and
                // ExtendedHeight 7.
                m_minAltitude = value;
                UpdateGeoStyle3D();
                if (m_shadowVisiblityQuery != null && m_shadowVisiblityQuery.QueryRegion != null)
                {
                    Geometry3D geoRegion3D = m_shadowVisiblityQuery.QueryRegion;
                    // A clone of the style is given to the region, and the region is assigned back
                    // to QueryRegion, so the query picks up the new height before Build redraws
                    // it.
                    geoRegion3D.Style3D = m_shadowStyle.Clone();
                    m_shadowVisiblityQuery.QueryRegion = geoRegion3D;
                    m_shadowVisiblityQuery.Build();
                }
            }
        }


        private double m_maxAltitude;
        /// <summary>
        /// 设置或者阴影体的最大高度(单位：米)，即阴影区的厚度
        /// </summary>
        public double MaxAltitude
        {
            get { return m_maxAltitude; }
            set
            {
                // Same refresh path as MinAltitude: recompute the style, then rebuild the existing
                // region only if one exists.
                m_maxAltitude = value;
                UpdateGeoStyle3D();
                if (m_shadowVisiblityQuery != null && m_shadowVisiblityQuery.QueryRegion != null)
                {
                    Geometry3D geoRegion3D = m_shadowVisiblityQuery.QueryRegion;
                    geoRegion3D.Style3D = m_shadowStyle.Clone();
                    m_shadowVisiblityQuery.QueryRegion = geoRegion3D;
                    m_shadowVisiblityQuery.Build();
                }
            }
        }


        private TimeZoneInfo m_timeZone = TimeZoneInfo.Local;
        /// <summary>
        /// 查询时的境外时区。
        /// </summary>
        public TimeZoneInfo TimeZone
        {
            get
            {
                return m_timeZone;
            }
            set
            {
                m_timeZone = value;
                // Only the base UTC offset is passed to the query, so daylight-saving rules of the
                // chosen zone are not applied. This needs the query to exist.
                m_shadowVisiblityQuery.BaseUtcOffset = m_timeZone.BaseUtcOffset;
            }
        }

        private bool m_isShowShadowInfo;

        /// <summary>
        /// 查看地表以及阴影区域信息是否可以显示
        /// </summary>
        public bool IsShowSlopInfo
        {
            // Returns whether the daylight-rate info mode is on.
            get { return m_isShowShadowInfo; }
        }

        /// <summary>
        /// 根据颜色渐变方案获取颜色集合
        /// </summary>
        /// <param name="colorScheme">颜色渐变方案</param>
        /// <param name="minValue">最小值</param>
        /// <param name="maxValue">最大值</param>
        /// <returns>颜色集合</returns>
        private ColorDictionary InitializeColorTableDic(ColorScheme colorScheme, double minValue, double maxValue)
        {
            // Returned even if an exception is caught, so a failure yields an empty or partly
            // filled table rather than null.
            ColorDictionary dict = new ColorDictionary();
            try
            {
                // 要生成的颜色个数
                int colorCount = (int)colorScheme.IntervalColorCount;

                // 生成指定数量颜色，以及最大值最小值对应颜色
                Colors colors = colorScheme.MakeColors(colorCount);
                // Stops are evenly spaced between minValue and maxValue. Example: 5 colours over
                // 0..1 give an interval of 0.25 and keys 0, 0.25, 0.5, 0.75 and 1.
                double interval = (maxValue - minValue) / (colorCount - 1);
                double mapValue = minValue;
                // Colours are assigned in reverse: the lowest value gets the last scheme colour
                // and maxValue gets colors[0]. With 5 colours, 0.25 maps to colors[3] and 0.75 to
                // colors[1].
                dict[mapValue] = colors[colorCount - 1];
                for (int i = 1; i < colorCount - 1; i++)
                {
                    mapValue = mapValue + interval;
                    dict[mapValue] = colors[colorCount - 1 - i];
                }
                // The top key is set to maxValue directly rather than reached by adding steps, so
                // rounding cannot move the last stop.
                dict[maxValue] = colors[0];
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return dict;
        }

        /// <summary>
        /// 添加geometry3d到跟踪图层
        /// </summary>
        /// <param name="geometry">要添加的几何对象</param>
        private void AddGeometryToTrackingLayer(Geometry3D geometry)
        {
            try
            {
                // The style is built once and shared by every preview geometry.
                if (m_trackingStyle == null)
                {
                    m_trackingStyle = new GeoStyle3D();
                    m_trackingStyle.AltitudeMode = AltitudeMode.Absolute;
                    m_trackingStyle.BottomAltitude = 0.5;
                    m_trackingStyle.MarkerColor = Color.FromArgb(255, 0, 255);
                    // Fill alpha is 0, so the preview shows only a yellow outline and magenta
                    // vertices over the scene.
                    m_trackingStyle.LineColor = Color.FromArgb(255, 255, 255, 0);
                    m_trackingStyle.LineWidth = 1;
                    m_trackingStyle.FillForeColor = Color.FromArgb(0, 255, 255, 255);
                }
                geometry.Style3D = m_trackingStyle;

                // Replacing by index at the same tag updates the preview for every tracked vertex
                // without piling up copies.
                int index = m_sceneControl.Scene.TrackingLayer.IndexOf(m_geoRegionTag);
                if (index == -1)
                    m_sceneControl.Scene.TrackingLayer.Add(geometry, m_geoRegionTag);
                else
                    m_sceneControl.Scene.TrackingLayer.Set(index, geometry);
                // Refresh forces the preview change to be drawn immediately.
                m_sceneControl.Scene.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 清除被添加的geometry3d
        /// </summary>
        private void RemoveGeometryToTrackingLayer()
        {
            try
            {
                // Removing the preview is harmless when none exists; the scene is refreshed either
                // way.
                int index = m_sceneControl.Scene.TrackingLayer.IndexOf(m_geoRegionTag);
                if (index != -1)
                    m_sceneControl.Scene.TrackingLayer.Remove(index);
                m_sceneControl.Scene.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Recomputes the shadow body from the two altitudes and creates the style on first call.
        /// Example: min 1 and max 10 give bottom 1 and height 9.
        /// </summary>
        private void UpdateGeoStyle3D()
        {
            try
            {
                if (m_shadowStyle == null)
                {
                    m_shadowStyle = new GeoStyle3D();
                }
                m_shadowStyle.BottomAltitude = m_minAltitude;
                m_shadowStyle.ExtendedHeight = m_maxAltitude - m_minAltitude;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Turns the daylight info mode on or off. On entry it saves the action, switches to Pan3D
        /// and an arrow cursor, and stops tracking so clicks do not draw.
        /// </summary>
        private void RegistShowInfoEvent(bool isRegister)
        {
            try
            {
                if (isRegister)
                {
                    m_preAction = m_sceneControl.Action;
                    m_sceneControl.Action = Action3D.Pan3D;
                    m_sceneControl.IsCursorCustomized = true;
                    m_sceneControl.Cursor = Cursors.Arrow;
                    m_sceneControl.TrackMode = TrackMode3D.Untrack;

                    // MouseMove drives the daylight tooltip; MouseUp and KeyUp let a right-click
                    // or Escape leave the mode.
                    m_sceneControl.MouseMove += new System.Windows.Forms.MouseEventHandler(m_sceneControl_MouseMove);
                    m_sceneControl.MouseUp += new MouseEventHandler(m_sceneControl_MouseUp);
                    m_sceneControl.KeyUp += new KeyEventHandler(m_sceneControl_KeyUp);
                }
                else
                {
                    // The unsubscribes below use new delegates, which still remove the earlier
                    // ones because delegates compare by target and method.
                    m_sceneControl.Action = m_preAction == Action3D.NullAction ? Action3D.Pan3D : m_preAction;
                    m_sceneControl.IsCursorCustomized = false;
                    m_sceneControl.Cursor = Cursors.Default;
                    m_sceneControl.TrackMode = TrackMode3D.Track;

                    m_sceneControl.MouseMove -= new System.Windows.Forms.MouseEventHandler(m_sceneControl_MouseMove);
                    m_sceneControl.MouseUp -= new MouseEventHandler(m_sceneControl_MouseUp);
                    m_sceneControl.KeyUp -= new KeyEventHandler(m_sceneControl_KeyUp);

                    // The tooltip is disposed and nulled, so the next ShowShadowInfo creates a new
                    // one.
                    if (m_tooltipInfoPanel != null)
                    {
                        this.m_tooltipInfoPanel.Close();
                        this.m_tooltipInfoPanel.Dispose();
                        this.m_tooltipInfoPanel = null;
                    }
                    this.m_isShowShadowInfo = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化一个新的 ShadowVisibilityQuery 对象
        /// </summary>
        public void InitializeShadowVisiblityQuery()
        {
            try
            {
                // Each call replaces the query with a new one bound to this scene; the previous
                // object is dropped without Clear.
                m_shadowVisiblityQuery = new ShadowVisibilityQuery(this.m_sceneControl.Scene);
                // A time-only string parses to that time on the current date, so the analysis
                // covers 6:00 to 18:00 today. At 10-minute steps that is 72 intervals.
                m_shadowVisiblityQuery.StartTime = Convert.ToDateTime("6 AM");
                m_shadowVisiblityQuery.EndTime = Convert.ToDateTime("6 PM");
                m_shadowVisiblityQuery.TimeInterval = TimeSpan.FromMinutes(10);
                // The offset starts from the scene sun's setting, not from m_timeZone; the
                // TimeZone setter overrides it afterwards.
                m_shadowVisiblityQuery.BaseUtcOffset = m_sceneControl.Scene.Sun.BaseUtcOffset;

                m_shadowVisiblityQuery.Spacing = 5;
                // The colour table covers shadow ratios 0 to 1, matching the range GetShadowRatio
                // reports.
                m_shadowVisiblityQuery.ColorDictTable = InitializeColorTableDic(ColorSchemeManager.Manager.ColorSchemeList[Math.Max(ColorSchemeManager.Manager.GetColorSchemeIndexByName(m_colorSchemeName), 0)], 0, 1);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 显示提示框
        /// </summary>
        private void ShowMessageBox()
        {
            try
            {
                // Shown when Build returns false for a drawn or selected region.
                MessageBox.Show(SpatialAnalystResources.String_RealspaceSpatialAnalyst_Message_ShadowAnalystError, SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 注册或者取消注册三维场景控制事件。
        /// </summary>
        /// <param name="isRegist">是否注册。</param>
        public override void RegisterSceneControlEvents(bool isRegist)
        {
            try
            {
                // Behaviour depends on the inherited InputModel. DrawObject means drawing a
                // polygon, SelectObject means right-clicking a selected feature, and any other
                // model does nothing here.
                if (this.InputModel == RouteInputModel.DrawObject)
                {
                    if (this.m_sceneControl != null && !this.m_sceneControl.IsDisposed)
                    {
                        if (isRegist)
                        {
                            // The action is saved before it is replaced by drawing, so
                            // unregistering can return the user to what they were doing.
                            this.m_preAction = this.m_sceneControl.Action;
                            this.m_sceneControl.Tracking += new Tracking3DEventHandler(m_sceneControl_Tracking);
                            this.m_sceneControl.Tracked += new Tracked3DEventHandler(m_sceneControl_Tracked);
                            this.m_sceneControl.MouseDown += new MouseEventHandler(m_sceneControl_MouseDown);
                            this.m_sceneControl.MouseUp += new MouseEventHandler(SceneControl_MouseUp);
                            // ActionChanged is hooked before Action is set to DrawGeoRegion3D.
                            // That change raises it, but DrawGeoRegion3D is not one of the actions
                            // the handler reacts to, so nothing is torn down.
                            this.m_sceneControl.ActionChanged += new Action3DChangedEventHandler(m_sceneControl_ActionChanged);

                            this.m_sceneControl.Action = Action3D.DrawGeoRegion3D;
                            this.m_sceneControl.IsCursorCustomized = true;
                            this.m_sceneControl.Cursor = Cursors.Cross;

                            // A new prompt is created on every registration in draw mode, offset
                            // so it sits beside the cross cursor.
                            this.m_tipsAnalystInfo = new UserTipsControl(this.m_sceneControl);
                            this.m_tipsAnalystInfo.Offset = new Point(16, -18);
                            this.m_tipsAnalystInfo.IsHideWhenTipsOut = false;
                            this.m_tipsAnalystInfo.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Tips_ShadowAnalyst;
                            this.m_tipsAnalystInfo.StartToShow();
                        }
                        else
                        {
                            this.m_sceneControl.Tracking -= new Tracking3DEventHandler(m_sceneControl_Tracking);
                            this.m_sceneControl.Tracked -= new Tracked3DEventHandler(m_sceneControl_Tracked);
                            this.m_sceneControl.MouseDown -= new MouseEventHandler(m_sceneControl_MouseDown);
                            this.m_sceneControl.MouseUp -= new MouseEventHandler(SceneControl_MouseUp);
                            this.m_sceneControl.ActionChanged -= new Action3DChangedEventHandler(m_sceneControl_ActionChanged);

                            // Restoring the action here can raise ActionChanged while it is still
                            // hooked only if it fired before the removal above; it is removed
                            // first for that reason.
                            this.m_sceneControl.Action = m_preAction == Action3D.NullAction ? Action3D.Pan3D : m_preAction;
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
                else if (this.InputModel == RouteInputModel.SelectObject)
                {
                    if (isRegist)
                    {
                        if (this.m_sceneControl != null && !this.m_sceneControl.IsDisposed)
                        {
                            // Select mode only needs MouseUp; the right-click handler does the
                            // selection and analysis.
                            this.m_sceneControl.MouseUp += new MouseEventHandler(m_sceneControl_MouseUp);

                            this.m_preAction = this.m_sceneControl.Action;
                            // Untrack stops clicks from starting a drawing while the user picks
                            // features.
                            this.m_sceneControl.TrackMode = TrackMode3D.Untrack;
                            this.m_sceneControl.IsCursorCustomized = true;
                            this.m_sceneControl.Cursor = Cursors.Arrow;

                            // The prompt is created only when absent, so repeated registration
                            // does not stack prompts.
                            if (this.m_tipsAnalystInfo == null)
                            {
                                this.m_tipsAnalystInfo = new UserTipsControl(this.m_sceneControl);
                                this.m_tipsAnalystInfo.IsHideWhenTipsOut = false;
                                this.m_tipsAnalystInfo.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Message_SelectRegion3D;
                                this.m_tipsAnalystInfo.StartToShow();
                            }
                        }
                    }
                    else
                    {
                        if (this.m_sceneControl != null && !this.m_sceneControl.IsDisposed)
                        {
                            this.m_sceneControl.MouseUp -= new MouseEventHandler(m_sceneControl_MouseUp);

                            this.m_sceneControl.Action = m_preAction == Action3D.NullAction ? Action3D.Pan3D : m_preAction;
                            this.m_sceneControl.Cursor = Cursors.Default;
                            this.m_sceneControl.IsCursorCustomized = false;
                            this.m_sceneControl.TrackMode = TrackMode3D.Track;

                            if (this.m_tipsAnalystInfo != null)
                            {
                                this.m_tipsAnalystInfo.Close();
                                this.m_tipsAnalystInfo.Dispose();
                                this.m_tipsAnalystInfo = null;
                            }
                        }
                    }

                    // Recorded for both directions, even when the scene control was already
                    // disposed.
                    this.m_isRegistSceneEvent = isRegist;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 场景状态改变的事件
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">包含了触发事件的数据</param>
        private void m_sceneControl_ActionChanged(object sender, Action3DChangedEventArgs e)
        {
            // Switching from drawing to panning or picking while a button is held is treated as a
            // drag during drawing, so the drawing mode is kept.
            if (e.OldAction == Action3D.DrawGeoRegion3D)
            {
                if (e.NewAction == Action3D.Pan3D || e.NewAction == Action3D.PickGeometry3D)
                {
                    if (this.IsMouseDown)
                    {
                        return;
                    }
                }
            }

            RealspaceSpatialAnalystControlsContainer radioButtonContainer = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
            // Any other switch to a navigation action cancels the analysis. The new action becomes
            // m_preAction so that unregistering restores it rather than the pre-drawing action.
            if (e.NewAction == Action3D.Pan3D || e.NewAction == Action3D.PickGeometry3D || e.NewAction == Action3D.AugmentedPan)
            {
                m_preAction = e.NewAction;
                this.RegisterSceneControlEvents(false);

                // The cursor is reset here too, because unregistering only touches the cursor when
                // the input model matches.
                m_sceneControl.IsCursorCustomized = false;
                m_sceneControl.Cursor = Cursors.Default;
                //Cancel CheckedState
                radioButtonContainer.CancelCheckedState();
                //RemoveAnalystFeature
                this.RemoveGeometryToTrackingLayer();
            }
        }

        private void m_sceneControl_MouseDown(object sender, MouseEventArgs e)
        {
            // IsMouseDown is read by m_sceneControl_ActionChanged to tell a drag from a real mode
            // switch.
            this.IsMouseDown = true;
        }

        private void SceneControl_MouseUp(object sender, MouseEventArgs e)
        {
            this.IsMouseDown = false;
        }

        /// <summary>
        /// 释放非托管资源。
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (!this.m_isDisposed)
                {
                    // Hooks are removed only if registration or a drawing happened, and only while
                    // the scene control is still alive.
                    if (this.m_isRegistSceneEvent || this.m_isStarted)
                    {
                        if (!this.m_sceneControl.IsDisposed)
                        {
                            this.RegisterSceneControlEvents(false);
                            RealspaceSpatialAnalystControlsContainer container = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
                            container.CancelCheckedState();

                        }
                    }

                    if (this.m_isShowShadowInfo)
                    {
                        // Leaves the info mode so its mouse and key handlers stop reaching a
                        // disposed instance.
                        this.CloseShadowInfo();
                    }

                    if (this.m_shadowVisiblityQuery != null)
                    {
                        // Clear removes the analysis display from the scene before the reference
                        // is dropped.
                        this.m_shadowVisiblityQuery.Clear();
                        this.m_shadowVisiblityQuery = null;
                    }

                    // Set last, so a second Dispose call does nothing.
                    this.m_isDisposed = true;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 定位视图到分析结果处
        /// </summary>
        public override void LocateTo()
        {
            try
            {
                if (m_shadowVisiblityQuery != null)
                {
                    // Fits the view to the analysed region's bounds; this assumes a region has
                    // been set on the query.
                    m_sceneControl.Scene.EnsureVisible(m_shadowVisiblityQuery.QueryRegion.Bounds, 0);
                    m_sceneControl.Scene.Refresh();
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 显示地表以及阴影情况
        /// </summary>
        public void ShowShadowInfo()
        {
            try
            {
                // Hooks the info handlers first; the tooltip they update is created just below if
                // needed.
                this.RegistShowInfoEvent(true);

                if (this.m_tooltipInfoPanel == null)
                {
                    this.m_tooltipInfoPanel = new UserTipsControl(this.m_sceneControl);
                    // Hides itself when the cursor leaves the control, unlike the drawing prompt.
                    this.m_tooltipInfoPanel.IsHideWhenTipsOut = true;
                }
                this.m_tooltipInfoPanel.StartToShow();
                this.m_isShowShadowInfo = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 关闭显示地表以及阴影情况
        /// </summary>
        public void CloseShadowInfo()
        {
            try
            {
                // Leaving the mode also disposes the tooltip and resets m_isShowShadowInfo.
                this.RegistShowInfoEvent(false);

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_sceneControl_Tracked(object sender, Tracked3DEventArgs e)
        {
            try
            {
                RealspaceSpatialAnalystControlsContainer radioButtonContainer = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
                // ActionChanged is detached before any action changes below, so the teardown in
                // RegisterSceneControlEvents(false) and the switch to Pan3D do not re-enter that
                // handler.
                m_sceneControl.ActionChanged -= new SuperMap.UI.Action3DChangedEventHandler(m_sceneControl_ActionChanged);
                if (m_sceneControl.Action == Action3D.DrawGeoRegion3D)
                {
                    Geometry3D geometry3D = e.Geometry as Geometry3D;
                    GeoRegion3D geoRegion3D = geometry3D as GeoRegion3D;

                    // The first ring must hold more than 3 points; anything smaller ends drawing
                    // without analysis.
                    if (geoRegion3D != null && geometry3D != null && geoRegion3D[0].Count > 3)
                    {
                        InitializeShadowVisiblityQuery();
                        geometry3D.Style3D = this.m_shadowStyle;
                        // The query keeps a clone, so disposing the drawn geometry after a
                        // successful build does not affect the result.
                        m_shadowVisiblityQuery.QueryRegion = geometry3D.Clone() as Geometry3D;

                        bool result = m_shadowVisiblityQuery.Build();
                        if (result)
                        {
                            // The instance receives a generated unique name only after a
                            // successful build, then appears in the results tree and the current
                            // instance list.
                            this.Name = radioButtonContainer.CurrentAnalystInstances.GetAvailableInstanceName("");
                            radioButtonContainer.AddAnalystInstanceNodeToTree(AnalystType, this);
                            radioButtonContainer.CurrentAnalystInstances.Add(this);

                            RegisterSceneControlEvents(false);
                            radioButtonContainer.CancelCheckedState();
                            geometry3D.Dispose();

                            // Opens the daylight readout right after a result exists.
                            ShowShadowInfo();
                        }
                        else
                        {
                            RegisterSceneControlEvents(false);
                            radioButtonContainer.CancelCheckedState();
                            ShowMessageBox();
                        }
                    }
                    else
                    {
                        RegisterSceneControlEvents(false);
                        // Pan3D is set explicitly after too small a polygon, on top of the restore
                        // done by unregistering.
                        m_sceneControl.Action = Action3D.Pan3D;
                        radioButtonContainer.CancelCheckedState();
                    }

                    // Runs on every path inside the draw-action branch, so the yellow preview
                    // never outlives the drawing.
                    RemoveGeometryToTrackingLayer();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_sceneControl_Tracking(object sender, Tracking3DEventArgs e)
        {
            try
            {
                if (!m_isStarted)
                {
                    // Marks that a drawing is in progress so the next right-click is consumed by
                    // m_sceneControl_MouseUp.
                    m_isStarted = true;
                }
                if (e.Geometry != null)
                {
                    // Each tracking step replaces the preview with the current outline.
                    AddGeometryToTrackingLayer(e.Geometry);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_sceneControl_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape leaves only the info mode; it does not remove the analysis result.
                if (e.KeyCode == Keys.Escape)
                {
                    this.RegistShowInfoEvent(false);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_sceneControl_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Only right-clicks matter. In info mode a right-click exits, unless it is the one
                // that ended a drawing, which just clears m_isStarted.
                if (e.Button == MouseButtons.Right)
                {
                    if (m_isShowShadowInfo)
                    {
                        if (!m_isStarted)
                        {
                            this.RegistShowInfoEvent(false);
                        }
                        else
                        {
                            m_isStarted = false;
                        }
                    }
                    else
                    {
                        if (m_isStarted)
                        {
                            m_isStarted = false;
                        }
                        else
                        {
                            // Outside info mode, and with no drawing pending, a right-click in
                            // select mode runs the analysis on the current 3D selection.
                            if (this.InputModel == RouteInputModel.SelectObject)
                            {
                                RealspaceSpatialAnalystControlsContainer radioButtonContainer = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
                                // Hooks are removed and the tool button is unchecked before the
                                // selection is read, so this click ends the tool whatever it
                                // finds.
                                this.RegisterSceneControlEvents(false);
                                radioButtonContainer.CancelSelectRouteCheckedState();
                                SuperMap.Realspace.Selection3D[] selection3Ds = this.m_sceneControl.Scene.FindSelection(true);
                                if (selection3Ds != null && selection3Ds.Length > 0)
                                {
                                    foreach (SuperMap.Realspace.Selection3D selection3D in selection3Ds)
                                    {
                                        if (selection3D.Layer is Layer3DDataset)
                                        {
                                            // The break at the end of the loop body means only the
                                            // first record of each selection is used.
                                            Recordset recordset = selection3D.ToRecordset();
                                            while (!recordset.IsEOF)
                                            {
                                                Geometry geometry = recordset.GetGeometry();

                                                if (geometry is Geometry3D)
                                                {
                                                    GeoRegion3D region = geometry.Clone() as GeoRegion3D;
                                                    // On a globe scene, regions from a projected dataset
                                                    // are converted by the toolkit so they sit correctly
                                                    // on the globe.
                                                    if ((selection3D.Layer as Layer3DDataset) != null
                                                        && (selection3D.Layer as Layer3DDataset).Dataset.PrjCoordSys.Projection != null
                                                        && this.m_sceneControl.Scene.Type == SceneType.Globe)
                                                    {
                                                        region = _RealspaceSpatialAnalystToolkit.TranslateGeoRegion3D(region, (selection3D.Layer as Layer3DDataset).Dataset.PrjCoordSys);
                                                    }
                                                    // Each qualifying selection builds a new query and
                                                    // replaces the last one, so when several layers have
                                                    // a selection, the last region analysed is the one
                                                    // kept.
                                                    InitializeShadowVisiblityQuery();
                                                    UpdateGeoStyle3D();
                                                    region.Style3D = this.m_shadowStyle;
                                                    m_shadowVisiblityQuery.QueryRegion = region.Clone() as Geometry3D;
                                                    bool result = m_shadowVisiblityQuery.Build();
                                                    if (result)
                                                    {
                                                        // After the first success the info mode is on, so
                                                        // later successes do not add the instance to the
                                                        // tree or list again.
                                                        if (!m_isShowShadowInfo)
                                                        {
                                                            radioButtonContainer.AddAnalystInstanceNodeToTree(AnalystType, this);
                                                            radioButtonContainer.CurrentAnalystInstances.Add(this);
                                                            ShowShadowInfo();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        ShowMessageBox();
                                                    }

                                                    region.Dispose();
                                                }
                                                geometry.Dispose();
                                                break;
                                            }
                                        }
                                    }

                                    // All layer selections are cleared once any selection was
                                    // found, so the picked features do not stay highlighted over
                                    // the result.
                                    foreach (Layer3D v in this.m_sceneControl.Scene.Layers)
                                    {
                                        if (v.Selection != null)
                                        {
                                            v.Selection.Clear();
                                            v.Selection.UpdateData();
                                        }
                                    }
                                }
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

        private void m_sceneControl_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // While panning or picking, a left or middle drag is camera movement, so the
                // readout is not updated.
                if ((m_sceneControl.Action == Action3D.Pan3D || m_sceneControl.Action == Action3D.PickGeometry3D)
                    && (e.Button == System.Windows.Forms.MouseButtons.Left || e.Button == System.Windows.Forms.MouseButtons.Middle))
                {
                    return;
                }
                else
                {
                    if (m_sceneControl.Bounds.Contains(e.Location))
                    {
                        Point point = e.Location;
                        // A ratio of -1 means the point has no shadow value, for example outside
                        // the analysed region, and the tooltip is closed.
                        var ratio = m_shadowVisiblityQuery.GetShadowRatio(point);
                        m_sceneControl.Scene.PixelToGlobe(point, PixelToGlobeMode.TerrainAndModel);
                        if (ratio != -1)
                        {
                            m_tooltipInfoPanel.StartToShow();
                            StringBuilder info = new StringBuilder();
                            // Daylight rate is one minus the shadow ratio, as a whole percentage.
                            // Example: a ratio of 0.25 is shown as 75.
                            info.Append(string.Format(SpatialAnalystResources.String_RealspaceSpatialAnalyst_ShadowInfo_DaylightingRate, ((1 - m_shadowVisiblityQuery.GetShadowRatio(point)) * 100).ToString("F0")));
                            m_tooltipInfoPanel.Text = info.ToString();
                        }
                        else
                        {
                            m_tooltipInfoPanel.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
