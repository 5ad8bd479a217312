/*
 * Reads the application's startup XML file into five section objects (startup, system, data,
 * visualization, user interface), which the rest of the program reads through read-only
 * properties. Load resolves the file path, reads the root node's fileVersion attribute into
 * Version, and picks a loader by that number. LoadV610 builds fresh section objects and fills them
 * one attribute at a time. Each group of settings is read in its own try block, so a missing node
 * or attribute stops only that group and the rest of the file still loads. The section properties
 * return null until LoadV610 has run.
 */
using System.Xml;
using static SuperMap.Desktop.CommonToolkit;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 应用程序配置类，通过此类可以方便的访问应用程序的配置内容
	/// </summary>
	internal class ApplicationConfig : XMLBase
    {
        #region [变量] 启动配置相关

        /// <summary>
        /// These five section fields stay null until LoadV610 runs, and each run replaces them with
        /// new objects. References taken from the properties before a reload keep the old values.
        /// </summary>
        private XMLStartup m_xmlStartup = null;
        private XMLSystem m_xmlSystem = null;
        private XMLData m_xmlData = null;
        private XMLVisualization m_xmlVisualization = null;
        private XMLUserInterface m_xmlUserInterface = null;
        /// <summary>
        /// This is a relative default, and because the field is internal, other code in the
        /// assembly can overwrite it directly.
        /// </summary>
        internal string m_workEnvironmentPathRoot = @"../WorkEnvironment/";

		/// <summary>
		/// App.config文件中描述的启动相关的信息
		/// </summary>
		public XMLStartup Startup
		{
			get
			{
				return m_xmlStartup;
			}
		}

		/// <summary>
		/// App.config文件中描述的系统相关的信息
		/// </summary>
		public XMLSystem System
		{
			get
			{
				return m_xmlSystem;
			}
		}

		/// <summary>
		/// App.config文件中描述的数据相关的信息
		/// </summary>
		public XMLData Data
		{
			get
			{
				return m_xmlData;
			}
		}

		/// <summary>
		/// App.config文件中描述的显示相关的信息
		/// </summary>
		public XMLVisualization Visualization
		{
			get
			{
				return m_xmlVisualization;
			}
		}

		/// <summary>
		/// App.config文件中描述的UI相关的信息
		/// </summary>
		public XMLUserInterface UserInterface
		{
			get
			{
				return m_xmlUserInterface;
			}
		}

        /// <summary>
        /// App.config文件中描述的模块版本信息
        /// </summary>
        public int Version
        {
            get
            {
                return m_version;
            }
        }

        /// <summary>
        /// Holds 610 until Load reads a parsable fileVersion. If a later parse fails, the value
        /// stored by the previous Load is kept.
        /// </summary>
        private int m_version = 610;

		internal string WorkEnvironmentPathRoot
		{
			get
			{
				return m_workEnvironmentPathRoot;
			}
		}

		#endregion

		#region [接口] 载入，保存


		/// <summary>
		/// 从安装在磁盘上的应用程序配置XML文件中载入配置信息，并分析，以便程序的其他部分正确初始化和运行 
		/// </summary>
		/// <returns>如果载入成功返回true，否则返回false</returns>
		public bool Load()
		{
			// An exception thrown here makes Load return false; otherwise Load returns true.
			try
			{
                // g_FileStartupXML comes from the statically imported CommonToolkit. Any failure
                // while resolving or reading the file, or a null root node, falls through to the
                // outer catch.
                string startupFile = PathWrap.GetFullPathName(g_FileStartupXML);

                XmlNode rootNode = XmlWrap.GetRootNode(startupFile);
               
                string fileVersion = string.Empty;

                // This default applies when the root has no fileVersion attribute, which sends the
                // file to LoadV610.
                fileVersion = "610";

                XmlAttribute attriNode = rootNode.Attributes["fileVersion"];
                if (attriNode != null)
                {
                    fileVersion = attriNode.Value;
                }

                // A non-numeric or out-of-range value such as "6.1" throws inside Convert.ToInt32
                // and is swallowed. m_version stays unchanged and the load is not failed.
                try
                {
                    m_version = global::System.Convert.ToInt32(fileVersion);
                }
                catch
                {
                }

                // Dispatch example: fileVersion "620" gives 620 and goes to Load(XmlNode), while
                // "610" or a missing attribute goes to LoadV610. Neither loader's return value is
                // checked here.
                if (m_version > 610)
                {
                    this.Load(rootNode);
                }
                else
                {
                    this.LoadV610(rootNode);
                }    
			}
			catch
			{
				return false;
			}
			return true;
		}
        
        protected bool Load(XmlNode rootNode)
        {
            return false;
        }

		/// <summary>
		/// 载入配置文件
		/// </summary>
		/// <param name="rootNode">配置文件的根node</param>
		/// <returns>是否载入成功</returns>
		protected bool LoadV610(XmlNode rootNode)
		{
			// The objects are created before anything is read, so settings absent from the file
			// take the constructors' defaults and not values from an earlier load.
			m_xmlStartup = new XMLStartup(null);
			m_xmlSystem = new XMLSystem(null);
			m_xmlData = new XMLData(null);
			m_xmlVisualization = new XMLVisualization(null);
			m_xmlUserInterface = new XMLUserInterface(null);

			string strValue = string.Empty;

			// 载入splash信息
			XmlNode childNode = null;
			// A missing node makes childNode null, so the next attribute access throws. A missing
			// attribute makes the indexer return null, so .Value throws. In either case only the
			// rest of this block is skipped, and assignments already made are kept.
			try
			{
				childNode = rootNode[XMLStartup.g_NodeSplash];
				strValue = childNode.Attributes[XMLStartup.g_AttributionEnabled].Value;
				// A boolean is true only when the attribute equals g_ValueTrue ignoring case. Any
				// other text, including an empty string, reads as false.
				m_xmlStartup.Splash.Enabled = strValue.ToLower().Equals(XMLStartup.g_ValueTrue.ToLower());

				strValue = childNode.Attributes[XMLStartup.g_NodeScript].Value;
				m_xmlStartup.Splash.ScriptEnabled = strValue.ToLower().Equals(XMLStartup.g_ValueTrue.ToLower());

				strValue = childNode.Attributes[XMLStartup.g_AttributionCodeType].Value;
				// The attribute text is compared exactly as written against the lowercased VB
				// constant. Every other value selects CSharp.
				if (strValue.Equals(XMLStartup.g_ValueCodeType_VB.ToLower()))
				{
					m_xmlStartup.Splash.ScriptCodeType = CodeType.VB;
				}
				else
				{
					m_xmlStartup.Splash.ScriptCodeType = CodeType.CSharp;
				}

				m_xmlStartup.Splash.ScriptAssemblyName = childNode.Attributes[XMLStartup.g_AttributionAssemblyName].Value;
				m_xmlStartup.Splash.ScriptAction = childNode.Attributes[XMLStartup.g_OnAction].Value;

			}
			catch
			{ }

			// Culture
			try
			{
				childNode = rootNode[XMLSystem.g_NodeCulture];
				m_xmlSystem.Culture = childNode.Attributes[XMLSystem.g_AttributionCurrentCulture].Value;
				m_xmlSystem.UICulture = childNode.Attributes[XMLSystem.g_AttributionCurrentUICulture].Value;
			}
			catch
			{ }


			// 当前工作环境
			try
			{
				childNode = rootNode[XMLSystem.g_NodeWorkEnvironment];
				m_xmlSystem.DefaultWorkEnvironment = childNode.Attributes[XMLSystem.g_AttributionDefault].Value;
			}
			catch
			{ }

			// 系统主窗体
			try
			{
				childNode = rootNode[XMLSystem.g_NodeMainForm];
				m_xmlSystem.MainFormText = childNode.Attributes["text"].Value;
				m_xmlSystem.MainFormIconFileName = childNode.Attributes[XMLSystem.g_AttributionIcon].Value;
			}
			catch
			{ }

			// 系统Theme
			try
			{
				childNode = rootNode[XMLSystem.g_NodeThemeStyle];
				m_xmlSystem.DefaultTheme = childNode.Attributes[XMLSystem.g_AttributionDefault].Value;
			}
			catch
			{ }

			// 系统Log
			try
			{
				childNode = rootNode[XMLSystem.g_NodeLog];

				strValue = childNode.Attributes[XMLSystem.g_AttributionOutputToLog].Value;
				m_xmlSystem.Security.LogEnabled = strValue.ToLower().Equals(XMLSystem.g_ValueTrue.ToLower());
				m_xmlSystem.Security.LogDirectory = childNode.Attributes[XMLSystem.g_AttributionFolderLog].Value;
			}
			catch
			{ }

			try
			{
				childNode = rootNode[XMLSystem.g_NodeHelp];

				strValue = childNode.Attributes["type"].Value;
				// A help type that is not an integer throws here, so OnlineURL is left unset as
				// well.
				m_xmlSystem.Help.HelpType = global::System.Convert.ToInt32(strValue);
				m_xmlSystem.Help.OnlineURL = childNode.Attributes[XMLSystem.g_AttributionHelpOnlineAddress].Value;
			}
			catch
			{ }

			// SQL查询
			try
			{
				childNode = rootNode[XMLVisualization.g_NodeSQLQueryFields];
			}
			catch
			{ }
			try
			{
				childNode = rootNode[XMLVisualization.g_NodeSQLQueryCondition];
			}
			catch
			{ }
			try
			{
				childNode = rootNode[XMLVisualization.g_NodeSQLQueryGroup];           
			}
			catch
			{ }
			try
			{
				childNode = rootNode[XMLVisualization.g_NodeSQLOrderFields];
			}
			catch
			{ }
			try
			{
				childNode = rootNode[XMLVisualization.g_NodeSQLOrderType];
			}
			catch
			{ }
           
			// 数据窗口
			try
			{
				childNode = rootNode[XMLVisualization.g_NodeDataWindow];
				// Four flags are read in order. A missing one leaves that flag and every later
				// flag in this block at their defaults.
				strValue = childNode.Attributes[XMLVisualization.g_AttributionAutoNewWindow].Value;
				m_xmlVisualization.AutoNewWindow = strValue.ToLower().Equals(XMLVisualization.g_ValueTrue.ToLower());
				strValue = childNode.Attributes[XMLVisualization.g_AttributionAutoRemoveEmptyLayer].Value;
				m_xmlVisualization.AutoRemoveEmptyLayer = strValue.ToLower().Equals(XMLVisualization.g_ValueTrue.ToLower());
				
                strValue = childNode.Attributes[XMLVisualization.g_AttributionAutoCloseEmptyWindow].Value;
				m_xmlVisualization.AutoCloseEmptyWindow = strValue.ToLower().Equals(XMLVisualization.g_ValueTrue.ToLower());
				strValue = childNode.Attributes[XMLVisualization.g_AttributionShowCloseInfoForm].Value;
				m_xmlVisualization.ShowClosePrompt = strValue.ToLower().Equals(XMLVisualization.g_ValueTrue.ToLower());
			}
			catch
			{ }

            // 编辑
            try
            {
                childNode = rootNode[XMLVisualization.g_NodeEdit];

                strValue = childNode.Attributes[XMLVisualization.g_AttributionRebackItemCount].Value;
                // Both counts must be integers. For example, "20" gives 20, while "20.5" throws
                // and skips the remaining edit settings.
                m_xmlVisualization.Map.Edit.RebackItemCount = global::System.Convert.ToInt32(strValue);

                strValue = childNode.Attributes[XMLVisualization.g_AttributionRebackTimes].Value;
                m_xmlVisualization.Map.Edit.RebackTimes = global::System.Convert.ToInt32(strValue);

                // The same positiveSelect value feeds both PositiveSelectMode and DrawMode, so
                // after a successful read they hold the same number.
                strValue = childNode.Attributes[XMLVisualization.g_AttributionPositiveSelect].Value;
                m_xmlVisualization.Map.Operation.PositiveSelectMode = global::System.Convert.ToInt32(strValue);
                m_xmlVisualization.Map.Edit.DrawMode = global::System.Convert.ToInt32(strValue);
            }
            catch
            { }
			
			// 显示
			try
			{
				childNode = rootNode[XMLVisualization.g_NodeTheme];

				strValue = childNode.Attributes[XMLVisualization.g_AttributionThemeRefresh].Value;
				m_xmlVisualization.Map.Display.AutoRefreshTheme = strValue.ToLower().Equals(XMLVisualization.g_ValueTrue.ToLower());
			}
			catch
			{ }

			
			
			// MaxVisibleVertexs
			try
			{
				childNode = rootNode[XMLVisualization.g_NodemaxVisibleVertex];

				strValue = childNode.Attributes[XMLVisualization.g_AttributionMaxCount].Value;
				m_xmlVisualization.Map.Display.MaxVisibleVertexs = global::System.Convert.ToInt32(strValue);
			}
			catch
			{ }

			// 自动加载FrameData
			try
			{
				childNode = rootNode[XMLVisualization.g_nodeAddFrameData];
				strValue = childNode.Attributes[XMLVisualization.g_AttributionEnabled].Value;
				m_xmlVisualization.Scene.AutoLoadFrameData = strValue.ToLower().Equals(XMLVisualization.g_ValueTrue.ToLower());
			}
			catch
			{ }

            //初始化Scene相机位置
            try
            {
                childNode = rootNode[XMLVisualization.g_nodeCamera];

                // AltitudeMode is matched against the SuperMap.Data.AltitudeMode enum names,
                // ignoring case. The doubles are parsed with the current thread culture's number
                // format. A failure at any step skips the remaining camera values.
                m_xmlVisualization.Scene.DefaultCamera.AltitudeMode = (SuperMap.Data.AltitudeMode)global::System.Enum.Parse(typeof(SuperMap.Data.AltitudeMode), childNode.Attributes[XMLVisualization.g_AttributionAltitudeMode].Value, true);
				m_xmlVisualization.Scene.DefaultCamera.Altitude = global::System.Convert.ToDouble(childNode.Attributes[XMLVisualization.g_AttributionAltitude].Value);
				m_xmlVisualization.Scene.DefaultCamera.Longitude = global::System.Convert.ToDouble(childNode.Attributes[XMLVisualization.g_AttributionLongitude].Value);
				m_xmlVisualization.Scene.DefaultCamera.Latitude = global::System.Convert.ToDouble(childNode.Attributes[XMLVisualization.g_AttributionLatitude].Value);
				m_xmlVisualization.Scene.DefaultCamera.Heading = global::System.Convert.ToDouble(childNode.Attributes[XMLVisualization.g_AttributionHeading].Value);
				m_xmlVisualization.Scene.DefaultCamera.Tilt = global::System.Convert.ToDouble(childNode.Attributes[XMLVisualization.g_AttributionTilt].Value);
            }
            catch
            { }

			// 不再提示工作空间关闭通知
			try
			{
				// The close prompt goes to the user interface section, while the
				// version-compatibility flag from the same node goes to System.Security.
				childNode = rootNode[XMLUserInterface.g_NodeWorkspace];
				strValue = childNode.Attributes[XMLUserInterface.g_AttributionWorkspaceCloseNotify].Value;
				m_xmlUserInterface.WorkspaceClosePrompt = strValue.ToLower().Equals(XMLUserInterface.g_ValueTrue.ToLower());

				strValue = childNode.Attributes[XMLUserInterface.g_AttributionWorkspaceVisonCheck].Value;
				m_xmlSystem.Security.CheckWorkspaceVersionCompatibility = strValue.ToLower().Equals(XMLUserInterface.g_ValueTrue.ToLower());
			}
			catch
			{ }
			
			// 是否开启提示
			try
			{
				childNode = rootNode[XMLUserInterface.g_ControlRibbonName];
				strValue = childNode.Attributes[XMLUserInterface.g_AttributionScreenTipShow].Value;
				m_xmlUserInterface.ShowScreenTooltip = strValue.ToLower().Equals(XMLUserInterface.g_ValueTrue.ToLower());
			}
			catch
			{ }
			
			// 精度
			try
			{
				childNode = rootNode[XMLUserInterface.g_Precision];
				strValue = childNode.Attributes[XMLUserInterface.g_DecimalPlaces].Value;
				// Any integer from the file is accepted here, and no range is enforced.
				m_xmlUserInterface.DecimalPlaces = global::System.Convert.ToInt32(strValue);
			}
			catch
			{ }

			// Returns true however many blocks failed, so callers cannot tell which settings
			// actually came from the file.
			return true;
		}

		/// <summary>
		/// 将给出的配置信息保存到应用程序配置XML文件中
		/// </summary>
		/// <returns>如果保存成功返回true，否则返回false</returns>
		public bool Save()
		{
			return false;
		}

        #endregion
	}
}
