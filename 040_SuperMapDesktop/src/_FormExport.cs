using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Data.Conversion;
using SuperMap.Data;
using System.IO;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Conversion;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml;
using DataTable = System.Data.DataTable;
using Color = System.Drawing.Color;
using Resources = SuperMap.Desktop.Properties.Resources;
using Environment = System.Environment;

namespace SuperMap.Desktop
{
    internal partial class _FormExport : UIForm
    {
        #region 定义常量变量

        /// <summary>
        /// Full scale for every percentage in this form. The Excel writer passes it as the step's
        /// TotalPercent, so the cancel branch in dataExport_Stepped, which requires TotalPercent to
        /// differ from it, is never taken for Excel, and DoExportExcel checks IsCancel itself.
        /// </summary>
        const int c_totalPercent = 100;
        //EXCEL最大行数
        const int MaxRecordCount = 100000;
        const int MaxSheetCount = 100000;

        private delegate void ShowProgressDelegate(bool isShow);
        //委托进度条的更新进度方法
        private delegate void UpdateProgressValueDelegate(int totalPercent, int total, int subPercent);

        //释放进度条窗口控件
        private delegate void DisposeProgressFormDelegate();


        /// <summary>
        /// 获取右侧控件中对应具体类别的导出设置对象的方法委托
        /// </summary>
        /// <param name="exportSettingTag"></param>
        /// <returns></returns>
        private delegate ExportSetting GetCorrespondingExportSettingFunc(_ExportSettingTag exportSettingTag);

        #endregion

        /// <summary>
        /// 进度窗体
        /// </summary>
        FormProgressTotalAsyn<bool> m_progressForm = null;

        /// <summary>
        /// 数据集预览中当前数据集所在的行数；-1表示没有被预览
        /// </summary>
        private int m_currentRowIndex;

        /// <summary>
        /// 当前是否正在选择数据集
        /// </summary>
        private bool m_isSelecting;

        /// <summary>
        /// 是否正在执行导出
        /// </summary>
        private bool m_isExecuting;

        /// <summary>
        /// 选中行对应的导出设置
        /// </summary>
        private List<_ExportSettingTag> m_selectedExportSettings;

        /// <summary>
        /// 当前属性的文件类型分组
        /// </summary>
        private _FileTypeGroup m_currFileGroup;

        /// <summary>
        /// 当前支持导出的数据集类型
        /// </summary>
        private List<DatasetType> m_allSupportedDatasetTypes;

        /// <summary>
        /// 当前导出的目标格式类型
        /// </summary>
        private FileType m_currentFileType;

        /// <summary>
        /// 控制构造gird中是否有默认有激活数据集
        /// </summary>
        private bool m_isDefaultDatasets;

        /// <summary>
        /// 压缩比例的属性处理提示
        /// </summary>
        ErrorProvider m_errorProviderCompress;

        /// <summary>
        /// 各目标格式对应的导出设置获取方法
        /// </summary>
        private Dictionary<FileType, GetCorrespondingExportSettingFunc> m_getCorrespondingExportSettingFuncs;

        /// <summary>
        /// Target format chosen by whoever opens the form. It has to be set before Load, because
        /// AddRows reads it both to filter the active datasets and to pick each new row's initial
        /// target type, with FileType.None meaning the first type the row offers.
        /// </summary>
        public FileType CurrentFileType
        {
            get
            {
                return m_currentFileType;
            }
            set
            {
                m_currentFileType = value;
            }
        }

