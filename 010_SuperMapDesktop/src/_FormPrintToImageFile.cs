using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Prints the layout of a layout window into image files instead of on a printer: a folder, an
    /// image name and type, and whether each printer page (the layout's horizontal by vertical
    /// paper count) becomes an image of its own, named after the image with its page number.
    /// </summary>
    internal class _FormPrintToImageFile : SuperMap.Desktop.UI.UIForm
    {
        private readonly TextBox m_textBoxSaveDirectory = new TextBox();
        private readonly Button m_buttonBrowse = new Button();
        private readonly TextBox m_textBoxImageName = new TextBox();
        private readonly ComboBox m_comboBoxImageType = new ComboBox();
        private readonly CheckBox m_checkBoxMultiPage = new CheckBox();
        private readonly Button m_buttonOK = new Button();
        private readonly Button m_buttonCancel = new Button();

        public _FormPrintToImageFile()
        {
            this.Text = LayoutViewResources.String_FormPrintToImageFile_LabelImageName;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(400, 180);

            Label labelDirectory = new Label { Text = LayoutViewResources.String_FormPrintToImageFile_LabelSaveDirec, Location = new Point(10, 15), AutoSize = true };
            this.m_textBoxSaveDirectory.SetBounds(100, 12, 250, 21);
            this.m_buttonBrowse.SetBounds(355, 11, 35, 23);
            this.m_buttonBrowse.Text = "...";
            this.m_buttonBrowse.Click += new EventHandler(m_buttonBrowse_Click);
            Label labelName = new Label { Text = LayoutViewResources.String_FormPrintToImageFile_LabelImageName, Location = new Point(10, 47), AutoSize = true };
            this.m_textBoxImageName.SetBounds(100, 44, 290, 21);
            Label labelType = new Label { Text = LayoutViewResources.String_FormPrintToImageFile_LabelImageType, Location = new Point(10, 79), AutoSize = true };
            this.m_comboBoxImageType.SetBounds(100, 76, 120, 21);
            this.m_comboBoxImageType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxImageType.Items.AddRange(new object[] { "png", "bmp", "jpg", "gif", "tif" });
            this.m_comboBoxImageType.SelectedIndex = 0;
            this.m_checkBoxMultiPage.Text = LayoutViewResources.String_FormPrintToImageFile_CheckBoxMultiPageWithPrinterPaper;
            this.m_checkBoxMultiPage.SetBounds(10, 108, 380, 21);
            this.m_buttonOK.Text = Properties.Resources.String_Button_OK;
            this.m_buttonOK.SetBounds(230, 145, 75, 23);
            this.m_buttonOK.Click += new EventHandler(m_buttonOK_Click);
            this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;
            this.m_buttonCancel.SetBounds(315, 145, 75, 23);
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.m_buttonOK;
            this.CancelButton = this.m_buttonCancel;
            this.Controls.AddRange(new Control[] { labelDirectory, this.m_textBoxSaveDirectory, this.m_buttonBrowse, labelName, this.m_textBoxImageName, labelType, this.m_comboBoxImageType, this.m_checkBoxMultiPage, this.m_buttonOK, this.m_buttonCancel });
        }

        /// <summary>
        /// The layout control whose layout is printed.
        /// </summary>
        public MapLayoutControl MapLayoutControl { get; set; }

        public string SaveDirectory
        {
            get { return this.m_textBoxSaveDirectory.Text; }
            set { this.m_textBoxSaveDirectory.Text = value; }
        }

        public string ImageName
        {
            get { return this.m_textBoxImageName.Text; }
            set { this.m_textBoxImageName.Text = value; }
        }

        public string ImageType
        {
            get { return this.m_comboBoxImageType.Text; }
            set { this.m_comboBoxImageType.SelectedItem = value; }
        }

        public bool IsMultiPageWithPrinterPaper
        {
            get { return this.m_checkBoxMultiPage.Checked; }
            set { this.m_checkBoxMultiPage.Checked = value; }
        }

        /// <summary>
        /// The files the print writes: one for the layout, or one per page numbered from 1.
        /// </summary>
        public List<string> GetFileNames()
        {
            List<string> fileNames = new List<string>();
            int pageCount = 1;
            if (this.IsMultiPageWithPrinterPaper && this.MapLayoutControl != null)
            {
                SuperMap.Layout.MapLayout mapLayout = this.MapLayoutControl.MapLayout;
                pageCount = Math.Max(1, mapLayout.HorizontalPaperCount * mapLayout.VerticalPaperCount);
            }
            for (int i = 1; i <= pageCount; i++)
            {
                string name = this.IsMultiPageWithPrinterPaper ? this.ImageName + "_" + i : this.ImageName;
                fileNames.Add(Path.Combine(this.SaveDirectory, name + "." + this.ImageType));
            }
            return fileNames;
        }

        /// <summary>
        /// Writes the images; a file of the same name is replaced only when the user agrees.
        /// Answers the number of images written.
        /// </summary>
        public int Print()
        {
            if (this.MapLayoutControl == null || !Directory.Exists(this.SaveDirectory) || string.IsNullOrEmpty(this.ImageName))
            {
                MessageBox.Show(LayoutViewResources.String_FormPrintToImageFile_LabelMessageSelectDirec, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return 0;
            }
            int written = 0;
            foreach (string fileName in GetFileNames())
            {
                if (File.Exists(fileName)
                    && MessageBox.Show(string.Format(LayoutViewResources.String_FormPrintToImageFile_MessageSameNameFile, fileName), UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    continue;
                }
                using (Bitmap bitmap = this.MapLayoutControl.MapLayout.OutputLayoutToBitmap())
                {
                    bitmap.Save(fileName, _FormOutputToPicture2.GetImageFormat(fileName));
                }
                written++;
            }
            return written;
        }

        private void m_buttonBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.SaveDirectory = dialog.SelectedPath;
                }
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (Print() > 0)
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutPrintToImageFile);
            }
        }
    }
}
