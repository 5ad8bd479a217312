/*
 * A Yes/No dialog that shows a message label and an optional check box. The constructor builds the
 * controls and sets the button and check box captions from resources. Callers can then change the
 * message, the captions and the check box state through the properties before showing the dialog.
 * Each button stores Yes or No in DialogResult and closes the form. On load, the label is resized
 * to fill the space above the buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
    internal class _FormMessageBox : UIForm
    {
        private System.ComponentModel.IContainer components;
        private UIButton m_buttonOk;
        private UIButton m_buttonCancel;
        private UICheckBox m_checkBox;
        private UILabel m_label;

        public _FormMessageBox()
        {
            // 
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            this.DialogResult = System.Windows.Forms.DialogResult.No;
            // These resource captions replace the designer's "OK" and "Cancel". NameYes and NameNo
            // can still override them later.
            this.m_buttonOk.Text = ControlsResources.String_Yes;
            this.m_buttonCancel.Text = ControlsResources.String_No;
            this.m_checkBox.Text = ControlsResources.String_MessageBox_Checked;
            this.Load += new EventHandler(_FormMessageBox_Load);
        }

        /// <summary>
        /// The label's top offset is used as the margin below it too. The label's height becomes
        /// the OK button's Y minus twice that offset. With the designer values, the height is 126 -
        /// 2*20 = 86, so the label ends at 106, which leaves 20 pixels above the buttons.
        /// </summary>
        void _FormMessageBox_Load(object sender, EventArgs e)
        {
            int width;
            int startY = this.m_label.Location.Y;
            width = startY;

            this.m_label.Size = new System.Drawing.Size(
                this.m_label.Width, this.m_buttonOk.Location.Y - width * 2);
        }

        #region 公开属性

        /// <summary>
        /// 复选框的可见性
        /// </summary>
        internal bool IsCheckBoxVisible
        {
            get
            {
                return this.m_checkBox.Visible;
            }
            set
            {
                // Hiding the check box leaves its space in place. Only the label is resized on
                // load.
                this.m_checkBox.Visible = value;
            }
        }

        /// <summary>
        /// 复选框的状态
        /// </summary>
        internal bool IsChecked
        {
            get
            {
                return this.m_checkBox.Checked;
            }
            set
            {
                this.m_checkBox.Checked = value;
            }
        }

        /// <summary>
        /// 复选框显示的信息
        /// </summary>
        internal string CheckBoxName
        {
            get
            {
                return this.m_checkBox.Text;
            }
            set
            {
                this.m_checkBox.Text = value;
            }
        }

        /// <summary>
        /// 显示的信息
        /// </summary>
        internal string Information
        {
            get
            {
                return this.m_label.Text;
            }
            set
            {
                this.m_label.Text = value;
            }
        }
        /// <summary>
        /// 标识为确定的别名
        /// </summary>
        internal string NameYes
        {
            get
            {
                return this.m_buttonOk.Text;
            }
            set
            {
                this.m_buttonOk.Text = value;
            }
        }
        
        /// <summary>
        /// 标识为取消的别名
        /// </summary>
        internal string NameNo
        {
            get
            {
                return this.m_buttonCancel.Text;
            }
            set
            {
                this.m_buttonCancel.Text = value;
            }
        }
        #endregion

        #region 私有方法
      
        /// <summary>
        /// The result is set before Close so that the caller reading DialogResult after the dialog
        /// ends sees Yes.
        /// </summary>
        private void m_buttonOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.Close();
        }

        /// <summary>
        /// This mirrors the OK handler and reports No.
        /// </summary>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.No;
            this.Close();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The buttons and check box are anchored to the bottom edge and the label to all four
        /// sides. If the form's size changes, the controls follow its edges. The Load handler then
        /// sizes the label against the buttons' position.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonOk = new UIButton();
            this.m_buttonCancel = new UIButton();
            this.m_checkBox = new UICheckBox();
            this.m_label = new UILabel();
            this.SuspendLayout();
            // 
            // m_buttonOk
            // 
            this.m_buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOk.Location = new System.Drawing.Point(279, 126);
            this.m_buttonOk.Name = "m_buttonOk";
            this.m_buttonOk.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOk.TabIndex = 2;
            this.m_buttonOk.Text = "OK";
            this.m_buttonOk.UseVisualStyleBackColor = true;
            this.m_buttonOk.Click += new System.EventHandler(this.m_buttonOk_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.Location = new System.Drawing.Point(360, 126);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 3;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_checkBox
            // 
            this.m_checkBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_checkBox.AutoSize = true;
            this.m_checkBox.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBox.Location = new System.Drawing.Point(12, 131);
            this.m_checkBox.Name = "m_checkBox";
            this.m_checkBox.Size = new System.Drawing.Size(15, 14);
            this.m_checkBox.TabIndex = 1;
            this.m_checkBox.UseVisualStyleBackColor = false;
            // 
            // m_label
            // 
            this.m_label.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_label.BackColor = System.Drawing.Color.Transparent;
            this.m_label.Location = new System.Drawing.Point(27, 20);
            this.m_label.Name = "m_label";
            this.m_label.Size = new System.Drawing.Size(390, 93);
            this.m_label.TabIndex = 4;
            this.m_label.Text = "uiLabel1";
            // 
            // _FormMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(447, 161);
            this.Controls.Add(this.m_label);
            this.Controls.Add(this.m_checkBox);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormMessageBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormMessageBox";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
