/*
 * Static helpers shared by editing operations: applying styles, keeping tagged geometry on the
 * map's tracking layer, reading non-system field values, and simple line geometry such as joining,
 * parallel, intersection and point-on-line tests. Every method catches its own exceptions, logs
 * the stack trace and returns a default (null, false, Point2D.Empty or a partial dictionary). The
 * line helpers read only the first part of a GeoLine, and the parallel and intersection tests use
 * only its first two points. ConvertLineToList and ReleaseGeometryList work as a pair:
 * IsPointOnLine splits a part into segments, tests them, then releases every segment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    internal class _EditToolkit
    {
        #region 只允许内部调用的方法

        /// <summary>
        /// 设置几何对象的风格
        /// </summary>
        /// <param name="geometry">几何对象</param>
        /// <param name="style">风格</param>
        internal static void SetGeometryStyle(Geometry geometry, GeoStyle style)
        {
            try
            {
                // Text geometries are skipped entirely, so they keep their own style, and this
                // also holds for text parts inside a compound.
                if (!(geometry is GeoText) && !(geometry is GeoText3D))
                {
                    geometry.Style = style;
                    // A compound gets the style on itself and then on each part recursively, so
                    // nested compounds are styled all the way down.
                    if (geometry is GeoCompound)
                    {
                        GeoCompound compoundGeometry = geometry as GeoCompound;
                        for (int i = 0; i < compoundGeometry.PartCount; i++)
                        {
                            SetGeometryStyle(compoundGeometry[i], style);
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
        /// 添加图形到追踪图层
        /// </summary>
        /// <param name="mapControl">地图控件</param>
        /// <param name="geometry">待添加到追踪图层的图形对象</param>
        /// <param name="tag">标记</param>
        internal static void AddGeometryToTrackingLayer(MapControl mapControl, Geometry geometry, string tag)
        {
            try
            {
                // Nothing happens when the control or geometry is null or the tag is empty.
                if (mapControl != null && geometry != null && tag != string.Empty)
                {
                    // Each tag holds at most one entry: an existing entry is replaced in place,
                    // otherwise the geometry is appended.
                    int i = mapControl.Map.TrackingLayer.IndexOf(tag);
                    if (i < 0)
                    {
                        mapControl.Map.TrackingLayer.Add(geometry, tag);
                    }
                    else
                    {
                        mapControl.Map.TrackingLayer.Set(i, geometry);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        internal static void RemoveTrackingTag(SuperMap.UI.MapControl mapControl, string tag)
        {
            try
            {
                int i;
                // The index is looked up again after every removal because removing shifts later
                // items, so all entries carrying the tag are removed.
                for (i = mapControl.Map.TrackingLayer.IndexOf(tag); i >= 0; i = mapControl.Map.TrackingLayer.IndexOf(tag))
                {
                    mapControl.Map.TrackingLayer.Remove(i);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 得到记录集中除系统字段外的所有字段信息
        /// </summary>
        /// <param name="recordset">记录集</param>
        ///<returns>除系统字段外的所有字段的值，键（Key）为字段名称，值（Value）为字段值</returns>
        internal static Dictionary<string, object> GetValuesExceptSystem(Recordset recordset)
        {
            Dictionary<string, object> result = new Dictionary<string, object>();
            try
            {
                FieldInfos fieldInfos = recordset.GetFieldInfos();
                // Values and field infos are paired by position, so field i names value i of the
                // current record.
                object[] values = recordset.GetValues();
                for (int i = 0; i < values.Length; i++)
                {
                    if (!fieldInfos[i].IsSystemField)
                    {
                        // A duplicate field name makes Dictionary.Add throw; the exception is
                        // logged and only the entries gathered so far are returned.
                        result.Add(fieldInfos[i].Name, values[i]);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 合并两条具有连接性的线，当两条线Tolerance最近的点小于给定的容限时，将对象合并
        /// </summary>
        /// <param name="line1">待合并的线1</param>
        /// <param name="line2">待合并的线2</param>
        /// <param name="tolerance">容限</param>
        internal static GeoLine UnionTwoConjointLine(GeoLine line1, GeoLine line2, double tolerance)
        {
            GeoLine unionLine = null;

            try
            {
                // 这两条线的部分数要求为1
                Point2D line1FirstPoint = line1[0][0];
                Point2D line1LastPoint = line1[0][line1[0].Count - 1];
                Point2D line2FirstPoint = line2[0][0];
                Point2D line2LastPoint = line2[0][line2[0].Count - 1];
                // Only part 0 of each line is joined, and the list is a copy, so the source lines
                // are not modified.
                List<Point2D> line1PointList = new List<Point2D>(line1[0].ToArray());
                List<Point2D> line2PointList = new List<Point2D>(line2[0].ToArray());
                // The endpoint pairs are tested in a fixed order and the first match wins. For
                // example, if both the first-to-first and last-to-last pairs are close, only the
                // first-to-first join is made.
                if (IsSamePoint(line1FirstPoint, line2FirstPoint, tolerance))
                {
                    // First-to-first: line1 A,B,C with line2 A',D,E drops A, reverses to C,B, then
                    // appends line2 to give C,B,A',D,E.
                    line1PointList.RemoveAt(0);
                    line1PointList.Reverse();

                    line1PointList.AddRange(line2PointList.ToArray());
                }
                else if (IsSamePoint(line1FirstPoint, line2LastPoint, tolerance))
                {
                    // First-to-last: line2 D,E,A' is put in front of line1 without its first
                    // point, giving D,E,A',B,C.
                    line1PointList.RemoveAt(0);
                    line1PointList.InsertRange(0, line2PointList.ToArray());
                }
                else if (IsSamePoint(line1LastPoint, line2FirstPoint, tolerance))
                {
                    // Last-to-first: line1 A,B,C followed by line2 without its first point gives
                    // A,B,C,D,E.
                    line2PointList.RemoveAt(0);
                    line1PointList.AddRange(line2PointList.ToArray());
                }
                else if (IsSamePoint(line1LastPoint, line2LastPoint, tolerance))
                {
                    // Last-to-last: line2 D,E,C' loses C', line1 reverses to C,B,A, and the result
                    // is D,E,C,B,A.
                    line2PointList.RemoveAt(line2PointList.Count - 1);
                    line1PointList.Reverse();
                    line1PointList.InsertRange(0, line2PointList.ToArray());
                }
                else
                {
                    // When no endpoints fall within tolerance the lines are not joined and null is
                    // returned.
                    line1PointList = null;
                }

                if (line1PointList != null)
                {
                    unionLine = new GeoLine(new Point2Ds(line1PointList.ToArray()));
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            //// 返回连接线
            return unionLine;
        }

        /// <summary>
        /// 两线构成的点在指定的容限内，既认为是同一个点
        /// </summary>
        /// <param name="point1">两个线构成的点1</param>
        /// <param name="point2">两个线构成的点2</param>
        /// <param name="tolerance">容限</param>
        /// <returns>布尔值</returns>
        internal static bool IsSamePoint(Point2D point1, Point2D point2, double tolerance)
        {
            bool result = false;
            try
            {
                // Uses Euclidean distance, so (0,0) and (3,4) are 5 apart and match with a
                // tolerance of 5. A negative tolerance is treated as 0, which requires the points
                // to coincide exactly.
                result = Math.Sqrt(Math.Pow((point1.X - point2.X), 2) + Math.Pow((point1.Y - point2.Y), 2)) <= Math.Max(tolerance, 0);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 判断线1与线2是否平行
        /// </summary>
        /// <param name="line1">线1</param>
        /// <param name="line2">线2</param>
        /// <returns>bool型值，返回真:是，返回假:否</returns>
        internal static bool IsParallelLines(GeoLine line1, GeoLine line2)
        {
            bool result = false;
            try
            {
                if (line1 != null && line2 != null)
                {
                    // Only the first segment of each line, its first two points of part 0, is
                    // compared.
                    if (Geometrist.IsParallel(line1[0][0], line1[0][1], line2[0][0], line2[0][1]))
                    {
                        result = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 返回线1、线2的交点
        /// </summary>
        /// <param name="line1">线1</param>
        /// <param name="line2">线2</param>
        /// <param name="isExtended">两条线是否可以延伸,默认为true</param>
        /// <returns>Point2D</returns>
        internal static Point2D IntersectLine(GeoLine line1, GeoLine line2, bool isExtended)
        {
            Point2D result = Point2D.Empty;
            try
            {
                //// 求得交点
                if (line1 != null && line2 != null)
                {
                    // The result stays Point2D.Empty when either line is null or the call fails.
                    result = Geometrist.IntersectLine(line1[0][0], line1[0][1], line2[0][0], line2[0][1], isExtended);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 判断线上是否含有该点
        /// </summary>
        /// <param name="point">点</param>
        /// <param name="line">线</param>
        /// <param name="isExtended">线是否可以延伸，默认为false(不可延伸)</param>
        /// <returns>bool型值，返回真:是，返回假:否</returns>
        internal static bool IsPointOnLine(Point2D point, GeoLine line, bool isExtended)
        {
            bool result = false;
            try
            {
                if (line != null && point != Point2D.Empty && line.PartCount > 0)
                {
                    for (int i = 0; i < line.PartCount; i++)
                    {
                        Point2Ds partLine = line[i];
                        if (partLine != null && partLine.Count > 1)
                        {
                            GeoLine geoPartLine = new GeoLine(partLine);
                            // Passing true lets ConvertLineToList release the temporary part line
                            // once its segments are built.
                            List<GeoLine> singleLineList = ConvertLineToList(geoPartLine, true);
                            foreach (GeoLine singleLine in singleLineList)
                            {
                                // Only the first and last segments may be extended; inner segments
                                // are always tested as bounded segments. A one-segment part is
                                // both first and last.
                                if (singleLineList.IndexOf(singleLine) == 0 || singleLineList.IndexOf(singleLine) == (singleLineList.Count - 1))
                                {
                                    result = Geometrist.IsPointOnLine(point, singleLine[0][0], singleLine[0][1], isExtended);
                                }
                                else
                                {
                                    result = Geometrist.IsPointOnLine(point, singleLine[0][0], singleLine[0][1], false);
                                }
                                if (result)
                                {
                                    break;
                                }
                            }
                            // The segments are released before checking the result, so nothing
                            // leaks when the loop exits early.
                            ReleaseGeometryList(singleLineList);
                            if (result)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 把多个点组成的折线全部分解为两点组成的线
        /// </summary>
        /// <param name="line">折线</param>
        /// <param name="isDispose">转换之前是否释放原有的line对象</param>
        /// <returns>GeoLine列表</returns>
        internal static List<GeoLine> ConvertLineToList(GeoLine line, bool isDispose)
        {
            List<GeoLine> resultList = null;
            try
            {
                // Null, empty or multi-part lines give null, while a single part with fewer than
                // two points gives an empty list.
                if (line != null && !line.IsEmpty && line.PartCount == 1)
                {
                    resultList = new List<GeoLine>();
                    if (line[0].Count >= 2)
                    {
                        for (int i = 0; i < line[0].Count - 1; i++)
                        {
                            // Consecutive equal points are skipped, so A,B,B,C yields only the
                            // segments AB and BC.
                            if (line[0][i] != line[0][i + 1])
                            {
                                GeoLine segment = new GeoLine(new Point2Ds(new Point2D[] { line[0][i], line[0][i + 1] }));
                                if (!segment.IsEmpty)
                                {
                                    resultList.Add(segment);
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // The source line is released on every path when requested, including the
                // null-result and exception paths.
                if (isDispose)
                {
                    CommonToolkit.ReleaseGeometry(ref line);
                }
            }
            return resultList;
        }

        /// <summary>
        /// 释放Geometry列表
        /// </summary>
        /// <param name="geometryList">待释放的Geometry列表</param>
        internal static void ReleaseGeometryList(List<GeoLine> geometryList)
        {
            try
            {
                if (geometryList != null && geometryList.Count > 0)
                {
                    for (int i = 0; i < geometryList.Count; i++)
                    {
                        GeoLine defertedGeometry = geometryList[i];
                        CommonToolkit.ReleaseGeometry(ref defertedGeometry);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // The list is cleared after its geometries are released, so the caller is left
                // with no references to them.
                geometryList.Clear();
            }
        }

        internal static GeoStyle GetStyle(Geometry sourceGeometry)
        {
            GeoStyle style = null;
            try
            {
                if (sourceGeometry != null && sourceGeometry.Style != null)
                {
                    // A clone is returned so the caller can change the style without affecting the
                    // source geometry.
                    style = sourceGeometry.Style.Clone();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return style;
        }

        #endregion
    }
}
