/*
 * A dialog that hosts a printer-settings control filling the form above OK and Cancel buttons. On
 * OK, it asks that control to fill in the active layout's Printer. If the control reports
 * settings, it prints and then closes. Cancel closes without printing. The button texts and title
 * come from resources when the form loads, replacing the placeholder texts set in
 * InitializeComponent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

using SuperMap.UI;

namespace SuperMap.Desktop
{
    public class _FormPrinterSetting : UIForm
    {
        private _PrinterSetting m_printerSetting = null;


        public _FormPrinterSetting()
        {
            InitializeComponent();
            this.Load += new EventHandler(_FormPrinterSetting_Load);

            // Created after InitializeComponent, so it is added to Controls after both buttons.
            this.m_printerSetting = new _PrinterSetting();
            this.m_printerSetting.Dock = DockStyle.Fill;
            this.m_printerSetting.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            this.Controls.Add(this.m_printerSetting);
        }

        void _FormPrinterSetting_Load(object sender, EventArgs e)
        {
            this.ProcessUIString();
        }

        private void ProcessUIString()
        {
            try
            {
                this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;
                this.m_buttonOK.Text = Properties.Resources.String_Button_OK;
                this.Text = LayoutViewResources.String_FormPrinterSetting_FormText;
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
                bool hasSettings = false;
                FormLayout activeLayout = _PluginLayoutView.CurrentFormLayout;
                if (activeLayout != null)
                {
                    Layout.Printer p = activeLayout.MapLayoutControl.MapLayout.Printer;

                    // The Printer is passed by reference, so the settings control may replace it
                    // as well as modify it. The returned flag alone decides whether printing
                    // happens.
                    hasSettings = this.m_printerSetting.GetPrinterSettingParm(ref p);

                    if (hasSettings)
                    {
                        // FunctionStart and FunctionSuccess bracket the print. If Print throws,
                        // FunctionSuccess is skipped and the exception is logged under the same
                        // function ID.
                        Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.PrinterArray);
                        p.Print();
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.PrinterArray);
                    }
                }

                // The dialog closes only after a print was attempted. With no active layout, hasSettings
                // stays false and the dialog remains open.
                if(hasSettings)
                    this.Close();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.PrinterArray);
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // Closes without touching the printer. This button is also the form's CancelButton, so
            // pressing Esc takes the same path.
            this.Close();
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(274, 280);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 0;
            this.m_buttonOK.Text = "ok";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(355, 280);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 0;
            this.m_buttonCancel.Text = "cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // _FormPrinterSetting
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(443, 315);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormPrinterSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " ";
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
    }
}
