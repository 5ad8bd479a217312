/*
 * Modal prompt for saving a workspace. Two radio buttons choose between saving with the new or the
 * current version, and a check box state is stored in configuration. OK records the radio choice
 * in the public m_bSaveWorkspace and closes with DialogResult.OK. Cancel closes with Cancel. Both
 * buttons first write the check box state into the startup configuration XML.
 */
using System;
using System.Windows.Forms;
using static SuperMap.Desktop.CommonToolkit;
using System.Xml;
using System.Drawing;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop.UI
{
    internal class _FormWorkspaceSaveTip : UIForm
    {
         #region designer
        /// <summary>
        /// The shown code adds nothing to this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UIButton m_buttonOK;
        private UIButton m_buttonCancle;
        private UILabel m_labelInfo;
        private UICheckBox m_checkBox;
        private UIRadioButton m_radioButtonHeight;
        private UIRadioButton m_radioButtonLower;
        private PictureBox m_pictureBox;
        /// <summary>
        /// Only the OK handler changes this from its constructor default of false. Callers read it
        /// after ShowDialog returns.
        /// </summary>
        public bool m_bSaveWorkspace;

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
            this.m_buttonCancle = new SuperMap.Desktop.UI.UIButton();
            this.m_labelInfo = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBox = new SuperMap.Desktop.UI.UICheckBox();
            this.m_radioButtonHeight = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_radioButtonLower = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_pictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(252, 98);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(77, 23);
            this.m_buttonOK.TabIndex = 0;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancle
            // 
            this.m_buttonCancle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancle.Location = new System.Drawing.Point(333, 98);
            this.m_buttonCancle.Name = "m_buttonCancle";
            this.m_buttonCancle.Size = new System.Drawing.Size(77, 23);
            this.m_buttonCancle.TabIndex = 0;
            this.m_buttonCancle.Text = "Cancle";
            this.m_buttonCancle.UseVisualStyleBackColor = true;
            this.m_buttonCancle.Click += new System.EventHandler(this.m_buttonCancle_Click);

            // 
            // m_labelInfo
            // 
            this.m_labelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelInfo.Location = new System.Drawing.Point(51, 9);
            this.m_labelInfo.Name = "m_labelInfo";
            this.m_labelInfo.Size = new System.Drawing.Size(359, 34);
            this.m_labelInfo.TabIndex = 1;
            this.m_labelInfo.Text = "WorkspaceInfomationdddddddddddddddddddddddddddddddddddddddddddddddddddd";

            // 
            // m_checkBox
            // 
            this.m_checkBox.AutoSize = true;
            this.m_checkBox.Location = new System.Drawing.Point(12, 100);
            this.m_checkBox.Name = "m_checkBox";
            this.m_checkBox.Size = new System.Drawing.Size(228, 16);
            this.m_checkBox.TabIndex = 2;
            this.m_checkBox.Text = "以早期版本保存工作空间时进行检查。";
            this.m_checkBox.UseVisualStyleBackColor = true;

            

            // 
            // m_radioButtonHeight
            // 
            this.m_radioButtonHeight.AutoSize = true;
            this.m_radioButtonHeight.Location = new System.Drawing.Point(12, 46);
            this.m_radioButtonHeight.Name = "m_radioButtonHeight";
            this.m_radioButtonHeight.Size = new System.Drawing.Size(95, 16);
            this.m_radioButtonHeight.TabIndex = 3;
            this.m_radioButtonHeight.TabStop = true;
            this.m_radioButtonHeight.Text = "以新版本保存";
            this.m_radioButtonHeight.UseVisualStyleBackColor = true;
            this.m_radioButtonHeight.CheckedChanged += new System.EventHandler(this.m_radioButtonHeight_CheckedChanged);
            // 
            // m_radioButtonLower
            // 
            this.m_radioButtonLower.AutoSize = true;
            this.m_radioButtonLower.Location = new System.Drawing.Point(12, 68);
            this.m_radioButtonLower.Name = "m_radioButtonLower";
            this.m_radioButtonLower.Size = new System.Drawing.Size(107, 16);
            this.m_radioButtonLower.TabIndex = 3;
            this.m_radioButtonLower.TabStop = true;
            this.m_radioButtonLower.Text = "以当前版本保存";
            this.m_radioButtonLower.UseVisualStyleBackColor = true;
            this.m_radioButtonLower.CheckedChanged += new System.EventHandler(this.radioButtonLower_CheckedChanged);

            // 
            // m_pictureBox
            // 
            this.m_pictureBox.Location = new System.Drawing.Point(13, 9);
            this.m_pictureBox.Name = "m_pictureBox";
            this.m_pictureBox.Size = new System.Drawing.Size(32, 32);
            this.m_pictureBox.TabIndex = 4;
            this.m_pictureBox.TabStop = false;
            // 
            // _FormWorkspaceSaveTip
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancle;
            this.ClientSize = new System.Drawing.Size(415, 123);
            this.Controls.Add(this.m_pictureBox);
            this.Controls.Add(this.m_radioButtonLower);
            this.Controls.Add(this.m_radioButtonHeight);
            this.Controls.Add(this.m_checkBox);
            this.Controls.Add(this.m_labelInfo);
            this.Controls.Add(this.m_buttonCancle);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Location = new System.Drawing.Point(423, 157);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(423, 157);
            this.Name = "_FormWorkspaceSaveTip";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormWorkspaceSaveTip";
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public _FormWorkspaceSaveTip()
        {
            this.InitializeComponent();
            this.Text = SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle();
            this.m_labelInfo.Text = SuperMap.Desktop.Properties.CoreResources.String_WorkspaceSave_Confirm;
            this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
            this.m_buttonCancle.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            this.m_checkBox.Text = SuperMap.Desktop.Properties.CoreResources.String_FormWorkspaceSaveTip_CheckBoxCheck;
            this.m_radioButtonHeight.Text = SuperMap.Desktop.Properties.CoreResources.String_FormWorkspaceSaveTip_RidioWithNewVersion;
            this.m_radioButtonLower.Text = SuperMap.Desktop.Properties.CoreResources.String_FormWorkspaceSaveTip_RidioWithCurrentVersion;
            this.m_pictureBox.Image = global::SuperMap.Desktop.Properties.CoreResources.Image_Layers;
            // With these defaults, pressing OK without changes yields m_bSaveWorkspace true and
            // writes "True" to the configuration.
            this.m_bSaveWorkspace = false;
            this.m_checkBox.Checked = true;
            this.m_radioButtonHeight.Checked = true;
        }
        /// <summary>
        /// Loads the configuration file found through PathWrap and sets the attribute on each
        /// matching element to bCheck.ToString(), which is "True" or "False". It then saves the
        /// file back. Any exception is swallowed, so the dialog still closes normally when the file
        /// cannot be read or written.
        /// </summary>
        private void SetAllCheckCompatibleState(bool bCheck)
        {
            try
            {
                string strConfigurationPath = PathWrap.GetFullPathName("../Configuration/SuperMap.Desktop.Startup.xml");
                XmlNode xmlRootNode = XmlWrap.GetRootNode(strConfigurationPath);     //加载配置中的相关信息存储到xmlRootNode
                XmlDocument doc = new XmlDocument();
                // A null resolver keeps Load from fetching external DTDs or entities referenced by
                // the file.
                doc.XmlResolver = null;
                doc.Load(strConfigurationPath);
                XmlNodeList workspaceNodelist = doc.GetElementsByTagName("worksapce");      //获得workspace节点
                for (int i = 0; i < workspaceNodelist.Count; i++)
                {
                    workspaceNodelist[i].Attributes["visoncheck"].Value = bCheck.ToString();
                    doc.Save(strConfigurationPath);
                }
                
            }
            catch
            {
            }
        }
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult on a modal form closes it, so the choice is recorded before
                // that.
                m_bSaveWorkspace = m_radioButtonHeight.Checked;
                SetAllCheckCompatibleState(m_checkBox.Checked);
                this.DialogResult = DialogResult.OK;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Cancel also stores the check box state. Esc reaches this handler too, because
        /// CancelButton clicks this button. Closing through the title bar bypasses it and writes
        /// nothing.
        /// </summary>
        private void m_buttonCancle_Click(object sender, EventArgs e)
        {
            try
            {
                SetAllCheckCompatibleState(m_checkBox.Checked);
                this.DialogResult = DialogResult.Cancel;
            }
            catch
            {

            }
        }

        private void m_radioButtonHeight_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void radioButtonLower_CheckedChanged(object sender, EventArgs e)
        {
        }
    }
}
