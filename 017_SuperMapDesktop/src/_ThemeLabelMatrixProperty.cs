/*
 * Edits a label theme laid out as a nested matrix of cells. A working copy of the assigned theme
 * is flattened into a list of CellInfo rectangles, painted as a clickable grid, and the content of
 * the chosen cell is edited in the property panel below the grid. Setting ThemeLabel copies the
 * theme and calls UpdateThemeLabel, which rebuilds the cell list and selects the root. Left clicks
 * select cells and open the type menu; right clicks open the insert, remove and selection menu.
 * Every structural or type change writes into the working copy's LabelMatrix, rebuilds or repaints
 * the cells and sets m_bNeedSave. RefreshTheme pushes the working copy into the layer's theme and
 * clears m_bNeedSave, and each change calls it when GlobalParameters.ThemeInstantRefresh is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 标签矩阵专题图属性编辑器。
    /// </summary>
    internal partial class _ThemeLabelMatrixProperty : UIUserControl
    {
        /// <summary>
        /// Describes one rectangle of the drawn matrix. New instances are created on every rebuild,
        /// so a reference to a CellInfo is only good until the next BuildChildCells call;
        /// RebuildCells finds the selection again by ParentLabels, LabelMatrixItem, Row and Column
        /// rather than by reference. ParentLabels is null only for the root cell, whose Row and
        /// Column stay 0 and mean nothing. Bounds are in m_panelMatrix client coordinates and serve
        /// both painting and hit testing.
        /// </summary>
        public class CellInfo
        {
            /// <summary>
            /// 区域。
            /// </summary>
            public RectangleF Bounds;

            /// <summary>
            /// 专题图。
            /// </summary>
            public object LabelMatrixItem;

            /// <summary>
            /// 选中状态。
            /// </summary>
            public bool Selected;

            /// <summary>
            /// 父级标签专题图矩阵
            /// </summary>
            public LabelMatrix ParentLabels;

            /// <summary>
            /// 父级标签专题图矩阵列索引
            /// </summary>
            public int Column;

            /// <summary>
            /// 父级标签专题图矩阵行索引
            /// </summary>
            public int Row;

            /// <summary>
            /// 标签专题图子项的类型
            /// </summary>
            public LabelType Type;
            /// <summary>
            /// Every cell starts empty: no bounds, no item, unselected and Type_Null. An empty
            /// matrix slot keeps Type_Null because BuildChildCells sets Type only for a non-null
            /// item.
            /// </summary>
            public CellInfo()
            {
                Bounds = RectangleF.Empty;
                LabelMatrixItem = null;
                Selected = false;
                ParentLabels = null;
                Column = 0;
                Row = 0;
                Type = LabelType.Type_Null;
            }
        }

        /// <summary>
        /// The kind of content a cell holds. It decides which type-menu entry is checked and which
        /// icon GetImage returns; Type_Null marks an empty slot and makes GetImage fall back to the
        /// item's runtime type.
        /// </summary>
        public enum LabelType
        {
            Type_Null = -1,//空类型
            Type_Symbol = 0,//单个标签符号类型
            Type_Image = 1,//单个标签图片类型
            Type_Uniform = 2,//统一样式标签专题图类型
            Type_Range = 3,//分段标签专题图类型
            Type_Mixed = 4,//混合标签专题图类型
            Type_Matrix = 5,//矩阵标签专题图类型
        }
        private enum SelectMode
        {
            ClearSelected = 0,
            SelectEntire = 1,
            SelectParent = 2,
            RemoveColumn = 3,
            RemoveRow = 4,
            InsertColumn = 5,
            InsertRow = 6
        }

        /// <summary>
        /// All cells in pre-order. Index 0 is the root, the whole working theme, and each matrix
        /// cell is followed directly by the cells of its own sub-matrix, with each matrix's cells
        /// in column-major order. Because a parent always comes before its children, GetParentCell
        /// searches only the cells before the selected one, and BuildChildCells can look up
        /// m_parentIndex while the list is being refilled. Painting in this order draws nested
        /// cells over their parent.
        /// </summary>
        private List<CellInfo> m_cells = new List<CellInfo>();

        /// <summary>
        /// Working copy of the assigned theme. Every edit, resize and type change goes into this
        /// object, and the layer sees it only when RefreshTheme copies it over.
        /// </summary>
        private ThemeLabel m_tempThemeLabel = null;
        /// <summary>
        /// m_selectedIndex, m_parentIndex, m_columnIndex and m_rowIndex are -1 outside an insert or
        /// remove. During one of these, m_parentIndex is the m_cells index of the matrix being
        /// changed, and m_columnIndex or m_rowIndex is the position of the selected cell. The
        /// handlers reset them afterwards; if they stayed set, any later rebuild would shift the
        /// items again.
        /// </summary>
        private int m_selectedIndex = -1;
        private int m_parentIndex = -1;
        private int m_columnIndex = -1;
        private int m_rowIndex = -1;

        /// <summary>
        /// Copy of the parent matrix theme, taken around the resize during an insert or remove.
        /// BuildChildCells reads the shifted items from this copy while it writes into the live
        /// matrix, so it never reads back a slot it has already overwritten.
        /// </summary>
        private ThemeLabel m_parentLabel = null;
        /// <summary>
        /// These two flags are raised only while RemoveRowOrColumn or InsertRowOrColumn rebuilds
        /// the cells; BuildChildCells checks them to decide whether to shift items.
        /// </summary>
        private bool m_isRemoved = false;
        private bool m_isInsert = false;
        /// <summary>
        /// True while UpdateThemeLabel loads the counts into the spin boxes. The ValueChanged
        /// events those assignments raise then leave the matrix size alone.
        /// </summary>
        private bool m_isUpdatingControl = false;

        /// <summary>
        /// Passed unchanged to the theme-label editor as its ThemeLabelMatrixRangeName.
        /// </summary>
        private string m_themeLabelMatrixName = null;
        internal string ThemeLabelMatrixName
        {
            get { return m_themeLabelMatrixName; }
            set { m_themeLabelMatrixName = value; }
        }

        /// <summary>
        /// The selected cell: normally one of m_cells, or null after the selection is cleared. The
        /// menu actions and the type menu act on this cell, and its editor is the one shown in
        /// m_panelItemProperty.
        /// </summary>
        private CellInfo m_selectedCell = null;

        public _ThemeLabelMatrixProperty()
            : base()
        {
            // The designer wires the spin boxes' ValueChanged handlers and the menu Click
            // handlers. Painting, mouse clicks, focus loss and panel resizing are wired below
            // instead. The fields are reset here to the same values their initialisers give.
            InitializeComponent();
            m_themeLabel = null;
            m_tempThemeLabel = null;
            m_bNeedSave = false;
            m_parentIndex = -1;
            m_selectedIndex = -1;
            m_columnIndex = -1;
            m_rowIndex = -1;
            m_isRemoved = false;
            m_isInsert = false;
            // The captions come from MapViewResources and replace the designer's placeholder
            // texts.
            this.m_labelColumn.Text = MapViewResources.String_labelColumn;
            this.m_toolStripMenuItemSymbol.Text = MapViewResources.String_SymbolLabel;
            this.m_toolStripMenuItemImage.Text = MapViewResources.String_ImageLabel;
            this.m_toolStripMenuItemUniformLabel.Text = MapViewResources.String_UniformLabel;
            this.m_toolStripMenuItemRangeLabel.Text = MapViewResources.String_RangeLabel;
            this.m_toolStripMenuItemMixedLabel.Text = MapViewResources.String_MixedLabel;
            this.m_toolStripMenuItemMatrixLabel.Text = MapViewResources.String_MatrixLabel;
            this.m_labelRow.Text = MapViewResources.String_labelRow;
            // SizeChanged must be handled because every cell rectangle is computed from
            // m_panelMatrix.ClientRectangle when the cells are built.
            m_panelMatrix.Paint += new PaintEventHandler(m_panelMatrix_Paint);
            m_panelMatrix.MouseClick += new MouseEventHandler(m_panelMatrix_MouseClick);
            m_numericUpDownColumn.LostFocus += new EventHandler(m_numericUpDownColumn_LostFocus);
            m_numericUpDownRow.LostFocus += new EventHandler(m_numericUpDownRow_LostFocus);
            m_panelMatrix.SizeChanged += new EventHandler(m_panelMatrix_SizeChanged);
        }
        /// <summary>
        /// Resizes the matrix whose LabelMatrix is stored in m_numericUpDownRow.Tag. A zero
        /// argument means keep that dimension: the row box calls (rows, 0) and the column box calls
        /// (0, columns). For a matrix with 2 columns and 3 rows, changing the row box to 4 calls
        /// SetSize(2, 4). Afterwards the cells are rebuilt and repainted, the theme is marked as
        /// needing save, and the layer may be refreshed.
        /// </summary>
        private void ModifyThemeLabelMatrixSize(int row, int column)
        {
            try
            {
                // Skips the changes UpdateThemeLabel makes in code while it loads the counts.
                if (m_isUpdatingControl)
                {
                    return;
                }
                // The Tag is null when the selected cell is not a matrix, and nothing is resized
                // then.
                LabelMatrix labelMatrix = m_numericUpDownRow.Tag as LabelMatrix;

                if (labelMatrix != null)
                {
                    // SetSize takes the column count first and the row count second. The Tag
                    // matrix came from a cell of the current tree, so the rebuild below lays out
                    // its new size.
                    labelMatrix.SetSize(column == 0 ? labelMatrix.ColumnCount : column, row == 0 ? labelMatrix.RowCount : row);

                    try
                    {
                        // Rebuild failures are logged here, inside the method, so that m_bNeedSave
                        // and the refresh still run once the matrix has been resized.
                        this.RebuildCells();
                        this.m_panelMatrix.Invalidate();
                    }
                    catch (System.Exception ex)
                    {
                        Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                    }

                    m_bNeedSave = true;

                    // With instant refresh off, the change stays only in the working copy, and
                    // m_bNeedSave stays true until RefreshTheme is called.
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        RefreshTheme();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Both handlers fire on every Value change, including assignments made by this class.
        /// MouseClickLeftBotton, SetProperties and menuItemSelectEntire first compare with the
        /// current value and assign only when it differs.
        /// </summary>
        private void m_numericUpDownRow_ValueChanged(object sender, EventArgs e)
        {
            ModifyThemeLabelMatrixSize((int)m_numericUpDownRow.Value, 0);
        }

        private void m_numericUpDownColumn_ValueChanged(object sender, EventArgs e)
        {
            ModifyThemeLabelMatrixSize(0, (int)m_numericUpDownColumn.Value);
        }

        /// <summary>
        /// Commits text typed into the box when focus leaves it, so a typed count takes effect even
        /// if the control never validated it. Parsing the text and assigning Value raises
        /// ValueChanged, which resizes the matrix. Empty text is ignored. Text that does not parse,
        /// or lies outside Minimum and Maximum, throws; the exception is discarded and Value stays
        /// as it was.
        /// </summary>
        private void m_numericUpDownColumn_LostFocus(object sender, EventArgs e)
        {
            try
            {
                NumericUpDown nud = sender as NumericUpDown;
                decimal oldValue = nud.Value;

                // For example, with Value 2 and typed text "3", the text differs from "2", so
                // Value becomes 3. Text that already matches the current value needs no
                // assignment.
                if (nud.Text.Length != 0 && nud.Text != oldValue.ToString())
                {
                    nud.Value = decimal.Parse(nud.Text);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same commit-on-focus-loss logic as the column box, applied to the row count.
        /// </summary>
        private void m_numericUpDownRow_LostFocus(object sender, EventArgs e)
        {
            try
            {
                NumericUpDown nud = sender as NumericUpDown;
                decimal oldValue = nud.Value;

                if (nud.Text.Length != 0 && nud.Text != oldValue.ToString())
                {
                    nud.Value = decimal.Parse(nud.Text);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds m_cells again from the working theme and the panel's current client rectangle,
        /// then restores the selection. The new cells are new objects, so the old selection is
        /// matched by parent matrix, item, row and column, and the matching new cell becomes
        /// m_selectedCell. If nothing is selected afterwards and cells exist, the root cell is
        /// selected and its editor is shown.
        /// </summary>
        private void RebuildCells()
        {
            try
            {
                // A field-by-field copy of the old selection. Only ParentLabels, LabelMatrixItem,
                // Row and Column are used for the matching below.
                CellInfo lastSelectedCell = null;

                if (m_selectedCell != null)
                {
                    lastSelectedCell = new CellInfo();
                    lastSelectedCell.Row = m_selectedCell.Row;
                    lastSelectedCell.Bounds = m_selectedCell.Bounds;
                    lastSelectedCell.Column = m_selectedCell.Column;
                    lastSelectedCell.LabelMatrixItem = m_selectedCell.LabelMatrixItem;
                    lastSelectedCell.ParentLabels = m_selectedCell.ParentLabels;
                    lastSelectedCell.Selected = m_selectedCell.Selected;
                    lastSelectedCell.Type = m_selectedCell.Type;
                }
                // BuildChildCells appends to m_cells as it recurses and also returns the same
                // cells in the same order. The list is therefore cleared first, and the returned
                // list then replaces it.
                m_cells.Clear();
                m_cells = BuildChildCells(m_tempThemeLabel, m_panelMatrix.ClientRectangle);

                if (lastSelectedCell != null)
                {
                    for (int i = 0; i < m_cells.Count; i++)
                    {
                        // For the root, both ParentLabels are null and compare equal. The item
                        // comparison is by reference, so a cell whose content was replaced by a
                        // new object does not match.
                        if ((object.ReferenceEquals(m_cells[i].ParentLabels, lastSelectedCell.ParentLabels)) &&
                            m_cells[i].LabelMatrixItem == (object)lastSelectedCell.LabelMatrixItem &&
                            m_cells[i].Row == lastSelectedCell.Row && m_cells[i].Column == lastSelectedCell.Column)
                        {
                            m_selectedCell = m_cells[i];
                            m_selectedCell.Selected = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.Message, InfoType.Exception);
            }

            // Reached after a fresh load, when UpdateThemeLabel has set m_selectedCell to null.
            // The root cell at index 0 is selected and its editor is shown, which is how the
            // editor first appears.
            if (m_selectedCell == null && m_cells.Count > 0)
            {
                m_selectedCell = m_cells[0];
                m_selectedCell.Selected = true;
                this.ShowLabelMatrixCellControl(m_selectedCell.LabelMatrixItem);
                m_panelMatrix.Invalidate();
            }
        }

        /// <summary>
        /// Cell bounds depend on the panel size, so they are computed again on every resize;
        /// exceptions are discarded.
        /// </summary>
        private void m_panelMatrix_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                this.RebuildCells();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 显示矩阵子项对应的属性框对象
        /// </summary>
        /// <param name="cellItem"></param>
        private void ShowLabelMatrixCellControl(object cellItem)
        {
            // Replaces any editor in m_panelItemProperty with one for the given item: a
            // symbol-cell editor, an image-cell editor or a theme-label editor. Each editor's
            // change event is routed to a handler here that marks the theme for saving and
            // refreshes it. A null item, or any other type, leaves the panel empty.
            try
            {
                m_panelItemProperty.Controls.Clear();
                if ((cellItem) is LabelMatrixSymbolCell)
                {
                    ThemeLabelMatrixSymbolItemProperty control = new ThemeLabelMatrixSymbolItemProperty();
                    control.BackColor = System.Drawing.Color.Transparent;
                    control.Dock = DockStyle.Fill;
                    control.LabelMatrixSymbolCellChanged -= new ThemeLabelMatrixSymbolItemProperty.LabelMatrixSymbolCellChangedEventHandler(item_LabelMatrixSymbolCellChanged);
                    control.LabelMatrixSymbolCellChanged += new ThemeLabelMatrixSymbolItemProperty.LabelMatrixSymbolCellChangedEventHandler(item_LabelMatrixSymbolCellChanged);
                    control.Layer = m_layer;
                    control.LabelMatrixSymbolCell = cellItem as LabelMatrixSymbolCell;
                    m_panelItemProperty.Controls.Add(control);
                }
                else if ((cellItem) is LabelMatrixImageCell)
                {
                    ThemeLabelMatrixImageItemProperty control = new ThemeLabelMatrixImageItemProperty();
                    control.BackColor = System.Drawing.Color.Transparent;
                    control.Dock = DockStyle.Fill;
                    control.LabelMatrixImageCellChanged -= new LabelMatrixImageCellChangedEventHandler(item_LabelMatrixImageCellChanged);
                    control.LabelMatrixImageCellChanged += new LabelMatrixImageCellChangedEventHandler(item_LabelMatrixImageCellChanged);
                    control.Layer = m_layer;
                    control.LabelMatrixImageCell = cellItem as LabelMatrixImageCell;
                    m_panelItemProperty.Controls.Add(control);
                }
                else if ((cellItem) is ThemeLabel)
                {
                    // All theme-label cells use one editor, whose mode depends on the cell's place
                    // in the tree: the root (the same object as m_cells[0]'s item), a nested
                    // matrix (Labels not null), or a plain label. Nested labels get the root's
                    // placement settings copied onto them before the editor receives the label.
                    ThemeLabel label = cellItem as ThemeLabel;
                    ThemeLabelMatrixThemeLabelItemProperty control = new ThemeLabelMatrixThemeLabelItemProperty();
                    m_panelItemProperty.Controls.Add(control);
                    control.RefreshThemeLabel -= new RefreshLabelThemeEventHandler(item_RefreshThemeLabel);
                    control.RefreshThemeLabel += new RefreshLabelThemeEventHandler(item_RefreshThemeLabel);
                    // When m_cells is empty no mode flags are set, and the editor keeps its own
                    // defaults.
                    if (this.m_cells != null && this.m_cells.Count > 0)
                    {
                        if (cellItem == this.m_cells[0].LabelMatrixItem)
                        {
                            control.IsRootTheme = true;
                            control.IsMatrixRoot = true;
                            control.IsSubMatrix = false;
                        }
                        else
                        {
                            if (label.Labels != null)
                            {
                                control.IsSubMatrix = true;
                                control.IsRootTheme = false;
                                control.IsMatrixRoot = false;
                                ThemeLabel rootTheme = this.m_cells[0].LabelMatrixItem as ThemeLabel;
                                this.SetSubThemeProperties(rootTheme, label);
                            }
                            else
                            {
                                control.IsRootTheme = false;
                                control.IsMatrixRoot = false;
                                control.IsSubMatrix = false;
                                ThemeLabel rootTheme = this.m_cells[0].LabelMatrixItem as ThemeLabel;
                                this.SetSubThemeProperties(rootTheme, label);
                            }
                        }
                    }
                    control.Dock = DockStyle.Fill;
                    control.FormMap = m_formMap;
                    control.ThemeLabelMatrixRangeName = m_themeLabelMatrixName;
                    control.Layer = m_layer;
                    control.ThemeLabel = label;
                    control.BackColor = System.Drawing.Color.Transparent;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 此方法主要将专题图图层中的数据字段更改到界面控件上
        /// </summary>
        /// <param name="recordset"></param>
        public void ChangeJoinFields(Recordset recordset)
        {
            // Passes a new recordset to the editor currently shown if it is the symbol editor or
            // the theme-label editor. The image editor and an empty panel are left alone. Only the
            // panel's first control is checked, because ShowLabelMatrixCellControl clears the
            // panel and adds at most one control.
            try
            {
                if (this.m_panelItemProperty.Controls.Count > 0)
                {
                    Control control = this.m_panelItemProperty.Controls[0];
                    ThemeLabelMatrixSymbolItemProperty symboControl = control as ThemeLabelMatrixSymbolItemProperty;
                    if (symboControl != null)
                    {
                        symboControl.ChangeJoinFields(recordset);
                    }
                    else
                    {
                        ThemeLabelMatrixThemeLabelItemProperty themeLabelControl = control as ThemeLabelMatrixThemeLabelItemProperty;
                        if (themeLabelControl != null)
                        {
                            themeLabelControl.ChangeJoinFields(recordset);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Makes a sub-theme follow the root theme's placement settings: flow, overlap avoidance,
        /// small-geometry labelling, repeated-label avoidance, along-line layout and angle, and the
        /// repeat interval. Each value is written only when it differs from the sub-theme's value.
        /// A null argument throws inside the try and is logged; any properties already copied stay
        /// copied.
        /// </summary>
        private void SetSubThemeProperties(ThemeLabel rootTheme, ThemeLabel subTheme)
        {
            try
            {
                if (rootTheme.IsFlowEnabled != subTheme.IsFlowEnabled)
                {
                    subTheme.IsFlowEnabled = rootTheme.IsFlowEnabled;
                }
                if (rootTheme.IsOverlapAvoided != subTheme.IsOverlapAvoided)
                {
                    subTheme.IsOverlapAvoided = rootTheme.IsOverlapAvoided;
                }
                if (rootTheme.IsAllDirectionsOverlappedAvoided != subTheme.IsAllDirectionsOverlappedAvoided)
                {
                    subTheme.IsAllDirectionsOverlappedAvoided = rootTheme.IsAllDirectionsOverlappedAvoided;
                }
                if (rootTheme.IsSmallGeometryLabeled != subTheme.IsSmallGeometryLabeled)
                {
                    subTheme.IsSmallGeometryLabeled = rootTheme.IsSmallGeometryLabeled;
                }
                if (rootTheme.IsRepeatedLabelAvoided != subTheme.IsRepeatedLabelAvoided)
                {
                    subTheme.IsRepeatedLabelAvoided = rootTheme.IsRepeatedLabelAvoided;
                }
                if (rootTheme.IsAlongLine != subTheme.IsAlongLine)
                {
                    subTheme.IsAlongLine = rootTheme.IsAlongLine;
                }
                if (rootTheme.IsAngleFixed != subTheme.IsAngleFixed)
                {
                    subTheme.IsAngleFixed = rootTheme.IsAngleFixed;
                }
                if (rootTheme.AlongLineDirection != subTheme.AlongLineDirection)
                {
                    subTheme.AlongLineDirection = rootTheme.AlongLineDirection;
                }
                if (rootTheme.AlongLineSpaceRatio != subTheme.AlongLineSpaceRatio)
                {
                    subTheme.AlongLineSpaceRatio = rootTheme.AlongLineSpaceRatio;
                }
                if (rootTheme.LabelRepeatInterval != subTheme.LabelRepeatInterval)
                {
                    subTheme.LabelRepeatInterval = rootTheme.LabelRepeatInterval;
                }
                if (rootTheme.IsRepeatIntervalFixed != subTheme.IsRepeatIntervalFixed)
                {
                    subTheme.IsRepeatIntervalFixed = rootTheme.IsRepeatIntervalFixed;
                }
                if (rootTheme.IsRepeatIntervalFixed != subTheme.IsRepeatIntervalFixed)
                {
                    subTheme.IsRepeatIntervalFixed = rootTheme.IsRepeatIntervalFixed;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Handles a change from the theme-label editor. Every ThemeLabel cell after the root gets
        /// the root's placement settings, so an edit to the root spreads through the whole tree.
        /// The layer is then refreshed if instant refresh is on. Symbol and image cells are
        /// skipped.
        /// </summary>
        private void item_RefreshThemeLabel(object sender, RefreshLabelThemeEventArgs e)
        {
            try
            {
                #region 当刷新整个矩阵专题图，对于根结点级数下所有子矩阵专题图，其TYPE和STYLE需要同步
                if (this.m_cells != null && this.m_cells.Count > 0)
                {
                    CellInfo rootItem = this.m_cells[0];
                    if (rootItem.LabelMatrixItem is ThemeLabel)
                    {
                        ThemeLabel rootTheme = rootItem.LabelMatrixItem as ThemeLabel;
                        // Starts at 1 because index 0 is the root itself.
                        for (int i = 1; i < this.m_cells.Count; i++)
                        {
                            if (this.m_cells[i].LabelMatrixItem is ThemeLabel)
                            {
                                ThemeLabel subTheme = this.m_cells[i].LabelMatrixItem as ThemeLabel;
                                this.SetSubThemeProperties(rootTheme, subTheme);
                            }
                        }
                    }
                }
                #endregion
                if (GlobalParameters.ThemeInstantRefresh)
                {
                    RefreshTheme();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The symbol editor reports edits here. The theme is marked unsaved and pushed to the
        /// layer when instant refresh is on; exceptions are discarded.
        /// </summary>
        private void item_LabelMatrixSymbolCellChanged(object sender, ThemeLabelMatrixSymbolItemProperty.LabelMatrixSymbolCellChangedEventArgs e)
        {
            try
            {
                m_bNeedSave = true;

                if (GlobalParameters.ThemeInstantRefresh)
                {
                    RefreshTheme();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same handling as the symbol editor's change event, for image cells.
        /// </summary>
        private void item_LabelMatrixImageCellChanged(object sender, LabelMatrixImageCellChangedEventArgs e)
        {
            try
            {
                m_bNeedSave = true;

                if (GlobalParameters.ThemeInstantRefresh)
                {
                    RefreshTheme();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Checks the one type-menu entry that matches the cell's type and unchecks the rest;
        /// Type_Null unchecks all six.
        /// </summary>
        private void MenuCheckState(LabelType type)
        {
            try
            {
                m_toolStripMenuItemSymbol.Checked = type == LabelType.Type_Symbol;
                m_toolStripMenuItemImage.Checked = type == LabelType.Type_Image;
                m_toolStripMenuItemUniformLabel.Checked = type == LabelType.Type_Uniform;
                m_toolStripMenuItemRangeLabel.Checked = type == LabelType.Type_Range;
                m_toolStripMenuItemMixedLabel.Checked = type == LabelType.Type_Mixed;
                m_toolStripMenuItemMatrixLabel.Checked = type == LabelType.Type_Matrix;
            }
            catch
            {
            }
        }

        /// <summary>
        /// A left click selects a cell and may open the type menu. A right click opens the
        /// structure menu without changing the selection, so its actions apply to the cell chosen
        /// earlier. Other buttons are ignored.
        /// </summary>
        private void m_panelMatrix_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.MouseClickLeftBotton(e.Location);
            }
            else if (e.Button == MouseButtons.Right)
            {
                this.AddContextMenuStrip(e.Location);
            }
        }

        private void m_panelMatrix_Click(object sender, EventArgs e)
        { }
        /// <summary>
        /// 鼠标点击在控件上后左键单击处理事件
        /// </summary>
        /// <param name="location"></param>
        private void MouseClickLeftBotton(Point location)
        {
            // Hit-tests the click against m_cells from the end, so the innermost cell under the
            // point, which is painted last, wins. That cell becomes selected and every other cell
            // is deselected. Clicking a cell that is already selected does more: in its left three
            // quarters the click only shows the editor, while in its right quarter, where the
            // drop-down button is painted, it opens the type menu for a non-matrix cell. A first
            // click on an unselected cell therefore never opens the menu.
            try
            {
                bool selected = false;

                for (int i = m_cells.Count - 1; i >= 0; i--)
                {

                    // A point inside a nested cell is also inside its parent's bounds. The parent
                    // comes later in this loop and is deselected by the branch below.
                    if (m_cells[i].Bounds.Contains(location))
                    {
                        if (!selected)
                        {
                            try
                            {
                                // Selected still holds the state from before this click, so this
                                // branch handles a second click on the same cell.
                                if (m_cells[i].Selected)
                                {
                                    // This is the left 75% of the cell; the remaining quarter
                                    // matches the drop-down area drawn in m_panelMatrix_Paint. For
                                    // a cell 100 wide starting at x 10, clicks with x below 85
                                    // fall in this rectangle.
                                    RectangleF rect = m_cells[i].Bounds;
                                    rect.Width = m_cells[i].Bounds.Width * 0.75f;
                                    if (rect.Contains(location))
                                    {
                                        // The editor is rebuilt only when the clicked cell differs
                                        // from m_selectedCell, so clicking the current selection
                                        // keeps the existing editor.
                                        if (!object.ReferenceEquals(m_selectedCell, m_cells[i]))
                                            this.ShowLabelMatrixCellControl(m_cells[i].LabelMatrixItem);
                                    }
                                    else
                                    {
                                        //类型从无到有存储的是null
                                        bool isEmpty = m_cells[i].LabelMatrixItem == null;
                                        //类型从有到空存储的可能是LabelMatrixImageCell或者LabelMatrixSymbolCell
                                        bool isChanged = m_cells[i].LabelMatrixItem is LabelMatrixImageCell || m_cells[i].LabelMatrixItem is LabelMatrixSymbolCell;
                                        //符合弹出菜单条件的是
                                        if (isEmpty || isChanged ||
                                                 //如果类型是ThemeLabel只能是UniformLabel，RangeLabel,MixtureLabel中的一个，不能是Matrix
                                                 ((m_cells[i].LabelMatrixItem as ThemeLabel) is ThemeLabel && ((m_cells[i].LabelMatrixItem as ThemeLabel).Labels == null)))
                                        {
                                            // The type menu opens for empty slots, symbol and
                                            // image cells, and theme labels without a sub-matrix;
                                            // matrix cells get no menu here. It opens at the
                                            // lower-left corner of the drop-down area.
                                            m_contextMenuStripMatrixType.Show(this.m_panelMatrix, new Point((int)rect.Right, (int)rect.Bottom));
                                            #region 加载选中的菜单

                                            // Works out the current type so that the menu shows it
                                            // checked. Image and symbol cells are recognised by
                                            // their exact runtime type, theme labels through
                                            // GetThemeLabelSubType, and a null item stays
                                            // Type_Null.
                                            LabelType labelType = LabelType.Type_Null;
                                            if (m_cells[i].LabelMatrixItem != null)
                                            {
                                                Type itemType = m_cells[i].LabelMatrixItem.GetType();
                                                if (itemType == typeof(LabelMatrixImageCell))
                                                {
                                                    labelType = LabelType.Type_Image;
                                                }
                                                else if (itemType == typeof(LabelMatrixSymbolCell))
                                                {
                                                    labelType = LabelType.Type_Symbol;
                                                }
                                                else if (itemType == typeof(ThemeLabel))
                                                {
                                                    labelType = GetThemeLabelSubType(m_cells[i].LabelMatrixItem as ThemeLabel);
                                                }
                                            }
                                            MenuCheckState(labelType);
                                            #endregion
                                        }
                                    }
                                }
                                else
                                {
                                    if (!object.ReferenceEquals(m_selectedCell, m_cells[i]))
                                        this.ShowLabelMatrixCellControl(m_cells[i].LabelMatrixItem);
                                }
                                // Binds the spin boxes to the clicked cell's matrix. The column
                                // box's Tag holds the ThemeLabel and the row box's Tag holds its
                                // LabelMatrix, which is the matrix ModifyThemeLabelMatrixSize
                                // resizes.
                                if (IsLabelMatrixItemSelected(m_cells[i]))
                                {
                                    //先对控件的Tag进行赋值，在对控件的值进行更改。
                                    m_numericUpDownColumn.Tag = m_cells[i].LabelMatrixItem;
                                    m_numericUpDownRow.Tag = (m_cells[i].LabelMatrixItem as ThemeLabel).Labels;
                                    //更改nudColumn之前需要先对Tag进行赋值，否则会产生一个Bug,不知道什么原因造成的。大概是控件Value值改变触发事件引起的。
                                    int columns = (m_cells[i].LabelMatrixItem as ThemeLabel).Labels.ColumnCount;
                                    int rows = (m_cells[i].LabelMatrixItem as ThemeLabel).Labels.RowCount;
                                    // Each assignment raises ValueChanged, which calls
                                    // ModifyThemeLabelMatrixSize with the Tag set above. If the
                                    // Tag still pointed at the previously selected matrix, that
                                    // matrix would be resized to this one's counts. With the new
                                    // Tag, setting the row box to the matrix's own RowCount leaves
                                    // its size unchanged but still rebuilds the cells and sets
                                    // m_bNeedSave. The comparison skips the assignment when the
                                    // box already shows the count.
                                    if (rows != m_numericUpDownRow.Value)
                                    {
                                        m_numericUpDownRow.Value = rows;
                                    }
                                    if (columns != m_numericUpDownColumn.Value)
                                    {
                                        m_numericUpDownColumn.Value = columns;
                                    }
                                    m_numericUpDownColumn.Enabled = true;
                                    m_numericUpDownRow.Enabled = true;
                                }
                                else
                                {
                                    // For non-matrix cells the boxes are unbound and disabled, so
                                    // any later ValueChanged finds a null Tag and resizes nothing.
                                    m_numericUpDownColumn.Tag = null;
                                    m_numericUpDownRow.Tag = null;
                                    m_numericUpDownColumn.Enabled = false;
                                    m_numericUpDownRow.Enabled = false;
                                }
                            }
                            catch
                            {
                            }

                            // Any exception from the menu or editor code above has been discarded,
                            // and the cell is still selected.
                            m_selectedCell = m_cells[i];
                            m_cells[i].Selected = true;
                            selected = true;
                        }
                        else
                        {
                            m_cells[i].Selected = false;
                        }
                    }
                    else
                    {
                        m_cells[i].Selected = false;
                    }
                }
                // The panel is repainted once after the loop, whether or not a cell was hit. A
                // click on empty space deselects every cell but leaves m_selectedCell and the
                // editor as they were.
                m_panelMatrix.Invalidate();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 判断矩阵专题图子项的标签专题图
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        private bool IsLabelMatrixItemSelected(CellInfo cell)
        {
            // True only for a cell holding a ThemeLabel that has its own LabelMatrix, that is, a
            // cell whose rows and columns the spin boxes can edit. A null cell gives false.
            if (cell != null && cell.LabelMatrixItem != null && cell.LabelMatrixItem is ThemeLabel && (cell.LabelMatrixItem as ThemeLabel).Labels != null)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 右键鼠标菜单
        /// </summary>
        /// <param name="location"></param>
        private void AddContextMenuStrip(Point location)
        {
            // Builds a new structure menu on every right click: insert column or row, remove
            // column or row, select parent, select the whole matrix, and clear the selection. When
            // the root cell is selected, the insert, remove and select-parent items are disabled,
            // since the root has no parent matrix. When nothing is selected, every item except
            // select-entire is disabled. The menu is shown at the cursor's screen position.
            try
            {
                ContextMenuStrip contextMenu = new _ContextMenu(null);

                ToolStripMenuItem insertColumn = new ToolStripMenuItem();
                insertColumn.Text = MapViewResources.String_MatrixContexInsertColumn;
                contextMenu.Items.Add(insertColumn);
                insertColumn.Click += new EventHandler(menuItemInsertColumn_Click);

                ToolStripMenuItem insertRow = new ToolStripMenuItem();
                insertRow.Text = MapViewResources.String_MatrixContexInsertRow;
                contextMenu.Items.Add(insertRow);
                insertRow.Click += new EventHandler(menuItemInsertRow_Click);
                ToolStripSeparator tool1 = new ToolStripSeparator();
                contextMenu.Items.Add(tool1);

                ToolStripMenuItem removeColumn = new ToolStripMenuItem();
                removeColumn.Text = MapViewResources.String_MatrixContexRemoveColumn;
                contextMenu.Items.Add(removeColumn);
                removeColumn.Click += new EventHandler(menuItemRemoveColumn_Click);

                ToolStripMenuItem removeRow = new ToolStripMenuItem();
                removeRow.Text = MapViewResources.String_MatrixContexRemoveRow;
                contextMenu.Items.Add(removeRow);
                removeRow.Click += new EventHandler(menuItemRemoveRow_Click);
                ToolStripSeparator tool2 = new ToolStripSeparator();
                contextMenu.Items.Add(tool2);

                ToolStripMenuItem menuItemSelectedByParent = new ToolStripMenuItem();
                menuItemSelectedByParent.Text = MapViewResources.String_MatrixContexSelectParent;
                contextMenu.Items.Add(menuItemSelectedByParent);
                menuItemSelectedByParent.Click += new EventHandler(menuItemSelectParent_Click);

                ToolStripMenuItem menuItemSelectedByEntire = new ToolStripMenuItem();
                menuItemSelectedByEntire.Text = MapViewResources.String_MatrixContexSelectEntire;
                contextMenu.Items.Add(menuItemSelectedByEntire);
                menuItemSelectedByEntire.Click += new EventHandler(menuItemSelectEntire_Click);
                ToolStripSeparator separator = new ToolStripSeparator();
                contextMenu.Items.Add(separator);

                ToolStripMenuItem menuItemClearSelected = new ToolStripMenuItem();
                menuItemClearSelected.Text = MapViewResources.String_MatrixContexClearSelected;
                contextMenu.Items.Add(menuItemClearSelected);
                menuItemClearSelected.Click += new EventHandler(menuItemClear_Click);

                // m_cells[0] is read only when a cell is selected, so an empty list with no
                // selection never reaches it.
                if (m_selectedCell != null && object.ReferenceEquals(m_selectedCell, m_cells[0]))
                {
                    menuItemSelectedByParent.Enabled = false;
                    removeColumn.Enabled = false;
                    removeRow.Enabled = false;
                    insertColumn.Enabled = false;
                    insertRow.Enabled = false;
                }
                if (m_selectedCell == null)
                {
                    menuItemClearSelected.Enabled = false;
                    menuItemSelectedByParent.Enabled = false;
                    removeColumn.Enabled = false;
                    removeRow.Enabled = false;
                    insertColumn.Enabled = false;
                    insertRow.Enabled = false;
                }
                contextMenu.Show(Cursor.Position);
            }
            catch
            {
            }
        }
        /// <summary>
        /// 清除矩阵专题图子项的选中状态
        /// </summary>
        private void menuItemClear_Click(object sender, EventArgs e)
        {
            // Deselects every cell, forgets m_selectedCell and empties the editor panel. The spin
            // boxes keep their Tag and their enabled state.
            try
            {
                for (int i = m_cells.Count - 1; i >= 0; i--)
                {
                    m_cells[i].Selected = false;
                }
                m_selectedCell = null;
                m_panelMatrix.Invalidate();
                this.m_panelItemProperty.Controls.Clear();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 选中整个矩阵专题图
        /// </summary>
        private void menuItemSelectEntire_Click(object sender, EventArgs e)
        {
            // Selects the root cell and shows its editor. When the root is a matrix, the spin
            // boxes are bound to it, Tag first for the reason given in MouseClickLeftBotton. An
            // empty m_cells throws on index 0, and the exception is discarded.
            try
            {
                if (!object.ReferenceEquals(m_selectedCell, m_cells[0]))
                    this.ShowLabelMatrixCellControl(m_cells[0].LabelMatrixItem);
                if (m_cells[0].LabelMatrixItem != null && m_cells[0].LabelMatrixItem is ThemeLabel && (m_cells[0].LabelMatrixItem as ThemeLabel).Labels != null)
                {
                    //先对控件的Tag进行赋值，在对控件的值进行更改。
                    m_numericUpDownColumn.Tag = m_cells[0].LabelMatrixItem;
                    m_numericUpDownRow.Tag = (m_cells[0].LabelMatrixItem as ThemeLabel).Labels;
                    //更改nudColumn之前需要先对Tag进行赋值，否则会产生一个Bug,不知道什么原因造成的。大概是控件Value值改变触发事件引起的。
                    int columns = (m_cells[0].LabelMatrixItem as ThemeLabel).Labels.ColumnCount;
                    int rows = (m_cells[0].LabelMatrixItem as ThemeLabel).Labels.RowCount;
                    if (rows != m_numericUpDownRow.Value)
                    {
                        m_numericUpDownRow.Value = rows;
                    }
                    if (columns != m_numericUpDownColumn.Value)
                    {
                        m_numericUpDownColumn.Value = columns;
                    }
                    m_numericUpDownColumn.Enabled = true;
                    m_numericUpDownRow.Enabled = true;
                }

                for (int i = m_cells.Count - 1; i >= 0; i--)
                {
                    m_cells[i].Selected = false;
                }
                m_cells[0].Selected = true;
                m_selectedCell = m_cells[0];
                m_panelMatrix.Invalidate();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Moves the selection to the matrix cell that owns the selected cell. Nothing changes when
        /// the root or nothing is selected, because GetParentCell finds no parent.
        /// </summary>
        private void menuItemSelectParent_Click(object sender, EventArgs e)
        {
            try
            {
                this.GetParentCell(true);
                m_panelMatrix.Invalidate();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes the selected cell's column from its parent matrix. The parent's index and the
        /// column are stored in fields, and m_isRemoved is raised for the rebuild inside
        /// RemoveRowOrColumn. The parent cell then becomes the selection, with the spin boxes
        /// showing the reduced count. The guard keeps at least one column.
        /// </summary>
        private void menuItemRemoveColumn_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_selectedCell != null && m_selectedCell.ParentLabels.ColumnCount > 1)
                {
                    // Only finds the parent (m_parentIndex) and does not select it; the selection
                    // is set after the rebuild, once the cell list is new.
                    GetParentCell(false);
                    m_columnIndex = m_selectedCell.Column;

                    m_isRemoved = true;
                    RemoveRowOrColumn(1, 0);
                    // Index -1 means no old cell is deselected here: the cells are new objects
                    // after the rebuild, and the loop below clears them all anyway.
                    this.SetProperties(-1, m_parentIndex);
                    for (int i = m_cells.Count - 1; i >= 0; i--)
                    {
                        m_cells[i].Selected = false;
                    }
                    m_cells[m_parentIndex].Selected = true;
                    m_selectedCell = m_cells[m_parentIndex];
                    // Resetting the flags and indices is required. BuildChildCells checks them on
                    // every rebuild, so leaving them set would shift the items again on the next
                    // resize or type change.
                    m_isRemoved = false;
                    m_columnIndex = -1;
                    m_parentIndex = -1;
                    m_selectedIndex = -1;

                    m_panelMatrix.Invalidate();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Row counterpart of menuItemRemoveColumn_Click. It keeps at least one row, records the
        /// row in m_rowIndex, and calls RemoveRowOrColumn with (0, 1), so later rows move up by
        /// one.
        /// </summary>
        private void menuItemRemoveRow_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_selectedCell != null && m_selectedCell.ParentLabels.RowCount > 1)
                {
                    GetParentCell(false);
                    m_rowIndex = m_selectedCell.Row;

                    m_isRemoved = true;
                    RemoveRowOrColumn(0, 1);
                    this.SetProperties(-1, m_parentIndex);
                    for (int i = m_cells.Count - 1; i >= 0; i--)
                    {
                        m_cells[i].Selected = false;
                    }

                    m_cells[m_parentIndex].Selected = true;
                    m_selectedCell = m_cells[m_parentIndex];
                    m_isRemoved = false;
                    m_rowIndex = -1;
                    m_parentIndex = -1;
                    m_selectedIndex = -1;

                    m_panelMatrix.Invalidate();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 得到父级结点进行关联
        /// </summary>
        /// <param name="isSetProperties"></param>
        private void GetParentCell(bool isSetProperties)
        {
            // Finds the parent matrix cell of m_selectedCell. It locates the selected cell's index
            // i, then scans cells 0 to i-1 for a ThemeLabel whose Labels matches the selected
            // cell's ParentLabels; because of the pre-order layout, the parent is among those
            // cells. When found, i and the parent index are stored in m_selectedIndex and
            // m_parentIndex, and the parent is selected if isSetProperties is true. For the root
            // (i = 0), or when nothing is selected, the fields are left untouched.
            try
            {
                for (int i = m_cells.Count - 1; i >= 0; i--)
                {
                    if (object.ReferenceEquals(m_selectedCell, m_cells[i]) && i > 0)
                    {
                        for (int j = 0; j < i; j++)
                        {
                            if (m_cells[j].LabelMatrixItem != null && m_cells[j].LabelMatrixItem is ThemeLabel)
                            {
                                ThemeLabel cellThemeLabel = m_cells[j].LabelMatrixItem as ThemeLabel;
                                if (cellThemeLabel.Labels == m_selectedCell.ParentLabels)
                                {
                                    m_selectedIndex = i;
                                    m_parentIndex = j;
                                    if (isSetProperties)
                                    {
                                        this.SetProperties(i, j);
                                    }
                                    return;
                                }
                            }

                        }
                        // Stops once the selected cell has been found, whether or not a parent was
                        // found.
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Selects the cell at matrixIndex, which must hold a ThemeLabel. It shows that cell's
        /// editor unless the cell is already the selection, and binds the spin boxes to it when it
        /// has a LabelMatrix. An index other than -1 names a cell to deselect. If the cell at
        /// matrixIndex is not a ThemeLabel, the Labels access throws and the exception is logged.
        /// </summary>
        private void SetProperties(int index, int matrixIndex)
        {
            try
            {
                if (!object.ReferenceEquals(m_selectedCell, m_cells[matrixIndex]))
                    this.ShowLabelMatrixCellControl(m_cells[matrixIndex].LabelMatrixItem);
                if ((m_cells[matrixIndex].LabelMatrixItem as ThemeLabel).Labels != null)
                {
                    //先对控件的Tag进行赋值，在对控件的值进行更改。
                    m_numericUpDownColumn.Tag = m_cells[matrixIndex].LabelMatrixItem;
                    m_numericUpDownRow.Tag = (m_cells[matrixIndex].LabelMatrixItem as ThemeLabel).Labels;
                    //更改nudColumn之前需要先对Tag进行赋值，否则会产生一个Bug,不知道什么原因造成的。大概是控件Value值改变触发事件引起的。
                    int columns = (m_cells[matrixIndex].LabelMatrixItem as ThemeLabel).Labels.ColumnCount;
                    int rows = (m_cells[matrixIndex].LabelMatrixItem as ThemeLabel).Labels.RowCount;
                    if (rows != m_numericUpDownRow.Value)
                    {
                        m_numericUpDownRow.Value = rows;
                    }
                    if (columns != m_numericUpDownColumn.Value)
                    {
                        m_numericUpDownColumn.Value = columns;
                    }
                    m_numericUpDownColumn.Enabled = true;
                    m_numericUpDownRow.Enabled = true;
                }
                if (index > -1)
                {
                    m_cells[index].Selected = false;
                }

                m_cells[matrixIndex].Selected = true;
                m_selectedCell = m_cells[matrixIndex];
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 当删除子项时处理子项的内存情况
        /// </summary>
        /// <param name="columnCount"></param>
        /// <param name="rowCount"></param>
        private void RemoveRowOrColumn(int columnCount, int rowCount)
        {
            // Shrinks the matrix at m_parentIndex by the given counts and moves the items after
            // the removed position back by one. The copy in m_parentLabel is taken before SetSize,
            // so the last column or row, which the shrink removes, can still be read; the rebuild
            // fills each shifted slot from that copy. Example: with columns A B C and
            // m_columnIndex 1, the matrix drops to two columns; column 0 keeps A and column 1
            // takes the copy's column 2, giving A C.
            try
            {
                if (m_cells[m_parentIndex].LabelMatrixItem != null && m_cells[m_parentIndex].LabelMatrixItem is ThemeLabel)
                {
                    ThemeLabel parentLabel = (m_cells[m_parentIndex].LabelMatrixItem as ThemeLabel);
                    this.m_parentLabel = new ThemeLabel(parentLabel);
                    LabelMatrix parentLabelMatrix = (m_cells[m_parentIndex].LabelMatrixItem as ThemeLabel).Labels;
                    //动态更改数组行列的大小
                    parentLabelMatrix.SetSize(parentLabelMatrix.ColumnCount - columnCount, parentLabelMatrix.RowCount - rowCount);
                    // Cleared before rebuilding because BuildChildCells refills m_cells as it goes
                    // and reads m_cells[m_parentIndex] to recognise the changed parent. That
                    // parent is already back at its index when its children are built, because it
                    // comes before them.
                    m_cells.Clear();
                    m_cells = BuildChildCells(this.m_tempThemeLabel, m_panelMatrix.ClientRectangle);

                    m_bNeedSave = true;

                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        RefreshTheme();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Inserts a column after the selected cell's column in its parent matrix, using the same
        /// fields and steps as the remove handlers. There is no upper bound here; growth is limited
        /// only by what SetSize accepts.
        /// </summary>
        private void menuItemInsertColumn_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_selectedCell != null)
                {
                    GetParentCell(false);
                    m_columnIndex = m_selectedCell.Column;

                    m_isInsert = true;
                    InsertRowOrColumn(1, 0);
                    this.SetProperties(-1, m_parentIndex);
                    for (int i = m_cells.Count - 1; i >= 0; i--)
                    {
                        m_cells[i].Selected = false;
                    }
                    m_cells[m_parentIndex].Selected = true;
                    m_selectedCell = m_cells[m_parentIndex];

                    m_isInsert = false;
                    m_parentIndex = -1;
                    m_columnIndex = -1;
                    m_selectedIndex = -1;

                    m_panelMatrix.Invalidate();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void menuItemInsertRow_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_selectedCell != null)
                {
                    GetParentCell(false);
                    m_rowIndex = m_selectedCell.Row;

                    m_isInsert = true;
                    InsertRowOrColumn(0, 1);
                    this.SetProperties(-1, m_parentIndex);
                    for (int i = m_cells.Count - 1; i >= 0; i--)
                    {
                        m_cells[i].Selected = false;
                    }
                    m_cells[m_parentIndex].Selected = true;
                    m_selectedCell = m_cells[m_parentIndex];

                    m_isInsert = false;
                    m_parentIndex = -1;
                    m_rowIndex = -1;
                    m_selectedIndex = -1;

                    m_panelMatrix.Invalidate();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 当插入子项时需要维护一个矩阵对象
        /// </summary>
        /// <param name="columnCount"></param>
        /// <param name="rowCount"></param>
        private void InsertRowOrColumn(int columnCount, int rowCount)
        {
            // Grows the matrix at m_parentIndex by the given counts and takes the copy in
            // m_parentLabel after growing. During the rebuild the selected column keeps its items,
            // and each later column takes the items one column to its left from the copy, so the
            // selected column's items also fill the column after it. Example: with A B C and
            // column 1 selected, the matrix grows to four columns filled A B B C. Rows work the
            // same way.
            try
            {
                if (m_cells[m_parentIndex].LabelMatrixItem != null && m_cells[m_parentIndex].LabelMatrixItem is ThemeLabel)
                {
                    ThemeLabel parentLabel = (m_cells[m_parentIndex].LabelMatrixItem as ThemeLabel);
                    LabelMatrix parentLabelMatrix = (m_cells[m_parentIndex].LabelMatrixItem as ThemeLabel).Labels;
                    //动态更改数组行列的大小
                    parentLabelMatrix.SetSize(parentLabelMatrix.ColumnCount + columnCount, parentLabelMatrix.RowCount + rowCount);

                    m_parentLabel = new ThemeLabel(parentLabel);
                    m_cells.Clear();
                    m_cells = BuildChildCells(this.m_tempThemeLabel, m_panelMatrix.ClientRectangle);

                    m_bNeedSave = true;

                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        RefreshTheme();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 大小不同加载不同的图片
        /// </summary>
        /// <param name="labelType"></param>
        /// <param name="cellType"></param>
        /// <param name="sizeIs32"></param>
        /// <returns></returns>
        private Image GetImage(LabelType labelType, Type cellType, bool sizeIs32)
        {
            // Picks a cell icon. sizeIs32 chooses the larger resource set and labelType chooses
            // the picture. When labelType matches no case, the item's runtime type decides, and a
            // plain ThemeLabel falls back to the uniform icon. Any other combination returns null;
            // the caller's size arithmetic then throws and the icon is skipped.
            Image result = null;
            try
            {
                if (sizeIs32)
                {
                    switch (labelType)
                    {
                        case LabelType.Type_Symbol: result = MapViewResources.Image_LabelMatrixCellMarkerSymbol; break;
                        case LabelType.Type_Image: result = MapViewResources.Image_LabelMatrixCellImage; break;
                        case LabelType.Type_Uniform: result = MapViewResources.Image_LabelUniform; break;
                        case LabelType.Type_Range: result = MapViewResources.Image_LabelRanges; break;
                        case LabelType.Type_Mixed: result = MapViewResources.Image_LabelMixed; break;
                        case LabelType.Type_Matrix: result = MapViewResources.Image_LabelAdvance; break;
                        default:
                            if (cellType == typeof(LabelMatrixImageCell))//LabelMatrixImageCell
                            {
                                result = MapViewResources.Image_LabelMatrixCellImage;
                            }
                            else if (cellType == typeof(LabelMatrixSymbolCell))//LabelMatrixSymbolCell
                            {
                                result = MapViewResources.Image_LabelMatrixCellMarkerSymbol;
                            }
                            else if (cellType == typeof(ThemeLabel))//ThemeLabel
                            {
                                result = MapViewResources.Image_LabelUniform;
                            }
                            break;
                    }
                }
                else
                {
                    switch (labelType)
                    {
                        case LabelType.Type_Symbol: result = MapViewResources.Image_LabelMatrixCellMarkerSymbol16; break;
                        case LabelType.Type_Image: result = MapViewResources.Image_LabelMatrixCellImage16; break;
                        case LabelType.Type_Uniform: result = MapViewResources.Image_LabelUniform16; break;
                        case LabelType.Type_Range: result = MapViewResources.Image_LabelRanges16; break;
                        case LabelType.Type_Mixed: result = MapViewResources.Image_LabelMixed16; break;
                        case LabelType.Type_Matrix: result = MapViewResources.Image_LabelAdvance16; break;
                        default:
                            if (cellType == typeof(LabelMatrixImageCell))//LabelMatrixImageCell
                            {
                                result = MapViewResources.Image_LabelMatrixCellImage16;
                            }
                            else if (cellType == typeof(LabelMatrixSymbolCell))//LabelMatrixSymbolCell
                            {
                                result = MapViewResources.Image_LabelMatrixCellMarkerSymbol16;
                            }
                            else if (cellType == typeof(ThemeLabel))//ThemeLabel
                            {
                                result = MapViewResources.Image_LabelUniform16;
                            }
                            break;
                    }
                }
            }
            catch (Exception)
            {
            }
            return result;
        }
        /// <summary>
        /// 图片相对布局
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_panelMatrix_Paint(object sender, PaintEventArgs e)
        {
            // Paints all cells into an off-screen bitmap of the panel's client size, then copies
            // it to the screen with one DrawImage. Cells are drawn in m_cells order, so nested
            // cells cover their parents. A selected non-matrix cell gets a drop-down button in its
            // right quarter, matching the hit area in MouseClickLeftBotton; a selected matrix cell
            // is only highlighted. A zero-sized client area makes the Bitmap constructor throw,
            // the exception is discarded, and nothing is painted.
            try
            {
                Rectangle rectSetSpotArea = this.m_panelMatrix.ClientRectangle;
                Bitmap image = new Bitmap(rectSetSpotArea.Width, m_panelMatrix.ClientRectangle.Height);
                using (Graphics g = Graphics.FromImage(image))
                {
                    // The flag is false when the main form's panel style is
                    // InnerAreaStyleType.Default. Cells are then drawn with standard ControlPaint
                    // and ComboBoxRenderer calls and fixed colours; otherwise the application's
                    // UIControlRenderer draws them.
                    bool normalBackground = true;
                    if (Application.ActiveApplication.MainForm.ThemeStyle.PanelStyle.InnerAreaStyleType
                          == InnerAreaStyleType.Default)
                        normalBackground = false;
                    UIControlRenderer renderer
                        = Application.ActiveApplication.MainForm.ThemeStyle.PanelStyle.ControlRenderer;

                    foreach (CellInfo cell in m_cells)
                    {
                        if (cell.Selected)
                        {
                            if (cell.LabelMatrixItem == null || cell.LabelMatrixItem is LabelMatrixImageCell ||
                                cell.LabelMatrixItem is LabelMatrixSymbolCell || ((cell.LabelMatrixItem as ThemeLabel) is ThemeLabel && (cell.LabelMatrixItem as ThemeLabel).Labels == null))
                            {
                                if (normalBackground)
                                {
                                    renderer.DrawButton(g, Rectangle.Round(cell.Bounds), true, false, false);
                                    renderer.DrawBorder(g, Rectangle.Round(cell.Bounds), true, false, false, false);
                                    //控件的下拉按钮
                                    RectangleF rect = new RectangleF(cell.Bounds.Left + cell.Bounds.Width * 0.75f,
                                      cell.Bounds.Top, cell.Bounds.Width * 0.25f, cell.Bounds.Height);
                                    Graphics graphics = System.Drawing.Graphics.FromImage(image);
                                    renderer.DrawDropDownButton(g, Rectangle.Round(rect), true, false, false);
                                }
                                else
                                {
                                    ControlPaint.DrawButton(g, Rectangle.Round(cell.Bounds),
                                        System.Windows.Forms.ButtonState.Normal);
                                    g.DrawRectangle(new Pen(Color.FromArgb(178, 178, 178), 1), Rectangle.Round(cell.Bounds));
                                    //控件的下拉按钮
                                    RectangleF rect = new RectangleF(cell.Bounds.Left + cell.Bounds.Width * 0.75f,
                                        cell.Bounds.Top, cell.Bounds.Width * 0.25f, cell.Bounds.Height);
                                    Graphics graphics = System.Drawing.Graphics.FromImage(image);
                                    // ComboBoxRenderer works only when visual styles are
                                    // available; otherwise the classic combo button is drawn.
                                    if (System.Windows.Forms.ComboBoxRenderer.IsSupported)
                                    {
                                        System.Windows.Forms.ComboBoxRenderer.DrawDropDownButton(g, Rectangle.Round(rect),
                                          System.Windows.Forms.VisualStyles.ComboBoxState.Normal);
                                    }
                                    else
                                    {
                                        System.Windows.Forms.ControlPaint.DrawComboButton(g, Rectangle.Round(rect), System.Windows.Forms.ButtonState.Normal);
                                    }
                                }
                            }
                            else
                            {
                                if (normalBackground)
                                {
                                    renderer.DrawButton(g, Rectangle.Round(cell.Bounds), true, false, false);
                                    renderer.DrawBorder(g, Rectangle.Round(cell.Bounds), true, false, false, false);
                                }
                                else
                                {
                                    g.FillRectangle(new SolidBrush(Color.FromArgb(255, 210, 112)), cell.Bounds);
                                    g.DrawRectangle(new Pen(Color.FromArgb(178, 178, 178), 1), Rectangle.Round(cell.Bounds));
                                }
                            }
                        }
                        else
                        {
                            if (normalBackground)
                            {
                                renderer.DrawButton(g, Rectangle.Round(cell.Bounds), false, false, false);
                                renderer.DrawBorder(g, Rectangle.Round(cell.Bounds), false, false, false, false);
                            }
                            else
                            {
                                g.FillRectangle(Brushes.White, cell.Bounds);
                                g.DrawRectangle(new Pen(Color.FromArgb(178, 178, 178), 1), Rectangle.Round(cell.Bounds));
                            }
                        }
                        // Only symbol, image and plain theme-label cells get an icon. Empty slots
                        // and matrix cells are drawn as bare frames, and most of a matrix cell's
                        // area is covered by its own children.
                        if (cell.LabelMatrixItem is LabelMatrixImageCell || cell.LabelMatrixItem is LabelMatrixSymbolCell ||
                            ((cell.LabelMatrixItem as ThemeLabel) is ThemeLabel && (cell.LabelMatrixItem as ThemeLabel).Labels == null))
                        {
                            try
                            {
                                // The icon goes in the left three quarters of the cell, clear of
                                // the drop-down area.
                                RectangleF itemRectangle = new RectangleF(cell.Bounds.Left, cell.Bounds.Top, cell.Bounds.Width * 0.75f, cell.Bounds.Height);
                                //计算中心点位置绘制图片
                                Image cellImages = null;
                                //根据控件的大小显示不同的图片
                                if (cell.Bounds.Width < 65 || cell.Bounds.Height < 35)
                                    cellImages = GetImage(cell.Type, cell.LabelMatrixItem.GetType(), false);
                                else
                                    cellImages = GetImage(cell.Type, cell.LabelMatrixItem.GetType(), true);
                                // Cells narrower than 65 or shorter than 35 get the small icons.
                                // The icon is centred in the item rectangle and moved 3 pixels up
                                // and left; it is drawn at natural size if it fits with 6 pixels
                                // to spare, and stretched to fill the rectangle otherwise. For an
                                // item rectangle at x 130.1 and 82.35 wide, a 32-pixel-wide icon
                                // gives x = (int)(130.1 + 25.175) - 3 = 152, and 152 + 32 + 6 =
                                // 190 is below the right edge 212.45, so the icon is drawn
                                // unscaled.
                                int x = (int)(itemRectangle.Left + (itemRectangle.Width - cellImages.Width) / 2) - 3;
                                int y = (int)(itemRectangle.Top + (itemRectangle.Height - cellImages.Height) / 2) - 3;
                                if ((x + cellImages.Width + 6) < itemRectangle.Right && (y + cellImages.Height + 6) < itemRectangle.Bottom)
                                {
                                    g.DrawImage(cellImages, new Point(x, y));
                                }
                                else
                                {
                                    g.DrawImage(cellImages, Rectangle.Round(itemRectangle));
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    e.Graphics.DrawImage(image, new Point(0, 0));
                }
                image.Dispose();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 判断标签专题图类型属于上述哪一种类型？
        /// </summary>
        /// <param name="themeLabel"></param>
        /// <returns></returns>
        private LabelType GetThemeLabelSubType(ThemeLabel themeLabel)
        {
            // Classifies a ThemeLabel by testing, in this order, for a sub-matrix, a uniform mixed
            // style and range items; a label with none of these is uniform. The order matters: a
            // label with a sub-matrix counts as Type_Matrix even if it also has range items. A
            // null argument throws inside the try, and Type_Null is returned.
            LabelType label = LabelType.Type_Null;
            try
            {
                if (themeLabel.Labels != null)//矩阵专题图
                {
                    label = LabelType.Type_Matrix;
                }
                else if (themeLabel.UniformMixedStyle != null)//混合专题图
                {
                    label = LabelType.Type_Mixed;
                }
                else if (themeLabel.Count > 0)//分段专题图
                {
                    label = LabelType.Type_Range;
                }
                else//统一风格专题图
                {
                    label = LabelType.Type_Uniform;
                }
            }
            catch
            {
            }
            return label;
        }
        /// <summary>
        /// 构造单元格
        /// </summary>
        /// <param name="parentLabel"></param>
        /// <param name="bounds"></param>
        private List<CellInfo> BuildChildCells(ThemeLabel parentLabel, RectangleF bounds)
        {
            // Lays out the cells of parentLabel's matrix inside bounds and recurses into cells
            // that are matrices themselves, returning the cells in pre-order. Each cell is added
            // both to the returned list and straight to m_cells, so m_cells already holds every
            // earlier cell while later ones are built; the insert and remove shifting relies on
            // this. When the parent is the working theme itself, a root cell comes first, covering
            // the whole area minus 2 pixels on each side.
            RectangleF rect = RectangleF.Empty;
            List<CellInfo> childs = null;
            List<CellInfo> cells = new List<CellInfo>();

            if (object.ReferenceEquals(m_tempThemeLabel, parentLabel))
            {
                bounds.Inflate(-2, -2);
                CellInfo cell = new CellInfo();
                cell.Bounds = bounds;
                cell.LabelMatrixItem = parentLabel;
                cell.ParentLabels = null;
                //根结点的类型
                cell.Type = this.GetThemeLabelSubType(cell.LabelMatrixItem as ThemeLabel);

                cells.Add(cell);
                m_cells.Add(cell);
            }
            #region 构造子结点
            try
            {
                // A parent without a LabelMatrix throws here. The exception is logged and only the
                // cells built so far are returned, so a non-matrix root gives just the root cell.
                int columnCount = parentLabel.Labels.ColumnCount;
                int rowCount = parentLabel.Labels.RowCount;
                // Columns form the outer loop, so sibling cells appear column by column: in a 2 by
                // 2 matrix the order is (0,0), (0,1), (1,0), (1,1).
                for (int column = 0; column < columnCount; column++)
                {
                    for (int row = 0; row < rowCount; row++)
                    {
                        rect = new RectangleF();
                        // The bounds are divided evenly. With a root area of 244 by 104 starting
                        // at (2, 2), and 2 columns and 2 rows, each slot is 122 by 52 and slot
                        // (1,0) starts at (124, 2). Shrinking by 5% of the slot size on each side
                        // gives 109.8 by 46.8 at (130.1, 4.6), which leaves gaps between
                        // neighbours.
                        rect.Location = new PointF(bounds.Left + column * bounds.Width / columnCount,
                          bounds.Top + row * bounds.Height / rowCount);
                        rect.Width = bounds.Width / columnCount;
                        rect.Height = bounds.Height / rowCount;
                        rect.Inflate(-rect.Width * 0.05f, -rect.Height * 0.05f);

                        CellInfo cell = new CellInfo();
                        cell.Bounds = rect;
                        cell.Column = column;
                        cell.Row = row;
                        //出来的可能是LabelMatrixImageCell,LabelMatrixSymbolCell,ThemeLabel中的一个
                        cell.LabelMatrixItem = parentLabel.Labels[column, row];
                        // ParentLabels records which matrix owns the slot; type changes write back
                        // through it at Column and Row.
                        cell.ParentLabels = parentLabel.Labels;
                        #region 添加删除和插入状态标志
                        // Shifting after a removal applies only to the children of the cell at
                        // m_parentIndex in the partly rebuilt m_cells. Columns from the removed
                        // index onwards take the copy's next column, bounded by the copy's column
                        // count. The row branch applies when m_columnIndex is -1, as it is during
                        // a row removal.
                        if (this.m_isRemoved && m_cells.Count > m_parentIndex && (m_cells[m_parentIndex].LabelMatrixItem as ThemeLabel) is ThemeLabel && (ThemeLabel)m_cells[m_parentIndex].LabelMatrixItem == parentLabel)
                        {
                            if (m_columnIndex > -1 && m_columnIndex <= column && column + 1 < m_parentLabel.Labels.ColumnCount)
                            {
                                cell.LabelMatrixItem = m_parentLabel.Labels[column + 1, row];
                                parentLabel.Labels[column, row] = m_parentLabel.Labels[column + 1, row];
                            }
                            else if (m_rowIndex > -1 && m_rowIndex <= row && row + 1 < m_parentLabel.Labels.RowCount)
                            {
                                cell.LabelMatrixItem = m_parentLabel.Labels[column, row + 1];
                                parentLabel.Labels[column, row] = m_parentLabel.Labels[column, row + 1];
                            }
                        }
                        // Shifting after an insert: the slot at the selected index is refilled
                        // with its own item from the copy, and every later slot takes the item one
                        // position before it. The column and row parts are independent, but only
                        // one of m_columnIndex and m_rowIndex is set during an insert.
                        if (this.m_isInsert && m_cells.Count > m_parentIndex && (m_cells[m_parentIndex].LabelMatrixItem as ThemeLabel) is ThemeLabel && (ThemeLabel)m_cells[m_parentIndex].LabelMatrixItem == parentLabel)
                        {
                            if (m_columnIndex > -1 && m_columnIndex == column)
                            {
                                cell.LabelMatrixItem = m_parentLabel.Labels[column, row];
                                parentLabel.Labels[column, row] = m_parentLabel.Labels[column, row];
                            }
                            else if (m_columnIndex > -1 && m_columnIndex < column)
                            {
                                cell.LabelMatrixItem = m_parentLabel.Labels[column - 1, row];
                                parentLabel.Labels[column, row] = m_parentLabel.Labels[column - 1, row];
                            }

                            if (m_rowIndex > -1 && m_rowIndex == row)
                            {
                                cell.LabelMatrixItem = m_parentLabel.Labels[column, row];
                                parentLabel.Labels[column, row] = m_parentLabel.Labels[column, row];
                            }
                            else if (m_rowIndex > -1 && m_rowIndex < row)
                            {
                                cell.LabelMatrixItem = m_parentLabel.Labels[column, row - 1];
                                parentLabel.Labels[column, row] = m_parentLabel.Labels[column, row - 1];
                            }
                        }
                        #endregion
                        #region 记录单元格的子项类型
                        // Empty slots keep Type_Null. Runtime types are compared exactly, and
                        // theme labels are classified further by GetThemeLabelSubType.
                        if (cell.LabelMatrixItem != null)
                        {
                            Type cellType = cell.LabelMatrixItem.GetType();
                            if (cellType == typeof(LabelMatrixImageCell))//LabelMatrixImageCell
                            {
                                cell.Type = LabelType.Type_Image;
                            }
                            else if (cellType == typeof(LabelMatrixSymbolCell))//LabelMatrixSymbolCell
                            {
                                cell.Type = LabelType.Type_Symbol;
                            }
                            else if (cellType == typeof(ThemeLabel))//ThemeLabel
                            {
                                cell.Type = this.GetThemeLabelSubType(cell.LabelMatrixItem as ThemeLabel);
                            }
                        }
                        #endregion
                        // Each cell is added to both lists before its children, which keeps the
                        // pre-order that GetParentCell and m_parentIndex depend on.
                        cells.Add(cell);
                        m_cells.Add(cell);

                        if (cell.LabelMatrixItem != null && cell.LabelMatrixItem is ThemeLabel && (cell.LabelMatrixItem as ThemeLabel).Labels != null)
                        {
                            // The child's own rect, already shrunk, becomes the bounds of its
                            // sub-matrix, so nested grids sit inside the parent cell. The
                            // recursive call also adds the children to m_cells; here they are
                            // appended to the returned list after their parent.
                            childs = BuildChildCells(parentLabel.Labels[column, row] as ThemeLabel, rect);
                            if (childs != null)
                            {
                                cells.AddRange(childs.ToArray());
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            #endregion
            return cells;
        }

        /// <summary>
        /// Layer whose theme RefreshTheme overwrites. It is also handed to every cell editor and to
        /// the default-theme builders.
        /// </summary>
        private Layer m_layer = null;
        public SuperMap.Mapping.Layer Layer
        {
            get
            {
                return m_layer;
            }
            set
            {
                m_layer = value;
            }
        }

        /// <summary>
        /// The theme as last assigned or pushed to the layer. RefreshTheme replaces it with a new
        /// copy of the working theme, so the getter returns a different object after each refresh.
        /// </summary>
        private ThemeLabel m_themeLabel = null;
        public SuperMap.Mapping.ThemeLabel ThemeLabel
        {
            get
            {
                return m_themeLabel;
            }
            set
            {
                // A null value is ignored and the current theme stays. Otherwise the theme is
                // copied into m_tempThemeLabel, which all editing uses, and the controls are
                // reloaded.
                if (value != null)
                {
                    m_themeLabel = value;
                    this.m_tempThemeLabel = new ThemeLabel(this.m_themeLabel);
                    this.UpdateThemeLabel();
                }
            }
        }

        /// <summary>
        /// Loads the spin boxes with the theme's column and row counts while m_isUpdatingControl
        /// blocks resizing. It then rebuilds the cells with no selection, so the root is selected
        /// and shown, and binds the spin boxes to the root if the root is a matrix. The working
        /// copy may be pushed to the layer at once, and the panel is repainted at the end.
        /// </summary>
        private void UpdateThemeLabel()
        {
            try
            {
                m_isUpdatingControl = true;
                try
                {
                    // Reads the assigned theme rather than the working copy; both have the same
                    // counts right after the copy. A theme without a LabelMatrix, or a count out
                    // of range, throws, and the box keeps its old value.
                    m_numericUpDownColumn.Value = this.ThemeLabel.Labels.ColumnCount;
                }
                catch
                { }
                try
                {
                    m_numericUpDownRow.Value = this.ThemeLabel.Labels.RowCount;
                }
                catch
                { }
                try
                {
                    // Clearing the selection makes RebuildCells fall back to selecting the root
                    // cell.
                    m_selectedCell = null;
                    m_panelItemProperty.Controls.Clear();
                    this.RebuildCells();
                    // m_selectedCell is the root here, or null when no cells were built.
                    bool result = this.IsLabelMatrixItemSelected(m_selectedCell);
                    this.m_numericUpDownRow.Enabled = result;
                    this.m_numericUpDownColumn.Enabled = result;
                    if (result)
                    {
                        //先对控件的Tag进行赋值，在对控件的值进行更改。
                        this.m_numericUpDownColumn.Tag = m_selectedCell.LabelMatrixItem;
                        this.m_numericUpDownRow.Tag = (m_selectedCell.LabelMatrixItem as ThemeLabel).Labels;
                    }
                }
                catch (System.Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                if (GlobalParameters.ThemeInstantRefresh)
                {
                    RefreshTheme();
                }
            }
            finally
            {
                // The flag is reset even if a step throws, so later spin-box changes resize the
                // matrix again.
                m_isUpdatingControl = false;
            }
            m_panelMatrix.Invalidate();
        }

        private IFormMap m_formMap;

        internal IFormMap FormMap
        {
            get
            {
                return this.m_formMap;
            }
            set
            {
                // Fills the theme-label combo in the type menu with every layer of the map whose
                // theme is a label theme; the layer name is stored as the item's data and the
                // caption is shown. The value must be non-null and have a map control, since this
                // part runs outside any try. The drop-down width is then measured from the caption
                // with the most characters.
                m_formMap = value;
                string maxCaption = string.Empty;
                //先清除控件
                this.m_toolStripComboBoxThemeLabel.Items.Clear();
                //获取地图中的标签专题图图层
                List<Layer> layers = CommonToolkit.MapWrap.GetLayers(m_formMap.MapControl.Map);
                ComboBoxItem item;
                foreach (Layer layer in layers)
                {
                    if (layer.Theme != null && layer.Theme.Type == ThemeType.Label)
                    {
                        item = new ComboBoxItem();
                        item.Data = layer.Name;
                        item.Name = layer.Caption;
                        // Tracks the caption with the most characters, not the widest one when
                        // drawn: between "Roads" and "Rivers", "Rivers" is measured.
                        if (maxCaption.Length < layer.Caption.Length)
                        {
                            maxCaption = layer.Caption;
                        }
                        this.m_toolStripComboBoxThemeLabel.Items.Add(item);
                    }
                }
                try
                {
                    // The Graphics comes from the combo's own ComboBox, so the measurement uses
                    // its font. Failures are ignored, and the default drop-down width stays.
                    Graphics g = this.m_toolStripComboBoxThemeLabel.ComboBox.CreateGraphics();
                    SizeF size = g.MeasureString(maxCaption, this.m_toolStripComboBoxThemeLabel.ComboBox.Font);
                    this.m_toolStripComboBoxThemeLabel.DropDownWidth = (int)size.Width;
                    g.Dispose();
                }
                catch
                {
                }
            }
        }

        //子选项为单个标签符号时调用。
        private void m_toolStripMenuItemSymbol_Click(object sender, EventArgs e)
        {
            // Replaces the selected slot with a new symbol cell. The new object is written into
            // the parent matrix first and then read back from it, and the cell's type, editor and
            // picture are updated. The number of cells does not change, so a repaint is enough and
            // no rebuild is needed. For the root cell ParentLabels is null, and the resulting
            // exception is discarded.
            try
            {
                m_selectedCell.ParentLabels[m_selectedCell.Column, m_selectedCell.Row] = new LabelMatrixSymbolCell();
                m_selectedCell.LabelMatrixItem = m_selectedCell.ParentLabels[m_selectedCell.Column, m_selectedCell.Row];
                m_selectedCell.Type = LabelType.Type_Symbol;
                //在属性面板上显示相应的控件
                this.ShowLabelMatrixCellControl(m_selectedCell.LabelMatrixItem);
                m_panelMatrix.Invalidate();
                m_bNeedSave = true;
                if (GlobalParameters.ThemeInstantRefresh)
                {
                    RefreshTheme();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same steps as the symbol choice, with a new image cell.
        /// </summary>
        private void m_toolStripMenuItemImage_Click(object sender, EventArgs e)
        {
            try
            {
                m_selectedCell.ParentLabels[m_selectedCell.Column, m_selectedCell.Row] = new LabelMatrixImageCell();
                m_selectedCell.LabelMatrixItem = m_selectedCell.ParentLabels[m_selectedCell.Column, m_selectedCell.Row];
                m_selectedCell.Type = LabelType.Type_Image;
                this.ShowLabelMatrixCellControl(m_selectedCell.LabelMatrixItem);
                m_panelMatrix.Invalidate();
                m_bNeedSave = true;
                if (GlobalParameters.ThemeInstantRefresh)
                {
                    RefreshTheme();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the selected slot with a default uniform label theme built for m_layer, then shows
        /// its editor. A plain label has no sub-matrix, so repainting is enough.
        /// </summary>
        private void m_toolStripMenuItemUniformLabel_Click(object sender, EventArgs e)
        {
            try
            {
                _CtrlActionThemeLabelUniformDefault defaultMaps = new _CtrlActionThemeLabelUniformDefault();
                ThemeLabel defaultThemeLabel = defaultMaps.MakeDefaultThemeLabel(m_layer, default(FunctionID));
                this.m_selectedCell.ParentLabels[this.m_selectedCell.Column, this.m_selectedCell.Row] = defaultThemeLabel;
                this.m_selectedCell.LabelMatrixItem = m_selectedCell.ParentLabels[this.m_selectedCell.Column, this.m_selectedCell.Row];
                m_selectedCell.Type = LabelType.Type_Uniform;
                this.ShowLabelMatrixCellControl(this.m_selectedCell.LabelMatrixItem);
                m_panelMatrix.Invalidate();
                m_bNeedSave = true;
                if (GlobalParameters.ThemeInstantRefresh)
                {
                    RefreshTheme();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same as the uniform choice, with a default range label theme from its own builder.
        /// </summary>
        private void m_toolStripMenuItemRangeLabel_Click(object sender, EventArgs e)
        {
            try
            {
                _CtrlActionThemeLabelRangeDefault defaultMaps = new _CtrlActionThemeLabelRangeDefault();
                ThemeLabel defaultThemeLabel = defaultMaps.MakeDefaultThemeLabel(m_layer, default(FunctionID));
                this.m_selectedCell.ParentLabels[this.m_selectedCell.Column, this.m_selectedCell.Row] = defaultThemeLabel;
                this.m_selectedCell.LabelMatrixItem = m_selectedCell.ParentLabels[this.m_selectedCell.Column, this.m_selectedCell.Row];
                m_selectedCell.Type = LabelType.Type_Range;
                this.ShowLabelMatrixCellControl(this.m_selectedCell.LabelMatrixItem);
                m_panelMatrix.Invalidate();
                m_bNeedSave = true;
                if (GlobalParameters.ThemeInstantRefresh)
                {
                    RefreshTheme();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same as the uniform choice, with a default mixed label theme.
        /// </summary>
        private void m_toolStripMenuItemMixedLabel_Click(object sender, EventArgs e)
        {
            try
            {
                _CtrlActionThemeLabelMixedDefault defaultMaps = new _CtrlActionThemeLabelMixedDefault();
                ThemeLabel defaultThemeLabel = defaultMaps.MakeDefaultThemeLabel(m_layer, default(FunctionID));
                this.m_selectedCell.ParentLabels[this.m_selectedCell.Column, this.m_selectedCell.Row] = defaultThemeLabel;
                this.m_selectedCell.LabelMatrixItem = m_selectedCell.ParentLabels[this.m_selectedCell.Column, this.m_selectedCell.Row];
                m_selectedCell.Type = LabelType.Type_Mixed;
                this.ShowLabelMatrixCellControl(this.m_selectedCell.LabelMatrixItem);
                m_panelMatrix.Invalidate();
                m_bNeedSave = true;
                if (GlobalParameters.ThemeInstantRefresh)
                {
                    RefreshTheme();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Puts a default matrix label theme into the selected slot. Unlike the other type choices,
        /// this adds nested cells, so RebuildCells lays them out. The item is set to the new object
        /// directly rather than read back from the matrix.
        /// </summary>
        private void m_toolStripMenuItemMatrixLabel_Click(object sender, EventArgs e)
        {
            try
            {
                _CtrlActionThemeLabelMatrixDefault defaultMaps = new _CtrlActionThemeLabelMatrixDefault();
                ThemeLabel defaultThemeLabel = defaultMaps.MakeDefaultThemeLabel(m_layer, default(FunctionID));
                this.m_selectedCell.ParentLabels[this.m_selectedCell.Column, this.m_selectedCell.Row] = defaultThemeLabel;
                this.m_selectedCell.LabelMatrixItem = defaultThemeLabel;
                m_selectedCell.Type = LabelType.Type_Matrix;
                this.ShowLabelMatrixCellControl(m_selectedCell.LabelMatrixItem);
                this.RebuildCells();
                m_bNeedSave = true;
                if (GlobalParameters.ThemeInstantRefresh)
                {
                    RefreshTheme();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the theme of the label layer chosen in the type menu's combo box into the
        /// selected slot. The layer is found by the name stored in the item's Data, the copy goes
        /// into the parent matrix, and the cells are rebuilt because the copied theme may itself be
        /// a matrix. The menu is then hidden explicitly.
        /// </summary>
        private void m_toolStripComboBoxThemeLabel_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A null selected item throws on item.Data, and the change is abandoned without a
                // message.
                ComboBoxItem item = this.m_toolStripComboBoxThemeLabel.SelectedItem as ComboBoxItem;
                string labelTag = item.Data as string;
                Layer layer = CommonToolkit.MapWrap.FindLayer(this.FormMap.MapControl.Map, labelTag);
                ThemeLabel labelTheme = layer.Theme as ThemeLabel;
                ThemeLabel theme = new ThemeLabel(labelTheme);
                this.m_selectedCell.ParentLabels[this.m_selectedCell.Column, this.m_selectedCell.Row] = theme;
                this.m_selectedCell.LabelMatrixItem = theme;
                this.ShowLabelMatrixCellControl(this.m_selectedCell.LabelMatrixItem);
                this.RebuildCells();

                m_contextMenuStripMatrixType.Hide();
                m_bNeedSave = true;
                if (GlobalParameters.ThemeInstantRefresh)
                {
                    RefreshTheme();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 控制专题图矩阵的刷新
        /// </summary>
        public void RefreshTheme()
        {
            // Pushes the working copy to the layer. m_themeLabel becomes a new copy of the working
            // copy, the layer's theme is cleared and reloaded from the working copy's XML, and the
            // map redraws. m_bNeedSave is cleared only after all of these steps succeed. A missing
            // layer or map, or a layer theme that is not a ThemeLabel, throws; the exception is
            // discarded and the flag keeps its value.
            try
            {
                //刷新的方式先将临时对象中的数据复制到原始对象中，再清除图层专题图中的数据，最后将临时对象通过FromXML方式转换到图层专题图中，从而达到刷新的目的。
                m_themeLabel = new ThemeLabel(m_tempThemeLabel);
                ThemeLabel themeLabel = m_layer.Theme as ThemeLabel;
                // The layer's existing ThemeLabel object is cleared and refilled in place rather
                // than replaced.
                themeLabel.Clear();
                themeLabel.FromXML(m_tempThemeLabel.ToXML());
                m_formMap.MapControl.Map.Refresh();
                m_bNeedSave = false;
            }
            catch
            {
            }
        }

    }
}
