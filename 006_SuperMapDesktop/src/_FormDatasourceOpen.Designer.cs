namespace SuperMap.Desktop
{
	partial class _FormDatasourceOpen
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private SuperMap.Desktop.UI.UIButton m_buttonCancel;
		private SuperMap.Desktop.UI.UIButton m_buttonOK;
		private SuperMap.Desktop.UI._ButtonBar m_ButtonBar;
		private _DatasourceOpen m_datasourceInfo;

		/// <summary>
		/// Disposes resources used by the control.
		/// </summary> 
		/// <param name="disposing">true if managed resources should be
		/// disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			SuperMap.Data.DatasourceConnectionInfo datasourceConnectionInfo1 = new SuperMap.Data.DatasourceConnectionInfo();
		    this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
			this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
			this.m_ButtonBar = new SuperMap.Desktop.UI._ButtonBar();
			this.m_datasourceInfo = new SuperMap.Desktop._DatasourceOpen();
            this.SuspendLayout();
			
			// 
			// m_buttonCancel
			// 
			this.m_buttonCancel.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_buttonCancel.Location = new System.Drawing.Point(461, 238);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new System.Drawing.Size(75, 21);
			this.m_buttonCancel.TabIndex = 4;
			this.m_buttonCancel.Text = "cancel";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			// 
			// m_buttonOK
			// 
			this.m_buttonOK.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_buttonOK.Location = new System.Drawing.Point(378, 238);
			this.m_buttonOK.Name = "m_buttonOK";
			this.m_buttonOK.Size = new System.Drawing.Size(75, 21);
			this.m_buttonOK.TabIndex = 3;
			this.m_buttonOK.Text = "open";
			this.m_buttonOK.UseVisualStyleBackColor = true;
			this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
			// 
			// m_ButtonBar
			// 
			this.m_ButtonBar.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.m_ButtonBar.Location = new System.Drawing.Point(0, -1);
			this.m_ButtonBar.Name = "m_ButtonBar";
			this.m_ButtonBar.Size = new System.Drawing.Size(138, 273);
			this.m_ButtonBar.TabIndex = 1;
			this.m_ButtonBar.Text = "_ButtonBar1";
			// 
			// m_datasourceInfo
			// 
			this.m_datasourceInfo.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.m_datasourceInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.m_datasourceInfo.BackColor = System.Drawing.Color.Transparent;
			datasourceConnectionInfo1.Alias = "SQLPlus";
			datasourceConnectionInfo1.Database = "";
			datasourceConnectionInfo1.Driver = "";
			datasourceConnectionInfo1.EngineType = SuperMap.Data.EngineType.SQLPlus;
			datasourceConnectionInfo1.IsAutoConnect = true;
			datasourceConnectionInfo1.IsOpenLinkTable = false;
			datasourceConnectionInfo1.IsReadOnly = false;
			datasourceConnectionInfo1.Password = "";
			datasourceConnectionInfo1.Server = "";
			datasourceConnectionInfo1.User = "";
			this.m_datasourceInfo.DatasourceConnectionInfo = new SuperMap.Data.DatasourceConnectionInfo[] {
				datasourceConnectionInfo1};
			this.m_datasourceInfo.Location = new System.Drawing.Point(143, 2);
			this.m_datasourceInfo.Name = "m_datasourceInfo";
			this.m_datasourceInfo.Size = new System.Drawing.Size(403, 170);
			this.m_datasourceInfo.TabIndex = 2;
			// 
			// _FormDatasourceOpen
			// 
			this.AcceptButton = this.m_buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_buttonCancel;
			this.ClientSize = new System.Drawing.Size(548, 271);
			this.Controls.Add(this.m_datasourceInfo);
			this.Controls.Add(this.m_ButtonBar);
			this.Controls.Add(this.m_buttonCancel);
			this.Controls.Add(this.m_buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_FormDatasourceOpen";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "_FormDatasourceOpen";
			this.ResumeLayout(false);
		}
	}
}
