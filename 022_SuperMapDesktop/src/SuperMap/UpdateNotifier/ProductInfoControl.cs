/*
 * Shows one product's update entry as a bordered row. The constructor builds the controls and
 * swaps in localized texts. Assigning Product then fills in the name, description and icon, and
 * appends the version to the localized current-version text. The link opens Explorer with the
 * product's update tool selected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;


namespace SuperMap.UpdateNotifier
{
	partial  class ProductInfoControl : UserControl
	{
		ProductUpdate m_product;
		public ProductUpdate Product
		{
			get
			{
				return this.m_product;
			}
			set 
			{
				// The value must not be null, because its members are read straight away.
				this.m_product = value;
				this.m_labelName.Text = ProductUpdate.GetProductTypeName(m_product.ProductType);
				this.m_labelCurrent.Text += m_product.CurrentVer;
				this.m_labelDescription.Text = m_product.Description;
				this.pictureBoxIcon.Image = m_product.ProductIcon;
			}
		}

		public ProductInfoControl()
		{
			InitializeComponent();
			InitializeResource();
		}

		private void InitializeResource()
		{
			m_labelCurrent.Text = SuperMap.Desktop.Properties.AssistanceResources.String_Update_IsTheNewestVersion;
			m_linkLabelOpen.Text = SuperMap.Desktop.Properties.AssistanceResources.String_Update_OpenContents;
		}


		private void linkLabelWeb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				ProcessStartInfo info = new ProcessStartInfo();
				info.FileName = Path.Combine(Environment.ExpandEnvironmentVariables("%SystemRoot%"), "Explorer.exe");
				// Quotes the path so that spaces in it survive. Any failure to start Explorer is
				// caught below and shows nothing.
				info.Arguments = "/e,/select," + '\"' + Product.UpdateToolName + '\"';
				Process.Start(info);
			}
			catch (Exception)
			{
			}

		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			using (Pen p = new Pen(Color.Black))
			{
				e.Graphics.DrawLine(p, new Point(0, 0), new Point(0, Height - 1));
				// Draws the left and right borders. With the designer width of 299, the right one
				// falls at x = 296.
				e.Graphics.DrawLine(p, new Point(this.Width - 3, 0), new Point(this.Width - 3, this.Height - 1));
			}


		}
	}
}
