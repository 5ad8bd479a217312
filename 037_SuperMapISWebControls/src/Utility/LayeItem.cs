using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;
using System.Collections.Generic;
using System.Resources;
using System.Globalization;

namespace SuperMap.IS.WebControls.Utility
{
    /// <summary>
    /// 指定图层的可见性和图层的可查性。
    /// </summary>
    public class LayerItem
    {
        /// <summary>
        /// 图层在地图图层集合（Layers集合）中的具体索引位置。
        /// </summary>
        public readonly int Value;

        /// <summary>
        /// 图层渲染时Z顺序。
        /// </summary>
        public int Order;

        /// <summary>
        /// 图层风格。
        /// </summary>
        public RenderStyle RenderStyle;
        /// <summary>
        /// 在显示图层时使用的字符串。
        /// </summary>
        public string Caption;
        /// <summary>
        /// 指定某一图层显示与否。
        /// </summary>
        public bool VisibleChecked;
        /// <summary>
        /// 指定某一图层是否允许被查询。
        /// </summary>
        public bool QueryableChecked;

        /// <summary>
        /// Defaults: empty caption, visible, normal style, not queryable, order 0.
        /// </summary>
        private LayerItem()
        {
            this.Caption=string.Empty ;
            this.VisibleChecked = true;
            this.RenderStyle = RenderStyle.Normal;
        }

        /// <summary>
        /// Value is readonly; it identifies the item within a collection and cannot change after
        /// construction.
        /// </summary>
        public LayerItem(int value)
            : this()
        {
            this.Value = value;
        }

        public LayerItem(string caption, int value, bool visibleChecked, bool queryableChecked)
            : this(caption, value, visibleChecked, queryableChecked, RenderStyle.Normal)
        {
        }


        public LayerItem(string caption, int value, bool visibleChecked, bool queryableChecked, RenderStyle renderStyle)
            : this(caption, value, visibleChecked, queryableChecked, renderStyle, 0)
        {
        }

        public LayerItem(string caption, int value, bool visibleChecked, bool queryableChecked, RenderStyle renderStyle, int order)
        {
            this.Caption = caption;
            this.Value = value;
            this.VisibleChecked = visibleChecked;
            this.QueryableChecked = queryableChecked;
            this.RenderStyle = renderStyle;
            this.Order = order;
        }
    }

    /// <summary>
    ///  一个 LayerItem 对象集合。
    /// </summary>
    public class LayerItemCollection : CollectionBase
    {
        /// <summary>
        /// 对应Value的数组
        /// </summary>
        int[] m_IndexOfValue;

        /// <summary>
        /// 是否只读。
        /// </summary>
        bool m_ReadOnly;

        /// <summary>
        /// 构造方法。
        /// </summary>
        public LayerItemCollection()
        {
            this.m_IndexOfValue = new int[10];

            for (int i = 0; i < this.m_IndexOfValue.Length; i++)
            {
                this.m_IndexOfValue[i] = -1;
            }
        }

