/*
 * Lets the user view and edit the vertices of a set of clip regions in a grid and preview them on
 * the active map's tracking layer. Load clones every region twice: one copy is kept as the restore
 * snapshot and one receives per-cell edits. Choosing a region in the combo box fills the grid with
 * one row per distinct vertex, and each row's tag records its region, part and point index. Apply
 * rebuilds a region from the grid rows, writes it into the caller's array and draws it. Restore
 * copies the snapshot back and refills the grid. The m_setValue flag keeps CellValueChanged from
 * reacting to values the code writes itself.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    public partial class _ControlPolygonRegionModify : SuperMap.Desktop.UI.UIUserControl
    {
        /// <summary>
        /// Tracking-layer tag for the marker on the selected vertex; SelectionChanged looks it up
        /// by this tag to replace the previous marker.
        /// </summary>
        private const string m_trackTagPoint = "ClipRegionPoint";
        /// <summary>
        /// Tracking-layer tag for the applied region preview; Apply removes the geometry found
        /// under this tag before adding the new one.
        /// </summary>
        private const string m_trackTagRegion = "ClipRegion";

        #region 字段定义
        /// <summary>
        /// The array passed in by the caller, not a copy, so Apply and Restore change the caller's
        /// regions.
        /// </summary>
        private GeoRegion[] m_clipRegions;
        /// <summary>
        /// Clones that receive each committed cell edit through UpdateRegionPoint; Restore resets
        /// them from the snapshot.
        /// </summary>
        private List<GeoRegion> m_clipRegionsModify;
        /// <summary>
        /// Snapshot clones taken at Load; Restore copies them back into the live regions.
        /// </summary>
        private List<GeoRegion> m_clipRegionsOrg;
        private MapControl m_mapControl;

        /// <summary>
        /// Last parseable value of the cell being edited, captured in CellBeginEdit and written
        /// back when an edit does not parse.
        /// </summary>
        double m_preCellValue;
        /// <summary>
        /// True while the code fills or corrects cells, so CellValueChanged skips those writes and
        /// does not re-enter itself.
        /// </summary>
        bool m_setValue;


        /// <summary>
        /// Index of the region currently shown in the grid, kept in step with the combo box
        /// selection.
        /// </summary>
        int m_index;        

        #endregion

        #region 构造函数
        public _ControlPolygonRegionModify(GeoRegion[] clipRegions)
        {
            InitializeComponent();
            InitializeResources();
            m_clipRegions = clipRegions; 

            m_clipRegionsModify = new List<GeoRegion>();
            m_clipRegionsOrg = new List<GeoRegion>();
            // The active form must be a map form when the control is built, because its map
            // control is taken from it here.
            m_mapControl = (Application.ActiveForm as IFormMap).MapControl;


            m_preCellValue = 0;
            m_index = 0;
            
            m_setValue = false;
        }        
        #endregion

        #region 事件
        private void _ControlPolygonRegionModify_Load(object sender, System.EventArgs e)
        {
            try
            {
                m_comboBoxGeoRegion.Items.Clear();
                // Two independent clones per region keep the snapshot apart from the edited copy,
                // and the combo item numbers start at 1.
                for (int i = 0; i < m_clipRegions.Length; i++)
                {
                    m_clipRegionsOrg.Add(m_clipRegions[i].Clone() as GeoRegion);
                    m_clipRegionsModify.Add(m_clipRegions[i].Clone() as GeoRegion);
                    m_comboBoxGeoRegion.Items.Add(string.Format(Properties.SpatialAnalystResources.String_MapClip_TheGeoRegion, (i + 1).ToString()));
                }
                // Setting the index raises SelectedIndexChanged, which fills the grid with the
                // first region; with an empty array this throws and the catch leaves the grid
                // empty.
                m_comboBoxGeoRegion.SelectedIndex = 0;
            }
            catch (System.Exception ex)
            {
            }
            
        }
        #endregion
        #region 方法
        private void InitializeResources()
        {
            this.m_clmIndex.HeaderText = Properties.Resources.String_ColumnHeader_Index;
            this.m_clmX.HeaderText = Properties.SpatialAnalystResources.String_MapClip_X;
            this.m_clmY.HeaderText = Properties.SpatialAnalystResources.String_MapClip_Y;
            this.m_buttonApply.Text = Properties.Resources.String_Button_Apply;
            this.m_buttonRestore.Text = Properties.SpatialAnalystResources.String_MapClip_Restore;
            this.m_labelGeoRegion.Text = Properties.SpatialAnalystResources.String_MapClip_GeoRegion;
        }
        //Fill Data Grid
        private void FillDataGrid(GeoRegion region)
        {
            try
            {
                if (region != null)
                {
                    // Suppresses CellValueChanged while rows and values are written below.
                    m_setValue = true;
                    int rowIndex = 0;
                    m_dataGridRegionSetting.Rows.Clear();
                    for (int i = 0;i<region.PartCount;i++)
                    {
                        // Stops one short of the part's point count, so the closing point that
                        // repeats the first gets no row; a part of 5 stored points yields 4 rows.
                        for (int j = 0;j<region[i].Count-1;j++)
                        {
                            // rowIndex runs on across parts, so if part 0 gives rows 0 to 3, part
                            // 1 starts at row 4.
                            m_dataGridRegionSetting.Rows.Add(rowIndex, region[i][j].X, region[i][j].Y);
                            DataGridViewCell cell1 = m_dataGridRegionSetting.Rows[rowIndex].Cells[1]; //x
                            DataGridViewCell cell2 = m_dataGridRegionSetting.Rows[rowIndex].Cells[2]; //y
                            SuperMap.Desktop.UI.DataGridViewNumbricTextBoxCell cell3 = cell1 as SuperMap.Desktop.UI.DataGridViewNumbricTextBoxCell;
                            SuperMap.Desktop.UI.DataGridViewNumbricTextBoxCell cell4 = cell2 as SuperMap.Desktop.UI.DataGridViewNumbricTextBoxCell;
                            cell3.Value = region[i][j].X;
                            cell4.Value = region[i][j].Y;
                            cell3.DecimalDigits = 15;
                            cell4.DecimalDigits = 15;
                            // Tag maps the row back to its vertex; RegionIndex comes from the
                            // current combo selection, so this must run after that selection is
                            // set.
                            PointFullIndex tagInfo = new PointFullIndex(m_comboBoxGeoRegion.SelectedIndex, i, j);
                            m_dataGridRegionSetting.Rows[m_dataGridRegionSetting.Rows.Count - 1].Tag = tagInfo;                     

                            rowIndex++;
                        }                       
                    }
                    m_setValue = false;
                }
            }
            catch (System.Exception ex)
            {
            }        	
        }

        #endregion

        private void m_comboBoxGeoRegion_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_comboBoxGeoRegion.SelectedIndex > -1)
                {
                    m_index = m_comboBoxGeoRegion.SelectedIndex;
                    // The grid is filled from the live region, which Apply may already have
                    // replaced.
                    FillDataGrid(m_clipRegions[m_index]);
                }
            }
            catch(Exception ex)
            {
            }
            
        }

        private void m_buttonApply_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Grid rows are grouped by the part index in their tag, so the applied region keeps
                // the source part count.
                GeoRegion region = new GeoRegion();
                Point2Ds pointList = new Point2Ds();
                int partIndex = -1;
                double x; double y;
                foreach (DataGridViewRow row in m_dataGridRegionSetting.Rows)
                {
                    PointFullIndex rowIndexInfo = row.Tag as PointFullIndex;
                    if (rowIndexInfo.PartIndex != partIndex && pointList.Count > 0)
                    {
                        // Adds the points gathered for the previous part before the first point of
                        // the new part is added.
                        region.AddPart(pointList);
                        pointList = new Point2Ds();
                    }
                    partIndex = rowIndexInfo.PartIndex;
                    x = double.Parse(row.Cells[m_clmX.Name].Value.ToString());
                    y = double.Parse(row.Cells[m_clmY.Name].Value.ToString());
                    pointList.Add(new Point2D(x, y));
                }
                // The loop never adds the last part, so it is added here; an empty grid gives a
                // region with no parts.
                if (pointList.Count > 0)
                {
                    region.AddPart(pointList);
                }
                // Replaces the element in the caller's array, so the caller now holds the rebuilt
                // region.
                m_clipRegions[m_comboBoxGeoRegion.SelectedIndex] = region;                
                if (m_dataGridRegionSetting.EditingControl != null)
                {
                    m_dataGridRegionSetting.EndEdit();
                }
                m_clipRegions[m_index].FromXML(region.ToXML());

                // Only the first geometry found under the region tag is removed before the new
                // preview is added.
                int index = m_mapControl.Map.TrackingLayer.IndexOf(m_trackTagRegion);
                if (index > -1)
                {
                    m_mapControl.Map.TrackingLayer.Remove(index);
                }
                GeoStyle style = new GeoStyle();
                style.LineColor = Color.Red;
                style.LineWidth = 0.6;
                style.FillBackOpaque = true;
                // Zero fill opacity leaves only the red outline visible over the map.
                style.FillOpaqueRate = 0;
                m_clipRegions[m_comboBoxGeoRegion.SelectedIndex].Style = style;
                m_mapControl.Map.TrackingLayer.Add(m_clipRegions[m_comboBoxGeoRegion.SelectedIndex], m_trackTagRegion);
                m_mapControl.Map.RefreshTrackingLayer();

            }
            catch (System.Exception ex)
            {
            }

            
        }

        private void m_buttonRestore_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (m_dataGridRegionSetting.EditingControl != null)
                {
                    m_dataGridRegionSetting.EndEdit();
                }
                // Clears the whole tracking layer, removing both the vertex marker and the region
                // preview.
                m_mapControl.Map.TrackingLayer.Clear();
                m_mapControl.Map.RefreshTrackingLayer();
                // FromXML overwrites the existing objects in place, so the caller's region and the
                // edit copy both return to the Load-time geometry.
                m_clipRegions[m_index].FromXML(m_clipRegionsOrg[m_index].ToXML());
                m_clipRegionsModify[m_index].FromXML(m_clipRegionsOrg[m_index].ToXML());
                FillDataGrid(m_clipRegions[m_index]);
            }
            catch (System.Exception ex)
            {
            }            
        }

        private void m_dataGridRegionSetting_SelectionChanged(object sender, System.EventArgs e)
        {
            try
            {
                // With MultiSelect off and cell selection mode, at most one cell is selected, and
                // its row supplies the point to mark.
                if (m_dataGridRegionSetting.SelectedCells.Count > 0)
                {
                    DataGridViewRow row = m_dataGridRegionSetting.Rows[m_dataGridRegionSetting.SelectedCells[0].RowIndex];
                    int index = m_mapControl.Map.TrackingLayer.IndexOf(m_trackTagPoint);
                    if (index > -1)
                    {
                        m_mapControl.Map.TrackingLayer.Remove(index);
                    }
                    // Reads the displayed cell values rather than the region, so the marker shows
                    // the vertex as currently edited.
                    double x = double.Parse(row.Cells[m_clmX.Name].Value.ToString());
                    double y = double.Parse(row.Cells[m_clmY.Name].Value.ToString());
                    GeoPoint pointRoute = new GeoPoint(x, y);
                    GeoStyle style = new GeoStyle();
                    style.LineColor = Color.Red;
                    style.MarkerSize = new Size2D(5, 5);
                    pointRoute.Style = style;
                    m_mapControl.Map.TrackingLayer.Add(pointRoute, m_trackTagPoint);
                    m_mapControl.Map.RefreshTrackingLayer();
                }
            }
            catch (System.Exception ex)
            {
            }
            
        }

        /// <summary>
        /// Returns (0, 0) if a cell is not a numeric cell or cannot be read; the cells' Value is
        /// used directly as a double.
        /// </summary>
        private Point2D GetPointFromRow(DataGridViewRow row)
        {
            Point2D point = new Point2D(0, 0);
            try
            {
                SuperMap.Desktop.UI.DataGridViewNumbricTextBoxCell numbricCellX = row.Cells[m_clmX.Name] as SuperMap.Desktop.UI.DataGridViewNumbricTextBoxCell;
                SuperMap.Desktop.UI.DataGridViewNumbricTextBoxCell numbricCellY = row.Cells[m_clmY.Name] as SuperMap.Desktop.UI.DataGridViewNumbricTextBoxCell;

                double x = numbricCellX.Value;
                double y = numbricCellY.Value;

                point = new Point2D(x, y);
            }
            catch (System.Exception ex)
            {
            }
            return point;       	
        }

        private void UpdateRegionPoint(int rowIndex)
        {
            try
            {
                DataGridViewRow row = m_dataGridRegionSetting.Rows[rowIndex];                
                PointFullIndex index = row.Tag as PointFullIndex;
                // Writes the row's point into the edit copy at the region, part and point indexes
                // recorded in the row tag.
                m_clipRegionsModify[index.RegionIndex][index.PartIndex][index.PointIndex] = GetPointFromRow(row);
            }
            catch (System.Exception ex)
            {
            }
        }

        private void m_dataGridRegionSetting_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                if (!m_setValue && m_dataGridRegionSetting.SelectedCells.Count > 0)
                {
                    double result = 0;
                    // Set before any cell write below so that writing back the normalised or
                    // previous value does not fire this handler again.
                    m_setValue =true;
                    if (m_dataGridRegionSetting[e.ColumnIndex, e.RowIndex].Value != null && double.TryParse(m_dataGridRegionSetting[e.ColumnIndex, e.RowIndex].Value.ToString(), out result))
                    {
                        SuperMap.Desktop.UI.DataGridViewNumbricTextBoxCell cell = m_dataGridRegionSetting.Rows[e.RowIndex].Cells[e.ColumnIndex] as SuperMap.Desktop.UI.DataGridViewNumbricTextBoxCell;
                        cell.DecimalDigits = 15;
                        // Writes the parsed value back as a double with 15 decimal digits,
                        // matching how FillDataGrid formats cells.
                        cell.Value = Convert.ToDouble(cell.Value);
                        UpdateRegionPoint(e.RowIndex);
                        // The closing point of a part has no row, so editing the first point of a
                        // part also writes the closing point in the Modify copy.
                        PointFullIndex editIndex = m_dataGridRegionSetting.Rows[e.RowIndex].Tag as PointFullIndex;
                        if (editIndex != null && editIndex.PointIndex == 0)
                        {
                            GeoRegion modifyRegion = m_clipRegionsModify[editIndex.RegionIndex];
                            modifyRegion[editIndex.PartIndex][modifyRegion[editIndex.PartIndex].Count - 1] = GetPointFromRow(m_dataGridRegionSetting.Rows[e.RowIndex]);
                        }
                    }
                    else
                    {
                        // A value that is null or not a number is replaced by the one cached at
                        // edit start; for example, typing "abc" over 12.5 puts 12.5 back.
                        m_dataGridRegionSetting[e.ColumnIndex, e.RowIndex].Value = m_preCellValue;
                    }
                    m_setValue = false;

                }
            }
            catch (System.Exception ex)
            {
            }
            
        }

        private void m_dataGridRegionSetting_CellBeginEdit(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
        {
            object value = m_dataGridRegionSetting[e.ColumnIndex, e.RowIndex].Value;
            double previous;
            // If the current value does not parse, the cache keeps the value from an earlier edit.
            if (value != null && double.TryParse(value.ToString(), out previous))
            {
                m_preCellValue = previous;
            }
        }

        private void m_dataGridRegionSetting_CurrentCellDirtyStateChanged(object sender, System.EventArgs e)
        {
            // Commits as soon as the cell becomes dirty, so CellValueChanged checks and stores the
            // value while the user types, not only when the cell is left.
            m_dataGridRegionSetting.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void m_dataGridRegionSetting_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
        }

      
    }
}
