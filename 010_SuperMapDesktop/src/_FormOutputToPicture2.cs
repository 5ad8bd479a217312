using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Outputs the layout of a layout window to a picture file: its name (the extension picks the
    /// format), its width in pixels (the height keeps the layout's proportions) and, for PNG, a
    /// transparent background.
    /// </summary>
    internal class _FormOutputToPicture2 : SuperMap.Desktop.UI.UIForm
    {
        private readonly TextBox m_textBoxFileName = new TextBox();
        private readonly Button m_buttonBrowse = new Button();
        private readonly NumericUpDown m_numericUpDownWidth = new NumericUpDown();
        private readonly CheckBox m_checkBoxPNGBackTransparent = new CheckBox();
        private readonly Button m_buttonOK = new Button();
        private readonly Button m_buttonCancel = new Button();

        public _FormOutputToPicture2()
        {
            this.Text = LayoutViewResources.String_FormOutputToPicture2_Title;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(400, 150);

            Label labelFileName = new Label { Text = LayoutViewResources.String_FormOutputToPicture2_FileName, Location = new Point(10, 15), AutoSize = true };
            this.m_textBoxFileName.SetBounds(100, 12, 250, 21);
            this.m_buttonBrowse.SetBounds(355, 11, 35, 23);
            this.m_buttonBrowse.Text = "...";
            this.m_buttonBrowse.Click += new EventHandler(m_buttonBrowse_Click);
            Label labelWidth = new Label { Text = LayoutViewResources.String_FormOutputToPicture2_Width, Location = new Point(10, 47), AutoSize = true };
            this.m_numericUpDownWidth.SetBounds(100, 44, 100, 21);
            this.m_numericUpDownWidth.Minimum = 1;
            this.m_numericUpDownWidth.Maximum = 20000;
            this.m_numericUpDownWidth.Value = 1024;
            this.m_checkBoxPNGBackTransparent.Text = LayoutViewResources.String_FormOutputToPicture2_PNGBackTransparent;
            this.m_checkBoxPNGBackTransparent.SetBounds(10, 75, 380, 21);
            this.m_buttonOK.Text = Properties.Resources.String_Button_OK;
            this.m_buttonOK.SetBounds(230, 115, 75, 23);
            this.m_buttonOK.Click += new EventHandler(m_buttonOK_Click);
            this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;
            this.m_buttonCancel.SetBounds(315, 115, 75, 23);
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.m_buttonOK;
            this.CancelButton = this.m_buttonCancel;
            this.Controls.AddRange(new Control[] { labelFileName, this.m_textBoxFileName, this.m_buttonBrowse, labelWidth, this.m_numericUpDownWidth, this.m_checkBoxPNGBackTransparent, this.m_buttonOK, this.m_buttonCancel });
        }

        /// <summary>
        /// The layout control whose layout is output.
        /// </summary>
        public MapLayoutControl MapLayoutControl { get; set; }

        public string FileName
        {
            get { return this.m_textBoxFileName.Text; }
            set { this.m_textBoxFileName.Text = value; }
        }

        public int PictureWidth
        {
            get { return Convert.ToInt32(this.m_numericUpDownWidth.Value); }
            set { this.m_numericUpDownWidth.Value = value; }
        }

        public bool IsPNGBackTransparent
        {
            get { return this.m_checkBoxPNGBackTransparent.Checked; }
            set { this.m_checkBoxPNGBackTransparent.Checked = value; }
        }

        /// <summary>
        /// Writes the picture: the layout drawn at the chosen width into the file, in the format its
        /// extension names (BMP, JPG, GIF, TIF, else PNG). Answers whether the file was written.
        /// </summary>
        public bool Output()
        {
            if (this.MapLayoutControl == null || string.IsNullOrEmpty(this.FileName))
            {
                return false;
            }
            SuperMap.Layout.MapLayout mapLayout = this.MapLayoutControl.MapLayout;
            Rectangle2D bounds = mapLayout.Bounds;
            int width = this.PictureWidth;
            int height = (bounds.Right > bounds.Left && bounds.Top > bounds.Bottom) ? Math.Max(1, (int)Math.Round(width * (bounds.Top - bounds.Bottom) / (bounds.Right - bounds.Left))) : width;
            mapLayout.ImageSize = new Size(width, height);
            ImageFormat format = GetImageFormat(this.FileName);
            using (Bitmap bitmap = mapLayout.OutputLayoutToBitmap())
            {
                if (format == ImageFormat.Png && this.IsPNGBackTransparent)
                {
                    bitmap.MakeTransparent(mapLayout.Paper.BackgroundColor);
                }
                bitmap.Save(this.FileName, format);
            }
            return File.Exists(this.FileName);
        }

        internal static ImageFormat GetImageFormat(string fileName)
        {
            switch (Path.GetExtension(fileName).ToLowerInvariant())
            {
                case ".bmp":
                    return ImageFormat.Bmp;
                case ".jpg":
                case ".jpeg":
                    return ImageFormat.Jpeg;
                case ".gif":
                    return ImageFormat.Gif;
                case ".tif":
                case ".tiff":
                    return ImageFormat.Tiff;
                default:
                    return ImageFormat.Png;
            }
        }

        private void m_buttonBrowse_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "PNG (*.png)|*.png|BMP (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|GIF (*.gif)|*.gif|TIFF (*.tif)|*.tif";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.FileName = dialog.FileName;
                }
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (Output())
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.None);
            }
        }
    }
}
