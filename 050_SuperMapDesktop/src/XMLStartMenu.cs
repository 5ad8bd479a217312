/*
 * Holds a start menu definition read from plugin XML as three lists: recent-file groups, bottom
 * buttons and backstage items. Load takes the first start-menu element, and Initialize fills the
 * lists from its children, building commands through BuildCommand. Merge folds another plugin's
 * menu into this one. Save then splits the combined menu back into one menu per plugin via
 * SaveToPluginInfo, and ToXML writes a menu back out. Backstage items are kept ordered by their
 * Index in AddSubItem and InsertSubItem. Children are created with PluginInfoList[0], so a plugin
 * info must be added before Initialize or BuildCommand runs.
 */
namespace SuperMap.Desktop {
	using System;
	using System.Collections.Generic;
	using System.Xml;

	internal class XMLStartMenu : XMLCommandBase {
		private IXMLCreator m_xmlCreator;
		private XMLRecentFileGroupCollection m_recentFileGroups;
		private XMLRibbonCommandCollection m_bottomButtons;
		private XMLRibbonCommandCollection m_backstageItems;
		private bool m_visible = true;
		private bool m_isRecentFileVisible = true;

		public override bool IsDesigning {
			get { return base.IsDesigning; }
			// The designing flag is pushed to recent-file groups and backstage items; bottom
			// buttons are not updated here.
			internal set {
				base.IsDesigning = value;
				for (int i = 0; i < this.m_recentFileGroups.Count; i++) {
					this.m_recentFileGroups[i].IsDesigning = value;
				}
				for (int i = 0; i < this.m_backstageItems.Count; i++) {
					this.m_backstageItems[i].IsDesigning = value;
				}
			}
		}

		internal override IXMLCreator XMLCreator {
			get {
				// The creator is built on first use and reused after that; its default-value
				// creator is tied to this menu.
				if (this.m_xmlCreator == null) {
					this.m_xmlCreator = new XMLBackstageItemsCreator(this);
					this.m_xmlCreator.DefaultValueCreator = new RibbonCommandDefaultValueCreator(this);
				}
				return this.m_xmlCreator;
			}
		}

		internal override bool IsContainer {
			get { return false; }
		}

		/// <summary>
		/// 起始菜单是否可见，作相应 XML 的解析
		/// </summary>
		public bool Visible {
			get { return this.m_visible; }
			set { this.m_visible = value; }
		}

		/// <summary>
		/// 设置是否显示最近文件，作相应 XML 的解析
		/// </summary>		
		public bool IsRecentFileVisible {
			get { return m_isRecentFileVisible; }
			set { m_isRecentFileVisible = value; }
		}

		/// <summary>
		/// 获取最近文件组的集合
		/// </summary>		
		public XMLRecentFileGroupCollection RecentFileGroups {
			get { return this.m_recentFileGroups; }
		}

		/// <summary>
		/// 获取窗口底部按钮的集合
		/// </summary>
		public XMLRibbonCommandCollection BottomButtons {
			get { return this.m_bottomButtons; }
		}

		/// <summary>
		/// 自定义菜单的集合，目前仅支持设置一层子菜单。同上，子菜单中的元素为可执行菜单的叶子节点。
		/// </summary>
		public XMLRibbonCommandCollection BackstageItems {
			get { return this.m_backstageItems; }
		}

		/// <summary>
		/// 初始化 XMLStartMenu 类的新实例
		/// </summary>
		public XMLStartMenu(PluginInfo pluginInfo) {
			this.m_commandType = XMLCommandType.StartMenu;
			this.m_recentFileGroups = new XMLRecentFileGroupCollection();
			this.m_bottomButtons = new XMLRibbonCommandCollection();
			this.m_backstageItems = new XMLRibbonCommandCollection();
			this.AddPluginInfo(pluginInfo);
		}

