/*
 * Keeps an ordered list of Plugin objects. It can be read by position or by case-insensitive name,
 * edited, sorted and searched, and it can be refilled from XML. Sort stores the chosen field and
 * direction before calling List.Sort, because every comparer reads m_isRevert. Search reuses the
 * stored field and direction so its results come out in the same order. FromXml looks up each
 * plugin in ManagerApp.ListManager.LocalPlugins by name to carry over the installed flag.
 * Enumeration goes through PluginEnum over an array snapshot.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace PluginsManager
{
    /// <summary>
    /// 插件列表类
    /// </summary>
    public class Plugins : ListBase, IEnumerable
    {
        private List<Plugin> m_plugins;
        /// <summary>
        /// Starts as Name. m_isRevert defaults to false, which means ascending order.
        /// </summary>
        private SortField m_sortFeld;
        private bool m_isRevert;

        /// <summary>
        /// 构造函数
        /// </summary>
        public Plugins()
        {
            m_plugins = new List<Plugin>();
            m_sortFeld = SortField.Name;
        }

        #region 属性
        /// <summary>
        /// 获取插件数量
        /// </summary>
        public override System.Int32 Count
        {
            get
            {
                return m_plugins.Count;
            }
        }

        /// <summary>
        /// 索引获取插件
        /// </summary>
        /// <param name="index">索引</param>
        /// <returns>插件</returns>
        public Plugin this[int index]
        {
            get
            {
                // An out-of-range index throws ArgumentOutOfRangeException, which is not caught
                // here.
                return m_plugins[index];
            }
        }

        /// <summary>
        /// 根据名称获取插件
        /// </summary>
        public Plugin this[String pluginName]
        {
            get
            {
                // A linear scan returns the first plugin whose PluginInfo.Name matches with
                // culture-aware case-insensitive comparison, or null if none does. A plugin with a
                // null Name that comes before the match throws, so the method logs and returns
                // null even if a later plugin would have matched.
                Plugin result = null;
                try
                {
                    for (int i = 0; i < m_plugins.Count; i++)
                    {
                        if (m_plugins[i].PluginInfo.Name.Equals(pluginName, StringComparison.CurrentCultureIgnoreCase))
                        {
                            result = m_plugins[i];
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    _Toolkit.OutputLog(ex);
                }
                return result;
            }
        }

        #endregion
        #region 功能接口
        /// <summary>
        /// 列表添加一个新插件
        /// </summary>
        /// <param name="plugin">新添加的插件</param>
        public void Add(Plugin plugin)
        {
            // Null is ignored. Duplicates are allowed.
            if (plugin != null)
            {
                m_plugins.Add(plugin);
            }
        }

        /// <summary>
        /// 列表中插入一个新插件
        /// </summary>
        /// <param name="index">插入索引</param>
        /// <param name="plugin">新添加的插件</param>
        public void Insert(int index, Plugin plugin)
        {
            if (plugin != null)
            {
                // An index outside 0..Count throws ArgumentOutOfRangeException to the caller.
                m_plugins.Insert(index, plugin);
            }
        }

        /// <summary>
        /// 列表移除一个新插件
        /// </summary>
        /// <param name="plugin">新移除的插件</param>
        public void Remove(Plugin plugin)
        {
            if (plugin != null)
            {
                // Plugin does not override Equals, so List.Remove finds the plugin by reference
                // and removes only its first occurrence.
                m_plugins.Remove(plugin);
            }
        }

        /// <summary>
        /// 清空插件列表
        /// </summary>
        public void Clear()
        {
            m_plugins.Clear();
            // Also resets the inherited StartIndex to 0. FromXml clears the list without this
            // reset.
            StartIndex = 0;
        }

        /// <summary>
        /// 移除删除插件
        /// </summary>
        /// <param name="name">插件名称</param>
        public void Remove(string name)
        {
            try
            {
                for (int i = 0; i < m_plugins.Count; i++)
                {
                    // Unlike the name indexer, this uses ordinal, case-sensitive ==. Remove("abc")
                    // leaves a plugin named "ABC" even though this["abc"] finds it. Only the first
                    // match is removed.
                    if (m_plugins[i].PluginInfo.Name == name)
                    {
                        m_plugins.RemoveAt(i);
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        /// <summary>
        /// 移除索引出的插件
        /// </summary>
        /// <param name="index">插件索引</param>
        public void RemoveAt(int index)
        {
            try
            {
                // An invalid index is logged rather than thrown.
                m_plugins.RemoveAt(index);
            }
            catch (System.Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }

        /// <summary>
        /// 当前排序方式
        /// </summary>
        public SortField CurrentSortField
        {
            get { return m_sortFeld; }
        }
        /// <summary>
        /// 是否是逆序
        /// </summary>
        public bool IsRevert
        {
            get { return m_isRevert; }
        }

        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="sortField">排序类型</param>
        /// <param name="isRevert">是否逆序</param>
        public void Sort(SortField sortField, bool isRevert)
        {
            m_sortFeld = sortField;
            m_isRevert = isRevert;
            // A SortField value not listed here is still stored, but the order is left unchanged.
            // List.Sort is not stable, so equal items may move.
            switch (sortField)
            {
                case SortField.Name:
                    m_plugins.Sort(CompareName);
                    break;
                case SortField.Score:
                    m_plugins.Sort(CompareScore);
                    break;
                case SortField.CommentCount:
                    m_plugins.Sort(CompareCommentCount);
                    break;
                case SortField.UpdateTime:
                    m_plugins.Sort(CompareUpdateDate);
                    break;
                case SortField.DownloadCount:
                    m_plugins.Sort(CompareDownloadCount);
                    break;
            }
        }

        /// <summary>
        /// Orders by Caption, not Name, using culture-sensitive string.CompareTo. Reverse order
        /// swaps the operands. A null Caption on x throws, and the catch treats the pair as equal.
        /// </summary>
        private int CompareName(Plugin x, Plugin y)
        {
            try
            {
                if (m_isRevert)
                {
                    return y.PluginInfo.Caption.CompareTo(x.PluginInfo.Caption);
                }

                return x.PluginInfo.Caption.CompareTo(y.PluginInfo.Caption);

            }
            catch
            { 
            }
 
            return 0; 
        }

        private int CompareScore(Plugin x, Plugin y)
        {
            int result = 0;
            try
            {
                if (m_isRevert)
                {
                    result = y.PluginInfo.Score.CompareTo(x.PluginInfo.Score);
                }
                else
                {
                    result = x.PluginInfo.Score.CompareTo(y.PluginInfo.Score);
                }

                // Ties go to CompareName with the arguments swapped, so equal scores sort opposite
                // to the main direction. With m_isRevert false and captions "A" and "B",
                // CompareName(y = B, x = A) gives a positive result, so "B" comes first. With
                // m_isRevert true, the ties come out ascending.
                if (result == 0)
                {
                    result = CompareName(y, x);
                }

            }
            catch 
            { 
            }
          
            return result;
        }

        private int CompareCommentCount(Plugin x, Plugin y)
        {
            int result = 0;
            try
            {
                // Follows the same scheme as CompareScore: the direction comes from m_isRevert,
                // and ties are broken by the swapped name comparison.
                if (m_isRevert)
                {
                    result = y.PluginInfo.CommentCount.CompareTo(x.PluginInfo.CommentCount);
                }
                else
                {
                    result = x.PluginInfo.CommentCount.CompareTo(y.PluginInfo.CommentCount);
                }

                if (result == 0)
                {
                    result = CompareName(y, x);
                }

            }
            catch 
            { 
            }
            return result;
        }
        private int CompareUpdateDate(Plugin x, Plugin y)
        {
            int result = 0;
            try
            {
                // Follows the same scheme as CompareScore, applied to UpdateDate.
                if (m_isRevert)
                {
                    result = y.PluginInfo.UpdateDate.CompareTo(x.PluginInfo.UpdateDate);
                }
                else
                {
                    result = x.PluginInfo.UpdateDate.CompareTo(y.PluginInfo.UpdateDate);
                }

                if (result == 0)
                {
                    result = CompareName(y, x);
                }

            }
            catch
            {
            }
            return result;
        }
        private int CompareDownloadCount(Plugin x, Plugin y)
        {
            int result = 0;
            try
            {
                // Follows the same scheme as CompareScore, applied to DownloadCount.
                if (m_isRevert)
                {
                    result = y.PluginInfo.DownloadCount.CompareTo(x.PluginInfo.DownloadCount);
                }
                else
                {
                    result = x.PluginInfo.DownloadCount.CompareTo(y.PluginInfo.DownloadCount);
                }

                if (result == 0)
                {
                    result = CompareName(y, x);
                }

            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// 通过Xml字符串填充List
        /// </summary>
        /// <param name="xmlString">填充的Xml字符串</param>
        internal void FromXml(string xmlString)
        {
            // Cleared up front, so after a parse failure the list holds only the plugins added
            // before the error.
            m_plugins.Clear();

            try
            {
                XmlDocument dom = new XmlDocument();
                dom.XmlResolver = null;
                dom.InnerXml = xmlString;
                XmlNode xmlNode = dom["plugins"];
                // If the root is not <plugins>, the as-cast gives null and the
                // NullReferenceException is logged, leaving the list empty. GetElementsByTagName
                // returns every descendant <plugin> in document order, not just direct children.
                XmlNodeList xmlNodeList = (xmlNode as XmlElement).GetElementsByTagName("plugin");
                Plugin plugin;
                foreach (XmlNode node in xmlNodeList)
                {
                    plugin = new Plugin();
                    plugin.PluginInfo.FromConfig(node.OuterXml);

                    // The installed flag is copied only from a local plugin with a positive ID.
                    // Otherwise it stays false, as set by the Plugin constructor.
                    Plugin localPlugin = ManagerApp.ListManager.LocalPlugins[plugin.PluginInfo.Name];
                    if (localPlugin != null && localPlugin.PluginInfo.ID > 0)
                    {
                        plugin.IsInstalled = localPlugin.IsInstalled;
                    }
                    m_plugins.Add(plugin);
                }
            }
            catch (Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }
        }
        #endregion
    
        /// <summary>
        /// 搜索插件
        /// </summary>
        /// <param name="keyWord">关键字</param>
        /// <returns>查询结果</returns>
        public override ListBase Search(string keyWord)
        {
            Plugins searchResult = new Plugins();
            try
            {
                // Keywords are split on space, comma and semicolon; empty entries are dropped,
                // and a search with no words at all still matches every plugin.
                string[] keyWords = keyWord.ToLower().Split(new char[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
                if (keyWords.Length == 0)
                {
                    // string.Contains(string.Empty) is true for any string, which is why this
                    // single empty word matches all plugins.
                    keyWords = new string[] { string.Empty };
                }
                int keyWordLength = keyWords.Length;
                string itemCaption = string.Empty;
                string itemDescription = string.Empty;

                foreach (Plugin p in m_plugins)
                {
                    // A null Caption or Description throws. The search then stops and returns the
                    // plugins matched so far, unsorted.
                    itemCaption = p.PluginInfo.Caption.ToLower();
                    itemDescription = p.PluginInfo.Description.ToLower();

                    for (int i = 0; i < keyWordLength; i++)
                    {
                        // Matching is OR across the words. For example, "map, gis" matches a
                        // plugin whose caption is "Map Tools". The break makes sure each plugin is
                        // added only once.
                        if (itemCaption.Contains(keyWords[i]) ||
                            itemDescription.Contains(keyWords[i]))
                        {
                            searchResult.Add(p);
                            break;
                        }
                    }
                }
                // The results hold the same Plugin references as this list, ordered by this list's
                // current field and direction.
                searchResult.Sort(this.CurrentSortField, this.IsRevert);
            }
            catch (System.Exception ex)
            {
                _Toolkit.OutputLog(ex);
            }

            return searchResult;
        }

        public IEnumerator GetEnumerator()
        {
            // Because the enumerator works on an array copy, changes to the list during a foreach
            // are not seen and do not throw.
            return new PluginEnum(m_plugins.ToArray());
        }

    }

    #region 插件枚举类
    /// <summary>
    /// 插件列表枚举类
    /// </summary>
    public class PluginEnum : IEnumerator
    {
        public Plugin[] _Plugins;
        /// <summary>
        /// Starts before the first element. Reading Current before MoveNext, or after MoveNext
        /// returns false, hits an out-of-range index, which is logged and returns null.
        /// </summary>
        int position = -1;


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="plugins">插件列表</param>
        public PluginEnum(Plugin[] plugins)
        {
            _Plugins = plugins;
        }

        /// <summary>
        /// 移动到下一个索引
        /// </summary>
        public bool MoveNext()
        {
            position++;
            return (position < _Plugins.Length);
        }

        /// <summary>
        /// 重置索引
        /// </summary>
        public void Reset()
        {
            position = -1;
        }

        /// <summary>
        /// 获取当前插件
        /// </summary>
        public object Current
        {
            get
            {

                object pligin = null;
                try
                {
                    pligin = _Plugins[position];

                }
                catch (System.Exception ex)
                {
                    _Toolkit.OutputLog(ex);
                }
                return pligin;
            }
        }

    }
    #endregion
}
