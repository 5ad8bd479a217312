/*
 * Represents one entry of a unique-value theme: a unique value string, a visibility flag, a
 * caption and a GeoStyle. Items made by the public constructors are standalone and keep their
 * values in fields. An item made by the internal constructor forwards each property to its
 * ThemeUnique, at the index found by IndexOf, and throws ObjectDisposedException when that index
 * is -1. In bound mode the getters also copy the collection's value into the matching field.
 */
using System;
using System.Globalization;
using System.Text;
using SuperMap.Data;

namespace SuperMap.Mapping
{
	public class ThemeUniqueItem
	{
		private string m_caption;

		private bool m_isVisible;

		private GeoStyle m_style;

		private string m_unique;

		/// <summary>
		/// Null for standalone items; when set, the owner holds the values and the fields only
		/// cache what its getters last returned.
		/// </summary>
		private ThemeUnique m_themeUnique;

		/// <summary>
		/// Clears m_themeUnique, so each public constructor yields a standalone item.
		/// </summary>
		private void Initialize(string unique, bool visible, GeoStyle style, string caption)
		{
			m_themeUnique = null;
			m_unique = unique;
			m_isVisible = visible;
			m_style = style;
			m_caption = caption;
		}

		/// <summary>
		/// Reads through the properties, so a bound source contributes the collection's current
		/// values; the copy gets its own GeoStyle reset from the source style.
		/// </summary>
		public ThemeUniqueItem(ThemeUniqueItem themeUniqueItem)
		{
			GeoStyle geoStyle = GeoStyle.CreateObjectsManagedInstance();
			geoStyle.Reset(themeUniqueItem.Style);
			Initialize(themeUniqueItem.Unique, themeUniqueItem.IsVisible, geoStyle, themeUniqueItem.Caption);
		}

		public unsafe ThemeUniqueItem(string unique, string caption, GeoStyle style)
		{
			// A null unique becomes the empty string here, although the Unique setter rejects
			// null.
			if (null == unique)
			{
				unique = string.Empty;
			}
			if (null == caption)
			{
				throw new ArgumentNullException("caption", RS.GetString(RS.ArgumentIsNull));
			}
			// Caption must be non-null and not whitespace only; style must still own a native
			// handle, and the item keeps a new GeoStyle reset from it.
			if (0 == caption.Trim().Length)
			{
				throw new ArgumentException(RS.GetString(RS.StringIsEmpty), "caption");
			}
			if (style.ugcHandle == null)
			{
				throw new ObjectDisposedException(RS.GetString(RS.HasDisposed), "style");
			}
			GeoStyle geoStyle = GeoStyle.CreateObjectsManagedInstance();
			geoStyle.Reset(style);
			Initialize(unique, visible: true, geoStyle, caption);
		}

		public unsafe ThemeUniqueItem(string unique, GeoStyle style)
		{
			if (null == unique)
			{
				unique = string.Empty;
			}
			if (style.ugcHandle == null)
			{
				throw new ObjectDisposedException(RS.GetString(RS.HasDisposed), "style");
			}
			GeoStyle geoStyle = GeoStyle.CreateObjectsManagedInstance();
			geoStyle.Reset(style);
			// Uses a fixed default caption, so only style is checked.
			Initialize(unique, visible: true, geoStyle, "UntitledThemeUniqueItem");
		}

		public ThemeUniqueItem()
		{
			GeoStyle geoStyle = GeoStyle.CreateObjectsManagedInstance();
			// The default item has an empty unique value, is visible and uses a freshly created
			// GeoStyle.
			Initialize(string.Empty, visible: true, geoStyle, "UntitledThemeUniqueItem");
		}

		/// <summary>
		/// Binds the item to a ThemeUnique without setting any value fields; the getters fill them
		/// from the collection.
		/// </summary>
		internal ThemeUniqueItem(ThemeUnique themeUnique)
		{
			m_themeUnique = themeUnique;
		}

		internal void ClearHandle()
		{
			GeoStyle geoStyle = m_style;
			if (geoStyle != null)
			{
				geoStyle.ClearHandle();
			}
		}

