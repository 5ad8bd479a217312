/*
 * Parses the parameter text of a Touches spatial operation into a geometry field reference and a
 * polygon literal. Touches declares its allowed type pairs, two parameters, no sub-operations and
 * an integer result. parseParam splits ParamString at a comma, keeps the part holding ".GEOM" as a
 * string, and hands the other part to ParseUtil. ParseUtil goes from polygon to rings to points,
 * and each level strips its header and delimiters before calling the next.
 */
using System;
using System.Collections;

using SuperMap.IS.Utility;
using SuperMap.IS.ServiceInterface;

namespace SuperMap.IS.GSQLTypes
{
    public class Touches : Operation
    {
        public Touches()
            : base()
        {
            // Each entry pairs the first and second parameter types, in either order.
            allowedTypes = new String[]
            {
                "POLYGON GEOMETRY",
                "GEOMETRY GEOMETRY",
                "POLYGON POLYGON",
                "GEOMETRY POLYGON"
            };
            maxParams = 2;
            allowSubOperation = false;
            returnType = Constant_Fields.INTERGER;
        }
        public override void parseParam()
        {
            paramNames = new String[2];
            params_Renamed = new System.Collections.ArrayList();
            String paramsstring = ParamString;
            if (paramsstring != null && paramsstring.Length > 0)
            {
                // The first comma decides the order of the two parts. With "A.GEOM,POLYGON((0 0,1
                // 0,1 1,0 0))" the comma at 6 follows ".GEOM" at 1, so the field comes first.
                int commaIndex = paramsstring.IndexOf(",");
                int pointindex = paramsstring.IndexOf(".GEOM");				// geometry.geom,geometry 或者 geometry,geometry.geom

                // Without a comma nothing is parsed, and both paramNames stay null with
                // params_Renamed empty.
                if (commaIndex != -1)
                {
                    if (pointindex == -1)
                    {//geometry,geometry 没有找到geometry.geom的情况
                        return;
                    }
                    else if (commaIndex > pointindex)
                    {
                        //构建geometry.geom对象参数
                        paramNames[0] = Constant_Fields.GEOMETRY;
                        params_Renamed.Add(paramsstring.Substring(0, commaIndex));
                        String polygonstring = paramsstring.Substring(commaIndex + 1);
                        // If Constant_Fields.POLYGON is absent, no polygon is added and
                        // paramNames[1] stays null.
                        if (paramsstring.LastIndexOf(Constant_Fields.POLYGON) != -1)
                        {
                            //构建polygon对象参数
                            paramNames[1] = Constant_Fields.POLYGON;
                            Polygon polygon = ParseUtil.parsePolygon(polygonstring);
                            params_Renamed.Add(polygon);
                        }

                    }
                    else
                    {
                        // Here the polygon comes first and its own commas precede ".GEOM", so the
                        // last comma is the one that separates the polygon from the field.
                        commaIndex = paramsstring.LastIndexOf(",");

                        //构建geometry.geom对象参数
                        paramNames[1] = Constant_Fields.GEOMETRY;
                        String polygonstring = paramsstring.Substring(0, commaIndex);
                        if (paramsstring.LastIndexOf(Constant_Fields.POLYGON) != -1)
                        {
                            //构建polygon对象参数
                            paramNames[0] = Constant_Fields.POLYGON;
                            Polygon polygon = ParseUtil.parsePolygon(polygonstring);
                            params_Renamed.Add(polygon);
                        }
                        // The field string is added after the polygon, so params_Renamed keeps the
                        // same order as paramNames.
                        params_Renamed.Add(paramsstring.Substring(commaIndex + 1));
                    }
                }

            }
        }
    }
    public class ParseUtil
    {
        public static Polygon parsePolygon(String polygon)
        {
            //去掉Polygon(这样的headder部分
            String content;
            // When the header constant is present, the first seven characters are dropped before
            // the parentheses are searched.
            if (polygon.IndexOf(Constant_Fields.POLYGON) != -1)
            {
                content = polygon.Substring(7);
            }
            else
            {
                content = polygon;
            }
            int startindex = content.IndexOf('(');
            int endindex = content.LastIndexOf(')');
            // Text without any parenthesis yields null instead of a polygon.
            if (startindex == -1 || endindex == -1)
            {
                return null;
            }
            // This keeps everything from the first '(' up to, but not including, the last ')'.
            content = content.Substring(startindex, endindex - startindex);
            // Trace "((0 0,1 1),(2 2,3 3))": the cut gives "((0 0,1 1),(2 2,3 3)", the
            // replacements give "  0 0,1 1/, 2 2,3 3/", and the split gives "  0 0,1 1", ", 2 2,3
            // 3" and "", one piece per ring.
            content = content.Replace('(', ' ');		//替换多余的(和)
            content = content.Replace(')', '/');
            String[] pointstrings = content.Split('/');//取出line string 对象点集
            ArrayList linearings = new ArrayList();
            for (int index = 0; index < pointstrings.Length; index++)
            {
                // The trailing empty piece is skipped. The leading comma on later rings produces
                // an empty point piece, which parseLineString skips in turn.
                if (pointstrings[index] != null && !pointstrings[index].Equals(""))
                {
                    LineString linestring = parseLineString(pointstrings[index]);
                    linearings.Add(linestring);
                }
            }
            Polygon polygonobj = new Polygon(linearings);
            return polygonobj;
        }

        public static LineString parseLineString(String lineString)
        {
            int startindex = lineString.IndexOf(Constant_Fields.LINESTRING);
            if (startindex != -1)
            {
                // Skips nine characters from where the LINESTRING constant starts.
                lineString = lineString.Substring(startindex + 9);
            }
            startindex = lineString.IndexOf(')');
            if (startindex != -1)
            {
                lineString = lineString.Replace(')', ' ');
            }
            String[] pointstrings = lineString.Split(',');//取出line string 对象点集
            ArrayList points = new ArrayList();
            for (int index = 0; index < pointstrings.Length; index++)
            {
                if (pointstrings[index] != null && !pointstrings[index].Equals(""))
                {
                    Point point = parse2DPoint(pointstrings[index]);
                    points.Add(point);
                }
            }
            LineString linestringobj = new LineString(points);
            return linestringobj;
        }
        /// <summary>
        /// Expects x and y separated by a single space after trimming. Numbers are read with
        /// double.Parse and the current culture.
        /// </summary>
        public static Point parse2DPoint(String point)
        {
            int startindex = point.IndexOf(Constant_Fields.POINT);
            if (startindex != -1)
            {
                point = point.Substring(startindex + 5);
                point = StringMatcher.trimBrand(point);
            }
            point = point.Trim();
            String[] pointdouble = point.Split(' ');
            Point point2d;
            // Any parse failure, including fewer than two parts or a double space that leaves an
            // empty part, yields the point (0, 0) rather than an exception.
            try
            {
                double x = double.Parse(pointdouble[0]);
                double y = double.Parse(pointdouble[1]);
                point2d = new Point(x, y);
            }
            catch (Exception)
            {
                point2d = new Point(0.0, 0.0);
            }
            return point2d;
        }
    }

}
