/*
 * Keeps up to ten recent-file groups and loads them when constructed, from
 * ../Configuration/SuperMap.Desktop.RecentFile.xml resolved through PathWrap. The file's
 * "recentFile" root holds "group" elements whose "button" children carry full paths in screenTip.
 * Only paths that still exist on disk are restored. The static SaveRecentFile writes the groups of
 * the manager on Application.ActiveApplication.MainForm through _ProcessPlugin.SaveToFile. Group
 * titles are kept unique with case-sensitive Equals, and adding beyond the cap drops the last
 * group.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using static SuperMap.Desktop.CommonToolkit;
using Janus.Windows.Ribbon;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 最近访问文件的管理类
    /// </summary>
    internal class _RecentFileManager : IRecentFileManager
    {
        internal _RecentFileManager()
        {
            this.m_recentFileGroup = new List<IRecentFileGroup>();
            // The list must exist before InitializeManager runs, because loading goes through Add.
            InitializeManager();
        }

        /// <summary>
        /// 初始化最近访问文件管理类，读取系统目录下的最近文件列表
        /// </summary>
        private void InitializeManager()
        {
            try
            {
                string recentRecord = PathWrap.GetFullPathName("../Configuration/SuperMap.Desktop.RecentFile.xml");
                XmlDocument xmldoc = new XmlDocument();
                // With no resolver, loading does not fetch external DTDs or entities named in the
                // file.
                xmldoc.XmlResolver = null;
                try
                {
                    // A missing file is first written from the groups of the main form's manager,
                    // not from this object, and then loaded. A failure here is logged by the inner
                    // catch.
                    if (!File.Exists(recentRecord))
                    {
                        SaveRecentFile();
                    }
                    if (File.Exists(recentRecord))
                    {
                        try
                        {
                            xmldoc.Load(recentRecord);
                        }
                        catch
                        {
                            // An unreadable file is overwritten by a fresh save and loaded again;
                            // if that also fails, the outer catch logs it.
                            SaveRecentFile();
                            xmldoc.Load(recentRecord);
                        }
                    }
                }
                catch (Exception exception)
                {
                    Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                }

                XmlElement group = null;
                // Takes the first top-level element named recentFile. If there is none, group
                // stays null, the loop below throws, the outer catch logs it, and no groups are
                // loaded.
                foreach (XmlNode node in xmldoc.ChildNodes)
                {
                    if ((node is XmlElement) && node.LocalName.Equals("recentFile"))
                    {
                        group = node as XmlElement;
                        break;
                    }
                }

                for (int i = 0; i < group.ChildNodes.Count; i++)
                {
                    // Every child is expected to be an element. A comment or text node gives null,
                    // and the resulting exception ends loading with the groups read so far kept.
                    XmlElement child = group.ChildNodes[i] as XmlElement;
                    if (child.LocalName.Equals("group"))
                    {
                        string title = child.GetAttribute("label");
                        // A repeated title makes Add return null, so the assignment to
                        // g.RecentFiles throws and loading stops there.
                        _RecentFileGroup g = Add(title) as _RecentFileGroup;

                        List<string> files = new List<string>();
                        for (int j = 0; j < child.ChildNodes.Count; j++)
                        {
                            XmlElement node = child.ChildNodes[j] as XmlElement;
                            if (node.LocalName.Equals("button"))
                            {
                                string file = node.GetAttribute("screenTip");
                                // Missing files are dropped. Paths are kept exactly as read,
                                // without changing separators.
                                if (File.Exists(file))
                                {
                                    files.Add(file);
                                }
                            }
                        }
                        // The setter replaces the group's list without applying its cap or raising
                        // a change event.
                        g.RecentFiles = files.ToArray();
                    }

                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 保存，最近访问文件
        /// </summary>
        public static void SaveRecentFile()
        {
            IRecentFileManager manager = Application.ActiveApplication.MainForm.RecentFileManager;
            XmlDocument xmldoc = new XmlDocument();

            XmlElement root = xmldoc.CreateElement("recentFile");
            xmldoc.AppendChild(root);
            for (int i = 0; i < manager.Count; i++)
            {
                IRecentFileGroup group = manager[i];
                // Every group is cast to _RecentFileGroup, and its elements are created in this
                // document so they can be appended to root.
                XmlElement child = (group as _RecentFileGroup).GetGroupElement(xmldoc);
                root.AppendChild(child);
            }
            // The resource text is placed before the serialised XML, and the result is parsed
            // again, so whatever it adds becomes part of the saved document.
            string strstr = CoreResources.String_XMLVersion + xmldoc.InnerXml;

            string path = PathWrap.GetFullPathName("../Configuration/SuperMap.Desktop.RecentFile.xml");
            xmldoc.LoadXml(strstr);
            _ProcessPlugin.SaveToFile(path, xmldoc);
        }

        #region 成员变量

        private List<IRecentFileGroup> m_recentFileGroup;
        /// <summary>
        /// Group cap used by Add and Insert.
        /// </summary>
        private int m_maxCount = 10;

        #endregion

        #region 属性

        /// <summary>
        /// 返回标题为groupTitle的最近文件分组
        /// </summary>
        /// <param name="groupTitle">分组标题</param>
        /// <returns></returns>
        public IRecentFileGroup this[string groupTitle]
        {
            get
            {
                IRecentFileGroup group = null;
                foreach (IRecentFileGroup g in this.m_recentFileGroup)
                {
                    // Titles are compared case-sensitively, and null is returned when no group
                    // matches.
                    if (g.Title.Equals(groupTitle))
                    {
                        group = g;
                        break;
                    }
                }

                return group;
            }
        }

        /// <summary>
        ///  返回指定序号位置 最近文件分组
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public IRecentFileGroup this[int index]
        {
            get
            {
               return this.m_recentFileGroup[index];
            }           
        }

        /// <summary>
        /// 返回分组的数量
        /// </summary>
        public int Count
        {
            get
            {
                return this.m_recentFileGroup.Count;
            }
        }
        #endregion

        #region 方法

        /// <summary>
        /// 添加最近文件分组，如果存在相同标题的分组则不能添加
        /// </summary>
        /// <param name="groupTitle"></param>
        /// <returns>如果添加成功则为返回添加的分组,开始没有添加成功则返回null</returns>
        public IRecentFileGroup Add(string groupTitle)
        {
            IRecentFileGroup group = null;
            try
            {
                // 判断当前分组标题是否存在
                bool isExist = false;

                // The loop has no break, so every group is checked, with the same outcome.
                foreach (IRecentFileGroup g in this.m_recentFileGroup)
                {
                    if (g.Title.Equals(groupTitle))
                    {
                        isExist = true;
                    }
                }

                // 如果不存在相同标题的分组，这是添加
                if (!isExist)
                {
                    // At the cap the last group is removed first. With 10 groups, index 9 is
                    // dropped and the new group becomes the tenth.
                    if (this.m_recentFileGroup.Count >= this.m_maxCount)
                    {
                        this.RemoveAt(this.Count - 1);
                    }

                    _RecentFileGroup newGroup = new _RecentFileGroup(groupTitle);
                    this.m_recentFileGroup.Add(newGroup);
                    group = newGroup;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return group;
        }

        /// <summary>
        /// 在指定序号位置添加最近文件分组，如果存在相同标题的分组则不能添加
        /// </summary>
        /// <param name="index">插入分组的序号</param>
        /// <param name="groupTitle"></param>
        /// <returns>如果添加成功则为返回添加的分组</returns>
        public IRecentFileGroup Insert(int index, string groupTitle)
        {
            IRecentFileGroup group = null;
            try
            {
                // 判断当前分组标题是否存在
                bool isExist = false;

                foreach (IRecentFileGroup g in this.m_recentFileGroup)
                {
                    if (g.Title.Equals(groupTitle))
                    {
                        isExist = true;
                    }
                }

                // 如果不存在相同标题的分组，这是添加
                if (!isExist)
                {
                    // The last group is removed before the insert, so an index that then lies past
                    // the end throws, is logged, and returns null after that removal has already
                    // happened.
                    if (this.m_recentFileGroup.Count >= this.m_maxCount)
                    {
                        this.RemoveAt(this.Count - 1);
                    }

                    _RecentFileGroup newGroup = new _RecentFileGroup(groupTitle);
                    this.m_recentFileGroup.Insert(index, newGroup);
                    group = newGroup;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return group;
        }

        /// <summary>
        /// 移除指定的分组
        /// </summary>
        /// <param name="group">待移除的分组</param>
        public bool Remove(IRecentFileGroup group)
        {
            bool result = false;

            try
            {
                // Returns true unless an exception is thrown, even when the group was not in the
                // list.
                m_recentFileGroup.Remove(group);
                result = true;
            }
            catch (Exception Exception)
            {
                Application.ActiveApplication.Output.Output(Exception.StackTrace, InfoType.Exception);
            }

            return result;
        }

        /// <summary>
        /// 移除指定序号位置的分组
        /// </summary>
        /// <param name="index">待移除的最近文件分组序号</param>
        public bool RemoveAt(int index)
        {
            bool result = false;

            try
            {
                // An out-of-range index throws in the list indexer; the catch logs it and returns
                // false.
                result = Remove(this.m_recentFileGroup[index]);
            }
            catch (Exception Exception)
            {
                Application.ActiveApplication.Output.Output(Exception.StackTrace, InfoType.Exception);
            }

            return result;
        }

        /// <summary>
        /// 移除标题为groupTitle的最近文件分组
        /// </summary>
        /// <param name="groupTitle"></param>
        public bool Remove(string groupTitle)
        {
            bool result = false;

            try
            {
                foreach (IRecentFileGroup group in this.m_recentFileGroup)
                {
                    if (group.Title.Equals(groupTitle))
                    {
                        // The loop breaks right after removing, since a foreach cannot continue
                        // over a List that has changed.
                        result = Remove(group);
                        break;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return result;
        }

        /// <summary>
        /// 移除从startIndex序号为位置的count个分组
        /// </summary>
        /// <param name="startIndex"></param>
        /// <param name="count">移除分组的数量</param>
        public bool RemoveRange(int startIndex, int count)
        {
            bool result = false;

            try
            {
                // Clamps the count: with 4 groups, start 2 and count 5, count becomes 2.
                if (startIndex + count > this.m_recentFileGroup.Count)
                {
                    count = this.m_recentFileGroup.Count - startIndex;
                }

                // Removing from the highest index down keeps the lower indexes valid. With start 2
                // and count 3, indexes 4, 3 and 2 are removed in that order.
                for (int i = startIndex + count - 1; i >= startIndex; i--)
                {
                    this.RemoveAt(i);
                }
                result = true;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return result;
        }

        /// <summary>
        /// 清理全部最近文件历史记录
        /// </summary>
        public bool Clear()
        {
            bool result = false;

            try
            {
                // Clears only the groups in memory; the file changes only when SaveRecentFile
                // runs.
                this.m_recentFileGroup.Clear();
                result = true;
            }
            catch (Exception Exception)
            {
                Application.ActiveApplication.Output.Output(Exception.StackTrace, InfoType.Exception);
            }

            return result;
        }
        #endregion
    }
}
