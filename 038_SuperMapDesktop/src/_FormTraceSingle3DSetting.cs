/*
 * A modal settings dialog for a single-trace 3D network instance, built around a shared
 * trace-settings control. The constructor binds the control to the instance, and the labels are
 * filled from resources on Load. OK writes the control's factor type, trace type and loop flag
 * into the instance's TraceAnalystParameter. When the factor type has changed, OK first rebuilds
 * the instance's elements and swaps its temp datasets for the new node or edge mode. Cancel closes
 * without applying anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Realspace.NetworkAnalyst;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	internal class _FormTraceSingle3DSetting : UIForm
	{
		private IContainer components;
		private UIGroupBox m_groupBoxSetting;
		private UIButton m_buttonOK;
		private UIButton m_buttonCancel;
		private _ControlTraceAnalystSetting3D m_controlTraceAnalystSetting3D;
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// The English texts set here are replaced with resource strings by InitializeResource when
		/// the form loads.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_groupBoxSetting = new UIGroupBox();
			this.m_controlTraceAnalystSetting3D = new _ControlTraceAnalystSetting3D();
			this.m_buttonOK = new UIButton();
			this.m_buttonCancel = new UIButton();
			this.m_groupBoxSetting.SuspendLayout();
			base.SuspendLayout();
			this.m_groupBoxSetting.BackColor = Color.Transparent;
			this.m_groupBoxSetting.Controls.Add(this.m_controlTraceAnalystSetting3D);
			this.m_groupBoxSetting.Location = new Point(12, 12);
			this.m_groupBoxSetting.Name = "m_groupBoxSetting";
			this.m_groupBoxSetting.Size = new Size(285, 133);
			this.m_groupBoxSetting.TabIndex = 0;
			this.m_groupBoxSetting.TabStop = false;
			this.m_groupBoxSetting.Text = "Setting";
			this.m_controlTraceAnalystSetting3D.CurrentInstace = null;
			this.m_controlTraceAnalystSetting3D.IsFactorsVisiable = true;
			this.m_controlTraceAnalystSetting3D.Location = new Point(6, 20);
			this.m_controlTraceAnalystSetting3D.Margin = new Padding(5, 5, 5, 5);
			this.m_controlTraceAnalystSetting3D.Name = "m_controlTraceAnalystSetting3D";
			this.m_controlTraceAnalystSetting3D.Size = new Size(273, 105);
			this.m_controlTraceAnalystSetting3D.TabIndex = 0;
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
			base.Name = "_FormTraceSingle3DSetting";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "_FormTraceSigle3D";
			base.Load += new EventHandler(this._FormTraceSigle3D_Load);
			this.m_groupBoxSetting.ResumeLayout(false);
			base.ResumeLayout(false);
		}
		/// <summary>
		/// InitializeComponent leaves the control's CurrentInstace null, so the instance is bound
		/// only afterwards; OK dereferences it, so ActiveInstance must not be null.
		/// </summary>
		public _FormTraceSingle3DSetting(NetInstance3D ActiveInstance)
		{
			this.InitializeComponent();
			this.m_controlTraceAnalystSetting3D.CurrentInstace = ActiveInstance;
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
		private void _FormTraceSigle3D_Load(object sender, EventArgs e)
		{
			this.InitializeResource();
		}
		private void m_buttonCancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}
		/// <summary>
		/// The instance's current factor type is compared with the chosen one before it is
		/// overwritten; only a change triggers the rebuild.
		/// </summary>
		private void m_buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.m_controlTraceAnalystSetting3D.CurrentInstace.Parameter.TraceAnalystParameter.TraceFactorType != this.m_controlTraceAnalystSetting3D.FactorType)
				{
					// Removes drawn geometry and children from every element that has any, before
					// the element list itself is cleared.
					foreach (NetElement3D current in this.m_controlTraceAnalystSetting3D.CurrentInstace.NetElements)
					{
						if (current.NetElements.Count > 0)
						{
							this.m_controlTraceAnalystSetting3D.CurrentInstace.RemoveGeometry(current);
							current.NetElements.Clear();
						}
					}
					// Recreates a single start root, a BeginNode stop or a StartEdge edge, and
					// makes it the only active element.
					switch (this.m_controlTraceAnalystSetting3D.FactorType)
					{
					case TraceAnalystParameter.FactorType.Node:
					{
						this.m_controlTraceAnalystSetting3D.CurrentInstace.NetElements.Clear();
						NetElement3D netElement3D = this.m_controlTraceAnalystSetting3D.CurrentInstace.CreateNetElement(SuperMap.Desktop.Properties.NetworkAnalystResources.String_BeginNode, Element3DType.BeginStop);
						this.m_controlTraceAnalystSetting3D.CurrentInstace.ActiveElements.Clear();
						this.m_controlTraceAnalystSetting3D.CurrentInstace.ActiveElements.Add(netElement3D);
						break;
					}
					case TraceAnalystParameter.FactorType.Edge:
					{
						this.m_controlTraceAnalystSetting3D.CurrentInstace.NetElements.Clear();
						NetElement3D netElement3D2 = this.m_controlTraceAnalystSetting3D.CurrentInstace.CreateNetElement(SuperMap.Desktop.Properties.NetworkAnalystResources.String_StartEdge, Element3DType.BeginEdge);
						this.m_controlTraceAnalystSetting3D.CurrentInstace.ActiveElements.Clear();
						this.m_controlTraceAnalystSetting3D.CurrentInstace.ActiveElements.Add(netElement3D2);
						break;
					}
					}
					(this.m_controlTraceAnalystSetting3D.CurrentInstace as Instance3DTraceSingle).DeleteDatasetByFactorType(this.m_controlTraceAnalystSetting3D.FactorType);
					(this.m_controlTraceAnalystSetting3D.CurrentInstace as Instance3DTraceSingle).CreatDatasetByFactorType(this.m_controlTraceAnalystSetting3D.FactorType);
					// The element list was cleared above, so the ResultData root is recreated
					// after the datasets for the new mode are in place.
					this.m_controlTraceAnalystSetting3D.CurrentInstace.CreateNetElement(SuperMap.Desktop.Properties.NetworkAnalystResources.String_ResultData, Element3DType.ResultRoot);
					this.m_controlTraceAnalystSetting3D.CurrentInstace.NetLayer.NetForm.Refresh();
				}
				// These three settings are applied on every OK, whether or not the factor type
				// changed.
				this.m_controlTraceAnalystSetting3D.CurrentInstace.Parameter.TraceAnalystParameter.TraceFactorType = this.m_controlTraceAnalystSetting3D.FactorType;
				this.m_controlTraceAnalystSetting3D.CurrentInstace.Parameter.TraceAnalystParameter.TraceSingleType = this.m_controlTraceAnalystSetting3D.TraceSingleType;
				this.m_controlTraceAnalystSetting3D.CurrentInstace.Parameter.TraceAnalystParameter.IsLoopsValid = this.m_controlTraceAnalystSetting3D.IsLoopValid;
				this.m_controlTraceAnalystSetting3D.CurrentInstace.NetLayer.NetForm.SetTipsText();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				// Set even when an exception was logged above; setting DialogResult also closes
				// the modal dialog.
				base.DialogResult = DialogResult.OK;
			}
		}
	}
}
