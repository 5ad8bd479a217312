/*
 * A dialog that asks for a file path and then has the given network layer write a network model
 * file there. The constructor builds the controls and the layer. The Load handler records the
 * function run and then loads localized captions, the file filter and a default path. Each text
 * change decides whether OK is enabled. OK calls DoCreate, and the dialog closes with OK only when
 * creation reports success. Exceptions in each step are written to the application output window
 * rather than rethrown.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Forms;

namespace SuperMap.Desktop
{
    internal class FormCreateNetModel : UIForm
    {
        #region 界面设计
        private System.ComponentModel.IContainer components;
        
        private UIButton m_buttonOK;
        private UIButton m_buttonCancel;
        private UILabel m_LabelFile;
        private UITextBoxWithButton m_textBoxWithButton;
        /// <summary>
        /// The layer that DoCreate asks to write the model file; it is set by the constructor and
        /// can be replaced through ActiveNetLayer.
        /// </summary>
        private NetLayer m_netLayer;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_LabelFile = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxWithButton = new SuperMap.Desktop.UI.UITextBoxWithButton();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(172, 67);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(253, 67);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_LabelFile
            // 
            this.m_LabelFile.AutoSize = true;
            this.m_LabelFile.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelFile.Location = new System.Drawing.Point(12, 31);
            this.m_LabelFile.Name = "m_LabelFile";
            this.m_LabelFile.Size = new System.Drawing.Size(35, 12);
            this.m_LabelFile.TabIndex = 5;
            this.m_LabelFile.Text = "FilePath:";
            // 
            // m_textBoxWithButton
            // 
            this.m_textBoxWithButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxWithButton.Description = string.Empty;
            this.m_textBoxWithButton.FileDialogType = SuperMap.Desktop.UI.FileDialogType.SaveFileDialog;
            this.m_textBoxWithButton.Filter = string.Empty;
            this.m_textBoxWithButton.InitialDirectory = null;
            this.m_textBoxWithButton.Location =new System.Drawing.Point(89, 26);
            this.m_textBoxWithButton.MultiSelect = false;
            this.m_textBoxWithButton.Name = "m_textBoxWithButton";
            this.m_textBoxWithButton.Size = new System.Drawing.Size(239, 21);
            this.m_textBoxWithButton.TabIndex = 6;
            this.m_textBoxWithButton.TextChanged += new System.EventHandler(this.m_textBoxWithButton_TextChanged);
            this.m_textBoxWithButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // FormCreateNetModel
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(340, 102);
            this.Controls.Add(this.m_textBoxWithButton);
            this.Controls.Add(this.m_LabelFile);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCreateNetModel";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormCreateNetModel";
            this.Load += new System.EventHandler(this.FormCreateNetModel_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion

        /// <summary>
        /// Swapping the layer after construction changes the layer that the next OK click writes
        /// from, because DoCreate reads this field at click time.
        /// </summary>
        public NetLayer ActiveNetLayer
        {
            get
            {
                return m_netLayer;
            }
            set
            {
                m_netLayer = value;
            }
        }

        internal FormCreateNetModel(NetLayer netLayer)
        {          
            InitializeComponent();
            // Runs while the path box is still empty, so OK starts out disabled.
            CheckButtonOKEnabled();
            m_netLayer = netLayer;
        }

        private void FormCreateNetModel_Load(object sender, EventArgs e)
        {
            try
            {
                // The function run is recorded before the captions are loaded; if recording
                // throws, the resource step is skipped and only the stack trace is logged.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FormCreateNetModel);

                this.InitializeResource();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        private void InitializeResource()
        {
            try
            {
                this.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_CreateNetModelFile;
                this.m_LabelFile.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_Label_Path;
                this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
                this.m_textBoxWithButton.Filter = SuperMap.Desktop.Properties.NetworkAnalystResources.String_FileFilter_SNM;
                // The default path goes into the box after the filter is set, so the user starts
                // with a ready-made file name.
                this.m_textBoxWithButton.Text = "C:\\NetworkModel.snm";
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
                // The wait cursor covers the whole creation call and is restored in finally, even
                // when creation fails or throws.
                Cursor = Cursors.WaitCursor;
                // On failure the dialog stays open so the user can change the path and retry.
                if (this.DoCreate())
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FormCreateNetModel);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        
        /// <summary>
        /// The button's DialogResult is Cancel, so the closed form reports Cancel to ShowDialog.
        /// </summary>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_textBoxWithButton_TextChanged(object sender, EventArgs e)
        {
            CheckButtonOKEnabled();
        }

        private bool DoCreate()
        {
            bool success = false;
            try
            {
                // The path is passed exactly as typed; only the empty string is kept out, by the
                // OK button's enabled state.
                success = m_netLayer.CreateModelFile(true, this.m_textBoxWithButton.Text);
            }
            catch (Exception ex)
            {
                // A thrown exception is logged and leaves success false, so the caller keeps the
                // dialog open.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FormCreateNetModel);
            }
            return success;
        }

        private void CheckButtonOKEnabled()
        {
            try
            {
                // Only an exactly empty string disables OK; a path of spaces still enables it.
                this.m_buttonOK.Enabled = !this.m_textBoxWithButton.Text.Equals(string.Empty);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
