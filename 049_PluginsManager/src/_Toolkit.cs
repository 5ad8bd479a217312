/*
 * Static helpers for a plugin manager: path comparison and conversion, XML config reading and
 * editing, HTTP fetches with optional message boxes, image download and loading, file logging, and
 * installing plugin zip packages. IntallPlugin drives the main flow. It reads the package's top
 * folder with Zip.GetZipFirstLayer, refuses while GetDeskproProcess finds a matching host running,
 * then clears and unzips the plugin folder. It reconciles PluginInfo with GetPluginInfo when
 * CheckInternet succeeds, copies the plugin config into the work environment, enables it through
 * SetPluginConfigEnable, and notifies hosts through SendWorkEnvNeedChange. Almost every method
 * catches its own exceptions, hands them to OutputLog and returns false, empty or null, so callers
 * must check results. Extraction progress travels through static fields that UnZIP sets and
 * zip_ExtractProgress reads, so they hold the state of one extraction at a time.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Ionic.Zip;
using System.Xml;
using System.Runtime.InteropServices;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Media.Imaging;
using System.Windows;
using System.Threading;
using System.Diagnostics;
using System.Linq;


namespace PluginsManager
{

    /// <summary>
    /// All members are static; the only shared mutable state is the four progress fields used
    /// during zip extraction.
    /// </summary>
    public class _Toolkit
    {

        /// <summary>
        /// Set by UnZIP on every call and read by zip_ExtractProgress; when it is null, progress
        /// events are ignored.
        /// </summary>
        private static UpdateValueDelegate m_updateValueDelegate;
        /// <summary>
        /// Byte length of the zip file on disk, used as the denominator when progress is turned
        /// into a percentage.
        /// </summary>
        private static long m_totalLength = 0; //total length
        /// <summary>
        /// Running byte count summed over all entries of the current extraction.
        /// </summary>
        private static long m_currentLength = 0;
        /// <summary>
        /// Last cumulative BytesTransferred value seen for the current entry, so each event can add
        /// only the new bytes.
        /// </summary>
        private static long m_beforeLength = 0;

        /// <summary>
        /// The struct is passed by ref so the marshaler lays it out in unmanaged memory for the
        /// receiving window; the return value is ignored by callers.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessageString(int hWnd, int msg,
                                                     int wParam, ref _Tag.DATASTRUCTCOPYSTRING lpParam);

        /// <summary>
        /// Win32 call used by FlushMemory; the result is ignored there.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
        private static extern bool SetProcessWorkingSetSize(IntPtr proc, int min, int max);

        /// <summary>
        /// 回收内存
        /// </summary>
        public static void FlushMemory()
        {
            // The API exists only on the NT family, so other platforms skip the call entirely.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                Process cur = Process.GetCurrentProcess();
                // Passing -1 for both limits asks Windows to trim the working set; pages move out
                // of RAM but no managed memory is collected.
                SetProcessWorkingSetSize(cur.Handle, -1, -1);
            }
        }
        /// <summary>
        /// 发送一个消息到Deskpro切换工作环境
        /// </summary>
        public static void SendWorkEnvNeedChange()
        {
            // Any exception, for example when reading MainModule of a process that cannot be
            // inspected, ends the whole notification and is only logged.
            try
            {
                //查找当前进程
                Process[] localByName = Process.GetProcessesByName("SuperMap iDesktop");
                // GetProcessesByName returns an empty array when nothing matches, so no message is
                // sent.
                if (localByName != null && localByName.Length > 0)
                {
                    List<Process> processes = new List<Process>();
                    // Same filter as GetDeskproProcess: only hosts whose executable lies in this
                    // application's base directory receive the message.
                    foreach (Process p in localByName)
                    {
                        //此方法也判断了如果进程的id和当前进程的id相同会失败，
                        //但是实际情况不可能出现PluginManger 和 当前进程的id相同， 详细解释见：http://support.microsoft.com/default.aspx/kb/194296/de
                        FileInfo fileDeskpro = new FileInfo(p.MainModule.FileName);
                        //判断是不是同一个统一环境中的deskpro
                        if (IsPathEquals(AppDomain.CurrentDomain.BaseDirectory, fileDeskpro.DirectoryName))
                        {
                            processes.Add(p);
                        }
                    }
                    // The payload carries the path of the currently selected work environment from
                    // the list manager.
                    string workEnvPath = ManagerApp.ListManager.CurrentWorkEnvironment;

                    _Tag.DATASTRUCTCOPYSTRING myDataStrut;
                    myDataStrut = new _Tag.DATASTRUCTCOPYSTRING();
                    // Payload text is the fixed prefix followed directly by the path, with no
                    // separator other than the colon.
                    myDataStrut.lpData = "WorkEnvironmentChanged:" + workEnvPath;

                    //将字符串转换为 byte 数组，然后求得长度
                    byte[] bytes = System.Text.Encoding.Default.GetBytes(myDataStrut.lpData);

                    // cbData is one more than the byte length of lpData in the system default
                    // encoding.
                    myDataStrut.dwData = (IntPtr)100;
                    myDataStrut.cbData = bytes.Length + 1;

                    foreach (Process p in processes)
                    {
                        // SendMessage is synchronous, so the loop waits for each host window to
                        // handle the message before the next one.
                        SendMessageString((int)p.MainWindowHandle, 0x004A, 0, ref myDataStrut);
                    }
                }
            }
            catch (Exception ex)
            {
                OutputLog(ex);
            }
        }
        /// <summary>
        /// 比较两个路径是否相等
        /// </summary>
        /// <param name="path1"></param>
        /// <param name="path2"></param>
        /// <returns></returns>
        public static bool IsPathEquals(string path1, string path2)
        {
            // Starts as false, so a null argument (which throws on Replace) reports the paths as
            // different.
            bool isEqual = false;
            try
            {
                // Both paths get the same normalization: alternate separators become primary ones,
                // text is lowercased and one trailing separator is dropped. Example: "C:/App/Bin/"
                // and "c:\app\bin" both become "c:\app\bin".
                path1 = path1.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar).ToLower();
                if (path1.EndsWith("" + Path.DirectorySeparatorChar))
                {
                    path1 = path1.Remove(path1.Length - 1);
                }
                path2 = path2.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar).ToLower();
                if (path2.EndsWith("" + Path.DirectorySeparatorChar))
                {
                    path2 = path2.Remove(path2.Length - 1);
                }
                // Plain string equality after normalization; relative segments are not resolved,
                // so "c:\a\..\b" is not equal to "c:\b".
                isEqual = path1 == path2;
            }
            catch (Exception ex)
            {
                OutputLog(ex);
            }
            return isEqual;
        }
        /// <summary>
        /// 获取指定XML文件<see cref="XmlNode"/>节点，指定xml文件编码必须为utf-8
        /// </summary>
        /// <param name="xmlFile">xml文件路径</param>
        /// <returns><see cref="XmlNode"/></returns>
        public static XmlNode GetRootNode(string xmlFile)
        {
            // Stays null when loading fails, and callers such as IntallPlugin and GetPluginName
            // test for null.
            XmlNode xn = null;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, external DTDs and entity references in the file are not
                // fetched.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(xmlFile);
                // Index 1 skips the XML declaration node, so this presumes the file starts with
                // one; without it, index 1 is not the root element.
                xn = xmlDoc.ChildNodes[1];
            }
            catch (Exception ex)
            {
                xn = null;
                OutputLog(ex);
            }
            return xn;
        }
        /// <summary>
        /// 把任何路径转换为deskpro程序根目录下的绝对路径
        /// </summary>
        /// <param name="path">要进行转换的路径</param>
        /// <returns>转换结果，如果转换失败，返回原始路径</returns>
        public static string GetFullPath(string path)
        {
            // Resolves relative to the application base directory rather than the process current
            // directory.
            return _Toolkit.GetFullPath(AppDomain.CurrentDomain.BaseDirectory, path);
        }
        /// <summary>
        /// 把任何路径转换为指定路径下的绝对路径
        /// </summary>
        /// <param name="rootPath">指定路径</param>
        /// <param name="path">要进行转换的路径</param>
        /// <returns>转换结果，如果转换失败，返回原始路径</returns>
        public static string GetFullPath(string rootPath, string path)
        {
            // Defaults to the input, so an empty path or any failure returns the path unchanged.
            string result = path;
            try
            {
                // An empty string is skipped because Path.GetFullPath rejects it.
                if (path != string.Empty)
                {
                    // The process-wide current directory is switched to rootPath so that
                    // Path.GetFullPath resolves relative input against it, and then restored.
                    // Example: rootPath "C:\App" and path "Plugins\X" give "C:\App\Plugins\X";
                    // absolute input comes back unchanged in meaning.
                    string tempPath = Environment.CurrentDirectory;
                    Environment.CurrentDirectory = rootPath;
                    result = Path.GetFullPath(path);
                    Environment.CurrentDirectory = tempPath;
                }
            }
            catch (Exception ex)
            {
                OutputLog(ex);
            }
            return result;
        }
        /// <summary>
        /// 获取该文件夹下所有匹配指定模式的文件
        /// </summary>
        /// <param name="sourceFolder">文件夹路径</param>
        /// <param name="filters">搜索模式</param>
        /// <param name="searchOption">是否搜索子目录</param>
        /// <returns></returns>
        public static string[] GetFiles(string sourceFolder, string filters, System.IO.SearchOption searchOption)
        {
            // Filters are '|' separated, for example "*.dll|*.config"; each pattern runs its own
            // search and the results are concatenated, so a file matching two patterns appears
            // twice. A missing folder throws to the caller because nothing here catches it.
            return filters.Split('|').SelectMany(filter => System.IO.Directory.GetFiles(sourceFolder, filter, searchOption)).ToArray();
        }

        /// <summary>
        /// 格式化当前时间 4712-12-11 12h13m14s
        /// </summary>
        /// <param name="datetime"></param>
        /// <returns>格式化当前时间</returns>
        public static string FormatDateTimeForPath(DateTime datetime)
        {
            // Empty string is returned only if formatting throws.
            string result = string.Empty;
            try
            {
                // Fields are not zero padded, so hour 9 and minute 5 produce "9h5m"; the output
                // avoids ':' so it can be used inside file names.
                result = string.Format("{0}-{1}-{2} {3}h{4}m{5}s",
                                       datetime.Year, datetime.Month, datetime.Day,
                                       datetime.Hour, datetime.Minute, datetime.Second);
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// 获取相对当前工作目录的相对路径
        /// </summary>
        /// <param name="pathName">要进行转换的绝对路径</param>
        /// <returns>转换到相对于当前的路径，如果转换失败，返回原始路径。</returns>
        public static string GetRelativePath(string pathName)
        {
            // Computes the path relative to the application base directory.
            return _Toolkit.GetRelativePath(AppDomain.CurrentDomain.BaseDirectory, pathName);
        }

        /// <summary>
        /// 获取指定工作目录的相对路径
        /// </summary>
        /// <param name="rootPath">工作目录路径</param>
        /// <param name="pathName">要进行转换的绝对路径</param>
        /// <returns>转换到相对于指定目录的路径，如果转换失败，返回原始路径</returns>
        public static string GetRelativePath(string rootPath, string pathName)
        {
            // Defaults to the input, so paths with no common first segment, or any failure, return
            // pathName unchanged.
            string result = pathName;
            try
            {
                // Both separator kinds are accepted, so mixed-style paths split into the same
                // segments.
                char[] sIn = { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };

                string[] bPath = rootPath.Split(sIn);
                string[] sPath = pathName.Split(sIn);

                // Counts leading segments that match exactly, case-sensitively, and keeps the
                // index of the last match. Example: root "C:\App\Bin" gives [C:, App, Bin]; path
                // "C:\App\Data\f.xml" gives [C:, App, Data, f.xml]; nEqualCounter ends at 1.
                int nLength = Math.Min(bPath.Length, sPath.Length);
                int nEqualCounter = -1;

                for (int i = 0; i < nLength; i++)
                {
                    if (!bPath[i].Equals(sPath[i]))
                        break;

                    nEqualCounter = i;
                }

                // -1 means even the first segment differs, for example different drives, and the
                // input is returned as is.
                if (nEqualCounter > -1)
                {
                    string relatePath = string.Empty;
                    // Adds one ".." for every remaining root segment; empty segments from a
                    // trailing separator are skipped so "C:\App\Bin\" behaves like "C:\App\Bin".
                    // In the example only "Bin" remains, giving "..\".
                    for (int i = nEqualCounter + 1; i < bPath.Length; i++)
                    {
                        if (!bPath[i].Equals(""))
                        {
                            relatePath += "..";
                            relatePath += System.IO.Path.DirectorySeparatorChar;
                        }
                    }

                    string sPathString = "";
                    // Joins the rest of pathName; in the example "Data\f.xml", so the result is
                    // "..\Data\f.xml". A path equal to the root yields an empty string.
                    if (nEqualCounter + 1 < sPath.Length)
                    {
                        sPathString = sPath[nEqualCounter + 1];
                        for (int j = nEqualCounter + 2; j < sPath.Length; j++)
                        {
                            sPathString += System.IO.Path.DirectorySeparatorChar;
                            sPathString += sPath[j];
                        }
                    }

                    result = relatePath + sPathString;
                }
            }
            catch (Exception ex)
            {
                OutputLog(ex);
            }
            return result;
        }
        /// <summary>
        /// 通过图片Url获得<see cref="System.Windows.Media.Imaging.BitmapImage"/>对象
        /// </summary>
        /// <param name="url">图片URL</param>
        /// <returns><see cref="System.Windows.Media.Imaging.BitmapImage"/>错误时返回null</returns>
        public static BitmapImage GetBitmapImageByUrl(string url)
        {
            // Null is returned on any failure or when the download is too small.
            BitmapImage result = null;
            try
            {
                WebClient wc = new WebClient();
                byte[] fileData = wc.DownloadData(url);
                // Downloads of 256 bytes or fewer are not decoded and yield null.
                if (fileData.Length > 256)
                {
                    System.IO.MemoryStream m = new MemoryStream(fileData);
                    result = new BitmapImage();
                    result.BeginInit();
                    // Decoding reads from an in-memory copy of the downloaded bytes, so no network
                    // stream stays attached to the image.
                    result.StreamSource = new MemoryStream(fileData);
                    result.EndInit();
                }
            }
            catch (Exception ex)
            {
                OutputLog(ex);
            }
            return result;
        }
        /// <summary>
        /// 保存Logo临时文件到Temp目录
        /// </summary>
        /// <param name="pluginID">插件ID</param>
        /// <returns>完全路径，错误时返回<see cref="string.Empty"/></returns>
        public static string SaveLogo(int pluginID)
        {
            // Empty is returned on failure, and also when the download is 512 bytes or smaller, in
            // which case no file is written.
            string result = string.Empty;
            try
            {
                WebClient wc = new WebClient();
                // The logo URL for this plugin ID comes from _WebAPIs; the download runs
                // synchronously on the calling thread.
                string urlLogo = _WebAPIs.GetLogoUrl(pluginID);
                byte[] fileData = wc.DownloadData(urlLogo);
                if (fileData.Length > 512)
                {
                    // The target path comes from _Config for this ID; File.Create overwrites any
                    // previous cached logo.
                    result = _Config.GetCacheLogoPath(pluginID);

                    BinaryWriter m_WriteSource = new BinaryWriter(File.Create(result));
                    m_WriteSource.Write(fileData);
                    m_WriteSource.Close();
                }
            }
            catch (Exception ex)
            {
                OutputLog(ex);
            }
            return result;
        }

        /// <summary>
        /// Same download-and-save pattern as SaveLogo, but the file goes to the system temp folder
        /// under a name built from the configured pattern.
        /// </summary>
        public static string SavePreview(int pluginID, int index)
        {
            string result = string.Empty;
            try
            {
                WebClient wc = new WebClient();
                string urlPreview = _WebAPIs.GetPreviewUrl(pluginID, index);
                //批次号和索引是预览图的唯一标示,截图和批次号可能会有重复
                string previewfileName = string.Format(_Config.cfg_LogoTempFileName, (pluginID + index));
                byte[] fileData = wc.DownloadData(urlPreview);
                if (fileData.Length > 512)
                {
                    // Path.GetTempPath ends with a separator, so plain concatenation forms a valid
                    // path.
                    result = Path.GetTempPath() + previewfileName;
                    BinaryWriter m_WriteSource = new BinaryWriter(File.Create(result));
                    m_WriteSource.Write(fileData);
                    m_WriteSource.Close();
                }
            }
            catch (Exception ex)
            {
                OutputLog(ex);
            }
            return result;
        }
        /// <summary>
        /// 通过路径获得<see cref="System.Windows.Media.Imaging.BitmapImage"/>对象
        /// </summary>
        /// <param name="path">图片路径</param>
        /// <returns>图片对象</returns>
        public static BitmapImage GetBitmapImageByPath(string path)
        {
            // Null means the file is missing, unreadable or not a decodable image.
            BitmapImage result = null;
            try
            {
                // A missing file returns null without writing a log entry.
                if (File.Exists(path))
                {
                    // The file is read fully into memory and the reader closed before decoding, so
                    // the image never holds the file open and the file can later be overwritten or
                    // deleted.
                    BinaryReader m_ReadSource = new BinaryReader(File.Open(path, FileMode.Open));
                    FileInfo m_fInfo = new FileInfo(path);
                    // The cast to int limits this to files under 2 GB, which is well beyond any
                    // image used here.
                    byte[] buff = m_ReadSource.ReadBytes((int)m_fInfo.Length);
                    m_ReadSource.Close();
                    result = new BitmapImage();
                    result.BeginInit();
                    result.StreamSource = new MemoryStream(buff);
                    result.EndInit();
                }
            }
            catch (Exception ex)
            {
                result = null;
                OutputLog(ex);
            }
            return result;
        }

        /// <summary>
        /// Shows message boxes on errors by default.
        /// </summary>
        public static string GetWebContent(string url)
        {
            return GetWebContent(url, true);
        }
        /// <summary>
        /// Returns the response body, or empty when the request fails or the server answers with a
        /// non-success result string.
        /// </summary>
        public static string GetWebContent(string url, bool ShowError)
        {
            string result = string.Empty;
            try
            {
                HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(url);
                // HttpWebRequest.Timeout is in milliseconds; the value comes from _Config.
                httpRequest.Timeout = _Config.cfg_RequestTimeOut;
                HttpWebResponse httpResponse = (HttpWebResponse)httpRequest.GetResponse();
                Stream stream = httpResponse.GetResponseStream();
                // 编码要和XML头上的编码一致！
                Encoding encode = System.Text.Encoding.GetEncoding("UTF-8");
                StreamReader myStreamReader = new StreamReader(stream, encode);
                result = myStreamReader.ReadToEnd();

                myStreamReader.Close();
                httpResponse.Close();
                // The response is already closed; Abort only releases the request object.
                httpRequest.Abort();

                //发生了错误
                if (result.Length > 0 && !_WebAPIs.IsSuccessResult(result))
                {
                    if (ShowError && _WebAPIs.ResultMessageList.ContainsKey(result))
                    {
                        MessageBox.Show(_WebAPIs.ResultMessageList[result], PluginsManager.Properties.Resources.String_Title);
                    }
                    result = string.Empty;
                }
            }
            catch (Exception ex)
            {
                // Network and timeout errors show the raw exception message only when ShowError is
                // true, but they are always logged.
                if (ShowError)
                {
                    MessageBox.Show(ex.Message, PluginsManager.Properties.Resources.String_Title);
                }
                OutputLog(ex);
            }
            return result;
        }
        /// <summary>
        /// Performs a two-step login with one WebClient: the first response must be XML whose root
        /// holds a "check" element; only when it parses as true is the cookie URL fetched and its
        /// "cookie" element stored in _Config.User.Cookie and returned. Returns empty otherwise,
        /// and always shows a message box on error.
        /// </summary>
        public static string Login(string url)
        {
            string cookie = string.Empty;
            try
            {
                //Get请求
                WebClient wc = new WebClient();
                wc.Encoding = Encoding.GetEncoding("UTF-8");
                string Html = wc.DownloadString(url);
                if (Html.Length > 0)
                {
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.XmlResolver = null;
                    xmldoc.InnerXml = Html;
                    // Index 1 presumes an XML declaration comes first, as in GetRootNode.
                    XmlNode xn = xmldoc.ChildNodes[1];
                    string check = xn["check"].InnerText;
                    // Boolean.Parse accepts "true"/"false" in any case; any other text throws,
                    // which leads to the message box and an empty result.
                    if (Boolean.Parse(check))
                    {
                        //Post请求
                        Html = wc.DownloadString(_WebAPIs.GetCheckCookieUrl());
                        if (Html.Length > 0)
                        {
                            XmlDocument xmldoc2 = new XmlDocument();
                            xmldoc2.XmlResolver = null;
                            xmldoc2.InnerXml = Html;
                            XmlNode xn2 = xmldoc2.ChildNodes[1];
                            // The global user cookie is set only here, on a successful second
                            // response.
                            cookie = xn2["cookie"].InnerText;
                            _Config.User.Cookie = cookie;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, PluginsManager.Properties.Resources.String_Title);
                OutputLog(ex);
            }
            return cookie;
        }
        /// <summary>
        /// Cookie variant of GetWebContent; shows errors by default.
        /// </summary>
        public static string GetWebContent(string url, string cookie)
        {
            return GetWebContent(url, cookie, true);
        }
        /// <summary>
        /// Same flow and error handling as the cookie-less GetWebContent, with the cookie string
        /// sent as a raw Cookie header.
        /// </summary>
        public static string GetWebContent(string url, string cookie, bool showError)
        {
            string result = string.Empty;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Timeout = _Config.cfg_RequestTimeOut;
                // The cookie text is sent unchanged, so it must already be in header form, as
                // returned by Login.
                request.Headers.Add(HttpRequestHeader.Cookie, cookie);
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream stream = response.GetResponseStream();
                Encoding encode = System.Text.Encoding.GetEncoding("UTF-8");
                StreamReader readStream = new StreamReader(stream, encode);
                result = readStream.ReadToEnd();
                readStream.Close();
                response.Close();
                request.Abort();
                // Server error codes are handled exactly as in the other overload: an optional
                // mapped message, then an empty result.
                if (result.Length > 0 && !_WebAPIs.IsSuccessResult(result))
                {
                    if (showError && _WebAPIs.ResultMessageList.ContainsKey(result))
                    {
                        MessageBox.Show(_WebAPIs.ResultMessageList[result], PluginsManager.Properties.Resources.String_Title);
                    }
                    result = string.Empty;
                }
            }
            catch (Exception ex)
            {
                if (showError)
                {
                    MessageBox.Show(ex.Message, PluginsManager.Properties.Resources.String_Title);
                }
                OutputLog(ex);
            }
            return result;
        }
        /// <summary>
        ///根据文件大小格式化实体字节能进行转换
        /// </summary>
        /// <param name="size">实体大小</param>
        /// <returns>格式化的大小字节，已经带有单位</returns>
        public static string FormatSizeString(double size)
        {
            // Picks the unit by range: below 1024 bytes uses B, from 1048576 bytes uses M,
            // anything between uses K, always with two decimals. Example: 1536 gives "1.50K",
            // 3145728 gives "3.00M"; sizes of a gigabyte or more stay in M.
            string result = string.Empty;
            try
            {
                if (size < 1024)
                {
                    result = string.Format("{0}B", size.ToString("F02"));
                }
                else if (size >= 1024 * 1024)
                {
                    result = string.Format("{0}M", (size / (1024 * 1024)).ToString("F02"));
                }
                else
                {
                    result = string.Format("{0}K", (size / (1024)).ToString("F02"));
                }
            }
            catch (Exception ex)
            {
                OutputLog(ex);
            }
            return result;
        }
        /// <summary>
        /// 通过浏览器启动打开指定URL
        /// </summary>
        /// <param name="url">打开URL地址</param>
        public static void OpenInBrowser(string url)
        {
            try
            {
                // Process.Start with a URL hands it to the shell association, which opens the
                // default browser on .NET Framework.
                System.Diagnostics.Process.Start(url);
            }
            catch (Exception ex)
            {
                OutputLog(ex);
            }
        }
        /// <summary>
        /// 输出系统异常信息到日志文件
        /// </summary>
        /// <param name="ex">系统异常时返回的异常实体</param>
        public static void OutputLog(Exception ex)
        {
            // Logs the message, a newline, then the stack trace as a single entry.
            OutputLog(ex.Message + "\n" + ex.StackTrace);
        }
        /// <summary>
        /// 输出消息到日志文件中
        /// </summary>
        /// <param name="msg">消息主体</param>
        public static void OutputLog(string msg)
        {
            try
            {
                // Writes only when logging is switched on in the settings; otherwise calls cost
                // almost nothing.
                if (_Config.Setting.IsOutputLog)
                {
                    // The log path is resolved against the application base directory.
                    // File.OpenWrite opens or creates without truncating, so the seek to the end
                    // turns each write into an append.
                    using (FileStream fs = File.OpenWrite(_Toolkit.GetFullPath(_Config.cfg_currentLogFile)))
                    {
                        fs.Seek(0, SeekOrigin.End);
                        StreamWriter m_streamWriter = new StreamWriter(fs);
                        m_streamWriter.WriteLine(DateTime.Now.ToString() + "\t" + msg);
                        // Closing the writer flushes the line before the using block disposes the
                        // stream.
                        m_streamWriter.Close();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 设置插件的Enabled,Config文件的修改状态
        /// </summary>
        /// <param name="configPath">插件Config路径</param>
        /// <param name="enable">Enable属性</param>
        /// <returns></returns>
        public static bool SetPluginConfigEnable(string configPath, bool enable)
        {
            // Returns true only when the config was rewritten; false for an empty path, a missing
            // runtime element, an absent assembly file, or any error.
            bool succeeded = false;
            try
            {
                if (configPath != null && configPath.Length > 0)
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(configPath);
                    XmlNode xmlEntity = xmlDoc.ChildNodes[1];
                    // GetElementsByTagName searches all descendants of the root, not just direct
                    // children; only the first match is changed.
                    XmlNodeList xmlNodeList = (xmlEntity as XmlElement).GetElementsByTagName("runtime");
                    if (xmlNodeList != null && xmlNodeList.Count > 0)
                    {
                        //取第一个节点修改，这里设计是有问题的，目前资源管理器目前应用场景只有一个runtime这么写代码
                        //问题描述：Deskpro.Exe.Config是不能被修改的，是因为被程序片段占用，因此在修改config时指定修改指定程序集的属性。
                        XmlAttribute attAssemblyName = xmlNodeList[0].Attributes["assemblyName"];
                        // assemblyName is resolved against the application base directory; a
                        // missing attribute throws, which is logged, and false is returned.
                        string AssemblyPath = GetFullPath(attAssemblyName.Value);
                        if (AssemblyPath != null && File.Exists(AssemblyPath))
                        {
                            //加载失败时会修改程序为禁用
                            XmlAttribute att = xmlNodeList[0].Attributes["enabled"];
                            if (att != null)
                            {
                                // bool.ToString writes "True" or "False".
                                att.Value = enable.ToString();
                            }
                            else
                            {
                                XmlAttribute attAdd = xmlDoc.CreateAttribute("enabled");
                                attAdd.Value = enable.ToString();
                                xmlNodeList[0].Attributes.Append(attAdd);
                            }
                            // The file is saved in place, only after the referenced assembly was
                            // found on disk.
                            xmlDoc.Save(configPath);
                            succeeded = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                OutputLog(ex);
            }
            return succeeded;
        }

        #region 安装和更新

        /// <summary>
        /// 启动插件安装
        /// </summary>
        /// <param name="packagePath">插件安装包,需要为Zip</param>
        /// <param name="deletePackage">安装后是否删除安装包。</param>
        /// <returns>安装成功返回<code>True</code>,失败返回<code>False</code>。</returns>
        public static bool IntallPlugin(string packagePath, bool deletePackage, out string pluginFolder, UpdateValueDelegate progress)
        {
            // Returns false on every path except the fully completed install; pluginFolder is set
            // as soon as the folder is known, even if later steps fail.
            bool isSuccess = false;
            pluginFolder = string.Empty;
            try
            {
                // New record that collects name, paths and info during the install and finally
                // replaces the entry in LocalPlugins.
                Plugin plugin = new Plugin();
                //获取插件名字，插件包中的文件必须只有一层，否则会解压失败
                var firstLayerResults = _Toolkit.Zip.GetZipFirstLayer(packagePath);
                pluginFolder = string.Empty;
                // The package must have exactly one non-empty top-level folder. Because
                // GetZipFirstLayer looks only at the first entry, this means that entry sits
                // inside a folder; otherwise the user is told the package is not usable.
                if (firstLayerResults.Length == 1 && firstLayerResults[0].Length > 0)
                {
                    string pluginName = firstLayerResults[0];
                    // Lookup by folder name; null is treated as not known locally. An installed
                    // plugin cannot be replaced while a matching host process from this base
                    // directory runs, so the user is only warned and false is returned.
                    Plugin localPlugin = ManagerApp.ListManager.LocalPlugins[pluginName];
                    //判断Deskpro是否已经运行，运行状态不能更新插件，注意这里的插件名字指插件的目录名称
                    if (localPlugin != null && localPlugin.IsInstalled
                        && _Toolkit.GetDeskproProcess().Length > 0)
                    {
                        System.Windows.MessageBox.Show(PluginsManager.Properties.Resources.String_UpdateWarnCloseDeskpro, PluginsManager.Properties.Resources.String_Title);
                    }
                    else if (localPlugin == null || localPlugin.PluginInfo.ID >= 0)
                    {
                        // Placeholder info taken from the folder name, kept only when neither
                        // PluginInfo.xml nor the web supply better data. A known local plugin with
                        // a negative ID falls through both branches and returns false without a
                        // message.
                        plugin.PluginInfo.Name = pluginName;
                        plugin.PluginInfo.Caption = pluginName;
                        plugin.PluginInfo.Description = Properties.Resources.String_Unissue;
                        // The folder path keeps a trailing separator, so later concatenations such
                        // as pluginFolder + pluginName + ".config" form valid paths.
                        pluginFolder = _Toolkit.GetFullPath(_Config.cfg_PluginsPath + pluginName + Path.DirectorySeparatorChar);
                        //开始删除文件夹，注意这边包的名字就是插件的文件夹名字
                        _Toolkit.DeleteDirectory(pluginFolder);
                        //解压文件到目录
                        _Toolkit.Zip.UnZIP(packagePath, _Toolkit.GetFullPath(_Config.cfg_PluginsPath), progress);
                        //去配置文件，去配置文件到URL目录，更新.Config文件
                        plugin.LocalPath = pluginFolder;
                        //读取PluginInfo来获取更加真实的发布和配置信息，这边是处理PluginsManager没有安装Plugins就安装了Plugins的情况
                        try
                        {
                            // Errors while reading PluginInfo.xml are swallowed by the inner
                            // catch, leaving the placeholder info in place.
                            string pluginInfoPath = _Toolkit.CombinePath(pluginFolder, "PluginInfo.xml");
                            if (File.Exists(pluginInfoPath))
                            {
                                //读取本地的配置文件，获得插件ID和插件版本信息
                                PluginInfo localPInfo = new PluginInfo();
                                string xmlPluginInfo = File.ReadAllText(pluginInfoPath);
                                localPInfo.FromConfig(xmlPluginInfo);
                                PluginInfo webPInfo = null;
                                // Web info wins when online. CanUpdate is set if the web version
                                // is newer than the packaged one, then Version is reset to the
                                // packaged value so the record shows what is installed. Example:
                                // web 3, local 2 gives CanUpdate true and Version 2.
                                if (_Toolkit.CheckInternet())
                                {
                                    webPInfo = GetPluginInfo(localPInfo.ID);
                                    //连接互联网获取最新版本信息
                                    if (webPInfo != null)
                                    {
                                        plugin.PluginInfo = webPInfo;
                                        if (plugin.PluginInfo.Version > localPInfo.Version)
                                        {
                                            plugin.CanUpdate = true;
                                        }
                                        plugin.PluginInfo.Version = localPInfo.Version;
                                    }
                                }
                                // Offline or failed lookup: reuse a clone of the existing entry's
                                // info when the IDs match, otherwise only the ID from the file is
                                // kept.
                                if (webPInfo == null)
                                {
                                    if (localPlugin != null &&
                                        localPlugin.PluginInfo.ID == localPInfo.ID)
                                    {
                                        plugin.PluginInfo = localPlugin.PluginInfo.Clone();
                                        plugin.PluginInfo.Version = localPInfo.Version;
                                    }
                                    else
                                    { plugin.PluginInfo.ID = localPInfo.ID; }
                                }
                            }
                        }
                        catch { }

                        //根据解压目录下的文件名字来进行其他的配置。默认是插件.Config文件。例如：SuperMap.Desktop.Plugins.TilesetsControl.Config
                        if (pluginName == plugin.PluginInfo.Name &&
                            Directory.Exists(pluginFolder))
                        {
                            // Reached only while the info Name still equals the folder name;
                            // otherwise nothing below runs and false is returned. The preferred
                            // config is named after the folder, for example folder "X" gives
                            // "X\X.config".
                            string configPath = pluginFolder + pluginName + ".config";

                            // Falls back to the first top-level *.config; when several exist,
                            // which one GetFiles lists first decides.
                            if (!File.Exists(configPath))
                            {
                                //获取目录下的第一个Config文件
                                string[] pluginConfig = Directory.GetFiles(pluginFolder, "*.config", System.IO.SearchOption.TopDirectoryOnly);
                                if (pluginConfig.Length > 0)
                                {
                                    configPath = pluginConfig[0];
                                }
                            }
                            if (File.Exists(configPath))
                            {
                                // The copy goes into the current work environment under the folder
                                // name and overwrites any existing file; CombinePath resolves the
                                // first part against the base directory.
                                string desPath = _Toolkit.CombinePath(_Config.cfg_WorkEnvDir, ManagerApp.ListManager.CurrentWorkEnvironment, pluginName + ".config");
                                File.Copy(configPath, desPath, true);
                                plugin.ConfigFilePath = desPath;
                                if (localPlugin != null)
                                {
                                    // The old entry is removed here; the new record is inserted at
                                    // the front further down.
                                    ManagerApp.ListManager.LocalPlugins.Remove(pluginName);
                                    //更新版本需要覆盖到工作目录，可能有多个插件在工作目录下
                                    if (localPlugin.IsInstalled)
                                    {
                                        // For an update, every work environment is searched. Each
                                        // config whose root "name" attribute matches the plugin,
                                        // ignoring case, is replaced by the new config, so the
                                        // update reaches environments other than the current one.
                                        string[] pluginsConfigInWorkEnv = Directory.GetFiles(_Toolkit.GetFullPath(_Config.cfg_WorkEnvDir), "*.config", System.IO.SearchOption.AllDirectories);
                                        foreach (string configInWorkEnv in pluginsConfigInWorkEnv)
                                        {
                                            XmlNode configRoot = _Toolkit.GetRootNode(configInWorkEnv);
                                            if (configRoot != null)
                                            {
                                                XmlAttribute attName = configRoot.Attributes["name"];
                                                if (attName != null && attName.Value.Equals(pluginName, StringComparison.OrdinalIgnoreCase))
                                                {
                                                    File.Delete(configInWorkEnv);
                                                    File.Copy(configPath, configInWorkEnv);
                                                }
                                            }
                                        }
                                        //版本更新成功
                                        if (_Toolkit.CheckInternet())
                                        {
                                            // After an update the whole PluginInfo, Version
                                            // included, is replaced by the web copy when one can
                                            // be fetched.
                                            PluginInfo info = GetPluginInfo(plugin.PluginInfo.ID);
                                            if (info != null)
                                            {
                                                plugin.PluginInfo = info;
                                            }
                                        }
                                        //移除升级列表
                                        ManagerApp.ListManager.UpdatePlugins.Remove(pluginName);
                                    }
                                }

                                plugin.IsInstalled = true;
                                // Enabled reflects whether SetPluginConfigEnable could rewrite the
                                // copied config, which requires the runtime assembly to exist on
                                // disk.
                                plugin.Enabled = _Toolkit.SetPluginConfigEnable(desPath, true);

                                //同时更新列表中的状态
                                Plugin temp = ManagerApp.ListManager.OnlinePlugins[pluginName];
                                // Keeps the installed flag in step across the online and hot lists
                                // so their views match.
                                if (temp != null)
                                {
                                    temp.IsInstalled = true;
                                }
                                temp = ManagerApp.ListManager.HotPlugins[pluginName];
                                if (temp != null)
                                {
                                    temp.IsInstalled = true;
                                }
                                // Records with ID 0 are also added to ReleasePlugins, once per
                                // name.
                                if (plugin.PluginInfo.ID == 0 && ManagerApp.ListManager.ReleasePlugins[pluginName] == null)
                                {
                                    ManagerApp.ListManager.ReleasePlugins.Add(plugin);
                                }

                                // Removing by info name before inserting at index 0 prevents
                                // duplicates and puts the new record first.
                                ManagerApp.ListManager.LocalPlugins.Remove(plugin.PluginInfo.Name);
                                ManagerApp.ListManager.LocalPlugins.Insert(0, plugin);

                                //保存一份PluginInfo到本地，标志已经升级成功
                                PluginInfo.SerializeToFile(plugin.PluginInfo, plugin.LocalPath + _Config.cfg_FileName_PluginInfo);
                                // Running hosts are notified only after the config is in place.
                                SendWorkEnvNeedChange();
                                //安装成功
                                isSuccess = true;
                                // The package file is deleted only on this success path.
                                if (deletePackage)
                                {
                                    File.Delete(packagePath);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // No title is passed here, unlike the other message boxes.
                    MessageBox.Show(Properties.Resources.String_NotAvaiblePackage);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from any earlier step end the install with false; files already
                // deleted or extracted stay as they are.
                OutputLog(ex);
            }
            return isSuccess;
        }
        /// <summary>
        /// 删除指定目录
        /// </summary>
        /// <param name="path">目录路径</param>
        /// <returns>删除成功返回<code>True</code>，失败返回<code>False</code>。</returns>
        public static bool DeleteDirectory(string path)
        {
            // Step 1 deletes every file in the whole tree before any folder is touched; a file
            // that cannot be deleted throws, which is logged.
            bool result = false;
            try
            {
                if (Directory.Exists(path))
                {
                    //1.删除当前文件夹下的所有文件
                    string[] arrFiles = Directory.GetFiles(path, "*", SearchOption.AllDirectories);
                    foreach (string fileName in arrFiles)
                    {
                        File.Delete(fileName);
                    }


                    //2.递归删除所有子文件夹
                    string[] arrFolders = Directory.GetDirectories(path, "*", System.IO.SearchOption.TopDirectoryOnly);
                    // With no subfolders left, the now empty folder itself is removed.
                    if (arrFolders.Length > 0)
                    {
                        foreach (string folderName in arrFolders)
                        {
                            DeleteDirectory(folderName);
                        }
                    }
                    else
                    {
                        //3.递归删除自身文件夹
                        Directory.Delete(path);
                    }
                }
                // Success is judged by whether the folder still exists, so a path that never
                // existed returns true.
                result = !Directory.Exists(path);
            }
            catch (Exception ex)
            {
                OutputLog(ex);
            }
            return result;
        }

        #endregion

        #region 网络访问
        /// <summary>
        /// 下载文件，如果已经存在文件会强制覆盖。
        /// </summary>
        /// <param name="url">文件Url，支持http,https缩放FTP。</param>
        /// <param name="desPath">要保存的文件路径</param>
        public static void DownloadFile(string url, string desPath)
        {
            // Starting from Stream.Null means the finally block can close the streams even when
            // creation never happened.
            Stream os = Stream.Null;
            Stream ws = Stream.Null;
            WebResponse wp = null;
            try
            {
                // The response is streamed straight to disk in 512-byte chunks until Read returns
                // 0 at the end of the stream.
                HttpWebRequest wReq = (HttpWebRequest)WebRequest.Create(url);
                wp = wReq.GetResponse();
                ws = wp.GetResponseStream();
                // FileMode.Create truncates an existing file. On failure a partial file may
                // remain, and the caller is not told because the exception is only logged.
                os = File.Open(desPath, FileMode.Create);
                byte[] buff = new Byte[512];
                uint length = 0;
                length = (uint)ws.Read(buff, 0, 512);

                while (length > 0)
                {
                    os.Write(buff, 0, (int)length);
                    length = (uint)ws.Read(buff, 0, 512);
                }
                wReq.Abort();
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
            finally
            {
                // Cleanup runs on success and failure: the local file, the response and the
                // response stream are all released.
                if (os != null)
                {
                    os.Close();
                }
                if (wp != null)
                {
                    wp.Close();
                }
                if (ws != null)
                {
                    ws.Dispose();
                }
            }
        }
        /// <summary>
        /// Fetches the plugin description XML and returns the first "plugin" element under the
        /// "plugins" root as a PluginInfo; null for an empty response, a missing node or any error.
        /// </summary>
        public static PluginInfo GetPluginInfo(int pluginID)
        {
            PluginInfo info = null;
            try
            {
                string getHtml = _WebAPIs.GetInfo(pluginID, false);
                if (getHtml.Length > 0)
                {
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.XmlResolver = null;
                    xmldoc.InnerXml = getHtml;
                    // A missing "plugins" root makes this indexer chain throw, which is logged and
                    // leaves info null.
                    XmlNode node = xmldoc["plugins"]["plugin"];
                    if (node != null)
                    {
                        info = new PluginInfo();
                        info.FromConfig(node.OuterXml);
                    }
                }
            }
            catch (Exception ex)
            {
                OutputLog(ex);
            }
            return info;
        }
        /// <summary>
        /// 测试互联网是否可达
        /// </summary>
        /// <returns>如果发送ping成功，返回<code>True</code>,失败返回<code>False</code>。</returns>
        public static bool CheckInternet()
        {
            // Reachability is judged by an ICMP ping to the host of the configured root URL, so a
            // server that does not answer pings reports false even if HTTP would work.
            bool isValid = false;
            try
            {
                // The request is created only to parse the host name out of UrlRoot; it is never
                // sent.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_Config.Setting.UrlRoot);
                Ping ping = new Ping();
                // Ping.Send blocks the caller until a reply arrives or the ping times out.
                PingReply pingReply = ping.Send(request.Address.Host);
                isValid = pingReply.Status == IPStatus.Success;
            }
            catch (Exception ex)
            {
                OutputLog(ex);
            }
            return isValid;
        }
        #endregion

        /// <summary>
        /// 合并路径
        /// </summary>
        /// <param name="paths">需要合并的路径组</param>
        /// <returns>合并后的完整路径</returns>
        public static string CombinePath(params string[] paths)
        {
            // The first element is resolved against the application base directory and the rest
            // are appended with Path.Combine. Example: ("Plugins", "X", "a.xml") gives
            // "<base>\Plugins\X\a.xml". A later absolute element replaces everything before it,
            // following Path.Combine rules. An empty array throws before the try.
            string result = _Toolkit.GetFullPath(paths[0]);
            try
            {
                for (int i = 1; i < paths.Length; i++)
                {
                    result = Path.Combine(result, paths[i]);
                }
            }
            catch (Exception ex)
            {
                OutputLog(ex);
            }
            return result;
        }

        public static Process[] GetDeskproProcess()
        {
            // Returns only processes with the host's name whose executable lies in this
            // application's base directory; IntallPlugin uses a non-empty result to block updates.
            List<Process> processes = null;
            try
            {
                //查找当前进程
                Process[] localByName = Process.GetProcessesByName("SuperMap iDesktop");
                // The list exists before the loop, so if one process cannot be inspected, those
                // collected so far are still returned.
                processes = new List<Process>();
                if (localByName != null && localByName.Length > 0)
                {
                    foreach (Process p in localByName)
                    {
                        //此方法也判断了如果进程的id和当前进程的id相同会失败，
                        //但是实际情况不可能出现PluginManger 和 当前进程的id相同， 详细解释见：http://support.microsoft.com/default.aspx/kb/194296/de
                        FileInfo fileDeskpro = new FileInfo(p.MainModule.FileName);
                        //判断是不是同一个统一环境中的deskpro
                        if (IsPathEquals(AppDomain.CurrentDomain.BaseDirectory, fileDeskpro.DirectoryName))
                        {
                            processes.Add(p);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                OutputLog(ex);
            }
            return processes.ToArray();
        }
        /// <summary>
        ///解析Url并获取Url上的查询关键字
        /// </summary>
        /// <param name="url">url字符串</param>
        /// <returns>返回一个集合</returns>
        public static Dictionary<string, string> AnalystUrlQuary(string url)
        {
            // Returns the pairs found; an empty or null URL gives an empty dictionary.
            Dictionary<string, string> urlDict = new Dictionary<string, string>();
            try
            {
                if (url != null && url.Length > 0)
                {
                    // Without a '?', IndexOf returns -1 and Substring(0) takes the whole string as
                    // the query.
                    int index = url.IndexOf('?');
                    string query = url.Substring(index + 1);
                    // Each match takes a name made of word characters and a value up to the next
                    // '&'; values are not URL-decoded. Example: "page?id=5&name=x" gives {id: 5,
                    // name: x}.
                    System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"(^|&)?(\w+)=([^&]+)(&|$)?", System.Text.RegularExpressions.RegexOptions.Compiled);
                    System.Text.RegularExpressions.MatchCollection mc = reg.Matches(query);
                    foreach (System.Text.RegularExpressions.Match m in mc)
                    {
                        // A repeated key makes Add throw; the exception is logged and the pairs
                        // added so far are returned.
                        urlDict.Add(m.Result("$2"), m.Result("$3"));
                    }
                }
            }
            catch (Exception ex)
            {
                OutputLog(ex);
            }
            return urlDict;
        }
        /// <summary>
        /// 通过Deskpro配置文件路径获取目录的插件名称
        /// </summary>
        /// <param name="configFile"></param>
        /// <returns></returns>
        public static string GetPluginName(string configFile)
        {
            // Empty means the config could not be read or its assembly does not sit under the
            // plugins folder.
            string result = string.Empty;
            try
            {
                XmlNode xmlRuntimes = _Toolkit.GetRootNode(configFile);
                // The XmlNode indexer returns the first direct child element named "runtime"; if
                // it is missing, the next line throws and the result stays empty.
                XmlNode xmlRuyime = xmlRuntimes["runtime"];
                XmlAttribute attr = xmlRuyime.Attributes["assemblyName"];
                FileInfo finfo = new FileInfo(_Toolkit.GetFullPath(attr.Value));
                string pluginsPath = _Toolkit.GetFullPath(_Config.cfg_PluginsPath);
                // Walks up from the assembly's folder until a directory whose parent is the
                // plugins folder, and takes that directory's name. Example:
                // "<base>\Plugins\X\bin\a.dll" visits bin, then X, whose parent matches, giving
                // "X".
                for (DirectoryInfo pInfo = finfo.Directory; pInfo != null; pInfo = pInfo.Parent)
                {
                    if (pInfo.Parent != null && _Toolkit.IsPathEquals(pInfo.Parent.FullName, pluginsPath))
                    {
                        result = pInfo.Name;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
            return result;
        }


        /// <summary>
        /// Thin wrappers over Ionic.Zip. Each opens the archive with the system default encoding
        /// for entry names, makes one change, saves, and logs errors instead of throwing.
        /// </summary>
        public static class Zip
        {
            /// <summary>
            /// 将整个文件夹压缩成ZIP文件
            /// </summary>
            /// <param name="sourceDIR">源文件夹的路径</param>
            /// <param name="objectFile">目标文件的路径</param>
            /// <param name="zipRoot">需要存储在压缩文件中的虚拟路径</param>
            public static void ZipDir(string sourceDIR, string objectFile, string zipRoot)
            {
                // The existing archive is deleted first so the result contains only this
                // directory, not entries left from an earlier run.
                try
                {
                    //删除原有的ZIP文件
                    if (File.Exists(objectFile))
                    {
                        File.Delete(objectFile);
                    }
                    // The archive does not exist at this point, so Save writes a new file.
                    using (ZipFile zip = new ZipFile(objectFile, Encoding.Default))
                    {
                        FileInfo fi = new FileInfo(objectFile);
                        //不存在的目录则创建
                        string fileDir = fi.Directory.FullName;
                        // The target folder must exist before Save writes the archive.
                        if (!Directory.Exists(fileDir))
                        {
                            Directory.CreateDirectory(fileDir);
                        }

                        //根folder,及根目录名。
                        zip.AddDirectory(sourceDIR, zipRoot);
                        zip.Save();
                    }
                }
                catch (Exception ex)
                {
                    _Toolkit.OutputLog(ex);
                }
            }

            /// <summary>
            /// 向压缩文件夹中添加文件
            /// </summary>
            /// <param name="zipFile">压缩文件</param>
            /// <param name="toAddfile">文件路径</param>
            /// <param name="zipRoot">需要存储在压缩文件中的虚拟路径</param>
            public static void AddFile(string zipFile, string toAddfile, string zipRoot)
            {
                // Opens an existing archive or starts a new one, then writes it back with the file
                // placed under zipRoot.
                try
                {
                    using (ZipFile zp = new ZipFile(zipFile, Encoding.Default))
                    {
                        zp.AddFile(toAddfile, zipRoot);
                        zp.Save();
                    }
                }
                catch (Exception ex)
                {
                    _Toolkit.OutputLog(ex);
                }
            }


            /// <summary>
            /// 向压缩文件夹中添加文件（并且重命名！！）
            /// </summary>
            /// <param name="zipFile">压缩文件</param>
            /// <param name="toAddfile">文件路径</param>
            /// <param name="newName">压缩文件中的文件名称</param>
            /// <param name="zipRoot">需要存储在压缩文件中的虚拟路径</param>
            public static void AddFile(string zipFile, string toAddfile, string newName, string zipRoot)
            {
                // The source stream is opened outside the archive because AddEntry only keeps a
                // reference; the stream must stay open until Save reads it.
                try
                {
                    using (FileStream file = File.OpenRead(toAddfile))
                    {
                        using (ZipFile zp = new ZipFile(zipFile, Encoding.Default))
                        {
                            // The entry path is zipRoot, a forward slash, then the new name, so
                            // zipRoot is given without a trailing slash.
                            zp.AddEntry(zipRoot + "/" + newName, file);
                            zp.Save();
                        }
                    }
                }
                catch (Exception ex)
                {
                    _Toolkit.OutputLog(ex);
                }
            }
            /// <summary>
            /// 向压缩文件夹中添加文件夹
            /// </summary>
            /// <param name="zipFile">压缩文件</param>
            /// <param name="toAddFolder">文件夹路径</param>
            /// <param name="zipRoot">需要存储在压缩文件中的虚拟路径</param>
            public static void AddFolder(string zipFile, string toAddFolder, string zipRoot)
            {
                try
                {
                    // Adds the folder's contents under zipRoot and saves the archive in place.
                    using (ZipFile zp = new ZipFile(zipFile, Encoding.Default))
                    {
                        zp.AddDirectory(toAddFolder, zipRoot);
                        zp.Save();
                    }
                }
                catch (Exception ex)
                {
                    _Toolkit.OutputLog(ex);
                }
            }

            /// <summary>
            /// 删除压缩文件夹中下的文件夹及子文件
            /// </summary>
            /// <param name="zipFile">压缩文件</param>
            /// <param name="toRemoveFolder">要在压缩文件中删除的文件夹</param>
            public static void RemoveFolder(string zipFile, string toRemoveFolder)
            {
                // Removes every entry selected by "*" within the given archive directory, then
                // saves.
                try
                {
                    //注意删除的路径必须替换为\。
                    toRemoveFolder = toRemoveFolder.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);
                    using (ZipFile zp = new ZipFile(zipFile, Encoding.Default))
                    {
                        zp.RemoveSelectedEntries("*", toRemoveFolder);
                        zp.Save();

                    }
                }
                catch (Exception ex)
                {
                    _Toolkit.OutputLog(ex);
                }
            }
            /// <summary>
            /// 查看压缩包指定第一层结构，返回第一层的文件或者目录名称
            /// </summary>
            /// <param name="zipfile">压缩包路径</param>
            /// <returns></returns>
            public static string[] GetZipFirstLayer(string zipfile)
            {
                // Only the first entry is examined, so the array holds at most one name.
                List<string> result = new List<string>();
                try
                {
                    string fileInZip = string.Empty;
                    using (ZipFile zip = ZipFile.Read(zipfile, new ReadOptions { Encoding = Encoding.Default }))
                    {
                        // An empty archive makes First throw; the exception is logged and an empty
                        // array is returned.
                        string pathZip = zip.EntryFileNames.First();
                        // Separators are unified to '/' before cutting. Example: "X/bin/a.dll"
                        // yields "X". A first entry at the archive root has no '/', so IndexOf
                        // gives -1, Substring throws and the result is empty.
                        pathZip = pathZip.Replace(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                        fileInZip = pathZip.Substring(0, pathZip.IndexOf(Path.AltDirectorySeparatorChar));
                        if (fileInZip != string.Empty && !result.Contains(fileInZip))
                        {
                            result.Add(fileInZip);
                        }
                    }
                }
                catch (Exception ex)
                {
                    _Toolkit.OutputLog(ex);
                }
                return result.ToArray();
            }
            /// <summary>
            /// 解压功能(解压压缩文件到指定目录)
            /// </summary>
            /// <param name="zipfile">待解压的文件</param>
            /// <param name="targdir">指定解压目标目录</param>
            /// <param name="updateValueDel">委托对象</param>
            public static void UnZIP(string zipfile, string targdir, UpdateValueDelegate updateValueDel)
            {
                // Progress state is reset on every call; errors stop the extraction, are logged,
                // and are not reported to the caller.
                try
                {
                    // Stored in a static field because the static progress handler has no other
                    // way to reach the caller's delegate.
                    _Toolkit.m_updateValueDelegate = updateValueDel;
                    // 指定解压要解压的文件，如果不指定，那么解压所有文件。
                    // null代表解压整个zip文件，
                    string entry = null;
                    //获取文件属性          
                    FileInfo fi = new FileInfo(zipfile);
                    // The total is the compressed file length, not the sum of the extracted sizes.
                    _Toolkit.m_totalLength = fi.Length;
                    _Toolkit.m_currentLength = 0;
                    _Toolkit.m_beforeLength = 0;

                    using (ZipFile zip = ZipFile.Read(zipfile, new ReadOptions { Encoding = Encoding.Default }))
                    {
                        // Attached for this archive only and detached after extraction, so the
                        // static handler never stays subscribed to a disposed ZipFile.
                        zip.ExtractProgress += new EventHandler<ExtractProgressEventArgs>(zip_ExtractProgress);
                        if (entry != null)
                        {
                            if (zip[entry] != null && IsEntryInsideFolder(targdir, zip[entry].FileName))
                                zip[entry].Extract(targdir, ExtractExistingFileAction.OverwriteSilently);
                        }
                        else
                        {
                            foreach (ZipEntry ze in zip)
                            {
                                // Entries that would resolve outside the target folder are skipped
                                // and logged instead of being written.
                                if (!IsEntryInsideFolder(targdir, ze.FileName))
                                {
                                    _Toolkit.OutputLog("Skipped zip entry outside target folder: " + ze.FileName);
                                    continue;
                                }
                                // Existing files in the target folder are overwritten without a
                                // prompt.
                                ze.Extract(targdir, ExtractExistingFileAction.OverwriteSilently);
                            }
                        }
                        zip.ExtractProgress -= new EventHandler<ExtractProgressEventArgs>(zip_ExtractProgress);
                    }
                }
                catch (Exception ex)
                {
                    _Toolkit.OutputLog(ex);
                }
            }

            /// <summary>
            /// 判断压缩包中的条目解压后是否位于目标目录内
            /// </summary>
            /// <param name="targdir">解压目标目录</param>
            /// <param name="entryName">条目名称</param>
            /// <returns>位于目标目录内返回<code>True</code></returns>
            private static bool IsEntryInsideFolder(string targdir, string entryName)
            {
                // A trailing separator is added so that a sibling folder with the same prefix,
                // such as "C:\Plugins2" for base "C:\Plugins", does not pass the StartsWith check.
                string basePath = Path.GetFullPath(targdir);
                if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    basePath += Path.DirectorySeparatorChar;
                }
                // Full resolution collapses ".." segments before the comparison. Example: entry
                // "../a.dll" under "C:\Plugins\" resolves to "C:\a.dll" and returns false.
                string destPath = Path.GetFullPath(Path.Combine(basePath, entryName));
                // Case is ignored, matching how Windows compares paths.
                return destPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
            }

            /// <summary>
            /// 获取解压进度的事件
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private static void zip_ExtractProgress(object sender, ExtractProgressEventArgs e)
            {
                // BytesTransferred is cumulative within one entry, so only the change since the
                // last event is added to the running total.
                try
                {
                    if (_Toolkit.m_updateValueDelegate != null)
                    {
                        // A zero value, or a value smaller than the last one seen, marks the start
                        // of a new entry, so the baseline is reset.
                        if (e.BytesTransferred == 0 || _Toolkit.m_beforeLength > e.BytesTransferred)
                        {
                            _Toolkit.m_beforeLength = 0;
                        }

                        // Guards the division: a zero-length zip file produces no progress
                        // reports.
                        if (_Toolkit.m_totalLength != 0)
                        {
                            // Example: with a total of 81920, an entry reporting 4096 and then
                            // 8192 adds 4096 each time; after the second event the running total
                            // is 8192 and the reported value is 8192 * 100 / 81920 = 10, using
                            // integer division.
                            _Toolkit.m_currentLength += (e.BytesTransferred - _Toolkit.m_beforeLength);
                            _Toolkit.m_beforeLength = e.BytesTransferred;
                            _Toolkit.m_updateValueDelegate(e.CurrentEntry.ToString(), _Toolkit.m_currentLength * 100 / _Toolkit.m_totalLength);
                        }
                    }
                }
                catch (Exception ex)
                {
                    _Toolkit.OutputLog(ex);
                }
            }
        }
    }
}
