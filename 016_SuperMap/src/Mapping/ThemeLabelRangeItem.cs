/*
 * Holds one range item of a label theme: start and end values, a caption, a visibility flag, a
 * text style and an x/y offset for the label text. Whether m_ThemeLabelRangeItems is set picks one
 * of two modes. A detached item keeps every value in its own fields. An item made by the internal
 * constructor for a ThemeLabelRangeItems collection calls IndexOf on every property access and
 * reads or writes through that collection's Get/Set methods at the index found. In that mode the
 * fields are only a cache that each getter refreshes, and an index of -1 is reported as
 * ObjectDisposedException.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Text;

using SuperMap.Data;

namespace SuperMap.Mapping
{
	/// <summary>
	/// ThemeLabelRangeItem 范围标签项类型
	/// </summary>
	public class ThemeLabelRangeItem
	{
		/// <summary>
		/// Owning collection; null for items built by the public constructors. When set, every
		/// property goes through this collection, and the fields below are only refreshed by the
		/// getters.
		/// </summary>
		private ThemeLabelRangeItems m_ThemeLabelRangeItems;		//用于设置的从属的专题
		private TextStyle m_textStyle;
		private bool m_isVisible;
		private string m_caption;
		private double m_start;
		private double m_end;
		private double m_offsetX;
		private double m_offsetY;

		/// <summary>
		/// Shared tail of the public constructors; it clears the collection reference, so every
		/// item built through here is detached and keeps its values in the fields.
		/// </summary>
		private void Initialize(double start,
								 double end,
								 bool visible,
								 TextStyle style,
								 string caption,
								 double offsetX,
								 double offsetY
								 )
		{
			m_ThemeLabelRangeItems = null;
			m_start = start;
			m_end = end;
			m_isVisible = visible;
			m_textStyle = style;
			m_caption = caption;
			m_offsetX = offsetX;
			m_offsetY = offsetY;
		}

		/// <summary>
		/// 构造范围专题项
		/// </summary>
		/// <overloads>
		/// SuperMap.Mapping.ThemeLabelRangeItem.#ctor overloaded uses several
		/// signatures to let you create ThemeLabelRangeItem object.
		/// </overloads>
		/// <param name="themeLabelRangeItem">范围专题项</param>
		public ThemeLabelRangeItem(ThemeLabelRangeItem themeLabelRangeItem)
		{
			// Each value is read through the source's properties, so an attached source gives its
			// collection's current values; the new item stores a fresh TextStyle reset from the
			// source style instead of the source's own object.
			TextStyle textStyle = TextStyle.CreateObjectsManagedInstance();
			textStyle.Reset(themeLabelRangeItem.Style);
			Initialize(themeLabelRangeItem.Start, themeLabelRangeItem.End,
				themeLabelRangeItem.IsVisible, textStyle, themeLabelRangeItem.Caption, themeLabelRangeItem.OffsetX, themeLabelRangeItem.OffsetY);
		}

		/// <summary>
		/// 构造范围专题项
		/// </summary>
		/// <overloads>
		/// SuperMap.Mapping.ThemeLabelRangeItem.#ctor overloaded uses several
		/// signatures to let you create ThemeLabelRangeItem object.
		/// </overloads>
		/// <param name="start">专题图范围项的起始值</param>
		/// <param name="end">专题图范围项的结束值</param>
		/// <param name="style">专题图范围项的文本风格</param>
		/// <param name="caption">专题图范围项的标题</param>
		/// <param name="offsetX">专题标签文本相对于风格固定点的水平方向上的偏移量</param>
		/// <param name="offsetY">专题标签文本相对于风格固定点的垂直方向上的偏移量</param>
		/// <exception cref="System.ObjectDisposedException">参数style已释放时抛出该异常。</exception>
		public ThemeLabelRangeItem(double start, double end, TextStyle style, string caption, double offsetX, double offsetY)
		{
			// The style is checked before the caption, so a disposed style is reported even when
			// the caption is also invalid.
			unsafe
			{
				if (null == style.ugcHandle)
				{
					throw new ObjectDisposedException("style", RS.GetString(RS.HasDisposed));
				}
			}
			if (null == caption)
			{
				throw (new ArgumentNullException("caption", RS.GetString(RS.ArgumentIsNull)));
			}
			// Trim makes a caption of only whitespace, such as "   ", count as empty and be
			// rejected like "".
			if (0 == caption.Trim().Length)
			{
				throw (new ArgumentException(RS.GetString(RS.StringIsEmpty), "caption"));
			}
			// The item stores this new instance rather than the argument, so m_textStyle and the
			// caller's style are different objects.
			TextStyle textstyle = TextStyle.CreateObjectsManagedInstance();
			textstyle.Reset(style);
			Initialize(start, end, true, textstyle, caption, offsetX, offsetY);
		}


		/// <summary>
		/// 构造范围专题项
		/// </summary>
		/// <overloads>
		/// SuperMap.Mapping.ThemeLabelRangeItem.#ctor overloaded uses several
		/// signatures to let you create ThemeLabelRangeItem object.
		/// </overloads>
		/// <param name="start">专题图范围项的起始值</param>
		/// <param name="end">专题图范围项的结束值</param>
		/// <param name="style">专题图范围项的文本风格</param>
		/// <param name="caption">专题图范围项的标题</param>
		/// <exception cref="System.ObjectDisposedException">参数style已释放时抛出该异常。</exception>
		public ThemeLabelRangeItem(double start, double end, TextStyle style, string caption)
		{
			unsafe
			{
				if (null == style.ugcHandle)
				{
					throw new ObjectDisposedException("style", RS.GetString(RS.HasDisposed));
				}
			}
			if (null == caption)
			{
				throw (new ArgumentNullException("caption", RS.GetString(RS.ArgumentIsNull)));
			}
			if (0 == caption.Trim().Length)
			{
				throw (new ArgumentException(RS.GetString(RS.StringIsEmpty), "caption"));
			}
			TextStyle textstyle = TextStyle.CreateObjectsManagedInstance();
			textstyle.Reset(style);
			// Same as the fuller overload with both offsets set to 0 and the item visible.
			Initialize(start, end, true, textstyle, caption, 0, 0);
		}


		/// <summary>
		/// 构造范围专题项
		/// </summary>
		/// <overloads>
		/// SuperMap.Mapping.ThemeLabelRangeItem.#ctor overloaded uses several
		/// signatures to let you create ThemeLabelRangeItem object.
		/// </overloads>
		/// <param name="start">专题图范围项的起始值</param>
		/// <param name="end">专题图范围项的结束值</param>
		/// <param name="style">专题图范围项的文本风格</param>
		/// <exception cref="System.ObjectDisposedException">参数style已释放时抛出该异常。</exception>
		public ThemeLabelRangeItem(double start, double end, TextStyle style)
		{
			unsafe
			{
				if (null == style.ugcHandle)
				{
					throw new ObjectDisposedException("style", RS.GetString(RS.HasDisposed));
				}
			}
			TextStyle textstyle = TextStyle.CreateObjectsManagedInstance();
			textstyle.Reset(style);
			// No caption is taken, so a fixed placeholder title is used and no caption check is
			// needed; the item is visible with zero offsets.
			Initialize(start, end, true, textstyle, "UntitledThemeLabelRangeItem", 0, 0);
		}


		/// <summary>
		/// 构造范围专题项
		/// </summary>
		/// <overloads>
		/// SuperMap.Mapping.ThemeLabelRangeItem.#ctor overloaded uses several
		/// signatures to let you create ThemeLabelRangeItem object.
		/// </overloads>
		public ThemeLabelRangeItem()
		{
			TextStyle textstyle = TextStyle.CreateObjectsManagedInstance();
			// With no bounds given, Start and End become float.MinValue and float.MaxValue widened
			// to double, about -3.4e38 and 3.4e38, not the double limits; the style is a new
			// default instance with no Reset.
			Initialize(float.MinValue, float.MaxValue, true, textstyle, "UntitledThemeLabelRangeItem", 0, 0);
		}

		/// <summary>
		/// Only the owner is set, so the fields keep their defaults (null, 0, false) until a getter
		/// refreshes them from the collection.
		/// </summary>
		internal ThemeLabelRangeItem(ThemeLabelRangeItems themeLabelRangeItems)
		{
			m_ThemeLabelRangeItems = themeLabelRangeItems;
		}

		internal void ClearHandle()
		{
			// m_textStyle is null for an item from the internal constructor until its first Style
			// get, hence the check; in attached mode it holds whatever that get last returned.
			if (m_textStyle != null)
			{
				m_textStyle.ClearHandle();
			}
		}

		/// <summary>
		/// 范围专题项的标题
		/// </summary>
		public string Caption
		{
			get
			{
				int index;
				// The position is looked up on every read rather than stored, and the collection's
				// value is cached in m_caption before it is returned.
				if (null != m_ThemeLabelRangeItems)
				{
					index = m_ThemeLabelRangeItems.IndexOf(this);
					if (-1 == index)
					{
						throw (new ObjectDisposedException("ThemeLabelRangeItem", RS.GetString(RS.HasDisposed)));
					}
					m_caption = m_ThemeLabelRangeItems.GetCaption(index);
				}
				return m_caption;
			}
			set
			{
				// Starts at -1 only so the variable is assigned; it is used only when the
				// collection is set, and by then IndexOf has replaced it.
				int index = -1;
				if (null != m_ThemeLabelRangeItems)
				{
					index = m_ThemeLabelRangeItems.IndexOf(this);
					if (-1 == index)
					{
						throw (new ObjectDisposedException("ThemeLabelRangeItem", RS.GetString(RS.HasDisposed)));
					}
				}
				// The ownership check runs first, so a removed item reports
				// ObjectDisposedException even for a null or blank value.
				if (value == null)
				{
					throw (new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull)));
				}
				if (0 == value.Trim().Length)
				{
					throw (new ArgumentException(RS.GetString(RS.StringIsEmpty), "value"));
				}
				// Attached writes go only to the collection; m_caption catches up on the next get.
				if (null != m_ThemeLabelRangeItems)
				{
					m_ThemeLabelRangeItems.SetCaption(index, value);
				}
				else
				{
					m_caption = value;
				}
			}
		}

		/// <summary>
		/// 文本风格
		/// </summary>
		public TextStyle Style
		{
			get
			{
				if (null != m_ThemeLabelRangeItems)
				{
					int index = m_ThemeLabelRangeItems.IndexOf(this);
					if (-1 == index)
					{
						throw new ObjectDisposedException("ThemeLabelRangeItem", RS.GetString(RS.HasDisposed));
					}
					// The cached reference is replaced by the object GetStyle returns for this
					// index.
					m_textStyle = m_ThemeLabelRangeItems.GetStyle(index);
				}
				return m_textStyle;
			}
			set
			{
				int index;
				if (null != m_ThemeLabelRangeItems)
				{
					index = m_ThemeLabelRangeItems.IndexOf(this);
					if (-1 == index)
					{
						throw (new ObjectDisposedException("ThemeLabelRangeItem", RS.GetString(RS.HasDisposed)));
					}
					unsafe
					{
						// The value's handle is checked only after the item's own position is
						// confirmed.
						if (null == value.ugcHandle)
						{
							throw (new ObjectDisposedException("value", RS.GetString(RS.HasDisposed)));
						}
					}
					m_ThemeLabelRangeItems.SetStyle(index, value);
				}
				else
				{
					unsafe
					{
						if (null == value.ugcHandle)
						{
							throw (new ObjectDisposedException("value", RS.GetString(RS.HasDisposed)));
						}
					}
					// Detached: the stored instance is reset from value rather than replaced, so
					// m_textStyle stays the object created by the constructor.
					m_textStyle.Reset(value);
				}
			}
		}

		/// <summary>
		/// 是否显示此专题项
		/// </summary>
		public bool IsVisible
		{
			get
			{
				int index;
				if (null != m_ThemeLabelRangeItems)
				{
					index = m_ThemeLabelRangeItems.IndexOf(this);
					if (-1 == index)
					{
						throw (new ObjectDisposedException("ThemeLabelRangeItem", RS.GetString(RS.HasDisposed)));
					}
					// Same pattern as Caption: look up the index, refresh the cached field, then
					// return it.
					m_isVisible = m_ThemeLabelRangeItems.GetVisible(index);
				}
				return m_isVisible;
			}
			set
			{
				int index;
				if (null != m_ThemeLabelRangeItems)
				{
					index = m_ThemeLabelRangeItems.IndexOf(this);
					if (-1 == index)
					{
						throw (new ObjectDisposedException("ThemeLabelRangeItem", RS.GetString(RS.HasDisposed)));
					}
					// Attached writes skip m_isVisible; only the next get updates it.
					m_ThemeLabelRangeItems.SetVisible(index, value);
				}
				else
				{
					m_isVisible = value;
				}
			}
		}

		/// <summary>
		/// 返回或设置范围专题项的起始值
		/// </summary>
		public double Start
		{
			get
			{
				int index;
				if (null != m_ThemeLabelRangeItems)
				{
					index = m_ThemeLabelRangeItems.IndexOf(this);
					if (-1 == index)
					{
						throw (new ObjectDisposedException("ThemeLabelRangeItem", RS.GetString(RS.HasDisposed)));
					}
					m_start = m_ThemeLabelRangeItems.GetStart(index);
				}
				return m_start;
			}
			set
			{
				int index;
				if (null != m_ThemeLabelRangeItems)
				{
					index = m_ThemeLabelRangeItems.IndexOf(this);
					if (-1 == index)
					{
						throw (new ObjectDisposedException("ThemeLabelRangeItem", RS.GetString(RS.HasDisposed)));
					}
					// Each bound is stored as given, independently of the other one.
					m_ThemeLabelRangeItems.SetStart(index, value);
				}
				else
				{
					m_start = value;
				}
			}
		}

		/// <summary>
		/// 返回或设置范围专题项的结束值
		/// </summary>
		public double End
		{
			get
			{
				int index;
				if (null != m_ThemeLabelRangeItems)
				{
					index = m_ThemeLabelRangeItems.IndexOf(this);
					if (-1 == index)
					{
						throw (new ObjectDisposedException("ThemeLabelRangeItem", RS.GetString(RS.HasDisposed)));
					}
					m_end = m_ThemeLabelRangeItems.GetEnd(index);
				}
				return m_end;
			}
			set
			{
				int index;
				if (null != m_ThemeLabelRangeItems)
				{
					index = m_ThemeLabelRangeItems.IndexOf(this);
					if (-1 == index)
					{
						throw (new ObjectDisposedException("ThemeLabelRangeItem", RS.GetString(RS.HasDisposed)));
					}
					// As with Start, attached writes reach only the collection and m_end is
					// refreshed on the next get.
					m_ThemeLabelRangeItems.SetEnd(index, value);
				}
				else
				{
					m_end = value;
				}
			}
		}

		/// <summary>
		/// 标签专题图专题标注文本在水平方向上的偏移量。
		/// </summary>
		public double OffsetX
		{
			get
			{
				int index;
				if (null != m_ThemeLabelRangeItems)
				{
					index = m_ThemeLabelRangeItems.IndexOf(this);
					if (-1 == index)
					{
						throw (new ObjectDisposedException("ThemeLabelRangeItem", RS.GetString(RS.HasDisposed)));
					}
					m_offsetX = m_ThemeLabelRangeItems.GetOffsetX(index);
				}
				return m_offsetX;
			}
			set
			{
				int index;
				if (null != m_ThemeLabelRangeItems)
				{
					index = m_ThemeLabelRangeItems.IndexOf(this);
					if (-1 == index)
					{
						throw (new ObjectDisposedException("ThemeLabelRangeItem", RS.GetString(RS.HasDisposed)));
					}
					// The offsets take any double and are passed on unchanged.
					m_ThemeLabelRangeItems.SetOffsetX(index, value);
				}
				else
				{
					m_offsetX = value;
				}
			}
		}

		/// <summary>
		/// 标签专题图专题标注文本在垂直方向上的偏移量。
		/// </summary>
		public double OffsetY
		{
			get
			{
				int index;
				if (null != m_ThemeLabelRangeItems)
				{
					index = m_ThemeLabelRangeItems.IndexOf(this);
					if (-1 == index)
					{
						throw (new ObjectDisposedException("ThemeLabelRangeItem", RS.GetString(RS.HasDisposed)));
					}
					m_offsetY = m_ThemeLabelRangeItems.GetOffsetY(index);
				}
				return m_offsetY;
			}
			set
			{
				int index;
				if (null != m_ThemeLabelRangeItems)
				{
					index = m_ThemeLabelRangeItems.IndexOf(this);
					if (-1 == index)
					{
						throw (new ObjectDisposedException("ThemeLabelRangeItem", RS.GetString(RS.HasDisposed)));
					}
					m_ThemeLabelRangeItems.SetOffsetY(index, value);
				}
				else
				{
					m_offsetY = value;
				}
			}
		}

		/// <summary>
		/// 获取范围标签专题项对象的字符串信息
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Each part is read through the public properties, so an attached item does one
			// IndexOf lookup per read (Style four times) and throws ObjectDisposedException once
			// removed. For caption "A", Start 0, End 10 and visible, the text begins
			// {Caption="A",Start=0,End=10,Visible=True,Style={name=. Numbers follow the current
			// culture, so 1.5 may print as 1,5.
			StringBuilder result = new StringBuilder();

			result.Append("{Caption=\"" + this.Caption);
			double _start = this.Start;
			result.Append("\",Start=" + _start.ToString(CultureInfo.CurrentCulture));
			double _end = this.End;
			result.Append(",End=" + _end.ToString(CultureInfo.CurrentCulture));
			bool _IsVisible = this.IsVisible;
			result.Append(",Visible=" + _IsVisible.ToString());
			result.Append(",Style={name=" + this.Style.FontName);
			double _width = this.Style.FontWidth;
			result.Append(",width=" + _width.ToString(CultureInfo.CurrentCulture));
			double _height = this.Style.FontHeight;
			result.Append(",height=" + _height.ToString(CultureInfo.CurrentCulture));
			Color _color = this.Style.ForeColor;
			result.Append(",color=" + _color.ToString());
			double x = this.OffsetX;
			result.Append(",offsetX=" + x.ToString());
			double y = this.OffsetY;
			result.Append(",offsetY=" + y.ToString());
			result.Append("}}");
			return result.ToString();
		}

	}
}
