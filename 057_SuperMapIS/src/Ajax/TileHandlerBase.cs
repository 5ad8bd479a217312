/*
 * Serves map tiles over HTTP. ProcessRequest reads the map name, scale, tile column, tile row and
 * tile size from the query, and builds a TileParam that turns those indices into a map center and
 * view bounds. It passes that to the overridable GetTile. OutputTile then takes the returned
 * TileResult and does one of three things: redirects the client to a tile URL, relays the bytes
 * fetched from that URL, or writes in-memory PNG bytes. The base GetTile returns an empty result,
 * so nothing is written unless a subclass overrides it.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Globalization;
using System.IO;
using System.Net;

namespace SuperMap.IS.Ajax
{
    /// <summary>
    ///基于瓦片的地图服务类的抽象基类。   
    /// </summary>
    public abstract class TileHandlerBase : IHttpHandler
    {
        #region 属性

        /// <summary>
        /// 再利用。
        /// </summary>
        public bool IsReusable
        {
            get
            {
                // Returning true lets ASP.NET reuse one instance across requests, so subclasses
                // should keep per-request data in locals or the HttpContext rather than in fields.
                return true;
            }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 处理请求，返回响应。
        /// </summary>
        /// <param name="context"></param>
        public void ProcessRequest(HttpContext context)
        {
            string mapName = context.Request["mapName"];
            // Parse throws on a missing or malformed query value, so a bad request fails before
            // GetTile runs. The scale is read with the invariant culture.
            double mapScale = double.Parse(context.Request["mapScale"], CultureInfo.InvariantCulture);
            int tx = int.Parse(context.Request["tx"]);
            int ty = int.Parse(context.Request["ty"]);
            int tileSize = int.Parse(context.Request["tileSize"]);

            // The five-argument constructor places the tile against the map's default parameters,
            // so tile (0,0) covers the top-left corner of the map bounds and indices grow right
            // and down.
            TileParam tileParam = new TileParam(mapName, mapScale, tx, ty, tileSize);
            TileResult tileResult = GetTile(tileParam, context);
            OutputTile(tileResult, context);
        }

        /// <summary>
        /// 获取瓦片，子类重写。
        /// </summary>
        /// <param name="tileParam"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        protected virtual TileResult GetTile(TileParam tileParam, HttpContext context)
        {
            return new TileResult();
        }

        /// <summary>
        /// 输出瓦片。
        /// </summary>
        /// <param name="tileResult">瓦片结果。</param>
        /// <param name="context">HttpContext上下文。</param>
        protected virtual void OutputTile(TileResult tileResult, HttpContext context)
        {
            // A non-null TileUrl wins and TileBinaryData is then ignored; if both are null, the
            // response body is left empty.
            if (tileResult.TileUrl != null)
            {
                WriteTileToClient(tileResult.Redirect, tileResult.TileUrl, context);
                return;
            }

            if (tileResult.TileBinaryData != null)
            {
                WriteTileToClient(tileResult.TileBinaryData, context);
            }
        }

        private static void WriteTileToClient(bool redirect, string tileUrl, HttpContext context)
        {
            HttpResponse response = context.Response;

            if (redirect)
            {
                //跳转到瓦片地址。
                response.Redirect(tileUrl, true);
                response.End();
                return;
            }

            Stream responseStream = null;
            HttpWebRequest request = null;
            HttpWebResponse webResponse = null;
            // A null or malformed TileUrl makes this constructor throw before the try, so that
            // failure propagates instead of becoming a redirect.
            Uri uri = new Uri(tileUrl, UriKind.RelativeOrAbsolute);

            try
            {
                //向服务器发起Http请求。
                request = (HttpWebRequest)WebRequest.Create(uri);
                webResponse = (HttpWebResponse)request.GetResponse();

                //将响应头拷贝服务器响应。
                response.ContentType = webResponse.ContentType;
                // These headers are copied only on success; when the WebException path below
                // relays an error body, no content type or length is taken from it.
                response.AppendHeader("Content-Length", webResponse.ContentLength.ToString(NumberFormatInfo.InvariantInfo));

                responseStream = webResponse.GetResponseStream();
            }
            catch (WebException wex)
            {
                //请求失败，尝试使用response。
                if (wex.Response != null)
                {
                    // A WebException that carries a response, such as an HTTP error status from
                    // the tile server, still has a body, and the finally block relays it instead
                    // of redirecting.
                    responseStream = wex.Response.GetResponseStream();
                }
                else
                {
                    response.Redirect(tileUrl, true);
                    response.End();
                    return;
                }
            }
            catch (Exception)
            {
                //其他异常，执行响应的重定向。
                response.Redirect(tileUrl, true);
                response.End();
                return;
            }
            finally
            {
                // The copy sits in finally so one block serves both the success path and the
                // WebException-with-body path; on every redirect path responseStream is still null
                // here.
                if (responseStream != null)
                {
                    response.Buffer = true;
                    response.Clear();

                    //将响应Stream拷贝到服务器响应，这里要注意缓冲区的大小。
                    byte[] buffer = new Byte[4 * 1024];
                    int bytes;
                    do
                    {
                        // Read returns 0 at end of stream, which ends the loop after a final pass
                        // that writes nothing; the 4 KB chunk keeps memory use the same for any
                        // tile size.
                        bytes = responseStream.Read(buffer, 0, buffer.Length);
                        response.OutputStream.Write(buffer, 0, bytes);
                    }
                    while (bytes > 0);

                    responseStream.Close();

                    //如果客户端已经断开请求，则提前结束响应。
                    if (!response.IsClientConnected)
                    {
                        try
                        {
                            response.Flush();
                        }
                        catch (HttpException)
                        {
                            //请求终止了。
                        }
                    }
                }
                if (webResponse != null)
                {
                    webResponse.Close();
                }
            }
        }

        private static void WriteTileToClient(byte[] tileBinaryData, HttpContext context)
        {
            HttpResponse response = context.Response;

            //将瓦片写出到响应流。
            response.Buffer = true;
            // Clear drops anything already buffered so the bytes below form the whole body; the
            // content type is always image/png, whatever format the bytes are in.
            response.Clear();
            response.ContentType = "image/png";
            response.OutputStream.Write(tileBinaryData, 0, tileBinaryData.Length);
        }

        #endregion
    }
}
