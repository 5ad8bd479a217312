/*
 * Serves an image to the browser by one of two routes. If the IK query value is given, bytes from
 * the shared static cache are written out, or saved to a file that the browser is then redirected
 * to. Otherwise the IU URL is fetched over HTTP and streamed to the response, and can also be
 * copied into a file under the application folder. The IF query value sets both the file extension
 * and the content type. Each instance runs a timer that empties the shared cache every five
 * seconds, and a key served inline is removed once its request is done.
 */
using System;
using System.Collections;
using System.Web;
using System.Globalization;
using System.IO;
using System.Net;
using System.Timers;
using SuperMap.IS.Utility;

namespace SuperMap.IS.Web
{
    /// <summary>
    /// 用于将影像数据输出到浏览器上的通用处理程序（.ashx）。
    /// </summary>
    public class ImageHandler : IHttpHandler, IDisposable
    {
        /// <summary>
        /// Short query-string keys read by ProcessRequest and the helpers; clients must send these
        /// exact names.
        /// </summary>
        private const string _queryStringImageUrl = "IU";
        private const string _queryStringSaveToLocal = "STL";
        private const string _queryStringPhysicalPath = "PP";
        private const string _queryStringWebPath = "WP";
        private const string _queryStringImageKey = "IK";
        private const string _queryStringRemoveCachedData = "RCD";
        private const string _queryStringImageFormat = "IF";
        /// <summary>
        /// One table shared by every instance and request, keyed by image key, with values read
        /// back as byte arrays; removals and clears here lock SyncRoot.
        /// </summary>
        private static readonly Hashtable s_MapImageBinaryDatas = new Hashtable();

        public static IDictionary MapImageBinaryDatas
        {
            get { return s_MapImageBinaryDatas; }
        }
        
        /// <summary>
        /// ignore
        /// </summary>
        System.Timers.Timer _timer = new System.Timers.Timer(5000);

        /// <summary>
        /// ignore
        /// </summary>
        public ImageHandler()
        {
            // The cache is static, so every live instance's timer clears the whole table, and an
            // entry may be gone well before five seconds have passed.
            _timer.Elapsed += _timer_Elapsed;
            _timer.Start();
        }

        private void _timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Elapsed fires on a thread-pool thread, so it takes the same lock as
            // RemoveImageBinaryData.
            lock (MapImageBinaryDatas.SyncRoot)
            {
                MapImageBinaryDatas.Clear();
            }
        }

