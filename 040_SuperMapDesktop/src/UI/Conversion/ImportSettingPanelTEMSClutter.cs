/*
 * Sets up an import panel for TEMS clutter raster files on top of the raster base panel. It hides
 * the inherited source-file row and dataset-type selector, and adds one check box for building
 * pyramids. The constructor builds the controls, runs the base encode-type and dataset-type setup,
 * applies localized text and wires events. Toggling the box writes the IsPyramidBuilt property to
 * every listed file's import setting, and UpdateControls reads the shared state back. Each step
 * catches its own exceptions and sends the stack trace to the application output instead of
 * throwing.
 */
using SuperMap.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace SuperMap.Desktop.UI.Conversion
{
    public class ImportSettingPanelTEMSClutter : ImportSettingPanelRasterBase
    {
        /// <summary>
        /// One key ties the parts together: AddPropertyNamesToList registers it, UpdateControls
        /// looks up values by it, and both handlers write with it.
        /// </summary>
        private static string m_propertyNameIsPyramidBuilt = "IsPyramidBuilt";

        private IContainer components;

        private UICheckBox m_uiCheckBoxIsPyramidBuilt;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gives the inherited dataset-type and encode-type selectors empty supported lists before
        /// the constructor's base initialization runs. It hides the source-file controls and puts
        /// the new check box at child index 0 of the conversion group.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_uiCheckBoxIsPyramidBuilt = new UICheckBox();
            this.m_groupBoxTargetDatasetInfo.SuspendLayout();
            this.m_uiGroupBoxConversionParams.SuspendLayout();
            this.m_uiGroupBoxSourceFile.SuspendLayout();
            base.SuspendLayout();
            this.m_uiComboBoxDatasetType.SupportedDatasetTypes = new DatasetType[0];
            this.m_uiComboBoxDatasetType.Visible = false;
            this.m_uiLabelDatasetType.Visible = false;
            this.m_comboBoxEncodeType.SupportedEncodeTypes = new EncodeType[0];
            this.m_importSettingPanelHeader.Size = new Size(543, 31);
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiCheckBoxIsPyramidBuilt);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiLabelConversionMode, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiComboBoxImportMode, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiCheckBoxIsPyramidBuilt, 0);
            this.m_uiLabelFilePath.Location = new Point(17, 315);
            this.m_uiLabelFilePath.Visible = false;
            this.m_uiButtonProperty.Location = new Point(465, 309);
            this.m_uiButtonProperty.Visible = false;
            this.m_uiTextBoxSourceFile.Location = new Point(130, 312);
            this.m_uiTextBoxSourceFile.Visible = false;
            this.m_uiGroupBoxSourceFile.Location = new Point(3, 173);
            this.m_uiCheckBoxIsPyramidBuilt.AutoSize = true;
            this.m_uiCheckBoxIsPyramidBuilt.BackColor = Color.Transparent;
            this.m_uiCheckBoxIsPyramidBuilt.Location = new Point(265, 21);
            this.m_uiCheckBoxIsPyramidBuilt.Name = "m_uiCheckBoxIsPyramidBuilt";
            this.m_uiCheckBoxIsPyramidBuilt.Size = new Size(108, 16);
            this.m_uiCheckBoxIsPyramidBuilt.TabIndex = 9;
            this.m_uiCheckBoxIsPyramidBuilt.Text = "IsPyramidBuilt";
            this.m_uiCheckBoxIsPyramidBuilt.UseVisualStyleBackColor = false;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Name = "ImportSettingPanelTEMSClutter";
            base.Size = new Size(543, 255);
            this.m_groupBoxTargetDatasetInfo.ResumeLayout(false);
            this.m_groupBoxTargetDatasetInfo.PerformLayout();
            this.m_uiGroupBoxConversionParams.ResumeLayout(false);
            this.m_uiGroupBoxConversionParams.PerformLayout();
            this.m_uiGroupBoxSourceFile.ResumeLayout(false);
            this.m_uiGroupBoxSourceFile.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public ImportSettingPanelTEMSClutter()
        {
            // The check box is created here, so this must run before ProcessUIString and
            // RegistEvent, which both use it.
            this.InitializeComponent();
            base.InitializeGRIDEncodeType();
            base.InitializeDatasetType();
            // Replaces the check box's design-time caption with the resource string via the
            // override below.
            this.ProcessUIString(SuperMap.Desktop.Properties.ConversionResources.String_FormImportTEMSClutter_Text);
            this.RegistEvent();
        }

        protected override void ProcessUIString(string headerCaption)
        {
            base.ProcessUIString(headerCaption);
            try
            {
                this.m_uiCheckBoxIsPyramidBuilt.Text = SuperMap.Desktop.Properties.ConversionResources.String_ImportImageGridParamContro_CheckBoxIsPyramidBuilt;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        protected override void RegistEvent()
        {
            base.RegistEvent();
            try
            {
                // Both events are wired to the same logic, so one toggle writes the same value
                // twice.
                this.m_uiCheckBoxIsPyramidBuilt.CheckStateChanged += new EventHandler(this.m_uiCheckBoxIsPyramidBuilt_CheckStateChanged);
                this.m_uiCheckBoxIsPyramidBuilt.CheckedChanged += new EventHandler(this.m_uiCheckBoxIsPyramidBuilt_CheckedChanged);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_uiCheckBoxIsPyramidBuilt_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Writes happen only while m_isFocus is set; any other check change leaves the
                // import settings untouched.
                if (this.m_isFocus)
                {
                    // An indeterminate box counts as false here, so every file gets IsPyramidBuilt
                    // = false.
                    bool isPyramidBuilt = this.m_uiCheckBoxIsPyramidBuilt.CheckState == CheckState.Checked;
                    foreach (DataFileInfo current in this.m_dataFileInfos)
                    {
                        base.SetProperty(current.ImportSetting, ImportSettingPanelTEMSClutter.m_propertyNameIsPyramidBuilt, isPyramidBuilt);
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_uiCheckBoxIsPyramidBuilt_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus)
                {
                    bool isPyramidBuilt = this.m_uiCheckBoxIsPyramidBuilt.CheckState == CheckState.Checked;
                    foreach (DataFileInfo current in this.m_dataFileInfos)
                    {
                        base.SetProperty(current.ImportSetting, ImportSettingPanelTEMSClutter.m_propertyNameIsPyramidBuilt, isPyramidBuilt);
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
            base.AddPropertyNamesToList();
            try
            {
                // Adding the name to the base list makes it available to the all-same and
                // first-value lookups that UpdateControls reads.
                this.m_propertyNames.AddRange(new string[]
				{
					ImportSettingPanelTEMSClutter.m_propertyNameIsPyramidBuilt
				});
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        protected override void UpdateControls()
        {
            base.UpdateControls();
            try
            {
                // Passes whether all files agree on IsPyramidBuilt and the first file's value, so
                // the box reflects the current selection.
                base.UpdateCheckBox(this.m_uiCheckBoxIsPyramidBuilt, base.m_propertyAllSameFlags[ImportSettingPanelTEMSClutter.m_propertyNameIsPyramidBuilt], base.m_propertiesFirst[ImportSettingPanelTEMSClutter.m_propertyNameIsPyramidBuilt], false);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
    }
}
