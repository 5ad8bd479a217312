/*
 * Dialog for creating the 2.5D map. It collects the source data, a numeric height field, the
 * result datasource and name, and the target map. Selecting a datasource lists its region
 * datasets, and selecting a dataset lists its numeric fields. OK runs CreateData, adds the side
 * and top layers with their own styles and closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Analyst.SpatialAnalyst;

namespace Create3DMap
{
    public partial class MapForm : Form
    {
        Workspace workspace;
        public MapForm(Workspace workspace)
        {
            InitializeComponent();
            this.workspace = workspace;
            Initialize();
        }

        void SdatasourceCbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            SdatasetCbx.Items.Clear();
            // The combo shows aliases, so the datasource is looked up by that alias text.
            Datasource datasource = workspace.Datasources[SdatasourceCbx.Text];
            for (int i = 0; i < datasource.Datasets.Count; i++)
            {
                Dataset dataset = datasource.Datasets[i];
                // Only region datasets are listed, because CreateData reads every geometry as a
                // region.
                if (dataset.Type == DatasetType.Region) { SdatasetCbx.Items.Add(dataset.Name); }
            }
            if (SdatasetCbx.Items.Count != 0)
                SdatasetCbx.SelectedIndex = 0;
        }

        void Initialize()
        {
            // The handlers are attached before the first selections below, so setting
            // SelectedIndex cascades into the dataset and field lists.
            SdatasourceCbx.SelectedIndexChanged += SdatasourceCbx_SelectedIndexChanged;
            SdatasetCbx.SelectedIndexChanged += SdatasetCbx_SelectedIndexChanged;
            OK.Click += OK_Click;
            for (int i = 0; i < workspace.Datasources.Count; i++)
            {
                SdatasourceCbx.Items.Add(workspace.Datasources[i].Alias);
                RdatasourceCbx.Items.Add(workspace.Datasources[i].Alias);
            }
            if (SdatasourceCbx.Items.Count != 0)
            {
                SdatasourceCbx.SelectedIndex = 0;
                RdatasourceCbx.SelectedIndex = 0;
            }
            IFormMap formmap = SuperMap.Desktop.Application.ActiveForm as IFormMap;
            // With no active map window, the current-map option is disabled and a new map becomes
            // the default.
            if (formmap == null)
            {
                oldMapRbn.Enabled = false;
                newMapRbn.Checked = true;
            }
        }


        void OK_Click(object sender, EventArgs e)
        {
            // Empty inputs only print a message and leave the dialog open for correction.
            if (RdatasetTbx.Text == "" || RdatasetTbx.Text == String.Empty)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output("结果数据集参数为空"); 
                return; 
            }

            if (SdatasetCbx.Text == "" || HFCbx.Text == "")
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output("参数为空，请检测参数设置");
                return;
            }

            CreateData createData = new CreateData(workspace.Datasources[SdatasourceCbx.Text].Datasets[SdatasetCbx.Text] as DatasetVector, HFCbx.Text, workspace.Datasources[RdatasourceCbx.Text]);
            DatasetVector[] datasetVectors = createData.CreateTopSideData(RdatasetTbx.Text);
            // A null result means CreateData has already printed the error, so the dialog stays
            // open.
            if (datasetVectors == null)
                return;

            MapControl mapControl;
            if (oldMapRbn.Checked)
            {
                IFormMap formmap = SuperMap.Desktop.Application.ActiveForm as IFormMap;
                mapControl = formmap.MapControl;
            }
            else
            {
                IFormMap formmap = SuperMap.Desktop.Application.ActiveApplication.CreateMapWindow();
                mapControl = formmap.MapControl;
            }

            LayerSettingVector layerSettingVector1 = new LayerSettingVector();
            LayerSettingVector layerSettingVector2 = new LayerSettingVector();

            GeoStyle geoStyle1 = new GeoStyle();
            // The side faces get a mid-grey fill and the top faces a near-white fill, so the
            // raised tops stand out.
            geoStyle1.FillForeColor = Color.FromArgb(221, 221, 221);
            geoStyle1.LineSymbolID = 5;
            layerSettingVector1.Style = geoStyle1;

            GeoStyle geoStyle2 = new GeoStyle();
            geoStyle2.FillForeColor = Color.FromArgb(249, 247, 244);
            geoStyle2.LineSymbolID = 5;
            layerSettingVector2.Style = geoStyle2;


            // The side layer (index 1) is added before the top layer (index 0). The map is then
            // zoomed to the top layer that Add returns.
            mapControl.Map.Layers.Add(datasetVectors[1], layerSettingVector1, true);
            mapControl.Map.EnsureVisible(mapControl.Map.Layers.Add(datasetVectors[0], layerSettingVector2, true));
            mapControl.Map.IsLineAntialias = true;
            SuperMap.Desktop.Application.ActiveApplication.Output.Output(string.Format("2.5D数据制作完成，顶面数据:{0},侧面数据:{1}", datasetVectors[0].Name, datasetVectors[1].Name));
            Close();
        }


        void SdatasetCbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            HFCbx.Items.Clear();
            DatasetVector datasetVector = workspace.Datasources[SdatasourceCbx.Text].Datasets[SdatasetCbx.Text] as DatasetVector;
            for (int i = 0; i < datasetVector.FieldInfos.Count; i++)
            {
                FieldInfo field = datasetVector.FieldInfos[i];
                // Only Int32 and Double fields are offered, matching the numeric parse in
                // CreateData.
                if (field.Type == FieldType.Int32 || field.Type == FieldType.Double)
                {
                    HFCbx.Items.Add(field.Name);
                }
            }
            if (HFCbx.Items.Count != 0)
                HFCbx.SelectedIndex = 0;
        }
    }
}
