/*
 * Asks a yes/no question, showing a message and a checkbox for applying the answer to all data.
 * The constructor builds the controls, removes an item from the window's system menu, stores the
 * message and the checkbox-enabled flag, and then InitializeResources fills in the localized text.
 * The checkbox starts checked exactly when it is enabled. Both Yes and No copy the checkbox state
 * into AllDataExcuteThisOperation and then set DialogResult to Yes or Cancel, which ends a modal
 * ShowDialog. The caller then reads both the result and the property.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using System.Runtime.InteropServices;

namespace SuperMap.Desktop.UI
{
    internal class _FormBuildPyramid : UIForm
    {
        private String m_message;
        private bool m_allDataExcuteThisOperation;
        private bool m_checkBoxEnabled;

        private System.ComponentModel.IContainer components = null;
        private UILabel m_labelMessage;
        private UICheckBox m_checkBoxAllDataExcuteThisOperation;
        private UIButton m_buttonYes;
        private UIButton m_buttonNo;


        [DllImport("USER32.DLL", EntryPoint = "GetSystemMenu")]
        private static extern int GetSystemMenu(int hwnd, int bRevert);

        [DllImport("USER32.DLL", EntryPoint = "RemoveMenu")]
        private static extern int RemoveMenu(int hMenu, int nPosition, int wFlags);


        public _FormBuildPyramid(String message, bool isCheckBoxEnabled)
        {
            InitializeComponent();
            // Reading Handle forces the window to be created, so this call must come after
            // InitializeComponent.
            this.RemoveXButton(this.Handle.ToInt32());
            m_message = message;
            m_checkBoxEnabled = isCheckBoxEnabled;
            // InitializeResources reads m_message and m_checkBoxEnabled, so those fields must be
            // stored before it runs.
            InitializeResources();
        }

        public string Message
        {
            get
            {
                return m_message;
            }
            set
            {
                m_message = value;
                // The label is updated immediately, so a message set after construction is shown.
                m_labelMessage.Text = m_message;
            }
        }

        public bool AllDataExcuteThisOperation
        {
            get
            {
                return m_allDataExcuteThisOperation;
            }
            set
            {
                m_allDataExcuteThisOperation = value;
                // Assigning the property also updates the checkbox, so the two stay in step until
                // a button is clicked.
                m_checkBoxAllDataExcuteThisOperation.Checked = m_allDataExcuteThisOperation;
            }
        }

        public bool CheckBoxEnabled
        {
            get
            {
                return m_checkBoxEnabled;
            }
            set
            {
                m_checkBoxEnabled = value;
                // Disabling the checkbox does not change its Checked state.
                m_checkBoxAllDataExcuteThisOperation.Enabled = m_checkBoxEnabled;

                if (!m_checkBoxEnabled)
                {
                    m_checkBoxAllDataExcuteThisOperation.Enabled = false;
                }
            }
        }


        /// <summary>
        /// 去除窗体上的关闭按钮
        /// </summary>
        private int RemoveXButton(int iHWND)
        {
            // With bRevert 0, GetSystemMenu returns the window's own modifiable copy of the system
            // menu.
            int iMenu = GetSystemMenu(this.Handle.ToInt32(), 0);
            // The flag 0x400 is MF_BYPOSITION, so the item at zero-based position 6 is removed.
            return RemoveMenu(iMenu, 6, 0x400);
        }

        private void InitializeResources()
        {
            try
            {
                this.Text = CoreResources.String_Prompt;
                m_labelMessage.Text = m_message;
                m_buttonYes.Text = UI.Properties.ControlsResources.String_Yes;
                m_buttonNo.Text = UI.Properties.ControlsResources.String_No;

                m_checkBoxAllDataExcuteThisOperation.Text = UI.Properties.ControlsResources.String_Message_AllDatasetsExcuteThis;
                m_checkBoxAllDataExcuteThisOperation.Enabled = m_checkBoxEnabled;
                // Checked mirrors Enabled, so the option defaults to on only when the user is
                // allowed to change it.
                m_checkBoxAllDataExcuteThisOperation.Checked = m_checkBoxAllDataExcuteThisOperation.Enabled;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonYes_Click(object sender, EventArgs e)
        {
            try
            {
                // The checkbox is read before the result is set, and the finally block guarantees
                // that DialogResult is Yes even if the read throws.
                m_allDataExcuteThisOperation = m_checkBoxAllDataExcuteThisOperation.Checked;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.DialogResult = DialogResult.Yes;
            }
        }

        private void m_buttonNo_Click(object sender, EventArgs e)
        {
            try
            {
                m_allDataExcuteThisOperation = m_checkBoxAllDataExcuteThisOperation.Checked;
                // The checkbox state is recorded for No as well, so the caller can apply the No
                // answer to all data. Note that the result reported for No is Cancel.
                this.DialogResult = DialogResult.Cancel;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_labelMessage = new UILabel();
            this.m_checkBoxAllDataExcuteThisOperation = new UICheckBox();
            this.m_buttonYes = new UIButton();
            this.m_buttonNo = new UIButton();
            this.SuspendLayout();
            // 
            // m_labelMessage
            // 
            this.m_labelMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelMessage.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMessage.Location = new System.Drawing.Point(13, 13);
            this.m_labelMessage.Name = "m_labelMessage";
            this.m_labelMessage.Size = new System.Drawing.Size(459, 75);
            this.m_labelMessage.TabIndex = 0;
            this.m_labelMessage.Text = "label1";
            // 
            // m_checkBoxAllDataExcuteThisOperation
            // 
            this.m_checkBoxAllDataExcuteThisOperation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_checkBoxAllDataExcuteThisOperation.AutoSize = true;
            this.m_checkBoxAllDataExcuteThisOperation.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxAllDataExcuteThisOperation.Location = new System.Drawing.Point(15, 100);
            this.m_checkBoxAllDataExcuteThisOperation.Name = "m_checkBoxAllDataExcuteThisOperation";
            this.m_checkBoxAllDataExcuteThisOperation.Size = new System.Drawing.Size(180, 16);
            this.m_checkBoxAllDataExcuteThisOperation.TabIndex = 1;
            this.m_checkBoxAllDataExcuteThisOperation.Text = "AllDataExcuteThisOperation";
            this.m_checkBoxAllDataExcuteThisOperation.UseVisualStyleBackColor = true;
            // 
            // m_buttonYes
            // 
            this.m_buttonYes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonYes.Location = new System.Drawing.Point(316, 96);
            this.m_buttonYes.Name = "m_buttonYes";
            this.m_buttonYes.Size = new System.Drawing.Size(75, 23);
            this.m_buttonYes.TabIndex = 2;
            this.m_buttonYes.Text = "Yes";
            this.m_buttonYes.UseVisualStyleBackColor = true;
            this.m_buttonYes.Click += new System.EventHandler(this.m_buttonYes_Click);
            // 
            // m_buttonNo
            // 
            this.m_buttonNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonNo.Location = new System.Drawing.Point(397, 96);
            this.m_buttonNo.Name = "m_buttonNo";
            this.m_buttonNo.Size = new System.Drawing.Size(75, 23);
            this.m_buttonNo.TabIndex = 3;
            this.m_buttonNo.Text = "No";
            this.m_buttonNo.UseVisualStyleBackColor = true;
            this.m_buttonNo.Click += new System.EventHandler(this.m_buttonNo_Click);
            // 
            // _FormBuildPyramid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 131);
            this.Controls.Add(this.m_labelMessage);
            this.Controls.Add(this.m_buttonNo);
            this.Controls.Add(this.m_buttonYes);
            this.Controls.Add(this.m_checkBoxAllDataExcuteThisOperation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormBuildPyramid";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormBuildPyramid";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
