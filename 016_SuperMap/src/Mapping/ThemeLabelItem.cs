/*
 * Represents one labelled value range of a label theme: start and end bounds, a caption, a
 * visibility flag, X and Y label offsets and a text style. Like the other theme items, it has two
 * modes. Items made by the public constructors are detached: they keep their values in fields and
 * own a private TextStyle copy. An item made by the internal constructor is tied to a ThemeLabel
 * and finds its slot with IndexOf(this) on every property access. For such an item, the scalar
 * getters also write each fetched value back into the matching field, so those fields hold the
 * last value read.
 */
namespace SuperMap.Mapping
{
    using SuperMap.Data;
    using System;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using System.Text;

    [Obsolete("use class ThemeLabelRangeItem")]
    public class ThemeLabelItem
    {
        private bool m_isVisible;
        private string m_caption;
        private double m_start;
        private double m_end;
        private double m_offsetX;
        private double m_offsetY;
        /// <summary>
        /// Every public constructor fills this with a fresh instance from
        /// CreateObjectsManagedInstance, loaded through Reset. It is never the caller's own object,
        /// and ClearHandle forwards to it.
        /// </summary>
        private TextStyle m_textStyle;
        /// <summary>
        /// Non-null only for items made by the internal constructor. It decides whether each
        /// property goes to the theme or to the fields above.
        /// </summary>
        private ThemeLabel m_themeLabel;

        public ThemeLabelItem(ThemeLabelItem themeLabelItem)
        {
            // A fresh style is created and loaded with the source's current style, so the copy
            // never shares a TextStyle object with the source. The resulting item is detached.
            TextStyle style1 = TextStyle.CreateObjectsManagedInstance();
            style1.Reset(themeLabelItem.Style);
            // The offsets come from the source's properties, so an attached source supplies the
            // theme's current values.
            this.Initialize(themeLabelItem.Start, themeLabelItem.End, themeLabelItem.IsVisible, style1, themeLabelItem.Caption, themeLabelItem.OffsetX, themeLabelItem.OffsetY);
        }

        public ThemeLabelItem(double start, double end, TextStyle style, string caption, double offsetX, double offsetY)
        {
            unsafe
            {
                // The style is checked first, so a disposed style is reported before any caption
                // problem. After that, null and blank captions are rejected the same way as in the
                // Caption setter.
                if (style.ugcHandle == null)
                {
                    throw new ObjectDisposedException("style", RS.GetString("HasDisposed"));
                }
                if (null == caption)
                {
                    throw new ArgumentNullException("caption", RS.GetString("ArgumentIsNull"));
                }
                if (0 == caption.Trim().Length)
                {
                    throw new ArgumentException(RS.GetString("StringIsEmpty"), "caption");
                }
                // Copying into a new instance lets the caller keep changing or disposing its own
                // style without affecting this item.
                TextStyle style1 = TextStyle.CreateObjectsManagedInstance();
                style1.Reset(style);
                this.Initialize(start, end, true, style1, caption, offsetX, offsetY);
            }
        }

        public ThemeLabelItem(double start, double end, TextStyle style, string caption)
        {
            TextStyle style1;
            unsafe
            {
                if (style.ugcHandle == null)
                {
                    throw new ObjectDisposedException("style", RS.GetString("HasDisposed"));
                }
                if (null == caption)
                {
                    throw new ArgumentNullException("caption", RS.GetString("ArgumentIsNull"));
                }
                if (0 == caption.Trim().Length)
                {
                    throw new ArgumentException(RS.GetString("StringIsEmpty"), "caption");
                }
                style1 = TextStyle.CreateObjectsManagedInstance();
                style1.Reset(style);
            }
            // The offsets default to zero when they are not given.
            this.Initialize(start, end, true, style1, caption, 0.0, 0.0);
        }

        public ThemeLabelItem(double start, double end, TextStyle style)
        {
            TextStyle style1;
            unsafe
            {
                if (style.ugcHandle == null)
                {
                    throw new ObjectDisposedException("style", RS.GetString("HasDisposed"));
                }
                style1 = TextStyle.CreateObjectsManagedInstance();
                style1.Reset(style);
            }
            // Without a caption argument, the placeholder caption is used, so no caption check is
            // needed.
            this.Initialize(start, end, true, style1, "UntitledThemeLabelItem", 0.0, 0.0);
        }

        public ThemeLabelItem()
        {
            TextStyle style = TextStyle.CreateObjectsManagedInstance();
            // The default range runs from the large negative bound to the matching positive bound,
            // so any value of smaller magnitude falls inside it. The style is a fresh default
            // instance.
            this.Initialize(-3.4028234663852886E+38, 3.4028234663852886E+38, true, style, "UntitledThemeLabelItem", 0.0, 0.0);
        }

