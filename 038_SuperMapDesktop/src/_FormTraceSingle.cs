using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// Settings of a single trace instance on a map, opened by _AnalystParameter: the 2D counterpart of _FormTraceSingle3DSetting.
	/// </summary>
	internal class _FormTraceSingle : UIForm
	{
		private IContainer components;
		private UIGroupBox m_groupBoxSetting;
		private UIButton m_buttonOK;
		private UIButton m_buttonCancel;
		private _ControlTraceAnalystSetting m_controlTraceAnalystSetting;
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.m_groupBoxSetting = new UIGroupBox();
			this.m_controlTraceAnalystSetting = new _ControlTraceAnalystSetting();
			this.m_buttonOK = new UIButton();
			this.m_buttonCancel = new UIButton();
			this.m_groupBoxSetting.SuspendLayout();
			base.SuspendLayout();
			this.m_groupBoxSetting.BackColor = Color.Transparent;
			this.m_groupBoxSetting.Controls.Add(this.m_controlTraceAnalystSetting);
			this.m_groupBoxSetting.Location = new Point(12, 12);
			this.m_groupBoxSetting.Name = "m_groupBoxSetting";
			this.m_groupBoxSetting.Size = new Size(285, 133);
			this.m_groupBoxSetting.TabIndex = 0;
			this.m_groupBoxSetting.TabStop = false;
			this.m_groupBoxSetting.Text = "Setting";
			this.m_controlTraceAnalystSetting.CurrentInstace = null;
			this.m_controlTraceAnalystSetting.IsFactorsVisiable = true;
			this.m_controlTraceAnalystSetting.Location = new Point(6, 20);
			this.m_controlTraceAnalystSetting.Margin = new Padding(5, 5, 5, 5);
			this.m_controlTraceAnalystSetting.Name = "m_controlTraceAnalystSetting";
			this.m_controlTraceAnalystSetting.Size = new Size(273, 105);
			this.m_controlTraceAnalystSetting.TabIndex = 0;
			this.m_buttonOK.Location = new Point(141, 151);
			this.m_buttonOK.Name = "m_buttonOK";
			this.m_buttonOK.Size = new Size(75, 23);
			this.m_buttonOK.TabIndex = 1;
			this.m_buttonOK.Text = "OK";
			this.m_buttonOK.UseVisualStyleBackColor = true;
			this.m_buttonOK.Click += new EventHandler(this.m_buttonOK_Click);
			this.m_buttonCancel.Location = new Point(222, 151);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new Size(75, 23);
			this.m_buttonCancel.TabIndex = 2;
			this.m_buttonCancel.Text = "Cancel";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			this.m_buttonCancel.Click += new EventHandler(this.m_buttonCancel_Click);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(309, 185);
			base.Controls.Add(this.m_buttonCancel);
			base.Controls.Add(this.m_buttonOK);
			base.Controls.Add(this.m_groupBoxSetting);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "_FormTraceSingle";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "_FormTraceSingle";
			base.Load += new EventHandler(this._FormTraceSingle_Load);
			this.m_groupBoxSetting.ResumeLayout(false);
			base.ResumeLayout(false);
		}
		public _FormTraceSingle(NetInstance ActiveInstance)
		{
			this.InitializeComponent();
			this.m_controlTraceAnalystSetting.CurrentInstace = ActiveInstance;
		}
		private void InitializeResource()
		{
			try
			{
				this.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_TraceSingle_Setting;
				this.m_groupBoxSetting.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_Parameters_Setting;
				this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
				this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		private void _FormTraceSingle_Load(object sender, EventArgs e)
		{
			this.InitializeResource();
		}
		private void m_buttonCancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}
		private void m_buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.m_controlTraceAnalystSetting.CurrentInstace.Parameter.TraceAnalystParameter.TraceFactorType != this.m_controlTraceAnalystSetting.FactorType)
				{
					foreach (NetElement current in this.m_controlTraceAnalystSetting.CurrentInstace.NetElements)
					{
						if (current.NetElements.Count > 0)
						{
							this.m_controlTraceAnalystSetting.CurrentInstace.RemoveGeometry(current);
							current.NetElements.Clear();
						}
					}
					switch (this.m_controlTraceAnalystSetting.FactorType)
					{
					case TraceAnalystParameter.FactorType.Node:
					{
						this.m_controlTraceAnalystSetting.CurrentInstace.NetElements.Clear();
						NetElement netElement3D = this.m_controlTraceAnalystSetting.CurrentInstace.CreateNetElement(SuperMap.Desktop.Properties.NetworkAnalystResources.String_BeginNode, ElementType.BeginStop);
						this.m_controlTraceAnalystSetting.CurrentInstace.ActiveElements.Clear();
						this.m_controlTraceAnalystSetting.CurrentInstace.ActiveElements.Add(netElement3D);
						break;
					}
					case TraceAnalystParameter.FactorType.Edge:
					{
						this.m_controlTraceAnalystSetting.CurrentInstace.NetElements.Clear();
						NetElement netElement3D2 = this.m_controlTraceAnalystSetting.CurrentInstace.CreateNetElement(SuperMap.Desktop.Properties.NetworkAnalystResources.String_StartEdge, ElementType.BeginEdge);
						this.m_controlTraceAnalystSetting.CurrentInstace.ActiveElements.Clear();
						this.m_controlTraceAnalystSetting.CurrentInstace.ActiveElements.Add(netElement3D2);
						break;
					}
					}
					(this.m_controlTraceAnalystSetting.CurrentInstace as InstanceTraceSingle).DeleteDatasetByFactorType(this.m_controlTraceAnalystSetting.FactorType);
					(this.m_controlTraceAnalystSetting.CurrentInstace as InstanceTraceSingle).CreatDatasetByFactorType(this.m_controlTraceAnalystSetting.FactorType);
					this.m_controlTraceAnalystSetting.CurrentInstace.CreateNetElement(SuperMap.Desktop.Properties.NetworkAnalystResources.String_ResultData, ElementType.ResultRoot);
					this.m_controlTraceAnalystSetting.CurrentInstace.NetLayer.NetForm.Refresh();
				}
				this.m_controlTraceAnalystSetting.CurrentInstace.Parameter.TraceAnalystParameter.TraceFactorType = this.m_controlTraceAnalystSetting.FactorType;
				this.m_controlTraceAnalystSetting.CurrentInstace.Parameter.TraceAnalystParameter.TraceSingleType = this.m_controlTraceAnalystSetting.TraceSingleType;
				this.m_controlTraceAnalystSetting.CurrentInstace.Parameter.TraceAnalystParameter.IsLoopsValid = this.m_controlTraceAnalystSetting.IsLoopValid;
				this.m_controlTraceAnalystSetting.CurrentInstace.NetLayer.NetForm.SetTipsText();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				base.DialogResult = DialogResult.OK;
			}
		}
	}
}
