/*
 * Holds an ordered list of network analysis elements and, when built with an owning instance,
 * reports each add and remove to that owner through OnNetElementAdded and OnNetElementRemoved. The
 * constructor without an owner gives a plain list that sends no notifications. Elements can also
 * be found by ID or by caption, and the string indexer returns null when no caption matches.
 * Setting an item through the integer indexer replaces it without notifying the owner.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class NetElementCollection : IList<NetElement>
    {
        private List<NetElement> m_elements;
        private NetInstance m_instanceOwner;

        public NetElementCollection(NetInstance instanceOwner)
        {
            m_instanceOwner = instanceOwner;
            m_elements = new List<NetElement>();
        }

        public NetElementCollection()
        {
            m_instanceOwner = null;
            m_elements = new List<NetElement>();
        }

        /// <summary>
        /// The result always has a number appended, starting at 1, and is checked against element
        /// Names, not Captions. For example, "Stop" returns "Stop1", or "Stop2" when "Stop1" is
        /// already present. The bare name is never returned.
        /// </summary>
        public string GetAvailableElementName(string name)
        {
            string strName = name;
            bool bAvialbale = true;
            int nIndex = 0;
            while (bAvialbale)
            {
                bAvialbale = false;
                nIndex++;

                strName = name + nIndex.ToString();

                foreach (NetElement element in m_elements)
                {
                    if (element.Name.Equals(strName))
                    {
                        bAvialbale = true;
                        break;
                    }
                }
            }
            return strName;
        }

        /// <summary>
        /// 是否包含了指定的网络元素，以元素的ID区分是否相同
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Contains(int id)
        {
            bool bResult = false;
            try
            {
                foreach (NetElement element in m_elements)
                {
                    if (element.ID == id)
                    {
                        bResult = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
            return bResult;
        }

        /// <summary>
        /// 更新指定的元素(ID相等)
        /// </summary>
        /// <param name="element">需要更新的元素</param>
        public void UpdateElement(NetElement element)
        {
            // Only the first element with the same ID is re-announced to the owner, with false as
            // the second argument. The element passed in is not stored, and an owner is required.
            foreach (NetElement tempelement in m_elements)
            {
                if (tempelement.ID == element.ID)
                {
                    m_instanceOwner.OnNetElementAdded(tempelement, false);
                    break;
                }
            }
        }

        /// <summary>
        /// 通过Caption找到对应的网络分析元素
        /// </summary>
        /// <param name="caption">网络分析元素的Caption，如果存在该元素，则返回该网络分析元素，否则返回null</param>
        /// <returns>网络分析元素</returns>
        private NetElement FindNetElement(string caption)
        {
            NetElement findElement = null;
            foreach (NetElement element in m_elements)
            {
                // The first element whose caption matches is returned, so duplicate captions hide
                // the later elements.
                if (element.Caption.Equals(caption))
                {
                    findElement = element;
                    break;
                }
            }
            return findElement;
        }

        /// <summary>
        /// 从临时数据集中移除几何对象
        /// </summary>
        /// <param name="item"></param>
        private void RemoveGeometry(NetElement item)
        {
            try
            {
                // Only child elements have a geometry in a temp dataset, which is found by the
                // type of their parent.
                if (item.Parent != null)
                {
                    DatasetVector dataset = null;
                    Recordset recordset = null;

                    dataset = m_instanceOwner.GetTempDataset(item.Parent.ElementType);
                    if (dataset != null)
                    {
                        recordset = dataset.GetRecordset(false, CursorType.Dynamic);
                    }

                    if (recordset != null)
                    {
                        // A record is deleted only when the seek finds it.
                        if (recordset.SeekID(item.ID))
                        {
                            recordset.Delete();
                            recordset.Update();
                        }

                        CommonToolkit.ReleaseRecordset(ref recordset);
                    }

                    m_instanceOwner.OnNetElementRemoved(item);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }

        public void Add(NetElement item)
        {
            if (m_instanceOwner != null)
            {
                m_instanceOwner.OnNetElementAdded(item, true);
            }
            m_elements.Add(item);
        }

        public void Clear()
        {
            // The owner is told about every element before the list is emptied.
            foreach (NetElement element in this)
            {
                if (m_instanceOwner != null)
                {
                    m_instanceOwner.OnNetElementRemoved(element);
                }
            }
            m_elements.Clear();
        }

        public bool Contains(NetElement item)
        {
            return m_elements.Contains(item);
        }

        public void CopyTo(NetElement[] array, int arrayIndex)
        {
            m_elements.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return m_elements.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(NetElement item)
        {
            // The owner is notified even when the item is not in the list.
            if (m_instanceOwner != null)
            {
                m_instanceOwner.OnNetElementRemoved(item);
            }
            return m_elements.Remove(item);
        }

        public IEnumerator<NetElement> GetEnumerator()
        {
            return m_elements.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return m_elements.GetEnumerator();
        }

        public int IndexOf(NetElement item)
        {
            return m_elements.IndexOf(item);
        }

        public void Insert(int index, NetElement item)
        {
            if (m_instanceOwner != null)
            {
                m_instanceOwner.OnNetElementAdded(item, true);
            }
            m_elements.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            if (m_instanceOwner != null)
            {
                // The owner is notified first, while this[index] still points at the element being
                // removed.
                m_instanceOwner.OnNetElementRemoved(this[index]);
            }
            m_elements.RemoveAt(index);
        }

        public NetElement this[int index]
        {
            get
            {
                return m_elements[index];
            }
            set
            {
                m_elements[index] = value;
            }
        }

        public NetElement this[string caption]
        {
            get
            {
                return FindNetElement(caption);
            }
        }
    }
}
