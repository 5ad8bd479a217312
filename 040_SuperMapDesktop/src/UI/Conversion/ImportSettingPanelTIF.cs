/*
 * Adds a multi-band import mode and a world file path to the raster import panel and keeps them in
 * step with the ImportSetting of every selected file. Edits are written to each setting by
 * property name through SetProperty, but only when m_isFocus is set or the text box holds focus.
 * The text box check keeps text set in code from being written back. UpdateControls fills the
 * controls from the first file's values and from the all-same flags kept for the names registered
 * in AddPropertyNamesToList. Changing the dataset type rebuilds the mode choices from the first
 * file.
 */
using System;
using SuperMap.Data;
using SuperMap.Data.Conversion;
using System.ComponentModel;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using System.Diagnostics;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop;

namespace SuperMap.Desktop.UI.Conversion
{
    public class ImportSettingPanelTIF : ImportSettingPanelRasterBase
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected ComboBoxMultiBandImportMode m_comboBoxMultiBandImportMode;
        protected SuperMap.Desktop.UI.UILabel m_uiLabelMultiBandImportMode;
        protected UITextBoxWithButton m_uiTextBoxWorldFilePath;
        protected SuperMap.Desktop.UI.UILabel m_uiLabelWordFilePath;

        /// <summary>
        /// These names are looked up as strings on each ImportSetting. They are also the keys
        /// UpdateControls reads from m_propertiesFirst and m_propertyAllSameFlags.
        /// </summary>
        protected static string m_propertyNameWorldFilePath = "WorldFilePath";
        protected static string m_propertyNameMultiBandImportMode = "MultiBandImportMode";

        public ImportSettingPanelTIF()
            : base()
        {
            InitializeComponent();
            // InitializeComponent sets both the dataset type and encode type lists to empty
            // arrays, so they are filled here. This happens before ProcessUIString and
            // RegistEvent, so no handler is attached while the lists are being set up.
            InitializeDatasetType();
            InitializeImageEncodeType();
            ProcessUIString(ConversionResources.String_FormImportTIF_Text);
            RegistEvent();
        }
        protected override void RegistEvent()
        {
            try
            {
                // Base handlers are attached first, then the two added ones; any exception is
                // written to the output window as a stack trace instead of propagating.
                base.RegistEvent();
                m_comboBoxMultiBandImportMode.SelectedIndexChanged += new EventHandler(m_comboBoxMultiBandImportMode_SelectedIndexChanged);
                m_uiTextBoxWorldFilePath.TextChanged += new EventHandler(m_uiTextBoxWorldFilePath_TextChanged);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxMultiBandImportMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_isFocus)
            {
                MultiBandImportMode importMode = m_comboBoxMultiBandImportMode.SelectedImportMode;
                string outPut;
                // A file that does not support the chosen mode keeps its current mode, and a
                // message naming its source path and the mode goes to the output window. The other
                // files get the new mode, so a mixed selection can end up holding different modes.
                foreach (DataFileInfo dataFileInfo in m_dataFileInfos)
                {
                    if (!dataFileInfo.IsSupportMultiBandImportMode(importMode))
                    {
                        outPut = string.Format(ConversionResources.String_DataImport_MultiBandImportMode_NotSupport,
                            dataFileInfo.ImportSetting.SourceFilePath, ComboBoxMultiBandImportMode.GetImportModeName(importMode));
                        Application.ActiveApplication.Output.Output(outPut);
                        continue;
                    }

                    SetProperty(dataFileInfo.ImportSetting, m_propertyNameMultiBandImportMode, importMode);
                }
            }
        }

