/*
 * Dialog that saves a snapshot of a 3D scene to an image file. The caller must set SceneControl
 * before OK is pressed; the setter stores the scene and shows its pixel size in read-only boxes.
 * Typing a path enables OK, and enables the transparent-background option only for .png. OK
 * renders the scene to a bitmap and picks the format from the file extension. It writes raster
 * formats through Bitmap.Save and metafiles through SaveBitmapAsMetafile, then warns about map
 * themes that use flow or overlap avoidance, reports success and closes. Failures are logged and
 * leave the dialog open.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.UI;
using ImageFormat = System.Drawing.Imaging.ImageFormat;
using Rectangle = System.Drawing.Rectangle;
using RealspaceViewProperties = SuperMap.Desktop.Properties.RealspaceViewResources;

namespace SuperMap.Desktop
{
    internal class _FormSceneSavePicture : SuperMap.Desktop.UI.UIForm
    {
        private System.ComponentModel.IContainer components;
        private SuperMap.Desktop.UI.UILabel m_LabelFile;
        private SuperMap.Desktop.UI.UIButton m_ButtonOK;
        private SuperMap.Desktop.UI.UIButton m_ButtonCancel;
        private SuperMap.Desktop.UI.UICheckBox m_CheckBoxBackTransparent;
        private SuperMap.Desktop.UI.UIGroupBox m_GroupBox;
        private SuperMap.Desktop.UI.UITextBoxWithButton m_textBoxWithButton;
        private SuperMap.Desktop.UI.UITextBox m_textBoxHeight;
        private SuperMap.Desktop.UI.UILabel m_labelHeight;
        private SuperMap.Desktop.UI.UITextBox m_textBoxWidth;
        private SuperMap.Desktop.UI.UILabel m_labelWidth;
        /// <summary>
        /// Set only through the SceneControl setter and read by the OK handler; pressing OK before
        /// the setter runs throws, and the failure is logged.
        /// </summary>
        private Scene m_Scene;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_LabelFile = new SuperMap.Desktop.UI.UILabel();
            this.m_ButtonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_ButtonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_CheckBoxBackTransparent = new SuperMap.Desktop.UI.UICheckBox();
            this.m_GroupBox = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxHeight = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelHeight = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxWidth = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelWidth = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxWithButton = new SuperMap.Desktop.UI.UITextBoxWithButton();
            this.m_GroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_LabelFile
            // 
            this.m_LabelFile.AutoSize = true;
            this.m_LabelFile.Location = new System.Drawing.Point(6, 29);
            this.m_LabelFile.Name = "m_LabelFile";
            this.m_LabelFile.Size = new System.Drawing.Size(59, 12);
            this.m_LabelFile.TabIndex = 0;
            this.m_LabelFile.Text = "LabelFile";
            // 
            // m_ButtonOK
            // 
            this.m_ButtonOK.Location = new System.Drawing.Point(186, 144);
            this.m_ButtonOK.Name = "m_ButtonOK";
            this.m_ButtonOK.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonOK.TabIndex = 1;
            this.m_ButtonOK.Text = "OK";
            this.m_ButtonOK.UseVisualStyleBackColor = true;
            this.m_ButtonOK.Click += new System.EventHandler(this.m_ButtonOK_Click);
            // 
            // m_ButtonCancel
            // 
            this.m_ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_ButtonCancel.Location = new System.Drawing.Point(267, 144);
            this.m_ButtonCancel.Name = "m_ButtonCancel";
            this.m_ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonCancel.TabIndex = 2;
            this.m_ButtonCancel.Text = "Cancel";
            this.m_ButtonCancel.UseVisualStyleBackColor = true;
            this.m_ButtonCancel.Click += new System.EventHandler(this.m_ButtonCancel_Click);
            // 
            // m_CheckBoxBackTransparent
            // 
            this.m_CheckBoxBackTransparent.AutoSize = true;
            this.m_CheckBoxBackTransparent.Location = new System.Drawing.Point(216, 58);
            this.m_CheckBoxBackTransparent.Name = "m_CheckBoxBackTransparent";
            this.m_CheckBoxBackTransparent.Size = new System.Drawing.Size(114, 16);
            this.m_CheckBoxBackTransparent.TabIndex = 6;
            this.m_CheckBoxBackTransparent.Text = "BackTransparent";
            this.m_CheckBoxBackTransparent.UseVisualStyleBackColor = true;
            // 
            // m_GroupBox
            // 
            this.m_GroupBox.Controls.Add(this.m_textBoxHeight);
            this.m_GroupBox.Controls.Add(this.m_labelHeight);
            this.m_GroupBox.Controls.Add(this.m_textBoxWidth);
            this.m_GroupBox.Controls.Add(this.m_labelWidth);
            this.m_GroupBox.Controls.Add(this.m_textBoxWithButton);
            this.m_GroupBox.Controls.Add(this.m_CheckBoxBackTransparent);
            this.m_GroupBox.Controls.Add(this.m_LabelFile);
            this.m_GroupBox.Location = new System.Drawing.Point(12, 12);
            this.m_GroupBox.Name = "m_GroupBox";
            this.m_GroupBox.Size = new System.Drawing.Size(338, 126);
            this.m_GroupBox.TabIndex = 0;
            this.m_GroupBox.TabStop = false;
            this.m_GroupBox.Text = "GroupBox";
            // 
            // m_textBoxHeight
            // 
            this.m_textBoxHeight.Location = new System.Drawing.Point(88, 91);
            this.m_textBoxHeight.Name = "m_textBoxHeight";
            this.m_textBoxHeight.ReadOnly = true;
            this.m_textBoxHeight.Size = new System.Drawing.Size(100, 21);
            this.m_textBoxHeight.TabIndex = 5;
            // 
            // m_labelHeight
            // 
            this.m_labelHeight.AutoSize = true;
            this.m_labelHeight.Location = new System.Drawing.Point(6, 94);
            this.m_labelHeight.Name = "m_labelHeight";
            this.m_labelHeight.Size = new System.Drawing.Size(41, 12);
            this.m_labelHeight.TabIndex = 4;
            this.m_labelHeight.Text = "Height";
            // 
            // m_textBoxWidth
            // 
            this.m_textBoxWidth.Location = new System.Drawing.Point(88, 56);
            this.m_textBoxWidth.Name = "m_textBoxWidth";
            this.m_textBoxWidth.ReadOnly = true;
            this.m_textBoxWidth.Size = new System.Drawing.Size(100, 21);
            this.m_textBoxWidth.TabIndex = 3;
            // 
            // m_labelWidth
            // 
            this.m_labelWidth.AutoSize = true;
            this.m_labelWidth.Location = new System.Drawing.Point(6, 59);
            this.m_labelWidth.Name = "m_labelWidth";
            this.m_labelWidth.Size = new System.Drawing.Size(35, 12);
            this.m_labelWidth.TabIndex = 2;
            this.m_labelWidth.Text = "Width";
            // 
            // m_textBoxWithButton
            // 
            this.m_textBoxWithButton.Description = "";
            this.m_textBoxWithButton.FileDialogType = SuperMap.Desktop.UI.FileDialogType.SaveFileDialog;
            this.m_textBoxWithButton.Filter = "";
            this.m_textBoxWithButton.InitialDirectory = null;
            this.m_textBoxWithButton.Location = new System.Drawing.Point(88, 20);
            this.m_textBoxWithButton.MultiSelect = false;
            this.m_textBoxWithButton.Name = "m_textBoxWithButton";
            this.m_textBoxWithButton.Size = new System.Drawing.Size(244, 21);
            this.m_textBoxWithButton.TabIndex = 1;
            this.m_textBoxWithButton.Title = "";
            // 
            // _FormSceneSavePicture
            // 
            this.AcceptButton = this.m_ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_ButtonCancel;
            this.ClientSize = new System.Drawing.Size(354, 173);
            this.Controls.Add(this.m_GroupBox);
            this.Controls.Add(this.m_ButtonCancel);
            this.Controls.Add(this.m_ButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormSceneSavePicture";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormSceneSavePicture";
            this.m_GroupBox.ResumeLayout(false);
            this.m_GroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        public _FormSceneSavePicture()
        {
            InitializeComponent();
            InitializeResources();
            this.m_textBoxWithButton.Filter = RealspaceViewProperties.String_FormSceneSavePicture_Filter;
            this.m_textBoxWithButton.TextChanged += new EventHandler(m_textBoxWithButton_TextChanged);

            // OK and the transparency box start disabled until a usable file name is typed.
            this.m_ButtonOK.Enabled = false;
            this.m_CheckBoxBackTransparent.Enabled = false;
        }

        #region 国际化

        private void InitializeResources()
        {
            try
            {
                this.Text = RealspaceViewProperties.String_FormSceneSavePicture_Title;
                this.m_LabelFile.Text = RealspaceViewProperties.String_FormSceneSavePicture_FileName;
                this.m_GroupBox.Text = RealspaceViewProperties.String_FormSceneSavePicture_Properties;
                this.m_CheckBoxBackTransparent.Text = RealspaceViewProperties.String_FormSceneSavePicture_PNGBackTransparent;
                this.m_ButtonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                this.m_ButtonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
                this.m_labelHeight.Text = RealspaceViewProperties.String_FormSceneSavePicture_Height;
                this.m_labelWidth.Text = RealspaceViewProperties.String_FormSceneSavePicture_Width;
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        private void m_textBoxWithButton_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string fileName = this.m_textBoxWithButton.Text;
                // The name must be longer than 4 characters: "a.png" (5) enables OK, while ".png"
                // (4) or an empty box keeps OK off.
                if (fileName != null && fileName.Length > 4)
                {
                    this.m_ButtonOK.Enabled = true;
                    Path.GetExtension(fileName).ToLower();
                    // The extension test ignores case, so "A.PNG" also enables the transparency
                    // option.
                    if (Path.GetExtension(fileName).ToLower() == ".png")
                    {
                        this.m_CheckBoxBackTransparent.Enabled = true;
                    }
                    else
                    {
                        this.m_CheckBoxBackTransparent.Enabled = false;
                    }
                }
                else
                {
                    this.m_ButtonOK.Enabled = false;
                    this.m_CheckBoxBackTransparent.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        internal SceneControl SceneControl
        {
            set
            {
                this.m_Scene = value.Scene;
                // Width and height come from the control's current size and are shown for
                // information only.
                this.m_textBoxWidth.Text = value.Size.Width.ToString();
                this.m_textBoxHeight.Text = value.Size.Height.ToString();
            }
        }

        private void m_ButtonOK_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.ImageSaveAs);
                
                // The scene is rendered once, before the format is chosen, and the same bitmap
                // feeds every output path.
                System.Drawing.Bitmap bitmap = this.m_Scene.OutputSceneToBitmap();
                // Bmp is the fallback: an extension not listed below, such as ".tif" (only ".tiff"
                // is matched), or no extension at all, writes BMP data under the given name.
                ImageFormat ImageFormat = System.Drawing.Imaging.ImageFormat.Bmp;
                #region 判断保存的图片类型
                string extension = Path.GetExtension(this.m_textBoxWithButton.Text).ToLower();
                switch (extension)
                {
                    case ".bmp":
                        ImageFormat = System.Drawing.Imaging.ImageFormat.Bmp;
                        break;
                    case ".emf":
                        ImageFormat = System.Drawing.Imaging.ImageFormat.Emf;
                        break;
                    case ".jpg":
                    case ".jpeg":
                        ImageFormat = System.Drawing.Imaging.ImageFormat.Jpeg;
                        break;
                    case ".png":
                        ImageFormat = System.Drawing.Imaging.ImageFormat.Png;
                        break;
                    case ".gif":
                        ImageFormat = System.Drawing.Imaging.ImageFormat.Gif;
                        break;
                    case ".tiff":
                        ImageFormat = System.Drawing.Imaging.ImageFormat.Tiff;
                        break;
                    case ".wmf":
                        ImageFormat = System.Drawing.Imaging.ImageFormat.Wmf;
                        break;
                    default:
                        break;
                }

                #endregion
                // Transparency applies only to PNG with the box checked. MakeTransparent clears
                // every pure black pixel, including black inside the scene and not only the
                // background.
                if (ImageFormat == System.Drawing.Imaging.ImageFormat.Png
                    && this.m_CheckBoxBackTransparent.Checked)
                {
                    bitmap.MakeTransparent(System.Drawing.Color.Black);
                }

                // GDI+ has no encoder for EMF or WMF, so for these the bitmap is drawn into a
                // metafile instead; the last argument selects conversion to WMF.
                if (ImageFormat.Equals(System.Drawing.Imaging.ImageFormat.Emf)
                    || ImageFormat.Equals(System.Drawing.Imaging.ImageFormat.Wmf))
                {
                    SaveBitmapAsMetafile(bitmap, this.m_textBoxWithButton.Text,
                        ImageFormat.Equals(System.Drawing.Imaging.ImageFormat.Wmf));
                }
                else
                {
                    bitmap.Save(this.m_textBoxWithButton.Text, ImageFormat);
                }

                // Only the first Map-type 3D layer is checked. The outer break ends the search
                // whether or not a warning was output, and each inner break stops at the first
                // warning, so at most one notice is written.
                foreach (Layer3D item in this.m_Scene.Layers)
                {
                    if (item.Type == Layer3DType.Map)
                    {
                        Layer3DMap map3d = (Layer3DMap)item;
                        Layers layers = map3d.Map.Layers;
                        foreach (Layer layer in layers)
                        {
                            // Layers without a theme are skipped. Graduated-symbol themes are
                            // checked for flow only, while graph and label themes are checked for
                            // flow or overlap avoidance.
                            if (layer.Theme == null)
                            {
                                continue;
                            }
                            if (layer.Theme.Type == ThemeType.GraduatedSymbol)
                            {
                                if (((ThemeGraduatedSymbol)layer.Theme).IsFlowEnabled)
                                {
                                    Application.ActiveApplication.Output.Output(RealspaceViewProperties.String_OutputImage_AvoidAndFlowEnabled, InfoType.Information);
                                    break;
                                }
                            }
                            else if (layer.Theme.Type == ThemeType.Graph)
                            {
                                if (((ThemeGraph)layer.Theme).IsFlowEnabled || ((ThemeGraph)layer.Theme).IsOverlapAvoided)
                                {
                                    Application.ActiveApplication.Output.Output(RealspaceViewProperties.String_OutputImage_AvoidAndFlowEnabled, InfoType.Information);
                                    break;
                                }
                            }
                            else if (layer.Theme.Type == ThemeType.Label)
                            {
                                if (((ThemeLabel)layer.Theme).IsFlowEnabled || ((ThemeLabel)layer.Theme).IsOverlapAvoided)
                                {
                                    Application.ActiveApplication.Output.Output(RealspaceViewProperties.String_OutputImage_AvoidAndFlowEnabled, InfoType.Information);
                                    break;
                                }
                            }
                        }
                        break;
                    }
                }
                string info = RealspaceViewProperties.String_FormSceneSavePicture_Successed;
                // The file path is passed as the first format argument of the success message.
                info = string.Format(info, this.m_textBoxWithButton.Text);
                Application.ActiveApplication.Output.Output(info, InfoType.Information);
                // Close comes before FunctionSuccess, so success is recorded only after the save
                // and the theme check have both finished without throwing.
                this.Close();
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.ImageSaveAs);

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ImageSaveAs);
            }
            finally
            {
                // The cursor is restored after success and failure alike.
                this.Cursor = Cursors.Default;
            }
        }

        private void m_ButtonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// GDI mapping-mode value named MM_ANISOTROPIC, passed to both conversion calls.
        /// </summary>
        private const int MM_ANISOTROPIC = 8;
        /// <summary>
        /// Flag that makes GdipEmfToWmfBits put a placeable WMF header in front of the output.
        /// </summary>
        private const int EmfToWmfBitsFlagsIncludePlaceable = 2;

        /// <summary>
        /// GDI+ function that converts an enhanced-metafile handle into WMF bytes.
        /// </summary>
        [DllImport("gdiplus.dll")]
        private static extern uint GdipEmfToWmfBits(IntPtr hEmf, uint bufferSize, byte[] buffer, int mappingMode, int flags);

        /// <summary>
        /// Frees the handle obtained from Metafile.GetHenhmetafile.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern bool DeleteEnhMetaFile(IntPtr hEmf);

        /// <summary>
        /// Writes the bitmap as a metafile holding one picture. For EMF the metafile is created on
        /// the file itself, so drawing into and disposing it writes the file, and the method
        /// returns early. For WMF it is recorded into a memory stream, converted to WMF bytes
        /// through GDI+, and written with File.WriteAllBytes, which replaces any existing file.
        /// </summary>
        private void SaveBitmapAsMetafile(System.Drawing.Bitmap bitmap, string fileName, bool wmf)
        {
            // The bounds in pixels equal the bitmap size, so an 800×600 bitmap gives a frame and
            // drawing area of 0,0,800,600 and the picture is copied one to one.
            Rectangle bounds = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
            using (MemoryStream stream = new MemoryStream())
            using (System.Drawing.Graphics reference = this.CreateGraphics())
            {
                Metafile metafile;
                // The form's device context serves only as the metafile's reference device. It is
                // released as soon as the metafile has been constructed, or if construction
                // throws.
                IntPtr hdc = reference.GetHdc();
                try
                {
                    metafile = wmf
                        ? new Metafile(stream, hdc, bounds, MetafileFrameUnit.Pixel, EmfType.EmfOnly)
                        : new Metafile(fileName, hdc, bounds, MetafileFrameUnit.Pixel, EmfType.EmfOnly);
                }
                finally
                {
                    reference.ReleaseHdc(hdc);
                }
                using (metafile)
                {
                    // The drawing Graphics is disposed before the handle is taken, so the
                    // recording is finished when it is converted.
                    using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(metafile))
                    {
                        graphics.DrawImage(bitmap, bounds);
                    }
                    if (!wmf)
                    {
                        return;
                    }
                    IntPtr hEmf = metafile.GetHenhmetafile();
                    try
                    {
                        // The call is made twice: the first call, with a null buffer, returns the
                        // byte count, and the second fills an array of that size.
                        uint size = GdipEmfToWmfBits(hEmf, 0, null, MM_ANISOTROPIC, EmfToWmfBitsFlagsIncludePlaceable);
                        byte[] data = new byte[size];
                        GdipEmfToWmfBits(hEmf, size, data, MM_ANISOTROPIC, EmfToWmfBitsFlagsIncludePlaceable);
                        File.WriteAllBytes(fileName, data);
                    }
                    finally
                    {
                        // The handle is deleted even when the conversion or the file write fails.
                        DeleteEnhMetaFile(hEmf);
                    }
                }
            }
        }
    }
}
