/*
 * Describes one range of a grid range theme: start and end values, visibility, caption and color.
 * It works in one of two modes. A detached item, built by a public constructor, keeps its values
 * in private fields. An item built by the internal constructor is tied to a ThemeGridRange, and
 * each property locates the item with IndexOf and reads or writes the collection at that position.
 * It throws ObjectDisposedException when the item is no longer found there.
 */
using System;
using System.Text;

using SuperMap.Data;
using System.Runtime.InteropServices;

namespace SuperMap.Mapping
{
    ///<summary>
    ///栅格专题图子项类。
    ///</summary>
    public class ThemeGridRangeItem
    {
        #region 私有成员
        /// <summary>
        /// These are backing values for a detached item. Once m_themeGridRange is set, the
        /// properties ignore them.
        /// </summary>
        double m_start;
        double m_end;
        bool m_isVisible;
        string m_caption;
        System.Drawing.Color m_color;
        ThemeGridRange m_themeGridRange;

        /// <summary>
        /// Initialize sets m_themeGridRange to null, so every item built through it is detached.
        /// </summary>
        private void Initialize(double start, double end, bool visible,
            System.Drawing.Color color, string caption)
        {
            m_themeGridRange = null;
            m_start = start;
            m_end = end;
            m_isVisible = visible;
            m_caption = caption;
            m_color = color;
        }
        #endregion

        #region Constructors

        /// <summary>
        /// 用于克隆 ThemeGridRangeItem 。
        /// </summary>
        /// <overloads>用指定的参数或从特定的对象初始化 ThemeGridRangeItem 类的新实例。 </overloads>
        /// <param name="themeGridRangeItem">特定的 ThemeGridRangeItem 对象。</param>
        public ThemeGridRangeItem(ThemeGridRangeItem themeGridRangeItem)
        {
            // Values are read through the source's properties, so copying an attached item
            // captures what its collection currently holds. The result is detached, and the copied
            // caption is not validated again.
            System.Drawing.Color c = themeGridRangeItem.Color;   //Struct不能初始化为null对象
            Initialize(themeGridRangeItem.Start, themeGridRangeItem.End, themeGridRangeItem.IsVisible, c,
                themeGridRangeItem.Caption);
        }

        /// <summary>
        ///  通过指定子项的起始值和终止值初始化 ThemeGridRangeItem 类的新实例。
        /// </summary>
        /// <param name="start">起始值。</param>
        /// <param name="end">终止值。</param>
        /// <param name="color">等级颜色。</param>
        /// <param name="caption">标题。</param>
        /// <exception cref="System.ArgumentException">caption 为空或只包含空白符。</exception>
        /// <exception cref="System.ArgumentNullException">caption 为 null。</exception>
        public ThemeGridRangeItem(double start, double end, System.Drawing.Color color, string caption)
        {
            // null raises ArgumentNullException. A whitespace-only caption such as "  " trims to
            // length 0 and raises ArgumentException.
            if (null == caption)
            {
                throw new ArgumentNullException("caption",
                    RS.GetString(RS.ArgumentIsNull));
            }
            if (0 == caption.Trim().Length)
            {
                throw new ArgumentException(RS.GetString(RS.StringIsEmpty), "caption");
            }

            Initialize(start, end, true, color, caption);
        }

        /// <summary>
        ///  通过指定子项的起始值、终止值和等级颜色初始化 ThemeGridRangeItem 类的新实例。
        /// </summary>
        /// <param name="start">起始值。</param>
        /// <param name="end">终止值。</param>
        /// <param name="color">等级颜色。</param>
        public ThemeGridRangeItem(double start, double end, System.Drawing.Color color)
        {
            // Without a caption, the item gets a fixed placeholder caption and starts visible.
            Initialize(start, end, true, color, "UntitledThemeGridRangeItem");
        }

        /// <summary>
        ///  初始化 ThemeGridRangeItem 类的新实例。
        /// </summary>
        public ThemeGridRangeItem()
        {
            System.Drawing.Color c = new System.Drawing.Color();   //Struct不能初始化为null对象
            // The default range spans Single.MinValue to Single.MaxValue, roughly -3.4e38 to
            // 3.4e38 once widened to double, rather than the double limits. The color is the
            // struct's default value.
            Initialize(Single.MinValue, Single.MaxValue, true, c, "UntitledThemeGridRangeItem");
        }


