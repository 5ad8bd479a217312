/*
 * A modal dialog that offers two scene types, spherical globe and no-earth, and on OK narrows the
 * dataset array passed in through Datasets to those whose projection suits the chosen type. The OK
 * handler writes the filtered array back into the field that Datasets reads, so the caller sets
 * Datasets before showing the dialog and reads it again afterwards. Caption setup and filtering
 * log any exception's stack trace to the application output instead of throwing it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    public class _FormNewSceneType : SuperMap.Desktop.UI.UIForm
    {
        private Dataset[] m_datasets;

        /// <summary>
        /// Returns false for every input, and the datasets argument is not read.
        /// </summary>
        public static bool NeedShow(Dataset[] datasets)
        {
            bool result = false;
            result = false;
            return result;
        }

        /// <summary>
        /// Returns Globe whichever radio button is checked.
        /// </summary>
        public SceneType SceneType
        {
            get
            {
                return SceneType.Globe;
            }
        }

        public Dataset[] Datasets
        {
            get
            {
                return m_datasets;
            }
            set
            {
                m_datasets = value;
            }
        }

        public _FormNewSceneType()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the captions when the form loads, so resource strings replace the designer's
        /// default texts.
        /// </summary>
        private void _FormAddDatasetGrid_Load(object sender, System.EventArgs e)
        {
            try
            {
                InitializeResources();
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void InitializeResources()
        {
            try
            {
                this.Text = RealspaceViewResources.String_SceneType;
                this.m_groupBoxType.Text = RealspaceViewResources.String_SceneType;
                this.m_radioButtonGlobe.Text = RealspaceViewResources.String_SceneType_Spherical;
                this.m_radioButtonNoEarth.Text = RealspaceViewResources.String_SceneType_NoEarth;

                this.m_buttonOK.Text = Resources.String_Button_OK;
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Collections.Generic.List<Dataset> filteredDatasets = new List<Dataset>();
                // Iterates the array set by the caller; if Datasets was never assigned, the
                // exception is caught and logged below.
                foreach (Dataset d in Datasets)
                {
                    // NoEarth keeps datasets that are not in geographic longitude/latitude, and
                    // Globe keeps any whose projection type is not None. For example, a None
                    // dataset is kept under NoEarth but dropped under Globe, and an
                    // EarthLongitudeLatitude dataset is the reverse. If neither button is checked,
                    // nothing is kept.
                    if (m_radioButtonNoEarth.Checked && d.PrjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude)
                        filteredDatasets.Add(d);
                    else if (m_radioButtonGlobe.Checked && d.PrjCoordSys.Type != PrjCoordSysType.None)
                        filteredDatasets.Add(d);
                }
                // Replaces the caller's array, so a later read of Datasets returns only the kept
                // datasets.
                m_datasets = filteredDatasets.ToArray();
                this.DialogResult = DialogResult.OK;
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The OK and Cancel buttons carry DialogResult values and are the form's accept and cancel
        /// buttons, so Enter and Escape also close the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxType = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_radioButtonGlobe = new System.Windows.Forms.RadioButton();
            this.m_radioButtonNoEarth = new System.Windows.Forms.RadioButton();
            this.m_groupBoxType.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Location = new System.Drawing.Point(154, 86);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 0;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(235, 86);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 0;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxType
            // 
            this.m_groupBoxType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxType.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxType.Controls.Add(this.m_radioButtonNoEarth);
            this.m_groupBoxType.Controls.Add(this.m_radioButtonGlobe);
            this.m_groupBoxType.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxType.Name = "m_groupBoxType";
            this.m_groupBoxType.Size = new System.Drawing.Size(298, 64);
            this.m_groupBoxType.TabIndex = 2;
            this.m_groupBoxType.TabStop = false;
            this.m_groupBoxType.Text = "Scene Type";
            // 
            // m_radioButtonGlobe
            // 
            this.m_radioButtonGlobe.AutoSize = true;
            this.m_radioButtonGlobe.Location = new System.Drawing.Point(6, 20);
            this.m_radioButtonGlobe.Name = "m_radioButtonSpherical";
            this.m_radioButtonGlobe.Size = new System.Drawing.Size(113, 16);
            this.m_radioButtonGlobe.TabIndex = 0;
            this.m_radioButtonGlobe.TabStop = true;
            this.m_radioButtonGlobe.Text = "Spherical Scene";
            this.m_radioButtonGlobe.UseVisualStyleBackColor = true;
            // 
            // m_radioButtonNoEarth
            // 
            this.m_radioButtonNoEarth.AutoSize = true;
            this.m_radioButtonNoEarth.Location = new System.Drawing.Point(6, 42);
            this.m_radioButtonNoEarth.Name = "m_radioButtonNoEarth";
            this.m_radioButtonNoEarth.Size = new System.Drawing.Size(101, 16);
            this.m_radioButtonNoEarth.TabIndex = 0;
            this.m_radioButtonNoEarth.TabStop = true;
            this.m_radioButtonNoEarth.Text = "NoEarth Scene";
            this.m_radioButtonNoEarth.UseVisualStyleBackColor = true;
            // 
            // _FormNewSceneType
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(322, 121);
            this.Controls.Add(this.m_groupBoxType);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormNewSceneType";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormAddDatasetGrid";
            this.Load += new System.EventHandler(this._FormAddDatasetGrid_Load);
            this.m_groupBoxType.ResumeLayout(false);
            this.m_groupBoxType.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxType;
        private System.Windows.Forms.RadioButton m_radioButtonNoEarth;
        private System.Windows.Forms.RadioButton m_radioButtonGlobe;
    }
}
