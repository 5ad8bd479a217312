/*
 * Prepares a workspace's map and scene for release by writing a self-contained copy into an output
 * folder. That copy holds a new SMWU workspace file, the datasources it needs as UDB files, a
 * built scene cache, the route file and any registered resource files and folders. A caller first
 * sets it up with InitializeByWorkspace or the workspace constructor, may then override the chosen
 * map, scene and route with InitializeFormConfig, sets DataDirectory and finally calls PreLoad.
 * PreLoad runs the helpers in sequence and reports progress through MapPreloadProgressChanged
 * after each stage; a handler that sets Cancel stops the stages that follow. The handled-name
 * lists, the web engine filter and the step counters are instance state shared between PreLoad and
 * its helpers.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.Data.Processing;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 地图发布到 Portal 的预处理程序类。
    /// </summary>
    internal class iMapPreload
    {
        #region 私有字段

        /// <summary>
        /// 已经处理过的三维场景，由于二三维关联联动发布需要加上相应的二维地图，
        /// 而相应的二维地图可能已经是另外一个关联场景的附属场景了，所以需要做相应的状态记录，以避免重复处理相同的三维场景。
        /// </summary>
        private List<string> m_handledScenes;

        /// <summary>
        /// 已经处理过的二维地图，以避免重复处理相同的二维地图
        /// </summary>
        private List<string> m_handledMaps;

        /// <summary>
        /// 工作空间中地图所用到的所有资源的目录
        /// </summary>
        private List<string> m_resourceFolders;

        /// <summary>
        /// 工作空间中地图所用到的所有资源文件
        /// </summary>
        private List<string> m_resourceFiles;

        /// <summary>
        /// 要预处理的工作空间不需要处理的引擎类型列表，所有此列表中的引擎类型指明的数据源将不被预处理并复制到临时工作空间中
        /// </summary>
        private List<EngineType> m_invalidEngineTypes;        

        /// <summary>
        /// 预处理生成的临时工作空间的文件名(不带路径)
        /// </summary>
        private string m_outputWorkspaceFileName;

        /// <summary>
        /// 要预处理的工作空间
        /// </summary>
        private Workspace m_sourceWorkspace;

        /// <summary>
        /// 发布条目信息对象
        /// </summary>
        private iMapReleaseItem m_item;

        /// <summary>
        /// 预处理输出数据的目录
        /// </summary>
        private string m_DataDirectory;

        /// <summary>
        /// 当前进度的步骤索引，范围为1到TotalStepCount
        /// </summary>
        private int m_currentStepIndex;

        /// <summary>
        /// 总的步骤数量
        /// </summary>
        private int m_totalStepCount;

        #region 场景解析需要的常量

        /// <summary>
        /// Qualified names for the XmlNode indexer, which matches children by Name, so every lookup
        /// below only finds a node when the scene XML uses the sml prefix. The two layer type
        /// values pick the layers whose whole XML is carried across the cache build.
        /// </summary>
        private static readonly string XmlScenePrefix = "sml";
        private static readonly string XmlSceneNode = "sml:Scene";
        private static readonly string SceneLayersNode = "sml:Layers";
        private static readonly string LayerNameNode = "sml:LayerName";
        private static readonly string LayerTypeNode = "sml:LayerType";
        private static readonly string LayerStyleNode = "sml:Style";
        private static readonly string LayerStyle3DNode = "sml:Style3D";
        private static readonly string LayerTypeVectorFile = "VectorLayer";
        private static readonly string LayerTypeImageFile = "ImageFileLayer";
        /// <summary>
        /// Namespace URI passed together with the sml prefix whenever a scene XML string is loaded
        /// into a document.
        /// </summary>
        private static readonly string SmlNamespace = "http://www.supermap.com/sml";



        #endregion

        #endregion

        #region 属性

        /// <summary>
        /// 获取预处理程序的处理结果是否是就绪的，就绪的条件是如下其中一个：
        /// 1. m_item的Map属性不为空字符串。
        /// 2. m_item的Scene属性不为空字符串。
        /// </summary>
        public bool IsReady
        {
            get
            {
                // IsNullOrEmpty treats a null name and an empty name alike as absent, and one
                // present name, either the map or the scene, is enough.
                return !string.IsNullOrEmpty(m_item.Map) || !string.IsNullOrEmpty(m_item.Scene);
            }
        }
        /// <summary>
        /// 获取或设置预处理输出数据的目录
        /// </summary>   
        public string DataDirectory
        {
            get { return m_DataDirectory; }
            // Must be set before PreLoad, which deletes this folder with everything in it,
            // recreates it, and builds every output path from it.
            set { m_DataDirectory = value; }
        }

        /// <summary>
        /// 获取发布条目对象
        /// </summary>
        public iMapReleaseItem Item
        {
            get { return m_item; }
        }

        /// <summary>
        /// 获取预处理前的源工作空间
        /// </summary>
        public Workspace SourceWorkspace
        {
            get { return m_sourceWorkspace; }
        }

        /// <summary>
        /// 获取要发布的工作空间中除数据源外所有发布所需的依赖目录
        /// </summary>
        public List<string> ResourceFolders
        {
            // Returns the field's list itself, so callers register dependency folders by adding to
            // it; PreLoad copies each one that exists into DataDirectory under its own folder
            // name.
            get { return m_resourceFolders; }
        }

        /// <summary>
        /// 获取要发布的工作空间中除数据源外所有发布所需的依赖文件
        /// </summary>
        public List<string> ResourceFiles
        {
            // Same list object as the field, so added files are seen by PreLoad, which copies each
            // existing one flat into DataDirectory under its file name.
            get { return m_resourceFiles; }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 创建一个预处理类实例对象
        /// </summary>
        public iMapPreload()
        {
            // This constructor leaves the handled lists, the resource lists and the engine filter
            // null, so InitializeByWorkspace must run before PreLoad or before the resource
            // properties are used; otherwise PreLoad fails on its first Clear.
            m_sourceWorkspace = null;
            m_item = new iMapReleaseItem();
            m_handledMaps = null;
            m_handledScenes = null;
            m_invalidEngineTypes = null;
            m_outputWorkspaceFileName = string.Empty;
        }

        /// <summary>
        /// 初始化当前预处理类的工作空间：此方法将重置此类的所有属性，原属性将被清空
        /// </summary>
        /// <param name="sourceWorkspace">要预处理的工作空间</param>
        public void InitializeByWorkspace(Workspace sourceWorkspace)
        {
            m_sourceWorkspace = sourceWorkspace;

            // CreateItem replaces m_item, so any map, scene or route read earlier by
            // InitializeFormConfig is lost; this call has to come before InitializeFormConfig.
            CreateItem();

            m_handledScenes = new List<string>();
            m_handledMaps = new List<string>();
            m_resourceFolders = new List<string>();
            m_resourceFiles = new List<string>();
            // Recomputed on each initialization from the engines loaded at that moment.
            m_invalidEngineTypes = GetInvalidEngineTypes();

            // The caption becomes the output workspace file name. With a null workspace the
            // fallback name is used, and CreateItem has already logged the failed workspace access
            // and left a new, empty item.
            if (sourceWorkspace != null)
            {
                m_outputWorkspaceFileName = sourceWorkspace.Caption;
            }
            else
            {
                m_outputWorkspaceFileName = "UnknownWorkspace";
            }
        }

        /// <summary>
        /// 初始化当前预处理类的发布地图配置
        /// </summary>
        /// <param name="xml">xml</param>
        /// <returns>布尔值,表示配置是否读取成功</returns>
        public bool InitializeFormConfig(string xml)
        {
            // Only the first Map under Maps and the first Scene under Scenes are read, since the
            // element indexer returns the first matching child. Absent elements leave the item's
            // current Map, Scene and route untouched.
            bool result = false;
            XmlDocument XmlDoc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the input are not
            // fetched.
            XmlDoc.XmlResolver = null;
            // Malformed XML throws an XmlException out of this method; it does not return false.
            XmlDoc.LoadXml(xml);
            // The document element must be named exactly root (the same text as
            // iMapConfigNode.XMLNodeName_Root); any other name returns false with the item
            // unchanged.
            XmlElement Root = XmlDoc["root"];
            if (Root != null)
            {
                XmlElement MapElement = Root["Maps"];
                if (MapElement != null)
                {
                    XmlElement MapChild = MapElement["Map"];
                    if (MapChild != null)
                    {
                        Item.Map = MapChild.InnerText;
                    }
                }
                XmlElement SceneElement = Root["Scenes"];
                if (SceneElement != null)
                {
                    XmlElement SceneChild = SceneElement["Scene"];
                    if (SceneChild != null)
                    {
                        Item.Scene = SceneChild.InnerText;
                    }
                }
                XmlElement OpenMethod = Root["OpenMethod"];
                string i = OpenMethod != null ? OpenMethod.InnerText : string.Empty;
                // The comparison ignores case, and a missing OpenMethod compares as empty, which
                // sets IsRelate to false. IsRelate is therefore overwritten on every successful
                // call, unlike Map, Scene and the route.
                if (string.Compare(i, "Open_MapAndScene", StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    Item.IsRelate = true;
                }
                else
                {
                    Item.IsRelate = false;
                }
                // The Route element's text is taken as a file path; PreLoad copies that file only
                // when a scene cache was built.
                XmlElement RelateItems = Root["Route"];
                if (RelateItems != null)
                {
                    Item.RouteFilePath = RelateItems.InnerText;
                }
                // True only means the root element was found, not that a map or scene was set;
                // IsReady tells that.
                result = true;
            }
            return result;
        }
        /// <summary>
        /// 使用要预处理的工作空间创建一个预处理类实例对象
        /// </summary>
        /// <param name="sourceWorkspace">要预处理的工作空间</param>
        public iMapPreload(Workspace sourceWorkspace)
        {
            // Runs the full initialization, so after this only DataDirectory has to be set before
            // PreLoad.
            InitializeByWorkspace(sourceWorkspace);
        }

        #endregion

        #region 方法

        /// <summary>
        /// 预处理当前发布条目
        /// </summary>
        /// <param name="extractData">是否只提取地图所用到的数据。</param>
        public void PreLoad(bool extractData)
        {
            // The handled lists are emptied on each call, so a map or scene handled by an earlier
            // PreLoad is processed again.
            m_handledScenes.Clear();
            m_handledMaps.Clear();

            Workspace sourceWorkspace = m_sourceWorkspace;
            Workspace targetWorkspace = null;
            // Five progress steps. Each report that is not cancelled moves the index on by one, so
            // the first report shows 1 of 5, which is 20 percent.
            m_currentStepIndex = 1;
            m_totalStepCount = 5;
            iMapReleaseItem item = m_item;

            // Everything already in DataDirectory is deleted recursively, including files
            // unrelated to this release.
            if (Directory.Exists(m_DataDirectory))
            {
                Directory.Delete(m_DataDirectory, true);
            }
            Directory.CreateDirectory(m_DataDirectory);
            // Computed after the folder is recreated; any workspace file of the same name is
            // therefore already gone, and the check below only guards that path.
            string targetWorkspacePath = GetOutputWorkspaceFilePath();
            try
            {
                bool saveSucceeded = false;

                // 删除源工作空间中的无关引擎的数据源不会保存
                // 如果工作空间有修改则不能调用 sourceWorkspace.Save()
                // 否则数据源中数据的修改会因为提前调用sourceWorkspace.Save()而被保存到源数据源文件里面
                if (File.Exists(targetWorkspacePath))
                {
                    File.Delete(targetWorkspacePath);
                }
                // The copy is opened from the active application's workspace connection, not from
                // m_sourceWorkspace, and saved at the output path as a UGC70 SMWU file. This
                // method does not save the source workspace.
                WorkspaceConnectionInfo sourceInfo = new WorkspaceConnectionInfo(Application.ActiveApplication.Workspace.ConnectionInfo);
                targetWorkspace = new Workspace();
                targetWorkspace.Open(sourceInfo);
                WorkspaceConnectionInfo newInfo = new WorkspaceConnectionInfo();
                newInfo.Server = targetWorkspacePath;
                newInfo.Version = WorkspaceVersion.UGC70;
                newInfo.Type = WorkspaceType.SMWU;
                saveSucceeded = targetWorkspace.SaveAs(newInfo);

                // First progress report, at 20 percent. It is sent even when SaveAs failed, and a
                // failed save skips all later work while the finally block still closes the
                // target.
                bool canContinue = InvokeMapPreloadProgressChangedEvent();
                if (canContinue)
                {
                    if (saveSucceeded)
                    {
                        // Emptying the saved copy leaves a workspace file with no datasources,
                        // layouts, maps or scenes. Only the released scene and map and the
                        // datasources they need are added back below.
                        targetWorkspace.Datasources.CloseAll();
                        targetWorkspace.Layouts.Clear();
                        targetWorkspace.Maps.Clear();
                        targetWorkspace.Scenes.Clear();
                        targetWorkspace.Save();

                        //将所有依赖资源复制到输入文件夹中
                        for (int i = 0; i < m_resourceFolders.Count; i++)
                        {
                            // Each existing folder is copied to DataDirectory\<folder name>.
                            // Folders that do not exist are skipped, and the first copy that fails
                            // ends the loop, so the folders after it are not copied.
                            string item_ResourceFolder = m_resourceFolders[i];
                            DirectoryInfo DI = new DirectoryInfo(item_ResourceFolder);
                            if (DI.Exists)
                            {
                                string name = DI.Name;
                                // The folder keeps only its last name segment. For example,
                                // C:\Res\Symbols is copied to DataDirectory\Symbols.
                                string outputLibraryFolder = m_DataDirectory + Path.DirectorySeparatorChar + name;
                                bool succeeded = CommonToolkit.DirectoryWrap.Copy(item_ResourceFolder, outputLibraryFolder);
                                if (!succeeded)
                                {
                                    break;
                                }
                            }
                        }

                        // Files go flat into DataDirectory and overwrite any file of the same name
                        // copied before. An IOException on one file is swallowed and the loop
                        // moves on.
                        for (int i = 0; i < m_resourceFiles.Count; i++)
                        {
                            string item_ResourceFolder = m_resourceFiles[i];
                            if (File.Exists(item_ResourceFolder) == true)
                            {
                                string name = Path.GetFileName(item_ResourceFolder);
                                string path = m_DataDirectory + Path.DirectorySeparatorChar + name;
                                try
                                {
                                    File.Copy(item_ResourceFolder, path, true);
                                }
                                catch (IOException) { }
                            }
                        }

                        // 处理场景
                        string outputSceneWorkspacePath = string.Empty;
                        if (!string.IsNullOrEmpty(item.Scene))
                        {
                            if (m_handledScenes.Contains(item.Scene) == false)
                            {
                                string sceneWorkspaceName = m_outputWorkspaceFileName;
                                // Path.GetRandomFileName returns a random name with an extension,
                                // and BuildSceneCache appends .smwu to it to form the cache
                                // workspace file.
                                sceneWorkspaceName = Path.GetRandomFileName();


                                // The scene is opened on the source workspace and closed only
                                // after its cache has been built and read back.
                                Scene scene = new Scene(sourceWorkspace);
                                scene.Open(item.Scene);
                                // Both dictionaries are keyed by layer name, so for two layers
                                // with the same name only the last one's XML is kept. The first
                                // holds the entire inner XML of vector and image file layers; the
                                // second holds the Style3D inner XML of the other layers.
                                Dictionary<string, string> vectorLayersXml = new Dictionary<string, string>();
                                Dictionary<string, string> vectorLayersStyle3DXml = new Dictionary<string, string>();
                                XmlDocument sceneXmlDoc = CommonToolkit.XmlWrap.GetXmlDocument(XmlScenePrefix, SmlNamespace, scene.ToXML());
                                XmlNode sceneNode = sceneXmlDoc[XmlSceneNode];
                                XmlNode layersNode = sceneNode[SceneLayersNode];
                                XmlNodeList layerNodes = layersNode.ChildNodes;
                                for (int i = 0; i < layerNodes.Count; i++)
                                {
                                    XmlNode layerNode = layerNodes[i];
                                    if (layerNode != null)
                                    {
                                        // This assumes every layer node has a LayerType child. A
                                        // missing node throws, which ends the whole preload and
                                        // the release.
                                        string layerType = layerNode[LayerTypeNode].InnerText.Trim();
                                        // Layer types are matched ignoring case; LayerType text is
                                        // trimmed first so surrounding whitespace does not prevent
                                        // a match.
                                        if (layerType.Equals(LayerTypeVectorFile, StringComparison.CurrentCultureIgnoreCase) ||
                                            layerType.Equals(LayerTypeImageFile, StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            // The whole layer content is kept so it can be written
                                            // back over the cached layer after the build.
                                            vectorLayersXml[layerNode[LayerNameNode].InnerText] = layerNode.InnerXml;
                                        }
                                        else
                                        {
                                            // For other layer types only the 3D style is kept, and
                                            // only when both Style and Style3D are present.
                                            XmlNode styleNode = layerNode[LayerStyleNode];
                                            if (styleNode != null)
                                            {
                                                XmlNode style3DNode = styleNode[LayerStyle3DNode];
                                                if (style3DNode != null)
                                                {
                                                    vectorLayersStyle3DXml[layerNode[LayerNameNode].InnerText] = style3DNode.InnerXml;
                                                }
                                            }
                                        }
                                    }
                                }
                                // Builds the cache into DataDirectory. An empty result means the
                                // build was skipped or threw, in which case nothing is added to
                                // the target and the scene is still marked handled below.
                                outputSceneWorkspacePath = BuildSceneCache(scene, sceneWorkspaceName);

                                if (!string.IsNullOrEmpty(outputSceneWorkspacePath))
                                {
                                    Workspace sceneWorkspace = new Workspace();
                                    try
                                    {
                                        sceneWorkspace.Open(new WorkspaceConnectionInfo(outputSceneWorkspacePath));
                                        // Reads the scene produced by the cache build under the
                                        // original scene name, which BuildSceneCache sets as the
                                        // output scene name.
                                        string sceneXml = sceneWorkspace.Scenes.GetSceneXML(scene.Name);
                                        // Each restore pass reparses the current sceneXml, so the
                                        // second pass works on the output of the first and both
                                        // sets of changes end up in the final XML.
                                        if (vectorLayersXml.Keys.Count > 0)
                                        {
                                            XmlDocument sceneXmlConfig = CommonToolkit.XmlWrap.GetXmlDocument(XmlScenePrefix, SmlNamespace, sceneXml);
                                            XmlNode sceneNodeConfig = sceneXmlConfig[XmlSceneNode];
                                            XmlNode layersNodeConfig = sceneNodeConfig[SceneLayersNode];
                                            XmlNodeList layerNodesConfig = layersNodeConfig.ChildNodes;
                                            for (int i = 0; i < layerNodesConfig.Count; i++)
                                            {
                                                XmlNode layerNode = layerNodesConfig[i];
                                                if (layerNode != null)
                                                {
                                                    string layerName = layerNode[LayerNameNode].InnerText;
                                                    // Cached layers with no matching name in the saved
                                                    // layers keep their cached XML.
                                                    if (vectorLayersXml.ContainsKey(layerName))
                                                    {
                                                        // Replaces the cached layer's entire content with
                                                        // the original layer's, so whatever the build wrote
                                                        // for that layer is dropped.
                                                        layerNode.InnerXml = vectorLayersXml[layerName];
                                                    }
                                                }
                                            }
                                            sceneXml = sceneXmlConfig.InnerXml;
                                        }
                                        if (vectorLayersStyle3DXml.Keys.Count > 0)
                                        {
                                            XmlDocument sceneXmlConfig = CommonToolkit.XmlWrap.GetXmlDocument(XmlScenePrefix, SmlNamespace, sceneXml);
                                            XmlNode sceneNodeConfig = sceneXmlConfig[XmlSceneNode];
                                            XmlNode layersNodeConfig = sceneNodeConfig[SceneLayersNode];
                                            XmlNodeList layerNodesConfig = layersNodeConfig.ChildNodes;
                                            for (int i = 0; i < layerNodesConfig.Count; i++)
                                            {
                                                XmlNode layerNode = layerNodesConfig[i];
                                                if (layerNode != null)
                                                {
                                                    string layerName = layerNode[LayerNameNode].InnerText;
                                                    if (vectorLayersStyle3DXml.ContainsKey(layerName))
                                                    {
                                                        XmlNode styleNode = layerNode[LayerStyleNode];
                                                        if (styleNode != null)
                                                        {
                                                            XmlNode style3DNode = styleNode[LayerStyle3DNode];
                                                            if (style3DNode != null)
                                                            {
                                                                // Only the Style3D content is restored, and the rest
                                                                // of the cached layer stays as built; cached layers
                                                                // lacking Style or Style3D are left alone.
                                                                style3DNode.InnerXml = vectorLayersStyle3DXml[layerName];
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            sceneXml = sceneXmlConfig.InnerXml;
                                        }
                                        // Adds the restored scene to the target under its original
                                        // name, then saves so that it is written into the output
                                        // workspace file.
                                        targetWorkspace.Scenes.Add(scene.Name, sceneXml);
                                        targetWorkspace.Save();

                                        sceneWorkspace.Close();
                                        sceneWorkspace.Dispose();
                                    }
                                    finally
                                    {
                                        if (sceneWorkspace != null)
                                        {
                                            sceneWorkspace.Dispose();
                                        }
                                    }

                                    // Only the cache's workspace file is removed; the cache data
                                    // the build wrote into DataDirectory stays for the release.
                                    if (File.Exists(outputSceneWorkspacePath))
                                    {
                                        File.Delete(outputSceneWorkspacePath);
                                    }
                                }

                                scene.Close();

                                // Recorded even when the cache build failed.
                                m_handledScenes.Add(item.Scene);
                            }
                            // Second report, after the scene stage; the index advances only if the
                            // handler did not cancel.
                            canContinue = InvokeMapPreloadProgressChangedEvent();

                            // 把场景OD文件拷到工作空间目录下
                            if (canContinue && !String.IsNullOrEmpty(outputSceneWorkspacePath))
                            {
                                // The route file is copied only when the scene cache was produced,
                                // the source file exists and no file of that name is already in
                                // DataDirectory.
                                string outputRoutePath = m_DataDirectory + Path.DirectorySeparatorChar + Path.GetFileName(item.RouteFilePath);
                                if (File.Exists(item.RouteFilePath) && !File.Exists(outputRoutePath))
                                {
                                    File.Copy(item.RouteFilePath, outputRoutePath);
                                }
                            }
                            // Third report. If it is cancelled, canContinue is false and the map
                            // stage is skipped.
                            canContinue = InvokeMapPreloadProgressChangedEvent();
                        }

                        // 处理地图
                        if (canContinue)
                        {
                            // Runs when a map name is set, even when there is no scene; in that
                            // case this stage reports second.
                            if (!string.IsNullOrEmpty(item.Map) && m_handledMaps.Contains(item.Map) == false)
                            {
                                if (targetWorkspace != null)
                                {
                                    // With extractData, only the datasets used by the map's layers
                                    // are copied. Otherwise the map XML is added unchanged, and
                                    // every datasource of the active workspace is copied after
                                    // this block.
                                    if (extractData)
                                    {
                                        Map map = new Map(sourceWorkspace);
                                        map.Open(item.Map);
                                        CopyMapData(map, targetWorkspace);
                                        map.Close();
                                    }
                                    else
                                    {
                                        // The map XML is taken unchanged from the source
                                        // workspace; CopyAllDatasources then creates the target
                                        // datasources under the same aliases as the source.
                                        targetWorkspace.Maps.Add(item.Map, sourceWorkspace.Maps.GetMapXML(item.Map));
                                        targetWorkspace.Save();
                                    }
                                    canContinue = InvokeMapPreloadProgressChangedEvent();
                                }
                                m_handledMaps.Add(item.Map);
                            }
                            if (canContinue)
                            {
                                if (!extractData)
                                {
                                    CopyAllDatasources(targetWorkspace);
                                }
                                // Ends progress at 100 percent when fewer reports were made. For a
                                // map with no scene the reports were 20 and 40 and the index is 3,
                                // so it jumps to 5 and reports 100. When the index already equals
                                // the total, no extra report is sent.
                                if (m_currentStepIndex != m_totalStepCount)
                                {
                                    m_currentStepIndex = m_totalStepCount;
                                    InvokeMapPreloadProgressChangedEvent();
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // An error goes on to the caller, which logs it and stops the release; the
                // partially written output folder is left as it is.
                // The target workspace is closed on every path, including cancellation, so it does
                // not hold the output files open.
                if (targetWorkspace != null)
                {
                    targetWorkspace.Close();
                    targetWorkspace.Dispose();
                }
            }
        }

        /// <summary>
        /// 获取要过滤掉的无关的引擎类型
        /// </summary>
        /// <returns>引擎类型的列表</returns>
        private List<EngineType> GetInvalidEngineTypes()
        {
            // Collects every loaded engine whose family is WEB. Datasources of these engines are
            // not copied into UDB files but reopened in the target from their connection info. If
            // reading the engine infos throws, the error is logged and the types found so far are
            // returned.
            List<EngineType> invalidEngineTypes = new List<EngineType>();

            try
            {
                for (int i = 0; i < SuperMap.Data.Environment.CurrentLoadedEngineInfos.Length; i++)
                {
                    EngineInfo engineInfo = SuperMap.Data.Environment.CurrentLoadedEngineInfos[i];
                    if (engineInfo.EngineFamily == EngineFamilyType.WEB)
                    {
                        invalidEngineTypes.Add(engineInfo.Type);
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Error);
            }
            return invalidEngineTypes;
        }

#region 复制二维地图数据，除当前地图以外可能还有些其他的地图用了原地图所用数据集的标题等来制图


        /// <summary>
        /// 复制二维地图用到的所有数据至另外一个工作空间
        /// </summary>
        /// <param name="map">二维地图，其所有数据集将被复制。</param>
        /// <param name="targetWorkspace">目标工作空间。</param>
        private void CopyMapData(Map map, Workspace targetWorkspace)
        {
            try
            {
                // Datasets to copy, grouped by the alias of their datasource; a dataset used by
                // several layers is added only once.
                Dictionary<string, List<Dataset>> item_HandledSourceDatasets = new Dictionary<string, List<Dataset>>();
                // Web datasources already opened in the target, so that each one is opened at most
                // once.
                List<Datasource> item_InvalidDatasources = new List<Datasource>();
                for (int i = 0; i < map.Layers.Count; i++)
                {
                    Layer item_Layer = map.Layers[i];

                    // Layers without a dataset contribute nothing.
                    Dataset item_SourceDataset = item_Layer.Dataset;
                    if (item_SourceDataset != null)
                    {
                        if (!m_invalidEngineTypes.Contains(item_SourceDataset.Datasource.EngineType))
                        {
                            string item_DatasourceAlias = item_SourceDataset.Datasource.Alias;
                            if (item_HandledSourceDatasets.ContainsKey(item_DatasourceAlias) == false)
                            {
                                item_HandledSourceDatasets.Add(item_DatasourceAlias, new List<Dataset>());
                                item_HandledSourceDatasets[item_DatasourceAlias].Add(item_SourceDataset);
                            }
                            else if (item_HandledSourceDatasets[item_DatasourceAlias].Contains(item_SourceDataset) == false)
                            {
                                item_HandledSourceDatasets[item_DatasourceAlias].Add(item_SourceDataset);
                            }
                        }
                        else if (item_InvalidDatasources.Contains(item_SourceDataset.Datasource) == false)
                        {
                            item_InvalidDatasources.Add(item_SourceDataset.Datasource);
                            try
                            {
                                // A web datasource is opened in the target from its connection
                                // info rather than copied, and a failure to open it is ignored.
                                targetWorkspace.Datasources.Open(item_SourceDataset.Datasource.ConnectionInfo);
                            }
                            catch
                            {
                            }
                        }
                    }
                }

                if (item_HandledSourceDatasets.Count > 0)
                {
                    Datasource item_TargetDatasource = null;
                    foreach (var item_KeyValue in item_HandledSourceDatasets)
                    {
                        item_TargetDatasource = null;
                        // An alias the target already has is reused. Otherwise a UDB file named
                        // after the alias is created in DataDirectory, so alias World gives
                        // DataDirectory\World.udb.
                        if (targetWorkspace.Datasources.Contains(item_KeyValue.Key) == false)
                        {
                            DatasourceConnectionInfo item_ConnInfo = new DatasourceConnectionInfo(m_DataDirectory + Path.DirectorySeparatorChar + item_KeyValue.Key + ".udb", item_KeyValue.Key, null);
                            item_TargetDatasource = targetWorkspace.Datasources.Create(item_ConnInfo);
                        }
                        else
                        {
                            item_TargetDatasource = targetWorkspace.Datasources[item_KeyValue.Key];
                        }

                        for (int j = 0; j < item_KeyValue.Value.Count; j++)
                        {
                            // Datasets already present under the same name are not copied again,
                            // and each copy keeps the source name and encode type.
                            if (item_TargetDatasource.Datasets.Contains(item_KeyValue.Value[j].Name) == false)
                            {
                                item_TargetDatasource.CopyDataset(item_KeyValue.Value[j], item_KeyValue.Value[j].Name, item_KeyValue.Value[j].EncodeType);
                            }
                        }
                    }
                }
                // The map is added only after its data is copied. If a copy throws, the catch
                // below logs the message and stack trace and the map is not added.
                targetWorkspace.Maps.Add(map.Name, map.Workspace.Maps.GetMapXML(map.Name));
                targetWorkspace.Save();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.Message);
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Error);
            }
        }

        /// <summary>
        /// 复制工作空间中所有数据源至另外一个工作空间
        /// </summary>
        /// <param name="targetWorkspace">目标工作空间。</param>
        private void CopyAllDatasources(Workspace targetWorkspace)
        {
            try
            {
                // Reads the datasources of the active application's workspace, not
                // m_sourceWorkspace.
                Workspace sourceWorkspace = Application.ActiveApplication.Workspace;
                List<Datasource> item_InvalidDatasources = new List<Datasource>();
                Datasource item_SourceDatasource = null;
                Datasource item_TargetDatasource = null;
                // 把所有数据源中的数据集拷贝到输出工作空间的数据源中
                for (int i = 0; i < sourceWorkspace.Datasources.Count; i++)
                {
                    item_SourceDatasource = sourceWorkspace.Datasources[i];
                    if (!m_invalidEngineTypes.Contains(sourceWorkspace.Datasources[i].EngineType))
                    {
                        DatasourceConnectionInfo connectionInfo = new DatasourceConnectionInfo(m_DataDirectory + Path.DirectorySeparatorChar + item_SourceDatasource.Alias + ".udb", item_SourceDatasource.Alias, null);
                        // Each non-web datasource gets a new UDB file named after its alias in
                        // DataDirectory. If Create returns null, that datasource's datasets are
                        // skipped.
                        item_TargetDatasource = targetWorkspace.Datasources.Create(connectionInfo);
                        if (item_TargetDatasource != null)
                        {
                            for (int j = 0; j < item_SourceDatasource.Datasets.Count; j++)
                            {
                                // Copies every dataset of the datasource, keeping its name and
                                // encode type.
                                item_TargetDatasource.CopyDataset(item_SourceDatasource.Datasets[j], item_SourceDatasource.Datasets[j].Name, item_SourceDatasource.Datasets[j].EncodeType);
                            }
                        }
                    }
                    else if (item_InvalidDatasources.Contains(item_SourceDatasource) == false)
                    {
                        item_InvalidDatasources.Add(item_SourceDatasource);
                        try
                        {
                            // A web datasource is opened in the target from its connection info
                            // instead of being copied, and a failure to open it is ignored.
                            targetWorkspace.Datasources.Open(item_SourceDatasource.ConnectionInfo);
                        }
                        catch
                        {
                        }
                    }
                }
                // Saved once after all datasources, so an exception part way through skips this
                // save.
                targetWorkspace.Save();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Error);
            }
        }

        /// <summary>
        /// 复制工作空间中的符号库
        /// </summary>
        /// <param name="sourceWorkspace">源工作空间。</param>
        /// <param name="targetWorkspace">目标工作空间。</param>
        private void CopySymbolLibraries(Workspace sourceWorkspace, Workspace targetWorkspace)
        {
            // Copies the marker, line and fill libraries in that order through CopySymbolLibrary,
            // which catches and logs its own errors, then saves the target.
            try
            {
                // 把源工作空间的自定义符号库复制到目标工作空间中
                CopySymbolLibrary(sourceWorkspace.Resources.MarkerLibrary, targetWorkspace.Resources.MarkerLibrary);
                CopySymbolLibrary(sourceWorkspace.Resources.LineLibrary, targetWorkspace.Resources.LineLibrary);
                CopySymbolLibrary(sourceWorkspace.Resources.FillLibrary, targetWorkspace.Resources.FillLibrary);
                targetWorkspace.Save();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Error);
            }
        }

        /// <summary>
        /// 复制源工作空间的符号库到目标工作空间中。目标工作空间的对应库将被清除属性。
        /// </summary>
        /// <param name="sourceLib">源符号库，类型可以是点线面的符号库。</param>
        /// <param name="targetLib">目标符号库，类型可以是点线面的符号库。</param>
        private void CopySymbolLibrary(SymbolLibrary sourceLib, SymbolLibrary targetLib)
        {
            try
            {
                // 根据源符号库的地址是否有效以决定是否自建临时符号库
                string libraryPath = CommonToolkit.SymbolLibraryWrap.GetLibPath(sourceLib);
                bool libraryPathValid = false;
                // A library file is used in place only when it exists and ends in .sym, .lsl or
                // .bru, ignoring case.
                if (File.Exists(libraryPath))
                {
                    if (libraryPath.EndsWith(".sym", StringComparison.CurrentCultureIgnoreCase) ||
                        libraryPath.EndsWith(".lsl", StringComparison.CurrentCultureIgnoreCase) ||
                        libraryPath.EndsWith(".bru", StringComparison.CurrentCultureIgnoreCase))
                    {
                        libraryPathValid = true;
                    }
                }
                if (!libraryPathValid)
                {
                    libraryPath = m_DataDirectory + Path.DirectorySeparatorChar + Path.GetRandomFileName();
                    // Otherwise the library is exported to a random file name whose extension
                    // follows its type. For example, a marker library with no usable file becomes
                    // DataDirectory\<random>.sym, which is loaded into the target and then
                    // deleted. A library of any other type gets no extension.
                    if (sourceLib is SymbolMarkerLibrary)
                    {
                        libraryPath += ".sym";
                    }
                    else if (sourceLib is SymbolLineLibrary)
                    {
                        libraryPath += ".lsl";
                    }
                    else if (sourceLib is SymbolFillLibrary)
                    {
                        libraryPath += ".bru";
                    }
                    sourceLib.ToFile(libraryPath);
                }
                // Loads the target from whichever file was chosen, the library's own file or the
                // temporary export.
                targetLib.FromFile(libraryPath);
                if (!libraryPathValid)
                {
                    // Only the temporary export is deleted; the library's own file is never
                    // touched.
                    File.Delete(libraryPath);
                }
            }
            catch(Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Error);
            }
        }

        /// <summary>
        /// 建立三维场景的缓存
        /// </summary>
        /// <param name="scene">三维场景。</param>
        /// <param name="newWorkspaceName">建立缓存所用的缓存工作空间文件的名称。</param>
        /// <returns>三维缓存工作空间的文件路径。</returns>
        private string BuildSceneCache(Scene scene, string newWorkspaceName)
        {
            // Returns an empty string when the scene is null or the name is empty, and also when
            // the build throws. Otherwise it returns the cache workspace path,
            // DataDirectory\<name>.smwu.
            string result = string.Empty;
            try
            {
                if (scene != null && !string.IsNullOrEmpty(newWorkspaceName))
                {
                    SceneCacheBuilder sceneCacheBuilder = new SceneCacheBuilder();
                    sceneCacheBuilder.Scene = scene;
                    // Every ordinary and terrain layer of the scene is listed by name, so the
                    // cache covers all of them.
                    string[] terrainLayerNames = new string[scene.TerrainLayers.Count];
                    string[] layerNames = new string[scene.Layers.Count];

                    for (int i = 0; i < scene.Layers.Count; i++)
                    {
                        layerNames[i] = scene.Layers[i].Name;
                    }

                    for (int i = 0; i < scene.TerrainLayers.Count; i++)
                    {
                        terrainLayerNames[i] = scene.TerrainLayers[i].Name;
                    }

                    // The output scene keeps the source scene's name, which PreLoad uses to read
                    // the cached scene XML back.
                    sceneCacheBuilder.OutputSceneName = scene.Name;
                    sceneCacheBuilder.OutputLayerNames = layerNames;
                    sceneCacheBuilder.OutputTerrainLayerNames = terrainLayerNames;
                    sceneCacheBuilder.OutputFolder = m_DataDirectory;
                    sceneCacheBuilder.OutputWorkspaceConnectionInfo = new WorkspaceConnectionInfo();
                    sceneCacheBuilder.OutputWorkspaceConnectionInfo.Server = m_DataDirectory + Path.DirectorySeparatorChar + newWorkspaceName + ".smwu";
                    // The cache workspace takes the active application's workspace version, while
                    // PreLoad saves the output workspace as UGC70.
                    sceneCacheBuilder.OutputWorkspaceConnectionInfo.Version = Application.ActiveApplication.Workspace.Version;
                    sceneCacheBuilder.OutputWorkspaceConnectionInfo.Type = WorkspaceType.SMWU;
                    sceneCacheBuilder.OutputWorkspaceConnectionInfo.Name = newWorkspaceName;
                    sceneCacheBuilder.UpdateSize = 16;
                    sceneCacheBuilder.ImageSize = CacheImageSize.Size256;
                    sceneCacheBuilder.CompressedTextureType = CompressedTextureType.DXTC6;
                    sceneCacheBuilder.StorageType = StorageType.Map; // 默认将模型存储为地图文件类型
                    sceneCacheBuilder.Build();
                    // Taken from the builder's connection info after Build returns normally, so it
                    // is the .smwu path assigned above.
                    result = sceneCacheBuilder.OutputWorkspaceConnectionInfo.Server;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Error);
            }
            return result;
        }

        /// <summary>
        /// 获得输出的工作空间路径
        /// </summary>
        /// <returns></returns>
        private string GetOutputWorkspaceFilePath()
        {
            // For example, DataDirectory C:\Release and caption World give C:\Release\World.smwu.
            return m_DataDirectory  + Path.DirectorySeparatorChar + m_outputWorkspaceFileName + ".smwu";
        }

        /// <summary>
        /// 创建发布条目
        /// </summary>
        private void CreateItem()
        {
            try
            {
                // A new item is created before the workspace is read, so with a null
                // m_sourceWorkspace the access below throws, is logged, and the item stays empty.
                m_item = new iMapReleaseItem();
                if (m_sourceWorkspace.Maps.Count > 0)
                {
                    // Only the first map and the first scene by index are chosen;
                    // InitializeFormConfig can override them.
                    m_item.Map = m_sourceWorkspace.Maps[0];
                }

                if (m_sourceWorkspace.Scenes.Count > 0)
                {
                    m_item.Scene = m_sourceWorkspace.Scenes[0];
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Error);
            }
        }

#endregion

        #endregion

        #region 事件处理

        /// <summary>
        /// 激发MapPreloadProgressChanged事件
        /// </summary>
        /// <returns>布尔型，表示是否继续操作过程，
        /// True表示未取消继续操作过程，False表示已取消操作过程并应停止处理过程，不能再做其他Workspace相关操作</returns>
        private bool InvokeMapPreloadProgressChangedEvent()
        {
            bool result = true;
            try
            {
                // The percentage is the step index divided by the total, times 100, truncated and
                // capped at 100; for example, step 3 of 5 gives 60.
                MapPreloadProgressChangedEventArgs eventArgs = new MapPreloadProgressChangedEventArgs(Math.Min(100, (int)((double)m_currentStepIndex / m_totalStepCount * 100)));
                InvokeMapPreloadProgressChangedEvent(eventArgs);
                // The index advances only when the handler did not cancel. An exception in this
                // method is logged and treated as not cancelled.
                result = !eventArgs.Cancel;
                if (result)
                {
                    m_currentStepIndex++;
                }
            }
            catch(Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Error);
            }
            return result;
        }

        private void InvokeMapPreloadProgressChangedEvent(MapPreloadProgressChangedEventArgs args)
        {
            try
            {
                // Handlers run synchronously, so Cancel set by a handler is already visible when
                // the caller reads it. An exception from a handler is logged here, and whatever
                // Cancel held at that point is still used.
                if (MapPreloadProgressChanged != null)
                {
                    MapPreloadProgressChanged(this, args);
                }
            }
            catch(Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Error);
            }
        }

        /// <summary>
        /// Raised after each preload stage. Setting Cancel in the args makes PreLoad skip the
        /// stages that follow.
        /// </summary>
        internal event MapPreloadProgressChangedEventHandler MapPreloadProgressChanged;

#endregion
    }
}
