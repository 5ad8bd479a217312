using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
    public partial class _FormTraceMulti : SuperMap.Desktop.UI.UIForm
    {
        private IContainer components = null;
        private UIGroupBox m_groupBoxSetting;
        private _ControlTraceAnalystSetting m_controlTraceAnalystSetting;
        private UIButton m_buttonOK;
        private UIButton m_buttonCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_groupBoxSetting = new UIGroupBox();
            this.m_controlTraceAnalystSetting = new _ControlTraceAnalystSetting();
            this.m_buttonOK = new UIButton();
            this.m_buttonCancel = new UIButton();
            this.m_groupBoxSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxSetting
            // 
            this.m_groupBoxSetting.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right;
            this.m_groupBoxSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSetting.Controls.Add(this.m_controlTraceAnalystSetting);
            this.m_groupBoxSetting.Location = new System.Drawing.Point(13, 13);
            this.m_groupBoxSetting.Name = "m_groupBoxSetting";
            this.m_groupBoxSetting.Size = new System.Drawing.Size(329, 108);
            this.m_groupBoxSetting.TabIndex = 0;
            this.m_groupBoxSetting.TabStop = false;
            this.m_groupBoxSetting.Text = "Setting";
            // 
            // m_controlTraceAnalystSetting
            // 
            this.m_controlTraceAnalystSetting.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right;
            this.m_controlTraceAnalystSetting.CurrentInstace = null;
            this.m_controlTraceAnalystSetting.IsCheckBoxVisiable = true;
            this.m_controlTraceAnalystSetting.IsFactorEndVisiable = false;
            this.m_controlTraceAnalystSetting.IsFactorsVisiable = false;
            this.m_controlTraceAnalystSetting.Location = new System.Drawing.Point(7, 21);
            this.m_controlTraceAnalystSetting.Name = "m_controlTraceAnalystSetting";
            this.m_controlTraceAnalystSetting.Size = new System.Drawing.Size(316, 82);
            this.m_controlTraceAnalystSetting.TabIndex = 0;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(186, 127);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 1;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(267, 127);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 2;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // _FormTraceMulti
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(354, 162);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBoxSetting);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormTraceMulti";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "_FormTraceMulti";
            this.Load += new System.EventHandler(this._FormTraceMulti_Load);
            this.m_groupBoxSetting.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
