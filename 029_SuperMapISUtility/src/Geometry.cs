/*
 * Holds a map feature as one flat array of coordinates, split into parts by a count array, and
 * derives a bounding rectangle, a centre point and point-in-polygon tests from those two arrays.
 * Bounds scans the non-null points for extreme X and Y. Center first picks the part with the most
 * points. For lines it takes that part's middle vertex. For polygons and circles it casts a
 * horizontal scan line through that part, collects edge crossings with IntersectLineSect, sorts
 * them with QuickSort and keeps the midpoint of the widest span. Factory methods build single-part
 * features, Resample thins each part against a distance tolerance, and custom serialization writes
 * the fields under short keys.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using System.Security.Permissions;
using System.Xml.Serialization;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// Points stores the vertices of all parts back to back, and Parts[i] says how many of them
    /// belong to part i, so part i starts at the sum of the earlier counts. CalcPolygonCenter walks
    /// only consecutive vertex pairs, so it treats a part as closed only when the last vertex
    /// repeats the first, as FromMapRect builds it.
    /// </summary>
    [Serializable]
    public sealed class Geometry : ISerializable
    {
        public int ID = 0;
        public MapCoord[] Points = null;
        public int[] Parts = null;
        public FeatureType Feature;
        public Style Style = null;
        public TextStyle TextStyle = null;

        public Geometry()
        {
        }

        /// <summary>
        /// Creates new arrays, new point objects and new style objects rather than sharing the
        /// source's. Null arrays and null styles in the source stay null in the copy.
        /// </summary>
        public Geometry(Geometry geometry)
        {
            Feature = geometry.Feature;
            ID = geometry.ID;
            if (geometry.Points != null)
            {
                Points = new MapCoord[geometry.Points.Length];
                for (int i = 0; i < geometry.Points.Length; i++)
                {
                    Points[i] = new MapCoord(geometry.Points[i]);
                }
            }

            if (geometry.Parts != null)
            {
                Parts = new int[geometry.Parts.Length];
                for (int i = 0; i < geometry.Parts.Length; i++)
                {
                    Parts[i] = geometry.Parts[i];
                }
            }

            if (geometry.Style != null)
            {
                Style = new Style(geometry.Style);
            }

            if (geometry.TextStyle != null)
            {
                TextStyle = new TextStyle(geometry.TextStyle);
            }
        }

        /// <summary>
        /// Every supported feature type goes through CalcBounds, which throws when Points is null.
        /// Any other FeatureType value yields null instead of a rectangle.
        /// </summary>
        public MapRect Bounds
        {
            get
            {
                MapRect rect;
                switch (Feature)
                {
                    case FeatureType.Point:
                        CalcBounds(out rect);
                        break;
                    case FeatureType.Line:
                        CalcBounds(out rect);
                        break;
                    case FeatureType.Polygon:
                        CalcBounds(out rect);
                        break;
                    case FeatureType.Circle:
                        CalcBounds(out rect);
                        break;
                    default:
                        rect = null;
                        break;
                }
                return rect;
            }
        }

        /// <summary>
        /// A Point feature returns a copy of its first vertex, and a Line uses CalcLineCenter.
        /// Polygon and Circle both use the scan-line search of CalcPolygonCenter, with the current
        /// Bounds setting the scan limits. Other feature types throw InvalidOperationException.
        /// Points and Parts are passed by ref, but neither helper reassigns them.
        /// </summary>
        public MapCoord Center
        {
            get
            {
                MapCoord center;
                switch (Feature)
                {
                    case FeatureType.Point:
                        center = new MapCoord(Points[0]);
                        break;
                    case FeatureType.Line:
                        CalcLineCenter(ref Points, ref Parts, out center);
                        break;
                    case FeatureType.Polygon:
                        CalcPolygonCenter(ref Points, ref Parts, Bounds, out center);
                        break;
                    case FeatureType.Circle:
                        CalcPolygonCenter(ref Points, ref Parts, Bounds, out center);
                        break;
                    default:
                        throw new System.InvalidOperationException();
                }
                return center;
            }
        }

        /// <summary>
        /// 计算空间几何几何点对象范围。
        /// </summary>
        /// <param name="bounds">计算范围。</param>
        private void CalcBounds(out MapRect bounds)
        {
            if (Points == null)
            {
                throw new System.InvalidOperationException("The \"Points\" field is null, can't calculate bounds.");
            }
            // All four extreme indexes start at vertex 0 and the loop starts at 1, so Points needs
            // at least one point and Points[0] must be non-null; later null entries are skipped.
            // Example: (2,5), (0,7), (3,1) give LeftBottom (0,1) and RightTop (3,7).
            int index = 0;
            int index2 = index;
            int rightTop2ndIndex = index;
            int leftBottom2ndIndex = index;
            int rightTop1stIndex = index;
            bounds = new MapRect();
            for (int i = 1; i < Points.Length; i++)
            {
                if (Points[i] != null)
                {
                    // An else-if is enough here: a value below the current minimum X cannot also
                    // exceed the current maximum X, because the maximum is never below the
                    // minimum.
                    if (Points[i].X < Points[leftBottom2ndIndex].X)
                    {
                        leftBottom2ndIndex = i;
                    }
                    else if (Points[i].X > Points[rightTop1stIndex].X)
                    {
                        rightTop1stIndex = i;
                    }

                    if (Points[i].Y < Points[index2].Y)
                    {
                        index2 = i;
                    }
                    else if (Points[i].Y > Points[rightTop2ndIndex].Y)
                    {
                        rightTop2ndIndex = i;
                    }
                }
            }
            // The rectangle can combine coordinates from up to four different vertices: left and
            // bottom come from the minimum-X and minimum-Y indexes, right and top from the maximum
            // ones.
            bounds.LeftBottom.X = Points[leftBottom2ndIndex].X;
            bounds.LeftBottom.Y = Points[index2].Y;
            bounds.RightTop.X = Points[rightTop1stIndex].X;
            bounds.RightTop.Y = Points[rightTop2ndIndex].Y;
        }

        /// <summary>
        /// 计算空间几何几何线对象的折线中点。
        /// </summary>
        private static void CalcLineCenter(ref MapCoord[] points, ref int[] parts, out MapCoord center)
        {
            center = new MapCoord();
            long maxPartCount = parts[0];
            long index = 0;
            long i;
            // Finds the part with the most points; the <= comparison lets a later part win a tie.
            // Example: Parts {3,5,5} picks part 2.
            for (i = 0; i < parts.Length; i++)
            {
                if (maxPartCount <= parts[i])
                {
                    maxPartCount = parts[i];
                    index = i;
                }
            }

            // The chosen part's start offset is the sum of the counts before it, 3 + 5 = 8 in the
            // example above.
            long pos = 0;
            for (long j = 0; j < index; j++)
            {
                pos += parts[j];
            }

            // A two-point part returns the midpoint of its only segment. Otherwise the vertex at
            // offset count/2 (integer division) is returned, so a five-point part at offset 8
            // yields Points[10]. This is the middle vertex by index, not by length along the line.
            if (parts[index] == 2)
            {
                center.X = (points[pos].X + points[pos + 1].X) / 2;
                center.Y = (points[pos].Y + points[pos + 1].Y) / 2;
            }
            else
            {
                long pos2 = pos + parts[index] / 2;
                center.X = points[pos2].X;
                center.Y = points[pos2].Y;
            }
        }

        /// <summary>
        /// 计算面的几何中心
        /// </summary>
        /// <param name="points">空间几何面集</param>
        /// <param name="parts">空间几何面集段集</param>
        /// <param name="bounds">坐标集范围</param>
        /// <param name="center">计算出的几何中心点</param>
        private void CalcPolygonCenter(ref MapCoord[] points, ref int[] parts, MapRect bounds, out MapCoord center)
        {
            center = new MapCoord();
            long i, k;
            double scanStartX;
            double minY;
            double maxY;
            double span;
            double scanEndX;
            double deltaY;
            bool countsAsCrossing;
            long l = 0;
            long j = 0;
            long h = 0;
            double firstY2X, firstY2Y, follow2X, follow2Y, followX, followY, pointY;
            double fByDelta;
            long iMaxSplit;
            double fCurlX, maxSpan;
            // Uses the same largest-part selection as CalcLineCenter, with ties going to the later
            // part; h then becomes that part's start offset.
            long maxPartCount = parts[0];
            long index = 0;
            l = 0;
            for (; l < parts.Length; l++)
            {
                if (maxPartCount <= parts[l])
                {
                    maxPartCount = parts[l];
                    index = l;
                }
            }

            l = 0;
            for (; l < index; l++)
            {
                h += parts[l];

            }

            // maxY and minY hold the largest and smallest Y of the largest part.
            // Their average is the scan height.
            maxY = points[h].Y;
            minY = points[h].Y;
            j = 0;
            for (; j < parts[index]; j++)
            {
                if (maxY <= points[h + j].Y)
                {
                    maxY = points[h + j].Y;
                }
                if (minY >= points[h + j].Y)
                {
                    minY = points[h + j].Y;
                }
            }

            // pointY and followY are the two Y ends of the scan line. They are always assigned
            // together, so the scan line stays horizontal, even after the snapping below.
            followY = (maxY + minY) / 2;
            pointY = followY;
            // The scan line runs from one bounds-width left of the left edge to one bounds-width
            // right of the right edge, so bounds X 0..4 give -4..8. IntersectLineSect range-checks
            // only its second segment, the polygon edge.
            scanStartX = bounds.LeftBottom.X - Math.Abs(bounds.RightTop.X - bounds.LeftBottom.X);
            scanEndX = bounds.RightTop.X + Math.Abs(bounds.RightTop.X - bounds.LeftBottom.X);
            countsAsCrossing = false;
            k = 0L;
            i = 0L;
            MapCoord mapCoord;
            // X_S collects crossing X values and i counts them. X_S starts as a one-element array
            // and is reallocated one slot larger per hit. k is the current part's start offset,
            // and fCurlX holds the edge-start Y of the previous hit.
            var X_S = new double[] { 0 };
            fCurlX = 0L;
            // 扫描
            for (long p = 0; p < parts.Length; p++)
            {
                // Every part is scanned, not only the largest, so other rings also add crossings.
                // hitCount counts hits within the current part only.
                long hitCount = 0L;
                // Walks consecutive vertex pairs of the part. No closing edge from the last vertex
                // back to the first is added.
                for (long pointIndex = 1L; pointIndex < parts[p]; pointIndex++)
                {

                    firstY2X = points[k + pointIndex - 1].X;
                    firstY2Y = points[k + pointIndex - 1].Y;
                    follow2X = points[k + pointIndex].X;
                    follow2Y = points[k + pointIndex].Y;
                    // Only edges whose Y changes by more than 1E-10 can produce a crossing.
                    // Horizontal edges lie on or parallel to the scan line and are skipped.
                    if (Math.Abs(follow2Y - firstY2Y) > 1E-10 || Math.Abs(follow2Y - firstY2Y) < -1E-10)
                    {
                        countsAsCrossing = true;
                        // When an edge endpoint is within 1E-10 of the scan height, the scan line
                        // is moved exactly onto it, so the hit lands on that vertex.
                        if (Math.Abs(firstY2Y - pointY) < 1E-10 && Math.Abs(firstY2Y - pointY) > -1E-10)
                        {
                            pointY = firstY2Y;
                            followY = pointY;
                        }
                        else if (Math.Abs(follow2Y - pointY) < 1E-10 && Math.Abs(follow2Y - pointY) > -1E-10)
                        {
                            pointY = follow2Y;
                            followY = pointY;
                        }
                        // prevIndex is the vertex before the edge start within the part. For the
                        // first edge it wraps to parts[p]-2, because index parts[p]-1 repeats
                        // vertex 0 in a closed ring.
                        long prevIndex = -1L;
                        if (pointIndex == 1L)
                        {
                            span = points[k + parts[p] - 2].Y - points[k].Y;
                            prevIndex = parts[p] - 2;
                        }
                        else
                        {
                            span = points[k + pointIndex - 2].Y - points[k + pointIndex - 1].Y;
                            prevIndex = pointIndex - 2L;
                        }
                        deltaY = follow2Y - firstY2Y;
                        // When the edge starts on the scan line, the code steps back past
                        // horizontal neighbours, wrapping around the ring, to the first earlier
                        // vertex with a different Y. The hit counts only if that vertex and the
                        // edge end lie on the same side, i.e. span and deltaY share a sign and the
                        // vertex is a peak or valley. At a pass-through vertex the previous edge
                        // already recorded the hit at its end point. Example: Y values 0, 2, 4
                        // with scan Y 2 give span -2 and deltaY 2; the product is -4, so this edge
                        // adds nothing.
                        if (Math.Abs(firstY2Y - pointY) < 1E-10 && Math.Abs(firstY2Y - pointY) > -1E-10)
                        {
                            while (span < 1E-10 && span > -1E-10)
                            {
                                prevIndex -= 1L;
                                if (prevIndex < 0L)
                                {
                                    prevIndex = parts[p] - 2;
                                }
                                span = points[k + prevIndex].Y - points[k + pointIndex - 1].Y;
                            }
                            countsAsCrossing = span * deltaY > 0.0;
                        }
                    }
                    else
                    {
                        countsAsCrossing = false;
                    }
                    // The scan line is the first segment and the polygon edge the second, so a hit
                    // must fall within the edge's extent.
                    if (countsAsCrossing && IntersectLineSect(scanStartX, pointY, scanEndX, followY, firstY2X, firstY2Y, follow2X, follow2Y, out mapCoord))
                    {
                        double[] grownX_S = new double[i + 1L];
                        X_S.CopyTo(grownX_S, 0);
                        X_S = grownX_S;
                        X_S[i] = mapCoord.X;
                        hitCount += 1L;
                        i += 1L;
                        // When two successive hits in the same part share an X, the new one is
                        // dropped by stepping i and hitCount back. This happens only if the
                        // previous hit edge's start Y and this edge's end Y lie on opposite sides
                        // of this edge's start Y.
                        if (hitCount > 1L && X_S[i - 1L] == X_S[i - 2L] && (fCurlX - firstY2Y) * (follow2Y - firstY2Y) < 0.0)
                        {
                            i -= 1L;
                            hitCount -= 1L;
                        }
                        fCurlX = firstY2Y;
                    }
                }
                // If i is still zero, no crossing has been recorded in any part yet. Otherwise the
                // first and last recorded X values are compared to catch one point counted at both
                // ends of the list.
                if (i == 0L)
                {
                    k += Math.Abs(parts[p]);
                }
                else
                {
                    if (X_S[i - 1L] == X_S[0L])
                    {
                        // One hit is removed when the part's second-vertex Y and its last-vertex Y
                        // lie on opposite sides of its first-vertex Y.
                        fCurlX = points[k + 1L].Y;
                        firstY2Y = points[k].Y;
                        follow2Y = points[k + parts[p] - 1L].Y;
                        if ((fCurlX - firstY2Y) * (follow2Y - firstY2Y) < 0.0)
                        {
                            i -= 1L;
                        }
                    }
                    k += Math.Abs(parts[p]);
                }
            }
            // A widest span is taken only for an even count of at least two crossings; otherwise
            // the MapCoord created at the start is returned unchanged. After sorting, entries 0-1,
            // 2-3 and so on form the spans. Example: sorted hits 1, 3, 5, 9 give widths 2 and 4,
            // so center X is (5+9)/2 = 7 at the scan Y.
            if (i % 2L == 0L && i >= 2L)
            {
                QuickSort(X_S, 0, (short)(i - 1L));
                // -1.7E+308 is close to the most negative double, so the first span always
                // replaces it.
                maxSpan = -1.7E+308;
                iMaxSplit = -1L;
                for (long q = 0L; q <= i / 2L - 1L; q += 1L)
                {
                    fByDelta = X_S[(2 * q + 1)] - X_S[(2 * q)];
                    if (fByDelta > maxSpan)
                    {
                        maxSpan = fByDelta;
                        iMaxSplit = q;
                    }
                }
                center.X = (X_S[(int)(2 * iMaxSplit + 1)] + X_S[(int)(2 * iMaxSplit)]) / 2;
                center.Y = pointY;
            }
        }

        /// <summary>
        /// Sorts d ascending in place between nStart and nEnd inclusive. A one-element range
        /// returns at once, and a two-element range is ordered with a single swap, because the
        /// median-of-three step needs at least three entries.
        /// </summary>
        private void QuickSort(double[] d, int nStart, int nEnd)
        {
            if (nEnd - nStart < 1)
            {
                return;
            }
            if (nEnd - nStart == 1)
            {
                if (d[nStart] > d[nEnd])
                {
                    double tmp1 = d[nStart];
                    d[nStart] = d[nEnd];
                    d[nEnd] = tmp1;
                }
                return;
            }
            // Median leaves d[nStart] <= pivot <= d[nEnd] and parks the pivot at nEnd-1. The inner
            // scans therefore start just inside those slots and stop on these sentinels without
            // bounds checks.
            double pvalue = Median(d, nStart, nEnd);
            int i = nStart;
            int j = nEnd - 1;
            while (true)
            {
                while (d[++i] < pvalue)
                {
                }
                while (d[--j] > pvalue)
                {
                }
                if (i >= j)
                {
                    break;
                }
                double tmp = d[i];
                d[i] = d[j];
                d[j] = tmp;
            }
            // Moves the pivot into its final slot i. The value previously at i, which is >= pivot
            // because the left scan stopped on it, goes to nEnd-1.
            d[nEnd - 1] = d[i];
            d[i] = pvalue;
            // The two recursive ranges overlap at the pivot slot i, which is harmless for sorting.
            if (j > nStart)
            {
                QuickSort(d, nStart, j);
            }
            if (i < nEnd)
            {
                QuickSort(d, i, nEnd);
            }
        }

        private static double Median(double[] d, int nStart, int nEnd)
        {
            // Orders the first, middle and last entries so that d[nStart] <= d[nMedian] <=
            // d[nEnd]. It then swaps the middle value into nEnd-1 and returns it as the pivot.
            // Example: 9, 4, 1, 7, 2 becomes 1, 4, 7, 2, 9 with pivot 2.
            int nMedian = (nStart + nEnd) / 2;

            if (d[nStart] > d[nEnd])
            {
                double tmp = d[nStart];
                d[nStart] = d[nEnd];
                d[nEnd] = tmp;
            }

            if (d[nStart] > d[nMedian])
            {
                double tmp = d[nStart];
                d[nStart] = d[nMedian];
                d[nMedian] = tmp;
            }

            if (d[nMedian] > d[nEnd])
            {
                double tmp = d[nMedian];
                d[nMedian] = d[nEnd];
                d[nEnd] = tmp;
            }
            double tmp2 = d[nEnd - 1];
            d[nEnd - 1] = d[nMedian];
            d[nMedian] = tmp2;

            return d[nEnd - 1];
        }

        /// <summary>
        /// 计算直线段与直线相交的交点。两线段相交为d，线段相交标志[0<d<1]，线段不相交为f，线段相交标志[否则]      
        /// </summary>
        /// <param name="x1">第一条线段起始坐标X</param>
        /// <param name="y1">第一条线段起始坐标Y</param>
        /// <param name="x2">第一条线段结束坐标X</param>
        /// <param name="y2">第一条线段结束坐标Y</param>
        /// <param name="x3">第二条线段起始坐标X</param>
        /// <param name="y3">第二条线段起始坐标Y</param>
        /// <param name="x4">第二条线段结束坐标X</param>
        /// <param name="y4">第二条线段结束坐标Y</param>
        /// <param name="result">交点坐标</param>
        private static bool IntersectLineSect(double x1, double y1, double x2, double y2, double x3, double y3, double x4, double y4,
          out MapCoord result)
        {
            bool intersects = false;

            // The denominator is the cross product of the two directions; a value near zero means
            // parallel lines and no hit. h is the position along the second segment
            // (x3,y3)-(x4,y4), 0 at its start and 1 at its end, accepted with 1E-10 slack. The
            // first segment is not range-checked, so it acts as an infinite line.
            double denominator = (y4 - y3) * (x2 - x1) - (x4 - x3) * (y2 - y1);
            if (Math.Abs(denominator) > 1E-10)
            {
                double h = ((x2 - x1) * (y1 - y3) - (y2 - y1) * (x1 - x3)) / denominator;
                if (h > -1E-10 && h < 1.0000000001)
                {
                    intersects = true;
                }
                else
                {
                    intersects = false;
                }
            }
            else
            {
                intersects = false;
            }

            result = new MapCoord();

            if (intersects)
            {
                // Vertical and horizontal inputs are solved directly so that no slope is computed
                // from a zero difference. Example: scan line (-10,2)-(10,2) and edge (0,0)-(4,4)
                // give h = 40/80 = 0.5, then the horizontal branch gives Y = 2 and X = (-8)/(-4) =
                // 2.
                if (Math.Abs(x1 - x2) < 1E-10)
                {
                    result.X = x1;
                    result.Y = ((y3 - y4) * x1 + x3 * y4 - x4 * y3) / (x3 - x4);
                }
                else if (Math.Abs(x3 - x4) < 1E-10)
                {
                    result.X = x3;
                    result.Y = ((y1 - y2) * x3 + x1 * y2 - x2 * y1) / (x1 - x2);
                }
                else if (Math.Abs(y1 - y2) < 1E-10)
                {
                    result.Y = y1;
                    result.X = ((x3 - x4) * y1 + y3 * x4 - y4 * x3) / (y3 - y4);
                }
                else if (Math.Abs(y3 - y4) < 1E-10)
                {
                    result.Y = y3;
                    result.X = ((x1 - x2) * y3 + y1 * x2 - y2 * x1) / (y1 - y2);
                }
                else
                {
                    // In the general case both lines are written as y = xk1·x + b and y = xk2·x +
                    // d and solved for the X and Y where they meet.
                    double xk1 = (y1 - y2) / (x1 - x2);
                    double xk2 = (y3 - y4) / (x3 - x4);
                    double b = (x2 * y1 - y2 * x1) / (x2 - x1);
                    double d = (x4 * y3 - y4 * x3) / (x4 - x3);
                    result.X = (d - b) / (xk1 - xk2);
                    result.Y = (b * xk2 - d * xk1) / (xk2 - xk1);
                }
            }

            return intersects;
        }

        /// <summary>
        /// 判断点是否位于多边形中的地理计算函数,用到射线法来判断是否在多边形内,结合了包容盒的判断方法
        /// </summary>
        /// <param name="point">地理坐标点</param>
        /// <param name="polygon">多边形几何对象</param>
        public static bool IsPointInPolygon(MapCoord point, Geometry polygon)
        {
            // Only Polygon features are tested. A point outside the bounding rectangle returns
            // false before any edge work is done.
            if (polygon.Feature != FeatureType.Polygon)
            {
                return false;
            }
            MapRect feap = polygon.Bounds;
            if (point.X < feap.LeftBottom.X || point.X > feap.RightTop.X || point.Y < feap.LeftBottom.Y || point.Y > feap.RightTop.Y)
            {
                return false;
            }
            int startPtPosition = 0;
            MapCoord startPoint;
            MapCoord endPoint;
            bool isIntersectPolygonLine = false;
            int i, j;
            //首先判断是否在多边形边线上
            for (i = 0; i < polygon.Parts.Length; i++)
            {
                for (j = 0; j < polygon.Parts[i]; j++)
                {
                    startPoint = polygon.Points[startPtPosition + j];
                    // The edges include the closing one from the part's last vertex back to its
                    // first.
                    if (j == polygon.Parts[i] - 1)
                    {
                        endPoint = polygon.Points[startPtPosition];
                    }
                    else
                    {
                        endPoint = polygon.Points[startPtPosition + j + 1];
                    }
                    // Zero-length edges are skipped. A point lies on an edge when the cross
                    // product is exactly zero, with no tolerance, and the point falls within the
                    // edge's bounding box. Such points count as inside.
                    if (startPoint.X != endPoint.X || startPoint.Y != endPoint.Y)
                    {
                        double fDelta = (point.X - startPoint.X) * (endPoint.Y - startPoint.Y) - (point.Y - startPoint.Y) * (endPoint.X - startPoint.X);
                        if (fDelta == 0 && point.X <= Math.Max(startPoint.X, endPoint.X) && point.X >= Math.Min(startPoint.X, endPoint.X)
                            && point.Y <= Math.Max(startPoint.Y, endPoint.Y) && point.Y >= Math.Min(startPoint.Y, endPoint.Y))
                        {
                            isIntersectPolygonLine = true;
                            break;
                        }
                    }
                }
                if (isIntersectPolygonLine)
                {
                    break;
                }
                startPtPosition += polygon.Parts[i];
            }
            if (isIntersectPolygonLine)
            {
                return true;
            }
            startPtPosition = 0;
            // Ray casting per part: J is the vertex after k, wrapping to 0. An edge toggles the
            // flag when it straddles the point's Y with one end strictly below and the other at or
            // above, so a vertex at that height is counted once. The crossing counts only if its X
            // lies left of the point.
            bool isInPolygon = false;
            int count;
            for (j = 0; j < polygon.Parts.Length; j++)
            {
                count = polygon.Parts[j];
                double[] b = new double[count];
                double[] l = new double[count];
                double x = point.X;
                double y = point.Y;
                int J = 0;
                int k;
                for (k = 0; k < count; k++)
                {
                    b[k] = polygon.Points[startPtPosition + k].X;
                    l[k] = polygon.Points[startPtPosition + k].Y;
                }
                for (k = 0; k < count; k++)
                {
                    J++;
                    if (J == count)
                    {
                        J = 0;
                    }
                    if (l[k] < y && l[J] >= y || l[J] < y && l[k] >= y)
                    {
                        // Example: square (0,0),(4,0),(4,4),(0,4),(0,0) with point (1,1). Edge
                        // (4,0)-(4,4) crosses at X 4, which is not left of 1. Edge (0,4)-(0,0)
                        // crosses at X 0 < 1, so the flag turns true.
                        if ((b[k] + (y - l[k]) / (l[J] - l[k]) * (b[J] - b[k])) < x)
                        {
                            isInPolygon = !isInPolygon;
                        }
                    }
                }
                // The method returns as soon as the flag is true after a part, so each later part
                // starts from false. The point therefore counts as inside when it is inside any
                // single part.
                if (isInPolygon)
                {
                    return isInPolygon;
                }
                startPtPosition += count;
            }
            return isInPolygon;
        }

        #region ISerializable 成员

        /// <summary>
        /// Fields are written under the short keys ID, P, PT, F, S and T. The private constructor
        /// below reads the same keys, so the two must change together.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("ID", ID);
            info.AddValue("P", Points);
            info.AddValue("PT", Parts);
            info.AddValue("F", Feature);
            info.AddValue("S", Style);
            info.AddValue("T", TextStyle);
        }

        /// <summary>
        /// The formatter calls this constructor on deserialization. Arrays and styles come back
        /// exactly as stored, including null.
        /// </summary>
        private Geometry(SerializationInfo info, StreamingContext context)
        {
            ID = info.GetInt32("ID");
            Points = (MapCoord[])info.GetValue("P", typeof(MapCoord[]));
            Parts = (Int32[])info.GetValue("PT", typeof(Int32[]));
            Feature = (FeatureType)info.GetValue("F", typeof(FeatureType));
            Style = (Style)info.GetValue("S", typeof(Style));
            TextStyle = (TextStyle)info.GetValue("T", typeof(TextStyle));
        }
        #endregion

        /// <summary>
        /// Wraps a copy of the point as a Point feature with one part of one vertex. Null input
        /// returns null rather than throwing.
        /// </summary>
        public static Geometry FromMapCoord(MapCoord point)
        {
            if (point == null)
            {
                return null;
            }
            Geometry ret = new Geometry();
            ret.Feature = FeatureType.Point;
            ret.Parts = new int[] { 1 };
            ret.Points = new MapCoord[] { new MapCoord(point) };
            return ret;
        }

        /// <summary>
        /// Builds a five-vertex Polygon ring: left-bottom, right-bottom, right-top, left-top and
        /// left-bottom again, so the ring is explicitly closed. A null rectangle or a null corner
        /// returns null.
        /// </summary>
        public static Geometry FromMapRect(MapRect rect)
        {
            if (rect == null || rect.LeftBottom == null || rect.RightTop == null)
            {
                return null;
            }
            Geometry ret = new Geometry();
            ret.Feature = FeatureType.Polygon;
            ret.Parts = new int[] { 5 };
            ret.Points = new MapCoord[5];
            ret.Points[0] = new MapCoord(rect.LeftBottom);
            ret.Points[1] = new MapCoord(rect.RightTop.X, rect.LeftBottom.Y);
            ret.Points[2] = new MapCoord(rect.RightTop);
            ret.Points[3] = new MapCoord(rect.LeftBottom.X, rect.RightTop.Y);
            ret.Points[4] = new MapCoord(rect.LeftBottom);
            return ret;
        }

        /// <summary>
        /// Accepts only Line with at least two points or Polygon with at least three; anything else
        /// returns null. The result is one part holding copies of every point in order, and a
        /// polygon ring is not closed automatically.
        /// </summary>
        public static Geometry FromMapCoords(MapCoord[] points, FeatureType feature)
        {
            if (points == null || points.Length < 2 || (feature != FeatureType.Line && feature != FeatureType.Polygon))
            {
                return null;
            }
            if (feature == FeatureType.Polygon && points.Length < 3)
            {
                return null;
            }
            Geometry ret = new Geometry();
            ret.Feature = feature;
            ret.Parts = new int[] { points.Length };
            ret.Points = new MapCoord[points.Length];
            for (int i = 0; i < points.Length; i++)
            {
                ret.Points[i] = new MapCoord(points[i]);
            }
            return ret;
        }


        /// <summary>
        /// 抽稀几何对象
        /// </summary>
        /// <param name="sourceGeometry">传入的需要抽稀的几何对象</param>
        /// <param name="tolerance">抽稀容限，单位与当前地图中的地理单位一定</param>
        /// <returns>抽稀后的几何几何对象</returns>
        public static Geometry Resample(Geometry sourceGeometry, double tolerance)
        {
            if (sourceGeometry == null || sourceGeometry.Parts == null || sourceGeometry.Points == null)
            {
                throw new ArgumentException("sourceGeometry");
            }

            if (tolerance <= 0.0)
            {
                throw new ArgumentException("tolerance");
            }

            // The result keeps the source's feature type and ID but not its styles. Parts gets one
            // entry per source part, filled with the thinned counts.
            Geometry newGeometry = new Geometry();
            newGeometry.Feature = sourceGeometry.Feature;
            newGeometry.ID = sourceGeometry.ID;
            newGeometry.Parts = new int[sourceGeometry.Parts.Length];
            List<MapCoord> resultPoints = new List<MapCoord>();
            MapCoord[] points = sourceGeometry.Points;
            int startPostion = 0;
            Int32 iPartCount = 0;
            for (int i = 0; i < sourceGeometry.Parts.Length; i++)
            {
                // startPostion accumulates the original part counts, so it indexes the source
                // Points array, not the result.
                if (i > 0)
                {
                    startPostion += sourceGeometry.Parts[i - 1];
                }

                List<MapCoord> resultPoints1 = new List<MapCoord>();

                iPartCount = sourceGeometry.Parts[i];
                // Parts with more than two points are thinned with an angular-sector test; shorter
                // parts are copied unchanged.
                if (iPartCount > 2)
                {
                    MapCoord cPoint = new MapCoord(0, 0);
                    double shadowAngle = 0;
                    double startDeviationDistance = 0;
                    // The sector starts wider than a full turn, from -π/2 to 5π/2, so the first
                    // point after an anchor always fits inside it.
                    double startShadowAngle = -Math.PI / 2;
                    double endShadowAngle = Math.PI * 2 + Math.PI / 2;

                    //循环点对象
                    cPoint = points[startPostion];
                    int allowCount = 0;
                    resultPoints1.Add(cPoint);
                    allowCount++;
                    bool isNew = false;
                    for (int j = 1; j < iPartCount; j++)
                    {
                        // The direction from the anchor cPoint to the current point becomes an
                        // angle in [0, 2π). Acos of the unit X gives 0..π, and points below the
                        // anchor are mapped to 2π minus that angle.
                        startDeviationDistance = Math.Sqrt((points[j + startPostion].Y - cPoint.Y) * (points[j + startPostion].Y - cPoint.Y) + (points[j + startPostion].X - cPoint.X) * (points[j + startPostion].X - cPoint.X));
                        if (!IS0(startDeviationDistance))
                        {
                            double x = (points[j + startPostion].X - cPoint.X) / startDeviationDistance;
                            double y = (points[j + startPostion].Y - cPoint.Y) / startDeviationDistance;
                            if (y > 0 || IS0(y))
                            {
                                shadowAngle = Math.Acos(x);
                            }
                            else
                            {
                                shadowAngle = Math.PI * 2 - Math.Acos(x);
                            }

                            // A point inside the current sector is dropped. The sector then
                            // narrows to the point's direction ± atan(tolerance / distance) and
                            // never widens again. Example: tolerance 1 at distance 10 gives
                            // ±0.0997 rad.
                            if ((shadowAngle > startShadowAngle && shadowAngle < endShadowAngle) || IS0(shadowAngle - startShadowAngle) || IS0(shadowAngle - endShadowAngle))
                            {
                                double angle = Math.Atan(tolerance / startDeviationDistance);
                                if (startShadowAngle < shadowAngle - angle)
                                {
                                    startShadowAngle = shadowAngle - angle;
                                }

                                if (endShadowAngle > shadowAngle + angle)
                                {
                                    endShadowAngle = shadowAngle + angle;
                                }
                                isNew = true;
                            }
                            else
                            {
                                // A point outside the sector makes the previous point a kept point
                                // and the new anchor. j-- makes the loop revisit the current point
                                // from that anchor with a fresh sector.
                                cPoint = points[j - 1 + startPostion];
                                j--;
                                resultPoints1.Add(cPoint);
                                allowCount++;
                                startShadowAngle = -Math.PI / 2;
                                endShadowAngle = Math.PI * 2 + Math.PI / 2;
                                isNew = false;
                            }
                        }
                        else if (isNew)
                        {
                            // A point that coincides with the anchor, after at least one point has
                            // been accepted into the sector, also makes the previous point the new
                            // kept anchor.
                            cPoint = points[j - 1 + startPostion];
                            j--;
                            resultPoints1.Add(cPoint);
                            allowCount++;
                            startShadowAngle = -Math.PI / 2;
                            endShadowAngle = Math.PI * 2 + Math.PI / 2;
                            isNew = false;
                        }
                    }
                    // The last point of a part is always kept.
                    resultPoints1.Add(points[startPostion + iPartCount - 1]);
                    allowCount++;
                    // If no point of this part was removed, the method stops and returns a deep
                    // copy of the whole source geometry, discarding what was built for earlier
                    // parts.
                    if (allowCount == iPartCount)
                    {
                        resultPoints1.Clear();
                        return new Geometry(sourceGeometry);
                    }
                }
                else
                {
                    for (int j = 0; j < iPartCount; j++)
                    {
                        resultPoints1.Add(points[j + startPostion]);
                    }
                }
                // Each Parts entry records how many points survived, which keeps Parts aligned
                // with the concatenated Points built in resultPoints.
                newGeometry.Parts[i] = resultPoints1.Count;
                resultPoints.AddRange(resultPoints1);
            }

            newGeometry.Points = resultPoints.ToArray();
            return newGeometry;
        }

        /// <summary>
        /// Treats values strictly inside ±1E-10 as zero, the same tolerance the intersection code
        /// uses.
        /// </summary>
        private static bool IS0(double value)
        {
            if (value > -1E-10 && value < 1E-10)
            {
                return true;
            }
            return false;
        }
    }
}
