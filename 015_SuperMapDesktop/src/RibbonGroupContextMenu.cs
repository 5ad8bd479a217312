/*
 * Builds the right-click menu for a ribbon group node in the customization tree. Each "new" entry
 * calls UIPluginsTreeControl.CreateNode with the group as TargetNode and a matching
 * XMLCommandType, so a child of that kind is created under the group. Exceptions are written to
 * the application output as stack traces. Copy, cut, paste and delete come from the
 * BaseContextMenu loaders and sit after a separator. Each time the menu opens, the
 * dialog-box-launcher entry is enabled or disabled from the group's current XML state.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	/// <summary>
	/// ribbon 面板菜单
	/// </summary>
	internal class RibbonGroupContextMenu : BaseContextMenu
	{
		/// <summary>
		/// These fields live as long as the menu. Only m_newDialogBoxLauncher is read again after
		/// construction, by the Opening handler.
		/// </summary>
		private ToolStripMenuItem m_newButtonItem;
		private ToolStripMenuItem m_newButtonDropdownItem;
		private ToolStripMenuItem m_newCheckBoxItem;
		private ToolStripMenuItem m_newColorButtonItem;
		private ToolStripMenuItem m_newComboBoxNodeItem;
		private ToolStripMenuItem m_newEditNodeItem;
		private ToolStripMenuItem m_newLabelNodeItem;
		private ToolStripMenuItem m_newGalleryItem;
		private ToolStripMenuItem m_newDialogBoxLauncher;
		private ToolStripMenuItem m_newBoxItem;
		private ToolStripMenuItem m_newIntegerUpDownItem;
		private ToolStripMenuItem m_newSeparator;
		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonGroupContextMenu"/> class.
		/// </summary>
		/// <param name="targetNode">The target node.</param>
		internal RibbonGroupContextMenu(_CustomizeNodeBase targetNode)
			: base(targetNode)
		{
			// Entries appear in the order they are added here, not in field order. ImageKey is the
			// CustomizeNodeType member name, so the icon is looked up by that name in the image
			// list the menu uses.
			m_newButtonItem = new ToolStripMenuItem();
			m_newButtonItem.Text = CustomizeResources.String_Menu_NewButton;
			m_newButtonItem.ImageKey = CustomizeNodeType.Button.ToString();
			m_newButtonItem.Click += new EventHandler(NewButtonItem_Click);
			this.Items.Add(m_newButtonItem);

			m_newButtonDropdownItem = new ToolStripMenuItem();
			m_newButtonDropdownItem.Text = CustomizeResources.String_Menu_NewButtonDropdown;
			m_newButtonDropdownItem.ImageKey = CustomizeNodeType.ButtonDropDown.ToString();
			m_newButtonDropdownItem.Click += new EventHandler(NewButtonDropdownItem_Click);
			this.Items.Add(m_newButtonDropdownItem);

			m_newCheckBoxItem = new ToolStripMenuItem();
			m_newCheckBoxItem.Text = CustomizeResources.String_Menu_NewCheckBox;
			m_newCheckBoxItem.ImageKey = CustomizeNodeType.CheckBox.ToString();
			m_newCheckBoxItem.Click += new EventHandler(NewCheckBoxItem_Click);
			this.Items.Add(m_newCheckBoxItem);

			m_newComboBoxNodeItem = new ToolStripMenuItem();
			m_newComboBoxNodeItem.Text = CustomizeResources.String_Menu_NewComboBox;
			m_newComboBoxNodeItem.ImageKey = CustomizeNodeType.ComboBox.ToString();
			m_newComboBoxNodeItem.Click += new EventHandler(NewComboBoxNodeItem_Click);
			this.Items.Add(m_newComboBoxNodeItem);

			m_newEditNodeItem = new ToolStripMenuItem();
			m_newEditNodeItem.Text = CustomizeResources.String_Menu_NewEditBox;
			m_newEditNodeItem.ImageKey = CustomizeNodeType.TextBox.ToString();
			m_newEditNodeItem.Click += new EventHandler(NewEditNodeItem_Click);
			this.Items.Add(m_newEditNodeItem);

			m_newLabelNodeItem = new ToolStripMenuItem();
			m_newLabelNodeItem.Text = CustomizeResources.String_Menu_NewLabel;
			m_newLabelNodeItem.ImageKey = CustomizeNodeType.Label.ToString();
			m_newLabelNodeItem.Click += new EventHandler(NewLabelNodeItem_Click);
			this.Items.Add(m_newLabelNodeItem);

			m_newColorButtonItem = new ToolStripMenuItem();
			m_newColorButtonItem.Text = CustomizeResources.String_Menu_NewColorButton;
			m_newColorButtonItem.ImageKey = CustomizeNodeType.ColorButton.ToString();
			m_newColorButtonItem.Click += new EventHandler(NewColorButtonItem_Click);
			this.Items.Add(m_newColorButtonItem);

            m_newIntegerUpDownItem = new ToolStripMenuItem();
            m_newIntegerUpDownItem.Text = CustomizeResources.String_Menu_IntegerUpDown;
            m_newIntegerUpDownItem.ImageKey = CustomizeNodeType.IntegerUpDown.ToString();
            m_newIntegerUpDownItem.Click += new EventHandler(m_newIntegerUpDownItem_Click);
            this.Items.Add(m_newIntegerUpDownItem);

			m_newGalleryItem = new ToolStripMenuItem();
			m_newGalleryItem.Text = CustomizeResources.String_Menu_NewGallery;
			m_newGalleryItem.ImageKey = CustomizeNodeType.Gallery.ToString();
			m_newGalleryItem.Click += new EventHandler(NewGalleryItem_Click);
		    this.Items.Add(m_newGalleryItem);

			m_newBoxItem = new ToolStripMenuItem();
			m_newBoxItem.Text = CustomizeResources.String_Menu_NewBox;
			m_newBoxItem.ImageKey = CustomizeNodeType.Box.ToString();
			m_newBoxItem.Click += new EventHandler(m_newBoxItem_Click);
			this.Items.Add(m_newBoxItem);

			m_newDialogBoxLauncher = new ToolStripMenuItem();
			m_newDialogBoxLauncher.Text = CustomizeResources.String_Menu_NewDialogBoxLancher;
			m_newDialogBoxLauncher.ImageKey = CustomizeNodeType.DialogBoxLauncher.ToString();
			m_newDialogBoxLauncher.Click += new EventHandler(m_newDialogBoxLauncher_Click);
			this.Items.Add(m_newDialogBoxLauncher);
			
			// The separator entry is an ordinary ToolStripMenuItem that creates a separator node.
			// The ToolStripSeparator added below only divides the creation entries from the
			// editing ones.
			m_newSeparator = new ToolStripMenuItem();
			m_newSeparator.Text = CustomizeResources.String_Menu_NewSeparator;
			m_newSeparator.ImageKey = CustomizeNodeType.Separator.ToString();
			m_newSeparator.Click += new EventHandler(m_newSeparator_Click);
			this.Items.Add(m_newSeparator);

			this.Items.Add(new ToolStripSeparator());
			// Copy, cut, paste and delete are supplied by BaseContextMenu and act on TargetNode.
			// They are added last so they stay at the bottom of the menu.
			LoadCopyItem();
			LoadCutItem();
			LoadPasteItem();
			LoadDeleteItem();
			// The launcher check is hooked to Opening rather than done once here, so the entry's
			// state follows changes made to the group after the menu was built.
			this.Opening += new CancelEventHandler(_GroupMenu_Opening);
		}

		private void _GroupMenu_Opening(object sender, CancelEventArgs e)
		{
			bool enabled = true;
			// TargetNode is read as a _RibbonGroupNode, and its XMLRibbonGroup's DialogBoxLauncher
			// is checked on every opening.
			XMLRibbonGroupDialogBoxLauncher launcher = (TargetNode as _RibbonGroupNode).XMLRibbonGroup.DialogBoxLauncher;
			if (launcher != null)
			{
				// A group that already has a launcher gets the entry greyed out, so this menu only
				// offers a launcher while the group has none. For example, after a launcher is
				// added, the next right-click shows the entry disabled.
				enabled = false;
			}

			m_newDialogBoxLauncher.Enabled = enabled;
		}

		private void m_newSeparator_Click(object sender, EventArgs e)
		{
			// Creates a separator node under the group through the same CreateNode call the other
			// entries use.
			UIPluginsTreeControl.CreateNode(TargetNode, XMLCommandType.Separator);
		}

		private void m_newIntegerUpDownItem_Click(object sender, EventArgs e)
		{
            try
            {
                // Every creation handler follows this pattern. On failure the exception's stack
                // trace, not its message, goes to Output with InfoType.Exception, and the click
                // returns normally.
                UIPluginsTreeControl.CreateNode(TargetNode, XMLCommandType.IntegerUpDown);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
		}

		private void m_newBoxItem_Click(object sender, EventArgs e)
		{
			try
			{
				UIPluginsTreeControl.CreateNode(TargetNode, XMLCommandType.Box);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_newDialogBoxLauncher_Click(object sender, EventArgs e)
		{
			try
			{
				// This is reached only while the entry is enabled, that is, while the group had no
				// launcher when the menu opened.
				UIPluginsTreeControl.CreateNode(TargetNode, XMLCommandType.DialogBoxLauncher);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void NewGalleryItem_Click(object sender, EventArgs e)
		{
			try
			{
				UIPluginsTreeControl.CreateNode(TargetNode, XMLCommandType.Gallery);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void NewLabelNodeItem_Click(object sender, EventArgs e)
		{
			try
			{
				UIPluginsTreeControl.CreateNode(TargetNode, XMLCommandType.Label);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void NewEditNodeItem_Click(object sender, EventArgs e)
		{
			try
			{
				UIPluginsTreeControl.CreateNode(TargetNode, XMLCommandType.TextBox);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void NewComboBoxNodeItem_Click(object sender, EventArgs e)
		{
			try
			{
				UIPluginsTreeControl.CreateNode(TargetNode, XMLCommandType.ComboBox);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void NewColorButtonItem_Click(object sender, EventArgs e)
		{
			try
			{
				UIPluginsTreeControl.CreateNode(TargetNode, XMLCommandType.ColorButton);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void NewCheckBoxItem_Click(object sender, EventArgs e)
		{
			try
			{
				UIPluginsTreeControl.CreateNode(TargetNode, XMLCommandType.CheckBox);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void NewButtonDropdownItem_Click(object sender, EventArgs e)
		{
			try
			{
				UIPluginsTreeControl.CreateNode(TargetNode, XMLCommandType.ButtonDropdown);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void NewButtonItem_Click(object sender, EventArgs e)
		{
			try
			{
				// Creates a plain button under the group. The start menu's new-button entry uses
				// the same XMLCommandType.Button.
				UIPluginsTreeControl.CreateNode(TargetNode, XMLCommandType.Button);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
	}
}