        #endregion

        #region Internal Constructors

        /// <summary>
        /// 通过 ThemeGridRange 返回的子项进行初始化。
        /// </summary>
        /// <param name="themeGridRange">栅格数据集专题图子项集合。</param>
        internal ThemeGridRangeItem(ThemeGridRange themeGridRange)
        {
            // Only the owning collection is stored. The private value fields are not consulted
            // while the item is attached.
            m_themeGridRange = themeGridRange;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// 栅格数据集专题图子项的起始值。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">该对象已经释放。</exception>
        public double Start
        {
            get
            {
                int index;
                if (null != m_themeGridRange)
                {
                    // The index is looked up on every access rather than stored, so the item
                    // follows its current position. A result of -1 means the item is no longer in
                    // the collection, and that case is reported as disposed.
                    index = m_themeGridRange.IndexOf(this);
                    if (-1 == index)
                    {
                        throw new ObjectDisposedException(this.GetType().Name,
                            RS.GetString(RS.HasDisposed));
                    }

                    return m_themeGridRange.GetStart(index);
                }
                return m_start;
            }
            set
            {
                int index;
                if (null != m_themeGridRange)
                {
                    index = m_themeGridRange.IndexOf(this);
                    if (-1 == index)
                    {
                        throw new ObjectDisposedException(this.GetType().Name,
                            RS.GetString(RS.HasDisposed));
                    }

                    // Writes go to the collection at the current index, and m_start is left
                    // untouched.
                    m_themeGridRange.SetStart(index, value);
                }
                else
                {
                    m_start = value;
                }
            }
        }

        /// <summary>
        /// 栅格数据集专题图子项的终止值。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">该对象已经释放。</exception>
        public double End
        {
            get
            {
                int index;
                if (null != m_themeGridRange)
                {
                    index = m_themeGridRange.IndexOf(this);
                    if (-1 == index)
                    {
                        throw new ObjectDisposedException(this.GetType().Name,
                            RS.GetString(RS.HasDisposed));
                    }

                    // End follows the same rule as Start: the collection value when attached,
                    // m_end otherwise.
                    return m_themeGridRange.GetEnd(index);
                }
                return m_end;
            }
            set
            {
                int index;
                if (null != m_themeGridRange)
                {
                    index = m_themeGridRange.IndexOf(this);
                    if (-1 == index)
                    {
                        throw new ObjectDisposedException(this.GetType().Name,
                            RS.GetString(RS.HasDisposed));
                    }

                    m_themeGridRange.SetEnd(index, value);
                }
                else
                {
                    m_end = value;
                }
            }
        }

        /// <summary>
        /// 栅格数据集专题图子项的可见性。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">该对象已经释放。</exception>
        public bool IsVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                int index;
                if (null != m_themeGridRange)
                {
                    index = m_themeGridRange.IndexOf(this);
                    if (-1 == index)
                    {
                        throw new ObjectDisposedException(this.GetType().Name,
                            RS.GetString(RS.HasDisposed));
                    }

                    return m_themeGridRange.GetVisible(index);
                }
                return m_isVisible;
            }
            [param: MarshalAs(UnmanagedType.U1)
]
            set
            {
                int index;
                if (null != m_themeGridRange)
                {
                    index = m_themeGridRange.IndexOf(this);
                    if (-1 == index)
                    {
                        throw new ObjectDisposedException(this.GetType().Name,
                            RS.GetString(RS.HasDisposed));
                    }

                    // Every public constructor except the copy constructor starts the item
                    // visible. The copy constructor takes the source's value.
                    m_themeGridRange.SetVisible(index, value);
                }
                else
                {
                    m_isVisible = value;
                }
            }
        }

