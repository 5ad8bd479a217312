/*
 * A dialog that asks for the name of a new work environment and whether to load it afterwards. At
 * construction it reads the subfolder names of the WorkEnvironment folder one level above the
 * application base directory. The EnvironmentName setter and the TextChanged check both test
 * against that list, which is not re-read while the form is open. A name that is empty or matches
 * an existing folder shows an ErrorProvider message and disables OK. The result is read through
 * EnvironmentName and AutoLoadNewEnvironment once the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using System.IO;
using SuperMap.Desktop.UI;


namespace SuperMap.Desktop
{
    internal class _FormSaveAs : SuperMap.Desktop.UI.UIForm
    {
        private System.ComponentModel.IContainer components = null;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIButton m_buttonOk;
        private SuperMap.Desktop.UI.UILabel m_labelName;
        private SuperMap.Desktop.UI.UITextBox m_textBoxName;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxLoad;
        private List<string> m_subFolderNames;
        private ErrorProvider m_errorProvider;

        internal _FormSaveAs()
        {
            InitializeComponent();
            this.m_errorProvider = new ErrorProvider();
            // The path is built by joining BaseDirectory with "../WorkEnvironment". If that folder
            // does not exist, GetDirectories throws DirectoryNotFoundException, and the
            // constructor does not catch it.
            DirectoryInfo rootFolder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory + "../WorkEnvironment");
            DirectoryInfo[] subFolders = rootFolder.GetDirectories();
            m_subFolderNames = new List<string>();
            // Only bare folder names are kept. List.Contains compares them case-sensitively.
            foreach (DirectoryInfo info in subFolders)
            {
                m_subFolderNames.Add(info.Name);
            }
            this.CenterToScreen();
            // Captions are set in Load, so the designer texts such as "Close" and "checkBox1" are
            // replaced before the form is shown.
            this.Load += new EventHandler(_FormSaveAs_Load);
        }

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormSaveAs));
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOk = new SuperMap.Desktop.UI.UIButton();
            this.m_labelName = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxName = new SuperMap.Desktop.UI.UITextBox();
            this.m_checkBoxLoad = new SuperMap.Desktop.UI.UICheckBox();
            this.SuspendLayout();
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))); this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(247, 80); this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "Close";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // m_buttonOk
            // 
            this.m_buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))); this.m_buttonOk.Location = new System.Drawing.Point(166, 80); this.m_buttonOk.Name = "m_buttonOk";
            this.m_buttonOk.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOk.TabIndex = 3;
            this.m_buttonOk.Text = "OK";
            this.m_buttonOk.UseVisualStyleBackColor = true;
            this.m_buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // m_labelName
            // 
            this.m_labelName.AutoSize = true;
            this.m_labelName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelName.Location = new System.Drawing.Point(18, 9);
            this.m_labelName.Name = "m_labelName";
            this.m_labelName.Size = new System.Drawing.Size(29, 12);
            this.m_labelName.TabIndex = 0;
            this.m_labelName.Text = "Name";
            // 
            // m_textBoxName
            //
            this.m_textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right))); this.m_textBoxName.Location = new System.Drawing.Point(20, 24);
            this.m_textBoxName.Name = "m_textBoxName";
            this.m_textBoxName.Size = new System.Drawing.Size(302, 21);
            this.m_textBoxName.TabIndex = 1;
            this.m_textBoxName.TextChanged += new System.EventHandler(this.m_textBoxName_TextChanged);
            // 
            // m_checkBoxLoad
            // 
            this.m_checkBoxLoad.AutoSize = true;
            this.m_checkBoxLoad.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxLoad.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
            this.m_checkBoxLoad.InformationText = "";
            this.m_checkBoxLoad.Location = new System.Drawing.Point(20, 51);
            this.m_checkBoxLoad.Name = "m_checkBoxLoad";
            this.m_checkBoxLoad.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxLoad.TabIndex = 2;
            this.m_checkBoxLoad.Text = "checkBox1";
            this.m_checkBoxLoad.UseVisualStyleBackColor = true;
            // 
            // _FormSaveAs
            // 
            this.AcceptButton = this.m_buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(334, 115);
            this.Controls.Add(this.m_checkBoxLoad);
            this.Controls.Add(this.m_textBoxName);
            this.Controls.Add(this.m_labelName);
            this.Controls.Add(this.m_buttonOk);
            this.Controls.Add(this.m_buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormSaveAs";
            this.ShowIcon = false;
            this.Text = "_FormDllList";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        #endregion
        public string EnvironmentName
        {
            get { return this.m_textBoxName.Text; }
            set
            {
                string name = value;
                // Null or empty input is ignored and the text box keeps its current text.
                if (name != null && !name.Equals(String.Empty))
                {
                    // Appends "_1" until the name is free. For example, with folders "Default" and
                    // "Default_1", setting "Default" gives "Default_1" and then "Default_1_1".
                    while (this.m_subFolderNames.Contains(name))
                    {
                        name += "_1";
                    }
                    // Setting Text raises TextChanged, so the validation runs on the suggested
                    // name as well.
                    this.m_textBoxName.Text = name;
                }
            }
        }

        public bool AutoLoadNewEnvironment
        {
            get { return this.m_checkBoxLoad.Checked; }
        }

                     
        private void _FormSaveAs_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = CustomizeResources.String_NewWorkEnvironmentTitle;
                this.m_labelName.Text = CustomizeResources.String_NewWorkEnvironmentName;
                this.m_checkBoxLoad.Text = CustomizeResources.String_LoadNewEnvironment;
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;
                this.m_buttonOk.Text = Resources.String_Button_OK;

                // Loading the new environment is preselected each time the form loads.
                this.m_checkBoxLoad.Checked = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // ShowDialog returns OK to the caller, which is the signal to read EnvironmentName.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void m_textBoxName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string strError = string.Empty;
                // An empty name is reported first. The duplicate check runs only on non-empty
                // names.
                if (this.EnvironmentName.Equals(string.Empty))
                {
                    strError = CustomizeResources.String_NewWorkEnvironment_Empty;
                }
                else
                {
                    if (this.m_subFolderNames.Contains(this.EnvironmentName))
                    {
                        strError = CustomizeResources.String_NewWorkEnvironment_Repeated;
                    }
                }

                // OK is enabled only when neither check set an error. Otherwise the error icon is
                // placed at the left middle of the text box and OK stays disabled until the text
                // changes again.
                if (strError.Equals(string.Empty))
                {
                    this.m_errorProvider.Clear();
                    this.m_buttonOk.Enabled = true;
                }
                else
                {
                    this.m_errorProvider.SetError(m_textBoxName, strError);
                    this.m_errorProvider.SetIconAlignment(m_textBoxName, ErrorIconAlignment.MiddleLeft);
                    this.m_buttonOk.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
