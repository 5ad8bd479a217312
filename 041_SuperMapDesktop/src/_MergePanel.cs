/*
 * Merges ribbon definitions contributed by plugins into XML documents kept per form class and per
 * plugin in Application.ActiveApplication.FormsTabs. AddFormsToolBox takes one plugin tab element
 * and finds or creates its document (root tabs) and the tab with the same id. LoadRibbonGroup and
 * the mutually recursive LoadRibbonItemBox and Load*Item methods then walk the source tree,
 * matching containers by element name and id and creating attribute-only copies where none exist.
 * Leaf items are deep-copied, and a copy with an onAction but no assemblyName gets the plugin's
 * assembly name. Errors go to the output window instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Xml;


namespace SuperMap.Desktop
{
    internal static class _MergePanel
    {
        internal static void AddFormsToolBox(string strFromClass, XmlNode node, PluginInfo info)
        {
            try
            {
                XmlElement tagTabEle = node as XmlElement;
                // Only elements named tab, compared case-insensitively, are merged; any other node
                // leaves FormsTabs unchanged.
                if (tagTabEle.LocalName.ToLower().Equals("tab"))
                {
                    XmlDocument doc = null;
                    // There are three cases: form class and plugin both known, form class known
                    // but plugin new, and form class new. The first two share the merge below, and
                    // the third builds everything in the else branch.
                    if (Application.ActiveApplication.FormsTabs.ContainsKey(strFromClass))
                    {
                        if (!Application.ActiveApplication.FormsTabs[strFromClass].ContainsKey(info))
                        {
                            // A new plugin gets its own document whose root tabs holds an
                            // attribute-only copy of the tab; the FindNode call below then finds
                            // that copy by id, so the merge goes into it.
                            doc = new XmlDocument();

                            XmlElement tagTabsEle = doc.CreateElement("tabs");
                            doc.AppendChild(tagTabsEle);

                            XmlElement sourceTab = CloneAttributions(tagTabEle, doc, info);
                            tagTabsEle.AppendChild(sourceTab);
                            Application.ActiveApplication.FormsTabs[strFromClass][info] = doc;
                        }
                        doc = Application.ActiveApplication.FormsTabs[strFromClass][info];
                        // The tab is looked up by id among the root's children; a missing tab is
                        // inserted in index order by AppendSubNode.
                        XmlElement currTab = FindNode("tab", tagTabEle.GetAttribute("id"), doc.ChildNodes[0]);
                        if (currTab == null)
                        {
                            currTab = CloneAttributions(tagTabEle, doc, info);
                            AppendSubNode(currTab, doc.ChildNodes[0]);
                        }
                        LoadRibbonGroup(currTab, tagTabEle, doc, info);
                    }
                    else
                    {
                        doc = new XmlDocument();
                        XmlElement tagTabsEle = doc.CreateElement("tabs");
                        doc.AppendChild(tagTabsEle);

                        XmlElement sourceTab = CloneAttributions(tagTabEle, doc, info);
                        tagTabsEle.AppendChild(sourceTab);

                        // The form class had no entry, so a new plugin-to-document map is stored,
                        // and the groups are merged straight into the tab just created.
                        Application.ActiveApplication.FormsTabs[strFromClass] = new Dictionary<PluginInfo, System.Xml.XmlDocument>();
                        Application.ActiveApplication.FormsTabs[strFromClass][info] = doc;
                        LoadRibbonGroup(sourceTab, tagTabEle, doc, info);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 按index属性，排序
        /// </summary>
        /// <param name="tagNode"></param>
        /// <param name="parentNode"></param>
        private static void AppendSubNode(XmlElement tagNode, XmlNode parentNode)
        {
            try
            {
                // Keeps children ordered by their index attribute: the new node goes before the
                // first child whose index is strictly greater, and otherwise at the end. With
                // children indexed 1, 3 and 5, a node with index 3 lands after the existing 3 and
                // before 5, and index 9 is appended. If reading an index throws, 0 is used for it.
                int tagIndex = 0;
                try
                {
                    tagIndex = UI.CommonToolkit.ConvertStringToInt(tagNode.GetAttribute("index"));
                }
                catch { }
                bool inserted = false;

                for (int i = 0; i < parentNode.ChildNodes.Count; i++)
                {
                    XmlElement element = parentNode.ChildNodes[i] as XmlElement;
                    int index = 0;
                    try
                    {
                        index = UI.CommonToolkit.ConvertStringToInt(element.GetAttribute("index"));
                    }
                    catch { }
                    if (index > tagIndex)
                    {
                        parentNode.InsertBefore(tagNode, element);
                        inserted = true;
                        break;
                    }
                }
                if (inserted == false)
                {
                    parentNode.AppendChild(tagNode);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 载入RibbonGroup
        /// </summary>
        /// <param name="tagTab"></param>
        /// <param name="sourceTab"></param>
        private static void LoadRibbonGroup(XmlElement tagTab, XmlElement sourceTab, XmlDocument doc, PluginInfo info)
        {
            try
            {
                // Only direct children named group (case-insensitive) are taken. Each is matched
                // by id against the groups already in the target tab; an unmatched group is
                // appended at the end as an attribute-only copy, without index ordering, and its
                // children are then merged through LoadRibbonItemBox.
                for (int i = 0; i < sourceTab.ChildNodes.Count; i++)
                {
                    XmlElement ele = sourceTab.ChildNodes[i] as XmlElement;
                    if (ele != null && ele.LocalName.ToLower().Equals("group"))
                    {
                        XmlElement tagGroup = FindNode("group", ele.GetAttribute("id"), tagTab);
                        if (tagGroup == null)
                        {
                            tagGroup = CloneAttributions(ele, doc, info);
                            tagTab.AppendChild(tagGroup);
                        }
                        LoadRibbonItemBox(tagGroup, ele, doc, info);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 加载RibbonItemBox的子命令
        /// </summary>
        /// <param name="tagNode"></param>
        /// <param name="sourceNode"></param>
        /// <param name="doc"></param>
        /// <param name="info"></param>
        private static void LoadRibbonItemBox(XmlElement tagNode, XmlElement sourceNode, XmlDocument doc, PluginInfo info)
        {
            try
            {
                for (int i = 0; i < sourceNode.ChildNodes.Count; i++)
                {
                    XmlElement itemEle = sourceNode.ChildNodes[i] as XmlElement;
                    if (itemEle != null)
                    {
                        // Each element child is dispatched by its exact, case-sensitive name, and
                        // the five container names get find-or-create merging.
                        if (itemEle.LocalName.Equals("box"))
                        {
                            LoadBoxItem(tagNode, itemEle, doc, info);
                        }
                        else if (itemEle.LocalName.Equals("gallery"))
                        {
                            LoadGalleryItem(tagNode, itemEle, doc, info);
                        }
                        else if (itemEle.LocalName.Equals("buttonDropdown"))
                        {
                            LoadButtonDropdownItem(tagNode, itemEle, doc, info);
                        }
                        else if (itemEle.LocalName.Equals("subItems"))
                        {
                            LoadDropDownItemItem(tagNode, itemEle, doc, info);
                        }
                        else if (itemEle.LocalName.Equals("galleryItems"))
                        {
                            LoadGalleryItemItem(tagNode, itemEle, doc, info);
                        }
                        else
                        {
                            // Any other element is deep-copied and appended without checking for
                            // an existing copy, so merging the same source twice adds it twice.
                            tagNode.AppendChild(CloneEle(itemEle, doc, info));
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
        /// 把sourceNode下面的所有子节点，加载到tagNode中去
        /// </summary>
        /// <param name="tagNode"></param>
        /// <param name="itemNode"></param>
        /// <param name="doc"></param>
        private static void LoadBoxItem(XmlElement tagNode, XmlElement itemNode, XmlDocument doc, PluginInfo info)
        {
            try
            {
                // A box with the same id in the target is reused, and otherwise an attribute-only
                // copy is appended; the source box's children are then merged into it by
                // recursion.
                XmlElement tagBox = FindNode("box", itemNode.GetAttribute("id"), tagNode);

                if (tagBox == null)
                {
                    tagBox = CloneAttributions(itemNode, doc, info);
                    tagNode.AppendChild(tagBox);
                }
                LoadRibbonItemBox(tagBox, itemNode, doc, info);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 把sourceNode下面的所有子节点，加载到tagNode中去
        /// </summary>
        /// <param name="tagNode"></param>
        /// <param name="itemNode"></param>
        /// <param name="doc"></param>
        private static void LoadGalleryItem(XmlElement tagNode, XmlElement itemNode, XmlDocument doc, PluginInfo info)
        {
            try
            {
                // The lookup is for a buttonDropdown element with the gallery's id. When none is
                // found, an attribute-only copy of the gallery with an empty subItems child is
                // appended, and the gallery's children are merged into whichever element was
                // taken.
                XmlElement tagGallery = FindNode("buttonDropdown", itemNode.GetAttribute("id"), tagNode);
                if (tagGallery == null)
                {
                    tagGallery = CloneAttributions(itemNode, doc, info);
                    XmlElement item = doc.CreateElement("subItems");
                    tagGallery.AppendChild(item);
                    tagNode.AppendChild(tagGallery);
                }
                LoadRibbonItemBox(tagGallery, itemNode, doc, info);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 把sourceNode下面的所有子节点，加载到tagNode中去
        /// </summary>
        /// <param name="tagNode"></param>
        /// <param name="itemNode"></param>
        /// <param name="doc"></param>
        private static void LoadButtonDropdownItem(XmlElement tagNode, XmlElement itemNode, XmlDocument doc, PluginInfo info)
        {
            try
            {
                XmlElement tagButtonDropdown = FindNode("buttonDropdown", itemNode.GetAttribute("id"), tagNode);
                if (tagButtonDropdown == null)
                {
                    tagButtonDropdown = CloneAttributions(itemNode, doc, info);
                    // A new dropdown gets an empty subItems child, so that a later subItems source
                    // node, handled by LoadDropDownItemItem, has a container to merge into.
                    XmlElement item = doc.CreateElement("subItems");
                    tagButtonDropdown.AppendChild(item);
                    tagNode.AppendChild(tagButtonDropdown);
                }
                LoadRibbonItemBox(tagButtonDropdown, itemNode, doc, info);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 把sourceNode下面的所有子节点，加载到tagNode中去
        /// </summary>
        /// <param name="tagNode"></param>
        /// <param name="itemNode"></param>
        /// <param name="doc"></param>
        private static void LoadDropDownItemItem(XmlElement tagNode, XmlElement itemNode, XmlDocument doc, PluginInfo info)
        {
            try
            {
                // tagNode is the target dropdown, and the source subItems children are merged into
                // its first subItems child. If the target has none, the source items are dropped
                // without any message.
                foreach (XmlNode ele in tagNode.ChildNodes)
                {
                    if (ele.LocalName.Equals("subItems"))
                    {
                        LoadRibbonItemBox(ele as XmlElement, itemNode, doc, info);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 把sourceNode下面的所有子节点，加载到tagNode中去
        /// </summary>
        /// <param name="tagNode"></param>
        /// <param name="itemNode"></param>
        /// <param name="doc"></param>
        private static void LoadGalleryItemItem(XmlElement tagNode, XmlElement itemNode, XmlDocument doc, PluginInfo info)
        {
            try
            {
                // galleryItems containers are matched by id like boxes, created as attribute-only
                // copies when missing, and then filled recursively.
                XmlElement tagGalleryItem = FindNode("galleryItems", itemNode.GetAttribute("id"), tagNode);
                if (tagGalleryItem == null)
                {
                    tagGalleryItem = CloneAttributions(itemNode, doc, info);
                    tagNode.AppendChild(tagGalleryItem);
                }
                LoadRibbonItemBox(tagGalleryItem, itemNode, doc, info);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 查找节点，
        /// </summary>
        /// <param name="typeName"></param>
        /// <param name="id"></param>
        /// <param name="tagNode"></param>
        /// <returns></returns>
        private static XmlElement FindNode(string typeName, string id, XmlNode tagNode)
        {
            XmlElement nodeFinded = null;
            try
            {
                // Scans direct children only, comparing the element name case-sensitively and the
                // id attribute exactly. The loop does not stop at a match, so with two matching
                // children the later one is returned; with no match the result is null.
                for (int i = 0; i < tagNode.ChildNodes.Count; i++)
                {
                    XmlElement ele = tagNode.ChildNodes[i] as XmlElement;

                    if (ele.LocalName == typeName)
                    {
                        if (ele.GetAttribute("id") == id)
                        {
                            nodeFinded = ele;
                        }
                    }
                }
            }
            catch { }
            return nodeFinded;
        }

        internal static XmlElement CloneEle(XmlElement sourceEle, XmlDocument tagDoc, PluginInfo info)
        {
            XmlElement tagEle = null;
            try
            {
                // The copy is built in the target document: InnerXml carries the whole subtree
                // over as markup, and then every attribute is set by name.
                tagEle = tagDoc.CreateElement(sourceEle.Name);
                tagEle.InnerXml = sourceEle.InnerXml;
                foreach (XmlAttribute att in sourceEle.Attributes)
                {
                    tagEle.SetAttribute(att.Name, att.Value);
                }
                // When a plugin is given, an item that has an onAction but an empty assemblyName
                // is tagged with the plugin's AssemblyName.
                if (info != null)
                {
                    if (tagEle.GetAttribute("assemblyName").Equals("") || tagEle.GetAttribute("assemblyName") == null)
                    {
                        if (!tagEle.GetAttribute("onAction").Equals(""))
                        {
                            tagEle.SetAttribute("assemblyName", info.AssemblyName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the error is logged, and null, or the partly built copy, is returned.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return tagEle;
        }

        internal static XmlElement CloneAttributions(XmlElement sourceEle, XmlDocument tagDoc, PluginInfo info)
        {
            XmlElement tagEle = null;
            try
            {
                // Same as CloneEle but without children: the result is an empty shell carrying the
                // source's name and attributes, which the merge methods fill later.
                tagEle = tagDoc.CreateElement(sourceEle.Name);
                foreach (XmlAttribute att in sourceEle.Attributes)
                {
                    tagEle.SetAttribute(att.Name, att.Value);
                }
                // Applies the same assemblyName rule as CloneEle, so containers with an onAction
                // are tagged with the plugin too.
                if (info != null)
                {
                    if (tagEle.GetAttribute("assemblyName").Equals("") || tagEle.GetAttribute("assemblyName") == null)
                    {
                        if (!tagEle.GetAttribute("onAction").Equals(""))
                        {
                            tagEle.SetAttribute("assemblyName", info.AssemblyName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return tagEle;
        }
    }
}
