/*
 * Dialog that edits a MapPerformanceSetting object in place. Assigning the MapPerformanceSetting
 * property copies its max count, two flags and two colors into the controls. Clicking OK writes
 * the controls back into that same object and closes with DialogResult.OK, so the property must be
 * set before OK is clicked. The max-count box is bounded to 5–20 as an integer, and its
 * ValueChanged handler enables OK only while the entry is valid. Cancel closes without touching
 * the object.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 地图性能参数设置窗口
	/// </summary>
	public class FormMapPerformanceSetting : UIForm
	{
		/// <summary>
		/// The object being edited. OK changes it directly instead of returning a copy, so the
		/// caller sees the new values through its own reference.
		/// </summary>
		MapPerformanceSetting m_mapPerformanceSetting;
		#region//界面

		private System.ComponentModel.IContainer components = null;

		private UILabel m_labelMaxCount;
		private TextBoxNumeric m_textBoxMaxCount;
		private UICheckBox m_checkBoxUnionSameScale;
		private UICheckBox m_checkBoxLinkageMapView;
		private UILabel m_labelDrawingTime;
		private SuperMap.Desktop.UI.ColorButton m_buttonDrawingTime;
		private UILabel m_labelQueryTime;
		private SuperMap.Desktop.UI.ColorButton m_buttonQueryTime;
		private UIButton m_buttonCalcel;
		private UIButton m_buttonOK;

		/// <summary>
		/// 释放所有正在使用的资源
		/// </summary>
		/// <param name="disposing">是否释放托管资源；true表示释放托管资源和非托管资源，false表示仅释放非托管资源</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// 准备界面
		/// </summary>
		private void InitializeComponent()
		{
			this.m_labelMaxCount = new SuperMap.Desktop.UI.UILabel();
			this.m_textBoxMaxCount = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_checkBoxUnionSameScale = new SuperMap.Desktop.UI.UICheckBox();
			this.m_checkBoxLinkageMapView = new SuperMap.Desktop.UI.UICheckBox();
			this.m_labelDrawingTime = new SuperMap.Desktop.UI.UILabel();
			this.m_buttonDrawingTime = new SuperMap.Desktop.UI.ColorButton();
			this.m_labelQueryTime = new SuperMap.Desktop.UI.UILabel();
			this.m_buttonQueryTime = new SuperMap.Desktop.UI.ColorButton();
			this.m_buttonCalcel = new SuperMap.Desktop.UI.UIButton();
			this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
			this.SuspendLayout();
			// 
			// m_labelMaxCount
			// 
			this.m_labelMaxCount.BackColor = System.Drawing.Color.Transparent;
			this.m_labelMaxCount.Location = new System.Drawing.Point(12, 15);
			this.m_labelMaxCount.Name = "m_labelMaxCount";
			this.m_labelMaxCount.Size = new System.Drawing.Size(110, 12);
			this.m_labelMaxCount.TabIndex = 0;
			this.m_labelMaxCount.Text = "MaxCount:";
			// 
			// m_textBoxMaxCount
			// 
			this.m_textBoxMaxCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxMaxCount.DecimalDigits = 22;
			this.m_textBoxMaxCount.Location = new System.Drawing.Point(137, 12);
			this.m_textBoxMaxCount.MaxValue = 20D;
			this.m_textBoxMaxCount.MinValue = 5D;
			this.m_textBoxMaxCount.Name = "m_textBoxMaxCount";
			this.m_textBoxMaxCount.Size = new System.Drawing.Size(186, 21);
			this.m_textBoxMaxCount.TabIndex = 1;
			this.m_textBoxMaxCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxMaxCount.Value = 0D;
			this.m_textBoxMaxCount.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.Int;
			// 
			// m_checkBoxUnionSameScale
			// 
			this.m_checkBoxUnionSameScale.AutoSize = true;
			this.m_checkBoxUnionSameScale.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxUnionSameScale.Location = new System.Drawing.Point(14, 97);
			this.m_checkBoxUnionSameScale.Name = "m_checkBoxUnionSameScale";
			this.m_checkBoxUnionSameScale.Size = new System.Drawing.Size(108, 16);
			this.m_checkBoxUnionSameScale.TabIndex = 6;
			this.m_checkBoxUnionSameScale.Text = "UnionSameScale";
			this.m_checkBoxUnionSameScale.UseVisualStyleBackColor = true;
			// 
			// m_checkBoxLinkageMapView
			// 
			this.m_checkBoxLinkageMapView.AutoSize = true;
			this.m_checkBoxLinkageMapView.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxLinkageMapView.Location = new System.Drawing.Point(14, 119);
			this.m_checkBoxLinkageMapView.Name = "m_checkBoxLinkageMapView";
			this.m_checkBoxLinkageMapView.Size = new System.Drawing.Size(108, 16);
			this.m_checkBoxLinkageMapView.TabIndex = 7;
			this.m_checkBoxLinkageMapView.Text = "LinkageMapView";
			this.m_checkBoxLinkageMapView.UseVisualStyleBackColor = true;
			// 
			// m_labelDrawingTime
			// 
			this.m_labelDrawingTime.AutoSize = true;
			this.m_labelDrawingTime.BackColor = System.Drawing.Color.Transparent;
			this.m_labelDrawingTime.Location = new System.Drawing.Point(12, 42);
			this.m_labelDrawingTime.Name = "m_labelDrawingTime";
			this.m_labelDrawingTime.Size = new System.Drawing.Size(77, 12);
			this.m_labelDrawingTime.TabIndex = 2;
			this.m_labelDrawingTime.Text = "DrawingTime:";
			// 
			// m_buttonDrawingTime
			// 
			this.m_buttonDrawingTime.AlphaEnabled = false;
			this.m_buttonDrawingTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonDrawingTime.Color = System.Drawing.Color.Empty;
			this.m_buttonDrawingTime.Location = new System.Drawing.Point(137, 39);
			this.m_buttonDrawingTime.Name = "m_buttonDrawingTime";
			this.m_buttonDrawingTime.ShowOtherColor = false;
			this.m_buttonDrawingTime.Size = new System.Drawing.Size(186, 23);
			this.m_buttonDrawingTime.TabIndex = 3;
			this.m_buttonDrawingTime.Text = "DrawingTime";
			this.m_buttonDrawingTime.UseVisualStyleBackColor = true;
			// 
			// m_labelQueryTime
			// 
			this.m_labelQueryTime.AutoSize = true;
			this.m_labelQueryTime.BackColor = System.Drawing.Color.Transparent;
			this.m_labelQueryTime.Location = new System.Drawing.Point(12, 71);
			this.m_labelQueryTime.Name = "m_labelQueryTime";
			this.m_labelQueryTime.Size = new System.Drawing.Size(65, 12);
			this.m_labelQueryTime.TabIndex = 4;
			this.m_labelQueryTime.Text = "QueryTime:";
			// 
			// m_buttonQueryTime
			// 
			this.m_buttonQueryTime.AlphaEnabled = false;
			this.m_buttonQueryTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonQueryTime.Color = System.Drawing.Color.Empty;
			this.m_buttonQueryTime.Location = new System.Drawing.Point(137, 68);
			this.m_buttonQueryTime.Name = "m_buttonQueryTime";
			this.m_buttonQueryTime.ShowOtherColor = false;
			this.m_buttonQueryTime.Size = new System.Drawing.Size(186, 23);
			this.m_buttonQueryTime.TabIndex = 5;
			this.m_buttonQueryTime.Text = "QueryTime";
			this.m_buttonQueryTime.UseVisualStyleBackColor = true;
			// 
			// m_buttonCalcel
			// 
			this.m_buttonCalcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonCalcel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_buttonCalcel.Location = new System.Drawing.Point(248, 141);
			this.m_buttonCalcel.Name = "m_buttonCalcel";
			this.m_buttonCalcel.Size = new System.Drawing.Size(75, 23);
			this.m_buttonCalcel.TabIndex = 9;
			this.m_buttonCalcel.Text = "Cancel";
			this.m_buttonCalcel.UseVisualStyleBackColor = true;
			this.m_buttonCalcel.Click += new System.EventHandler(this.m_buttonCalcel_Click);
			// 
			// m_buttonOK
			// 
			this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonOK.Location = new System.Drawing.Point(167, 141);
			this.m_buttonOK.Name = "m_buttonOK";
			this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
			this.m_buttonOK.TabIndex = 8;
			this.m_buttonOK.Text = "OK";
			this.m_buttonOK.UseVisualStyleBackColor = true;
			this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
			// 
			// FormMapPerformanceSetting
			// 
			this.AcceptButton = this.m_buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.CancelButton = this.m_buttonCalcel;
			this.ClientSize = new System.Drawing.Size(335, 176);
			this.Controls.Add(this.m_buttonOK);
			this.Controls.Add(this.m_buttonCalcel);
			this.Controls.Add(this.m_buttonQueryTime);
			this.Controls.Add(this.m_buttonDrawingTime);
			this.Controls.Add(this.m_checkBoxLinkageMapView);
			this.Controls.Add(this.m_labelQueryTime);
			this.Controls.Add(this.m_checkBoxUnionSameScale);
			this.Controls.Add(this.m_labelDrawingTime);
			this.Controls.Add(this.m_textBoxMaxCount);
			this.Controls.Add(this.m_labelMaxCount);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormMapPerformanceSetting";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "FormMapPerformanceSetting";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


		/// <summary>
		/// 地图执行参数设置
		/// </summary>
		public MapPerformanceSetting MapPerformanceSetting
		{
			get
			{
				return m_mapPerformanceSetting;
			}
			set
			{
				m_mapPerformanceSetting = value;
				// The ValueChanged handler is already attached by the constructor, so any change
				// event raised here also updates whether OK is enabled.
				m_textBoxMaxCount.Value = m_mapPerformanceSetting.MaxCount;
				m_checkBoxUnionSameScale.Checked = m_mapPerformanceSetting.UnionSameScale;
				m_checkBoxLinkageMapView.Checked = m_mapPerformanceSetting.LinkageMapView;
				m_buttonDrawingTime.Color = m_mapPerformanceSetting.DrawingTimeColor;
				m_buttonQueryTime.Color = m_mapPerformanceSetting.QueryTimeColor;
			}
		}

		public FormMapPerformanceSetting()
		{
			InitializeComponent();
			this.CenterToScreen();
			InitializeResources();
			// The handler is attached after InitializeComponent, so the designer's initial Value
			// assignment does not run it.
			m_textBoxMaxCount.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(m_textBoxMaxCount_ValueChanged);
		}

		private void InitializeResources()
		{
			this.Text = MapViewResources.String_MapPerformance_Setting;
			this.m_labelMaxCount.Text = MapViewResources.String_MapPerformance_Label_MaxCount;
			this.m_labelDrawingTime.Text = MapViewResources.String_MapPerformance_Label_DrawingTime;
			this.m_labelQueryTime.Text = MapViewResources.String_MapPerformance_Label_QueryTime;
			this.m_checkBoxUnionSameScale.Text = MapViewResources.String_MapPerformance_UnionSameScale;
			this.m_checkBoxLinkageMapView.Text = MapViewResources.String_MapPerformance_LinkageMap;
			this.m_buttonOK.Text = Resources.String_Button_OK;
			this.m_buttonCalcel.Text = Resources.String_Button_Cancel;
		}

		#region//事件

		/// <summary>
		/// m_textBoxMaxCount改变时，确定按钮可用性
		/// </summary>
		private void m_textBoxMaxCount_ValueChanged(object sender, EventArgs e)
		{
			// Any error type other than RightValue disables OK, so the current entry cannot be
			// committed.
			m_buttonOK.Enabled = m_textBoxMaxCount.CurrentErrorType == TextBoxNumeric.ErrorType.RightValue;
		}
		/// <summary>
		/// 点击确定按钮时，把参数赋值给m_mapPerformanceSetting
		/// </summary>
		private void m_buttonOK_Click(object sender, EventArgs e)
		{
			// Value is a double; Convert.ToInt32 rounds to the nearest even integer on a tie, so
			// 7.5 gives 8 and 6.5 gives 6.
			m_mapPerformanceSetting.MaxCount = Convert.ToInt32(m_textBoxMaxCount.Value);
			m_mapPerformanceSetting.UnionSameScale = m_checkBoxUnionSameScale.Checked;
			m_mapPerformanceSetting.LinkageMapView = m_checkBoxLinkageMapView.Checked;
			m_mapPerformanceSetting.DrawingTimeColor = m_buttonDrawingTime.Color;
			m_mapPerformanceSetting.QueryTimeColor = m_buttonQueryTime.Color;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void m_buttonCalcel_Click(object sender, EventArgs e)
		{
			// Nothing is written back, so the settings object keeps its earlier values.
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
		#endregion
	}
}
