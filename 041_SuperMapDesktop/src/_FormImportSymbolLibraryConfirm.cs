/*
 * Confirmation dialog for importing a symbol library. Callers can preset or read the override
 * choice and disable its check box through two properties, then read Yes or No from DialogResult.
 * The button Click handlers are attached in code once the resources are loaded.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Resources;
    using System.Windows.Forms;
    using SuperMap.Desktop.Properties;
    using SuperMap.Desktop.UI;
    using SuperMap.Desktop.UI.Properties;

    internal partial class _FormImportSymbolLibraryConfirm : UIForm
    {
        /// <summary>
        /// Reads and writes the check box directly, so a value set before the dialog is shown is
        /// what the user sees.
        /// </summary>
        public bool IsOverrideImport
        {
            get
            {
                return this.m_checkBoxOverrideImport.Checked;
            }
            set
            {
                this.m_checkBoxOverrideImport.Checked = value;
            }
        }

        /// <summary>
        /// Disabling the box keeps its current Checked value, so a preset choice stays visible but
        /// cannot be changed.
        /// </summary>
        public bool IsOverrideImportSettingEnabled
        {
            get
            {
                return this.m_checkBoxOverrideImport.Enabled;
            }
            set
            {
                this.m_checkBoxOverrideImport.Enabled = value;
            }
        }

        public _FormImportSymbolLibraryConfirm()
        {
            this.InitializeComponent();
            this.InitializeResources();
            this.RegisterEvents();
        }

        private void InitializeResources()
        {
            // The title comes from the shared message-box title helper, so it matches other
            // prompts.
            this.Text = global::SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle();

            this.m_label.Text = ControlsResources.String_Msg_ImportSymbolLibraryConfirm;
            this.m_buttonYes.Text = ControlsResources.String_Yes;
            this.m_buttonNo.Text = ControlsResources.String_No;
            this.m_checkBoxOverrideImport.Text = ControlsResources.String_CheckBox_OverrideImport;
        }

        private void RegisterEvents()
        {
            this.m_buttonYes.Click += new EventHandler(m_buttonOK_Click);
            this.m_buttonNo.Click += new EventHandler(m_buttonCancel_Click);
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Sets No explicitly, which replaces the Cancel result the designer assigns to
                // this button, so callers test for No.
                this.DialogResult = DialogResult.No;
                this.Close();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Yes;
                this.Close();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
