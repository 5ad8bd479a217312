/*
 * Lists the label-theme layers of a map or an auto-map in a grid and lets the user swap each
 * layer's label expression. Setting CurrentMap, which also happens when a map window becomes the
 * active MDI child, or setting AutoMap stores the target in shared fields, refills the grid
 * through the matching FillDataGridView overload and enables the buttons by row count. Each row
 * keeps its Layer in the Tag of cell 0, the old expression in cell 1 and the choices in a combo in
 * cell 2. DoApply rewrites each layer's LabelExpression from these cells. The context menu removes
 * layers from both the map and the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    ///   标注字段匹配的控件组件。
    /// </summary>
    internal partial class _ControlWizardLabelFieldMatch : UserControl
    {

        public _ControlWizardLabelFieldMatch()
        {
            // Must run before InitializeResource, which sets text on the controls created here.
            InitializeComponent();
            // Errors from here down are written to the application output as a stack trace and not
            // rethrown, so a failing step leaves the control partly updated but usable.
            InitializeResource();
            // 右键菜单栏的显示和事件

            this.m_DataGridViewContextMenuStrip.Items.Add("移除标注图层");
            // On a new instance the removal does nothing; the remove-then-add pair keeps exactly
            // one subscription.
            this.m_DataGridViewContextMenuStrip.ItemClicked -= new ToolStripItemClickedEventHandler(m_DataGridViewContextMenuStrip_ItemClicked);
            this.m_DataGridViewContextMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(m_DataGridViewContextMenuStrip_ItemClicked);


            // Same remove-then-add pairing for the grid's click and value-change handlers.
            this.m_dataGridViewLayers.CellMouseClick -= new System.Windows.Forms.DataGridViewCellMouseEventHandler(m_dataGridViewLayers_CellMouseClick);
            this.m_dataGridViewLayers.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(m_dataGridViewLayers_CellMouseClick);
            this.m_dataGridViewLayers.CellValueChanged -= new DataGridViewCellEventHandler(m_dataGridViewLayers_CellValueChanged);
            this.m_dataGridViewLayers.CellValueChanged += new DataGridViewCellEventHandler(m_dataGridViewLayers_CellValueChanged);

            // FormMap激活的事件
            this.WeakEventHandler = new EventHandler(_ControlWizardLabelFieldMatch_MdiChildActivate);
            ((Form)Application.ActiveApplication.MainForm).MdiChildActivate += new WeakEventHandler(this.WeakEventHandler)
            {
                RemoveDelegateCode = weakEventHandler => ((Form)Application.ActiveApplication.MainForm).MdiChildActivate -= weakEventHandler
            };
        }
        /// <summary>
        /// datagridview事件：鼠标右键选中行，点击右键菜单栏
        /// </summary>
        void m_dataGridViewLayers_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // RowIndex -1 is the header row, so only right clicks on data rows open the menu.
                if (e.Button == MouseButtons.Right && e.RowIndex != -1)
                {
                    // Leaves only the clicked row selected, so the menu's remove action, which
                    // walks SelectedRows, acts on that row.
                    m_dataGridViewLayers.ClearSelection();
                    m_dataGridViewLayers.Rows[e.RowIndex].Selected = true;
                    // Control.MousePosition is in screen coordinates, which this Show overload
                    // takes.
                    this.m_DataGridViewContextMenuStrip.Show(Control.MousePosition.X, Control.MousePosition.Y);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// datagridview事件：当编辑表达式的时候，弹出SQL查询表达式窗口
        /// </summary>
        void m_dataGridViewLayers_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Column 2 is the new-expression combo column; header changes are ignored.
                if (e.ColumnIndex == 2 && e.RowIndex != -1)
                {
                    // Detaches this handler because the Value assignments below would raise
                    // CellValueChanged again and re-enter it; it is attached again at the end of
                    // the block.
                    m_dataGridViewLayers.CellValueChanged -= new DataGridViewCellEventHandler(m_dataGridViewLayers_CellValueChanged);
                    //编辑表达式
                    if (m_dataGridViewLayers[e.ColumnIndex, e.RowIndex].Value.Equals("表达式..."))
                    {
                        // 获取数据集，弹出SQL查询表达式框，把得到的表达式加入到m_columnLabelFieldMatch的下拉列表，并选定表达式
                        DatasetVector datasetVector = ((m_dataGridViewLayers[0, e.RowIndex].Tag) as Layer).Dataset as DatasetVector;

                        // The expression dialog is given only the dataset of the layer held in
                        // this row's first-cell Tag.
                        SQLExpressionForm form = new SQLExpressionForm(new DatasetVector[] { datasetVector });
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            string sqlString = form.SQLSentence;
                            // The last item is the expression entry and, for a missing field, the
                            // one before it is the old expression, so the new SQL goes in front of
                            // both. Example: items [F1, F2, Label, 表达式...] give count 4, so the
                            // SQL is inserted at index 2.
                            int count = (m_dataGridViewLayers[2, e.RowIndex] as DataGridViewComboBoxCell).Items.Count;
                            (m_dataGridViewLayers[2, e.RowIndex] as DataGridViewComboBoxCell).Items.Insert(count - 2, sqlString);
                            // The SQL text is now one of the combo items, so the cell can hold it
                            // as its value.
                            m_dataGridViewLayers[2, e.RowIndex].Value = sqlString;
                        }
                        else
                        {
                            //如果SQLExpressionForm显示结果没有点击OK, 则以下拉列表里面已经选中的表达式更新为新字段
                            Layer layer = m_dataGridViewLayers[0, e.RowIndex].Tag as Layer;
                            // On cancel the cell goes back to the layer's current label
                            // expression, read from its ThemeLabel.
                            string preLabelExpression = (layer.Theme as ThemeLabel).LabelExpression;
                            m_dataGridViewLayers[2, e.RowIndex].Value = preLabelExpression;
                        }
                    }
                    else
                    {
                        // 下拉列表值编辑
                        string newLabelExpression = m_dataGridViewLayers[e.ColumnIndex, e.RowIndex].Value.ToString();
                        string templateFullPath = m_dataGridViewLayers[1, e.RowIndex].Tag as string;

                    }
                    m_dataGridViewLayers.CellValueChanged += new DataGridViewCellEventHandler(m_dataGridViewLayers_CellValueChanged);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void _ControlWizardLabelFieldMatch_MdiChildActivate(object sender, EventArgs e)
        {
            try
            {
                // Only a map window supplies a map; any other active child, or none, clears the
                // grid through the CurrentMap setter.
                FormMap formMap = Application.ActiveForm as FormMap;
                if (formMap != null)
                {
                    CurrentMap = formMap.MapControl.Map;
                }
                else
                {
                    CurrentMap = null;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_DataGridViewContextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Matches the text of the single menu item added in the constructor.
                if (e.ClickedItem.Text.Equals("移除标注图层"))
                {
                    foreach (DataGridViewRow row in this.m_dataGridViewLayers.SelectedRows)
                    {
                        string layerName = (row.Cells[0].Tag as Layer).Name;
                        // Looks the layer up by Name, not by the Caption shown in the grid.
                        int index = m_currentMap.Layers.IndexOf(layerName);
                        m_currentMap.Layers.Remove(index);
                        m_dataGridViewLayers.Rows.Remove(row);
                    }
                    // Redraws once after all selected layers are removed.
                    m_currentMap.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        void m_dataGridViewLayers_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // This overload takes coordinates relative to the grid, as given by the mouse
                    // event.
                    this.m_DataGridViewContextMenuStrip.Show(this.m_dataGridViewLayers, e.Location);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        // “全部图层可视”的CheckBox被选中后触发的方法
        void m_checkBoxIsAllLabelLayerVisible_CheckedChanged(object sender, EventArgs e)
        {
            // 根据复选框状态,获取当前地图
            m_isAllLabelLayerVisible = m_checkBoxIsAllLabelLayerVisible.Checked;
            // With no auto-map and a map set, the map overload lists every label-theme layer;
            // otherwise the auto-map overload runs, and with a null auto-map it only clears the
            // grid.
            if (m_autoMap == null && m_currentMap != null)
            {
                // 根据全部图层可见决定GridView控件中显示的内容
                FillDataGridView(m_currentMap as Map);
            }
            else
            {
                // 根据全部图层可见决定GridView控件中显示的内容
                FillDataGridView(m_autoMap);
            }
            // Unchecking can hide every row, which then disables Apply and OK.
            CheckButtonEnabled();
        }


        void m_buttonApply_Click(object sender, EventArgs e)
        {
            try
            {
                // Apply and OK both run the same DoApply; neither handler closes or hides
                // anything.
                DoApply();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                DoApply();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Assigning a property its own value reruns its setter, which rebuilds the grid
                // from the layers' current expressions and drops combo choices not yet applied.
                if (this.AutoMap != null)
                {
                    this.AutoMap = this.AutoMap;
                }
                else
                {
                    this.CurrentMap = this.CurrentMap;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        /// <summary>
        /// 地图。
        /// </summary>
        public Map CurrentMap
        {
            set
            {
                // Clearing the auto-map first makes ThemeLabelLayerRow take its map branch, which
                // adds the missing-field entry and the expression entry to each combo.
                m_autoMap = null;
                m_currentMap = value;
                // The flag is copied from the checkbox before filling, because both fill methods
                // read the flag, not the checkbox.
                m_isAllLabelLayerVisible = m_checkBoxIsAllLabelLayerVisible.Checked;
                FillDataGridView(m_currentMap as Map);
                CheckButtonEnabled();
                // In map mode the checkbox is locked; its last state still decides which rows are
                // listed.
                this.m_checkBoxIsAllLabelLayerVisible.Enabled = false;

            }
            get
            {
                return m_currentMap as Map;
            }
        }
        /// <summary>
        /// 自动制图对象。
        /// </summary>
        public AutoMap AutoMap
        {
            set
            {
                m_autoMap = value;

                if (m_autoMap != null)
                {
                    // Keeps m_currentMap on the auto-map's map so layer removal and DoApply
                    // refresh that map.
                    m_currentMap = m_autoMap.Map as Map;
                }
                else
                {
                    m_currentMap = null;
                }
                // Enabled before the fill, so the user can toggle between all rows and mismatched
                // rows only.
                this.m_checkBoxIsAllLabelLayerVisible.Enabled = true;
                m_isAllLabelLayerVisible = m_checkBoxIsAllLabelLayerVisible.Checked;
                FillDataGridView(m_autoMap);
                CheckButtonEnabled();
            }
            get
            {
                return m_autoMap;
            }
        }

        /// <summary>
        /// 初始化界面资源。
        /// </summary>
        private void InitializeResource()
        {
            try
            {
                // Replaces the fixed texts set by the designer with strings from the resource
                // files.
                m_checkBoxIsAllLabelLayerVisible.Text = AutoMapMakingResources.String_LabelFieldManager_AllLabelLayerVisible;
                m_columnLayerName.HeaderText = AutoMapMakingResources.String_LabelFieldManager_LabelLayer;
                m_columnPreLabelExpression.HeaderText = AutoMapMakingResources.String_LabelFieldManager_PreLabelExpression;
                m_columnNewLabelExpression.HeaderText = AutoMapMakingResources.String_LabelFieldManager_NewLabelExpression;
                this.m_buttonApply.Text = Resources.String_Button_Apply;
                this.m_buttonOK.Text = Resources.String_Button_OK;
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 填充dataGridView控件。
        /// </summary>
        /// <param name="autoMap">自动制图对象。</param>
        private void FillDataGridView(AutoMap autoMap)
        {
            try
            {
                // 清空dataGridView
                m_dataGridViewLayers.Rows.Clear();

                // 判断自动制图对象是否为空，如果不为空则判断图层集合是否为空，
                if (autoMap != null && autoMap.ThemeLabelLayers != null && autoMap.ThemeLabelLayers.Count > 0)
                {
                    // Each row shown here gets its template path in the Tag of cell 1; the map
                    // overload sets no such Tag.
                    for (int i = 0; i < autoMap.ThemeLabelLayers.Count; i++)
                    {
                        // Assumes each auto-map label layer's theme is a ThemeLabel.
                        ThemeLabel themeLabel = autoMap.ThemeLabelLayers[i].MapLayer.Theme as ThemeLabel;
                        // 获取标注表达式
                        string preLabelExpression = themeLabel.LabelExpression;
                        // 获取标注图层对应的矢量数据集
                        DatasetVector datasetVector = autoMap.ThemeLabelLayers[i].MapLayer.Dataset as DatasetVector;

                        // 判断旧的统一标注字段是否存在于数据集的字段中
                        if (IsLabelFieldAvaliable(preLabelExpression, datasetVector) && m_isAllLabelLayerVisible)
                        {
                            // A field that exists is shown only while the all-layers flag is on,
                            // with the exists icon and the combo preselected.
                            DataGridViewRow row = ThemeLabelLayerRow(AutoMapMakingResources.Image_LabelFieldExist, preLabelExpression, datasetVector, autoMap.ThemeLabelLayers[i].MapLayer, true);
                            row.Cells[1].Tag = autoMap.ThemeLabelLayers[i].TemplatePath;
                            this.m_dataGridViewLayers.Rows.Add(row);
                        }
                        // 如果配置文件标注字段的不在数据集的字段中
                        else if (!IsLabelFieldAvaliable(preLabelExpression, datasetVector))
                        {
                            // A missing field is always shown, whatever the flag, so unchecking
                            // the box leaves only mismatched layers. Example: old expressions Name
                            // (present) and Label (missing) with the box unchecked give one row,
                            // for Label.
                            DataGridViewRow row = ThemeLabelLayerRow(AutoMapMakingResources.Image_LabelFieldUnexist, preLabelExpression, datasetVector, autoMap.ThemeLabelLayers[i].MapLayer, false);
                            row.Cells[1].Tag = autoMap.ThemeLabelLayers[i].TemplatePath;
                            this.m_dataGridViewLayers.Rows.Add(row);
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
        /// 填充datagrid，带有地图对象
        /// </summary>
        /// <param name="map">地图。</param>
        private void FillDataGridView(Map map)
        {
            try
            {
                // 清空dataGridView
                m_dataGridViewLayers.Rows.Clear();

                // 判断地图是否为空，如果不为空则判断图层集合是否为空，
                if (map != null && map.Layers != null && map.Layers.Count > 0)
                {
                    // Layers without a ThemeLabel theme get no row.
                    for (int i = 0; i < map.Layers.Count; i++)
                    {
                        // 如果所选图层存在标注风格(即图层拥有的风格为专题图，且专题图的子类型是专题图标签)
                        if (map.Layers[i].Theme != null && map.Layers[i].Theme is ThemeLabel)
                        {
                            ThemeLabel themeLabel = map.Layers[i].Theme as ThemeLabel;
                            // 获取标注表达式
                            string preLabelExpression = themeLabel.LabelExpression;
                            // 获取标注图层对应的矢量数据集
                            DatasetVector datasetVector = map.Layers[i].Dataset as DatasetVector;

                            // 判断旧的统一标注字段是否存在于数据集的字段中
                            if (IsLabelFieldAvaliable(preLabelExpression, datasetVector) && m_isAllLabelLayerVisible)
                            {
                                // The same show or hide rule as the auto-map overload, with no
                                // template path stored.
                                this.m_dataGridViewLayers.Rows.Add(ThemeLabelLayerRow(AutoMapMakingResources.Image_LabelFieldExist, preLabelExpression, datasetVector, map.Layers[i], true));
                            }
                            // 如果标注字段不在数据集的字段中
                            else if (!IsLabelFieldAvaliable(preLabelExpression, datasetVector))
                            {
                                this.m_dataGridViewLayers.Rows.Add(ThemeLabelLayerRow(AutoMapMakingResources.Image_LabelFieldUnexist, preLabelExpression, datasetVector, map.Layers[i], false));
                            }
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
        /// 根据列表行数检查按钮是否可用
        /// </summary>
        private void CheckButtonEnabled()
        {
            try
            {
                //检查按钮是否可用
                m_buttonApply.Enabled = this.m_dataGridViewLayers.RowCount > 0;
                // OK is enabled exactly when Apply is.
                m_buttonOK.Enabled = m_buttonApply.Enabled;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 判断标注字段是否存在于当前数据集的字段集合中的方法。
        /// </summary>
        /// <param name="preLabelExpression">旧的标注字段。</param>
        /// <param name="datasetVector">矢量数据集。</param>
        private bool IsLabelFieldAvaliable(string preLabelExpression, DatasetVector datasetVector)
        {
            bool isFieldAvaliable = false;
            try
            {
                // The whole expression is looked up as one field name, so an expression such as
                // A+B counts as available only if a field has that exact name.
                if (datasetVector.FieldInfos != null && datasetVector.FieldInfos.Count > 0 && datasetVector.FieldInfos[preLabelExpression] != null)
                {
                    isFieldAvaliable = true;
                }
            }
            catch (Exception ex)
            {
                // A null dataset or a failed lookup lands here and yields false.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return isFieldAvaliable;
        }


        /// <summary>
        /// ThemeLabelLayer信息
        /// </summary>
        /// <param name="image"></param>
        /// <param name="preLabelExpression"></param>
        /// <param name="datasetVector"></param>
        /// <param name="themeLabelLayer"></param>
        private DataGridViewRow ThemeLabelLayerRow(Image image, string preLabelExpression, DatasetVector datasetVector, ThemeLabelLayer themeLabelLayer)
        {
            DataGridViewRow row = new DataGridViewRow();
            try
            {
                // Delegates to the full overload with the theme label layer's map layer and treats
                // the field as existing.
                row = ThemeLabelLayerRow(image, preLabelExpression, datasetVector, themeLabelLayer.MapLayer, true);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return row;
        }
        /// <summary>
        /// ThemeLabelLayer信息
        /// </summary>
        /// <param name="image"></param>
        /// <param name="preLabelExpression"></param>
        /// <param name="datasetVector"></param>
        /// <param name="layer"></param>
        /// <param name="isFieldExist"></param>
        private DataGridViewRow ThemeLabelLayerRow(Image image, string preLabelExpression, DatasetVector datasetVector, Layer layer, bool isFieldExist)
        {
            DataGridViewRow row = new DataGridViewRow();
            try
            {
                // 添加图层名称一个单元格
                row.Cells.Add(new DataGridViewImageAndTextCell()
                {
                    ImageValue = CoreResources.Image_Layer_ThemeLabelUniform,
                    StringValue = layer.Caption
                });
                //添加标注字段不匹配的单元格
                row.Cells.Add(new DataGridViewImageAndTextCell()
                {
                    ImageValue = image,
                    StringValue = preLabelExpression
                });

                //如果填充不匹配标注字段的图层默认新的标注字段为旧的不匹配的标注字段
                DataGridViewComboBoxCell newLabelExpression = new DataGridViewComboBoxCell();
                // DisplayStyle Nothing hides the drop-down button until the cell is edited.
                newLabelExpression.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                newLabelExpression.ReadOnly = false;
                // Auto-map mode lists only non-system fields and adds neither the old expression
                // nor the expression entry.
                if (m_autoMap != null)
                {

                    if (datasetVector.FieldInfos != null && datasetVector.FieldInfos.Count > 0)
                    {
                        foreach (FieldInfo item in datasetVector.FieldInfos)
                        {
                            if (!item.IsSystemField)
                            {
                                newLabelExpression.Items.Add(item.Name);
                            }
                        }
                        if (newLabelExpression.Items != null && newLabelExpression.Items.Count > 0)
                        {
                            // When the old field is missing the value stays null, and DoApply
                            // skips the row until the user picks a field.
                            if (isFieldExist == true)
                            {
                                newLabelExpression.Value = preLabelExpression;
                            }
                        }
                    }
                }
                else if (m_autoMap == null && m_currentMap != null)
                {
                    // Map mode lists every field, system fields included.
                    if (datasetVector.FieldInfos != null && datasetVector.FieldInfos.Count > 0)
                    {
                        foreach (FieldInfo item in datasetVector.FieldInfos)
                        {
                            newLabelExpression.Items.Add(item.Name);
                        }
                        if (newLabelExpression.Items != null && newLabelExpression.Items.Count > 0 && isFieldExist != false)
                        {
                            newLabelExpression.Value = preLabelExpression;
                        }
                        else if (isFieldExist == false)
                        {
                            // Adds the missing old expression as an item so the combo can show it
                            // as the current value. Example: fields [F1, F2] and old expression
                            // Label give items [F1, F2, Label].
                            newLabelExpression.Items.Add(preLabelExpression);
                            newLabelExpression.Value = preLabelExpression;
                        }
                        // Always added last; choosing it opens the SQL dialog in the value-change
                        // handler. A dataset with no fields gets none of these items.
                        newLabelExpression.Items.Add("表达式...");
                    }
                }
                row.Cells.Add(newLabelExpression);

                //保存对应行的不匹配图层和图层真正名称对应
                row.Cells[0].Tag = layer;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return row;
        }


        /// <summary>
        /// 执行标注修改。
        /// </summary>
        private void DoApply()
        {
            try
            {
                // Each row is applied on its own; rows with no chosen value are skipped.
                foreach (DataGridViewRow row in m_dataGridViewLayers.Rows)
                {
                    //标注表达式
                    if (row.Cells[2].Value == null)
                    {
                        continue;
                    }
                    string newLabelExpression = row.Cells[2].Value.ToString();
                    //不匹配的标注表达式
                    string preLabelExpression = (row.Cells[1] as DataGridViewImageAndTextCell).StringValue.ToString();
                    //标注图层
                    Layer layer = row.Cells[0].Tag as Layer;
                    //专题图标注模板的路径
                    string templateFullPath = row.Cells[1].Tag as string;

                    (layer.Theme as ThemeLabel).LabelExpression = (layer.Theme as ThemeLabel).LabelExpression.Replace(preLabelExpression, newLabelExpression);
                    // Refreshes the map after each row's change.
                    m_currentMap.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 变量&静态常量定义
        /// <summary>
        /// The map whose layers are listed, edited, removed and refreshed.
        /// </summary>
        private Map m_currentMap;
        /// <summary>
        /// Non-null means auto-map mode, which changes both the fill overload and the combo
        /// contents.
        /// </summary>
        private AutoMap m_autoMap;
        /// <summary>
        /// Copy of the checkbox state read by both fill methods.
        /// </summary>
        private bool m_isAllLabelLayerVisible;
        /// <summary>
        /// Created with the field so the constructor can add its menu item.
        /// </summary>
        private ContextMenuStrip m_DataGridViewContextMenuStrip = new ContextMenuStrip();
        /// <summary>
        /// Holds the MDI activation delegate given to the WeakEventHandler in the constructor.
        /// </summary>
        private EventHandler WeakEventHandler = null;
        #endregion
    }
}
