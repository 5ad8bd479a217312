/*
 * Wraps a native unique-value grid theme behind the m_pUGTheme pointer and keeps m_itemsList in
 * step with it, one placeholder ThemeGridUniqueItem per native entry at the same index. Add,
 * Insert, Remove, Clear and FromXML change the native entries first and then grow, shrink or
 * rebuild the list to match, while the indexer hands out the cached placeholders. Per-entry unique
 * values, colours and visibility are read and written through native calls by index. The
 * special-value settings go to the bound layer's native handle when m_layer is set, and to local
 * fields otherwise. Most public members throw ObjectDisposedException once the native pointer is
 * null.
 */
namespace SuperMap.Mapping
{
	using System;
	using System.Runtime;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	using System.Collections.Generic;
	using System.Drawing;

	using SuperMap.Data;

    /// <summary>
    /// <para>
    /// 栅格单值专题图类，实现对栅格数据集的单值专题图功能。栅格单值专题图是一种简单的专题图形式，以其类型值为单位对栅格数据集进行
    /// 渲染着色。
    /// </para>
    /// <para>
    /// 在构造栅格单值专题图时，SuperMap.UI.MapControl 将会把当前的栅格图层中数据集的所有类别值以及每一类别对应的颜色作为栅格单值专题图的默认值，每一类别
    /// 对应的颜色将使得该类别值和其父类别值以及同级类别值的反差值最大，且目取值范围为全色域。
    /// </para>
    /// <para>
    /// 用户可以通过 MakeDefault 方法构造栅格单值专题图实例，并通过返回值 ThemeGridUniqueItem 的 Color 属性设置
    /// 当前类别的颜色。
    /// </para>
    /// <para>
    /// 通过调用 Map 类的 CreateTheme() 方法来生成栅格单值专题图实例，生成的专题图实例将作为返回值返回，然后再添加到图层或地图中。
    /// </para>
    /// </summary>
    /// <example>
    /// 创建一个栅格单值专题图，并将此栅格单值专题图添加地图中进行显示。在添加完栅格单值专题图之后刷新地图。
    /// 
    ///	<code>
    ///	try
    ///	{
    ///		DatasetGrid grid=((Layer)mapControl1.Map.Layers[0]).Dataset as DatasetGrid;
    ///		//创建栅格单值专题图
    ///		ThemeGridUnique themeGridUnique = mapControl1.Map.CreateTheme(ThemeType.GridUnique,grid);
    ///		//此处可通过设置 themeGridUnique 的成员属性来实现栅格单值专题图样式的修改
    ///			      
    ///		mapControl1.Map.Themes.Add(themeGridUnique);
    ///	}
    ///	catch(Exception e)
    ///	{
    ///		MessageBox.Show(e.Message);
    ///	}
    ///	</code>
    /// </example>
    public unsafe partial class ThemeGridUnique : Theme
    {

        /// <summary>
        /// Static, so one subscription covers every ThemeGridUnique instance.
        /// </summary>
        internal static event ItemsCountExceedsThresholdEventHandler ItemsCountExceedsThreshold;

        /// <summary>
        /// Local fallbacks for the special-value colour, value and transparency, consulted only
        /// while no layer is bound; the constructor sets them to white, -9999 and false.
        /// </summary>
        private global::System.Drawing.Color m_noValueColor;
        private double m_specialValue;
        private bool m_isSpecialValueTransparent;
        /// <summary>
        /// Managed placeholders parallel to the native entries: position i stands for native index
        /// i, so every change to the native entries has to be matched here. ClearData sets it to
        /// null.
        /// </summary>
        private List<ThemeGridUniqueItem> m_itemsList;

