/*
 * Draws one map tile from WFS features. The tile's view bounds become a BBOX appended to a
 * GetFeature URL built from the tileSettings configuration section. The returned GML is searched
 * for multipoint, multiline or multipolygon geometry, and each member's coordinate text becomes
 * map coordinates. These are converted to pixels through the tile's MapParam and drawn onto a
 * transparent 32-bit bitmap with a red pen, with polygons filled blue. The bitmap is encoded as
 * PNG into the TileResult.
 */
using System;
using System.Globalization;
using System.Text;
using SuperMap.IS.Utility;
using System.Web;
using System.Drawing.Imaging;
using System.Xml;
using System.Web.Configuration;
using SuperMap.IS.Configuration;
using System.Drawing;
using System.IO;

namespace SuperMap.IS.Ajax
{
    /// <summary>
    /// WFS服务瓦片化服务
    /// </summary>
    public class WfsTileHandler : TileHandlerBase, System.Web.IHttpHandler
    {
        /// <summary>
        /// WFS服务瓦片化服务
        /// </summary>
        /// <param name="tileParam">瓦片参数</param>
        /// <param name="context"></param>
        /// <returns></returns>
        protected override TileResult GetTile(TileParam tileParam, HttpContext context)
        {
            //返回值
            TileResult result;
            //读四至x+","+y+","+xx+","+yy;
            MapRect mrViewBounds = tileParam.ViewBounds;
            // Order is minX,minY,maxX,maxY from the left-bottom and right-top corners. Invariant
            // culture keeps decimals written with a dot whatever the server locale.
            string bBoxStr = string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", mrViewBounds.LeftBottom.X, mrViewBounds.LeftBottom.Y, mrViewBounds.RightTop.X, mrViewBounds.RightTop.Y);
            string feaUrl = ReadConfig();
            //生成的url
            feaUrl = feaUrl +"&BBOX=" + bBoxStr;
            System.Drawing.Imaging.ImageFormat formats = System.Drawing.Imaging.ImageFormat.Png;
            //构建一个颜色归零后的矩形
            Bitmap img = new Bitmap(tileParam.Viewer.Width, tileParam.Viewer.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            //指定一个透明色
            img.MakeTransparent();
            
            
            System.Drawing.Brush brush = new SolidBrush(System.Drawing.Color.Blue) ;
            Pen pen = new Pen(Color.Red );
            //光滑链接类型
            pen.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
            //线头类型
            pen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            //创建画面
            Graphics g = Graphics.FromImage(img);
            FeatureType feaType = FeatureType.UNKNOWN;

            //读取Wfs返回的Xml
            XmlDocument docFea = new XmlDocument();
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            readerSettings.DtdProcessing = DtdProcessing.Ignore;
            // DTDs in the response are ignored rather than processed, and the whole document loads
            // before drawing starts. Network or XML errors propagate out of GetTile.
            using (XmlReader reader = XmlReader.Create(feaUrl, readerSettings))
            {
                docFea.Load(reader);
            }

            // Only one geometry kind is drawn per tile: points are tried first, then lines, then
            // polygons, and the first kind found wins. A response mixing points and lines draws
            // only the points. When none of the three is present, the polygon list is empty and
            // the tile stays transparent.
            XmlNodeList xnlPoint = docFea.GetElementsByTagName("gml:MultiPoint");
            feaType = FeatureType.POINT;
            if (xnlPoint.Count <= 0)
            {
                xnlPoint = docFea.GetElementsByTagName("gml:MultiLineString");
                feaType = FeatureType.LINE;
                if (xnlPoint.Count <= 0)
                {
                    xnlPoint = docFea.GetElementsByTagName("gml:MultiPolygon");
                    feaType = FeatureType.REGION;
                }
            }

            foreach (XmlNode xn in xnlPoint)
            {
                // Each child of a multi-geometry element is one member, and its InnerText joins
                // all of its nested coordinate text.
                foreach (XmlNode xn2 in xn.ChildNodes)
                {
                    //具体的点坐标字符串
                    string posList = xn2.InnerText;
                    // Tuples are separated by whitespace, and x and y are separated by a comma.
                    // Example: "10.5,20 11,21" gives (10.5,20) and (11,21). Each tuple must
                    // contain a comma, or reading pos[1] throws.
                    string[] posArray = posList.Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    MapCoord[] mapCoords = new MapCoord[posArray.Length];
                    //生成MapCoord数组
                    for (int i = 0; i < posArray.Length; i++)
                    {
                        string[] pos = posArray[i].Split(',');
                        MapCoord mapCoord = new MapCoord();
                        bool booResult = false;
                        booResult = double.TryParse(pos[0], NumberStyles.Float, CultureInfo.InvariantCulture, out mapCoord.X);
                        booResult= double.TryParse(pos[1], NumberStyles.Float, CultureInfo.InvariantCulture, out mapCoord.Y);
                        if (booResult)
                        {
                            mapCoords[i] = mapCoord;
                        }
                        
                    }
                    //生成的空间对象转成屏幕坐标点
                    if (mapCoords.Length > 0)
                    {
                        // A MapParam is rebuilt from the tile parameters for each member before
                        // its coordinates are converted.
                        MapParam mapParam = tileParam.ToMapParam();
                        Point[] points = MapCoordsToPoints(mapCoords, mapParam);
                        //绘制坐标对应的对象
                        switch (feaType)
                        {
                            case FeatureType.POINT:
                                // A point is drawn as a one-pixel diagonal stroke with a 10-pixel
                                // pen. The round caps make it a dot about 10 pixels across, and
                                // only the first coordinate of each member is drawn.
                                pen.Width = 10;
                                Point tempPoint = points[0];
                                Point tempPoint2 = new Point(tempPoint.X + 1, tempPoint.Y + 1);
                                g.DrawLine(pen, tempPoint, tempPoint2);
                                break;
                            case FeatureType.LINE:
                                pen.Width = 5;
                                g.DrawLines(pen, points);
                                break;
                            case FeatureType.REGION:
                                // The outline is drawn before the fill, so the blue fill covers
                                // the inner half of the 5-pixel red border.
                                pen.Width = 5;
                                g.DrawPolygon(pen, points);
                                g.FillPolygon(brush, points);
                                break;
                        }
                    }
                }
            }

            
            
            pen.Dispose();
            brush.Dispose();

            result = new TileResult();
            // The Graphics and the bitmap are disposed only after Save has written the PNG into
            // the stream, and ToArray copies those bytes into the result.
            using (MemoryStream ms = new MemoryStream())
            {
                img.Save(ms, formats);
                g.Dispose();
                img.Dispose();
                result.TileBinaryData = ms.ToArray();
            }
            return result;
        }

        private static string ReadConfig()
        {
            // getFeatureUrl is used as given, so it must already contain a '?' for the appended
            // '&' parameters to form a query string.
            TileSection tileSection = WebConfigurationManager.GetSection("SuperMap.Web/tileSettings") as TileSection;
            WfsTileElement wfsTile = tileSection.wfsTileSetting;
            StringBuilder feaUrl = new StringBuilder(wfsTile.getFeatureUrl);
            feaUrl.Append("&SERVICE=WFS&REQUEST=GetFeature");
            feaUrl.Append("&TYPENAME=" + wfsTile.typeName);
            feaUrl.Append("&VERSION=" + wfsTile.version);
            return feaUrl.ToString();
        }

        /// <summary>
        /// mapCoords转成points,为绘制图片服务
        /// </summary>
        /// <param name="mapCoords"></param>
        /// <param name="mapParam"></param>
        /// <returns></returns>
        private static Point[] MapCoordsToPoints(MapCoord[] mapCoords, MapParam mapParam)
        {
            // Copies the converted pixel coordinates into GDI+ Point values one for one, in order,
            // for the DrawLines and polygon calls.
            PixelCoord[] pxCoords = Convertor.MapCoordToPixelCoord(mapCoords, mapParam);
            Point[] pt = new Point[pxCoords.Length];
            for (int i = 0; i < pxCoords.Length; i++)
            {
                pt[i] = new Point(pxCoords[i].X, pxCoords[i].Y);
            }
            return pt;
        }
    }
}
