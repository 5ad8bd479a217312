/*
 * Represents one group in a ribbon gallery, built from a group element of the XML ribbon
 * configuration. The group is itself an entry in the gallery's flat GalleryItems list, and its
 * items sit right after it there. Every add or remove therefore updates both the group's own item
 * list and the gallery list, keeping items ordered by Index. AddNew, Remove(IGalleryItem) and the
 * Text setter write changes into the XML element. RefreshProperties pulls Key, Label and
 * visibility back from it.
 */
using System;
using System.Collections.Generic;
using SuperMap.UI;
using SuperMap.Desktop.Properties;
namespace SuperMap.Desktop
{
    internal class _GalleryItemGroup : Janus.Windows.Ribbon.GalleryItem, IGalleryItemGroup, IChangeItemByXml
    {
        #region 字段

        private XMLRibbonGalleryItemGroup m_xmlGalleryItemGroup;
        private _Gallery m_gallery = null;
        /// <summary>
        /// The group's items in ascending Index order. They are a subset of the gallery's
        /// GalleryItems and must stay in step with it.
        /// </summary>
        private List<_GalleryItem> m_items = null;
        private int m_itemGroupIndex = -1;

        #endregion

        #region 属性

        /// <summary>
        /// 返回Item列表
        /// </summary>
        public List<_GalleryItem> Items
        {
            get
            {
                return m_items;
            }
        }
        /// <summary>
        /// 获取或者设置分组的次序。
        /// </summary>
        public int ItemGroupIndex
        {
            get
            {
                return m_itemGroupIndex;
            }
            set
            {
                m_itemGroupIndex = value;
            }
        }
        #endregion
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="gallery">父类</param>
        public _GalleryItemGroup(_Gallery gallery, XMLRibbonGalleryItemGroup galleryItemGroup)
        {
            m_gallery = gallery;
            m_xmlGalleryItemGroup = galleryItemGroup;
            base.Key = galleryItemGroup.Key;
            base.Text = galleryItemGroup.Label;
            this.ItemType = Janus.Windows.Ribbon.GalleryItemType.Text;
            // Needs a non-null gallery, whose style is copied. Items are not created here;
            // Initialize creates them.
            this.Style = m_gallery.Style;
            m_itemGroupIndex = galleryItemGroup.Index;
            m_items = new List<_GalleryItem>();
        }
        
        #endregion

