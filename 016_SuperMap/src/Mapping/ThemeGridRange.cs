/*
 * Wraps a native grid range theme: boundary values split grid values into consecutive ranges, each
 * with a color, caption and visibility. The per-item accessors turn a managed item index into
 * native positions: starts are read at the index and ends at index+1, while colors and visibility
 * are addressed at index+1. A list of ThemeGridRangeItem wrappers is kept one-for-one with the
 * native item count, and Split, Merge, Clear and FromXML edit or rebuild it. Special-value
 * settings go to the attached layer's native handle when m_layer is set, and otherwise sit in
 * cached fields.
 */
namespace SuperMap.Mapping
{
    using SuperMap.Data;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Text;

    public partial class ThemeGridRange : Theme
    {
        /// <summary>
        /// Used as the special-value color only while no layer is attached. Color.FromArgb(int)
        /// reads 0xffffff with an alpha byte of zero, so the default is white with zero alpha.
        /// </summary>
        private Color m_noValueColor;
        /// <summary>
        /// Cached special value. The getter uses it only while m_layer is null; the setter writes
        /// it only then.
        /// </summary>
        private double m_specialValue;
        /// <summary>
        /// Cached transparency flag, read and written only while m_layer is null.
        /// </summary>
        private bool m_isSpecialValueTransparent;
        /// <summary>
        /// The wrappers are built with no index. The internal IndexOf(item) reports a wrapper's
        /// position in this list, so the list order must follow the native item order.
        /// </summary>
        private List<ThemeGridRangeItem> m_itemsList;

