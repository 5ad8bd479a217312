/*
 * Asks for one base name for a bulk rename and exposes it through DataName. OK starts disabled,
 * and each text change enables or disables it by whether the ErrorProvider holds an error for the
 * name box. While the box has focus, a name is flagged if it is empty or if its first character
 * differs from that of the available dataset name suggested by the first active datasource. On
 * leaving the box with an error, the text is replaced by that suggestion.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 统一名字设置窗口
	/// </summary>
	public class _FormImportWORUniSetting : SuperMap.Desktop.UI.UIForm
	{
		/// <summary>
		/// The ErrorProvider's error text on the name box is the single flag that decides whether
		/// OK is enabled.
		/// </summary>
		private ErrorProvider m_errorProvider;
        #region 组件声明

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        //名字Label
        private SuperMap.Desktop.UI.UILabel m_labelName;
        //名字输入框
        private SuperMap.Desktop.UI.UITextBox m_textBoxName;
        //取消按钮
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        //确认按钮
        private SuperMap.Desktop.UI.UIButton m_buttonOK;

        #endregion

        #region 属性
        /// <summary>
        /// Reads the text box directly, so callers read it after ShowDialog returns OK.
        /// </summary>
        public string DataName
        {
            get
            {
                return this.m_textBoxName.Text;
            }
        }

        #endregion

        #region 构造函数
        /// <summary>
		/// 初始化统一名字设置窗体
		/// </summary>
		public _FormImportWORUniSetting()
		{
            InitializeComponent();
			this.m_errorProvider=new ErrorProvider();
			// OK starts disabled, so Enter cannot accept an untouched box; the first text change
			// sets its state.
			this.m_buttonOK.Enabled=false;
		}
		#endregion

		#region 方法
		/// <summary>
		/// 统一名字设置窗体载入
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
            this.InitializeResources();
		}

        private void InitializeResources()
        {
            try
            {
                this.Text = SuperMap.Desktop.Properties.CoreResources.String_toolStripButtonAdvanced;
                this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
                this.m_labelName.Text = SuperMap.Desktop.Properties.ConversionResources.String_Label_Name;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

		/// <summary>
		/// 设置统一名字时验证名字
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_textBoxName_TextChanged(object sender, EventArgs e)
		{
            try
            {
                //设置验证
                this.m_errorProvider.SetIconAlignment(this.m_textBoxName, ErrorIconAlignment.MiddleLeft);
                // The error is cleared on every change. Text set while the box lacks focus, such
                // as the replacement made on leaving it, therefore counts as valid and enables OK.
                this.m_errorProvider.SetError(this.m_textBoxName, "");

                if (m_textBoxName.Focused)
                {
                    //名字非法
                    string getName = this.m_textBoxName.Text;
                    string resultName = Application.ActiveDatasources[0].Datasets.GetAvailableDatasetName(getName);
                    // The empty check comes first and || short-circuits, so Substring never sees
                    // empty text. For example, Roads with suggestion Roads_1 passes, while a
                    // suggestion starting with another character fails.
                    if (getName == null || getName == string.Empty || (!(resultName.Substring(0, 1).Equals(getName.Substring(0, 1)))))
                    {
                        this.m_errorProvider.SetError(this.m_textBoxName, string.Format(Properties.ConversionResources.String_DataNameError, getName));
                    }
                }

                // OK follows the error state: any error text disables it, and none enables it.
                if (!this.m_errorProvider.GetError(this.m_textBoxName).Equals(string.Empty))
                {
                    this.m_buttonOK.Enabled = false;
                }
                else
                {
                    this.m_buttonOK.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
		}

        /// <summary>
        /// 退出验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxName_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Only a flagged name is replaced. The replacement's TextChanged runs while the
                // box is unfocused, so it clears the error and enables OK.
                if (!this.m_errorProvider.GetError(this.m_textBoxName).Equals(string.Empty))
                {
                    this.m_textBoxName.Text = Application.ActiveDatasources[0].Datasets.GetAvailableDatasetName(this.m_textBoxName.Text);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 清理正在使用的资源。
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelName = new UILabel();
            this.m_textBoxName = new UITextBox();
            this.m_buttonCancel = new UIButton();
            this.m_buttonOK = new UIButton();
            this.SuspendLayout();
            // 
            // m_labelName
            // 
            this.m_labelName.AutoSize = true;
            this.m_labelName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelName.Location = new System.Drawing.Point(12, 9);
            this.m_labelName.Name = "m_labelName";
            this.m_labelName.Size = new System.Drawing.Size(35, 12);
            this.m_labelName.TabIndex = 0;
            this.m_labelName.Text = "Name:";
            // 
            // m_textBoxName
            // 
            this.m_textBoxName.Information = "";
            this.m_textBoxName.Location = new System.Drawing.Point(94, 6);
            this.m_textBoxName.Name = "m_textBoxName";
            this.m_textBoxName.Size = new System.Drawing.Size(178, 21);
            this.m_textBoxName.TabIndex = 1;
            this.m_textBoxName.TextChanged += new System.EventHandler(this.m_textBoxName_TextChanged);
            this.m_textBoxName.LostFocus += new System.EventHandler(this.m_textBoxName_LostFocus);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(197, 33);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 3;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Location = new System.Drawing.Point(116, 33);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 2;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            // 
            // _FormImportWORUniSetting
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(284, 64);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_textBoxName);
            this.Controls.Add(this.m_labelName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormImportWORUniSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_FormImportWORUniSetting";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
}
