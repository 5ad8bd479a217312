/*
 * Runs a dialog that writes a grid of points or of lines, with optional text labels, into a new
 * vector dataset in a chosen datasource, either in planar coordinates or as a longitude/latitude
 * graticule. Each axis has start, end and interval boxes. Typing in them drives
 * UpdateRowAndColumnCount, which fills the two read-only count boxes, and then UpdataRunFunction,
 * which enables OK only when both counts are at least one. On OK, CreateGridding creates the
 * dataset with the type held in m_dtTypeResult and hands it to CreateCoordinateGridding, or to
 * CreateProjectionGridding when the graticule option is on and the active window is a map form.
 * Both generators read the counts and ranges back from the boxes, append every record through one
 * recordset, and return success as a Boolean. Most handlers swallow exceptions, so a failure shows
 * only as a false result, a message box or an unchanged form.
 */
using System;
using SuperMap.Data;
using SuperMap.UI;
using Geometry = SuperMap.Data.Geometry;
using StringAlignment = System.Drawing.StringAlignment;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.Analyst.SpatialAnalyst;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Analyst.Navigation;

namespace SuperMap.Desktop
{
    public partial class  _FormGridding :Form
    {
        /// <summary>
        /// Result dataset type, kept in step with the result-type list by its SelectedIndexChanged
        /// handler. CreateGridding creates the dataset with it, and both generators test it only
        /// against Point: any other value, CAD or Line, takes the line-building path.
        /// </summary>
        private DatasetType m_dtTypeResult = DatasetType.CAD;
        /// <summary>
        /// Stays false until Load has filled every control. UpdateRowAndColumnCount does nothing
        /// while it is false, so the counts are not recomputed from half-set values during
        /// start-up.
        /// </summary>
        private Boolean m_bInited;
        public _FormGridding() 
        {
            InitializeComponent();
            m_bInited = false;
            // Every range box takes doubles in both grid modes. The projected-mode branch of the
            // radio handler repeats this for five of the six boxes.
            m_textBoxXStart.ValueType = TextBoxNumeric.NumericType.DOUBLE;
            m_textBoxXEnd.ValueType = TextBoxNumeric.NumericType.DOUBLE;
            m_textBoxXInterval.ValueType = TextBoxNumeric.NumericType.DOUBLE;
            m_textBoxYStart.ValueType = TextBoxNumeric.NumericType.DOUBLE;
            m_textBoxYEnd.ValueType = TextBoxNumeric.NumericType.DOUBLE;
            m_textBoxYInterval.ValueType = TextBoxNumeric.NumericType.DOUBLE;
            // The box starts unchecked in InitializeComponent, so setting it here raises
            // CheckedChanged and enables the label-style button to match.
            m_checkBoxGriddingLabel.Checked = true;

        }
        private void _FormGridding_Load(object sender, EventArgs e)
        {
            this.CenterToScreen();
            // Seeds a whole-world graticule: longitude -180 to 180 every 30, latitude -90 to 90
            // every 15. These programmatic text changes do not trigger a recount, because the
            // TextChanged handlers act only on a focused box.
            m_textBoxXStart.Text = "-180";
            m_textBoxXEnd.Text = "180";
            m_textBoxXInterval.Text = "30";
            m_textBoxYStart.Text = "-90";
            m_textBoxYEnd.Text = "90";
            m_textBoxYInterval.Text = "15";
            // Counts are written directly because no recount runs here. They match the formula in
            // UpdateRowAndColumnCount: 360 / 30 + 1 = 13 for X and 180 / 15 + 1 = 13 for Y.
            m_textBoxRowCont.Text = "13";
            m_textBoxColumnCount.Text = "13";
            // Default result name. When the datasource fill below changes the selection, the
            // datasource handler replaces it with a name that the selected datasource reports as
            // available.
            m_textBoxResultDatasetName.Text = "MapDivision";
            // Four inner points split each cell edge into five segments in the line generators,
            // which add one to this value.
            m_TextBoxXInnerPointCount.Value = 4;
            m_TextBoxYInnerPointCount.Value = 4;

            // A non-editable list with owner-drawn fixed-height items.
            // m_comboBoxResultType_DrawItem paints each entry with a dataset icon, and the
            // selection can only be one of the three items added below.
            this.m_comboBoxResultType.DropDownStyle = ComboBoxStyle.DropDownList;
            m_comboBoxResultType.DrawMode = DrawMode.OwnerDrawFixed;
            m_comboBoxResultType.DrawItem+=new DrawItemEventHandler(m_comboBoxResultType_DrawItem);
            m_comboBoxResultType.SelectedIndexChanged+=new EventHandler(m_comboBoxResultType_SelectedIndexChanged);
            // Item order is a contract with GetTypeFromComboBox: index 0 maps to Point, 1 to Line,
            // and anything else to CAD.
            m_comboBoxResultType.Items.Add("点数据集");
            m_comboBoxResultType.Items.Add("线数据集");
            m_comboBoxResultType.Items.Add("CAD数据集");
            // The handler is attached above, so selecting index 2 here already sets m_dtTypeResult
            // to CAD and enables both inner-point boxes before the form is shown.
            m_comboBoxResultType.SelectedIndex = 2;
            this.m_comboBoxResultDatasource.DropDownStyle = ComboBoxStyle.DropDownList;
            // The fill runs last, so the renaming it triggers works on the default name set above.
            FillResultDatasourceCombobox();

            // From here on, focused edits in the range boxes recompute the counts.
            m_bInited = true;
            
        }