        /// <summary>
        /// Drops the item list before the base class clears its handle; afterwards
        /// IndexOf(ThemeGridUniqueItem) returns -1.
        /// </summary>
        void ClearData()
        {
            if (m_itemsList != null)
            {
                m_itemsList.Clear();
                m_itemsList = null;
            }

            base.ClearHandle();
        }
        /// <summary>
        /// Binary search that inserts value into an ascending list only when it is absent. For [1,
        /// 3, 5] and 4: middle 1 holds 3 &lt; 4, so start becomes 2; middle 2 holds 5 &gt; 4, so
        /// end becomes 1; the loop ends and 4 goes in at index 2, giving [1, 3, 4, 5]. Searching
        /// for 3 returns at once and leaves the list unchanged, and an empty list receives the
        /// value at index 0.
        /// </summary>
        static void BinaryInsertSort(List<double> target, double value)
        {
            int start = 0;
            int end = target.Count - 1;

            while (start <= end)
            {
                int middle = (start + end) / 2;
                double middleValue = target[middle];

                if (middleValue == value)
                {
                    return;
                }

                if (middleValue < value)
                {
                    start = middle + 1;
                }
                else
                {
                    end = middle - 1;
                }
            }

            target.Insert(start, value);
        }

        /// <summary>
        /// Builds one placeholder per native entry; reading Count here throws
        /// ObjectDisposedException when the native pointer is null.
        /// </summary>
        void InitializeItemsList()
        {
            m_itemsList = new List<ThemeGridUniqueItem>();
            for (int i = 0, lenth = this.Count; i < lenth; i++)
            {
                m_itemsList.Add(new ThemeGridUniqueItem(this));
            }
        }

        void SetDefault()
        {
            // Writes the value bqui(0, 0, 0) returns through the same native call the DefaultColor
            // setter uses.
            Module1.brpt((UGC.UGThemeGridUnique*)((this.m_pUGTheme)), Module1.bqui(0, 0, 0));
        }

        internal ThemeGridUnique(UGC.UGThemeGridUnique* pUGThemeGridUnique, [MarshalAs(UnmanagedType.U1)] bool isDisposable)
        {
            // Success flag: if any step before the last throws, such as Count on a null pointer
            // inside InitializeItemsList, the finally block disposes the base before the exception
            // leaves the constructor.
            bool a_2 = false;
            try
            {
                this.m_pUGTheme = (UGC.UGTheme*)pUGThemeGridUnique;
                // Records whether Dispose(true) may release this theme; DisposeCore throws when it
                // is false.
                this.m_isDisposable = isDisposable;
                InitializeItemsList();

                m_noValueColor = global::System.Drawing.Color.FromArgb(255, 255, 255);
                m_specialValue = -9999;
                m_isSpecialValueTransparent = false;
                a_2 = true;
            }
            finally
            {
                if (!a_2)
                {
                    base.Dispose(true);
                }
            }
        }
        internal void SetVisible(int index, [MarshalAs(UnmanagedType.U1)] bool visible)
        {
            // No disposed or range check is made here; the bool crosses to native code as 1 or 0.
            Module1.brpr((UGC.UGThemeGridUnique*)((this.m_pUGTheme)), index, visible ? (byte)1 : (byte)0);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        internal bool GetVisible(int index)
        {
            byte result;
            // Any nonzero native answer counts as visible.
            if ((Module1.brpq((UGC.UGThemeGridUnique*)((this.m_pUGTheme)), index)) == 0)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            byte a_3 = result;
            return a_3 != 0;
        }
        internal void SetColor(int index, global::System.Drawing.Color color)
        {
            // Colours cross the boundary as the native unsigned value that Convertor produces and
            // reads back.
            Module1.brpn((UGC.UGThemeGridUnique*)((this.m_pUGTheme)), index, SuperMap.Data.Convertor.ToUGColor(color));
        }
        internal global::System.Drawing.Color GetColor(int index)
        {
            return (SuperMap.Data.Convertor.ToColor((Module1.brpm((UGC.UGThemeGridUnique*)((this.m_pUGTheme)), index))));
        }
        internal void SetUnique(int index, double unique)
        {
            Module1.brpl((UGC.UGThemeGridUnique*)((this.m_pUGTheme)), index, unique);
        }
        internal double GetUnique(int index)
        {
            return (Module1.brpk((UGC.UGThemeGridUnique*)((this.m_pUGTheme)), index));
        }
        /// <summary>
        ///  判断是否包含某个类别值
        /// </summary>
        /// <param name="unique">类别的值</param>
        /// <returns>返回类别的索引值。-1表示未包含</returns>
        public int IndexOf(double unique)
        {
            UGC.UGTheme* pUGTheme = this.m_pUGTheme;
            if (pUGTheme == null)
            {
                throw new ObjectDisposedException("ThemeGridUnique", RS.GetString(RS.HasDisposed));
            }
            // The lookup is done natively by value; per the documented contract, -1 means the
            // value is not present.
            return Module1.brpv((UGC.UGThemeGridUnique*)((this.m_pUGTheme)), unique);
        }
        internal int IndexOf(ThemeGridUniqueItem item)
        {
            // Searches the managed placeholder list, not the native entries, and returns -1 once
            // ClearData has dropped the list.
            int result = -1;
            if (this.m_itemsList != null)
            {
                result = this.m_itemsList.IndexOf(item);
            }
            return result;
        }
        /// <summary>
        /// <para>
        /// 释放非托管资源。
        /// </para>
        /// </summary>
        /// <returns>
        /// 无。
        /// </returns>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Disposing (disposing true) goes through DisposeCore, which throws when the theme is not
            // disposable; the finalizer path calls DisposeSelf directly and never throws.
            try
            {
                if (disposing)
                {
                    DisposeCore();
                }
                else
                {
                    DisposeSelf();
                }
            }
            finally
            {
                // Placed in finally so the base cleanup still runs when DisposeCore throws for a
                // non-disposable theme.
                base.Dispose(disposing);
            }
        }

