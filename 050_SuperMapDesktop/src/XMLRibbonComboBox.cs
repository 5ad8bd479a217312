/*
 * Represents a ribbon combo box in the XML UI definition: its width, its drop-down style and its
 * list of items. Most operations apply to the combo box first and then pass on to each item,
 * including the designing state, plugin-info changes, resource clearing, cloning and saving.
 * Initialize reads the style, visible child items and width from an XML element, and ToXML writes
 * them back with the items as child elements. New items come from a lazily created item creator
 * and are appended to Items.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace SuperMap.Desktop
{
	/// <summary>
	/// ComboBox组合框
	/// </summary>
	internal class XMLRibbonComboBox : XMLRibbonCommand
	{
		private XMLRibbonComboBoxItemCollection m_items = new XMLRibbonComboBoxItemCollection();
		private int m_width;
		private ComboBoxDropDownStyle m_dropDownStyle;
		private IXMLCreator m_xmlCreator;

		/// <summary>
		/// 设计器的状态
		/// </summary>
		public override bool IsDesigning
		{
			get
			{
				return base.IsDesigning;
			}
			internal set
			{
				base.IsDesigning = value;

				// Items added after this setter runs do not pick up the value here. CreateElement
				// sets it on the items it creates.
				foreach (XMLRibbonComboBoxItem item in m_items)
				{
					item.IsDesigning = value;
				}
			}
		}

		/// <summary>
		/// 子项集合
		/// </summary>
		public XMLRibbonComboBoxItemCollection Items
		{
			get
			{
				return m_items;
			}
		}

		/// <summary>
		/// 获取或设置属性显示的宽度
		/// </summary>
		public int Width
		{
			get
			{
				return m_width;
			}
			set
			{
				m_width = value;
			}
		}

		/// <summary>
		/// 获取或设置下拉方式
		/// </summary>
		public ComboBoxDropDownStyle DropDownStyle
		{
			get
			{
				return m_dropDownStyle;
			}
			set
			{
				m_dropDownStyle = value;
			}
		}

		internal override IXMLCreator XMLCreator
		{
			get
			{
				// Created on first use, with a default value creator bound to this combo box.
				if (m_xmlCreator == null)
				{
					m_xmlCreator = new XMLRibbonComboBoxItemCreator(this);
					m_xmlCreator.DefaultValueCreator = new RibbonCommandDefaultValueCreator(this);
				}
				return m_xmlCreator;
			}
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="plugininfo">插件信息</param>
		/// <param name="parent">父对象</param>
		public XMLRibbonComboBox(PluginInfo plugininfo, XMLCommandBase parent)
			: base(plugininfo, parent)
		{
			m_commandType = XMLCommandType.ComboBox;
		}

		public XMLRibbonComboBox(XMLCommandBase parent)
			: base(parent)
		{
			m_commandType = XMLCommandType.ComboBox;
		}

		#region IXMLCommand 成员

		/// <summary>
		/// 初始化RibbonComboBox
		/// </summary>
		/// <param name="xmlNodeCommand">配置节点</param>
		/// <returns>是否初始化成功</returns>
		internal override bool Initialize(XmlElement xmlNodeCommand)
		{
			// The result of the base Initialize is ignored, and this method returns true in every
			// case.
			base.Initialize(xmlNodeCommand);
			try
			{
				string dropDownStyle = xmlNodeCommand.GetAttribute(g_AttributionDropDownStyle).ToLower();

				// The comparison ignores case on both sides. Any other value, including a missing
				// attribute, gives DropDownList.
				if (dropDownStyle.Equals(g_ValueDropDown.ToLower()))
				{
					this.m_dropDownStyle = ComboBoxDropDownStyle.DropDown;
				}
				else
				{
					this.m_dropDownStyle = ComboBoxDropDownStyle.DropDownList;
				}
			}
			catch
			{
			}

			// Only element children are read; other child nodes such as the code section are skipped.
			foreach (System.Xml.XmlNode currentNode in xmlNodeCommand)
			{
				System.Xml.XmlElement currentElement = currentNode as System.Xml.XmlElement;
				if (currentElement != null && currentElement.GetAttribute(g_AttributionVisible) != g_ValueFalse)
				{
					// Every item is created with this combo box's first plugin info, so
					// PluginInfoList must be non-empty when child elements are present.
					XMLRibbonComboBoxItem comboBoxItem = new XMLRibbonComboBoxItem(PluginInfoList[0], this);
					comboBoxItem.Initialize(currentElement);
					Items.Add(comboBoxItem);
				}
			}

			try
			{
				string width = xmlNodeCommand.GetAttribute(g_AttributionWidth);
				// For example, "120" sets Width to 120. A missing attribute gives an empty string,
				// which Convert.ToInt32 rejects. The catch then keeps the width at its previous
				// value.
				Width = Convert.ToInt32(width);
			}
			catch
			{
			}

			return true;
		}

		/// <summary>
		/// 合并两个IXMLCommand
		/// </summary>
		/// <param name="otherCommand">要合并的命令</param>
		public override void Merge(XMLCommand otherCommand)
		{
			// otherCommand must be an XMLRibbonComboBox, or the loop fails on a null reference.
			// Its items are copied into this combo box, and its width and style are not.
			XMLRibbonComboBox thisRibbonCombobox = otherCommand as XMLRibbonComboBox;
			foreach (XMLRibbonComboBoxItem comboBoxItem in thisRibbonCombobox.Items)
			{
				comboBoxItem.CopyTo(this);
			}
		}

		/// <summary>
		/// 将当前父对象复制给指定的父对象
		/// </summary>
		/// <param name="parent">父对象</param>
		/// <returns>复制得到的对象</returns>
		public override XMLCommandBase Clone(XMLCommandBase parent)
		{

			XMLRibbonComboBox command = null;
			try 
			{ 
				// If the base clone is not an XMLRibbonComboBox, the next line throws. The error
				// is logged and null is returned.
				command = base.Clone(parent) as XMLRibbonComboBox;

				// 设置当前 ComboBox 特有的属性：Width, DropDownStyle
				command.Width = this.Width;
				command.DropDownStyle = this.DropDownStyle;

				// 设置当前 ComboBox 包含的 ComboBoxItems 项
				for (int i = 0; i < this.Items.Count; i++)
				{
					// Each item copies itself into the clone, so the clone ends up with the same
					// items in the same order.
					this.Items[i].CopyTo(command);
				}
			}
			catch (System.Exception error)
			{ 
				Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
			}
			return command;
		}

		/// <summary>
		/// 创建一个新的元素
		/// </summary>
		/// <param name="commandType">命令类型</param>
		/// <returns>新建的子项</returns>
		override internal XMLCommandBase CreateElement(XMLCommandType commandType)
		{
			// The commandType argument is not used, and a combo box item is always created. It
			// copies the current designing state and is appended at the end of Items.
			XMLRibbonComboBoxItem child = XMLCreator.CreateElement(XMLCommandType.ComboBoxItem) as XMLRibbonComboBoxItem;
			child.IsDesigning = this.IsDesigning;
			this.Items.Add(child);
			return child;
		}

		/// <summary>
		/// 是否可以移除指定的 XMLPluginInfo 对象
		/// </summary>
		/// <param name="pluginInfo">插件信息</param>
		/// <returns>是否可以移除</returns>
		internal override bool CanRemovePluginInfo(PluginInfo pluginInfo)
		{
			bool canRemove = true;
			try
			{
				// Removal is refused when the given plugin info is the only one this combo box
				// has. Otherwise any single item that refuses blocks the removal as well. For
				// example, with PluginInfoList [A], asking about A returns false.
				if (PluginInfoList.Count == 1 && PluginInfoList[0] == pluginInfo)
				{
					canRemove = false;
				}
				else
				{
					for (int i = 0; i < this.m_items.Count; i++)
					{
						XMLRibbonComboBoxItem comboBoxItem = m_items[i];
						if (!comboBoxItem.CanRemovePluginInfo(pluginInfo))
						{
							canRemove = false;
							break;
						}
					}
				}
			}
			catch (System.Exception error)
			{
				Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
			}
			return canRemove;
		}

		/// <summary>
		/// 保存到指定的 PluginInfo 
		/// </summary>
		/// <param name="pluginInfo">插件信息</param>
		/// <returns>保存得到的对象</returns>
		internal override XMLCommandBase SaveToPluginInfo(PluginInfo pluginInfo, XMLCommandBase parent)
		{
			XMLRibbonComboBox ribbonComboBox = null;
			try
			{
				// The base returns null when this command has nothing to save for pluginInfo.
				// Items whose own save returns null are left out of the copy.
				ribbonComboBox = base.SaveToPluginInfo(pluginInfo, parent) as XMLRibbonComboBox;
				if (ribbonComboBox != null)
				{
					ribbonComboBox.Width = this.Width;
					ribbonComboBox.DropDownStyle = this.DropDownStyle;
					for (int i = 0; i < m_items.Count; i++)
					{
						XMLRibbonComboBoxItem item = m_items[i].SaveToPluginInfo(pluginInfo, ribbonComboBox) as XMLRibbonComboBoxItem;
						if (item != null)
						{
							ribbonComboBox.Items.Add(item);
						}
					}
				}
			}
			catch (System.Exception error)
			{
				Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
			}
			return ribbonComboBox;
		}

		/// <summary>
		/// 改变插件信息
		/// </summary>
		/// <param name="pluginInfo">插件信息</param>
		internal override void ChangePluginInfo(PluginInfo pluginInfo)
		{
			base.ChangePluginInfo(pluginInfo);
			try
			{
				// An exception in one item stops the loop, so the remaining items are not updated.
				// ClearResources behaves the same way.
				for (int i = 0; i < m_items.Count; i++)
				{
					m_items[i].ChangePluginInfo(pluginInfo);
				}
			}
			catch (System.Exception error)
			{
				Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 清除关于插件的资源
		/// </summary>
		internal override void ClearResources()
		{
			try
			{
				base.ClearResources();
				for (int i = 0; i < m_items.Count; i++)
				{
					m_items[i].ClearResources();
				}
			}
			catch (System.Exception error)
			{
				Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
			}
		}

		#endregion

		#region IXMLItem 成员

		/// <summary>
		/// 插入子项
		/// </summary>
		/// <param name="preItem">前一项</param>
		/// <param name="insertItem">要插入的项</param>
		public override void InsertSubItem(XMLCommandBase preItem, XMLCommandBase insertItem)
		{
			try
			{
				XMLRibbonComboBoxItem preComboBoxItem = preItem as XMLRibbonComboBoxItem;
				XMLRibbonComboBoxItem insertComboBoxItem = insertItem as XMLRibbonComboBoxItem;

				if (insertComboBoxItem != null)
				{
					// With no preceding item, the new item goes first with Index 0. If preItem is
					// not in Items, the exception leaves the list unchanged, but the new item's
					// Index has already been set to 0.
					int insertedIndex = 0;
					insertComboBoxItem.Index = 0;
					if (preComboBoxItem != null)
					{
						if (!this.Items.Contains(preComboBoxItem))
						{
							throw new Exception("Error.");
						}
						insertedIndex = this.Items.IndexOf(preComboBoxItem) + 1;
						insertComboBoxItem.Index = preComboBoxItem.Index + 1;
					}
					this.Items.Insert(insertedIndex, insertComboBoxItem);

					// 如果插入的按钮项的 Index 恰好等于它后面的按钮的 Index 时修正之后项的 Index。
					if ((insertedIndex + 1 < this.Items.Count) && (insertComboBoxItem.Index >= this.Items[insertedIndex + 1].Index))
					{
						for (int i = insertedIndex + 1; i < this.Items.Count; i++)
						{
							this.Items[i].Index = i - insertedIndex + insertComboBoxItem.Index;
						}
					}
				}
			}
			catch (Exception error)
			{
				Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 添加子项
		/// </summary>
		/// <param name="subItem">子项</param>
		public override void AddSubItem(XMLCommandBase subItem)
		{
			try
			{
				// An object that is not an XMLRibbonComboBoxItem reaches Items.Add as null.
				this.Items.Add(subItem as XMLRibbonComboBoxItem);
			}
			catch (Exception error)
			{
				Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 输出配置文档的节点对象
		/// </summary>
		/// <param name="document">配置文档</param>
		/// <returns>节点对象</returns>
		internal override XmlElement ToXML(XmlDocument document)
		{
			XmlElement xmlNode = null;
			try
			{
				if (document != null)
				{
					xmlNode = document.CreateElement(g_ControlComboBox);

					xmlNode.SetAttribute("index", this.Index.ToString());
					xmlNode.SetAttribute(g_AttributionID, this.Key);
					xmlNode.SetAttribute("label", this.Label);

					// 是否可见
					xmlNode.SetAttribute(g_AttributionVisible, Visible.ToString().ToLower());

					// PreLoad is written only when true, so a false value leaves the attribute
					// out.
					if (this.PreLoad)
					{
						xmlNode.SetAttribute(g_AttributionPreLoad, this.PreLoad.ToString().ToLower());
					}

					xmlNode.SetAttribute(g_AttributionWidth, this.Width.ToString());
					xmlNode.SetAttribute(g_AttributionAssemblyName, AssemblyFileName);
					xmlNode.SetAttribute(g_AttributionDropDownStyle, this.DropDownStyle.ToString());
					xmlNode.SetAttribute(g_OnAction, CtrlActionClass);
					xmlNode.SetAttribute("image", this.ImageFile);
					xmlNode.SetAttribute(g_AttributionScreenTip, this.Tooltip);
					xmlNode.SetAttribute(g_AttributionScreenTipImage, this.TooltipImageFile);
					xmlNode.SetAttribute(g_AttributionHelpURL, this.HelpURL);
					xmlNode.SetAttribute(g_AttributionCustomProperty, this.CustomProperty);
					SetAttributeCodeType(xmlNode);

					// Items are written as child elements in list order, and the dynamic code
					// section is appended after them.
					for (int i = 0; i < m_items.Count; i++)
					{
						XmlElement node = this.m_items[i].ToXML(document);
						xmlNode.AppendChild(node);
					}

					// 动态代码的设置
					XmlCDataSection codeNode = CreateDynamicCodeNode(document);
					if (codeNode != null)
					{
						xmlNode.AppendChild(codeNode);
					}
				}
			}
			catch (Exception error)
			{
				Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
			}
			return xmlNode;
		}
		#endregion
	}
}
