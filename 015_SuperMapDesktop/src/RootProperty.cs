/*
 * Holds an editable copy of the desktop's startup settings for a property grid bound to the
 * customize tree's root node: splash visibility, icon, title, splash image and message, and the
 * dynamic-code settings. The constructor snapshots these values from GlobalParameters and the
 * static _XMLTag fields, reading only the first entry of the fore-image and fore-text lists. Most
 * setters change only this copy, and Save pushes the copy back into those globals and retitles the
 * main form. The DynamicCode setter opens dialogs itself and, like AssemblyName and OnAction, acts
 * only when _PluginCustomize.ActionEditable is true.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.IO;

using SuperMap.Desktop.Properties;
using System.Reflection;
using static SuperMap.Desktop.CommonToolkit;

namespace SuperMap.Desktop
{
    /// <summary>
    /// RootProperty类
    /// </summary>
    internal class RootProperty : IProperty
    {
        #region 字段

        /// <summary>
        /// Splash and desktop fields, filled from GlobalParameters and _XMLTag in the constructor
        /// and written back by Save.
        /// </summary>
        private bool m_isShowSplash;
        private string m_iconPath;
        private string m_caption;
        private string m_logoFilePath;

        /// <summary>
        /// Mirrors only the first entry of _XMLTag.g_foreImages; Save replaces that slot and leaves
        /// any later entries untouched.
        /// </summary>
        private string m_imageFilePath;
        private Point m_imageLocation;
        private Size m_imageSize;
        private Color m_imageTransparentColor;

        /// <summary>
        /// Mirrors the first entry of _XMLTag.g_foreTexts in the same way.
        /// </summary>
        private string m_messageText;
        private Font m_messageFont;
        private Color m_messageFontColor;
        private Point m_messageLocation;

        /// <summary>
        /// Dynamic-code state. m_pluginInfo, m_ctrlAction and m_codefile are not set by the
        /// constructor, so each starts null in every new instance.
        /// </summary>
        private bool m_scriptCodeEnabled;
        private ScriptCodeType m_scriptCodeType;
        private string m_assemblyName;
        private string m_pluginInfo;
        private string m_onAction;
        /// <summary>
        /// Holds the OnAction text while DynamicCode is switched away from CtrlAction, so that
        /// switching back can restore it.
        /// </summary>
        private string m_ctrlAction;

        private _CustomizeRootNode m_rootNode;

        /// <summary>
        /// Last code file picked in the DynamicCode dialog, kept as the relative path from PathWrap
        /// and offered as the dialog's starting file next time.
        /// </summary>
        private string m_codefile;
        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="rootNode">根节点</param>
        internal RootProperty(_CustomizeRootNode rootNode)
        {
            // Kept so AssemblyName can push edits to the node, and so UIElementNode and Node can
            // hand the node back.
            this.m_rootNode = rootNode;

            this.m_isShowSplash = GlobalParameters.ShowSplash;
            this.m_logoFilePath = GlobalParameters.SplashFilePath;
            this.m_iconPath = _XMLTag.g_strDesktopIcon;
            this.m_caption = GlobalParameters.DesktopTitle;

            // A null list and an empty list both fall to the defaults below: an empty path, zero
            // location and size, and RGB 255,0,255 as the transparent color.
            if (_XMLTag.g_foreImages != null && _XMLTag.g_foreImages.Count > 0)
            {
                this.m_imageFilePath = _XMLTag.g_foreImages[0].m_FilePath;
                this.m_imageLocation = _XMLTag.g_foreImages[0].m_Location;
                this.m_imageSize = _XMLTag.g_foreImages[0].m_Size;
                this.m_imageTransparentColor = _XMLTag.g_foreImages[0].m_TransparentColor;
            }
            else
            {
                this.m_imageFilePath = string.Empty;
                this.m_imageLocation = new Point(0, 0);
                this.m_imageSize = new Size(0, 0);
                this.m_imageTransparentColor = Color.FromArgb(255, 0, 255);
            }

            // Without a stored message, the text is empty and is placed at 0,0 in the system
            // window-text color, using the main form's current font.
            if (_XMLTag.g_foreTexts != null && _XMLTag.g_foreTexts.Count > 0)
            {
                this.m_messageText = _XMLTag.g_foreTexts[0].m_Text;
                this.m_messageFont = _XMLTag.g_foreTexts[0].m_Font;
                this.m_messageFontColor = _XMLTag.g_foreTexts[0].m_Color;
                this.m_messageLocation = _XMLTag.g_foreTexts[0].m_Location;
            }
            else
            {
                this.m_messageText = string.Empty;
                this.m_messageFont = (Application.ActiveApplication.MainForm as Form).Font;
                this.m_messageFontColor = SystemColors.WindowText;
                this.m_messageLocation = new Point(0, 0);
            }

            // OnAction is read from the globals, but the CtrlAction stash is not. Switching to
            // CtrlAction from another type before ever leaving CtrlAction therefore sets OnAction
            // to null.
            this.m_scriptCodeEnabled = _XMLTag.g_valueScriptEnabled;
            this.m_scriptCodeType = _XMLTag.g_valueScriptCodeType;
            this.m_assemblyName = _XMLTag.g_valueScriptAssemblyName;
            this.m_onAction = _XMLTag.g_valueScriptOnAction;  
        }

        #endregion

        #region 公共：属性

        /// <summary>
        /// UI插件树节点
        /// </summary>
        [Browsable(false)]
        public _CustomizeRootNode UIElementNode
        {
            // Hidden from the grid (Browsable false); Node returns the same object typed as the
            // base node class.
            get
            {
                return this.m_rootNode;
            }
        }

        /// <summary>
        /// 是否显示启动窗口属性
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_IsShowSplash")]
        [_CustomizeCategoryAttribute("String_Splash_Earth")]
        [_CustomizeDescriptionAttribute("String_Description_IsShowSplash")]
        public bool IsShowSplash
        {
            get
            {
                return this.m_isShowSplash;
            }
            set
            {
                // Plain setters like this one change only the copy; nothing reaches
                // GlobalParameters or _XMLTag until Save runs.
                this.m_isShowSplash = value;
            }
        }

        /// <summary>
        /// 桌面图标路径
        /// </summary>
        [_CustomizeDescriptionAttribute("String_Description_Icon")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_Icon")]
        [Editor(typeof(_IconTypeEditor), typeof(UITypeEditor))]
        [_CustomizeCategoryAttribute("String_Splash_Earth")]
        public string Icon
        {
            get
            {
                return this.m_iconPath;
            }
            set
            {
                this.m_iconPath = value;
            }
        }

        /// <summary>
        /// 桌面标题
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_Caption")]
        [_CustomizeDescriptionAttribute("String_Description_Caption")]
        [_CustomizeCategoryAttribute("String_Splash_Earth")]
        public string Caption
        {
            get
            {
                return this.m_caption;
            }
            set
            {
                this.m_caption = value;
            }
        }

        /// <summary>
        /// 启动背景图片路径
        /// </summary>
        [_CustomizeDescriptionAttribute("String_Description_SplashBackIamgePath")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_SplashBackIamgePath")]
        [Editor(typeof(_BitmapTypeEditor), typeof(UITypeEditor))]
        [_CustomizeCategoryAttribute("String_Splash_BackGround")]
        public string SplashBackIamgePath
        {
            get
            {
                return this.m_logoFilePath;
            }
            set
            {
                // Edited through _BitmapTypeEditor, which stores the picked file as the relative
                // path from PathWrap and keeps the old value when the dialog is cancelled.
                this.m_logoFilePath = value;
            }
        }

        /// <summary>
        /// 启动窗口图片路径
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_SplashImageFilePath")]
        [_CustomizeDescriptionAttribute("String_Description_SplashImageFilePath")]
        [Editor(typeof(_BitmapTypeEditor), typeof(UITypeEditor))]
        [_CustomizeCategoryAttribute("String_Splash_Image")]
        public string SplashIamgePath
        {
            get
            {
                return this.m_imageFilePath;
            }
            set
            {
                this.m_imageFilePath = value;
            }
        }

        /// <summary>
        /// 启动窗口图片位置
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_SplashImageLocation")]
        [_CustomizeDescriptionAttribute("String_Description_SplashImageLocation")]
        [_CustomizeCategoryAttribute("String_Splash_Image")]
        public Point SplashImageLocation
        {
            get
            {
                return this.m_imageLocation;
            }
            set
            {
                this.m_imageLocation = value;
            }
        }

        /// <summary>
        /// 启动窗口图片大小
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_SplashImageSize")]
        [_CustomizeDescriptionAttribute("String_Description_SplashImageSize")]
        [_CustomizeCategoryAttribute("String_Splash_Image")]
        public Size SplashImageSize
        {
            get
            {
                return this.m_imageSize;
            }
            set
            {
                this.m_imageSize = value;
            }
        }

        /// <summary>
        /// 启动窗口图片透明颜色
        /// </summary>
        [_CustomizeDisplayNameAttribute("String_DisplayName_SplashImageTransparentColor")]
        [_CustomizeDescriptionAttribute("String_Description_SplashImageTransparentColor")]
        [_CustomizeCategoryAttribute("String_Splash_Image")]
        public Color SplashImageTransparentColor
        {
            get
            {
                return this.m_imageTransparentColor;
            }
            set
            {
                this.m_imageTransparentColor = value;
            }
        }

        /// <summary>
        /// 启动窗口提示信息
        /// </summary>
        [_CustomizeDescriptionAttribute("String_Description_SplashText")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_SplashText")]
        [_CustomizeCategoryAttribute("String_Splash_Text")]
        public string SplashText
        {
            get
            {
                return this.m_messageText;
            }
            set
            {
                this.m_messageText = value;
            }
        }

        /// <summary>
        /// 启动窗口提示信息位置
        /// </summary>
        [_CustomizeDescriptionAttribute("String_Description_SplashTextLocation")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_SplashTextLocation")]
        [_CustomizeCategoryAttribute("String_Splash_Text")]
        public Point SplashTextLocation
        {
            get
            {
                return this.m_messageLocation;
            }
            set
            {
                m_messageLocation = value;
            }
        }

        /// <summary>
        /// 启动窗口提示信息字体
        /// </summary>
        [Editor(typeof(FontEditor), typeof(UITypeEditor))]
        [_CustomizeDescriptionAttribute("String_Description_SplashTextFont")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_SplashTextFont")]
        [_CustomizeCategoryAttribute("String_Splash_Text")]
        public Font SplashTextFont
        {
            get
            {
                return this.m_messageFont;
            }
            set
            {
                this.m_messageFont = value;
            }
        }

        /// <summary>
        /// 启动窗口提示信息字体颜色
        /// </summary>
        [_CustomizeCategoryAttribute("String_Splash_Text")]
        [Editor(typeof(ColorEditor), typeof(UITypeEditor))]
        [_CustomizeDisplayNameAttribute("String_DisplayName_SplashTextFontColor")]
        [_CustomizeDescriptionAttribute("String_Description_SplashTextFontColor")]
        public Color SplashTextFontColor
        {
            get
            {
                return this.m_messageFontColor;
            }
            set
            {
                this.m_messageFontColor = value;
            }
        }

        /// <summary>
        /// 动态代码状态
        /// 代码状态
        /// コードの状態
        /// </summary>
        [Browsable(false)]
        [_CustomizeCategoryAttribute("String_Splash_Code")]
        [_CustomizeDescriptionAttribute("String_Description_ScriptEnabled")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_ScriptEnabled")]
        public bool ScriptEnabled
        {
            get
            {
                return this.m_scriptCodeEnabled;
            }
            set
            {
                this.m_scriptCodeEnabled = value;
            }
        }

        /// <summary>
        /// 动态代码状态
        /// ローカルかファイルか
        /// </summary>
        [Browsable(false)]
        [_CustomizeCategoryAttribute("String_Splash_Code")]
        [_CustomizeDescriptionAttribute("String_Description_DynamicCode")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_DynamicCode")]
        public ScriptCodeType DynamicCode
        {
            get
            {
                return this.m_scriptCodeType;
            }
            set
            {
                // Without ActionEditable nothing changes: the licence message is shown and the
                // type, OnAction and code file all stay as they were.
                if (_PluginCustomize.ActionEditable)
                {
                    // The stash is taken before any branch runs. For example, with OnAction X,
                    // switching to CodeFile and picking a file sets OnAction to that path;
                    // switching back to CtrlAction makes it X again.
                    if (m_scriptCodeType == ScriptCodeType.CtrlAction)
                    {
                        m_ctrlAction = m_onAction;
                    }

                    if (value == ScriptCodeType.ScriptCode)
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        // A null XmlResolver keeps the load from resolving external references
                        // while the startup file is read.
                        xmlDoc.XmlResolver = null;
                        // If the file is missing or malformed, Load throws out of this setter
                        // before the type is changed.
                        string strAppPath = PathWrap.GetFullPathName(@"../Configuration/SuperMap.Desktop.Startup.xml");
                        xmlDoc.Load(strAppPath);
                        // With exactly one <script> element, that element is edited. With none, a
                        // new element is created but not added to the document. With two or more,
                        // elemt stays null and no editor opens, yet OnAction and the type still
                        // change below.
                        XmlElement elemt = null;
                        XmlCDataSection cDataValue = null;
                        //获取<script/>
                        if (xmlDoc.GetElementsByTagName("script").Count == 1)
                        {
                            elemt = (XmlElement)xmlDoc.GetElementsByTagName("script")[0];
                        }
                        //获取失败时，新建<script/>
                        else if (xmlDoc.GetElementsByTagName("script").Count == 0)
                        {
                            elemt = xmlDoc.CreateElement("script");
                        }

                        if (elemt != null)
                        {
                            //<script/>下应该存在<![CDATA[内容]]>
                            foreach (XmlNode node in elemt)
                            {
                                // If the element has several CDATA children, the loop keeps the
                                // last one.
                                if (node is XmlCDataSection)
                                {
                                    cDataValue = node as XmlCDataSection;
                                }
                            }

                            //解决cDataValue为空的情况下，不能正确创建代码的情况
                            if (cDataValue == null)
                            {
                                // The new empty section is not appended to the element; it only
                                // carries the editor's text through to m_cDataValue.
                                cDataValue = elemt.OwnerDocument.CreateCDataSection("");
                            }

                            //打开代码编写的窗口
                            CodeType codeType = CodeType.CSharp;
                            // Only a codeType attribute equal to vb, ignoring case, selects VB. A
                            // missing attribute or any other value opens the editor in C#.
                            if (elemt.GetAttribute("codeType").Equals("vb", StringComparison.CurrentCultureIgnoreCase))
                            {
                                codeType = CodeType.VB;
                            }

                            _FormCodeEditor formCodeEditor = new _FormCodeEditor(cDataValue.InnerText, codeType);
                            // The editor is modal, so the lines below run after it closes. They
                            // take its DynamicCode and CodeType without checking how the editor
                            // was closed.
                            formCodeEditor.ShowDialog();

                            cDataValue.InnerText = formCodeEditor.DynamicCode;
                            codeType = formCodeEditor.CodeType;
                            string codeTypeText = "cs";
                            if (codeType == CodeType.VB)
                            {
                                codeTypeText = "vb";
                            }
                            // The attribute is rewritten as cs or vb from the editor's final
                            // choice, so a value such as VB comes out as vb.
                            elemt.SetAttribute("codeType", codeTypeText);

                            // The edited code reaches the rest of the program through
                            // _XMLTag.m_cDataValue; the XmlDocument loaded above is not saved by
                            // this setter.
                            _XMLTag.m_cDataValue = cDataValue.Value;
                        }
                        // OnAction gets this fixed marker text rather than the code itself,
                        // whether or not a script element was found.
                        this.m_onAction = "![CDATA[";
                    }
                    else if (value == ScriptCodeType.CtrlAction)
                    {
                        // Restores the text stashed when CtrlAction was last left.
                        m_onAction = m_ctrlAction;
                    }
                    else if (value == ScriptCodeType.CodeFile)
                    {
                        string strFilter = CustomizeResources.String_CodeFileFilter;
                        OpenFileDialog openFilrDlg = new OpenFileDialog();
                        openFilrDlg.Filter = strFilter;
                        openFilrDlg.FileName = this.m_codefile;
                        // On cancel, OnAction and m_codefile keep their values, but the type below
                        // still becomes CodeFile.
                        if (openFilrDlg.ShowDialog() == DialogResult.OK)
                        {
                            this.m_codefile = PathWrap.GetRelativePath(openFilrDlg.FileName);
                            m_onAction = m_codefile;
                        }
                    }

                    // Reached for every value while ActionEditable is true. Values not handled
                    // above change only the type.
                    this.m_scriptCodeType = value;
                }
                else
                {
                    MessageBox.Show(CustomizeResources.String_LicsenceText, CustomizeResources.String_LicsenceTitle);
                }
            }
        }

        /// <summary>
        /// 组件名称
        /// 组件名称
        /// 組件名
        /// </summary>
        [Browsable(false)]
        [_CustomizeCategoryAttribute("String_Splash_Code")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_AssemblyName")]
        [_CustomizeDescriptionAttribute("String_Description_AssemblyName")]
        [Editor(typeof(_AssemblyTypeEditor), typeof(UITypeEditor))]
        public string AssemblyName
        {
            get
            {
                return this.m_assemblyName;
            }
            set
            {
                if (_PluginCustomize.ActionEditable)
                {
                    this.m_assemblyName = value;
                    // Also pushed onto the root node immediately, unlike the other properties,
                    // which wait for Save.
                    this.m_rootNode.AssemblyName = value;
                }
                else
                {
                    MessageBox.Show(CustomizeResources.String_LicsenceText, CustomizeResources.String_LicsenceTitle);
                } 
            }
        }

        /// <summary>
        /// 启动配置文件属性
        /// 起動設置ファイル
        /// Startup.XML
        /// </summary>
        [Browsable(false)]
        [_CustomizeCategoryAttribute("String_Splash_Code")]
        [_CustomizeDescriptionAttribute("String_Description_PluginInfo")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_PluginInfo")]
        [Editor(typeof(_ConfigTypeEditor), typeof(UITypeEditor))]
        public string PluginInfo
        {
            get
            {
                return this.m_pluginInfo;
            }
            set
            {
                this.m_pluginInfo = value;
            }
        }

        /// <summary>
        /// 状态
        /// 發生
        /// Action
        /// </summary>
        [Browsable(false)]
        [_CustomizeCategoryAttribute("String_Splash_Code")]
        [_CustomizeDescriptionAttribute("String_Description_OnAction")]
        [_CustomizeDisplayNameAttribute("String_DisplayName_OnAction")]
        [Editor(typeof(_OnActionTypeEditor), typeof(UITypeEditor))]
        public string OnAction
        {
            get
            {
                return this.m_onAction;
            }
            set
            {
                if (_PluginCustomize.ActionEditable)
                {
                    // The value is stored as given, with no check of its form against the current
                    // DynamicCode type.
                    this.m_onAction = value;
                }
                else
                {
                    MessageBox.Show(CustomizeResources.String_LicsenceText, CustomizeResources.String_LicsenceTitle);
                }
            }
        }

        #endregion

        #region 公共：方法

        /// <summary>
        ///保存按钮属性
        /// </summary>
        internal void Save()
        {
            try
            {
                // Writes the copy back to the globals in this order. Any exception ends Save
                // silently, and the assignments already made stay in effect.
                GlobalParameters.ShowSplash = this.m_isShowSplash;

                GlobalParameters.SplashFilePath = this.m_logoFilePath;
                _XMLTag.g_strDesktopIcon = this.m_iconPath;
                GlobalParameters.DesktopTitle = this.m_caption;

                System.Drawing.Icon icon = null;
                // An empty icon path skips loading. A null path throws here, which ends Save
                // before the title, splash image, text and script settings are written.
                if (this.m_iconPath.Length != 0)
                {
                    try
                    {
                        string path = string.Empty;
                        // Tries the path as given, then the path appended to the application base
                        // directory, then Logo_Desktop.gif in that directory. For example,
                        // Icons\a.ico that is missing from the current directory but present under
                        // the base directory loads from there.
                        if (File.Exists(this.m_iconPath))
                        {
                            path = this.m_iconPath;
                        }
                        else if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + m_iconPath))
                        {
                            path = AppDomain.CurrentDomain.BaseDirectory + m_iconPath;
                        }
                        else
                        {
                            path = AppDomain.CurrentDomain.BaseDirectory + @"Logo_Desktop.gif";
                        }
                        path = PathWrap.GetFullPathName(path);

                        // Any failure to load, including a file that is not in icon format, leaves
                        // icon null, so the main form keeps its current icon.
                        icon = new System.Drawing.Icon(path);
                    }
                    catch
                    {
                        //图标加载失败时，不设置图标
                    }
                }

                //激活程序的时候，将UI配置文件中的标题和图标设置一遍
                Form form = Application.ActiveApplication.MainForm as Form;
                // The title is applied even when the icon did not load.
                form.Text = this.m_caption;
                if (icon != null)
                {
                    form.Icon = icon;
                }

                _XMLTag.ForeImage image;
                image.m_FilePath = this.m_imageFilePath;
                image.m_Location = this.m_imageLocation;
                image.m_Size = this.m_imageSize;
                image.m_TransparentColor = this.m_imageTransparentColor;
                // Slot 0 is replaced, or added when the list is empty, matching the constructor,
                // which reads only slot 0.
                if (_XMLTag.g_foreImages.Count == 0)
                {
                    _XMLTag.g_foreImages.Add(image);
                }
                else
                {
                    _XMLTag.g_foreImages[0] = image;
                }

                _XMLTag.ForeText text;
                text.m_Text = this.m_messageText;
                text.m_Font = this.m_messageFont;
                text.m_Color = this.m_messageFontColor;
                text.m_Location = this.m_messageLocation;
                // The message entry is handled the same way as the image, in slot 0 only.
                if (_XMLTag.g_foreTexts.Count == 0)
                {
                    _XMLTag.g_foreTexts.Add(text);
                }
                else
                {
                    _XMLTag.g_foreTexts[0] = text;
                }

                // Script settings are written last. m_pluginInfo is not written back anywhere in
                // Save.
                _XMLTag.g_valueScriptEnabled = this.m_scriptCodeEnabled;
                _XMLTag.g_valueScriptCodeType = this.m_scriptCodeType;
                _XMLTag.g_valueScriptAssemblyName = this.m_assemblyName;
                _XMLTag.g_valueScriptOnAction = this.m_onAction;
            }
            catch
            {
                //若保存失败，则直接返回
                return;
            }
        }
        #endregion

        /// <summary>
        /// Node
        /// </summary>
        [Browsable(false)]
        public _CustomizeNodeBase Node
        {
            get
            {
                // Same root node as UIElementNode, typed as _CustomizeNodeBase.
                return this.m_rootNode;
            }
        }
    }
}
