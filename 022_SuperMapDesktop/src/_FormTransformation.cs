/*
 * Runs a control-point editor for geometric correction, with the dataset being corrected in the
 * first map, a reference dataset in the second, and a grid that pairs points row by row with
 * residuals and a lock box. A tracked click on either map appends a point to the matching
 * TransData list, adds or selects a grid row and draws a numbered cross on that map's tracking
 * layer. A point aimed at a row past the end of its list waits in a temp dictionary until the gap
 * before it is filled. ComputeErrors writes residuals and sets the flag that enables Transform,
 * and any change to points, mode or datasets clears it. With linkage on, view bounds are copied
 * between the maps and a crosshair mirrors the mouse. Tracking-layer items are found by tags built
 * from 1-based row numbers, so deletions are followed by a full redraw.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using System.IO;

namespace SuperMap.Desktop
{
    public partial class _FormTransformation : FormBaseChild, IFormTransformation
    {
        /// <summary>
        /// The order of construction matters: the grid must exist before its events are wired and
        /// the theme font is captured, and InitializeControl must create both map controls before
        /// CurrentAction is set, because that setter writes to both of them. Any exception stops
        /// the remaining set-up and is only logged as a stack trace, which can leave later fields
        /// such as the temp dictionaries or the context menus unset.
        /// </summary>
        internal _FormTransformation()
        {
            try
            {
                // -1 marks that no row is locked for editing, so tracked clicks append new points
                // instead of moving an existing one.
                m_currentEditIndex = -1;
                InitializeComponent();
                m_geoPoints = new Dictionary<MapControl, GeoPoint>();
                CommonToolkit.ThemeStyleChangedEvent += new ThemeStyleChangedEventHandler(OnThemeStyleChanged);
                m_dataGridViewInfo.MultiSelect = true;
                m_dataGridViewInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                m_dataGridViewInfo.CurrentCellDirtyStateChanged += new EventHandler(m_dataGridViewInfo_CurrentCellDirtyStateChanged);
                m_dataGridViewInfo.CellValueChanged += new DataGridViewCellEventHandler(m_dataGridViewInfo_CellValueChanged);
                m_dataGridViewInfo.CellDoubleClick += new DataGridViewCellEventHandler(m_dataGridViewInfo_CellDoubleClick);
                // Called once here so the defaults captured on the first call are the designer's
                // font and colour before any theme has been applied.
                ChangeThemeStyle(CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);

                // Creates and docks the two map controls. The rest of the constructor and every
                // handler rely on m_mapControlTarget and m_mapControlReference being non-null.
                InitializeControl();

                m_marketColor = Color.Red;
                m_marketSelectedColor = Color.Blue;
                m_dataGridViewInfo.SelectionChanged += new EventHandler(m_dataGridViewInfo_SelectionChanged);
                m_dataGridViewInfo.KeyDown += new KeyEventHandler(m_dataGridViewInfo_KeyDown);
                m_dataGridViewInfo.KeyUp += new KeyEventHandler(m_dataGridViewInfo_KeyUp);
                m_dataGridViewInfo.MouseDown += new System.Windows.Forms.MouseEventHandler(m_dataGridViewInfo_MouseDown);
                // Temp points are keyed by grid row index and hold points for rows past the end of
                // the matching TransData list; see EditOriginalPoint and AddTargetPoint for how
                // they enter and leave.
                m_tempOriginalPoints = new Dictionary<int, Point2D>();
                m_tempReferPoints = new Dictionary<int, Point2D>();
                m_selectedPointTags = new List<string>();
                SetValidTitle();
                InitialResource();
                // Both context menus are looked up by their full string keys in the main form's
                // manager. If a key is absent or the entry is of another type, the field becomes
                // null and the later Show call from a right-click fails.
                _ContextMenuManager manager = Application.ActiveApplication.MainForm.ContextMenuManager as _ContextMenuManager;
                m_itemsContextMenu = manager["SuperMap.Desktop._FormTransformation.TransformationItemsContextMenu"] as _ContextMenu;
                m_mapsContextMenu = manager["SuperMap.Desktop._FormTransformation.TransformationMapsContextMenu"] as _ContextMenu;

                // Closing a datasource must drop any layer and TransData dataset that come from
                // it; the matching unsubscribe is in the Disposed handler.
                Application.ActiveApplication.Workspace.Datasources.Closing += new DatasourceClosingEventHandler(Datasources_Closing);
                this.Activated += new EventHandler(_FormTransformation_Activated);
                this.Disposed += new EventHandler(_FormTransformation_Disposed);
                this.FormClosing += new FormClosingEventHandler(_FormTransformation_FormClosing);
                NeedSave = false;

                m_splitContainerTotal.SplitterMoved += new SplitterEventHandler(m_splitContainerTotal_SplitterMoved);
                m_splitContainerMapControl.SplitterMoved += new SplitterEventHandler(m_splitContainerMapControl_SplitterMoved);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Records the close function run and sets the flag, so that FormClosing does not record it
        /// a second time when the close came through this path.
        /// </summary>
        internal override void RunFunctionClose()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FormTransformationClose);
            m_isRunFunctionClose = true;
        }

        /// <summary>
        /// Catches closes that did not go through RunFunctionClose, for example the window's own
        /// close button, so the close is still recorded exactly once.
        /// </summary>
        private void _FormTransformation_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!m_isRunFunctionClose)
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FormTransformationClose);
            }
        }

        #region 皮肤改变相关函数

        private void OnThemeStyleChanged(object sender, ThemeStyleChangedEventArgs args)
        {
            if (args != null)
            {
                ChangeThemeStyle(args.ThemeStyle);
            }
        }
        /// <summary>
        /// True until ChangeThemeStyle first runs; it makes sure the grid's untouched font and fore
        /// colour are stored only once.
        /// </summary>
        private bool m_first = true;
        /// <summary>
        /// Applies the theme's inner-area font and colour to the grid only when its inner area uses
        /// FormStyle; any other style puts back the stored defaults. A null style changes nothing,
        /// but the defaults are still captured on the first call.
        /// </summary>
        private void ChangeThemeStyle(ThemeStyle style)
        {
            try
            {
                if (m_first)
                {
                    m_originalDataGridViewFont = m_dataGridViewInfo.Font;
                    m_originalDataGridViewForeColor = m_dataGridViewInfo.ForeColor;
                    m_first = false;
                }
                if (style != null)
                {

                    if (style.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.FormStyle)
                    {
                        m_dataGridViewInfo.Font = style.PanelStyle.InnerAreaStyle.Font;
                        m_dataGridViewInfo.ForeColor = style.PanelStyle.InnerAreaStyle.ForeColor;
                    }
                    else
                    {
                        m_dataGridViewInfo.Font = m_originalDataGridViewFont;
                        m_dataGridViewInfo.ForeColor = m_originalDataGridViewForeColor;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        /// <summary>
        /// On each activation the shared layers-control data is reset through _Toolkit. Failures
        /// are logged and do not block activation.
        /// </summary>
        private void _FormTransformation_Activated(object sender, EventArgs e)
        {
            try
            {
                _Toolkit.ResetLayersControlManagerData();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Removes the workspace-wide Closing subscription so the workspace no longer calls into
        /// this disposed form and its disposed map controls.
        /// </summary>
        private void _FormTransformation_Disposed(object sender, EventArgs e)
        {
            Application.ActiveApplication.Workspace.Datasources.Closing -= new DatasourceClosingEventHandler(Datasources_Closing);
        }

        #region 成员及属性


        internal _ContextMenu TransformationItemsContextMenu
        {
            get
            {
                return m_itemsContextMenu;
            }
        }

        internal _ContextMenu TransformationMapsContextMenu
        {
            get
            {
                return m_mapsContextMenu;
            }
        }

        /// <summary>
        /// Built lazily and cached for the life of the form. The marker is a cross made from two
        /// unit lines, (-1,0)-(1,0) and (0,1)-(0,-1), fitted to the compound's own bounds and shown
        /// at size 8×8. SetTrackingCursorVisibleTrue uses it for the mirrored mouse cursor.
        /// </summary>
        internal SuperMap.Data.GeoStyle CursorStyle
        {
            get
            {
                if (m_cursorStyle == null)
                {
                    SymbolMarker symbolMarker = new SymbolMarker();
                    List<GeoLine> lines = new List<GeoLine>();
                    Point2Ds point2Ds = new Point2Ds();
                    Point2D point = new Point2D(-1, 0);
                    Point2D point1 = new Point2D(1, 0);
                    point2Ds.Add(point);
                    point2Ds.Add(point1);
                    lines.Add(new GeoLine(point2Ds));
                    point2Ds.Clear();
                    point = new Point2D(0, 1);
                    point1 = new Point2D(0, -1);
                    point2Ds.Add(point);
                    point2Ds.Add(point1);
                    lines.Add(new GeoLine(point2Ds));
                    GeoCompound compound = new GeoCompound();

                    for (int i = 0; i < lines.Count; i++)
                    {
                        GeoStyle style = new GeoStyle();
                        // Fill and line use the same RGB (13, 80, 143), so the cross looks the
                        // same whichever colour the symbol renderer picks up.
                        style.FillForeColor = Color.FromArgb(13, 80, 143);
                        style.LineColor = Color.FromArgb(13, 80, 143);
                        lines[i].Style = style;
                        compound.AddPart(lines[i]);
                    }
                    symbolMarker.FromGeometry(compound, compound.Bounds);
                    m_cursorStyle = new GeoStyle();
                    m_cursorStyle.SetSymbolMarker(symbolMarker);
                    m_cursorStyle.MarkerSize = new Size2D(8, 8);
                }
                return m_cursorStyle;
            }
        }


        /// <summary>
        /// Turning linkage off removes the mirrored cursor from both maps. Turning it on makes the
        /// reference map copy the target map's view bounds, so the two views start in step. Both
        /// map controls must already exist.
        /// </summary>
        public bool IsLinkage
        {
            get
            {
                return m_isLinkage;
            }
            set
            {
                m_isLinkage = value;
                if (!m_isLinkage)
                {
                    SetTrackingCursorVisibleFalse(m_mapControlTarget);
                    SetTrackingCursorVisibleFalse(m_mapControlReference);
                }
                else
                {
                    m_mapControlReference.Map.ViewBounds = m_mapControlTarget.Map.ViewBounds;
                    m_mapControlReference.Map.Refresh();
                }
            }
        }

        /// <summary>
        /// 初始化资源文件的值
        /// </summary>
        private void InitialResource()
        {
            try
            {
                m_columnIndex.HeaderText = AssistanceResources.String_TransformItem_Index;
                m_columnOriginalX.HeaderText = AssistanceResources.String_TransformItem_OriginalX;
                m_columnOriginalY.HeaderText = AssistanceResources.String_TransformItem_OriginalY;
                m_columnReferX.HeaderText = AssistanceResources.String_TransformItem_ReferX;
                m_columnReferY.HeaderText = AssistanceResources.String_TransformItem_ReferY;
                m_columnResidualX.HeaderText = AssistanceResources.String_TransformItem_ResidualX;
                m_columnResidualY.HeaderText = AssistanceResources.String_TransformItem_ResidualY;
                m_columnResidualTotal.HeaderText = AssistanceResources.String_TransformItem_ResidualTotal;
                m_columnLocked.HeaderText = AssistanceResources.String_TransformItem_Locked;
                this.Icon = AssistanceResources.Ico_Transform;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Changing the mode clears HasComputeErrors, because residuals computed under the old mode
        /// no longer apply and Transform must wait for a new ComputeErrors. Setting the same mode
        /// keeps the flag.
        /// </summary>
        internal SuperMap.Data.TransformationMode TransformMode
        {
            get
            {
                return TransData.TransformMode;
            }
            set
            {
                if (TransData.TransformMode != value)
                {
                    TransData.TransformMode = value;
                    HasComputeErrors = false;
                }
            }
        }

        public DesktopMapControl TargetMapControl
        {
            get
            {
                return m_mapControlTarget;
            }
            set { m_mapControlTarget = value; }
        }

        public DesktopMapControl ReferenceMapControl
        {
            get
            {
                return m_mapControlReference;
            }
            set { m_mapControlReference = value; }
        }

        /// <summary>
        /// Setting a non-null value replaces every layer on the target map with the original
        /// dataset. The reference map is replaced only when a reference dataset exists, so an
        /// earlier reference layer stays when ReferDataset is null. A null value only stores the
        /// field and leaves both maps as they are.
        /// </summary>
        internal TransformationData TransData
        {
            get
            {
                return m_transData;
            }
            set
            {
                try
                {
                    m_transData = value;
                    if (value != null)
                    {
                        m_mapControlTarget.Map.Layers.Clear();
                        SuperMap.Mapping.Layer layer = CommonToolkit.MapWrap.AddDatasetToMap(m_mapControlTarget.Map, m_transData.OriginalDataset, true);
                        // The added layers are made non-selectable, so clicks on the maps do not
                        // select features from the displayed data.
                        layer.IsSelectable = false;
                        // Each time this setter runs it adds another handler to the datasource's
                        // Deleted event; the handler, AfterDeleteDataset, checks IsDisposed, so
                        // repeated calls do no more than repeat that check.
                        m_transData.OriginalDataset.Datasource.Datasets.Deleted += new DatasetDeletedEventHandler(Datasets_Deleted);
                        if (m_transData.ReferDataset != null)
                        {
                            m_mapControlReference.Map.Layers.Clear();
                            layer = CommonToolkit.MapWrap.AddDatasetToMap(m_mapControlReference.Map, m_transData.ReferDataset, true);
                            layer.IsSelectable = false;
                            m_transData.ReferDataset.Datasource.Datasets.Deleted += new DatasetDeletedEventHandler(Datasets_Deleted);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
        }

        /// <summary>
        /// 移动源定位点的地图到中心
        /// </summary>
        internal void SetOriginialCenterMarket()
        {
            // Only the first selected row is used. The point comes from the committed list when
            // the row is within it, otherwise from the temp dictionary, and Point2D.Empty stands
            // for a row with no point on this side, which leaves the map untouched. For example,
            // with 3 original points and temp {5: p}, selecting row 5 centres the target map on p.
            if (m_dataGridViewInfo.SelectedRows.Count > 0)
            {
                int index = m_dataGridViewInfo.SelectedRows[0].Index;
                Point2D point = Point2D.Empty;
                if (TransData.OriginalPoints.Count > index)
                {
                    point = TransData.OriginalPoints[index];
                }
                else if (m_tempOriginalPoints.ContainsKey(index))
                {
                    point = m_tempOriginalPoints[index];
                }
                if (point != Point2D.Empty)
                {
                    m_mapControlTarget.Map.Center = point;
                    m_mapControlTarget.Map.Refresh();
                }
            }
        }

        /// <summary>
        /// 是否可以移动源定位点的地图到中心
        /// </summary>
        internal bool CanOriginialCenterMarket
        {
            get
            {
                // Returns true only when the first selected row lies inside the committed
                // OriginalPoints list; a row held only in m_tempOriginalPoints gives false here.
                bool result = false;
                if (m_dataGridViewInfo.SelectedRows.Count > 0)
                {
                    int index = m_dataGridViewInfo.SelectedRows[0].Index;
                    if (TransData.OriginalPoints.Count > index)
                    {
                        result = true;
                    }
                    else if (m_tempOriginalPoints.ContainsKey(index))
                    {
                        result = false;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// 移动参照定位点的地图到中心
        /// </summary>
        internal void SetReferCenterMarket()
        {
            // Mirrors SetOriginialCenterMarket on the reference side, reading ReferPoints and then
            // m_tempReferPoints for the first selected row.
            if (m_dataGridViewInfo.SelectedRows.Count > 0)
            {
                int index = m_dataGridViewInfo.SelectedRows[0].Index;
                Point2D point = Point2D.Empty;
                if (TransData.ReferPoints.Count > index)
                {
                    point = TransData.ReferPoints[index];
                }
                else if (m_tempReferPoints.ContainsKey(index))
                {
                    point = m_tempReferPoints[index];
                }
                if (point != Point2D.Empty)
                {
                    m_mapControlReference.Map.Center = point;
                    m_mapControlReference.Map.Refresh();
                }
            }
        }

        /// <summary>
        /// 是否可以移动参照定位点的地图到中心
        /// </summary>
        internal bool CanReferCenterMarket
        {
            get
            {
                // True when the first selected row has a reference point, either committed or
                // waiting in m_tempReferPoints.
                bool result = false;
                if (m_dataGridViewInfo.SelectedRows.Count > 0)
                {
                    int index = m_dataGridViewInfo.SelectedRows[0].Index;
                    if (TransData.ReferPoints.Count > index)
                    {
                        result = true;
                    }
                    else if (m_tempReferPoints.ContainsKey(index))
                    {
                        result = true;
                    }
                }
                return result;
            }
        }



        /// <summary>
        /// Clears and repaints the target map once the original dataset object reports it has been
        /// disposed; nothing happens otherwise.
        /// </summary>
        private void m_transData_DatasetClosed(object sender, EventArgs e)
        {
            if (TransData.OriginalDataset.IsDisposed)
            {
                m_mapControlTarget.Map.Layers.Clear();
                m_mapControlTarget.Map.Refresh();
            }
        }



        /// <summary>
        /// A new colour is applied by redrawing every marker, because each plain marker's style and
        /// label colour are built from this value when it is drawn. Setting the same colour does
        /// not redraw.
        /// </summary>
        internal Color MarketColor
        {
            get
            {
                return m_marketColor;
            }
            set
            {
                if (m_marketColor != value)
                {
                    m_marketColor = value;
                    RefreshAllMarket();
                }
            }
        }


        /// <summary>
        /// A new colour redraws only the selected markers, which are drawn in this colour; plain
        /// markers keep theirs.
        /// </summary>
        internal Color MarketSelectedColor
        {
            get
            {
                return m_marketSelectedColor;
            }
            set
            {
                if (!m_marketSelectedColor.Equals(value))
                {
                    m_marketSelectedColor = value;
                    RefreshSelectedMarkets();
                }
            }
        }

        /// <summary>
        /// Stores the action and pushes it to both maps. The ActionChanged handlers later use this
        /// stored value to pull either map back when its action changes to something else.
        /// </summary>
        internal SuperMap.UI.Action CurrentAction
        {
            get
            {
                return m_currentAction;
            }
            set
            {
                m_currentAction = value;
                m_mapControlTarget.Action = value;
                m_mapControlReference.Action = value;
            }
        }

        /// <summary>
        /// 决定几何变换按钮是否可用
        /// </summary>
        internal bool CanComputeErrors
        {
            // Computing errors needs TransData's own check to pass and both temp dictionaries to
            // be empty, meaning every row's points are committed with no gap. One waiting temp
            // point on either side disables the button.
            get
            {
                bool result = false;
                if (TransData.CanComputeErrors && m_tempReferPoints.Count == 0 && m_tempOriginalPoints.Count == 0)
                {
                    result = true;
                }
                return result;
            }
        }

        /// <summary>
        /// 决定确定按钮是否可用
        /// </summary>
        internal bool CanTransform
        {
            get
            {
                // Transform is enabled only while the flag set by ComputeErrors still stands;
                // editing, adding or deleting points, changing the mode, loading a file or losing
                // a dataset all clear it.
                return HasComputeErrors;
            }
        }

        /// <summary>
        /// 决定删除行按钮是否可用
        /// </summary>
        internal bool CanDeleteSelectRow
        {
            get
            {
                return m_dataGridViewInfo.SelectedRows.Count > 0;
            }
        }
        #endregion


        #region 接口方法
        /// <summary>
        /// The cursor position is converted to each map's client coordinates. Both maps fill their
        /// panels, so each control's Bounds start at (0,0) and can be tested against those client
        /// points. Linked maps both zoom to full extent; otherwise only the map under the cursor
        /// does, and both do when the cursor is over neither.
        /// </summary>
        internal void ViewEntire()
        {
            Point Pt = m_mapControlTarget.PointToClient(Cursor.Position);
            Point Pt1 = m_mapControlReference.PointToClient(Cursor.Position);
            if (IsLinkage)
            {
                m_mapControlTarget.Map.ViewEntire();
                m_mapControlReference.Map.ViewEntire();
            }
            else
            {
                System.Drawing.Rectangle rect = m_mapControlTarget.Bounds;
                if (rect.Contains(Pt))
                    m_mapControlTarget.Map.ViewEntire();
                else if (m_mapControlReference.Bounds.Contains(Pt1))
                    m_mapControlReference.Map.ViewEntire();
                else
                {
                    m_mapControlTarget.Map.ViewEntire();
                    m_mapControlReference.Map.ViewEntire();
                }
            }
        }

        internal event EventHandler ComputedErrors;

        /// <summary>
        /// Does nothing unless CanComputeErrors holds. Residual i goes into grid row i, so the grid
        /// must have at least as many rows as ResidualX has entries. Each residual cell is switched
        /// to double with DECIMALDIGITS (15) decimals before the value is set.
        /// </summary>
        internal void ComputeErrors()
        {
            if (CanComputeErrors)
            {
                TransformationError error = TransData.ComputerErrors();
                if (error != null && error.ResidualX.Length > 0)
                {
                    for (int i = 0; i < error.ResidualX.Length; i++)
                    {
                        DataGridViewNumbricTextBoxCell cellResidualX = m_dataGridViewInfo[m_columnResidualX.Index, i] as DataGridViewNumbricTextBoxCell;
                        DataGridViewNumbricTextBoxCell cellResidualY = m_dataGridViewInfo[m_columnResidualY.Index, i] as DataGridViewNumbricTextBoxCell;
                        DataGridViewNumbricTextBoxCell cellTotal = m_dataGridViewInfo[m_columnResidualTotal.Index, i] as DataGridViewNumbricTextBoxCell;
                        cellResidualX.ValueType = typeof(double);
                        cellResidualY.ValueType = typeof(double);
                        cellTotal.ValueType = typeof(double);

                        cellResidualX.DecimalDigits = DECIMALDIGITS;
                        cellResidualY.DecimalDigits = DECIMALDIGITS;
                        cellTotal.DecimalDigits = DECIMALDIGITS;
                        cellResidualX.Value = error.ResidualX[i];
                        cellResidualY.Value = error.ResidualY[i];
                        // The total column takes the per-point RMS value, not a sum of X and Y.
                        cellTotal.Value = error.RMS[i];
                    }
                }
                // The total RMS is stored even when ResidualX is empty, as long as an error object
                // came back.
                if (error != null)
                {
                    TransData.TotleErrors = error.TotalRMS;
                }

                // Listeners run before the flag is set, so during this event CanTransform still
                // returns the old value.
                if (ComputedErrors != null)
                {
                    ComputedErrors(this, new EventArgs());
                }

                // Set after any call that passed the CanComputeErrors check, including one where
                // TransData returned no error object.
                HasComputeErrors = true;
            }
        }
        /// <summary>
        /// Shows the wait cursor, runs TransData.Transform and reports the result formatted with
        /// the original dataset's name. On success it prints the fitted equation for Linear and
        /// Square modes. It then gives the ribbon's resave-name box a name that the resave
        /// datasource reports as available. The cursor is reset after the try block, so it returns
        /// to normal even when an exception is logged.
        /// </summary>
        internal void Transform()
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                string message = AssistanceResources.String_Transformation_Failed;
                if (TransData.Transform())
                {
                    message = AssistanceResources.String_Transformation_Success;
                    if (TransData.TransformMode == TransformationMode.Linear)
                    {
                        OutputLinearEquation();
                    }
                    else if (TransData.TransformMode == TransformationMode.Square)
                    {
                        OutputSquareEquation();
                    }
                }
                Application.ActiveApplication.Output.Output(string.Format(message, TransData.OriginalDataset.Name), InfoType.Information);
                IBaseItem actionResaveName = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionResaveDatasetName)];
                if (actionResaveName != null)
                {
                    ITextBox resaveNameTextBox = actionResaveName as ITextBox;
                    if (resaveNameTextBox != null)
                    {
                        // The box's current text is passed through
                        // ResaveDatasource.Datasets.GetAvailableDatasetName and the result is
                        // copied into TransData.ResaveName, so the name shown and the name used
                        // stay the same.
                        resaveNameTextBox.Text = TransData.ResaveDatasource.Datasets.GetAvailableDatasetName(resaveNameTextBox.Text);
                        TransData.ResaveName = resaveNameTextBox.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void OutputLinearEquation()
        {
            try
            {
                string[] equations = TransData.TransformEquation.Split(',');
                List<double> esdoubles = new List<double>();
                for (int i = 0; i < 6; i++)
                {
                    try
                    {
                        esdoubles.Add(Convert.ToDouble(equations[i]));
                    }
                    catch
                    {
                        continue;
                    }
                }
                Application.ActiveApplication.Output.Output("X = Ax + By + C");
                Application.ActiveApplication.Output.Output("Y = Dx + Ey + F");
                string outputString = string.Format("A = {0,-15}B = {1,-15}C = {2,-15}", esdoubles[1], esdoubles[2], esdoubles[0]);
                Application.ActiveApplication.Output.Output(outputString);
                outputString = string.Format("D = {0,-15}E = {1,-15}F = {2,-15}", esdoubles[4], esdoubles[5], esdoubles[3]);
                Application.ActiveApplication.Output.Output(outputString);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Reads twelve comma-separated values in order, A to F for X and H to M for Y, with no
        /// reordering. As in the linear case, an entry that is missing or fails to parse is skipped
        /// and a short list ends up logged by the outer catch.
        /// </summary>
        private void OutputSquareEquation()
        {
            try
            {
                string[] equations = TransData.TransformEquation.Split(',');
                List<double> esdoubles = new List<double>();
                for (int i = 0; i < 12; i++)
                {
                    try
                    {
                        esdoubles.Add(Convert.ToDouble(equations[i]));
                    }
                    catch
                    {
                        continue;
                    }
                }
                Application.ActiveApplication.Output.Output("X = Axx + Bxy + Cyy + Dx + Ey + F");
                Application.ActiveApplication.Output.Output("Y = Hxx + Ixy + Jyy + Kx + Ly + M");
                // Each value is left-aligned in a 15-character field, so the six coefficients form
                // columns on one output line.
                string outputString = string.Format("A = {0,-15}B = {1,-15}C = {2,-15}D = {3,-15}E = {4,-15}F = {5,-15}",
                                                            esdoubles[0], esdoubles[1], esdoubles[2],
                                                            esdoubles[3], esdoubles[4], esdoubles[5]);
                Application.ActiveApplication.Output.Output(outputString);
                outputString = string.Format("H = {0,-15}I = {1,-15}J = {2,-15}K = {3,-15}L = {4,-15}M = {5,-15}",
                                                            esdoubles[6], esdoubles[7], esdoubles[8],
                                                            esdoubles[9], esdoubles[10], esdoubles[11]);
                Application.ActiveApplication.Output.Output(outputString);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Selected rows are collected and sorted, then deleted from the highest index down, so
        /// removing one row does not shift the indices still waiting. For selected rows {1, 3}, row
        /// 3 goes first and row 1 still names the same data. Each data removal runs before its grid
        /// row is removed, so both agree on the index.
        /// </summary>
        internal void DeleteSelectRows()
        {
            List<int> indexs = new List<int>();
            foreach (DataGridViewRow row in m_dataGridViewInfo.SelectedRows)
            {
                indexs.Add(row.Index);
            }
            indexs.Sort();

            for (int i = indexs.Count - 1; i >= 0; i--)
            {
                DeletRows(indexs[i]);
                m_dataGridViewInfo.Rows.RemoveAt(indexs[i]);
            }

            // Renumbers the Index column to 1-based positions after removals. Marker tags use
            // these same numbers, which is why every marker is redrawn right after.
            foreach (DataGridViewRow row in m_dataGridViewInfo.Rows)
            {
                row.Cells[m_columnIndex.Index].Value = row.Index + 1;
            }
            RefreshAllMarket();
        }

        internal event EventHandler Inputed;

        /// <summary>
        /// 导入控制点文件
        /// </summary>
        /// <param name="path"></param>
        internal void Input(string path)
        {
            // A ".drf" extension, in any letter case, sends the path itself to TransData.Input
            // with true. Any other file is read whole as text and its contents are passed with
            // false. The grid and temp points are rebuilt only when TransData reports success; on
            // failure the form stays as it was.
            try
            {
                bool result = false;
                if (Path.GetExtension(path).ToLower().Equals(".drf"))
                {
                    result = TransData.Input(path, true);
                }
                else
                {
                    using (StreamReader sr = new StreamReader(path))
                    {
                        string data = sr.ReadToEnd();
                        result = TransData.Input(data, false);
                    }
                }

                if (result)
                {
                    // Imported points replace everything, so waiting temp points and all grid rows
                    // are discarded first.
                    m_tempOriginalPoints.Clear();
                    m_tempReferPoints.Clear();
                    m_dataGridViewInfo.Rows.Clear();
                    // Grows the grid to as many rows as there are original points and selects the
                    // last one; the reference pass below grows it further if that side has more
                    // points.
                    AddDataGridViewRow(TransData.OriginalPoints.Count - 1);
                    for (int i = 0; i < TransData.OriginalPoints.Count; i++)
                    {
                        Point2D originalPoint = TransData.OriginalPoints[i];
                        DataGridViewNumbricTextBoxCell cellX = m_dataGridViewInfo[m_columnOriginalX.Index, i] as DataGridViewNumbricTextBoxCell;
                        DataGridViewNumbricTextBoxCell cellY = m_dataGridViewInfo[m_columnOriginalY.Index, i] as DataGridViewNumbricTextBoxCell;
                        cellX.CellValueType = DataGridViewNumbricTextBoxCell.NumericType.AllDouble;
                        cellY.CellValueType = DataGridViewNumbricTextBoxCell.NumericType.AllDouble;
                        cellX.DecimalDigits = DECIMALDIGITS;
                        cellY.DecimalDigits = DECIMALDIGITS;
                        cellX.Value = originalPoint.X;
                        cellY.Value = originalPoint.Y;
                    }
                    AddDataGridViewRow(TransData.ReferPoints.Count - 1);
                    for (int i = 0; i < TransData.ReferPoints.Count; i++)
                    {
                        Point2D referPoint = TransData.ReferPoints[i];
                        DataGridViewNumbricTextBoxCell cellX = m_dataGridViewInfo[m_columnReferX.Index, i] as DataGridViewNumbricTextBoxCell;
                        DataGridViewNumbricTextBoxCell cellY = m_dataGridViewInfo[m_columnReferY.Index, i] as DataGridViewNumbricTextBoxCell;
                        cellX.CellValueType = DataGridViewNumbricTextBoxCell.NumericType.AllDouble;
                        cellY.CellValueType = DataGridViewNumbricTextBoxCell.NumericType.AllDouble;
                        cellX.DecimalDigits = DECIMALDIGITS;
                        cellY.DecimalDigits = DECIMALDIGITS;
                        cellX.Value = referPoint.X;
                        cellY.Value = referPoint.Y;
                    }
                    // Loaded points have no computed residuals yet and no row is locked for
                    // editing; every marker is redrawn from the new lists before listeners hear of
                    // the import.
                    HasComputeErrors = false;
                    CurrentEditIndex = -1;
                    RefreshAllMarket();
                    if (Inputed != null)
                    {
                        Inputed(this, new EventArgs());
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 私有属性、方法

        /// <summary>
        /// 是否可以进行几何纠正的标识
        /// </summary>
        private bool HasComputeErrors
        {
            get
            {
                return m_hasComputeErrors;
            }
            set
            {
                m_hasComputeErrors = value;
            }
        }

        /// <summary>
        /// 移除地图上的定位点标记
        /// </summary>
        /// <param name="index"></param>
        private void RemoveMarket(MapControl mapcontrol, int index)
        {
            // Each row owns two kinds of tracking-layer items, a plain marker and label tagged
            // with its 1-based number, and a selected marker and label tagged SELECTTAG plus that
            // number. Both tags are removed in a loop, because every tag is shared by a point and
            // its label.
            string tag = (index + 1).ToString(), selectTag = SELECTTAG + (index + 1).ToString();
            int trackIndex = mapcontrol.Map.TrackingLayer.IndexOf(tag);
            while (trackIndex > -1)
            {
                mapcontrol.Map.TrackingLayer.Remove(trackIndex);
                trackIndex = mapcontrol.Map.TrackingLayer.IndexOf(tag);
            }
            trackIndex = mapcontrol.Map.TrackingLayer.IndexOf(selectTag);
            while (trackIndex > -1)
            {
                mapcontrol.Map.TrackingLayer.Remove(trackIndex);
                trackIndex = mapcontrol.Map.TrackingLayer.IndexOf(selectTag);
            }
        }
        /// <summary>
        /// 因为如果是拖动选中，MultiSelect会变成False，
        /// 此事件为每次按键按下时设为拖动选中状态
        /// </summary>
        private void m_dataGridViewInfo_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key press in the grid arms the flag, so the next SelectionChanged centres both
            // maps on the selected row and clears it.
            m_isSelectingRows = true;
        }

        /// <summary>
        /// 键盘事件
        /// </summary>
        private void m_dataGridViewInfo_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete removes all selected rows; G centres each map on the first selected row's
            // point, on whichever sides have one.
            if (e.KeyCode == Keys.Delete)
            {
                DeleteSelectRows();
            }
            else if (e.KeyCode == Keys.G)
            {
                SetOriginialCenterMarket();
                SetReferCenterMarket();
            }
        }
        /// <summary>
        /// 删除指定索引的数据
        /// </summary>
        /// <param name="index"></param>
        private void DeletRows(int index)
        {
            // Each side is handled on its own. A row inside the committed list is removed from the
            // list and the temp keys above it shift down by one. A row past the list removes its
            // temp entry, then shifts. For example, with list count 3 and temp keys {5, 7},
            // deleting row 1 leaves count 2 and keys {4, 6}. Any deletion clears HasComputeErrors.
            try
            {
                HasComputeErrors = false;
                if (TransData.OriginalPoints.Count > index)
                {
                    TransData.OriginalPoints.RemoveAt(index);
                    if (m_tempOriginalPoints.Count > 0)
                    {
                        MinusKeys(m_tempOriginalPoints, index);
                    }
                }
                else
                {
                    m_tempOriginalPoints.Remove(index);
                    MinusKeys(m_tempOriginalPoints, index);
                }
                if (TransData.ReferPoints.Count > index)
                {
                    TransData.ReferPoints.RemoveAt(index);
                    if (m_tempReferPoints.Count > 0)
                    {
                        MinusKeys(m_tempReferPoints, index);
                    }
                }
                else
                {
                    m_tempReferPoints.Remove(index);
                    MinusKeys(m_tempReferPoints, index);
                }
                // Unlocks editing when the locked row itself is deleted. A locked row above the
                // deleted one keeps its old index, though the data it refers to has moved up one
                // row.
                if (CurrentEditIndex == index)
                {
                    CurrentEditIndex = -1;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Moves every key above romoveIndex down by one. Keys are sorted in ascending order first,
        /// so each key k moves to k - 1 only after any key already at k - 1 has moved. With keys
        /// {4, 5} and index 2, 4 becomes 3 and then 5 becomes 4. Taken in descending order, Add
        /// would throw because key 4 would still exist.
        /// </summary>
        private void MinusKeys(Dictionary<int, Point2D> tempPoints, int romoveIndex)
        {
            int[] keys = new int[tempPoints.Count];
            tempPoints.Keys.CopyTo(keys, 0);
            Array.Sort(keys);
            foreach (int key in keys)
            {
                if (key > romoveIndex)
                {
                    Point2D value = tempPoints[key];
                    tempPoints.Remove(key);
                    tempPoints.Add(key - 1, value);
                }
            }
        }
        /// <summary>
        /// 设置窗口标题
        /// </summary>
        private void SetValidTitle()
        {
            try
            {
                string validTitle = AssistanceResources.String_transformationFormTitle;
                bool isValidName;
                int nSuffix = 0;
                // Tries the base title, then the base title followed by 1, 2, and so on, until no
                // form in the FormManager has that exact text. With forms titled T and T1 already
                // open, the result is T2.
                do
                {
                    isValidName = true;
                    if (nSuffix > 0)
                    {
                        validTitle = AssistanceResources.String_transformationFormTitle + nSuffix.ToString();
                    }
                    for (int i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; i++)
                    {
                        if (((Form)Application.ActiveApplication.MainForm.FormManager[i]).Text.Equals(validTitle))
                        {
                            isValidName = false;
                            break;
                        }
                    }
                    nSuffix++;
                } while (!isValidName);
                this.Text = validTitle;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitializeControl()
        {
            // Both maps track clicks, so the Tracked events deliver clicked points. Both share the
            // active workspace and use dynamic projection. Drag-and-drop is accepted only on the
            // reference map, while the form itself also allows dropping.
            try
            {
                //初始化MapControl
                m_mapControlTarget = new DesktopMapControl();
                m_mapControlTarget.Dock = DockStyle.Fill;
                m_mapControlTarget.TrackMode = TrackMode.Track;
                m_mapControlTarget.ActionChanged += new ActionChangedEventHandler(m_mapControlOriginal_ActionChanged);
                m_mapControlTarget.Tracked += new TrackedEventHandler(m_mapControlTarget_Tracked);
                m_splitContainerMapControl.Panel1.Controls.Add(m_mapControlTarget);
                m_mapControlTarget.Map.Workspace = Application.ActiveApplication.Workspace;
                m_mapControlTarget.Map.IsDynamicProjection = true;
                AddLabel(m_splitContainerMapControl.Panel1, AssistanceResources.String_Tranfer_TargetLayer);

                m_mapControlReference = new DesktopMapControl();
                m_mapControlReference.Dock = DockStyle.Fill;
                m_mapControlReference.TrackMode = TrackMode.Track;
                m_mapControlReference.Tracked += new TrackedEventHandler(m_mapControlReference_Tracked);
                m_mapControlReference.ActionChanged += new ActionChangedEventHandler(m_mapControlReference_ActionChanged);
                m_splitContainerMapControl.Panel2.Controls.Add(m_mapControlReference);
                m_mapControlReference.Map.Workspace = Application.ActiveApplication.Workspace;
                m_mapControlReference.Map.IsDynamicProjection = true;
                // Setting the action here, after both controls exist, makes Pan the starting
                // action of both maps and the value the ActionChanged handlers fall back to.
                CurrentAction = SuperMap.UI.Action.Pan;
                AddLabel(m_splitContainerMapControl.Panel2, AssistanceResources.String_Transfernation_ReferLayer);

                // MouseEnter gives a map keyboard focus, so arrow keys reach that map's KeyDown
                // handler, which keeps linked views in step.
                m_mapControlTarget.MouseEnter += new EventHandler(m_mapControlOriginal_MouseEnter);
                m_mapControlReference.MouseEnter += new EventHandler(m_mapControlReference_MouseEnter);
                m_mapControlTarget.MouseMove += new MouseEventHandler(m_mapControlOriginal_MouseMove);
                m_mapControlReference.MouseMove += new MouseEventHandler(m_mapControlReference_MouseMove);
                m_mapControlTarget.MouseLeave += new EventHandler(m_mapControl_MouseLeave);
                m_mapControlReference.MouseLeave += new EventHandler(m_mapControl_MouseLeave);

                m_mapControlTarget.MouseDown += new MouseEventHandler(m_mapControlOriginal_MouseDown);
                m_mapControlReference.MouseDown += new MouseEventHandler(m_mapControlReference_MouseDown);
                m_mapControlTarget.MouseUp += new MouseEventHandler(m_mapControlOriginal_MouseUp);
                m_mapControlReference.MouseUp += new MouseEventHandler(m_mapControlReference_MouseUp);
                m_mapControlTarget.MouseWheel += new MouseEventHandler(m_mapControlOriginal_MouseWheel);
                m_mapControlReference.MouseWheel += new MouseEventHandler(m_mapControlReference_MouseWheel);
                m_mapControlTarget.KeyDown += new KeyEventHandler(m_mapControlOriginal_KeyDown);
                m_mapControlReference.KeyDown += new KeyEventHandler(m_mapControlReference_KeyDown);

                this.AllowDrop = true;
                m_mapControlTarget.AllowDrop = false;
                m_mapControlReference.AllowDrop = true;
                m_mapControlReference.DragOver += new DragEventHandler(m_mapControlReference_DragOver);
                m_mapControlReference.DragDrop += new DragEventHandler(m_mapControlReference_DragDrop);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Removes the mirrored cursor by its fixed tag and repaints only the tracking layer.
        /// </summary>
        private void SetTrackingCursorVisibleFalse(MapControl mapControl)
        {
            try
            {
                mapControl.Map.TrackingLayer.Remove(TrackingLayerCursorTag);
                mapControl.Map.RefreshTrackingLayer();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Mirrors the mouse position from one map onto the other. The pixel is turned into map
        /// coordinates on the source map, and those coordinates are used unchanged on the result
        /// map. The cursor is shown only if that point lies inside the result map's current view.
        /// One GeoPoint per result map is cached in m_geoPoints and moved instead of recreated.
        /// </summary>
        private void SetTrackingCursorVisibleTrue(MapControl sourceMapControl, MapControl resultMapControl, System.Drawing.Point location)
        {
            try
            {
                // The old cursor is removed first, so a point outside the view leaves no stale
                // crosshair behind.
                resultMapControl.Map.TrackingLayer.Remove(TrackingLayerCursorTag);
                if (sourceMapControl.Bounds.Contains(location))
                {
                    Point2D point2D = sourceMapControl.Map.PixelToMap(location);
                    if (resultMapControl.Map.ViewBounds.Contains(point2D))
                    {
                        GeoPoint geoPoint = null;
                        if (m_geoPoints.ContainsKey(resultMapControl))
                        {
                            geoPoint = m_geoPoints[resultMapControl];
                        }
                        if (geoPoint == null)
                        {
                            GeoPoint cursorPoint = new GeoPoint(point2D);
                            cursorPoint.Style = CursorStyle;
                            geoPoint = cursorPoint;
                            m_geoPoints.Add(resultMapControl, geoPoint);
                        }

                        geoPoint.X = point2D.X;
                        geoPoint.Y = point2D.Y;
                        resultMapControl.Map.TrackingLayer.Add(geoPoint, TrackingLayerCursorTag);
                    }
                    // Repaints even when no cursor was added, so the earlier removal becomes
                    // visible.
                    resultMapControl.Map.RefreshTrackingLayer();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// After the splitter between the maps moves, the target map is repainted and the reference
        /// map takes its view bounds, whether or not linkage is on.
        /// </summary>
        private void m_splitContainerMapControl_SplitterMoved(object sender, SplitterEventArgs e)
        {
            m_mapControlTarget.Map.Refresh();
            m_mapControlReference.Map.ViewBounds = m_mapControlTarget.Map.ViewBounds;
            m_mapControlReference.Map.Refresh();
        }

        /// <summary>
        /// Same as the map splitter handler, for the splitter between the maps and the grid.
        /// </summary>
        private void m_splitContainerTotal_SplitterMoved(object sender, SplitterEventArgs e)
        {
            m_mapControlTarget.Map.Refresh();
            m_mapControlReference.Map.ViewBounds = m_mapControlTarget.Map.ViewBounds;
            m_mapControlReference.Map.Refresh();
        }

        /// <summary>
        /// With linkage on, moving over the reference map shows the cursor on the target map; the
        /// next handler does the reverse.
        /// </summary>
        private void m_mapControlReference_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsLinkage)
            {
                SetTrackingCursorVisibleTrue(m_mapControlReference, m_mapControlTarget, e.Location);
            }
        }

        private void m_mapControlOriginal_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsLinkage)
            {
                SetTrackingCursorVisibleTrue(m_mapControlTarget, m_mapControlReference, e.Location);
            }
        }

        /// <summary>
        /// Leaving either map clears the mirrored cursor from both, but only in linkage mode, the
        /// only mode in which it is drawn.
        /// </summary>
        private void m_mapControl_MouseLeave(object sender, EventArgs e)
        {
            if (IsLinkage)
            {
                SetTrackingCursorVisibleFalse(m_mapControlTarget);
                SetTrackingCursorVisibleFalse(m_mapControlReference);
            }
        }

        /// <summary>
        /// Pulls the map back to CurrentAction when its action changes to anything other than
        /// rectangle selection, set view bounds or view entire. Those three are left as set, so
        /// such operations are not cut short.
        /// </summary>
        private void m_mapControlOriginal_ActionChanged(object sender, ActionChangedEventArgs e)
        {
            if (m_mapControlTarget.Action != CurrentAction && e.NewAction != SuperMap.UI.Action.SelectByRectangle &&
                e.NewAction != SuperMap.UI.Action.SetViewBounds && e.NewAction != SuperMap.UI.Action.ViewEntire)
            {
                m_mapControlTarget.Action = CurrentAction;
            }
        }

        private void m_mapControlReference_ActionChanged(object sender, ActionChangedEventArgs e)
        {
            if (m_mapControlReference.Action != CurrentAction && e.NewAction != SuperMap.UI.Action.SelectByRectangle &&
                e.NewAction != SuperMap.UI.Action.SetViewBounds && e.NewAction != SuperMap.UI.Action.ViewEntire)
            {
                m_mapControlReference.Action = CurrentAction;
            }
        }

        /// <summary>
        /// With no row locked, a click on a map that has at least one layer appends a new original
        /// point, draws its plain marker numbered newIndex + 1 and, if that row is selected, moves
        /// its selected marker there. With a row locked, the click moves that row's original point
        /// instead.
        /// </summary>
        private void m_mapControlTarget_Tracked(object sender, TrackedEventArgs e)
        {
            if (CurrentEditIndex < 0)
            {
                List<SuperMap.Mapping.Layer> layers = CommonToolkit.MapWrap.GetLayers(m_mapControlTarget.Map);
                if (layers.Count > 0)
                {
                    int newIndex = AddTargetPoint(e.Geometry.InnerPoint);
                    if (newIndex >= 0)
                    {
                        AddOriginalPointMarket(newIndex + 1, e.Geometry as GeoPoint);
                        RefreshSelectedRow(newIndex, m_mapControlTarget, e.Geometry.InnerPoint);
                    }
                }
            }
            else
            {
                // Editing needs no layer check here; EditOriginalPoint itself rejects points
                // outside the target map's bounds.
                EditOriginalPoint(CurrentEditIndex, e.Geometry.InnerPoint);
            }
        }

        /// <summary>
        /// Reference-side twin of the target Tracked handler, writing to ReferPoints and the
        /// reference map.
        /// </summary>
        private void m_mapControlReference_Tracked(object sender, TrackedEventArgs e)
        {
            if (CurrentEditIndex < 0)
            {
                List<SuperMap.Mapping.Layer> layers = CommonToolkit.MapWrap.GetLayers(m_mapControlReference.Map);
                if (layers.Count > 0)
                {
                    int newIndex = AddReferPoint(e.Geometry.InnerPoint);
                    if (newIndex >= 0)
                    {
                        AddReferPointMarket(newIndex + 1, e.Geometry as GeoPoint);
                        RefreshSelectedRow(newIndex, m_mapControlReference, e.Geometry.InnerPoint);
                    }
                }
            }
            else
            {
                EditReferPoint(CurrentEditIndex, e.Geometry.InnerPoint);
            }
        }
        /// <summary>
        /// 正在编辑的DataGridView行索引，为-1时说明没有在编辑的数据
        /// </summary>
        private int CurrentEditIndex
        {
            // Set only through the lock column and reset to -1 when the locked row is deleted or a
            // file is imported.
            get
            {
                return m_currentEditIndex;
            }
            set
            {
                m_currentEditIndex = value;
            }
        }

        /// <summary>
        /// The new position must fall within the target map's bounds, or a message is output and
        /// nothing changes. Four cases keep the list and temp dictionary consistent. A row within
        /// the list is overwritten. A row equal to the count is appended through AddTargetPoint,
        /// which may also absorb temps. An existing temp row is overwritten. Any other row becomes
        /// a new temp entry and the grid grows to reach it. For example, with count 2, editing row
        /// 5 stores temp[5] and makes the grid 6 rows long.
        /// </summary>
        private void EditOriginalPoint(int index, Point2D newValue)
        {
            try
            {
                if (m_mapControlTarget.Map.Bounds.Contains(newValue))
                {
                    HasComputeErrors = false;
                    if (TransData.OriginalPoints.Count > index)
                    {
                        TransData.OriginalPoints[index] = newValue;
                    }
                    else if (TransData.OriginalPoints.Count == index)
                    {
                        // AddTargetPoint returns the appended index, equal to the old count, and
                        // also adds a grid row and fills its X and Y cells.
                        index = AddTargetPoint(newValue);
                    }
                    else if (m_tempOriginalPoints.ContainsKey(index))
                    {
                        m_tempOriginalPoints[index] = newValue;
                    }
                    else
                    {
                        m_tempOriginalPoints[index] = newValue;
                        AddDataGridViewRow(index);
                    }

                    DataGridViewNumbricTextBoxCell cellX = m_dataGridViewInfo[m_columnOriginalX.Index, index] as DataGridViewNumbricTextBoxCell;
                    DataGridViewNumbricTextBoxCell cellY = m_dataGridViewInfo[m_columnOriginalY.Index, index] as DataGridViewNumbricTextBoxCell;
                    cellX.CellValueType = DataGridViewNumbricTextBoxCell.NumericType.AllDouble;
                    cellY.CellValueType = DataGridViewNumbricTextBoxCell.NumericType.AllDouble;
                    cellX.DecimalDigits = DECIMALDIGITS;
                    cellY.DecimalDigits = DECIMALDIGITS;
                    cellX.Value = newValue.X;
                    cellY.Value = newValue.Y;
                    // The row's old plain and selected items are removed before the plain marker
                    // is redrawn at the new position; the selected marker is put back only if the
                    // row is selected.
                    RemoveMarket(m_mapControlTarget, index);
                    AddOriginalPointMarket(index + 1, new GeoPoint(newValue));
                    RefreshSelectedRow(index, m_mapControlTarget, newValue);
                }
                else
                {
                    Application.ActiveApplication.Output.Output(AssistanceResources.String_Transform_OutOriginalBounds);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Same four cases as EditOriginalPoint on the reference side. Unlike it, a point is also
        /// accepted when the reference map has no layers, so reference coordinates can be typed in
        /// before any reference data is loaded.
        /// </summary>
        private void EditReferPoint(int index, Point2D newValue)
        {
            try
            {
                List<SuperMap.Mapping.Layer> layers = CommonToolkit.MapWrap.GetLayers(m_mapControlReference.Map);
                if (layers.Count == 0 || m_mapControlReference.Map.Bounds.Contains(newValue))
                {
                    HasComputeErrors = false;
                    if (TransData.ReferPoints.Count > index)
                    {
                        TransData.ReferPoints[index] = newValue;
                    }
                    else if (TransData.ReferPoints.Count == index)
                    {
                        index = AddReferPoint(newValue);
                    }
                    else if (m_tempReferPoints.ContainsKey(index))
                    {
                        m_tempReferPoints[index] = newValue;
                    }
                    else
                    {
                        m_tempReferPoints[index] = newValue;
                        AddDataGridViewRow(index);
                    }
                    DataGridViewNumbricTextBoxCell cellX = m_dataGridViewInfo[m_columnReferX.Index, index] as DataGridViewNumbricTextBoxCell;
                    DataGridViewNumbricTextBoxCell cellY = m_dataGridViewInfo[m_columnReferY.Index, index] as DataGridViewNumbricTextBoxCell;
                    cellX.CellValueType = DataGridViewNumbricTextBoxCell.NumericType.AllDouble;
                    cellY.CellValueType = DataGridViewNumbricTextBoxCell.NumericType.AllDouble;
                    cellX.DecimalDigits = DECIMALDIGITS;
                    cellY.DecimalDigits = DECIMALDIGITS;
                    cellX.Value = newValue.X;
                    cellY.Value = newValue.Y;
                    RemoveMarket(m_mapControlReference, index);
                    AddReferPointMarket(index + 1, new GeoPoint(newValue));
                    RefreshSelectedRow(index, m_mapControlReference, newValue);
                }
                else
                {
                    Application.ActiveApplication.Output.Output(AssistanceResources.String_Transform_OutOriginalBounds);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Draws a plain numbered marker on the target map; index is the 1-based label and tag, not
        /// the row index.
        /// </summary>
        private void AddOriginalPointMarket(int index, GeoPoint point)
        {
            AddPoint(index, point, m_mapControlTarget);
            m_mapControlTarget.Map.RefreshTrackingLayer();
        }

        private void AddReferPointMarket(int index, GeoPoint point)
        {
            AddPoint(index, point, m_mapControlReference);
            m_mapControlReference.Map.RefreshTrackingLayer();
        }

        /// <summary>
        /// Adds a cross marker in MarketColor and a label showing the number, both tagged with that
        /// number as a string, so RemoveMarket can find them. Maps with no layers get no markers.
        /// </summary>
        private void AddPoint(int index, GeoPoint point, MapControl mapControl)
        {
            try
            {
                List<SuperMap.Mapping.Layer> layers = CommonToolkit.MapWrap.GetLayers(mapControl.Map);
                if (layers.Count > 0)
                {
                    point.Style = GetStyle(MarketColor);
                    GeoText label = MarketLabel(index, point.InnerPoint, MarketColor);

                    mapControl.Map.TrackingLayer.Add(point, index.ToString());
                    mapControl.Map.TrackingLayer.Add(label, index.ToString());
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The selected markers are rebuilt on every selection change, but the maps are centred
        /// only when the change came from a key press or left click in the grid.
        /// </summary>
        private void m_dataGridViewInfo_SelectionChanged(object sender, EventArgs e)
        {
            RefreshSelectedMarkets();
            MoveSelectedPointToCenter();
        }

        /// <summary>
        /// Consumes the one-shot flag, so selections made by code, such as AddDataGridViewRow
        /// selecting a new row, do not move the maps.
        /// </summary>
        private void MoveSelectedPointToCenter()
        {
            if (m_isSelectingRows)
            {
                m_isSelectingRows = false;
                SetOriginialCenterMarket();
                SetReferCenterMarket();
            }
        }

        /// <summary>
        /// Clears both tracking layers completely, including the mirrored cursor, then redraws
        /// plain markers for every committed and temp point and selected markers for every selected
        /// row. Used after deletions, imports and colour changes, whenever row numbers or colours
        /// no longer match the tags and styles already drawn.
        /// </summary>
        private void RefreshAllMarket()
        {
            try
            {
                m_mapControlTarget.Map.TrackingLayer.Clear();
                m_mapControlReference.Map.TrackingLayer.Clear();
                m_selectedPointTags.Clear();
                for (int i = 0; i < TransData.OriginalPoints.Count; i++)
                {
                    GeoPoint originalPoint = new GeoPoint(TransData.OriginalPoints[i]);
                    AddPoint(i + 1, originalPoint, m_mapControlTarget);
                }
                for (int i = 0; i < TransData.ReferPoints.Count; i++)
                {
                    GeoPoint referPoint = new GeoPoint(TransData.ReferPoints[i]);
                    AddPoint(i + 1, referPoint, m_mapControlReference);
                }
                if (m_tempOriginalPoints.Count > 0)
                {
                    AddTempPoints(m_tempOriginalPoints, m_mapControlTarget);
                }
                if (m_tempReferPoints.Count > 0)
                {
                    AddTempPoints(m_tempReferPoints, m_mapControlReference);
                }

                // Both sides use the same SELECTTAG tag for a row, so storing the tag once per row
                // is enough for both Remove helpers to find it.
                foreach (DataGridViewRow row in m_dataGridViewInfo.SelectedRows)
                {
                    string selectTag = AddReferSelectedPoint(row.Index);
                    selectTag = AddOriginalSelectedPoint(row.Index);
                    m_selectedPointTags.Add(selectTag);
                }
                m_mapControlReference.Map.RefreshTrackingLayer();
                m_mapControlTarget.Map.RefreshTrackingLayer();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Keys are copied to an array before iterating; each temp point is drawn with the label
        /// key + 1, matching its grid row.
        /// </summary>
        private void AddTempPoints(Dictionary<int, Point2D> tempPoints, MapControl mapControl)
        {
            int[] keys = new int[tempPoints.Count];
            tempPoints.Keys.CopyTo(keys, 0);
            foreach (int key in keys)
            {
                GeoPoint geoPoint = new GeoPoint(tempPoints[key]);
                AddPoint(key + 1, geoPoint, mapControl);
            }
        }

        /// <summary>
        /// Removes the previously selected markers from both maps by the tags remembered in
        /// m_selectedPointTags, then draws new ones for the current selection. Plain markers stay
        /// in place beneath them.
        /// </summary>
        private void RefreshSelectedMarkets()
        {
            try
            {
                RemoveALLReferSelectedPoints();
                RemoveALLOriginalSelectedPoints();
                m_selectedPointTags.Clear();
                foreach (DataGridViewRow row in m_dataGridViewInfo.SelectedRows)
                {
                    string selectTag = AddReferSelectedPoint(row.Index);
                    selectTag = AddOriginalSelectedPoint(row.Index);
                    m_selectedPointTags.Add(selectTag);
                }
                m_mapControlReference.Map.RefreshTrackingLayer();
                m_mapControlTarget.Map.RefreshTrackingLayer();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 删除所有参考待标记地图上对应的选中点
        /// </summary>
        private void RemoveALLReferSelectedPoints()
        {
            // A tag is shared by a point and its label, so each tag is removed repeatedly until
            // IndexOf finds none.
            foreach (string tag in m_selectedPointTags)
            {
                int index = m_mapControlReference.Map.TrackingLayer.IndexOf(tag);
                while (index > -1)
                {
                    m_mapControlReference.Map.TrackingLayer.Remove(index);
                    index = m_mapControlReference.Map.TrackingLayer.IndexOf(tag);
                }
            }
        }
        /// <summary>
        /// 删除所有目标待标记地图上对应的选中点
        /// </summary>
        private void RemoveALLOriginalSelectedPoints()
        {
            foreach (string tag in m_selectedPointTags)
            {
                int index = m_mapControlTarget.Map.TrackingLayer.IndexOf(tag);
                while (index > -1)
                {
                    m_mapControlTarget.Map.TrackingLayer.Remove(index);
                    index = m_mapControlTarget.Map.TrackingLayer.IndexOf(tag);
                }
            }
        }
        /// <summary>
        /// 将参照定位点变成选中状态
        /// </summary>
        /// <param name="index">在DataGridView中的行索引</param>
        /// <returns>选中状态点的关键字</returns>
        private string AddReferSelectedPoint(int index)
        {
            // The tag is returned even when no point exists on this side, because the same tag
            // also marks the other map's selected marker.
            string selectTag = SELECTTAG + (index + 1).ToString();
            try
            {
                Point2D point = Point2D.Empty;
                if (index < TransData.ReferPoints.Count)
                {
                    point = TransData.ReferPoints[index];
                }
                else if (m_tempReferPoints.ContainsKey(index))
                {
                    point = m_tempReferPoints[index];
                }
                // Point2D.Empty means the row has no reference point yet, so nothing is drawn on
                // that map.
                if (point != Point2D.Empty)
                {
                    AddSelectedMarket(m_mapControlReference, point, selectTag, index);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return selectTag;
        }
        /// <summary>
        /// 将源定位点变成选中状态
        /// </summary>
        /// <param name="index">在DataGridView中的行索引</param>
        /// <returns>选中状态点的关键字</returns>
        private string AddOriginalSelectedPoint(int index)
        {
            // Same lookup as AddReferSelectedPoint, applied to the original side and the target
            // map.
            string selectTag = SELECTTAG + (index + 1).ToString();
            try
            {
                Point2D point = Point2D.Empty;
                if (index < TransData.OriginalPoints.Count)
                {
                    point = TransData.OriginalPoints[index];
                }
                else if (m_tempOriginalPoints.ContainsKey(index))
                {
                    point = m_tempOriginalPoints[index];
                }
                if (point != Point2D.Empty)
                {
                    AddSelectedMarket(m_mapControlTarget, point, selectTag, index);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return selectTag;
        }

        /// <summary>
        /// Draws the selected marker in MarketSelectedColor with its 1-based label, on top of the
        /// plain marker at the same spot. Maps with no layers are skipped.
        /// </summary>
        private void AddSelectedMarket(MapControl mapControl, Point2D postion, string tag, int index)
        {
            List<SuperMap.Mapping.Layer> layers = CommonToolkit.MapWrap.GetLayers(mapControl.Map);
            if (layers.Count > 0)
            {
                GeoText label = MarketLabel(index + 1, postion, MarketSelectedColor);

                GeoPoint geoPoint = new GeoPoint(postion);
                geoPoint.Style = GetStyle(MarketSelectedColor);
                // The selected point's style gets line width 5 after GetStyle builds it.
                geoPoint.Style.LineWidth = 5;
                mapControl.Map.TrackingLayer.Add(geoPoint, tag);
                mapControl.Map.TrackingLayer.Add(label, tag);
            }
        }
        /// <summary>
        /// 添加目标定位点和一行数据
        /// </summary>
        /// <param name="point"></param>
        /// <returns>目标定位点在DataGridView中的行索引</returns>
        private int AddTargetPoint(Point2D point)
        {
            // Appends the point to the committed list and writes it into its grid row. Temp points
            // at the following indices are then pulled into the list until a gap is reached. With
            // count 2 and temp {3: p, 5: q}, adding a point gives index 2; then temp[3] is
            // appended as index 3, and the loop stops at 4, leaving q waiting. Returns -1 only if
            // something fails before the index is set.
            int result = -1;
            try
            {
                TransData.OriginalPoints.Add(point);
                result = TransData.OriginalPoints.Count - 1;
                // Creates the row if needed and makes it the only selected row, which fires
                // SelectionChanged and redraws the selected markers.
                AddDataGridViewRow(result);
                DataGridViewNumbricTextBoxCell cellX = m_dataGridViewInfo[m_columnOriginalX.Index, result] as DataGridViewNumbricTextBoxCell;
                DataGridViewNumbricTextBoxCell cellY = m_dataGridViewInfo[m_columnOriginalY.Index, result] as DataGridViewNumbricTextBoxCell;
                cellX.CellValueType = DataGridViewNumbricTextBoxCell.NumericType.AllDouble;
                cellY.CellValueType = DataGridViewNumbricTextBoxCell.NumericType.AllDouble;
                cellX.DecimalDigits = DECIMALDIGITS;
                cellY.DecimalDigits = DECIMALDIGITS;
                cellX.Value = point.X;
                cellY.Value = point.Y;
                HasComputeErrors = false;
                for (int i = result + 1; m_tempOriginalPoints.ContainsKey(i); i++)
                {
                    TransData.OriginalPoints.Add(m_tempOriginalPoints[i]);
                    m_tempOriginalPoints.Remove(i);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 添加参照定位点和一行数据
        /// </summary>
        /// <param name="point"></param>
        /// <returns>参照定位点在DataGridView中的行索引</returns>
        private int AddReferPoint(Point2D point)
        {
            // Reference-side twin of AddTargetPoint: appends to ReferPoints, fills the reference
            // cells and absorbs consecutive temp reference points.
            int result = -1;
            try
            {
                TransData.ReferPoints.Add(point);
                result = TransData.ReferPoints.Count - 1;
                AddDataGridViewRow(result);
                DataGridViewNumbricTextBoxCell cellX = m_dataGridViewInfo[m_columnReferX.Index, result] as DataGridViewNumbricTextBoxCell;
                DataGridViewNumbricTextBoxCell cellY = m_dataGridViewInfo[m_columnReferY.Index, result] as DataGridViewNumbricTextBoxCell;
                cellX.CellValueType = DataGridViewNumbricTextBoxCell.NumericType.AllDouble;
                cellY.CellValueType = DataGridViewNumbricTextBoxCell.NumericType.AllDouble;
                cellX.DecimalDigits = DECIMALDIGITS;
                cellY.DecimalDigits = DECIMALDIGITS;
                cellX.Value = point.X;
                cellY.Value = point.Y;
                HasComputeErrors = false;
                for (int i = result + 1; m_tempReferPoints.ContainsKey(i); i++)
                {
                    TransData.ReferPoints.Add(m_tempReferPoints[i]);
                    m_tempReferPoints.Remove(i);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }
        /// <summary>
        /// 为DataGridView添加行
        /// </summary>
        /// <param name="rowIndex"></param>
        private void AddDataGridViewRow(int rowIndex)
        {
            // Appends rows one by one until the requested index exists, writing each new row's
            // 1-based number as a string into the first column, the Index column. A negative
            // rowIndex adds nothing but still reaches the selection below.
            while (m_dataGridViewInfo.RowCount <= rowIndex)
            {
                int index = m_dataGridViewInfo.Rows.Add(1);  
                m_dataGridViewInfo[0, index].Value = (index + 1).ToString();
            }
            // Leaves exactly one selected row, the one just added or reached.
            ClearSelectRows();
            m_dataGridViewInfo.Rows[rowIndex].Selected = true;
        }
        /// <summary>
        /// 清除所有的选中行
        /// </summary>
        private void ClearSelectRows()
        {
            // Indices are copied first, because changing Selected while looping over SelectedRows
            // would change that collection during the loop.
            int[] selectIndexs = new int[m_dataGridViewInfo.SelectedRows.Count];
            int j = 0;
            foreach (DataGridViewRow item in m_dataGridViewInfo.SelectedRows)
            {
                selectIndexs[j++] = item.Index;
            }
            for (int i = 0; i < selectIndexs.Length; i++)
            {
                m_dataGridViewInfo.Rows[selectIndexs[i]].Selected = false;
            }
        }

        /// <summary>
        /// Redraws the row's selected marker at the new position only when the row is selected;
        /// other rows keep their plain markers only.
        /// </summary>
        private void RefreshSelectedRow(int rowIndex, MapControl mapControl, Point2D postion)
        {
            foreach (DataGridViewRow row in m_dataGridViewInfo.SelectedRows)
            {
                if (row.Index == rowIndex)
                {
                    ReLoadSelectedMarket(rowIndex, mapControl, postion);
                    break;
                }
            }
        }

        /// <summary>
        /// 重新添加选中Index的某侧标记
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="mapControl">要重新添加选中标记的地图控件</param>
        private void ReLoadSelectedMarket(int rowIndex, MapControl mapControl, Point2D postion)
        {
            try
            {
                string tag = SELECTTAG + (rowIndex + 1).ToString();
                int index = mapControl.Map.TrackingLayer.IndexOf(tag);
                // The extra Count bound guards the loop against an index outside the layer's item
                // range.
                while (index > -1 && index < mapControl.Map.TrackingLayer.Count)
                {
                    mapControl.Map.TrackingLayer.Remove(index);
                    index = mapControl.Map.TrackingLayer.IndexOf(tag);
                }
                AddSelectedMarket(mapControl, postion, tag, rowIndex);
                mapControl.Map.RefreshTrackingLayer();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 获取文本对象
        /// </summary>
        /// <param name="number">文本</param>
        /// <param name="innerPoint">文本位置</param>
        /// <returns></returns>
        private GeoText MarketLabel(int number, Point2D innerPoint, Color color)
        {
            // The leading space separates the number from the anchor point. With bottom-left
            // alignment, the text sits above and to the right of the marker.
            GeoText label = new GeoText();
            TextPart textPart = new TextPart();
            textPart.Text = " " + number.ToString();
            textPart.AnchorPoint = innerPoint;
            label.AddPart(textPart);
            label.TextStyle = new TextStyle();
            label.TextStyle.ForeColor = color;
            label.TextStyle.IsSizeFixed = true;
            label.TextStyle.Alignment = TextAlignment.BottomLeft;
            //字体FontName=字体名字FontWidth/FontHeight字体大小 
            label.TextStyle.FontName = this.Font.SystemFontName;
            // Font width and height are both 5 with IsSizeFixed set, so labels keep one size
            // whatever the map scale.
            label.TextStyle.FontWidth = label.TextStyle.FontHeight = 5;
            return label;
        }
        /// <summary>
        /// 获取点对象风格
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        private GeoStyle GetStyle(Color color)
        {
            // The cross is drawn in a 128×128 box, given as the symbol's bounds, and the symbol is
            // shown at marker size 10×10.
            SymbolMarker symbolMarker = new SymbolMarker();
            GeoCompound compound = GetCrossMarket(color);
            Rectangle2D bounds = new Rectangle2D(0, 0, MARKETWIDTH, MARKETWIDTH);
            symbolMarker.FromGeometry(compound, bounds);
            GeoStyle geoStyle = new GeoStyle();
            geoStyle.SetSymbolMarker(symbolMarker);
            geoStyle.MarkerSize = new Size2D(10, 10);
            return geoStyle;
        }
        /// <summary>
        /// 获取十字形标记
        /// </summary>
        /// <returns></returns>
        private GeoCompound GetCrossMarket(Color color)
        {
            // Builds the cross from a horizontal and a vertical line, each with the given colour
            // and width 5. With MARKETWIDTH 128, integer halving gives 64, so the lines run from
            // (0,64) to (128,64) and from (64,0) to (64,128), crossing at the box's centre.
            GeoCompound result = new GeoCompound();
            try
            {
                int MinWidth = 0;
                int MaxWidth = MARKETWIDTH - MinWidth;
                Point2Ds point2Ds = new Point2Ds();
                point2Ds.Add(new Point2D(MinWidth, MARKETWIDTH / 2));
                point2Ds.Add(new Point2D(MaxWidth, MARKETWIDTH / 2));
                GeoLine partLine = new GeoLine(point2Ds);
                partLine.Style = new GeoStyle();
                partLine.Style.LineColor = color;
                partLine.Style.LineWidth = 5;
                result.AddPart(partLine);

                point2Ds = new Point2Ds();
                point2Ds.Add(new Point2D(MARKETWIDTH / 2, MinWidth));
                point2Ds.Add(new Point2D(MARKETWIDTH / 2, MaxWidth));
                partLine = new GeoLine(point2Ds);
                partLine.Style = new GeoStyle();
                partLine.Style.LineColor = color;
                partLine.Style.LineWidth = 5;
                result.AddPart(partLine);
                result.AddPart(partLine);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }
        /// <summary>
        /// 添加Label到指定容器并设置变化时的自适应处理
        /// </summary>
        /// <param name="contain"></param>
        /// <param name="tag"></param>
        private void AddLabel(Control contain, string tag)
        {
            try
            {
                // Adds a bold caption in the panel's top-right corner, 5 pixels from the right
                // edge and 8 from the top. With a panel 315 wide and a label 60 wide, it lands at
                // x = 250. The top-right anchor keeps it there as the panel resizes.
                UILabel label = new UILabel();
                label.BackColor = Color.White;
                label.Text = tag;
                if (!label.Font.Bold)
                {
                    label.Font = new System.Drawing.Font(label.Font, label.Font.Style | FontStyle.Bold);
                }
                label.AutoSize = true;
                contain.Controls.Add(label);
                label.BringToFront();
                label.Location = new System.Drawing.Point(contain.Width - 5 - label.Width, 8);
                label.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
                // An AutoSize label changes width when its text or font changes, so this handler
                // puts its right edge back in place.
                label.SizeChanged += new EventHandler(label_SizeChanged);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Applies bold again and recomputes the position from the parent's current width, so a
        /// wider or narrower label stays 5 pixels from the right edge.
        /// </summary>
        private void label_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (!(sender as UILabel).Font.Bold)
                {
                    (sender as UILabel).Font = new System.Drawing.Font((sender as UILabel).Font, (sender as UILabel).Font.Style | FontStyle.Bold);
                }
                (sender as UILabel).Location = new System.Drawing.Point((sender as UILabel).Parent.Width - 5 - (sender as UILabel).Width, 8);
                (sender as UILabel).Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_dataGridViewInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Loads both sides of the clicked row from the committed lists or temp
                // dictionaries, with Point2D.Empty for a missing side. Only a side whose value
                // changed in the dialog is written back, each through its Edit method, which
                // checks bounds and adds rows or temps as needed.
                Point2D originalResult = Point2D.Empty;
                Point2D referResult = Point2D.Empty;
                if (e.RowIndex < TransData.OriginalPoints.Count)
                {
                    originalResult = TransData.OriginalPoints[e.RowIndex];
                }
                else if (m_tempOriginalPoints.ContainsKey(e.RowIndex))
                {
                    originalResult = m_tempOriginalPoints[e.RowIndex];
                }
                if (e.RowIndex < TransData.ReferPoints.Count)
                {
                    referResult = TransData.ReferPoints[e.RowIndex];
                }
                else if (m_tempReferPoints.ContainsKey(e.RowIndex))
                {
                    referResult = m_tempReferPoints[e.RowIndex];
                }
                _FormEditPoint form = new _FormEditPoint();
                form.OriginalPoint = originalResult;
                form.ReferPoint = referResult;
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    if (!form.OriginalPoint.Equals(originalResult))
                    {
                        EditOriginalPoint(e.RowIndex, form.OriginalPoint);
                    }
                    if (!form.ReferPoint.Equals(referResult))
                    {
                        EditReferPoint(e.RowIndex, form.ReferPoint);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_dataGridViewInfo_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The lock column behaves like a radio button: checking a row makes it
            // CurrentEditIndex and clears the box on every other row, and unchecking sets -1.
            // Those clearing writes raise this event again, so m_inChangeLocked stops them from
            // being handled until the loop ends.
            if (!m_inChangeLocked)
            {
                try
                {
                    if (e.ColumnIndex == m_columnLocked.Index && e.RowIndex > -1)
                    {
                        DataGridViewCheckBoxCell cell = m_dataGridViewInfo[e.ColumnIndex, e.RowIndex] as DataGridViewCheckBoxCell;
                        if ((bool)cell.Value)
                        {
                            CurrentEditIndex = e.RowIndex;
                            m_inChangeLocked = true;
                            for (int i = 0; i < m_dataGridViewInfo.RowCount; i++)
                            {
                                if (i != e.RowIndex)
                                {
                                    m_dataGridViewInfo[e.ColumnIndex, i].Value = false;
                                }
                            }
                        }
                        else
                        {
                            CurrentEditIndex = -1;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                // Reset outside the try, so an exception cannot leave the guard set and silence
                // later lock changes.
                m_inChangeLocked = false;
            }
        }

        private void m_dataGridViewInfo_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits a pending edit, such as a checkbox click, right away, so CellValueChanged
            // fires at the click instead of when the cell loses focus.
            if (m_dataGridViewInfo.IsCurrentCellDirty)
            {
                m_dataGridViewInfo.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void m_mapControlReference_MouseEnter(object sender, EventArgs e)
        {
            // Focus lets the arrow-key handler see keys on this map; m_currentMap records which
            // map the mouse entered last.
            m_mapControlReference.Focus();
            m_currentMap = m_mapControlReference;
        }

        private void m_mapControlOriginal_MouseEnter(object sender, EventArgs e)
        {
            m_mapControlTarget.Focus();
            m_currentMap = m_mapControlTarget;
        }

        private void m_dataGridViewInfo_MouseDown(object sender, MouseEventArgs e)
        {
            // A left click arms centring for the selection change that follows; a right click
            // opens the items menu at the clicked point, converted to screen coordinates.
            if (e.Button == MouseButtons.Left)
            {
                m_isSelectingRows = true;
            }else if(e.Button == MouseButtons.Right)
            {
                Point result =this.m_dataGridViewInfo.PointToScreen(e.Location);
                this.TransformationItemsContextMenu.Show(result.X, result.Y);
            }
        }

        private void m_mapControlReference_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left )
            {
                // Only a warning: on a longitude/latitude map, a click outside ±180 longitude or
                // ±90 latitude outputs a message, and the click is still handled.
                if (m_mapControlReference.Map.PrjCoordSys != null && 
                    m_mapControlReference.Map.PrjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude)
                {
                    Point2D point2D = m_mapControlReference.Map.PixelToMap(e.Location);
                    if (point2D.X > 180 || point2D.X < -180 || point2D.Y > 90 || point2D.Y < -90)
                    {
                        Application.ActiveApplication.Output.Output(CommonResources.String_ExceedBounds);
                    }
                }
            }
            if (e.Button == MouseButtons.Right)
            {
                Point result = this.m_mapControlReference.PointToScreen(e.Location);
                this.TransformationMapsContextMenu.Show(result.X, result.Y);
            }
        }
        private void m_mapControlOriginal_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (m_mapControlTarget.Map.PrjCoordSys != null &&
                    m_mapControlTarget.Map.PrjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude)
                {
                    Point2D point2D = m_mapControlTarget.Map.PixelToMap(e.Location);
                    if (point2D.X > 180 || point2D.X < -180 || point2D.Y > 90 || point2D.Y < -90)
                    {
                        Application.ActiveApplication.Output.Output(CommonResources.String_ExceedBounds);
                    }
                }
            }
            if (e.Button == MouseButtons.Right)
            {
                Point result = this.m_mapControlTarget.PointToScreen(e.Location);
                this.TransformationMapsContextMenu.Show(result.X, result.Y);
            }
        }

        private void m_mapControlReference_MouseUp(object sender, MouseEventArgs e)
        {
            // Any button except right ends a pan or zoom; with linkage on, the other map then
            // takes this map's view bounds and repaints.
            if (e.Button != MouseButtons.Right)
            {
                if (IsLinkage)
                {
                    m_mapControlTarget.Map.ViewBounds = m_mapControlReference.Map.ViewBounds;
                    m_mapControlTarget.Map.Refresh();
                }
            }
        }

        private void m_mapControlOriginal_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                if (IsLinkage)
                {
                    m_mapControlReference.Map.ViewBounds = m_mapControlTarget.Map.ViewBounds;
                    m_mapControlReference.Map.Refresh();
                }
            }
        }

        private void m_mapControlReference_MouseWheel(object sender, MouseEventArgs e)
        {
            // Wheel zooms are copied to the other map the same way when linkage is on.
            if (IsLinkage)
            {
                m_mapControlTarget.Map.ViewBounds = m_mapControlReference.Map.ViewBounds;
                m_mapControlTarget.Map.Refresh();
            }
        }

        private void m_mapControlOriginal_MouseWheel(object sender, MouseEventArgs e)
        {
            if (IsLinkage)
            {
                m_mapControlReference.Map.ViewBounds = m_mapControlTarget.Map.ViewBounds;
                m_mapControlReference.Map.Refresh();
            }
        }

        private void m_mapControlOriginal_KeyDown(object sender, KeyEventArgs e)
        {
            if (IsLinkage)
            {
                // Only arrow keys copy the view, since those are the keys treated as panning here.
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down ||
                    e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                {
                    m_mapControlReference.Map.ViewBounds = m_mapControlTarget.Map.ViewBounds;
                    m_mapControlReference.Map.Refresh();
                }
            }
        }

        private void m_mapControlReference_KeyDown(object sender, KeyEventArgs e)
        {
            if (IsLinkage)
            {
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down ||
                    e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                {
                    m_mapControlTarget.Map.ViewBounds = m_mapControlReference.Map.ViewBounds;
                    m_mapControlTarget.Map.Refresh();
                }
            }
        }

        private void m_mapControlReference_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                // Dataset drags, matched by any bit of AllDataSet, and XML drags, matched by
                // equality, show the Move effect; anything else is refused.
                WorkspaceTreeDragData dragData = e.Data.GetData(typeof(WorkspaceTreeDragData)) as WorkspaceTreeDragData;
                if (dragData != null && ((long)dragData.DataType & (long)WorkspaceTreeDragDataType.AllDataSet) != 0)
                {
                    e.Effect = DragDropEffects.Move;
                }
                else if (dragData != null && (long)dragData.DataType == (long)WorkspaceTreeDragDataType.Xml)
                {
                    e.Effect = DragDropEffects.Move;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_mapControlReference_DragDrop(object sender, DragEventArgs e)
        {
            // The wait cursor is reset after the try block, so it returns to normal even when an
            // exception is logged.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                e.Data.GetData(DataFormats.FileDrop);
                WorkspaceTreeDragData dragData = e.Data.GetData(typeof(WorkspaceTreeDragData)) as WorkspaceTreeDragData;
                if (dragData != null && ((long)dragData.DataType & (long)WorkspaceTreeDragDataType.AllDataSet) != 0)
                {
                    // Each dropped dataset is added as a layer; the first one becomes TransData's
                    // reference dataset only if none is set yet.
                    foreach (Dataset item in dragData.Data as List<Dataset>)
                    {
                        CommonToolkit.MapWrap.AddDatasetToMap(m_mapControlReference.Map, item, true);
                        m_mapControlReference.Map.Refresh();
                        if (m_transData.ReferDataset == null)
                        {
                            m_transData.ReferDataset = item;
                        }
                    }
                }
                else
                {
                    if (dragData != null && (long)dragData.DataType == (long)WorkspaceTreeDragDataType.Xml)
                    {
                        List<string> paths = dragData.Data as List<string>;
                        if (paths != null && paths.Count > 0)
                        {
                            // Only the first dropped path is opened into the reference map. If no
                            // reference dataset is set yet, the dataset of layer 0 after opening
                            // becomes it.
                            m_mapControlReference.Map.Open(paths[0]);
                            m_mapControlReference.Map.Refresh();
                            if (m_transData.ReferDataset == null)
                            {
                                m_transData.ReferDataset = m_mapControlReference.Map.Layers[0].Dataset;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void Datasets_Deleted(object sender, DatasetDeletedEventArgs e)
        {
            // Raised for deletions in any watched datasource; AfterDeleteDataset decides whether
            // the deleted dataset is one of TransData's.
            AfterDeleteDataset();
        }

        private void Datasources_Closing(object sender, DatasourceClosingEventArgs e)
        {
            // A close another handler has already cancelled is ignored. Otherwise each side whose
            // dataset belongs to the closing datasource loses its layer and its TransData dataset,
            // and residuals are invalidated.
            if (!e.Cancel)
            {
                if (TransData.OriginalDataset != null && e.Datasource == TransData.OriginalDataset.Datasource)
                {
                    HasComputeErrors = false;
                    // Assumes the original dataset's layer is the first layer on the target map,
                    // as the TransData setter leaves it.
                    string layerName = m_mapControlTarget.Map.Layers[0].Name;
                    try
                    {
                        CommonToolkit.MapWrap.ReomveLayer(m_mapControlTarget.Map, layerName);
                    }
                    catch 
                    {
                        //WIndows图层更新会自己内部设置，不用处理
                    }
                    m_mapControlTarget.Map.Refresh();
                    TransData.OriginalDataset = null;
                }
                // The reference side removes its first layer by position; a failure there is
                // ignored as on the target side.
                if (TransData.ReferDataset != null && e.Datasource == TransData.ReferDataset.Datasource)
                {
                    HasComputeErrors = false;  
                    try
                    {
                        m_mapControlReference.Map.Layers.Remove(0);
                    }
                    catch
                    {
                        //WIndows图层更新会自己内部设置，不用处理
                    }
                    m_mapControlReference.Map.Refresh();
                    TransData.ReferDataset = null;
                }
            }
        }

        private void AfterDeleteDataset()
        {
            // A side is cleared only when its dataset object reports it is disposed and its map
            // control is still alive, so deletions of other datasets change nothing. Markers are
            // redrawn only if a side was cleared.
            bool isRefresh = false;
            try
            {
                if (TransData.OriginalDataset != null && TransData.OriginalDataset.IsDisposed && !m_mapControlTarget.IsDisposed)
                {
                    HasComputeErrors = false;
                    string layerName = m_mapControlTarget.Map.Layers[0].Name;
                    try
                    {
                        CommonToolkit.MapWrap.ReomveLayer(m_mapControlTarget.Map, layerName);
                    }
                    catch 
                    {
                        //WIndows图层更新会自己内部设置，不用处理
                    }
                    m_mapControlTarget.Map.Refresh();
                    TransData.OriginalDataset = null;
                    isRefresh = true;
                }
                if (TransData.ReferDataset != null && TransData.ReferDataset.IsDisposed && !m_mapControlReference.IsDisposed)
                {
                    HasComputeErrors = false;
                    try
                    {
                        m_mapControlReference.Map.Layers.Remove(0);
                    }
                    catch
                    {
                        //WIndows图层更新会自己内部设置，不用处理
                    }
                    m_mapControlReference.Map.Refresh();
                    TransData.ReferDataset = null;
                    isRefresh = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            // Runs outside the try, so markers are redrawn even if clearing the second side threw
            // after the first was handled.
            if (isRefresh)
            {
                RefreshAllMarket();
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Both map controls are disposed before the base close logic runs.
            m_mapControlTarget.Dispose();
            m_mapControlReference.Dispose();
            base.OnFormClosed(e);
        }

        #endregion

        #region 成员变量

        private const string FORMAT = "F10";
        /// <summary>
        /// Prefix for the tags of selected markers, followed by the 1-based row number.
        /// </summary>
        private const string SELECTTAG = "SELECT_";
        /// <summary>
        /// Side length of the box the cross marker is drawn in, also its line length.
        /// </summary>
        private const int MARKETWIDTH = 128;
        /// <summary>
        /// Number of decimals for every coordinate and residual cell.
        /// </summary>
        private const int DECIMALDIGITS = 15;
        /// <summary>
        /// Fixed tag of the mirrored crosshair, kept apart from the numeric and SELECT_ row tags.
        /// </summary>
        private static readonly string TrackingLayerCursorTag = "bindGroupCursor";

        /// <summary>
        /// Points for grid rows past the end of the committed original list, keyed by row index;
        /// merged into the list once the rows before them are filled.
        /// </summary>
        private Dictionary<int, Point2D> m_tempOriginalPoints;
        private Dictionary<int, Point2D> m_tempReferPoints;
        /// <summary>
        /// Holds at most one cached cursor point per map control; it is moved instead of rebuilt on
        /// each mouse move.
        /// </summary>
        private Dictionary<MapControl, GeoPoint> m_geoPoints;//每个地图控件对应的光标点
        /// <summary>
        /// 用于保存资源文件初始化时的字体
        /// </summary>
        private Font m_originalDataGridViewFont;
        private Color m_originalDataGridViewForeColor;
        private _ContextMenu m_itemsContextMenu;
        private _ContextMenu m_mapsContextMenu;
        private SuperMap.Data.GeoStyle m_cursorStyle;
        /// <summary>
        /// Read by every mouse, wheel and key handler to decide whether views and the cursor are
        /// mirrored between the maps.
        /// </summary>
        private bool m_isLinkage;
        private DesktopMapControl m_mapControlTarget;
        private DesktopMapControl m_mapControlReference;
        private TransformationData m_transData;
        private Color m_marketColor;
        private Color m_marketSelectedColor;
        private SuperMap.UI.Action m_currentAction;
        /// <summary>
        /// Set only by ComputeErrors and cleared by each change that makes the residuals stale; it
        /// is what CanTransform reports.
        /// </summary>
        private bool m_hasComputeErrors = false;
        /// <summary>
        /// One-shot flag armed by key presses and left clicks in the grid and consumed by
        /// MoveSelectedPointToCenter.
        /// </summary>
        private bool m_isSelectingRows;

        /// <summary>
        /// Row whose points tracked clicks and dialog edits overwrite; -1 means clicks append new
        /// points.
        /// </summary>
        private int m_currentEditIndex;
        /// <summary>
        /// Tags of the selected markers drawn last, so RefreshSelectedMarkets can remove exactly
        /// those items.
        /// </summary>
        private List<string> m_selectedPointTags;
        /// <summary>
        /// Re-entrance guard for the lock column's value changes while other rows are being
        /// unchecked.
        /// </summary>
        private bool m_inChangeLocked = false;
        private MapControl m_currentMap;
        #endregion
    }
}
