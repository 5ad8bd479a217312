/*
 * A dialog that edits a color scheme: its key colors as rows in a grid, plus name, author,
 * description, interval color count, build method and a save path, with a live preview. Two scheme
 * objects are kept. m_tempColorScheme is a working copy that grid, color, count and method changes
 * write into before the preview redraws from it. m_colorScheme is the caller's scheme or a new
 * one, and it is changed only when OK is clicked, then written to the chosen file as XML. Text
 * edits are checked through one ErrorProvider per control, and CheckOkEnabled turns OK on from the
 * row count and those errors.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
    partial class _FormColorSchemeEdit : UIForm
    {
        /// <summary>
        /// Working copy that only feeds the preview; UpdateColorRampPreview rebuilds its KeyColors
        /// from the grid rows each time.
        /// </summary>
        private ColorScheme m_tempColorScheme;
        /// <summary>
        /// One ErrorProvider per validated control, so clearing one control's provider leaves the
        /// others' messages in place.
        /// </summary>
        private Dictionary<Control, ErrorProvider> m_errorProviders;
        /// <summary>
        /// Scheme that OK fills in and saves; when the caller passes a scheme, this is that same
        /// object, changed in place.
        /// </summary>
        private ColorScheme m_colorScheme;
        public ColorScheme ColorScheme
        {
            get
            {
                return m_colorScheme;
            }
            set
            {
                // A null assignment is ignored, so the property never returns null once a scheme
                // has been set.
                if (value != null)
                {
                    m_colorScheme = value;
                }
            }
        }

        /// <summary>
        /// Only builds the designer layout; it registers no handlers and creates no schemes or
        /// error providers, so the members below that read m_errorProviders or m_tempColorScheme
        /// depend on the other constructor.
        /// </summary>
        public _FormColorSchemeEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="colorScheme">颜色方案</param>
        public _FormColorSchemeEdit(ColorScheme colorScheme)
        {
            InitializeComponent();
            ProcessUIString();
            // Handlers are attached before the grid and text boxes are filled below, so that
            // filling them runs validation, renumbering and preview updates.
            RegisterEvents();
            m_errorProviders = new Dictionary<Control, ErrorProvider>();
            m_errorProviders.Add(m_textBoxAuthor, new ErrorProvider());
            m_errorProviders.Add(m_textBoxSchemeName, new ErrorProvider());
            m_errorProviders.Add(m_textBoxDescription, new ErrorProvider());
            m_errorProviders.Add(m_textBoxIntervalColorCount, new ErrorProvider());
            m_errorProviders.Add(m_textBoxSaveSchemeMatchFile, new ErrorProvider());
            // Full-row selection lets SelectedRows drive the move, remove and delete logic.
            this.m_dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            //颜色渐变方式
            string strColorGradient = ControlsResources.String_ColorGradient;
            //随机渐变
            string strColorRandom = ControlsResources.String_ColorRandom;
            // Item order matters: index 0 is the gradient entry, which the new-scheme branch
            // selects by index.
            this.m_comboBoxColorChnageStyle.Items.Add(strColorGradient);
            this.m_comboBoxColorChnageStyle.Items.Add(strColorRandom);
            if (colorScheme == null)
            {
                m_colorScheme = new ColorScheme();
                m_colorScheme.ColorSystem = ColorSystem.CS_RGB;
                m_tempColorScheme = new ColorScheme();
                m_tempColorScheme.ColorSystem = ColorSystem.CS_RGB;
                // Setting the index fires SelectedIndexChanged, which sets the working copy to
                // gradient and draws the first preview.
                this.m_comboBoxColorChnageStyle.SelectedIndex = 0;
                this.m_textBoxIntervalColorCount.Text = m_colorScheme.IntervalColorCount.ToString();
                // Writing the generated path into the path box fires its TextChanged handler,
                // which checks the path.
                GetSaveSchemeFilename();
            }
            else
            {
                m_colorScheme = colorScheme;
                // The working copy is built with the copy constructor, so preview edits do not
                // touch the caller's scheme until OK.
                m_tempColorScheme = new ColorScheme(colorScheme);
                // Fills the grid and fields from the copy; the field assignments fire the
                // TextChanged handlers.
                UpdateControls(m_tempColorScheme);
            }
            // These limits are set after the count text is filled above, so that first fill is
            // checked before the integer range 0 to 256 applies.
            this.m_textBoxIntervalColorCount.ValueType = TextBoxNumeric.NumericType.NT_INTEGER;
            this.m_textBoxIntervalColorCount.MinValue = 0;
            this.m_textBoxIntervalColorCount.MaxValue = 256;
            this.m_textBoxIntervalColorCount.DecimalDigits = 0;

            //色彩方案的保存路径初始化
            string strFilter = ControlsResources.String_ColorSchemeSaveFileFilter;
            this.m_textBoxSaveSchemeMatchFile.Filter = strFilter;
            this.m_textBoxSaveSchemeMatchFile.InitialDirectory = ControlsResources.String_ColorSchemeCustomDirectory;
            //退出默认禁用，除非修改完成
            this.m_buttonOk.Enabled = false;
        }

        /// <summary>
        /// OK 按钮点击事件，将设置的颜色方案保存到指定文件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonOk_Click(object sender, EventArgs e)
        {
            // Snapshot used by the catch block to put the scheme back field by field.
            ColorScheme backupColorScheme = new ColorScheme(m_colorScheme);
            try
            {
                string strAuthor = m_textBoxAuthor.Text;
                string strName = m_textBoxSchemeName.Text;
                string strDescription = m_textBoxDescription.Text;
                // The scheme passed in by the caller is changed in place. On a parse or write
                // failure the scheme is restored and the dialog stays open.
                uint intervalColorCount = uint.Parse(m_textBoxIntervalColorCount.Text);
                // Maps the combo's display text back to the enum; any text other than the gradient
                // string becomes random.
                IntervalColorBuildMethod intervalColorBuildMethod = GetColorBuildMethod(this.m_comboBoxColorChnageStyle.Text);
                string strPath = m_textBoxSaveSchemeMatchFile.Text;
                m_colorScheme.Author = strAuthor;
                m_colorScheme.Name = strName;
                m_colorScheme.Description = strDescription;
                m_colorScheme.IntervalColorCount = intervalColorCount;
                m_colorScheme.IntervalColorBuildMethod = intervalColorBuildMethod;
                m_colorScheme.FilePath = strPath;
                // Copies the grid's colors into the scheme in row order, replacing its previous
                // key colors.
                UpdateColorScheme(m_colorScheme);
                //保存颜色方案
                XmlWrap.WriteToXmlFile(m_colorScheme.ToXML(), strPath);
            }
            catch (Exception ex)
            {
                // Fields are copied back one by one, rather than the snapshot being assigned,
                // because the caller holds a reference to this same object.
                m_colorScheme.Author = backupColorScheme.Author;
                m_colorScheme.Name = backupColorScheme.Name;
                m_colorScheme.Description = backupColorScheme.Description;
                m_colorScheme.IntervalColorCount = backupColorScheme.IntervalColorCount;
                m_colorScheme.IntervalColorBuildMethod = backupColorScheme.IntervalColorBuildMethod;
                m_colorScheme.FilePath = backupColorScheme.FilePath;
                // Key colors are cleared and refilled from the snapshot so that the caller's
                // collection keeps its identity.
                m_colorScheme.KeyColors.Clear();
                for (int i = 0; i < backupColorScheme.KeyColors.Count; i++)
                {
                    m_colorScheme.KeyColors.Add(backupColorScheme.KeyColors[i]);
                }
                // The OK button's designer DialogResult would close the form; resetting it to None
                // here cancels that close.
                this.DialogResult = DialogResult.None;
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        /// <summary>
        /// 单元格颜色改变后，更新颜色渐变预览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cellColor_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                // Any color cell edit rebuilds the whole preview from every row, not just the
                // changed one.
                UpdateColorRampPreview();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Shared TextChanged handler for all five text controls. Only the path and count boxes are
        /// checked; the other three just clear their provider and rerun CheckOkEnabled.
        /// </summary>
        private void m_textBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Control textBox = sender as Control;
                // Despite the name, true means no error was shown, and it leads to the provider
                // being cleared below.
                bool bIsError = true;
                string strInputValue = "";
                // Exact type checks: a plain UITextBox matches neither branch, so its input stays
                // empty and it is never checked.
                if (textBox.GetType() == typeof(TextBoxNumeric))
                {
                    strInputValue = ((TextBoxNumeric)textBox).Text.ToString();
                }
                else if (textBox.GetType() == typeof(_TextBoxWithButton))
                {
                    strInputValue = ((_TextBoxWithButton)textBox).Text;
                }
                if (textBox == this.m_textBoxSaveSchemeMatchFile)
                {
                    if (!IsValidFilePath(strInputValue))
                    {
                        bIsError = false;
                        ShowErrorMessage(textBox, ControlsResources.String_FilePath_Illegal);
                    }
                }
                else if (textBox == this.m_textBoxIntervalColorCount)
                {
                    // An empty count shows an error; for non-empty text, uint.Parse throws on
                    // values such as "-1" or "abc", and the empty catch then skips both the clear
                    // and the OK check.
                    if (strInputValue.Length == 0)
                    {
                        bIsError = false;
                        ShowErrorMessage(textBox, ControlsResources.String_IntervalCountEmptyError);
                    }
                    else
                    {
                        uint intervalColorCount = uint.Parse(this.m_textBoxIntervalColorCount.Text);
                        // The working copy and preview change only while TextBoxNumeric reports no
                        // range or format error; for example, 300 parses but exceeds MaxValue 256.
                        if (this.m_textBoxIntervalColorCount.CurrentErrorType == TextBoxNumeric.ErrorType.ET_NONE)
                        {
                            m_tempColorScheme.IntervalColorCount = intervalColorCount;
                            UpdateColorRampPreview();
                        }
                    }
                }

                // Clearing runs only when no message was just shown; the provider's Clear removes
                // its messages, and each control has its own provider.
                if (bIsError)
                {
                    ClearErrorProvider(textBox);
                }
                CheckOkEnabled();
            }
            catch
            {

            }
            
        }

        private void m_toolButtonRampReverse_Click(object sender, EventArgs e)
        {
            try
            {
                RevertColors();
            }
            catch
            {

            }
        }

        private void m_comboBoxColorChnageStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the working copy's build method in step with the combo so the preview shows
            // gradient or random.
            m_tempColorScheme.IntervalColorBuildMethod = GetColorBuildMethod(this.m_comboBoxColorChnageStyle.Text);
            //更新预览
            UpdateColorRampPreview();
        }

        private void m_dataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // Added rows change which move buttons apply and can raise the count past one for
                // OK.
                DataGridView_SelectionChanged();
                // Renumbers from the first added row to the end; the index column is display only
                // and not stored in the scheme.
                ResetRowIndex(e.RowIndex);
                UpdateColorRampPreview();
            }
            catch
            {

            }
        }

        private void m_dataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            try
            {
                DataGridView_SelectionChanged();
                // After a removal, e.RowIndex is where the removed rows were, so every row after
                // it moves up and is renumbered.
                ResetRowIndex(e.RowIndex);
                UpdateColorRampPreview();
            }
            catch
            {

            }
        }

        /// <summary>
        /// 摁下delete键删除相应颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // The grid's own row deletion is turned off in the designer, so Delete is handled
            // here.
            if (e.KeyCode == Keys.Delete)
            {
                // SelectedRows is read again on each pass because each RemoveAt shrinks it; i
                // counts down with it so the index stays in range.
                for (int i = m_dataGridView.SelectedRows.Count; i > 0; i--)
                {
                    int deleteRowIndex = m_dataGridView.SelectedRows[i - 1].Index;
                    // Each removal raises RowsRemoved, which renumbers and redraws the preview.
                    m_dataGridView.Rows.RemoveAt(deleteRowIndex);
                }
            }
        }

        private void m_dataGridView_ColumnHeaderClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Acts only after a click on a column other than the index column, while some column
            // is sorted and rows exist.
            if ((this.m_dataGridView.SortedColumn != null) && (this.m_dataGridView.Rows.Count > 0) && (e.ColumnIndex != 0))
            {
                // The colors are reversed in place and the index column is rewritten from 1, so
                // the numbers stay 1 to n down the grid.
                RevertColors();
                ResetRowIndex(0);
            }
        }

        private void m_toolButtonMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                // The loop below assumes the selected rows come in ascending row order.
                List<DataGridViewRow> dataGridViewRows = GetSortedSelectedRows();
                int index = -1;
                DataGridViewRow tempRow = null;
                for (int i = 0; i < dataGridViewRows.Count; i++)
                {
                    index = dataGridViewRows[i].Index;
                    // The row above the selection is taken out and put back after it. For a
                    // selected row at 3, row 2 is removed, the selected row drops to 2, and the
                    // old row 2 goes in at 3.
                    tempRow = m_dataGridView.Rows[index - 1];
                    m_dataGridView.Rows.RemoveAt(index - 1);
                    // An insert raises RowsAdded and a removal raises RowsRemoved, so numbering is
                    // redone as the rows move.
                    m_dataGridView.Rows.Insert(index, tempRow);
                }
                UpdateColorRampPreview();
            }
            catch
            {

            }
        }

        private void m_toolButtonMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                List<DataGridViewRow> dataGridViewRows = GetSortedSelectedRows();
                int index = -1;
                DataGridViewRow tempRow = null;
                // Runs from the bottom selected row up, so one moved row does not shift a lower
                // selected row that is still waiting to move.
                for (int i = dataGridViewRows.Count - 1; i > -1; i--)
                {
                    index = dataGridViewRows[i].Index;
                    // The row below is taken out and put back at the selected row's index, so it
                    // lands just above it.
                    tempRow = m_dataGridView.Rows[index + 1];
                    m_dataGridView.Rows.RemoveAt(index + 1);
                    m_dataGridView.Rows.Insert(index, tempRow);
                }
                UpdateColorRampPreview();
            }
            catch
            {

            }
        }

        private void m_dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // Thin event adapter; the shared method is also called from the row add and remove
            // handlers.
            DataGridView_SelectionChanged();
        }

        private void m_toolButtonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < m_dataGridView.Rows.Count; i++)
                {
                    // Each change of Selected raises SelectionChanged, which updates the move
                    // buttons and OK.
                    m_dataGridView.Rows[i].Selected = true;
                }
            }
            catch { }
        }

        private void m_toolButtonReverseSelect_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < m_dataGridView.Rows.Count; i++)
                {
                    // Flips each row's selected state.
                    m_dataGridView.Rows[i].Selected = !m_dataGridView.Rows[i].Selected;
                }
            }
            catch { }
        }

        private void m_toolButtonOpen_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDlg = new OpenFileDialog();
                openFileDlg.Filter = ControlsResources.String_ColorSchemeSaveFileFilter;
                if (openFileDlg.ShowDialog() == DialogResult.OK)
                {
                    ColorScheme colorScheme = new ColorScheme();
                    // The file is read as UTF-8; FromXML's result decides whether the grid and
                    // fields are replaced.
                    if (colorScheme.FromXML(File.ReadAllText(openFileDlg.FileName,Encoding.UTF8)))
                    {
                        UpdateControls(colorScheme);
                    }
                    // Needed even after a successful load, because UpdateControls detaches
                    // RowsAdded and so the added rows do not redraw the preview.
                    UpdateColorRampPreview();
                    CheckOkEnabled();
                }
            }
            catch { }
        }

        private void m_toolButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // New rows always start with the same fixed color and are appended at the bottom.
                AddDataGridViewRow(Color.FromArgb(255, 128, 128));
            }
            catch { }
        }

        private void m_toolButtonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs from the end of SelectedRows back to the start, since each RemoveAt shrinks
                // the collection.
                for (int i = m_dataGridView.SelectedRows.Count - 1; i > -1; i--)
                {
                    int deleteRowIndex = m_dataGridView.SelectedRows[i].Index;
                    m_dataGridView.Rows.RemoveAt(deleteRowIndex);
                }
            }
            catch { }
        }

        private void m_toolButtonFirst_Click(object sender, EventArgs e)
        {
            try
            {
                List<DataGridViewRow> dataGridViewRows = GetSortedSelectedRows();
                int index = -1;
                DataGridViewRow tempRow = null;
                // Goes from the highest selected row down, putting each at position 0, so the rows
                // end up at the top in their original order. With rows 2 and 5 selected, row 5
                // goes first, row 2 moves to index 3, then row 2 goes to 0, which gives row 2 then
                // row 5.
                for (int i = dataGridViewRows.Count - 1; i > -1; i--)
                {
                    // Index is read again from the row object because earlier moves shift the
                    // remaining rows.
                    index = dataGridViewRows[i].Index;
                    tempRow = m_dataGridView.Rows[index];
                    m_dataGridView.Rows.RemoveAt(index);
                    m_dataGridView.Rows.Insert(0, tempRow);
                }
                int rowIndex = 0;
                int selectRowCount = 0;
                // Selects the first N rows, where N is the number of moved rows, and clears
                // selection on every other row.
                while (rowIndex < m_dataGridView.Rows.Count)
                {
                    if (selectRowCount < dataGridViewRows.Count)
                    {
                        m_dataGridView.Rows[rowIndex].Selected = true;
                    }
                    else
                    {
                        m_dataGridView.Rows[rowIndex].Selected = false;
                    }
                    rowIndex++;
                    selectRowCount++;
                }
            }
            catch { }
        }

        private void m_toolButtonLast_Click(object sender, EventArgs e)
        {
            try
            {
                List<DataGridViewRow> dataGridViewRows = GetSortedSelectedRows();
                int index = -1;
                DataGridViewRow tempRow = null;
                // Goes in ascending order, adding each row at the end, so the moved rows keep
                // their relative order at the bottom.
                for (int i = 0; i < dataGridViewRows.Count; i++)
                {
                    index = dataGridViewRows[i].Index;
                    tempRow = m_dataGridView.Rows[index];
                    m_dataGridView.Rows.RemoveAt(index);
                    m_dataGridView.Rows.Add(tempRow);
                }
                // Walks up from the last row, selecting the N moved rows at the bottom and
                // clearing the rest.
                int rowIndex = m_dataGridView.Rows.Count - 1;
                int selectRowCount = 0;
                while (rowIndex > -1)
                {
                    if (selectRowCount < dataGridViewRows.Count)
                    {
                        m_dataGridView.Rows[rowIndex].Selected = true;
                    }
                    else
                    {
                        m_dataGridView.Rows[rowIndex].Selected = false;
                    }
                    rowIndex--;
                    selectRowCount++;
                }
            }
            catch { }
        }

        /// <summary>
        /// 颜色方案翻转
        /// </summary>
        private void RevertColors()
        {
            try
            {
                int rowsCount = m_dataGridView.Rows.Count;
                Color tempColor = Color.White;
                // Swaps color values between mirrored rows, not the rows themselves, so index
                // cells stay put. With 5 rows, pairs (0,4) and (1,3) swap and row 2 stays.
                for (int i = 0; i < rowsCount / 2; i++)
                {
                    DataGridViewColorCell cell = m_dataGridView[m_ColumnColor.Index, i] as DataGridViewColorCell;
                    tempColor = cell.Color;
                    DataGridViewColorCell cell2 = m_dataGridView[m_ColumnColor.Index, rowsCount - 1 - i] as DataGridViewColorCell;
                    // Each color setter fires ColorChanged, which also redraws the preview.
                    cell.Color = cell2.Color;
                    cell2.Color = tempColor;
                }
                UpdateColorRampPreview();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取色彩方案保存名称
        /// </summary>
        private void GetSaveSchemeFilename()
        {
            try
            {
                string strColorSchemeName = string.Empty;
                //避免文件重名，且重名文件已实际存在，循环获得唯一文件名
                strColorSchemeName = "ColorScheme";
                // The path is relative to the app base directory; GetFullPathName turns the ".."
                // into an absolute path.
                string strFilePath = PathWrap.GetFullPathName(AppDomain.CurrentDomain.BaseDirectory + @"../Templates/ColorScheme/Custom/" + strColorSchemeName + ".SCS");
                try
                {
                    int index = 1;
                    // Each pass builds the path from the current name and only then advances the
                    // name, so the path tested trails the name by one. With ColorScheme.SCS and
                    // ColorScheme1.SCS present, it tests ColorScheme, ColorScheme again,
                    // ColorScheme1, then ColorScheme2, which is free and is kept.
                    while (File.Exists(strFilePath))
                    {
                        strFilePath = PathWrap.GetFullPathName(AppDomain.CurrentDomain.BaseDirectory + @"../Templates/ColorScheme/Custom/" + strColorSchemeName + ".SCS");
                        strColorSchemeName = "ColorScheme" + index;
                        index++;
                    }
                }
                catch
                {
                    // On any file-system error the path is left empty, which keeps OK off through
                    // CheckOkEnabled.
                    strFilePath = string.Empty;
                }
                // Assigning Text fires m_textBox_TextChanged, which checks the generated path.
                this.m_textBoxSaveSchemeMatchFile.Text = strFilePath;
            }
            catch { }
        }

        private void ProcessUIString()
        {
            #region 标题部分
            this.Text = ControlsResources.String_ColorSchemeEditor;
            #endregion
            #region ToolBar部分

            // Replaces the designer image loaded from the form's resources with a shared one.
            this.m_toolButtonOpen.Image = Resources.Image_ToolButton_Add;
            this.m_toolButtonOpen.ToolTipText = ControlsResources.String_OpenColorScheme;
            this.m_toolButtonAdd.ToolTipText = ControlsResources.String_AddColor;
            this.m_toolButtonRemove.ToolTipText = ControlsResources.String_RemoveColor;
            this.m_toolButtonRampReverse.ToolTipText = ControlsResources.String_ReverseColor;
            this.m_toolButtonSelectAll.ToolTipText = Resources.String_ToolBar_SelectAll;
            this.m_toolButtonReverseSelect.ToolTipText = Resources.String_ToolBar_SelectInverse;
            this.m_toolButtonFirst.ToolTipText = ControlsResources.String_FirstColor;
            this.m_toolButtonLast.ToolTipText = ControlsResources.String_LastColor;
            this.m_toolButtonMoveUp.ToolTipText = ControlsResources.String_UpColor;
            this.m_toolButtonMoveDown.ToolTipText = ControlsResources.String_DownColor;

            this.m_toolButtonAdd.Image = Resources.Image_ToolButton_New;
            this.m_toolButtonRemove.Image = Resources.Image_ToolButton_Delete;
            this.m_toolButtonRampReverse.Image = Resources.Image_ToolButton_Reverse;
            this.m_toolButtonSelectAll.Image = Resources.Image_ToolButton_SelectAll;
            this.m_toolButtonReverseSelect.Image = Resources.Image_ToolButton_SelectInverse;
            this.m_toolButtonFirst.Image = Resources.Image_ToolButton_MoveFirst;
            this.m_toolButtonLast.Image = Resources.Image_ToolButton_MoveLast;
            this.m_toolButtonMoveUp.Image = Resources.Image_ToolButton_MoveUp;
            this.m_toolButtonMoveDown.Image = Resources.Image_ToolButton_MoveDown;
            #endregion
            #region DataGridView部分
            // All visible text comes from resource strings, replacing the designer's placeholder
            // names.
            m_ColumnIndex.HeaderText = Resources.String_ColumnHeader_Index;
            m_ColumnColor.HeaderText = ControlsResources.String_Column_Color;
            #endregion
            #region 基本信息部分
            this.groupBoxPreview.Text = ControlsResources.String_Preview;
            this.groupBoxBasicMessage.Text = ControlsResources.String_GroupBox_BaseInfo;
            this.labelSchemeName.Text = ControlsResources.String_Label_Name;
            this.labelAuthor.Text = ControlsResources.String_labelAuthor;
            this.labelDescription.Text = ControlsResources.String_labelDescription;
            this.labelColorChangeStyle.Text = ControlsResources.String_labelColorChangeStyle;
            this.labelIntervalColorCount.Text = ControlsResources.String_labelIntervalColorCount;
            this.labelColorSchemeMatchFile.Text = ControlsResources.String_labelColorSchemeMatchFile;
            #endregion
            #region  Buttons
            m_buttonOk.Text = Resources.String_Button_OK;
            m_buttonCancel.Text = Resources.String_Button_Cancel;
            #endregion
        }

        /// <summary>
        /// 注册事件
        /// </summary>
        private void RegisterEvents()
        {
            m_toolButtonOpen.Click += new EventHandler(m_toolButtonOpen_Click);
            m_toolButtonAdd.Click += new EventHandler(m_toolButtonAdd_Click);
            m_toolButtonRemove.Click += new EventHandler(m_toolButtonRemove_Click);
            m_toolButtonSelectAll.Click += new EventHandler(m_toolButtonSelectAll_Click);
            m_toolButtonReverseSelect.Click += new EventHandler(m_toolButtonReverseSelect_Click);
            m_toolButtonRampReverse.Click += new EventHandler(m_toolButtonRampReverse_Click);
            m_toolButtonFirst.Click += new EventHandler(m_toolButtonFirst_Click);
            m_toolButtonLast.Click += new EventHandler(m_toolButtonLast_Click);
            m_toolButtonMoveUp.Click += new EventHandler(m_toolButtonMoveUp_Click);
            m_toolButtonMoveDown.Click += new EventHandler(m_toolButtonMoveDown_Click);
            m_dataGridView.SelectionChanged += new EventHandler(m_dataGridView_SelectionChanged);
            m_dataGridView.RowsAdded += new DataGridViewRowsAddedEventHandler(m_dataGridView_RowsAdded);
            m_dataGridView.RowsRemoved += new DataGridViewRowsRemovedEventHandler(m_dataGridView_RowsRemoved);
            m_dataGridView.KeyDown += new KeyEventHandler(m_dataGridView_KeyDown);
            m_dataGridView.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(m_dataGridView_ColumnHeaderClick);
            m_comboBoxColorChnageStyle.SelectedIndexChanged += new EventHandler(m_comboBoxColorChnageStyle_SelectedIndexChanged);
            m_textBoxAuthor.TextChanged += new EventHandler(m_textBox_TextChanged);
            m_textBoxSchemeName.TextChanged += new EventHandler(m_textBox_TextChanged);
            m_textBoxDescription.TextChanged += new EventHandler(m_textBox_TextChanged);
            m_textBoxIntervalColorCount.TextChanged += new EventHandler(m_textBox_TextChanged);
            m_textBoxSaveSchemeMatchFile.TextChanged += new EventHandler(m_textBox_TextChanged);
            m_buttonOk.Click += new EventHandler(m_buttonOk_Click);
        }

        /// <summary>
        /// 用自定义颜色方案来渲染UI
        /// </summary>
        /// <param name="colorScheme">颜色方案</param>
        private void UpdateControls(ColorScheme colorScheme)
        {
            try
            {
                // RowsAdded is detached so the bulk fill does not renumber and redraw once per
                // row; AddDataGridViewRow still numbers each row as it is added.
                m_dataGridView.RowsAdded -= new DataGridViewRowsAddedEventHandler(m_dataGridView_RowsAdded);
                this.m_dataGridView.Rows.Clear();
                for (int i = 0; i < colorScheme.KeyColors.Count; i++)
                {
                    AddDataGridViewRow(colorScheme.KeyColors[i]);
                }
                // Each assignment fires m_textBox_TextChanged, so the loaded values are checked
                // like typed ones.
                this.m_textBoxAuthor.Text = colorScheme.Author;
                this.m_textBoxSchemeName.Text = colorScheme.Name;
                this.m_textBoxDescription.Text = colorScheme.Description;
                this.m_textBoxIntervalColorCount.Text = colorScheme.IntervalColorCount.ToString();
                // A null or empty FilePath leaves the current path in place, such as the generated
                // default.
                if (colorScheme.FilePath != null && !colorScheme.FilePath.Equals(string.Empty))
                {
                    this.m_textBoxSaveSchemeMatchFile.Text = colorScheme.FilePath;
                }
                // Changing the selected index fires SelectedIndexChanged, which updates the
                // working copy's build method.
                UpdateBuildMethod(colorScheme.IntervalColorBuildMethod);
                m_dataGridView.RowsAdded += new DataGridViewRowsAddedEventHandler(m_dataGridView_RowsAdded);
            }
            catch { }
        }

        /// <summary>
        /// 检查ok按钮是否能点击，需确保至少两个颜色，并且颜色方案文件路径合法
        /// </summary>
        private void CheckOkEnabled()
        {
            // OK needs at least two key colors, a non-empty path, a count with no numeric error,
            // and no error message on the count or path providers. For example, one row with a
            // valid path keeps OK off.
            this.m_buttonOk.Enabled = (m_dataGridView.Rows.Count > 1
                && this.m_textBoxSaveSchemeMatchFile.Text.Length != 0
                && this.m_textBoxIntervalColorCount.CurrentErrorType == TextBoxNumeric.ErrorType.ET_NONE)
                && bNoError(m_textBoxIntervalColorCount)
                && bNoError(m_textBoxSaveSchemeMatchFile);
        }

        private bool IsValidFilePath(string strFilePath)
        {
            bool bValid = true;
            try
            {
                //先判断文件名是否存在，文件最少应具备xxx.scs
                if (!Path.HasExtension(strFilePath) ||
                    !Path.GetExtension(strFilePath).Equals(ControlsResources.String_ColorSchemeFileExtension, StringComparison.OrdinalIgnoreCase))
                {
                    bValid = false;
                }
                else
                {
                    //再判断该文件名的上层目录是否存在
                    int splitIndex = -1;
                    //查找'/'并做替换处理
                    if (strFilePath.Contains(@"/"))
                    {
                        splitIndex = strFilePath.LastIndexOf(@"/");
                    }
                    else if (strFilePath.Contains(@"\"))
                    {
                        splitIndex = strFilePath.LastIndexOf(@"\");
                    }
                    //得到文件目录
                    string strDirectory = strFilePath.Substring(0, splitIndex + 1);
                    //得到文件名
                    string strFileName = Path.GetFileNameWithoutExtension(strFilePath);
                    // For C:\a\b.scs the directory is C:\a\ and the name is b; a path such as
                    // \.scs has an empty name and fails.
                    bValid = Directory.Exists(strDirectory) && strFileName.Length != 0;
                }
            }
            catch
            {

            }
            return bValid;
        }

        private bool bNoError(Control control)
        {
            // GetError returns an empty string when no message is set; the dictionary lookup
            // throws for controls that were not registered in the constructor.
            return m_errorProviders[control].GetError(control) == string.Empty;
        }

        private void ClearErrorProvider(Control control)
        {
            try
            {
                // The indexer throws for unknown controls instead of returning null; the catch
                // covers that case.
                if (m_errorProviders[control] != null)
                {
                    m_errorProviders[control].Clear();
                }
            }
            catch { }
        }

        private void ShowErrorMessage(Control control, string strErrorMessage)
        {
            ErrorProvider errorProvider = m_errorProviders[control];
            // Each call sets the blink style and left-side icon again before showing the message.
            errorProvider.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
            errorProvider.SetError(control, strErrorMessage);
            errorProvider.SetIconAlignment(control, ErrorIconAlignment.MiddleLeft);
        }

        private IntervalColorBuildMethod GetColorBuildMethod(string strMethodName)
        {
            IntervalColorBuildMethod colorBuildMethod = IntervalColorBuildMethod.ICBM_GRADIENT;
            // The compare uses the same resource string that was added to the combo, so the match
            // depends on the display text.
            if (strMethodName.Equals(ControlsResources.String_ColorGradient))
            {
                colorBuildMethod = IntervalColorBuildMethod.ICBM_GRADIENT;
            }
            else
            {
                colorBuildMethod = IntervalColorBuildMethod.ICBM_RANDOM;
            }
            return colorBuildMethod;
        }

        /// <summary>
        /// 根据DataGridViewRow的行号大小为DataGridView中的选中项排序
        /// </summary>
        /// <returns></returns>
        private List<DataGridViewRow> GetSortedSelectedRows()
        {
            List<DataGridViewRow> dataGridViewRows = new List<DataGridViewRow>();
            try
            {
                foreach (DataGridViewRow row in m_dataGridView.SelectedRows)
                {
                    dataGridViewRows.Add(row);
                }
                // The move handlers rely on this ordering; the list is a copy, so later row moves
                // do not change its order.
                dataGridViewRows.Sort(new ColorSchemeRowComparer());
            }
            catch { }
            return dataGridViewRows;
        }

        private void UpdateBuildMethod(IntervalColorBuildMethod method)
        {
            string strMethodName = string.Empty;
            if (method == IntervalColorBuildMethod.ICBM_GRADIENT)
            {
                strMethodName = ControlsResources.String_ColorGradient;
            }
            else
            {
                strMethodName = ControlsResources.String_ColorRandom;
            }
            // Matching is by display string; if no item matches, the current selection is kept.
            for (int i = 0; i < this.m_comboBoxColorChnageStyle.Items.Count; i++)
            {
                if (m_comboBoxColorChnageStyle.Items[i].Equals(strMethodName))
                {
                    m_comboBoxColorChnageStyle.SelectedIndex = i;
                }
            }
        }

        /// <summary>
        /// 更新预览区颜色渐变
        /// </summary>
        private void UpdateColorRampPreview()
        {
            try
            {
                m_tempColorScheme.KeyColors.Clear();
                for (int i = 0; i < m_dataGridView.Rows.Count; i++)
                {
                    DataGridViewColorCell cell = m_dataGridView[m_ColumnColor.Index, i] as DataGridViewColorCell;
                    m_tempColorScheme.KeyColors.Add(cell.Color);
                }
                // The same working-copy object is assigned each time, and UpdatePreview is what
                // redraws it.
                m_colorSchemePreview.ColorScheme = m_tempColorScheme;
                m_colorSchemePreview.UpdatePreview();
            }
            catch { }
        }

        /// <summary>
        /// 根据DataGridView的内容更新颜色方案
        /// </summary>
        /// <param name="colorScheme">颜色方案</param>
        private void UpdateColorScheme(ColorScheme colorScheme)
        {
            try
            {
                // The scheme's existing key colors are discarded, so the grid's row order becomes
                // the scheme's color order.
                colorScheme.KeyColors.Clear();
                for (int i = 0; i < m_dataGridView.Rows.Count; i++)
                {
                    DataGridViewColorCell cell = m_dataGridView[m_ColumnColor.Index, i] as DataGridViewColorCell;
                    colorScheme.KeyColors.Add(cell.Color);
                }
            }
            catch { }
        }

        private void DataGridView_SelectionChanged()
        {
            try
            {
                // Move up and first are off when nothing is selected or row 0 is selected. With no
                // rows at all, && stops before Rows[0] is read, so every move button turns off.
                m_toolButtonMoveUp.Enabled = ((this.m_dataGridView.SelectedRows.Count > 0) && !this.m_dataGridView.Rows[0].Selected);
                m_toolButtonFirst.Enabled = m_toolButtonMoveUp.Enabled;
                // Move down and last follow the same rule for the bottom row.
                m_toolButtonMoveDown.Enabled = ((this.m_dataGridView.SelectedRows.Count > 0) && !this.m_dataGridView.Rows[this.m_dataGridView.Rows.Count - 1].Selected);
                m_toolButtonLast.Enabled = m_toolButtonMoveDown.Enabled;
                CheckOkEnabled();
            }
            catch { }
        }

        /// <summary>
        /// 重设DataGridView的行号（由0开始计)
        /// </summary>
        /// <param name="rowIndex">需要设置的行起点</param>
        private void ResetRowIndex(int rowIndex)
        {
            try
            {
                int rowsCount = m_dataGridView.Rows.Count;
                for (int i = rowIndex; i < rowsCount; i++)
                {
                    // Column 0 gets 1-based numbers; after rows 0 to 3 remain and renumbering
                    // starts at 2, rows 2 and 3 get 3 and 4.
                    m_dataGridView[0, i].Value = i + 1;
                }
            }
            catch { }
        }

        private void AddDataGridViewRow(Color color)
        {
            DataGridViewRow dataGridViewRow = new DataGridViewRow();
            DataGridViewTextBoxCell indexCell = new DataGridViewTextBoxCell();
            // The number is taken before the add, so a grid with 3 rows gives the new row 4.
            indexCell.Value = m_dataGridView.Rows.Count + 1;
            dataGridViewRow.Cells.Add(indexCell);
            DataGridViewColorCell colorCell = new DataGridViewColorCell();
            colorCell.Color = color;
            dataGridViewRow.Cells.Add(colorCell);
            // Each cell is subscribed one by one so that a color edit in that cell redraws the
            // preview.
            colorCell.ColorChanged += new EventHandler(cellColor_ColorChanged);
            // When RowsAdded is attached, this fires renumbering, button updates and a preview
            // redraw.
            m_dataGridView.Rows.Add(dataGridViewRow);
        }
    }
}