        #region 方法
        /// <summary>
        /// 用xml配置文件初始化从属项
        /// </summary>
        public void Initialize()
        {
            // Call this once the group itself is in the gallery's GalleryItems. An empty group
            // places its first item right after the group entry via IndexOf; if the group is
            // absent, IndexOf gives -1 and the item goes to position 0. A second call adds new
            // item objects again, because duplicates are checked by reference only.
            for (int i = 0; i < m_xmlGalleryItemGroup.Items.Count; i++)
            {
                XMLRibbonGalleryItem item = m_xmlGalleryItemGroup.Items[i];
                this.AddItem(item);
            }
        }

       
        /// <summary>
        /// 添加一个从属项(根据Xml对象)
        /// </summary>
        public _GalleryItem AddItem(XMLRibbonGalleryItem xmlRibbonGalleryItem)
        {
            _GalleryItem item = null;
             try
             {
                 item = new _GalleryItem(xmlRibbonGalleryItem, m_gallery);
                 // A hidden group hides each new item. A visible group leaves the item's own
                 // visibility alone.
                 if (!this.Visible)
                 {
                     item.Visible = false;
                 }
                 item.Style = m_gallery.Style;
                 this.AddItem(item);
             }
             catch (Exception exception)
             {
                 // Failures are only logged with the stack trace. The method returns null if
                 // construction failed, or the item if a later step threw.
                 Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
             }
            return item;
        }
        /// <summary>
        /// 添加一个从属项(根据_GalleryItem对象)
        /// </summary>
        public void AddItem(_GalleryItem galleryItem)
        {
            // Duplicates are checked by object reference, so adding the same item twice changes
            // nothing.
            if (m_items.Contains(galleryItem))
            {
                return;
            }
            //为galleryItem寻找合适的插入位置
            int insertIndex = -1;
            int i;
            // Finds the first item with a strictly larger Index. With items indexed 1, 3, 5, a new
            // item with Index 4 stops at position 2 and goes before 5. A new item with Index 3
            // also stops at 5, so it lands after the existing 3 and equal indexes keep insertion
            // order.
            for (i = 0; i < m_items.Count; i++)
            {
                _GalleryItem currentItem = m_items[i]; //获取_GalleryItemGroup下的子节点
                if (currentItem.Index > galleryItem.Index)
                {
                    insertIndex = i;
                    break;
                }
            }
            //如果找不到插入位置，则插入到尾部,否则插入到之前找到的位置
            if (insertIndex == -1)
            {
                // When no larger Index is found, the item goes right after the group's last item
                // in the gallery list, or right after the group entry itself when the group is
                // empty.
                Janus.Windows.Ribbon.GalleryItem previousItem = this;
                if (m_items.Count > 0)
                {
                    previousItem = m_items[m_items.Count - 1];
                }
                int galleryIndex = this.m_gallery.GalleryItems.IndexOf(previousItem);
                this.m_gallery.GalleryItems.Insert(galleryIndex + 1, galleryItem);
                m_items.Add(galleryItem);
            }
            else
            {
                // Inserting at the found item's gallery position pushes that item down, which
                // keeps the same relative order in both lists.
                int galleryIndex = this.m_gallery.GalleryItems.IndexOf(m_items[insertIndex]);
                this.m_gallery.GalleryItems.Insert(galleryIndex, galleryItem);
                m_items.Insert(insertIndex, galleryItem);
            }
        }
        /// <summary>
        /// 移除一个从属项(根据Xml对象)
        /// </summary>
        public bool RemoveGalleryItem(XMLRibbonGalleryItem xmlGalleryItem)
        {
            bool result = false;
            try
            {
                for (int i = 0; i < m_items.Count; i++)
                {
                    _GalleryItem currentItem = m_items[i];
                    // Matches by reference to the XML element and stops at the first match. If
                    // none matches, the result stays false.
                    if (currentItem != null && currentItem.XMLElements == xmlGalleryItem)
                    {
                        result = this.RemoveGalleryItem(currentItem); //移除当前项，停止搜索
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
        /// 移除一个从属项(根据_GalleryItem对象)
        /// </summary>
        public bool RemoveGalleryItem(_GalleryItem galleryItem)
        {
            bool result = false;
            try
            {
                if (galleryItem != null)
                {
                    this.m_items.Remove(galleryItem);
                    this.m_gallery.GalleryItems.Remove(galleryItem);
                    result = true;
                }

            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return result;
        }
        #endregion

        #region IChangeItemByXml 成员
        /// <summary>
        /// 获取配置XML中对应的XML成员
        /// </summary>
        public XMLCommandBase XMLElements
        {
            get
            {
                return m_xmlGalleryItemGroup;
            }
        }
        /// <summary>
        /// 刷新属性
        /// </summary>
        public void RefreshProperties()
        {
            try
            {
                // Each property is copied only when it differs. Assigning Text here goes through
                // this class's Text setter, which also writes the same label back to the XML.
                if (this.Key != m_xmlGalleryItemGroup.Key)
                {
                    this.Key = m_xmlGalleryItemGroup.Key;
                }
                if (this.Text != m_xmlGalleryItemGroup.Label)
                {
                    this.Text = m_xmlGalleryItemGroup.Label;
                }
                if (this.Visible != m_xmlGalleryItemGroup.Visible)
                {
                    this.Visible = m_xmlGalleryItemGroup.Visible;
                    // Hiding the group hides all its items. Showing the group again does not
                    // re-show them.
                    if (!this.Visible)
                    {
                        for (int i = 0; i < m_items.Count; i++)
                        {
                            m_items[i].Visible = false;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion




        #region IGalleryItemGroup 成员

        public IGalleryItem this[int index]
        {
            // An index outside 0..Count-1 throws. Remove(int) catches and logs that.
            get { return m_items[index]; }
        }

        #endregion

        #region ICommandGroup 成员

        public int Index
        {
            get
            {
                return this.ItemGroupIndex;
            }
            internal set
            {
                this.ItemGroupIndex = value;
            }
        }

        public string Key
        {
            get
            {
                return base.Key;
            }
            // Changes only the control key, unlike the Text setter, which also updates the XML
            // label.
            internal set
            {
                base.Key = value;
            }
        }

        public string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                //同时更新对应的XML
                m_xmlGalleryItemGroup.Label = value;
            }
        }
        /// <summary>
        /// 添加命令
        /// </summary>
        public IGalleryItem AddNew()
        {
            IGalleryItem item = null;
            try
            {
                // The new XML element is created under this group's element first, then wrapped by
                // AddItem. Any exception is logged, and null may be returned.
                XMLRibbonGalleryItem xmlNew = m_xmlGalleryItemGroup.CreateElement(XMLCommandType.GalleryItem) as XMLRibbonGalleryItem;
                item = this.AddItem(xmlNew);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return item;
        }
        /// <summary>
        /// 移除指定下标的节点
        /// </summary>
        public void Remove(int index)
        {
            try
            {
                IGalleryItem toBeRemoved = this[index];
                if (toBeRemoved != null)
                {
                    this.Remove(toBeRemoved);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 移除指定节点
        /// </summary>
        public void Remove(IGalleryItem item)
        {
            // The UI entry is removed first, then its XML element, so unlike RemoveGalleryItem
            // this also drops the item from the configuration.
            this.RemoveGalleryItem(item as _GalleryItem);
            XMLRibbonGalleryItem xmlToBeRemoved = (item as _GalleryItem).XMLElements as XMLRibbonGalleryItem;
            xmlToBeRemoved.Remove();
        }

        public int Count
        {
            get { return m_items.Count; }
        }

        #endregion
        /// <summary>
        /// Does nothing, as for the other ribbon items.
        /// </summary>
        void IChangeItemByXml.Remove()
        {
        }
    }
}
