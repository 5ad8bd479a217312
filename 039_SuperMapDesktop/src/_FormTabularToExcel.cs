/*
 * Writes the records of a Recordset, or only those whose IDs are in SelectionIDs, to a workbook
 * via the Open XML SDK: a header row of field names, then one text row per record.
 * CurrentRecordset, and SelectionIDs if used, must be set before the form loads, since Load reads
 * the dataset name. The text-change handlers validate the file name and folder, and
 * CheckButtonEnabled enables OK only when both pass. OK builds the path, confirms any overwrite,
 * then runs Execute under a progress form; Execute buffers rows and hands them to
 * CreateSpreadsheetWorkBook, which reopens the file and writes the worksheet.
 */
using SuperMap.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMap.Desktop.Properties;
using System.Data;
using System.Windows.Forms;
using System.IO;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Resources = SuperMap.Desktop.Properties.Resources;
namespace SuperMap.Desktop
{
    public partial class _FormTabularToExcel : UI.UIForm
    {
        /// <summary>
        /// Scale for progress percentages; reaching it marks completion.
        /// </summary>
        private const int c_totalPercent = 100;
        /// <summary>
        /// Upper limit on exported records, since larger sets are refused in Execute, and also the
        /// row capacity of the buffer Execute fills before writing a sheet.
        /// </summary>
        private const int MaxRecordCount = 100000;
        /// <summary>
        /// Rows per sheet used to compute the sheet count; since it equals MaxRecordCount and
        /// larger sets are refused, every accepted export fits one sheet.
        /// </summary>
        private const int MaxSheetCount = 100000;
        /// <summary>
        /// Records processed so far in the current Execute run; drives the progress text and the
        /// sheet index.
        /// </summary>
        private int m_currentCount;
        /// <summary>
        /// Last percentage sent to the progress form, so updates are issued only when the
        /// whole-number percent changes.
        /// </summary>
        private int m_recordPerccent;
        private UI.FormProgressAsyn<bool> m_progressForm;
        private string m_fileName;
        private string m_filePath;
        /// <summary>
        /// Default target folder shown when the form loads; the path box's change handler
        /// overwrites it with whatever the user types.
        /// </summary>
        private string m_path = @"C:\";
        /// <summary>
        /// Seconds taken by the last Execute, reported in the success message.
        /// </summary>
        private double m_totalTime;
        private Recordset m_currentRecordset;
        /// <summary>
        /// Private copy of the selected IDs; its count decides whether the selected-only check box
        /// is enabled.
        /// </summary>
        private List<int> m_selectionIDs;
        public _FormTabularToExcel()
        {
            // Order matters: the designer controls must exist before resources and control
            // settings are applied to them.
            InitializeComponent();
            InitialResources();
            InitialControls();
            m_selectionIDs = new List<int>();
            this.Load += new EventHandler(_FormTabularToExcel_Load);
            // Load and the path box's TextChanged are wired here, while the name box's TextChanged
            // and OK's Click come from InitializeComponent.
            this.m_textBoxWithButton.TextChanged += new EventHandler(m_textBoxWithButton_TextChanged);
        }
        /// <summary>
        /// 右键保存为Excel的当前记录集
        /// </summary>
        public Recordset CurrentRecordset
        {
            get
            {
                return m_currentRecordset;
            }
            set
            {
                m_currentRecordset = value;
            }
        }
        /// <summary>
        /// 右键保存为Excel的当前记录集的已选中记录ID
        /// </summary>
        public int[] SelectionIDs
        {
            get
            {
                // Returns a new array on each read, so callers cannot change the stored list
                // through it.
                return m_selectionIDs.ToArray();
            }
            set
            {
                // Replaces rather than appends: the stored list is cleared, then filled with the
                // given IDs.
                m_selectionIDs.Clear();
                m_selectionIDs.AddRange(value);
            }
        }
        /// <summary>
        /// 初始窗体资源
        /// </summary>
        private void InitialResources()
        {
            this.Text = TabularViewResources.String_SaveToExcel;
            this.m_buttonOK.Text = Resources.String_Button_OK;
            this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            this.m_labelpath.Text = TabularViewResources.String_Path;
            this.m_labelName.Text = TabularViewResources.String_FileName;
            this.m_checkBoxSelectedSave.Text = TabularViewResources.String_SaveSelecitonOnly;
        }
        /// <summary>
        /// 初始控件
        /// </summary>
        private void InitialControls()
        {
            // Replaces the designer's Save dialog with a folder browser, since this box holds a
            // folder and the file name comes from the name box.
            m_textBoxWithButton.FileDialogType = UI.FileDialogType.FolderBrowser;
        }
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // Example: folder D:\out and name roads give D:\out\roads followed by the extension
            // text from String_Excel.
            m_filePath = m_textBoxWithButton.Text + @"\" + m_fileName + TabularViewResources.String_Excel;
            //最后一位是否是斜杠
            if (m_textBoxWithButton.Text.Substring(m_textBoxWithButton.Text.Length - 1) == @"\")
            {
                // When the folder already ends in a backslash, as the default C:\ does, it is
                // joined without another one so the separator is not doubled.
                m_filePath = m_textBoxWithButton.Text + m_fileName + TabularViewResources.String_Excel;
            }
            // True means the export may proceed; it turns false when the file exists and stays
            // false only if the user declines to replace it.
            bool exists = true;
            try
            {
                if (File.Exists(m_filePath))
                {
                    exists = false;
                    if (MessageBox.Show(string.Format(TabularViewResources.String_OutputImage_IsCoverExistExcel), UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        exists = true;
                        File.Delete(m_filePath);
                    }
                    else
                    {
                        // Declining leaves the dialog open with focus on the name so a different
                        // name can be entered.
                        m_textBoxName.Focus();
                    }
                }
                if (exists)
                {
                    // Created before DoWork because Execute reports progress and checks
                    // cancellation through this field.
                    m_progressForm = UI.CommonToolkit.CreateProgressForm<bool>(this.Text, false);
                    // The boolean DoWork returns after running Execute chooses between closing
                    // with a success message and logging a failure.
                    if (m_progressForm.DoWork(Execute))
                    {
                        // The form closes before the message is written; the message uses
                        // m_totalTime, set at the end of Execute.
                        this.Close();
                        string succeed = string.Format(TabularViewResources.String_SucceedMessage, m_currentRecordset.Dataset.Name, m_currentRecordset.Dataset.Datasource.Alias, m_filePath, m_totalTime);
                        Application.ActiveApplication.Output.Output(succeed);
                    }
                    else
                    {
                        string faild = string.Format(TabularViewResources.String_SaveFaild, m_currentRecordset.Dataset.Name);
                        Application.ActiveApplication.Output.Output(faild);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the existence check, the delete or the export setup are written to
                // the output window instead of propagating.
                Application.ActiveApplication.Output.Output(ex.Message);
            }
        }
        /// <summary>
        /// 处理保存记录集
        /// </summary>
        private bool Execute()
        {
            // The result stays true unless a limit check fails, the user cancels, or an exception
            // occurs.
            bool result = true;
            try
            {
                // Counters are reset because the form stays open after a failure and OK can run
                // Execute again.
                m_currentCount = 0;
                m_recordPerccent = 0;
                DateTime beginTime = System.DateTime.Now;
                Recordset recordset = m_currentRecordset as Recordset;
                int recordCount = recordset.RecordCount;

                if (m_checkBoxSelectedSave.Checked)
                {
                    // In selected-only mode the count, the limits and the progress use the number
                    // of selected IDs, not the whole recordset.
                    recordCount = SelectionIDs.Count();
                }

                FieldInfos fieldInfos = recordset.GetFieldInfos();
                // Example: 100001 records are refused here before any file is created; exactly
                // 100000 are accepted.
                if (recordCount > MaxRecordCount)
                {
                    string message = string.Format(TabularViewResources.String_BeyondRecordCount, m_currentRecordset.Dataset.Name);
                    Application.ActiveApplication.Output.Output(message);
                    result = false;
                    return result;
                }
                // An empty recordset or an empty selection writes nothing and reports failure.
                if (recordCount == 0)
                {
                    result = false;
                    string message = string.Format(TabularViewResources.String_RecordCountNull, m_currentRecordset.Dataset.Name);
                    Application.ActiveApplication.Output.Output(message);
                    return result;
                }
                m_progressForm.UpdateProgress(this.Text, TabularViewResources.String_StartExecu, 0);
                // Ceiling of recordCount / MaxSheetCount; for any accepted count, 1 to 100000,
                // this gives 1.
                int sheetInt = recordCount % MaxSheetCount == 0 ? recordCount / MaxSheetCount : recordCount / MaxSheetCount + 1;
                int currentSheet = 1;
                int sheetIndex;
                // The buffer is sized for MaxRecordCount rows whatever recordCount is; unused rows
                // stay null and are never read, because only rowCount rows are passed on.
                string[,] sourceData = new string[MaxRecordCount, recordset.FieldCount];
                int rowCount = 0;
                string[] headtitle = new string[recordset.FieldCount];
                for (int i = 0; i < recordset.FieldCount; i++)
                {
                    headtitle[i] = fieldInfos[i].Name;
                }
                //创建整体excel文件
                SpreadsheetDocument document = SpreadsheetDocument.Create(m_filePath, SpreadsheetDocumentType.Workbook);
                // The newly created file gets a workbook with an empty Sheets list, then is saved
                // and closed so that CreateSpreadsheetWorkBook can reopen it for editing and add
                // worksheets.
                WorkbookPart wbp = document.AddWorkbookPart();
                wbp.Workbook = new Workbook();
                wbp.Workbook.AppendChild(new Sheets());
                document.WorkbookPart.Workbook.Save();
                document.Close();
                document.Dispose();
                //====创建
                object tmpObj = null;
                // Both modes start from the first record; in selected-only mode the position is
                // then set by SeekID on each pass.
                recordset.MoveFirst();
                int index = 0;
                while (!recordset.IsEOF)
                {
                    if (m_checkBoxSelectedSave.Checked)
                    {
                        // Ends selected-only mode once every ID has been written; the MoveFirst at
                        // the bottom of the loop keeps IsEOF false, so this break is what stops
                        // the loop.
                        if (index >= SelectionIDs.Count())
                        {
                            break;
                        }
                        recordset.SeekID(SelectionIDs[index]);
                        index++;
                    }

                    for (int j = 0; j < recordset.FieldCount; j++)
                    {
                        // Null field values become empty strings so every buffered cell holds
                        // text.
                        tmpObj = recordset.GetFieldValue(j);
                        if (tmpObj != null)
                        {
                            sourceData[rowCount, j] = tmpObj.ToString();
                        }
                        else
                        {
                            sourceData[rowCount, j] = string.Empty;
                        }
                    }
                    rowCount++;
                    // With a single sheet this flushes when the buffer is full or holds the last
                    // record. Example: 250 records give 250 % 100000 = 250, so the flush happens
                    // at rowCount 250; 100000 records give a remainder of 0, so it happens at
                    // rowCount == MaxRecordCount.
                    if (rowCount == MaxRecordCount && currentSheet < sheetInt || currentSheet == sheetInt && (rowCount == MaxRecordCount || rowCount == recordCount % MaxSheetCount))
                    {
                        /*1.把当前的记录集创建一个excel
                         *  1）1--MaxRecordCount创建一个Excel 创建一个sheetName
                         *  2)b<... 第二个到(n-1)MaxRecordCount个创建一个Excel,创建一个sheetName
                         *  3)n=n/MaxSheetCount,创建一个Excel 创建一个sheetName
                         * 2.把创建的excel集合由m_filePath进行命名
                         */
                        sheetIndex = m_currentCount / MaxRecordCount + 1;
                        // sheetIndex comes from m_currentCount before it is incremented: for the
                        // flush at record 250 it is 249 / 100000 + 1 = 1, so the data goes to
                        // Sheet1.
                        CreateSpreadsheetWorkBook(m_filePath, sourceData, sheetIndex, "Sheet" + sheetIndex.ToString(), rowCount,headtitle);
                        currentSheet++;
                        rowCount = 0;
                        // A fresh buffer is allocated after each flush, so the next sheet never
                        // sees leftover rows.
                        sourceData = new string[MaxRecordCount, recordset.FieldCount];
                    }
                    m_currentCount++;
                    // Integer percent. Example: with 250 records, record 3 gives 300 / 250 = 1,
                    // which differs from 0 and triggers the first update; record 4 also gives 1
                    // and is skipped.
                    if (m_currentCount * c_totalPercent / recordCount != m_recordPerccent)
                    {
                        m_recordPerccent = m_currentCount * c_totalPercent / recordCount;
                        string process = string.Format(TabularViewResources.String_ExecuRecordcount, m_currentCount, recordCount);
                        m_progressForm.UpdateProgress(this.Text, process, m_recordPerccent);
                    }
                    if (m_currentCount == recordCount)
                    {
                        m_progressForm.UpdateProgress(this.Text, TabularViewResources.String_FinishedExecu, c_totalPercent);
                        result = true;
                    }
                    // Cancelling deletes the file at m_filePath and reports false; rows still in
                    // the buffer are discarded.
                    if (m_progressForm.IsCancel)
                    {
                        File.Delete(m_filePath);
                        result = false;
                        break;
                    }
                    // In selected-only mode the cursor is reset so IsEOF never ends the loop
                    // early; the next SeekID chooses the record.
                    if (m_checkBoxSelectedSave.Checked)
                    {
                        recordset.MoveFirst();
                    }
                    else
                    {
                        recordset.MoveNext();
                    }
                }
                // Measured only when the loop ends without an exception.
                m_totalTime = (System.DateTime.Now - beginTime).TotalSeconds;
            }
            catch
            {
                // Any exception, including one rethrown by CreateSpreadsheetWorkBook, ends the
                // export with false and a failure message naming the path.
                result = false;
                Application.ActiveApplication.Output.Output(string.Format(TabularViewResources.String_FaildMessage, m_filePath));
            }
            return result;
        }
        /// <summary>
        /// 创建excel表格
        /// </summary>
        private void CreateSpreadsheetWorkBook(string filePath, string[,] sourceData, int sheetIndex, string sheetName, int rowCount,string[] headtitle)
        {
            try
            {
                WorkbookPart wbpart = null;
                Sheets sheets = null;
                SheetData sheetdata = null;
                // Opens the file Execute created, in editable mode; each flush reopens it afresh.
                SpreadsheetDocument document = SpreadsheetDocument.Open(filePath, true);
                //workbookpart为工作表集
                wbpart = document.WorkbookPart;
                sheets = wbpart.Workbook.Sheets;
                string sheetId = sheetIndex.ToString();
                WorksheetPart wsp = null;
                Row row = null;
                Cell cell = null;
                string strTmp = string.Empty;
                EnumValue<CellValues> dataType = new EnumValue<CellValues>(CellValues.String);
                // Looks for a sheet already registered under this index; a workbook fresh from
                // Execute has none, so a new worksheet is made.
                var matchingSheets = from s in sheets.Elements<Sheet>() where s.SheetId == sheetId select s;
                //=====获取excel页，没有创建一个
                if (matchingSheets.Count() != 0)
                {
                    // An existing sheet is resolved to its part through the relationship ID stored
                    // on its Sheet element.
                    wsp = ((WorksheetPart)(wbpart.GetPartById(matchingSheets.First().Id)));
                }
                int createRows = 0;
                if (wsp == null)
                {
                    wsp = wbpart.AddNewPart<WorksheetPart>();
                    wsp.Worksheet = new Worksheet(new SheetData());
                    // The Sheet element links the workbook to the new part through its
                    // relationship ID, and carries the numeric index and the visible name such as
                    // Sheet1.
                    Sheet sheet = new Sheet() { Id = wbpart.GetIdOfPart(wsp), SheetId = (uint)sheetIndex, Name = sheetName };
                    sheets.AppendChild(sheet);
                    sheetdata = wsp.Worksheet.ChildElements[0] as SheetData;
                    // Row 1 holds the field names; data rows start at 2, so buffer row y lands on
                    // sheet row y + 2.
                    row = new Row() { RowIndex = 1 };
                    sheetdata.AppendChild(row);
                    for (int c = 0; c < headtitle.Length; c++)
                    {
                        strTmp = headtitle[c].ToString();
                        cell = new Cell();
                        // createRows is 0 here, so every header cell reference ends in 1, for
                        // example A1, B1, C1.
                        cell.CellReference = string.Format("{0}{1}", GetColumnLetterFromIndex(c + 1), createRows + 1);
                        row.AppendChild(cell);
                        // Every cell, header or data, is stored as a string, so numbers and dates
                        // from the recordset appear as text.
                        cell.DataType = dataType;
                        cell.CellValue = new CellValue(strTmp);
                        cell = null;
                    }
                    createRows++;
                    //===========最后插入数据源========
                    for (int y = 0; y < rowCount; y++)
                    {
                        row = new Row() { RowIndex = (uint)(y + 2) };
                        sheetdata.AppendChild(row);
                        for (int l = 0; l < sourceData.GetLength(1); l++)
                        {
                            strTmp = sourceData[y, l].ToString();
                            cell = new Cell();
                            cell.CellReference = string.Format("{0}{1}", GetColumnLetterFromIndex(l + 1), createRows + 1);
                            row.AppendChild(cell);
                            cell.DataType = dataType;
                            cell.CellValue = new CellValue(strTmp);
                            cell = null;
                        }
                        createRows++;
                    }
                }
                else
                {
                    sheetdata = wsp.Worksheet.ChildElements[0] as SheetData;
                    var existsRows = sheetdata.ChildElements.Count;
                    //最后插入数据源
                    for (int y = 0; y < rowCount; y++)
                    {
                        // New rows are numbered after the rows already in the sheet.
                        row = new Row() { RowIndex = (uint)(existsRows + y + 1) };
                        sheetdata.AppendChild(row);
                        for (int l = 0; l < sourceData.GetLength(1); l++)
                        {
                            strTmp = sourceData[y, l].ToString();
                            cell = new Cell();
                            cell.CellReference = string.Format("{0}{1}", GetColumnLetterFromIndex(l + 1), createRows + 1);
                            row.AppendChild(cell);
                            cell.DataType = dataType;
                            cell.CellValue = new CellValue(strTmp);
                            cell = null;
                        }
                        createRows++;
                    }
                }
                if (createRows > 0)
                {
                    // Records the used range. Example: 3 fields and 250 data rows give createRows
                    // 251 and the reference A1:C251.
                    wsp.Worksheet.SheetDimension = new SheetDimension() { Reference = string.Format("A1:{0}{1}", GetColumnLetterFromIndex(sourceData.GetLength(1)), createRows) };
                }
                else
                {
                    wsp.Worksheet.SheetDimension = new SheetDimension() { Reference = "A1" };
                }
                
                // Save, close and dispose run on every call so the file is complete on disk before
                // Execute continues.
                document.WorkbookPart.Workbook.Save();
                document.Close();
                document.Dispose();
            }
            catch (Exception ex)
            {
                // The stack trace goes to the output window, then the rethrow lets Execute's catch
                // report failure.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
                throw;
            }
        }
        /// <summary>
        /// 转换EXCEL的字段
        /// </summary>
        private string GetColumnLetterFromIndex(int columnNumber)
        {
            // Converts a 1-based column number to spreadsheet letters (1 → A, 26 → Z, 27 → AA);
            // the input must be at least 1.
            string result = string.Empty;
            int index = 0;
            List<int> charNumbers = new List<int>();
            // Collects base-26 digits, least significant first. Example: 28 gives [2, 1]; 52 gives
            // [0, 2].
            while (columnNumber / 26 != 0 || columnNumber % 26 != 0)
            {
                charNumbers.Add(columnNumber % 26);
                columnNumber = columnNumber / 26;
            }
            for (index = 0; index < charNumbers.Count - 1; index++)
            {
                // A zero digit has no letter, so it borrows one from the next digit and becomes
                // 26, which is Z. Example: 52's [0, 2] becomes [26, 1].
                if (charNumbers[index] == 0)
                {
                    charNumbers[index + 1] = charNumbers[index + 1] - 1;
                    charNumbers[index] = 26;
                }
            }
            // A borrow can leave a leading zero, as 26's [0, 1] becomes [26, 0]; dropping it
            // leaves [26], which is Z.
            if (charNumbers[charNumbers.Count - 1] == 0)
            {
                charNumbers.Remove(charNumbers[charNumbers.Count - 1]);
            }
            for (index = charNumbers.Count - 1; index >= 0; index--)
            {
                // Digit 1 plus 64 is ASCII 65, 'A'; digits are read from the most significant end,
                // so [26, 1] gives AZ.
                char charTmp = (char)(charNumbers[index] + 64);
                result += charTmp.ToString();
            }
            return result;
        }
        private void m_textBoxName_TextChanged(object sender, EventArgs e)
        {
            // The name is stored even when invalid; OK stays disabled in that case, so an invalid
            // name does not reach the export.
            m_fileName = m_textBoxName.Text;
            if (!GetAvailableName(m_fileName))
            {
                m_errorProvider.SetError(m_textBoxName, TabularViewResources.String_FileNameNull);
                m_errorProvider.SetIconAlignment(m_textBoxName, ErrorIconAlignment.MiddleLeft);
            }
            else
            {
                m_errorProvider.Clear();
            }
            CheckButtonEnabled();
        }
        //判断保存的文件名是否正确
        private bool GetAvailableName(string filename)
        {
            bool result = true;
            // Rejects an empty name and any of the characters / \ ? : | > < double quote and *;
            // all other characters, spaces included, pass.
            if (filename == string.Empty || filename.Contains("/") || filename.Contains(@"\") || filename.Contains("?") || filename.Contains(":") || filename.Contains("|") || filename.Contains(">") || filename.Contains("<") || filename.Contains("\"") || filename.Contains("*"))
            {
                result = false;
            }
            return result;
        }
        private void m_textBoxWithButton_TextChanged(object sender, EventArgs e)
        {
            m_path = m_textBoxWithButton.Text;
            // An empty or missing folder shows the error icon; CheckButtonEnabled tests the same
            // Directory.Exists condition, so OK stays off.
            if (!Directory.Exists(m_path))
            {
                m_errorProviderfilepath.SetError(m_textBoxWithButton, TabularViewResources.String_PathFalse);
                m_errorProviderfilepath.SetIconAlignment(m_textBoxWithButton, ErrorIconAlignment.MiddleLeft);
            }
            else
            {
                m_errorProviderfilepath.Clear();
            }
            CheckButtonEnabled();
        }
        private void _FormTabularToExcel_Load(object sender, EventArgs e)
        {
            m_textBoxName.Focus();
            // Setting the text fires m_textBoxName_TextChanged, which validates the dataset name
            // as a file name; the path assignment below does the same for the folder.
            m_textBoxName.Text = m_currentRecordset.Dataset.Name;
            m_fileName = m_textBoxName.Text;
            m_textBoxWithButton.Text = m_path;
            CheckButtonEnabled();
            // CheckButtonEnabled runs first so Enabled reflects the selection; the box then starts
            // checked exactly when selected IDs exist.
            m_checkBoxSelectedSave.Checked = m_checkBoxSelectedSave.Enabled;
        }

        private void CheckButtonEnabled()
        {
            // Selected-only saving is offered only when at least one ID was supplied.
            if (m_selectionIDs.Count > 0)
            {
                m_checkBoxSelectedSave.Enabled = true;
            }
            else
            {
                m_checkBoxSelectedSave.Enabled = false;
            }
            // OK needs a non-empty name with no error on the name box and an existing folder.
            if (m_textBoxName.Text != string.Empty && m_errorProvider.GetError(m_textBoxName) == string.Empty && Directory.Exists(m_path))
            {
                m_buttonOK.Enabled = true;
            }
            else
            {
                m_buttonOK.Enabled = false;
            }
        }
    }
}
