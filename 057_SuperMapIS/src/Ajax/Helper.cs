/*
 * Static helpers shared by the Ajax handlers. They build TcpMap connections to the host and port
 * read from appSettings, give each a current MapParam, and can resolve unknown map names to the
 * server's first map. Default MapParam objects are cached per map name in HttpRuntime.Cache with a
 * 30-second sliding expiry. Cache misses are filled under the single lock s_LockTarget with a
 * second check inside it, which also guards the lazily loaded handler-security object. The
 * remaining members relay remote images, do point-to-segment geometry, map image formats, check
 * referrer origin, and rewrite server URLs to agent URLs and back.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.Caching;
using SuperMap.IS.Utility;
using SuperMap.IS.Web;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using ImageFormat = System.Drawing.Imaging.ImageFormat;
using SuperMap.IS.ServiceInterface;
using System.Reflection;
using SuperMap.IS.MapCache;
using System.Web.Configuration;

namespace SuperMap.IS.Ajax
{
    internal static class Helper
    {
        public static String MapServerAddress
        {
            get
            {
                // Read on every access, so a changed appSetting takes effect on the next
                // connection that is built.
                string mapServerAddress = ConfigurationManager.AppSettings["MapServer_Address"];

                if (String.IsNullOrEmpty(mapServerAddress))
                {
                    return "localhost";
                }
                return mapServerAddress;

            }
        }

        public static int MapServerPort
        {
            get
            {
                int mapServerPort;
                String strPort = ConfigurationManager.AppSettings["MapServer_Port"];

                // Parsed as a plain integer with invariant culture. A missing value, or one like
                // "88a0", fails TryParse and gives 8800.
                if (int.TryParse(strPort, NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out mapServerPort))
                {
                    return mapServerPort;
                }
                else
                {
                    return 8800;
                }
            }
        }

        /// <summary>
        /// 创建Tcp通信对象
        /// </summary>
        /// <returns></returns>
        public static TcpMap CreateTcpMap()
        {
            // Every other CreateTcpMap overload starts here, so all of them target the host and
            // port read from configuration at call time.
            return TcpMap.Create(MapServerAddress, MapServerPort);
        }

        /// <summary>
        /// 创建Tcp通信对象
        /// </summary>
        /// <returns></returns>
        public static TcpMap CreateTcpMap(ref String mapName)
        {
            // Resolves the requested name against the server's list. The first server map is taken
            // first and is replaced by mapName only on an exact, case-sensitive match. Example:
            // with maps ["World", "China"], a request for "china" gets "World", and the ref
            // argument comes back as "World". If the server reports no maps, mapName is
            // overwritten with whatever name a fresh MapParam carries.
            TcpMap tcpMap = CreateTcpMap();
            MapParam mapParam = new MapParam();
            String[] mapNames = tcpMap.GetMapNames();
            if (mapNames != null && mapNames.Length > 0)
            {
                mapParam.MapName = mapNames[0];
                for (int i = 0; i < mapNames.Length; i++)
                {
                    if (mapNames[i] == mapName)
                    {
                        mapParam.MapName = mapName;
                        break;
                    }
                }
            }
            // Both return flags are cleared before the parameters become current on the
            // connection; the other name-based overloads do the same.
            mapParam.ReturnImage = false;
            mapParam.ReturnLayers = false;

            tcpMap.SetCurrentMapParam(mapParam);

            // Written back after SetCurrentMapParam so the caller's variable names the map
            // actually set on the connection.
            mapName = mapParam.MapName;
            return tcpMap;
        }

        /// <summary>
        /// 判断地图名称是否存在，如果不存在会自动的下拉成服务器中的第一个地图
        /// </summary>
        /// <param name="mapName">地图名称</param>
        /// <returns></returns>
        internal static bool IsMapNameExist(ref String mapName)
        {
            // Only an exact match returns true and leaves mapName unchanged. A null or empty name
            // is replaced by the first server map and counts as found. An unknown name returns
            // false and is not changed, and with no maps on the server the result is always false.
            TcpMap tcpMap = CreateTcpMap();
            MapParam mapParam = new MapParam();
            String[] mapNames = tcpMap.GetMapNames();
            bool ret = false;
            if (mapNames != null && mapNames.Length > 0)
            {
                if (string.IsNullOrEmpty(mapName))
                {
                    mapName = mapNames[0];
                    return true;
                }
                for (int i = 0; i < mapNames.Length; i++)
                {
                    if (mapNames[i] == mapName)
                    {
                        mapParam.MapName = mapName;
                        ret = true;
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 创建Tcp通信对象
        /// </summary>
        /// <param name="mapName">要设置的出图对象</param>
        /// <returns></returns>
        public static TcpMap CreateTcpMap(String mapName)
        {
            // Unlike the ref overload, mapName goes to the server as given, without checking it
            // against the server's map list.
            TcpMap tcpMap = CreateTcpMap();
            MapParam mapParam = new MapParam(mapName);
            mapParam.ReturnImage = false;
            mapParam.ReturnLayers = false;
            tcpMap.SetCurrentMapParam(mapParam);
            return tcpMap;
        }

        /// <summary>
        /// 创建一个设置了跟踪图层索引和用户ID的TcpMap对象
        /// </summary>
        /// <param name="mapName">地图名称</param>
        /// <param name="trackingLayerIndex">跟踪图层索引号</param>
        /// <param name="userID">用户ID</param>
        /// <returns></returns>
        public static TcpMap CreateTcpMap(String mapName, Int32 trackingLayerIndex, String userID)
        {
            TcpMap tcpMap = CreateTcpMap();
            MapParam mapParam = new MapParam(mapName);
            mapParam.ReturnImage = false;
            mapParam.ReturnLayers = false;
            // The tracking history index and user ID are applied only when the index is -1 or
            // above. Values such as -2 leave both at the MapParam defaults.
            if (trackingLayerIndex >= -1)
            {
                mapParam.TrackingLayer.HistoryIndex = trackingLayerIndex;
                mapParam.UserToken.UserID = userID;
            }
            tcpMap.SetCurrentMapParam(mapParam);
            return tcpMap;
        }

        /// <summary>
        /// 创建一个设置了跟踪图层索引和用户ID的TcpMap对象
        /// </summary>
        /// <param name="mapName">地图名称</param>
        /// <param name="trackingLayerIndex">跟踪图层索引号</param>
        /// <param name="userID">用户ID</param>
        /// <param name="keepHighlight">地物重定位时是否使原对象继续高亮显示</param>
        /// <returns></returns>
        public static TcpMap CreateTcpMap(String mapName, Int32 trackingLayerIndex, String userID, Boolean keepHighlight)
        {
            TcpMap tcpMap = CreateTcpMap();
            MapParam mapParam = new MapParam(mapName);
            mapParam.ReturnImage = false;
            mapParam.ReturnLayers = false;
            // Same rule as the three-argument overload: below -1, none of the index, user ID or
            // keepHighlight is applied. So keepHighlight only takes effect together with a
            // tracking index.
            if (trackingLayerIndex >= -1)
            {
                mapParam.TrackingLayer.HistoryIndex = trackingLayerIndex;
                mapParam.UserToken.UserID = userID;
                mapParam.TrackingLayer.KeepHighlight = keepHighlight;
            }
            tcpMap.SetCurrentMapParam(mapParam);
            return tcpMap;
        }

        private static bool GetIsKeepHighlight()
        {
            //默认不显示
            return false;
        }


        public static TcpMap CreateTcpMap(MapParam mapParam)
        {
            // The caller's MapParam is used as is, with no name check and no change to its return
            // flags.
            TcpMap tcpMap = null;            
            tcpMap = CreateTcpMap();
            tcpMap.SetCurrentMapParam(mapParam);
            return tcpMap;
        }

        /// <summary>
        /// The cache key is SMAjaxHelper_DP_ plus the map name. Because the 30-second expiry is
        /// sliding, a map that keeps being requested keeps its entry, and an idle one is fetched
        /// again from the server. An empty name is first resolved to the server's first map, and
        /// the ref argument hands the name actually used back to the caller.
        /// </summary>
        public static MapParam GetDefaultMapParam(ref string mapName)
        {
            if (string.IsNullOrEmpty(mapName))
            {
                TcpMap map = CreateTcpMap(ref mapName);
            }
            string key = "SMAjaxHelper_DP_" + mapName;
            MapParam mapParam = HttpRuntime.Cache[key] as MapParam;
            if (mapParam == null)
            {
                // Double-checked locking: the cache is read again inside the lock, so concurrent
                // first requests for one key fetch the default image only once. Without the second
                // read, each waiting thread would repeat the server call after the first one
                // finished.
                lock (s_LockTarget)
                {
                    mapParam = HttpRuntime.Cache[key] as MapParam;
                    if (mapParam == null)
                    {
                        try
                        {
                            // The ref overload resolves the name once more, so a name that is no
                            // longer on the server is replaced by the first map before the default
                            // image is requested with both size arguments -1.
                            TcpMap tcpMap = CreateTcpMap(ref mapName);
                            mapParam = tcpMap.GetDefaultMapImage(mapName, -1, -1).ReturnMapParam;
                            HttpRuntime.Cache.Insert(key, mapParam, null, Cache.NoAbsoluteExpiration, TimeSpan.FromSeconds(30));
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            // Socket failures are wrapped in a plain Exception that keeps the
                            // original as its inner exception; any other failure is rethrown.
                            throw new Exception("Unable to connect map service", e);
                        }
                        catch (System.Exception e)
                        {
                            string x = e.Message;
                            throw e;
                        }
                    }
                }
            }
            return mapParam;
        }

        /// <summary>
        /// Same key, expiry and lock as the ref overload. A non-empty name is used as given without
        /// a check against the server, and the caller's variable never changes.
        /// </summary>
        public static MapParam GetDefaultMapParam(String mapName)
        {
            if (string.IsNullOrEmpty(mapName))
            {
                TcpMap map = CreateTcpMap(ref mapName);
            }
            String key = "SMAjaxHelper_DP_" + mapName;
            MapParam mapParam = HttpRuntime.Cache[key] as MapParam;
            if (mapParam == null)
            {
                lock (s_LockTarget)
                {
                    mapParam = HttpRuntime.Cache[key] as MapParam;
                    if (mapParam == null)
                    {
                        try
                        {
                            // The name is not resolved here, so an unknown non-empty name reaches
                            // GetDefaultMapImage unchanged.
                            TcpMap tcpMap = CreateTcpMap(mapName);
                            mapParam = tcpMap.GetDefaultMapImage(mapName, -1, -1).ReturnMapParam;
                            HttpRuntime.Cache.Insert(key, mapParam, null, Cache.NoAbsoluteExpiration, TimeSpan.FromSeconds(30));
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            throw new Exception("Unable to connect map service", e);
                        }
                        catch (System.Exception e)
                        {
                            String x = e.Message;
                            throw e;
                        }
                    }
                }
            }
            return mapParam;

        }


        /// <summary>
        /// 背景缓存前缀
        /// </summary>
        /// <param name="layers"></param>
        /// <returns></returns>
        public static string GetCachePreKey(Layer[] layers)
        {
            string cachePreKey = CacheHelper.GetCachePreKey(layers);
            return cachePreKey;
        }

        /// <summary>
        /// 直接输出网络图片
        /// </summary>
        /// <param name="imageUrl"></param>
        /// <param name="context"></param>
        public static void WriteWebImageToOutputStream(string imageUrl, HttpContext context)
        {
            // Relays a remote image by fetching imageUrl on the server and copying its body into
            // this response with the remote content type and length. If the remote server answers
            // with an error status, its error body is relayed instead. If there is no response at
            // all, or any other exception occurs, the client is redirected to imageUrl to load it
            // directly.
            HttpResponse Response = context.Response;
            Stream strm = null;
            HttpWebRequest req = null;
            HttpWebResponse resp = null;
            // RelativeOrAbsolute accepts a relative string here. WebRequest.Create then needs an
            // absolute URI, so a relative one fails inside the try and takes the redirect path.
            Uri uri = new Uri(imageUrl, UriKind.RelativeOrAbsolute);
            try
            {
                req = (HttpWebRequest)WebRequest.Create(uri);
                resp = (HttpWebResponse)req.GetResponse();
                Response.ContentType = resp.ContentType;
                // The length comes from the remote header and is formatted with invariant culture
                // so it stays plain digits.
                Response.AppendHeader("Content-Length", resp.ContentLength.ToString(NumberFormatInfo.InvariantInfo));
                strm = resp.GetResponseStream();
            }
            catch (WebException we)
            {
                // A WebException that carries a response means the server replied with an error
                // status. Its body is still streamed in the finally block, but content type and
                // length are not copied for it.
                if (we.Response != null)
                {
                    strm = we.Response.GetResponseStream();

                }
                else
                {
                    // With no response to relay, the browser is sent to the original address
                    // instead.
                    Response.Redirect(imageUrl);
                    Response.End();
                }
            }
            catch (Exception)
            {
                Response.Redirect(imageUrl);
                Response.End();
            }
            finally
            {

                // Copying sits in finally so the normal path and the error-body path share it.
                // Buffered output is discarded first so nothing written earlier precedes the
                // image. The body is then copied in 4096-byte chunks until Read returns 0, and the
                // final Write of 0 bytes writes nothing.
                if (strm != null)
                {
                    Response.Buffer = true;
                    Response.Clear();
                    byte[] buffershot = new byte[4096];
                    int read;
                    do
                    {
                        read = strm.Read(buffershot, 0, buffershot.Length);
                        Response.OutputStream.Write(buffershot, 0, read);
                    } while (read > 0);
                    strm.Close();
                    if (!Response.IsClientConnected)
                    {
                        Response.Flush();
                    }
                }
                // The remote response is closed last, whichever path ran. It stays null when
                // GetResponse threw without a response.
                if (resp != null)
                {
                    resp.Close();
                }
            }
        }


        /// <summary>
        /// 点击坐标是否在线上
        /// </summary>
        /// <param name="pntHitTest">测试点</param>
        /// <param name="pntLinsectStart">线起始点</param>
        /// <param name="pntLinsectEnd">线终点</param>
        /// <returns>测试点是否在线上的判断结果</returns>
        public static bool IsProjectToLineset(JavaScript.MapCoord pntHitTest, JavaScript.MapCoord pntLinsectStart, JavaScript.MapCoord pntLinsectEnd)
        {
            // Tests whether the hit point projects onto the segment, using only squared distances.
            // The angle at an end is obtuse exactly when the squared side opposite it exceeds the
            // sum of the other two. Example: start (0,0), end (10,0), hit (12,1): 5 + 100 < 145,
            // so the projection lies past the end and the result is false. Start and end comparing
            // equal under == always gives true.
            if (pntLinsectStart == pntLinsectEnd)
            {
                return true;
            }
            double dblCoreDst = (pntHitTest.x - pntLinsectStart.x) * (pntHitTest.x - pntLinsectStart.x) +
                (pntHitTest.y - pntLinsectStart.y) * (pntHitTest.y - pntLinsectStart.y);
            double dblNorDst = (pntHitTest.x - pntLinsectEnd.x) * (pntHitTest.x - pntLinsectEnd.x) +
                (pntHitTest.y - pntLinsectEnd.y) * (pntHitTest.y - pntLinsectEnd.y);
            double dblNorStdDst = (pntLinsectEnd.x - pntLinsectStart.x) * (pntLinsectEnd.x - pntLinsectStart.x) +
                (pntLinsectEnd.y - pntLinsectStart.y) * (pntLinsectEnd.y - pntLinsectStart.y);
            if ((dblNorDst + dblNorStdDst < dblCoreDst) || (dblCoreDst + dblNorStdDst < dblNorDst))
            {
                return false;
            }
            return true;

        }



        /// <summary>
        /// 线段与点的距离
        /// </summary>
        /// <param name="pntStart">线段的起始点</param>
        /// <param name="pntEnd">线段的结束点</param>
        /// <param name="pntHitTest">测试点</param>
        /// <returns>测试点与线段的距离</returns>
        public static double DistPtToLine(MapCoord pntStart, MapCoord pntEnd, MapCoord pntHitTest)
        {
            // Returns -1 when the end points coincide, and otherwise the distance from pntHitTest
            // to the segment. The law of cosines gives the angle at each end. If either angle is
            // 90 degrees or more, the nearest segment point is an end point, so the shorter end
            // distance is returned; otherwise the foot of the perpendicular is computed and
            // measured.
            double dblDistLine = -1;

            if (pntStart.X == pntEnd.X && pntStart.Y == pntEnd.Y)
            {
                return -1;
            }

            double dblHitToStart = Math.Sqrt(Math.Pow(pntHitTest.X - pntStart.X, 2) + Math.Pow(pntHitTest.Y - pntStart.Y, 2));
            double dblHitToEnd = Math.Sqrt(Math.Pow(pntHitTest.X - pntEnd.X, 2) + Math.Pow(pntHitTest.Y - pntEnd.Y, 2));
            double dblStartToEnd = Math.Sqrt(Math.Pow(pntStart.X - pntEnd.X, 2) + Math.Pow(pntStart.Y - pntEnd.Y, 2));
            // 注意，有可能余弦大于1
            double dblAngleEnd = (Math.Acos((dblHitToEnd * dblHitToEnd + dblStartToEnd * dblStartToEnd - dblHitToStart * dblHitToStart) / (2 * dblHitToEnd * dblStartToEnd)) / Math.PI) * 180;
            double dblAngleStart = (Math.Acos((dblHitToStart * dblHitToStart + dblStartToEnd * dblStartToEnd - dblHitToEnd * dblHitToEnd) / (2 * dblHitToStart * dblStartToEnd)) / Math.PI) * 180;

            // A hit point lying exactly on an end point makes that angle 0/0, which is NaN. NaN
            // fails both >= tests, so the case falls to the perpendicular branch, whose foot is
            // that end point, and the result is still 0.
            if (dblAngleEnd >= 90 || dblAngleStart >= 90)
            {
                if (dblHitToStart < dblHitToEnd)
                {
                    return dblHitToStart;
                }
                return dblHitToEnd;
            }
            else
            {
                // Foot of the perpendicular, with the y difference taken as start minus end so the
                // cross term carries the needed sign. Example: segment (0,0)-(10,0) and hit (4,3)
                // give a foot of (4,0). A diagonal check, segment (0,0)-(2,2) with hit (2,0),
                // gives a foot of (1,1).
                MapCoord dotNearestPoint = new MapCoord();
                double dblX2subX1 = pntEnd.X - pntStart.X;
                double dblY2subY1 = pntStart.Y - pntEnd.Y;
                double dblPriSideX = dblX2subX1 * dblX2subX1;
                double dblPriSideY = dblY2subY1 * dblY2subY1;
                double dblXdotY = (dblX2subX1) * (dblY2subY1);
                double dblPriWaisted = (dblX2subX1) * (dblX2subX1) + (dblY2subY1) * (dblY2subY1);
                dotNearestPoint.X = (dblXdotY * (pntStart.Y - pntHitTest.Y) + pntStart.X * dblPriSideY + pntHitTest.X * dblPriSideX) / dblPriWaisted;
                dotNearestPoint.Y = (dblXdotY * (pntStart.X - pntHitTest.X) + pntStart.Y * dblPriSideX + pntHitTest.Y * dblPriSideY) / dblPriWaisted;

                // The two difference variables are reused for the hit-to-foot offsets. In the
                // first example the offsets are (0,3), so the distance is 3.
                dblX2subX1 = pntHitTest.X - dotNearestPoint.X;
                dblY2subY1 = pntHitTest.Y - dotNearestPoint.Y;
                dblDistLine = Math.Pow(dblX2subX1 * dblX2subX1 + dblY2subY1 * dblY2subY1, 0.5);
                return dblDistLine;
            }
        }

        /// <summary>
        /// 设置背景图片透明
        /// </summary>
        /// <param name="imageBytes"></param>
        /// <returns></returns>
        internal static byte[] SetBackgoundTransparent(byte[] imageBytes, int bakColor, ImageFormat imageFormat)
        {
            // Decodes the bytes, turns every pixel of the colour built by Color.FromArgb from the
            // packed bakColor value transparent, and re-encodes in imageFormat. ToArray copies the
            // encoded bytes out, so the streams and the bitmap can all be disposed before
            // returning.
            using (MemoryStream ms = new MemoryStream(imageBytes))
            {
                using (Bitmap bitmap = new Bitmap(ms))
                {
                    bitmap.MakeTransparent(System.Drawing.Color.FromArgb(bakColor));
                    using (MemoryStream tms = new MemoryStream())
                    {
                        bitmap.Save(tms, imageFormat);
                        byte[] data = tms.ToArray();
                        return data;
                    }
                }
            }
        }

        /// <summary>
        /// 格式化图片格式
        /// </summary>
        /// <param name="format"></param>
        /// <returns></returns>
        internal static ImageFormat GetSystemImageFormat(SuperMap.IS.Utility.ImageFormat format)
        {
            // Unknown enum values fall back to PNG.
            switch (format)
            {
                case SuperMap.IS.Utility.ImageFormat.GIF:
                    return System.Drawing.Imaging.ImageFormat.Gif;
                case SuperMap.IS.Utility.ImageFormat.DEFAULT:
                    return System.Drawing.Imaging.ImageFormat.Gif;
                case SuperMap.IS.Utility.ImageFormat.PNG:
                    return System.Drawing.Imaging.ImageFormat.Png;
                case SuperMap.IS.Utility.ImageFormat.JPG:
                    return System.Drawing.Imaging.ImageFormat.Jpeg;
                case SuperMap.IS.Utility.ImageFormat.TIFF:
                    return System.Drawing.Imaging.ImageFormat.Tiff;
                case SuperMap.IS.Utility.ImageFormat.BMP:
                    return System.Drawing.Imaging.ImageFormat.Bmp;
                default:
                    return System.Drawing.Imaging.ImageFormat.Png;
            }
        }

        internal static string GenerateContentType(SuperMap.IS.Utility.ImageFormat format)
        {
            // Every value not listed falls back to image/png.
            switch (format)
            {
                case SuperMap.IS.Utility.ImageFormat.GIF:
                    return "image/gif";
                case SuperMap.IS.Utility.ImageFormat.DEFAULT:
                    return "image/png";
                case SuperMap.IS.Utility.ImageFormat.PNG:
                    return "image/png";
                case SuperMap.IS.Utility.ImageFormat.JPG:
                    return "image/jpeg";
                case SuperMap.IS.Utility.ImageFormat.TIFF:
                    return "image/tiff";
                case SuperMap.IS.Utility.ImageFormat.BMP:
                    return "image/bmp";
                default:
                    return "image/png";
            }
        }

        internal static bool IsCrossDomainRequestAllowed(HttpRequest request)
        {
            bool debugCrossDomain = IsCrossDomainRequestAllowedDebugInConfig();
            if (debugCrossDomain)
            {
                return true;
            }
            bool allowCrossDomain = IsCrossDomainRequestAllowedInConfig();
            if (allowCrossDomain)
            {
                return true;
            }
            Uri refer = request.UrlReferrer;
            Uri url = request.Url;
            if (refer == null || string.IsNullOrEmpty(refer.ToString()))
            {
                //需要区分反射
                return false;
            }

            if (string.Compare(refer.Scheme, url.Scheme, StringComparison.CurrentCultureIgnoreCase) != 0)
            {
                return false;
            }
            if (string.Compare(refer.Host, url.Host, StringComparison.CurrentCultureIgnoreCase) != 0)
            {
                return false;
            }
            if (refer.Port != url.Port)
            {
                //port不同也认为跨域访问
                return false;
            }
            return true;
        }

        /// <summary>
        /// 是否允许域外访问
        /// </summary>
        /// <returns></returns>
        internal static bool IsCrossDomainRequestAllowedInConfig()
        {
            bool allowCrossDomain;
            string value = ConfigurationSettings.AppSettings["AjaxHandler_CrossDomainAllowed"];
            // Missing, empty or unparsable values all mean true, because TryParse also fails on
            // empty and sets true again. Only a parsable "false", in any letter case, turns it
            // off.
            if (string.IsNullOrEmpty(value))
            {
                allowCrossDomain = true;
            }
            if (!bool.TryParse(value, out allowCrossDomain))
            {
                allowCrossDomain = true;
            }
            return allowCrossDomain;
        }

        internal static bool IsCrossDomainRequestAllowedDebugInConfig()
        {
            bool allowCrossDomain;
            string value = ConfigurationSettings.AppSettings["AjaxHandler_CrossDomainAllowed_Debug"];
            // This switch has the opposite default: anything but a parsable "true", in any letter
            // case, leaves it off.
            if (string.IsNullOrEmpty(value))
            {
                allowCrossDomain = false;
            }
            if (!bool.TryParse(value, out allowCrossDomain))
            {
                allowCrossDomain = false;
            }
            return allowCrossDomain;
        }

        /// <summary>
        /// 把服务器的Url地址转换为代理的Url
        /// </summary>
        /// <param name="hostUrl"></param>
        /// <param name="applicationPath"></param>
        /// <returns></returns>
        internal static string HostUrlConvertToAgentUrl(string hostUrl, string applicationPath)
        {
            if (string.IsNullOrEmpty(hostUrl))
            {
                return String.Empty;
            }
            string agentStr = String.Empty;
            // The authority is the text between the first seven characters and the next slash,
            // e.g. srv:8800 in the example. A URL with no slash after that point makes IndexOf
            // return -1, and Substring then throws.
            string hostAdd = hostUrl.Substring(7, hostUrl.Substring(7).IndexOf("/"));
            string appPath = WebConfigurationManager.AppSettings["MapAgent_Authority"];
            if (String.IsNullOrEmpty(appPath))
            {
                return hostUrl;
            }
            // Replace swaps every occurrence of the authority text, not just the first. The tail
            // is then cut right after the new authority and its slash, e.g. out/tiles/a.png?x=1.
            agentStr = hostUrl.Replace(hostAdd, appPath);
            //截取http://localhost:8849/RSDB/url.asx?RestLayer=ServerModel/ModelRest.aspx&appPath=localhost:8800 后边的供解码用
            string additionStr = agentStr.Substring(agentStr.IndexOf(appPath, StringComparison.OrdinalIgnoreCase) + appPath.Length + 1);

            string[] tempArry = additionStr.Split('/');
            string fileAddress = String.Empty;
            string fileType = String.Empty;
            agentStr = agentStr.Substring(0, agentStr.IndexOf(appPath, StringComparison.OrdinalIgnoreCase) + appPath.Length);
            agentStr = agentStr + applicationPath + "/";
            for (int i = 0; i < tempArry.Length - 1; i++)
            {
                agentStr = agentStr + tempArry[i] + "/";
            }
            string lastSegment = tempArry[tempArry.Length - 1];
            if (lastSegment.Contains("?"))
            {
                lastSegment = lastSegment.Substring(0, lastSegment.IndexOf('?'));
            }
            // The last segment must contain a dot, or the [1] index throws. Name and extension
            // become two path segments, so a.png turns into a/png. With several dots only the
            // first two parts are used.
            fileAddress = lastSegment.Split('.')[0];
            fileType = lastSegment.Split('.')[1];

            agentStr = agentStr + fileAddress + "/" + fileType + "/GetImage/agent.ashx";
            string tempEncrypt = EncryptData("KEY_PLACEHOLDER", hostAdd);
            // Base64 may contain '+', which would read as a space in a query string. It is swapped
            // for '_', and AgentUrlConvertToHostUrl swaps it back before decrypting.
            if (tempEncrypt.Contains("+"))
            {
                tempEncrypt = tempEncrypt.Replace('+', '_');
            }
            agentStr = agentStr + "?key=" + tempEncrypt;
            return agentStr;
        }

        /// <summary>
        /// 把代理地址转换为服务器地址
        /// </summary>
        /// <param name="agentUrl"></param>
        /// <param name="applicationPath"></param>
        /// <param name="hosAddEncrypt"></param>
        /// <returns></returns>
        internal static string AgentUrlConvertToHostUrl(string agentUrl, string applicationPath, string hosAddEncrypt)
        {
            if (String.IsNullOrEmpty(agentUrl))
            {
                return String.Empty;
            }
            string hostDir = String.Empty;
            // Everything after the first occurrence of applicationPath and one more character is
            // taken as the path. In the example that is out/tiles/a/png/GetImage/agent.ashx.
            hostDir = agentUrl.Substring(agentUrl.IndexOf(applicationPath) + applicationPath.Length + 1);
            string[] tempArry = hostDir.Trim('/').Split('/');
            if (hosAddEncrypt.Contains("_"))
            {
                hosAddEncrypt = hosAddEncrypt.Replace('_', '+');
            }
            string decryptHostUrl = DecryptData("KEY_PLACEHOLDER", hosAddEncrypt);
            hostDir = "http://" + decryptHostUrl + "/";
            for (int i = 0; i < tempArry.Length - 4; i++)
            {
                hostDir = hostDir + tempArry[i] + "/";
            }
            string fileStr = tempArry[tempArry.Length - 4] + "." + tempArry[tempArry.Length - 3];
            hostDir = hostDir + fileStr;
            return hostDir;
        }

        internal static string EncryptData(string strKey, string strData)
        {
            // DES-encrypts the text plus the newline that WriteLine adds, using the first eight
            // UTF-8 bytes of strKey as both key and IV, and returns Base64. strKey needs at least
            // eight characters, and they must encode to exactly eight bytes for the DES key.
            // Closing the writer flushes the final padded block, and ToArray still works after the
            // MemoryStream is closed.
            MemoryStream mStream = new MemoryStream();
            DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
            byte[] bKey = System.Text.Encoding.UTF8.GetBytes(strKey.Substring(0, 8));
            CryptoStream cStream = new CryptoStream(mStream, provider.CreateEncryptor(bKey, bKey), CryptoStreamMode.Write);
            StreamWriter sWriter = new StreamWriter(cStream);
            sWriter.WriteLine(strData);
            sWriter.Close();
            cStream.Close();
            byte[] tStream = mStream.ToArray();
            mStream.Close();
            return Convert.ToBase64String(tStream, Base64FormattingOptions.None);

        }

        internal static string DecryptData(string strKey, string strData)
        {
            // Mirror of EncryptData with the same key rule. ReadLine drops the newline that
            // encryption appended, so the round trip returns the original string. Invalid Base64
            // throws here, before any stream is created.
            byte[] bStr = Convert.FromBase64String(strData);
            MemoryStream mStream = new MemoryStream(bStr);
            DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
            byte[] bKey = System.Text.Encoding.UTF8.GetBytes(strKey.Substring(0, 8));
            CryptoStream cStream = new CryptoStream(mStream, provider.CreateDecryptor(bKey, bKey), CryptoStreamMode.Read);
            StreamReader sReader = new StreamReader(cStream);
            string strDecrypt = sReader.ReadLine();
            sReader.Close();
            cStream.Close();
            mStream.Close();
            return strDecrypt;
        }

        /// <summary>
        /// 为了绑定Handle处理器的安全性的函数，为了让第三方可以实现自己的安全管理机制
        /// </summary>
        /// <param name="userCustomInfo">调用客户端的一些自定义信息，可以为空</param>
        /// <param name="methodName">方法名，进行细粒度的权限管理</param>
        /// <returns></returns>
        public static bool IsHandlerSecurity(string userCustomInfo, string methodName, ref string message)
        {

            // Checking is off unless HandlerSecurity parses as true; a missing or unparsable value
            // passes every request.
            bool securityIsOn = false;
            bool.TryParse(WebConfigurationManager.AppSettings["HandlerSecurity"], out securityIsOn);
            if (!securityIsOn)//可以关闭安全性检测
            {
                return true;
            }
            string message2 = "handler security config is not required";
            string typeinfo = WebConfigurationManager.AppSettings["HandlerSecurityType"];
            if (string.IsNullOrEmpty(typeinfo))
            {
                message = message2;
                return false;
            }
            // HandlerSecurityType must be "TypeName,AssemblyFile" with exactly one comma, so a
            // fully qualified name with version or culture parts fails here. The file part is
            // appended directly to the bin directory path, so it must be a bare file name with no
            // leading space.
            string[] prm = typeinfo.Split(',');
            if (prm.Length != 2)
            {
                message = message2;
                return false;
            }
            string assemblyName = prm[1];
            string typeName = prm[0];
            // The instance is built once under s_LockTarget, with a second check inside the lock.
            // Any exception while loading the assembly, creating the instance or storing it
            // becomes a false result carrying that exception's message. The runtime can remove
            // entries from HttpRuntime.Cache, so the instance may be built again later.
            IHandlerSecurity hsInstance = HttpRuntime.Cache["SuperMap_HandlerSecurity"] as IHandlerSecurity;
            if (hsInstance == null)
            {
                lock (s_LockTarget)
                {
                    hsInstance = HttpRuntime.Cache["SuperMap_HandlerSecurity"] as IHandlerSecurity;
                    if (hsInstance == null)//双检查
                    {
                        try
                        {
                            Assembly assembly = Assembly.LoadFrom(HttpRuntime.BinDirectory + assemblyName);

                            hsInstance = assembly.CreateInstance(typeName) as IHandlerSecurity;
                            HttpRuntime.Cache["SuperMap_HandlerSecurity"] = hsInstance;

                        }
                        catch (Exception e)
                        {
                            message = e.Message;
                            return false;
                        }
                    }
                }
            }

            // The final decision and any message come from the configured implementation.
            return hsInstance.RequestSecurity(userCustomInfo, methodName, ref message);
        }

        /// <summary>
        /// One lock for every lazy fill in this class: default MapParam entries for all map names
        /// and the handler-security instance. A slow server call for one map therefore also delays
        /// misses for the others.
        /// </summary>
        private static object s_LockTarget = new object();

    }
}
