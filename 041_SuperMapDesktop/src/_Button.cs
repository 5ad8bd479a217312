/*
 * Ribbon button command built either from an XMLRibbonButton or from an XML element, keeping its
 * label in step with the XML command object. The two-argument constructor copies the label, key,
 * check state, visibility, images, style and size from the XML command, then builds the control
 * action and screen tip. FromXml creates a bare button and fills it from element attributes
 * through SetButtonAttribution. A click runs CtrlAction, raises CtrlActionRun and selects the
 * button in a _ButtonDropdown held in Tag. Dispose releases the images that are not shared with
 * the XML command.
 */
using System;
using System.Windows.Forms;
using Janus.Windows.Ribbon;
using System.Drawing;
using System.Xml;
using System.IO;
using Janus.Windows.UI;
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Desktop.UI;
using SuperMap.Desktop;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
	internal partial class _Button : ButtonCommand, IButton
	{
		/// <summary>
		/// The backing XML command. CtrlAction, CustomProperty and the Text label are read or
		/// written through it, and both constructors assign it.
		/// </summary>
		private XMLRibbonButton m_xmlRibbonCommand;
		private int m_index;
		private IBaseItem m_container;
		private IRibbonTip m_tip;

		public CheckState CheckState
		{
			get
			{
				// Maps the boolean Checked onto two states only.
				CheckState state = CheckState.Checked;
				if (this.Checked)
				{
					state = CheckState.Checked;
				}
				else
				{
					state = CheckState.Unchecked;
				}
				return state;
			}
			set
			{
				// Any state other than Checked, including Indeterminate, clears the check.
				if (value == CheckState.Checked)
				{
					this.Checked = true;
				}
				else
				{
					this.Checked = false;
				}
			}
		}

		public SizeStyle SizeStyle
		{
			get
			{
				// The casts between SizeStyle and the library's CommandSizeMode rely on their
				// numeric values matching.
				return (SizeStyle)base.SizeStyle;
			}
			set
			{
				base.SizeStyle = (Janus.Windows.Ribbon.CommandSizeMode)value;
			}
		}

		public DisplayStyle DisplayStyle
		{
			get
			{
				return (DisplayStyle)this.Style;
			}
			set
			{
				this.Style = (Janus.Windows.Ribbon.CommandStyle)value;
			}
		}

		/// <summary>
		/// Hides the base ID and maps it onto Key.
		/// </summary>
		public new string ID
		{
			get
			{
				return base.Key;
			}
			set
			{
				base.Key = value;
			}
		}

		public ICtrlAction CtrlAction
		{
			get
			{
				return this.m_xmlRibbonCommand.CtrlAction;
			}
			set
			{
				this.m_xmlRibbonCommand.CtrlAction = value;
			}
		}

		public string CustomProperty
		{
			get
			{
				return this.m_xmlRibbonCommand.CustomProperty;
			}
			set
			{
				this.m_xmlRibbonCommand.CustomProperty = value;
			}
		}

		public Rectangle DesktopBounds
		{
			get
			{
				// Returns Empty when the button is not on a ribbon. Otherwise Bounds, which is
				// relative to the ribbon, is converted to screen coordinates.
				Rectangle rectangle = Rectangle.Empty;
				if (this.Ribbon != null)
				{
					Rectangle bounds = this.Bounds;
					Point point = this.Ribbon.PointToScreen(new Point(bounds.X, bounds.Y));
					rectangle = new Rectangle(point.X, point.Y, bounds.Width, bounds.Height);
				}
				return rectangle;
			}
		}

		public int Index
		{
			get
			{
				return this.m_index;
			}
			set
			{
				this.m_index = value;
			}
		}

		public IBaseItem RibbonContainer
		{
			get
			{
				return this.m_container;
			}
			internal set
			{
				this.m_container = value;
			}
		}

		public IRibbonTip Tip
		{
			get
			{
				return this.m_tip;
			}
			set
			{
				this.m_tip = value;
			}
		}

		public new Bitmap Image
		{
			get
			{
				return base.Image as Bitmap;
			}
			set
			{
				base.Image = value;
			}
		}

		public new Bitmap LargeImage
		{
			get
			{
				return base.LargeImage as Bitmap;
			}
			set
			{
				base.LargeImage = value;
			}
		}

		public new string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
				// The XML label is kept in step, so RefreshProperties does not revert the text.
				this.m_xmlRibbonCommand.Label = value;
			}
		}

		internal _Button()
		{
			// The parameterless path gets an empty XML command, so the CtrlAction, CustomProperty
			// and Text setters have a target.
			this.m_xmlRibbonCommand = new XMLRibbonButton(null, null);
			this.Click += new CommandEventHandler(baseItem_Click);
		}

		internal _Button(XMLRibbonButton xmlRibbonCommand, IBaseItem container)
		{
			this.Click += new CommandEventHandler(baseItem_Click);
			this.m_xmlRibbonCommand = xmlRibbonCommand;
			this.m_container = container;
			// This runs after m_xmlRibbonCommand has been assigned, because the Text setter below
			// writes into it.
			this.CheckState = xmlRibbonCommand.CheckState;
			this.Text = xmlRibbonCommand.Label;
			this.ID = xmlRibbonCommand.Key;
			this.Visible = xmlRibbonCommand.Visible;
			if (xmlRibbonCommand.ImageFile != string.Empty && xmlRibbonCommand.Image == null)
			{
				// The image is loaded once and cached on the XML command. The button then uses
				// that same Bitmap, which Dispose does not dispose.
				xmlRibbonCommand.LoadImage();
			}
			this.Image = xmlRibbonCommand.Image;
			if (!string.IsNullOrEmpty(xmlRibbonCommand.ImageFile) && xmlRibbonCommand.LargeImage == null)
			{
				xmlRibbonCommand.LoadLargeImage();
			}
			this.LargeImage = xmlRibbonCommand.LargeImage;
			this.Style = xmlRibbonCommand.Style;
			this.SizeStyle = (SizeStyle)xmlRibbonCommand.SizeMode;
			XMLRibbonButton ribbonCommand = this.m_xmlRibbonCommand;
			// The control action is built only after every property has been set, and this button
			// is passed to it.
			ribbonCommand.BuildCtrlAction(this);
			SetScreenTip(this, this.m_xmlRibbonCommand);
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				// Images shared with the XML command are only detached, because the command still
				// holds them; images the button owns alone are disposed.
				if (base.Image != null)
				{
					if (!object.ReferenceEquals(base.Image, this.m_xmlRibbonCommand.Image))
					{
						base.Image.Dispose();
					}
					base.Image = null;
				}
				if (base.LargeImage != null)
				{
					if (!object.ReferenceEquals(base.LargeImage, this.m_xmlRibbonCommand.LargeImage))
					{
						base.LargeImage.Dispose();
					}
					base.LargeImage = null;
				}
				// The super tip image is disposed whether or not anything else shares it.
				if ((base.SuperTipSettings != null) && (base.SuperTipSettings.Image != null))
				{
					base.SuperTipSettings.Image.Dispose();
					base.SuperTipSettings.Image = null;
				}
			}
			catch
			{
			}
			// The base Dispose always runs, even if the cleanup above threw.
			base.Dispose(disposing);
		}

		internal static void SetScreenTip(ButtonCommand command, XMLCommand xmlCommand)
		{
			try
			{
				// With a shortcut, the header is the label plus the keys wrapped in resource
				// strings. Otherwise the header is the cleaned label, and only when a tooltip
				// exists. The tip body and image are set only for a non-empty tooltip.
				string tooltip = xmlCommand.Tooltip;
				string shortCutKeys = xmlCommand.ShortCutKeys;
				IBaseItem item = command as IBaseItem;
				if (item != null)
				{
					if (item.Tip == null)
					{
						// The tip wrapper around SuperTipSettings is created the first time it is
						// needed.
						item.Tip = new _RibbonTip(command.SuperTipSettings);
					}
					if (!string.IsNullOrEmpty(shortCutKeys))
					{
						string label = xmlCommand.Label;
						item.Tip.HeaderText = label + SuperMap.Desktop.Properties.CoreResources.String_ShortCutString_Start + shortCutKeys + SuperMap.Desktop.Properties.CoreResources.String_ShortCutString_End;
					}
					else if (!string.IsNullOrEmpty(tooltip))
					{
						item.Tip.HeaderText = global::SuperMap.Desktop.UI.CommonToolkit.UndefinedWrap.RemoveTipHeaderPuncta(xmlCommand.Label);
					}
					if (!string.IsNullOrEmpty(tooltip))
					{
						// Turns literal backslash-r and backslash-n sequences from the XML into
						// real line breaks.
						tooltip = tooltip.Replace(@"\r", "\r");
						tooltip = tooltip.Replace(@"\n", "\n");
						item.Tip.Text = tooltip;
						item.Tip.Image = global::SuperMap.Desktop.UI.CommonToolkit.ImageWrap.GetBitmapFromPath(xmlCommand.TooltipImageFile);
					}
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception );
			}
		}

		/// <summary>
		/// The button is returned even if a later step throws; the result is null only if
		/// construction itself failed.
		/// </summary>
		internal static _Button FromXml(XmlElement itemNode)
		{
			_Button item = null;
			try
			{
				item = new _Button();
				try
				{
					// A missing or malformed index attribute is ignored, and Index stays 0.
					item.Index = UI.CommonToolkit.ConvertStringToInt(itemNode.GetAttribute("index"));
				}
				catch
				{
				}
				SetButtonAttribution(item, itemNode);
				string d = itemNode.GetAttribute("description");
				// GetAttribute returns an empty string for a missing attribute, so a description
				// is set only when one is present.
				if (d != "")
				{
					d = d.Replace(@"\r", "\r");
					d = d.Replace(@"\n", "\n");
					item.Description = d;
					item.ForegroundStyle.FontBold = true;
					item.DescriptionForegroundStyle.FontBold = false;
				}
				// ID and Text are set after SetButtonAttribution, so the label attribute is
				// written a second time here.
				item.ID = itemNode.GetAttribute("id");

				item.Text = itemNode.GetAttribute("label");
				item.CustomProperty = itemNode.GetAttribute("customProperty");
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception );
			}
			return item;
		}

		/// <summary>
		/// This XML-element overload writes to SuperTipSettings directly. The header is set only
		/// when a shortcut or a screen tip is present.
		/// </summary>
		internal static void SetScreenTip(ButtonCommand command, XmlElement itemNode)
		{
			string screenTipText = itemNode.GetAttribute("screenTip");
			string keyString = _RibbonLoad.GetkeysString(itemNode.GetAttribute("shortcutKey"));
			if (!keyString.Equals(""))
			{
				string label = global::SuperMap.Desktop.UI.CommonToolkit.UndefinedWrap.RemoveTipHeaderPuncta(itemNode.GetAttribute("label"));
				command.SuperTipSettings.HeaderText = label + SuperMap.Desktop.Properties.CoreResources.String_ShortCutString_Start + keyString + SuperMap.Desktop.Properties.CoreResources.String_ShortCutString_End;
			}
			else if (!screenTipText.Equals(""))
			{
				command.SuperTipSettings.HeaderText = global::SuperMap.Desktop.UI.CommonToolkit.UndefinedWrap.RemoveTipHeaderPuncta(itemNode.GetAttribute("label"));
			}
			if (!screenTipText.Equals(""))
			{
				screenTipText = screenTipText.Replace(@"\r", "\r");
				screenTipText = screenTipText.Replace(@"\n", "\n");
				command.SuperTipSettings.Text = screenTipText;
				command.SuperTipSettings.Image = global::SuperMap.Desktop.UI.CommonToolkit.ImageWrap.GetBitmapFromPath(itemNode.GetAttribute("screenTipImage"));
			}
		}

		private void baseItem_Click(object sender, EventArgs e)
		{
			try
			{
				// Without an action, a click does nothing and raises no event.
				if (this.CtrlAction != null)
				{
					this.CtrlAction.Run();
					if (this.CtrlActionRun != null)
					{
						this.CtrlActionRun(this, new EventArgs());
					}
                    // When Tag holds a _ButtonDropdown, this button becomes its selected item
                    // after the action has run.
                    if (this.Tag != null && this.Tag is _ButtonDropdown)
                    {
                        (Tag as _ButtonDropdown).SelectedItem = this;
                    }
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception );
			}
		}

		private static void SetButtonAttribution(_Button btnItem, XmlElement itemNode)
		{
			try
			{
				btnItem.Text = itemNode.GetAttribute("label");
				// Only "large", in any letter case, gives the large size; anything else, including
				// a missing attribute, gives small.
				if (itemNode.GetAttribute("size").ToLower().Equals("large"))
				{
					btnItem.SizeStyle = SizeStyle.Large;
				}
				else
				{
					btnItem.SizeStyle = SizeStyle.Small;
				}
				string image = itemNode.GetAttribute("image");
				btnItem.Image = global::SuperMap.Desktop.UI.CommonToolkit.ImageWrap.GetBitmapFromPath(image);
				// The large image path is made by inserting ".large" before the extension, so
				// "icons/open.png" becomes "icons/open.large.png".
				string path = Path.ChangeExtension(image, ".large" + Path.GetExtension(image));
				btnItem.LargeImage = global::SuperMap.Desktop.UI.CommonToolkit.ImageWrap.GetBitmapFromPath(path);
				// Only "true", in any letter case, checks the button.
				if (itemNode.GetAttribute("checkState").ToLower().Equals("true"))
				{
					btnItem.CheckState = CheckState.Checked;
				}
				else
				{
					btnItem.CheckState = CheckState.Unchecked;
				}
				// An unknown or missing style falls back to ImageAndText.
				switch (itemNode.GetAttribute("style").ToLower())
				{
					case "text":
						btnItem.Style = CommandStyle.Text;
						break;

					case "image":
						btnItem.Style = CommandStyle.Image;
						break;

					default:
						btnItem.Style = CommandStyle.ImageAndText;
						break;
				}
				SetScreenTip(btnItem, itemNode);
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception );
			}
		}

		/// <summary>
		/// Raised only after CtrlAction.Run returns without throwing.
		/// </summary>
		public event EventHandler CtrlActionRun;
	}
}
