/*
 * Holds one entry of a grid unique-value theme: a numeric cell value paired with a color, a
 * caption and a visibility flag. The item works in one of two modes, chosen by whether
 * m_themeGridUnique is set. Detached items are built by the public constructors and keep all four
 * values in their own fields. Attached items are built by the internal constructor and hold no
 * values of their own. For an attached item, every property getter and setter finds the item's
 * current position with IndexOf(this) and reads or writes that slot in the owning theme, throwing
 * ObjectDisposedException once the item can no longer be found there.
 */
namespace SuperMap.Mapping
{
    using SuperMap.Data;
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using System.Text;

    public class ThemeGridUniqueItem
    {
        private Color m_color;
        private string m_caption;
        private bool m_isVisible;
        private double m_unique;
        /// <summary>
        /// When non-null, the owning theme holds the values and the four fields above are not read.
        /// When null, those fields are the values.
        /// </summary>
        private ThemeGridUnique m_themeGridUnique;

        /// <summary>
        /// Every public constructor ends here, so each one produces a detached item that stores the
        /// given values in its fields.
        /// </summary>
        private void Initialze(double unique, [MarshalAs(UnmanagedType.U1)] bool visible, Color color, string caption)
        {
            this.m_themeGridUnique = null;
            this.m_unique = unique;
            this.m_isVisible = visible;
            this.m_caption = caption;
            this.m_color = color;
        }

        public ThemeGridUniqueItem(double unique, Color color, string caption)
        {
            // Null is rejected with ArgumentNullException. A caption that is empty or only
            // whitespace, for example "  ", is rejected with ArgumentException. The Caption setter
            // applies the same two checks.
            if (null == caption)
            {
                throw new ArgumentNullException("caption", RS.GetString("ArgumentIsNull"));
            }
            if (0 == caption.Trim().Length)
            {
                throw new ArgumentException(RS.GetString("StringIsEmpty"), "caption");
            }
            this.Initialze(unique, true, color, caption);
        }

        public ThemeGridUniqueItem(double unique, Color color)
        {
            // No caption check is needed here because the fixed default caption is non-empty.
            this.Initialze(unique, true, color, "UntitledThemeGridUniqueItem");
        }

        public ThemeGridUniqueItem(ThemeGridUniqueItem themeGridUniqueItem)
        {
            // Values are read through the source's properties, so an attached source contributes
            // the theme's current values. The copy itself is always detached, and the source must
            // be non-null.
            Color color = themeGridUniqueItem.Color;
            this.Initialze(themeGridUniqueItem.Unique, themeGridUniqueItem.IsVisible, color, themeGridUniqueItem.Caption);
        }

        public ThemeGridUniqueItem()
        {
            // default(Color) is the empty color. The default item has value 0.0, is visible and
            // carries the placeholder caption.
            Color color = new Color();
            this.Initialze(0.0, true, color, "UntitledThemeGridUniqueItem");
        }

        internal ThemeGridUniqueItem(ThemeGridUnique themeGridUnique)
        {
            // Only the owner is set here. The value fields keep their defaults and are not
            // consulted while the owner is non-null.
            this.m_themeGridUnique = themeGridUnique;
        }

        public string Caption
        {
            get
            {
                if (this.m_themeGridUnique != null)
                {
                    // The index is looked up on every access rather than stored, so the item
                    // follows its entry if others are added or removed before it. A result of -1
                    // means the item is no longer in the theme.
                    int index = this.m_themeGridUnique.IndexOf(this);
                    if (index == -1)
                    {
                        throw new ObjectDisposedException("ThemeGridUniqueItem", RS.GetString("HasDisposed"));
                    }
                    return this.m_themeGridUnique.GetCaption(index);
                }
                return this.m_caption;
            }
            set
            {
                // The owner lookup runs before the argument checks, so a removed item reports
                // ObjectDisposedException even when value is also null or blank.
                int index = -1;
                if (this.m_themeGridUnique != null)
                {
                    index = this.m_themeGridUnique.IndexOf(this);
                    if (index == -1)
                    {
                        throw new ObjectDisposedException("ThemeGridUniqueItem", RS.GetString("HasDisposed"));
                    }
                }
                if (null == value)
                {
                    throw new ArgumentNullException("value", RS.GetString("ArgumentIsNull"));
                }
                if (0 == value.Trim().Length)
                {
                    throw new ArgumentException(RS.GetString("StringIsEmpty"), "value");
                }
                // An attached item writes through to the theme at the index found above and leaves
                // m_caption unchanged.
                if (this.m_themeGridUnique != null)
                {
                    this.m_themeGridUnique.SetCaption(index, value);
                }
                else
                {
                    this.m_caption = value;
                }
            }
        }

