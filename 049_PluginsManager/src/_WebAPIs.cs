/*
 * Builds every server address the plugin manager uses by formatting fixed relative templates and
 * joining them to the configured root. It also fetches and caches the server's lookup lists.
 * User-typed text goes through Escape before it enters a query string. InitResultMessageList and
 * InitCagalogList parse XML either fresh from the server or from a cache file, replace the shared
 * static dictionaries only after parsing, and rewrite the cache only with server data. UpdateCache
 * runs both loads and then the online plugin list refresh, and each one logs its failures instead
 * of throwing them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Net;
using System.IO;

namespace PluginsManager
{
    /// <summary>
    /// All members are static. The two dictionaries are shared across the process, and the loaders
    /// replace them whole rather than editing them in place.
    /// </summary>
    public class _WebAPIs
    {
        /// <summary>
        /// 添加收藏的URL,根据AID与插件ID判断要添加的插件
        /// </summary>
        /// <param name="aid"></param>
        /// <param name="pluginId"></param>
        /// <returns></returns>
        public static string GetAddFavourUrl(string aid,string pluginId)
        {
            // The formatted query is appended to UrlRoot, so a plugin id of 12 ends up as id=12
            // after the configured root.
            return _Config.Setting.UrlRoot + string.Format(_AddFavourUrl, aid, pluginId);
        }
        /// <summary>
        /// 提交评论的URL
        /// </summary>
        /// <param name="aid"></param>
        /// <param name="pluginId"></param>
        /// <param name="title"></param>
        /// <param name="comment"></param>
        /// <returns></returns>
        public static string GetGiveCommentUrl(string aid,int pluginId,string title,string comment)
        {
            // Title and comment are escaped while aid and id are inserted as given; a title of a&b
            // becomes a%26b, so it cannot start another parameter.
            return _Config.Setting.UrlRoot + string.Format(_CommentUrl, aid, pluginId, Escape(title), Escape(comment));
        }
        /// <summary>
        /// Escapes a text typed by the user for a query string value.
        /// </summary>
        private static string Escape(string text)
        {
            // A null text becomes an empty value rather than an exception, so an empty field still
            // yields a well-formed parameter.
            return Uri.EscapeDataString(text ?? string.Empty);
        }
        /// <summary>
        /// 举报的URL
        /// </summary>
        /// <param name="aid"></param>
        /// <param name="pluginId"></param>
        /// <param name="exposeInfo"></param>
        /// <returns></returns>
        public static string GetExposeUrl(string aid, int pluginId, string exposeInfo)
        {
            // Only the report text passes through Escape; the user and plugin ids go in as given.
            return _Config.Setting.UrlRoot + string.Format(_ExposeUrl, aid, pluginId, Escape(exposeInfo));
        }
        /// <summary>
        /// 取消收藏的URL,根据AID与插件ID判断要取消的插件
        /// </summary>
        /// <param name="aid"></param>
        /// <param name="pluginId"></param>
        /// <returns></returns>
        public static string GetAddFavorUrl(string aid, int pluginId)
        {
            // Formats the same favor query text as GetAddFavourUrl, but takes the plugin id as an
            // int instead of a string.
            return _Config.Setting.UrlRoot + string.Format(_AddFavorUrl, aid, pluginId);
        }
        /// <summary>
        /// 提交评分的URL
        /// </summary>
        /// <param name="aid"></param>
        /// <param name="pluginId"></param>
        /// <param name="score"></param>
        /// <returns></returns>
        public static string GetGiveScoretUrl(string aid, int pluginId,string score)
        {
            // The score string is inserted without escaping.
            return _Config.Setting.UrlRoot+string.Format(_ScoreUrl, aid, pluginId,score);
        }
        /// <summary>
        /// Web前端的评论与评分的URL
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string GetWebScoreAndCommentUrl(string id)
        {
            return _Config.Setting.UrlRoot + string.Format(_WebScoreAndCommentUrl, id);
        }
        /// <summary>
        /// Web端首页URL
        /// </summary>
        public static string WebHomePageUrl
        {
            get { return _Config.Setting.UrlRoot + _WebHomePageUrl; }
        }
        /// <summary>
        /// Web注册的URL
        /// </summary>
        public static string WebRegisterUrl
        {
            // The registration and password pages are built on AppCenterRoot, not UrlRoot.
            get { return _Config.Setting.AppCenterRoot + _WebRegisterUrl; }
        }
        /// <summary>
        /// 找回密码的URL
        /// </summary>
        public static string WebForgetPasswordrUrl
        {
            get { return _Config.Setting.AppCenterRoot + _WebForgetPasswordUrl; }
        }
        /// <summary>
        /// 获取所有分类
        /// </summary>
        public static Dictionary<string, string> CatalogList
        {
            // Returns the current shared dictionary, which stays empty until InitCagalogList has
            // loaded a list.
            get { return m_dictCatalogList; }
            set { m_dictCatalogList = value; }
        }
        /// <summary>
        /// 获取返回的ID和信息映射表
        /// </summary>
        public static Dictionary<string, string> ResultMessageList
        {
            // Maps result ids to message texts, and stays empty until InitResultMessageList has
            // loaded at least one entry.
            get { return m_dictResultMessageList; }
            set { m_dictResultMessageList = value; }
        }
        /// <summary>
        /// 初始化返回的ID和信息的映射表
        /// </summary>
        /// <param name="isFormSever"></param>
        public static void InitResultMessageList(bool isFormSever)
        {
            try
            {
                string sourceStr = string.Empty;
                // Server text is fetched fresh on every call. Otherwise the cache file is read,
                // and a missing file leaves sourceStr empty, so nothing changes.
                if (isFormSever)
                {
                    sourceStr = _Toolkit.GetWebContent(GetResultMessageListUrl());
                }
                else
                {
                    string path = _Toolkit.GetFullPath(_Config.cfg_CacheResultMsgFile);
                    if (File.Exists(path))
                    {
                        using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                        {
                            StreamReader sr = new StreamReader(fs);
                            sourceStr = sr.ReadToEnd();
                        }
                    }
                }
                // The first top-level node is taken as the list, and each of its children as one
                // entry carrying id and msg attributes.
                if (sourceStr.Length > 0)
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.InnerXml = sourceStr;
                    XmlNode root = xmlDoc.ChildNodes[0];
                    Dictionary<string, string> dict = new Dictionary<string, string>();
                    foreach (XmlNode node in root)
                    {
                        try
                        {
                            // A child that lacks either attribute, or repeats an id already added,
                            // throws and is skipped on its own, so one bad entry does not drop the
                            // rest.
                            dict.Add(node.Attributes["id"].Value, node.Attributes["msg"].Value);
                        }
                        catch { }
                    }
                    // The shared list and the cache are replaced only when at least one entry
                    // parsed, so an empty or wholly malformed reply keeps the previous messages.
                    if (dict.Count > 0)
                    {
                        m_dictResultMessageList = dict;
                        if (isFormSever)
                        {
                            // The cache holds the raw server text, and FileMode.Create truncates
                            // the older cache, so the next offline load reads exactly this reply.
                            using (FileStream fs = new FileStream(_Toolkit.GetFullPath(_Config.cfg_CacheResultMsgFile), FileMode.Create, FileAccess.Write))
                            {
                                StreamWriter sw = new StreamWriter(fs);
                                sw.Write(sourceStr);
                                sw.Close();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Network, file and XML errors end here and leave the shared list as it was.
                _Toolkit.OutputLog(ex);
            }
        }
        /// <summary>
        /// 初始化所有插件的分类
        /// </summary>
        /// <param name="isFromServer"></param>
        internal static void InitCagalogList(bool isFromServer)
        {
            try
            {
                // The cache folder is created before anything is read, so the catalog cache file
                // written later in this method has a place to go.
                string dicPath = _Toolkit.GetFullPath(_Config.cfg_CacheFolder);
                if (!Directory.Exists(dicPath))
                {
                    Directory.CreateDirectory(dicPath);
                }
                string listStr = string.Empty;
                if (isFromServer)
                {
                     listStr= _Toolkit.GetWebContent(GetCatalogListUrl(),false);
                }
                else
                {
                    string path = _Toolkit.GetFullPath(_Config.cfg_CacheCagalogListFile);
                    if (File.Exists(path))
                    {
                        using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                        {
                            StreamReader sr = new StreamReader(fs);
                            listStr = sr.ReadToEnd();
                        }
                    }
                }
                if (listStr.Length > 0)
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.InnerXml = listStr;
                    // Uses the second top-level node, so the reply must have another node before
                    // the list element, such as an XML declaration.
                    XmlNode root = xmlDoc.ChildNodes[1];
                    Dictionary<string, string> catalogDict = new Dictionary<string, string>();
                    foreach (XmlNode node in root.ChildNodes)
                    {
                        // Each entry needs id and catalogname child elements. A missing element or
                        // a repeated id throws out of the whole loop to the outer catch, so the
                        // old catalog stays in place.
                        catalogDict.Add(node["id"].InnerText, node["catalogname"].InnerText);
                    }
                    // Unlike the message list, a reply whose list element has no entries replaces
                    // the catalog with an empty one.
                    m_dictCatalogList = catalogDict;
                    if (isFromServer)
                    {
                        // The cache is rewritten only with server data, never with text that was
                        // just read from the cache itself.
                        using (FileStream fs = new FileStream(_Toolkit.GetFullPath(_Config.cfg_CacheCagalogListFile), FileMode.Create, FileAccess.Write))
                        {
                            StreamWriter sw = new StreamWriter(fs);
                            sw.Write(listStr);
                            sw.Close();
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
        /// 检查是否是正确的msg id
        /// </summary>
        /// <param name="msgID"></param>
        public static bool IsSuccessResult(string msgID)
        {
            bool isSuccess = false;
            try
            {
                int id = 0;
                // Numeric ids count as success only from 1000 through 1999: 1005 is true, while
                // 999 and 2003 are false. Text that is not an integer, such as ok, counts as
                // success.
                if (int.TryParse(msgID, out id))
                {
                    if (id >= 1000 && id < 2000)
                    {
                        isSuccess = true;
                    }
                }
                else
                {
                    isSuccess = true;
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
            return isSuccess;
        }
        /// <summary>
        /// 获取返回的ID和对应的信息的列表的URL
        /// </summary>
        /// <returns></returns>
        public static string GetResultMessageListUrl()
        {
            return _Config.Setting.UrlRoot + _ResultMessageListUrl;
        }
        /// <summary>
        /// 更新在线插件的缓存列表
        /// </summary>
        internal static void UpdatePluginList()
        {
            try
            {
                // The refresh is skipped entirely when _Toolkit.CheckInternet reports no
                // connection, which leaves both cache files untouched.
                if (_Toolkit.CheckInternet())
                {
                    //更新热门插件的缓存
                    string hotUrl = GetOnlineUrl("hot");
                    string sourceStr = _Toolkit.GetWebContent(hotUrl, false);
                    // A null or empty reply leaves the old hot-list cache in place.
                    if (sourceStr != null && sourceStr.Length > 0)
                    {
                        //保存到缓存文件
                        using (FileStream fs = new FileStream(_Toolkit.GetFullPath(_Config.cfg_CacheHotPluginListFile), FileMode.Create, FileAccess.Write))
                        {
                            StreamWriter sw = new StreamWriter(fs);
                            sw.Write(sourceStr);
                            sw.Close();
                        }
                    }
                    //更新全部在线插件的缓存
                    string allUrl = GetOnlineUrl("all");
                    // The full list is fetched even when the hot list was empty. Each cache file
                    // is written only from its own reply, and an exception in the hot step skips
                    // this step too, since both share one try block.
                    sourceStr = _Toolkit.GetWebContent(allUrl, false);

                    if (sourceStr.Length > 0)
                    {
                        //保存到缓存文件
                        using (FileStream fs = new FileStream(_Toolkit.GetFullPath(_Config.cfg_CacheOnlinePluginListFile), FileMode.Create, FileAccess.Write))
                        {
                            StreamWriter sw = new StreamWriter(fs);
                            sw.Write(sourceStr);
                            sw.Close();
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
        /// 获取截图的URL
        /// </summary>
        /// <returns></returns>
        public static string GetPreviewUrl(int pluginID,int index)
        {
            // The screenshot index is turned into text before formatting, and the template always
            // adds state=true.
            return string.Format(_Config.Setting.UrlRoot + _PreviewUrl,pluginID,index.ToString());
        }
        /// <summary>
        /// 获取服务器上传文件指针的URL(该指针所指即为文件在服务器上传文件的长度)
        /// </summary>
        public static string GetUserUploadPositionUrl(string pluginID,string UserID,string fileName)
        {
            // Builds the same address that GetUserUploadPosition requests, but takes the plugin
            // and user ids as strings.
            return string.Format(_Config.Setting.UrlRoot + _UserUploadPositionUrl, pluginID, UserID,fileName);
        }
        /// <summary>
        /// 获取Aid用户的插件文件在服务器中所处的位置
        /// </summary>
        /// <param name="pluginID">插件ID</param>
        /// <param name="UserID">用户账户</param>
        /// <param name="fileName">完整的文件名称(显示名称+.zip)</param>
        /// <returns></returns>
        public static uint GetUserUploadPosition(int pluginID,string UserID,string fileName)
        {
            uint position = 0;
            try
            {
                string url = string.Format(_Config.Setting.UrlRoot + _UserUploadPositionUrl, pluginID, UserID,fileName);
                string sourceStr = _Toolkit.GetWebContent(url, _Config.User.Cookie);
                if (sourceStr.Length > 0)
                {
                    // The reply is split at colons and the second piece is parsed, so pos:4096
                    // yields 4096. A reply without a colon, with non-numeric text or with a
                    // negative number throws, is logged, and 0 is returned.
                    position = uint.Parse(sourceStr.Split(new char[] { ':' })[1]);
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
            return position;
        }
        /// <summary>
        /// 获取指定的插件及所在位置
        /// </summary>
        /// <param name="pluginID"></param>
        /// <param name="position"></param>
        /// <returns></returns>
        public static string GetDownloadUrl(int pluginID,uint position)
        {
            // pos is a byte offset into the package. DownloadInfo passes 0 at setup and the local
            // file length when its worker starts.
            return string.Format(_Config.Setting.UrlRoot + _DownloadUrl, pluginID, position);
        }
        /// <summary>
        /// 获取插件详细信息的URL
        /// </summary>
        /// <param name="id"></param>
        /// <param name="isDetail"></param>
        /// <returns></returns>
        public static string GetInfoUrl(int id, bool isDetail)
        {
            // isDetail is written as detail=1 or detail=0.
            return string.Format(_Config.Setting.UrlRoot + _InfoUrl, id, isDetail ? "1" : "0");
        }
        /// <summary>
        /// 获取登陆URL
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="passWord"></param>
        /// <returns></returns>
        public static string GetLoginUrl(string userName, string passWord)
        {
            // Each credential passes through DES.Encrypt before it is placed in uname and psd.
            return string.Format(_Config.Setting.UrlRoot + _LoginUrl,DES.Encrypt(userName),DES.Encrypt(passWord));
        }
        /// <summary>
        /// 获取搜索URL
        /// </summary>
        /// <param name="keyWord"></param>
        /// <param name="orderKey"></param>
        /// <param name="isDesc"></param>
        /// <param name="isHot">为"hot",未为"con"</param>
        /// <returns></returns>
        public static string GetSearchUrl(string keyWord, string orderKey, bool isDesc, bool isHot)
        {
            string url = string.Empty;
            try
            {
                // The keyword is escaped, the order key is inserted as given, isDesc picks desc or
                // asc, and isHot picks hot or con. If formatting throws, the error is logged and
                // an empty string is returned.
                url = string.Format(_Config.Setting.UrlRoot + _SearchUrl, Escape(keyWord), orderKey, isDesc ? "desc" : "asc",isHot?"hot":"con");
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
            return url;
        }
        /// <summary>
        /// 获取在线插件URL
        /// </summary>
        /// <param name="type">all 为获取所有插件，hot为获取热门插件</param>
        /// <returns></returns>
        public static string GetOnlineUrl(string type)
        {
            string url = string.Empty;
            try
            {
                // type is inserted as given; UpdatePluginList passes hot or all.
                url = string.Format(_Config.Setting.UrlRoot + _OnlineUrl, type);
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
            return url;

        }
        /// <summary>
        /// 获取上传URL
        /// </summary>
        /// <param name="isUpdate"></param>
        /// <returns></returns>
        public static string GetUploadUrl(int pluginID,string userID, bool isUpdate)
        {
            // isUpdate chooses tp=update or tp=upload.
            return _Config.Setting.UrlRoot + string.Format(_UploadUrl, pluginID, userID,isUpdate ? "update" : "upload");
        }
        /// <summary>
        /// 检测当前Cookie是否正确的URL
        /// </summary>
        /// <returns></returns>
        public static string GetCheckCookieUrl()
        {
            return _Config.Setting.UrlRoot + _CheckCookieUrl;
        }
        /// <summary>
        /// 获取插件Logo的URL
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static string GetLogoUrl(int ID)
        {
            return string.Format(_Config.Setting.UrlRoot + _LogoUrl, ID);
        }
        /// <summary>
        /// 获取服务器接受用户信息的URL信息
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string GetUploadInfoUrl(UploadData data)
        {
            // Arguments follow the template order: name, the user id from _Config.User.ID,
            // description, catalog, caption, detail, version, keywords, plugin type. Description,
            // caption, detail and keywords are escaped; the others go in as they are.
            return string.Format(_Config.Setting.UrlRoot + _UploadInfoUrl, data.PluginName, _Config.User.ID,
                Escape(data.Description), data.CatalogID, Escape(data.PluginCaption),
                Escape(data.Detail), data.Version, Escape(data.KeyWords), data.PluginType.ToString());
        }
        public static string GetUpdateInfoUrl(UploadData data,int pluginID)
        {
            // Carries the same fields as an upload, with the plugin id first and the escaped
            // update notes as updatedetail.
            return string.Format(_Config.Setting.UrlRoot + _UpdateInfoUrl, pluginID, _Config.User.ID, data.PluginName,
                Escape(data.Description), data.CatalogID, Escape(data.PluginCaption),
                Escape(data.Detail), data.Version, Escape(data.KeyWords), Escape(data.UpdateContent));
        }
        /// <summary>
        /// 获取插件具体信息的字符串
        /// </summary>
        /// <param name="id"></param>
        /// <param name="isDetail"></param>
        /// <returns></returns>
        public static string GetInfo(int id, bool isDetail)
        {
            // Returns the raw response text for the info address; callers parse it.
            return _Toolkit.GetWebContent(GetInfoUrl(id,isDetail),false);
        }
        #region  用户的插件操作
        /// <summary>
        /// 获取我上传的插件的URL
        /// </summary>
        /// <param name="aid"></param>
        /// <param name="isDetail"></param>
        /// <returns></returns>
        public static string GetUserUploadListUrl(string aid, bool isDetail,bool isCertify)
        {
            // isDetail is written as 1 or 0, and isCertify as true or false in the state
            // parameter.
            return string.Format(_Config.Setting.UrlRoot + _UserUploadListUrl, aid, isDetail ? "1" : "0",isCertify?"true":"false");
        }
        /// <summary>
        /// 获取我上传的插件的相关信息(XML描述)
        /// </summary>
        /// <param name="aid"></param>
        /// <param name="isDetail"></param>
        /// <returns></returns>
        public static string GetUserUploadList(string aid, bool isDetail, bool isCertify)
        {
            return _Toolkit.GetWebContent(GetUserUploadListUrl(aid, isDetail,isCertify),false);
        }
        #endregion
        
        #region 程序更新
        /// <summary>
        /// 获取程序最新版本file或目录结构
        /// </summary>
        public static string GetProgramVersionUrl()
        {
            // The version file, program package and update tool package are fixed paths under
            // update/ with no parameters.
            return _Config.Setting.UrlRoot + _ProgramVersionUrl;
        }
        /// <summary>
        /// 获取程序安装包
        /// </summary>
        /// <returns></returns>
        public static string GetProgramPackageUrl()
        {
            return _Config.Setting.UrlRoot + _ProgramPackageUrl;
        }
        /// <summary>
        /// 获取更新工具安装包
        /// </summary>
        /// <returns></returns>
        public static string GetUpdateToolPackageUrl()
        {
            return _Config.Setting.UrlRoot + _UpdateToolPackageUrl;
        }
        #endregion
        /// <summary>
        /// 获取所有插件分类的URL
        /// </summary>
        /// <returns></returns>
        public static string GetCatalogListUrl()
        {
            return _Config.Setting.UrlRoot + _CatalogListUrl;
        }
        /// <summary>
        /// 获取插件的详细信息页面
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string GetDetailPageUrl(int id)
        {
            return _Config.Setting.UrlRoot + string.Format(_DetailPageUrl,id);
        }
        /// <summary>
        /// 更新插件中心缓存
        /// </summary>
        public static void UpdateCache()
        {
            try
            {
                // Runs messages, then catalog, then plugin lists. Each one catches its own errors,
                // so a failure in one does not stop the next.
                InitResultMessageList(true);
                InitCagalogList(true);
                UpdatePluginList();
               
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        //服务器的URL组合
        //下载插件URL
        private static string _DownloadUrl = @"appopter.ashx?method=download&id={0}&pos={1}";
        //上传插件URL
        private static string _UploadUrl = @"upload/save.aspx?id={0}&aid={1}&tp={2}";
        //用户上传插件的描述信息
        private static string _UploadInfoUrl = @"appopter.ashx?method=upload&name={0}&aid={1}&des={2}&catid={3}&caption={4}&detail={5}&version={6}&keywords={7}&plugintype={8}";
        //检查cookie
        private static string _CheckCookieUrl = @"appopter.ashx?method=cookie";
        //登陆URL
        private static string _LoginUrl = @"AppOpter.ashx?method=login&uname={0}&psd={1}";
        //搜索URL
        private static string _SearchUrl = @"search.ashx?c=win&keywords={0}&orderkey={1}&order={2}&tp={3}";
        //查看某插件详细
        private static string _InfoUrl = @"GetInfo.ashx?c=win&id={0}&detail={1}";
        //查看在线插件
        private static string _OnlineUrl = @"Search.ashx?c=win&tp={0}";
        //查看某个插件的LOGO
        private static string _LogoUrl = @"GetImg.ashx?id={0}";
        //查看我上传的插件
        private static string _UserUploadListUrl = @"Getinfo.ashx?c=win&aid={0}&detail={1}&state={2}";
        //查看我上传的插件的位置(自动调整)
        private static string _UserUploadPositionUrl = @"/upload/save.aspx?id={0}&aid={1}&check={2}";
        //查看插件的截图(图片列表)
        private static string _PreviewUrl = @"GetImg.ashx?id={0}&index={1}&state=true";
        //更新用户的插件
        private static string _UpdateInfoUrl = @"appopter.ashx?method=update&id={0}&aid={1}&name={2}&des={3}&catid={4}&caption={5}&detail={6}&version={7}&keywords={8}&updatedetail={9}";
        //获取程序的最新版本目录结构
        private static string _ProgramVersionUrl = @"update/version.xml";
        //获取最新程序安装包
        private static string _ProgramPackageUrl = @"update/manager.zip";
        //获取最新更新工具安装包
        private static string _UpdateToolPackageUrl = @"update/update.zip";
        //检查返回信息的描述信息的URL
        private static string _ResultMessageListUrl = @"appopter.ashx?method=msglist";
        //插件分类的URL
        private static string _CatalogListUrl = @"appopter.ashx?method=catlist";
        //详细信息(评分及评论)页面的URL
        private static string _DetailPageUrl = @"winform/winpluginshow.aspx?id={0}";
        //发布评论的URL
        private static string _CommentUrl = @"appopter.ashx?method=comment&aid={0}&id={1}&title={2}&com={3}";
        //发布评分的URL
        private static string _ScoreUrl = @"appopter.ashx?method=score&aid={0}&id={1}&score={2}";
        //发布加入收藏的URL
        private static string _AddFavourUrl = @"appopter.ashx?method=favor&aid={0}&id={1}";
        //举报插件的URL
        private static string _ExposeUrl = @"usermanage.ashx?method=expose&uid={0}&id={1}&expinfo={2}";
        //发布取消收藏的URL
        private static string _AddFavorUrl = @"appopter.ashx?method=favor&aid={0}&id={1}";
        //主页的URL
        private static string _WebHomePageUrl = @"";
        //详细信息的评论评分的URL
        private static string _WebScoreAndCommentUrl = @"AppCenter/PluginShow.aspx?id={0}&opt=score";
        //注册的URL
        private static string _WebRegisterUrl = @"SSO/Usercenter/Sign_up.aspx?From=OnlineStore";
        //找回密码的URL
        private static string _WebForgetPasswordUrl =@"SSO/UserCenter/GetPassword.aspx";

        /// <summary>
        /// Both dictionaries start empty, so lookups before any load find no entries instead of
        /// failing on null.
        /// </summary>
        private static Dictionary<string, string> m_dictCatalogList = new Dictionary<string, string>();
        private static Dictionary<string, string> m_dictResultMessageList = new Dictionary<string, string>();
    }
}
