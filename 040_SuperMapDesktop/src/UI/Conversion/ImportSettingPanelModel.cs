/*
 * Builds the import settings panel for 3D model files and DXF on top of the vector import base
 * panel. It adds a target position group with three numeric boxes, labelled longitude, latitude
 * and altitude, and fills the inherited dataset type combo with CAD and Model. When files are
 * assigned, the header caption follows the first file's type. UpdateControls copies the position
 * and the CAD flag shared by all files into the controls, clearing m_isFocus while it does so.
 * Each coordinate box writes edits typed while it has focus back into the import setting of every
 * file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Data.Conversion;
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using SuperMap.UI.Controls;
namespace SuperMap.Desktop.UI.Conversion
{
    public class ImportSettingPanelModel : ImportSettingPanelVectorBase
    {
        #region 控件定义


		private UIGroupBox m_uiGroupBoxTargetPosition;
		private UILabel m_uiLabelAltitude;
		private TextBoxNumeric m_uiTextBoxTargetPositionZ;
		private TextBoxNumeric m_uiTextBoxTargetPositionY;
		private UILabel m_uiLabelLatitude;
		private TextBoxNumeric m_uiTextBoxTargetPositionX;
		private UILabel m_uiLabelLongitude;
		private IContainer components;
		#endregion

		#region 属性名称定义

		/// <summary>
		/// Key for the position setting, used both in the base dictionaries m_propertiesFirst and
		/// m_propertyAllSameFlags and in GetProperty/SetProperty on each ImportSetting.
		/// </summary>
		private static string m_propertyNamePosition = "Position";

		#endregion

		public ImportSettingPanelModel()
		{
			// The controls must exist before the steps below fill the combo, set texts and attach
			// handlers; the OSG caption serves as the header until DataFileInfos supplies a file
			// type.
			InitializeComponent();
			InitializeComboBoxImportAsCAD();
			InitializeEncodeType();
			this.ProcessUIString(ConversionResources.String_FormImportOSG_Text);
			this.RegistEvent();
		}
		/// <summary>
		/// 设置数据文件信息数组
		/// </summary>
		public override DataFileInfo[] DataFileInfos
		{
			set
			{
                // Only the first file's type picks the caption, e.g. a list starting with an FBX
                // file gets the FBX caption; a type not in the switch sets an empty header, and an
                // empty or null list leaves the header unchanged.
                base.DataFileInfos = value;
                if (m_dataFileInfos != null && m_dataFileInfos.Count > 0)
                {
                    var fileType = m_dataFileInfos[0].TypeInfo.FileType;
                    string caption = string.Empty;
                    switch (fileType)
                    {
                        case FileType.Model3DS:
                            caption = ConversionResources.String_FormImport3DS_Text;
                            break;
                        case FileType.ModelOSG:
                            caption = ConversionResources.String_FormImportOSG_Text;
                            break;
                        case FileType.ModelX:
                            caption = ConversionResources.String_FormImportModelX_Text;
                            break;
                        case FileType.ModelFBX:
                            caption = ConversionResources.String_FormImportModelFBX_Text;
                            break;
                        case FileType.DXF:
                            caption = ConversionResources.String_FormImportModelDXF_Text;
                            break;
                        case FileType.ModelOpenFlight:
                            caption = ConversionResources.String_FormImportModelFLT_Text;
                            break;
                    }
                    this.m_importSettingPanelHeader.Text = caption;
                }
			}
		}
		/// <summary>
		/// 为界面上的控件进行公共字符串的处理
		/// </summary>
		/// <param name="headerCaption">界面标题</param>
		protected override void ProcessUIString(string headerCaption)
		{
			base.ProcessUIString(headerCaption);
			try
			{
				this.m_uiGroupBoxTargetPosition.Text = ConversionResources.String_ImportSettingPanel_TargetPosition;
				this.m_uiLabelLongitude.Text = ConversionResources.String_ImportSettingPanel_LabelLong;
				this.m_uiLabelLatitude.Text = ConversionResources.String_ImportSettingPanel_LabelLat;
				this.m_uiLabelAltitude.Text = ConversionResources.String_ImportSettingPanel_LabelElev;
			}
			catch (Exception ex)
			{
				// Errors are only logged as a stack trace to the application output and not
				// rethrown, so the panel keeps whatever texts were set before the failure.
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 为界面控件注册事件
		/// </summary>
		protected override void RegistEvent()
		{
			base.RegistEvent();
			try
			{
				// Handlers are attached after the constructor has filled the controls; each one
				// also checks focus, so values set by code are not written back.
				this.m_uiTextBoxTargetPositionX.TextChanged += new System.EventHandler(this.m_uiTextBoxTargetPositionX_TextChanged);
				this.m_uiTextBoxTargetPositionY.TextChanged += new System.EventHandler(this.m_uiTextBoxTargetPositionY_TextChanged);
				this.m_uiTextBoxTargetPositionZ.TextChanged += new System.EventHandler(this.m_uiTextBoxTargetPositionZ_TextChanged);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 添加属性名到列表中
		/// </summary>
		protected override void AddPropertyNamesToList()
		{
			base.AddPropertyNamesToList();
			try
			{				
				// Adds the position key to m_propertyNames, next to the base names, as the key
				// UpdateControls later reads.
				this.m_propertyNames.AddRange(new string[] { m_propertyNamePosition});
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 更新属性改变后控件的状态
		/// </summary>
		protected override void UpdateControls()
		{
			base.UpdateControls();
			try
			{
				// m_isFocus stays false while the controls are refilled below and is set true
				// again at the end of a successful refresh.
				m_isFocus = false;								
				// 目标位置
				if (this.m_uiTextBoxTargetPositionX.Visible && this.m_uiTextBoxTargetPositionY.Visible && this.m_uiTextBoxTargetPositionZ.Visible)
				{
					// When every file has the same position its coordinates are shown; otherwise,
					// e.g. files at (0,0,0) and (10,0,0), all three boxes are blanked to show the
					// values differ.
					if (m_propertyAllSameFlags[m_propertyNamePosition])
					{
						object value = this.m_propertiesFirst[m_propertyNamePosition];
						// Assumes the stored position value is a Point3D; any other type throws
						// and goes to the catch below.
						Point3D point3D = (Point3D)value;
						this.m_uiTextBoxTargetPositionX.Value = point3D.X;
						this.m_uiTextBoxTargetPositionY.Value = point3D.Y;
						this.m_uiTextBoxTargetPositionZ.Value = point3D.Z;
					}
					else
					{
						this.m_uiTextBoxTargetPositionX.Text = string.Empty;
						this.m_uiTextBoxTargetPositionY.Text = string.Empty;
						this.m_uiTextBoxTargetPositionZ.Text = string.Empty;
					}
				}
				if (m_uiComboBoxImportAsCAD != null)
				{
					// A true flag selects CAD and false selects Model; if the files disagree the
					// combo keeps its current selection.
					object value = m_propertiesFirst[ImportSettingPanelVectorBase.m_propertyNameImportingAsCAD];
					if (m_propertyAllSameFlags[ImportSettingPanelVectorBase.m_propertyNameImportingAsCAD])
					{
						bool isImportingAsCAD = (bool)value;
						if (isImportingAsCAD)
						{
							this.m_uiComboBoxImportAsCAD.SelectedDatasetType = DatasetType.CAD;
						}
						else
						{
							this.m_uiComboBoxImportAsCAD.SelectedDatasetType = DatasetType.Model;
						}
					}
				}
				m_isFocus = true;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 初始化数据集类型下拉列表框
		/// </summary>
		protected void InitializeComboBoxImportAsCAD()
		{
			// Each item carries the dataset type as an int, its display name and the workspace
			// tree icon looked up by image key; CAD is added before Model.
			string key = WorkspaceManagerImageList.GetImageKeyDataset(DatasetType.CAD, WorkspaceTreeNodeStatus.Normal);
			Image image = SuperMap.Desktop.UI.Properties.ControlsResources.ResourceManager.GetObject(key) as Image;
			ComboBoxItem item = new ComboBoxItem(Convert.ToInt32(DatasetType.CAD),
				DatasetTypeWrap.FindName(DatasetType.CAD), image);
			this.m_uiComboBoxImportAsCAD.Items.Add(item);

			key = WorkspaceManagerImageList.GetImageKeyDataset(DatasetType.Model, WorkspaceTreeNodeStatus.Normal);
			image = SuperMap.Desktop.UI.Properties.ControlsResources.ResourceManager.GetObject(key) as Image;
			item = new ComboBoxItem(Convert.ToInt32(DatasetType.Model),
				DatasetTypeWrap.FindName(DatasetType.Model), image);
			this.m_uiComboBoxImportAsCAD.Items.Add(item);
		}


		/// <summary>
		/// Z文本框值改变：
		/// 当TextBox输入框中的值被改变时触发。
		/// </summary>
		/// <param name="sender">引用TextBox</param>
		/// <param name="e">事件的参数</param>
		private void m_uiTextBoxTargetPositionZ_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// Only user typing counts: text set by UpdateControls while the box lacks focus
				// does not touch the settings.
				if (m_uiTextBoxTargetPositionZ.Focused)
				{
					Point3D point3D;
					foreach (DataFileInfo fileInfo in m_dataFileInfos)
					{
						try
						{
							// Reads the file's current point, replaces only Z and stores the point
							// back, so X and Y keep each file's own values.
							point3D = (Point3D)GetProperty(fileInfo.ImportSetting, m_propertyNamePosition);
							point3D.Z = Convert.ToDouble(m_uiTextBoxTargetPositionZ.Text);
							SetProperty(fileInfo.ImportSetting, m_propertyNamePosition, point3D);
						}
						catch { }
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// Y文本框值改变：
		/// 当TextBox输入框中的值被改变时触发。
		/// </summary>
		/// <param name="sender">引用TextBox</param>
		/// <param name="e">事件的参数</param>
		private void m_uiTextBoxTargetPositionY_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// Same pattern as the Z handler, replacing only Y in each file's position.
				if (m_uiTextBoxTargetPositionY.Focused)
				{
					Point3D point3D;
					foreach (DataFileInfo fileInfo in m_dataFileInfos)
					{
						try
						{
							point3D = (Point3D)GetProperty(fileInfo.ImportSetting, m_propertyNamePosition);
							point3D.Y = Convert.ToDouble(m_uiTextBoxTargetPositionY.Text);
							SetProperty(fileInfo.ImportSetting, m_propertyNamePosition, point3D);
						}
						catch { }
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
        /// <summary>
        /// X文本框值改变：
        /// 当TextBox输入框中的值被改变时触发。
        /// </summary>
        /// <param name="sender">引用TextBox</param>
        /// <param name="e">事件的参数</param>
        private void m_uiTextBoxTargetPositionX_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// Same pattern as the Z handler, replacing only X in each file's position; invalid
				// text leaves the files unchanged.
				if (m_uiTextBoxTargetPositionX.Focused)
				{
					Point3D point3D;
					foreach (DataFileInfo fileInfo in m_dataFileInfos)
					{
						try
						{
							point3D = (Point3D)GetProperty(fileInfo.ImportSetting, m_propertyNamePosition);
							point3D.X = Convert.ToDouble(m_uiTextBoxTargetPositionX.Text);
							SetProperty(fileInfo.ImportSetting, m_propertyNamePosition, point3D);
						}
						catch { }
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

        #region 组件设计器生成的代码

        protected override void Dispose(bool disposing)
		{
			// Disposes the components container when one exists, then lets the base release its
			// own resources.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Creates the position group and its six children and moves or hides inherited controls:
		/// the encoding row, the index check boxes and the second source file row. It places the
		/// group at y=172, between the conversion parameters at y=115 and the source file group at
		/// y=255. Layout is suspended until all settings are applied.
		/// </summary>
		private void InitializeComponent()
		{
            this.m_uiGroupBoxTargetPosition = new UIGroupBox();
            this.m_uiLabelAltitude = new UILabel();
            this.m_uiTextBoxTargetPositionZ = new TextBoxNumeric();
            this.m_uiTextBoxTargetPositionY = new TextBoxNumeric();
            this.m_uiLabelLatitude = new UILabel();
            this.m_uiTextBoxTargetPositionX = new TextBoxNumeric();
            this.m_uiLabelLongitude = new UILabel();
            this.m_groupBoxTargetDatasetInfo.SuspendLayout();
            this.m_uiGroupBoxConversionParams.SuspendLayout();
            this.m_uiGroupBoxSourceFile.SuspendLayout();
            this.m_uiGroupBoxTargetPosition.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiGroupBox1
            // 
            this.m_groupBoxTargetDatasetInfo.Size = new System.Drawing.Size(550, 75);
            // 
            // m_uiComboBoxImportAsCAD
            // 
            this.m_uiComboBoxImportAsCAD.Location = new System.Drawing.Point(118, 48);
            this.m_uiComboBoxImportAsCAD.SupportedDatasetTypes = new SuperMap.Data.DatasetType[0];
            // 
            // uiLabelDatasetType
            // 
            this.m_uiLabelDatasetType.Location = new System.Drawing.Point(6, 51);
            // 
            // m_labelEncodeType
            // 
            this.m_labelEncodeType.Location = new System.Drawing.Point(279, 78);
            this.m_labelEncodeType.Visible = false;
            // 
            // m_comboBoxEncodeType
            // 
            this.m_comboBoxEncodeType.Location = new System.Drawing.Point(402, 75);
            this.m_comboBoxEncodeType.SupportedEncodeTypes = new SuperMap.Data.EncodeType[0];
            this.m_comboBoxEncodeType.Visible = false;
            // 
            // importSettingPanelHeader
            // 
            this.m_importSettingPanelHeader.Size = new System.Drawing.Size(556, 31);
            // 
            // uiGroupBox4
            // 
            this.m_uiGroupBoxConversionParams.Location = new System.Drawing.Point(3, 115);
            this.m_uiGroupBoxConversionParams.Size = new System.Drawing.Size(550, 51);
            // 
            // uiGroupBox3
            // 
            this.m_uiGroupBoxSourceFile.Location = new System.Drawing.Point(3, 255);
            this.m_uiGroupBoxSourceFile.Size = new System.Drawing.Size(550, 77);
            // 
            // uiLabelDatasetName
            // 
            this.m_uiLabelDatasetName.Location = new System.Drawing.Point(273, 23);
            // 
            // uiTextBoxDatasetName
            // 
            this.m_uiTextBoxDatasetName.Location = new System.Drawing.Point(403, 20);
            // 
            // m_uiTextBoxSourceFile
            // 
            this.m_uiTextBoxSourceFile.Location = new System.Drawing.Point(130, 18);
            this.m_uiTextBoxSourceFile.Size = new System.Drawing.Size(324, 21);
            // 
            // m_uiButtonProperty
            // 
            this.m_uiButtonProperty.Location = new System.Drawing.Point(459, 16);
            // 
            // m_uiTextBoxSourceFile1
            // 
            this.m_uiTextBoxSourceFile1.Location = new System.Drawing.Point(123, 394);
            this.m_uiTextBoxSourceFile1.TabIndex = 5;
            this.m_uiTextBoxSourceFile1.Visible = false;
            // 
            // m_uiButtonProperty1
            // 
            this.m_uiButtonProperty1.Location = new System.Drawing.Point(459, 391);
            this.m_uiButtonProperty1.TabIndex = 6;
            this.m_uiButtonProperty1.Visible = false;
            // 
            // m_uiLabelFilePath1
            // 
            this.m_uiLabelFilePath1.Location = new System.Drawing.Point(5, 397);
            this.m_uiLabelFilePath1.TabIndex = 4;
            this.m_uiLabelFilePath1.Visible = false;
            // 
            // m_uiCheckBoxCreateSpatialIndex
            // 
            this.m_uiCheckBoxCreateSpatialIndex.Location = new System.Drawing.Point(132, 87);
            this.m_uiCheckBoxCreateSpatialIndex.Visible = false;
            // 
            // m_uiCheckBoxCreateFieldIndex
            // 
            this.m_uiCheckBoxCreateFieldIndex.Location = new System.Drawing.Point(6, 87);
            this.m_uiCheckBoxCreateFieldIndex.Visible = false;
            // 
            // uiGroupBoxTargetPosition
            // 
            this.m_uiGroupBoxTargetPosition.BackColor = System.Drawing.Color.Transparent;
            this.m_uiGroupBoxTargetPosition.Controls.Add(this.m_uiLabelAltitude);
            this.m_uiGroupBoxTargetPosition.Controls.Add(this.m_uiTextBoxTargetPositionZ);
            this.m_uiGroupBoxTargetPosition.Controls.Add(this.m_uiTextBoxTargetPositionY);
            this.m_uiGroupBoxTargetPosition.Controls.Add(this.m_uiLabelLatitude);
            this.m_uiGroupBoxTargetPosition.Controls.Add(this.m_uiTextBoxTargetPositionX);
            this.m_uiGroupBoxTargetPosition.Controls.Add(this.m_uiLabelLongitude);
            this.m_uiGroupBoxTargetPosition.Location = new System.Drawing.Point(3, 172);
            this.m_uiGroupBoxTargetPosition.Name = "m_uiGroupBoxTargetPosition";
            this.m_uiGroupBoxTargetPosition.Size = new System.Drawing.Size(550, 77);
            this.m_uiGroupBoxTargetPosition.TabIndex = 3;
            this.m_uiGroupBoxTargetPosition.TabStop = false;
            this.m_uiGroupBoxTargetPosition.Text = "TargetPosition";
            // 
            // uiLabelAltitude
            // 
            this.m_uiLabelAltitude.AutoSize = true;
            this.m_uiLabelAltitude.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelAltitude.Location = new System.Drawing.Point(6, 50);
            this.m_uiLabelAltitude.Name = "m_uiLabelAltitude";
            this.m_uiLabelAltitude.Size = new System.Drawing.Size(59, 12);
            this.m_uiLabelAltitude.TabIndex = 4;
            this.m_uiLabelAltitude.Text = "Altidude:";
            // 
            // uiTextBoxTargetPositionZ
            // 
            this.m_uiTextBoxTargetPositionZ.DecimalDigits = 22;
            this.m_uiTextBoxTargetPositionZ.Location = new System.Drawing.Point(118, 47);
            this.m_uiTextBoxTargetPositionZ.Name = "m_uiTextBoxTargetPositionZ";
            this.m_uiTextBoxTargetPositionZ.Size = new System.Drawing.Size(132, 21);
            this.m_uiTextBoxTargetPositionZ.TabIndex = 5;
            this.m_uiTextBoxTargetPositionZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_uiTextBoxTargetPositionZ.Value = 0D;
            // 
            // uiTextBoxTargetPositionY
            // 
            this.m_uiTextBoxTargetPositionY.DecimalDigits = 22;
            this.m_uiTextBoxTargetPositionY.Location = new System.Drawing.Point(403, 20);
            this.m_uiTextBoxTargetPositionY.Name = "m_uiTextBoxTargetPositionY";
            this.m_uiTextBoxTargetPositionY.Size = new System.Drawing.Size(131, 21);
            this.m_uiTextBoxTargetPositionY.TabIndex = 3;
            this.m_uiTextBoxTargetPositionY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_uiTextBoxTargetPositionY.Value = 0D;
            // 
            // uiLabelLatitude
            // 
            this.m_uiLabelLatitude.AutoSize = true;
            this.m_uiLabelLatitude.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelLatitude.Location = new System.Drawing.Point(273, 23);
            this.m_uiLabelLatitude.Name = "m_uiLabelLatitude";
            this.m_uiLabelLatitude.Size = new System.Drawing.Size(59, 12);
            this.m_uiLabelLatitude.TabIndex = 2;
            this.m_uiLabelLatitude.Text = "Latitude:";
            // 
            // uiTextBoxTargetPositionX
            // 
            this.m_uiTextBoxTargetPositionX.DecimalDigits = 22;
            this.m_uiTextBoxTargetPositionX.Location = new System.Drawing.Point(118, 20);
            this.m_uiTextBoxTargetPositionX.Name = "m_uiTextBoxTargetPositionX";
            this.m_uiTextBoxTargetPositionX.Size = new System.Drawing.Size(132, 21);
            this.m_uiTextBoxTargetPositionX.TabIndex = 1;
            this.m_uiTextBoxTargetPositionX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_uiTextBoxTargetPositionX.Value = 0D;
            // 
            // uiLabelLongitude
            // 
            this.m_uiLabelLongitude.AutoSize = true;
            this.m_uiLabelLongitude.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelLongitude.Location = new System.Drawing.Point(6, 23);
            this.m_uiLabelLongitude.Name = "m_uiLabelLongitude";
            this.m_uiLabelLongitude.Size = new System.Drawing.Size(65, 12);
            this.m_uiLabelLongitude.TabIndex = 0;
            this.m_uiLabelLongitude.Text = "Longitude:";
            // 
            // ImportSettingPanelModel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_uiGroupBoxTargetPosition);
            this.Name = "ImportSettingPanelModel";
            this.Size = new System.Drawing.Size(556, 340);
            this.Controls.SetChildIndex(this.m_uiTextBoxSourceFile1, 0);
            this.Controls.SetChildIndex(this.m_uiLabelFilePath1, 0);
            this.Controls.SetChildIndex(this.m_uiButtonProperty1, 0);
            this.Controls.SetChildIndex(this.m_uiGroupBoxSourceFile, 0);
            this.Controls.SetChildIndex(this.m_uiGroupBoxConversionParams, 0);
            this.Controls.SetChildIndex(this.m_importSettingPanelHeader, 0);
            this.Controls.SetChildIndex(this.m_groupBoxTargetDatasetInfo, 0);
            this.Controls.SetChildIndex(this.m_uiGroupBoxTargetPosition, 0);
            this.m_groupBoxTargetDatasetInfo.ResumeLayout(false);
            this.m_groupBoxTargetDatasetInfo.PerformLayout();
            this.m_uiGroupBoxConversionParams.ResumeLayout(false);
            this.m_uiGroupBoxConversionParams.PerformLayout();
            this.m_uiGroupBoxSourceFile.ResumeLayout(false);
            this.m_uiGroupBoxSourceFile.PerformLayout();
            this.m_uiGroupBoxTargetPosition.ResumeLayout(false);
            this.m_uiGroupBoxTargetPosition.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
		}

		#endregion
    }
}
