/*
 * Dialog for the result output settings of a path-finding instance, built around a
 * ResultOutputSetting3D control. On load it titles itself with the instance name and loads
 * localized texts. It then subscribes to the control's SomeValueChanged and initializes the
 * control from the instance. OK stays disabled while the control reports an error, and clicking it
 * saves the control's values back into the instance before the dialog closes with OK. Cancel saves
 * nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SuperMap.Realspace.NetworkAnalyst;

namespace SuperMap.Desktop
{
    internal class _FormFindPath3DSetting : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. The English texts set here are replaced with resource strings in the
        /// Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_resultOutputSetting = new ResultOutputSetting3D();
            this.m_groupBoxResultSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_groupBoxResultSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Location = new System.Drawing.Point(226, 150);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 1;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(307, 150);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 2;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_resultOutputSetting
            // 
            this.m_resultOutputSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_resultOutputSetting.Location = new System.Drawing.Point(-3, 13);
            this.m_resultOutputSetting.Name = "m_resultOutputSetting";
            this.m_resultOutputSetting.Size = new System.Drawing.Size(376, 121);
            this.m_resultOutputSetting.TabIndex = 0;
            // 
            // m_groupBoxResultSetting
            // 
            this.m_groupBoxResultSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxResultSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultSetting.Controls.Add(this.m_resultOutputSetting);
            this.m_groupBoxResultSetting.Location = new System.Drawing.Point(9, 10);
            this.m_groupBoxResultSetting.Name = "m_groupBoxResultSetting";
            this.m_groupBoxResultSetting.Size = new System.Drawing.Size(373, 132);
            this.m_groupBoxResultSetting.TabIndex = 0;
            this.m_groupBoxResultSetting.TabStop = false;
            this.m_groupBoxResultSetting.Text = "ResultSetting";
            // 
            // _FormFindPath3DSetting
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(394, 181);
            this.Controls.Add(this.m_groupBoxResultSetting);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormFindPath3DSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar=false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormFindPathSetting";
            this.Load += new System.EventHandler(this._FormFindPath3DSetting_Load);
            this.m_groupBoxResultSetting.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
		private ResultOutputSetting3D m_resultOutputSetting;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResultSetting;
        private NetInstance3D m_netInstance;

        /// <summary>
        /// The instance may be null. Load then keeps the designer title, though the output control
        /// still receives the null instance.
        /// </summary>
        internal _FormFindPath3DSetting(NetInstance3D netInstance)
        {
            InitializeComponent();
            this.m_netInstance = netInstance;
        }

        private void _FormFindPath3DSetting_Load(object sender, EventArgs e)
        {
            //// 设置标题
            if (m_netInstance != null)
            {
                this.Text = m_netInstance.Name + SuperMap.Desktop.Properties.Resources.String_GroupBox_Setting;
            }

            m_groupBoxResultSetting.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_ResultSetting;
            this.m_buttonOK.Text = Properties.Resources.String_Button_OK;
            this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;

            // Subscribing before InitializeParameter lets any change event raised during
            // initialization already set the OK button's state.
            m_resultOutputSetting.SomeValueChanged += new ResultOutputSetting3D.SomeValueChangedHandler(m_resultOutputSetting_SomeValueChanged);
            m_resultOutputSetting.InitializeParameter(m_netInstance);
        }

        private void m_resultOutputSetting_SomeValueChanged(object sender, ResultOutputSetting3D.SomeValueChangedEventArgs e)
        {
            //// 处理异常
            if (e.IsError)
            {
                this.m_buttonOK.Enabled = false;
                return;
            }

            this.m_buttonOK.Enabled = true;
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // This is the only path that writes the settings back. It runs before the dialog
            // closes, because the button's DialogResult is OK.
            m_resultOutputSetting.SaveParameter(m_netInstance);
        }
    }
}
