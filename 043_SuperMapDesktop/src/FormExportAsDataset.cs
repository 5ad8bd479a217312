using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 将几何对象保存为数据集（no file held it; written from the 3D analyses' export of the skyline and of the sight lines'
    /// barrier points: a new dataset of the given type, in the chosen datasource, holding the geometries handed in; the
    /// scene's type sets its coordinate system as the other 3D export forms do）
    /// </summary>
    internal class FormExportAsDataset : UIForm
    {
        private readonly DatasetType m_datasetType;
        private readonly SceneType m_sceneType;
        private readonly List<Geometry> m_geometries;
        private ComboBoxDatasource m_comboBoxDatasource;
        private TextBox m_textBoxDatasetName;
        private Button m_buttonOK;

        public FormExportAsDataset(DatasetType datasetType, SceneType sceneType, List<Geometry> geometries)
        {
            m_datasetType = datasetType;
            m_sceneType = sceneType;
            m_geometries = geometries;
            Label labelDatasource = new Label { Text = "Datasource", Left = 12, Top = 15, Width = 80 };
            Label labelDataset = new Label { Text = "Dataset", Left = 12, Top = 43, Width = 80 };
            m_comboBoxDatasource = new ComboBoxDatasource { Left = 96, Top = 12, Width = 160 };
            m_textBoxDatasetName = new TextBox { Left = 96, Top = 40, Width = 160, Text = datasetType.ToString() };
            m_buttonOK = new Button { Text = Resources.String_Button_OK, Left = 100, Top = 72 };
            Button buttonCancel = new Button { Text = Resources.String_Button_Cancel, DialogResult = DialogResult.Cancel, Left = 181, Top = 72 };
            m_comboBoxDatasource.SelectedIndexChanged += new EventHandler(CheckOK);
            m_textBoxDatasetName.TextChanged += new EventHandler(CheckOK);
            m_buttonOK.Click += new EventHandler(m_buttonOK_Click);
            Controls.AddRange(new Control[] { labelDatasource, labelDataset, m_comboBoxDatasource, m_textBoxDatasetName, m_buttonOK, buttonCancel });
            AcceptButton = m_buttonOK;
            CancelButton = buttonCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(268, 106);
            CheckOK(this, EventArgs.Empty);
        }

        // OK needs a writable datasource and a name it can take.
        private void CheckOK(object sender, EventArgs e)
        {
            Datasource datasource = m_comboBoxDatasource.SelectedDatasource;
            m_buttonOK.Enabled = datasource != null && !datasource.IsReadOnly
                && datasource.Datasets.IsAvailableDatasetName(m_textBoxDatasetName.Text);
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            DatasetVector dataset = Export(m_comboBoxDatasource.SelectedDatasource, m_textBoxDatasetName.Text);
            DialogResult = dataset == null ? DialogResult.None : DialogResult.OK;
        }

        /// <summary>
        /// 创建数据集并写入几何对象
        /// </summary>
        internal DatasetVector Export(Datasource datasource, string datasetName)
        {
            DatasetVectorInfo info = new DatasetVectorInfo();
            info.Type = m_datasetType;
            info.Name = datasetName;
            DatasetVector dataset = datasource.Datasets.Create(info);
            if (dataset == null)
            {
                return null;
            }
            dataset.PrjCoordSys = m_sceneType == SceneType.Globe ? CommonToolkit.PrjCoordSystemWrap.SephericalMercator : new PrjCoordSys(PrjCoordSysType.NonEarth);
            Recordset recordset = dataset.GetRecordset(true, CursorType.Dynamic);
            recordset.Batch.Begin();
            foreach (Geometry geometry in m_geometries)
            {
                recordset.AddNew(geometry);
            }
            recordset.Batch.Update();
            recordset.Dispose();
            return dataset;
        }
    }
}
