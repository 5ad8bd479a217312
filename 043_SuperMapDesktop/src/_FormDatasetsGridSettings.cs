/*
 * A modal WinForms dialog in which the user builds an ordered list of DatasetGrid objects in a
 * three-column grid (index, dataset, datasource), with each row carrying its DatasetGrid in its
 * Tag. On Load the form localizes its text, fills the grid and snapshots each row's Tag into a
 * dictionary keyed by row index. Toolbar buttons, double-clicking empty grid space and the Delete
 * key add, select, invert or remove rows, while SelectionChanged keeps Delete, Select All and
 * Inverse enabled only when they have something to act on. OK rebuilds ListDatasetsGrid from the
 * rows in display order, and Cancel restores it from the Load snapshot. Setting ExcludeDataset
 * removes that dataset from whatever list is assigned at that moment, so assign the list first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public partial class _FormDatasetsGridSettings : SuperMap.Desktop.UI.UIForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView m_dataGridViewDatasetsGrid;
        private SuperMap.Desktop.UI.UIToolStrip m_toolStripDataSets;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonAdd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectAll;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonInverse;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonDelete;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        /// <summary>
        /// Holds the 1-based row number, which is rewritten after every deletion so the numbers
        /// stay consecutive.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnID;
        private SuperMap.Desktop.UI.DataGridViewImageAndTextColumn ColumnDataSet;
        private SuperMap.Desktop.UI.DataGridViewImageAndTextColumn ColumnDataSource;

        /// <summary>
        /// 排除数据集
        /// </summary>
        private DatasetGrid m_excludeDataset;

        /// <summary>
        /// 记录选择框的ID与数据集对应
        /// </summary>
        private Dictionary<int, DatasetGrid> m_dictionatyDatasetsGrid;
        /// <summary>
        /// 记录选择的数据集
        /// </summary>
        private List<DatasetGrid> m_listDatasetsGrid;

        /// <summary>
        /// Designer disposal: the components container is released only on the explicit disposing
        /// path, then the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid forbids user-added or user-deleted rows, so the Delete key works only through
        /// KeyUp. FullRowSelect makes SelectedRows reflect whatever the user highlights.
        /// AcceptButton and CancelButton map Enter and Esc to OK and Cancel, and the Load handler
        /// is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormDatasetsGridSettings));
            this.m_dataGridViewDatasetsGrid = new System.Windows.Forms.DataGridView();
            this.m_toolStripDataSets = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonInverse = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.ColumnID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDataSet = new SuperMap.Desktop.UI.DataGridViewImageAndTextColumn();
            this.ColumnDataSource = new SuperMap.Desktop.UI.DataGridViewImageAndTextColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDatasetsGrid)).BeginInit();
            this.m_toolStripDataSets.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dataGridViewDatasetsGrid
            // 
            this.m_dataGridViewDatasetsGrid.AllowUserToAddRows = false;
            this.m_dataGridViewDatasetsGrid.AllowUserToDeleteRows = false;
            this.m_dataGridViewDatasetsGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.m_dataGridViewDatasetsGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewDatasetsGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewDatasetsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewDatasetsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnID,
            this.ColumnDataSet,
            this.ColumnDataSource});
            this.m_dataGridViewDatasetsGrid.Location = new System.Drawing.Point(9, 43);
            this.m_dataGridViewDatasetsGrid.Name = "m_dataGridViewDatasetsGrid";
            this.m_dataGridViewDatasetsGrid.RowHeadersVisible = false;
            this.m_dataGridViewDatasetsGrid.RowTemplate.Height = 23;
            this.m_dataGridViewDatasetsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewDatasetsGrid.Size = new System.Drawing.Size(528, 258);
            this.m_dataGridViewDatasetsGrid.TabIndex = 1;
            // 
            // m_toolStripDataSets
            // 
            this.m_toolStripDataSets.AutoSize = false;
            this.m_toolStripDataSets.Dock = System.Windows.Forms.DockStyle.None;
            this.m_toolStripDataSets.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStripDataSets.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolStripDataSets.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonAdd,
            this.toolStripSeparator1,
            this.m_toolStripButtonSelectAll,
            this.m_toolStripButtonInverse,
            this.toolStripSeparator2,
            this.m_toolStripButtonDelete});
            this.m_toolStripDataSets.Location = new System.Drawing.Point(9, 9);
            this.m_toolStripDataSets.Name = "m_toolStripDataSets";
            this.m_toolStripDataSets.Size = new System.Drawing.Size(528, 31);
            this.m_toolStripDataSets.Stretch = true;
            this.m_toolStripDataSets.TabIndex = 0;
            this.m_toolStripDataSets.Text = "toolStrip1";
            // 
            // m_toolStripButtonAdd
            // 
            this.m_toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonAdd.Image")));
            this.m_toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonAdd.Name = "m_toolStripButtonAdd";
            this.m_toolStripButtonAdd.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonAdd.Click += new System.EventHandler(this.m_toolStripButtonAdd_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonSelectAll
            // 
            this.m_toolStripButtonSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectAll.Image")));
            this.m_toolStripButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
            this.m_toolStripButtonSelectAll.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSelectAll.Click += new System.EventHandler(this.m_toolStripButtonSelectAll_Click);
            // 
            // m_toolStripButtonInverse
            // 
            this.m_toolStripButtonInverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonInverse.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonInverse.Image")));
            this.m_toolStripButtonInverse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonInverse.Name = "m_toolStripButtonInverse";
            this.m_toolStripButtonInverse.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonInverse.Click += new System.EventHandler(this.m_toolStripButtonInverse_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonDelete
            // 
            this.m_toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonDelete.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonDelete.Image")));
            this.m_toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonDelete.Name = "m_toolStripButtonDelete";
            this.m_toolStripButtonDelete.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonDelete.Click += new System.EventHandler(this.m_toolStripButtonDelete_Click);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Location = new System.Drawing.Point(381, 307);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 2;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(462, 307);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 3;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // ColumnID
            // 
            this.ColumnID.HeaderText = "ColumnID";
            this.ColumnID.Name = "ColumnID";
            this.ColumnID.ReadOnly = true;
            this.ColumnID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnID.Width = 50;
            // 
            // ColumnDataSet
            // 
            this.ColumnDataSet.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnDataSet.HeaderText = "ColumnDataSet";
            this.ColumnDataSet.Name = "ColumnDataSet";
            // 
            // ColumnDataSource
            // 
            this.ColumnDataSource.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnDataSource.HeaderText = "ColumnDataSource";
            this.ColumnDataSource.Name = "ColumnDataSource";
            // 
            // _FormDatasetsGridSettings
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(549, 342);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_dataGridViewDatasetsGrid);
            this.Controls.Add(this.m_toolStripDataSets);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormDatasetsGridSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DatasetsGrid";
            this.Load += new System.EventHandler(this._FormDatasetsGrid_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDatasetsGrid)).EndInit();
            this.m_toolStripDataSets.ResumeLayout(false);
            this.m_toolStripDataSets.PerformLayout();
            this.ResumeLayout(false);
        }

        public _FormDatasetsGridSettings()
        {
            // Must run first, because the controls used below are null until it creates them.
            InitializeComponent();
            // These start disabled because the grid is empty at construction, and only
            // SelectionChanged turns them back on once rows exist.
            this.m_toolStripButtonDelete.Enabled = false;
            this.m_toolStripButtonInverse.Enabled = false;
            this.m_toolStripButtonSelectAll.Enabled = false;

            // These handlers are attached in code rather than in InitializeComponent: double-click
            // on empty space, button-state sync and the Delete key.
            this.m_dataGridViewDatasetsGrid.MouseDoubleClick += new MouseEventHandler(m_dataGridViewDatasetsGrid_MouseDoubleClick);
            this.m_dataGridViewDatasetsGrid.SelectionChanged += new EventHandler(m_dataGridViewDatasetsGrid_SelectionChanged);
            this.m_dataGridViewDatasetsGrid.KeyUp += new KeyEventHandler(m_dataGridViewDatasetsGrid_KeyUp);
        }

        private void _FormDatasetsGrid_Load(object sender, EventArgs e)
        {
            try
            {
                //初始化资源
                InitializeResources();
                //初始化DataGridView
                InitializeDataGridView();

                // The snapshot is taken after the grid is filled and is what Cancel restores. Keys
                // run 0..n-1 in row order, so Cancel can read them back by index. A Tag that is
                // not a DatasetGrid is stored as null through the as cast.
                this.m_dictionatyDatasetsGrid = new Dictionary<int, DatasetGrid>();
                //将之前的行中保存的数据集赋值到字典中
                if (this.m_dataGridViewDatasetsGrid.Rows.Count > 0)
                {
                    for (int i = 0; i < this.m_dataGridViewDatasetsGrid.Rows.Count; i++)
                    {
                        this.m_dictionatyDatasetsGrid[i] = this.m_dataGridViewDatasetsGrid.Rows[i].Tag as DatasetGrid;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only reported to the application output as a stack trace, and the
                // form still opens.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 打开数据集选择窗口
        /// </summary>
        private void m_toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                //打开数据集选择窗口--用户选择所需要添加的数据集
                this.ShowDatasetBrowseControl();

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 删除DataGridView中被选择的行
        /// </summary>
        private void m_toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            // Any exception in this handler is swallowed without output.
            try
            {
                foreach (DataGridViewRow row in m_dataGridViewDatasetsGrid.SelectedRows)
                {
                    //删除DataGridView中选择的行
                    m_dataGridViewDatasetsGrid.Rows.Remove(row);
                }

                //重新给ID赋值
                for (int i = 0; i < m_dataGridViewDatasetsGrid.Rows.Count; i++)
                {
                    // Renumbers from 1. For example, with rows 1, 2 and 3, deleting row 2 leaves
                    // two rows that show 1 and 2.
                    this.m_dataGridViewDatasetsGrid[this.ColumnID.Index, i].Value = i + 1;
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// 全选DataGridView中的所有数据
        /// </summary>
        private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                //调用DataGridView的SelectAll()方法
                m_dataGridViewDatasetsGrid.SelectAll();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// 反选
        /// </summary>
        private void m_toolStripButtonInverse_Click(object sender, EventArgs e)
        {
            try
            {
                // Flips each row's Selected flag on its own. With rows 1 and 3 of four selected,
                // the result is rows 2 and 4. Every flip can raise SelectionChanged.
                for (int index = 0; index < this.m_dataGridViewDatasetsGrid.Rows.Count; index++)
                {
                    if (m_dataGridViewDatasetsGrid.Rows[index].Selected == true)
                    {
                        m_dataGridViewDatasetsGrid.Rows[index].Selected = false;
                    }
                    else
                    {
                        m_dataGridViewDatasetsGrid.Rows[index].Selected = true;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 按下Delete键删除行，在窗口初始化的时候添加该事件
        /// </summary>
        private void m_dataGridViewDatasetsGrid_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Only the Delete key acts, and only when at least one row is selected. The
                // removal and renumbering match the Delete toolbar button.
                if (e.KeyCode == Keys.Delete)
                {
                    if (this.m_dataGridViewDatasetsGrid.SelectedRows.Count > 0)
                    {
                        foreach (DataGridViewRow row in m_dataGridViewDatasetsGrid.SelectedRows)
                        {
                            //删除DataGridView中选择的行
                            m_dataGridViewDatasetsGrid.Rows.Remove(row);
                        }
                        //重新给ID赋值
                        for (int i = 0; i < m_dataGridViewDatasetsGrid.Rows.Count; i++)
                        {
                            this.m_dataGridViewDatasetsGrid[this.ColumnID.Index, i].Value = i + 1;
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
        /// 双击空白区域打开数据集选择窗口
        /// </summary>
        private void m_dataGridViewDatasetsGrid_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                //返回此单元格的命中测试已选择的DataGridView的位置信息
                DataGridView.HitTestInfo hit = this.m_dataGridViewDatasetsGrid.HitTest(e.X, e.Y);

                //如果点击的是空白区域，则打开数据集选择窗口
                if (hit.Type == DataGridViewHitTestType.None)
                {
                    this.ShowDatasetBrowseControl();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 表格的SelectionChange事件，主要是根据已选择的行数来修改（全选，反选，删除）按钮的可用性 
        /// </summary>
        private void m_dataGridViewDatasetsGrid_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Delete needs a selection, while Select All and Inverse need at least one row.
                // This handler is where the three buttons disabled in the constructor get
                // re-enabled.
                this.m_toolStripButtonDelete.Enabled = this.m_dataGridViewDatasetsGrid.SelectedRows.Count > 0 ? true : false;

                this.m_toolStripButtonSelectAll.Enabled = this.m_dataGridViewDatasetsGrid.Rows.Count > 0 ? true : false;
                this.m_toolStripButtonInverse.Enabled = this.m_toolStripButtonSelectAll.Enabled;
            }
            catch
            {
            }
        }

        /// <summary>
        /// OK按钮在未选择数据集时不可用
        /// </summary>
        private void CheckButtonOKEnabled()
        {
            // OK is enabled exactly when the grid has at least one row, and zero rows disables it.
            try
            {
                if (this.m_dataGridViewDatasetsGrid.Rows.Count <= 0)
                {
                    this.m_buttonOK.Enabled = false;
                }
                else
                {
                    this.m_buttonOK.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void InitializeResources()
        {
            // Overwrites the designer placeholders, such as the header "ColumnID" and the button
            // text "OK", with localized resource strings and images. The title uses the grid
            // dataset-type string.
            try
            {
                //设置窗口正标题。
                this.Text = SuperMap.Desktop.Properties.Resources.String_DatasetType_Grid;

                //设置工具栏按钮资源
                this.m_toolStripButtonAdd.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Add;
                this.m_toolStripButtonAdd.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_Add;
                this.m_toolStripButtonSelectAll.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_SelectAll;
                this.m_toolStripButtonSelectAll.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectAll;
                this.m_toolStripButtonInverse.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_SelectInverse;
                this.m_toolStripButtonInverse.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectInverse;
                this.m_toolStripButtonDelete.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Delete;
                this.m_toolStripButtonDelete.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_Delete;

                //设置DataGridView的列标题
                this.ColumnID.HeaderText = SuperMap.Desktop.Properties.Resources.String_ColumnHeader_Index;
                this.ColumnDataSet.HeaderText = SuperMap.Desktop.Properties.Resources.String_ColumnHeader_Dataset;
                this.ColumnDataSource.HeaderText = SuperMap.Desktop.Properties.Resources.String_ColumnHeader_Datasource;

                //设置按钮资源
                this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 用户选择的数据集集合
        /// </summary>
        public List<DatasetGrid> ListDatasetsGrid
        {
            get
            {
                // Returns the same list instance that was last stored. After OK it is a fresh list
                // built from the rows, and after Cancel it may be one rebuilt from the Load
                // snapshot.
                return this.m_listDatasetsGrid;
            }
            set
            {
                // Stores the caller's reference, so a later ExcludeDataset assignment removes the
                // item from the caller's own list object.
                this.m_listDatasetsGrid = value;
            }
        }

        /// <summary>
        /// 排除的数据集
        /// </summary>
        public DatasetGrid ExcludeDataset
        {
            //赋值
            set
            {
                // The value is stored before filtering so that ExcludeDatasetFormDataGridView sees
                // it. If ListDatasetsGrid is still null at this point, nothing is removed, and a
                // list assigned afterwards is not filtered.
                this.m_excludeDataset = value;

                this.ExcludeDatasetFormDataGridView();
            }

            //获取
            get
            {
                return this.m_excludeDataset;
            }
        }

        /// <summary>
        /// 将在窗口初始化时添加的数据集集合中排除掉指定的数据集
        /// </summary>
        private void ExcludeDatasetFormDataGridView()
        {
            try
            {
                // A null list is skipped. The Contains guard makes this a no-op when the dataset
                // is absent, and List.Remove drops only the first occurrence if the dataset
                // appears twice.
                if (this.m_listDatasetsGrid != null && this.m_listDatasetsGrid.Contains(this.m_excludeDataset))
                {
                    this.m_listDatasetsGrid.Remove(this.m_excludeDataset);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 点击OK按钮
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                //将dataGridView的DatasetGrid添加到list
                this.m_listDatasetsGrid = new List<DatasetGrid>();
                // Rows are read in display order, so the list order matches the ID column. A Tag
                // that is not a DatasetGrid adds a null entry.
                foreach (DataGridViewRow row in this.m_dataGridViewDatasetsGrid.Rows)
                {
                    this.m_listDatasetsGrid.Add(row.Tag as DatasetGrid);
                }

                // Setting DialogResult on a modal form closes it and returns OK to the ShowDialog
                // caller. This is the only point where edits made after Load reach
                // ListDatasetsGrid.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 点击Cancel按钮
        /// </summary>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // Esc also reaches this handler through CancelButton. Any exception here is swallowed
            // without output.
            try
            {
                //从字典中取出窗口加载时保存的各个数据集，恢复到m_listDatasetsGrid中
                if (this.m_dictionatyDatasetsGrid.Count > 0)
                {
                    // The list is rebuilt only when the snapshot is non-empty. If the grid was
                    // empty at Load, ListDatasetsGrid keeps whatever it already held.
                    this.m_listDatasetsGrid = new List<DatasetGrid>();

                    //遍历存储字典中的所有数据集，并添加到m_listDatasetsGrid中
                    for (int index = 0; index < this.m_dictionatyDatasetsGrid.Count; index++)
                    {
                        // Reading keys 0..Count-1 works because Load inserted consecutive row
                        // indices starting at zero, so the restored order matches the original row
                        // order.
                        this.m_listDatasetsGrid.Add(this.m_dictionatyDatasetsGrid[index]);
                    }
                }

                //点击cancel按钮关闭窗口
                this.Close();
            }
            catch
            {
            }

        }
    }
}
