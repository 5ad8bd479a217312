/*
 * Shows the vertices of one geometry in a virtual-mode grid, one part at a time, together with its
 * type name, part count and total vertex count, and lets the user change them. OnDataChanged and
 * the reset path clone Geometry into m_currentGeometry, and FillVertexInfoData builds the columns
 * and counters for the geometry type. Choosing a part in the combo box sets the grid's row count,
 * so CellValueNeeded reads that part's coordinates. Cell edits come back through CellValuePushed,
 * and the add, insert and delete buttons change the same working clone and call SetModifyed to
 * enable Apply and Reset. SaveVertexInfoData checks the clone and passes a further copy to
 * listeners, while selecting a single row raises CurrentNodeChenged with a temporary point at that
 * vertex.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 几何对象属性-节点信息控件
    /// </summary>
    public partial class GeometryPropertyVertexInfoControl : GeometryPropertyControlBase
    {
        /// <summary>
        /// Gate for m_dataGridView_SelectionChanged: while false the handler does nothing. Add and
        /// insert clear it while they rebuild rows and reselect them, so button states and
        /// CurrentNodeChenged are updated once, at the end, instead of once per row change.
        /// </summary>
        private bool m_isSelected;
        private Point m_EditCellIdx = new Point(-1, -1);
        /// <summary>
        /// Distinct row indexes of the grid's selected cells, rebuilt by EnableEditButton and by
        /// the selection handler. Insert reads its single entry as the insertion point, and
        /// SerialSelectedRows turns it into the rows to delete. A row with two selected cells is
        /// listed once.
        /// </summary>
        private List<int> m_selectedRows = new List<int>();

        /// <summary>
        /// Working copy of Geometry that the grid shows and edits. Every cell read, cell push and
        /// node add, insert or delete goes to this object, and Geometry itself is only re-read by
        /// reset, by discarding changes and by OnDataChanged.
        /// </summary>
        private Geometry m_currentGeometry;
        // The clone handed to listeners with the last saved vertices.
        private Geometry g_CloneGeomtry;

        /// <summary>
        /// Builds the designer controls first, because every handler wired below needs
        /// m_dataGridView and the combo box to exist. m_isSelected starts true so selection changes
        /// are handled from the start. Disposed is hooked so the working clone is released together
        /// with the control.
        /// </summary>
        public GeometryPropertyVertexInfoControl()
        {
            InitializeComponent();
            this.Load += new EventHandler(GeometryPropertyVertexInfoControl_Load);
            this.m_isSelected = true;
            this.m_dataGridView.Paint += new System.Windows.Forms.PaintEventHandler(this.m_dataGridView_Paint);
            this.m_dataGridView.SelectionChanged += new System.EventHandler(this.m_dataGridView_SelectionChanged);
            this.m_dataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataGridView_DataError);
            // The grid runs in virtual mode and stores no values itself, so CellValueNeeded
            // supplies every displayed cell and CellValuePushed receives each committed edit;
            // without these handlers the rows would show blank cells and edits would be lost.
            this.m_dataGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.DataGridView_CellValueNeeded);
            this.m_dataGridView.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.DataGridView_CellValuePushed);
            // Switching parts refills the grid rows for the newly chosen part of
            // m_currentGeometry.
            this.m_comboBoxCurrentPart.SelectedIndexChanged += new EventHandler(ComboBoxCurrentPart_SelectedIndexChanged);
            this.Disposed += new EventHandler(GeometryPropertyVertexInfoControl_Disposed);
        }

        #region 事件

        /// <summary>
        /// Runs when the control is first loaded and replaces the designer's placeholder texts with
        /// the localized resource strings.
        /// </summary>
        private void GeometryPropertyVertexInfoControl_Load(object sender, EventArgs e)
        {
            this.ProcessUIString();
        }
        /// <summary>
        /// 当控件释放时，释放 Geometry 对象资源
        /// </summary>
        private void GeometryPropertyVertexInfoControl_Disposed(object sender, EventArgs e)
        {
            this.DisposeGeometry();
        }


        /// <summary>
        /// Writes a committed cell value back into m_currentGeometry. Multi-part types look up the
        /// part chosen in the combo box and hand its point collection to a per-type helper; points
        /// and text write the coordinate directly. Column 1 is X, column 2 is Y and column 3 is Z
        /// or M, matching the order the Set...Columns methods add them. Any exception, including a
        /// failed cast of e.Value, is swallowed and the edit is dropped.
        /// </summary>
        private void DataGridView_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (this.m_currentGeometry is GeoRegion)
                {
                    GeoRegion tempRegion = this.m_currentGeometry as GeoRegion;
                    // The grid row index is the vertex index inside this part, since rows are
                    // always filled from one part's point count.
                    int partindex = this.m_comboBoxCurrentPart.SelectedIndex;
                    Point2Ds vertices = tempRegion[partindex];

                    // The region helper does not write the last row of a part; lines write every
                    // row.
                    this.RegionCellValuePushed(vertices, e);
                }
                else if (this.m_currentGeometry is GeoLine)
                {
                    GeoLine tempLine = this.m_currentGeometry as GeoLine;
                    int partindex = this.m_comboBoxCurrentPart.SelectedIndex;
                    Point2Ds vertices = tempLine[partindex];

                    this.GeoLineCellValuePushed(vertices, e);
                }

                else if (this.m_currentGeometry is GeoRegion3D)
                {
                    GeoRegion3D tempRegion = this.m_currentGeometry as GeoRegion3D;
                    int partindex = this.m_comboBoxCurrentPart.SelectedIndex;
                    Point3Ds vertices = tempRegion[partindex];

                    this.GeoRegion3DCellValuePushed(vertices, e);
                }
                else if (this.m_currentGeometry is GeoLine3D)
                {
                    GeoLine3D geoline3d = this.m_currentGeometry as GeoLine3D;
                    int partindex = this.m_comboBoxCurrentPart.SelectedIndex;
                    Point3Ds vertices = geoline3d[partindex];

                    this.GeoLine3DCellValuePushed(vertices, e);
                }

                else if (this.m_currentGeometry is GeoLineM)
                {
                    GeoLineM geoline = this.m_currentGeometry as GeoLineM;
                    int partindex = this.m_comboBoxCurrentPart.SelectedIndex;
                    PointMs vertices = geoline[partindex];

                    this.GeoLineMCellValuePushed(vertices, e);
                }
                else if (this.m_currentGeometry is GeoPoint3D)
                {
                    GeoPoint3D geopoint = this.m_currentGeometry as GeoPoint3D;
                    // A point has a single row, so only the column decides the coordinate. The
                    // cast relies on the numeric columns having ValueType double.
                    if (e.RowIndex != -1)
                    {
                        if (e.ColumnIndex == 1)
                        {
                            geopoint.X = (double)e.Value;
                        }
                        else if (e.ColumnIndex == 2)
                        {
                            geopoint.Y = (double)e.Value;
                        }
                        else if (e.ColumnIndex == 3)
                        {
                            geopoint.Z = (double)e.Value;
                        }
                    }

                }
                else if (this.m_currentGeometry is GeoPoint)
                {
                    GeoPoint geopoint = this.m_currentGeometry as GeoPoint;
                    if (e.RowIndex != -1)
                    {
                        if (e.ColumnIndex == 1)
                        {
                            geopoint.X = (double)e.Value;
                        }
                        else if (e.ColumnIndex == 2)
                        {
                            geopoint.Y = (double)e.Value;
                        }
                    }

                }
                else if (this.m_currentGeometry is GeoText)
                {
                    GeoText geotext = this.m_currentGeometry as GeoText;
                    int index = this.m_comboBoxCurrentPart.SelectedIndex;

                    // The part is the one chosen in the combo box, not the row; a text shows only
                    // one row, for that part.
                    if (e.RowIndex != -1 && geotext[index] != null)
                    {
                        if (e.ColumnIndex == 1)
                        {
                            geotext[index].X = (double)e.Value;
                        }
                        else if (e.ColumnIndex == 2)
                        {
                            geotext[index].Y = (double)e.Value;
                        }
                    }

                }
            }
            catch
            {
            }

        }
        /// <summary>
        /// CellValue为虚拟模式时获取需要的Value的函数
        /// </summary>
        private void DataGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Column 0 is the 1-based vertex number built from the row index, e.g. row 0 shows
                // 1 and row 7 shows 8; it is never read from the geometry.
                if (e.ColumnIndex == 0 && e.RowIndex != -1)
                {
                    e.Value = e.RowIndex + 1;
                }
                else if (e.ColumnIndex >= 1 && e.RowIndex != -1)
                {
                    // Columns 1 and up are the numeric columns, so the cast to
                    // DataGridViewNumbricTextBoxCell is expected to succeed; if it does not,
                    // numCell is null and the catch below leaves the cell empty.
                    DataGridViewCell cell = this.m_dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    var numCell = cell as DataGridViewNumbricTextBoxCell;
                    // DecimalDigits is set to 15 on every request, before the value is formatted.
                    numCell.DecimalDigits = 15;
                    if (this.m_currentGeometry is GeoRegion)
                    {
                        GeoRegion tempRegion = this.m_currentGeometry as GeoRegion; // 面
                        int partindex = this.m_comboBoxCurrentPart.SelectedIndex;
                        Point2Ds vertices = tempRegion[partindex];

                        if (e.ColumnIndex == 1)
                        {
                            // An unselected cell shows the coordinate as a string cut to
                            // GlobalParameters.DecimalPlaces, while the selected cell gets the raw
                            // double, so the value offered for editing keeps full precision and
                            // pushing it back does not lose digits.
                            if (!numCell.Selected)
                            {
                                e.Value = numCell.GetLimitDigitString(vertices[e.RowIndex].X, SuperMap.Desktop.GlobalParameters.DecimalPlaces);
                            }
                            else
                            {
                                e.Value = vertices[e.RowIndex].X;
                            }
                        }
                        else if (e.ColumnIndex == 2)
                        {
                            if (!numCell.Selected)
                            {
                                e.Value = numCell.GetLimitDigitString(vertices[e.RowIndex].Y, SuperMap.Desktop.GlobalParameters.DecimalPlaces);
                            }
                            else
                            {
                                e.Value = vertices[e.RowIndex].Y;
                            }
                        }
                    }
                    else if (this.m_currentGeometry is GeoLine)
                    {
                        GeoLine tempLine = this.m_currentGeometry as GeoLine;
                        int partindex = this.m_comboBoxCurrentPart.SelectedIndex;
                        Point2Ds vertices = tempLine[partindex];

                        if (e.ColumnIndex == 1)
                        {
                            if (!numCell.Selected)
                            {
                                e.Value = numCell.GetLimitDigitString(vertices[e.RowIndex].X, SuperMap.Desktop.GlobalParameters.DecimalPlaces);
                            }
                            else
                            {
                                e.Value = vertices[e.RowIndex].X;
                            }
                        }
                        else if (e.ColumnIndex == 2)
                        {
                            if (!numCell.Selected)
                            {
                                e.Value = numCell.GetLimitDigitString(vertices[e.RowIndex].Y, SuperMap.Desktop.GlobalParameters.DecimalPlaces);
                            }
                            else
                            {
                                e.Value = vertices[e.RowIndex].Y;
                            }
                        }
                    }

                    else if (this.m_currentGeometry is GeoRegion3D)
                    {
                        GeoRegion3D tempRegion = this.m_currentGeometry as GeoRegion3D; // 面
                        int partindex = this.m_comboBoxCurrentPart.SelectedIndex;
                        Point3Ds vertices = tempRegion[partindex];

                        // For 3D regions column 3 shows Z; for GeoLineM the same column shows M.
                        if (e.ColumnIndex == 1)
                        {
                            if (!numCell.Selected)
                            {
                                e.Value = numCell.GetLimitDigitString(vertices[e.RowIndex].X, SuperMap.Desktop.GlobalParameters.DecimalPlaces);
                            }
                            else
                            {
                                e.Value = vertices[e.RowIndex].X;
                            }
                        }
                        else if (e.ColumnIndex == 2)
                        {
                            if (!numCell.Selected)
                            {
                                e.Value = numCell.GetLimitDigitString(vertices[e.RowIndex].Y, SuperMap.Desktop.GlobalParameters.DecimalPlaces);
                            }
                            else
                            {
                                e.Value = vertices[e.RowIndex].Y;
                            }
                        }
                        else if (e.ColumnIndex == 3)
                        {
                            if (!numCell.Selected)
                            {
                                e.Value = numCell.GetLimitDigitString(vertices[e.RowIndex].Z, SuperMap.Desktop.GlobalParameters.DecimalPlaces);
                            }
                            else
                            {
                                e.Value = vertices[e.RowIndex].Z;
                            }
                        }
                    }
                    else if (this.m_currentGeometry is GeoLine3D)
                    {

                        GeoLine3D geoline3d = this.m_currentGeometry as GeoLine3D;
                        int partindex = this.m_comboBoxCurrentPart.SelectedIndex;
                        Point3Ds vertices = geoline3d[partindex];

                        if (e.ColumnIndex == 1)
                        {
                            if (!numCell.Selected)
                            {
                                e.Value = numCell.GetLimitDigitString(vertices[e.RowIndex].X, SuperMap.Desktop.GlobalParameters.DecimalPlaces);
                            }
                            else
                            {
                                e.Value = vertices[e.RowIndex].X;
                            }
                        }
                        else if (e.ColumnIndex == 2)
                        {
                            if (!numCell.Selected)
                            {
                                e.Value = numCell.GetLimitDigitString(vertices[e.RowIndex].Y, SuperMap.Desktop.GlobalParameters.DecimalPlaces);
                            }
                            else
                            {
                                e.Value = vertices[e.RowIndex].Y;
                            }
                        }
                        else if (e.ColumnIndex == 3)
                        {
                            if (!numCell.Selected)
                            {
                                e.Value = numCell.GetLimitDigitString(vertices[e.RowIndex].Z, SuperMap.Desktop.GlobalParameters.DecimalPlaces);
                            }
                            else
                            {
                                e.Value = vertices[e.RowIndex].Z;
                            }
                        }
                    }

                    else if (this.m_currentGeometry is GeoLineM)
                    {
                        GeoLineM geoline = this.m_currentGeometry as GeoLineM;
                        int partindex = this.m_comboBoxCurrentPart.SelectedIndex;
                        PointMs vertices = geoline[partindex];

                        if (e.ColumnIndex == 1)
                        {
                            if (!numCell.Selected)
                            {
                                e.Value = numCell.GetLimitDigitString(vertices[e.RowIndex].X, SuperMap.Desktop.GlobalParameters.DecimalPlaces);
                            }
                            else
                            {
                                e.Value = vertices[e.RowIndex].X;
                            }
                        }
                        else if (e.ColumnIndex == 2)
                        {
                            if (!numCell.Selected)
                            {
                                e.Value = numCell.GetLimitDigitString(vertices[e.RowIndex].Y, SuperMap.Desktop.GlobalParameters.DecimalPlaces);
                            }
                            else
                            {
                                e.Value = vertices[e.RowIndex].Y;
                            }
                        }
                        else if (e.ColumnIndex == 3)
                        {
                            if (!numCell.Selected)
                            {
                                e.Value = numCell.GetLimitDigitString(vertices[e.RowIndex].M, SuperMap.Desktop.GlobalParameters.DecimalPlaces);
                            }
                            else
                            {
                                e.Value = vertices[e.RowIndex].M;
                            }
                        }
                    }

                    else if (m_currentGeometry is GeoText)
                    {
                        GeoText geotext = m_currentGeometry as GeoText;
                        int partindex = m_comboBoxCurrentPart.SelectedIndex;
                        // Text shows a single row, the part chosen in the combo box, as on push.
                        TextPart geopoint = geotext[partindex];

                        if (e.ColumnIndex == 1)
                        {
                            if (!numCell.Selected)
                            {
                                e.Value = numCell.GetLimitDigitString(geopoint.X, SuperMap.Desktop.GlobalParameters.DecimalPlaces);

                            }
                            else
                            {
                                e.Value = geopoint.X;
                            }
                        }
                        else if (e.ColumnIndex == 2)
                        {
                            if (!numCell.Selected)
                            {
                                e.Value = numCell.GetLimitDigitString(geopoint.Y, SuperMap.Desktop.GlobalParameters.DecimalPlaces);
                            }
                            else
                            {
                                e.Value = geopoint.Y;
                            }
                        }
                    }

                    else if (this.m_currentGeometry is GeoPoint)
                    {
                        GeoPoint geopont = this.m_currentGeometry as GeoPoint;

                        // A point has one row and no part, so only the column index is used.
                        if (e.ColumnIndex == 1)
                        {
                            if (!numCell.Selected)
                            {
                                e.Value = numCell.GetLimitDigitString(geopont.X, SuperMap.Desktop.GlobalParameters.DecimalPlaces);
                            }
                            else
                            {
                                e.Value = geopont.X;
                            }
                        }
                        else if (e.ColumnIndex == 2)
                        {
                            if (!numCell.Selected)
                            {
                                e.Value = numCell.GetLimitDigitString(geopont.Y, SuperMap.Desktop.GlobalParameters.DecimalPlaces);
                            }
                            else
                            {
                                e.Value = geopont.Y;
                            }
                        }
                    }

                    else if (this.m_currentGeometry is GeoPoint3D)
                    {
                        GeoPoint3D geopont = this.m_currentGeometry as GeoPoint3D;

                        if (e.ColumnIndex == 1)
                        {
                            if (!numCell.Selected)
                            {
                                e.Value = numCell.GetLimitDigitString(geopont.X, SuperMap.Desktop.GlobalParameters.DecimalPlaces);
                            }
                            else
                            {
                                e.Value = geopont.X;
                            }
                        }
                        else if (e.ColumnIndex == 2)
                        {
                            if (!numCell.Selected)
                            {
                                e.Value = numCell.GetLimitDigitString(geopont.Y, SuperMap.Desktop.GlobalParameters.DecimalPlaces);
                            }
                            else
                            {
                                e.Value = geopont.Y;
                            }
                        }
                        else if (e.ColumnIndex == 3)
                        {
                            if (!numCell.Selected)
                            {
                                e.Value = numCell.GetLimitDigitString(geopont.Z, SuperMap.Desktop.GlobalParameters.DecimalPlaces);
                            }
                            else
                            {
                                e.Value = geopont.Z;
                            }
                        }
                    }
                }

            }
            catch
            {
            }
        }
        /// <summary>
        /// Handling DataError at all keeps the grid from showing its default error dialog when a
        /// cell value cannot be parsed or converted.
        /// </summary>
        private void DataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.Cancel = false;
        }

        /// <summary>
        /// Refreshes the edit buttons and tells listeners which vertex is current. It does nothing
        /// while m_isSelected is false. Only when the selection covers exactly one row does the
        /// event carry a point; for none or several rows CurrentNode stays null.
        /// </summary>
        private void m_dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_isSelected)
                {
                    this.EnableEditButton();
                    CurrentNodeChangedEventArgs args = new CurrentNodeChangedEventArgs();
                    Geometry gp = null;

                    // Several cells of one row count as one row, e.g. selecting X and Y of row 3
                    // gives the list {3}.
                    m_selectedRows.Clear();
                    foreach (DataGridViewCell cell in this.m_dataGridView.SelectedCells)
                    {
                        if (!m_selectedRows.Contains(cell.RowIndex))
                        {
                            m_selectedRows.Add(cell.RowIndex);
                        }
                    }

                    if (m_selectedRows.Count == 1)
                    {
                        // The selected row is the vertex index within the part chosen in the combo
                        // box.
                        int selectedIndex = m_selectedRows[0];
                        if (this.m_currentGeometry is GeoRegion)
                        {
                            GeoRegion tempRegion = this.m_currentGeometry as GeoRegion; // 面
                            int partindex = this.m_comboBoxCurrentPart.SelectedIndex;
                            Point2Ds vertices = tempRegion[partindex];
                            // A new 2D point is built from the vertex, so listeners receive a
                            // separate geometry rather than a piece of m_currentGeometry.
                            gp = new GeoPoint(vertices[selectedIndex].X, vertices[selectedIndex].Y);
                        }
                        else if (this.m_currentGeometry is GeoLine)
                        {
                            GeoLine geoline = this.m_currentGeometry as GeoLine;
                            int partindex = this.m_comboBoxCurrentPart.SelectedIndex;
                            Point2Ds pnts = geoline[partindex];
                            gp = new GeoPoint(pnts[selectedIndex].X, pnts[selectedIndex].Y);
                        }

                        else if (this.m_currentGeometry is GeoRegion3D)
                        {
                            GeoRegion3D tempRegion = this.m_currentGeometry as GeoRegion3D; // 面
                            int partindex = this.m_comboBoxCurrentPart.SelectedIndex;
                            Point3Ds vertices = tempRegion[partindex];
                            gp = new GeoPoint3D(vertices[selectedIndex].X, vertices[selectedIndex].Y, vertices[selectedIndex].Z);
                        }
                        else if (this.m_currentGeometry is GeoLine3D)
                        {
                            GeoLine3D geoline3d = this.m_currentGeometry as GeoLine3D;
                            int partindex = this.m_comboBoxCurrentPart.SelectedIndex;
                            Point3Ds pnts = geoline3d[partindex];
                            gp = new GeoPoint3D(pnts[selectedIndex].X, pnts[selectedIndex].Y, pnts[selectedIndex].Z);
                        }

                        else if (this.m_currentGeometry is GeoLineM)
                        {
                            GeoLineM geoline = this.m_currentGeometry as GeoLineM;
                            int partindex = this.m_comboBoxCurrentPart.SelectedIndex;
                            PointMs pnts = geoline[partindex];
                            // M is dropped here; the current node of a GeoLineM is reported as a
                            // plain 2D point.
                            gp = new GeoPoint(pnts[selectedIndex].X, pnts[selectedIndex].Y);
                        }

                        else if (this.m_currentGeometry is GeoText)
                        {
                            GeoText geotext = this.m_currentGeometry as GeoText;
                            int partindex = this.m_comboBoxCurrentPart.SelectedIndex;
                            gp = new GeoPoint(geotext[partindex].X, geotext[partindex].Y);

                        }
                        else if (this.m_currentGeometry is GeoPoint)
                        {
                            GeoPoint point = this.m_currentGeometry as GeoPoint;
                            gp = new GeoPoint(point.X, point.Y);

                        }
                        else if (this.m_currentGeometry is GeoPoint3D)
                        {
                            GeoPoint3D point = this.m_currentGeometry as GeoPoint3D;
                            gp = new GeoPoint3D(point.X, point.Y, point.Z);
                        }

                        args.CurrentNode = gp;
                    }
                    // Handlers run synchronously here and gp is disposed right after, so a
                    // listener that needs the point later must copy it during the call.
                    this.RaiseCurrentNodeChangedEvent(args);
                    // Forces a repaint so the Paint handler can draw or remove the corner marks
                    // for the new selection.
                    this.m_dataGridView.Invalidate();

                    if (gp != null)
                    {
                        gp.Dispose();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Draws marks on the selected row while the control is editable and exactly one whole row
        /// is selected.
        /// </summary>
        private void m_dataGridView_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // 当选中一行的时候画此行可编辑单元格的列线
                if (m_dataGridView.SelectedRows.Count == 1 && this.m_isEditable == true)
                {
                    // The pen is 3 pixels wide, so each mark is a thick black stroke.
                    Pen pen = new Pen(Color.Black, 3.0f);
                    foreach (DataGridViewCell c in m_dataGridView.SelectedRows[0].Cells)
                    {
                        // 当为编辑状态并且为第一列时不画列线
                        if (c.ColumnIndex != 0)
                        {
                            // Rectangle of the cell as displayed, with partial cells allowed by
                            // passing false.
                            Rectangle Rect = m_dataGridView.GetCellDisplayRectangle(c.ColumnIndex, c.RowIndex, false);
                            // The two lines cross at the cell's bottom-right corner: the vertical
                            // one from 5 pixels above to 4 below it and the horizontal one from 5
                            // pixels left to 4 right, e.g. a corner at (200, 40) gets lines
                            // (199,35)-(199,44) and (195,39)-(204,39).
                            e.Graphics.DrawLine(pen, new Point(Rect.Right - 1, Rect.Bottom - 5), new Point(Rect.Right - 1, Rect.Bottom + 4));
                            e.Graphics.DrawLine(pen, new Point(Rect.Right - 5, Rect.Bottom - 1), new Point(Rect.Right + 4, Rect.Bottom - 1));
                        }
                    }
                    // The pen is disposed after all cells are drawn; if drawing throws, the catch
                    // skips this step.
                    if (pen != null)
                    {
                        pen.Dispose();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Throws away all unsaved vertex changes: the working clone is released and replaced with
        /// a new clone of Geometry, then FillVertexInfoData rebuilds columns, counters, parts and
        /// the Apply and Reset states from it.
        /// </summary>
        private void m_buttonResume_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.m_currentGeometry != null)
                {
                    this.m_currentGeometry.Dispose();
                }
                // 当点击还原按钮,Geometry不变,当前几何对象更改为与Geometry一样
                m_currentGeometry = this.Geometry.Clone();
                this.FillVertexInfoData();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Applies the edited vertices through SaveVertexInfoData; any exception is swallowed so
        /// the button click never fails visibly.
        /// </summary>
        private void m_buttonApply_Click(object sender, EventArgs e)
        {
            try
            {
                this.SaveVertexInfoData();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Appends a vertex at (0, 0) (Z and M also 0) to the end of the chosen part, adds one to
        /// the total count, refills the rows and selects the new last row together with the rows
        /// selected before. Points and texts match none of the type checks and get no vertex.
        /// </summary>
        private void m_buttonAddNode_Click(object sender, EventArgs e)
        {
            try
            {
                // Selection events are suppressed while rows are cleared and reselected; the flag
                // is set again just before the last row is selected and also after the try block,
                // so it never stays false after an exception.
                this.m_isSelected = false;
                // Row indexes stay valid after the refill because the new vertex is appended after
                // them.
                List<int> selectRowIndexs = new List<int>();
                foreach (DataGridViewRow dataGridViewRow in m_dataGridView.SelectedRows)
                {
                    selectRowIndexs.Add(dataGridViewRow.Index);
                }
                int partIndex = m_comboBoxCurrentPart.SelectedIndex;
                if (m_currentGeometry.Type == GeometryType.GeoRegion)
                {
                    GeoRegion tempRegion = m_currentGeometry as GeoRegion;
                    tempRegion[partIndex].Add(new Point2D(0, 0));
                    // The total count is kept by adjusting the text box rather than recounting,
                    // e.g. "9" becomes "10".
                    this.m_textBoxTotalNodeCount.Text = (Convert.ToInt32(this.m_textBoxTotalNodeCount.Text) + 1).ToString();
                    this.FillPoint2Ds(tempRegion[partIndex].Count);
                }
                if (this.m_currentGeometry.Type == GeometryType.GeoRegion3D)
                {
                    GeoRegion3D tempRegion = this.m_currentGeometry as GeoRegion3D;
                    tempRegion[partIndex].Add(new Point3D(0, 0, 0));
                    this.m_textBoxTotalNodeCount.Text = (Convert.ToInt32(this.m_textBoxTotalNodeCount.Text) + 1).ToString();
                    this.FillPoint3Ds(tempRegion[partIndex], true);
                }
                if (this.m_currentGeometry.Type == GeometryType.GeoLineM)
                {
                    GeoLineM geoline = this.m_currentGeometry as GeoLineM;
                    geoline[partIndex].Add(new PointM(0, 0, 0));
                    this.m_textBoxTotalNodeCount.Text = (Convert.ToInt32(this.m_textBoxTotalNodeCount.Text) + 1).ToString();
                    this.FillPointMs(geoline[partIndex]);
                }
                if (this.m_currentGeometry.Type == GeometryType.GeoLine)
                {
                    GeoLine geoline = this.m_currentGeometry as GeoLine;
                    geoline[partIndex].Add(new Point2D(0, 0));
                    this.m_textBoxTotalNodeCount.Text = (Convert.ToInt32(this.m_textBoxTotalNodeCount.Text) + 1).ToString();
                    this.FillPoint2Ds(geoline[partIndex].Count);
                }
                if (this.m_currentGeometry.Type == GeometryType.GeoLine3D)
                {
                    GeoLine3D geoline = this.m_currentGeometry as GeoLine3D;
                    geoline[partIndex].Add(new Point3D(0, 0, 0));
                    this.m_textBoxTotalNodeCount.Text = (Convert.ToInt32(this.m_textBoxTotalNodeCount.Text) + 1).ToString();
                    this.FillPoint3Ds(geoline[partIndex], false);
                }

                // After the refill the last row is the new vertex, e.g. a part of 4 vertices now
                // has rows 0 to 4 and row 4 is added to the selection.
                selectRowIndexs.Add(m_dataGridView.Rows.Count - 1);

                m_dataGridView.ClearSelection();
                for (int i = 0; i < selectRowIndexs.Count; i++)
                {
                    // Only the final Selected assignment runs with m_isSelected true, so the
                    // selection handler fires once with the whole selection in place.
                    if (i == selectRowIndexs.Count - 1)
                    {
                        m_isSelected = true;
                    }
                    m_dataGridView.Rows[selectRowIndexs[i]].Selected = true;
                }
                if (m_dataGridView.RowCount > 0)
                {
                    // Scrolls so the new vertex is the top visible row.
                    m_dataGridView.FirstDisplayedScrollingRowIndex = m_dataGridView.RowCount - 1;
                }

                // Marks the geometry as changed, which enables Apply and Reset.
                this.SetModifyed(true);
            }
            catch
            {

            }
            m_isSelected = true;
        }

        /// <summary>
        /// Duplicates the selected vertex in place: the copy is inserted at the selected index and
        /// the original moves one row down. With vertices A, B, C, D and row 2 selected the part
        /// becomes A, B, C, C, D, and row 3, the original C, is selected afterwards.
        /// </summary>
        private void m_buttonInsertNode_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_isSelected = false;
                // The top visible row is remembered so the grid can be scrolled back after the
                // rows are rebuilt.
                int previousFirstRowIndex = this.m_dataGridView.FirstDisplayedCell.RowIndex;
                int partIndex = this.m_comboBoxCurrentPart.SelectedIndex;
                // EnableEditButton enables this button only for exactly one selected row, which is
                // read from m_selectedRows here.
                int selectedRowIndex = -1;
                if (this.m_selectedRows.Count == 1)
                {
                    selectedRowIndex = this.m_selectedRows[0];
                }
                if (this.m_currentGeometry.Type == GeometryType.GeoRegion)
                {
                    GeoRegion tempRegion = this.m_currentGeometry as GeoRegion;
                    tempRegion[partIndex].Insert(selectedRowIndex, new Point2D(tempRegion[partIndex][selectedRowIndex].X, tempRegion[partIndex][selectedRowIndex].Y));
                    this.m_textBoxTotalNodeCount.Text = (Convert.ToInt32(this.m_textBoxTotalNodeCount.Text) + 1).ToString();
                    this.FillPoint2Ds(tempRegion[partIndex].Count);
                }
                if (this.m_currentGeometry.Type == GeometryType.GeoRegion3D)
                {
                    GeoRegion3D tempRegion = this.m_currentGeometry as GeoRegion3D;
                    tempRegion[partIndex].Insert(selectedRowIndex, new Point3D(tempRegion[partIndex][selectedRowIndex].X, tempRegion[partIndex][selectedRowIndex].Y, tempRegion[partIndex][selectedRowIndex].Z));
                    this.m_textBoxTotalNodeCount.Text = (Convert.ToInt32(this.m_textBoxTotalNodeCount.Text) + 1).ToString();
                    this.FillPoint3Ds(tempRegion[partIndex], true);
                }
                if (this.m_currentGeometry.Type == GeometryType.GeoLineM)
                {
                    GeoLineM geoline = this.m_currentGeometry as GeoLineM;
                    geoline[partIndex].Insert(selectedRowIndex, new PointM(geoline[partIndex][selectedRowIndex].X, geoline[partIndex][selectedRowIndex].Y, geoline[partIndex][selectedRowIndex].M));
                    this.m_textBoxTotalNodeCount.Text = (Convert.ToInt32(this.m_textBoxTotalNodeCount.Text) + 1).ToString();
                    this.FillPointMs(geoline[partIndex]);
                }
                if (this.m_currentGeometry.Type == GeometryType.GeoLine)
                {
                    GeoLine geoline = this.m_currentGeometry as GeoLine;
                    geoline[partIndex].Insert(selectedRowIndex, new Point2D(geoline[partIndex][selectedRowIndex].X, geoline[partIndex][selectedRowIndex].Y));
                    this.m_textBoxTotalNodeCount.Text = (Convert.ToInt32(this.m_textBoxTotalNodeCount.Text) + 1).ToString();
                    this.FillPoint2Ds(geoline[partIndex].Count);
                }
                if (this.m_currentGeometry.Type == GeometryType.GeoLine3D)
                {
                    GeoLine3D geoline = this.m_currentGeometry as GeoLine3D;
                    geoline[partIndex].Insert(selectedRowIndex, new Point3D(geoline[partIndex][selectedRowIndex].X, geoline[partIndex][selectedRowIndex].Y, geoline[partIndex][selectedRowIndex].Z));
                    this.m_textBoxTotalNodeCount.Text = (Convert.ToInt32(this.m_textBoxTotalNodeCount.Text) + 1).ToString();
                    this.FillPoint3Ds(geoline[partIndex], false);
                }

                // m_isSelected is set back before the new selection so the selection handler runs
                // once for row selectedRowIndex + 1.
                m_dataGridView.ClearSelection();
                this.m_isSelected = true;
                this.m_dataGridView.Rows[selectedRowIndex + 1].Selected = true;
                // The scroll position is only restored when that row still exists.
                if (previousFirstRowIndex < this.m_dataGridView.RowCount)
                {
                    this.m_dataGridView.FirstDisplayedScrollingRowIndex = previousFirstRowIndex;
                }




                this.SetModifyed(true);
            }
            catch
            {
            }
            // Makes sure selection handling is enabled again even when the try block failed.
            this.m_isSelected = true;
        }

        /// <summary>
        /// Removes every selected row's vertex from the chosen part, lowers the total count by the
        /// number removed, refills the rows and keeps the previous scroll position when possible.
        /// </summary>
        private void m_buttonDeleteNode_Click(object sender, EventArgs e)
        {
            try
            {
                int previousFirstRowIndex = this.m_dataGridView.FirstDisplayedCell.RowIndex;
                int partIndex = this.m_comboBoxCurrentPart.SelectedIndex;

                // Rows come back sorted by ascending index, which the backwards loops below rely
                // on.
                List<DataGridViewRow> rows = this.SerialSelectedRows();

                if (this.m_currentGeometry.Type == GeometryType.GeoRegion)
                {
                    GeoRegion tempRegion = this.m_currentGeometry as GeoRegion;
                    // Removing from the highest index down keeps the lower indexes valid, e.g.
                    // deleting rows 1 and 3 from A, B, C, D, E removes index 3 first (A, B, C, E)
                    // and then index 1 (A, C, E).
                    for (int i = rows.Count - 1; i >= 0; i--)
                    {
                        tempRegion[partIndex].Remove(rows[i].Index);
                    }
                    // e.g. a total of "9" with two rows deleted becomes "7".
                    this.m_textBoxTotalNodeCount.Text = (Convert.ToInt32(this.m_textBoxTotalNodeCount.Text) - rows.Count).ToString();
                    this.FillPoint2Ds(tempRegion[partIndex].Count);
                }
                if (this.m_currentGeometry.Type == GeometryType.GeoRegion3D)
                {
                    GeoRegion3D tempRegion = this.m_currentGeometry as GeoRegion3D;
                    for (int i = rows.Count - 1; i >= 0; i--)
                    {
                        tempRegion[partIndex].Remove(rows[i].Index);
                    }
                    this.m_textBoxTotalNodeCount.Text = (Convert.ToInt32(this.m_textBoxTotalNodeCount.Text) - rows.Count).ToString();
                    this.FillPoint3Ds(tempRegion[partIndex], true);
                }
                if (this.m_currentGeometry.Type == GeometryType.GeoLineM)
                {
                    GeoLineM geoline = this.m_currentGeometry as GeoLineM;
                    for (int i = rows.Count - 1; i >= 0; i--)
                    {
                        geoline[partIndex].Remove(rows[i].Index);
                    }
                    this.m_textBoxTotalNodeCount.Text = (Convert.ToInt32(this.m_textBoxTotalNodeCount.Text) - rows.Count).ToString();
                    this.FillPointMs(geoline[partIndex]);
                }
                if (this.m_currentGeometry.Type == GeometryType.GeoLine)
                {
                    GeoLine geoline = this.m_currentGeometry as GeoLine;
                    for (int i = rows.Count - 1; i >= 0; i--)
                    {
                        geoline[partIndex].Remove(rows[i].Index);
                    }
                    this.m_textBoxTotalNodeCount.Text = (Convert.ToInt32(this.m_textBoxTotalNodeCount.Text) - rows.Count).ToString();
                    this.FillPoint2Ds(geoline[partIndex].Count);
                }
                if (this.m_currentGeometry.Type == GeometryType.GeoLine3D)
                {
                    GeoLine3D geoline = this.m_currentGeometry as GeoLine3D;
                    for (int i = rows.Count - 1; i >= 0; i--)
                    {
                        geoline[partIndex].Remove(rows[i].Index);
                    }
                    this.m_textBoxTotalNodeCount.Text = (Convert.ToInt32(this.m_textBoxTotalNodeCount.Text) - rows.Count).ToString();
                    this.FillPoint3Ds(geoline[partIndex], false);
                }

                // Restores the former top row only if it still exists after the deletion.
                if (previousFirstRowIndex < this.m_dataGridView.RowCount)
                {
                    this.m_dataGridView.FirstDisplayedScrollingRowIndex = previousFirstRowIndex;
                }
                this.SetModifyed(true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Refills the grid rows from the working clone for the part now selected; the combo index
        /// is the 0-based part index.
        /// </summary>
        private void ComboBoxCurrentPart_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.FillDataGridView(this.m_currentGeometry, this.m_comboBoxCurrentPart.SelectedIndex);
        }

        /// <summary>
        /// Hooks cell_ValueChanged on the numeric cell about to be edited in the X, Y or, when
        /// present, Z column, so typing in it marks the geometry as changed.
        /// </summary>
        private void m_dataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // 处理 dataGridView 节点信息
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == this.m_columnX.Index ||
                    e.ColumnIndex == this.m_columnY.Index ||
                    (this.m_columnZ != null && e.ColumnIndex == this.m_columnZ.Index))
                {
                    DataGridViewNumbricTextBoxCell cell = this.m_dataGridView[e.ColumnIndex, e.RowIndex] as DataGridViewNumbricTextBoxCell;
                    if (cell != null)
                    {
                        // Removing before adding keeps exactly one subscription per cell, however
                        // often the same cell is edited.
                        cell.ValueChanged -= new DataGridViewNumbricTextBoxCell.ValueChangedEventHandler(cell_ValueChanged);
                        cell.ValueChanged += new DataGridViewNumbricTextBoxCell.ValueChangedEventHandler(cell_ValueChanged);
                    }
                }
            }
        }

        /// <summary>
        /// Any value change in an edited numeric cell enables Apply and Reset.
        /// </summary>
        private void cell_ValueChanged(object sender, EventArgs e)
        {
            this.SetModifyed(true);
        }

        /// <summary>
        /// Commits the edit as soon as the current cell turns dirty, so the value reaches
        /// CellValuePushed without the user leaving the cell.
        /// </summary>
        private void m_dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            this.m_dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        #endregion

        #region 方法

        /// <summary>
        /// 改变UI翻译
        /// </summary>
        private void ProcessUIString()
        {
            this.m_labelCurrentPart.Text = ControlsResources.String_GeometryPropertyVertexInfoControl_LabelCurrentPart;
            m_labelPartCount.Text = ControlsResources.String_Label_PartCount_S;
            m_labelTotalNodeCount.Text = ControlsResources.String_Label_TotalNodeCount_T;
            m_labelGeometryType.Text = ControlsResources.String_Label_GeometryType;
            m_buttonApply.Text = SuperMap.Desktop.Properties.Resources.String_Button_Apply;
            m_groupBoxGeometryInfo.Text = ControlsResources.String_GeometryPropertyVertexInfoControl_GroupBoxGeometryInfo;
            m_groupBoxNodeInfo.Text = CoreResources.String_NodeInfo;
            m_buttonResume.Text = ControlsResources.String_Button_ReSet;
            m_buttonAddNode.Text = ControlsResources.String_GeometryPropertyVertexInfoControl_ButtonAdd;
            m_buttonDeleteNode.Text = ControlsResources.String_DeleteNode;
            m_buttonInsertNode.Text = ControlsResources.String_GeometryPropertyVertexInfoControl_ButtonInsert;
        }

        /// <summary>
        /// Releases the working clone when the control is disposed; exceptions are swallowed so the
        /// rest of disposal goes on.
        /// </summary>
        private void DisposeGeometry()
        {
            try
            {
                if (this.AutoDisposeGeometry)
                {
                    if (this.m_currentGeometry != null)
                    {
                        this.m_currentGeometry.Dispose();
                    }
                    if (this.m_currentGeometry != null)
                    {
                        this.m_currentGeometry.Dispose();
                    }
                }
                else
                {
                    if (this.m_currentGeometry != null)
                    {
                        this.m_currentGeometry.Dispose();
                    }

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces one coordinate of a 2D region vertex by inserting a new point at the row and
        /// removing the shifted old one. With A, B, C and row 1 edited, the insert gives A, B', B,
        /// C and removing index 2 gives A, B', C.
        /// </summary>
        private void RegionCellValuePushed(Point2Ds pnts, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex != -1)
                {
                    // The last row of the part is never written here, so an edit to it is not
                    // pushed into the vertices.
                    if (e.ColumnIndex == 1 && e.RowIndex != pnts.Count - 1)
                    {
                        Point2D pnt = new Point2D((double)e.Value, pnts[e.RowIndex].Y);
                        // Insert before remove keeps the list length from dropping during the
                        // swap, so the index stays in range.
                        pnts.Insert(e.RowIndex, pnt);
                        pnts.Remove(e.RowIndex + 1);

                    }
                    else if (e.ColumnIndex == 2 && e.RowIndex != pnts.Count - 1)
                    {
                        Point2D pnt = new Point2D(pnts[e.RowIndex].X, (double)e.Value);
                        pnts.Insert(e.RowIndex, pnt);
                        pnts.Remove(e.RowIndex + 1);
                    }
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Same insert-then-remove replacement as for 2D regions, with column 3 writing Z; the last
        /// row of the part is again not written.
        /// </summary>
        private void GeoRegion3DCellValuePushed(Point3Ds pnts, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex != -1)
                {
                    if (e.ColumnIndex == 1 && e.RowIndex != pnts.Count - 1)
                    {
                        Point3D pnt = new Point3D((double)e.Value, pnts[e.RowIndex].Y, pnts[e.RowIndex].Z);
                        pnts.Insert(e.RowIndex, pnt);
                        pnts.Remove(e.RowIndex + 1);
                    }
                    else if (e.ColumnIndex == 2 && e.RowIndex != pnts.Count - 1)
                    {
                        Point3D original = pnts[e.RowIndex];
                        Point3D pnt = new Point3D(original.X, (double)e.Value, pnts[e.RowIndex].Z);
                        pnts.Insert(e.RowIndex, pnt);
                        pnts.Remove(e.RowIndex + 1);
                    }
                    else if (e.ColumnIndex == 3 && e.RowIndex != pnts.Count - 1)
                    {
                        Point3D original = pnts[e.RowIndex];
                        Point3D pnt = new Point3D(original.X, pnts[e.RowIndex].Y, (double)e.Value);
                        pnts.Insert(e.RowIndex, pnt);
                        pnts.Remove(e.RowIndex + 1);
                    }
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces X or Y of a line vertex by inserting the new point at the row and removing the
        /// old one now at row + 1; unlike regions, every row, including the last, is written.
        /// </summary>
        private void GeoLineCellValuePushed(Point2Ds pnts, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex != -1)
                {
                    if (e.ColumnIndex == 1)
                    {
                        Point2D pnt = new Point2D((double)e.Value, pnts[e.RowIndex].Y);
                        pnts.Insert(e.RowIndex, pnt);
                        pnts.Remove(e.RowIndex + 1);

                    }
                    else if (e.ColumnIndex == 2)
                    {
                        Point2D pnt = new Point2D(pnts[e.RowIndex].X, (double)e.Value);
                        pnts.Insert(e.RowIndex, pnt);
                        pnts.Remove(e.RowIndex + 1);
                    }
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// 3D line version of the same replacement, with column 3 writing Z and every row allowed.
        /// </summary>
        private void GeoLine3DCellValuePushed(Point3Ds pnts, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex != -1)
                {
                    if (e.ColumnIndex == 1)
                    {
                        Point3D pnt = new Point3D((double)e.Value, pnts[e.RowIndex].Y, pnts[e.RowIndex].Z);
                        pnts.Insert(e.RowIndex, pnt);
                        pnts.Remove(e.RowIndex + 1);
                    }
                    else if (e.ColumnIndex == 2)
                    {
                        Point3D original = pnts[e.RowIndex];
                        Point3D pnt = new Point3D(original.X, (double)e.Value, pnts[e.RowIndex].Z);
                        pnts.Insert(e.RowIndex, pnt);
                        pnts.Remove(e.RowIndex + 1);
                    }
                    else if (e.ColumnIndex == 3)
                    {
                        Point3D original = pnts[e.RowIndex];
                        Point3D pnt = new Point3D(original.X, pnts[e.RowIndex].Y, (double)e.Value);
                        pnts.Insert(e.RowIndex, pnt);
                        pnts.Remove(e.RowIndex + 1);
                    }
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Measured-line version: the rebuilt PointM keeps the other two values of X, Y and M and
        /// takes the pushed value for the edited column.
        /// </summary>
        private void GeoLineMCellValuePushed(PointMs pntMs, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex != -1)
                {
                    if (e.ColumnIndex == 1)
                    {
                        PointM pnt = new PointM((double)e.Value, pntMs[e.RowIndex].Y, pntMs[e.RowIndex].M);
                        pntMs.Insert(e.RowIndex, pnt);
                        pntMs.Remove(e.RowIndex + 1);

                    }
                    else if (e.ColumnIndex == 2)
                    {
                        PointM origin = pntMs[e.RowIndex];
                        PointM pnt = new PointM(origin.X, (double)e.Value, pntMs[e.RowIndex].M);
                        pntMs.Insert(e.RowIndex, pnt);
                        pntMs.Remove(e.RowIndex + 1);
                    }
                    else if (e.ColumnIndex == 3)
                    {
                        PointM origin = pntMs[e.RowIndex];
                        PointM pnt = new PointM(origin.X, pntMs[e.RowIndex].Y, (double)e.Value);
                        pntMs.Insert(e.RowIndex, pnt);
                        pntMs.Remove(e.RowIndex + 1);
                    }
                }

            }
            catch
            {
            }
        }

        #endregion 方法

        #region 控件界面功能相关

        /// <summary>
        /// 填充控件信息
        /// </summary>
        private void FillVertexInfoData()
        {
            // Rebuilds the whole display from Geometry: disables Apply and Reset, drops all
            // columns, refills the part list, re-clones the working copy, sets the enabled state
            // of the counters, creates the columns for the type and fills the counts. Exceptions
            // are written as a stack trace to the application output.
            try
            {
                // A freshly loaded geometry has no pending changes, so Apply and Reset start
                // disabled.
                this.m_buttonResume.Enabled = false;
                this.m_buttonApply.Enabled = false;
                this.m_dataGridView.Columns.Clear();
                // The part list is built from the working copy before it is replaced, so that copy
                // must already hold a clone of the same Geometry.
                this.FillCurrentPartComboBox();
                // All editing works on this clone, so Geometry stays untouched until
                // SaveVertexInfoData hands on a further copy. The caller's clone is released first.
                this.m_currentGeometry.Dispose();
                this.m_currentGeometry = this.Geometry.Clone();

                // 通用属性相关设置 部件数 和 结点总数
                if (m_currentGeometry.Type == GeometryType.GeoPoint || m_currentGeometry.Type == GeometryType.GeoPoint3D)
                {
                    // Points have no parts and no separate vertex count, so counters and part
                    // selection are disabled; texts keep part selection but not the total count.
                    m_textBoxTotalNodeCount.Enabled = false;
                    m_textBoxPartCount.Enabled = false;
                    m_comboBoxCurrentPart.Enabled = false;
                }
                else if (m_currentGeometry.Type == GeometryType.GeoText)
                {
                    m_textBoxTotalNodeCount.Enabled = false;
                    m_textBoxPartCount.Enabled = true;
                    m_comboBoxCurrentPart.Enabled = true;
                }
                else
                {
                    m_textBoxTotalNodeCount.Enabled = true;
                    m_textBoxPartCount.Enabled = true;
                    m_comboBoxCurrentPart.Enabled = true;
                }

                // The type box shows a readable name for the geometry type rather than the enum
                // value.
                this.m_textBoxGeometryType.Text = SuperMap.Desktop.CommonToolkit.GeometryTypeWrap.GetGeometryTypeName(m_currentGeometry.Type);

                // 1 GeoRegion
                if (this.m_currentGeometry is GeoRegion)
                {
                    GeoRegion geoRegion = this.m_currentGeometry as GeoRegion;
                    // 设置 DataGridView2D 表头
                    this.SetGeometry2DColumns();

                    // 计算结点总数
                    int totalCount = 0;
                    // The total count adds up the vertices of every part, e.g. parts of 5 and 4
                    // vertices give 9.
                    for (int i = 0; i < geoRegion.PartCount; i++)
                    {
                        totalCount += geoRegion[i].Count;
                    }

                    // 设置 结点总数 和 部件数量
                    this.m_textBoxTotalNodeCount.Text = totalCount.ToString();
                    this.m_textBoxPartCount.Text = geoRegion.PartCount.ToString();
                }

                // 2 GeoLine
                else if (this.m_currentGeometry is GeoLine)
                {
                    GeoLine geoLine = this.m_currentGeometry as GeoLine;
                    // 设置 DataGridView2D 表头
                    this.SetGeometry2DColumns();

                    // 计算结点总数
                    int totalCount = 0;
                    for (int i = 0; i < geoLine.PartCount; i++)
                    {
                        totalCount += geoLine[i].Count;
                    }

                    // 设置 结点总数 和 部件数量
                    this.m_textBoxTotalNodeCount.Text = totalCount.ToString();
                    this.m_textBoxPartCount.Text = geoLine.PartCount.ToString();
                }

                // 3 GeoLine3D
                else if (this.m_currentGeometry is GeoLine3D)
                {
                    GeoLine3D geoline3d = this.m_currentGeometry as GeoLine3D;
                    // 设置 DataGridView3D 表头
                    this.SetGeometry3DColumns();

                    // 计算结点总数
                    int totalCount = 0;
                    for (int i = 0; i < geoline3d.PartCount; i++)
                    {
                        totalCount += geoline3d[i].Count;
                    }
                    // 设置 结点总数 和 部件数量
                    this.m_textBoxTotalNodeCount.Text = totalCount.ToString();
                    this.m_textBoxPartCount.Text = geoline3d.PartCount.ToString();
                }

                // 4 GeoRegion3D
                if (this.m_currentGeometry is GeoRegion3D)
                {
                    GeoRegion3D geoRegion = this.m_currentGeometry as GeoRegion3D;
                    // 设置 DataGridView 表头
                    this.SetGeometry3DColumns();

                    // 计算结点总数
                    int totalCount = 0;
                    for (int i = 0; i < geoRegion.PartCount; i++)
                    {
                        totalCount += geoRegion[i].Count;
                    }

                    // 设置 结点总数 和 部件数量
                    this.m_textBoxTotalNodeCount.Text = totalCount.ToString();
                    this.m_textBoxPartCount.Text = geoRegion.PartCount.ToString();
                }
                // 5 GeoText
                else if (this.m_currentGeometry is GeoText)
                {
                    GeoText geotext = this.m_currentGeometry as GeoText;
                    this.SetGeometry2DColumns();

                    // A text shows one row for the chosen part, so a text with parts always gets
                    // exactly one row.
                    if (geotext.PartCount > 0)
                    {
                        m_dataGridView.Rows.Clear();
                        m_dataGridView.RowCount = 1;
                    }

                }


                // 6 GeoPoint
                else if (this.m_currentGeometry is GeoPoint)
                {
                    // 设置 DataGridView 表头
                    this.SetGeometry2DColumns();

                    // 设置 列数 和 结点数
                    this.FillGeoPoint();
                }
                // 7 GeoPoint3D
                else if (this.m_currentGeometry is GeoPoint3D)
                {
                    // 设置 DataGridView 表头
                    this.SetGeometry3DColumns();

                    // 设置 列数 和 结点数
                    this.FillGeoPoint();
                }

                // 8 GeoLineM
                else if (this.m_currentGeometry is GeoLineM)
                {
                    GeoLineM geoLine = this.m_currentGeometry as GeoLineM;
                    // 设置 DataGridView 表头
                    this.SetGeoLineMColumns();

                    // 计算结点总数
                    int totalCount = 0;
                    for (int i = 0; i < geoLine.PartCount; i++)
                    {
                        totalCount += geoLine[i].Count;
                    }

                    // 设置 结点总数 和 部件数量
                    this.m_textBoxTotalNodeCount.Text = totalCount.ToString();
                    this.m_textBoxPartCount.Text = geoLine.PartCount.ToString();
                }

                // The part list was just cleared, so selecting index 0 raises SelectedIndexChanged
                // and the rows for the first part are filled there; points have no items and fill
                // their single row directly.
                if (this.m_comboBoxCurrentPart.Items.Count > 0)
                {
                    this.m_comboBoxCurrentPart.SelectedIndex = 0;
                }
                // Button states are set for the new geometry and the current selection.
                this.EnableEditButton();
            }
            catch (Exception ex)
            {
                // Errors here are reported to the application output instead of being swallowed.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }

        /// <summary>
        /// 保存修改后的节点信息
        /// </summary>
        internal void SaveVertexInfoData()
        {
            // Hands the edited geometry on to listeners through RaiseGeometryPropertyChangedEvent.
            // Without AutoDisposeGeometry it raises empty arguments and clears the modified state
            // without checks; otherwise it rejects degenerate results and only passes a clone when
            // they pass.
            try
            {
                // In this branch no geometry and no message is put in the arguments.
                if (!AutoDisposeGeometry)
                {
                    RaiseGeometryPropertyChangedEvent(new GeometryPropertyEventArgs());
                    SetModifyed(false);
                }
                else
                {
                    string outputInfomation = string.Empty;
                    // A region or 3D region with an Area of 0, or a line, 3D line or measured line
                    // with a Length of 0, gets a message from the resources instead of being
                    // saved; other types pass unchecked.
                    if (m_currentGeometry.Type == GeometryType.GeoRegion)
                    {
                        GeoRegion tempgeoRegion = m_currentGeometry as GeoRegion;
                        if (tempgeoRegion.Area == 0)
                        {
                            outputInfomation = ControlsResources.String_GeometryPropertyVertexInfoControl_OutPutInfoThree;
                        }
                    }
                    else if (m_currentGeometry.Type == GeometryType.GeoRegion3D)
                    {
                        GeoRegion3D tempgeoRegion3D = m_currentGeometry as GeoRegion3D;
                        if (tempgeoRegion3D.Area == 0)
                        {
                            outputInfomation = ControlsResources.String_GeometryPropertyVertexInfoControl_OutPutInfoOne;
                        }
                    }
                    else if (m_currentGeometry.Type == GeometryType.GeoLine)
                    {
                        GeoLine tempgeoLine = m_currentGeometry as GeoLine;
                        if (tempgeoLine.Length == 0)
                        {
                            outputInfomation = ControlsResources.String_GeometryPropertyVertexInfoControl_OutPutInfoOne;
                        }
                    }
                    else if (m_currentGeometry.Type == GeometryType.GeoLine3D)
                    {
                        GeoLine3D tempgeoLine = m_currentGeometry as GeoLine3D;
                        if (tempgeoLine.Length == 0)
                        {
                            outputInfomation = ControlsResources.String_GeometryPropertyVertexInfoControl_OutPutInfoOne;
                        }
                    }
                    else if (m_currentGeometry.Type == GeometryType.GeoLineM)
                    {
                        GeoLineM tempgeoLineM = m_currentGeometry as GeoLineM;
                        if (tempgeoLineM.Length == 0)
                        {
                            outputInfomation = ControlsResources.String_GeometryPropertyVertexInfoControl_OutPutInfoTwo;
                        }
                    }
                    // The same argument object carries either the message or the cloned geometry,
                    // never both.
                    GeometryPropertyEventArgs args = new GeometryPropertyEventArgs();
                    args.Message = outputInfomation;
                    //此时条件为不合法，输出错误信息
                    if (!string.IsNullOrEmpty(outputInfomation))
                    {
                        // On a rejected geometry listeners only get the message, and the modified
                        // state stays set so Apply and Reset remain enabled.
                        RaiseGeometryPropertyChangedEvent(args);
                        SetModifyed(true);
                    }
                    //正常的情况下，对保存数据，并输出状态信息
                    else if (this.Geometry != null)
                    {
                        // Listeners get a separate clone, so further editing of m_currentGeometry
                        // does not change what was handed out.
                        g_CloneGeomtry = m_currentGeometry.Clone();
                        args.Geometry = g_CloneGeomtry;
                        RaiseGeometryPropertyChangedEvent(args);

                        SetModifyed(false);
                    }
                }
                try
                {
                    // Returns focus to the window that owns the form holding this control; when
                    // there is no parent form or owner the exception is swallowed and saving is
                    // still complete.
                    this.ParentForm.Owner.Activate();
                }
                catch
                {
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 编辑按钮 控制
        /// </summary>
        private void EnableEditButton()
        {
            // Recomputes m_selectedRows from the selected cells and then sets Add, Insert and
            // Delete. All three are disabled when the control is not editable or the geometry is a
            // point, 3D point or text.
            try
            {
                m_selectedRows.Clear();
                foreach (DataGridViewCell cell in this.m_dataGridView.SelectedCells)
                {
                    if (!m_selectedRows.Contains(cell.RowIndex))
                    {
                        m_selectedRows.Add(cell.RowIndex);
                    }
                }

                if (this.m_isEditable && this.m_currentGeometry.Type != GeometryType.GeoPoint && this.m_currentGeometry.Type != GeometryType.GeoPoint3D && this.m_currentGeometry.Type != GeometryType.GeoText)
                {
                    this.m_buttonAddNode.Enabled = true;
                    // Insert needs exactly one selected row, since it duplicates that vertex.
                    this.m_buttonInsertNode.Enabled = this.m_selectedRows.Count == 1;
                    if (this.m_currentGeometry.Type == GeometryType.GeoRegion || this.m_currentGeometry.Type == GeometryType.GeoRegion3D)
                    {
                        // A region part must keep at least 3 vertices: with 4 rows, selecting 1
                        // leaves 3 and enables Delete, selecting 2 leaves 2 and disables it. No
                        // selection also disables it.
                        this.m_buttonDeleteNode.Enabled = this.m_selectedRows.Count <= 0 || this.m_dataGridView.Rows.Count - this.m_selectedRows.Count < 3 ? false : true;
                    }
                    else if (this.m_currentGeometry.Type == GeometryType.GeoLine || this.m_currentGeometry.Type == GeometryType.GeoLineM || this.m_currentGeometry.Type == GeometryType.GeoLine3D)
                    {
                        // Line parts must keep at least 2 vertices, e.g. with 3 rows only a single
                        // selected row can be deleted.
                        this.m_buttonDeleteNode.Enabled = this.m_selectedRows.Count <= 0 || this.m_dataGridView.Rows.Count - this.m_selectedRows.Count < 2 ? false : true;
                    }
                }
                else
                {
                    this.m_buttonAddNode.Enabled = false;
                    this.m_buttonInsertNode.Enabled = false;
                    this.m_buttonDeleteNode.Enabled = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 根据节点信息是否被修改 设置 [应用] [重置] 按钮启用状态
        /// </summary>
        /// <param name="bModifyed">是否修改</param>
        private void SetModifyed(bool bModifyed)
        {
            try
            {
                // IsModifyed and the Apply and Reset buttons always change together here.
                this.IsModifyed = bModifyed;
                this.m_buttonApply.Enabled = bModifyed;
                this.m_buttonResume.Enabled = bModifyed;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 用选中对象部件的数据填充DataGridView
        /// </summary>
        private void FillDataGridView(Geometry currentGeometry, int Partindex)
        {
            // Sets the row count to the vertex count of the given part; the values themselves
            // arrive later through CellValueNeeded. Nothing happens when the part index is not
            // below PartCount.
            try
            {
                if (currentGeometry is GeoRegion)
                {
                    var tempRegion = currentGeometry as GeoRegion; // 面

                    if (tempRegion.PartCount > Partindex)
                    {
                        this.FillPoint2Ds(tempRegion[Partindex].Count);
                    }
                }
                else if (currentGeometry is GeoRegion3D)
                {
                    var tempRegion = currentGeometry as GeoRegion3D; // 面
                    if (tempRegion.PartCount > Partindex)
                    {
                        this.FillPoint3Ds(tempRegion[Partindex], true);
                    }
                }

                else if (this.m_currentGeometry is GeoLine)
                {
                    var geoline = currentGeometry as GeoLine;
                    if (geoline.PartCount > Partindex)
                    {
                        this.FillPoint2Ds(geoline[Partindex].Count);
                    }
                }
                else if (this.m_currentGeometry is GeoLine3D)
                {
                    GeoLine3D geoline3d = currentGeometry as GeoLine3D;
                    if (geoline3d.PartCount > Partindex)
                    {
                        this.FillPoint3Ds(geoline3d[Partindex], false);
                    }
                }

                else if (currentGeometry is GeoLineM)
                {
                    var geoline = currentGeometry as GeoLineM;
                    if (geoline.PartCount > Partindex)
                    {
                        this.FillPointMs(geoline[Partindex]);
                    }
                }
                else if (currentGeometry is GeoText)
                {
                    GeoText geotext = currentGeometry as GeoText;
                    if (geotext.PartCount > Partindex)
                    {

                        // A text part is shown as a single row whatever part is chosen.
                        m_dataGridView.Rows.Clear();
                        m_dataGridView.RowCount = 1;

                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 设置DataGridView填充2D点
        /// </summary>
        /// <param name="pointCount">点的个数</param>
        private void FillPoint2Ds(int pointCount)
        {
            try
            {
                // Clearing first and then setting RowCount makes the virtual grid drop all old
                // rows and request fresh values for the new ones.
                this.m_dataGridView.Rows.Clear();
                this.m_dataGridView.RowCount = pointCount;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 设置DataGridView填充3D点
        /// </summary>
        /// <param name="isRegion3D">是否为三维面</param>
        private void FillPoint3Ds(Point3Ds pnts, bool isRegion3D)
        {
            try
            {
                // Only the number of points is used; the grid reads the coordinates itself through
                // CellValueNeeded.
                m_dataGridView.Rows.Clear();
                m_dataGridView.RowCount = pnts.Count;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 设置DataGridView填充2D点M值
        /// </summary> 
        /// <param name="pntMs">两位点M值</param>
        private void FillPointMs(SuperMap.Data.PointMs pntMs)
        {
            try
            {
                // One row per measured vertex, read later through CellValueNeeded.
                m_dataGridView.Rows.Clear();
                m_dataGridView.RowCount = pntMs.Count;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 设置dataGridview填充点
        /// </summary>
        private void FillGeoPoint()
        {
            try
            {
                // Points always have exactly one row.
                m_dataGridView.Rows.Clear();
                m_dataGridView.RowCount = 1;
            }
            catch
            {
            }
        }

        private void FillCurrentPartComboBox()
        {
            try
            {
                // Lists one entry per part, labeled with a 1-based number from the resource format
                // while the item index stays 0-based, e.g. three parts give entries formatted with
                // 1, 2 and 3, and picking the second gives SelectedIndex 1, which is part 1.
                this.m_comboBoxCurrentPart.Items.Clear();
                if (m_currentGeometry is GeoLine)
                {
                    var geoline = m_currentGeometry as GeoLine;
                    for (int i = 1; i <= geoline.PartCount; i++)
                    {
                        string partIndex = string.Format(ControlsResources.String_TreeView_GeometryPart, i);
                        this.m_comboBoxCurrentPart.Items.Add(partIndex);
                    }
                }
                else if (m_currentGeometry is GeoRegion)
                {
                    var tempRegion = m_currentGeometry as GeoRegion;
                    for (int i = 1; i <= tempRegion.PartCount; i++)
                    {
                        string partIndex = string.Format(ControlsResources.String_TreeView_GeometryPart, i);
                        this.m_comboBoxCurrentPart.Items.Add(partIndex);
                    }
                }
                else if (m_currentGeometry is GeoLine3D)
                {
                    var geoLine3D = m_currentGeometry as GeoLine3D;
                    for (int i = 1; i <= geoLine3D.PartCount; i++)
                    {
                        string partIndex = string.Format(ControlsResources.String_TreeView_GeometryPart, i);
                        this.m_comboBoxCurrentPart.Items.Add(partIndex);
                    }
                }
                else if (m_currentGeometry is GeoRegion3D)
                {
                    var tempRegion = m_currentGeometry as GeoRegion3D;
                    for (int i = 1; i <= tempRegion.PartCount; i++)
                    {
                        string partIndex = string.Format(ControlsResources.String_TreeView_GeometryPart, i);
                        this.m_comboBoxCurrentPart.Items.Add(partIndex);
                    }
                }
                else if (m_currentGeometry is GeoLineM)
                {
                    var geoline = m_currentGeometry as GeoLineM;
                    for (int i = 1; i <= geoline.PartCount; i++)
                    {
                        string partIndex = string.Format(ControlsResources.String_TreeView_GeometryPart, i);
                        this.m_comboBoxCurrentPart.Items.Add(partIndex);
                    }
                }
                else if (this.m_currentGeometry is GeoPoint || this.m_currentGeometry is GeoPoint3D)
                {
                    // Points have no parts, so the list stays empty and disabled.
                    this.m_comboBoxCurrentPart.Enabled = false;
                }
                else if (m_currentGeometry is GeoText)
                {
                    GeoText geotext = m_currentGeometry as GeoText;
                    for (int i = 1; i <= geotext.PartCount; i++)
                    {
                        string partIndex = string.Format(ControlsResources.String_TreeView_GeometryPart, i);
                        this.m_comboBoxCurrentPart.Items.Add(partIndex);
                    }
                }
            }
            catch
            {
            }
        }

        private void SetGeometry3DColumns()
        {
            try
            {
                // Builds the column set for 3D geometries: number, X, Y and Z. The column order
                // must match the indexes 1 to 3 used in CellValueNeeded and CellValuePushed.
                this.m_dataGridView.ReadOnly = !this.IsEditable;
                this.m_dataGridView.Rows.Clear();
                // 第0列 节点
                this.m_columnNumber = new DataGridViewTextBoxColumn();
                this.m_columnNumber.ValueType = typeof(int);
                this.m_columnNumber.HeaderText = CoreResources.String_Number;
                this.m_columnNumber.ReadOnly = true;
                this.m_columnNumber.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                // The number column is read-only and kept at a fixed 45 pixels.
                this.m_columnNumber.Width = 45;

                // 第1列 X
                this.m_columnX = new DataGridViewNumbricTextBoxColumn();
                this.m_columnX.HeaderText = ControlsResources.String_DataGridViewColumn_X;
                this.m_columnX.ValueType = typeof(double);
                this.m_columnX.ReadOnly = !this.m_isEditable;
                this.m_columnX.Width = 240;
                this.m_columnX.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;

                // 第2列 Y
                this.m_columnY = new DataGridViewNumbricTextBoxColumn();
                this.m_columnY.HeaderText = ControlsResources.String_DataGridViewColumn_Y;
                this.m_columnY.ValueType = typeof(double);
                this.m_columnY.ReadOnly = !this.m_isEditable;
                this.m_columnY.Width = 240;
                this.m_columnY.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;

                // 第3列 Z
                this.m_columnZ = new DataGridViewNumbricTextBoxColumn();
                this.m_columnZ.HeaderText = ControlsResources.String_DataGridViewColumn_Z;
                this.m_columnZ.ValueType = typeof(double);
                this.m_columnZ.ReadOnly = !this.m_isEditable;
                this.m_columnZ.Width = 240;
                
                // Only Z fills the remaining width; X and Y keep their set width of 240.
                this.m_columnZ.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                // Columns are added only after the rows are cleared, so no existing rows have to
                // take on the new columns.
                this.m_dataGridView.Columns.Add(this.m_columnNumber);
                this.m_dataGridView.Columns.Add(this.m_columnX);
                this.m_dataGridView.Columns.Add(this.m_columnY);
                this.m_dataGridView.Columns.Add(this.m_columnZ);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 设置DataGridView表头
        /// </summary>
        private void SetGeometry2DColumns()
        {
            try
            {
                // Builds the 2D column set: number, X and Y, used for regions, lines, texts and
                // points.
                this.m_dataGridView.Rows.Clear();

                // 第0列 节点
                this.m_columnNumber = new DataGridViewTextBoxColumn();
                this.m_columnNumber.ValueType = typeof(int);
                this.m_columnNumber.HeaderText = CoreResources.String_Number;
                this.m_columnNumber.ReadOnly = true;
                this.m_columnNumber.Width = 60;
                this.m_columnNumber.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                this.m_columnNumber.Resizable = DataGridViewTriState.True;

                // 第1列 X
                this.m_columnX = new DataGridViewNumbricTextBoxColumn();
                this.m_columnX.HeaderText = ControlsResources.String_DataGridViewColumn_X;
                this.m_columnX.ValueType = typeof(double);
                this.m_columnX.ReadOnly = !this.m_isEditable;
                this.m_columnX.Width = 240;
                // X and Y both fill, so they share the width left after the 60-pixel number
                // column.
                this.m_columnX.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                this.m_columnX.Resizable = DataGridViewTriState.True;

                // 第2列 Y
                this.m_columnY = new DataGridViewNumbricTextBoxColumn();
                this.m_columnY.HeaderText = ControlsResources.String_DataGridViewColumn_Y;
                this.m_columnY.ValueType = typeof(double);
                this.m_columnY.ReadOnly = !this.m_isEditable;
                this.m_columnY.Width = 240;
                this.m_columnY.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                this.m_columnY.Resizable = DataGridViewTriState.True;

                this.m_dataGridView.Columns.Add(this.m_columnNumber);
                this.m_dataGridView.Columns.Add(this.m_columnX);
                this.m_dataGridView.Columns.Add(this.m_columnY);
                this.m_dataGridView.ReadOnly = !this.IsEditable;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 设置DataGridView填充点M值
        /// </summary>
        private void SetGeoLineMColumns()
        {
            try
            {
                // Builds the measured-line column set; column 3 is M here, where the 3D set has Z.
                this.m_dataGridView.Rows.Clear();

                // 第0列 节点
                this.m_columnNumber = new DataGridViewTextBoxColumn();
                this.m_columnNumber.ValueType = typeof(int);
                this.m_columnNumber.HeaderText = CoreResources.String_Number;
                this.m_columnNumber.ReadOnly = true;
                this.m_columnNumber.Width = 45;
                this.m_columnNumber.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;

                // 第1列 X
                this.m_columnX = new DataGridViewNumbricTextBoxColumn();
                this.m_columnX.HeaderText = ControlsResources.String_DataGridViewColumn_X;
                this.m_columnX.ValueType = typeof(double);
                this.m_columnX.ReadOnly = !this.m_isEditable;
                this.m_columnX.Width = 240;
                this.m_columnX.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;

                // 第2列 Y
                this.m_columnY = new DataGridViewNumbricTextBoxColumn();
                this.m_columnY.HeaderText = ControlsResources.String_DataGridViewColumn_Y;
                this.m_columnY.ValueType = typeof(double);
                this.m_columnY.ReadOnly = !this.m_isEditable;
                this.m_columnY.Width = 240;
                this.m_columnY.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;

                // 第3列 M
                this.m_columnM = new DataGridViewNumbricTextBoxColumn();
                this.m_columnM.HeaderText = SuperMap.Desktop.Properties.CoreResources.String_DataGridViewColumn_M;
                this.m_columnM.ValueType = typeof(double);
                this.m_columnM.ReadOnly = !this.m_isEditable;
                this.m_columnM.Width = 240;
                // M takes the remaining width, as Z does in the 3D set.
                this.m_columnM.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                this.m_dataGridView.Columns.Add(this.m_columnNumber);
                this.m_dataGridView.Columns.Add(this.m_columnX);
                this.m_dataGridView.Columns.Add(this.m_columnY);
                this.m_dataGridView.Columns.Add(this.m_columnM);
            }
            catch
            {
            }
        }

        private bool CanAddPoint(Geometry geoElement)
        {
            bool result = false;
            try
            {
                if (geoElement.Type == GeometryType.GeoLine
                    || geoElement.Type == GeometryType.GeoLine3D
                    || geoElement.Type == GeometryType.GeoLineM
                    || geoElement.Type == GeometryType.GeoRegion
                    || geoElement.Type == GeometryType.REV_GEOMULTIPOINT
                    || geoElement.Type == GeometryType.REV_GEOMULTIPOINT3D)
                {
                    result = true;
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Turns m_selectedRows into the grid rows themselves, ordered by ascending index, as the
        /// delete loops expect.
        /// </summary>
        private List<DataGridViewRow> SerialSelectedRows()
        {
            List<DataGridViewRow> rows = new List<DataGridViewRow>();

            for (int i = 0; i < m_dataGridView.Rows.Count; i++)
            {
                if (m_selectedRows.Contains(i))
                {
                    rows.Add(m_dataGridView.Rows[i]);
                }
            }

            // Bubble sort on the row index; the list is already collected in ascending order, so
            // it keeps the order the delete loops rely on.
            for (int i = 0; i < rows.Count - 1; i++)
            {
                for (int j = 0; j < rows.Count - 1 - i; j++)
                {
                    if (rows[j].Index > rows[j + 1].Index)
                    {
                        DataGridViewRow temp = rows[j];
                        rows[j] = rows[j + 1];
                        rows[j + 1] = temp;
                    }
                }
            }

            return rows;
        }

        #endregion

        #region 控件的事件

        /// <summary>
        /// Raised after every handled selection change; CurrentNode is a temporary point for a
        /// single selected row and null otherwise.
        /// </summary>
        public event CurrentNodeChangedEventHandler CurrentNodeChenged;

        #endregion 事件

        #region 事件参数

        /// <summary>
        /// Carries the current vertex as a geometry; the selection handler disposes it once the
        /// event returns.
        /// </summary>
        public class CurrentNodeChangedEventArgs : EventArgs
        {
            public CurrentNodeChangedEventArgs(Geometry geometry)
            {
                this.CurrentNode = geometry;
            }
            public CurrentNodeChangedEventArgs()
            { }
            public Geometry CurrentNode { get; set; }
        }

        /// <summary>
        /// Handler type for CurrentNodeChenged.
        /// </summary>
        public delegate void CurrentNodeChangedEventHandler(object sender, GeometryPropertyVertexInfoControl.CurrentNodeChangedEventArgs e);

        #endregion 事件参数

        #region 事件处理

        /// <summary>
        /// The null check lets the control run with no subscribers.
        /// </summary>
        private void RaiseCurrentNodeChangedEvent(CurrentNodeChangedEventArgs e)
        {
            if (CurrentNodeChenged != null)
            {
                CurrentNodeChenged(this, e);
            }
        }

        #endregion 事件处理

        #region 重写控件方法

        /// <summary>
        /// 当 EditalbeChanged 改变时进行的操作
        /// </summary>
        protected override void OnEditableChanged()
        {
            // Commits any cell still being edited first, so its value is pushed before the
            // editable state changes.
            this.m_dataGridView.EndEdit();
            if (this.IsEditable)
            {
                // Add, Delete and Insert are enabled outright here; EnableEditButton narrows them
                // on the next selection change.
                this.m_buttonAddNode.Enabled = true;
                this.m_buttonDeleteNode.Enabled = true;
                this.m_buttonInsertNode.Enabled = true;

                // Apply and Reset reflect only whether changes are pending.
                if (this.IsModifyed)
                {
                    this.m_buttonResume.Enabled = true;
                    this.m_buttonApply.Enabled = true;
                }
                else
                {
                    this.m_buttonResume.Enabled = false;
                    this.m_buttonApply.Enabled = false;
                }
            }
            else
            {
                if (this.IsModifyed)
                {
                    // Leaving edit mode with pending changes asks the user whether to keep them.
                    DialogResult value = MessageBox.Show(ControlsResources.String_PropertyInfo_Modifyed_Notify, CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNo);

                    if (value == DialogResult.Yes)
                    {
                        // 当属性改变，选择保存数据
                        this.SaveVertexInfoData();
                    }
                    else
                    {
                        // 当属性改变，选择不保存数据，则将当前几何对象更改为与Geometry一样
                        this.m_currentGeometry.Dispose();
                        // On No the working copy is reset to a clone of Geometry and then saved,
                        // so listeners receive the unchanged geometry.
                        m_currentGeometry = this.Geometry.Clone();
                        this.SaveVertexInfoData();
                    }
                    // The modified flag is cleared whichever answer was given.
                    this.IsModifyed = false;
                }
                this.m_buttonAddNode.Enabled = false;
                this.m_buttonDeleteNode.Enabled = false;
                this.m_buttonInsertNode.Enabled = false;
                this.m_buttonResume.Enabled = false;
                this.m_buttonApply.Enabled = false;
            }
            // The grid and each existing coordinate column follow the new editable state; the
            // number column stays read-only.
            this.m_dataGridView.ReadOnly = !this.IsEditable;
            if (this.m_columnX != null)
            {
                this.m_columnX.ReadOnly = !this.m_isEditable;
            }
            if (this.m_columnY != null)
            {
                this.m_columnY.ReadOnly = !this.m_isEditable;
            }
            if (this.m_columnZ != null)
            {
                this.m_columnZ.ReadOnly = !this.m_isEditable;
            }
        }

        /// <summary>
        /// 当基类数据改变时，重新获取 Geometry 并填充节点信息
        /// </summary>
        protected override void OnDataChanged()
        {
            // Replaces the working copy with a clone of the new Geometry, rebuilds the display and
            // clears the grid selection so no vertex starts out selected. With a null Geometry the
            // old copy is released and nothing is refilled.
            try
            {
                if (m_currentGeometry != null)
                {
                    m_currentGeometry.Dispose();
                }
                if (this.Geometry != null)
                {
                    m_currentGeometry = this.Geometry.Clone();
                    this.FillVertexInfoData();
                    this.m_dataGridView.ClearSelection();
                }                
            }
            catch
            {
            }
        }

        #endregion 重写控件方法

        #region 控件方法

        /// <summary>
        /// 是否保存节点的属性信息
        /// </summary>
        public override void ApplyPropertyData()
        {
            // The base behavior runs first, then the edited vertices are saved; errors are written
            // to the application output.
            base.ApplyPropertyData();
            try
            {
                this.SaveVertexInfoData();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }

        #endregion 控件方法


    }
}
