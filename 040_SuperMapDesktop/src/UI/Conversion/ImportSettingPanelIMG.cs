/*
 * Adds a multi-band import mode selector to the raster import settings panel. It keeps that
 * selector in step with the import settings of every file in m_dataFileInfos. The constructor
 * builds the controls, fills the dataset and encode type choices and sets captions before it wires
 * events, so none of that setup runs the handlers. Choices made in the combo boxes are written to
 * each file's ImportSetting through SetProperty. UpdateControls reads back m_propertiesFirst and
 * m_propertyAllSameFlags to show either one shared value or a blank when the files' values differ.
 */
namespace SuperMap.Desktop.UI.Conversion
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using SuperMap.Data.Conversion;
	using SuperMap.Desktop.Properties;

	/// <summary>
	/// 以 Grid 栅格形式导入 IMG 文件的导入设置面板
	/// </summary>
	public class ImportSettingPanelIMG : ImportSettingPanelRasterBase
	{

		#region 字段
		private IContainer components = null;
		protected ComboBoxMultiBandImportMode m_comboBoxMultiBandImportMode;  // 多波段导入策略

		protected UILabel m_uiLabelMultiBandImportMode;
		/// <summary>
		/// Property name used with SetProperty and GetProperty and as the key for the
		/// m_propertiesFirst and m_propertyAllSameFlags lookups. It is added to m_propertyNames in
		/// AddPropertyNamesToList.
		/// </summary>
		protected static string m_propertyNameMultiBandImportMode = "MultiBandImportMode";
		#endregion

		#region 构造函数
		/// <summary>
		/// 以网格形式导入 IMG 文件的导入设置面板类的构造函数
		/// </summary>
		public ImportSettingPanelIMG()
		{
			InitializeComponent();
			// 数据集类型初始化
			this.InitializeDatasetType();
			// 编码类型初始化
			this.InitializeImageEncodeType();
			this.ProcessUIString(ConversionResources.String_FormImportIMG_Text);
			this.RegistEvent();
		}
		#endregion

		#region 重写基类的方法

		/// <summary>
		/// 对控件界面显示的字符进行赋值
		/// </summary>
		/// <param name="headerCaption">设置面板标题</param>
		protected override void ProcessUIString(string headerCaption)
		{
			try
			{
				base.ProcessUIString(headerCaption);
				this.m_uiLabelMultiBandImportMode.Text = ConversionResources.String_ImportImageGridParamControl_LabelBandImportMode;
			}
			catch (Exception ex)
			{
				SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 处理导入设置面板中事件交互的逻辑
		/// </summary>
		protected override void RegistEvent()
		{
			base.RegistEvent();
			this.m_comboBoxMultiBandImportMode.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxMultiBandImportMode_SelectedIndexChanged);
		}
		#endregion

		#region 界面事件

		/// <summary>
		/// 响应多波段导入策略的控件状态改变事件，改变当前待导入文件列表中相应导入设置的保存多波段导入策略的属性的值
		/// </summary>
		private void m_comboBoxMultiBandImportMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The handler acts only while m_isFocus is set, so selection changes made while it is
			// false are not pushed into the import settings.
			if (this.m_isFocus)
			{
				MultiBandImportMode multiBandImportMode = this.m_comboBoxMultiBandImportMode.SelectedImportMode;

				foreach (DataFileInfo info in this.m_dataFileInfos)
				{
					// A file that cannot use the chosen mode keeps its old value and only gets an
					// output message naming the file and the mode. The other files in the same
					// list are still updated.
					if (!info.IsSupportMultiBandImportMode(multiBandImportMode))
					{
						// 多波段导入策略不可用
						string msgReloadSetting = string.Format(ConversionResources.String_DataImport_MultiBandImportMode_NotSupport, info.ImportSetting.SourceFilePath, ComboBoxMultiBandImportMode.GetImportModeName(multiBandImportMode));
						SuperMap.Desktop.Application.ActiveApplication.Output.Output(msgReloadSetting);
					}
					else
					{
						this.SetProperty(info.ImportSetting, m_propertyNameMultiBandImportMode, multiBandImportMode);
					}
				}
			}
		}

		/// <summary>
		/// 响应控件可导入的目标数据集类型的控件状态改变事件，改变当前待导入文件列表中的相应导入设置的待导入为栅格数据集属性的值。
		/// </summary>
		protected override void   m_uiComboBoxDatasetType_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.m_isFocus)
				{
					// Any dataset type other than Grid writes false for ImportingAsGrid to every
					// file.
					bool importingAsGrid = (this.m_uiComboBoxDatasetType.SelectedDatasetType == SuperMap.Data.DatasetType.Grid);

					foreach (DataFileInfo info in this.m_dataFileInfos)
					{
                        this.SetProperty(info.ImportSetting, ImportSettingPanelRasterBase.m_propertyNameImportingAsGrid, importingAsGrid);
					}

					// The mode list is rebuilt only when the selector is enabled, and only after
					// the new dataset type has been written to every setting.
					if (this.m_comboBoxMultiBandImportMode.Enabled)
					{
						// 1 - 获取当前支持的多波段导入策略
						MultiBandImportMode[] modes = this.m_dataFileInfos[0].GetSupportMultiBandImportModes();
						ImportSetting firstSetting = this.m_dataFileInfos[0].ImportSetting;

						// 2 - 重置多波段导入模式列表
						this.m_comboBoxMultiBandImportMode.ResetItems(modes);

						// 3 - 确定当前多波段导入模式
						object propertyValue = this.GetProperty(firstSetting, "MultiBandImportMode");
						// Selection order is the first file's stored mode if it is still offered,
						// then Composite, then MultiBand, then the first item. For example, a
						// stored SingleBand with offered modes {MultiBand, Composite} selects
						// Composite. A null stored value goes straight to the first item.
						if (propertyValue != null)
						{
							MultiBandImportMode propertyMode = (MultiBandImportMode)propertyValue;
							if (DataFileInfo.CantainMultiBandImportMode(modes, propertyMode))
							{
								this.m_comboBoxMultiBandImportMode.SelectedImportMode = propertyMode;
							}
							else if (DataFileInfo.CantainMultiBandImportMode(modes, MultiBandImportMode.Composite))
							{
								this.m_comboBoxMultiBandImportMode.SelectedImportMode = MultiBandImportMode.Composite;
							}
							else if (DataFileInfo.CantainMultiBandImportMode(modes, MultiBandImportMode.MultiBand))
							{
								this.m_comboBoxMultiBandImportMode.SelectedImportMode = MultiBandImportMode.MultiBand;
							}
							else
							{
								// Falls back to index 0, which relies on ResetItems having left at
								// least one item.
								this.m_comboBoxMultiBandImportMode.SelectedIndex = 0;
							}
						}
						else
						{
							this.m_comboBoxMultiBandImportMode.SelectedIndex = 0;
						}
					}
				}
			}
			catch (Exception ex)
			{
				SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		#endregion

		#region 方法
		/// <summary>
		/// 初始化关联属性名称的列表
		/// </summary>
		protected override void AddPropertyNamesToList()
		{
			base.AddPropertyNamesToList();
			try
			{
				// Appended after the base class names. UpdateControls looks up m_propertiesFirst
				// and m_propertyAllSameFlags by this same name.
				this.m_propertyNames.AddRange(new string[] {
					ImportSettingPanelIMG.m_propertyNameMultiBandImportMode
				});
			}
			catch (Exception ex)
			{
				SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 更新控件状态
		/// </summary>
		protected override void UpdateControls()
		{
			// The base refresh runs first. The selector below then reads m_propertiesFirst,
			// m_propertyAllSameFlags and m_supportMultiBandImportModes.
			base.UpdateControls();

			if (this.m_comboBoxMultiBandImportMode != null)
			{
				// Mode value taken from the first file's settings. A null here, when all files
				// agree, disables the selector.
				object firstMode = this.m_propertiesFirst[ImportSettingPanelIMG.m_propertyNameMultiBandImportMode];

				//得到数据导入时当前文件支持的多波段导入控制模式列表
				this.m_comboBoxMultiBandImportMode.ResetItems(m_supportMultiBandImportModes.ToArray());

				// 受影响的导入设置的多波段导入控制模式属性值完全相同
				if (this.m_propertyAllSameFlags[ImportSettingPanelIMG.m_propertyNameMultiBandImportMode])
				{
					// When all files agree, a non-null shared mode is shown and can be edited,
					// while a shared null disables the selector and leaves it blank.
					if (firstMode != null)
					{
						this.m_comboBoxMultiBandImportMode.Enabled = true;
						this.m_comboBoxMultiBandImportMode.SelectedImportMode = (MultiBandImportMode)firstMode;
					}
					else
					{
						this.m_comboBoxMultiBandImportMode.Enabled = false;
						this.m_comboBoxMultiBandImportMode.SelectedItem = null;
					}
				}
				else
				{
					// 受影响的导入设置的多波段导入模式属性值不完全相同，置空多波段导入模式控件
					this.m_comboBoxMultiBandImportMode.Enabled = true;
					// When the files differ, the selector stays enabled but blank, so choosing an
					// item applies one mode to every file.
					this.m_comboBoxMultiBandImportMode.SelectedItem = null;
				}
				//JPG、PNG、BMP 类型不支持多波段导入模式
				foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
				{
					// A single JPG, PNG or BMP file anywhere in the list disables and clears the
					// selector for the whole batch, overriding the state set above.
					if (dataFileInfo.ImportSetting is ImportSettingJPG || dataFileInfo.ImportSetting is ImportSettingPNG || dataFileInfo.ImportSetting is ImportSettingBMP)
					{
						this.m_comboBoxMultiBandImportMode.Enabled = false;
						this.m_comboBoxMultiBandImportMode.SelectedItem = null;
					}
				}
			}
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only when it was created. The base Dispose runs afterwards in
			// every case.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Designer生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			ComboBoxItem comboBoxItem1 = new ComboBoxItem();
			ComboBoxItem comboBoxItem2 = new ComboBoxItem();
			ComboBoxItem comboBoxItem3 = new ComboBoxItem();
			this.m_comboBoxMultiBandImportMode = new ComboBoxMultiBandImportMode();
			this.m_uiLabelMultiBandImportMode = new UILabel();
			this.m_groupBoxTargetDatasetInfo.SuspendLayout();
			this.m_uiGroupBoxConversionParams.SuspendLayout();
			this.m_uiGroupBoxSourceFile.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_uiComboBoxDatasetType
			// 
			this.m_uiComboBoxDatasetType.SupportedDatasetTypes = new SuperMap.Data.DatasetType[0];
			// 
			// m_comboBoxEncodeType
			// 
			this.m_comboBoxEncodeType.SupportedEncodeTypes = new SuperMap.Data.EncodeType[0];
			// 
			// m_importSettingPanelHeader
			// 
			this.m_importSettingPanelHeader.Size = new System.Drawing.Size(543, 31);
			// 
			// m_uiGroupBoxConversionParams
			// 
			this.m_uiGroupBoxConversionParams.Controls.Add(this.m_comboBoxMultiBandImportMode);
			this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiLabelMultiBandImportMode);
			this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiLabelMultiBandImportMode, 0);
			this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_comboBoxMultiBandImportMode, 0);
			this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiLabelConversionMode, 0);
			this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiComboBoxImportMode, 0);
			// 
			// m_uiLabelFilePath
			// 
			this.m_uiLabelFilePath.Location = new System.Drawing.Point(-2, 292);
			this.m_uiLabelFilePath.Visible = false;
			// 
			// m_uiButtonProperty
			// 
			this.m_uiButtonProperty.Location = new System.Drawing.Point(446, 286);
			this.m_uiButtonProperty.Visible = false;
			// 
			// m_uiTextBoxSourceFile
			// 
			this.m_uiTextBoxSourceFile.Location = new System.Drawing.Point(111, 289);
			this.m_uiTextBoxSourceFile.Visible = false;
			// 
			// m_uiGroupBoxSourceFile
			// 
			this.m_uiGroupBoxSourceFile.Location = new System.Drawing.Point(3, 173);
			// 
			// m_comboBoxMultiBandImportMode
			// 
			this.m_comboBoxMultiBandImportMode.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxMultiBandImportMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxMultiBandImportMode.FormattingEnabled = true;
			comboBoxItem1.Data = MultiBandImportMode.SingleBand;
			comboBoxItem1.Image = null;
			comboBoxItem1.Name = "多个单波段";
			comboBoxItem2.Data = MultiBandImportMode.MultiBand;
			comboBoxItem2.Image = null;
			comboBoxItem2.Name = "多波段";
			comboBoxItem3.Data = MultiBandImportMode.Composite;
			comboBoxItem3.Image = null;
			comboBoxItem3.Name = "合成波段";
			this.m_comboBoxMultiBandImportMode.Items.AddRange(new object[] {
			comboBoxItem1,
			comboBoxItem2,
			comboBoxItem3});
			this.m_comboBoxMultiBandImportMode.Location = new System.Drawing.Point(408, 19);
			this.m_comboBoxMultiBandImportMode.Margin = new System.Windows.Forms.Padding(2);
			this.m_comboBoxMultiBandImportMode.Name = "m_comboBoxMultiBandImportMode";
			this.m_comboBoxMultiBandImportMode.SelectedImportMode = MultiBandImportMode.MultiBand;
			this.m_comboBoxMultiBandImportMode.Size = new System.Drawing.Size(120, 20);
			this.m_comboBoxMultiBandImportMode.TabIndex = 3;
			// 
			// m_uiLabelMultiBandImportMode
			// 
			this.m_uiLabelMultiBandImportMode.AutoSize = true;
			this.m_uiLabelMultiBandImportMode.BackColor = System.Drawing.Color.Transparent;
			this.m_uiLabelMultiBandImportMode.Location = new System.Drawing.Point(263, 22);
			this.m_uiLabelMultiBandImportMode.Name = "m_uiLabelMultiBandImportMode";
			this.m_uiLabelMultiBandImportMode.Size = new System.Drawing.Size(137, 12);
			this.m_uiLabelMultiBandImportMode.TabIndex = 2;
			this.m_uiLabelMultiBandImportMode.Text = "MultiBand Import Mode:";
			// 
			// ImportSettingPanelIMG
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "ImportSettingPanelIMG";
			this.Size = new System.Drawing.Size(543, 267);
			this.m_groupBoxTargetDatasetInfo.ResumeLayout(false);
			this.m_groupBoxTargetDatasetInfo.PerformLayout();
			this.m_uiGroupBoxConversionParams.ResumeLayout(false);
			this.m_uiGroupBoxConversionParams.PerformLayout();
			this.m_uiGroupBoxSourceFile.ResumeLayout(false);
			this.m_uiGroupBoxSourceFile.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
