/*
 * Represents one range of a range theme: start and end values, a visibility flag, a caption and a
 * GeoStyle. An item works in one of two modes, chosen by m_themeRange. Items made by the public
 * constructors are standalone and keep every value in their own fields. An item made by the
 * internal constructor holds no values of its own. Each of its property reads and writes goes to
 * the owning ThemeRange, at the index that ThemeRange.IndexOf reports for this item, and the
 * property throws ObjectDisposedException when that index is -1.
 */
using System;
using System.Globalization;
using System.Text;
using SuperMap.Data;

namespace SuperMap.Mapping
{
	public class ThemeRangeItem
	{
		/// <summary>
		/// In standalone mode this is the item's own GeoStyle, created by the constructor; in bound
		/// mode the Style getter overwrites it with the owner's style.
		/// </summary>
		private GeoStyle m_geoStyle;

		private string m_caption;

		private bool m_visible;

		private double m_start;

		private double m_end;

		/// <summary>
		/// Null for standalone items; when set, Start, End, IsVisible and Caption ignore their
		/// backing fields and use this collection instead.
		/// </summary>
		private ThemeRange m_themeRange;

		/// <summary>
		/// Clears m_themeRange, so each public constructor that calls it yields a standalone item.
		/// </summary>
		private void Initialize(double start, double end, bool visible, GeoStyle style, string caption)
		{
			m_themeRange = null;
			m_start = start;
			m_end = end;
			m_visible = visible;
			m_caption = caption;
			m_geoStyle = style;
		}

		/// <summary>
		/// Reads through the public properties, so copying a bound item captures the collection's
		/// current values; the copy gets a fresh GeoStyle reset from the source style and is
		/// standalone.
		/// </summary>
		public ThemeRangeItem(ThemeRangeItem themeRangeItem)
		{
			GeoStyle geoStyle = GeoStyle.CreateObjectsManagedInstance();
			geoStyle.Reset(themeRangeItem.Style);
			Initialize(themeRangeItem.Start, themeRangeItem.End, themeRangeItem.IsVisible, geoStyle, themeRangeItem.Caption);
		}

		/// <summary>
		/// Caption must be non-null and not whitespace only, and style must still have a native
		/// handle; the item keeps a new GeoStyle reset from style rather than the caller's object,
		/// and starts visible.
		/// </summary>
		public unsafe ThemeRangeItem(double start, double end, GeoStyle style, string caption)
		{
			if (null == caption)
			{
				throw new ArgumentNullException("caption", RS.GetString(RS.ArgumentIsNull));
			}
			if (0 == caption.Trim().Length)
			{
				throw new ArgumentException(RS.GetString(RS.StringIsEmpty), "caption");
			}
			if (style.ugcHandle == null)
			{
				throw new ObjectDisposedException("style", RS.GetString(RS.HasDisposed));
			}
			GeoStyle geoStyle = GeoStyle.CreateObjectsManagedInstance();
			geoStyle.Reset(style);
			Initialize(start, end, visible: true, geoStyle, caption);
		}

		public unsafe ThemeRangeItem(double start, double end, GeoStyle style)
		{
			if (style.ugcHandle == null)
			{
				throw new ObjectDisposedException("style", RS.GetString(RS.HasDisposed));
			}
			GeoStyle geoStyle = GeoStyle.CreateObjectsManagedInstance();
			geoStyle.Reset(style);
			Initialize(start, end, visible: true, geoStyle, "UntitledThemeRangeItem");
		}

		public ThemeRangeItem()
		{
			GeoStyle geoStyle = GeoStyle.CreateObjectsManagedInstance();
			// 3.4028234663852886E+38 is float.MaxValue, so the default range spans from
			// -float.MaxValue to float.MaxValue.
			Initialize(-3.4028234663852886E+38, 3.4028234663852886E+38, visible: true, geoStyle, "UntitledThemeRangeItem");
		}

		/// <summary>
		/// Binds the item to a ThemeRange; the value fields stay at their defaults because every
		/// property reads from the collection instead.
		/// </summary>
		internal ThemeRangeItem(ThemeRange themeRange)
		{
			m_themeRange = themeRange;
		}

		internal void ClearHandle()
		{
			GeoStyle geoStyle = m_geoStyle;
			if (geoStyle != null)
			{
				geoStyle.ClearHandle();
			}
		}

		public double Start
		{
			get
			{
				ThemeRange themeRange = m_themeRange;
				if (themeRange != null)
				{
					// The position is resolved on every access rather than stored; -1 means the
					// owner no longer contains this item.
					int index = themeRange.IndexOf(this);
					if (-1 == index)
					{
						throw new ObjectDisposedException("ThemeRangeItem", RS.GetString(RS.HasDisposed));
					}
					return m_themeRange.GetStart(index);
				}
				return m_start;
			}
			set
			{
				ThemeRange themeRange = m_themeRange;
				if (themeRange != null)
				{
					int index = themeRange.IndexOf(this);
					if (-1 == index)
					{
						throw new ObjectDisposedException("ThemeRangeItem", RS.GetString(RS.HasDisposed));
					}
					m_themeRange.SetStart(index, value);
				}
				else
				{
					m_start = value;
				}
			}
		}

