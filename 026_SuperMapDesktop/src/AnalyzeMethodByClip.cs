/*
 * Picks out the stretch of a line that lies between its first and last crossings with the update
 * line from PartialUpdate. It returns that stretch's vertices with both ends set to those crossing
 * points. Each crossing is ranked by the length of the piece that runs from the line's first
 * vertex up to it: the shortest marks the start and the longest marks the end. The line is then
 * split at both points, and the piece that touches the start is kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using System.Diagnostics;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 裁剪求线面判断是否违法的方法
    /// </summary>
    internal class AnalyzeMethodByClip : AnalyzeMethod
    {
        /// <summary>
        /// Gives the layer whose dataset supplies the snap tolerance, and the update line that
        /// partialLine is intersected with.
        /// </summary>
        private PartialUpdate m_partialUpdate;

        public AnalyzeMethodByClip(PartialUpdate partialUpdate)
        {
            this.m_partialUpdate = partialUpdate;
        }

        /// <summary>
        /// 方法的具体执行主体
        /// </summary>
        /// <returns></returns>
        public override List<Point2D> Execute(GeoLine partialLine)
        {
            List<Point2D> result = null;
            try
            {
                //求出两线的交点，只有两个点可以参与裁剪过程，否则很容易出现修改之前要修改的线，而不保留未修改的线，出现逻辑错误
                //没有交点或是交点只有一个的情况可以忽略不进行裁剪过程。
                Point2D[] intersectPoint2D = Geometrist.IntersectPolyLine(partialLine[0], m_partialUpdate.SubGeoLine[0]);
                // Fewer than two crossings leave no stretch to clip, so null is returned.
                if (intersectPoint2D == null || intersectPoint2D.Length < 2)
                {
                    return null;
                }

                DatasetVector dataset = this.m_partialUpdate.Layer.Dataset as DatasetVector;
                dataset.Tolerance.SetDefault();

                //记录交点和在此交点分割之后保留的线段长度，用于确定真正在数据集线段两端的交点
                Dictionary<Point2D, double> pointAndLength = new Dictionary<Point2D, double>();
                List<double> pointLength = new List<double>();

                Point2D pointOfStart = partialLine[0][0];

                for (int i = 0; i < intersectPoint2D.Length; i++)
                {
                    Point2D point = intersectPoint2D[i];

                    //分割线对象
                    var lines = Geometrist.SplitLine(partialLine, new GeoPoint(point), dataset.Tolerance.NodeSnap);
                    if (lines == null || lines.Length <= 1)
                    {
                        continue;
                    }

                    for (int j = 0; j < lines.Length; j++)
                    {
                        // Only the piece that holds the line's first vertex is measured, so the
                        // stored length is the distance along the line to this crossing. For
                        // example, crossings 3 and 8 units along store 3 and 8, which makes the
                        // first pStart and the second pEnd.
                        if (_EditToolkit.IsPointOnLine(pointOfStart, lines[j], false))
                        {
                            pointAndLength[point] = lines[j].Length;
                            pointLength.Add(lines[j].Length);
                            break;
                        }
                    }
                }

                //对线的长度进行排序
                pointLength.Sort();

                // Empty marks a point that has not been chosen yet, so when two lengths are equal
                // the first key found wins.
                Point2D pStart = Point2D.Empty;
                Point2D pEnd = Point2D.Empty;

                foreach (Point2D point in pointAndLength.Keys)
                {
                    //最小的线长所对应的点判为待修改线段起点
                    if (pointAndLength[point].Equals(pointLength[0]) && pStart == Point2D.Empty)
                    {
                        pStart = point;
                    }
                    //最大的线长所对应的点判为待修改线段终点
                    if (pointAndLength[point].Equals(pointLength[pointLength.Count - 1]) && pEnd == Point2D.Empty)
                    {
                        pEnd = point;
                    }
                }

                result = new List<Point2D>();

                var startLines = Geometrist.SplitLine(partialLine, new GeoPoint(pStart), dataset.Tolerance.NodeSnap);
                foreach (var splitLine in startLines)
                {
                    var finalLines = Geometrist.SplitLine(splitLine, new GeoPoint(pEnd), dataset.Tolerance.NodeSnap);

                    if (finalLines == null || finalLines.Length <= 1)
                    {
                        continue;
                    }
                    for (int i = 0; i < finalLines.Length; i++)
                    {
                        // After both splits, the piece that touches pStart is the one running from
                        // pStart to pEnd.
                        if (finalLines[i].HitTest(pStart, dataset.Tolerance.NodeSnap))
                        {
                            partialLine = finalLines[i];
                            break;
                        }
                    }
                }
                {
                    var point2Ds = partialLine[0].ToArray();
                    // The ends are overwritten with the exact crossing points.
                    point2Ds[0] = pStart;
                    point2Ds[point2Ds.Length - 1] = pEnd;
                    result.AddRange(point2Ds);
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged, and result is returned as it stood: null before
                // the list is created, otherwise an empty or partly filled list.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
            return result;
        }
    }
}
