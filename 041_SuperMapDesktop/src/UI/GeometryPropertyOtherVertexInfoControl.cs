/*
 * Shows and edits the parameters of one geometry on a property page, working on a clone rather
 * than the geometry it was given. Circles, ellipses, rectangles, rounded rectangles, arcs,
 * elliptic arcs and pies are shown as labelled values in the property grid, and edits are routed
 * by label into matching setters on the clone. Cardinal curves, curves and B-splines are shown
 * instead as a numbered X/Y table of control points, and cell edits are written back by row index.
 * Each refill goes through FillInfo, which shows only the focused grid item at full precision and
 * rounds the rest. Apply raises GeometryPropertyChanged and, when the control owns the geometry,
 * first replaces the original with a clone of the edited copy.
 */
using System;
using System.Windows.Forms;
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI.Properties;
using SuperMap.Data;

namespace SuperMap.Desktop.UI
{
    internal partial class GeometryPropertyOtherVertexInfoControl : GeometryPropertyControlBase
    {
        /// <summary>
        /// Builds the designer layout, then places the control-point panel exactly over the
        /// property grid so that only one of them is visible at a time. It wires every UI event to
        /// its handler and starts with no focused grid item and with the fill guard off.
        /// </summary>
        public GeometryPropertyOtherVertexInfoControl() 
        {
            InitializeComponent();

            // Copying the grid's location and size puts the panel in the same rectangle, so the
            // FillObjectPropertyGrid* methods only have to switch Visible to change from one view
            // to the other.
            this.m_panelControlPointsInfo.Location = this.m_objectPropertyGrid.Location;
            this.m_panelControlPointsInfo.Size = this.m_objectPropertyGrid.Size;
            // Full-row selection fills SelectedRows whenever a cell is clicked. The selection
            // handler reads X and Y from SelectedRows, so in cell-select mode it would find no
            // rows and would not report a point.
            this.m_dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // The cell handler writes edits back into control points, and the selection handler
            // reports the selected control point as a point geometry.
            this.m_dataGridView.CellValueChanged += new DataGridViewCellEventHandler(m_dataGridView_CellValueChanged);
            this.m_dataGridView.SelectionChanged += new EventHandler(m_dataGridView_SelectionChanged);
            this.Load += new EventHandler(GeometryPropertyOtherVertexInfoControl_Load);
            this.m_buttonApply.Click += new EventHandler(ButtonApply_Click);
            this.Disposed += new EventHandler(GeometryPropertyOtherVertexInfoControl_Disposed);
            // Value changes from the grid are routed to the ChangeGeo*Info methods. A selection
            // change records the focused label, and the grid is rebuilt around that label.
            this.m_objectPropertyGrid.PropertyValueChanged += new PropertyValueChangedEventHandler(ObjectPropertyGrid_PropertyValueChanged);
            this.m_objectPropertyGrid.SelectedGridItemChanged += new SelectedGridItemChangedEventHandler(m_objectPropertyGrid_SelectedGridItemChanged);

            // The guard starts off so that user edits to the table are handled. With an empty
            // focus name no label matches, so every value is shown rounded until an item is
            // selected.
            this.m_bSetValue = false;
            this.m_focusItemName = string.Empty;
        }

        /// <summary>
        /// Reports the selected control point to listeners as a temporary GeoPoint built from the
        /// row's X and Y cells. Any exception is swallowed, so a row whose cells are not numeric
        /// cells sends no event at all.
        /// </summary>
        void m_dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                GeometryPropertyEventArgs arg = new GeometryPropertyEventArgs();
                Geometry geo = null;
                // Only a single selected row yields a point. With zero rows or several rows,
                // arg.Geometry is left unset and listeners still get an event.
                if (this.m_dataGridView.SelectedRows.Count == 1)
                {
                    DataGridViewRow row = this.m_dataGridView.SelectedRows[0];
                    DataGridViewNumbricTextBoxCell cellX = row.Cells[this.m_columnX.Index] as DataGridViewNumbricTextBoxCell;
                    DataGridViewNumbricTextBoxCell cellY = row.Cells[this.m_columnY.Index] as DataGridViewNumbricTextBoxCell;
                    // The coordinates come from the displayed cell values, not from the geometry,
                    // so an edit that was just typed and reverted by ChangeControlPointsInfo shows
                    // the reverted value.
                    geo = new GeoPoint(cellX.Value, cellY.Value); 
                    arg.Geometry = geo;
                }
                // Raised on every selection change, including when the selection is cleared.
                // Listeners can use an event with no geometry to drop their highlight.
                this.RaiseGeometryPropertyChangedEvent(arg);
                this.m_dataGridView.Invalidate();

