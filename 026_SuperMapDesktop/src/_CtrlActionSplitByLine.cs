/*
 * Splits the selected objects of editable region, line and CAD layers along a polyline the user
 * draws on the map. StartEdit switches the map to polyline tracking and hooks Tracking and
 * Tracked. When a line is finished, MapControl_Tracked queries each qualifying layer within the
 * line's bounds and splits each selected record with SplitRegion or SplitLine. It then deletes the
 * originals that were split and adds the pieces with the originals' non-system field values, all
 * inside one edit-history batch. The m_drawOver counter decides which right clicks reach the base
 * handler, and EndEdit unhooks the events and clears the split previews from the tracking layer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using System.Diagnostics;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 按照线对象分割面对象的控件按钮动作类。
	/// </summary>
	internal class _CtrlActionSplitByLine : _CtrlActionGeometryEditBase
	{
        /// <summary>
        /// This tag is given to every piece previewed on the tracking layer in SplitLine;
        /// ClearTrackingLayer removes items by the same tag.
        /// </summary>
        const string g_strSplitLayer = "Split";

        /// <summary>
        /// The tip is created on StartEdit only when null, and EndEdit disposes it and resets it to
        /// null, so each edit session builds a new tip.
        /// </summary>
        private SuperMap.Desktop.UI.UserTipsControl m_userTip = null;
        /// <summary>
        /// This is a click counter. StartEdit sets it to 2, each Tracking event resets it to 0,
        /// each map click adds 1, and a qualifying action change subtracts 1. A right click is
        /// forwarded to the base handler only when the count after the increment is at least 2.
        /// </summary>
        private int m_drawOver;

		/// <summary>
		/// 构造函数。
		/// </summary>
		public _CtrlActionSplitByLine()
            : base()
		{
            // The same function ID is used for the usage-count calls and for exception output in
            // MapControl_Tracked.
            m_funID = FunctionID.mapEditSplitLine;
		}

		/// <summary>
		/// 构造函数。
		/// </summary>
		/// <param name="caller">ICommand 接口对象，调用者。</param>
        public _CtrlActionSplitByLine(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
		{
            m_funID = FunctionID.mapEditSplitLine;
		}

        #region _CtrlActionEditBase 成员

        protected override bool EditEnable
        {
            get
            {
                bool enable = false;
                // Any other active form, including none, leaves the tool disabled; for a map form,
                // availability comes from its edit state.
                if (Application.ActiveForm is FormMap)
                {
                    enable = (Application.ActiveForm as FormMap).EditState.IsSplitByLineEnable;
                }
                return enable;
            }
        }

        /// <summary>
        /// 编辑之前的状态
        /// </summary>
        protected override EditStateAction EidtAction
        {
            get
            {
                return EditStateAction.SplitByLine;
            }
        }

        protected override void StartEdit()
        {
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                // The cutting line is drawn as a tracked polyline, and the Tracked handler
                // receives it as e.Geometry.
                formMap.MapControl.Action = SuperMap.UI.Action.CreatePolyline;
                formMap.MapControl.TrackMode = TrackMode.Edit;
                
                // Starting at 2 means a right click made before any drawing raises the count to 3,
                // so that click is passed straight to the base handler.
                m_drawOver = 2;
                // These subscriptions are paired with the removals in EndEdit.
                formMap.MapControl.Tracking += new TrackingEventHandler(MapControl_Tracking);
                formMap.MapControl.Tracked += new TrackedEventHandler(MapControl_Tracked);

                if (m_userTip == null)
                {
                    m_userTip = new UserTipsControl(formMap.MapControl);
                }
                // The tip first shows the instruction text. Tracking swaps it to the right-click
                // hint, and Tracked restores this text after each split.
                m_userTip.Text = MapEditorResources.String_ClipRegionByLineInfo;
                m_userTip.StartToShow();

                // base.StartEdit runs last, after the map action, the handlers and the tip are in
                // place.
                base.StartEdit();
            }
            catch (Exception ex)
            {
                // Failures are written to Output as a stack trace instead of propagating to the
                // caller.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        protected override void EndEdit()
        {
            try
            {
                // Here base.EndEdit runs first, the reverse of the order used in StartEdit.
                base.EndEdit();
                IFormMap formMap = Application.ActiveForm as IFormMap;
                // Removing a newly created delegate works because delegates compare equal when
                // their target and method match.
                formMap.MapControl.Tracking -= new TrackingEventHandler(MapControl_Tracking);
                formMap.MapControl.Tracked -= new TrackedEventHandler(MapControl_Tracked);

                // Disposing and nulling the tip makes the next StartEdit build a new one.
                if (m_userTip != null)
                {
                    m_userTip.Close();
                    m_userTip.Dispose();
                    m_userTip = null;
                }
                // This removes the previews of split lines that SplitLine added under
                // g_strSplitLayer.
                ClearTrackingLayer();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        protected override void MapControl_MouseClick(object sender, MouseEventArgs e)
        {
            // Every click counts, left or right, including the clicks that place vertices of the
            // cutting line.
            m_drawOver++;

            //右键，任务结束
            if (e.Button == MouseButtons.Right && m_drawOver >= 2)
            {
                // For example, after Tracking resets the count to 0, the first following click
                // makes it 1 and is not forwarded. The second click makes it 2, so a right click
                // at that point reaches the base handler.
                base.MapControl_MouseClick(sender, e);
            }
        }

        void MapControl_Tracking(object sender, TrackingEventArgs e)
        {
            // Drawing has started, so the count drops to 0 and the right clicks used while drawing
            // are held back from the base handler.
            m_drawOver = 0;

            // Checking first avoids reassigning the same text on every Tracking event.
            if (m_userTip.Text != MapEditorResources.String_RightClickToEnd)
            {
                m_userTip.Text = MapEditorResources.String_RightClickToEnd;
            }
        }

        /// <summary>
        /// 跟踪绘制完成之后分割Region对象
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MapControl_Tracked(object sender, TrackedEventArgs e)
        {
            // 读释放方法提出到此，确保无论是否出现异常都能被释放掉
            Recordset recordset = null;
            (Application.ActiveForm as Form).Cursor = Cursors.WaitCursor;
            //通知功能点开始记数
            try
            {
                // This is paired with FunctionSuccess at the end of the try; an exception is
                // written to Output with this function ID instead.
                Application.ActiveApplication.UserInfoManage.FunctionStart(this.m_funID);

                IFormMap formMap = Application.ActiveForm as IFormMap;
                // This is the finished cutting line; SplitRegion and SplitLine both cut against
                // it.
                GeoLine baseLine = e.Geometry as GeoLine;
                // All deletions and additions across every layer below are recorded between
                // BatchBegin and BatchEnd.
                formMap.MapControl.EditHistory.BatchBegin();
                // This maps each new piece to the field values it should receive. It is cleared
                // per layer, and all pieces of one source record share the same values dictionary.
                Dictionary<Geometry, Dictionary<string, object>> resultGeometry = new Dictionary<Geometry, Dictionary<string, object>>();

                List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                foreach (Layer layer in layers)
                {
                    //如果当前图层能编辑且当前图层结果集中含有对象
                    if (layer.IsEditable && layer.Selection.Count > 0)
                    {
                        // Layers of any other dataset type are skipped even when they have a
                        // selection.
                        if (layer.Dataset.Type == DatasetType.Region || layer.Dataset.Type == DatasetType.Line || layer.Dataset.Type == DatasetType.CAD)
                        {
                            // The selected IDs are copied out because Selection.Clear below would
                            // otherwise lose them.
                            List<int> nCurResultIDs = new List<int>(layer.Selection.Count);
                            for (int i = 0; i < layer.Selection.Count; i++)
                            {
                                nCurResultIDs.Add(layer.Selection[i]);
                            }
                            DatasetVector datasetVector = (layer.Dataset as SuperMap.Data.DatasetVector);

                            //需要分割的对象集合
                            resultGeometry.Clear();
                            // Querying by the cutting line's bounding box narrows the candidates.
                            // A selected object whose record is not returned by this query is not
                            // split.
                            recordset = datasetVector.Query(baseLine.Bounds, CursorType.Dynamic);
                            // 质检直接选中数据集却无法执行功能
                            if (recordset != null && recordset.RecordCount > 0)
                            {
                                // The layer's selection is emptied before any originals are
                                // deleted.
                                layer.Selection.Clear();
                                Geometry geometry = null;
                                GeoStyle geoStyle = null;

                                // RecordsetDelete is given the edit history. Begin is called here
                                // and Update after the loop, and deletions are queued per record
                                // ID in between.
                                RecordsetDelete recordsetDelete = new RecordsetDelete(recordset, formMap.MapControl.EditHistory);
                                recordsetDelete.Begin();
                                while (!recordset.IsEOF)
                                {
                                    //如果这个对象是结果集中对象，则需要分割
                                    if (nCurResultIDs.Contains(recordset.GetID()))
                                    {
                                        // geometry stays null for records that are not selected,
                                        // so the split block below is skipped for them and the
                                        // cursor only advances.
                                        geometry = recordset.GetGeometry();
                                        geoStyle = geometry.Style;

                                        //如果当前是CAD数据集，则将分割后的对象转换为面或线对象。
                                        if (layer.Dataset.Type == DatasetType.CAD)
                                        {
                                            // oldGeometry keeps the original so it can be disposed
                                            // once a converted object replaces it.
                                            Geometry oldGeometry = geometry;
                                            // Line-like CAD shapes become GeoLine and region-like
                                            // ones become GeoRegion. Any other CAD shape gets a
                                            // null geometry and is stepped over unsplit.
                                            if (_Toolkit.IsLineGeometry(geometry))
                                            {
                                                if (geometry.Type != GeometryType.GeoLine)
                                                {
                                                    geometry = ConvertToLine(geometry);
                                                }
                                            }
                                            else if (_Toolkit.IsRegionGeometry(geometry))
                                            {
                                                if (geometry.Type != GeometryType.GeoRegion)
                                                {
                                                    geometry = ConvertToRegion(geometry);
                                                }
                                            }
                                            else
                                            {
                                                geometry = null;
                                                geoStyle = null;
                                            }

                                            // When conversion produced a different, non-null
                                            // object, the original's style is cloned before the
                                            // original is disposed, so the pieces keep the CAD
                                            // object's look.
                                            if (geometry != null && geometry != oldGeometry)
                                            {
                                                geoStyle = oldGeometry.Style.Clone();
                                                oldGeometry.Dispose();
                                            }
                                        }
                                    }
                                    //调用分割方法。
                                    if (geometry != null)
                                    {
                                        try
                                        {
                                            // Field values are collected by name, skipping system
                                            // fields, so the new records carry the attributes of
                                            // the record they replace.
                                            Dictionary<string, object> values = new Dictionary<string, object>();

                                            FieldInfos fieldInfos = recordset.GetFieldInfos();
                                            object[] fieldValues = recordset.GetValues();
                                            for (int i = 0; i < fieldValues.Length; i++)
                                            {
                                                if (!fieldInfos[i].IsSystemField)
                                                {
                                                    values.Add(fieldInfos[i].Name, fieldValues[i]);
                                                }
                                            }
                                            // This starts as true, and only SplitRegion or
                                            // SplitLine can turn it false. Both return false when
                                            // no split happened, which keeps the original record.
                                            bool isDelete = true;
                                            if (geometry.Type == GeometryType.GeoRegion)
                                            {
                                                isDelete = SplitRegion(geometry as GeoRegion, baseLine, resultGeometry, values, geoStyle);
                                            }
                                            else if (geometry.Type == GeometryType.GeoLine)
                                            {
                                                // A zero node-snap tolerance is replaced by the
                                                // dataset's default before it is passed as the split
                                                // tolerance.
                                                if (recordset.Dataset.Tolerance.NodeSnap == 0)
                                                {
                                                    recordset.Dataset.Tolerance.SetDefault();
                                                }
                                                isDelete = SplitLine(geometry as GeoLine, baseLine, resultGeometry, values, recordset.Dataset.Tolerance.NodeSnap, geoStyle);
                                            }

                                            // Both branches advance the cursor, and the continue
                                            // below skips the MoveNext at the bottom of the loop,
                                            // so no record is skipped.
                                            if (isDelete)
                                            {
                                                recordsetDelete.Delete(recordset.GetID());
                                                recordset.MoveNext();
                                            }
                                            else
                                            {
                                                recordset.MoveNext();
                                            }

                                            continue;
                                        }
                                        finally
                                        {
                                            // The finally disposes the split source even when
                                            // continue leaves the block. Nulling it keeps the next
                                            // unselected record from reusing it.
                                            geometry.Dispose();
                                            geometry = null;
                                        }
                                    }
                                    recordset.MoveNext();
                                }
                                // This commits the deletions queued during the loop.
                                recordsetDelete.Update();
                            }
                            // 质检case：被分割的对象并没有删除掉，在rs未释放掉时，query的结果集不包含该被分割的对象
                            // 故将释放recordset代码修改到此处
                            CommonToolkit.ReleaseRecordset(ref recordset);

                            // 追加新生成的几何对象。
                            if (resultGeometry.Count > 0)
                            {
                                recordset = null;
                                try
                                {
                                    // A fresh recordset over the dataset receives the new pieces.
                                    // RecordsetAddNew is also handed the edit history.
                                    recordset = (layer.Dataset as DatasetVector).GetRecordset(true, CursorType.Dynamic);
                                    RecordsetAddNew recordsetAddNew = new RecordsetAddNew(recordset, (Application.ActiveForm as FormMap).MapControl.EditHistory);
                                    recordsetAddNew.Begin();
                                    // Each key is a new piece and its value holds the copied field
                                    // values. A failure here is logged with the function ID, and
                                    // the recordset is still disposed.
                                    foreach (Geometry geo in resultGeometry.Keys)
                                    {
                                        recordsetAddNew.AddNew(geo, resultGeometry[geo]);
                                    }
                                    recordsetAddNew.Update();
                                }
                                catch (System.Exception ex)
                                {
                                    Application.ActiveApplication.Output.Output(ex, InfoType.Exception, this.m_funID);
                                }
                                finally
                                {
                                    if (recordset != null)
                                    {
                                        recordset.Dispose();
                                        recordset = null;
                                    }
                                }
                            }
                        }
                    }
                }//for
                // This closes the batch opened before the layer loop, then redraws the map.
                formMap.MapControl.EditHistory.BatchEnd();
                formMap.MapControl.Map.Refresh();
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(this.m_funID);//记功结束
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, this.m_funID);
            }
            // This releases any recordset still held when an exception cut the loop short.
            CommonToolkit.ReleaseRecordset(ref recordset);
            // The instruction text is restored so the next cutting line can be drawn, and the
            // cursor returns to default.
            m_userTip.Text = MapEditorResources.String_ClipRegionByLineInfo;
            (Application.ActiveForm as Form).Cursor = Cursors.Default;
        }

        /// <summary>
        /// Turns a CAD curve into a GeoLine by calling the matching type's ConvertToLine with 120;
        /// GeoLineM's version takes no argument. Unlisted types give null, which the caller treats
        /// as a shape that is not split.
        /// </summary>
        private GeoLine ConvertToLine(Geometry geoObject)
        {
            GeoLine line = null;

            switch (geoObject.Type)
            {
                case GeometryType.GeoLine:
                    // GeoLine and GeoLine3D return the input itself cast as GeoLine, not a new
                    // object.
                    line = geoObject as GeoLine;
                    break;
                case GeometryType.GeoArc:
                    line = (geoObject as GeoArc).ConvertToLine(120);
                    break;
                case GeometryType.GeoEllipticArc:
                    line = (geoObject as GeoEllipticArc).ConvertToLine(120);
                    break;
                case GeometryType.GeoCurve:
                    line = (geoObject as GeoCurve).ConvertToLine(120);
                    break;
                case GeometryType.GeoBSpline:
                    line = (geoObject as GeoBSpline).ConvertToLine(120);
                    break;
                case GeometryType.GeoLineM:
                    line = (geoObject as GeoLineM).ConvertToLine();
                    break;
                case GeometryType.GeoCardinal:
                    line = (geoObject as GeoCardinal).ConvertToLine(120);
                    break;
                case GeometryType.GeoChord:
                    line = (geoObject as GeoChord).ConvertToLine(120);
                    break;
                case GeometryType.GeoLine3D:
                    line = geoObject as GeoLine;
                    break;
                default:
                    break;
            }

            return line;
        }

        /// <summary>
        /// Uses the same scheme for region-like CAD shapes. Rectangles convert without an argument,
        /// while rounded rectangles, circles, ellipses and pies pass 120. GeoRegion and GeoRegion3D
        /// come back as the input itself, and unlisted types give null.
        /// </summary>
        private GeoRegion ConvertToRegion(Geometry geoObject)
        {
            GeoRegion reg = null;

            switch (geoObject.Type)
            {
                case GeometryType.GeoRegion:
                    reg = geoObject as GeoRegion;
                    break;
                case GeometryType.GeoRectangle:
                    reg = (geoObject as GeoRectangle).ConvertToRegion();
                    break;
                case GeometryType.GeoRoundRectangle:
                    reg = (geoObject as GeoRoundRectangle).ConvertToRegion(120);
                    break;
                case GeometryType.GeoCircle:
                    reg = (geoObject as GeoCircle).ConvertToRegion(120);
                    break;
                case GeometryType.GeoEllipse:
                    reg = (geoObject as GeoEllipse).ConvertToRegion(120);
                    break;
                case GeometryType.GeoPie:
                    reg = (geoObject as GeoPie).ConvertToRegion(120);
                    break;
                case GeometryType.GeoRegion3D:
                    reg = geoObject as GeoRegion;
                    break;
                default:
                    break;
            }

            return reg;
        }
        #region 分割方法。

        /// <summary>
        /// 分割传入的面对象为两个新的面对象，并将新对象添加到resultGeometry中。
        /// </summary>
        /// <param name="region"></param>
        /// <param name="baseLine"></param>
        /// <param name="resultGeometry"></param>
        /// <returns></returns>
        internal bool SplitRegion(GeoRegion region, GeoLine baseLine, Dictionary<Geometry, Dictionary<string, object>> resultGeometry, Dictionary<string, object> values, GeoStyle geoStyle)
        {
            // Returns whether the library split succeeded; the caller deletes the original only
            // when this is true.
            bool bSplited = false;
            Recordset rd = null;
            try
            {

                // Both output regions are created here and then filled by Geometrist.SplitRegion.
                GeoRegion newRegion1 = new GeoRegion();
                GeoRegion newRegion2 = new GeoRegion();

                //分割面成功，返回的是两个新的面对象，新的面对象ID为0，不保证顺序。
                try
                {
                    // An exception from the library is swallowed and leaves bSplited false, so the
                    // region stays as it was.
                    bSplited = Geometrist.SplitRegion(region, baseLine, newRegion1, newRegion2);
                }
                catch
                {
                }

                if (bSplited && newRegion1 != null && newRegion2 != null)
                {
                    if (geoStyle != null)
                    {
                        // Each piece gets its own clone of the source style.
                        newRegion1.Style = geoStyle.Clone();
                        newRegion2.Style = geoStyle.Clone();
                    }
                    // Both pieces are keyed separately but point to the same values dictionary.
                    resultGeometry.Add(newRegion1, values);
                    resultGeometry.Add(newRegion2, values);
                }

            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            finally
            {
                if (rd != null)
                {
                    rd.Dispose();
                }
            }
            return bSplited;
        }

        /// <summary>
        /// 分割线对象
        /// </summary>
        /// <param name="desLine"></param>
        /// <param name="baseLine"></param>
        /// <param name="resultGeometrys"></param>
        /// <returns></returns>
        internal bool SplitLine(GeoLine desLine, GeoLine baseLine, Dictionary<Geometry, Dictionary<string, object>> resultGeometrys, Dictionary<string, object> values, double tolerance, GeoStyle geoStyle)
        {
            // Splits desLine with Geometrist.SplitLine and previews each piece on the tracking
            // layer. It then adds the pieces, with the source's field values, to resultGeometrys,
            // and returns true only when two or more pieces came back.
            bool succeed = false;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                GeoLine[] lines = null;

                // These are the preview styles: pieces alternate red and blue at width 0.6, which
                // sets neighbouring pieces apart on the tracking layer.
                GeoStyle style = new GeoStyle();
                style.LineWidth = 0.6;
                style.LineColor = Color.Red;

                GeoStyle style1 = new GeoStyle();
                style1.LineWidth = 0.6;
                style1.LineColor = Color.Blue;

                //判断线对象是否有指定的分割点。
                lines = Geometrist.SplitLine(desLine, baseLine, tolerance);

                // Fewer than two pieces means no split, so nothing is added and the original
                // record is kept.
                if (lines.Length >= 2)
                {
                    succeed = true;
                    for (int i = 0; i < lines.Length; i++)
                    {
                        GeoStyle oldStyle = lines[i].Style;
                        // Even indexes get red and odd indexes get blue; for example, three pieces
                        // show red, blue, red.
                        if (i % 2 == 0)
                        {
                            lines[i].Style = style;
                        }
                        else
                        {
                            lines[i].Style = style1;
                        }
                        // Each piece is added under the g_strSplitLayer tag while it still carries
                        // the preview style. The piece's style is then switched to a clone of the
                        // source style, or back to its own when geoStyle is null, before it is
                        // stored as a result.
                        formMap.MapControl.Map.TrackingLayer.Add(lines[i], g_strSplitLayer);
                        if (geoStyle != null)
                        {
                            lines[i].Style = geoStyle.Clone();
                        }
                        else
                        {
                            lines[i].Style = oldStyle;
                        }
                        resultGeometrys.Add(lines[i], values);
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return succeed;
        }

        /// <summary>
        /// Cuts desLine at each crossing with baseLine, in order along desLine. Each step cuts the
        /// remaining tail, lines[1], at the next intersection and stores the head, lines[0]; after
        /// the last crossing the tail is stored. Returns an empty array when there are no crossings
        /// or an exception occurs.
        /// </summary>
        internal GeoLine[] SplitLine(GeoLine desLine, GeoLine baseLine, double tolerance)
        {
            List<GeoLine> resultGeometrys = new List<GeoLine>();
            try
            {
                List<IntersectPoint> intersectPoints = new List<IntersectPoint>();
                try
                {
                    if (CalculateIntersects(desLine, baseLine, ref intersectPoints))
                    {
                        GeoLine[] lines = new GeoLine[2];
                        // lines[1] holds the part still to be cut and starts as the whole line.
                        lines[1] = desLine;

                        GeoPoint desPoint = null;
                        for (int i = 0; i < intersectPoints.Count; i++)
                        {
                            desPoint = new GeoPoint(intersectPoints[i].IntersectPoint2D);
                            // The intersections are sorted by distance from the start of desLine,
                            // so each cut is taken on the current tail in order.
                            GeoLine[] pieces = Geometrist.SplitLine(lines[1], desPoint, tolerance);
                            desPoint.Dispose();

                            if (pieces != null && pieces.Length >= 2)
                            {
                                // When a cut yields more than two pieces, the pieces from index 2
                                // on are appended as extra parts of lines[1], so the tail stays
                                // one multi-part line. Only part 0 of each extra piece is copied.
                                lines = pieces;
                                for (int j = 2; j < lines.Length; j++)
                                {
                                    lines[1].AddPart(new Point2Ds(lines[j][0].ToArray()));
                                }
                                resultGeometrys.Add(lines[0]);
                            }
                            // The tail is added once, at the last intersection, whether or not
                            // that last cut succeeded. For example, two successful cuts give the
                            // first head, the second head and the final tail, three lines in all.
                            if (i == intersectPoints.Count - 1)
                            {
                                resultGeometrys.Add(lines[1]);
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return resultGeometrys.ToArray();
        }

        /// <summary>
        /// 计算交点，从左到右排序的交点列表中返回交点列表
        /// </summary>
        /// <returns></returns>
        private bool CalculateIntersects(GeoLine desLine, GeoLine baseLine, ref List<IntersectPoint> intersectPoints)
        {
            // Collects every point where a segment of desLine crosses a segment of part 0 of
            // baseLine, and tags each with its segment index and its distance along desLine. The
            // list is then sorted by that distance, and the method returns true when at least one
            // point was found.
            bool result = false;
            try
            {
                if (desLine != null && baseLine != null)
                {
                    Point2Ds desLinePoints = new Point2Ds();
                    List<int> partEnds = new List<int>();
                    int i;
                    for (i = 0; i < desLine.PartCount; i++)
                    {
                        // All parts are joined into one point list; the segment between the end
                        // of one part and the start of the next is skipped below.
                        desLinePoints.AddRange(desLine[i].ToArray());
                        // partEnds records the index of each part's last point in the joined list;
                        // for example, parts of 3 and 2 points give indexes 2 and 4.
                        partEnds.Add(desLinePoints.Count - 1);
                    }

                    Point2Ds allNextPoints = new Point2Ds();
                    // Only part 0 of baseLine is used as the cutting line.
                    allNextPoints.AddRange(baseLine[0].ToArray());

                    for (i = 0; i < desLinePoints.Count - 1; i++)
                    {
                        // Skipping i at a part end drops the segment that would join one part's
                        // last point to the next part's first point.
                        if (partEnds.Contains(i))
                        {
                            continue;
                        }
                        int j;
                        for (j = 0; j < allNextPoints.Count - 1; j++)
                        {
                            try
                            {
                                Point2D intersect = Geometrist.IntersectLine(
                                   allNextPoints[j],
                                   allNextPoints[j + 1],
                                   desLinePoints[i],
                                   desLinePoints[i + 1],
                                   false);
                                // An empty Point2D means this pair of segments gives no
                                // intersection.
                                if (!intersect.IsEmpty)
                                {
                                    // dist is measured along the joined point list, so it serves
                                    // only for ordering and duplicate checks.
                                    double dist = CalculateDistance(desLinePoints, intersect, i);
                                    if (NeedAdded(intersectPoints, dist))
                                    {
                                        IntersectPoint inPt = new IntersectPoint(intersect, i, dist);
                                        intersectPoints.Add(inPt);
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
                        result = true;
                        // Sorts the list in place by distance, nearest first.
                        SortPointsByLine(intersectPoints);
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// Returns false when a stored point has exactly the same distance. For points
        /// (0,0),(3,0),(3,4), a crossing at vertex (3,0) gives 3 from segment 0 and 3 + 0 from
        /// segment 1, so the second is dropped; only exact equality counts.
        /// </summary>
        private bool NeedAdded(List<IntersectPoint> intersectPoints, double distance)
        {
            bool result = true;
            try
            {
                foreach (IntersectPoint point in intersectPoints)
                {
                    if (point.Distance == distance)
                    {
                        result = false;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// Measures the length along the joined points up to endPoint on segment nSegment: the full
        /// lengths of segments 0 to nSegment − 1, plus the distance from point nSegment to
        /// endPoint. For points (0,0),(3,0),(3,4) and endPoint (3,2) on segment 1, this gives 3 + 2
        /// = 5.
        /// </summary>
        private double CalculateDistance(Point2Ds desLinePoints, Point2D endPoint, int nSegment)
        {
            double distance = 0;
            try
            {
                int i = 0;
                for (i = 0; i < nSegment; i++)
                {
                    distance += CompouteTwoPointDistance(desLinePoints[i], desLinePoints[i + 1]);
                }
                // After the loop, i equals nSegment, so this adds the partial length on the
                // segment that holds the point.
                distance += CompouteTwoPointDistance(desLinePoints[i], endPoint);
            }
            catch
            {
            }
            return distance;
        }

        /// <summary>
        /// Bubble-sorts the caller's list by Distance, ascending, in place; each outer pass moves
        /// the largest remaining distance to the end.
        /// </summary>
        private Point2Ds SortPointsByLine(List<IntersectPoint> intersectPoints)
        {
            Point2Ds sortedPoints = null;
            try
            {
                for (int i = intersectPoints.Count; i > 0; i--)
                {
                    for (int j = 0; j < i - 1; j++)
                    {
                        if (intersectPoints[j].Distance > intersectPoints[j + 1].Distance)
                        {
                            IntersectPoint temp = intersectPoints[j];
                            intersectPoints[j] = intersectPoints[j + 1];
                            intersectPoints[j + 1] = temp;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return sortedPoints;
        }

        /// <summary>
        /// Returns the Euclidean distance; for example, (0,0) and (3,4) give 5. The initial −1 is
        /// always overwritten.
        /// </summary>
        private double CompouteTwoPointDistance(Point2D pntStart, Point2D pntEnd)
        {
            double dDistance = -1;
            double x = pntStart.X - pntEnd.X;
            double y = pntStart.Y - pntEnd.Y;
            dDistance = Math.Sqrt(x * x + y * y);

            return dDistance;
        }
        #endregion

        /// <summary>
        /// 鼠标右键任务结束
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void MapControl_ActionChanged(object sender, ActionChangedEventArgs e)
        {
            // Changes made with the middle mouse button held, and changes away from Select, are
            // ignored and leave both the counter and the edit untouched.
            if (Control.MouseButtons != MouseButtons.Middle
                && e.OldAction != SuperMap.UI.Action.Select)
            {
                // Switching to any non-browse action other than CreatePolyline ends the split
                // tool, then sets the requested action again on the map control.
                if (!_Toolkit.IsBrowseAction(e.NewAction) && e.NewAction != SuperMap.UI.Action.CreatePolyline)
                {
                    this.EndEdit();
                    IFormMap formMap = Application.ActiveForm as IFormMap;
                    formMap.MapControl.Action = e.NewAction;
                }
                else
                {
                    // A browse action or CreatePolyline keeps the tool running and takes one from
                    // the click counter, so one more click is needed before a right click is
                    // forwarded.
                    m_drawOver--;
                }
            }
        }

        /// <summary>
        /// Removes items tagged g_strSplitLayer one at a time, looking the tag up again after each
        /// removal until IndexOf gives −1, then refreshes the tracking layer. Errors here are
        /// swallowed.
        /// </summary>
        private void ClearTrackingLayer()
        {
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                int index = formMap.MapControl.Map.TrackingLayer.IndexOf(g_strSplitLayer);
                while (index != -1)
                {
                    formMap.MapControl.Map.TrackingLayer.Remove(index);
                    index = formMap.MapControl.Map.TrackingLayer.IndexOf(g_strSplitLayer);
                }

                formMap.MapControl.Map.RefreshTrackingLayer();
            }
            catch
            {
            }
        }

        #endregion
        #region 求交点内部类

        /// <summary>
        /// Describes one crossing of desLine with the cutting line: its coordinates, the index of
        /// its segment in the joined point list, and its distance along desLine from the first
        /// point.
        /// </summary>
        struct IntersectPoint
        {
            public IntersectPoint(Point2D intersectPoint2D, int nSegment, double dDistance)
            {
                m_intersectPoint2D = intersectPoint2D;
                m_nSegment = nSegment;
                m_dDistance = dDistance;
            }
            public IntersectPoint(IntersectPoint intersectPoint)
            {
                // Assigning to this copies all three fields from the given value.
                this = intersectPoint;
            }

            private Point2D m_intersectPoint2D;
            public Point2D IntersectPoint2D
            {
                get
                {
                    return m_intersectPoint2D;
                }
            }
            private int m_nSegment;
            public int Segment
            {
                get
                {
                    return m_nSegment;
                }
            }
            private double m_dDistance;
            public double Distance
            {
                get
                {
                    return m_dDistance;
                }
            }
        }
        #endregion
    }
}