        /// <summary>
        /// If any step throws, success stays false and the finally block calls base.Dispose(true)
        /// before the exception leaves the constructor.
        /// </summary>
        internal unsafe ThemeGridRange(UGC.UGThemeGridRange* pUGThemeGridRange, [MarshalAs(UnmanagedType.U1)] bool isDisposable)
        {
            bool success = false;
            try
            {
                this.m_pUGTheme = (UGC.UGTheme*) pUGThemeGridRange;
                this.m_isDisposable = isDisposable;
                this.InitializeItemsList();
                this.m_noValueColor = Color.FromArgb(0xffffff);
                this.m_specialValue = -9999.0;
                this.m_isSpecialValueTransparent = false;
                success = true;
            }
            finally
            {
                if (!success)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Unlike the internal constructor, this one assigns neither m_isDisposable nor the three
        /// special-value fields. Those fields therefore keep their type defaults: default Color,
        /// 0.0 and false.
        /// </summary>
        private unsafe ThemeGridRange(UGC.UGThemeGridRange* pUGThemeGridRange)
        {
            bool success = false;
            try
            {
                this.m_pUGTheme = (UGC.UGTheme*) pUGThemeGridRange;
                this.InitializeItemsList();
                success = true;
            }
            finally
            {
                if (!success)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Adds one wrapper per native item and re-reads Count on every pass. When Count is 0, the
        /// list stays empty.
        /// </summary>
        private void InitializeItemsList()
        {
            this.m_itemsList = new List<ThemeGridRangeItem>();
            if (0 < this.Count)
            {
                int index = 0;
                do
                {
                    this.m_itemsList.Add(new ThemeGridRangeItem(this));
                    index++;
                }
                while (index < this.Count);
            }
        }

        /// <summary>
        /// Example: an item from 0 to 10 gets the caption "0", then
        /// Theme.String_ForThemeRangeMiddleItem, then "10". Both numbers use the current culture,
        /// so decimal separators follow the user's locale.
        /// </summary>
        private void MadeDefaultCaptions()
        {
            int i = this.Count;
            int index = 0;
            if (0 < i)
            {
                do
                {
                    ThemeGridRangeItem item = this[index];
                    item.Caption = item.Start.ToString(CultureInfo.CurrentCulture) + Theme.String_ForThemeRangeMiddleItem + item.End.ToString(CultureInfo.CurrentCulture);
                    index++;
                }
                while (index < i);
            }
        }

        /// <summary>
        /// Converts the managed gradient type and passes it to native code along with the theme
        /// pointer.
        /// </summary>
        private unsafe void MakeDefaultColors(ColorGradientType colorGradientType)
        {
            Module1.broz((UGC.UGThemeGridRange*) this.m_pUGTheme, Convertor.ToUGColorGradiemtType(colorGradientType));
        }

        /// <summary>
        /// Visibility is addressed at index+1, so managed item 0 maps to native position 1.
        /// </summary>
        internal unsafe void SetVisible(int index, [MarshalAs(UnmanagedType.U1)] bool visible)
        {
            Module1.brox((UGC.UGThemeGridRange*) this.m_pUGTheme, index + 1, (byte) (visible ? 1 : 0));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe bool GetVisible(int index)
        {
            byte visible;
            // Any non-zero native result counts as visible.
            if (Module1.brow((UGC.UGThemeGridRange*) this.m_pUGTheme, index + 1) == 0)
            {
                visible = 0;
            }
            else
            {
                visible = 1;
            }
            return (visible != 0);
        }

        /// <summary>
        /// Uses the same +1 offset as visibility.
        /// </summary>
        internal unsafe void SetColor(int index, Color color)
        {
            Module1.brot((UGC.UGThemeGridRange*) this.m_pUGTheme, index + 1, Convertor.ToUGColor(color));
        }

        internal unsafe Color GetColor(int index)
        {
            return Convertor.ToColor(Module1.bros((UGC.UGThemeGridRange*) this.m_pUGTheme, index + 1));
        }

        /// <summary>
        /// SetEnd(i) and SetStart(i+1) pass the same position to brov, and GetEnd(i) and
        /// GetStart(i+1) pass the same position to brou. Adjacent items therefore share one
        /// boundary.
        /// </summary>
        internal unsafe void SetStart(int index, double value)
        {
            Module1.brov((UGC.UGThemeGridRange*) this.m_pUGTheme, index, value);
        }

        internal unsafe double GetStart(int index)
        {
            return Module1.brou((UGC.UGThemeGridRange*) this.m_pUGTheme, index);
        }

        internal unsafe void SetEnd(int index, double value)
        {
            Module1.brov((UGC.UGThemeGridRange*) this.m_pUGTheme, index + 1, value);
        }

        internal unsafe double GetEnd(int index)
        {
            return Module1.brou((UGC.UGThemeGridRange*) this.m_pUGTheme, index + 1);
        }

        /// <summary>
        /// Ranges are half-open. With boundaries 0, 10 and 20: value 5 gives 0, value 10 gives 1,
        /// and value 20 or any value below 0 matches nothing and returns -1.
        /// </summary>
        public unsafe int IndexOf(double value)
        {
            UGC.UGTheme* pUGTheme = this.m_pUGTheme;
            if (pUGTheme == null)
            {
                throw new ObjectDisposedException("ThemeGridRange", RS.GetString(RS.HasDisposed));
            }
            UGC.UGThemeGridRange* themeGridRangePtr = (UGC.UGThemeGridRange*) pUGTheme;
            int foundIndex = -1;
            int count = this.Count;
            int index = 0;
            if (0 < count)
            {
                do
                {
                    // The lower bound is inclusive and the upper bound exclusive, so a value on a
                    // shared boundary belongs to the higher item.
                    if ((Module1.brou(themeGridRangePtr, index) <= value) && (value < Module1.brou(themeGridRangePtr, index + 1)))
                    {
                        foundIndex = index;
                        break;
                    }
                    index++;
                }
                while (index < count);
            }
            return foundIndex;
        }

        /// <summary>
        /// Returns -1 for a wrapper not in the list, and after ClearHandle has set the list to
        /// null.
        /// </summary>
        internal int IndexOf(ThemeGridRangeItem item)
        {
            int index = -1;
            List<ThemeGridRangeItem> itemsList = this.m_itemsList;
            if (itemsList != null)
            {
                index = itemsList.IndexOf(item);
            }
            return index;
        }

        /// <summary>
        /// The wrapper list is emptied and set to null before the base clears the handle. After
        /// this, IndexOf(item) returns -1.
        /// </summary>
        internal override void ClearHandle()
        {
            List<ThemeGridRangeItem> itemsList = this.m_itemsList;
            if (itemsList != null)
            {
                itemsList.Clear();
                this.m_itemsList = null;
            }
            base.ClearHandle();
        }

        private void DisposeCore()
        {
            if (!this.m_isDisposable)
            {
                throw new InvalidOperationException(RS.GetString(RS.CannotDispose));
            }
            this.DisposeSelf();
        }

        /// <summary>
        /// The indexer does no bounds check of its own. A bad index throws
        /// ArgumentOutOfRangeException from List&lt;T&gt;.
        /// </summary>
        public unsafe ThemeGridRangeItem this[int index]
        {
            get
            {
                if (this.m_pUGTheme == null)
                {
                    throw new ObjectDisposedException("ThemeGridRange", RS.GetString(RS.HasDisposed));
                }
                return this.m_itemsList[index];
            }
        }

        /// <summary>
        /// Read-only. The native mode value is converted to the managed enum on every read.
        /// </summary>
        public unsafe RangeMode RangeMode
        {
            get
            {
                UGC.UGTheme* pUGTheme = this.m_pUGTheme;
                if (pUGTheme == null)
                {
                    throw new ObjectDisposedException("ThemeGridRange", RS.GetString(RS.HasDisposed));
                }
                return MappingConvertor.ToRangeMode(Module1.brpa((UGC.UGThemeGridRange*) pUGTheme));
            }
        }

        /// <summary>
        /// While a layer is attached, both the getter and the setter use the layer's native handle,
        /// and m_noValueColor is neither read nor updated.
        /// </summary>
        public unsafe Color SpecialValueColor
        {
            get
            {
                if (this.m_pUGTheme == null)
                {
                    throw new ObjectDisposedException("ThemeGridRange", RS.GetString(RS.HasDisposed));
                }
                Layer layer = this.m_layer;
                if (layer != null)
                {
                    return Convertor.ToColor(Module1.bqsb(layer.ugcHandle));
                }
                return this.m_noValueColor;
            }
            set
            {
                if (this.m_pUGTheme == null)
                {
                    throw new ObjectDisposedException("ThemeGridRange", RS.GetString(RS.HasDisposed));
                }
                if (this.m_layer != null)
                {
                    Module1.bqqv(this.m_layer.ugcHandle, Convertor.ToUGColor(value));
                }
                else
                {
                    this.m_noValueColor = value;
                }
            }
        }

        public unsafe double SpecialValue
        {
            get
            {
                if (this.m_pUGTheme == null)
                {
                    throw new ObjectDisposedException("ThemeGridRange", RS.GetString(RS.HasDisposed));
                }
                double specialValue = this.m_specialValue;
                Layer layer = this.m_layer;
                // A value read from the attached layer takes priority over the cached field.
                if (layer != null)
                {
                    specialValue = Module1.bqrz(layer.ugcHandle);
                }
                return specialValue;
            }
            // The value is always written into the native theme first. It then goes to the layer
            // if one is attached, or to the cached field if not.
            set
            {
                UGC.UGTheme* pUGTheme = this.m_pUGTheme;
                if (pUGTheme == null)
                {
                    throw new ObjectDisposedException("ThemeGridRange", RS.GetString(RS.HasDisposed));
                }
                Module1.brpb((UGC.UGThemeGridRange*) pUGTheme, value);
                Layer layer = this.m_layer;
                if (layer != null)
                {
                    Module1.bqqt(layer.ugcHandle, value);
                }
                else
                {
                    this.m_specialValue = value;
                }
            }
        }

        public unsafe bool IsSpecialValueTransparent
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (this.m_pUGTheme == null)
                {
                    throw new ObjectDisposedException("ThemeGridRange", RS.GetString(RS.HasDisposed));
                }
                bool isTransparent = this.m_isSpecialValueTransparent;
                Layer layer = this.m_layer;
                if (layer != null)
                {
                    int nativeValue;
                    // A non-zero native result from the layer means transparent.
                    if (Module1.bqsa(layer.ugcHandle) == 0)
                    {
                        nativeValue = 0;
                    }
                    else
                    {
                        nativeValue = 1;
                    }
                    isTransparent = nativeValue != 0;
                }
                return isTransparent;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.m_pUGTheme == null)
                {
                    throw new ObjectDisposedException("ThemeGridRange", RS.GetString(RS.HasDisposed));
                }
                Layer layer = this.m_layer;
                // With a layer attached, the cached flag is left as it was.
                if (layer != null)
                {
                    Module1.bqqu(layer.ugcHandle, (byte) (value ? 1 : 0));
                }
                else
                {
                    this.m_isSpecialValueTransparent = value;
                }
            }
        }

        /// <summary>
        /// Both single-argument add methods pass false as the second argument to the two-argument
        /// overloads.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool AddToHead(ThemeGridRangeItem item)
        {
            return this.AddToHead(item, false);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool AddToTail(ThemeGridRangeItem item)
        {
            return this.AddToTail(item, false);
        }

        /// <summary>
        /// Checks run in this order: disposal, then index range, then both captions (null or
        /// whitespace-only throws), then splitValue. An index outside 0 to Count-1 reaches the
        /// final ArgumentOutOfRangeException.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Split(int index, double splitValue, Color color1, string caption1, Color color2, string caption2)
        {
            if (this.m_pUGTheme == null)
            {
                throw new ObjectDisposedException("ThemeGridRange", RS.GetString(RS.HasDisposed));
            }
            if ((index >= 0) && (index < this.Count))
            {
                if (null == caption1)
                {
                    throw new ArgumentNullException("caption1", RS.GetString(RS.ArgumentIsNull));
                }
                if (0 == caption1.Trim().Length)
                {
                    throw new ArgumentException(RS.GetString(RS.StringIsEmpty), "caption1");
                }
                if (null == caption2)
                {
                    throw new ArgumentNullException("caption2", RS.GetString(RS.ArgumentIsNull));
                }
                if (0 == caption2.Trim().Length)
                {
                    throw new ArgumentException(RS.GetString(RS.StringIsEmpty), "caption2");
                }
                UGC.UGThemeGridRange* themeHandle = (UGC.UGThemeGridRange*) this.m_pUGTheme;
                // splitValue must lie strictly between the item's start and end. With bounds 0 and
                // 20, a value of 5 passes, while 0 or 20 throws.
                if ((splitValue <= Module1.brou(themeHandle, index)) || (splitValue >= Module1.brou(themeHandle, index + 1)))
                {
                    throw new ArgumentException(RS.GetString(RS.InvalidValue), "splitValue");
                }
                // Native position index+1 receives splitValue. The two halves are then set at
                // positions index+1 and index+2, which is the +1 offset that color and visibility
                // use for items index and index+1.
                Module1.broo(themeHandle, index + 1, splitValue);
                this.SetItemAt(index + 1, true, caption1, color1);
                this.SetItemAt(index + 2, true, caption2, color2);
                // One new wrapper is inserted at index+1, so the wrappers previously at index+1
                // and later shift up by one and the list grows by one to match the native side.
                this.m_itemsList.Insert(index + 1, new ThemeGridRangeItem(this));
                return true;
            }
            throw new ArgumentOutOfRangeException("index", RS.GetString(RS.ArgumentOutOfRange));
        }

        /// <summary>
        /// Checks run in this order: disposal, index range, a negative count, the range end, then
        /// the caption. index+count equal to Count is allowed, so the last items can be merged.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Merge(int index, int count, Color color, string caption)
        {
            if (this.m_pUGTheme == null)
            {
                throw new ObjectDisposedException("ThemeGridRange", RS.GetString(RS.HasDisposed));
            }
            if ((index >= 0) && (index < this.Count))
            {
                if (count < 0)
                {
                    throw new ArgumentException(RS.GetString(RS.CannotLessZero), "count");
                }
                if ((index + count) > this.Count)
                {
                    throw new ArgumentOutOfRangeException("index + count", index + count, RS.GetString(RS.ArgumentOutOfRange));
                }
                if (null == caption)
                {
                    throw new ArgumentNullException("caption", RS.GetString(RS.ArgumentIsNull));
                }
                if (0 == caption.Trim().Length)
                {
                    throw new ArgumentException(RS.GetString(RS.StringIsEmpty), "caption");
                }
                // A count of zero returns true with nothing changed. A count of one only recolors
                // and re-captions the single item; it makes no native structural call and leaves
                // the list alone.
                if (count == 0)
                {
                    return true;
                }
                UGC.UGThemeGridRange* themeHandle = (UGC.UGThemeGridRange*) this.m_pUGTheme;
                if (count == 1)
                {
                    this.SetItemAt(index + 1, true, caption, color);
                    return true;
                }
                // Example with five items and Merge(1, 3, ...): bron receives position 2 and count
                // 2. Item 1 is set at native position 2, and RemoveRange(2, 2) drops two wrappers,
                // leaving three.
                Module1.bron(themeHandle, index + 1, count - 1);
                this.SetItemAt(index + 1, true, caption, color);
                this.m_itemsList.RemoveRange(index + 1, count - 1);
                return true;
            }
            throw new ArgumentOutOfRangeException("index", index, RS.GetString(RS.ArgumentOutOfRange));
        }

        /// <summary>
        /// The native theme is cleared first, then the wrappers, so Count and the list are both
        /// empty afterwards.
        /// </summary>
        public unsafe void Clear()
        {
            UGC.UGTheme* pUGTheme = this.m_pUGTheme;
            if (pUGTheme == null)
            {
                throw new ObjectDisposedException("ThemeGridRange", RS.GetString(RS.HasDisposed));
            }
            Module1.brol((UGC.UGThemeGridRange*) pUGTheme);
            this.m_itemsList.Clear();
        }

        /// <summary>
        /// This overload always uses the Terrain color gradient.
        /// </summary>
        public static ThemeGridRange MakeDefault(DatasetGrid dataset, RangeMode rangeMode, double rangeParameter)
        {
            return MakeDefault(dataset, rangeMode, rangeParameter, ColorGradientType.Terrain);
        }

        /// <summary>
        /// With fewer than two items it returns without touching native code. Otherwise brok
        /// supplies the count. For example, 5 gives halfCount 2: positions 0 and 4 swap colors,
        /// then 1 and 3, and position 2 stays.
        /// </summary>
        public unsafe void ReverseColor()
        {
            if (this.Count >= 2)
            {
                UGC.UGThemeGridRange* themeHandle = (UGC.UGThemeGridRange*) this.m_pUGTheme;
                int count = Module1.brok(themeHandle);
                int halfCount = count / 2;
                int front = 0;
                if (0 < halfCount)
                {
                    int back = count - 1;
                    do
                    {
                        uint frontColor = Module1.bros(themeHandle, front);
                        Module1.brot(themeHandle, front, Module1.bros(themeHandle, back));
                        Module1.brot(themeHandle, back, frontColor);
                        front++;
                        back--;
                    }
                    while (front < halfCount);
                }
            }
        }

        /// <summary>
        /// Example: a theme with three items gives "{Count=3}".
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("{Count=");
            int count = this.Count;
            builder.Append(count.ToString(CultureInfo.CurrentCulture));
            builder.Append("}");
            return builder.ToString();
        }

        /// <summary>
        /// A null xml is passed to the base as an empty string. Only on success are the wrappers
        /// rebuilt to the new Count and ThemeReseted raised; on failure the list and the event are
        /// left untouched.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool FromXML(string xml)
        {
            if (null == xml)
            {
                xml = string.Empty;
            }
            bool result = base.FromXML(xml);
            if (result)
            {
                // The existing list is cleared and refilled in place rather than replaced, so any
                // reference to m_itemsList stays current.
                this.m_itemsList.Clear();
                if (0 < this.Count)
                {
                    int index = 0;
                    do
                    {
                        this.m_itemsList.Add(new ThemeGridRangeItem(this));
                        index++;
                    }
                    while (index < this.Count);
                }
                this.raise_ThemeReseted(this, new EventArgs());
            }
            return result;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // A true argument goes through DisposeCore, which throws InvalidOperationException for
            // a theme not created as disposable; the finally block still releases the base. The
            // finalizer path skips that check.
            if (disposing)
            {
                try
                {
                    this.DisposeCore();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    this.DisposeSelf();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
