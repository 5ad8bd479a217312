/*
 * Packages a plugin into a zip named after its ID and uploads it in fixed-size chunks on a
 * background thread, resuming from the position the server reports. InitializeUpload builds the
 * zip from the plugin folder or by patching a chosen package. It then sets TotalSize from the zip
 * and asks the server how much it already holds. Start builds the zip if it is missing, fetches
 * the upload URL, and either starts UploadThread or wakes a paused one through AutoReset. Pause
 * and Stop only change CurrentState, which the thread reads after each chunk. On success the
 * thread marks the record Finish and deletes the zip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Threading;
using System.Windows;
using System.Net;
using System.Security.Cryptography;
using PluginsManager.Properties;
namespace PluginsManager
{
    public class UploadInfo : TransInfoBase
    {
        /// <summary>
        /// Bytes per chunk. A 120000-byte package goes out in posts of 51200, 51200 and 17600 bytes
        /// if the server accepts each chunk in full.
        /// </summary>
        private static uint _blockSize = 51200;
        private bool m_isBeginUpload;
        private UploadData m_uploadData;
        private bool m_isUpdate;
        public UploadInfo(Plugin plugin,UploadData data)
            : base()
        {
            m_isBeginUpload = false;
            m_uploadData = data;
            m_plugin = plugin.Clone();

        }
        /// <summary>
        /// 获取一个值，该值指示是否已经开始上传
        /// </summary>
        public bool IsBeginUpload
        {
            get
            {
                return m_isBeginUpload;
            }
            set
            {
                m_isBeginUpload = value;
            }
        }
        /// <summary>
        /// 如果key是目录，压缩为包
        /// </summary>
        public void InitializeUpload()
        {
            try
            {
                // The package path is the configured package folder plus the ID-based file name.
                // It is set before either zip method runs because both write to it.
                FileFullName = _Toolkit.CombinePath(_Config.Setting.PackageForder, FileName);
                // With no package file chosen, the zip is built from the plugin folder; otherwise
                // the chosen package is copied and patched.
                if (m_uploadData.FileName == null || m_uploadData.FileName.Length ==0)
                {
                    CreateZipByPlugin();
                }
                else
                {
                    CreateZipByPackage(UploadData.FileName);
                }
              
                FileInfo info = new FileInfo(FileFullName);
                // TotalSize comes from the zip on disk. If the zip was not created, this throws,
                // the catch logs it, and IsBeginUpload stays false.
                TotalSize = (uint)info.Length;
                // The server's saved position becomes the starting offset, so an interrupted
                // upload resumes; it is 0 with no logged-in user or a failed query.
                CurrentSize = CheckServerFile();
                CurrentState = State.Stop;
                IsBeginUpload = true;
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }
        /// <summary>
        /// 上传数据
        /// </summary>
        public UploadData UploadData
        {
            get
            {
                return m_uploadData;
            }
        }
        /// <summary>
        /// 获取一个值，指定该次上传是更新操作
        /// </summary>
        public bool IsUpdate
        {
            get
            {
                return m_isUpdate;
            }
            set
            {
                m_isUpdate = value;
            }
        }
        /// <summary>
        /// 获取文件名称
        /// </summary>
        string FileName
        {
            get
            {

                // Zip and upload file name both come from the plugin ID, so ID 42 gives 42.zip.
                return m_plugin.PluginInfo.ID + ".zip";
            }
        }

        /// <summary>
        /// 将插件目录压缩为包
        /// </summary>
        private void CreateZipByPlugin()
        {
            try
            {
                FileInfo info;
                string destFile;
                //拷贝网站那边需要但是基本信息里不存在的文件，如.config等
                if (m_plugin.ConfigFilePath != null && m_plugin.ConfigFilePath.Length>0)
                {
                    info = new FileInfo(m_plugin.ConfigFilePath);
                    // The config file is copied into the plugin folder as the plugin name plus
                    // .config, replacing an older copy, so it ends up in the zip. LocalPath is
                    // joined by plain concatenation, so it has to end with a separator.
                    destFile = m_plugin.LocalPath + m_plugin.PluginInfo.Name + ".config";
                    if (File.Exists(destFile))
                    {
                        File.Delete(destFile);
                    }
                    info.CopyTo(destFile);
                }

                //添加皮肤图标
                if (UploadData.LogoPath != null && UploadData.LogoPath.Length > 0 && File.Exists(UploadData.LogoPath))
                {

                    info = new FileInfo(UploadData.LogoPath);
                    string ext = Path.GetExtension(UploadData.LogoPath);
                    // A .tmp image is stored under a .png name in the package.
                    if (ext.ToLower() == ".tmp")
                    {
                        ext = ".png";
                    }
                    destFile = m_plugin.LocalPath + "logo" + ext;

                    //如果图标已经在默认路线下了，就先不进行替换了，免得替换相同文件的时候提示正在更进程占用等。
                    try
                    {             
                        // Separators are unified and case is ignored, so a chosen logo that
                        // already is the destination file is neither deleted nor copied over
                        // itself.
                        string originalPath = UploadData.LogoPath.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar).ToLower();
                        string destLogoPath = destFile.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar).ToLower();
                        if (destLogoPath != originalPath)
                        {
                            // Every existing logo of the listed types is deleted first, so the
                            // folder keeps only the new one. Errors here are swallowed and
                            // packaging goes on.
                            string[] files = _Toolkit.GetFiles(m_plugin.LocalPath, "logo.jpeg|logo.gif|logo.jpg|logo.png|logo.bmp", System.IO.SearchOption.TopDirectoryOnly);
                            foreach (string file in files)
                            {
                                File.Delete(file);
                            }
                            info.CopyTo(destFile);
                        }
                    }
                    catch
                    {
                    }
                 
                }

                //添加预览图片
                string previewFolder = m_plugin.LocalPath + "Preview\\";
                // The chosen pictures are read before the folder is cleared, as they may lie in it.
                List<byte[]> previewBytes = new List<byte[]>();
                foreach (string path in UploadData.PreviewPicturePaths)
                {
                    previewBytes.Add(File.ReadAllBytes(path));
                }
                // Files in Preview are deleted, subfolders are kept, and the chosen pictures are
                // then written back under numbered names.
                if (!Directory.Exists(previewFolder))
                {
                    Directory.CreateDirectory(previewFolder);
                }
                else
                {
                    string[] files = Directory.GetFiles(previewFolder);
                    foreach (string file in files)
                    {
                        File.Delete(file);
                    }
                }
                int index = 1;
                string ext2;
                foreach (string path in UploadData.PreviewPicturePaths)
                {
                    info = new FileInfo(path);
                    ext2 = Path.GetExtension(path);
                    if (ext2.ToLower() == ".tmp")
                    {
                        ext2 = ".png";
                    }
                    // Pictures are named by their position: a.jpg, b.tmp and c.png become 1.jpg,
                    // 2.png and 3.png.
                    destFile = previewFolder + index.ToString() + ext2;
                    if (File.Exists(destFile))
                    {
                        File.Delete(destFile);
                    }
                    // index - 1 picks the bytes read for the same picture, since both loops walk
                    // PreviewPicturePaths in the same order.
                    File.WriteAllBytes(destFile, previewBytes[index - 1]);
                    index++;
                }

                //生成包

                DirectoryInfo dInfo = new DirectoryInfo(m_plugin.LocalPath);//生成的包的第一级是插件名称的目录，便于解压和释放
                _Toolkit.Zip.ZipDir(Plugin.LocalPath, FileFullName, dInfo.Name);
              
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }
        /// <summary>
        /// 将上传的包自动替换成网站支持的包
        /// </summary>
        private void CreateZipByPackage(string zipFile)
        {
            try
            {
                string[] firstLayers = _Toolkit.Zip.GetZipFirstLayer(zipFile);
                // A package is patched only if it has exactly one non-empty top-level entry, whose
                // name becomes the plugin name. Any other layout leaves FileFullName uncreated, so
                // the FileInfo step in InitializeUpload throws and is logged.
                if (firstLayers.Length == 1 && firstLayers[0].Length>0)
                {
                    m_plugin.PluginInfo.Name = firstLayers[0];
                    // The chosen package is copied to the package path, and every later change is
                    // made to the copy.
                    File.Copy(zipFile, FileFullName);
                    zipFile = FileFullName;
                    if (UploadData.LogoPath != null && UploadData.LogoPath.Length > 0 && File.Exists(UploadData.LogoPath))
                    {
                        string ext = Path.GetExtension(UploadData.LogoPath);
                        if (ext.ToLower() == ".tmp")
                        {
                            ext = ".png";
                        }
                        string newInnerPath = "logo" + ext;
                        // The logo goes into the top-level folder as logo plus its extension.
                        _Toolkit.Zip.AddFile(zipFile, UploadData.LogoPath, newInnerPath, firstLayers[0]);
                    }

                    string previewFolderRootPath = firstLayers[0] + "\\Preview";
                    // The package's Preview folder is replaced only when new pictures were chosen;
                    // otherwise it stays as it was.
                    if (UploadData.PreviewPicturePaths != null && UploadData.PreviewPicturePaths.Count > 0)
                    {
                        _Toolkit.Zip.RemoveFolder(zipFile, previewFolderRootPath);
                        int index = 1;
                        string ext;
                        foreach (string path in UploadData.PreviewPicturePaths)
                        {
                            FileInfo info = new FileInfo(path);
                            ext = Path.GetExtension(path);
                            if (ext.ToLower() == ".tmp")
                            {
                                ext = ".png";
                            }
                            // Numbering matches CreateZipByPlugin: the first picture is 1, the
                            // second 2, and a .tmp picture is stored as .png.
                            string newFileName = index.ToString()+ext;
                            _Toolkit.Zip.AddFile(zipFile, path,newFileName,previewFolderRootPath);
                            index++;
                        }

                    }
                  

                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
                
            }

        }
        /// <summary>
        /// 获取文件上传的位置
        /// </summary>
        /// <returns></returns>
        private uint CheckServerFile()
        {
            uint position = 0;
            try
            {
                // The server is asked only when a user with a non-empty ID is set. Any error
                // yields 0, so the upload then starts at the beginning.
                if (_Config.User != null && _Config.User.ID !=string.Empty)
                {
                    position = _WebAPIs.GetUserUploadPosition(m_plugin.PluginInfo.ID, _Config.User.ID, FileName);
                }              
                
            }
            catch (Exception)
            {
            }
            return position;

        }
        /// <summary>
        /// 开始传输数据
        /// </summary>
        public override void Start()
        {
            try
            {
                // A missing zip is built on demand. If it still does not exist afterwards, Start
                // returns without changing the state.
                if (FileFullName == null || FileFullName.Length == 0 || !File.Exists(FileFullName))
                {
                    InitializeUpload();
                    if (!File.Exists(FileFullName))
                    {
                        return;
                    }
                }
                // Without a user the login window is shown; the next check goes on only if a user
                // exists afterwards.
                if (_Config.User == null )
                {
                    ManagerApp.WindowMain.ShowLogin();
                }
                if (_Config.User != null)
                {
                    // The URL is fetched on every start, including a resume, with IsUpdate passed
                    // along.
                    URL = _WebAPIs.GetUploadUrl(m_plugin.PluginInfo.ID,_Config.User.ID, IsUpdate);
                    // Ready, Stop and Faild start a new thread, which asks the server for the
                    // position again. Pause only sets Run and signals AutoReset so the waiting
                    // thread continues. Run and Finish are left unchanged.
                    if (CurrentState == State.Ready || CurrentState == State.Stop || CurrentState == State.Faild)
                    {
                        CurrentState = State.Run;
                        Thread thread = new Thread(UploadThread);
                        thread.Start();
                    }
                    else if (CurrentState == State.Pause)
                    {
                        CurrentState = State.Run;
                        AutoReset.Set();
                    }
                } 
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 暂停
        /// </summary>
        public override void Pause()
        {
            if (CurrentState == State.Run)
            {
                // Only a running upload can pause; the thread sees the new state after its current
                // chunk and then waits on AutoReset.
                CurrentState = State.Pause;
            }
        }
        /// <summary>
        /// 中止
        /// </summary>
        public override void Stop()
        {
            CurrentState = State.Stop;
            // Setting AutoReset releases a paused thread. Per the loop below, it sends one more
            // chunk and then sees Stop and leaves.
            AutoReset.Set();
        }

        /// <summary>
        /// 上传线程
        /// </summary>
        void UploadThread()
        {
            FileStream fs = null;
            try
            {
                // The start offset comes from the server again here, so a restarted thread resumes
                // where the server stopped rather than from the old CurrentSize.
                CurrentSize = CheckServerFile();
                fs = new FileStream(FileFullName, FileMode.Open, FileAccess.Read);
                fs.Seek(CurrentSize, SeekOrigin.Begin);
                BinaryReader br = new BinaryReader(fs);
                bool accepted = false;
                while (CurrentSize < TotalSize)
                {
                    // Each chunk is a separate POST with its own boundary, built from the current
                    // tick count in hex.
                    string boundary = "--------------------" + DateTime.Now.Ticks.ToString("x");
                    // These bytes, CRLF, two dashes, the boundary and CRLF, are written after the
                    // chunk data.
                    byte[] beginBoundary = Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");
                    StringBuilder sb = new StringBuilder();
                    sb.Append("--");
                    sb.Append(boundary);
                    sb.Append("\r\n");
                    sb.Append("Content-Disposition: form-data; name=\"");
                    string name = "file";	//字段名
                    string file = FileName;	//文件名
                    sb.Append(name);
                    sb.Append("\";filename=\"");
                    sb.Append(file);
                    sb.Append("\"");
                    sb.Append("\r\n");
                    sb.Append("Content-Type: ");
                    string type = "application/octet-stream";//文件的mime类型

                    sb.Append(type);
                    sb.Append("\r\n");
                    sb.Append("\r\n");
                    string head = sb.ToString();
                    byte[] formDataBytes = Encoding.UTF8.GetBytes(head);

                    HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(new Uri(URL));
                    request.Method = "POST";
                    request.Headers.Add(HttpRequestHeader.Cookie, _Config.User.Cookie);
                    // Because write buffering is off, ContentLength must be set before
                    // GetRequestStream and must equal the bytes written.
                    request.AllowWriteStreamBuffering = false;
                    request.Timeout = 300000;   //超时时间    
                    // Total and Position carry the full size and this chunk's offset in the file.
                    request.Headers.Add("Total", TotalSize.ToString());
                    request.Headers.Add("Position", CurrentSize.ToString());
                    request.ContentType = "multipart/form-data; boundary=" + boundary;
                    try
                    {
                        
                        byte[] buffer = new byte[_blockSize];
                        // Reads up to 51200 bytes from the current stream position; after two full
                        // chunks of a 120000-byte file this returns 17600.
                        uint byteCount = (uint)br.Read(buffer, 0, (int)_blockSize);
                        // The length is part header plus chunk plus trailing boundary bytes, so it
                        // covers all three writes below.
                        request.ContentLength = byteCount + formDataBytes.Length + beginBoundary.Length;
                        Stream postStream = request.GetRequestStream();
                        postStream.Write(formDataBytes, 0, formDataBytes.Length);
                        postStream.Write(buffer, 0, (int)byteCount);
                        postStream.Write(beginBoundary, 0, beginBoundary.Length);
                        postStream.Close();
                        WebResponse ws = request.GetResponse();
                        Stream resultStream = ws.GetResponseStream();
                        StreamReader reader = new StreamReader(resultStream);
                        string reply = reader.ReadLine();

                        resultStream.Close();
                        reader.Close();
                        // The server answers "complete" or "position:<n>". The next chunk starts
                        // from the position the server returns, not from the bytes sent, and the
                        // file stream is moved to match it.
                        if (reply == "complete")
                        {
                            accepted = true;
                            CurrentSize = TotalSize;
                        }
                        else if (reply.Contains("position"))
                        {
                            // The number after the first colon is parsed, so position:102400 moves
                            // both CurrentSize and the stream to 102400. A reply that does not
                            // parse throws into the catch below and counts as rejected.
                            uint position = uint.Parse(reply.Split(':')[1]);
                            CurrentSize = position;
                            fs.Seek(CurrentSize, SeekOrigin.Begin);
                            accepted = true;
                        }
                        else
                        {
                            accepted = false;
                        }
                    }
                    catch
                    {
                        accepted = false;
                    }
                    // A rejected or failed chunk ends the loop with the state still Run, so the
                    // state becomes Faild below.
                    if (!accepted)
                    {
                        break;
                    }
                    // The state is read only between chunks; a paused thread blocks until Start or
                    // Stop sets AutoReset.
                    if (CurrentState == State.Pause)
                    {
                        AutoReset.WaitOne();
                    }
                    else if (CurrentState == State.Stop)
                    {
                        break;
                    }

                }
                // Finish is reached only when the loop ends with the state still Run and the last
                // reply accepted; after Stop the state stays Stop.
                if (CurrentState == State.Run && accepted!=false)
                {
                    CurrentState = State.Finish;
                    // The main list is refreshed only while it shows the release plugins.
                    if (ManagerApp.ListManager.CurrentList == ManagerApp.ListManager.ReleasePlugins)
                    {
                        ManagerApp.WindowMain.RefreshListBox(true);
                    }
                    ManagerApp.WindowMain.SetStatusBarText(string.Format(Resources.String_CompleteUpload, this.Plugin.PluginInfo.Caption), true);

                    fs.Close();
                    fs = null;//为了线程结束也能执行关闭流，所以此处代码块多了个这个。  
                    // The local zip is removed after success, and a later Start rebuilds it
                    // because the file is missing.
                    File.Delete(FileFullName);//删除原始路径下的文件。
                }
                else if (CurrentState == State.Run && !accepted)
                {
                    CurrentState = State.Faild;
                }

            }
            catch (Exception)
            {
                CurrentState = State.Faild;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs = null;
                }
                // AutoResetClosed is set however the thread exits: success, failure or stop.
                AutoResetClosed.Set();
            }

        }
    }
}
