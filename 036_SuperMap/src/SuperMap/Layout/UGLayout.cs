/*
 * Exposes the paper, ruler lines, ruler visibility and ruler colors of one native layout. Each
 * class holds the same UGLayout pointer and turns its properties into native getter and setter
 * calls, mapping bytes to bool with non-zero meaning true. Paper maps width and height onto two
 * native size values that swap roles with orientation, and it stores landscape as a negative paper
 * size. It routes its grid through an inner IGridSetting that forwards only some members.
 * RulerLines keeps a managed list alongside the native lines and removes from both at the same
 * indices. The Paper, RulerSetting and Ruler accessors throw ObjectDisposedException when the
 * pointer is null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Runtime.InteropServices;

using UGC;
using SuperMap.Data;

namespace SuperMap.Layout
{
    /// <summary>
    /// 纸张类
    /// </summary>
    public partial class Paper
    {

        /// <summary>
        /// The native layout behind every Paper property. It is shared with the grid adapter built
        /// in the constructor.
        /// </summary>
        private unsafe UGLayout* m_pUGLayout;
        /// <summary>
        /// Created once and returned by every Grid read. The Grid setter copies into this object
        /// rather than replacing it, so references obtained earlier stay tied to this paper.
        /// </summary>
        private SuperMap.Mapping.GridSetting m_gridSetting;

        internal unsafe Paper(UGLayout* pUGLayout)
        {
            this.m_pUGLayout = pUGLayout;
            // The grid adapter receives the same pointer, so grid reads and writes go straight to
            // this layout's native paper grid.
            this.m_gridSetting = new SuperMap.Mapping.GridSetting(new InternalGridSetting(pUGLayout));
        }

        /// <summary>
        /// 获取纸张方向
        /// </summary>
        public unsafe PaperOrientation Orientation
        {
            get
            {
                UGLayout* pUGLayout = this.m_pUGLayout;
                if (pUGLayout == null)
                {
                    throw new ObjectDisposedException("Paper", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Non-zero means Portrait and zero means Landscape. Width, Height and Size all
                // read this value to choose which native value to use.
                return (UGC.UGLayout.GetPortraitDirection(pUGLayout) != 0) ? PaperOrientation.Portrait : PaperOrientation.Landscape;
            }
            set
            {
                if (this.m_pUGLayout == null)
                {
                    throw new ObjectDisposedException("Paper", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                if (!Enum.IsDefined(typeof(PaperOrientation), value))
                {
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(PaperOrientation));
                }
                bool isPortrait = value == PaperOrientation.Portrait;
                // Writes 1 for Portrait and 0 for Landscape, the same encoding the getter decodes.
                UGC.UGLayout.SetPaperOrientation(this.m_pUGLayout, isPortrait ? ((byte)1) : ((byte)0));
            }
        }

        /// <summary>
        /// 获取或设置纸张的宽度
        /// </summary>
        public unsafe double Width
        {
            get
            {
                double rulerDistance;
                UGLayout* pLayout = this.m_pUGLayout;
                if (pLayout == null)
                {
                    throw new ObjectDisposedException("Paper", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // In Portrait the native ruler distance is the width, and in Landscape it is
                // replaced by the ruler size; Height does the opposite. Example: with distance 100
                // and size 200, Portrait gives Width 100 and Height 200, while Landscape gives
                // Width 200 and Height 100, with no native write.
                rulerDistance = UGC.UGLayout.GetRulerDistance(pLayout);
                if (Orientation == PaperOrientation.Landscape)
                {
                    rulerDistance = UGC.UGLayout.GetRulerSize(this.m_pUGLayout);
                }
                return rulerDistance;
            }
            set
            {
                UGLayout* pLayout = this.m_pUGLayout;
                if (pLayout == null)
                {
                    throw new ObjectDisposedException("Paper", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // The setter writes the same native value the getter reads for the current
                // orientation. Set Orientation first, because changing it afterwards swaps which
                // stored value Width reports.
                if (Orientation == PaperOrientation.Landscape)
                {
                    UGC.UGLayout.SetRulerSize(pLayout, value);
                }
                else
                {
                    UGC.UGLayout.SetRulerDistance(pLayout, value);
                }
            }
        }

        /// <summary>
        /// 获取或设置纸张的高度
        /// </summary>
        public unsafe double Height
        {
            get
            {
                double rulerSize;
                UGLayout* pLayout = this.m_pUGLayout;
                if (pLayout == null)
                {
                    throw new ObjectDisposedException("Paper", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Mirror of Width: the ruler size in Portrait and the ruler distance in Landscape.
                rulerSize = UGC.UGLayout.GetRulerSize(pLayout);
                if (Orientation == PaperOrientation.Landscape)
                {
                    rulerSize = UGC.UGLayout.GetRulerDistance(this.m_pUGLayout);
                }
                return rulerSize;
            }
            set
            {
                UGLayout* pLayout = this.m_pUGLayout;
                if (pLayout == null)
                {
                    throw new ObjectDisposedException("Paper", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Writes the native value that Height reads for the current orientation, which is
                // the one Width does not use.
                if (Orientation == PaperOrientation.Landscape)
                {
                    UGC.UGLayout.SetRulerDistance(pLayout, value);
                }
                else
                {
                    UGC.UGLayout.SetRulerSize(pLayout, value);
                }
            }
        }

        /// <summary>
        /// 获取打印纸型大小，如A4，A3。
        /// </summary>
        public unsafe PaperSize Size
        {
            get
            {
                UGLayout* pUGLayout = this.m_pUGLayout;
                if (pUGLayout == null)
                {
                    throw new ObjectDisposedException("Paper", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // The native size is signed, and the setter negates it for Landscape. Math.Abs
                // removes the sign before the cast, so a stored -9 and a stored 9 both read as the
                // PaperSize whose numeric value is 9.
                return (PaperSize)Math.Abs(UGC.UGLayout.GetPrintPaperSize(pUGLayout));
            }
            set
            {
                if (this.m_pUGLayout == null)
                {
                    throw new ObjectDisposedException("Paper", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                if (!Enum.IsDefined(typeof(PaperSize), value))
                {
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(PaperSize));
                }
                int paperSize = (int)value;
                // Landscape is stored as the negated size, with the sign taken from Orientation at
                // the time of this call.
                if (Orientation == PaperOrientation.Landscape)
                {
                    paperSize = -((int)value);
                }
                UGC.UGLayout.SetPaperSize(this.m_pUGLayout, paperSize);
            }
        }

        /// <summary>
        /// 获取打印纸张的边距值。
        /// </summary>
        public unsafe PaperMargin Margin
        {
            get
            {
                UGLayout* pUGLayout = this.m_pUGLayout;
                if (pUGLayout == null)
                {
                    throw new ObjectDisposedException("Paper", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Native bottom goes into PaperMargin.Top and native top into PaperMargin.Bottom,
                // and the setter writes them back crossed the same way, so reading, editing and
                // assigning keeps each side in place. Each native value is cast to int, truncating
                // toward zero, and a negative one makes the PaperMargin constructor throw
                // ArgumentException.
                return new PaperMargin((int)UGC.UGLayout.GetRulerMarginLeft(this.m_pUGLayout), (int)UGC.UGLayout.GetRulerMarginRight(this.m_pUGLayout), (int)UGC.UGLayout.GetRulerMarginBottom(this.m_pUGLayout), (int)UGC.UGLayout.GetRulerMarginTop(pUGLayout));
            }
            set
            {
                if (this.m_pUGLayout == null)
                {
                    throw new ObjectDisposedException("Paper", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // PaperMargin is a struct, so paper.Margin.Left = 5 does not compile. Callers edit
                // a copy and assign the whole value, which writes all four sides.
                UGC.UGLayout.SetRulerMarginLeft(this.m_pUGLayout, value.Left);
                UGC.UGLayout.SetRulerMarginRight(this.m_pUGLayout, value.Right);
                UGC.UGLayout.SetRulerMarginBottom(this.m_pUGLayout, value.Top);
                UGC.UGLayout.SetRulerMarginTop(this.m_pUGLayout, value.Bottom);
            }
        }

        /// <summary>
        /// 返回或设置纸张的参考网格设置。
        /// </summary>
        public unsafe SuperMap.Mapping.GridSetting Grid
        {
            get
            {
                if (this.m_pUGLayout == null)
                {
                    throw new ObjectDisposedException("Paper", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Always returns the same instance created in the constructor.
                return this.m_gridSetting;
            }
            set
            {
                if (this.m_pUGLayout == null)
                {
                    throw new ObjectDisposedException("Paper", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Null is rejected before the incoming settings are passed to Reset on the
                // existing m_gridSetting.
                if (value == null)
                {
                    throw new ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
                }
                this.m_gridSetting.Reset(value);
            }
        }

        /// <summary>
        /// 获取或设置一个值，该值指示纸张是否可见。
        /// </summary>
        public unsafe bool IsVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGLayout* pUGLayout = this.m_pUGLayout;
                if (pUGLayout == null)
                {
                    throw new ObjectDisposedException("Paper", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // A non-zero native flag means the page is shown. The setter writes 1 or 0.
                return (UGC.UGLayout.GetPageVisible(pUGLayout) != 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGLayout* pUGLayout = this.m_pUGLayout;
                if (pUGLayout == null)
                {
                    throw new ObjectDisposedException("Paper", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                UGC.UGLayout.SetPageVisible(pUGLayout, value ? ((byte)1) : ((byte)0));
            }
        }

        private partial class InternalGridSetting : SuperMap.Mapping.IGridSetting
        {
            /// <summary>
            /// Pointer for the adapter behind Paper.Grid, a copy of the owning Paper's layout
            /// pointer that it uses for every forwarded member.
            /// </summary>
            private unsafe UGLayout* m_pUGLayoutInternal;

            public unsafe InternalGridSetting(UGLayout* pUGLayout)
            {
                this.m_pUGLayoutInternal = pUGLayout;
            }

            public virtual unsafe bool IsVisible
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    // Visibility and snapping both forward to native paper grid flags, with
                    // non-zero meaning true.
                    return (UGC.UGLayout.GetPaperGridVisibility(this.m_pUGLayoutInternal) != 0);
                }
                [param: MarshalAs(UnmanagedType.U1)]
                set
                {
                    UGC.UGLayout.SetPaperGridVisibility(this.m_pUGLayoutInternal, value ? ((byte)1) : ((byte)0));
                }
            }

            public virtual unsafe bool IsSnapable
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    return (UGC.UGLayout.GetPaperGridSnappable(this.m_pUGLayoutInternal) != 0);
                }
                [param: MarshalAs(UnmanagedType.U1)]
                set
                {
                    UGC.UGLayout.SetPaperGridSnappable(this.m_pUGLayoutInternal, value ? ((byte)1) : ((byte)0));
                }
            }

            public virtual bool IsSizeFixed
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    // IsSizeFixed, SolidStyle, DashStyle and Type are not mapped to the layout.
                    // They throw InvalidOperationException on both get and set, with the member
                    // path as the message.
                    throw new InvalidOperationException("Paper.Grid.IsSizeFixed");
                }
                [param: MarshalAs(UnmanagedType.U1)]
                set
                {
                    throw new InvalidOperationException("Paper.Grid.IsSizeFixed");
                }
            }

            public virtual GeoStyle SolidStyle
            {
                get
                {
                    throw new InvalidOperationException("Paper.Grid.SolidStyle");
                }
                set
                {
                    throw new InvalidOperationException("Paper.Grid.SolidStyle");
                }
            }

            public virtual GeoStyle DashStyle
            {
                get
                {
                    throw new InvalidOperationException("Paper.Grid.DashStyle");
                }
                set
                {
                    throw new InvalidOperationException("Paper.Grid.DashStyle");
                }
            }

            public virtual SuperMap.Mapping.GridType Type
            {
                get
                {
                    throw new InvalidOperationException("Paper.Grid.Type");
                }
                set
                {
                    throw new InvalidOperationException("Paper.Grid.Type");
                }
            }

            public virtual void Reset(SuperMap.Mapping.GridSetting gridsetting)
            {
                // Copies only the members this adapter forwards, in this order. The unsupported
                // ones are left out because touching them would throw.
                this.IsVisible = gridsetting.IsVisible;
                this.IsSnapable = gridsetting.IsSnapable;
                this.HorizontalSpacing = gridsetting.HorizontalSpacing;
                this.VerticalSpacing = gridsetting.VerticalSpacing;
            }

            public override string ToString()
            {
                // Unsupported members are written as the fixed text No Suport rather than read,
                // since reading them throws. Output looks like
                // {IsVisible=True,IsSnapable=False,IsSizeFixed=No
                // Suport,HorizontalSpacing=10,VerticalSpacing=10,Type=No Suport}.
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append("{IsVisible=");
                stringBuilder.Append(this.IsVisible.ToString());
                stringBuilder.Append(",IsSnapable=");
                stringBuilder.Append(this.IsSnapable.ToString());
                stringBuilder.Append(",IsSizeFixed=No Suport");
                stringBuilder.Append(",HorizontalSpacing=");
                stringBuilder.Append(this.HorizontalSpacing.ToString(System.Globalization.CultureInfo.CurrentCulture));
                stringBuilder.Append(",VerticalSpacing=");
                stringBuilder.Append(this.VerticalSpacing.ToString(System.Globalization.CultureInfo.CurrentCulture));
                stringBuilder.Append(",Type=No Suport");
                stringBuilder.Append("}");
                return stringBuilder.ToString();
            }
        }
    }


    /// <summary>
    /// 标尺线集合类
    /// </summary>
    public partial class RulerLines : System.Collections.IEnumerable
    {

        /// <summary>
        /// The shared native layout. Its ruler lines are addressed by the same index as
        /// m_rulerLines.
        /// </summary>
        private unsafe UGLayout* m_pUGLayout;
        /// <summary>
        /// Managed wrappers kept in the same order as the native lines. Count, the indexer and
        /// enumeration read only this list, never native code.
        /// </summary>
        private List<RulerLine> m_rulerLines;
        private bool m_isVisible;

        internal unsafe RulerLines(UGLayout* pUGLayout)
        {
            this.m_pUGLayout = pUGLayout;
        }

        /// <summary>
        /// 返回标尺线的数量。
        /// </summary>
        public int Count
        {
            get
            {
                return this.m_rulerLines.Count;
            }
        }

        /// <summary>
        /// 根据标尺线的索引返回标尺线。
        /// </summary>
        public RulerLine this[int value]
        {
            get
            {
                // An out-of-range index throws ArgumentOutOfRangeException from List<T>, and no
                // native call is made.
                return this.m_rulerLines[value];
            }
        }

        /// <summary>
        /// 获取或设置一个值,该值指示标尺线是否可见。
        /// </summary>
        public unsafe bool IsVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Reads the native flag on every call, with non-zero meaning visible. It does not
                // use the m_isVisible field.
                return (UGC.UGLayout.GetRulerLineVisible(this.m_pUGLayout) != 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGLayout.SetRulerLineVisible(this.m_pUGLayout, value ? ((byte)1) : ((byte)0));
            }
        }

        /// <summary>
        /// 添加一组标尺线到标尺线集合当中。
        /// </summary>
        /// <param name="rulerLines">要添加的一组标尺线</param>
        public unsafe int AddRange(RulerLine[] rulerLines)
        {
            // Validation covers the whole array before any Add, so a single null or detached
            // element rejects the call and nothing is added. Example: a three-element array with
            // index 1 null throws ArgumentNullException named rulerLines[1], and the collection
            // stays unchanged.
            if (rulerLines == null)
            {
                throw new ArgumentNullException("rulerLines", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
            }
            int length = rulerLines.Length;
            for (int i = 0; i < length; i++)
            {
                RulerLine line = rulerLines[i];
                if (line == null)
                {
                    object[] formatArgs = new object[] { i };
                    throw new ArgumentNullException(string.Format(System.Globalization.CultureInfo.CurrentCulture, "rulerLines[{0}]", formatArgs), SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
                }
                // A null handle, as left by ClearHandle, is reported as ObjectDisposedException
                // with the element's index in the name.
                if (line.ugcHandle == null)
                {
                    object[] formatArgs = new object[] { i };
                    throw new ObjectDisposedException(string.Format(System.Globalization.CultureInfo.CurrentCulture, "rulerLines[{0}]", formatArgs), SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
            }
            for (int j = 0; j < rulerLines.Length; j++)
            {
                this.Add(rulerLines[j]);
            }
            // Returns the array length, which equals the number of Add calls made.
            return length;
        }

        /// <summary>
        /// 移除制定位置上的标尺线。
        /// </summary>
        /// <param name="index">指定的移除位置的索引</param>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Remove(int index)
        {
            // The managed list is changed first, so a bad index throws ArgumentOutOfRangeException
            // before the native line is touched. The result is true whenever no exception occurs.
            this.m_rulerLines.RemoveAt(index);
            UGC.UGLayout.RemoveRulerLines(this.m_pUGLayout, index, 1);
            return true;
        }

        /// <summary>
        /// 移除一组标尺线，从指定的位置开始移除。
        /// </summary>
        /// <param name="index">指定的移除位置的索引</param>
        /// <param name="count">要移除的个数</param>
        public unsafe int RemoveRange(int index, int count)
        {
            // Uses the same order as Remove: List.RemoveRange validates index and count before the
            // native removal, and the requested count is returned. Example: RemoveRange(2, 3) on
            // five lines drops indices 2 through 4 on both sides.
            this.m_rulerLines.RemoveRange(index, count);
            UGC.UGLayout.RemoveRulerLines(this.m_pUGLayout, index, count);
            return count;
        }

        /// <summary>
        /// 移除集合中所有的标尺线。
        /// </summary>
        public unsafe void Clear()
        {
            // Native lines are removed first, then the wrappers, which leaves both sides empty.
            UGC.UGLayout.RemoveAllRulerLines(this.m_pUGLayout);
            this.m_rulerLines.Clear();
        }

        /// <summary>
        /// 创建一个包含集合中所有标尺线的数组。
        /// </summary>
        public RulerLine[] ToArray()
        {
            int count = this.m_rulerLines.Count;
            RulerLine[] lineArray = new RulerLine[count];
            for (int i = 0; i < count; i++)
            {
                // Each slot is a new RulerLine built from the stored one, so the array never holds
                // the list's own instances. Replacing entries in the array leaves the collection
                // unchanged.
                lineArray[i] = new RulerLine(this.m_rulerLines[i]);
            }
            return lineArray;
        }

        /// <summary>
        /// 返回一个迭代器，该迭代器可以被用来进行迭代操作。
        /// </summary>
        public virtual System.Collections.IEnumerator GetEnumerator()
        {
            // Enumerates the managed wrappers. Adding or removing lines during a foreach makes the
            // List<T> enumerator throw InvalidOperationException.
            return this.m_rulerLines.GetEnumerator();
        }

    }

    /// <summary>
    /// 标尺设置类
    /// </summary>
    public class RulerSetting
    {

        /// <summary>
        /// The native layout whose ruler visibility flag this class reads and writes. The
        /// m_isRulerVisible field is not read by this property.
        /// </summary>
        private unsafe UGLayout* m_pUGLayout;
        private bool m_isRulerVisible;
        internal unsafe RulerSetting(UGLayout* pUGLayout)
        {
            this.m_pUGLayout = pUGLayout;
        }

        /// <summary>
        /// 获取或设置一个值，该值指示标尺是否可见。
        /// </summary>
        public unsafe bool IsRulerVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGLayout* pUGLayout = this.m_pUGLayout;
                if (pUGLayout == null)
                {
                    throw new ObjectDisposedException("RulerSetting", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Non-zero means the ruler is shown. The setter writes 1 or 0.
                return (UGC.UGLayout.GetRulerVisible(pUGLayout) != 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGLayout* pUGLayout = this.m_pUGLayout;
                if (pUGLayout == null)
                {
                    throw new ObjectDisposedException("RulerSetting", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                UGC.UGLayout.SetRulerVisible(pUGLayout, value ? ((byte)1) : ((byte)0));
            }
        }
    }

    /// <summary>
    /// 标尺类
    /// </summary>
    public class Ruler
    {

        /// <summary>
        /// The native layout whose ruler colors this class converts to and from
        /// System.Drawing.Color through Convertor.
        /// </summary>
        private unsafe UGLayout* m_pLayout;

        internal unsafe Ruler(UGLayout* pLayout)
        {
            this.m_pLayout = pLayout;
        }

        /// <summary>
        /// 取得或设置打印标尺的填充色。
        /// </summary>
        public unsafe System.Drawing.Color BackColor
        {
            get
            {
                UGLayout* pLayout = this.m_pLayout;
                if (pLayout == null)
                {
                    throw new ObjectDisposedException("Ruler", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // The color is read from native code and converted on every access, so the
                // returned Color is a snapshot. Changing it needs an assignment back through the
                // setter.
                return Convertor.ToColor(UGC.UGLayout.GetRulerBackColor(pLayout));
            }
            set
            {
                if (this.m_pLayout == null)
                {
                    throw new ObjectDisposedException("Ruler", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Converts to the native color form before writing. The other two color properties
                // follow the same read and write pattern.
                UGC.UGLayout.SetRulerBackColor(this.m_pLayout, Convertor.ToUGColor(value));
            }
        }

        /// <summary>
        /// 取得或设置打印标尺的刻度色。
        /// </summary>
        public unsafe System.Drawing.Color ScaleColor
        {
            get
            {
                UGLayout* pLayout = this.m_pLayout;
                if (pLayout == null)
                {
                    throw new ObjectDisposedException("Ruler", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                return Convertor.ToColor(UGC.UGLayout.GetRulerScaleColor(pLayout));
            }
            set
            {
                if (this.m_pLayout == null)
                {
                    throw new ObjectDisposedException("Ruler", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                UGC.UGLayout.SetRulerScaleColor(this.m_pLayout, Convertor.ToUGColor(value));
            }
        }

        /// <summary>
        /// 取得或设置打印标尺的字体色。
        /// </summary>
        public unsafe System.Drawing.Color FontColor
        {
            get
            {
                UGLayout* pLayout = this.m_pLayout;
                if (pLayout == null)
                {
                    throw new ObjectDisposedException("Ruler", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                return Convertor.ToColor(UGC.UGLayout.GetRulerFontColor(pLayout));
            }
            set
            {
                if (this.m_pLayout == null)
                {
                    throw new ObjectDisposedException("Ruler", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                UGC.UGLayout.SetRulerFontColor(this.m_pLayout, Convertor.ToUGColor(value));
            }
        }

    }
}
