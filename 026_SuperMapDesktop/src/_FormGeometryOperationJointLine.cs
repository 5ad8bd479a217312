/*
 * Joins the selected lines from every vector layer of the map into one line on the edit layer,
 * inside a single edit-history batch. Execute walks each layer's selection, converts each geometry
 * to a line, and folds the lines one at a time through JointTwoLines. JointTwoLines picks which
 * endpoints to connect from the joint-type combo box: index 0 keeps direction, index 1 joins the
 * nearest ends. If any join changed the running line, the edit layer's source records are deleted,
 * the joined line is added with their style and the form's property data, and the batch ends;
 * otherwise the batch is cancelled. AddTargetPoint concatenates two point sequences and drops one
 * coincident endpoint so a shared vertex is not doubled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using CommonToolkit = SuperMap.Desktop.CommonToolkit;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 线连接
    /// </summary>
    internal partial class _FormGeometryOperationJointLine : _FormGeometryOperationBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="formMap">地图窗口接口</param>
        /// <param name="operationType">操作类型</param>
        /// <param name="datasetType">数据集类型</param>
        public _FormGeometryOperationJointLine(IFormMap formMap, _FormGeometryOperationBase._OperationType operationType, DatasetType datasetType)
            : base(formMap, operationType, datasetType)
        {
            // The designer controls must exist before InitializeResources sets their text and
            // fills the combo box.
            InitializeComponent();

            InitializeResources();
        }

        /// <summary>
        /// 初始化窗口资源
        /// </summary>
        private void InitializeResources()
        {
            // 调整位置，使编辑图层 Lable 在选择要素类型 Label 之前
            this.m_comboBoxEditLayer.TabIndex = 0;
            this.Text = MapEditorResources.String_GeometryOperation_JointLine;
            m_labelJointType.Text = MapEditorResources.String_GeometryOperation_JointType;
            // Item order is significant. Index 0 is keep-direction and index 1 is near-join, and
            // JointTwoLines and AddTargetPoint both branch on SelectedIndex against exactly these
            // numbers.
            m_comboBoxJointType.Items.Add(MapEditorResources.String_GeometryOperation_JointTypeKeepDirection);
            m_comboBoxJointType.Items.Add(MapEditorResources.String_GeometryOperation_JointTypeKeepNear);
            // 初始化完后默认是 NearJoin
            m_comboBoxJointType.SelectedIndex = 1;
        }

        /// <summary>
        /// Runs the whole join. It collects and folds the selected lines, then either commits the
        /// deletions and the new line in one history batch or cancels it, and it logs the outcome
        /// and the function's success or failure.
        /// </summary>
        protected override void Execute()
        {
            // Records whether an EditHistory batch is still open, so the catch cancels only a
            // batch that has not already been ended or cancelled.
            bool isBatchOpen = false;
            // Both recordsets are declared outside the try so the catch can release whichever one
            // is open when an exception occurs.
            Recordset rs = null;
            Recordset rsGeoLineNew = null;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.ConnectLine);

                // Counts selected lines skipped for having more than one part. The count is
                // reported in the output whether or not the join succeeds.
                int errorCount = 0;
                GeoLine joinLine = null;
                // Turns false once JointTwoLines returns something not equal to the line just
                // passed in. For the first usable line, the result is that line itself, so at
                // least two usable lines are needed before a join counts as done.
                bool isOriginalBaseLine = true;
                List<int> sourceIDs = new List<int>();
                List<GeoLine> geoLines = new List<GeoLine>();
                // Attribute values for the new record are gathered before any editing starts.
                Dictionary<string, object> properties = GetPropertyData();

                // The deletions and the addition below are grouped into one EditHistory batch,
                // which is later ended or cancelled as a unit.
                this.FormMap.MapControl.EditHistory.BatchBegin();
                isBatchOpen = true;

                // 将符合要求的线添加到线集合中，噪点不添加到线集合中
                // 当符合条件的线存在时再进行接线处理
                List<Layer> layers = CommonToolkit.MapWrap.GetLayers(this.FormMap.MapControl.Map);

                foreach (Layer layer in layers)
                {
                    Selection sel = null;
                    if (layer.Dataset is DatasetVector)
                    {
                        // 这里先克隆一份然后再清理一下，是为了章节地图
                        // 章节地图的Layers属性中是包含所有的Layer的，切换当前章节地图的Layers需要重新GetLayers
                        sel = new Selection(layer.Selection);
                        // Each vector layer's selection is cleared after copying, whether or not
                        // the join later succeeds.
                        layer.Selection.Clear();
                    }

                    // Layers whose dataset is not a DatasetVector leave sel null and are skipped,
                    // and so are layers with an empty selection.
                    if (sel != null && sel.Count > 0)
                    {
                        // One static recordset per layer is used to seek every selected ID. It is
                        // released once that layer's selection has been walked.
                        rs = (layer.Dataset as DatasetVector).GetRecordset(false, CursorType.Static);

                        for (int i = 0; i < sel.Count; i++)
                        {
                            rs.SeekID(sel[i]);
                            GeoLine geoLine = ConvertToLine(rs.GetGeometry());
                            // A null result from ConvertToLine skips the record silently, without
                            // adding to errorCount.
                            if (geoLine != null)
                            {
                                // A multi-part line is counted and skipped rather than aborting
                                // the join, so the remaining lines are still joined.
                                if (geoLine.PartCount > 1)
                                {
                                    // 只有一个 part 的线才能和其他线对象执行接线操作
                                    errorCount++;
                                    continue;
                                }
                                // Folds this line into the running result. With joinLine still
                                // null, JointTwoLines returns geoLine unchanged.
                                joinLine = JointTwoLines(joinLine, geoLine, isOriginalBaseLine);
                                if (joinLine != null && geoLine != null && !joinLine.Equals(geoLine))
                                {
                                    isOriginalBaseLine = false;
                                }
                                // Only records from the edit layer's own dataset are queued for
                                // deletion. Lines taken from other layers keep their original
                                // records.
                                if (EditLayer.Dataset.Equals(layer.Dataset) && geoLine != null)
                                {
                                    // 选中的对象并且选中的对象在编辑图层上
                                    sourceIDs.Add(sel[i]);
                                }
                                // Every joined input is kept, for the count in the success message
                                // and for release at the end.
                                geoLines.Add(geoLine);
                            }
                        }

                        sel.Dispose();
                        CommonToolkit.ReleaseRecordset(ref rs);
                    }
                }

                // Reached only when at least two single-part lines were actually joined.
                if (!isOriginalBaseLine)
                {
                    // 接线成功
                    // 解决编辑图层未被选择或未编辑状态下出现的问题
                    this.FormMap.MapControl.ActiveEditableLayer.Selection.Clear();


                    // The edit layer's recordset is opened so the source records can be deleted
                    // and the joined line added to the same dataset.
                    rsGeoLineNew = (EditLayer.Dataset as DatasetVector).GetRecordset(false, CursorType.Static);
                    GeoStyle geostyle = null;
                    // Deletions go through RecordsetDelete, which is given the batch's edit
                    // history together with the recordset.
                    RecordsetDelete recordsetDelete = new RecordsetDelete(rsGeoLineNew, this.FormMap.MapControl.EditHistory);
                    // 先停止新增状态，结束新增状态则更新新增的内容
                    recordsetDelete.Update();
                    if (sourceIDs.Count > 0)
                    {
                        foreach (int index in sourceIDs)
                        {
                            if (rsGeoLineNew.SeekID(index))
                            {
                                // The style is taken from the first source record found on the
                                // edit layer. It is cloned because the geometry is disposed at the
                                // end of the using block, and later records are only deleted.
                                if (geostyle == null)
                                {
                                    using (Geometry geo = rsGeoLineNew.GetGeometry())
                                    {
                                        if (geo.Style != null)
                                        {
                                            geostyle = geo.Style.Clone();
                                        }
                                    }
                                }
                                // Only IDs that SeekID finds are deleted, so an ID already gone
                                // from the dataset is passed over.
                                recordsetDelete.Delete(index);
                            }
                        }
                    }
                    // Commits the queued deletions before the joined line is added.
                    recordsetDelete.Update();

                    // If no selected record came from the edit layer, geostyle is still null and
                    // the joined line is stored with a null style.
                    joinLine.Style = geostyle;
                    bool isDone = false;
                    // Success requires both AddNew and Update. If either fails, isDone stays false
                    // and the whole batch is cancelled below.
                    if (rsGeoLineNew.AddNew(joinLine, properties))
                    {
                        if (rsGeoLineNew.Update())
                        {
                            // The new record's ID becomes the edit layer's selection.
                            EditLayer.Selection.Add(rsGeoLineNew.GetID());
                            // The addition is recorded after Update, so the batch holds the
                            // deletions followed by this AddNew entry.
                            this.FormMap.MapControl.EditHistory.Add(EditType.AddNew, rsGeoLineNew, true);

                            isDone = true;

                            if (errorCount > 0)
                            {
                                // 操作日志中输入操作结果
                                Application.ActiveApplication.Output.Output(string.Format(MapEditorResources.String_GeometryEdit_ConnectLineErrorOutPut, errorCount));
                            }
                            // The reported count is geoLines.Count, meaning every single-part line
                            // joined, including lines from layers other than the edit layer.
                            Application.ActiveApplication.Output.Output(string.Format(MapEditorResources.String_GeometryEdit_ConnectLineTrueOutPut, geoLines.Count, EditLayer.Name));
                        }
                    }
                    if (!isDone)
                    {
                        Application.ActiveApplication.Output.Output(MapEditorResources.String_GeometryEdit_ConnectLineUpdateFaleOutPut);
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ConnectLine);
                    }
                    else
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.ConnectLine);
                    }

                    // Cleared before ending or cancelling, so an exception after this point does
                    // not make the catch touch the batch again.
                    isBatchOpen = false;
                    if (isDone)
                    {
                        this.FormMap.MapControl.EditHistory.BatchEnd();
                    }
                    else
                    {
                        this.FormMap.MapControl.EditHistory.BatchCancel();
                    }
                    CommonToolkit.ReleaseRecordset(ref rsGeoLineNew);
                }
                else
                {
                    // 接线失败
                    isBatchOpen = false;
                    // The batch is cancelled, and nothing was added or deleted. Layer selections
                    // were still cleared during collection.
                    this.FormMap.MapControl.EditHistory.BatchCancel();
                    if (errorCount > 0)
                    {
                        // 操作日志中输入操作结果
                        Application.ActiveApplication.Output.Output(string.Format(MapEditorResources.String_GeometryEdit_ConnectLineErrorOutPut, errorCount));
                    }
                    Application.ActiveApplication.Output.Output(MapEditorResources.String_GeometryEdit_ConnectLineFalseOutPut);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ConnectLine);
                }
                // Both the success path and the failure path release the running line and the
                // collected input lines here.
                CommonToolkit.ReleaseGeometry(ref joinLine);
                ReleaseGeometryList(geoLines);
            }
            catch (Exception exception)
            {
                // On any exception, the code logs it, cancels a batch that is still open, releases
                // both recordsets, and marks the function as failed.
                Application.ActiveApplication.Output.Output(exception,InfoType.Exception, FunctionID.ConnectLine);
                if (isBatchOpen)
                {
                    this.FormMap.MapControl.EditHistory.BatchCancel();
                }
                CommonToolkit.ReleaseRecordset(ref rs);
                CommonToolkit.ReleaseRecordset(ref rsGeoLineNew);
                Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ConnectLine);
            }
        }

        private GeoLine JointLinesBak(GeoLine baseLine, GeoLine targetLine, bool isOriginalBaseLine)
        {
            // 连接线有两种方式
            // 1：NearJoin 方向逼近：选中的对象列表中的的第一个和最后一个线段对象靠近相连（不考虑线对象的方向）
            // 2：KeepDirectionJoin 方向保持：选中的对象列表中的第一个和最后一个线段对象首尾相连

            GeoLine joinLine = null;
            if (baseLine == null)
            {
                if (targetLine != null)
                {
                    joinLine = targetLine;
                }
            }
            else if (targetLine == null)
            {
                joinLine = baseLine;
            }
            else
            {
                Point2Ds baseLastPoints;
                Point2Ds nextLinePoints = baseLine[0];
                Point2Ds targetPoints = targetLine[0];
                // NearJoin
                if (m_comboBoxJointType.SelectedIndex == 1)
                {
                    if (!isOriginalBaseLine)
                    {
                        baseLastPoints = nextLinePoints;
                        if (GetDistance(baseLastPoints[baseLastPoints.Count - 1], targetPoints[0]) >
                            GetDistance(baseLastPoints[baseLastPoints.Count - 1], targetPoints[targetPoints.Count - 1]))
                        {
                            if (targetLine.Reverse())
                            {
                                targetPoints = targetLine[0];
                            }
                        }
                    }
                    else
                    {
                        double dis11 = GetDistance(nextLinePoints[0], targetPoints[0]);
                        double dis12 = GetDistance(nextLinePoints[0], targetPoints[targetPoints.Count - 1]);
                        double dis21 = GetDistance(nextLinePoints[nextLinePoints.Count - 1], targetPoints[0]);
                        double dis22 = GetDistance(nextLinePoints[nextLinePoints.Count - 1], targetPoints[targetPoints.Count - 1]);
                        double dis = System.Math.Min(dis11, dis12);
                        dis = System.Math.Min(dis, dis21);
                        dis = System.Math.Min(dis, dis22);

                        if (dis.Equals(dis11))
                        {
                            //baseLine是否进行反转
                            if (baseLine.Reverse())
                            { nextLinePoints = baseLine[0]; }
                        }
                        else if (dis.Equals(dis12))
                        {
                            if (baseLine.Reverse() && targetLine.Reverse())
                            {
                                nextLinePoints = baseLine[0];
                                targetPoints = targetLine[0];
                            }
                        }
                        else if (dis.Equals(dis22))
                        {
                            if (targetLine.Reverse())
                            {
                                targetPoints = targetLine[0];
                            }
                        }
                    }
                    nextLinePoints.AddRange(targetPoints.ToArray());
                    joinLine = new GeoLine(nextLinePoints);
                }
                    // KeepDirection
                else if (m_comboBoxJointType.SelectedIndex == 0)
                {
                    //如果是保持方向，则targetline不进行反转，直接用baseline和targetline进行连接即可
                    targetPoints = targetLine[0];
                    nextLinePoints.AddRange(targetPoints.ToArray());
                    joinLine = new GeoLine(nextLinePoints);
                }
            }
            return joinLine;
        }

        /// <summary>
        /// 对两条线进行连接
        /// </summary>
        /// <param name="baseLine">基线</param>
        /// <param name="targetLine">连接线</param>
        /// <param name="isOriginalBaseLine">基线是否为原始基线</param>
        /// <returns>连接后的线几何对象</returns>
        private GeoLine JointTwoLines(GeoLine baseLine, GeoLine targetLine, bool isOriginalBaseLine)
        {
            // 连接线有两种方式
            // 1：NearJoin 方向逼近：选中的对象列表中的的第一个和最后一个线段对象靠近相连（不考虑线对象的方向）
            // 2：KeepDirectionJoin 方向保持：选中的对象列表中的第一个和最后一个线段对象首尾相连

            GeoLine joinLine = null;
            // If either input is null, the other is returned unchanged. This is how Execute starts
            // the running line from its first usable input.
            if (baseLine == null)
            {
                if (targetLine != null)
                {
                    joinLine = targetLine;
                }
            }
            else if (targetLine == null)
            {
                joinLine = baseLine;
            }
            else
            {
                // Only part 0 of each line is used. Execute has already skipped lines with more
                // than one part.
                Point2Ds baseLinePoints = baseLine[0];
                Point2Ds targetLinePoints = targetLine[0];

                // NearJoin
                if (m_comboBoxJointType.SelectedIndex == 1)
                {
                    // 这里 baseline 不管是不是原始基线，算法都是相同的

                    // 接近连接，只需要考虑首尾四种情况
                    // 首-首
                    // 首-尾
                    // 尾-首
                    // 尾-尾
                    double dis11 = GetDistance(baseLinePoints[0], targetLinePoints[0]);
                    double dis12 = GetDistance(baseLinePoints[0], targetLinePoints[targetLinePoints.Count - 1]);
                    double dis21 = GetDistance(baseLinePoints[baseLinePoints.Count - 1], targetLinePoints[0]);
                    double dis22 = GetDistance(baseLinePoints[baseLinePoints.Count - 1], targetLinePoints[targetLinePoints.Count - 1]);

                    // Example: base runs (0,0) to (10,0) and target runs (12,0) to (20,0). Then
                    // dis11=12, dis12=20, dis21=2 and dis22=10, so the minimum is dis21 and the
                    // target is appended after the base as it is.
                    double dis = System.Math.Min(dis11, dis12);
                    dis = System.Math.Min(dis, dis21);
                    dis = System.Math.Min(dis, dis22);

                    // When distances tie, the first match wins in this order: dis11, dis12, dis22,
                    // then dis21.
                    if (dis.Equals(dis11))
                    {
                        // basehead-targethead : base:hold targetReverse
                        if (targetLine.Reverse())
                        {
                            // Head meets head, so the target is reversed in place and put in front
                            // of the base. The result runs from the target's far end through to
                            // the base's tail. If Reverse returns false, the base points are kept
                            // without the target.
                            baseLinePoints = AddTargetPoint(targetLine[0], baseLinePoints);
                        }
                    }
                    else if (dis.Equals(dis12))
                    {
                        // basehead-targetlast : base:hold target:normal
                        baseLinePoints = AddTargetPoint(targetLine[0], baseLinePoints);
                    }
                    else if (dis.Equals(dis22))
                    {
                        // baselast-targetlast : base:hold  targetReverse
                        if (targetLine.Reverse())
                        {
                            targetLinePoints = targetLine[0];
                            // Tail meets tail, so the target is reversed in place and appended
                            // after the base. If the reverse fails, the base is kept alone.
                            baseLinePoints = AddTargetPoint(baseLinePoints, targetLinePoints);
                        }
                    }
                    else if (dis.Equals(dis21))
                    {
                        // baselast-targethead : base:hold target:normal
                        baseLinePoints = AddTargetPoint(baseLinePoints, targetLinePoints);
                    }

                    // A new GeoLine is built from the merged points. The only change to the inputs
                    // is that the target may have been reversed in place above.
                    joinLine = new GeoLine(baseLinePoints);
                }
                    // KeepDirection
                else if (m_comboBoxJointType.SelectedIndex == 0)
                {
                    // 方向保持：选中的对象列表中的第一个和最后一个线段对象首尾相连
                    targetLinePoints = targetLine[0];
                    // 两条线相连
                    baseLinePoints = AddTargetPoint(baseLinePoints, targetLinePoints);
                    // Keep-direction never reverses anything. The target is always appended after
                    // the base in its stored direction, however far apart the ends are.
                    joinLine = new GeoLine(baseLinePoints);
                }
            }
            return joinLine;
        }

        /// <summary>
        /// 添加新线坐标，连接结果冲突的坐标将会自动去掉：例如点 1 1 2 2 3 3 + 3 3 4 4 5 5,点 3 3 出现两次，后一个 3 3 将会被去掉
        /// 给外部使用的时候需要使用 Clone 方法避免直接对引用参数进行操作
        /// </summary>
        /// <param name="basePoints">基本线坐标</param>
        /// <param name="targetPoints">添加的线坐标</param>
        /// <returns>合并的坐标</returns>
        private Point2Ds AddTargetPoint(Point2Ds basePoints, Point2Ds targetPoints)
        {
            // Both sequences are copied, so the Remove and AddRange calls below leave the caller's
            // point collections unchanged.
            List<Point2D> basePointList = new List<Point2D>(basePoints.ToArray());
            Point2Ds targetPointsClone = new Point2Ds(targetPoints.ToArray());
            
            // KeepDirection
            if (m_comboBoxJointType.SelectedIndex == 0)
            {
                // 方向保持情况下仅检查干涉部分
                Point2D basePoint = basePointList[basePointList.Count - 1];
                // Keep-direction compares only the base's tail with the target's head. A match
                // removes that one duplicate point.
                if (basePoint.Equals(targetPointsClone[0]))
                {
                    targetPointsClone.Remove(0);
                }
            }
            else
            {
                // 方向靠近，需检查进行反转的情况
                // “点 3 3 在进行反转的时候将可能出现已经内在冲突的情况，此时仅需要处理干涉的部分”
                Point2D basePoint = basePointList[basePointList.Count - 1];
                // Near-join calls this with arguments in either order, so the target's head is
                // tested against both ends of the base. If neither matches, the target's tail is
                // tested against both ends.
                if ((!basePoint.Equals(targetPointsClone[0])) && (!basePointList[0].Equals(targetPointsClone[0])))
                {
                    // 基线的尾部和基线的头部和目标线的头部都不相等，此时检查目标线的尾部
                    Point2D basePointFirst = basePointList[0];
                    Point2D basePointLast = basePointList[basePointList.Count - 1];

                    if (basePointLast.Equals(targetPointsClone[targetPointsClone.Count - 1]) || basePointFirst.Equals(targetPointsClone[targetPointsClone.Count - 1]))
                    {
                        // 基线的尾部和基线的头部和目标线的尾部有一个相等
                        targetPointsClone.Remove(targetPointsClone.Count - 1);
                    }
                }
                else
                {
                    // 基线的尾部和基线的头部和目标线的头部有一个相等
                    targetPointsClone.Remove(0);
                }
            }
            // At most one point is removed before appending, so a target of n points adds n or n-1
            // points to the result.
            basePointList.AddRange(targetPointsClone.ToArray());
            return new Point2Ds(basePointList.ToArray());
        }
    }
}
