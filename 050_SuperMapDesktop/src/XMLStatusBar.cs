/*
 * Models one status bar definition that is bound to a form class and holds an ordered list of
 * ribbon-style commands. Initialize reads the visibility, form class and custom property
 * attributes. It then builds a command from each child of the element's first child and inserts it
 * according to its Index value. The same list is later merged from another bar, cloned, filtered
 * per plugin, or written back out by ToXML in list order. Most methods catch exceptions and write
 * the stack trace to the active application's output instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace SuperMap.Desktop
{
	internal class XMLStatusBar : XMLCommandBase,IComparable<XMLStatusBar>,IComparer<XMLStatusBar>
	{
		protected string m_formClassName = string.Empty;
		protected bool m_visible = true;
		
		/// <summary>
		/// Created on first use of XMLCreator and then reused; CreateElement relies on it to build
		/// new child commands.
		/// </summary>
		private IXMLCreator m_xmlCreator;
		private IForm m_formClass;
		private XMLRibbonCommandCollection m_commands;
		private string m_customProperty;

		internal override IXMLCreator XMLCreator
		{
			get
			{
				if (m_xmlCreator == null)
				{
					m_xmlCreator = new XMLRibbonCommandCreator(this);
					m_xmlCreator.DefaultValueCreator = new RibbonCommandDefaultValueCreator(this);
				}
				return m_xmlCreator;
			}
		}

		public string FormClassName
		{
			get { return m_formClassName; }
			set { m_formClassName = value; }
		}

		public IForm AssociatedForm//非领取项。用这个属性存储对应的窗口的类
		{
			get { return m_formClass; }
			internal set { m_formClass = value; }
		}

		public bool Visible
		{
			get { return m_visible; }
			set { m_visible = value; }
		}

		public XMLRibbonCommandCollection Items
		{
			get { return m_commands; }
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

		/// <summary>
		/// Unlike the parent-only constructor, this one registers the given plugin as an owner of
		/// the bar.
		/// </summary>
		public XMLStatusBar(PluginInfo pluginInfo, XMLStatusBars parent)
			: base(parent)
		{
			m_commandType = XMLCommandType.StatusBar;
			m_commands = new XMLRibbonCommandCollection();
			AddPluginInfo(pluginInfo);
		}

		public XMLStatusBar(XMLStatusBars parent)
			: base(parent)
		{
			m_commandType = XMLCommandType.StatusBar;
			m_commands = new XMLRibbonCommandCollection();
		}

		/// <summary>
		/// Returns true only when at least one child command was built, so a bar with no valid
		/// sub-items reports failure even though its attributes were read.
		/// </summary>
		internal override bool Initialize(XmlElement xmlNode)
		{
			base.Initialize(xmlNode);
			try
			{
				// GetAttribute yields an empty string when the attribute is absent, so a bar
				// without a form class gets an empty name. The case-insensitive checks map legacy
				// underscore-prefixed names to current class names; for example, _FormTabular
				// becomes FormSuperTabular.
				m_formClassName = xmlNode.GetAttribute(g_AttributionFormClass);
				//加载配置文件，将原来形如_FormMap的窗体类改为其窗体类名
				if (m_formClassName.Equals("SuperMap.Desktop._FormMap", StringComparison.CurrentCultureIgnoreCase))
				{
					m_formClassName = "SuperMap.Desktop.FormMap";
				}
				else if (m_formClassName.Equals("SuperMap.Desktop._FormScene", StringComparison.CurrentCultureIgnoreCase))
				{
					m_formClassName = "SuperMap.Desktop.FormScene";
				}
				else if (m_formClassName.Equals("SuperMap.Desktop._FormLayout", StringComparison.CurrentCultureIgnoreCase))
				{
					m_formClassName = "SuperMap.Desktop.FormLayout";
				}
				else if (m_formClassName.Equals("SuperMap.Desktop._FormTabular", StringComparison.CurrentCultureIgnoreCase))
				{
					m_formClassName = "SuperMap.Desktop.FormSuperTabular";
				}
			}
			catch
			{ }

			string visible = string.Empty;
			try
			{
				// When the attribute is missing, Attributes returns null and the Value access
				// throws, which leaves m_visible at its default of true. Any value other than the
				// false literal, compared case-insensitively, means visible.
				visible = xmlNode.Attributes[g_AttributionVisible].Value.ToString();
				m_visible = !visible.Equals(g_ValueFalse, StringComparison.CurrentCultureIgnoreCase);
			}
			catch { }

			//用户自定义属性
			try
			{
				CustomProperty = xmlNode.GetAttribute(g_AttributionCustomProperty);
			}
			catch {}

			// Only the first child node is treated as the container of sub-items; its children are
			// the commands, and any other top-level children are ignored.
			XmlNode nodeSubItems = null;
			if (xmlNode.ChildNodes.Count > 0)
			{
				nodeSubItems = xmlNode.ChildNodes[0];
			}
			if (nodeSubItems != null)
			{
				foreach (XmlNode node in nodeSubItems.ChildNodes)
				{
					XMLRibbonCommand command = null;
					try
					{
						// Every command is attributed to the first registered plugin. An exception
						// while building one only skips that node.
						command = BuildCommand(PluginInfoList[0], this, node as XmlElement);
					}
					catch {}
					if (command != null)
					{
						// Scans backward to find the slot after the last item whose Index is not
						// greater than the new one. This keeps Items sorted by Index and places
						// equal indexes after existing ones. For example, with indexes [1,3,5] and
						// a new 4, the loop steps past 5, stops at 3 and gives index 2, so the
						// list becomes [1,3,4,5].
						int index = Items.Count;
						for (int i = Items.Count - 1; i >= 0; i--)
						{
							if (Items[i].Index <= command.Index)
							{
								break;
							}
							else
							{
								index--;
							}
						}
						// The loop never takes index below 0. When index equals Items.Count the
						// command is appended; otherwise it is inserted before the first item with
						// a larger Index.
						if (index < 0 || index == Items.Count)
						{
							Items.Add(command);
						}
						else
						{
							Items.Insert(index, command);
						}
					}
				}
			}
			return m_commands.Count > 0;
		}

		/// <summary>
		/// Picks the command subclass from the element's local name and initializes it from that
		/// same element. An unknown name returns null, which Initialize treats as a node to skip.
		/// </summary>
		public static XMLRibbonCommand BuildCommand(PluginInfo pluginInfo, XMLStatusBar xmlStatusBar, XmlElement xmlNodeCommand)
		{
			XMLRibbonCommand command = null;
			// Local names are matched case-sensitively, so differently cased element names produce
			// no command.
			if (xmlNodeCommand.LocalName.Equals(g_ControlButton))
			{
				command = new XMLRibbonButton(pluginInfo, xmlStatusBar);
			}
			else if (xmlNodeCommand.LocalName.Equals(g_ControlButtonDropdown))
			{
				command = new XMLRibbonButtonDropdown(pluginInfo, xmlStatusBar);
			}
			else if (xmlNodeCommand.LocalName.Equals(g_ControlComboBox))
			{
				command = new XMLRibbonComboBox(pluginInfo, xmlStatusBar);
			}
			else if (xmlNodeCommand.LocalName.Equals(g_ControlEditBox))
			{
				command = new XMLRibbonTextBox(pluginInfo, xmlStatusBar);
			}
			else if (xmlNodeCommand.LocalName.Equals("checkBox"))
			{
				command = new XMLRibbonCheckBox(pluginInfo, xmlStatusBar);
			}
			else if (xmlNodeCommand.LocalName.Equals("label"))
			{
				command = new XMLRibbonLabel(pluginInfo, xmlStatusBar);
			}
			else if (xmlNodeCommand.LocalName.Equals(g_ControlColorButton))
			{
				command = new XMLRibbonColorButton(pluginInfo, xmlStatusBar);
			}
			else if (xmlNodeCommand.LocalName.Equals(g_ControlGallery))
			{
				command = new XMLRibbonGallery(pluginInfo, xmlStatusBar);
			}
			else if (xmlNodeCommand.LocalName.Equals(g_ControlBoxItem))
			{
				command = new XMLRibbonBox(pluginInfo, xmlStatusBar);
			}
			else if (xmlNodeCommand.LocalName.Equals(g_ControlSeparator))
			{
				command = new XMLRibbonSeparator(pluginInfo, xmlStatusBar);
			}
			else if (xmlNodeCommand.LocalName.Equals(g_ControlIntegerUpDown))
			{
				command = new XMLRibbonIntegerUpDown(pluginInfo, xmlStatusBar);
			}
			if (command != null)
			{
				command.Initialize(xmlNodeCommand);
			}
			return command;
		}

		/// <summary>
		/// Adds the other bar's plugins first. For each of its items, it either merges into an
		/// existing container with the same non-empty key or hands the item to CopyTo. It returns
		/// true in every case.
		/// </summary>
		public bool Merge(XMLStatusBar otherStatusBar)
		{
			this.AddPluginInfos(otherStatusBar.PluginInfoList);
			foreach (XMLRibbonCommand item in otherStatusBar.Items)
			{
				if (item.IsContainer && item.Key != string.Empty && this.Items.Contains(item.Key))
				{
					XMLRibbonCommand commandSelf = this.Items[item.Key];
					commandSelf.Merge(item);
				}
				else
				{
					// Non-containers, items with an empty key, and keys not already present in
					// this bar all go through CopyTo with this bar as the target.
					item.CopyTo(this);
				}
			}
			return true;
		}

		/// <summary>
		/// Builds a new bar under the given parent with the same plugins and settings, then copies
		/// each command into it in order. On an exception the stack trace is logged, and a partly
		/// filled bar is returned, or null if construction itself failed.
		/// </summary>
		public override XMLCommandBase Clone(XMLCommandBase parent)
		{
			XMLStatusBar statusBar = null;
			try
			{
				statusBar = new XMLStatusBar(parent as XMLStatusBars);
				statusBar.AddPluginInfos(this.PluginInfoList);
				statusBar.FormClassName = this.m_formClassName;
				statusBar.Visible = this.m_visible;
				//复制用户自定义属性
				statusBar.CustomProperty = this.m_customProperty;
				for (int i = 0; i < this.m_commands.Count; i++)
				{
					this.m_commands[i].CopyTo(statusBar);
				}
			}
			catch (Exception e)
			{
				Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
			}
			return statusBar;
		}

		/// <summary>
		/// Uses the same Index-ordered insertion as Initialize, so commands added later still land
		/// in Index order.
		/// </summary>
		public override void AddSubItem(XMLCommandBase subItem)
		{
			XMLRibbonCommand command = subItem as XMLRibbonCommand;
			try
			{
				int index = Items.Count;
				for (int i = Items.Count - 1; i >= 0; i--)
				{
					if (Items[i].Index <= command.Index)
					{
						break;
					}
					else
					{
						index--;
					}
				}
				if (index < 0 || index == Items.Count)
				{
					Items.Add(command);
				}
				else
				{
					Items.Insert(index, command);
				}
			}
			catch (Exception e)
			{
				Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Places insertItem right after preItem, or at the front with Index 0 when preItem is
		/// null. A preItem that is not in the list throws, which is caught and logged, so nothing
		/// is inserted.
		/// </summary>
		public override void InsertSubItem(XMLCommandBase preItem, XMLCommandBase insertItem)
		{
			try
			{
				XMLRibbonCommand prevOption = preItem as XMLRibbonCommand;
				XMLRibbonCommand command = insertItem as XMLRibbonCommand;
				if (command != null)
				{
					int index = 0;
					command.Index = 0;
					if (prevOption != null)
					{
						if (!m_commands.Contains(prevOption))
						{
							throw new Exception("Error.");
						}
						index = m_commands.IndexOf(prevOption) + 1;
						command.Index = prevOption.Index + 1;
					}
					m_commands.Insert(index, command);
					// Renumbering runs only when the next item's Index is not greater than the new
					// one; each later item then gets consecutive values after it. For example,
					// with indexes [0,1,2] and an insert after Index 0, the new item gets Index 1
					// at position 1, and the old items at positions 2 and 3 become 2 and 3.
					if ((index + 1) < m_commands.Count && command.Index >= m_commands[index + 1].Index)
					{
						for (int i = index + 1; i < m_commands.Count; i++)
						{
							m_commands[i].Index = i - index + command.Index;
						}
					}
				}
			}
			catch (Exception e)
			{
				Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Writes visible as lowercase true or false, along with the form class and custom
		/// property. Each command's XML is nested under a sub-items element only when commands
		/// exist, matching the first-child layout that Initialize reads. Returns null when document
		/// is null.
		/// </summary>
		internal override XmlElement ToXML(XmlDocument document)
		{
			XmlElement node = null;
			try
			{
				if (document != null)
				{
					node = document.CreateElement(g_NodeStatusbar);
					node.SetAttribute(g_AttributionVisible, Visible.ToString().ToLower());
					node.SetAttribute(g_AttributionFormClass, FormClassName);
					//添加用户自定义属性命令界面项
					node.SetAttribute(g_AttributionCustomProperty, CustomProperty);
					if (m_commands.Count > 0)
					{
						XmlElement subItemNode = document.CreateElement(g_NodeSubItems);
						for (int i = 0; i < m_commands.Count; i++)
						{
							XmlElement xmlItem = m_commands[i].ToXML(document);
							subItemNode.AppendChild(xmlItem);
						}
						node.AppendChild(subItemNode);
					}
				}
			}
			catch (Exception e)
			{
				Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
			}
			return node;
		}

		/// <summary>
		/// Asks the creator for a new command of the given type, copies this bar's designing flag
		/// to it and inserts it by Index. On failure the exception is logged and null may be
		/// returned.
		/// </summary>
		internal override XMLCommandBase CreateElement(XMLCommandType commandType)
		{
			XMLRibbonCommand commandAdd = null;
			try
			{
				commandAdd = XMLCreator.CreateElement(commandType) as XMLRibbonCommand;
				commandAdd.IsDesigning = IsDesigning;
				AddSubItem(commandAdd);
			}
			catch (Exception e)
			{
				Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
			}
			return commandAdd;
		}

		/// <summary>
		/// Removes this bar from its parent's StatusBars collection and reports whether that
		/// removal succeeded; an exception is logged and gives false.
		/// </summary>
		protected override bool DoRemove()
		{
			bool blResult = false;
			try
			{
				blResult = (Parent as XMLStatusBars).StatusBars.Remove(this);
			}
			catch (Exception e)
			{
				Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
			}
			return blResult;
		}

		/// <summary>
		/// A plugin cannot be removed when it is the bar's only plugin or when any command refuses.
		/// The result defaults to true, including when an exception is caught.
		/// </summary>
		internal override bool CanRemovePluginInfo(PluginInfo pluginInfo)
		{
			bool res = true;
			try
			{
				if (this.PluginInfoList.Count == 1 && this.PluginInfoList[0] == pluginInfo)
				{
					//列表中仅仅有删除项时，不能删除
					res = false;
				}
				else
				{
					for (int i = 0; i < m_commands.Count; i++)
					{
						XMLRibbonCommand command = m_commands[i];
						bool command_res = command.CanRemovePluginInfo(pluginInfo); ;
						if (!command_res)
						{
							res = false;
							break;
						}
					}
				}
			}
			catch (Exception e)
			{
				Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
			}
			return res;
		}

		/// <summary>
		/// Builds a bar holding only what belongs to pluginInfo, or returns null if the plugin is
		/// not among this bar's owners. Each non-null per-plugin command result is appended
		/// directly, keeping this bar's order.
		/// </summary>
		internal override XMLCommandBase SaveToPluginInfo(PluginInfo pluginInfo, XMLCommandBase parent)
		{
			XMLStatusBar cmd = null;
			try
			{
				if (this.PluginInfoList.Contains(pluginInfo))
				{
					cmd = new XMLStatusBar(pluginInfo, parent as XMLStatusBars);
					cmd.FormClassName = this.m_formClassName;
					cmd.Visible = this.m_visible;
					cmd.CustomProperty = this.m_customProperty;
					for (int i = 0; i < m_commands.Count; i++)
					{
						XMLRibbonCommand save_cmd = m_commands[i].SaveToPluginInfo(pluginInfo, cmd) as XMLRibbonCommand;
						if (save_cmd != null)
						{
							cmd.Items.Add(save_cmd);
						}
					}
				}
			}
			catch (Exception e)
			{
				Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
			}
			return cmd;
		}

		/// <summary>
		/// Applies the plugin change to the bar itself first, then to each command in list order.
		/// </summary>
		internal override void ChangePluginInfo(PluginInfo pluginInfo)
		{
			base.ChangePluginInfo(pluginInfo);
			try
			{
				for (int i = 0; i < m_commands.Count; i++)
				{
					m_commands[i].ChangePluginInfo(pluginInfo);
				}
			}
			catch (Exception e)
			{
				Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
			}
		}
		#region 接口方法

		/// <summary>
		/// Returns 1 when the form class names match case-insensitively and 0 otherwise; Compare
		/// below behaves the same way, and neither produces a negative value.
		/// </summary>
		public int CompareTo(XMLStatusBar other)
		{
			if (FormClassName.Equals(other.FormClassName, StringComparison.CurrentCultureIgnoreCase))
			{
				return 1;
			}
			return 0;
		}

		public int Compare(XMLStatusBar x, XMLStatusBar y)
		{
			if (x.FormClassName.Equals(y.FormClassName, StringComparison.CurrentCultureIgnoreCase))
			{
				return 1;
			}
			return 0;
		}
		#endregion
	}
}
