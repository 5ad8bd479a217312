/*
 * Keeps the file formats offered for import or export in a flat list. Each item with a non-empty
 * FileExt is also kept in a dictionary of groups keyed by FileCaption. Add and AddRange fill both
 * stores, and Clear empties both. BuildFilters turns them into a file-dialog filter string: the
 * first entry covers every extension and each later entry covers one group. FilterIndex and
 * FindByFilerIndex convert between a format and that 1-based entry position. All three walk the
 * dictionary keys in its enumeration order, so their positions agree as long as no group is added
 * between calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SuperMap.Data;
using SuperMap.Data.Conversion;

namespace SuperMap.Desktop.UI.Conversion
{
    /// <summary>
    /// 导入导出支持的数据类型集合
    /// </summary>
    public class DataFileTypeInfoCollection : IEnumerator<DataFileTypeInfo>, IList<DataFileTypeInfo>
    {
        /// <summary>
        /// 数据格式信息集合
        /// </summary>
        private List<DataFileTypeInfo> m_dataFileTypes;
        /// <summary>
        /// 根据文件类型进行分组
        /// </summary>
        private Dictionary<string, List<DataFileTypeInfo>> m_dataFilterCategory;

        /// <summary>
        /// Position for the MoveNext/Current pair. -1 means before the first item, and the index
        /// returns to -1 once MoveNext runs past the end.
        /// </summary>
        private int m_currentIndex = -1;

        /// <summary>
        /// 构造函数
        /// </summary>
        internal DataFileTypeInfoCollection()
        {
            // This index is used only when the collection is driven directly through MoveNext
            // and Current; each foreach gets its own position.
            m_currentIndex = -1;
            m_dataFileTypes = new List<DataFileTypeInfo>();
            m_dataFilterCategory = new Dictionary<string, List<DataFileTypeInfo>>();
        }

        /// <summary>
        /// 批量添加数据
        /// </summary>
        /// <param name="items"></param>
        public void AddRange(DataFileTypeInfo[] items)
        {
            // items must not be null. Each element goes through Add, so the same grouping rules
            // apply to it.
            for (int i = 0; i < items.Length; i++)
            {
                DataFileTypeInfo item = items[i];
                Add(item);
            }
        }

        /// <summary>
        /// 新添加一个数据格式的信息
        /// </summary>
        /// <param name="item"></param>
        public virtual void Add(DataFileTypeInfo item)
        {
            // Every item enters the flat list, even one without an extension, so Count and
            // FindByFilerIndex(1) include it although it belongs to no group.
            m_dataFileTypes.Add(item);
            // 设置了文件扩展名的才进行分组
            if (!string.IsNullOrEmpty(item.FileExt))
            {
                // Items that share a FileCaption share one group: adding two items captioned
                // "Shape" with "*.shp" and "*.sbn" gives one key that holds both. FileCaption is
                // used as a dictionary key, so it must not be null for an item that has an
                // extension.
                if (m_dataFilterCategory.ContainsKey(item.FileCaption))
                {
                    m_dataFilterCategory[item.FileCaption].Add(item);
                }
                else
                {
                    List<DataFileTypeInfo> files = new List<DataFileTypeInfo>();
                    files.Add(item);
                    m_dataFilterCategory[item.FileCaption] = files;
                }
            }
        }

        /// <summary>
        /// 清空数据集
        /// </summary>
        public void Clear()
        {
            m_dataFileTypes.Clear();
            m_dataFilterCategory.Clear();
        }

        /// <summary>
        /// 是否包含某种数据格式信息
        /// </summary>
        /// <param name="fileType"></param>
        /// <returns></returns>
        public DataFileTypeInfo Find(FileType fileType)
        {
            DataFileTypeInfo target = null;
            // foreach gets a fresh enumerator from EnumerateItems, so searching does not move the
            // MoveNext/Current position. The result is the first match in list order, or null.
            foreach (DataFileTypeInfo item in this)
            {
                if (item.FileType == fileType)
                {
                    target = item;
                    break;
                }
            }
            return target;
        }

        /// <summary>
        /// 是否包含某种数据格式信息
        /// </summary>
        /// <param name="fileType"></param>
        /// <returns></returns>
        public bool Contains(FileType fileType)
        {
            return Find(fileType) != null;
        }

        /// <summary>
        /// 是否包含某种数据格式信息
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool Contains(DataFileTypeInfo item)
        {
            // Matches by the list's default equality for DataFileTypeInfo, unlike the FileType
            // overload, which compares FileType values.
            return m_dataFileTypes.Contains(item);
        }

        /// <summary>
        /// 将数据集拷贝到数据的指定位置
        /// </summary>
        /// <param name="array"></param>
        /// <param name="arrayIndex"></param>
        public void CopyTo(DataFileTypeInfo[] array, int arrayIndex)
        {
        }

        /// <summary>
        /// 数据格式数量
        /// </summary>
        public int Count
        {
            get
            {
                return m_dataFileTypes.Count;
            }
        }

        /// <summary>
        /// 是否只读
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 移除某项数据格式信息
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool Remove(DataFileTypeInfo item)
        {
            m_dataFileTypes.Remove(item);
            return true;
        }

        /// <summary>
        /// 返回当前数据格式信息
        /// </summary>
        public DataFileTypeInfo Current
        {
            get
            {
                // Reads the list at m_currentIndex directly, so it throws
                // ArgumentOutOfRangeException before the first MoveNext, or after MoveNext has
                // returned false and reset the index to -1.
                return m_dataFileTypes[m_currentIndex];
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
        }

        object IEnumerator.Current
        {
            get
            {
                return m_dataFileTypes[m_currentIndex];
            }
        }

        /// <summary>
        /// 移动到下一个
        /// </summary>
        /// <returns></returns>
        public bool MoveNext()
        {
            bool result = true;
            m_currentIndex++;
            // After the last item, MoveNext returns false and resets to -1, so the next MoveNext
            // starts again at the first item without a call to Reset.
            if (m_currentIndex >= Count)
            {
                result = false;
                Reset();
            }
            return result;
        }

        /// <summary>
        /// 重置
        /// </summary>
        public void Reset()
        {
            m_currentIndex = -1;
        }

        /// <summary>
        /// 返回枚举数
        /// </summary>
        /// <returns></returns>
        public IEnumerator<DataFileTypeInfo> GetEnumerator()
        {
            // Returns a new enumerator, so each foreach starts at the first item with its own
            // position.
            return EnumerateItems();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return EnumerateItems();
        }

        private IEnumerator<DataFileTypeInfo> EnumerateItems()
        {
            // Reads Count on every step, so items appended during a foreach are also visited.
            // List's own enumerator would throw in that case instead.
            for (int i = 0; i < m_dataFileTypes.Count; i++)
            {
                yield return m_dataFileTypes[i];
            }
        }

        /// <summary>
        /// 确定某个数据格式信息的索引
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int IndexOf(DataFileTypeInfo item)
        {
            return m_dataFileTypes.IndexOf(item);
        }

        /// <summary>
        /// 在指定位置插入数据格式信息
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        public void Insert(int index, DataFileTypeInfo item)
        {
            m_dataFileTypes.Insert(index, item);
        }

        /// <summary>
        /// 移除数据格式信息
        /// </summary>
        /// <param name="index"></param>
        public void RemoveAt(int index)
        {
            m_dataFileTypes.RemoveAt(index);
        }

        /// <summary>
        /// 某个位置的数据格式信息
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public DataFileTypeInfo this[int index]
        {
            get
            {
                return m_dataFileTypes[index];
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// 排序
        /// </summary>
        public void Sort()
        {
            m_dataFileTypes.Sort();
        }

        /// <summary>
        /// 生成保存文件类型对话的filter的值
        /// 例如： "All Supported File Formats|*.dgn;*.shp|02 Site Maps (*.shp)|*.shp|Dgn Files (*.dgn)|*.dgn"
        /// </summary>
        /// <returns></returns>
        internal string BuildFilters()
        {
            // The first filter entry starts from a resource prefix and appends every extension in
            // list order, each followed by ";", so it ends with ";". Items whose FileExt is null
            // or empty are left out.
            string filerText = SuperMap.Desktop.Properties.ConversionResources.String_FormImport_FilterAllFilesPrefix;

            for (int i = 0; i < m_dataFileTypes.Count; i++)
            {
                DataFileTypeInfo dataFileType = m_dataFileTypes[i] as DataFileTypeInfo;
                if (dataFileType != null && !string.IsNullOrEmpty(dataFileType.FileExt))
                {
                    filerText = filerText + dataFileType.FileExt;
                    filerText += ";";
                }
            }

            // Next comes one "|caption(exts)|exts" pair per group. With a group "Shape" holding
            // "*.shp" and a group "DGN" holding "*.dgn", the result is prefix +
            // "*.shp;*.dgn;|Shape(*.shp)|*.shp|DGN(*.dgn)|*.dgn".
            foreach (string key in m_dataFilterCategory.Keys)
            {
                string exts = string.Empty;
                List<DataFileTypeInfo> files = m_dataFilterCategory[key];
                for (int i = 0; i < files.Count; i++)
                {
                    DataFileTypeInfo file = files[i];
                    if (file != null && !string.IsNullOrEmpty(file.FileExt))
                    {
                        // Joins a group's extensions with ";" and adds none after the last one, so
                        // "*.shp" and "*.sbn" become "*.shp;*.sbn".
                        if (i == files.Count - 1)
                        {
                            exts += file.FileExt;
                        }
                        else
                        {
                            exts += file.FileExt;
                            exts += ";";
                        }
                    }
                }

                // Add only groups items that have an extension, so each group yields a non-empty
                // string here and gets an entry. That keeps exactly one filter entry per
                // dictionary key.
                if (!string.IsNullOrEmpty(exts))
                {
                    filerText += string.Format("|{0}({1})|{1}", key, exts);
                }
            }

            return filerText;
        }

        /// <summary>
        /// 获取 filter 为当前指定的类型时的Index值（从1开始的）
        /// </summary>
        /// <param name="fileType"></param>
        /// <returns></returns>
        internal int FilterIndex(FileType fileType)
        {
            // Position 1 is the all-formats entry, so the counter starts at 1 and is raised before
            // each group is tested. With groups Shape then DGN, a DGN type gives 3. With no groups
            // the result is 1.
            int index = 1;
            try
            {
                foreach (string key in m_dataFilterCategory.Keys)
                {
                    index++;
                    // 列表
                    List<DataFileTypeInfo> fileTypes = m_dataFilterCategory[key];
                    bool isIndex = false;
                    // 成员检测
                    for (int i = 0; i < fileTypes.Count; i++)
                    {
                        DataFileTypeInfo file = fileTypes[i];
                        if (file != null && file.FileType == fileType)
                        {
                            isIndex = true;
                            break;
                        }
                    }
                    if (isIndex)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return index;
        }

        /// <summary>
        /// 根据当前的 FilterIndex 值确定选择的类型，（filter的第一项为"All Supported formats"）
        /// </summary>
        /// <param name="filterIndex"></param>
        /// <returns></returns>
        internal DataFileTypeInfo[] FindByFilerIndex(int filterIndex)
        {
            DataFileTypeInfo[] result = null;
            // Valid positions run from 1 to the group count plus 1, and anything higher throws
            // IndexOutOfRangeException. For 0 or a negative value nothing matches and null is
            // returned.
            if (filterIndex > (m_dataFilterCategory.Keys.Count + 1))
            {
                throw new IndexOutOfRangeException();
            }
            if (filterIndex == 1)
            {
                // Position 1 returns a copy of every item, including those without an extension.
                // The loop below starts counting at 2, so it cannot overwrite this result.
                result = m_dataFileTypes.ToArray();
            }

            int index = 1;
            foreach (string key in m_dataFilterCategory.Keys)
            {
                index++;
                if (index == filterIndex)
                {
                    result = m_dataFilterCategory[key].ToArray();
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// 根据扩展名查找数据格式
        /// </summary>
        /// <param name="ext"></param>
        internal DataFileTypeInfo[] FindByExt(string ext)
        {
            List<DataFileTypeInfo> results = new List<DataFileTypeInfo>();

            // An item matches if the stored pattern equals ext, either as stored or with its
            // leading '*' removed, ignoring case under the current culture. A FileExt of "*.shp"
            // matches both "*.shp" and ".SHP". Items with a null FileExt are skipped.
            foreach (DataFileTypeInfo item in this)
            {
                if (item.FileExt == null)
                {
                    continue;
                }
                // 有些类型支持多个扩展名，只要其中匹配一个扩展名就认为是存在
                if (item.FileExt.Contains(";"))
                {
                    // A FileExt such as "*.tif;*.tiff" is split and each part is tested. The break
                    // adds the item only once, even when several parts match.
                    string[] exts = item.FileExt.Split(new char[] { ';' });
                    foreach (string itemExt in exts)
                    {
                        if (itemExt.Equals(ext, StringComparison.CurrentCultureIgnoreCase) ||
                            itemExt.TrimStart(new char[] { '*' }).Equals(ext, StringComparison.CurrentCultureIgnoreCase))
                        {
                            results.Add(item);
                            break;
                        }
                    }
                }
                else
                {
                    if (!item.FileExt.Equals(ext, StringComparison.CurrentCultureIgnoreCase) &&
                        !item.FileExt.TrimStart(new char[] { '*' }).Equals(ext, StringComparison.CurrentCultureIgnoreCase))
                    {
                        continue;
                    }
                    results.Add(item);
                }
            }

            return results.ToArray();
        }

        /// <summary>
        /// 模糊查找
        /// </summary>
        /// <param name="ext"></param>
        internal DataFileTypeInfo[] FindByExtFuzzy(string ext)
        {
            List<DataFileTypeInfo> results = new List<DataFileTypeInfo>();
            // Does a substring match on upper-cased text, so "TIF" finds an item with
            // "*.tif;*.tiff". An empty ext matches every item, and a null ext throws
            // NullReferenceException here.
            string varExt = ext.ToUpper();
            foreach (DataFileTypeInfo item in this)
            {
                string itemExt = (item.FileExt ?? string.Empty).ToUpper();
                if (itemExt.Contains(varExt))
                {
                    results.Add(item);
                }
            }

            return results.ToArray();
        }
    }
}