        /// <summary>
        /// 用于将影像数据输出到浏览器上的方法。
        /// </summary>
        /// <param name="context">当前的HttpContext对象。</param>
        public void ProcessRequest(HttpContext context)
        {
            if (context == null) return;

            var request = context.Request;
            var response = context.Response;

            bool saveToLocal;
            // TryParse leaves saveToLocal false when STL is missing or not a boolean: "true" or
            // "True" gives true, "1" or "yes" gives false.
            bool.TryParse(request.QueryString[_queryStringSaveToLocal], out saveToLocal);

            var imageKey = request.QueryString[_queryStringImageKey];
            if (!string.IsNullOrEmpty(imageKey))
            {
                var removeCachedData = true;

                // A null result means the key is absent, either because the timer has cleared the
                // table or because the image was already served.
                var resultdata = GetImageBinaryData(imageKey);
                if (resultdata != null)
                {
                    if (saveToLocal)
                    {
                        var format = GetFileImageFormat(request);
                        var fileExtension = GetFileExtension(format);

                        var filePath = GetLocalFilePath(request, fileExtension);
                        // The path from GetLocalFilePath ends in a file name, so the ".." segment
                        // steps back to that file's folder. For example, PP "tiles\\a" with key
                        // "k1" and PNG gives "...\\tiles\\a.png\\..\\k1.png", which resolves to
                        // tiles\\k1.png.
                        filePath = Path.Combine(filePath,"..\\"+imageKey+"."+fileExtension);
                        // An existing file with this key is reused as it is, not overwritten.
                        if (!File.Exists(filePath))
                        {
                            File.WriteAllBytes(filePath, resultdata);
                        }

                        var imageFileName = Path.GetFileName(filePath);
                        var webPath = GetWebFilePath(request, imageFileName);

                        // Redirect with one argument also ends the response, so the code after it
                        // does not run on this path.
                        response.Redirect(webPath);
                        return;
                    }
                    else
                    {
                        // Buffering and then clearing drops any earlier output, so only the image
                        // bytes follow the headers; clients may cache the image for one hour.
                        response.Buffer = true;
                        response.Clear();
                        response.AppendHeader("Content-Length", resultdata.Length.ToString(NumberFormatInfo.InvariantInfo));
                        response.Cache.SetCacheability(HttpCacheability.Public);
                        response.Cache.SetExpires(DateTime.UtcNow.AddHours(1));

                        var format = GetFileImageFormat(request);
                        var imageFormat = string.Empty;
                        // These content types must match the extensions in GetFileExtension;
                        // PNG_NO_BACKGROUND and any unlisted format are sent as PNG.
                        switch (format)
                        {
                            case SuperMap.IS.Utility.ImageFormat.PNG:
                                imageFormat = "image/png";
                                break;
                            case SuperMap.IS.Utility.ImageFormat.PNG_NO_BACKGROUND:
                                imageFormat = "image/png";
                                break;
                            case SuperMap.IS.Utility.ImageFormat.JPG:
                                imageFormat = "image/jpeg";
                                break;
                            case SuperMap.IS.Utility.ImageFormat.BMP:
                                imageFormat = "image/bmp";
                                break;
                            case SuperMap.IS.Utility.ImageFormat.TIFF:
                                imageFormat = "image/tiff";
                                break;
                            default:
                                imageFormat = "image/png";
                                break;
                        }

                        response.ContentType = imageFormat;
                        response.BinaryWrite(resultdata);
                        response.Flush();
                    }
                }
                else
                {
                    // A missing key is answered with a 304 status and an empty body, and End stops
                    // the request here.
                    response.Status = "304 Not Modified";
                    response.End();
                }
                if (removeCachedData)
                {
                    // Removing the key after serving means each cached image is delivered inline
                    // at most once.
                    RemoveImageBinaryData(imageKey);
                }
                response.End();
                return;
            }

            var imageUrl = request.QueryString[_queryStringImageUrl];
            if (imageUrl == null || imageUrl.Length == 0)
            {
                return;
            }
            // The constructor throws for a relative or malformed URL, and because this is outside
            // the try block the exception reaches the caller.
            var uri = new Uri(imageUrl);

            FileStream fileStream = null;

            #region 保存到本地

            if (saveToLocal)
            {
                var format = GetFileImageFormat(request);
                // Only the directory of this path is used; the file name comes from the last
                // segment of the source URL.
                var filePath = GetLocalFilePath(request, GetFileExtension(format));
                var directoryPath = Path.GetDirectoryName(filePath);
                var fileName = Path.ChangeExtension(imageUrl.Substring(imageUrl.LastIndexOf("/", StringComparison.Ordinal) + 1), GetFileExtension(format));
                // This throws UnauthorizedAccessException if the combined path resolves outside
                // the application folder.
                var fileFullPath = KeepInApplicationFolder(request, Path.Combine(directoryPath, fileName));

                if (!File.Exists(fileFullPath))
                {
                    if (!Directory.Exists(directoryPath))
                    {
                        Directory.CreateDirectory(directoryPath);
                    }
                    // The file is created empty here and filled while the remote image streams
                    // through. An existing file is not fetched again; the browser is redirected to
                    // it instead.
                    fileStream = File.Create(fileFullPath);
                }
                else
                {
                	var webPath = GetWebFilePath(request, fileName);

                	response.Redirect(webPath);
                    response.End();
                    return;
                }
            }

            #endregion

            Stream srcStream = null;
            HttpWebResponse imageResponse = null;
            try
            {
                var myRequest = (HttpWebRequest)WebRequest.Create(uri);
                imageResponse = (HttpWebResponse)(myRequest.GetResponse());

                response.ContentType = imageResponse.ContentType;
                // Content type and length are copied from the remote response, and the expiry is
                // set to the maximum date.
                response.Cache.SetExpires(DateTime.MaxValue);
                response.AppendHeader("Content-Length", imageResponse.ContentLength.ToString(NumberFormatInfo.InvariantInfo));

                srcStream = imageResponse.GetResponseStream();
            }
            catch (WebException ex)
            {
                // When the remote server returns an error status, any partly created local file is
                // deleted so the failure is not stored, and the server's error body is streamed to
                // the client in place of the image.
                if (fileStream != null)
                {
                    DiscardLocalFile(fileStream);
                    fileStream = null;
                }
                srcStream = ex.Response.GetResponseStream();
            }
            catch (Exception)
            {
                // On any other failure the browser is sent straight to the source URL.
                response.Redirect(imageUrl);
                response.End();
            }
            finally
            {
                // Copying happens in finally, so the success body and the WebException body go
                // through the same loop.
                if (srcStream != null)
                {
                    response.Buffer = true;
                    response.Clear();

                    var bytes = new byte[1024];
                    int size;
                    do
                    {
                        // The last Read returns 0, and writing that zero-length chunk has no
                        // effect before the loop exits.
                        size = srcStream.Read(bytes, 0, bytes.Length);
                        if (saveToLocal && fileStream != null)
                        {
                            fileStream.Write(bytes, 0, size);
                        }

                        response.OutputStream.Write(bytes, 0, size);
                    } while (size > 0);
                    srcStream.Close();

                    if (fileStream != null)
                    {
                        fileStream.Close();
                    }

                    response.Flush();
                }
                else if (fileStream != null)
                {
                    // The source could not be read but a file was created, so the empty file is
                    // removed.
                    DiscardLocalFile(fileStream);
                }
                if (imageResponse != null)
                {
                    // Closing the remote response releases its connection whether or not the copy
                    // ran.
                    imageResponse.Close();
                }
            }

        }

