/*
 * Keeps an ordered list of ColorValue entries, each a color paired with a double value, in an
 * ArrayList that the overridden List property hands to the WinForms BaseCollection base, so the
 * inherited Count and enumeration run over it. Each mutating method changes that list and then
 * raises one of five events: Added, Removed, Sorted, Cleared, or ItemChanged, which carries the
 * index and the old and new entries. Entries can be loaded from a SuperMap ColorDictionary and
 * written back to one. While a dictionary is loaded, the batch flag holds back per-item Added
 * events so listeners get a single notice. Value lookups use a double.Epsilon comparison, which in
 * effect demands exact equality.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 表示颜色值（ColorValue）的集合。
    /// </summary>
    internal class ColorValueCollection : System.Windows.Forms.BaseCollection
    {
        /// <summary>
        /// 添加颜色值（ColorValue）时触发的事件。
        /// </summary>
        public event EventHandler Added;

        /// <summary>
        /// 移除颜色值（ColorValue）时触发的事件。
        /// </summary>
        public event EventHandler Removed;

        /// <summary>
        /// 对颜色值（ColorValue）进行排序时触发的事件。
        /// </summary>
        public event EventHandler Sorted;

        /// <summary>
        /// 清空所有颜色值（ColorValue）时触发的事件
        /// </summary>
        public event EventHandler Cleared;

        /// <summary>
        /// 集合中颜色值（ColorValue）发生变化时触发的事件。
        /// </summary>
        public event ColorValueEventHandler ItemChanged;

        #region 成员变量

        /// <summary>
        /// Backing store for every entry; it holds plain objects, and the indexer casts with as, so
        /// an entry that is not a ColorValue reads back as null.
        /// </summary>
        ArrayList m_colorValues;
        /// <summary>
        /// 是否为批量添加
        /// </summary>
        bool m_batchAdding;
        #endregion

        #region 构造函数
        /// <summary>
        /// 初始化 ColorValueCollection 类的新实例。
        /// </summary>
        /// <param name="capacity">集合最初可包含的颜色值的数目。</param>
        public ColorValueCollection(int capacity)
        {
            // Preallocates room for capacity entries without adding any; ArrayList rejects a
            // negative capacity with an exception.
            m_colorValues = new ArrayList(capacity);
            m_batchAdding = false;
        }

        /// <summary>
        /// 初始化 ColorValueCollection 类的新实例。
        /// </summary>
        public ColorValueCollection()
        {
            m_colorValues = new ArrayList();
            m_batchAdding = false;
        }

        /// <summary>
        /// 初始化 ColorValueCollection 类的新实例。
        /// </summary>
        /// <param name="colors">要从中复制的集合对象。</param>
        public ColorValueCollection(ColorValueCollection colors)
        {
            m_colorValues = new ArrayList();
            m_batchAdding = false;
            // Copies the source's entries into a fresh list, so later adds or removes on either
            // collection do not affect the other, though both lists point at the same ColorValue
            // objects; Added fires here before anyone can have subscribed.
            this.AddRange(colors.ToArray());
        }

        /// <summary>
        /// 初始化 ColorValueCollection 类的新实例。
        /// </summary>
        /// <param name="colorDic">要从中复制的ColorDictionary 。</param>
        public ColorValueCollection(SuperMap.Data.ColorDictionary colorDic)
        {
            m_colorValues = new ArrayList();
            m_batchAdding = false;
            // Loads every key/color pair of the dictionary through the batch path; the single
            // Added event raised there has no subscribers yet.
            this.Add(colorDic);
        }
        #endregion

        /// <summary>
        /// 获取集合最初可包含的颜色值（ColorValue）的容量。
        /// </summary>
        public int Capacity
        {
            get
            {
                // Reads and writes the backing ArrayList's capacity directly; setting it below the
                // current Count throws ArgumentOutOfRangeException.
                return this.List.Capacity;
            }
            set
            {
                this.List.Capacity = value;
            }
        }

        /// <summary>
        /// 获取一个包含集合的列表（Object 类型）。
        /// </summary>
        protected override System.Collections.ArrayList List
        {
            get
            {
                // Returning the field here is what lets BaseCollection's Count and GetEnumerator,
                // and every foreach over this, see the same entries.
                return m_colorValues;
            }
        }

        /// <summary>
        /// 获取或设置指定索引处的颜色值（ColorValue）。
        /// </summary>
        /// <param name="index">要获取或设置的字段从零开始的索引。</param>
        public ColorValue this[int index]
        {
            get
            {
                // An out-of-range index throws ArgumentOutOfRangeException.
                return this.List[index] as ColorValue;
            }
            set
            {
                // The old entry is read before it is overwritten so ItemChanged can report both
                // sides; the event fires even when the new entry is the same as the old one.
                ColorValue pre = this[index];
                this.List[index] = value;
                this.RaiseItemChangedEvent(index, pre, value);
            }
        }

        public Color GetColor(int index)
        {
            return this[index].Color;
        }

        public void SetColor(int index, Color color)
        {
            // Replaces the entry with a new ColorValue that keeps the old Value instead of
            // changing the stored object, so the call goes through the indexer, ItemChanged fires,
            // and the handler's PreColorValue still shows the old color.
            this[index] = new ColorValue(color, this[index].Value);
        }

        public void SetValue(int index, double value)
        {
            // Same pattern as SetColor: a new entry keeps the old Color and takes the new value,
            // and ItemChanged reports the swap.
            this[index] = new ColorValue(this[index].Color, value);
        }

        /// <summary>
        /// 从集合中移除所有颜色值（ColorValue）。
        /// </summary>
        public void Clear()
        {
            // Raises Cleared only, not Removed, so listeners that track removals must also handle
            // Cleared.
            this.List.Clear();
            this.RaiseClearedEvent();
        }

        /// <summary>
        /// 获取最小值。
        /// </summary>
        public double GetMinValue()
        {
            // Starts at double.MaxValue so any entry is lower; an empty collection returns
            // double.MaxValue itself, and values 3, -1 and 7 give -1.
            double minValue = double.MaxValue;
            foreach (ColorValue colorValue in this)
            {
                if (colorValue.Value < minValue)
                {
                    minValue = colorValue.Value;
                }
            }
            return minValue;
        }

        /// <summary>
        /// 获取最大值。
        /// </summary>
        public double GetMaxValue()
        {
            // double.MinValue is the most negative finite double, so any entry replaces it; an
            // empty collection returns double.MinValue.
            double maxValue = double.MinValue;
            foreach (ColorValue colorValue in this)
            {
                if (colorValue.Value > maxValue)
                {
                    maxValue = colorValue.Value;
                }
            }
            return maxValue;
        }

        /// <summary>
        /// 将一个颜色类对象添加到集合中，返回该对象在集合中的索引。
        /// </summary>
        public int Add(ColorValue colorValue)
        {
            int index = -1;
            // ArrayList.Add returns the old Count as the new position, so with 4 entries the
            // result is 4, and it is never negative.
            index = this.List.Add(colorValue);

            // While a dictionary is being loaded, m_batchAdding is true, so the per-entry event is
            // held back and the dictionary Add raises one Added at the end.
            if (!m_batchAdding && index >= 0)
            {
                this.RaiseItemAddedEvent();
            }
            return index;
        }
        public void Add(SuperMap.Data.ColorDictionary colorDic)
        {
            // Grows capacity by the dictionary size up front so the loop does not reallocate
            // repeatedly; with capacity 5 and 10 dictionary keys, capacity becomes 15.
            this.List.Capacity += colorDic.Count;
            double[] values = colorDic.Keys();
            // Set before the loop and cleared after it, so only the Add calls inside the loop are
            // silent.
            m_batchAdding = true;
            foreach (double val in values)
            {
                double value = (double)val;
                // Entries are appended in the order Keys() returns them, and values already in the
                // collection are not checked for duplicates.
                ColorValue cv = new ColorValue(colorDic[value], value);
                this.Add(cv);
            }
            m_batchAdding = false;
            // Raised once after the whole dictionary is added, even if the dictionary was empty.
            this.RaiseItemAddedEvent();
        }

        /// <summary>
        /// 判断指定的颜色是否属于集合
        /// </summary>
        /// <param name="value">颜色值心的值</param>
        public bool ContainsValue(double value)
        {
            int index = -1;
            // The position is thrown away; callers that need it use the overload with the out
            // parameter.
            return ContainsValue(value, out index);
        }

        /// <summary>
        /// 判断指定的颜色是否属于集合
        /// </summary>
        /// <param name="value">颜色值心的值</param>
        /// <param name="index">指定的颜色属于集合时，同时返回指定颜色在集合中的索引</param>
        public bool ContainsValue(double value, out int index)
        {
            // index starts at -1 and is raised before each comparison, so on a match it is that
            // entry's position; with no match it ends at Count - 1, or -1 when empty, so it means
            // something only when the method returns true.
            index = -1;
            bool contains = false;
            foreach (ColorValue colorValue in this)
            {
                index++;
                // double.Epsilon is the smallest positive double, so only an exact difference of
                // zero passes; 0.1 and 0.1000000001 do not match, and NaN never matches.
                if (Math.Abs(value - colorValue.Value) < double.Epsilon)
                {
                    contains = true;
                    break;
                }
            }

            return contains;
        }

        private ColorValue[] RemoveExistingItems(ColorValue[] colorValues)
        {
            List<ColorValue> colors = new List<ColorValue>(colorValues);
            int count = colors.Count;
            for (int i = count - 1; i >= 0; i--)
            {
                // 去除集合中已存在的颜色值
                if (this.ContainsValue(colors[i].Value))
                {
                    colors.RemoveAt(i);
                }
            }
            return colors.ToArray();
        }

        /// <summary>
        /// 将指定的 颜色 数组的元素复制到颜色值（ColorValue）集合的末尾。
        /// </summary>
        /// <param name="colorValues">要复制到颜色值（ColorValue）类型集合末尾的颜色数组。</param>
        public void AddRange(Color[] colorValues)
        {
            List<ColorValue> colors = new List<ColorValue>(colorValues.Length);
            for (int i = 0; i < colorValues.Length; i++)
            {
                // Every color gets value 0, so a batch of colors all share the same value and
                // ContainsValue(0) finds only the first of them.
                colors.Add(new ColorValue(colorValues[i], 0));
            }
            // Appends in one step without duplicate checks, then raises a single Added even for an
            // empty array.
            this.List.AddRange(colors.ToArray());

            this.RaiseItemAddedEvent();
        }

        /// <summary>
        /// 将指定的  颜色值（ColorValue）数组的元素复制到颜色值（ColorValue）集合的末尾。
        /// </summary>
        /// <param name="colorValues">要复制到颜色值（ColorValue）类型集合末尾的颜色值（ColorValue）数组。</param>
        public void AddRange(ColorValue[] colorValues)
        {
            // A null array throws ArgumentNullException from ArrayList; entries are appended
            // unchecked, and one Added follows.
            this.List.AddRange(colorValues);

            this.RaiseItemAddedEvent();
        }

        /// <summary>
        /// 判断指定的颜色值（ColorValue）是否属于集合
        /// </summary>
        public bool Contains(ColorValue item)
        {
            // True either when the same entry (by Equals) is present or when any entry has the
            // same value, even one with a different color.
            return List.Contains(item) || ContainsValue(item.Value);
        }

        /// <summary>
        /// 在集合的指定索引处插入颜色值（ColorValue）。
        /// </summary>
        /// <param name="index">应插入颜色值（ColorValue）的从零开始的索引。</param>
        /// <param name="colorValue">要插入的颜色值（ColorValue）。</param>
        public void Insert(int index, ColorValue colorValue)
        {
            // index may range from 0 to Count, where Count appends; an insert raises Added, not
            // ItemChanged, though later entries shift position.
            this.List.Insert(index, colorValue);

            this.RaiseItemAddedEvent();
        }

        /// <summary>
        /// 将颜色值（ColorValue）集合的元素插入到颜色值（ColorValue）集合的指定索引处。
        /// </summary>
        /// <param name="index">索引值（从零开始）。新元素将插入到该位置。</param>
        /// <param name="colorValues">要插入颜色的值集合（ColorValue）。</param>
        public void InsertRange(int index, ColorValue[] colorValues)
        {
            this.List.InsertRange(index, colorValues);

            this.RaiseItemAddedEvent();
        }

        /// <summary>
        /// 从集合中移除颜色（ColorValue）。
        /// </summary>
        /// <param name="colorValue">要从集合中移除的颜色的值（ColorValue）。</param>
        public void Remove(ColorValue colorValue)
        {
            // ArrayList.Remove drops only the first entry equal to colorValue; Removed is raised
            // whether or not one was found.
            this.List.Remove(colorValue);

            this.RaiseRemovedEvent();
        }

        /// <summary>
        /// 移除集合中指定索引处的颜色值（ColorValue）。
        /// </summary>
        /// <param name="index">要移除的颜色值（ColorValue）的从零开始的索引。</param>
        public void RemoveAt(int index)
        {
            this.List.RemoveAt(index);

            this.RaiseRemovedEvent();
        }

        /// <summary>
        /// 移除集合中指定范围内的颜色值（ColorValue）。
        /// </summary>
        /// <param name="index">要移除的颜色（ColorValue）子范围的从零开始的起始索引。</param>
        /// <param name="count">要移除的颜色（ColorValue）元素个数。</param>
        public void RemoveRange(int index, int count)
        {
            // Throws if index or count is negative or if index + count exceeds Count.
            this.List.RemoveRange(index, count);

            this.RaiseRemovedEvent();
        }

        /// <summary>
        /// 对集合中的颜色值（ColorValue）进行排序。
        /// </summary>
        public void Sort()
        {
            // ArrayList.Sort relies on each entry's IComparable implementation, so the order is
            // whatever ColorValue's comparison defines; a non-comparable entry makes it throw
            // InvalidOperationException.
            this.List.Sort();

            this.RaiseSortedEvent();
        }

        /// <summary>
        /// 将集合中的颜色值（ColorValue）复制到一个新的颜色值（ColorValue）类型数组中。
        /// </summary>
        /// <returns>新的颜色（ColorValue）类型数组。</returns>
        public ColorValue[] ToArray()
        {
            // The typed copy throws InvalidCastException if any stored entry is not a ColorValue;
            // the array is new, but its elements are the stored objects.
            return (ColorValue[])this.List.ToArray(typeof(ColorValue));
        }

        /// <summary>
        /// 转换为ColorDictionary
        /// </summary>
        public SuperMap.Data.ColorDictionary ToColorDictionary()
        {
            // Builds a new dictionary keyed by each entry's value in list order.
            SuperMap.Data.ColorDictionary colorDic = new SuperMap.Data.ColorDictionary();
            foreach (ColorValue colorValue in this)
            {
                colorDic[colorValue.Value] = colorValue.Color;
            }
            return colorDic;
        }

        /// <summary>
        /// 转换为指定的ColorDictionary
        /// </summary>
        public void ToColorDictionary(SuperMap.Data.ColorDictionary colorDictionary)
        {
            if (colorDictionary == null)
            {
                // A null target is ignored without error.
                return;
            }
            // Cleared first so that, after the loop, the target holds only this collection's
            // entries.
            colorDictionary.Clear();
            foreach (ColorValue colorValue in this)
            {
                colorDictionary[colorValue.Value] = colorValue.Color;
            }
        }

        /// <summary>
        /// 转换为值的数组
        /// </summary>
        public double[] ToValuess()
        {
            // Sized to Count; values come out in list order, so element i matches element i of
            // ToColors.
            List<double> values = new List<double>(this.List.Count);
            foreach (ColorValue colorValue in this)
            {
                values.Add(colorValue.Value);
            }
            return values.ToArray();
        }

        /// <summary>
        /// 转换为颜色数组
        /// </summary>
        public Color[] ToColors()
        {
            // Colors in list order, parallel to ToValuess.
            List<Color> values = new List<Color>(this.List.Count);
            foreach (ColorValue colorValue in this)
            {
                values.Add(colorValue.Color);
            }
            return values.ToArray();
        }

        // 触发 Added 事件的方法。
        private void RaiseItemAddedEvent()
        {
            // Each raise method checks for subscribers before invoking; Added, Removed, Sorted and
            // Cleared carry empty EventArgs, so listeners must re-read the collection to learn
            // what changed.
            if (this.Added != null)
            {
                this.Added(this, new System.EventArgs());
            }
        }

        // 触发 Removed 事件的方法。
        private void RaiseRemovedEvent()
        {
            if (this.Removed != null)
            {
                this.Removed(this, new System.EventArgs());
            }
        }

        // 触发 Sorted 事件的方法。
        private void RaiseSortedEvent()
        {
            if (this.Sorted != null)
            {
                this.Sorted(this, new System.EventArgs());
            }
        }

        // 触发 Cleared 事件的方法。
        private void RaiseClearedEvent()
        {
            if (this.Cleared != null)
            {
                this.Cleared(this, new System.EventArgs());
            }
        }

        // 触发 ItemChanged 事件的方法。
        private void RaiseItemChangedEvent(int index, ColorValue preColorValue, ColorValue currentColorValue)
        {
            if (this.ItemChanged != null)
            {
                // Only the indexer setter, and so SetColor and SetValue, reaches this path.
                this.ItemChanged(this, new ColorValueEventArgs(index, preColorValue, currentColorValue));
            }
        }
    }

    /// <summary>
    /// Event data for ItemChanged: the position and the entries before and after the change, fixed
    /// at construction and exposed read-only.
    /// </summary>
    internal class ColorValueEventArgs : EventArgs
    {
        private int m_index;
        private ColorValue m_preColorValue;
        private ColorValue m_currentColorValue;
        public ColorValueEventArgs(int index, ColorValue preColorValue, ColorValue currentColorValue)
        {
            m_index = index;
            m_preColorValue = preColorValue;
            m_currentColorValue = currentColorValue;
        }

        /// <summary>
        /// 当前颜值索引。
        /// </summary>
        public int Index
        {
            get
            {
                return m_index;
            }
        }

        /// <summary>
        /// 发生改变前的颜色。
        /// </summary>
        public ColorValue PreColorValue
        {
            get
            {
                return m_preColorValue;
            }
        }

        /// <summary>
        /// 发生改变后的颜色。
        /// </summary>
        public ColorValue CurrentColorValue
        {
            get
            {
                return m_currentColorValue;
            }
        }
    }
}