		public double End
		{
			get
			{
				ThemeRange themeRange = m_themeRange;
				if (themeRange != null)
				{
					int index = themeRange.IndexOf(this);
					if (-1 == index)
					{
						throw new ObjectDisposedException("ThemeRangeItem", RS.GetString(RS.HasDisposed));
					}
					return m_themeRange.GetEnd(index);
				}
				return m_end;
			}
			set
			{
				ThemeRange themeRange = m_themeRange;
				if (themeRange != null)
				{
					int index = themeRange.IndexOf(this);
					if (-1 == index)
					{
						throw new ObjectDisposedException("ThemeRangeItem", RS.GetString(RS.HasDisposed));
					}
					m_themeRange.SetEnd(index, value);
				}
				else
				{
					m_end = value;
				}
			}
		}

		public bool IsVisible
		{
			get
			{
				ThemeRange themeRange = m_themeRange;
				if (themeRange != null)
				{
					int index = themeRange.IndexOf(this);
					if (-1 == index)
					{
						throw new ObjectDisposedException("ThemeRangeItem", RS.GetString(RS.HasDisposed));
					}
					return m_themeRange.GetVisible(index);
				}
				return m_visible;
			}
			set
			{
				ThemeRange themeRange = m_themeRange;
				if (themeRange != null)
				{
					int index = themeRange.IndexOf(this);
					if (-1 == index)
					{
						throw new ObjectDisposedException("ThemeRangeItem", RS.GetString(RS.HasDisposed));
					}
					m_themeRange.SetVisible(index, value);
				}
				else
				{
					m_visible = value;
				}
			}
		}

		public string Caption
		{
			get
			{
				ThemeRange themeRange = m_themeRange;
				if (themeRange != null)
				{
					int index = themeRange.IndexOf(this);
					if (-1 == index)
					{
						throw new ObjectDisposedException("ThemeRangeItem", RS.GetString(RS.HasDisposed));
					}
					return m_themeRange.GetCaption(index);
				}
				return m_caption;
			}
			set
			{
				// The owner index is resolved before the value is checked, so a detached bound
				// item throws ObjectDisposedException even for a null value.
				int index = -1;
				ThemeRange themeRange = m_themeRange;
				if (themeRange != null)
				{
					index = themeRange.IndexOf(this);
					if (-1 == index)
					{
						throw new ObjectDisposedException("ThemeRangeItem", RS.GetString(RS.HasDisposed));
					}
				}
				if (null == value)
				{
					throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
				}
				// Whitespace-only captions such as "  " are rejected, as in the constructor.
				if (0 == value.Trim().Length)
				{
					throw new ArgumentException(RS.GetString(RS.StringIsEmpty), "value");
				}
				themeRange = m_themeRange;
				if (themeRange != null)
				{
					themeRange.SetCaption(index, value);
				}
				else
				{
					m_caption = value;
				}
			}
		}

		public unsafe GeoStyle Style
		{
			get
			{
				if (null != m_themeRange)
				{
					int index = m_themeRange.IndexOf(this);
					if (-1 == index)
					{
						throw new ObjectDisposedException("ThemeRangeItem", RS.GetString(RS.HasDisposed));
					}
					// Replaces the cached field with whatever the owner returns, so the result
					// reflects the collection's current style.
					m_geoStyle = m_themeRange.GetStyle(index);
				}
				return m_geoStyle;
			}
			set
			{
				ThemeRange themeRange = m_themeRange;
				if (themeRange != null)
				{
					int index = themeRange.IndexOf(this);
					if (-1 == index)
					{
						throw new ObjectDisposedException("ThemeRangeItem", RS.GetString(RS.HasDisposed));
					}
					if (value.ugcHandle == null)
					{
						throw new ObjectDisposedException("value", RS.GetString(RS.HasDisposed));
					}
					m_themeRange.SetStyle(index, value);
				}
				else
				{
					if (value.ugcHandle == null)
					{
						throw new ObjectDisposedException("value", RS.GetString(RS.HasDisposed));
					}
					// Resets the item's existing GeoStyle from value instead of storing value, so
					// a style object previously returned by the getter is the one that changes.
					m_geoStyle.Reset(value);
				}
			}
		}

		/// <summary>
		/// Builds text such as {Caption="Low",Start=0,End=10,Visible=True,Style=...}; numbers use
		/// the current culture, and each property goes through the bound lookup, so a detached item
		/// throws here too.
		/// </summary>
		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("{Caption=\"" + Caption);
			double num = Start;
			stringBuilder.Append("\",Start=" + num.ToString(CultureInfo.CurrentCulture));
			num = End;
			stringBuilder.Append(",End=" + num.ToString(CultureInfo.CurrentCulture));
			bool isVisible = IsVisible;
			stringBuilder.Append(",Visible=" + isVisible);
			stringBuilder.Append(",Style=");
			stringBuilder.Append(Style.ToString());
			stringBuilder.Append("}");
			return stringBuilder.ToString();
		}
	}
}
