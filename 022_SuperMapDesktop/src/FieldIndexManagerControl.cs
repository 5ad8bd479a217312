/*
 * Lets the user pick a workspace datasource and one of its vector datasets, lists that dataset's
 * non-system fields in a grid with an index state column, and builds or drops a field index for
 * the selected rows. Choosing a datasource refills the dataset box and selects its first entry,
 * which clears and refills the grid, so construction cascades into a filled grid whenever a vector
 * dataset exists. The state column text, "已创建" (created) or "未创建" (not created), is the shared
 * state: a selection change reads it to enable the create and delete buttons, and the button
 * handlers rewrite it after a successful call. Each created row's Tag keeps the index name it was
 * built under, and the delete handler reads that name back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using SuperMap.Data;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using static SuperMap.Desktop.UI.CommonToolkit;
using SuperMap.Desktop.Properties;
using StringAlignment = System.Drawing.StringAlignment;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Except for the dataset drawing handler, every handler wraps its work in a try block with an
    /// empty catch, so an exception leaves the combo boxes, grid or buttons in whatever state they
    /// had reached, with no message.
    /// </summary>
    internal class FieldIndexManagerControl : UserControl
    {
        private IContainer components;
        private GroupBox m_groupBoxData;
        private ComboBox m_comboBoxDatasource;
        private Label m_labelDatasource;
        private ComboBox m_comboBoxDataset;
        private Label m_labelDataset;
        private DataGridView m_dataGridView;
        private Button m_buttomCreate;
        private Button m_buttonDel;
        private Button m_buttonSelectAll;
        private Button m_buttonSelectPre;
        /// <summary>
        /// Other code reads and writes these three columns by position: column 0 holds the 1-based
        /// row number, column 1 the qualified "dataset.field" name, and column 2 the state text
        /// that the button logic compares against.
        /// </summary>
        private DataGridViewTextBoxColumn m_IndexColumn;
        private DataGridViewTextBoxColumn m_FieldNameColumn;
        private DataGridViewTextBoxColumn m_IndexStateColumn;

        /// <summary>
        /// InitializeComponent has already wired the SelectedIndexChanged handlers, so filling the
        /// datasource box here cascades into the dataset box and the grid; both action buttons are
        /// then forced off, whatever the cascade set.
        /// </summary>
        public FieldIndexManagerControl()
        {
            InitializeComponent();

            FillDatasourceComboBox();
            m_buttomCreate.Enabled = false;
            m_buttonDel.Enabled = false;

            // 为驱动了数据集下拉框重载 DrawMode 相关事件
            this.m_comboBoxDataset.DrawItem += new DrawItemEventHandler(m_comboBoxDataset_DrawItem);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 399×250 control that is also its minimum size. Full-row selection makes
        /// SelectedRows the set that the button handlers act on. Users can't add or delete rows, so
        /// every row comes from FillFieldInfoDataGridView.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBoxData = new GroupBox();
            this.m_comboBoxDataset = new ComboBox();
            this.m_labelDataset = new Label();
            this.m_comboBoxDatasource = new ComboBox();
            this.m_labelDatasource = new Label();
            this.m_dataGridView = new DataGridView();
            this.m_buttomCreate = new Button();
            this.m_buttonDel = new Button();
            this.m_buttonSelectAll = new Button();
            this.m_buttonSelectPre = new Button();
            this.m_IndexColumn = new DataGridViewTextBoxColumn();
            this.m_FieldNameColumn = new DataGridViewTextBoxColumn();
            this.m_IndexStateColumn = new DataGridViewTextBoxColumn();
            this.m_groupBoxData.SuspendLayout();
            ((ISupportInitialize)(this.m_dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_groupBoxData
            // 
            this.m_groupBoxData.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_groupBoxData.Controls.Add(this.m_comboBoxDataset);
            this.m_groupBoxData.Controls.Add(this.m_labelDataset);
            this.m_groupBoxData.Controls.Add(this.m_comboBoxDatasource);
            this.m_groupBoxData.Controls.Add(this.m_labelDatasource);
            this.m_groupBoxData.Location = new Point(3, 3);
            this.m_groupBoxData.Name = "m_groupBoxData";
            this.m_groupBoxData.Size = new Size(393, 58);
            this.m_groupBoxData.TabIndex = 0;
            this.m_groupBoxData.TabStop = false;
            this.m_groupBoxData.Text = "数据来源";
            // 
            // m_comboBoxDataset
            // 
            this.m_comboBoxDataset.DrawMode = DrawMode.Normal;
            this.m_comboBoxDataset.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxDataset.FormattingEnabled = true;
            this.m_comboBoxDataset.Location = new Point(251, 24);
            this.m_comboBoxDataset.Name = "m_comboBoxDataset";
            this.m_comboBoxDataset.Size = new Size(113, 22);
            this.m_comboBoxDataset.TabIndex = 1;
            this.m_comboBoxDataset.SelectedIndexChanged += new EventHandler(this.m_comboBoxDataset_SelectedIndexChanged);
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.Location = new Point(198, 27);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new Size(47, 12);
            this.m_labelDataset.TabIndex = 0;
            this.m_labelDataset.Text = "数据集:";
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new Point(62, 24);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new Size(112, 20);
            this.m_comboBoxDatasource.TabIndex = 1;
            this.m_comboBoxDatasource.SelectedIndexChanged += new EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.Location = new Point(6, 27);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new Size(47, 12);
            this.m_labelDatasource.TabIndex = 0;
            this.m_labelDatasource.Text = "数据源:";
            // 
            // m_dataGridView
            // 
            this.m_dataGridView.AllowUserToAddRows = false;
            this.m_dataGridView.AllowUserToDeleteRows = false;
            this.m_dataGridView.BackgroundColor = SystemColors.ButtonHighlight;
            this.m_dataGridView.ColumnHeadersHeight = 20;
            this.m_dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dataGridView.Columns.AddRange(new DataGridViewColumn[] {
                this.m_IndexColumn,
                this.m_FieldNameColumn,
                this.m_IndexStateColumn});
            this.m_dataGridView.Location = new Point(3, 67);
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.RowHeadersVisible = false;
            this.m_dataGridView.RowTemplate.Height = 23;
            this.m_dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridView.Size = new Size(314, 180);
            this.m_dataGridView.TabIndex = 1;
            this.m_dataGridView.SelectionChanged += new EventHandler(this.m_dataGridView_SelectionChanged);
            // 
            // m_buttomCreate
            // 
            this.m_buttomCreate.Location = new Point(321, 77);
            this.m_buttomCreate.Name = "m_buttomCreate";
            this.m_buttomCreate.Size = new Size(75, 23);
            this.m_buttomCreate.TabIndex = 2;
            this.m_buttomCreate.Text = "创建";
            this.m_buttomCreate.UseVisualStyleBackColor = true;
            this.m_buttomCreate.Click += new EventHandler(this.m_buttomCreate_Click);
            // 
            // m_buttonDel
            // 
            this.m_buttonDel.Location = new Point(321, 106);
            this.m_buttonDel.Name = "m_buttonDel";
            this.m_buttonDel.Size = new Size(75, 23);
            this.m_buttonDel.TabIndex = 2;
            this.m_buttonDel.Text = "删除";
            this.m_buttonDel.UseVisualStyleBackColor = true;
            this.m_buttonDel.Click += new EventHandler(this.m_buttonDel_Click);
            // 
            // m_buttonSelectAll
            // 
            this.m_buttonSelectAll.Location = new Point(321, 135);
            this.m_buttonSelectAll.Name = "m_buttonSelectAll";
            this.m_buttonSelectAll.Size = new Size(75, 23);
            this.m_buttonSelectAll.TabIndex = 2;
            this.m_buttonSelectAll.Text = "全选";
            this.m_buttonSelectAll.UseVisualStyleBackColor = true;
            this.m_buttonSelectAll.Click += new EventHandler(this.m_buttonSelectAll_Click);
            // 
            // m_buttonSelectPre
            // 
            this.m_buttonSelectPre.Location = new Point(321, 164);
            this.m_buttonSelectPre.Name = "m_buttonSelectPre";
            this.m_buttonSelectPre.Size = new Size(75, 23);
            this.m_buttonSelectPre.TabIndex = 2;
            this.m_buttonSelectPre.Text = "反选";
            this.m_buttonSelectPre.UseVisualStyleBackColor = true;
            this.m_buttonSelectPre.Click += new EventHandler(this.m_buttonSelectPre_Click);
            // 
            // m_IndexColumn
            // 
            this.m_IndexColumn.HeaderText = "序号";
            this.m_IndexColumn.Name = "m_IndexColumn";
            this.m_IndexColumn.ReadOnly = true;
            this.m_IndexColumn.Width = 60;
            // 
            // m_FieldNameColumn
            // 
            this.m_FieldNameColumn.HeaderText = "字段名称";
            this.m_FieldNameColumn.Name = "m_FieldNameColumn";
            this.m_FieldNameColumn.ReadOnly = true;
            this.m_FieldNameColumn.Width = 148;
            // 
            // m_IndexStateColumn
            // 
            this.m_IndexStateColumn.HeaderText = "索引状态";
            this.m_IndexStateColumn.Name = "m_IndexStateColumn";
            this.m_IndexStateColumn.ReadOnly = true;
            // 
            // FieldIndexManagerControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.m_buttonSelectPre);
            this.Controls.Add(this.m_buttonSelectAll);
            this.Controls.Add(this.m_buttonDel);
            this.Controls.Add(this.m_buttomCreate);
            this.Controls.Add(this.m_dataGridView);
            this.Controls.Add(this.m_groupBoxData);
            this.MinimumSize = new Size(399, 250);
            this.Name = "FieldIndexManagerControl";
            this.Size = new Size(399, 250);
            this.m_groupBoxData.ResumeLayout(false);
            this.m_groupBoxData.PerformLayout();
            ((ISupportInitialize)(this.m_dataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #region 重载下拉列表框 DrawItem 相关事件

        /// <summary>
        /// 重载 DrawItem 事件，绘制 ComboBox 中 DatasetImageList 的图片以及文字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxDataset_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Paints one dataset entry as its dataset-type icon at the item's left edge, followed
            // by the name, drawn one icon width to the right and 2 pixels down; a call with index
            // -1 or an item that is not a ComboBoxItem draws nothing.
            try
            {
                Graphics g = e.Graphics;
                Rectangle bound = e.Bounds;
                Size bitmapSize = ImageWrap.DatasetTypeImageList.ImageSize;
                // The font name comes from resources, at 9 points, and a new Font is created for
                // each item painted.
                Font font = new Font(Properties.CoreResources.String_Font_SimSun, 9);

                if (e.Index >= 0)
                {
                    string itemName = string.Empty;
                    int index = 0;
                    ComboBoxItem item = m_comboBoxDataset.Items[e.Index] as ComboBoxItem;
                    if (item != null)
                    {
                        itemName = item.Name;
                        Dataset dataset = item.Data as Dataset;
                        // The icon index depends on the dataset's type; an item whose Data is not
                        // a Dataset throws here, and the catch below reports the exception.
                        index = ImageWrap.GetDatasetImageIndexByType(dataset.Type);
                        StringFormat strFormat = new StringFormat();
                        strFormat.Alignment = StringAlignment.Near;

                        // State is compared with ==, so each branch matches only that exact flag
                        // combination; for example, Selected combined with NoAccelerator falls to
                        // the last branch.
                        if (e.State == (DrawItemState.Focus | DrawItemState.Selected))
                        {
                            e.Graphics.FillRectangle(new SolidBrush(Color.Blue), bound);
                        }
                        else if (e.State == DrawItemState.Selected)
                        {
                            e.Graphics.FillRectangle(new SolidBrush(Color.LightBlue), bound);
                        }
                        else
                        {
                            e.Graphics.FillRectangle(new SolidBrush(Color.White), bound);
                        }

                        e.Graphics.FillRectangle(new SolidBrush(Color.White), bound);
                        // Both branches draw the same icon, text and focus rectangle; the first is
                        // taken only for exactly NoAccelerator together with NoFocusRect.
                        if (e.State == (DrawItemState.NoAccelerator | DrawItemState.NoFocusRect))
                        {
                            ImageWrap.DatasetTypeImageList.Draw(e.Graphics, bound.Left, bound.Top, index);
                            if (e.State == (DrawItemState.Focus | DrawItemState.Selected))
                            {
                                e.Graphics.DrawString(itemName, font,
                                    new SolidBrush(Color.Black),
                                    bound.Left + bitmapSize.Width, bound.Top + 2);
                            }
                            else
                            {
                                e.Graphics.DrawString(itemName, font,
                                    new SolidBrush(Color.Black),
                                    bound.Left + bitmapSize.Width, bound.Top + 2);
                            }
                            e.DrawFocusRectangle();
                        }
                        else
                        {
                            ImageWrap.DatasetTypeImageList.Draw(e.Graphics, bound.Left, bound.Top, index);
                            if (e.State == (DrawItemState.Focus | DrawItemState.Selected))
                            {
                                e.Graphics.DrawString(itemName, font,
                                    new SolidBrush(Color.Black),
                                    bound.Left + bitmapSize.Width, bound.Top + 2);
                            }
                            else
                            {
                                e.Graphics.DrawString(itemName, font,
                                    new SolidBrush(Color.Black),
                                    bound.Left + bitmapSize.Width, bound.Top + 2);
                            }
                            e.DrawFocusRectangle();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message goes to the application output; the stack trace is
                // not written.
                Application.ActiveApplication.Output.Output(ex.Message);
            }
        }
        #endregion

        #region 控件基本事件处理

        /// <summary>
        /// Adds every non-null workspace datasource under its alias, then tries to preselect the
        /// alias of the first active datasource.
        /// </summary>
        private void FillDatasourceComboBox()
        {
            try
            {
                ComboBoxItem comboItem = null;
                foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
                {
                    if (datasource != null)
                    {
                        comboItem = new ComboBoxItem(datasource, datasource.Alias);
                        this.m_comboBoxDatasource.Items.Add(comboItem);
                    }
                }

                if (this.m_comboBoxDatasource.Items.Count > 0)
                {
                    string defaultName = string.Empty;
                    if (Application.ActiveDatasources.Length > 0)
                    {
                        defaultName = Application.ActiveDatasources[0].Alias;
                    }
                    // FindString matches a case-insensitive prefix and returns the first hit, so
                    // the alias "Data" would pick "Data2" if that item came first; when no item
                    // matches, the result -1 falls back to item 0.
                    int index = this.m_comboBoxDatasource.FindString(defaultName);
                    // Assigning SelectedIndex raises SelectedIndexChanged, which fills the dataset
                    // box for this datasource.
                    this.m_comboBoxDatasource.SelectedIndex = index != -1 ? index : 0;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Rebuilds the dataset list and keeps only DatasetVector entries, so BuildFieldIndex and
        /// DropFieldIndex exist on every dataset that can later be chosen.
        /// </summary>
        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_comboBoxDataset.Items.Clear();

                ComboBoxItem comboItem = m_comboBoxDatasource.SelectedItem as ComboBoxItem;
                if (comboItem != null)
                {
                    Datasource datasource = comboItem.Data as Datasource;
                    if (datasource != null)
                    {
                        foreach (Dataset dataset in datasource.Datasets)
                        {
                            if (dataset is DatasetVector)
                            {
                                ComboBoxItem item = new ComboBoxItem(dataset, dataset.Name);
                                this.m_comboBoxDataset.Items.Add(item);
                            }
                        }
                        if (this.m_comboBoxDataset.Items.Count > 0)
                        {
                            // Selecting entry 0 raises the dataset handler, which refills the
                            // grid.
                            this.m_comboBoxDataset.SelectedIndex = 0;
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Rows are cleared and refilled only when the selected item holds a DatasetVector; any
        /// other selection leaves the grid untouched.
        /// </summary>
        private void m_comboBoxDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBoxItem comboItem = this.m_comboBoxDataset.SelectedItem as ComboBoxItem;
                if (comboItem != null)
                {
                    DatasetVector dataset = comboItem.Data as DatasetVector;
                    if (dataset != null)
                    {
                        this.m_dataGridView.Rows.Clear();
                        this.FillFieldInfoDataGridView(dataset);
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Adds one row per non-system field and numbers it from the index that Rows.Add returns.
        /// The method then recurses into ChildDataset, so the child's fields follow the parent's,
        /// each under its own dataset name. For example, fields A and B of dataset P and field X of
        /// its child K give rows "1 P.A", "2 P.B" and "3 K.X".
        /// </summary>
        private void FillFieldInfoDataGridView(DatasetVector dataset)
        {
            try
            {
                int index = -1;
                foreach (FieldInfo field in dataset.FieldInfos)
                {
                    if (!field.IsSystemField)
                    {
                        index = this.m_dataGridView.Rows.Add();
                        this.m_dataGridView[0, index].Value = (index + 1).ToString();
                        this.m_dataGridView[1, index].Value = string.Format("{0}.{1}", dataset.Name, field.Name);
                        bool isIndex = false;
                        if (!isIndex)
                        {
                            this.m_dataGridView[2, index].Value = "未创建";
                        }
                        else
                        {
                            this.m_dataGridView[2, index].Value = "已创建";
                        }
                    }
                }
                if (dataset.ChildDataset != null)
                {
                    this.FillFieldInfoDataGridView(dataset.ChildDataset);
                }
            }
            catch
            { }
        }
        #endregion

        /// <summary>
        /// 数据集字段选中改变时触发的事件，get List[字段索引状态]
        /// 单项选择时字段索引状态：
        ///     已创建：删除按钮可用，创建按钮不可用；
        ///     未创建：删除按钮不可用，创建按钮可用；
        /// 多项选择时字段索引状态：
        ///     全是未创建：创建按钮可用，删除按钮不可用；
        ///     全是已创建：创建按钮不可用，删除按钮可用；
        ///     都有：创建按钮、删除按钮都不可用；
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Both buttons start disabled. The distinct state texts of the selected rows are
                // then collected, and a button is enabled only when exactly one distinct value
                // remains, so an empty selection or a mix of states leaves both off.
                m_buttomCreate.Enabled = false;
                m_buttonDel.Enabled = false;

                List<string> status = new List<string>();

                if (m_dataGridView.SelectedRows.Count == 1)
                {
                    DataGridViewRow row = m_dataGridView.SelectedRows[0];
                    status.Add(row.Cells[2].Value.ToString());
                }
                else
                {
                    foreach (DataGridViewRow row in m_dataGridView.SelectedRows)
                    {
                        // Duplicate states are skipped, so ten selected rows that all read "未创建"
                        // still give a count of 1.
                        if (!status.Contains(row.Cells[2].Value.ToString()))
                        {
                            status.Add(row.Cells[2].Value.ToString());
                        }
                    }
                }

                if (status.Count == 1)
                {
                    string state = status[0];
                    // Any text other than "已创建" counts as not created and enables the create
                    // button.
                    if (state.Equals("已创建"))
                    {
                        m_buttomCreate.Enabled = false;
                        m_buttonDel.Enabled = true;
                    }
                    else
                    {
                        m_buttomCreate.Enabled = true;
                        m_buttonDel.Enabled = false;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 点击“ 创建 ”按钮时，触发的事件，函数实现调用 DatasetVector.BuildFieldIndex( string[] fieldNames , string indexName )；
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttomCreate_Click(object sender, EventArgs e)
        {
            try
            {
                ComboBoxItem comboItem = this.m_comboBoxDataset.SelectedItem as ComboBoxItem;
                if (comboItem != null)
                {
                    DatasetVector dataset = comboItem.Data as DatasetVector;
                    List<string> fieldList = new List<string>();
                    // The name is "SD_" plus the dataset name plus DateTime.Now.ToString(), whose
                    // text follows the current culture's default date-time format.
                    string indexName = string.Format("SD_{0}_{1}", dataset.Name, System.DateTime.Now.ToString());

                    foreach (DataGridViewRow row in m_dataGridView.SelectedRows)
                    {
                        // Column 1 holds "dataset.field"; only this dataset's rows are used, and
                        // the field name after the prefix is passed.
                        string qualifiedFieldName = row.Cells[1].Value.ToString();
                        if (qualifiedFieldName.StartsWith(dataset.Name + "."))
                        {
                            fieldList.Add(qualifiedFieldName.Substring(dataset.Name.Length + 1));
                        }
                    }

                    // All collected fields go into a single call, so one index covers them all,
                    // and every row marked below gets the same name in its Tag.
                    if (dataset.BuildFieldIndex(fieldList.ToArray(), indexName))
                    {
                        Application.ActiveApplication.Output.Output("创建字段索引成功。");

                        // These buttons are set directly because changing cell values does not
                        // change the selection, so SelectionChanged does not run again.
                        m_buttomCreate.Enabled = false;
                        m_buttonDel.Enabled = true;

                        // On success the selected rows of this dataset are marked created and
                        // keep the index name, so the next selection change shows the drop button.
                        foreach (DataGridViewRow row in m_dataGridView.SelectedRows)
                        {
                            if (row.Cells[1].Value.ToString().StartsWith(dataset.Name + "."))
                            {
                                row.Cells[2].Value = "已创建";
                                row.Tag = indexName;
                            }
                        }
                    }
                    else
                    {
                        Application.ActiveApplication.Output.Output("创建字段索引失败。");
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 点击“删除 ”按钮时，触发的事件，函数实现调用 DatasetVector.DropFieldIndex( string indexName )；
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonDel_Click(object sender, EventArgs e)
        {
            try
            {
                ComboBoxItem comboItem = this.m_comboBoxDataset.SelectedItem as ComboBoxItem;
                if (comboItem != null)
                {
                    DatasetVector dataset = comboItem.Data as DatasetVector;
                    // This name is the one kept by the selected row when its index was created.
                    string indexName = m_dataGridView.SelectedRows.Count > 0 ? m_dataGridView.SelectedRows[0].Tag as string : null;
                    // One drop call is made per click, using the name from the first selected row;
                    // on success every selected row is reset to "未创建".
                    if (dataset.DropFieldIndex(indexName))
                    {
                        Application.ActiveApplication.Output.Output("删除字段索引成功。");

                        m_buttomCreate.Enabled = true;
                        m_buttonDel.Enabled = false;

                        foreach (DataGridViewRow row in m_dataGridView.SelectedRows)
                        {
                            row.Cells[2].Value = "未创建";
                        }
                    }
                    else
                    {
                        Application.ActiveApplication.Output.Output("删除字段索引失败。");
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 点击“全选 ”按钮时，触发的事件，实现数据集字段表格中全部数据被选中；
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting Selected on each row raises SelectionChanged, which re-evaluates the
                // create and delete buttons.
                for (int i = 0; i < this.m_dataGridView.Rows.Count; i++)
                {
                    this.m_dataGridView.Rows[i].Selected = true;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 点击“反选 ”按钮时，触发的事件，实现数据集字段表格中选择项反选。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonSelectPre_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < this.m_dataGridView.Rows.Count; i++)
                {
                    // Each row's selection is flipped, so with rows 1–3 selected out of 5, only
                    // rows 4 and 5 end up selected.
                    this.m_dataGridView.Rows[i].Selected = !this.m_dataGridView.Rows[i].Selected;
                }
            }
            catch
            { }
        }
    }
}
