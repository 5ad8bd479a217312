/*
 * User control with five check boxes that show and edit the drawing options: auto connect, auto
 * close and auto split for lines, auto split for regions, and keyboard parameter input. The line
 * and region boxes read and write the _DrawState supplied through DrawState. The parameter box
 * uses the global GlobalParameters.ParameterEdit flag and, when changed, pushes the matching input
 * mode to every open map and scene form. The owner must set DrawState before calling
 * RefreshOptionsControlState, which sets each box's enabled and checked state from the current
 * options.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	internal class _MapDrawOptionsControl : UI.UIUserControl
	{
		#region 变量定义

		/// <summary>
		/// Supplied by the owner and null until DrawState is set. Every handler and every refresh
		/// line dereferences it.
		/// </summary>
		private _DrawState m_drawState;

		private System.ComponentModel.IContainer components;
		private UI.UIGroupBox m_groupBoxEditSetting;
		private UI.UICheckBox m_checkBoxKeyBoardParameterInput;
		private UI.UICheckBox m_checkBoxAutoSplitRegion;
		private UI.UICheckBox m_checkBoxAutoSplitLine;
		private UI.UICheckBox m_checkBoxAutoCloseLine;
		private UI.UICheckBox m_checkBoxAutoConnectLine;
		
		#endregion
		
		
		/// <summary>
		/// 当前的绘制状态
		/// </summary>
		public _DrawState DrawState
		{
			get
			{
				return m_drawState;
			}
			set
			{
				m_drawState = value;
			}
		}

		#region 窗口事件

		/// <summary>
		/// 构造函数
		/// </summary>
		public _MapDrawOptionsControl()
		{
			InitializeComponent();
			// Runs after InitializeComponent because the check boxes are created there. It
			// replaces the designer texts with resource strings.
			this.InitialResources();
		}

		/// <summary>
		/// 初始化资源
		/// </summary>
		private void InitialResources()
		{
			this.m_checkBoxAutoSplitRegion.Text = SuperMap.Desktop.Properties.MapEditorResources.String_DrawOptions_AutoSplitRegion;
			this.m_checkBoxAutoSplitLine.Text = SuperMap.Desktop.Properties.MapEditorResources.String_DrawOptions_AutoSplitLine;
			this.m_checkBoxAutoConnectLine.Text = SuperMap.Desktop.Properties.MapEditorResources.String_DrawOptions_AutoConnectLine;
			this.m_checkBoxAutoCloseLine.Text = SuperMap.Desktop.Properties.MapEditorResources.String_DrawOptions_AutoCloseLine;
			this.m_checkBoxKeyBoardParameterInput.Text = SuperMap.Desktop.Properties.MapEditorResources.String_DrawOptions_ParameterInput;
		}

		/// <summary>
		/// 键盘输入参数是否可用
		/// </summary>
		/// <returns></returns>
		private bool IsParamterInputEnabled()
		{
			bool result = false;
			try
			{
				FormMap formMap = Application.ActiveForm as FormMap;
				if (formMap != null)
				{
					Layer layer = formMap.MapControl.ActiveEditableLayer;
					// Same rule as the parametric draw command: an editable active layer and a map
					// action other than Pan.
					if (layer != null && layer.IsEditable && formMap.MapControl.Action != SuperMap.UI.Action.Pan)
					{
						result = true;
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return result;
		}

		private void UpdateEditInputMode()
		{
			try
			{
				ParameterInputMode inputMode = ParameterInputMode.None;
				if (GlobalParameters.ParameterEdit)
				{
					inputMode = ParameterInputMode.Keyboard;
				}

				// Every open form is updated, not just the active one. Failures here are dropped
				// without output.
				IFormManager formManager = Application.ActiveApplication.MainForm.FormManager;
				for (int i = 0; i < formManager.Count; i++)
				{
					if (formManager[i] is IFormMap)
					{
						(formManager[i] as IFormMap).GeometryDrawingManager.ParameterInputMode = inputMode;
					}
					else if (formManager[i] is IFormScene)
					{
						(formManager[i] as IFormScene).GeometryDrawingManager.ParameterInputMode = inputMode;
					}
				}
			}
			catch
			{
				// ignored
			}
		}

		#endregion

		#region 设置界面选项状态

		/// <summary>
		/// 刷新当前的选项状态
		/// </summary>
		public void RefreshOptionsControlState()
		{
			//设置控件的可用性
			this.m_checkBoxAutoCloseLine.Enabled = this.DrawState.IsLineOptionEnabled();
			this.m_checkBoxAutoConnectLine.Enabled = this.DrawState.IsLineOptionEnabled();
			this.m_checkBoxAutoSplitLine.Enabled = this.DrawState.IsLineOptionEnabled();
			// Region splitting uses its own rule, while the three line boxes above share
			// IsLineOptionEnabled.
			this.m_checkBoxAutoSplitRegion.Enabled = this.DrawState.IsRegionOptionEnabled();

			this.m_checkBoxKeyBoardParameterInput.Enabled = this.IsParamterInputEnabled();

			//设置控件的选中状态
			this.m_checkBoxAutoCloseLine.Checked = this.DrawState.IsAutoCloseLine;
			this.m_checkBoxAutoConnectLine.Checked = this.DrawState.IsAutoConnectLine;
			this.m_checkBoxAutoSplitLine.Checked = this.DrawState.IsAutoSplitLine;
			this.m_checkBoxAutoSplitRegion.Checked = this.DrawState.IsAutoSplitRegion;

			// Changing Checked here raises CheckedChanged, so each handler writes the same value
			// back. For this box, that also reruns UpdateEditInputMode across all forms.
			this.m_checkBoxKeyBoardParameterInput.Checked = GlobalParameters.ParameterEdit;
		}
		#endregion

		private void m_checkBoxAutoConnectLine_CheckedChanged(object sender, System.EventArgs e)
		{
			// Each line and region handler copies its box state straight into DrawState, so edits
			// take effect immediately.
			this.DrawState.IsAutoConnectLine = this.m_checkBoxAutoConnectLine.Checked;
		}

		private void m_checkBoxAutoCloseLine_CheckedChanged(object sender, System.EventArgs e)
		{
			this.DrawState.IsAutoCloseLine = this.m_checkBoxAutoCloseLine.Checked;
		}

		private void m_checkBoxAutoSplitLine_CheckedChanged(object sender, System.EventArgs e)
		{
			this.DrawState.IsAutoSplitLine = this.m_checkBoxAutoSplitLine.Checked;
		}

		private void m_checkBoxAutoSplitRegion_CheckedChanged(object sender, System.EventArgs e)
		{
			this.DrawState.IsAutoSplitRegion = this.m_checkBoxAutoSplitRegion.Checked;
		}

		private void m_checkBoxKeyBoardParameterInput_CheckedChanged(object sender, System.EventArgs e)
		{
			// Sets the global flag first, because UpdateEditInputMode reads it to choose Keyboard
			// or None.
			GlobalParameters.ParameterEdit = m_checkBoxKeyBoardParameterInput.Checked;
			UpdateEditInputMode();
		}

		#region 组件设计器生成的代码

		/// <summary>
		/// 清理所有正在使用的资源
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: the boxes are stacked at x 15, from y 13 to y 101 in steps of 22. The
		/// group box is hidden, and the control sizes itself automatically.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_groupBoxEditSetting = new UI.UIGroupBox();
			this.m_checkBoxKeyBoardParameterInput = new UI.UICheckBox();
			this.m_checkBoxAutoSplitRegion = new UI.UICheckBox();
			this.m_checkBoxAutoSplitLine = new UI.UICheckBox();
			this.m_checkBoxAutoCloseLine = new UI.UICheckBox();
			this.m_checkBoxAutoConnectLine = new UI.UICheckBox();
			this.SuspendLayout();
			// 
			// m_groupBoxEditSetting
			// 
			this.m_groupBoxEditSetting.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.m_groupBoxEditSetting.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxEditSetting.Location = new System.Drawing.Point(63, 107);
			this.m_groupBoxEditSetting.Name = "m_groupBoxEditSetting";
			this.m_groupBoxEditSetting.Size = new System.Drawing.Size(48, 15);
			this.m_groupBoxEditSetting.TabIndex = 0;
			this.m_groupBoxEditSetting.TabStop = false;
			this.m_groupBoxEditSetting.Text = "EditSetting";
			this.m_groupBoxEditSetting.Visible = false;
			// 
			// m_checkBoxKeyBoardParameterInput
			// 
			this.m_checkBoxKeyBoardParameterInput.AutoSize = true;
			this.m_checkBoxKeyBoardParameterInput.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxKeyBoardParameterInput.Location = new System.Drawing.Point(15, 101);
			this.m_checkBoxKeyBoardParameterInput.Name = "m_checkBoxKeyBoardParameterInput";
			this.m_checkBoxKeyBoardParameterInput.Size = new System.Drawing.Size(156, 16);
			this.m_checkBoxKeyBoardParameterInput.TabIndex = 4;
			this.m_checkBoxKeyBoardParameterInput.Text = "ParameterEdit(Shift+P)";
			this.m_checkBoxKeyBoardParameterInput.UseVisualStyleBackColor = true;
			this.m_checkBoxKeyBoardParameterInput.CheckedChanged += new System.EventHandler(this.m_checkBoxKeyBoardParameterInput_CheckedChanged);
			// 
			// m_checkBoxAutoSplitRegion
			// 
			this.m_checkBoxAutoSplitRegion.AutoSize = true;
			this.m_checkBoxAutoSplitRegion.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxAutoSplitRegion.Location = new System.Drawing.Point(15, 79);
			this.m_checkBoxAutoSplitRegion.Name = "m_checkBoxAutoSplitRegion";
			this.m_checkBoxAutoSplitRegion.Size = new System.Drawing.Size(168, 16);
			this.m_checkBoxAutoSplitRegion.TabIndex = 3;
			this.m_checkBoxAutoSplitRegion.Text = "AutoSplitRegion(Shift+R)";
			this.m_checkBoxAutoSplitRegion.UseVisualStyleBackColor = true;
			this.m_checkBoxAutoSplitRegion.CheckedChanged += new System.EventHandler(this.m_checkBoxAutoSplitRegion_CheckedChanged);
			// 
			// m_checkBoxAutoSplitLine
			// 
			this.m_checkBoxAutoSplitLine.AutoSize = true;
			this.m_checkBoxAutoSplitLine.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxAutoSplitLine.Location = new System.Drawing.Point(15, 57);
			this.m_checkBoxAutoSplitLine.Name = "m_checkBoxAutoSplitLine";
			this.m_checkBoxAutoSplitLine.Size = new System.Drawing.Size(156, 16);
			this.m_checkBoxAutoSplitLine.TabIndex = 2;
			this.m_checkBoxAutoSplitLine.Text = "AutoSplitLine(Shift+K)";
			this.m_checkBoxAutoSplitLine.UseVisualStyleBackColor = true;
			this.m_checkBoxAutoSplitLine.CheckedChanged += new System.EventHandler(this.m_checkBoxAutoSplitLine_CheckedChanged);
			// 
			// m_checkBoxAutoCloseLine
			// 
			this.m_checkBoxAutoCloseLine.AutoSize = true;
			this.m_checkBoxAutoCloseLine.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxAutoCloseLine.Location = new System.Drawing.Point(15, 35);
			this.m_checkBoxAutoCloseLine.Name = "m_checkBoxAutoCloseLine";
			this.m_checkBoxAutoCloseLine.Size = new System.Drawing.Size(156, 16);
			this.m_checkBoxAutoCloseLine.TabIndex = 1;
			this.m_checkBoxAutoCloseLine.Text = "AutoCloseLine(Shift+C)";
			this.m_checkBoxAutoCloseLine.UseVisualStyleBackColor = true;
			this.m_checkBoxAutoCloseLine.CheckedChanged += new System.EventHandler(this.m_checkBoxAutoCloseLine_CheckedChanged);
			// 
			// m_checkBoxAutoConnectLine
			// 
			this.m_checkBoxAutoConnectLine.AutoSize = true;
			this.m_checkBoxAutoConnectLine.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxAutoConnectLine.ForeColor = System.Drawing.SystemColors.ControlText;
			this.m_checkBoxAutoConnectLine.Location = new System.Drawing.Point(15, 13);
			this.m_checkBoxAutoConnectLine.Name = "m_checkBoxAutoConnectLine";
			this.m_checkBoxAutoConnectLine.Size = new System.Drawing.Size(168, 16);
			this.m_checkBoxAutoConnectLine.TabIndex = 0;
			this.m_checkBoxAutoConnectLine.Text = "AutoConnectLine(Shift+J)";
			this.m_checkBoxAutoConnectLine.UseVisualStyleBackColor = true;
			this.m_checkBoxAutoConnectLine.CheckedChanged += new System.EventHandler(this.m_checkBoxAutoConnectLine_CheckedChanged);
			// 
			// _MapDrawOptionsControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.Controls.Add(this.m_checkBoxKeyBoardParameterInput);
			this.Controls.Add(this.m_groupBoxEditSetting);
			this.Controls.Add(this.m_checkBoxAutoSplitRegion);
			this.Controls.Add(this.m_checkBoxAutoConnectLine);
			this.Controls.Add(this.m_checkBoxAutoSplitLine);
			this.Controls.Add(this.m_checkBoxAutoCloseLine);
			this.Name = "_MapDrawOptionsControl";
			this.Size = new System.Drawing.Size(194, 134);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
