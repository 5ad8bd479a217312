/*
 * Modal dialog that shows the sixteen offset pairs of a StandardMargin in a three-column grid, one
 * row per margin element, and lets the user edit them cell by cell or for many rows at once.
 * Setting CurrentMargin fills the grid, and reading CurrentMargin parses the grid back into the
 * margin's Offset, so the setter must run before the getter is useful. Selecting rows shows their
 * shared X and Y in the toolbar boxes. Typing into a focused box writes that value to every
 * selected row. Errors are caught and ignored everywhere, so bad input leaves a value at 0 or
 * unchanged.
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
    /// <summary>
    /// The form's only output is CurrentMargin; the buttons just close the dialog with a result.
    /// </summary>
    internal class _FormOffsetSetting : UIForm
    {
        /// <summary>
        /// 用于标记对应行中附注、密级、信息、基本比例尺等的偏移量
        /// </summary>
        private Dictionary<int, Size2D> m_dicOffset2D;
        /// <summary>
        /// The margin passed to the CurrentMargin setter. It is null until then, and
        /// UpdateMarginOffset tolerates that only because an empty grid skips the write-back.
        /// </summary>
        private StandardMargin m_standarMargin;

        /// <summary>
        /// Container created in InitializeComponent that the tool strip is registered with; Dispose
        /// releases it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Only InitializeDataGridView adds rows, and users cannot add or delete them, so the row
        /// order matches the index order UpdateMarginOffset relies on.
        /// </summary>
        private DataGridView m_dataGridViewMarginOffset;
        private DataGridViewTextBoxColumn m_ColumnMarginItem;
        private DataGridViewTextBoxColumn m_ColumnOffsetX;
        private DataGridViewTextBoxColumn m_ColumnOffsetY;
        private UIButton m_buttonOK;
        private UIButton m_buttonCancl;
        private ToolStripButton m_toolStripButtonSelectAll;
        private ToolStripButton m_PretoolStripButtonSelect;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel m_toolStripLabelOffsetX;
        /// <summary>
        /// Shows the X offset shared by the selected rows. While it has focus, what is typed here
        /// goes into column 1 of those rows.
        /// </summary>
        private ToolStripTextBox m_toolStripTextBoxOffestX;
        private ToolStripLabel m_toolStripLabelOffsetY;
        /// <summary>
        /// Y counterpart of the X box, writing to column 2.
        /// </summary>
        private ToolStripTextBox m_toolStripTextBoxOffsetY;
        private UIToolStrip m_toolStrip;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;

        public _FormOffsetSetting()
        {
            InitializeComponent();
            // The images are assigned after InitializeComponent because the tool strip buttons are
            // created there.
            m_toolStripButtonSelectAll.Image = Properties.Resources.Image_ToolButton_SelectAll;
            m_PretoolStripButtonSelect.Image = Properties.Resources.Image_ToolButton_SelectInverse;
        }

        /// <summary>
        /// The getter and setter are asymmetric: the setter loads a margin into the grid, and the
        /// getter first copies the grid back into that margin.
        /// </summary>
        public StandardMargin CurrentMargin
        {
            get
            {
                // Reading is the commit step; each read parses every row again, so edits made
                // after an earlier read are picked up as well.
                UpdateMarginOffset();
                return m_standarMargin;
            }
            set
            {
                // A null value is ignored, and the previous margin and grid stay as they were.
                if (value != null)
                {
                    m_standarMargin = value;
                    // Rows are appended after any existing ones, so the sixteen-row layout
                    // UpdateMarginOffset expects exists only when the grid starts empty.
                    InitializeDataGridView();
                }
            }
        }

        /// <summary>
        /// 依据界面更新图幅整饰偏移量
        /// </summary>
        private void UpdateMarginOffset()
        {
            try
            {
                // There is one Size2D per grid row, in row order, so list index i matches the i-th
                // element added by InitializeDataGridView.
                List<Size2D> listMarginOffset2D = new List<Size2D>();
                Size2D marginOffset2D;
                foreach (DataGridViewRow row in m_dataGridViewMarginOffset.Rows)
                {
                    double dOffsetX = 0;
                    double dOffsetY = 0;
                    try
                    {
                        dOffsetX = Convert.ToDouble(row.Cells[1].Value);
                    }
                    catch
                    {
                    }

                    try
                    {
                        dOffsetY = Convert.ToDouble(row.Cells[2].Value);
                    }
                    catch
                    {
                    }

                    marginOffset2D = new Size2D(dOffsetX, dOffsetY);
                    listMarginOffset2D.Add(marginOffset2D);
                }

                // The write-back happens only with exactly sixteen rows. With an empty grid (no
                // margin set yet) or any other row count, the margin is left untouched.
                if (listMarginOffset2D.Count == 16)
                {
                    // Indices 0 to 15 follow the row order in InitializeDataGridView. Adding or
                    // moving a row there needs the same change here and in the count check above.
                    m_standarMargin.Offset.Annotation = listMarginOffset2D[0];
                    m_standarMargin.Offset.SafeInfo = listMarginOffset2D[1];
                    m_standarMargin.Offset.Information = listMarginOffset2D[2];
                    m_standarMargin.Offset.Publisher = listMarginOffset2D[3];
                    m_standarMargin.Offset.BasicScale = listMarginOffset2D[4];
                    m_standarMargin.Offset.TextScale = listMarginOffset2D[5];
                    m_standarMargin.Offset.TopCenterMapName = listMarginOffset2D[6];
                    m_standarMargin.Offset.TopCenterSheetName = listMarginOffset2D[7];
                    m_standarMargin.Offset.TopLeftMapName = listMarginOffset2D[8];
                    m_standarMargin.Offset.TopRightMapName = listMarginOffset2D[9];
                    m_standarMargin.Offset.BottomLeftMapName = listMarginOffset2D[10];
                    m_standarMargin.Offset.BottomRightMapName = listMarginOffset2D[11];
                    m_standarMargin.Offset.TopLeftSheetName = listMarginOffset2D[12];
                    m_standarMargin.Offset.TopRightSheetName = listMarginOffset2D[13];
                    m_standarMargin.Offset.BottomLeftSheetName = listMarginOffset2D[14];
                    m_standarMargin.Offset.BottomRightSheetName = listMarginOffset2D[15];
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Appends one row per margin element in a fixed order: the element name in column 0, the
        /// offset's Width as the X offset in column 1, and its Height as the Y offset in column 2.
        /// The same Size2D is also put in the row's Tag and in m_dicOffset2D, keyed by row index.
        /// </summary>
        private void InitializeDataGridView()
        {
            // If reading an Offset member throws, filling stops and the rows added so far remain,
            // which then fails the sixteen-row check when CurrentMargin is read.
            try
            {
                // Recreated on each call, so its keys are the row indices that Rows.Add returns
                // during this call.
                m_dicOffset2D = new Dictionary<int, Size2D>();
                int nRow;
                string strMarginElementName;

                // Rows.Add returns the new row's index, which is then used both to address that
                // row's cells and as the dictionary key.
                nRow = m_dataGridViewMarginOffset.Rows.Add();
                strMarginElementName = "附注";
                m_dataGridViewMarginOffset[0, nRow].Value = strMarginElementName;
                // Width becomes the horizontal offset and Height the vertical one;
                // UpdateMarginOffset reads them back in the same order.
                m_dataGridViewMarginOffset[1, nRow].Value = m_standarMargin.Offset.Annotation.Width;
                m_dataGridViewMarginOffset[2, nRow].Value = m_standarMargin.Offset.Annotation.Height;
                m_dataGridViewMarginOffset.Rows[nRow].Tag = m_standarMargin.Offset.Annotation;
                m_dicOffset2D.Add(nRow, m_standarMargin.Offset.Annotation);
                nRow = m_dataGridViewMarginOffset.Rows.Add();
                strMarginElementName = "密级";
                m_dataGridViewMarginOffset[0, nRow].Value = strMarginElementName;
                m_dataGridViewMarginOffset[1, nRow].Value = m_standarMargin.Offset.SafeInfo.Width;
                m_dataGridViewMarginOffset[2, nRow].Value = m_standarMargin.Offset.SafeInfo.Height;
                m_dataGridViewMarginOffset.Rows[nRow].Tag = m_standarMargin.Offset.SafeInfo;
                m_dicOffset2D.Add(nRow, m_standarMargin.Offset.SafeInfo);
                nRow = m_dataGridViewMarginOffset.Rows.Add();
                strMarginElementName = "地图信息";
                m_dataGridViewMarginOffset[0, nRow].Value = strMarginElementName;
                m_dataGridViewMarginOffset[1, nRow].Value = m_standarMargin.Offset.Information.Width;
                m_dataGridViewMarginOffset[2, nRow].Value = m_standarMargin.Offset.Information.Height;
                m_dataGridViewMarginOffset.Rows[nRow].Tag = m_standarMargin.Offset.Information;
                m_dicOffset2D.Add(nRow, m_standarMargin.Offset.Information);
                nRow = m_dataGridViewMarginOffset.Rows.Add();
                strMarginElementName = "出版单位";
                m_dataGridViewMarginOffset[0, nRow].Value = strMarginElementName;
                m_dataGridViewMarginOffset[1, nRow].Value = m_standarMargin.Offset.Publisher.Width;
                m_dataGridViewMarginOffset[2, nRow].Value = m_standarMargin.Offset.Publisher.Height;
                m_dataGridViewMarginOffset.Rows[nRow].Tag = m_standarMargin.Offset.Publisher;
                m_dicOffset2D.Add(nRow, m_standarMargin.Offset.Publisher);
                // Rows 4 and 5 hold the two scale elements, matching indices 4 and 5 in the
                // write-back.
                nRow = m_dataGridViewMarginOffset.Rows.Add();
                strMarginElementName = "基本比例尺";
                m_dataGridViewMarginOffset[0, nRow].Value = strMarginElementName;
                m_dataGridViewMarginOffset[1, nRow].Value = m_standarMargin.Offset.BasicScale.Width;
                m_dataGridViewMarginOffset[2, nRow].Value = m_standarMargin.Offset.BasicScale.Height;
                m_dataGridViewMarginOffset.Rows[nRow].Tag = m_standarMargin.Offset.BasicScale;
                m_dicOffset2D.Add(nRow, m_standarMargin.Offset.BasicScale);
                nRow = m_dataGridViewMarginOffset.Rows.Add();
                strMarginElementName = "文字比例尺";
                m_dataGridViewMarginOffset[0, nRow].Value = strMarginElementName;
                m_dataGridViewMarginOffset[1, nRow].Value = m_standarMargin.Offset.TextScale.Width;
                m_dataGridViewMarginOffset[2, nRow].Value = m_standarMargin.Offset.TextScale.Height;
                m_dataGridViewMarginOffset.Rows[nRow].Tag = m_standarMargin.Offset.TextScale;
                m_dicOffset2D.Add(nRow, m_standarMargin.Offset.TextScale);
                // Next come the top centre name and number, then four corner map names and four
                // corner sheet numbers, matching indices 6 to 15 in UpdateMarginOffset.
                nRow = m_dataGridViewMarginOffset.Rows.Add();
                strMarginElementName = "顶端图幅名";
                m_dataGridViewMarginOffset[0, nRow].Value = strMarginElementName;
                m_dataGridViewMarginOffset[1, nRow].Value = m_standarMargin.Offset.TopCenterMapName.Width;
                m_dataGridViewMarginOffset[2, nRow].Value = m_standarMargin.Offset.TopCenterMapName.Height;
                m_dataGridViewMarginOffset.Rows[nRow].Tag = m_standarMargin.Offset.TopCenterMapName;
                m_dicOffset2D.Add(nRow, m_standarMargin.Offset.TopCenterMapName);
                nRow = m_dataGridViewMarginOffset.Rows.Add();
                strMarginElementName = "顶端图幅号";
                m_dataGridViewMarginOffset[0, nRow].Value = strMarginElementName;
                m_dataGridViewMarginOffset[1, nRow].Value = m_standarMargin.Offset.TopCenterSheetName.Width;
                m_dataGridViewMarginOffset[2, nRow].Value = m_standarMargin.Offset.TopCenterSheetName.Height;
                m_dataGridViewMarginOffset.Rows[nRow].Tag = m_standarMargin.Offset.TopCenterSheetName;
                m_dicOffset2D.Add(nRow, m_standarMargin.Offset.TopCenterSheetName);
                nRow = m_dataGridViewMarginOffset.Rows.Add();
                strMarginElementName = "左上角图幅名";
                m_dataGridViewMarginOffset[0, nRow].Value = strMarginElementName;
                m_dataGridViewMarginOffset[1, nRow].Value = m_standarMargin.Offset.TopLeftMapName.Width;
                m_dataGridViewMarginOffset[2, nRow].Value = m_standarMargin.Offset.TopLeftMapName.Height;
                m_dataGridViewMarginOffset.Rows[nRow].Tag = m_standarMargin.Offset.TopLeftMapName;
                m_dicOffset2D.Add(nRow, m_standarMargin.Offset.TopLeftMapName);
                nRow = m_dataGridViewMarginOffset.Rows.Add();
                strMarginElementName = "右上角图幅名";
                m_dataGridViewMarginOffset[0, nRow].Value = strMarginElementName;
                m_dataGridViewMarginOffset[1, nRow].Value = m_standarMargin.Offset.TopRightMapName.Width;
                m_dataGridViewMarginOffset[2, nRow].Value = m_standarMargin.Offset.TopRightMapName.Height;
                m_dataGridViewMarginOffset.Rows[nRow].Tag = m_standarMargin.Offset.TopRightMapName;
                m_dicOffset2D.Add(nRow, m_standarMargin.Offset.TopRightMapName);
                nRow = m_dataGridViewMarginOffset.Rows.Add();
                strMarginElementName = "左下角图幅名";
                m_dataGridViewMarginOffset[0, nRow].Value = strMarginElementName;
                m_dataGridViewMarginOffset[1, nRow].Value = m_standarMargin.Offset.BottomLeftMapName.Width;
                m_dataGridViewMarginOffset[2, nRow].Value = m_standarMargin.Offset.BottomLeftMapName.Height;
                m_dataGridViewMarginOffset.Rows[nRow].Tag = m_standarMargin.Offset.BottomLeftMapName;
                m_dicOffset2D.Add(nRow, m_standarMargin.Offset.BottomLeftMapName);
                nRow = m_dataGridViewMarginOffset.Rows.Add();
                strMarginElementName = "右下角图幅名";
                m_dataGridViewMarginOffset[0, nRow].Value = strMarginElementName;
                m_dataGridViewMarginOffset[1, nRow].Value = m_standarMargin.Offset.BottomRightMapName.Width;
                m_dataGridViewMarginOffset[2, nRow].Value = m_standarMargin.Offset.BottomRightMapName.Height;
                m_dataGridViewMarginOffset.Rows[nRow].Tag = m_standarMargin.Offset.BottomRightMapName;
                m_dicOffset2D.Add(nRow, m_standarMargin.Offset.BottomRightMapName);
                nRow = m_dataGridViewMarginOffset.Rows.Add();
                strMarginElementName = "左上角图幅号";
                m_dataGridViewMarginOffset[0, nRow].Value = strMarginElementName;
                m_dataGridViewMarginOffset[1, nRow].Value = m_standarMargin.Offset.TopLeftSheetName.Width;
                m_dataGridViewMarginOffset[2, nRow].Value = m_standarMargin.Offset.TopLeftSheetName.Height;
                m_dataGridViewMarginOffset.Rows[nRow].Tag = m_standarMargin.Offset.TopLeftSheetName;
                m_dicOffset2D.Add(nRow, m_standarMargin.Offset.TopLeftSheetName);
                nRow = m_dataGridViewMarginOffset.Rows.Add();
                strMarginElementName = "右上角图幅号";
                m_dataGridViewMarginOffset[0, nRow].Value = strMarginElementName;
                m_dataGridViewMarginOffset[1, nRow].Value = m_standarMargin.Offset.TopRightSheetName.Width;
                m_dataGridViewMarginOffset[2, nRow].Value = m_standarMargin.Offset.TopRightSheetName.Height;
                m_dataGridViewMarginOffset.Rows[nRow].Tag = m_standarMargin.Offset.TopRightSheetName;
                m_dicOffset2D.Add(nRow, m_standarMargin.Offset.TopRightSheetName);
                nRow = m_dataGridViewMarginOffset.Rows.Add();
                strMarginElementName = "左下角图幅号";
                m_dataGridViewMarginOffset[0, nRow].Value = strMarginElementName;
                m_dataGridViewMarginOffset[1, nRow].Value = m_standarMargin.Offset.BottomLeftSheetName.Width;
                m_dataGridViewMarginOffset[2, nRow].Value = m_standarMargin.Offset.BottomLeftSheetName.Height;
                m_dataGridViewMarginOffset.Rows[nRow].Tag = m_standarMargin.Offset.BottomLeftSheetName;
                m_dicOffset2D.Add(nRow, m_standarMargin.Offset.BottomLeftSheetName);
                nRow = m_dataGridViewMarginOffset.Rows.Add();
                strMarginElementName = "右下角图幅号";
                m_dataGridViewMarginOffset[0, nRow].Value = strMarginElementName;
                m_dataGridViewMarginOffset[1, nRow].Value = m_standarMargin.Offset.BottomRightSheetName.Width;
                m_dataGridViewMarginOffset[2, nRow].Value = m_standarMargin.Offset.BottomRightSheetName.Height;
                m_dataGridViewMarginOffset.Rows[nRow].Tag = m_standarMargin.Offset.BottomRightSheetName;
                // On an empty grid this last row gets index 15, which gives the sixteen rows the
                // write-back checks for.
                m_dicOffset2D.Add(nRow, m_standarMargin.Offset.BottomRightSheetName);
            }
            catch
            { 
            
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal dialog; values are copied into the margin later,
            // only when CurrentMargin is read.
            DialogResult = DialogResult.OK;
        }

        private void m_buttonCancl_Click(object sender, EventArgs e)
        {
            // Cancel has nothing to undo, since no grid edit reaches the margin until
            // CurrentMargin is read.
            DialogResult = DialogResult.Cancel;
        }

        private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Because SelectionMode is FullRowSelect, selecting all cells selects every row.
                m_dataGridViewMarginOffset.SelectAll();
            }
            catch
            { 
            
            }
        }

        private void m_PretoolStripButtonSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // Flips each row's selection in place; for example, with rows 0 and 2 of 16
                // selected, the other 14 rows are selected afterwards.
                for (int i = 0; i < m_dataGridViewMarginOffset.Rows.Count; i++)
                {
                    // Each toggle changes the selection, so the toolbar boxes are refreshed
                    // through SelectionChanged to match the new set.
                    m_dataGridViewMarginOffset.Rows[i].Selected = !m_dataGridViewMarginOffset.Rows[i].Selected;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Fills the toolbar boxes only when the selected rows agree. Distinct X and Y values are
        /// collected separately, and a box shows a value only when its list holds exactly one.
        /// </summary>
        private void m_dataGridViewMarginOffset_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                List<double> listOffsetX = new List<double>();
                List<double> listOffsetY = new List<double>();

                // SelectedRows holds whole rows under FullRowSelect. With nothing selected, both
                // lists stay empty and both boxes are cleared.
                for (int i = 0; i < m_dataGridViewMarginOffset.SelectedRows.Count; i++)
                {
                    DataGridViewRow paramRow = m_dataGridViewMarginOffset.SelectedRows[i];

                    try
                    {
                        // A null cell converts to 0 and so counts as the value 0; unparsable text
                        // throws and adds no value.
                        double dOffsetX = Convert.ToDouble(paramRow.Cells[1].Value);
                        // Duplicates are found by exact double equality, so three rows with an X
                        // of 2 give a single entry.
                        if (!listOffsetX.Contains(dOffsetX))
                        {
                            listOffsetX.Add(dOffsetX);
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        double dOffsetY = Convert.ToDouble(paramRow.Cells[2].Value);
                        if (!listOffsetY.Contains(dOffsetY))
                        {
                            listOffsetY.Add(dOffsetY);
                        }
                    }
                    catch
                    {
                    }
                }

                // Example: selected X values 2 and 2 leave one entry, so the box shows "2"; values
                // 2 and 3 leave two entries, so the box is cleared.
                if (listOffsetX.Count == 1)
                {
                    m_toolStripTextBoxOffestX.Text = listOffsetX[0].ToString();
                }
                else 
                {
                    // An empty box means the selection has mixed values or none at all, not zero.
                    m_toolStripTextBoxOffestX.Text = string.Empty;
                }

                if (listOffsetY.Count == 1)
                {
                    m_toolStripTextBoxOffsetY.Text = listOffsetY[0].ToString();
                }
                else
                {
                    m_toolStripTextBoxOffsetY.Text = string.Empty;
                }
            }
            catch
            {
            }
        }

        private void m_toolStripTextBoxOffestX_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The focus check tells the user's typing apart from the Text changes made by the
                // SelectionChanged handler, so that only typing edits the grid.
                if (m_toolStripTextBoxOffestX.Focused)
                {
                    // The text is parsed on every keystroke. Text such as "", "-" or "abc" throws
                    // and is caught, and the rows keep their old values until the text parses;
                    // typing "-5" writes -5 only once the 5 is entered.
                    double dOffsetX = Convert.ToDouble(m_toolStripTextBoxOffestX.Text);
                    // double.MinValue in the Y position tells UpdateDataGridViewValue to set only
                    // column 1.
                    UpdateDataGridViewValue(dOffsetX, double.MinValue);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes one axis to every selected row, with double.MinValue marking the axis to leave
        /// alone: (x, MinValue) sets column 1 and (MinValue, y) sets column 2.
        /// </summary>
        private void UpdateDataGridViewValue(double dOffsetX, double dOffsetY)
        {
            try
            {
                foreach (DataGridViewRow row in m_dataGridViewMarginOffset.SelectedRows)
                {
                    // If neither argument is double.MinValue, no branch matches and no cell
                    // changes.
                    if (dOffsetX == double.MinValue)
                    {
                        // Stores a double, not a string; both UpdateMarginOffset and the
                        // SelectionChanged handler convert either form.
                        row.Cells[2].Value = dOffsetY;
                    }
                    else if (dOffsetY == double.MinValue)
                    {
                        row.Cells[1].Value = dOffsetX;
                    }
                }
            }
            catch
            {
            }
        }

        private void m_toolStripTextBoxOffsetY_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_toolStripTextBoxOffsetY.Focused)
                {
                    // Parsing works as for the X box, with the same handling of empty or partial
                    // text; double.MinValue in the X position sends the value to column 2.
                    double dOffsetY = Convert.ToDouble(m_toolStripTextBoxOffsetY.Text);
                    UpdateDataGridViewValue(double.MinValue, dOffsetY);
                }
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container, and with it the tool strip registered on it, before the base
            // form's own cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The grid's columns are the element name (read-only), X and Y, none of
        /// them sortable, so the row order stays fixed. Users cannot add, delete or resize rows.
        /// The dialog stays at 359 by 354 because its minimum and maximum sizes are equal.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.m_dataGridViewMarginOffset = new DataGridView();
            this.m_toolStrip = new UIToolStrip(this.components);
            this.m_toolStripButtonSelectAll = new ToolStripButton();
            this.m_PretoolStripButtonSelect = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.m_toolStripLabelOffsetX = new ToolStripLabel();
            this.m_toolStripTextBoxOffestX = new ToolStripTextBox();
            this.m_toolStripLabelOffsetY = new ToolStripLabel();
            this.m_toolStripTextBoxOffsetY = new ToolStripTextBox();
            this.m_buttonOK = new UIButton();
            this.m_buttonCancl = new UIButton();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.m_ColumnMarginItem = new DataGridViewTextBoxColumn();
            this.m_ColumnOffsetX = new DataGridViewTextBoxColumn();
            this.m_ColumnOffsetY = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.m_dataGridViewMarginOffset)).BeginInit();
            this.m_toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dataGridViewMarginOffset
            // 
            this.m_dataGridViewMarginOffset.AllowUserToAddRows = false;
            this.m_dataGridViewMarginOffset.AllowUserToDeleteRows = false;
            this.m_dataGridViewMarginOffset.AllowUserToResizeColumns = false;
            this.m_dataGridViewMarginOffset.AllowUserToResizeRows = false;
            this.m_dataGridViewMarginOffset.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dataGridViewMarginOffset.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.m_dataGridViewMarginOffset.BackgroundColor = SystemColors.Window;
            this.m_dataGridViewMarginOffset.BorderStyle = BorderStyle.Fixed3D;
            this.m_dataGridViewMarginOffset.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dataGridViewMarginOffset.Columns.AddRange(new DataGridViewColumn[] {
            this.m_ColumnMarginItem,
            this.m_ColumnOffsetX,
            this.m_ColumnOffsetY});
            this.m_dataGridViewMarginOffset.Location = new Point(5, 32);
            this.m_dataGridViewMarginOffset.Name = "m_dataGridViewMarginOffset";
            this.m_dataGridViewMarginOffset.RowHeadersVisible = false;
            this.m_dataGridViewMarginOffset.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_dataGridViewMarginOffset.RowTemplate.Height = 23;
            this.m_dataGridViewMarginOffset.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewMarginOffset.Size = new Size(343, 254);
            this.m_dataGridViewMarginOffset.TabIndex = 0;
            this.m_dataGridViewMarginOffset.SelectionChanged += new EventHandler(this.m_dataGridViewMarginOffset_SelectionChanged);
            // 
            // m_toolStrip
            // 
            this.m_toolStrip.AutoSize = false;
            this.m_toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.m_toolStrip.ImageScalingSize = new Size(24, 24);
            this.m_toolStrip.Items.AddRange(new ToolStripItem[] {
            this.m_toolStripButtonSelectAll,
            this.m_PretoolStripButtonSelect,
            this.toolStripSeparator1,
            this.m_toolStripLabelOffsetX,
            this.m_toolStripTextBoxOffestX,
            this.m_toolStripLabelOffsetY,
            this.m_toolStripTextBoxOffsetY});
            this.m_toolStrip.Location = new Point(0, 0);
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.Size = new Size(353, 29);
            this.m_toolStrip.TabIndex = 1;
            // 
            // m_toolStripButtonSelectAll
            // 
            this.m_toolStripButtonSelectAll.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectAll.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
            this.m_toolStripButtonSelectAll.Size = new Size(23, 26);
            this.m_toolStripButtonSelectAll.Text = "全选";
            this.m_toolStripButtonSelectAll.Click += new EventHandler(this.m_toolStripButtonSelectAll_Click);
            // 
            // m_PretoolStripButtonSelect
            // 
            this.m_PretoolStripButtonSelect.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_PretoolStripButtonSelect.ImageTransparentColor = Color.Magenta;
            this.m_PretoolStripButtonSelect.Name = "m_PretoolStripButtonSelect";
            this.m_PretoolStripButtonSelect.Size = new Size(23, 26);
            this.m_PretoolStripButtonSelect.Text = "反选";
            this.m_PretoolStripButtonSelect.Click += new EventHandler(this.m_PretoolStripButtonSelect_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 29);
            // 
            // m_toolStripLabelOffsetX
            // 
            this.m_toolStripLabelOffsetX.Name = "m_toolStripLabelOffsetX";
            this.m_toolStripLabelOffsetX.Size = new Size(71, 26);
            this.m_toolStripLabelOffsetX.Text = "水平偏移量:";
            // 
            // m_toolStripTextBoxOffestX
            // 
            this.m_toolStripTextBoxOffestX.Name = "m_toolStripTextBoxOffestX";
            this.m_toolStripTextBoxOffestX.Size = new Size(62, 29);
            this.m_toolStripTextBoxOffestX.TextChanged += new EventHandler(this.m_toolStripTextBoxOffestX_TextChanged);
            // 
            // m_toolStripLabelOffsetY
            // 
            this.m_toolStripLabelOffsetY.Name = "m_toolStripLabelOffsetY";
            this.m_toolStripLabelOffsetY.Size = new Size(71, 26);
            this.m_toolStripLabelOffsetY.Text = "垂直偏移量:";
            // 
            // m_toolStripTextBoxOffsetY
            // 
            this.m_toolStripTextBoxOffsetY.Name = "m_toolStripTextBoxOffsetY";
            this.m_toolStripTextBoxOffsetY.Size = new Size(62, 29);
            this.m_toolStripTextBoxOffsetY.TextChanged += new EventHandler(this.m_toolStripTextBoxOffsetY_TextChanged);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Location = new Point(190, 292);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new Size(75, 23);
            this.m_buttonOK.TabIndex = 2;
            this.m_buttonOK.Text = "确定";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancl
            // 
            this.m_buttonCancl.Location = new Point(271, 292);
            this.m_buttonCancl.Name = "m_buttonCancl";
            this.m_buttonCancl.Size = new Size(75, 23);
            this.m_buttonCancl.TabIndex = 2;
            this.m_buttonCancl.Text = "取消";
            this.m_buttonCancl.UseVisualStyleBackColor = true;
            this.m_buttonCancl.Click += new EventHandler(this.m_buttonCancl_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "图幅元素";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 113;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "水平偏移量";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 114;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "垂直偏移量";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Width = 113;
            // 
            // m_ColumnMarginItem
            // 
            this.m_ColumnMarginItem.HeaderText = "图幅元素";
            this.m_ColumnMarginItem.Name = "m_ColumnMarginItem";
            this.m_ColumnMarginItem.ReadOnly = true;
            this.m_ColumnMarginItem.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // m_ColumnOffsetX
            // 
            this.m_ColumnOffsetX.HeaderText = "水平偏移量";
            this.m_ColumnOffsetX.Name = "m_ColumnOffsetX";
            this.m_ColumnOffsetX.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // m_ColumnOffsetY
            // 
            this.m_ColumnOffsetY.HeaderText = "垂直偏移量";
            this.m_ColumnOffsetY.Name = "m_ColumnOffsetY";
            this.m_ColumnOffsetY.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // _FormOffsetSetting
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(353, 326);
            this.Controls.Add(this.m_buttonCancl);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_toolStrip);
            this.Controls.Add(this.m_dataGridViewMarginOffset);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new Size(359, 354);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(359, 354);
            this.Name = "_FormOffsetSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "偏移量设置";
            ((ISupportInitialize)(this.m_dataGridViewMarginOffset)).EndInit();
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
