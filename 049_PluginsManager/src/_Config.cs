/*
 * Holds static configuration for the plugin manager: file filters, relative paths, a request
 * timeout, the shared User object and the application Settings. The static constructor runs on
 * first access to any member. It loads the user from a file, starts a time-stamped log file when
 * logging is enabled, and creates the cache folders. Path templates containing {0} are filled in
 * by callers and resolved through _Toolkit.GetFullPath.
 */
using System.IO;

namespace PluginsManager
{


	/// <summary>
	/// 配置类
	/// </summary>
	public class _Config
	{
		#region 变量
		/// <summary>
		/// Pipe-separated patterns; the logo variant accepts only files named logo with one of
		/// these extensions.
		/// </summary>
		internal const string cfg_ImageFileFilter = "*.jpeg|*.gif|*.jpg|*.png|*.bmp";
		internal const string cfg_LogoFileFilter = "logo.jpeg|logo.gif|logo.jpg|logo.png|logo.bmp";

		internal static int cfg_RequestTimeOut = 30000;
		internal static string cfg_DesktopPath = ".";
		/// <summary>
		/// Built once at type initialization as ".\plugins\". Changing cfg_DesktopPath later does
		/// not update it.
		/// </summary>
		internal static string cfg_PluginsPath = cfg_DesktopPath + @"\plugins\";
		internal static string cfg_WorkEnvDir = "../WorkEnvironment/";
		internal static string cfg_LogoTempFileName = "_sm_logo_{0}.tmp";

		internal static string cfg_CacheFolder = "./PluginManager/Cache/";
		internal static string cfg_CacheResultMsgFile = "./PluginManager/ResultMsgList.xml";
		internal static string cfg_CacheCagalogListFile = "./PluginManager/Cache/CagalogList.xml";

		internal static string cfg_CacheHotPluginListFile = "./PluginManager/Cache/hotlist.xml";
		internal static string cfg_CacheOnlinePluginListFile = "./PluginManager/Cache/onlinelist.xml";

		internal static string cfg_FileName_PluginInfo = "PluginInfo.dat";
		internal static string cfg_TransListFile = "./PluginManager/transportList.dat";

		internal static string cfg_CacheLogoFile = "./PluginManager/Cache/Logo/~{0}.tmp";
		internal static string cfg_CacheLogoFolder = "./PluginManager/Cache/Logo/";
		internal static string cfg_logFilePath = "./PluginManager/Log/{0}.log";
		/// <summary>
		/// Empty unless the static constructor succeeds in setting up logging.
		/// </summary>
		internal static string cfg_currentLogFile = string.Empty;
		internal static string cfg_userFile = "./PluginManager/userdata.dat";

		internal static string cfg_UpdateTool = "./PluginManager/update.exe";
		private static User cfg_User = null;

		internal static int param_MinCommentCount = 4;
		

		#endregion

		#region 构造函数
		static _Config()
		{
			// Runs before and outside the try block, so a throw here is not caught by this
			// constructor.
			cfg_User = User.SerializeFromFile(cfg_userFile);
			try
			{
				if (Setting.IsOutputLog)
				{
					try
					{
						// One log file per start, named from the current time formatted for use in
						// a path.
						cfg_currentLogFile = _Toolkit.GetFullPath(string.Format(cfg_logFilePath, _Toolkit.FormatDateTimeForPath(System.DateTime.Now)));
						FileInfo fInfo = new FileInfo(cfg_currentLogFile);
						// The folder must exist before the first log line is written.
						if (!System.IO.Directory.Exists(fInfo.DirectoryName))
							System.IO.Directory.CreateDirectory(fInfo.DirectoryName);
						_Toolkit.OutputLog(Properties.Resources.String_Log_ProgramStart);
					}
					catch
					{ }
				}
				// Runs even when logging is off or log setup failed, because that part has its own
				// catch.
				CreateCacheFolder();
				
			}
			catch
			{ }
		}
		#endregion
		#region 公用方法
		/// <summary>
		/// 创建缓存目录
		/// </summary>
		private static void CreateCacheFolder()
		{
			try
			{
				string path = _Toolkit.GetFullPath(cfg_CacheFolder);
				if (!System.IO.Directory.Exists(path))
				{
					System.IO.Directory.CreateDirectory(path);
				}
				path = _Toolkit.GetFullPath(cfg_CacheLogoFolder);
				if (!System.IO.Directory.Exists(path))
				{
					System.IO.Directory.CreateDirectory(path);
				}
			}
			catch (System.Exception ex)
			{
				_Toolkit.OutputLog(ex);
			}
		}
		#endregion

		#region 公共函数
		internal static User User
		{
			get
			{
				// Creates an empty User on demand, so this getter never returns null, even after
				// null has been assigned.
				if (cfg_User == null)
				{
					cfg_User = new User();
				}
				return cfg_User;
			}
			set
			{
				cfg_User = value;
			}
		}
		internal static PluginsManager.Properties.Settings Setting
		{
			get
			{
				// Returns the shared default Settings instance, so a change here is visible to
				// every caller.
				return PluginsManager.Properties.Settings.Default;
			}
		}

		/// <summary>
		/// 获取插件Logo的路径
		/// </summary>
		/// <param name="id">插件ID</param>
		/// <returns>插件Logo的路径</returns>
		public static string GetCacheLogoPath(int id)
		{
			string strReturn = string.Empty;
			try
			{
				// For example, id 12 becomes "./PluginManager/Cache/Logo/~12.tmp" before it is
				// made a full path.
				strReturn = _Toolkit.GetFullPath(string.Format(cfg_CacheLogoFile, id));
				return strReturn;
			}
			catch (System.Exception ex)
			{
				_Toolkit.OutputLog(ex);
			}
			// An empty string means resolving the path failed and the error was logged.
			return strReturn;
		}
		#endregion
	}
}