        /// <summary>
        /// 获取一个值，该值指示其他请求是否可以使用 <see cref="T:System.Web.IHttpHandler"></see> 实例。
        /// </summary>
        /// <returns>如果 <see cref="T:System.Web.IHttpHandler"></see> 实例可再次使用，则为 true；否则为 false。</returns>
        public bool IsReusable
        {
            // ASP.NET may reuse one instance for many requests; the only per-instance state is the
            // timer.
            get{ return true;} 
        }

        /// <summary>
        /// Resolves PP against the application root, creates its folder and sets the extension. For
        /// example, PP "output\\" with "jpg" gives root\\output\\ plus a random name such as
        /// "x1y2z3w4.tmp", which ChangeExtension turns into "x1y2z3w4.jpg".
        /// </summary>
        private static string GetLocalFilePath(HttpRequest request, string extensionName)
        {
            var filePath = request.QueryString[_queryStringPhysicalPath];
            if (!Path.IsPathRooted(filePath))
            {
                filePath = Path.Combine(request.PhysicalApplicationPath, filePath);
            }
            // This throws before any folder is created if PP resolves outside the application
            // root.
            KeepInApplicationFolder(request, filePath);

            var directoryPath = Path.GetDirectoryName(filePath);
            if (!Directory.Exists(directoryPath))
            {
                Directory.CreateDirectory(directoryPath);
            }

            if (filePath.EndsWith("\\", StringComparison.Ordinal))
            {
                filePath += Path.GetRandomFileName();
            }

            filePath = Path.ChangeExtension(filePath, extensionName);
            return filePath;
        }

