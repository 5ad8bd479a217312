/*
 * Lists the label-theme layers of a map or of an AutoMap in a grid, one row per layer: its
 * caption, its current label expression with an icon showing whether that expression resolves to a
 * field of the layer's vector dataset, and a combo box for the new expression. Setting CurrentMap
 * or AutoMap, or activating another MDI child of the main form, resets the source, refills the
 * grid through a FillDataGridView overload and enables Apply and OK only when rows exist. Every
 * row keeps its Layer in the first cell's Tag, and DoApply reads that tag with the third cell's
 * value to write LabelExpression back before refreshing the map. Picking the expression entry in a
 * combo opens SQLExpressionForm, seeded and backed by the value captured in CellBeginEdit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 标签字段管理器（简易版）
    /// </summary>
    internal partial class _FormLabelFieldManager : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Map whose layers are listed, edited and refreshed after Apply or removal; in AutoMap
        /// mode it is the AutoMap's own Map.
        /// </summary>
        private Map m_currentMap = null;
        /// <summary>
        /// Non-null means AutoMap mode, and ThemeLabelLayerRow builds a different combo list in
        /// that mode; the CurrentMap setter clears it.
        /// </summary>
        private AutoMap m_autoMap = null;
        /// <summary>
        /// When false, both fill overloads skip layers whose expression resolves to a field, so
        /// only layers with a missing field are listed; it is copied from the check box in each
        /// setter and on CheckedChanged.
        /// </summary>
        private bool m_isAllLabelLayerVisible;
        /// <summary>
        /// Value of the new-expression cell when editing began; it seeds the expression dialog and
        /// is restored when the dialog is cancelled or returns nothing new.
        /// </summary>
        private string m_oldExpression;
        /// <summary>
        /// Holds one item, added in the constructor; ItemClicked recognises it by comparing its
        /// text with the same resource string.
        /// </summary>
        private ContextMenuStrip m_DataGridViewContextMenuStrip = new ContextMenuStrip();
        /// <summary>
        /// InitializeComponent has to run first because it creates the grid and check box these
        /// handlers attach to; each -= before += keeps a handler from being attached twice.
        /// </summary>
        internal _FormLabelFieldManager()
        {
            InitializeComponent();
            this.InitializeResource();
            this.m_DataGridViewContextMenuStrip.Items.Add(AutoMapMakingResources.String_RemoveLabelLayer);
            this.m_DataGridViewContextMenuStrip.ItemClicked -= new ToolStripItemClickedEventHandler(this.m_DataGridViewContextMenuStrip_ItemClicked);
            this.m_DataGridViewContextMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(this.m_DataGridViewContextMenuStrip_ItemClicked);
            this.m_dataGridViewLayers.CellMouseClick -= new DataGridViewCellMouseEventHandler(this.m_dataGridViewLayers_CellMouseClick);
            this.m_dataGridViewLayers.CellMouseClick += new DataGridViewCellMouseEventHandler(this.m_dataGridViewLayers_CellMouseClick);
            this.m_dataGridViewLayers.CellBeginEdit -= this.m_dataGridViewLayers_CellBeginEdit;
            this.m_dataGridViewLayers.CellBeginEdit += this.m_dataGridViewLayers_CellBeginEdit;
            this.m_dataGridViewLayers.CellValueChanged -= new DataGridViewCellEventHandler(this.m_dataGridViewLayers_CellValueChanged);
            this.m_dataGridViewLayers.CellValueChanged += new DataGridViewCellEventHandler(this.m_dataGridViewLayers_CellValueChanged);
            this.m_dataGridViewLayers.CurrentCellDirtyStateChanged -= new EventHandler(this.m_dataGridViewLayers_CurrentCellDirtyStateChanged);
            this.m_dataGridViewLayers.CurrentCellDirtyStateChanged += new EventHandler(this.m_dataGridViewLayers_CurrentCellDirtyStateChanged);
            this.FormClosing -= new FormClosingEventHandler(this._FormLabelFieldManager_FormClosing);
            this.FormClosing += new FormClosingEventHandler(this._FormLabelFieldManager_FormClosing);
        }

        /// <summary>
        /// 当前显示标签的地图
        /// </summary>
        public Map CurrentMap
        {
            get
            {
                return this.m_currentMap;
            }
            set
            {
                // Clearing the AutoMap before filling puts ThemeLabelLayerRow on its map branch,
                // which lists all fields and appends the expression entry.
                this.m_autoMap = null;
                this.m_currentMap = value;
                this.m_isAllLabelLayerVisible = this.m_checkBoxIsAllLabelLayerVisible.Checked;
                this.FillDataGridView(this.m_currentMap);
                this.CheckButtonEnabled();
                // In map mode the check box is locked, so the filter keeps whatever state it had
                // when the map was assigned.
                this.m_checkBoxIsAllLabelLayerVisible.Enabled = false;
            }
        }

        /// <summary>
        /// 当前显示标签的自动制图对象
        /// </summary>
        public AutoMap AutoMap
        {
            get
            {
                return this.m_autoMap;
            }
            set
            {
                // A null AutoMap also nulls the map, which leaves the grid empty and Apply and OK
                // disabled.
                this.m_autoMap = value;
                if (this.m_autoMap != null)
                {
                    this.m_currentMap = this.m_autoMap.Map;
                }
                else
                {
                    this.m_currentMap = null;
                }
                this.m_checkBoxIsAllLabelLayerVisible.Enabled = true;
                this.m_isAllLabelLayerVisible = this.m_checkBoxIsAllLabelLayerVisible.Checked;
                // m_currentMap is typed Map, so this first fill goes through the Map overload
                // (visible label layers only); toggling the check box later refills from the
                // AutoMap's ThemeLabelLayers instead, and only that path tags cell 1 with a
                // template path.
                this.FillDataGridView(this.m_currentMap);
                this.CheckButtonEnabled();
            }
        }

        #region 事件
        private void _FormLabelFieldManager_Load(object sender, EventArgs e)
        {
            // Following MDI activation keeps the grid on whichever map window is active; removing
            // first stops a second Load from doubling the subscription. If MainForm is not a Form,
            // the null from "as" throws and the exception is logged.
            try
            {
                Form ap = Application.ActiveApplication.MainForm as Form;
                ap.MdiChildActivate -= _ControlWizardLabelFieldMatch_MdiChildActivate;
                ap.MdiChildActivate += _ControlWizardLabelFieldMatch_MdiChildActivate;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void _FormLabelFieldManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detaching on close stops the main form from calling back into a closed dialog when
            // map windows change.
            try
            {
                (Application.ActiveApplication.MainForm as Form).MdiChildActivate -= _ControlWizardLabelFieldMatch_MdiChildActivate;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_dataGridViewLayers_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Only edits of the new-expression column (index 2) with a value are recorded;
                // otherwise m_oldExpression keeps its previous contents.
                if (e.ColumnIndex == this.m_columnNewLabelExpression.Index && this.m_dataGridViewLayers[2, e.RowIndex].Value != null)
                {
                    this.m_oldExpression = this.m_dataGridViewLayers[2, e.RowIndex].Value.ToString();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_dataGridViewLayers_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // RowIndex -1 is the header row. Selecting only the clicked row makes the removal
                // item act on exactly that layer; the menu opens at the cursor's screen position.
                if (e.Button == MouseButtons.Right && e.RowIndex != -1)
                {
                    this.m_dataGridViewLayers.ClearSelection();
                    this.m_dataGridViewLayers.Rows[e.RowIndex].Selected = true;
                    //右键菜单
                    this.m_DataGridViewContextMenuStrip.Show(Control.MousePosition.X, Control.MousePosition.Y);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 解决comboBox在没失去焦点之前不触发SelectedIndex的问题
        /// </summary>
        private void m_dataGridViewLayers_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Committing as soon as the cell turns dirty makes CellValueChanged fire at the
                // moment a combo item is picked, so choosing the expression entry opens the dialog
                // at once; RefreshEdit redraws the editor with the committed value.
                if (this.m_dataGridViewLayers.IsCurrentCellDirty)
                {
                    this.m_dataGridViewLayers.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    this.m_dataGridViewLayers.RefreshEdit();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 新标签字段选择表达式时，弹出表达式窗口
        /// </summary>
        void m_dataGridViewLayers_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The handler detaches itself because it assigns the cell's Value below, which
                // would raise CellValueChanged again and re-enter; it is reattached at the end of
                // the block.
                if (e.ColumnIndex == 2 && e.RowIndex != -1)
                {
                    this.m_dataGridViewLayers.CellValueChanged -= new DataGridViewCellEventHandler(this.m_dataGridViewLayers_CellValueChanged);
                    // The expression entry is the last combo item added by ThemeLabelLayerRow in
                    // map mode; choosing it means "write a custom expression".
                    if ((this.m_dataGridViewLayers[e.ColumnIndex, e.RowIndex].Value.Equals(CoreResources.String_ThemeGraphItemExpressionPicker_ButtonExpression)))
                    {
                        // The layer stored in the first cell's Tag supplies the dataset whose
                        // fields the expression dialog offers.
                        DatasetVector newDataset = (m_dataGridViewLayers[0, e.RowIndex].Tag as Layer).Dataset as DatasetVector;
                        SQLExpressionForm sqlExpression = new SQLExpressionForm(new DatasetVector[] { newDataset });
                        // The dialog opens on the expression that was in the cell before the
                        // expression entry was picked.
                        sqlExpression.SQLSentence = this.m_oldExpression;
                        if (sqlExpression.ShowDialog(this) == DialogResult.OK)
                        {
                            string selectJoinField = sqlExpression.SQLSentence;
                            // A non-empty result that differs from the old one, ignoring case, is
                            // inserted just before the last item and selected. For example, items
                            // [A, B, entry] give count 3, so the insert at 2 yields [A, B, new,
                            // entry] and the entry stays last.
                            if (!string.IsNullOrEmpty(selectJoinField) && !selectJoinField.Equals(this.m_oldExpression, StringComparison.OrdinalIgnoreCase))
                            {
                                int index = (this.m_dataGridViewLayers[2, e.RowIndex] as DataGridViewComboBoxCell).Items.Count;
                                (this.m_dataGridViewLayers[2, e.RowIndex] as DataGridViewComboBoxCell).Items.Insert((index - 1), selectJoinField);
                                this.m_dataGridViewLayers[2, e.RowIndex].Value = selectJoinField;
                            }
                            else
                            {
                                // An empty or unchanged result restores the old value, and the
                                // loop then assigns the matching list item itself, matched
                                // ignoring case, so the cell value equals an existing item.
                                this.m_dataGridViewLayers[2, e.RowIndex].Value = this.m_oldExpression;
                                DataGridViewComboBoxCell combox = this.m_dataGridViewLayers[2, e.RowIndex] as DataGridViewComboBoxCell;
                                for (int i = 0; i < combox.Items.Count; i++)
                                {
                                    if (combox.Items[i].ToString().Equals(this.m_oldExpression, StringComparison.OrdinalIgnoreCase))
                                    {
                                        combox.Value = combox.Items[i];
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Cancelling the dialog restores the old expression in the same way as
                            // an unchanged result.
                            this.m_dataGridViewLayers[2, e.RowIndex].Value = this.m_oldExpression;
                            DataGridViewComboBoxCell combox = this.m_dataGridViewLayers[2, e.RowIndex] as DataGridViewComboBoxCell;
                            for (int i = 0; i < combox.Items.Count; i++)
                            {
                                if (combox.Items[i].ToString().Equals(this.m_oldExpression, StringComparison.OrdinalIgnoreCase))
                                {
                                    combox.Value = combox.Items[i];
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Picking an ordinary field needs no dialog; the chosen text stays in the
                        // cell until DoApply writes it.
                        string currentExpression = this.m_dataGridViewLayers[e.ColumnIndex, e.RowIndex].Value.ToString();
                        object dataset = this.m_dataGridViewLayers[1, e.RowIndex].Tag;
                    }
                    this.m_dataGridViewLayers.CellValueChanged += new DataGridViewCellEventHandler(this.m_dataGridViewLayers_CellValueChanged);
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
                // A map window becoming active shows its map through the CurrentMap setter,
                // leaving AutoMap mode; any other active form empties the grid and disables Apply
                // and OK.
                if (Application.ActiveForm is FormMap)
                {
                    this.CurrentMap = (Application.ActiveForm as FormMap).MapControl.Map;
                }
                else
                {
                    this.CurrentMap = null;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_DataGridViewContextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Each selected row's layer is removed from the map by name through MapWrap before
                // its row leaves the grid, and the map is redrawn once after the loop.
                if (e.ClickedItem.Text.Equals(AutoMapMakingResources.String_RemoveLabelLayer))
                {
                    foreach (DataGridViewRow item in this.m_dataGridViewLayers.SelectedRows)
                    {
                        string layerName = (item.Cells[0].Tag as Layer).Name;
                        CommonToolkit.MapWrap.ReomveLayer(this.m_currentMap, layerName);
                        this.m_dataGridViewLayers.Rows.Remove(item);
                    }
                    this.m_currentMap.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_dataGridViewLayers_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Opens the same menu at the click point relative to the grid, without changing
                // the selection.
                if (e.Button == MouseButtons.Right)
                {
                    m_DataGridViewContextMenuStrip.Show(m_dataGridViewLayers, e.Location);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        private void m_checkBoxIsAllLabelLayerVisible_CheckedChanged(object sender, EventArgs e)
        {
            // The flag has to be updated before refilling, because both fill overloads read it to
            // decide which rows appear.
            this.m_isAllLabelLayerVisible = this.m_checkBoxIsAllLabelLayerVisible.Checked;
            // Refills with whichever source is current. When both are null the AutoMap overload
            // runs and just clears the grid. Apply and OK then follow the rows shown.
            if (this.m_autoMap == null && this.m_currentMap != null)
            {
                this.FillDataGridView(this.m_currentMap);
            }
            else
            {
                this.FillDataGridView(this.m_autoMap);
            }
            this.CheckButtonEnabled();
        }

        private void m_buttonApply_Click(object sender, EventArgs e)
        {
            try
            {
                // DoApply catches and logs its own errors, so this catch only sees what escapes
                // it.
                DoApply();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Close raises FormClosing, which detaches the MDI handler.
                DoApply();
                this.Close();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes without writing; expressions already written by Apply stay on the layers.
                this.Close();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void InitializeResource()
        {
            // Replaces the designer's placeholder texts with localized resource strings; the
            // constructor runs it right after InitializeComponent.
            try
            {
                this.Text = AutoMapMakingResources.String_FormTitle_LabelFieldManager;
                this.m_checkBoxIsAllLabelLayerVisible.Text = AutoMapMakingResources.String_LabelFieldManager_AllLabelLayerVisible;
                this.m_columnLayerName.HeaderText = AutoMapMakingResources.String_LabelFieldManager_LabelLayer;
                this.m_columnPreLabelExpression.HeaderText = AutoMapMakingResources.String_LabelFieldManager_PreLabelExpression;
                this.m_columnNewLabelExpression.HeaderText = AutoMapMakingResources.String_LabelFieldManager_NewLabelExpression;
                this.m_buttonApply.Text = SuperMap.Desktop.Properties.Resources.String_Button_Apply;
                this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 填充DataGridView

        /// <summary>
        /// 通过AutoMap，填充数据
        /// </summary>
        private void FillDataGridView(AutoMap autoMap)
        {
            try
            {
                // The grid is cleared first, so a null AutoMap or one without label layers leaves
                // it empty.
                this.m_dataGridViewLayers.Rows.Clear();
                if (autoMap != null && autoMap.ThemeLabelLayers != null && autoMap.ThemeLabelLayers.Count > 0)
                {
                    for (int i = 0; i < autoMap.ThemeLabelLayers.Count; i++)
                    {
                        ThemeLabel themeLabel = autoMap.ThemeLabelLayers[i].MapLayer.Theme as ThemeLabel;
                        string oldLabelExpression = themeLabel.LabelExpression;
                        DatasetVector datasetVector = autoMap.ThemeLabelLayers[i].MapLayer.Dataset as DatasetVector;
                        // With the flag true, every layer is listed with the "exists" icon or the
                        // "unexists" icon; with the flag false, a layer whose field resolves
                        // matches neither branch and is skipped, so only layers with missing
                        // fields appear.
                        if (IsLabelFieldAvaliable(oldLabelExpression, datasetVector) && m_isAllLabelLayerVisible)
                        {
                            DataGridViewRow row = this.ThemeLabelLayerRow(AutoMapMakingResources.Image_LabelFieldExist, oldLabelExpression, datasetVector, autoMap.ThemeLabelLayers[i].MapLayer, true);
                            // Cell 1 carries the layer's template path only on this path; the Map
                            // overload leaves it untagged.
                            row.Cells[1].Tag = autoMap.ThemeLabelLayers[i].TemplatePath;
                            this.m_dataGridViewLayers.Rows.Add(row);
                        }
                        else if (!IsLabelFieldAvaliable(oldLabelExpression, datasetVector))
                        {
                            DataGridViewRow row = this.ThemeLabelLayerRow(AutoMapMakingResources.Image_LabelFieldUnexist, oldLabelExpression, datasetVector, autoMap.ThemeLabelLayers[i].MapLayer, false);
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
        /// 通过Map，填充数据
        /// </summary>
        private void FillDataGridView(Map map)
        {
            try
            {
                // Rows come only from visible layers whose theme is a ThemeLabel; a null map or an
                // empty layer list leaves the grid empty.
                this.m_dataGridViewLayers.Rows.Clear();
                List<Layer> layers = null;
                if (map != null)
                {
                    layers = CommonToolkit.MapWrap.GetLayers(map);
                }
                if (layers != null && layers.Count > 0)
                {
                    foreach (Layer layer in layers)
                    {
                        if (layer.Theme != null && layer.Theme is ThemeLabel && layer.IsVisible)
                        {
                            ThemeLabel themeLabel = layer.Theme as ThemeLabel;
                            string oldLabelExpression = themeLabel.LabelExpression;
                            DatasetVector datasetVector = layer.Dataset as DatasetVector;
                            // Same two-way filter as the AutoMap overload: matched fields are
                            // listed only while the flag is true, unmatched ones always.
                            if (IsLabelFieldAvaliable(oldLabelExpression, datasetVector) && m_isAllLabelLayerVisible)
                            {
                                this.m_dataGridViewLayers.Rows.Add(this.ThemeLabelLayerRow(AutoMapMakingResources.Image_LabelFieldExist, oldLabelExpression, datasetVector, layer, true));
                            }
                            else if (!IsLabelFieldAvaliable(oldLabelExpression, datasetVector))
                            {
                                this.m_dataGridViewLayers.Rows.Add(this.ThemeLabelLayerRow(AutoMapMakingResources.Image_LabelFieldUnexist, oldLabelExpression, datasetVector, layer, false));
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

        #endregion


        private void CheckButtonEnabled()
        {
            try
            {
                // OK mirrors Apply, so both are usable only while at least one row is listed.
                this.m_buttonApply.Enabled = this.m_dataGridViewLayers.RowCount > 0;
                this.m_buttonOK.Enabled = this.m_buttonApply.Enabled;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 标签字段在数据集中是否存在
        /// </summary>
        private bool IsLabelFieldAvaliable(string preLabelExpression, DatasetVector datasetVector)
        {
            // Any exception, including one from a null expression or dataset, is logged and false
            // is returned.
            bool result = false;
            try
            {
                // Strips a dataset qualifier: for "Roads.NAME" on dataset Roads the text contains
                // "Roads.", the first dot is at 5, and "NAME" is then looked up. The cut always
                // falls at the first dot in the string.
                if (preLabelExpression.Contains(datasetVector.Name + "."))
                {
                    int index = preLabelExpression.IndexOf(".");
                    if (index != -1)
                    {
                        preLabelExpression = preLabelExpression.Substring((index + 1));
                    }
                }
                // The field counts as present only when the dataset has field infos and the name
                // indexer returns a non-null entry.
                if (null != datasetVector && null != datasetVector.FieldInfos && datasetVector.FieldInfos.Count > 0 && null != datasetVector.FieldInfos[preLabelExpression])
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return result;
        }

        /// <summary>
        /// 为GridView增加一行
        /// </summary>
        private DataGridViewRow ThemeLabelLayerRow(Image image, string preLabelExpression, DatasetVector datasetVector, ThemeLabelLayer themeLabelLayer)
        {
            // Forwards the layer's MapLayer with isFieldExist set to true; if that fails, the
            // empty row created here is returned.
            DataGridViewRow row = new DataGridViewRow();
            try
            {
                row = ThemeLabelLayerRow(image, preLabelExpression, datasetVector, themeLabelLayer.MapLayer, true);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return row;
        }

        /// <summary>
        /// 为GridView增加一行
        /// </summary>
        private DataGridViewRow ThemeLabelLayerRow(Image image, string preLabelExpression, DatasetVector datasetVector, Layer layer, bool isFieldExist)
        {
            // Builds the three cells in column order: the caption with the uniform-label icon, the
            // old expression with the status image, and the new-expression combo. The Layer goes
            // into the first cell's Tag for the later edit, removal and apply steps.
            DataGridViewRow row = new DataGridViewRow();
            try
            {
                DataGridViewImageAndTextCell cell0 = new DataGridViewImageAndTextCell() { ImageValue = CoreResources.Image_Layer_ThemeLabelUniform, StringValue = layer.Caption };
                DataGridViewImageAndTextCell cell1 = new DataGridViewImageAndTextCell() { ImageValue = image, StringValue = preLabelExpression };
                DataGridViewComboBoxCell combox = new DataGridViewComboBoxCell();
                // DisplayStyle Nothing hides the drop-down button until the cell is edited.
                combox.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                combox.ReadOnly = false;

                // In AutoMap mode the combo lists only non-system fields and has no expression
                // entry, so the dialog cannot be reached from these rows.
                if (this.m_autoMap != null)
                {
                    if (null != datasetVector && null != datasetVector.FieldInfos && datasetVector.FieldInfos.Count > 0)
                    {
                        foreach (FieldInfo item in datasetVector.FieldInfos)
                        {
                            if(!item.IsSystemField)
                            {
                                combox.Items.Add(item.Name);
                            }
                        }
                        if (null != combox.Items && combox.Items.Count > 0)
                        {
                            // The raw expression becomes the value only when its field was found;
                            // otherwise the combo starts empty.
                            if (isFieldExist)
                            {
                                combox.Value = preLabelExpression;
                            }
                        }
                    }
                }
                else if (this.m_autoMap == null && this.m_currentMap != null)
                {
                    // In map mode all fields, system ones included, are listed.
                    if (null != datasetVector && null != datasetVector.FieldInfos && datasetVector.FieldInfos.Count > 0)
                    {
                        foreach (FieldInfo item in datasetVector.FieldInfos)
                        {
                            combox.Items.Add(item.Name);
                        }
                        if (null != combox.Items && combox.Items.Count > 0 && isFieldExist != false)
                        {
                            // The list item equal to the expression, ignoring case, becomes the
                            // value, so the cell holds the list's own casing; the loop has no
                            // break, so the last match wins.
                            for (int i = 0; i < combox.Items.Count; i++)
                            {
                                object comboItem = combox.Items[i];
                                if (string.Compare(comboItem.ToString(), preLabelExpression, true) == 0)
                                {
                                    combox.Value = comboItem;
                                }
                            }
                        }
                        else if (isFieldExist == false)
                        {
                            // A missing field's expression is added as an item and selected, so
                            // the cell still shows and keeps the current text.
                            combox.Items.Add(preLabelExpression);
                            combox.Value = preLabelExpression;
                        }
                        // Appended last on purpose: CellValueChanged detects this entry and
                        // inserts new expressions just before the last item.
                        combox.Items.Add(CoreResources.String_ThemeGraphItemExpressionPicker_ButtonExpression);
                    }
                }

                row.Cells.Add(cell0);
                row.Cells.Add(cell1);
                row.Cells.Add(combox);
                row.Cells[0].Tag = layer;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // On an exception the partly built row is returned after logging, possibly with fewer
            // than three cells.
            return row;
        }

        /// <summary>
        /// 应用配置
        /// </summary>
        private void DoApply()
        {
            try
            {
                // FunctionStart and FunctionSuccess bracket the work; an exception skips
                // FunctionSuccess and is logged with the function ID instead.
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.AutoMapMaking);

                #region 修改标签字段
                foreach (DataGridViewRow row in this.m_dataGridViewLayers.Rows)
                {
                    Layer layer = row.Cells[0].Tag as Layer;
                    string newLabelExpression = string.Empty;
                    // Every listed row is written, changed or not; an empty combo value becomes an
                    // empty label expression on that layer's ThemeLabel.
                    if (row.Cells[2].Value != null)
                    {
                        newLabelExpression = row.Cells[2].Value.ToString();
                    }
                    (layer.Theme as ThemeLabel).LabelExpression = newLabelExpression;
                }
                #endregion

                // One redraw after all rows are written shows the new labels together.
                this.m_currentMap.Refresh();

                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.AutoMapMaking);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.AutoMapMaking);
            }
        }
    }
}
