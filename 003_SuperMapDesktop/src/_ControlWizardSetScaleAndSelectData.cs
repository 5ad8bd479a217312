/*
 * This wizard step turns a range of visible scale levels (1 to 20) into one grid row per data
 * scale. For each row the user picks a writable workspace datasource. The range is kept in step
 * between the RangeBar and the _PanelLevels side panel, and m_isSelected stops the two from
 * echoing changes back and forth. Each range change saves the current picks into the
 * MappingDatasource entries of the shared MappingWizardData, rebuilds the grid from those entries,
 * and reports validity through InvokeDataValidated. SaveData, which is public, rebuilds
 * m_data.Datasources from the rows that have a datasource and sets the datasource of every other
 * entry to null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 向导界面的步骤2控件
    /// </summary>
    internal partial class _ControlWizardSetScaleAndSelectData : UIUserControl      
    {
        private Point m_locationPanel2;
        private Size m_sizePanel2;
        private MappingWizardData m_data;
        /// <summary>
        /// This flag is true only while the level panel pushes its range into the range bar. The
        /// RangeChanged handler checks it and then skips writing the levels back into the panel.
        /// </summary>
        private bool m_isSelected;

        /// <summary>
        /// The MappingWizardData passed in is shared: SaveData and InitializeDataGridView read and
        /// write its AllDatasources and Datasources lists.
        /// </summary>
        public _ControlWizardSetScaleAndSelectData(MappingWizardData data)
        {
            InitializeComponent();
            m_isSelected = false;
            m_data = data;
            m_locationPanel2 = this.m_panelDatasource.Location;
            m_sizePanel2 = this.m_panelDatasource.Size;

            // The level panel starts from the range bar's designer values, 11 to 12, so both
            // controls agree before either raises an event.
            this.m_panelLevel.StartLevel = (int)this.m_rangeBarVisibleScale.BeginValue;
            this.m_panelLevel.EndLevel = (int)this.m_rangeBarVisibleScale.EndValue;

            // Grid and range-bar events are not hooked here. They are attached in the Load handler
            // only after the grid has been filled.
            this.Load += new EventHandler(WizardSetScaleAndSelectData_Load);
            this.m_panelLevel.SelectedLevelsChanged += new EventHandler(m_panelLevel_SelectedLevelsChanged);

        }

        void m_panelLevel_SelectedLevelsChanged(object sender, EventArgs e)
        {
            try
            {
                // The flag is raised before SetSliderValue. If that call raises RangeChanged, the
                // handler sees the flag and leaves the panel's levels alone. The finally block
                // clears the flag even when the call throws.
                this.m_isSelected = true;
                this.m_rangeBarVisibleScale.SetSliderValue(this.m_panelLevel.StartLevel, this.m_panelLevel.EndLevel);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace,InfoType.Exception );
            }
            finally
            {
                this.m_isSelected = false;
            }
        }

        /// <summary>
        /// 保存当前界面设置的比例尺和数据源
        /// </summary>
        public void SaveData()
        {
            try
            {
                // The designer adds the scale column first and the datasource combo column second,
                // so index 1 reads the chosen datasource alias.
                int columnIndex = 1;
                // Datasources is rebuilt from scratch on every call, so it holds only the rows
                // that have an alias at the time of saving.
                m_data.Datasources.Clear();
                for (int i = 0; i < this.m_dataGridViewSelectData.Rows.Count; i++)
                {
                    object datasourceAlias = this.m_dataGridViewSelectData[columnIndex, i].Value;

                    int min = Convert.ToInt32(this.m_rangeBarVisibleScale.BeginValue);
                    int max = Convert.ToInt32(m_rangeBarVisibleScale.EndValue);

                    // InitializeDataGridView tags each row with the AllDatasources entry whose
                    // DataScale matches that row.
                    MappingDatasource mappingDatasource = this.m_dataGridViewSelectData.Rows[i].Tag as MappingDatasource;
                    // Display levels are recomputed for every tagged row, whether or not a
                    // datasource has been chosen for it. Each row's range is clipped to the grades
                    // its data scale allows.
                    mappingDatasource.MappingDisplayScales = GetDataDisplayScales(Convert.ToInt32(mappingDatasource.DataScale), min, max);
                    if (datasourceAlias != null)
                    {
                        // The alias shown in the combo cell is resolved against the workspace, and
                        // the result becomes the entry's datasource.
                        mappingDatasource.Datasource = Application.ActiveApplication.Workspace.Datasources[datasourceAlias.ToString()];
                        m_data.Datasources.Add(mappingDatasource);
                    }

                }

                //清除没有勾选的数据源
                for (int i = 0; i < this.m_data.AllDatasources.Count; i++)
                {
                    // Any entry not added above has its datasource set to null.
                    // InitializeDataGridView then leaves that row's combo cell empty on the next
                    // rebuild.
                    if (!m_data.Datasources.Contains(m_data.AllDatasources[i]))
                    {
                        m_data.AllDatasources[i].Datasource = null;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void WizardSetScaleAndSelectData_Load(object sender, EventArgs e)
        {
            // Resource texts and the grid are set up first, because the default assignment below
            // needs the combo items and the row tags to exist.
            InitializeResources();
            InitializeDataGridView();

            if (this.m_columnDatasource.Items.Count > 0)
            {
                // Every tagged row gets the same default alias. This overwrites any alias
                // InitializeDataGridView restored from AllDatasources, but only when at least one
                // writable datasource is listed.
                string datasourceAlias = DefaultDatasource();
                for (int i = 0; i < this.m_dataGridViewSelectData.RowCount; i++)
                {
                    MappingDatasource mappingDatasource = this.m_dataGridViewSelectData.Rows[i].Tag as MappingDatasource;
                    if (mappingDatasource != null)
                    {
                        mappingDatasource.Datasource = Application.ActiveApplication.Workspace.Datasources[datasourceAlias];
                        this.m_dataGridViewSelectData[this.m_columnDatasource.Index, i].Value = datasourceAlias;
                    }
                }
            }         

            // These handlers are attached only after the initial fill and default assignment are
            // done.
            this.m_dataGridViewSelectData.CurrentCellDirtyStateChanged += new EventHandler(m_dataGridViewSelectData_CurrentCellDirtyStateChanged);
            this.m_rangeBarVisibleScale.RangeChanged += new RangeBar.RangeChangedEventHandler(m_rangeBarVisibleScale_RangeChanged);
            m_data.InvokeDataValidated(false, ValidateData(), true);
        }

        /// <summary>
        /// 默认数据源，首先取根，找不到再取workspace中第一个可用的数据源
        /// </summary>
        public string DefaultDatasource()
        {
            // The first combo item is the fallback. Items must not be empty here, and both callers
            // check Count > 0 before calling.
            string datasourceAlias = this.m_columnDatasource.Items[0].ToString();
            // The first active datasource that is writable and also appears in the combo list
            // wins. For example, with active datasources A (read-only) and B (writable and
            // listed), B is returned.
            foreach (var datasource in Application.ActiveDatasources)
            {
                if (datasource.IsReadOnly == false && this.m_columnDatasource.Items.Contains(datasource.Alias))
                {
                    datasourceAlias = datasource.Alias;
                    break;
                }
            }

            return datasourceAlias;
        }

        private void m_dataGridViewSelectData_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_dataGridViewSelectData.IsCurrentCellDirty)
                {
                    // Committing at once pushes a combo selection into the cell's Value before
                    // ValidateData reads it. Without this, DataGridView would hold the change
                    // until the cell loses focus.
                    m_dataGridViewSelectData.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    m_data.InvokeDataValidated(false, ValidateData(), true);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_rangeBarVisibleScale_RangeChanged(object sender, EventArgs e)
        {
            // Current picks are saved into AllDatasources before the grid is rebuilt, so
            // InitializeDataGridView can restore each row's alias for the new set of data scales.
            SaveData();
            InitializeDataGridView();

            // Levels are copied back to the panel only when the range was changed on the bar
            // itself, not when the panel set it.
            if (!this.m_isSelected)
            {
                this.m_panelLevel.StartLevel = (int)this.m_rangeBarVisibleScale.BeginValue;
                this.m_panelLevel.EndLevel = (int)this.m_rangeBarVisibleScale.EndValue;
            }   
            m_data.InvokeDataValidated(false, ValidateData(), true);
        }

        /// <summary>
        /// Returns the data scales whose levels overlap the range begin..end, in order from
        /// coarsest to finest. For example, begin 9 and end 13 gives S1000000 (levels 9 and 10),
        /// S250000 (11 and 12) and S50000 (13). The default 11..12 gives a single S250000 row. A
        /// begin above end gives an empty list, and levels outside 1 to 20 add nothing.
        /// </summary>
        private List<MappingDataScale> GetDataScales(int begin, int end)
        {
            List<MappingDataScale> dataScales = new List<MappingDataScale>();
            List<int> levels = new List<int>();
            for (int i = begin; i <= end; i++)
            {
                levels.Add(i);
            }
            if (levels.Contains(1) || levels.Contains(2) || levels.Contains(3) || levels.Contains(4) || levels.Contains(5) || levels.Contains(6) || levels.Contains(7) || levels.Contains(8) || levels.Contains(9) || levels.Contains(10))
            {
                dataScales.Add(MappingDataScale.S1000000);
            }
            if (levels.Contains(11) || levels.Contains(12))
            {
                dataScales.Add(MappingDataScale.S250000);
            }
            if (levels.Contains(13) || levels.Contains(14))
            {
                dataScales.Add(MappingDataScale.S50000);
            }
            if (levels.Contains(15) || levels.Contains(16))
            {
                dataScales.Add(MappingDataScale.S10000);
            }
            if (levels.Contains(17))
            {
                dataScales.Add(MappingDataScale.S5000);
            }
            if (levels.Contains(18) || levels.Contains(19))
            {
                dataScales.Add(MappingDataScale.S2000);
            }
            if (levels.Contains(20))
            {
                dataScales.Add(MappingDataScale.S500);
            }
            return dataScales;
        }

        /// <summary>
        /// 初始化列表
        /// </summary>
        private void InitializeDataGridView()
        {
            try
            {
                if (this.m_data != null)
                {
                    int min = (int)this.m_rangeBarVisibleScale.BeginValue;
                    int max = (int)this.m_rangeBarVisibleScale.EndValue;

                    List<MappingDataScale> mappingDataScales = GetDataScales(min, max);
                    //记录上次选择的比例尺
                    MappingDataScale tmpDataScale = MappingDataScale.S1000000;
                    bool isTmpDataScaleFind = false;
                    // The selected row's data scale is remembered only if that scale is still
                    // among the new rows, so the selection can be restored after Rows.Clear.
                    if (this.m_dataGridViewSelectData.SelectedRows.Count > 0)
                    {
                        MappingDatasource mappingDatasource = this.m_dataGridViewSelectData.SelectedRows[0].Tag as MappingDatasource;
                        if (mappingDatasource != null && mappingDataScales.Contains(mappingDatasource.DataScale))
                        {
                            tmpDataScale = mappingDatasource.DataScale;
                            isTmpDataScaleFind = true;
                        }
                    }

                    // The combo items are rebuilt from the workspace on every call and list only
                    // writable datasources.
                    this.m_columnDatasource.Items.Clear();
                    for (int i = 0; i < Application.ActiveApplication.Workspace.Datasources.Count; i++)
                    {
                        Datasource datasource = Application.ActiveApplication.Workspace.Datasources[i];
                        if (datasource.IsReadOnly == false)
                        {
                            this.m_columnDatasource.Items.Add(datasource.Alias);
                        }
                    }


                    this.m_dataGridViewSelectData.Rows.Clear();



                    for (int i = 0; i < mappingDataScales.Count; i++)
                    {
                        int index = this.m_dataGridViewSelectData.Rows.Add();
                        // Each row shows the display name of its data scale. Its Tag is set to the
                        // first AllDatasources entry with the same scale.
                        this.m_dataGridViewSelectData[this.m_columnDatasourceScale.Index, index].Value = MappingDataScalesWrap.GetDataScaleName(mappingDataScales[i]);

                        for (int j = 0; j < m_data.AllDatasources.Count; j++)
                        {
                            if (m_data.AllDatasources[j].DataScale == mappingDataScales[i])
                            {
                                this.m_dataGridViewSelectData.Rows[index].Tag = m_data.AllDatasources[j];
                                // An entry with no datasource leaves the row's combo cell empty.
                                // The existing-datasource branch breaks just the same, so only the
                                // first match is ever used.
                                if (m_data.AllDatasources[j].Datasource == null)
                                {
                                    break;
                                }
                                this.m_dataGridViewSelectData[this.m_columnDatasource.Index, index].Value = m_data.AllDatasources[j].Datasource.Alias;
                                break;
                            }
                        }
                    }

                    // A freshly rebuilt grid may select a row on its own, so the remembered
                    // scale's row is selected explicitly.
                    if (isTmpDataScaleFind)
                    {
                        for (int i = 0; i < this.m_dataGridViewSelectData.RowCount; i++)
                        {
                            MappingDatasource mappingDatasource = this.m_dataGridViewSelectData.Rows[i].Tag as MappingDatasource;
                            if (mappingDatasource.DataScale == tmpDataScale)
                            {
                                this.m_dataGridViewSelectData.Rows[i].Selected = true;
                                break;
                            }
                        }
                    }

                    // With one row and no datasource chosen for it, the default writable datasource is picked.
                    if (this.m_dataGridViewSelectData.RowCount == 1 && this.m_columnDatasource.Items.Count > 0
                        && this.m_dataGridViewSelectData[this.m_columnDatasource.Index, 0].Value == null)
                    {
                        ((this.m_dataGridViewSelectData[this.m_columnDatasource.Index, 0] as DataGridViewComboBoxDatasourceCell).Value) = DefaultDatasource();
                    }
                }
            }
            catch (Exception exception)
            {
                // Any failure while rebuilding is logged to the output window and not rethrown,
                // which can leave the grid partly filled.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取指定比例尺分级下地图的显示级别
        /// </summary>
        /// <param name="dataScale">当前数据比例尺</param>
        /// <param name="minValue">比例尺分级的最小值</param>
        /// <param name="maxValue">比例尺分级的最大值</param>
        /// <returns>地图的显示级别数组</returns>
        private int[] GetDataDisplayScales(int dataScale, int minValue, int maxValue)
        {
            List<int> displayScales = new List<int>();
            try
            {
                // The first and last grade are taken as the allowed bounds, and the requested
                // range is clipped to them. For example, grades 10 to 13 with a requested range of
                // 11 to 14 yield [11, 12, 13]. A range lying wholly outside the grades yields an
                // empty array.
                int[] displayScaleGrades = _PluginAutoMapMaking.GetDisplayScaleGrade(dataScale);
                int min = displayScaleGrades[0];
                int max = displayScaleGrades[displayScaleGrades.Length - 1];

                if (minValue < min)
                    minValue = min;

                if (maxValue > max)
                    maxValue = max;

                while (minValue <= maxValue)
                {
                    displayScales.Add(minValue);
                    minValue++;
                }
            }
            catch (Exception exception)
            {
                // If the grade lookup fails, the exception is logged and the levels gathered so
                // far are returned, which is an empty array when the lookup itself throws.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return displayScales.ToArray();
        }

        /// <summary>
        /// 验证数据
        /// </summary>
        /// <returns></returns>
        private bool ValidateData()
        {
            bool result = false;
            try
            {
                // The result becomes true as soon as any row's chosen datasource holds at least
                // one point, line or region dataset. Rows without a choice are skipped, and no
                // rows or no such dataset gives false.
                for (int i = 0; i < this.m_dataGridViewSelectData.RowCount; i++)
                {
                    if (this.m_dataGridViewSelectData[this.m_columnDatasource.Index, i].Value != null)
                    {                        
                        string datasourceAlias = this.m_dataGridViewSelectData[this.m_columnDatasource.Index, i].Value.ToString();

                        Datasource datasource = Application.ActiveApplication.Workspace.Datasources[datasourceAlias];
                        for (int j = 0; j < datasource.Datasets.Count; j++)
                        {
                            if ((datasource.Datasets[j].Type == DatasetType.Point) ||
                                (datasource.Datasets[j].Type == DatasetType.Line) ||
                                (datasource.Datasets[j].Type == DatasetType.Region))
                            {
                                result = true;
                                break;
                            }
                        }

                    }
                    // This breaks the outer row loop once the inner loop has found a match, so no
                    // further datasources are scanned.
                    if (result)
                    {
                        break;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return result;
        }

        /// <summary>
        /// 初始化资源文件
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                // The designer's placeholder header and label texts are replaced with strings from
                // AutoMapMakingResources.
                this.m_columnDatasource.HeaderText = SuperMap.Desktop.Properties.AutoMapMakingResources.String_Column_Datasource;
                this.m_columnDatasourceScale.HeaderText = SuperMap.Desktop.Properties.AutoMapMakingResources.String_Column_DataScale;
                this.m_labelVisibleScale.Text = SuperMap.Desktop.Properties.AutoMapMakingResources.String_Label_VisibleScale;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
    }
}
