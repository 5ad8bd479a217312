/*
 * Splits the selected objects of editable layers along a region the user draws on the map.
 * StartEdit puts the map control into drawing, binds the Tracking, Tracked and Undone handlers and
 * shows a tip; m_drawOver and the click handler decide when a right click reaches the base class.
 * When a drawing finishes, the Tracked handler queries each eligible layer inside the region's
 * bounds. Selected regions are cut with Geometrist.SplitRegion; selected lines are cut at computed
 * crossing points, and those pieces are also highlighted on the tracking layer. Each split record
 * is deleted and replaced by new records that carry its non-system field values, all inside one
 * edit-history batch.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using System.Diagnostics;

namespace SuperMap.Desktop
{
    //region相交分割
    //注意事项
    //1）分割“被分割记录集”中的一条记录时，“分割几何体”会拷贝有关字段属性内容，分割结果记录集有两个记录，这两个记录的字段属性都和“被分割记录集”中的字段属性值一样。
    //2）分割几何体属性包含分割线和分割面的属性，不支持分割点；
    internal class _CtrlActionSplitByRegion : _CtrlActionGeometryEditBase
    {
        /// <summary>
        /// Tag given to every split line piece placed on the tracking layer; ClearTrackingLayer
        /// removes items by this tag until none remain.
        /// </summary>
        private const string g_strSplitLayer = "SplitByRegion";
        /// <summary>
        /// One crossing between a target line and the clip boundary: its coordinate, the index of
        /// the segment it lies on in the flattened point list, and its distance along the line.
        /// Duplicates are detected and crossings are ordered by that distance.
        /// </summary>
        private struct IntersectPoint
        {
            private Point2D m_intersectPoint2D;
            private int m_nSegment;
            private double m_dDistance;

            public Point2D IntersectPoint2D
            {
                get
                {
                    return m_intersectPoint2D;
                }
            }

            public int Segment
            {
                get
                {
                    return m_nSegment;
                }
            }

            public double Distance
            {
                get
                {
                    return m_dDistance;
                }
            }

            public IntersectPoint(Point2D intersectPoint2D, int nSegment, double dDistance)
            {
                this.m_intersectPoint2D = intersectPoint2D;
                this.m_nSegment = nSegment;
                this.m_dDistance = dDistance;
            }

            /// <summary>
            /// Assigning to this copies all three fields, since this is a struct.
            /// </summary>
            public IntersectPoint(IntersectPoint intersectPoint)
            {
                this = intersectPoint;
            }
        }

        /// <summary>
        /// Created on first StartEdit, then closed, disposed and set to null in EndEdit, so the
        /// next StartEdit builds a fresh tip.
        /// </summary>
        private UserTipsControl m_userTip = null;

        public _CtrlActionSplitByRegion(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {
            // This function ID is passed to FunctionStart, FunctionSuccess and the exception
            // output, so every report from this action is tagged with it.
            this.m_funID = FunctionID.SplitByRegion;
        }

        protected override bool EditEnable
        {
            get
            {
                // Stays false when the active form is not a FormMap.
                bool bResult = false;
                if (Application.ActiveForm is FormMap)
                {
                    bResult = (Application.ActiveForm as FormMap).EditState.IsSplitByRegionEnable;
                }
                return bResult;
            }
        }
        // 开始相交分割时赋值为2，绘制过程中赋值为0，
        // 用来判断右键单击是否交给基类处理
        private int m_drawOver = 0;
        protected override EditStateAction EidtAction
        {
            get
            {
                return EditStateAction.SplitByRegion;
            }
        }

        protected override void StartEdit()
        {
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;

                // Draw action with the Edit track mode lets the user draw the clip shape; the
                // finished shape reaches MapControl_Tracked, which is bound below.
                formMap.MapControl.Action = SuperMap.UI.Action.Draw;
                formMap.MapControl.TrackMode = TrackMode.Edit;

                // Trace: starting at 2, a right click before any drawing makes it 3 and is passed
                // to the base class. Once Tracking resets it to 0, the first right click makes it
                // 1 and is held back; a second click makes it 2 and is passed on.
                m_drawOver = 2;
                // 绑定响应事件
                formMap.MapControl.Tracking += new TrackingEventHandler(MapControl_Tracking);
                formMap.MapControl.Tracked += new TrackedEventHandler(MapControl_Tracked);
                formMap.MapControl.Undone += new UndoneEventHandler(MapControl_Undone);

                if (this.m_userTip == null)
                {
                    this.m_userTip = new UserTipsControl(formMap.MapControl);
                }
                this.m_userTip.Text = MapEditorResources.String_ClipByRegionInfo;
                this.m_userTip.StartToShow();
                // The base StartEdit runs only after the handlers and the tip are in place.
                base.StartEdit();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        protected override void EndEdit()
        {
            try
            {
                // The base EndEdit runs first; then this class's Tracking and Tracked handlers are
                // unbound and its own tip and tracking items are removed.
                base.EndEdit();

                IFormMap formMap = Application.ActiveForm as IFormMap;
                // 释放响应事件
                formMap.MapControl.Tracking -= new TrackingEventHandler(MapControl_Tracking);
                formMap.MapControl.Tracked -= new TrackedEventHandler(MapControl_Tracked);

                if (this.m_userTip != null)
                {
                    this.m_userTip.Close();
                    this.m_userTip.Dispose();
                    this.m_userTip = null;
                }

                // Removes the highlighted split pieces left on the tracking layer by SplitLine.
                this.ClearTrackingLayer();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 当绘制过程中使用ESC键取消绘制时触发，清除直线轨迹图层中的对象
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MapControl_Undone(object sender, EventArgs e)
        {
            // Clears only the items tagged with this action's tracking tag, then refreshes the
            // tracking layer.
            ClearTrackingLayer();
        }

        /// <summary>
        /// 鼠标单击 Map 控件时发生。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void MapControl_MouseClick(object sender, MouseEventArgs e)
        {
            // Every click, from any button, raises the counter; only a right click with the
            // counter at 2 or more goes to the base handler.
            m_drawOver++;
            if (e.Button == MouseButtons.Right && m_drawOver >= 2)
            {
                base.MapControl_MouseClick(sender, e);
            }
        }

        /// <summary>
        /// 绘制（正在绘制过程中的操作） 内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MapControl_Tracking(object sender, TrackingEventArgs e)
        {
            // Tracking fires while a shape is being drawn, so the counter is held at 0 and a right
            // click cannot end the action mid-drawing. The tip text is compared before it is set,
            // so it is assigned only once per drawing.
            m_drawOver = 0;
            if (this.m_userTip.Text != MapEditorResources.String_RightClickToEnd)
            {
                this.m_userTip.Text = MapEditorResources.String_RightClickToEnd;
            }
        }

        /// <summary>
        /// 绘制完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MapControl_Tracked(object sender, TrackedEventArgs e)
        {

            // Declared outside the try so the release after the catch can still free the recordset
            // when an exception skips the release inside the loop.
            Recordset recordsTarget = null;
            (Application.ActiveForm as Form).Cursor = Cursors.WaitCursor;

            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(this.m_funID);
                IFormMap formMap = Application.ActiveForm as IFormMap;

                GeoRegion geoClipRegion = e.Geometry as GeoRegion;
                // Maps each result piece to the field values of its source record. It is cleared
                // for each layer, so pieces are only ever added back to the dataset they came
                // from.
                Dictionary<Geometry, Dictionary<string, object>> resultRegions = new Dictionary<Geometry, Dictionary<string, object>>();

                // BatchBegin here and BatchEnd after the layer loop group all deletions and
                // additions, across every layer, into one edit-history batch.
                formMap.MapControl.EditHistory.BatchBegin();
                List<Layer> editableLayers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                foreach (Layer editableLayer in editableLayers)
                {
                    if (editableLayer.IsEditable && editableLayer.Selection.Count > 0)
                    {
                        // region相交分割的对象是Region、Line和CAD
                        if (editableLayer.Dataset.Type == DatasetType.Region || editableLayer.Dataset.Type == DatasetType.Line || editableLayer.Dataset.Type == DatasetType.CAD)
                        {
                            // The selected IDs are copied first because the selection is cleared
                            // before the queried records are walked, and these IDs decide which
                            // records get split.
                            List<int> selectedResult = new List<int>(editableLayer.Selection.Count);
                            for (int i = 0; i < editableLayer.Selection.Count; i++)
                            {
                                selectedResult.Add(editableLayer.Selection[i]);
                            }

                            resultRegions.Clear();
                            // The query uses the clip region's bounding rectangle, so it can
                            // return unselected records and records that only touch the bounds;
                            // the selected-ID check below filters them out.
                            recordsTarget = (editableLayer.Dataset as DatasetVector).Query(geoClipRegion.Bounds, CursorType.Dynamic);
                            if (recordsTarget != null && recordsTarget.RecordCount > 0)
                            {
                                editableLayer.Selection.Clear();
                                Geometry targetRegion = null;
                                GeoStyle targetStyle = null;
                                // Deletions are queued through RecordsetDelete, tied to the edit
                                // history, between Begin here and the Update after the loop.
                                RecordsetDelete delete = new RecordsetDelete(recordsTarget, formMap.MapControl.EditHistory);
                                delete.Begin();

                                while (!recordsTarget.IsEOF)
                                {
                                    // An unselected record leaves targetRegion null, because the
                                    // finally block below nulls it after each processed record, so
                                    // the record falls through to the MoveNext at the end of the
                                    // loop.
                                    if (selectedResult.Contains(recordsTarget.GetID()))
                                    {
                                        targetRegion = recordsTarget.GetGeometry();
                                        targetStyle = targetRegion.Style;

                                        // A CAD dataset mixes geometry types. Region-like shapes
                                        // are converted to GeoRegion, line-like shapes to GeoLine,
                                        // and anything else, such as points or text, is set to
                                        // null and skipped.
                                        if (editableLayer.Dataset.Type == DatasetType.CAD)
                                        {
                                            var tempTargetRegion = targetRegion;
                                            if (_Toolkit.IsRegionGeometry(targetRegion))
                                            {
                                                if (targetRegion.Type != GeometryType.GeoRegion)
                                                {
                                                    targetRegion = this.ConvertToRegion(targetRegion);
                                                }
                                            }
                                            else if (_Toolkit.IsLineGeometry(targetRegion))
                                            {
                                                if (targetRegion.Type != GeometryType.GeoLine)
                                                {
                                                    targetRegion = this.ConvertToLine(targetRegion);
                                                }
                                            }
                                            else
                                            {
                                                targetRegion = null;
                                                targetStyle = null;
                                            }

                                            // When conversion produced a new object, the
                                            // original's style is cloned for the pieces, and the
                                            // original geometry is disposed.
                                            if (targetRegion != null && targetRegion != tempTargetRegion)
                                            {
                                                targetStyle = tempTargetRegion.Style.Clone();
                                                tempTargetRegion.Dispose();
                                            }
                                        }
                                    }

                                    if (targetRegion != null)
                                    {
                                        try
                                        {
                                            // Only non-system fields are copied, so the new
                                            // records receive the source's user attributes; every
                                            // piece of one record shares this same dictionary.
                                            Dictionary<string, object> values = new Dictionary<string, object>();
                                            FieldInfos fieldInfos = recordsTarget.GetFieldInfos();
                                            object[] fieldValues = recordsTarget.GetValues();
                                            for (int index = 0; index < fieldValues.Length; index++)
                                            {
                                                if (!fieldInfos[index].IsSystemField)
                                                {
                                                    values.Add(fieldInfos[index].Name, fieldValues[index]);
                                                }
                                            }

                                            // A region is split by the clip region, and a line is
                                            // split where it crosses the clip region's boundary.
                                            if (targetRegion.Type == GeometryType.GeoRegion)
                                            {
                                                bool bReturn = SplitRegion(targetRegion as GeoRegion, geoClipRegion, resultRegions, values, targetStyle);
                                                if (bReturn) //分割成功
                                                {
                                                    // A successful split deletes the source record so
                                                    // that its pieces replace it; after a failed split
                                                    // the record stays as it was. Either way the cursor
                                                    // advances once.
                                                    delete.Delete(recordsTarget.GetID());
                                                    recordsTarget.MoveNext();
                                                }
                                                else
                                                {
                                                    recordsTarget.MoveNext();
                                                }
                                            }
                                            else if (targetRegion.Type == GeometryType.GeoLine)
                                            {
                                                // A node snap tolerance of 0 would be passed on as
                                                // the split tolerance, so the dataset's tolerance is
                                                // reset to its defaults first.
                                                if (recordsTarget.Dataset.Tolerance.NodeSnap == 0)
                                                {
                                                    recordsTarget.Dataset.Tolerance.SetDefault();
                                                }

                                                // The clip region is turned into its boundary line,
                                                // and the target line is cut where it crosses that
                                                // boundary.
                                                bool bReturn = SplitLine(targetRegion as GeoLine, geoClipRegion.ConvertToLine(), resultRegions, values, recordsTarget.Dataset.Tolerance.NodeSnap, targetStyle);
                                                if (bReturn)
                                                {
                                                    delete.Delete(recordsTarget.GetID());
                                                    recordsTarget.MoveNext();
                                                }
                                                else
                                                {
                                                    recordsTarget.MoveNext();
                                                }
                                            }

                                            // Each branch above has already advanced the cursor,
                                            // so continue skips the MoveNext at the end of the
                                            // loop; the finally block still disposes the target
                                            // geometry before the next record.
                                            continue;
                                        }
                                        finally
                                        {
                                            // Clearing the geometry here means the next record is
                                            // processed with a fresh value, or skipped if it is
                                            // unselected.
                                            targetRegion.Dispose();
                                            targetRegion = null;
                                        }
                                    }

                                    recordsTarget.MoveNext();
                                }

                                // Commits every queued deletion for this layer at once.
                                delete.Update();
                            }

                            CommonToolkit.ReleaseRecordset(ref recordsTarget);

                            // 结果添加到resultRegions中
                            if (resultRegions.Count > 0)
                            {
                                // The pieces are appended through RecordsetAddNew, also tied to
                                // the edit history, so they fall in the same batch as the
                                // deletions.
                                Recordset recordsetAdd = null;
                                try
                                {
                                    // The layer's selection is cleared again before the new pieces
                                    // are written.
                                    editableLayer.Selection.Clear();

                                    recordsetAdd = (editableLayer.Dataset as DatasetVector).GetRecordset(true, CursorType.Dynamic);

                                    RecordsetAddNew addNew = new RecordsetAddNew(recordsetAdd, formMap.MapControl.EditHistory);
                                    addNew.Begin();
                                    // Each piece becomes a new record carrying the attributes of
                                    // its source. A failed add is reported to the output window.
                                    foreach (Geometry region in resultRegions.Keys)
                                    {
                                        addNew.AddNew(region, resultRegions[region]);
                                    }
                                    addNew.Update();
                                }
                                catch (System.Exception ex)
                                {
                                    Application.ActiveApplication.Output.Output(ex, SuperMap.Desktop.InfoType.Exception, this.m_funID);
                                }
                                finally
                                {
                                    if (recordsetAdd != null)
                                    {
                                        recordsetAdd.Dispose();
                                        recordsetAdd = null;
                                    }
                                }
                            }
                        }
                    }
                }

                // Closes the batch opened before the layer loop; the map refresh that follows
                // shows the deleted and added records.
                formMap.MapControl.EditHistory.BatchEnd();
                formMap.MapControl.Map.Refresh();
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(this.m_funID);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, SuperMap.Desktop.InfoType.Exception, this.m_funID);
            }

            // A second release covers the case where an exception skipped the release inside the
            // layer loop.
            CommonToolkit.ReleaseRecordset(ref recordsTarget);
            // After each drawn region the tip switches to the String_ClipRegionByLineInfo text,
            // which differs from the one shown by StartEdit.
            this.m_userTip.Text = MapEditorResources.String_ClipRegionByLineInfo;
            (Application.ActiveForm as Form).Cursor = Cursors.Default;
        }

        /// <summary>
        /// Region的相交分割
        /// </summary>
        /// <param name="region"></param>
        /// <param name="baseRegion"></param>
        /// <param name="resultRegions"></param>
        /// <param name="values"></param>
        /// <param name="geoStyle"></param>
        /// <returns></returns>
        internal bool SplitRegion(GeoRegion region, GeoRegion baseRegion, Dictionary<Geometry, Dictionary<string, object>> resultRegions, Dictionary<string, object> values, GeoStyle geoStyle)
        {
            // The region is cut along the clip region's boundary line into two new regions. If the
            // split throws, the exception is swallowed and false is returned, so the caller keeps
            // the source record.
            bool bResult = false;
            try
            {
                GeoRegion regionA = new GeoRegion();
                GeoRegion regionB = new GeoRegion();

                //分割region
                try
                {
                    bResult = Geometrist.SplitRegion(region, baseRegion.ConvertToLine(), regionA, regionB);
                }
                catch
                {
                }

                // On success both halves are added, keyed by their own instances and sharing the
                // source's values dictionary.
                if (bResult && regionA != null && regionB != null)
                {
                    if (geoStyle != null)
                    {
                        // Each half gets its own clone, so later changes to one style leave the
                        // other unchanged.
                        regionA.Style = geoStyle.Clone();
                        regionB.Style = geoStyle.Clone();
                    }
                    resultRegions.Add(regionA, values);
                    resultRegions.Add(regionB, values);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return bResult;
        }

        /// <summary>
        /// 线的相交分割
        /// </summary>
        /// <param name="desLine"></param>
        /// <param name="baseLine"></param>
        /// <param name="resultGeometry"></param>
        /// <param name="values"></param>
        /// <param name="tolerance"></param>
        /// <param name="geoStyle"></param>
        /// <returns></returns>
        internal bool SplitLine(GeoLine desLine, GeoLine baseLine, Dictionary<Geometry, Dictionary<string, object>> resultGeometry, Dictionary<string, object> values, double tolerance, GeoStyle geoStyle)
        {
            // The line is cut by the point-based overload below, and at least two pieces are
            // needed for the cut to count as a split. Each piece is shown on the tracking layer in
            // alternating red and blue, then given back its final style and added to the results.
            bool bResult = false;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                GeoLine[] splitLines = null;

                GeoStyle geoStyleResultRed = new GeoStyle();
                geoStyleResultRed.LineWidth = 0.6;
                geoStyleResultRed.LineColor = Color.Red;

                GeoStyle geoStyleResultBlue = new GeoStyle();
                geoStyleResultBlue.LineWidth = 0.6;
                geoStyleResultBlue.LineColor = Color.Blue;

                //分割line
                splitLines = Geometrist.SplitLine(desLine, baseLine, tolerance);

                // An empty result, which the overload returns when there is no crossing, or a
                // single piece leaves the result false, so the source record is kept.
                if (splitLines.Length >= 2)
                {
                    bResult = true;
                    for (int i = 0; i < splitLines.Length; i++)
                    {
                        GeoStyle geoStyle1 = splitLines[i].Style;

                        //轨迹线层显示
                        if (i % 2 == 0)
                        {
                            splitLines[i].Style = geoStyleResultRed;
                        }
                        else
                        {
                            splitLines[i].Style = geoStyleResultBlue;
                        }

                        // Each piece is placed on the tracking layer, under the tag that
                        // ClearTrackingLayer later removes, while it still carries the red or blue
                        // highlight.
                        formMap.MapControl.Map.TrackingLayer.Add(splitLines[i], g_strSplitLayer);

                        if (geoStyle != null)
                        {
                            // The source record's style, as passed in by the caller, takes
                            // precedence; without it the piece keeps the style it had before the
                            // highlight, saved in geoStyle1.
                            splitLines[i].Style = geoStyle;
                        }
                        else
                        {
                            splitLines[i].Style = geoStyle1;
                        }
                        //最后由分割结果创建
                        resultGeometry.Add(splitLines[i], values);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return bResult;
        }

        //物理分割线与基分割线
        internal GeoLine[] SplitLine(GeoLine desLine, GeoLine baseLine, double tolerance)
        {
            // Walks the crossings in order of distance, each time cutting the remaining tail, slot
            // [1], at the next crossing point and keeping the leading piece, slot [0]; after the
            // last crossing the tail itself is kept. Example: crossings at distances 3 and 7 on a
            // line of length 10 give the pieces 0–3, 3–7 and 7–10. With no crossing, an empty
            // array is returned.
            List<GeoLine> splittedLines = new List<GeoLine>();

            try
            {
                List<IntersectPoint> intersectPoints = new List<IntersectPoint>();

                //获取交点集
                try
                {
                    if (CalculateIntersects(desLine, baseLine, ref intersectPoints))
                    {
                        GeoLine[] geoLinesSplitted = new GeoLine[2];
                        // The tail starts as the whole input line; if a cut fails, the tail stays
                        // as it was and the next crossing is tried on it.
                        geoLinesSplitted[1] = desLine;
                        GeoPoint geoIntersectPoints = null;
                        for (int i = 0; i < intersectPoints.Count; i++)
                        {
                            //创建交点对象
                            geoIntersectPoints = new GeoPoint(intersectPoints[i].IntersectPoint2D);

                            //结果保存在 geoLinesSplitted的第二个值  和 geoLinesSplitted 的从第二个开始后边的所有的值
                            GeoLine[] geoLinesPieces = Geometrist.SplitLine(geoLinesSplitted[1], geoIntersectPoints, tolerance);

                            // The temporary point object is disposed right after its cut.
                            geoIntersectPoints.Dispose();

                            if (geoLinesPieces != null && geoLinesPieces.Length >= 2)
                            {
                                geoLinesSplitted = geoLinesPieces;

                                //交点可能要分割多个对象
                                for (int j = 2; j < geoLinesSplitted.Length; j++)
                                {
                                    geoLinesSplitted[1].AddPart(new Point2Ds(geoLinesSplitted[j][0].ToArray()));
                                }

                                //splittedLines[0]可用
                                splittedLines.Add(geoLinesSplitted[0]);
                            }

                            if (i == intersectPoints.Count - 1)
                            {
                                //最后一个交点会分割出两个结果对象，最后一个交点分割后与前边的线不再分割
                                splittedLines.Add(geoLinesSplitted[1]);
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return splittedLines.ToArray();
        }

        /// <summary>
        /// 计算交点集
        /// </summary>
        /// <param name="desLine"></param>
        /// <param name="baseLine"></param>
        /// <param name="intersectPoints"></param>
        /// <returns></returns>
        private bool CalculateIntersects(GeoLine desLine, GeoLine baseLine, ref List<IntersectPoint> intersectPoints)
        {
            // All parts of desLine are flattened into one point list, and the index of each part's
            // last point is recorded. Every flattened segment is tested against every segment of
            // baseLine's first part. Crossings are kept only if their distance is new, and are
            // finally sorted by distance along the line.
            bool bResult = false;
            try
            {
                //得到线文件  由多段线组成
                if (desLine != null && baseLine != null)
                {
                    //把拆分线中所有的坐标点装入数组
                    Point2Ds point2DsSplit = new Point2Ds();
                    List<int> partEnds = new List<int>();
                    for (int i = 0; i < desLine.PartCount; i++)
                    {
                        point2DsSplit.AddRange(desLine[i].ToArray());
                        // Example: parts of 3 and 4 points give 7 flattened points and part ends
                        // {2, 6}.
                        partEnds.Add(point2DsSplit.Count - 1);
                    }

                    //定义基拆分线的坐标数组
                    Point2Ds geoCilpLineCoordinates = new Point2Ds();
                    geoCilpLineCoordinates.AddRange(baseLine[0].ToArray());

                    //目标线和基拆分线 进行遍历  相交后返回交点的坐标进行保存

                    for (int i = 0; i < point2DsSplit.Count - 1; i++)
                    {
                        // With those part ends, i = 2 would join the last point of the first part
                        // to the first point of the second, so that segment is not tested.
                        if (partEnds.Contains(i))
                        {
                            continue;
                        }
                        for (int j = 0; j < geoCilpLineCoordinates.Count - 1; j++)
                        {
                            //判断是否有交点.如果有就返回交点坐标
                            try
                            {
                                // An empty result from IntersectLine means this pair of segments
                                // does not cross; an exception from one pair is swallowed and the
                                // loops carry on.
                                Point2D intersectionPoint2D = Geometrist.IntersectLine(geoCilpLineCoordinates[j], geoCilpLineCoordinates[j + 1], point2DsSplit[i], point2DsSplit[i + 1], false);

                                if (!intersectionPoint2D.IsEmpty)
                                {
                                    //交点的偏移距离
                                    double dDistance = CalculateDistance(point2DsSplit, intersectionPoint2D, i);
                                    // Duplicates are detected by exact equality of distance, so a
                                    // crossing reached through two adjacent clip segments at the
                                    // same point is kept only once.
                                    if (NeedAdded(intersectPoints, dDistance))
                                    {
                                        //对于每一个交点.保存交点的坐标 i  和偏移量3个属性
                                        IntersectPoint intersectPoint = new IntersectPoint(intersectionPoint2D, i, dDistance);
                                        intersectPoints.Add(intersectPoint);
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }

                    if (intersectPoints.Count > 0)
                    {
                        bResult = true;
                        //按照点列的先后排序点列
                        SortPointsByLine(intersectPoints);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return bResult;
        }

        private bool NeedAdded(List<IntersectPoint> intersectPoints, double distance)
        {
            // Returns true unless some stored crossing has exactly the same distance.
            bool bResult = true;
            try
            {
                foreach (IntersectPoint intersectPoint in intersectPoints)
                {
                    if (intersectPoint.Distance == distance)
                    {
                        bResult = false;
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return bResult;
        }

        //求点沿线到线起始点的距离，点位于线的第 nSegment 个线段上
        private double CalculateDistance(Point2Ds desLinePoints, Point2D endPoint, int nSegment)
        {
            // The distance is summed over the flattened point list, so for a later part it
            // includes the jump between parts. Example: points (0,0), (3,0), (3,4), end point
            // (3,2) and segment 1 give 3 + 2 = 5. An exception returns the sum reached so far.
            double dResult = 0;
            try
            {
                int nPoint = 0;
                for (nPoint = 0; nPoint < nSegment; nPoint++)
                {
                    dResult = dResult + CompouteTwoPointDistance(desLinePoints[nPoint], desLinePoints[nPoint + 1]);
                }
                dResult = dResult + CompouteTwoPointDistance(desLinePoints[nPoint], endPoint);
            }
            catch
            {
            }
            return dResult;
        }

        /// <summary>
        /// 按交点距离线起始点的距离对交点排序
        /// </summary>
        /// <param name="intersectPoints"></param>
        private Point2Ds SortPointsByLine(List<IntersectPoint> intersectPoints)
        {
            Point2Ds pnts = null;
            try
            {
                //用 气泡算法进行排序 排序算法的稳定性这里不予考虑
                int i;
                // A bubble sort that orders the list in place by ascending Distance; for example,
                // distances 7, 3, 5 become 3, 5, 7.
                for (i = intersectPoints.Count; i > 0; i--)
                {
                    for (int j = 0; j < i - 1; j++)
                    {
                        IntersectPoint tempPoint;
                        if (intersectPoints[j].Distance > intersectPoints[j + 1].Distance)
                        {
                            tempPoint = intersectPoints[j];
                            intersectPoints[j] = intersectPoints[j + 1];
                            intersectPoints[j + 1] = tempPoint;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return pnts;
        }

        // 计算2点距离
        private double CompouteTwoPointDistance(Point2D pntStart, Point2D pntEnd)
        {
            // Plain Euclidean distance; for example, (0,0) to (3,4) gives 5.
            double dis = -1d;
            double deltaX = pntStart.X - pntEnd.X;
            double deltaY = pntStart.Y - pntEnd.Y;
            dis = Math.Sqrt(deltaX * deltaX + deltaY * deltaY);
            return dis;
        }

        private GeoLine ConvertToLine(Geometry geoObject)
        {
            // Turns line-like CAD geometries into a GeoLine; most curve types use the library's
            // ConvertToLine(120), and GeoLineM uses the parameterless overload. Any other type
            // returns null, and the caller then skips the record.
            GeoLine geoLine = null;
            switch (geoObject.Type)
            {
                case GeometryType.GeoLine:
                    geoLine = geoObject as GeoLine;
                    break;
                case GeometryType.GeoArc:
                    geoLine = (geoObject as GeoArc).ConvertToLine(120);
                    break;
                case GeometryType.GeoEllipticArc:
                    geoLine = (geoObject as GeoEllipticArc).ConvertToLine(120);
                    break;
                case GeometryType.GeoCurve:
                    geoLine = (geoObject as GeoCurve).ConvertToLine(120);
                    break;
                case GeometryType.GeoBSpline:
                    geoLine = (geoObject as GeoBSpline).ConvertToLine(120);
                    break;
                case GeometryType.GeoLineM:
                    geoLine = (geoObject as GeoLineM).ConvertToLine();
                    break;
                case GeometryType.GeoCardinal:
                    geoLine = (geoObject as GeoCardinal).ConvertToLine(120);
                    break;
                case GeometryType.GeoChord:
                    geoLine = (geoObject as GeoChord).ConvertToLine(120);
                    break;
                case GeometryType.GeoLine3D:
                    geoLine = geoObject as GeoLine;
                    break;
                default:
                    break;
            }
            return geoLine;
        }

        private GeoRegion ConvertToRegion(Geometry geoObject)
        {
            // Turns region-like CAD geometries into a GeoRegion; GeoRectangle uses the
            // parameterless conversion and the other shapes use ConvertToRegion(120). Any other
            // type returns null, and the caller then skips the record.
            GeoRegion geoRegion = null;
            switch (geoObject.Type)
            {
                case GeometryType.GeoRegion:
                    geoRegion = geoObject as GeoRegion;
                    break;
                case GeometryType.GeoRectangle:
                    geoRegion = (geoObject as GeoRectangle).ConvertToRegion();
                    break;
                case GeometryType.GeoRoundRectangle:
                    geoRegion = (geoObject as GeoRoundRectangle).ConvertToRegion(120);
                    break;
                case GeometryType.GeoCircle:
                    geoRegion = (geoObject as GeoCircle).ConvertToRegion(120);
                    break;
                case GeometryType.GeoEllipse:
                    geoRegion = (geoObject as GeoEllipse).ConvertToRegion(120);
                    break;
                case GeometryType.GeoPie:
                    geoRegion = (geoObject as GeoPie).ConvertToRegion(120);
                    break;
                case GeometryType.GeoRegion3D:
                    geoRegion = geoObject as GeoRegion;
                    break;
                default:
                    break;
            }

            return geoRegion;
        }

        /// <summary>
        /// MapControl 的ActionChanged 响应式操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void MapControl_ActionChanged(object sender, ActionChangedEventArgs e)
        {
            // A change made while the middle button is held, or a change away from Pan, is
            // ignored.
            if (Control.MouseButtons != MouseButtons.Middle && e.OldAction != SuperMap.UI.Action.Pan)
            {
                // Choosing any action that is neither a browse action nor Draw ends the split
                // edit, then sets the chosen action on the map control again after EndEdit has
                // run.
                if (!_Toolkit.IsBrowseAction(e.NewAction) && e.NewAction != SuperMap.UI.Action.Draw)
                {
                    this.EndEdit();
                    IFormMap formMap = Application.ActiveForm as IFormMap;
                    formMap.MapControl.Action = e.NewAction;
                }
                else
                {
                    // For a browse action or Draw, the click counter is lowered by one; for
                    // example, 2 becomes 1, so the next click, which brings it back to 2, still
                    // passes a right click to the base class.
                    m_drawOver--;
                }
            }
        }

        /// <summary>
        /// 清除图层追踪层中的对象
        /// </summary>
        private void ClearTrackingLayer()
        {
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                // IndexOf finds the first item with the tag, or -1 when none is left; the loop
                // removes one item at a time until the tag is gone.
                int index = formMap.MapControl.Map.TrackingLayer.IndexOf(g_strSplitLayer);
                while (index != -1)
                {
                    formMap.MapControl.Map.TrackingLayer.Remove(index);
                    index = formMap.MapControl.Map.TrackingLayer.IndexOf(g_strSplitLayer);
                }
                // Any exception, for example when the active form is not a map, is swallowed here.
                formMap.MapControl.Map.RefreshTrackingLayer();
            }
            catch
            {
            }
        }
    }
}
