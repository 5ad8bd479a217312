/*
 * Downloads one plugin's zip package into the local package folder on a worker thread, resuming
 * after any partial file already on disk. InitializeDownload sets the URL, target path and size
 * and leaves the state at Stop. Start then launches DownloadThread, which asks the server for data
 * from the local length onward and appends it block by block. Pause, Stop and Start reach the
 * worker only through CurrentState and the AutoReset event, which the worker checks after each
 * written block. AutoResetClosed tells Restart that the worker has ended.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using PluginsManager.Properties;
using System.Globalization;

namespace PluginsManager
{
    public class DownloadInfo : TransInfoBase
    {
        public DownloadInfo(Plugin plugin)
        {
            m_plugin = plugin;
        }
        /// <summary>
        /// 初始化下载插件信息
        /// </summary>
        /// <param name="deleteOldFile">是否删除本地的文件</param>
        public void InitializeDownload(bool deleteOldFile)
        {
            // TotalSize starts from the catalog size and can be replaced by the server's file-size
            // header once the worker runs.
            TotalSize = m_plugin.PluginInfo.Size;
            // Position 0 here; DownloadThread rebuilds the URL with the real resume offset before
            // it sends a request.
            URL = _WebAPIs.GetDownloadUrl(m_plugin.PluginInfo.ID, 0);
            FileFullName = _Toolkit.GetFullPath(_Config.Setting.PackageForder + this.Plugin.PluginInfo.ID + ".zip");
            if (File.Exists(FileFullName))
            {
                // With deleteOldFile false an existing partial file is kept, so the next Start
                // resumes after its bytes.
                if (deleteOldFile)
                {
                    File.Delete(FileFullName);
                }
            }
            // Creates an empty file if none exists, and sets CurrentSize to the number of bytes
            // already on disk.
            CheckLocalFile();
            CurrentState = State.Stop;
        }
     
        #region 插件传输实现
        /// <summary>
        /// 开始下载
        /// </summary>
        public override void Start()
        {
            try
            {
                // Only Stop and Faild launch a new worker; Run and Finish fall through untouched,
                // so a second Start while running starts no second thread.
                if (CurrentState == State.Stop || CurrentState==State.Faild)
                {
                    CurrentState = State.Run;
                    // Cleared before the thread starts, so Restart's wait blocks until this
                    // worker's finally block sets it again.
                    AutoResetClosed.Reset();
                    Thread m_DownloadThread = new Thread(new ThreadStart(DownloadThread));
                    // The worker runs under the en-US culture, which then governs
                    // culture-sensitive calls such as uint.Parse on the header.
                    m_DownloadThread.CurrentCulture = CultureInfo.GetCultureInfo("en-US");
                    m_DownloadThread.Start();
                }
                else if (CurrentState == State.Pause)
                {
                    // A paused worker is blocked in AutoReset.WaitOne; the state is set to Run
                    // before the signal so that it goes on writing instead of stopping.
                    CurrentState = State.Run;
                    AutoReset.Set();
                }
                
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 重新开始下载文件
        /// </summary>
        public void Restart()
        {
            try
            {
                // Captured before Stop overwrites the state, because only a live worker will set
                // AutoResetClosed; otherwise the wait is skipped.
                bool running = CurrentState == State.Run || CurrentState == State.Pause;
                Stop();
                if (running)
                {
                    // Waits at most five seconds; if the worker has not ended by then, the restart
                    // goes ahead anyway.
                    AutoResetClosed.WaitOne(5000, false);
                }
                InitializeDownload(true);
                //清除本地文件
                File.Delete(FileFullName);
                // InitializeDownload(true) recreated an empty file through CheckLocalFile and the
                // delete above removes it again; DownloadThread's own CheckLocalFile then
                // recreates it and reports offset 0.
                Start();
            }
            catch { }
        }
        /// <summary>
        /// 暂停下载
        /// </summary>
        public override void Pause()
        {
            // A pause only takes hold from Run, and the worker notices it after it has written its
            // current block.
            if (CurrentState == State.Run)
            {
                CurrentState = State.Pause;
            }
        }
        /// <summary>
        /// 停止
        /// </summary>
        public override void Stop()
        {
            CurrentState = State.Stop;
            // Wakes a worker that is blocked on a pause, so it can see Stop and leave the loop.
            AutoReset.Set();
        }

        /// <summary>
        /// 工作在一个单独的线程里面进行读取文件保存到本地，
        /// </summary>
        private void DownloadThread()
        {
            // Serializes workers on this instance, so a thread launched by Restart waits until the
            // previous one has closed its streams.
            lock (this)
            {
                // Stream.Null placeholders let the finally block call Close even when a step
                // throws before the real streams are open.
                Stream receiveStream = Stream.Null;
                Stream localStream = Stream.Null;
                WebResponse response = null;
                try
                {
                    
                    //最后的数据索引
                    uint localPos = CheckLocalFile();
                    //根据获取的这个断点位置创建Web请求
                    URL = _WebAPIs.GetDownloadUrl(this.Plugin.PluginInfo.ID, localPos);
                    HttpWebRequest webReq = (HttpWebRequest)WebRequest.Create(URL);
                    webReq.Headers.Add(HttpRequestHeader.Cookie, _Config.User.Cookie);
                    //获取返回
                    response = webReq.GetResponse();
                    string strResult = response.Headers["file-size"];
                    // A missing or empty header keeps the existing TotalSize.
                    if (strResult != null && strResult.Length > 0)
                    {
                        TotalSize = uint.Parse(strResult);
                        this.Plugin.PluginInfo.Size = TotalSize;
                    }
                    //创建输入流对象
                    receiveStream = response.GetResponseStream();
                    //打开本地文件流对象
                    localStream = File.Open(FileFullName, FileMode.Open);
                    //将指针移动到本地记录处
                    localStream.Seek(localPos, SeekOrigin.Current);
                    // 定义一个字节数据，用来向缓冲区暂存读取的数据
                    byte[] nbytes = new byte[g_blockSize];
                    // The file was just opened at position 0, so the Seek above places writes
                    // right after the existing bytes; a 1024000-byte partial file resumes at
                    // offset 1024000, which matches pos in the URL.
                    uint nReadSize = 0;
                    // Each Read returns up to 512000 bytes, and 0 only at end of stream, which
                    // ends the loop.
                    nReadSize = (uint)receiveStream.Read(nbytes, 0, g_blockSize);
                    while (nReadSize > 0)
                    {
                        //写到本地, 并且刷新本地记录、目前大小、进度条
                        localStream.Write(nbytes, 0, (int)nReadSize);
                        // CurrentSize continues from the on-disk length that CheckLocalFile set,
                        // so it counts the whole file and not just this session.
                        CurrentSize += nReadSize;
                        //检查下载状态
                        if (CurrentState == State.Pause)
                        {
                            // Blocks until Start or Stop signals; the loop then reads and writes
                            // the next block before it checks the state again.
                            AutoReset.WaitOne();
                        }
                        else if (CurrentState == State.Stop)
                        {
                            break;
                        }
                        nReadSize = (uint)receiveStream.Read(nbytes, 0, g_blockSize);
                    }
                    // Only a run that reached end of stream still holds Run here; a Stop break
                    // skips the completion step.
                    if (CurrentState == State.Run)
                    {
                        CurrentState = State.Finish;
                        ManagerApp.WindowMain.SetStatusBarText(string.Format(Resources.String_CompleteDownload, Plugin.PluginInfo.Caption), true);
                    }
                    webReq.Abort();
                }
                catch
                {
                    // Any exception marks the download Faild. Start accepts that state and
                    // retries, resuming from the bytes already written.
                    CurrentState = State.Faild;
                }
                finally
                {
                    if (localStream != null)
                    {
                        localStream.Close();
                    }
                    if (response != null)
                    {
                        response.Close();
                    }
                    if (receiveStream != null)
                    {
                        receiveStream.Dispose();
                    }
                    // Signalled on every exit path, so Restart's wait ends as soon as the worker
                    // is gone.
                    AutoResetClosed.Set();
                }
            }
        }

        /// <summary>
        /// Returns the length of the existing package file as the resume offset, or 0 after it
        /// creates an empty file and, if needed, the package folder. It also sets CurrentSize to
        /// that value, and it returns 0 when any step throws.
        /// </summary>
        private uint CheckLocalFile()
        {
            Stream fileStream = Stream.Null;
            uint nSize = 0;
            try
            {
                if (File.Exists(FileFullName))
                {
                    fileStream = File.Open(FileFullName, FileMode.Open);
                    nSize = Convert.ToUInt32(fileStream.Length);
                }
                else
                {
                    //查看目录是否存在，不存在，则创建
                    if (!Directory.Exists(_Config.Setting.PackageForder))
                    {
                        Directory.CreateDirectory(_Config.Setting.PackageForder);
                    }
                    fileStream = new FileStream(FileFullName, FileMode.CreateNew);
                    nSize = 0;
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }
            CurrentSize = nSize;
            return nSize;
        }
        #endregion

        /// <summary>
        /// Size of the read buffer, so each write to disk holds at most 512000 bytes.
        /// </summary>
        private const int g_blockSize = 512000; //每一次从服务器请求512000字节数据
        
    }
}
