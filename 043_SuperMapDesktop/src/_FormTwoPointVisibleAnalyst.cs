/*
 * Checks line of sight between two points over a grid dataset, on either the active 2D map or the
 * active 3D scene. Before the dialog loads, the caller sets AnalystDataset and either SourceLine
 * (map) or StartPoint/EndPoint (scene). On Load the read-only X/Y/Z boxes are filled from those
 * values, with Z taken from the grid on a map and from the scene altitude in a scene. On OK the
 * user's additional heights are added to those Z values, VisibilityAnalyst.IsVisible is called,
 * and the result is drawn into the window's tracking layer after earlier results are removed.
 * Errors are mostly written to the application output rather than thrown.
 */
using System;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using System.Drawing;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 通视的两点视通窗体类。
    /// </summary>
    internal partial class _FormTwoPointVisibleAnalyst : SuperMap.Desktop.UI.UIForm
    {
        #region 构造函数

        /// <summary>
        ///  通视的两点视通窗体构造函数。
        /// </summary>
        public _FormTwoPointVisibleAnalyst()
        {
            // Any exception during construction is only reported to the output window, so the
            // caller still gets a form object back.
            try
            {
                InitializeComponent();

                // The additional-height boxes start at 0, so pressing OK without typing anything
                // puts each observer exactly at the sampled Z value.
                this.m_startPointTextBox.Value = 0;
                this.m_endPointTextBox.Value = 0;
                // Both are cleared here, so the caller must assign AnalystDataset and SourceLine
                // or StartPoint/EndPoint after construction and before the form loads, because the
                // Load handler reads them.
                this.m_datasetGrid = null;
                this.m_geoLine = null;

                // Despite its name, this handler localizes this dialog's captions and fills its
                // coordinate boxes.
                this.Load += new EventHandler(_FormAppendHeight_Load);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion
        #region 定义变量
        /// <summary>
        /// This tag goes on every object the map path adds to the tracking layer, and VisibleInMap
        /// removes all objects with it before drawing, so repeated runs do not pile up. The scene
        /// path uses its own literal tags instead.
        /// </summary>
        private string m_TrackingLayer = "BarrierPoint"; //跟踪层tag，删除跟踪层时有用
        #endregion

        #region 属性信息
        /// <summary>
        /// 通视的两点起点
        /// </summary>
        internal Point2D StartPoint
        {
            // Read only by the scene path; the map path takes its points from SourceLine instead.
            get
            {
                return m_startPoint;
            }
            set
            {
                m_startPoint = value;
            }
        }
        /// <summary>
        /// 通视两点的终点。
        /// </summary>
        internal Point2D EndPoint
        {
            get
            {
                return m_endPoint;
            }
            set
            {
                m_endPoint = value;
            }
        }
        /// <summary>
        /// 通视分析的直线
        /// </summary>
        internal GeoLine SourceLine
        {
            // On a map, vertex 0 of part 0 is the start and vertex 1 is the end, so the line needs
            // at least two points; any further vertices are ignored.
            get
            {
                return m_geoLine;
            }
            set
            {
                m_geoLine = value;
            }
        }
        #endregion
        #region 定义字段
        /// <summary>
        /// The same grid is sampled for map Z values and passed to IsVisible on both the map and
        /// the scene path.
        /// </summary>
        private DatasetGrid m_datasetGrid;
        private GeoLine m_geoLine;
        private SuperMap.Data.Point2D m_startPoint;
        private SuperMap.Data.Point2D m_endPoint;
        #endregion

        #region 事件和方法
        //根据语言初始化窗口控件
        private void _FormAppendHeight_Load(object sender, EventArgs e)
        {
            // Both additional-height labels share one resource string, and only the Z labels are
            // localized; the X and Y labels keep their designer text.
            this.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_SurfaceAnalyst_TwoPointVisibleAnalyst;
            this.m_startPointLabel.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_SurfaceAnalyst_AppendHeightLable;
            this.m_endPointLabel.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_SurfaceAnalyst_AppendHeightLable;
            this.m_labelEndPointZ.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_SurfaceAnalyst_HeightValueLable;
            this.m_StartPointZ.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_SurfaceAnalyst_HeightValueLable;

            this.m_okButton.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
            this.m_cancelButton.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            this.m_groupBoxStartPoint.Text = Desktop.Properties.SpatialAnalystResources.String_SurfaceAnalyst_Visibility_Unite_comboBoxRole0;
            this.m_groupBoxEndPoint.Text = Desktop.Properties.SpatialAnalystResources.String_SurfaceAnalyst_Visibility_Unite_comboBoxRole1;

            // This runs at Load time, after localization, so properties set between construction
            // and showing the dialog are included.
            this.InitializePartInformation();
        }

        /// <summary>
        /// 通视分析的数据集
        /// </summary>
        internal DatasetGrid AnalystDataset { set { this.m_datasetGrid = value; } }

        /// <summary>
        /// 初始化窗口控件信息
        /// </summary>
        private void InitializePartInformation()
        {
            try
            {
                // formScene is assigned only when the active form is not a map, and it is
                // dereferenced only in the scene branch below.
                IForm activeForm = Application.ActiveForm;
                IFormScene formScene = null;
                if (!(Application.ActiveForm is IFormMap))
                {
                    formScene = activeForm as IFormScene;
                }

                if (Application.ActiveForm is IFormMap)
                {
                    // GetZ returns 0 when no grid is set or when a vertex falls outside the grid,
                    // so the Z boxes can show 0 for valid coordinates.
                    Point2Ds point2Ds = this.SourceLine[0];
                    this.m_textBoxStartPointX.Value = point2Ds[0].X;
                    this.m_textBoxStartPointY.Value = point2Ds[0].Y;
                    this.m_textBoxStartPointZ.Value = GetZ(point2Ds[0]);

                    this.m_textBoxEndPointX.Value = point2Ds[1].X;
                    this.m_textBoxEndPointY.Value = point2Ds[1].Y;
                    this.m_textBoxEndPointZ.Value = GetZ(point2Ds[1]);
                }
                else if (Application.ActiveForm is IFormScene)
                {
                    this.m_textBoxStartPointX.Value = this.StartPoint.X;
                    this.m_textBoxStartPointY.Value = this.StartPoint.Y;
                    // In a scene the height comes from the scene's altitude at X,Y, not from the
                    // grid, and it is read even when no grid has been set.
                    this.m_textBoxStartPointZ.Value = formScene.SceneControl.Scene.GetAltitude(this.StartPoint.X, this.StartPoint.Y);
                    this.m_textBoxEndPointX.Value = this.EndPoint.X;
                    this.m_textBoxEndPointY.Value = this.EndPoint.Y;
                    this.m_textBoxEndPointZ.Value = formScene.SceneControl.Scene.GetAltitude(this.EndPoint.X, this.EndPoint.Y);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 根据窗口信息计算是否通视分析结果
        /// </summary>
        /// <returns></returns>
        private VisibleResult CalculateIsVisibility()
        {
            // A null return means the analysis failed. VisibleInMap treats it that way, reporting
            // the failure and drawing nothing.
            VisibleResult visibleResult = null;
            try
            {
                IForm activeForm = Application.ActiveForm;
                IFormMap formMap = Application.ActiveForm as IFormMap;
                Point3D startPoint = new Point3D();
                Point3D endPoint = new Point3D();
                double startHeight = 0;
                double endHeight = 0;
                // The points are filled only on the map branch; this method is called only from
                // VisibleInMap.
                if (Application.ActiveForm is IFormMap)
                {
                    Point2Ds point2Ds = this.SourceLine[0];
                    SuperMap.Data.Point2D from = point2Ds[0];
                    SuperMap.Data.Point2D to = point2Ds[1];

                    // Observer height is the terrain Z parsed back from the read-only box's text
                    // plus the user's additional height, e.g. 120.5 + 1.7 = 122.2. Text that
                    // cannot be parsed throws, and the catch below turns that into a null result.
                    startHeight = Convert.ToDouble(this.m_textBoxStartPointZ.Text) + this.m_startPointTextBox.Value;
                    endHeight = Convert.ToDouble(this.m_textBoxEndPointZ.Text) + this.m_endPointTextBox.Value;
                    startPoint = new Point3D(from.X, from.Y, startHeight);
                    endPoint = new Point3D(to.X, to.Y, endHeight);
                }

                // The result carries Visible and, when the line is blocked, BarrierPoint, which
                // both drawing paths use.
                visibleResult = VisibilityAnalyst.IsVisible(this.m_datasetGrid, startPoint, endPoint);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return visibleResult;
        }

        /// <summary>
        /// 获取Z值。
        /// </summary>
        /// <param name="point2D">要获取Z值的坐标点。</param>
        /// <returns>Z值</returns>
        private double GetZ(SuperMap.Data.Point2D point2D)
        {
            // This 0 is returned when there is no grid, when the form is neither a map nor a
            // scene, when the point is off the grid, or when an exception occurs.
            double height = 0;

            try
            {
                if (this.m_datasetGrid != null)
                {
                    IForm activeForm = Application.ActiveForm;
                    IFormScene formScene = null;
                    if (!(Application.ActiveForm is IFormMap))
                    {
                        formScene = activeForm as IFormScene;
                    }
                    if (Application.ActiveForm is IFormMap)
                    {
                        // XYToGrid gives the column and row. Only cells inside 0..Width-1 and
                        // 0..Height-1 are read; on a 100×80 grid, column 100 fails the test and
                        // the height stays 0.
                        Point gridPoint = m_datasetGrid.XYToGrid(point2D);

                        if (gridPoint.X >= 0 && gridPoint.Y >= 0 && gridPoint.X < m_datasetGrid.Width && gridPoint.Y < m_datasetGrid.Height)
                        {
                            height = m_datasetGrid.GetValue(gridPoint.X, gridPoint.Y);
                        }
                    }
                    else if (Application.ActiveForm is IFormScene)
                    {
                        // The scene branch returns the scene altitude, but only when a grid is
                        // set, because of the outer null check.
                        height = formScene.SceneControl.Scene.GetAltitude(point2D.X, point2D.Y);
                    }
                }
            }
            catch (Exception e)
            {
                // Unlike the other handlers, this one writes the stack trace without an InfoType.
                Application.ActiveApplication.Output.Output(e.StackTrace);
            }

            return height;
        }
        #endregion

        #region 窗口控件事件
        private void m_okButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Map is checked before scene. Both helpers catch their own errors, so
                // DialogResult is set to OK and the dialog closes even when the analysis fails;
                // the failure shows only in the output window.
                IFormMap formMap = Application.ActiveForm as IFormMap;
                IFormScene sceneMap = Application.ActiveForm as IFormScene;
                if (formMap != null)
                {
                    VisibleInMap(formMap);
                }
                else if (sceneMap != null)
                {
                    VisibleInScene(sceneMap);
                }
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// The designer also gives this button DialogResult.Cancel; setting it again here closes
        /// the dialog the same way.
        /// </summary>
        private void m_cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        private void VisibleInMap(IFormMap formMap)
        {
            try
            {
                // Each run records FunctionStart and then FunctionSuccess or FunctionFailed. An
                // exception instead goes to Output together with the function id.
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.FunctionID_VisibilityAnalyst);

                SuperMap.Mapping.TrackingLayer trackingLayer = formMap.MapControl.Map.TrackingLayer;

                // IndexOf returns only the first match, so the loop queries again after each
                // removal until no object with this tag remains.
                while (trackingLayer.IndexOf(m_TrackingLayer) != -1)
                {
                    trackingLayer.Remove(trackingLayer.IndexOf(m_TrackingLayer));
                }

                // Old results are cleared first, so a failed run leaves no previous drawing
                // behind.
                VisibleResult visibleResult1 = CalculateIsVisibility();

                // These are the same two vertices CalculateIsVisibility used, so the drawn
                // endpoints match the analysed ones.
                Point2Ds point2Ds = this.SourceLine[0];

                if (visibleResult1 != null)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.FunctionID_VisibilityAnalyst);
                    if (visibleResult1.Visible)
                    {
                        // The style is set on the SourceLine object itself before it is added, so
                        // the caller's line is modified.
                        this.m_geoLine.Style = VisibilityStyle.VisibleLine;
                        trackingLayer.Add(this.m_geoLine, m_TrackingLayer);

                        Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.SpatialAnalystResources.String_SurfaceAnalyst_Visibility);
                    }
                    else
                    {
                        // When the line is blocked, the barrier is reported, and the line is split
                        // at the barrier's X/Y: a visible segment from the start to the barrier
                        // and a not-visible segment from the barrier to the end. The barrier's
                        // height is dropped in 2D.
                        Application.ActiveApplication.Output.Output(string.Format(SuperMap.Desktop.Properties.SpatialAnalystResources.String_SurfaceAnalyst_NoVisibility, visibleResult1.BarrierPoint.ToString()));

                        formMap.MapControl.Map.RefreshTrackingLayer();
                        SuperMap.Data.Point2D visiblePoint = new SuperMap.Data.Point2D(visibleResult1.BarrierPoint.X, visibleResult1.BarrierPoint.Y);
                        SuperMap.Data.GeoPoint geoPoint = new SuperMap.Data.GeoPoint(visiblePoint);

                        SuperMap.Data.GeoLine geoLine1 = new SuperMap.Data.GeoLine(new SuperMap.Data.Point2Ds(new SuperMap.Data.Point2D[2] { point2Ds[0], visiblePoint }));
                        geoLine1.Style = VisibilityStyle.VisibleLine;
                        trackingLayer.Add(geoLine1, m_TrackingLayer);

                        geoLine1.Dispose();

                        SuperMap.Data.GeoLine geoLine2 = new SuperMap.Data.GeoLine(new SuperMap.Data.Point2Ds(new SuperMap.Data.Point2D[2] { visiblePoint, point2Ds[1] }));
                        geoLine2.Style = VisibilityStyle.NotVisibleLine;
                        trackingLayer.Add(geoLine2, m_TrackingLayer);

                        geoLine2.Dispose();

                        geoPoint.Style = VisibilityStyle.BarrierPoint;
                        trackingLayer.Add(geoPoint, m_TrackingLayer);

                        geoPoint.Dispose();
                    }

                    // The start and end view points are added in both outcomes, after the line
                    // segments.
                    SuperMap.Data.GeoPoint geoPoint1 = new SuperMap.Data.GeoPoint(point2Ds[0]);
                    geoPoint1.Style = VisibilityStyle.FromViewPoint;
                    trackingLayer.Add(geoPoint1, m_TrackingLayer);

                    geoPoint1.Dispose();

                    SuperMap.Data.GeoPoint geoPoint2 = new SuperMap.Data.GeoPoint(point2Ds[1]);
                    geoPoint2.Style = VisibilityStyle.ToViewPoint;
                    trackingLayer.Add(geoPoint2, m_TrackingLayer);

                    geoPoint2.Dispose();
                }
                else
                {
                    // On a null result only a message and the failure are recorded; the tracking
                    // layer stays cleared.
                    Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.SpatialAnalystResources.String_SurfaceAnalyst_Visibility_AnalystFailed);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.FunctionID_VisibilityAnalyst);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FunctionID_VisibilityAnalyst);
            }
        }

        private void VisibleInScene(IFormScene formScene)
        {
            try
            {
                // Removal runs from the last index down, so removing index i does not shift the
                // indices still to be visited. "VisibilityLine" also matches "VisibilityLineCut"
                // and "NotVisibilityLine", so every tag ShownLineToScene adds is cleared, together
                // with any other object whose tag contains these substrings.
                int nCount = formScene.SceneControl.Scene.TrackingLayer.Count;
                for (int i = nCount - 1; i >= 0; i--)
                {
                    string tag = formScene.SceneControl.Scene.TrackingLayer.GetTag(i);
                    if (tag.Contains("VisibilityPoint") || tag.Contains("BarrierPoint") || tag.Contains("VisibilityLine")
                        || tag.Contains("startAddition") || tag.Contains("FromPoint") || tag.Contains("endAddition") || tag.Contains("ToPoint"))
                    {
                        formScene.SceneControl.Scene.TrackingLayer.Remove(i);
                    }
                }

                // Here the numeric Value of the Z boxes is used rather than parsing their text,
                // e.g. Z 35 + additional 2 gives 37.
                double fromHeight = this.m_textBoxStartPointZ.Value + this.m_startPointTextBox.Value;
                double toHeight = this.m_textBoxEndPointZ.Value + this.m_endPointTextBox.Value;
                SuperMap.Data.Point3D fromPoint = new Point3D(this.StartPoint.X, this.StartPoint.Y, fromHeight);
                SuperMap.Data.Point3D toPoint = new Point3D(this.EndPoint.X, this.EndPoint.Y, toHeight);

                // The heights came from the scene altitude, but the visibility test is still run
                // against the grid dataset.
                VisibleResult visibleResult1 = VisibilityAnalyst.IsVisible(this.m_datasetGrid, fromPoint, toPoint);

                if (visibleResult1 != null)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.FunctionID_VisibilityAnalyst);
                    ShownLineToScene(formScene, visibleResult1, fromPoint, toPoint);
                }
                else
                {
                    // Unlike the map path, a null result writes no message to the output window.
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.FunctionID_VisibilityAnalyst);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Draws the observers' height offsets and the sight line into the scene. A yellow line
        /// runs from ground Z up to the start observer and a blue line does the same for the end;
        /// then come the view points, and then green visible and red blocked segments plus the
        /// barrier. Exceptions are swallowed, so a partial drawing can remain.
        /// </summary>
        private void ShownLineToScene(IFormScene formScene, VisibleResult visibleResult, SuperMap.Data.Point3D fromPoint, SuperMap.Data.Point3D toPoint)
        {
            try
            {
                // These are ground-level copies of the observers, using the Z box value without
                // the additional height; with an additional height of 0 the offset lines have zero
                // length.
                SuperMap.Data.Point3D startPoint = new Point3D(fromPoint.X, fromPoint.Y, this.m_textBoxStartPointZ.Value);
                SuperMap.Data.Point3D endPoint = new Point3D(toPoint.X, toPoint.Y, this.m_textBoxEndPointZ.Value);
                SuperMap.Data.GeoStyle3D geoStyle3D1 = new SuperMap.Data.GeoStyle3D();
                geoStyle3D1.LineColor = System.Drawing.Color.FromArgb(255, 255, 0);
                geoStyle3D1.LineWidth = 2;
                geoStyle3D1.MarkerSize = 2;
                // Absolute mode makes the Z values act as real altitudes instead of offsets above
                // the terrain.
                geoStyle3D1.AltitudeMode = AltitudeMode.Absolute;
                SuperMap.Data.GeoLine3D geoLine1 = new SuperMap.Data.GeoLine3D(new SuperMap.Data.Point3Ds(new Point3D[2] { startPoint, fromPoint }));
                geoLine1.Style3D = geoStyle3D1;
                formScene.SceneControl.Scene.TrackingLayer.Add(geoLine1, "startAddition");
                geoLine1.Dispose();

                SuperMap.Data.GeoPoint3D geoPoint3D1 = new SuperMap.Data.GeoPoint3D(fromPoint);
                geoPoint3D1.Style3D = VisibilityStyle.FromViewPoint3D;
                geoPoint3D1.Style3D.AltitudeMode = AltitudeMode.Absolute;
                formScene.SceneControl.Scene.TrackingLayer.Add(geoPoint3D1, "FromPoint");
                geoPoint3D1.Dispose();

                SuperMap.Data.GeoStyle3D geoStyle3D2 = new SuperMap.Data.GeoStyle3D();
                geoStyle3D2.LineColor = System.Drawing.Color.FromArgb(0, 0, 255);
                geoStyle3D2.LineWidth = 2;
                geoStyle3D2.MarkerSize = 2;
                geoStyle3D2.AltitudeMode = AltitudeMode.Absolute;
                SuperMap.Data.GeoLine3D geoLine2 = new SuperMap.Data.GeoLine3D(new SuperMap.Data.Point3Ds(new Point3D[2] { endPoint, toPoint }));
                geoLine2.Style3D = geoStyle3D2;
                formScene.SceneControl.Scene.TrackingLayer.Add(geoLine2, "endAddition");
                geoLine2.Dispose();

                SuperMap.Data.GeoPoint3D geoPoint3D2 = new SuperMap.Data.GeoPoint3D(toPoint);
                geoPoint3D2.Style3D = VisibilityStyle.ToViewPoint3D;
                geoPoint3D2.Style3D.AltitudeMode = AltitudeMode.Absolute;
                formScene.SceneControl.Scene.TrackingLayer.Add(geoPoint3D2, "ToPoint");
                geoPoint3D2.Dispose();


                SuperMap.Data.GeoLine3D visibleGeoLine3d = null;
                SuperMap.Data.GeoLine3D notVisibleGeoLine3d = null;

                // VisibleInScene clears objects by substring, so any new tag must keep containing
                // one of its search strings, or old results will remain after the next run.
                string visibleLine3DTag = "VisibilityLine";
                string notVisibleLine3DTag = "VisibilityLineCut";
                string barrierPointTag = "BarrierPoint";
                string underBarrierLine3DTag = "NotVisibilityLine";

                SuperMap.Data.GeoStyle3D geoStyle3D3 = new SuperMap.Data.GeoStyle3D();
                geoStyle3D3.LineColor = System.Drawing.Color.FromArgb(0, 255, 0);
                geoStyle3D3.LineWidth = 1;
                geoStyle3D3.MarkerSize = 1;
                geoStyle3D3.AltitudeMode = AltitudeMode.Absolute;

                SuperMap.Data.GeoStyle3D geoStyle3D4 = new SuperMap.Data.GeoStyle3D();
                geoStyle3D4.LineColor = System.Drawing.Color.FromArgb(255, 0, 0);
                geoStyle3D4.LineWidth = 1;
                geoStyle3D4.MarkerSize = 1;
                geoStyle3D4.AltitudeMode = AltitudeMode.Absolute;

                // The else-if below is the exact opposite of this test, so exactly one branch
                // runs.
                if (visibleResult.Visible)
                {
                    SuperMap.Data.Point3Ds point3Ds = new SuperMap.Data.Point3Ds();
                    point3Ds.Add(fromPoint);
                    point3Ds.Add(toPoint);
                    visibleGeoLine3d = new SuperMap.Data.GeoLine3D(point3Ds);
                    visibleGeoLine3d.Style3D = geoStyle3D3;
                    formScene.SceneControl.Scene.TrackingLayer.Add(visibleGeoLine3d, visibleLine3DTag);
                    visibleGeoLine3d.Dispose();
                    Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.SpatialAnalystResources.String_SurfaceAnalyst_Visibility);
                }
                else if (!visibleResult.Visible)
                {
                    // In 3D the split uses the full barrier point including its Z, unlike the map
                    // path, which keeps only X/Y.
                    visibleGeoLine3d = new SuperMap.Data.GeoLine3D(new SuperMap.Data.Point3Ds(new SuperMap.Data.Point3D[2] { fromPoint, visibleResult.BarrierPoint }));
                    visibleGeoLine3d.Style3D = geoStyle3D3;
                    formScene.SceneControl.Scene.TrackingLayer.Add(visibleGeoLine3d, notVisibleLine3DTag);
                    visibleGeoLine3d.Dispose();

                    notVisibleGeoLine3d = new SuperMap.Data.GeoLine3D(new SuperMap.Data.Point3Ds(new SuperMap.Data.Point3D[2] { visibleResult.BarrierPoint, toPoint }));
                    notVisibleGeoLine3d.Style3D = geoStyle3D4;
                    formScene.SceneControl.Scene.TrackingLayer.Add(notVisibleGeoLine3d, underBarrierLine3DTag);
                    notVisibleGeoLine3d.Dispose();

                    SuperMap.Data.GeoPoint3D barrierPoint3d = new SuperMap.Data.GeoPoint3D(visibleResult.BarrierPoint);
                    barrierPoint3d.Style3D = VisibilityStyle.BarrierPoint3D;
                    barrierPoint3d.Style3D.AltitudeMode = AltitudeMode.Absolute;
                    formScene.SceneControl.Scene.TrackingLayer.Add(barrierPoint3d, barrierPointTag);
                    barrierPoint3d.Dispose();
                    Application.ActiveApplication.Output.Output(string.Format(SuperMap.Desktop.Properties.SpatialAnalystResources.String_SurfaceAnalyst_NoVisibility,
                        visibleResult.BarrierPoint.ToString()));
                }

                // Refreshing makes the newly added tracking objects appear in the scene.
                formScene.SceneControl.Scene.Refresh();
            }
            catch
            { }
        }

        private void m_startPointTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // A negative additional height is rejected by clearing the text rather than
                // clamping it to 0, and any exception from reading Value is ignored.
                if (this.m_startPointTextBox.Value < 0)
                {
                    this.m_startPointTextBox.Text = string.Empty;
                }
            }
            catch
            { }
        }

        private void m_endPointTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // This handler applies the same negative-value check to the end observer's
                // additional height.
                if (this.m_endPointTextBox.Value < 0)
                {
                    this.m_endPointTextBox.Text = string.Empty;
                }
            }
            catch
            { }
        }
    }
}
