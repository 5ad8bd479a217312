/*
 * Dialog for editing the connected-element analysis settings of a network instance. The
 * constructor builds the controls, stores the instance and hooks the Load and control events. On
 * Load it fills the direction list, copies the stored parameter into the controls and sets
 * captions for either closest-element or connected-element search. Each check box or count edit
 * re-checks whether OK may be pressed. OK writes the control values back into the same parameter
 * object the instance holds and returns DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	internal class FormFindConnectedElementSetting : SuperMap.Desktop.UI.UIForm
	{
		#region 变量定义

		/// <summary>
		/// The instance read on Load and written on OK; it may be null, in which case the dialog
		/// only shows defaults and writes nothing back.
		/// </summary>
		private NetInstance m_instance;
		private System.ComponentModel.IContainer components;
		private SuperMap.Desktop.UI.UIButton m_buttonOK;
		private SuperMap.Desktop.UI.UIButton m_buttonCancel;
		private SuperMap.Desktop.UI.UICheckBox m_checkBoxPoint;
		private SuperMap.Desktop.UI.UICheckBox m_checkBoxLine;
		private SuperMap.Desktop.UI.UIGroupBox m_groupBoxType;
		private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSetting;
		private SuperMap.Desktop.UI.UIComboBox m_comboBoxDirection;
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxTimes;
		private SuperMap.Desktop.UI.UILabel m_labelDirection;
		private SuperMap.Desktop.UI.UILabel m_labelRecursionTimes;

		#endregion

		#region 属性

		internal NetInstance Instance
		{
			get
			{
				return m_instance;
			}
			set
			{
				m_instance = value;
			}
		}

		#endregion

		#region 构造函数

		// 构造函数
		internal FormFindConnectedElementSetting(NetInstance instance)
		{
			InitializeComponent();

			m_instance = instance;
			// Control events are registered here, before Load, so the Checked changes made by
			// InitializeParameter already re-run SetButtonOKEnabled.
			this.Load += new EventHandler(FormFindConnectedElementSetting_Load);

			RegisterEvents();
		}

		#endregion

		#region FormLoad

		private void FormFindConnectedElementSetting_Load(object sender, EventArgs e)
		{
			//设置查找方向
			m_comboBoxDirection.Items.Add(new SuperMap.Desktop.UI.ComboBoxItem(TraceDirection.FT, NetworkAnalystResources.String_FindDirection_FT));
			m_comboBoxDirection.Items.Add(new SuperMap.Desktop.UI.ComboBoxItem(TraceDirection.TF, NetworkAnalystResources.String_FindDirection_TF));
			m_comboBoxDirection.Items.Add(new SuperMap.Desktop.UI.ComboBoxItem(TraceDirection.TwoWay, NetworkAnalystResources.String_FindDirection_TwoWay));

			//设置参数
			InstanceType instanceType = InstanceType.FindClosestElement;
			// The direction items are added above before InitializeParameter runs, because
			// SetDirectionType can only select an item that is already in the list.
			if (m_instance != null)
			{
				// With no instance the type stays FindClosestElement, so closest-element captions
				// are shown.
				instanceType = m_instance.InstanceType;
				InitializeParameter(m_instance.Parameter.ConnectedElementAnalystParameter);
			}

			switch (instanceType)
			{
				case InstanceType.FindClosestElement:
					InitializeResourcesClosestElement();
					// The level field is disabled for closest-element search, but OK still writes
					// its current value into RecursionTimes.
					m_textBoxTimes.Enabled = false;
					break;
				case InstanceType.FindConnectedElement:
					InitializeResourcesConnectedElement();
					break;
				default:
					break;
			}

			// Direction selection has no change handler, so the OK state is computed once here
			// after the stored direction has been selected.
			SetButtonOKEnabled();
		}

		#endregion

		#region 控件事件

		private void m_checkBoxPoint_CheckedChanged(object sender, EventArgs e)
		{
			SetButtonOKEnabled();
		}

		private void m_checkBoxLine_CheckedChanged(object sender, EventArgs e)
		{
			SetButtonOKEnabled();
		}

		private void m_textBoxTimes_TextChanged(object sender, EventArgs e)
		{
			SetButtonOKEnabled();
		}

		#endregion

		#region 方法

		private void InitializeResourcesClosestElement()
		{
			this.Text = NetworkAnalystResources.String_FindClosestElement + SuperMap.Desktop.Properties.Resources.String_GroupBox_Setting;
			this.m_groupBoxType.Text = NetworkAnalystResources.String_GroupBox_ResultType;
			this.m_groupBoxSetting.Text = NetworkAnalystResources.String_Parameters_Setting;
			this.m_checkBoxPoint.Text = NetworkAnalystResources.String_ClosestNode;
			this.m_checkBoxLine.Text = NetworkAnalystResources.String_ClosestEdge;
			this.m_labelDirection.Text = NetworkAnalystResources.String_Label_FindDirection;
			this.m_labelRecursionTimes.Text = NetworkAnalystResources.String_Label_FindLevel;

			this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
			this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
		}

		private void InitializeResourcesConnectedElement()
		{
			this.Text = NetworkAnalystResources.String_FindConnectedElement + SuperMap.Desktop.Properties.Resources.String_GroupBox_Setting;
			this.m_groupBoxType.Text = NetworkAnalystResources.String_GroupBox_ResultType;
			this.m_groupBoxSetting.Text = NetworkAnalystResources.String_Parameters_Setting;
			this.m_checkBoxPoint.Text = NetworkAnalystResources.String_ConnectedNode;
			this.m_checkBoxLine.Text = NetworkAnalystResources.String_ConnectedEdge;
			this.m_labelDirection.Text = NetworkAnalystResources.String_Label_FindDirection;
			this.m_labelRecursionTimes.Text = NetworkAnalystResources.String_Label_FindLevel;

			this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
			this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
		}

		private void InitializeParameter(ConnectedElementAnalystParameter parameter)
		{
			if (parameter != null)
			{
				m_checkBoxPoint.Checked = parameter.IsFindConnectedNodes;
				m_checkBoxLine.Checked = parameter.IsFindConnectedEdges;
				SetDirectionType(parameter.Direction);
				// The integer count is widened to double because the numeric box holds its value
				// as a double.
				m_textBoxTimes.Value = Convert.ToDouble(parameter.RecursionTimes);
			}
		}

		private void SetDirectionType(TraceDirection direction)
		{
			// Linear search; if no item matches, SelectedIndex is left as it was, possibly -1,
			// which keeps OK disabled.
			for (int i = 0; i < m_comboBoxDirection.Items.Count; i++)
			{
				object item = m_comboBoxDirection.Items[i];
				// Assumes every item is a ComboBoxItem wrapping a TraceDirection, as the Load
				// handler adds them.
				TraceDirection type = (TraceDirection)(item as SuperMap.Desktop.UI.ComboBoxItem).Data;
				if (type == direction)
				{
					m_comboBoxDirection.SelectedIndex = i;
					return;
				}
			}
		}

		/// <summary>
		/// Cancel needs no handler because the designer gives it DialogResult.Cancel, which closes
		/// the dialog.
		/// </summary>
		private void RegisterEvents()
		{
			this.m_checkBoxPoint.CheckedChanged += new System.EventHandler(this.m_checkBoxPoint_CheckedChanged);
			this.m_checkBoxLine.CheckedChanged += new System.EventHandler(this.m_checkBoxLine_CheckedChanged);
			this.m_textBoxTimes.TextChanged += new System.EventHandler(this.m_textBoxTimes_TextChanged);

			this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
		}
		
		private void m_buttonOK_Click(object sender, EventArgs e)
		{
			// If there is no instance or no parameter, nothing is written, but the dialog still
			// returns OK.
			if (m_instance != null && m_instance.Parameter.ConnectedElementAnalystParameter != null)
			{
				ConnectedElementAnalystParameter parameter = m_instance.Parameter.ConnectedElementAnalystParameter;
				// SelectedItem is not null here because OK is only enabled when SelectedIndex is 0
				// or more.
				parameter.Direction = (TraceDirection)(m_comboBoxDirection.SelectedItem as SuperMap.Desktop.UI.ComboBoxItem).Data;
				parameter.IsFindConnectedEdges = m_checkBoxLine.Checked;
				parameter.IsFindConnectedNodes = m_checkBoxPoint.Checked;
				// The double value is truncated to int; the designer limits the box to between 1
				// and Int32.MaxValue.
				parameter.RecursionTimes = (int)m_textBoxTimes.Value;
			}
			this.DialogResult = DialogResult.OK;
		}

		private void SetButtonOKEnabled()
		{
			bool enable = false;
			if (m_checkBoxPoint.Checked || m_checkBoxLine.Checked)
			{
				// OK needs at least one result type, a selected direction and a valid count; for
				// example, with both boxes unchecked it stays disabled whatever else is set.
				if (m_comboBoxDirection.SelectedIndex >= 0 && m_textBoxTimes.CurrentErrorType == SuperMap.Desktop.UI.TextBoxNumeric.ErrorType.Succeed)
				{
					enable = true;
				}
			}

			this.m_buttonOK.Enabled = enable;
		}
		#endregion

		#region 释放
		/// <summary>
		/// Disposes designer components before the base form releases its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region 通过设计器生成的代码

		// 通过设计器生成的代码
		private void InitializeComponent()
		{
			this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
			this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
			this.m_checkBoxPoint = new SuperMap.Desktop.UI.UICheckBox();
			this.m_checkBoxLine = new SuperMap.Desktop.UI.UICheckBox();
			this.m_groupBoxType = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_groupBoxSetting = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_comboBoxDirection = new SuperMap.Desktop.UI.UIComboBox();
			this.m_textBoxTimes = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_labelRecursionTimes = new SuperMap.Desktop.UI.UILabel();
			this.m_labelDirection = new SuperMap.Desktop.UI.UILabel();
			this.m_groupBoxType.SuspendLayout();
			this.m_groupBoxSetting.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_buttonOK
			// 
			this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonOK.Location = new System.Drawing.Point(116, 152);
			this.m_buttonOK.Name = "m_buttonOK";
			this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
			this.m_buttonOK.TabIndex = 3;
			this.m_buttonOK.Text = "OK";
			this.m_buttonOK.UseVisualStyleBackColor = true;
			// 
			// m_buttonCancel
			// 
			this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_buttonCancel.Location = new System.Drawing.Point(197, 152);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.m_buttonCancel.TabIndex = 4;
			this.m_buttonCancel.Text = "Cancel";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			// 
			// m_checkBoxPoint
			// 
			this.m_checkBoxPoint.AutoSize = true;
			this.m_checkBoxPoint.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxPoint.Checked = true;
			this.m_checkBoxPoint.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_checkBoxPoint.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
			this.m_checkBoxPoint.InformationText = "";
			this.m_checkBoxPoint.Location = new System.Drawing.Point(8, 20);
			this.m_checkBoxPoint.Name = "m_checkBoxPoint";
			this.m_checkBoxPoint.Size = new System.Drawing.Size(54, 16);
			this.m_checkBoxPoint.TabIndex = 0;
			this.m_checkBoxPoint.Text = "Point";
			this.m_checkBoxPoint.UseVisualStyleBackColor = false;
			// 
			// m_checkBoxLine
			// 
			this.m_checkBoxLine.AutoSize = true;
			this.m_checkBoxLine.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxLine.Checked = true;
			this.m_checkBoxLine.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_checkBoxLine.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
			this.m_checkBoxLine.InformationText = "";
			this.m_checkBoxLine.Location = new System.Drawing.Point(125, 20);
			this.m_checkBoxLine.Name = "m_checkBoxLine";
			this.m_checkBoxLine.Size = new System.Drawing.Size(48, 16);
			this.m_checkBoxLine.TabIndex = 1;
			this.m_checkBoxLine.Text = "Line";
			this.m_checkBoxLine.UseVisualStyleBackColor = false;
			// 
			// m_groupBoxType
			// 
			this.m_groupBoxType.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxType.Controls.Add(this.m_checkBoxPoint);
			this.m_groupBoxType.Controls.Add(this.m_checkBoxLine);
			this.m_groupBoxType.Location = new System.Drawing.Point(12, 12);
			this.m_groupBoxType.Name = "m_groupBoxType";
			this.m_groupBoxType.Size = new System.Drawing.Size(260, 46);
			this.m_groupBoxType.TabIndex = 1;
			this.m_groupBoxType.TabStop = false;
			this.m_groupBoxType.Text = "Type";
			// 
			// m_groupBoxSetting
			// 
			this.m_groupBoxSetting.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxSetting.Controls.Add(this.m_comboBoxDirection);
			this.m_groupBoxSetting.Controls.Add(this.m_textBoxTimes);
			this.m_groupBoxSetting.Controls.Add(this.m_labelRecursionTimes);
			this.m_groupBoxSetting.Controls.Add(this.m_labelDirection);
			this.m_groupBoxSetting.Location = new System.Drawing.Point(12, 64);
			this.m_groupBoxSetting.Name = "m_groupBoxSetting";
			this.m_groupBoxSetting.Size = new System.Drawing.Size(260, 77);
			this.m_groupBoxSetting.TabIndex = 2;
			this.m_groupBoxSetting.TabStop = false;
			this.m_groupBoxSetting.Text = "Setting";
			// 
			// m_comboBoxDirection
			// 
			this.m_comboBoxDirection.AutoDropDownHeight = false;
			this.m_comboBoxDirection.AutoDropDownWidth = false;
			this.m_comboBoxDirection.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxDirection.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.m_comboBoxDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxDirection.FormattingEnabled = true;
			this.m_comboBoxDirection.Information = "";
			this.m_comboBoxDirection.Location = new System.Drawing.Point(104, 20);
			this.m_comboBoxDirection.Name = "m_comboBoxDirection";
			this.m_comboBoxDirection.Size = new System.Drawing.Size(150, 22);
			this.m_comboBoxDirection.TabIndex = 1;
			// 
			// m_textBoxTimes
			// 
			this.m_textBoxTimes.DecimalDigits = 22;
			this.m_textBoxTimes.Location = new System.Drawing.Point(104, 48);
			this.m_textBoxTimes.MaxValue = 2147483647;
			this.m_textBoxTimes.MinValue = 1;
			this.m_textBoxTimes.Name = "m_textBoxTimes";
			this.m_textBoxTimes.Size = new System.Drawing.Size(150, 21);
			this.m_textBoxTimes.TabIndex = 3;
			this.m_textBoxTimes.Text = "1";
			this.m_textBoxTimes.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxTimes.Value = 1;
			this.m_textBoxTimes.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.Int32;
			// 
			// m_labelRecursionTimes
			// 
			this.m_labelRecursionTimes.AutoSize = true;
			this.m_labelRecursionTimes.BackColor = System.Drawing.Color.Transparent;
			this.m_labelRecursionTimes.Location = new System.Drawing.Point(6, 52);
			this.m_labelRecursionTimes.Name = "m_labelRecursionTimes";
			this.m_labelRecursionTimes.Size = new System.Drawing.Size(95, 12);
			this.m_labelRecursionTimes.TabIndex = 2;
			this.m_labelRecursionTimes.Text = "RecursionTimes:";
			// 
			// m_labelDirection
			// 
			this.m_labelDirection.AutoSize = true;
			this.m_labelDirection.BackColor = System.Drawing.Color.Transparent;
			this.m_labelDirection.Location = new System.Drawing.Point(6, 24);
			this.m_labelDirection.Name = "m_labelDirection";
			this.m_labelDirection.Size = new System.Drawing.Size(65, 12);
			this.m_labelDirection.TabIndex = 0;
			this.m_labelDirection.Text = "Direction:";
			// 
			// FormFindConnectedElementSetting
			// 
			this.AcceptButton = this.m_buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_buttonCancel;
			this.ClientSize = new System.Drawing.Size(284, 187);
			this.Controls.Add(this.m_groupBoxSetting);
			this.Controls.Add(this.m_groupBoxType);
			this.Controls.Add(this.m_buttonCancel);
			this.Controls.Add(this.m_buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormFindConnectedElementSetting";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FormFindConnectedElementSetting";
			this.m_groupBoxType.ResumeLayout(false);
			this.m_groupBoxType.PerformLayout();
			this.m_groupBoxSetting.ResumeLayout(false);
			this.m_groupBoxSetting.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
