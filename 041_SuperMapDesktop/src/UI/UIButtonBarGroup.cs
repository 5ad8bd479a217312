using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.ButtonBar;

namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// ButtonBarGroup object the ButtonBar control works against.
	/// </summary>
	public class UIButtonBarGroup
	{
		/// <summary>
		/// The wrapped Janus group; every property except Tag and Items reads and writes through to
		/// it.
		/// </summary>
		private Janus.Windows.ButtonBar.ButtonBarGroup m_group = null;
		UIButtonBarItemCollection m_items = null;
		/// <summary>
		/// Kept separately from the Janus group's Tag, which is already used for the back-reference
		/// to this wrapper.
		/// </summary>
		private object m_tag;

		/// <summary>
		/// Initializes a new instance of the ButtonBarGroup class.
		/// </summary>
		public UIButtonBarGroup()
		{
			// Tag on the Janus group points back at this wrapper, so code holding only the Janus
			// object can recover the UIButtonBarGroup.
			this.m_group = new Janus.Windows.ButtonBar.ButtonBarGroup();
			this.m_group.Tag = this;

			this.m_items = new UIButtonBarItemCollection(this);
		}

		public UIButtonBarGroup(string text)
		{
			// Same back-reference and item collection as the parameterless constructor; both
			// constructors must keep these two steps.
			this.m_group = new Janus.Windows.ButtonBar.ButtonBarGroup( text );

			this.m_group.Tag = this;
			this.m_items = new UIButtonBarItemCollection(this);
		}

		/// <summary>
		/// Exposes the Janus group so code in this assembly can add it to or find it in the
		/// underlying bar.
		/// </summary>
		internal Janus.Windows.ButtonBar.ButtonBarGroup InternalObject
		{
			get
			{
				return this.m_group;
			}
		}

		[Browsable(false)]
		public UIButtonBar ButtonBar
		{
			get
			{
				// Returns null when the group is not on a bar yet, or when that bar's Tag was not
				// set to a UIButtonBar wrapper.
				UIButtonBar buttonbar = null;
				if(this.m_group.ButtonBar != null && this.m_group.ButtonBar.Tag is UIButtonBar)
				{
					buttonbar = (UIButtonBar)this.m_group.ButtonBar.Tag;
				}

				return buttonbar;
			}
		}
		/// <summary>
		/// Gets a value indicating whether the group acts as a container for other controls.
		/// </summary>
		/// <value>
		/// <b>true</b> if the ButtonBarGroup acts as container for other controls; otherwise <b>false</b>. 
		/// The default is <b>false</b>
		/// </value>
		[DefaultValue(false), Description("Indicates whether the group should act as a container for other controls.")]
		public bool Container
		{
			get
			{
				// Read-only here; the setting can only be changed on the Janus group itself.
				return this.m_group.Container;
			}
		}

		/// <summary>
		/// Gets or sets the image to display as a background image on the ButtonBar control when this group is selected.
		/// </summary>
		/// <value>
		/// An <see cref="System.Drawing.Image"/> object representing the image to display on the ButtonBar control when
		/// the group is selected. The default is <i>null</i> (no image).
		/// </value>
		[Description("The background image displayed by the ButtonBar when this ButtonBarGroup is selected."), DefaultValue("")]
		public Image BackgroundImage
		{
			get
			{
				return this.m_group.BackgroundImage;
			}
			set
			{
				this.m_group.BackgroundImage = value;
			}
		}

		/// <summary>
		/// Gets or sets how the image set in BackgroundImage property is drawn.
		/// </summary>
		/// <value>
		/// One of the values of <see cref="ButtonBarImageDrawMode"/>.
		/// </value>
		[Description("Specifies how the background image is draw on the ButtonBar.")]
		public ButtonBarImageDrawMode BackGroundImageDrawMode
		{
			get
			{
				return this.m_group.BackGroundImageDrawMode;
			}
			set
			{
				this.m_group.BackGroundImageDrawMode = value;
			}
		}

		/// <summary>
		/// Gets the boundaries of the group in the ButtonBarGroupCollection.
		/// </summary>
		/// <value>
		/// A <see cref="Rectangle"/> value representing the boundaries of the group.
		/// </value>
		[Browsable(false)]
		public Rectangle Bounds
		{
			get
			{
				return this.m_group.Bounds;
			}
		}

		/// <summary>
		/// Gets or sets the cursor that is displayed when the mouse pointer is over the group.
		/// </summary>
		/// <value>
		/// A <see cref="Cursor"/> that represent the cursor to display when the mouse pointer is over the group.
		/// </value>
		[Description("The cursor that is displayed when the mouse pointer is over the group."), 
		 DefaultValue(""), Localizable(true)]
		public Cursor Cursor
		{
			get
			{
				return this.m_group.Cursor;
			}
			set
			{
				this.m_group.Cursor = value;
			}
		}

		/// <summary>
		/// Gets or sets the index accessor for the image in the ImageList displayed by the ButtonBarGroup when is disabled.
		/// </summary>
		/// <value>
		/// The index value for the image displayed by the control when the node is disabled.
		/// </value>
		[ DefaultValue(-1) ]	
		public int DisabledImageIndex
		{
			get
			{
				return this.m_group.DisabledImageIndex;
			}
			set
			{
				this.m_group.DisabledImageIndex = value;
			}
		}

		/// <summary>
		/// Gets or sets the key accessor for the image in the ImageList displayed by the ButtonBarGroup when is disabled.
		/// </summary>
		/// <value>
		/// The key for the image displayed by the control when the node is disabled.
		/// </value>
		[ DefaultValue("") ]
		public string DisabledImageKey
		{
			get
			{
				return this.m_group.DisabledImageKey;
			}
			set
			{
				this.m_group.DisabledImageKey = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the ButtonBarGroup is enabled.
		/// </summary>
		/// <value>
		/// <b>true</b> if the ButtonBarGroup is enabled; otherwise <b>false</b>.
		/// The default is <b>true</b>.
		/// </value>
		[ Description("Indicates whether the ButtonBarGroup is enabled."), Localizable(true), DefaultValue(true) ]	
		public bool Enabled
		{
			get
			{
				return this.m_group.Enabled;
			}
			set
			{
				this.m_group.Enabled = value;
			}
		}

		/// <summary>
		/// Gets or sets the index accessor for the image in the ImageList displayed by the ButtonBarGroup when the mouse moves over it.
		/// </summary>
		/// <value>
		/// The index value for the image displayed by the control when the mouse is over it.
		/// </value>
		[ DefaultValue(-1) ]	
		public int FocusImageIndex
		{
			get
			{
				return this.m_group.FocusImageIndex;
			}
			set
			{
				this.m_group.FocusImageIndex = value;
			}
		}

		/// <summary>
		/// Gets or sets the key accessor for the image in the ImageList displayed by the ButtonBarGroup when the mouse moves over it.
		/// </summary>
		/// <value>
		/// The key for the image displayed by the control when the mouse is over it.
		/// </value>
		[Description("The key accessor for the image in the ImageList displayed by the ButtonBarGroup when the mouse moves over it."), 
		 DefaultValue("")]
		public string FocusImageKey
		{
			get
			{
				return this.m_group.FocusImageKey;
			}
			set
			{
				this.m_group.FocusImageKey = value;
			}
		}

		/// <summary>
		/// Gets the height of the ButtonBarGroup header.
		/// </summary>
		[Browsable(false)]
		public int HeaderHeight
		{
			get
			{
				return this.m_group.HeaderHeight;
			}
		}

		/// <summary>
		/// Gets or sets the icon that is displayed on the ButtonBarGroup.
		/// </summary>
		/// <value>
		/// An <see cref="Icon"/> that is displayed on the header of the ButtonBarGroup. 
		/// The default is <b>null</b>.
		/// </value>
		[Description("Gets or sets the icon that is displayed on the ButtonBarGroup."), 
		 DefaultValue(""), Localizable(true)]
		public Icon Icon
		{
			get
			{
				return this.m_group.Icon;
			}
			set
			{
				this.m_group.Icon = value;
			}
		}

		[Description( "The image that is displayed on the ButtonBarGroup." ) , 
		 DefaultValue("") , Localizable( true )]
		public Image Image
		{
			get
			{
				return this.m_group.Image;
			}
			set
			{
				this.m_group.Image = value;
			}
		}

		[Description( "The alignment of the image in the ButtonBarGroup." ), Localizable(true) ]
		internal Alignment ImageAlignment
		{
			get
			{
				return this.m_group.ImageAlignment;
			}
			set
			{
				this.m_group.ImageAlignment = value;
			}
		}

		/// <summary>
		/// Gets or sets the index accessor for the image in the ImageList displayed by the ButtonBarGroup.
		/// </summary>
		/// <value>
		/// The index value for the image displayed by the control.
		/// </value>
		[DefaultValue(-1)]
		public int ImageIndex
		{
			get
			{
				return this.m_group.ImageIndex;
			}
			set
			{
				this.m_group.ImageIndex = value;
			}
		}

		[DefaultValue("")]
		public string ImageKey
		{
			get
			{
				return this.m_group.ImageKey;
			}
			set
			{
				this.m_group.ImageKey = value;
			}
		}

		/// <summary>
		/// Gets the position of the ButtonBarGroup in the ButtonBarGroupCollection.
		/// </summary>
		/// <value>
		/// An <see cref="int"/> value that represents the position of the ButtonBarGroup in the ButtonBarGroupCollection.
		/// </value>
		[Description("The position of the ButtonBarGroup in the ButtonBarGroupCollection."), Browsable(false)]
		public int Index
		{
			get
			{
				// Position in the owning collection as the Janus group reports it.
				return this.m_group.Index;
			}
		}

		/// <summary>
		/// Gets a collection containing all the ButtonBarItems in this group.
		/// </summary>
		/// <value>
		/// An <see cref="UIButtonBarItemCollection"/> object that represents a collection
		/// of ButtonBarItem objects contained in this group.
		/// </value>
		[Description("A collection containing all the items in this group."), Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UIButtonBarItemCollection Items
		{
			get
			{
				return this.m_items;
			}
		}

		/// <summary>
		/// Gets or sets a string that uniquely identifies this ButtonBarGroup in a collection.
		/// </summary>
		/// <value>
		/// A <see cref="string"/> value that uniquely identifies this ButtonBarGroup
		/// in the ButtonBarGroupCollection. The default is <b>null</b>.
		/// </value>
		/// <remarks>
		/// If you are using keyed access for the ButtonBarGroupCollection, then the Key property
		/// must be setted in order to get a reference for the group while is used.
		/// </remarks>
		[DefaultValue(""), Description("A string that uniquely identifies this ButtonBarGroup in a collection.")]
		public string Key
		{
			get
			{
				return this.m_group.Key;
			}
			set
			{
				this.m_group.Key = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this ButtonBarGroup is selected.
		/// </summary>
		/// <value>
		/// <b>true</b> if this ButtonBarGroup is selected; otherwise <b>false</b>. 
		/// The default is <b>false</b>.
		/// </value>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Content), 
		  Description( "Indicates whether this ButtonBarGroup is selected." ) , Browsable( false ) ]
		public bool Selected
		{
			get
			{
				return this.m_group.Selected;
			}
			set
			{
				this.m_group.Selected = value;
			}
		}

		/// <summary>
		/// Gets or sets an object that contains data to associate with the ButtonBarGroup.
		/// </summary>
		/// <value>
		/// A <see cref="object"/> that represents the data to associate with the ButtonBarGroup.
		/// </value>
		[DefaultValue(""), Browsable(false), Description("An object that contains data to associate with the ButtonBarGroup.")]
		public object Tag
		{
			get
			{
				// Reads the wrapper's own field, not the Janus Tag, so user data never overwrites
				// the back-reference.
				return this.m_tag;
			}
			set
			{
				this.m_tag = value;
			}
		}

		[Description( "The text displayed on the ButtonBarGroup." ) , 
		 DefaultValue("") , Localizable( true )]
		public string Text
		{
			get
			{
				return this.m_group.Text;
			}
			set
			{
				this.m_group.Text = value;
			}
		}

		[Description( "The alignment of the text in the ButtonBarGroup." ), Localizable(true) ]
		internal Alignment TextAlignment
		{
			get
			{
				return this.m_group.TextAlignment;
			}
			set
			{
				this.m_group.TextAlignment = value;
			}
		}

		/// <summary>
		/// Gets or sets the text that appears as a ToolTip for the ButtonBarGroup.
		/// </summary>
		/// <value>
		/// A <see cref="string"/> value to display as a ToolTip for the ButtonBarGroup.
		/// The default is <b>null</b>.
		/// </value>
		[Description("The text that appears as a ToolTip for the ButtonBarGroup."), 
		 Localizable(true), DefaultValue("")]
		public string ToolTipText
		{
			get
			{
				return this.m_group.ToolTipText;
			}
			set
			{
				this.m_group.ToolTipText = value;
			}
		}

		/// <summary>
		/// Gets or sets the view of the ButtonBar that the group uses
		/// to show its items.
		/// </summary>
		/// <value>
		/// An <see cref="UIButtonBarView"/> that specifies the view of the ButtonBar.
		/// </value>
		[Description("Specifies how ButtonBarItem objects whitin this group are displayed in the ButtonBar control.")]
		public UIButtonBarView View
		{
			get
			{
				// The value from the Janus group is returned as a UIButtonBarView, so the two view
				// types must stay compatible.
				return (UIButtonBarView)this.m_group.View;
			}
			set
			{
				// Passed straight to the Janus group, which decides how the items are laid out.
				this.m_group.View = (ButtonBarView)value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the ButtonBarGroup is visble.
		/// </summary>
		/// <value>
		/// <b>true</b> if the ButtonBarGroup is visble; otherwise <b>false</b>.
		/// The default is <b>true</b>.
		/// </value>
		[Localizable(true)]
		[Description("Indicates whether the ButtonBarGroup is visble.")]
		[DefaultValue(true)]
		public bool Visible
		{
			get
			{
				return this.m_group.Visible;
			}
			set
			{
				this.m_group.Visible = value;
			}
		}
	}
}
