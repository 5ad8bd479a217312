/*
 * Dialog that removes the clip region from a grid or image dataset. On Load it lists writable
 * datasources and prefers the first active datasource that is listed. It then lists that
 * datasource's grid and image datasets, prefers an active one, and sets the Remove button state.
 * Only after this setup does it attach the change and click handlers. Changing the datasource
 * rebuilds the dataset list, and changing the dataset re-evaluates the button. Remove clears
 * ClipRegion, disables the button, and redraws the active map window if there is one. Every step
 * logs exceptions to the output window and does not rethrow.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Desktop.UI;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 移除图像或格网裁剪图层对话框
    /// </summary>
    public partial class _FormRemoveRasterClipRegion : SuperMap.Desktop.UI.UIForm
    {
        public _FormRemoveRasterClipRegion()
        {
            InitializeComponent();
            InitializeResource();
            // Filling waits for Load, by which time InitializeComponent has created the combos
            // that the fill methods use.
            this.Load += new EventHandler(_FormRemoveRasterClipRegion_Load);
        }

        private void _FormRemoveRasterClipRegion_Load(object sender, EventArgs e)
        {
            this.FillRasterDatasources();
            this.SetDefaultSelectedDatasource(this.m_comboBoxDatasourceRaster);
            this.FillRasterDatasets();
            this.SetDefaultRasterSelectedDataset();
            this.SetButtonRemoveEnableStatus();
            // Handlers are attached only after the initial fill and selection. This way the
            // programmatic SelectedIndex changes during setup do not trigger a second refill or
            // button update.
            this.m_comboBoxDatasourceRaster.SelectedIndexChanged += new EventHandler(m_comboBoxDatasourceRaster_SelectedIndexChanged);
            this.m_comboBoxDatasetRaster.SelectedIndexChanged += new EventHandler(m_comboBoxDatasetRaster_SelectedIndexChanged);
            this.m_uiButtonRemove.Click += new EventHandler(m_uiButtonRemove_Click);
        }

        private void m_comboBoxDatasourceRaster_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The dataset list depends on the datasource, so it is rebuilt before the button
                // state is read from its new selection.
                this.FillRasterDatasets();
                this.SetButtonRemoveEnableStatus();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void m_comboBoxDatasetRaster_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.SetButtonRemoveEnableStatus();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 移除裁剪区域按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_uiButtonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                // With no dataset selected, the Type access throws, and only the stack trace is
                // logged.
                Dataset dataset = this.m_comboBoxDatasetRaster.SelectedDataset;
                if (dataset.Type == DatasetType.Grid)
                {
                    DatasetGrid datasetGrid = dataset as DatasetGrid;
                    // Setting ClipRegion to null removes the clip. The button is then disabled
                    // because nothing is left to remove, the same rule SetButtonRemoveEnableStatus
                    // applies.
                    datasetGrid.ClipRegion = null;
                    this.m_uiButtonRemove.Enabled = false;
                }
                else if (dataset.Type == DatasetType.Image)
                {
                    DatasetImage datasetImage = dataset as DatasetImage;
                    datasetImage.ClipRegion = null;
                    this.m_uiButtonRemove.Enabled = false;
                }

                // Only the active form is refreshed, and only when it is a map window; the dataset
                // change itself does not depend on this.
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap != null)
                {
                    formMap.MapControl.Map.Refresh();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void InitializeResource()
        {
        }

        /// <summary>
        /// 填充数据源列表
        /// </summary>
        private void FillRasterDatasources()
        {
            try
            {
                ComboBoxDatasource comboBox = this.m_comboBoxDatasourceRaster;

                comboBox.Items.Clear();
                foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
                {
                    // Only writable datasources are listed, because the dialog changes dataset
                    // properties.
                    if (!datasource.IsReadOnly)
                    {
                        comboBox.Add(datasource);
                    }

                    // This test sits inside the loop, so index 0 is reselected after each writable
                    // datasource is added. The end result is the first listed datasource whenever
                    // any were added.
                    if (comboBox.Items.Count > 0)
                    {
                        comboBox.SelectedIndex = 0;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 设置默认选中数据源
        /// </summary>
        /// <param name="comboBox"></param>
        private void SetDefaultSelectedDatasource(ComboBoxDatasource comboBox)
        {
            try
            {
                // The first active datasource found in the list wins. Read-only active datasources
                // were not added, so they are passed over, and the index-0 choice then stands.
                foreach (Datasource datasource in Application.ActiveDatasources)
                {
                    if (comboBox.ContainsDatasource(datasource))
                    {
                        comboBox.SelectedDatasource = datasource;
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 填充数据集列表
        /// </summary>
        private void FillRasterDatasets()
        {
            try
            {
                ComboBoxDataset comboBox = this.m_comboBoxDatasetRaster;

                comboBox.Items.Clear();
                // With no datasource selected, the dataset list stays empty and Remove ends up
                // disabled.
                if (this.m_comboBoxDatasourceRaster.SelectedDatasource != null)
                {
                    foreach (Dataset dataset in this.m_comboBoxDatasourceRaster.SelectedDatasource.Datasets)
                    {
                        // Only grid and image datasets are listed; these are the two types the
                        // Remove handler clears.
                        if (dataset.Type == DatasetType.Grid || dataset.Type == DatasetType.Image)
                        {
                            comboBox.Add(dataset);
                        }
                    }

                    // Defaults to the first raster dataset, which SetDefaultRasterSelectedDataset
                    // may replace with an active one.
                    if (comboBox.Items.Count > 0)
                    {
                        comboBox.SelectedIndex = 0;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 设置默认的数据集列表
        /// </summary>
        private void SetDefaultRasterSelectedDataset()
        {
            try
            {
                ComboBoxDataset comboBox = this.m_comboBoxDatasetRaster;

                foreach (Dataset dataset in Application.ActiveDatasets)
                {
                    // This checks by name that the selected datasource holds a dataset with the
                    // active dataset's name. If no datasource is selected, the dereference throws
                    // and is logged.
                    if (this.m_comboBoxDatasourceRaster.SelectedDatasource.Datasets.Contains(dataset.Name))
                    {
                        if (dataset.Type == DatasetType.Grid || dataset.Type == DatasetType.Image)
                        {
                            comboBox.SelectedDataset = dataset;
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }
        /// <summary>
        ///按钮状态
        /// </summary>
        private void SetButtonRemoveEnableStatus()
        {
            try
            {
                bool isEnabled;
                // Enabled needs a selected dataset, and for grid and image also a current clip
                // region. For example, a grid whose ClipRegion is null gives false.
                isEnabled = this.m_comboBoxDatasetRaster.SelectedDataset != null;
                if (isEnabled)
                {
                    Dataset dataset = this.m_comboBoxDatasetRaster.SelectedDataset;
                    if (dataset.Type == DatasetType.Grid)
                    {
                        DatasetGrid datasetGrid = dataset as DatasetGrid;

                        isEnabled = isEnabled && (datasetGrid.ClipRegion != null);
                    }
                    else if (dataset.Type == DatasetType.Image)
                    {
                        DatasetImage datasetImage = dataset as DatasetImage;

                        isEnabled = isEnabled && (datasetImage.ClipRegion != null);
                    }
                }

                this.m_uiButtonRemove.Enabled = isEnabled;
            }
            catch (System.Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace);
            }

        }
    }
}
