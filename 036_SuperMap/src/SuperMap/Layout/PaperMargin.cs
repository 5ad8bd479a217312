/*
 * Holds the four page margins of a layout paper as non-negative whole numbers and gives them value
 * semantics. Both constructors go through Initialize, and the four property setters repeat the
 * same negative check, so a value built through them never holds a negative side.
 * default(PaperMargin) bypasses these checks and is all zeros. Equality compares each side through
 * Toolkit.IsZero, and Equals(object) and the == and != operators all end in Equals(PaperMargin).
 * Paper.Margin builds these values when reading the native layout and unpacks them when writing
 * it.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

using SuperMap.Data;

namespace SuperMap.Layout
{
    /// <summary>
    /// 纸张边距类
    /// </summary>
    public struct PaperMargin
    {
        /// <summary>
        /// Backing fields for the four sides. Initialize and every setter reject negatives, while
        /// zero is accepted.
        /// </summary>
        private int m_top;
        private int m_left;
        private int m_bottom;
        private int m_right;


        /// <summary>
        /// Parameter order here is left, right, bottom, top, but the constructor passes (left,
        /// right, top, bottom), and the last two assignments cross back again. Trace: new
        /// PaperMargin(1, 2, 3, 4) passes top 3 into the parameter named bottom and bottom 4 into
        /// the one named top, so m_bottom gets 4 and m_top gets 3, matching the constructor's
        /// meaning. Change either side only together with the other.
        /// </summary>
        private void Initialize(double left, double right, double bottom, double top)
        {
            // The double is truncated toward zero. The constructors only pass whole ints, so no
            // fraction is lost.
            int iLeft = (int)left;
            if (iLeft < 0)
            {
                throw new ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.MustEqualsOrGreaterThanOne), "value");
            }
            this.m_left = iLeft;
            this.m_right = GetAvailableValue((int)right);
            this.m_bottom = GetAvailableValue((int)top);
            this.m_top = GetAvailableValue((int)bottom);
        }

        /// <summary>
        /// Returns the value unchanged when it is zero or more and throws ArgumentException
        /// otherwise. The same check appears inline for left and in each setter.
        /// </summary>
        private int GetAvailableValue(int value)
        {
            if (value < 0)
            {
                throw new ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.MustEqualsOrGreaterThanOne), "value");
            }
            return value;
        }


        /// <summary>
        /// 使用指定的左，右，上，下距离来初始化PaperMargin类的新实例。
        /// </summary>
        /// <param name="left">左边距。</param>
        /// <param name="right">右边距。</param>
        /// <param name="top">上边距。</param>
        /// <param name="bottom">下边距。</param>
        /// <exception cref="T:System.ArgumentException"><paramref name="left"></paramref>为负数。或者<paramref name="right"></paramref>为负数。或者<paramref name="top"></paramref>为负数。或者<paramref name="bottom"></paramref>为负数。</exception>
        public PaperMargin(int left, int right, int top, int bottom) : this()
        {
            // The : this() initializer zero-fills every field first, which C# requires before an
            // instance method such as Initialize can run inside a struct constructor.
            this.Initialize(left, right, top, bottom);
        }

        /// <summary>
        /// 使用指定的用户坐标来初始化PaperMargin类的新实例。
        /// </summary>
        /// <param name="margin">要设置的左，右，上，下边距大小。</param>
        /// <exception cref="T:System.ArgumentException"><paramref name="margin"></paramref>为负数。</exception>
        public PaperMargin(int margin) : this()
        {
            // The same value goes to all four sides, so new PaperMargin(5) equals new
            // PaperMargin(5, 5, 5, 5). A negative value throws at the left check before any field
            // is assigned.
            double a = margin;
            this.Initialize(a, a, a, a);
        }

        /// <summary>
        /// 获取或设置边距的上边距值。
        /// </summary>
        public int Top
        {
            get
            {
                return this.m_top;
            }
            set
            {
                // Only negatives throw, and the old value stays in place when they do. The other
                // three setters follow the same rule.
                if (value < 0)
                {
                    throw new ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.MustEqualsOrGreaterThanOne), "value");
                }
                this.m_top = value;
            }
        }

        /// <summary>
        /// 获取或设置边距的下边距值。
        /// </summary>
        public int Bottom
        {
            get
            {
                return this.m_bottom;
            }
            set
            {
                if (value < 0)
                {
                    throw new ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.MustEqualsOrGreaterThanOne), "value");
                }
                this.m_bottom = value;
            }
        }

        /// <summary>
        /// 获取或设置边距的左边距值。
        /// </summary>
        public int Left
        {
            get
            {
                return this.m_left;
            }
            set
            {
                if (value < 0)
                {
                    throw new ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.MustEqualsOrGreaterThanOne), "value");
                }
                this.m_left = value;
            }
        }

        /// <summary>
        /// 获取或设置边距的右边距值。
        /// </summary>
        public int Right
        {
            get
            {
                return this.m_right;
            }
            set
            {
                if (value < 0)
                {
                    throw new ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.MustEqualsOrGreaterThanOne), "value");
                }
                this.m_right = value;
            }
        }


        /// <summary>
        /// 获取一个用于表示当前边距的字符串。
        /// </summary>
        /// <returns>一个表示当前边距的<see cref="T:System.String"></see>。</returns>
        public override string ToString()
        {
            // Produces text such as {"Left=10,Right=10,Top=5,Bottom=5"}, with a double quote just
            // inside each brace. Numbers are formatted with the current culture.
            StringBuilder builder = new StringBuilder();
            builder.Append("{\"Left=");
            builder.Append(this.m_left.ToString(System.Globalization.CultureInfo.CurrentCulture));
            builder.Append(",Right=");
            builder.Append(this.m_right.ToString(System.Globalization.CultureInfo.CurrentCulture));
            builder.Append(",Top=");
            builder.Append(this.m_top.ToString(System.Globalization.CultureInfo.CurrentCulture));
            builder.Append(",Bottom=");
            builder.Append(this.m_bottom.ToString(System.Globalization.CultureInfo.CurrentCulture));
            builder.Append("\"}");
            return builder.ToString();
        }

        /// <summary>
        /// 判断指定的值是否等于当前类的值。
        /// </summary>
        /// <param name="paperMargin">与当前对象进行比较的对象。</param>
        /// <returns>true，如果两个对象相等；false，如果两个对象不相等。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Equals(PaperMargin paperMargin)
        {
            // Each side is widened to double and the difference is tested with Toolkit.IsZero. The
            // first side that fails returns false without checking the rest. With whole numbers,
            // any two unequal sides differ by at least 1.
            if (!Toolkit.IsZero(((double)this.m_left) - ((double)paperMargin.m_left)))
            {
                return false;
            }
            if (!Toolkit.IsZero(((double)this.m_right) - ((double)paperMargin.m_right)))
            {
                return false;
            }
            if (!Toolkit.IsZero(((double)this.m_top) - ((double)paperMargin.m_top)))
            {
                return false;
            }
            if (!Toolkit.IsZero(((double)this.m_bottom) - ((double)paperMargin.m_bottom)))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 判断指定的值是否等于当前类的值。
        /// </summary>
        /// <param name="obj">要比较的对象。</param>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Null gives false, and so does any object whose runtime type is not exactly
            // PaperMargin. A boxed PaperMargin is unboxed and compared side by side.
            if (obj == null)
            {
                return false;
            }
            if (obj.GetType() != typeof(PaperMargin))
            {
                return false;
            }
            return this.Equals((PaperMargin)obj);
        }

        /// <summary>
        /// 返回当前对象的hash值。
        /// </summary>
        /// <returns>一个当前对象的哈希表编码的<see cref="T:System.Int32"></see>。</returns>
        public override int GetHashCode()
        {
            // The hash of an int is the value itself, and each side is mixed in at a different bit
            // offset. Top is shifted left 13 and right 19 (13 + 19 = 32), right is shifted right 6
            // and left 26, and bottom is shifted left 7 and right 25. For non-negative values,
            // each pair acts as a 32-bit rotation before the XOR. Example: top 1 with the other
            // sides 0 gives 1 << 13 = 8192.
            return (this.m_left.GetHashCode() ^ (((this.m_top.GetHashCode() << 0x0d) | (this.m_top.GetHashCode() >> 0x13)) ^ (((this.m_right.GetHashCode() >> 6) | (this.m_right.GetHashCode() << 0x1a)) ^ ((this.m_bottom.GetHashCode() << 7) | (this.m_bottom.GetHashCode() >> 0x19)))));
        }

        /// <summary>
        /// 判断两个指定的对象是否相等。
        /// </summary>
        /// <param name="left">第一个值。</param>
        /// <param name="right">第二个值。</param>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==(PaperMargin left, PaperMargin right)
        {
            // Both operators compare by value through Equals(PaperMargin). Because PaperMargin is
            // a struct, neither operand can be null.
            return left.Equals(right);
        }

        /// <summary>
        /// 判断两个指定的对象是否不相等。
        /// </summary>
        /// <param name="left">第一个值。</param>
        /// <param name="right">第二个值。</param>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(PaperMargin left, PaperMargin right)
        {
            return !left.Equals(right);
        }


    }

}
