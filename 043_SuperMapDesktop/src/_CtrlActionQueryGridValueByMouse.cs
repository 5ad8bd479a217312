/*
 * Lets the user read raster values under the cursor in a 2D map window or a 3D scene window,
 * showing them in a floating tips panel and logging a numbered marker on a quick left click. Run
 * toggles the tool for the active window through per-window flags; BeginQuery opens the panel and
 * hooks the control's mouse, key and action events, and EndQuery undoes both. Each mouse move
 * calls UpdateDatasetRaster to pick the first visible grid or image layer under the cursor, then
 * formats its values into the panel. Mouse-down stores a timestamp that mouse-up compares against
 * a 200 ms threshold. Mouse-up reads the dataset fields and panel text left by the last move. The
 * main form's MdiChildActivate event rebuilds the panel and the hooks when the user switches
 * windows.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Mapping;
using SuperMap.Realspace;
using Color = System.Drawing.Color;
using Point = System.Drawing.Point;
using Action = SuperMap.UI.Action;
using SuperMap.UI;
using Environment = System.Environment;

namespace SuperMap.Desktop
{
    /// <summary> 
    /// 鼠标查询点栅格值Action
    /// </summary>
    internal class _CtrlActionQueryGridValueByMouse : CtrlAction
    {
        /// <summary>
        /// 查询区域的Tag
        /// </summary>
        private const string g_tagViewPoint = "QueryPnt";

        /// <summary>
        /// 组件图标Action是否选中
        /// </summary>
        private bool m_checked;

        /// <summary>
        /// 查询值的信息面板
        /// </summary>
        private UI.UserTipsControl m_infoPanel;

        /// <summary>
        /// 栅格数据集
        /// </summary>
        private DatasetGrid m_datasetGrid;

        /// <summary>
        /// 影像数据集
        /// </summary>
        private DatasetImage m_datasetImage;

        /// <summary>
        /// 鼠标按下的开始时间
        /// </summary>
        private DateTime m_mouseClickStart;

        /// <summary>
        /// Action变化之前的状态变量
        /// </summary>
        private Action m_oldAction;

        /// <summary>
        /// Scene action saved by RegisterEvents before the tool sets its own action. Escape writes
        /// it back only when it equals QueryGridValueByMouse.
        /// </summary>
        private Action3D m_oldAction3D;

        /// <summary>
        /// 场景按钮状态保存
        /// </summary>
        private Dictionary<IFormScene, bool> m_sceneControlButtonState;

        /// <summary>
        /// 地图按钮状态保存
        /// </summary>
        private Dictionary<IFormMap, bool> m_mapControlButtonState;

        #region 属性

        /// <summary>
        /// Reads the system clock on every access, so each use of this property can return a later
        /// instant than the one before.
        /// </summary>
        internal DateTime CurrentTime
        {
            get
            {
                return System.DateTime.Now;
            }
        }

        /// <summary>
        /// Evaluated on every access from the active form, so it is null whenever the active window
        /// is not a scene window, and it can change between two calls.
        /// </summary>
        internal IFormScene formScene
        {
            get { return Application.ActiveForm as IFormScene; }
        }

        /// <summary>
        /// Evaluated on every access from the active form, so it is null whenever the active window
        /// is not a map window.
        /// </summary>
        internal IFormMap formMap
        {
            get { return Application.ActiveForm as IFormMap; }
        }

        #endregion


        #region 构造函数
        /// <summary>
        /// 无参构造函数
        /// </summary>
        public _CtrlActionQueryGridValueByMouse()
        {
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller">Action调用者</param>
        /// <param name="formClass">窗口类</param>
        public _CtrlActionQueryGridValueByMouse(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // One on/off flag per window, so the tool can be active in one window and inactive in
            // another. Only this constructor creates these dictionaries; an instance built with
            // the parameterless constructor has them null.
            this.m_sceneControlButtonState = new Dictionary<IFormScene, bool>();
            this.m_mapControlButtonState = new Dictionary<IFormMap, bool>();
        }
        #endregion

        #region 重载方法
        /// <summary>
        ///  执行操作
        /// </summary>
        public override void Run()
        {
            // Toggles the tool for the active window: the stored flag says whether it is on, and
            // the opposite operation is then performed.
            try
            {
                // Reports the function run to the user-info manager before any state changes.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.QueryGridValueByMouse);

                if (this.formScene != null)
                {
                    // Both branches end the same way: a window seen for the first time is
                    // registered with false, so its first Run starts a query.
                    if (this.m_sceneControlButtonState.Count > 0)
                    {
                        if (!this.m_sceneControlButtonState.ContainsKey(formScene))
                        {
                            this.m_sceneControlButtonState.Add(formScene, false);
                        }
                    }
                    else
                    {
                        this.m_sceneControlButtonState.Add(formScene, false);
                    }

                    // Copies the stored flag for this scene window; BeginQuery or EndQuery later
                    // flips the stored value, not this copy.
                    this.m_checked = m_sceneControlButtonState[formScene];
                }

                if (this.formMap != null)
                {
                    if (this.m_mapControlButtonState.Count > 0)
                    {
                        if (!this.m_mapControlButtonState.ContainsKey(formMap))
                        {
                            this.m_mapControlButtonState.Add(formMap, false);
                        }
                    }
                    else
                    {
                        this.m_mapControlButtonState.Add(formMap, false);
                    }

                    // When the active form is a map window, its flag is the one used, overriding
                    // any value read from the scene dictionary.
                    this.m_checked = m_mapControlButtonState[formMap];
                }


                // A checked window is switched off with markers kept (false), otherwise the query
                // is started.
                if (m_checked)
                {
                    this.EndQuery(false);
                }
                else
                {
                    this.BeginQuery();
                }
            }
            catch (Exception ex)
            {
                // Errors from the whole toggle, including event hookup, are written to the output
                // window and not rethrown.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.QueryGridValueByMouse);
            }
        }

        /// <summary>
        /// 开启查询
        /// </summary>
        private void BeginQuery()
        {
            Form mainForm = Application.ActiveApplication.MainForm as Form;
            // Lets the tool follow the user from window to window. Each BeginQuery adds one
            // subscription and each EndQuery removes one, so the two must stay paired.
            mainForm.MdiChildActivate += new EventHandler(formMain_MdiChildActivate);

            //打开获取栅格值的面板
            this.ShowGridInfo();

            // Only the kind of window that is active gets its control hooked; the other property
            // is null.
            if (this.formMap != null)
            {
                this.RegisterEvents(this.formMap);
            }
            if (this.formScene != null)
            {
                this.RegisterEvents(this.formScene);
            }
        }

        /// <summary>
        /// 结束查询
        /// </summary>
        private void EndQuery(bool bClearTrackingPoint)
        {
            Form mainForm = Application.ActiveApplication.MainForm as Form;
            // Removing a newly created delegate works because delegates compare equal when target
            // and method match.
            mainForm.MdiChildActivate -= new EventHandler(formMain_MdiChildActivate);

            //关闭Grid值的面板
            this.CloseGridInfo();

            // Clearing the flag here is what makes Check return Unchecked and the next Run start
            // the query again.
            if (this.formMap != null)
            {
                if (this.m_mapControlButtonState.ContainsKey(formMap))
                {
                    this.m_mapControlButtonState[formMap] = false;
                }

                //取消规定的事件
                this.UnregisterEvents(this.formMap);
            }

            if (this.formScene != null)
            {
                if (this.m_sceneControlButtonState.ContainsKey(formScene))
                {
                    this.m_sceneControlButtonState[formScene] = false;
                }

                //取消规定的事件
                this.UnregisterEvents(this.formScene);
            }
            // Passes the caller's choice through: right-click passes false so markers stay, while
            // Escape and a change to another tool pass true.
            this.ClearAlFormTrackingPoint(bClearTrackingPoint);
        }

        /// <summary>
        /// 打开Grid查询信息面板
        /// </summary>
        private void ShowGridInfo()
        {
            //显示查询面板
            try
            {
                // Sets the flag only for a window already in the dictionary; Run adds it before
                // this is reached.
                if (this.formMap != null)
                {
                    if (this.m_mapControlButtonState.ContainsKey(formMap))
                    {
                        this.m_mapControlButtonState[formMap] = true;
                    }
                    // The panel is created once, bound to the control active at that moment, and
                    // reused until CloseGridInfo sets it back to null.
                    if (m_infoPanel == null)
                    {
                        m_infoPanel = new UI.UserTipsControl(this.formMap.MapControl);
                        // Keeps the panel visible even when the cursor leaves the tip area.
                        m_infoPanel.IsHideWhenTipsOut = false;
                    }
                    m_infoPanel.StartToShow();
                }

                // Same steps for a scene window, binding the panel to the SceneControl instead.
                if (this.formScene != null)
                {
                    if (this.m_sceneControlButtonState.ContainsKey(formScene))
                    {
                        this.m_sceneControlButtonState[formScene] = true;
                    }
                    if (m_infoPanel == null)
                    {
                        m_infoPanel = new UI.UserTipsControl(this.formScene.SceneControl);
                        m_infoPanel.IsHideWhenTipsOut = false;
                    }
                    m_infoPanel.StartToShow();
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged here, so a failure leaves the panel as it was.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Unhooks the control of the window losing focus so it stops updating the panel. The flags
        /// and panel are left alone; formMain_MdiChildActivate hooks the control again when the
        /// window becomes active and is still checked.
        /// </summary>
        private void _CtrlActionQueryGridValueByMouse_Deactivate(object sender, EventArgs e)
        {
            if (sender is IFormMap)
            {
                this.UnregisterEvents(sender as IFormMap);
            }

            if (sender is IFormScene)
            {
                this.UnregisterEvents(sender as IFormScene);
            }
        }

        /// <summary>
        /// 获取当前鼠标查询点标签
        /// </summary>
        /// <param name="trackingLayer">跟踪层</param>
        /// <param name="nIndex">开始索引</param>
        /// <returns>当前的查询点</returns>
        private int GetQueryPntTag(TrackingLayer trackingLayer, int nIndex)
        {
            // Returns the first number n, starting at nIndex, for which no tracking-layer entry is
            // tagged "QueryPnt" + n. With tags QueryPnt1 and QueryPnt2 present and a start of 1,
            // it checks 1 and 2, both found, then 3, which is free, and returns 3. A gap is
            // reused: with 1 and 3 present it returns 2.
            int nRet = nIndex;
            try
            {
                // Recursion goes one level per consecutive used tag. An exception stops the
                // search, and the index being tested at that level is returned.
                if (trackingLayer.IndexOf(g_tagViewPoint + nIndex.ToString()) != -1)
                {
                    //需要递归
                    nIndex++;
                    nRet = GetQueryPntTag(trackingLayer, nIndex);
                }
            }
            catch
            {
                // ignored
            }
            return nRet;
        }

        /// <summary>
        ///  获取当前鼠标查询点标签
        /// </summary>
        /// <param name="trackingLayer"></param>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        private int GetQueryPntTag3D(TrackingLayer3D trackingLayer, int nIndex)
        {
            // Same search as GetQueryPntTag, run on a scene's 3D tracking layer, where a point and
            // its label share one tag.
            int nRet = nIndex;
            try
            {
                if (trackingLayer.IndexOf(g_tagViewPoint + nIndex.ToString()) != -1)
                {
                    //需要递归
                    nIndex++;
                    nRet = GetQueryPntTag3D(trackingLayer, nIndex);
                }
            }
            catch
            {
                //ignore
            }
            return nRet;
        }

        /// <summary>
        /// MapControl的鼠标左键按下事件响应
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">鼠标事件参数</param>
        private void MapControl_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only a left press is timed, because only a left release places a marker.
                if (e.Button == MouseButtons.Left)
                {
                    // Rebuilds the time from its parts, which drops any ticks below one
                    // millisecond.
                    m_mouseClickStart = new DateTime(this.CurrentTime.Year, this.CurrentTime.Month, this.CurrentTime.Day,
                        this.CurrentTime.Hour, this.CurrentTime.Minute, this.CurrentTime.Second, this.CurrentTime.Millisecond);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// MapControl的鼠标左键释放事件响应
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">鼠标事件参数</param>
        private void MapControl_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Takes the window from the active form rather than from sender.
                IFormMap formMap = (Application.ActiveForm as IFormMap);
                // A right-click ends the query but leaves the placed markers on the map.
                if (e.Button == MouseButtons.Right)
                {
                    this.EndQuery(false);
                    // The saved action is written back only when it equals QueryGridValueByMouse;
                    // any other saved action leaves the control's current action unchanged.
                    if (m_oldAction == Action.QueryGridValueByMouse)
                    {
                        formMap.MapControl.Action = m_oldAction;
                    }
                    formMap.MapControl.TrackMode = TrackMode.Edit;
                }
                else if (e.Button == MouseButtons.Left && formMap != null)
                {
                    Point2D dbPoint = formMap.MapControl.Map.PixelToMap(e.Location);
                    TimeSpan tsMinus = CurrentTime - m_mouseClickStart;
                    double strValue = tsMinus.TotalMilliseconds;
                    // Counts as a click only if the button was held under 200 ms and no zoom tool
                    // is active. A 150 ms press places a marker; a 350 ms press, as in a drag,
                    // places none.
                    if (formMap.MapControl.Action != Action.Zoom &&
                        formMap.MapControl.Action != Action.ZoomOut &&
                        strValue < 200)
                    {
                        // Point and label go into one compound geometry so they occupy a single
                        // tracking-layer entry under one tag.
                        GeoCompound g = new GeoCompound();

                        GeoPoint pnt = new GeoPoint(dbPoint);
                        GeoStyle gs = new GeoStyle();
                        gs.LineColor = Color.Red;
                        gs.MarkerSize = new Size2D(4, 4);
                        pnt.Style = gs;
                        g.AddPart(pnt);

                        // Picks the lowest free marker number starting at 1; this number is both
                        // the label text and the tag suffix.
                        int nTag = this.GetQueryPntTag(formMap.MapControl.Map.TrackingLayer, 1);

                        TextPart textPart = new TextPart(nTag.ToString(), dbPoint);
                        GeoText text = new GeoText(textPart);
                        text.TextStyle.Alignment = TextAlignment.TopLeft;
                        text.TextStyle.FontHeight = 5;
                        g.AddPart(text);

                        // Tagging with "QueryPnt" + n is what GetQueryPntTag looks up, so the next
                        // click gets the next free number.
                        formMap.MapControl.Map.TrackingLayer.Add(g, g_tagViewPoint + nTag);
                        formMap.MapControl.Map.RefreshTrackingLayer();

                        //当前查询输出信息
                        string strOutput = string.Empty;
                        // The heading depends on which dataset the last mouse move found. If
                        // neither was found, only the panel text is logged.
                        if (this.m_datasetGrid != null)
                        {
                            strOutput = String.Format(Properties.SpatialAnalystResources.String_GridValueMessage, nTag);
                        }
                        else if (this.m_datasetImage != null)
                        {
                            strOutput = String.Format(Properties.SpatialAnalystResources.String_ImageColorMessage, nTag);
                        }

                        // Appends the panel text as it was at the last mouse move, left-aligned in
                        // at least 10 characters, followed by a tab.
                        strOutput += String.Format("{0,-10}\t", this.m_infoPanel.Text);

                        Application.ActiveApplication.Output.Output(strOutput);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        /// <summary>
        /// MapControl的鼠标键盘按下事件响应
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">鼠标事件参数</param>
        private void MapControl_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape ends the query and, unlike right-click, also clears the tracking layers
                // that hold markers.
                if (e.KeyCode == Keys.Escape)
                {
                    this.EndQuery(true);
                    if (m_oldAction == Action.QueryGridValueByMouse)
                    {
                        // Same restore rule as the right-click path: only a saved
                        // QueryGridValueByMouse action is put back.
                        this.formMap.MapControl.Action = m_oldAction;
                    }
                    formMap.MapControl.TrackMode = TrackMode.Edit;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 关闭栅格值查询的面板
        /// </summary>
        private void CloseGridInfo()
        {
            try
            {
                //关闭查询面板
                if (this.m_infoPanel != null)
                {
                    // The panel is closed, disposed and set to null so the next ShowGridInfo
                    // builds a new one on whichever control is active then.
                    this.m_infoPanel.Close();
                    this.m_infoPanel.Dispose();
                    this.m_infoPanel = null;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 为指定窗口注册相关事件
        /// </summary>
        /// <param name="form">窗口</param>
        private void RegisterEvents(IForm form)
        {
            // A form that is both kinds would be hooked twice. Calling this twice on the same form
            // also doubles every handler, which is why formMain_MdiChildActivate unregisters
            // first.
            if (form is IFormMap)
            {
                IFormMap formMap = form as IFormMap;
                // Saves the action in force before the tool changes it, for the Escape and
                // right-click restore paths.
                this.m_oldAction = formMap.MapControl.Action;
                if (formMap.MapControl.Action != Action.None)
                {
                    // The action is changed before ActionChanged is subscribed below, so this
                    // switch to None does not end the query it is starting.
                    formMap.MapControl.Action = Action.None;
                }
                // The control is put into tracking mode while querying; EndQuery paths and
                // ClearAlFormTrackingPoint put it back to Edit.
                formMap.MapControl.TrackMode = TrackMode.Track;
                // ActionChanged ends the query when the user picks a tool other than navigation;
                // the mouse and key handlers drive the panel and markers.
                formMap.MapControl.ActionChanged += MapControl_ActionChanged;
                formMap.MapControl.MouseMove += MapControl_MouseMove;
                formMap.MapControl.KeyDown += MapControl_KeyDown;
                formMap.MapControl.MouseDown += MapControl_MouseDown;
                formMap.MapControl.MouseUp += MapControl_MouseUp;
                (formMap as Form).Deactivate += _CtrlActionQueryGridValueByMouse_Deactivate;
            }
            if (form is IFormScene)
            {
                IFormScene formScene = form as IFormScene;
                // Saves the scene's action, then switches to the query action before ActionChanged
                // is hooked, so the switch does not end the query.
                this.m_oldAction3D = formScene.SceneControl.Action;
                formScene.SceneControl.Action = Action3D.QueryGridValueByMouse;
                //主要是为了让操作状态可以正常还原
                if (formScene.SceneControl.Action != Action3D.QueryGridValueByMouse)
                {
                    formScene.SceneControl.Action = Action3D.QueryGridValueByMouse;
                }
                // Scene tracking mode is set before hooking, mirroring the map path.
                formScene.SceneControl.TrackMode = TrackMode3D.Track;
                formScene.SceneControl.ActionChanged += SceneControl_ActionChanged;
                formScene.SceneControl.MouseMove += SceneControl_MouseMove;
                formScene.SceneControl.KeyDown += SceneControl_KeyDown;
                formScene.SceneControl.MouseDown += SceneControl_MouseDown;
                formScene.SceneControl.MouseUp += SceneControl_MouseUp;
                (formScene as Form).Deactivate += _CtrlActionQueryGridValueByMouse_Deactivate;
            }
        }


        /// <summary>
        /// 取消原来注册的事件
        /// </summary>
        /// <param name="form">窗口</param>
        private void UnregisterEvents(IForm form)
        {
            // Each cast is null for the other kind of window, so only the matching control is
            // touched. Removing a handler that was never added has no effect.
            IFormMap formMap = form as IFormMap;
            IFormScene formScene = form as IFormScene;

            // The control null checks let this run on a window whose control is already gone.
            if (formMap != null && formMap.MapControl != null)
            {
                formMap.MapControl.ActionChanged -= MapControl_ActionChanged;
                formMap.MapControl.MouseMove -= MapControl_MouseMove;
                formMap.MapControl.KeyDown -= MapControl_KeyDown;
                formMap.MapControl.MouseDown -= MapControl_MouseDown;
                formMap.MapControl.MouseUp -= MapControl_MouseUp;
                (formMap as Form).Deactivate -= _CtrlActionQueryGridValueByMouse_Deactivate;
            }

            if (formScene != null && formScene.SceneControl != null)
            {
                formScene.SceneControl.ActionChanged -= SceneControl_ActionChanged;
                formScene.SceneControl.MouseMove -= SceneControl_MouseMove;
                formScene.SceneControl.KeyDown -= SceneControl_KeyDown;
                formScene.SceneControl.MouseDown -= SceneControl_MouseDown;
                formScene.SceneControl.MouseUp -= SceneControl_MouseUp;
                (formScene as Form).Deactivate -= _CtrlActionQueryGridValueByMouse_Deactivate;
            }
        }

        /// <summary>
        /// 更新数据集集合中的栅格数据集
        /// </summary>
        /// <param name="location">当前鼠标位置</param>
        private void UpdateDatasetRaster(Point2D location)
        {
            try
            {
                // Both fields are reset first so a dataset from an earlier position is not kept
                // once the cursor leaves every raster.
                this.m_datasetGrid = null;
                this.m_datasetImage = null;

                //二维
                if (this.formMap != null)
                {
                    // Layers are tested in the order MapWrap.GetLayers returns them. The first
                    // qualifying layer whose dataset bounds contain the point wins, and the breaks
                    // leave at most one of the two fields set.
                    List<Layer> layers = CommonToolkit.MapWrap.GetLayers(this.formMap.MapControl.Map);
                    foreach (Layer layer in layers)
                    {
                        if (this.IsLayerAvailable(layer))
                        {
                            // The point is the map coordinate from PixelToMap, compared directly
                            // with the dataset bounds without projection.
                            if (layer.Dataset.Bounds.Contains(location))
                            {
                                if (layer.Dataset.Type == DatasetType.Grid)
                                {
                                    this.m_datasetGrid = layer.Dataset as DatasetGrid;
                                    break;
                                }
                                if (layer.Dataset.Type == DatasetType.Image)
                                {
                                    this.m_datasetImage = layer.Dataset as DatasetImage;
                                    break;
                                }
                            }
                        }
                    }
                }

                //球面使用
                if (formScene != null)
                {
                    Point2D location2D = Point2D.Empty;
                    // Only a globe scene, not a local one, needs the lon/lat point projected per
                    // layer.
                    bool bIsLocal = this.formScene.SceneControl.Scene.Type == SceneType.Local;
                    PrjCoordSys prjCoordSys = null;
                    foreach (Layer3D layer3D in this.formScene.SceneControl.Scene.Layers)
                    {
                        //默认投影是经纬度投影坐标系，有的层的数据集是投影坐标系是战术的时候需要转换，否则According To Source Location without any transform will cause "point2D is out of range" 
                        location2D = location;
                        if (!bIsLocal)
                        {
                            if (layer3D is Layer3DDataset)
                            {
                                prjCoordSys = (layer3D as Layer3DDataset).Dataset.PrjCoordSys;
                            }

                            // When the layer's coordinate system is not geographic lon/lat, the
                            // point is forward-projected into it, so the bounds test below
                            // compares values in the same units as the dataset.
                            if (prjCoordSys != null && prjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude)
                            {
                                Point2Ds point2Ds = new Point2Ds
                                {
                                    new Point2D(location.X, location.Y)
                                };
                                CoordSysTranslator.Forward(point2Ds, prjCoordSys);
                                location2D = new Point2D(point2Ds[0].X, point2Ds[0].Y);
                            }


                        }

                        // Only a visible grid or image layer from a non-web datasource qualifies.
                        // The first one whose bounds hold the point wins, as in the map branch.
                        if (this.IsLayer3DAvailable(layer3D))
                        {
                            if ((layer3D as Layer3DDataset).Dataset.Bounds.Contains(location2D))
                            {
                                if ((layer3D as Layer3DDataset).Dataset.Type == DatasetType.Grid)
                                {
                                    this.m_datasetGrid = (layer3D as Layer3DDataset).Dataset as DatasetGrid;
                                    break;
                                }
                                if ((layer3D as Layer3DDataset).Dataset.Type == DatasetType.Image)
                                {
                                    this.m_datasetImage = (layer3D as Layer3DDataset).Dataset as DatasetImage;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception here leaves whichever dataset fields were set before it.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Action变化事件响应函数
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件参数</param>
        private void MapControl_ActionChanged(object sender, ActionChangedEventArgs e)
        {
            // Navigation actions keep the query running; any other new action ends it and clears
            // the markers. For example, switching from Pan to Zoom keeps it, while choosing a
            // select tool ends it.
            if (e.NewAction != Action.None
                && e.NewAction != Action.Pan
                && e.NewAction != Action.PanOut
                && e.NewAction != Action.Zoom
                && e.NewAction != Action.ZoomOut
                && e.NewAction != Action.ZoomIn
                && e.NewAction != Action.ZoomFree
                )
            {
                this.EndQuery(true);
            }
        }

        /// <summary>
        /// Formmain的MdiChildActivate响应函数，当所有二维地图窗口都被关闭的时候自动关闭查询Panel并取消相关事件
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件参数</param>
        private void formMain_MdiChildActivate(object sender, EventArgs e)
        {
            try
            {
                // The panel is closed first because it is bound to the control of the window that
                // was active before.
                this.CloseGridInfo();
                // The query resumes in the newly active window only if the window has a raster
                // layer (Enable) and its stored flag is on (Check); otherwise the panel stays
                // closed.
                if (this.formMap != null && this.Enable())
                {
                    bool bChecked = this.Check() == CheckState.Checked ? true : false;
                    if (bChecked)//检查一下是不是当前MapControl选中了查询功能，未选中无影响
                    {
                        this.ShowGridInfo();
                        // Unregistering before registering keeps each handler attached once.
                        // RegisterEvents also overwrites the saved action with this window's
                        // current one.
                        this.UnregisterEvents(this.formMap);
                        this.RegisterEvents(this.formMap);
                    }
                }
                // Same resume step for a scene window.
                if (this.formScene != null && this.Enable())
                {
                    bool bChecked = this.Check() == CheckState.Checked ? true : false;
                    if (bChecked)
                    {
                        this.ShowGridInfo();
                        this.UnregisterEvents(this.formScene);
                        this.RegisterEvents(this.formScene);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// MapControl的MouseMove事件响应
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">鼠标运动事件参数</param>
        private void MapControl_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // && binds tighter than ||, so the panel updates when the current action is not a
                // pan or zoom tool, or when neither the left nor the middle button is held. With
                // Pan active and the left button down, as in dragging, it does not update; with
                // Pan active and no button down, it does.
                if (this.formMap.MapControl.Action != Action.Pan
                    && this.formMap.MapControl.Action != Action.PanOut
                    && this.formMap.MapControl.Action != Action.Zoom
                    && this.formMap.MapControl.Action != Action.ZoomOut
                    && this.formMap.MapControl.Action != Action.ZoomIn
                    && this.formMap.MapControl.Action != Action.ZoomFree
                    || (Control.MouseButtons != MouseButtons.Left
                    && Control.MouseButtons != MouseButtons.Middle)
                    )
                {
                    // Converts the cursor from pixels to map coordinates; this one point is used
                    // for dataset lookup, cell lookup and display.
                    Point2D dbPoint = this.formMap.MapControl.Map.PixelToMap(e.Location);

                    // Picks the raster under the cursor for this move; the click handler later
                    // reads the same fields.
                    this.UpdateDatasetRaster(dbPoint);

                    StringBuilder strOutPut = new StringBuilder();

                    // The bounds are tested again so the value branch runs only when the point is
                    // inside the chosen dataset.
                    if ((this.m_datasetGrid != null && this.m_datasetGrid.Bounds.Contains(dbPoint)) || (this.m_datasetImage != null && this.m_datasetImage.Bounds.Contains(dbPoint)))
                    {
                        Point pnt = Point.Empty;
                        // Placeholder overwritten by GetValue in the grid branch before it is
                        // shown.
                        double dbGridValue = -9999;
                        if (this.m_datasetGrid != null)
                        {
                            //当前
                            pnt = this.m_datasetGrid.XYToGrid(dbPoint);
                            // XYToGrid puts the column in X and the row in Y, so the row line
                            // below prints pnt.Y and the column line prints pnt.X.
                            dbGridValue = this.m_datasetGrid.GetValue(pnt.X, pnt.Y);

                            // The newline is passed inside the format argument, so each resource
                            // string yields one line.
                            strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryGridValue_Datasource, this.m_datasetGrid.Datasource.Alias + "\n");
                            strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryGridValue_Dataset, this.m_datasetGrid.Name + "\n");
                            strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryGridValue_CooX, dbPoint.X.ToString("F06") + "\n");
                            strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryGridValue_CooY, dbPoint.Y.ToString("F06") + "\n");


                            //查询行列号和栅格数据格子的值
                            if (QueryGridValueParameter.CurrentQueryGridValueParameter.IsGridValueDisplay)
                            {
                                strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryGridValue_Row, pnt.Y + "\n");
                                strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryGridValue_Collunm, pnt.X + "\n");
                                strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryGridValue_GridValue, dbGridValue + "\n");
                            }

                            //查询坡向
                            if (QueryGridValueParameter.CurrentQueryGridValueParameter.IsSlopAspectValue)
                            {
                                //坡度查询
                                strOutPut.AppendFormat(
                                    string.Format(Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_SlopInfo_Slop,
                                    CalculationTerrain.ComputePointSlope(this.m_datasetGrid, dbPoint, SlopeType.Degree, QueryGridValueParameter.CurrentQueryGridValueParameter.ZFactor).ToString("F06")) + "\n");
                                //坡向查询
                                strOutPut.AppendFormat(
                                    string.Format(Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_SlopInfo_Direction,
                                     CalculationTerrain.ComputePointAspect(this.m_datasetGrid, dbPoint).ToString("F06")));
                            }

                        }
                        else if (this.m_datasetImage != null && this.m_datasetImage.BandCount > 0)
                        {
                            pnt = this.m_datasetImage.XYToImage(dbPoint);
                            strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryGridValue_Datasource, this.m_datasetImage.Datasource.Alias + "\n");
                            strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryGridValue_Dataset, this.m_datasetImage.Name + "\n");
                            strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryGridValue_CooX, dbPoint.X.ToString("F06") + "\n");
                            strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryGridValue_CooY, dbPoint.Y.ToString("F06") + "\n");
                            strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryImageColor_Row, pnt.Y + "\n");
                            strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryImageColor_Column, pnt.X + "\n");
                            // The pixel format of the first band decides how all bands are shown.
                            PixelFormat pixelFormat = this.m_datasetImage.GetPixelFormat(0);
                            // For RGB or RGBA pixels the value is treated as a packed ARGB
                            // integer. Color.ToString gives text such as "Color [A=255, R=10,
                            // G=20, B=30]", and removing the leading "Color" and spaces leaves
                            // "[A=255, R=10, G=20, B=30]".
                            if (pixelFormat == PixelFormat.RGB || pixelFormat == PixelFormat.RGBA)
                            {
                                // Appends one line per band.
                                for (int i = 0; i < this.m_datasetImage.BandCount; i++)
                                {
                                    int colorValue = Convert.ToInt32(this.m_datasetImage.GetValue(pnt.X, pnt.Y, 0));
                                    string colorText = Color.FromArgb(colorValue).ToString();
                                    if (colorText.StartsWith("color", StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        colorText = colorText.Substring(5);
                                        colorText = colorText.TrimStart();
                                    }
                                    strOutPut.Append(string.Format(Properties.SpatialAnalystResources.String_QueryImageBandColor, colorText));
                                    strOutPut.Append(Environment.NewLine);
                                }
                            }
                            else
                            {
                                // Otherwise, each band is listed with a 1-based number: band index
                                // 0 is shown as band 1.
                                for (int i = 0; i < this.m_datasetImage.BandCount; i++)
                                {
                                    strOutPut.Append(string.Format(Properties.SpatialAnalystResources.String_QueryImageBandValue, i + 1,
                                        this.m_datasetImage.GetValue(pnt.X, pnt.Y, i)));
                                    strOutPut.Append(Environment.NewLine);
                                }
                            }
                        }
                        // Writing Text refreshes the floating panel; mouse-up logs this same text
                        // on a click.
                        this.m_infoPanel.Text = strOutPut.ToString();
                    }
                    else
                    {
                        // Outside every raster the coordinates are still shown, with a dash in
                        // each dataset and value field so the panel keeps the same lines.
                        strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryGridValue_Datasource, "-\n");
                        strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryGridValue_Dataset, "-\n");
                        strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryGridValue_CooX, dbPoint.X.ToString("F06") + "\n");
                        strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryGridValue_CooY, dbPoint.Y.ToString("F06") + "\n");

                        //查询行列号和栅格数据格子的值
                        if (QueryGridValueParameter.CurrentQueryGridValueParameter.IsGridValueDisplay)
                        {
                            strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryGridValue_Row, "-\n");
                            strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryGridValue_Collunm, "-\n");
                            strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryGridValue_GridValue, "-\n");
                        }

                        //查询坡向
                        if (QueryGridValueParameter.CurrentQueryGridValueParameter.IsSlopAspectValue)
                        {
                            //坡度查询
                            strOutPut.AppendFormat(
                                string.Format(Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_SlopInfo_Slop,
                                "-\n"));
                            //坡向查询
                            strOutPut.AppendFormat(
                                string.Format(Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_SlopInfo_Direction,
                                 "-\n"));
                        }
                        this.m_infoPanel.Text = strOutPut.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Walks every open window and uses the presence of the tag QueryPnt1 as the sign that this
        /// tool placed markers there. A window without that tag is skipped.
        /// </summary>
        private void ClearAlFormTrackingPoint(bool isClearTrackingLayer)
        {
            //清空所有地图的trackingPoint
            if (Application.ActiveApplication != null && Application.ActiveApplication.MainForm != null
                && Application.ActiveApplication.MainForm.FormManager != null && Application.ActiveApplication.MainForm.FormManager.Count > 0)
            {
                for (int i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; i++)
                {
                    IFormMap formMap = Application.ActiveApplication.MainForm.FormManager[i] as IFormMap;
                    if (formMap != null && formMap.MapControl.Map.TrackingLayer.IndexOf(g_tagViewPoint + 1) > -1)
                    {
                        // Tracking mode goes back to Edit whether or not the markers are cleared.
                        formMap.MapControl.TrackMode = TrackMode.Edit;
                        if (isClearTrackingLayer)
                        {
                            // Clear removes every entry in the tracking layer, not only the query
                            // markers, and the refresh redraws the map without them.
                            formMap.MapControl.Map.TrackingLayer.Clear();
                            formMap.MapControl.Refresh();
                        }
                    }
                    IFormScene formScene = Application.ActiveApplication.MainForm.FormManager[i] as IFormScene;
                    if (formScene != null && formScene.SceneControl.Scene.TrackingLayer.IndexOf(g_tagViewPoint + 1) > -1)
                    {
                        // Same reset for scene windows, using the 3D tracking layer and scene
                        // track mode.
                        formScene.SceneControl.TrackMode = TrackMode3D.Edit;
                        if (isClearTrackingLayer)
                        {
                            formScene.SceneControl.Scene.TrackingLayer.Clear();
                            formScene.SceneControl.Refresh();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True only for a visible layer whose dataset is a grid or an image and whose datasource
        /// engine is not a web type. A null layer, a null dataset, or any exception gives false.
        /// </summary>
        private bool IsLayerAvailable(Layer layer)
        {
            bool bResult = false;
            try
            {
                if (layer != null && layer.Dataset != null && layer.IsVisible)
                {
                    if (layer.Dataset.Type == DatasetType.Grid || layer.Dataset.Type == DatasetType.Image)
                    {
                        //链接型数据源不支持
                        if (!CommonToolkit.DatasourceWrap.IsWebDatasource(layer.Dataset.Datasource.EngineType))
                        {
                            bResult = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return bResult;
        }

        /// <summary>
        /// Same test as IsLayerAvailable for scene layers, which must also be Layer3DDataset
        /// instances to expose a dataset.
        /// </summary>
        private bool IsLayer3DAvailable(Layer3D layer)
        {
            bool bResult = false;
            try
            {
                if (layer != null && layer is Layer3DDataset && (layer as Layer3DDataset).Dataset != null && layer.IsVisible)
                {
                    if ((layer as Layer3DDataset).Dataset.Type == DatasetType.Grid ||
                        (layer as Layer3DDataset).Dataset.Type == DatasetType.Image)
                    {
                        //链接型数据源不支持
                        if (!CommonToolkit.DatasourceWrap.IsWebDatasource((layer as Layer3DDataset).Dataset.Datasource.EngineType))
                        {
                            bResult = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return bResult;
        }

        /// <summary>
        /// 开启该Action的条件
        /// </summary>
        /// <returns>该Action是否可以开启</returns>
        public override bool Enable()
        {
            // The tool is enabled when the active window holds at least one qualifying raster
            // layer.
            bool bResult = false;
            try
            {
                // Stops at the first qualifying layer; an empty list leaves the result false.
                if (this.formMap != null)
                {
                    List<Layer> layers = CommonToolkit.MapWrap.GetLayers(this.formMap.MapControl.Map);
                    for (int i = 0; i < layers.Count; i++)
                    {
                        bResult = this.IsLayerAvailable(layers[i]);
                        if (bResult == true)
                        {
                            break;
                        }
                    }
                }

                // A scene qualifies on any usable raster layer or, through the loop after this
                // one, on any terrain layer.
                if (this.formScene != null)
                {
                    //工作空间中是否有栅格数据集图层
                    int i = 0;
                    for (i = 0; i < this.formScene.SceneControl.Scene.Layers.Count; i++)
                    {
                        bResult = this.IsLayer3DAvailable(this.formScene.SceneControl.Scene.Layers[i]);
                        if (bResult == true)
                        {
                            break;
                        }
                    }

                    //还要判断有没有加载地形图层，加载了就可以点击
                    for (int j = 0; j < this.formScene.SceneControl.Scene.TerrainLayers.Count; j++)
                    {
                        bResult = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return bResult;
        }

        /// <summary>
        /// 检查组件是否选中的条件
        /// </summary>
        /// <returns>组件是否选中</returns>
        public override CheckState Check()
        {
            // Checked only when the active window has a stored flag set to true. A window never
            // toggled, or no map or scene window, gives Unchecked.
            CheckState result = CheckState.Unchecked;
            try
            {
                if (this.formScene != null)
                {
                    if (this.m_sceneControlButtonState.ContainsKey(formScene))
                    {
                        if (this.m_sceneControlButtonState[formScene])
                        {
                            result = CheckState.Checked;
                        }
                    }
                }
                if (this.formMap != null)
                {
                    if (this.m_mapControlButtonState.ContainsKey(formMap))
                    {
                        if (this.m_mapControlButtonState[formMap])
                        {
                            result = CheckState.Checked;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// Same press timing as MapControl_MouseDown, feeding SceneControl_MouseUp's 200 ms test.
        /// </summary>
        private void SceneControl_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    m_mouseClickStart = new DateTime(this.CurrentTime.Year, this.CurrentTime.Month, this.CurrentTime.Day,
                        this.CurrentTime.Hour, this.CurrentTime.Minute, this.CurrentTime.Second, this.CurrentTime.Millisecond);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void SceneControl_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // As in the map handler, the window comes from the active form rather than from
                // sender.
                IFormScene formScene = Application.ActiveForm as IFormScene;
                // A right-click ends the query with markers kept, then always switches the scene
                // to Pan2D, whatever action was saved.
                if (e.Button == MouseButtons.Right)
                {
                    this.EndQuery(false);
                    formScene.SceneControl.Action = Action3D.Pan2D;
                    formScene.SceneControl.TrackMode = TrackMode3D.Edit;
                }
                else if (e.Button == MouseButtons.Left && formScene != null)
                {
                    // PixelToGlobe yields a 3D point, so the marker is placed at the picked height
                    // too.
                    Point3D dbPoint = formScene.SceneControl.Scene.PixelToGlobe(e.Location);
                    TimeSpan tsMinus = CurrentTime - m_mouseClickStart;
                    double strValue = tsMinus.TotalMilliseconds;

                    // The same 200 ms threshold as in the map handler; no tool check is made here.
                    if (strValue < 200)
                    {
                        GeoPoint3D pnt = new GeoPoint3D(dbPoint);
                        GeoStyle gs = new GeoStyle();
                        gs.LineColor = Color.Red;
                        gs.MarkerSize = new Size2D(4, 4);
                        pnt.Style = gs;

                        // Picks the lowest free marker number, searched by tag in the 3D tracking
                        // layer.
                        int nTag = this.GetQueryPntTag3D(formScene.SceneControl.Scene.TrackingLayer, 1);

                        TextPart3D textPart = new TextPart3D(nTag.ToString(), new Point3D(dbPoint.X, dbPoint.Y, dbPoint.Z));
                        GeoText3D text = new GeoText3D(textPart);
                        text.TextStyle.Alignment = TextAlignment.TopLeft;
                        text.TextStyle.FontHeight = 5;

                        // Point and label are added as two entries under the same tag, whereas the
                        // map handler adds a single compound geometry.
                        formScene.SceneControl.Scene.TrackingLayer.Add(pnt, g_tagViewPoint + nTag);
                        formScene.SceneControl.Scene.TrackingLayer.Add(text, g_tagViewPoint + nTag);
                        formScene.SceneControl.Scene.Refresh();

                        //当前查询输出信息
                        string strOutput = string.Empty;
                        if (this.m_datasetGrid != null)
                        {
                            strOutput = String.Format(Properties.SpatialAnalystResources.String_GridValueMessage, nTag);
                        }
                        else if (this.m_datasetImage != null)
                        {
                            strOutput = String.Format(Properties.SpatialAnalystResources.String_ImageColorMessage, nTag);
                        }

                        // Logs the panel text from the last mouse move, formatted as in the map
                        // handler.
                        strOutput += String.Format("{0,-10}\t", this.m_infoPanel.Text);

                        Application.ActiveApplication.Output.Output(strOutput);
                    }

                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        private void SceneControl_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    // The window comes from the active form; Escape ends the query and clears
                    // marker-holding tracking layers.
                    IFormScene formScene = Application.ActiveForm as IFormScene;
                    this.EndQuery(true);
                    // Same restore rule as the map handler: only a saved QueryGridValueByMouse
                    // action is put back.
                    if (m_oldAction3D == Action3D.QueryGridValueByMouse)
                    {
                        formScene.SceneControl.Action = m_oldAction3D;
                    }
                    formScene.SceneControl.TrackMode = TrackMode3D.Edit;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void SceneControl_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                IFormScene formScene = (Application.ActiveForm as IFormScene);
                // Updates unless Pan2D or Pan3D is active with the left or middle button held, the
                // same precedence pattern as MapControl_MouseMove.
                if (formScene.SceneControl.Action != Action3D.Pan2D
                    && formScene.SceneControl.Action != Action3D.Pan3D
                    || (Control.MouseButtons != MouseButtons.Left
                    && Control.MouseButtons != MouseButtons.Middle)
                    )
                {
                    Point3D dbPoint3D = formScene.SceneControl.Scene.PixelToGlobe(e.Location);
                    // dbPoint may be reprojected below for lookups. dbViewPoint keeps the raw
                    // globe coordinates, so the panel always shows those, even for a projected
                    // dataset.
                    Point2D dbPoint = new Point2D(dbPoint3D.X, dbPoint3D.Y);

                    Point2D dbViewPoint = new Point2D(dbPoint3D.X, dbPoint3D.Y);

                    // Given the raw lon/lat point; UpdateDatasetRaster does its own per-layer
                    // projection for its bounds test.
                    this.UpdateDatasetRaster(dbPoint);

                    bool bIsLocal = formScene.SceneControl.Scene.Type == SceneType.Local;
                    //影像或者栅格数据集的投影系
                    PrjCoordSys dstPrjCoordSys = null;
                    // At most one of the two fields is set after UpdateDatasetRaster, so this
                    // picks that dataset's coordinate system.
                    if (this.m_datasetImage != null)
                    {
                        dstPrjCoordSys = this.m_datasetImage.PrjCoordSys;
                    }
                    if (this.m_datasetGrid != null)
                    {
                        dstPrjCoordSys = this.m_datasetGrid.PrjCoordSys;
                    }

                    // On a globe, the point is forward-projected into the dataset's system unless
                    // that system is lon/lat. Cell lookup, bounds, slope and aspect then use the
                    // projected point, while the panel shows dbViewPoint.
                    if (!bIsLocal && dstPrjCoordSys != null && dstPrjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude)
                    {
                        Point2Ds point2Ds = new Point2Ds();
                        point2Ds.Add(new Point2D(dbPoint3D.X, dbPoint3D.Y));

                        CoordSysTranslator.Forward(point2Ds, dstPrjCoordSys);
                        dbPoint = new Point2D(point2Ds[0].X, point2Ds[0].Y);
                    }

                    StringBuilder strOutPut = new StringBuilder();

                    // The bounds test uses the possibly projected point, matching the dataset's
                    // own coordinates.
                    if ((this.m_datasetGrid != null && this.m_datasetGrid.Bounds.Contains(dbPoint)) || (this.m_datasetImage != null && this.m_datasetImage.Bounds.Contains(dbPoint)))
                    {
                        Point pnt = Point.Empty;
                        double dbGridValue = -9999;
                        if (this.m_datasetGrid != null)
                        {
                            //当前
                            pnt = this.m_datasetGrid.XYToGrid(dbPoint);
                            // As in the map handler, X is the column and Y the row of the cell.
                            dbGridValue = this.m_datasetGrid.GetValue(pnt.X, pnt.Y);

                            strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryGridValue_Datasource, this.m_datasetGrid.Datasource.Alias + "\n");
                            strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryGridValue_Dataset, this.m_datasetGrid.Name + "\n");
                            strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryGridValue_CooX, dbViewPoint.X.ToString("F06") + "\n");
                            strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryGridValue_CooY, dbViewPoint.Y.ToString("F06") + "\n");


                            //查询行列号和栅格数据格子的值
                            if (QueryGridValueParameter.CurrentQueryGridValueParameter.IsGridValueDisplay)
                            {
                                strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryGridValue_Row, pnt.Y + "\n");
                                strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryGridValue_Collunm, pnt.X + "\n");
                                strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryGridValue_GridValue, dbGridValue + "\n");
                            }

                            //查询坡向
                            if (QueryGridValueParameter.CurrentQueryGridValueParameter.IsSlopAspectValue)
                            {
                                //坡度查询
                                strOutPut.AppendFormat(
                                    string.Format(Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_SlopInfo_Slop,
                                    CalculationTerrain.ComputePointSlope(this.m_datasetGrid, dbPoint, SlopeType.Degree, QueryGridValueParameter.CurrentQueryGridValueParameter.ZFactor).ToString("F6")) + "\n");
                                //坡向查询
                                strOutPut.AppendFormat(
                                    string.Format(Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_SlopInfo_Direction,
                                     CalculationTerrain.ComputePointAspect(this.m_datasetGrid, dbPoint).ToString("F6")));
                            }
                        }
                        else if (this.m_datasetImage != null && this.m_datasetImage.BandCount > 0)
                        {
                            // Pixel position in the image, computed from the projected point.
                            pnt = this.m_datasetImage.XYToImage(dbPoint);
                            strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryGridValue_Datasource, this.m_datasetImage.Datasource.Alias + "\n");
                            strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryGridValue_Dataset, this.m_datasetImage.Name + "\n");
                            strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryGridValue_CooX, dbViewPoint.X.ToString("F06") + "\n");
                            strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryGridValue_CooY, dbViewPoint.Y.ToString("F06") + "\n");
                            strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryImageColor_Row, pnt.Y + "\n");
                            strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryImageColor_Column, pnt.X + "\n");

                            // The first band's pixel format decides between colour text and
                            // per-band numbers, as in MapControl_MouseMove.
                            PixelFormat pixelFormat = this.m_datasetImage.GetPixelFormat(0);

                            if (pixelFormat == PixelFormat.RGB || pixelFormat == PixelFormat.RGBA)
                            {
                                for (int i = 0; i < this.m_datasetImage.BandCount; i++)
                                {
                                    int colorValue = Convert.ToInt32(this.m_datasetImage.GetValue(pnt.X, pnt.Y, 0));
                                    string colorText = Color.FromArgb(colorValue).ToString();
                                    if (colorText.StartsWith("color", StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        colorText = colorText.Substring(5);
                                        colorText = colorText.TrimStart();
                                    }
                                    strOutPut.Append(string.Format(Properties.SpatialAnalystResources.String_QueryImageBandColor, colorText));
                                    strOutPut.Append(Environment.NewLine);
                                }
                            }
                            else
                            {
                                for (int i = 0; i < this.m_datasetImage.BandCount; i++)
                                {
                                    strOutPut.Append(string.Format(Properties.SpatialAnalystResources.String_QueryImageBandValue, i + 1,
                                        this.m_datasetImage.GetValue(pnt.X, pnt.Y, i)));
                                    strOutPut.Append(Environment.NewLine);
                                }
                            }



                        }
                        // Updates the floating panel read by SceneControl_MouseUp.
                        this.m_infoPanel.Text = strOutPut.ToString();
                    }
                    else
                    {
                        // Outside every raster the panel shows dashes for the dataset and value
                        // fields and the raw globe coordinates.
                        strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryGridValue_Datasource, "-\n");
                        strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryGridValue_Dataset, "-\n");
                        strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryGridValue_CooX, dbViewPoint.X.ToString("F06") + "\n");
                        strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryGridValue_CooY, dbViewPoint.Y.ToString("F06") + "\n");

                        //查询行列号和栅格数据格子的值
                        if (QueryGridValueParameter.CurrentQueryGridValueParameter.IsGridValueDisplay)
                        {
                            strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryGridValue_Row, "-\n");
                            strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryGridValue_Collunm, "-\n");
                            strOutPut.AppendFormat(Properties.SpatialAnalystResources.String_QueryGridValue_GridValue, "-\n");
                        }

                        //查询坡向
                        if (QueryGridValueParameter.CurrentQueryGridValueParameter.IsSlopAspectValue)
                        {
                            //坡度查询
                            strOutPut.AppendFormat(
                                string.Format(Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_SlopInfo_Slop,
                                "-\n"));
                            //坡向查询
                            strOutPut.AppendFormat(
                                string.Format(Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_SlopInfo_Direction,
                                 "-\n"));
                        }
                        this.m_infoPanel.Text = strOutPut.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void SceneControl_ActionChanged(object sender, Action3DChangedEventArgs e)
        {
            // Element selection, both pan modes and the query action itself keep the query
            // running; any other new scene action ends it and clears the markers.
            if (e.NewAction != Action3D.SelectElement
                && e.NewAction != Action3D.Pan2D
                && e.NewAction != Action3D.Pan3D
                && e.NewAction != Action3D.QueryGridValueByMouse
                )
            {
                this.EndQuery(true);
            }
        }
        #endregion
    }
}
