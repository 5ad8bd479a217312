/*
 * Collects the settings for a new image collection dataset, which are the target datasource, name,
 * encode type, pixel format, band count and no-data value, next to an embedded setting control
 * that holds the collection's items, and then creates or saves the collection when OK is pressed.
 * The constructor sets the strings and the pixel-format dataset type. The Load handler fills the
 * encode list, seeds a free name, hands the datasource to the control, and only then subscribes
 * the change handlers, so the seeded name does not run them. While no collection exists, adding
 * the first dataset item copies its raster settings into the inputs. OK creates the collection on
 * its first successful press and saves it once one is attached.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;

// ReSharper disable once CheckNamespace
namespace SuperMap.Desktop
{
    /// <summary>
    /// 创建影像集合数据集的参数设置窗口
    /// </summary>
    internal partial class _FormCreateDatasetImageCollection : UIForm
    {
        /// <summary>
        /// Base name passed to GetAvailableDatasetName, which returns a name usable in the selected
        /// datasource's dataset collection.
        /// </summary>
        private const string DefaultDatasetName = "NewImageCollection";

        public _FormCreateDatasetImageCollection()
        {
            InitializeComponent();
            ProcessStrings();
            this.CenterToScreen();
            // Assigned after InitializeComponent, so it follows the designer's setup of this
            // combo, including its empty SupportedPixelFormats array.
            m_comboBoxPixelFormat.DatasetType = DatasetType.ImageCollection;
            this.Load += _FormCreateDatasetImageCollection_Load;
        }

        void _FormCreateDatasetImageCollection_Load(object sender, EventArgs e)
        {
            try
            {
                // Runs first because the OK handler casts SelectedItem to ComboBoxItem and reads
                // Data, so the list must already hold a selected entry.
                InitializeEncodeType();

                var datasource = m_comboBoxDatasource.SelectedDatasource;
                m_textBoxDatasetName.ComboboxDatasource = m_comboBoxDatasource;

                if (datasource != null)
                {
                    // With no datasource selected, the name stays empty and the setting control
                    // keeps a null Datasource until the combo selection changes.
                    m_textBoxDatasetName.Text = datasource.Datasets.GetAvailableDatasetName(DefaultDatasetName);
                    m_controlDatasetImageCollectionSetting.Datasource = datasource;
                }
                RegisterEvents();
            }
            catch (Exception ex)
            {
                // Failures here and in the other handlers are written as a stack trace to the
                // application output, and the form stays open.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        private void ProcessStrings()
        {
            try
            {
                this.Text = DataEditorResources.String_Form_CreateDatasetImageCollection;
                m_groupBoxSettings.Text = Resources.String_GroupBox_Setting;
                m_labelDatasource.Text = ControlsResources.String_Label_TargetDatasource;
                m_labelDataset.Text = ControlsResources.String_Label_DatasetName;
                m_labelPixelFormat.Text = Resources.String_Label_PixelFormat;
                m_labelEncodeType.Text = Resources.String_Label_EncodeType;
                m_labelBandCount.Text = Resources.String_Label_BandCount;
                m_labelNoData.Text = Resources.String_Label_NoValue;
                m_uiButtonOK.Text = Resources.String_Button_OK;
                m_uiButtonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void RegisterEvents()
        {
            try
            {
                m_controlDatasetImageCollectionSetting.ImageCollectionItemChanged += m_controlDatasetImageCollectionSetting_ImageCollectionItemChanged;
                m_comboBoxDatasource.SelectedIndexChanged += m_comboBoxDatasource_SelectedIndexChanged;
                m_textBoxDatasetName.TextChanged += m_textBoxDatasetName_TextChanged;
                m_textBoxBandCount.ValueChanged += m_textBoxBandCount_ValueChanged;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The order of Add calls fixes the indices, so index 0 (None) is the default. The
        /// item-changed handler later finds entries by comparing Data, not by index.
        /// </summary>
        private void InitializeEncodeType()
        {
            try
            {
                m_comboBoxEncodeType.Items.Clear();
                m_comboBoxEncodeType.Items.Add(new ComboBoxItem { Data = EncodeType.None, Name = Resources.String_EncodeType_None });
                m_comboBoxEncodeType.Items.Add(new ComboBoxItem { Data = EncodeType.DCT, Name = Resources.String_EncodeType_DCT });
                m_comboBoxEncodeType.Items.Add(new ComboBoxItem { Data = EncodeType.SGL, Name = Resources.String_EncodeType_SGL });
                m_comboBoxEncodeType.Items.Add(new ComboBoxItem { Data = EncodeType.PNG, Name = Resources.String_EncodeType_PNG });
                m_comboBoxEncodeType.Items.Add(new ComboBoxItem { Data = EncodeType.LZW, Name = Resources.String_EncodeType_LZW });

                m_comboBoxEncodeType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Stops at the first item whose Type is Dataset. An empty list gives false, and so does
        /// any exception, because result is still false when the catch runs.
        /// </summary>
        private bool IsExistDatasetItem(List<ImageCollectionItem> items)
        {
            bool result = false;
            try
            {
                for (int i = 0; i < items.Count; i++)
                {
                    if (items[i].Type == ImageCollectionItemType.Dataset)
                    {
                        result = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// OK is enabled only when a datasource is selected, the name box reports no error and the
        /// band count is in its Normal state. For example, an invalid band count disables OK even
        /// if the name is valid.
        /// </summary>
        private void SetControlEnabled()
        {
            try
            {
                bool enabled = false;
                if (m_comboBoxDatasource.SelectedDatasource != null
                    && !m_textBoxDatasetName.IsError
                    && m_textBoxBandCount.CurrentErrorType == TextBoxNumeric.ErrorType.Normal)
                {
                    enabled = true;
                }

                // Compared first so the Enabled property is written only when the state actually
                // flips.
                if (m_uiButtonOK.Enabled != enabled)
                {
                    m_uiButtonOK.Enabled = enabled;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 事件

        /// <summary>
        /// Re-checks OK whenever the name changes, including the renames made by the datasource
        /// handler.
        /// </summary>
        void m_textBoxDatasetName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SetControlEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Band count validity is one of the three conditions in SetControlEnabled, so every change
        /// re-evaluates OK.
        /// </summary>
        void m_textBoxBandCount_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                SetControlEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Acts only while no collection is attached to the control. It locks the datasource combo
        /// while any item is a dataset item.
        /// </summary>
        void m_controlDatasetImageCollectionSetting_ImageCollectionItemChanged(object sender, ImageCollectionItemChangedEventArgs args)
        {
            try
            {
                if (m_controlDatasetImageCollectionSetting.Dataset == null)
                {
                    bool enabled = !IsExistDatasetItem(m_controlDatasetImageCollectionSetting.Items);
                    if (m_comboBoxDatasource.Enabled != enabled)
                    {
                        m_comboBoxDatasource.Enabled = enabled;
                    }

                    // Copies settings only on the transition from empty to non-empty. For example,
                    // with OldCount 0, NewCount 1 and a first item of type Dataset, the copy runs;
                    // adding a second item (OldCount 1) leaves the user's inputs alone.
                    if (args.NewCount > 0 && args.OldCount == 0 && m_controlDatasetImageCollectionSetting.Items[0].Type == ImageCollectionItemType.Dataset)
                    {
                        EncodeType encodeType = m_controlDatasetImageCollectionSetting.Items[0].Dataset.EncodeType;
                        // 更新当前编码方式
                        for (int i = 0; i < m_comboBoxEncodeType.Items.Count; i++)
                        {
                            // If no entry matches the dataset's encode type, the loop ends without
                            // a break and the current selection is kept.
                            if ((EncodeType)((ComboBoxItem)m_comboBoxEncodeType.Items[i]).Data == encodeType)
                            {
                                m_comboBoxEncodeType.SelectedIndex = i;
                                break;
                            }
                        }

                        DatasetImage datasetImage = m_controlDatasetImageCollectionSetting.Items[0].Dataset as DatasetImage;
                        // Pixel format and no-data are read from band 0 only, so they are skipped
                        // when the image has zero bands.
                        if (datasetImage.BandCount > 0)
                        {
                            // 更新像素格式
                            PixelFormat pixelFormat = datasetImage.GetPixelFormat(0);
                            for (int i = 0; i < m_comboBoxPixelFormat.Items.Count; i++)
                            {
                                if ((PixelFormat)((ComboBoxItem)m_comboBoxPixelFormat.Items[i]).Data == pixelFormat)
                                {
                                    m_comboBoxPixelFormat.SelectedIndex = i;
                                    break;
                                }
                            }
                        }

                        // Assigned even when BandCount is 0, unlike the pixel format and no-data
                        // updates around it.
                        m_textBoxBandCount.Value = datasetImage.BandCount;
                        if (datasetImage.BandCount > 0)
                        {
                            m_textBoxNoData.Value = datasetImage.GetNoData(0);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Keeps the setting control and the name in step with the chosen datasource. The current
        /// name is the base, so it changes only if it is unavailable in the new datasource. A null
        /// selection leaves the name as it is.
        /// </summary>
        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                m_controlDatasetImageCollectionSetting.Datasource = m_comboBoxDatasource.SelectedDatasource;
                if (m_comboBoxDatasource.SelectedDatasource != null)
                {
                    m_textBoxDatasetName.Text =
                        m_comboBoxDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(m_textBoxDatasetName.Text);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region 属性

        /// <summary>
        /// Passes straight through to the setting control. A non-null value makes OK save that
        /// collection instead of creating a new one.
        /// </summary>
        public DatasetImageCollection Dataset
        {
            get
            {
                return m_controlDatasetImageCollectionSetting.Dataset;
            }
            set
            {
                m_controlDatasetImageCollectionSetting.Dataset = value;
            }
        }

        #endregion


        /// <summary>
        /// Each press is reported to UserInfoManage as a start followed by success or failure.
        /// DialogResult is set to OK, which closes the dialog, only when creation or saving returns
        /// true.
        /// </summary>
        private void m_uiButtonOK_Click(object sender, EventArgs e)
        {
            bool result = false;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.CreateDatasetImageCollection);
                if (m_controlDatasetImageCollectionSetting.Dataset == null)
                {
                    // Re-checks the name at click time. If there is no datasource or the name is
                    // taken, nothing is created, result stays false and failure is reported.
                    if (m_comboBoxDatasource.SelectedDatasource != null && m_comboBoxDatasource.SelectedDatasource.Datasets.IsAvailableDatasetName(m_textBoxDatasetName.Text))
                    {
                        DatasetImageCollectionInfo datasetImageCollectionInfo = new DatasetImageCollectionInfo
                        {
                            BlockSizeOption = BlockSizeOption.BS256,
                            Name = m_textBoxDatasetName.Text,
                            BandCount = (int)m_textBoxBandCount.Value,
                            EncodeType = (EncodeType)((m_comboBoxEncodeType.SelectedItem as ComboBoxItem).Data),
                            PixelFormat = m_comboBoxPixelFormat.SelectedPixelFormat
                        };
                        // The no-data value is passed separately from the info object.
                        result = m_controlDatasetImageCollectionSetting.CreateImageCollection(m_comboBoxDatasource.SelectedDatasource, datasetImageCollectionInfo, m_textBoxNoData.Value);
                    }

                    // The inputs are locked whenever the control now holds a collection, even if
                    // result is false. A later press then takes the save branch instead of
                    // creating again.
                    if (m_controlDatasetImageCollectionSetting.Dataset != null)
                    {
                        m_comboBoxDatasource.Enabled = false;
                        m_textBoxDatasetName.Enabled = false;
                        m_comboBoxEncodeType.Enabled = false;
                        m_comboBoxPixelFormat.Enabled = false;
                        m_textBoxBandCount.Enabled = false;
                        m_textBoxNoData.Enabled = false;
                    }
                }
                else
                {
                    // Existing-collection path: only the control's items are saved, and the form's
                    // inputs are not read.
                    result = m_controlDatasetImageCollectionSetting.SaveImageCollection();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.CreateDatasetImageCollection);
            }
            if (result)
            {
                this.DialogResult = DialogResult.OK;
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.CreateDatasetImageCollection);
            }
            else
            {
                Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.CreateDatasetImageCollection);
            }
        }
    }
}
