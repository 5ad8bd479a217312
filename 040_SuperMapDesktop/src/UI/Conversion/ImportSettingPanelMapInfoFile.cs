/*
 * Shows import settings for MapInfo TAB and MIF files on the vector base panel, with a checkbox
 * whose meaning is the inverse of the stored IsAttributeIgnored flag. The constructor leaves the
 * header caption empty, and the DataFileInfos setter picks the caption from the first file's type
 * once files are assigned. UpdateControls refreshes the checkbox from the base's per-property
 * summaries while m_isFocus is lowered. The two check handlers write the negated checkbox state to
 * every file's ImportSetting.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.UI;
using SuperMap.Data.Conversion;


namespace SuperMap.Desktop.UI.Conversion
{
    public partial class ImportSettingPanelMapInfoFile : ImportSettingPanelVectorBase
    {
        private static string m_propertyNameIsAttributeIgnored = "IsAttributeIgnored";

        public ImportSettingPanelMapInfoFile()
        {
            InitializeComponent();
            InitializeEncodeType();
            this.InitializeComboBoxImportAsCAD();
            // The empty caption is replaced when DataFileInfos is set with at least one file.
            this.ProcessUIString(string.Empty);
            this.RegistEvent();
        }

        public override DataFileInfo[] DataFileInfos
        {
            set
            {
                base.DataFileInfos = value;
                // A null or empty list leaves the previous header text in place.
                if (this.m_dataFileInfos != null && this.m_dataFileInfos.Count > 0)
                {
                    string headerText = string.Empty;
                    // Only the first file decides the caption. With one TAB file and one MIF file,
                    // the TAB caption appears when the TAB file comes first.
                    FileType type = m_dataFileInfos[0].TypeInfo.FileType;
                    switch (type)
                    {
                        case FileType.TAB:
                            headerText = SuperMap.Desktop.Properties.ConversionResources.String_FormImportTAB_Text;
                            break;
                        // MIF and every other file type fall through to the MIF caption.
                        case FileType.MIF:
                        default:
                            headerText = SuperMap.Desktop.Properties.ConversionResources.String_FormImportMIF_Text;
                            break;
                    }
                    this.m_importSettingPanelHeader.Text = headerText;
                }
            }
        }

        protected override void ProcessUIString(string headerCaption)
        {
            base.ProcessUIString(headerCaption);
            try
            {
                this.m_uiCheckBoxImportAttributeInfo.Text = SuperMap.Desktop.Properties.ConversionResources.String_ImportSettingPanel_Checkbox_KeepAttrib;
            }
            catch (Exception exp)
            {
                Application.ActiveApplication.Output.Output(exp.StackTrace, InfoType.Exception);
            }
        }

        protected override void RegistEvent()
        {
            base.RegistEvent();

            try
            {
                this.m_uiCheckBoxImportAttributeInfo.CheckedChanged += new EventHandler(m_uiCheckBoxImportAttributeInfo_CheckedChanged);
                this.m_uiCheckBoxImportAttributeInfo.CheckStateChanged += new EventHandler(m_uiCheckBoxImportAttributeInfo_CheckStateChanged);
            }
            catch (Exception exp)
            {
                Application.ActiveApplication.Output.Output(exp.StackTrace, InfoType.Exception);
            }
        }       

        protected override void AddPropertyNamesToList()
        {
            base.AddPropertyNamesToList();

            try
            {
                m_propertyNames.AddRange(new string[] { m_propertyNameIsAttributeIgnored });
            }
            catch (Exception exp)
            {
                Application.ActiveApplication.Output.Output(exp.StackTrace, InfoType.Exception);
            }
        }

        #region 更新控件

        protected override void UpdateControls()
        {
            base.UpdateControls();

            try
            {
                m_isFocus = false;
                // A hidden checkbox is not refreshed and keeps its last state.
                if (this.m_uiCheckBoxImportAttributeInfo.Visible)
                {
                    this.UpdateCheckBox(m_uiCheckBoxImportAttributeInfo, m_propertyAllSameFlags[m_propertyNameIsAttributeIgnored], m_propertiesFirst[m_propertyNameIsAttributeIgnored], true);
                }
                m_isFocus = true;
            }
            catch (Exception exp)
            {
                Application.ActiveApplication.Output.Output(exp.StackTrace, InfoType.Exception);
            }
        }

        private void m_uiCheckBoxImportAttributeInfo_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus)
                {
                    // Unchecked means attributes are ignored, so Unchecked gives true. Checked and
                    // Indeterminate both give false.
                    bool value = this.m_uiCheckBoxImportAttributeInfo.CheckState == System.Windows.Forms.CheckState.Unchecked;

                    foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
                    {
                        this.SetProperty(dataFileInfo.ImportSetting, m_propertyNameIsAttributeIgnored, value);
                    }
                }
            }
            catch (Exception exp)
            {
                Application.ActiveApplication.Output.Output(exp.StackTrace, InfoType.Exception);
            }
        }

        private void m_uiCheckBoxImportAttributeInfo_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus)
                {
                    // Negating Checked matches the other handler: Checked gives false and
                    // Unchecked gives true. For Indeterminate, WinForms reports Checked as true,
                    // so this handler also gives false.
                    bool value = !this.m_uiCheckBoxImportAttributeInfo.Checked;

                    // Every selected file receives the same flag.
                    foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
                    {
                        this.SetProperty(dataFileInfo.ImportSetting, m_propertyNameIsAttributeIgnored, value);
                    }
                }
            }
            catch (Exception exp)
            {
                Application.ActiveApplication.Output.Output(exp.StackTrace, InfoType.Exception);
            }
        }
        #endregion
    }
}
