/*
 * Runs a chamfer or fillet edit on the first two selected lines of the active editable layer. Run
 * loads both lines and cuts each back to a segment that starts where the two lines meet. It then
 * asks the subclass for the dialog, the dialog's ranges and the result geometry. While the dialog
 * is open, the settings-changed event recomputes the result and redraws the preview on the
 * tracking layer. On OK the result is added to the dataset, and the source records may be replaced
 * by trimmed lines, as one undo batch; the finally block releases every geometry and the recordset
 * and removes each preview tag.
 */
using System;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Data;
using System.Drawing;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
     /// <summary>
    /// 要素圆滑处理工具
    /// </summary>
    internal class _CtrlActionBaseSetting : CtrlAction
    {
        /// <summary>
        /// Tracking-layer tags for the preview geometries; the same tag strings add and later
        /// remove each preview geometry, and Run's finally block removes all five.
        /// </summary>
        private const string g_firstLineTag = "GeometryEditChamferFirstLine";
        private const string g_secondLineTag = "GeometryEditChamferSecondLine";
        private const string g_firstLineIntersectTag = "GeometryEditChamferFirstLineTag";
        private const string g_secondLineIntersectTag = "GeometryEditChamferSecondLineTag";
        private const string g_resultLineTag = "GeometryEditChamferResultLine";

        /// <summary>
        /// Styles of the source lines, saved before the preview recolours them so RunChamfer can
        /// write them back.
        /// </summary>
        private GeoStyle m_firstLineStyle;
        private GeoStyle m_secondLineStyle;
        /// <summary>
        /// Source lines read from the selection; a subclass's ComputeResultGeometries may replace
        /// them with the trimmed lines that RunChamfer saves.
        /// </summary>
        protected SuperMap.Data.GeoLine m_firstLine;
        protected SuperMap.Data.GeoLine m_secondLine;

        /// <summary>
        /// Record IDs of the two selected lines, used to seek back to those records when the
        /// trimmed lines are saved.
        /// </summary>
        private int m_firstLineID;
        private int m_secondLineID;

        /// <summary>
        /// Two-point lines from the intersection to whichever of the first two points of each
        /// line's first part lies farther away; subclasses measure distances along them.
        /// </summary>
        protected SuperMap.Data.GeoLine m_firstLineIntersect;
        protected SuperMap.Data.GeoLine m_secondLineIntersect;
        /// <summary>
        /// Connecting geometry built by the subclass; it is added as a new record on OK.
        /// </summary>
        protected Geometry m_resultGeometry;
        /// <summary>
        /// Recordset on the layer's dataset, opened in Run and used both to read the lines and to
        /// write the results.
        /// </summary>
        private Recordset m_recordset;

        /// <summary>
        /// 当前窗口
        /// </summary>
        public virtual IFormMap FormMap
        {
            get
            {
                // Null when the active form is not a FormMap.
                return Application.ActiveForm as FormMap;
            }
        }

        public _CtrlActionBaseSetting()
        { }

        public _CtrlActionBaseSetting(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        /// <summary>
        /// 运行工具
        /// </summary>
        public override void Run()
        {
            try
            {
                // The setting type picks the function ID under which start, success and failure
                // are logged; a setting of neither type logs nothing.
                if (FormSetting.Setting is ChamferSetting)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.Chamfer);
                }
                else if (FormSetting.Setting is FilletSetting)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.Round);
                }

                this.StasticRunCount();

                Layer activeLayer = this.FormMap.MapControl.ActiveEditableLayer;

                // A dynamic cursor is needed because RunChamfer adds and edits records through
                // this same recordset.
                m_recordset = ((DatasetVector)activeLayer.Dataset).GetRecordset(false, CursorType.Dynamic);
                // Only the first two selected IDs are used; any further selected objects are
                // ignored.
                m_firstLineID = activeLayer.Selection[0];
                m_secondLineID = activeLayer.Selection[1];
                m_firstLine = GetGeoLine(m_recordset, m_firstLineID);
                m_secondLine = GetGeoLine(m_recordset, m_secondLineID);
                // Saved now because SetTrackingStyle later overwrites the styles on these objects
                // during the preview.
                m_firstLineStyle = _EditToolkit.GetStyle(m_firstLine);
                m_secondLineStyle = _EditToolkit.GetStyle(m_secondLine);

                // Parallel lines have no intersection, so the edit stops with an error message and
                // a failed log entry instead.
                if (!_EditToolkit.IsParallelLines(m_firstLine, m_secondLine))
                {
                    Point2D interestPoint = _EditToolkit.IntersectLine(m_firstLine, m_secondLine, true);
                    // Example: with the intersection at (0,0) and the line's first points at (1,0)
                    // and (5,0), the assistant line runs from (0,0) to (5,0).
                    m_firstLineIntersect = this.GetIntersetLine(m_firstLine, interestPoint);
                    m_secondLineIntersect = this.GetIntersetLine(m_secondLine, interestPoint);
                    this.SetAssistantStyle(m_firstLineIntersect);
                    this.SetAssistantStyle(m_secondLineIntersect);

                    IFormSetting form = FormSetting;
                    // Subscribed before the dialog opens so that each settings change recomputes
                    // the result and redraws the preview.
                    form.ChamferSettingChanged += new EventHandler<ChamferSettingChangedEventArgs>(chamfer_ChamferSettingChanged);
                    // The subclass sets the dialog's limits from the assistant lines, then builds
                    // a first result from the dialog's initial settings so that a preview exists
                    // before the dialog appears.
                    SetRange(form);
                    ComputeResultGeometries(form.Setting);

                    _EditToolkit.AddGeometryToTrackingLayer(this.FormMap.MapControl, m_firstLineIntersect, g_firstLineIntersectTag);
                    _EditToolkit.AddGeometryToTrackingLayer(this.FormMap.MapControl, m_secondLineIntersect, g_secondLineIntersectTag);
                    this.ShowToTrackinglayer(form.Setting.IsClipSourceLine);

                    this.FormMap.MapControl.ActiveEditableLayer.Selection.Clear();
                    // Only OK writes to the dataset; the cleanup in finally runs either way.
                    if (form.FormShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        this.RunChamfer(form.Setting.IsClipSourceLine);
                    }

                    if (FormSetting.Setting is ChamferSetting)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.Chamfer);
                    }
                    else if (FormSetting.Setting is FilletSetting)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.Round);
                    }
                }
                else
                {
                    if (FormSetting.Setting is ChamferSetting)
                    {
                        Application.ActiveApplication.Output.Output(MapEditorResources.String_GeometryEdit_ChamferParallelErrorOutput);
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.Chamfer);
                    }
                    else if (FormSetting.Setting is FilletSetting)
                    {
                        Application.ActiveApplication.Output.Output(MapEditorResources.String_GeometryEdit_FilletParallelErrorOutput);
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.Round);
                    }
                }

            }
            catch (Exception exception)
            {
                if (FormSetting.Setting is ChamferSetting)
                {
                    Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.Chamfer);
                }
                else if (FormSetting.Setting is FilletSetting)
                {
                    Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.Round);
                }
            }
            finally
            {
                // Done in finally so the geometries and the recordset are freed on every path,
                // including after an exception.
                CommonToolkit.ReleaseGeometry(ref m_firstLine);
                CommonToolkit.ReleaseGeometry(ref m_secondLine);
                CommonToolkit.ReleaseGeometry(ref m_firstLineIntersect);
                CommonToolkit.ReleaseGeometry(ref m_secondLineIntersect);
                CommonToolkit.ReleaseGeometry(ref m_resultGeometry);
                CommonToolkit.ReleaseRecordset(ref m_recordset);

                // Every tag is removed whether or not it was added, which clears the whole
                // preview.
                _EditToolkit.RemoveTrackingTag(this.FormMap.MapControl, g_firstLineTag);
                _EditToolkit.RemoveTrackingTag(this.FormMap.MapControl, g_secondLineTag);
                _EditToolkit.RemoveTrackingTag(this.FormMap.MapControl, g_firstLineIntersectTag);
                _EditToolkit.RemoveTrackingTag(this.FormMap.MapControl, g_secondLineIntersectTag);
                _EditToolkit.RemoveTrackingTag(this.FormMap.MapControl, g_resultLineTag);
                this.FormMap.MapControl.Map.RefreshTrackingLayer();
                this.FormMap.MapControl.Map.Refresh();

            }
        }

        /// <summary>
        /// 统计圆滑处理工具的点击次数
        /// </summary>
        protected virtual void StasticRunCount()
        { }

        protected virtual IFormSetting FormSetting
        {
            get { return null; }
        }

        protected virtual void SetRange(IFormSetting form)
        { }

        protected virtual void ComputeResultGeometries(IBaseSetting setting)
        { }

        /// <summary>
        /// Keeps the preview in step with the dialog: it recomputes with the new settings, then
        /// redraws in the chosen clip mode.
        /// </summary>
        private void chamfer_ChamferSettingChanged(object sender, ChamferSettingChangedEventArgs e)
        {
            this.ComputeResultGeometries(e.Setting);
            this.ShowToTrackinglayer(e.Setting.IsClipSourceLine);
        }

        /// <summary>
        /// With clipping, the trimmed source lines are previewed along with the result; without it,
        /// only the result is shown and trimmed lines from an earlier clipping preview are removed
        /// by tag.
        /// </summary>
        private void ShowToTrackinglayer(bool isClipSourceLine)
        {
            try
            {
                if (isClipSourceLine)
                {
                    this.SetTrackingStyle(m_firstLine);
                    this.SetTrackingStyle(m_secondLine);
                    this.SetTrackingStyle(m_resultGeometry);
                    _EditToolkit.AddGeometryToTrackingLayer(this.FormMap.MapControl, m_firstLine, g_firstLineTag);
                    _EditToolkit.AddGeometryToTrackingLayer(this.FormMap.MapControl, m_secondLine, g_secondLineTag);
                    _EditToolkit.AddGeometryToTrackingLayer(this.FormMap.MapControl, m_resultGeometry, g_resultLineTag);
                }
                else
                {
                    this.SetTrackingStyle(m_resultGeometry);
                    _EditToolkit.AddGeometryToTrackingLayer(this.FormMap.MapControl, m_resultGeometry, g_resultLineTag);
                    _EditToolkit.RemoveTrackingTag(this.FormMap.MapControl, g_firstLineTag);
                    _EditToolkit.RemoveTrackingTag(this.FormMap.MapControl, g_secondLineTag);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Refreshed in finally so the tracking layer is redrawn even when adding a
                // geometry fails.
                this.FormMap.MapControl.Map.RefreshTrackingLayer();
            }
        }

        /// <summary>
        /// Does nothing when no result was computed. Otherwise it adds the result as a new record
        /// and, when clipping, overwrites both source records with the trimmed lines, all between
        /// BatchBegin and BatchEnd so the edit undoes as one step.
        /// </summary>
        private void RunChamfer(bool isClipSourceLine)
        {
            if (m_resultGeometry != null)
            {
                this.FormMap.MapControl.EditHistory.BatchBegin();

                // The preview gave the result a cyan tracking style, so the first line's saved
                // style replaces it before saving.
                m_resultGeometry.Style = m_firstLineStyle;
                m_recordset.AddNew(m_resultGeometry);
                m_recordset.Update();
                this.FormMap.MapControl.EditHistory.Add(EditType.AddNew, m_recordset, true);

                if (isClipSourceLine)
                {
                    if (m_firstLine != null && m_secondLine != null)
                    {
                        if (m_recordset.SeekID(m_firstLineID))
                        {
                            // Restores the original style in place of the cyan tracking style set
                            // during the preview.
                            m_firstLine.Style = m_firstLineStyle;
                            // The Modify entry is added while the cursor is on the record and
                            // before Edit changes it.
                            this.FormMap.MapControl.EditHistory.Add(EditType.Modify, m_recordset, true);
                            m_recordset.Edit();
                            m_recordset.SetGeometry(m_firstLine);
                            m_recordset.Update();
                        }

                        if (m_recordset.SeekID(m_secondLineID))
                        {
                            m_secondLine.Style = m_secondLineStyle;
                            this.FormMap.MapControl.EditHistory.Add(EditType.Modify, m_recordset, true);
                            m_recordset.Edit();
                            m_recordset.SetGeometry(m_secondLine);
                            m_recordset.Update();
                        }
                    }
                }
                this.FormMap.MapControl.EditHistory.BatchEnd();
            }
        }

        /// <summary>
        /// Returns null for a null recordset, a negative ID, or a record whose geometry is not a
        /// GeoLine.
        /// </summary>
        private GeoLine GetGeoLine(Recordset recordset, int id)
        {
            GeoLine geoLine = null;
            if (recordset != null && id > -1)
            {
                recordset.SeekID(id);
                geoLine = recordset.GetGeometry() as GeoLine;
            }

            return geoLine;
        }



        /// <summary>
        /// 获取交线的两部分，并且第一个点为交点
        /// </summary>
        /// <param name="line"></param>
        /// <param name="intersetPoint"></param>
        /// <returns></returns>
        private GeoLine GetIntersetLine(GeoLine line, Point2D intersetPoint)
        {
            // Builds a two-point line from the intersection to the farther of the line's first two
            // points, so the line starts at the intersection; a tie picks the second point.
            Point2Ds point2Ds = null;

            try
            {
                if (this.GetDistanceBetweenTwoPoints(line[0][0], intersetPoint) >
                    this.GetDistanceBetweenTwoPoints(line[0][1], intersetPoint))
                {
                    point2Ds = new Point2Ds(new Point2D[] { intersetPoint, line[0][0] });
                }
                else
                {
                    point2Ds = new Point2Ds(new Point2D[] { intersetPoint, line[0][1] });
                }
            }
            catch (Exception exception)
            {
            	 Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return new GeoLine(point2Ds);
        }

        /// <summary>
        /// Plain Euclidean distance, or 0 if either point equals Point2D.Empty. Example: (1,2) and
        /// (4,6) give sqrt(9 + 16) = 5.
        /// </summary>
        private double GetDistanceBetweenTwoPoints(Point2D point1, Point2D point2)
        {
            double distance = 0;
            if (point1 != Point2D.Empty && point2 != Point2D.Empty)
            {
                distance = Math.Sqrt(Math.Pow(point1.X - point2.X, 2) + Math.Pow(point1.Y - point2.Y, 2));
            }

            return distance;
        }

        /// <summary>
        /// Gives the assistant lines their own line symbol, so they look different from the cyan
        /// preview geometry.
        /// </summary>
        private void SetAssistantStyle(GeoLine line)
        {
            GeoStyle style = new GeoStyle();
            style.LineSymbolID = 2;
            line.Style = style;
        }

        /// <summary>
        /// Preview style for tracking-layer geometries; it replaces the object's own style, which
        /// is why Run saves the original styles first.
        /// </summary>
        private void SetTrackingStyle(Geometry geometry)
        {
            GeoStyle style = new GeoStyle();
            style.LineColor = Color.Cyan;
            style.LineWidth = 0.5;
            geometry.Style = style;
        }

        /// <summary>
        /// Enabled only when the active form is a FormMap whose edit state allows chamfer.
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            FormMap formMap = Application.ActiveForm as FormMap;
            if (formMap != null)
            {
                enable = formMap.EditState.IsChamferEnable;
            }

            return enable;
        }

        /// <summary>
        /// The button is never shown as checked.
        /// </summary>
        public override System.Windows.Forms.CheckState Check()
        {
            return System.Windows.Forms.CheckState.Unchecked;
        }
    }
}
