/*
 * Runs one flood analysis in a 3D scene. The user either sketches a region or selects a 3D region
 * and right-clicks, and the code builds a ContourMap over it whose coloured surface rises from the
 * terrain's lowest altitude toward its highest to show the water level. RegisterSceneControlEvents
 * wires scene events according to InputModel. The first Tracking event creates the map and
 * registers the instance with the analyst container, and Tracked or the right-click handler
 * finishes the region and calls Play. A WinForms timer then raises the map's MaxVisibleAltitude on
 * each tick, and Speed, TotalTime, CurrentTime and the altitude setters keep speed = (max − min) /
 * totalTime and copy the results to the parameter panel; most of those setters need m_contourMap
 * to exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMap.Data;
using SuperMap.UI;
using System.Windows.Forms;
using SuperMap.Realspace;
using SuperMap.Realspace.SpatialAnalyst;
using System.Drawing;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 淹没分析实例
    /// </summary>
    class FloodInstance : RealspaceAnalystInstance
    {
        /// <summary>
        /// 是否开始绘制
        /// </summary>
        private bool m_isStarted = false;
        /// <summary>
        /// 鼠标操作模式（绘制分析范围时）
        /// </summary>
        SuperMap.UI.Action3D m_preAction;
        /// <summary>
        /// 绘制新对象时的提示
        /// </summary>
        private UserTipsControl m_tipsAnalystInfo = null;
        /// <summary>
        /// 定时器，用于动态淹没过程演示
        /// </summary>
        private System.Windows.Forms.Timer m_timer;
        /// <summary>
        /// 每次定时器触发时的高程增量
        /// </summary>
        private double m_altitudeInterval;
        /// <summary>
        /// 是否注册三维控件事件
        /// </summary>
        private bool m_isRegistSceneEvent = false;
        /// <summary>
        /// 追踪图层的风格
        /// </summary>
        private GeoStyle3D m_trackingStyle = null;
        /// <summary>
        /// 视域度的背景值
        /// </summary>
        private double m_visibleAltitudeBackground;

        /// <summary>
        /// The scene whose events this instance subscribes to, and in which the contour map and the
        /// sketch outline are drawn.
        /// </summary>
        private SceneControl m_sceneControl;
        /// <summary>
        /// 实例是否已经释放
        /// </summary>
        private bool m_isDisposed = false;

        /// <summary>
        /// Parameter panel that the property setters and timer ticks keep in step with the
        /// analysis; those paths dereference it without a null check.
        /// </summary>
        private FloodAnalystControl m_floodAnalystControl;
        /// <summary>
        /// 淹没图面
        /// </summary>
        private ContourMap m_contourMap;
        /// <summary>
        /// 当前渐变方案的名称
        /// </summary>
        private string m_colorSchemeName;
        /// <summary>
        /// 进行演示时，是否进行循环
        /// </summary>
        private bool m_isCyclePlay = false;
        /// <summary>
        /// 动态淹没的速度
        /// </summary>
        private double m_speed;
        /// <summary>
        /// 动态淹没总时间
        /// </summary>
        private double m_totalTime;
        /// <summary>
        /// 动态淹没的最小视域度
        /// </summary>
        private double m_minVisibleAltitude;
        /// <summary>
        /// 动态淹没的最大视域度
        /// </summary>
        public double m_maxVisibleAltitude;
        /// <summary>
        /// 动态淹没的当前时间
        /// </summary>
        private double m_currentTime;
        /// <summary>
        /// 是否在进行动态淹没
        /// </summary>
        private bool m_isPlaying = false;

        /// <summary>
        /// Seeds defaults before any contour map exists. The range 0 to 6000 over a ten-second run
        /// gives a speed of (6000 − 0) / 10 = 600 per second, and the int cast drops any fraction.
        /// Terrain values replace these once a region is sketched or selected.
        /// </summary>
        public FloodInstance(SceneControl sceneControl, string name, UserControl paramsControl)
            : base(name)
        {
            // Assigned through the property setter; at construction the field is still null, so no
            // handlers are removed.
            this.SceneControl = sceneControl;
            // The as cast leaves the field null when the passed control is not a
            // FloodAnalystControl.
            this.m_floodAnalystControl = paramsControl as FloodAnalystControl;
            //设置默认渐变方案
            m_colorSchemeName = "GradienScheme10";
            //设置最大视域度与最小视域度
            m_maxVisibleAltitude = 6000;
            m_minVisibleAltitude = 0;
            //实时的淹没时间
            m_totalTime = 10;
            //计算动态淹没的速度
            m_speed = (int)((m_maxVisibleAltitude - m_minVisibleAltitude) / m_totalTime);
        }
 
        #region 属性定义

        /// <summary>
        /// Replacing the control removes this instance's handlers from the old control first.
        /// Subscribing to the new control is left to RegisterSceneControlEvents(true).
        /// </summary>
        public override SuperMap.UI.SceneControl SceneControl
        {
            get
            {
                return this.m_sceneControl;
            }
            set
            {
                if (this.m_sceneControl != null)
                {
                    //去除上个三维控件的所有事件注册
                    this.RegisterSceneControlEvents(false);
                }
                this.m_sceneControl = value;
            }
        }

        public override RealspaceSpatialAnalystType AnalystType
        {
            get
            {
                return RealspaceSpatialAnalystType.Flood;
            }
        }

        public override bool IsDisposed
        {
            get
            {
                return this.m_isDisposed;
            }
        }

        /// <summary>
        /// 淹没分析控件,通过这个界面控件与用户进行交互
        /// </summary>
        public FloodAnalystControl ParametersControl
        {
            get
            {
                return this.m_floodAnalystControl;
            }
            set
            {
                this.m_floodAnalystControl = value;
            }
        }

        /// <summary>
        /// 淹没图面对象
        /// </summary>
        public SuperMap.Realspace.SpatialAnalyst.ContourMap ContourMap
        {
            get
            {
                return this.m_contourMap;
            }
            set
            {
                this.m_contourMap = value;
            }
        }
        /// <summary>
        /// 渐变方案名称
        /// </summary>
        public string ColorSchemeName
        {
            get
            {
                return this.m_colorSchemeName;
            }
            set
            {
                this.m_colorSchemeName = value;
            }
        }
        /// <summary>
        /// 进行演示时，是否进行循环
        /// </summary>
        public bool IsCyslePlay
        {
            get
            {
                return this.m_isCyclePlay;
            }
            set
            {
                this.m_isCyclePlay = value;
            }
        }
        /// <summary>
        /// 动态淹没的速度
        /// </summary>
        public double Speed
        {
            get
            {
                return this.m_speed;
            }
            set
            {
                this.m_speed = value;
                // Total time is the remaining range divided by speed. With max 6000, min 0 and
                // speed 300 it becomes 20 s.
                this.m_totalTime = (m_maxVisibleAltitude - m_contourMap.MinVisibleAltitude) * 1.0 / m_speed;
                this.ParametersControl.TotalTime = m_totalTime;
                // Elapsed time for the current water level uses the same ratio, so a level of 1500
                // gives (1500 − 0) / 300 = 5 s.
                this.ParametersControl.CurrentTime = (CurrentVisibleAltitude - m_contourMap.MinVisibleAltitude) * 1.0 / m_speed;
                // Assigning CurrentTime rebuilds the surface at min + 5 × 300 = 1500, so the
                // displayed level stays where it was.
                this.CurrentTime = (CurrentVisibleAltitude - m_contourMap.MinVisibleAltitude) * 1.0 / m_speed;
            }
        }
        /// <summary>
        /// 动态淹没总时间（单位：秒）
        /// </summary>
        public double TotalTime
        {
            get
            {
                return this.m_totalTime;
            }
            set
            {
                this.m_totalTime = value;
                // Inverse of the Speed setter. With max 6000, min 0 and a total time of 12 s, the
                // speed becomes 500 per second; the current time is then re-derived in the same
                // way.
                this.m_speed = (m_maxVisibleAltitude - m_contourMap.MinVisibleAltitude) * 1.0 / m_totalTime;
                this.ParametersControl.Speed = m_speed;
                this.ParametersControl.CurrentTime = (CurrentVisibleAltitude - m_contourMap.MinVisibleAltitude) * 1.0 / m_speed;
                this.CurrentTime = (CurrentVisibleAltitude - m_contourMap.MinVisibleAltitude) * 1.0 / m_speed;
            }
        }
        /// <summary>
        /// 淹没图层的透明度
        /// </summary>
        public double Opacity
        {
            get
            {
                return this.m_contourMap.Opacity;
            }
            set
            {
                // Passes straight through to the contour map, so a map must already exist.
                this.m_contourMap.Opacity = value;
            }
        }

        /// <summary>
        /// 最小视域度
        /// </summary>
        public double MinVisibleAltitude
        {
            get
            {
                return this.m_contourMap.MinVisibleAltitude;
            }
            set
            {
                this.m_contourMap.MinVisibleAltitude = value;
                // Stored before the clamp below, because CurrentVisibleAltitude accepts only
                // values inside [m_minVisibleAltitude, m_maxVisibleAltitude].
                this.m_minVisibleAltitude = value;
                //限定当前视域度的范围
                if ((m_visibleAltitudeBackground != this.CurrentVisibleAltitude) && (m_visibleAltitudeBackground < value))
                {
                    // Runs when the last requested level differs from the shown one and lies below
                    // the new floor. CurrentVisibleAltitude records requested levels even when it
                    // rejects them; here the level is lifted to the floor.
                    this.CurrentVisibleAltitude = value;
                    this.ParametersControl.CurrentAltitude = value;
                }
                else if (this.CurrentVisibleAltitude < value)
                {
                    // Otherwise the shown level is lifted only if it is below the new floor. For
                    // example, raising the floor to 200 while the level is 150 moves the level to
                    // 200.
                    this.CurrentVisibleAltitude = value;
                    this.ParametersControl.CurrentAltitude = value;
                }
                // Regenerates the colour ramp over the new range. A negative result from the name
                // lookup falls back to the first scheme in the list.
                this.m_contourMap.ColorDictTable = this.InitializeColorTableDic(ColorSchemeManager.Manager.ColorSchemeList[Math.Max(ColorSchemeManager.Manager.GetColorSchemeIndexByName(m_colorSchemeName), 0)], value, m_maxVisibleAltitude);
                // Total time stays fixed and speed follows the range. A min of 1000, a max of 6000
                // and 10 s give 500 per second.
                this.m_speed = (m_maxVisibleAltitude - m_contourMap.MinVisibleAltitude) / m_totalTime;
                this.ParametersControl.Speed = m_speed;
            }
        }

        /// <summary>
        /// 最大视域度
        /// </summary>
        public double MaxVisibleAltitude
        {
            get
            {
                return this.m_maxVisibleAltitude;
            }
            set
            {
                // Only the instance's ceiling is stored here. The contour map's own
                // MaxVisibleAltitude is the moving water level, not this bound.
                this.m_maxVisibleAltitude = value;
                //设置颜色字典表
                this.m_contourMap.ColorDictTable = this.InitializeColorTableDic(ColorSchemeManager.Manager.ColorSchemeList[Math.Max(ColorSchemeManager.Manager.GetColorSchemeIndexByName(m_colorSchemeName), 0)], m_contourMap.MinVisibleAltitude, m_maxVisibleAltitude);
                // As in MinVisibleAltitude, total time is kept and speed is recomputed from the
                // new range.
                this.m_speed = (m_maxVisibleAltitude - m_contourMap.MinVisibleAltitude) / m_totalTime;
                this.ParametersControl.Speed = m_speed;
            }
        }
        /// <summary>
        /// 淹没最高的视域度
        /// </summary>
        public double CurrentVisibleAltitude
        {
            get
            {
                // The current water level is the contour map's MaxVisibleAltitude. The instance's
                // bounds live in m_minVisibleAltitude and m_maxVisibleAltitude.
                return this.m_contourMap.MaxVisibleAltitude;
            }
            set
            {
                //当前视域度不能与原值一样，并且也要介于最小视域度与最大视域度之间
                if (this.m_contourMap.MaxVisibleAltitude != value)
                {
                    // A value outside the bounds is not applied to the map and triggers no
                    // rebuild, but it is still recorded below.
                    if (this.m_maxVisibleAltitude >= value && this.m_minVisibleAltitude <= value)
                    {
                        this.m_contourMap.MaxVisibleAltitude = value;
                        this.m_contourMap.Build();
                    }
                    // Recorded even when rejected, so MinVisibleAltitude can tell a requested
                    // level apart from the one shown.
                    this.m_visibleAltitudeBackground = value;
                }
            }
        }

        /// <summary>
        /// 当前淹没所用时间，单位为秒
        /// </summary>
        public double CurrentTime
        {
            get
            {
                return this.m_currentTime;
            }
            set
            {
                this.m_currentTime = value;
                // The level is the floor plus elapsed time times speed. A min of 100, a speed of
                // 500 and 2 s give 1100; no clamping happens here.
                this.m_contourMap.MaxVisibleAltitude = this.m_contourMap.MinVisibleAltitude + m_currentTime * m_speed;
                this.m_contourMap.Build();
            }
        }

        /// <summary>
        /// 动态淹没是否正在进行
        /// </summary>
        public bool IsPlaying
        {
            get
            {
                return this.m_isPlaying;
            }
        }
        #endregion

        /// <summary>
        /// 根据最大视域度与最小视域度，产生颜色字典表
        /// </summary>
        /// <param name="colorScheme">自定义的颜色方案</param>
        /// <param name="minValue">动态淹没的最小视域度</param>
        /// <param name="maxValue">动态淹没的最大视域度</param>
        /// <returns>颜色字典表</returns>
        public ColorDictionary InitializeColorTableDic(SuperMap.Desktop.UI.ColorScheme colorScheme, double minValue, double maxValue)
        {
            SuperMap.Data.ColorDictionary colorTableDic = new ColorDictionary();
            try
            {
                //将颜色方案内部颜色的数量设置为pColorCount
                int pColorCount = (int)colorScheme.IntervalColorCount;
                SuperMap.Data.Colors SuperColors = colorScheme.MakeColors(pColorCount);
                // The step between keys spreads the colours evenly. Five colours over 0–100 give a
                // step of 25.
                double pColorTableHeight = (maxValue - minValue) / (pColorCount - 1);
                // Keys run downward from the maximum, so the first scheme colour marks the highest
                // altitude. With the example above, keys 100, 75, 50, 25 and 0 take colours 0 to
                // 4.
                double pTempValue = maxValue;
                colorTableDic[pTempValue] = SuperColors[0];
                for (int i = 1; i < pColorCount - 1; i++)
                {
                    pTempValue = pTempValue - pColorTableHeight;
                    colorTableDic[pTempValue] = SuperColors[i];
                }
                // The last colour is keyed at minValue directly rather than by one more
                // subtraction, so the lowest key is exactly the floor.
                colorTableDic[minValue] = SuperColors[pColorCount - 1];
            }
            catch (Exception ex)
            {
                // On failure the stack trace goes to the output window, and the dictionary is
                // returned with whatever entries were already added.
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return colorTableDic;
        }

        /// <summary>
        /// 添加区域对象到追踪图层
        /// </summary>
        /// <param name="region3D">区域对象</param>
        private void AddRegion3DToTrackingLayer(Geometry3D region3D)
        {
            try
            {
                // The style is built once and reused for every outline this instance draws. A fill
                // alpha of 0 makes the interior transparent, so only the outline shows.
                if (m_trackingStyle == null)
                {
                    //初始化追踪图层对象的风格
                    m_trackingStyle = new GeoStyle3D();
                    m_trackingStyle.AltitudeMode = AltitudeMode.ClampToGround;
                    m_trackingStyle.BottomAltitude = 0.5;
                    m_trackingStyle.MarkerColor = Color.FromArgb(255, 255, 0, 255);
                    m_trackingStyle.LineColor = System.Drawing.Color.FromArgb(255, 255, 255, 0);
                    m_trackingStyle.LineWidth = 1;
                    m_trackingStyle.FillForeColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
                }
                region3D.Style3D = m_trackingStyle;

                //添加新要素到追踪图层
                int index = this.m_sceneControl.Scene.TrackingLayer.IndexOf(this.Name);
                // Tracking geometry is keyed by this instance's Name, so each Tracking event
                // replaces the previous outline instead of adding another.
                if (index != -1)
                {
                    this.m_sceneControl.Scene.TrackingLayer.Set(index, (Geometry)region3D);
                }
                else
                {
                    this.m_sceneControl.Scene.TrackingLayer.Add((Geometry)region3D, Name);
                }
                this.m_sceneControl.Scene.Refresh();
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 从追踪图层移除绘制的区域对象
        /// </summary>
        private void RemoveRegion3DFromTrackingLayer()
        {
            try
            {
                //将添加的要素从追踪图层移除
                int index = this.m_sceneControl.Scene.TrackingLayer.IndexOf(this.Name);
                // When no geometry with this Name is on the tracking layer, nothing is removed and
                // the scene is not refreshed.
                if (index != -1)
                {
                    this.m_sceneControl.Scene.TrackingLayer.Remove(index);
                    this.m_sceneControl.Scene.Refresh();
                }
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }



        /// <summary>
        /// 动态淹没演示开始
        /// </summary>
        public void Play()
        {
            try
            {
                // The timer is created on the first Play and reused across later Play and Pause
                // calls.
                if (this.m_timer == null)
                {
                    this.m_altitudeInterval = 0;
                    this.m_timer = new System.Windows.Forms.Timer();
                    this.m_timer.Interval = 50;
                }
                // The altitude step per tick is speed times the interval in seconds: 600 per
                // second at 50 ms gives 30 per tick. It is recomputed on every Play, so a changed
                // speed takes effect.
                this.m_altitudeInterval = this.m_speed * (this.m_timer.Interval * 1.0 / 1000.0);
                // Each Play attaches one Tick handler. Pause, Stop, Dispose and the non-cycling
                // end of a run in m_timer_Tick detach it.
                this.m_timer.Tick += new EventHandler(this.m_timer_Tick);
                this.m_timer.Enabled = true;
                this.m_timer.Start();
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 暂停动态淹没演示
        /// </summary>
        public void Pause()
        {
            try
            {
                // Relies on Play having created the timer. If it has not, the failure is logged
                // and the finally block still clears m_isPlaying.
                this.m_timer.Enabled = false;
                this.m_timer.Tick -= new EventHandler(this.m_timer_Tick);
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Clearing the flag makes the first tick after the next Play run the start branch
                // of m_timer_Tick again.
                this.m_isPlaying = false;
            }
        }

        /// <summary>
        /// 停止动态淹没演示
        /// </summary>
        public void Stop()
        {
            try
            {
                if (this.m_timer != null)
                {
                    this.m_timer.Stop();
                    this.m_timer.Tick -= new EventHandler(this.m_timer_Tick);
                }
                // Jumps to the end of the run. Setting CurrentTime to the total time puts the
                // level at min + totalTime × speed, which is the ceiling when speed and total time
                // were derived from each other.
                this.CurrentTime = m_totalTime;
                this.ParametersControl.CurrentTime = m_totalTime;
                this.ParametersControl.CurrentAltitude = this.CurrentVisibleAltitude;
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.m_isPlaying = false;
            }
        }

        /// <summary>
        /// 注册三维控件事件
        /// </summary>
        /// <param name="isRegist">是否注册</param>
        public override void RegisterSceneControlEvents(bool isRegist)
        {
            try
            {
                // Does nothing when there is no control or it is disposed; m_isRegistSceneEvent
                // then keeps its previous value.
                if (this.m_sceneControl != null && !this.m_sceneControl.IsDisposed)
                {
                    this.m_sceneControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SceneControl_MouseDown);
                    this.m_sceneControl.MouseUp += new System.Windows.Forms.MouseEventHandler(SceneControl_MouseUp);
                    // In sketch mode the user draws the region interactively, and the Tracking and
                    // Tracked handlers drive the analysis.
                    if (this.InputModel == RouteInputModel.Sketch)
                    {
                        if (isRegist)
                        {
                            // The action in force before sketching is remembered so that
                            // unregistering can restore it.
                            m_preAction = this.m_sceneControl.Action;
                            this.m_sceneControl.Tracking += new SuperMap.UI.Tracking3DEventHandler(m_sceneControl_Tracking);
                            this.m_sceneControl.Tracked += new SuperMap.UI.Tracked3DEventHandler(m_sceneControl_Tracked);
                            this.m_sceneControl.ActionChanged += new SuperMap.UI.Action3DChangedEventHandler(m_sceneControl_ActionChanged);
                            this.m_sceneControl.Action = SuperMap.UI.Action3D.CreateRegion;
                            this.m_sceneControl.IsCursorCustomized = true;
                            this.m_sceneControl.Cursor = Cursors.Cross;
                            this.m_tipsAnalystInfo = new UserTipsControl(this.m_sceneControl);
                            this.m_tipsAnalystInfo.Offset = new Point(16, -18);
                            this.m_tipsAnalystInfo.IsHideWhenTipsOut = false;
                            this.m_tipsAnalystInfo.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Tips_Flood;
                            this.m_tipsAnalystInfo.StartToShow();
                        }
                        else
                        {
                            this.m_sceneControl.Tracking -= new SuperMap.UI.Tracking3DEventHandler(m_sceneControl_Tracking);
                            this.m_sceneControl.Tracked -= new SuperMap.UI.Tracked3DEventHandler(m_sceneControl_Tracked);
                            this.m_sceneControl.ActionChanged -= new SuperMap.UI.Action3DChangedEventHandler(m_sceneControl_ActionChanged);
                            // Falls back to Pan when the saved action is Null.
                            this.m_sceneControl.Action = m_preAction != Action3D.Null ? m_preAction : SuperMap.UI.Action3D.Pan;
                            this.m_sceneControl.Cursor = Cursors.Default;
                            this.m_sceneControl.IsCursorCustomized = false;
                            if (this.m_tipsAnalystInfo != null)
                            {
                                this.m_tipsAnalystInfo.Close();
                                this.m_tipsAnalystInfo.Dispose();
                            }
                           
                        }
                    }
                    else if (this.InputModel == RouteInputModel.SelectObject)
                    {
                        // In select mode, a right-click handled by m_sceneControl_MouseUp picks up
                        // the selected region. TrackMode is switched to Track here and back to
                        // Edit on unregister.
                        if (isRegist)
                        {
                            this.m_sceneControl.MouseUp += new MouseEventHandler(m_sceneControl_MouseUp);
                            m_preAction = this.m_sceneControl.Action;
                            this.m_sceneControl.TrackMode = TrackMode3D.Track;
                            this.m_sceneControl.IsCursorCustomized = true;
                            this.m_sceneControl.Cursor = Cursors.Arrow;
                            // A tip is created only if none exists yet.
                            if (this.m_tipsAnalystInfo == null)
                            {
                                this.m_tipsAnalystInfo = new UserTipsControl(this.m_sceneControl);
                                this.m_tipsAnalystInfo.IsHideWhenTipsOut = false;
                                this.m_tipsAnalystInfo.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Message_SelectRegion3D;
                                this.m_tipsAnalystInfo.StartToShow();
                            }
                        }
                        else
                        {
                            this.m_sceneControl.MouseUp -= new MouseEventHandler(m_sceneControl_MouseUp);
                            this.m_sceneControl.Action = m_preAction != Action3D.Null ? m_preAction : SuperMap.UI.Action3D.Pan;
                            this.m_sceneControl.Cursor = Cursors.Default;
                            this.m_sceneControl.IsCursorCustomized = false;
                            this.m_sceneControl.TrackMode = TrackMode3D.Edit;
                            if (this.m_tipsAnalystInfo != null)
                            {
                                this.m_tipsAnalystInfo.Close();
                                this.m_tipsAnalystInfo.Dispose();
                                // Cleared so that a later registration creates a fresh tip.
                                this.m_tipsAnalystInfo = null;
                            }
                        }
                    }
                    // Dispose reads this flag to decide whether handlers still need removing.
                    this.m_isRegistSceneEvent = isRegist;
                }

            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// 鼠标在三维显示控件上抬起时发生, 只处理选择对象时的右键操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_sceneControl_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Only a right-click in select mode ends the selection; any other click is ignored
                // here.
                if (e.Button == MouseButtons.Right && this.InputModel == RouteInputModel.SelectObject)
                {
                    // The unregister call that follows removes this handler, so further
                    // right-clicks do not rebuild the analysis.
                    RealspaceSpatialAnalystControlsContainer container = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
                    //注销三维事件
                    RegisterSceneControlEvents(false);
                    container.CancelSelectRouteCheckedState();
                    //获取当前已选择的对象
                    Selection3D[] selections = m_sceneControl.Scene.FindSelection(true);
                    if (selections != null && selections.Length > 0)
                    {
                        foreach (Selection3D selection in selections)
                        {
                            //选中的对象只取第一个
                            Recordset recordset = selection.ToRecordset();
                            // Only the first record of each selection is examined, because the
                            // break at the end of the loop body exits after one record whether or
                            // not it was a region.
                            while (!recordset.IsEOF)
                            {
                                Geometry geometry = recordset.GetGeometry();
                                if (geometry is GeoRegion3D)
                                {
                                    // The clone, not the recordset's geometry, is reprojected and
                                    // handed to the map, and it is disposed after the build.
                                    GeoRegion3D geoRegion = (geometry as GeoRegion3D).Clone() as GeoRegion3D;
                                    //当为投影坐标系时，需要配置投影，并且注意坐标系是否投影，若未投影则不转换
                                    if (selection.Layer is Layer3DDataset && (selection.Layer as Layer3DDataset).Dataset.PrjCoordSys.Projection != null && m_sceneControl.Scene.Type == SceneType.Globe)
                                    {
                                        // Reprojection happens only for dataset layers with a
                                        // projected coordinate system shown in a globe scene.
                                        geoRegion = _RealspaceSpatialAnalystToolkit.TranslateGeoRegion3D(geoRegion, (selection.Layer as Layer3DDataset).Dataset.PrjCoordSys);
                                    }
                                    SuperMap.Realspace.Scene.TerrainInfo terrainInfo = this.m_sceneControl.Scene.GetTerrainInfo();
                                    // The map must exist before the MinVisibleAltitude and
                                    // MaxVisibleAltitude properties are set below, because their
                                    // setters write to it.
                                    this.m_contourMap = new SuperMap.Realspace.SpatialAnalyst.ContourMap(this.m_sceneControl.Scene);
                                    // The terrain extremes become the flood range. For example,
                                    // terrain spanning 120–980 with a total time of 10 gives a
                                    // speed of 86 per second.
                                    this.MinVisibleAltitude = terrainInfo.MinAltitude;
                                    this.MaxVisibleAltitude = terrainInfo.MaxAltitude;
                                    this.m_contourMap.Opacity = 100;
                                    this.m_contourMap.BorderVisible = true;
                                    this.m_contourMap.DisplayStyle = ContourMap.DisplayMode.Color;
                                    this.m_contourMap.MinVisibleAltitude = this.m_minVisibleAltitude;
                                    // The water level starts at the floor, so playback rises from
                                    // the lowest terrain.
                                    this.m_contourMap.MaxVisibleAltitude = m_contourMap.MinVisibleAltitude;
                                    this.m_contourMap.ColorDictTable =
                                        this.InitializeColorTableDic(ColorSchemeManager.Manager.ColorSchemeList[Math.Max(ColorSchemeManager.Manager.GetColorSchemeIndexByName(m_colorSchemeName), 0)], m_minVisibleAltitude, m_maxVisibleAltitude);
                                    this.m_contourMap.CoverageRegion = (Geometry)geoRegion;
                                    this.m_contourMap.Build();

                                    // The instance is named and added to the container only after
                                    // its map has been built.
                                    this.Name = container.CurrentAnalystInstances.GetAvailableInstanceName("");
                                    container.AddAnalystInstanceNodeToTree(this.AnalystType, this);
                                    container.CurrentAnalystInstances.Add(this);
                                    m_floodAnalystControl.UpdateData();

                                    this.ParametersControl.SetToolButtonPlay(); 
                                    this.Play();

                                    // 及时释放 geometry, 及时释放 GeoRegion3D
                                    geoRegion.Dispose();
                                }
                                geometry.Dispose();
                                break;
                            }    
                        }        
                    }      
                }
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 定位到要素
        /// </summary>
        override public void LocateTo()
        {
            try
            {
                if (m_contourMap != null)
                {
                    // Zooms the scene to the area the flood surface covers.
                    this.m_sceneControl.Scene.EnsureVisible(this.m_contourMap.CoverageArea, 0);
                    this.m_sceneControl.Scene.Refresh();
                }
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 高亮显示
        /// </summary>
        override public void HighLight()
        {
            try
            {
                if (m_contourMap != null)
                {
                    // Highlighting is shown through the map's border, and it needs a rebuild to
                    // become visible.
                    this.m_contourMap.BorderVisible = true;
                    this.m_contourMap.Build();
                    this.m_sceneControl.Scene.Refresh();
                }
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 取消高亮显示
        /// </summary>
        override public void CancelHighLight()
        {
            try
            {
                // Checks m_isDisposed because Dispose releases the map without clearing the field.
                if (!this.m_isDisposed && m_contourMap != null)
                {
                    this.m_contourMap.BorderVisible = false;
                    this.m_contourMap.Build();
                    this.m_sceneControl.Scene.Refresh();
                }
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        override public void Dispose()
        {
            try
            {
                if (!this.m_isDisposed)
                {
                    // Handlers are removed only if they were registered and the scene control is
                    // still alive.
                    if (this.m_isRegistSceneEvent && !this.m_sceneControl.IsDisposed)
                    {
                        this.RegisterSceneControlEvents(false);
                        RealspaceSpatialAnalystControlsContainer pContainer = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
                        pContainer.CancelCheckedState();
                    }
                    if (this.m_contourMap != null)
                    {
                        // The map is cleared before it is disposed, so its surface is removed from
                        // the scene.
                        this.m_contourMap.Clear();
                        this.m_contourMap.Dispose();
                    }
                    if (this.m_timer != null)
                    {
                        this.m_timer.Tick -= new EventHandler(this.m_timer_Tick);
                        this.m_timer.Enabled = false;
                        this.m_timer.Dispose();
                    }
                    // Set last, so any later call does nothing and CancelHighLight skips the
                    // released map.
                    this.m_isDisposed = true;
                }
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        //定时器控制动态淹没交互
        private void m_timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The first tick after Play or Pause only marks playback as active. If the level
                // already sits at the ceiling, it is reset to the floor so the run starts over.
                if (this.m_isPlaying == false)
                {
                    this.m_isPlaying = true;
                    if (this.m_contourMap.MaxVisibleAltitude >= this.MaxVisibleAltitude)
                    {
                        this.m_contourMap.MaxVisibleAltitude = this.m_contourMap.MinVisibleAltitude;
                        this.m_contourMap.Build();
                        this.m_currentTime = 0;
                        this.ParametersControl.CurrentTime = this.m_currentTime;
                        this.ParametersControl.CurrentAltitude = this.m_contourMap.MaxVisibleAltitude;
                    }
                }
                else
                {
                    // Each later tick raises the level by one step and adds 0.05 s, which matches
                    // the 50 ms interval.
                    if (this.m_contourMap.MaxVisibleAltitude < m_maxVisibleAltitude)
                    {
                        this.m_contourMap.MaxVisibleAltitude += m_altitudeInterval;
                        this.m_currentTime += 0.05;
                        // An overshoot is clamped to the ceiling. With a ceiling of 6000, a step
                        // of 30 and a level of 5990, the level would reach 6020 and is set back to
                        // 6000.
                        if (this.m_contourMap.MaxVisibleAltitude >= m_maxVisibleAltitude)
                        {
                            this.m_contourMap.MaxVisibleAltitude = this.MaxVisibleAltitude;
                            this.m_currentTime = this.m_totalTime;
                            // Without cycling, the handler detaches itself and clears m_isPlaying,
                            // which ends the run.
                            if (this.m_isCyclePlay == false)
                            {
                                this.m_timer.Tick -= new EventHandler(this.m_timer_Tick);
                                this.m_isPlaying = false;
                            }
                        }
                        this.m_contourMap.Build();
                        this.ParametersControl.CurrentTime = this.m_currentTime;
                        this.ParametersControl.CurrentAltitude = this.m_contourMap.MaxVisibleAltitude;
                    }
                    else
                    {
                        //是否循环播放
                        if (this.m_isCyclePlay == true)
                        {
                            // With cycling, the tick after the ceiling is reached resets the level
                            // to the floor and the time to zero, and the rise repeats.
                            this.m_contourMap.MaxVisibleAltitude = this.m_contourMap.MinVisibleAltitude;
                            this.m_contourMap.Build();
                            this.m_currentTime = 0;
                            this.ParametersControl.CurrentTime = this.m_currentTime;
                            this.ParametersControl.CurrentAltitude = this.m_contourMap.MaxVisibleAltitude;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 在Scene上操作绘画区域对象,完成绘制后对新绘制的区域进行淹没分析
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_sceneControl_Tracked(object sender, SuperMap.UI.Tracked3DEventArgs e)
        {
            try
            {
                RealspaceSpatialAnalystControlsContainer container = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
                // A region counts as finished only when its first part has more than three points;
                // anything else cancels the sketch.
                if (e.Geometry != null && e.Geometry.IsEmpty == false && e.Geometry is GeoRegion3D && (e.Geometry as GeoRegion3D)[0].Count > 3)
                {
                    // Cleared so that later cancellation paths do not remove this completed
                    // instance from the container.
                    this.m_isStarted = false;
                    SuperMap.Realspace.Scene.TerrainInfo terrainInfo = this.m_sceneControl.Scene.GetTerrainInfo();
                    this.MinVisibleAltitude = terrainInfo.MinAltitude;
                    this.MaxVisibleAltitude = terrainInfo.MaxAltitude;
                    this.m_contourMap.MinVisibleAltitude = m_minVisibleAltitude;
                    this.m_contourMap.MaxVisibleAltitude = m_contourMap.MinVisibleAltitude;
                    this.m_contourMap.ColorDictTable = this.InitializeColorTableDic(ColorSchemeManager.Manager.ColorSchemeList[Math.Max(ColorSchemeManager.Manager.GetColorSchemeIndexByName(m_colorSchemeName), 0)], m_minVisibleAltitude, m_maxVisibleAltitude);
                    this.m_contourMap.CoverageRegion = (Geometry)e.Geometry;
                    this.m_contourMap.Build();

                    // Leaves sketch mode before playback starts, and the action is then forced to
                    // Pan.
                    this.RegisterSceneControlEvents(false);
                    this.m_sceneControl.IsCursorCustomized = false;
                    this.m_sceneControl.Cursor = Cursors.Default;
                    this.m_sceneControl.Action = Action3D.Pan;
                    this.ParametersControl.UpdateData();
                    // Tells the container that the finished instance's node has been added.
                    container.OnInstanceNodeAdded(this);
                    this.ParametersControl.SetToolButtonPlay();
                    this.Play();
                }
                else
                {
                    // The instance was added to the container on the first Tracking event, so an
                    // aborted sketch has to take it out again.
                    if (m_isStarted)
                    {
                        container.RemoveAnalystInstanceNode(this.AnalystType, this);
                        container.CurrentAnalystInstances.Remove(this);
                        m_isStarted = false;
                    }
                    this.RegisterSceneControlEvents(false);
                    this.m_sceneControl.IsCursorCustomized = false;
                    this.m_sceneControl.Cursor = Cursors.Default;
                    // Restores the action saved at registration.
                    this.m_sceneControl.Action = m_preAction;
                    container.CancelCheckedState();
                }
                // Runs on both paths, so the temporary outline is removed once the sketch ends.
                this.RemoveRegion3DFromTrackingLayer();
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 鼠标键盘按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SceneControl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Recorded so that m_sceneControl_ActionChanged can ignore action switches that happen
            // while a button is held.
            this.IsMouseDown = true;
        }
        /// <summary>
        /// 鼠标键盘抬起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SceneControl_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.IsMouseDown = false;
        }

        /// <summary>
        ///三维控件操作模式发生变化
        // 1、交互模式设置为漫游之类操作时-》关闭当前实例
        // 2、正在绘区域对象按Esc取消绘制,恢复至上一模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_sceneControl_ActionChanged(object sender, SuperMap.UI.Action3DChangedEventArgs e)
        {
            // A switch from CreateRegion to SelectSingle while a button is held does not cancel
            // the sketch.
            if (e.OldAction == Action3D.CreateRegion && e.NewAction == Action3D.SelectSingle && this.IsMouseDown)
            {
                return;
            }
            RealspaceSpatialAnalystControlsContainer container = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
            // Switching to Pan, SelectSingle or ZoomOut abandons the sketch and undoes this
            // instance's registration if the sketch had started.
            if (e.NewAction == Action3D.Pan || e.NewAction == Action3D.SelectSingle || e.NewAction == Action3D.ZoomOut)
            {
                if (m_isStarted)
                {
                    container.RemoveAnalystInstanceNode(this.AnalystType, this);
                    container.CurrentAnalystInstances.Remove(this);
                    m_isStarted = false;
                }
                // Saved as the action to restore, so the unregister call below leaves the user in
                // the mode they chose.
                m_preAction = e.NewAction;
                this.RegisterSceneControlEvents(false);
                this.m_sceneControl.IsCursorCustomized = false;
                this.m_sceneControl.Cursor = Cursors.Default;
                container.CancelCheckedState();
                this.RemoveRegion3DFromTrackingLayer();
            }
        }
        /// <summary>
        /// 在Scene上操作绘画区域对象,绘制过程中对要素进行简单分析
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_sceneControl_Tracking(object sender, SuperMap.UI.Tracking3DEventArgs e)
        {
            try
            {
                RealspaceSpatialAnalystControlsContainer container = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
                // The first Tracking event of a sketch creates the map and registers the instance.
                // m_isStarted marks that registration so a cancelled sketch can undo it.
                if (!m_isStarted)
                {
                    SuperMap.Realspace.Scene.TerrainInfo terrainInfo = this.m_sceneControl.Scene.GetTerrainInfo();
                    m_isStarted = true;
                    this.m_contourMap = new SuperMap.Realspace.SpatialAnalyst.ContourMap(this.m_sceneControl.Scene);
                    this.m_contourMap.Opacity = 100;
                    this.m_contourMap.BorderVisible = true;
                    this.m_contourMap.DisplayStyle = SuperMap.Realspace.SpatialAnalyst.ContourMap.DisplayMode.Color;
                    // Set after the map exists, because these setters write to it and also update
                    // the panel's speed.
                    this.MinVisibleAltitude = terrainInfo.MinAltitude;
                    this.MaxVisibleAltitude = terrainInfo.MaxAltitude;
                    this.m_contourMap.MinVisibleAltitude = m_minVisibleAltitude;
                    // The level starts at the floor, so no water shows until playback begins.
                    this.m_contourMap.MaxVisibleAltitude = m_contourMap.MinVisibleAltitude;
                    this.m_contourMap.ColorDictTable = this.InitializeColorTableDic(ColorSchemeManager.Manager.ColorSchemeList[Math.Max(ColorSchemeManager.Manager.GetColorSchemeIndexByName(m_colorSchemeName), 0)], m_minVisibleAltitude, m_maxVisibleAltitude);
                    this.Name = container.CurrentAnalystInstances.GetAvailableInstanceName("");
                    container.AddAnalystInstanceNodeToTree(this.AnalystType, this);
                    container.CurrentAnalystInstances.Add(this);
                    this.m_floodAnalystControl.UpdateData();
                }
                else
                {
                    // Later events rebuild the surface over the growing region once its first part
                    // has more than three points, and the panel's min and max are refreshed.
                    if (e.Geometry is GeoRegion3D && (e.Geometry as GeoRegion3D)[0].Count > 3)
                    {
                        SuperMap.Realspace.Scene.TerrainInfo terrainInfo = this.m_sceneControl.Scene.GetTerrainInfo();
                        this.MinVisibleAltitude = terrainInfo.MinAltitude;
                        this.MaxVisibleAltitude = terrainInfo.MaxAltitude;
                        this.m_contourMap.MinVisibleAltitude = m_minVisibleAltitude;
                        this.m_contourMap.MaxVisibleAltitude = m_contourMap.MinVisibleAltitude;
                        this.m_contourMap.ColorDictTable = this.InitializeColorTableDic(ColorSchemeManager.Manager.ColorSchemeList[Math.Max(ColorSchemeManager.Manager.GetColorSchemeIndexByName(m_colorSchemeName), 0)], m_minVisibleAltitude, m_maxVisibleAltitude);
                        this.m_contourMap.CoverageRegion = (Geometry)e.Geometry;
                        this.m_contourMap.Build();
                        // 更新界面上的最小与最大视域度
                        this.m_floodAnalystControl.UpdateMinAndMaxValue(m_minVisibleAltitude, m_maxVisibleAltitude);
                    }
                    // The outline is drawn on every later event, even before the region is large
                    // enough to analyse.
                    this.AddRegion3DToTrackingLayer(e.Geometry);
                }
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