        /// <summary>
        /// 栅格数据集专题图子项的标题。<br />
        /// 此属性不能为空或只包含空格。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">该对象已经释放。</exception>
        /// <exception cref="System.ArgumentNullException">caption 为 null。</exception>
        /// <exception cref="System.ArgumentException">caption 为空或只包含空白符。</exception>
        public string Caption
        {
            get
            {
                int index;
                if (null != m_themeGridRange)
                {
                    index = m_themeGridRange.IndexOf(this);
                    if (-1 == index)
                    {
                        throw new ObjectDisposedException(this.GetType().Name,
                            RS.GetString(RS.HasDisposed));
                    }

                    return m_themeGridRange.GetCaption(index);
                }
                return m_caption;
            }
            set
            {
                // The collection reference is read once into t. The membership check runs before
                // the value checks, so an item that has left its collection throws
                // ObjectDisposedException even for a null value.
                ThemeGridRange t = m_themeGridRange;
                int index = -1;
                if (null != t)
                {
                    index = t.IndexOf(this);
                    if (-1 == index)
                    {
                        throw new ObjectDisposedException(this.GetType().Name,
                            RS.GetString(RS.HasDisposed));
                    }
                }

                // The constructor's rule applies in both modes: null and whitespace-only captions
                // are rejected.
                if (null == value)
                {
                    throw new ArgumentNullException("value",
                        RS.GetString(RS.ArgumentIsNull));
                }
                if (0 == value.Trim().Length)
                {
                    throw new ArgumentException(RS.GetString(RS.StringIsEmpty), "value");
                }

                if (null != t)
                {
                    // index still holds the position found above. It stays -1 only when t is null,
                    // in which case this branch is not taken.
                    t.SetCaption(index, value);
                }
                else
                {
                    m_caption = value;
                }
            }
        }

        ///<summary>
        ///栅格数据集专题图子项的等级颜色。
        ///</summary>
        /// <exception cref="System.ObjectDisposedException">该对象已经释放。</exception>
        public System.Drawing.Color Color
        {
            get
            {
                int index;
                if (null != m_themeGridRange)
                {
                    index = m_themeGridRange.IndexOf(this);
                    if (-1 == index)
                    {
                        throw new ObjectDisposedException(this.GetType().Name,
                            RS.GetString(RS.HasDisposed));
                    }

                    return m_themeGridRange.GetColor(index);
                }
                return m_color;
            }
            set
            {
                int index;
                if (null != m_themeGridRange)
                {
                    index = m_themeGridRange.IndexOf(this);
                    if (-1 == index)
                    {
                        throw new ObjectDisposedException(this.GetType().Name,
                            RS.GetString(RS.HasDisposed));
                    }

                    // The color is written into the collection at the current index. A detached
                    // item keeps it in m_color.
                    m_themeGridRange.SetColor(index, value);
                }
                else
                {
                    m_color = value;
                }
            }
        }

        #endregion Properties

        /// <summary>
        ///  获取有关 ThemeGridRangeItem 对象的描述信息。
        /// </summary>
        /// <returns> ThemeGridRangeItem 的描述信息。</returns>
        /// <exception cref="System.ObjectDisposedException">该对象已经释放。</exception>
        public override string ToString()
        {
            StringBuilder strBuilder = new StringBuilder();

            // Example: new ThemeGridRangeItem(0, 10, Color.Red, "Low") gives
            // {Caption="Low",Start=0,End=10,Visible=True,Color=Color [Red]}. Start and End follow
            // the current culture.
            strBuilder.Append("{Caption=\"");
            // On an attached item, each property repeats the IndexOf lookup, so ToString throws
            // ObjectDisposedException once the item has left its collection.
            strBuilder.Append(this.Caption);

            strBuilder.Append("\",Start=");
            strBuilder.Append(this.Start.ToString(System.Globalization.CultureInfo.CurrentCulture));

            strBuilder.Append(",End=");
            strBuilder.Append(this.End.ToString(System.Globalization.CultureInfo.CurrentCulture));

            strBuilder.Append(",Visible=");
            strBuilder.Append(this.IsVisible);

            strBuilder.Append(",Color=");
            strBuilder.Append(this.Color.ToString());

            strBuilder.Append("}");

            return strBuilder.ToString();
        }
    }
}
