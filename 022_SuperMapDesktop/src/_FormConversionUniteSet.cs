/*
 * Dialog that collects where merged conversion results are saved and, for point-to-line
 * conversion, which field joins them. Before showing it, callers fill it through
 * SaveAtDatasources, ConversionType and SelectedDataset. The datasource list fills the combo, the
 * conversion type decides the layout at Load, and the datasets are scanned for fields that all of
 * them share. Pressing OK copies the chosen datasource text and connection field into properties.
 * IsSelectedDatasourceChanged and IsConnectedFieldChanged report which check boxes were ticked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Data.Conversion;
using SuperMap.Desktop.Enums;
using SuperMap.UI;
using SuperMap.UI.Controls;
using SuperMap.Data.Processing;
using Resources = SuperMap.Desktop.Properties.Resources;



namespace SuperMap.Desktop
{
	/// <summary>
    /// 合并转换设置对话框。用于选择结果数据源和连接字段
	/// </summary>
	public partial class _FormConversionUniteSet : UIForm
	{
        //要保持和源数据集一致的字段
        private List<string> m_commonfieldName;
        //可以存储结果数据集的数据源列表
        private List<Datasource> m_saveAtDatasources = null;
        /// <summary>
        /// 设定的数据集个数
        /// </summary>
        int m_datasetListCount;
        /// <summary>
        /// 统计相同字段的字典
        /// </summary>
        Dictionary<string,int> m_commonFieldList;
        /// <summary>
        /// Both flags start true, but the constructor resets them to false; after that, each one
        /// mirrors its check box's checked state.
        /// </summary>
        private bool m_isSelectedDatasourceChanged = true;
        private bool m_isConnectedFieldChanged = true;

        /// <summary>
        /// 选择的数据源
        /// </summary>
        string m_selectedDatasource;
        /// <summary>
        /// 连接字段
        /// </summary>
        string m_connectionField;
        /// <summary>
        /// 当前选中的转换操作类型
        /// </summary>
        private DataConversionType m_dataConversionType;
        /// <summary>
        /// Datasets whose fields are intersected; assigning them through SelectedDataset scans them
        /// at once.
        /// </summary>
        private List<DatasetVector> m_selectedDataset;

		#region 构造函数

        public _FormConversionUniteSet()
        {
            InitializeComponent();
            InitializeResource();
            // Both check boxes start unticked, so the connection field combo stays disabled and
            // both flags report no change until the user ticks a box.
            m_checkconnctionField.Checked = false;
            m_checkDesDatasource.Checked = false;
            m_isConnectedFieldChanged = false;
            m_isSelectedDatasourceChanged = false;
            m_comboBoxconnectionField.Enabled = false;

            this.m_saveAtDatasources = new List<Datasource>();
            this.m_selectedDatasource = string.Empty;
        }

        #endregion

		#region 方法

		/// <summary>
        /// 初始化控件资源。
        /// </summary>
		private void InitializeResource()
        {
            this.Text = AssistanceResources.String_GroupResaveDatasource;
            m_labeldatasource.Text = SuperMap.Desktop.Properties.Resources.String_Label_TargetDatasource;
            m_checkDesDatasource.Text = SuperMap.Desktop.Properties.Resources.String_Label_TargetDatasource;
            m_checkconnctionField.Text = AssistanceResources.String_ConnctionField+":";
            this.m_buttonOK.Text = Resources.String_Button_OK;
            this.m_buttonCancel.Text = Resources.String_Button_Cancel;

            // The counting dictionary and the result list are created here, before any
            // SelectedDataset assignment can fill them.
            m_commonFieldList = new Dictionary<string, int>();
            m_commonfieldName = new List<string>();

        }

        #endregion

        #region 属性

        /// <summary>
        /// 保存结果对应的数据源
        /// </summary>
        public List<Datasource> SaveAtDatasources
        {
            get
            {
                return this.m_saveAtDatasources;
            }
            set
            {
                try
                {
                    this.m_comboBoxDatasource.Items.Clear();
                    // A null value leaves the stored list as it was, and the combo ends up empty;
                    // an empty list stores it but gives the combo no selection.
                    if (value != null)
                    {
                        this.m_saveAtDatasources = value;
                        if (this.m_saveAtDatasources.Count > 0)
                        {
                            ComboBoxItem item = null;
                            // Each datasource becomes an item shown by its alias, and the first is
                            // preselected, so a non-empty list always gives OK a selection.
                            foreach (Datasource datasource in this.m_saveAtDatasources)
                            {
                                item = new ComboBoxItem(datasource, datasource.Alias);
                                this.m_comboBoxDatasource.Items.Add(item);
                            }
                            this.m_comboBoxDatasource.SelectedIndex = 0;
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
        }

        /// <summary>
        /// 选择的数据源别名
        /// </summary>
        public string SelectedDatasource
        {
            get
            {
                return this.m_selectedDatasource;
            }
        }

        /// <summary>
        /// 判断数据源是否改变
        /// </summary>
        public bool IsSelectedDatasourceChanged
        {
            get
            {
                return this.m_isSelectedDatasourceChanged;
            }
        }

        /// <summary>
        /// 判断连接字段是否改变
        /// </summary>
        public bool IsConnectedFieldChanged
        {
            get
            {
                return this.m_isConnectedFieldChanged;
            }
        }

        /// <summary>
        /// 取得连接字段改变值
        /// </summary>
        public string ConnectionField
        {
            get
            {
                return this.m_connectionField;
            }
        }

        /// <summary>
        /// 转换类型类型
        /// </summary>
        internal DataConversionType ConversionType
        {
            set
            {
                this.m_dataConversionType = value;
                m_comboBoxDatasource.Enabled = false;
                // Only point-to-line conversion disables the datasource combo at the start; in
                // that mode the target check box must be ticked to enable it.
                if (m_dataConversionType != DataConversionType.DCT_POINT_LINE)
                    m_comboBoxDatasource.Enabled = true;
            }
        }

        /// <summary>
        /// 选择的结果数据集
        /// </summary>
        internal List<DatasetVector> SelectedDataset
        {
            set
            {
                this.m_selectedDataset = value;
                // Assigning datasets runs the common-field scan immediately, so it must happen
                // before the dialog loads and fills the connection field combo.
                GetCommonConnectionField();
            }
        }

        #endregion

        #region 事件

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // When nothing is selected, SelectedDatasource keeps its previous value, which
                // starts as empty.
                if (this.m_comboBoxDatasource.SelectedItem != null)
                {
                    this.m_selectedDatasource = this.m_comboBoxDatasource.SelectedItem.ToString();
                }
                if (this.m_comboBoxconnectionField.SelectedItem != null)
                {
                    this.m_connectionField = this.m_comboBoxconnectionField.SelectedItem.ToString();
                }
                else
                {
                    // An empty string, not null, signals that no connection field was chosen.
                    this.m_connectionField = string.Empty;
                }
                this.DialogResult = DialogResult.OK;

                this.Close();
            }
            catch (System.Exception)
            {
            }
        }

        private void m_buttonCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void _FormConversionUniteSet_Load(object sender, EventArgs e)
        {
            // For every conversion type except point-to-line, the connection field row is hidden
            // and the form height shrinks by 26. The target datasource then appears as a plain
            // label instead of a check box.
            if (m_dataConversionType != DataConversionType.DCT_POINT_LINE)
            {
                this.Height -= 26;
                m_checkconnctionField.Visible = false;
                m_comboBoxconnectionField.Visible = false;
                this.m_checkDesDatasource.Visible = false;
                this.m_labeldatasource.Visible = true;
            }
            else
            {
                // The names collected by GetCommonConnectionField become the choices, and the
                // first is preselected when any exist.
                m_comboBoxconnectionField.Items.AddRange(m_commonfieldName.ToArray());
                if (m_comboBoxconnectionField.Items.Count > 0)
                {
                    m_comboBoxconnectionField.SelectedIndex = 0;
                }
                this.m_labeldatasource.Visible = false;
            }
        }

        private void m_labelsmoothness_CheckedChanged(object sender, EventArgs e)
        {
            this.m_comboBoxconnectionField.Enabled = this.m_checkconnctionField.Checked;
            this.m_isConnectedFieldChanged = this.m_checkconnctionField.Checked;
            //只有没有可选的连接字段时,确定按钮才会不可用
            if (this.m_comboBoxconnectionField.Items.Count == 0)
            {
                // With no shared fields, OK is disabled while the box is ticked and enabled again
                // when it is unticked; when fields exist, OK is left as it is.
                this.m_buttonOK.Enabled = !this.m_checkconnctionField.Checked;
            }
        }

        private void m_labelDesDatasource_CheckedChanged(object sender, EventArgs e)
        {
            // The target datasource combo can be used only while its check box is ticked, and the
            // flag reports the same state to the caller.
            this.m_comboBoxDatasource.Enabled = this.m_checkDesDatasource.Checked;
            this.m_isSelectedDatasourceChanged = m_checkDesDatasource.Checked;

        }
        #endregion

        /// <summary>
        /// 取得所有结果数据集共有的连接字段
        /// </summary>
        private void GetCommonConnectionField()
        {
            // An empty dataset list leaves the shared-field list empty, so the connection combo
            // gets no items.
            if (m_selectedDataset.Count > 0)
            {
                //取得设定数据集个数
                m_datasetListCount = m_selectedDataset.Count;
                foreach (DatasetVector dataset in m_selectedDataset)
                {
                    foreach (FieldInfo fieldInfo in dataset.FieldInfos)
                    {
                        // Only non-system fields count; fields of Char, LongBinary, DateTime,
                        // Boolean or Byte type are skipped as join candidates.
                        if (!fieldInfo.IsSystemField && fieldInfo.Type != FieldType.Char && fieldInfo.Type != FieldType.LongBinary && fieldInfo.Type != FieldType.DateTime && fieldInfo.Type != FieldType.Boolean && fieldInfo.Type != FieldType.Byte)
                        {
                            //如果没有在字典列表里
                            if (!m_commonFieldList.ContainsKey(fieldInfo.Name))
                            {
                                // Each name's counter records how many datasets contain it as an
                                // eligible field.
                                m_commonFieldList.Add(fieldInfo.Name, 1);
                            }
                            else
                            {
                                //统计出相同的字段个数
                                m_commonFieldList[fieldInfo.Name] += 1;
                            }
                        }
                    }
                }
                //添加到下拉框列表里
                if (m_commonFieldList.Count > 0)
                {
                    Dictionary<string, int>.KeyCollection keys =
                       m_commonFieldList.Keys;
                    foreach (string name in keys)
                    {
                        // A field is shared only when its count equals the number of datasets. For
                        // example, with three datasets a field found in all three has count 3 and
                        // is kept, while a field found in two has count 2 and is dropped.
                        if (m_commonFieldList[name] == m_datasetListCount)
                        {
                            m_commonfieldName.Add(name);
                        }
                    }
                }

            }
        }

	}
}
