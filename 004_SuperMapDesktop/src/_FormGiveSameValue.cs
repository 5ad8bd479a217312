/*
 * Modal dialog that gathers settings to apply uniformly: whether to change the overwrite option
 * and to what value, which export file type to use, and which target folder. Each setting has a
 * checkbox that enables its editor, and the public read-only properties expose both the checkbox
 * and the editor values to the caller after the dialog closes. The constructor disables the
 * editors and wires the handlers. Load then sets localized texts, fills the type list and resets
 * the defaults. The OK handler validates the folder only when the path option is checked and keeps
 * the dialog open if that folder is missing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 整体赋值窗口
    /// </summary>
    internal class _FormGiveSameValue : UIForm
    {
        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private IContainer components;
        private UICheckBox m_checkBoxOverWrite;
        private UITextBoxWithButton m_textBoxWithButtonPath;
        private UIButton m_buttonCertain;
        private UIButton m_buttonCancel;
        private UIComboBox m_comboBoxExportType;
        private UICheckBox m_checkBoxExportType;
        private UIRadioButton m_radioOverWrite;
        private UIRadioButton m_radioNotOver;
        private UICheckBox m_checkBoxExportPath;

        /// <summary>
        /// Reads the yes radio whether or not the overwrite option is enabled, so callers should
        /// consult AllowModifyOverWrite first.
        /// </summary>
        public bool IsOverWrite
        {
            get
            {
                return this.m_radioOverWrite.Checked;
            }
        }

        public bool AllowModifyOverWrite
        {
            get
            {
                return this.m_checkBoxOverWrite.Checked;
            }
        }

        /// <summary>
        /// Requires both Enabled and Checked; the CheckedChanged handler keeps the two in step, so
        /// they normally agree.
        /// </summary>
        public bool AllowModifyFileType
        {
            get
            {
                return this.m_comboBoxExportType.Enabled && this.m_checkBoxExportType.Checked;
            }
        }

        public bool AllowModifyTargetPath
        {
            get
            {
                return this.m_checkBoxExportPath.Checked;
            }
        }

        /// <summary>
        /// Raw text from the box; it is checked as an existing folder only when OK is pressed with
        /// the path option checked.
        /// </summary>
        public string TargetPath
        {
            get
            {
                return this.m_textBoxWithButtonPath.Text;
            }
        }

        public string FileType
        {
            get
            {
                // Valid only after Load has filled the list and selected index 0; before that
                // SelectedItem is null and ToString throws.
                return this.m_comboBoxExportType.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// InitializeComponent must run first because it creates every control that the following
        /// lines configure.
        /// </summary>
        public _FormGiveSameValue()
        {
            InitializeComponent();
            // Overrides the designer's Open dialog type, so the button picks a folder rather than
            // a file.
            this.m_textBoxWithButtonPath.FileDialogType = FileDialogType.FolderBrowser;
            this.m_textBoxWithButtonPath.Enabled = false;
            this.m_comboBoxExportType.Enabled = false;
            this.m_radioNotOver.Enabled = false;
            this.m_radioOverWrite.Enabled = false;
            // Load later checks the no radio, so after the form is shown the visible default is
            // no.
            this.m_radioOverWrite.Checked = true;
            this.Load += new EventHandler(_FormGiveSameValue_Load);
            this.m_checkBoxExportPath.CheckedChanged += new EventHandler(m_checkBoxExportPath_CheckedChanged);
            this.m_checkBoxExportType.CheckedChanged += new EventHandler(m_checkBoxExportType_CheckedChanged);
            this.m_checkBoxOverWrite.CheckedChanged += new EventHandler(m_checkBoxOverWrite_CheckedChanged);
            this.m_buttonCertain.Click += new EventHandler(m_buttonCertain_Click);
            this.m_textBoxWithButtonPath.Text = "C:\\";
        }

        private void _FormGiveSameValue_Load(object sender, EventArgs e)
        {
            // Texts and defaults are applied on Load, after construction, so those values replace
            // the ones set in the constructor.
            this.ProcessUIString();
        }

        private void ProcessUIString()
        {

            try
            {
                this.Text = Properties.ChartModuleResources.String_FormGiveSameValue_FormText;
                this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;
                this.m_buttonCertain.Text = Properties.Resources.String_Button_OK;
                this.m_checkBoxOverWrite.Text = Properties.ChartModuleResources.String_Label_OverWrite;
                this.m_radioNotOver.Text = Properties.ChartModuleResources.String_FormGiveSameValue_RadioNo;
                this.m_radioOverWrite.Text = Properties.ChartModuleResources.String_FormGiveSameValue_RadioYes;
                this.m_checkBoxExportPath.Text = Properties.ChartModuleResources.String_FormGiveSameValue_CheckBoxExportPath;
                this.m_checkBoxExportType.Text = Properties.ChartModuleResources.String_FormGiveSameValue_CheckBoxExportType;
                // Resets every option to off, and the no radio is selected in place of the
                // constructor's yes.
                this.m_radioNotOver.Checked = true;
                this.m_checkBoxExportPath.Checked = false;
                this.m_checkBoxExportType.Checked = false;
                this.m_checkBoxOverWrite.Checked = false;
                // Two items are added, so index 0 selects the first one, the String_Item_000File
                // entry.
                this.m_comboBoxExportType.Items.Add(Properties.ChartModuleResources.String_Item_000File);
                this.m_comboBoxExportType.Items.Add(Properties.ChartModuleResources.String_Item_SHPFile);
                this.m_comboBoxExportType.SelectedIndex = 0;

                // Falls back to the drive root when the current text is not an existing directory.
                if (!Directory.Exists(this.m_textBoxWithButtonPath.Text))
                {
                    // Only the stack trace is written to output, not the exception message.
                    this.m_textBoxWithButtonPath.Text = "C:\\";
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxOverWrite_CheckedChanged(object sender, EventArgs e)
        {
            // The yes and no radios are editable only while the overwrite option is checked.
            if (this.m_checkBoxOverWrite.Checked)
            {
                this.m_radioNotOver.Enabled = true;
                this.m_radioOverWrite.Enabled = true;
            }
            else
            {
                this.m_radioNotOver.Enabled = false;
                this.m_radioOverWrite.Enabled = false;
            }
        }

        private void m_checkBoxExportType_CheckedChanged(object sender, EventArgs e)
        {
            // The combo box enables and disables with its checkbox, which keeps
            // AllowModifyFileType equal to the checkbox state.
            if (this.m_checkBoxExportType.Checked)
            {
                this.m_comboBoxExportType.Enabled = true;
            }
            else
            {
                this.m_comboBoxExportType.Enabled = false;
            }
        }

        private void m_checkBoxExportPath_CheckedChanged(object sender, EventArgs e)
        {
            // The path editor is editable only while the path option is checked.
            if (this.m_checkBoxExportPath.Checked)
            {
                this.m_textBoxWithButtonPath.Enabled = true;
            }
            else
            {
                this.m_textBoxWithButtonPath.Enabled = false;
            }        
        }

        private void m_buttonCertain_Click(object sender, EventArgs e)
        {

            try
            {
                // An unchecked path option skips validation entirely, so any text in the box is
                // accepted.
                if (this.m_checkBoxExportPath.Checked)
                {
                    string targetPath = this.m_textBoxWithButtonPath.Text;
                    if (Directory.Exists(targetPath))
                    {
                        // Setting DialogResult on a modal form closes it and returns OK to the
                        // caller.
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        // When the folder does not exist, the two message strings are joined by a
                        // newline, and DialogResult is left unset so the dialog stays open for
                        // correction.
                        string prompt = Properties.ChartModuleResources.String_FormGiveSameValue_Message + '\n' + Properties.ChartModuleResources.String_FormGiveSameValue_MessageTwo;
                        MessageBox.Show(prompt, Properties.ChartModuleResources.String_FormGiveSameValue_MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void FillInfo()
        {
           
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and positions the controls. AcceptButton is OK, so pressing Enter runs the folder
        /// check. The Cancel button carries DialogResult.Cancel and is the CancelButton, so Esc
        /// closes the dialog without validation.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_checkBoxOverWrite = new UICheckBox();
            this.m_textBoxWithButtonPath = new UITextBoxWithButton();
            this.m_buttonCertain = new UIButton();
            this.m_buttonCancel = new UIButton();
            this.m_comboBoxExportType = new UIComboBox();
            this.m_checkBoxExportType = new UICheckBox();
            this.m_radioOverWrite = new UIRadioButton();
            this.m_radioNotOver = new UIRadioButton();
            this.m_checkBoxExportPath = new UICheckBox();
            this.SuspendLayout();
            // 
            // m_checkBoxOverWrite
            // 
            this.m_checkBoxOverWrite.AutoSize = true;
            this.m_checkBoxOverWrite.BackColor = Color.Transparent;
            this.m_checkBoxOverWrite.Location = new Point(12, 40);
            this.m_checkBoxOverWrite.Name = "m_checkBoxOverWrite";
            this.m_checkBoxOverWrite.Size = new Size(84, 16);
            this.m_checkBoxOverWrite.TabIndex = 2;
            this.m_checkBoxOverWrite.Text = "OverWrite:";
            this.m_checkBoxOverWrite.UseVisualStyleBackColor = true;
            // 
            // m_textBoxWithButtonPath
            // 
            this.m_textBoxWithButtonPath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_textBoxWithButtonPath.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.m_textBoxWithButtonPath.FileDialogType = FileDialogType.Open;
            this.m_textBoxWithButtonPath.InitialDirectory = null;
            this.m_textBoxWithButtonPath.Location = new Point(142, 63);
            this.m_textBoxWithButtonPath.MultiSelect = false;
            this.m_textBoxWithButtonPath.Name = "m_textBoxWithButtonPath";
            this.m_textBoxWithButtonPath.Size = new Size(264, 21);
            this.m_textBoxWithButtonPath.TabIndex = 6;
            // 
            // m_buttonCertain
            // 
            this.m_buttonCertain.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_buttonCertain.Location = new Point(250, 90);
            this.m_buttonCertain.Name = "m_buttonCertain";
            this.m_buttonCertain.Size = new Size(75, 23);
            this.m_buttonCertain.TabIndex = 7;
            this.m_buttonCertain.Text = "ok";
            this.m_buttonCertain.UseVisualStyleBackColor = true;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;
            this.m_buttonCancel.Location = new Point(331, 90);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new Size(75, 23);
            this.m_buttonCancel.TabIndex = 8;
            this.m_buttonCancel.Text = "cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_comboBoxExportType
            // 
            this.m_comboBoxExportType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_comboBoxExportType.BackColor = SystemColors.Control;
            this.m_comboBoxExportType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxExportType.FormattingEnabled = true;
            this.m_comboBoxExportType.Location = new Point(142, 12);
            this.m_comboBoxExportType.Name = "m_comboBoxExportType";
            this.m_comboBoxExportType.Size = new Size(264, 20);
            this.m_comboBoxExportType.TabIndex = 1;
            // 
            // m_checkBoxExportType
            // 
            this.m_checkBoxExportType.AutoSize = true;
            this.m_checkBoxExportType.BackColor = Color.Transparent;
            this.m_checkBoxExportType.Location = new Point(12, 15);
            this.m_checkBoxExportType.Name = "m_checkBoxExportType";
            this.m_checkBoxExportType.Size = new Size(90, 16);
            this.m_checkBoxExportType.TabIndex = 0;
            this.m_checkBoxExportType.Text = "ExportType:";
            this.m_checkBoxExportType.UseVisualStyleBackColor = true;
            // 
            // m_radioOverWrite
            // 
            this.m_radioOverWrite.AutoSize = true;
            this.m_radioOverWrite.BackColor = Color.Transparent;
            this.m_radioOverWrite.Location = new Point(142, 39);
            this.m_radioOverWrite.Name = "m_radioOverWrite";
            this.m_radioOverWrite.Size = new Size(41, 16);
            this.m_radioOverWrite.TabIndex = 3;
            this.m_radioOverWrite.TabStop = true;
            this.m_radioOverWrite.Text = "yes";
            this.m_radioOverWrite.UseVisualStyleBackColor = false;
            // 
            // m_radioNotOver
            // 
            this.m_radioNotOver.AutoSize = true;
            this.m_radioNotOver.BackColor = Color.Transparent;
            this.m_radioNotOver.Location = new Point(244, 39);
            this.m_radioNotOver.Name = "m_radioNotOver";
            this.m_radioNotOver.Size = new Size(35, 16);
            this.m_radioNotOver.TabIndex = 4;
            this.m_radioNotOver.TabStop = true;
            this.m_radioNotOver.Text = "no";
            this.m_radioNotOver.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxExportPath
            // 
            this.m_checkBoxExportPath.AutoSize = true;
            this.m_checkBoxExportPath.BackColor = Color.Transparent;
            this.m_checkBoxExportPath.Location = new Point(12, 65);
            this.m_checkBoxExportPath.Name = "m_checkBoxExportPath";
            this.m_checkBoxExportPath.Size = new Size(90, 16);
            this.m_checkBoxExportPath.TabIndex = 5;
            this.m_checkBoxExportPath.Text = "ExportPath:";
            this.m_checkBoxExportPath.UseVisualStyleBackColor = true;
            // 
            // _FormGiveSameValue
            // 
            this.AcceptButton = this.m_buttonCertain;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new Size(418, 125);
            this.Controls.Add(this.m_checkBoxExportPath);
            this.Controls.Add(this.m_radioNotOver);
            this.Controls.Add(this.m_radioOverWrite);
            this.Controls.Add(this.m_checkBoxExportType);
            this.Controls.Add(this.m_comboBoxExportType);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonCertain);
            this.Controls.Add(this.m_textBoxWithButtonPath);
            this.Controls.Add(this.m_checkBoxOverWrite);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormGiveSameValue";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "uniformAssignment";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
