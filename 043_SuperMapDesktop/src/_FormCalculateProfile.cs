/*
 * A dialog that hosts a ControlProcessCalculateProfile and runs its Execute when OK is clicked.
 * The constructor hands the OK button to the embedded control. The dialog closes with
 * DialogResult.OK only when Execute returns true. Cancel closes the dialog through the
 * DialogResult.Cancel set on it in the designer.
 */
using System;
using SuperMap.Desktop.UI;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 通过栅格计算地形剖面
    /// </summary>
    public class _FormCalculateProfile : UIForm
    {
        public _FormCalculateProfile()
        {
            InitializeComponent();
            InitializeResources();
            // This must follow InitializeComponent, which sets ButtonOK to null.
            this.m_controlProcessCalculateProfile.ButtonOK = m_buttonOK;
            this.m_buttonOK.Click += new System.EventHandler(m_buttonOK_Click);
            this.m_buttonCancel.Click += new EventHandler(m_buttonCancel_Click);
        }
        #region 事件

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal form. A false result leaves the dialog open so
            // the input can be corrected.
            if (this.m_controlProcessCalculateProfile.Execute())
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
        }
        #endregion 事件

        #region Private Submethod

        private void InitializeResources()
        {
            // Resource strings replace the designer's English texts.
            this.Text = SpatialAnalystResources.String_Form_CalculateProfile;       // "通过栅格计算地形剖面图";
            this.m_buttonOK.Text = Resources.String_Button_OK;                 //"确定";
            this.m_buttonCancel.Text = Resources.String_Button_Cancel;     // "取消";
        }
        #endregion Private Submethod

        private System.ComponentModel.IContainer components = null;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private ControlProcessCalculateProfile m_controlProcessCalculateProfile;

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
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_controlProcessCalculateProfile = new ControlProcessCalculateProfile();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(112, 281);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 1;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(193, 281);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 2;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_controlProcessCalculateProfile
            // 
            this.m_controlProcessCalculateProfile.ButtonOK = null;
            this.m_controlProcessCalculateProfile.Location = new System.Drawing.Point(2, 8);
            this.m_controlProcessCalculateProfile.Name = "m_controlProcessCalculateProfile";
            this.m_controlProcessCalculateProfile.Size = new System.Drawing.Size(281, 273);
            this.m_controlProcessCalculateProfile.TabIndex = 0;
            // 
            // _FormCalculateProfile
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(280, 314);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_controlProcessCalculateProfile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormCalculateProfile";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormCalculateProfile";
            this.ResumeLayout(false);
        }
    }
}
