/*
 * Shows and edits the properties of a raster image dataset: resolution, size, band count, per-band
 * names and pixel formats, pyramid status, NoData value and clip region. Setting DatasetImage, or
 * pressing Reset, runs UpdataDatasetImageInfo in load mode to fill the fields. Editing NoData
 * calls SetModifyed(true), which enables Apply and Reset. Apply reruns UpdataDatasetImageInfo in
 * save mode to write NoData to the dataset and then raises OnDataPropertyChanged. The clip-region
 * buttons change the dataset directly and redraw the active map or scene if it shows the dataset.
 * Most handlers catch exceptions and write the stack trace to the application output, so errors do
 * not propagate.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Mapping;
using SuperMap.UI;
namespace SuperMap.Desktop
{
    /// <summary>
    /// 栅格数据集属性控件
    /// </summary>
    public partial class DatasetImagePropertyControl : SuperMap.Desktop.UI.DataPropertyControl
    {
        /// <summary>
        /// The dataset every handler reads and writes. Both the DatasetImage setter and the load
        /// branch of UpdataDatasetImageInfo assign it.
        /// </summary>
        private DatasetImage m_datasetImage;

        public DatasetImagePropertyControl()
        {
            InitializeComponent();
            // Localized texts are applied on Load rather than here, so the English designer texts
            // show until the control is first loaded.
            this.Load += new EventHandler(DatasetImagePropertyControl_Load);
            this.m_textBoxNoData.ValueChanged += new Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(m_textBoxNoData_ValueChanged);
            this.m_buttonSetClipRegion.Click += new EventHandler(m_buttonSetClipRegion_Click);
            this.m_buttonRemoveClipRegion.Click += new EventHandler(m_buttonRemoveClipRegion_Click);
            // The band-info panel is hosted in a drop-down that is built once and reused on every
            // BandTable click; only its DatasetImage is swapped each time.
            this.m_toolStripDropDown = new UI._CustomizeToolStripDropDown();
            this.m_datasetImagePropertyMultiBandInfo = new DatasetImagePropertyMultiBandInfo();
            this.m_toolStripControlHost = new ToolStripControlHost(this.m_datasetImagePropertyMultiBandInfo);
            this.m_toolStripDropDown.Items.Add(this.m_toolStripControlHost);
            // Starts with Apply and Reset disabled until a dataset is loaded and NoData is edited.
            this.SetModifyed(false);
        }

        public DatasetImage DatasetImage
        {
            get
            {
                return this.m_datasetImage;
            }
            set
            {
                this.m_datasetImage = value;
                // Load mode reassigns the field to the same value and repaints every field from
                // the dataset.
                this.UpdataDatasetImageInfo(m_datasetImage, false);
            }
        }

        #region 事件处理

        private void DatasetImagePropertyControl_Load(object sender, EventArgs e)
        {
            try
            {
                this.ProcessUIString();             

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxNoData_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Any NoData edit, including one made by code, marks the control dirty and enables
                // Apply and Reset.
                this.SetModifyed(true);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonResume_Click(object sender, EventArgs e)
        {
            try
            {
                // Reloads every field from the dataset and discards the unsaved NoData edit,
                // because load mode reads GetNoData(0) again.
                this.UpdataDatasetImageInfo(m_datasetImage, false);          
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 设置矢量裁剪区域
        /// </summary>
        private void m_buttonSetClipRegion_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog gets the dataset itself, so any clip region it sets is written to the
                // dataset before this method regains control.
                _FormSetRasterClipRegion form = new _FormSetRasterClipRegion(m_datasetImage);
                System.Windows.Forms.DialogResult result = form.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    // Only an OK result redraws views that display this dataset.
                    this.UpdateActiveForm();
                }
                // Recomputed whatever the dialog result, so Remove is enabled exactly when a clip
                // region now exists.
                this.m_buttonRemoveClipRegion.Enabled = m_datasetImage != null && m_datasetImage.ClipRegion != null;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 移除矢量裁剪区域
        /// </summary>
        private void m_buttonRemoveClipRegion_Click(object sender, EventArgs e)
        {
            try
            {
                // Takes effect on the dataset at once, with no Apply step; the message is only
                // logged after the assignment succeeds.
                m_datasetImage.ClipRegion = null;
                string info = string.Format(DataViewResources.String_Message_RemoveClipRegionSuccess, m_datasetImage.Name);
                Application.ActiveApplication.Output.Output(info);
                this.m_buttonRemoveClipRegion.Enabled = false;
                this.UpdateActiveForm();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonApply_Click(object sender, EventArgs e)
        {
            try
            {
                // The first argument is ignored in save mode; the values are written to
                // m_datasetImage.
                this.UpdataDatasetImageInfo(m_datasetImage, true);
                // Listeners are notified only after the write; if the write throws, the catch
                // skips this call.
                this.OnDataPropertyChanged();
               
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonBandManager_Click(object sender, EventArgs e)
        {
            try
            {
                // Sets the dataset on the panel each time, so the panel reflects whichever dataset
                // is current when it opens.
                m_datasetImagePropertyMultiBandInfo.DatasetImage = m_datasetImage;
                // The button's location is converted as if it were relative to this control. The Y
                // offset adds the panel height minus 3, so a button at Y 20 and a 150-pixel panel
                // give a point 167 pixels below this control's top.
                m_toolStripDropDown.Show(this.PointToScreen(new Point(
                    m_buttonBandManager.Location.X, m_buttonBandManager.Location.Y + m_datasetImagePropertyMultiBandInfo.Height - 3)));
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxCurrentBand_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetModifyed(true);
        }

        #endregion

        #region 方法

        private void ProcessUIString()
        {
            // Replaces the designer placeholder texts, including the column headers, with resource
            // strings.
            this.m_buttonApply.Text = Resources.String_Button_Apply;
            this.m_buttonBandManager.Text = DataViewResources.String_DatasetImagePropertyControl_ButtonBandInfo;
            this.m_buttonResume.Text = UI.Properties.ControlsResources.String_Button_ReSet;
            this.m_groupBoxImageProperty.Text = DataViewResources.String_DatasetImagePropertyControl_GroupBoxImageProperty;
            this.m_labelBandCount.Text = DataViewResources.String_DatasetImagePropertyControl_LabelBandCount;
            this.m_labelBandManager.Text = DataViewResources.String_DatasetImagePropertyControl_LabelBandInfo;
            this.m_labelHasPyramid.Text = DataViewResources.String_DatasetImagePropertyControl_LabelHasPyramid;
            this.m_labelHeight.Text = DataViewResources.String_DatasetImagePropertyControl_LabelHeight;
            this.m_labelWidth.Text = DataViewResources.String_DatasetImagePropertyControl_LabelWidth;
            this.m_labelXPixelFormat.Text = DataViewResources.String_DatasetImagePropertyControl_LabelXPixelFormat;
            this.m_labelYPixelFormat.Text = DataViewResources.String_DatasetImagePropertyControl_LabelYPixelFormat;
            this.m_groupBoxOther.Text = DataViewResources.String_DatasetGridPropertyControl_GroupBoxOther;
            this.m_groupBoxBand.Text = DataViewResources.String_DatasetImagePropertyControl_GroupBoxBand;
            this.m_labelClipRegion.Text = DataViewResources.String_DatasetImagePropertyControl_LabelClipRegion;
            this.m_buttonSetClipRegion.Text = DataViewResources.String_Button_Set;
            this.m_buttonRemoveClipRegion.Text = DataViewResources.String_Button_ReSet;
            this.m_ColumnBandIndex.HeaderText = DataViewResources.String_DatasetImagePropertyMultiBandInfo_BandIndex;
            this.m_ColumnBandName.HeaderText = DataViewResources.String_DatasetImagePropertyMultiBandInfo_BandName;
            this.m_ColumnBandPixelFormat.HeaderText = DataViewResources.String_DatasetImagePropertyMultiBandInfo_PixelFormat;
            this.m_labelNoData.Text = DataViewResources.String_Label_NoData;
        }

        /// <summary>
        /// 填充栅格数据集波段信息
        /// </summary>
        private void FillDataGridViewInfo()
        {
            try
            {
                // Clearing first means repeated loads rebuild the grid instead of appending rows;
                // a dataset with zero bands leaves it empty.
                m_dataGridViewMultiBandInfo.Rows.Clear();
                for (int i = 0; i < m_datasetImage.BandCount; i++)
                {
                    // Rows are added one at a time, so row i always exists when its cells are read
                    // on the next lines.
                    m_dataGridViewMultiBandInfo.Rows.Add(1);
                    DataGridViewCell cellIndex = m_dataGridViewMultiBandInfo.Rows[i].Cells[m_ColumnBandIndex.Index];
                    cellIndex.Value = i;
                    DataGridViewCell cellName = m_dataGridViewMultiBandInfo.Rows[i].Cells[m_ColumnBandName.Index];
                    // The band name comes from the dataset's indexer at band i.
                    cellName.Value = m_datasetImage[i];
                    DataGridViewCell cellPixelFormat = m_dataGridViewMultiBandInfo.Rows[i].Cells[m_ColumnBandPixelFormat.Index];
                    // The fallback text stays in the cell when the pixel-format lookup throws. The
                    // outer catch only handles failures elsewhere, which can leave earlier rows
                    // filled.
                    string pixelFormat = CoreResources.String_Unknown;
                    try
                    {
                        pixelFormat = CommonToolkit.PixelFormatWrap.GetPixelFormatName(m_datasetImage.GetPixelFormat(i));
                    }
                    catch
                    {
                        //可能没有该像素格式枚举值
                    }
                    cellPixelFormat.Value = pixelFormat;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        private void SetModifyed(bool bModifyed)
        {
            try
            {
                // IsModifyed is the dirty flag kept by the base class; the two buttons below are
                // kept in step with it.
                this.IsModifyed = bModifyed;
                // The comparisons skip assignments that would not change anything. Any failure
                // here is silently ignored.
                if (this.m_buttonApply.Enabled != bModifyed)
                {
                    this.m_buttonApply.Enabled = bModifyed;
                }
                if (this.m_buttonResume.Enabled != bModifyed)
                {
                    this.m_buttonResume.Enabled = bModifyed;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 更新可能当前存在的图层集合中对应的数据集
        /// </summary>
        private void UpdateActiveForm()
        {
            //更新图层
            var activeFormMap = Application.ActiveForm as IFormMap;
            if (activeFormMap != null)
            {
                // Only the active window is checked, and only one refresh is made even if several
                // layers use the dataset; the loop stops at the first match.
                List<Layer> layers = CommonToolkit.MapWrap.GetLayers(activeFormMap.MapControl.Map);
                foreach (var layer in layers)
                {
                    // Uses reference equality, so a layer must hold this same dataset object to
                    // trigger the refresh.
                    if (layer.Dataset == this.m_datasetImage)
                    {
                        activeFormMap.MapControl.Map.Refresh();
                        break;
                    }
                }
            }
            else
            {
                // Scenes are checked only when the active form is not a map; only dataset-backed
                // 3D layers can match.
                var activeFormScene = Application.ActiveForm as IFormScene;
                if (activeFormScene != null)
                {
                    foreach (SuperMap.Realspace.Layer3D layer3D in activeFormScene.SceneControl.Scene.Layers)
                    {
                        var layer3DDataset = layer3D as SuperMap.Realspace.Layer3DDataset;
                        if (layer3DDataset != null && layer3DDataset.Dataset == this.m_datasetImage)
                        {
                            activeFormScene.SceneControl.Scene.Refresh();
                            break;
                        }
                    }
                }
            }
        }

        #endregion

        #region 方法
        internal void UpdataDatasetImageInfo(DatasetImage datasetImage, bool bSave)
        {
            try
            {
                // Save mode writes only NoData and touches no other field. Load mode reads
                // everything from the argument.
                if (bSave)
                {
                    for (int i = 0; i < m_datasetImage.BandCount; i++)
                    {
                        // The same value goes to every band, from 0 to BandCount - 1; a dataset
                        // with no bands gets no write.
                        this.m_datasetImage.SetNoData(m_textBoxNoData.Value, i);
                    }
                }
                else
                {
                    this.m_datasetImage = datasetImage;
                    // The resolution is the bounds extent divided by the pixel count. For example,
                    // bounds 1000 units wide over 500 columns show 2.
                    this.m_textBoxXPixelFormat.Value = datasetImage.Bounds.Width / datasetImage.Width;
                    this.m_textBoxYPixelFormat.Value = datasetImage.Bounds.Height / datasetImage.Height;
                    this.m_textBoxHeight.Text = datasetImage.Height.ToString();
                    this.m_textBoxWidth.Text = datasetImage.Width.ToString();
                    // Only band 0's NoData is shown. With no bands, the text box keeps its
                    // previous value.
                    if (datasetImage.BandCount > 0)
                    {
                        // Setting this value can fire ValueChanged and mark the control dirty; the
                        // closing SetModifyed(false) clears that again.
                        this.m_textBoxNoData.Value = datasetImage.GetNoData(0);
                    }
                    if (datasetImage.HasPyramid == true)
                    {
                        this.m_textBoxHasPyramid.Text = DataViewResources.String_Yes;
                    }
                    else
                    {
                        this.m_textBoxHasPyramid.Text = DataViewResources.String_Not;
                    }
                    // Filled after the size fields; band rows come from the same dataset through
                    // m_datasetImage, which was reassigned just above.
                    this.FillDataGridViewInfo();
                    this.m_textBoxBandCount.Text = datasetImage.BandCount.ToString();
                    this.m_buttonBandManager.Enabled = true;
                    // 根据能否编辑设置启用状态

                    bool isEnableButton = false;
                    bool isButtonBtm = false;


                    // The dataset or its datasource is read-only, so both clip-region buttons stay
                    // disabled. Otherwise Set is enabled, and Remove is enabled only when a clip
                    // region exists.
                    if (this.m_datasetImage.IsReadOnly || this.m_datasetImage.Datasource.IsReadOnly)
                    {
                        this.m_buttonApply.Enabled = false;
                        this.m_buttonResume.Enabled = false;
                    }
                    else
                    {
                        this.m_buttonApply.Enabled = true;
                        this.m_buttonResume.Enabled = true;
                        isEnableButton = true;
                        isButtonBtm = this.m_datasetImage.ClipRegion != null;
                    }

                    this.m_buttonSetClipRegion.Enabled = isEnableButton;
                    this.m_buttonRemoveClipRegion.Enabled = isButtonBtm;
                }
                // Runs after both branches, so Apply and Reset end disabled after a load or a save
                // until NoData changes again.
                this.SetModifyed(false);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }
        #endregion

    }
}
