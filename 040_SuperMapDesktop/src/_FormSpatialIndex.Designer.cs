namespace SuperMap.Desktop
{
	partial class _FormSpatialIndex
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
			this.m_buttonCertain = new SuperMap.Desktop.UI.UIButton();
			this.m_panelSpatial = new SuperMap.Desktop.UI.UIPanel();
			this.m_setSpatialIndexControl = new SuperMap.Desktop.UI.SetSpatialIndexControl();
			this.m_panelSpatial.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_buttonCancel
			// 
			this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_buttonCancel.Location = new System.Drawing.Point(176, 384);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.m_buttonCancel.TabIndex = 2;
			this.m_buttonCancel.Text = "cancel";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			// 
			// m_buttonCertain
			// 
			this.m_buttonCertain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonCertain.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_buttonCertain.Location = new System.Drawing.Point(95, 384);
			this.m_buttonCertain.Name = "m_buttonCertain";
			this.m_buttonCertain.Size = new System.Drawing.Size(75, 23);
			this.m_buttonCertain.TabIndex = 1;
			this.m_buttonCertain.Text = "ok";
			this.m_buttonCertain.UseVisualStyleBackColor = true;
			this.m_buttonCertain.Click += new System.EventHandler(this.m_buttonCertain_Click);
			// 
			// m_panelSpatial
			// 
			this.m_panelSpatial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.m_panelSpatial.BackColor = System.Drawing.Color.Transparent;
			this.m_panelSpatial.Controls.Add(this.m_setSpatialIndexControl);
			this.m_panelSpatial.Location = new System.Drawing.Point(8, 7);
			this.m_panelSpatial.Name = "m_panelSpatial";
			this.m_panelSpatial.Size = new System.Drawing.Size(245, 371);
			this.m_panelSpatial.TabIndex = 0;
			// 
			// m_setSpatialIndexControl
			// 
			this.m_setSpatialIndexControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.m_setSpatialIndexControl.DataInfos = null;
			this.m_setSpatialIndexControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_setSpatialIndexControl.Location = new System.Drawing.Point(0, 0);
			this.m_setSpatialIndexControl.Name = "m_setSpatialIndexControl";
			this.m_setSpatialIndexControl.Size = new System.Drawing.Size(245, 371);
			this.m_setSpatialIndexControl.TabIndex = 0;
			// 
			// _FormSpatialIndex
			// 
			this.AcceptButton = this.m_buttonCertain;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_buttonCancel;
			this.ClientSize = new System.Drawing.Size(263, 415);
			this.Controls.Add(this.m_panelSpatial);
			this.Controls.Add(this.m_buttonCancel);
			this.Controls.Add(this.m_buttonCertain);
			this.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_FormSpatialIndex";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "SpatialIndex";
			this.m_panelSpatial.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private SuperMap.Desktop.UI.UIButton m_buttonCancel;
		private SuperMap.Desktop.UI.UIButton m_buttonCertain;
		private SuperMap.Desktop.UI.UIPanel m_panelSpatial;
		public SuperMap.Desktop.UI.SetSpatialIndexControl m_setSpatialIndexControl;
	}
}
