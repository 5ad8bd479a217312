using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Properties;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _FormPrjCoordSysDescription : UIForm
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private UITextBox m_textBoxDescription;
		
		/// <summary>
		/// 清理所有正在使用的资源。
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
		
		#region
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.m_textBoxDescription = new SuperMap.Desktop.UI.UITextBox();
            this.SuspendLayout();
            // 
            // m_textBoxDescription
            // 
            this.m_textBoxDescription.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_textBoxDescription.Location = new System.Drawing.Point(0, 0);
            this.m_textBoxDescription.Multiline = true;
            this.m_textBoxDescription.Name = "m_textBoxDescription";
            this.m_textBoxDescription.ReadOnly = true;
            this.m_textBoxDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_textBoxDescription.Size = new System.Drawing.Size(240, 259);
            this.m_textBoxDescription.TabIndex = 0;
            // 
            // _FormPrjCoordSysDescription
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(240, 259);
            this.Controls.Add(this.m_textBoxDescription);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(246, 291);
            this.Name = "_FormPrjCoordSysDescription";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormPrjCoordSysDescription";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		
		public _FormPrjCoordSysDescription()
		{
			InitializeComponent();
		}
		
		public PrjCoordSys PrjCoordSys
		{
			
			set
			{
				Text = value.Name;
				String[] informationLables = this.GetInforLabels(value);
				string titleString = String.Empty;
				string strBuilder = _LoadMyFavoritePrjCoordSys.SetInformation(titleString, informationLables, value);
				// A non-earth system keeps the no-parameter note that GetInforLabels wrote.
				if (value.Type != PrjCoordSysType.NonEarth)
				{
					m_textBoxDescription.Text = strBuilder;
				}
			}
		}
		
		/// <summary>
		/// 根据 PrjCoordSys 是否为投影坐标系，返回需要展示的字段集合
		/// </summary>
		private String[] GetInforLabels(PrjCoordSys prjCoorSys)
		{
		    System.Collections.Generic.List<string> labelResult = new System.Collections.Generic.List<string>();
			labelResult.Clear();
			try
			{
			    string[] geoCoordSyslabels = new[] { ControlsResources.String_GeoCoordSys_GeodeticCoordinateSystem, 
				    ControlsResources.String_GeoCoordSys_ReferenceSpheroid, 
				    ControlsResources.String_GeoSpheroid_Axis, 
				    ControlsResources.String_GeoSpheroid_Flatten 
				};
			    string[] projectionFieldLabels = new[] { ControlsResources.String_GeoCoordSys, 
				    ControlsResources.String_Projection_ProjectionType, 
				    ControlsResources.String_CentralMeridian, 
				    ControlsResources.String_PrjParameter_CentralParallel, 
				    ControlsResources.String_PrjParameter_StandardParallel1, 
				    ControlsResources.String_PrjParameter_StandardParallel2, 
				    ControlsResources.String_PrjParameter_FalseEasting, 
				    ControlsResources.String_PrjParameter_FalseNorthing, 
				    ControlsResources.String_PrjParameter_ScaleFactor, 
				    ControlsResources.String_PrjParameter_Azimuth, 
				    ControlsResources.String_PrjParameter_FirstPointLongitude, 
				    ControlsResources.String_PrjParameter_SecondPointLongitude
				};
				if (prjCoorSys.Type == PrjCoordSysType.NonEarth)
				{
					m_textBoxDescription.Text = ControlsResources.String_TextBox_NoProjectionParameter + "--" +
												prjCoorSys.CoordUnit;
				}
				if (prjCoorSys.Type == PrjCoordSysType.EarthLongitudeLatitude)
				{
					labelResult.AddRange(geoCoordSyslabels);
				}
				else
				{
					labelResult.AddRange(geoCoordSyslabels);
					labelResult.AddRange(projectionFieldLabels);
				}
			}
			catch
			{
			}
			return labelResult.ToArray();
		}
	}
}
