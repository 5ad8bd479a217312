/*
 * Hosts the image collection settings control in a modal dialog and passes the Dataset property
 * straight through to that control. The OK button closes the dialog only when the control's save
 * succeeds.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public partial class FormDatasetImageCollectionSetting : SuperMap.Desktop.UI.UIForm
    {        
        public FormDatasetImageCollectionSetting()
        {
            InitializeComponent();
            // This runs after InitializeComponent because it replaces the designer's placeholder
            // texts with resource strings.
            this.ProcessStrings();
            this.CenterToScreen();
        }

        private void ProcessStrings()
        {
            this.Text = SuperMap.Desktop.Properties.DataViewResources.String_Form_ImageCollection_Setting;
            this.m_uiButtonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
            this.m_uiButtonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
        }

        public DatasetImageCollection Dataset
        {
            get 
            {
                return this.m_controlDatasetImageCollectionSetting.Dataset;
            }
            set 
            {
                this.m_controlDatasetImageCollectionSetting.Dataset = value;
            }
        }

        private void m_uiButtonOK_Click(object sender, EventArgs e)
        {
            // If SaveImageCollection returns false, DialogResult stays unset, so the dialog
            // remains open and the user can correct the settings.
            bool save = this.m_controlDatasetImageCollectionSetting.SaveImageCollection();
            if (save)
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
