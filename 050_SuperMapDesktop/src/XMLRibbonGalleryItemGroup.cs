/*
 * Models one group of items inside a ribbon gallery and keeps its items ordered by ascending
 * Index. Initialize reads the group's attributes and child elements from XML, and ToXML writes
 * them back in list order, so the order kept by AddSubItem and InsertSubItem is the order saved.
 * MergeGroup, Clone and SaveToPluginInfo build combined or new groups from an existing one.
 * Plugin-info changes, resource clearing, action lookups and command counts are passed down to the
 * items. Most operations catch exceptions, write the stack trace to the application output and
 * return whatever they had reached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SuperMap.Desktop
{
	internal class XMLRibbonGalleryItemGroup : XMLCommandBase, IComparable<XMLRibbonGalleryItemGroup>, IComparer<XMLRibbonGalleryItemGroup>
	{
		private string m_label = string.Empty;
		private bool m_visible = true;

        private XMLRibbonGallery m_gallery;
        private XMLRibbonGalleryItemCollection m_galleryItems;

        private IXMLCreator m_xmlCreator;

		/// <summary>
		/// Setting design mode also sets it on every item currently in the group; items added
		/// afterwards are not touched by this setter.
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
				foreach (XMLRibbonGalleryItem item in m_galleryItems)
				{
					item.IsDesigning = value;
				}
			}
		}

        public XMLRibbonGallery Gallery
        {
            get
            {
                return m_gallery;
            }
        }

        public XMLRibbonGalleryItemCollection Items
        {
            get
            {
                return m_galleryItems;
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

        /// <summary>
        /// Created on first access and reused afterwards. The creator builds items for this group,
        /// and its default values come from a RibbonCommandDefaultValueCreator bound to the group.
        /// </summary>
        internal override IXMLCreator XMLCreator
        {
            get
            {
                if (m_xmlCreator == null)
                {
					m_xmlCreator = new XMLRibbonGalleryItemGroupItemCreator(this);
                    m_xmlCreator.DefaultValueCreator = new RibbonCommandDefaultValueCreator(this);
                }
                return m_xmlCreator;
            }
        }

        /// <summary>
        /// Builds a group owned by the given plugin, as SaveToPluginInfo does; the other
        /// constructor adds no plugin info, leaving that to the caller, as Clone does.
        /// </summary>
        public XMLRibbonGalleryItemGroup(PluginInfo pluginInfo, XMLRibbonGallery gallery)
            : base(gallery)
        {
			m_commandType = XMLCommandType.GalleryItemGroup;
            m_gallery = gallery;
            m_galleryItems = new XMLRibbonGalleryItemCollection();

			AddPluginInfo(pluginInfo);
        }

        public XMLRibbonGalleryItemGroup(XMLRibbonGallery gallery)
            : base(gallery)
        {
			m_commandType = XMLCommandType.GalleryItemGroup;
            m_gallery = gallery;
            m_galleryItems = new XMLRibbonGalleryItemCollection();
        }

        /// <summary>
        /// Each attribute is read in its own try block, so an attribute that fails to read or
        /// convert leaves only that property at its prior value while the rest still load.
        /// </summary>
        internal override bool Initialize(XmlElement xmlNodeGalleryItemGroup)
        {
            base.Initialize(xmlNodeGalleryItemGroup);

            //key

            try
            {
                Key = xmlNodeGalleryItemGroup.GetAttribute(g_AttributionID);
            }
            catch
            {
            }

            // label
            try
            {
                Label = xmlNodeGalleryItemGroup.GetAttribute("label");
            }
            catch
            {
            }

            // Index
            try
            {
                Index = CommonToolkit.RibbonWrap.ConvertStringToInt(xmlNodeGalleryItemGroup.GetAttribute("index"));
            }
            catch
            {
            }

            // visible
            try
            {
                // Visible becomes false only when the attribute equals g_ValueFalse ignoring case;
                // a missing or different value leaves the group visible.
                Visible = !xmlNodeGalleryItemGroup.GetAttribute(g_AttributionVisible).ToLower().Equals(g_ValueFalse, StringComparison.CurrentCultureIgnoreCase);
            }
            catch
            {
            }

            // items
            XMLRibbonGalleryItem itemInfo = null;
            int nIndex = 0;
            foreach (XmlNode itemNode in xmlNodeGalleryItemGroup.ChildNodes)
            {
                if (itemNode is XmlElement)
                {
                    itemInfo = null;
                    try
                    {
                        // Every child item is created with the group's first plugin info, so the
                        // group must already hold at least one. itemInfo stays null only when
                        // construction itself throws.
                        itemInfo = new XMLRibbonGalleryItem(PluginInfoList[0], this);

                        itemInfo.Initialize(itemNode as XmlElement);
                    }
                    catch
                    {
                    }
                    if (itemInfo != null)
                    {
						// Finds the slot after the last item whose Index is not greater than the
						// new one by walking back from the end. With indices 1, 3, 5 and a new 4,
						// the walk stops at 3 and inserts at position 2, giving 1, 3, 4, 5. Items
						// with equal Index keep file order because a new one goes after them.
						nIndex = Items.Count;
                        for (int j = Items.Count - 1; j >= 0; j--)
                        {
							if (Items[j].Index <= itemInfo.Index)
							{
								break;
							}
							nIndex--;
                        }
                        // nIndex equals Count when the new item belongs at the end, and Add
                        // handles that case.
                        if (nIndex < 0 || nIndex == Items.Count)
                        {
                            Items.Add(itemInfo);
                        }
                        else
                        {
                            Items.Insert(nIndex, itemInfo);
                        }
                    }
                }
            }

            // Reports success only when at least one child item was loaded.
            return m_galleryItems.Count > 0;
        }

        /// <summary>
        /// 合并组，将otherGroup中的item都加到该组中，key相同的项进行合并，生成的pluginInfo以前者优先
        /// </summary>
        /// <param name="otherGroup"></param>
        /// <returns></returns>
        public bool MergeGroup(XMLRibbonGalleryItemGroup otherGroup)
        {
            // The other group's plugin infos are added before its items are taken over. An item is
            // merged into an existing one only when it is a container whose non-empty key is
            // already present here. Every other item, including a non-container with a matching
            // key, is copied in as a new entry. The method always returns true.
            AddPluginInfos(otherGroup.PluginInfoList);

            XMLRibbonGalleryItem targetItem;
            foreach (XMLRibbonGalleryItem otherItem in otherGroup.Items)
            {
                if (otherItem.IsContainer && otherItem.Key != string.Empty && Items.Contains(otherItem.Key))
                {
                    targetItem = Items[otherItem.Key];
                    targetItem.Merge(otherItem);
                }
                else
                {
                    otherItem.CopyTo(this);
                }
            }

            return true;
        }

        /// <summary>
        /// Orders groups by ascending Index through plain subtraction; a negative result puts this
        /// group first.
        /// </summary>
        public int CompareTo(XMLRibbonGalleryItemGroup other)
        {
            return Index - other.Index;
        }

        public int Compare(XMLRibbonGalleryItemGroup x, XMLRibbonGalleryItemGroup y)
        {
            return x.Index - y.Index;
        }

        /// <summary>
        /// The clone takes design mode from the new parent, not from this group, and each item is
        /// passed to CopyTo with the clone as target. On an exception the error is logged and the
        /// clone is returned as far as it was built, or null if construction failed.
        /// </summary>
        public override XMLCommandBase Clone(XMLCommandBase parent)
        {
            XMLRibbonGalleryItemGroup clone = null;
            try
            {
                clone = new XMLRibbonGalleryItemGroup(parent as XMLRibbonGallery);
                clone.IsDesigning = parent.IsDesigning;
				clone.AddPluginInfos(PluginInfoList);
                clone.Key = Key;
                clone.Label = Label;
                clone.Index = Index;
                clone.Visible = Visible;
                for (int i = 0; i < Items.Count; i++)
                {
                    Items[i].CopyTo(clone);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return clone;
        }

        /// <summary>
        /// The commandType argument is ignored. A gallery item is always created, given this
        /// group's design mode and placed by Index through AddSubItem.
        /// </summary>
        internal override XMLCommandBase CreateElement(XMLCommandType commandType)
        {
            XMLCommandBase subItem = XMLCreator.CreateElement(XMLCommandType.GalleryItem);
            subItem.IsDesigning = IsDesigning;
            AddSubItem(subItem);

            return subItem;
        }

        /// <summary>
        /// Removes the group from its parent gallery's ItemGroups. If the parent is not a gallery,
        /// the failure is logged and false is returned.
        /// </summary>
        protected override bool DoRemove()
        {
            bool ret = false;
            try
            {
                XMLRibbonGallery gallery = Parent as XMLRibbonGallery;
                ret = gallery.ItemGroups.Remove(this);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return ret;
        }

		/// <summary>
		/// Refuses when the given plugin info is the group's only one, or when any item refuses it.
		/// An exception is logged and the answer reached so far is returned.
		/// </summary>
		internal override bool CanRemovePluginInfo(PluginInfo pluginInfo)
		{
			bool bCanRemove = true;
			try
			{
				if (PluginInfoList.Count == 1 && PluginInfoList[0] == pluginInfo)
				{
					bCanRemove = false;
				}
				else
				{
					for (int i = 0; i < m_galleryItems.Count; i++)
					{
						XMLRibbonGalleryItem item = m_galleryItems[i];
						if (!item.CanRemovePluginInfo(pluginInfo))
						{
							bCanRemove = false;
							break;
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return bCanRemove;
		}

        /// <summary>
        /// Returns null unless this group lists the plugin info. The new group is owned by that
        /// plugin alone and receives only items whose own SaveToPluginInfo returns an item. Those
        /// are added with Items.Add in the current list order.
        /// </summary>
        internal override XMLCommandBase SaveToPluginInfo(PluginInfo pluginInfo, XMLCommandBase parent)
        {
            XMLRibbonGalleryItemGroup xmlCommand = null;
            try
            {
				if (PluginInfoList.Contains(pluginInfo))
                {
					xmlCommand = new XMLRibbonGalleryItemGroup(pluginInfo, parent as XMLRibbonGallery);
                    xmlCommand.Key = Key;
                    xmlCommand.Label = Label;
                    xmlCommand.Index = Index;
                    xmlCommand.Visible = Visible;
                    for (int i = 0; i < Items.Count; i++)
                    {
						XMLRibbonGalleryItem subItem = Items[i].SaveToPluginInfo(pluginInfo, xmlCommand) as XMLRibbonGalleryItem;
                        if (subItem != null)
                        {
                            xmlCommand.Items.Add(subItem);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return xmlCommand;
        }

		internal override void ChangePluginInfo(PluginInfo pluginInfo)
		{
			// The base change runs first, then each item in turn; an exception stops the remaining
			// items and is logged.
			base.ChangePluginInfo(pluginInfo);

			try
			{
                for (int i = 0; i < Items.Count; i++)
				{
					Items[i].ChangePluginInfo(pluginInfo);
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

        internal override void ClearResources()
        {
            try
            {
                // Base and item resources are cleared inside one try block, so a failure in the
                // base call skips all items.
                base.ClearResources();

                for (int i = 0; i < m_galleryItems.Count; i++)
                {
                    m_galleryItems[i].ClearResources();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Same ordered insertion as Initialize: the item goes after the last one whose Index is
        /// not greater than its own.
        /// </summary>
        public override void AddSubItem(XMLCommandBase subItem)
        {
			XMLRibbonGalleryItem galleryItem = subItem as XMLRibbonGalleryItem;
            try
            {
				int nIndex = Items.Count;
                for (int i = Items.Count - 1; i >= 0; i--)
                {
					if (Items[i].Index <= galleryItem.Index)
					{
						break;
					}
					nIndex--;
                }
                if (nIndex < 0 || nIndex == Items.Count)
                {
					Items.Add(galleryItem);
                }
                else
                {
					Items.Insert(nIndex, galleryItem);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Places insertItem right after preItem in the list, or at the front when preItem is null,
        /// and gives it preItem's Index plus one, or 0. If the next item's Index is not greater,
        /// that item and all later ones are renumbered consecutively. With indices 0, 1, 2 and
        /// preItem at 0, the new item gets Index 1 at position 1, and the later items become 2 and
        /// 3.
        /// </summary>
        public override void InsertSubItem(XMLCommandBase preItem, XMLCommandBase insertItem)
        {
            try
            {
                XMLRibbonGalleryItem preGalleryItem = preItem as XMLRibbonGalleryItem;
                XMLRibbonGalleryItem insertGalleryItem = insertItem as XMLRibbonGalleryItem;

                if (insertGalleryItem != null)
                {
                    int index = 0;
					insertGalleryItem.Index = 0;
                    if (preGalleryItem != null)
                    {
						// A preItem not in this group raises an exception that the catch below
						// logs, and nothing is inserted, though insertItem's Index has already
						// been set to 0.
						if (!m_galleryItems.Contains(preGalleryItem))
                        {
                            throw new System.Exception("Error.");
                        }

                        index = m_galleryItems.IndexOf(preGalleryItem) + 1;
						insertGalleryItem.Index = preGalleryItem.Index + 1;
                    }

                    m_galleryItems.Insert(index, insertGalleryItem);

                    if (index + 1 < m_galleryItems.Count)
                    {
						if (insertGalleryItem.Index >= m_galleryItems[index + 1].Index)
						{
							for (int i = index + 1; i < m_galleryItems.Count; i++)
							{
								m_galleryItems[i].Index = i - index + insertGalleryItem.Index;
							}
						}
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        internal override XmlElement ToXML(XmlDocument document)
        {
            XmlElement nodeGalleryItemGroup = null;
            try
            {
                if (document != null)
                {
                    // Writes the index, key, label and lowercase visible attributes, then one
                    // child per item in list order. A null document gives null.
                    nodeGalleryItemGroup = document.CreateElement(g_NodeGalleryItems);
                    nodeGalleryItemGroup.SetAttribute("index", Index.ToString());
                    nodeGalleryItemGroup.SetAttribute(g_AttributionID, Key);
                    nodeGalleryItemGroup.SetAttribute("label", Label);
                    nodeGalleryItemGroup.SetAttribute(g_AttributionVisible, Visible.ToString().ToLower());

                    for (int i = 0; i < m_galleryItems.Count; i++)
                    {
                        XmlElement nodeGalleryItem = m_galleryItems[i].ToXML(document);
                        nodeGalleryItemGroup.AppendChild(nodeGalleryItem);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return nodeGalleryItemGroup;
        }

		/// <summary>
		/// Returns true as soon as any item reports the action type; items are checked in list
		/// order.
		/// </summary>
		internal override bool ContainsAction(Type ctrlActionType)
		{
			bool bRet = false;
			try
			{
                for (int i = 0; i < m_galleryItems.Count; i++)
				{
					bRet = m_galleryItems[i].ContainsAction(ctrlActionType);
					if (bRet)
					{
						break;
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return bRet;
		}

		/// <summary>
		/// Sums the counts reported by the items. Unlike most members it has no exception handler,
		/// so a failing item propagates to the caller.
		/// </summary>
		internal override int GetCommandsCount()
		{
			int count = 0;
            for (int i = 0; i < m_galleryItems.Count; i++)
			{
				count += m_galleryItems[i].GetCommandsCount();
			}
			return count;
		}
    }
}
