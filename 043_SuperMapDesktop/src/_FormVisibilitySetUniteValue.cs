/*
 * A small modal dialog that collects two optional values to apply together: an extra height and a
 * visibility role picked from a two-entry list. Editing the height box or changing the role ticks
 * the matching check box, so a caller reads IsAddHeight and IsUniteRole to learn which values to
 * use. OK stays disabled while the numeric box reports an error, and both buttons set DialogResult
 * before closing.
 */
namespace SuperMap.Desktop
{
	public class _FormVisibilitySetUniteValue : SuperMap.Desktop.UI.UIForm
	{
		private System.ComponentModel.IContainer components;

		private SuperMap.Desktop.UI.UICheckBox m_checkBoxAddHeight;

		private SuperMap.Desktop.UI.UICheckBox m_checkBoxRole;

		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxAddHeight;

		private SuperMap.Desktop.UI.UIComboBox m_comboBoxRole;

		private SuperMap.Desktop.UI.UIButton m_buttonCancel;

		private SuperMap.Desktop.UI.UIButton m_buttonOK;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.m_checkBoxAddHeight = new SuperMap.Desktop.UI.UICheckBox();
			this.m_checkBoxRole = new SuperMap.Desktop.UI.UICheckBox();
			this.m_comboBoxRole = new SuperMap.Desktop.UI.UIComboBox();
			this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
			this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
			this.m_textBoxAddHeight = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.SuspendLayout();
			// 
			// m_checkBoxAddHeight
			// 
			this.m_checkBoxAddHeight.AutoSize = true;
			this.m_checkBoxAddHeight.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxAddHeight.Location = new System.Drawing.Point(12, 14);
			this.m_checkBoxAddHeight.Name = "m_checkBoxAddHeight";
			this.m_checkBoxAddHeight.Size = new System.Drawing.Size(78, 16);
			this.m_checkBoxAddHeight.TabIndex = 1;
			this.m_checkBoxAddHeight.Text = "AddHeight";
			this.m_checkBoxAddHeight.UseVisualStyleBackColor = true;
			// 
			// m_checkBoxRole
			// 
			this.m_checkBoxRole.AutoSize = true;
			this.m_checkBoxRole.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxRole.Location = new System.Drawing.Point(12, 41);
			this.m_checkBoxRole.Name = "m_checkBoxRole";
			this.m_checkBoxRole.Size = new System.Drawing.Size(48, 16);
			this.m_checkBoxRole.TabIndex = 3;
			this.m_checkBoxRole.Text = "Role";
			this.m_checkBoxRole.UseVisualStyleBackColor = true;
			// 
			// m_comboBoxRole
			// 
			this.m_comboBoxRole.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxRole.BackColor = System.Drawing.SystemColors.Window;
			this.m_comboBoxRole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxRole.FormattingEnabled = true;
			this.m_comboBoxRole.Location = new System.Drawing.Point(128, 39);
			this.m_comboBoxRole.Name = "m_comboBoxRole";
			this.m_comboBoxRole.Size = new System.Drawing.Size(190, 20);
			this.m_comboBoxRole.TabIndex = 4;
			this.m_comboBoxRole.SelectedValueChanged += new System.EventHandler(this.m_comboBoxRole_SelectedValueChanged);
			// 
			// m_buttonCancel
			// 
			this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_buttonCancel.Location = new System.Drawing.Point(243, 76);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.m_buttonCancel.TabIndex = 6;
			this.m_buttonCancel.Text = "Cancel";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
			// 
			// m_buttonOK
			// 
			this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonOK.Location = new System.Drawing.Point(162, 76);
			this.m_buttonOK.Name = "m_buttonOK";
			this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
			this.m_buttonOK.TabIndex = 5;
			this.m_buttonOK.Text = "OK";
			this.m_buttonOK.UseVisualStyleBackColor = true;
			this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
			// 
			// m_textBoxAddHeight
			// 
			this.m_textBoxAddHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxAddHeight.DecimalDigits = 22;
			this.m_textBoxAddHeight.Location = new System.Drawing.Point(128, 12);
			this.m_textBoxAddHeight.MinValue = 0D;
			this.m_textBoxAddHeight.Name = "m_textBoxAddHeight";
			this.m_textBoxAddHeight.Size = new System.Drawing.Size(190, 21);
			this.m_textBoxAddHeight.TabIndex = 2;
			this.m_textBoxAddHeight.Text = "";
			this.m_textBoxAddHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxAddHeight.Value = 0D;
			this.m_textBoxAddHeight.TextChanged += new System.EventHandler(this.m_textBoxAddHeight_TextChanged);
			// 
			// _FormVisibilitySetUniteValue
			// 
			this.AcceptButton = this.m_buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_buttonCancel;
			this.ClientSize = new System.Drawing.Size(330, 111);
			this.Controls.Add(this.m_buttonCancel);
			this.Controls.Add(this.m_buttonOK);
			this.Controls.Add(this.m_comboBoxRole);
			this.Controls.Add(this.m_checkBoxAddHeight);
			this.Controls.Add(this.m_checkBoxRole);
			this.Controls.Add(this.m_textBoxAddHeight);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_FormVisibilitySetUniteValue";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Set Unite Value";
			this.Load += new System.EventHandler(this._FormVisibilitySetUniteValue_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		internal bool IsAddHeight
		{
			get
			{
				return this.m_checkBoxAddHeight.Checked;
			}
		}

		internal bool IsUniteRole
		{
			get
			{
				return this.m_checkBoxRole.Checked;
			}
		}

		internal double AddHeight
		{
			get
			{
				return this.m_textBoxAddHeight.Value;
			}
			set
			{
				this.m_textBoxAddHeight.Value = value;
			}
		}

		internal VisibilityRole Role
		{
			get
			{
				// Requires an item to be selected; with no selection the cast yields null and
				// reading Data throws.
				return (VisibilityRole)((SuperMap.Desktop.UI.ComboBoxItem)(this.m_comboBoxRole.SelectedItem)).Data;
			}
			set
			{
				// Uses the role's integer value as an index into Items, so it relies on the
				// constructor adding the roles in enum order.
				this.m_comboBoxRole.SelectedItem = this.m_comboBoxRole.Items[(int)value];
			}
		}

		public _FormVisibilitySetUniteValue()
		{
			this.InitializeComponent();
			// The Role setter depends on the order in which these two items are added.
			SuperMap.Desktop.UI.ComboBoxItem item1 = new SuperMap.Desktop.UI.ComboBoxItem(VisibilityRole.Observer, Properties.SpatialAnalystResources.String_SurfaceAnalyst_Visibility_Unite_comboBoxRole0);
			SuperMap.Desktop.UI.ComboBoxItem item2 = new SuperMap.Desktop.UI.ComboBoxItem(VisibilityRole.Observered, Properties.SpatialAnalystResources.String_SurfaceAnalyst_Visibility_Unite_comboBoxRole1);
			this.m_comboBoxRole.Items.Add(item1);
			this.m_comboBoxRole.Items.Add(item2);
		}

		private void _FormVisibilitySetUniteValue_Load(object sender, System.EventArgs e)
		{
			this.InitializeResources();
			// Both boxes start unticked on every load, whatever the change handlers ticked before
			// the form was shown.
			this.m_checkBoxAddHeight.Checked = false;
			this.m_checkBoxRole.Checked = false;
			this.CenterToParent();
			// Checked once at load so an invalid preset height disables OK from the start.
			CheckOKButtonEnable();
		}

		private void InitializeResources()
		{
			try
			{
				this.Text = Properties.SpatialAnalystResources.String_SurfaceAnalyst_ViewShed_Unit_Text;
				this.m_checkBoxAddHeight.Text = Properties.SpatialAnalystResources.String_SurfaceAnalyst_ViewShed_Unit_AddHeight;
				this.m_checkBoxRole.Text = Properties.SpatialAnalystResources.String_SurfaceAnalyst_Visibility_Unite_LableRole;

				this.m_buttonOK.Text = Properties.Resources.String_Button_OK;
				this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;
			}
			catch (System.Exception ex)
			{
				// Resource failures are logged to the application output and not rethrown, leaving
				// the designer texts in place.
				Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
			}
		}

		private void CheckOKButtonEnable()
		{
			try
			{
				bool isEnable = true;
				// Any error state other than None disables OK.
				if (this.m_textBoxAddHeight.CurrentErrorType != SuperMap.Desktop.UI.TextBoxNumeric.ErrorType.None)
				{
					isEnable = false;
				}
				this.m_buttonOK.Enabled = isEnable;
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
			}
		}

		private void m_textBoxAddHeight_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Any text change ticks the box, including clearing the text, and the box is never
				// unticked here.
				this.m_checkBoxAddHeight.Checked = true;
				CheckOKButtonEnable();
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
			}
		}
		private void m_comboBoxRole_SelectedValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				this.m_checkBoxRole.Checked = true;
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
			}
		}

		private void m_buttonOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Set here because the OK button, unlike Cancel, has no DialogResult assigned in
				// the designer.
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Close();
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
			}
		}

		private void m_buttonCancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				this.Close();
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
			}
		}
	}
}