        internal override void ClearHandle()
        {
            // Clearing the handle also discards the item list, so the two go together.
            ClearData();
        }
        /// <summary>
        /// <para>
        /// 通过索引指定类别项（ThemeGridUniqueItem），即指定专题图的类别。索引或下标从 0 开始，最
        /// 大值为 Count-1。
        /// </para>
        /// </summary>
        public ThemeGridUniqueItem this[Int32 index]
        {
            get
            {
                if (this.m_pUGTheme == null)
                {
                    throw new ObjectDisposedException("ThemeGridUnique", RS.GetString(RS.HasDisposed));
                }
                // The range comes from the native Count, so this depends on m_itemsList having the
                // same length.
                if (index >= 0 && index < Count)
                {

                    // Returns the same cached instance each time for a given index, not a new
                    // wrapper.
                    return this.m_itemsList[index];
                }
                throw new ArgumentOutOfRangeException("index", RS.GetString(RS.ArgumentOutOfRange));
            }
        }
        /// <summary>
        /// <para>
        /// 返回类别的个数。
        /// </para>
        /// </summary>
        public Int32 Count
        {
            get
            {
                UGC.UGTheme* pUGTheme = this.m_pUGTheme;
                if (pUGTheme == null)
                {
                    throw new ObjectDisposedException("ThemeGridUnique", RS.GetString(RS.HasDisposed));
                }
                // Counts native entries; m_itemsList.Count is not consulted.
                return (Module1.brqc((UGC.UGThemeGridUnique*)((this.m_pUGTheme))));
            }
        }
        /// <summary>
        /// <para>
        /// 获取或设置默认颜色，栅格单值项没有指定的类别值时采用的默认填充颜色。
        /// </para>
        /// </summary>
        public global::System.Drawing.Color DefaultColor
        {
            get
            {
                UGC.UGTheme* pUGTheme = this.m_pUGTheme;
                if (pUGTheme == null)
                {
                    throw new ObjectDisposedException("ThemeGridUnique", RS.GetString(RS.HasDisposed));
                }
                return (SuperMap.Data.Convertor.ToColor((Module1.brps((UGC.UGThemeGridUnique*)((this.m_pUGTheme))))));
            }
            set
            {
                if (this.m_pUGTheme == null)
                {
                    throw new ObjectDisposedException("ThemeGridUnique", RS.GetString(RS.HasDisposed));
                }
                uint ugcColor = SuperMap.Data.Convertor.ToUGColor(value);
                Module1.brpt((UGC.UGThemeGridUnique*)((this.m_pUGTheme)), (uint)ugcColor);
            }
        }
        /// <summary>
        /// <para>
        /// 获取或设置新值区未定义区的显示颜色。
        /// </para>
        /// </summary>
        public global::System.Drawing.Color SpecialValueColor
        {
            get
            {
                if (this.m_pUGTheme == null)
                {
                    throw new ObjectDisposedException("ThemeGridUnique", RS.GetString(RS.HasDisposed));
                }
                Layer layer;
                layer = this.m_layer;
                // A bound layer's native setting wins; the local field is read only while m_layer
                // is null.
                if (layer != null)
                {
                    return Convertor.ToColor(Module1.bqsb(layer.ugcHandle));
                }

                return m_noValueColor;
            }
            set
            {
                if (this.m_pUGTheme == null)
                {
                    throw new ObjectDisposedException("ThemeGridUnique", RS.GetString(RS.HasDisposed));
                }

                Layer layer = this.m_layer;
                if (layer != null)
                {
                    // While bound, the assignment goes to the layer only, and m_noValueColor keeps
                    // its old value.
                    Module1.bqqv(layer.ugcHandle, Convertor.ToUGColor(value));
                }
                else
                {
                    m_noValueColor = value;
                }
            }
        }

