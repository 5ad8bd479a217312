/*
 * Holds one titled group of recent-file paths, capped by MaxFileCount, which starts at 7. Methods
 * that take a path turn the primary directory separator into the alternate one and compare paths
 * case-insensitively under the current culture. Insert moves a path to the front and trims the
 * tail, while Add appends only below the cap. GetGroupElement and CreateRecentFileNode turn the
 * group into "group" and "button" XML elements whose screenTip holds the full path. Changes are
 * announced through the static RecentGroupChanged event, which all groups share.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 最近访问文件用菜单隔离区分的分组
    /// </summary>
    internal class _RecentFileGroup : IRecentFileGroup
    {
        internal _RecentFileGroup(string title)
        {
            this.m_title = title;
            this.m_recentFiles = new List<string>();

            // Starting cap. Lowering MaxFileCount later does not remove entries already beyond the
            // new cap.
            this.m_maxFileCount = 7;
        }

        /// <summary>
        /// Returns the text after the last separator, trying the primary separator before the
        /// alternate one. For example, "maps/world.smwu" gives "world.smwu", and a name with no
        /// separator is returned whole.
        /// </summary>
        private string GetText(string name)
        {
            string result = name;
            int pos = name.LastIndexOf(Path.DirectorySeparatorChar);
            if (pos < 0)
            {
                pos = name.LastIndexOf(Path.AltDirectorySeparatorChar);
            }
            if (pos >= 0)
            {
                result = name.Substring(pos + 1);
            }

            return result;
        }

        #region 成员变量

        private int m_maxFileCount;
        /// <summary>
        /// When entries come from Insert, index 0 is the most recent file.
        /// </summary>
        private List<string> m_recentFiles;
        private string m_title;

        #endregion

        #region 属性

        /// <summary>
        /// 获取或设置最大能够加载的文件数量
        /// </summary>
        public int MaxFileCount
        {
            get
            {
                return this.m_maxFileCount;
            }

            set
            {
                this.m_maxFileCount = value;
            }
        }

        /// <summary>
        /// 获取或设置所有最近访问文件的历史记录串
        /// </summary>
        public string[] RecentFiles
        {
            get
            {
                // Returns a copy, so changing the array leaves the group unchanged.
                return this.m_recentFiles.ToArray();
            }

            set
            {
                // Replaces the contents as given. No separator change, duplicate check, cap or
                // change event is applied.
                this.m_recentFiles.Clear();
                this.m_recentFiles.AddRange(value);

            }
        }

        internal XmlElement GetGroupElement(XmlDocument xml)
        {
            XmlElement myNode = null;
            try
            {
                // The element is created in the given document but not attached to it; the caller
                // appends it. If an exception occurs, the result may be null or only partly
                // filled.
                myNode = xml.CreateElement("group");
                myNode.SetAttribute("label", Title);
                foreach (string userConn in m_recentFiles)
                {
                    XmlElement child = CreateRecentFileNode(xml, userConn);
                    myNode.AppendChild(child);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return myNode;
        }

        /// <summary>
        /// 创建最近文件分组中的一个文件记录节点
        /// </summary>
        /// <param name="xml"></param>
        /// <returns>创建的节点，如失败返回null</returns>
        public static XmlElement CreateRecentFileNode(XmlDocument xml, string fullPath)
        {
            XmlElement myNode = null;
            try
            {
                myNode = xml.CreateElement("button");
                // Only the file name is shown as the label. The full path goes in screenTip, which
                // _RecentFileManager reads back when loading.
                myNode.SetAttribute("label", Path.GetFileName(fullPath));
                myNode.SetAttribute("visible", "true");
                myNode.SetAttribute("checkState", "false");
                myNode.SetAttribute("onAction", "SuperMap.Desktop._CtrlActionRecentFiles");
                myNode.SetAttribute("assemblyName", "SuperMap.Desktop.UI.Controls.dll");
                myNode.SetAttribute("style", "text");
                myNode.SetAttribute("image", "");
                myNode.SetAttribute("size", "normal");
                myNode.SetAttribute("screenTip", fullPath);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return myNode;
        }

        #endregion

        #region 事件

        /// <summary>
        /// Works like Remove but raises no change event. It returns true when the path is empty or
        /// not found, and false only if List.Remove fails.
        /// </summary>
        private bool RemoveFile(string fullPath)
        {
            bool result = true;

            try
            {
                if (!String.IsNullOrEmpty(fullPath))
                {
                    fullPath = fullPath.Replace(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                    foreach (string recentFile in this.m_recentFiles)
                    {
                        if (recentFile.Equals(fullPath, StringComparison.CurrentCultureIgnoreCase))
                        {
                            // The loop stops right after the removal, because continuing a foreach
                            // over a changed List throws InvalidOperationException.
                            result = this.m_recentFiles.Remove(recentFile);
                            break;
                        }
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
        /// 发生在最近访问文件历史记录发生改变的时候
        /// </summary>
        internal static event EventHandler RecentGroupChanged;

        #endregion

        #region IRecentFileGroup 成员

        /// <summary>
        /// 获取指定文件分组位置处 历史记录的全路径
        /// </summary>
        /// <param name="index">文件分组内位置</param>
        /// <returns></returns>
        public string this[int index]
        {
            get
            {
                // An out-of-range index is caught and logged, and String.Empty is returned
                // instead.
                string result = String.Empty;

                try
                {
                    result = this.m_recentFiles[index];
                }
                catch (Exception exception)
                {
                    Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                }

                return result;
            }
        }

        /// <summary>
        /// 获取或设置最近文件分组的标题
        /// </summary>
        public string Title
        {
            get
            {
                return this.m_title;
            }
            set
            {
                this.m_title = value;
            }
        }

        /// <summary>
        /// 获取分组中文件历史记录的数量
        /// </summary>
        public int Count
        {
            get
            {
                return this.m_recentFiles.Count;
            }
        }

        /// <summary>
        /// 添加全路径为fullPath的历史记录，如果超过了MaxFileCount则不添加
        /// </summary>
        /// <param name="fullPath"></param>
        public void Add(string fullPath)
        {
            try
            {
                if (!String.IsNullOrEmpty(fullPath))
                {
                    fullPath = fullPath.Replace(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                    // When the group is full, the new path is dropped without notice.
                    if (this.m_recentFiles.Count < this.MaxFileCount)
                    {
                        bool isExist = false;
                        foreach (string recentFile in this.m_recentFiles)
                        {
                            if (recentFile.Equals(fullPath, StringComparison.CurrentCultureIgnoreCase))
                            {
                                isExist = true;
                                break;
                            }
                        }

                        if (!isExist)
                        {
                            this.m_recentFiles.Add(fullPath);
                        }
                    }
                }

                // Fires whenever no exception occurs, even when nothing was added because the path
                // was empty, a duplicate, or the group was full.
                if (RecentGroupChanged != null)
                {
                    RecentGroupChanged(this, new EventArgs());
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取指定历史记录的索引号
        /// </summary>
        /// <param name="fullPath">历史记录的全路径</param>
        /// <returns>返回发开索引位置，没有找到为返回-1</returns>
        public int IndexOf(string fullPath)
        {
            // Returns -1 for a null or empty path or no match. Otherwise it returns the first
            // case-insensitive match.
            int result = -1;

            try
            {
                if (!String.IsNullOrEmpty(fullPath))
                {
                    fullPath = fullPath.Replace(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                    for (int i = 0; i < this.m_recentFiles.Count; i++)
                    {
                        if (this.m_recentFiles[i].Equals(fullPath, StringComparison.CurrentCultureIgnoreCase))
                        {
                            result = i;
                            break;
                        }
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
        /// 在指定位置插入历史记录数据
        /// </summary>
        /// <param name="index">插入位置</param>
        /// <param name="fullPath">历史记录的全路径</param>
        /// <returns>是否插入成功</returns>
        public bool Insert(int index, string fullPath)
        {
            bool result = false;

            try
            {
                if (!String.IsNullOrEmpty(fullPath))
                {
                    fullPath = fullPath.Replace(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                    // Removing any earlier copy first keeps the path listed once after it moves to
                    // the front. If a copy existed, this Remove raises its own change event.
                    this.Remove(fullPath);
                    int startCount = this.m_recentFiles.Count;
                    // The new path goes to position 0, the most-recent slot.
                    this.m_recentFiles.Insert(0, fullPath);
                    // Success means the list grew by exactly one entry.
                    if (this.m_recentFiles.Count == startCount + 1)
                    {
                        result = true;
                    }
                    // After the insert the count can be one over the cap. With a cap of 7 and 7
                    // entries, an insert gives 8, and the last, oldest entry is removed through
                    // RemoveFile without a second event.
                    if (this.m_recentFiles.Count > this.m_maxFileCount)
                    {
                        this.RemoveFile(this.m_recentFiles[this.m_recentFiles.Count - 1]);
                    }

                    if (RecentGroupChanged != null)
                    {
                        RecentGroupChanged(this, new EventArgs());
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
        /// 移除指定的历史记录
        /// </summary>
        /// <param name="fullPath">待移除的历史记录</param>
        public bool Remove(string fullPath)
        {
            // Starts true, so an empty path or a path that is not found also returns true.
            bool result = true;

            try
            {
                if (!String.IsNullOrEmpty(fullPath))
                {
                    fullPath = fullPath.Replace(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                    foreach (string recentFile in this.m_recentFiles)
                    {
                        if (recentFile.Equals(fullPath, StringComparison.CurrentCultureIgnoreCase))
                        {
                            // The loop breaks after removing, since a foreach cannot continue over
                            // a List that has just changed.
                            result = this.m_recentFiles.Remove(recentFile);
                            if (result && RecentGroupChanged != null)
                            {
                                RecentGroupChanged(this, new EventArgs());
                            }
                            break;
                        }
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
        /// 移除指定序号位置处的历史记录
        /// </summary>
        /// <param name="index">历史记录位置序号</param>
        public bool RemoveAt(int index)
        {
            bool result = false;

            try
            {
                // A bad index is caught and logged. Neither a successful nor a failed removal
                // raises RecentGroupChanged.
                this.m_recentFiles.RemoveAt(index);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return result;
        }

        /// <summary>
        /// 移除从startIndex开始的count个历史记录
        /// </summary>
        /// <param name="startIndex">移除记录开始的位置</param>
        /// <param name="count">移除的个数</param>
        public bool RemoveRange(int startIndex, int count)
        {
            bool result = false;

            try
            {
                // Clamps the count to the end. With 5 entries, start 3 and count 10, count becomes
                // 2 and indexes 3 and 4 are removed. A negative start throws, is logged, and
                // returns false.
                if (startIndex + count > this.m_recentFiles.Count)
                {
                    count = this.m_recentFiles.Count - startIndex;
                }
                this.m_recentFiles.RemoveRange(startIndex, count);
                result = true;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return result;
        }

        /// <summary>
        /// 清理最近访问文件历史记录
        /// </summary>
        public bool Clear()
        {
            bool result = false;

            try
            {
                // Clears without raising RecentGroupChanged.
                m_recentFiles.Clear();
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
