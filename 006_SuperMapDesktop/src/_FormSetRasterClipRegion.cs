/*
 * Modal dialog that sets a clip region on a raster dataset from the region geometries of a chosen
 * region dataset, optionally narrowed by an SQL filter. The constructor stores the dataset through
 * a property that accepts only grid, image, grid-collection and image-collection types. Load fills
 * the datasource list, picks a default, lists that datasource's region datasets and sets the
 * enable states, then wires the event handlers. OK merges every part of every matching region into
 * one GeoRegion and assigns it as ClipRegion by the raster's type. It then refreshes the active
 * map, reports success or failure to the output, and releases the recordset and region in finally.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 栅格数据集设置裁剪区域窗口
    /// </summary>
    public class _FormSetRasterClipRegion : UIForm
    {
        /// <summary>
        /// The target raster dataset. It is null when the constructor got null or a non-raster
        /// dataset, and OK then does nothing.
        /// </summary>
        private Dataset m_rasterDataset = null;
        private System.ComponentModel.IContainer components;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxDatasetRegion;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasourceRegion;
        private SuperMap.Desktop.UI.UILabel m_uiLabelRegionDatasource;
        private SuperMap.Desktop.UI.UILabel m_uiLabelRegionDataset;
        private SuperMap.Desktop.UI.UIButton m_uiButtonFilter;
        private SuperMap.Desktop.UI.UITextBox m_uiTextBoxFilter;
        private SuperMap.Desktop.UI.UILabel m_uiLabelFilter;
        private SuperMap.Desktop.UI.UIButton m_uiButtonOK;
        private SuperMap.Desktop.UI.UIButton m_uiButtonCancel;

        /// <summary>
        /// 栅格数据集
        /// </summary>
        public Dataset RasterDataset
        {
            get
            {
                return m_rasterDataset;
            }
            set
            {
                // Any other type, such as a vector dataset, is stored as null rather than rejected
                // with an exception.
                if (value != null && (value.Type == DatasetType.Grid || value.Type == DatasetType.Image ||
                    value.Type == DatasetType.GridCollection || value.Type == DatasetType.ImageCollection))
                {
                    m_rasterDataset = value;
                }
                else
                {
                    m_rasterDataset = null;
                }
            }
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="dataset">栅格数据集</param>
        public _FormSetRasterClipRegion(Dataset dataset)
        {
            InitializeComponent();
            InitializeResource();

            // Assigning through the property applies the raster-type check.
            RasterDataset = dataset;

            this.Load += new EventHandler(_FormRasterClipRegion_Load);
            // Keeps the "..." filter button matching the text box's height.
            this.m_uiTextBoxFilter.SizeChanged += new EventHandler(m_uiTextBoxFilter_SizeChanged);
        }

        private void m_uiTextBoxFilter_SizeChanged(object sender, EventArgs e)
        {
            this.m_uiButtonFilter.Height = this.m_uiTextBoxFilter.Height;
        }

        private void _FormRasterClipRegion_Load(object sender, EventArgs e)
        {
            try
            {
                // The order matters. Datasources must exist before a default can be selected,
                // datasets depend on the selected datasource, and both enable checks read the
                // selected dataset.
                FillRegionDatasources();
                SetDefaultSelectedDatasource(this.m_comboBoxDatasourceRegion);
                FillRegionDatasets();
                SetFilterEnableStatus();
                SetButtonOKEnableStatus();

                // Handlers are attached only after the initial fill and selection, so those
                // programmatic changes do not reach them.
                this.m_comboBoxDatasourceRegion.SelectedIndexChanged += new EventHandler(m_comboBoxDatasourceRegion_SelectedIndexChanged);
                this.m_uiButtonOK.Click += new EventHandler(m_uiButtonOK_Click);
                this.m_uiButtonFilter.Click += new EventHandler(m_buttonFilter_Click);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void m_comboBoxDatasourceRegion_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The refill runs first so the enable checks see the new datasource's first region
                // dataset, or none.
                FillRegionDatasets();
                SetFilterEnableStatus();
                SetButtonOKEnableStatus();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void m_buttonFilter_Click(object sender, EventArgs e)
        {
            try
            {
                // The expression builder is limited to the selected region dataset and starts from
                // the current filter text. The text box is replaced only on OK, so Cancel keeps
                // the previous filter.
                SQLExpressionForm form = new SQLExpressionForm(new Dataset[] { m_comboBoxDatasetRegion.SelectedDataset });
                form.SQLSentence = m_uiTextBoxFilter.Text;

                System.Windows.Forms.DialogResult result = form.ShowDialog();

                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    m_uiTextBoxFilter.Text = form.SQLSentence;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void m_uiButtonOK_Click(object sender, EventArgs e)
        {
            // Declared outside the try so the finally block can release them on every path.
            Recordset recordset = null;
            GeoRegion geoRegion = null;
            bool success = false;
            string datasetName = string.Empty;
            try
            {
                // Requires a valid raster target and a selected dataset of Region type; otherwise
                // nothing is set and no message is written.
                if (m_rasterDataset != null && m_comboBoxDatasetRegion.SelectedDataset != null &&
                    m_comboBoxDatasetRegion.SelectedDataset.Type == DatasetType.Region)
                {
                    DatasetVector datasetVector = m_comboBoxDatasetRegion.SelectedDataset as DatasetVector;

                    if (datasetVector != null)
                    {
                        // The filter text is passed as the query's attribute filter with a static
                        // cursor.
                        recordset = datasetVector.Query(this.m_uiTextBoxFilter.Text, SuperMap.Data.CursorType.Static);

                        // When the query returns nothing, success stays false and the failure
                        // message is written with an empty dataset name.
                        if (recordset != null && recordset.RecordCount > 0)
                        {
                            recordset.MoveFirst();
                            // Parts from all matching records are appended into one region; for
                            // example, records with 1 and 3 parts give a combined region of 4
                            // parts. Geometries that are not regions are skipped.
                            geoRegion = new GeoRegion();
                            while (!recordset.IsEOF)
                            {
                                GeoRegion geo = recordset.GetGeometry() as GeoRegion;
                                if (geo != null)
                                {
                                    for (int i = 0; i < geo.PartCount; i++)
                                    {
                                        geoRegion.AddPart(geo[i]);
                                    }
                                }
                                // Each record's geometry is released once its parts have been
                                // added, before the cursor moves on.
                                CommonToolkit.ReleaseGeometry(ref geo);
                                geo = null;
                                recordset.MoveNext();
                            }

                            // A type-specific cast is needed to reach ClipRegion; the
                            // RasterDataset setter guarantees one of these four branches matches.
                            if (m_rasterDataset.Type == DatasetType.Grid)
                            {
                                DatasetGrid datasetGrid = m_rasterDataset as DatasetGrid;
                                datasetGrid.ClipRegion = geoRegion;
                                success = true;
                                datasetName = datasetGrid.Name;
                            }
                            else if (m_rasterDataset.Type == DatasetType.Image)
                            {
                                DatasetImage datasetImage = m_rasterDataset as DatasetImage;
                                datasetImage.ClipRegion = geoRegion;
                                success = true;
                                datasetName = datasetImage.Name;
                            }
                            else if (m_rasterDataset.Type == DatasetType.GridCollection)
                            {
                                DatasetGridCollection datasetGridCollection = m_rasterDataset as DatasetGridCollection;
                                datasetGridCollection.ClipRegion = geoRegion;
                                success = true;
                                datasetName = datasetGridCollection.Name;
                            }
                            else if (m_rasterDataset.Type == DatasetType.ImageCollection)
                            {
                                DatasetImageCollection datasetImageCollection = m_rasterDataset as DatasetImageCollection;
                                datasetImageCollection.ClipRegion = geoRegion;
                                success = true;
                                datasetName = datasetImageCollection.Name;
                            }

                            // The map is redrawn only when the active form is a map window.
                            IFormMap formMap = Application.ActiveForm as IFormMap;
                            if (formMap != null)
                            {
                                formMap.MapControl.Map.Refresh();
                            }
                        }

                        if (success)
                        {
                            string message = string.Format(SuperMap.Desktop.Properties.DataViewResources.String_Message_SetClipRegionSuccess, datasetName);
                            Application.ActiveApplication.Output.Output(message);
                        }
                        else
                        {
                            string message = string.Format(SuperMap.Desktop.Properties.DataViewResources.String_Message_SetClipRegionFailed, datasetName);
                            Application.ActiveApplication.Output.Output(message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
            finally
            {
                // The combined region and the recordset are released on every path, whether the
                // clip was set, failed or threw.
                CommonToolkit.ReleaseGeometry(ref geoRegion);
                geoRegion = null;
                CommonToolkit.ReleaseRecordset(ref recordset);
                recordset = null;
            }
        }

        #region 界面初始化
        /// <summary>
        /// Designer layout. OK carries DialogResult.OK and is the AcceptButton, so after its Click
        /// handler runs the dialog closes. Cancel is the CancelButton for Esc. The filter box and
        /// button start disabled until a region dataset is selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_comboBoxDatasetRegion = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_comboBoxDatasourceRegion = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_uiLabelRegionDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_uiLabelRegionDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_uiButtonFilter = new SuperMap.Desktop.UI.UIButton();
            this.m_uiTextBoxFilter = new SuperMap.Desktop.UI.UITextBox();
            this.m_uiLabelFilter = new SuperMap.Desktop.UI.UILabel();
            this.m_uiButtonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_uiButtonCancel = new SuperMap.Desktop.UI.UIButton();
            this.SuspendLayout();
            // 
            // m_comboBoxDatasetRegion
            // 
            this.m_comboBoxDatasetRegion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDatasetRegion.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDatasetRegion.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDatasetRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasetRegion.FormattingEnabled = true;
            this.m_comboBoxDatasetRegion.IsFirstItemEmpty = false;
            this.m_comboBoxDatasetRegion.Location = new System.Drawing.Point(96, 40);
            this.m_comboBoxDatasetRegion.Name = "m_comboBoxDatasetRegion";
            this.m_comboBoxDatasetRegion.SelectedDataset = null;
            this.m_comboBoxDatasetRegion.Size = new System.Drawing.Size(186, 22);
            this.m_comboBoxDatasetRegion.TabIndex = 7;
            // 
            // m_comboBoxDatasourceRegion
            // 
            this.m_comboBoxDatasourceRegion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDatasourceRegion.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDatasourceRegion.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDatasourceRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasourceRegion.FormattingEnabled = true;
            this.m_comboBoxDatasourceRegion.IncludeReadOnly = false;
            this.m_comboBoxDatasourceRegion.Location = new System.Drawing.Point(96, 12);
            this.m_comboBoxDatasourceRegion.Name = "m_comboBoxDatasourceRegion";
            this.m_comboBoxDatasourceRegion.SelectedDatasource = null;
            this.m_comboBoxDatasourceRegion.Size = new System.Drawing.Size(186, 22);
            this.m_comboBoxDatasourceRegion.TabIndex = 5;
            // 
            // m_uiLabelRegionDatasource
            // 
            this.m_uiLabelRegionDatasource.AutoSize = true;
            this.m_uiLabelRegionDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelRegionDatasource.Location = new System.Drawing.Point(12, 17);
            this.m_uiLabelRegionDatasource.Name = "m_uiLabelRegionDatasource";
            this.m_uiLabelRegionDatasource.Size = new System.Drawing.Size(107, 12);
            this.m_uiLabelRegionDatasource.TabIndex = 4;
            this.m_uiLabelRegionDatasource.Text = "RegionDatasource:";
            // 
            // m_uiLabelRegionDataset
            // 
            this.m_uiLabelRegionDataset.AutoSize = true;
            this.m_uiLabelRegionDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelRegionDataset.Location = new System.Drawing.Point(12, 45);
            this.m_uiLabelRegionDataset.Name = "m_uiLabelRegionDataset";
            this.m_uiLabelRegionDataset.Size = new System.Drawing.Size(89, 12);
            this.m_uiLabelRegionDataset.TabIndex = 6;
            this.m_uiLabelRegionDataset.Text = "RegionDataset:";
            // 
            // m_uiButtonFilter
            // 
            this.m_uiButtonFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiButtonFilter.Enabled = false;
            this.m_uiButtonFilter.Location = new System.Drawing.Point(253, 68);
            this.m_uiButtonFilter.Name = "m_uiButtonFilter";
            this.m_uiButtonFilter.Size = new System.Drawing.Size(29, 21);
            this.m_uiButtonFilter.TabIndex = 10;
            this.m_uiButtonFilter.Text = "...";
            this.m_uiButtonFilter.UseVisualStyleBackColor = true;
            // 
            // m_uiTextBoxFilter
            // 
            this.m_uiTextBoxFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiTextBoxFilter.Enabled = false;
            this.m_uiTextBoxFilter.Location = new System.Drawing.Point(96, 68);
            this.m_uiTextBoxFilter.Name = "m_uiTextBoxFilter";
            this.m_uiTextBoxFilter.Size = new System.Drawing.Size(156, 21);
            this.m_uiTextBoxFilter.TabIndex = 9;
            // 
            // m_uiLabelFilter
            // 
            this.m_uiLabelFilter.AutoSize = true;
            this.m_uiLabelFilter.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelFilter.Location = new System.Drawing.Point(12, 72);
            this.m_uiLabelFilter.Name = "m_uiLabelFilter";
            this.m_uiLabelFilter.Size = new System.Drawing.Size(47, 12);
            this.m_uiLabelFilter.TabIndex = 8;
            this.m_uiLabelFilter.Text = "Filter:";
            // 
            // m_uiButtonOK
            // 
            this.m_uiButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_uiButtonOK.Location = new System.Drawing.Point(126, 100);
            this.m_uiButtonOK.Name = "m_uiButtonOK";
            this.m_uiButtonOK.Size = new System.Drawing.Size(75, 23);
            this.m_uiButtonOK.TabIndex = 11;
            this.m_uiButtonOK.Text = "OK";
            this.m_uiButtonOK.UseVisualStyleBackColor = true;
            // 
            // m_uiButtonCancel
            // 
            this.m_uiButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_uiButtonCancel.Location = new System.Drawing.Point(207, 100);
            this.m_uiButtonCancel.Name = "m_uiButtonCancel";
            this.m_uiButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_uiButtonCancel.TabIndex = 12;
            this.m_uiButtonCancel.Text = "Cancel";
            this.m_uiButtonCancel.UseVisualStyleBackColor = true;
            // 
            // _FormSetRasterClipRegion
            // 
            this.AcceptButton = this.m_uiButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_uiButtonCancel;
            this.ClientSize = new System.Drawing.Size(294, 132);
            this.Controls.Add(this.m_uiButtonCancel);
            this.Controls.Add(this.m_uiButtonOK);
            this.Controls.Add(this.m_uiButtonFilter);
            this.Controls.Add(this.m_uiTextBoxFilter);
            this.Controls.Add(this.m_comboBoxDatasourceRegion);
            this.Controls.Add(this.m_comboBoxDatasetRegion);
            this.Controls.Add(this.m_uiLabelFilter);
            this.Controls.Add(this.m_uiLabelRegionDataset);
            this.Controls.Add(this.m_uiLabelRegionDatasource);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormSetRasterClipRegion";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormRasterClipRegion";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeResource()
        {
            // Runs after InitializeComponent so the localized resource strings replace the
            // designer's placeholder texts.
            this.Text = DataViewResources.String_FormSetRasterClipRegion_Title;
            this.m_uiLabelRegionDatasource.Text = DataViewResources.String_Label_DatasourceClipRegion;
            this.m_uiLabelRegionDataset.Text = DataViewResources.String_Label_DatasetClipRegion;
            this.m_uiLabelFilter.Text = DataViewResources.String_Label_Filter;
            this.m_uiButtonOK.Text = Resources.String_Button_OK;
            this.m_uiButtonCancel.Text = Resources.String_Button_Cancel;
        }
        #endregion

        #region 获取和设置结果区域数据源和数据集
        /// <summary>
        /// Selects the first active datasource that the combo box contains; if none match, the
        /// selection is left unchanged.
        /// </summary>
        private void SetDefaultSelectedDatasource(ComboBoxDatasource comboBox)
        {
            try
            {
                foreach (Datasource datasource in Application.ActiveDatasources)
                {
                    if (comboBox.ContainsDatasource(datasource))
                    {
                        comboBox.SelectedDatasource = datasource;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void FillRegionDatasources()
        {
            try
            {
                ComboBoxDatasource comboBoxDatasource = this.m_comboBoxDatasourceRegion;
                comboBoxDatasource.Items.Clear();

                // Every datasource in the workspace is offered; the combo box is cleared first so
                // a repeated fill does not duplicate entries.
                foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
                {
                    comboBoxDatasource.Add(datasource);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// Lists only the Region datasets of the selected datasource and selects the first. With no
        /// datasource or no region datasets the list stays empty, which later disables OK and the
        /// filter.
        /// </summary>
        private void FillRegionDatasets()
        {
            try
            {
                ComboBoxDataset comboBoxDataset = this.m_comboBoxDatasetRegion;
                comboBoxDataset.Items.Clear();

                if (m_comboBoxDatasourceRegion.SelectedDatasource != null)
                {
                    Datasource datasource = m_comboBoxDatasourceRegion.SelectedDatasource;

                    Dataset dataset;
                    for (int i = 0; i < datasource.Datasets.Count; i++)
                    {
                        dataset = datasource.Datasets[i];
                        if (dataset.Type == DatasetType.Region)
                        {
                            comboBoxDataset.Add(dataset);
                        }
                    }

                    if (comboBoxDataset.Items.Count > 0)
                    {
                        comboBoxDataset.SelectedIndex = 0;
                    }
                    SetButtonOKEnableStatus();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }
        #endregion

        #region 设置状态
        /// <summary>
        /// The filter box and button are enabled exactly when a region dataset is selected, since
        /// the expression builder needs that dataset.
        /// </summary>
        private void SetFilterEnableStatus()
        {
            try
            {
                bool enabled = m_comboBoxDatasetRegion.SelectedDataset != null;
                this.m_uiTextBoxFilter.Enabled = enabled;
                this.m_uiButtonFilter.Enabled = enabled;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void SetButtonOKEnableStatus()
        {
            try
            {
                // OK is enabled whenever any region dataset is selected; the raster target itself
                // is checked only inside the click handler.
                bool enabled = m_comboBoxDatasetRegion.SelectedDataset != null;
                this.m_uiButtonOK.Enabled = enabled;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }
        #endregion
    }
}
