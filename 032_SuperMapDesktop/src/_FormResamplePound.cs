using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 重采样一定距离的矢量数据点串，减少一定数量的结点：one dataset of a writable datasource is resampled in place
    /// with the chosen resample type and tolerance (the angle for corner keeping).
    /// </summary>
    internal class _FormResamplePound : UIForm
    {
        private ComboBoxDatasource m_comboBoxDatasource;
        private UIComboBox m_comboBoxDataset;
        private DatasetType[] m_datasetTypes;
        private UIComboBox m_comboBoxResampleType;
        private TextBoxNumeric m_textBoxTolerance;
        private TextBoxNumeric m_textBoxAngle;
        private UIButton m_buttonOK;

        public _FormResamplePound()
            : this(Properties.DataProcessResources.String_ResamplePound, new DatasetType[] { DatasetType.Line, DatasetType.Network, DatasetType.Region }, ResampleType.Bend, ResampleType.Generalize)
        {
        }

        protected _FormResamplePound(string title, DatasetType[] datasetTypes, params ResampleType[] resampleTypes)
        {
            this.Text = title;

            // The resample rewrites the dataset, so only writable datasources are offered.
            this.m_comboBoxDatasource = new ComboBoxDatasource { IncludeReadOnly = false };
            this.m_datasetTypes = datasetTypes;
            this.m_comboBoxDataset = new UIComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            FillDatasets(this.m_comboBoxDataset, this.m_comboBoxDatasource.SelectedDatasource, datasetTypes);
            this.m_comboBoxResampleType = new UIComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            foreach (ResampleType type in resampleTypes)
            {
                this.m_comboBoxResampleType.Items.Add(new ComboBoxItem(type, GetResampleTypeName(type)));
            }
            this.m_comboBoxResampleType.SelectedIndex = 0;
            this.m_textBoxTolerance = new TextBoxNumeric { Value = 1 };
            this.m_textBoxAngle = new TextBoxNumeric { Value = 90 };
            AddRow(this, Properties.Resources.String_Label_Datasource, this.m_comboBoxDatasource, 0);
            AddRow(this, Properties.Resources.String_Label_Dataset, this.m_comboBoxDataset, 1);
            AddRow(this, Properties.DataProcessResources.String_Resample_Type, this.m_comboBoxResampleType, 2);
            AddRow(this, Properties.DataProcessResources.String_Resample_Tolerance, this.m_textBoxTolerance, 3);
            AddRow(this, Properties.DataProcessResources.String_Resample_Angle, this.m_textBoxAngle, 4);

            this.m_buttonOK = AddButtons(this);

            this.m_comboBoxDatasource.SelectedIndexChanged += delegate { FillDatasets(this.m_comboBoxDataset, this.m_comboBoxDatasource.SelectedDatasource, this.m_datasetTypes); this.CheckButtonEnabled(); };
            this.m_comboBoxDataset.SelectedIndexChanged += delegate { this.CheckButtonEnabled(); };
            this.m_comboBoxResampleType.SelectedIndexChanged += delegate { this.CheckButtonEnabled(); };
            this.m_textBoxTolerance.TextChanged += delegate { this.CheckButtonEnabled(); };
            this.m_textBoxAngle.TextChanged += delegate { this.CheckButtonEnabled(); };
            this.m_buttonOK.Click += new EventHandler(m_buttonOK_Click);
            this.CheckButtonEnabled();
        }

        // Makes the form a fixed dialog with OK and Cancel at its foot; answers the OK button.
        internal static UIButton AddButtons(Form form)
        {
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.StartPosition = FormStartPosition.CenterParent;
            form.ClientSize = new System.Drawing.Size(300, 190);
            UIButton buttonOK = new UIButton { Text = Properties.Resources.String_Button_OK, Location = new System.Drawing.Point(130, 155) };
            UIButton buttonCancel = new UIButton { Text = Properties.Resources.String_Button_Cancel, Location = new System.Drawing.Point(215, 155), DialogResult = DialogResult.Cancel };
            form.Controls.Add(buttonOK);
            form.Controls.Add(buttonCancel);
            form.AcceptButton = buttonOK;
            form.CancelButton = buttonCancel;
            return buttonOK;
        }

        // Lays out one row of the form: the label, then the control beside it.
        internal static void AddRow(Form form, string label, Control control, int row)
        {
            form.Controls.Add(new UILabel { Text = label, AutoSize = true, Location = new System.Drawing.Point(10, 15 + row * 27) });
            control.Location = new System.Drawing.Point(110, 12 + row * 27);
            control.Width = 180;
            form.Controls.Add(control);
        }

        // Lists the datasets of the datasource whose type is one of the types, the first selected.
        internal static void FillDatasets(ComboBox comboBox, Datasource datasource, DatasetType[] types)
        {
            comboBox.Items.Clear();
            if (datasource != null)
            {
                foreach (Dataset dataset in datasource.Datasets)
                {
                    if (Array.IndexOf(types, dataset.Type) >= 0)
                    {
                        comboBox.Items.Add(new ComboBoxItem(dataset, dataset.Name));
                    }
                }
            }
            if (comboBox.Items.Count > 0)
            {
                comboBox.SelectedIndex = 0;
            }
        }

        internal static DatasetVector SelectedDataset(ComboBox comboBox)
        {
            ComboBoxItem item = comboBox.SelectedItem as ComboBoxItem;
            return item == null ? null : item.Data as DatasetVector;
        }

        private static string GetResampleTypeName(ResampleType type)
        {
            switch (type)
            {
                case ResampleType.Bend:
                    return Properties.DataProcessResources.String_Resample_Type_Bend;
                case ResampleType.Angle:
                    return Properties.DataProcessResources.String_Resample_Type_Angle;
                default:
                    return Properties.DataProcessResources.String_Resample_Type_General;
            }
        }

        private ResampleType SelectedResampleType
        {
            get { return (ResampleType)((ComboBoxItem)this.m_comboBoxResampleType.SelectedItem).Data; }
        }

        /// <summary>
        /// OK needs a dataset and a tolerance above zero; corner keeping also needs an angle above zero and below 180 degrees,
        /// and only it reads the angle.
        /// </summary>
        private void CheckButtonEnabled()
        {
            bool angle = this.SelectedResampleType == ResampleType.Angle;
            this.m_textBoxAngle.Enabled = angle;
            this.m_buttonOK.Enabled = SelectedDataset(this.m_comboBoxDataset) != null && this.m_textBoxTolerance.Value > 0
                && (!angle || (this.m_textBoxAngle.Value > 0 && this.m_textBoxAngle.Value < 180));
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                DatasetVector dataset = SelectedDataset(this.m_comboBoxDataset);
                ResampleInformation information = new ResampleInformation
                {
                    ResampleType = this.SelectedResampleType,
                    Tolerance = this.m_textBoxTolerance.Value,
                    Angle = this.m_textBoxAngle.Value
                };
                string format = dataset.Resample(information, true, false) ? Properties.DataProcessResources.String_Resample_Output_Succeed : Properties.DataProcessResources.String_Resample_Output_Failed;
                Application.ActiveApplication.Output.Output(string.Format(format, dataset.Name));
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
