/*
 * Picks unused default values for a new entry in a ribbon gallery. Labels, keys and indices are
 * made unique against either the gallery's item groups or its items, and a plugin info is chosen
 * to own the entry. Each public method routes on the command type: GalleryItemGroup goes to the
 * ItemGroups collection and every other type goes to Items. It then calls a private generator that
 * pairs with a checker for the same collection. The generators start from the requested value and
 * step a numeric suffix or index upward until the checker finds no clash, so each result depends
 * on the collection's contents at the moment of the call. The parameterless overloads pass
 * XMLCommandType.Command and so always target Items.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SuperMap.Desktop
{
	/// <summary>
	/// Holds no state beyond the gallery reference, so two calls made without adding the first
	/// result to the gallery in between return the same value.
	/// </summary>
	internal class RibbonGalleryItemsDefaultValueCreator : SuperMap.Desktop.IDefaultValueCreator
	{
        /// <summary>
        /// Gallery whose ItemGroups and Items collections all uniqueness checks read; it is set
        /// once in the constructor.
        /// </summary>
        private XMLRibbonGallery m_xmlRibbonGallery;

        public RibbonGalleryItemsDefaultValueCreator(XMLRibbonGallery gallery)
        {
            m_xmlRibbonGallery = gallery;
        }

        public string GetDefaultLabel(XMLCommandType commandType, string text)
        {
            string label = text;
            if (commandType == XMLCommandType.GalleryItemGroup)
            {
                label = GetDefaultLabel(m_xmlRibbonGallery.ItemGroups, text);
            }
            else
            {
                label = GetDefaultLabel(m_xmlRibbonGallery.Items, text);
            }
            return label;
        }

        public string GetDefaultKey(XMLCommandType commandType, string id)
        {
            string key = id;
            if (commandType == XMLCommandType.GalleryItemGroup)
            {
                key = GetDefaultKey(m_xmlRibbonGallery.ItemGroups, id);
            }
            else
            {
                key = GetDefaultKey(m_xmlRibbonGallery.Items, id);
            }
            return key;
        }

        public int GetDefaultIndex(XMLCommandType commandType)
        {
            int index = 0;
            if (commandType == XMLCommandType.GalleryItemGroup)
            {
                index = GetDefaultIndex(m_xmlRibbonGallery.ItemGroups);
            }
            else
            {
                index = GetDefaultIndex(m_xmlRibbonGallery.Items);
            }
            return index;
        }

        public string GetDefaultLabel(string text)
        {
            return GetDefaultLabel(XMLCommandType.Command, text);
        }

        public string GetDefaultKey(string id)
        {
            return GetDefaultKey(XMLCommandType.Command, id);
        }

        /// <summary>
        /// Unlike the other public members this one has no command-type routing and always checks
        /// Items.
        /// </summary>
        public bool IsKeyEnabled(string id)
        {
            return IsKeyEnabled(m_xmlRibbonGallery.Items, id);
        }

        public int GetDefaultIndex()
        {
            return GetDefaultIndex(XMLCommandType.Command);
        }

        /// <summary>
        /// Wraps the private selection so that an exception from it is written to the application
        /// output and null is returned instead.
        /// </summary>
        public PluginInfo GetDefaultPluginInfo()
        {
            PluginInfo pluginInfo = null;
            try
            {
                pluginInfo = GetDefaultPluginInfo(m_xmlRibbonGallery.PluginInfoList);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return pluginInfo;
        }

        /// <summary>
        /// Preference order is as follows. First, the first entry of pluginInfos not recognized as
        /// a SuperMap assembly. Failing that, the first loaded plugin whose info is not one.
        /// Failing that, the first entry of pluginInfos. The loaded-plugin search and the list
        /// fallback run only when pluginInfos has entries.
        /// </summary>
        private PluginInfo GetDefaultPluginInfo(List<PluginInfo> pluginInfos)
        {
            PluginInfo defaultPlugin = null;

            if (pluginInfos != null && pluginInfos.Count > 0)
            {
                for (int i = 0; i < pluginInfos.Count; i++)
                {
                    if (!(CommonToolkit.AssemblyWrap.IsSuperMapAssembly(pluginInfos[i])))
                    {
                        defaultPlugin = pluginInfos[i];
                        break;
                    }
                }
                if (defaultPlugin == null)
                {
                    Plugin plugin = null;
                    for (int i = 0; i < Application.ActiveApplication.PluginManager.Count; i++)
                    {
                        plugin = Application.ActiveApplication.PluginManager[i];
                        if (!(CommonToolkit.AssemblyWrap.IsSuperMapAssembly(plugin.PluginInfo)))
                        {
                            defaultPlugin = plugin.PluginInfo;
                            break;
                        }
                    }
                }
                if (defaultPlugin == null && pluginInfos.Count > 0)
                {
                    defaultPlugin = pluginInfos[0];
                }
            }
            // With a null or empty list every step above is skipped and the first plugin in the
            // plugin manager is used.
            if (defaultPlugin == null)
            {
                defaultPlugin = Application.ActiveApplication.PluginManager[0].PluginInfo;
            }

            return defaultPlugin;
        }

        /// <summary>
        /// A null or empty id is returned unchanged. Otherwise 1, 2 and so on are appended to the
        /// original id until no container command in the collection has that key, ignoring case.
        /// For example, id "Button" beside containers keyed "button" and "Button1" yields
        /// "Button2".
        /// </summary>
        private string GetDefaultKey(XMLRibbonCommandCollection commands, string id)
        {
            string key = id;
            if (!string.IsNullOrEmpty(key))
            {
                int index = 0;
                while (!IsKeyEnabled(commands, key))
                {
                    index++;
                    key = id + index.ToString();
                }
            }

            return key;
        }

        /// <summary>
        /// Only commands whose IsContainer is true block a key, so keys held by non-container
        /// commands such as XMLRibbonIntegerUpDown can be reused. A null collection makes every key
        /// available.
        /// </summary>
        private bool IsKeyEnabled(XMLRibbonCommandCollection commands, string id)
        {
            bool isEnableKey = true;
            XMLRibbonCommand command = null;
            for (int i = 0; commands != null && i < commands.Count; i++)
            {
                command = commands[i];
                if (command.IsContainer && id.Equals(command.Key, StringComparison.CurrentCultureIgnoreCase))
                {
                    isEnableKey = false;
                    break;
                }
            }

            return isEnableKey;
        }

        /// <summary>
        /// Starts at the collection's count rather than 0 and walks upward to the first index no
        /// command uses. With three commands at indices 0, 3 and 5 it tries 3, which is taken, and
        /// returns 4. Free indices below the count are never chosen.
        /// </summary>
        private int GetDefaultIndex(XMLRibbonCommandCollection commands)
        {
            int index = commands.Count;
            while (!IsIndexEnabled(commands, index))
            {
                index++;
            }

            return index;
        }

        /// <summary>
        /// Every command's Index counts here, container or not.
        /// </summary>
        private bool IsIndexEnabled(XMLRibbonCommandCollection commands, int index)
        {
            bool isEnableIndex = true;
            XMLRibbonCommand command = null;
            for (int i = 0; i < commands.Count; i++)
            {
                command = commands[i];
                if (index == command.Index)
                {
                    isEnableIndex = false;
                    break;
                }
            }

            return isEnableIndex;
        }

        /// <summary>
        /// Same suffix scheme as the key generator but without the empty-string shortcut, and every
        /// command's label counts, container or not. Text "Gallery" beside an existing "gallery"
        /// yields "Gallery1".
        /// </summary>
        private string GetDefaultLabel(XMLRibbonCommandCollection commands, string text)
        {
            string label = text;
            int index = 0;
            while (!IsTextEnabled(commands, label))
            {
                index++;
                label = text + index.ToString();
            }

            return label;
        }

        private bool IsTextEnabled(XMLRibbonCommandCollection commands, string text)
        {
            bool isEnableText = true;
            XMLRibbonCommand command = null;
            for (int i = 0; commands != null && i < commands.Count; i++)
            {
                command = commands[i];
                if (text.Equals(command.Label, StringComparison.CurrentCultureIgnoreCase))
                {
                    isEnableText = false;
                    break;
                }
            }

            return isEnableText;
        }




        /// <summary>
        /// Group-collection twin of the command key generator above, with the same empty-id
        /// shortcut and suffix stepping.
        /// </summary>
        private string GetDefaultKey(XMLRibbonGalleryItemGroupCollection galleryItemGroups, string id)
        {
            string key = id;
            if (!string.IsNullOrEmpty(key))
            {
                int index = 0;
                while (!IsKeyEnabled(galleryItemGroups, key))
                {
                    index++;
                    key = id + index.ToString();
                }
            }

            return key;
        }

        /// <summary>
        /// A group blocks a key only when its IsContainer is true; the comparison ignores case
        /// under the current culture.
        /// </summary>
        private bool IsKeyEnabled(XMLRibbonGalleryItemGroupCollection galleryItemGroups, string id)
        {
            bool isEnableKey = true;
            XMLRibbonGalleryItemGroup galleryItemGroup = null;
            for (int i = 0; galleryItemGroups != null && i < galleryItemGroups.Count; i++)
            {
                galleryItemGroup = galleryItemGroups[i];
                if (galleryItemGroup.IsContainer && id.Equals(galleryItemGroup.Key, StringComparison.CurrentCultureIgnoreCase))
                {
                    isEnableKey = false;
                    break;
                }
            }

            return isEnableKey;
        }

        /// <summary>
        /// Same start-at-count upward search as for commands, applied to group indices.
        /// </summary>
        private int GetDefaultIndex(XMLRibbonGalleryItemGroupCollection galleryItemGroups)
        {
            int index = galleryItemGroups.Count;
            while (!IsIndexEnabled(galleryItemGroups, index))
            {
                index++;
            }

            return index;
        }

        private bool IsIndexEnabled(XMLRibbonGalleryItemGroupCollection galleryItemGroups, int index)
        {
            bool isEnableIndex = true;
            XMLRibbonGalleryItemGroup galleryItemGroup = null;
            for (int i = 0; i < galleryItemGroups.Count; i++)
            {
                galleryItemGroup = galleryItemGroups[i];
                if (index == galleryItemGroup.Index)
                {
                    isEnableIndex = false;
                    break;
                }
            }

            return isEnableIndex;
        }

        /// <summary>
        /// Labels are compared against every group, ignoring case; a null collection accepts the
        /// text as given.
        /// </summary>
        private string GetDefaultLabel(XMLRibbonGalleryItemGroupCollection galleryItemGroups, string text)
        {
            string label = text;
            int index = 0;
            while (!IsTextEnabled(galleryItemGroups, label))
            {
                index++;
                label = text + index.ToString();
            }

            return label;
        }

        private bool IsTextEnabled(XMLRibbonGalleryItemGroupCollection galleryItemGroups, string text)
        {
            bool isEnableText = true;
            XMLRibbonGalleryItemGroup galleryItemGroup = null;
            for (int i = 0; galleryItemGroups != null && i < galleryItemGroups.Count; i++)
            {
                galleryItemGroup = galleryItemGroups[i];
                if (text.Equals(galleryItemGroup.Label, StringComparison.CurrentCultureIgnoreCase))
                {
                    isEnableText = false;
                    break;
                }
            }

            return isEnableText;
        }
    }
}
