/*
 * Starts the plugin manager as a single instance: a named mutex keyed on the assembly's location
 * makes a second launch of the same copy return at once. Startup builds the shared ListManager and
 * loads environments, installed plugins and saved transfers in that order. It then shows
 * WindowMain while two background threads log in, check program and plugin updates, and warm the
 * web caches. Work that must show UI from a background thread is sent to the window's dispatcher.
 * WindowMain and ListManager are static and are shared with the other classes through ManagerApp.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows;
using System.IO;
using System.Xml;



namespace PluginsManager
{
	public static class ManagerApp
	{
		private static WindowMain m_windowMain;
		private static ListManager m_listManager;

        static System.Threading.Mutex mutex = null;

		[STAThread]
		public static void Main()
        {
            // The mutex name is the assembly's code base, so only copies launched from the same
            // location exclude each other.
            mutex = new System.Threading.Mutex(true, System.Windows.Application.ResourceAssembly.CodeBase);
            // A zero timeout makes this a non-blocking check: if another process owns the mutex,
            // Main returns immediately and nothing starts.
            if (mutex.WaitOne(TimeSpan.Zero, true))
            {
                // Makes relative paths resolve against the application folder, wherever the
                // program was launched from.
                System.Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
                // Assigned before the loaders run, because InitLocalPlugins and Transport.FromFile
                // reach the lists through ManagerApp.ListManager.
                ListManager = new ListManager();
                ListManager.LoadWorkEnvironments();
                ListManager.InitLocalPlugins();
                // Loaded after the local scan, because restoring transfers compares them with
                // LocalPlugins and appends to ReleasePlugins.
                ListManager.Transport.FromFile(_Toolkit.GetFullPath(_Config.cfg_TransListFile));
                ListManager.LocalPlugins.Sort(SortField.Name, false);
                // Created before the threads start, because the first thread calls methods on
                // WindowMain.
                WindowMain = new WindowMain();

                // Both threads use default settings, so they are foreground threads and the
                // process does not end until they finish too.
                Thread thread0 = new Thread(InitInBackground1);
                thread0.Start();
                Thread thread2 = new Thread(InitInBackground2);
                thread2.Start();
                Application app = new Application();
                app.ShutdownMode = ShutdownMode.OnMainWindowClose;
                // Blocks until the main window closes, after which the mutex is released.
                app.Run(WindowMain);
                mutex.ReleaseMutex();
            }
		}

		public static WindowMain WindowMain
		{
			get { return m_windowMain; }
			set { m_windowMain = value; }
		}

		public static ListManager ListManager
		{
			get { return m_listManager; }
			set { m_listManager = value; }
		}

		/// <summary>
		/// 线程1，登录、检查程序更新、检查插件更新
		/// </summary>
		private static void InitInBackground1()
		{
			try
			{
				if (_Toolkit.CheckInternet())
				{
					LoginBackground();
					CheckProgramUpdate();
					CheckPluginsUpdate();
				}
			}
			catch (System.Exception ex)
			{
				_Toolkit.OutputLog(ex);
			}
		}
		/// <summary>
		/// 线程2，初始化缓存、清理缓存、服务器业务状态
		/// </summary>
		private static void InitInBackground2()
		{
			try
			{
				_WebAPIs.InitResultMessageList(false);
				_WebAPIs.InitCagalogList(false);
				if (_Toolkit.CheckInternet())
				{
					_WebAPIs.UpdateCache();
				}
			}
			catch (System.Exception ex)
			{
				_Toolkit.OutputLog(ex);
			}
		}
		/// <summary>
		/// 检查程序更新
		/// </summary>
		private static void CheckProgramUpdate()
		{
			try
			{
				// The running program's version comes from the WinForms product version.
				Version currentVersion = new Version(System.Windows.Forms.Application.ProductVersion);
				string xmlStr = _Toolkit.GetWebContent(_WebAPIs.GetProgramVersionUrl(), false);
				if (xmlStr.Length > 0)
				{
					XmlDocument doc = new XmlDocument();
					doc.XmlResolver = null;
					doc.InnerXml = xmlStr;
					// The second child node of the reply is taken as the element holding a manager
					// version and an update-tool version.
					XmlNode xNode = doc.ChildNodes[1]["manager"];
					Version newVersion = new Version(xNode.InnerText);
					if (newVersion > currentVersion)
					{
						XmlNode xTool = doc.ChildNodes[1]["update"];
						Version versionTool = new Version(xTool.InnerText);
						// The prompt and download run through the window's dispatcher, because
						// this code is on a background thread and the message box needs the UI
						// thread. Invoke blocks this thread until the prompt and any download
						// finish.
						WindowMain.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal,
                            new ThreadStart(()=>{UpdateProgram(versionTool);}));
					}
				}
			}
			catch (System.Exception ex)
			{
				_Toolkit.OutputLog(ex);
			}
		}

		internal static void UpdateProgram(Version versionTool)
		{
			try
			{
				// 程序存在更新
				if (MessageBox.Show(Properties.Resources.String_HasUpdate, Properties.Resources.String_Title, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
				{
					#region 判断升级工具
					string updateToolPath = _Toolkit.GetFullPath(_Config.cfg_UpdateTool);
					// The update tool is downloaded when it is missing or its product version is
					// lower than the one the server reported; for example, tool 1.0 with server
					// 1.1 triggers a download.
					bool isDownloadTool = true;
					if (System.IO.File.Exists(updateToolPath))
					{
						System.Diagnostics.FileVersionInfo version = System.Diagnostics.FileVersionInfo.GetVersionInfo(updateToolPath);
						if (new Version(version.ProductVersion) >= versionTool)
						{
							isDownloadTool = false;
						}
					}
					if (isDownloadTool)
					{
						// The package is saved beside the tool as update.zip, unpacked into
						// ./PluginManager and then deleted.
						string tempPath = _Toolkit.GetFullPath(@"./PluginManager/update.zip");
						_Toolkit.DownloadFile(_WebAPIs.GetUpdateToolPackageUrl(), tempPath);
						if (File.Exists(tempPath))
						{
							_Toolkit.Zip.UnZIP(tempPath, _Toolkit.GetFullPath(@"./PluginManager"), null);
							File.Delete(tempPath);
						}
					}
					#endregion
					// The tool is launched with the configured server root as its only argument.
					System.Diagnostics.Process.Start(updateToolPath, _Config.Setting.UrlRoot);
				}
			}
			catch (Exception ex)
			{
				_Toolkit.OutputLog(ex);
			}
		}
		/// <summary>
		///  检查插件更新
		/// </summary>
		private static void CheckPluginsUpdate()
		{
			foreach (Plugin plugin in ListManager.LocalPlugins)
			{
				try
				{
					// 联网插件检查是否有更新
					if (plugin.PluginInfo.ID > 0)
					{
						// Only plugins with a positive ID are checked against the server. Comment
						// count and score are copied whenever they differ; caption, description
						// and size are filled only when empty or zero locally. Any such change
						// rewrites the local info file and deletes the cached logo. A newer server
						// version only sets CanUpdate and adds the plugin to UpdatePlugins; it
						// does not count as a change.
						bool isChanged = false;
						PluginInfo info = _Toolkit.GetPluginInfo(plugin.PluginInfo.ID);
						if (info != null)
						{
							/* 插件最新版本相对于安装工具插件的信息：
							 * 1. 评论数、评分发生变化
							 * 2. 其它信息为空
							 * 真实插件更新
							 * 1. 插件版本不一样
							 * 最后以xml的方式更新插件信息文件
							 */
							if (plugin.PluginInfo.CommentCount != info.CommentCount)
							{
								plugin.PluginInfo.CommentCount = info.CommentCount;
								isChanged = true;
							}
							if (plugin.PluginInfo.Score != info.Score)
							{
								plugin.PluginInfo.Score = info.Score;
								isChanged = true;
							}
							if (plugin.PluginInfo.Caption == string.Empty)
							{
								plugin.PluginInfo.Caption = info.Caption;
								isChanged = true;
							}
							if (plugin.PluginInfo.Description == string.Empty)
							{
								plugin.PluginInfo.Description = info.Description;
								isChanged = true;
							}
							if (plugin.PluginInfo.Size == 0)
							{
								plugin.PluginInfo.Size = info.Size;
								isChanged = true;
							}
							if (plugin.PluginInfo.Version < info.Version)
							{
								plugin.CanUpdate = true;
								ListManager.UpdatePlugins.Add(plugin);
							}
							if (isChanged)
							{
								PluginInfo.SerializeToFile(plugin.PluginInfo, _Toolkit.CombinePath(plugin.LocalPath, _Config.cfg_FileName_PluginInfo));

								string Logopath = _Config.GetCacheLogoPath(plugin.PluginInfo.ID);
								// 删除图标缓存，以使更新显示
								if (File.Exists(Logopath))
								{
									 File.Delete(Logopath);
								}
							}
						}
					}
                    // Called after each plugin inside its own try, so one failing plugin does not
                    // stop the others.
                    WindowMain.RefreshDisplayCount();
				}
				catch (System.Exception ex)
				{
					_Toolkit.OutputLog(ex);
				}
			}

		}

		private static void LoginBackground()
		{
			try
			{
				// Auto-login runs only when it is enabled, the user is not already logged in, and
				// both name and password are stored.
				if (_Config.Setting.IsAutoLogin && !_Config.User.IsLogin &&
					_Config.User != null && _Config.User.Name.Length > 0 && _Config.User.PassWord.Length > 0)
				{
					string uri = _WebAPIs.GetLoginUrl(_Config.User.Name,_Config.User.PassWord);

					string xmlStr = _Toolkit.GetWebContent(uri);
					if (xmlStr.Length > 0)
					{
						XmlDocument doc = new XmlDocument();
						doc.XmlResolver = null;
						doc.InnerXml = xmlStr;
						XmlNode xNode = doc.ChildNodes[1];
						// The reply's check element must parse as a boolean. True means success,
						// and the message element then holds the user ID.
						string check = xNode["check"].InnerText;
						if (bool.Parse(check))
						{
							//这里把userid设为保存成功的信息
							_Config.User.ID = xNode["message"].InnerText;

                            // If the reply has no cookie, the login URL is requested a second time
                            // and the cookie is read from that reply.
                            if (xmlStr.Contains("cookie") == true)
                            {
                                _Config.User.Cookie = xNode["cookie"].InnerText;
                            }
                            else
                            {
                                string sSessionID = _Toolkit.GetWebContent(uri);
                                //状态信息
                                if (sSessionID.Length > 0)
                                {
                                    XmlDocument osSessionIDDoc = new XmlDocument();
                                    osSessionIDDoc.XmlResolver = null;
                                    osSessionIDDoc.InnerXml = sSessionID;
                                    XmlNode sSessionIDxNode = osSessionIDDoc.ChildNodes[1];
                                    _Config.User.Cookie = sSessionIDxNode["cookie"].InnerText;
                                }
                            }
						}
					}
				}
				// The window's login display is updated whether or not a login was attempted.
				WindowMain.SetLoginState();
			}
			catch (System.Exception ex)
			{
				_Toolkit.OutputLog(ex);
			}
		}
	}
}
