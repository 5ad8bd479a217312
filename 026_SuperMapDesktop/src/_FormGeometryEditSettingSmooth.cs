/*
 * Modal dialog that asks for an integer smoothness parameter between 2 and 10, with 4 as the
 * default. The entered value is exposed through Parameter. OK is enabled only while the numeric
 * box reports no error, and OK or Cancel set the DialogResult before closing. Captions come from
 * resource strings that replace the designer's placeholder texts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    public class _FormGeometryEditSettingSmooth : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Designer component container, disposed along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private SuperMap.Desktop.UI.UIGroupBox groupBox1;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UILabel m_labelParameter;
        /// <summary>
        /// Numeric input that holds the smoothness value. Its range and default are set in the
        /// constructor after the designer code runs.
        /// </summary>
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxParameter;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose, not during finalization.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_labelParameter = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxParameter = new SuperMap.Desktop.UI.TextBoxNumeric(); 
            this.SuspendLayout();

            // groupBox1
            this.groupBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right));
            this.groupBox1.Location = new Point(11, 43);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(307, 2);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;

            // m_buttonCancel
            this.m_buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom
            | AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;
            this.m_buttonCancel.Location = new Point(244, 50);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new Size(75, 23);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new EventHandler(this.m_buttonCancel_Click);

            // m_buttonOK
            this.m_buttonOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom
            | AnchorStyles.Right)));
            this.m_buttonOK.Location = new Point(163, 50);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new Size(75, 23);
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new EventHandler(this.m_buttonOK_Click);

            // m_labelParameter
            this.m_labelParameter.AutoSize = true;
            this.m_labelParameter.Location = new Point(9, 15);
            this.m_labelParameter.Name = "m_labelParameter";
            this.m_labelParameter.Size = new Size(65, 12);
            this.m_labelParameter.TabIndex = 0;
            this.m_labelParameter.Text = "Parameter:";

            // m_textBoxParameter
            this.m_textBoxParameter.Value = 0;
            this.m_textBoxParameter.Location = new Point(80, 12);
            this.m_textBoxParameter.Name = "m_textBoxParameter";
            this.m_textBoxParameter.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.INT;
            this.m_textBoxParameter.ShowErrorTip = true; 
            this.m_textBoxParameter.Size = new Size(238, 21);
            this.m_textBoxParameter.TabIndex = 1;
            this.m_textBoxParameter.Text = "";
            this.m_textBoxParameter.TextAlign = HorizontalAlignment.Left;
            this.m_textBoxParameter.TextChanged += new EventHandler(this.m_textBoxParameter_TextChanged);
            
            // _FormGeometryEditSettingSmooth
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new Size(331, 80);
            this.Controls.Add(this.m_textBoxParameter);
            this.Controls.Add(this.m_labelParameter);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormGeometryEditSettingSmooth";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FormCombination";
            this.Load += new EventHandler(this._FormGeometryEditSetting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region 属性

        internal int Parameter
        {
            get
            {
                // The box's value is cast to int, which drops any fractional part.
                return (int)this.m_textBoxParameter.Value;
            }
            set
            {
                this.m_textBoxParameter.Value = value;
            }
            
        }
        #endregion
        
        /// <summary>
        /// 构造函数
        /// </summary>
        public _FormGeometryEditSettingSmooth()
        {
            InitializeComponent();
            // InitializeComponent must run first, because it creates the box and sets its value to
            // 0. These lines then replace that value with the default 4 and set the range 2 to 10.
            this.m_textBoxParameter.Value = 4;
            this.m_textBoxParameter.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.INT;
            this.m_textBoxParameter.MinValue = 2;
            this.m_textBoxParameter.MaxValue = 10;
            this.m_textBoxParameter.RangeType = RangeType.ALL;
            // Resource captions override the designer's English placeholder texts, so this call
            // runs after InitializeComponent.
            InitializeResources();
        }

        private void InitializeResources()
        {
            this.Text = MapEditorResources.String_GeometryOperation_Smooth_Title;
            this.m_labelParameter.Text = MapEditorResources.String_Label_Smoothness;
            this.m_buttonOK.Text = Resources.String_Button_OK;
            this.m_buttonCancel.Text = Resources.String_Button_Cancel;
        }
        
        /// <summary>
        /// OK按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult before Close makes ShowDialog return OK.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// 取消按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch
            {
            }
        }

        private void _FormGeometryEditSetting_Load(object sender, EventArgs e)
        {
            // Reassigns the box the integer value read back through Parameter.
            this.m_textBoxParameter.Value = this.Parameter;
        }
        
        private void m_textBoxParameter_TextChanged(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    // OK follows the box's error state, so any error the numeric box reports
                    // disables OK until the entry is corrected.
                    this.m_buttonOK.Enabled = this.m_textBoxParameter.CurrentErrorType == TextBoxNumeric.ErrorType.NONE;
                }
                catch (System.Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