        internal ThemeLabelItem(ThemeLabel themeLabel)
        {
            // Only the owner is stored and m_textStyle stays null. For such an item, Style always
            // comes from the theme and ClearHandle does nothing.
            this.m_themeLabel = themeLabel;
        }

        internal void ClearHandle()
        {
            // Detached items own a style and pass ClearHandle on to it. Attached items have none,
            // and the null check skips them.
            if (this.m_textStyle != null)
            {
                this.m_textStyle.ClearHandle();
            }
        }

        public string Caption
        {
            get
            {
                if (this.m_themeLabel != null)
                {
                    // The position is found again on every access. A result of -1 means the item
                    // is gone from the theme, and any further use throws.
                    int index = this.m_themeLabel.IndexOf(this);
                    if (index == -1)
                    {
                        throw new ObjectDisposedException("ThemeLabelItem", RS.GetString("HasDisposed"));
                    }
                    // The theme's caption is copied into m_caption before returning, as every
                    // scalar getter here does. That copy is only refreshed by reads, because
                    // attached setters write to the theme alone.
                    this.m_caption = this.m_themeLabel.GetCaption(index);
                }
                return this.m_caption;
            }
            set
            {
                // The owner check runs before argument validation, so a removed item throws
                // ObjectDisposedException even for a null value.
                int index = -1;
                if (this.m_themeLabel != null)
                {
                    index = this.m_themeLabel.IndexOf(this);
                    if (index == -1)
                    {
                        throw new ObjectDisposedException("ThemeLabelItem", RS.GetString("HasDisposed"));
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
                if (this.m_themeLabel != null)
                {
                    this.m_themeLabel.SetCaption(index, value);
                }
                else
                {
                    this.m_caption = value;
                }
            }
        }

        public double End
        {
            get
            {
                if (this.m_themeLabel != null)
                {
                    int index = this.m_themeLabel.IndexOf(this);
                    if (index == -1)
                    {
                        throw new ObjectDisposedException("ThemeLabelItem", RS.GetString("HasDisposed"));
                    }
                    this.m_end = this.m_themeLabel.GetEnd(index);
                }
                return this.m_end;
            }
            set
            {
                if (this.m_themeLabel != null)
                {
                    int index = this.m_themeLabel.IndexOf(this);
                    if (index == -1)
                    {
                        throw new ObjectDisposedException("ThemeLabelItem", RS.GetString("HasDisposed"));
                    }
                    // The value is written only to the theme. m_end catches up on the next read of
                    // End.
                    this.m_themeLabel.SetEnd(index, value);
                }
                else
                {
                    this.m_end = value;
                }
            }
        }

        public bool IsVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (this.m_themeLabel != null)
                {
                    int index = this.m_themeLabel.IndexOf(this);
                    if (index == -1)
                    {
                        throw new ObjectDisposedException("ThemeLabelItem", RS.GetString("HasDisposed"));
                    }
                    this.m_isVisible = this.m_themeLabel.GetVisible(index);
                }
                return this.m_isVisible;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.m_themeLabel != null)
                {
                    int index = this.m_themeLabel.IndexOf(this);
                    if (index == -1)
                    {
                        throw new ObjectDisposedException("ThemeLabelItem", RS.GetString("HasDisposed"));
                    }
                    this.m_themeLabel.SetVisible(index, value);
                }
                else
                {
                    this.m_isVisible = value;
                }
            }
        }

        public double OffsetX
        {
            get
            {
                if (this.m_themeLabel != null)
                {
                    int index = this.m_themeLabel.IndexOf(this);
                    if (index == -1)
                    {
                        throw new ObjectDisposedException("ThemeLabelItem", RS.GetString("HasDisposed"));
                    }
                    this.m_offsetX = this.m_themeLabel.GetOffsetX(index);
                }
                return this.m_offsetX;
            }
            set
            {
                if (this.m_themeLabel != null)
                {
                    int index = this.m_themeLabel.IndexOf(this);
                    if (index == -1)
                    {
                        throw new ObjectDisposedException("ThemeLabelItem", RS.GetString("HasDisposed"));
                    }
                    this.m_themeLabel.SetOffsetX(index, value);
                }
                else
                {
                    this.m_offsetX = value;
                }
            }
        }

        public double OffsetY
        {
            get
            {
                if (this.m_themeLabel != null)
                {
                    int index = this.m_themeLabel.IndexOf(this);
                    if (index == -1)
                    {
                        throw new ObjectDisposedException("ThemeLabelItem", RS.GetString("HasDisposed"));
                    }
                    this.m_offsetY = this.m_themeLabel.GetOffsetY(index);
                }
                return this.m_offsetY;
            }
            set
            {
                if (this.m_themeLabel != null)
                {
                    int index = this.m_themeLabel.IndexOf(this);
                    if (index == -1)
                    {
                        throw new ObjectDisposedException("ThemeLabelItem", RS.GetString("HasDisposed"));
                    }
                    this.m_themeLabel.SetOffsetY(index, value);
                }
                else
                {
                    this.m_offsetY = value;
                }
            }
        }

