/*
 * Holds one unique-value item of a label theme: a unique value, a caption, a visibility flag, a
 * text style and an x/y offset for the label text. Whether m_ThemeLabelUniqueItems is set picks
 * one of two modes. A detached item keeps its values in its own fields. An item made by the
 * internal constructor for a ThemeLabelUniqueItems collection calls IndexOf on each property
 * access and goes through that collection's Get/Set methods at the index found, with -1 reported
 * as ObjectDisposedException. In that mode the fields are only caches that the getters refresh.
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
	/// ThemeLabelUniqueItem 表达标签专题图的单值专题项信息类
	/// </summary>
	public partial class ThemeLabelUniqueItem
	{
		/// <summary>
		/// Owning collection; null for items from the public constructors. When set, the fields
		/// below are only caches refreshed by the getters.
		/// </summary>
		private ThemeLabelUniqueItems m_ThemeLabelUniqueItems;		//从属的专题
		private TextStyle m_textStyle;						//文本风格（注记风格）
		private bool m_isVisible;							//是否显示此专题项
		private string m_caption;							//专题项的标题
		private string m_unique;							//专题项的单值
		private double m_offsetX;							//专题标签文本相对于风格固定点的水平方向上的偏移量
		private double m_offsetY;							//专题标签文本相对于风格固定点的垂直方向上的偏移量

		/// <summary>
		/// Shared tail of the public constructors; it clears the collection reference, so every
		/// such item starts detached.
		/// </summary>
		private void Initialize(string unique,
								bool visible,
								TextStyle textStyle,
								string caption,
								double offsetX,
								double offsetY
								)
		{
			m_ThemeLabelUniqueItems = null;
			m_unique = unique;
			m_isVisible = visible;
			m_textStyle = textStyle;
			m_caption = caption;
			m_offsetX = offsetX;
			m_offsetY = offsetY;
		}

		/// <summary>
		/// 构造单值专题项
		/// </summary>
		/// <overloads>
		/// SuperMap.Mapping.ThemeLabelUniqueItem.#ctor overloaded uses several
		/// signatures to let you create ThemeLabelUniqueItem object.
		/// </overloads>
		/// <param name="themeUniqueItem">单值专题项</param>
		public ThemeLabelUniqueItem(ThemeLabelUniqueItem themeUniqueItem)
		{
			// Values are read through the source's properties, so an attached source gives its
			// collection's current values; the copy holds a fresh TextStyle reset from the
			// source's style.
			TextStyle textstyle = TextStyle.CreateObjectsManagedInstance();
			textstyle.Reset(themeUniqueItem.Style);
			Initialize(themeUniqueItem.Unique, themeUniqueItem.IsVisible, textstyle, themeUniqueItem.Caption, themeUniqueItem.OffsetX, themeUniqueItem.OffsetY);
		}

		/// <summary>
		/// 构造单值专题项
		/// </summary>
		/// <overloads>
		/// SuperMap.Mapping.ThemeLabelUniqueItem.#ctor overloaded uses several
		/// signatures to let you create ThemeLabelUniqueItem object.
		/// </overloads>
		/// <param name="unique">单值</param>
		/// <param name="caption">专题项的标签信息</param>
		/// <param name="style">单值信息对应的文本风格</param>
		/// <param name="offsetX">专题标签文本相对于风格固定点的水平方向上的偏移量</param>
		/// <param name="offsetY">专题标签文本相对于风格固定点的垂直方向上的偏移量</param>
		/// <exception cref="System.ArgumentNullException">参数caption是空对象时抛出该异常。</exception>
		/// <exception cref="System.ArgumentException">参数caption是字符串长度为0时抛出该异常。</exception>
		/// <exception cref="System.ObjectDisposedException">参数style已释放时抛出该异常。</exception>
		public ThemeLabelUniqueItem(string unique, string caption, TextStyle style, double offsetX, double offsetY)
		{
			// A null unique value is stored as string.Empty instead of being rejected, unlike a
			// null caption.
			if (null == unique)
			{
				unique = string.Empty;
			}
			if (null == caption)
			{
				throw (new ArgumentNullException("caption", RS.GetString(RS.ArgumentIsNull)));
			}
			// Trim makes a whitespace-only caption such as "  " count as empty.
			if (0 == caption.Trim().Length)
			{
				throw (new ArgumentException(RS.GetString(RS.StringIsEmpty), "caption"));
			}
			// Here the caption is checked before the style, so a bad caption is reported even if
			// the style is also disposed.
			unsafe
			{
				if (null == style.ugcHandle)
				{
					throw (new ObjectDisposedException(RS.GetString(RS.HasDisposed), "style"));
				}
			}
			// The item keeps this new instance, not the argument, so m_textStyle and the caller's
			// style are different objects.
			TextStyle textstyle = TextStyle.CreateObjectsManagedInstance();
			textstyle.Reset(style);
			Initialize(unique, true, textstyle, caption, offsetX, offsetY);
		}

		/// <summary>
		/// 构造单值专题项
		/// </summary>
		/// <overloads>
		/// SuperMap.Mapping.ThemeLabelUniqueItem.#ctor overloaded uses several
		/// signatures to let you create ThemeLabelUniqueItem object.
		/// </overloads>
		/// <param name="unique">单值</param>
		/// <param name="caption">专题项的标签信息</param>
		/// <param name="style">单值信息对应的文本风格</param>
		/// <exception cref="System.ArgumentNullException">参数caption是空对象时抛出该异常。</exception>
		/// <exception cref="System.ArgumentException">参数caption是字符串长度为0时抛出该异常。</exception>
		/// <exception cref="System.ObjectDisposedException">参数style已释放时抛出该异常。</exception>
		public ThemeLabelUniqueItem(string unique, string caption, TextStyle style)
		{
			if (null == unique)
			{
				unique = string.Empty;
			}
			if (null == caption)
			{
				throw (new ArgumentNullException("caption", RS.GetString(RS.ArgumentIsNull)));
			}
			if (0 == caption.Trim().Length)
			{
				throw (new ArgumentException(RS.GetString(RS.StringIsEmpty), "caption"));
			}
			unsafe
			{
				if (null == style.ugcHandle)
				{
					throw (new ObjectDisposedException(RS.GetString(RS.HasDisposed), "style"));
				}
			}
			TextStyle textstyle = TextStyle.CreateObjectsManagedInstance();
			textstyle.Reset(style);
			// Same as the fuller overload with both offsets 0 and the item visible.
			Initialize(unique, true, textstyle, caption, 0, 0);
		}


		/// <summary>
		/// 构造单值专题项
		/// </summary>
		/// <overloads>
		/// SuperMap.Mapping.ThemeLabelUniqueItem.#ctor overloaded uses several
		/// signatures to let you create ThemeLabelUniqueItem object.
		/// </overloads>
		/// <param name="unique">单值</param>
		/// <param name="style">单值信息对应的文本风格</param>
		/// <exception cref="System.ObjectDisposedException">参数style已释放时抛出该异常。</exception>
		public ThemeLabelUniqueItem(string unique, TextStyle style)
		{
			if (null == unique)
			{
				unique = string.Empty;
			}
			unsafe
			{
				if (null == style.ugcHandle)
				{
					throw (new ObjectDisposedException(RS.GetString(RS.HasDisposed), "style"));
				}
			}
			TextStyle textstyle = TextStyle.CreateObjectsManagedInstance();
			textstyle.Reset(style);
			// Without a caption a fixed placeholder title is used, so no caption check is done
			// here.
			Initialize(unique, true, textstyle, "UntitledThemeLabelUniqueItem", 0, 0);
		}

		/// <summary>
		/// 构造单值专题项
		/// </summary>
		/// <overloads>
		/// SuperMap.Mapping.ThemeLabelUniqueItem.#ctor overloaded uses several
		/// signatures to let you create ThemeLabelUniqueItem object.
		/// </overloads>
		public ThemeLabelUniqueItem()
		{
			// Default item: empty unique value, visible, placeholder caption, zero offsets and a
			// new TextStyle with no Reset.
			TextStyle textstyle = TextStyle.CreateObjectsManagedInstance();
			Initialize(string.Empty, true, textstyle, "UntitledThemeLabelUniqueItem", 0, 0);
		}

		/// <summary>
		/// Only the owner is set; caption, unique value and style stay null until a getter
		/// refreshes them from the collection.
		/// </summary>
		internal ThemeLabelUniqueItem(ThemeLabelUniqueItems items)
		{
			m_ThemeLabelUniqueItems = items;
		}
		internal void ClearHandle()
		{
			// m_textStyle is null for an item from the internal constructor until its first Style
			// get, hence the check.
			if (m_textStyle != null)
			{
				m_textStyle.ClearHandle();
			}
		}

		/// <summary>
		/// 返回或设置专题项标题
		/// </summary>
		public string Caption
		{
			get
			{
				int index;
				if (null != m_ThemeLabelUniqueItems)
				{
					// The index is looked up on every read rather than stored; the collection's
					// caption is cached in m_caption before it is returned.
					index = m_ThemeLabelUniqueItems.IndexOf(this);
					if (-1 == index)
					{
						throw (new ObjectDisposedException(RS.GetString(RS.HasDisposed), "ThemeLabelUniqueItem"));
					}
					m_caption = m_ThemeLabelUniqueItems.GetCaption(index);
				}
				return m_caption;
			}
			set
			{
				// Set to -1 only so the variable is assigned; it is read only when the collection
				// is set, after IndexOf has replaced it.
				int index = -1;
				if (null != m_ThemeLabelUniqueItems)
				{
					index = m_ThemeLabelUniqueItems.IndexOf(this);
					if (-1 == index)
					{
						throw (new ObjectDisposedException(RS.GetString(RS.HasDisposed), "ThemeLabelUniqueItem"));
					}
				}
				// Only null is rejected here; an empty or whitespace caption is accepted, unlike
				// in the constructors.
				if (null == value)
				{
					throw (new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull)));
				}
				if (null != m_ThemeLabelUniqueItems)
				{
					// Attached writes go only to the collection; m_caption changes on the next
					// get.
					m_ThemeLabelUniqueItems.SetCaption(index, value);
				}
				else
				{
					m_caption = value;
				}
			}
		}

		/// <summary>
		/// 文本风格（注记风格）
		/// </summary>
		public TextStyle Style
		{
			get
			{
				if (null != m_ThemeLabelUniqueItems)
				{
					int index = m_ThemeLabelUniqueItems.IndexOf(this);
					if (-1 == index)
					{
						throw new ObjectDisposedException("ThemeLabelUniqueItem", RS.GetString(RS.HasDisposed));
					}
					// The cached reference is replaced by the object GetStyle returns for this
					// index.
					m_textStyle = m_ThemeLabelUniqueItems.GetStyle(index);
				}
				return m_textStyle;
			}
			set
			{
				int index;
				if (null != m_ThemeLabelUniqueItems)
				{
					index = m_ThemeLabelUniqueItems.IndexOf(this);
					if (-1 == index)
					{
						throw (new ObjectDisposedException(RS.GetString(RS.HasDisposed), "ThemeLabelUniqueItem"));
					}
					unsafe
					{
						// The value's handle is checked only after the item's own position is
						// confirmed.
						if (null == value.ugcHandle)
						{
							throw (new ObjectDisposedException(RS.GetString(RS.HasDisposed), "value"));
						}
					}
					m_ThemeLabelUniqueItems.SetStyle(index, value);
				}
				else
				{
					unsafe
					{
						if (null == value.ugcHandle)
						{
							throw (new ObjectDisposedException(RS.GetString(RS.HasDisposed), "value"));
						}
					}
					// Detached: the existing instance is reset from value, so m_textStyle stays
					// the object created by the constructor.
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
				if (null != m_ThemeLabelUniqueItems)
				{
					index = m_ThemeLabelUniqueItems.IndexOf(this);
					if (-1 == index)
					{
						throw (new ObjectDisposedException(RS.GetString(RS.HasDisposed), "ThemeLabelUniqueItem"));
					}
					// Same pattern as Caption: the index is looked up, the field refreshed from
					// the collection and then returned.
					m_isVisible = m_ThemeLabelUniqueItems.GetVisible(index);
				}
				return m_isVisible;
			}
			set
			{
				int index;
				if (null != m_ThemeLabelUniqueItems)
				{
					index = m_ThemeLabelUniqueItems.IndexOf(this);
					if (-1 == index)
					{
						throw (new ObjectDisposedException(RS.GetString(RS.HasDisposed), "ThemeLabelUniqueItem"));
					}
					m_ThemeLabelUniqueItems.SetVisible(index, value);
				}
				else
				{
					m_isVisible = value;
				}
			}
		}


		/// <summary>
		/// 返回或设置专题项单值
		/// </summary>
		public string Unique
		{
			get
			{
				int index;
				if (null != m_ThemeLabelUniqueItems)
				{
					index = m_ThemeLabelUniqueItems.IndexOf(this);
					if (-1 == index)
					{
						throw (new ObjectDisposedException(RS.GetString(RS.HasDisposed), "ThemeUniqueItem"));
					}
					// The cached unique value is refreshed from the collection before it is
					// returned.
					m_unique = m_ThemeLabelUniqueItems.GetUnique(index);
				}
				return m_unique;
			}
			set
			{
				int index;
				if (null != m_ThemeLabelUniqueItems)
				{
					index = m_ThemeLabelUniqueItems.IndexOf(this);
					if (-1 == index)
					{
						throw (new ObjectDisposedException(RS.GetString(RS.HasDisposed), "ThemeLabelUniqueItem"));
					}
					// In both modes null is rejected, while the constructors turn a null unique
					// into string.Empty.
					if (value == null)
					{
						throw new ArgumentNullException("value");
					}
					m_ThemeLabelUniqueItems.SetUnique(index, value);
				}
				else
				{
					if (value == null)
					{
						throw new ArgumentNullException("value");
					}
					m_unique = value;
				}
			}
		}

		/// <summary>
		/// 标签专题图专题标注文本在水平方向上的偏移量。正值表示文本向右移动，负值表示文本向左移动
		/// </summary>
		public double OffsetX
		{
			get
			{
				int index;
				if (null != m_ThemeLabelUniqueItems)
				{
					index = m_ThemeLabelUniqueItems.IndexOf(this);
					if (-1 == index)
					{
						throw (new ObjectDisposedException("ThemeLabelItem", RS.GetString(RS.HasDisposed)));
					}
					m_offsetX = m_ThemeLabelUniqueItems.GetOffsetX(index);
				}
				return m_offsetX;
			}
			set
			{
				int index;
				if (null != m_ThemeLabelUniqueItems)
				{
					index = m_ThemeLabelUniqueItems.IndexOf(this);
					if (-1 == index)
					{
						throw (new ObjectDisposedException("ThemeLabelItem", RS.GetString(RS.HasDisposed)));
					}
					// Offsets take any double and are passed on unchanged; attached writes skip
					// m_offsetX until the next get.
					m_ThemeLabelUniqueItems.SetOffsetX(index, value);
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
				if (null != m_ThemeLabelUniqueItems)
				{
					index = m_ThemeLabelUniqueItems.IndexOf(this);
					if (-1 == index)
					{
						throw (new ObjectDisposedException("ThemeLabelItem", RS.GetString(RS.HasDisposed)));
					}
					m_offsetY = m_ThemeLabelUniqueItems.GetOffsetY(index);
				}
				return m_offsetY;
			}
			set
			{
				int index;
				if (null != m_ThemeLabelUniqueItems)
				{
					index = m_ThemeLabelUniqueItems.IndexOf(this);
					if (-1 == index)
					{
						throw (new ObjectDisposedException("ThemeLabelItem", RS.GetString(RS.HasDisposed)));
					}
					m_ThemeLabelUniqueItems.SetOffsetY(index, value);
				}
				else
				{
					m_offsetY = value;
				}
			}
		}

		/// <summary>
		/// 获取单值标签专题项对象的字符串信息
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Each part is read through the properties, so an attached item does one IndexOf per
			// read (Style four times) and throws once removed. For caption "A", unique "B" and
			// visible, the text begins {Caption="A",Unique=B,Visible=True,Style={name=. The unique
			// value is not quoted, and widths and heights follow the current culture.
			StringBuilder result = new StringBuilder();

			result.Append("{Caption=\"" + this.Caption);
			result.Append("\",Unique=" + this.Unique);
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