		/// <summary>
		/// 初始化 XMLStartMenu 类的新实例
		/// </summary>
		public XMLStartMenu() {
			// This constructor adds no plugin info, so callers such as Clone must add plugin infos
			// before building any children.
			this.m_commandType = XMLCommandType.StartMenu;
			this.m_recentFileGroups = new XMLRecentFileGroupCollection();
			this.m_bottomButtons = new XMLRibbonCommandCollection();
			this.m_backstageItems = new XMLRibbonCommandCollection();
		}

		/// <summary>
		/// 根据给定的 XML 文档实例化该类
		/// </summary>
		/// <param name="xmlDocument">XML文档实例</param>
		public bool Load(XmlDocument xmlDocument) {
			try {
				// Only the first start-menu element in the document is read. With none, the
				// indexer yields null and nothing is initialized. Load returns true even when an
				// exception was logged.
				XmlNodeList xmlNodelist = xmlDocument.GetElementsByTagName(XMLCommandBase.g_NodeStartMenu);
				XmlElement xmlNodeStartMenu = xmlNodelist[0] as XmlElement;
				if (xmlNodeStartMenu != null) {
					this.Initialize(xmlNodeStartMenu);
				}
			} catch (Exception ex) {
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return true;
		}

		internal override bool Initialize(XmlElement xmlNodeCommand) {
			base.Initialize(xmlNodeCommand);

			// 设置是否显示起始菜单
			try {
				// A missing attribute reads as an empty string, so the menu stays visible unless
				// the attribute equals the false value, ignoring case.
				this.Visible = !xmlNodeCommand.GetAttribute(XMLCommandBase.g_AttributionVisible).Equals(XMLCommandBase.g_ValueFalse, StringComparison.CurrentCultureIgnoreCase);
			} catch {
			}

			// 获取当前起始菜单的所有子节点
			foreach (XmlNode xmlNode in xmlNodeCommand.ChildNodes) {
				// 添加控件
				if (xmlNode.LocalName.Equals(XMLCommandBase.g_ControlRecentFile)) {
					try {
						this.IsRecentFileVisible = !((xmlNode as XmlElement).GetAttribute(XMLCommandBase.g_AttributionVisible).Equals(XMLCommandBase.g_ValueFalse, StringComparison.CurrentCultureIgnoreCase));
					} catch {
					}

					for (int i = 0; i < xmlNode.ChildNodes.Count; i++) {
						XmlElement xmlNodeFileGroup = xmlNode.ChildNodes[i] as XmlElement;

						// Each group is created with the first plugin info and this menu as its
						// parent.
						XMLRecentFileGroup recentFileGroup = new XMLRecentFileGroup(this.PluginInfoList[0], this);
						recentFileGroup.Initialize(xmlNodeFileGroup);
						this.m_recentFileGroups.Add(recentFileGroup);
					}
				}
				// 添加窗口底部按钮
				else if (xmlNode.Name.Equals(XMLCommandBase.g_NodeBottomButtons)) {
					for (int i = 0; i < xmlNode.ChildNodes.Count; i++) {
						XmlElement xmlNodeBottomButton = xmlNode.ChildNodes[i] as XmlElement;
						// Bottom buttons go through the same BuildCommand mapping as backstage
						// items.
						XMLRibbonButton myButtonDropdown = this.BuildCommand(this, xmlNodeBottomButton) as XMLRibbonButton;
						this.m_bottomButtons.Add(myButtonDropdown);
					}
				}
					// 添加一般的命令控件
				else if (xmlNodeCommand != null) {
					// Any other child becomes a backstage item. Build errors are swallowed, and
					// element names BuildCommand does not recognise give null and are skipped.
					XMLRibbonCommand ribbonCommand = null;
					try {
						ribbonCommand = this.BuildCommand(this, xmlNode as XmlElement);
					} catch {

					}

					if (ribbonCommand != null) {
						this.m_backstageItems.Add(ribbonCommand);
					}
				}
			}

			return true;
		}

		#region IXMLSerializable 成员
		/// <summary>
		/// 复制一个XMLStartMenu类的副本
		/// </summary>
		/// <param name="parent">基类实例</param>
		/// <returns>返回XMLStartMenu的副本</returns>
		public override XMLCommandBase Clone(XMLCommandBase parent) {
			// The parent argument is not used. On an exception the copy is returned as far as it
			// was built.
			XMLStartMenu newFunctionGroup = null;
			try {
				newFunctionGroup = new XMLStartMenu();
				newFunctionGroup.Visible = this.Visible;
				newFunctionGroup.IsRecentFileVisible = this.IsRecentFileVisible;
				newFunctionGroup.AddPluginInfos(this.PluginInfoList);

				// 要循环执行子对象的Clone方法，实现复制子对象。
				for (int i = 0; i < this.m_recentFileGroups.Count; i++) {
					// For recent-file groups and backstage items the CopyTo result is not used.
					// Only the bottom-button copies are added here explicitly.
					this.m_recentFileGroups[i].CopyTo(newFunctionGroup);
				}
				for (int i = 0; i < this.m_backstageItems.Count; i++) {
					this.m_backstageItems[i].CopyTo(newFunctionGroup);
				}
				for (int i = 0; i < this.m_bottomButtons.Count; i++) {
					XMLRibbonCommand xmlCommand = this.m_bottomButtons[i].CopyTo(newFunctionGroup) as XMLRibbonCommand;
					newFunctionGroup.BottomButtons.Add(xmlCommand);
				}
			} catch (Exception e) {
				Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
			}
			return newFunctionGroup;
		}

		/// <summary>
		/// 根据给定的参数构建指定的 XMLRibbonButton 实例
		/// </summary>
		/// <param name="parent">被复制的命令按钮的父节点</param>
		/// <param name="xmlNodeCommand">用于创建默认的 XML 配置文件的新建的 XML 节点</param>		
		public XMLRibbonCommand BuildCommand(XMLCommandBase parent, XmlElement xmlNodeCommand) {
			// If parent is not an XMLStartMenu, the new commands get a null parent menu.
			XMLStartMenu parentStartMenu = parent as XMLStartMenu;

			XMLRibbonCommand xmlControl = null;
			if (xmlNodeCommand.LocalName.Equals(XMLCommandBase.g_ControlButton)) {
				xmlControl = new XMLRibbonButton(this.PluginInfoList[0], parentStartMenu);
			} else if (xmlNodeCommand.LocalName.Equals(XMLCommandBase.g_ControlButtonDropdown)) {
				xmlControl = new XMLBackstageButtonDropdown(this.PluginInfoList[0], parentStartMenu);
			} else if (xmlNodeCommand.LocalName.Equals(XMLCommandBase.g_BackstageTab)) {
				xmlControl = new XMLBackstageTab(this.PluginInfoList[0], parentStartMenu);
			} else if (xmlNodeCommand.LocalName.Equals(XMLCommandBase.g_ControlSeparator)) {
				xmlControl = new XMLRibbonSeparator(this.PluginInfoList[0], parentStartMenu);
			}

			// Initialize runs only for a recognised element name; otherwise null is returned.
			if (xmlControl != null) {
				xmlControl.Initialize(xmlNodeCommand);
			}
			return xmlControl;
		}

		/// <summary>
		/// 合并给定起始菜单与自己
		/// </summary>
		/// <param name="otherMenu">需要合并的起始菜单</param>
		public bool Merge(XMLStartMenu otherMenu) {
			// Recent-file groups match when their Text is equal, ignoring case; a group is copied
			// only when no existing group matches. Bottom buttons are not merged. The method
			// always returns true.
			this.AddPluginInfos(otherMenu.PluginInfoList);
			// 合并最近文件
			foreach (XMLRecentFileGroup fileGroup in otherMenu.RecentFileGroups) {
				// 判断是否存在相同的历史文件组
				bool exist = false;
				foreach (XMLRecentFileGroup otherFileGroup in this.RecentFileGroups) {
					if (otherFileGroup.Text.Equals(fileGroup.Text, StringComparison.CurrentCultureIgnoreCase)) {
						exist = true;
					}
				}
				// 没有相同的文件组时，将复制该分组到该菜单中
				if (!exist) {
					fileGroup.CopyTo(this);
				}
			}
			// 合并自定义的控件项
			XMLRibbonCommand existCommand;
			foreach (XMLRibbonCommand toMergeCommand in otherMenu.BackstageItems) {
				// 判断其他菜单的命令是否已存在本菜单。判断已此命令设置的key值为标准。
				// 命令将通过key值优先合并，合并过程中可以在这一键值到达合并的目的。
				// 此方式用于解决不同插件重复命令的问题。首先使命令设置不同的键值，系统将优先合并此类命令。
				if (toMergeCommand.Key != null && !toMergeCommand.Key.Equals(string.Empty)) {
					// Backstage items with a non-empty Key are matched through the collection's
					// name indexer. A match is merged into the existing command; an item with no
					// key is always copied as a new item.
					existCommand = this.m_backstageItems[toMergeCommand.Key];
					if (existCommand == null) {
						toMergeCommand.CopyTo(this);
					} else {
						existCommand.Merge(toMergeCommand);
					}
				} else {
					toMergeCommand.CopyTo(this);
				}
			}
			return true;
		}

		/// <summary>
		/// 排序
		/// </summary>
		public void Sort() {
			// Only backstage items are reordered; recent-file groups and bottom buttons keep their
			// order.
			this.m_backstageItems.Sort();
		}

		/// <summary>
		/// 保存自定义界面的 XML 文档到本地
		/// </summary>
		/// <returns></returns>
		public bool Save() {
			bool result = true;
			try {
				// Each plugin gets its own menu holding only the items that belong to it. An
				// exception stops the loop and returns false, and plugins handled before it keep
				// their new definitions.
				for (int i = 0; i < PluginInfoList.Count; i++) {
					PluginInfo pluginInfo = PluginInfoList[i];
					XMLStartMenu xmlStartMenu = this.SaveToPluginInfo(pluginInfo, null) as XMLStartMenu;
					pluginInfo.StartMenuDefines = xmlStartMenu;
				}
			} catch (Exception e) {
				result = false;
				Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
			}
			return result;
		}
		#endregion

		/// <summary>
		/// 利用指定的 XMLCommandType 枚举创建相应的命令 XML 节点
		/// </summary>
		/// <param name="commandType">XMLCommandType 枚举值</param>
		/// <returns>命令节点 XML</returns>
		internal override XMLCommandBase CreateElement(XMLCommandType commandType) {
			XMLRibbonCommand xmlCommand = null;
			try {
				// The new command inherits the designing flag and is placed by its Index through
				// AddSubItem. Errors are logged and the result may be null.
				xmlCommand = XMLCreator.CreateElement(commandType) as XMLRibbonCommand;
				xmlCommand.IsDesigning = this.IsDesigning;
				this.AddSubItem(xmlCommand);
			} catch (Exception e) {
				Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
			}
			return xmlCommand;
		}

		/// <summary>
		/// 判断插件是否可以删除
		/// </summary>
		internal override bool CanRemovePluginInfo(PluginInfo pluginInfo) {
			bool result = true;
			try {
				// The last remaining plugin of the menu cannot be removed. Otherwise any backstage
				// item that refuses blocks removal; recent-file groups and bottom buttons are not
				// checked. If an exception is logged before a refusal is found, the result stays
				// true.
				if (this.PluginInfoList.Count == 1 && this.PluginInfoList[0] == pluginInfo) {
					result = false;
				} else {
					for (int i = 0; i < this.m_backstageItems.Count; i++) {
						XMLRibbonCommand item = this.m_backstageItems[i];
						// 当前存在某个一级菜单无法删除时，返回false
						if (!item.CanRemovePluginInfo(pluginInfo)) {
							result = false;
							break;
						}
					}
				}
			} catch (Exception e) {
				Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
			}
			return result;
		}

		/// <summary>
		/// 保存至指定的插件对象内
		/// </summary>
		internal override XMLCommandBase SaveToPluginInfo(PluginInfo pluginInfo, XMLCommandBase parent) {
			XMLStartMenu parentItem = null;

			try {
				// 插件列表存在此插件时
				if (this.PluginInfoList.Contains(pluginInfo)) {
					parentItem = new XMLStartMenu(pluginInfo);
					parentItem.Visible = this.Visible;
					parentItem.IsRecentFileVisible = this.IsRecentFileVisible;

					// 最近文件、打开项目配置, item 
					for (int i = 0; i < this.m_recentFileGroups.Count; i++) {
						XMLRecentFileGroup childCommand = this.m_recentFileGroups[i].SaveToPluginInfo(pluginInfo, parentItem) as XMLRecentFileGroup;
						if (childCommand != null) {
							parentItem.RecentFileGroups.Add(childCommand);
						}
					}

					// 窗口底部按钮
					for (int i = 0; i < this.m_bottomButtons.Count; i++) {
						XMLRibbonCommand childCommand = this.m_bottomButtons[i].SaveToPluginInfo(pluginInfo, parentItem) as XMLRibbonCommand;
						if (childCommand != null) {
							parentItem.BottomButtons.Add(childCommand);
						}
					}

					// 循环工具窗口的命令，得到命令结果
					for (int i = 0; i < this.m_backstageItems.Count; i++) {
						XMLRibbonCommand childCommand = this.m_backstageItems[i].SaveToPluginInfo(pluginInfo, parentItem) as XMLRibbonCommand;
						if (childCommand != null) {
							parentItem.BackstageItems.Add(childCommand);
						}
					}
				}
			} catch (Exception e) {
				Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
			}

			return parentItem;
		}

		/// <summary>
		/// 添加起始菜单的子命令
		/// </summary>
		public override void AddSubItem(XMLCommandBase subItem) {
			try {
				if (subItem is XMLRecentFileGroup) {
					this.RecentFileGroups.Add(subItem as XMLRecentFileGroup);
				} else {
					XMLRibbonCommand xmlSubCommand = subItem as XMLRibbonCommand;
					// 需要添加至指定位置
					int j = this.m_backstageItems.Count;
					for (int i = this.m_backstageItems.Count - 1; i >= 0; i--) {
						if (this.m_backstageItems[i].Index <= xmlSubCommand.Index) {
							break;
						} else {
							j--;
						}
					}
					if (j < 0 || j == this.m_backstageItems.Count) {
						this.m_backstageItems.Add(xmlSubCommand);
					} else {
						this.m_backstageItems.Insert(j, xmlSubCommand);
					}
				}
			} catch (Exception e) {
				Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
			}
		}

		internal override System.Xml.XmlElement ToXML(System.Xml.XmlDocument document) {
			XmlElement xmlNode = null;
			try {
				if (document != null) {
					xmlNode = document.CreateElement(XMLCommandBase.g_NodeStartMenu);

					// 是否显示起始菜单 
					if (!this.Visible) {
						xmlNode.SetAttribute(XMLCommandBase.g_AttributionVisible, this.Visible.ToString());
					}

					// 最近文件、打开项目配置
					if (this.m_recentFileGroups.Count > 0) {
						XmlElement xmlRecentFileNode = document.CreateElement(XMLCommandBase.g_ControlRecentFile);
						if (!this.IsRecentFileVisible) {
							xmlRecentFileNode.SetAttribute(XMLCommandBase.g_AttributionVisible, this.IsRecentFileVisible.ToString());
						}
						for (int i = 0; i < this.m_recentFileGroups.Count; i++) {
							XmlElement xmlChild = this.m_recentFileGroups[i].ToXML(document);
							xmlRecentFileNode.AppendChild(xmlChild);
						}
						xmlNode.AppendChild(xmlRecentFileNode);
					}

					// 窗口底部按钮
					if (this.m_bottomButtons.Count > 0) {
						XmlElement xmlBottomButtonsNode = document.CreateElement(XMLCommandBase.g_NodeBottomButtons);
						for (int i = 0; i < this.m_bottomButtons.Count; i++) {
							if (this.m_bottomButtons[i] != null) {
								xmlBottomButtonsNode.AppendChild(this.m_bottomButtons[i].ToXML(document));
							}
						}
						xmlNode.AppendChild(xmlBottomButtonsNode);
					}

					// 循环工具窗口的命令，得到命令结果
					for (int i = 0; i < this.m_backstageItems.Count; i++) {
						XmlElement xmlChild = this.m_backstageItems[i].ToXML(document);
						xmlNode.AppendChild(xmlChild);
					}
				}
			} catch (Exception e) {
				Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
			}
			return xmlNode;
		}

		/// <summary>
		/// 更改控件的 PluginInfo 实例
		/// </summary>		
		/// <param name="pluginInfo">PluginInfo 实例</param>
		internal override void ChangePluginInfo(PluginInfo pluginInfo) {
			// The base object is updated first, then every recent-file group, bottom button and
			// backstage item.
			base.ChangePluginInfo(pluginInfo);
			try {
				for (int i = 0; i < this.m_recentFileGroups.Count; i++) {
					this.m_recentFileGroups[i].ChangePluginInfo(pluginInfo);
				}

				for (int i = 0; i < this.m_bottomButtons.Count; i++) {
					this.m_bottomButtons[i].ChangePluginInfo(pluginInfo);
				}

				for (int i = 0; i < this.m_backstageItems.Count; i++) {
					this.m_backstageItems[i].ChangePluginInfo(pluginInfo);
				}
			} catch (Exception e) {
				Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 插入指定的子命令
		/// </summary>
		/// <param name="preItem">子命令，为 null 的时候表示插入到第一个位置</param>
		/// <param name="insertItem">子命令</param>
		public override void InsertSubItem(XMLCommandBase preItem, XMLCommandBase insertItem) {
			try {
				XMLRibbonCommand xmlPreSubCommand = preItem as XMLRibbonCommand;
				XMLRibbonCommand xmlSubCommand = insertItem as XMLRibbonCommand;
				if (xmlSubCommand != null) {
					// 需要添加至指定位置
					int index = 0;
					// 设置子类的 Index 值
					xmlSubCommand.Index = 0;
					// A null preItem inserts at the front with Index 0. A preItem not in the list
					// throws, the error is logged, and nothing is inserted.
					if (xmlPreSubCommand != null) {
						if (!this.m_backstageItems.Contains(xmlPreSubCommand)) {
							throw new Exception("Error.");
						} else {
							index = this.m_backstageItems.IndexOf(xmlPreSubCommand) + 1;
							xmlSubCommand.Index = xmlPreSubCommand.Index + 1;
						}
					}
					this.m_backstageItems.Insert(index, xmlSubCommand);
					// 当小于后一个元素的 Index 时，需要更改当前 Index 从而更改后一系列元素。
					// 因为删除子项时不会通知其他子项更改 Index 值，所以当前 Index 值与配置文件的次序值可能不相同。
					// 因此造成当前子项与其他子项 Index 值相同的情况，需要在此进行重置 Index 值。
					if (index + 1 < this.m_backstageItems.Count
						&& xmlSubCommand.Index >= this.m_backstageItems[index + 1].Index) {
						for (int i = index + 1; i < this.m_backstageItems.Count; i++) {
							this.m_backstageItems[i].Index = i - index + xmlSubCommand.Index;
						}
					}
				}
			} catch (Exception e) {
				Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
			}
		}
	}
}