        private void m_uiTextBoxWorldFilePath_TextChanged(object sender, EventArgs e)
        {
            // ContainsFocus is also true when a child of the control, such as its button, has
            // focus. Text assigned while focus is elsewhere, as UpdateControls does, is not pushed
            // to the settings.
            if (this.m_uiTextBoxWorldFilePath.ContainsFocus)
            {
                string path = this.m_uiTextBoxWorldFilePath.Text;

                foreach (DataFileInfo dataFileInfo in m_dataFileInfos)
                {
                    // Every selected file gets the same path, including an empty string when the
                    // box is cleared.
                    SetProperty(dataFileInfo.ImportSetting, m_propertyNameWorldFilePath, path);
                }
            }
        }
        protected override void ProcessUIString(string headerCaption)
        {
            try
            {
                // The base labels are set first; the two added labels exist only after
                // InitializeComponent, which the constructor runs before this call.
                base.ProcessUIString(headerCaption);
                m_uiLabelMultiBandImportMode.Text = ConversionResources.String_ImportImageGridParamControl_LabelBandImportMode;
                m_uiLabelWordFilePath.Text = ConversionResources.String_FormExport_LabelWorldFile;
            }
            catch (Exception exception)
            {
                Desktop.Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        protected override void m_uiComboBoxDatasetType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    // Only Grid versus any other type is written: choosing Grid sets the
                    // importing-as-grid property true on every file, and any other choice sets it
                    // false.
                    bool importingAsGrid = m_uiComboBoxDatasetType.SelectedDatasetType == DatasetType.Grid;
                    foreach (DataFileInfo dataFileInfo in m_dataFileInfos)
                    {
                        SetProperty(dataFileInfo.ImportSetting, m_propertyNameImportingAsGrid, importingAsGrid);
                    }
                    {
                        // The mode choices are rebuilt only while the mode combo is enabled, and
                        // only from the first file. m_dataFileInfos[0] needs at least one file;
                        // with an empty list the exception goes to the catch below.
                        if (m_comboBoxMultiBandImportMode.Enabled)
                        {
                            MultiBandImportMode[] multiBandImportMode = m_dataFileInfos[0].GetSupportMultiBandImportModes();
                            ImportSetting importSetting = m_dataFileInfos[0].ImportSetting;
                            m_comboBoxMultiBandImportMode.ResetItems(multiBandImportMode);
                            // The first file's current mode is read after ResetItems has replaced
                            // the choices. A null value falls through to selecting the first item.
                            object oMultiBandImportMode = GetProperty(importSetting, "MultiBandImportMode");
                            if (oMultiBandImportMode != null)
                            {
                                MultiBandImportMode multiBandImportModeProperty = (MultiBandImportMode)oMultiBandImportMode;
                                // When the current mode is no longer offered, the fallback order
                                // is Composite, then MultiBand, then the first item. For example,
                                // a file holding SingleBand with only MultiBand and Composite
                                // offered ends up on Composite.
                                if (DataFileInfo.CantainMultiBandImportMode(multiBandImportMode, multiBandImportModeProperty))
                                {
                                    m_comboBoxMultiBandImportMode.SelectedImportMode = multiBandImportModeProperty;
                                }
                                else if (DataFileInfo.CantainMultiBandImportMode(multiBandImportMode, MultiBandImportMode.Composite))
                                {
                                    m_comboBoxMultiBandImportMode.SelectedImportMode = MultiBandImportMode.Composite;
                                }
                                else if (DataFileInfo.CantainMultiBandImportMode(multiBandImportMode, MultiBandImportMode.MultiBand))
                                {
                                    m_comboBoxMultiBandImportMode.SelectedImportMode = MultiBandImportMode.MultiBand;
                                }
                                else
                                {
                                    m_comboBoxMultiBandImportMode.SelectedIndex = 0;
                                }
                            }
                            else
                            {
                                m_comboBoxMultiBandImportMode.SelectedIndex = 0;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        protected override void AddPropertyNamesToList()
        {
            // Base names are added first; these two are appended so UpdateControls finds entries
            // for them among the first values and all-same flags.
            base.AddPropertyNamesToList();
            try
            {
                m_propertyNames.AddRange(
                    new string[] {
                        m_propertyNameWorldFilePath,
                        m_propertyNameMultiBandImportMode
                    }
                );
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        protected override void UpdateControls()
        {
            try
            {
                base.UpdateControls();
                if (this.m_uiTextBoxWorldFilePath != null)
                {
                    // The filter is assigned only while empty, so a filter set earlier is kept.
                    if (string.IsNullOrEmpty(m_uiTextBoxWorldFilePath.Filter))
                    {
                        m_uiTextBoxWorldFilePath.Filter = ConversionResources.String_FilterWorldFilePath;
                    }
                    object objWordFilePathValue = this.m_propertiesFirst[m_propertyNameWorldFilePath];
                    // There are three cases. If every file shares a non-null path, it is shown and
                    // editable. If every file shares null, the box is disabled and blank. If the
                    // values differ, the box stays editable but blank, and typing there writes one
                    // path to every file.
                    if (this.m_propertyAllSameFlags[m_propertyNameWorldFilePath])
                    {
                        if (objWordFilePathValue != null)
                        {
                            this.m_uiTextBoxWorldFilePath.Enabled = true;
                            // The as-cast shows a non-string value as empty text.
                            this.m_uiTextBoxWorldFilePath.Text = objWordFilePathValue as string;
                        }
                        else
                        {
                            this.m_uiTextBoxWorldFilePath.Enabled = false;
                            this.m_uiTextBoxWorldFilePath.Text = string.Empty;
                        }                        
                    }
                    else
                    {
                        this.m_uiTextBoxWorldFilePath.Enabled = true;
                        this.m_uiTextBoxWorldFilePath.Text = string.Empty;
                    }
                }

                if (this.m_comboBoxMultiBandImportMode != null)
                {
                    object objMultiBandModeValue = this.m_propertiesFirst[m_propertyNameMultiBandImportMode];
                    // The choices are rebuilt from m_supportMultiBandImportModes before any
                    // selection is made, so the selection is picked from the current list.
                    m_comboBoxMultiBandImportMode.ResetItems(m_supportMultiBandImportModes.ToArray());
                    // This follows the same three cases as the path box: a shared non-null mode is
                    // selected, a shared null disables and clears the combo, and differing modes
                    // leave it enabled with no selection.
                    if (this.m_propertyAllSameFlags[m_propertyNameMultiBandImportMode])
                    {
                        if (objMultiBandModeValue != null)
                        {
                            this.m_comboBoxMultiBandImportMode.Enabled = true;
                            this.m_comboBoxMultiBandImportMode.SelectedImportMode =(SuperMap.Data.Conversion.MultiBandImportMode)objMultiBandModeValue;
                        }
                        else
                        {
                            this.m_comboBoxMultiBandImportMode.Enabled = false;
                            this.m_comboBoxMultiBandImportMode.SelectedItem = null;
                        }
                    }
                    else
                    {
                        this.m_comboBoxMultiBandImportMode.Enabled = true;
                        this.m_comboBoxMultiBandImportMode.SelectedItem = null;
                    }
                    // JPG, PNG and BMP settings override the cases above. If any selected file is
                    // one of them, the combo is disabled and cleared for the whole selection.
                    foreach (DataFileInfo dataFileInfo in m_dataFileInfos)
                    {
                        if ((dataFileInfo.ImportSetting is ImportSettingJPG) || (dataFileInfo.ImportSetting is ImportSettingPNG)
                            || (dataFileInfo.ImportSetting is ImportSettingBMP))
                        {
                            this.m_comboBoxMultiBandImportMode.Enabled = false;
                            this.m_comboBoxMultiBandImportMode.SelectedItem = null;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem1 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem2 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem3 = new SuperMap.Desktop.UI.ComboBoxItem();
            this.m_comboBoxMultiBandImportMode = new SuperMap.Desktop.UI.ComboBoxMultiBandImportMode();
            this.m_uiLabelMultiBandImportMode = new SuperMap.Desktop.UI.UILabel();
            this.m_uiTextBoxWorldFilePath = new UITextBoxWithButton();
            this.m_uiLabelWordFilePath = new UILabel();
            this.m_groupBoxTargetDatasetInfo.SuspendLayout();
            this.m_uiGroupBoxConversionParams.SuspendLayout();
            this.m_uiGroupBoxSourceFile.SuspendLayout();
            this.SuspendLayout();
            this.m_uiComboBoxDatasetType.SupportedDatasetTypes = new SuperMap.Data.DatasetType[] {
				};
            this.m_comboBoxEncodeType.SupportedEncodeTypes = new SuperMap.Data.EncodeType[] {
				};

            this.m_importSettingPanelHeader.Size = new System.Drawing.Size(542, 31);
            // 
            // m_uiGroupBoxConversionParams
            // 
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiTextBoxWorldFilePath);
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiLabelWordFilePath);
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_comboBoxMultiBandImportMode);
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiLabelMultiBandImportMode);
            this.m_uiGroupBoxConversionParams.Size = new System.Drawing.Size(534, 81);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiLabelConversionMode, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiComboBoxImportMode, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiLabelMultiBandImportMode, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_comboBoxMultiBandImportMode, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiLabelWordFilePath, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiTextBoxWorldFilePath, 0);
            // 
            // m_uiLabelFilePath
            // 
            this.m_uiLabelFilePath.Location = new Point(-3, 321);
            this.m_uiLabelFilePath.Visible = false;
            // 
            // m_uiButtonProperty
            // 
            this.m_uiButtonProperty.Location = new Point(445, 315);
            this.m_uiButtonProperty.Visible = false;
            // 
            // m_uiTextBoxSourceFile
            // 
            this.m_uiTextBoxSourceFile.Location = new Point(110, 318);
            this.m_uiTextBoxSourceFile.Visible = false;
            this.m_uiGroupBoxSourceFile.Location = new Point(3, 203);
            // 
            // m_comboBoxMultiBandImportMode
            //
            this.m_comboBoxMultiBandImportMode.BackColor = System.Drawing.SystemColors.Control;

            this.m_comboBoxMultiBandImportMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxMultiBandImportMode.FormattingEnabled = true;
            comboBoxItem1.Data = SuperMap.Data.Conversion.MultiBandImportMode.SingleBand;
            comboBoxItem1.Image = null;
            comboBoxItem1.Name = "多个单波段";
            comboBoxItem2.Data = SuperMap.Data.Conversion.MultiBandImportMode.MultiBand;
            comboBoxItem2.Image = null;
            comboBoxItem2.Name = "多波段";
            comboBoxItem3.Data = SuperMap.Data.Conversion.MultiBandImportMode.Composite;
            comboBoxItem3.Image = null;
            comboBoxItem3.Name = "合成波段";
            this.m_comboBoxMultiBandImportMode.Items.AddRange(new object[] {
            comboBoxItem1,
            comboBoxItem2,
            comboBoxItem3});
            this.m_comboBoxMultiBandImportMode.Location = new System.Drawing.Point(396, 19);
            this.m_comboBoxMultiBandImportMode.Margin = new System.Windows.Forms.Padding(2);
            this.m_comboBoxMultiBandImportMode.Name = "m_comboBoxMultiBandImportMode";
            this.m_comboBoxMultiBandImportMode.SelectedImportMode = SuperMap.Data.Conversion.MultiBandImportMode.MultiBand;
            this.m_comboBoxMultiBandImportMode.Size = new System.Drawing.Size(132, 20);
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


            this.m_uiTextBoxWorldFilePath.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_uiTextBoxWorldFilePath.Description = ConversionResources.String;
            this.m_uiTextBoxWorldFilePath.FileDialogType = SuperMap.Desktop.UI.FileDialogType.Open;
            this.m_uiTextBoxWorldFilePath.Filter = ConversionResources.String;
            this.m_uiTextBoxWorldFilePath.InitialDirectory = null;
            this.m_uiTextBoxWorldFilePath.Location = new System.Drawing.Point(118, 46);
            this.m_uiTextBoxWorldFilePath.Margin = new System.Windows.Forms.Padding(5);
            this.m_uiTextBoxWorldFilePath.MultiSelect = false;
            this.m_uiTextBoxWorldFilePath.Name = "m_uiTextBoxWorldFilePath";
            this.m_uiTextBoxWorldFilePath.Size = new System.Drawing.Size(408, 21);
            this.m_uiTextBoxWorldFilePath.TabIndex = 5;
            this.m_uiTextBoxWorldFilePath.Title = ConversionResources.String;

            // 
            // m_uiLabelWordFilePath
            // 
            this.m_uiLabelWordFilePath.AutoSize = true;
            this.m_uiLabelWordFilePath.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelWordFilePath.Location = new System.Drawing.Point(6, 50);
            this.m_uiLabelWordFilePath.Name = "m_uiLabelWordFilePath";
            this.m_uiLabelWordFilePath.Size = new System.Drawing.Size(101, 12);
            this.m_uiLabelWordFilePath.TabIndex = 4;
            this.m_uiLabelWordFilePath.Text = "World File Path:";

            // 
            // ImportSettingPanelTIF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ImportSettingPanelTIF";
            this.Size = new System.Drawing.Size(542, 290);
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
