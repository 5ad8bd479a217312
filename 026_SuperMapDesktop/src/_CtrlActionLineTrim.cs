/*
 * Trims one line against a base line by left clicks. The first selected line becomes the base line
 * and is highlighted in red on the tracking layer. The next line selected on the active editable
 * layer is the line to trim. Trim collects the crossings between the two lines, orders them along
 * the trimmed line and inserts them as vertices. It then removes the stretch between the two
 * neighbouring crossings nearest the click using Geometrist.SplitLine. The original record is
 * deleted and the kept pieces are added back with its non-system field values, all inside one
 * edit-history batch.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using Action = SuperMap.UI.Action;

namespace SuperMap.Desktop
{
    /// <summary>
    ///  线裁剪操作
    /// </summary>
    internal class _CtrlActionLineTrim : _CtrlActionLineEditorBase
    {
        //内部类，用于判定点是否是交点
        private struct IntersectPoint
        {
            private Point2D m_intersectPoint2D;
            /// <summary>
            /// Index into the trimmed line's point list: at first the start or end vertex of the
            /// crossed segment, and after SortPointsByLine the index of the crossing's own vertex.
            /// </summary>
            private int m_nSegment;
            /// <summary>
            /// Distance from the line's first vertex to the crossing, measured along the line; the
            /// crossings are sorted by it.
            /// </summary>
            private double m_dDistance;
            /// <summary>
            /// True when the crossing touches an existing vertex, so no new vertex has to be
            /// inserted for it.
            /// </summary>
            private bool m_bIsExistPoint;

            public Point2D IntersectPoint2D
            {
                get { return m_intersectPoint2D; }
            }

            public int Segment
            {
                get { return m_nSegment; }
                set { m_nSegment = value; }
            }

            public double Distance
            {
                get { return m_dDistance; }
            }

            public bool IsExistPoint
            {
                get { return m_bIsExistPoint; }
            }

            public IntersectPoint(Point2D intersectPoint2D, int nSegment, double dDistance, bool isExistPoint)
            {
                this.m_intersectPoint2D = intersectPoint2D;
                this.m_nSegment = nSegment;
                this.m_dDistance = dDistance;
                this.m_bIsExistPoint = isExistPoint;
            }


            public IntersectPoint(IntersectPoint intersectPoint)
            {
                // Copies all four fields of the given value.
                this = intersectPoint;
            }


        }

        /// <summary>
        /// Tracking-layer tag for the base-line highlight; it is given to the base class as
        /// TrackingTag, so ClearTrackingLayer removes the highlight.
        /// </summary>
        private const string g_strTrimLayer = "TRIM";
        //基线
        private GeoLine m_baseLine;
        //待裁剪的线
        private GeoLine m_desLine;
        //待裁剪对象所属的数据集
        private DatasetVector m_desDataset;

        public _CtrlActionLineTrim()
        {
            m_funID = (FunctionID)353033;
        }

        public _CtrlActionLineTrim(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            //GeoLine字段为null
            m_baseLine = null;
            m_desLine = null;
            m_desDataset = null;
            this.CurrentEditState = EditStateAction.Trim;
            // Select2 makes each click select an object, which UpdateBaseLine or UpdateDesLine
            // then reads.
            this.EditMapAction = Action.Select2;
            this.TrackingTag = g_strTrimLayer;
            m_funID = (FunctionID)353033;
        }

        public override void Run()
        {
            try
            {
                base.Run();

                FormMap form = (Application.ActiveForm) as FormMap;
                // base.Run may have just turned the tool off, so the tip and the left-click
                // handler are set up only when it turned the tool on.
                if (form.EditState.EditAction == this.CurrentEditState)
                {
                    this.UserTip.Text = MapEditorResources.String_LineEditor_SelectBaseLine;
                    this.UserTip.StartToShow();

                    // This handler is separate from the base class's right-click handler and is
                    // detached again in OnReleaseData.
                    form.MapControl.MouseUp += new MouseEventHandler(this.MapControl_MouseUp);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        private void MapControl_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (e.Button == MouseButtons.Left)
                {
                    this.Trim(formMap, e.Location);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 利用Trim选择的记录
        /// </summary>
        private void Trim(IFormMap formMap, Point point)
        {
            Recordset recordset = null;
            try
            {
                // The first click only picks the base line. The base line is then kept across
                // trims, so later clicks can trim several lines against it until the edit ends.
                if (this.m_baseLine == null)//获取基线
                {
                    this.ClearTrackingLayer();
                    m_baseLine = UpdateBaseLine(formMap);
                    return;
                }
                else
                {
                    m_desLine = UpdateDesLine(formMap);
                    // A click that selects nothing usable, or selects the base line itself, leaves
                    // the tool waiting for another line.
                    if (m_desLine == null)
                        return;
                }

                //step1：获取基线和被裁剪线的坐标
                Point2Ds baseLinePoints = new Point2Ds();
                Point2Ds desLinePoints = new Point2Ds();
                // All parts of the base line are joined into one point list, so the segments
                // tested also include the step between consecutive parts.
                for (int i = 0; i < m_baseLine.PartCount; i++)
                {
                    baseLinePoints.AddRange(m_baseLine[i].ToArray());
                }
                int oldCount = 0;
                for (int i = 0; i < m_desLine.PartCount; i++)
                {
                    desLinePoints.AddRange(m_desLine[i].ToArray());
                    oldCount += m_desLine[i].Count;
                }
                //step2：检查选择裁剪线是否能被裁剪
                //如果其中一条线能够被裁剪，则返回true;否则直接返回false
                List<IntersectPoint> intersectPoints = new List<IntersectPoint>();
                // Besides the check, TrimValid inserts the crossings into desLinePoints and fills
                // intersectPoints with their vertex indexes, framed by the line's first and last
                // vertex.
                bool isValid = TrimValid(baseLinePoints, ref desLinePoints , ref intersectPoints);
                if (!isValid)
                {
                    // Without a crossing strictly inside the line there is nothing to trim; the
                    // selected line is dropped and the base line is kept.
                    m_desLine.Dispose();
                    m_desLine = null;
                    return;
                }
                //添加Undo,Redo
                Application.ActiveApplication.UserInfoManage.FunctionStart(this.m_funID);

                //step3:获取鼠标点选的点
                Point2D point2D = formMap.MapControl.Map.PixelToMap(point);
                Point2D epoint = Point2D.Empty;

                int segment = -1;
                // A zero node-snap tolerance is replaced by the dataset default before it is used
                // to snap the click and in SplitLine.
                if (m_desDataset.Tolerance.NodeSnap == 0)
                {
                    m_desDataset.Tolerance.SetDefault();
                }
                // Finds where the clicked map point is nearest to the updated point list; segment
                // receives the index that is matched against the crossing indexes below.
                _Toolkit.GetMinDistance(point2D, desLinePoints, m_desDataset.Tolerance.NodeSnap, ref epoint, ref segment);

                //step4:获取生成的高低线
                int modelIndex = -1;
                // Each stretch lies between two consecutive entries. Example: line A(0,0)-B(10,0)
                // crossed at x=4 and x=7 gives points A, P4, P7, B with indexes 0, 1, 2, 3.
                // Segment 0 gives modelIndex 0. Segment 1 equals the next index at i=0 and gives
                // 1. Segment 2 gives 2 in the same way at i=1.
                for (int i = 0; i < intersectPoints.Count - 1; i++)
                {
                    if (segment >= intersectPoints[i].Segment)
                    {
                        if (segment < intersectPoints[i + 1].Segment)
                        {
                            modelIndex = i;
                            break;
                        }
                    }
                    if (segment == intersectPoints[i+1].Segment)
                    {
                        modelIndex = i + 1;
                        break;
                    }
                }
                List<GeoLine> splitLines = new List<GeoLine>();
                try
                {
                    if (m_desDataset.Tolerance.NodeSnap == 0)
                    {
                        m_desDataset.Tolerance.SetDefault();
                    }
                    // A click matched to no stretch, like the branch for the last index, leaves
                    // splitLines empty, and the trim is then reported as failed.
                    if (modelIndex < 0)
                    {
                    }
                    else if (modelIndex == 0)
                    {
                        // Stretch from the line start to the first crossing: splitting at the next
                        // crossing and keeping piece 1 removes it, so in the example clicking
                        // segment 0 keeps P4-B.
                        GeoPoint splitPoint = new GeoPoint(desLinePoints[intersectPoints[modelIndex + 1].Segment]);
                        GeoLine[] allSplitLines = Geometrist.SplitLine(m_desLine, splitPoint, m_desDataset.Tolerance.NodeSnap); ;
                        if (allSplitLines.Length >= 2)
                        {
                            splitLines.Add(allSplitLines[1]);
                        }
                        splitPoint.Dispose();
                    }
                    else if (modelIndex == intersectPoints.Count - 1)
                    {
                    }
                    else if (modelIndex == intersectPoints.Count - 2)
                    {
                        // Stretch from the last crossing to the line end: splitting at its
                        // starting crossing and keeping piece 0 removes it, so in the example
                        // clicking segment 2 keeps A-P7.
                        GeoPoint splitPoint = new GeoPoint(desLinePoints[intersectPoints[modelIndex].Segment]);
                        GeoLine[] allSplitLines = Geometrist.SplitLine(m_desLine, splitPoint, m_desDataset.Tolerance.NodeSnap);
                        if (allSplitLines.Length >= 2)
                        {
                            splitLines.Add(allSplitLines[0]);
                        }
                        splitPoint.Dispose();
                    }
                    else
                    {
                        // Stretch between two inner crossings: split at its start, split the rear
                        // piece at its end, and keep the front piece and the final tail, so the
                        // example's segment 1 keeps A-P4 and P7-B.
                        GeoPoint splitPoint = new GeoPoint(desLinePoints[intersectPoints[modelIndex].Segment]);
                        GeoLine[] temSplitLine = Geometrist.SplitLine(m_desLine, splitPoint, m_desDataset.Tolerance.NodeSnap);
                        splitPoint.Dispose();
                        if (temSplitLine.Length >= 2)
                        {
                            splitPoint = new GeoPoint(desLinePoints[intersectPoints[modelIndex + 1].Segment]);
                            GeoLine[] allSplitLines = Geometrist.SplitLine(temSplitLine[1], splitPoint, m_desDataset.Tolerance.NodeSnap); ;
                            if (allSplitLines.Length >= 2)
                            {
                                splitLines.Add(temSplitLine[0]);
                                splitLines.Add(allSplitLines[1]);
                            }
                            splitPoint.Dispose();
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex, InfoType.Exception, this.m_funID);
                }

                #region 重建线

                // The record is replaced only when at least one piece was produced.
                if (splitLines.Count >= 1)
                {
                    // The whole dataset is opened as a dynamic recordset and positioned on the
                    // trimmed line's ID, so that record can be read and deleted and the new
                    // records appended.
                    recordset = m_desDataset.GetRecordset(false, CursorType.Dynamic);
                    // One batch groups the delete and all additions, so a single undo restores the
                    // original line.
                    formMap.MapControl.EditHistory.BatchBegin();
                    recordset.MoveFirst();
                    recordset.SeekID(m_desLine.ID);
                    Dictionary<string, object> attributes = new Dictionary<string, object>();
                    FieldInfos fieldInfoCollection = recordset.GetFieldInfos();
                    object[] values = recordset.GetValues();
                    for (int j = 0; j < values.Length; j++)
                    {
                        // System fields are skipped, so only user attributes are copied onto the
                        // new pieces.
                        if (fieldInfoCollection[j].IsSystemField == false)
                        {
                            attributes.Add(fieldInfoCollection[j].Name, values[j]);
                        }
                    }
                    // The delete is recorded in the history while the recordset is still on that
                    // record, before it is executed.
                    formMap.MapControl.EditHistory.Add(EditType.Delete, recordset, true);
                    recordset.Delete();

                    for (int i = 0; i < splitLines.Count; i++)
                    {
                        // Each piece gets the copied attributes and is recorded in the history
                        // after Update.
                        recordset.AddNew(splitLines[i], attributes);
                        recordset.Update();
                        formMap.MapControl.EditHistory.Add(EditType.AddNew, recordset, true);
                    }

                    formMap.MapControl.EditHistory.BatchEnd();
                    fieldInfoCollection.Dispose();
                    m_desLine.Dispose();
                    m_desLine = null;

                    formMap.MapControl.Map.Refresh();

                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(this.m_funID);
                }
                else
                {
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(this.m_funID);
                }
                #endregion
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, this.m_funID);
            }
            finally
            {
                CommonToolkit.ReleaseRecordset(ref recordset);
            }
        }

        private GeoLine UpdateBaseLine(IFormMap formMap)
        {
            GeoLine pGeoline = null;
            Recordset tempRecordset = null;
            try
            {
                // Layers are scanned in GetLayers order; the first selected GeoLine in a Line or
                // Network layer becomes the base line, and that layer's selection is cleared.
                List<Layer> layersColl = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                foreach (Layer layer in layersColl)
                {
                    if (layer.Selection.Count > 0)
                    {
                        if (layer.Dataset != null)
                        {
                            if (layer.Dataset.Type == DatasetType.Line || layer.Dataset.Type == DatasetType.Network)
                            {
                                tempRecordset = layer.Selection.ToRecordset();
                                if (tempRecordset != null)
                                {
                                    while (!tempRecordset.IsEOF && pGeoline == null)
                                    {
                                        pGeoline = tempRecordset.GetGeometry() as GeoLine;
                                        layer.Selection.Clear();
                                        tempRecordset.MoveNext();
                                    }
                                    tempRecordset.Dispose();
                                }
                                if (pGeoline != null)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }

                if (pGeoline != null)
                {
                    // The base line is drawn in red on the tracking layer under the TRIM tag, and
                    // the tip moves on to asking for the line to trim.
                    GeoStyle geostyle = new GeoStyle();
                    geostyle.LineWidth = 0.6;
                    geostyle.LineColor = Color.Red;
                    pGeoline.Style = geostyle;
                    formMap.MapControl.Map.TrackingLayer.Add(pGeoline, g_strTrimLayer);
                    formMap.MapControl.Map.RefreshTrackingLayer();
                    this.UserTip.Text = MapEditorResources.String_LineEditor_SelectTrimLine;
                }
            }
            catch
            {}
            CommonToolkit.ReleaseRecordset(ref tempRecordset);
            return pGeoline;
        }

        private GeoLine UpdateDesLine(IFormMap formMap)
        {
            GeoLine pGeoline = null;
            Recordset tempRecordset = null;
            try
            {
                Geometry geoReference = null;
                // The line to trim must come from the active editable layer, and its dataset is
                // kept for the later record update.
                formMap.MapControl.Map.FindSelection(true);
                tempRecordset = formMap.MapControl.ActiveEditableLayer.Selection.ToRecordset();
                if (tempRecordset != null)
                {
                    m_desDataset = tempRecordset.Dataset;
                    while (!tempRecordset.IsEOF && geoReference == null)
                    {
                        geoReference = tempRecordset.GetGeometry();
                        tempRecordset.MoveNext();
                    }
                }
                formMap.MapControl.ActiveEditableLayer.Selection.Clear();
                // Anything other than a line or network object is rejected with a message.
                if (geoReference.Type != GeometryType.Line && geoReference.Type != GeometryType.Network)
                {
                    Application.ActiveApplication.Output.Output(MapEditorResources.String_LineEditor_SelectTrimLine_ERROR);
                    CommonToolkit.ReleaseGeometry(ref geoReference);
                }
                else
                {
                    pGeoline = geoReference as GeoLine;
                }
                // Picking the base line again releases the geometry, and a line with more than one
                // part is rejected with a message, because Trim treats the vertex list as a single
                // run.
                if (pGeoline != null && pGeoline.ID != this.m_baseLine.ID)
                {
                    if (pGeoline.PartCount > 1)
                    {
                        Application.ActiveApplication.Output.Output(MapEditorResources.String_LineEditor_SelectTrimLine_ERROR);
                        CommonToolkit.ReleaseGeometry(ref pGeoline);
                    }
                }
                else
                {
                    CommonToolkit.ReleaseGeometry(ref pGeoline);
                }
            }
            catch
            {}
            CommonToolkit.ReleaseRecordset(ref tempRecordset);
            return pGeoline;
        }

        /// <summary>
        /// Tests every segment of the trimmed line against every segment of the base line and
        /// records each crossing with its distance along the line. Returns true only when the
        /// sorted list, framed by the two end vertices, has more than two entries.
        /// </summary>
        private bool TrimValid(Point2Ds baseLinePoints, ref Point2Ds desLinePoints, ref List<IntersectPoint> intersectPoints)
        {
            bool isValid = false;
            try
            {
                if (baseLinePoints != null && desLinePoints != null)
                {
                    for (int j = 0; j < desLinePoints.Count - 1; j++)
                    {

                        for (int i = 0; i < baseLinePoints.Count - 1; i++)
                        {
                            try
                            {
                                Point2D point = Geometrist.IntersectLine(baseLinePoints[i], baseLinePoints[i + 1], desLinePoints[j], desLinePoints[j + 1], false);
                                if (!point.IsEmpty)
                                {
                                    double dDistance = CalculateDistance(desLinePoints, point, j);
                                    bool isTouch = Geometrist.HasTouch(new GeoPoint(desLinePoints[j]), new GeoPoint(point));
                                    bool isNext=Geometrist.HasTouch(new GeoPoint(desLinePoints[j+1]), new GeoPoint(point));
                                    // A crossing on neither end of the segment gets the segment's
                                    // start index j and is flagged as new; one on the start vertex
                                    // keeps j, one on the end vertex gets j+1, and both of these
                                    // are flagged as existing.
                                    if(!isTouch && !isNext)
                                    {
                                        IntersectPoint intersectPoint = new IntersectPoint(point, j, dDistance, false);
                                        intersectPoints.Add(intersectPoint);
                                    }
                                    else if (isTouch)
                                    {
                                        IntersectPoint intersectPoint = new IntersectPoint(point, j, dDistance, true);
                                        intersectPoints.Add(intersectPoint);
                                    }
                                    else if (isNext)
                                    {
                                        IntersectPoint intersectPoint = new IntersectPoint(point, j+1, dDistance, true);
                                        intersectPoints.Add(intersectPoint);
                                    }
                                }

                            }
                            catch
                            {}
                        }
                    }
                    // After sorting, the first and last vertices are added as end markers unless a
                    // crossing already sits there, so every clickable stretch lies between two
                    // entries.
                    if (intersectPoints.Count > 0)
                    {
                        SortPointsByLine(ref desLinePoints, ref intersectPoints);
                        if (intersectPoints[0].Segment != 0)
                        {
                            IntersectPoint intersectPoint = new IntersectPoint(desLinePoints[0], 0, 0, true);
                            intersectPoints.Insert(0, intersectPoint);
                        }
                        if (intersectPoints[intersectPoints.Count - 1].Segment != desLinePoints.Count - 1)
                        {
                            IntersectPoint intersectPoint = new IntersectPoint(desLinePoints[desLinePoints.Count - 1], desLinePoints.Count - 1, this.m_desLine.Length, true);
                            intersectPoints.Add(intersectPoint);
                        }
                    }
                    // Example: one inner crossing at x=4 gives A, P4, B, three entries, so the
                    // line is valid; a single crossing at A gives only two entries and is
                    // rejected.
                    if (intersectPoints.Count > 2)
                    {
                        isValid = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return isValid;
        }

        /// <summary>
        /// 计算交点到初始点的沿线方向的距离
        /// </summary>
        private double CalculateDistance(Point2Ds desLinePoints, Point2D endPoint, int nSegment)
        {
            // Adds the lengths of segments 0 to nSegment-1, then the distance from vertex nSegment
            // to the point; for example, vertices (0,0), (3,0), (3,4) and point (3,2) on segment 1
            // give 3+2=5.
            double distance = 0;
            try
            {
                int i = 0;
                for (i = 0; i < nSegment; i++)
                {
                    distance += this.CompouteTwoPointDistance(desLinePoints[i], desLinePoints[i + 1]);
                }
                distance += this.CompouteTwoPointDistance(desLinePoints[i], endPoint);
            }
            catch
            { }
            return distance;
        }

        /// <summary>
        /// 将交点排序
        /// </summary>
        private Point2Ds SortPointsByLine(ref Point2Ds desLinePoints, ref List<IntersectPoint> intersectPoints)
        {
            Point2Ds newPoints = null;
            try
            {
                // Bubble sort by Distance in ascending order.
                for (int nMax = intersectPoints.Count; nMax > 0; nMax--)
                {
                    for (int i = 0; i < nMax - 1; i++)
                    {
                        if (intersectPoints[i].Distance > intersectPoints[i + 1].Distance)
                        {
                            IntersectPoint temp = intersectPoints[i];
                            intersectPoints[i] = intersectPoints[i + 1];
                            intersectPoints[i + 1] = temp;
                        }
                    }
                }

                // Each new crossing is inserted as a vertex after its segment start, and its own
                // index and every later index move up by one, so each Segment ends as its
                // crossing's vertex index; for example, crossings at x=4 and x=7 on segment 0 of
                // A-B become vertices 1 and 2.
                IntersectPoint newPoint = intersectPoints[0];
                for (int i = 0; i < intersectPoints.Count; i++)
                {

                    newPoint = intersectPoints[i];
                    if (!newPoint.IsExistPoint)
                    {
                        desLinePoints.Insert(newPoint.Segment + 1, newPoint.IntersectPoint2D);
                        for (int j = i; j < intersectPoints.Count; j++)
                        {
                            newPoint = intersectPoints[j];
                            newPoint.Segment = newPoint.Segment + 1;
                            intersectPoints[j] = newPoint;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return newPoints;
        }

        /// <summary>
        /// 计算点和点之间的距离
        /// </summary>
        private double CompouteTwoPointDistance(Point2D pntStart, Point2D pntEnd)
        {
            double nDistance = -1;
            double deltaX = pntStart.X - pntEnd.X;
            double deltaY = pntStart.Y - pntEnd.Y;
            // Plain Euclidean distance in map units; for example, (0,0) and (3,4) give 5.
            nDistance = Math.Sqrt(deltaX * deltaX + deltaY * deltaY);
            return nDistance;
        }

        /// <summary>
        /// Called from EndEdit: detaches the left-click handler added in Run and disposes both held
        /// lines, so the next Run starts by picking a new base line.
        /// </summary>
        protected override void OnReleaseData()
        {
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                formMap.MapControl.MouseUp -= new MouseEventHandler(this.MapControl_MouseUp);
                if (this.m_baseLine != null)
                {
                    this.m_baseLine.Dispose();
                    this.m_baseLine = null;
                }
                if (this.m_desLine != null)
                {
                    this.m_desLine.Dispose();
                    this.m_desLine = null;
                }
            }
            catch
            { }
        }
    }
}