                if (geo != null)
                {
                    // The point is disposed right after the event returns, so handlers must copy
                    // whatever they need during the call and must not keep the GeoPoint.
                    geo.Dispose();
                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Writes a user's edit of an X or Y cell into the control points of the working copy. Rows
        /// map one-to-one onto control-point indices because the fill methods add row i for point
        /// i.
        /// </summary>
        void m_dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // FillObjectPropertyDoubleValue sets cell values while the table is filled, and each
            // of those sets raises this event. The guard stops those programmatic writes from
            // being fed back into the control points as though the user had made them.
            if (!this.m_bSetValue)
            {
                try
                {
                    DataGridViewCell cell = this.m_dataGridView[e.ColumnIndex, e.RowIndex];
                    // Only the three control-point geometry types are handled here. For any other
                    // type of working copy the edit is ignored, because those types are edited
                    // through the property grid.
                    if (this.m_tempGeometry is GeoBSpline)
                    {
                        GeoBSpline spline = this.m_tempGeometry as GeoBSpline;
                        this.ChangeControlPointsInfo(spline.ControlPoints, cell);
                    }
                    else if (this.m_tempGeometry is GeoCardinal)
                    {
                        GeoCardinal geo = this.m_tempGeometry as GeoCardinal;
                        this.ChangeControlPointsInfo(geo.ControlPoints, cell);
                    }
                    else if (this.m_tempGeometry is GeoCurve)
                    {
                        GeoCurve geo = this.m_tempGeometry as GeoCurve;
                        this.ChangeControlPointsInfo(geo.ControlPoints, cell);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Form load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GeometryPropertyOtherVertexInfoControl_Load(object sender, EventArgs e)
        {
            // The captions are replaced on Load rather than in the constructor, so the designer's
            // placeholder texts are visible only until the control is first shown.
            this.ProcessUIString();
        }

        /// <summary>
        /// ui string
        /// </summary>
        private void ProcessUIString()
        {
            // Replaces the designer's placeholder captions for the label, button, panel title and
            // the three column headers with localized resource strings. ControlsResources,
            // Resources and CoreResources are each used for different captions.
            this.m_labelGeometryType.Text = ControlsResources.String_Label_GeometryType;
            this.m_buttonApply.Text = SuperMap.Desktop.Properties.Resources.String_Button_Apply;
            this.m_labelControlPointsInfo.Text = ControlsResources.String_labelControlPointsInfo;
            this.m_columnIndex.HeaderText = SuperMap.Desktop.Properties.CoreResources.String_Number;
            this.m_columnX.HeaderText = ControlsResources.String_DataGridViewColumn_X;
            this.m_columnY.HeaderText = ControlsResources.String_DataGridViewColumn_Y;
        }

        /// <summary>
        /// Writes one edited cell into point2Ds at the cell's row index, replacing only the
        /// coordinate of the edited column and keeping the other. If the write fails, the cell is
        /// set back to the coordinate already stored at that index. An edit in the Index column
        /// changes nothing.
        /// </summary>
        private void ChangeControlPointsInfo(Point2Ds point2Ds, DataGridViewCell cell)
        {
            try
            {
                DataGridViewNumbricTextBoxCell dataGridViewNumbricTextBoxCell = cell as DataGridViewNumbricTextBoxCell;
                // Columns are matched by their Index in the grid, not by position, so moving the
                // columns in the designer does not break the mapping.
                if (cell.ColumnIndex == this.m_columnX.Index)
                {
                    try
                    {
                        // For example, if row 2 holds (10, 20) and its X cell is changed to 15,
                        // point2Ds[2] becomes (15, 20). The stored Y is read back from point2Ds
                        // and not from the Y cell.
                        point2Ds[dataGridViewNumbricTextBoxCell.RowIndex] = new Point2D(dataGridViewNumbricTextBoxCell.Value, point2Ds[cell.RowIndex].Y);
                    }
                    catch
                    {
                        // On failure, for example when the row index is past the end of the
                        // collection or the value is unusable, the cell shows the stored X again,
                        // so the table and the points do not drift apart.
                        dataGridViewNumbricTextBoxCell.Value = point2Ds[dataGridViewNumbricTextBoxCell.RowIndex].X;
                    }
                    
                }
                else if (cell.ColumnIndex == this.m_columnY.Index)
                {
                    try
                    {
                     point2Ds[dataGridViewNumbricTextBoxCell.RowIndex] = new Point2D(point2Ds[cell.RowIndex].X,dataGridViewNumbricTextBoxCell.Value );
                    }
                    catch
                    {
                        dataGridViewNumbricTextBoxCell.Value = point2Ds[dataGridViewNumbricTextBoxCell.RowIndex].Y;
                    }
                }
            }
            catch
            {

            }
        }


        #region 更改几何信息

        /// <summary>
        /// Applies one changed property-grid item to the circle by matching the item's label. The
        /// center is replaced whole or one coordinate at a time, and the radius is set directly. An
        /// unknown label or a value that is not of the expected type leaves the circle unchanged,
        /// because the cast exception is swallowed.
        /// </summary>
        private void ChangeGeocirleInfo(GeoCircle geoCircle, GridItem currentGridItem)
        {
            try
            {
                // The grid's labels are the keys. This compares against the same CoreResources
                // string that FillObjectPropertyGridGeoCircle used as the label, so the two
                // methods must stay in step.
                if (currentGridItem.Label.Equals(CoreResources.String_CenterOfCircleOrElipse))
                {
                    geoCircle.Center = (Point2D)currentGridItem.Value;
                }
                else if (currentGridItem.Label.Equals("X"))
                {
                    // The literal labels "X" and "Y" stand for the coordinate sub-items of the
                    // center. A new Point2D is built that keeps the other coordinate, so editing X
                    // = 5 on a center at (1, 2) gives (5, 2).
                    geoCircle.Center = new Point2D((double)currentGridItem.Value, geoCircle.Center.Y);
                }
                else if (currentGridItem.Label.Equals("Y"))
                {
                    geoCircle.Center = new Point2D(geoCircle.Center.X, (double)currentGridItem.Value);
                }
                else if (currentGridItem.Label.Equals(ControlsResources.String_GeoCircle_Radius))
                {
                    // The value is unboxed as a double, so it must have been added to the grid as
                    // a double, which the fill method does.
                    geoCircle.Radius = (double)currentGridItem.Value;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same label dispatch as for circles, but with the ellipse center label and the rotation
        /// and semi-axis labels. Each matching branch sets exactly one property on the working
        /// copy.
        /// </summary>
        private void ChangeGeoEllipseInfo(GeoEllipse geoEllipse, GridItem currentGridItem)
        {
            try
            {
                if (currentGridItem.Label.Equals(ControlsResources.String_GeoEllipse_Center))
                {
                    geoEllipse.Center = (Point2D)currentGridItem.Value;
                }
                else if (currentGridItem.Label.Equals("X"))
                {
                    geoEllipse.Center = new Point2D((double)currentGridItem.Value, geoEllipse.Center.Y);
                }
                else if (currentGridItem.Label.Equals("Y"))
                {
                    geoEllipse.Center = new Point2D(geoEllipse.Center.X, (double)currentGridItem.Value);
                }
                else if (currentGridItem.Label.Equals(ControlsResources.String_Geometry_Rotation))
                {
                    geoEllipse.Rotation = (double)currentGridItem.Value;
                }
                else if (currentGridItem.Label.Equals(ControlsResources.String_Geometry_SemimajorAxis))
                {
                    geoEllipse.SemimajorAxis = (double)currentGridItem.Value;
                }
                else if (currentGridItem.Label.Equals(ControlsResources.String_Geometry_SemiminorAxis))
                {
                    geoEllipse.SemiminorAxis = (double)currentGridItem.Value;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Dispatches on center, its X/Y sub-items, rotation, height and width, using the labels
        /// that FillObjectPropertyGridGeoRectangle gives them.
        /// </summary>
        private void ChangeGeoRectangleInfo(GeoRectangle geoRectangle, GridItem currentGridItem)
        {
            try
            {
                if (currentGridItem.Label.Equals(ControlsResources.String_Geometry_Center))
                {
                    geoRectangle.Center = (Point2D)currentGridItem.Value;
                }
                else if (currentGridItem.Label.Equals("X"))
                {
                    geoRectangle.Center = new Point2D((double)currentGridItem.Value, geoRectangle.Center.Y);
                }
                else if (currentGridItem.Label.Equals("Y"))
                {
                    geoRectangle.Center = new Point2D(geoRectangle.Center.X, (double)currentGridItem.Value);
                }
                else if (currentGridItem.Label.Equals(ControlsResources.String_Geometry_Rotation))
                {
                    geoRectangle.Rotation = (double)currentGridItem.Value;
                }
                else if (currentGridItem.Label.Equals(ControlsResources.String_Geometry_Height))
                {
                    geoRectangle.Height = (double)currentGridItem.Value;
                }
                else if (currentGridItem.Label.Equals(ControlsResources.String_Geometry_Width))
                {
                    geoRectangle.Width = (double)currentGridItem.Value;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same as the rectangle dispatch, plus the two corner radii. The labels must match those
        /// added by FillObjectPropertyGridGeoRoundRectangle.
        /// </summary>
        private void ChangeGeoRoundRectangleInfo(GeoRoundRectangle geoRoundRectangle, GridItem currentGridItem)
        {
            try
            {
                if (currentGridItem.Label.Equals(ControlsResources.String_Geometry_Center))
                {
                    geoRoundRectangle.Center = (Point2D)currentGridItem.Value;
                }
                else if (currentGridItem.Label.Equals("X"))
                {
                    geoRoundRectangle.Center = new Point2D((double)currentGridItem.Value, geoRoundRectangle.Center.Y);
                }
                else if (currentGridItem.Label.Equals("Y"))
                {
                    geoRoundRectangle.Center = new Point2D(geoRoundRectangle.Center.X, (double)currentGridItem.Value);
                }
                else if (currentGridItem.Label.Equals(ControlsResources.String_Geometry_Rotation))
                {
                    geoRoundRectangle.Rotation = (double)currentGridItem.Value;
                }
                else if (currentGridItem.Label.Equals(ControlsResources.String_Geometry_Height))
                {
                    geoRoundRectangle.Height = (double)currentGridItem.Value;
                }
                else if (currentGridItem.Label.Equals(ControlsResources.String_Geometry_Width))
                {
                    geoRoundRectangle.Width = (double)currentGridItem.Value;
                }
                else if (currentGridItem.Label.Equals(ControlsResources.String_GeoRoundRectangle_RadiusX))
                {
                    geoRoundRectangle.RadiusX = (double)currentGridItem.Value;
                }
                else if (currentGridItem.Label.Equals(ControlsResources.String_GeoRoundRectangle_RadiusY))
                {
                    geoRoundRectangle.RadiusY = (double)currentGridItem.Value;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Pie edits use the ellipse center label, rotation, both semi-axes and the start and sweep
        /// angles. These are the six values that FillObjectPropertyGridGeoPie lists.
        /// </summary>
        private void ChangeGeoPieInfo(GeoPie geoPie, GridItem currentGridItem)
        {
            try
            {
                if (currentGridItem.Label.Equals(ControlsResources.String_GeoEllipse_Center))
                {
                    geoPie.Center = (Point2D)currentGridItem.Value;
                }
                else if (currentGridItem.Label.Equals("X"))
                {
                    geoPie.Center = new Point2D((double)currentGridItem.Value, geoPie.Center.Y);
                }
                else if (currentGridItem.Label.Equals("Y"))
                {
                    geoPie.Center = new Point2D(geoPie.Center.X, (double)currentGridItem.Value);
                }
                else if (currentGridItem.Label.Equals(ControlsResources.String_Geometry_Rotation))
                {
                    geoPie.Rotation = (double)currentGridItem.Value;
                }
                else if (currentGridItem.Label.Equals(ControlsResources.String_Geometry_SemimajorAxis))
                {
                    geoPie.SemimajorAxis = (double)currentGridItem.Value;
                }
                else if (currentGridItem.Label.Equals(ControlsResources.String_Geometry_SemiminorAxis))
                {
                    geoPie.SemiminorAxis = (double)currentGridItem.Value;
                }
                else if (currentGridItem.Label.Equals(ControlsResources.String_GeoCircle_StartAngle))
                {
                    geoPie.StartAngle = (double)currentGridItem.Value;
                }
                else if (currentGridItem.Label.Equals(ControlsResources.String_GeoCircle_SweepAngle))
                {
                    geoPie.SweepAngle = (double)currentGridItem.Value;
                }

            }
            catch
            {
            }
        }


        /// <summary>
        /// Elliptic arcs share the same label set and order of checks as pies, and each branch
        /// writes one property on the arc.
        /// </summary>
        private void ChangeGeoEllipticArcInfo(GeoEllipticArc geoEllipticArc, GridItem currentGridItem)
        {
            try
            {
                if (currentGridItem.Label.Equals(ControlsResources.String_GeoEllipse_Center))
                {
                    geoEllipticArc.Center = (Point2D)currentGridItem.Value;
                }
                else if (currentGridItem.Label.Equals("X"))
                {
                    geoEllipticArc.Center = new Point2D((double)currentGridItem.Value, geoEllipticArc.Center.Y);
                }
                else if (currentGridItem.Label.Equals("Y"))
                {
                    geoEllipticArc.Center = new Point2D(geoEllipticArc.Center.X, (double)currentGridItem.Value);
                }
                else if (currentGridItem.Label.Equals(ControlsResources.String_Geometry_Rotation))
                {
                    geoEllipticArc.Rotation = (double)currentGridItem.Value;
                }
                else if (currentGridItem.Label.Equals(ControlsResources.String_Geometry_SemimajorAxis))
                {
                    geoEllipticArc.SemimajorAxis = (double)currentGridItem.Value;
                }
                else if (currentGridItem.Label.Equals(ControlsResources.String_Geometry_SemiminorAxis))
                {
                    geoEllipticArc.SemiminorAxis = (double)currentGridItem.Value;
                }
                else if (currentGridItem.Label.Equals(ControlsResources.String_GeoCircle_StartAngle))
                {
                    geoEllipticArc.StartAngle = (double)currentGridItem.Value;
                }
                else if (currentGridItem.Label.Equals(ControlsResources.String_GeoCircle_SweepAngle))
                {
                    geoEllipticArc.SweepAngle = (double)currentGridItem.Value;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Arcs use the circle center label, so an arc and a circle share the X/Y handling and the
        /// radius handling, and add the start and sweep angles.
        /// </summary>
        private void ChangeGeoArcInfo(GeoArc geoArc, GridItem currentGridItem)
        {
            try
            {
                if (currentGridItem.Label.Equals(CoreResources.String_CenterOfCircleOrElipse))
                {
                    geoArc.Center = (Point2D)currentGridItem.Value;
                }
                else if (currentGridItem.Label.Equals("X"))
                {
                    geoArc.Center = new Point2D((double)currentGridItem.Value, geoArc.Center.Y);
                }
                else if (currentGridItem.Label.Equals("Y"))
                {
                    geoArc.Center = new Point2D(geoArc.Center.X, (double)currentGridItem.Value);
                }
                else if (currentGridItem.Label.Equals(ControlsResources.String_GeoCircle_Radius))
                {
                    geoArc.Radius = (double)currentGridItem.Value;
                }
                else if (currentGridItem.Label.Equals(ControlsResources.String_GeoCircle_StartAngle))
                {
                    geoArc.StartAngle = (double)currentGridItem.Value;
                }
                else if (currentGridItem.Label.Equals(ControlsResources.String_GeoCircle_SweepAngle))
                {
                    geoArc.SweepAngle = (double)currentGridItem.Value;
                }
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// 记录焦点全称
        /// </summary>
        string m_focusItemName;

        /// <summary>
        /// 当前焦点
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        void m_objectPropertyGrid_SelectedGridItemChanged(object s, SelectedGridItemChangedEventArgs e)
        {
            // Nothing happens on the first selection, when there is no previous item. After that,
            // every change of selection records the new label and rebuilds the grid around it.
            if (e.OldSelection != null)
            {
                // Only the bare Label is stored. For the center's sub-items this is "X" or "Y",
                // which the fill methods check for explicitly.
                this.m_focusItemName = e.NewSelection.Label;
                // Rebuilding makes the newly focused value appear at full precision and rounds the
                // value that lost focus back to GlobalParameters.DecimalPlaces.
                this.FillInfo();
            }
        }

        /// <summary>
        /// Forwards a changed grid item to the ChangeGeo*Info method for the working copy's type.
        /// The grid is not refilled here, so the display stays as edited until the next selection
        /// change, Apply or data change.
        /// </summary>
        void ObjectPropertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            try
            {
                GridItem currentGridItem=e.ChangedItem;
                
                // The checks run in a fixed order, and the first type that matches wins.
                // Control-point geometries fall through every branch, because they are edited in
                // the table.
                if (this.m_tempGeometry is GeoCircle)
                {
                    GeoCircle geocircle = this.m_tempGeometry as GeoCircle;
                    this.ChangeGeocirleInfo(geocircle, currentGridItem);
                }
                else if (this.m_tempGeometry is GeoEllipse)
                {
                    GeoEllipse geoEllipse = this.m_tempGeometry as GeoEllipse;
                    this.ChangeGeoEllipseInfo(geoEllipse, currentGridItem);
                }
                else if (this.m_tempGeometry is GeoRectangle)
                {
                    GeoRectangle geoRec = this.m_tempGeometry as GeoRectangle;
                    this.ChangeGeoRectangleInfo(geoRec, currentGridItem);
                }
                else if (this.m_tempGeometry is GeoRoundRectangle)
                {
                    GeoRoundRectangle geoRoundRec = this.m_tempGeometry as GeoRoundRectangle;
                    this.ChangeGeoRoundRectangleInfo(geoRoundRec, currentGridItem);
                }
                else if (this.m_tempGeometry is GeoArc)
                {
                    GeoArc geoArc = this.m_tempGeometry as GeoArc;
                    this.ChangeGeoArcInfo(geoArc, currentGridItem);
                }
                else if (this.m_tempGeometry is GeoEllipticArc)
                {
                    GeoEllipticArc geoEArc = this.m_tempGeometry as GeoEllipticArc;
                    this.ChangeGeoEllipticArcInfo(geoEArc, currentGridItem);
                }
                else if (this.m_tempGeometry is GeoPie)
                {
                    GeoPie geoPie = this.m_tempGeometry as GeoPie;
                    this.ChangeGeoPieInfo(geoPie, currentGridItem);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// dispose
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GeometryPropertyOtherVertexInfoControl_Disposed(object sender, EventArgs e)
        {
            // Releases the working copy and, when the control owns it, the original as well, when
            // the control itself is disposed.
            this.DisposeGeometry();
        }

        /// <summary>
        /// click 应用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonApply_Click(object sender, EventArgs e)
        {
            // Commits the edits held in the working copy and notifies listeners. Any exception,
            // such as a null geometry, is swallowed, and the page then stays as it was.
            try
            {
                if (this.AutoDisposeGeometry)
                {
                    // The original is disposed before it is replaced by a fresh clone of the
                    // working copy. The working copy itself stays alive and editable for further
                    // changes.
                    this.m_geometry.Dispose();
                    this.m_geometry = this.m_tempGeometry.Clone();
                    this.RaiseGeometryPropertyChangedEvent(new GeometryPropertyEventArgs());
                }
                else
                {
                    // When the control does not own the geometry, the original is left untouched
                    // and only the event is raised, so listeners must take the changes from
                    // elsewhere.
                    this.RaiseGeometryPropertyChangedEvent(new GeometryPropertyEventArgs());
                }
                // Refilling after Apply shows the committed values, with non-focused values
                // rounded again.
                this.FillInfo();
            }
            catch
            {
 
            }
        }

        /// <summary>
        /// 刷新页面
        /// </summary>
        private void FillInfo()
        {
            // Refreshes the type text box and the property view from the current state. Nothing
            // happens while there is no working copy, and exceptions are swallowed.
            try
            {
                if (this.m_tempGeometry != null)
                {
                    // The type name is taken from the original geometry, while the values shown
                    // come from the working copy.
                    this.m_textBoxGeometryType.Text = GeometryTypeWrap.GetGeometryTypeName(this.m_geometry.Type);
                    this.FillObjectPropertyGrid(this.m_tempGeometry);
                }
            }
            catch
            {
 
            }
        }

        /// <summary>
        /// Set only while FillObjectPropertyGrid is running. It tells
        /// m_dataGridView_CellValueChanged to ignore the value changes that filling makes.
        /// </summary>
        bool m_bSetValue;
        /// <summary>
        /// 填充页面
        /// </summary>
        /// <param name="geometry"></param>
        private void FillObjectPropertyGrid(Geometry geometry)
        {
            try
            {
                // Raised before any cells are written, because filling the control-point table
                // raises CellValueChanged for every X and Y cell.
                this.m_bSetValue = true;
                if (geometry != null)
                {
                    // The grid list is cleared for every type, including control-point types, so
                    // stale items from a previous geometry never remain behind the hidden grid.
                    this.m_objectPropertyGrid.ObjectPropertyCollection.Clear();
                    if (geometry is GeoCircle)
                    {
                        GeoCircle geocircle = geometry as GeoCircle;
                        FillObjectPropertyGridGeoCircle(geocircle);
                    }
                    else if (geometry is GeoEllipse)
                    {
                        GeoEllipse geoEllipse = geometry as GeoEllipse;
                        FillObjectPropertyGridGeoEllipse(geoEllipse);
                    }
                    else if (geometry is GeoRectangle)
                    {
                        GeoRectangle geoRec = geometry as GeoRectangle;
                        FillObjectPropertyGridGeoRectangle(geoRec);
                    }
                    else if (geometry is GeoRoundRectangle)
                    {
                        GeoRoundRectangle geoRoundRectangle = geometry as GeoRoundRectangle;
                        FillObjectPropertyGridGeoRoundRectangle(geoRoundRectangle);
                    }
                    else if (geometry is GeoArc)
                    {
                        GeoArc geoArc = geometry as GeoArc;
                        FillObjectPropertyGridGeoArc(geoArc);
                    }
                    else if (geometry is GeoEllipticArc)
                    {
                        GeoEllipticArc geoEArc = geometry as GeoEllipticArc;
                        FillObjectPropertyGridGeoEllipticArc(geoEArc);
                    }
                    else if (geometry is GeoCardinal)
                    {
                        GeoCardinal cardinal = geometry as GeoCardinal;
                        FillObjectPropertyGridGeoCardinal(cardinal);
                    }
                    else if (geometry is GeoCurve)
                    {
                        GeoCurve curve = geometry as GeoCurve;
                        FillObjectPropertyGridGeoCurve(curve);
                    }
                    else if (geometry is GeoBSpline)
                    {
                        GeoBSpline bSpline = geometry as GeoBSpline;
                        FillObjectPropertyGridGeoBSpline(bSpline);
                    }
                    else if (geometry is GeoPie)
                    {
                        GeoPie geoPie = geometry as GeoPie;
                        FillObjectPropertyGridGeoPie(geoPie);
                    }
                }
            }
            catch
            {
 
            }
            finally
            {
                // The reset runs in finally, so an exception while filling cannot leave the guard
                // on and make later user edits in the table be ignored.
                this.m_bSetValue = false;
            }
        }

        /// <summary>
        /// Lists the pie's center, rotation, semi-axes and angles in the property grid and hides
        /// the control-point panel. Each value is rounded to GlobalParameters.DecimalPlaces unless
        /// its label is the focused item.
        /// </summary>
        private void FillObjectPropertyGridGeoPie(GeoPie geoPie)
        {
            try
            {
                // Switching the visibility here, rather than in the dispatcher, lets each geometry
                // type choose its own view.
                this.m_panelControlPointsInfo.Visible = false;
                this.m_objectPropertyGrid.Visible = true;
                this.m_objectPropertyGrid.ObjectPropertyCollection.Clear();

                bool isEditable = false;
                // Every item gets the same editable flag, taken from the base class's IsEditable
                // when the grid is filled.
                isEditable = this.IsEditable;

                ObjectProperty objectProperty = null;

                Point2D tempPoint2D = new Point2D();
                // When the center itself has focus it is added unrounded and under the focus name,
                // which is the same ellipse-center string that the else branches use.
                if (this.m_focusItemName == ControlsResources.String_GeoEllipse_Center)
                {
                    objectProperty = new ObjectProperty(geoPie.Center, this.m_focusItemName, isEditable);
                }
                else if (this.m_focusItemName == "X")
                {
                    // With X focused, X keeps full precision and Y is rounded. If DecimalPlaces
                    // were 2, a center of (1.23456, 7.89123) would show as (1.23456, 7.89).
                    tempPoint2D.X = geoPie.Center.X;
                    tempPoint2D.Y = Math.Round(geoPie.Center.Y, GlobalParameters.DecimalPlaces);
                    objectProperty = new ObjectProperty(tempPoint2D, ControlsResources.String_GeoEllipse_Center, isEditable);
                }
                else if (this.m_focusItemName == "Y")
                {
                    tempPoint2D.X = Math.Round(geoPie.Center.X, GlobalParameters.DecimalPlaces);
                    tempPoint2D.Y = geoPie.Center.Y;
                    objectProperty = new ObjectProperty(tempPoint2D, ControlsResources.String_GeoEllipse_Center, isEditable);
                }
                else
                {
                    // With no center part focused, both coordinates are rounded. Math.Round here
                    // uses its default midpoint rule, which rounds halves to the even digit.
                    tempPoint2D.X = Math.Round(geoPie.Center.X, GlobalParameters.DecimalPlaces);
                    tempPoint2D.Y = Math.Round(geoPie.Center.Y, GlobalParameters.DecimalPlaces);
                    objectProperty = new ObjectProperty(tempPoint2D, ControlsResources.String_GeoEllipse_Center, isEditable);
                }
                this.m_objectPropertyGrid.ObjectPropertyCollection.Add(objectProperty);

                // The same pattern repeats for each scalar: the focused value is added exactly and
                // all other values are rounded, so only the item being edited shows its stored
                // precision.
                if (this.m_focusItemName == ControlsResources.String_Geometry_Rotation)
                {
                    objectProperty = new ObjectProperty(geoPie.Rotation, ControlsResources.String_Geometry_Rotation, isEditable);
                }
                else
                {
                    objectProperty = new ObjectProperty(Math.Round(geoPie.Rotation, GlobalParameters.DecimalPlaces), ControlsResources.String_Geometry_Rotation, isEditable);
                }
                this.m_objectPropertyGrid.ObjectPropertyCollection.Add(objectProperty);

                if (this.m_focusItemName == ControlsResources.String_Geometry_SemimajorAxis)
                {
                    objectProperty = new ObjectProperty(geoPie.SemimajorAxis, ControlsResources.String_Geometry_SemimajorAxis, isEditable);
                }
                else
                {
                    objectProperty = new ObjectProperty(Math.Round(geoPie.SemimajorAxis, GlobalParameters.DecimalPlaces), ControlsResources.String_Geometry_SemimajorAxis, isEditable);
                }
                this.m_objectPropertyGrid.ObjectPropertyCollection.Add(objectProperty);

                if (this.m_focusItemName == ControlsResources.String_Geometry_SemiminorAxis)
                {
                    objectProperty = new ObjectProperty(geoPie.SemiminorAxis, ControlsResources.String_Geometry_SemiminorAxis, isEditable);
                }
                else
                {
                    objectProperty = new ObjectProperty(Math.Round(geoPie.SemiminorAxis, GlobalParameters.DecimalPlaces), ControlsResources.String_Geometry_SemiminorAxis, isEditable);
                }
                this.m_objectPropertyGrid.ObjectPropertyCollection.Add(objectProperty);

                if (this.m_focusItemName == ControlsResources.String_GeoCircle_StartAngle)
                {
                    objectProperty = new ObjectProperty(geoPie.StartAngle, ControlsResources.String_GeoCircle_StartAngle, isEditable);
                }
                else
                {
                    objectProperty = new ObjectProperty(Math.Round(geoPie.StartAngle, GlobalParameters.DecimalPlaces), ControlsResources.String_GeoCircle_StartAngle, isEditable);
                }
                this.m_objectPropertyGrid.ObjectPropertyCollection.Add(objectProperty);

                if (this.m_focusItemName == ControlsResources.String_GeoCircle_SweepAngle)
                {
                    objectProperty = new ObjectProperty(geoPie.SweepAngle, ControlsResources.String_GeoCircle_SweepAngle, isEditable);
                }
                else
                {
                    objectProperty = new ObjectProperty(Math.Round(geoPie.SweepAngle, GlobalParameters.DecimalPlaces), ControlsResources.String_GeoCircle_SweepAngle, isEditable);
                }
                this.m_objectPropertyGrid.ObjectPropertyCollection.Add(objectProperty);

                this.m_objectPropertyGrid.Refresh();
            }
            catch
            {
 
            }
        }

        /// <summary>
        /// Shows the B-spline's control points in the table, one row per point in collection order,
        /// and hides the property grid.
        /// </summary>
        private void FillObjectPropertyGridGeoBSpline(GeoBSpline geoBSpline)
        {
            try
            {
                this.m_panelControlPointsInfo.Visible = true;
                this.m_objectPropertyGrid.Visible = false;
                // The rows are cleared first because FillObjectPropertyDoubleValue assumes that
                // the row it adds lands at index i, which only holds when it starts from an empty
                // table.
                this.m_dataGridView.Rows.Clear();
                for (int i = 0; i < geoBSpline.ControlPoints.Count; i++)
                {
                    this.FillObjectPropertyDoubleValue(i, geoBSpline.ControlPoints[i].X, geoBSpline.ControlPoints[i].Y);
                }
            }
            catch
            {
            }
        }

        private void FillObjectPropertyGridGeoCurve(GeoCurve geoCurve)
        {
            try
            {
                this.m_panelControlPointsInfo.Visible = true;
                this.m_objectPropertyGrid.Visible = false;
                this.m_dataGridView.Rows.Clear();
                for (int i = 0; i < geoCurve.ControlPoints.Count; i++)
                {
                    this.FillObjectPropertyDoubleValue(i, geoCurve.ControlPoints[i].X, geoCurve.ControlPoints[i].Y);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Appends one table row: a 1-based number in column 0 and the exact, unrounded X and Y in
        /// columns 1 and 2.
        /// </summary>
        private void FillObjectPropertyDoubleValue(int idx, double XValue, double YValue)
        {
            // Rows.Add puts the new row at the end, and the following lines address it as idx.
            // This matches only when idx equals the number of rows already in the table.
            this.m_dataGridView.Rows.Add();
            // Display numbers start at 1, so control point 0 appears as "1". The Index column is
            // read-only, so the user cannot change this number.
            this.m_dataGridView.Rows[idx].Cells[0].Value = idx + 1;
            // Columns 1 and 2 are the X and Y numeric columns, by the order of the designer's
            // AddRange. A different cell type would make the as-casts yield null and the writes
            // below throw.
            DataGridViewNumbricTextBoxCell cell1 = this.m_dataGridView.Rows[idx].Cells[1] as DataGridViewNumbricTextBoxCell;
            DataGridViewNumbricTextBoxCell cell2 = this.m_dataGridView.Rows[idx].Cells[2] as DataGridViewNumbricTextBoxCell;
            cell1.Value = XValue;
            cell2.Value = YValue;
        }

        /// <summary>
        /// Fills the table with the cardinal curve's control points in the same way as for
        /// B-splines, and hides the property grid.
        /// </summary>
        private void FillObjectPropertyGridGeoCardinal(GeoCardinal geoCardinal)
        {
            try
            {
                this.m_panelControlPointsInfo.Visible = true;
                this.m_objectPropertyGrid.Visible = false;
                this.m_dataGridView.Rows.Clear();
                for (int i = 0; i < geoCardinal.ControlPoints.Count; i++)
                {
                    this.FillObjectPropertyDoubleValue(i, geoCardinal.ControlPoints[i].X, geoCardinal.ControlPoints[i].Y);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Lists center, rotation, height, width and the two corner radii, using the general
        /// geometry center label rather than the ellipse label.
        /// </summary>
        private void FillObjectPropertyGridGeoRoundRectangle(GeoRoundRectangle geoRoundRectangle)
        {
            try
            {
                this.m_panelControlPointsInfo.Visible = false;
                this.m_objectPropertyGrid.Visible = true;
                this.m_objectPropertyGrid.ObjectPropertyCollection.Clear();

                bool isEditable = false;
                isEditable = this.IsEditable;

                ObjectProperty objectProperty = null;

                Point2D tempPoint2D = new Point2D();
                if (this.m_focusItemName == ControlsResources.String_Geometry_Center)
                {
                    objectProperty = new ObjectProperty(geoRoundRectangle.Center, this.m_focusItemName, isEditable);
                }
                else if (this.m_focusItemName == "X")
                {
                    tempPoint2D.X = geoRoundRectangle.Center.X;
                    tempPoint2D.Y = Math.Round(geoRoundRectangle.Center.Y, GlobalParameters.DecimalPlaces);
                    objectProperty = new ObjectProperty(tempPoint2D, ControlsResources.String_Geometry_Center, isEditable);
                }
                else if (this.m_focusItemName == "Y")
                {
                    tempPoint2D.X = Math.Round(geoRoundRectangle.Center.X, GlobalParameters.DecimalPlaces);
                    tempPoint2D.Y = geoRoundRectangle.Center.Y;
                    objectProperty = new ObjectProperty(tempPoint2D, ControlsResources.String_Geometry_Center, isEditable);
                }
                else
                {
                    tempPoint2D.X = Math.Round(geoRoundRectangle.Center.X, GlobalParameters.DecimalPlaces);
                    tempPoint2D.Y = Math.Round(geoRoundRectangle.Center.Y, GlobalParameters.DecimalPlaces);
                    objectProperty = new ObjectProperty(tempPoint2D, ControlsResources.String_Geometry_Center, isEditable);
                }
                this.m_objectPropertyGrid.ObjectPropertyCollection.Add(objectProperty);

                if (this.m_focusItemName == ControlsResources.String_Geometry_Rotation)
                {
                    objectProperty = new ObjectProperty(geoRoundRectangle.Rotation, ControlsResources.String_Geometry_Rotation, isEditable);
                }
                else
                {
                    objectProperty = new ObjectProperty(Math.Round(geoRoundRectangle.Rotation, GlobalParameters.DecimalPlaces), ControlsResources.String_Geometry_Rotation, isEditable);
                }
                this.m_objectPropertyGrid.ObjectPropertyCollection.Add(objectProperty);

                if (this.m_focusItemName == ControlsResources.String_Geometry_Height)
                {
                    objectProperty = new ObjectProperty(geoRoundRectangle.Height, ControlsResources.String_Geometry_Height, isEditable);
                }
                else
                {
                    objectProperty = new ObjectProperty(Math.Round(geoRoundRectangle.Height, GlobalParameters.DecimalPlaces), ControlsResources.String_Geometry_Height, isEditable);
                }
                this.m_objectPropertyGrid.ObjectPropertyCollection.Add(objectProperty);

                if (this.m_focusItemName == ControlsResources.String_Geometry_Width)
                {
                    objectProperty = new ObjectProperty(geoRoundRectangle.Width, ControlsResources.String_Geometry_Width, isEditable);
                }
                else
                {
                    objectProperty = new ObjectProperty(Math.Round(geoRoundRectangle.Width, GlobalParameters.DecimalPlaces), ControlsResources.String_Geometry_Width, isEditable);
                }
                this.m_objectPropertyGrid.ObjectPropertyCollection.Add(objectProperty);

                if (this.m_focusItemName == ControlsResources.String_GeoRoundRectangle_RadiusX)
                {
                    objectProperty = new ObjectProperty(geoRoundRectangle.RadiusX, ControlsResources.String_GeoRoundRectangle_RadiusX, isEditable);
                }
                else
                {
                    objectProperty = new ObjectProperty(Math.Round(geoRoundRectangle.RadiusX, GlobalParameters.DecimalPlaces), ControlsResources.String_GeoRoundRectangle_RadiusX, isEditable);
                }
                this.m_objectPropertyGrid.ObjectPropertyCollection.Add(objectProperty);

                if (this.m_focusItemName == ControlsResources.String_GeoRoundRectangle_RadiusY)
                {
                    objectProperty = new ObjectProperty(geoRoundRectangle.RadiusY, ControlsResources.String_GeoRoundRectangle_RadiusY, isEditable);
                }
                else
                {
                    objectProperty = new ObjectProperty(Math.Round(geoRoundRectangle.RadiusY, GlobalParameters.DecimalPlaces), ControlsResources.String_GeoRoundRectangle_RadiusY, isEditable);
                }
                this.m_objectPropertyGrid.ObjectPropertyCollection.Add(objectProperty);

                this.m_objectPropertyGrid.Refresh();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Lists center, rotation, height and width with the same focus-and-round rule. The labels
        /// used here are the ones ChangeGeoRectangleInfo matches.
        /// </summary>
        private void FillObjectPropertyGridGeoRectangle(GeoRectangle geoRectangle)
        {
            try
            {
                this.m_panelControlPointsInfo.Visible = false;
                this.m_objectPropertyGrid.Visible = true;
                this.m_objectPropertyGrid.ObjectPropertyCollection.Clear();

                bool isEditable = false;
                isEditable = this.IsEditable;

                ObjectProperty objectProperty = null;

                Point2D tempPoint2D = new Point2D();
                if (this.m_focusItemName == ControlsResources.String_Geometry_Center)
                {
                    objectProperty = new ObjectProperty(geoRectangle.Center, this.m_focusItemName, isEditable);
                }
                else if (this.m_focusItemName == "X")
                {
                    tempPoint2D.X = geoRectangle.Center.X;
                    tempPoint2D.Y = Math.Round(geoRectangle.Center.Y, GlobalParameters.DecimalPlaces);
                    objectProperty = new ObjectProperty(tempPoint2D, ControlsResources.String_Geometry_Center, isEditable);
                }
                else if (this.m_focusItemName == "Y")
                {
                    tempPoint2D.X = Math.Round(geoRectangle.Center.X, GlobalParameters.DecimalPlaces);
                    tempPoint2D.Y = geoRectangle.Center.Y;
                    objectProperty = new ObjectProperty(tempPoint2D, ControlsResources.String_Geometry_Center, isEditable);
                }
                else
                {
                    tempPoint2D.X = Math.Round(geoRectangle.Center.X, GlobalParameters.DecimalPlaces);
                    tempPoint2D.Y = Math.Round(geoRectangle.Center.Y, GlobalParameters.DecimalPlaces);
                    objectProperty = new ObjectProperty(tempPoint2D, ControlsResources.String_Geometry_Center, isEditable);
                }
                this.m_objectPropertyGrid.ObjectPropertyCollection.Add(objectProperty);

                if (this.m_focusItemName == ControlsResources.String_Geometry_Rotation)
                {
                    objectProperty = new ObjectProperty(geoRectangle.Rotation, ControlsResources.String_Geometry_Rotation, isEditable);
                }
                else
                {
                    objectProperty = new ObjectProperty(Math.Round(geoRectangle.Rotation, GlobalParameters.DecimalPlaces), ControlsResources.String_Geometry_Rotation, isEditable);
                }
                this.m_objectPropertyGrid.ObjectPropertyCollection.Add(objectProperty);

                if (this.m_focusItemName == ControlsResources.String_Geometry_Height)
                {
                    objectProperty = new ObjectProperty(geoRectangle.Height, ControlsResources.String_Geometry_Height, isEditable);
                }
                else
                {
                    objectProperty = new ObjectProperty(Math.Round(geoRectangle.Height, GlobalParameters.DecimalPlaces), ControlsResources.String_Geometry_Height, isEditable);
                }
                this.m_objectPropertyGrid.ObjectPropertyCollection.Add(objectProperty);

                if (this.m_focusItemName == ControlsResources.String_Geometry_Width)
                {
                    objectProperty = new ObjectProperty(geoRectangle.Width, ControlsResources.String_Geometry_Width, isEditable);
                }
                else
                {
                    objectProperty = new ObjectProperty(Math.Round(geoRectangle.Width, GlobalParameters.DecimalPlaces), ControlsResources.String_Geometry_Width, isEditable);
                }
                this.m_objectPropertyGrid.ObjectPropertyCollection.Add(objectProperty);

                this.m_objectPropertyGrid.Refresh();
            }
            catch
            {
 
            }
        }

        /// <summary>
        /// Lists center, rotation and both semi-axes of the ellipse under the ellipse center label.
        /// </summary>
        private void FillObjectPropertyGridGeoEllipse(GeoEllipse geoEllipse)
        {
            try
            {
                this.m_panelControlPointsInfo.Visible = false;
                this.m_objectPropertyGrid.Visible = true;
                this.m_objectPropertyGrid.ObjectPropertyCollection.Clear();

                bool isEditable = false;
                isEditable = this.IsEditable;

                ObjectProperty objectProperty = null;

                Point2D tempPoint2D = new Point2D();
                if (this.m_focusItemName == ControlsResources.String_GeoEllipse_Center)
                {
                    objectProperty = new ObjectProperty(geoEllipse.Center, this.m_focusItemName, isEditable);
                }
                else if (this.m_focusItemName == "X")
                {
                    tempPoint2D.X = geoEllipse.Center.X;
                    tempPoint2D.Y = Math.Round(geoEllipse.Center.Y, GlobalParameters.DecimalPlaces);
                    objectProperty = new ObjectProperty(tempPoint2D, ControlsResources.String_GeoEllipse_Center, isEditable);
                }
                else if (this.m_focusItemName == "Y")
                {
                    tempPoint2D.X = Math.Round(geoEllipse.Center.X, GlobalParameters.DecimalPlaces);
                    tempPoint2D.Y = geoEllipse.Center.Y;
                    objectProperty = new ObjectProperty(tempPoint2D, ControlsResources.String_GeoEllipse_Center, isEditable);
                }
                else
                {
                    tempPoint2D.X = Math.Round(geoEllipse.Center.X, GlobalParameters.DecimalPlaces);
                    tempPoint2D.Y = Math.Round(geoEllipse.Center.Y, GlobalParameters.DecimalPlaces);
                    objectProperty = new ObjectProperty(tempPoint2D, ControlsResources.String_GeoEllipse_Center, isEditable);
                }
                this.m_objectPropertyGrid.ObjectPropertyCollection.Add(objectProperty);

                if (this.m_focusItemName == ControlsResources.String_Geometry_Rotation)
                {
                    objectProperty = new ObjectProperty(geoEllipse.Rotation, ControlsResources.String_Geometry_Rotation, isEditable);
                }
                else
                {
                    objectProperty = new ObjectProperty(Math.Round(geoEllipse.Rotation, GlobalParameters.DecimalPlaces), ControlsResources.String_Geometry_Rotation, isEditable);
                }
                this.m_objectPropertyGrid.ObjectPropertyCollection.Add(objectProperty);

                if (this.m_focusItemName == ControlsResources.String_Geometry_SemimajorAxis)
                {
                    objectProperty = new ObjectProperty(geoEllipse.SemimajorAxis, ControlsResources.String_Geometry_SemimajorAxis, isEditable);
                }
                else
                {
                    objectProperty = new ObjectProperty(Math.Round(geoEllipse.SemimajorAxis, GlobalParameters.DecimalPlaces), ControlsResources.String_Geometry_SemimajorAxis, isEditable);
                }
                this.m_objectPropertyGrid.ObjectPropertyCollection.Add(objectProperty);

                if (this.m_focusItemName == ControlsResources.String_Geometry_SemiminorAxis)
                {
                    objectProperty = new ObjectProperty(geoEllipse.SemiminorAxis, ControlsResources.String_Geometry_SemiminorAxis, isEditable);
                }
                else
                {
                    objectProperty = new ObjectProperty(Math.Round(geoEllipse.SemiminorAxis, GlobalParameters.DecimalPlaces), ControlsResources.String_Geometry_SemiminorAxis, isEditable);
                }
                this.m_objectPropertyGrid.ObjectPropertyCollection.Add(objectProperty);

                this.m_objectPropertyGrid.Refresh();
            }
            catch
            {
 
            }
        }

        /// <summary>
        /// Lists the circle's center and radius. Unlike most fill methods it does not clear the
        /// grid list itself and depends on FillObjectPropertyGrid having cleared it just before.
        /// </summary>
        private void FillObjectPropertyGridGeoCircle(GeoCircle geoCircle)
        {
            try
            {
                this.m_panelControlPointsInfo.Visible = false;
                this.m_objectPropertyGrid.Visible = true;

                bool isEditable = false;
                isEditable = this.IsEditable;

                ObjectProperty objectProperty = null;

                Point2D tempPoint2D = new Point2D();
                if (this.m_focusItemName == CoreResources.String_CenterOfCircleOrElipse)
                {
                    objectProperty = new ObjectProperty(geoCircle.Center, this.m_focusItemName, isEditable);
                }
                else if (this.m_focusItemName == "X")
                {
                    tempPoint2D.X = geoCircle.Center.X;
                    tempPoint2D.Y = Math.Round(geoCircle.Center.Y,GlobalParameters.DecimalPlaces);
                    objectProperty = new ObjectProperty(tempPoint2D, CoreResources.String_CenterOfCircleOrElipse, isEditable);
                }
                else if (this.m_focusItemName == "Y")
                {
                    tempPoint2D.X = Math.Round(geoCircle.Center.X,GlobalParameters.DecimalPlaces);
                    tempPoint2D.Y = geoCircle.Center.Y;
                    objectProperty = new ObjectProperty(tempPoint2D, CoreResources.String_CenterOfCircleOrElipse, isEditable);
                }
                else
                {
                    tempPoint2D.X = Math.Round(geoCircle.Center.X,GlobalParameters.DecimalPlaces);
                    tempPoint2D.Y = Math.Round(geoCircle.Center.Y,GlobalParameters.DecimalPlaces);
                    objectProperty = new ObjectProperty(tempPoint2D, CoreResources.String_CenterOfCircleOrElipse, isEditable);
                }
                this.m_objectPropertyGrid.ObjectPropertyCollection.Add(objectProperty);

                if (this.m_focusItemName == ControlsResources.String_GeoCircle_Radius)
                {
                    objectProperty = new ObjectProperty(geoCircle.Radius, ControlsResources.String_GeoCircle_Radius, isEditable);
                }
                else
                {
                    objectProperty = new ObjectProperty(Math.Round(geoCircle.Radius, GlobalParameters.DecimalPlaces), ControlsResources.String_GeoCircle_Radius, isEditable);
                }
                this.m_objectPropertyGrid.ObjectPropertyCollection.Add(objectProperty);

                this.m_objectPropertyGrid.Refresh();
            }
            catch
            {
 
            }
        }

        /// <summary>
        /// Lists the elliptic arc's six values in the same order and with the same labels as the
        /// pie.
        /// </summary>
        private void FillObjectPropertyGridGeoEllipticArc(GeoEllipticArc geoEllipticArc)
        {
            try
            {
                this.m_panelControlPointsInfo.Visible = false;
                this.m_objectPropertyGrid.Visible = true;
                this.m_objectPropertyGrid.ObjectPropertyCollection.Clear();

                bool isEditable = false;
                isEditable = this.IsEditable;

                ObjectProperty objectProperty = null;

                Point2D tempPoint2D = new Point2D();
                if (this.m_focusItemName == ControlsResources.String_GeoEllipse_Center)
                {
                    objectProperty = new ObjectProperty(geoEllipticArc.Center, this.m_focusItemName, isEditable);
                }
                else if (this.m_focusItemName == "X")
                {
                    tempPoint2D.X = geoEllipticArc.Center.X;
                    tempPoint2D.Y = Math.Round(geoEllipticArc.Center.Y, GlobalParameters.DecimalPlaces);
                    objectProperty = new ObjectProperty(tempPoint2D, ControlsResources.String_GeoEllipse_Center, isEditable);
                }
                else if (this.m_focusItemName == "Y")
                {
                    tempPoint2D.X = Math.Round(geoEllipticArc.Center.X, GlobalParameters.DecimalPlaces);
                    tempPoint2D.Y = geoEllipticArc.Center.Y;
                    objectProperty = new ObjectProperty(tempPoint2D, ControlsResources.String_GeoEllipse_Center, isEditable);
                }
                else
                {
                    tempPoint2D.X = Math.Round(geoEllipticArc.Center.X, GlobalParameters.DecimalPlaces);
                    tempPoint2D.Y = Math.Round(geoEllipticArc.Center.Y, GlobalParameters.DecimalPlaces);
                    objectProperty = new ObjectProperty(tempPoint2D, ControlsResources.String_GeoEllipse_Center, isEditable);
                }
                this.m_objectPropertyGrid.ObjectPropertyCollection.Add(objectProperty);

                if (this.m_focusItemName == ControlsResources.String_Geometry_Rotation)
                {
                    objectProperty = new ObjectProperty(geoEllipticArc.Rotation, ControlsResources.String_Geometry_Rotation, isEditable);
                }
                else
                {
                    objectProperty = new ObjectProperty(Math.Round(geoEllipticArc.Rotation, GlobalParameters.DecimalPlaces), ControlsResources.String_Geometry_Rotation, isEditable);
                }
                this.m_objectPropertyGrid.ObjectPropertyCollection.Add(objectProperty);

                if (this.m_focusItemName == ControlsResources.String_Geometry_SemimajorAxis)
                {
                    objectProperty = new ObjectProperty(geoEllipticArc.SemimajorAxis, ControlsResources.String_Geometry_SemimajorAxis, isEditable);
                }
                else
                {
                    objectProperty = new ObjectProperty(Math.Round(geoEllipticArc.SemimajorAxis, GlobalParameters.DecimalPlaces), ControlsResources.String_Geometry_SemimajorAxis, isEditable);
                }
                this.m_objectPropertyGrid.ObjectPropertyCollection.Add(objectProperty);

                if (this.m_focusItemName == ControlsResources.String_Geometry_SemiminorAxis)
                {
                    objectProperty = new ObjectProperty(geoEllipticArc.SemiminorAxis, ControlsResources.String_Geometry_SemiminorAxis, isEditable);
                }
                else
                {
                    objectProperty = new ObjectProperty(Math.Round(geoEllipticArc.SemiminorAxis, GlobalParameters.DecimalPlaces), ControlsResources.String_Geometry_SemiminorAxis, isEditable);
                }
                this.m_objectPropertyGrid.ObjectPropertyCollection.Add(objectProperty);

                if (this.m_focusItemName == ControlsResources.String_GeoCircle_StartAngle)
                {
                    objectProperty = new ObjectProperty(geoEllipticArc.StartAngle, ControlsResources.String_GeoCircle_StartAngle, isEditable);
                }
                else
                {
                    objectProperty = new ObjectProperty(Math.Round(geoEllipticArc.StartAngle, GlobalParameters.DecimalPlaces), ControlsResources.String_GeoCircle_StartAngle, isEditable);
                }
                this.m_objectPropertyGrid.ObjectPropertyCollection.Add(objectProperty);

                if (this.m_focusItemName == ControlsResources.String_GeoCircle_SweepAngle)
                {
                    objectProperty = new ObjectProperty(geoEllipticArc.SweepAngle, ControlsResources.String_GeoCircle_SweepAngle, isEditable);
                }
                else
                {
                    objectProperty = new ObjectProperty(Math.Round(geoEllipticArc.SweepAngle, GlobalParameters.DecimalPlaces), ControlsResources.String_GeoCircle_SweepAngle, isEditable);
                }
                this.m_objectPropertyGrid.ObjectPropertyCollection.Add(objectProperty);

                this.m_objectPropertyGrid.Refresh();
            }
            catch
            {
 
            }
        }

        /// <summary>
        /// Lists center, radius and both angles under the circle labels. Like the circle method, it
        /// leaves clearing the grid list to FillObjectPropertyGrid.
        /// </summary>
        private void FillObjectPropertyGridGeoArc(GeoArc geoArc)
        {
            try
            {
                this.m_panelControlPointsInfo.Visible = false;
                this.m_objectPropertyGrid.Visible = true;

                bool isEditable = false;
                isEditable = this.IsEditable;

                ObjectProperty objectProperty = null;

                Point2D tempPoint2D = new Point2D();
                if (this.m_focusItemName == CoreResources.String_CenterOfCircleOrElipse)
                {
                    objectProperty = new ObjectProperty(geoArc.Center, this.m_focusItemName, isEditable);
                }
                else if (this.m_focusItemName == "X")
                {
                    tempPoint2D.X = geoArc.Center.X;
                    tempPoint2D.Y = Math.Round(geoArc.Center.Y, GlobalParameters.DecimalPlaces);
                    objectProperty = new ObjectProperty(tempPoint2D, CoreResources.String_CenterOfCircleOrElipse, isEditable);
                }
                else if (this.m_focusItemName == "Y")
                {
                    tempPoint2D.X = Math.Round(geoArc.Center.X, GlobalParameters.DecimalPlaces);
                    tempPoint2D.Y = geoArc.Center.Y;
                    objectProperty = new ObjectProperty(tempPoint2D, CoreResources.String_CenterOfCircleOrElipse, isEditable);
                }
                else
                {
                    tempPoint2D.X = Math.Round(geoArc.Center.X, GlobalParameters.DecimalPlaces);
                    tempPoint2D.Y = Math.Round(geoArc.Center.Y, GlobalParameters.DecimalPlaces);
                    objectProperty = new ObjectProperty(tempPoint2D, CoreResources.String_CenterOfCircleOrElipse, isEditable);
                }
                this.m_objectPropertyGrid.ObjectPropertyCollection.Add(objectProperty);

                if (this.m_focusItemName == ControlsResources.String_GeoCircle_Radius)
                {
                    objectProperty = new ObjectProperty(geoArc.Radius, ControlsResources.String_GeoCircle_Radius, isEditable);
                }
                else
                {
                    objectProperty = new ObjectProperty(Math.Round(geoArc.Radius, GlobalParameters.DecimalPlaces), ControlsResources.String_GeoCircle_Radius, isEditable);
                }
                this.m_objectPropertyGrid.ObjectPropertyCollection.Add(objectProperty);

                if (this.m_focusItemName == ControlsResources.String_GeoCircle_StartAngle)
                {
                    objectProperty = new ObjectProperty(geoArc.StartAngle, ControlsResources.String_GeoCircle_StartAngle, isEditable);
                }
                else
                {
                    objectProperty = new ObjectProperty(Math.Round(geoArc.StartAngle, GlobalParameters.DecimalPlaces), ControlsResources.String_GeoCircle_StartAngle, isEditable);
                }
                this.m_objectPropertyGrid.ObjectPropertyCollection.Add(objectProperty);

                if (this.m_focusItemName == ControlsResources.String_GeoCircle_SweepAngle)
                {
                    objectProperty = new ObjectProperty(geoArc.SweepAngle, ControlsResources.String_GeoCircle_SweepAngle, isEditable);
                }
                else
                {
                    objectProperty = new ObjectProperty(Math.Round(geoArc.SweepAngle, GlobalParameters.DecimalPlaces), ControlsResources.String_GeoCircle_SweepAngle, isEditable);
                }
                this.m_objectPropertyGrid.ObjectPropertyCollection.Add(objectProperty);

                this.m_objectPropertyGrid.Refresh();
            }
            catch
            {
 
            }
        }

        /// <summary>
        /// 释放当前几何对象
        /// </summary>
        private void DisposeGeometry()
        {
            // The original is disposed only when AutoDisposeGeometry says the control owns it. The
            // working copy is always this control's own clone, so it is disposed in both cases. If
            // the first Dispose throws, the second one is skipped.
            try
            {
                if (this.AutoDisposeGeometry)
                {
                    this.m_geometry.Dispose();
                    this.m_tempGeometry.Dispose();
                }
                else
                {
                    // 只释放编辑过程中产生的临时geometry
                    this.m_tempGeometry.Dispose();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Called when the base class's data changes. It takes a new working copy of the base
        /// geometry and refills the page.
        /// </summary>
        protected override void OnDataChanged()
        {
            try
            {
                // Reads base.Geometry, the base class's property, because the Geometry declared
                // here has only a setter. The new clone replaces the current working copy.
                this.m_tempGeometry = base.Geometry.Clone();
                this.FillInfo();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 当前几何属性
        /// </summary>
        public Geometry Geometry
        {
            set
            {
                // Setting the same instance again, or setting null, does nothing. Otherwise the
                // previous clone, and the previous original when the control owns it, are disposed
                // before the new value is stored and cloned, and a failure while disposing does not
                // stop the swap.
                if (this.m_geometry != value && value != null)
                {
                    if (m_geometry != null && this.AutoDisposeGeometry)
                    {
                        try
                        {
                            this.m_geometry.Dispose();
                        }
                        catch
                        {
                            
                        }
                    }
                    if (m_tempGeometry != null)
                    {
                        try
                        {
                            this.m_tempGeometry.Dispose();
                        }
                        catch
                        {
                        }
                    }
                    this.m_geometry = value;
                    // Edits are made on this clone, so the value passed in stays unchanged until
                    // Apply replaces it or listeners act on the event.
                    this.m_tempGeometry = this.m_geometry.Clone();
                    // Refilling straight away shows the new geometry's type and values, with the
                    // current focus name still deciding which value is unrounded.
                    this.FillInfo();
                }
            }
        }

        #region 对象成员变量

        /// <summary>
        /// The geometry as last set or committed. It is disposed by this control only when
        /// AutoDisposeGeometry is true.
        /// </summary>
        private Geometry m_geometry;
        /// <summary>
        /// The working clone that receives every edit from the grid and the table. It is always
        /// disposed by this control, and Apply clones it into m_geometry.
        /// </summary>
        private Geometry m_tempGeometry;

        #endregion
    }
}
