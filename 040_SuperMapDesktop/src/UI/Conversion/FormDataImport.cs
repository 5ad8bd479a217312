/*
 * Runs an import dialog. Users add source files or folders to a grid through a file dialog, a
 * folder browser, a recursive 3DS search or drag and drop. Each row is tagged with a DataFileInfo
 * whose setting class and type entry are chosen by extension from the m_supportFileTypes registry,
 * and the right-hand area shows the settings panel that fits the current selection. Pressing
 * import runs DoImport inside a progress form, which calls each row's registered ImportFunction in
 * grid order, writes the outcome to the State column and the output window, and at the end
 * refreshes the target datasources in the workspace tree. Most formats go through the engine's
 * DataImport, which can be followed by field and spatial index building, while .xlsx files are
 * streamed sheet by sheet with the Open XML SDK into new tabular datasets. All progress reaches
 * UpdateProgressValue, where m_currentFile and the grid row count turn a per-file percentage into
 * an overall one.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using SuperMap.Data;
using SuperMap.Data.Conversion;
using SuperMap.Desktop.UI;
using SuperMap.Desktop;
using SuperMap.UI;
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Desktop.Properties;
using System.ComponentModel;
using System.Diagnostics;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Reflection;
using System.Data;
using System.Data.OleDb;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop.UI.Conversion
{
    /// <summary>
    /// 数据导入窗口
    /// </summary>
    public partial class FormDataImport : UIForm
    {
        #region 字段、属性、事件

        /// <summary>
        /// 通排量不超过1000的矢量数据集不能构建索引
        /// </summary>
        private const int MaxRecords = 1000;
        /// <summary>
        /// 用于标记已经成功导入的矢量数据集，是否成功构建了空间索引
        /// </summary>
        private Dictionary<SuperMap.Data.DatasetVector, string> m_resultDatasetVectorInfo;
        /// <summary>
        /// 默认导入文件类型
        /// </summary>
        private FileType m_defaultFileType = FileType.None;
        /// <summary>
        /// 支持的类型集合
        /// </summary>
        private DataFileTypeInfoCollection m_supportFileTypes = null;
        /// <summary>
        /// 文件被导入后被触发的事件
        /// </summary>
        public event FilesImportedEventHandler FilesImported;
        /// <summary>
        /// 导入窗口进度条
        /// </summary>
        private FormProgressTotalAsyn<bool> m_progressForm;
        /// <summary>
        /// 正在处理的文件记数
        /// </summary>
        private int m_current = 0;

        /// <summary>
        /// 用于标记导入结果的记数
        /// </summary>
        private int m_currentFile = 0;

        /// <summary>
        /// Cue panel shown in the parameter area when no row is selected. It is created in the Load
        /// handler, and FindParamControl sets its CueType so that it asks the user either to add
        /// files (empty grid) or to select some.
        /// </summary>
        private ImportSettingPanelCue m_panelCue = null;

        /// <summary>
        /// 是否是创建字段索引
        /// </summary>
        private bool m_isCreateFieldIndex = false;
        /// <summary>
        /// 是否是创建空间索引
        /// </summary>
        private bool m_isCreateSpatialIndex = false;
        /// <summary>
        /// These four settings panels serve selections that mix file types. FindParamControl
        /// creates each one lazily the first time a mixed selection falls into its category, then
        /// reuses that same instance for every later selection of that kind.
        /// </summary>
        private ImportSettingPanelVector m_importSettingPanelVector;
        private ImportSettingPanelRaster m_importSettingPanelRaster;
        private ImportSettingPanelTabular m_importSettingPanelTabular;
        private ImportSettingPanelMix m_importSettingPanelMix;
        private OleDbDataAdapter oleDbDataAdapter = new OleDbDataAdapter();
        /// <summary>
        /// Maps a column position in the source table to the name of the dataset field created for
        /// it. ImportToDatasetVector, CreateFields and CompareField rebuild it, and
        /// DatatableToRecordSet looks up each column's field through it. A column whose field could
        /// not be added has no entry.
        /// </summary>
        private Dictionary<int, string> m_FileNames = new Dictionary<int, string>();
        private Dictionary<int, string> m_fieldNamesRecord = new Dictionary<int, string>();
        /// <summary>
        /// 进度条前进的端数（前端/后端）
        /// </summary>
        private int m_maxThreadCount = 2;
        /// <summary>
        /// Raised through OnStepped by BuildFieldIndex and BuildSpatialIndex.
        /// DefaultDataImportFunction attaches FormDataImport_Stepped only around those two calls,
        /// so the handler can set Cancel on the very args object the index loops inspect
        /// afterwards.
        /// </summary>
        internal event SteppedHandler Stepped;
        internal delegate void SteppedHandler(object sender, SuperMap.Data.SteppedEventArgs e);
        /// <summary>
        /// The same SteppedEventArgs instance is passed to every handler, so a Cancel set by a
        /// handler is visible to the caller once this returns. The null check skips raising when
        /// nothing is attached.
        /// </summary>
        internal void OnStepped(object sender, SuperMap.Data.SteppedEventArgs e)
        {
            if (this.Stepped != null)
            {
                this.Stepped(sender, e);
            }
        }

        /// <summary>
        /// FilesImported 事件的处理程序的委托。
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="e">FilesImportedEventArgs 事件数据。</param>
        public delegate void FilesImportedEventHandler(object sender, FormDataImport.FilesImportedEventArgs e);

        /// <summary>
        /// FilesImported 事件数据
        /// </summary>
        public class FilesImportedEventArgs : EventArgs
        {
            private DataFileInfo[] m_dataFileInfos;

            /// <summary>
            /// Keeps the array reference exactly as given. m_buttonImport_Click passes one entry
            /// per grid row, whether that row was imported, failed or was skipped, so subscribers
            /// must inspect each ImportResult themselves.
            /// </summary>
            public FilesImportedEventArgs(DataFileInfo[] dataFileInfos)
            {
                m_dataFileInfos = dataFileInfos;
            }

            /// <summary>
            /// 导入的文件信息
            /// </summary>
            public DataFileInfo[] DataFileInfos
            {
                get
                {
                    return m_dataFileInfos;
                }
            }
        }

        /// <summary>
        /// 默认导入文件类型
        /// </summary>
        public FileType DefaultFileType
        {
            // AddFiles reads this to preselect the matching filter in the open-file dialog. Every
            // add made through a dialog overwrites it with the type just used, so the next dialog
            // reopens on the user's previous choice.
            get
            {
                return this.m_defaultFileType;
            }
            set
            {
                this.m_defaultFileType = value;
            }
        }
        /// <summary>
        /// 支持的文件类型
        /// </summary>
        public DataFileTypeInfoCollection SupportFileTypes
        {
            // Returns the live registry built by InitializeSupportFileTypes rather than a copy, so
            // changes made to entries through it affect how paths are matched afterwards.
            get
            {
                return this.m_supportFileTypes;
            }
        }
        /// <summary>
        /// 是否在处理选择改变事件，用于处理连续的多个事件
        /// </summary>
        private bool m_processSelectionChangedEvent = true;

        #endregion

        #region 构造函数
        /// <summary>
        /// 数据导入窗口构造函数
        /// </summary>
        public FormDataImport()
        {
            // Setup exceptions are caught and only their stack trace is written to the application
            // output; the constructor itself never throws to the caller.
            try
            {
                //必须先添加文件类型
                InitializeComponent();
                // The registry must exist before any row can be added, because AddSingleFile, the
                // drag handlers and the designer's Dispose all read m_supportFileTypes. The method
                // is virtual and is called from this constructor, so an override in a derived form
                // runs before that derived class's own constructor body.
                InitializeSupportFileTypes();

                // Localized strings, toolbar images and the cue panel are set up in the Load
                // handler, so they are ready before its first selection refresh runs.
                this.Load += new EventHandler(testImport_Load);

                // DragEnter and DragOver both ask CanDrop, which shows a copy cursor as soon as
                // one dropped path has a registered extension. DragDrop then adds each supported
                // file as its own row and reports the others.
                this.m_dataGridViewImport.AllowDrop = true;
                this.m_dataGridViewImport.DragOver += new DragEventHandler(m_dataGridViewImport_DragOver);
                this.m_dataGridViewImport.DragEnter += new DragEventHandler(m_dataGridViewImport_DragEnter);
                this.m_dataGridViewImport.DragDrop += new DragEventHandler(m_dataGridViewImport_DragDrop);

                // A column's Tag holds the direction its next header click will sort in. Seeding
                // every column with Ascending makes the first click on any column ascend;
                // ColumnHeaderMouseClick flips the value after each sort.
                this.m_dataGridViewImport.Columns[0].Tag = ListSortDirection.Ascending;
                this.m_dataGridViewImport.Columns[1].Tag = ListSortDirection.Ascending;
                this.m_dataGridViewImport.Columns[2].Tag = ListSortDirection.Ascending;

                // SelectionChanged refreshes the toolbar and the parameter panel. RowsAdded and
                // RowsRemoved keep Import, Select All and Select Inverse enabled only while the
                // grid has rows.
                this.m_dataGridViewImport.SelectionChanged += new EventHandler(m_dataGridViewImport_SelectionChanged);
                this.m_dataGridViewImport.RowsRemoved += new DataGridViewRowsRemovedEventHandler(m_dataGridViewImport_RowsRemoved);
                this.m_dataGridViewImport.RowsAdded += new DataGridViewRowsAddedEventHandler(m_dataGridViewImport_RowsAdded);
                this.m_dataGridViewImport.MouseDoubleClick += new MouseEventHandler(m_dataGridViewImport_MouseDoubleClick);
                this.m_dataGridViewImport.KeyDown += new KeyEventHandler(m_dataGridViewImport_KeyDown);
                this.m_dataGridViewImport.SortCompare += new DataGridViewSortCompareEventHandler(m_dataGridViewImport_SortCompare);
                this.m_dataGridViewImport.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(m_dataGridViewImport_ColumnHeaderMouseClick);
                // The split button's main face and the SelectFile item both open the multi-select
                // file dialog. The TEMS and FileGDB items open a folder browser instead, matching
                // the Folder name type those entries are registered with. The 3DS directory item
                // is wired in the designer.
                this.m_toolStripSplitButtonAddFile.ButtonClick += new EventHandler(m_splitButtonAddFiles_ButtonClick);
                this.m_toolStripMenuSelectFile.Click += new EventHandler(m_toolStripMenuSelectFile_Click);
                this.m_toolStripMenuItemTEMSBuildingVector.Click += new EventHandler(m_toolStripMenuItemTEMSBuildingVector_Click);
                this.m_toolStripMenuItemTEMSVector.Click += new EventHandler(m_toolStripMenuItemTEMSVector_Click);
                this.m_toolStripMenuItemfileGDBVector.Click += new EventHandler(m_toolStripMenuItemfileGDBVector_Click);

                this.m_buttonClose.Click += new EventHandler(m_buttonClose_Click);
                this.m_toolStripButtonDelete.Click += new EventHandler(m_buttonDeleteFiles_Click);
                this.m_buttonImport.Click += new EventHandler(m_buttonImport_Click);
                // Import starts disabled because the grid starts empty; the RowsAdded handler
                // turns it on with the first row.
                this.m_buttonImport.Enabled = false;
                this.m_toolStripButtonSelectInverse.Click += new EventHandler(m_buttonReverseSelect_Click);
                this.m_toolStripButtonSelectAll.Click += new EventHandler(m_buttonSelectAll_Click);

                // Committing the cell edit as soon as the cell turns dirty makes the combo column
                // raise CellValueChanged on each pick. A change of a row's file type therefore
                // rebuilds its ImportSetting through SetControl at once, not when the cell loses
                // focus.
                this.m_dataGridViewImport.CurrentCellDirtyStateChanged += new EventHandler(m_dataGridViewImport_CurrentCellDirtyStateChanged);
                this.m_dataGridViewImport.CellValueChanged += new DataGridViewCellEventHandler(m_dataGridViewImport_CellValueChanged);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 检查工具栏按钮是否可用
        /// </summary>
        private void CheckToolButtonEnabled()
        {
            // Runs at load and on every processed selection change. Delete follows the current
            // selection, while the two selection buttons follow the row count, which the row-added
            // and row-removed handlers also keep up to date.
            try
            {
                this.m_toolStripButtonSelectAll.Enabled = this.m_dataGridViewImport.RowCount > 0;
                this.m_toolStripButtonSelectInverse.Enabled = this.m_dataGridViewImport.RowCount > 0;
                this.m_toolStripButtonDelete.Enabled = this.m_dataGridViewImport.SelectedRows.Count > 0;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Reports whether the registry returns at least one entry for the extension string the
        /// caller passes to FindByExt.
        /// </summary>
        private bool IsSupportFileType(string ext)
        {
            DataFileTypeInfo[] dfts = this.m_supportFileTypes.FindByExt(ext);
            return dfts.Length > 0;
        }
        /// <summary>
        /// Returns true as soon as one path qualifies, so a drop mixing supported and unsupported
        /// files is still accepted and the unsupported ones are reported one by one in DragDrop.
        /// Any exception while reading the data object leaves the result false, which shows the
        /// no-drop cursor.
        /// </summary>
        private bool CanDrop(DragEventArgs e)
        {
            bool ret = false;

            try
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop, true))
                {
                    string[] srcPaths = e.Data.GetData(DataFormats.FileDrop, true) as string[];
                    foreach (string srcPath in srcPaths)
                    {
                        string ext = System.IO.Path.GetExtension(srcPath);
                        if (!string.IsNullOrEmpty(ext) && IsSupportFileType(ext))
                        {
                            ret = true;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
            return ret;
        }
        private void m_dataGridViewImport_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = CanDrop(e) ? DragDropEffects.Copy : DragDropEffects.None;
        }
        private void m_dataGridViewImport_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = CanDrop(e) ? DragDropEffects.Copy : DragDropEffects.None;
        }
        private void m_dataGridViewImport_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop, true))
                {
                    string[] srcPaths = e.Data.GetData(DataFormats.FileDrop, true) as string[];
                    foreach (string srcPath in srcPaths)
                    {
                        string ext = System.IO.Path.GetExtension(srcPath);
                        // Files with no extension or an unregistered one are not added. Each of
                        // them is reported in the output window with its full path, and the rest
                        // of the drop continues.
                        if (!this.IsSupportFileType(ext) || string.IsNullOrEmpty(ext))
                        {
                            string swap = string.Format(ConversionResources.String_FormImport_AddFile_Error_UnknownFileType, srcPath);
                            Application.ActiveApplication.Output.Output(swap);
                        }
                        else
                        {
                            // Unlike AddFiles, selection events are not suppressed here. Each new
                            // row is selected by AddRow, so every dropped file triggers its own
                            // panel refresh.
                            AddSingleFile(srcPath);
                        }
                    }
                }
            }
            catch {
            }
        }
        private void m_dataGridViewImport_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // The column sorts in the direction stored in its Tag, and then the opposite
                // direction is stored, so repeated clicks on one column alternate between
                // ascending and descending. Each column keeps its own toggle. All three columns
                // use Programmatic sort mode, so headers sort only through this handler.
                ListSortDirection direction = (ListSortDirection)this.m_dataGridViewImport.Columns[e.ColumnIndex].Tag;
                this.m_dataGridViewImport.Sort(this.m_dataGridViewImport.Columns[e.ColumnIndex], direction);
                if (direction == ListSortDirection.Ascending)
                {
                    direction = ListSortDirection.Descending;
                }
                else
                {
                    direction = ListSortDirection.Ascending;
                }
                this.m_dataGridViewImport.Columns[e.ColumnIndex].Tag = direction;
            }
            catch
            {
            }
        }
        private void m_dataGridViewImport_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            try
            {
                // The type and state columns compare values from the rows' DataFileInfo tags
                // rather than the displayed text: column 1 uses the difference of the FileType
                // enum values, column 2 the difference of the State values. For example, enum
                // values 3 and 7 give a SortResult of -4. Any other column uses culture-aware
                // string CompareTo on the cell values.
                DataFileInfo dfi1 = this.m_dataGridViewImport.Rows[e.RowIndex1].Tag as DataFileInfo;
                DataFileInfo dfi2 = this.m_dataGridViewImport.Rows[e.RowIndex2].Tag as DataFileInfo;
                if (e.Column.Index == 1)
                {
                    e.SortResult = Convert.ToInt32(dfi1.TypeInfo.FileType) - Convert.ToInt32(dfi2.TypeInfo.FileType);
                }
                else if (e.Column.Index == 2)
                {
                    e.SortResult = Convert.ToInt32(dfi1.State) - Convert.ToInt32(dfi2.State);
                }
                else
                {
                    e.SortResult = e.CellValue1.ToString().CompareTo(e.CellValue2.ToString());
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 默认数据导入方法
        /// </summary>
        /// <param name="dataFileInfo"></param>
        protected ImportResult DefaultDataImportFunction(DataFileInfo dataFileInfo)
        {
            //创建一个空的数据导入类
            SuperMap.Data.Conversion.DataImport dataImport = new SuperMap.Data.Conversion.DataImport();
            //将设置添加到数据导入类的集合中
            dataImport.ImportSettings.Add(dataFileInfo.ImportSetting);

            // The index flags are reset for every file and then read by reflection, because only
            // the setting classes whose type name contains "Custom" are probed for
            // CreateFieldIndex and CreateSpatialIndex. Any other setting class leaves both flags
            // false and skips indexing. UpdateImportProgress reads the same flags while Run
            // executes to scale its sub-percentage.
            Type type = dataFileInfo.ImportSetting.GetType();
            m_isCreateFieldIndex = false;
            m_isCreateSpatialIndex = false;
            if (type.Name.Contains("Custom"))
            {
                PropertyInfo per = type.GetProperty("CreateFieldIndex");
                if (per != null)
                {
                    if ((bool)per.GetValue(dataFileInfo.ImportSetting, null))
                    {
                        m_isCreateFieldIndex = true;
                    }
                }
                PropertyInfo pes = type.GetProperty("CreateSpatialIndex");
                if (pes != null)
                {
                    if ((bool)pes.GetValue(dataFileInfo.ImportSetting, null))
                    {
                        m_isCreateSpatialIndex = true;
                    }
                }
            }
            // Engine progress goes to UpdateImportProgress while Run executes. Removing the
            // handler with a freshly built delegate works because delegates over the same target
            // and method compare equal.
            dataImport.Stepped += new ImportSteppedEventHandler(this.dataImport_Stepped);
            //开始导入
            ImportResult result = dataImport.Run();
            dataImport.Stepped -= new ImportSteppedEventHandler(this.dataImport_Stepped);

            // Indexing starts only when at least one setting succeeded. Dataset names from every
            // succeeded setting are gathered and resolved in the target datasource, where
            // GetResultDatasetVector keeps only names that exist and are vector datasets.
            if (m_isCreateFieldIndex || m_isCreateSpatialIndex)
            {
                if (result.SucceedSettings.Length > 0)
                {
                    List<string> datasetNames = new List<string>();
                    for (int i = 0; i < result.SucceedSettings.Length; ++i)
                    {
                        string[] succeedDatasetNames = result.GetSucceedDatasetNames(result.SucceedSettings[i]);
                        datasetNames.AddRange(succeedDatasetNames);
                    }

                    Datasource datasource = dataFileInfo.ImportSetting.TargetDatasource;
                    List<DatasetVector> datasetVectors = GetResultDatasetVector(datasetNames, datasource);
                    if (m_isCreateFieldIndex)
                    {
                        // Index progress is routed through Stepped to FormDataImport_Stepped only
                        // for the length of this call, so its Cancel flag reflects the progress
                        // form's state while field indexes are built.
                        this.Stepped += new SteppedHandler(FormDataImport_Stepped);
                        BuildFieldIndex(datasetVectors);
                        this.Stepped -= new SteppedHandler(FormDataImport_Stepped);
                    }
                    if (m_isCreateSpatialIndex)
                    {
                        this.Stepped += new SteppedHandler(FormDataImport_Stepped);
                        // The marker dictionary is recreated for every file and seeded with "Null"
                        // for each result dataset. BuildSpatialIndex overwrites each entry with
                        // "<1000", "failed" or the index type name, and DoImport turns those
                        // markers into output lines. A dataset still marked "Null" gets no index
                        // message.
                        this.m_resultDatasetVectorInfo = new Dictionary<DatasetVector, string>();
                        foreach (DatasetVector datasetVector in datasetVectors)
                        {
                            this.m_resultDatasetVectorInfo.Add(datasetVector, "Null");
                        }
                        BuildSpatialIndex(datasetVectors);
                        this.Stepped -= new SteppedHandler(FormDataImport_Stepped);
                    }
                }
            }
            // DoImport counts the file as a success when this result has no FailedSettings; index
            // outcomes never change the returned result.
            return result;
        }
        /// <summary>
        /// 执行Excel快速导入方法
        /// </summary>
        /// <param name="dataFileInfo"></param>
        protected ImportResult DefalutDataImportExcel(DataFileInfo dataFileInfo)
        {
            // Returns null in every case. The outcome is reported through IsOutPutFaild on the
            // ImportSettingExcel, which DoImport checks whenever ImportResult is null. Each sheet
            // becomes its own tabular dataset named TargetDatasetName plus "_" plus the sheet
            // name, and the file counts as failed only when no sheet succeeded or an exception
            // occurred.
            int successCount = 0;
            try
            {
                // Read access with FileShare.ReadWrite lets the workbook be read even while
                // another program holds it open for writing. The SDK document is opened read-only
                // on that stream.
                using (FileStream mFileStream = new FileStream(dataFileInfo.ImportSetting.SourceFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (SpreadsheetDocument spreadsheetDocument = SpreadsheetDocument.Open(mFileStream, false))
                    {
                        WorkbookPart wPart = spreadsheetDocument.WorkbookPart;
                        // Sheets are processed in workbook order, each by a separate name lookup
                        // inside ExcelToDatasetVector.
                        List<string> sheetNames = GetSheetNames(wPart);
                        foreach (string sheetName in sheetNames)
                        {
                            if (ExcelToDatasetVector(wPart, sheetName, dataFileInfo))
                            {
                                successCount += 1;
                            }
                            // m_current is the record counter used for progress in
                            // DatatableToRecordSet; resetting it per sheet restarts that count for
                            // the next sheet.
                            m_current = 0;
                            // A cancel stops the remaining sheets, but sheets already written stay
                            // in the datasource, so successCount can still be positive and the
                            // file not flagged as failed.
                            if (m_progressForm.IsCancel)
                            {
                                break;
                            }
                        }
                    }
                    (dataFileInfo.ImportSetting as ImportSettingExcel).IsOutPutFaild = (successCount <= 0);
                }
            }
            catch (System.Exception ex)
            {
                //未成功转换的原因
                (dataFileInfo.ImportSetting as ImportSettingExcel).IsOutPutFaild = true;
                // Any exception flags the whole file as failed, even if earlier sheets were
                // written. Memory and I/O problems produce readable warnings; anything else logs
                // the stack trace followed by the String_Msg_ExcelFileImportFailedWithPassword
                // warning.
                if (ex is OutOfMemoryException)
                {
                    Application.ActiveApplication.Output.Output(
                             string.Format(ConversionResources.String_Msg_FileOutOfMemory, dataFileInfo.ImportSetting.SourceFilePath), InfoType.Warning);
                }
                else if (ex is IOException)
                {
                    Application.ActiveApplication.Output.Output(ex.Message, InfoType.Warning);
                }
                else
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                    Application.ActiveApplication.Output.Output(ConversionResources.String_Msg_ExcelFileImportFailedWithPassword, InfoType.Warning);
                }
            }
            return null;
        }
        /// <summary>
        /// 获取Sheet名
        /// </summary>
        /// <param name="workBookpart"></param>
        /// <returns></returns>
        private List<string> GetSheetNames(WorkbookPart workbookpart)
        {
            // Returns sheet names in workbook order and skips any sheet element whose name is
            // empty. The list is only names; callers look each sheet up again to reach its
            // worksheet part.
            List<string> sheetNames = new List<string>();
            Sheets sheets = workbookpart.Workbook.Sheets;
            foreach (OpenXmlElement element in sheets)
            {
                Sheet sheet = (Sheet)element;
                string sheetName = (string)sheet.Name;
                if (!string.IsNullOrEmpty(sheetName))
                {
                    sheetNames.Add(sheetName);
                }
            }
            return sheetNames;
        }

        /// <summary>
        /// Worksheet转成Datatable
        /// </summary>
        /// <param name="workBookpart"></param>
        /// <param name="sheetName"></param>
        private void workSheetToDatasetVector(WorkbookPart workbookpart, string sheetName, DataFileInfo datafileInfo)
        {

            DataTable dt = new DataTable(sheetName);
            IEnumerable<Row> rows = null;
            try
            {
                rows = GetWorkBookPartRows(workbookpart, sheetName);
            }
            catch (Exception)
            {
                Application.ActiveApplication.Output.Output(ConversionResources.String_Errors);
            }
            if (rows.Count() > 0)
            {
                DatasetVector datasetVector = CreateDataset(datafileInfo.ImportSetting.TargetDatasource, datafileInfo.ImportSetting.TargetDatasetName + "_" + sheetName);
                ImportToDatasetVector(rows, datasetVector, workbookpart, datafileInfo);
            }
        }
        /// <summary>
        /// Excel文件导入到数据集
        /// </summary>
        /// <param name="filePath"></param>
        private bool ExcelToDatasetVector(WorkbookPart workbookpart, string sheetName, DataFileInfo datafileInfo)
        {
            // Becomes true once the target dataset has been created, whether or not any rows are
            // read afterwards, and turns false only in the outer catch. A sheet stopped by a
            // cancel after its dataset exists is therefore still counted as a success by the
            // caller.
            bool isSuccess = false;
            try
            {
                // The sheet is found again by comparing names, because only the sheet element
                // carries the relationship id that leads to its worksheet part.
                IEnumerable<Sheet> sheets = workbookpart.Workbook.Descendants<Sheet>();
                Sheet sheet = null;
                foreach (Sheet item in sheets)
                {
                    if ((string)item.Name == sheetName)
                    {
                        sheet = item;
                        break;
                    }
                }
                if (sheet != null)
                {
                    // Workbook styles are optional. Without them every untyped cell's stored text
                    // is written as it is, with no number or date formatting.
                    WorksheetPart worksheetPart = workbookpart.GetPartById(sheet.Id) as WorksheetPart;
                    Stylesheet styleSheet = null;//numberformatsNode为样式节点，内部包含numberFormat等
                    if (workbookpart.WorkbookStylesPart != null)
                    {
                        styleSheet = workbookpart.WorkbookStylesPart.Stylesheet;
                    }
                    // The number of row elements in SheetData becomes maxrow, the denominator for
                    // read progress. It grows further when skipped rows are filled with blank
                    // records.
                    SheetData sheetData = worksheetPart.Worksheet.Elements<SheetData>().FirstOrDefault();
                    int maxrow = sheetData.Count();
                    if (sheetData != null && maxrow > 0)
                    {
                        string[] dimensions = null;
                        // The sheet dimension gives the column count. A two-corner reference is
                        // split at the colon, and the width is the difference of the corners'
                        // column numbers plus one, so corners in columns 2 and 5 give 4 fields. A
                        // single-cell reference gives that cell's column number. With no dimension
                        // element maxCol stays 0, the sheet is skipped and isSuccess stays false.
                        if (worksheetPart.Worksheet.SheetDimension != null && worksheetPart.Worksheet.SheetDimension.Reference != null)
                        {
                            dimensions = worksheetPart.Worksheet.SheetDimension.Reference.Value.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                        }
                        int maxCol = 0;
                        if (dimensions != null)
                        {
                            if (dimensions.Length == 2)
                            {
                                maxCol = ExcelImportToolkit.GetColumnNumByLetters(dimensions[1]) - ExcelImportToolkit.GetColumnNumByLetters(dimensions[0]) + 1;
                            }
                            else if (dimensions.Length == 1)
                            {
                                maxCol = ExcelImportToolkit.GetColumnNumByLetters(dimensions[0]);
                            }
                        }
                        if (maxCol > 0)
                        {
                            // The reader and recordset are declared outside the try so the finally
                            // block can dispose whichever of them was created, even after an
                            // exception or a cancel.
                            OpenXmlReader reader = null;
                            Recordset recordset = null;
                            try
                            {
                                bool isCancel = false;
                                ImportSettingExcel importSettingExcel = datafileInfo.ImportSetting as ImportSettingExcel;
                                bool firstRowIsField = importSettingExcel.FirstRowIsField;
                                // The dataset is created before any field or row is read. Its
                                // existence alone decides isSuccess, and the name gets the sheet
                                // name as a suffix so several sheets of one file do not collide.
                                DatasetVector datasetVector = CreateDataset(datafileInfo.ImportSetting.TargetDatasource, datafileInfo.ImportSetting.TargetDatasetName + "_" + sheetName);
                                isSuccess = (datasetVector != null);
                                Type rowType = typeof(Row);
                                Type mergecellsType = typeof(MergeCells);
                                List<string> fieldNames = new List<string>();
                                string subName = string.Empty;
                                bool created = true;
                                int field_index = 0;
                                int field_subValue = 0;
                                int field_lastValue = 0;
                                int field_count = 0;
                                int read_index = 0;
                                int read_subValue = 0;

                                // The starting corner of the dimension anchors both offsets.
                                // startRowNumber receives its column number and is subtracted from
                                // each cell's column to get a zero-based field position, while
                                // startColumnNumber receives its row number and is used to detect
                                // skipped rows.
                                int startRowNumber = ExcelImportToolkit.GetColumnNumByLetters(dimensions[0]);
                                int startColumnNumber = ExcelImportToolkit.GetRowNumByLetters(dimensions[0]);
                                int mergeCellCount = 0;

                                // Progress for a sheet runs on a 0..100 scale: field creation
                                // covers the first 30 points, reading rows the next 60 and
                                // field-index building the last 10. When no field index is
                                // requested, those last 10 points go to reading, which then spans
                                // 70.
                                int createFieldIndexValue = 30;
                                int readIndexValue = 60;
                                int createSpaceIndexValue = 10;
                                if (!importSettingExcel.CreateFieldIndex)
                                {
                                    readIndexValue += createSpaceIndexValue;
                                    createSpaceIndexValue = 0;
                                }
                                // Only the first shared string table part is loaded, into an
                                // array, so a cell's shared-string index can be used directly as
                                // the array position.
                                IEnumerable<SharedStringTablePart> sharedStringParts = workbookpart.GetPartsOfType<SharedStringTablePart>();
                                SharedStringItem[] items = null;                                //字符串的集合
                                if (sharedStringParts.Count() > 0)
                                {
                                    items = sharedStringParts.First().SharedStringTable.Elements<SharedStringItem>().ToArray();//把第一个表格对应的字符串表读出来

                                }

                                //首行
                                if (firstRowIsField)
                                {
                                    field_lastValue = Math.Max(maxrow, (maxrow - 1));
                                    // The header pass streams forward with OpenXmlReader to the
                                    // first row element, creates one text field per header cell,
                                    // and stops. The same reader is reused for the data pass, so
                                    // reading resumes just after the header row.
                                    reader = OpenXmlReader.Create(worksheetPart);
                                    while (reader.Read())
                                    {
                                        if (reader.ElementType == rowType)
                                        {
                                            // Counting the header row into startColumnNumber moves
                                            // the expected first data row down by one, so the
                                            // blank-row check gives zero for the row right after
                                            // the header.
                                            startColumnNumber++;
                                            foreach (Cell currectCell in reader.LoadCurrentElement().Elements<Cell>())
                                            {
                                                if (currectCell.CellReference != null)
                                                {
                                                    // A header row may skip columns whose cells are not
                                                    // stored. The gap is the cell's column minus the
                                                    // fields made so far minus the start column. With
                                                    // the range starting in column 1 and header cells
                                                    // only in columns 1 and 4, the second cell gives 4 -
                                                    // 1 - 1 = 2, so two generated text fields are added
                                                    // first to keep later columns aligned.
                                                    mergeCellCount = ExcelImportToolkit.GetColumnNumByLetters(currectCell.CellReference.Value) - fieldNames.Count - startRowNumber;
                                                }
                                                else
                                                {
                                                    mergeCellCount = 0;
                                                }
                                                if (mergeCellCount > 0)
                                                {
                                                    for (int j = 0; j < mergeCellCount; j++)
                                                    {
                                                        subName = datasetVector.GetAvailableFieldName(string.Empty);
                                                        // created is combined with AND, so once any field
                                                        // fails to add it stays false for the rest of the
                                                        // sheet, and no records are read.
                                                        created = created && !(datasetVector.FieldInfos.Add(new SuperMap.Data.FieldInfo(subName, FieldType.Text)) < 0);
                                                        if (!created)
                                                        {
                                                            break;
                                                        }
                                                        fieldNames.Add(subName);
                                                        // Field creation reports on the 0..30 band. With
                                                        // maxCol 12 and 4 fields made, 4 * 30 / 12 = 10. An
                                                        // event is raised only when that integer changes, so
                                                        // a wide sheet does not flood the progress form with
                                                        // identical updates.
                                                        field_index = fieldNames.Count * createFieldIndexValue / maxCol;
                                                        if (field_index != field_subValue)
                                                        {
                                                            field_subValue = field_index;
                                                            ImportSteppedEventArgs importSteppedEventArgs = new ImportSteppedEventArgs(ConversionResources.String_Msg_CreatingFields, (string)null, 100, field_index, datafileInfo.ImportSetting, maxCol, true);
                                                            this.ExcelImport_Stepped(this, importSteppedEventArgs);
                                                        }
                                                        if (m_progressForm.IsCancel)
                                                        {
                                                            isCancel = true;
                                                            break;
                                                        }
                                                    }
                                                }
                                                subName = string.Empty;
                                                // Header text by cell type: a shared string is
                                                // looked up in the loaded table, booleans, numbers
                                                // and dates use their stored text, an inline string
                                                // uses its own text, and an untyped cell uses its
                                                // value text. A blank or missing header leaves
                                                // subName empty before it goes through
                                                // GetAvailableFieldName.
                                                if (currectCell.DataType != null)
                                                {
                                                    if (currectCell.DataType == CellValues.SharedString)
                                                    {
                                                        if (currectCell.CellValue != null
                                                            && !string.IsNullOrWhiteSpace(currectCell.CellValue.Text))
                                                        {
                                                            int inex = int.Parse(currectCell.CellValue.Text);
                                                            if (!string.IsNullOrWhiteSpace(items[inex].InnerText))
                                                            {
                                                                subName = items[inex].InnerText;
                                                            }
                                                        }
                                                    }
                                                    else if (currectCell.DataType == CellValues.Boolean
                                                        || currectCell.DataType == CellValues.Number)
                                                    {
                                                        if (currectCell.CellValue != null)
                                                        {
                                                            subName = currectCell.CellValue.Text;
                                                        }
                                                    }
                                                    else if (currectCell.DataType == CellValues.Date)
                                                    {
                                                        if (currectCell.CellValue != null
                                                            && !string.IsNullOrWhiteSpace(currectCell.CellValue.Text))
                                                        {
                                                            subName = currectCell.CellValue.Text;
                                                        }
                                                    }
                                                    else if (currectCell.DataType == CellValues.InlineString)//内部直接给出字符串
                                                    {
                                                        subName = ((RstType)currectCell.InlineString).Text.Text;
                                                    }
                                                }
                                                else if (currectCell.CellValue != null)
                                                {
                                                    subName = currectCell.CellValue.Text;
                                                }
                                                // The field is added under the name returned by
                                                // GetAvailableFieldName, and that returned name, not
                                                // the header text, is what the data pass keys values
                                                // on.
                                                subName = datasetVector.GetAvailableFieldName(subName);
                                                created = created && !(datasetVector.FieldInfos.Add(new SuperMap.Data.FieldInfo(subName, FieldType.Text)) < 0);
                                                if (!created)
                                                {
                                                    break;
                                                }
                                                fieldNames.Add(subName);
                                                field_index = fieldNames.Count * createFieldIndexValue / maxCol;
                                                if (field_index != field_subValue)
                                                {
                                                    field_subValue = field_index;
                                                    ImportSteppedEventArgs importSteppedEventArgs = new ImportSteppedEventArgs(ConversionResources.String_Msg_CreatingFields, (string)null, 100, field_index, datafileInfo.ImportSetting, maxCol, true);
                                                    this.ExcelImport_Stepped(this, importSteppedEventArgs);
                                                }
                                                if (m_progressForm.IsCancel)
                                                {
                                                    isCancel = true;
                                                    break;
                                                }
                                            }
                                            // Only the first row element is treated as the header;
                                            // this break leaves the reader positioned right after
                                            // it.
                                            break;
                                        }
                                    }
                                }
                                if (!isCancel)
                                {
                                    // Fields are padded up to maxCol, so a header shorter than the
                                    // dimension, or a sheet with no header row at all, still gets
                                    // one text field per column. Without a header row every field
                                    // name is generated from an empty string.
                                    while (fieldNames.Count < maxCol)
                                    {
                                        subName = datasetVector.GetAvailableFieldName(string.Empty);
                                        created = created && !(datasetVector.FieldInfos.Add(new SuperMap.Data.FieldInfo(subName, FieldType.Text)) < 0);
                                        fieldNames.Add(subName);
                                        field_index = fieldNames.Count * createFieldIndexValue / maxCol;
                                        if (field_index != field_subValue)
                                        {
                                            field_subValue = field_index;
                                            ImportSteppedEventArgs importSteppedEventArgs = new ImportSteppedEventArgs(ConversionResources.String_Msg_CreatingFields, (string)null, 100, field_index, datafileInfo.ImportSetting, maxCol, true);
                                            this.ExcelImport_Stepped(this, importSteppedEventArgs);
                                        }
                                        if (m_progressForm.IsCancel)
                                        {
                                            isCancel = true;
                                            break;
                                        }
                                    }
                                    // Rows are read only when every field was created and nothing
                                    // was cancelled; otherwise the dataset keeps whatever fields
                                    // exist and no records.
                                    if (created && !isCancel)
                                    {
                                        read_index = 0;
                                        Dictionary<string, object> values = new Dictionary<string, object>();
                                        int currectCountValue = -1;
                                        int styleIndex = 0;
                                        // Records are added in batch mode with up to 5000 buffered
                                        // at a time and committed after the loop. The values
                                        // dictionary is cleared and reused for each row, keyed by
                                        // field name.
                                        recordset = datasetVector.GetRecordset(false, CursorType.Dynamic);
                                        recordset.Batch.MaxRecordCount = 5000;
                                        recordset.Batch.Begin();
                                        // The reader exists already when a header was read and
                                        // continues after it; otherwise a new reader starts at the
                                        // beginning of the sheet.
                                        if (reader == null)
                                        {
                                            reader = OpenXmlReader.Create(worksheetPart);
                                        }
                                        int FieldNamesCount = fieldNames.Count;
                                        int columnNumber = 0;
                                        OpenXmlElement element = null;
                                        long spaceNumber = 0;
                                        double oADate = 0.0;
                                        string formatCode = string.Empty;
                                        bool findSuccess = false;
                                        int numValue = -1;
                                        int ownColNumber = 0;
                                        while (reader.Read())
                                        {
                                            if (reader.ElementType == rowType)
                                            {
                                                values.Clear();
                                                element = reader.LoadCurrentElement();
                                                // Rows missing from the XML are detected by
                                                // comparing the row's number with the count already
                                                // written. With data starting at sheet row 2 after
                                                // the header, two rows read and the next stored row
                                                // numbered 5, the result is 5 - 2 - 2 = 1, so one
                                                // empty record is added first and records keep the
                                                // sheet's row positions. Without a first cell the
                                                // row's RowIndex is used, and a row with neither
                                                // gives 0.
                                                Cell firstCell = element.Elements<Cell>().FirstOrDefault();
                                                if (firstCell != null)
                                                {
                                                    spaceNumber = ExcelImportToolkit.GetRowNumByLetters(firstCell.CellReference) - startColumnNumber - read_index;//判断是否有空行
                                                }
                                                else
                                                {
                                                    spaceNumber = ((Row)element).RowIndex != null ? ((Row)element).RowIndex.Value - startColumnNumber - read_index : 0;
                                                }
                                                if (spaceNumber > 0)
                                                {
                                                    for (int i = 0; i < spaceNumber; i++)
                                                    {
                                                        // Each blank record also increments maxrow, so the
                                                        // ratio read_index / maxrow still stays within its
                                                        // progress band instead of overshooting it.
                                                        if (recordset.AddNew((Geometry)null, values))
                                                        {
                                                            read_index++;
                                                            maxrow++;
                                                        }
                                                    }
                                                }
                                                read_index++;
                                                currectCountValue = -1;
                                                ownColNumber = 0;
                                                foreach (Cell cell in element.Elements<Cell>())
                                                {//row中的每一列
                                                    if (cell.CellReference != null)
                                                    {
                                                        // Cells map to fields by their column relative to
                                                        // the start column; a cell without a reference falls
                                                        // back to its position within the row. Only the
                                                        // first FieldNamesCount cells of a row are
                                                        // considered.
                                                        columnNumber = ExcelImportToolkit.GetColumnNumByLetters(cell.CellReference.Value) - startRowNumber;
                                                    }
                                                    else
                                                    {
                                                        columnNumber = ownColNumber;
                                                    }
                                                    ownColNumber++;
                                                    currectCountValue += 1;
                                                    if (currectCountValue < FieldNamesCount)
                                                    {
                                                        if (cell.DataType != null)
                                                        {
                                                            // Each typed cell is stored as text in its field. A
                                                            // shared string whose item has no text stores an
                                                            // empty string, while a cell without a value adds no
                                                            // entry at all for its field.
                                                            if (cell.DataType == CellValues.SharedString)//字符串
                                                            {
                                                                if (cell.CellValue != null
                                                                    && !string.IsNullOrWhiteSpace(cell.CellValue.Text))
                                                                {
                                                                    numValue = int.Parse(cell.CellValue.Text);
                                                                    if (items[numValue].InnerText != null)
                                                                    {
                                                                        values.Add(fieldNames[columnNumber],
                                                                            items[numValue].InnerText);
                                                                    }
                                                                    else
                                                                    {
                                                                        values.Add(fieldNames[columnNumber],
                                                                            string.Empty);
                                                                    }
                                                                }
                                                            }
                                                            else if (cell.DataType == CellValues.InlineString)//内部字符串
                                                            {
                                                                values.Add(fieldNames[columnNumber], ((RstType)cell.InlineString).Text.Text);
                                                            }
                                                            else if (cell.DataType == CellValues.Boolean
                                                                || cell.DataType == CellValues.Number)//boolean,数字
                                                            {
                                                                if (cell.CellValue != null)
                                                                {
                                                                    values.Add(fieldNames[columnNumber],
                                                                        cell.CellValue.Text);
                                                                }
                                                            }
                                                            else if (cell.DataType == CellValues.Date)
                                                            {
                                                                if (cell.CellValue != null
                                                                    && !string.IsNullOrWhiteSpace(cell.CellValue.Text))
                                                                {
                                                                    values.Add(fieldNames[columnNumber],
                                                                           cell.CellValue.Text);
                                                                }

                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (cell.CellValue != null)
                                                            {
                                                                // Untyped cells with a non-zero style are classified
                                                                // by their number format. A workbook-defined format
                                                                // holding 0, # or ? keeps the stored text. A
                                                                // workbook-defined date-like format, or a built-in
                                                                // format id in one of the ranges the code lists, is
                                                                // read as an OLE Automation date and written as
                                                                // DateTime text, so a stored 45000 becomes
                                                                // DateTime.FromOADate(45000).ToString() in the
                                                                // current culture. Anything else keeps the stored
                                                                // text.
                                                                if (styleSheet != null
                                                            && cell.StyleIndex != null
                                                                && cell.StyleIndex > 0)
                                                                {
                                                                    styleIndex = int.Parse(cell.StyleIndex.InnerText);
                                                                    // The cell's style index is a position in the
                                                                    // stylesheet's CellFormats list, whose entry carries
                                                                    // the number format id.
                                                                    CellFormat cellformat = (CellFormat)(styleSheet.CellFormats.ElementAt(styleIndex));
                                                                    UInt32 numberFormId = cellformat.NumberFormatId;
                                                                    formatCode = string.Empty;
                                                                    findSuccess = false;
                                                                    if (styleSheet.NumberingFormats != null)
                                                                    {
                                                                        NumberingFormats numberingFormtats = styleSheet.NumberingFormats;
                                                                        // Only formats defined in the workbook's
                                                                        // NumberingFormats list have a format code to
                                                                        // inspect here; built-in ids find none and are
                                                                        // judged by the id ranges alone.
                                                                        if (numberingFormtats.Any((nf) => ((NumberingFormat)nf).NumberFormatId == numberFormId))
                                                                        {
                                                                            numberingFormtats = styleSheet.NumberingFormats;
                                                                            formatCode = ((NumberingFormat)numberingFormtats.First((nf) => ((NumberingFormat)nf).NumberFormatId == numberFormId)).FormatCode;
                                                                            findSuccess = true;
                                                                        }
                                                                    }
                                                                    if (findSuccess && IsNumber(formatCode))
                                                                    {
                                                                        values.Add(fieldNames[columnNumber],
                                                                            cell.CellValue.Text);
                                                                    }
                                                                    else if ((findSuccess && IsDateFormat(formatCode))
                                                                        || (numberFormId >= 14 && numberFormId <= 22)
                                                                        || (numberFormId >= 45 && numberFormId <= 47)
                                                                        || (numberFormId >= 55 && numberFormId <= 58))
                                                                    {
                                                                        oADate = double.Parse(cell.CellValue.Text);
                                                                        values.Add(fieldNames[columnNumber],
                                                                            DateTime.FromOADate(oADate).ToString());
                                                                    }
                                                                    else
                                                                    {
                                                                        values.Add(fieldNames[columnNumber],
                                                                            cell.CellValue.Text);
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    values.Add(fieldNames[columnNumber],
                                                                            cell.CellValue.Text);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                // One record is added per row element even when no
                                                // cell produced a value, so sheet rows and dataset
                                                // records stay aligned.
                                                recordset.AddNew((Geometry)null, values);
                                                // Reading progress follows field creation. With
                                                // readIndexValue 60, maxrow 200, 50 rows read and
                                                // field_index 30, the value is 50 * 60 / 200 + 30 =
                                                // 45. field_subValue holds the last value reported,
                                                // so an event fires only when the value changes.
                                                read_subValue = read_index * readIndexValue / maxrow + field_index;
                                                if (read_subValue != field_subValue)
                                                {
                                                    field_subValue = read_subValue;
                                                    ImportSteppedEventArgs importSteppedEventArgs = new ImportSteppedEventArgs(ConversionResources.String_FileInput, (string)null, 100, read_subValue, datafileInfo.ImportSetting, maxrow, true);
                                                    this.ExcelImport_Stepped(this, importSteppedEventArgs);
                                                }
                                                if (m_progressForm.IsCancel)
                                                {
                                                    isCancel = true;
                                                    break;
                                                }
                                            }
                                            else if (reader.ElementType == mergecellsType)
                                            {
                                                // Merge-cell elements are loaded so the reader moves
                                                // past them; their content is not used by the
                                                // import.
                                                reader.LoadCurrentElement();
                                            }
                                        }
                                        // Commits the records still buffered in the batch.
                                        recordset.Batch.Update();
                                        recordset.Dispose();
                                    }
                                }

                                // After reading, one index per field in FieldInfos is built, named
                                // as the field name plus "_" plus a 32-digit GUID and cut to 30
                                // characters. A field named Name therefore gives "Name_" followed
                                // by the first 25 GUID digits.
                                if (!isCancel && importSettingExcel.CreateFieldIndex)
                                {
                                    int count = 0;
                                    int fieldCount = datasetVector.FieldCount;
                                    string fieldName = string.Empty;
                                    string fieldIndexName = string.Empty;
                                    string infoValue = ConversionResources.String_FileInput;
                                    for (int i = 0; i < fieldCount; i++)
                                    {
                                        fieldName = datasetVector.FieldInfos[i].Name;
                                        fieldIndexName = string.Format("{0}_{1}", fieldName,
                                            Guid.NewGuid().ToString("N"));
                                        if (fieldIndexName.Length > 30)
                                        {
                                            fieldIndexName = fieldIndexName.Substring(0, 30);
                                        }
                                        datasetVector.BuildFieldIndex(new string[] { fieldName },
                                            fieldIndexName);
                                        count++;
                                        // Index progress continues from the last reading value
                                        // over the remaining createSpaceIndexValue points. With 10
                                        // fields, a reading value of 90 and 5 indexes built, 5 *
                                        // 10 / 10 + 90 = 95.
                                        field_index = count * createSpaceIndexValue / fieldCount + read_subValue;
                                        if (field_index != field_subValue)
                                        {
                                            field_subValue = field_index;
                                            this.ExcelImport_Stepped(this, new ImportSteppedEventArgs(infoValue, (string)null, 100, field_index, datafileInfo.ImportSetting, fieldCount, true));
                                        }
                                        if (m_progressForm.IsCancel)
                                        {
                                            isCancel = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            finally
                            {
                                // Disposal happens on every exit from the sheet, whether the sheet
                                // completed, was cancelled or threw.
                                if (recordset != null)
                                {
                                    recordset.Dispose();
                                    recordset = null;
                                }
                                if (reader != null)
                                {
                                    reader.Dispose();
                                    reader = null;
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any failure makes this sheet a failure and also flags the whole file as failed
                // in IsOutPutFaild. Only memory and I/O errors are written to the output here;
                // other exceptions pass silently.
                isSuccess = false;
                (datafileInfo.ImportSetting as ImportSettingExcel).IsOutPutFaild = true;
                if (ex is OutOfMemoryException)
                {
                    Application.ActiveApplication.Output.Output(
                             string.Format(ConversionResources.String_Msg_FileOutOfMemory, datafileInfo.ImportSetting.SourceFilePath), InfoType.Warning);
                }
                else if (ex is IOException)
                {
                    Application.ActiveApplication.Output.Output(ex.Message, InfoType.Warning);
                }
            }
            return isSuccess;
        }

        /// <summary>
        /// True when the format code contains a digit placeholder 0, # or ? anywhere, quoted or
        /// bracketed parts included. "0.00" and "#,##0" count as numbers and "yyyy-mm-dd" does not.
        /// It is tested before IsDateFormat, so a format holding both a placeholder and date
        /// letters is treated as a number.
        /// </summary>
        private static bool IsNumber(string format)//判断numberformatid是否是数
        {
            string lowerstr = format.ToLower();
            for (int i = 0; i < format.Length; ++i)
            {
                char ch = lowerstr[i];
                if (ch == '0' || ch == '#' || ch == '?')
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Looks for a y, m, d, h or s outside quoted literals and square-bracket sections, so
        /// colour and locale tags do not count. "[Red]0" is false because its d sits inside
        /// brackets, "\"Sold\"0" is false because its s is quoted, and "dd/mm" is true.
        /// </summary>
        private static bool IsDateFormat(string format)
        {
            string lowerstr = format.ToLower();
            bool inQuote = false;
            bool inBracket = false;
            foreach (char ch in lowerstr)
            {
                if (ch == '"') { inQuote = !inQuote; }
                else if (!inQuote && ch == '[') { inBracket = true; }
                else if (!inQuote && ch == ']') { inBracket = false; }
                else if (!inQuote && !inBracket && (ch == 'y' || ch == 'm' || ch == 'd' || ch == 'h' || ch == 's'))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Creates one DataColumn per child of the row, named by position as "0", "1" and so on, so
        /// the first row alone fixes how many columns the table has.
        /// </summary>
        private List<DataColumn> GetDataColumn(Row row, WorkbookPart workbookpart)
        {
            List<DataColumn> dataColumns = new List<DataColumn>();
            int count = 0;
            foreach (OpenXmlElement item in row)//第一行的内容加到columns里。
            {
                Cell cell = (Cell)item;
                DataColumn datacolumn = new DataColumn((count).ToString());
                dataColumns.Add(datacolumn);
                count++;
            }
            return dataColumns;
        }
        /// <summary>
        /// Values are placed by cell order within the row, not by column letter. The method returns
        /// null when every cell is empty, which callers treat as a row to skip; a row with no cells
        /// also returns null because zero blanks equal zero cells.
        /// </summary>
        private DataRow GetDataRow(Row row, DataTable dt, WorkbookPart workbookpart)
        {
            DataRow datarow = dt.NewRow();
            IEnumerable<Cell> cells = row.Elements<Cell>();
            int count = 0;
            int blankCount = 0;
            foreach (Cell cell in row)
            {
                string cellValue = GetCellValue(cell, workbookpart);
                if (string.IsNullOrEmpty(cellValue))
                {
                    blankCount++;
                }
                datarow[count] = cellValue;
                count++;
            }
            if (blankCount == count)
            {
                datarow = null;
            }
            return datarow;
        }
        /// <summary>
        /// 获取文件内容
        /// </summary>
        /// <param name="workBookpart"></param>
        /// <param name="sheetName"></param>
        /// <returns></returns>
        private IEnumerable<Row> GetWorkBookPartRows(WorkbookPart workbookpart, string sheetName)
        {
            // Returns null when no sheet has the given name. Otherwise it returns a lazy query
            // over every Row in the worksheet, which is evaluated again each time the caller
            // enumerates or counts it.
            IEnumerable<Row> rows = null;
            var sheets = from sheet in workbookpart.Workbook.Descendants<Sheet>()
                         where sheet.Name == sheetName
                         select sheet;
            if (sheets.Count() == 0)
            {
                return null;
            }
            string relationshipId = sheets.First().Id;
            WorksheetPart worksheetPart = (WorksheetPart)workbookpart.GetPartById(relationshipId);
            rows = worksheetPart.Worksheet.Descendants<Row>();
            return rows;
        }
        /// <summary>
        /// 获取每个单元格的值
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="workBookpart"></param>
        /// <returns></returns>
        private string GetCellValue(Cell cell, WorkbookPart workBookpart)
        {
            // A t="s" attribute marks a shared string, whose value is an index into the workbook's
            // shared string table. Any other cell with attributes and children returns its value
            // text, and a cell with no attributes returns an empty string.
            int iIndex = -1;
            string strValue = string.Empty;
            //判断是否有属性值，有，则是内部字符串，没有，则是数值
            if (cell.HasAttributes)
            {
                //查找属性值是否存在
                IList<OpenXmlAttribute> attributeList = cell.GetAttributes();
                foreach (OpenXmlAttribute attribute in attributeList)
                {
                    //检查 Name 并检查是否为字符串 Name。 
                    if (attribute.LocalName == "t" && attribute.Value == "s")
                    {
                        iIndex = int.Parse(cell.CellValue.Text);
                        break;
                    }
                }
                if (iIndex >= 0)
                {
                    strValue = workBookpart.SharedStringTablePart.SharedStringTable.ChildElements[iIndex].InnerText;
                }
                else if (cell.ChildElements.Count != 0)
                {
                    string childTag = cell.CellValue.InnerText;
                    strValue = childTag;
                }
            }
            return strValue;
        }

        /// <summary>
        /// 将数据表的记录插入到记录集中
        /// </summary>
        /// <param name="datasetVector"></param>
        /// <param name="datatable"></param>
        /// <param name="recordCount"></param>
        private void DatatableToRecordSet(DatasetVector datasetVector, DataTable datatable, int recordCount, DataFileInfo dataFileInfo)
        {
            // Copies each DataTable row into the dataset, converting every cell to its string form
            // and storing it under the field that m_FileNames gives for that column position.
            // Progress is m_current * 100 / recordCount, so record 250 of 1000 reports 25. After a
            // cancel no more rows are added, but the batch update still commits the rows already
            // added.
            Recordset recordset = null;
            try
            {
                recordset = datasetVector.GetRecordset(false, CursorType.Dynamic);
                Dictionary<string, object> values = new Dictionary<string, object>(datatable.Columns.Count);//缓存插入数据记录集，
                Recordset.BatchEditor editor = recordset.Batch;
                editor.MaxRecordCount = 5000;
                editor.Begin();
                for (int i = 0; i < datatable.Rows.Count; i++)
                {
                    values.Clear();
                    for (int j = 0; j < datatable.Columns.Count; j++)
                    {
                        object fieldValue = null;
                        if (datasetVector != null)
                        {
                            SuperMap.Data.FieldInfo fieldInfo = datasetVector.FieldInfos[m_FileNames[j]];
                            fieldValue = datatable.Rows[i][j].ToString();
                            values.Add(m_FileNames[j], fieldValue);
                        }
                    }
                    recordset.AddNew((Geometry)null, values);
                    m_current++;
                    try
                    {
                        ImportSteppedEventArgs importSteppedEventArgs = new ImportSteppedEventArgs(ConversionResources.String_FileInput, (string)null, 100, m_current * 100 / recordCount, dataFileInfo.ImportSetting, recordCount, true);
                        this.ExcelImport_Stepped(this, importSteppedEventArgs);
                        if (m_progressForm.IsCancel)
                        {
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                    }
                }
                editor.Update();
            }
            catch
            {
            }
            finally
            {
                // The recordset is closed and disposed on every exit path, including the
                // exceptions swallowed above.
                if (recordset != null)
                {
                    recordset.Close();
                    recordset.Dispose();
                    recordset = null;
                }
            }
        }

        /// <summary>
        /// The first row decides the schema. With FirstRowIsField its cell texts become field
        /// captions and the row itself is not stored; otherwise it is stored as data and fields are
        /// created with empty captions. Every later row is added unless GetDataRow finds it blank,
        /// and the whole table then goes to DatatableToRecordSet, with the sheet's row count as the
        /// progress total.
        /// </summary>
        private DatasetVector ImportToDatasetVector(IEnumerable<Row> sheetRows, DatasetVector datasetVector, WorkbookPart workbookpart, DataFileInfo datafileInfo)
        {

            DataTable dt = new DataTable();
            if (sheetRows == null || sheetRows.Count() < 0)
            {
                return null;
            }
            int hrowCount = 0;
            foreach (Row r in sheetRows)
            {
                hrowCount++;
                if (hrowCount == 1)
                {
                    List<DataColumn> dcs = GetDataColumn(r, workbookpart);
                    dt.Columns.AddRange(dcs.ToArray());
                    ImportSettingExcel importSettingExcel = datafileInfo.ImportSetting as ImportSettingExcel;
                    bool firstRowField = importSettingExcel.FirstRowIsField;
                    if (firstRowField)
                    {
                        int index = 0;
                        // The column-to-field map is rebuilt from the header cells, keyed by cell
                        // position. A header whose field cannot be created leaves a gap at its
                        // position.
                        m_FileNames.Clear();
                        foreach (Cell cell in r)
                        {
                            string strFieldCaption = GetCellValue(cell, workbookpart);
                            //获取单元格的值
                            object dataType = cell.DataType;
                            //获取创建字段的名字
                            string fieldName = CreateField(datasetVector, strFieldCaption, dataType);
                            if (!string.IsNullOrEmpty(fieldName))
                            {
                                this.m_FileNames.Add(index, fieldName);
                            }
                            index++;
                        }
                        continue;
                    }
                    else
                    {
                        DataRow datarow = GetDataRow(r, dt, workbookpart);//获取Row中每个列的数据
                        dt.Rows.Add(datarow);//再将数据整行加到Datatable中。
                        int subRowCount = dt.Rows.Count;
                        int columnCount = 0;
                        m_FileNames.Clear();
                        foreach (Cell cell in r)
                        {
                            string strFieldCaption = GetCellValue(cell, workbookpart);
                            object dataType = cell.DataType;
                            //获取创建字段的名字
                            string fieldName = CreateField(datasetVector, string.Empty, dataType);
                            if (!string.IsNullOrEmpty(fieldName))
                            {
                                this.m_FileNames.Add(columnCount, fieldName);
                            }
                            columnCount++;
                        }
                    }
                }
                else
                {
                    // Rows after the first are only collected here; nothing is written to the
                    // dataset until the whole sheet is in the DataTable.
                    int subRowCount = dt.Rows.Count;
                    DataRow datarow = GetDataRow(r, dt, workbookpart);//获取Row中每个列的数据
                    if (datarow != null)
                    {
                        dt.Rows.Add(datarow);//再将数据整行加到Datatable中。
                    }
                }
            }
            DatatableToRecordSet(datasetVector, dt, sheetRows.Count(), datafileInfo);
            dt.Dispose();
            return datasetVector;
        }
        /// <summary>
        /// 创建相应的数据集
        /// </summary>
        private DatasetVector CreateDataset(Datasource targetDataSource, string tableName)
        {
            // Creates a Tabular dataset, so spreadsheet rows carry attributes only and no
            // geometry. The requested name is passed through GetAvailableDatasetName first, and
            // the result of Create is returned as it is.
            DatasetVector dataset = null;
            DatasetVectorInfo datasetVectorInfo = new DatasetVectorInfo();
            datasetVectorInfo.Name = targetDataSource.Datasets.GetAvailableDatasetName(tableName);
            datasetVectorInfo.Type = DatasetType.Tabular;
            dataset = targetDataSource.Datasets.Create(datasetVectorInfo);
            return dataset;
        }
        //比较字段属性,给m_ dicFieldNames赋值。
        private bool CompareField(DatasetVector datasetVector, DataTable tableScheme)
        {
            // Checks whether an existing dataset matches a schema table column by column, starting
            // at the dataset's third field: the first two dataset fields are left out, so a match
            // needs FieldCount - 2 to equal the schema's row count and each name and mapped type
            // to agree. On a match m_FileNames maps each schema position to its field; the first
            // mismatch returns false with the map partly filled.
            this.m_FileNames.Clear();
            DataColumn nameColumn = tableScheme.Columns["ColumnName"];
            DataColumn typeColumn = tableScheme.Columns["DataType"];
            DataColumn sizeColumn = tableScheme.Columns["ColumnSize"];
            bool isCompared = false;
            if (datasetVector.FieldCount - 2 == tableScheme.Rows.Count)
            {
                isCompared = true;
                for (int i = 0; i < tableScheme.Rows.Count; i++)
                {
                    DataRow datarow = tableScheme.Rows[i];
                    string fieldName = datarow[nameColumn].ToString();
                    object typeObject = datarow[typeColumn];
                    int fieldSize = Convert.ToInt32(datarow[sizeColumn]);
                    if (datasetVector.FieldInfos[i + 2].Name == fieldName && datasetVector.FieldInfos[i + 2].Type == DbType2FieldType(typeObject))
                    {
                        this.m_FileNames.Add(i, datasetVector.FieldInfos[i + 2].Name);
                    }
                    else
                    {
                        isCompared = false;
                        break;
                    }
                }
            }
            return isCompared;
        }
        //如果不匹配，创建字段保存数据
        private void CreateFields(DatasetVector datasetVector, DataTable tableScheme)
        {
            // Adds one field per schema row, taken from its ColumnName, DataType and ColumnSize
            // columns (the layout of a data reader schema table), and records each created name by
            // row position in m_FileNames. A row whose field cannot be added gets no entry.
            this.m_FileNames.Clear();
            DataColumn nameColumn = tableScheme.Columns["ColumnName"];
            DataColumn typeColumn = tableScheme.Columns["DataType"];
            DataColumn sizeColumn = tableScheme.Columns["ColumnSize"];
            for (int i = 0; i < tableScheme.Rows.Count; i++)
            {
                DataRow datarow = tableScheme.Rows[i];
                string fieldName = datarow[nameColumn].ToString();
                object typeObject = datarow[typeColumn];
                int fieldSize = Convert.ToInt32(datarow[sizeColumn]);
                string Name = CreateField(datasetVector, fieldName, typeObject, fieldSize);
                if (!string.IsNullOrEmpty(Name))
                {
                    this.m_FileNames.Add(i, Name);
                }
            }
        }
        //创建字段
        private string CreateField(DatasetVector dataset, string filelName, object oleDbType)
        {
            // The source text is kept as the caption, while the name comes from
            // GetAvailableFieldName, and the name actually stored is read back from FieldInfos
            // after Add. Text and WText fields get a 255-character limit. The method returns null
            // when Add reports a negative index, and callers then skip that column.
            string name = null;

            SuperMap.Data.FieldInfo fieldInfo = new SuperMap.Data.FieldInfo();
            fieldInfo.Caption = filelName;
            fieldInfo.Type = DbType2FieldType(oleDbType);
            if (fieldInfo.Type == FieldType.WText)
            {
                fieldInfo.MaxLength = 255;
            }
            if (fieldInfo.Type == FieldType.Text)
            {
                fieldInfo.MaxLength = 255;
            }
            fieldInfo.Name = dataset.GetAvailableFieldName(filelName);
            int index = dataset.FieldInfos.Add(fieldInfo);
            if (index >= 0)
            {
                name = dataset.FieldInfos[index].Name;
            }
            return name;
        }

        //创建带长度的字段
        private string CreateField(DatasetVector dataset, string filelName, object oleDbType, int size)
        {
            // Same as the overload above, except that text fields get the 255-character limit only
            // when the given size is negative.
            string name = null;

            SuperMap.Data.FieldInfo fieldInfo = new SuperMap.Data.FieldInfo();
            fieldInfo.Caption = filelName;
            fieldInfo.Type = DbType2FieldType(oleDbType);
            if (fieldInfo.Type == FieldType.WText)
            {
                if (size < 0)
                {
                    fieldInfo.MaxLength = 255;
                }
            }
            if (fieldInfo.Type == FieldType.Text)
            {
                if (size < 0)
                {
                    fieldInfo.MaxLength = 255;
                }
            }
            fieldInfo.Name = dataset.GetAvailableFieldName(filelName);
            int index = dataset.FieldInfos.Add(fieldInfo);
            if (index >= 0)
            {
                name = dataset.FieldInfos[index].Name;
            }
            return name;
        }

        //Object类型Type转换为SuperMap.Data.FieldType类型
        private SuperMap.Data.FieldType DbType2FieldType(object dbType)
        {
            // Expects a System.Type and maps CLR types to field types: int to Int32, long to
            // Int64, Int16, byte, bool, float to Single, double, char and DateTime. Any other
            // type, string included, becomes Text.
            SuperMap.Data.FieldType sgFieldType = FieldType.Text;
            if ((System.Type)dbType == typeof(int))
            {
                sgFieldType = FieldType.Int32;
            }
            else if ((System.Type)dbType == typeof(long))
            {
                sgFieldType = FieldType.Int64;
            }
            else if ((System.Type)dbType == typeof(bool))
            {
                sgFieldType = FieldType.Boolean;
            }
            else if ((System.Type)dbType == typeof(byte))
            {
                sgFieldType = FieldType.Byte;
            }
            else if ((System.Type)dbType == typeof(Int16))
            {
                sgFieldType = FieldType.Int16;
            }
            else if ((System.Type)dbType == typeof(float))
            {
                sgFieldType = FieldType.Single;
            }
            else if ((System.Type)dbType == typeof(double))
            {
                sgFieldType = FieldType.Double;
            }
            else if ((System.Type)dbType == typeof(char))
            {
                sgFieldType = FieldType.Char;
            }
            else if ((System.Type)dbType == typeof(DateTime))
            {
                sgFieldType = FieldType.DateTime;
            }
            else
            {
                sgFieldType = FieldType.Text;
            }
            return sgFieldType;
        }

        /// <summary>
        /// 初始化支持的文件类型
        /// </summary>
        protected virtual void InitializeSupportFileTypes()
        {
            // Builds the registry every other path relies on. Each entry binds a file type to its
            // extension filter, the caption used in the dialog filter, the function DoImport will
            // call, whether the grid shows the file name or the full folder path, the settings
            // panel type, the category FindParamControl groups by, and the setting class created
            // by reflection for new rows. The xlsx entry is the only one with its own import
            // function.
            this.m_supportFileTypes = new DataFileTypeInfoCollection();

            //DXF *.dxf FileType.DXF CAD格式
            DataFileTypeInfo dfti = new DataFileTypeInfo(FileType.DXF);
            // Some extensions are registered by more than one entry: *.dxf by the CAD and model
            // entries, *.dem by three raster entries, *.bil by two, and *.txt by the GRD and LIDAR
            // entries. FindTypeInfos can then return several entries, and the row's type combo
            // lets the user switch between them.
            dfti.FileExt = "*.dxf";
            dfti.FileCaption = ConversionResources.String_FormImport_CAD;
            dfti.ImportFunction = DefaultDataImportFunction;
            dfti.NameType = FileNameType.Name;
            dfti.ParamPanelType = typeof(ImportSettingPanelAutoCADFile);
            dfti.Category = FileCategory.Vector;
            // Setting classes whose type name contains "Custom" are the only ones
            // DefaultDataImportFunction probes for CreateFieldIndex and CreateSpatialIndex, so
            // only entries like this one can lead to index building after import.
            dfti.ImportSettingType = typeof(SuperMap.Desktop.ImportSettingCustomDXF);
            m_supportFileTypes.Add(dfti);

            //DWG *.dwg FileType.DWG CAD格式
            dfti = new DataFileTypeInfo(FileType.DWG);
            dfti.FileExt = "*.dwg";
            dfti.FileCaption = ConversionResources.String_FormImport_CAD;
            dfti.ImportFunction = DefaultDataImportFunction;
            dfti.NameType = FileNameType.Name;
            dfti.ParamPanelType = typeof(ImportSettingPanelAutoCADFile);
            dfti.Category = FileCategory.Vector;
            dfti.ImportSettingType = typeof(SuperMap.Desktop.ImportSettingCustomDWG);
            m_supportFileTypes.Add(dfti);

            //SCV *.scv FileType.SCV
            dfti = new DataFileTypeInfo(FileType.SCV);
            dfti.FileExt = "*.scv";
            dfti.FileCaption = ConversionResources.String_FormImport_FilterModel;
            dfti.ImportFunction = DefaultDataImportFunction;
            dfti.NameType = FileNameType.Name;
            dfti.ParamPanelType = typeof(ImportSettingPanelSCV);
            dfti.Category = FileCategory.Vector;
            dfti.ImportSettingType = typeof(SuperMap.Desktop.ImportSettingCustomSCV);
            m_supportFileTypes.Add(dfti);

            //GRD *.grd;*.txt;*.dem FileType.GRD ARCGIS Grid栅格文件
            dfti = new DataFileTypeInfo(FileType.GRD);
            dfti.FileExt = "*.grd;*.txt;*.dem";
            dfti.FileCaption = ConversionResources.String_FormImport_ArcGIS;
            dfti.ImportFunction = DefaultDataImportFunction;
            dfti.NameType = FileNameType.Name;
            dfti.ParamPanelType = typeof(ImportSettingPanelCommonGrid);
            dfti.Category = FileCategory.Raster;
            // This entry uses an engine setting class directly; its type name has no "Custom", so
            // imports of this type never trigger the index passes.
            dfti.ImportSettingType = typeof(SuperMap.Data.Conversion.ImportSettingGRD);
            m_supportFileTypes.Add(dfti);

            //SHP *.shp FileType.SHP ARCGIS 矢量文件
            dfti = new DataFileTypeInfo(FileType.SHP);
            dfti.FileExt = "*.shp";
            dfti.FileCaption = ConversionResources.String_FormImport_ArcGIS;
            dfti.ImportFunction = DefaultDataImportFunction;
            dfti.NameType = FileNameType.Name;
            dfti.ParamPanelType = typeof(ImportSettingPanelSHP);
            dfti.Category = FileCategory.Vector;
            dfti.ImportSettingType = typeof(SuperMap.Desktop.ImportSettingCustomSHP);
            m_supportFileTypes.Add(dfti);

            //TAB *.tab FileType.TAB MapInfo Tab矢量文件
            dfti = new DataFileTypeInfo(FileType.TAB);
            dfti.FileExt = "*.tab";
            dfti.FileCaption = ConversionResources.String_FormImport_MapInfo;
            dfti.ImportFunction = DefaultDataImportFunction;
            dfti.NameType = FileNameType.Name;
            dfti.ParamPanelType = typeof(ImportSettingPanelMapInfoFile);
            dfti.Category = FileCategory.Vector;
            dfti.ImportSettingType = typeof(SuperMap.Desktop.ImportSettingCustomTAB);
            m_supportFileTypes.Add(dfti);

            //MIF *.mif FileType.MIF MAPINFO Mif矢量文件 
            dfti = new DataFileTypeInfo(FileType.MIF);
            dfti.FileExt = "*.mif";
            dfti.FileCaption = ConversionResources.String_FormImport_MapInfo;
            dfti.ImportFunction = DefaultDataImportFunction;
            dfti.NameType = FileNameType.Name;
            dfti.ParamPanelType = typeof(ImportSettingPanelMapInfoFile);
            dfti.Category = FileCategory.Vector;
            dfti.ImportSettingType = typeof(SuperMap.Desktop.ImportSettingCustomMIF);
            m_supportFileTypes.Add(dfti);

            //KML *.kml FileType.KML GOOGLE Earth矢量文件 
            dfti = new DataFileTypeInfo(FileType.KML);
            dfti.FileExt = "*.kml";
            dfti.FileCaption = ConversionResources.String_FormImport_FilterGoogle;
            dfti.ImportFunction = DefaultDataImportFunction;
            dfti.NameType = FileNameType.Name;
            dfti.ParamPanelType = typeof(ImportSettingPanelGoogleFile);
            dfti.Category = FileCategory.Vector;
            dfti.ImportSettingType = typeof(SuperMap.Desktop.ImportSettingCustomKML);
            m_supportFileTypes.Add(dfti);

            //KMZ *.kmz FileType.KMZ GOOGLE Earth矢量文件 
            dfti = new DataFileTypeInfo(FileType.KMZ);
            dfti.FileExt = "*.kmz";
            dfti.FileCaption = ConversionResources.String_FormImport_FilterGoogle;
            dfti.ImportFunction = DefaultDataImportFunction;
            dfti.NameType = FileNameType.Name;
            dfti.ParamPanelType = typeof(ImportSettingPanelGoogleFile);
            dfti.Category = FileCategory.Vector;
            dfti.ImportSettingType = typeof(SuperMap.Desktop.ImportSettingCustomKMZ);
            m_supportFileTypes.Add(dfti);

            //WAT/WAL/WAP/WAN *.wat;*.wal;*.wap;*.wan FileType.MAPGIS MapGIS矢量文件
            dfti = new DataFileTypeInfo(FileType.MAPGIS);
            dfti.FileExt = "*.wat;*.wal;*.wap;*.wan";
            dfti.FileCaption = ConversionResources.String_FormImport_MapGIS;
            dfti.ImportFunction = DefaultDataImportFunction;
            dfti.NameType = FileNameType.Name;
            dfti.ParamPanelType = typeof(ImportSettingPanelMapgisFile);
            dfti.Category = FileCategory.Vector;
            dfti.ImportSettingType = typeof(SuperMap.Desktop.ImportSettingCustomMAPGIS);
            m_supportFileTypes.Add(dfti);

            //CSV *.csv FileType.CSV MicroSoft表格矢量文件
            dfti = new DataFileTypeInfo(FileType.CSV);
            dfti.FileExt = "*.csv";
            dfti.FileCaption = ConversionResources.String_FormImport_MicroSoft;
            dfti.ImportFunction = DefaultDataImportFunction;
            dfti.NameType = FileNameType.Name;
            dfti.ParamPanelType = typeof(ImportSettingPanelCSV);
            // Its Tabular category groups it with other tabular files in FindParamControl, so a
            // mixed selection containing it gets the tabular panel only when every selected file
            // is tabular.
            dfti.Category = FileCategory.Tabular;
            dfti.ImportSettingType = typeof(SuperMap.Data.Conversion.ImportSettingCSV);
            m_supportFileTypes.Add(dfti);

            //BMP *.bmp FileType.BMP 通用栅格图片格式
            dfti = new DataFileTypeInfo(FileType.BMP);
            dfti.FileExt = "*.bmp";
            dfti.FileCaption = ConversionResources.String_FormImport_FilterImage;
            dfti.ImportFunction = DefaultDataImportFunction;
            dfti.NameType = FileNameType.Name;
            dfti.ParamPanelType = typeof(ImportSettingPanelImageTypeFile);
            dfti.Category = FileCategory.Raster;
            dfti.ImportSettingType = typeof(SuperMap.Data.Conversion.ImportSettingBMP);
            m_supportFileTypes.Add(dfti);

            //JPG *.jpg *.jepg FileType.JPG 通用栅格图片格式
            dfti = new DataFileTypeInfo(FileType.JPG);
            dfti.FileExt = "*.jpg;*.jpeg";
            dfti.FileCaption = ConversionResources.String_FormImport_FilterImage;
            dfti.ImportFunction = DefaultDataImportFunction;
            dfti.NameType = FileNameType.Name;
            dfti.ParamPanelType = typeof(ImportSettingPanelImageTypeFile);
            dfti.Category = FileCategory.Raster;
            dfti.ImportSettingType = typeof(SuperMap.Data.Conversion.ImportSettingJPG);
            m_supportFileTypes.Add(dfti);

            //PNG *.png FileType.PNG 通用栅格图片格式
            dfti = new DataFileTypeInfo(FileType.PNG);
            dfti.FileExt = "*.png";
            dfti.FileCaption = ConversionResources.String_FormImport_FilterImage;
            dfti.ImportFunction = DefaultDataImportFunction;
            dfti.NameType = FileNameType.Name;
            dfti.ParamPanelType = typeof(ImportSettingPanelImageTypeFile);
            dfti.Category = FileCategory.Raster;
            dfti.ImportSettingType = typeof(SuperMap.Data.Conversion.ImportSettingPNG);
            m_supportFileTypes.Add(dfti);

            //GIF *.gif FileType.GIF 通用栅格图片格式
            dfti = new DataFileTypeInfo(FileType.GIF);
            dfti.FileExt = "*.gif";
            dfti.FileCaption = ConversionResources.String_FormImport_FilterImage;
            dfti.ImportFunction = DefaultDataImportFunction;
            dfti.NameType = FileNameType.Name;
            dfti.ParamPanelType = typeof(ImportSettingPanelImageTypeFile);
            dfti.Category = FileCategory.Raster;
            dfti.ImportSettingType = typeof(SuperMap.Data.Conversion.ImportSettingGIF);
            m_supportFileTypes.Add(dfti);

            //IMG *.img FileType.IMG 栅格文件
            dfti = new DataFileTypeInfo(FileType.IMG);
            dfti.FileExt = "*.img";
            dfti.FileCaption = ConversionResources.String_FormImport_FilterImage;
            dfti.ImportFunction = DefaultDataImportFunction;
            dfti.NameType = FileNameType.Name;
            dfti.ParamPanelType = typeof(ImportSettingPanelIMG);
            dfti.Category = FileCategory.Raster;
            dfti.ImportSettingType = typeof(SuperMap.Data.Conversion.ImportSettingIMG);
            m_supportFileTypes.Add(dfti);

            //RAW *.raw FileType.RAW GRID栅格文件
            dfti = new DataFileTypeInfo(FileType.RAW);
            dfti.FileExt = "*.raw";
            dfti.FileCaption = ConversionResources.String_FormImport_GRID;
            dfti.ImportFunction = DefaultDataImportFunction;
            dfti.NameType = FileNameType.Name;
            dfti.ParamPanelType = typeof(ImportSettingPanelCommonGrid);
            dfti.Category = FileCategory.Raster;
            dfti.ImportSettingType = typeof(SuperMap.Data.Conversion.ImportSettingRAW);
            m_supportFileTypes.Add(dfti);

            //SIT *.sit FileType.SIT 栅格格式
            dfti = new DataFileTypeInfo(FileType.SIT);
            dfti.FileExt = "*.sit";
            dfti.FileCaption = ConversionResources.String_FormImport_FilterImage;
            dfti.ImportFunction = DefaultDataImportFunction;
            dfti.NameType = FileNameType.Name;
            dfti.ParamPanelType = typeof(ImportSettingPanelSIT);
            dfti.Category = FileCategory.Raster;
            dfti.ImportSettingType = typeof(SuperMap.Data.Conversion.ImportSettingSIT);
            m_supportFileTypes.Add(dfti);

            //TIF *.tif *.tiff FileType.TIF 通用栅格图片格式
            dfti = new DataFileTypeInfo(FileType.TIF);
            dfti.FileExt = "*.tif;*.tiff";
            dfti.FileCaption = ConversionResources.String_FormImport_FilterImage;
            dfti.ImportFunction = DefaultDataImportFunction;
            dfti.NameType = FileNameType.Name;
            dfti.ParamPanelType = typeof(ImportSettingPanelTIF);
            dfti.Category = FileCategory.Raster;
            dfti.ImportSettingType = typeof(SuperMap.Data.Conversion.ImportSettingTIF);
            m_supportFileTypes.Add(dfti);

            //TEMSClutter *.b;*.bil FileType.TEMSClutter TEMS栅格格式
            dfti = new DataFileTypeInfo(FileType.TEMSClutter);
            dfti.FileExt = "*.b;*.bil";
            dfti.FileCaption = ConversionResources.String_FormImport_GRID;
            dfti.ImportFunction = DefaultDataImportFunction;
            dfti.NameType = FileNameType.Name;
            dfti.ParamPanelType = typeof(ImportSettingPanelTEMSClutter);
            dfti.Category = FileCategory.Raster;
            dfti.ImportSettingType = typeof(SuperMap.Data.Conversion.ImportSettingTEMSClutter);
            m_supportFileTypes.Add(dfti);



            //TEMSBUILDINGVECTOR Directory FileType.TEMSBuildingVector TEMS 建筑物矢量文件
            dfti = new DataFileTypeInfo(FileType.TEMSBuildingVector);
            // Folder-based entries have no extension and no caption and use FileNameType.Folder.
            // They are reached through the dedicated menu items and a folder browser, and
            // BuildDataFileInfo gives their rows a single-entry type list.
            dfti.FileExt = "";
            dfti.FileCaption = string.Empty;
            dfti.ImportFunction = DefaultDataImportFunction;
            dfti.NameType = FileNameType.Folder;
            dfti.ParamPanelType = typeof(ImportSettingPanelTEMSVectorFile);
            dfti.Category = FileCategory.Vector;
            dfti.ImportSettingType = typeof(SuperMap.Desktop.ImportSettingCustomTEMSBuildingVector);
            m_supportFileTypes.Add(dfti);

            dfti = new DataFileTypeInfo(FileType.TEMSVector);
            dfti.FileExt = "";
            dfti.FileCaption = string.Empty;
            dfti.ImportFunction = DefaultDataImportFunction;
            dfti.NameType = FileNameType.Folder;
            dfti.ParamPanelType = typeof(ImportSettingPanelTEMSVectorFile);
            dfti.Category = FileCategory.Vector;
            dfti.ImportSettingType = typeof(SuperMap.Desktop.ImportSettingCustomTEMSVector);
            m_supportFileTypes.Add(dfti);

            //WOR *.wor FileType.WOR MAPINFO WOR
            dfti = new DataFileTypeInfo(FileType.WOR);
            dfti.FileExt = "*.wor";
            dfti.FileCaption = ConversionResources.String_FormImport_MapInfo;
            dfti.ImportFunction = DefaultDataImportFunction;
            dfti.NameType = FileNameType.Name;
            dfti.ParamPanelType = typeof(ImportSettingPanelWOR);
            dfti.Category = FileCategory.Vector;
            dfti.ImportSettingType = typeof(SuperMap.Data.Conversion.ImportSettingWOR);
            m_supportFileTypes.Add(dfti);

            //OSGB *.osgb FileType.ModelOSG 模型文件
            dfti = new DataFileTypeInfo(FileType.ModelOSG);
            dfti.FileExt = "*.osgb";
            dfti.FileCaption = ConversionResources.String_FormImport_FilterModel;
            dfti.ImportFunction = DefaultDataImportFunction;
            dfti.NameType = FileNameType.Name;
            dfti.ParamPanelType = typeof(ImportSettingPanelModel);
            dfti.Category = FileCategory.Vector;
            dfti.ImportSettingType = typeof(SuperMap.Desktop.ImportSettingCustomModelOSG);
            m_supportFileTypes.Add(dfti);

            //XLSX *.xlsx DataFileTypeInfo.ExcelType Excel文件
            dfti = new DataFileTypeInfo(DataFileTypeInfo.ExcelType);
            // The spreadsheet entry uses the DataFileTypeInfo.ExcelType constant rather than an
            // engine FileType and imports through DefalutDataImportExcel, bypassing DataImport;
            // GetFunID and DoImport both treat it specially.
            dfti.FileExt = "*.xlsx";
            dfti.FileCaption = ConversionResources.String_FormImport_MicroSoft;
            dfti.ImportFunction = DefalutDataImportExcel;
            dfti.NameType = FileNameType.Name;
            dfti.ParamPanelType = typeof(ImportSettingPanelExcel);
            dfti.Category = FileCategory.Vector;
            dfti.ImportSettingType = typeof(SuperMap.Desktop.ImportSettingExcel);
            m_supportFileTypes.Add(dfti);

            //E00 *.E00 FileType.E00 ARCGIS 矢量数据文件
            dfti = new DataFileTypeInfo(FileType.E00);
            dfti.FileExt = "*.E00";
            dfti.FileCaption = ConversionResources.String_FormImport_ArcGIS;
            dfti.ImportFunction = DefaultDataImportFunction;
            dfti.NameType = FileNameType.Name;
            dfti.ParamPanelType = typeof(ImportSettingPanelE00);
            dfti.Category = FileCategory.Vector;
            dfti.ImportSettingType = typeof(SuperMap.Desktop.ImportSettingCustomE00);
            m_supportFileTypes.Add(dfti);

            //FILEGDBVector Directory FileType.FileGDBVector ARCGIS 矢量文件
            dfti = new DataFileTypeInfo(FileType.FileGDBVector);
            dfti.FileExt = "";
            dfti.FileCaption = string.Empty;
            dfti.ImportFunction = DefaultDataImportFunction;
            dfti.NameType = FileNameType.Folder;
            dfti.ParamPanelType = typeof(ImportSettingPanelGDBVector);
            dfti.Category = FileCategory.Vector;
            dfti.ImportSettingType = typeof(SuperMap.Desktop.ImportSettingCustomFileGDBVector);
            m_supportFileTypes.Add(dfti);

            //DEM *.dem FileType.USGSDEM 栅格格式
            dfti = new DataFileTypeInfo(FileType.USGSDEM);
            dfti.FileExt = "*.dem";
            dfti.FileCaption = ConversionResources.String_FormImport_ArcGIS;
            dfti.ImportFunction = DefaultDataImportFunction;
            dfti.NameType = FileNameType.Name;
            dfti.ParamPanelType = typeof(ImportSettingPanelUSGSDEM);
            dfti.Category = FileCategory.Raster;
            dfti.ImportSettingType = typeof(SuperMap.Data.Conversion.ImportSettingUSGSDEM);
            m_supportFileTypes.Add(dfti);

            //SID *.sid FileType.MrSID GRID栅格文件
            dfti = new DataFileTypeInfo(FileType.MrSID);
            dfti.FileExt = "*.sid";
            dfti.FileCaption = ConversionResources.String_FormImport_GRID;
            dfti.ImportFunction = DefaultDataImportFunction;
            dfti.NameType = FileNameType.Name;
            dfti.ParamPanelType = typeof(ImportSettingPanelMrSID);
            dfti.Category = FileCategory.Raster;
            dfti.ImportSettingType = typeof(SuperMap.Data.Conversion.ImportSettingMrSID);
            m_supportFileTypes.Add(dfti);

            //3DS *.3ds FileType.Model3DS 模型文件
            dfti = new DataFileTypeInfo(FileType.Model3DS);
            // Besides matching by extension, this entry is used for every file found by the
            // recursive 3DS folder search.
            dfti.FileExt = "*.3ds";
            dfti.FileCaption = ConversionResources.String_FormImport_FilterModel;
            dfti.ImportFunction = DefaultDataImportFunction;
            dfti.NameType = FileNameType.Name;
            dfti.ParamPanelType = typeof(ImportSettingPanelModel);
            dfti.Category = FileCategory.Vector;
            dfti.ImportSettingType = typeof(SuperMap.Desktop.ImportSettingCustomModel3DS);
            m_supportFileTypes.Add(dfti);

            //X *.x FileType.ModelX 模型文件
            dfti = new DataFileTypeInfo(FileType.ModelX);
            dfti.FileExt = "*.x";
            dfti.FileCaption = ConversionResources.String_FormImport_FilterModel;
            dfti.ImportFunction = DefaultDataImportFunction;
            dfti.NameType = FileNameType.Name;
            dfti.ParamPanelType = typeof(ImportSettingPanelModel);
            dfti.Category = FileCategory.Vector;
            dfti.ImportSettingType = typeof(SuperMap.Data.Conversion.ImportSettingModelX);
            m_supportFileTypes.Add(dfti);

            //DXF *.dxf FileType.ModelDXF 模型文件
            dfti = new DataFileTypeInfo(FileType.ModelDXF);
            dfti.FileExt = "*.dxf";
            dfti.FileCaption = ConversionResources.String_FormImport_CAD;
            dfti.ImportFunction = DefaultDataImportFunction;
            dfti.NameType = FileNameType.Name;
            dfti.ParamPanelType = typeof(ImportSettingPanelModel);
            dfti.Category = FileCategory.Vector;
            dfti.ImportSettingType = typeof(SuperMap.Data.Conversion.ImportSettingModelDXF);
            m_supportFileTypes.Add(dfti);

            //FLT *.flt FileType.ModelOpenFlight 模型文件
            dfti = new DataFileTypeInfo(FileType.ModelOpenFlight);
            dfti.FileExt = "*.flt";
            dfti.FileCaption = ConversionResources.String_FormImport_FilterModel;
            dfti.ImportFunction = DefaultDataImportFunction;
            dfti.NameType = FileNameType.Name;
            dfti.ParamPanelType = typeof(ImportSettingPanelModel);
            dfti.Category = FileCategory.Vector;
            dfti.ImportSettingType = typeof(SuperMap.Data.Conversion.ImportSettingModelFLT);
            m_supportFileTypes.Add(dfti);

            //BIL *.bil FileType.BIL 栅格格式
            dfti = new DataFileTypeInfo(FileType.BIL);
            dfti.FileExt = "*.bil";
            dfti.FileCaption = ConversionResources.String_FormImport_GRID;
            dfti.ImportFunction = DefaultDataImportFunction;
            dfti.NameType = FileNameType.Name;
            dfti.ParamPanelType = typeof(ImportSettingPanelCommonGrid);
            dfti.Category = FileCategory.Raster;
            dfti.ImportSettingType = typeof(SuperMap.Data.Conversion.ImportSettingBIL);
            m_supportFileTypes.Add(dfti);

            //BSQ *.bsq FileType.BSQ 栅格格式
            dfti = new DataFileTypeInfo(FileType.BSQ);
            dfti.FileExt = "*.bsq";
            dfti.FileCaption = ConversionResources.String_FormImport_GRID;
            dfti.ImportFunction = DefaultDataImportFunction;
            dfti.NameType = FileNameType.Name;
            dfti.ParamPanelType = typeof(ImportSettingPanelCommonGrid);
            dfti.Category = FileCategory.Raster;
            dfti.ImportSettingType = typeof(SuperMap.Data.Conversion.ImportSettingBSQ);
            m_supportFileTypes.Add(dfti);

            //GBDEM *.dem FileType.GBDEM 栅格格式
            dfti = new DataFileTypeInfo(FileType.GBDEM);
            dfti.FileExt = "*.dem";
            dfti.FileCaption = ConversionResources.String_FormImport_GRID;
            dfti.ImportFunction = DefaultDataImportFunction;
            dfti.NameType = FileNameType.Name;
            dfti.ParamPanelType = typeof(ImportSettingPanelUSGSDEM);
            dfti.Category = FileCategory.Raster;
            dfti.ImportSettingType = typeof(SuperMap.Data.Conversion.ImportSettingGBDEM);
            m_supportFileTypes.Add(dfti);

            //LIDAR *.txt FileType.LIDAR LIDAR格式的矢量数据
            dfti = new DataFileTypeInfo(FileType.LIDAR);
            dfti.FileExt = "*.txt";
            dfti.FileCaption = ConversionResources.String_FormImport_FilterLIDAR;
            dfti.ImportFunction = DefaultDataImportFunction;
            dfti.NameType = FileNameType.Name;
            dfti.ParamPanelType = typeof(ImportSettingPanelLIDAR);
            dfti.Category = FileCategory.Vector;
            dfti.ImportSettingType = typeof(SuperMap.Desktop.ImportSettingCustomLIDAR);
            m_supportFileTypes.Add(dfti);

            //BIP *.bip FileType.BIP 栅格格式
            dfti = new DataFileTypeInfo(FileType.BIP);
            dfti.FileExt = "*.bip";
            dfti.FileCaption = ConversionResources.String_FormImport_GRID;
            dfti.ImportFunction = DefaultDataImportFunction;
            dfti.NameType = FileNameType.Name;
            dfti.ParamPanelType = typeof(ImportSettingPanelCommonGrid);
            dfti.Category = FileCategory.Raster;
            dfti.ImportSettingType = typeof(SuperMap.Data.Conversion.ImportSettingBIP);
            m_supportFileTypes.Add(dfti);
        }

        /// <summary>
        /// 导入窗口加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void testImport_Load(object sender, EventArgs e)
        {
            try
            {
                ProcessUIString();
                // The cue panel must exist before the first selection refresh, because
                // FindParamControl returns it whenever nothing is selected.
                m_panelCue = new ImportSettingPanelCue();

                // Calling the selection handler directly fills the parameter area at startup; with
                // an empty grid it shows the cue asking the user to add files.
                m_dataGridViewImport_SelectionChanged(this.m_dataGridViewImport, new EventArgs());
                this.CheckToolButtonEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 没有添加文件时打开添加文件窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_panelCue_AddFileButtonClick(object sender, EventArgs e)
        {
            this.m_splitButtonAddFiles_ButtonClick(sender, e);
        }
        /// <summary>
        /// 国际化
        /// </summary>
        private void ProcessUIString()
        {
            try
            {
                // Replaces the designer's placeholder English texts with localized resource
                // strings and assigns the toolbar images, which the designer leaves unset.
                this.Text = ConversionResources.String_FormImport_FormText;
                this.m_clmOriginalData.HeaderText = ConversionResources.String_FormImport_ClmOriginalData;
                this.m_clmState.HeaderText = ConversionResources.String_FormImport_ClmState;
                this.m_clmFileType.HeaderText = ConversionResources.String_FormImport_ClmFileType;
                this.m_buttonClose.Text = Resources.String_Button_Close;
                this.m_toolStripButtonDelete.Text = Resources.String_ToolBar_Remove;
                this.m_buttonImport.Text = Resources.String_Button_Import;

                this.m_toolStripButtonSelectInverse.Text = Resources.String_ToolBar_SelectInverse;
                this.m_toolStripButtonSelectAll.Text = Resources.String_ToolBar_SelectAll;
                this.m_checkBoxCloseAfterEnd.Text = Resources.String_CheckBox_CloseDialog;
                this.m_toolStripSplitButtonAddFile.Text = ConversionResources.String_FormImport_SplitButtonAddFiles;
                this.m_toolStripMenuSelectFile.Text = ConversionResources.String_FormImport_ToolMenuSelectFile;
                this.m_toolStripMenuItemTEMSBuildingVector.Text = ConversionResources.String_FormImport_FilterTEMSBuildingVector;
                this.m_toolStripMenuItemTEMSVector.Text = ConversionResources.String_FormImport_FilterTEMSVector;
                this.m_toolStripMenuItemfileGDBVector.Text = ConversionResources.String_FormImport_FilterFileGDB;
                this.m_toolStripMenuItem3DSDirectory.Text = ConversionResources.String_FormImport_Filter3DSDirectory;

                this.m_toolStripButtonSelectAll.Image = Resources.Image_ToolButton_SelectAll;
                this.m_toolStripButtonSelectInverse.Image = Resources.Image_ToolButton_SelectInverse;
                this.m_toolStripButtonDelete.Image = Resources.Image_ToolButton_Delete;
                this.m_toolStripSplitButtonAddFile.Image = Resources.Image_ToolButton_Add;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 拆数据的工具方法

        private List<DatasetVector> GetResultDatasetVector(List<string> datasetNames, Datasource datasource)
        {
            // Keeps only names that resolve to vector datasets, in the order given. If an
            // exception occurs, the datasets found before it are still returned.
            List<DatasetVector> datasetVsectors = new List<DatasetVector>();
            try
            {
                foreach (string datasetName in datasetNames)
                {
                    Dataset dataset = datasource.Datasets[datasetName];
                    if (dataset != null && dataset is DatasetVector)
                    {
                        datasetVsectors.Add(dataset as DatasetVector);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return datasetVsectors;
        }

        private void BuildFieldIndex(List<DatasetVector> datasetVectors)
        {
            try
            {
                // Builds one single-field index per field of each dataset, reporting progress from
                // a base of 90, the point to which UpdateImportProgress compresses the import
                // itself. Cancellation comes back through the args: FormDataImport_Stepped sets
                // Cancel once the progress form is cancelled, and both loops stop after the
                // current field.
                bool isCancel = false;
                int baseValue = 90;
                int currentPly = Convert.ToInt32(5 / datasetVectors.Count);
                if (!m_isCreateSpatialIndex)
                {
                    // When no spatial index pass follows, field indexing alone gets the full ten
                    // points above the base.
                    currentPly = 10;
                }
                for (int i = 0; i < datasetVectors.Count; ++i)
                {
                    int currentPerscent = Convert.ToInt32(currentPly * 1.0 / datasetVectors.Count * i);
                    DatasetVector datasetVector = datasetVectors[i];
                    SteppedEventArgs steppedEventArgs = new SteppedEventArgs(baseValue + currentPerscent, new TimeSpan(0, 0, 0, 0),
                        ConversionResources.String_Message_FieldIndexTitle, String.Format(ConversionResources.String_Message_FieldIndexMessage, datasetVector.Name), "");
                    this.OnStepped(this, steppedEventArgs);
                    double baseCount = currentPly * 10 / (datasetVectors.Count * datasetVector.FieldCount);
                    for (int j = 0; j < datasetVector.FieldInfos.Count; ++j)
                    {
                        int currentCount = Convert.ToInt32(baseCount * 1.0 / 10 * (j + 1));
                        string fieldName = datasetVector.FieldInfos[j].Name;

                        // With a field called Area, the name is "Area_" plus 32 GUID digits, 37
                        // characters, which is then cut to 30 and keeps 25 of the digits.
                        string indexName = string.Format("{0}_{1}", fieldName,
                            Guid.NewGuid().ToString("N"));
                        if (indexName.Length > 30)
                        {
                            //根据工程要求，设计的索引长度大于30会造成不必要的查询问题
                            indexName = indexName.Substring(0, 30);
                        }

                        datasetVector.BuildFieldIndex(new string[] { fieldName },
                            indexName);
                        steppedEventArgs = new SteppedEventArgs(baseValue + currentCount, new TimeSpan(0, 0, 0, 0),
                        ConversionResources.String_Message_FieldIndexTitle, String.Format(ConversionResources.String_Message_FieldIndexMessage, datasetVector.Name), "");
                        this.OnStepped(this, steppedEventArgs);
                        // Checked after each field, so a cancel takes effect between single index
                        // builds.
                        if (steppedEventArgs.Cancel)
                        {
                            isCancel = true;
                            break;
                        }
                    }
                    currentPerscent = Convert.ToInt32(currentPly * 1.0 / datasetVectors.Count * (i + 1));
                    if (currentPerscent > (currentPly + baseValue))
                    {
                        currentPerscent = (currentPly + currentPerscent);
                    }
                    steppedEventArgs = new SteppedEventArgs(baseValue + currentPerscent, new TimeSpan(0, 0, 0, 0),
                        ConversionResources.String_Message_FieldIndexTitle, String.Format(ConversionResources.String_Message_FieldIndexMessage, datasetVector.Name), "");
                    this.OnStepped(this, steppedEventArgs);
                    if (steppedEventArgs.Cancel)
                    {
                        isCancel = true;
                        break;
                    }
                    if (isCancel)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void BuildSpatialIndex(List<DatasetVector> datasetVectors)
        {
            try
            {
                // Spatial indexing uses 95..100 after a field-index pass, or the whole 90..100
                // band when it runs alone. Steps use integer division: with three datasets and a
                // 10-point band, 10 / 3 = 3, so the starts are reported at 90, 93 and 96 and the
                // last end at 99.
                int spaceValue = 5;
                int tempValue = 95;
                if (!m_isCreateFieldIndex)
                {
                    spaceValue = 10;
                    tempValue = 90;
                }
                for (int i = 0; i < datasetVectors.Count; ++i)
                {
                    DatasetVector datasetVector = datasetVectors[i];
                    int currentCount = spaceValue / datasetVectors.Count * i;
                    SteppedEventArgs steppedEventArgs = new SteppedEventArgs(tempValue + currentCount, new TimeSpan(0, 0, 0, 0),
                        ConversionResources.String_Message_SpatialIndexTitle, String.Format(ConversionResources.String_Message_SpatialIndexMessage, datasetVector.Name), "");
                    this.OnStepped(this, steppedEventArgs);
                    SpatialIndexInfo spatialIndexInfo = new SpatialIndexInfo();
                    SpatialIndexType spatialIndexType = SpatialIndexType.None;
                    // Takes the first non-None type among those CommonToolkit lists for the
                    // dataset; when none is offered, the type stays None and is passed to
                    // BuildSpatialIndex as it is.
                    List<SpatialIndexType> datasetIndexTypes = SuperMap.Desktop.CommonToolkit.DatasetWrap.GetDatasetSupportSpatialIndexTypes(datasetVector);
                    if (datasetIndexTypes != null && datasetIndexTypes.Count > 0)
                    {
                        for (int m = 0; m < datasetIndexTypes.Count; ++m)
                        {
                            if (datasetIndexTypes[m] != SpatialIndexType.None)
                            {
                                spatialIndexType = datasetIndexTypes[m];
                                break;
                            }
                        }
                    }
                    spatialIndexInfo.Type = spatialIndexType;
                    if (datasetVector.IsOpen)
                    {
                        datasetVector.Close();
                    }
                    // The dataset's own progress goes through datasetVector_Stepped, which
                    // forwards it to the progress form and passes a cancel back.
                    datasetVector.Stepped += new SuperMap.Data.SteppedEventHandler(datasetVector_Stepped);
                    bool isSuccess = datasetVector.BuildSpatialIndex(spatialIndexType);
                    currentCount = spaceValue / datasetVectors.Count * (i + 1);
                    if (currentCount > 100)
                    {
                        currentCount = 100;
                    }
                    steppedEventArgs = new SteppedEventArgs(tempValue + currentCount, new TimeSpan(0, 0, 0, 0),
                        ConversionResources.String_Message_SpatialIndexTitle, String.Format(ConversionResources.String_Message_SpatialIndexMessage, datasetVector.Name), "");
                    this.OnStepped(this, steppedEventArgs);
                    if (!isSuccess)
                    {
                        string message = string.Empty;
                        // A failed build is classified for DoImport's output. Fewer than
                        // MaxRecords records with a non-QTree type gives the "<1000" marker; any
                        // other failure gives "failed".
                        if (datasetVector.RecordCount < MaxRecords && spatialIndexInfo.Type != SpatialIndexType.QTree)
                        {
                            this.m_resultDatasetVectorInfo[datasetVector] = "<1000";
                            message = String.Format(ConversionResources.String_Message_BuildSpatialIndexError, datasetVector.Name);
                        }
                        else
                        {
                            this.m_resultDatasetVectorInfo[datasetVector] = "failed";
                            message = String.Format(ConversionResources.String_Messege_BuildSpatialIndexFailed, datasetVector.Name);
                        }
                    }
                    else
                    {
                        string message = string.Empty;
                        // On success the marker is the display name of the index type, which
                        // DoImport inserts into its success message.
                        string flagValue = Desktop.CommonToolkit.SpatialIndexTypeWrap.GetSpatialIndexTypeName(spatialIndexType);
                        this.m_resultDatasetVectorInfo[datasetVector] = flagValue;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion


        private void m_buttonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_dataGridViewImport.SelectAll();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonReverseSelect_Click(object sender, EventArgs e)
        {
            // Toggling rows one by one would raise SelectionChanged for each of them; the flag
            // suppresses those events, and one explicit call then rebuilds the toolbar state and
            // the parameter panel for the final selection.
            this.m_processSelectionChangedEvent = false;
            try
            {
                foreach (DataGridViewRow dgvr in this.m_dataGridViewImport.Rows)
                {
                    dgvr.Selected = !dgvr.Selected;
                }
            }
            catch
            {
            }
            this.m_processSelectionChangedEvent = true;
            this.m_dataGridViewImport_SelectionChanged(this.m_dataGridViewImport, new EventArgs());
        }

        private void UpdateProgressValue(int totalPercent, int total, int subPercent, string title)
        {
            try
            {
                // The sub-progress line is built from the percentage plus the step title, but a
                // title containing the pyramid resource text replaces the whole line. The total
                // line is formatted from totalPercent and the file count. Nothing is shown until
                // m_progressForm exists.
                string progressMessage = string.Empty;
                progressMessage = string.Format(ConversionResources.String_ProgressControl_SubImportProgress, subPercent);
                if (!string.IsNullOrEmpty(title))
                {
                    if (title.Contains(ConversionResources.String_Pyramid))
                    {
                        progressMessage = title;
                    }
                    else
                    {
                        progressMessage = progressMessage + " " + title;
                    }
                }
                if (m_progressForm != null)
                {
                    m_progressForm.UpdateProgress(ConversionResources.String_Form_ImportProgress, progressMessage,
                        subPercent, string.Format(ConversionResources.String_ProgressControl_TotalImportProgress, totalPercent, total),
                        totalPercent, TimeSpan.Zero);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取最大线程数
        /// </summary>
        /// <returns></returns>
        protected int GetMaxThreadCount()
        {
            return m_maxThreadCount;
        }

        private void m_buttonImport_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The progress form runs DoImport through DoWork and hands back its result. False
                // means at least one file failed, was declined for overwrite, or the run was
                // cancelled.
                m_progressForm = SuperMap.Desktop.UI.CommonToolkit.CreateProgressFormTotal<bool>(ConversionResources.String_Form_ImportProgress, false);
                m_progressForm.CancelBuilding += new EventHandler<CancelEventArgs>(m_progressForm_CancelBuilding);
                bool isSuccess = m_progressForm.DoWork(this.DoImport);
                // Subscribers receive the DataFileInfo of every grid row, imported or not, and
                // must check each one's ImportResult themselves.
                if (this.FilesImported != null)
                {
                    List<DataFileInfo> infos = new List<DataFileInfo>();
                    foreach (DataGridViewRow dgvr in this.m_dataGridViewImport.Rows)
                    {
                        DataFileInfo info = dgvr.Tag as DataFileInfo;
                        infos.Add(info);
                    }
                    this.FilesImported(this, new FilesImportedEventArgs(infos.ToArray()));
                }
                // The dialog closes with OK only when every file succeeded and the close-after-end
                // box is checked; otherwise it stays open so the State column shows what happened
                // to each row.
                if (isSuccess && m_checkBoxCloseAfterEnd.Checked)
                {
                    this.DialogResult = DialogResult.OK;
                }
                // Refreshes the Maps node of the workspace tree; the target datasources were
                // already refreshed at the end of DoImport.
                RefreshMapsNode();
            }
            catch
            {
            }
            finally
            {
                this.Cursor = Cursors.Default;
                m_progressForm.CancelBuilding -= new EventHandler<CancelEventArgs>(m_progressForm_CancelBuilding);
            }
        }

        private void m_progressForm_CancelBuilding(object sender, CancelEventArgs e)
        {
        }

        private FunctionID GetFunID(FileType type)
        {
            // Maps the source type to the FunctionID used for usage tracking in UserInfoManage.
            // Types without a case, such as the 3DS, model DXF, OpenFlight and MrSID entries, fall
            // through to the default FunctionID value.
            FunctionID funid = default(FunctionID);
            switch (type)
            {
                case FileType.DWG:
                    funid = FunctionID.ImportDWG;
                    break;
                case FileType.DXF:
                    funid = FunctionID.ImportDXF;
                    break;
                case FileType.COVERAGE:
                    funid = FunctionID.ImportCOVERAGE;
                    break;
                case FileType.E00:
                    funid = FunctionID.ImportE00;
                    break;
                case FileType.SHP:
                    funid = FunctionID.ImportSHP;
                    break;
                case FileType.TAB:
                    funid = FunctionID.ImportTAB;
                    break;
                case FileType.MIF:
                    funid = FunctionID.ImportMIF;
                    break;
                case FileType.WOR:
                    funid = FunctionID.ImportWOR;
                    break;
                case FileType.DGN:
                    funid = FunctionID.ImportDGN;
                    break;
                case FileType.LIDAR:
                    funid = FunctionID.ImportLIDAR;
                    break;
                case FileType.VCT:
                    funid = FunctionID.DataImportVCT;
                    break;
                case FileType.TEMSVector:
                    funid = FunctionID.ImportTEMSVector;
                    break;
                case FileType.TEMSBuildingVector:
                    funid = FunctionID.ImportTEMSBuildingVector;
                    break;
                case FileType.GJB:
                    funid = FunctionID.DataImportGJB;
                    break;
                case FileType.KML:
                    funid = FunctionID.ImportKML;
                    break;
                case FileType.KMZ:
                    funid = FunctionID.ImportKMZ;
                    break;
                case FileType.MAPGIS:
                    funid = FunctionID.ImportMAPGIS;
                    break;
                case FileType.SCV:
                    funid = FunctionID.ImportSCV;
                    break;
                case FileType.CSV:
                    funid = FunctionID.ImportCSV;
                    break;
                // The spreadsheet pseudo type is a constant on DataFileTypeInfo, so it can serve
                // as a case label beside the FileType members.
                case DataFileTypeInfo.ExcelType:
                    funid = FunctionID.ImportFileExcel;
                    break;
                case FileType.GEOJSON:
                    funid = FunctionID.DataImportGeoJson;
                    break;
                case FileType.SimpleJson:
                    funid = FunctionID.DataImportSimpleJson;
                    break;
                case FileType.FileGDBVector:
                    funid = FunctionID.ImportFileGDBVector;
                    break;
                case FileType.PersonalGDBVector:
                    funid = FunctionID.DataImportPersonalGDBVector;
                    break;
                case FileType.IMG:
                    funid = FunctionID.ImportIMG;
                    break;
                case FileType.TIF:
                    funid = FunctionID.ImportTIF;
                    break;
                case FileType.BMP:
                    funid = FunctionID.ImportBMP;
                    break;
                case FileType.JPG:
                    funid = FunctionID.ImportJPG;
                    break;
                case FileType.PNG:
                    funid = FunctionID.ImportPNG;
                    break;
                case FileType.GIF:
                    funid = FunctionID.ImportGIF;
                    break;
                case FileType.BIL:
                    funid = FunctionID.ImportBIL;
                    break;
                case FileType.GRD:
                    funid = FunctionID.ImportGRD;
                    break;
                case FileType.GBDEM:
                    funid = FunctionID.ImportGBDEM;
                    break;
                case FileType.USGSDEM:
                    funid = FunctionID.ImportUSGSDEM;
                    break;
                case FileType.TEMSClutter:
                    funid = FunctionID.ImportTEMSClutter;
                    break;
                case FileType.BIP:
                    funid = FunctionID.ImportBIP;
                    break;
                case FileType.BSQ:
                    funid = FunctionID.ImportBSQ;
                    break;
                case FileType.RAW:
                    funid = FunctionID.ImportRAW;
                    break;
                case FileType.SIT:
                    funid = FunctionID.ImportSIT;
                    break;
                case FileType.ModelX:
                    funid = FunctionID.ImportModelX;
                    break;
                case FileType.ModelOSG:
                    funid = FunctionID.ImportModelOSG;
                    break;
                default:
                    break;
            }
            return funid;
        }
        /// <summary>
        /// 执行导入方法
        /// </summary>
        /// <returns>false 导入取消导入</returns>
        private bool DoImport()
        {
            bool result = true;
            FunctionID funid = default(FunctionID);
            List<Datasource> targetDss = new List<Datasource>();
            try
            {
                // Engine errors are cleared first, so the list read with GetLastErrors(5) at the
                // end reflects this run.
                SuperMap.Data.Toolkit.ClearErrors();
                // The rows are copied into a list first, so the loop works on a fixed snapshot of
                // the grid.
                List<DataGridViewRow> rows = new List<DataGridViewRow>();
                foreach (DataGridViewRow dgvr in this.m_dataGridViewImport.Rows)
                {
                    rows.Add(dgvr);
                }
                int rowIndex = 0;
                int failCunt = 0;
                foreach (DataGridViewRow dgvr in rows)
                {
                    rowIndex++;

                    DataFileInfo info = dgvr.Tag as DataFileInfo;
                    // Rows without a DataFileInfo tag or without an import function are skipped,
                    // and their state cell is left unchanged.
                    if (info != null && info.TypeInfo.ImportFunction != null)
                    {
                        #region 记录操作记录
                        // Each file's run is recorded for usage tracking under the FunctionID of
                        // its source type, then marked as a success or failure below.
                        funid = GetFunID(info.ImportSetting.SourceFileType);
                        Desktop.Application.ActiveApplication.UserInfoManage.FunctionRun(funid);
                        Desktop.Application.ActiveApplication.UserInfoManage.FunctionStart(funid);
                        #endregion

                        #region 如果为覆盖方式，先将目标数据集关闭
                        // In Overwrite mode an open target dataset is closed only with the user's
                        // consent. Declining marks the row as not succeeded, logs the source path,
                        // makes the overall result false and continues with the next file.
                        if (info.ImportSetting.ImportMode == ImportMode.Overwrite)
                        {
                            Datasource datasource = info.ImportSetting.TargetDatasource;
                            string datasetName = info.ImportSetting.TargetDatasetName;
                            if (datasource.Datasets[datasetName] != null && datasource.Datasets[datasetName].IsOpen)
                            {
                                DialogResult dr = MessageBox.Show(ConversionResources.String_FormImport_MessageBoxOverWrite, ConversionResources.String_FormImport_MessageBoxTip, MessageBoxButtons.YesNo);
                                if (dr == DialogResult.Yes)
                                {
                                    datasource.Datasets[datasetName].Close();
                                }
                                else
                                {
                                    result = false;
                                    dgvr.Cells[this.m_clmState.Index].Value = ConversionResources.String_FormImport_NotSucceed;
                                    failCunt++;
                                    string message = string.Format(ConversionResources.String_FormImport_OutPutInfoTwo, info.ImportSetting.SourceFilePath);
                                    Application.ActiveApplication.Output.Output(message, InfoType.Warning);
                                    continue;
                                }
                            }
                        }
                        #endregion

                        // m_currentFile is this file's 1-based position in the snapshot. Every
                        // progress handler combines it with the grid's row count to place the
                        // file's sub-percentage inside the overall bar.
                        this.m_currentFile = rowIndex;
                        Stopwatch sp = null;
                        double sec = 0;
                        try
                        {
                            sp = new Stopwatch();
                            sp.Start();
                            info.ImportResult = info.TypeInfo.ImportFunction(info);
                        }
                        finally
                        {
                            if (sp != null)
                            {
                                sp.Stop();
                                // Elapsed time is reported in seconds rounded to two decimals, so
                                // 1534 ms appears as 1.53.
                                sec = Math.Round(sp.ElapsedMilliseconds * 1.0 / 1000, 2);
                            }
                        }
                        //记录目标数据源
                        if (info.ImportSetting.TargetDatasource != null && !targetDss.Contains(info.ImportSetting.TargetDatasource))
                        {
                            // Each distinct target datasource is remembered once, so that the
                            // workspace tree is refreshed for it when the run ends.
                            targetDss.Add(info.ImportSetting.TargetDatasource);
                        }
                        // After a cancel, a non-spreadsheet file just stops the loop and its row
                        // keeps its previous state. A spreadsheet file is also marked not
                        // succeeded and logged before stopping. Either way the remaining rows are
                        // not processed.
                        if(m_progressForm.IsCancel)
                        {
                            Application.ActiveApplication.UserInfoManage.FunctionFailed(funid);
                            result = false;
                            if (info.ImportSetting.GetType() != typeof(ImportSettingExcel))
                            {
                                break;
                            }
                            Application.ActiveApplication.UserInfoManage.FunctionFailed(funid);
                            result = false;
                            dgvr.Cells[this.m_clmState.Index].Value = ConversionResources.String_FormImport_NotSucceed;
                            failCunt++;
                            string message = string.Format(ConversionResources.String_FormImport_OutPutInfoTwo, info.ImportSetting.SourceFilePath);
                            Application.ActiveApplication.Output.Output(message, InfoType.Warning);
                            break;
                        }
                        // A null ImportResult is how the spreadsheet path reports. Its outcome is
                        // read from IsOutPutFaild, which DefalutDataImportExcel sets when no sheet
                        // succeeded or an exception occurred.
                        if (info.ImportResult == null)
                        {
                            if (info.ImportSetting.GetType() == typeof(ImportSettingExcel) && (!m_progressForm.IsCancel))
                            {
                                if ((info.ImportSetting as ImportSettingExcel).IsOutPutFaild)
                                {
                                    Application.ActiveApplication.UserInfoManage.FunctionFailed(funid);
                                    result = false;
                                    dgvr.Cells[this.m_clmState.Index].Value = ConversionResources.String_FormImport_NotSucceed;
                                    failCunt++;
                                    string message = string.Format(ConversionResources.String_FormImport_OutPutInfoTwo, info.ImportSetting.SourceFilePath);
                                    Application.ActiveApplication.Output.Output(message, InfoType.Warning);
                                }
                                else
                                {
                                    dgvr.Cells[this.m_clmState.Index].Value = ConversionResources.String_FormImport_Succeed;
                                    string message = string.Format(ConversionResources.String_FormImport_OutPutInfoOne, info.ImportSetting.SourceFilePath,
                                      info.ImportSetting.TargetDatasetName, info.ImportSetting.TargetDatasource.Alias, sec);
                                    Application.ActiveApplication.Output.Output(message, InfoType.Warning);
                                }
                            }
                            Application.ActiveApplication.UserInfoManage.FunctionFailed(funid);
                        }
                        else if (info.ImportResult.FailedSettings.Length == 0)
                        {
                            #region 导入成功信息输出
                            // Each dataset produced by the succeeded settings gets its own output
                            // line. The line is prefixed with the spatial index outcome when a
                            // marker exists for it, and followed by a separate line when the
                            // dataset's encoding differs from the requested TargetEncodeType.
                            dgvr.Cells[this.m_clmState.Index].Value = ConversionResources.String_FormImport_Succeed;
                            try
                            {
                                List<string> datasetNames = new List<string>();
                                for (int i = 0; i < info.ImportResult.SucceedSettings.Length; ++i)
                                {
                                    string[] succeedDatasetNames = info.ImportResult.GetSucceedDatasetNames(info.ImportResult.SucceedSettings[i]);
                                    datasetNames.AddRange(succeedDatasetNames);
                                }
                                foreach (string datasetName in datasetNames)
                                {
                                    Dataset dataset = info.ImportSetting.TargetDatasource.Datasets[datasetName];
                                    string message = string.Empty;
                                    // Markers exist only when this file ran a spatial index pass.
                                    // "Null" means the dataset was never processed by that pass
                                    // and yields no prefix.
                                    if (m_resultDatasetVectorInfo != null && m_resultDatasetVectorInfo.Count > 0)
                                    {
                                        if (dataset is DatasetVector)
                                        {
                                            DatasetVector datasetVector = dataset as DatasetVector;
                                            if (!string.IsNullOrEmpty(m_resultDatasetVectorInfo[datasetVector]))
                                            {
                                                if (m_resultDatasetVectorInfo[datasetVector].Equals("failed", StringComparison.CurrentCultureIgnoreCase))
                                                {
                                                    message = string.Format(ConversionResources.String_Messege_BuildSpatialIndexFailed, datasetVector.Name) + "\n";
                                                }
                                                else if (m_resultDatasetVectorInfo[datasetVector].Equals("<1000", StringComparison.CurrentCultureIgnoreCase))
                                                {
                                                    message = string.Format(ConversionResources.String_Message_BuildSpatialIndexError, datasetVector.Name) + "\n";
                                                }
                                                else if (!(m_resultDatasetVectorInfo[datasetVector].Equals("Null", StringComparison.CurrentCultureIgnoreCase)))
                                                {
                                                    message = String.Format(ConversionResources.String_Message_BuildSpatialIndexSuccessed, datasetVector.Name, m_resultDatasetVectorInfo[datasetVector]) + "\n";
                                                }
                                            }
                                        }
                                    }
                                    message += string.Format(ConversionResources.String_FormImport_OutPutInfoOne, info.ImportSetting.SourceFilePath,
                                        dataset.Name, info.ImportSetting.TargetDatasource.Alias, sec);
                                    Application.ActiveApplication.Output.Output(message, InfoType.Warning);

                                    //相差编码类型的比较
                                    if (dataset.EncodeType != info.ImportSetting.TargetEncodeType)
                                    {
                                        Application.ActiveApplication.Output.Output(
                                            String.Format(ConversionResources.String_FormImport_ResultEncodeTypeChanged,
                                            info.ImportSetting.SourceFilePath,
                                            SuperMap.Desktop.CommonToolkit.EncodeTypeWrap.FindName(info.ImportSetting.TargetEncodeType),
                                            SuperMap.Desktop.CommonToolkit.EncodeTypeWrap.FindName(dataset.EncodeType)));
                                    }
                                }
                                // The markers are cleared after reporting, so a later file without
                                // spatial indexing finds none.
                                this.m_resultDatasetVectorInfo.Clear();
                            }
                            catch {
                            }
                            #endregion
                            Application.ActiveApplication.UserInfoManage.FunctionSuccess(funid);
                        }
                        else
                        {
                            // A result with any failed setting counts the whole file as failed,
                            // even when other settings of the same file succeeded.
                            Application.ActiveApplication.UserInfoManage.FunctionFailed(funid);
                            result = false;
                            dgvr.Cells[this.m_clmState.Index].Value = ConversionResources.String_FormImport_NotSucceed;
                            failCunt++;
                            string message = string.Format(ConversionResources.String_FormImport_OutPutInfoTwo, info.ImportSetting.SourceFilePath);
                            Application.ActiveApplication.Output.Output(message, InfoType.Warning);
                        }
                    }
                }

                #region 输出FME的结果
                // Up to the last five engine errors recorded during the run are printed after all
                // files have been processed.
                SuperMap.Data.ErrorInfo[] fmeErrors = SuperMap.Data.Toolkit.GetLastErrors(5);
                for (int i = 0; i < fmeErrors.Length; ++i)
                {
                    Application.ActiveApplication.Output.Output(fmeErrors[i].Message);
                }
                #endregion
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funid);
            }
            finally
            {
                #region 导入结束时刷新目标数据源(在此处能够刷新，是由于这里是在主线程中运行)
                // Runs even when the loop throws, so every datasource that received data is
                // refreshed in the workspace tree.
                for (int i = 0; i < targetDss.Count; ++i)
                {
                    SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(targetDss[i]);
                }
                #endregion
            }
            return result;
        }

        /// <summary>
        /// 刷新工作空间
        /// </summary>
        private void RefreshMapsNode()
        {
            try
            {
                WorkspaceControlManager wm = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                if (wm != null && wm.WorkspaceTree != null)
                {
                    WorkspaceTree tree = wm.WorkspaceTree;
                    WorkspaceTreeNodeMaps node = tree.MapsNode as WorkspaceTreeNodeMaps;
                    //刷新地图节点
                    tree.RefreshNode(node);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private void bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// 获取正在导入的文件大小
        /// </summary>
        /// <param name="sourcePath"></param>
        /// <returns></returns>
        private long GetImportingFileLength(string sourcePath)
        {
            // Returns the file's size, or for a directory the total size of the files directly
            // inside it, not counting subfolders. A missing path or an error gives 0.
            long length = 0;
            try
            {
                if (File.Exists(sourcePath))
                {
                    FileInfo inf = new FileInfo(sourcePath);
                    length = inf.Length;
                }
                else if (Directory.Exists(sourcePath))
                {
                    string[] sourcePaths = Directory.GetFiles(sourcePath);
                    foreach (string path in sourcePaths)
                    {
                        FileInfo inf = new FileInfo(path);
                        length += inf.Length;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return length;
        }
        /// <summary>
        /// 判断数据集是否导入
        /// </summary>
        /// <param name="importItemReferrences"></param>
        /// <returns></returns>
        private bool IsImport(ImportItemReferrence[] importItemReferrences)
        {
            // True when there are no references at all, or when at least one non-null reference
            // has DatasetImportState set; false only when references exist and none of them is
            // marked.
            bool result = false;
            try
            {
                if (importItemReferrences == null || importItemReferrences.Length == 0) result = true;
                else
                {
                    foreach (ImportItemReferrence ite in importItemReferrences)
                    {
                        if (ite != null && ite.DatasetImportState)
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }
        /// <summary>
        /// 数据导入文件进度响应
        /// </summary>
        /// <param name="e"></param>
        protected void UpdateImportProgress(ImportSteppedEventArgs e)
        {
            try
            {
                if (this.m_progressForm != null && !m_progressForm.IsCancel)
                {
                    int count = this.m_dataGridViewImport.RowCount;
                    // Each file is an equal share of the total. With 4 rows and the second file at
                    // 50%, ((2 - 1) + 0.5) / 4 * 100 = 37.5, which Convert.ToInt32 rounds to the
                    // even neighbour 38.
                    int totalPercent = Convert.ToInt32(((this.m_currentFile - 1) + e.SubPercent / 100.0) / count * 100);
                    int tempPercent = e.SubPercent;
                    // When index passes follow this file, the engine's own progress is compressed
                    // to 0..90, so the index passes can report 90..100 without the bar moving
                    // backwards.
                    if(m_isCreateFieldIndex || m_isCreateSpatialIndex)
                    {
                        tempPercent = Convert.ToInt32(e.SubPercent * 0.9);
                    }
                    this.UpdateProgressValue(totalPercent, count, tempPercent, e.Title);
                }
                else
                {
                    // Setting Cancel on the engine's event args passes a cancel from the progress
                    // form back to the running import.
                    e.Cancel = true;
                }
            }
            catch
            {
            }
        }
        private void FormDataImport_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                // Uses the same overall formula as UpdateImportProgress, but takes the index
                // builders' Percent unscaled, since those already report in the 90..100 range.
                if (this.m_progressForm != null && !m_progressForm.IsCancel)
                {
                    int count = this.m_dataGridViewImport.RowCount;
                    int totalPercent = Convert.ToInt32(((this.m_currentFile - 1) + e.Percent / 100.0) / count * 100);
                    this.UpdateProgressValue(totalPercent, count, e.Percent, e.Title);
                }
                else
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void dataImport_Stepped(object sender, ImportSteppedEventArgs e)
        {
            UpdateImportProgress(e);
        }
        private bool ExcelImport_Stepped(object senser, ImportSteppedEventArgs e)
        {
            // Spreadsheet progress already uses its own 0..100 split, so the sub-percentage is
            // shown as it is. The returned flag mirrors the Cancel it sets.
            bool isCancel = false;
            try
            {
                if (this.m_progressForm != null && !m_progressForm.IsCancel)
                {
                    int count = this.m_dataGridViewImport.RowCount;
                    int totalPercent = Convert.ToInt32(((this.m_currentFile - 1) + e.SubPercent / 100.0) / count * 100);
                    this.UpdateProgressValue(totalPercent, count, e.SubPercent, e.Title);
                }
                else
                {
                    e.Cancel = true;
                    isCancel = true;
                }
            }
            catch
            {
            }
            return isCancel;
        }
        private void datasetVector_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                // Forwards the dataset's spatial index progress with the same overall formula and
                // passes a progress-form cancel back through Cancel.
                if (this.m_progressForm != null && !m_progressForm.IsCancel)
                {
                    int count = this.m_dataGridViewImport.RowCount;
                    int totalPercent = Convert.ToInt32(((this.m_currentFile - 1) + e.Percent / 100.0) / count * 100);
                    this.UpdateProgressValue(totalPercent, count, e.Percent, e.Title);
                }
                else
                {
                    e.Cancel = true;
                }
            }
            catch
            {
            }
        }

        private void m_dataGridViewImport_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Delete without Ctrl removes the selected rows; Ctrl+Delete is left to the grid.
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
        /// 删除选定的行
        /// </summary>
        private void DeleteSelectedRows()
        {
            // Rows are removed from the last selected one backwards, because each removal shrinks
            // SelectedRows and forward indexing would skip entries. Selection events are
            // suppressed during removal, and one refresh follows only if a row was actually
            // removed; RowsRemoved still fires for each row and keeps the buttons in step.
            this.m_processSelectionChangedEvent = false;
            int count = this.m_dataGridViewImport.Rows.Count;
            try
            {
                for (int i = this.m_dataGridViewImport.SelectedRows.Count - 1; i >= 0; --i)
                {
                    DataGridViewRow selectedRow = this.m_dataGridViewImport.SelectedRows[i];
                    this.m_dataGridViewImport.Rows.Remove(selectedRow);
                }
            }
            catch
            {
                //异常不需要处理
            }
            this.m_processSelectionChangedEvent = true;
            if (this.m_dataGridViewImport.Rows.Count < count)
            {
                this.m_dataGridViewImport_SelectionChanged(this.m_dataGridViewImport, new EventArgs());
            }
        }

        /// <summary>
        /// 移除选中的文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonDeleteFiles_Click(object sender, EventArgs e)
        {
            this.DeleteSelectedRows();
        }

        private void m_buttonClose_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel and makes it the form's
            // CancelButton, so Escape closes the dialog as well.
            this.Close();
        }

        private void m_splitButtonAddFiles_ButtonClick(object sender, EventArgs e)
        {
            try
            {
                this.AddFiles();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 增加数据目录
        /// </summary>
        internal DialogResult AddDirectoryFile(FileType filetype)
        {
            // Adds one row for the chosen folder, using the registry entry for the given
            // folder-based type, and makes that type the DefaultFileType. Returns Cancel when the
            // browser is dismissed.
            DialogResult result = DialogResult.OK;
            try
            {
                FolderBrowserDialog folderDialog = new FolderBrowserDialog();
                DataFileTypeInfo dfti = this.m_supportFileTypes.Find(filetype);
                if (folderDialog.ShowDialog() == DialogResult.OK)
                {
                    m_defaultFileType = filetype;
                    this.AddRow(this.BuildDataFileInfo(folderDialog.SelectedPath, dfti));
                    this.m_buttonImport.Focus();
                }
                else
                {
                    result = DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 增加多个导入文件的路径
        /// </summary>
        internal DialogResult AddFiles()
        {
            DialogResult result = DialogResult.OK;
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Multiselect = true;
                // OpenFileDialog filter indexes are 1-based. Index 1 is used when no default type
                // is set; otherwise the registry supplies the index of the default type's filter.
                openFileDialog.Filter = this.m_supportFileTypes.BuildFilters();
                if (m_defaultFileType == FileType.None)
                {
                    openFileDialog.FilterIndex = 1;
                }
                else
                {
                    openFileDialog.FilterIndex = this.m_supportFileTypes.FilterIndex(this.m_defaultFileType);
                }
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The filter the user ended on is remembered: index 1 resets the default to
                    // None, and any other index stores the first registry entry behind that
                    // filter.
                    if (openFileDialog.FilterIndex == 1)
                    {

                        m_defaultFileType = FileType.None;

                    }
                    else
                    {
                        m_defaultFileType = this.m_supportFileTypes.FindByFilerIndex(openFileDialog.FilterIndex)[0].FileType;
                    }
                    // Selection events are suppressed while the batch is added, since AddRow
                    // selects each new row.
                    this.m_processSelectionChangedEvent = false;
                    int count = this.m_dataGridViewImport.Rows.Count;
                    try
                    {
                        foreach (string srcPath in openFileDialog.FileNames)
                        {
                            this.AddSingleFile(srcPath);
                        }
                    }
                    catch {
                    }
                    this.m_processSelectionChangedEvent = true;
                    // One refresh runs, and only if rows were actually added, so the panel then
                    // shows settings for the new rows together with any rows that were already
                    // selected.
                    if (this.m_dataGridViewImport.Rows.Count > count)
                    {
                        this.m_dataGridViewImport_SelectionChanged(this.m_dataGridViewImport, new EventArgs());
                    }
                }
                else
                {
                    result = DialogResult.Cancel;
                }
                this.m_buttonImport.Focus();
                openFileDialog.Dispose();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 增加3ds文件的上一级文件夹
        /// </summary>
        /// <param name="fileType"></param>
        private void Add3DSDirectoryFile(FileType fileType)
        {
            // Searches the chosen folder and all its subfolders for *.3ds files and adds each one
            // as a Model3DS row. A folder with no such file adds nothing and leaves
            // DefaultFileType unchanged.
            try
            {
                FolderBrowserDialog openFolderDialog = new FolderBrowserDialog();
                DataFileTypeInfo dfti = this.m_supportFileTypes.Find(fileType);
                if (openFolderDialog.ShowDialog() == DialogResult.OK)
                {
                    System.IO.DirectoryInfo dir = new DirectoryInfo(openFolderDialog.SelectedPath);
                    System.IO.FileInfo[] infos = dir.GetFiles("*.3ds", SearchOption.AllDirectories);
                    if (infos != null && infos.Length > 0)
                    {
                        m_defaultFileType = fileType;
                        this.m_processSelectionChangedEvent = false;
                        int count = this.m_dataGridViewImport.Rows.Count;
                        foreach (System.IO.FileInfo srcPath in infos)
                        {
                            this.AddRow(this.BuildDataFileInfo(srcPath.FullName, dfti));
                        }
                        this.m_processSelectionChangedEvent = true;
                        if (this.m_dataGridViewImport.Rows.Count > count)
                        {
                            this.m_dataGridViewImport_SelectionChanged(this.m_dataGridViewImport, new EventArgs());
                        }
                        this.m_buttonImport.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 增加行
        /// </summary>
        /// <param name="dataFileInfo">要增加的行的目标文件信息</param>
        protected virtual void AddRow(DataFileInfo dataFileInfo)
        {
            // CellValueChanged is detached while the row is filled, because setting the combo
            // value would otherwise run SetControl and replace the ImportSetting that was just
            // built; it is attached again at the end.
            this.m_dataGridViewImport.CellValueChanged -= new DataGridViewCellEventHandler(m_dataGridViewImport_CellValueChanged);

            DataGridViewRow dgvr = new DataGridViewRow();

            dgvr.Tag = dataFileInfo;
            int index = this.m_dataGridViewImport.Rows.Add(dgvr);
            // The row is read back from the grid by its index, so the cells below are set on the
            // row as stored in the grid.
            dgvr = this.m_dataGridViewImport.Rows[index];

            DataGridViewComboBoxCell comboBoxCell = dgvr.Cells[this.m_clmFileType.Name] as DataGridViewComboBoxCell;

            // Entries of the Name type show only the file name; folder entries show the full path,
            // since the folder itself is the source.
            if (dataFileInfo.TypeInfo.NameType == FileNameType.Name)
            {
                dgvr.Cells[this.m_clmOriginalData.Index].Value =
                    System.IO.Path.GetFileName(dataFileInfo.ImportSetting.SourceFilePath);
            }
            else
            {
                dgvr.Cells[this.m_clmOriginalData.Index].Value =
                    dataFileInfo.ImportSetting.SourceFilePath;
            }

            // The type combo lists every registry entry matching the file and widens its drop-down
            // to the longest description plus 25 pixels. The current type's description is
            // selected, and SetControl later matches on that same text.
            for (int i = 0; i < dataFileInfo.SupportTypeInfos.Length; ++i)
            {
                comboBoxCell.Items.Add(dataFileInfo.SupportTypeInfos[i].FileTypeDescription);

                int textWidth = TextRenderer.MeasureText(dataFileInfo.SupportTypeInfos[i].FileTypeDescription,
                    this.Font).Width + 25;
                comboBoxCell.DropDownWidth = Math.Max(comboBoxCell.DropDownWidth, textWidth);
            }
            comboBoxCell.Value = dataFileInfo.TypeInfo.FileTypeDescription;

            // New rows start in the not-converted state, which DoImport replaces with a success or
            // failure text.
            dgvr.Cells[this.m_clmState.Index].Value = ConversionResources.String_FormImport_NotConversion;
            //让新添加的行都选中
            dgvr.Selected = true;

            this.m_dataGridViewImport.CellValueChanged += new DataGridViewCellEventHandler(m_dataGridViewImport_CellValueChanged);
        }





        private void m_dataGridViewImport_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_dataGridViewImport.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        private void SetControl(int rowIndex)
        {
            try
            {
                // Runs when a row's type combo changes. The entry whose description matches the
                // combo text supplies a new ImportSetting built through its parameterless
                // constructor. Only source path, charset, target datasource, dataset name,
                // encoding and import mode carry over, so type-specific options chosen earlier are
                // not kept.
                if (rowIndex != (-1))
                {
                    int colindex = this.m_clmFileType.Index;
                    DataFileInfo dfi = this.m_dataGridViewImport.Rows[rowIndex].Tag as DataFileInfo;
                    string sourcePath = dfi.ImportSetting.SourceFilePath;
                    Datasource targetDatasource = dfi.ImportSetting.TargetDatasource;
                    EncodeType encodeType = dfi.ImportSetting.TargetEncodeType;
                    string targetDatasetName = dfi.ImportSetting.TargetDatasetName;
                    Charset charset = dfi.ImportSetting.SourceFileCharset;
                    SuperMap.Data.Conversion.ImportMode importmode = dfi.ImportSetting.ImportMode;

                    DataGridViewComboBoxCell cell = this.m_dataGridViewImport[colindex, rowIndex] as DataGridViewComboBoxCell;
                    foreach (DataFileTypeInfo typeInfo in dfi.SupportTypeInfos)
                    {
                        if (typeInfo.FileTypeDescription == cell.Value.ToString())
                        {
                            Type type = typeInfo.ImportSettingType;
                            ConstructorInfo constructor = type.GetConstructor(new Type[] { });
                            ImportSetting settngTemp = constructor.Invoke(null) as ImportSetting;

                            settngTemp.TargetEncodeType = encodeType;
                            settngTemp.SourceFileCharset = charset;
                            settngTemp.SourceFilePath = sourcePath;
                            settngTemp.TargetDatasource = targetDatasource;
                            settngTemp.TargetDatasetName = targetDatasetName;
                            settngTemp.ImportMode = importmode;
                            dfi.ImportSetting = settngTemp;
                            dfi.TypeInfo = typeInfo;
                            break;
                        }
                    }
                    // The edited row is forced into the selection and the panel is rebuilt the
                    // same way SelectionChanged does it, so the panel for the new type appears
                    // immediately.
                    this.m_dataGridViewImport.Rows[rowIndex].Selected = true;


                    DataFileInfo[] dataFileInfos = this.GetSelectedFileInfos();
                    ImportSettingPanelBase panelBase = this.FindParamControl(dataFileInfos);

                    if (panelBase != null)
                    {
                        // The container is cleared and refilled only when it does not already hold
                        // exactly this panel; otherwise the control is reused and only its
                        // DataFileInfos are reassigned.
                        if (this.m_panelParamContainer.Controls.Count != 1 ||
                            (this.m_panelParamContainer.Controls.Count == 1 && this.m_panelParamContainer.Controls[0] != panelBase))
                        {
                            this.m_panelParamContainer.Controls.Clear();
                            panelBase.Dock = DockStyle.Fill;
                            this.m_panelParamContainer.Controls.Add(panelBase);
                        }
                        panelBase.DataFileInfos = dataFileInfos;
                        this.ActiveControl = panelBase;
                    }
                    else
                    {
                        this.m_panelParamContainer.Controls.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        private void m_dataGridViewImport_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only edits in the FileType column of real rows matter. Invoke runs SetControl on the
            // panel's UI thread when the event arrives from another thread.
            if (e.RowIndex != (-1) && e.ColumnIndex == this.m_clmFileType.Index)
            {
                if (this.m_panelParamContainer.InvokeRequired)
                {
                    this.m_panelParamContainer.Invoke(new Action<int>(
                    delegate(int rowIndex)
                    {
                        SetControl(rowIndex);
                    }), e.RowIndex);
                }
                else
                {
                    SetControl(e.RowIndex);
                }

            }
        }

        /// <summary>
        /// 创建列表中的一行
        /// </summary>
        /// <param name="sourcePath"></param>
        /// <param name="dfti"></param>
        /// <returns></returns>
        protected virtual DataFileInfo BuildDataFileInfo(string sourcePath, DataFileTypeInfo dfti)
        {
            // The setting is created by reflection from the entry's ImportSettingType, which
            // therefore needs a public parameterless constructor. The charset starts as Default
            // and the target is the first writable datasource from GetTargetDatasource. Any
            // exception returns null.
            DataFileInfo dfi = null;
            try
            {
                Type type = dfti.ImportSettingType;
                ConstructorInfo constructor = type.GetConstructor(new Type[] { });
                ImportSetting settngTemp = constructor.Invoke(null) as ImportSetting;
                settngTemp.SourceFileCharset = Charset.Default;
                settngTemp.SourceFilePath = sourcePath;
                settngTemp.TargetDatasource = this.GetTargetDatasource();
                dfi = new DataFileInfo();
                dfi.ImportSetting = settngTemp;
                dfi.TypeInfo = dfti;

                dfi.BuildDefaultSetting();

                // A folder entry gets a single pseudo type info carrying only its description, so
                // its combo offers just that one choice.
                if (dfti.NameType == FileNameType.Folder)
                {
                    dfi.SupportTypeInfos = new DataFileTypeInfo[]{new DataFileTypeInfo(FileType.None)
                        {
                            FileExt=string.Empty,
                            FileTypeDescription=dfti.FileTypeDescription
                        }
                    };
                }
                else
                {
                    dfi.SupportTypeInfos = this.FindTypeInfos(sourcePath);
                }
            }
            catch
            {
                //出现一个异常时，忽略
            }
            return dfi;
        }

        protected DataFileTypeInfo FindTypeInfo(string sourcePath)
        {
            DataFileTypeInfo type = null;

            // The extension is turned into the registry's "*.ext" form, so "roads.shp" is looked
            // up as "*.shp" and a name without extension as "*". An exact lookup is tried before
            // FindByExtFuzzy, and when several entries match, the first one returned is used.
            string ext = System.IO.Path.GetExtension(sourcePath);
            ext = "*" + ext;

            DataFileTypeInfo[] dfts = this.m_supportFileTypes.FindByExt(ext);
            if (dfts.Length == 0)
            {
                dfts = this.m_supportFileTypes.FindByExtFuzzy(ext);
            }

            if (dfts.Length == 1)
            {
                type = dfts[0];
            }
            else if (dfts.Length > 1)
            {
                type = dfts[0];
            }
            return type;
        }

        protected DataFileTypeInfo[] FindTypeInfos(string sourcePath)
        {
            // Same lookup as FindTypeInfo, but all matches are returned so the row's type combo
            // can offer them.
            DataFileTypeInfo[] dfts = null;

            string ext = System.IO.Path.GetExtension(sourcePath);
            ext = "*" + ext;

            dfts = this.m_supportFileTypes.FindByExt(ext);
            if (dfts.Length == 0)
            {
                dfts = this.m_supportFileTypes.FindByExtFuzzy(ext);
            }
            return dfts;
        }

        protected virtual DataFileInfo AddSingleFile(string sourcePath)
        {
            // Unknown types are only logged as warnings and return null; a known type is built
            // into a DataFileInfo and added as a selected row.
            DataFileInfo dfi = null;
            try
            {
                DataFileTypeInfo type = this.FindTypeInfo(sourcePath);
                if (type == null)
                {
                    string message = string.Format(ConversionResources.String_DataImport_MSG_UnknownFileType, sourcePath);
                    Application.ActiveApplication.Output.Output(message, InfoType.Warning);
                }
                else
                {

                    dfi = this.BuildDataFileInfo(sourcePath, type);
                    this.AddRow(dfi);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return dfi;
        }

        private Type GetImportSettingType(string path)
        {
            // A TEMS default type wins regardless of extension. Otherwise the lowercased extension
            // picks the engine setting class, and an extension with no match returns the
            // ImportSetting base type.
            Type type = typeof(ImportSetting);
            try
            {
                if (this.m_defaultFileType == FileType.TEMSBuildingVector)
                {
                    type = typeof(ImportSettingTEMSBuildingVector);
                }
                else if (this.m_defaultFileType == FileType.TEMSVector)
                {
                    type = typeof(ImportSettingTEMSVector);
                }
                else
                {
                    string ext = System.IO.Path.GetExtension(path).ToLower();
                    if (ext.Equals(".dxf"))
                    {
                        type = typeof(ImportSettingDXF);
                    }
                    else if (ext.Equals(".dwg"))
                    {
                        type = typeof(ImportSettingDWG);
                    }
                    else if (ext.Equals(".scv"))
                    {
                        type = typeof(ImportSettingSCV);
                    }
                    else if (ext.Equals(".tab"))
                    {
                        type = typeof(ImportSettingTAB);
                    }
                    else if (ext.Equals(".shp"))
                    {
                        type = typeof(ImportSettingSHP);
                    }
                    else if (ext.Equals(".mif"))
                    {
                        type = typeof(ImportSettingMIF);
                    }
                    else if (ext.Equals(".raw"))
                    {
                        type = typeof(ImportSettingRAW);
                    }
                    else if (ext.Equals(".grd"))
                    {
                        type = typeof(ImportSettingGRD);
                    }
                    else if (ext.Equals(".bmp"))
                    {
                        type = typeof(ImportSettingBMP);
                    }
                    else if (ext.Equals(".gif"))
                    {
                        type = typeof(ImportSettingGIF);
                    }
                    else if (ext.Equals(".jpg") || ext.Equals(".jpeg"))
                    {
                        type = typeof(ImportSettingJPG);
                    }
                    else if (ext.Equals(".png"))
                    {
                        type = typeof(ImportSettingPNG);
                    }
                    else if (ext.Equals(".img"))
                    {
                        type = typeof(ImportSettingIMG);
                    }
                    else if (ext.Equals(".tif") || ext.Equals(".tiff"))
                    {
                        type = typeof(ImportSettingTIF);
                    }
                    else if (ext.Equals(".sit"))
                    {
                        type = typeof(ImportSettingSIT);
                    }
                    else if (ext.Equals(".kml"))
                    {
                        type = typeof(ImportSettingKML);
                    }
                    else if (ext.Equals(".kmz"))
                    {
                        type = typeof(ImportSettingKMZ);
                    }
                    else if (ext.Equals(".wat")
                        || ext.Equals(".wal")
                        || ext.Equals(".wap")
                        || ext.Equals(".wan"))
                    {
                        type = typeof(ImportSettingMAPGIS);
                    }
                    else if (ext.Equals(".wor"))
                    {
                        type = typeof(ImportSettingWOR);
                    }
                    else if (ext.Equals(".csv"))
                    {
                        type = typeof(ImportSettingCSV);
                    }
                    else if (ext.Equals(".b"))
                    {
                        type = typeof(ImportSettingTEMSClutter);
                    }
                    else if (ext.Equals(".osg") || ext.Equals(".osgb")) //模型导入设置
                    {
                        type = typeof(ImportSettingModelOSG);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return type;
        }

        private Datasource GetTargetDatasource()
        {
            // Prefers the first writable datasource among the active ones, then the first writable
            // one in the workspace. The result is null when every datasource is read-only or none
            // is open, and new rows then start without a target.
            Datasource datasource = null;
            try
            {
                if (Application.ActiveDatasources.Length > 0)
                {
                    foreach (Datasource item in Application.ActiveDatasources)
                    {
                        if (!item.IsReadOnly)
                        {
                            datasource = item;
                            break;
                        }
                    }
                }
                if (datasource == null)
                {
                    foreach (Datasource item in Application.ActiveApplication.Workspace.Datasources)
                    {
                        if (!item.IsReadOnly)
                        {
                            datasource = item;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return datasource;
        }

        #region 选择目录下所有文件
        private void m_toolStripMenuFindFile_Click(object sender, EventArgs e)
        {
            this.Add3DSDirectoryFile(FileType.Model3DS);
        }
        #endregion

        #region 选择文件

        private void m_toolStripMenuSelectFile_Click(object sender, EventArgs e)
        {
            this.AddFiles();
        }

        private void m_toolStripMenuItemTEMSVector_Click(object sender, EventArgs e)
        {
            this.AddDirectoryFile(FileType.TEMSVector);
        }

        private void m_toolStripMenuItemTEMSBuildingVector_Click(object sender, EventArgs e)
        {
            this.AddDirectoryFile(FileType.TEMSBuildingVector);
        }

        private void m_toolStripMenuItem3DSDirectory_Click(object sender, EventArgs e)
        {
            this.Add3DSDirectoryFile(FileType.Model3DS);
        }
        #endregion

        /// <summary>
        /// 双击添加文件或编辑文件类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridViewImport_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // A double-click anywhere but a header opens the add-files dialog, including empty
                // grid space where ColumnIndex is -1; on the FileType column it opens the combo
                // editor instead.
                DataGridView.HitTestInfo hit = this.m_dataGridViewImport.HitTest(e.X, e.Y);
                if (hit.Type != DataGridViewHitTestType.ColumnHeader)
                {
                    if (hit.ColumnIndex != m_clmFileType.Index)
                    {
                        this.AddFiles();
                    }
                    else
                    {
                        this.m_dataGridViewImport.BeginEdit(true);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        private void m_dataGridViewImport_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // Import and the two selection buttons turn on with the first row; Delete still
                // waits for a selection.
                if (this.m_dataGridViewImport.Rows.Count > 0)
                {
                    this.m_buttonImport.Enabled = true;
                    this.m_toolStripButtonSelectAll.Enabled = true;
                    this.m_toolStripButtonSelectInverse.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_dataGridViewImport_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            try
            {
                // Mirrors the row-added handler and turns the same buttons off again when the last
                // row is removed.
                if (this.m_dataGridViewImport.Rows.Count > 0)
                {
                    this.m_buttonImport.Enabled = true;
                    this.m_toolStripButtonSelectAll.Enabled = true;
                    this.m_toolStripButtonSelectInverse.Enabled = true;
                }
                else
                {
                    this.m_buttonImport.Enabled = false;
                    this.m_toolStripButtonSelectAll.Enabled = false;
                    this.m_toolStripButtonSelectInverse.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 查找合适的导入参数界面
        /// </summary>
        /// <param name="fileInfos"></param>
        /// <returns></returns>
        protected virtual ImportSettingPanelBase FindParamControl(DataFileInfo[] fileInfos)
        {
            // Each category flag starts true and is cleared by the first selected file outside
            // that category, so after the loop a flag is true only if every selected file belongs
            // to its category.
            ImportSettingPanelBase panel = null;

            bool isVector = true, isRaster = true, isTabular = true, isSameFileType = true;

            #region 如果没有选择item
            if (fileInfos.Length == 0)
            {
                CueType cueType = CueType.AddOrSelectFiles;
                // The initial cue type is always replaced: AddFiles when the grid is empty,
                // SelectFiles when rows exist but none is selected.
                if (this.m_dataGridViewImport.Rows.Count == 0)
                {
                    cueType = CueType.AddFiles;
                }
                else
                {
                    cueType = CueType.SelectFiles;
                }

                this.m_panelCue.CueType = cueType;
                panel = this.m_panelCue;
            }
            #endregion
            else
            {
                //确定文件类型是否一致
                FileType fileType = fileInfos[0].TypeInfo.FileType;
                foreach (DataFileInfo info in fileInfos)
                {
                    if (fileType != info.TypeInfo.FileType)
                    {
                        isSameFileType = false;
                    }
                    if (isRaster && info.TypeInfo.Category != FileCategory.Raster)
                    {
                        isRaster = false;
                    }
                    if (isVector && info.TypeInfo.Category != FileCategory.Vector)
                    {
                        isVector = false;
                    }
                    if (isTabular && info.TypeInfo.Category != FileCategory.Tabular)
                    {
                        isTabular = false;
                    }
                }


                // Files of one type use that entry's own ParamPanel. Otherwise a shared panel for
                // the common category is used, so SHP with TAB gives the vector panel and SHP with
                // TIF the mixed one.
                if (isSameFileType)
                {
                    panel = fileInfos[0].TypeInfo.ParamPanel; ;

                }
                else if (isVector)
                {
                    if (this.m_importSettingPanelVector == null)
                    {
                        this.m_importSettingPanelVector = new ImportSettingPanelVector();
                    }
                    panel = this.m_importSettingPanelVector;
                }
                else if (isRaster)
                {
                    if (this.m_importSettingPanelRaster == null)
                    {
                        this.m_importSettingPanelRaster = new ImportSettingPanelRaster();
                    }
                    panel = this.m_importSettingPanelRaster;
                }
                else if (isTabular)
                {
                    if (this.m_importSettingPanelTabular == null)
                    {
                        this.m_importSettingPanelTabular = new ImportSettingPanelTabular();
                    }
                    panel = this.m_importSettingPanelTabular;
                }
                else
                {
                    if (this.m_importSettingPanelMix == null)
                    {
                        this.m_importSettingPanelMix = new ImportSettingPanelMix();
                    }
                    panel = this.m_importSettingPanelMix;
                }


            }
            return panel;
        }

        /// <summary>
        /// 选中的行对应的文件信息数组
        /// </summary>
        /// <returns>选中的行对应的文件信息数组</returns>
        protected DataFileInfo[] GetSelectedFileInfos()
        {
            // The order follows SelectedRows, and a row without a DataFileInfo tag contributes a
            // null entry.
            List<DataFileInfo> fileInfos = new List<DataFileInfo>();
            foreach (DataGridViewRow row in this.m_dataGridViewImport.SelectedRows)
            {
                fileInfos.Add(row.Tag as DataFileInfo);
            }
            return fileInfos.ToArray();
        }

        private void m_dataGridViewImport_SelectionChanged(object sender, EventArgs e)
        {
            if (!this.m_processSelectionChangedEvent)
            {
                //如禁止了处理选择改变事件，则不处理，一般情况这用户批量添加时使用
                return;
            }
            // After the suppression check, the toolbar state is refreshed and the parameter panel
            // is swapped or updated with the same reuse rule as SetControl. Exceptions in the body
            // are swallowed.
            this.UseWaitCursor = false;
            try
            {
                this.CheckToolButtonEnabled();

                DataFileInfo[] dataFileInfos = this.GetSelectedFileInfos();
                ImportSettingPanelBase panel = this.FindParamControl(dataFileInfos);

                if (panel != null)
                {
                    if (this.m_panelParamContainer.Controls.Count != 1 ||
                        (this.m_panelParamContainer.Controls.Count == 1 && this.m_panelParamContainer.Controls[0] != panel))
                    {
                        this.m_panelParamContainer.Controls.Clear();
                        this.m_panelParamContainer.Controls.Add(panel);
                        panel.Dock = DockStyle.Fill;
                    }
                    panel.DataFileInfos = dataFileInfos;
                    this.ActiveControl = panel;
                }
                else
                {
                    this.m_panelParamContainer.Controls.Clear();
                }

            }
            catch
            {
            }
            this.UseWaitCursor = false;
        }

        private void m_toolStripMenuItemfileGDBVector_Click(object sender, EventArgs e)
        {
            // Adds the chosen folder as a single FileGDBVector row through the folder browser.
            this.AddDirectoryFile(FileType.FileGDBVector);
        }
        #endregion
    }
}
