/*
 * Adds a color index file path to the vector import panel for MAPGIS files. The path is stored
 * under the ColorIndexFilePath key, which AddPropertyNamesToList registers so the base collects
 * its shared state across the selected files. UpdateControls shows that state in the text box, and
 * the TextChanged handler writes the typed text back to every file's ImportSetting.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI.Conversion
{
    public partial class ImportSettingPanelMapgisFile : ImportSettingPanelVectorBase
    {
        /// <summary>
        /// Key used for the name list, the dictionary lookups and SetProperty, so all three must
        /// use the same string.
        /// </summary>
        private static string m_propertyNameColorIndexFile = "ColorIndexFilePath";

        public ImportSettingPanelMapgisFile()
        {
            InitializeComponent();
            this.InitializeEncodeType();
            this.InitializeComboBoxImportAsCAD();
            this.ProcessUIString(SuperMap.Desktop.Properties.ConversionResources.String_FormImportMAPGIS_Text);
            this.RegistEvent();
        }

        protected override void ProcessUIString(string headerCaption)
        {
            base.ProcessUIString(headerCaption);
            try
            {
                m_uiLabelColorIndexFile.Text = SuperMap.Desktop.Properties.ConversionResources.String_ImportVectorParamControl_LabelColorIndexFile;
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
                this.m_uiTextBoxColorIndexFile.TextChanged += new EventHandler(m_uiTextBoxColorIndexFile_TextChanged);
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
                m_propertyNames.AddRange(new string[] { m_propertyNameColorIndexFile });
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
                m_isFocus = false;
                // A hidden box is skipped and keeps its previous text and enabled state.
                if (this.m_uiTextBoxColorIndexFile.Visible)
                {
                    object value = m_propertiesFirst[m_propertyNameColorIndexFile];
                    // There are three cases. If all files share a non-null path, the box is
                    // enabled and shows that path. If all files share null, the box is disabled
                    // and cleared. If the paths differ, such as a.clr and b.clr, the box is
                    // enabled but blank, and typing then overwrites both.
                    if (m_propertyAllSameFlags[m_propertyNameColorIndexFile])
                    {
                        if (value != null)
                        {
                            this.m_uiTextBoxColorIndexFile.Enabled = true;

                            // The as cast yields null for a non-string value, which leaves the box
                            // empty.
                            this.m_uiTextBoxColorIndexFile.Text = value as string;
                        }
                        else
                        {
                            this.m_uiTextBoxColorIndexFile.Enabled = false;
                            this.m_uiTextBoxColorIndexFile.Text = string.Empty;
                        }
                    }
                    else
                    {
                        this.m_uiTextBoxColorIndexFile.Enabled = true;
                        this.m_uiTextBoxColorIndexFile.Text = string.Empty;
                    }                   
                }

                m_isFocus = true;
            }
            catch (Exception exp)
            {
                Application.ActiveApplication.Output.Output(exp.StackTrace, InfoType.Exception);
            }
        }

        void m_uiTextBoxColorIndexFile_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // This handler checks ContainsFocus, not m_isFocus. Only text set while the box
                // holds focus is written, so the assignments in UpdateControls are written back
                // only if the box has focus at that moment.
                if (this.m_uiTextBoxColorIndexFile.ContainsFocus)
                {
                    // The raw text is stored unchecked, including an empty string when the box is
                    // cleared.
                    string fieldName = this.m_uiTextBoxColorIndexFile.Text;

                    foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
                    {
                        this.SetProperty(dataFileInfo.ImportSetting, m_propertyNameColorIndexFile, fieldName);
                    }
                }
            }
            catch (Exception exp)
            {
                Application.ActiveApplication.Output.Output(exp.StackTrace, InfoType.Exception);
            }
        }
    }
}
