namespace SuperMap.IS.AjaxControls.Utility
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Text;
    using System.Globalization;
    using SuperMap.IS.AjaxControl.Utility;

    /// <summary>
    /// <para type="description">图层信息元素集合</para>
    /// </summary>
    [Serializable]
    public class LayerItemCollection : CollectionBase
    {
        /// <summary>
        /// This array is a side table indexed by list position. It holds each item's Value, with -1
        /// marking a free slot. It starts with 10 slots and grows through EnsureCapacity.
        /// </summary>
        private int[] m_IndexOfValue;
        private bool m_ReadOnly = false;

        #region 构造函数///////////////////////////////////////////////////////
        /// <summary>
        /// <para type="description">默认的构造函数,创建一个空的图层元素集合</para>
        /// </summary>
        public LayerItemCollection()
        {
            // All slots start at -1, so no position is taken until an item is inserted there.
            m_IndexOfValue = new int[10];
            for (int n = 0; n < m_IndexOfValue.Length; n++)
            {
                m_IndexOfValue[n] = -1;
            }
        }
        #endregion

        #region 属性////////////////////////////////////////////////////////////
        /// <summary>
        /// <para type="description">获取集合是否只读</para>
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return m_ReadOnly;
            }
        }

        /// <summary>
        /// <para type="description">索引器，根据指定的下标，设置或获取图层元素。</para>
        /// </summary>
        /// <param name="index">
        /// <para type="argument">int</para>
        /// <para type="description">元素的下标值</para>
        /// </param>
        /// <returns>
        /// <para type="param">返回指定的图层元素。</para>
        /// </returns>
        public LayerItem this[int index]
        {
            get
            {
                // The cast throws if a non-LayerItem was stored through the IList interface.
                return (LayerItem)this.List[index];
            }
            set
            {
                // The read-only check also runs in OnSet, so it fires twice on this path. Direct
                // IList access is still covered by OnSet.
                this.EnsureWritable();
                this.List[index] = value;
            }
        }
        #endregion

        #region 集合中的方法////////////////////////////////////////////////////
        /// <summary>
        /// <para type="description">在集合中添加一个图层的元素</para>
        /// </summary>
        /// <param name="item">
        /// <para type="argument">LayerItem</para>
        /// <para type="param">待添加到集合中的图层元素。</para>
        /// </param>
        public void Add(LayerItem item)
        {
            this.List.Add(item);
        }

        /// <summary>
        /// <para type="description">在集合中的给定下标位置添加一个图层的元素</para>
        /// </summary>
        /// <param name="index">
        /// <para type="argument">int</para>
        /// <para type="param">指定位置的下标。</para>
        /// </param>
        /// <param name="item">
        /// <para type="argument">LayerItem</para>
        /// <para type="param">待添加到集合中的图层元素。</para>
        /// </param>
        public void Insert(int index, LayerItem item)
        {
            this.List.Insert(index, item);
        }

        /// <summary>
        /// <para type="description">判断当前集合中是否包含指定的图层元素</para>
        /// </summary>
        /// <param name="item">
        /// <para type="argument">LayerItem</para>
        /// <para type="param">待验证的图层元素</para>
        /// </param>
        /// <returns>
        /// <para type="param">返回true表示在集合中则至少存在一个与给定元素相等的图层元素，否则返回false。</para>
        /// </returns>
        public bool Contains(LayerItem item)
        {
            return this.List.Contains(item);
        }

        /// <summary>
        /// <para type="description">在集合中删除一个给定的图层元素</para>
        /// </summary>
        /// <param name="item">
        /// <para type="argument">LayerItem</para>
        /// <para type="param">待删除的图层元素。</para>
        /// </param>
        public void Remove(LayerItem item)
        {
            this.List.Remove(item);
        }

        /// <summary>
        /// <para type="description">在指定的下标位置删除一个图层元素</para>
        /// </summary>
        /// <param name="index">
        /// <para type="argument">int</para>
        /// <para type="param">指定删除元素的位置。</para>
        /// </param>
        public void RemoveAt(int index)
        {
            this.List.RemoveAt(index);
        }

        /// <summary>
        /// <para type="description">清空当前集合</para>
        /// </summary>
        public void Clear()
        {
            this.List.Clear();
        }

        /// <summary>
        /// <para type="description">图层元素集合中现有的元素数</para>
        /// </summary>
        public int Count
        {
            get
            {
                return this.List.Count;
            }
        }

        #endregion

        #region 内部方法///////////////////////////////////////////////////////
        //操作创建前和前后触发任何自定义的活动。
        //这些方法提供了对添加和移除一个元素的响应。
        /// <summary>
        /// <para type="description">在向集合中添加新的元素时做出的响应</para>
        /// </summary>
        /// <param name="index">
        /// <para type="argument">int</para>
        /// <para type="description">待添加的元素的下标位置</para>
        /// </param>
        /// <param name="value">
        /// <para type="argument">object</para>
        /// <para type="description">待添加的元素</para>
        /// </param>
        protected override void OnInsert(int index, object value)
        {
            // Inserts and adds both reach this hook, so the read-only rule and the unique-Value
            // rule cover every path. A duplicate Value throws ArgumentException, and a null or
            // non-LayerItem throws NullReferenceException.
            this.EnsureWritable();
            LayerItem layer = value as LayerItem;
            // The duplicate check scans the live list, which does not yet contain the new item, so
            // this costs O(n) per insert.
            int indexOfValue = this.GetIndexOfValue(layer.Value);
            if (indexOfValue >= 0)
            {
                throw new ArgumentException(SR.GetString("LayerItemCollection_Add_Execption"), "item");
            }

            // The table must be grown before writing, because list positions can exceed its
            // current length.
            this.EnsureCapacity(index);
            // An insert in the middle does not shift later slots, and OnSet and the sort methods
            // do not update the table. After such changes, slots may not match list positions.
            m_IndexOfValue[index] = layer.Value;
        }

        /// <summary>
        /// <para type="description">删除元素时所作出的相应</para>
        /// </summary>
        /// <param name="index">
        /// <para type="argument">int</para>
        /// <para type="description">待删除的下标</para>
        /// </param>
        /// <param name="value">
        /// <para type="argument">object</para>
        /// <para type="description">待删除的对象</para>
        /// </param>
        protected override void OnRemove(int index, object value)
        {
            this.EnsureWritable();
            // Removing clears only this slot, and later slots are not shifted down.
            m_IndexOfValue[index] = -1;
        }

        /// <summary>
        /// <para type="description">清空集合</para>
        /// </summary>
        protected override void OnClear()
        {
            this.EnsureWritable();
            for (int n = 0; n < m_IndexOfValue.Length; n++)
            {
                m_IndexOfValue[n] = -1;
            }
        }

        /// <summary>
        /// <para type="description">设置元素</para>
        /// </summary>
        /// <param name="index">
        /// <para type="argument">int</para>
        /// <para type="description">待设置的位置</para>
        /// </param>
        /// <param name="oldValue">
        /// <para type="argument">object</para>
        /// <para type="description">要修改的值</para>
        /// </param>
        /// <param name="newValue">
        /// <para type="argument">object</para>
        /// <para type="description">新值</para>
        /// </param>
        protected override void OnSet(int index, object oldValue, object newValue)
        {
            this.EnsureWritable();
        }

        #endregion

        #region 公共方法//////////////////////////////////////////////////////
        /// <summary>
        /// <para type="description">根据元素的ID获取元素在集合中的的索引值</para>
        /// </summary>
        /// <param name="value">
        /// <para type="argument">int</para>
        /// <para type="description">图层元素的ID值</para>
        /// </param>
        /// <returns>
        /// <para type="return">int</para>
        /// <para type="description">图层元素在集合中的索引值</para>
        /// </returns>
        public int GetIndexOfValue(int value)
        {
            // Lookup scans the items themselves, not the side table, so it stays correct after
            // sorts and inserts in the middle. It returns the first match, or -1.
            for (int n = 0; n < this.Count; n++)
            {
                if (this[n].Value == value)
                {
                    return n;
                }
            }
            return -1;
        }

        /// <summary>
        /// <para type="description">根据元素的ID获取集合中的该元素</para>
        /// </summary>
        /// <param name="value">
        /// <para type="argument">int</para>
        /// <para type="description">图层元素的ID值</para>
        /// </param>
        /// <returns>
        /// <para type="return">LayerItem</para>
        /// <para type="description">具有该ID的图层元素</para>
        /// </returns>
        public LayerItem GetItemOfValue(int value)
        {
            // When no item has this Value, the index is -1 and the indexer throws
            // ArgumentOutOfRangeException.
            return this[this.GetIndexOfValue(value)];
        }

        /// <summary>
        /// <para type="description">将集合设置为只读，即集合不能进行添加，删除操作。</para>
        /// </summary>
        /// <remarks>
        /// 不建议使用该方法。
        /// </remarks>
        public void SetToReadOnly()
        {
            // This is one-way; nothing in the class clears the flag again.
            m_ReadOnly = true;
        }

        /// <summary>
        /// <para type="description">根据图层元素ID对集合中的元素排序</para>
        /// <para type="description">默认是按升序地进行排序操作的。</para>
        /// </summary>
        public void SortByValue()
        {
            this.SortByValue(false);
        }

        /// <summary>
        /// <para type="description">根据图层元素的标题对集合中的元素排序</para>
        /// <para type="description">默认是按升序地进行排序操作的。</para>
        /// </summary>
        public void SortByCaption()
        {
            this.SortByCaption(false);
        }

        /// <summary>
        /// <para type="description">根据图层元素的序号对集合中的元素排序</para>
        /// <para type="description">默认是按升序地进行排序操作的。</para>
        /// </summary>
        public void SortByOrder()
        {
            this.SortByOrder(false);
        }

        /// <summary>
        /// <para type="description">根据图层元素ID对集合中的元素排序</para>
        /// </summary>
        /// <param name="isDescend">
        /// <para type="argument">bool</para>
        /// <para type="description">设置图层元素的排序方向</para>
        /// <para type="description">值为false表示按升序地排序</para>
        /// <para type="description">值为true表示按降序地排序</para>
        /// </param>
        public void SortByValue(bool isDescend)
        {
            LayerItemComparer comparer = new LayerItemComparer(LayerItemCompareModel.Value, isDescend);
            // Sorting InnerList bypasses the OnSet hooks, so it works even on a read-only
            // collection. List.Sort is unstable, so items that compare equal may change order.
            this.InnerList.Sort(comparer);
        }

        /// <summary>
        /// <para type="description">根据图层元素的标题对集合中的元素排序</para>
        /// </summary>
        /// <param name="isDescend">
        /// <para type="description">设置图层元素的排序方向</para>
        /// <para type="description">值为false表示按升序地排序</para>
        /// <para type="description">值为true表示按降序地排序</para>
        /// </param>
        public void SortByCaption(bool isDescend)
        {
            LayerItemComparer comparer = new LayerItemComparer(LayerItemCompareModel.Caption, isDescend);
            this.InnerList.Sort(comparer);
        }

        /// <summary>
        /// <para type="description">根据图层元素的序号对集合中的元素排序</para>
        /// </summary>
        /// <param name="isDescend">
        /// <para type="description">设置图层元素的排序方向</para>
        /// <para type="description">值为false表示按升序地排序</para>
        /// <para type="description">值为true表示按降序地排序</para>
        /// </param>
        public void SortByOrder(bool isDescend)
        {
            LayerItemComparer comparer = new LayerItemComparer(LayerItemCompareModel.Order, isDescend);
            this.InnerList.Sort(comparer);
        }

        /// <summary>
        /// <para type="description">根据指定的排序模式对集合中的元素排序</para>
        /// <para type="description">默认是按升序地排序</para>
        /// </summary>
        /// <param name="sortType">
        /// <para type="argument">LayerItemCompareModel</para>
        /// <para type="description">图层元素的排序模式</para>
        /// </param>
        public void Sort(LayerItemCompareModel sortType)
        {
            this.Sort(sortType, false);
        }

        /// <summary>
        /// <para type="description">根据指定的排序模式和方向对集合中的元素排序</para>
        /// </summary>
        /// <param name="sortType">
        /// <para type="argument">LayerItemCompareModel</para>
        /// <para type="description">图层元素的排序模式</para>
        /// </param>
        /// <param name="isDescend">
        /// <para type="argument">bool</para>
        /// <para type="description">设置排序方向</para>
        /// </param>
        public void Sort(LayerItemCompareModel sortType, bool isDescend)
        {
            // An unknown mode leaves the collection unsorted and raises no error.
            switch (sortType)
            {
                case LayerItemCompareModel.Caption:
                    this.SortByCaption(isDescend);
                    break;
                case LayerItemCompareModel.Order:
                    this.SortByOrder(isDescend);
                    break;
                case LayerItemCompareModel.Value:
                    this.SortByValue(isDescend);
                    break;
                default:
                    break;
            }
        }
        #endregion
        
        #region 内部实现方法
        static void Swap(ref LayerItem layerItemA, ref LayerItem layerItemB)
        {  
            LayerItem temp = layerItemA;
            layerItemA = layerItemB;
            layerItemB = temp;
        }  
        
        private void EnsureCapacity(int index)
        {
            if (m_IndexOfValue.Length <= index)
            {
                // The new length is index * 2, based on the requested position, not the old
                // length. For example, an index of 10 on a 10-slot table gives 20 slots. An index
                // of 0 never reaches this branch, because the length is always at least 10.
                int[] newIndexOfValue = new int[index * 2];
                m_IndexOfValue.CopyTo(newIndexOfValue, 0);
                // New slots are filled with -1 so they read as free, not as Value 0.
                for (int n = m_IndexOfValue.Length; n < newIndexOfValue.Length; n++)
                {
                    newIndexOfValue[n] = -1;
                }
                m_IndexOfValue = newIndexOfValue;
            }
        }
        private void EnsureWritable()
        {
            if (m_ReadOnly)
            {
                throw new InvalidOperationException(SR.GetString("LayerListItemCollection_ReadOnly"));
            }
        }
        #endregion
    }

    internal class LayerItemComparer : IComparer
    {
        private LayerItemCompareModel m_CompareModel;
        private System.Globalization.CompareInfo m_CompareInfo;
        private bool m_IsDescend;///如果为降序，为真，反之为false

        public LayerItemComparer(LayerItemCompareModel compareModel)
            : this(compareModel,false)
        {  }
        public LayerItemComparer(LayerItemCompareModel compareModel, bool isDescend)
        {
            m_CompareModel = compareModel;
            // The culture is captured when the comparer is built, so caption order follows the
            // thread culture at the moment of sorting.
            m_CompareInfo = CultureInfo.CurrentCulture.CompareInfo;
            m_IsDescend = isDescend;
        }
        public int Compare(object x, object y)
        {
            LayerItem layerItemA = (x as LayerItem);
            LayerItem layerItemB = (y as LayerItem);

            // Nulls and non-LayerItems compare equal to everything. If such entries are mixed in,
            // the ordering is not consistent.
            if (layerItemA == null || layerItemB == null) return 0;
            if (layerItemA == layerItemB)  return 0;

            int result = 0;
            switch (m_CompareModel)
            {
                case LayerItemCompareModel.Value: 
                    if (layerItemA.Value > layerItemB.Value)
                    {
                        result = 1;
                    }
                    else if(layerItemA.Value == layerItemB.Value)
                    {
                        result = 0;
                    }
                    else
                    {
                         result = -1;
                    }
                    break;

                case LayerItemCompareModel.Caption: 
                    // CompareInfo.Compare accepts null captions and places null before any string.
                    result = m_CompareInfo.Compare(layerItemA.Caption, layerItemB.Caption);
                    break;

                case LayerItemCompareModel.Order:
                    if (layerItemA.Order > layerItemB.Order)
                    {
                        result = 1;
                    }
                    else if (layerItemA.Order == layerItemB.Order)
                    {
                        result = 0;
                    }
                    else
                    {
                        result = -1;
                    }
                    break;
            }
            // Descending order flips the sign, so results of -1, 0 and 1 become 1, 0 and -1.
            // Culture comparison returns any sign-carrying int, and negating it keeps that
            // meaning.
            return m_IsDescend ? -result : result;

        }
    }
}