		public string Unique
		{
			get
			{
				ThemeUnique themeUnique = m_themeUnique;
				if (themeUnique != null)
				{
					int index = themeUnique.IndexOf(this);
					if (-1 == index)
					{
						throw new ObjectDisposedException(RS.GetString(RS.HasDisposed), "ThemeUniqueItem");
					}
					// The value read from the owner is also cached in m_unique.
					m_unique = m_themeUnique.GetUnique(index);
				}
				return m_unique;
			}
			set
			{
				ThemeUnique themeUnique = m_themeUnique;
				if (themeUnique != null)
				{
					int index = themeUnique.IndexOf(this);
					if (-1 == index)
					{
						throw new ObjectDisposedException(RS.GetString(RS.HasDisposed), "ThemeUniqueItem");
					}
					// Null is rejected in both modes, even though the constructors map null to the
					// empty string.
					if (value == null)
					{
						throw new ArgumentNullException("value");
					}
					m_themeUnique.SetUnique(index, value);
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

		public bool IsVisible
		{
			get
			{
				ThemeUnique themeUnique = m_themeUnique;
				if (themeUnique != null)
				{
					int index = themeUnique.IndexOf(this);
					if (-1 == index)
					{
						throw new ObjectDisposedException(RS.GetString(RS.HasDisposed), "ThemeUniqueItem");
					}
					m_isVisible = m_themeUnique.GetVisible(index);
				}
				return m_isVisible;
			}
			set
			{
				ThemeUnique themeUnique = m_themeUnique;
				if (themeUnique != null)
				{
					int index = themeUnique.IndexOf(this);
					if (-1 == index)
					{
						throw new ObjectDisposedException(RS.GetString(RS.HasDisposed), "ThemeUniqueItem");
					}
					m_themeUnique.SetVisible(index, value);
				}
				else
				{
					m_isVisible = value;
				}
			}
		}

		public string Caption
		{
			get
			{
				ThemeUnique themeUnique = m_themeUnique;
				if (themeUnique != null)
				{
					int index = themeUnique.IndexOf(this);
					if (-1 == index)
					{
						throw new ObjectDisposedException(RS.GetString(RS.HasDisposed), "ThemeUniqueItem");
					}
					m_caption = m_themeUnique.GetCaption(index);
				}
				return m_caption;
			}
			set
			{
				int index = -1;
				ThemeUnique themeUnique = m_themeUnique;
				if (themeUnique != null)
				{
					// The owner index is resolved before value is checked, so a detached bound
					// item throws ObjectDisposedException even for a null value.
					index = themeUnique.IndexOf(this);
					if (-1 == index)
					{
						throw new ObjectDisposedException(RS.GetString(RS.HasDisposed), "ThemeUniqueItem");
					}
				}
				// Only null is rejected here; unlike the constructor, an empty or whitespace
				// caption is accepted.
				if (null == value)
				{
					throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
				}
				themeUnique = m_themeUnique;
				if (themeUnique != null)
				{
					themeUnique.SetCaption(index, value);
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
				if (null != m_themeUnique)
				{
					int index = m_themeUnique.IndexOf(this);
					if (-1 == index)
					{
						throw new ObjectDisposedException("ThemeUniqueItem", RS.GetString(RS.HasDisposed));
					}
					// Replaces m_style with the style returned by the owner.
					m_style = m_themeUnique.GetStyle(index);
				}
				return m_style;
			}
			set
			{
				ThemeUnique themeUnique = m_themeUnique;
				if (themeUnique != null)
				{
					int index = themeUnique.IndexOf(this);
					if (-1 == index)
					{
						throw new ObjectDisposedException(RS.GetString(RS.HasDisposed), "ThemeUniqueItem");
					}
					if (value.ugcHandle == null)
					{
						throw new ObjectDisposedException(RS.GetString(RS.HasDisposed), "value");
					}
					m_themeUnique.SetStyle(index, value);
				}
				else
				{
					if (value.ugcHandle == null)
					{
						throw new ObjectDisposedException(RS.GetString(RS.HasDisposed), "value");
					}
					// Resets the item's existing GeoStyle from value rather than storing value, so
					// a style object earlier returned by the getter is the one that changes.
					m_style.Reset(value);
				}
			}
		}

		/// <summary>
		/// Builds text such as
		/// {Caption="Roads",Unique=A1,Visible=True,Style={LineSymbolID=0,MarkerSymbolID=0,FillSymbolID=0}};
		/// only the style's three symbol IDs are written, and Style is read three times, each a
		/// separate owner lookup in bound mode.
		/// </summary>
		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("{Caption=\"");
			stringBuilder.Append(Caption);
			stringBuilder.Append("\",Unique=");
			stringBuilder.Append(Unique);
			stringBuilder.Append(",Visible=");
			bool isVisible = IsVisible;
			stringBuilder.Append(isVisible.ToString(CultureInfo.CurrentCulture));
			stringBuilder.Append(",Style={LineSymbolID=");
			int lineSymbolID = Style.LineSymbolID;
			stringBuilder.Append(lineSymbolID.ToString(CultureInfo.CurrentCulture));
			stringBuilder.Append(",MarkerSymbolID=");
			int markerSymbolID = Style.MarkerSymbolID;
			stringBuilder.Append(markerSymbolID.ToString(CultureInfo.CurrentCulture));
			stringBuilder.Append(",FillSymbolID=");
			int fillSymbolID = Style.FillSymbolID;
			stringBuilder.Append(fillSymbolID.ToString(CultureInfo.CurrentCulture));
			stringBuilder.Append("}}");
			return stringBuilder.ToString();
		}
	}
}
