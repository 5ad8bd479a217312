using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    internal partial class _FormUpdateProperty : SuperMap.Desktop.UI.UIForm 
    {
        //用于进度条窗体
        private FormProgressAsyn<bool> m_progressForm;
        //该对象用于以前选择的目标数据源
        private Datasource m_preSelectedTargetDatasource;
        //该对象用于以前选择的源数据源
        private Datasource m_preSelectedSourceDatasource;
        //该对象用于以前选择的源数据集
        private Dataset m_preSelectedSourceDataset;
        //该对象用于以前选择的目标数据集
        private Dataset m_preSelectedTargetDataset;
        //该对象用于以前选择的空间关系
        private Object m_preSpatialRelation;
        //该对象用于记录地图窗体中被选择的数据集
        private Dataset m_formMapDataset;
        //该对象用于目标数据集
        private Dataset m_targetDataset;
        //该对象用于源数据集
        private Dataset m_sourceDataset;
        //该对象用于以前选择的属性统计类型
        private AttributeStatisticsType m_preSelectedUpdateType;
        //属性统计类型列表
        private List<AttributeStatisticsType> m_updateTypeList;
        //第一列的索引
        private int m_columnIndexIndex;
        //第二列的索引
        private int m_columnTargetFieldIndex;
        //第三列的索引
        private int m_columnSourceFieldIndex;
        //第四列的索引
        private int m_columnFieldTypeIndex;
        /// <summary>
        /// Builds the controls, creates the list that mirrors the update-type combo box
        /// (SetUpdateTypes and FillUpdateTypesComboBox read it without a null check) and caches the
        /// column positions used by every grid lookup below.
        /// </summary>
        public _FormUpdateProperty()
        {
            try
            {
                InitializeComponent();

                //初始化字段
                m_updateTypeList = new List<AttributeStatisticsType>();

                //得到索引
                m_columnIndexIndex = this.m_columnIndex.Index;
                // Positions follow the AddRange order in InitializeComponent: tick column 0,
                // target field 1, source field 2, field type 3; reading them from the columns
                // keeps lookups right if that order changes.
                m_columnTargetFieldIndex = this.m_columnTargetField.Index;
                m_columnSourceFieldIndex = this.m_columnSourceField.Index;
                m_columnFieldTypeIndex = this.m_columnFieldType.Index;

                // Only Load is wired here; the control handlers are attached at the end of
                // _FormUpdateProperty_Load, after every list has been filled and a target chosen.
                this.Load += new EventHandler(_FormUpdateProperty_Load);
            }
            catch (Exception ex)
            {
                // Errors are only written as a stack trace to the application output; construction
                // does not rethrow.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// Sets the starting state in a fixed order: resources and the two fixed lists first, then
        /// the target, then the source lists, which depend on the target type and the selected
        /// relation, then the info field, border check box and grid, which depend on both datasets.
        /// </summary>
        private void _FormUpdateProperty_Load(object sender, EventArgs e)
        {
            try
            {
                //初始化资源
                InitializeResource();

                //填充空间关系
                FillSpatialRelationComboBox();

                //对更新类型进行初始化
                FillDefaultUpdateTypesComboBox();

                //填充目标数据源列表
                FillTargetDatasourceComboBox();

                //初始化目标数据集所在的数据源
                if (!LoadSelectionDataset())
                {
                    //1、判断活动数据集
                    if (!LoadActiveDataset())
                    {
                        //2、加载默认数据集
                        if (!LoadDefaultDataset())
                        {
                            // No selection, no suitable active dataset and no point, line or
                            // region dataset in the selected datasource: the target list is left
                            // disabled and m_targetDataset stays null, so the source list, info
                            // field and grid built below all end up empty.
                            m_comboBoxTargetDataset.Enabled = false;
                        }
                    }

                    //没有选择集，把当前数据源暂存起来
                    m_preSelectedTargetDatasource = m_comboBoxTargetDatasource.SelectedDatasource;
                }

                //填充源数据源列表
                FillSourceDatasourceComboBox();

                //填充源数据集列表
                FillSourceDatasetComboBox();
                // The source list holds only datasets whose type GetDatasetTypes allows for the
                // target type and the first relation, Contain; selecting the first entry here and
                // storing it as m_preSelectedSourceDataset means the source handler later reacts
                // only to a real change.
                if (m_comboBoxSourceDataset.Items.Count > 0)
                {
                    m_comboBoxSourceDataset.SelectedIndex = 0;
                }
                m_sourceDataset = m_comboBoxSourceDataset.SelectedDataset;
                //保存属性赋值中的源数据集
                m_preSelectedSourceDataset = m_comboBoxSourceDataset.SelectedDataset;

                //填充字段
                FillComboBoxInfoField(m_targetDataset as DatasetVector);

                //设置checkBox状态
                UpdateCheckBoxIsBorderNotContained();

                //填充字段匹配
                FillDataGridView();

                //初始化更新方式
                m_preSelectedUpdateType = AttributeStatisticsType.SeperateValue;
                // m_preSelectedUpdateType was just set to SeperateValue, which is in both variants
                // of the update-type list, so the first SetUpdateTypes call selects it; the list
                // stays disabled until a grid row is ticked.
                m_comboBoxUpdateType.Enabled = false;
                // Disabled even if FillComboBoxInfoField found integer fields; it becomes usable
                // only through the save-statistics check box handler or a later
                // FillComboBoxInfoField call while that box is checked.
                m_comboBoxInfoField.Enabled = false;

                //初始化事件

                //注册目标数据源ComboBox的SelectedIndexChanged事件
                m_comboBoxTargetDatasource.SelectedIndexChanged += new EventHandler(m_comboBoxTargetDatasource_SelectedIndexChanged);

                //注册目标数据集ComboBox的SelectedIndexChanged事件
                m_comboBoxTargetDataset.SelectedIndexChanged += new EventHandler(m_comboBoxTargetDataset_SelectedIndexChanged);

                //注册目标数据集ComboBox的EnabledChanged事件
                m_comboBoxTargetDataset.EnabledChanged += new EventHandler(m_comboBoxTargetDataset_EnabledChanged);

                //注册保存统计信息CheckBox的CheckedChanged事件
                m_checkBoxSaveStatisticInfo.CheckedChanged += new EventHandler(m_checkBoxSaveStatisticInfo_CheckedChanged);

                //注册空间关系ComboBox的SelectedIndexChanged事件
                m_comboBoxSpatialRelation.SelectedIndexChanged += new EventHandler(m_comboBoxSpatialRelation_SelectedIndexChanged);

                //注册更新类型ComboBox的SelectedIndexChanged事件
                m_comboBoxUpdateType.SelectedIndexChanged += new EventHandler(m_comboBoxUpdateType_SelectedIndexChanged);

                //注册源数据源ComboBox的SelectedIndexChanged事件
                m_comboBoxSourceDatasource.SelectedIndexChanged += new EventHandler(m_comboBoxSourceDatasource_SelectedIndexChanged);

                //注册源数据集ComboBox的SelectedIndexChanged事件
                m_comboBoxSourceDataset.SelectedIndexChanged += new EventHandler(m_comboBoxSourceDataset_SelectedIndexChanged);

                //注册源数据集ComboBox的EnabledChanged事件
                m_comboBoxSourceDataset.EnabledChanged += new EventHandler(m_comboBoxSourceDataset_EnabledChanged);

                //注册字段匹配CellValueChange事件
                m_dataGridViewFields.CellValueChanged += new DataGridViewCellEventHandler(m_dataGridViewFields_CellValueChanged);

                //注册字段匹配DataError事件
                m_dataGridViewFields.DataError += new DataGridViewDataErrorEventHandler(m_dataGridViewFields_DataError);

                //注册OK按钮的Click事件
                m_buttonOK.Click += new System.EventHandler(m_buttonOK_Click);

                //注册Cancel按钮的Click事件
                m_buttonCancel.Click += new System.EventHandler(m_buttonCancel_Click);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 目标数据源ComboBox的SelectedIndexChanged事件
        /// 当切换数据源后，数据集列表相应切换
        /// </summary>
        private void m_comboBoxTargetDatasource_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Runs after the user picks another target datasource; picking the recorded one
            // returns at once. Otherwise FillTargetDatasetComboBox selects the first dataset,
            // which fires the target dataset handler and through it LoadTargetDataset, or disables
            // the list when the datasource holds no point, line or region dataset.
            try
            {
                if (m_preSelectedTargetDatasource == m_comboBoxTargetDatasource.SelectedDatasource)
                {
                    return;
                }

                //填充目标数据集列表
                FillTargetDatasetComboBox();

                //更新目标数据源
                m_preSelectedTargetDatasource = m_comboBoxTargetDatasource.SelectedDatasource;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 目标数据集ComboBox的SelectedIndexChanged事件
        /// </summary>
        private void m_comboBoxTargetDataset_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // m_targetDataset is set before the comparison, so it always mirrors the combo box
                // even when the reload is skipped.
                m_targetDataset = m_comboBoxTargetDataset.SelectedDataset;

                if (m_targetDataset == m_preSelectedTargetDataset)
                {
                    return;
                }

                // LoadTargetDataset uses its parameter only for the info field list; the source
                // filter, border check and grid all read m_targetDataset, set just above.
                LoadTargetDataset(m_targetDataset);

                m_preSelectedTargetDataset = m_comboBoxTargetDataset.SelectedDataset;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 目标数据集ComboBox的EnabledChanged事件
        /// </summary>
        private void m_comboBoxTargetDataset_EnabledChanged(object sender, System.EventArgs e)
        {
            // Clears the info field and grid when the target list becomes disabled, for example
            // when FillTargetDatasetComboBox finds no dataset and has already set m_targetDataset
            // to null. In selected-objects mode the list is disabled on purpose while the map
            // selection stays the target, so nothing is cleared; becoming enabled is ignored.
            try
            {
                //不只对选择集有效且目标数据集ComboBox不可用时
                if (!m_checkBoxSelectedObjectOnly.Checked && !m_comboBoxTargetDataset.Enabled)
                {
                    FillComboBoxInfoField(null);

                    //清空字段匹配表
                    UpdateDataGridView();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        ///  选择集对象CheckBox的CheckedChanged事件
        /// </summary>
        private void m_checkBoxSelectedObjectOnly_CheckedChanged(object sender, System.EventArgs e)
        {
            // This handler is attached only by LoadSelectionDataset, so it exists only when the
            // dialog opened with a usable map selection. The EnabledChanged handler is detached
            // while the target lists are switched on or off so disabling them does not clear the
            // grid; LoadTargetDataset below rebuilds it for the new target anyway.
            m_comboBoxTargetDataset.EnabledChanged -= new EventHandler(m_comboBoxTargetDataset_EnabledChanged);
            //如果只对选择集有效
            if (m_checkBoxSelectedObjectOnly.Checked)
            {
                // Checked: the map selection's dataset, stored in m_formMapDataset by
                // LoadSelectionDataset, becomes the target and both target lists are locked.
                m_comboBoxTargetDatasource.Enabled = false;
                m_comboBoxTargetDataset.Enabled = false;
                m_targetDataset = m_formMapDataset;
                LoadTargetDataset(m_formMapDataset);
            }
            else
            {
                // Unchecked: the target comes back from the target dataset list, which is
                // re-enabled only when it has entries.
                m_comboBoxTargetDatasource.Enabled = true;
                if (m_comboBoxTargetDataset.Items.Count > 0)
                {
                    m_comboBoxTargetDataset.Enabled = true;
                }
                m_targetDataset = m_comboBoxTargetDataset.SelectedDataset;
                LoadTargetDataset(m_targetDataset);
            }
            m_comboBoxTargetDataset.EnabledChanged += new EventHandler(m_comboBoxTargetDataset_EnabledChanged);
        }

        /// <summary>
        /// 保存统计信息CheckBox的CheckedChanged事件
        /// </summary>
        private void m_checkBoxSaveStatisticInfo_CheckedChanged(object sender, System.EventArgs e)
        {
            // The info field list is usable only while statistics are to be saved and the target
            // has at least one integer field; DoUpdate sends a field name only when this list is
            // enabled, else an empty string.
            try
            {
                if (m_checkBoxSaveStatisticInfo.Checked && m_comboBoxInfoField.Items.Count > 0)
                {
                    m_comboBoxInfoField.Enabled = true;
                }
                else
                {
                    m_comboBoxInfoField.Enabled = false;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void m_buttonTargetFilter_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// 空间关系ComboBox的SelectedIndexChanged事件
        /// </summary>
        private void m_comboBoxSpatialRelation_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The allowed source types depend on the relation (GetDatasetTypes), so the source
            // list is rebuilt; the previous source is kept when it is still allowed and is not the
            // target, otherwise the first entry is selected.
            try
            {
                // m_preSpatialRelation is null until the first change handled here, so that change
                // always rebuilds; later, an item with the same relation type returns early.
                if (m_preSpatialRelation != null)
                {
                    SpatialRelationType oldSpatialRelationType = (SpatialRelationType)((m_preSpatialRelation as ComboBoxItem).Data);
                    SpatialRelationType newSpatialRelationType = (SpatialRelationType)((m_comboBoxSpatialRelation.SelectedItem as ComboBoxItem).Data);
                    if (oldSpatialRelationType == newSpatialRelationType)
                    {
                        return;
                    }
                }

                //重新设置源数据集
                FillSourceDatasetComboBox();

                //判断是否仍是原来选择的数据集
                ComboBoxItem item = m_comboBoxSpatialRelation.SelectedItem as ComboBoxItem;
                // Worked case: target Region with new relation Within allows only Region sources;
                // a previous Point source is no longer allowed, so isSelect stays true and index 0
                // is chosen.
                List<DatasetType> datasetTypes = GetDatasetTypes((SpatialRelationType)(item).Data, m_targetDataset.Type);
                bool isSelect = true;
                // isSelect becomes false, meaning put the previous source back, only when that
                // dataset exists, is not the target and its type is among the allowed types.
                if (m_preSelectedSourceDataset != m_targetDataset && m_preSelectedSourceDataset != null && datasetTypes.Contains(m_preSelectedSourceDataset.Type))
                {
                    isSelect = false;
                }

                if (!isSelect)
                {
                    // The source handler is detached while the old dataset is put back, so the
                    // grid is not rebuilt and keeps its ticks and source-field choices; only the
                    // border check box depends on the relation and is refreshed.
                    this.m_comboBoxSourceDataset.SelectedIndexChanged -= new EventHandler(m_comboBoxSourceDataset_SelectedIndexChanged);
                    m_comboBoxSourceDataset.SelectedDataset = m_preSelectedSourceDataset;
                    this.m_comboBoxSourceDataset.SelectedIndexChanged += new EventHandler(m_comboBoxSourceDataset_SelectedIndexChanged);

                    UpdateCheckBoxIsBorderNotContained();
                }
                else
                {
                    if (m_comboBoxSourceDataset.Items.Count > 0)
                    {
                        // Selecting index 0 fires the source handler, which rebuilds the grid and
                        // border check box when this differs from the last handled source.
                        m_comboBoxSourceDataset.SelectedIndex = 0;
                    }
                }

                // Stored as the ComboBoxItem; only its Data, the SpatialRelationType, is compared
                // on the next change.
                m_preSpatialRelation = m_comboBoxSpatialRelation.SelectedItem;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 更新类型ComboBox的SelectedIndexChanged事件
        /// </summary>
        private void m_comboBoxUpdateType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Remembers the user's choice so SetUpdateTypes can select it again after the list
                // is rebuilt for another mix of fields; the null check covers moments when no item
                // is selected.
                ComboBoxItem item = m_comboBoxUpdateType.SelectedItem as ComboBoxItem;
                if (item != null)
                {
                    m_preSelectedUpdateType = (AttributeStatisticsType)item.Data;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 源数据源ComboBox的SelectedIndexChanged事件
        /// </summary>
        private void m_comboBoxSourceDatasource_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Same early-return pattern as the target datasource: choosing the recorded
                // datasource does nothing.
                if (m_preSelectedSourceDatasource == m_comboBoxSourceDatasource.SelectedDatasource)
                {
                    return;
                }

                // The rebuilt list holds only datasets of the new datasource allowed for the
                // target and relation; selecting index 0 fires the source dataset handler, which
                // rebuilds the grid. When the list comes out empty and was enabled, disabling it
                // fires the source EnabledChanged handler, which clears the grid.
                FillSourceDatasetComboBox();

                if (m_comboBoxSourceDataset.Items.Count > 0)
                {
                    m_comboBoxSourceDataset.SelectedIndex = 0;
                }

                m_preSelectedSourceDatasource = m_comboBoxSourceDatasource.SelectedDatasource;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 源数据集ComboBox的SelectedIndexChanged
        /// </summary>
        private void m_comboBoxSourceDataset_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // m_sourceDataset always follows the combo box; the grid and border check box are
                // rebuilt only when it differs from the last handled source.
                m_sourceDataset = m_comboBoxSourceDataset.SelectedDataset;

                if (m_sourceDataset == m_preSelectedSourceDataset)
                {
                    return;
                }

                //需要根据源数据集填充匹配列表Item
                UpdateDataGridView();

                UpdateCheckBoxIsBorderNotContained();

                m_preSelectedSourceDataset = m_comboBoxSourceDataset.SelectedDataset;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 源数据集ComboBox的EnabledChanged事件
        /// </summary>
        private void m_comboBoxSourceDataset_EnabledChanged(object sender, System.EventArgs e)
        {
            // Fires when FillSourceDatasetComboBox finds no allowed dataset and disables the list;
            // it has already set m_sourceDataset to null, so the rebuild leaves the grid empty and
            // EnabelButton turns OK off.
            try
            {
                //源数据集ComboBox不可用时
                if (!m_comboBoxSourceDataset.Enabled)
                {
                    //清空字段匹配表
                    UpdateDataGridView();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void m_buttonSourceFilter_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// With a handler attached, even an empty one, the grid does not show its default error
        /// dialog; data errors from its cells are dropped silently.
        /// </summary>
        private void m_dataGridViewFields_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }


        /// <summary>
        /// 字段匹配CellValueChange事件
        /// </summary>
        private void m_dataGridViewFields_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only the tick column changes which fields are updated, so only its edits refresh
                // the update types and OK; another source field chosen in a row needs no refresh
                // because GetFieldNames reads the cells when DoUpdate runs.
                if (e.ColumnIndex == m_columnIndexIndex)
                {
                    SetUpdateTypes();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

         /// <summary>
        /// 属性赋值
        /// </summary>
        /// <returns></returns>
        private bool DoUpdate()
        {
            // Runs the attribute update with the dialog's current settings and returns whether it
            // succeeded; m_buttonOK_Click passes it to the progress form. FunctionStart here is
            // paired with FunctionSuccess or FunctionFailed below for the same FunctionID; an
            // exception leaves it with neither.
            Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.UpdateProperty);
            //记录运行状态
            bool isSuccess = false;

            // Declared outside the try so the finally block can dispose the recordset built from
            // the map selection even when UpdateFields throws.
            Recordset selectedRecords = null;
            try
            {
                DatasetVector targetDataset = m_targetDataset as DatasetVector;
                DatasetVector sourceDataset = m_sourceDataset as DatasetVector;

                SpatialRelationType spatialRelationType = (SpatialRelationType)((m_comboBoxSpatialRelation.SelectedItem as ComboBoxItem).Data);

                //右包含左和左包含右已经反转
                if (spatialRelationType == SpatialRelationType.Contain)
                {
                    // Effect of the swap: a relation chosen as Contain in the dialog reaches
                    // UpdateFields as Within, and Within as Contain; Intersect passes unchanged.
                    spatialRelationType = SpatialRelationType.Within;
                }
                else if (spatialRelationType == SpatialRelationType.Within)
                {
                    spatialRelationType = SpatialRelationType.Contain;
                }

                //得到对齐设置
                string[] targetFieldNames;
                string[] sourceFieldNames;
                // Gives two parallel arrays, one pair per ticked grid row in row order; rows
                // Name→NAME and Pop→POP give targets {Name, Pop} and sources {NAME, POP}, handed
                // to UpdateFields with the source array first.
                GetFieldNames(out targetFieldNames, out sourceFieldNames, FunctionID.UpdateProperty);
                AttributeStatisticsType updateType = (AttributeStatisticsType)((m_comboBoxUpdateType.SelectedItem as ComboBoxItem).Data);
                // When the border check box is disabled, for every combination
                // UpdateCheckBoxIsBorderNotContained does not list, true is passed; when enabled,
                // the passed flag is the opposite of the box, so checked gives false.
                bool isBorderNotContained = true;
                if (m_checkBoxIsBorderNotContained.Enabled)
                {
                    isBorderNotContained = !m_checkBoxIsBorderNotContained.Checked;
                }

                // Empty string unless the info field list is enabled, which happens only while
                // save-statistics is checked and the target has integer fields.
                String statisticsItemField = string.Empty;
                if (m_comboBoxInfoField.Enabled)
                {
                    statisticsItemField = m_comboBoxInfoField.SelectedItem.ToString();
                }

                bool selectedOnly = true;
                //如果只对选择集有效
                if (m_checkBoxSelectedObjectOnly.Checked)
                {
                    //找到选择集
                    Mapping.Selection[] selections = (Application.ActiveForm as IFormMap).MapControl.Map.FindSelection(true);
                    //从选择集对象中拿到记录集对象
                    selectedRecords = selections[0].ToRecordset();
                    // LoadSelectionDataset required exactly one selection when the dialog opened;
                    // its recordset limits the update to the selected records, and Update commits
                    // the changed attribute values.
                    if (selectedRecords != null)
                    {
                        // Attached only around this call and detached after Update, so a later run
                        // does not add a second subscription.
                        selectedRecords.Stepped += new SteppedEventHandler(rs_Stepped);
                        //属性赋值
                        isSuccess = selectedRecords.UpdateFields(sourceDataset, spatialRelationType, sourceFieldNames, targetFieldNames, updateType, isBorderNotContained, statisticsItemField, selectedOnly);

                        //提交数据集属性表所做的变更
                        //注意：提交数据集属性表所做的更改，不是提交数据集几何对象所做的更改
                        selectedRecords.Update();
                        selectedRecords.Stepped -= new SteppedEventHandler(rs_Stepped);
                    }
                }
                else
                {
                    // Whole-dataset path: the target dataset reports progress itself while
                    // UpdateFields runs.
                    targetDataset.Stepped += new SteppedEventHandler(targetDataset_Stepped);
                    //属性赋值
                    isSuccess = targetDataset.UpdateFields(sourceDataset, spatialRelationType, sourceFieldNames, targetFieldNames, updateType, isBorderNotContained, statisticsItemField, selectedOnly);
                    targetDataset.Stepped -= new SteppedEventHandler(targetDataset_Stepped);
                }

                //输出属性赋值结果
                if (isSuccess)
                {
                    // Messages name source and target datasets; the object-level wording is used
                    // when only selected objects were updated.
                    string strSucceed = string.Empty;
                    if (m_checkBoxSelectedObjectOnly.Checked)
                    {
                        strSucceed = string.Format(DataProcessResources.String_UpdateObjectProperty_Succeed, sourceDataset.Name, targetDataset.Name);
                    }
                    else
                    {
                        strSucceed = string.Format(DataProcessResources.String_UpdateDatasetProperty_Succeed, sourceDataset.Name, targetDataset.Name);
                    }
                    Application.ActiveApplication.Output.Output(strSucceed, InfoType.Succeed);
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.UpdateProperty);
                }
                else
                {
                    string strFailed = string.Empty;
                    if (m_checkBoxSelectedObjectOnly.Checked)
                    {
                        strFailed = string.Format(DataProcessResources.String_UpdateObjectProperty_Failed, sourceDataset.Name, targetDataset.Name);
                    }
                    else
                    {
                        strFailed = string.Format(DataProcessResources.String_UpdateDatasetProperty_Failed, sourceDataset.Name, targetDataset.Name);
                    }
                    Application.ActiveApplication.Output.Output(strFailed, InfoType.Succeed);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.UpdateProperty);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.UpdateProperty);
            }
            finally
            {
                //关闭选择集的记录集
                if (selectedRecords != null)
                {
                    // Only the selection path creates a recordset, so only it needs disposing
                    // here.
                    selectedRecords.Dispose();
                }
            }

            // false also after an exception, since isSuccess is assigned only from UpdateFields.
            return isSuccess;
        }

        /// <summary>
        /// OK按钮的Click事件
        /// </summary>
        private void m_buttonOK_Click(object sender, System.EventArgs e)
        {
            // DoWork runs DoUpdate and hands back its result; only success sets DialogResult to
            // OK, which closes the dialog when it is shown modally, so after a failure the user
            // can change settings and retry. m_progressForm stays set and is what the Stepped
            // handlers read.
            try
            {
                this.Cursor = Cursors.WaitCursor;

                //显示进度条窗体
                m_progressForm = UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);
                if (m_progressForm.DoWork(DoUpdate))
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Forwards the dataset's progress to the progress form and sets e.Cancel when the user
        /// cancelled there, or when there is no progress form, asking UpdateFields to stop.
        /// </summary>
        void targetDataset_Stepped(object sender, SteppedEventArgs e)
        {

            try
            {
                //执行进度条
                if (m_progressForm != null)
                {
                    m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);
                }


                if (m_progressForm == null || m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Same role for the selection-recordset path in DoUpdate.
        /// </summary>
        void rs_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);

                if (m_progressForm == null || m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Cancel按钮的Click事件
        /// </summary>
        private void m_buttonCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #region 自定义方法

        /// <summary>
        /// 初始化资源
        /// </summary>
        private void InitializeResource()
        {
            // Replaces the texts set in InitializeComponent with resource strings; this.Text set
            // here also titles the progress form and its progress updates.
            this.Text = DataProcessResources.String_FormUpdateProperty_Title;
            this.m_groupBoxTargetData.Text = Properties.Resources.String_GroupBox_TargetData;
            this.m_groupBoxSourceData.Text = Properties.Resources.String_GroupBox_SourceData;

            this.m_groupBoxParameter.Text = Properties.Resources.String_GroupBox_ParamSetting;
            this.m_groupBoxUpdateFieldSetting.Text = DataProcessResources.String_GroupBox_UpdateFieldSetting;

            this.m_labelTargetDatasource.Text = Properties.Resources.String_Label_Datasource;
            this.m_labelTargetDataset.Text = Properties.Resources.String_Label_Dataset;

            this.m_labelSourceDatasource.Text = Properties.Resources.String_Label_Datasource;
            this.m_labelSourceDataset.Text = Properties.Resources.String_Label_Dataset;

            this.m_labelSpatialRelation.Text = DataProcessResources.String_Label_SpatialRelation;
            this.m_labelUpdateType.Text = DataProcessResources.String_Label_UpdateType;

            this.m_checkBoxIsBorderNotContained.Text = DataProcessResources.String_CheckBox_IsBorderNotContained;
            this.m_checkBoxSaveStatisticInfo.Text = DataProcessResources.String_CheckBox_SaveStatisticInfo;
            this.m_checkBoxSelectedObjectOnly.Text = DataProcessResources.String_CheckBox_SelectedObjectsOnly;

            // Turns on the header check box of the tick column, which InitializeComponent left
            // off.
            this.m_columnIndex.HaveHeaderCheckBox = true;
            this.m_columnIndex.HeaderText = string.Empty;
            this.m_columnIndex.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_columnIndex.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_columnTargetField.HeaderText = DataProcessResources.String_ColumnHeader_TargetField;
            this.m_columnSourceField.HeaderText = DataProcessResources.String_ColumnHeader_SourceField;
            this.m_columnFieldType.HeaderText = Properties.Resources.String_ColumnHeader_FieldType;

            this.m_buttonOK.Text = Properties.Resources.String_Button_OK;
            this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;
        }

        #region 填充

        /// <summary>
        /// 填充数据源ComboBox的列表项
        /// 默认选择当前数据源
        /// </summary>
        private void FillDatasourceComboBox(ComboBoxDatasource comboBox)
        {
            try
            {
                // Lists every workspace datasource and selects the one whose alias equals the
                // first active datasource's alias, else the first entry; workspace [A, B, C] with
                // B active gives index 1.
                int nIndex = 0;
                Datasource datasource = null;

                comboBox.Items.Clear();
                for (int index = 0; index < Application.ActiveApplication.Workspace.Datasources.Count; index++)
                {
                    datasource = Application.ActiveApplication.Workspace.Datasources[index];
                    if (Application.ActiveDatasources.Length > 0)
                    {
                        if (datasource.Alias.Equals(Application.ActiveDatasources[0].Alias))
                        {
                            nIndex = index;
                        }
                    }
                    comboBox.Add(datasource);
                }

                // With an empty workspace the list is empty and setting index 0 throws; the catch
                // logs it and no datasource is selected.
                comboBox.SelectedIndex = nIndex;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 填充数据集显示ComboBox的列表项
        /// 只添加点、线和面数据集
        /// </summary>
        /// <param name="comboBox"></param>
        private void FillDatasetComboBox(Datasource datasource, ComboBoxDataset comboBox)
        {
            try
            {
                // Always clears first, so a null datasource yields an empty list; only point, line
                // and region datasets are added, in datasource order, which decides what index 0
                // means in LoadDefaultDataset and FillTargetDatasetComboBox.
                comboBox.Items.Clear();
                if (datasource != null)
                {
                    foreach (Dataset dataset in datasource.Datasets)
                    {
                        if (dataset.Type == DatasetType.Point || dataset.Type == DatasetType.Line || dataset.Type == DatasetType.Region)
                        {
                            comboBox.Add(dataset);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        /// <summary>
        /// 载入选择集的数据集
        /// </summary>
        private bool LoadSelectionDataset()
        {
            // Succeeds only when the active form is a map with exactly one selection whose dataset
            // is point, line or region; that dataset then becomes the target, both target lists
            // are locked and Selected objects only is checked. In every other case the check box
            // is disabled, so selected-only mode cannot be entered.
            bool result = false;
            try
            {
                Mapping.Selection[] selections = null;
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap != null)
                {
                    selections = (Application.ActiveForm as IFormMap).MapControl.Map.FindSelection(true);
                }

                // Two or more selections count as no usable selection.
                if (selections != null && selections.Length == 1)
                {
                    //判断选择集的数据集类型是否符合要求
                    Mapping.Selection[] selectionArray = selections;
                    List<DatasetType> types = new List<DatasetType>() { DatasetType.Point, DatasetType.Line, DatasetType.Region };
                    if (HasSpecifiedTypeSelections(selectionArray, types))
                    {
                        m_formMapDataset = selections[0].Dataset;
                        m_targetDataset = selections[0].Dataset;
                        // m_preSelectedTargetDatasource is set too, so the target datasource
                        // handler attached later sees no change for this datasource.
                        this.m_comboBoxTargetDatasource.SelectedDatasource = m_formMapDataset.Datasource;
                        this.m_preSelectedTargetDatasource = m_formMapDataset.Datasource;
                        FillDatasetComboBox(m_formMapDataset.Datasource, this.m_comboBoxTargetDataset);
                        this.m_comboBoxTargetDataset.SelectedDataset = m_formMapDataset;
                        m_comboBoxTargetDatasource.Enabled = false;
                        m_comboBoxTargetDataset.Enabled = false;
                        // Checked is set before the CheckedChanged handler is attached, so this
                        // initial check does not run it.
                        this.m_checkBoxSelectedObjectOnly.Checked = true;
                        this.m_checkBoxSelectedObjectOnly.CheckedChanged += new EventHandler(m_checkBoxSelectedObjectOnly_CheckedChanged);
                        result = true;
                    }
                    else
                    {
                        //活动地图对象不是点、线和面
                        m_checkBoxSelectedObjectOnly.Enabled = false;
                    }
                }
                else
                {
                    m_checkBoxSelectedObjectOnly.Enabled = false;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 载入活动数据集
        /// </summary>
        private bool LoadActiveDataset()
        {
            bool result = false;
            try
            {
                // Takes the first active dataset of point, line or region type, in ActiveDatasets
                // order; active [an image dataset, a region dataset] picks the region dataset.
                foreach (Dataset dataset in Application.ActiveDatasets)
                {
                    if (dataset.Type == DatasetType.Point || dataset.Type == DatasetType.Line || dataset.Type == DatasetType.Region)
                    {
                        //目标数据源
                        m_targetDataset = dataset;
                        // Recording it as the last handled target makes a later
                        // SelectedIndexChanged for the same dataset do nothing.
                        m_preSelectedTargetDataset = dataset;
                        this.m_comboBoxTargetDatasource.SelectedDatasource = dataset.Datasource;
                        FillDatasetComboBox(dataset.Datasource, this.m_comboBoxTargetDataset);
                        this.m_comboBoxTargetDataset.SelectedDataset = dataset;
                        result = true;
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 加载默认数据集
        /// 用于目标数据集没有正常加载时，加载数据源默认数据集
        /// </summary>
        private bool LoadDefaultDataset()
        {
            bool result = false;
            try
            {
                // Falls back to the datasource already selected in the target list (the active
                // one, or the first, per FillDatasourceComboBox) and takes its first point, line
                // or region dataset; false when there is none, which makes Load disable the target
                // dataset list.
                Datasource dataSourece = this.m_comboBoxTargetDatasource.SelectedDatasource;
                if (dataSourece != null)
                {
                    FillDatasetComboBox(dataSourece, this.m_comboBoxTargetDataset);
                    if (this.m_comboBoxTargetDataset.Items.Count > 0)
                    {
                        this.m_comboBoxTargetDataset.SelectedIndex = 0;
                        m_targetDataset = this.m_comboBoxTargetDataset.SelectedDataset;
                        m_preSelectedTargetDataset = this.m_comboBoxTargetDataset.SelectedDataset;
                        result = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 载入目标数据集
        /// </summary>
        /// <param name="dataset">目标数据集</param>
        private void LoadTargetDataset(Dataset dataset)
        {
            try
            {
                DatasetVector targetDataset = dataset as DatasetVector;

                // Brings every control that depends on the target in line with it; the update type
                // is disabled because the grid is rebuilt below and SetUpdateTypes enables it
                // again only once a row is ticked.
                m_comboBoxSpatialRelation.Enabled = true;
                m_comboBoxUpdateType.Enabled = false;

                //填充字段ComboBox列表项
                FillComboBoxInfoField(targetDataset);

                FillSourceDatasetComboBox();

                // With no target or no allowed source the selection step is skipped;
                // FillSourceDatasetComboBox has then already cleared the source state.
                if (m_targetDataset != null && m_comboBoxSourceDataset.Items.Count > 0)
                {
                    ComboBoxItem item = m_comboBoxSpatialRelation.SelectedItem as ComboBoxItem;
                    List<DatasetType> datasetTypes = GetDatasetTypes((SpatialRelationType)(item).Data, m_targetDataset.Type);
                    bool isSelect = true;
                    if (m_preSelectedSourceDataset != m_targetDataset && m_preSelectedSourceDataset != null && datasetTypes.Contains(m_preSelectedSourceDataset.Type))
                    {
                        isSelect = false;
                    }

                    // The source handler is not detached here, so restoring or picking the source
                    // may itself rebuild the grid when it differs from the last handled source;
                    // the rebuild below runs in any case because the target fields changed.
                    if (!isSelect)
                    {
                        m_comboBoxSourceDataset.SelectedDataset = m_preSelectedSourceDataset;
                    }
                    else
                    {
                        m_comboBoxSourceDataset.SelectedIndex = 0;
                    }
                }

                //清空字段匹配表
                UpdateDataGridView();

                UpdateCheckBoxIsBorderNotContained();

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 填充目标数据源列表
        /// </summary>
        private void FillTargetDatasourceComboBox()
        {
            try
            {
                FillDatasourceComboBox(m_comboBoxTargetDatasource);
                // Records the initial selection so the target datasource handler ignores it.
                m_preSelectedTargetDatasource = m_comboBoxTargetDatasource.SelectedDatasource;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 填充目标数据集列表
        /// </summary>
        private void FillTargetDatasetComboBox()
        {
            try
            {
                // Used when the target datasource changes; the list is enabled before index 0 is
                // selected, which fires the target dataset handler. With no dataset the target
                // state is cleared, and disabling the list fires its EnabledChanged handler, which
                // clears the info field and grid.
                Datasource dataSourece = this.m_comboBoxTargetDatasource.SelectedDatasource;

                FillDatasetComboBox(dataSourece, this.m_comboBoxTargetDataset);
                if (m_comboBoxTargetDataset.Items.Count > 0)
                {
                    m_comboBoxTargetDataset.Enabled = true;
                    m_comboBoxTargetDataset.SelectedIndex = 0;
                }
                else
                {
                    m_targetDataset = null;
                    m_preSelectedTargetDataset = null;
                    m_comboBoxTargetDataset.Enabled = false;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 填充信息字段列表中的字段
        /// </summary>
        /// <param name="targetDataset">目标数据集</param>
        private void FillComboBoxInfoField(DatasetVector targetDataset)
        {
            try
            {
                // Offers only non-system Int16, Int32 and Int64 target fields for the statistics
                // and preselects the last; non-system fields Name (Text), Count (Int32), Code
                // (Int64) give [Count, Code] with Code selected. A null target or no integer field
                // disables the list.
                m_comboBoxInfoField.Items.Clear();
                if (targetDataset != null)
                {
                    FieldInfos fieldInfos = targetDataset.FieldInfos;
                    foreach (FieldInfo fieldInfo in fieldInfos)
                    {
                        if (!fieldInfo.IsSystemField)
                        {
                            if (fieldInfo.Type == FieldType.Int16 || fieldInfo.Type == FieldType.Int32 || fieldInfo.Type == FieldType.Int64)
                            {
                                m_comboBoxInfoField.Items.Add(fieldInfo.Name);
                            }
                        }
                    }

                    if (m_comboBoxInfoField.Items.Count > 0)
                    {
                        m_comboBoxInfoField.SelectedIndex = m_comboBoxInfoField.Items.Count - 1;
                        // Enabled here only while save-statistics is checked; otherwise the
                        // Enabled state is left as it is.
                        if (m_checkBoxSaveStatisticInfo.Checked)
                        {
                            m_comboBoxInfoField.Enabled = true;
                        }
                    }
                    else
                    {
                        m_comboBoxInfoField.Enabled = false;
                    }
                }
                else
                {
                    m_comboBoxInfoField.Enabled = false;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 填充源数据源列表
        /// </summary>
        private void FillSourceDatasourceComboBox()
        {
            try
            {
                // Same pattern as FillTargetDatasourceComboBox, for the source side.
                FillDatasourceComboBox(m_comboBoxSourceDatasource);
                m_preSelectedSourceDatasource = m_comboBoxSourceDatasource.SelectedDatasource;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 填充源数据集列表
        /// 目标数据集确定后填充
        /// 空间关系确定后填充
        /// </summary>
        private void FillSourceDatasetComboBox()
        {
            try
            {
                // Lists datasets of the source datasource allowed by GetDatasetTypes for the
                // current relation and target type, skipping the target itself when both sides use
                // one datasource. Target Line with Contain over [Pts (Point), Roads (the target,
                // Line), Rivers (Line), Parcels (Region)] gives [Pts, Rivers].
                m_comboBoxSourceDataset.Items.Clear();
                bool isEnable = false;
                // No target means no source candidates, since the allowed types depend on the
                // target type.
                if (m_targetDataset != null)
                {
                    ComboBoxItem item = m_comboBoxSpatialRelation.SelectedItem as ComboBoxItem;

                    Datasource sourceDatasource = this.m_comboBoxSourceDatasource.SelectedDatasource;
                    List<DatasetType> datasetTypes = GetDatasetTypes((SpatialRelationType)(item).Data, m_targetDataset.Type);
                    if (sourceDatasource != null && datasetTypes.Count > 0)
                    {

                        foreach (Dataset dataset in sourceDatasource.Datasets)
                        {
                            if (dataset != this.m_targetDataset && datasetTypes.Contains(dataset.Type))
                            {
                                m_comboBoxSourceDataset.Add(dataset);
                            }
                        }
                    }
                }

                if (m_comboBoxSourceDataset.Items.Count > 0)
                {
                    isEnable = true;
                }
                else
                {
                    // An empty list also clears both source fields, so later comparisons in the
                    // source handler start from null.
                    m_sourceDataset = null;
                    m_preSelectedSourceDataset = null;
                }

                // Once its handler is attached, turning the list off fires the source
                // EnabledChanged handler, which clears the grid.
                m_comboBoxSourceDataset.Enabled = isEnable;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化空间关系列表
        /// 所有情况列表情况
        /// </summary>
        private void FillSpatialRelationComboBox()
        {
            // Offers all three relations regardless of target type and selects Contain; the
            // overload taking a dataset builds a type-specific list from GetSpatialRelation
            // instead.
            try
            {
                //包含
                m_comboBoxSpatialRelation.Items.Add(new ComboBoxItem(SpatialRelationType.Contain, DataProcessResources.String_Contain));
                //被包含
                m_comboBoxSpatialRelation.Items.Add(new ComboBoxItem(SpatialRelationType.Within, DataProcessResources.String_Within));
                //相交
                m_comboBoxSpatialRelation.Items.Add(new ComboBoxItem(SpatialRelationType.Intersect, DataProcessResources.String_Intersect));
                m_comboBoxSpatialRelation.SelectedIndex = 0;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 填充和目标数据集相关的空间关系列表
        /// </summary>
        private void FillSpatialRelationComboBox(Dataset targetDataset)
        {
            try
            {
                // Builds the list from GetSpatialRelation for the target type and reselects the
                // previous relation if still offered, else the first; previous Contain with a
                // point target, offered [Within, Intersect], selects Within. A type other than
                // point, line or region gives an empty list and no selection.
                List<ComboBoxItem> items = GetSpatialRelation(targetDataset.Type);
                List<SpatialRelationType> spatialRelations = new List<SpatialRelationType>();

                m_comboBoxSpatialRelation.Items.Clear();
                foreach (ComboBoxItem item in items)
                {
                    m_comboBoxSpatialRelation.Items.Add(item);
                    spatialRelations.Add((SpatialRelationType)(item).Data);
                }

                //选择之前选择的空间关系项
                if (m_comboBoxSpatialRelation.Items.Count > 0)
                {
                    //禁用时空间关系列表框不能使用
                    if (!m_comboBoxSpatialRelation.Enabled)
                    {
                        m_comboBoxSpatialRelation.Enabled = true;
                    }

                    //默认选择与目标对象相关项的第一项
                    int index = 0;
                    if (m_preSpatialRelation != null)
                    {
                        SpatialRelationType spatialRelationType = (SpatialRelationType)((m_preSpatialRelation as ComboBoxItem).Data);
                        if (spatialRelations.Contains(spatialRelationType))
                        {
                            index = spatialRelations.IndexOf(spatialRelationType);
                        }
                    }


                    m_comboBoxSpatialRelation.SelectedIndex = index;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化更新方式ComboBoxl列表项
        /// </summary>
        private void FillDefaultUpdateTypesComboBox()
        {
            try
            {
                // Starts with the three-entry list, the variant for text-like fields, and selects
                // SeperateValue, its first entry.
                FillUpdateTypesComboBox(true);
                m_comboBoxUpdateType.SelectedIndex = 0;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 填充更新类型列表中的项，以及为更新类型初始列表赋值
        /// </summary>
        /// <param name="existTextField">是否存在文本字段类型</param>
        private void FillUpdateTypesComboBox(bool existTextField)
        {
            try
            {
                // Rebuilds the combo items and m_updateTypeList in the same order, so an index
                // into one is valid in the other, which SetUpdateTypes relies on. Text-like fields
                // allow SeperateValue, MaxSmid and MinSmid (3 entries); otherwise Average, Sum,
                // Max and Min are added for 7. BeginUpdate and EndUpdate suspend redrawing while
                // the list is refilled.
                m_comboBoxUpdateType.BeginUpdate();
                m_comboBoxUpdateType.Items.Clear();
                m_updateTypeList.Clear();
                if (existTextField)
                {
                    //数值分离取值
                    m_comboBoxUpdateType.Items.Add(new ComboBoxItem(AttributeStatisticsType.SeperateValue, DataProcessResources.String_UpdateType_SeperateValue));
                    m_updateTypeList.Add(AttributeStatisticsType.SeperateValue);

                    //ID最大取值
                    m_comboBoxUpdateType.Items.Add(new ComboBoxItem(AttributeStatisticsType.MaxSmid, DataProcessResources.String_UpdateType_MaxSmID));
                    m_updateTypeList.Add(AttributeStatisticsType.MaxSmid);

                    //ID最小取值
                    m_comboBoxUpdateType.Items.Add(new ComboBoxItem(AttributeStatisticsType.MinSmid, DataProcessResources.String_UpdateType_MinSmID));
                    m_updateTypeList.Add(AttributeStatisticsType.MinSmid);
                }
                else
                {
                    //数值分离取值
                    m_comboBoxUpdateType.Items.Add(new ComboBoxItem(AttributeStatisticsType.SeperateValue, DataProcessResources.String_UpdateType_SeperateValue));
                    m_updateTypeList.Add(AttributeStatisticsType.SeperateValue);

                    //求平均值
                    m_comboBoxUpdateType.Items.Add(new ComboBoxItem(AttributeStatisticsType.Average, DataProcessResources.String_UpdateType_Average));
                    m_updateTypeList.Add(AttributeStatisticsType.Average);

                    //求和
                    m_comboBoxUpdateType.Items.Add(new ComboBoxItem(AttributeStatisticsType.Sum, DataProcessResources.String_UpdateType_Summation));
                    m_updateTypeList.Add(AttributeStatisticsType.Sum);

                    //取最大值
                    m_comboBoxUpdateType.Items.Add(new ComboBoxItem(AttributeStatisticsType.Max, DataProcessResources.String_UpdateType_MaxValue));
                    m_updateTypeList.Add(AttributeStatisticsType.Max);

                    //取最小值
                    m_comboBoxUpdateType.Items.Add(new ComboBoxItem(AttributeStatisticsType.Min, DataProcessResources.String_UpdateType_MinValue));
                    m_updateTypeList.Add(AttributeStatisticsType.Min);

                    //ID最大取值
                    m_comboBoxUpdateType.Items.Add(new ComboBoxItem(AttributeStatisticsType.MaxSmid, DataProcessResources.String_UpdateType_MaxSmID));
                    m_updateTypeList.Add(AttributeStatisticsType.MaxSmid);

                    //ID最小取值
                    m_comboBoxUpdateType.Items.Add(new ComboBoxItem(AttributeStatisticsType.MinSmid, DataProcessResources.String_UpdateType_MinSmID));
                    m_updateTypeList.Add(AttributeStatisticsType.MinSmid);
                }
                m_comboBoxUpdateType.EndUpdate();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据空间关系类型和相关数据集更新边界线是否包含CheckBox的Enable属性和Checked属性
        /// </summary>
        private void UpdateCheckBoxIsBorderNotContained()
        {
            try
            {
                // Enables the border option only for three pairs: Intersect with line and region
                // in either order, Contain with a region target and point source, and Within with
                // a point target and region source; every other case, and any missing dataset or
                // relation, disables and unchecks it. The datasets are read from the combo boxes,
                // not from m_targetDataset and m_sourceDataset.
                Dataset targetDataset = m_comboBoxTargetDataset.SelectedDataset;
                Dataset sourceDataset = m_comboBoxSourceDataset.SelectedDataset;
                if (m_comboBoxSpatialRelation.Enabled && m_comboBoxSpatialRelation.SelectedItem != null && targetDataset != null && sourceDataset != null)
                {
                    ComboBoxItem item = m_comboBoxSpatialRelation.SelectedItem as ComboBoxItem;
                    SpatialRelationType spatialRelationType = (SpatialRelationType)(item).Data;
                    // Intersect with target Region and source Line enables it; Intersect with two
                    // Region datasets falls to the last branch and disables it.
                    if (spatialRelationType == SpatialRelationType.Intersect
                        && ((targetDataset.Type == DatasetType.Line && sourceDataset.Type == DatasetType.Region) || (targetDataset.Type == DatasetType.Region && sourceDataset.Type == DatasetType.Line)))
                    {
                        m_checkBoxIsBorderNotContained.Enabled = true;
                    }
                    else if (spatialRelationType == SpatialRelationType.Contain && targetDataset.Type == DatasetType.Region && sourceDataset.Type == DatasetType.Point)
                    {
                        m_checkBoxIsBorderNotContained.Enabled = true;
                    }
                    else if (spatialRelationType == SpatialRelationType.Within && targetDataset.Type == DatasetType.Point && sourceDataset.Type == DatasetType.Region)
                    {
                        m_checkBoxIsBorderNotContained.Enabled = true;
                    }
                    else
                    {
                        m_checkBoxIsBorderNotContained.Enabled = false;
                        m_checkBoxIsBorderNotContained.Checked = false;
                    }
                }
                else
                {
                    m_checkBoxIsBorderNotContained.Enabled = false;
                    m_checkBoxIsBorderNotContained.Checked = false;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 根据目标数据集和源数据集填充字段匹配表
        /// </summary>
        private void FillDataGridView()
        {
            try
            {
                // Builds one row per non-system target field that has at least one source field of
                // exactly the same FieldType; target fields without such a partner get no row.
                // Each row keeps the target FieldInfo in Tag for SetUpdateTypes.
                DatasetVector targetDataset = m_targetDataset as DatasetVector;
                DatasetVector sourceDataset = m_sourceDataset as DatasetVector;

                m_dataGridViewFields.Rows.Clear();

                if (targetDataset != null && sourceDataset != null)
                {
                    FieldInfos targetFieldInfos = targetDataset.FieldInfos;
                    FieldInfos sourceFieldInfos = sourceDataset.FieldInfos;

                    foreach (FieldInfo fieldInfo in targetFieldInfos)
                    {
                        //系统字段不要
                        if (!fieldInfo.IsSystemField)
                        {
                            //判断源数据集是否含有相应的字段类型
                            List<FieldInfo> fields = new List<FieldInfo>();
                            foreach (FieldInfo sourceFieldInfo in sourceDataset.FieldInfos)
                            {
                                // Candidates are matched by FieldType only; names only decide the
                                // default choice below.
                                if (fieldInfo.Type == sourceFieldInfo.Type)
                                {
                                    fields.Add(sourceFieldInfo);
                                }
                            }

                            if (fields.Count > 0)
                            {
                                this.m_dataGridViewFields.Rows.Add();
                                //最新添加行，即最后一行
                                DataGridViewRow row = m_dataGridViewFields.Rows[m_dataGridViewFields.Rows.Count - 1];

                                //把添加的目标字段信息保存在单元格所在的行中
                                row.Tag = fieldInfo;

                                DataGridViewCheckBoxImageAndTextCell indexCell = this.m_dataGridViewFields[m_columnIndexIndex, m_dataGridViewFields.Rows.Count - 1] as DataGridViewCheckBoxImageAndTextCell;
                                this.m_dataGridViewFields[m_columnTargetFieldIndex, m_dataGridViewFields.Rows.Count - 1].Value = fieldInfo.Name;
                                DataGridViewComboBoxCell sourceCell = this.m_dataGridViewFields[m_columnSourceFieldIndex, m_dataGridViewFields.Rows.Count - 1] as DataGridViewComboBoxCell;

                                //默认选中和目标数据集匹配的值
                                int index = 0;
                                // Target field Name (Text) with Text source fields [Title, NAME]
                                // fills the cell with [Title, NAME] and selects NAME, index 1,
                                // because names match ignoring case; with no name match index 0,
                                // Title, is chosen; with several matches the last wins.
                                int selIndex = 0;
                                foreach (FieldInfo sourceFieldInfo in fields)
                                {
                                    sourceCell.Items.Add(sourceFieldInfo.Name);
                                    if (sourceFieldInfo.Name.Equals(fieldInfo.Name, StringComparison.CurrentCultureIgnoreCase) && sourceFieldInfo.Type == fieldInfo.Type)
                                    {
                                        index = selIndex;
                                    }
                                    selIndex++;
                                }

                                // index always points into Items, because a row is added only when
                                // fields.Count > 0.
                                sourceCell.Value = sourceCell.Items[index];
                                this.m_dataGridViewFields[m_columnFieldTypeIndex, m_dataGridViewFields.Rows.Count - 1].Value = CommonToolkit.FieldTypeWrap.GetFieldTypeName(fieldInfo.Type);
                            }
                        }
                    }
                }

                // Runs on every rebuild, including an empty grid, so OK is disabled whenever no
                // row is ticked.
                EnabelButton();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 更新字段匹配控件的值
        /// </summary>
        private void UpdateDataGridView()
        {
            try
            {
                // The handler is detached while rows are rebuilt so filling cells does not call
                // SetUpdateTypes; after the rebuild only EnabelButton has updated OK, and the
                // update-type list keeps its previous state.
                this.m_dataGridViewFields.CellValueChanged -= new DataGridViewCellEventHandler(m_dataGridViewFields_CellValueChanged);
                FillDataGridView();
                this.m_dataGridViewFields.CellValueChanged += new DataGridViewCellEventHandler(m_dataGridViewFields_CellValueChanged);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 得到字段名称
        /// </summary>
        /// <param name="targetFieldNames">目标字段名称</param>
        /// <param name="sourceFieldNames">源字段名称</param>
        private void GetFieldNames(out string[] targetFieldNames, out string[] sourceFieldNames, FunctionID funID)
        {
            // Reads ticked rows in grid order, adding a target and a source name per row so index
            // i of each names one pair; if reading a row throws, the names collected up to that
            // point are still returned and the error is logged under the given function id.
            List<string> targetFieldNamesList = new List<string>();
            List<string> sourceFieldNamesList = new List<string>();
            try
            {
                foreach (DataGridViewRow row in this.m_dataGridViewFields.Rows)
                {
                    //Index列中是否被选中
                    DataGridViewCheckBoxImageAndTextCell indexCell = row.Cells[m_columnIndexIndex] as DataGridViewCheckBoxImageAndTextCell;
                    if (indexCell.Checked)
                    {
                        //拿到目标字段
                        DataGridViewTextBoxCell targetFieldCell = row.Cells[m_columnTargetFieldIndex] as DataGridViewTextBoxCell;
                        // ToString on Value relies on FillDataGridView setting both cells for
                        // every row it adds.
                        targetFieldNamesList.Add(targetFieldCell.Value.ToString());

                        //拿到源字段
                        DataGridViewComboBoxCell sourcecCell = row.Cells[m_columnSourceFieldIndex] as DataGridViewComboBoxCell;
                        sourceFieldNamesList.Add(sourcecCell.Value.ToString());
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }

            targetFieldNames = targetFieldNamesList.ToArray();
            sourceFieldNames = sourceFieldNamesList.ToArray();
        }

        /// <summary>
        /// 根据数据集类型得到支持的空间关系
        /// 包含左
        /// 包含右
        /// 相交
        /// </summary>
        /// <param name="datasetType"></param>
        /// <returns></returns>
        private List<ComboBoxItem> GetSpatialRelation(DatasetType datasetType)
        {
            // Relations offered per target type as display items: point targets lack Contain, line
            // and region targets get all three, and any other type gives an empty list.
            List<ComboBoxItem> spatialRelations = null;
            try
            {
                spatialRelations = new List<ComboBoxItem>();
                switch (datasetType)
                {
                    case DatasetType.Point:
                        spatialRelations.Add(new ComboBoxItem(SpatialRelationType.Within, DataProcessResources.String_Within));
                        spatialRelations.Add(new ComboBoxItem(SpatialRelationType.Intersect, DataProcessResources.String_Intersect));
                        break;
                    case DatasetType.Line:
                        spatialRelations.Add(new ComboBoxItem(SpatialRelationType.Contain, DataProcessResources.String_Contain));
                        spatialRelations.Add(new ComboBoxItem(SpatialRelationType.Within, DataProcessResources.String_Within));
                        spatialRelations.Add(new ComboBoxItem(SpatialRelationType.Intersect, DataProcessResources.String_Intersect));
                        break;
                    case DatasetType.Region:
                        spatialRelations.Add(new ComboBoxItem(SpatialRelationType.Contain, DataProcessResources.String_Contain));
                        spatialRelations.Add(new ComboBoxItem(SpatialRelationType.Within, DataProcessResources.String_Within));
                        spatialRelations.Add(new ComboBoxItem(SpatialRelationType.Intersect, DataProcessResources.String_Intersect));
                        break;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return spatialRelations;
        }

        /// <summary>
        /// 根据数据集类型得到支持的空间关系
        /// 包含左
        /// 包含右
        /// 相交
        /// </summary>
        /// <param name="datasetType"></param>
        /// <returns></returns>
        private List<SpatialRelationType> GetSpatialRelationTypes(DatasetType datasetType)
        {
            // Same table as GetSpatialRelation but as bare SpatialRelationType values; both need
            // the same change when relations are added.
            List<SpatialRelationType> spatialRelations = null;
            try
            {
                spatialRelations = new List<SpatialRelationType>();
                switch (datasetType)
                {
                    case DatasetType.Point:
                        spatialRelations.Add(SpatialRelationType.Within);
                        spatialRelations.Add(SpatialRelationType.Intersect);
                        break;
                    case DatasetType.Line:
                        spatialRelations.Add(SpatialRelationType.Contain);
                        spatialRelations.Add(SpatialRelationType.Within);
                        spatialRelations.Add(SpatialRelationType.Intersect);
                        break;
                    case DatasetType.Region:
                        spatialRelations.Add(SpatialRelationType.Contain);
                        spatialRelations.Add(SpatialRelationType.Within);
                        spatialRelations.Add(SpatialRelationType.Intersect);
                        break;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return spatialRelations;
        }

        /// <summary>
        /// 根据空间关系和目标数据集的类型得到源数据集的类型
        /// </summary>
        /// <param name="spatialRelationType">空间关系</param>
        /// <param name="datasetType">目标数据集的类型</param>
        /// <returns></returns>
        private List<DatasetType> GetDatasetTypes(SpatialRelationType spatialRelationType, DatasetType datasetType)
        {
            // Allowed source types per target and relation: Point target with Within or Intersect
            // takes point, line, region, with Contain only point; Line target with Contain takes
            // point, line, with Within line, region, with Intersect all three; Region target with
            // Contain or Intersect takes all three, with Within only region. Any other combination
            // gives an empty list, which leaves the source list empty.
            List<DatasetType> datasetTypes = new List<DatasetType>();
            try
            {
                if (datasetType == DatasetType.Point)
                {
                    if (spatialRelationType == SpatialRelationType.Within || spatialRelationType == SpatialRelationType.Intersect)
                    {
                        datasetTypes.Add(DatasetType.Point);
                        datasetTypes.Add(DatasetType.Line);
                        datasetTypes.Add(DatasetType.Region);
                    }
                    else if (spatialRelationType == SpatialRelationType.Contain)
                    {
                        datasetTypes.Add(DatasetType.Point);
                    }
                }
                else if (datasetType == DatasetType.Line)
                {
                    if (spatialRelationType == SpatialRelationType.Contain)
                    {
                        datasetTypes.Add(DatasetType.Point);
                        datasetTypes.Add(DatasetType.Line);
                    }
                    else if (spatialRelationType == SpatialRelationType.Within)
                    {
                        datasetTypes.Add(DatasetType.Line);
                        datasetTypes.Add(DatasetType.Region);
                    }
                    else if (spatialRelationType == SpatialRelationType.Intersect)
                    {
                        datasetTypes.Add(DatasetType.Point);
                        datasetTypes.Add(DatasetType.Line);
                        datasetTypes.Add(DatasetType.Region);
                    }
                }
                else if (datasetType == DatasetType.Region)
                {
                    if (spatialRelationType == SpatialRelationType.Contain || spatialRelationType == SpatialRelationType.Intersect)
                    {
                        datasetTypes.Add(DatasetType.Point);
                        datasetTypes.Add(DatasetType.Line);
                        datasetTypes.Add(DatasetType.Region);
                    }
                    else if (spatialRelationType == SpatialRelationType.Within)
                    {
                        datasetTypes.Add(DatasetType.Region);
                    }
                }


            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
            return datasetTypes;
        }

        /// <summary>
        /// 设置更新类型
        /// </summary>
        private void SetUpdateTypes()
        {
            // Called when a tick changes: if any row is ticked, the update-type list is rebuilt
            // for the ticked fields and OK is enabled; with none ticked the list is left as is but
            // disabled, and EnabelButton turns OK off.
            try
            {
                //只要有一个目标字段被选中，字段匹配列表框才可用
                bool enabled = false;

                //判断字段列表中是否存在非数值型字段
                bool existTextField = false;
                foreach (DataGridViewRow row in this.m_dataGridViewFields.Rows)
                {
                    //得到索引列
                    DataGridViewCheckBoxImageAndTextCell indexCell = row.Cells[m_columnIndexIndex] as DataGridViewCheckBoxImageAndTextCell;
                    if (indexCell.Checked)
                    {
                        enabled = true;
                        FieldInfo filedInfo = row.Tag as FieldInfo;
                        if (filedInfo != null)
                        {
                            // One ticked Char, Text, WText, Boolean, DateTime or LongBinary field
                            // limits the list to the 3 non-numeric types and ends the scan; ticked
                            // Double and DateTime give 3 entries, ticked Double and Int32 give 7.
                            if (filedInfo.Type == FieldType.Char || filedInfo.Type == FieldType.Text || filedInfo.Type == FieldType.WText || filedInfo.Type == FieldType.Boolean || filedInfo.Type == FieldType.DateTime || filedInfo.Type == FieldType.LongBinary)
                            {
                                existTextField = true;
                                break;
                            }
                        }
                    }
                }

                if (enabled)
                {
                    //更新更新方式
                    FillUpdateTypesComboBox(existTextField);
                    m_buttonOK.Enabled = true;
                }
                else
                {
                    EnabelButton();
                }

                // Keeps the last choice when the new list still has it; with Sum chosen and a Text
                // field then ticked, Sum is missing from the 3-entry list, so index 0,
                // SeperateValue, is selected and the update-type handler records it as the new
                // last choice.
                if (m_updateTypeList.Contains(m_preSelectedUpdateType))
                {
                    m_comboBoxUpdateType.SelectedIndex = m_updateTypeList.IndexOf(m_preSelectedUpdateType);
                }
                else
                {
                    m_comboBoxUpdateType.SelectedIndex = 0;
                }

                m_comboBoxUpdateType.Enabled = enabled;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 添加字段更新类型列表项
        /// </summary>
        /// <param name="fieldInfo">字段</param>
        /// <param name="cell">字段匹配表格控件</param>
        private void AddUpdateTypes(FieldInfo fieldInfo, DataGridViewComboBoxCell cell)
        {
            try
            {
                // Fills a grid combo cell with update-type display names: 7 for Double, Int16,
                // Int32, Int64 and Single fields, 3 otherwise, in the same order as
                // FillUpdateTypesComboBox, then selects the first; the cell holds only text, no
                // AttributeStatisticsType values.
                if (fieldInfo != null && cell != null)
                {
                    //如果是数值型
                    if (fieldInfo.Type == FieldType.Double || fieldInfo.Type == FieldType.Int16 || fieldInfo.Type == FieldType.Int32 || fieldInfo.Type == FieldType.Int64 || fieldInfo.Type == FieldType.Single)
                    {
                        cell.Items.Add(DataProcessResources.String_UpdateType_SeperateValue);
                        cell.Items.Add(DataProcessResources.String_UpdateType_Average);
                        cell.Items.Add(DataProcessResources.String_UpdateType_Summation);
                        cell.Items.Add(DataProcessResources.String_UpdateType_MaxValue);
                        cell.Items.Add(DataProcessResources.String_UpdateType_MinValue);
                        cell.Items.Add(DataProcessResources.String_UpdateType_MaxSmID);
                        cell.Items.Add(DataProcessResources.String_UpdateType_MinSmID);
                    }
                    else
                    {
                        cell.Items.Add(DataProcessResources.String_UpdateType_SeperateValue);
                        cell.Items.Add(DataProcessResources.String_UpdateType_MaxSmID);
                        cell.Items.Add(DataProcessResources.String_UpdateType_MinSmID);
                    }

                    cell.Value = cell.Items[0];
                }
                else
                {
                    cell.ReadOnly = true;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 测试选择集中是否包含某几种类型的数据集
        /// </summary>
        /// <param name="selections">选择集</param>
        /// <param name="types">类型集</param>
        /// <returns></returns>
        private bool HasSpecifiedTypeSelections(Mapping.Selection[] selections, List<DatasetType> types)
        {
            // True as soon as any one selection's dataset type is in the list; the inner break
            // only ends the scan of types for that selection. LoadSelectionDataset passes a single
            // selection, so that selection decides.
            bool result = false;

            try
            {
                if (selections != null && types != null)
                {
                    foreach (Mapping.Selection selection in selections)
                    {
                        foreach (DatasetType type in types)
                        {
                            if (selection.Dataset.Type == type)
                            {
                                result = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return result;
        }

        /// <summary>
        /// 得到空间关系的名称
        /// </summary>
        /// <param name="type">空间关系类型</param>
        /// <returns>空间关系名称</returns>
        private string GetSpatialRelationName(SpatialRelationType type)
        {
            // Returns the same resource label the combo items use for a relation; other relation
            // types give an empty string.
            string spatialRelationName = string.Empty;
            try
            {
                switch (type)
                {
                    case SpatialRelationType.Contain:
                        spatialRelationName = DataProcessResources.String_Contain;
                        break;
                    case SpatialRelationType.Within:
                        spatialRelationName = DataProcessResources.String_Within;
                        break;
                    case SpatialRelationType.Intersect:
                        spatialRelationName = DataProcessResources.String_Intersect;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
            return spatialRelationName;
        }

        /// <summary>
        /// OK is enabled exactly when at least one grid row is ticked, so an empty grid disables
        /// it; SetUpdateTypes enables OK directly instead when it finds a tick.
        /// </summary>
        private void EnabelButton()
        {
            try
            {
                bool enabled = false;
                foreach (DataGridViewRow row in this.m_dataGridViewFields.Rows)
                {
                    //得到索引列
                    DataGridViewCheckBoxImageAndTextCell indexCell = row.Cells[m_columnIndexIndex] as DataGridViewCheckBoxImageAndTextCell;
                    if (indexCell.Checked)
                    {
                        enabled = true;
                        break;
                    }
                }
                m_buttonOK.Enabled = enabled;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }
        #endregion

    }
}
