/*
 * Adds an attribute-skipping checkbox to the shared vector import panel for E00 files. The
 * constructor builds the designer controls, then sets up encodings and captions, and attaches the
 * event hooks last. AddPropertyNamesToList registers the IsAttributeIgnored key with the base
 * list, and UpdateControls reads that key back from m_propertyAllSameFlags and m_propertiesFirst
 * to set the box. When the user toggles the box, the handlers write its checked state to every
 * file's ImportSetting under the same key.
 */
using System;
using System.Collections.Generic;

namespace SuperMap.Desktop.UI.Conversion
{
    public partial class ImportSettingPanelE00 : ImportSettingPanelVectorBase
    {
        /// <summary>
        /// Property key used by the name list, by the dictionary lookups in UpdateControls and by
        /// the SetProperty calls. All three must use the same string, or the lookups will not find
        /// the entry.
        /// </summary>
        private static string m_propertyNameAttributeIsIgnored = "IsAttributeIgnored";

        public ImportSettingPanelE00()
        {
            InitializeComponent();
            this.InitializeEncodeType();
            this.ProcessUIString(SuperMap.Desktop.Properties.ConversionResources.String_FormImportE00_Text);
            this.RegistEvent();
        }

        protected override void ProcessUIString(string headerCaption)
        {
            base.ProcessUIString(headerCaption);

            try
            {
                m_uiCheckBoxIsAttributeIgnored.Text = SuperMap.Desktop.Properties.ConversionResources.String_ImportSettingPanel_Checkbox_IsAttributeIgnored;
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
                m_uiCheckBoxIsAttributeIgnored.CheckedChanged += new EventHandler(m_uiCheckBoxIsAttributeIgnored_CheckedChanged);
                m_uiCheckBoxIsAttributeIgnored.CheckStateChanged += new EventHandler(m_uiCheckBoxIsAttributeIgnored_CheckStateChanged);
            }
            catch (Exception exp)
            {
                Application.ActiveApplication.Output.Output(exp.StackTrace, InfoType.Exception);
            }
        }

        protected override void UpdateControls()
        {
            base.UpdateControls();

            try
            {
                // Lowering m_isFocus makes both check handlers skip their writes, so setting the
                // box from the stored value does not push that value back into every file's
                // setting.
                m_isFocus = false;
                this.UpdateCheckBox(m_uiCheckBoxIsAttributeIgnored, m_propertyAllSameFlags[m_propertyNameAttributeIsIgnored], m_propertiesFirst[m_propertyNameAttributeIsIgnored], false);
              
                m_isFocus = true;
            }
            catch (Exception exp)
            {
                Application.ActiveApplication.Output.Output(exp.StackTrace, InfoType.Exception);
            }
        }

        private void m_uiCheckBoxIsAttributeIgnored_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Writes happen only while m_isFocus is raised, which is the case outside
                // UpdateControls.
                if (this.m_isFocus)
                {
                    // Checked maps to true, and both Unchecked and Indeterminate map to false, so
                    // an indeterminate box marks every file as keeping its attributes.
                    bool value = this.m_uiCheckBoxIsAttributeIgnored.CheckState == System.Windows.Forms.CheckState.Checked;

                    // Every selected file gets the same value, so a mixed selection becomes
                    // uniform after one toggle.
                    foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
                    {
                        this.SetProperty(dataFileInfo.ImportSetting, m_propertyNameAttributeIsIgnored, value);
                    }
                }
            }
            catch (Exception exp)
            {
                Application.ActiveApplication.Output.Output(exp.StackTrace, InfoType.Exception);
            }
        }

        private void m_uiCheckBoxIsAttributeIgnored_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus)
                {
                    // Computes the same value as the CheckStateChanged handler. A user click
                    // raises both events, so the property is set twice with an equal value.
                    bool value = this.m_uiCheckBoxIsAttributeIgnored.CheckState == System.Windows.Forms.CheckState.Checked;

                    foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
                    {
                        this.SetProperty(dataFileInfo.ImportSetting, m_propertyNameAttributeIsIgnored, value);
                    }
                }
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
                // Appended after the base names so the base gathers this key's shared state along
                // with its own.
                m_propertyNames.AddRange(new string[] { m_propertyNameAttributeIsIgnored });
            }
            catch (Exception exp)
            {
                Application.ActiveApplication.Output.Output(exp.StackTrace, InfoType.Exception);
            }
        }

    }
}
