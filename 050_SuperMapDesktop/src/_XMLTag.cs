/*
 * Holds a central table of string constants naming the XML elements, attributes and values of the
 * desktop's configuration and UI-definition files, along with relative file and folder paths. It
 * also holds two interop structs and mutable static settings that serve as process-wide shared
 * state. Nothing here reads XML itself; the constants are the literal names, so changing a value
 * changes what the files must contain. The static fields (camera, theme, culture, script and help
 * settings, foreground image and text lists) start with the defaults shown and are shared by every
 * reader and writer in the process, with no locking. Two properties add behavior:
 * OnlineHelpAddress normalizes a trailing slash when set, and RootHelpFolder resolves and caches
 * the local help path on first read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using SuperMap.Realspace;
using System.Xml.XPath;
using System.Runtime.InteropServices;


namespace SuperMap.Desktop
{
    /// <summary>
    /// Neither static nor sealed, so XMLBase can derive from it. Every member is const, static or a
    /// nested type, so derived classes use the names unqualified and no instance state exists.
    /// </summary>
    internal class _XMLTag
    {
        /// <summary>
        /// HelpProgress结构体
        /// </summary>
        public struct DATASTRUCT
        {
            /// <summary>
            /// The three fields follow the dwData, cbData, lpData order of the Win32
            /// COPYDATASTRUCT. A C# struct without a StructLayout attribute defaults to sequential
            /// layout, which keeps that order when marshaled.
            /// </summary>
            public IntPtr dwData;
            /// <summary>
            /// Nothing in this class fills cbData; whoever builds the struct sets it.
            /// </summary>
            public int cbData;
            public HelpInfo lpData;
        }
        /// <summary>
        /// 传递帮助中的客户端信息结构
        /// </summary>
        public struct DATASTRUCTCOPYSTRING
        {
            /// <summary>
            /// Has the same three-field shape as DATASTRUCT, but the payload is a string rather
            /// than a HelpInfo.
            /// </summary>
            public IntPtr dwData;
            public int cbData;
            /// <summary>
            /// LPStr makes the marshaler pass a pointer to a null-terminated ANSI copy of the
            /// string. Any byte count in cbData therefore relates to that ANSI text, not to the
            /// UTF-16 Length of the managed string.
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;
        }
        /// <summary>
        /// The value is an XML CDATA section opener without its leading '&lt;', so it matches text
        /// that starts right after that character.
        /// </summary>
        public const string g_ScriptCodeFlag = "![CDATA[";
        /// <summary>
        /// 空字符串
        /// </summary>
        public const string g_Empty = "";
        /// <summary>
        /// 插件XML节点名称
        /// </summary>
        public const string g_NodePluginName = "plugin";
        /// <summary>
        /// DockBar XML节点名称
        /// </summary>
        public const string g_NodeDockbar = "dockbar";
        /// <summary>
        /// Toolbox XML节点名称
        /// </summary>
        public const string g_NodeToolbox = "toolbox";
        /// <summary>
        /// Tabs XML节点名称
        /// </summary>
        public const string g_NodeTabs = "tabs";
        /// <summary>
        /// 开始菜单XML节点名称
        /// </summary>
        public const string g_NodeStartMenu = "startMenu";
        /// <summary>
        /// 状态栏XML节点名称
        /// </summary>
        public const string g_NodeStatusbar = "statusbar";
        /// <summary>
        /// 状态栏XML集合节点名称
        /// </summary>
        public const string g_NodeStatusbars = "statusbars";
        /// <summary>
        /// 右键菜单组XML节点名称
        /// </summary>
        public const string g_NodeContextMenuGroup = "group";
        /// <summary>
        /// 右键菜单XML节点名称
        /// </summary>
        public const string g_NodeContextMenu = "contextMenu";
        /// <summary>
        /// 右键菜单列表XML节点名称
        /// </summary>
        public const string g_NodeContextMenus = "contextMenus";
        /// <summary>
        /// 处理过程XML节点名称
        /// </summary>
        public const string g_NodeProcess = "process";
        /// <summary>
        /// 处理过程列表XML节点名称
        /// </summary>
        public const string g_NodeProcesses = "processes";
        /// <summary>
        /// 处理过程组XML节点名称
        /// </summary>
        public const string g_NodeProcessGroup = "processGroup";
        /// <summary>
        /// 子项XML节点名称
        /// </summary>
        public const string g_NodeSubItems = "subItems";
        /// <summary>
        /// g_NodeIndex holds the same "index" as g_AttributionIndex, so only whether an element or
        /// an attribute is being read tells the two apart.
        /// </summary>
        public const string g_NodeGalleryItems = "galleryItems";
        public const string g_NodeColor = "color";
        public const string g_NodeAutoColor = "autoButton";
        public const string g_NodeMoreColor = "moreColor";
        public const string g_NodeTransparencyColor = "transparency";
        public const string g_NodeContent = "content";
        public const string g_NodeIndex = "index";
        public const string g_NodeControls = "controls";
        public const string g_NodeBottomButtons = "bottomButtons";
        /// <summary>
        /// OnAction XML节点名称
        /// </summary>
        public const string g_OnAction = "onAction";
        /// <summary>
        /// 运行参数XML节点名称
        /// </summary>
        public const string g_Runtime = "runtime";
        /// <summary>
        /// UI定义XML节点名称
        /// </summary>
        public const string g_UIDefinitionName = "uiDefinition";
        /// <summary>
        /// "type" is also the value of g_AttributeHelpType; the two differ only in where they are
        /// used.
        /// </summary>
        public const string g_TypeName = "type";
        /// <summary>
        /// 工具条XML节点名称
        /// </summary>
        public const string g_ControlBarName = "bar";
        /// <summary>
        /// 工具条组XML节点名称
        /// </summary>
        public const string g_ControlBarGroupName = "barGroup";
        /// <summary>
        /// 工具条集XML节点名称
        /// </summary>
        public const string g_ControlBoxItem = "box";
        /// <summary>
        /// 工具条组XML节点名称
        /// </summary>
        public const string g_ControlButton = "button";
        public const string g_ControlButtonDropdown = "buttonDropdown";
        public const string g_BackstageTab = "backstageTab";
        /// <summary>
        /// DockBar XML节点名称
        /// </summary>
        public const string g_ControlDockbarName = "dockbar";
        /// <summary>
        /// XML names are case-sensitive, so these camelCase control element names must match the
        /// files exactly. g_ControlGroup and g_NodeContextMenuGroup both hold "group", and
        /// g_ControlCheckBox equals g_ValueCheckBox, so a bare string comparison cannot tell which
        /// constant a match came from.
        /// </summary>
        public const string g_ControlRibbonName = "ribbon";
        public const string g_ControlGroup = "group";
        public const string g_ControlRecentFile = "recentFile";
        public const string g_ControlTab = "tab";
        public const string g_ControlComboBox = "comboBox";
        /// <summary>
        /// In files this element is spelled "textBox", which differs from the constant's name;
        /// search by value when tracing where it is read.
        /// </summary>
        public const string g_ControlEditBox = "textBox";
        public const string g_ControlCheckBox = "checkBox";
        public const string g_ControlLabel = "label";
        public const string g_ControlColorButton = "colorButton";
        public const string g_ControlDialogBoxLauncher = "dialogBoxLauncher";
        public const string g_ControlGallery = "gallery";
        public const string g_ControlButtonGallery = "buttonGallery";
        public const string g_ControlSeparator = "separator";
        public const string g_ControlComboBoxItem = "item";
        public const string g_ControlIntegerUpDown = "integerUpDown";
        public const string g_ControlQuickAccess = "quickAccess";

        /// <summary>
        /// 名称属性XML节点名称
        /// </summary>
        public const string g_AttributionName = "name";
        /// <summary>
        /// 作者属性XML节点名称
        /// </summary>
        public const string g_AttributionAuthor = "author";
        /// <summary>
        /// 作者网址属性XML节点名称
        /// </summary>
        public const string g_AttributionURL = "url";
        /// <summary>
        /// 描述属性XML节点名称
        /// </summary>
        public const string g_AttributionDescription = "description";

        /// <summary>
        /// 加载顺序属性XML节点名称
        /// </summary>
        public const string g_AttributionLoadOrder = "loadOrder";
        /// <summary>
        /// 类名属性XML节点名称
        /// </summary>
        public const string g_AttributionClassName = "className";
        /// <summary>
        /// 组件名称属性XML节点名称
        /// </summary>
        public const string g_AttributionAssemblyName = "assemblyName";
        /// <summary>
        /// 选中状态属性XML节点名称
        /// </summary>
        public const string g_AttributionCheckState = "checkState";



        /// <summary>
        /// 停靠位置属性XML节点名称
        /// </summary>
        public const string g_AttributionDocksite = "docksite";
        /// <summary>
        /// 停靠状态属性XML节点名称
        /// </summary>
        public const string g_AttributionDockstate = "dockstate";
        /// <summary>
        /// 浮动位置属性XML节点名称
        /// </summary>
        public const string g_AttributionFloatingLocation = "floatingLocation";
        /// <summary>
        /// 窗体类属性XML节点名称
        /// </summary>
        public const string g_AttributionFormClass = "formClass";
        /// <summary>
        /// 标示属性XML节点名称
        /// </summary>
        public const string g_AttributionID = "id";
        /// <summary>
        /// 排序属性XML节点名称
        /// </summary>
        public const string g_AttributionIndex = "index";
        /// <summary>
        /// 预加载属性XML节点名称
        /// </summary>
        public const string g_AttributionPreLoad = "preload";
        /// <summary>
        /// 图片属性XML节点名称
        /// </summary>
        public const string g_AttributionImage = "image";
        public const string g_AttributionImagePosition = "imagePosition";
        /// <summary>
        /// 标签属性XML节点名称
        /// </summary>
        public const string g_AttributionLabel = "label";
        /// <summary>
        /// 布局风格属性XML节点名称
        /// </summary>
        public const string g_AttributionLayoutStyle = "layoutStyle";
        /// <summary>
        /// 大小属性XML节点名称
        /// </summary>
        public const string g_AttributionSize = "size";
        public const string g_AttributionVisible = "visible";

        /// <summary>
        /// XML attribute names are case-sensitive, so a file that spells one of these with
        /// different capitalization, such as DropDownStyle, does not match.
        /// </summary>
        public const string g_AttributionDropDownStyle = "dropDownStyle";
        public const string g_AttributionAutoChangeAction = "autoChangeAction";
        public const string g_AttributionGroupStyle = "groupStyle";
        public const string g_AttributionScreenTip = "screenTip";
        public const string g_AttributionScreenTipImage = "screenTipImage";
        public const string g_AttributionItemsTextAlignment = "itemsTextAlignment";
        public const string g_AttributionIsShowTransparentColor = "isShowTransparentColor";
        public const string g_AttributionWidth = "width";
        public const string g_AttributionAutoHide = "autoHide";
        public const string g_AttributionReadOnly = "readOnly";
        public const string g_AttributionItemSpace = "itemSpace";
        public const string g_AttributionShortcutKey = "shortcutKey";
        public const string g_AttributionMaxValue = "maxValue";
        public const string g_AttributionMinValue = "minValue";
        public const string g_AttributionValue = "value";
        public const string g_AttributionIncrement = "increment";
        public const string g_AttributionGalleryItemWidth = "galleryItemWidth";
        public const string g_AttributionGalleryMaxRows = "galleryMaxRows";
        public const string g_AttributionGalleryMaxColumns = "galleryMaxColumns";
        public const string g_AttributionCheckBoxStyle = "checkBoxStyle";
        public const string g_AttributionControl = "control";
        public const string g_AttributionCodeType = "codeType";
        public const string g_AttributionCustomProperty = "customProperty";
        public const string g_AttributionStyle = "style";

        /// <summary>
        /// "imageandtext" is all lower case, unlike the camelCase values around it. g_ValueText
        /// also shares "text" with g_AttributionText and g_AttributionTitle, and g_ValueImage
        /// shares "image" with g_AttributionImage and g_NodeImage.
        /// </summary>
        public const string g_ValueText = "text";
        public const string g_ValueImage = "image";
        public const string g_ValueImageAndText = "imageandtext";
        public const string g_AttributionMenuStrip = "menuStrip";
        public const string g_AttributionUpDownStyle = "upDownStyle";

        /// <summary>
        /// "false"常量
        /// </summary>
        public const string g_ValueFalse = "false";
        /// <summary>
        /// "true"常量
        /// </summary>
        public const string g_ValueTrue = "true";
        /// <summary>
        /// "docked"常量
        /// </summary>
        public const string g_ValueDocked = "docked";
        /// <summary>
        /// "floating"常量
        /// </summary>
        public const string g_ValueFloating = "floating";
        /// <summary>
        /// "vertical"常量
        /// </summary>
        public const string g_ValueVertical = "vertical";
        /// <summary>
        /// "horizontal"常量
        /// </summary>
        public const string g_ValueHorizontal = "horizontal";
        /// <summary>
        /// "tab"常量
        /// </summary>
        public const string g_ValueTab = "tab";
        /// <summary>
        /// "document"常量
        /// </summary>
        public const string g_ValueDocument = "document";
        /// <summary>
        /// "top"常量
        /// </summary>
        public const string g_ValueTop = "top";
        /// <summary>
        /// "bottom"常量
        /// </summary>
        public const string g_ValueBottom = "bottom";
        /// <summary>
        /// "left"常量
        /// </summary>
        public const string g_ValueLeft = "left";
        /// <summary>
        /// "right"常量
        /// </summary>
        public const string g_ValueRight = "right";

        /// <summary>
        /// "dropDown" and "dropDownList" differ only by a suffix, so a prefix or StartsWith test
        /// would confuse them while an equality test keeps them apart.
        /// </summary>
        public const string g_ValueSimple = "simple";
        public const string g_ValueDropDown = "dropDown";
        public const string g_ValueDropDownList = "dropDownList";

        /// <summary>
        /// "unchecked" contains "checked" as a substring, so a Contains test would match
        /// g_ValueChecked for both; only equality keeps them distinct.
        /// </summary>
        public const string g_ValueIndeterminate = "indeterminate";
        public const string g_ValueChecked = "checked";
        public const string g_ValueUnchecked = "unchecked";

        public const string g_ValueNormal = "normal";
        public const string g_ValueLarge = "large";

        public const string g_ValueCheckBox = "checkBox";
        public const string g_ValueRadioButton = "radioButton";

        /// <summary>
        /// Two-letter code type values, held in lower case exactly as written.
        /// </summary>
        public const string g_ValueCodeType_VB = "vb";
        public const string g_ValueCodeType_CS = "cs";




        /// <summary>
        /// 全局属性 名称
        /// </summary>
        public const string g_AttributionDefault = "default";
        /// <summary>
        /// Process-wide lists created once during type initialization and never reassigned here, so
        /// every reader sees the same instance. List&lt;T&gt; has no locking, and adding to one
        /// while a foreach runs over it throws InvalidOperationException.
        /// </summary>
        public static List<ForeImage> g_foreImages = new List<ForeImage>();
        public static List<ForeText> g_foreTexts = new List<ForeText>();
        /// <summary>
        /// In XML Namespaces, "xmlns" is the reserved attribute that declares the default namespace
        /// rather than an ordinary data attribute.
        /// </summary>
        public const string g_AttributionXMLNamespace = "xmlns";
        public const string g_AttributionHelpOnlineRoot = "helpOnlineRoot";
        public const string g_AttributionHelpLocalRoot = "helpLocalRoot";
        public const string g_AttributionHelpURL = "helpURL";
        public const string g_AttributionDepth = "depth";
        public const string g_AttributionRed = "r";
        public const string g_AttributionGreed = "g";
        public const string g_AttributionBlue = "b";
        #region 前景图结构体
        /// <summary>
        /// Mutable value type: indexing g_foreImages returns a copy, so assigning to
        /// g_foreImages[i].m_Location does not compile. Read the element, change it and write the
        /// whole struct back.
        /// </summary>
        public struct ForeImage
        {
            public string m_FilePath;
            public System.Drawing.Point m_Location;
            public System.Drawing.Size m_Size;
            /// <summary>
            /// Left unset, this field is default(Color), which equals Color.Empty, and m_Size is 0
            /// by 0.
            /// </summary>
            public System.Drawing.Color m_TransparentColor;
        }
        #endregion
        #region 前景文字结构体
        /// <summary>
        /// The same copy rule as ForeImage applies to g_foreTexts. Copying the struct copies only
        /// the Font reference, so every copy shares one Font object, and disposing it through one
        /// copy affects them all.
        /// </summary>
        public struct ForeText
        {
            public string m_Text;
            public System.Drawing.Font m_Font;
            public System.Drawing.Color m_Color;
            public System.Drawing.Point m_Location;
        }
        #endregion
        /// <summary>
        /// 启动界面XML文件名称
        /// </summary>
        public const string g_FileStartupXML = "../Configuration/SuperMap.Desktop.Startup.xml";
        /// <summary>
        /// 最近文件XML文件名称
        /// </summary>
        public const string g_RescentFileXML = "../Configuration/SuperMap.Desktop.RecentFile.xml"; 
        /// <summary>
        /// 工作环境XML文件
        /// </summary>
        public const string g_WorkEnvironmentsXML = "../Configuration/SuperMap.Desktop.WorkEnvironments.xml";
        /// <summary>
        /// 启动界面图片文件名称
        /// </summary>
        public const string g_FileLogoBMP = "Logo_Desktop.gif";
        /// <summary>
        /// Relative path using forward slashes; its first segment matches the initial value of
        /// g_strWorkEnvironment, "Default".
        /// </summary>
        public const string g_FileScriptConfig = "Default/SuperMap.Desktop.Script.config";
        /// <summary>
        /// A wildcard search pattern rather than a file name, in the form Directory.GetFiles
        /// accepts.
        /// </summary>
        public const string g_FileConfigExt = "*.config";
        /// <summary>
        /// 工作环境文件夹
        /// </summary>
        public const string g_FolderConfig = "../WorkEnvironment/";
        /// <summary>
        /// These relative folder paths end in a slash so a file name can be appended by plain
        /// concatenation. Like the ../Configuration file paths above, they resolve against the
        /// process's current directory when handed to file APIs unchanged.
        /// </summary>
        public const string g_FolderThemeStyle = "../Templates/ThemeStyle/";
        /// <summary>
        /// 默认的XML命名空间
        /// </summary>
        public const string g_ValueXMLNamespace = "http://www.supermap.com.cn/desktop";
        /// <summary>
        /// The script settings start disabled, with empty assembly and action strings and
        /// CtrlAction as the code type. They are plain mutable statics that keep whatever was last
        /// assigned, and nothing in this class resets them.
        /// </summary>
        public static bool g_valueScriptEnabled = false;
        public static ScriptCodeType g_valueScriptCodeType = ScriptCodeType.CtrlAction;
        public static string g_valueScriptAssemblyName = "";
        public static string g_valueScriptOnAction = "";
        public static string m_cDataValue = "";
        /// <summary>
        /// 配置文件信息：启动界面
        /// </summary>
        public const string g_NodeStartup = "startup";
        /// <summary>
        /// 使用启动界面标识
        /// </summary>
        public const string g_AttributionEnabled = "enabled";
        /// <summary>
        /// 初始化脚本
        /// </summary>
        public const string g_NodeScript = "script";
        /// <summary>
        /// 启动画面节点
        /// </summary>
        public const string g_NodeSplash = "splash";
        /// <summary>
        /// 启动画面背景图片节点
        /// </summary>
        public const string g_NodeBackgroundimage = "backgroundimage";
        /// <summary>
        /// 启动画面条目节点
        /// </summary>
        public const string g_NodeSplashItems = "splashItems";
        /// <summary>
        /// 启动画面消息节点
        /// </summary>
        public const string g_NodeMessage = "message";
        /// <summary>
        /// 启动画面图片节点
        /// </summary>
        public const string g_NodeImage = "image";
        /// <summary>
        /// 位置属性
        /// </summary>
        public const string g_AttributionLocation = "location";

        /// <summary>
        /// 启动画面文本字体属性
        /// </summary>
        public const string g_AttributionSplashFontName = "fontName";
        /// <summary>
        /// 启动画面文本字体大小属性
        /// </summary>
        public const string g_AttributionSplashFontSize = "fontSize";
        /// <summary>
        /// 启动画面文本字体风格属性
        /// </summary>
        public const string g_AttributionBold = "bold";
        /// <summary>
        /// 启动画面文本颜色属性
        /// </summary>
        public const string g_AttributionTextColor = "textColor";
        /// <summary>
        /// 启动画面透明色属性
        /// </summary>
        public const string g_AttributionTransparentColor = "transparentColor";
        /// <summary>
        /// 启动画面信息属性
        /// </summary>
        public const string g_AttributionForMessage = "forMessage";

        /// <summary>
        /// 大图片常量扩展词
        /// </summary>
        public const string g_ValueLargeImagePostfix = ".large";
        /// <summary>
        /// 配置文件信息：工作空间
        /// </summary>
        public const string g_NodeWorkspace = "worksapce";
        /// <summary>
        /// 工作空间属性：关闭工作空间主动保存修改提示
        /// </summary>
        public const string g_AttributionWorkspaceCloseNotify = "closenotify";

        /// <summary>
        /// 工作空间属性：版本检查
        /// </summary>
        public const string g_AttributionWorkspaceVisonCheck = "visoncheck";

        /// <summary>
        /// 配置文件信息：数据窗口
        /// </summary>
        public const string g_NodeDataWindow = "dataWindow";
        /// <summary>
        /// 数据窗口属性：如果添加的数据是数据集，是否自动新建当前地图窗口，加载数据集
        /// </summary>
        public const string g_AttributionAutoNewWindow = "autoNewWindow";
        /// <summary>
        /// 数据窗口属性：如果添加数据集的当前窗口中已经添加了同名的数据集，
        /// 是否自动把该数据集从当前窗口中移除
        /// </summary>
        public const string g_AttributionAutoRemoveEmptyLayer = "autoRemoveEmptyLayer";
        /// <summary>
        /// A runtime default only: it stays true until something assigns it, and the attribute
        /// constant above is just the matching name string.
        /// </summary>
        public static bool g_bAutoRemoveEmptyLayer = true;
        /// <summary>
        /// 数据窗口属性：数据集引用数等于0的时候，是否自动关闭是否新建当前地图窗口
        /// </summary>
        public const string g_AttributionAutoCloseEmptyWindow = "autoCloseEmptyWindow";
        /// <summary>
        /// 数据窗口属性：关闭没有引用的数据集是否弹出提示
        /// </summary>
        public const string g_AttributionShowCloseInfoForm = "showCloseInfoForm";
        /// <summary>
        /// 配置文件信息：输出窗口
        /// </summary>
        public const string g_NodeOutput = "output";
        /// <summary>
        /// 输出窗口属性：输出信息时自动弹出输出窗口
        /// </summary>
        public const string g_AttributionAutoPopUp = "autoPopUp";
        /// <summary>
        /// The value is "hideSysFields", while the property-view attribute below uses
        /// "showSysFields"; the two names read in opposite senses.
        /// </summary>
        public const string g_hideSysFields = "hideSysFields";

        /// <summary>
        /// 配置文件信息：属性视图
        /// </summary>
        public const string g_NodePropertyBrowserSetting = "PropertyBrowserSetting";
        /// <summary>
        /// 属性视图属性：显示系统字段
        /// </summary>
        public const string g_AttributeShowSysFields = "showSysFields";
        /// <summary>
        /// 属性视图属性：显示详细信息
        /// </summary>
        public const string g_AttributeShowDetails = "showDetails";

        /// <summary>
        /// 用户体验计划加载 true：允许加载；false：不允许加载
        /// </summary>
        public const string g_nodeLaunchUserExperiencePlan = "launchUserExperiencePlan";
        /// <summary>
        /// 自动更新加载 true：允许加载；false：不允许加载
        /// </summary>
        public const string g_nodeLaunchAutoUpdate = "launchAutoUpdate";

        /// <summary>
        /// 是否直接添加数据集
        /// </summary>
        public const string g_nodeAddFrameData = "addframedata";

        /// <summary>
        /// 启动界面文字信息节点的文字属性
        /// </summary>
        public const string g_AttributionText = "text";

        /// <summary>
        /// 配置文件信息：摄像机默认参数节点
        /// </summary>
        public const string g_nodeCamera = "camera";
        /// <summary>
        /// 摄像机节点属性：AltitudeType 摄像机海拔类型
        /// </summary>
        public const string g_AttributionAltitudeMode = "altitudeMode";
        /// <summary>
        /// 摄像机节点属性：Altitude 摄像机高度
        /// </summary>
        public const string g_AttributionAltitude = "altitude";
        /// <summary>
        /// 摄像机节点属性：Longitude 摄像机经度
        /// </summary>
        public const string g_AttributionLongitude = "longitude";
        /// <summary>
        /// 摄像机节点属性：Latitude 摄像机纬度
        /// </summary>
        public const string g_AttributionLatitude = "latitude";
        /// <summary>
        /// 摄像机节点属性：Heading 摄像机方向
        /// </summary>
        public const string g_AttributionHeading = "heading";
        /// <summary>
        /// /摄像机节点属性：Tilt 摄像机倾角
        /// </summary>
        public const string g_AttributionTilt = "tilt";

        /// <summary>
        /// A single Camera created when _XMLTag's static fields are initialized and shared by every
        /// user of this field; its constructor arguments are fixed literals.
        /// </summary>
        public static Camera g_Camera = new Camera(0, 0, 1.028874e7);

        /// <summary>
        /// 配置文件信息：工作环境节点
        /// </summary>
        public const string g_NodeWorkEnvironment = "workEnvironment";
        /// <summary>
        /// 工作环境属性：当前工作环境名称
        /// </summary>
        public static string g_strWorkEnvironment = "Default";
        /// <summary>
        /// 配置文件信息：样式节点
        /// </summary>
        public const string g_NodeThemeStyle = "themeStyle";
        /// <summary>
        /// 样式属性：当前样式名称
        /// </summary>
        public static string g_strThemeStyle = "Office Blue";

        /// <summary>
        /// 配置文件信息：主要界面的信息节点
        /// </summary>
        public const string g_NodeMainForm = "mainForm";
        /// <summary>
        /// 配置文件信息：主窗口Title
        /// </summary>
        public const string g_AttributionTitle = "text";
        /// <summary>
        /// 配置文件信息：应用程序Icon
        /// </summary>
        public const string g_AttributionIcon = "icon";
        /// <summary>
        /// 应用程序图标
        /// </summary>
        public static string g_strDesktopIcon = string.Empty;
        /// <summary>
        /// 配置文件信息：区域文化设置
        /// </summary>
        public const string g_NodeCulture = "culture";
        /// <summary>
        /// 区域文化属性：当前区域文化代码
        /// </summary>
        public const string g_AttributionCurrentCulture = "currentCulture";
        /// <summary>
        /// 区域文化属性：当前UI区域文化代码
        /// </summary>
        public const string g_AttributionCurrentUICulture = "currentUICulture";
        /// <summary>
        /// 当前区域文化
        /// </summary>
        public static string g_strCurrentCulture = string.Empty;
        /// <summary>
        /// 当前UI区域文化
        /// </summary>
        public static string g_strCurrentUICulture = string.Empty;

        /// <summary>
        /// 日志文件的后缀名
        /// </summary>
        public const string g_FileLogExt = ".log";
        /// <summary>
        /// 配置文件信息：日志
        /// </summary>
        public const string g_NodeLog = "log";
        /// <summary>
        /// 配置文件信息：日志--是否输出到日志
        /// </summary>
        public const string g_AttributionOutputToLog = "outputToLog";
        /// <summary>
        /// 配置文件信息：日志文件夹
        /// </summary>
        public const string g_AttributionFolderLog = "logFolder";
        /// <summary>
        /// 帮助文件目录
        /// </summary>
        public const string g_FolderHelp = "../Help/";
        /// <summary>
        /// Cache for RootHelpFolder; stays null until that property is first read.
        /// </summary>
        private static string g_rootHelp = null;
        /// <summary>
        /// Title:在线帮助地址
        /// <para>Description: 在线帮助地址</para>
        /// </summary>
        public static string OnlineHelpAddress {
            // Returns the stored value as set, which is null before the first assignment.
            get
            {
                return g_onlineHelpAddress;
            }
            // Stores the value and, for a non-empty address whose last character is neither
            // DirectorySeparatorChar nor AltDirectorySeparatorChar, appends
            // AltDirectorySeparatorChar. On Windows these are '\' and '/': "help/online" becomes
            // "help/online/", while "help/online/" and "C:\help\" are kept as given. Null and
            // empty values are stored unchanged.
            set 
            {
                g_onlineHelpAddress = value;
                if (!string.IsNullOrEmpty(g_onlineHelpAddress))
                {
                    // Indexing at Length - 1 is valid only because the empty case was excluded
                    // just above.
                    char c = g_onlineHelpAddress[g_onlineHelpAddress.Length - 1];
                    if (!c.Equals(Path.DirectorySeparatorChar))
                    {
                        // Re-reads the same last character as c, this time comparing it with the
                        // alternate separator.
                        if (!g_onlineHelpAddress[g_onlineHelpAddress.Length - 1].Equals(Path.AltDirectorySeparatorChar))
                        {
                            g_onlineHelpAddress += new string(Path.AltDirectorySeparatorChar, 1);
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Backing field of OnlineHelpAddress; only its setter assigns it, so any stored non-empty
        /// value already ends in a separator.
        /// </summary>
        private static string g_onlineHelpAddress;
        /// <summary>
        /// Title: 本地帮助文档的根目录
        /// <para>Description: 当x查看帮助文档时直接跳转到本地文档的路径</para>
        /// </summary>
        public static string RootHelpFolder
        {
            // Resolves g_FolderHelp through CommonToolkit.PathWrap.GetFullPathName on the first
            // read and caches the result. A null or empty cache counts as unresolved, so an empty
            // result is looked up again on the next read.
            get
            {
                if (g_rootHelp == null || g_rootHelp == string.Empty)
                {
                    g_rootHelp = CommonToolkit.PathWrap.GetFullPathName(g_FolderHelp);
                }
                // string.Clone returns the same instance; because strings are immutable, callers
                // still cannot change the cached path through it.
                return g_rootHelp.Clone() as string;
            }
        }
        /// <summary>
        /// 配置文件信息：帮助菜单
        /// </summary>
        public const string g_NodeHelp = "help";
        /// <summary>
        /// 帮助信息类型，如果为0表示本机帮助，为1表示在线帮助
        /// </summary>
        public static int g_nHelpType = 1;
        /// <summary>
        /// Shares "type" with g_TypeName; only context separates the two.
        /// </summary>
        public const string g_AttributeHelpType = "type";
        public const string g_AttributionHelpOnlineAddress = "onlineAddress";
        /// <summary>
        /// 配置文件信息：数据编辑节点
        /// </summary>
        public const string g_NodeEdit = "edit";

        /// <summary>
        /// False until RibbonStyle is assigned; the property adds no logic around it.
        /// </summary>
        private static bool m_ribbonStyle;
        /// <summary>
        /// 是否使用Ribbon界面风格
        /// </summary>
        internal static bool RibbonStyle
        {
            get
            {
                return m_ribbonStyle;
            }
            set
            { 
                m_ribbonStyle = value;
            }
        }

        /// <summary>
        /// 操作回退命令条数的定义
        /// </summary>
        public const string g_AttributionRebackItemCountDefine = "rebackitemcountdefine";
        /// <summary>
        /// 操作回退命令条数
        /// </summary>
        public const string g_AttributionRebackItemCount = "rebackitemcount";
        /// <summary>
        /// 操作回退次数的定义
        /// </summary>
        public const string g_AttributionRebackTimesDefine = "rebacktimesdefine";
        /// <summary>
        /// 操作回退次数
        /// </summary>
        public const string g_AttributionRebackTimes = "rebacktimes";
        /// <summary>
        /// 参数录入模式
        /// </summary>
        public const string g_AttributionParamterEdit = "parameteredit";
        public const string g_AttributionPositiveSelect = "positiveselect";
        public const string g_AttributionReverseSelect = "reverseselect";


        /// <summary>
        /// Shared mutable int starting at 1; nothing in this class changes or interprets it.
        /// </summary>
        public static int g_nReverseSelect = 1;

        /// <summary>
        /// XML文件节点信息：专题图
        /// </summary>
        public const string g_NodeTheme = "theme";
        /// <summary>
        /// 专题图节点属性：刷新频率
        /// </summary>
        public const string g_AttributionThemeRefresh = "refresh";
        /// <summary>
        /// "DecimalPlaces" is PascalCase, unlike most names in this class, and since XML names are
        /// case-sensitive, files must spell it exactly that way.
        /// </summary>
        public const string g_Precision = "precision";
        public const string g_DecimalPlaces = "DecimalPlaces";
		public const string g_AttributionScreenTipShow = "screenTipShow";

		public const string g_AttributionShowNavigation = "showNavigationBar";

        /// <summary>
        /// Listed in pairs, each element name with a capitalized SQL prefix followed by an
        /// attribute name; files must match the SQL capitalization exactly.
        /// </summary>
        public const string g_NodeSQLDatasetName = "SQLDatasetName";
        public const string g_AttributionDatasetName = "datasetName";
        public const string g_NodeSQLQueryFields = "SQLQueryFields";
        public const string g_AttributionQueryFields = "queryFields";
        public const string g_NodeSQLQueryCondition = "SQLQueryCondition";
        public const string g_AttributionQueryCondition = "queryCondition";
        public const string g_NodeSQLQueryGroup = "SQLQueryGroup";
        public const string g_AttributionGroupFields = "groupFields";
        public const string g_NodeSQLOrderFields = "SQLOrderFields";
        public const string g_AttributionOrderFields = "orderFields";
        public const string g_NodeSQLOrderType = "SQLOrderType";
        public const string g_AttributionOrderType = "orderType";

        public const string g_NodemaxVisibleVertex = "maxVisibleVertex";
        public const string g_AttributionMaxCount = "maxCount";
        /// <summary>
        /// Snap-setting element and attribute names are PascalCase, in contrast to the camelCase
        /// used for the UI definition names above.
        /// </summary>
        public const string g_NodeSnapSettingParameter = "MapControlSnapSettingParameter";
        public const string g_AttributionFixedAngle = "FixedAngle";
        public const string g_AttributionFixedLength = "FixedLength";
        public const string g_AttributionIsSnappedLineBroken = "IsSnappedLineBroken";
        public const string g_AttributionMaxSnappedCount = "MaxSnappedCount";
        public const string g_AttributionMinSnappedLength = "MinSnappedLength";
        public const string g_AttributionTolerance = "Tolerance";

        /// <summary>
        /// 捕捉设置模式节点名
        /// </summary>
        public const string g_NodeSnapSettingModes = "MapControlSnapSettingModes";

        /// <summary>
        /// 捕捉设置模式属性
        /// </summary>
        public const string g_AttributionPointOnEndpoint = "PointOnEndpoint";
        /// <summary>
        /// Snap mode attribute names, each a distinct PascalCase string; like the parameter names
        /// above, they match only an identical spelling and case.
        /// </summary>
        public const string g_AttributionPointOnPoint = "PointOnPoint";
        public const string g_AttributionPointOnLine = "PointOnLine";
        public const string g_AttributionPointWithHorizontalOrVertical = "PointWithHorizontalOrVertical";
        public const string g_AttributionPointOnMidpoint = "PointOnMidpoint";
        public const string g_AttributionPointOnExtension = "PointOnExtension";
        public const string g_AttributionLineWithFixedAngle = "LineWithFixedAngle";
        public const string g_AttributionLineWithFixedLength = "LineWithFixedLength";
        public const string g_AttributionLineWithIntersection = "LineWithIntersection";
        public const string g_AttributionLineWithHorizontalOrVertical = "LineWithHorizontalOrVertical";
        public const string g_AttributionLineWithParallel = "LineWithParallel";
        public const string g_AttributionLineWithPerpendicular = "LineWithPerpendicular";
        /// <summary>
        /// Copyright.cs中的程序集名称标识符
        /// </summary>
        internal const string g_assemblyTitle = "// AssemblyTitle ";
        /// <summary>
        /// Copyright.cs中的版权信息
        /// </summary>
        internal const string g_assemblyEnd = "; ";
        /// <summary>
        /// XML文件节点信息：用户颜色
        /// </summary>
        public const string g_NodeUserColor = "userColor";
        
        /// <summary>
        /// XML文件节点信息：类型
        /// </summary>
        public const string g_NodeInfoTypeName = "InfoType";
        /// <summary>
        /// XML文件节点信息：提示信息
        /// </summary>
        public const string g_AttributionInfoTypeInformation = "Information";
        /// <summary>
        /// XML文件节点信息：异常
        /// </summary>
        public const string g_AttributionInfoTypeException = "Exception";
        /// <summary>
        /// XMLn节点属性：属性视图中是否显示Panel
        /// </summary>
        public const string g_AttributionPanelShow = "panelShow";

    }

}
