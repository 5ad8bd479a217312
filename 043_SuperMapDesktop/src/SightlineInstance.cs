/*
 * Runs one interactive line-of-sight analysis in a 3D scene and keeps three views of its points in
 * step: the Sightline analysis object, the m_targetPointsInfo dictionary from target coordinates
 * to names, and records in a shared in-memory point dataset tagged with instance name, point name,
 * point type and visibility. RegisterSceneControlEvents hooks the scene control's events. The
 * first tracked click places the view point, later clicks add target points, and MouseMove keeps
 * one extra preview target in the sightline until tracking ends. Selection in the analyst
 * container's tree drives ActivePoints and ActivePointType, which HighLight, LocateTo and Rename
 * read. Hidden targets stay in the dictionary and dataset but are taken out of the sightline, and
 * Dispose removes this instance's records and may delete the dataset and close its datasource.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using SuperMap.UI.Controls;
using System.Drawing;
using SuperMap.Data;
using SuperMap.Realspace;
using Geometry = SuperMap.Data.Geometry;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 视线分析实例对象
    /// </summary>
    internal class SightlineInstance : RealspaceAnalystInstance
    {
        /// <summary>
        /// Drawing-mode flags read by the Tracking and MouseMove handlers. At most one of the two
        /// is true: start mode places the view point, target mode adds target points, and both
        /// false means no drawing is in progress.
        /// </summary>
        private bool m_isDrawingStart;
        private bool m_isDrawingTarget;

        /// <summary>
        /// Normal display styles for view, target and barrier markers; each uses absolute altitude
        /// so the marker sits at the picked Z rather than being clamped to terrain.
        /// </summary>
        private GeoStyle3D m_startPointStyle;
        private GeoStyle3D m_targetPointStyle;
        private GeoStyle3D m_barrierPointStyle;

        /// <summary>
        /// Highlight styles swapped in by HighLightPoint3DFromDataset and swapped back to the
        /// normal styles by CancelHighLight; the hidden-target style is a fully transparent marker.
        /// </summary>
        private GeoStyle3D m_startPointSelectStyle;
        private GeoStyle3D m_targetPointSelectStyle;
        private GeoStyle3D m_unVisibleStyle;

        /// <summary>
        /// Scene action in force before registration; restored on unregistration, and only when the
        /// events were registered.
        /// </summary>
        private SuperMap.UI.Action3D m_preAction;
        /// <summary>
        /// Guards the action restore so that unregistering twice does not overwrite the scene
        /// action with a stale m_preAction.
        /// </summary>
        private bool m_isEventsRegistered = false;
        private UserTipsControl m_tipsAnalystInfo;

        private SceneControl m_sceneControl;

        bool m_isDisposed = false;

        SightlineAnalystControl m_sightlineAnalystControl;

        /// <summary>
        /// Display layer for the memory dataset; set only by CreateMemoryDataset, so it stays null
        /// for an instance that did not create the dataset.
        /// </summary>
        public SuperMap.Realspace.Layer3DDataset m_tempLayer;

        string m_viewPointName;

        SuperMap.Realspace.SpatialAnalyst.Sightline m_sightline;

        /// <summary>
        /// Keyed by coordinates, with the point name as value. It holds every target point, hidden
        /// ones included, while m_sightline holds only visible targets plus, during drawing, one
        /// trailing preview target, so the two counts differ whenever a target is hidden or a
        /// preview exists.
        /// </summary>
        Dictionary<SuperMap.Data.Point3D, string> m_targetPointsInfo;

        /// <summary>
        /// The Sightline object is built on the scene of the given control, and the panel argument
        /// is kept only when it is a SightlineAnalystControl; any other control leaves the field
        /// null.
        /// </summary>
        public SightlineInstance(SceneControl sceneControl, string name, System.Windows.Forms.UserControl paramControl )
            : base(name)
        {
            SceneControl = sceneControl;
            m_sightlineAnalystControl = paramControl as SightlineAnalystControl;
            m_sightline = new SuperMap.Realspace.SpatialAnalyst.Sightline(sceneControl.Scene);
            this.m_targetPointsInfo = new Dictionary<SuperMap.Data.Point3D, string>();

            // A new instance starts in view-point mode, so the first tracked click sets the viewer
            // position rather than adding a target.
            m_isDrawingStart = true;
            m_isDrawingTarget = false;

            // Computed from the base class Name, which base(name) has already set, so this must
            // run after the base constructor.
            m_viewPointName = GetDefaultViewPointName();

            m_startPointStyle = new SuperMap.Data.GeoStyle3D();
            // Marker images are resolved relative to the application base directory, one level up
            // into the resources folder.
            m_startPointStyle.MarkerFile = CommonToolkit.PathWrap.GetFullPathName(AppDomain.CurrentDomain.BaseDirectory + "../Resources/SpatialAnalyst/Icon/SpatialAnalyst/FromViewPoint3D.png");
            m_startPointStyle.LineWidth = 1;
            m_startPointStyle.MarkerScale = 1.4;
            m_startPointStyle.MarkerSize = 10;
            // Anchor (0.5, 0) pins the bottom centre of the view and target icons to the point,
            // while the barrier icon below uses (0, 0).
            m_startPointStyle.MarkerAnchorPoint = new Data.Point2D(0.5, 0);
            m_startPointStyle.AltitudeMode = AltitudeMode.Absolute;

            m_targetPointStyle = new SuperMap.Data.GeoStyle3D();
            m_targetPointStyle.MarkerFile = CommonToolkit.PathWrap.GetFullPathName(AppDomain.CurrentDomain.BaseDirectory + "../Resources/SpatialAnalyst/Icon/SpatialAnalyst/ToViewPoint3D.png");
            m_targetPointStyle.LineWidth = 1;
            m_targetPointStyle.MarkerScale = 1.4;
            m_targetPointStyle.MarkerSize = 10;
            m_targetPointStyle.MarkerAnchorPoint = new Data.Point2D(0.5, 0);
            m_targetPointStyle.AltitudeMode = AltitudeMode.Absolute;

            m_barrierPointStyle = new SuperMap.Data.GeoStyle3D();
            m_barrierPointStyle.MarkerFile = CommonToolkit.PathWrap.GetFullPathName(AppDomain.CurrentDomain.BaseDirectory + "../Resources/SpatialAnalyst/Icon/SpatialAnalyst/BarrierPoint3D.png");
            m_barrierPointStyle.LineWidth = 1;
            m_barrierPointStyle.MarkerScale = 1;
            m_barrierPointStyle.MarkerSize = 10;
            m_barrierPointStyle.MarkerAnchorPoint = new Data.Point2D(0, 0);
            m_barrierPointStyle.AltitudeMode = AltitudeMode.Absolute;

            m_startPointSelectStyle = new SuperMap.Data.GeoStyle3D();
            m_startPointSelectStyle.MarkerFile = CommonToolkit.PathWrap.GetFullPathName(AppDomain.CurrentDomain.BaseDirectory + "../Resources/SpatialAnalyst/Icon/SpatialAnalyst/SelectFromViewPoint3D.png");
            m_startPointSelectStyle.LineWidth = 1;
            m_startPointSelectStyle.MarkerScale = 1.4;
            m_startPointSelectStyle.MarkerSize = 10;
            m_startPointSelectStyle.MarkerAnchorPoint = new Data.Point2D(0.5, 0);
            m_startPointSelectStyle.AltitudeMode = AltitudeMode.Absolute;

            m_targetPointSelectStyle = new SuperMap.Data.GeoStyle3D();
            m_targetPointSelectStyle.MarkerFile = CommonToolkit.PathWrap.GetFullPathName(AppDomain.CurrentDomain.BaseDirectory + "../Resources/SpatialAnalyst/Icon/SpatialAnalyst/SelectToViewPoint3D.png");
            m_targetPointSelectStyle.LineWidth = 1;
            m_targetPointSelectStyle.MarkerScale = 1.4;
            m_targetPointSelectStyle.MarkerSize = 10;
            m_targetPointSelectStyle.MarkerAnchorPoint = new Data.Point2D(0.5, 0);
            m_targetPointSelectStyle.AltitudeMode = AltitudeMode.Absolute;

            // Hidden targets keep their record but get this style: marker symbol 0, size 1 and a
            // colour whose alpha is 0, so nothing visible is drawn.
            m_unVisibleStyle = new GeoStyle3D();
            m_unVisibleStyle.MarkerSymbolID = 0;
            m_unVisibleStyle.MarkerSize = 1;
            m_unVisibleStyle.MarkerColor = Color.FromArgb(0, 255, 255, 255);
        }

        #region public property

        /// <summary>
        /// 场景控件
        /// </summary>
        public override SceneControl SceneControl
        {
            get
            {
                return m_sceneControl;
            }
            set
            {
                m_sceneControl = value;
            }
        }

        public override RealspaceSpatialAnalystType AnalystType
        {
            get
            {
                return RealspaceSpatialAnalystType.SightLine;
            }
        }

        public override bool IsDisposed
        {
            get
            {
                return this.m_isDisposed;
            }
        }

        public SightlineAnalystControl SightlineAnalystControl
        {
            set
            {
                m_sightlineAnalystControl = value;
            }
            get
            {
                return m_sightlineAnalystControl;
            }
        }

        public GeoStyle3D StartPointStyle
        {
            get
            {
                return this.m_startPointStyle;
            }
        }

        public GeoStyle3D TargetPointStyle
        {
            get
            {
                return this.m_targetPointStyle;
            }
        }

        public GeoStyle3D StartPointSelectStyle
        {
            get
            {
                return this.m_startPointSelectStyle;
            }
        }

        public GeoStyle3D TargetPointSelectStyle
        {
            get
            {
                return this.m_targetPointSelectStyle;
            }
        }

        public GeoStyle3D UnVisibleStyle
        {
            get
            {
                return this.m_unVisibleStyle;
            }
        }

        /// <summary>
        /// 观察点对象名
        /// </summary>
        public string ViewPointName
        {
            get
            {
                return this.m_viewPointName;
            }
            set
            {
                this.m_viewPointName = value;
            }
        }

        /// <summary>
        /// 视线分析对象
        /// </summary>
        public SuperMap.Realspace.SpatialAnalyst.Sightline Sightline
        {
            get
            {
                return this.m_sightline;
            }
            set
            {
                this.m_sightline = value;
            }
        }

        /// <summary>
        /// 得到当前选中的点集(用于定位显示)
        /// </summary>
        public List<Data.Point3D> ActivePoints
        {
            // Builds the point list from the container's tree selection each time it is read, so
            // its result changes with the user's selection.
            get
            {
                RealspaceSpatialAnalystControlsContainer container = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
                List<TreeNode> selectedTreeNodes = container.GetSelectedNoes();

                List<Data.Point3D> points = new List<Data.Point3D>();
                // With no selection, or a selection belonging to another instance or another
                // analysis type, the result is an empty list.
                if (selectedTreeNodes != null && selectedTreeNodes.Count > 0)
                {
                    // Only the first selected node is checked for type and owner; when it is a
                    // target node of this instance, every selected node's text is taken as a
                    // target name and resolved through GetTargetPoint.
                    if (selectedTreeNodes[0] is TargetPointTreeNode && ((selectedTreeNodes[0].Parent) as AnalystInstanceTreeNode).AnalystInstance.Equals(this))
                    {
                        foreach (TreeNode targetPointNode in selectedTreeNodes)
                        {
                            points.Add(GetTargetPoint(targetPointNode.Text));
                        }
                    }
                    else if (selectedTreeNodes[0] is AnalystInstanceTreeNode && (selectedTreeNodes[0] as AnalystInstanceTreeNode).AnalystInstance.AnalystType == RealspaceSpatialAnalystType.SightLine)
                    {
                        // An instance-node selection yields just this instance's viewer position,
                        // and only when this instance is among the selected nodes.
                        foreach (TreeNode instanceNode in selectedTreeNodes)
                        {
                            if ((instanceNode as AnalystInstanceTreeNode).AnalystInstance.Equals(this))
                            {
                                points.Add(m_sightline.ViewerPosition);
                                break;
                            }
                        }
                    }
                }

                return points;
            }
        }

        /// <summary>
        /// 得到当前选中点的类型
        /// </summary>
        public SightlinePointType ActivePointType
        {
            // Uses the same tree-selection tests as ActivePoints and returns Null, TargetPoint or
            // ViewPoint, so callers can pair the two results.
            get
            {
                SightlinePointType pointType = SightlinePointType.Null;
                RealspaceSpatialAnalystControlsContainer container = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
                List<TreeNode> selectedTreeNodes = container.GetSelectedNoes();

                new List<Data.Point3D>();
                if (selectedTreeNodes != null && selectedTreeNodes.Count > 0)
                {
                    if (selectedTreeNodes[0] is TargetPointTreeNode && ((selectedTreeNodes[0].Parent) as AnalystInstanceTreeNode).AnalystInstance.Equals(this))
                    {
                        pointType = SightlinePointType.TargetPoint;
                    }
                    else if (selectedTreeNodes[0] is AnalystInstanceTreeNode && (selectedTreeNodes[0] as AnalystInstanceTreeNode).AnalystInstance.AnalystType == RealspaceSpatialAnalystType.SightLine)
                    {
                        foreach (TreeNode instanceNode in selectedTreeNodes)
                        {
                            if ((instanceNode as AnalystInstanceTreeNode).AnalystInstance.Equals(this))
                            {
                                pointType = SightlinePointType.ViewPoint;
                            }
                        }
                    }
                }

                return pointType;
            }
        }

        /// <summary>
        /// 获取目标点分析对象
        /// </summary>
        public Dictionary<SuperMap.Data.Point3D, string> TargetPointsInfo
        {
            get
            {
                return this.m_targetPointsInfo;
            }
        } 

        #endregion

        #region 操作事件

        /// <summary>
        /// Empty handler; it is added and removed together with the others in
        /// RegisterSceneControlEvents.
        /// </summary>
        void m_sceneControl_MouseUp(object sender, MouseEventArgs e)
        {
        }

        void m_sceneControl_ActionChanged(object sender, Action3DChangedEventArgs e)
        {
        }

        void m_sceneControl_MouseDown(object sender, MouseEventArgs e)
        {
        }


        /// <summary>
        /// Runs when tracking ends: it drops any preview target, leaves both drawing modes and
        /// unhooks the scene events, so further clicks add nothing until AddViewPoint or
        /// AddTargetPoint is called again.
        /// </summary>
        void m_sceneControl_Tracked(object sender, Tracked3DEventArgs e)
        {
            try
            {
                // Example: two named targets and three sightline targets means a preview sits at
                // index 2, so RemoveTargetPoint(2) deletes it and Build redraws without it.
                int count = m_targetPointsInfo.Count;
                int originCount = m_sightline.GetTargetPointCount();

                if (originCount - count == 1)
                {
                    m_sightline.RemoveTargetPoint(count);
                    m_sightline.Build();
                }

                m_isDrawingStart = false;
                m_isDrawingTarget = false;
                // Unregistering also restores the scene action saved at registration; the
                // container's CancelCheckedState then clears its checked state.
                this.RegisterSceneControlEvents(false);
                RealspaceSpatialAnalystControlsContainer container = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
                container.CancelCheckedState();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Fires once for each tracked click with a point geometry; the click is routed by the
        /// drawing-mode flags to the view-point path or the target path.
        /// </summary>
        void m_sceneControl_Tracking(object sender, Tracking3DEventArgs e)
        {
            try
            {
                RealspaceSpatialAnalystControlsContainer container = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
                // The geometry is cast to GeoPoint3D; a non-point geometry makes the cast null,
                // and the resulting exception is caught and logged below.
                Data.Point3D point3D = (e.Geometry as GeoPoint3D).Position;

                // First click: sets the viewer, stores the view-point record, switches to target
                // mode and registers this instance in the container's tree and instance list, so
                // the instance only appears there once its view point exists.
                if (m_isDrawingStart)
                {
                    m_sightline.ViewerPosition = point3D;

                    //添加几何对象
                    GeoPoint3D geoPoint = new GeoPoint3D(point3D);
                    geoPoint.Style3D = m_startPointStyle;
                    this.AddPoint3DToDataset(geoPoint, ViewPointName, SightlinePointType.ViewPoint, true);

                    m_isDrawingStart = false;
                    m_isDrawingTarget = true;
                    m_tipsAnalystInfo.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Tips_DrawTargetPoint;
                    container.AddAnalystInstanceNodeToTree(RealspaceSpatialAnalystType.SightLine, this);
                    container.CurrentAnalystInstances.Add(this);
                }
                else if (m_isDrawingTarget)
                {
                    // An empty argument makes GetAvaliableTargetPointName use the default target
                    // name with the first free numeric suffix.
                    string name = GetAvaliableTargetPointName("");
                    // The dictionary is keyed by coordinates. Clicking an already used position
                    // makes Add throw ArgumentException. That is caught below and logged, and the
                    // point gets no record, tree node or sightline target.
                    m_targetPointsInfo.Add(point3D, name);
                    // Appending here makes the sightline one entry longer than the dictionary
                    // again, so the next MouseMove moves the entry at index Count (this last one)
                    // instead of appending a new preview.
                    m_sightline.AddTargetPoint(point3D);

                    //添加几何对象
                    GeoPoint3D geoPoint = new GeoPoint3D(point3D);
                    geoPoint.Style3D = m_targetPointStyle;

                    // The name is read back from the dictionary, so the record's PointName matches
                    // the name shown in the tree node added next.
                    this.AddPoint3DToDataset(geoPoint, this.m_targetPointsInfo[point3D], SightlinePointType.TargetPoint, true);

                    container.AddSightlineTargetNodeToTree(this, name, point3D, true);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// In target mode, makes the cursor position a live preview target so the sight line
        /// follows the mouse before the user clicks.
        /// </summary>
        void m_sceneControl_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.m_isDrawingTarget)
                {
                    // Picks against both terrain and models, so the preview can end on a building
                    // as well as on the ground.
                    Data.Point3D pixelPoint3D = m_sceneControl.Scene.PixelToGlobe(e.Location, PixelToGlobeMode.TerrainAndModel);

                    // Counts compare named targets with sightline targets. Equal means no preview
                    // yet, so one is appended; one more in the sightline means the preview exists
                    // at index count and is moved. Hidden targets stay in the dictionary only, so
                    // with any hidden target the dictionary count is the larger, neither branch
                    // runs and only Build is called.
                    int count = m_targetPointsInfo.Count;
                    int curCount = m_sightline.GetTargetPointCount();

                    if (count == curCount)
                    {
                        m_sightline.AddTargetPoint(pixelPoint3D);
                    }
                    else if (curCount - count == 1)
                    {
                        m_sightline.SetTargetPoint(count, pixelPoint3D);
                    }

                    // Build recomputes the sight lines after every mouse move in target mode, even
                    // when no branch above changed a point.
                    m_sightline.Build();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        } 

        #endregion

        #region private method

        /// <summary>
        /// 转义查询条件中的字符串值
        /// </summary>
        /// <param name="value">字符串值</param>
        private static string EscapeFilterValue(string value)
        {
            // Doubles single quotes so a value is kept inside the quoted literal of an attribute
            // filter, for example a'b becomes a''b; null stays null and is concatenated as an
            // empty string by the callers.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 将几何对象添加到数据集中
        /// </summary>
        /// <param name="geoPoint">Geo几何对象</param>
        /// <param name="tag">标签字段</param>
        private void AddPoint3DToDataset(GeoPoint3D geoPoint, string tag, SightlinePointType type, bool isVisible)
        {
            // Appends one record for a point with its attribute fields, then refreshes the layer
            // that shows the memory dataset; nothing happens when the instance has no dataset.
            try
            {
                if (this.MemoryDataset != null)
                {
                    // The true argument requests a recordset without existing records; only AddNew
                    // is done on it.
                    Recordset recordset = base.MemoryDataset.GetRecordset(true, CursorType.Dynamic);
                    recordset.Edit();

                    Dictionary<string, object> dicValues = new Dictionary<string, object>();
                    // These field names must match those created in CreateMemoryDataset, and every
                    // query in this class filters on them; Instance separates this instance's
                    // points from those of other instances sharing the dataset.
                    dicValues.Add(@"Instance", this.Name);
                    dicValues.Add(@"PointName", tag);
                    dicValues.Add("PointType", (int)type);
                    dicValues.Add("IsVisible", isVisible);

                    recordset.AddNew(geoPoint, dicValues);
                    recordset.Update();
                    CommonToolkit.ReleaseRecordset(ref recordset);

                    // Bounds are recomputed after each insert so the dataset extent covers the new
                    // point.
                    base.MemoryDataset.ComputeBounds();

                    // The display layer is found by scanning scene layers for the one bound to
                    // MemoryDataset, which also works when m_tempLayer was never set on this
                    // instance; only the first match is updated.
                    foreach (SuperMap.Realspace.Layer3D layer in this.m_sceneControl.Scene.Layers)
                    {
                        if (layer is SuperMap.Realspace.Layer3DDataset && (layer as SuperMap.Realspace.Layer3DDataset).Dataset == MemoryDataset)
                        {
                            layer.UpdateData();
                            m_sceneControl.Scene.Refresh();
                            break;
                        }
                    }
                }
            }
            catch (System.ObjectDisposedException)
            {
                // A disposed dataset or scene ends the call quietly without logging.
                return;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更改要素的位置, 需要判空 
        /// </summary>
        /// <param name="preLocation">原要素位置</param>
        /// <param name="newLocation">新要素位置</param>
        /// <param name="name">要素名称</param>
        /// <param name="type">要素类型</param>
        private void SetPoint3DLocationToDataset(Data.Point3D preLocation, Data.Point3D newLocation, string name, SightlinePointType type)
        {
            // Moves the dataset record of one named point of this instance; among records with
            // that name and type, the first whose geometry equals preLocation is the one changed.
            try
            {
                QueryParameter parameter = new QueryParameter();
                // The filter narrows to this instance, the given name and the point type; the
                // coordinate comparison in the loop then picks the exact record.
                parameter.AttributeFilter = "Instance ='" + EscapeFilterValue(this.Name) + "' and PointName ='" + EscapeFilterValue(name) + "' and PointType =" + (int)type;
                parameter.HasGeometry = true;
                parameter.CursorType = CursorType.Dynamic;

                Recordset recordset = this.MemoryDataset.Query(parameter);

                if (recordset != null && recordset.RecordCount > 0)
                {
                    recordset.MoveFirst();
                    while (!recordset.IsEOF)
                    {
                        Geometry geo = recordset.GetGeometry();

                        if ((geo as GeoPoint3D).InnerPoint3D.Equals(preLocation))
                        {
                            recordset.Edit();
                            (geo as GeoPoint3D).X = newLocation.X;
                            (geo as GeoPoint3D).Y = newLocation.Y;
                            (geo as GeoPoint3D).Z = newLocation.Z;
                            recordset.SetGeometry(geo);
                            recordset.Update();

                            break;
                        }
                        recordset.MoveNext();
                    }
                    CommonToolkit.ReleaseRecordset(ref recordset);  //用完记录集后马上释放资源

                    //更新图层显示
                    this.m_tempLayer.UpdateData();
                    // The layer refresh and scene refresh run whenever the query returned records,
                    // even when no coordinate matched.
                    m_sceneControl.Scene.Refresh();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 取消点的高亮显示，需判空
        /// </summary>
        /// <param name="point3D">点对象</param>
        /// <param name="name">点对象名称</param>
        /// <param name="pointType">点类型</param>
        private void CancelHighLightPoint3DFromDataset(Data.Point3D point3D, string name, SightlinePointType pointType)
        {
            // Restores the normal style of one visible point record of this instance; a hidden
            // record keeps its transparent style because the IsVisible test skips it.
            try
            {
                QueryParameter parameter = new QueryParameter();
                parameter.AttributeFilter = "Instance ='" + EscapeFilterValue(this.Name) + "' and PointName ='" + EscapeFilterValue(name) + "' and PointType =" + (int)pointType;
                parameter.HasGeometry = true;
                parameter.CursorType = CursorType.Dynamic;

                Recordset recordset = this.MemoryDataset.Query(parameter);

                if (recordset != null && recordset.RecordCount > 0)
                {
                    recordset.MoveFirst();
                    while (!recordset.IsEOF)
                    {
                        Geometry geo = recordset.GetGeometry();

                        if (geo.InnerPoint.Equals(point3D))
                        {

                            // The loop stops only after a visible match has been restyled; a
                            // hidden record at the same position lets the scan continue.
                            bool isVisible = recordset.GetBoolean("IsVisible");
                            if (isVisible)
                            {
                                recordset.Edit();
                                (geo as GeoPoint3D).Style3D = pointType == SightlinePointType.TargetPoint ? this.m_targetPointStyle : this.m_startPointStyle;

                                recordset.SetGeometry(geo);
                                recordset.Update();

                                break;
                            }
                        }
                        recordset.MoveNext();
                    }
                    CommonToolkit.ReleaseRecordset(ref recordset);  //用完记录集后马上释放资源

                    //更新图层显示
                    this.m_tempLayer.UpdateData();
                    m_sceneControl.Scene.Refresh();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 高亮显示点要素，需判空
        /// </summary>
        /// <param name="point3D">点对象</param>
        /// <param name="name">点对象名称</param>
        /// <param name="pointType">点类型</param>
        private void HighLightPoint3DFromDataset(Data.Point3D point3D, string name, SightlinePointType pointType)
        {
            // Switches one point of this instance to its highlight style and also highlights
            // points at the same coordinates that belong to other instances in the shared dataset.
            try
            {
                QueryParameter parameter = new QueryParameter();
                parameter.AttributeFilter = "Instance ='" + EscapeFilterValue(this.Name) + "' and PointName ='" + EscapeFilterValue(name) + "' and PointType =" + (int)pointType;
                parameter.HasGeometry = true;
                parameter.CursorType = CursorType.Dynamic;

                Recordset recordset = this.MemoryDataset.Query(parameter);

                string instanceName = string.Empty;
                // Defaults used when no record matches: visibility stays true and the instance
                // name stays empty, so the cross-instance pass below then applies to every record
                // at that position.
                bool isVisible = true;
                if (recordset != null && recordset.RecordCount > 0)
                {
                    recordset.MoveFirst();
                    Geometry geo;
                    while (!recordset.IsEOF)
                    {
                        geo = recordset.GetGeometry();

                        if ((geo as GeoPoint3D).InnerPoint3D.Equals(point3D))
                        {
                            // Visibility and owning instance of the matched record control both
                            // the restyle here and the cross-instance pass.
                            isVisible = recordset.GetBoolean("IsVisible");
                            instanceName = recordset.GetString("Instance");
                            // A hidden record is left transparent and, with isVisible false, the
                            // cross-instance pass is skipped too.
                            if (!isVisible)
                            {
                                break;
                            }

                            recordset.Edit();
                            (geo as GeoPoint3D).Style3D = pointType == SightlinePointType.TargetPoint ? this.m_targetPointSelectStyle : this.m_startPointSelectStyle;
                            recordset.SetGeometry(geo);
                            recordset.Update();
                            break;
                        }
                        recordset.MoveNext();
                    }
                    CommonToolkit.ReleaseRecordset(ref recordset);  //用完记录集后马上释放资源

                    //将其他实例中相同位置的点也高亮显示
                    Recordset canceledRecordset = this.MemoryDataset.GetRecordset(false, CursorType.Dynamic);
                    // The false argument opens every record in the dataset, across all instances;
                    // changes go through a batch that is committed once after the loop.
                    if (canceledRecordset != null && canceledRecordset.RecordCount > 0)
                    {
                        if (isVisible)
                        {
                            canceledRecordset.MoveFirst();
                            canceledRecordset.Batch.Begin();

                            while (!canceledRecordset.IsEOF)
                            {
                                Geometry canceledGeometry = canceledRecordset.GetGeometry();
                                string canceledInstanceName = canceledRecordset.GetString("Instance");

                                // Restyles records at the same coordinates that are not yet in the
                                // target highlight style and belong to a different instance than
                                // the matched record; the style chosen follows the point type of
                                // the call, not of the record found.
                                if ((canceledGeometry as GeoPoint3D).InnerPoint3D.Equals(point3D) &&
                                    !((canceledGeometry as GeoPoint3D).Style3D).Equals(this.TargetPointSelectStyle) &&
                                    !canceledInstanceName.Equals(instanceName))
                                {
                                    (canceledGeometry as GeoPoint3D).Style3D = pointType == SightlinePointType.TargetPoint ? this.TargetPointSelectStyle : this.StartPointSelectStyle;
                                    canceledRecordset.SetGeometry(canceledGeometry);
                                }

                                canceledRecordset.MoveNext();
                            }
                            canceledRecordset.Batch.Update();
                            CommonToolkit.ReleaseRecordset(ref canceledRecordset);
                        }                        
                    }

                    //更新图层显示,explorer中有可能图层已经被删除了，所以需要判断
                    if (this.m_tempLayer.IsDisposed == false)
                    {
                        // The layer may already have been removed from the scene, so it is
                        // refreshed only while still alive.
                        this.m_tempLayer.UpdateData();
                        m_sceneControl.Scene.Refresh();
                    }
                }
            }
            catch (System.ObjectDisposedException)
            {
                return;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 显示目标点，需判空
        /// </summary>
        /// <param name="point3D">点坐标</param>
        /// <param name="name">点对象名</param>
        private void ShowTargetPoint3DFromDataset(Data.Point3D point3D, string name)
        {
            // Marks one target record of this instance visible again with the normal target style,
            // then re-applies highlighting from the current tree selection.
            try
            {
                QueryParameter parameter = new QueryParameter();
                parameter.AttributeFilter = "Instance ='" + EscapeFilterValue(Name) + "' and PointName ='" + EscapeFilterValue(name) + "' and PointType =" + (int)SightlinePointType.TargetPoint;
                parameter.HasGeometry = true;
                parameter.CursorType = CursorType.Dynamic;

                Recordset recordset = this.MemoryDataset.Query(parameter);

                if (recordset != null && recordset.RecordCount > 0)
                {
                    recordset.MoveFirst();
                    while (!recordset.IsEOF)
                    {
                        Geometry geo = recordset.GetGeometry();

                        if ((geo as GeoPoint3D).InnerPoint3D.Equals(point3D))
                        {
                            recordset.Edit();
                            // IsVisible must be set together with the style, since CancelHighLight
                            // and HighLight choose styles from this field.
                            recordset.SetFieldValue("IsVisible", true);
                            (geo as GeoPoint3D).Style3D = this.m_targetPointStyle;

                            recordset.SetGeometry(geo);
                            recordset.Update();

                            break;
                        }
                        recordset.MoveNext();
                    }
                    CommonToolkit.ReleaseRecordset(ref recordset);  //用完记录集后马上释放资源

                    //更新图层显示
                    this.m_tempLayer.UpdateData();
                    m_sceneControl.Scene.Refresh();
                }

                // HighLight runs even when no record matched, because it works from the tree
                // selection rather than from this point.
                this.HighLight();
            }
            catch (System.ObjectDisposedException)
            {
                return;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 不显示目标点，需判空
        /// </summary>
        /// <param name="point3D">点坐标</param>
        /// <param name="name">点对象名</param>
        private void HideTargetPoint3DFromDataset(Data.Point3D point3D, string name)
        {
            // Marks one target record hidden: IsVisible becomes false and the transparent style is
            // applied, then all highlights are reset.
            try
            {
                QueryParameter parameter = new QueryParameter();
                parameter.AttributeFilter = "Instance ='" + EscapeFilterValue(Name) + "' and PointName ='" + EscapeFilterValue(name) + "' and PointType =" + (int)SightlinePointType.TargetPoint;
                parameter.HasGeometry = true;
                parameter.CursorType = CursorType.Dynamic;

                Recordset recordset = this.MemoryDataset.Query(parameter);

                if (recordset != null && recordset.RecordCount > 0)
                {
                    recordset.MoveFirst();
                    while (!recordset.IsEOF)
                    {
                        Geometry geo = recordset.GetGeometry();

                        if ((geo as GeoPoint3D).InnerPoint3D.Equals(point3D))
                        {
                            recordset.Edit();
                            recordset.SetFieldValue("IsVisible", false);
                            (geo as GeoPoint3D).Style3D = this.m_unVisibleStyle;

                            recordset.SetGeometry(geo);
                            recordset.Update();

                            break;
                        }
                        recordset.MoveNext();
                    }
                    CommonToolkit.ReleaseRecordset(ref recordset);  //用完记录集后马上释放资源

                    //更新图层显示
                    this.m_tempLayer.UpdateData();
                    m_sceneControl.Scene.Refresh();

                    // CancelHighLight restyles every record from its IsVisible field, so this
                    // hidden record keeps the transparent style.
                    this.CancelHighLight();
                }
            }
            catch (System.ObjectDisposedException)
            {
                return;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 删除整个实例的数据集点要素及点要素所对应的图层，需判空
        /// </summary>
        /// <param name="instanceName">实例分析对象名</param>
        private void RemoveInstanceFromDataset(string instanceName)
        {
            // Deletes every record whose Instance field equals instanceName, then refreshes the
            // layer if it is still alive; records of other instances stay.
            try
            {
                QueryParameter parameter = new QueryParameter();
                // Only the instance name is filtered, so view point and targets alike are removed.
                parameter.AttributeFilter = "Instance ='" + EscapeFilterValue(instanceName) + "'";
                parameter.CursorType = CursorType.Dynamic;
                parameter.HasGeometry = true;

                Recordset recordset = this.MemoryDataset.Query(parameter);

                recordset.MoveFirst();
                recordset.Edit();
                // DeleteAll between Edit and Update removes all queried records in one step.
                recordset.DeleteAll();
                recordset.Update();
                CommonToolkit.ReleaseRecordset(ref recordset);

                //更新图层显示
                if (this.m_tempLayer != null && m_tempLayer.IsDisposed == false) //explorer中有可能图层已经被删除了，所以需要判断
                {
                    this.m_tempLayer.UpdateData();
                    m_sceneControl.Scene.Refresh();
                }
            }
            catch (System.ObjectDisposedException)
            {
                return;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// 删除某一个目标点对应的数据集点要素，需判空
        /// </summary>
        /// <param name="point3D">点坐标</param>
        /// <param name="name">点对象名</param>
        private void RemoveTargetPointFormDataset(Data.Point3D point3D, string name)
        {
            // Deletes the first record of this instance with the given target name and
            // coordinates; the layer data is updated but the scene itself is not refreshed here.
            try
            {
                QueryParameter parameter = new QueryParameter();
                parameter.AttributeFilter = "Instance ='" + EscapeFilterValue(Name) + "' and PointName ='" + EscapeFilterValue(name) + "' and PointType =" + (int)SightlinePointType.TargetPoint;
                parameter.HasGeometry = true;
                parameter.CursorType = CursorType.Dynamic;

                Recordset recordset = this.MemoryDataset.Query(parameter);

                if (recordset != null && recordset.RecordCount > 0)
                {
                    recordset.MoveFirst();
                    while (!recordset.IsEOF)
                    {
                        Geometry geo = recordset.GetGeometry();

                        // The name and coordinates must both match, so a record whose name changed
                        // without the dataset being renamed is not found.
                        if ((geo as GeoPoint3D).InnerPoint3D.Equals(point3D))
                        {
                            //删除
                            recordset.Edit();
                            recordset.Delete();
                            recordset.Update();
                            break;
                        }
                        recordset.MoveNext();
                    }
                    CommonToolkit.ReleaseRecordset(ref recordset);  //用完记录集后马上释放资源

                    if (this.m_tempLayer != null && m_tempLayer.IsDisposed == false) //explorer中有可能图层已经被删除了，所以需要判断
                    {
                        this.m_tempLayer.UpdateData();
                    }
                }
            }
            catch (System.ObjectDisposedException)
            {
                return;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更改数据集中标识点的名称，需判空
        /// </summary>
        /// <param name="point3D">点坐标</param>
        /// <param name="pointType">点类型</param>
        /// <param name="preName">标识点原名</param>
        /// <param name="newName">标识点新名称</param>
        private void RenamePointDataset(Data.Point3D point3D, SightlinePointType pointType, string preName, string newName)
        {
            // Rewrites the PointName field of the matching record; geometry and style stay as they
            // are and the layer is not updated here.
            try
            {
                QueryParameter parameter = new QueryParameter();
                parameter.AttributeFilter = "Instance ='" + EscapeFilterValue(Name) + "' and PointName ='" + EscapeFilterValue(preName) + "' and PointType =" + (int)pointType;
                parameter.HasGeometry = true;
                parameter.CursorType = CursorType.Dynamic;

                Recordset recordset = this.MemoryDataset.Query(parameter);

                if (recordset != null && recordset.RecordCount > 0)
                {
                    recordset.MoveFirst();
                    while (!recordset.IsEOF)
                    {
                        Geometry geo = recordset.GetGeometry();

                        if ((geo as GeoPoint3D).InnerPoint3D.Equals(point3D))
                        {
                            //更新名称 
                            recordset.Edit();
                            // Only the attribute changes; the coordinates remain the key that
                            // later queries use to find this record.
                            recordset.SetFieldValue("PointName", newName);
                            recordset.Update();
                            break;
                        }
                        recordset.MoveNext();
                    }
                    CommonToolkit.ReleaseRecordset(ref recordset);  //用完记录集后马上释放资源
                }
            }
            catch (System.ObjectDisposedException)
            {
                return;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Derives the view-point name from the instance name. Example: a Name of "Sightline_3"
        /// splits into two parts and gives the default view-point name plus "_3"; a name with no
        /// underscore or with two or more underscores keeps the plain default.
        /// </summary>
        private string GetDefaultViewPointName()
        {
            string defaultName = SpatialAnalystResources.String_RealspaceSpatialAnalyst_ViewPointInstanceName;

            try
            {
                string[] strs = this.Name.Split('_');
                if (strs != null && strs.Length == 2)
                {
                    defaultName = defaultName + "_" + strs[1];
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return defaultName;
        }

        #endregion

        #region public method

        /// <summary>
        /// 创建内存数据集，添加临时图层
        /// </summary>
        /// <param name="datasource"></param>
        /// <param name="name"></param>
        /// <param name="datasetType"></param>
        /// <returns></returns>
        public override DatasetVector CreateMemoryDataset(SuperMap.Data.Datasource datasource, string name, DatasetType datasetType)
        {
            // Returns null when the active form is not a scene form or when creation throws; on
            // success the dataset has four attribute fields and a new display layer held in
            // m_tempLayer.
            DatasetVector dataset = null;

            try
            {
                //添加图层显示
                IFormScene layerManager = Application.ActiveForm as IFormScene;

                if (layerManager != null)
                {
                    // A free name is requested so an existing dataset with the same name in the
                    // datasource is not overwritten.
                    string name2 = datasource.Datasets.GetAvailableDatasetName(name);
                    DatasetVectorInfo info = new DatasetVectorInfo(name2, datasetType);

                    dataset = datasource.Datasets.Create(info);
                    // Instance, PointName, PointType and IsVisible are the fields every query and
                    // insert in this class relies on.
                    dataset.FieldInfos.Add(new FieldInfo("Instance", FieldType.Text));
                    dataset.FieldInfos.Add(new FieldInfo("PointName", FieldType.Text));
                    dataset.FieldInfos.Add(new FieldInfo("PointType", FieldType.Int32));
                    dataset.FieldInfos.Add(new FieldInfo("IsVisible", FieldType.Boolean));

                    if (dataset != null)
                    {
                        // Globe scenes get geographic longitude/latitude coordinates, which
                        // LocateTo relies on when it copies X and Y into the camera's longitude
                        // and latitude; other scene types get a non-earth system.
                        if (layerManager.SceneControl.Scene.Type == SceneType.Globe)
                        {
                            (dataset as DatasetVector).PrjCoordSys.Type = SuperMap.Data.PrjCoordSysType.EarthLongitudeLatitude;
                        }
                        else
                        {
                            (dataset as DatasetVector).PrjCoordSys.Type = SuperMap.Data.PrjCoordSysType.NonEarth;
                        }

                        //把点数据集生成显示图层
                        Layer3DSettingVector DatasetSetting = new Layer3DSettingVector();
                        // Absolute altitude on the layer keeps markers at their stored Z.
                        DatasetSetting.Style.AltitudeMode = AltitudeMode.Absolute;
                        Layer3DDataset layerTemp = layerManager.SceneControl.Scene.Layers.Add(dataset, DatasetSetting, true);

                        layerTemp.TileWidth = 39135.76;

                        // Selection colours are set to blue for markers, lines and fills on this
                        // layer.
                        layerTemp.Selection.Style.MarkerColor = Color.Blue;
                        layerTemp.Selection.Style.LineColor = Color.Blue;
                        layerTemp.Selection.Style.FillForeColor = Color.Blue;
                        this.m_tempLayer = layerTemp;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return dataset;
        }

        /// <summary>
        /// 注册和取消场景控件上的事件
        /// </summary>
        /// <param name="isRegist">注册或是取消注册</param>
        public override void RegisterSceneControlEvents(bool isRegist)
        {
            try
            {
                // Does nothing when the scene control is missing or disposed.
                if (m_sceneControl != null && !m_sceneControl.IsDisposed)
                {
                    //注册事件
                    if (isRegist)
                    {
                        // The current action is saved before CreatePoint replaces it, so
                        // unregistering can put it back.
                        m_preAction = m_sceneControl.Action;
                        m_sceneControl.Cursor = System.Windows.Forms.Cursors.Cross;
                        m_sceneControl.IsCursorCustomized = true;
                        // C# events accept duplicate subscriptions, so a second registration
                        // without an unregistration would run each handler twice; AddViewPoint and
                        // AddTargetPoint unregister first for that reason.
                        m_sceneControl.MouseMove += new MouseEventHandler(m_sceneControl_MouseMove);
                        m_sceneControl.Tracking += new Tracking3DEventHandler(m_sceneControl_Tracking);
                        m_sceneControl.Tracked += new Tracked3DEventHandler(m_sceneControl_Tracked);
                        m_sceneControl.MouseDown += new MouseEventHandler(m_sceneControl_MouseDown);
                        m_sceneControl.ActionChanged += new Action3DChangedEventHandler(m_sceneControl_ActionChanged);
                        m_sceneControl.MouseUp += new MouseEventHandler(m_sceneControl_MouseUp);
                        m_sceneControl.Action = SuperMap.UI.Action3D.CreatePoint; //拖动后，视角会变化，目前没有办法不改变视角，只能采用改变Action的方式解决
                        // Marks that m_preAction holds a real saved action for the unregister
                        // branch.
                        m_isEventsRegistered = true;

                        //对提示标签进行初始化
                        if (this.m_tipsAnalystInfo != null)
                        {
                            this.m_tipsAnalystInfo.Close();
                            this.m_tipsAnalystInfo.Dispose();
                        }

                        // A fresh tips control is created on each registration and its text
                        // follows the drawing mode: view-point prompt in start mode, target prompt
                        // otherwise.
                        m_tipsAnalystInfo = new UserTipsControl(m_sceneControl);
                        m_tipsAnalystInfo.Offset = new System.Drawing.Point(16, -18);
                        m_tipsAnalystInfo.IsHideWhenTipsOut = false;
                        m_tipsAnalystInfo.Text = (m_isDrawingStart) ? SpatialAnalystResources.String_RealspaceSpatialAnalyst_Tips_DrawViewPoint : SpatialAnalystResources.String_RealspaceSpatialAnalyst_Tips_DrawTargetPoint;
                        m_tipsAnalystInfo.StartToShow();
                    }
                    else
                    {
                        // Removing handlers that were never added is harmless, which lets Dispose,
                        // Tracked and the Add methods unregister without checking first.
                        m_sceneControl.MouseDown -= new MouseEventHandler(m_sceneControl_MouseDown);
                        m_sceneControl.ActionChanged -= new Action3DChangedEventHandler(m_sceneControl_ActionChanged);
                        m_sceneControl.MouseUp -= new MouseEventHandler(m_sceneControl_MouseUp);
                        m_sceneControl.MouseMove -= new MouseEventHandler(m_sceneControl_MouseMove);
                        m_sceneControl.Tracking -= new Tracking3DEventHandler(m_sceneControl_Tracking);
                        m_sceneControl.Tracked -= new Tracked3DEventHandler(m_sceneControl_Tracked);
                        m_sceneControl.Cursor = System.Windows.Forms.Cursors.Default;
                        m_sceneControl.IsCursorCustomized = false;
                        // Without this guard a second unregistration would set the action back to
                        // m_preAction again.
                        if (m_isEventsRegistered)
                        {
                            m_sceneControl.Action = m_preAction;// 恢复场景控件的编辑状态
                        }
                        m_isEventsRegistered = false;

                        //对提示标签进行初始化
                        if (this.m_tipsAnalystInfo != null)
                        {
                            this.m_tipsAnalystInfo.Close();
                            this.m_tipsAnalystInfo.Dispose();
                        }

                        // Stopping in target mode removes the trailing preview target so it does
                        // not stay in the sightline as a real target; the count test is the same
                        // one the Tracked handler uses.
                        if (this.m_isDrawingTarget)
                        {
                            int targetPointCount = this.m_targetPointsInfo.Count;
                            int curPointCount = this.m_sightline.GetTargetPointCount();

                            if (curPointCount - targetPointCount == 1)
                            {
                                this.m_sightline.RemoveTargetPoint(targetPointCount);
                                this.m_sightline.Build();
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 用于删除相关实例化对象，同时需要删除相关绘制操作等等（需判空）
        /// </summary>
        public override void Dispose()
        {
            // Tears down the analysis object, ends any drawing in progress and removes this
            // instance's records; when the shared dataset becomes empty and no live sightline
            // instance is set as the container's background, it also deletes the dataset and
            // closes its datasource once it holds no datasets.
            try
            {
                // Guards against running the teardown twice.
                if (!m_isDisposed)
                {
                    //删除公共实例对象
                    if (this.m_sightline != null)
                    {
                        // The sightline's target points are cleared before the object is disposed.
                        this.m_sightline.Clear();
                        this.m_sightline.Dispose();
                    }

                    //中断其余正在进行的交互动作
                    if (m_isDrawingStart || this.m_isDrawingTarget)
                    {
                        this.m_isDrawingStart = false;
                        this.m_isDrawingTarget = false;
                        // Unregistering touches the scene control, so this step is skipped when
                        // the control is already disposed.
                        if (!this.m_sceneControl.IsDisposed) //注意这里有可能场景控件已经释放，所以需判空
                        {
                            this.RegisterSceneControlEvents(false);
                            RealspaceSpatialAnalystControlsContainer container = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
                            container.CancelCheckedState();
                        }
                    }

                    //删除实例的数据集点要素及点要素所对应的图层（判空）
                    if (this.MemoryDataset != null)
                    {
                        try
                        {
                            // Only this instance's records are deleted; other instances sharing
                            // the dataset keep theirs, so the record count checked next is zero
                            // only when none remain.
                            this.RemoveInstanceFromDataset(this.Name);

                            //Explorer中有实例突然被关闭的情况，需要判断Explorer是否有对这个数据集的管理来判断是否删除数据集
                            if (this.MemoryDataset.RecordCount == 0)
                            {
                                RealspaceSpatialAnalystControlsContainer container = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
                                // The dataset is deleted only when there is no container, no
                                // background instance, a background of another analysis type, or a
                                // disposed background; otherwise a live sightline instance there
                                // keeps the empty dataset.
                                if (container == null || container.InstanceBackground == null || container.InstanceBackground.AnalystType != RealspaceSpatialAnalystType.SightLine || container.InstanceBackground.IsDisposed)
                                {
                                    // The datasource reference is taken before the dataset is
                                    // deleted, because MemoryDataset cannot be reached through
                                    // afterwards.
                                    Datasource tempDatasource = this.MemoryDataset.Datasource;

                                    //场景已释放时，源指针已释放
                                    if (this.m_sceneControl.IsDisposed == false && m_tempLayer != null && m_tempLayer.IsDisposed == false)
                                    {
                                        this.m_sceneControl.Scene.Layers.Remove(this.m_tempLayer.Name);//移除图层是为了判断数据集是否有被占用
                                    }

                                    // Deleted by name after the layer has been removed from the
                                    // scene.
                                    tempDatasource.Datasets.Delete(this.MemoryDataset.Name);

                                    //如果数据源没有被使用，则移除该数据
                                    if (tempDatasource.Datasets == null || tempDatasource.Datasets.Count == 0)
                                    {
                                        // Closed by alias when the deletion left the datasource
                                        // with no datasets.
                                        Application.ActiveApplication.Workspace.Datasources.Close(tempDatasource.Alias);
                                    }
                                }
                            }                         
                        }
                        catch (System.ObjectDisposedException)
                        {
                            return;
                        }
                        catch (System.Exception ex)
                        {
                            Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                        }
                    }
                }

                // Also set when the instance was already disposed or a step above failed and was
                // logged.
                this.m_isDisposed = true;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 高亮显示选中的点
        /// </summary>
        public override void HighLight()
        {
            // Highlights whatever the tree selection points at: for a view-point selection the
            // viewer position under m_viewPointName, otherwise each selected target looked up by
            // coordinates in the dictionary.
            try
            {
                List<Data.Point3D> points = this.ActivePoints;
                SightlinePointType type = this.ActivePointType;

                if (points != null && points.Count > 0)
                {
                    // For a view-point selection the points list is used only to confirm that
                    // something is selected; the position comes from the sightline itself.
                    if (type == SightlinePointType.ViewPoint)
                    {
                        this.HighLightPoint3DFromDataset(this.m_sightline.ViewerPosition, this.m_viewPointName, SightlinePointType.ViewPoint);
                    }
                    else
                    {
                        foreach (Data.Point3D point in points)
                        {
                            this.HighLightPoint3DFromDataset(point, this.m_targetPointsInfo[point], SightlinePointType.TargetPoint);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 取消所有点的高亮显示
        /// </summary>
        public override void CancelHighLight()
        {
            // Resets every record in the shared dataset, for all instances, to the normal style of
            // its point type, or to the transparent style when hidden.
            try
            {
                if (this.m_tempLayer != null && this.m_tempLayer.IsDisposed == false)
                {
                    // GetRecordset(false, ...) opens all records, and the whole pass runs inside
                    // one batch committed after the loop.
                    Recordset recordset = this.MemoryDataset.GetRecordset(false, CursorType.Dynamic);
                    if (recordset != null && recordset.RecordCount > 0)
                    {
                        recordset.Batch.Begin();
                        recordset.MoveFirst();

                        while (!recordset.IsEOF)
                        {
                            // Each record's ID is added to the layer selection while its style is
                            // reset.
                            this.m_tempLayer.Selection.Add(recordset.GetID());

                            GeoPoint3D geoPoint = recordset.GetGeometry() as GeoPoint3D;

                            bool isVisible = recordset.GetBoolean("IsVisible");

                            // A visible record whose PointType is neither view point nor target
                            // keeps its current style.
                            if (isVisible)
                            {
                                int type = recordset.GetInt32("PointType");

                                if (type == (int)SightlinePointType.ViewPoint)
                                {
                                    geoPoint.Style3D = this.m_startPointStyle;
                                }
                                else if (type == (int)SightlinePointType.TargetPoint)
                                {
                                    geoPoint.Style3D = this.m_targetPointStyle;
                                }
                            }
                            else
                            {
                                geoPoint.Style3D = this.m_unVisibleStyle;
                            }

                            recordset.SetGeometry(geoPoint);
                            recordset.MoveNext();
                        }
                        recordset.Batch.Update();
                        CommonToolkit.ReleaseRecordset(ref recordset);  //用完记录集后马上释放资源

                        //更新图层显示
                        if (this.m_tempLayer.IsDisposed == false)
                        {
                            this.m_tempLayer.UpdateData();
                            m_sceneControl.Scene.Refresh();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 将视距定位到当前所选中点附近
        /// </summary>
        public override void LocateTo()
        {
            // Highlights the selection, then moves the camera to the first selected point: a
            // target node gives that target, an instance node gives its viewer position.
            try
            {
                //首先应该高亮显示当前选中的点
                this.HighLight();

                //然后将场景视距定位到当前所选中的点，高度为100米
                //如果是观察点，默认为观察点定位；如果是目标点默认为该目标点定位；如果是实例对象，实例对象定位的是观察点
                Camera camera = this.m_sceneControl.Scene.Camera;
                // With nothing selected the list is empty, indexing it throws, and the exception
                // is caught and logged without moving the camera.
                Data.Point3D point = this.ActivePoints[0];
                camera.Longitude = point.X;
                camera.Latitude = point.Y;
                // The camera is placed 100 units above the point's Z at the point's X and Y, and
                // Fly with 0 moves it there.
                camera.Altitude = point.Z + 100;
                m_sceneControl.Scene.Fly(camera, 0);
            }
            catch (System.Exception ex)
            {
               Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 得到实例中可用的目标点名称
        /// </summary>
        /// <param name="instanceName">实例对象名</param>
        /// <returns>可用的名称</returns>
        public string GetAvaliableTargetPointName(string instanceName)
        {
            // Returns a target name not yet used as a value in m_targetPointsInfo. An empty input
            // becomes the default target name with a suffix; another name is kept as is when free.
            // Example: with "T_1" and "T_2" taken and "T" being the default name, an empty input
            // yields "T_3"; input "A" with "A" taken yields "A_2", then "A_3".
            string name = instanceName;

            if (string.IsNullOrEmpty(instanceName))
            {
                instanceName = SpatialAnalystResources.String_RealspaceSpatialAnalyst_TargetPointInstanceName;
            }

            // The default name never goes out bare; it always starts at suffix _1, which also
            // covers an empty input.
            if (instanceName.Equals(SpatialAnalystResources.String_RealspaceSpatialAnalyst_TargetPointInstanceName))
            {
                name = instanceName + "_1";
            }

            try
            {
                int index = 1;

                // The suffix counter starts at 1 and is pre-incremented, so the first retry uses
                // _2.
                while (this.m_targetPointsInfo.ContainsValue(name))
                {
                    name = instanceName + "_" + (++index).ToString();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return name;
        }

        /// <summary>
        /// 绘一个观察器
        /// </summary>
        public void AddViewPoint()
        {
            // Sets start mode and re-registers the events; unregistering first avoids duplicate
            // handlers and restores the previous action before it is saved again.
            try
            {
                this.m_isDrawingStart = true;
                this.m_isDrawingTarget = false;
                // Unregistering while in start mode skips the preview cleanup, because that only
                // runs in target mode.
                this.RegisterSceneControlEvents(false);
                this.RegisterSceneControlEvents(true);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 绘一个被观察点
        /// </summary>
        public void AddTargetPoint()
        {
            // Sets target mode and re-registers the events, so the next tracked click adds a
            // target and MouseMove starts a preview.
            try
            {
                this.m_isDrawingStart = false;
                this.m_isDrawingTarget = true;
                this.RegisterSceneControlEvents(false);
                this.RegisterSceneControlEvents(true);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置观察点
        /// </summary>
        public void SetViewPoint(Data.Point3D point, string name)
        {
            // Replaces the viewer position and name, stores a view-point record at the new point,
            // rebuilds, and updates this instance's node text in the tree.
            try
            {
                this.m_sightline.ViewerPosition = point;
                this.m_viewPointName = name;

                //更改属性表观察点名称、位置
                GeoPoint3D geoPoint = new GeoPoint3D(point);
                geoPoint.Style3D = m_startPointStyle;
                // A new record is added with PointType ViewPoint, which lets later queries tell
                // view points and targets apart by type.
                this.AddPoint3DToDataset(geoPoint, name, SightlinePointType.ViewPoint, true);//注意这里加一个观察点类型，后期修改删除会方便
                this.m_sightline.Build();

                //由于这里只更改了内部第一个数据，所以需要遍历LocationTreeControl中的所有实例
                RealspaceSpatialAnalystControlsContainer container = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
                // The tree node for the sightline type holds one child per instance; the loop
                // finds this instance's child by reference and renames it.
                TreeNode node = container.GetAnalaystTypeNode(RealspaceSpatialAnalystType.SightLine);

                //更改相应的列表树
                for (int i = 0; i < node.Nodes.Count; i++)
                {
                    if ((node.Nodes[i] as AnalystInstanceTreeNode).AnalystInstance.Equals(this))
                    {
                        node.Nodes[i].Text = name;
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 添加目标点，需判null
        /// </summary>
        /// <param name="point">点坐标</param>
        /// <param name="name">标识名</param>
        /// <param name="isVisible">是否可见</param>
        public bool AddTargetPoint(Data.Point3D point, string name, bool isVisible,bool isDragDrop = false)
        {
            // Returns false only when the coordinates already hold a target; an exception is
            // logged and still returns true.
            bool isSuccess = true;
            try
            {
                // Targets are keyed by coordinates, so a second point at the same position is
                // refused even with a different name.
                if (!this.m_targetPointsInfo.ContainsKey(point))
                {
                    //视线对象，这个必须放在要前面，否则对象集不能得到该点
                    if (isVisible) //只有当用户设置目标点可见时，才会添加目标点到分析对象中
                    {
                        // A hidden target is not added to the sightline at all, only to the
                        // dataset and the dictionary, matching the state HideTargetPoint leaves
                        // behind.
                        m_sightline.AddTargetPoint(point);
                        m_sightline.Build();
                    }

                    // The requested name may come back with a numeric suffix; the suffixed name is
                    // the one stored in the record and the dictionary.
                    string targetPointName = GetAvaliableTargetPointName(name);

                    //添加几何对象
                    GeoPoint3D geoPoint = new GeoPoint3D(point);
                    geoPoint.Style3D = isVisible ? m_targetPointStyle : m_unVisibleStyle;
                    this.AddPoint3DToDataset(geoPoint, targetPointName, SightlinePointType.TargetPoint, isVisible);
                    // The dictionary entry is added last, after the dataset insert.
                    this.m_targetPointsInfo.Add(point, targetPointName);
                }
                else
                {
                    //如果传入坐标已经存在，不再添加新的节点，只输出不能添加的信息，因为坐标可能添加，但是名称不可用
                    if (isDragDrop)
                    {
                        // The message is formatted with the requested name twice and the name
                        // already held at those coordinates; the two branches differ only in the
                        // message resource, copy versus import.
                        Application.ActiveApplication.Output.Output(string.Format(SpatialAnalystResources.String_RealspaceSpatialAnalyst_Message_CopyTargetPointFailed, name, name, this.m_targetPointsInfo[point]));
                    }
                    else
                    {
                        Application.ActiveApplication.Output.Output(String.Format(SpatialAnalystResources.String_RealspaceSpatialAnalyst_Message_ImportTargetPointFailed, name, name, this.m_targetPointsInfo[point]));
                    }

                    isSuccess = false;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return isSuccess;
        }

        /// <summary>
        /// 设置要素的位置信息, 需判空 
        /// </summary>
        /// <param name="preLocation">原要素位置</param>
        /// <param name="newLocation">新要素位置</param>
        /// <param name="name">要素名称</param>
        /// <param name="type">要素类型</param>
        public void SetPointLocation(Data.Point3D preLocation, Data.Point3D newLocation, string name, SightlinePointType pointType)
        {
            // Moves one point in the sightline, the dictionary and the dataset. For a view point
            // only the viewer position is set, without Build; for a target the first sightline
            // entry equal to preLocation is moved and the sight lines rebuilt.
            try
            {
                //视线对象
                if (pointType == SightlinePointType.ViewPoint)
                {
                    m_sightline.ViewerPosition = newLocation;
                }
                else if (pointType == SightlinePointType.TargetPoint)
                {
                    int targetPointCount = m_sightline.GetTargetPointCount();
                    // A hidden target is absent from the sightline, so no index matches, but the
                    // dictionary and dataset updates below still run.
                    for (int i = 0; i < targetPointCount; i++)
                    {
                        if (m_sightline.GetTargetPoint(i).Equals(preLocation))
                        {
                            m_sightline.SetTargetPoint(i, newLocation);
                            m_sightline.Build();
                            break;
                        }
                    }

                    // The dictionary is re-keyed because the key is the coordinate: the old entry
                    // is removed and the name added under newLocation; Add throws if another
                    // target already holds newLocation.
                    this.m_targetPointsInfo.Remove(preLocation);
                    this.m_targetPointsInfo.Add(newLocation, name);
                }

                //更新数据集中点的位置
                this.SetPoint3DLocationToDataset(preLocation, newLocation, name, pointType);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 删除指定的目标点，需判空
        /// </summary>
        /// <param name="point">点坐标</param>
        /// <param name="name">点名</param>
        public void RemoveTargetPoint(Data.Point3D point, string name)
        {
            // Removes a target only when the sightline contains it; the dataset record and
            // dictionary entry go with it. When no sightline entry equals point, nothing is
            // removed anywhere.
            try
            {
                int targetPointCount = m_sightline.GetTargetPointCount();
                // Searching from the end finds the last matching entry, so a preview appended at
                // the same position during drawing is matched first.
                for (int i = targetPointCount - 1; i >= 0; i--)
                {
                    if (m_sightline.GetTargetPoint(i).Equals(point))
                    {
                        m_sightline.RemoveTargetPoint(i);
                        this.RemoveTargetPointFormDataset(point, name);
                        this.m_targetPointsInfo.Remove(point);
                        this.m_sightline.Build();
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 不显示目标点，需判空
        /// </summary>
        /// <param name="point">点坐标</param>
        /// <param name="name">点名</param>
        public void HideTargetPoint(Data.Point3D point, string name)
        {
            // Takes the target out of the sightline and marks its record hidden, but keeps its
            // dictionary entry, so the name stays reserved and the dictionary count exceeds the
            // sightline count from then on.
            try
            {
                int targetPointCount = m_sightline.GetTargetPointCount();

                for (int i = targetPointCount - 1; i >= 0; i--)
                {
                    if (m_sightline.GetTargetPoint(i).Equals(point))
                    {
                        // The sightline entry is removed before the dataset update, and Build runs
                        // after it so the hidden line disappears.
                        m_sightline.RemoveTargetPoint(i);
                        this.HideTargetPoint3DFromDataset(point, name);
                        this.m_sightline.Build();
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 显示目标点，需判空
        /// </summary>
        /// <param name="point">点坐标</param>
        /// <param name="name">点名</param>
        public void ShowTargetPoint(Data.Point3D point, string name)
        {
            // Re-adds the target at the end of the sightline, so its index can differ from before
            // it was hidden; the record is then marked visible and the highlight re-applied before
            // Build.
            try
            {
                // No duplicate check is made here, so the caller should call this only for a
                // target that is currently hidden.
                this.m_sightline.AddTargetPoint(point);
                this.ShowTargetPoint3DFromDataset(point, name);
                this.m_sightline.Build();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更改名称，需判空
        /// </summary>
        /// <param name="preName">点名</param>
        /// <param name="newName">新的名称</param>
        public void Rename(string preName, string newName)
        {
            // Renames the selected point. The point type comes from the current tree selection,
            // not from the arguments, so the renamed node must be the selected one.
            try
            {
                Data.Point3D point = this.GetTargetPoint(preName);
                // For a view-point selection only m_viewPointName changes in memory; the
                // coordinates passed to RenamePointDataset still come from the target lookup
                // above.
                SightlinePointType type = this.ActivePointType;

                if (type == SightlinePointType.ViewPoint)
                {
                    this.m_viewPointName = newName;
                }
                else if (type == SightlinePointType.TargetPoint)
                {
                    // Replacing the value under the same coordinate key keeps the target's
                    // position and its sightline entry untouched.
                    this.m_targetPointsInfo[point] = newName;
                }
                this.RenamePointDataset(point, type, preName, newName);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 判断目标点名称是否可用
        /// </summary>
        /// <param name="name">点名</param>
        /// <returns>是否可用，True表示可用，False表示不可用</returns>
        public bool IsAvaliableTargetPointName(string name)
        {
            // A name is free when no dictionary value equals it; hidden targets count, so their
            // names stay reserved. An exception leaves the result false.
            bool isAvaliableName = false;

            try
            {
                isAvaliableName = !this.m_targetPointsInfo.Values.Contains(name);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return isAvaliableName;
        }

        /// <summary>
        /// 得到目标点是否可见，需判空
        /// </summary>
        /// <param name="point3D">目标点</param>
        /// <returns>可见-true,不可见-false</returns>
        public bool GetTargetPointVisible(Data.Point3D point3D)
        {
            // Returns the IsVisible field of this instance's target record at the given
            // coordinates; false when no record matches or the dataset is disposed.
            bool isVisible = false;
            try
            {
                QueryParameter parameter = new QueryParameter();
                // The filter has no name condition, so the point is identified by coordinates
                // alone, which the dictionary keeps unique within one instance.
                parameter.AttributeFilter = "Instance ='" + EscapeFilterValue(this.Name) + "' and PointType =" + (int)SightlinePointType.TargetPoint;
                parameter.HasGeometry = true;
                parameter.CursorType = CursorType.Dynamic;

                Recordset recordset = this.MemoryDataset.Query(parameter);

                if (recordset != null && recordset.RecordCount > 0)
                {
                    recordset.MoveFirst();
                    while (!recordset.IsEOF)
                    {
                        Geometry geo = recordset.GetGeometry();

                        if ((geo as GeoPoint3D).InnerPoint3D.Equals(point3D))
                        {
                            isVisible = recordset.GetBoolean("IsVisible");

                            break;
                        }
                        recordset.MoveNext();
                    }
                    CommonToolkit.ReleaseRecordset(ref recordset);  //用完记录集后马上释放资源
                }
            }
            catch (System.ObjectDisposedException)
            {
                return isVisible;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return isVisible;
        }

        /// <summary>
        /// 获取一个目标点
        /// </summary>
        /// <param name="name">目标点名称</param>
        /// <returns>返回一个目标点，如果没有则返回空点</returns>
        public SuperMap.Data.Point3D GetTargetPoint(string name)
        {
            // Linear search over the dictionary for the first key whose name equals the argument;
            // Point3D.Empty is returned when none does, including for an empty dictionary.
            SuperMap.Data.Point3D point = Data.Point3D.Empty;

            try
            {
                if (this.m_targetPointsInfo != null && this.m_targetPointsInfo.Count > 0)
                {
                    // GetAvaliableTargetPointName keeps names unique, so at most one key is
                    // expected to match.
                    foreach (SuperMap.Data.Point3D pt in this.m_targetPointsInfo.Keys)
                    {
                        if (this.m_targetPointsInfo[pt].Equals(name))
                        {
                            point = pt;
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return point;
        }

        /// <summary>
        /// 得到目标点在视线分析对象中的下标
        /// </summary>
        /// <param name="name">目标点名称</param>
        /// <returns>返回对象中的下标</returns>
        public int GetTargetPointIndex(string name)
        {
            // Gives the target's position in sightline order, which is the order targets were
            // added or re-shown, not dictionary order.
            int index = -1;

            try
            {
                Data.Point3D point = this.GetTargetPoint(name);
                int targetPointCount = m_sightline.GetTargetPointCount();

                // A hidden target or an unknown name matches no sightline entry, so the result
                // stays -1.
                for (int i = 0; i < targetPointCount; i++)
                {
                    if (this.m_sightline.GetTargetPoint(i).Equals(point))
                    {
                        index = i;
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return index;
        } 

        #endregion
    }
}
