/*
 * Exposes a ribbon gallery node's XMLRibbonGallery settings to a property grid, with each property
 * forwarding to the element held by the node passed to the constructor. Display names and
 * descriptions come from string keys on the custom attributes, and Editor attributes choose the
 * editing UI for the screen tip image, help link and plugin info. Two properties translate values
 * instead of passing them through: Style maps between the grid's display-style enum and the
 * element's CommandStyle, and ID checks uniqueness with the parent before renaming. All other
 * setters write the value straight into the shared element without range checks.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using SuperMap.Desktop.Properties;
using Janus.Windows.Ribbon;

namespace SuperMap.Desktop
{
	internal class RibbonGalleryProperty : IProperty
	{
		/// <summary>
		/// Node whose XMLRibbonGallery backs every property; set once in the constructor.
		/// </summary>
		private _RibbonGalleryNode m_galleryNode;

		internal RibbonGalleryProperty(_RibbonGalleryNode galleryNode)
		{
			m_galleryNode = galleryNode;
		}

		[Browsable(false)]
		public _CustomizeNodeBase Node
		{
			get
			{
				return m_galleryNode;
			}
		}

		/// <summary>
		/// Getter only, so the grid shows the command type read-only.
		/// </summary>
		[_CustomizeDescription("String_Description_CommandType")]
		[_CustomizeDisplayName("String_DisplayName_CommandType")]
		public XMLCommandType CommandType
		{
			get
			{
				return m_galleryNode.XMLRibbonGallery.CommandType;
			}
		}

		[_CustomizeDisplayName("String_DisplayName_Index")]
		[_CustomizeDescription("String_Description_Index")]
		public int Index
		{
			get
			{
				return m_galleryNode.XMLRibbonGallery.Index;
			}
		}

		[_CustomizeDisplayName("String_DisplayName_Visible")]
		[_CustomizeDescription("String_Description_Visible")]
		public bool Visible
		{
			get
			{
				return m_galleryNode.XMLRibbonGallery.Visible;
			}
			set
			{
				m_galleryNode.XMLRibbonGallery.Visible = value;
			}
		}

		/// <summary>
		/// The width is written through unchecked, so zero or negative values reach the XML element
		/// as they are.
		/// </summary>
		[_CustomizeDisplayName("String_DisplayName_GalleryItemWidth")]
		[_CustomizeDescription("String_Description_GalleryItemWidth")]
		public int GalleryItemWidth
		{
			get
			{
				return m_galleryNode.XMLRibbonGallery.ItemsWidth;
			}
			set
			{
				m_galleryNode.XMLRibbonGallery.ItemsWidth = value;
			}
		}

		[_CustomizeDisplayName("String_DisplayName_Id")]
		[_CustomizeDescription("String_Description_ID")]
		public string ID
		{
			get
			{
				return m_galleryNode.XMLRibbonGallery.Key;
			}
			// The parent's GetEnabledKey hands back a different string when the requested key
			// cannot be used, and the rename is then refused with a repeat-ID message. Without a
			// parent the assignment is ignored. On success the tree node's Text follows the new
			// key.
			set
			{
				if (m_galleryNode.XMLRibbonGallery.Parent != null)
				{
					string name = m_galleryNode.XMLRibbonGallery.Parent.GetEnabledKey(value);
					if (name != value)
					{
						MessageBox.Show(CustomizeResources.String_RepeatID);
						return;
					}
					m_galleryNode.XMLRibbonGallery.Key = value;
					m_galleryNode.Text = value;
				}
			}
		}

		/// <summary>
		/// Stored as given; no limit on the column count is enforced here.
		/// </summary>
		[_CustomizeDisplayName("String_DisplayName_GalleryMaxColumns")]
		[_CustomizeDescription("String_Description_GalleryMaxColumns")]
		public int GalleryMaxColumns
		{
			get
			{
				return m_galleryNode.XMLRibbonGallery.MaxGalleryColumns;
			}
			set
			{
				m_galleryNode.XMLRibbonGallery.MaxGalleryColumns = value;
			}
		}

		[_CustomizeDescription("String_Description_ScreenTip")]
		[_CustomizeDisplayName("String_DisplayName_ScreenTip")]
		public string ScreenTip
		{
			get
			{
				return m_galleryNode.XMLRibbonGallery.Tooltip;
			}
			set
			{
				m_galleryNode.XMLRibbonGallery.Tooltip = value;
			}
		}

		[_CustomizeDescription("String_Description_ScreenTipImage")]
		[Editor(typeof(_BitmapTypeEditor), typeof(UITypeEditor))]
		[_CustomizeDisplayName("String_DisplayName_ScreenTipImage")]
		public string ScreenTipImage
		{
			get
			{
				return m_galleryNode.XMLRibbonGallery.TooltipImageFile;
			}
			set
			{
				string name = CommonToolkit.PathWrap.GetRelativePath(value);
				m_galleryNode.XMLRibbonGallery.TooltipImageFile = value;
			}
		}

		[_CustomizeDescription("String_Description_ImagePostion")]
		[_CustomizeDisplayName("String_DisplayName_ImagePostion")]
		public System.Drawing.ContentAlignment ImagePosition
		{
			get
			{
				return m_galleryNode.XMLRibbonGallery.ItemsImageAlignment;
			}
			set
			{
			}
		}

		[_CustomizeDisplayName("String_DisplayName_ItemsTextAligment")]
		[_CustomizeDescription("String_Description_ItemsTextAligment")]
		public System.Drawing.ContentAlignment ItemsTextAligment
		{
			get
			{
				return m_galleryNode.XMLRibbonGallery.ItemsTextAlignment;
			}
			set
			{
				m_galleryNode.XMLRibbonGallery.ItemsTextAlignment = value;
			}
		}

		[_CustomizeDisplayName("String_DisplayName_Style")]
		[_CustomizeDescription("String_Description_Style")]
		public PropertyDisplayStyle Style
		{
			// Defaults to ImageAndText and narrows only for the two single-mode styles. For
			// example, CommandStyle.TextOnly reads as Text, ImageOnly reads as Image, and any
			// other style reads as ImageAndText.
			get
			{
				PropertyDisplayStyle type = PropertyDisplayStyle.ImageAndText;
				if (m_galleryNode.XMLRibbonGallery.Style == CommandStyle.TextOnly)
				{
					type = PropertyDisplayStyle.Text;
				}
				else if (m_galleryNode.XMLRibbonGallery.Style == CommandStyle.ImageOnly)
				{
					type = PropertyDisplayStyle.Image;
				}
				return type;
			}
			// This is the inverse of the getter: Text gives TextOnly, Image gives ImageOnly, and
			// every other value, including ImageAndText, gives CommandStyle.ImageAndText. A read
			// after a write therefore returns the same display style.
			set
			{
				if (value == PropertyDisplayStyle.Text)
				{
					m_galleryNode.XMLRibbonGallery.Style = CommandStyle.TextOnly;
				}
				else if (value == PropertyDisplayStyle.Image)
				{
					m_galleryNode.XMLRibbonGallery.Style = CommandStyle.ImageOnly;
				}
				else
				{
					m_galleryNode.XMLRibbonGallery.Style = CommandStyle.ImageAndText;
				}
			}
		}

		[_CustomizeDescription("String_Description_HelpURL")]
		[Editor(typeof(_HelpUrlTypeEditor), typeof(UITypeEditor))]
		[_CustomizeDisplayName("String_DisplayName_HelpURL")]
		public string HelpURL
		{
			get
			{
				return m_galleryNode.XMLRibbonGallery.HelpURL;
			}
			set
			{
				m_galleryNode.XMLRibbonGallery.HelpURL = value;
			}
		}

		[_CustomizeDescription("String_Description_PluginInfo")]
		[Editor(typeof(_ConfigTypeEditor), typeof(UITypeEditor))]
		[_CustomizeDisplayName("String_DisplayName_PluginInfo")]
		public string PluginInfo
		{
			get
			{
				return m_galleryNode.XMLRibbonGallery.GetPluginInfosName();
			}
			// Null or empty input is ignored, so plugin info can be changed through the grid but
			// not cleared.
			set
			{
				if (!string.IsNullOrEmpty(value))
				{
					m_galleryNode.XMLRibbonGallery.ChangePluginInfo(value);
				}
			}
		}

		[_CustomizeDescription("String_Description_Label")]
		[_CustomizeDisplayName("String_DisplayName_Label")]
		public string Label
		{
			get
			{
				return m_galleryNode.XMLRibbonGallery.Label;
			}
			set
			{
				m_galleryNode.XMLRibbonGallery.Label = value;
			}
		}

		[_CustomizeDisplayName("String_DisplayName_CustomProperty")]
		[_CustomizeDescription("String_Description_CustomProperty")]
		public string CustomProperty
		{
			get
			{
				return m_galleryNode.XMLRibbonGallery.CustomProperty;
			}
			set
			{
				m_galleryNode.XMLRibbonGallery.CustomProperty = value;
			}
		}
	}
}
