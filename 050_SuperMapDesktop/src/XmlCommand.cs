/*
 * XMLCommand holds one command's settings read from an XML element and turns them on demand into
 * an ICtrlAction. Initialize fills the properties one attribute at a time. BuildCtrlAction then
 * reuses the cached action or creates one, either as a design-time placeholder, by compiling
 * script code or a source file, or by loading an assembly and constructing the named type through
 * reflection, and afterwards registers the shortcut. Bitmaps are loaded lazily from the stored
 * file paths by the Load methods, and the setters dispose whatever bitmap they replace. Clone and
 * SaveToPluginInfo copy the settings into a fresh instance of the same concrete type through
 * CreateNew. Getkeys and SetShortcutKeys convert between the shortcut text and Keys flags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Janus.Windows.Ribbon;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	internal class XMLCommand : XMLCommandBase, IComparer<XMLCommand>, IComparable<XMLCommand>
	{
		private bool m_enable = true;

		private bool m_visible = true;

		/// <summary>
		/// When true, PreLoadCommand builds the action early instead of waiting for the first
		/// BuildCtrlAction call.
		/// </summary>
		private bool m_preLoad;

		private string m_ctrlActionClass = string.Empty;

		private CodeType m_codeType = CodeType.CSharp;

		/// <summary>
		/// Script source taken from the element's last child when that child is a CDATA section.
		/// </summary>
		private string m_dynamicCode = string.Empty;

		/// <summary>
		/// Cached action created by BuildCtrlAction. It is reused until ClearResources drops it.
		/// </summary>
		private ICtrlAction m_ctrlAction;

		private string m_customProperty = string.Empty;

		private string m_assemblyFileName = string.Empty;

		private CommandStyle m_style;

		/// <summary>
		/// Loaded on demand by LoadTooltipImage from m_tooltipImageFile.
		/// </summary>
		private Image m_tooltipImage;

		private string m_tooltipImageFile = string.Empty;

		private string m_tooltip = string.Empty;

		private string m_shortCutKeys = string.Empty;

		private string m_helpURL = string.Empty;

		private string m_description = string.Empty;

		private string m_label = string.Empty;

		private string m_imageFile = string.Empty;

		private Bitmap m_image;

		private Bitmap m_largeImage;

		private CommandSizeMode m_sizeMode = CommandSizeMode.Small;

		public bool Enabled
		{
			get
			{
				return m_enable;
			}
			set
			{
				m_enable = value;
			}
		}

		public bool Visible
		{
			get
			{
				return m_visible;
			}
			set
			{
				m_visible = value;
			}
		}

		public bool PreLoad
		{
			get
			{
				return m_preLoad;
			}
			set
			{
				m_preLoad = value;
			}
		}

		public string CtrlActionClass
		{
			get
			{
				return m_ctrlActionClass;
			}
			set
			{
				m_ctrlActionClass = value;
			}
		}

		public CodeType CodeType
		{
			get
			{
				return m_codeType;
			}
			set
			{
				m_codeType = value;
			}
		}

		public string DynamicCode
		{
			get
			{
				return m_dynamicCode;
			}
			set
			{
				m_dynamicCode = value;
			}
		}

		public ICtrlAction CtrlAction
		{
			get
			{
				return m_ctrlAction;
			}
			set
			{
				m_ctrlAction = value;
			}
		}

		public string CustomProperty
		{
			get
			{
				return m_customProperty;
			}
			set
			{
				m_customProperty = value;
			}
		}

		public string AssemblyFileName
		{
			get
			{
				return m_assemblyFileName;
			}
			set
			{
				m_assemblyFileName = value;
			}
		}

		public CommandStyle Style
		{
			get
			{
				return m_style;
			}
			set
			{
				m_style = value;
			}
		}

		public Image TooltipImage
		{
			get
			{
				return m_tooltipImage;
			}
			set
			{
				if (m_tooltipImage != null)
				{
					m_tooltipImage.Dispose();
					m_tooltipImage = null;
				}

				m_tooltipImage = value;
			}
		}

		public string TooltipImageFile
		{
			get
			{
				return m_tooltipImageFile;
			}
			set
			{
				// Changing the path discards the loaded image, so LoadTooltipImage must run again
				// to show the new file.
				if (m_tooltipImage != null)
				{
					m_tooltipImage.Dispose();
					m_tooltipImage = null;
				}

				m_tooltipImageFile = value;
			}
		}

		public string Tooltip
		{
			get
			{
				return m_tooltip;
			}
			set
			{
				m_tooltip = value;
			}
		}

		public string ShortCutKeys
		{
			get
			{
				return m_shortCutKeys;
			}
			set
			{
				m_shortCutKeys = value;
			}
		}

		public string HelpURL
		{
			get
			{
				return m_helpURL;
			}
			set
			{
				m_helpURL = value;
			}
		}

		public string Description
		{
			get
			{
				return m_description;
			}
			set
			{
				m_description = value;
			}
		}

		public string Label
		{
			get
			{
				return m_label;
			}
			set
			{
				m_label = value;
			}
		}

		public string ImageFile
		{
			get
			{
				return m_imageFile;
			}
			set
			{
				// Only the small bitmap is dropped here. The large bitmap is kept.
				if (m_image != null)
				{
					m_image.Dispose();
					m_image = null;
				}
				m_imageFile = value;
			}
		}

		public Bitmap Image
		{
			get
			{
				return m_image;
			}
			set
			{
				// Setting Image also disposes the large bitmap, so LoadLargeImage has to run again
				// afterwards if a large image is wanted.
				if (m_image != null)
				{
					m_image.Dispose();
					m_image = null;
				}
				if (m_largeImage != null)
				{
					m_largeImage.Dispose();
					m_largeImage = null;
				}
				m_image = value;
			}
		}

		public Bitmap LargeImage
		{
			get
			{
				return m_largeImage;
			}
			set
			{
				if (m_largeImage != null)
				{
					m_largeImage.Dispose();
					m_largeImage = null;
				}
				m_largeImage = value;
			}
		}

		public CommandSizeMode SizeMode
		{
			get
			{
				return m_sizeMode;
			}
			set
			{
				m_sizeMode = value;
			}
		}

		public XMLCommand()
			: base()
		{
			m_commandType = XMLCommandType.Command;
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="parent">XMLCommand的父节点</param>
		public XMLCommand(XMLCommandBase parent)
			: base(parent)
		{
			m_commandType = XMLCommandType.Command;
		}

		public XMLCommand(PluginInfo pluginInfo, XMLCommandBase parent)
			: base(parent)
		{
			AddPluginInfo(pluginInfo);
			this.m_commandType = XMLCommandType.Command;
		}

		/// <summary>
		/// 从xmlnode中读取命令的属性
		/// </summary>
		internal override bool Initialize(XmlElement xmlNodeCommand)
		{
			base.Initialize(xmlNodeCommand);
			try
			{
				// If the index text cannot be converted, the exception is swallowed and Index
				// keeps its previous value.
				this.Index = CommonToolkit.RibbonWrap.ConvertStringToInt(xmlNodeCommand.GetAttribute("index"));
			}
			catch
			{
			}
			try
			{
				this.Label = xmlNodeCommand.GetAttribute("label");
			}
			catch
			{
			}
			try
			{
				this.Key = xmlNodeCommand.GetAttribute(g_AttributionID);
			}
			catch
			{
			}
			try
			{
				this.ImageFile = xmlNodeCommand.GetAttribute("image");
			}
			catch
			{
			}
			try
			{
				this.Visible = !xmlNodeCommand.GetAttribute(g_AttributionVisible).ToLower().Equals(g_ValueFalse, StringComparison.CurrentCultureIgnoreCase);
			}
			catch
			{
			}
			try
			{
				this.Enabled = !xmlNodeCommand.GetAttribute(g_AttributionEnabled).ToLower().Equals(g_ValueFalse, StringComparison.CurrentCultureIgnoreCase);
			}
			catch
			{
			}
			try
			{
				this.PreLoad = xmlNodeCommand.GetAttribute(g_AttributionPreLoad).ToLower().Equals(g_ValueTrue, StringComparison.CurrentCultureIgnoreCase);
			}
			catch
			{
			}
			try
			{
				this.AssemblyFileName = xmlNodeCommand.GetAttribute(g_AttributionAssemblyName);
			}
			catch
			{
			}
			try
			{
				this.CtrlActionClass = xmlNodeCommand.GetAttribute(g_OnAction);
			}
			catch
			{
			}
			try
			{
				if (xmlNodeCommand.GetAttribute(g_AttributionCodeType).Equals(g_ValueCodeType_VB, StringComparison.CurrentCultureIgnoreCase))
				{
					this.CodeType = CodeType.VB;
				}
				else
				{
					this.CodeType = CodeType.CSharp;
				}
			}
			catch
			{
			}
			try
			{
				// Only the last child node is examined. A CDATA section placed before other
				// children is ignored.
				if (xmlNodeCommand.ChildNodes.Count > 0)
				{
					XmlNode node = xmlNodeCommand.ChildNodes[xmlNodeCommand.ChildNodes.Count - 1];
					if (node is XmlCDataSection)
					{
						this.DynamicCode = node.InnerText;
					}
				}
			}
			catch
			{
			}
			try
			{
				// Only "text" and "image" select a single-part style. Any other value, including
				// an empty one, shows both image and text.
				switch (xmlNodeCommand.GetAttribute(g_AttributionStyle).ToLower())
				{
					case "text":
						this.Style = CommandStyle.TextOnly;
						break;
					case "image":
						this.Style = CommandStyle.ImageOnly;
						break;
					default:
						this.Style = CommandStyle.ImageAndText;
						break;
				}
			}
			catch
			{
			}
			try
			{
				// This is an ordinal comparison against the lowered text, so a differently cased
				// "large" still matches.
				if (xmlNodeCommand.GetAttribute(g_AttributionSize).ToLower().Equals(g_ValueLarge))
				{
					this.SizeMode = CommandSizeMode.Large;
				}
				else
				{
					this.SizeMode = CommandSizeMode.Small;
				}
			}
			catch
			{
			}
			try
			{
				this.Tooltip = xmlNodeCommand.GetAttribute(g_AttributionScreenTip);
			}
			catch
			{
			}
			try
			{
				this.HelpURL = xmlNodeCommand.GetAttribute(g_AttributionHelpURL);
			}
			catch
			{
			}
			try
			{
				this.ShortCutKeys = xmlNodeCommand.GetAttribute(g_AttributionShortcutKey);
			}
			catch
			{
			}
			try
			{
				this.TooltipImageFile = xmlNodeCommand.GetAttribute(g_AttributionScreenTipImage);
			}
			catch
			{
			}
			try
			{
				this.Description = xmlNodeCommand.GetAttribute(g_AttributionDescription);
			}
			catch
			{
			}
			try
			{
				this.CustomProperty = xmlNodeCommand.GetAttribute(g_AttributionCustomProperty);
			}
			catch
			{
			}
			return true;
		}

		/// <summary>
		/// Returns null when the configured name resolves to nothing. Otherwise it prefers an
		/// already loaded, non-dynamic assembly and only loads from disk when none matches. A load
		/// failure is swallowed and also yields null.
		/// </summary>
		internal Assembly GetCtrlActionAssembly()
		{
			Assembly objAssembly = null;
			// Only the file-name part of m_assemblyFileName is kept before it is resolved to a
			// full path.
			string fileName = CommonToolkit.PathWrap.GetFullPathName(Path.GetFileName(m_assemblyFileName));
			if ((fileName == null) || (fileName == string.Empty) || (fileName.Length == 0))
			{
				return objAssembly;
			}

			// The name without its extension is used for matching. For example, "Foo.dll" gives
			// "foo", which matches a loaded assembly whose full name begins "Foo, Version=..."
			// without regard to case.
			string filePath = Path.GetFileNameWithoutExtension(fileName);

			//遍历所有已加载的assembly,查找要创建ctrlaction的assembly是否已经加载
			Assembly[] arrayAssembly = System.AppDomain.CurrentDomain.GetAssemblies();
			foreach (Assembly loadedAssembly in arrayAssembly)
			{
				if (!loadedAssembly.IsDynamic)
				{
					objAssembly = null;
					if ((loadedAssembly.FullName.ToLower().IndexOf(filePath.ToLower()) == 0) || (loadedAssembly.Location.ToLower().Equals(filePath.ToLower())))
					{
						objAssembly = loadedAssembly;
						break;
					}
				}
			}

			string fileToLoadFullName = string.Empty;
			// The resolved full path is tried first, then the configured path as written.
			// LoadFrom runs only when no loaded assembly matched.
			if (File.Exists(fileName))
			{
				fileToLoadFullName = fileName;
			}
			else
			{
				if (File.Exists(m_assemblyFileName))
				{
					fileToLoadFullName = m_assemblyFileName;
				}
			}
			if ((objAssembly == null) && (fileToLoadFullName != null) && (fileToLoadFullName.Length != 0))
			{
				try
				{
					objAssembly = Assembly.LoadFrom(fileToLoadFullName);
				}
				catch
				{
				}
			}

			return objAssembly;
		}

		/// <summary>
		/// 根据此命令的其他属性创建CtrlAction
		/// </summary>
		/// <param name="caller">调用该CtrlAction实例的控件</param>
		/// <returns>创建是否成功</returns>
		public bool BuildCtrlAction(IBaseItem caller)
		{
			bool returnValue = false;
			try
			{
				XMLCommandBase commandBase = this.FindBaseContainer();
				if (commandBase is XMLRibbonTab)
				{
					XMLRibbonTab tab = commandBase as XMLRibbonTab;
					returnValue = BuildCtrlAction(caller, tab.AssociatedForm);
				}
				else if (commandBase is XMLStartMenu)
				{
					returnValue = BuildCtrlAction(caller, null);
				}
				else if (commandBase is XMLStatusBar)
				{
					XMLStatusBar statusBar = commandBase as XMLStatusBar;
					returnValue = BuildCtrlAction(caller, statusBar.AssociatedForm);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return returnValue;
		}

		/// <summary>
		/// 预加载命令的CtrlAction(默认实现)
		/// </summary>
		public virtual void PreLoadCommand()
		{
			if (this.PreLoad && this.CtrlAction == null)
			{
				BuildCtrlAction(null, null);
			}
		}

		/// <summary>
		/// 根据此命令的其他属性创建CtrlAction
		/// </summary>
		/// <param name="caller">调用该CtrlAction实例的控件</param>
		/// <returns>创建是否成功</returns>
		public bool BuildCtrlAction(IBaseItem caller, IForm associatedForm)
		{
			//设计模式下,如果Action已经无效,或者Action的类型不符合要求,则重新创建
			if (IsDesigning && m_ctrlAction is _CtrlActionDesigning)
			{
				m_ctrlAction.Caller = caller;
				return true;
			}

			//在非设计模式下，如果action存在且可用，则修改action的caller，然后返回
			if (!IsDesigning && !(m_ctrlAction is _CtrlActionDesigning) && m_ctrlAction != null)
			{
				m_ctrlAction.Caller = caller;
				return true;
			}

			//设计模式下,每次重新创建
			if (IsDesigning)
			{
				m_ctrlAction = new _CtrlActionDesigning();
				m_ctrlAction.Caller = caller;
			}
			else
			{
				//脚本命令
				if (!string.IsNullOrEmpty(this.CtrlActionClass) && this.CtrlActionClass.Equals(g_ScriptCodeFlag))
				{
					// CtrlActionClass equal to the script flag means the command's CDATA code is
					// compiled with the stored CodeType.
					this.CtrlAction = Application.ActiveApplication.Script.CompileCtrlActionCodeSnippet(this.CodeType, this.DynamicCode);
				}
				else if (!string.IsNullOrEmpty(CtrlActionClass) && File.Exists(CommonToolkit.PathWrap.GetFullPathName(CtrlActionClass)))
				{
					// A source file is compiled as VB only when its lowered extension equals the
					// VB extension resource. Every other extension is compiled as C#.
					string extension = Path.GetExtension(CtrlActionClass);
					CodeType codeType = CodeType.CSharp;
					if (extension.ToLower().Equals(CoreResources.String_VBExtension))
					{
						codeType = CodeType.VB;
					}
					this.CtrlAction = Application.ActiveApplication.Script.CompileCtrlActionClass(codeType, new string[] { CommonToolkit.PathWrap.GetFullPathName(CtrlActionClass) });
				}
				else
				{
					Assembly objAssembly = GetCtrlActionAssembly();
					if (objAssembly == null)
					{
						// Returning here skips shortcut and help URL registration for this
						// attempt.
						return false;
					}

					try
					{
						Type type = objAssembly.GetType(CtrlActionClass);
						ConstructorInfo ctor;
						if (type != null)
						{
							// A constructor taking (IBaseItem, IForm) is preferred because it
							// receives the caller and form directly. Otherwise the parameterless
							// constructor is used and both values are assigned afterwards.
							ctor = type.GetConstructor(new Type[2] { typeof(IBaseItem), typeof(IForm) });
							if (ctor != null)
							{
								m_ctrlAction = ctor.Invoke(new object[] { caller, associatedForm }) as ICtrlAction;
							}
							else
							{
								ctor = type.GetConstructor(System.Type.EmptyTypes);
								m_ctrlAction = ctor.Invoke(null) as ICtrlAction;
								m_ctrlAction.Caller = caller;
								(this.m_ctrlAction as CtrlAction).FormClass = associatedForm;
							}
							(this.m_ctrlAction as CtrlAction).PluginInfo = this.PluginInfoList[0];
						}
					}
					catch
					{
					}
				}

				//注册快捷键
				IShortcut shortcut = Application.ActiveApplication.MainForm as IShortcut;
				// Registration happens whether or not the build above produced an action.
				if (shortcut != null)
				{
					shortcut.RegisterShortcut(Getkeys(this.ShortCutKeys), this.CtrlAction);
				}

				// An empty HelpURL leaves the action's own help URL untouched.
				if (m_ctrlAction != null && string.IsNullOrEmpty(this.HelpURL) == false)
				{
					m_ctrlAction.HelpURL = this.HelpURL;
				}
			}
			return m_ctrlAction != null;
		}

		public bool LoadTooltipImage()
		{
			// Replaces the field without disposing any previous bitmap and reports whether a
			// bitmap came back.
			m_tooltipImage = CommonToolkit.RibbonWrap.GetBitmap(m_tooltipImageFile);
			return m_tooltipImage != null;
		}

		public bool LoadImage()
		{
			m_image = CommonToolkit.RibbonWrap.GetBitmap(ImageFile);
			return m_image != null;
		}

		public bool LoadLargeImage()
		{
			// Derives the large image path from ImageFile by replacing its extension with the
			// large-image postfix followed by the original extension.
			string largeImageFile = Path.ChangeExtension(m_imageFile, g_ValueLargeImagePostfix + Path.GetExtension(m_imageFile));
			m_largeImage = CommonToolkit.RibbonWrap.GetBitmap(largeImageFile);
			return m_largeImage != null;
		}


		public virtual void Merge(XMLCommand otherCommand)
		{
		}



		/// <summary>
		/// Splits the text on the separator, dropping empty parts. In each part the text between
		/// the start and end markers is taken as the key name, and all resolved keys are ORed
		/// together. Null or empty input gives Keys.None. On an exception the keys combined so far
		/// are returned.
		/// </summary>
		internal static Keys Getkeys(string names)
		{
			Keys setKeys = Keys.None;
			try
			{
				if (names != null && names.Length > 0)
				{
					string[] array = names.Split(new string[] { CoreResources.String_ShortCutKeySplit }, StringSplitOptions.RemoveEmptyEntries);
					for (int i = 0; i < array.Length; i++)
					{
						int start = array[i].IndexOf(CoreResources.String_ShortCutStart);
						int end = array[i].IndexOf(CoreResources.String_ShortCutEnd);
						if (start > -1 && end > -1)
						{
							// The name starts one character after the start marker and stops
							// before the end marker.
							array[i] = array[i].Substring(start + 1, end - start - 1);

						}
						Keys key = CommonToolkit.KeyboardWrap.GetKeysByName(array[i]);
						setKeys |= key;
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return setKeys;
		}

		/// <summary>
		/// Reverses Getkeys. Modifiers are written in the order Shift, Alt, Ctrl, each wrapped in
		/// markers and followed by the separator, and the remaining key comes last. For example,
		/// Control|S yields a Ctrl entry, then the separator, then an S entry. Keys.None yields an
		/// empty string. The field is written directly, so no setter logic runs.
		/// </summary>
		internal void SetShortcutKeys(Keys shortcutKey)
		{
			string shortcutKeyText = "";

			if (shortcutKey != Keys.None)
			{
				Keys keys = shortcutKey;

				// Each modifier is XORed out of keys so that, once all three are removed, only the
				// main key is left for the final entry.
				if ((shortcutKey & Keys.Shift) == Keys.Shift)
				{
					shortcutKeyText = shortcutKeyText + CoreResources.String_ShortCutStart + Keys.Shift.ToString() + CoreResources.String_ShortCutEnd + CoreResources.String_ShortCutKeySplit;
					keys ^= Keys.Shift;
				}

				if ((shortcutKey & Keys.Alt) == Keys.Alt)
				{
					shortcutKeyText = shortcutKeyText + CoreResources.String_ShortCutStart + Keys.Alt.ToString() + CoreResources.String_ShortCutEnd + CoreResources.String_ShortCutKeySplit;
					keys ^= Keys.Alt;
				}

				if ((shortcutKey & Keys.Control) == Keys.Control)
				{
					shortcutKeyText = shortcutKeyText + CoreResources.String_ShortCutStart + CoreResources.String_ShortCut_Ctrl + CoreResources.String_ShortCutEnd + CoreResources.String_ShortCutKeySplit;
					keys ^= Keys.Control;
				}

				shortcutKeyText = shortcutKeyText + CoreResources.String_ShortCutStart + keys.ToString() + CoreResources.String_ShortCutEnd;
			}

			m_shortCutKeys = shortcutKeyText;
		}

		/// <summary>
		/// Creates an empty instance of this object's own concrete type under the given parent.
		/// Derived types are tested before their bases because `is` also matches base classes; for
		/// example, a dropdown must be found before it falls back to XMLRibbonButton. A type that
		/// is not listed yields null.
		/// </summary>
		private XMLCommandBase CreateNew(XMLCommandBase parent)
		{
			XMLCommand returnValue = null;
			try
			{
				if (this is XMLRibbonButton)
				{
					if (this is XMLRibbonButtonDropdown)
					{
						returnValue = new XMLRibbonButtonDropdown(parent);
					}
					else if (this is XMLRibbonCheckBox)
					{
						returnValue = new XMLRibbonCheckBox(parent);
					}
					else if (this is XMLRibbonColorButton)
					{
						returnValue = new XMLRibbonColorButton(parent);
					}
					else if (this is XMLRibbonGalleryItem)
					{
						returnValue = new XMLRibbonGalleryItem(parent);
					}
					else if (this is XMLBackstageButtonDropdown)
					{
						returnValue = new XMLBackstageButtonDropdown(parent);
					}
					else
					{
						returnValue = new XMLRibbonButton(parent);
					}
				}
				else if (this is XMLButton)
				{
					if (this is XMLRecentFile)
					{
						returnValue = new XMLRecentFile(parent);
					}
					else
					{
						returnValue = new XMLButton(parent);
					}
				}
				else if (this is XMLContextMenuCommand)
				{
					if (this is XMLContextMenuButton)
					{
						if (this is XMLContextMenuButtonDropdown)
						{
							// The `as` cast passes null when the parent is not a context-menu
							// group.
							returnValue = new XMLContextMenuButtonDropdown(parent as XMLContextMenuGroup);
						}
						else
						{
							returnValue = new XMLContextMenuButton(parent as XMLContextMenuGroup);
						}
					}
					else
					{
						returnValue = new XMLContextMenuCommand(parent as XMLContextMenuGroup);
					}
				}
				else if (this is XMLRibbonGroupDialogBoxLauncher)
				{
					returnValue = new XMLRibbonGroupDialogBoxLauncher(parent as XMLRibbonGroup);
				}
				else if (this is XMLRibbonComboBox)
				{
					returnValue = new XMLRibbonComboBox(parent);
				}
				else if (this is XMLRibbonTextBox)
				{
					returnValue = new XMLRibbonTextBox(parent);
				}
				else if (this is XMLRibbonLabel)
				{
					returnValue = new XMLRibbonLabel(parent);
				}
				else if (this is XMLRibbonGallery)
				{
					returnValue = new XMLRibbonGallery(parent);
				}
				else if (this is XMLRibbonBox)
				{
					returnValue = new XMLRibbonBox(parent);
				}
				else if (this is XMLRibbonSeparator)
				{
					returnValue = new XMLRibbonSeparator(parent);
				}
				else if (this is XMLRibbonIntegerUpDown)
				{
					returnValue = new XMLRibbonIntegerUpDown(parent);
				}
				else if (this is XMLBackstageTab)
				{
					returnValue = new XMLBackstageTab(parent);
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return returnValue;
		}

		/// <summary>
		/// Produces a copy only when this command belongs to pluginInfo, and that copy carries just
		/// that one plugin info; otherwise it returns null. Loaded bitmaps, the cached action and
		/// the design flag are not copied.
		/// </summary>
		internal override XMLCommandBase SaveToPluginInfo(PluginInfo pluginInfo, XMLCommandBase parent)
		{
			XMLCommand tempCommand = null;
			try
			{
				if (PluginInfoList.Contains(pluginInfo))
				{
					tempCommand = this.CreateNew(parent) as XMLCommand;
					tempCommand.AddPluginInfo(pluginInfo);
					tempCommand.Index = Index;
					tempCommand.Label = Label;
					tempCommand.Key = Key;
					tempCommand.ImageFile = ImageFile;
					tempCommand.Visible = Visible;
					tempCommand.Enabled = Enabled;
					tempCommand.PreLoad = PreLoad;
					tempCommand.AssemblyFileName = AssemblyFileName;
					tempCommand.CtrlActionClass = CtrlActionClass;
					tempCommand.CodeType = CodeType;
					tempCommand.DynamicCode = DynamicCode;
					tempCommand.Style = Style;
					tempCommand.SizeMode = SizeMode;
					tempCommand.Tooltip = Tooltip;
					tempCommand.HelpURL = HelpURL;
					tempCommand.ShortCutKeys = ShortCutKeys;
					tempCommand.TooltipImageFile = TooltipImageFile;
					tempCommand.Description = Description;
					tempCommand.CustomProperty = CustomProperty;
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return tempCommand;
		}

		/// <summary>
		/// Releases the bitmaps and drops the cached action so that the next BuildCtrlAction call
		/// creates a new one.
		/// </summary>
		internal override void ClearResources()
		{
			try
			{
				if (Image != null)
				{
					Image.Dispose();
					Image = null;
				}

				if (LargeImage != null)
				{
					LargeImage.Dispose();
					LargeImage = null;
				}

				if (TooltipImage != null)
				{
					TooltipImage.Dispose();
					TooltipImage = null;
				}

				if (this.CtrlAction != null)
				{
					this.CtrlAction = null;
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// CtrlActionClass must equal the type's ToString() text, which is its namespace-qualified
		/// name. An empty class name always gives false.
		/// </summary>
		internal override bool ContainsAction(Type ctrlActionType)
		{
			bool containAction = false;
			try
			{
				if (!string.IsNullOrEmpty(CtrlActionClass))
				{
					containAction = CtrlActionClass.Equals(ctrlActionType.ToString());
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return containAction;
		}

		/// <summary>
		/// The code-type attribute is written only for script commands. Other commands leave the
		/// element unchanged.
		/// </summary>
		protected void SetAttributeCodeType(XmlElement xmlElement)
		{
			try
			{
				if (xmlElement != null && !string.IsNullOrEmpty(this.CtrlActionClass) && this.CtrlActionClass.Equals(g_ScriptCodeFlag))
				{
					if (this.CodeType == CodeType.CSharp)
					{
						xmlElement.SetAttribute(g_AttributionCodeType, g_ValueCodeType_CS);
					}
					else
					{
						xmlElement.SetAttribute(g_AttributionCodeType, g_ValueCodeType_VB);
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Returns null when there is no code or no document. The caller is responsible for
		/// appending the section to an element.
		/// </summary>
		protected XmlCDataSection CreateDynamicCodeNode(XmlDocument document)
		{
			XmlCDataSection cdataSection = null;

			try
			{
				if (document != null && !string.IsNullOrEmpty(this.DynamicCode))
				{
					cdataSection = document.CreateCDataSection(this.DynamicCode);
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return cdataSection;
		}

		/// <summary>
		/// Orders commands by ascending Index. For example, Index 2 against Index 5 gives -3, so
		/// the first command sorts earlier.
		/// </summary>
		public int Compare(XMLCommand x, XMLCommand y)
		{
			return x.Index - y.Index;
		}

		public int CompareTo(XMLCommand other)
		{
			return Index - other.Index;
		}

		/// <summary>
		/// 克隆一个命令(默认实现)
		/// </summary>
		/// <param name="parent">父节点</param>
		/// <returns>克隆后的命令</returns>
		public override XMLCommandBase Clone(XMLCommandBase parent)
		{
			XMLCommand tempCommand = null;
			try
			{
				tempCommand = this.CreateNew(parent) as XMLCommand;
				tempCommand.IsDesigning = parent.IsDesigning;
				tempCommand.AddPluginInfos(PluginInfoList);
				tempCommand.Index = Index;
				tempCommand.Label = Label;
				tempCommand.Key = Key;
				tempCommand.ImageFile = ImageFile;
				tempCommand.Visible = Visible;
				tempCommand.Enabled = Enabled;
				tempCommand.PreLoad = PreLoad;
				tempCommand.AssemblyFileName = AssemblyFileName;
				tempCommand.CtrlActionClass = CtrlActionClass;
				tempCommand.CodeType = CodeType;
				tempCommand.DynamicCode = DynamicCode;
				tempCommand.Style = Style;
				tempCommand.SizeMode = SizeMode;
				tempCommand.Tooltip = Tooltip;
				tempCommand.HelpURL = HelpURL;
				tempCommand.ShortCutKeys = ShortCutKeys;
				tempCommand.TooltipImageFile = TooltipImageFile;
				tempCommand.Description = Description;
				tempCommand.CustomProperty = CustomProperty;
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return tempCommand;
		}
	}
}
