/*
 * A wizard step that collects a logo image, caption, description and detail text for a map
 * release, working against the wizard reached through Container. LoadData reads
 * MapReleaseData.UseLocalData and switches the step between two modes. In local mode the inputs
 * are locked, their handlers removed and the fields filled from UploadInfo. Otherwise handlers are
 * attached and every edit recomputes which wizard buttons are enabled. Save writes the entered
 * values into UploadInfo only outside local mode.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal partial class _ControlStepDepiction : _ControlStep
    {
        /// <summary>
        /// Path of the last logo file that loaded; it stays null until one is chosen, and Save
        /// passes it on as is.
        /// </summary>
        private string m_logoPath;
        /// <summary>
        /// Records whether the four handlers are attached, so RegisterEvents and UnRegisterEvents
        /// act at most once per switch and never stack duplicate handlers.
        /// </summary>
        private bool m_isRegister;

        /// <summary>
        /// Same setup as the other constructor, but no wizard is handed to the base class.
        /// </summary>
        public _ControlStepDepiction()
        {
            InitializeComponent();
            InitializeResources();
            m_isRegister = false;
            // The default picture goes into BackgroundImage, so it stays visible whenever Image is
            // null.
            m_pictureBoxLogo.BackgroundImage = global::SuperMap.Desktop.Properties.NetServicesResources.Image_DefaultMap;
        }

        public _ControlStepDepiction(_FormMapReleaseWizard container)
            : base(container)
        {
            InitializeComponent();
            InitializeResources();
            m_isRegister = false;
            m_pictureBoxLogo.BackgroundImage = global::SuperMap.Desktop.Properties.NetServicesResources.Image_DefaultMap;
        }

        /// <summary>
        /// Replaces the designer's label texts with localized resource strings; it runs after
        /// InitializeComponent, which creates the labels.
        /// </summary>
        private void InitializeResources()
        {
            uiLabel1.Text = SuperMap.Desktop.Properties.NetServicesResources.String_iMapRelease_StepDescribtion_LabelClickAddIcon;
            m_label.Text = SuperMap.Desktop.Properties.NetServicesResources.String_iMapRelease_StepDescribtion_LabelIconSize;
            m_labelCaption.Text = SuperMap.Desktop.Properties.NetServicesResources.String_iMapRelease_StepDescribtion_LabelCaption;
            m_labelDescription.Text = SuperMap.Desktop.Properties.NetServicesResources.String_iMapRelease_StepDescribtion_LabelDescribtion;
            m_labelDetail.Text = SuperMap.Desktop.Properties.NetServicesResources.String_iMapRelease_StepDescribtion_LabelDetail;
        }

        public override string StepTitle
        {
            get
            {
                return SuperMap.Desktop.Properties.NetServicesResources.String_iMapRelease_StepDescribtion;
            }
        }


        private string Caption
        {
            get
            {
                return m_textBoxCaption.Text;
            }
        }

        private string Description
        {
            get
            {
                return m_textBoxDescription.Text;
            }
        }

        private string Detail
        {
            get
            {
                return m_textBoxDetail.Text;
            }
        }

        /// <summary>
        /// Attaches the three TextChanged handlers and the logo click handler, so a logo can be
        /// picked only in non-local mode.
        /// </summary>
        private void RegisterEvents()
        {
            if (!m_isRegister)
            {
                m_textBoxCaption.TextChanged += new EventHandler(m_textBoxCaption_TextChanged);
                m_textBoxDescription.TextChanged += new EventHandler(m_textBoxDescription_TextChanged);
                m_textBoxDetail.TextChanged += new EventHandler(m_textBoxDetail_TextChanged);
                m_pictureBoxLogo.Click += new EventHandler(m_pictureBoxLogo_Click);
                m_isRegister = true;
            }
        }

        /// <summary>
        /// Removing with a new delegate works because delegates compare equal by target and method.
        /// </summary>
        private void UnRegisterEvents()
        {
            if (m_isRegister)
            {
                m_textBoxCaption.TextChanged -= new EventHandler(m_textBoxCaption_TextChanged);
                m_textBoxDescription.TextChanged -= new EventHandler(m_textBoxDescription_TextChanged);
                m_textBoxDetail.TextChanged -= new EventHandler(m_textBoxDetail_TextChanged);
                m_pictureBoxLogo.Click -= new EventHandler(m_pictureBoxLogo_Click);
                m_isRegister = false;
            }
        }

        /// <summary>
        /// Lets the user choose one image file and shows a copy of it. The file is read fully into
        /// memory and closed before decoding, so the image does not keep the file open. Cancelling
        /// the dialog changes nothing.
        /// </summary>
        private void m_pictureBoxLogo_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openDial = new OpenFileDialog();
                openDial.Filter = "图片文件 (*.png;*.jpg;*.jpeg;*.bmp)|*.png;*.jpg;*.jpeg;*.bmp";
                openDial.Multiselect = false;
                if (openDial.ShowDialog() == DialogResult.OK)
                {
                    string fileName = openDial.FileName;
                    // The previous image is released before the new one loads; if loading then
                    // fails, Image stays null and the background picture shows through.
                    if (m_pictureBoxLogo.Image != null)
                    {
                        m_pictureBoxLogo.Image.Dispose();
                        m_pictureBoxLogo.Image = null;
                    }
                    System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    byte[] bytes = new byte[fs.Length];
                    fs.Read(bytes, 0, bytes.Length);
                    fs.Close();
                    System.IO.MemoryStream ms = new System.IO.MemoryStream(bytes);
                    // Image.FromStream expects its stream to stay open for the life of the image,
                    // so a copy is kept and the stream can be closed right after here.
                    using (System.Drawing.Image streamImage = System.Drawing.Image.FromStream(ms))
                    {
                        m_pictureBoxLogo.Image = new System.Drawing.Bitmap(streamImage);
                    }
                    ms.Close();
                    // Set only after the image has loaded, so a failed load keeps the previous
                    // path while the exception goes to the output.
                    m_logoPath = fileName;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Each of the three text handlers only reruns SetControlEnabled(false), so the button
        /// state follows every edit.
        /// </summary>
        private void m_textBoxDetail_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SetControlEnabled(false);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxDescription_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SetControlEnabled(false);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxCaption_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SetControlEnabled(false);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// true locks the inputs and passes true for all three flags of InvokeSetButtonsEnabled;
        /// false unlocks them and makes the middle flag depend on the text.
        /// </summary>
        private void SetControlEnabled(bool useLocalData)
        {
            if (useLocalData)
            {
                m_textBoxCaption.Enabled = false;
                m_textBoxDescription.Enabled = false;
                m_textBoxDetail.Enabled = false;
                m_pictureBoxLogo.Cursor = Cursors.Default;
                this.Container.InvokeSetButtonsEnabled(true, true, true);
            }
            else
            {
                m_textBoxCaption.Enabled = true;
                m_textBoxDescription.Enabled = true;
                m_textBoxDetail.Enabled = true;
                m_pictureBoxLogo.Cursor = Cursors.Hand;
                // The middle flag is true only when caption, description and detail are all
                // non-empty; for example "A", "" and "C" give false until the description gets
                // text.
                this.Container.InvokeSetButtonsEnabled(true, !(string.IsNullOrEmpty(Caption) || string.IsNullOrEmpty(Description) || string.IsNullOrEmpty(Detail)), true);
            }
        }

        /// <summary>
        /// In local mode the handlers are removed before InitializeData fills the boxes. Otherwise
        /// those TextChanged events would call SetControlEnabled(false) and unlock the inputs
        /// again.
        /// </summary>
        private void SetControlState(bool useLocalData)
        {
            if (useLocalData)
            {
                UnRegisterEvents();
                SetControlEnabled(true);
                InitializeData(true);
            }
            else
            {
                RegisterEvents();
                SetControlEnabled(false);
                InitializeData(false);
            }
        }

        /// <summary>
        /// Does nothing when useLocalData is false, so whatever the user typed is kept.
        /// </summary>
        private void InitializeData(bool useLocalData)
        {
            if (useLocalData)
            {
                System.Drawing.Image image = this.Container.MapReleaseData.UploadInfo.Logo;
                // A null stored logo assigns nothing, so the current image and the default
                // background stay.
                if (image != null)
                {
                    m_pictureBoxLogo.Image = image;
                }
                m_textBoxCaption.Text = this.Container.MapReleaseData.UploadInfo.Caption;
                m_textBoxDescription.Text = this.Container.MapReleaseData.UploadInfo.Description;
                m_textBoxDetail.Text = this.Container.MapReleaseData.UploadInfo.Detail;
            }
        }

        public override void LoadData()
        {
            SetControlState(this.Container.MapReleaseData.UseLocalData);
        }

        /// <summary>
        /// Writes nothing in local mode, because the step only displayed the stored values. Returns
        /// true in every case; no field is checked, so empty text is saved as is.
        /// </summary>
        public override bool Save()
        {
            if (!(this.Container.MapReleaseData.UseLocalData))
            {
                this.Container.MapReleaseData.UploadInfo.LogoFilePath = m_logoPath;
                this.Container.MapReleaseData.UploadInfo.Caption = this.Caption;
                this.Container.MapReleaseData.UploadInfo.Description = this.Description;
                this.Container.MapReleaseData.UploadInfo.Detail = this.Detail;
            }
            bool success = true;
            return success;
        }
    }
}
