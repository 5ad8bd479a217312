/*
 * Dialog that builds or removes spatial indexes for the active datasets listed in its embedded
 * _DatasetSpatialIndexControl grid. Load fills the grid, and the control's CreateButtonEnable
 * event keeps the OK button enabled only while rows exist. OK runs DoWork inside a progress
 * dialog. DoWork goes through the rows in order: it asks before closing an open dataset (the
 * answer can be remembered for later rows), builds the chosen index type, closes the dataset,
 * updates the row and writes the outcome to the output window and the usage log. The dialog closes
 * with OK only when the progress form's DoWork returns true.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 数据集的空间索引管理窗口类
    /// </summary>
    internal partial class _FormDatasetSpatialIndexManager : UIForm
    {
        /// <summary>
        /// Reused across OK clicks and recreated after it has been disposed. DoWork reads its
        /// IsCancel and reports progress to it.
        /// </summary>
        private FormProgressAsyn<bool> m_formProgress;
        private DatasetType m_datasetType;

        public _FormDatasetSpatialIndexManager()
        {
            InitializeComponent();
            this.Text = SuperMap.Desktop.Properties.DataEditorResources.String_SpatialIndexManager;
            this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
            this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            this.m_spatialIndexControl.CreateButtonEnable += new EventHandler(m_spatialIndexControl_CreateButtonEnable);          
        }

        /// <summary>
        /// Any exception while reading the row count is ignored, leaving the button as it was.
        /// </summary>
        private void m_spatialIndexControl_CreateButtonEnable(object sender, EventArgs e)
        {
            try
            {
                m_buttonOK.Enabled = m_spatialIndexControl.DataGridView.Rows.Count > 0;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Maps the index type to its usage-log function ID. A type not listed keeps a
        /// default-constructed FunctionID.
        /// </summary>
        private FunctionID GetFunID(SpatialIndexType type)
        {
            FunctionID retValue = new FunctionID();
            switch (type)
            {
                case SpatialIndexType.None:
                    retValue = FunctionID.SpatialIndex_None;
                    break;
                case SpatialIndexType.RTree:
                    retValue = FunctionID.SpatialIndex_Rtree;
                    break;
                case SpatialIndexType.QTree:
                    retValue = FunctionID.SpatialIndex_Quadtree;
                    break;
                case SpatialIndexType.Tile:
                    retValue = FunctionID.SpatialIndex_Tile;
                    break;
                case SpatialIndexType.MultiLevelGrid:
                    retValue = FunctionID.SpatialIndex_MultiLevelGrid;
                    break;
            }
            return retValue;
        }

        /// <summary>
        /// Returns false only when an exception ends the loop. Individual build failures are
        /// reported per row and still return true.
        /// </summary>
        private bool DoWork()
        {
            bool result = true;
            FunctionID functionID = new FunctionID();
            try
            {
                bool bResult = false;
                // The row count is read once and also serves as the divisor for the progress
                // percentage.
                int nCount = m_spatialIndexControl.DataGridView.Rows.Count;
                // bIsChecked holds the message box's remember-my-choice state and bIsYes the
                // remembered answer. After a No with the box left checked, every later open
                // dataset is skipped without asking; after a Yes, each one is closed without
                // asking.
                bool bIsChecked = false;
                bool bIsYes = true;
                for (int i = 0; i < nCount; i++)
                {
                    // Cancel is checked only between rows, so a running BuildSpatialIndex is not
                    // interrupted.
                    if (m_formProgress.IsCancel)
                    {
                        break;
                    }
                    // Each row's DatasetItemInfo sits in the Tag of the image-column cell and
                    // carries the dataset and the SpatialIndexInfo picked in the control. Rows
                    // without a dataset, and rows skipped by a No, get no progress update.
                    DatasetItemInfo info = m_spatialIndexControl.DataGridView[m_spatialIndexControl.ImageColumn, i].Tag as DatasetItemInfo;
                    SpatialIndexInfo indexType = info.SpatialIndexInfo;
                    if (info.Dataset != null)
                    {
                        functionID = GetFunID(indexType.Type);

                        if (info.Dataset.IsOpen)
                        {
                            if (bIsChecked)
                            {
                                if (!bIsYes)
                                {
                                    continue;
                                }
                                else
                                {
                                    info.Dataset.Close();
                                }
                            }
                            else
                            {
                                string message = string.Format(Desktop.Properties.DataViewResources.String_InfoDatasetOpened, info.Dataset.Name);
                                _FormMessageBox messageBox = new _FormMessageBox();
                                messageBox.Text = UI.CommonToolkit.GetMessageBoxTitle();
                                messageBox.Information = message;
                                // The box starts checked, so unless the user unticks it, the first
                                // answer applies to all remaining open datasets.
                                messageBox.IsChecked = true;
                                DialogResult isCheck = messageBox.ShowDialog();
                                bIsChecked = messageBox.IsChecked;
                                if (isCheck == DialogResult.Yes)
                                {
                                    bIsYes = true;
                                    info.Dataset.Close();
                                }
                                else
                                {
                                    bIsYes = false;
                                    Application.ActiveApplication.UserInfoManage.FunctionFailed(functionID);
                                    continue;
                                }
                            }
                        }

                        // None, RTree and QTree need only the type, and None removes the existing
                        // index. Other types, such as Tile and MultiLevelGrid, take the whole
                        // SpatialIndexInfo. Both paths close the dataset after the build.
                        if (indexType.Type == SpatialIndexType.None
                            || indexType.Type == SpatialIndexType.RTree
                            || indexType.Type == SpatialIndexType.QTree)
                        {
                            Application.ActiveApplication.UserInfoManage.FunctionStart(functionID);
                            bResult = info.Dataset.BuildSpatialIndex(indexType.Type);
                            info.Dataset.Close();
                        }
                        else
                        {
                            // When the row's bRangIndex flag is off, TileField is cleared before
                            // the build.
                            if (!info.bRangIndex)
                            {
                                info.SpatialIndexInfo.TileField = string.Empty;
                            }
                            Application.ActiveApplication.UserInfoManage.FunctionStart(functionID);
                            bResult = info.Dataset.BuildSpatialIndex(indexType);
                            info.Dataset.Close();
                        }
                        // On success, the row's current-index column shows the new type's name.
                        // The output gets a removal message for None and a creation message for
                        // any other type.
                        if (bResult)
                        {
                            m_spatialIndexControl.DataGridView[SuperMap.Desktop.Properties.DataEditorResources.String_CurrentInedxType, i].Value = CommonToolkit.SpatialIndexTypeWrap.GetSpatialIndexTypeName(indexType.Type);
                            if (indexType.Type == SpatialIndexType.None)
                            {
                                string message = Desktop.Properties.DataEditorResources.String_quotationBefore + info.Dataset.Name + Desktop.Properties.DataEditorResources.String_quotationAfter + Desktop.Properties.DataEditorResources.String_DatasetDeleteIndex_Success;
                                Application.ActiveApplication.Output.Output(message, InfoType.Question);    
                            }
                            else
                            {
                                string message = Desktop.Properties.DataEditorResources.String_quotationBefore + info.Dataset.Name + Desktop.Properties.DataEditorResources.String_quotationAfter + Desktop.Properties.DataEditorResources.String_DatasetCreateIndex_Success;
                                Application.ActiveApplication.Output.Output(message, InfoType.Question);    
                            }
                            Application.ActiveApplication.UserInfoManage.FunctionSuccess(functionID);
                        }
                        else
                        {
                            string message = string.Empty;
                            // A failed non-Tile build on a dataset with at most 1000 records gets
                            // the dedicated error message; a 500-record RTree failure is one
                            // example. Larger datasets, and every Tile failure, get the generic
                            // removal or creation failure message.
                            if (indexType.Type != SpatialIndexType.Tile && info.Dataset.RecordCount <= 1000)
                            {
                                message = string.Format(SuperMap.Desktop.Properties.DataEditorResources.String_BuildSpatialIndex_Error, info.Dataset.Name);
                            }
                            else if (indexType.Type == SpatialIndexType.None)
                            {
                                message = Desktop.Properties.DataEditorResources.String_quotationBefore + info.Dataset.Name + Desktop.Properties.DataEditorResources.String_quotationAfter + Desktop.Properties.DataEditorResources.String_Message_DeleteSpatialIndexFailed;
                            }
                            else
                            {
                                message = Desktop.Properties.DataEditorResources.String_quotationBefore + info.Dataset.Name + Desktop.Properties.DataEditorResources.String_quotationAfter + Desktop.Properties.DataEditorResources.String_Message_CreateSpatialIndexFailed;
                            }

                            Application.ActiveApplication.Output.Output(message, InfoType.Question);
                            Application.ActiveApplication.UserInfoManage.FunctionFailed(functionID);
                        }

                        // The percentage rounds up. For example, row i = 0 of 3 gives ceil(100/3)
                        // = 34, and the last row gives 100.
                        int progress = (int)Math.Ceiling((double)((i + 1) * 100) / (double)nCount);
                        m_formProgress.UpdateProgress(this.Text
                            , string.Format(Desktop.Properties.DataEditorResources.String_BuildDatasetSpatialIndex, i + 1, nCount)
                            , progress);
                    }
                }
            }
            catch (Exception ex)
            {
				result = false;
                // 日常逻辑错误日志输出
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, functionID);
            }

            return result;
        }

        /// <summary>
        /// The dialog result is set to OK only when the progress form's DoWork returns true;
        /// otherwise the form stays open.
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            //进度
            if (this.m_formProgress == null || this.m_formProgress.IsDisposed)
            {
                this.m_formProgress = SuperMap.Desktop.UI.CommonToolkit.CreateProgressForm<bool>(this.Text, false);
            }

            if (this.m_formProgress.DoWork(new Func<bool>(DoWork)))
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        public DatasetType DatasetType
        {
            get
            {
                return m_datasetType;
            }
            set
            {
                m_datasetType = value;
            }
        }

        /// <summary>
        /// Fills the grid with all active datasets when the form loads.
        /// </summary>
        private void _FormDatasetSpatialIndexManager_Load(object sender, EventArgs e)
        {
            Dataset[] activeDatasets = Application.ActiveDatasets;

            m_spatialIndexControl.AppendDatasetToGridView(activeDatasets);
        }

    }
}
