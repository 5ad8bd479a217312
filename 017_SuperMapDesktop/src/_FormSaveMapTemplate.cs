/*
 * A dialog that hosts a SaveMapTemplateControl, which fills the form and is anchored on all sides
 * so it resizes with the form. The control's OK and cancel events set the form's DialogResult. For
 * a modally shown form, this closes it and returns the user's choice to the caller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 保存地图模板的对话框
    /// </summary>
    internal class _FormSaveMapTemplate : global::SuperMap.Desktop.UI.UIForm
    {
        private System.ComponentModel.IContainer components;
        private SaveMapTemplateControl m_saveMapTemplateControl;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_saveMapTemplateControl = new SaveMapTemplateControl();
            this.SuspendLayout();

            this.m_saveMapTemplateControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_saveMapTemplateControl.Location = new System.Drawing.Point(-1, 0);
            this.m_saveMapTemplateControl.Name = "m_saveMapTemplateControl";
            this.m_saveMapTemplateControl.Size = new System.Drawing.Size(534, 292);
            this.m_saveMapTemplateControl.TabIndex = 0;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 296);
            this.Controls.Add(m_saveMapTemplateControl);
            this.MinimumSize = new System.Drawing.Size(480, 330);

            this.Name = "_FormSaveMapTemplate";
            this.Text = "SaveMapTemplate";
            this.ResumeLayout(false);
        }
        #endregion
        public _FormSaveMapTemplate()
        {
            InitializeComponent();
            // Setting DialogResult from these handlers closes a form shown with ShowDialog, so the
            // form needs no buttons of its own.
            this.m_saveMapTemplateControl.SaveMapTemplateOK += new EventHandler(Form_OK);
            this.m_saveMapTemplateControl.SaveMapTemplateCancle += new EventHandler(Form_Cancle);            
        }

        private void Form_OK(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void Form_Cancle(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }    
}