        /// <summary>
        /// <para>
        /// 获取或设置新值区未定义区的值。
        /// </para>
        /// </summary>
        public double SpecialValue
        {
            get
            {
                if (this.m_pUGTheme == null)
                {
                    throw new ObjectDisposedException("ThemeGridUnique", RS.GetString(RS.HasDisposed));
                }
                double result = m_specialValue;
                Layer layer;
                layer = this.m_layer;
                // A bound layer answers from native state; the stored field serves unbound themes.
                if (layer != null)
                {
                    return null == layer ? result : (Module1.bqrz(layer.ugcHandle));
                }

                return (result);

            }
            set
            {
                if (this.m_pUGTheme == null)
                {
                    throw new ObjectDisposedException("ThemeGridUnique", RS.GetString(RS.HasDisposed));
                }
                Layer layer;
                layer = this.m_layer;
                if (layer != null)
                {
                    Module1.bqqt(layer.ugcHandle, value);
                }
                else
                {
                    m_specialValue = value;
                }
            }
        }
        /// <summary>
        /// <para>
        /// 获取或设置当前数据集中一个特殊值的透明类型。
        /// </para>
        /// </summary>
        public Boolean IsSpecialValueTransparent
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (this.m_pUGTheme == null)
                {
                    throw new ObjectDisposedException("ThemeGridUnique", RS.GetString(RS.HasDisposed));
                }
                Layer layer;
                bool result;
                result = this.m_isSpecialValueTransparent;
                layer = this.m_layer;
                if (layer != null)
                {
                    // A nonzero native flag means transparent.
                    return (Module1.bqsa(layer.ugcHandle) != 0);
                }
                return (result);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.m_pUGTheme == null)
                {
                    throw new ObjectDisposedException("ThemeGridUnique", RS.GetString(RS.HasDisposed));
                }
                Layer layer;
                layer = this.m_layer;
                if (layer != null)
                {
                    Module1.bqqu(layer.ugcHandle, value ? (byte)1 : (byte)0);
                }
                else
                {
                    m_isSpecialValueTransparent = value;
                }
            }
        }
        /// <summary>
        /// <para>
        /// 按着添加顺序添加进行栅格单值项的添加。
        /// </para>
        ///
        /// <para>
        /// 此方法需在 Insert 和 Add 方法中选择，否则将发生异常。新添加的栅格单值项将位于所有栅格单
        /// 值项的最后。
        /// </para>
        /// </summary>
        /// <param name="item">
        /// 栅格单值专题图项，包含分段值、可视性、颜色的一个类。
        /// </param>
        /// <returns>
        /// 新添加类别在专题图示项中的索引。
        /// </returns>
        public Int32 Add(ThemeGridUniqueItem item)
        {
            UGC.UGTheme* pUGTheme = this.m_pUGTheme;
            if (pUGTheme == null)
            {
                throw new ObjectDisposedException("ThemeGridUnique", RS.GetString(RS.HasDisposed));
            }
            // A nonzero answer means the unique value already exists, so duplicates are rejected
            // before the new value is added natively.
            if ((Module1.brpu((UGC.UGThemeGridUnique*)(pUGTheme), item.Unique)) != 0)
            {
                throw new ArgumentException(RS.GetString(RS.ThemeGridUnique_UniqueValueAlreadyExist), "item");
            }
            // The value is appended natively first, so the index derived next already exists when
            // SetItemAt runs. With 3 entries beforehand, the count becomes 4 and i is 3.
            Module1.brpw((UGC.UGThemeGridUnique*)(pUGTheme), item.Unique);
            int i = (Module1.brqc((UGC.UGThemeGridUnique*)((this.m_pUGTheme)))) - 1;
            SetItemAt(i, item);
            // A fresh placeholder is appended rather than the caller's object, so this[i] later
            // returns a different instance from item.
            m_itemsList.Add(new ThemeGridUniqueItem(this));
            return i;
        }
        /// <summary>
        /// <para>
        /// 向专题图中添加一个栅格单值分段项。
        /// </para>
        ///
        /// <para>
        /// 插入栅格单值分段项之后，之前的分段项其索引保持不变，之后的分段项索引自动往后调。
        /// </para>
        /// </summary>
        /// <param name="index">
        /// 栅格单值分段项的插入位置。
        /// </param>
        /// <param name="item">
        /// 要添加的栅格单值分段项。
        /// </param>
        /// <returns>
        /// 新添加的分段项是否成功。
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean Insert(Int32 index, ThemeGridUniqueItem item)
        {
            if (this.m_pUGTheme == null)
            {
                throw new ObjectDisposedException("ThemeGridUnique", RS.GetString(RS.HasDisposed));
            }
            // The index may equal Count, which appends. Anything outside 0..Count throws instead
            // of returning false, so a completed call always returns true.
            if (index >= 0 && index <= Count)
            {
                UGC.UGThemeGridUnique* pUGTheme = (UGC.UGThemeGridUnique*)this.m_pUGTheme;
                if ((Module1.brpu(pUGTheme, item.Unique)) != 0)
                {
                    throw new ArgumentException(RS.GetString(RS.ThemeGridUnique_UniqueValueAlreadyExist), "item");
                }
                Module1.brpz(pUGTheme, index, item.Unique);
                SetItemAt(index, item);
                // Inserting the placeholder at the same index keeps later list positions aligned
                // with the native entries that shifted up.
                m_itemsList.Insert(index, new ThemeGridUniqueItem(this));

                return true;
            }
            throw new ArgumentOutOfRangeException("index", RS.GetString(RS.ArgumentOutOfRange));
        }
        /// <summary>
        /// <para>
        /// 根据索引移除某个栅格单值项。如index超出范围（0～Count-1），抛出异常。
        /// </para>
        /// </summary>
        /// <param name="index">
        /// 要删除的栅格单值分段项的索引，该索引在 0－Count-1 之间。
        /// </param>
        /// <returns>
        /// 是否成功移除。
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Remove(Int32 index)
        {
            if (this.m_pUGTheme == null)
            {
                throw new ObjectDisposedException("ThemeGridUnique", RS.GetString(RS.HasDisposed));
            }
            // Out-of-range indexes throw; a valid one removes the native entry and then the list
            // entry at the same position.
            if (index >= 0 && index < Count)
            {
                Module1.brqa((UGC.UGThemeGridUnique*)this.m_pUGTheme, index, 1);
                m_itemsList.RemoveAt(index);
                return true;
            }
            throw new ArgumentOutOfRangeException("index", RS.GetString(RS.ArgumentOutOfRange));
        }
        /// <summary>
        /// <para>
        /// 清空专题图中的所有分段项。
        /// </para>
        /// </summary>
        public void Clear()
        {
            UGC.UGTheme* pUGTheme = this.m_pUGTheme;
            if (pUGTheme == null)
            {
                throw new ObjectDisposedException("ThemeGridUnique", RS.GetString(RS.HasDisposed));
            }
            Module1.brqb((UGC.UGThemeGridUnique*)((this.m_pUGTheme)));
            // Empties the list after the native clear, so both end at zero length.
            m_itemsList.Clear();
        }
        /// <summary>
        /// <para>
        /// 以指定数据集为参数创建一个栅格单值专题图。
        /// </para>
        ///
        /// <para>
        /// 当传入的数据集中单个像素的为实型值时，该方法抛出异常；如果传入的数据集的有特殊像素值，那么会把特殊像素值的颜色设置为默认的白色。
        /// 在创建栅格单值专题图时，当传入的参数中单个像素值的类型不同的时候，其类型值个数是不一样的。可以参见 MakeDefault 方法。
        /// </para>
        /// </summary>
        /// <param name="dataset">
        /// 栅格数据集
        /// </param>
        /// <returns>
        /// 栅格单值专题图。当传入的参数为 null ，或者传入的数据集是整型值时，抛出异常。
        /// </returns>
        public static ThemeGridUnique MakeDefault(DatasetGrid dataset)
        {
            // Random colours are the default gradient for this overload.
            return (MakeDefault(dataset, ColorGradientType.RandomColor));
        }
        /// <summary>
        /// <para>
        /// 将栅格单值专题图的分段值对应的颜色反转。
        /// </para>
        ///
        /// <para>
        ///  如果 ThemeGridUnique 的专题值个数为x个，反色后当 i = 0～x-1 时，第 i+1 个专题值对应的颜色即为第 x-i 个专题值原来对应的颜色。
        /// </para>
        /// </summary>
        public void ReverseColor()
        {
            UGC.UGTheme* pUGTheme = this.m_pUGTheme;
            if (pUGTheme == null)
            {
                throw new ObjectDisposedException("ThemeGridUnique", RS.GetString(RS.HasDisposed));
            }
            UGC.UGThemeGridUnique* pTheme = (UGC.UGThemeGridUnique*)pUGTheme;
            // Swaps colours from both ends toward the middle; indexDesc equals j throughout, so
            // entry j swaps with entry count - j - 1. With 5 entries, halfCount is 2: 0 swaps with
            // 4, 1 with 3, and 2 stays. Unique values and visibility do not move, and 0 or 1
            // entries swap nothing.
            int i = Module1.brqc(pTheme);
            int halfCount = i / 2;
            int indexDesc = 0;
            for (int j = 0; j < halfCount; j++, indexDesc++)
            {
                uint savedColor = Module1.brpm(pTheme, j);
                Module1.brpn(pTheme, j, Module1.brpm(pTheme, i - indexDesc - 1));
                Module1.brpn(pTheme, i - indexDesc - 1, savedColor);
            }
        }

        /// <summary>
        /// <para>
        /// 将 XML 中定义的专题图类型参数应用到栅格单值专题图对象中。
        /// </para>
        /// </summary>
        /// <param name="xml">
        /// XML 字符串。
        /// </param>
        /// <returns>
        /// 应用 XML 字符串是否成功。
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool FromXML(String xml)
        {
            if (null == xml)
            {
                // A null string is passed on as empty.
                xml = string.Empty;
            }

            bool result = base.FromXML(xml);
            if (result)
            {
                // The list is rebuilt to the new native count, and ThemeReseted is raised, only
                // after a successful load; a failed load leaves the list as it was.
                m_itemsList.Clear();
                for (int i = 0, lenth = this.Count; i < lenth; i++)
                {
                    m_itemsList.Add(new ThemeGridUniqueItem(this));
                }
                raise_ThemeReseted(this, new EventArgs());
            }
            return result;
        }
        /// <summary>
        /// <para>
        /// 返回描述类别个数和默认颜色的字符串。
        /// </para>
        /// </summary>
        /// <returns>
        /// 描述字符串。
        /// </returns>
        public override String ToString()
        {
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            strBuilder.Append("{Count=");
            // Count and DefaultColor both throw ObjectDisposedException on a released theme, so
            // this does too; the count is formatted with the current culture.
            strBuilder.Append(this.Count.ToString(System.Globalization.CultureInfo.CurrentCulture));
            strBuilder.Append(",DefaultColor=");
            strBuilder.Append(this.DefaultColor.ToString());
            strBuilder.Append("}");
            return strBuilder.ToString();
        }

        /// <summary>
        ///  raise event ItemsCountExceedsThreshold
        /// </summary>
        protected static void raise_ItemsCountExceedsThreshold(object value0, ItemsCountExceedsThresholdEventArgs value1)
        {
            // The handler is copied to a local before the null check, so an unsubscribe between
            // the check and the call cannot produce a null invocation.
            ItemsCountExceedsThresholdEventHandler threshold = ThemeGridUnique.ItemsCountExceedsThreshold;
            if (threshold != null)
            {
                threshold(value0, value1);
            }
        }

        void DisposeCore()
        {
            // Explicit disposal of a theme created as non-disposable fails with
            // InvalidOperationException.
            if (!this.m_isDisposable)
            {
                throw new InvalidOperationException(RS.GetString(RS.CannotDispose));
            }
            DisposeSelf();
        }
    }
}