        public Color Color
        {
            get
            {
                if (this.m_themeGridUnique != null)
                {
                    int index = this.m_themeGridUnique.IndexOf(this);
                    if (index == -1)
                    {
                        throw new ObjectDisposedException("ThemeGridUniqueItem", RS.GetString("HasDisposed"));
                    }
                    return this.m_themeGridUnique.GetColor(index);
                }
                return this.m_color;
            }
            set
            {
                if (this.m_themeGridUnique != null)
                {
                    int index = this.m_themeGridUnique.IndexOf(this);
                    if (index == -1)
                    {
                        throw new ObjectDisposedException("ThemeGridUniqueItem", RS.GetString("HasDisposed"));
                    }
                    this.m_themeGridUnique.SetColor(index, value);
                }
                else
                {
                    this.m_color = value;
                }
            }
        }

        public bool IsVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (this.m_themeGridUnique != null)
                {
                    int index = this.m_themeGridUnique.IndexOf(this);
                    if (index == -1)
                    {
                        throw new ObjectDisposedException("ThemeGridUniqueItem", RS.GetString("HasDisposed"));
                    }
                    return this.m_themeGridUnique.GetVisible(index);
                }
                return this.m_isVisible;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.m_themeGridUnique != null)
                {
                    int index = this.m_themeGridUnique.IndexOf(this);
                    if (index == -1)
                    {
                        throw new ObjectDisposedException("ThemeGridUniqueItem", RS.GetString("HasDisposed"));
                    }
                    this.m_themeGridUnique.SetVisible(index, value);
                }
                else
                {
                    this.m_isVisible = value;
                }
            }
        }

        public double Unique
        {
            get
            {
                if (this.m_themeGridUnique != null)
                {
                    int index = this.m_themeGridUnique.IndexOf(this);
                    if (index == -1)
                    {
                        throw new ObjectDisposedException("ThemeGridUniqueItem", RS.GetString("HasDisposed"));
                    }
                    return this.m_themeGridUnique.GetUnique(index);
                }
                return this.m_unique;
            }
            set
            {
                if (this.m_themeGridUnique != null)
                {
                    int index = this.m_themeGridUnique.IndexOf(this);
                    if (index == -1)
                    {
                        throw new ObjectDisposedException("ThemeGridUniqueItem", RS.GetString("HasDisposed"));
                    }
                    this.m_themeGridUnique.SetUnique(index, value);
                }
                else
                {
                    this.m_unique = value;
                }
            }
        }

        public override string ToString()
        {
            // Builds text such as {Caption="Soil",Unique=3.5,Visible=True,Color=Color [Red]}.
            // Every value is read through its property, so an attached item shows the theme's
            // values and a removed one throws. The number is formatted in the current culture, so
            // where the decimal separator is a comma, 3.5 prints as 3,5.
            StringBuilder builder = new StringBuilder();
            builder.Append("{Caption=\"");
            builder.Append(this.Caption);
            builder.Append("\",Unique=");
            double unique = this.Unique;
            builder.Append(unique.ToString(CultureInfo.CurrentCulture));
            builder.Append(",Visible=");
            bool visible = this.IsVisible;
            builder.Append(visible.ToString());
            builder.Append(",Color=");
            Color color = this.Color;
            builder.Append(color.ToString());
            builder.Append("}");
            return builder.ToString();
        }
    }
}