        private void m_comboBoxResultType_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                // Index is -1 when the control paints its selection area with nothing chosen. The
                // upper bound guards against an index outside the item list, and nothing is drawn
                // in either case.
                if (e.Index != -1 &&(e.Index<this.m_comboBoxResultType.Items.Count))
                {
                    e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                    // The background comes from the event, so a highlighted item keeps its
                    // selection color. The icon and text are drawn over it afterwards.
                    Brush backgourdBrush = new SolidBrush(e.BackColor);
                    Brush foreBrush = new SolidBrush(e.ForeColor);
               	    e.Graphics.FillRectangle(backgourdBrush, e.Bounds);
               	    if(backgourdBrush != null)
               	    {
               		    backgourdBrush.Dispose();
               	    }
               	
               	    // The icon is chosen through the same index-to-type mapping used for the
               	    // result, so each entry's picture matches the dataset type it creates.
               	    DatasetType   type = GetTypeFromComboBox(e.Index);
               	    string imageKey = WorkspaceManagerImageList.GetImageKeyDataset(type);
               	
               	    System.Drawing.Image image = SuperMap.Desktop.UI.Properties.ControlsResources.ResourceManager.GetObject(imageKey) as System.Drawing.Image;
               	
               	    // The icon is a square as tall as the item row, pinned to the row's left edge.
               	    // The text begins two pixels to its right.
               	    Rectangle imageRect = new Rectangle();
               	    imageRect.Location = new Point( e.Bounds.Location.X,e.Bounds.Location.Y);
               	    imageRect.Width = e.Bounds.Height;
               	    imageRect.Height = e.Bounds.Height;
               	    e.Graphics.DrawImage(image,imageRect);
               	
               	    StringFormat strFormat = new StringFormat();
               	 
               	    // Centers the text vertically inside a rectangle inset one pixel from the top
               	    // and bottom of the row.
               	    strFormat.LineAlignment = StringAlignment.Center;
               	
               	   RectangleF textRect = new RectangleF();
               	    textRect.Location = new PointF((imageRect.Right + 2), e.Bounds.Top + 1);
               	    textRect.Height = e.Bounds.Height - 2;
               	    imageRect.Width = e.Bounds.Width - imageRect.Right - 2;
               	    e.Graphics.DrawString(this.m_comboBoxResultType.Items[e.Index].ToString(), e.Font, foreBrush, textRect, strFormat);
               	    if(foreBrush != null)
               	    {
               		    foreBrush.Dispose();
               	    }
                }
             }
            catch
            {
            }
        }

        private void m_comboBoxResultType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A point result writes only grid intersections, so the inner-point counts, which
                // only subdivide line segments, are disabled for it.
                m_dtTypeResult = GetTypeFromComboBox(this.m_comboBoxResultType.SelectedIndex);
                m_TextBoxXInnerPointCount.Enabled = (m_dtTypeResult != DatasetType.Point);
                m_TextBoxYInnerPointCount.Enabled = (m_dtTypeResult != DatasetType.Point);
            }
            catch
            {
            }
        }

        private void m_radioButtonNormal_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // One handler serves the radio pair. Choosing the graticule option unchecks this
                // button and raises the same event, so the else branch sets the geographic ranges
                // and captions. The ranges are applied only when the check state changes.
                if (m_radioButtonNormal.Checked)
                {
                    // Planar bounds: start and end within ±10000, interval from 0 to 10000. The
                    // unit labels below switch with the mode.
                    m_textBoxXStart.MinValue = -10000;
                    m_textBoxXStart.MaxValue = 10000;
                    m_textBoxXEnd.MinValue = -10000;
                    m_textBoxXEnd.MaxValue = 10000;
                    m_textBoxXInterval.MinValue = 0;
                    m_textBoxXInterval.MaxValue = 10000;
                    m_textBoxYStart.MinValue = -10000;
                    m_textBoxYStart.MaxValue = 10000;
                    m_textBoxYEnd.MinValue = -10000;
                    m_textBoxYEnd.MaxValue = 10000;
                    m_textBoxYInterval.MinValue = 0;
                    m_textBoxYInterval.MaxValue = 10000;

                    m_groupBoxX.Text = "横向参数设置";
                    m_groupBoxY.Text = "纵向参数设置";
                    m_labelXStart.Text = "起始坐标:";
                    m_labelXStartUnit.Text = "米";
                    m_labelXEnd.Text = "终止坐标:";
                    m_labelXEndUnit.Text = "米";
                    m_labelXIntervalUnit.Text = "米";
                    m_labelYStart.Text = "起始坐标:";
                    m_labelYStartUnit.Text = "米";
                    m_labelYEnd.Text = "终止坐标:";
                    m_labelYEndUnit.Text = "米";
                    m_labelYIntervalUnit.Text = "米";
                }
                else
                {
                    // Geographic bounds: longitude within [-180, 180] with an interval up to 180,
                    // and latitude within [-90, 90] with an interval up to 90.
                    m_textBoxXStart.MinValue = -180;
                    m_textBoxXStart.MaxValue = 180;
                    m_textBoxXEnd.MinValue = -180;
                    m_textBoxXEnd.MaxValue = 180;
                    m_textBoxXInterval.MinValue = 0;
                    m_textBoxXInterval.MaxValue = 180;
                    m_textBoxYStart.MinValue = -90;
                    m_textBoxYStart.MaxValue = 90;
                    m_textBoxYEnd.MinValue = -90;
                    m_textBoxYEnd.MaxValue = 90;
                    m_textBoxYInterval.MinValue = 0;
                    m_textBoxYInterval.MaxValue = 90;
                    m_textBoxXEnd.ValueType = TextBoxNumeric.NumericType.DOUBLE;
                    m_textBoxXInterval.ValueType = TextBoxNumeric.NumericType.DOUBLE;
                    m_textBoxYStart.ValueType = TextBoxNumeric.NumericType.DOUBLE;
                    m_textBoxYEnd.ValueType = TextBoxNumeric.NumericType.DOUBLE;
                    m_textBoxYInterval.ValueType = TextBoxNumeric.NumericType.DOUBLE;

                    m_groupBoxX.Text = "经度参数设置";
                    m_groupBoxY.Text = "纬度参数设置";
                    m_labelXStart.Text = "起始经度:";
                    m_labelXStartUnit.Text = "度";
                    m_labelXEnd.Text = "终止经度:";
                    m_labelXEndUnit.Text = "度";
                    m_labelXIntervalUnit.Text = "度";
                    m_labelYStart.Text = "起始纬度:";
                    m_labelYStartUnit.Text = "度";
                    m_labelYEnd.Text = "终止纬度:";
                    m_labelYEndUnit.Text = "度";
                    m_labelYIntervalUnit.Text = "度";
                }
            }
            catch
            {
            }
        }

        private void m_textBoxXStart_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Only a focused box reacts, so text set from code never triggers a recount. The
                // counts are updated first because the OK check that follows reads them.
                if (m_textBoxXStart.Focused)
                {
                    UpdateRowAndColumnCount();
                    UpdataRunFunction();
                }
            }
            catch
            {
            }
        }

        private void m_textBoxXEnd_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // An end at or below the start yields a count of 0, which then disables OK.
                if (m_textBoxXEnd.Focused)
                {
                    UpdateRowAndColumnCount();
                    UpdataRunFunction();
                }
            }
            catch
            {
            }    
        }

        private void m_textBoxXInterval_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // A zero interval also yields a count of 0, and the division in the count formula
                // is never reached.
                if (m_textBoxXInterval.Focused)
                {
                    UpdateRowAndColumnCount();
                    UpdataRunFunction();
                }
            }
            catch
            {
            }    
        }

        private void m_textBoxYStart_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Y edits drive the column-count box, the second input to the OK check.
                if (m_textBoxYStart.Focused)
                {
                    UpdateRowAndColumnCount();
                    UpdataRunFunction();
                }
            }
            catch
            {
            }
        }

        private void m_textBoxYEnd_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // A Y end at or below the Y start sets the column count to 0.
                if (m_textBoxYEnd.Focused)
                {
                    UpdateRowAndColumnCount();
                    UpdataRunFunction();
                }
            }
            catch
            {
            }    
        }

        private void m_textBoxYInterval_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // A Y interval within 1e-9 of zero sets the column count to 0.
                if (m_textBoxYInterval.Focused)
                {
                    UpdateRowAndColumnCount();
                    UpdataRunFunction();
                }
            }
            catch
            {
            }    
        }


        private void m_checkBoxGriddingLabel_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The label-style button is usable only while labels are requested.
                m_buttonGriddingLabelStyle.Enabled	=	m_checkBoxGriddingLabel.Checked;
            }
            catch
            {
            }   
        }

        private void m_buttonGriddingLabelStyle_Click(object sender, System.EventArgs e)
        {
        }

        private void m_comboBoxResultDatasource_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Starts from the name in the box and asks the newly selected datasource for an
                // available variant of it. With no datasource selected the call throws, and the
                // catch leaves the name unchanged.
                string strName = m_textBoxResultDatasetName.Text;
                strName = m_comboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(strName);
                m_textBoxResultDatasetName.Text =	strName ;
            }
            catch
            {
            }    
        }

        private void m_buttonAdvance_Click(object sender, System.EventArgs e)
        {
        }

        private void m_buttonOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The dialog closes with OK only when CreateGridding reports success. On failure
                // it stays open with its values, so the user can change them and retry.
                if (CreateGridding())
                {
                    this.DialogResult = DialogResult.OK;
                
                    this.Close();
                }
            }
            catch
            {
            }   
        }

        private void m_buttonCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Sets the same result that the Cancel button's DialogResult property assigns,
                // then closes explicitly.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch
            {
            }
        }



        private Boolean IsZero(double dValue)
        {
            Boolean bIsZero = false;
            // Magnitudes below 1e-9 count as zero. Callers use this for interval checks, for the
            // inclusive loop ends in CreateProjectionGridding and for projected extents.
            if (Math.Abs(dValue) < 0.000000001)
                bIsZero = true;
            return bIsZero;
        }

        private void FillResultDatasourceCombobox()
        {
            try
            {
                // Rebuilds the list from every datasource in the workspace, so the dialog shows
                // whatever is open at load time.
                this.m_comboBoxResultDatasource.Items.Clear();
                foreach(Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
                {
                    m_comboBoxResultDatasource.Add(datasource);
                }
                // Prefers the first active datasource, then the first listed one. With nothing
                // open the list stays empty, and CreateGridding then has no datasource.
                if (Application.ActiveDatasources.Length >0 )
                {
                    m_comboBoxResultDatasource.SelectedDatasource = Application.ActiveDatasources[0];
                }
                else if(this.m_comboBoxResultDatasource.Items.Count > 0)
                {
                     this.m_comboBoxResultDatasource.SelectedIndex = 0;
                }    
            }
            catch
            {
            }
            
        }

        private void UpdateRowAndColumnCount()
        {
            try
            {
                if(m_bInited)
                {
	                // The X range fills the box named for rows and the Y range the box named for
	                // columns. The generators read them back crosswise, so the X-derived count is
	                // the number of positions along X.
	                double dXEnd= m_textBoxXEnd.Value;
	                double dXStart= m_textBoxXStart.Value ;
	                double dInterval= m_textBoxXInterval.Value;
	                double dX = dXEnd - dXStart;
	                // A zero or negative span, or an interval within 1e-9 of zero, gives 0 and
	                // keeps the division from running.
	                if(dX<=0 || this.IsZero(dInterval))
	                {
		                m_textBoxRowCont.Text = "0";
	                }
	                else
	                {
		                // Count = (int)(span / interval + 1), truncated. For example, -180 to 180
		                // at 30 gives 13, while 0 to 100 at 30 gives (int)4.33 = 4, so a partial
		                // last cell is dropped.
		                int nRow = (int)(dX/dInterval+1);
		                m_textBoxRowCont.Text = nRow.ToString();
	                }

	                double dYEnd= m_textBoxYEnd.Value ;
	                double dYStart= m_textBoxYStart.Value ;
	                double dYInterval= m_textBoxYInterval.Value ;
                    double dY = dYEnd - dYStart;
	                // Same rule for Y: the default -90 to 90 at 15 gives 180 / 15 + 1 = 13.
	                if(dY <=0 || this.IsZero(m_textBoxYInterval.Value))
	                {
		                m_textBoxColumnCount.Text = "0";
	                }
	                else
	                {
		                int nColumn = (int)(dY/dYInterval+1);
		                m_textBoxColumnCount.Text = nColumn.ToString();
	                }
                }
            }
            catch
            {
            }   
        }

        private void UpdataRunFunction()
        {
            try
            {
                // Both axes need at least one grid position. Either count box at 0 disables OK.
                if (m_textBoxRowCont.Value >= 1 && m_textBoxColumnCount.Value >= 1)
                {
	                m_buttonOK.Enabled	= true;
                }
                else
                {
                    m_buttonOK.Enabled = false;
                }
            }
            catch
            {
            }   
        }

        private DatasetType GetTypeFromComboBox(int nIndex)
        {

            // CAD is the default, so index 2 and every other value, including -1 for no selection,
            // map to CAD.
            DatasetType type = DatasetType.CAD;
            try
            {
                if (nIndex == 0)
                {
	                type = DatasetType.Point;
                }
                else if (nIndex == 1)
                {
	                type = DatasetType.Line;
                }
            }
            catch
            {
            }   

            return type;
        }

        private Boolean CreateGridding()
        {
            Boolean bCreate = false;
            // The wait cursor covers the whole build. It is reset after the catch, so an exception
            // does not leave it set.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // SelectedDatasource is null when the list is empty. The call on it below then
                // throws, and the catch leaves bCreate false.
                Datasource dataSource = m_comboBoxResultDatasource.SelectedDatasource; 
                // The name is checked again at OK time, so a name typed by hand still becomes one
                // the datasource reports as available.
                string strName = dataSource.Datasets.GetAvailableDatasetName(m_textBoxResultDatasetName.Text);
                // The dataset type comes from the result-type list, and the generators later test
                // the same field to decide between points and lines.
                DatasetVectorInfo datasetInfo = new DatasetVectorInfo(strName, m_dtTypeResult);
                
                DatasetVector datasetVectorResult = dataSource.Datasets.Create(datasetInfo);
                if (datasetVectorResult == null)
                    MessageBox.Show("创建新的数据集失败，不能生成格网!");
                
                // Planar mode writes the entered coordinates directly. Graticule mode needs the
                // active window to be a map form; otherwise bCreate stays false and the failure
                // message is shown.
                if(m_radioButtonNormal.Checked)
                {
                    bCreate = CreateCoordinateGridding(datasetVectorResult);
                }
                else
                {
                    IFormMap formMap = Application.ActiveForm as IFormMap;
                    if (formMap != null)
                        bCreate = CreateProjectionGridding(formMap,datasetVectorResult);
                }
                if (bCreate)
                {
                    // On success the new dataset is closed, and its name is then written to the
                    // application's output window.
                    datasetVectorResult.Close();
                    string info = string.Format("操作成功，生成结果数据集{0}",datasetVectorResult.Name);
                    Application.ActiveApplication.Output.Output(info);
                }
                else
                    MessageBox.Show("创建新的数据集失败，不能生成格网!");


            }
            catch
            {
            } 
            this.Cursor = Cursors.Default;
            return bCreate;
        }

        private void InitProjectionGriddingDataset(DatasetVector dtVector)
        {
            try
            {
                // Opens the parent dataset when there is one, otherwise the dataset itself, so the
                // field additions below work on an open dataset.
                if (dtVector.ParentDataset != null)
                {
                    if (!dtVector.ParentDataset.IsOpen)
                        dtVector.ParentDataset.Open();
                }
                else
                {
                    if (!dtVector.IsOpen)
                        dtVector.Open();
                }

                // Adds four text fields of up to 20 characters: degree-minute-second text and
                // plain decimal-degree text for each axis. One FieldInfo is renamed and added four
                // times, so all four share the type, length and flags set here. These names must
                // match the strings passed to SetFieldValue in CreateProjectionGridding exactly.
                FieldInfo fieldInfo = new FieldInfo();
                fieldInfo.Name = "Latitude";
                fieldInfo.Caption = fieldInfo.Name;
                fieldInfo.DefaultValue = "";
                fieldInfo.IsRequired = false;
                fieldInfo.IsZeroLengthAllowed = false;
                fieldInfo.MaxLength = 20;
                fieldInfo.Type = FieldType.Text;
                dtVector.FieldInfos.Add(fieldInfo);

                fieldInfo.Name = "LatitudeSimple";
                fieldInfo.Caption = fieldInfo.Name;
                dtVector.FieldInfos.Add(fieldInfo);

                fieldInfo.Name = "Longtitude";
                fieldInfo.Caption = fieldInfo.Name;
                dtVector.FieldInfos.Add(fieldInfo);

                fieldInfo.Name = "LongtitudeSimple";
                fieldInfo.Caption = fieldInfo.Name;
                dtVector.FieldInfos.Add(fieldInfo);
            }
            catch
            {
            }
        }

        private Boolean CreateCoordinateGridding(DatasetVector dtVector)
        {
            Boolean bCreated = false;
            Recordset recordset = null;
            // Read crosswise: nCellRow takes the Y-derived count and so is the number of Y
            // positions, which is also the number of horizontal lines. nCellColumn takes the
            // X-derived count and is the number of X positions. Both are 13 with the defaults.
            int nCellRow = (int)m_textBoxColumnCount.Value;
            int nCellColumn = (int)m_textBoxRowCont.Value;

            double dYEnd = m_textBoxYEnd.Value;
            double dYStart = m_textBoxYStart.Value;
            double dYInterval = m_textBoxYInterval.Value;
            double dXStart = m_textBoxXStart.Value;
            double dXEnd = m_textBoxXEnd.Value;
            double dXInterval = m_textBoxXInterval.Value;
            try
            {
                int nX = 0,nY = 0;
                GeoPoint geoPoint = null;
                GeoLine geoLine;

                // A dynamic recordset over the new dataset. Each geometry is appended with
                // MoveLast, AddNew and Update, one record at a time.
                recordset = dtVector.GetRecordset(false, CursorType.Dynamic);
                if (recordset != null)
                {
                    //生成点数据集
                    if (m_dtTypeResult == DatasetType.Point)
                    {
                        Point2D g = new Point2D();

                        // Writes a point at every intersection, row by row, at start + interval ×
                        // index; 13 × 13 gives 169 points. The end values play no part, so the
                        // last point lands on the end only when the span divides evenly by the
                        // interval.
                        for (nY = 0; nY < nCellRow; nY++)
                        {
                            g.Y = dYStart + dYInterval * nY;
                            for (nX = 0; nX < nCellColumn; nX++)
                            {
                                g.X = dXStart + dXInterval * nX;
                                geoPoint = new GeoPoint(g);
                                recordset.MoveLast();
                                recordset.AddNew(geoPoint);
                                recordset.Update();
                                geoPoint.Dispose();
                                geoPoint = null;
                            }
                        }

                    }
                    else//生成线数据集
                    {
                        // One black style of width 0.10 is assigned to every grid line in this
                        // method.
                        GeoStyle geoStyle = new GeoStyle();
                        geoStyle.LineColor = Color.FromArgb(0, 0, 0);
                        geoStyle.LineWidth = 0.10;
                        geoLine =null;
                        int nXPointCount = (int)m_TextBoxXInnerPointCount.Value;
                        int nYPointCount = (int)m_TextBoxYInnerPointCount.Value;
                        // Inner points become segments per cell: 4 inner points give 5 segments.
                        nXPointCount++;
                        nYPointCount++;

                        // Vertices per horizontal line = (columns - 1) × segments + 1. With 13
                        // columns and 5 segments that is 61 vertices, stepping 30 / 5 = 6 from
                        // -180 up to 180. A single column gives one vertex, and the check below
                        // then skips horizontal lines entirely.
                        int nRowPointCount = nCellColumn * nXPointCount - nXPointCount + 1;
                        int nIndex = 0;
                        int nI=0;
                        if(nRowPointCount>1)
                        {
                            double dRow = dYStart;
                            nI = 0;
                            for(;nI<nCellRow;nI++)
                            {
                                Point2Ds PointArray = new Point2Ds();
                                nIndex = 0;
                                double currentXValue = dXStart;
                                while(nIndex<nRowPointCount)
                                {
                                    PointArray.Add(new Point2D(currentXValue, dRow));
                                    nIndex++;
                                    currentXValue += dXInterval / nXPointCount;
                                }

                                geoLine = new GeoLine();
                                geoLine.AddPart(PointArray);
                                geoLine.Style = geoStyle;
                                recordset.MoveLast();
                                recordset.AddNew(geoLine);
                                recordset.Update();
                                geoLine.Dispose();
                                geoLine = null;

                                if(m_checkBoxGriddingLabel.Checked)
                                {
                                    string strLabel =string.Empty;
                                    // Labels go only on the first and last horizontal lines. The
                                    // first row's labels are shifted 4 units down and anchored
                                    // top-right; the last row's are shifted 4 units up and
                                    // anchored bottom-left. With a single row, the first-row case
                                    // applies.
                                    if ((nI == 0) || (nI == nCellRow - 1))
                                    {
                                        Point2D pointTemp;
                                        TextStyle textStyle = new TextStyle();
                                        if (nI == 0)
                                        {
                                            textStyle.Alignment = TextAlignment.TopRight;
                                        }
                                        else if (nI == nCellRow - 1)
                                        {
                                            textStyle.Alignment = TextAlignment.BottomLeft;
                                        }                                    

                                        textStyle.FontName = "Arial";
                                        textStyle.ForeColor = Color.FromArgb(0, 0, 0);
                                        Point2D currentPoint;

                                        // Stepping by the segment count places labels only on grid
                                        // columns: indices 0, 5, 10, up to 60 for a 61-vertex
                                        // line.
                                        for (nIndex = 0; nIndex < nRowPointCount; nIndex += nXPointCount)
                                        {
                                            pointTemp = PointArray[nIndex];
                                            currentPoint = pointTemp;
                                            if (nI == 0)
                                            {
                                                currentPoint.Y -= 4;
                                            }
                                            else if (nI == nCellRow - 1)
                                            {
                                                currentPoint.Y += 4;
                                            }
                                            // The text is the X coordinate of the vertex before
                                            // the offset, in the default number format.
                                            strLabel = string.Format("{0}",pointTemp.X);
                                            TextPart textPart = new TextPart(strLabel, currentPoint);
                                            GeoText geoText = new GeoText(textPart, textStyle);

                                            recordset.MoveLast();
                                            recordset.AddNew(geoText);
                                            recordset.Update();
                                        }
                                    }
                                }                          
                                // The next row is one Y interval higher. nCellRow, derived from
                                // the Y range, sets the number of rows.
                                dRow += dYInterval;
                            }
                        }

                        // Vertical lines mirror the horizontal ones. Each has (rows - 1) × Y
                        // segments + 1 vertices walked up from the Y start, and there is one line
                        // per X position, starting at the X start.
                        nRowPointCount = nCellRow * nYPointCount - nYPointCount + 1;
                        if(nRowPointCount>1)
                        {
                            double dColumn = dXStart;
                            nI = 0;
                            for(;nI<nCellColumn;nI++)
                            {
                                Point2Ds PointArray = new Point2Ds();
                                nIndex = 0;
                                double currentYValue = dYStart;
                                while(nIndex<nRowPointCount)
                                {
                                    PointArray.Add(new Point2D(dColumn, currentYValue));
                                    nIndex++;
                                    currentYValue += dYInterval / nYPointCount;
                                }

                                geoLine = new GeoLine();
                                geoLine.AddPart(PointArray);
                                geoLine.Style = geoStyle;
                                recordset.MoveLast();
                                recordset.AddNew(geoLine);
                                recordset.Update();
                                geoLine.Dispose();
                                geoLine = null;

                                if(m_checkBoxGriddingLabel.Checked)
                                {
                                    string strLabel =string.Empty;
                                    // Only the first and last columns are labelled, with each grid
                                    // row's Y value. The first column's labels move 4 units left
                                    // and are anchored top-right; the last column's move 4 units
                                    // right and are anchored top-left.
                                    if ((nI == 0) || (nI == nCellColumn - 1))
                                    {
                                        Point2D pointTemp;
                                        TextStyle textStyle = new TextStyle();
                                        if (nI == 0)
                                        {
                                            textStyle.Alignment = TextAlignment.TopRight;
                                        }
                                        else if (nI == nCellColumn - 1)
                                        {
                                            textStyle.Alignment = TextAlignment.TopLeft;
                                        }                                    

                                        textStyle.FontName = "Arial";
                                        textStyle.ForeColor = Color.FromArgb(0, 0, 0);
                                        Point2D currentPoint;

                                        // Stepping by the Y segment count places labels only where
                                        // grid rows cross the column.
                                        for (nIndex = 0; nIndex < nRowPointCount; nIndex += nYPointCount)
                                        {
                                            pointTemp = PointArray[nIndex];
                                            currentPoint = pointTemp;
                                            if (nI == 0)
                                            {
                                                currentPoint.X -= 4;
                                            }
                                            else if (nI == nCellColumn - 1)
                                            {
                                                currentPoint.X += 4;
                                            }
                                            strLabel = string.Format("{0}",pointTemp.Y);
                                            TextPart textPart = new TextPart(strLabel, currentPoint);
                                            GeoText geoText = new GeoText(textPart, textStyle);

                                            recordset.MoveLast();
                                            recordset.AddNew(geoText);
                                            recordset.Update();
                                        }
                                    }
                                }                          
                                dColumn += dXInterval;
                            }
                        }
                    }
                    // Reached only when a recordset was obtained and every record was written
                    // without an exception.
                    bCreated = true;
                }
            }
            catch
            {
            }        
            // The recordset is released on both the success and the failure path, because the
            // catch above does not rethrow.
            if (recordset != null)
            {
                recordset.Dispose();
                recordset = null;
            }
            return bCreated;

            
        }

        private Boolean CreateProjectionGridding(IFormMap formMap, DatasetVector dtVector)
        {
            Boolean bCreated = false;
            Recordset recordset = null;
            // Counts are read crosswise, as in CreateCoordinateGridding: nCellRow is the number of
            // latitudes and nCellColumn the number of longitudes.
            int nCellRow = (int)m_textBoxColumnCount.Value;
            int nCellColumn = (int)m_textBoxRowCont.Value;

            double dYEnd = m_textBoxYEnd.Value;
            double dYStart = m_textBoxYStart.Value;
            double dYInterval = m_textBoxYInterval.Value;
            double dXInterval = m_textBoxXInterval.Value;
            double dXStart = m_textBoxXStart.Value;
            double dXEnd = m_textBoxXEnd.Value;
            try
            {
                int nX = 0, nY = 0;
                double dTemp;

                int nRowPointCount;

                // The four text fields must exist before any SetFieldValue call below.
                InitProjectionGriddingDataset(dtVector);
                QueryParameter queryParameter = new QueryParameter();
                queryParameter.AttributeFilter = "SmID < 0";
                // A dynamic cursor is needed because the recordset is used only to append new
                // records.
                queryParameter.CursorType = CursorType.Dynamic;

                dtVector.Open();
                recordset = dtVector.Query(queryParameter);

                if (recordset != null)
                {
                    SuperMap.Data.PrjCoordSys sdPrjCoordSys;
                    sdPrjCoordSys = dtVector.Datasource.PrjCoordSys;
                    Point2D point2DTemp = new Point2D();

                    // All stepping is done in arc seconds (degrees × 3600), and each value is
                    // divided by 3600 again when a coordinate is formed. The names cross: lyStart
                    // and lyEnd hold longitudes, while ly and lxEnd hold latitudes.
                    double lyStart = dXStart * 3600;
                    double ly = dYStart * 3600;
                    // This is the inclusive end of the longitude walk: start plus (count - 1)
                    // steps. Example: -180°, 30° and 13 give -648000 + 108000 × 12 = 648000, which
                    // is 180°. The count used here was read from the row-count box.
                    double lyEnd = dXStart * 3600 + dXInterval * 3600 * (nCellColumn - 1);
                    // Inclusive latitude end: -90°, 15° and 13 give -324000 + 54000 × 12 = 324000,
                    // which is 90°.
                    double lxEnd = dYStart * 3600 + dYInterval * 3600 * (nCellRow - 1);

                    string strLatitude = string.Empty;
                    string strLongtitude = string.Empty;

                    // Adding one turns inner points into segments per cell, as in the planar
                    // generator.
                    int nXPointCount = (int)m_TextBoxXInnerPointCount.Value;
                    int nYPointCount = (int)m_TextBoxYInnerPointCount.Value;
                    nXPointCount++;
                    nYPointCount++;

                    // This branch handles the three cylindrical-type projections. Here the line
                    // grid is built from the start values entered in the dialog.
                    if ((sdPrjCoordSys.Projection.Type == ProjectionType.TransverseMercator) ||
                        (sdPrjCoordSys.Projection.Type == ProjectionType.GaussKruger) ||
                        (sdPrjCoordSys.Projection.Type == ProjectionType.Mercator))
                    {
                        double xValue, xValueLeft, xValueRight, yMiddle, yTop, yBottom;
                        // Projects the points 3° either side of the central meridian on the
                        // equator, and the central meridian at both poles. Only the projected X or
                        // Y of each result is kept.
                        xValueLeft = sdPrjCoordSys.PrjParameter.CentralMeridian - 3;
                        xValueRight = sdPrjCoordSys.PrjParameter.CentralMeridian + 3;

                        ////计算等价纬度 
                        point2DTemp.X = xValueLeft;
                        point2DTemp.Y = 0;
                        Point2Ds point2DsTemp = new Point2Ds();
                        point2DsTemp.Add(point2DTemp);
                        // The code reads the transformed point back from index 0 of the list
                        // passed to Forward.
                        SuperMap.Data.CoordSysTranslator.Forward(point2DsTemp, sdPrjCoordSys);
                        point2DTemp = point2DsTemp[0];
                        xValue = point2DTemp.X;

                        point2DTemp.X = xValueRight;
                        point2DTemp.Y = 0;
                        point2DsTemp.Clear();
                        point2DsTemp.Add(point2DTemp);
                        SuperMap.Data.CoordSysTranslator.Forward(point2DsTemp, sdPrjCoordSys);
                        point2DTemp = point2DsTemp[0];
                        xValueRight = point2DTemp.X;

                        point2DTemp.X = sdPrjCoordSys.PrjParameter.CentralMeridian;
                        point2DTemp.Y = 90;
                        point2DsTemp.Clear();
                        point2DsTemp.Add(point2DTemp);
                        SuperMap.Data.CoordSysTranslator.Forward(point2DsTemp, sdPrjCoordSys);
                        point2DTemp = point2DsTemp[0];
                        yTop = point2DTemp.Y;

                        point2DTemp.X = sdPrjCoordSys.PrjParameter.CentralMeridian;
                        point2DTemp.Y = -90;
                        point2DsTemp.Clear();
                        point2DsTemp.Add(point2DTemp);
                        SuperMap.Data.CoordSysTranslator.Forward(point2DsTemp, sdPrjCoordSys);
                        point2DTemp = point2DsTemp[0];
                        yBottom = point2DTemp.Y;

                        double dWidth = xValueRight - xValue;
                        double dHeight = yTop - yBottom;
                        double scaleWith = 1;
                        double scaleHeight = 1;

                        // When neither extent is near zero, scaleWith = |265 / width| and
                        // scaleHeight = |192 / height|. An extent near zero leaves its factor at
                        // 1, and both stay 1 when both extents are near zero.
                        if (!(this.IsZero(dWidth) && this.IsZero(dHeight)))
                        {
                            if (this.IsZero(dWidth))
                            {
                                scaleHeight = Math.Abs(192.0 / dHeight);
                            }
                            else if (this.IsZero(dHeight))
                            {
                                scaleWith = Math.Abs(265.0 / dWidth);
                            }
                            else
                            {
                                scaleHeight = Math.Abs(192.0 / dHeight);
                                scaleWith = Math.Abs(265.0 / dWidth);
                            }
                            
                        }
                        //生成点数据集
                        if (m_dtTypeResult == DatasetType.Point)
                        {
                            GeoPoint geoPoint = null;
                            double dXValue;
                            // Both loops include their ends: a step continues while it is below
                            // the end or within 1e-9 of it, so -90 to 90 at 15 visits 13
                            // latitudes. Points beyond ±180 longitude or ±90 latitude are skipped
                            // rather than clamped.
                            for (dTemp = ly;(dTemp < lxEnd) || this.IsZero(dTemp - lxEnd);dTemp += dYInterval * 3600)
                            {
                                for (dXValue = lyStart; (dXValue < lyEnd) || this.IsZero(dXValue - lyEnd); dXValue += dXInterval * 3600)
                                {
                                    point2DTemp.Y = dTemp / 3600;
                                    point2DTemp.X = dXValue / 3600;
                                    if (point2DTemp.X > (180))
                                    {
                                        continue;
                                    }
                                    else if (point2DTemp.X < (-180))
                                    {
                                        continue;
                                    }
                                    else if (point2DTemp.Y > 90)
                                    {
                                        continue;
                                    }
                                    else if (point2DTemp.Y < -90)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        point2DsTemp.Clear();
                                        point2DsTemp.Add(point2DTemp);
                                        // In this branch every point is forward-projected before
                                        // it is stored, without a coordinate-system type check.
                                        SuperMap.Data.CoordSysTranslator.Forward(point2DsTemp, sdPrjCoordSys);
                                        point2DTemp = point2DsTemp[0];
                                        geoPoint = new GeoPoint(point2DTemp);
                                        recordset.MoveLast();
                                        recordset.AddNew(geoPoint);
                                        // The attribute values below are set between AddNew and
                                        // the closing Update, so they are stored together with the
                                        // point.
                                        recordset.Edit();
                                        string str = string.Empty;
                                        long lValue = 0, lMinutes = 0;
                                        double dSeconds = 0;
                                        // Converts arc seconds to degrees, minutes and seconds.
                                        // The cast applies to dTemp before the division, so this
                                        // is whole-number division that truncates toward zero, and
                                        // the sign stays on the degree part. Example: dTemp =
                                        // -37800 (-10.5°) gives lValue -10, lMinutes |(-37800 %
                                        // 3600) / 60| = 30, and dSeconds |-37800 + 36000| - 1800 =
                                        // 0, so the text is "-10°30'0''".
                                        lValue = (long)dTemp / 3600;
                                        lMinutes = Math.Abs((long)dTemp % 3600 / 60);
                                        // Fractional seconds are kept: dTemp = 3661.5 gives 1°,
                                        // (3661 % 3600) / 60 = 1 minute and |3661.5 - 3600| - 60 =
                                        // 1.5 seconds.
                                        dSeconds = Math.Abs(dTemp - lValue * 3600) - lMinutes * 60;
                                        string strDuHao = "°";
                                        str = string.Format("{0}{1}{2}'{3}''", lValue, strDuHao, lMinutes, dSeconds);
                                        recordset.SetFieldValue("Latitude", str);
                                        // The simple form is the decimal degree followed by °. For
                                        // example, -37800 arc seconds gives -10.5°.
                                        str = string.Format("{0}", dTemp / 3600);
                                        str += strDuHao;
                                        recordset.SetFieldValue("LatitudeSimple", str);

                                        strLongtitude = string.Empty;
                                        // Longitude uses the same arc-second split on dXValue. For
                                        // -648000 it gives -180°0'0''.
                                        lValue = (long)dXValue / 3600;
                                        lMinutes = Math.Abs((long)(dXValue) % 3600 / 60);
                                        dSeconds = Math.Abs((dXValue)-lValue * 3600) - lMinutes * 60;
                                        strLongtitude = string.Format("{0}{1}{2}'{3}''", lValue, strDuHao, lMinutes, dSeconds);
                                        recordset.SetFieldValue("Longtitude", strLongtitude);
                                        strLongtitude = string.Format("{0}", dXValue / 3600);
                                        strLongtitude += strDuHao;
                                        recordset.SetFieldValue("LongtitudeSimple", strLongtitude);
                                       
                                        recordset.Update();
                                        geoPoint.Dispose();
                                        geoPoint = null;
                                    }
                                }
                            }
                        }
                        else//生成线数据集
                        {
                            //生成横线
                            nRowPointCount = nCellColumn * nXPointCount - nXPointCount + 1;
                            GeoLine geoLine = null;
                            nX = 0;
                            nY = 0;
                            // A horizontal line needs at least two vertices. Thirteen longitudes
                            // with 5 segments give 61, while a single longitude gives one and no
                            // rows are written.
                            if (nRowPointCount > 1)
                            {
                                // One vertex list is reused, cleared at the start of each row.
                                Point2Ds PointArray = new Point2Ds();
                                // Rows start at the entered start latitude (ly).
                                double dRowValue = ly;
                                for (nY = 0; nY < nCellRow; nY++)
                                {
                                    PointArray.Clear();
                                    nX = 0;
                                    double dCurrentValue;
                                    dCurrentValue = lyStart;
                                    while (nX < nRowPointCount)
                                    {
                                        // Vertices are clamped to ±180 longitude and ±90 latitude
                                        // rather than skipped, so a row keeps its vertex count and
                                        // any overshoot collapses onto the bound.
                                        point2DTemp.X = dCurrentValue / 3600;
                                        point2DTemp.Y = dRowValue / 3600;
                                        if (point2DTemp.X > 180)
                                        {
                                            point2DTemp.X = 180;
                                        }
                                        if (point2DTemp.X < -180)
                                        {
                                            point2DTemp.X = -180;
                                        }
                                         if (point2DTemp.Y > 90)
                                        {
                                            point2DTemp.Y = 90;
                                        }
                                        if (point2DTemp.Y < -90)
                                        {
                                            point2DTemp.Y = -90;
                                        }
                                        PointArray.Add(point2DTemp);
                                        nX++;
                                        dCurrentValue += dXInterval * 3600 / nXPointCount;
                                    }
                                    // Projection is skipped when the dataset's coordinate system
                                    // is geographic, so degrees are then stored as the
                                    // coordinates.
                                    if (sdPrjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude) //投影转换
                                    {
                                        SuperMap.Data.CoordSysTranslator.Forward(PointArray, sdPrjCoordSys);
                                    }
                                    if (m_checkBoxGriddingLabel.Checked)
                                    {
                                        //保存每一行的标注点
                                        string labelText;
                                        long pWeday = 0, lValueTemp = 0;
                                        double dAllValue = 0;
                                        // The row label shows only the whole-degree part,
                                        // truncated toward zero: -37800 arc seconds (-10.5°) gives
                                        // -10°.
                                        pWeday = (long)(dRowValue) / 3600; 
                                        lValueTemp = Math.Abs((long)(dRowValue) % 3600 / 60);
                                        dAllValue = Math.Abs(dRowValue - pWeday * 3600);
                                        string strday;
                                        strday = "°";
                                        labelText = string.Format("{0}{1}", pWeday, strday);

                                        // The same label is placed twice: at the row's first
                                        // vertex anchored top-right, and at its last vertex
                                        // anchored top-left. It uses font height 5 with
                                        // IsSizeFixed on.
                                        point2DTemp = PointArray[0];
                                        TextStyle tstyle = new TextStyle();
                                        tstyle.FontHeight = 5;
                                        tstyle.FontName = "Arial";
                                        tstyle.ForeColor = Color.FromArgb(0, 0, 0);
                                        tstyle.Alignment = TextAlignment.TopRight;
                                        tstyle.IsSizeFixed = true;
                                        TextPart ptp = new TextPart(labelText, point2DTemp);
                                        GeoText gt = new GeoText(ptp, tstyle);

                                        recordset.MoveLast();
                                        recordset.AddNew(gt);
                                        recordset.Update();

                                        point2DTemp = PointArray[nRowPointCount - 1];
                                        tstyle.Alignment = TextAlignment.TopLeft;
                                        ptp = new TextPart(labelText, point2DTemp);
                                        gt = new GeoText(ptp, tstyle);
                                        recordset.MoveLast();
                                        recordset.AddNew(gt);
                                        recordset.Update();
                                        tstyle.Dispose();
                                        gt.Dispose();
                                    }
                                    // Each line gets a new black style of width 0.1. The style's
                                    // original width and color are read first and written back
                                    // after AddNew, the width truncated to a whole number.
                                    GeoStyle geoStyle = new GeoStyle();
                                    double nBackupStyleTemp = geoStyle.LineWidth;
                                    Color clrBackupColor = geoStyle.LineColor;
                                    geoStyle.LineWidth = 0.1;
                                    geoStyle.LineColor = Color.FromArgb(0, 0, 0);
                                    geoLine = new GeoLine(PointArray);
                                    geoLine.Style = geoStyle;
                                    recordset.MoveLast();
                                    recordset.AddNew(geoLine);
                                    geoStyle.LineWidth = (long)nBackupStyleTemp;
                                    geoStyle.LineColor = clrBackupColor;
                                        
                                    //设置每一行纬度值
                                    long lValue = 0, lMinutes = 0;
                                    double dSeconds = 0;
                                    // The line record's Latitude field gets the row's signed
                                    // degree-minute-second text, with the strDuHao set in this
                                    // block as the degree marker.
                                    lValue = (long)(dRowValue) / 3600;
                                    lMinutes = Math.Abs((long)(dRowValue) % 3600 / 60);
                                    dSeconds = Math.Abs(dRowValue - lValue * 3600) - lMinutes * 60;
                                    string strDuHao = "度";
                                    string strValue = string.Format("{0}{1}{2}'{3}''", lValue, strDuHao, lMinutes, dSeconds);
                                    recordset.SetFieldValue("Latitude", strValue);

                                    recordset.Update();
                                    geoStyle.Dispose();
                                    geoLine.Dispose();
                                    geoLine = null;

                                    // Moves to the next row, one latitude interval on, in arc
                                    // seconds.
                                    dRowValue += dYInterval * 3600;
                                }
                            }

                            //生成竖线
                            nRowPointCount = nCellRow * nYPointCount - nYPointCount + 1;
                            // Vertical lines: one per longitude, each with (latitudes - 1) × Y
                            // segments + 1 vertices from the start latitude. Clamping and
                            // projection follow the row logic.
                            if (nRowPointCount > 1)
                            {
                                Point2Ds PointArray = new Point2Ds();
                                // Each column starts at the entered start longitude and advances
                                // by one longitude interval.
                                dTemp = lyStart;
                                for (nX = 0; nX < nCellColumn; nX++)
                                {
                                    PointArray.Clear();
                                    nY = 0;
                                    double currentValue;
                                    currentValue = ly;
                                    while (nY < nRowPointCount)
                                    {
                                        point2DTemp.Y = currentValue / 3600;
                                        point2DTemp.X = dTemp / 3600;
                                        if (point2DTemp.X > 180)
                                        {
                                            point2DTemp.X = 180;
                                        }
                                        if (point2DTemp.X < -180)
                                        {
                                            point2DTemp.X = -180;
                                        }
                                        if (point2DTemp.Y > 90)
                                        {
                                            point2DTemp.Y = 90;
                                        }
                                        if (point2DTemp.Y < -90)
                                        {
                                            point2DTemp.Y = -90;
                                        }
                                        PointArray.Add(point2DTemp);
                                        nY++;
                                        currentValue += dYInterval * 3600 / nYPointCount;
                                    }

                                    if (sdPrjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude) //投影转换
                                    {
                                        SuperMap.Data.CoordSysTranslator.Forward(PointArray, sdPrjCoordSys);
                                    }
                                    if (m_checkBoxGriddingLabel.Checked)
                                    {
                                        //生成标注点                                
                                        string labelText;
                                        long pWeday = 0, lValueTemp = 0;
                                        double dAllValue = 0;
                                        // Column labels also show only the whole-degree part of
                                        // the longitude, truncated toward zero.
                                        pWeday = (long)(dTemp) / 3600; 
                                        lValueTemp = Math.Abs((long)(dTemp) % 3600 / 60);
                                        dAllValue = Math.Abs(dTemp - pWeday * 3600);
                                        string strday;
                                        strday = "°";
                                        labelText = string.Format("{0}{1}", pWeday, strday);
                                        point2DTemp = PointArray[0];
                                        TextStyle tstyle = new TextStyle();
                                        tstyle.FontHeight = 5;
                                        tstyle.FontName = "Arial";
                                        tstyle.ForeColor = Color.FromArgb(0, 0, 0);
                                        // The first column anchors its lower label top-right and
                                        // the last anchors it top-left. Columns in between keep
                                        // the alignment of a new TextStyle.
                                        if (nX == 0)
                                        {
                                            tstyle.Alignment = TextAlignment.TopRight;
                                        }
                                        else if (nX == nCellColumn - 1)
                                        {
                                            tstyle.Alignment = TextAlignment.TopLeft;
                                        }
                                        tstyle.IsSizeFixed = true;
                                        // The lower label sits one font height (5 units) below the
                                        // first vertex. The upper label sits on the last vertex,
                                        // anchored bottom-center.
                                        TextPart ptp = new TextPart(labelText, new Point2D(point2DTemp.X, point2DTemp.Y - tstyle.FontHeight));
                                        GeoText gt = new GeoText(ptp, tstyle);
                                        recordset.MoveLast();
                                        recordset.AddNew(gt);
                                        recordset.Update();

                                        point2DTemp = PointArray[nRowPointCount - 1];
                                        tstyle.Alignment = TextAlignment.BottomCenter;
                                        ptp = new TextPart(labelText, point2DTemp);
                                        gt = new GeoText(ptp, tstyle);
                                        recordset.MoveLast();
                                        recordset.AddNew(gt);
                                        recordset.Update();
                                            
                                        tstyle.Dispose();
                                        gt.Dispose();
                                    }
                                    GeoStyle geoStyle = new GeoStyle();
                                    double nBackupStyleTemp = geoStyle.LineWidth;
                                    Color clrBackupColor = geoStyle.LineColor;
                                    geoStyle.LineWidth = 0.1;
                                    geoStyle.LineColor = Color.FromArgb(0, 0, 0);
                                    geoLine = new GeoLine(PointArray);
                                    geoLine.Style = geoStyle;
                                    recordset.MoveLast();
                                    recordset.AddNew(geoLine);
                                    geoStyle.LineWidth = (long)nBackupStyleTemp;
                                    geoStyle.LineColor = clrBackupColor;

                                    long lValue = 0, lMinutes = 0;
                                    double dSeconds = 0;
                                    // Each column line gets only the Longtitude field, using the
                                    // same signed arc-second split as the rows.
                                    lValue = (long)(dTemp) / 3600;
                                    lMinutes = Math.Abs((long)(dTemp) % 3600 / 60);
                                    dSeconds = Math.Abs(dTemp - lValue * 3600) - lMinutes * 60;
                                    string strDuHao = "度";
                                    string strValue = string.Format("{0}{1}{2}'{3}''", lValue, strDuHao, lMinutes, dSeconds);
                                    recordset.SetFieldValue("Longtitude", strValue);

                                    recordset.Update();
                                    geoStyle.Dispose();
                                    geoLine.Dispose();
                                    geoLine = null;
                                    // Moves to the next column, one longitude interval on.
                                    dTemp += dXInterval * 3600;
                                }
                            }
                        }
                    }
                    else 
                    {
                        //生成点数据集
                        if (m_dtTypeResult == DatasetType.Point)
                        {
                            GeoPoint geoPoint = null;
                            double dXValue;
                            // Same inclusive grid walk and out-of-range skipping as the
                            // cylindrical branch. Here a point is forward-projected only when the
                            // dataset's coordinate system is not geographic.
                            for (dTemp = ly; (dTemp < lxEnd) || this.IsZero(dTemp - lxEnd); dTemp += dYInterval * 3600)
                            {
                                for (dXValue = lyStart; (dXValue < lyEnd) || this.IsZero(dXValue - lyEnd); dXValue += dXInterval * 3600)
                                {
                                    point2DTemp.Y = dTemp / 3600;
                                    point2DTemp.X = dXValue / 3600;
                                    if (point2DTemp.X > (180))
                                    {
                                        continue;
                                    }
                                    else if (point2DTemp.X < (-180))
                                    {
                                        continue;
                                    }
                                    else if (point2DTemp.Y > 90)
                                    {
                                        continue;
                                    }
                                    else if (point2DTemp.Y < -90)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        if (sdPrjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude) //投影转换
                                        {
                                            Point2Ds pointTemp = new Point2Ds();
                                            pointTemp.Add(point2DTemp);
                                            SuperMap.Data.CoordSysTranslator.Forward(pointTemp, sdPrjCoordSys);
                                            point2DTemp = pointTemp[0];
                                        }
                                        geoPoint = new GeoPoint(point2DTemp);
                                        recordset.MoveLast();
                                        recordset.AddNew(geoPoint);
                                        recordset.Edit();
                                        string str = string.Empty;
                                        long lValue = 0, lMinutes = 0;
                                        double dSeconds = 0;
                                        lValue = (long)dTemp / 3600;
                                        lMinutes = Math.Abs((long)dTemp % 3600 / 60);
                                        dSeconds = Math.Abs(dTemp - lValue * 3600) - lMinutes * 60;
                                        string strDuHao = "°";
                                        str = string.Format("{0}{1}{2}'{3}''", lValue, strDuHao, lMinutes, dSeconds);
                                        recordset.SetFieldValue("Latitude", str);
                                        str = string.Format("{0}", dTemp / 3600);
                                        str += strDuHao;
                                        recordset.SetFieldValue("LatitudeSimple", str);

                                        strLongtitude = string.Empty;
                                        lValue = (long)dXValue / 3600;
                                        lMinutes = Math.Abs((long)(dXValue) % 3600 / 60);
                                        dSeconds = Math.Abs((dXValue)-lValue * 3600) - lMinutes * 60;
                                        strLongtitude = string.Format("{0}{1}{2}'{3}''", lValue, strDuHao, lMinutes, dSeconds);
                                        recordset.SetFieldValue("Longtitude", strLongtitude);
                                        strLongtitude = string.Format("{0}", dXValue / 3600);
                                        strLongtitude += strDuHao;
                                        recordset.SetFieldValue("LongtitudeSimple", strLongtitude);
                                       
                                        recordset.Update();
                                        geoPoint.Dispose();
                                        geoPoint = null;
                                    }
                                }
                            }
                        }
                        else//生成线数据集
                        {
                            //生成横线
                            int ntest = 0;
                            // Row lines here match the cylindrical branch in vertex count,
                            // clamping and projection. They differ in their labels and in also
                            // writing LatitudeSimple.
                            GeoLine geoLine = null;
                            // The horizontal line length comes from nCellColumn, which holds the
                            // value read from the row-count box. It is combined with the X
                            // inner-point count.
                            nRowPointCount = nCellColumn * nXPointCount - nXPointCount + 1;
                            if (nRowPointCount > 1)
                            {
                                Point2Ds PointArray = new Point2Ds();
                                dTemp = ly;
                                for (nY = 0; nY < nCellRow; nY++)
                                {
                                    PointArray.Clear();
                                    ntest = 0;
                                    double dCurrentValue;
                                    dCurrentValue = lyStart;
                                    while (ntest < nRowPointCount)
                                    {
                                        point2DTemp.Y = dTemp / 3600;
                                        point2DTemp.X = dCurrentValue / 3600;
                                        if (point2DTemp.X > 180)
                                        {
                                            point2DTemp.X = 180;
                                        }
                                        if (point2DTemp.X < -180)
                                        {
                                            point2DTemp.X = -180;
                                        }
                                        if (point2DTemp.Y > 90)
                                        {
                                            point2DTemp.Y = 90;
                                        }
                                        if (point2DTemp.Y < -90)
                                        {
                                            point2DTemp.Y = -90;
                                        }
                                        PointArray.Add(point2DTemp);
                                        ntest++;
                                        dCurrentValue += dXInterval * 3600 / nXPointCount;
                                    }
                                    if (sdPrjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude) //投影转换
                                    {
                                        SuperMap.Data.CoordSysTranslator.Forward(PointArray, sdPrjCoordSys);
                                    }
                                    if (m_checkBoxGriddingLabel.Checked)
                                    {
                                        //保存每一行的标注点
                                        string labelText;
                                        long pWeday = 0, lValueTemp = 0;
                                        double dAllValue = 0;
                                        // These labels carry degrees, minutes and seconds, but the
                                        // degree part passes through Math.Abs, so the sign is
                                        // dropped: -324000 (-90°) becomes 90°0'0" and -37800
                                        // becomes 10°30'0".
                                        pWeday = (long)(dTemp) / 3600; //整度数
                                        lValueTemp = Math.Abs((long)(dTemp) % 3600 / 60);
                                        dAllValue = Math.Abs(dTemp - pWeday * 3600) - lValueTemp * 60;
                                        string strday = "°";
                                        labelText = string.Format("{0}{1}{2}'{3}\"", Math.Abs(pWeday), strday , lValueTemp, dAllValue);
     
                                        point2DTemp = PointArray[0];
                                        TextStyle tstyle = new TextStyle();
                                        tstyle.FontHeight = 5;
                                        tstyle.FontName = "Arial";
                                        tstyle.ForeColor = Color.FromArgb(0, 0, 0);
                                        tstyle.Alignment = TextAlignment.TopRight;
                                        tstyle.IsSizeFixed = true;
                                        // The first label is placed one font height (5) below the
                                        // first vertex and anchored top-right. The second sits on
                                        // the last vertex, anchored top-left.
                                        TextPart ptp = new TextPart(labelText, new Point2D(point2DTemp.X, point2DTemp.Y - tstyle.FontHeight));
                                        GeoText gt = new GeoText(ptp, tstyle);
                                        recordset.MoveLast();
                                        recordset.AddNew(gt);
                                        recordset.Update();

                                        point2DTemp = PointArray[nRowPointCount - 1];
                                        tstyle.Alignment = TextAlignment.TopLeft;
                                        ptp = new TextPart(labelText, point2DTemp);
                                        gt = new GeoText(ptp, tstyle);
                                        recordset.MoveLast();
                                        recordset.AddNew(gt);
                                        recordset.Update();
                                        tstyle.Dispose();
                                        gt.Dispose();
                                    }
                                    GeoStyle geoStyle = new GeoStyle();
                                    double nBackupStyleTemp = geoStyle.LineWidth;
                                    Color clrBackupColor = geoStyle.LineColor;
                                    geoStyle.LineWidth = 0.1;
                                    geoStyle.LineColor = Color.FromArgb(0, 0, 0);
                                    geoLine = new GeoLine(PointArray);
                                    geoLine.Style = geoStyle;
                                    recordset.MoveLast();
                                    recordset.AddNew(geoLine);
                                    geoStyle.LineWidth = (long)nBackupStyleTemp ;
                                    geoStyle.LineColor = clrBackupColor;
                                    //设置每一行纬度值
                                    long lValue = 0, lMinutes = 0;
                                    double dSeconds = 0;
                                    // The Latitude field keeps the sign on the degree part, unlike
                                    // the label, and uses ° as the marker. LatitudeSimple below
                                    // gets the decimal degree.
                                    lValue = (long)(dTemp) / 3600;
                                    lMinutes = Math.Abs((long)(dTemp) % 3600 / 60);
                                    dSeconds = Math.Abs(dTemp - lValue * 3600) - lMinutes * 60;
                                    string strDuHao = "°";
                                    string strValue = string.Format("{0}{1}{2}'{3}''", lValue, strDuHao, lMinutes, dSeconds);
                                    recordset.SetFieldValue("Latitude", strValue);

                                    //写第几度
                                    strValue = string.Format("{0}", dTemp / 3600);
                                    strValue += strDuHao;
                                    recordset.SetFieldValue("LatitudeSimple", strValue);

                                    recordset.Update();

                                    geoStyle.Dispose() ;
                                    geoLine.Dispose();
                                    geoLine = null;

                                    dTemp += dYInterval * 3600;
                                }
                            }

                            //生成竖线
                            nRowPointCount = nCellRow * nYPointCount - nYPointCount + 1;
                            // Vertical lines here take their vertex count from nCellRow and the
                            // Y inner-point count.
                            if (nRowPointCount > 1)
                            {
                                Point2Ds PointArray = new Point2Ds();
                                // Columns start at the entered start longitude, and each vertical
                                // line walks latitudes upward from ly.
                                dTemp = lyStart;
                                for (nX = 0; nX < nCellColumn; nX++)
                                {
                                    PointArray.Clear();
                                    ntest = 0;
                                    double dCurrentValue;
                                    dCurrentValue = ly;
                                    while (ntest < nRowPointCount)
                                    {
                                        point2DTemp.Y = dCurrentValue / 3600;
                                        point2DTemp.X = dTemp / 3600;
                                        if (point2DTemp.X > 180)
                                        {
                                            point2DTemp.X = 180;
                                        }
                                        if (point2DTemp.X < -180)
                                        {
                                            point2DTemp.X = -180;
                                        }
                                        if (point2DTemp.Y > 90)
                                        {
                                            point2DTemp.Y = 90;
                                        }
                                        if (point2DTemp.Y < -90)
                                        {
                                            point2DTemp.Y = -90;
                                        }
                                        PointArray.Add(point2DTemp);
                                        ntest++;
                                        dCurrentValue += dYInterval * 3600 / nYPointCount;
                                    }
                                    if (sdPrjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude) //投影转换
                                    {
                                        SuperMap.Data.CoordSysTranslator.Forward(PointArray, sdPrjCoordSys);
                                    }
                                    if (m_checkBoxGriddingLabel.Checked)
                                    {
                                        //生成标注点                                
                                        string labelText;
                                        long pWeday = 0, lValueTemp = 0;
                                        double dAllValue = 0;
                                        // Same unsigned degree-minute-second label as the rows,
                                        // built from the column's longitude.
                                        pWeday = (long)(dTemp) / 3600; //整度数
                                        lValueTemp = Math.Abs((long)(dTemp) % 3600 / 60);
                                        dAllValue = Math.Abs(dTemp - pWeday * 3600) - lValueTemp * 60;
                                        string strday = "°";
                                        labelText = string.Format("{0}{1}{2}'{3}\"", Math.Abs(pWeday), strday , lValueTemp, dAllValue);
     
                                        point2DTemp = PointArray[0];
                                        TextStyle tstyle = new TextStyle();
                                        tstyle.FontHeight = 5;
                                        tstyle.FontName = "Arial";
                                        tstyle.ForeColor = Color.FromArgb(0, 0, 0);
                                        // This compares against nCellColumn, the same count the
                                        // loop runs to.
                                        if (nX == 0)
                                        {
                                            tstyle.Alignment = TextAlignment.TopRight;
                                        }
                                        else if (nX == nCellColumn - 1)
                                        {
                                            tstyle.Alignment = TextAlignment.TopLeft;
                                        }
                                        tstyle.IsSizeFixed = true;
                                        TextPart ptp = new TextPart(labelText, new Point2D(point2DTemp.X, point2DTemp.Y - tstyle.FontHeight));
                                        GeoText gt = new GeoText(ptp, tstyle);
                                        recordset.MoveLast();
                                        recordset.AddNew(gt);
                                        recordset.Update();

                                        // The upper label of each column sits at the last vertex,
                                        // anchored top-center.
                                        point2DTemp = PointArray[nRowPointCount - 1];
                                        tstyle.Alignment = TextAlignment.TopCenter;
                                        ptp = new TextPart(labelText, point2DTemp);
                                        gt = new GeoText(ptp, tstyle);
                                        recordset.MoveLast();
                                        recordset.AddNew(gt);
                                        recordset.Update();

                                        tstyle.Dispose();
                                        gt.Dispose();
                                    }
                                    GeoStyle geoStyle = new GeoStyle();
                                    double nBackupStyleTemp = geoStyle.LineWidth;
                                    Color clrBackupColor = geoStyle.LineColor;
                                    geoStyle.LineWidth = 0.1;
                                    geoStyle.LineColor = Color.FromArgb(0, 0, 0);
                                    geoLine = new GeoLine(PointArray);
                                    geoLine.Style = geoStyle;
                                    recordset.MoveLast();
                                    recordset.AddNew(geoLine);
                                    geoStyle.LineWidth = (long)nBackupStyleTemp ;
                                    geoStyle.LineColor = clrBackupColor;
                                    long lValue = 0, lMinutes = 0;
                                    double dSeconds = 0;
                                    // Longtitude gets the signed degree-minute-second text, and
                                    // LongtitudeSimple gets the decimal degree followed by °.
                                    lValue = (long)(dTemp) / 3600;
                                    lMinutes = Math.Abs((long)(dTemp) % 3600 / 60);
                                    dSeconds = Math.Abs(dTemp - lValue * 3600) - lMinutes * 60;
                                    string strDuHao = "°";
                                    string strValue = string.Format("{0}{1}{2}'{3}''", lValue, strDuHao, lMinutes, dSeconds);
                                    recordset.SetFieldValue("Longtitude", strValue);

                                    //写第几度
                                    strValue = string.Format("{0}", dTemp / 3600);
                                    strValue += strDuHao;
                                    recordset.SetFieldValue("LongtitudeSimple", strValue);

                                    recordset.Update();
                                    geoStyle.Dispose();
                                    geoLine.Dispose();
                                    geoLine = null;

                                    // Moves to the next column, one longitude interval on, in arc
                                    // seconds.
                                    dTemp += dXInterval * 3600;
                                }
                            }
                        }
                    }
                }
                // Set whenever the try block runs to its end, whichever branch ran, including when
                // the query returned no recordset and nothing was written.
                bCreated = true;
            }
            catch
            {
            }
            // The recordset is released after the catch, so it is disposed whether or not an
            // exception occurred.
            if (recordset != null)
            {
                recordset.Dispose();
                recordset = null;
            }
            return bCreated;
        }
    }
}
