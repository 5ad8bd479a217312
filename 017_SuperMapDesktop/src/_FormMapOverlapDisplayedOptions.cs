/*
 * Dialog for editing a map's overlap display options. Six yes/no flags appear as checkbox rows in
 * a list view, and the overlap space width and height sit in numeric boxes. The caller assigns
 * Options to load the controls, shows the dialog, and then reads Options. OK copies the rows and
 * size into m_options and closes the dialog; Cancel just closes and leaves m_options unchanged.
 * Each flag is tied to its row by an index field, and InitializeListView adds the rows in that
 * same order, so row position equals index.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
	public class _FormMapOverlapDisplayedOptions : UIForm
	{
		private IContainer components;

		private UICheckBox m_checkBoxAllowPointOverlap;

		private UICheckBox m_checkBoxAllowPointWithTextDisplay;

		private UICheckBox m_checkBoxAllowTextAndPointOverlap;

		private UICheckBox m_checkBoxAllowTextOverlap;

		private UICheckBox m_checkBoxAllowThemeGraphOverlap;

		private UICheckBox m_checkBoxAllowThemeGraduatedSymbolOverlap;

		private TextBoxNumeric m_textBoxOverlapWidth;

		private UILabel m_labelWidth;

		private UIButton m_buttonOK;

		private UIButton m_buttonCancel;

		private TextBoxNumeric m_textBoxOverlapHeight;

		private UILabel m_labelHeight;

		/// <summary>
		/// Created empty in the constructor and filled only by the OK handler; this is the object
		/// the Options getter returns.
		/// </summary>
		private MapOverlapDisplayedOptions m_options;

		private UIGroupBox m_groupBoxOverlappedSpaceSize;

		private ListView m_listView;

		/// <summary>
		/// Row positions of the six flags, 0 through 5 (this one defaults to 0). They must match
		/// the order in which InitializeListView adds the rows.
		/// </summary>
		private int m_index_AllowPointOverlap;

		private int m_index_AllowTextOverlap = 1;

		private int m_index_AllowTextAndPointOverlap = 2;

		private int m_index_AllowPointWithTextDisplay = 3;

		private int m_index_AllowThemeGraduatedSymbolOverlap = 4;

		private int m_index_AllowThemeGraphOverlap = 5;

		/// <summary>
		/// The setter only loads the controls from the given options and ignores null. The getter
		/// returns the object that the OK handler fills.
		/// </summary>
		internal MapOverlapDisplayedOptions Options
		{
			get
			{
				return this.m_options;
			}
			set
			{
				if (value != null)
				{
					this.InitializeCheckState(value);
					this.m_textBoxOverlapWidth.Value = (double)value.OverlappedSpaceSize.Width;
					this.m_textBoxOverlapHeight.Value = (double)value.OverlappedSpaceSize.Height;
				}
			}
		}

		/// <summary>
		/// InitializeComponent must run first, because the list view and labels it creates are
		/// filled by the next two calls.
		/// </summary>
		public _FormMapOverlapDisplayedOptions()
		{
			this.InitializeComponent();
			this.InitializeListView();
			this.InitializeResource();
			this.m_options = new MapOverlapDisplayedOptions();
		}

		/// <summary>
		/// Reads each flag from its row's check state and the size from the numeric boxes, then
		/// closes the dialog. The button's DialogResult is OK, so ShowDialog reports OK.
		/// </summary>
		private void m_buttonOK_Click(object sender, EventArgs e)
		{
			this.m_options.AllowPointOverlap = this.m_listView.Items[this.m_index_AllowPointOverlap].Checked;
			this.m_options.AllowTextOverlap = this.m_listView.Items[this.m_index_AllowTextOverlap].Checked;
			this.m_options.AllowTextAndPointOverlap = this.m_listView.Items[this.m_index_AllowTextAndPointOverlap].Checked;
			this.m_options.AllowPointWithTextDisplay = this.m_listView.Items[this.m_index_AllowPointWithTextDisplay].Checked;
			this.m_options.AllowThemeGraduatedSymbolOverlap = this.m_listView.Items[this.m_index_AllowThemeGraduatedSymbolOverlap].Checked;
			this.m_options.AllowThemeGraphOverlap = this.m_listView.Items[this.m_index_AllowThemeGraphOverlap].Checked;
			// Both boxes have a minimum of 0 with GreaterOrEqual, so the stored width and height
			// are not negative.
			this.m_options.OverlappedSpaceSize = new SuperMap.Data.Size2D(this.m_textBoxOverlapWidth.Value, this.m_textBoxOverlapHeight.Value);
			base.Close();
		}

		private void InitializeResource()
		{
			this.Text = MapViewResources.String_FormOverlapSetting_Title;
			this.m_groupBoxOverlappedSpaceSize.Text = MapViewResources.String_GroupBox_OverlappedSpaceSize;
			this.m_labelHeight.Text = MapViewResources.String_Height;
			this.m_labelWidth.Text = MapViewResources.String_Width;
			this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
			this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
		}

		/// <summary>
		/// Builds two columns (60 + 193 = 253 pixels, inside the 261-pixel list) and one row per
		/// flag, with the description in the second column.
		/// </summary>
		private void InitializeListView()
		{
			this.m_listView.UseCompatibleStateImageBehavior = false;
			try
			{
				this.m_listView.Columns.Add(MapViewResources.String_Select, 60, HorizontalAlignment.Left);
				this.m_listView.Columns.Add(MapViewResources.String_Description, 193, HorizontalAlignment.Left);
				// The second argument is an image index; the row position comes only from the
				// order of the Items.Add calls.
				ListViewItem listViewItem = new ListViewItem("", this.m_index_AllowPointOverlap);
				listViewItem.SubItems.Add(MapViewResources.String_AllowPointOverlap);
				this.m_listView.Items.Add(listViewItem);
				listViewItem = new ListViewItem("", this.m_index_AllowTextOverlap);
				listViewItem.SubItems.Add(MapViewResources.String_AllowTextOverlap);
				this.m_listView.Items.Add(listViewItem);
				listViewItem = new ListViewItem("", this.m_index_AllowTextAndPointOverlap);
				listViewItem.SubItems.Add(MapViewResources.String_AllowTextAndPointOverlap);
				this.m_listView.Items.Add(listViewItem);
				listViewItem = new ListViewItem("", this.m_index_AllowPointWithTextDisplay);
				listViewItem.SubItems.Add(MapViewResources.String_AllowPointWithTextDisplay);
				this.m_listView.Items.Add(listViewItem);
				listViewItem = new ListViewItem("", this.m_index_AllowThemeGraduatedSymbolOverlap);
				listViewItem.SubItems.Add(MapViewResources.String_AllowThemeGraduatedSymbolOverlap);
				this.m_listView.Items.Add(listViewItem);
				listViewItem = new ListViewItem("", this.m_index_AllowThemeGraphOverlap);
				listViewItem.SubItems.Add(MapViewResources.String_AllowThemeGraphOverlap);
				this.m_listView.Items.Add(listViewItem);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Expects InitializeListView to have added all six rows already, or indexing the items
		/// fails.
		/// </summary>
		private void InitializeCheckState(MapOverlapDisplayedOptions options)
		{
			this.m_listView.Items[this.m_index_AllowPointOverlap].Checked = options.AllowPointOverlap;
			this.m_listView.Items[this.m_index_AllowTextOverlap].Checked = options.AllowTextOverlap;
			this.m_listView.Items[this.m_index_AllowTextAndPointOverlap].Checked = options.AllowTextAndPointOverlap;
			this.m_listView.Items[this.m_index_AllowPointWithTextDisplay].Checked = options.AllowPointWithTextDisplay;
			this.m_listView.Items[this.m_index_AllowThemeGraduatedSymbolOverlap].Checked = options.AllowThemeGraduatedSymbolOverlap;
			this.m_listView.Items[this.m_index_AllowThemeGraphOverlap].Checked = options.AllowThemeGraphOverlap;
		}

		/// <summary>
		/// Disposes the designer component container, if one exists, before the base form.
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
		/// Creates and lays out the controls. The six standalone checkboxes are placed below the
		/// buttons, and the list view rows carry the flags the dialog reads.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_checkBoxAllowPointOverlap = new UICheckBox();
			this.m_checkBoxAllowPointWithTextDisplay = new UICheckBox();
			this.m_checkBoxAllowTextAndPointOverlap = new UICheckBox();
			this.m_checkBoxAllowTextOverlap = new UICheckBox();
			this.m_checkBoxAllowThemeGraphOverlap = new UICheckBox();
			this.m_checkBoxAllowThemeGraduatedSymbolOverlap = new UICheckBox();
			this.m_textBoxOverlapWidth = new TextBoxNumeric();
			this.m_labelWidth = new UILabel();
			this.m_buttonOK = new UIButton();
			this.m_buttonCancel = new UIButton();
			this.m_textBoxOverlapHeight = new TextBoxNumeric();
			this.m_labelHeight = new UILabel();
			this.m_groupBoxOverlappedSpaceSize = new UIGroupBox();
			this.m_listView = new ListView();
			this.m_groupBoxOverlappedSpaceSize.SuspendLayout();
			base.SuspendLayout();
			this.m_checkBoxAllowPointOverlap.AutoSize = true;
			this.m_checkBoxAllowPointOverlap.BackColor = Color.Transparent;
			this.m_checkBoxAllowPointOverlap.Location = new Point(2, 273);
			this.m_checkBoxAllowPointOverlap.Name = "m_checkBoxAllowPointOverlap";
			this.m_checkBoxAllowPointOverlap.Size = new System.Drawing.Size(126, 16);
			this.m_checkBoxAllowPointOverlap.TabIndex = 0;
			this.m_checkBoxAllowPointOverlap.Text = "AllowPointOverlap";
			this.m_checkBoxAllowPointOverlap.UseVisualStyleBackColor = false;
			this.m_checkBoxAllowPointWithTextDisplay.AutoSize = true;
			this.m_checkBoxAllowPointWithTextDisplay.BackColor = Color.Transparent;
			this.m_checkBoxAllowPointWithTextDisplay.Location = new Point(134, 295);
			this.m_checkBoxAllowPointWithTextDisplay.Name = "m_checkBoxAllowPointWithTextDisplay";
			this.m_checkBoxAllowPointWithTextDisplay.Size = new System.Drawing.Size(150, 16);
			this.m_checkBoxAllowPointWithTextDisplay.TabIndex = 0;
			this.m_checkBoxAllowPointWithTextDisplay.Text = "AllowPointTextDisplay";
			this.m_checkBoxAllowPointWithTextDisplay.UseVisualStyleBackColor = false;
			this.m_checkBoxAllowTextAndPointOverlap.AutoSize = true;
			this.m_checkBoxAllowTextAndPointOverlap.BackColor = Color.Transparent;
			this.m_checkBoxAllowTextAndPointOverlap.Location = new Point(2, 295);
			this.m_checkBoxAllowTextAndPointOverlap.Name = "m_checkBoxAllowTextAndPointOverlap";
			this.m_checkBoxAllowTextAndPointOverlap.Size = new System.Drawing.Size(150, 16);
			this.m_checkBoxAllowTextAndPointOverlap.TabIndex = 0;
			this.m_checkBoxAllowTextAndPointOverlap.Text = "AllowTextPointOverlap";
			this.m_checkBoxAllowTextAndPointOverlap.UseVisualStyleBackColor = false;
			this.m_checkBoxAllowTextOverlap.AutoSize = true;
			this.m_checkBoxAllowTextOverlap.BackColor = Color.Transparent;
			this.m_checkBoxAllowTextOverlap.Location = new Point(134, 273);
			this.m_checkBoxAllowTextOverlap.Name = "m_checkBoxAllowTextOverlap";
			this.m_checkBoxAllowTextOverlap.Size = new System.Drawing.Size(120, 16);
			this.m_checkBoxAllowTextOverlap.TabIndex = 0;
			this.m_checkBoxAllowTextOverlap.Text = "AllowTextOverlap";
			this.m_checkBoxAllowTextOverlap.UseVisualStyleBackColor = false;
			this.m_checkBoxAllowThemeGraphOverlap.AutoSize = true;
			this.m_checkBoxAllowThemeGraphOverlap.BackColor = Color.Transparent;
			this.m_checkBoxAllowThemeGraphOverlap.Location = new Point(2, 317);
			this.m_checkBoxAllowThemeGraphOverlap.Name = "m_checkBoxAllowThemeGraphOverlap";
			this.m_checkBoxAllowThemeGraphOverlap.Size = new System.Drawing.Size(132, 16);
			this.m_checkBoxAllowThemeGraphOverlap.TabIndex = 0;
			this.m_checkBoxAllowThemeGraphOverlap.Text = "AllowSymbolOverlap";
			this.m_checkBoxAllowThemeGraphOverlap.UseVisualStyleBackColor = false;
			this.m_checkBoxAllowThemeGraduatedSymbolOverlap.AutoSize = true;
			this.m_checkBoxAllowThemeGraduatedSymbolOverlap.BackColor = Color.Transparent;
			this.m_checkBoxAllowThemeGraduatedSymbolOverlap.Location = new Point(134, 317);
			this.m_checkBoxAllowThemeGraduatedSymbolOverlap.Name = "m_checkBoxAllowThemeGraduatedSymbolOverlap";
			this.m_checkBoxAllowThemeGraduatedSymbolOverlap.Size = new System.Drawing.Size(126, 16);
			this.m_checkBoxAllowThemeGraduatedSymbolOverlap.TabIndex = 0;
			this.m_checkBoxAllowThemeGraduatedSymbolOverlap.Text = "AllowGraphOverlap";
			this.m_checkBoxAllowThemeGraduatedSymbolOverlap.UseVisualStyleBackColor = false;
			this.m_textBoxOverlapWidth.DecimalDigits = 22;
			this.m_textBoxOverlapWidth.Location = new Point(99, 20);
			this.m_textBoxOverlapWidth.MinValue = 0;
			this.m_textBoxOverlapWidth.Name = "m_textBoxOverlapWidth";
			this.m_textBoxOverlapWidth.RangeType = RangeType.GreaterOrEqual;
			this.m_textBoxOverlapWidth.Size = new System.Drawing.Size(156, 21);
			this.m_textBoxOverlapWidth.TabIndex = 2;
			this.m_textBoxOverlapWidth.TextAlign = HorizontalAlignment.Left;
			this.m_textBoxOverlapWidth.Value = 0;
			this.m_labelWidth.AutoSize = true;
			this.m_labelWidth.BackColor = Color.Transparent;
			this.m_labelWidth.Location = new Point(6, 23);
			this.m_labelWidth.Name = "m_labelWidth";
			this.m_labelWidth.Size = new System.Drawing.Size(41, 12);
			this.m_labelWidth.TabIndex = 3;
			this.m_labelWidth.Text = "Width:";
			this.m_buttonOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.m_buttonOK.DialogResult = DialogResult.OK;
			this.m_buttonOK.Location = new Point(117, 234);
			this.m_buttonOK.Name = "m_buttonOK";
			this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
			this.m_buttonOK.TabIndex = 4;
			this.m_buttonOK.Text = "OK";
			this.m_buttonOK.UseVisualStyleBackColor = true;
			this.m_buttonOK.Click += new EventHandler(this.m_buttonOK_Click);
			this.m_buttonCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.m_buttonCancel.DialogResult = DialogResult.Cancel;
			this.m_buttonCancel.Location = new Point(198, 234);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.m_buttonCancel.TabIndex = 4;
			this.m_buttonCancel.Text = "Cancel";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			this.m_textBoxOverlapHeight.DecimalDigits = 22;
			this.m_textBoxOverlapHeight.Location = new Point(99, 47);
			this.m_textBoxOverlapHeight.MinValue = 0;
			this.m_textBoxOverlapHeight.Name = "m_textBoxOverlapHeight";
			this.m_textBoxOverlapHeight.RangeType = RangeType.GreaterOrEqual;
			this.m_textBoxOverlapHeight.Size = new System.Drawing.Size(156, 21);
			this.m_textBoxOverlapHeight.TabIndex = 2;
			this.m_textBoxOverlapHeight.TextAlign = HorizontalAlignment.Left;
			this.m_textBoxOverlapHeight.Value = 0;
			this.m_labelHeight.AutoSize = true;
			this.m_labelHeight.BackColor = Color.Transparent;
			this.m_labelHeight.Location = new Point(6, 50);
			this.m_labelHeight.Name = "m_labelHeight";
			this.m_labelHeight.Size = new System.Drawing.Size(47, 12);
			this.m_labelHeight.TabIndex = 3;
			this.m_labelHeight.Text = "Height:";
			this.m_groupBoxOverlappedSpaceSize.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.m_groupBoxOverlappedSpaceSize.BackColor = Color.Transparent;
			this.m_groupBoxOverlappedSpaceSize.Controls.Add(this.m_textBoxOverlapWidth);
			this.m_groupBoxOverlappedSpaceSize.Controls.Add(this.m_textBoxOverlapHeight);
			this.m_groupBoxOverlappedSpaceSize.Controls.Add(this.m_labelWidth);
			this.m_groupBoxOverlappedSpaceSize.Controls.Add(this.m_labelHeight);
			this.m_groupBoxOverlappedSpaceSize.Location = new Point(12, 150);
			this.m_groupBoxOverlappedSpaceSize.Name = "m_groupBoxOverlappedSpaceSize";
			this.m_groupBoxOverlappedSpaceSize.Size = new System.Drawing.Size(261, 78);
			this.m_groupBoxOverlappedSpaceSize.TabIndex = 5;
			this.m_groupBoxOverlappedSpaceSize.TabStop = false;
			this.m_groupBoxOverlappedSpaceSize.Text = "OverlappedSpaceSize";
			this.m_listView.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.m_listView.CheckBoxes = true;
			this.m_listView.FullRowSelect = true;
			this.m_listView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.m_listView.Location = new Point(12, 12);
			this.m_listView.Name = "m_listView";
			this.m_listView.Size = new System.Drawing.Size(261, 132);
			this.m_listView.TabIndex = 6;
			this.m_listView.UseCompatibleStateImageBehavior = false;
			this.m_listView.View = View.Details;
			base.AcceptButton = this.m_buttonOK;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.CancelButton = this.m_buttonCancel;
			base.ClientSize = new System.Drawing.Size(285, 268);
			base.Controls.Add(this.m_listView);
			base.Controls.Add(this.m_groupBoxOverlappedSpaceSize);
			base.Controls.Add(this.m_checkBoxAllowPointWithTextDisplay);
			base.Controls.Add(this.m_buttonCancel);
			base.Controls.Add(this.m_buttonOK);
			base.Controls.Add(this.m_checkBoxAllowThemeGraduatedSymbolOverlap);
			base.Controls.Add(this.m_checkBoxAllowThemeGraphOverlap);
			base.Controls.Add(this.m_checkBoxAllowTextOverlap);
			base.Controls.Add(this.m_checkBoxAllowTextAndPointOverlap);
			base.Controls.Add(this.m_checkBoxAllowPointOverlap);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "_FormMapOverlapDisplayedOptions";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "_FormMapOverlapDisplayedOptions";
			this.m_groupBoxOverlappedSpaceSize.ResumeLayout(false);
			this.m_groupBoxOverlappedSpaceSize.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
