/*
 * An import settings panel with a header, a target-datasource combo and an import-mode combo whose
 * values are shared by every file in m_dataFileInfos. UpdateControls fills the combos from the
 * base class's per-property data. If all files agree on a property, the first file's value is
 * shown; otherwise the combo is blanked. When the user changes a combo, its handler writes the new
 * value into every file's ImportSetting through SetProperty. m_isUpdatingControls stops those
 * handlers from firing while UpdateControls itself changes the selections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using SuperMap.Data;
using SuperMap.Data.Conversion;
using SuperMap.Desktop;
namespace SuperMap.Desktop.UI.Conversion
{
	/// <summary>
	/// 特殊矢量文件，如E00、GPX、KML、MIF、MDB类型文件的参数面板。
	/// </summary>
	[Description.HelpKeyword("0220400")]
	public class ImportSettingPanelSpecialFileBase : ImportSettingPanelBase
	{
		/// <summary>
		/// These names are used as keys into m_propertyAllSameFlags and m_propertiesFirst, passed
		/// to SetProperty, and registered in AddPropertyNamesToList, so all four uses must stay in
		/// step.
		/// </summary>
		private static string m_propertyNameTargetDatasource = "TargetDatasource";
		private static string m_propertyNameImportMode = "ImportMode";

		private System.ComponentModel.IContainer components = null;
		private ComboBoxImportMode m_uiComboBoxImportMode;
		private UILabel m_uiLabelConversionMode;
		private UILabel m_uiLabelDatasource;
		private ImportSettingPanelHeader m_importSettingPanelHeader;
		private ComboBoxDatasource m_uiComboBoxDatasource;
		/// <summary>
		/// This is true only inside UpdateControls, so programmatic selection changes are not
		/// written back into the import settings.
		/// </summary>
		private bool m_isUpdatingControls = false;

		public ImportSettingPanelSpecialFileBase()
		{
			// The constructor only builds the layout, so the combo handlers are wired only when
			// RegistEvent is called.
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComboBoxItem comboBoxItem1 = new ComboBoxItem();
			ComboBoxItem comboBoxItem2 = new ComboBoxItem();
			ComboBoxItem comboBoxItem3 = new ComboBoxItem();
			this.m_uiComboBoxImportMode = new ComboBoxImportMode();
			this.m_uiLabelConversionMode = new UILabel();
			this.m_uiLabelDatasource = new UILabel();
			this.m_importSettingPanelHeader = new ImportSettingPanelHeader();
			this.m_uiComboBoxDatasource = new ComboBoxDatasource();
			this.SuspendLayout();
			// 
			// m_uiComboBoxImportMode
			// 
			this.m_uiComboBoxImportMode.BackColor = System.Drawing.SystemColors.Control;
			this.m_uiComboBoxImportMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_uiComboBoxImportMode.FormattingEnabled = true;
			comboBoxItem1.Data = ImportMode.None;
			comboBoxItem1.Image = null;
			comboBoxItem1.Name = SuperMap.Desktop.Properties.ConversionResources.String_FormImport_None;
			comboBoxItem2.Data = ImportMode.Append;
			comboBoxItem2.Image = null;
			comboBoxItem2.Name = SuperMap.Desktop.Properties.ConversionResources.String_FormImport_Append;
			comboBoxItem3.Data = ImportMode.Overwrite;
			comboBoxItem3.Image = null;
			comboBoxItem3.Name = SuperMap.Desktop.Properties.ConversionResources.String_FormImport_OverWrite;
			this.m_uiComboBoxImportMode.Items.AddRange(new object[] {
				comboBoxItem1,
				comboBoxItem2,
				comboBoxItem3});
			this.m_uiComboBoxImportMode.Location = new System.Drawing.Point(406, 38);
			this.m_uiComboBoxImportMode.Margin = new System.Windows.Forms.Padding(2);
			this.m_uiComboBoxImportMode.Name = "m_uiComboBoxImportMode";
			this.m_uiComboBoxImportMode.SelectedImportMode = ImportMode.None;
			this.m_uiComboBoxImportMode.Size = new System.Drawing.Size(132, 20);
			this.m_uiComboBoxImportMode.TabIndex = 9;
			// 
			// m_uiLabelConversionMode
			// 
			this.m_uiLabelConversionMode.AutoSize = true;
			this.m_uiLabelConversionMode.BackColor = System.Drawing.Color.Transparent;
			this.m_uiLabelConversionMode.Location = new System.Drawing.Point(296, 41);
			this.m_uiLabelConversionMode.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.m_uiLabelConversionMode.Name = "m_uiLabelConversionMode";
			this.m_uiLabelConversionMode.Size = new System.Drawing.Size(101, 12);
			this.m_uiLabelConversionMode.TabIndex = 8;
			this.m_uiLabelConversionMode.Text = "Conversion Mode:";
			// 
			// m_uiLabelDatasource
			// 
			this.m_uiLabelDatasource.AutoSize = true;
			this.m_uiLabelDatasource.BackColor = System.Drawing.Color.Transparent;
			this.m_uiLabelDatasource.Location = new System.Drawing.Point(4, 41);
			this.m_uiLabelDatasource.Name = "m_uiLabelDatasource";
			this.m_uiLabelDatasource.Size = new System.Drawing.Size(71, 12);
			this.m_uiLabelDatasource.TabIndex = 6;
			this.m_uiLabelDatasource.Text = "Datasource:";
			// 
			// m_importSettingPanelHeader
			// 
			this.m_importSettingPanelHeader.BackColor = System.Drawing.Color.Transparent;
			this.m_importSettingPanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_importSettingPanelHeader.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.m_importSettingPanelHeader.Location = new System.Drawing.Point(0, 0);
			this.m_importSettingPanelHeader.Name = "m_importSettingPanelHeader";
			this.m_importSettingPanelHeader.Size = new System.Drawing.Size(540, 31);
			this.m_importSettingPanelHeader.TabIndex = 5;
			this.m_importSettingPanelHeader.Text = "ImportSettingPanelHeader";
			this.m_importSettingPanelHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// m_uiComboBoxDatasource
			// 
			this.m_uiComboBoxDatasource.BackColor = System.Drawing.SystemColors.Control;
			this.m_uiComboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_uiComboBoxDatasource.FormattingEnabled = true;
			this.m_uiComboBoxDatasource.IncludeReadOnly = false;
			this.m_uiComboBoxDatasource.Location = new System.Drawing.Point(114, 38);
			this.m_uiComboBoxDatasource.Name = "m_uiComboBoxDatasource";
			this.m_uiComboBoxDatasource.Size = new System.Drawing.Size(132, 22);
			this.m_uiComboBoxDatasource.TabIndex = 7;
			// 
			// ImportSettingPanelSpecialFileBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_uiComboBoxImportMode);
			this.Controls.Add(this.m_uiLabelConversionMode);
			this.Controls.Add(this.m_uiLabelDatasource);
			this.Controls.Add(this.m_importSettingPanelHeader);
			this.Controls.Add(this.m_uiComboBoxDatasource);
			this.Name = "ImportSettingPanelSpecialFileBase";
			this.Size = new System.Drawing.Size(540, 66);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#region 重写
		/// <summary>
		/// 处理界面名称，如RecordsetName/TargetDatasource/ImportMode那些名字。
		/// </summary>
		/// <param name="headerCaption"></param>
		protected virtual void ProcessUIString(string headerCaption)
		{
			try
			{
				// These resource strings replace the designer's placeholder texts, such as
				// "Datasource:" and "Conversion Mode:".
				this.m_importSettingPanelHeader.Text = headerCaption;
				this.m_uiLabelDatasource.Text = SuperMap.Desktop.Properties.Resources.String_Label_TargetDatasource;
				this.m_uiLabelConversionMode.Text = SuperMap.Desktop.Properties.ConversionResources.String_FormImport_LabelImportMode;
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 更新界面
		/// </summary>
		protected override void UpdateControls()
		{
			base.UpdateControls();
			m_isUpdatingControls = true;
			try
			{
				// A hidden datasource combo is left untouched.
				if (m_uiComboBoxDatasource.Visible)
				{
					// For example, if two files share one target datasource, the flag is true and
					// that datasource is shown; if they differ, nothing is selected, so no single
					// value is implied.
					if (this.m_propertyAllSameFlags[m_propertyNameTargetDatasource])
					{
						object value = this.m_propertiesFirst[m_propertyNameTargetDatasource];
						this.m_uiComboBoxDatasource.SelectedDatasource = (Datasource)value;
					}
					else
					{
						this.m_uiComboBoxDatasource.SelectedDatasource = null;
					}
				}

				if (this.m_propertyAllSameFlags[m_propertyNameImportMode])
				{
					object value = this.m_propertiesFirst[m_propertyNameImportMode];
					this.m_uiComboBoxImportMode.SelectedImportMode = (ImportMode)value;
				}
				else
				{
					this.m_uiComboBoxImportMode.SelectedItem = null;
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				// The flag is reset in finally, so a failed cast cannot leave the handlers
				// permanently muted.
				m_isUpdatingControls = false;
			}
		}

		/// <summary>
		/// 注册事件
		/// </summary>
		protected virtual void RegistEvent()
		{
			try
			{
				// Each += adds another delegate, so calling this twice would make every change be
				// applied twice.
				m_uiComboBoxDatasource.SelectedIndexChanged += new System.EventHandler(m_uiComboBoxDatasource_SelectedIndexChanged);
				m_uiComboBoxImportMode.SelectedIndexChanged += new System.EventHandler(m_uiComboBoxImportMode_SelectedIndexChanged);
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		void m_uiComboBoxImportMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (m_isUpdatingControls)
				{
					return;
				}
				object value = this.m_uiComboBoxImportMode.SelectedImportMode;
				// The single chosen value overwrites the import mode of every file, even where the
				// files had differed.
				foreach (DataFileInfo info in m_dataFileInfos)
				{
					this.SetProperty(info.ImportSetting, m_propertyNameImportMode, value);
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		void m_uiComboBoxDatasource_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (m_isUpdatingControls)
				{
					return;
				}
				object value = this.m_uiComboBoxDatasource.SelectedDatasource;
				foreach (DataFileInfo info in m_dataFileInfos)
				{
					this.SetProperty(info.ImportSetting, m_propertyNameTargetDatasource, value);
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		protected override void AddPropertyNamesToList()
		{
			// The base class's names come first, then these two are appended.
			base.AddPropertyNamesToList();
			try
			{
				this.m_propertyNames.AddRange(new string[] { 
					m_propertyNameTargetDatasource,
					m_propertyNameImportMode });
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		#endregion
	}
}
