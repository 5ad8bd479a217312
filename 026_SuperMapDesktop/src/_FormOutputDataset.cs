/*
 * A dialog that copies the selected objects of one vector layer in the active map into a new
 * dataset. The constructor fills three lists in order: writable datasources, qualifying layers,
 * and encode types. Later selections keep these lists in step. A layer change points the
 * datasource list at the layer's own datasource, and a datasource change turns the typed name into
 * one available there. Typing re-checks the name to enable OK and to show error icons. OK creates
 * the dataset, copies fields and appends the selected records, and the dialog closes with OK only
 * after that append succeeds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    internal partial class _FormOutputDataset : SuperMap.Desktop.UI.UIForm
    {
        public _FormOutputDataset()
        {
            // The Designer declares this field but InitializeComponent never creates it, so it has
            // to exist before any handler calls Clear or SetError.
            m_errorProvider = new ErrorProvider();

            this.Load += new EventHandler(_FormOutputDataset_Load);
            InitializeComponent();
            // Order matters: InitializeLayers reads the datasource count, and
            // InitializeEncodeTypeComboBox reads the selected layer, so each list must be filled
            // before the next.
            this.InitializeDatasources();
            this.InitializeLayers();
            this.InitializeEncodeTypeComboBox();
            // These handlers are attached after the lists are filled, so the SelectedIndex and
            // Text assignments made during setup do not run them.
            this.m_comboBoxLayer.SelectedIndexChanged += new EventHandler(m_comboBoxLayer_SelectedIndexChanged);
            this.m_textBoxDataset.TextChanged += new EventHandler(m_textBoxDataset_TextChanged);
        }

        void m_textBoxDataset_TextChanged(object sender, EventArgs e)
        {
            // With no writable datasource the checks are skipped, and OK stays disabled as
            // InitializeDatasources left it.
            if (this.m_comboBoxDatasource.Items.Count != 0)
            {
                this.CheckButtonOKEnabled();
                // The return value is not used; this call only refreshes the error icons.
                this.IsParametersValid();
            }
        }

        #region 设置默认数据集和数据集名称

        /// <summary>
        /// 初始化数据源下拉列表
        /// </summary>
        private void InitializeDatasources()
        {
            try
            {
                this.m_comboBoxDatasource.Items.Clear();
                foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
                {
                    // Read-only datasources are left out because the new dataset has to be created
                    // in the chosen one.
                    if (!datasource.IsReadOnly)
                    {
                        this.m_comboBoxDatasource.Add(datasource);
                    }
                }
                if (this.m_comboBoxDatasource.Items.Count != 0)
                {
                    // Selecting index 0 raises m_comboBoxDatasource_SelectedIndexChanged, which
                    // fills the dataset name box with an available name.
                    if (this.m_comboBoxDatasource.SelectedIndex < 0)
                    {
                        this.m_comboBoxDatasource.SelectedIndex = 0;
                    }
                }
                else
                {
                    // Without any writable target there is nothing to output into.
                    this.m_buttonOK.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化图层下拉列表,且保证列表里面的图层属于矢量数据
        /// </summary>
        private void InitializeLayers()
        {
            try
            {
                this.m_comboBoxLayer.Items.Clear();
                IFormMap formMap = Application.ActiveForm as IFormMap;
                List<Layer> layersCol = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                foreach (Layer layer in layersCol)
                {
                    // A layer qualifies only when its dataset is vector, has neither a parent nor
                    // a child dataset, and the layer has at least one selected object.
                    if (layer.Dataset is DatasetVector && (layer.Dataset as DatasetVector).ParentDataset == null && (layer.Dataset as DatasetVector).ChildDataset == null && layer.Selection.Count > 0)
                    {
                        this.m_comboBoxLayer.Add(layer);
                    }
                }
                // The first qualifying layer becomes the default source.
                this.m_comboBoxLayer.SelectedIndex = 0;
                if (this.m_comboBoxDatasource.Items.Count != 0)
                {
                    // The layer's own datasource is preferred as the target when it is writable;
                    // otherwise the first writable datasource is used.
                    if (!this.m_comboBoxLayer.SelectedLayer.Dataset.Datasource.IsReadOnly)
                    {
                        this.m_comboBoxDatasource.SelectedDatasource = this.m_comboBoxLayer.SelectedLayer.Dataset.Datasource;
                    }
                    else
                    {
                        this.m_comboBoxDatasource.SelectedIndex = 0;
                    }
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Applies the same target choice as InitializeLayers, then updates the encode box for the
        /// newly selected layer.
        /// </summary>
        void m_comboBoxLayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_comboBoxDatasource.Items.Count != 0)
                {
                    if (!this.m_comboBoxLayer.SelectedLayer.Dataset.Datasource.IsReadOnly)
                    {
                        this.m_comboBoxDatasource.SelectedDatasource = this.m_comboBoxLayer.SelectedLayer.Dataset.Datasource;
                    }
                    else
                    {
                        this.m_comboBoxDatasource.SelectedIndex = 0;
                    }
                }

                // Here the encode items already exist, so only the enabled state and the matched
                // selection change.
                this.InitializeEncodeTypeComboBox();

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化编码方式下拉框内容 
        /// </summary>
        private void InitializeEncodeTypeComboBox()
        {
            Recordset recordset = null;
            try
            {
                // Items are added on the first call only; later calls keep the list and just
                // re-select an entry.
                if (this.m_comboBoxCodeType.Items.Count == 0)
                {
                    this.AddComboBoxItemEncodeType(EncodeType.None);
                    this.AddComboBoxItemEncodeType(EncodeType.Byte);
                    this.AddComboBoxItemEncodeType(EncodeType.Int16);
                    this.AddComboBoxItemEncodeType(EncodeType.Int24);
                    this.AddComboBoxItemEncodeType(EncodeType.Int32);
                    this.m_comboBoxCodeType.SelectedIndex = 0;
                }
                // For these dataset types the encode choice is disabled, but the entry matching
                // the source is still selected below and still used on OK.
                if (
                    this.m_comboBoxLayer.SelectedLayer.Dataset.Type == DatasetType.Point
                    || this.m_comboBoxLayer.SelectedLayer.Dataset.Type == DatasetType.CAD
                    || this.m_comboBoxLayer.SelectedLayer.Dataset.Type == DatasetType.Text
                    || this.m_comboBoxLayer.SelectedLayer.Dataset.Type == DatasetType.PointZ
                    || this.m_comboBoxLayer.SelectedLayer.Dataset.Type == DatasetType.LineZ
                    || this.m_comboBoxLayer.SelectedLayer.Dataset.Type == DatasetType.RegionZ
                    )
                {
                    this.m_comboBoxCodeType.Enabled = false;
                }
                else
                {
                    this.m_comboBoxCodeType.Enabled = true;
                }
                // The selection is turned into a recordset only to reach its dataset's encode
                // type. Its name is then matched against the item texts: if it equals the text of
                // the Int16 item, index 2 is selected. If nothing matches, the previous selection
                // stays.
                recordset = this.m_comboBoxLayer.SelectedLayer.Selection.ToRecordset();
                string encodeName = CommonToolkit.EncodeTypeWrap.FindName(recordset.Dataset.EncodeType);
                for (int i = 0; i < this.m_comboBoxCodeType.Items.Count; i++)
                {
                    if (this.m_comboBoxCodeType.Items[i].ToString() == encodeName)
                    {
                        this.m_comboBoxCodeType.SelectedIndex = i;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // Placed after the try/catch so the recordset is released whether or not the try block
            // threw.
            CommonToolkit.ReleaseRecordset(ref recordset);
        }

        /// <summary>
        /// 添加编码方式
        /// </summary>
        /// <param name="encodeType"></param>
        private void AddComboBoxItemEncodeType(EncodeType encodeType)
        {
            try
            {
                // The enum is boxed as the item's data, and m_buttonOK_Click casts it back to
                // EncodeType.
                Object data = encodeType;
                string name = CommonToolkit.EncodeTypeWrap.FindName(encodeType);
                ComboBoxItem item = new ComboBoxItem(data, name);
                this.m_comboBoxCodeType.Items.Add(item);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 窗体载入的时候更新资源
        /// </summary>
        private void _FormOutputDataset_Load(object sender, EventArgs e)
        {
            try
            {
                // Focus starts on the dataset name, the field most likely to be edited.
                this.ActiveControl = this.m_textBoxDataset;
                this.Text = MapEditorResources.String_FormText_OutputDataset;
                this.m_labelDatasource.Text = Properties.Resources.String_Label_Datasource;
                this.m_labelDataset.Text = Properties.Resources.String_Label_Dataset;
                this.m_labelLayer.Text = MapEditorResources.String_Label_Layer_L;
                this.m_labelCodeType.Text = Properties.Resources.String_Label_EncodeType;
                this.m_buttonOK.Text = Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 数据集名称的选择跟随数据源的选择而变化。
        /// </summary>
        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The current text is passed in, so the name is turned into one not yet taken in
                // the newly chosen datasource, and the old error icons no longer apply.
                this.m_textBoxDataset.Text = this.m_comboBoxDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(this.m_textBoxDataset.Text);
                this.m_errorProvider.Clear();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 判断工具条参数设置是否正确
        /// </summary>
        /// <returns></returns>
        private bool IsParametersValid()
        {
            // Starting at false means an exception below yields an invalid result.
            bool isValid = false;
            this.m_errorProvider.Clear();
            try
            {
                Datasource datasource = this.m_comboBoxDatasource.SelectedDatasource;
                this.m_errorProvider.Clear();
                string datasetName = this.m_textBoxDataset.Text;
                if (datasource == null)
                {
                    this.m_errorProvider.SetIconAlignment(this.m_comboBoxDatasource, ErrorIconAlignment.MiddleLeft);
                    this.m_errorProvider.SetError(this.m_comboBoxDatasource, MapEditorResources.String_DatasourceResult_GetFailed);
                    isValid = false;
                }
                else
                {
                    // Validity is judged by the chosen datasource, so the same name can be valid
                    // in one datasource and invalid in another.
                    isValid = datasource.Datasets.IsAvailableDatasetName(datasetName);
                    if (!isValid)
                    {
                        this.m_errorProvider.SetIconAlignment(this.m_textBoxDataset, ErrorIconAlignment.MiddleLeft);
                        this.m_errorProvider.SetError(this.m_textBoxDataset, MapEditorResources.String_DatasetName_Invalid);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return isValid;
        }

        #endregion

        /// <summary>
        /// 确定输出时候的操作
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // The OK button's own DialogResult would close the dialog, so it is reset to None and
            // set back to OK only after a successful append.
            this.DialogResult = DialogResult.None;
            this.Cursor = Cursors.WaitCursor;
            Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.OutputToOtherData);
            // Taken before the try so that the finally block can release it on every path.
            Recordset recordset = this.m_comboBoxLayer.SelectedLayer.Selection.ToRecordset();
            try
            {
                //创建DatesetVector类型
                Datasource datasource = this.m_comboBoxDatasource.SelectedDatasource;
                m_errorProvider.Clear();
                string datasetName = this.m_textBoxDataset.Text;
                DatasetVectorInfo dsInfo = new DatasetVectorInfo();
                ComboBoxItem item = this.m_comboBoxCodeType.SelectedItem as ComboBoxItem;
                dsInfo.EncodeType = (EncodeType)item.Data;
                dsInfo.Name = datasetName;
                // The new dataset takes the source layer's dataset type, so the appended records
                // fit it.
                dsInfo.Type = this.m_comboBoxLayer.SelectedLayer.Dataset.Type;
                DatasetVector outputVector = datasource.Datasets.Create(dsInfo);

                if (outputVector != null)
                {
                    // The coordinate system is copied from the source dataset right after
                    // creation.
                    outputVector.PrjCoordSys = this.m_comboBoxLayer.SelectedLayer.Dataset.PrjCoordSys;
                    // 获取输入数据集的所有字段名称
                    FieldInfos originalFieldInfos = outputVector.FieldInfos;
                    // Source fields are added before the records are appended, so the new dataset
                    // already has them when the copy runs.
                    AddFieldInfo(recordset.Dataset.FieldInfos, originalFieldInfos);

                    //复制几何对象
                    if (outputVector.Append(recordset))
                    {
                        // Bounds are recomputed from the appended objects before success is
                        // reported.
                        outputVector.ComputeBounds();
                        this.DialogResult = DialogResult.OK;
                        //只有到这一步才说输出对象成功了，要不前面返回false或者出异常都算输出失败
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.OutputToOtherData);
                    }
                    else
                    {
                        // On failure DialogResult stays None, so the dialog remains open for
                        // another attempt.
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.OutputToOtherData);
                    }
                }
                else
                {
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.OutputToOtherData);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged with the function ID; DialogResult stays None and the
                // dialog remains open.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.OutputToOtherData);
            }
            finally
            {
                CommonToolkit.ReleaseRecordset(ref recordset);
                // The cursor is restored on every path, including after an exception.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 新的数据集添加所有字段
        /// </summary>
        private void AddFieldInfo(FieldInfos fieldInfos, FieldInfos newFieldInfos)
        {
            try
            {
                List<FieldInfo> fieldInfoList = new List<FieldInfo>();
                for (int i = 0; i < fieldInfos.Count; i++)
                {
                    // System fields and names already in the target are skipped. For example, if
                    // the source has fields A and B and the target already has A, only B is added.
                    if (!fieldInfos[i].IsSystemField && newFieldInfos.IndexOf(fieldInfos[i].Name) == -1)
                    {
                        fieldInfoList.Add(fieldInfos[i]);
                    }
                }
                // The collected fields are added in a single call after the scan.
                newFieldInfos.AddRange(fieldInfoList.ToArray());
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 检查用户使用输出配置对话框时候，是否满足输出的条件
        /// </summary>
        private void CheckButtonOKEnabled()
        {
            try
            {
                bool con = false;
                // OK needs both a non-empty name and a name the selected datasource reports as
                // available.
                con = (this.m_textBoxDataset.Text.Length > 0) && (this.m_comboBoxDatasource.SelectedDatasource.Datasets.IsAvailableDatasetName(this.m_textBoxDataset.Text));
                this.m_buttonOK.Enabled = con;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
