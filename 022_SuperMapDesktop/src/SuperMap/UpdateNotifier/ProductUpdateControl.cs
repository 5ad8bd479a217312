/*
 * Shows one updatable product as a row with its icon, name, current and target versions and two
 * links. The constructor sets localized prefixes on the version labels, and assigning Product then
 * appends the versions to them. Both links use the product's update tool path: one launches the
 * tool and the other reveals it in Explorer.
 */
#region Using directives
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
#endregion


namespace SuperMap.UpdateNotifier
{
    //ProductUpdate 中可更新产品的详细信息的封装
    internal partial class ProductUpdateControl : UserControl
    {
        /// <summary>
        /// Backing field for Product; it stays null until the owner assigns a product.
        /// </summary>
        private ProductUpdate m_product;

        public ProductUpdate Product
        {
            get { return m_product; }
            set 
            {
                m_product = value;
                m_labelName.Text = ProductUpdate.GetProductTypeName(m_product.ProductType);
                // Appends to the prefix written by InitializeResource. For example, a localized
                // "Current Version:" followed by the version value gives the full label text.
                m_labelCurrent.Text += m_product.CurrentVer;
                m_labelUpdate.Text += m_product.UpdateVer;
                // The icon comes from the product, replacing the designer's resource image.
                m_pictureBoxIcon.Image = m_product.ProductIcon;
            }
        }

        public ProductUpdateControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the localized text overwrites the designer's
            // placeholder captions.
            InitializeResource();
        }

        private void InitializeResource()
        {
            m_labelCurrent.Text = SuperMap.Desktop.Properties.AssistanceResources.String_Update_Label_CurrentVersion;
            m_labelUpdate.Text = SuperMap.Desktop.Properties.AssistanceResources.String_Update_Label_TargetVersion;
            m_linkLabelUpdate.Text = SuperMap.Desktop.Properties.AssistanceResources.String_Update_UpdateProduct;
            m_linkLabelOpen.Text = SuperMap.Desktop.Properties.AssistanceResources.String_Update_OpenContents;
        }

        private void buttonUpdate_Click(object sender, EventArgs e)
        {

        }

        protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }

        private void linkLabelUpdate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Starts the update tool by its path or name. Any failure, such as a missing file,
                // is caught and ignored, so the click then has no visible effect.
                ProcessStartInfo startInfo = new ProcessStartInfo(Product.UpdateToolName);
                System.Diagnostics.Process.Start(startInfo);
           }
            catch (System.Exception)
            {
            }
        }

        private void linkLabelOpen_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // "/e,/select," opens Explorer with the tool's file highlighted. The quotes keep a
                // path containing spaces as one argument.
                System.Diagnostics.Process.Start(new ProcessStartInfo() 
                { 
                    FileName = Path.Combine(Environment.ExpandEnvironmentVariables("%SystemRoot%"), "Explorer.exe"), 
                    Arguments = "/e,/select,\"" + Product.UpdateToolName + "\""
                });
            }
            catch (System.Exception)
            {
            }
        }
    }
}
