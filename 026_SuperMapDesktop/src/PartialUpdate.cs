/*
 * Replaces part of a selected line or region boundary with a newly drawn line. The drawn line is
 * first reduced to points by the AnalyzeMethod. The endpoints of that point line then split the
 * held SubGeoLine into pieces, and chosen pieces are joined with the new line in an order that
 * depends on Reverse. For a region source the joined line becomes a region, and for multipart
 * geometry it replaces one part of a clone of SelectedGeometry. Callers set AnalyzeMethod,
 * Tolerance and SubGeoLine, plus SelectedGeometry for region or multipart cases, before Update;
 * Reset disposes the held geometries and clears most state.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Mapping;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 部分修改线数据
    /// </summary>
    internal class PartialUpdate
    {
        /// <summary>
        /// Turns the drawn line into the point list Update works on; Update calls it without a null
        /// check, so it must be assigned first.
        /// </summary>
        private AnalyzeMethod m_analyzeMethod;
        private Geometry m_selectedGeometry;
        /// <summary>
        /// Single-part line that GetUpdateLineResult splits at the drawn line's endpoints to build
        /// the result.
        /// </summary>
        private GeoLine m_subGeoLine;
        /// <summary>
        /// When true, only the piece touching the start point is joined with the drawn line, and
        /// the other remaining piece is left out.
        /// </summary>
        private bool m_reverse;
        private Tolerance m_tolerance;
        private GeoStyle m_highlightStyle;
        protected Layer m_layer;
        /// <summary>
        /// Set to -1 by Reset.
        /// </summary>
        private int m_geometryID;
        private bool m_isMultiPart;

        internal Geometry SelectedGeometry
        {
            get
            {
                return m_selectedGeometry;
            }
            set
            {
                // The old geometry is disposed before the new one is stored, so this object owns
                // whatever is assigned here.
                if (m_selectedGeometry != null)
                {
                    m_selectedGeometry.Dispose();
                    m_selectedGeometry = null;
                }

                m_selectedGeometry = value;
            }
        }

        internal GeoLine SubGeoLine
        {
            get
            {
                return m_subGeoLine;
            }
            set
            {
                // Unlike SelectedGeometry, assigning here does not dispose the previous line;
                // Reset disposes whichever line is held at that time.
                m_subGeoLine = value;
            }
        }

        internal int UpdateSubIndex
        {
            get
            {
                // Index of the part replaced when IsMultiPart is set; Reset sets it to -1, so it
                // must be assigned before a multipart update.
                return m_updateSubIndex;
            }
            set
            {
                m_updateSubIndex = value;
            }
        }

        internal Tolerance Tolerance
        {
            get
            {
                return m_tolerance;
            }
            set
            {
                m_tolerance = value;
            }
        }

        internal Layer Layer
        {
            get
            {
                return m_layer;
            }
            set
            {
                m_layer = value;
            }
        }

        public GeoStyle HighlightStyle
        {
            get
            {
                return m_highlightStyle;
            }
        }

        public bool Reverse
        {
            get
            {
                return m_reverse;
            }
            set
            {
                m_reverse = value;
            }
        }

        /// <summary>
        /// 实参对象ID
        /// </summary>
        public int GeometryID
        {
            get
            {
                return m_geometryID;
            }
            set
            {
                m_geometryID = value;
            }
        }
        
        /// <summary>
        /// 是否多目标
        /// </summary>
        public bool IsMultiPart
        {
            get
            {
                return m_isMultiPart;
            }
            set
            {
                m_isMultiPart = value;
            }
        }

        /// <summary>
        /// 是否需要初始化
        /// </summary>
        public bool NeedInitial
        {
            get
            {
                // True until a geometry is held, and true again after Reset disposes it.
                return m_selectedGeometry == null;
            }
        }

        public AnalyzeMethod AnalyzeMethod
        {
            get
            {
                return m_analyzeMethod;
            }
            set
            {
                m_analyzeMethod = value;
            }
        }

        /// <summary>
        /// Function ID reported to the user-info manager and attached to logged exceptions.
        /// </summary>
        private FunctionID m_funID = FunctionID.eReshapeEdit;
        /// <summary>
        /// 部分修改的子线数组索引，仅对MutiPart几何对象有效
        /// </summary>
        private int m_updateSubIndex = -1;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public PartialUpdate()
        {
            // The highlight style is built only in constructors, and Reset leaves it and
            // AnalyzeMethod untouched; because Reset clears Tolerance, this constructor leaves
            // Tolerance null.
            m_highlightStyle = new GeoStyle();
            m_highlightStyle.LineColor = Color.Cyan;
            m_highlightStyle.LineWidth = 0.7;
            Reset();
        }

        /// <summary>
        /// 参数构造函数
        /// </summary>
        /// <param name="tolerance"></param>
        public PartialUpdate(Tolerance tolerance)
        {
            // Reset runs first because it nulls m_tolerance; calling it after the assignment would
            // discard the tolerance passed in.
            Reset();
            m_tolerance = tolerance;
            m_highlightStyle = new GeoStyle();
            m_highlightStyle.LineColor = Color.Cyan;
            m_highlightStyle.LineWidth = 0.7;
        }
        /// <summary>
        /// 参数带定义构造函数
        /// </summary>
        /// <param name="selectedGeometry">选中的几何对象</param>
        /// <param name="tolerance">容限值</param>
        public PartialUpdate(Geometry selectedGeometry, Tolerance tolerance)
        {
            // Reset comes first here too, so the geometry and tolerance assigned next are not
            // disposed or cleared.
            Reset();
            m_selectedGeometry = selectedGeometry;
            m_tolerance = tolerance;
            m_highlightStyle = new GeoStyle();
            m_highlightStyle.LineColor = Color.Cyan;
            m_highlightStyle.LineWidth = 0.7;
        }

        /// <summary>
        /// 部分改线
        /// </summary>
        /// <param name="partialLine"></param>
        /// <returns></returns>
        public Geometry Update(GeoLine partialLine)
        {
            Geometry result = null;
            List<Point2D> points = m_analyzeMethod.Execute(partialLine);
            // Fewer than two points cannot form a line, so null is returned and nothing is edited.
            if (points == null || points.Count < 2)
            {
                return result;
            }
            GeoLine tempLine = new GeoLine(new Point2Ds(points.ToArray()));

            // A drawn line shorter than the node snap tolerance counts as no edit; with NodeSnap
            // 0.5, a line of length 0.3 returns null.
            if (tempLine.Length < m_tolerance.NodeSnap)
            {
                return result;
            }
            return result = GetUpdateLineResult(tempLine);
        }

        /// <summary>
        /// 重置
        /// </summary>
        public void Reset()
        {
            if (m_selectedGeometry != null)
            {
                m_selectedGeometry.Dispose();
                m_selectedGeometry = null;
            }
            if (m_subGeoLine != null)
            {
                m_subGeoLine.Dispose();
                m_subGeoLine = null;
            }
            m_updateSubIndex = -1;
            m_reverse = false;
            // Tolerance and Layer are cleared, so Tolerance must be assigned again before the next
            // Update.
            m_tolerance = null;
            m_layer = null;
            m_geometryID = -1;
            m_isMultiPart = false;
        }

        #region 更新结果数据

        /// <summary>
        /// 更新结果数据
        /// </summary>
        /// <param name="partialLine">选中的线</param>
        /// <returns></returns>
        private Geometry GetUpdateLineResult(GeoLine partialLine)
        {
            Geometry result = null;
            List<GeoLine> updateLines = new List<GeoLine>();

            // Only the first part of the drawn line supplies the start and end points.
            Point2D startPoint = partialLine[0][0];
            Point2D endPoint = partialLine[0][partialLine[0].Count - 1];
            GeoPoint nodeOfStartPoint = new GeoPoint(startPoint);
            GeoPoint nodeOfEndPoint = new GeoPoint(endPoint);
            GeoLine front = null;
            GeoLine middle = null;
            GeoLine end = null;
            try
            {
                //根据选中的点分离选中线
                GeoLine[] splitLines = Geometrist.SplitLine(m_subGeoLine, nodeOfStartPoint, m_tolerance.NodeSnap);
                if (splitLines == null || splitLines.Length != 2)
                {
                    return result;
                }
                GeoLine splitLineHasNodeOfEndPoint = null;
                // The piece within NodeSnap of endPoint is split again; the other piece, middle,
                // is only checked for null and never joined into the result.
                if (splitLines[0].HitTest(endPoint, m_tolerance.NodeSnap))
                {
                    middle = splitLines[1];
                    splitLineHasNodeOfEndPoint = splitLines[0];
                }
                else if (splitLines[1].HitTest(endPoint, m_tolerance.NodeSnap))
                {
                    middle = splitLines[0];
                    splitLineHasNodeOfEndPoint = splitLines[1];
                }
                if (splitLineHasNodeOfEndPoint == null)
                {
                    return result;
                }

                GeoLine[] splitLines2 = null;
                // Splitting that piece at endPoint gives one piece touching startPoint, stored as
                // end, and one that does not, stored as front.
                splitLines2 = Geometrist.SplitLine(splitLineHasNodeOfEndPoint, nodeOfEndPoint, m_tolerance.NodeSnap);
                if (splitLines2 == null || splitLines2.Length != 2)
                {
                    return result;
                }
                if (splitLines2[0].HitTest(startPoint, m_tolerance.NodeSnap))
                {
                    end = splitLines2[0];
                    front = splitLines2[1];
                }
                else if (splitLines2[1].HitTest(startPoint, m_tolerance.NodeSnap))
                {
                    end = splitLines2[1];
                    front = splitLines2[0];
                }
                if (middle == null || end == null || front ==  null)
                {
                    return result;
                }
                

                // At this point front, middle and end are all set. With Reverse the pieces are end
                // then the drawn line; otherwise front, drawn line, end. Clones are stored because
                // the split pieces are disposed just below.
                if (m_reverse && end != null)
                {
                    updateLines.Add(end.Clone() as GeoLine);
                    updateLines.Add(partialLine.Clone() as GeoLine);
                }
                else
                {
                    if (front != null)
                    {
                        updateLines.Add(front.Clone() as GeoLine);
                    }

                    updateLines.Add(partialLine.Clone() as GeoLine);

                    if (end != null)
                    {
                        updateLines.Add(end.Clone() as GeoLine);
                    }
                }
                DisposeGeoLines(splitLines2);
                DisposeGeoLines(splitLines);

                if (updateLines == null || updateLines.Count < 2)
                {
                    return result;
                }
                Application.ActiveApplication.UserInfoManage.FunctionStart(m_funID);
                // Pieces are joined pairwise within NodeSnap: the first two, then that result with
                // the third when there are three; a failed first join returns null.
                GeoLine first = _EditToolkit.UnionTwoConjointLine(updateLines[0], updateLines[1], m_tolerance.NodeSnap);
                if (first == null)
                {
                    return result;
                }
                if (updateLines.Count > 2)
                {
                    result = _EditToolkit.UnionTwoConjointLine(first, updateLines[2], m_tolerance.NodeSnap);
                }
                else
                {
                    result = first;
                }
                if (result == null)
                {
                    return result;
                }
                // For a region source the joined line is turned into a region, and the line is
                // disposed when ToRegion returns a different object.
                if (_Toolkit.IsRegionGeometry(m_selectedGeometry))
                {
                    GeoRegion region = result.ToRegion(64);
                    if (region != result)
                    {
                        result.Dispose();
                        result = region;
                    }
                    result = result.ToRegion(64);
                }

                // Part UpdateSubIndex of a clone of SelectedGeometry is replaced by part 0 of the
                // result; the clone is then returned and the single-part result is disposed.
                if (IsMultiPart)
                {
                    try
                    {
                        Geometry temGeo = m_selectedGeometry.Clone();
                        if (temGeo is GeoRegion)
                        {
                            GeoRegion region = temGeo as GeoRegion;
                            region[m_updateSubIndex] = (result as GeoRegion)[0];
                        }
                        else if (temGeo is GeoLine)
                        {
                            GeoLine line = temGeo as GeoLine;
                            line[m_updateSubIndex] = (result as GeoLine)[0];
                        }
                        result.Dispose();
                        result = temGeo;
                    }
                    catch (Exception ex)
                    {
                        // On failure the exception is reported and result is returned as it
                        // stands.
                        Application.ActiveApplication.Output.Output(ex, InfoType.Exception, m_funID);
                        return result;
                    }
                }

                
            }
            catch (Exception ex)
            {
                // Other failures are only logged; the return value is whatever result held when
                // the exception occurred, possibly null.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // The two point geometries used for splitting are disposed on every path,
                // including early returns.
                if (nodeOfStartPoint != null)
                {
                    nodeOfStartPoint.Dispose();
                }
                if (nodeOfEndPoint != null)
                {
                    nodeOfEndPoint.Dispose();
                }
            }

            return result;
        }
        #endregion

        #region 计算需要分析的点
        /// <summary>
        /// 计算需要分析的点
        /// </summary>
        /// <param name="partialLine">被部分修改的线</param>
        /// <returns></returns>
        protected virtual List<Point2D> ComputePartialPoints(GeoLine partialLine)
        {
            // The base version yields null; a derived class can override it.
            return null;
        }
        #endregion

        #region 释放线集合
        /// <summary>
        /// 释放线集合
        /// </summary>
        /// <param name="lines"></param>
        private void DisposeGeoLines(GeoLine[] lines)
        {
            // A null array is ignored, and an exception from one Dispose is swallowed so the
            // remaining lines are still disposed.
            if (lines != null)
            {
                foreach (GeoLine line in lines)
                {
                    try
                    {
                        line.Dispose();
                    }
                    catch
                    {
                        continue;
                    }
                }
            }
        }
        #endregion
    }
}
