/*
 * Builds the ribbon, quick access bar and status bars of the desktop forms from plugin UI
 * definition XML. Each definition is parsed, and its first toolbox element is searched for ribbon
 * and quickAccess children. Ribbon tabs are created or reused by id, kept ordered by their Index,
 * and their groups are handed to _RibbonLoad; tabs bound to a form class can instead be routed to
 * _MergePanel. Status bars are chosen by a statusbar element's formClass attribute. Most methods
 * catch exceptions and write the stack trace to the application output instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using SuperMap.Desktop.Properties;
using System.Reflection;
using static SuperMap.Desktop.CommonToolkit;
using Janus.Windows.Ribbon;
using Janus.Windows.ButtonBar;
using Janus.Windows.UI.Dock;
namespace SuperMap.Desktop
{
	internal class _UILoad
	{
		#region 定义内部变量

		/// <summary>
		/// Shared defaults for docked windows: the origin as location and a 200 by 200 size.
		/// </summary>
		internal static readonly System.Drawing.Point DefaultDockLocation = System.Drawing.Point.Empty;
		internal static readonly System.Drawing.Size DefaultDockSize = new Size(200, 200);

		/// <summary>
		/// DockBar集合
		/// </summary>
		private static Dictionary<string, _DockBar> m_dockDict = new Dictionary<string, _DockBar>();
		/// <summary>
		/// DockGroup集合
		/// </summary>
		private static Dictionary<string, _DockGroup> m_dockGroupDict = new Dictionary<string, _DockGroup>();

		#endregion

		#region 公共属性

		/// <summary>
		/// DockBar字典
		/// </summary>
		private static Dictionary<string, _DockBar> DockDict
		{
			get
			{
				return _UILoad.m_dockDict;
			}
		}// End of Property DockDict

		#endregion

		#region 加载UI的相关方法



		/// <summary>
		/// 清空缓存的DockBar
		/// </summary>
		internal static void ClearDockBar()
		{
			// Both caches are static and shared by every form, so clearing them affects all
			// callers.
			_UILoad.m_dockDict.Clear();
			_UILoad.m_dockGroupDict.Clear();
		}


		/// <summary>
		/// 将MdiForm默认配置的Ribbon加载到Ribbon上来
		/// </summary>
		/// <param name="uiDefinitions"></param>
		/// <param name="form"></param>
		internal static void LoadRibbonUI(string[] uiDefinitions, FormBase form)
		{
			try
			{
				// The ribbon is cleared first so that rebuilding from the definitions does not
				// duplicate existing tabs and commands. The try surrounds the whole loop, so a
				// string that fails LoadXml stops the remaining definitions.
				form.ClearRibbonControl();
				XmlDocument xml;
				foreach (string uiDefinition in uiDefinitions)
				{
					xml = new XmlDocument();
					xml.LoadXml(uiDefinition);
					CreateRibbonUI(xml, form, null);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		
		/// <summary>
		/// 将加载的插件进行相应的UI加载
		/// </summary>
		/// <param name="pluginInfos"></param>
		/// <param name="form"></param>
		internal static void LoadRibbonUI(PluginInfo[] pluginInfos, FormBase form)
		{
			try
			{
				// Same flow as the string overload, but each plugin's own UIDefinition is parsed
				// and its PluginInfo is passed through to the item loaders.
				form.ClearRibbonControl();
				XmlDocument xml;
				foreach (PluginInfo info in pluginInfos)
				{
					xml = new XmlDocument();
					xml.LoadXml(info.UIDefinition);
					CreateRibbonUI(xml, form, info);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private static void CreateRibbonUI(XmlDocument xml, FormBase form, PluginInfo pluginInfo)
		{
			try
			{
				// Only the first toolbox element in the document is used, and its ribbon and
				// quickAccess children are matched case-insensitively. True is passed down, so
				// tabs are built regardless of their visible attribute and form class.
				XmlNodeList listToolbox = xml.GetElementsByTagName("toolbox");

				if (listToolbox.Count > 0)
				{
					XmlNode toolboxNode = listToolbox[0];
					foreach (XmlNode childNode in toolboxNode.ChildNodes)
					{
						if (childNode is XmlElement)
						{
							if (childNode.Name.ToLower().Equals("ribbon"))
							{
								CreateRibbon(childNode, pluginInfo, form.Ribbon, true, null);
							}
							else if (childNode.Name.ToLower().Equals("quickAccess".ToLower()))
							{
								CreateQuickAccess(childNode, pluginInfo, form.Ribbon, true);
							}
						}		
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 往指定的Ribbon上添加Tab和group和对应中的item
		/// </summary>
		/// <param name="pluginInfo"></param>
		/// <param name="ribbon"></param>
		internal static void LoadUIInfo(PluginInfo pluginInfo, Janus.Windows.Ribbon.Ribbon ribbon, IForm formClass)
		{
			try
			{
                XmlDocument xml = new XmlDocument();
				xml.LoadXml(pluginInfo.UIDefinition);
				XmlNodeList listToolbox = xml.GetElementsByTagName("toolbox");
				if (listToolbox.Count > 0)
				{
					// Unlike CreateRibbonUI, this path does not clear the ribbon and builds with
					// isShowAll false. Hidden tabs are therefore skipped, and form-class tabs go
					// to _MergePanel.
					CreateToolbox(listToolbox[0], pluginInfo, ribbon, formClass);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 对toolbox下的元素进行相应的加载
		/// </summary>
		/// <param name="xmlToolbox"></param>
		/// <param name="pluginInfo"></param>
		/// <param name="ribbon"></param>
		private static void CreateToolbox(XmlNode xmlToolbox, PluginInfo pluginInfo, Janus.Windows.Ribbon.Ribbon ribbon, IForm formClass)
		{
			try
			{
				for (int i = 0; i < xmlToolbox.ChildNodes.Count; i++)
				{
					XmlNode childNode = xmlToolbox.ChildNodes[i];
					if (childNode is XmlElement)
					{
						if (childNode.Name.ToLower().Equals("ribbon"))
						{
							CreateRibbon(xmlToolbox.ChildNodes[i], pluginInfo, ribbon, false, formClass);
						}
						else if (childNode.Name.ToLower().Equals("quickAccess".ToLower()))
						{
							CreateQuickAccess(childNode, pluginInfo, ribbon, false);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 创建快速访问区
		/// </summary>
		/// <param name="xmlQuickAccess"></param>
		/// <param name="pluginInfo"></param>
		/// <param name="ribbon"></param>
		/// <param name="isPicture"></param>
		private static void CreateQuickAccess(XmlNode xmlQuickAccess, PluginInfo pluginInfo, Janus.Windows.Ribbon.Ribbon ribbon, bool isPicture)
		{
			try
			{
                for (int i = 0; i < xmlQuickAccess.ChildNodes.Count; i++)
				{
					try
					{
						XmlElement button = xmlQuickAccess.ChildNodes[i] as XmlElement;
						if (button != null)
						{
							ButtonCommand buttonCommandItem = null;
							switch (button.LocalName)
							{
								case "button":
									// Each button gets its own _RibbonLoad, built with this
									// plugin, picture flag and ribbon, before the command is
									// created from the element and linked.
									_RibbonLoad ribbonLoadButton = new _RibbonLoad(pluginInfo, isPicture, ribbon);
									buttonCommandItem = _Button.FromXml(button);
									ribbonLoadButton.LinkActionAndItem(button, buttonCommandItem as IBaseItem, pluginInfo, null);
									break;
								case "buttonDropdown":
									string strButtonDropdownID = button.GetAttribute("id");
									// A dropdown whose id is already in the quick access bar is
									// skipped, which leaves buttonCommandItem null so nothing is
									// inserted.
									if (!ribbon.QuickAccessCommands.Contains(strButtonDropdownID))
									{
										_RibbonLoad ribbonLoadButtonDropDown = new _RibbonLoad(pluginInfo, isPicture, ribbon);
										buttonCommandItem = (ButtonCommand)ribbonLoadButtonDropDown.LoadRibbonItemButtonDropdown(button, pluginInfo, null);
									}
									break;
								default:
									break;
							}
							if (buttonCommandItem != null)
							{
								// Quick access commands show only their image, and Tag refers back
								// to the quick access collection that holds them.
								buttonCommandItem.Style = Janus.Windows.Ribbon.CommandStyle.ImageOnly;
								buttonCommandItem.Tag = ribbon.QuickAccessCommands;
								// The insertion point is just after the last existing command with
								// a smaller Index. For example, existing indices 1, 3, 5 and a new
								// 4 give index 2, producing 1, 3, 4, 5. An empty bar, or a new
								// command of another type, is inserted at 0.
								int index = 0;
								int count = ribbon.QuickAccessCommands.Count;
								if (count > 0)
								{
									if (buttonCommandItem is _Button || buttonCommandItem is _ButtonDropdown)
									{
										int indexSource = 0;
										if (buttonCommandItem is _Button)
										{
											indexSource = (buttonCommandItem as _Button).Index;
										}
										else
										{
											indexSource = (buttonCommandItem as _ButtonDropdown).Index;
										}
										for (int j = 0; j < count; j++)
										{
											int indexTarget = 0;
											if (ribbon.QuickAccessCommands[j] is _Button)
											{
												indexTarget = (ribbon.QuickAccessCommands[j] as _Button).Index;
											}
											else
											{
												indexTarget = (ribbon.QuickAccessCommands[j] as _ButtonDropdown).Index;
											}
											if (indexTarget < indexSource)
											{
												index = j + 1;
											}
										}
									}
								}
								ribbon.QuickAccessCommands.Insert(index, buttonCommandItem);
							}
						}
					}
					catch (Exception ex)
					{
						Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 加载Ribbon结点
		/// </summary>
		/// <param name="pluginInfo"></param>
		/// <param name="ribbon"></param>
		private static void CreateRibbon(XmlNode ribbonNode, PluginInfo pluginInfo, Janus.Windows.Ribbon.Ribbon ribbon, bool isShowAll, IForm formClass)
		{
			// Only tabs children are handled. Each child has its own try, so one failing child
			// does not stop the rest.
			for (int i = 0; i < ribbonNode.ChildNodes.Count; i++)
			{
				try
				{
                    XmlNode childNode = ribbonNode.ChildNodes[i];
					switch (childNode.LocalName)
					{
						case "tabs":
							CreateRibbonTabs(childNode, pluginInfo, ribbon, isShowAll, formClass);
							break;
						default:
							break;
					}
				}
				catch (Exception ex)
				{
					Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				}
			}
		}


        /// <summary>
        /// isPicture carries CreateRibbon's isShowAll. When it is true, every tab with an id is
        /// built on this ribbon even if it is marked invisible or bound to a form class.
        /// </summary>
        private static void CreateRibbonTabs(XmlNode tabsNode, PluginInfo pluginInfo, Janus.Windows.Ribbon.Ribbon ribbon, bool isPicture, IForm formClass)
		{
			for (int i = 0; i < tabsNode.ChildNodes.Count; i++)
			{
				try
				{
					XmlElement tabNode = tabsNode.ChildNodes[i] as XmlElement;
					if (tabNode != null && tabNode.LocalName.ToLower().Equals("tab"))
					{
						string strTabID = tabNode.GetAttribute("id");

						// Form class names are mapped case-insensitively to interface names, e.g.
						// "supermap.desktop.formmap" becomes "SuperMap.Desktop.IFormMap". Other
						// values pass through unchanged, and an absent attribute gives an empty
						// string.
						string strFormClass = tabNode.GetAttribute("formClass");
						if (strFormClass.Equals("SuperMap.Desktop.FormMap", StringComparison.CurrentCultureIgnoreCase))
						{
							strFormClass = "SuperMap.Desktop.IFormMap";
						}
						else if (strFormClass.Equals("SuperMap.Desktop.FormScene", StringComparison.CurrentCultureIgnoreCase))
						{
							strFormClass = "SuperMap.Desktop.IFormScene";
						}
						else if (strFormClass.Equals("SuperMap.Desktop._FormLayout", StringComparison.CurrentCultureIgnoreCase))
						{
							strFormClass = "SuperMap.Desktop.IFormLayout";
						}
						else if (strFormClass.Equals("SuperMap.Desktop._FormTabular", StringComparison.CurrentCultureIgnoreCase))
						{
							strFormClass = "SuperMap.Desktop.IFormTabular";
						}

						// A tab marked visible="false" is skipped unless isPicture is true. The
						// comparison is case-sensitive, so "False" counts as visible.
						if (!tabNode.GetAttribute("visible").Equals("false") || isPicture == true)
						{
							// A tab with a form class is handed to _MergePanel instead of being
							// placed on this ribbon when isPicture is false; otherwise a tab
							// without an id is ignored.
							if (!strFormClass.Equals("") && isPicture == false)
							{
								_MergePanel.AddFormsToolBox(strFormClass, tabNode, pluginInfo);
							}
							else if (!strTabID.Equals(""))
							{
								CreateRibbonTab(tabNode, pluginInfo, ribbon, isPicture, formClass);
							}
						}
					}
				}
				catch (Exception ex)
				{
					Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				}
			}
		}

		private static void CreateRibbonTab(XmlElement tabNode, PluginInfo pluginInfo, Janus.Windows.Ribbon.Ribbon ribbon, bool isPicture, IForm formClass)
		{
			try
			{
				_RibbonTab tab = null;
				// An existing tab with the same id is reused, so groups from several definitions
				// land on one tab.
				if (ribbon.Tabs.Contains(tabNode.GetAttribute("id")))
				{
					tab = ribbon.Tabs[tabNode.GetAttribute("id")] as _RibbonTab;
				}
				else
				{
					tab = CreateRibbonTab(tabNode, ribbon, formClass);
				}

				// Visibility is rewritten on every load, so a later definition marking the tab
				// invisible hides a tab that an earlier one showed, unless isPicture is true.
				tab.Visible = isPicture || (!tabNode.GetAttribute("visible").Equals("false"));

				if (tab.Visible || isPicture == true)
				{
					for (int j = 0; j < tabNode.ChildNodes.Count; j++)
					{
						XmlElement childNode = tabNode.ChildNodes[j] as XmlElement;
						if (childNode != null && childNode.LocalName.ToLower().Equals("group"))
						{
							_RibbonLoad.LoadRibbonGroup(childNode, tab, pluginInfo, isPicture, formClass);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 加载Tab
		/// </summary>
		/// <param name="node"></param>
		/// <param name="ribbonControl"></param>
		/// <returns></returns>
		private static _RibbonTab CreateRibbonTab(XmlElement node, Janus.Windows.Ribbon.Ribbon ribbonControl, IForm formClass)
		{
			_RibbonTab ribbonTab = null;
			try
			{
				ribbonTab = _RibbonTab.FromXml(node);

				// The tab is inserted before the first existing _RibbonTab with a larger Index,
				// e.g. indices 1, 2, 5 and a new 3 put it at position 2. If none is larger it is
				// appended, and tabs of other types are not compared.
				bool inserted = false;
				for (int i = 0; i < ribbonControl.Tabs.Count; i++)
				{
					if (ribbonControl.Tabs[i] is _RibbonTab)
					{
						_RibbonTab tab = ribbonControl.Tabs[i] as _RibbonTab;
						if (tab.Index > ribbonTab.Index)
						{
							ribbonControl.Tabs.Insert(i, ribbonTab);
							inserted = true;
							break;
						}
					}
				}
				if (!inserted)
				{
					ribbonControl.Tabs.Add(ribbonTab);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				// On failure null is returned after the error has been logged.
				ribbonTab = null;
			}

			return ribbonTab;
		}
		private static System.Windows.Forms.Control GetControl(string assemblyName, string strControl, PluginInfo pluginInfo)
		{
			System.Windows.Forms.Control ctrlControl = null;
			try
			{
				// A null or empty assembly name falls back to the plugin's own assembly name.
				if (assemblyName == null || assemblyName.Equals(""))
				{
					assemblyName = pluginInfo.AssemblyName;
				}
				if (assemblyName != null && !assemblyName.Equals(""))
				{
					Assembly assemblyReflection = null;

					Assembly[] assems = AppDomain.CurrentDomain.GetAssemblies();
					string strFileNameWithoutExtension = Path.GetFileNameWithoutExtension(assemblyName);
					foreach (Assembly assem in assems)
					{
						assemblyReflection = null;
						// An already loaded assembly matches when its full name starts with the
						// file name without extension, ignoring case, and the next character is a
						// comma. For example, "Foo.Bar.dll" matches "Foo.Bar, Version=..." but not
						// "Foo.BarExtra, Version=...".
						if (assemblyName.Length > 0 && assem.FullName.ToLower().IndexOf(strFileNameWithoutExtension.ToLower()) == 0 && assem.FullName[strFileNameWithoutExtension.Length] == ',')
						{
							assemblyReflection = assem;
							break;
						}
					}
					// Only when no loaded assembly matches is the file loaded, from the full path
					// PathWrap.GetFullPathName gives for the name.
					if (assemblyReflection == null)
					{
						if (assemblyName != null && assemblyName.Length > 0)
						{
							string strPathName = PathWrap.GetFullPathName(assemblyName);
							assemblyReflection = Assembly.LoadFrom(strPathName);
						}
					}
					if (assemblyReflection != null && strControl != null && !strControl.Equals(""))
					{
						// The type name must resolve inside that assembly. A type that is not a
						// Control yields null, and a created control is set to fill its container.
						ctrlControl = assemblyReflection.CreateInstance(strControl) as System.Windows.Forms.Control;
						if (ctrlControl != null)
						{
							ctrlControl.Dock = System.Windows.Forms.DockStyle.Fill;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return ctrlControl;
		}


		/// <summary>
		/// 加载窗口对应的状态栏
		/// </summary>
		/// <param name="pluginInfo"></param>
		/// <param name="formClass"></param>
		/// <param name="formClassID"></param>
		/// <param name="statusBar"></param>
		internal static void LoadStatusBarInfo(PluginInfo pluginInfo, IForm formClass, string formClassID, SuperMap.Desktop.IStatusBar statusBar)
		{
			try
			{
				XmlDocument xml = new XmlDocument();
				xml.LoadXml(pluginInfo.UIDefinition);
				XmlNodeList listStatusBars = xml.GetElementsByTagName("statusbars");
				if (listStatusBars.Count > 0)
				{
					// Only the first statusbars element is read, and the loop stops at the first
					// statusbar whose mapped formClass equals formClassID.
					for (int i = 0; i < listStatusBars[0].ChildNodes.Count; i++)
					{
						if (listStatusBars[0].ChildNodes[i].Name.ToLower().Equals("statusbar"))
						{
							string strFormClass = (listStatusBars[0].ChildNodes[i] as XmlElement).GetAttribute("formClass");
							// These names are mapped to concrete form class names, not to the
							// interface names used for tabs, and _FormLayout and _FormTabular lose
							// their underscore. For example, "superMap.desktop._formlayout"
							// becomes "SuperMap.Desktop.FormLayout".
							if (strFormClass.Equals("SuperMap.Desktop.FormMap", StringComparison.CurrentCultureIgnoreCase))
							{
								strFormClass = "SuperMap.Desktop.FormMap";
							}
							else if (strFormClass.Equals("SuperMap.Desktop.FormScene", StringComparison.CurrentCultureIgnoreCase))
							{
								strFormClass = "SuperMap.Desktop.FormScene";
							}
							else if (strFormClass.Equals("SuperMap.Desktop._FormLayout", StringComparison.CurrentCultureIgnoreCase))
							{
								strFormClass = "SuperMap.Desktop.FormLayout";
							}
							else if (strFormClass.Equals("SuperMap.Desktop._FormTabular", StringComparison.CurrentCultureIgnoreCase))
							{
								strFormClass = "SuperMap.Desktop.FormTabular";
							}

							if (strFormClass.Equals(formClassID, StringComparison.CurrentCultureIgnoreCase))
							{
								//改statusBar的可见性
								statusBar.Visible = (listStatusBars[0].ChildNodes[i] as XmlElement).GetAttribute("visible") != "false";
								//添加状态栏
								_StatusBarLoad.CreateStatusBar(listStatusBars[0].ChildNodes[i], formClass, statusBar);
								break;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}


		/// <summary>
		/// 加载窗口对应的状态栏
		/// </summary>
		/// <param name="pluginInfo"></param>
		/// <param name="formClass"></param>
		/// <param name="statusBar"></param>
		internal static void LoadMainFormStatusBarInfo(PluginInfo pluginInfo, IForm formClass, SuperMap.Desktop.IStatusBar statusBar)
		{
			try
			{
				XmlDocument xml = new XmlDocument();
				xml.LoadXml(pluginInfo.UIDefinition);
				XmlNodeList listStatusBars = xml.GetElementsByTagName("statusbars");
				if (listStatusBars.Count > 0)
				{
					for (int i = 0; i < listStatusBars[0].ChildNodes.Count; i++)
					{
						// The main form's bar is the first statusbar whose formClass is empty.
						// GetAttribute returns an empty string when the attribute is absent, so
						// both a missing and an empty attribute match.
						if (listStatusBars[0].ChildNodes[i].Name.ToLower().Equals("statusbar") && (listStatusBars[0].ChildNodes[i] as XmlElement).GetAttribute("formClass") == "")
						{
							//改statusBar的可见性
							statusBar.Visible = (listStatusBars[0].ChildNodes[i] as XmlElement).GetAttribute("visible") != "false";
							//添加状态栏
							_StatusBarLoad.CreateStatusBar(listStatusBars[0].ChildNodes[i], formClass, statusBar);
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
        #endregion
    }
}
