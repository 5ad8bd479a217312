/*
 * Lets the user edit the text styles of thirteen map-margin elements, each listed as a child of
 * one root node in a multi-select tree. The CurrentMargin setter stores a margin and builds the
 * tree, plus a dictionary of new TextStyle objects made from the margin's element styles and keyed
 * by child position. When the tree selection changes, each control shows a property's value if
 * every selected element shares it, and otherwise goes blank or indeterminate. Edits in the
 * focused controls are written to the styles of all selected elements. Reading CurrentMargin
 * assigns all thirteen styles back into the margin's Style and returns it.
 */
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
	/// <summary>
	/// Fixed-size dialog. The caller sets CurrentMargin before showing it and reads CurrentMargin
	/// afterwards to collect the edits.
	/// </summary>
	internal class _FormTextStyleSetting : UIForm
	{
		/// <summary>
		/// Keys 0 to 12 are the positions of the element nodes under the root, as returned by
		/// TreeNodeCollection.Add. Every handler looks entries up by TreeNode.Index, and the getter
		/// reads fixed keys. Adding, removing or reordering tree children therefore has to keep
		/// these three in step.
		/// </summary>
		private Dictionary<int, TextStyle> m_dicMarginTextStyle;

		/// <summary>
		/// Margin received through the CurrentMargin setter. InitizlizeMarginTreeView reads its
		/// Style to seed the dictionary, and the getter writes the edited styles back into it.
		/// </summary>
		private StandardMargin m_standardMargin;

		private IContainer components;

		/// <summary>
		/// Its SelectedNodes drives both what the controls display and which styles an edit
		/// changes.
		/// </summary>
		private MultiSelectTreeView m_treeViewMarginItems;

		private UIGroupBox m_groupBoxMarginItems;

		private PictureBox pictureBox1;

		private UIButton m_buttonOK;

		private UIButton m_buttonCancle;

		private UIGroupBox m_groupBoxFontEffect;

		private UICheckBox m_checkBoxItalic;

		private UICheckBox m_checkBoxFixedSize;

		private UICheckBox m_checkBoxTransparent;

		private UICheckBox m_checkBoxOutline;

		private UICheckBox m_checkBoxStrikeout;

		private UICheckBox m_checkBoxShadow;

		private UICheckBox m_checkBoxUnderline;

		private UICheckBox m_checkBoxBold;

		private ColorButton m_colorButtonForeColor;

		private ColorButton m_colorButtonBackColor;

		private UILabel m_labelFontName;

		private ComboBoxFont m_comboBoxName;

		private UILabel m_labelAlignment;

		private UILabel m_labelBackColor;

		private UILabel m_labelForeColor;

		private UILabel m_labelHeight;

		private UILabel m_labelWidth;

		private UIComboBox m_comboBoxAlignment;

		private UILabel m_labelItalicAngle;

		private UILabel m_labelRotation;

		private TextBoxNumeric m_textBoxTextHeight;

		private TextBoxNumeric m_textBoxTextWidth;

		private TextBoxNumeric m_textBoxRotation;

		private TextBoxNumeric m_textBoxItalicAngle;

		public StandardMargin CurrentMargin
		{
			// The setter must have run first with a non-null margin, because the dictionary only
			// exists after InitizlizeMarginTreeView. Before that, m_dicMarginTextStyle is null and
			// the first lookup throws. The fixed keys below must match the order in which
			// InitizlizeMarginTreeView adds the nodes.
			get
			{
				this.m_standardMargin.Style.Annotation = this.m_dicMarginTextStyle[0];
				this.m_standardMargin.Style.SafeInfo = this.m_dicMarginTextStyle[1];
				this.m_standardMargin.Style.SheetName = this.m_dicMarginTextStyle[2];
				this.m_standardMargin.Style.MapName = this.m_dicMarginTextStyle[3];
				this.m_standardMargin.Style.LongitudeAndLatitude = this.m_dicMarginTextStyle[4];
				this.m_standardMargin.Style.Publisher = this.m_dicMarginTextStyle[5];
				this.m_standardMargin.Style.Information = this.m_dicMarginTextStyle[6];
				this.m_standardMargin.Style.BasicScale = this.m_dicMarginTextStyle[7];
				this.m_standardMargin.Style.CornerMapName = this.m_dicMarginTextStyle[8];
				this.m_standardMargin.Style.CornerSheetName = this.m_dicMarginTextStyle[9];
				this.m_standardMargin.Style.NeighborMapNames = this.m_dicMarginTextStyle[10];
				this.m_standardMargin.Style.NeighborSheetNames = this.m_dicMarginTextStyle[11];
				this.m_standardMargin.Style.TextScale = this.m_dicMarginTextStyle[12];
				return this.m_standardMargin;
			}
			set
			{
				// A null value is ignored, so the previous margin and tree stay as they were.
				if (value != null)
				{
					// The margin must be stored before the tree is built, because
					// InitizlizeMarginTreeView reads m_standardMargin.Style for every element.
					this.m_standardMargin = value;
					this.InitizlizeMarginTreeView();
				}
			}
		}

		public _FormTextStyleSetting()
		{
			this.InitializeComponent();
			this.m_comboBoxName.InitializeFontComboBox();
			// Caps the font list's drop-down at half the form height. The form's minimum and
			// maximum sizes are both 439x401, so the height is 401 and the cap is 200 pixels
			// unless the drop-down is already shorter.
			this.m_comboBoxName.DropDownHeight = System.Math.Min(this.m_comboBoxName.DropDownHeight, base.Height / 2);
			base.Load += new System.EventHandler(this._FormTextStyleSetting_Load);
			// Each item carries a TextAlignment in Data. The selection handler matches items by
			// Data and the alignment handler casts Data back, so every item added here must hold a
			// TextAlignment.
			this.m_comboBoxAlignment.Items.Clear();
			this.m_comboBoxAlignment.Items.Add(new ComboBoxItem(TextAlignment.TopLeft, ControlsResources.String_TextAlignment_LeftTop));
			this.m_comboBoxAlignment.Items.Add(new ComboBoxItem(TextAlignment.MiddleLeft, ControlsResources.String_TextAlignment_LeftMid));
			this.m_comboBoxAlignment.Items.Add(new ComboBoxItem(TextAlignment.BottomLeft, ControlsResources.String_TextAlignment_LeftBottom));
			this.m_comboBoxAlignment.Items.Add(new ComboBoxItem(TextAlignment.TopCenter, ControlsResources.String_TextAlignment_MidTop));
			this.m_comboBoxAlignment.Items.Add(new ComboBoxItem(TextAlignment.MiddleCenter, ControlsResources.String_TextAlignment_MidMid));
			this.m_comboBoxAlignment.Items.Add(new ComboBoxItem(TextAlignment.BottomCenter, ControlsResources.String_TextAlignment_MidBottom));
			this.m_comboBoxAlignment.Items.Add(new ComboBoxItem(TextAlignment.TopRight, ControlsResources.String_TextAlignment_RightTop));
			this.m_comboBoxAlignment.Items.Add(new ComboBoxItem(TextAlignment.MiddleRight, ControlsResources.String_TextAlignment_RightMid));
			this.m_comboBoxAlignment.Items.Add(new ComboBoxItem(TextAlignment.BottomRight, ControlsResources.String_TextAlignment_RightBottom));
			this.m_comboBoxAlignment.Items.Add(new ComboBoxItem(TextAlignment.BaseLineLeft, ControlsResources.String_TextAlignment_LeftBaseline));
			this.m_comboBoxAlignment.Items.Add(new ComboBoxItem(TextAlignment.BaseLineRight, ControlsResources.String_TextAlignment_RightBaseline));
			this.m_comboBoxAlignment.Items.Add(new ComboBoxItem(TextAlignment.BaseLineCenter, ControlsResources.String_TextAlignment_MidBaseline));
			// Sets value bounds on the numeric boxes: rotation 0 to 360, italic angle -60 to 60.
			this.m_textBoxRotation.MinValue = 0.0;
			this.m_textBoxRotation.MaxValue = 360.0;
			this.m_textBoxItalicAngle.MinValue = -60.0;
			this.m_textBoxItalicAngle.MaxValue = 60.0;
			// The ColorChanged handlers are wired here. InitializeComponent wires only the
			// buttons' Click events, whose handlers are empty.
			this.m_colorButtonBackColor.ColorChanged += new System.EventHandler(this.m_colorButtonBackColor_ColorChanged);
			this.m_colorButtonForeColor.ColorChanged += new System.EventHandler(this.m_colorButtonForeColor_ColorChanged);
			// Localized captions replace the placeholder texts assigned in InitializeComponent.
			this.m_checkBoxBold.Text = ControlsResources.String_GeometryPropertyTextControl_CheckBoxBold;
			this.m_checkBoxFixedSize.Text = ControlsResources.String_GeometryPropertyTextControl_CheckBoxIsSizeFixed;
			this.m_checkBoxItalic.Text = ControlsResources.String_GeometryPropertyTextControl_CheckBoxItalic;
			this.m_checkBoxOutline.Text = ControlsResources.String_Outline;
			this.m_checkBoxShadow.Text = ControlsResources.String_GeometryPropertyTextControl_CheckBoxShadow;
			this.m_checkBoxStrikeout.Text = ControlsResources.String_GeometryPropertyTextControl_CheckBoxStrikeout;
			this.m_checkBoxTransparent.Text = CoreResources.String_BackOpaque;
			this.m_checkBoxUnderline.Text = ControlsResources.String_GeometryPropertyTextControl_CheckBoxUnderline;
			this.m_labelAlignment.Text = ControlsResources.String_GeometryPropertyTextControl_LabelAlinement;
			this.m_labelBackColor.Text = CoreResources.String_Label_BackColor;
			this.m_labelFontName.Text = ControlsResources.String_GeometryPropertyTextControl_LabelFontName;
			this.m_labelForeColor.Text = ControlsResources.String_Label_TextStyleForeColor;
			this.m_labelHeight.Text = ControlsResources.String_GeometryPropertyTextControl_LabelFontHeight;
			this.m_labelRotation.Text = ControlsResources.String_Label_SymbolAngle;
			this.m_labelWidth.Text = ControlsResources.String_GeometryPropertyTextControl_LabelFontWidth;
			this.m_groupBoxFontEffect.Text = ControlsResources.String_GeometryPropertyTextControl_GroupBoxFontEffect;
			this.m_labelItalicAngle.Text = CoreResources.String_Label_ItalicAngle;
		}

		private void _FormTextStyleSetting_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Creates a fresh dictionary, inserts a root node and adds the thirteen element nodes in a
		/// fixed order. Each node's child index becomes its dictionary key. Any exception is
		/// swallowed, which can leave the dictionary only partly filled, and the getter then throws
		/// on a missing key.
		/// </summary>
		private void InitizlizeMarginTreeView()
		{
			try
			{
				this.m_dicMarginTextStyle = new Dictionary<int, TextStyle>();
				this.m_treeViewMarginItems.LabelEdit = false;
				TreeNode treeNode = new TreeNode();
				treeNode.Text = AssistanceResources.String_ElementType;
				// The root is tagged -1. Nothing in this class reads Tag.
				treeNode.Tag = -1;
				// Inserting at position 0 makes this root Nodes[0], which is the node that the
				// selection code and the special case in SelectedNodesChanged reach through
				// Nodes[0].
				this.m_treeViewMarginItems.Nodes.Insert(0, treeNode);
				treeNode.Expand();
				TreeNode node = new TreeNode();
				node.Text = AssistanceResources.String_SideNote;
				// Add returns the new child's position. The first child gets 0, so the annotation
				// style is stored under key 0, matching the getter's first line; the following
				// children get 1 to 12 in order.
				int key = treeNode.Nodes.Add(node);
				this.m_dicMarginTextStyle.Add(key, new TextStyle(this.m_standardMargin.Style.Annotation));
				node = new TreeNode();
				node.Text = AssistanceResources.String_SecrecyDegree;
				key = treeNode.Nodes.Add(node);
				this.m_dicMarginTextStyle.Add(key, new TextStyle(this.m_standardMargin.Style.SafeInfo));
				node = new TreeNode();
				node.Text = AssistanceResources.String_SheetName;
				key = treeNode.Nodes.Add(node);
				this.m_dicMarginTextStyle.Add(key, new TextStyle(this.m_standardMargin.Style.SheetName));
				node = new TreeNode();
				node.Text = AssistanceResources.String_MapName;
				key = treeNode.Nodes.Add(node);
				this.m_dicMarginTextStyle.Add(key, new TextStyle(this.m_standardMargin.Style.MapName));
				node = new TreeNode();
				node.Text = AssistanceResources.String_LongitudeAndLatitude;
				key = treeNode.Nodes.Add(node);
				this.m_dicMarginTextStyle.Add(key, new TextStyle(this.m_standardMargin.Style.LongitudeAndLatitude));
				node = new TreeNode();
				node.Text = AssistanceResources.String_PublishUnit;
				key = treeNode.Nodes.Add(node);
				this.m_dicMarginTextStyle.Add(key, new TextStyle(this.m_standardMargin.Style.Publisher));
				node = new TreeNode();
				node.Text = AssistanceResources.String_MapInformation;
				key = treeNode.Nodes.Add(node);
				this.m_dicMarginTextStyle.Add(key, new TextStyle(this.m_standardMargin.Style.Information));
				node = new TreeNode();
				node.Text = AssistanceResources.String_BasicScale;
				key = treeNode.Nodes.Add(node);
				this.m_dicMarginTextStyle.Add(key, new TextStyle(this.m_standardMargin.Style.BasicScale));
				node = new TreeNode();
				node.Text = AssistanceResources.String_CornerMapName;
				key = treeNode.Nodes.Add(node);
				this.m_dicMarginTextStyle.Add(key, new TextStyle(this.m_standardMargin.Style.CornerMapName));
				node = new TreeNode();
				node.Text = AssistanceResources.String_CornerSheetName;
				key = treeNode.Nodes.Add(node);
				this.m_dicMarginTextStyle.Add(key, new TextStyle(this.m_standardMargin.Style.CornerSheetName));
				node = new TreeNode();
				node.Text = AssistanceResources.String_NeighborMapNames;
				key = treeNode.Nodes.Add(node);
				this.m_dicMarginTextStyle.Add(key, new TextStyle(this.m_standardMargin.Style.NeighborMapNames));
				node = new TreeNode();
				node.Text = AssistanceResources.String_NeighborSheetNames;
				key = treeNode.Nodes.Add(node);
				this.m_dicMarginTextStyle.Add(key, new TextStyle(this.m_standardMargin.Style.NeighborSheetNames));
				node = new TreeNode();
				node.Text = AssistanceResources.String_TextScale;
				key = treeNode.Nodes.Add(node);
				this.m_dicMarginTextStyle.Add(key, new TextStyle(this.m_standardMargin.Style.TextScale));
				// Starts with the first element node, the annotation, selected.
				this.m_treeViewMarginItems.SelectedNode = this.m_treeViewMarginItems.Nodes[0].Nodes[0];
			}
			catch
			{
			}
		}

		/// <summary>
		/// Setting DialogResult closes the modal dialog. The styles are not applied here; the
		/// caller collects them by reading CurrentMargin.
		/// </summary>
		private void m_buttonOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				base.DialogResult = DialogResult.OK;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Cancel only closes the dialog. Edits already made stay in the dictionary and reach the
		/// margin if the caller still reads CurrentMargin.
		/// </summary>
		private void m_buttonCancle_Click(object sender, System.EventArgs e)
		{
			try
			{
				base.DialogResult = DialogResult.Cancel;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Refreshes every control from the selected elements. For each property, the selected
		/// styles are scanned in turn: the first value is recorded, and the scan stops at the first
		/// value that differs. If exactly one distinct value is recorded, it is shown; if a
		/// differing value was found, the control is cleared.
		/// </summary>
		private void m_treeViewMarginItems_SelectedNodesChanged(object sender, SelectedNodesChangedEventArgs e)
		{
			try
			{
				// A lone selected node whose text equals String_MapType is replaced by the first
				// child of the root before any values are read.
				if (e.SelectedNodes.Count == 1 && e.SelectedNodes[0].Text == AssistanceResources.String_MapType)
				{
					e.SelectedNodes.Clear();
					e.SelectedNodes.Add(this.m_treeViewMarginItems.Nodes[0].FirstNode);
				}
				List<string> fontNames = new List<string>();
				List<TextAlignment> alignments = new List<TextAlignment>();
				TextStyle textStyle = null;
				foreach (TreeNode treeNode in e.SelectedNodes)
				{
					// Styles are found by TreeNode.Index. The root's Index is 0 among the
					// top-level nodes, so a selected root reads the key-0 annotation style.
					textStyle = this.m_dicMarginTextStyle[treeNode.Index];
					if (fontNames.Count == 0)
					{
						fontNames.Add(textStyle.FontName);
					}
					// Example: if the font names of three selected nodes are A, A and B, the list
					// becomes [A] and then [A, B] at B. The combo is cleared and the loop stops,
					// so the count check below is false.
					if (fontNames.Count > 0 && !fontNames.Contains(textStyle.FontName))
					{
						fontNames.Add(textStyle.FontName);
						this.m_comboBoxName.SelectedIndex = -1;
						break;
					}
				}
				if (fontNames.Count == 1)
				{
					// FindString returns -1 when no item matches, which leaves the combo blank.
					this.m_comboBoxName.SelectedIndex = this.m_comboBoxName.FindString(fontNames[0]);
				}
				foreach (TreeNode treeNode in e.SelectedNodes)
				{
					textStyle = this.m_dicMarginTextStyle[treeNode.Index];
					if (alignments.Count == 0)
					{
						alignments.Add(textStyle.Alignment);
					}
					if (alignments.Count > 0 && !alignments.Contains(textStyle.Alignment))
					{
						alignments.Add(textStyle.Alignment);
						this.m_comboBoxAlignment.SelectedIndex = -1;
						break;
					}
				}
				if (alignments.Count == 1)
				{
					// Items are matched by their TextAlignment Data rather than by text, because
					// the texts are localized.
					foreach (ComboBoxItem comboBoxItem in this.m_comboBoxAlignment.Items)
					{
						if ((TextAlignment)comboBoxItem.Data == alignments[0])
						{
							this.m_comboBoxAlignment.SelectedItem = comboBoxItem;
							break;
						}
					}
				}
				List<double> numericValues = new List<double>();
				foreach (TreeNode treeNode in e.SelectedNodes)
				{
					textStyle = this.m_dicMarginTextStyle[treeNode.Index];
					if (numericValues.Count == 0)
					{
						numericValues.Add(textStyle.FontHeight);
					}
					if (numericValues.Count > 0 && !numericValues.Contains(textStyle.FontHeight))
					{
						numericValues.Add(textStyle.FontHeight);
						this.m_textBoxTextHeight.Text = string.Empty;
						break;
					}
				}
				if (numericValues.Count == 1)
				{
					this.m_textBoxTextHeight.Value = numericValues[0];
				}
				numericValues.Clear();
				foreach (TreeNode treeNode in e.SelectedNodes)
				{
					textStyle = this.m_dicMarginTextStyle[treeNode.Index];
					if (numericValues.Count == 0)
					{
						numericValues.Add(textStyle.FontWidth);
					}
					if (numericValues.Count > 0 && !numericValues.Contains(textStyle.FontWidth))
					{
						numericValues.Add(textStyle.FontWidth);
						this.m_textBoxTextWidth.Text = string.Empty;
						break;
					}
				}
				if (numericValues.Count == 1)
				{
					this.m_textBoxTextWidth.Value = numericValues[0];
				}
				numericValues.Clear();
				foreach (TreeNode treeNode in e.SelectedNodes)
				{
					textStyle = this.m_dicMarginTextStyle[treeNode.Index];
					if (numericValues.Count == 0)
					{
						numericValues.Add(textStyle.ItalicAngle);
					}
					if (numericValues.Count > 0 && !numericValues.Contains(textStyle.ItalicAngle))
					{
						numericValues.Add(textStyle.ItalicAngle);
						this.m_textBoxItalicAngle.Text = string.Empty;
						break;
					}
				}
				if (numericValues.Count == 1)
				{
					this.m_textBoxItalicAngle.Value = numericValues[0];
				}
				numericValues.Clear();
				foreach (TreeNode treeNode in e.SelectedNodes)
				{
					textStyle = this.m_dicMarginTextStyle[treeNode.Index];
					if (numericValues.Count == 0)
					{
						numericValues.Add(textStyle.Rotation);
					}
					if (numericValues.Count > 0 && !numericValues.Contains(textStyle.Rotation))
					{
						numericValues.Add(textStyle.Rotation);
						this.m_textBoxRotation.Text = string.Empty;
						break;
					}
				}
				if (numericValues.Count == 1)
				{
					this.m_textBoxRotation.Value = numericValues[0];
				}
				// The color buttons are never cleared for mixed values. They keep showing the
				// previous color and only update when every selected style shares one color.
				List<System.Drawing.Color> colors = new List<System.Drawing.Color>();
				foreach (TreeNode treeNode in e.SelectedNodes)
				{
					textStyle = this.m_dicMarginTextStyle[treeNode.Index];
					if (colors.Count == 0)
					{
						colors.Add(textStyle.BackColor);
					}
					if (colors.Count > 0 && !colors.Contains(textStyle.BackColor))
					{
						colors.Add(textStyle.BackColor);
						break;
					}
				}
				if (colors.Count == 1)
				{
					this.m_colorButtonBackColor.Color = colors[0];
				}
				colors.Clear();
				foreach (TreeNode treeNode in e.SelectedNodes)
				{
					textStyle = this.m_dicMarginTextStyle[treeNode.Index];
					if (colors.Count == 0)
					{
						colors.Add(textStyle.ForeColor);
					}
					if (colors.Count > 0 && !colors.Contains(textStyle.ForeColor))
					{
						colors.Add(textStyle.ForeColor);
						break;
					}
				}
				if (colors.Count == 1)
				{
					this.m_colorButtonForeColor.Color = colors[0];
				}
				// The eight on/off effects are shown through the check boxes.
				this.UpdateTextEffection(e.SelectedNodes.ToArray());
			}
			catch
			{
			}
		}

		/// <summary>
		/// For each of the eight flags, collects the distinct values across the selected styles, so
		/// each list ends with no entries, one or two. One value sets Checked; two, or none when
		/// the selection is empty, set the box to Indeterminate.
		/// </summary>
		private void UpdateTextEffection(TreeNode[] selectedNodes)
		{
			try
			{
				TextStyle textstyle = null;
				List<bool> backOpaqueValues = new List<bool>();
				List<bool> boldValues = new List<bool>();
				List<bool> sizeFixedValues = new List<bool>();
				List<bool> italicValues = new List<bool>();
				List<bool> outlineValues = new List<bool>();
				List<bool> shadowValues = new List<bool>();
				List<bool> strikeoutValues = new List<bool>();
				List<bool> underlineValues = new List<bool>();
				foreach (TreeNode treeNode in selectedNodes)
				{
					textstyle = this.m_dicMarginTextStyle[treeNode.Index];
					if (!backOpaqueValues.Contains(textstyle.BackOpaque))
					{
						backOpaqueValues.Add(textstyle.BackOpaque);
					}
					if (!boldValues.Contains(textstyle.Bold))
					{
						boldValues.Add(textstyle.Bold);
					}
					if (!sizeFixedValues.Contains(textstyle.IsSizeFixed))
					{
						sizeFixedValues.Add(textstyle.IsSizeFixed);
					}
					if (!italicValues.Contains(textstyle.Italic))
					{
						italicValues.Add(textstyle.Italic);
					}
					if (!outlineValues.Contains(textstyle.Outline))
					{
						outlineValues.Add(textstyle.Outline);
					}
					if (!shadowValues.Contains(textstyle.Shadow))
					{
						shadowValues.Add(textstyle.Shadow);
					}
					if (!strikeoutValues.Contains(textstyle.Strikeout))
					{
						strikeoutValues.Add(textstyle.Strikeout);
					}
					if (!underlineValues.Contains(textstyle.Underline))
					{
						underlineValues.Add(textstyle.Underline);
					}
				}
				if (backOpaqueValues.Count == 1)
				{
					// The check box shows transparency, the inverse of BackOpaque: a BackOpaque
					// value of true is shown as unchecked.
					this.m_checkBoxTransparent.Checked = !backOpaqueValues[0];
				}
				else
				{
					this.m_checkBoxTransparent.CheckState = CheckState.Indeterminate;
				}
				if (boldValues.Count == 1)
				{
					this.m_checkBoxBold.Checked = boldValues[0];
				}
				else
				{
					this.m_checkBoxBold.CheckState = CheckState.Indeterminate;
				}
				if (sizeFixedValues.Count == 1)
				{
					this.m_checkBoxFixedSize.Checked = sizeFixedValues[0];
				}
				else
				{
					this.m_checkBoxFixedSize.CheckState = CheckState.Indeterminate;
				}
				if (italicValues.Count == 1)
				{
					this.m_checkBoxItalic.Checked = italicValues[0];
				}
				else
				{
					this.m_checkBoxItalic.CheckState = CheckState.Indeterminate;
				}
				if (outlineValues.Count == 1)
				{
					this.m_checkBoxOutline.Checked = outlineValues[0];
				}
				else
				{
					this.m_checkBoxOutline.CheckState = CheckState.Indeterminate;
				}
				if (shadowValues.Count == 1)
				{
					this.m_checkBoxShadow.Checked = shadowValues[0];
				}
				else
				{
					this.m_checkBoxShadow.CheckState = CheckState.Indeterminate;
				}
				if (strikeoutValues.Count == 1)
				{
					this.m_checkBoxStrikeout.Checked = strikeoutValues[0];
				}
				else
				{
					this.m_checkBoxStrikeout.CheckState = CheckState.Indeterminate;
				}
				if (underlineValues.Count == 1)
				{
					this.m_checkBoxUnderline.Checked = underlineValues[0];
				}
				else
				{
					this.m_checkBoxUnderline.CheckState = CheckState.Indeterminate;
				}
			}
			catch
			{
			}
		}

		private void m_comboBoxName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The Focused check keeps programmatic changes, such as those made by the
				// selection handler, from writing into the styles. An empty Text, as after
				// SelectedIndex = -1, is skipped.
				if (this.m_comboBoxName.Focused && this.m_comboBoxName.Text.Length > 0)
				{
					foreach (TreeNode treeNode in this.m_treeViewMarginItems.SelectedNodes)
					{
						int index = treeNode.Index;
						this.m_dicMarginTextStyle[index].FontName = this.m_comboBoxName.Text;
					}
				}
			}
			catch
			{
			}
		}

		private void m_comboBoxAlignment_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_comboBoxAlignment.Focused)
				{
					// If no item is selected, comboBoxItem is null. The cast then throws inside
					// the loop, the catch swallows it, and no style changes.
					ComboBoxItem comboBoxItem = this.m_comboBoxAlignment.SelectedItem as ComboBoxItem;
					foreach (TreeNode treeNode in this.m_treeViewMarginItems.SelectedNodes)
					{
						int index = treeNode.Index;
						this.m_dicMarginTextStyle[index].Alignment = (TextAlignment)comboBoxItem.Data;
					}
				}
			}
			catch
			{
			}
		}

		private void m_textBoxTextHeight_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_textBoxTextHeight.Focused)
				{
					foreach (TreeNode treeNode in this.m_treeViewMarginItems.SelectedNodes)
					{
						int index = treeNode.Index;
						this.m_dicMarginTextStyle[index].FontHeight = System.Convert.ToDouble(this.m_textBoxTextHeight.Text);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Works like the height handler, but for FontWidth.
		/// </summary>
		private void m_textBoxTextWidth_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_textBoxTextWidth.Focused)
				{
					foreach (TreeNode treeNode in this.m_treeViewMarginItems.SelectedNodes)
					{
						int index = treeNode.Index;
						this.m_dicMarginTextStyle[index].FontWidth = System.Convert.ToDouble(this.m_textBoxTextWidth.Text);
					}
				}
			}
			catch
			{
			}
		}

		private void m_textBoxRotation_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_textBoxRotation.Focused)
				{
					foreach (TreeNode treeNode in this.m_treeViewMarginItems.SelectedNodes)
					{
						int index = treeNode.Index;
						this.m_dicMarginTextStyle[index].Rotation = System.Convert.ToDouble(this.m_textBoxRotation.Text);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Works like the height handler, but writes ItalicAngle.
		/// </summary>
		private void m_textBoxItalicAngle_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_textBoxItalicAngle.Focused)
				{
					foreach (TreeNode treeNode in this.m_treeViewMarginItems.SelectedNodes)
					{
						int index = treeNode.Index;
						this.m_dicMarginTextStyle[index].ItalicAngle = System.Convert.ToDouble(this.m_textBoxItalicAngle.Text);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Empty Click handlers. Color choices reach the styles only through the ColorChanged
		/// handlers wired in the constructor.
		/// </summary>
		private void m_colorButtonForeColor_Click(object sender, System.EventArgs e)
		{
		}

		private void m_colorButtonBackColor_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Unlike the other editors, this handler has no Focused check. Whatever raises
		/// ColorChanged writes the button's color into every selected style.
		/// </summary>
		private void m_colorButtonForeColor_ColorChanged(object sender, System.EventArgs e)
		{
			try
			{
				foreach (TreeNode treeNode in this.m_treeViewMarginItems.SelectedNodes)
				{
					int index = treeNode.Index;
					this.m_dicMarginTextStyle[index].ForeColor = this.m_colorButtonForeColor.Color;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Like the fore-color handler, it has no Focused check and writes BackColor into every
		/// selected style.
		/// </summary>
		private void m_colorButtonBackColor_ColorChanged(object sender, System.EventArgs e)
		{
			try
			{
				foreach (TreeNode treeNode in this.m_treeViewMarginItems.SelectedNodes)
				{
					int index = treeNode.Index;
					this.m_dicMarginTextStyle[index].BackColor = this.m_colorButtonBackColor.Color;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Shared CheckedChanged handler for all eight effect check boxes. It finds the changed box
		/// by comparing the sender with each field and writes only that flag to every selected
		/// style.
		/// </summary>
		private void m_checkBoxBold_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				UICheckBox uICheckBox = sender as UICheckBox;
				// Only a focused box, changed by the user, writes to the styles. State set by
				// UpdateTextEffection leaves the styles alone.
				if (uICheckBox.Focused)
				{
					foreach (TreeNode treeNode in this.m_treeViewMarginItems.SelectedNodes)
					{
						int index = treeNode.Index;
						if (uICheckBox == this.m_checkBoxItalic)
						{
							this.m_dicMarginTextStyle[index].Italic = this.m_checkBoxItalic.Checked;
						}
						else
						{
							if (uICheckBox == this.m_checkBoxFixedSize)
							{
								this.m_dicMarginTextStyle[index].IsSizeFixed = this.m_checkBoxFixedSize.Checked;
							}
							else
							{
								if (uICheckBox == this.m_checkBoxTransparent)
								{
									// The check box means transparent, so the opposite value is
									// stored as BackOpaque.
									this.m_dicMarginTextStyle[index].BackOpaque = !this.m_checkBoxTransparent.Checked;
								}
								else
								{
									if (uICheckBox == this.m_checkBoxOutline)
									{
										this.m_dicMarginTextStyle[index].Outline = this.m_checkBoxOutline.Checked;
									}
									else
									{
										if (uICheckBox == this.m_checkBoxStrikeout)
										{
											this.m_dicMarginTextStyle[index].Strikeout = this.m_checkBoxStrikeout.Checked;
										}
										else
										{
											if (uICheckBox == this.m_checkBoxShadow)
											{
												this.m_dicMarginTextStyle[index].Shadow = this.m_checkBoxShadow.Checked;
											}
											else
											{
												if (uICheckBox == this.m_checkBoxUnderline)
												{
													this.m_dicMarginTextStyle[index].Underline = this.m_checkBoxUnderline.Checked;
												}
												else
												{
													if (uICheckBox == this.m_checkBoxBold)
													{
														this.m_dicMarginTextStyle[index].Bold = this.m_checkBoxBold.Checked;
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
				// These two lines run whether or not the box has focus, so the enabled state
				// follows every change. The italic angle can only be edited while the italic box
				// is unchecked, and the back color only while the transparent box is unchecked.
				this.m_textBoxItalicAngle.Enabled = !this.m_checkBoxItalic.Checked;
				this.m_colorButtonBackColor.Enabled = !this.m_checkBoxTransparent.Checked;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Disposes the designer component container, if one was created, before the base form
		/// cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and lays out the controls and wires the tree's SelectedNodesChanged, the OK and
		/// Cancel Click handlers, the combo and numeric-box change events, and all eight check
		/// boxes to m_checkBoxBold_CheckedChanged. It also loads the tree's initial SelectedNodes
		/// from the form's resources and fixes the form size at 439x401. The constructor calls this
		/// before touching any control.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(_FormTextStyleSetting));
			this.m_treeViewMarginItems = new MultiSelectTreeView();
			this.m_groupBoxMarginItems = new UIGroupBox();
			this.pictureBox1 = new PictureBox();
			this.m_buttonOK = new UIButton();
			this.m_buttonCancle = new UIButton();
			this.m_groupBoxFontEffect = new UIGroupBox();
			this.m_checkBoxItalic = new UICheckBox();
			this.m_checkBoxFixedSize = new UICheckBox();
			this.m_checkBoxTransparent = new UICheckBox();
			this.m_checkBoxOutline = new UICheckBox();
			this.m_checkBoxStrikeout = new UICheckBox();
			this.m_checkBoxShadow = new UICheckBox();
			this.m_checkBoxUnderline = new UICheckBox();
			this.m_checkBoxBold = new UICheckBox();
			this.m_colorButtonForeColor = new ColorButton();
			this.m_colorButtonBackColor = new ColorButton();
			this.m_labelFontName = new UILabel();
			this.m_comboBoxName = new ComboBoxFont();
			this.m_labelAlignment = new UILabel();
			this.m_labelBackColor = new UILabel();
			this.m_labelForeColor = new UILabel();
			this.m_labelHeight = new UILabel();
			this.m_labelWidth = new UILabel();
			this.m_comboBoxAlignment = new UIComboBox();
			this.m_labelItalicAngle = new UILabel();
			this.m_labelRotation = new UILabel();
			this.m_textBoxTextHeight = new TextBoxNumeric();
			this.m_textBoxTextWidth = new TextBoxNumeric();
			this.m_textBoxRotation = new TextBoxNumeric();
			this.m_textBoxItalicAngle = new TextBoxNumeric();
			this.m_groupBoxMarginItems.SuspendLayout();
			((ISupportInitialize)this.pictureBox1).BeginInit();
			this.m_groupBoxFontEffect.SuspendLayout();
			base.SuspendLayout();
			this.m_treeViewMarginItems.Dock = DockStyle.Fill;
			this.m_treeViewMarginItems.FullRowSelect = true;
			this.m_treeViewMarginItems.HideSelection = false;
			this.m_treeViewMarginItems.Location = new System.Drawing.Point(3, 17);
			this.m_treeViewMarginItems.Name = "m_treeViewMarginItems";
			this.m_treeViewMarginItems.SelectedNodes = (List<TreeNode>)componentResourceManager.GetObject("m_treeViewMarginItems.SelectedNodes");
			this.m_treeViewMarginItems.Size = new System.Drawing.Size(196, 306);
			this.m_treeViewMarginItems.TabIndex = 0;
			this.m_treeViewMarginItems.SelectedNodesChanged += new MultiSelectTreeView.SelectedNodesChangedEventHandler(this.m_treeViewMarginItems_SelectedNodesChanged);
			this.m_groupBoxMarginItems.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxMarginItems.Controls.Add(this.m_treeViewMarginItems);
			this.m_groupBoxMarginItems.Location = new System.Drawing.Point(5, 4);
			this.m_groupBoxMarginItems.Name = "m_groupBoxMarginItems";
			this.m_groupBoxMarginItems.Size = new System.Drawing.Size(202, 326);
			this.m_groupBoxMarginItems.TabIndex = 1;
			this.m_groupBoxMarginItems.TabStop = false;
			this.m_groupBoxMarginItems.Text = "图幅元素";
			this.pictureBox1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
			this.pictureBox1.Location = new System.Drawing.Point(1, 335);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(427, 1);
			this.pictureBox1.TabIndex = 4;
			this.pictureBox1.TabStop = false;
			this.m_buttonOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.m_buttonOK.Location = new System.Drawing.Point(272, 342);
			this.m_buttonOK.Name = "m_buttonOK";
			this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
			this.m_buttonOK.TabIndex = 5;
			this.m_buttonOK.Text = "确定";
			this.m_buttonOK.UseVisualStyleBackColor = true;
			this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
			this.m_buttonCancle.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.m_buttonCancle.Location = new System.Drawing.Point(353, 342);
			this.m_buttonCancle.Name = "m_buttonCancle";
			this.m_buttonCancle.Size = new System.Drawing.Size(75, 23);
			this.m_buttonCancle.TabIndex = 5;
			this.m_buttonCancle.Text = "取消";
			this.m_buttonCancle.UseVisualStyleBackColor = true;
			this.m_buttonCancle.Click += new System.EventHandler(this.m_buttonCancle_Click);
			this.m_groupBoxFontEffect.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
			this.m_groupBoxFontEffect.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxItalic);
			this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxFixedSize);
			this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxTransparent);
			this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxOutline);
			this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxStrikeout);
			this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxShadow);
			this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxUnderline);
			this.m_groupBoxFontEffect.Controls.Add(this.m_checkBoxBold);
			this.m_groupBoxFontEffect.Location = new System.Drawing.Point(215, 222);
			this.m_groupBoxFontEffect.Name = "m_groupBoxFontEffect";
			this.m_groupBoxFontEffect.Size = new System.Drawing.Size(207, 108);
			this.m_groupBoxFontEffect.TabIndex = 44;
			this.m_groupBoxFontEffect.TabStop = false;
			this.m_groupBoxFontEffect.Text = "FontEffect";
			this.m_checkBoxItalic.AutoSize = true;
			this.m_checkBoxItalic.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxItalic.Location = new System.Drawing.Point(8, 42);
			this.m_checkBoxItalic.Name = "m_checkBoxItalic";
			this.m_checkBoxItalic.Size = new System.Drawing.Size(60, 16);
			this.m_checkBoxItalic.TabIndex = 0;
			this.m_checkBoxItalic.Text = "Italic";
			this.m_checkBoxItalic.UseVisualStyleBackColor = true;
			this.m_checkBoxItalic.CheckedChanged += new System.EventHandler(this.m_checkBoxBold_CheckedChanged);
			this.m_checkBoxFixedSize.AutoSize = true;
			this.m_checkBoxFixedSize.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxFixedSize.Location = new System.Drawing.Point(81, 64);
			this.m_checkBoxFixedSize.Name = "m_checkBoxFixedSize";
			this.m_checkBoxFixedSize.Size = new System.Drawing.Size(78, 16);
			this.m_checkBoxFixedSize.TabIndex = 0;
			this.m_checkBoxFixedSize.Text = "SizeFixed";
			this.m_checkBoxFixedSize.UseVisualStyleBackColor = true;
			this.m_checkBoxFixedSize.CheckedChanged += new System.EventHandler(this.m_checkBoxBold_CheckedChanged);
			this.m_checkBoxTransparent.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
			this.m_checkBoxTransparent.AutoSize = true;
			this.m_checkBoxTransparent.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxTransparent.Location = new System.Drawing.Point(81, 86);
			this.m_checkBoxTransparent.Name = "m_checkBoxTransparent";
			this.m_checkBoxTransparent.Size = new System.Drawing.Size(114, 16);
			this.m_checkBoxTransparent.TabIndex = 0;
			this.m_checkBoxTransparent.Text = "BackTransparent";
			this.m_checkBoxTransparent.UseVisualStyleBackColor = true;
			this.m_checkBoxTransparent.CheckedChanged += new System.EventHandler(this.m_checkBoxBold_CheckedChanged);
			this.m_checkBoxOutline.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
			this.m_checkBoxOutline.AutoSize = true;
			this.m_checkBoxOutline.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxOutline.Location = new System.Drawing.Point(8, 86);
			this.m_checkBoxOutline.Name = "m_checkBoxOutline";
			this.m_checkBoxOutline.Size = new System.Drawing.Size(66, 16);
			this.m_checkBoxOutline.TabIndex = 0;
			this.m_checkBoxOutline.Text = "Outline";
			this.m_checkBoxOutline.UseVisualStyleBackColor = true;
			this.m_checkBoxOutline.CheckedChanged += new System.EventHandler(this.m_checkBoxBold_CheckedChanged);
			this.m_checkBoxStrikeout.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
			this.m_checkBoxStrikeout.AutoSize = true;
			this.m_checkBoxStrikeout.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxStrikeout.Location = new System.Drawing.Point(81, 20);
			this.m_checkBoxStrikeout.Name = "m_checkBoxStrikeout";
			this.m_checkBoxStrikeout.Size = new System.Drawing.Size(78, 16);
			this.m_checkBoxStrikeout.TabIndex = 0;
			this.m_checkBoxStrikeout.Text = "StrikeOut";
			this.m_checkBoxStrikeout.UseVisualStyleBackColor = true;
			this.m_checkBoxStrikeout.CheckedChanged += new System.EventHandler(this.m_checkBoxBold_CheckedChanged);
			this.m_checkBoxShadow.AutoSize = true;
			this.m_checkBoxShadow.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxShadow.Location = new System.Drawing.Point(8, 64);
			this.m_checkBoxShadow.Name = "m_checkBoxShadow";
			this.m_checkBoxShadow.Size = new System.Drawing.Size(60, 16);
			this.m_checkBoxShadow.TabIndex = 0;
			this.m_checkBoxShadow.Text = "Shadow";
			this.m_checkBoxShadow.UseVisualStyleBackColor = true;
			this.m_checkBoxShadow.CheckedChanged += new System.EventHandler(this.m_checkBoxBold_CheckedChanged);
			this.m_checkBoxUnderline.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
			this.m_checkBoxUnderline.AutoSize = true;
			this.m_checkBoxUnderline.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxUnderline.Location = new System.Drawing.Point(81, 42);
			this.m_checkBoxUnderline.Name = "m_checkBoxUnderline";
			this.m_checkBoxUnderline.Size = new System.Drawing.Size(78, 16);
			this.m_checkBoxUnderline.TabIndex = 0;
			this.m_checkBoxUnderline.Text = "Underline";
			this.m_checkBoxUnderline.UseVisualStyleBackColor = true;
			this.m_checkBoxUnderline.CheckedChanged += new System.EventHandler(this.m_checkBoxBold_CheckedChanged);
			this.m_checkBoxBold.AutoSize = true;
			this.m_checkBoxBold.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxBold.Location = new System.Drawing.Point(8, 20);
			this.m_checkBoxBold.Name = "m_checkBoxBold";
			this.m_checkBoxBold.Size = new System.Drawing.Size(48, 16);
			this.m_checkBoxBold.TabIndex = 0;
			this.m_checkBoxBold.Text = "Bold";
			this.m_checkBoxBold.UseVisualStyleBackColor = true;
			this.m_checkBoxBold.CheckedChanged += new System.EventHandler(this.m_checkBoxBold_CheckedChanged);
			this.m_colorButtonForeColor.AlphaEnabled = false;
			this.m_colorButtonForeColor.Anchor = (AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right);
			this.m_colorButtonForeColor.Color = System.Drawing.Color.Transparent;
			this.m_colorButtonForeColor.Location = new System.Drawing.Point(296, 173);
			this.m_colorButtonForeColor.Name = "m_colorButtonForeColor";
			this.m_colorButtonForeColor.ShowOtherColor = false;
			this.m_colorButtonForeColor.Size = new System.Drawing.Size(124, 21);
			this.m_colorButtonForeColor.TabIndex = 42;
			this.m_colorButtonForeColor.UseVisualStyleBackColor = true;
			this.m_colorButtonForeColor.Click += new System.EventHandler(this.m_colorButtonForeColor_Click);
			this.m_colorButtonBackColor.AlphaEnabled = false;
			this.m_colorButtonBackColor.Anchor = (AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right);
			this.m_colorButtonBackColor.Color = System.Drawing.Color.Transparent;
			this.m_colorButtonBackColor.Location = new System.Drawing.Point(296, 200);
			this.m_colorButtonBackColor.Name = "m_colorButtonBackColor";
			this.m_colorButtonBackColor.ShowOtherColor = false;
			this.m_colorButtonBackColor.Size = new System.Drawing.Size(124, 21);
			this.m_colorButtonBackColor.TabIndex = 43;
			this.m_colorButtonBackColor.UseVisualStyleBackColor = true;
			this.m_colorButtonBackColor.Click += new System.EventHandler(this.m_colorButtonBackColor_Click);
			this.m_labelFontName.AutoSize = true;
			this.m_labelFontName.BackColor = System.Drawing.Color.Transparent;
			this.m_labelFontName.Location = new System.Drawing.Point(213, 16);
			this.m_labelFontName.Name = "m_labelFontName";
			this.m_labelFontName.Size = new System.Drawing.Size(59, 12);
			this.m_labelFontName.TabIndex = 28;
			this.m_labelFontName.Text = "FontName:";
			this.m_comboBoxName.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
			this.m_comboBoxName.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.m_comboBoxName.AutoCompleteSource = AutoCompleteSource.ListItems;
			this.m_comboBoxName.BackColor = System.Drawing.SystemColors.Window;
			this.m_comboBoxName.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_comboBoxName.DropDownWidth = 1;
			this.m_comboBoxName.FormattingEnabled = true;
			this.m_comboBoxName.ItemHeight = 16;
			this.m_comboBoxName.Location = new System.Drawing.Point(296, 12);
			this.m_comboBoxName.Name = "m_comboBoxName";
			this.m_comboBoxName.Size = new System.Drawing.Size(124, 22);
			this.m_comboBoxName.TabIndex = 29;
			this.m_comboBoxName.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxName_SelectedIndexChanged);
			this.m_labelAlignment.AutoSize = true;
			this.m_labelAlignment.BackColor = System.Drawing.Color.Transparent;
			this.m_labelAlignment.Location = new System.Drawing.Point(213, 42);
			this.m_labelAlignment.Name = "m_labelAlignment";
			this.m_labelAlignment.Size = new System.Drawing.Size(65, 12);
			this.m_labelAlignment.TabIndex = 30;
			this.m_labelAlignment.Text = "Alinement:";
			this.m_labelBackColor.AutoSize = true;
			this.m_labelBackColor.BackColor = System.Drawing.Color.Transparent;
			this.m_labelBackColor.Location = new System.Drawing.Point(213, 204);
			this.m_labelBackColor.Name = "m_labelBackColor";
			this.m_labelBackColor.Size = new System.Drawing.Size(65, 12);
			this.m_labelBackColor.TabIndex = 32;
			this.m_labelBackColor.Text = "BackColor:";
			this.m_labelForeColor.AutoSize = true;
			this.m_labelForeColor.BackColor = System.Drawing.Color.Transparent;
			this.m_labelForeColor.Location = new System.Drawing.Point(213, 177);
			this.m_labelForeColor.Name = "m_labelForeColor";
			this.m_labelForeColor.Size = new System.Drawing.Size(65, 12);
			this.m_labelForeColor.TabIndex = 33;
			this.m_labelForeColor.Text = "ForeColor:";
			this.m_labelHeight.AutoSize = true;
			this.m_labelHeight.BackColor = System.Drawing.Color.Transparent;
			this.m_labelHeight.Location = new System.Drawing.Point(213, 67);
			this.m_labelHeight.Name = "m_labelHeight";
			this.m_labelHeight.Size = new System.Drawing.Size(71, 12);
			this.m_labelHeight.TabIndex = 34;
			this.m_labelHeight.Text = "TextHeight:";
			this.m_labelWidth.AutoSize = true;
			this.m_labelWidth.BackColor = System.Drawing.Color.Transparent;
			this.m_labelWidth.Location = new System.Drawing.Point(213, 94);
			this.m_labelWidth.Name = "m_labelWidth";
			this.m_labelWidth.Size = new System.Drawing.Size(65, 12);
			this.m_labelWidth.TabIndex = 36;
			this.m_labelWidth.Text = "TextWidth:";
			this.m_comboBoxAlignment.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
			this.m_comboBoxAlignment.BackColor = System.Drawing.SystemColors.Window;
			this.m_comboBoxAlignment.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_comboBoxAlignment.FormattingEnabled = true;
			this.m_comboBoxAlignment.Location = new System.Drawing.Point(296, 39);
			this.m_comboBoxAlignment.Name = "m_comboBoxAlignment";
			this.m_comboBoxAlignment.Size = new System.Drawing.Size(124, 20);
			this.m_comboBoxAlignment.TabIndex = 31;
			this.m_comboBoxAlignment.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxAlignment_SelectedIndexChanged);
			this.m_labelItalicAngle.AutoSize = true;
			this.m_labelItalicAngle.BackColor = System.Drawing.Color.Transparent;
			this.m_labelItalicAngle.Location = new System.Drawing.Point(213, 148);
			this.m_labelItalicAngle.Name = "m_labelItalicAngle";
			this.m_labelItalicAngle.Size = new System.Drawing.Size(77, 12);
			this.m_labelItalicAngle.TabIndex = 40;
			this.m_labelItalicAngle.Text = "ItalicAngle:";
			this.m_labelRotation.AutoSize = true;
			this.m_labelRotation.BackColor = System.Drawing.Color.Transparent;
			this.m_labelRotation.Location = new System.Drawing.Point(213, 121);
			this.m_labelRotation.Name = "m_labelRotation";
			this.m_labelRotation.Size = new System.Drawing.Size(59, 12);
			this.m_labelRotation.TabIndex = 38;
			this.m_labelRotation.Text = "Rotation:";
			this.m_textBoxTextHeight.DecimalDigits = 22;
			this.m_textBoxTextHeight.Location = new System.Drawing.Point(296, 64);
			this.m_textBoxTextHeight.Name = "m_textBoxTextHeight";
			this.m_textBoxTextHeight.Size = new System.Drawing.Size(124, 21);
			this.m_textBoxTextHeight.TabIndex = 45;
			this.m_textBoxTextHeight.TextAlign = HorizontalAlignment.Left;
			this.m_textBoxTextHeight.Value = 0.0;
			this.m_textBoxTextHeight.TextChanged += new System.EventHandler(this.m_textBoxTextHeight_TextChanged);
			this.m_textBoxTextWidth.DecimalDigits = 22;
			this.m_textBoxTextWidth.Location = new System.Drawing.Point(296, 91);
			this.m_textBoxTextWidth.Name = "m_textBoxTextWidth";
			this.m_textBoxTextWidth.Size = new System.Drawing.Size(124, 21);
			this.m_textBoxTextWidth.TabIndex = 45;
			this.m_textBoxTextWidth.TextAlign = HorizontalAlignment.Left;
			this.m_textBoxTextWidth.Value = 0.0;
			this.m_textBoxTextWidth.TextChanged += new System.EventHandler(this.m_textBoxTextWidth_TextChanged);
			this.m_textBoxRotation.DecimalDigits = 22;
			this.m_textBoxRotation.Location = new System.Drawing.Point(296, 118);
			this.m_textBoxRotation.Name = "m_textBoxRotation";
			this.m_textBoxRotation.Size = new System.Drawing.Size(124, 21);
			this.m_textBoxRotation.TabIndex = 45;
			this.m_textBoxRotation.TextAlign = HorizontalAlignment.Left;
			this.m_textBoxRotation.Value = 0.0;
			this.m_textBoxRotation.TextChanged += new System.EventHandler(this.m_textBoxRotation_TextChanged);
			this.m_textBoxItalicAngle.DecimalDigits = 22;
			this.m_textBoxItalicAngle.Location = new System.Drawing.Point(296, 145);
			this.m_textBoxItalicAngle.Name = "m_textBoxItalicAngle";
			this.m_textBoxItalicAngle.Size = new System.Drawing.Size(124, 21);
			this.m_textBoxItalicAngle.TabIndex = 45;
			this.m_textBoxItalicAngle.TextAlign = HorizontalAlignment.Left;
			this.m_textBoxItalicAngle.Value = 0.0;
			this.m_textBoxItalicAngle.TextChanged += new System.EventHandler(this.m_textBoxItalicAngle_TextChanged);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(433, 373);
			base.Controls.Add(this.m_textBoxItalicAngle);
			base.Controls.Add(this.m_textBoxRotation);
			base.Controls.Add(this.m_textBoxTextWidth);
			base.Controls.Add(this.m_textBoxTextHeight);
			base.Controls.Add(this.m_groupBoxFontEffect);
			base.Controls.Add(this.m_colorButtonForeColor);
			base.Controls.Add(this.m_colorButtonBackColor);
			base.Controls.Add(this.m_labelFontName);
			base.Controls.Add(this.m_comboBoxName);
			base.Controls.Add(this.m_labelAlignment);
			base.Controls.Add(this.m_labelBackColor);
			base.Controls.Add(this.m_labelForeColor);
			base.Controls.Add(this.m_labelHeight);
			base.Controls.Add(this.m_labelWidth);
			base.Controls.Add(this.m_comboBoxAlignment);
			base.Controls.Add(this.m_labelItalicAngle);
			base.Controls.Add(this.m_labelRotation);
			base.Controls.Add(this.m_buttonCancle);
			base.Controls.Add(this.m_buttonOK);
			base.Controls.Add(this.pictureBox1);
			base.Controls.Add(this.m_groupBoxMarginItems);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MaximumSize = new System.Drawing.Size(439, 401);
			base.MinimizeBox = false;
			base.MinimumSize = new System.Drawing.Size(439, 401);
			base.Name = "_FormTextStyleSetting";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.SizeGripStyle = SizeGripStyle.Hide;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "文本风格设置";
			this.m_groupBoxMarginItems.ResumeLayout(false);
			((ISupportInitialize)this.pictureBox1).EndInit();
			this.m_groupBoxFontEffect.ResumeLayout(false);
			this.m_groupBoxFontEffect.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
