using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 选择图片路径的窗口
    /// </summary>
    public class _FormPictureSelect : SuperMap.Desktop.UI.UIForm
    {
        private System.ComponentModel.IContainer components;
        private UILabel m_labelPath;
        private UIButton m_buttonOK;
        private UIButton m_buttonCancel;
        private UICheckBox m_checkBoxisOriginalSize;
        private string m_path;
        private bool m_isOriginalSize;

        private UITextBoxWithButton m_textBoxWithButtonPath;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗口控件代码
        /// <summary>
        /// 作为设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelPath = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxisOriginalSize = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxWithButtonPath = new SuperMap.Desktop.UI.UITextBoxWithButton();
            this.SuspendLayout();
            // 
            // m_labelPath
            // 
            this.m_labelPath.AutoSize = true;
            this.m_labelPath.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPath.Location = new System.Drawing.Point(12, 30);
            this.m_labelPath.Name = "m_labelPath";
            this.m_labelPath.Size = new System.Drawing.Size(29, 12);
            this.m_labelPath.TabIndex = 0;
            this.m_labelPath.Text = "Path";
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Location = new System.Drawing.Point(181, 58);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(262, 58);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);

            // 
            // m_checkBoxisOriginalSize
            // 
            this.m_checkBoxisOriginalSize.AutoSize = true;
            this.m_checkBoxisOriginalSize.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxisOriginalSize.Location = new System.Drawing.Point(14, 62);
            this.m_checkBoxisOriginalSize.Name = "m_checkBoxisOriginalSize";
            this.m_checkBoxisOriginalSize.Size = new System.Drawing.Size(108, 16);
            this.m_checkBoxisOriginalSize.TabIndex = 5;
            this.m_checkBoxisOriginalSize.Text = "isOriginalSize";
            this.m_checkBoxisOriginalSize.UseVisualStyleBackColor = false;
            this.m_checkBoxisOriginalSize.CheckedChanged += new System.EventHandler(this.m_checkBoxisOriginalSize_CheckedChanged);


            this.m_textBoxWithButtonPath.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxWithButtonPath.Description = "";
            this.m_textBoxWithButtonPath.FileDialogType = FileDialogType.Open;
            this.m_textBoxWithButtonPath.Filter = "";
            this.m_textBoxWithButtonPath.InitialDirectory = null;
            this.m_textBoxWithButtonPath.Location = new System.Drawing.Point(78, 21);
            this.m_textBoxWithButtonPath.MultiSelect = false;
            this.m_textBoxWithButtonPath.Name = "m_textBoxWithButtonPath";
            this.m_textBoxWithButtonPath.Size = new System.Drawing.Size(259, 21);
            this.m_textBoxWithButtonPath.TabIndex = 6;
            this.m_textBoxWithButtonPath.Title = "打开";
            // 
            // _FormPictureSelect
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(348, 95);
            this.Controls.Add(this.m_textBoxWithButtonPath);
            this.Controls.Add(this.m_checkBoxisOriginalSize);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_labelPath);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormPictureSelect";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_FormPictureSelect";
            this.Load += new System.EventHandler(this._FormPictureSelect_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region 窗体属性

        /// <summary>
        /// 图片路径
        /// </summary>
        public string Path
        {
            get
            {
                return this.m_path;
            }
            set
            {
                // Setting Path does not fill the text box; the property only carries the result
                // out.
                this.m_path = value;
            }
        }

        /// <summary>
        /// 是否保持原始大小
        /// </summary>
        public bool IsOriginalSize
        {
            get
            {
                return this.m_isOriginalSize;
            }
            set
            {
                this.m_isOriginalSize = value;
            }
        }
        #endregion
        #region 窗口操作
        public _FormPictureSelect()
        {
            InitializeComponent();
            // Set after InitializeComponent, which leaves Filter empty.
            this.m_textBoxWithButtonPath.Filter = LayoutViewResources.String_Path_Picture;
            this.m_textBoxWithButtonPath.MultiSelect = false;
            this.m_textBoxWithButtonPath.TextChanged += new EventHandler(m_textBoxWithButtonPath_TextChanged);
        }

        /// <summary>
        /// 初始化窗口资源
        /// </summary>
        private void InitialResources()
        {
            this.Text = LayoutViewResources.String_FillPicture;
            this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            this.m_buttonOK.Text = Resources.String_Button_OK;
            this.m_labelPath.Text = LayoutViewResources.String_PicturePath;
            this.m_checkBoxisOriginalSize.Text = LayoutViewResources.String_OriginalSize;
        }

        /// <summary>
        /// OK按钮事件
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog closes only for an existing file. Otherwise Path is cleared, an error
                // is written to the output, and the dialog stays open.
                if (File.Exists(this.m_textBoxWithButtonPath.Text))
                {
                    this.m_path = this.m_textBoxWithButtonPath.Text;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    this.m_path = string.Empty;
                    Application.ActiveApplication.Output.Output(LayoutViewResources.String_ErrorPath);
                }
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Cancel按钮事件
        /// </summary>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 窗口的Load 事件
        /// </summary>
        private void _FormPictureSelect_Load(object sender, EventArgs e)
        {
            // Localized text is applied on Load, replacing the designer's placeholder text.
            this.InitialResources();
            this.CheckButtonEnable();
            // Pushes any value set through IsOriginalSize before showing into the check box.
            // CheckedChanged then keeps the field in step.
            this.m_checkBoxisOriginalSize.Checked = m_isOriginalSize;
        }

        /// <summary>
        /// 按钮可用状态查询
        /// </summary>
        private void CheckButtonEnable()
        {
            // OK is enabled for any non-empty text; whether the file exists is checked only on
            // click.
            if (this.m_textBoxWithButtonPath.Text != string.Empty)
            {
                this.m_buttonOK.Enabled = true;
            }
            else
            {
                this.m_buttonOK.Enabled = false;
            }
        }

        private void m_textBoxWithButtonPath_TextChanged(object sender, EventArgs e)
        {
            this.CheckButtonEnable();
        }

        private void m_checkBoxisOriginalSize_CheckedChanged(object sender, EventArgs e)
        {
            this.m_isOriginalSize = this.m_checkBoxisOriginalSize.Checked;
        }

        #endregion
    }
}
