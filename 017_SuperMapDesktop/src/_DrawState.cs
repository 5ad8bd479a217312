/*
 * Holds four line and region editing options and, while any of them is on, reworks each geometry
 * just added on the map control. The option setters call UpdateDrawEvent, which subscribes to
 * GeometryAdded when an option turns on and unsubscribes when all are off. The handler opens one
 * recordset on the active editable layer's dataset, starts an edit-history batch and runs the
 * enabled steps in a fixed order: connect, close, split lines, split regions. Each step finds
 * neighbours by a bounds query, rewrites records through the shared recordset and logs its changes
 * in the edit history, so the result undoes as one batch.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using EditType = SuperMap.Data.EditType;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 画线、线板状态
    /// </summary>
    internal class _DrawState
    {
        /// <summary>
        /// True while GeometryAdded is subscribed; keeps UpdateDrawEvent from adding the handler a
        /// second time.
        /// </summary>
        bool m_hasRegister;

        MapControl m_mapControl;

        /// <summary>
        /// 绘制模式
        /// </summary>
        int m_drawMode;

        /// <summary>
        /// Option flags read by MapControl_GeometryAdded; the properties below change them and also
        /// update the event subscription.
        /// </summary>
        bool m_isAutoConnectLine = false;
        bool m_isAutoCloseLine = false;
        bool m_isAutoSplitLine = false;
        bool m_isAutoSplitRegion = false;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="mapControl">地图控件</param>
        public _DrawState(MapControl mapControl)
        {
            m_mapControl = mapControl;
            // No event is subscribed until one of the options is switched on.
            m_hasRegister = false;
        }

        /// <summary>
        /// 地图控件
        /// </summary>
        public MapControl MapControl
        {
            get
            {
                return m_mapControl;
            }
        }

        /// <summary>
        /// 引擎类型
        /// </summary>
        public EngineType CurrentEngineType
        {
            get
            {
                // UDB is returned when no layer is being edited; otherwise the engine of the
                // datasource holding the edited dataset, which UpdateRecordset hands to the batch
                // editor.
                EngineType engineType = EngineType.UDB;
                if (MapControl.ActiveEditableLayer != null)
                {
                    engineType = MapControl.ActiveEditableLayer.Dataset.Datasource.EngineType;
                }
                return engineType;
            }
        }

        /// <summary>
        /// 绘制模式
        /// </summary>
        public int DrawMode
        {
            set
            {
                m_drawMode = value;
            }

            get
            {
                return m_drawMode;
            }
        }

        /// <summary>
        /// 获取或设置自动创建连接线段
        /// </summary>
        public bool IsAutoConnectLine
        {
            get
            {
                return m_isAutoConnectLine;
            }
            set
            {
                m_isAutoConnectLine = value;
                // Changing any option re-evaluates whether the GeometryAdded handler is needed.
                UpdateDrawEvent();
            }
        }


        /// <summary>
        /// 获取或设置自动创建闭合线段
        /// </summary>
        public bool IsAutoCloseLine
        {
            get
            {
                return m_isAutoCloseLine;
            }
            set
            {
                m_isAutoCloseLine = value;
                UpdateDrawEvent();
            }
        }

        /// <summary>
        /// 获取或设置自动分割线选项
        /// </summary>
        public bool IsAutoSplitLine
        {
            get
            {
                return m_isAutoSplitLine;
            }
            set
            {
                m_isAutoSplitLine = value;
                UpdateDrawEvent();
            }
        }

        /// <summary>
        /// 获取或设置自动分割面选项
        /// </summary>
        public bool IsAutoSplitRegion
        {
            get
            {
                return m_isAutoSplitRegion;
            }
            set
            {
                m_isAutoSplitRegion = value;
                UpdateDrawEvent();
            }
        }

        /// <summary>
        /// 更新绘制过程中的事件
        /// </summary>
        private void UpdateDrawEvent()
        {
            // One enabled option is enough to keep the handler subscribed; only when all four are
            // off is it removed.
            if (m_isAutoConnectLine || m_isAutoCloseLine || m_isAutoSplitLine || m_isAutoSplitRegion)
            {
                if (!m_hasRegister)
                {
                    Register();
                }
            }
            else
            {
                // UnRegister may run with nothing subscribed; removing a handler that was never
                // added leaves the event as it is.
                UnRegister();
            }
        }
        /// <summary>
        /// 注册事件
        /// </summary>
        private void Register()
        {
            try
            {
                // If subscribing throws, the exception is swallowed and m_hasRegister stays false,
                // so the next setter call tries again.
                MapControl.GeometryAdded += new GeometryEventHandler(MapControl_GeometryAdded);
                m_hasRegister = true;
            }
            catch { }
        }
        /// <summary>
        /// 取消注册事件
        /// </summary>
        private void UnRegister()
        {
            try
            {
                MapControl.GeometryAdded -= new GeometryEventHandler(MapControl_GeometryAdded);
                m_hasRegister = false;
            }
            catch { }
        }

        /// <summary>
        /// 绘制结束时响应事件
        /// </summary>
        /// <param name="sender">MapControl</param>
        /// <param name="e">GeometryAdded事件参数</param>
        private void MapControl_GeometryAdded(object sender, GeometryEventArgs e)
        {
            Recordset recordset = null;
            bool isBatchBegun = false;

            try
            {
                // The new geometry lives in the active editable layer and e.ID is its record ID;
                // one dynamic recordset over the whole dataset is shared by all four steps and
                // released in finally.
                DatasetVector datasetVector = MapControl.ActiveEditableLayer.Dataset as DatasetVector;
                recordset = datasetVector.GetRecordset(false, CursorType.Dynamic);
                // isBatchBegun makes sure BatchEnd is called only for a batch that was actually
                // opened.
                MapControl.EditHistory.BatchBegin();
                isBatchBegun = true;

                // The order matters: each step re-reads the record by ID, so closing sees a line
                // already extended by connecting, and splitting works on the connected or closed
                // shape.
                if (m_isAutoConnectLine)
                {
                    AutoConnectLine(recordset, datasetVector, e.ID);
                }
                if (m_isAutoCloseLine)
                {
                    AutoCloseLine(recordset, datasetVector, e.ID);
                }
                if (IsAutoSplitLine)
                {
                    AutoSplitLine(recordset, datasetVector, e.ID);
                }
                if (m_isAutoSplitRegion)
                {
                    AutoSplitRegion(recordset, datasetVector, e.ID);
                }

                // The batch is closed in finally, also if an option throws. The exception only goes
                // to the output window.
            }
            catch(Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            finally
            {
                if (isBatchBegun)
                {
                    MapControl.EditHistory.BatchEnd();
                }
                CommonToolkit.ReleaseRecordset(ref recordset);
            }
        }

        #region 线工具条业务逻辑

        /// <summary>
        /// 自动封闭线对象
        /// </summary>
        /// <param name="datasetVector">当前编辑数据集</param>
        /// <param name="recordset">当前编辑结果集</param>
        /// <param name="currentId">当前编辑线ID</param>
        private void AutoCloseLine(Recordset recordset, DatasetVector datasetVector, int currentId)
        {
            // The record is read as a line, converting CAD curves; for any other geometry the
            // result is null and nothing is changed.
            GeoLine currentLine = GetCurrentGeometry(recordset, currentId, datasetVector.Type);

            if (currentLine != null)
            {
                // Only an open single-part line with at least three points is closed, by repeating
                // its first point: A,B,C becomes A,B,C,A. Two-point lines and multi-part lines
                // stay as they are.
                if (currentLine.PartCount == 1 && !this.IsClosedLine(currentLine) && currentLine[0].Count > 2)
                {
                    currentLine[0].Add(currentLine[0][0]);
                }
                // The record is rewritten and a Modify entry logged even when the line was already
                // closed or not eligible.
                recordset.SeekID(currentId);
                MapControl.EditHistory.Add(EditType.Modify, recordset, true);
                recordset.Edit();
                recordset.SetGeometry(currentLine);
                recordset.Update();
                CommonToolkit.ReleaseGeometry(ref currentLine);
            }
        }
        
        /// <summary>
        /// 自动连接线段几何对象,并且不修改端点
        /// </summary>
        /// <param name="datasetVector">当前编辑数据集</param>
        /// <param name="recordset">当前编辑数据集Recordset</param>
        /// <param name="currentId">当前编辑的ID值</param>
        private void AutoConnectLine(Recordset recordset, DatasetVector datasetVector, int currentId)
        {
            // Neighbours that meet the new line's start or end point, each turned so that it runs
            // into the start point or out of the end point, ready for ConnectTwoPolyLines.
            List<GeoLine> startConnectLines = new List<GeoLine>();
            List<GeoLine> endConnectLines = new List<GeoLine>();

            //如果吸附容限值没有设置的话，任何线段都不能连接，因此给一个默认值
            if (datasetVector.Tolerance.NodeSnap == 0)
            {
                datasetVector.Tolerance.SetDefault();
            }

            GeoLine currentLine = GetCurrentGeometry(recordset, currentId, datasetVector.Type);
            if (currentLine == null)
            {
                return;
            }

            // A closed line has no free ends to extend.
            if (IsClosedLine(currentLine))
            {
                return;
            }

            // The query only matches by extent; the checks below narrow the results to lines that
            // actually meet the new line. Both ends are taken from the first part only.
            Recordset queryRecordset = QueryRecordset(datasetVector, currentLine);
            Point2D startPrev = currentLine[0][0];
            Point2D endPrev = currentLine[0][currentLine[0].Count-1];

            if (queryRecordset != null && !queryRecordset.IsEmpty)
            {
                queryRecordset.MoveFirst();

                while (!queryRecordset.IsEOF)
                {
                    if (queryRecordset.GetID() == currentId)
                    {
                        queryRecordset.MoveNext();
                        continue;
                    }

                    GeoLine tempLine = queryRecordset.GetGeometry() as GeoLine;
                    if (tempLine == null)
                    {
                        queryRecordset.MoveNext();
                        continue;
                    }

                    // Neighbours with no common point, or identical to the new line, are skipped.
                    bool intersected = Geometrist.HasCommonPoint(currentLine, tempLine);

                    bool identical = Geometrist.IsIdentical(currentLine, tempLine);

                    //如果线段相同或不相交
                    if (!intersected || identical)
                    {
                        queryRecordset.MoveNext();
                        CommonToolkit.ReleaseGeometry(ref tempLine);
                        continue;
                    }

                    List<Point2D> intersectionPoints = new List<Point2D>();
                    // Crossings are computed between the first parts only; an end of the new line
                    // counts only if it is one of these points and exactly equals an end of the
                    // neighbour.
                    Point2D[] crossPoints = Geometrist.IntersectPolyLine(currentLine[0], tempLine[0]);
                    if (crossPoints != null)
                    {
                        intersectionPoints.AddRange(crossPoints);
                    }

                    //比较起点
                    if (intersectionPoints.Contains(startPrev))
                    {
                        // On the start side the neighbour must end at the start point, so one that
                        // begins there is reversed: neighbour P,Q,R touching start P becomes
                        // R,Q,P.
                        if (startPrev.Equals(tempLine[0][0]))
                        {
                            //反转后，添加到list
                            tempLine.Reverse();
                            startConnectLines.Add(tempLine);
                        }
                        else if (startPrev.Equals(tempLine[0][tempLine[0].Count - 1]))
                        {
                            startConnectLines.Add(tempLine);
                        }
                    }

                    //比较终点
                    if (intersectionPoints.Contains(endPrev))
                    {
                        // On the end side the neighbour must begin at the end point, so one that
                        // ends there is reversed.
                        if (endPrev.Equals(tempLine[0][tempLine[0].Count - 1]))
                        {
                            //反转后，添加列表
                            tempLine.Reverse();
                            endConnectLines.Add(tempLine);
                        }
                        else if (endPrev.Equals(tempLine[0][0]))
                        {
                            endConnectLines.Add(tempLine);
                        }
                    }

                    // A side is joined only with exactly one neighbour and the counts only grow,
                    // so once both sides have two or more nothing can be joined and the scan
                    // stops.
                    if (startConnectLines.Count > 1 && endConnectLines.Count > 1)
                    {
                        break;
                    }
                    queryRecordset.MoveNext();
                }
            }
            CommonToolkit.ReleaseRecordset(ref queryRecordset);

            Dictionary<string, object> userFieldValues = null;
            // Two or more neighbours at one end leave that end alone. The attribute values of the
            // merged neighbour are later copied onto the new line's record.
            if (startConnectLines.Count == 1 && endConnectLines.Count == 1)
            {
                userFieldValues = GetUserDefineFieldValues(recordset, startConnectLines[0].ID);
                // When the same record meets both ends, it is appended once after the new line and
                // its record deleted.
                if (endConnectLines[0].ID == startConnectLines[0].ID)
                {
                    currentLine = ConnectTwoPolyLines(currentLine, endConnectLines[0]);
                    DeleteRecordset(recordset, endConnectLines[0].ID);
                }
                else
                {
                    // Otherwise the start neighbour is prepended and the end neighbour appended,
                    // and both records are deleted: R,Q,P plus P,S,T plus T,U gives R,Q,P,S,T,U.
                    currentLine = ConnectTwoPolyLines(startConnectLines[0], currentLine);
                    DeleteRecordset(recordset, startConnectLines[0].ID);
                    currentLine = ConnectTwoPolyLines(currentLine, endConnectLines[0]);
                    DeleteRecordset(recordset, endConnectLines[0].ID);
                }
            }
            else
            {
                // Only one side can match here, so only that neighbour is merged and its attribute
                // values are used.
                if (startConnectLines.Count == 1)
                {
                    userFieldValues = GetUserDefineFieldValues(recordset, startConnectLines[0].ID);
                    currentLine = ConnectTwoPolyLines(startConnectLines[0], currentLine);
                    DeleteRecordset(recordset, startConnectLines[0].ID);
                }
                if (endConnectLines.Count == 1)
                {
                    userFieldValues = GetUserDefineFieldValues(recordset, endConnectLines[0].ID);
                    currentLine = ConnectTwoPolyLines(currentLine, endConnectLines[0]);
                    DeleteRecordset(recordset, endConnectLines[0].ID);
                }
            }
            // The merged geometry and copied attributes are written under the new line's ID, so
            // the new record survives while the neighbours' records are deleted.
            if (startConnectLines.Count == 1 || endConnectLines.Count == 1)
            {
                recordset.SeekID(currentId);
                MapControl.EditHistory.Add(EditType.Modify, recordset, true);
                recordset.Edit();
                recordset.SetGeometry(currentLine);
                recordset.SetValues(userFieldValues);
                recordset.Update();
            }

            #region 释放列表中的对象
            CommonToolkit.ReleaseGeometry(ref currentLine);
            ReleaseGeometryList(startConnectLines);
            ReleaseGeometryList(endConnectLines);
            #endregion
        }

        /// <summary>
        /// 自动分割线
        /// </summary>
        /// <param name="datasetVector">当前编辑数据集</param>
        /// <param name="recordset">当前编辑数据集Recordset</param>
        /// <param name="currentId">当前编辑的ID值</param>
        private void AutoSplitLine(Recordset recordset, DatasetVector datasetVector, int currentId)
        {
            // Maps each record ID to the pieces that should replace it; an empty list leaves that
            // record untouched.
            Dictionary<int, List<GeoLine>> geoLineDictionary = new Dictionary<int, List<GeoLine>>();
            // Every intersection found with any neighbour, used at the end to break the new line
            // itself.
            List<Point2D> intersectPoints = new List<Point2D>();
            if (datasetVector.Tolerance.NodeSnap == 0)
            {
                datasetVector.Tolerance.SetDefault();
            }
            GeoLine currentLine = GetCurrentGeometry(recordset, currentId, datasetVector.Type);
            if (currentLine == null)
            {
                return;
            }

            Recordset queryRecordset = QueryRecordset(datasetVector, currentLine);
            if (!queryRecordset.IsEmpty)
            {
                queryRecordset.MoveFirst();
                while (!queryRecordset.IsEOF)
                {
                    if (currentId == queryRecordset.GetID())
                    {
                        queryRecordset.MoveNext();
                        continue;
                    }

                    Geometry tempGeometry = queryRecordset.GetGeometry();
                    // Neighbours that are neither lines nor convertible CAD curves are skipped.
                    GeoLine targetLine = this.ConvertToLine(tempGeometry, datasetVector.Type);

                    if (targetLine == null)
                    {
                        queryRecordset.MoveNext();
                        continue;
                    }

                    List<GeoLine> tempLines = new List<GeoLine>();
                    List<Point2D> tempIntersectPoints = new List<Point2D>();

                    // The points found with this neighbour break only this neighbour; they are
                    // also collected to break the new line.
                    GetIntersectionPoints(currentLine, targetLine, ref tempIntersectPoints);

                    intersectPoints.AddRange(tempIntersectPoints.ToArray());
                    SplitLineByPoints(tempIntersectPoints, targetLine, datasetVector.Tolerance.NodeSnap, ref tempLines);

                    // Each piece takes over the style of the line it was cut from.
                    SetStyle(targetLine.Style, tempLines);

                    geoLineDictionary.Add(targetLine.ID, tempLines);
                    queryRecordset.MoveNext();

                    CommonToolkit.ReleaseGeometry(ref targetLine);
                }
            }
            CommonToolkit.ReleaseRecordset(ref queryRecordset);

            List<GeoLine> currentLines = new List<GeoLine>();
            //如果当前的线是相互打断的线，则将本身所分割的线的起始点进行二次打断
            SplitLineByPoints(intersectPoints, currentLine, datasetVector.Tolerance.NodeSnap, ref currentLines);
            // The new line's pieces are stored under its own ID, after those of the neighbours.
            geoLineDictionary.Add(currentId, currentLines);

            //将结果更新到当前数据集中
            UpdateRecordset(geoLineDictionary, recordset);

            #region 释放列表中的对象
            CommonToolkit.ReleaseGeometry(ref currentLine);
            ReleaseGeometryDictionary(geoLineDictionary);
            #endregion
        }
        #endregion

        #region 面工具条业务逻辑
        /// <summary>
        /// 自动分割面
        /// </summary>
        /// <param name="datasetVector">当前编辑数据集</param>
        /// <param name="recordset">当前编辑数据集Recordset</param>
        /// <param name="currentId">当前编辑的ID值</param>
        private void AutoSplitRegion(Recordset recordset, DatasetVector datasetVector, int currentId)
        {
            //获取当前几何对象
            recordset.SeekID(currentId);
            // The new geometry is turned into a region, converting CAD shapes; if that gives null,
            // nothing is done.
            Geometry tempGeo = recordset.GetGeometry();
            GeoRegion currentRegion = ConvertToRegion(tempGeo, datasetVector.Type);
            if (currentRegion == null)
            {
                return;
            }

            // Every other region within the new one's bounds is cut out of it in turn, so the new
            // region keeps only the area no other region covers.
            Recordset queryRecordset = QueryRecordset(datasetVector, currentRegion);
            if (!queryRecordset.IsEmpty)
            {
                queryRecordset.MoveFirst();
                while (!queryRecordset.IsEOF)
                {
                    Geometry geoTemp = queryRecordset.GetGeometry();
                    GeoRegion tempRegion = ConvertToRegion(geoTemp, datasetVector.Type);

                    if (queryRecordset.GetID() == currentId)
                    {
                        queryRecordset.MoveNext();
                        continue;
                    }
                    else if (tempRegion == null)
                    {
                        queryRecordset.MoveNext();
                        continue;
                    }

                    // Once nothing is left, later regions cannot change the result, so the loop
                    // stops.
                    if (currentRegion == null || currentRegion.IsEmpty)
                        break;

                    // If Erase does not return a GeoRegion the cast gives null, which stops the
                    // loop on the next pass and leads to deletion below.
                    currentRegion = Geometrist.Erase(currentRegion, tempRegion) as GeoRegion;

                    queryRecordset.MoveNext();
                }
            }

            CommonToolkit.ReleaseRecordset(ref queryRecordset);

            // A non-empty remainder replaces the record's geometry; an empty or null remainder
            // deletes the record, so a region drawn wholly inside an existing one disappears.
            recordset.SeekID(currentId);
            if (!recordset.IsEmpty)
            {
                if (currentRegion != null)
                {
                    if (!currentRegion.IsEmpty)
                    {
                        MapControl.EditHistory.Add(EditType.Modify, recordset, true);
                        recordset.Edit();
                        recordset.SetGeometry(currentRegion);
                    }
                    else
                    {
                        MapControl.EditHistory.Add(EditType.Delete, recordset, true);
                        recordset.Delete();
                    }
                }
                else
                {
                    MapControl.EditHistory.Add(EditType.Delete, recordset, true);
                    recordset.Delete();
                }
            }

            recordset.Update();

            CommonToolkit.ReleaseGeometry(ref currentRegion);
        }

        #endregion

        #region 通用
        /// <summary>
        /// 得到交点集
        /// </summary>
        /// <param name="currentLine">当前对象</param>
        /// <param name="targetLine">目标对象</param>
        /// <param name="intersectionPoints">交点集</param>
        private void GetIntersectionPoints(GeoLine currentLine, GeoLine targetLine, ref List<Point2D> intersectionPoints)
        {
            // For every part of the target line, collects its crossings with every part of the
            // current line.
            for (int j = 0; j < targetLine.PartCount; j++)
            {
                GetIntersectionPoints(currentLine, targetLine[j], ref intersectionPoints);
            }
        }

        /// <summary>
        /// 得到线段与Point2Ds的交点!
        /// </summary>
        private void GetIntersectionPoints(GeoLine currentLine, Point2Ds targetPoints, ref List<Point2D> intersectionPoints)
        {
            Point2D[] tempPoints = null;
            for (int i = 0; i < currentLine.PartCount; i++)
            {
                // When a current part does not cross the target part but the whole current line
                // overlaps it, all vertices of that current part become break points instead.
                tempPoints = Geometrist.IntersectPolyLine(currentLine[i], targetPoints);
                using (GeoLine tempLine = new GeoLine(targetPoints))
                {
                    if (tempPoints == null && Geometrist.HasOverlap(currentLine, tempLine))
                    {
                        tempPoints = currentLine[i].ToArray();
                    }
                }
                if (tempPoints != null)
                {
                    intersectionPoints.AddRange(tempPoints);
                }
            }
        }

        /// <summary>
        /// 得到GeoLine中所有GeoLine
        /// </summary>
        /// <param name="line">线对象</param>
        /// <returns>结果列表</returns>
        private List<GeoLine> GetGeoLineParts(GeoLine line)
        {
            // Returns null for null input; otherwise one new single-part line per part, which the
            // caller has to release.
            List<GeoLine> result = null;
            if (line != null)
            {
                result = new List<GeoLine>();
                for (int i = 0; i < line.PartCount; i++)
                {
                    result.Add(new GeoLine(line[i]));
                }
            }
            return result;
        }

        /// <summary>
        /// 根据交点打断几何对象
        /// </summary>
        /// <param name="intersectPoints">交点集</param>
        /// <param name="targetLine">线对象</param>
        /// <param name="fuzzy">容限值</param>
        /// <param name="splitedLines">分割后的线</param>
        private void SplitLineByPoints(List<Point2D> intersectPoints, GeoLine targetLine, double fuzzy, ref List<GeoLine> splitedLines)
        {
            // With no points nothing happens and splitedLines stays as passed. Otherwise it starts
            // from the whole line, or from a copy of each part, and breaks pieces at each point
            // using tolerance fuzzy.
            GeoLine[] lines = null;

            if (intersectPoints.Count > 0)
            {
                splitedLines.Clear();
                if (targetLine.PartCount == 1)
                {
                    splitedLines.Add(targetLine);
                }
                else
                {
                    List<GeoLine> tempPart = this.GetGeoLineParts(targetLine);
                    if (tempPart != null)
                    {
                        splitedLines.AddRange(tempPart.ToArray());
                    }
                }

                foreach (Point2D point in intersectPoints)
                {
                    GeoPoint geoPoint = new GeoPoint(point);
                    for (int i = 0; i < splitedLines.Count; i++)
                    {
                        lines = Geometrist.SplitLine(splitedLines[i], geoPoint, fuzzy);
                        if (lines.Length > 1)
                        {
                            // A split at a start or end point of the piece is dropped and the
                            // piece kept as it was.
                            if (this.IsPointAvailable(point, splitedLines[i]))
                            {
                                splitedLines.RemoveAt(i);
                                splitedLines.AddRange(lines);
                            }
                            else
                            {
                                lines[0].Dispose();
                                lines = null;
                            }
                        }
                    }
                }
                // If the original single-part line is the only result, it was never broken, so the
                // list is cleared to tell the caller there is nothing to replace.
                if (splitedLines.Count == 1 && splitedLines.Contains(targetLine) && splitedLines[0].PartCount == 1)
                {
                    splitedLines.Clear();
                }
            }
        }

        /// <summary>
        /// 释放泛型线对象列表各对象的非托管资源
        /// </summary>
        /// <param name="lines">对象列表</param>
        private void ReleaseGeometryList(List<GeoLine> lines)
        {
            // Releases each line; the list itself still holds its entries afterwards.
            if ((lines!=null) && (lines.Count > 0))
            {
                for (int i = 0; i < lines.Count; i++)
                {
                    GeoLine geoLine = lines[i];
                    CommonToolkit.ReleaseGeometry(ref geoLine);
                }
            }
        }

        /// <summary>
        /// 释放泛型词典各对象的非托管资源
        /// </summary>
        /// <param name="geoLineDictionary">要释放的词典</param>
        private void ReleaseGeometryDictionary(Dictionary<int, List<GeoLine>> geoLineDictionary)
        {
            if (geoLineDictionary != null)
            {
                foreach (List<GeoLine> lines in geoLineDictionary.Values)
                {
                    this.ReleaseGeometryList(lines);
                }
            }
        }

        /// <summary>
        /// 判断线是否闭合
        /// </summary>
        /// <param name="line">当前编辑GeoLine</param>
        /// <returns>返回Boo值：true-闭合；false-未闭合</returns>
        private bool IsClosedLine(GeoLine line)
        {
            bool isClosedLine = false;

            // Only the first part's first and last points are compared; a multi-part line counts
            // as closed when its first part is.
            if (line[0][0] == line[0][line[0].Count - 1])
            {
                line[0].ToArray();
                isClosedLine = true;
            }

            return isClosedLine;
        }

        /// <summary>
        /// 删除RecordSet中指定ID的几何对象
        /// </summary>
        /// <param name="recordset">结果集</param>
        /// <param name="id">ID值</param>
        private void DeleteRecordset(Recordset recordset, int id)
        {
            // Moves the shared cursor to the record, logs it in the edit history as Delete, then
            // deletes it.
            recordset.SeekID(id);
            MapControl.EditHistory.Add(EditType.Delete, recordset, true);
            recordset.Delete();
        }
        
        /// <summary>
        /// 连接两条折线为一条，并且不删除前端点。
        /// </summary>
        /// <param name="firstLine">折线一</param>
        /// <param name="secondLine">折线二</param>
        /// <returns>返回的折线</returns>
        private GeoLine ConnectTwoPolyLines(GeoLine firstLine, GeoLine secondLine)
        {
            // Joins the first parts: all points of the first line, then the second line's points
            // from index 1, since its first point is expected to repeat the last point of the
            // first line; A,B,C and C,D give A,B,C,D. With one input null a clone of the other is
            // returned, with both null the result is null.
            GeoLine tempLine = null;
            if (firstLine != null && secondLine != null)
            {
                Point2Ds points = new Point2Ds();
                points.AddRange(firstLine[0].ToArray());
                for (int i = 1; i < secondLine[0].Count; i++)
                {
                    points.Add(secondLine[0][i]);
                }
                tempLine = new GeoLine(points);
            }
            else if (firstLine != null && secondLine == null)
            {
                tempLine = firstLine.Clone() as GeoLine;
            }
            else if (firstLine == null && secondLine != null)
            {
                tempLine = secondLine.Clone() as GeoLine;
            }
            return tempLine;
        }

        /// <summary>
        /// 根据datasetVector和geometry的范围查询Recordset
        /// </summary>
        /// <param name="datasetVector">DatasetVector</param>
        /// <param name="currentGeometry">本图层编辑的几何对象</param>
        /// <returns>查询得到的Recordset</returns>
        private Recordset QueryRecordset(DatasetVector datasetVector, Geometry currentGeometry)
        {
            // Null when either argument is null; otherwise the records found by the geometry's
            // bounding rectangle, which the caller has to release.
            Recordset recordset = null;
            if (datasetVector != null && currentGeometry != null)
            {
                recordset = datasetVector.Query(currentGeometry.Bounds, CursorType.Dynamic);
            }
            return recordset;
        }

        /// <summary>
        /// 根据传入的ID值和几何对象类型将几何对象转为线对象
        /// </summary>
        /// <param name="recordset">编辑Recordset</param>
        /// <param name="id">传入的ID值</param>
        /// <param name="type">几何对象的类型</param>
        /// <returns>转换后的线</returns>
        private GeoLine GetCurrentGeometry(Recordset recordset, int id, DatasetType type)
        {
            // Positions the shared recordset on id as a side effect; a failed seek or conversion
            // yields null instead of an exception.
            GeoLine currentLine = null;

            try
            {
                recordset.SeekID(id);
                Geometry geo = recordset.GetGeometry();
                currentLine = this.ConvertToLine(geo, type);
            }
            catch
            { }

            return currentLine;
        }
        
        /// <summary>
        /// 判断点是否不是几何对象的端点
        /// </summary>
        /// <param name="point">点</param>
        /// <param name="line">线几何对象</param>
        /// <returns>Boo值</returns>
        private bool IsPointAvailable(Point2D point, GeoLine line)
        {
            // True only when the point equals no start or end point of any part; the single-part
            // branch is the same test for one part.
            bool isInPoint = true;

            //如果有一个点与某个端点是相同的，则在该端点断开
            if (line.PartCount == 1)
            {
                if (point.Equals(line[0][0]) || point.Equals(line[0][line[0].Count - 1]))
                {
                    isInPoint = false;
                }
            }
            else
            {
                //判断是否是所有子对象的起始点或终止点属于端点
                for (int i = 0; i < line.PartCount; i++)
                {
                    if (point.Equals(line[i][0]) || point.Equals(line[i][line[i].Count - 1]))
                    {
                        isInPoint = false;
                        break;
                    }
                }
            }

            return isInPoint;
        }

        /// <summary>
        ///将几何对象列表中的信息更新到当前编辑recordset
        /// </summary>
        /// <param name="resultGeometrys">几何对象列表</param>
        /// <param name="recordset">当前编辑结果集</param>
        private void UpdateRecordset(Dictionary<int, List<GeoLine>> resultGeometrys, Recordset recordset)
        {
            // curGeoIds gathers every record written, to be selected afterwards; addGeoIds holds
            // only the newly added ones, passed to the final toolkit update.
            List<int> curGeoIds = new List<int>();
            List<int> addGeoIds = new List<int>();

            if (resultGeometrys != null)
            {
                // The selection is cleared first so that afterwards it holds just the resulting
                // pieces.
                MapControl.ActiveEditableLayer.Selection.Clear();
                try
                {
                    bool hasEditor = _Toolkit.RecordsetBatchEditorBegin(recordset, this.CurrentEngineType);
                    foreach (int id in resultGeometrys.Keys)
                    {
                        bool hasAdd = false;
                        // IDs whose record is no longer found are skipped. The first piece written
                        // with a non-negative ID replaces the record's geometry in place; each
                        // later piece becomes a new record carrying the original's user field
                        // values.
                        if (recordset.SeekID(id))
                        {
                            Dictionary<string, object> userDefineFieldValues = GetUserDefineFieldValues(recordset, id);
                            foreach (GeoLine line in resultGeometrys[id])
                            {
                                if (!hasAdd)
                                {
                                    int recordID = _Toolkit.RecorsetSetGeometry(recordset, line, MapControl.EditHistory, true);
                                    if (recordID >= 0)
                                    {
                                        curGeoIds.Add(recordID);
                                        hasAdd = true;
                                    }
                                }
                                else
                                {
                                    int recordID = _Toolkit.RecorsetAddGeometry(recordset, line, userDefineFieldValues, MapControl.EditHistory, hasEditor, true);
                                    if (recordID >= 0)
                                    {
                                        addGeoIds.Add(recordID);
                                        curGeoIds.Add(recordID);
                                    }
                                }
                            }
                        }
                    }
                    // The final toolkit update receives the added IDs and whether a batch editor
                    // was opened.
                    _Toolkit.UpdateRecordset(recordset, addGeoIds, MapControl.EditHistory, hasEditor);
                }
                catch
                { }
            }
            
            // Any records written before an exception are still selected.
            if (curGeoIds.Count > 0)
            {
                MapControl.ActiveEditableLayer.Selection.AddRange(curGeoIds.ToArray());
            }
        }
        
        /// <summary>
        /// 得到Recordset用户自定义的字段名称和段值
        /// </summary>
        /// <param name="recordset">数据集</param>
        /// <param name="id">该结果集中指定几何对象的ID</param>
        /// <returns>返回字段值</returns>
        private Dictionary<string, object> GetUserDefineFieldValues(Recordset recordset, int id)
        {
            // Null unless the ID is positive and found; otherwise a map from name to value for
            // every non-system field. The seek also moves the shared cursor to that record.
            Dictionary<string, object> userFieldValues = null;

            if (recordset != null && id > 0 && recordset.SeekID(id))
            {
                userFieldValues = new Dictionary<string, object>();
                FieldInfos fieldInfos = recordset.GetFieldInfos();
                for (int i = 0; i < fieldInfos.Count; i++)
                {
                    if (!fieldInfos[i].IsSystemField)
                    {
                        object fieldValue = recordset.GetFieldValue(fieldInfos[i].Name);
                        userFieldValues.Add(fieldInfos[i].Name, fieldValue);
                    }
                }
            }

            return userFieldValues;
        }
        
        /// <summary>
        /// 将几何对象转换为Line
        /// </summary>
        /// <param name="geometry">几何对象</param>
        /// <param name="type">数据集类型</param>
        /// <returns>转换后的线</returns>
        private GeoLine ConvertToLine(Geometry geometry, DatasetType type)
        {
            // Always disposes the input geometry, so the caller must not use it afterwards. A Line
            // dataset gives a clone; a CAD dataset gives a clone of a GeoLine, or a line generated
            // from one of the listed curve types with ID and style copied; anything else, or any
            // exception, gives null.
            GeoLine result = null;
            try
            {
                if (type == DatasetType.Line)
                {
                    result = geometry.Clone() as GeoLine;
                }
                else if (type == DatasetType.CAD)
                {
                    if (geometry is GeoLine)
                    {
                        result = geometry.Clone() as GeoLine;
                    }
                    else if (geometry is GeoArc ||
                            geometry is GeoEllipticArc ||
                            geometry is GeoBSpline ||
                            geometry is GeoCardinal ||
                            geometry is GeoCurve ||
                            geometry is GeoEllipticArc ||
                            geometry is GeoLineM
                            )
                    {
                        result = geometry.ToLine(120);
                        result.ID = geometry.ID;
                        result.Style = geometry.Style;
                    }
                }
            }
            catch
            { }
            finally
            {
                geometry.Dispose();
            }
            return result;
        }

        /// <summary>
        /// 将CAD等几何对象转换为Region几何对象
        /// </summary>
        /// <param name="geometry">几何对象</param>
        /// <param name="type">数据集类型</param>
        /// <returns>转换后的几何对象</returns>
        private GeoRegion ConvertToRegion(Geometry geometry, DatasetType type)
        {
            // Works like ConvertToLine for regions: the input is always disposed, Region datasets
            // give a clone, and CAD regions or the listed CAD shapes give a region with ID and
            // style copied; anything else gives null.
            GeoRegion result = null;
            try
            {
                if (type == DatasetType.Region)
                {
                    result = geometry.Clone() as GeoRegion;
                }
                else if (type == DatasetType.CAD)
                {
                    if (geometry is GeoRegion)
                    {
                        result = geometry.Clone() as GeoRegion;
                    }
                    else if ( geometry is GeoPie ||
                              geometry is GeoEllipse ||
                              geometry is GeoRectangle ||
                              geometry is GeoCircle ||
                              geometry is GeoChord ||
                              geometry is GeoRoundRectangle
                            )
                    {
                        result = geometry.ToRegion(120);
                        result.ID = geometry.ID;
                        result.Style = geometry.Style;
                    }
                }
            }
            catch { }
            finally
            {
                geometry.Dispose();
            }
            return result;
        }
        
        /// <summary>
        /// 设置列表中各线对象的GeoStyle
        /// </summary>
        private void SetStyle(GeoStyle style, List<GeoLine> lines)
        {
            // Nothing happens for a null or empty list or a null style.
            if (lines != null && lines.Count > 0 && style!=null)
            {
                foreach (GeoLine line in lines)
                {
                    line.Style = style;
                }
            }
        }
        #endregion

        #region _DrawState是否可用

        /// <summary>
        /// 线对象处理选项是否可用
        /// </summary>
        /// <returns>bool值，true：可用，false：不可用</returns>
        public bool IsLineOptionEnabled()
        {
            // True only for an editable active layer on a Line or CAD dataset while the map is not
            // in CreateRegionTracking; any exception reads as disabled.
            bool isEnabled = false;

            try
            {
                Layer layer = MapControl.ActiveEditableLayer;
                if (layer != null && layer.IsEditable)
                {
                    if (layer.Dataset.Type == DatasetType.Line || layer.Dataset.Type == DatasetType.CAD)
                    {
                        if (MapControl.Action != SuperMap.UI.Action.CreateRegionTracking)
                        {
                            isEnabled = true;
                        }
                    }
                }
            }
            catch
            { }

            return isEnabled;
        }

        /// <summary>
        /// 面对象处理选项是否可用
        /// </summary>
        /// <returns>bool值，true：可用，false：不可用</returns>
        public bool IsRegionOptionEnabled()
        {
            // The same test as IsLineOptionEnabled, but for Region or CAD datasets.
            bool isEnabled = false;

            try
            {
                Layer layer = MapControl.ActiveEditableLayer;
                if (layer != null && layer.IsEditable)
                {
                    if (layer.Dataset.Type == DatasetType.Region || layer.Dataset.Type == DatasetType.CAD)
                    {
                        if (MapControl.Action != SuperMap.UI.Action.CreateRegionTracking)
                        {
                            isEnabled = true;
                        }
                    }
                }
            }
            catch
            { }

            return isEnabled;
        }
        #endregion
    }
}
