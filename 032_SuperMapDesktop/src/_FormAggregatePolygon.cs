using System;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Aggregates the regions of a dataset that lie within the aggregate distance of each other into a new region dataset
    /// of a writable datasource.
    /// </summary>
    internal class _FormAggregatePolygon : UIForm
    {
        private ComboBoxDatasource m_comboBoxSourceDatasource;
        private UIComboBox m_comboBoxSourceDataset;
        private TextBoxNumeric m_textBoxDistance;
        private ComboBoxDatasource m_comboBoxResultDatasource;
        private TextBoxDatasetName m_textBoxResultName;
        private UIButton m_buttonOK;

        private static readonly DatasetType[] s_regions = new DatasetType[] { DatasetType.Region };

        public _FormAggregatePolygon()
        {
            this.Text = Properties.DataProcessResources.String_AggregatePolygon;

            this.m_comboBoxSourceDatasource = new ComboBoxDatasource();
            this.m_comboBoxSourceDataset = new UIComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            _FormResamplePound.FillDatasets(this.m_comboBoxSourceDataset, this.m_comboBoxSourceDatasource.SelectedDatasource, s_regions);
            this.m_textBoxDistance = new TextBoxNumeric { Value = 1 };
            // The result is a new dataset, so only writable datasources take it; the name box keeps to a name free there.
            this.m_comboBoxResultDatasource = new ComboBoxDatasource { IncludeReadOnly = false };
            this.m_textBoxResultName = new TextBoxDatasetName();
            this.m_textBoxResultName.ComboboxDatasource = this.m_comboBoxResultDatasource;
            this.m_textBoxResultName.Text = "AggregateResult";
            _FormResamplePound.AddRow(this, Properties.Resources.String_Label_Datasource, this.m_comboBoxSourceDatasource, 0);
            _FormResamplePound.AddRow(this, Properties.Resources.String_Label_Dataset, this.m_comboBoxSourceDataset, 1);
            _FormResamplePound.AddRow(this, Properties.DataProcessResources.String_Label_AggregateDistance, this.m_textBoxDistance, 2);
            _FormResamplePound.AddRow(this, Properties.Resources.String_Label_Datasource, this.m_comboBoxResultDatasource, 3);
            _FormResamplePound.AddRow(this, Properties.Resources.String_Label_Dataset, this.m_textBoxResultName, 4);

            this.m_buttonOK = _FormResamplePound.AddButtons(this);

            this.m_comboBoxSourceDatasource.SelectedIndexChanged += delegate { _FormResamplePound.FillDatasets(this.m_comboBoxSourceDataset, this.m_comboBoxSourceDatasource.SelectedDatasource, s_regions); this.CheckButtonEnabled(); };
            this.m_comboBoxSourceDataset.SelectedIndexChanged += delegate { this.CheckButtonEnabled(); };
            this.m_textBoxDistance.TextChanged += delegate { this.CheckButtonEnabled(); };
            this.m_comboBoxResultDatasource.SelectedIndexChanged += delegate { this.CheckButtonEnabled(); };
            this.m_textBoxResultName.TextChanged += delegate { this.CheckButtonEnabled(); };
            this.m_buttonOK.Click += new EventHandler(m_buttonOK_Click);
            this.CheckButtonEnabled();
        }

        /// <summary>
        /// OK needs a source region dataset, a distance above zero, a result datasource and a result name free in it.
        /// </summary>
        private void CheckButtonEnabled()
        {
            Datasource result = this.m_comboBoxResultDatasource.SelectedDatasource;
            this.m_buttonOK.Enabled = _FormResamplePound.SelectedDataset(this.m_comboBoxSourceDataset) != null && this.m_textBoxDistance.Value > 0
                && result != null && result.Datasets.IsAvailableDatasetName(this.m_textBoxResultName.Text);
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            DatasetVector source = _FormResamplePound.SelectedDataset(this.m_comboBoxSourceDataset);
            Datasource target = this.m_comboBoxResultDatasource.SelectedDatasource;
            DatasetVector result = null;
            try
            {
                result = Generalization.AggregatePolygon(source, this.m_textBoxDistance.Value, target, this.m_textBoxResultName.Text);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
            if (result != null)
            {
                Application.ActiveApplication.Output.Output(string.Format(Properties.DataProcessResources.String_AggregatePolygon_Succeed, source.Name, result.Name, target.Alias));
                UI.CommonToolkit.InvokeRefreshWorkspaceTree(target);
            }
            else
            {
                Application.ActiveApplication.Output.Output(string.Format(Properties.DataProcessResources.String_AggregatePolygon_Failed, source.Name));
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