        /// <summary>
        /// Fields that later code reads are set before InitializeComponent, then the designer's
        /// world-file settings are overridden, the lookup lists are filled, handlers are attached
        /// and enabled states are set for an empty grid. Any exception is only written to the
        /// output window, so the form still opens with whatever was set before the failure.
        /// </summary>
        public _FormExport()
        {
            try
            {
          
                //右侧Panel
                m_selectedExportSettings = new List<_ExportSettingTag>();
                m_currFileGroup = _FileTypeGroup.All;
                m_errorProviderCompress = new ErrorProvider();

                // -1 means no row is being or has been exported. DoExport, dataExport_Stepped and
                // the Export click all read this value, and the click uses it to clear the tint
                // left on the last row by a previous run.
                m_currentRowIndex = -1;

                InitializeComponent();

                // The designer configures this control as a folder browser with placeholder texts.
                // These three assignments must come after InitializeComponent or the designer
                // values would win; they turn it into an open-file picker with the world-file
                // filter and title.
                m_textBoxWithButtonWorldFile.FileDialogType = SuperMap.Desktop.UI.FileDialogType.Open;
                m_textBoxWithButtonWorldFile.Filter = ConversionResources.String_FilterWorldFilePath;
                m_textBoxWithButtonWorldFile.Title = ConversionResources.String_ImportImageGridParamControl_OpenWorldFile;

                // Both lists are filled here, before Load runs AddRows, since AddRows skips any
                // dataset whose type is absent from m_allSupportedDatasetTypes and FillRightInfos
                // matches the tag's CADVersion against the combo box items.
                m_allSupportedDatasetTypes = new List<DatasetType>();
                this.FillSupportedDatasetTypes();
                this.FillComboBoxCADVersion();

                //添加事件处理
                this.Load += new EventHandler(textExport_Load);
                this.FormClosed += new FormClosedEventHandler(_FormExport_FormClosed);

                // Maps a target type to the builder that turns a row's tag into the typed setting
                // DataExport takes. CSV and the Excel type both go to the Excel builder; types
                // with no entry, such as SHP, TAB or MIF, take the branch in DoExport that copies
                // the row's ExportSettinginfo into a plain ExportSetting.
                this.m_getCorrespondingExportSettingFuncs = new Dictionary<FileType, GetCorrespondingExportSettingFunc>
                {
                    {
                        FileType.BMP,
                        GetCorrespondingExportSettingBMP
                    },
                    {
                        FileType.DWG,
                        GetCorrespondingExportSettingDWG
                    },
                    {
                        FileType.DXF,
                        GetCorrespondingExportSettingDXF
                    },
                    {
                        FileType.GIF,
                        GetCorrespondingExportSettingGIF
                    },
                    {
                        FileType.JPG,
                        GetCorrespondingExportSettingJPG
                    },
                    {
                        FileType.PNG,
                        GetCorrespondingExportSettingPNG
                    },
                    {
                        FileType.TIF,
                        GetCorrespondingExportSettingTIF
                    },
                    {
                        FileType.KML,
                        GetCorrespondingExportSettingKML
                    },
                    {
                        FileType.KMZ,
                        GetCorrespondingExportSettingKMZ
                    },
                    {
                        FileType.SIT,
                        GetCorrespondingExportSettingSIT
                    }, 
                    {
                        FileType.TEMSBuildingVector,
                        GetCorrespondingExportSettingTEMSBuildingVector
                    },
                    {
                        FileType.TEMSClutter,
                        GetCorrespondingExportSettingTEMSClutter
                    },
                    {
                        FileType.TEMSVector,
                        GetCorrespondingExportSettingTEMSVector
                    },
                    {
                        FileType.ModelX,
                        GetCorrespondingExportSettingModelX
                    }, 
                    {
                        FileType.CSV,
                        GetCorrespondingExportSettingExcel
                    }, 
                    {
                        FileType.E00,
                        GetCorrespondingExportSettingE00
                    },
                    {
                        DataFileTypeInfo.ExcelType,
                        GetCorrespondingExportSettingExcel
                    }
                };

                // Handlers are attached once here. Of these, only CellValueChanged is later
                // detached and reattached, by AddRows, so that filling a new row's cells does not
                // write back into its setting.
                this.m_toolStripButtonSelectInverse.Click += new EventHandler(m_toolStripButtonSelectInverse_Click);
                this.m_toolStripButtonSelectAll.Click += new EventHandler(m_toolStripButtonSelectAll_Click);
                this.m_toolStripButtonDelete.Click += new EventHandler(m_toolStripButtonDelete_Click);
                this.m_toolStripButtonAddDataset.Click += new EventHandler(m_toolStripButtonAddDataset_Click);
                this.m_toolButtonGiveSameValue.Click += new EventHandler(m_toolButtonGiveSameValue_Click);
                this.m_dataGridViewExport.CellValueChanged += new DataGridViewCellEventHandler(m_dataGridViewExport_CellValueChanged);
                this.m_dataGridViewExport.MouseDoubleClick += new MouseEventHandler(m_dataGridViewExport_MouseDoubleClick);
                this.m_dataGridViewExport.SelectionChanged += new EventHandler(m_dataGridViewExport_SelectionChanged);
                // Committing on every dirty change makes check box and combo box edits raise
                // CellValueChanged at once instead of only when the user leaves the cell, so the
                // tag's IsOverwrite and TargetFileType follow the grid immediately.
                this.m_dataGridViewExport.CurrentCellDirtyStateChanged += new EventHandler(m_dataGridViewExport_CurrentCellDirtyStateChanged);
                this.m_dataGridViewExport.DataError += new DataGridViewDataErrorEventHandler(m_dataGridViewExport_DataError);
                this.m_dataGridViewExport.KeyDown += new KeyEventHandler(m_dataGridViewExport_KeyDown);
                this.m_dataGridViewExport.RowsAdded += new DataGridViewRowsAddedEventHandler(m_dataGridViewExport_RowsAdded);
                this.m_dataGridViewExport.RowsRemoved += new DataGridViewRowsRemovedEventHandler(m_dataGridViewExport_RowsRemoved);
                this.m_dataGridViewExport.CellClick += new DataGridViewCellEventHandler(m_dataGridViewExport_CellClick);
                this.m_buttonExport.Click += new EventHandler(m_buttonExport_Click);
                this.m_buttonClose.Click += new EventHandler(m_buttonClose_Click);

                // The grid is still empty at this point, so each of these evaluates to false;
                // RowsAdded, RowsRemoved and SelectionChanged keep them current afterwards.
                this.m_buttonExport.Enabled = this.m_dataGridViewExport.Rows.Count > 0;
                this.m_toolStripButtonSelectAll.Enabled = this.m_dataGridViewExport.Rows.Count > 0;
                this.m_toolStripButtonSelectInverse.Enabled = this.m_dataGridViewExport.Rows.Count > 0;
                this.m_toolStripButtonDelete.Enabled = this.m_dataGridViewExport.SelectedRows.Count > 0;
                this.m_toolButtonGiveSameValue.Enabled = this.m_dataGridViewExport.SelectedRows.Count > 0;

                // With nothing selected the whole parameter panel starts disabled; EnableControls
                // takes over once SelectionChanged runs ReSetRightInfos.
                if (this.m_dataGridViewExport.SelectedRows.Count == 0)
                {
                    this.m_checkBoxExportingExternalData.Enabled = false;
                    this.m_checkBoxExportingGeoTransformFile.Enabled = false;
                    this.m_comboBoxCADVersion.Enabled = false;
                    this.m_textBoxCompression.Enabled = false;
                    this.m_textBoxWithButtonWorldFile.Enabled = false;
                    this.m_textBoxPassword.Enabled = false;
                    this.m_textBoxConfirmPassword.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged as a stack trace to the application output, the same
                // pattern many methods here follow, so callers of these helpers do not see the
                // exception.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

  
        #region 事件处理

        /// <summary>
        /// Starting the edit on the first click, with selectAll false, lets a combo box or text
        /// cell respond without a second click; any exception from BeginEdit is swallowed.
        /// </summary>
        private void m_dataGridViewExport_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                this.m_dataGridViewExport.BeginEdit(false);
            }
            catch
            {

            }
        }

        /// <summary>
        /// 设置界面文字
        /// </summary>
        private void textExport_Load(object sender, EventArgs e)
        {
            try
            {
                // Localized texts replace the designer placeholders at Load; then the datasets
                // active in the application become the initial rows.
                this.ProcessUIString();

                //如果构造集合中没有数据集，则使用地图窗口下激活的数据集构造gird
                if(Application.ActiveDatasets.Length > 0)
                {
                    // While this flag is true, AddRows drops datasets whose type the current
                    // target format cannot take. It is reset right after, so rows added later
                    // through the browser dialog are not filtered that way.
                    this.m_isDefaultDatasets = true;
                    this.AddRows(Application.ActiveDatasets);
                    this.m_isDefaultDatasets = false;
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 本地方法

        /// <summary>
        /// 初始化可以支持的数据类型
        /// </summary>
        private void FillSupportedDatasetTypes()
        {
            try
            {
                // Clearing first makes a repeated call leave the same list. These 17 types are the
                // only ones AddRows accepts, and for FileType.None or any format without its own
                // case GetDatasetTypesWithFileType returns this whole list.
                m_allSupportedDatasetTypes.Clear();

                m_allSupportedDatasetTypes.Add(DatasetType.Line);
                m_allSupportedDatasetTypes.Add(DatasetType.Point);
                m_allSupportedDatasetTypes.Add(DatasetType.Region);
                m_allSupportedDatasetTypes.Add(DatasetType.Text);
                m_allSupportedDatasetTypes.Add(DatasetType.CAD);
                m_allSupportedDatasetTypes.Add(DatasetType.Grid);
                m_allSupportedDatasetTypes.Add(DatasetType.Image);
                m_allSupportedDatasetTypes.Add(DatasetType.ParametricLine);
                m_allSupportedDatasetTypes.Add(DatasetType.ParametricRegion);
                m_allSupportedDatasetTypes.Add(DatasetType.Tabular);
                m_allSupportedDatasetTypes.Add(DatasetType.Point3D);
                m_allSupportedDatasetTypes.Add(DatasetType.Region3D);
                m_allSupportedDatasetTypes.Add(DatasetType.Line3D);
                m_allSupportedDatasetTypes.Add(DatasetType.LineM);
                m_allSupportedDatasetTypes.Add(DatasetType.Network);
                m_allSupportedDatasetTypes.Add(DatasetType.Network3D);
                m_allSupportedDatasetTypes.Add(DatasetType.Model);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化CAD版本号
        /// </summary>
        private void FillComboBoxCADVersion()
        {
            try
            {
                // The items are boxed CADVersion values, not strings, which is why FillRightInfos
                // and the SelectedIndexChanged handler cast items back to CADVersion.
                this.m_comboBoxCADVersion.Items.Clear();
                this.m_comboBoxCADVersion.Items.Add(CADVersion.CAD12);
                this.m_comboBoxCADVersion.Items.Add(CADVersion.CAD13);
                this.m_comboBoxCADVersion.Items.Add(CADVersion.CAD14);
                this.m_comboBoxCADVersion.Items.Add(CADVersion.CAD2000);
                this.m_comboBoxCADVersion.Items.Add(CADVersion.CAD2004);
                this.m_comboBoxCADVersion.Items.Add(CADVersion.CAD2007);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置目标格式的字符串
        /// </summary>
        private void ProcessUIString()
        {
            try
            {
                // Replaces the designer's captions, headers and toolbar images with resource texts
                // and images; it runs from Load, after InitializeComponent has set the
                // placeholders.
                this.Text = ConversionResources.String_FormExport_FormText;
                this.m_buttonClose.Text = Resources.String_Button_Close;
                this.m_buttonExport.Text = Resources.String_Button_Export;
                this.m_checkBoxCloseAfterEnd.Text = ConversionResources.String_FormExport_CheckBoxCloseAfterEnd;
                this.m_checkBoxExportingGeoTransformFile.Text = ConversionResources.String_FormExport_CheckBoxExportingGeoTransformFile;
                this.m_checkBoxExportingExternalData.Text = ConversionResources.String_FormExport_CheckBoxExportingExternalData;
                this.m_clmDatasetType.HeaderText = Resources.String_ColumnHeader_Dataset;
                this.m_clmFileType.HeaderText = ConversionResources.String_FormExport_ClmExportType;
                this.m_clmOverwrite.HeaderText = ConversionResources.String_FormExport_ClmOverwrite;
                this.m_clmState.HeaderText = ConversionResources.String_FormExport_ClmExportState;
                this.m_clmTargetName.HeaderText = ConversionResources.String_FormExport_ClmTargetName;
                this.m_clmTargetPath.HeaderText = ConversionResources.String_FormExport_ClmTargetPath;
                this.m_groupBoxParameter.Text = Resources.String_GroupBox_ParamSetting;
                this.m_labelCADVersion.Text = ConversionResources.String_FormExport_LabelCADVersion;
                this.m_labelCompression.Text = ConversionResources.String_FormExport_LabelCompression;
                this.m_labelWorldFile.Text = ConversionResources.String_FormExport_LabelWorldFile;
                this.m_labelPassword.Text = CoreResources.String_Password + ":";
                this.m_labelConfirmPassword.Text = ConversionResources.String_ConfirmPassword;
                this.m_toolButtonGiveSameValue.Text = Resources.String_ToolBar_Advanced;
                this.m_toolButtonGiveSameValue.ToolTipText = Resources.String_ToolBar_Advanced;
                this.m_toolStripButtonAddDataset.Text = Resources.String_ToolBar_Add;
                this.m_toolStripButtonDelete.Text = Resources.String_ToolBar_Remove;
                this.m_toolStripButtonSelectAll.Text = Resources.String_ToolBar_SelectAll;
                this.m_toolStripButtonSelectInverse.Text = Resources.String_ToolBar_SelectInverse;
                this.m_toolStripButtonSelectAll.Image = Resources.Image_ToolButton_SelectAll;
                this.m_toolStripButtonSelectInverse.Image = Resources.Image_ToolButton_SelectInverse;
                this.m_toolStripButtonDelete.Image = Resources.Image_ToolButton_Delete;
                this.m_toolStripButtonAddDataset.Image = Resources.Image_ToolButton_AddDataset;
                this.m_toolButtonGiveSameValue.Image = Resources.Image_ToolButton_Setting;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 导出Threads
        /// </summary>
        private void NewProcessing()
        {
            try
            {
                // Runs a message loop for the progress form on the calling thread and returns only
                // when that form closes; without a progress form it does nothing.
                if (m_progressForm != null)
                {
                    System.Windows.Forms.Application.Run(m_progressForm);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 释放进度条对象
        /// </summary>
        private void DisposeProgressForm()
        {
            try
            {
                // Closes and then disposes the progress form. _FormExport_FormClosed queues this
                // onto the progress form with BeginInvoke, so both calls run on the thread that
                // owns the form's handle.
                this.m_progressForm.Close();
                this.m_progressForm.Dispose();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更新整体进度条与子进度条的值
        /// </summary>
        /// <param name="totalPercent">整体进度条值</param>
        /// <param name="subPercent">子进度条值</param>
        private void UpdateProgressValue(int totalPercent, int total, int subPercent)
        {
            try
            {
                // Both resource format strings are filled from the numbers passed in: subPercent
                // for the current row, totalPercent and the row count for the whole run. The
                // remaining time passed is always TimeSpan.Zero. dataExport_Stepped posts this
                // method to the progress form with BeginInvoke.
                this.m_progressForm.UpdateProgress(this.Text, string.Format(ConversionResources.String_ProgressControl_SubImportProgress, subPercent)
                    , subPercent
                    , string.Format(ConversionResources.String_ProgressControl_TotalImportProgress, totalPercent, total)
                    , totalPercent
                    , TimeSpan.Zero);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 按钮响应事件
        private void m_buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_dataGridViewExport_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Commit mode writes the pending value into the cell now, which raises
                // CellValueChanged; a failure is logged rather than shown.
                m_dataGridViewExport.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_dataGridViewExport_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling the event keeps DataGridView from showing its default error dialog, for
            // instance for a combo box cell value that is not among its items; the grid cancels
            // the failed operation quietly.
            e.Cancel = true;
        }

        /// <summary>
        /// 释放进度条对象
        /// </summary>
        private void _FormExport_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Disposal is posted to the progress form with BeginInvoke, which needs a created
                // handle, hence the IsHandleCreated check; a progress form whose handle was never
                // created is left alone.
                if (this.m_progressForm != null && this.m_progressForm.IsHandleCreated)
                {
                    this.m_progressForm.BeginInvoke(new DisposeProgressFormDelegate(this.DisposeProgressForm));
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        private void m_dataGridViewExport_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The column under the pointer decides the action: the target path column opens a
            // folder picker, the name column starts editing, the file type column does nothing
            // here, and any other hit outside the header, including the empty area below the rows
            // where the column index is -1, opens the dataset browser to add rows.
            if (e.Button == MouseButtons.Left)
            {
                DataGridView.HitTestInfo htInfo = this.m_dataGridViewExport.HitTest(e.X, e.Y);

                if (htInfo.Type != DataGridViewHitTestType.ColumnHeader && htInfo.ColumnIndex == this.m_clmTargetPath.Index)
                {
                    FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                    folderBrowserDialog.Description = "\n" + ConversionResources.String_FolderBrowserDialog_Description;

                    // Seeding SelectedPath with the cell's current folder makes the dialog open at
                    // the row's present target.
                    DataGridViewCell cell = this.m_dataGridViewExport[htInfo.ColumnIndex, htInfo.RowIndex];
                    if (cell.Value != null)
                    {
                        folderBrowserDialog.SelectedPath = cell.Value.ToString();
                    }

                    // Writing the chosen folder into the cell raises CellValueChanged, which
                    // rebuilds the tag's TargetFilePath from this folder and the name column;
                    // EndEdit then leaves edit mode.
                    if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                    {
                        cell.Value = folderBrowserDialog.SelectedPath;
                        this.m_dataGridViewExport.EndEdit();
                    }
                }
                else if (htInfo.Type != DataGridViewHitTestType.ColumnHeader && htInfo.ColumnIndex != this.m_clmFileType.Index && htInfo.ColumnIndex != m_clmTargetName.Index)
                {
                    AddRowsWithDialog();
                }
                else if (htInfo.Type != DataGridViewHitTestType.ColumnHeader && htInfo.ColumnIndex == this.m_clmTargetName.Index)
                {
                    // The name column is the one text column left editable; the path column is
                    // read-only and changes only through the folder dialog above.
                    this.m_dataGridViewExport.BeginEdit(false);
                }
            }
        }

        /// <summary>
        /// 当表格中的单元格值改变时触发；如果当前右侧属性中当前针对的某个数据集，和当前单元格的设置不一致才更新
        /// 这个方法不能包含“表格选中行改变和初始化”时调用，因为“右侧属性只绑定选中行的第一行的设置”
        /// </summary>
        private void m_dataGridViewExport_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header events arrive with RowIndex -1 and have no row tag, so they are ignored.
                if (e.RowIndex != -1)
                {
                    DataGridViewRow r = m_dataGridViewExport.Rows[e.RowIndex];

                    //获取当前绑定的数据集的导出设置
                    ExportSetting exportSetting = (r.Tag as _ExportSettingTag).ExportSetting;
                  
                    // A path or name edit rebuilds the full target as folder, separator and name,
                    // adding the resource separator only when the folder does not already end with
                    // it, so a folder typed with or without a trailing separator yields the same
                    // path.
                    if (e.ColumnIndex == m_clmTargetName.Index || e.ColumnIndex == m_clmTargetPath.Index)
                    {
                        //缓存被修改
                        string targetFilePath = m_dataGridViewExport[m_clmTargetPath.Index, e.RowIndex].Value.ToString();
                        if (!targetFilePath.EndsWith(ConversionResources.String_PathSeparator))
                        {
                            targetFilePath = targetFilePath + ConversionResources.String_PathSeparator;
                        }
                        string fullFilePath = targetFilePath + m_dataGridViewExport[m_clmTargetName.Index, e.RowIndex].Value.ToString();
                        exportSetting.TargetFilePath = fullFilePath;
                    }
                    else if (e.ColumnIndex == m_clmOverwrite.Index)
                    {
                        //缓存被修改
                        exportSetting.IsOverwrite = (bool)m_dataGridViewExport[m_clmOverwrite.Index, e.RowIndex].Value;
                    }
                    else if (e.ColumnIndex == m_clmFileType.Index)
                    {
                        //缓存被修改
                        DataGridViewComboBoxCell cell = m_dataGridViewExport[m_clmFileType.Index, e.RowIndex] as DataGridViewComboBoxCell;
                        // The cell holds a display description, which is mapped back to a
                        // FileType; a description that maps to None leaves the setting unchanged.
                        // A real change reruns ReSetRightInfos, because the selection's file-type
                        // group, and with it the enabled parameters, may now differ.
                        FileType fileType = DataFileTypeInfo.GetFileTypeByDescription(cell.Value.ToString());
                        if (fileType != FileType.None)
                        {
                            exportSetting.TargetFileType = fileType;
                            this.ReSetRightInfos();
                        }
                    }

                    //如果是要更新目标名称，就要先按Enter退出编辑，然后修改dataset的Name，再触发刷新操作
                    //先结束编辑并提交的值
                    if (e.ColumnIndex != m_clmTargetName.Index)
                    {
                        // Edits of other columns are committed right away; the name column stays
                        // in edit mode so the user finishes typing before the value is taken.
                        m_dataGridViewExport.EndEdit();
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Maps a target type to the function id DoExport reports to UserInfoManage for the row;
        /// None and every type without a case give FunctionID.None.
        /// </summary>
        private FunctionID GetFunID(FileType type)
        {
            FunctionID functionID = FunctionID.None;

            switch(type)
            {
                case FileType.None:
                    functionID = FunctionID.None;
                    break;
                case FileType.DWG:
                    functionID = FunctionID.ExportDWG;
                    break;
                case FileType.DXF:
                    functionID = FunctionID.ExportDXF;
                    break;
                case FileType.VCT:
                    functionID = FunctionID.VCTExport;
                    break;
                case FileType.E00:
                    functionID = FunctionID.ExportE00;
                    break;
                case FileType.SHP:
                    functionID = FunctionID.ExportSHP;
                    break;
                case FileType.TAB:
                    functionID = FunctionID.ExportTAB;
                    break;
                case FileType.MIF:
                    functionID = FunctionID.ExportMIF;
                    break;
                case FileType.WOR:
                    functionID = FunctionID.ExportWOR;
                    break;
                case FileType.DGN:
                    functionID = FunctionID.ExportDGN;
                    break;
                case FileType.GJB:
                    functionID = FunctionID.GJBExport;
                    break;
                case FileType.FileGDBVector:
                    functionID = FunctionID.ExportFileGDBVector;
                    break;
                case FileType.TEMSVector:
                    functionID = FunctionID.ExportTEMSVector;
                    break;
                case FileType.TEMSBuildingVector:
                    functionID = FunctionID.ExportTEMSBuildingVector;
                    break;
                case FileType.GML:
                    functionID = FunctionID.ExportGML;
                    break;
                case FileType.KML:
                    functionID = FunctionID.ExportKML;
                    break;
                case FileType.KMZ:
                    functionID = FunctionID.ExportKMZ;
                    break;
                case FileType.MAPGIS:
                    functionID = FunctionID.ExportMAPGIS;
                    break;
                case FileType.PersonalGDBVector:
                    functionID = FunctionID.PersonalGDBVectorExport;
                    break;
                case FileType.CSV:
                    functionID = FunctionID.ExportCSV;
                    break;
                case DataFileTypeInfo.ExcelType:
                    functionID = FunctionID.ImportFileExcel;
                    break;
                case FileType.SimpleJson:
                    functionID = FunctionID.SimpleJsonExport;
                    break;
                case FileType.GEOJSON:
                    functionID = FunctionID.GeoJsonExport;
                    break;
                case FileType.OSM:
                    functionID = FunctionID.OSMExport;
                    break;
                case FileType.GPX:
                    functionID = FunctionID.GPXExport;
                    break;
                case FileType.IMG:
                    functionID = FunctionID.ExportIMG;
                    break;
                case FileType.TIF:
                    functionID = FunctionID.ExportTIF;
                    break;
                case FileType.BMP:
                    functionID = FunctionID.ExportBMP;
                    break;
                case FileType.JPG:
                    functionID = FunctionID.ExportJPG;
                    break;
                case FileType.PNG:
                    functionID = FunctionID.ExportPNG;
                    break;
                case FileType.GIF:
                    functionID = FunctionID.ExportGIF;
                    break;
                case FileType.MrSID:
                    functionID = FunctionID.MrSIDExport;
                    break;
                case FileType.GRD:
                    functionID = FunctionID.ExportGRD;
                    break;
                case FileType.ECW:
                    functionID = FunctionID.ECWExport;
                    break;
                case FileType.BIL:
                    functionID = FunctionID.ExportBIL;
                    break;
                case FileType.TEMSClutter:
                    functionID = FunctionID.ExportTEMSClutter;
                    break;
                case FileType.USGSDEM:
                    functionID = FunctionID.ExportUSGSDEM;
                    break;
                case FileType.GBDEM:
                    functionID = FunctionID.ExportGBDEM;
                    break;
                case FileType.LIDAR:
                    functionID = FunctionID.ExportLIDAR;
                    break;
                case FileType.SIT:
                    functionID = FunctionID.ExportSIT;
                    break;
                case FileType.ModelX:
                    functionID = FunctionID.ExportModelX;
                    break;
                case FileType.Model3DS:
                    functionID = FunctionID.Model3DSExport;
                    break;
                default:
                    break;
            }

            return functionID;
        }

        /// <summary>
        /// 导出执行的方法
        /// </summary>
        /// <returns></returns>
        private bool DoExport()
        {
            // Passed to the progress form's DoWork; it walks every row from the top, resolves the
            // typed setting, exports it through DataExport or DoExportExcel, times the run, writes
            // the state column and an output message, and reports success or failure to
            // UserInfoManage. It returns m_isExecuting, which turns false only when a cancel stops
            // the loop, so a failed row alone does not make it return false; an exception escaping
            // the loop also returns false.
            ExportResult result = null;
            bool succeed = false;
            bool succeedExcel = false;

            FunctionID funID = FunctionID.None;

            try
            {
                // Clears the library's error list so the up to five errors read after the loop
                // belong to this run.
                SuperMap.Data.Toolkit.ClearErrors();

                int count = this.m_dataGridViewExport.RowCount;

                //是否正在执行
                this.m_isExecuting = true;

                //数据集列表中记录当前数据集所在的行数；
                this.m_currentRowIndex = -1;

                // m_currentRowIndex was just set to -1, so the loop always starts at row 0 and
                // exports every row, including rows already marked as succeeded.
                for (int i = m_currentRowIndex + 1; i < count; i++)
                {
                    //如果终止了则不继续执行下面操作了
                    if (!this.m_isExecuting)
                    {
                        // Checked once per row, so a cancel takes effect between rows; a row in
                        // progress is stopped through e.Cancel in dataExport_Stepped instead.
                        break;
                    }

                    // Resets the previous row's tint before moving on; the first row has none. The
                    // last row keeps its tint until the next Export click clears it.
                    if (this.m_currentRowIndex != -1)
                    {
                        this.InvokeSetRowColor(this.m_dataGridViewExport.Rows[this.m_currentRowIndex], Color.White);
                    }
                    this.m_currentRowIndex = i;
                    DataGridViewRow r = this.m_dataGridViewExport.Rows[i];
                    _ExportSettingTag tag = r.Tag as _ExportSettingTag;

                    // Rows without a tag or a setting are skipped and their state column is left
                    // as it was.
                    if (tag != null && tag.ExportSetting != null)
                    {
                        ExportSetting exportSetting = tag.ExportSetting;

                        // UserInfoManage gets the run and start notifications before the export
                        // and success or failure afterwards, all with the same id.
                        funID = this.GetFunID(exportSetting.TargetFileType);
                        Application.ActiveApplication.UserInfoManage.FunctionRun(funID);
                        Application.ActiveApplication.UserInfoManage.FunctionStart(funID);

                        // A format builder adds the panel options kept on the tag. Without one,
                        // the ExportSettinginfo that AddRows created is copied field by field into
                        // a plain ExportSetting, keeping its charset and ignored field names.
                        if (this.m_getCorrespondingExportSettingFuncs.ContainsKey(tag.ExportSetting.TargetFileType))
                        {
                            exportSetting = this.m_getCorrespondingExportSettingFuncs[exportSetting.TargetFileType].Invoke(tag);
                        }
                        else
                        {
                            ExportSettinginfo info = tag.ExportSetting as ExportSettinginfo;
                            if (info != null)
                            {
                                exportSetting = new ExportSetting();
                                exportSetting.IsOverwrite = info.IsOverwrite;
                                exportSetting.SourceData = info.SourceData;
                                exportSetting.TargetFilePath = info.TargetFilePath;
                                exportSetting.TargetFileType = info.TargetFileType;
                                exportSetting.TargetFileCharset = info.TargetFileCharset;
                                exportSetting.IgnoreFieldNames = info.IgnoreFieldNames;
                            }
                        }

                       //计时
                        System.Diagnostics.Stopwatch watch = null;
                        double secondTime = 0;

                        try
                        {
                            watch = new System.Diagnostics.Stopwatch();
                            watch.Start();

                            // Only the Excel type is written by this form; every other type, CSV
                            // included, goes through DataExport.
                            if (exportSetting.TargetFileType == DataFileTypeInfo.ExcelType)
                            {
                                succeedExcel = DoExportExcel(exportSetting);
                            }
                            else //其他格式使用FileType默认的处理方法
                            {
                                DataExport dataExport = new DataExport();

                                try
                                {
                                    dataExport.ExportSettings.Add(exportSetting);

                                    // The Stepped handler is attached only for this one run, and
                                    // the row is tinted while it exports; the finally block
                                    // detaches the handler and disposes the exporter whether Run
                                    // returns or throws.
                                    dataExport.Stepped += dataExport_Stepped;
                                    this.InvokeSetRowColor(r, Color.AliceBlue);
                                    result = dataExport.Run();
                                }
                                finally
                                {
                                    dataExport.Stepped -= dataExport_Stepped;

                                    //Dispose m_dataExport
                                    dataExport.Dispose();
                                }
                            }
                        }
                        finally
                        {
                            if (watch != null)
                            {
                                watch.Stop();
                                // Elapsed time in seconds to two decimals, for example 1234 ms
                                // gives 1.23; it appears in the success message.
                                secondTime = Math.Round(watch.ElapsedMilliseconds * 1.0 / 1000, 2);
                            }
                        }

                        //导出后状态更新。
                        try
                        {
                            if (exportSetting.TargetFileType == DataFileTypeInfo.ExcelType)
                            {
                                // An Excel row counts as succeeded only when DoExportExcel
                                // returned true and the user did not cancel.
                                if (!this.m_progressForm.IsCancel)
                                {
                                    if (succeedExcel)
                                    {
                                        r.Cells[m_clmState.Index].Value = ConversionResources.String_FormImport_Succeed;
                                        string info = string.Format(ConversionResources.String_FormExport_OutPutInfoTwo, (exportSetting.SourceData as Dataset).Name +
                                        "@" + (exportSetting.SourceData as Dataset).Datasource.Alias,
                                        exportSetting.TargetFilePath + ConversionResources.String_ExcelFilter,
                                        secondTime);
                                        Application.ActiveApplication.Output.Output(info, InfoType.Dialog);
                                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(funID);
                                    }
                                }

                                // This check is separate from the one above, so a cancel after a
                                // successful write still ends with the row marked not succeeded.
                                if(!succeedExcel || this.m_progressForm.IsCancel)
                                {
                                    r.Cells[m_clmState.Index].Value = ConversionResources.String_FormImport_NotSucceed;
                                    string info = string.Format(ConversionResources.String_FormExport_OutPutInfoOne, (exportSetting.SourceData as Dataset).Name +
                                    "@" + (exportSetting.SourceData as Dataset).Datasource.Alias);
                                    Application.ActiveApplication.Output.Output(info, InfoType.Dialog);
                                    Application.ActiveApplication.UserInfoManage.FunctionFailed(funID);
                                }
                            }
                            else
                            {
                                if (result != null)
                                {
                                    // DataExport was given exactly one setting, so one entry in
                                    // SucceedSettings means this row succeeded and anything else
                                    // is reported as a failure. A null result writes no state for
                                    // the row.
                                    if (result.SucceedSettings.Length == 1)
                                    {
                                        r.Cells[m_clmState.Index].Value = ConversionResources.String_FormImport_Succeed;
                                        string info = string.Format(ConversionResources.String_FormExport_OutPutInfoTwo, (exportSetting.SourceData as Dataset).Name +
                                        "@" + (exportSetting.SourceData as Dataset).Datasource.Alias,
                                        exportSetting.TargetFilePath + "." + exportSetting.TargetFileType.ToString(),
                                        secondTime);

                                        // ModelX reports the output folder, the directory part of
                                        // TargetFilePath, rather than a file name with the type
                                        // appended.
                                        if (exportSetting.TargetFileType == FileType.ModelX)
                                        {
                                            info = string.Format(
                                                            ConversionResources.String_FormExport_OutPutInfoThree_ModelX, 
                                                            (exportSetting.SourceData as Dataset).Name + "@" + (exportSetting.SourceData as Dataset).Datasource.Alias,
                                                            ConversionResources.String_FileTypeModelX,
                                                            Path.GetDirectoryName(exportSetting.TargetFilePath),
                                                            secondTime);
                                        }

                                        Application.ActiveApplication.Output.Output(info, InfoType.Dialog);
                                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(funID);
                                    }
                                    else
                                    {
                                        r.Cells[m_clmState.Index].Value = ConversionResources.String_FormImport_NotSucceed;

                                        string info = string.Format(ConversionResources.String_FormExport_OutPutInfoOne, (exportSetting.SourceData as Dataset).Name +
                                        "@" + (exportSetting.SourceData as Dataset).Datasource.Alias);
                                        Application.ActiveApplication.Output.Output(info, InfoType.Dialog);
                                        Application.ActiveApplication.UserInfoManage.FunctionFailed(funID);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception while reporting, for example a source that is not a
                            // Dataset so the name lookup fails, marks the row as not succeeded and
                            // logs the exception under this row's function id.
                            r.Cells[m_clmState.Index].Value = ConversionResources.String_FormImport_NotSucceed;
                            Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
                        }
                    }
                }
                // True unless a cancel cleared m_isExecuting; the Export click combines it with
                // m_currentRowIndex reaching the last row to decide whether to close the form.
                succeed = this.m_isExecuting;
                // Up to five of the library's latest errors are echoed to the output window after
                // all rows have run.
                ErrorInfo[] errors = SuperMap.Data.Toolkit.GetLastErrors(5);
                for (int i = 0; i < errors.Length; i++)
                {
                    Application.ActiveApplication.Output.Output(errors[i].Message);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            return succeed;
        }

        /// <summary>
        /// Records handled so far in the current Excel export; DoExportExcel resets it per dataset
        /// and DataTableToExcel advances the same counter.
        /// </summary>
        private int m_currentCount = 0;
        /// <summary>
        /// Last whole percent sent as a progress step, compared against each new percent so a step
        /// is sent only when the value changes.
        /// </summary>
        private int m_recordPerccent = 0;

        /// <summary>
        /// 导出为Excel的代码
        /// </summary>
        private bool DoExportExcel(ExportSetting exportSetting)
        {
            // Writes one vector dataset into a spreadsheet at TargetFilePath plus the Excel
            // extension resource, with a header row of field names and every value stored as text.
            // It fails with a message when the file exists and overwrite is off, when the record
            // count exceeds MaxRecordCount, or when there are no records. Records are buffered in
            // an array and flushed through CreateSpreadsheetWorkBook, which reopens the file each
            // time; progress goes through dataExport_Stepped and a cancel deletes the partial
            // file.
            m_currentCount = 0;
            m_recordPerccent = 0;
            bool succeed = true;

            try
            {
                if (File.Exists(exportSetting.TargetFilePath + ConversionResources.String_ExcelFilter) && !exportSetting.IsOverwrite)
                {
                    string info = string.Format(ConversionResources.String_FileExist, exportSetting.TargetFilePath + ConversionResources.String_ExcelFilter);
                    Application.ActiveApplication.Output.Output(info);
                    succeed = false;
                }
                else
                {
                    var datasetVector = exportSetting.SourceData as DatasetVector;
                    if(datasetVector != null)
                    {
                        //创建文件
                        if (File.Exists(exportSetting.TargetFilePath + ConversionResources.String_ExcelFilter))
                        {
                            // With overwrite on, the existing file is deleted first because
                            // SpreadsheetDocument.Create below builds a fresh package.
                            File.Delete(exportSetting.TargetFilePath + ConversionResources.String_ExcelFilter);
                        }

                        // A null attribute filter queries all records with a static cursor;
                        // RecordCount then drives the checks, the sheet arithmetic and the
                        // percentages below.
                        QueryParameter param = new QueryParameter();
                        param.AttributeFilter = null;
                        param.CursorType = CursorType.Static;
                        Recordset recordset = datasetVector.Query(param);

                        var fields = recordset.GetFieldInfos();
                        // Counts above MaxRecordCount are rejected before anything is written, so
                        // the output never needs more than one sheet; an empty dataset is rejected
                        // as well, which also keeps the percentage division below from dividing by
                        // zero.
                        if(recordset.RecordCount > MaxRecordCount)
                        {
                            string info = string.Format(ConversionResources.String_BeyondRecordCount, datasetVector.Name + "@" + datasetVector.Datasource.Alias);
                            Application.ActiveApplication.Output.Output(info);
                            succeed = false;
                        }
                        else if (recordset.RecordCount == 0)
                        {
                            string info = string.Format(ConversionResources.String_RecordCountNull, datasetVector.Name + "@" + datasetVector.Datasource.Alias);
                            Application.ActiveApplication.Output.Output(info);
                            succeed = false;
                        }
                        else
                        {
                            //创建文件使用的是主线程，不能放到线程中处理，会提示没有创建权限，有些操作必须在主线程上执行
                            dataExport_Stepped(this, new ExportSteppedEventArgs(c_totalPercent, 0, exportSetting, recordset.RecordCount, true));

                            // Ceiling division of the record count by MaxRecordCount; with the cap
                            // above it comes to 1, e.g. 40000 records give 0 + 1 and exactly
                            // 100000 records give 1 with no remainder.
                            int sheetCount = recordset.RecordCount % MaxRecordCount == 0 ? recordset.RecordCount / MaxRecordCount : recordset.RecordCount / MaxRecordCount + 1;

                            int currentSheetIndex = 1;
                            
                            // Buffer sized for a full sheet; each flush passes only the first
                            // currentIndex rows and then replaces the buffer with a new array.
                            string[,] sourceValues = new string[MaxRecordCount, recordset.FieldCount];

                            int currentIndex = 0;

                            string fileName = exportSetting.TargetFilePath + ConversionResources.String_ExcelFilter;

                            // Header titles are the field names in field order, matching the
                            // columns read by GetFieldValue(i) below.
                            string[] headtitles = new string[recordset.FieldCount];
                            for (int headindex = 0; headindex < recordset.FieldCount; headindex++)
                            {
                                headtitles[headindex] = fields[headindex].Name;
                            }

                            //创建文件，构造WorkBook,头标题
                            var document = DocumentFormat.OpenXml.Packaging.SpreadsheetDocument.Create(fileName, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook);
                            // The package is created with an empty Sheets list and closed at once;
                            // CreateSpreadsheetWorkBook reopens the file on every flush and adds
                            // the worksheet itself.
                            DocumentFormat.OpenXml.Packaging.WorkbookPart workbook = document.AddWorkbookPart();
                            workbook.Workbook = new DocumentFormat.OpenXml.Spreadsheet.Workbook();
                            workbook.Workbook.AppendChild(new DocumentFormat.OpenXml.Spreadsheet.Sheets());
                            document.WorkbookPart.Workbook.Save();
                            document.Close();
                            document.Dispose();

                            object fieldValue = null;
                            while (!recordset.IsEOF)
                            {
                                for (int i = 0; i < recordset.FieldCount; i++)
                                {
                                    fieldValue = recordset.GetFieldValue(i);
                                    // A null value becomes an empty string, so
                                    // CreateSpreadsheetWorkBook can call ToString on every
                                    // buffered entry.
                                    if (fieldValue != null)
                                    {
                                        sourceValues[currentIndex, i] = fieldValue.ToString();
                                    }
                                    else
                                    {
                                        sourceValues[currentIndex, i] = string.Empty;
                                    }
                                }
                                //处理记录后索引加1
                                currentIndex ++;
                                //每100000行创建一个sheet
                                if (currentIndex == MaxRecordCount && currentSheetIndex < sheetCount || currentSheetIndex == sheetCount && (currentIndex == MaxRecordCount || currentIndex == recordset.RecordCount % MaxRecordCount))
                                {
                                    // Flush rule: a full buffer on a sheet before the last, or on
                                    // the last sheet a full buffer or exactly the remainder. For
                                    // 40000 records the single sheet flushes when currentIndex
                                    // reaches 40000, and since m_currentCount is still 39999 here,
                                    // the sheet index is 39999 / 100000 + 1 = 1.
                                    int sheetIndex = m_currentCount / MaxRecordCount + 1;

                                    CreateSpreadsheetWorkBook(fileName, sourceValues, sheetIndex, "Sheet" + sheetIndex.ToString(), currentIndex, headtitles);
                                    currentSheetIndex++;
                                    currentIndex = 0;
                                    sourceValues = new string[MaxRecordCount, recordset.FieldCount];
                                }
                                m_currentCount++;

                                //处理进度信息，控制Step不要过多
                                var tempPercent = m_currentCount * c_totalPercent / recordset.RecordCount;
                                // Integer percent of records done, e.g. 250 of 1000 gives 25; a
                                // step is sent only when the whole percent changes, which caps the
                                // updates at about 100 per dataset.
                                if (tempPercent != m_recordPerccent)
                                {
                                    m_recordPerccent = tempPercent;
                                    dataExport_Stepped(this, new ExportSteppedEventArgs(c_totalPercent, m_recordPerccent, exportSetting, recordset.RecordCount, true));
                                }
                                // A cancel stops reading, marks the export as failed and deletes
                                // the partly written file; rows still in the buffer are dropped.
                                if (m_progressForm.IsCancel)
                                {
                                    succeed = false;
                                    File.Delete(exportSetting.TargetFilePath + ConversionResources.String_ExcelFilter);
                                    break;
                                }
                                recordset.MoveNext();
                            }
                        }

                        // Reached after success, rejection and cancel alike, so the recordset is
                        // closed in each of those cases.
                        recordset.Close();
                        recordset.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one rethrown by CreateSpreadsheetWorkBook, logs only the
                // message and makes the dataset count as failed.
                Application.ActiveApplication.Output.Output(ex.Message);
                succeed = false;
            }

            return succeed;
        }

        /// <summary>
        /// Appends rowCount buffered rows to the worksheet whose SheetId equals sheetIndex. A
        /// missing worksheet is created with a Sheet entry named sheetName, a header at row 1 and
        /// data from row 2; an existing one gets rows after those it holds. Cells are typed
        /// CellValues.String with A1-style references, the sheet dimension is set, and the workbook
        /// is saved and closed, so each call is one full open, edit and save cycle.
        /// </summary>
        private void CreateSpreadsheetWorkBook(string filePath, string[,] sourceData, int sheetIndex, string sheetName, int rowCount, string[] headtitle)
        {
            try
            {
                WorkbookPart workbookPart = null;
                Sheets sheets = null;
                SheetData sheetData = null;
                // Opened for editing; the file made by DoExportExcel must already exist and
                // contain a Sheets element for workbookPart.Workbook.Sheets to be usable.
                SpreadsheetDocument spreadsheetDocument = SpreadsheetDocument.Open(filePath, true);
                workbookPart = spreadsheetDocument.WorkbookPart;
                sheets = workbookPart.Workbook.Sheets;

                string sheetId = sheetIndex.ToString();
                WorksheetPart worksheetPart = null;
                Row row = null;
                Cell cell = null;
                string cellText = string.Empty;
                EnumValue<CellValues> datatype = new EnumValue<CellValues>(CellValues.String);

                // Sheets are matched by the text of their numeric SheetId, so sheet index 1 finds
                // the entry whose SheetId is 1.
                var checkSheet = from s in sheets.Elements<DocumentFormat.OpenXml.Spreadsheet.Sheet>()
                                 where s.SheetId.InnerText == sheetId
                                 select s;

                //如果已经存在则查找Sheet + id 后缀
                if (checkSheet.Count() != 0)
                {
                    // The Sheet entry's relationship id resolves to its worksheet part.
                    worksheetPart = (WorksheetPart)workbookPart.GetPartById(checkSheet.First().Id);
                }

                //代码标识行的行数，方便处理
                int lastRowIndex = 0;
                if(worksheetPart == null)
                {
                    worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
                    worksheetPart.Worksheet = new Worksheet(new SheetData());
                    // The new Sheet links to the part through the relationship id from
                    // GetIdOfPart, and its SheetId is the sheet index, which the lookup above
                    // matches on later calls.
                    DocumentFormat.OpenXml.Spreadsheet.Sheet sheet = new DocumentFormat.OpenXml.Spreadsheet.Sheet { Id = workbookPart.GetIdOfPart(worksheetPart), SheetId = (uint)sheetIndex, Name = sheetName };
                    sheets.AppendChild(sheet);
                    sheetData = worksheetPart.Worksheet.ChildElements[0] as SheetData;

                    //写头标题
                    row = new Row { RowIndex = 1 };
                    // Header row: references run A1, B1, C1 and so on, built from
                    // GetColumnLetterFromIndex(i + 1) and row 1.
                    sheetData.AppendChild(row);
                    for (int i = 0; i < headtitle.Length; i++)
                    {
                        cellText = headtitle[i].ToString();
                        cell = new Cell();
                        cell.CellReference = string.Format("{0}{1}", GetColumnLetterFromIndex(i + 1), lastRowIndex + 1);
                        row.AppendChild(cell);
                        cell.DataType = datatype;
                        cell.CellValue = new CellValue(cellText);
                        cell = null;
                    }
                    //写完头标题后自增
                    lastRowIndex++;

                    //写所有的列
                    for (int i = 0; i < rowCount; i++)
                    {
                        // Data row i goes to sheet row i + 2, below the header; lastRowIndex is
                        // already 1 after the header and advances with each row, so row i = 0 gets
                        // references A2, B2 and so on.
                        row = new Row { RowIndex = (UInt32)(i + 2) };
                        sheetData.AppendChild(row);
                        for (int j = 0; j < sourceData.GetLength(1); j++)
                        {
                            cellText = sourceData[i, j].ToString();
                            cell = new Cell();
                            cell.CellReference = string.Format("{0}{1}", GetColumnLetterFromIndex(j + 1), lastRowIndex + 1);
                            row.AppendChild(cell);
                            cell.DataType = datatype;
                            cell.CellValue = new CellValue(cellText);
                            cell = null;
                        }
                        lastRowIndex++;
                    }
                }
                //已经存在，更新sheet，直接大量更新的会导致界面闪烁
                else
                {
                    //获取sheetdata
                    sheetData = worksheetPart.Worksheet.ChildElements[0] as SheetData;

                    //获得已经写过多少个行
                    int exitRow = sheetData.ChildElements.Count;

                    //下面不能再写头标题，头标题已经存在了
                    for (int i = 0; i < rowCount; i++)
                    {
                        // Appending continues after the rows already in the sheet, header
                        // included; with the header and 500 data rows present, the first new row
                        // gets RowIndex 502.
                        row = new Row { RowIndex = (UInt32)(exitRow + i + 1) };
                        sheetData.AppendChild(row);
                        for (int j = 0; j < sourceData.GetLength(1); j++)
                        {
                            cellText = sourceData[i, j].ToString();
                            cell = new Cell();
                            cell.CellReference = string.Format("{0}{1}", GetColumnLetterFromIndex(j + 1), lastRowIndex + 1);
                            row.AppendChild(cell);
                            cell.DataType = datatype;
                            cell.CellValue = new CellValue(cellText);
                            cell = null;
                        }
                        lastRowIndex++;
                    }
                }

                //设置dimension
                if(lastRowIndex > 0)
                {
                    // The dimension spans A1 to the last column and row; with 3 fields and 40000
                    // data rows plus the header, lastRowIndex is 40001 and the reference is
                    // A1:C40001.
                    worksheetPart.Worksheet.SheetDimension = new DocumentFormat.OpenXml.Spreadsheet.SheetDimension() { Reference = string.Format("A1:{0}{1}", GetColumnLetterFromIndex(sourceData.GetLength(1)), lastRowIndex) };
                }
                else
                {
                    worksheetPart.Worksheet.SheetDimension = new DocumentFormat.OpenXml.Spreadsheet.SheetDimension() { Reference = "A1" };
                }

                // Saving and closing on every call releases the file so the next flush can open it
                // again.
                spreadsheetDocument.WorkbookPart.Workbook.Save();
                spreadsheetDocument.Close();
                spreadsheetDocument.Dispose();
            }
            catch (Exception ex)
            {
                // Errors are logged and passed on, so the caller counts the dataset as failed.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
                throw;
            }
        }

        //根据索引号得到字母索引
        private string GetColumnLetterFromIndex(int columnNumber)
        {
            // Turns a 1-based column number into spreadsheet letters, a base-26 system whose
            // digits run 1 to 26 with no zero. Digits are collected least significant first; a
            // zero digit borrows one from the next place and becomes 26, and a zero left at the
            // top is dropped. Example 28: digits [2, 1] read back as AB; 26: [0, 1] becomes [26,
            // 0], then [26], read as Z. The number must be at least 1 for the digit list to be
            // non-empty.
            string wordIndex = string.Empty;
            int index = 0;
            List<int> nums = new List<int>();
            //26进制，但规则和26有些区别，a应该表示1而不是0
            while (!(columnNumber / 26 == 0 && columnNumber % 26 == 0))
            {
                nums.Add(columnNumber % 26);
                columnNumber = columnNumber / 26;
            }

            //处理规则
            //1、排除余数是0的状态
            for (index = 0; index < nums.Count - 1; index++)
            {
                // Example 52: digits [0, 2] become [26, 1] and read back as AZ.
                if (nums[index] == 0)
                {
                    nums[index + 1] = nums[index + 1] - 1;
                    nums[index] = 26;
                }
            }
            //2、进行最高位是否为0的处理
            if (nums[nums.Count - 1] == 0)
            {
                nums.Remove(nums[nums.Count - 1]);
            }

            for (index = nums.Count - 1; index >= 0; index--)
            {
                //转为大写字母，由ASCII码表决定。
                char letter = (char)(nums[index] + 64);
                // Adding 64 maps digit 1 to 'A' and 26 to 'Z'; digits are read from the most
                // significant end.
                wordIndex = wordIndex + letter.ToString();
            }

            return wordIndex;
        }

        /// <summary>
        /// datatable输出到excel
        /// </summary>
        private bool DataTableToExcel(StreamWriter toExcel, StringBuilder stringBuilder, DataTable dataTable, ExportSetting exportSetting, int recordcount)
        {
            // Appends each DataTable row to stringBuilder as tab-separated text ending in a
            // newline, advancing m_currentCount and sending a progress step whenever the whole
            // percent of recordcount changes. It returns false as soon as the progress form
            // reports a cancel, leaving the later rows out.
            bool succeed = true;
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                for (int j = 0; j < dataTable.Columns.Count; j++)
                {
                    stringBuilder.Append(dataTable.Rows[i][j].ToString() + "\t");
                }
                //记录导出的记录条数，将进度条进度发送出来
                m_currentCount ++;
                stringBuilder.Append(Environment.NewLine);

                //处理进度信息，控制Step不要过多
                var tempPercent = m_currentCount * c_totalPercent / recordcount;
                // Same step throttling as in DoExportExcel: only a change of the whole percent
                // sends a step.
                if (tempPercent != m_recordPerccent)
                {
                    m_recordPerccent = tempPercent;
                    dataExport_Stepped(this, new ExportSteppedEventArgs(c_totalPercent, m_recordPerccent, exportSetting, recordcount, true));
                }
                if (m_progressForm.IsCancel)
                {
                    succeed = false;
                    break;
                }
            }
            return succeed;
        }

        /// <summary>
        /// 设置DataGridView行颜色
        /// </summary>
        /// <param name="row"></param>
        /// <param name="color"></param>
        private void InvokeSetRowColor(DataGridViewRow row, Color color)
        {
            // When the caller is not on the grid's thread, the color change runs synchronously on
            // that thread through Invoke; otherwise it is applied directly. A null row is ignored.
            try
            {
                if (row != null)
                {
                    if (row.DataGridView.InvokeRequired)
                    {
                        row.DataGridView.Invoke(new Action<DataGridViewRow, Color>(SetRowColor), row, color);
                    }
                    else
                    {
                        SetRowColor(row, color);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置DataGridView行颜色
        /// </summary>
        /// <param name="row"></param>
        /// <param name="color"></param>
        private void SetRowColor(DataGridViewRow row, Color color)
        {
            try
            {
                // Applies the color to each cell's own Style in turn.
                for (int i = 0; i < row.Cells.Count; i++)
                {
                    row.Cells[i].Style.BackColor = color;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// “导出”按钮
        /// </summary>
        private void m_buttonExport_Click(object sender, EventArgs e)
        {
            // 改变当前 Cursor，让其处于等待状态
            this.Cursor = Cursors.WaitCursor;
            // Clears a leftover tint, creates a fresh progress form and runs DoExport through it;
            // the form closes afterwards only when the run was not cancelled, reached the last row
            // and the close-after-end box is checked. The cursor is restored and the cancel
            // handler detached in finally.
            try
            {
                // A previous run leaves m_currentRowIndex on the last row it exported, with that
                // row still tinted; this resets the tint before a new run.
                if (m_currentRowIndex == this.m_dataGridViewExport.Rows.Count - 1)
                {
                    foreach (var item in m_dataGridViewExport.Rows[m_currentRowIndex].Cells)
                    {
                        ((DataGridViewCell)item).Style.BackColor = Color.White;
                    }
                }
                // A new progress form is created on every click and replaces any earlier one held
                // in m_progressForm.
                this.m_progressForm = SuperMap.Desktop.UI.CommonToolkit.CreateProgressFormTotal<bool>(this.Text, false);
                this.m_progressForm.CancelBuilding += new EventHandler<CancelEventArgs>(m_progressForm_CancelBuilding);
                {
                    // DoWork returns DoExport's result once the run is over, so the close decision
                    // below sees the finished state.
                    bool succeed = this.m_progressForm.DoWork(this.DoExport);

                    if (succeed && m_currentRowIndex == this.m_dataGridViewExport.Rows.Count - 1)
                    {
                        if(m_checkBoxCloseAfterEnd.Checked)
                        {
                            this.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // 当进行完操作以后，恢复 Cursor
                this.Cursor = Cursors.Default;
                if (this.m_progressForm != null)
                {
                    // Removing with a new delegate works because delegates to the same method on
                    // the same instance compare equal.
                    this.m_progressForm.CancelBuilding -= new EventHandler<CancelEventArgs>(m_progressForm_CancelBuilding);
                }
            }
        }

        //取消执行的操作
        void m_progressForm_CancelBuilding(object sender, CancelEventArgs e)
        {
            try
            {
                // Stops the row loop in DoExport between rows only; a running DataExport is
                // stopped through e.Cancel in dataExport_Stepped, and the Excel writer checks
                // IsCancel on its own.
                this.m_isExecuting = false;
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void dataExport_Stepped(object sender, ExportSteppedEventArgs e)
        {
            try
            {
                // 更新整体进度条的值
                int totalPercent = 0;

                // Overall progress counts rows before the current one as done and adds the current
                // row's sub percent divided by the row count. Example: row index 1 of 4 at 50%
                // gives 0.25 * 100 = 25 plus 50 / 4 = 12, so 37.
                int totalCount = this.m_dataGridViewExport.Rows.Count;

                //改为完全计算，不计算子百分比

                if (this.m_dataGridViewExport.Rows.Count > 0 && this.m_currentRowIndex != -1)
                {
                    //执行第几行，和已经完成的百分比
                    double preCurrentProcess = (double)this.m_currentRowIndex / (double)totalCount;

                    totalPercent = (int)(preCurrentProcess * 100) + (e.SubPercent / totalCount);
                }

                //进度条开启后使用BeginInvoke方式会导致导出完成后进度条偶尔不消失，但执行更稳定！
                object[] param = new object[3] { totalPercent, totalCount, e.SubPercent };
                // BeginInvoke queues the update on the progress form's thread and returns at once;
                // the three values follow the parameter order of UpdateProgressValue.
                this.m_progressForm.BeginInvoke(new UpdateProgressValueDelegate(this.UpdateProgressValue), param);
                // A cancel is passed back to DataExport through e.Cancel and also stops the row
                // loop; Excel steps carry TotalPercent equal to c_totalPercent, so they never take
                // this branch.
                if (m_progressForm.IsCancel && e.TotalPercent != c_totalPercent)
                {
                    e.Cancel = true;
                    this.m_isExecuting = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取右侧控件中对应 Excel 类别的导出设置对象的方法
        /// </summary>
        /// <param name="exportSettingTag"></param>
        /// <returns></returns>
        private ExportSetting GetCorrespondingExportSettingExcel(_ExportSettingTag exportSettingTag)
        {
            // Builds an ExportSettingExcel from overwrite, source, path and type only. It serves
            // both the Excel type and CSV; for CSV the result still goes through DataExport. On an
            // exception it returns whatever was built so far, or null if construction itself
            // failed.
            ExportSettingExcel exportSetting = null;
            try
            {
                exportSetting = new ExportSettingExcel();
                //右侧控件料外勾选改变的属性在这里添加
                ExportSetting exportSettingTemp = exportSettingTag.ExportSetting;

                exportSetting.IsOverwrite = exportSettingTemp.IsOverwrite;
                exportSetting.SourceData = exportSettingTemp.SourceData;
                exportSetting.TargetFilePath = exportSettingTemp.TargetFilePath;
                exportSetting.TargetFileType = exportSettingTemp.TargetFileType;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return exportSetting;
        }

        /// <summary>
        /// 获取右侧控件中对应 SHP 类别的导出设置对象的方法
        /// </summary>
        /// <param name="exportSettingTag"></param>
        /// <returns></returns>
        private ExportSetting GetCorrespondingExportSettingSHP(_ExportSettingTag exportSettingTag)
        {
            // Builds a plain ExportSetting from the row's common fields and ignored field names,
            // with no panel options.
            ExportSetting exportSetting = null;
            try
            {
                exportSetting = new ExportSetting();
                //右侧控件料外勾选改变的属性在这里添加
                ExportSetting exportSettingTemp = exportSettingTag.ExportSetting;

                exportSetting.IsOverwrite = exportSettingTemp.IsOverwrite;
                exportSetting.SourceData = exportSettingTemp.SourceData;
                exportSetting.TargetFilePath = exportSettingTemp.TargetFilePath;
                exportSetting.TargetFileType = exportSettingTemp.TargetFileType;
                exportSetting.IgnoreFieldNames = exportSettingTemp.IgnoreFieldNames;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return exportSetting;
        }

        /// <summary>
        /// 获取右侧控件中对应 Mapinfo 类别的导出设置对象的方法
        /// </summary>
        /// <param name="exportSettingTag"></param>
        /// <returns></returns>
        private ExportSetting GetCorrespondingExportSettingMapinfo(_ExportSettingTag exportSettingTag)
        {
            // Same copy as the SHP builder: common fields and ignored field names into a plain
            // ExportSetting.
            ExportSetting exportSetting = null;
            try
            {
                exportSetting = new ExportSetting();
                //右侧控件料外勾选改变的属性在这里添加
                ExportSetting exportSettingTemp = exportSettingTag.ExportSetting;

                exportSetting.IsOverwrite = exportSettingTemp.IsOverwrite;
                exportSetting.SourceData = exportSettingTemp.SourceData;
                exportSetting.TargetFilePath = exportSettingTemp.TargetFilePath;
                exportSetting.TargetFileType = exportSettingTemp.TargetFileType;
                exportSetting.IgnoreFieldNames = exportSettingTemp.IgnoreFieldNames;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return exportSetting;
        }

        /// <summary>
        /// 获取右侧控件中对应 MapInfoTAB 类别的导出设置对象的方法
        /// </summary>
        /// <param name="exportSettingTag"></param>
        /// <returns></returns>
        private ExportSetting GetCorrespondingExportSettingMapinfoTAB(_ExportSettingTag exportSettingTag)
        {
            // Same copy as the SHP builder: common fields and ignored field names into a plain
            // ExportSetting.
            ExportSetting exportSetting = null;
            try
            {
                exportSetting = new ExportSetting();
                //右侧控件料外勾选改变的属性在这里添加
                ExportSetting exportSettingTemp = exportSettingTag.ExportSetting;

                exportSetting.IsOverwrite = exportSettingTemp.IsOverwrite;
                exportSetting.SourceData = exportSettingTemp.SourceData;
                exportSetting.TargetFilePath = exportSettingTemp.TargetFilePath;
                exportSetting.TargetFileType = exportSettingTemp.TargetFileType;
                exportSetting.IgnoreFieldNames = exportSettingTemp.IgnoreFieldNames;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return exportSetting;
        }

        /// <summary>
        /// 获取右侧控件中对应 TIF 类别的导出设置对象的方法
        /// </summary>
        /// <param name="exportSettingTag"></param>
        /// <returns></returns>
        private ExportSetting GetCorrespondingExportSettingTIF(_ExportSettingTag exportSettingTag)
        {
            ExportSettingTIF exportSetting = null;
            try
            {
                exportSetting = new ExportSettingTIF();
                //右侧控件料外勾选改变的属性在这里添加
                ExportSetting exportSettingTemp = exportSettingTag.ExportSetting;
                // TIF takes only the geo-transform-file flag from the panel; everything else is
                // copied from the row's setting.
                exportSetting.ExportingGeoTransformFile = exportSettingTag.ExportingGeoTransformFile;

                exportSetting.IsOverwrite = exportSettingTemp.IsOverwrite;
                exportSetting.SourceData = exportSettingTemp.SourceData;
                exportSetting.TargetFilePath = exportSettingTemp.TargetFilePath;
                exportSetting.TargetFileType = exportSettingTemp.TargetFileType;
                exportSetting.IgnoreFieldNames = exportSettingTemp.IgnoreFieldNames;

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return exportSetting;
        }

        /// <summary>
        /// 获取右侧控件中对应 JPG 类别的导出设置对象的方法
        /// </summary>
        /// <param name="exportSettingTag"></param>
        /// <returns></returns>
        private ExportSetting GetCorrespondingExportSettingJPG(_ExportSettingTag exportSettingTag)
        {
            ExportSettingJPG exportSetting = null;
            try
            {
                exportSetting = new ExportSettingJPG();
                //右侧控件料外勾选改变的属性在这里添加
                ExportSetting exportSettingTemp = exportSettingTag.ExportSetting;
                // JPG is the only builder that reads Compression, the rounded 10 to 100 value the
                // compression box stored, and it also takes the world file path shared with PNG,
                // BMP and GIF.
                exportSetting.Compression = exportSettingTag.Compression;

                exportSetting.IsOverwrite = exportSettingTemp.IsOverwrite;
                exportSetting.SourceData = exportSettingTemp.SourceData;
                exportSetting.TargetFilePath = exportSettingTemp.TargetFilePath;
                exportSetting.TargetFileType = exportSettingTemp.TargetFileType;
                exportSetting.WorldFilePath = exportSettingTag.WorldFilePath;
                exportSetting.IgnoreFieldNames = exportSettingTemp.IgnoreFieldNames;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return exportSetting;
        }

        /// <summary>
        /// 获取右侧控件中对应 PNG 类别的导出设置对象的方法
        /// </summary>
        /// <param name="exportSettingTag"></param>
        /// <returns></returns>
        private ExportSetting GetCorrespondingExportSettingPNG(_ExportSettingTag exportSettingTag)
        {
            // Adds the panel's world file path to the common fields; this format takes no
            // compression value.
            ExportSettingPNG exportSetting = null;
            try
            {
                exportSetting = new ExportSettingPNG();
                //右侧控件料外勾选改变的属性在这里添加
                ExportSetting exportSettingTemp = exportSettingTag.ExportSetting;

                exportSetting.IsOverwrite = exportSettingTemp.IsOverwrite;
                exportSetting.SourceData = exportSettingTemp.SourceData;
                exportSetting.TargetFilePath = exportSettingTemp.TargetFilePath;
                exportSetting.TargetFileType = exportSettingTemp.TargetFileType;
                exportSetting.WorldFilePath = exportSettingTag.WorldFilePath;
                exportSetting.IgnoreFieldNames = exportSettingTemp.IgnoreFieldNames;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return exportSetting;
        }

        /// <summary>
        /// 获取右侧控件中对应 BMP 类别的导出设置对象的方法
        /// </summary>
        /// <param name="exportSettingTag"></param>
        /// <returns></returns>
        private ExportSetting GetCorrespondingExportSettingBMP(_ExportSettingTag exportSettingTag)
        {
            // Adds the panel's world file path to the common fields; this format takes no
            // compression value.
            ExportSettingBMP exportSetting = null;
            try
            {
                exportSetting = new ExportSettingBMP();
                //右侧控件料外勾选改变的属性在这里添加
                ExportSetting exportSettingTemp = exportSettingTag.ExportSetting;

                exportSetting.IsOverwrite = exportSettingTemp.IsOverwrite;
                exportSetting.SourceData = exportSettingTemp.SourceData;
                exportSetting.TargetFilePath = exportSettingTemp.TargetFilePath;
                exportSetting.TargetFileType = exportSettingTemp.TargetFileType;
                exportSetting.WorldFilePath = exportSettingTag.WorldFilePath;
                exportSetting.IgnoreFieldNames = exportSettingTemp.IgnoreFieldNames;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return exportSetting;
        }

        /// <summary>
        /// 获取右侧控件中对应 GIF 类别的导出设置对象的方法
        /// </summary>
        /// <param name="exportSettingTag"></param>
        /// <returns></returns>
        private ExportSetting GetCorrespondingExportSettingGIF(_ExportSettingTag exportSettingTag)
        {
            // Adds the panel's world file path to the common fields; this format takes no
            // compression value.
            ExportSettingGIF exportSetting = null;
            try
            {
                exportSetting = new ExportSettingGIF();
                //右侧控件料外勾选改变的属性在这里添加
                ExportSetting exportSettingTemp = exportSettingTag.ExportSetting;

                exportSetting.IsOverwrite = exportSettingTemp.IsOverwrite;
                exportSetting.SourceData = exportSettingTemp.SourceData;
                exportSetting.TargetFilePath = exportSettingTemp.TargetFilePath;
                exportSetting.TargetFileType = exportSettingTemp.TargetFileType;
                exportSetting.WorldFilePath = exportSettingTag.WorldFilePath;
                exportSetting.IgnoreFieldNames = exportSettingTemp.IgnoreFieldNames;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return exportSetting;
        }

        /// <summary>
        /// 获取右侧控件中对应 DWG 类别的导出设置对象的方法
        /// </summary>
        /// <param name="exportSettingTag"></param>
        /// <returns></returns>
        private ExportSetting GetCorrespondingExportSettingDWG(_ExportSettingTag exportSettingTag)
        {
            ExportSettingDWG exportSetting = null;
            try
            {
                exportSetting = new ExportSettingDWG();
                //右侧控件料外勾选改变的属性在这里添加
                ExportSetting exportSettingTemp = exportSettingTag.ExportSetting;

                // The external-data check box sets both of these flags on the tag together;
                // Version is the CAD version chosen in the combo box.
                exportSetting.ExportingExternalData = exportSettingTag.ExportingExternalData;
                exportSetting.ExportingXRecord = exportSettingTag.ExportingXRecord;
                exportSetting.IsOverwrite = exportSettingTemp.IsOverwrite;
                exportSetting.SourceData = exportSettingTemp.SourceData;
                exportSetting.TargetFilePath = exportSettingTemp.TargetFilePath;
                exportSetting.TargetFileType = exportSettingTemp.TargetFileType;
                exportSetting.Version = exportSettingTag.CADVersion;
                exportSetting.IgnoreFieldNames = exportSettingTemp.IgnoreFieldNames;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return exportSetting;
        }

        /// <summary>
        /// 获取右侧控件中对应 DXF 类别的导出设置对象的方法
        /// </summary>
        /// <param name="exportSettingTag"></param>
        /// <returns></returns>
        private ExportSetting GetCorrespondingExportSettingDXF(_ExportSettingTag exportSettingTag)
        {
            // Same fields as the DWG builder, producing an ExportSettingDXF.
            ExportSettingDXF exportSetting = null;
            try
            {
                exportSetting = new ExportSettingDXF();
                //右侧控件料外勾选改变的属性在这里添加
                ExportSetting exportSettingTemp = exportSettingTag.ExportSetting;

                exportSetting.ExportingExternalData = exportSettingTag.ExportingExternalData;
                exportSetting.ExportingXRecord = exportSettingTag.ExportingXRecord;
                exportSetting.IsOverwrite = exportSettingTemp.IsOverwrite;
                exportSetting.SourceData = exportSettingTemp.SourceData;
                exportSetting.TargetFilePath = exportSettingTemp.TargetFilePath;
                exportSetting.TargetFileType = exportSettingTemp.TargetFileType;
                exportSetting.Version = exportSettingTag.CADVersion;
                exportSetting.IgnoreFieldNames = exportSettingTemp.IgnoreFieldNames;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return exportSetting;
        }

        /// <summary>
        /// 获取右侧控件中对应 TEMSClutter 类别的导出设置对象的方法
        /// </summary>
        /// <param name="exportSettingTag"></param>
        /// <returns></returns>
        private ExportSetting GetCorrespondingExportSettingTEMSClutter(_ExportSettingTag exportSettingTag)
        {
            // Typed setting with only the common fields and ignored field names; the panel has no
            // options for this format.
            ExportSettingTEMSClutter exportSetting = null;
            try
            {
                exportSetting = new ExportSettingTEMSClutter();
                //右侧控件料外勾选改变的属性在这里添加
                ExportSetting exportSettingTemp = exportSettingTag.ExportSetting;

                exportSetting.IsOverwrite = exportSettingTemp.IsOverwrite;
                exportSetting.SourceData = exportSettingTemp.SourceData;
                exportSetting.TargetFilePath = exportSettingTemp.TargetFilePath;
                exportSetting.TargetFileType = exportSettingTemp.TargetFileType;
                exportSetting.IgnoreFieldNames = exportSettingTemp.IgnoreFieldNames;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return exportSetting;
        }

        /// <summary>
        /// 获取右侧控件中对应 ModelX 类别的导出设置对象的方法
        /// </summary>
        /// <param name="exportSettingTag"></param>
        /// <returns></returns>
        private ExportSetting GetCorrespondingExportSettingModelX(_ExportSettingTag exportSettingTag)
        {
            // Typed setting with only the common fields and ignored field names; DoExport reports
            // ModelX success with the output folder.
            ExportSettingModelX exportSetting = null;
            try
            {
                exportSetting = new ExportSettingModelX();
                //右侧控件料外勾选改变的属性在这里添加
                ExportSetting exportSettingTemp = exportSettingTag.ExportSetting;

                exportSetting.IsOverwrite = exportSettingTemp.IsOverwrite;
                exportSetting.SourceData = exportSettingTemp.SourceData;
                exportSetting.TargetFilePath = exportSettingTemp.TargetFilePath;
                exportSetting.TargetFileType = exportSettingTemp.TargetFileType;
                exportSetting.IgnoreFieldNames = exportSettingTemp.IgnoreFieldNames;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return exportSetting;
        }

        /// <summary>
        /// 获取右侧控件中对应 TEMSVector 类别的导出设置对象的方法
        /// </summary>
        /// <param name="exportSettingTag"></param>
        /// <returns></returns>
        private ExportSetting GetCorrespondingExportSettingTEMSVector(_ExportSettingTag exportSettingTag)
        {
            // Typed setting with only the common fields and ignored field names; the panel has no
            // options for this format.
            ExportSettingTEMSVector exportSetting = null;
            try
            {
                exportSetting = new ExportSettingTEMSVector();
                //右侧控件料外勾选改变的属性在这里添加
                ExportSetting exportSettingTemp = exportSettingTag.ExportSetting;

                exportSetting.IsOverwrite = exportSettingTemp.IsOverwrite;
                exportSetting.SourceData = exportSettingTemp.SourceData;
                exportSetting.TargetFilePath = exportSettingTemp.TargetFilePath;
                exportSetting.TargetFileType = exportSettingTemp.TargetFileType;
                exportSetting.IgnoreFieldNames = exportSettingTemp.IgnoreFieldNames;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return exportSetting;
        }

        /// <summary>
        /// 获取右侧控件中对应 KML 类别的导出设置对象的方法
        /// </summary>
        /// <param name="exportSettingTag"></param>
        /// <returns></returns>
        private ExportSetting GetCorrespondingExportSettingKML(_ExportSettingTag exportSettingTag)
        {
            // Typed setting with only the common fields and ignored field names; the panel has no
            // options for this format.
            ExportSettingKML exportSetting = null;
            try
            {
                exportSetting = new ExportSettingKML();
                //右侧控件料外勾选改变的属性在这里添加
                ExportSetting exportSettingTemp = exportSettingTag.ExportSetting;

                exportSetting.IsOverwrite = exportSettingTemp.IsOverwrite;
                exportSetting.SourceData = exportSettingTemp.SourceData;
                exportSetting.TargetFilePath = exportSettingTemp.TargetFilePath;
                exportSetting.TargetFileType = exportSettingTemp.TargetFileType;
                exportSetting.IgnoreFieldNames = exportSettingTemp.IgnoreFieldNames;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return exportSetting;
        }

        /// <summary>
        /// 获取右侧控件中对应 KMZ 类别的导出设置对象的方法
        /// </summary>
        /// <param name="exportSettingTag"></param>
        /// <returns></returns>
        private ExportSetting GetCorrespondingExportSettingKMZ(_ExportSettingTag exportSettingTag)
        {
            // Typed setting with only the common fields and ignored field names; the panel has no
            // options for this format.
            ExportSettingKMZ exportSetting = null;
            try
            {
                exportSetting = new ExportSettingKMZ();
                //右侧控件料外勾选改变的属性在这里添加
                ExportSetting exportSettingTemp = exportSettingTag.ExportSetting;

                exportSetting.IsOverwrite = exportSettingTemp.IsOverwrite;
                exportSetting.SourceData = exportSettingTemp.SourceData;
                exportSetting.TargetFilePath = exportSettingTemp.TargetFilePath;
                exportSetting.TargetFileType = exportSettingTemp.TargetFileType;
                exportSetting.IgnoreFieldNames = exportSettingTemp.IgnoreFieldNames;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return exportSetting;
        }


        /// <summary>
        /// 获取右侧控件中对应 SIT 类别的导出设置对象的方法
        /// </summary>
        /// <param name="exportSettingTag"></param>
        /// <returns></returns>
        private ExportSetting GetCorrespondingExportSettingSIT(_ExportSettingTag exportSettingTag)
        {
            ExportSettingSIT exportSetting = null;
            try
            {
                exportSetting = new ExportSettingSIT();
                //右侧控件料外勾选改变的属性在这里添加
                ExportSetting exportSettingTemp = exportSettingTag.ExportSetting;

                exportSetting.IsOverwrite = exportSettingTemp.IsOverwrite;
                exportSetting.SourceData = exportSettingTemp.SourceData;
                exportSetting.TargetFilePath = exportSettingTemp.TargetFilePath;
                exportSetting.TargetFileType = exportSettingTemp.TargetFileType;
                // The password comes from the tag, where the password boxes store it only while
                // both entries match and store an empty string otherwise.
                exportSetting.Password = exportSettingTag.Password;
                exportSetting.IgnoreFieldNames = exportSettingTemp.IgnoreFieldNames;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return exportSetting;
        }

        /// <summary>
        /// 获取右侧控件中对应 TEMS 类别的导出设置对象的方法
        /// </summary>
        /// <param name="exportSettingTag"></param>
        /// <returns></returns>
        private ExportSetting GetCorrespondingExportSettingTEMSBuildingVector(_ExportSettingTag exportSettingTag)
        {
            // Typed setting with only the common fields and ignored field names; the panel has no
            // options for this format.
            ExportSettingTEMSBuildingVector exportSetting = null;
            try
            {
                exportSetting = new ExportSettingTEMSBuildingVector();
                //右侧控件料外勾选改变的属性在这里添加
                ExportSetting exportSettingTemp = exportSettingTag.ExportSetting;

                exportSetting.IsOverwrite = exportSettingTemp.IsOverwrite;
                exportSetting.SourceData = exportSettingTemp.SourceData;
                exportSetting.TargetFilePath = exportSettingTemp.TargetFilePath;
                exportSetting.TargetFileType = exportSettingTemp.TargetFileType;
                exportSetting.IgnoreFieldNames = exportSettingTemp.IgnoreFieldNames;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return exportSetting;
        }

        /// <summary>
        /// 获取右侧控件中对应 E00 类别的导出设置对象的方法
        /// </summary>
        /// <param name="exportSettingTag"></param>
        /// <returns></returns>
        private ExportSetting GetCorrespondingExportSettingE00(_ExportSettingTag exportSettingTag)
        {
            // Typed setting with only the common fields and ignored field names; the panel has no
            // options for this format.
            ExportSettingE00 exportSetting = null;
            try
            {
                exportSetting = new ExportSettingE00();
                //右侧控件料外勾选改变的属性在这里添加
                ExportSetting exportSettingTemp = exportSettingTag.ExportSetting;

                exportSetting.IsOverwrite = exportSettingTemp.IsOverwrite;
                exportSetting.SourceData = exportSettingTemp.SourceData;
                exportSetting.TargetFilePath = exportSettingTemp.TargetFilePath;
                exportSetting.TargetFileType = exportSettingTemp.TargetFileType;
                exportSetting.IgnoreFieldNames = exportSettingTemp.IgnoreFieldNames;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return exportSetting;
        }

        /// <summary>
        /// “要导出的数据集”列表的选中发生改变的事件
        /// </summary>
        private void m_dataGridViewExport_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // While bulk deletes or inverse selection hold m_isSelecting, intermediate
                // selection changes skip this refresh; the last change rebuilds
                // m_selectedExportSettings from the selected rows and refreshes the panel.
                if (!this.m_isSelecting)
                {
                    this.m_toolStripButtonDelete.Enabled = this.m_dataGridViewExport.SelectedRows.Count != 0;
                    this.m_toolButtonGiveSameValue.Enabled = this.m_dataGridViewExport.SelectedRows.Count != 0;

                    // The list holds the selected rows' tags in SelectedRows order; the panel
                    // shows the first one, and its handlers write to all of them.
                    this.m_selectedExportSettings.Clear();
                    foreach (DataGridViewRow r in m_dataGridViewExport.SelectedRows)
                    {
                        m_selectedExportSettings.Add(r.Tag as _ExportSettingTag);
                    }
                    this.ReSetRightInfos();
                }
                // Export is enabled again on every selection change, including the changes skipped
                // by m_isSelecting.
                this.m_buttonExport.Enabled = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        #region 右侧参数

        /// <summary>
        /// 重新设置右侧控件
        /// </summary>
        private void ReSetRightInfos()
        {
            try
            {
                // Handlers are detached while the group is recomputed and the controls are
                // refilled from the first selected tag; otherwise filling the controls would raise
                // their change events and copy the first tag's values onto every selected tag.
                // They are reattached at the end, so Registe(false) and Registe(true) must stay
                // paired to avoid double subscriptions.
                Registe(false);
                m_currFileGroup = this.GetFileGroup(this.m_selectedExportSettings);

                EnableControls();
                FillRightInfos();

                Registe(true);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        /// <summary>
        /// 根据导出设置属性ExportSettings中TargetFileType属性的父类来设置右侧控件是否可以使用
        /// </summary>
        private void EnableControls()
        {
            try
            {
                // Enables only the controls that matter for the group: CAD options for DwgDxf,
                // compression and world file for Jpg, world file alone for PngGifBmp, the
                // geo-transform box for TIF and both password boxes for SIT. Any other group,
                // including GRD, ModelX and the mixed group All, disables them all.
                switch (m_currFileGroup)
                {
                    case _FileTypeGroup.DwgDxf:
                        m_checkBoxExportingExternalData.Enabled = true;
                        m_checkBoxExportingGeoTransformFile.Enabled = false;
                        m_comboBoxCADVersion.Enabled = true;
                        m_textBoxCompression.Enabled = false;
                        m_textBoxWithButtonWorldFile.Enabled = false;
                        m_textBoxPassword.Enabled = false;
                        m_textBoxConfirmPassword.Enabled = false;
                        break;
                    case _FileTypeGroup.Jpg:
                        m_checkBoxExportingExternalData.Enabled = false;
                        m_checkBoxExportingGeoTransformFile.Enabled = false;
                        m_comboBoxCADVersion.Enabled = false;
                        m_textBoxCompression.Enabled = true;
                        m_textBoxWithButtonWorldFile.Enabled = true;
                        m_textBoxPassword.Enabled = false;
                        m_textBoxConfirmPassword.Enabled = false;
                        break;
                    case _FileTypeGroup.PngGifBmp:
                        m_checkBoxExportingExternalData.Enabled = false;
                        m_checkBoxExportingGeoTransformFile.Enabled = false;
                        m_comboBoxCADVersion.Enabled = false;
                        m_textBoxCompression.Enabled = false;
                        m_textBoxWithButtonWorldFile.Enabled = true;
                        m_textBoxPassword.Enabled = false;
                        m_textBoxConfirmPassword.Enabled = false;
                        break;
                    case _FileTypeGroup.TIF:
                        m_checkBoxExportingExternalData.Enabled = false;
                        m_checkBoxExportingGeoTransformFile.Enabled = true;
                        m_comboBoxCADVersion.Enabled = false;
                        m_textBoxCompression.Enabled = false;
                        m_textBoxWithButtonWorldFile.Enabled = false;
                        m_textBoxPassword.Enabled = false;
                        m_textBoxConfirmPassword.Enabled = false;
                        break;
                    case _FileTypeGroup.SIT:
                        m_checkBoxExportingExternalData.Enabled = false;
                        m_checkBoxExportingGeoTransformFile.Enabled = false;
                        m_comboBoxCADVersion.Enabled = false;
                        m_textBoxCompression.Enabled = false;
                        m_textBoxWithButtonWorldFile.Enabled = false;
                        m_textBoxPassword.Enabled = true;
                        m_textBoxConfirmPassword.Enabled = true;
                        break;
                    case _FileTypeGroup.All:
                    default:
                        m_checkBoxExportingExternalData.Enabled = false;
                        m_checkBoxExportingGeoTransformFile.Enabled = false;
                        m_comboBoxCADVersion.Enabled = false;
                        m_textBoxCompression.Enabled = false;
                        m_textBoxWithButtonWorldFile.Enabled = false;
                        m_textBoxPassword.Enabled = false;
                        m_textBoxConfirmPassword.Enabled = false;
                        break;
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // Clearing the error provider removes a password-mismatch icon left from an earlier
            // selection.
            this.m_errorProvider.Clear();
        }

        /// <summary>
        /// 获取选中的多个行的文件类型的分组
        /// </summary>
        /// <returns>选中行的类型的分组</returns>
        private _FileTypeGroup GetFileGroup(List<_ExportSettingTag> exportSettings)
        {
            // Folds the groups of all selected tags into one: equal groups stay, a Jpg and
            // PngGifBmp mix becomes PngGifBmp since the world file is the option they share, and
            // any other mix or an All member gives All. An empty list gives All. Example: JPG,
            // PNG, JPG yields Jpg, then PngGifBmp, and stays PngGifBmp.
            _FileTypeGroup fileGroup = _FileTypeGroup.All;
            try
            {

                if (exportSettings.Count > 0)
                {
                    // Seeding with the first tag means the loop's first pass compares it with
                    // itself and leaves the group unchanged.
                    fileGroup = this.GetSingleFileGroup(exportSettings[0]);
                    foreach (_ExportSettingTag exportSetiingTag in exportSettings)
                    {
                        _FileTypeGroup singleFileGroup = this.GetSingleFileGroup(exportSetiingTag);
                        if (singleFileGroup == _FileTypeGroup.All)
                        {
                            fileGroup = _FileTypeGroup.All;
                            break;
                        }
                        else
                        {
                            if (fileGroup == _FileTypeGroup.Jpg &&
                                singleFileGroup == _FileTypeGroup.PngGifBmp ||
                                fileGroup == _FileTypeGroup.PngGifBmp &&
                                singleFileGroup == _FileTypeGroup.Jpg)
                            {
                                fileGroup = _FileTypeGroup.PngGifBmp;
                            }
                            else if (fileGroup != singleFileGroup)
                            {
                                // Once the group is All, each later comparison also differs, so
                                // the result stays All.
                                fileGroup = _FileTypeGroup.All;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return fileGroup;
        }

        /// <summary>
        /// 获取某一个对象的文件类型的分组
        /// </summary>
        /// <param name="exportSettingTag">导出设置属性标签</param>
        /// <returns>当前对象的文件类型的分组</returns>
        private _FileTypeGroup GetSingleFileGroup(_ExportSettingTag exportSettingTag)
        {
            // Classifies one tag by its target type; types without a case, and a tag whose setting
            // cannot be read, fall to All.
            _FileTypeGroup fileType = _FileTypeGroup.All;
            try
            {
                switch (exportSettingTag.ExportSetting.TargetFileType)
                {
                    case FileType.DWG:
                    case FileType.DXF:
                        fileType = _FileTypeGroup.DwgDxf;
                        break;
                    case FileType.SHP:
                    case FileType.TAB:
                    case FileType.MIF:
                    case FileType.TEMSVector:
                    case FileType.TEMSBuildingVector:
                    case FileType.KML:
                    case FileType.KMZ:
                    case FileType.IMG:
                    case FileType.GRD:
                    case FileType.TEMSClutter:
                        // These vector and raster types share the GRD group, for which
                        // EnableControls has no case, so selecting them disables every parameter
                        // control.
                        fileType = _FileTypeGroup.GRD;
                        break;
                    case FileType.TIF:
                        fileType = _FileTypeGroup.TIF;
                        break;
                    case FileType.SIT:
                        fileType = _FileTypeGroup.SIT;
                        break;
                    case FileType.ModelX:
                        fileType = _FileTypeGroup.ModelX;
                        break;
                    case FileType.BMP:
                    case FileType.PNG:
                    case FileType.GIF:
                        fileType = _FileTypeGroup.PngGifBmp;
                        break;
                    case FileType.JPG:
                        fileType = _FileTypeGroup.Jpg;
                        break;
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return fileType;

        }

        /// <summary>
        /// 添加或删除控件对应的事件处理方法
        /// </summary>
        /// <param name="add"></param>
        private void Registe(bool add)
        {
            // Attaches or detaches every parameter-panel change handler. Removing a handler that
            // is not attached does nothing, but adding twice would run it twice, so calls have to
            // alternate as in ReSetRightInfos.
            try
            {
                if (add)
                {
                    m_textBoxWithButtonWorldFile.TextChanged += new EventHandler(m_textBoxWithButtonWorldFile_TextChanged);
                    m_textBoxCompression.TextChanged += new EventHandler(m_textBoxCompression_TextChanged);
                    m_comboBoxCADVersion.SelectedIndexChanged += new EventHandler(m_comboBoxCADVersion_SelectedIndexChanged);
                    m_checkBoxExportingGeoTransformFile.CheckedChanged += new EventHandler(m_checkBoxExportingGeoTransformFile_CheckedChanged);
                    m_checkBoxExportingExternalData.CheckedChanged += new EventHandler(m_checkBoxExportingExternalData_CheckedChanged);
                    m_textBoxPassword.TextChanged += new EventHandler(m_textBoxPassword_TextChanged);
                    m_textBoxConfirmPassword.TextChanged += new EventHandler(m_textBoxConfirmPassword_TextChanged);
                    m_textBoxConfirmPassword.LostFocus += new EventHandler(m_textBoxConfirmPassword_LostFocus);
                }
                else
                {
                    m_textBoxWithButtonWorldFile.TextChanged -= new EventHandler(m_textBoxWithButtonWorldFile_TextChanged);
                    m_textBoxCompression.TextChanged -= new EventHandler(m_textBoxCompression_TextChanged);
                    m_comboBoxCADVersion.SelectedIndexChanged -= new EventHandler(m_comboBoxCADVersion_SelectedIndexChanged);
                    m_checkBoxExportingGeoTransformFile.CheckedChanged -= new EventHandler(m_checkBoxExportingGeoTransformFile_CheckedChanged);
                    m_checkBoxExportingExternalData.CheckedChanged -= new EventHandler(m_checkBoxExportingExternalData_CheckedChanged);
                    m_textBoxPassword.TextChanged -= new EventHandler(m_textBoxPassword_TextChanged);
                    m_textBoxConfirmPassword.TextChanged -= new EventHandler(m_textBoxConfirmPassword_TextChanged);
                    m_textBoxConfirmPassword.LostFocus -= new EventHandler(m_textBoxConfirmPassword_LostFocus);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 填充右侧控件的数据
        /// </summary>
        private void FillRightInfos()
        {
            try
            {
                // Shows the first selected tag's values; with no selection the controls keep their
                // previous contents. Setting these controls raises no handler because
                // ReSetRightInfos has detached them.
                if (this.m_selectedExportSettings.Count > 0)
                {
                    this.m_textBoxWithButtonWorldFile.Text = this.m_selectedExportSettings[0].WorldFilePath;
                    this.m_textBoxCompression.Text = this.m_selectedExportSettings[0].Compression.ToString();
                    this.m_textBoxPassword.Text = this.m_selectedExportSettings[0].Password;
                    this.m_textBoxConfirmPassword.Text = this.m_selectedExportSettings[0].Password;
                    // Selects the combo item equal to the tag's CADVersion; when none matches, the
                    // previous selection stays.
                    foreach (var item in m_comboBoxCADVersion.Items)
                    {
                        if (this.m_selectedExportSettings[0].CADVersion == (CADVersion)item)
                        {
                            this.m_comboBoxCADVersion.SelectedItem = item;
                        }
                    }
                    this.m_checkBoxExportingGeoTransformFile.Checked = this.m_selectedExportSettings[0].ExportingGeoTransformFile;
                    this.m_checkBoxExportingExternalData.Checked = this.m_selectedExportSettings[0].ExportingExternalData;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据FileType获得DatasetType
        /// </summary>
        /// <param name="fileType">导出目标格式</param>
        /// <returns>数据集类型列表</returns>
        private List<DatasetType> GetDatasetTypesWithFileType(FileType fileType)
        {
            // Lists the dataset types a target format accepts; AddRows uses it to filter the
            // active datasets at Load. Formats without a case, including None, accept every
            // supported type.
            List<DatasetType> datasetTypesList = new List<DatasetType>();

            try
            {
                switch(fileType)
                {
                    case FileType.DWG:
                    case FileType.DXF:
                        datasetTypesList.Add(DatasetType.Line);
                        datasetTypesList.Add(DatasetType.Point);
                        datasetTypesList.Add(DatasetType.Region);
                        datasetTypesList.Add(DatasetType.Text);
                        datasetTypesList.Add(DatasetType.CAD);
                        datasetTypesList.Add(DatasetType.ParametricLine);
                        datasetTypesList.Add(DatasetType.ParametricRegion);
                        break;
                    case FileType.SHP:
                    case FileType.TAB:
                    case FileType.MIF:
                        datasetTypesList.Add(DatasetType.Line);
                        datasetTypesList.Add(DatasetType.Point);
                        datasetTypesList.Add(DatasetType.Region);
                        datasetTypesList.Add(DatasetType.Text);
                        break;
                    case FileType.TEMSVector:
                        datasetTypesList.Add(DatasetType.Line);
                        break;
                    case FileType.TEMSBuildingVector:
                        datasetTypesList.Add(DatasetType.Region);
                        break;
                    case FileType.KML:
                    case FileType.KMZ:
                        datasetTypesList.Add(DatasetType.Line);
                        datasetTypesList.Add(DatasetType.Point);
                        datasetTypesList.Add(DatasetType.Region);
                        datasetTypesList.Add(DatasetType.Text);
                        datasetTypesList.Add(DatasetType.CAD);
                        break;
                    case FileType.IMG:
                    case FileType.TIF:
                    case FileType.GRD:
                        datasetTypesList.Add(DatasetType.Grid);
                        datasetTypesList.Add(DatasetType.Image);
                        break;
                    case FileType.BMP:
                    case FileType.JPG:
                    case FileType.PNG:
                    case FileType.GIF:
                    case FileType.SIT:
                        datasetTypesList.Add(DatasetType.Image);
                        break;
                    case FileType.TEMSClutter:
                        datasetTypesList.Add(DatasetType.Grid);
                        break;
                    case FileType.ModelX:
                        datasetTypesList.Add(DatasetType.CAD);
                        break;
                    default:
                        // A copy of the supported list, so changing the result does not change
                        // m_allSupportedDatasetTypes.
                        datasetTypesList.AddRange(this.m_allSupportedDatasetTypes);
                        break;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return datasetTypesList;

        }

        #endregion

        #region 数据集添加

        /// <summary>
        /// 打开数据集对话框，添加数据集
        /// </summary>
        private void AddRowsWithDialog()
        {
            try
            {
                // Datasets picked in the browser go through AddRows, which drops types it does not
                // support; a dialog closed without OK adds nothing.
                SuperMap.Desktop.UI.FormDatasetBrowse formDatesetBrow = new SuperMap.Desktop.UI.FormDatasetBrowse();
                formDatesetBrow.SupportAllType = true;
                if (formDatesetBrow.ShowDialog() == DialogResult.OK)
                {
                    Dataset[] datasets = formDatesetBrow.ListDatasets.ToArray();
                    this.AddRows(datasets);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 添加数据到dataGridView中
        /// </summary>
        /// <param name="datasets">数据集数组</param>
        private void AddRows(Dataset[] datasets)
        {
            // Builds one grid row per accepted dataset. A dataset is skipped when its type is
            // unsupported, when the Load filter rejects it, or when its datasource uses the
            // image-plugins engine. Each row's tag holds an ExportSettinginfo with source,
            // charset, ignored long-binary fields and a chosen target type; its cells show icon
            // and name, the offered formats, a not-converted state, the root path and the dataset
            // name. CellValueChanged stays detached so filling cells does not re-derive the
            // setting.
            m_dataGridViewExport.CellValueChanged -= new DataGridViewCellEventHandler(m_dataGridViewExport_CellValueChanged);
            try
            {
                foreach (Dataset dataset in datasets)
                {
                    //获得总的支持的datasettype
                    if (this.m_allSupportedDatasetTypes.Contains(dataset.Type))
                    {
                        //缓存支持特定的目标格式的Datasettype
                        List<DatasetType> supportedDatasetList = this.GetDatasetTypesWithFileType(m_currentFileType);
                        //构造构造gird不支持特定目标格式类型的数据集
                        if (this.m_isDefaultDatasets && !supportedDatasetList.Contains(dataset.Type))
                        {
                            // The filter applies only during Load; datasets passed later from the
                            // browser are kept even when the current format cannot take them.
                            continue;
                        }
                        //处理gird中的Image服务无法导出图片的BUG
                        if(dataset.Datasource.EngineType == EngineType.ImagePlugins)
                        {
                            // Datasets from image-plugin datasources are reported to the output
                            // and left out of the grid.
                            string info = string.Format(ConversionResources.String_FormExport_ImagePluginError, dataset.Datasource.Alias, dataset.Name);
                            Application.ActiveApplication.Output.Output(info, InfoType.Dialog);
                            continue;
                        }
                        //获取没有数据集的导出设置属性存储容器
                        _ExportSettingTag settingTag = new _ExportSettingTag();
                        ExportSettinginfo settingInfo = new ExportSettinginfo();

                        //要导出的数据集
                        settingInfo.SourceData = dataset;

                        //矢量数据集使用数据集的编码Charset
                        if (dataset is DatasetVector)
                        {
                            settingInfo.TargetFileCharset = (dataset as DatasetVector).Charset;
                            //获取不需要导出的fieldinfo
                            var datasetVector = dataset as DatasetVector;
                            var tempFieldInfos = datasetVector.FieldInfos;
                            var ignoreNames = new List<string>();
                            foreach (FieldInfo fieldInfo in tempFieldInfos)
                            {
                                // Long-binary fields are listed as ignored so the export leaves
                                // them out; the list is set only when at least one exists,
                                // otherwise IgnoreFieldNames keeps its default.
                                if(fieldInfo.Type == FieldType.LongBinary)
                                {
                                    ignoreNames.Add(fieldInfo.Name);
                                }
                            }
                            if(ignoreNames.Count > 0)
                            {
                                settingInfo.IgnoreFieldNames = ignoreNames.ToArray();
                            }
                        }

                        //获取可以支持的目标类型，用来给datagridview加载数据
                        FileType[] supportedTargetFileTypeArray = settingInfo.GetSupportedFileType();
                        // If the setting reports no types, or reports CSV first, none of them are
                        // offered; otherwise every reported type with a non-empty description is
                        // added in the reported order, so a type without a description never
                        // reaches the combo box.
                        List<FileType> supportedFileTypeList = new List<FileType>();
                        //构造FormExport时，需要多种目标格式的描述显示在导出列表中,并且初始显示为需要导出的目标格式
                        if (supportedTargetFileTypeArray.Count() != 0 && supportedTargetFileTypeArray[0] != FileType.CSV)
                        {
                            foreach (FileType fileType in supportedTargetFileTypeArray)
                            {
                                if (!DataFileTypeInfo.GetFileTypeDescription(fileType).Equals(string.Empty))
                                {
                                    supportedFileTypeList.Add(fileType);
                                }
                            }
                        }

                        //Excel格式单独处理，从supportedTargetFileTypeArray中无法表达出来
                        if (dataset.Type == DatasetType.Line || dataset.Type == DatasetType.Region || dataset.Type == DatasetType.Point || dataset.Type == DatasetType.Tabular
                            || dataset.Type == DatasetType.CAD || dataset.Type == DatasetType.Point3D || dataset.Type == DatasetType.Line3D || dataset.Type == DatasetType.Region3D
                            || dataset.Type == DatasetType.Text || dataset.Type == DatasetType.Network || dataset.Type == DatasetType.Network3D || dataset.Type == DatasetType.LineM
                            || dataset.Type == DatasetType.Model)
                        {
                            // The Excel type is appended last for vector, tabular, network and
                            // model types, since the setting's own list does not contain it.
                            supportedFileTypeList.Add(DataFileTypeInfo.ExcelType);
                        }

                        //非Datasettype滤过版本初始化显示
                        if (supportedFileTypeList.Contains(this.m_currentFileType))
                        {
                            // Target choice: the form's current format when the row offers it,
                            // else with FileType.None the first offered type, so a row offering
                            // only Excel starts on Excel. A format that is set but not offered
                            // leaves the ExportSettinginfo default in place.
                            settingInfo.TargetFileType = this.m_currentFileType;
                        }
                        else if (this.m_currentFileType == FileType.None && supportedFileTypeList.Count > 0)  //按目标格式的排序默认处理
                        {
                            settingInfo.TargetFileType = supportedFileTypeList[0];
                        }

                        // Every new row starts with overwrite off.
                        settingInfo.IsOverwrite = false;
                        settingTag.ExportSetting = settingInfo;

                        //数据集的行信息
                        DataGridViewRow r = new DataGridViewRow();
                        // The tag is the only link from a grid row to its setting; DoExport, the
                        // cell handlers and the panel all reach the setting through it.
                        r.Tag = settingTag;//数据集绑定在右侧的属性信息上

                        this.m_dataGridViewExport.Rows.Add(r);

                        //得到刚刚插入的行的索引
                        int rowIndex = m_dataGridViewExport.Rows.Count - 1;
                        DataGridViewRowCollection rc = m_dataGridViewExport.Rows;
                        // Rows.Add appends at the end, so the new row is the last one; it is read
                        // back from the collection before its cells are written.
                        r = rc[rowIndex];

                        //设置数据集的列
                        string imageString = WorkspaceManagerImageList.GetImageKeyDataset(dataset.Type, WorkspaceTreeNodeStatus.Normal);
                        // The icon is looked up by the dataset type's image key for the normal
                        // node state in the controls' resources; ResourceManager.GetObject gives
                        // null for a missing key, which leaves the cell without an image.
                        Image image = SuperMap.Desktop.UI.Properties.ControlsResources.ResourceManager.GetObject(imageString) as Image;

                        //类型列
                        r.Cells[m_clmDatasetType.Index].Value = image;
                        (r.Cells[m_clmDatasetType.Index] as DataGridViewImageAndTextCell).ImageValue = image;
                        (r.Cells[m_clmDatasetType.Index] as DataGridViewImageAndTextCell).StringValue = dataset.Name + "@" + dataset.Datasource.Alias;

                        //目标格式列
                        DataGridViewComboBoxCell cell = r.Cells[m_clmFileType.Index] as DataGridViewComboBoxCell;
                        foreach (FileType fileType in supportedFileTypeList)
                        {
                            // Each offered format is shown by its description, which
                            // CellValueChanged maps back to a FileType; the drop-down widens to
                            // fit the longest description.
                            cell.Items.Add(DataFileTypeInfo.GetFileTypeDescription(fileType));
                            //允许显示完整的下拉信息类型
                            int newWidth = TextRenderer.MeasureText(DataFileTypeInfo.GetFileTypeDescription(fileType), this.Font).Width + 25;
                            cell.DropDownWidth = Math.Max(cell.DropDownWidth, newWidth);
                        }
                        // Shows the chosen type's description; with CellValueChanged detached this
                        // does not touch the setting, and the path set just after is simply root
                        // path plus dataset name.
                        cell.Value = DataFileTypeInfo.GetFileTypeDescription(settingInfo.TargetFileType);

                        //状态列
                        r.Cells[m_clmState.Name].Value = ConversionResources.String_FormImport_NotConversion;

                        //目录列
                        r.Cells[m_clmTargetPath.Name].Value = ConversionResources.String_ExportRootPath;

                        //名字列
                        r.Cells[m_clmTargetName.Name].Value = dataset.Name;

                        //重置右侧的导出设置属性
                        settingInfo.TargetFilePath = r.Cells[m_clmTargetPath.Name].Value.ToString() + r.Cells[m_clmTargetName.Name].Value.ToString();

                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // Reattached outside the try, so the grid gets its handler back even when adding a
            // dataset throws; rows added before the failure stay in the grid.
            m_dataGridViewExport.CellValueChanged += new DataGridViewCellEventHandler(m_dataGridViewExport_CellValueChanged);
        
        }

        void m_dataGridViewExport_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Export and the two selection buttons follow the row count; Delete and the same-value
            // button are driven by SelectionChanged instead.
            this.m_buttonExport.Enabled = this.m_dataGridViewExport.Rows.Count > 0;
            this.m_toolStripButtonSelectAll.Enabled = this.m_dataGridViewExport.Rows.Count > 0;
            this.m_toolStripButtonSelectInverse.Enabled = this.m_dataGridViewExport.Rows.Count > 0;
        }

        void m_dataGridViewExport_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Same rule as RowsRemoved, applied after rows are added.
            this.m_buttonExport.Enabled = this.m_dataGridViewExport.Rows.Count > 0;
            this.m_toolStripButtonSelectAll.Enabled = this.m_dataGridViewExport.Rows.Count > 0;
            this.m_toolStripButtonSelectInverse.Enabled = this.m_dataGridViewExport.Rows.Count > 0;
        }

        void m_dataGridViewExport_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Delete without Ctrl removes the selected rows; any exception is swallowed.
                if (!e.Control && e.KeyCode == Keys.Delete)
                {
                    this.DeleteSelectedRows();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 移除选中行
        /// </summary>
        private void DeleteSelectedRows()
        {
            try
            {
                if (this.m_dataGridViewExport.SelectedRows.Count > 0)
                {
                    // Each removed row changes the selection, so m_isSelecting suppresses the
                    // panel refresh for every removal but the last. With three selected rows,
                    // indexes 2 and 1 are removed silently, the flag is cleared before index 0,
                    // and that removal refreshes the panel once.
                    this.m_isSelecting = true;
                }

                // Walking backwards keeps the remaining SelectedRows indexes valid while the
                // collection shrinks.
                for (int i = this.m_dataGridViewExport.SelectedRows.Count - 1; i >= 0; i--)
                {
                    if (i == 0)
                    {
                        this.m_isSelecting = false;
                    }
                    this.m_dataGridViewExport.Rows.Remove(this.m_dataGridViewExport.SelectedRows[i]);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // Cleared again in case the loop threw while the flag was still set.
            this.m_isSelecting = false;
        }

        #endregion

        #region 右侧参数事件

        void m_checkBoxExportingExternalData_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                foreach (var settingTag in m_selectedExportSettings)
                {
                    if (settingTag != null)
                    {
                        // One check box drives two tag flags, external data and XRecord, on every
                        // selected tag.
                        settingTag.ExportingExternalData = this.m_checkBoxExportingExternalData.Checked;
                        settingTag.ExportingXRecord = this.m_checkBoxExportingExternalData.Checked;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_checkBoxExportingGeoTransformFile_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                foreach (var settingTag in m_selectedExportSettings)
                {
                    if (settingTag != null)
                    {
                        // The check state goes to every selected tag, not only to the first one
                        // shown in the panel.
                        settingTag.ExportingGeoTransformFile = this.m_checkBoxExportingGeoTransformFile.Checked;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_textBoxConfirmPassword_LostFocus(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Password and confirmation are compared on every change in either box. A match clears the
        /// error, enables Export and stores the password on every selected tag; a mismatch shows an
        /// error beside the confirmation box, disables Export and stores an empty password on the
        /// tags.
        /// </summary>
        void m_textBoxConfirmPassword_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string newPassword = this.m_textBoxPassword.Text;
                string confirmPassword = this.m_textBoxConfirmPassword.Text;
                if (newPassword.Equals(confirmPassword))
                {
                    m_errorProvider.Clear();
                    this.m_buttonExport.Enabled = true;
                    foreach (var settingTag in m_selectedExportSettings)
                    {
                        if (settingTag != null)
                        {
                            settingTag.Password = this.m_textBoxPassword.Text;
                        }
                    }
                }
                else
                {
                    //提示“密码不一致,请重新输入！”
                    m_errorProvider.SetIconAlignment(m_textBoxConfirmPassword, ErrorIconAlignment.MiddleLeft);
                    m_errorProvider.SetError(m_textBoxConfirmPassword, "密码不一致,请重新输入！");

                    this.m_buttonExport.Enabled = false;
                    foreach (var settingTag in m_selectedExportSettings)
                    {
                        if (settingTag != null)
                        {
                            settingTag.Password = string.Empty;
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
        /// Same check as the confirmation handler, so typing in either box revalidates the pair.
        /// </summary>
        void m_textBoxPassword_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string newPassword = this.m_textBoxPassword.Text;
                string confirmPassword = this.m_textBoxConfirmPassword.Text;
                if (newPassword.Equals(confirmPassword))
                {
                    m_errorProvider.Clear();
                    this.m_buttonExport.Enabled = true;
                    foreach (var settingTag in m_selectedExportSettings)
                    {
                        if (settingTag != null)
                        {
                            settingTag.Password = this.m_textBoxPassword.Text;
                        }
                    }
                }
                else
                {
                    //提示“密码不一致,请重新输入！”
                    m_errorProvider.SetIconAlignment(m_textBoxConfirmPassword, ErrorIconAlignment.MiddleLeft);
                    m_errorProvider.SetError(m_textBoxConfirmPassword, "密码不一致,请重新输入！");

                    this.m_buttonExport.Enabled = false;
                    foreach (var settingTag in m_selectedExportSettings)
                    {
                        if (settingTag != null)
                        {
                            settingTag.Password = string.Empty;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_comboBoxCADVersion_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Skips the -1 index the combo box reports when nothing is selected, then stores
                // the chosen version on every selected tag.
                if (this.m_comboBoxCADVersion.SelectedIndex != -1)
                {
                    foreach (var settingTag in m_selectedExportSettings)
                    {
                        if (settingTag != null)
                        {
                            settingTag.CADVersion = (CADVersion)this.m_comboBoxCADVersion.SelectedItem;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_textBoxCompression_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The text must parse to a number from 10 to 100, which is rounded half up: 45.5
                // stores 46, 45.4 stores 45. Values out of range, such as 9.9, and text that does
                // not parse show an error icon and leave the tags' previous compression unchanged.
                double a = double.Parse(this.m_textBoxCompression.Text);
                if (a <= 100 && a >= 10)
                {
                    foreach (var settingTag in m_selectedExportSettings)
                    {
                        if (settingTag != null)
                        {
                            // Fractional part used for rounding; for 99.7 it is 0.7, so 100 is
                            // stored.
                            double fraction = a - (int)a;
                            if (fraction >= 0.5)
                            {
                                settingTag.Compression = (int)a + 1;
                            }
                            else
                            {
                                settingTag.Compression = (int)a;
                            }
                        }
                    }
                    m_errorProviderCompress.Clear();
                }
                else
                {
                    // This provider is separate from m_errorProvider, so EnableControls does not
                    // clear a compression error when the selection changes.
                    this.m_errorProviderCompress.SetIconAlignment(m_textBoxCompression, ErrorIconAlignment.MiddleLeft);
                    m_errorProviderCompress.SetError(m_textBoxCompression, ConversionResources.String_FormExport_ErrorCompress);
                }
            }
            catch
            {
                this.m_errorProviderCompress.SetIconAlignment(m_textBoxCompression, ErrorIconAlignment.MiddleLeft);
                m_errorProviderCompress.SetError(m_textBoxCompression, ConversionResources.String_FormExport_ErrorCompress);
            }
        }

        void m_textBoxWithButtonWorldFile_TextChanged(object sender, EventArgs e)
        {
            try
            {
                foreach (var settingTag in m_selectedExportSettings)
                {
                    if (settingTag != null)
                    {
                        // Every selected tag gets the current text as its world file path.
                        settingTag.WorldFilePath = this.m_textBoxWithButtonWorldFile.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region 系列按钮事件

        /// <summary>
        /// Opens the same-value dialog for the selected tags and, on OK, writes the chosen
        /// overwrite flag, target folder and format into each selected row's cells. Only the cells
        /// are changed here; CellValueChanged carries each change into the row's setting, and a
        /// format change also refreshes the panel.
        /// </summary>
        void m_toolButtonGiveSameValue_Click(object sender, EventArgs e)
        {
            try
            {
                //数据集的全部更新都是需要从这里选择的。
                _FormGiveSameValue formSetSameValue = new _FormGiveSameValue();
                formSetSameValue.ExportSettingTags = this.m_selectedExportSettings.ToArray();
                if (formSetSameValue.ShowDialog() == DialogResult.OK)
                {
                    foreach (DataGridViewRow r in m_dataGridViewExport.SelectedRows)
                    {
                        //是否允许修改覆盖
                        if (formSetSameValue.AllowModifyOverWrite)
                        {
                            DataGridViewCheckBoxCell cell = r.Cells[m_clmOverwrite.Index] as DataGridViewCheckBoxCell;
                            cell.Value = formSetSameValue.IsOverWrite;
                        }
                        //是否允许修改目标路径
                        if (formSetSameValue.AllowModifyTargetPath)
                        {
                            // Only the folder cell changes; CellValueChanged joins it with each
                            // row's own name column, so rows keep distinct file names.
                            r.Cells[m_clmTargetPath.Index].Value = formSetSameValue.TargetPath;
                        }
                        //是否允许修改其他格式
                        if (formSetSameValue.AllowModifyFileType && formSetSameValue.FileType != FileType.None)
                        {
                            DataGridViewComboBoxCell cell = r.Cells[m_clmFileType.Index] as DataGridViewComboBoxCell;
                            // Skipped when the dialog reports FileType.None, which
                            // CellValueChanged would not apply anyway.
                            cell.Value = DataFileTypeInfo.GetFileTypeDescription(formSetSameValue.FileType);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_toolStripButtonAddDataset_Click(object sender, EventArgs e)
        {
            this.AddRowsWithDialog();
        }

        void m_toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                this.DeleteSelectedRows();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Selecting all rows raises SelectionChanged, which refreshes the panel for the
                // whole selection.
                this.m_dataGridViewExport.SelectAll();
            }
            catch
            {

            }
        }

        void m_toolStripButtonSelectInverse_Click(object sender, EventArgs e)
        {
             try
            {
                // Each toggle raises SelectionChanged, and the flag suppresses the refresh for all
                // rows but the last. With four rows, rows 0 to 2 flip silently, the flag is
                // cleared before row 3 flips, and that change refreshes the panel once.
                if (this.m_dataGridViewExport.Rows.Count > 0)
                {
                    this.m_isSelecting = true;
                }
                foreach (DataGridViewRow r in this.m_dataGridViewExport.Rows)
                {

                    if (r.Index == this.m_dataGridViewExport.Rows.Count - 1)
                    {
                        this.m_isSelecting = false;
                    }
                    r.Selected = !r.Selected;
                }
            }
            catch
            {

            }
            // Reset in case the loop threw before reaching the last row.
            this.m_isSelecting = false;
        }
        #endregion
    }
}