        /// <summary>
        /// 获取这个 LayerItemCollection 是只读还是只可写。
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return this.m_ReadOnly;
            }
        }

        /// <summary>
        /// 以指定的索引获取或设置存储在某个特定位置集合中的项。
        /// </summary>
        public LayerItem this[int index]
        {
            get
            {
                return (LayerItem)this.List[index];
            }
            set
            {
                EnsureWritable();
                this.List[index] = value;
            }
        }

        /// <summary>
        /// 将 LayerItem 对象添加到集合的末尾。
        /// </summary>
        /// <param name="item">要添加的 LayerItem 对象。</param>
        public void Add(LayerItem item)
        {
            this.List.Add(item);
        }

        /// <summary>
        /// 将一个现有 LayerItem 对象插入 LayerItemCollection 指定索引处的集合。
        /// </summary>
        /// <param name="index">应插入 LayerItem 的从零开始的索引位置。</param>
        /// <param name="item">要添加的 LayerItem 对象。</param>
        public void Insert(int index, LayerItem item)
        {
            this.List.Insert(index, item);
        }


        /// <summary>
        /// 确定 LayerItem 对象是否在集合中。
        /// </summary>
        /// <param name="item">要在 LayerItemCollection 中查找的 LayerItem 对象。</param>
        /// <returns>如果 LayerItem 在集合中，则为 true；否则为 false。</returns>
        public bool Contains(LayerItem item)
        {
            return this.List.Contains(item);
        } 

       
        /// <summary>
        /// 从 LayerItemCollection 中移除与指定的 LayerItem 对象匹配的第一个对象。
        /// </summary>
        /// <param name="item">要从集合中移除的 LayerItem 对象。</param>
        public void Remove(LayerItem item)
        {
            this.List.Remove(item);
        }

        /// <summary>
        /// 移除 LayerItemCollection 的特定索引处的项。
        /// </summary>
        /// <param name="index">要移除的项的从零开始的索引。</param>
        public void RemoveAt(int index)
        {
            this.List.RemoveAt(index);
        }

        /// <summary>
        /// 从集合移除所有项。
        /// </summary>
        public void Clear()
        {
            this.List.Clear();
        }

        /// <summary>
        /// 获取 LayerItemCollection 中包含的 LayerItem 对象数。
        /// </summary>
        public int Count
        {
            get
            {
                return this.List.Count;
            }
        }

        /// <summary>
        /// 插入前确保集合是可写的，并记录插入对象的 Value 属性。
        /// </summary>
        /// <param name="index">插入位置的索引。</param>
        /// <param name="value">LayerItem 对象。</param>
        protected override void OnInsert(int index, Object value)
        {
            EnsureWritable();
            LayerItem listItem = value as LayerItem;
            // A match at any position is rejected, so no two items share a Value.
            int foundIndex = this.GetIndexOfValue(listItem.Value);
            if (foundIndex >= 0)
            {
                throw new ArgumentException(SR.GetString("LayerItemCollection_Add_Execption"), "item");
            }
            // The mirror array is updated by position only; items after an insert or removal are
            // not shifted, so it may not match the list.
            EnsureCapacity(index);
            this.m_IndexOfValue[index] = listItem.Value;
        }

        protected override void OnRemove(int index, Object value)
        {
            EnsureWritable();
            this.m_IndexOfValue[index] = -1;
        }

        protected override void OnClear()
        {
            EnsureWritable();
            for (int i = 0; i < this.m_IndexOfValue.Length; i++)
            {
                this.m_IndexOfValue[i] = -1;
            }
        }

        protected override void OnSet(int index, Object oldValue, Object newValue)
        {
            EnsureWritable();
        }

        /// <summary>
        /// 使用value属性查找对应的 LayerItem 对象在 LayerItemCollection 的索引值。
        /// </summary>
        /// <param name="value">LayerItem 的 Value 属性。</param>
        /// <returns>第一个匹配的索引。</returns>
        public int GetIndexOfValue(int value)
        {
            // Linear search over the list itself, not the mirror array; returns the first match or
            // -1.
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Value == value)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 使用value属性查找对应的 LayerItem 对象。
        /// </summary>
        /// <param name="value">value属性值。</param>
        /// <returns>对象的value属性等于value值的LayerItem对象，没有则返回Null。</returns>
        public LayerItem GetItemOfValue(int value)
        {
            int index = this.GetIndexOfValue(value);
            if (index < 0)
            {
                return null;
            }
            return this[index];
        }

        /// <summary>
        /// 设置 LayerItemCollection 为只读。
        /// </summary>
        public void SetToReadOnly()
        {
            // One-way: there is no way to make the collection writable again. Add and Insert still
            // check through OnInsert.
            this.m_ReadOnly = true;
        }

        /// <summary>
        ///将LayerItem对象集合以Value属性为键升序排序。
        /// </summary>
        public void SortByValue()
        {
            SortByValue(false);
        }

        /// <summary>
        /// 将LayerItem对象集合以Caption属性为键升序排序。
        /// </summary>
        public void SortByCaption()
        {
            SortByCaption(false);
        }

        /// <summary>
        /// 将 LayerItem 对象集合以Order属性为键升序排序。
        /// </summary>
        public void SortByOrder()
        {
            SortByOrder(false);
        }

        /// <summary>
        /// 将LayerItem对象集合以Value属性为键排序。
        /// </summary>
        /// <param name="isDescend">是否降序排序。</param>
        public void SortByValue(bool isDescend)
        {
            LayerItemComparer c = new LayerItemComparer(LayerItemCompareModel.Value, isDescend);
            // Sorting goes through InnerList, so the read-only check does not apply and the mirror
            // array is not reordered.
            this.InnerList.Sort(c);
        }

        /// <summary>
        /// 将 LayerItem 对象集合以caption属性为键排序。
        /// </summary>
        /// <param name="isDescend">是否降序排序。</param>
        public void SortByCaption(bool isDescend)
        {
            LayerItemComparer c = new LayerItemComparer(LayerItemCompareModel.Caption, isDescend);
            this.InnerList.Sort(c);
        }

        /// <summary>
        ///将 LayerItem 对象集合以Order属性为键排序。
        /// </summary>
        /// <param name="isDescend">是否降序排序。</param>
        public void SortByOrder(bool isDescend)
        {
            LayerItemComparer c = new LayerItemComparer(LayerItemCompareModel.Order, isDescend);
            this.InnerList.Sort(c);
        }

        /// <summary>
        /// 将LayerItem对象集合按指定的排序类型升序排序。
        /// </summary>
        /// <param name="sortType">排序类型。</param>
        public void Sort(LayerItemCompareModel sortType)
        {
            Sort(sortType, false);
        }

        /// <summary>
        /// 将 LayerItem 对象集合按指定的排序类型排序。
        /// </summary>
        /// <param name="sortType">排序类型。</param>
        /// <param name="isDescend">是否降序排序。</param>
        public void Sort(LayerItemCompareModel sortType, bool isDescend)
        {
            // An unknown sort type leaves the order unchanged.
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
            }
        }

        /// <summary>
        /// 确保索引值和Value属性对应的数组的容量适当。
        /// </summary>
        /// <param name="index">应匹配值的当前数组的容量的索引值。</param>
        private void EnsureCapacity(int index)
        {
            if (this.m_IndexOfValue.Length <= index)
            {
                // Grows to twice the index, e.g. index 10 gives 20 slots, new slots set to -1; an
                // index of 0 never gets here since the array starts at 10.
                int[] destinationArray = new int[index * 2];
                this.m_IndexOfValue.CopyTo(destinationArray, 0);
                for (int i = this.m_IndexOfValue.Length; i < destinationArray.Length; i++)
                {
                    destinationArray[i] = -1;
                }
                this.m_IndexOfValue = destinationArray;
            }
        }

        /// <summary>
        /// 确保 LayerItemCollection 对象是可写的。
        /// </summary>
        private void EnsureWritable()
        {
            if (this.m_ReadOnly)
            {
                throw new InvalidOperationException(SR.GetString("LayerListItemCollection_ReadOnly"));
            }
        }
    }


    /// <summary>
    /// 用于比较两个LayerItem对象的类。
    /// </summary>
    class LayerItemComparer : IComparer
    {
        /// <summary>
        /// 排序模式。
        /// </summary>
        private LayerItemCompareModel m_CompareModel;

        /// <summary>
        /// 基于文化的字符串的比较，返回负数、0、正数。
        /// </summary>
        private CompareInfo m_CompareInfo;
        /// <summary>
        /// 是否降序排序。
        /// </summary>
        private bool m_IsDescend;

        /// <summary>
        /// 构造方法。
        /// </summary>
        /// <param name="compareModel">比较模式。</param>
        public LayerItemComparer(LayerItemCompareModel compareModel)
            : this(compareModel, false)
        {
        }

        /// <summary>
        /// 构造方法。
        /// </summary>
        /// <param name="compareModel">比较模式。</param>
        /// <param name="isDescend">是否降序排序。</param>
        public LayerItemComparer(LayerItemCompareModel compareModel, bool isDescend)
        {
            this.m_CompareModel = compareModel;
            this.m_CompareInfo = CultureInfo.CurrentCulture.CompareInfo;
            this.m_IsDescend = isDescend;
        }

        /// <summary>
        ///  实现IComparer(Of T) 的 current 语言区域比较。
        /// </summary>
        /// <param name="x">要比较的 LayerItem 对象。</param>
        /// <param name="y">要比较的 LayerItem 对象。</param>
        /// <returns>值 条件 小于零x 小于y。零x 等于 y。大于零x 大于y。如果 x或 y的类型不是LayerItem或者x=y，则返回0。</returns>
        public int Compare(Object x, Object y)
        {
            // Non-LayerItem or null arguments compare as equal, so they stay where the sort leaves
            // them.
            LayerItem listItemX = x as LayerItem;
            LayerItem listItemY = y as LayerItem;
            if (listItemX == null || listItemY == null)
            {
                return 0;
            }
            if (listItemX == listItemY)
            {
                return 0;

            }
            int iCompare = 0;
            switch (this.m_CompareModel)
            {
                case LayerItemCompareModel.Value:
                    if (listItemX.Value > listItemY.Value)
                    {
                        iCompare = 1;
                    }
                    else if (listItemX.Value == listItemY.Value)
                    {
                        iCompare = 0;
                    }
                    else
                    {
                        iCompare = -1;
                    }
                    break;
                case LayerItemCompareModel.Caption:
                    // Captions compare with the culture current when the comparer was built, so
                    // the order can differ between cultures.
                    iCompare = this.m_CompareInfo.Compare(listItemX.Caption, listItemY.Caption);
                    break;
                case LayerItemCompareModel.Order:
                    if (listItemX.Order > listItemY.Order)
                    {
                        iCompare = 1;
                    }
                    else if (listItemX.Order == listItemY.Order)
                    {
                        iCompare = 0;
                    }
                    else
                    {
                        iCompare = -1;
                    }
                    break;
            }
            if (this.m_IsDescend)
            {
                // Descending order just negates the ascending result; equal keys stay equal.
                return -iCompare ;
            }
            return iCompare;
        }
    }
}
