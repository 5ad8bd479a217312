/*
 * A dialog for updating the pyramid of an image or grid dataset over areas taken from a vector
 * dataset. The upper group picks a range dataset, which must be CAD or Region, from any
 * datasource. The lower group picks an Image or Grid target dataset from a writable datasource.
 * When a datasource selection changes, its handler refills the matching dataset list. On Update,
 * each record of the range dataset is read; for every region geometry, the target's pyramid is
 * updated inside that region's bounds, or the user is offered a full pyramid build. All results
 * and errors go to the application's output window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Mapping;

using SuperMap.UI.Controls;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class _FormUpdateImagePyramid : UIForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Range datasource list; it holds every datasource in the workspace, including read-only
        /// ones.
        /// </summary>
        private ComboBoxDatasource m_comboBoxRangeDatasource;
        private UILabel m_labelRangeDatasource;
        private UILabel m_labelRangeDataset;
        private ComboBoxDataset m_comboBoxRangeDataset;
        /// <summary>
        /// Target datasource list; it holds only writable datasources, because updating a pyramid
        /// writes to the dataset.
        /// </summary>
        private ComboBoxDatasource m_comboBoxDatasource;
        private UILabel m_labelDatasource;
        private ComboBoxDataset m_comboBoxDataset;
        private UILabel m_labelDataset;
        private UIGroupBox m_groupBoxSelectRange;
        private UIGroupBox m_groupBoxSelectDataset;
        private UIButton m_buttonUpdate;
        private UIButton m_buttonCancel;
        internal _FormUpdateImagePyramid()
        {
            // Exceptions are caught and only their stack trace is logged, so the form is still
            // created, possibly with empty lists.
            try
            {
                this.InitializeComponent();
                this.Text = DataEditorResources.String_UpdateImgPyramid;

                this.m_groupBoxSelectRange.Text = DataEditorResources.String_UpdateImgPyramid_Range;
                this.m_labelRangeDatasource.Text = Properties.Resources.String_Label_Datasource;
                this.m_labelRangeDataset.Text = Properties.Resources.String_Label_Dataset;

                this.m_groupBoxSelectDataset.Text = DataEditorResources.String_UpdateImgPyramid_ImgData;
                this.m_labelDatasource.Text = Properties.Resources.String_Label_Datasource;
                this.m_labelDataset.Text = Properties.Resources.String_Label_Dataset;

                this.m_buttonUpdate.Text = DataEditorResources.String_UpdateImgPyramid_BtnUpdate;
                this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;

                // This runs after the labels are set, so that selecting the default datasources
                // can fill both dataset lists through the SelectedIndexChanged handlers.
                this.InitialzeDatasources();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// Fills both datasource lists from the workspace, then picks a default selection in each.
        /// </summary>
        private void InitialzeDatasources()
        {
            this.m_comboBoxRangeDatasource.Items.Clear();
            this.m_comboBoxDatasource.Items.Clear();
            
            Workspace workspace = Application.ActiveApplication.Workspace;
            foreach (Datasource datasource in workspace.Datasources)
            {
                if (datasource != null)
                {
                    this.m_comboBoxRangeDatasource.Add(datasource);

                    // Read-only datasources stay out of the target list but are still valid as a
                    // range source.
                    if (!datasource.IsReadOnly)
                    {
                        this.m_comboBoxDatasource.Add(datasource);
                    }                    
                }
            }

            Datasource[] activeDatasources = Application.ActiveDatasources;

            // The first active datasource is preferred for both lists; otherwise each list falls
            // back to its first item, and a list left empty keeps no selection.
            if (activeDatasources != null && activeDatasources.Length > 0)
            {
                this.m_comboBoxDatasource.SelectedDatasource = activeDatasources[0];
                this.m_comboBoxRangeDatasource.SelectedDatasource = activeDatasources[0];
            }
            else//否则默认选中第一个
            {
                if (this.m_comboBoxDatasource.Items.Count > 0)
                {
                    this.m_comboBoxDatasource.SelectedIndex = 0;
                }
        
                if (this.m_comboBoxRangeDatasource.Items.Count > 0)
                {
                    this.m_comboBoxRangeDatasource.SelectedIndex = 0;
                }
            }
        }

        #region 控件消息处理
        /// <summary>
        /// Refills the range dataset list for the newly selected datasource and selects its first
        /// entry, if there is one.
        /// </summary>
        private void m_comboBoxRangeDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_comboBoxRangeDataset.Items.Clear();

                Datasource datasource = this.m_comboBoxRangeDatasource.SelectedDatasource;
                foreach (Dataset dataset in datasource.Datasets)
                {
                    if (dataset != null)
                    {
                        // Only CAD and Region datasets are offered as ranges. The Update loop
                        // later uses only the region geometries among their records.
                        if (dataset.Type == DatasetType.CAD || dataset.Type == DatasetType.Region)
                        {
                            this.m_comboBoxRangeDataset.Add(dataset);
                        }
                    }
                }

                if (this.m_comboBoxRangeDataset.Items.Count > 0)
                {
                    this.m_comboBoxRangeDataset.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// Refills the target dataset list for the newly selected datasource and selects its first
        /// entry, if there is one.
        /// </summary>
        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_comboBoxDataset.Items.Clear();

                Datasource datasource = this.m_comboBoxDatasource.SelectedDatasource;
                foreach (Dataset dataset in datasource.Datasets)
                {
                    // Read-only datasets are skipped because the pyramid is written in place.
                    if (dataset != null && !dataset.IsReadOnly)
                    {
                        if (dataset.Type == DatasetType.Image || dataset.Type == DatasetType.Grid)
                        {
                            this.m_comboBoxDataset.Add(dataset);
                        }
                    }
                }
    
                if (this.m_comboBoxDataset.Items.Count > 0)
                {
                    this.m_comboBoxDataset.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// Walks every record of the range dataset and updates the target pyramid once per region
        /// record. It counts successes and failures, and at the end reports the totals unless a
        /// pyramid was built during the run.
        /// </summary>
        private void m_buttonUpdate_Click(object sender, EventArgs e)
        {
            // The cursor is reset after the try/catch, so it returns to normal even when an
            // exception is caught and logged.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // If either list has no selection, or the range dataset is not a DatasetVector,
                // the method does nothing and shows no message.
                DatasetVector datasetVector = this.m_comboBoxRangeDataset.SelectedDataset as DatasetVector;
                Dataset dataset = this.m_comboBoxDataset.SelectedDataset;
                if (datasetVector != null && dataset != null)
                {
                    string noPyramid = DataEditorResources.String_UpdateImgPyramid_NoPyramid;
                    string datasetOpened = DataEditorResources.String_UpdateImgPyramid_DatasetOpened;

                    // The empty filter queries every record; there is no per-record selection.
                    Recordset recordsetSelected = datasetVector.Query("",CursorType.Dynamic);
                    recordsetSelected.MoveFirst();
                    int successCount = 0;
                    int failedCount = 0;
                    // Set when the user agrees to build a full pyramid. It suppresses the final
                    // summary, because the counts would then leave out that build.
                    bool hasBuilded = false;
                    while (!recordsetSelected.IsEOF)
                    {
                        Geometry geometry = recordsetSelected.GetGeometry();
                        GeoRegion geoRegion = geometry as GeoRegion;

                        // An open dataset must be closed before its pyramid is processed. The user
                        // is asked again for each region record while it stays open. Answering No
                        // skips that record, because the check below sees the dataset still open.
                        if (geoRegion != null && dataset.IsOpen)
                        {
                            string info = string.Format(datasetOpened, dataset.Name);

                            DialogResult result = MessageBox.Show(info, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            if (result == DialogResult.Yes)
                            {
                                dataset.Close();
                            }
                        }

                        // Records whose geometry is not a GeoRegion fall through both branches,
                        // are not counted, and only have their geometry disposed.
                        if (!dataset.IsOpen)
                        {
                            if (dataset is DatasetImage && geoRegion != null)
                            {
                                DatasetImage dataSetImage = dataset as DatasetImage;
                                if (dataSetImage.HasPyramid)
                                {
                                    string result = string.Empty;
                                    // Only the bounding rectangle of the region is passed, so the
                                    // update covers the whole rectangle, not just the region's
                                    // exact shape.
                                    if (dataSetImage.UpdatePyramid(geoRegion.Bounds))
                                    {
                                        result = string.Format(DataEditorResources.String_UpdateImgPyramid_Successed, geoRegion.ID);
                                        // Each region adds one to either successCount or
                                        // failedCount. A region logs a message only when the
                                        // dataset already has a pyramid.
                                        successCount++;
                                    }
                                    else
                                    {
                                        result = string.Format(DataEditorResources.String_UpdateImgPyramid_Failed, geoRegion.ID);
                                        failedCount++;
                                    }
                                    Application.ActiveApplication.Output.Output(result);
                                }
                                else
                                {
                                    // With no pyramid, the user is asked to build one for the
                                    // whole dataset. If the user cancels, the same question comes
                                    // back for every later region record.
                                    string info = string.Format(noPyramid, dataset.Datasource.Alias, dataset.Name);
                                    if (MessageBox.Show(info, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OKCancel) == DialogResult.OK)
                                    {
                                        dataSetImage.BuildPyramid();
                                        hasBuilded = true;
                                    }
                                }
                            }
                            else if (dataset is DatasetGrid && geoRegion != null)
                            {
                                // Same flow as the image branch, applied to a grid dataset.
                                DatasetGrid dataSetGrid = dataset as DatasetGrid;
                                if (dataSetGrid.HasPyramid)
                                {
                                    string result = string.Empty;
                                    if (dataSetGrid.UpdatePyramid(geoRegion.Bounds))
                                    {
                                        result = string.Format(DataEditorResources.String_UpdateImgPyramid_Successed, geoRegion.ID);
                                        successCount++;
                                    }
                                    else
                                    {
                                        result = string.Format(DataEditorResources.String_UpdateImgPyramid_Failed, geoRegion.ID);
                                        failedCount++;
                                    }
                                    Application.ActiveApplication.Output.Output(result);
                                }
                                else
                                {
                                    string info = string.Format(noPyramid, dataset.Datasource.Alias, dataset.Name);
                                    if (MessageBox.Show(info, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OKCancel) == DialogResult.OK)
                                    {
                                        dataSetGrid.BuildPyramid();
                                        hasBuilded = true;
                                    }
                                }
                            }
                        }

                        // Each record's geometry is disposed before moving on. geoRegion refers to
                        // this same object, so it must not be used after this point.
                        if(geometry != null)
                        {
                            geometry.Dispose();
                        }
                        recordsetSelected.MoveNext();
                    }

                    // The recordset is released once the loop reaches EOF.
                    if (recordsetSelected != null)
                    {
                        recordsetSelected.Dispose();
                    }

                    if (!hasBuilded)
                    {
                        // For example, three successful updates and one failure format the
                        // finished message with 3 and 1.
                        string result = string.Format(DataEditorResources.String_UpdateImgPyramid_Finished, successCount, failedCount);
                        Application.ActiveApplication.Output.Output(result);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from querying or updating ends the run; only its stack trace
                // reaches the output, and no summary is written.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }

            this.Cursor = Cursors.Default;
        }
        #endregion


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_comboBoxRangeDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelRangeDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_labelRangeDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxRangeDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxSelectRange = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_groupBoxSelectDataset = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttonUpdate = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxSelectRange.SuspendLayout();
            this.m_groupBoxSelectDataset.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_comboBoxRangeDatasource
            // 
            this.m_comboBoxRangeDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxRangeDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxRangeDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxRangeDatasource.FormattingEnabled = true;
            this.m_comboBoxRangeDatasource.IncludeReadOnly = false;
            this.m_comboBoxRangeDatasource.Location = new System.Drawing.Point(82, 19);
            this.m_comboBoxRangeDatasource.Name = "m_comboBoxRangeDatasource";
            this.m_comboBoxRangeDatasource.SelectedDatasource = null;
            this.m_comboBoxRangeDatasource.Size = new System.Drawing.Size(164, 22);
            this.m_comboBoxRangeDatasource.TabIndex = 0;
            this.m_comboBoxRangeDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxRangeDatasource_SelectedIndexChanged);
            // 
            // m_labelRangeDatasource
            // 
            this.m_labelRangeDatasource.AutoSize = true;
            this.m_labelRangeDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRangeDatasource.Location = new System.Drawing.Point(12, 22);
            this.m_labelRangeDatasource.Name = "m_labelRangeDatasource";
            this.m_labelRangeDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelRangeDatasource.TabIndex = 1;
            this.m_labelRangeDatasource.Text = "Datasource:";
            // 
            // m_labelRangeDataset
            // 
            this.m_labelRangeDataset.AutoSize = true;
            this.m_labelRangeDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRangeDataset.Location = new System.Drawing.Point(12, 48);
            this.m_labelRangeDataset.Name = "m_labelRangeDataset";
            this.m_labelRangeDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelRangeDataset.TabIndex = 2;
            this.m_labelRangeDataset.Text = "Dataset:";
            // 
            // m_comboBoxRangeDataset
            // 
            this.m_comboBoxRangeDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxRangeDataset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxRangeDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxRangeDataset.FormattingEnabled = true;
            this.m_comboBoxRangeDataset.IsFirstItemEmpty = false;
            this.m_comboBoxRangeDataset.Location = new System.Drawing.Point(82, 45);
            this.m_comboBoxRangeDataset.Name = "m_comboBoxRangeDataset";
            this.m_comboBoxRangeDataset.SelectedDataset = null;
            this.m_comboBoxRangeDataset.Size = new System.Drawing.Size(164, 22);
            this.m_comboBoxRangeDataset.TabIndex = 0;
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.IncludeReadOnly = false;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(82, 17);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.SelectedDatasource = null;
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(164, 22);
            this.m_comboBoxDatasource.TabIndex = 0;
            this.m_comboBoxDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDatasource.Location = new System.Drawing.Point(12, 20);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDatasource.TabIndex = 1;
            this.m_labelDatasource.Text = "Datasource:";
            // 
            // m_comboBoxDataset
            // 
            this.m_comboBoxDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDataset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDataset.FormattingEnabled = true;
            this.m_comboBoxDataset.IsFirstItemEmpty = false;
            this.m_comboBoxDataset.Location = new System.Drawing.Point(82, 43);
            this.m_comboBoxDataset.Name = "m_comboBoxDataset";
            this.m_comboBoxDataset.SelectedDataset = null;
            this.m_comboBoxDataset.Size = new System.Drawing.Size(164, 22);
            this.m_comboBoxDataset.TabIndex = 0;
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDataset.Location = new System.Drawing.Point(12, 46);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDataset.TabIndex = 2;
            this.m_labelDataset.Text = "Dataset:";
            // 
            // m_groupBoxSelectRange
            // 
            this.m_groupBoxSelectRange.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSelectRange.Controls.Add(this.m_comboBoxRangeDataset);
            this.m_groupBoxSelectRange.Controls.Add(this.m_labelRangeDatasource);
            this.m_groupBoxSelectRange.Controls.Add(this.m_labelRangeDataset);
            this.m_groupBoxSelectRange.Controls.Add(this.m_comboBoxRangeDatasource);
            this.m_groupBoxSelectRange.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxSelectRange.Name = "m_groupBoxSelectRange";
            this.m_groupBoxSelectRange.Size = new System.Drawing.Size(253, 72);
            this.m_groupBoxSelectRange.TabIndex = 3;
            this.m_groupBoxSelectRange.TabStop = false;
            this.m_groupBoxSelectRange.Text = "UpdateRange";
            // 
            // m_groupBoxSelectDataset
            // 
            this.m_groupBoxSelectDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSelectDataset.Controls.Add(this.m_comboBoxDataset);
            this.m_groupBoxSelectDataset.Controls.Add(this.m_labelDatasource);
            this.m_groupBoxSelectDataset.Controls.Add(this.m_labelDataset);
            this.m_groupBoxSelectDataset.Controls.Add(this.m_comboBoxDatasource);
            this.m_groupBoxSelectDataset.Location = new System.Drawing.Point(12, 90);
            this.m_groupBoxSelectDataset.Name = "m_groupBoxSelectDataset";
            this.m_groupBoxSelectDataset.Size = new System.Drawing.Size(252, 72);
            this.m_groupBoxSelectDataset.TabIndex = 4;
            this.m_groupBoxSelectDataset.TabStop = false;
            this.m_groupBoxSelectDataset.Text = "BeUpdatedImageData";
            // 
            // m_buttonUpdate
            // 
            this.m_buttonUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonUpdate.Location = new System.Drawing.Point(108, 170);
            this.m_buttonUpdate.Name = "m_buttonUpdate";
            this.m_buttonUpdate.Size = new System.Drawing.Size(75, 23);
            this.m_buttonUpdate.TabIndex = 5;
            this.m_buttonUpdate.Text = "Update";
            this.m_buttonUpdate.UseVisualStyleBackColor = true;
            this.m_buttonUpdate.Click += new System.EventHandler(this.m_buttonUpdate_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(189, 170);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 6;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // _FormUpdateImagePyramid
            // 
            this.AcceptButton = this.m_buttonUpdate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(277, 205);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonUpdate);
            this.Controls.Add(this.m_groupBoxSelectDataset);
            this.Controls.Add(this.m_groupBoxSelectRange);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormUpdateImagePyramid";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "UpdateImagePyramid";
            this.m_groupBoxSelectRange.ResumeLayout(false);
            this.m_groupBoxSelectRange.PerformLayout();
            this.m_groupBoxSelectDataset.ResumeLayout(false);
            this.m_groupBoxSelectDataset.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