        public double Start
        {
            get
            {
                if (this.m_themeLabel != null)
                {
                    int index = this.m_themeLabel.IndexOf(this);
                    if (index == -1)
                    {
                        throw new ObjectDisposedException("ThemeLabelItem", RS.GetString("HasDisposed"));
                    }
                    this.m_start = this.m_themeLabel.GetStart(index);
                }
                return this.m_start;
            }
            set
            {
                if (this.m_themeLabel != null)
                {
                    int index = this.m_themeLabel.IndexOf(this);
                    if (index == -1)
                    {
                        throw new ObjectDisposedException("ThemeLabelItem", RS.GetString("HasDisposed"));
                    }
                    this.m_themeLabel.SetStart(index, value);
                }
                else
                {
                    this.m_start = value;
                }
            }
        }

        public TextStyle Style
        {
            get
            {
                // Unlike the scalar getters, the style is not cached. An attached item returns
                // whatever GetStyle gives for its slot. A detached item returns its own
                // m_textStyle object, so changes made through that reference change the item
                // directly.
                if (this.m_themeLabel != null)
                {
                    int index = this.m_themeLabel.IndexOf(this);
                    if (index == -1)
                    {
                        throw new ObjectDisposedException("ThemeLabelItem", RS.GetString("HasDisposed"));
                    }
                    return this.m_themeLabel.GetStyle(index);
                }
                return this.m_textStyle;
            }
            set
            {
                unsafe
                {
                    // An attached item validates its index before the value, hands the style to
                    // the theme's SetStyle and leaves m_textStyle untouched.
                    if (this.m_themeLabel != null)
                    {
                        int index = this.m_themeLabel.IndexOf(this);
                        if (index == -1)
                        {
                            throw new ObjectDisposedException("ThemeLabelItem", RS.GetString("HasDisposed"));
                        }
                        if (value.ugcHandle == null)
                        {
                            throw new ObjectDisposedException("value", RS.GetString("HasDisposed"));
                        }
                        this.m_themeLabel.SetStyle(index, value);
                    }
                    else
                    {
                        if (value.ugcHandle == null)
                        {
                            throw new ObjectDisposedException("value", RS.GetString("HasDisposed"));
                        }
                        // A detached item copies the given style into its existing m_textStyle
                        // rather than keeping the caller's reference, so later changes to value do
                        // not reach this item.
                        this.m_textStyle.Reset(value);
                    }
                }
            }
        }

        public override string ToString()
        {
            // Builds text such as
            // {Caption="Low",Start=0,End=10,Visible=True,Style={name=...,width=...,height=...,color=...},offsetX=0,offsetY=0}.
            // Caption, bounds, visibility and style are read through the properties, with a
            // separate Style read for each style field. The offsets are taken from the fields, and
            // the bounds and font sizes use the current culture.
            StringBuilder builder = new StringBuilder();
            builder.Append("{Caption=\"" + this.Caption);
            double start = this.Start;
            builder.Append("\",Start=" + start.ToString(CultureInfo.CurrentCulture));
            start = this.End;
            builder.Append(",End=" + start.ToString(CultureInfo.CurrentCulture));
            bool isVisible = this.IsVisible;
            builder.Append(",Visible=" + isVisible.ToString());
            builder.Append(",Style={name=" + this.Style.FontName);
            double fontWidth = this.Style.FontWidth;
            builder.Append(",width=" + fontWidth.ToString(CultureInfo.CurrentCulture));
            fontWidth = this.Style.FontHeight;
            builder.Append(",height=" + fontWidth.ToString(CultureInfo.CurrentCulture));
            builder.Append(",color=" + this.Style.ForeColor.ToString());
            fontWidth = this.m_offsetX;
            builder.Append(",offsetX=" + fontWidth.ToString());
            fontWidth = this.m_offsetY;
            builder.Append(",offsetY=" + fontWidth.ToString());
            // The doubled brace closes both the nested Style block and the outer item.
            builder.Append("}}");
            return builder.ToString();
        }

        /// <summary>
        /// Shared end point of the public constructors. It stores the values and clears the owner,
        /// so each new item starts detached.
        /// </summary>
        private void Initialize(double start, double end, [MarshalAs(UnmanagedType.U1)] bool visible, TextStyle style, string caption, double offsetX, double offsetY)
        {
            this.m_themeLabel = null;
            this.m_start = start;
            this.m_end = end;
            this.m_isVisible = visible;
            this.m_textStyle = style;
            this.m_caption = caption;
            this.m_offsetX = offsetX;
            this.m_offsetY = offsetY;
        }
    }
}
