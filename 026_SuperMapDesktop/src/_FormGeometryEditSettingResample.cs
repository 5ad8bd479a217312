/*
 * Dialog that asks for resampling settings: a method chosen from a two-item list and a numeric
 * parameter. The constructor builds the controls, sets the parameter to 0.4 with a lower bound of
 * 0, fills the localized texts and selects the first method. Selecting an item updates the stored
 * resample type. Typing in the box enables OK only while the value is valid. The Parameter and
 * ResampleType properties hold the choice once the dialog closes.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 几何编辑属性设置窗口，可以通过构造函数设置一些值
	/// </summary>
	public class _FormGeometryEditSettingResample : SuperMap.Desktop.UI.UIForm
	{
		/// <summary>
		/// Kept in step with the combo box by its SelectedIndexChanged handler.
		/// </summary>
		private Data.ResampleType m_resampleType;
		private System.ComponentModel.IContainer components;
		private SuperMap.Desktop.UI.UIGroupBox groupBox1;
		private SuperMap.Desktop.UI.UIButton m_buttonCancel;
		private SuperMap.Desktop.UI.UIButton m_buttonOK;
		private SuperMap.Desktop.UI.UILabel m_labelParameter;
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxParameter;
		private SuperMap.Desktop.UI.UIComboBox m_comboBoxResampleType;
		private SuperMap.Desktop.UI.UILabel m_labelResampleType;

		#region 属性
		/// <summary>
		/// 参数值，默认为 0.4
		/// </summary>
		internal double Parameter
		{
			get
			{
				// Reads the text box directly, so the value is only as current as the box's
				// contents.
				return this.m_textBoxParameter.Value;
			}
			set
			{
				m_textBoxParameter.Value = value;
			}
		}

		/// <summary>
		/// 重采样类型
		/// </summary>
		internal Data.ResampleType ResampleType
		{
			get
			{
				return this.m_resampleType;
			}
		}
		#endregion

		#region 生成窗体代码
		/// <summary>
		/// 构造函数
		/// </summary>
		public _FormGeometryEditSettingResample()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// These settings must come after InitializeComponent, which creates the text box and
			// sets its value to 0.
			this.m_textBoxParameter.Value = 0.4;
			this.m_textBoxParameter.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.DoubleType;
			this.m_textBoxParameter.MinValue = 0;
			// The range is open at its lower end of 0, with no upper bound set here.
			this.m_textBoxParameter.RangeType = RangeType.OpenLeft;
			// Matches index 0, which InitializeResampleType selects.
			this.m_resampleType = Data.ResampleType.Bend;

			this.InitializeResources();
			// Setting SelectedIndex there raises SelectedIndexChanged, which sets m_resampleType
			// again.
			this.InitializeResampleType();
		}

		/// <summary>
		/// 根据 Locale 初始化资源信息
		/// </summary>
		private void InitializeResources()
		{
			this.Text = SuperMap.Desktop.Properties.MapEditorResources.String_GeometryOperation_Resample_Title;
			this.m_labelParameter.Text = SuperMap.Desktop.Properties.MapEditorResources.String_GeometryOperation_Resample_Parameter;
			this.m_labelResampleType.Text = SuperMap.Desktop.Properties.MapEditorResources.String_Label_ResampleType;
			this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
			this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
		}

		/// <summary>
		/// 初始化重采样方法列表
		/// </summary>
		private void InitializeResampleType()
		{
			try
			{
				this.m_comboBoxResampleType.Items.Clear();
				// The order of these items must match the index test in
				// m_comboBoxResampleType_SelectedIndexChanged, where 0 means Bend.
				this.m_comboBoxResampleType.Items.Add(SuperMap.Desktop.Properties.MapEditorResources.String_ResampleType_RTBend);
				this.m_comboBoxResampleType.Items.Add(SuperMap.Desktop.Properties.MapEditorResources.String_ResampleType_RTGeneral);
				this.m_comboBoxResampleType.SelectedIndex = 0;
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
			this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
			this.m_labelParameter = new SuperMap.Desktop.UI.UILabel();
			this.m_textBoxParameter = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_comboBoxResampleType = new SuperMap.Desktop.UI.UIComboBox();
			this.m_labelResampleType = new SuperMap.Desktop.UI.UILabel();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Location = new System.Drawing.Point(11, 68);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(307, 2);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			// 
			// m_buttonCancel
			// 
			this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_buttonCancel.Location = new System.Drawing.Point(244, 75);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.m_buttonCancel.TabIndex = 4;
			this.m_buttonCancel.Text = "Cancel";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
			// 
			// m_buttonOK
			// 
			this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonOK.Location = new System.Drawing.Point(163, 75);
			this.m_buttonOK.Name = "m_buttonOK";
			this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
			this.m_buttonOK.TabIndex = 3;
			this.m_buttonOK.Text = "OK";
			this.m_buttonOK.UseVisualStyleBackColor = true;
			this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
			// 
			// m_labelParameter
			// 
			this.m_labelParameter.AutoSize = true;
			this.m_labelParameter.BackColor = System.Drawing.Color.Transparent;
			this.m_labelParameter.Location = new System.Drawing.Point(9, 41);
			this.m_labelParameter.Name = "m_labelParameter";
			this.m_labelParameter.Size = new System.Drawing.Size(65, 12);
			this.m_labelParameter.TabIndex = 0;
			this.m_labelParameter.Text = "Parameter:";
			// 
			// m_textBoxParameter
			// 
			this.m_textBoxParameter.DecimalDigits = 22;
			this.m_textBoxParameter.Location = new System.Drawing.Point(98, 38);
			this.m_textBoxParameter.Name = "m_textBoxParameter";
			this.m_textBoxParameter.Size = new System.Drawing.Size(221, 21);
			this.m_textBoxParameter.TabIndex = 2;
			this.m_textBoxParameter.Text = "";
			this.m_textBoxParameter.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxParameter.Value = 0D;
			this.m_textBoxParameter.TextChanged += new System.EventHandler(this.m_textBoxParameter_TextChanged);
			// 
			// m_comboBoxResampleType
			// 
			this.m_comboBoxResampleType.AutoDropDownHeight = false;
			this.m_comboBoxResampleType.AutoDropDownWidth = false;
			this.m_comboBoxResampleType.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxResampleType.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.m_comboBoxResampleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxResampleType.FormattingEnabled = true;
			this.m_comboBoxResampleType.Information = "";
			this.m_comboBoxResampleType.Location = new System.Drawing.Point(98, 12);
			this.m_comboBoxResampleType.Name = "m_comboBoxResampleType";
			this.m_comboBoxResampleType.Size = new System.Drawing.Size(220, 22);
			this.m_comboBoxResampleType.TabIndex = 1;
			this.m_comboBoxResampleType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxResampleType_SelectedIndexChanged);
			// 
			// m_labelResampleType
			// 
			this.m_labelResampleType.AutoSize = true;
			this.m_labelResampleType.BackColor = System.Drawing.Color.Transparent;
			this.m_labelResampleType.Location = new System.Drawing.Point(9, 15);
			this.m_labelResampleType.Name = "m_labelResampleType";
			this.m_labelResampleType.Size = new System.Drawing.Size(83, 12);
			this.m_labelResampleType.TabIndex = 6;
			this.m_labelResampleType.Text = "ResampleType:";
			// 
			// _FormGeometryEditSettingResample
			// 
			this.AcceptButton = this.m_buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_buttonCancel;
			this.ClientSize = new System.Drawing.Size(331, 105);
			this.Controls.Add(this.m_labelResampleType);
			this.Controls.Add(this.m_comboBoxResampleType);
			this.Controls.Add(this.m_textBoxParameter);
			this.Controls.Add(this.m_labelParameter);
			this.Controls.Add(this.m_buttonOK);
			this.Controls.Add(this.m_buttonCancel);
			this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_FormGeometryEditSettingResample";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FormCombination";
			this.Load += new System.EventHandler(this._FormGeometryEditSetting_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion

		#region 界面事件
		private void m_buttonOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			catch
			{
			}
		}

		private void m_buttonCancel_Click(object sender, System.EventArgs e)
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

		private void _FormGeometryEditSetting_Load(object sender, System.EventArgs e)
		{
			this.m_textBoxParameter.Value = this.Parameter ;
		}

		private void m_textBoxParameter_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Example: when the value is out of range, CurrentErrorType is not None and OK is
				// disabled until the entry becomes valid.
				this.m_buttonOK.Enabled = (this.m_textBoxParameter.CurrentErrorType == SuperMap.Desktop.UI.TextBoxNumeric.ErrorType.None);
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_comboBoxResampleType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Any index other than 0 maps to Generalize.
				if (this.m_comboBoxResampleType.SelectedIndex == 0)
				{
					this.m_resampleType = Data.ResampleType.Bend;
				}
				else
				{
					this.m_resampleType = Data.ResampleType.Generalize;
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		#endregion
	}
}
