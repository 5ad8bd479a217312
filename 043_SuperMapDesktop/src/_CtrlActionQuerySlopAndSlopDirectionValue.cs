/*
 * Shows live slope and aspect for the active 2D map or 3D scene. While the toggle is on, mouse
 * moves compute both values at the cursor from the first visible, non-web grid layer and write
 * them into a tips panel. Run switches between StartQuery and EndQuery, and m_checked holds the
 * state that Check reports. StartQuery hooks the main window's MDI activation and the active
 * form's mouse, key, action and deactivate events; EndQuery removes them and closes the panel. A
 * short left click adds a numbered marker and logs the panel text; right click, Escape or an
 * unsupported action ends the query.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using SuperMap.Realspace;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Desktop.UI;
using SuperMap.UI.Controls;
using SuperMap.Analyst.SpatialAnalyst;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Every handler reads formMap or formscene, which are taken from Application.ActiveForm at the
    /// moment of use, so the handlers act on whichever window is in front rather than on the event
    /// sender.
    /// </summary>
    class _CtrlActionQuerySlopAndSlopDirectionValue : CtrlAction
    {
        public _CtrlActionQuerySlopAndSlopDirectionValue(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // Starting unchecked means the first Run call takes the StartQuery branch.
            m_checked = false;
        }

        /// <summary>
        /// 标记位，判断功能是否已被选中
        /// </summary>
        bool m_checked;

        /// <summary>
        /// A single tips panel is shared by the map and scene handlers. ShowGridInfo creates it
        /// lazily and binds it to the control that was active at that moment; CloseGridInfo closes,
        /// disposes and nulls it. The mouse handlers write its Text, and the click handlers read
        /// that Text back for output.
        /// </summary>
        UserTipsControl m_infoPanel;

        SuperMap.UI.Action3D m_oldAction3D;

        /// <summary>
        /// Map action saved at registration. On right click or Escape it is put back only when it
        /// was SelectFeature; otherwise the map keeps its current action.
        /// </summary>
        SuperMap.UI.Action m_oldAction;

        /// <summary>
        /// Prefix of the tracking-layer tags. Each marker is tagged with the prefix plus its number
        /// (QueryPnt1, QueryPnt2, …), and both the numbering search and ClearTrackingLayer depend
        /// on this form.
        /// </summary>
        const string g_tagViewPoint = "QueryPnt";

        #region 属性
        /// <summary>
        /// Evaluated on each access, so it returns null whenever the front window is not a scene,
        /// for example when a map window is active.
        /// </summary>
        internal IFormScene formscene
        {
            get
            {
                return ((Application.ActiveForm as IFormScene) != null) ? (Application.ActiveForm as IFormScene) : null;
            }
        }

        internal IFormMap formMap
        {
            get { return ((Application.ActiveForm as IFormMap) != null) ? (Application.ActiveForm as IFormMap) : null; }
        }


        #endregion

        #region private Methods

        /// <summary>
        /// Time of the last left-button press. Mouse-up compares against it to tell a click from a
        /// drag. Before any press it holds DateTime's default value, so the difference is far above
        /// 200 ms and no marker is added.
        /// </summary>
        DateTime m_mouseClickStart;
        /// <summary>
        /// Reads the system clock anew at each access; nothing is cached.
        /// </summary>
        internal DateTime CurrentTime
        {
            get { return System.DateTime.Now; }
        }

        //检查可查询性
        private bool IsLayer3DAvailable(Layer3D layer)
        {
            // A 3D layer qualifies only if it is a visible dataset layer over a Grid dataset whose
            // data source engine is not a web engine. Any exception along the way is logged and
            // counts as not available.
            bool available = false;

            try
            {
                if (null != layer &&
                    layer is Layer3DDataset &&
                    null != ((layer as Layer3DDataset).Dataset) &&
                    layer.IsVisible &&
                    (layer as Layer3DDataset).Dataset.Type == DatasetType.Grid &&
                    !CommonToolkit.DatasourceWrap.IsWebDatasource((layer as Layer3DDataset).Dataset.Datasource.EngineType))
                {
                    available = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return available;
        }
        /// <summary>
        /// This is the 2D counterpart of IsLayer3DAvailable: a visible layer over a Grid dataset
        /// from a non-web data source. Errors are logged and yield false.
        /// </summary>
        private bool IsLayerAvailable(Layer layer)
        {
            bool available = false;
            try
            {
                if (null != layer && null != layer.Dataset && layer.IsVisible &&
                    layer.Dataset.Type == DatasetType.Grid && !CommonToolkit.DatasourceWrap.IsWebDatasource(layer.Dataset.Datasource.EngineType))
                {
                    available = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return available;
        }

        /// <summary>
        /// Finds the first free marker number at or above nIndex by recursing while the tag prefix
        /// plus that number already exists. With QueryPnt1 and QueryPnt2 present and a start of 1,
        /// it tests 1, 2 and 3 and returns 3. Gaps are reused: if only QueryPnt2 exists, it returns
        /// 1. If IndexOf throws, the number being tested at that depth is returned.
        /// </summary>
        private int GetQueryPntTag(TrackingLayer trackingLayer, int nIndex)
        {
            int returnIndex = nIndex;

            try
            {
                if (trackingLayer.IndexOf(g_tagViewPoint + nIndex.ToString()) != -1)
                {
                    nIndex = nIndex + 1;
                    returnIndex = GetQueryPntTag(trackingLayer, nIndex);
                }
            }
            catch
            { }

            return returnIndex;
        }

        /// <summary>
        /// Same numbering search as GetQueryPntTag, run over the scene's 3D tracking layer.
        /// </summary>
        private int GetQueryPntTag3D(TrackingLayer3D trackingLayer, int nIndex)
        {
            int returnIndex = nIndex;

            try
            {
                if (trackingLayer.IndexOf(g_tagViewPoint + nIndex.ToString()) != -1)
                {
                    nIndex = nIndex + 1;
                    returnIndex = GetQueryPntTag3D(trackingLayer, nIndex);
                }
            }
            catch
            { }

            return returnIndex;
        }

        /// <summary>
        /// 关闭查询面板
        /// </summary>
        void CloseGridInfo()
        {
            try
            {
                // The flag is cleared before the panel is touched, so Check reports Unchecked even
                // if closing or disposing the panel throws.
                m_checked = false;
                if (null != m_infoPanel)
                {
                    m_infoPanel.Close();
                    m_infoPanel.Dispose();
                    m_infoPanel = null;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 执行操作
        /// </summary>
        public override void Run()
        {
            try
            {
                // When already on, the toggle ends the query without clearing the tracking layers,
                // so markers placed so far stay visible.
                if (m_checked)
                {
                    EndQuery(false);
                }
                else
                {
                    StartQuery();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// 结束之前的操作
        /// </summary>
        void EndQuery(bool isClearTracking)
        {
            // The handler is removed from MDI activation first, so a window switch after this
            // point no longer reopens the panel or re-hooks the form. Removal with a new delegate
            // instance works because delegates compare equal by target and method.
            Form main = Application.ActiveApplication.MainForm as Form;
            main.MdiChildActivate -= new EventHandler(formMain_MdiChildActivate);

            // 注销事件
            if (null != formMap)
            {
                // Only the currently active form is unhooked here. Forms that lost focus earlier
                // were already unhooked by the Deactivate handler.
                FormMapUnregisterEvent(formMap);
            }

            if (null != formscene)
            {
                FormSceneUnregisterEvent(formscene);
            }

            CloseGridInfo();

            if (isClearTracking)
            {
                // Only the Escape key and map action changes pass true here, which also wipes
                // every window's tracking layer.
                ClearTrackingLayer(isClearTracking);
            }

        }
        /// <summary>
        /// 开始查询操作
        /// </summary>
        void StartQuery()
        {
            // The panel is shown before the form events are hooked, so the first mouse move
            // already finds m_infoPanel to write into.
            Form main = Application.ActiveApplication.MainForm as Form;
            main.MdiChildActivate += new EventHandler(formMain_MdiChildActivate);
            ShowGridInfo();
            // 注册事件
            if (null != formscene)
            {
                FormSceneRegisterEvent(formscene);
            }

            if (null != formMap)
            {
                FormMapRegisterEvent(formMap);
            }

        }
        /// <summary>
        /// 清除三维图层
        /// </summary>
        /// <param name="isClearTrackingLayer"></param>
        private void ClearTrackingLayer(bool isClearTrackingLayer)
        {
            // Walks every open window. A map or scene is touched only if its tracking layer
            // contains the tag QueryPnt1. Such a control is switched to TrackMode Edit, and when
            // the flag is set the whole tracking layer is cleared and refreshed, which removes
            // every object in it, not only the markers.
            if (null != Application.ActiveApplication && null != Application.ActiveApplication.MainForm &&
                null != Application.ActiveApplication.MainForm.FormManager && Application.ActiveApplication.MainForm.FormManager.Count > 0)
            {
                for (int i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; i++)
                {
                    IFormMap formMap = Application.ActiveApplication.MainForm.FormManager[i] as IFormMap;
                    IFormScene formScene = Application.ActiveApplication.MainForm.FormManager[i] as IFormScene;
                    if (null != formMap)
                    {
                        if (formMap.MapControl.Map.TrackingLayer.IndexOf("QueryPnt1") > -1)
                        {
                            if (formMap.MapControl.TrackMode != TrackMode.Edit)
                            {
                                formMap.MapControl.TrackMode = TrackMode.Edit;
                            }

                            if (isClearTrackingLayer)
                            {
                                formMap.MapControl.Map.TrackingLayer.Clear();
                                formMap.MapControl.Map.Refresh();
                            }
                        }
                    }

                    if (null != formScene)
                    {
                        if (formScene.SceneControl.Scene.TrackingLayer.IndexOf("QueryPnt1") > -1)
                        {
                            if (formScene.SceneControl.TrackMode != TrackMode3D.Edit)
                            {
                                formScene.SceneControl.TrackMode = TrackMode3D.Edit;
                            }
                            if (isClearTrackingLayer)
                            {
                                formScene.SceneControl.Scene.TrackingLayer.Clear();
                                formScene.SceneControl.Scene.Refresh();
                            }
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Saves the current action, then forces Pan. Registering twice would attach every handler
        /// twice, which is why formMain_MdiChildActivate unregisters before it registers again.
        /// </summary>
        void FormMapRegisterEvent(IFormMap formMap)
        {
            m_oldAction = formMap.MapControl.Action;
            if (formMap.MapControl.Action != SuperMap.UI.Action.Pan)
            {
                formMap.MapControl.Action = SuperMap.UI.Action.Pan;
            }
            formMap.MapControl.TrackMode = TrackMode.Track;
            formMap.MapControl.MouseMove += new MouseEventHandler(MapControl_MouseMove);
            formMap.MapControl.MouseDown += new MouseEventHandler(MapControl_MouseDown);
            formMap.MapControl.MouseUp += new MouseEventHandler(MapControl_MouseUp);
            formMap.MapControl.KeyDown += new KeyEventHandler(MapControl_KeyDown);
            formMap.MapControl.ActionChanged += new ActionChangedEventHandler(MapControl_ActionChanged);
            (formMap as Form).Deactivate += new EventHandler(_CtrlActionQuerySlopAndSlopDirectionValue_Deactivate);
        }
        /// <summary>
        /// Saves the scene action and forces PanSelect before subscribing. The last four
        /// subscriptions go through the formscene property, that is, the scene in front at the time
        /// of the call.
        /// </summary>
        void FormSceneRegisterEvent(IFormScene formScene)
        {
            m_oldAction3D = formScene.SceneControl.Action;
            formScene.SceneControl.Action = SuperMap.UI.Action3D.PanSelect;
            formScene.SceneControl.TrackMode = TrackMode3D.Track;
            formScene.SceneControl.MouseMove += new MouseEventHandler(SceneControl_MouseMove);
            formScene.SceneControl.Tracking += new Tracking3DEventHandler(SceneControl_Tracking);
            formScene.SceneControl.KeyDown += new KeyEventHandler(SceneControl_KeyDown);
            formscene.SceneControl.MouseUp += new MouseEventHandler(SceneControl_MouseUp);
            formscene.SceneControl.MouseDown += new MouseEventHandler(SceneControl_MouseDown);
            formscene.SceneControl.ActionChanged += new Action3DChangedEventHandler(SceneControl_ActionChanged);
            (formscene as Form).Deactivate += new EventHandler(_CtrlActionQuerySlopAndSlopDirectionValue_Deactivate);
        }

        /// <summary>
        /// Unhooks the scene handlers, guarded against a null form or control. Deactivate is
        /// removed as well, so a later focus loss does nothing.
        /// </summary>
        void FormSceneUnregisterEvent(IFormScene formScene)
        {
            if (null != formScene && null != formScene.SceneControl)
            {
                formScene.SceneControl.MouseMove -= new MouseEventHandler(SceneControl_MouseMove);
                formScene.SceneControl.Tracking -= new Tracking3DEventHandler(SceneControl_Tracking);
                formScene.SceneControl.KeyDown -= new KeyEventHandler(SceneControl_KeyDown);
                formScene.SceneControl.MouseUp -= new MouseEventHandler(SceneControl_MouseUp);
                formScene.SceneControl.MouseDown -= new MouseEventHandler(SceneControl_MouseDown);
                formScene.SceneControl.ActionChanged -= new Action3DChangedEventHandler(SceneControl_ActionChanged);
                (formScene as Form).Deactivate -= new EventHandler(_CtrlActionQuerySlopAndSlopDirectionValue_Deactivate);
            }
        }

        /// <summary>
        /// Map counterpart of FormSceneUnregisterEvent, removing the same handler set that
        /// FormMapRegisterEvent attached.
        /// </summary>
        void FormMapUnregisterEvent(IFormMap formMap)
        {
            if (null != formMap && null != formMap.MapControl)
            {
                formMap.MapControl.MouseMove -= new MouseEventHandler(MapControl_MouseMove);
                formMap.MapControl.MouseDown -= new MouseEventHandler(MapControl_MouseDown);
                formMap.MapControl.MouseUp -= new MouseEventHandler(MapControl_MouseUp);
                formMap.MapControl.KeyDown -= new KeyEventHandler(MapControl_KeyDown);
                formMap.MapControl.ActionChanged -= new ActionChangedEventHandler(MapControl_ActionChanged);
                (formMap as Form).Deactivate -= new EventHandler(_CtrlActionQuerySlopAndSlopDirectionValue_Deactivate);
            }
        }

        /// <summary>
        /// When the scene is a Globe and the grid's coordinate system is not
        /// EarthLongitudeLatitude, the scene point is projected forward into the grid's system with
        /// CoordSysTranslator.Forward. This lets it be tested against the grid bounds and passed to
        /// the slope and aspect routines. In any other case the point is returned as given.
        /// </summary>
        private Point2D GetRealityCoordinate(Point2D point2D)
        {
            Point2D returnPoint2D = point2D;
            DatasetGrid dt = GetCurrentDatasetGrid();
            PrjCoordSys currentPrjCoordSys = dt.PrjCoordSys;
            bool flagConvert = (formscene.SceneControl.Scene.Type == SceneType.Globe && currentPrjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude);

            if (flagConvert)
            {
                Point2Ds points = new Point2Ds(new Point2D[] { point2D });
                CoordSysTranslator.Forward(points, currentPrjCoordSys);
                Point2D tempPoint = points[0];
                // Builds a fresh Point2D from the converted X and Y taken out of the Point2Ds
                // collection.
                returnPoint2D = new Point2D(tempPoint.X, points[0].Y);
            }
            return returnPoint2D;
        }
        /// <summary>
        /// 显示数值
        /// </summary>
        void ShowGridInfo()
        {
            try
            {
                // Setting the flag here makes the tool read as Checked again even when the call
                // comes from a window switch and not from Run.
                m_checked = true;
                if (null != formscene)
                {
                    // When both a scene and a map answer, the panel is created for whichever
                    // branch runs first and only restarted by the other, because it already
                    // exists.
                    if (null == m_infoPanel)
                    {
                        m_infoPanel = new UserTipsControl(formscene.SceneControl);
                        m_infoPanel.IsHideWhenTipsOut = false;
                    }
                    m_infoPanel.StartToShow();
                }
                if (null != formMap)
                {
                    if (null == m_infoPanel)
                    {
                        m_infoPanel = new UserTipsControl(formMap.MapControl);
                        m_infoPanel.IsHideWhenTipsOut = false;
                    }
                    m_infoPanel.StartToShow();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 获取当前图层对应的栅格数据集
        /// </summary>
        /// <returns></returns>
        private DatasetGrid GetCurrentDatasetGrid()
        {
            // Returns the dataset of the first qualifying layer in layer order, or null when none
            // qualifies. If both a scene and a map are active, the map's result replaces the
            // scene's.
            DatasetGrid dataGrid = null;
            if (null != formscene)
            {
                foreach (Layer3D layer3D in formscene.SceneControl.Scene.Layers)
                {
                    if (IsLayer3DAvailable(layer3D))
                    {
                        dataGrid = (layer3D as Layer3DDataset).Dataset as DatasetGrid;
                        break;
                    }
                }
            }
            if (null != formMap)
            {
                foreach (Layer layer in formMap.MapControl.Map.Layers)
                {
                    if (IsLayerAvailable(layer))
                    {
                        dataGrid = layer.Dataset as DatasetGrid;
                        break;
                    }
                }
            }
            return dataGrid;
        }

        #endregion

        #region 重写Check和Enabled

        /// <summary>
        /// 判断按钮是否可用
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool enable = false;
            // The map branch overwrites enable, so with both a scene and a map the result reflects
            // only the map's layers.
            if (null != formscene)
            {
                // Each loop stops at the first qualifying layer, so one visible non-web grid layer
                // is enough to turn enable on.
                Layer3Ds layers = formscene.SceneControl.Scene.Layers;
                for (int i = 0; i < layers.Count; i++)
                {
                    enable = IsLayer3DAvailable(layers[i]);
                    if (enable)
                    {
                        break;
                    }
                }
            }
            if (null != formMap)
            {
                List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                for (int i = 0; i < layers.Count; i++)
                {
                    enable = IsLayerAvailable(layers[i]);
                    if (enable)
                    {
                        break;
                    }
                }
            }
            return enable;
        }

        /// <summary>
        /// 判断按钮选中情况
        /// </summary>
        /// <returns></returns>
        public override System.Windows.Forms.CheckState Check()
        {
            // The state comes purely from m_checked, which ShowGridInfo sets and CloseGridInfo
            // clears.
            System.Windows.Forms.CheckState checkState = System.Windows.Forms.CheckState.Unchecked;
            try
            {
                if (m_checked)
                {
                    checkState = System.Windows.Forms.CheckState.Checked;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return checkState;
        }

        #endregion

        #region 三维控件相关事件
        void SceneControl_MouseUp(object sender, MouseEventArgs e)
        {
            // A right button ends the query but keeps the markers. It then leaves the scene in
            // Edit tracking with the Pan action instead of restoring the saved action.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                //查询功能结束
                EndQuery(false);

                formscene.SceneControl.TrackMode = TrackMode3D.Edit;
                //场景鼠标状态更改为漫游。
                formscene.SceneControl.Action = SuperMap.UI.Action3D.Pan;

            }

            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (null != formscene)
                {
                    // Picks the point on the terrain surface under the cursor; this point is used
                    // for both the marker and its label.
                    Point3D mousePoint = formscene.SceneControl.Scene.PixelToGlobe(e.Location, PixelToGlobeMode.Terrain);
                    TimeSpan t = CurrentTime - m_mouseClickStart;
                    double result = t.TotalMilliseconds;
                    // Only a quick press-and-release counts as a click. For example, a press at
                    // 10.000 s and a release at 10.150 s give 150 ms and add a marker, while a 300
                    // ms drag to pan adds none.
                    if (result < 200)
                    {
                        GeoPoint3D tempPoint = new GeoPoint3D(mousePoint);
                        GeoStyle tempPointStyle = new GeoStyle();
                        tempPointStyle.LineColor = Color.Red;
                        tempPointStyle.MarkerSize = new Size2D(4, 4);
                        tempPoint.Style = tempPointStyle;

                        // Numbering starts at 1 and takes the first unused tag.
                        int nQueryPnt = GetQueryPntTag3D(formscene.SceneControl.Scene.TrackingLayer, 1);

                        TextPart3D textPart = new TextPart3D(nQueryPnt.ToString(), new Point3D(mousePoint.X, mousePoint.Y, mousePoint.Z));
                        GeoText3D pntText = new GeoText3D(textPart);
                        pntText.TextStyle.Alignment = TextAlignment.TopLeft;
                        pntText.TextStyle.FontHeight = 5;

                        // The point and its label are added as two objects under the same tag, so
                        // they share one number.
                        formscene.SceneControl.Scene.TrackingLayer.Add(tempPoint, g_tagViewPoint + nQueryPnt.ToString());
                        formscene.SceneControl.Scene.TrackingLayer.Add(pntText, g_tagViewPoint + nQueryPnt.ToString());
                        formscene.SceneControl.Scene.Refresh();

                        //打印输出内容
                        String strMessage = String.Empty;
                        strMessage = String.Format(SpatialAnalystResources.String_SlopAndAspectMessage, nQueryPnt);
                        // Appends the panel text as it stands, which holds the values from the
                        // last mouse move, padded on the right to at least ten characters.
                        strMessage = strMessage + "\n" + String.Format("{0,-10}\t", m_infoPanel.Text);
                        Application.ActiveApplication.Output.Output(strMessage);
                    }
                }
            }
        }

        /// <summary>
        /// Unhooking a form when it loses focus keeps inactive windows from reacting to the mouse.
        /// formMain_MdiChildActivate hooks the newly active window instead.
        /// </summary>
        void _CtrlActionQuerySlopAndSlopDirectionValue_Deactivate(object sender, EventArgs e)
        {
            try
            {
                if (sender is IFormMap)
                {
                    FormMapUnregisterEvent(sender as IFormMap);
                }
                if (sender is IFormScene)
                {
                    FormSceneUnregisterEvent(sender as IFormScene);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void SceneControl_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape ends the query and clears the tracking layers of all windows, then
                // switches the scene to Select3D.
                if (e.KeyCode == Keys.Escape)
                {
                    EndQuery(true);
                    //场景鼠标状态更改为选择。
                    formscene.SceneControl.Action = SuperMap.UI.Action3D.Select3D;
                    formscene.SceneControl.TrackMode = TrackMode3D.Edit;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void SceneControl_ActionChanged(object sender, Action3DChangedEventArgs e)
        {
            // Only FlyFreely, Select3D, Pan and PanSelect keep the query running. Any other action
            // ends it and leaves the markers in place.
            if (e.NewAction != SuperMap.UI.Action3D.FlyFreely &&
             e.NewAction != SuperMap.UI.Action3D.Select3D &&
             e.NewAction != SuperMap.UI.Action3D.Pan &&
             e.NewAction != Action3D.PanSelect)
            {
                EndQuery(false);
            }
        }

        void SceneControl_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    // Records the press time down to the millisecond; the mouse-up handler
                    // measures the click length against it.
                    m_mouseClickStart = new DateTime(CurrentTime.Year, CurrentTime.Month,
                CurrentTime.Day, CurrentTime.Hour, CurrentTime.Minute, CurrentTime.Second, CurrentTime.Millisecond);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion 

        #region 地图控件相关事件
        void MapControl_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    // Escape ends the query and clears all tracking layers. SelectFeature is
                    // restored only if it was the action before the query began.
                    EndQuery(true);
                    if (m_oldAction == SuperMap.UI.Action.SelectFeature)
                    {
                        formMap.MapControl.Action = m_oldAction;
                    }
                    formMap.MapControl.TrackMode = TrackMode.Edit;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        void MapControl_ActionChanged(object sender, ActionChangedEventArgs e)
        {
            // Pan, the select modes and the zoom modes keep the query running. Any other action
            // ends it and also clears every tracking layer.
            if (e.NewAction != SuperMap.UI.Action.Pan && e.NewAction != SuperMap.UI.Action.Select && e.NewAction != SuperMap.UI.Action.Select2 &&
                e.NewAction != SuperMap.UI.Action.ZoomIn && e.NewAction != SuperMap.UI.Action.ZoomOut && e.NewAction != SuperMap.UI.Action.PanSelect &&
                e.NewAction != SuperMap.UI.Action.PanSelect2)
            {
                EndQuery(true);
            }
        }

        void MapControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                EndQuery(false);

                // Same rule as for Escape: the saved action comes back only if it was
                // SelectFeature, and tracking returns to Edit.
                if (m_oldAction == SuperMap.UI.Action.SelectFeature)
                {
                    formMap.MapControl.Action = m_oldAction;
                }
                formMap.MapControl.TrackMode = TrackMode.Edit;
            }
            else if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (null != formMap)
                {
                    Point2D mousePoint = formMap.MapControl.Map.PixelToMap(e.Location);
                    TimeSpan t = CurrentTime - m_mouseClickStart;
                    double result = t.TotalMilliseconds;

                    // Clicks in ZoomIn or ZoomOut are excluded so that zooming adds no marker. The
                    // 200 ms limit separates clicks from drags.
                    if (formMap.MapControl.Action != SuperMap.UI.Action.ZoomIn
                        && formMap.MapControl.Action != SuperMap.UI.Action.ZoomOut &&
                        result < 200)
                    {
                        // The point and its number label are combined into one compound geometry,
                        // so each marker is a single tracking object under its tag.
                        GeoCompound geoCompound = new GeoCompound();

                        GeoPoint tempPoint = new GeoPoint(mousePoint);
                        GeoStyle tempPointStyle = new GeoStyle();
                        tempPointStyle.LineColor = Color.Red;
                        tempPointStyle.MarkerSize = new Size2D(4, 4);
                        tempPoint.Style = tempPointStyle;
                        geoCompound.AddPart(tempPoint);

                        int nQueryPnt = GetQueryPntTag(formMap.MapControl.Map.TrackingLayer, 1);

                        TextPart textPart = new TextPart(nQueryPnt.ToString(), mousePoint);
                        GeoText pntText = new GeoText(textPart);
                        pntText.TextStyle.Alignment = TextAlignment.TopLeft;
                        pntText.TextStyle.FontHeight = 5;
                        geoCompound.AddPart(pntText);

                        formMap.MapControl.Map.TrackingLayer.Add(geoCompound, g_tagViewPoint + nQueryPnt.ToString());
                        // Only the tracking layer is redrawn, not the whole map.
                        formMap.MapControl.Map.RefreshTrackingLayer();

                        //打印输出内容
                        String strMessage = String.Empty;
                        strMessage = String.Format(SpatialAnalystResources.String_SlopAndAspectMessage, nQueryPnt);
                        strMessage = strMessage + "\n" + String.Format("{0,-10}\t", m_infoPanel.Text);
                        Application.ActiveApplication.Output.Output(strMessage);
                    }
                }
            }
        }

        void MapControl_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    m_mouseClickStart = new DateTime(CurrentTime.Year, CurrentTime.Month,
                CurrentTime.Day, CurrentTime.Hour, CurrentTime.Minute, CurrentTime.Second, CurrentTime.Millisecond);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void MapControl_MouseMove(object sender, MouseEventArgs e)
        {
            // In these select and zoom actions, moving with the left or middle button held is a
            // drag, and the panel is not updated during it.
            if (formMap.MapControl.Action == SuperMap.UI.Action.Select || formMap.MapControl.Action == SuperMap.UI.Action.Select2 ||
            formMap.MapControl.Action == SuperMap.UI.Action.ZoomIn || formMap.MapControl.Action == SuperMap.UI.Action.ZoomOut ||
            formMap.MapControl.Action == SuperMap.UI.Action.PanSelect || formMap.MapControl.Action == SuperMap.UI.Action.PanSelect2)
            {
                if (MouseButtons.Left == Control.MouseButtons || MouseButtons.Middle == Control.MouseButtons)
                {
                    return;
                }
            }

            if (null != formMap)
            {
                Point2D mousePoint = formMap.MapControl.Map.PixelToMap(e.Location);
                StringBuilder sb = new StringBuilder();
                // With no qualifying grid the method returns early and the panel keeps its
                // previous text.
                DatasetGrid dataGrid = GetCurrentDatasetGrid();
                if (null == dataGrid)
                {
                    return;
                }
                sb.AppendFormat(SpatialAnalystResources.String_QueryGridValue_Datasource, dataGrid.Datasource.Alias + "\n");
                sb.AppendFormat(SpatialAnalystResources.String_QueryGridValue_Dataset, dataGrid.Name + "\n");
                sb.AppendFormat(string.Format(SpatialAnalystResources.String_RealspaceSpatialAnalyst_SlopInfo_X, mousePoint.X.ToString("F06") + "\n"));
                sb.AppendFormat(string.Format(SpatialAnalystResources.String_RealspaceSpatialAnalyst_SlopInfo_Y, mousePoint.Y.ToString("F06"))
                    + "\n");
                // Slope is computed in degrees and aspect at the map point; both are shown with
                // six decimals.
                sb.AppendFormat(string.Format(SpatialAnalystResources.String_RealspaceSpatialAnalyst_SlopInfo_Slop, CalculationTerrain.ComputePointSlope(dataGrid, mousePoint, SlopeType.Degree, 1).ToString("F06")) + "\n");
                sb.AppendFormat(string.Format(SpatialAnalystResources.String_RealspaceSpatialAnalyst_SlopInfo_Direction, CalculationTerrain.ComputePointAspect(dataGrid, mousePoint).ToString("F06")));
                m_infoPanel.Text = sb.ToString();
            }
        }
        #endregion

        #region 三维控件相关事件
        void SceneControl_MouseMove(object sender, MouseEventArgs e)
        {
            // The active form is read directly and not through formscene. This is the form whose
            // action decides the drag check.
            IFormScene scene = (Application.ActiveForm as IFormScene);
            // In Select3D or Pan, a move with the left or middle button held is treated as
            // navigation, and the panel is left unchanged.
            if (scene.SceneControl.Action == SuperMap.UI.Action3D.Select3D || scene.SceneControl.Action == SuperMap.UI.Action3D.Pan)
            {
                if (MouseButtons.Left == Control.MouseButtons || MouseButtons.Middle == Control.MouseButtons)
                {
                    return;
                }
            }

            if (null != formscene)
            {
                Point3D point3D = formscene.SceneControl.Scene.PixelToGlobe(e.Location, PixelToGlobeMode.Terrain);
                DatasetGrid dataGrid = GetCurrentDatasetGrid();
                if (null == dataGrid)
                {
                    return;
                }
                // The converted point is used for the bounds test and the terrain calculations,
                // while the panel shows the raw scene X, Y and Z.
                Point2D newPoint2D = GetRealityCoordinate(new Point2D(point3D.X, point3D.Y));
                // Outside the grid's bounds nothing is computed and the panel keeps its last text.
                if (dataGrid.Bounds.Contains(newPoint2D))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendFormat(SpatialAnalystResources.String_QueryGridValue_Datasource, dataGrid.Datasource.Alias + "\n");
                    sb.AppendFormat(SpatialAnalystResources.String_QueryGridValue_Dataset, dataGrid.Name + "\n");
                    sb.AppendFormat(string.Format(SpatialAnalystResources.String_RealspaceSpatialAnalyst_SlopInfo_X, point3D.X + "\n"));
                    sb.AppendFormat(string.Format(SpatialAnalystResources.String_RealspaceSpatialAnalyst_SlopInfo_Y, point3D.Y.ToString("F6"))
                        + "\n");
                    sb.AppendFormat(string.Format(SpatialAnalystResources.String_RealspaceSpatialAnalyst_SlopInfo_Z, point3D.Z.ToString("F6"))
                        + "\n");
                    sb.AppendFormat(string.Format(SpatialAnalystResources.String_RealspaceSpatialAnalyst_SlopInfo_Slop, CalculationTerrain.ComputePointSlope(dataGrid, newPoint2D, SlopeType.Degree, 1).ToString("F6")) + "\n");
                    sb.AppendFormat(string.Format(SpatialAnalystResources.String_RealspaceSpatialAnalyst_SlopInfo_Direction, CalculationTerrain.ComputePointAspect(dataGrid, newPoint2D).ToString("F6")));
                    m_infoPanel.Text = sb.ToString();
                }
            }
        }

        void SceneControl_Tracking(object sender, Tracking3DEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// 重写激活窗口是把功能区重置，避免重复添加事件
        /// 例如然点打开了多个EXCEL、WORD等，切换当前窗口时该方法会触发
        /// 从而造成操作的不一致性，所以需要这么做
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void formMain_MdiChildActivate(object sender, EventArgs e)
        {
            // On every window switch the panel is closed first, which also clears m_checked. If
            // the new front window is a scene or map with a usable grid, the panel is reopened and
            // that window's events are re-hooked, with unregistering first so handlers are never
            // attached twice. If the window has no usable grid, the tool stays off, but this
            // handler remains subscribed. Switching back to a window with a grid therefore turns
            // the query on again.
            CloseGridInfo();

            if (null != formscene && Enable())
            {
                ShowGridInfo();
                FormSceneUnregisterEvent(formscene);
                FormSceneRegisterEvent(formscene);
            }
            if (null != formMap && Enable())
            {
                ShowGridInfo();
                FormMapUnregisterEvent(formMap);
                FormMapRegisterEvent(formMap);
            }
        }
    }
}
