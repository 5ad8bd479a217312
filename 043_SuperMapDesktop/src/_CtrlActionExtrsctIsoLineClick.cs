/*
 * Runs an interactive session on the active map window in which each point the user tracks is
 * checked against the first visible grid layer, stored, and drawn as a tagged marker on the
 * tracking layer. Run toggles the session: it saves the control's action and track mode, switches
 * to pan with tracking, attaches four event handlers and shows a mouse tip. A right-click with
 * collected points hands them and the grid to the extraction dialog. Escape, a right-click with no
 * points, or a change of action ends the session instead. EndExetract is the shared teardown: it
 * detaches the handlers, restores the saved action and mode and, unless a result was added to the
 * map, removes the markers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.UI;
using Action = SuperMap.UI.Action;

namespace SuperMap.Desktop
{
    class _CtrlActionExtrsctIsoLineClick : CtrlAction
    {
        /// <summary>
        /// Both constructors start idle, with no session and no map control attached, so Check
        /// reports Unchecked until Run succeeds.
        /// </summary>
        public _CtrlActionExtrsctIsoLineClick()
        {
            m_bInit = false;
            m_control = null;
        }

        public _CtrlActionExtrsctIsoLineClick(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            m_bInit = false;
            m_control = null;
        }

        /// <summary>
        /// Every marker added in MapControl_Tracked carries this tag, so EndExetract can find all
        /// of them by name and remove them without touching other tracking-layer geometry.
        /// </summary>
        const string m_tagExtractPoints = "ExtractPoints";//每次提取时点都标记一下，然后删除
        /// <summary>
        /// The mode and action the control had before Run took over; EndExetract writes them back.
        /// </summary>
        TrackMode m_beforeMode;
        Action m_beforeAction;
        UserTipsControl m_userTips;
        /// <summary>
        /// True from Run until EndExetract; Check combines it with m_control to decide whether the
        /// session belongs to the current window.
        /// </summary>
        bool m_bInit;
        /// <summary>
        /// Accepted points in click order; it is null outside a session and after a result has been
        /// added to the map.
        /// </summary>
        Point2Ds m_selectedPoints;
        /// <summary>
        /// The control the handlers were attached to; EndExetract detaches from this one even when
        /// another window is active. It is not cleared afterwards.
        /// </summary>
        Control m_control;
        DatasetGrid m_datasetGrid;

        /// <summary>
        /// 执行方法:按钮单击事件的响应方法
        /// </summary>
        public override void Run()
        {
            try
            {
                // 获取用户信息
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ExtractIsoLineByPoint);

                #region 跟踪图层中的点清除
                IFormMap iFormMap = Application.ActiveForm as IFormMap;
                if (iFormMap != null)
                {
                    iFormMap.MapControl.Map.TrackingLayer.Clear();
                }
                #endregion

                #region 单击沿线提取
                // Check is Checked only when the session runs on this same window's control, so a
                // second Run there switches the feature off.
                if (this.Check() == CheckState.Checked)
                {
                    EndExetract();
                }
                else
                {
                    // A session still open on another map window is ended first, so its handlers
                    // and markers do not linger on that control.
                    if (m_bInit)
                    {
                        EndExetract();
                    }
                    m_bInit = true;

                    m_selectedPoints = new Point2Ds();
                    //先记录当前操作状态
                    m_beforeAction = iFormMap.MapControl.Action;
                    m_beforeMode = iFormMap.MapControl.TrackMode;

                    iFormMap.MapControl.TrackMode = TrackMode.Track;
                    iFormMap.MapControl.Action = Action.Pan;

                    // If the control did not accept the new settings, its current action and mode
                    // are recorded as the ones to restore, and the settings are applied once more.
                    if (iFormMap.MapControl.Action != Action.Pan ||
                        iFormMap.MapControl.TrackMode != TrackMode.Track)
                    {
                        //先记录当前操作状态
                        m_beforeAction = iFormMap.MapControl.Action;
                        m_beforeMode = iFormMap.MapControl.TrackMode;

                        iFormMap.MapControl.TrackMode = TrackMode.Track;
                        iFormMap.MapControl.Action = Action.Pan;
                    }
                   
                    // 注册事件
                    iFormMap.MapControl.Tracked += new TrackedEventHandler(MapControl_Tracked);
                    (iFormMap.MapControl as Control).MouseClick += new MouseEventHandler(MapControl_MouseClick);
                    iFormMap.MapControl.ActionChanged += new ActionChangedEventHandler(MapControl_ActionChanged);
                    (iFormMap.MapControl as Control).KeyUp += new KeyEventHandler(MapControl_KeyUp);

                    // Stored so that teardown reaches the control that owns the handlers, even if
                    // the user has since activated another window.
                    m_control = iFormMap.MapControl;

                    m_userTips = new UserTipsControl(iFormMap.MapControl);
                    m_userTips.Text = SpatialAnalystResources.String_SurfaceAnalyst_MouseTip_ExtractByPoint;
                    m_userTips.StartToShow();

                    // 获取栅格数据集
                    m_datasetGrid = InitializeLayersGrid();
                }
                #endregion
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化图层列表中的当前可见的栅格数据集
        /// </summary>
        private DatasetGrid InitializeLayersGrid()
        {
            // Stays null when no layer matches or the lookup throws, because the exception is only
            // logged.
            DatasetGrid datasetGrid = null;

            try
            {
                IFormMap iformMap = Application.ActiveForm as IFormMap;
                List<Layer> layers = SuperMap.Desktop.CommonToolkit.MapWrap.GetLayers(iformMap.MapControl.Map);
                foreach (Layer layer in layers)
                {
                    // The first visible grid layer, in the order GetLayers returns, wins. Later
                    // grid layers are ignored even if they are also visible.
                    if ((layer.Dataset is DatasetGrid) && layer.IsVisible)
                    {
                        datasetGrid = layer.Dataset as DatasetGrid;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return datasetGrid;
        }
        /// <summary>
        /// 地图窗口上鼠标点击事件
        /// </summary>
        private void MapControl_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Only the right button acts here; other clicks reach the map control's tracking
                // and end up in MapControl_Tracked.
                if (e.Button == MouseButtons.Right)
                {
                    IFormMap iFormMap = Application.ActiveForm as IFormMap;
                    if ((m_selectedPoints != null) && (m_selectedPoints.Count > 0))
                    {
                        // The tip is removed before the modal dialog opens. If no grid was found,
                        // this is all a right-click with points does, and the session stays open.
                        if ((m_userTips != null) && (! m_userTips.IsDisposed))
                        {
                            m_userTips.Close();
                            m_userTips.Dispose();
                            m_userTips = null;
                        }

                        if (m_datasetGrid != null)
                        {
                            // 弹出提取窗口
                            _FormSurfaceExtractByPoint formExtractByPoint = new _FormSurfaceExtractByPoint(m_selectedPoints, m_datasetGrid);
                            if (formExtractByPoint.ShowDialog() == DialogResult.OK)
                            {
                                if ((formExtractByPoint.ResultDataset != null))
                                {
                                    if (formExtractByPoint.OpenResultDataset)
                                    {
                                        CommonToolkit.MapWrap.AddDatasetToMap(iFormMap.MapControl.Map, formExtractByPoint.ResultDataset, true);
                                        iFormMap.MapControl.Map.Refresh();
                                        // Cleared so that EndExetract skips the point list for
                                        // this session.
                                        m_selectedPoints = null;

                                        // Detached before the action is restored; otherwise the
                                        // restore would fire MapControl_ActionChanged, which ends
                                        // the session and resets the action a second time.
                                        iFormMap.MapControl.ActionChanged -= new ActionChangedEventHandler(MapControl_ActionChanged);
                                        //退出跟踪操作状态
                                        iFormMap.MapControl.Action = m_beforeAction; //退出绘制状态
                                        // Passing true keeps the tagged markers on the tracking
                                        // layer next to the newly added result. Every other
                                        // outcome below calls EndExetract with no argument, which
                                        // removes them.
                                        EndExetract(true);
                                    }
                                    else
                                    {
                                        EndExetract();
                                    }
                                }
                                else
                                {
                                    EndExetract();
                                }
                            }
                            else
                            {
                                EndExetract();
                            }
                        }
                    }
                    else
                    {
                        EndExetract();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 地图完成跟踪事件
        /// </summary>
        private void MapControl_Tracked(object sender, TrackedEventArgs e)
        {
            try
            {
                // 绘制出用户点击的点
                GeoPoint geoPoint = e.Geometry as GeoPoint;
                GeoStyle geoStyle = new GeoStyle();
                geoStyle.LineColor = Color.Blue;
                geoStyle.MarkerSize = new Size2D(5, 5);
                IFormMap iFormMap = Application.ActiveForm as IFormMap;

                // Anything that is not a point is ignored, as is every click made while no grid
                // was found.
                if ((geoPoint != null) && (m_datasetGrid != null))
                {
                    // Points are tested in order: first against the grid extent, then for a
                    // NoValue cell. Only points that pass both are stored and drawn.
                    if (!m_datasetGrid.Bounds.Contains(geoPoint.X, geoPoint.Y))
                    {
                        ///点位于数据集范围外
                        Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_SurfaceAnalyst_Visibility_OutDatasetBounds);
                    }
                    else if (GetZ(new Point2D(geoPoint.X, geoPoint.Y)) == m_datasetGrid.NoValue)
                    {
                        ///位于栅格数据集NoValue区
                        Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_SurfaceAnalyst_Visibility_NoValue);
                    }
                    else
                    {
                        m_selectedPoints.Add(new Point2D(geoPoint.X, geoPoint.Y));
                       

                        // 在图层上绘制出用户点击的点
                        geoPoint.Style = geoStyle;

                        // 把标点放入图层，便于绘制和删除
                        iFormMap.MapControl.Map.TrackingLayer.Add(geoPoint, m_tagExtractPoints);
                        iFormMap.MapControl.Map.RefreshTrackingLayer();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Looks up the grid value under a map coordinate by converting it to a cell with XYToGrid
        /// and reading that cell. It returns 0 when the grid is null, when the point lies outside
        /// the bounds, or when the lookup throws; the exception is logged first.
        /// </summary>
        private double GetZ(Point2D point2D)
        {
            double z = 0;
            try
            {
                if (m_datasetGrid != null)
                {
                    if (m_datasetGrid.Bounds.Contains(point2D))
                    {
                        Point imgPoint = m_datasetGrid.XYToGrid(point2D);
                        z = m_datasetGrid.GetValue(imgPoint.X, imgPoint.Y);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
            return z;
        }

        /// <summary>
        /// 切换了action触发的方法
        /// </summary>
        /// <param name="sender">An Object indicating who invoked this method.</param>
        /// <param name="e">Contains the data for the ActionChanged event.</param>
        private void MapControl_ActionChanged(object sender, ActionChangedEventArgs e)
        {
            try
            {
                // Action changes made while the middle button is held, or those leaving Select,
                // keep the session alive. Any other change ends it.
                if (System.Windows.Forms.Control.MouseButtons != MouseButtons.Middle && (e.OldAction!=Action.Select))
                {
                    // EndExetract detaches this handler before it resets the action, so this call
                    // does not re-enter; it does overwrite the action the user just picked.
                    EndExetract();
                    // The sender is the map control, which receives the new action again.
                    MapControl mapControl = sender as MapControl;
                    if (mapControl != null)
                    {
                        // Reapplies the action the user chose, which EndExetract replaced with the
                        // saved pre-session action.
                        mapControl.Action = e.NewAction;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 按键敬仰事件，按下ESC键清空所有已选节点
        /// </summary>
        private void MapControl_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    EndExetract();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 结束跟踪操作
        /// </summary>
        private void EndExetract(bool isShowResultDataset = false)
        {
            try
            {
                // The teardown works from any partial state. Each step checks for null first, so
                // calling it twice, or before Run finished, is harmless.
                m_bInit = false;

                if ((m_userTips != null))
                {
                    m_userTips.Close();
                    m_userTips.Dispose();
                    m_userTips = null;
                }

                if (m_selectedPoints != null)
                {
                    m_selectedPoints.Clear();
                    m_selectedPoints = null;
                }

                MapControl mapControl = m_control as MapControl;
                if (mapControl != null && !mapControl.IsDisposed)
                {
                    // 信号注册
                    mapControl.Tracked -= new TrackedEventHandler(MapControl_Tracked);
                    mapControl.MouseClick -= new MouseEventHandler(MapControl_MouseClick);
                    mapControl.ActionChanged -= new ActionChangedEventHandler(MapControl_ActionChanged);
                    mapControl.KeyUp -= new KeyEventHandler(MapControl_KeyUp);

                    // 退出跟踪操作状态
                    mapControl.Action = Action.Select2;
                    mapControl.Action = m_beforeAction;
                    mapControl.TrackMode = m_beforeMode;

                    #region 删除跟踪点
                    // IndexOf returns only the first match, and each Remove shifts the remaining
                    // indexes. The search therefore repeats until no tagged geometry is left.
                    if (!isShowResultDataset)
                    {
                        int index = mapControl.Map.TrackingLayer.IndexOf(m_tagExtractPoints);
                        while (index != -1)
                        {
                            mapControl.Map.TrackingLayer.Remove(index);
                            index = mapControl.Map.TrackingLayer.IndexOf(m_tagExtractPoints);
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// 功能是否可用
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;

            try
            {
                // Enable returns true only when a map window is active and it has at least one
                // visible grid layer. Any exception leaves it false.
                IFormMap iFormMap = Application.ActiveForm as IFormMap;
                if (iFormMap != null)
                {
                    // 栅格图层可见的时候，单击沿线提取菜单才可用
                    List<Layer> layers = CommonToolkit.MapWrap.GetLayers(iFormMap.MapControl.Map);
                    foreach (Layer layer in layers)
                    {
                        if ((layer.Dataset is DatasetGrid) && layer.IsVisible)
                        {
                            enable = true;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }

            return enable;
        }
        public override System.Windows.Forms.CheckState Check()
        {
            CheckState checkState = CheckState.Unchecked;
            try
            {
                IFormMap iFormMap = Application.ActiveForm as IFormMap;
                //检查是否存在Tracking状态，判断当前功能是否已开启
                if (m_bInit && m_control != null && iFormMap != null && ReferenceEquals(m_control,iFormMap.MapControl))
                {
                    checkState = CheckState.Checked;
                }
            }
            catch
            {
            }

            return checkState;
        }
    }
}
