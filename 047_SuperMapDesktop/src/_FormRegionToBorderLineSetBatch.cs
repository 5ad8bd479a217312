/*
 * Modal dialog that lets the user choose a writable target datasource and toggle one check-box
 * option, then hands both back to the caller. The caller passes starting values to the
 * constructor, shows the dialog, and reads TargetDatasource and IsPreProgress once it closes. The
 * Load handler copies the starting values into the controls. Only the OK handler writes the
 * controls back into the fields. Exceptions in each handler are caught and their stack trace goes
 * to the application output window.
 */
namespace SuperMap.Desktop
{
    using SuperMap.Data;
    using SuperMap.Desktop.Properties;
    using SuperMap.Desktop.UI;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Resources = SuperMap.Desktop.Properties.Resources;

    internal class _FormRegionToBorderLineSetBatch : UIForm
    {
        private IContainer components;
        private bool m_isPreProgress;
        private UIButton m_buttonCancel;
        private UIButton m_buttonOK;
        private UICheckBox m_checkBoxIsPreProgress;
        private ComboBoxDatasource m_comboBoxDatasource;
        private UILabel m_labelTarDatasource;
        private Datasource m_tarDatasource;

        /// <summary>
        /// InitializeComponent must run first so the controls exist, but they are only filled from
        /// these fields later, in the Load handler.
        /// </summary>
        public _FormRegionToBorderLineSetBatch(Datasource datasource, bool isPreProgress)
        {
            this.InitializeComponent();
            this.m_tarDatasource = datasource;
            this.m_isPreProgress = isPreProgress;
        }

        private void _FormRegionToBorderLineSetBatch_Load(object sender, EventArgs e)
        {
            try
            {
                this.InitializeResource();
                // Read-only datasources are dropped from the list before the starting datasource
                // is selected.
                this.m_comboBoxDatasource.IncludeReadOnly = false;
                this.m_comboBoxDatasource.SelectedDatasource = this.m_tarDatasource;
                this.m_checkBoxIsPreProgress.Checked = this.m_isPreProgress;
            }
            catch (Exception exception)
            {
                // Only the stack trace is written, not the exception message.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void InitializeComponent()
        {
            this.m_checkBoxIsPreProgress = new UICheckBox();
            this.m_labelTarDatasource = new UILabel();
            this.m_comboBoxDatasource = new ComboBoxDatasource();
            this.m_buttonOK = new UIButton();
            this.m_buttonCancel = new UIButton();
            base.SuspendLayout();
            this.m_checkBoxIsPreProgress.AutoSize = true;
            this.m_checkBoxIsPreProgress.BackColor = Color.Transparent;
            this.m_checkBoxIsPreProgress.Location = new Point(12, 0x27);
            this.m_checkBoxIsPreProgress.Name = "m_checkBoxIsPreProgress";
            this.m_checkBoxIsPreProgress.Size = new Size(90, 0x10);
            this.m_checkBoxIsPreProgress.TabIndex = 2;
            this.m_checkBoxIsPreProgress.Text = "PreProgress";
            this.m_checkBoxIsPreProgress.UseVisualStyleBackColor = false;
            this.m_labelTarDatasource.AutoSize = true;
            this.m_labelTarDatasource.BackColor = Color.Transparent;
            this.m_labelTarDatasource.Location = new Point(13, 13);
            this.m_labelTarDatasource.Name = "m_labelTarDatasource";
            this.m_labelTarDatasource.Size = new Size(0x6b, 12);
            this.m_labelTarDatasource.TabIndex = 0;
            this.m_labelTarDatasource.Text = "TargetDatasource:";
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new Point(0xa1, 10);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new Size(0xa9, 20);
            this.m_comboBoxDatasource.TabIndex = 1;
            this.m_buttonOK.Location = new Point(0xae, 0x40);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new Size(0x4b, 0x17);
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new EventHandler(this.m_buttonOK_Click);
            this.m_buttonCancel.Location = new Point(0xff, 0x40);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new Size(0x4b, 0x17);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new EventHandler(this.m_buttonCancel_Click);
            base.AcceptButton = this.m_buttonOK;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x156, 0x5f);
            base.Controls.Add(this.m_buttonCancel);
            base.Controls.Add(this.m_buttonOK);
            base.Controls.Add(this.m_comboBoxDatasource);
            base.Controls.Add(this.m_labelTarDatasource);
            base.Controls.Add(this.m_checkBoxIsPreProgress);
            base.CancelButton = this.m_buttonCancel;
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "_FormRegionToBorderLineSetBatch";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "RegionToBorderLineSetBatch";
            this.Load += new EventHandler(this._FormRegionToBorderLineSetBatch_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void InitializeResource()
        {
            try
            {
                this.Text = Resources.String_Form_SetBatch;
                this.m_labelTarDatasource.Text = Resources.String_Label_TargetDatasource;
                this.m_checkBoxIsPreProgress.Text = TopologyResources.String_CheckBox_IsPrrProgress;
                // The option's tip text is shown in warning style, so the user sees a caution next
                // to the check box.
                this.m_checkBoxIsPreProgress.InformationMode = UICheckBox.InformationType.WarningTip;
                this.m_checkBoxIsPreProgress.InformationText = TopologyResources.String_TopoLineTipsInfo;
                this.m_buttonOK.Text = Resources.String_Button_OK;
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // The fields are left untouched here, so after Cancel the properties still return the
            // constructor's values.
            base.Close();
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // These are the only writes after construction, so the properties reflect the
                // user's choice only once OK is pressed.
                this.m_tarDatasource = this.m_comboBoxDatasource.SelectedDatasource;
                this.m_isPreProgress = this.m_checkBoxIsPreProgress.Checked;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Being in finally, OK is reported even if reading a control threw, so the fields
                // may still hold earlier values.
                base.DialogResult = DialogResult.OK;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Until OK is pressed, this returns the value passed to the constructor.
        /// </summary>
        public bool IsPreProgress
        {
            get
            {
                return this.m_isPreProgress;
            }
        }

        public Datasource TargetDatasource
        {
            get
            {
                return this.m_tarDatasource;
            }
        }
    }
}
