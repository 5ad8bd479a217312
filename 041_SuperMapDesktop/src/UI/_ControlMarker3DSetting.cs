using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.UI;

namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// 三维点符号的设置面板：编辑 GeoStyle3D 的符号颜色，每次修改后触发 GeoStyle3DChanged。
	/// 栅格符号自带颜色，此时颜色不可改。
	/// </summary>
	internal class _ControlMarker3DSetting : UIUserControl
	{
		private SuperMap.Data.GeoStyle3D m_geoStyle3D;
		private bool m_isRasterSymbol;
		private Label m_labelColor;
		private Button m_buttonColor;

		public event GeoStyle3DChangedEventHandler GeoStyle3DChanged;

		public _ControlMarker3DSetting()
		{
			this.m_labelColor = new Label();
			this.m_labelColor.Text = "Color";
			this.m_labelColor.AutoSize = true;
			this.m_labelColor.Location = new Point(8, 12);
			this.m_buttonColor = new Button();
			this.m_buttonColor.Location = new Point(80, 8);
			this.m_buttonColor.Size = new Size(60, 22);
			this.m_buttonColor.Click += new EventHandler(this.m_buttonColor_Click);
			this.Controls.Add(this.m_labelColor);
			this.Controls.Add(this.m_buttonColor);
			this.Size = new Size(200, 40);
		}

		public SuperMap.Data.GeoStyle3D GeoStyle3D
		{
			get
			{
				return this.m_geoStyle3D;
			}
			set
			{
				if (value != null)
				{
					this.m_geoStyle3D = value;
					this.UpdateControlValue();
				}
			}
		}

		/// <summary>
		/// 当前符号是否为栅格符号
		/// </summary>
		public bool IsRasterSymbol
		{
			get
			{
				return this.m_isRasterSymbol;
			}
			set
			{
				this.m_isRasterSymbol = value;
			}
		}

		/// <summary>
		/// 按当前风格和符号类型刷新界面
		/// </summary>
		public void UpdateControlValue()
		{
			this.m_buttonColor.Enabled = this.m_geoStyle3D != null && !this.m_isRasterSymbol;
			this.m_buttonColor.BackColor = this.m_geoStyle3D != null ? this.m_geoStyle3D.MarkerColor : SystemColors.Control;
		}

		private void m_buttonColor_Click(object sender, EventArgs e)
		{
			if (this.m_geoStyle3D == null)
			{
				return;
			}
			using (ColorDialog dialog = new ColorDialog())
			{
				dialog.Color = this.m_geoStyle3D.MarkerColor;
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					this.m_geoStyle3D.MarkerColor = dialog.Color;
					this.UpdateControlValue();
					if (this.GeoStyle3DChanged != null)
					{
						this.GeoStyle3DChanged(this, new GeoStyle3DChangedEventArgs(this.m_geoStyle3D));
					}
				}
			}
		}
	}
}
