/*
 * Wraps a Janus ButtonBarItem so the rest of the application works with UIButtonBarItem instead of
 * the library type. Most properties pass straight through to the inner item, while links back to
 * wrapper objects go through Tag. Each constructor stores the wrapper in the inner item's Tag, and
 * ButtonBar, Group and the click handler read Tag on Janus objects to find the matching
 * UIButtonBar, UIButtonBarGroup or UIButtonBarItem. Because the inner Tag holds that
 * back-reference, the wrapper keeps its own user Tag in a separate field. Click is re-raised from
 * the inner item with the wrapper in the event data.
 */
using System.Drawing;
using Janus.Windows.ButtonBar;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    public class UIButtonBarItem
    {
        /// <summary>
        /// Created by each constructor and never replaced; every pass-through property reads or
        /// writes this object.
        /// </summary>
        private ButtonBarItem m_item;
        /// <summary>
        /// Wrapper around the inner item's StateStyles.FormatStyle, created once per item so
        /// FormatStyle returns the same object on every read.
        /// </summary>
        private UIButtonBarFormatStyle m_formatStyle;
        /// <summary>
        /// User data for callers; kept apart from m_item.Tag, which must keep pointing at this
        /// wrapper for the Tag lookups to work.
        /// </summary>
        private object m_tag;

        /// <summary>
        /// Every constructor repeats the same steps: create the inner item, hook its Click, store
        /// this wrapper in its Tag, then wrap its format style. A constructor that skipped the Tag
        /// step would make the click handler's Tag lookup yield null for this item.
        /// </summary>
        public UIButtonBarItem()
        {
            this.m_item = new ButtonBarItem();
            this.m_item.Click += new ItemEventHandler(m_item_Click);
            this.m_item.Tag = this;

            m_formatStyle = new UIButtonBarFormatStyle(this.m_item.StateStyles.FormatStyle);
        }

        /// <summary>
        /// Gives code in the same assembly the inner Janus item. Changes made through it bypass the
        /// wrapper but still show in every pass-through property, since those read the same object.
        /// </summary>
        internal ButtonBarItem InternalObject
        {
            get
            {
                return this.m_item;
            }
        }

        /// <summary>
        /// Runs for each Janus click and does nothing when there are no subscribers. It maps e.Item
        /// back to its wrapper through Tag, giving null if e.Item is null or its Tag is not a
        /// UIButtonBarItem. It passes on the sender Janus supplied rather than this wrapper, so the
        /// wrapper reaches handlers through the event data.
        /// </summary>
        void m_item_Click(object sender, ItemEventArgs e)
        {
            if (Click != null)
            {
                UIButtonBarItem item = null;
                if (e.Item != null)
                {
                    item = e.Item.Tag as UIButtonBarItem;
                }
                Click(sender, new ButtonBarItemEventArgs(item));
            }
        }

        /// <summary>
        /// Same setup as the parameterless constructor, with the inner item built from the given
        /// text.
        /// </summary>
        public UIButtonBarItem(string text)
        {
            this.m_item = new ButtonBarItem(text);
            this.m_item.Click += new ItemEventHandler(m_item_Click);
            this.m_item.Tag = this;
            m_formatStyle = new UIButtonBarFormatStyle(this.m_item.StateStyles.FormatStyle);
        }

        /// <summary>
        /// Also passes the small image index to the Janus constructor; the value is not checked
        /// here.
        /// </summary>
        public UIButtonBarItem(string text, int smallImageIndex)
        {
            this.m_item = new ButtonBarItem(text, smallImageIndex);
            this.m_item.Click += new ItemEventHandler(m_item_Click);
            this.m_item.Tag = this;
            m_formatStyle = new UIButtonBarFormatStyle(this.m_item.StateStyles.FormatStyle);
        }

        /// <summary>
        /// Passes both image indices through; like the other constructors, it ends by linking Tag
        /// and wrapping the format style.
        /// </summary>
        public UIButtonBarItem(string text, int smallImageIndex, int largeImageIndex)
        {
            this.m_item = new ButtonBarItem(text, smallImageIndex, largeImageIndex);
            this.m_item.Click += new ItemEventHandler(m_item_Click);
            this.m_item.Tag = this;
            m_formatStyle = new UIButtonBarFormatStyle(this.m_item.StateStyles.FormatStyle);
        }

        /// <summary>
        /// Read live from the inner item, so the value reflects the library's current layout.
        /// </summary>
        [Browsable(false)]
        public Rectangle Bounds
        {
            get
            {
                return this.m_item.Bounds;
            }
        }

        [Browsable(false)]
        public UIButtonBar ButtonBar
        {
            get
            {
                // Null when the item is not in a bar, or when the bar's Tag does not hold a
                // UIButtonBar.
                UIButtonBar buttonBar = null;
                if (this.m_item.ButtonBar != null)
                {
                    buttonBar = this.m_item.ButtonBar.Tag as UIButtonBar;
                }
                return buttonBar;
            }
        }

        [Description("The cursor that is displayed when the mouse pointer is over the item."), DefaultValue(""), Localizable(true)]
        public Cursor Cursor
        {
            get
            {
                return this.m_item.Cursor;
            }
            set
            {
                this.m_item.Cursor = value;
            }
        }

        [DefaultValue(true), Localizable(true), Description("Indicates whether the ButtonBarItem is enabled.")]
        public bool Enabled
        {
            get
            {
                return this.m_item.Enabled;
            }
            set
            {
                this.m_item.Enabled = value;
            }
        }

        /// <summary>
        /// Obsolete and hidden from the designer and editor. It returns the wrapper built at
        /// construction, so there is no setter and each read gives the same instance.
        /// </summary>
        [Obsolete("'FormatStyle' is obsolete: This property has been deprecated. Use the StateStyles.FormatStyle property instead"), Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), TypeConverter(typeof(ExpandableObjectConverter)), Description("The ButtonBarFormatStyle object used to draw this item in the ButtonBar control.")]
        public UIButtonBarFormatStyle FormatStyle
        {
            get
            {
                return m_formatStyle;
            }
        }

        [Browsable(false)]
        public UIButtonBarGroup Group
        {
            get
            {
                // Same Tag lookup as ButtonBar, yielding null outside a group or when the group's
                // Tag is not a UIButtonBarGroup.
                UIButtonBarGroup group = null;
                if (this.m_item.Group != null)
                {
                    group = this.m_item.Group.Tag as UIButtonBarGroup;
                }
                return group;
            }
        }

        [Localizable(true), Description("The icon that is displayed on the ButtonBarItem."), DefaultValue("")]
        public Icon Icon
        {
            get
            {
                return this.m_item.Icon;
            }
            set
            {
                this.m_item.Icon = value;
            }
        }

        [Description("The image that is displayed on the ButtonBarItem."), DefaultValue(""), Localizable(true)]
        public System.Drawing.Image Image
        {
            get
            {
                return this.m_item.Image;
            }
            set
            {
                this.m_item.Image = value;
            }
        }

        /// <summary>
        /// Uses the Janus Alignment type and is internal, so only code in this assembly can read or
        /// set it; TextAlignment works the same way.
        /// </summary>
        [Description("The alignment of the image in the ButtonBarItem."), Localizable(true)]
        internal Alignment ImageAlignment
        {
            get
            {
                return this.m_item.ImageAlignment;
            }
            set
            {
                this.m_item.ImageAlignment = value;
            }
        }

        /// <summary>
        /// Position as reported by the inner item within its collection; read-only here.
        /// </summary>
        [Browsable(false)]
        public int Index
        {
            get
            {
                return this.m_item.Index;
            }
        }

        [Description("A string that uniquely identifies this ButtonBarItem in a collection."), DefaultValue("")]
        public string Key
        {
            get
            {
                return this.m_item.Key;
            }
            set
            {
                this.m_item.Key = value;
            }
        }

        /// <summary>
        /// DefaultValue(-1) only tells the designer which value not to serialize; it does not set
        /// the property, whose starting value comes from the inner item. The same holds for the
        /// other image index and key properties.
        /// </summary>
        [Description("The image list index value of the image displayed by the ButtonBarItem when it is in large icons view and disabled."), DefaultValue(-1)]
        public int LargeImageDisabledIndex
        {
            get
            {
                return this.m_item.LargeImageDisabledIndex;
            }
            set
            {
                this.m_item.LargeImageDisabledIndex = value;
            }
        }

        [Description("The key accessor for the image in the ImageList displayed by the ButtonBarItem when it is in large icons view and disabled."), DefaultValue("")]
        public string LargeImageDisabledKey
        {
            get
            {
                return this.m_item.LargeImageDisabledKey;
            }
            set
            {
                this.m_item.LargeImageDisabledKey = value;
            }
        }

        [DefaultValue(-1), Description("The image list index value of the image displayed by the ButtonBarItem when it is in large icons view and the mouse is over it.")]
        public int LargeImageFocusIndex
        {
            get
            {
                return this.m_item.LargeImageFocusIndex;
            }
            set
            {
                this.m_item.LargeImageFocusIndex = value;
            }
        }

        [Description("The key accessor for the image in the ImageList displayed by the ButtonBarItem when it is in large icons view and the mouse is over it."), DefaultValue("")]
        public string LargeImageFocusKey
        {
            get
            {
                return this.m_item.LargeImageFocusKey;
            }
            set
            {
                this.m_item.LargeImageFocusKey = value;
            }
        }

        [Description("The image list index value of the image displayed by the ButtonBarItem when it is in large icons view."), DefaultValue(-1)]
        public int LargeImageIndex
        {
            get
            {
                return this.m_item.LargeImageIndex;
            }
            set
            {
                this.m_item.LargeImageIndex = value;
            }
        }

        [Description("Gets or sets the key accessor for the image in the ImageList displayed by the ButtonBarItem when it is in large icons view."), DefaultValue("")]
        public string LargeImageKey
        {
            get
            {
                return this.m_item.LargeImageKey;
            }
            set
            {
                this.m_item.LargeImageKey = value;
            }
        }

        /// <summary>
        /// Read-only here; the selection state is whatever the inner item reports.
        /// </summary>
        [Browsable(false)]
        public bool Selected
        {
            get
            {
                return this.m_item.Selected;
            }
        }

        [Description("The image list index value of the image displayed by the ButtonBarItem when it is in small icons view and disabled."), DefaultValue(-1)]
        public int SmallImageDisabledIndex
        {
            get
            {
                return this.m_item.SmallImageDisabledIndex;
            }
            set
            {
                this.m_item.SmallImageDisabledIndex = value;
            }
        }

        [Description("The key accessor for the image in the ImageList displayed by the ButtonBarItem when it is in small icons view and disabled."), DefaultValue("")]
        public string SmallImageDisabledKey
        {
            get
            {
                return this.m_item.SmallImageDisabledKey;
            }
            set
            {
                this.m_item.SmallImageDisabledKey = value;
            }
        }

        [Description("The image list index value of the image displayed by the ButtonBarItem when it is in small icons view and the mouse is over it."), DefaultValue(-1)]
        public int SmallImageFocusIndex
        {
            get
            {
                return this.m_item.SmallImageFocusIndex;
            }
            set
            {
                this.m_item.SmallImageFocusIndex = value;
            }
        }

        [Description("The key accessor for the image in the ImageList displayed by the ButtonBarItem when it is in small icons view and the mouse is over it."), DefaultValue("")]
        public string SmallImageFocusKey
        {
            get
            {
                return this.m_item.SmallImageFocusKey;
            }
            set
            {
                this.m_item.SmallImageFocusKey = value;
            }
        }

        [DefaultValue(-1), Description("The image list index value of the image displayed by the ButtonBarItem when it is in small view.")]
        public int SmallImageIndex
        {
            get
            {
                return this.m_item.SmallImageIndex;
            }
            set
            {
                this.m_item.SmallImageIndex = value;
            }
        }

        [Description("The key accessor for the image in the ImageList displayed by the ButtonBarItem when it is in small view."), DefaultValue("")]
        public string SmallImageKey
        {
            get
            {
                return this.m_item.SmallImageKey;
            }
            set
            {
                this.m_item.SmallImageKey = value;
            }
        }

        /// <summary>
        /// Returns the wrapper's own field, not m_item.Tag, which holds the back-reference to this
        /// wrapper; it starts null despite the DefaultValue("") attribute.
        /// </summary>
        [Browsable(false), Description("An object that contains data to associate with the ButtonBarItem."), DefaultValue("")]
        public object Tag
        {
            get
            {
                return this.m_tag;
            }
            set
            {
                m_tag = value;
            }
        }

        /// <summary>
        /// Forwarded to the inner item, so text given to a constructor and text set later share one
        /// store.
        /// </summary>
        [Description("The text displayed on the ButtonBarItem."), DefaultValue(""), Localizable(true)]
        public string Text
        {
            get
            {
                return this.m_item.Text;
            }
            set
            {
                this.m_item.Text = value;
            }
        }

        [Localizable(true), Description("The alignment of the text in the ButtonBarItem.")]
        internal Alignment TextAlignment
        {
            get
            {
                return this.m_item.TextAlignment;
            }
            set
            {
                this.m_item.TextAlignment = value;
            }
        }

        [Localizable(true), Description("The text that appears as a ToolTip for the ButtonBarItem."), DefaultValue("")]
        public string ToolTipText
        {
            get
            {
                return this.m_item.ToolTipText;
            }
            set
            {
                this.m_item.ToolTipText = value;
            }
        }

        [Description("Indicates whether the ButtonBarItem is visible."), DefaultValue(true), Localizable(true)]
        public bool Visible
        {
            get
            {
                return this.m_item.Visible;
            }
            set
            {
                this.m_item.Visible = value;
            }
        }

        /// <summary>
        /// Raised from m_item_Click with a ButtonBarItemEventArgs holding the wrapper; subscribers
        /// attached here are the only listeners m_item_Click calls.
        /// </summary>
        [Description("Occurs when the ButtonBarItem is clicked.")]
        public event ButtonBarItemEventHandler Click;
    }
}
