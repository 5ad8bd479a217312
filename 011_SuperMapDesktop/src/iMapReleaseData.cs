/*
 * Prepares a workspace's map or scene data for publishing, packs it into a zip and uploads that
 * zip in chunks, acting as an IFunction so a host can run it through Execute. A caller first
 * initializes it from a workspace, which stages data in a per-run folder under the cache root, or
 * from an already prepared local zip, then fills UploadInfo and calls Execute, which runs
 * MapRelease and then ClearCache. MapRelease chains preload, config writing, picture copying,
 * zipping and upload. Each phase reports progress through GetTotalPercent, which folds the phase
 * index into one overall percent. A MapReleaseProgressChanged listener can stop the run by setting
 * Cancel on the event arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using Ionic.Zip;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 地图统布主要功能:准备数据，清理缓存，上传数据到统布
    /// </summary>
    internal class iMapReleaseData : IFunction
    {
        /// <summary>
        /// 地图发布（统布）本地缓存路径
        /// </summary>
        public static readonly string CacheRootPath = "./CloudyCache/iMapReleaseCache";
        /// <summary>
        /// 地图发布（统布）本地缓存路径（绝对路径）
        /// </summary>
        public static string CacheRootPathFull
        {
            get
            {
                return CommonToolkit.PathWrap.GetFullPathName(iMapReleaseData.CacheRootPath);
            }
        }

        /// <summary>
        /// Name of the config file SaveConfig writes into the data directory; LoadConfig accepts
        /// any *.mcf entry rather than this exact name.
        /// </summary>
        private const string ConfigFile = "AtlasInfo.mcf";
        /// <summary>
        /// Upload chunk size in bytes (51200 = 50 × 1024); each POST carries at most this much file
        /// data.
        /// </summary>
        private const uint BufferSize = 51200u;

        /// <summary>
        /// Set only by InitializeByWorkspace; it stays null in local-zip mode.
        /// </summary>
        private SuperMap.Data.Workspace m_sourceWorkspace;
        private iMapUploadInfo m_uploadInfo;
        private iMapPreload m_preload;
        /// <summary>
        /// True only when the last PreLoad call finished without an exception; MapRelease skips the
        /// config, pictures and zipping otherwise.
        /// </summary>
        private bool m_isPreloaded;

        /// <summary>
        /// Staging folder for this run: the cache root plus caption and a time hash, or the cache
        /// root itself when no workspace was given. ZipData refuses to zip the latter, and
        /// ClearCache deletes whatever folder this holds.
        /// </summary>
        private string m_targetDirectory;
        
        /// <summary>
        /// When true, MapRelease stops after zipping and reports the zip path instead of uploading.
        /// </summary>
        private bool m_onlyZip;
        /// <summary>
        /// Passed to m_preload.PreLoad; true by default.
        /// </summary>
        private bool m_extractData;

        /// <summary>
        /// Selects the MapRelease branch that uploads LocalZipFilePath directly, skipping the
        /// preload and zip phases.
        /// </summary>
        private bool m_useLocalData;
        private string m_localZipFilePath;

        //打包相关
        private long m_totalSize;
        /// <summary>
        /// Together with m_totalSize, which holds the folder size, this counts the bytes of entries
        /// already finished; zipFile_SaveProgress divides the two to get the zip percent.
        /// </summary>
        private long m_zippedSize;
        /// <summary>
        /// Entry count after AddDirectory, shown with m_zippedEntry in the zip progress message.
        /// </summary>
        private Int32 m_totalEntry;
        private Int32 m_zippedEntry;
        /// <summary>
        /// Phase index (0 preload, 1 zip, 2 upload) and phase count used by GetTotalPercent;
        /// MapRelease sets both before each phase.
        /// </summary>
        private Int32 m_currentStepIndex;
        private Int32 m_totalStepCount;
        /// <summary>
        /// Set when a listener cancels during Save; ZipFolder then returns an empty path.
        /// </summary>
        private bool m_isCancel;


        public bool OnlyZip
        {
            get { return m_onlyZip; }
            set { m_onlyZip = value; }
        }
        public bool ExtractData
        {
            get { return m_extractData; }
            set { m_extractData = value; }
        }
        /// <summary>
        /// 数据是否取本地已经准备好的数据
        /// </summary>
        public bool UseLocalData
        {
            get { return m_useLocalData; }
            set { m_useLocalData = value; }
        }
        /// <summary>
        /// 数据地址
        /// </summary>
        public string LocalZipFilePath
        {
            get { return m_localZipFilePath; }
            set { m_localZipFilePath = value; }
        }
        /// <summary>
        /// 是否已经准备好
        /// </summary>
        public bool IsReady
        {
            get
            {
                // Both the preload settings and the upload info must report ready.
                return this.m_preload.IsReady && this.m_uploadInfo.IsReady;
            }
        }
        /// <summary>
        /// 获取数据准备对象
        /// </summary>
        public iMapPreload Preload
        {
            get { return m_preload; }
        }
        /// <summary>
        /// 获取数据上传信息
        /// </summary>
        public iMapUploadInfo UploadInfo
        {
            get { return this.m_uploadInfo; }
        }
        public Workspace SourceWorkspace
        {
            get { return this.m_sourceWorkspace; }
        }

        /// <summary>
        /// Starts with no workspace, ExtractData on, and OnlyZip and UseLocalData off.
        /// </summary>
        public iMapReleaseData()
        {
            this.m_sourceWorkspace = null;
            this.m_preload = new iMapPreload();
            this.m_uploadInfo = new iMapUploadInfo();

            this.m_onlyZip = false;
            this.m_extractData = true;
            this.m_useLocalData = false;
            this.m_localZipFilePath = string.Empty;

        }

        /// <summary>
        /// Switches to workspace mode and picks a fresh staging folder, which also becomes
        /// m_preload.DataDirectory. Returns false only if something throws; the exception trace
        /// goes to the output window.
        /// </summary>
        public bool InitializeByWorkspace(Workspace sourceData)
        {
            bool result = false;
            try
            {
                this.m_useLocalData = false;
                this.m_sourceWorkspace = sourceData;
                this.m_preload.InitializeByWorkspace(sourceData);

                this.m_targetDirectory = iMapReleaseData.CacheRootPathFull;
                // Without a workspace the staging folder stays the cache root, which ZipData later
                // refuses to zip.
                if (sourceData != null)
                {
                    // The folder name is the caption plus the hash of the current time, e.g.
                    // caption City with hash 52341 gives cacheRoot/City52341, so repeated releases
                    // of one workspace get separate folders.
                    this.m_targetDirectory = Path.GetFullPath(iMapReleaseData.CacheRootPathFull + Path.DirectorySeparatorChar + sourceData.Caption + DateTime.Now.GetHashCode());
                }
                m_preload.DataDirectory = this.m_targetDirectory;

                // This resets OnlyZip, so a caller must set OnlyZip after initializing.
                this.m_onlyZip = false;
                result = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
            }
            return result;
        }

        /// <summary>
        /// 通过本地已经准备好的数据进行初始化
        /// </summary>
        /// <returns></returns>
        public bool InitializeByLocalData(string localData)
        {
            bool result = false;
            try
            {
                // A missing file leaves every setting untouched and returns false.
                if (System.IO.File.Exists(localData))
                {
                    // Local mode is switched on once the file exists, before its contents are
                    // checked.
                    this.m_useLocalData = true;
                    // LoadConfig returns the config text, not a path; an empty result means the
                    // zip lacks the expected layout.
                    string aFile = this.LoadConfig(localData);
                    if (!string.IsNullOrEmpty(aFile))
                    {
                        // The same text feeds both the preload settings and the upload info, while
                        // the images are read from the zip itself.
                        bool isPreloadLoaded = this.Preload.InitializeFormConfig(aFile);
                        this.UploadInfo.LoadConfigXml(aFile);
                        bool areImagesLoaded = this.UploadInfo.LoadImagesFromZip(localData);

                        result = isPreloadLoaded && isPreloadLoaded && areImagesLoaded;
                        if (result)
                        {
                            // Only a fully successful load records the zip path that MapRelease
                            // later uploads.
                            this.m_localZipFilePath = localData;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
            }
            return result;
        }

        /// <summary>
        /// 保存统布的参数文件
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public bool SaveConfig(string filePath)
        {
            bool result = false;
            try
            {
                // An empty path writes nothing and returns false.
                if (!string.IsNullOrEmpty(filePath))
                {
                    XmlDocument xdoc = new XmlDocument();
                    XmlDeclaration declar = xdoc.CreateXmlDeclaration("1.0", "utf-8", "");
                    xdoc.AppendChild(declar);

                    //写入根节点
                    XmlElement xroot = xdoc.CreateElement("root");
                    xroot.SetAttribute("xmlns", "http://www.maps.example/desktop");
                    xdoc.AppendChild(xroot);

                    //名称
                    XmlElement xele = xdoc.CreateElement("Name");
                    xele.InnerText = this.UploadInfo.Caption;
                    xroot.AppendChild(xele);

                    //版本
                    xele = xdoc.CreateElement("Version");
                    xele.InnerText = this.UploadInfo.Version;
                    xroot.AppendChild(xele);

                    //作者
                    xele = xdoc.CreateElement("Author");
                    // The author comes from the signed-in user rather than from UploadInfo.
                    xele.InnerText = UserConfig.User.Name;
                    xroot.AppendChild(xele);

                    //关键词
                    xele = xdoc.CreateElement("Keywords");
                    xele.InnerText = this.UploadInfo.Keywords;
                    xroot.AppendChild(xele);

                    //数据类型
                    xele = xdoc.CreateElement("Group");
                    // Group here and FileSize below are written as empty elements.
                    xroot.AppendChild(xele);

                    //更新日期
                    xele = xdoc.CreateElement("Date");
                    // Long date in the current culture's format at save time.
                    xele.InnerText = DateTime.Now.ToLongDateString();
                    xroot.AppendChild(xele);

                    //大小
                    xele = xdoc.CreateElement("FileSize");
                    xroot.AppendChild(xele);

                    //价格
                    xele = xdoc.CreateElement("Price");
                    xele.InnerText = "0";
                    xroot.AppendChild(xele);

                    //简介
                    xele = xdoc.CreateElement("Introduce");
                    xele.InnerText = this.UploadInfo.Description;
                    xroot.AppendChild(xele);

                    //详情
                    xele = xdoc.CreateElement("Detail");
                    xele.InnerText = this.UploadInfo.Detail;
                    xroot.AppendChild(xele);


                    //地图，保证兼容性，添加服务器的不存在的标签
                    //Maps
                    XmlElement xMaps = xdoc.CreateElement("Maps");
                    xroot.AppendChild(xMaps);
                    // Maps and Scenes each hold at most one child, taken from Preload.Item; an
                    // empty name leaves the container element empty.
                    if (!string.IsNullOrEmpty(this.Preload.Item.Map))
                    {
                        XmlElement xMap = xdoc.CreateElement("Map");
                        xMap.InnerText = this.Preload.Item.Map;
                        xMaps.AppendChild(xMap);
                    }

                    //场景
                    XmlElement xScenes = xdoc.CreateElement("Scenes");
                    xroot.AppendChild(xScenes);
                    if (!string.IsNullOrEmpty(this.Preload.Item.Scene))
                    {
                        XmlElement xScene = xdoc.CreateElement("Scene");
                        xScene.InnerText = this.Preload.Item.Scene;
                        xScenes.AppendChild(xScene);
                    }

                    //路网
                    XmlElement xRoute = xdoc.CreateElement("Route");
                    // Only the route file's base name is stored, e.g. C:/data/roads.udb gives
                    // roads.
                    xRoute.InnerText = Path.GetFileNameWithoutExtension(this.Preload.Item.RouteFilePath);
                    xroot.AppendChild(xRoute);

                    //地图打开方式
                    XmlElement xOpenMethod = xdoc.CreateElement("OpenMethod");
                    // The open method follows from which of Map and Scene are set; with neither
                    // set, OpenMethod stays an empty element.
                    if (!string.IsNullOrEmpty(this.Preload.Item.Map) && !string.IsNullOrEmpty(this.Preload.Item.Scene))
                    {
                        xOpenMethod.InnerText = "Open_MapAndScene"; //同时打开地图和三维场景
                    }
                    else if (!string.IsNullOrEmpty(this.Preload.Item.Map) && string.IsNullOrEmpty(this.Preload.Item.Scene))
                    {
                        xOpenMethod.InnerText = "Open_Map"; //只打开地图
                    }
                    else if (string.IsNullOrEmpty(this.Preload.Item.Map) && !string.IsNullOrEmpty(this.Preload.Item.Scene))
                    {
                        xOpenMethod.InnerText = "Open_Scene"; //只打开三维场景
                    }
                    xroot.AppendChild(xOpenMethod);

                    //地图对应关系
                    XmlElement xRelateItems = xdoc.CreateElement("RelateItems");
                    xroot.AppendChild(xRelateItems);

                    // A relation entry pairing the two is written only when both a map and a scene
                    // exist.
                    if (!string.IsNullOrEmpty(this.Preload.Item.Map) && !string.IsNullOrEmpty(this.Preload.Item.Scene))
                    {
                        XmlElement xRelateItem = xdoc.CreateElement("RelateItem");
                        xRelateItem.SetAttribute("Map", this.Preload.Item.Map);
                        xRelateItem.SetAttribute("Scene", this.Preload.Item.Scene);
                        xRelateItems.AppendChild(xRelateItem);
                    }

                    //保存文件
                    xdoc.Save(filePath);
                    result = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
            }
            return result;
        }

        /// <summary>
        /// Reads the text of the first .mcf entry inside the top-level folder of a prepared zip.
        /// Returns an empty string when the file is not a zip, the first entry is not a single
        /// top-level folder, no .mcf is found, the entry lacks the Archive attribute, or anything
        /// throws.
        /// </summary>
        public string LoadConfig(string zipPath)
        {
            string result = string.Empty;
            try
            {
                if(ZipFile.IsZipFile(zipPath))
                {
                    using (ZipFile zip = ZipFile.Read(zipPath))
                    {
                        // Layout check: the first entry must be a folder such as Atlas/ with
                        // exactly one slash, which fits ZipFolder storing everything under one
                        // root folder name.
                        string sDir = zip[0].FileName;
                        int pos = sDir.IndexOf('/');
                        if (pos != -1)
                        {
                            if (pos == sDir.LastIndexOf('/') && zip[0].IsDirectory)
                            {
                                // Removing the slash turns Atlas/ into Atlas, the folder searched
                                // for *.mcf; with several matches the first is used.
                                var de = zip.SelectEntries("*.mcf", sDir.Remove(pos));
                                if (de.Count > 0)
                                {
                                    ZipEntry e = de.ElementAt(0);
                                    // An entry whose attributes lack the Archive flag is ignored,
                                    // leaving the result empty.
                                    if ((e.Attributes & FileAttributes.Archive) == FileAttributes.Archive)
                                    {
                                        using (Stream entryStream = e.OpenReader())
                                        {
                                            if (entryStream.CanRead)
                                            {
                                                // Reads as UTF-8 with byte-order-mark detection,
                                                // matching the utf-8 declaration SaveConfig writes.
                                                using (StreamReader sr = new StreamReader(entryStream, Encoding.UTF8, true))
                                                {
                                                    result = sr.ReadToEnd();
                                                    sr.Dispose();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
            }
            return result;
        }

        /// <summary>
        /// 执行统布
        /// </summary>
        public void MapRelease()
        {
            // Reports the start to the user-info tracker. Each path below ends in FunctionSuccess
            // or FunctionFailed, except a cancel at the first progress event, which reports
            // neither.
            Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.MapReleasePivot);

            //step1: 数据准备（ 复制数据）
            //step2： OnlyZip == false UploadFile；
            //       OnlyZip == true,stop
            if (this.UseLocalData)
            {
                // Local mode has a single phase, so upload progress maps one to one onto the
                // total.
                this.m_totalStepCount = 1;
            }
            else
            {
                // The phases are preload and zip, plus upload unless OnlyZip is set. E.g. with 3
                // phases, the upload at index 2 and 60% gives (200+60)/3 = 86 overall.
                this.m_totalStepCount = this.OnlyZip ? 2 : 3;
            }
            this.m_currentStepIndex = 0;
            if (!this.UseLocalData)
            {
                // A 0% event before any work lets listeners cancel the whole release.
                MapReleaseProgressChangedEventArgs args = new MapReleaseProgressChangedEventArgs(0, 0, iMapMesage.PreloadTotalMessage, iMapMesage.PreloadCurrentMessage);
                this.InvokeMapReleaseProgressChangedEvent(args);

                if (!args.Cancel)
                {
                    //数据已经准备好了：清除掉不需要发布的数据
                    PreLoad();
                    //配置文件
                    string sXmlFile = this.m_preload.DataDirectory + "/" + ConfigFile;
                    // Short-circuit: the config file is written only after a successful preload,
                    // and both pictures and zipping depend on this flag.
                    bool isPrepared = this.m_isPreloaded && this.SaveConfig(sXmlFile);
                    if (isPrepared)
                    {
                        // Pictures are copied into the staging folder before zipping so that they
                        // end up inside the archive.
                        this.MovePictures();
                    }

                    //进行数据压缩
                    this.m_currentStepIndex = 1;
                    // ZipData returns empty on failure, on cancel, or when the staging folder is
                    // the cache root; all of these are reported as a failed release below.
                    string zippedFile = isPrepared ? this.ZipData() : string.Empty;
                    if (!string.IsNullOrEmpty(zippedFile))
                    {
                        // An OnlyZip run ends here, with the zip left beside the staging folder,
                        // where ClearCache does not delete it.
                        if (!this.OnlyZip)
                        {
                            this.m_currentStepIndex = 2;
                            if (this.Upload(zippedFile))
                            {
                                this.SendFunctionCompleted();
                                Application.ActiveApplication.Output.Output(iMapMesage.MapReleaseSuccess);
                                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.MapReleasePivot);
                            }
                            else
                            {
                                Application.ActiveApplication.Output.Output(iMapMesage.MapReleaseFailed);
                                Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.MapReleasePivot);
                            }
                        }
                        else
                        {
                            Application.ActiveApplication.Output.Output(string.Format(iMapMesage.ZipCompletedMessage, zippedFile));
                            Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.MapReleasePivot);
                        }
                    }
                    else
                    {
                        Application.ActiveApplication.Output.Output(iMapMesage.MapReleaseFailed);
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.MapReleasePivot);
                    }
                }
            }
            else
            {
                // Local mode uploads the prepared zip as it is, with no preload or zip phase.
                if (this.Upload(this.LocalZipFilePath))
                {
                    this.SendFunctionCompleted();
                    Application.ActiveApplication.Output.Output(iMapMesage.MapReleaseSuccess);
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.MapReleasePivot);
                }
                else
                {
                    Application.ActiveApplication.Output.Output(iMapMesage.MapReleaseFailed);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.MapReleasePivot);
                }
            }
        }

        /// <summary>
        /// Runs the preload with progress forwarding. The handler is attached only for this call
        /// and removed in finally, so repeated releases do not stack handlers. An exception leaves
        /// m_isPreloaded false.
        /// </summary>
        private void PreLoad()
        {
            this.m_isPreloaded = false;
            try
            {
                this.m_preload.MapPreloadProgressChanged += new MapPreloadProgressChangedEventHandler(m_preload_MapPreloadProgressChanged);
                this.m_preload.PreLoad(this.m_extractData);
                this.m_isPreloaded = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
            }
            finally
            {
                this.m_preload.MapPreloadProgressChanged -= new MapPreloadProgressChangedEventHandler(m_preload_MapPreloadProgressChanged);
            }
        }
        /// <summary>
        /// Rescales the preload percent as phase 0 of the total and copies the listener's Cancel
        /// back so that the preload can stop.
        /// </summary>
        private void m_preload_MapPreloadProgressChanged(object sender, MapPreloadProgressChangedEventArgs args)
        {
            try
            {
                MapReleaseProgressChangedEventArgs e = new MapReleaseProgressChangedEventArgs(
                    this.GetTotalPercent(args.Percent), args.Percent, iMapMesage.PreloadTotalMessage, iMapMesage.PreloadCurrentMessage);
                this.InvokeMapReleaseProgressChangedEvent(e);

                args.Cancel = e.Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
            }
        }

        /// <summary>
        /// 压缩数据
        /// </summary>
        internal string ZipData()
        {
            string result = string.Empty;
            try
            {
                // Guards against zipping the whole cache root, which is the target when
                // InitializeByWorkspace got no workspace; the comparison ignores case.
                if (!string.Equals(this.m_targetDirectory, iMapReleaseData.CacheRootPathFull, StringComparison.CurrentCultureIgnoreCase))
                {
                    result = this.ZipFolder(this.m_targetDirectory);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
            }
            return result;
        }

        /// <summary>
        /// Copies the logo and preview images into the staging folder under fixed names,
        /// overwriting earlier copies.
        /// </summary>
        internal void MovePictures()
        {
            //Logo图片
            if (!string.IsNullOrEmpty(this.m_uploadInfo.LogoFilePath) && System.IO.File.Exists(this.m_uploadInfo.LogoFilePath))
            {
                // Keeps the source extension, e.g. D:/img/brand.jpg becomes logo.jpg in the data
                // folder.
                string extension = Path.GetExtension(this.m_uploadInfo.LogoFilePath);
                string filePath = this.m_preload.DataDirectory + "/" + "logo" + extension;
                File.Copy(this.m_uploadInfo.LogoFilePath, filePath, true);
            }
            else
            {
                //默认
                string filePath = this.m_preload.DataDirectory + "/" + "logo.png";
                // Without a usable logo, a built-in image is saved as logo.png, so the package
                // always contains a logo.
                System.Drawing.Image image = NetServicesResources.Image_DefaultMap;
                image.Save(filePath);
            }

            //预览
            string previewDir = this.m_preload.DataDirectory + "/preview";
            // The preview folder is created even when there are no preview images.
            if (!Directory.Exists(previewDir))
            {
                Directory.CreateDirectory(previewDir);
            }
            for (int i = 0; i < this.m_uploadInfo.PreviewFilePaths.Count; i++)
            {
                string filePath = this.m_uploadInfo.PreviewFilePaths[i];
                if (!string.IsNullOrEmpty(filePath) && File.Exists(filePath))
                {
                    string extension = Path.GetExtension(filePath);
                    // Files are named by their 1-based list position, e.g. a second path ending in
                    // x.jpg becomes preview/2.jpg; a missing file is skipped, but its number is
                    // still used up.
                    string targetFilePath = previewDir + "/" + (i + 1).ToString() + extension;
                    File.Copy(filePath, targetFilePath, true);
                }
            }
        }

        #region "数据上传"
        /// <summary>
        /// 上传数据
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private bool Upload(string filePath)
        {
            // Returns true only when the server reported the whole file received; every failure is
            // logged and returns false.
            bool result = false;
            try
            {
                // A missing file returns false without contacting the server.
                if (System.IO.File.Exists(filePath))
                {
                    //获取数据信息
                    string urlUploadInfo = this.GetUploadInfoURL();
                    // The first request registers the upload metadata using the login cookie; a
                    // non-empty reply without id is reported as not logged in.
                    string msg = WebAPI.GetWebContentWithCookie(urlUploadInfo);
                    if (!string.IsNullOrEmpty(msg))
                    {
                        if (msg.ToLower().Contains("id"))
                        {
                            XmlDocument reader = new XmlDocument();
                            // A null resolver stops external DTDs and entities from being fetched
                            // while the reply is parsed.
                            reader.XmlResolver = null;
                            reader.InnerXml = msg;
                            //服务器返回的一个唯一ID
                            string responseID = reader["result"]["id"].InnerText.Trim();
                            string uploadUrl = this.GetUploadURL(responseID);
                            FileStream fs = null;
                            BinaryReader br = null;
                            try
                            {
                                fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                                //从上传位置开始读取数据
                                fs.Seek(0, SeekOrigin.Begin);
                                br = new BinaryReader(fs);
                                FileInfo fileInfo = new FileInfo(filePath);
                                long fileLength = fileInfo.Length;
                                // The boundary is built from the current tick count in hex and
                                // separates the single file part of each request.
                                string boundary = "--------" + DateTime.Now.Ticks.ToString("x");
                                // Header of the one multipart part; it and the closing boundary
                                // wrap every chunk, so each request is a complete form post.
                                string fileFormdataTemplate = ""
                                                            + "--" + boundary + "\r\n"
                                                            + "Content-Disposition:form-data;name=\"file\";filename=\"" + responseID + ".zip\"" + "\r\n"
                                                            + "Content-Type:application/octet-stream" + "\r\n"
                                                            + "\r\n";
                                byte[] formdataBytes = System.Text.Encoding.UTF8.GetBytes(fileFormdataTemplate);
                                string boundaryMessage = "\r\n--" + boundary + "--\r\n";
                                byte[] boundaryMessageByte = System.Text.Encoding.UTF8.GetBytes(boundaryMessage);
                                long position = 0;//记录已上传的数据大小
                                //Max Size
                                byte[] originalData = new byte[BufferSize]; //50 KB
                                DateTime transferDataTime = DateTime.Now;

                                // Each pass sends one chunk starting at position, and the server's
                                // reply decides where the next chunk starts.
                                while (position < fileLength)
                                {
                                    HttpWebRequest webRequest = null;
                                    bool isSuccess = false;

                                    // Percent before this chunk; it is compared with the percent
                                    // after it, so events fire only when the whole-number percent
                                    // changes.
                                    int currentProgress = (int)(((double)position / fileLength) * 100);
                                    try
                                    {
                                        //设置断点续传的开始位置
                                        int originalDataLen = br.Read(originalData, 0, (int)BufferSize);
                                        webRequest = (HttpWebRequest)WebRequest.Create(uploadUrl);
                                        webRequest.Timeout = 30000;
                                        webRequest.Method = "POST";
                                        // With write buffering off, ContentLength must be exact
                                        // before writing: the chunk plus the part header and the
                                        // closing boundary.
                                        webRequest.AllowWriteStreamBuffering = false;

                                        webRequest.ContentType = "multipart/form-data;boundary=" + boundary;
                                        webRequest.ContentLength = originalDataLen + formdataBytes.Length + boundaryMessageByte.Length;
                                        // The Total and Position headers give the server the file
                                        // size and this chunk's offset.
                                        webRequest.Headers.Add("Total", fileLength.ToString());
                                        webRequest.Headers.Add("Position", position.ToString());

                                        // Same login cookie as the metadata request.
                                        webRequest.Headers.Add(HttpRequestHeader.Cookie, UserConfig.User.Cookie);

                                        Stream stream = webRequest.GetRequestStream();
                                        //发送数据
                                        stream.Write(formdataBytes, 0, formdataBytes.Length);
                                        stream.Write(originalData, 0, originalDataLen);
                                        stream.Write(boundaryMessageByte, 0, boundaryMessageByte.Length);
                                        stream.Close();
                                        //获取响应
                                        HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse();
                                        Stream resultStream = response.GetResponseStream();
                                        StreamReader resultReader = new StreamReader(resultStream);
                                        //处理响应
                                        string msgResult = resultReader.ReadLine();
                                        resultStream.Close();
                                        resultReader.Close();
                                        response.Close();

                                        // Only the first reply line is used: complete ends the
                                        // loop; text containing position carries the next offset
                                        // after a colon, e.g. position:102400; anything else stops
                                        // the upload.
                                        if (msgResult == "complete")
                                        {
                                            position = fileLength;
                                            isSuccess = true;
                                        }
                                        else if (msgResult.Contains("position"))
                                        {
                                            // The server's offset replaces local counting, and the
                                            // file is re-seeked there. E.g. for a 120000-byte
                                            // file: 0 → 51200 → 102400, then the final 17600-byte
                                            // chunk is answered with complete.
                                            position = long.Parse(msgResult.Split(':')[1]);
                                            fs.Seek(position, SeekOrigin.Begin);
                                            isSuccess = true;
                                        }
                                        else
                                        {
                                            isSuccess = false;
                                        }
                                    }
                                    catch (WebException ex)
                                    {
                                        isSuccess = false;
                                        Application.ActiveApplication.Output.Output(ex.Message, InfoType.Error);
                                    }
                                    catch (Exception ex)
                                    {
                                        isSuccess = false;
                                        Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
                                    }
                                    finally
                                    {
                                        if (webRequest != null)
                                        {
                                            // Aborting in finally releases the connection whether
                                            // or not the chunk succeeded.
                                            webRequest.Abort();
                                            webRequest = null;
                                        }
                                    }

                                    // Any failed chunk ends the upload; position then stays short
                                    // of fileLength and the result is false.
                                    if (!isSuccess)
                                    {
                                        break;
                                    }

                                    int progress = (int)(((double)position / fileLength) * 100);
                                    FileSize currentSize = new FileSize(position, FileSizeType.Byte);
                                    FileSize totalSize = new FileSize(fileLength, FileSizeType.Byte);
                                    TimeSpan usedTime = DateTime.Now - transferDataTime;
                                    // Average speed in bytes per second since the loop began:
                                    // bytes times 1000 divided by elapsed milliseconds.
                                    FileSize speed = currentSize * 1000d / usedTime.TotalMilliseconds;
                                    if (progress != currentProgress)
                                    {
                                        MapReleaseProgressChangedEventArgs args = new MapReleaseProgressChangedEventArgs(
                                            this.GetTotalPercent(progress), progress, iMapMesage.UploadTotalMessage,
                                            string.Format(iMapMesage.UploadCurrentMessage, currentSize.ToStringClever(), totalSize.ToStringClever(), speed.ToStringClever() + "/s"));
                                        this.InvokeMapReleaseProgressChangedEvent(args);
                                        // A listener's cancel breaks out with position short of
                                        // fileLength, so Upload returns false.
                                        if (args.Cancel)
                                        {
                                            break;
                                        }
                                    }
                                }

                                //数据传输完成
                                if (position == fileLength)
                                {
                                    result = true;
                                }
                            }
                            catch (Exception ex)
                            {
                                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
                            }
                            finally
                            {
                                if (br != null)
                                {
                                    br.Close();
                                }
                                if (fs != null)
                                {
                                    fs.Close();
                                    fs = null;
                                }
                            }
                        }
                        else
                        {
                            Application.ActiveApplication.Output.Output(iMapMesage.UserNotLogin);
                        }
                    }
                }
            }
            catch (WebException ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
            }
            return result;
        }
        /// <summary>
        /// 发出统布进度条改变事件
        /// </summary>
        /// <param name="args"></param>
        private void InvokeMapReleaseProgressChangedEvent(MapReleaseProgressChangedEventArgs args)
        {
            // Only changes made to args reach the caller's Cancel check; FunctionProgress
            // listeners receive a separate object that is not read back.
            try
            {
                if (this.MapReleaseProgressChanged!=null)
                {
                    this.MapReleaseProgressChanged(this, args);
                }
                if (this.FunctionProgress != null)
                {
                    this.FunctionProgress(this,new FunctionProgressEventArgs(this,args.TotalPercent,args.CurrentPercent,args.CurrentMessage,args.TotalMessage));
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
            }
        }
        /// <summary>
        /// 获取数据上传信息的接口
        /// </summary>
        /// <returns></returns>
        private string GetUploadInfoURL()
        {
            string url = string.Empty;
            try
            {
                // Fills the URL template by position: caption at indexes 1 and 5, plus user id,
                // description, detail, version and keywords, with the fixed numbers 4 and 13. A
                // format error leaves the URL empty.
                url = string.Format(CommonURL.MapUploadInfoURL, 4, this.m_uploadInfo.Caption, UserConfig.User.ID, this.m_uploadInfo.Description, 13, this.m_uploadInfo.Caption, this.m_uploadInfo.Detail, this.m_uploadInfo.Version, this.m_uploadInfo.Keywords);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
            }
            return url;
        }
        /// <summary>
        /// 获取数据上传的接口
        /// </summary>
        /// <param name="responseID"></param>
        /// <returns></returns>
        private string GetUploadURL(string responseID)
        {
            string url = string.Empty;
            try
            {
                // The template receives the same fixed 4, the session id, the user id and the
                // action upload.
                url = string.Format(CommonURL.MapUploadURL, 4, responseID, UserConfig.User.ID, "upload");
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
            }
            return url;
        }
        /// <summary>
        /// 获取上次中断时的位置
        /// </summary>
        /// <param name="responseID"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public long GetMapUploadPosition(string responseID, string fileName)
        {
            // Asks the server how far an earlier upload of fileName got. The text after the first
            // colon of the reply is parsed as the offset, and any failure gives 0.
            long position = 0;
            try
            {
                string urlGetPosition = string.Format(CommonURL.MapUploadPositionURL, responseID, UserConfig.User.ID, fileName);
                string msg = WebAPI.GetWebContentWithCookie(urlGetPosition);
                if (msg.Length > 0)
                {
                    position = long.Parse(msg.Split(':')[1]);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
            }
            return position;
        }
        #endregion


        #region "清理缓存"
        internal void ClearCache()
        {
            try
            {
                // Deletes the whole staging folder recursively. Directory.Exists is false for a
                // null path, so nothing is deleted before any workspace initialization.
                if (System.IO.Directory.Exists(this.m_targetDirectory))
                {
                    System.IO.Directory.Delete(this.m_targetDirectory, true);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
            }
        }
        #endregion

        #region "压缩数据的方法"

        /// <summary>
        /// Zips a folder into a file next to it, or inside it for a drive root, storing every entry
        /// under one root folder name. Returns the zip path, or empty on cancel or error. The
        /// counters are reset first because the progress math accumulates across Save events.
        /// </summary>
        internal string ZipFolder(string directory)
        {
            string file = string.Empty;
            try
            {
                this.m_isCancel = false;
                this.m_totalSize = 0;
                this.m_zippedSize = 0;
                this.m_totalEntry = 0;
                this.m_zippedEntry = 0;
                if (System.IO.Directory.Exists(directory))
                {
                    string zipFile = string.Empty;
                    string rootCaption = string.Empty;
                    // A drive root has no usable parent or name, so the drive letter plus a time
                    // hash names both the zip and its root folder, e.g. D:\ becomes D:\D52341.zip.
                    if (string.Equals(directory,Directory.GetDirectoryRoot(directory),StringComparison.CurrentCultureIgnoreCase))
                    {
                        //根目录,取磁盘编号加上时间戳
                        rootCaption = directory.Substring(0, directory.IndexOf(":")) + DateTime.Now.GetHashCode();
                        zipFile = string.Format(@"{0}{1}.zip", directory, rootCaption);
                    }
                    else
                    {
                        DirectoryInfo dateiInfo = new DirectoryInfo(directory);
                        rootCaption = dateiInfo.Name;
                        // Otherwise the zip sits beside the folder, e.g. C:\cache\City52341 gives
                        // C:\cache\City52341.zip, which is outside what ClearCache deletes.
                        zipFile = string.Format(@"{0}\{1}.zip", dateiInfo.Parent.FullName, rootCaption);
                    }
                    if (System.IO.File.Exists(zipFile))
                    {
                        // An older zip with the same name is removed before writing.
                        File.Delete(zipFile);
                    }

                    // The total size is the divisor for the percent in zipFile_SaveProgress.
                    this.m_totalSize = CommonToolkit.DirectoryWrap.GetDirectorySize(directory);
                    using (ZipFile zip = new ZipFile(zipFile, Encoding.UTF8))
                    {
                        zip.AddDirectory(directory, rootCaption);
                        // The entry count is taken after AddDirectory and before saving, for the
                        // progress message.
                        this.m_totalEntry = zip.Count;
                        // The handler is attached only around Save.
                        zip.SaveProgress += new EventHandler<SaveProgressEventArgs>(zipFile_SaveProgress);
                        zip.Save();
                        zip.SaveProgress -= new EventHandler<SaveProgressEventArgs>(zipFile_SaveProgress);

                        // m_isCancel is reset at the start of each zip, so only a cancel during
                        // this zip returns an empty path.
                        if (!this.m_isCancel)
                        {
                            file = zipFile;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
            }
            return file;
        }

        private void zipFile_SaveProgress(object sender, SaveProgressEventArgs e)
        {
            try
            {
                // Percent over all bytes: finished entries plus the bytes transferred so far for
                // the current entry, e.g. total 1000, finished 400, current 100 gives 50.
                int progress = (int)(((m_zippedSize + e.BytesTransferred) * 100d) / m_totalSize);
                MapReleaseProgressChangedEventArgs args = new MapReleaseProgressChangedEventArgs(
                    this.GetTotalPercent(progress), progress, iMapMesage.ZipDataTotalMessage,
                    string.Format(iMapMesage.ZipDataCurrentMessage, this.m_zippedEntry, this.m_totalEntry));
                this.InvokeMapReleaseProgressChangedEvent(args);
                // Cancel both stops the Ionic.Zip save and sets m_isCancel, so ZipFolder returns
                // no path.
                if (args.Cancel)
                {
                    e.Cancel = true;
                    this.m_isCancel = true;
                }
                else
                {
                    //文件夹内数据
                    if (e.BytesTransferred == e.TotalBytesToTransfer)
                    {
                        // An entry's bytes are added to the finished total once it reports all of
                        // its bytes transferred.
                        m_zippedSize += e.BytesTransferred;
                    }
                    //文件数量
                    if (e.EventType == ZipProgressEventType.Saving_AfterWriteEntry)
                    {
                        // EntriesSaved after each written entry updates the count shown in the
                        // next message.
                        m_zippedEntry = e.EntriesSaved;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
            }
        }

        /// <summary>
        /// Maps a phase's own percent onto the whole run as (phase index × 100 + phase percent) /
        /// phase count, using integer division. E.g. phase 1 of 2 at 50% gives 75; with no phase
        /// count set it returns 0.
        /// </summary>
        private int GetTotalPercent(int childTaskProgress)
        {
            int progress = 0;
            try
            {
                if (this.m_totalStepCount > 0)
                {
                    progress = (int)(this.m_currentStepIndex * 100 + childTaskProgress) / this.m_totalStepCount;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
            }
            return progress;
        }
        #endregion

        #region "事件处理"
        /// <summary>
        /// Raised for every progress step of preload, zip and upload; setting Cancel on the args
        /// stops the current phase.
        /// </summary>
        internal event MapReleaseProgressChangedEventHandler MapReleaseProgressChanged;
        #endregion

        #region "Function类"

        /// <summary>
        /// Raised only after a successful upload; an OnlyZip run reports success without it.
        /// </summary>
        private void SendFunctionCompleted()
        {
            if (this.FunctionCompleted != null)
            {
                this.FunctionCompleted(this, new FunctionCompletedEventArgs(this, FunctionCompletedState.Success));
            }
        }

        public string Name
        {
            get { return NetServicesResources.String_ReleaseMap; }
        }

        public System.Drawing.Image Logo
        {
            get { return null; }
        }

        public FunctionState FunctionState
        {
            // Execute sets this to Runing; nothing else in this class changes it.
            get { return this.m_functionState; }
        }
        /// <summary>
        /// Runs the release and then deletes the staging folder, whatever the outcome; the zip sits
        /// beside that folder and is kept.
        /// </summary>
        public void Execute()
        {
            this.m_functionState = FunctionState.Runing;
            this.MapRelease();
            this.ClearCache();
        }

        /// <summary>
        /// Pause, Cancel, Reset and AfterCompleted do nothing; a run is stopped through the Cancel
        /// flag on the progress event args.
        /// </summary>
        public void Pause()
        {
        }

        public void Cancel()
        {
        }

        public void Reset()
        {
        }

        public void AfterCompleted()
        {
        }

        public event FunctionProgressEventHandler FunctionProgress;

        FunctionState m_functionState;

        public event FunctionCompletedEventHandler FunctionCompleted;

        #endregion
    }
}