        private static string KeepInApplicationFolder(HttpRequest request, string filePath)
        {
            // Both paths are made full before the ordinal, case-sensitive prefix check; the input
            // is returned unchanged when it passes.
            var rootPath = Path.GetFullPath(request.PhysicalApplicationPath);
            if (!Path.GetFullPath(filePath.Replace('\\', Path.DirectorySeparatorChar)).StartsWith(rootPath, StringComparison.Ordinal))
            {
                throw new UnauthorizedAccessException(filePath);
            }
            return filePath;
        }

        private static string GetWebFilePath(HttpRequest request, string fileName)
        {
            // With no WP value the name is appended to ApplicationPath as it stands, so a root
            // path "/" gives "/k1.png"; WP "/img" gives "/img/k1.png", as does "/img/".
            var webPath = request.QueryString[_queryStringWebPath];
            if (string.IsNullOrEmpty(webPath))
            {
                webPath = request.ApplicationPath + fileName;
            }
            else if (webPath.EndsWith("/", StringComparison.Ordinal))
            {
                webPath += fileName;
            }
            else
            {
                webPath = webPath + "/" + fileName;
            }
            return webPath;
        }

        private static SuperMap.IS.Utility.ImageFormat GetFileImageFormat(HttpRequest request)
        {
            var formatName = request.QueryString[_queryStringImageFormat];
            if (string.IsNullOrEmpty(formatName))
            {
                return SuperMap.IS.Utility.ImageFormat.PNG;
            }

            // The parse ignores case, so "jpg" yields JPG; an unknown name throws
            // ArgumentException.
            object format = Enum.Parse(typeof(SuperMap.IS.Utility.ImageFormat), formatName, true);
            return (SuperMap.IS.Utility.ImageFormat)format;
        }

        /// <summary>
        /// Used for file names only; the cases must stay in step with the content-type switch in
        /// ProcessRequest.
        /// </summary>
        private static string GetFileExtension(SuperMap.IS.Utility.ImageFormat format)
        {
            var extensionName = string.Empty;
            switch (format)
            {
                case SuperMap.IS.Utility.ImageFormat.PNG:
                    extensionName = "png";
                    break;
                case SuperMap.IS.Utility.ImageFormat.PNG_NO_BACKGROUND:
                    extensionName = "png";
                    break;
                case SuperMap.IS.Utility.ImageFormat.JPG:
                    extensionName = "jpg";
                    break;
                case SuperMap.IS.Utility.ImageFormat.BMP:
                    extensionName = "bmp";
                    break;
                case SuperMap.IS.Utility.ImageFormat.TIFF:
                    extensionName = "tiff";
                    break;
                default:
                    extensionName = "png";
                    break;
            }
            return extensionName;
        }

        private static byte[] GetImageBinaryData(string imageKey)
        {
            // Read without the lock. The "as" cast yields null both for a missing key and for a
            // value that is not a byte array.
            var resultData = MapImageBinaryDatas[imageKey] as byte[];

            return resultData;
        }

        private static void RemoveImageBinaryData(string imageKey)
        {
            lock (MapImageBinaryDatas.SyncRoot)
            {
                MapImageBinaryDatas.Remove(imageKey);
            }
        }

        private static void DiscardLocalFile(FileStream fileStream)
        {
            // The name is read first because the stream must be closed before File.Delete can
            // remove the file.
            var name = fileStream.Name;
            fileStream.Close();
            File.Delete(name);
        }

        /// <summary>
        /// 执行与释放或重置非托管资源关联的应用程序定义的任务。
        /// </summary>
        public void Dispose()
        {
            // Dispose only stops the timer; it does not touch the shared cache.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// 执行与释放或重置非托管资源关联的应用程序定义的任务。
        /// </summary>
        /// <param name="disposing">是否释放托管资源。</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing && _timer != null)
            {
                _timer.Dispose();
                // Setting the field to null makes a second Dispose call do nothing.
                _timer = null;
            }
        }
    }

}
