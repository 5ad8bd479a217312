/*
 * Shows the items of a graph theme (ThemeGraph) in a three-column grid: an expression drop-down, a
 * style swatch and an editable caption, with each row's Tag holding a ThemeGraphItem. Row i is
 * meant to show theme item i, so the add, remove, insert and swap helpers change m_themeGraph and
 * m_dataGridView together, and many handlers index the theme by row index. Grid edits are written
 * back to the theme and announced through ThemeGraphItemChanged; reordering comes from the context
 * menu or from dragging row headers, which ends in the same clone, remove and insert helpers.
 * Style swatches are painted over the style column in the grid's Paint handler from the theme's
 * styles. The expression drop-down is filled on hover or click from the numeric join fields of
 * ThemeLayer, so that layer should be set before ThemeGraph.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Mapping;
using System.ComponentModel;
using Graphics = System.Drawing.Graphics;
using Color = System.Drawing.Color;
using Bitmap = System.Drawing.Bitmap;
using Pen = System.Drawing.Pen;
using Brush = System.Drawing.Brush;
using SolidBrush = System.Drawing.SolidBrush;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 专题图项管理控件，用户管理专题图项，包括添加、移动、删除以及参数设置等
    /// </summary>
    internal partial class _ThemeGraphItemManager : SuperMap.Desktop.UI.UIUserControl
    {
        #region 变量定义
        /// <summary>
        /// Raised after the theme itself was changed, carrying a row index and what changed:
        /// expression, caption, fill style, a new item, a deletion or a new position. Bulk moves
        /// and deletions pass index 0 rather than the rows involved.
        /// </summary>
        public event ThemeGraphItemChangedEventHandler ThemeGraphItemChanged;// 专题图项的名称、位置、Symbol、表达式等改变事件
        /// <summary>
        /// Raised from the grid's SelectionChanged handler after the six menu items were enabled or
        /// disabled; the grid's sender and event args are passed through unchanged.
        /// </summary>
        public event EventHandler SelectIndexChanged; // 选择的专题图项发生改变
        /// <summary>
        /// Raised only by the Modify Style menu item. No style is changed here for it, so the
        /// subscriber has to perform the edit and then refresh the swatches.
        /// </summary>
        public event EventHandler ItemStyleChanged; // 专题图项的风格修改

        /// <summary>
        /// 拖动时绘制插入位置指示线的区域，用于下一次拖动时重绘
        /// </summary>
        private Rectangle m_preDragRect = Rectangle.Empty;

        /// <summary>
        /// 风格区域的列的索引
        /// </summary>
        private int m_nStyleColumn = 1;
        /// <summary>
        /// The constructor replaces these three defaults with the indexes that Columns.Add returns.
        /// The designer adds no columns, so expression, style and caption end up at 0, 1 and 2.
        /// </summary>
        private int m_nCaptionColumn = 2;

        /// <summary>
        /// 表连接专题图中的表达式下拉框所在列的索引
        /// </summary>
        private int m_nExpressionColumn = 0;

        /// <summary>
        /// Numeric join fields offered in the expression drop-downs. GetAvailableFieldInfos clears
        /// and refills it, so it holds only the latest field list, without two fields of the same
        /// full name.
        /// </summary>
        private FieldInfoExCollection m_fieldInfoExCollection;
        /// <summary>
        /// True only while SwapRow writes cells, so CellValueChanged skips those writes instead of
        /// pushing them into the theme a second time.
        /// </summary>
        private bool m_updating;

        //拖动时指示线的颜色。
        private Color m_dropLineColor = SystemColors.HotTrack;

        /// <summary>
        /// 关联的矢量数据集
        /// </summary>
        private DatasetVector m_datasetVector;

        /// <summary>
        /// 关联的专题图对象
        /// </summary>
        private ThemeGraph m_themeGraph;

        /// <summary>
        /// 添加专题图的图层对象
        /// </summary>
        private Layer m_layer;

        /// <summary>
        /// 符号库
        /// </summary>
        private Resources m_resouces;

        /// <summary>
        /// 当前选择的专题图子项行的索引，用于点击风格列进行填充设置时（改变选择的项可能会不一致）
        /// </summary>
        private int m_selectedRowIndex;
        #endregion

        #region 构造函数
        /// <summary>
        /// Columns are added after InitializeComponent, in expression, style, caption order.
        /// Several handlers address cells by the literal indexes 0, 1 and 2 rather than the stored
        /// index fields, so this order has to stay as it is.
        /// </summary>
        public _ThemeGraphItemManager()
        {
            m_updating = false;
            m_themeGraph = null;
            m_datasetVector = null;
            // Created once and afterwards only cleared and refilled, so GetCellFieldsList can
            // enumerate it even when no layer has been set.
            m_fieldInfoExCollection = new FieldInfoExCollection();
            // Builds the grid and context menu with English texts; the lines below replace those
            // texts with resource strings, so they must run after this call.
            InitializeComponent();

            // 初始化显示的控件名称
            m_ToolStripMenuItemModifyStyle.Text = SuperMap.Desktop.Properties.MapViewResources.String_ThemeGraphItemManager_ModifyStyle;
            m_ToolStripMenuItemRemove.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_Delete;
            m_ToolStripMenuItemMoveFirst.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_MoveFirst;
            m_ToolStripMenuItemMoveUp.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_MoveUp;
            m_ToolStripMenuItemMoveDown.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_MoveDown;
            m_ToolStripMenuItemMoveLast.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_MoveLast;

            // 增加表达式下拉列列
            DataGridViewComboBoxColumn comboBoxColumn = new DataGridViewComboBoxColumn();
            comboBoxColumn.Name = SuperMap.Desktop.Properties.MapViewResources.String_ThemeGraphItemManager_ClmExpression;
            // Columns.Add returns the new column's index; with no designer columns this is 0, the
            // literal index that CellValueChanged and SwapRow use for the expression.
            m_nExpressionColumn = m_dataGridView.Columns.Add(comboBoxColumn);
            comboBoxColumn.ReadOnly = false;
            comboBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            comboBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            comboBoxColumn.Width = 80;
            comboBoxColumn.MinimumWidth = 60;
            comboBoxColumn.Resizable = DataGridViewTriState.True;
            // DisplayStyle Nothing hides the drop-down arrow so the cell reads as text until it is
            // edited; ThemeGraphItemToRow sets the same style on each new cell.
            comboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;

            // 增加风格列
            DataGridViewTextBoxColumn textBoxColumn = new DataGridViewTextBoxColumn();
            textBoxColumn.Name = SuperMap.Desktop.Properties.CoreResources.String_Style;
            // Index 1, which the Paint handler, CellMouseDown and CellMouseDoubleClick test for
            // directly.
            m_nStyleColumn = m_dataGridView.Columns.Add(textBoxColumn);
            // Read-only because a style is changed through the symbol dialog opened by
            // double-clicking, not by typing into the cell.
            textBoxColumn.ReadOnly = true;
            textBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            textBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            textBoxColumn.Width = 40;
            textBoxColumn.Resizable = DataGridViewTriState.False;

            // 增加标题列
            DataGridViewTextBoxColumn captionColumn = new DataGridViewTextBoxColumn();
            captionColumn.Name = SuperMap.Desktop.Properties.CoreResources.String_Caption;
            // Index 2, the column CellValueChanged treats as the caption and SwapRow rewrites.
            m_nCaptionColumn = m_dataGridView.Columns.Add(captionColumn);
            captionColumn.ReadOnly = false;
            captionColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            textBoxColumn.Resizable = DataGridViewTriState.False;

            // 打开拖动显示
            m_dataGridView.AllowDrop = true;

            // 附加事件
            m_dataGridView.CellMouseMove += new DataGridViewCellMouseEventHandler(m_dataGridView_CellMouseMove);
            // These handlers are attached in code rather than in the designer. CellValueChanged is
            // detached and reattached inside its own handler, which relies on it being subscribed
            // exactly once here.
            m_dataGridView.CellValueChanged += new DataGridViewCellEventHandler(m_dataGridView_CellValueChanged);
            // The Paint handler draws the visible swatches after the grid has painted, which is
            // why the style cells themselves hold no image.
            m_dataGridView.Paint += new PaintEventHandler(m_dataGridView_Paint);
            m_dataGridView.DataError += new DataGridViewDataErrorEventHandler(m_dataGridView_DataError);
        }

        /// <summary>
        /// 出了数据绑定问题的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Cancelling suppresses the grid's default error dialog, for example when an
            // expression cell's value is not among its drop-down items while that list is being
            // rebuilt.
            e.Cancel = true;
        }

        /// <summary>
        /// 绘制可见区域内的风格图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridView_Paint(object sender, PaintEventArgs e)
        {
            // When the grid has no rows, Rows[0] throws and the empty catch ends painting, so no
            // swatch is drawn.
            try
            {
                // 获取专题图子项的高度，以获取可见区域内能够绘制的风格图像个数
                int rowHeight = m_dataGridView.Rows[0].Height;
                Rectangle clientRect = m_dataGridView.ClientRectangle;
                int firstVisibleRowIndex = m_dataGridView.FirstDisplayedScrollingRowIndex;

                // 没有可显示的行时返回 -1
                if (firstVisibleRowIndex < 0)
                    firstVisibleRowIndex = 0;
                // The last row is estimated as client height divided by row height, plus the first
                // visible row, plus one for a partly shown row. With a 348-pixel client area,
                // 32-pixel rows and row 5 first: 348 / 32 = 10, 10 + 5 + 1 = 16.
                int lastVisbileRowIndex = clientRect.Height / rowHeight + firstVisibleRowIndex + 1;
                // The estimate is capped by the row count: with 3 rows and row 0 first, min(3, 11)
                // = 3, so 3 swatches are drawn.
                lastVisbileRowIndex = Math.Min(m_dataGridView.Rows.Count, lastVisbileRowIndex);
                int canDrawCount = lastVisbileRowIndex - firstVisibleRowIndex;

                Bitmap drawImage = null;
                Graphics graph = null;

                // 构造一个面对象用于专题图项的风格图
                Point2Ds points = new Point2Ds();
                // The corners span x 1 to 30 and y 1 to 15, inside the 33 by 17 bitmap created for
                // each row below.
                points.Add(new Point2D(1, 1));
                points.Add(new Point2D(1, 15));
                points.Add(new Point2D(30, 15));
                points.Add(new Point2D(30, 1));
                GeoRegion geoRegion = new GeoRegion(points);
                for (int i = 0; i < canDrawCount; i++)
                {
                    // The style is read from the theme at the row's index, not from the row's Tag,
                    // relying on row i showing item i.
                    geoRegion.Style = m_themeGraph[firstVisibleRowIndex + i].UniformStyle;
                    geoRegion.Style.LineWidth = 0.1;
                    drawImage = new Bitmap(33, 17);
                    graph = Graphics.FromImage(drawImage);
                    Toolkit.Draw(geoRegion, Application.ActiveApplication.Workspace.Resources, graph);
                    // With cutOverflow false the full cell rectangle is returned even for a partly
                    // visible row, so the bitmap is scaled to the whole cell and the grid's client
                    // area clips the overflow.
                    Rectangle row = m_dataGridView.GetCellDisplayRectangle(1, firstVisibleRowIndex + i, false);
                    e.Graphics.DrawImage(drawImage, row);
                    // One bitmap and one Graphics are created per row, so both are disposed inside
                    // the loop.
                    drawImage.Dispose();
                    graph.Dispose();
                }
            }
            catch { }
        }

        /// <summary>
        /// 在行头上按住左键移动时开始拖动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridView_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A drag starts only while the left button is held over a row header (column -1 of a
            // real row), so moving across cells for selection or editing never starts a drag.
            try
            {
                if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left
                    && e.RowIndex != -1 && e.ColumnIndex == -1)
                {
                    // BeginDragDrop blocks inside DoDragDrop until the drop completes or is
                    // cancelled.
                    BeginDragDrop();
                }
            }
            catch (System.Exception ex)
            {
                // Only the stack trace is written to the application output as a warning; the
                // exception message is not included.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Warning);
            }
        }

        #endregion

        #region 专题图改变事件
        /// <summary>
        /// 当用户修改了风格表达式或者专题图项的显示名称时，同步设置图层对象的专题图的对应项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is the expression and column 2 the caption, tested by literal index;
            // m_updating suppresses both branches while SwapRow rewrites cells.
            try
            {
                // 风格表达式发生了修改
                if (!m_updating && e.ColumnIndex == 0)
                {
                    // The theme item is updated before the event is raised, so subscribers already
                    // read the new expression.
                    m_themeGraph[e.RowIndex].GraphExpression = m_dataGridView.Rows[e.RowIndex].Cells[0].Value.ToString();

                    if (ThemeGraphItemChanged != null)
                        ThemeGraphItemChanged(this, new ThemeGraphItemChangedEventArgs(
                            e.RowIndex, ThemeGraphItemChangedEventArgs.ChangedContent.Expression));

                    // The caption is looked up among the layer's join fields by the new
                    // expression: a match writes that field's caption to cell 2, otherwise the
                    // text Error. Writing cell 2 raises this handler again for column 2, which
                    // copies that text into the item's Caption.
                    FieldInfoExCollection fieldInfoCollection = CommonToolkit.RecordsetWrap.GetJoinFieldInfoExCollection(m_layer);
                    FieldInfoEx fieldInfoEx = fieldInfoCollection[m_themeGraph[e.RowIndex].GraphExpression];
                    if (fieldInfoEx != null)
                    {
                        m_dataGridView.Rows[e.RowIndex].Cells[2].Value = fieldInfoEx.Caption;
                    }
                    else
                    {
                        m_dataGridView.Rows[e.RowIndex].Cells[2].Value = "Error";
                    }
                }

                // 标题名称发生了修改
                if (!m_updating && e.ColumnIndex == 2)
                {
                    // A null or blank caption is not stored; the cell is reset to the item's
                    // current caption instead.
                    if ((m_dataGridView[e.ColumnIndex, e.RowIndex] as DataGridViewTextBoxCell).Value != null)
                    {
                        // Trimming means surrounding spaces are not stored: typing " Pop " saves
                        // "Pop" in the theme, while the cell keeps the typed text.
                        string capion = (m_dataGridView[e.ColumnIndex, e.RowIndex] as DataGridViewTextBoxCell).Value.ToString().Trim();
                        if (capion != string.Empty)
                        {
                            m_themeGraph[e.RowIndex].Caption = capion;
                        }
                        else
                        {
                            // 取消事件，防止死循环处理
                            m_dataGridView.CellValueChanged -= new DataGridViewCellEventHandler(m_dataGridView_CellValueChanged);
                            (m_dataGridView[e.ColumnIndex, e.RowIndex] as DataGridViewTextBoxCell).Value = m_themeGraph[e.RowIndex].Caption;
                            // The handler is detached only around the reset write so that write
                            // does not re-enter this method; reattaching right away keeps later
                            // user edits handled.
                            m_dataGridView.CellValueChanged += new DataGridViewCellEventHandler(m_dataGridView_CellValueChanged);
                        }
                    }
                    else
                    {
                        // 取消事件，防止死循环处理
                        m_dataGridView.CellValueChanged -= new DataGridViewCellEventHandler(m_dataGridView_CellValueChanged);
                        (m_dataGridView[e.ColumnIndex, e.RowIndex] as DataGridViewTextBoxCell).Value = m_themeGraph[e.RowIndex].Caption;
                        m_dataGridView.CellValueChanged += new DataGridViewCellEventHandler(m_dataGridView_CellValueChanged);
                    }

                    // Raised for every caption commit, including the reset case in which the
                    // item's caption stayed the same.
                    if (ThemeGraphItemChanged != null)
                        ThemeGraphItemChanged(this, new ThemeGraphItemChangedEventArgs(
                            e.RowIndex, ThemeGraphItemChangedEventArgs.ChangedContent.Caption));
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Warning);
            }
        }
        #endregion

        #region 属性修改

        public DatasetVector DatasetVector
        {
            get
            {
                return m_datasetVector;
            }
            set
            {
                m_datasetVector = value;
            }
        }

        public ThemeGraph ThemeGraph
        {
            get
            {
                return m_themeGraph;
            }

            set
            {
                // The numeric field list is refreshed only when ThemeLayer is already set. The
                // grid rows are not rebuilt here; RefreshManager does that.
                m_themeGraph = value;
                GetAvailableFieldInfos();
            }
        }

        /// <summary>
        /// The layer whose join fields feed the expression drop-downs and the caption lookup in
        /// CellValueChanged.
        /// </summary>
        public SuperMap.Mapping.Layer ThemeLayer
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
        /// Symbol library used by the style dialog; when null the workspace's resources are used.
        /// Swatches are drawn with the workspace's resources in either case.
        /// </summary>
        public Resources Resouces
        {
            get
            {
                return m_resouces;
            }
            set
            {
                m_resouces = value;
            }
        }

        #endregion

        #region 用于绘制风格图的图像

        /// <summary>
        /// 绘制下拉框按钮
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="rectComboBoxButton"></param>
        /// <param name="buttonState"></param>
        private void DrawComboBoxButton(Graphics graph,
            Rectangle rectComboBoxButton, System.Windows.Forms.VisualStyles.ComboBoxState buttonState)
        {
            try
            {
                // With visual styles on, each state uses its themed drop-down button element if
                // defined, otherwise the classic button drawn by ControlPaint.
                if (System.Windows.Forms.VisualStyles.VisualStyleRenderer.IsSupported)
                {
                    // 优先带样式有效的样式绘制
                    if (buttonState == System.Windows.Forms.VisualStyles.ComboBoxState.Normal)
                    {
                        if (System.Windows.Forms.VisualStyles.VisualStyleRenderer.IsElementDefined(
                            System.Windows.Forms.VisualStyles.VisualStyleElement.ComboBox.DropDownButton.Normal))
                        {
                            System.Windows.Forms.VisualStyles.VisualStyleRenderer renderer =
                                new System.Windows.Forms.VisualStyles.VisualStyleRenderer(
                                System.Windows.Forms.VisualStyles.VisualStyleElement.ComboBox.DropDownButton.Normal);
                            renderer.DrawBackground(graph, rectComboBoxButton);
                        }
                        else
                        {
                            System.Windows.Forms.ControlPaint.DrawComboButton(graph, rectComboBoxButton,
                                System.Windows.Forms.ButtonState.Normal);
                        }
                    }

                    // Hot has no classic counterpart in ButtonState, so the fallback draws it as
                    // Normal.
                    if (buttonState == System.Windows.Forms.VisualStyles.ComboBoxState.Hot)
                    {
                        if (System.Windows.Forms.VisualStyles.VisualStyleRenderer.IsElementDefined(
                            System.Windows.Forms.VisualStyles.VisualStyleElement.ComboBox.DropDownButton.Hot))
                        {
                            System.Windows.Forms.VisualStyles.VisualStyleRenderer renderer =
                                new System.Windows.Forms.VisualStyles.VisualStyleRenderer(
                                System.Windows.Forms.VisualStyles.VisualStyleElement.ComboBox.DropDownButton.Hot);
                            renderer.DrawBackground(graph, rectComboBoxButton);
                        }
                        else
                        {
                            System.Windows.Forms.ControlPaint.DrawComboButton(graph, rectComboBoxButton,
                                System.Windows.Forms.ButtonState.Normal);
                        }
                    }

                    if (buttonState == System.Windows.Forms.VisualStyles.ComboBoxState.Pressed)
                    {
                        if (System.Windows.Forms.VisualStyles.VisualStyleRenderer.IsElementDefined(
                            System.Windows.Forms.VisualStyles.VisualStyleElement.ComboBox.DropDownButton.Pressed))
                        {
                            System.Windows.Forms.VisualStyles.VisualStyleRenderer renderer =
                                new System.Windows.Forms.VisualStyles.VisualStyleRenderer(
                                System.Windows.Forms.VisualStyles.VisualStyleElement.ComboBox.DropDownButton.Pressed);
                            renderer.DrawBackground(graph, rectComboBoxButton);
                        }
                        else
                        {
                            System.Windows.Forms.ControlPaint.DrawComboButton(graph, rectComboBoxButton,
                                System.Windows.Forms.ButtonState.Pushed);
                        }
                    }
                }
                else
                {
                    // Without visual styles the state is mapped to a classic ButtonState: Pressed
                    // becomes Pushed, Normal and Hot become Normal.
                    System.Windows.Forms.ButtonState buttonState_WinForms = System.Windows.Forms.ButtonState.Normal;
                    if (buttonState == System.Windows.Forms.VisualStyles.ComboBoxState.Hot)
                    {
                        buttonState_WinForms = System.Windows.Forms.ButtonState.Normal;
                    }
                    else if (buttonState == System.Windows.Forms.VisualStyles.ComboBoxState.Pressed)
                    {
                        buttonState_WinForms = System.Windows.Forms.ButtonState.Pushed;
                    }
                    System.Windows.Forms.ControlPaint.DrawComboButton(graph, rectComboBoxButton, buttonState_WinForms);
                }
            }
            catch { }
        }

        /// <summary>
        /// 绘制按钮
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="rectButton"></param>
        /// <param name="buttonState"></param>
        private void DrawButton(Graphics graph,
            Rectangle rectButton, System.Windows.Forms.VisualStyles.ComboBoxState buttonState)
        {
            try
            {
                // Same state mapping as DrawComboBoxButton; the Normal state uses the push-button
                // element and the fallbacks use ControlPaint.DrawButton.
                if (System.Windows.Forms.VisualStyles.VisualStyleRenderer.IsSupported)
                {
                    // 优先带样式有效的样式绘制
                    if (buttonState == System.Windows.Forms.VisualStyles.ComboBoxState.Normal)
                    {
                        if (System.Windows.Forms.VisualStyles.VisualStyleRenderer.IsElementDefined(
                            System.Windows.Forms.VisualStyles.VisualStyleElement.Button.PushButton.Normal))
                        {
                            System.Windows.Forms.VisualStyles.VisualStyleRenderer renderer =
                                new System.Windows.Forms.VisualStyles.VisualStyleRenderer(
                                System.Windows.Forms.VisualStyles.VisualStyleElement.Button.PushButton.Normal);
                            renderer.DrawBackground(graph, rectButton);
                        }
                        else
                        {
                            System.Windows.Forms.ControlPaint.DrawButton(graph, rectButton,
                                System.Windows.Forms.ButtonState.Normal);
                        }
                    }

                    if (buttonState == System.Windows.Forms.VisualStyles.ComboBoxState.Hot)
                    {
                        if (System.Windows.Forms.VisualStyles.VisualStyleRenderer.IsElementDefined(
                            System.Windows.Forms.VisualStyles.VisualStyleElement.ComboBox.DropDownButton.Hot))
                        {
                            System.Windows.Forms.VisualStyles.VisualStyleRenderer renderer =
                                new System.Windows.Forms.VisualStyles.VisualStyleRenderer(
                                System.Windows.Forms.VisualStyles.VisualStyleElement.ComboBox.DropDownButton.Hot);
                            renderer.DrawBackground(graph, rectButton);
                        }
                        else
                        {
                            System.Windows.Forms.ControlPaint.DrawButton(graph, rectButton,
                                System.Windows.Forms.ButtonState.Normal);
                        }
                    }

                    if (buttonState == System.Windows.Forms.VisualStyles.ComboBoxState.Pressed)
                    {
                        if (System.Windows.Forms.VisualStyles.VisualStyleRenderer.IsElementDefined(
                            System.Windows.Forms.VisualStyles.VisualStyleElement.ComboBox.DropDownButton.Pressed))
                        {
                            System.Windows.Forms.VisualStyles.VisualStyleRenderer renderer =
                                new System.Windows.Forms.VisualStyles.VisualStyleRenderer(
                                System.Windows.Forms.VisualStyles.VisualStyleElement.ComboBox.DropDownButton.Pressed);
                            renderer.DrawBackground(graph, rectButton);
                        }
                        else
                        {
                            System.Windows.Forms.ControlPaint.DrawButton(graph, rectButton,
                                System.Windows.Forms.ButtonState.Pushed);
                        }
                    }
                }
                else
                {
                    System.Windows.Forms.ButtonState buttonState_WinForms = System.Windows.Forms.ButtonState.Normal;
                    if (buttonState == System.Windows.Forms.VisualStyles.ComboBoxState.Hot)
                    {
                        buttonState_WinForms = System.Windows.Forms.ButtonState.Normal;
                    }
                    else if (buttonState == System.Windows.Forms.VisualStyles.ComboBoxState.Pressed)
                    {
                        buttonState_WinForms = System.Windows.Forms.ButtonState.Pushed;
                    }
                    System.Windows.Forms.ControlPaint.DrawButton(graph, rectButton, buttonState_WinForms);
                }
            }
            catch { }
        }

        /// <summary>
        /// Draws a style into a bitmap inset 2 pixels on each side of rect, with the style in the
        /// left part and an optional 16-pixel drop-down button on the right. For a 40 by 32 rect,
        /// showRect is (2, 2, 36, 28) and the bitmap is 36 by 28.
        /// </summary>
        private Bitmap BuildStyleImage(
            Rectangle  rect,SuperMap.Data.GeoStyle geoStyle, SuperMap.Data.GeometryType geoType,
            bool drawComboBoxButton, System.Windows.Forms.VisualStyles.ComboBoxState buttonState)
        {
            Bitmap bmp = null;
            try
            {
                GeoStyle style = new GeoStyle(geoStyle);
                style.LineWidth = 0.1;

                // 同时附加一个下拉按钮
                int nOffsetX = 2;
                int nOffsetY = 2;
                Rectangle showRect = new Rectangle(rect.Left + nOffsetX, rect.Top + nOffsetY,
                   rect.Width - 2 * nOffsetX, rect.Height - 2 * nOffsetY);

                bmp = new Bitmap(showRect.Width, showRect.Height);
                Graphics graph = Graphics.FromImage(bmp);

                int comboBoxButtonWidth = 0;
                if (drawComboBoxButton)
                {
                    comboBoxButtonWidth = 16;
                }

                // The button's width is taken from the style area: with the 40 by 32 example and a
                // button, rectShow is (2, 2, 20, 28).
                Rectangle rectShow = new Rectangle(showRect.Left, showRect.Top,
                    showRect.Width - comboBoxButtonWidth, showRect.Height);

                // 绘制到 Bitmap 对象中
                Geometry geo = null;
                // Region styles are shown as a rectangle inset 2 more pixels inside rectShow; with
                // the example, its corners run from (4, 4) to (20, 28).
                if (geoType == SuperMap.Data.GeometryType.GeoRegion)
                {
                    Point2Ds points = new Point2Ds();
                    points.Add(new Point2D(rectShow.Left + nOffsetX, rectShow.Top + nOffsetY));
                    points.Add(new Point2D(rectShow.Right - nOffsetX, rectShow.Top + nOffsetY));
                    points.Add(new Point2D(rectShow.Right - nOffsetX, rectShow.Bottom - nOffsetY));
                    points.Add(new Point2D(rectShow.Left + nOffsetX, rectShow.Bottom - nOffsetY));
                    GeoRegion region = new GeoRegion();
                    region.AddPart(points);
                    geo = region;
                }
                else
                {
                    GeoLine geoLine = new GeoLine();
                    Point2Ds points = new Point2Ds();
                    // Other geometry types get a horizontal line at top plus half the height minus
                    // 2; with rectShow top 2 and height 28, that is y = 14.
                    points.Add(new Point2D(rectShow.Left + nOffsetX, rectShow.Top + rectShow.Height * 0.5 - nOffsetY));
                    points.Add(new Point2D(rectShow.Right - nOffsetX, rectShow.Top + rectShow.Height * 0.5 - nOffsetY));
                    geoLine.AddPart(points);
                    geo = geoLine;
                }
                geo.Style = style;
                // 单独创建一个图片，只对实际风格区域的图片进行绘制，不包括下拉框
                using (Bitmap drawBitmap = new Bitmap(rectShow.Width, rectShow.Height))
                {
                    using (Graphics drawGraph = Graphics.FromImage(drawBitmap))
                    {
                        Toolkit.Draw(geo, Application.ActiveApplication.Workspace.Resources, drawGraph);
                    }
                    graph.DrawImage(drawBitmap, rectShow);
                }


                if (drawComboBoxButton)
                {
                    // 直接画下拉按钮
                    Rectangle rectComboBoxButton = new Rectangle();
                    // The button is placed from rect's right edge and spans rect's full height,
                    // measured in the bitmap's coordinates starting at y 0.
                    rectComboBoxButton.Location = new Point(rect.Right - comboBoxButtonWidth, 0);
                    rectComboBoxButton.Width = comboBoxButtonWidth;
                    rectComboBoxButton.Height = rect.Height;
                    DrawComboBoxButton(graph, rectComboBoxButton, buttonState);
                }

                graph.Dispose();
            }
            catch { }

            // Null when the bitmap could not be created; if a later step threw, the bitmap is
            // returned with whatever was already drawn.
            return bmp;
        }

        /// <summary>
        /// 根据单元格所在行的专题图子项重新构造风格图片
        /// </summary>
        /// <param name="cell"></param>
        private void RebuildStyleImage(DataGridViewImageCell cell, SuperMap.Data.GeometryType geoType,
            bool drawComboBoxButton, System.Windows.Forms.VisualStyles.ComboBoxState comboBoxState)
        {
            try
            {
                // The image is sized to the cell's column width and row height, and its style
                // comes from the ThemeGraphItem in the row's Tag.
                Rectangle rect = new Rectangle(0, 0, cell.OwningColumn.Width, cell.OwningRow.Height);
                cell.Value = BuildStyleImage(rect,
                    (cell.OwningRow.Tag as ThemeGraphItem).UniformStyle, geoType,
                    drawComboBoxButton, comboBoxState);
            }
            catch { }
        }

        private void RebuildStyleImage(
            DataGridViewImageCell cell, SuperMap.Data.GeometryType geoType)
        {

        }

        /// <summary>
        /// 重新构造风格图片
        /// </summary>
        /// <param name="row"></param>
        public void RebuildStyleImage(DataGridViewRow row)
        {
            try
            {
                RebuildStyleImage(row.Cells[1] as DataGridViewImageCell, SuperMap.Data.GeometryType.GeoRegion);
            }
            catch { }
        }

        #endregion

        #region 专题图相关函数
        /// <summary>
        /// 将一个专题图子项转换为一行
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private DataGridViewRow ThemeGraphItemToRow(ThemeGraphItem item)
        {
            // Builds a detached row with cells in column order. The combo cell gets the item's
            // expression as its only entry so that its value is among its items; GetCellFieldsList
            // adds the other fields later.
            DataGridViewRow row = null;
            try
            {
                row = new DataGridViewRow();
                DataGridViewComboBoxCell expressionCell = new DataGridViewComboBoxCell();
                expressionCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                expressionCell.Items.Add(item.GraphExpression);
                expressionCell.Value = item.GraphExpression;

                // The style cell stays empty; its swatch is painted by the grid's Paint handler.
                DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();

                DataGridViewTextBoxCell captionCell = new DataGridViewTextBoxCell();
                captionCell.Value = item.Caption;

                row.Cells.Add(expressionCell); // 专题图子项的图层表达式
                row.Cells.Add(cell);
                row.Cells.Add(captionCell);
                // The Tag ties the row to its item; AddRow and InsertRowAndThemeItem set it again
                // after the row enters the grid.
                row.Tag = item; // 专题图子项对象
            }
            catch { }

            return row;
        }

        /// <summary>
        /// 将一组专题图子项添加到管理工具的末尾
        /// </summary>
        /// <param name="rows"></param>
        /// <param name="graphItems"></param>
        private void AddRowAndThemeItemRange(List<DataGridViewRow> rows,
                                            List<ThemeGraphItem> graphItems, bool selected)
        {
            try
            {
                // Rows and items are paired by position, with the rows list deciding the count, so
                // both lists must have the same length and order.
                for (int i = 0; i < rows.Count; i++)
                {
                    AddRowAndThemeItem(rows[i], graphItems[i], selected);
                }
            }
            catch { }
        }

        /// <summary>
        /// 添加一个专题图子项到末尾
        /// </summary>
        /// <param name="row"></param>
        /// <param name="item"></param>
        private void AddRowAndThemeItem(DataGridViewRow row, ThemeGraphItem item, bool selected)
        {
            try
            {
                // The item goes into the theme before the row goes into the grid, so if the theme
                // add throws, no row is added and the two stay in step.
                m_themeGraph.Add(item);
                AddRow(row, item, selected);
            }
            catch { }
        }

        /// <summary>
        /// 添加一行到表格末尾
        /// </summary>
        /// <param name="row"></param>
        /// <param name="item"></param>
        private void AddRow(DataGridViewRow row, ThemeGraphItem item, bool selected)
        {
            try
            {
                // Appends only to the grid; callers that also change the theme do that first.
                m_dataGridView.Rows.Add(row);
                row.Selected = selected;
                row.Tag = item;
                RebuildStyleImage(row);
            }
            catch { }
        }

        /// <summary>
        /// 将一个专题图子项添加到管理工具中
        /// </summary>
        /// <param name="item"></param>
        private void AddRow(ThemeGraphItem item)
        {
            // Used where the item is already in the theme, by RefreshManager and
            // AddThemeGraphItem.
            try
            {
                DataGridViewRow row = ThemeGraphItemToRow(item);
                AddRow(row, item, false);
            }
            catch { }
        }

        /// <summary>
        /// 添加一个专题图子项
        /// </summary>
        /// <param name="item"></param>
        public void AddThemeGraphItem(ThemeGraphItem item)
        {
            try
            {
                // The theme's Add returns the new item's index, which the event below reports; the
                // grid row is appended after it.
                int insertedIndex = m_themeGraph.Add(item);

                AddRow(item);

                if (ThemeGraphItemChanged != null)
                    ThemeGraphItemChanged(this, new ThemeGraphItemChangedEventArgs(
                        insertedIndex, ThemeGraphItemChangedEventArgs.ChangedContent.ItemNew));
            }
            catch { }
        }

        /// <summary>
        /// 用于在修改统一风格时重新刷新风格图
        /// </summary>
        public void RefreshAllStyleImage()
        {
            try
            {
                foreach (DataGridViewRow row in m_dataGridView.Rows)
                {
                    // Re-points each row's Tag at the theme item with the same index, so the Tags
                    // follow the theme after its items were changed elsewhere.
                    row.Tag = m_themeGraph[row.Index];
                    RebuildStyleImage(row);
                }
            }
            catch { }
        }

        /// <summary>
        /// 重绘专题图子项管理窗口
        /// </summary>
        public void RefreshManager()
        {
            try
            {
                // All rows are cleared and rebuilt one per theme item in theme order; if the theme
                // is null, the loop throws after the clear and the grid stays empty.
                m_dataGridView.Rows.Clear();

                for (int i = 0; i < m_themeGraph.Count; i++)
                    AddRow(m_themeGraph[i]);
            }
            catch { }
        }


        /// <summary>
        /// 鼠标进入表达式列的的时候显示表达式的单元格下拉列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Row index -1 is the column header; only expression cells have their drop-down
                // list refilled on hover.
                if (e.RowIndex > -1 && e.ColumnIndex == 0)
                    GetCellFieldsList(e.RowIndex);
            }
            catch
            {
            }
        }

        private void m_dataGridView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// 当用户点击风格列时重新构造风格图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 1 && e.RowIndex > -1)
                {
                    SuperMap.Data.GeometryType geoType = SuperMap.Data.GeometryType.GeoRegion;
                    RebuildStyleImage(
                        m_dataGridView[e.ColumnIndex, e.RowIndex] as DataGridViewImageCell, geoType);
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// 当用户对风格图的符号进行修改时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fillPicker_GeoStyleChanged(object sender, SuperMap.UI.GeoStyleChangedEventArgs e)
        {
            // Called by the symbol dialog while it is open; m_selectedRowIndex was captured on the
            // double-click, since the selection may change while the dialog is shown.
            try
            {
                // 保存修改的风格
                m_themeGraph[m_selectedRowIndex].UniformStyle = e.GeoStyle;
                (m_dataGridView.Rows[m_selectedRowIndex].Tag as ThemeGraphItem).UniformStyle = m_themeGraph[m_selectedRowIndex].UniformStyle;

                // 刷新显示的图片
                m_dataGridView.Refresh();
                RebuildStyleImage(m_dataGridView[2, m_selectedRowIndex] as DataGridViewImageCell,
                     SuperMap.Data.GeometryType.GeoRegion);

                // Raised for each style change the dialog reports, not just once when it closes.
                if (ThemeGraphItemChanged != null)
                    ThemeGraphItemChanged(this, new ThemeGraphItemChangedEventArgs(m_selectedRowIndex,
                         ThemeGraphItemChangedEventArgs.ChangedContent.StyleFill));
            }
            catch { }
        }

        /// <summary>
        /// 设置专题图子项的显示风格，需要同步修改 DataGridView 显示的风格图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            SymbolDialog symbolDialog = null;
            try
            {
                // Only the style column opens the dialog; other columns keep the grid's own
                // double-click handling.
                if (e.ColumnIndex == 1)
                {
                    // 获取当前风格修改一个副本并弹出一个选择结果的窗口
                    SuperMap.Data.GeoStyle geoStyle =
                        (m_dataGridView.Rows[e.RowIndex].Tag as ThemeGraphItem).UniformStyle;
                    // Stored before the modal dialog opens so fillPicker_GeoStyleChanged knows
                    // which row it edits.
                    m_selectedRowIndex = e.RowIndex;

                    // The control's own symbol library is preferred; the workspace's library is
                    // the fallback when none was set.
                    SuperMap.Data.Resources currentResource = m_resouces != null ? m_resouces : Application.ActiveApplication.Workspace.Resources;
                    symbolDialog = CommonToolkit.FormWrap.InitSymbolDialog(currentResource,SymbolType.Fill, geoStyle, true);
                    symbolDialog.GeoStyleChanged += new SuperMap.UI.GeoStyleChangedEventHandler(fillPicker_GeoStyleChanged);
                    System.Windows.Forms.Form mainFrm = Application.ActiveApplication.MainForm as System.Windows.Forms.Form;
                    (Application.ActiveApplication.MainForm as System.Windows.Forms.Form).Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    // ShowDialog is modal, so GeoStyleChanged fires while this call is still
                    // running and the finally block runs only after the dialog closes.
                    symbolDialog.ShowDialog(mainFrm);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Warning);
            }
            finally
            {
                if (symbolDialog != null)
                {
                    // The handler is detached whether the dialog closed normally or threw, so a
                    // later dialog never calls back into this one's handler.
                    symbolDialog.GeoStyleChanged -= new SuperMap.UI.GeoStyleChangedEventHandler(fillPicker_GeoStyleChanged);
                }
                (Application.ActiveApplication.MainForm as System.Windows.Forms.Form).Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        #endregion

        #region 操作被选择内容

        /// <summary>
        /// 获取已经被选择的行
        /// </summary>
        /// <returns></returns>
        public List<DataGridViewRow> GetSelectedRows()
        {
            // The rows come from GetSortedSelectedRows, so they are in ascending row order and
            // include rows that only have selected cells.
            List<DataGridViewRow> selectedRows = new List<DataGridViewRow>();
            try
            {          
                SortedList<int, DataGridViewRow> sortedList = GetSortedSelectedRows();
                foreach (KeyValuePair<int, DataGridViewRow> pair in sortedList)
                {
                    selectedRows.Add(pair.Value);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Warning);
            }

            return selectedRows;
        }

        /// <summary>
        /// 获取已经被选择的行的有序队列
        /// </summary>
        /// <returns></returns>
        private SortedList<int, DataGridViewRow> GetSortedSelectedRows()
        {
            // Keyed by row index, so the result is sorted ascending and holds each row once. With
            // rows 4 and 1 selected and one cell of row 2 selected, the keys are 1, 2, 4.
            SortedList<int, DataGridViewRow> sortedList = new SortedList<int, DataGridViewRow>();
            try
            {
                // 首先将被选择的行添加到有序队列中
                foreach (DataGridViewRow row in m_dataGridView.SelectedRows)
                {
                    sortedList.Add(row.Index, row);
                }

                // 然后将被选择的单元格添加到有序队列中
                foreach (DataGridViewCell cell in m_dataGridView.SelectedCells)
                {
                    // SortedList.Add throws on a duplicate key, so rows that already have an entry
                    // are skipped.
                    if (!sortedList.ContainsKey(cell.RowIndex))
                    {
                        DataGridViewRow row = m_dataGridView.Rows[cell.RowIndex];
                        sortedList.Add(row.Index, row);
                    }
                }

                // 如果有序队列仍然为空（上面的选择可能无法获取选择的行或者单元格）
                // 就直接获取选择的单元格，然后添加到有序队列中
                if (sortedList.Count == 0)
                {
                    // Runs only when both passes above found nothing; with no selection at all the
                    // list stays empty.
                    int count = m_dataGridView.SelectedCells.Count;
                    for (int i = 0; i < count; i++)
                    {
                        int rowIndex = m_dataGridView.SelectedCells[i].RowIndex;
                        DataGridViewRow row = m_dataGridView.Rows[rowIndex];

                        if (!sortedList.ContainsValue(row))
                        {
                            sortedList.Add(row.Index, row);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Warning);
            }

            return sortedList;
        }

        /// <summary>
        /// 获取已经被选择的行对应的项的有序队列
        /// </summary>
        /// <returns></returns>
        public List<ThemeGraphItem> GetSelectedThemeGraphItems()
        {
            List<ThemeGraphItem> selectedItems = new List<ThemeGraphItem>();
            try
            {
                SortedList<int, DataGridViewRow> sortedList = GetSortedSelectedRows();
                foreach (KeyValuePair<int, DataGridViewRow> pair in sortedList)
                {
                    // Each sorted row index is read straight from the theme, relying on row i
                    // showing item i.
                    selectedItems.Add(m_themeGraph[pair.Key]);
                }
            }
            catch { }
            return selectedItems;
        }

        /// <summary>
        /// 使单元格的前景视图重新绘制
        /// </summary>
        /// <param name="cell"></param>
        public void InvalidateDataGridViewCell(DataGridViewCell cell)
        {
            try
            {
                m_dataGridView.InvalidateCell(cell);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Warning);
            }
        }

        /// <summary>
        /// 重绘当前选择的子项的风格图
        /// </summary>
        /// <param name="row"></param>
        public void RefreshSelectedStyle(DataGridViewRow row)
        {
            try
            {
                // The style cell is replaced only for a row whose index exists in the theme; the
                // event below is raised in either case.
                if (row.Index < ThemeGraph.Count)
                {
                    // The swatch is a 32 by 16 bitmap drawn as a region.
                    Bitmap bt = GetCellStyleImage(ThemeGraph[row.Index].UniformStyle, SuperMap.Data.DatasetType.Region);
                    DataGridViewImageCell cell = new DataGridViewImageCell();

                    cell.Value = bt;
                    row.Cells[1] = cell;
                }
                
                if (ThemeGraphItemChanged != null)
                    ThemeGraphItemChanged(this, new ThemeGraphItemChangedEventArgs(row.Index,
                        ThemeGraphItemChangedEventArgs.ChangedContent.StyleFill));
            }
            catch { }
        }

        private static Bitmap GetCellStyleImage(GeoStyle style, SuperMap.Data.DatasetType datasetType)
        {
            // A 32 by 16 bitmap is returned in every case; it stays blank for any dataset type
            // other than Region or when drawing throws.
            Bitmap bmp = new Bitmap(32, 16);
            Graphics graph = null;
            try
            {
                graph = Graphics.FromImage(bmp);

                if (datasetType == SuperMap.Data.DatasetType.Region)
                {
                    Point2Ds points = new Point2Ds();
                    points.Add(new Point2D(1, 1));
                    points.Add(new Point2D(1, 15));
                    points.Add(new Point2D(30, 15));
                    points.Add(new Point2D(30, 1));
                    GeoRegion geoRegion = new GeoRegion(points);
                    geoRegion.Style = style;
                    Toolkit.Draw(geoRegion, Application.ActiveApplication.Workspace.Resources, graph);
                    geoRegion.Dispose();
                }
            }
            catch { }
            finally
            {
                if (graph != null)
                {
                    graph.Dispose();
                }
            }

            return bmp;
        }
        #endregion

        #region 删除、上移、下移、上移和删除、下移和删除操作

        /// <summary>
        /// 复制选择的行对象以及专题图子项，做循环操作时注意查看
        /// </summary>
        /// <param name="sortedList"></param>
        /// <param name="selectedRows"></param>
        /// <param name="selectedItems"></param>
        private void CloneRowsAndThemeGraphItems(SortedList<int, DataGridViewRow> sortedList,
            ref List<DataGridViewRow> selectedRows, ref List<ThemeGraphItem> selectedItems)
        {
            // The ref lists are replaced with new ones, so anything the caller passed in is
            // discarded.
            try
            {
                // 创建复制体
                selectedRows = new List<DataGridViewRow>();
                selectedItems = new List<ThemeGraphItem>();
                // The loop runs from the lowest index up, so both output lists keep the row
                // order. The insert and append paths below expect that order.
                for (int i = 0; i < sortedList.Values.Count; i++)
                {
                    DataGridViewRow row = sortedList.Values[i];
                    int rowIndex = row.Index;
                    ThemeGraphItem graphItem = m_themeGraph[rowIndex];
                    // A new row and a new ThemeGraphItem built from the existing item are taken
                    // before the originals are removed, so the move paths can insert them again.
                    DataGridViewRow clonedRow = ThemeGraphItemToRow(graphItem);
                    selectedRows.Add(clonedRow);
                    selectedItems.Add(new ThemeGraphItem(m_themeGraph[rowIndex]));
                }
            }
            catch { }
        }

        /// <summary>
        /// 删除有序队列中的专题图子项，注意由于参数中用到了Values属性，所以只能循环处理，
        /// 而不能通过 index = sortedList.Keys[i] 的方式处理，避免把有序队列当成i索引过来的
        /// ThemeGraph.Count 与 DataGridView.Rows.Count 的值相等
        /// </summary>
        /// <param name="sortedList"></param>
        private void RemoveThemeGraphItems(SortedList<int, DataGridViewRow> sortedList)
        {
            try
            {
                // Removes from the highest index down, reading row.Index at each step. With rows 2
                // and 5 selected out of 7, row 5 goes first and then row 2, leaving 5 rows and 5
                // items.
                for (int i = sortedList.Values.Count - 1; i >= 0; i--)
                {
                    DataGridViewRow row = sortedList.Values[i];
                    int index = row.Index;

                    // The theme item and the grid row at the same index are removed together,
                    // keeping row i and item i in step.
                    m_themeGraph.Remove(index);
                    m_dataGridView.Rows.RemoveAt(index);
                }
            }
            catch { }
        }

        /// <summary>
        /// 删除已经选择的行对应的专题图取之项
        /// </summary>
        public void RemoveSelectedThemeGraphItems()
        {
            try
            {
                // The event reports index 0 whichever rows were removed.
                SortedList<int, DataGridViewRow> sortedList = GetSortedSelectedRows();
                RemoveThemeGraphItems(sortedList);

                if (ThemeGraphItemChanged != null)
                    ThemeGraphItemChanged(this, new ThemeGraphItemChangedEventArgs(0,
                            ThemeGraphItemChangedEventArgs.ChangedContent.ItemDeleted));
            }
            catch { }
        }

        /// <summary>
        /// 移动到第一个
        /// </summary>
        public void MoveTop()
        {
            try
            {
                // EndEdit commits any cell being edited, so the clones below copy the latest
                // expression or caption.
                m_dataGridView.EndEdit();

                // 复制选择的行和专题图子项
                SortedList<int, DataGridViewRow> sortedList = GetSortedSelectedRows();
                List<DataGridViewRow> selectedRows = null;
                List<ThemeGraphItem> selectedItems = null;
                CloneRowsAndThemeGraphItems(sortedList, ref selectedRows, ref selectedItems);

                // 由于插入操作不会改变已经选择项的索引，先删除，再插入
                RemoveThemeGraphItems(sortedList);

                // Selection is cleared so only the inserted rows, which InsertRowAndThemeItem
                // selects, end up selected. With rows 3 and 5 of 6 selected, 4 rows remain; 5's
                // copy goes in at 0, then 3's copy at 0, giving the old order 3, 5, 0, 1, 2, 4.
                CancelAllSelect();
                // With position 0 the lists are inserted from their last element back to the
                // first. Each insert pushes the later ones down, so the original top-to-bottom
                // order is kept.
                InsertRowAndThemeItemRange(0, selectedRows, selectedItems);

                if (ThemeGraphItemChanged != null)
                    ThemeGraphItemChanged(this, new ThemeGraphItemChangedEventArgs(0,
                            ThemeGraphItemChangedEventArgs.ChangedContent.ItemPosition));
            }
            catch { }
        }

        /// <summary>
        /// 移动到末尾
        /// </summary>
        public void MoveBottom()
        {
            try
            {
                // EndEdit commits any pending cell edit before the selected items are cloned.
                m_dataGridView.EndEdit();

                // 复制选择的行和专题图子项
                SortedList<int, DataGridViewRow> sortedList = GetSortedSelectedRows();
                List<DataGridViewRow> selectedRows = null;
                List<ThemeGraphItem> selectedItems = null;
                CloneRowsAndThemeGraphItems(sortedList, ref selectedRows, ref selectedItems);
                RemoveThemeGraphItems(sortedList);
                // After removal the clones are appended in ascending order and selected. With rows
                // 0 and 2 of 4 selected, the result is the old order 1, 3, 0, 2.
                CancelAllSelect();
                // Appending walks the lists in the order they were cloned, so rows moved to the
                // bottom keep their previous order.
                AddRowAndThemeItemRange(selectedRows, selectedItems, true);

                if (ThemeGraphItemChanged != null)
                    ThemeGraphItemChanged(this, new ThemeGraphItemChangedEventArgs(0,
                            ThemeGraphItemChangedEventArgs.ChangedContent.ItemPosition));
            }
            catch { }
        }

        /// <summary>
        /// 交换两行的内容
        /// </summary>
        /// <param name="rowIndexFirst"></param>
        /// <param name="rowIndexSecond"></param>
        private void SwapRow(int rowIndexFirst, int rowIndexSecond)
        {
            try
            {
                // Only the contents of the two items are exchanged; the items and the
                // DataGridViewRow objects stay where they are, so references held by callers keep
                // their positions.
                m_updating = true;

                // 交换风格、风格表达式、显示名称
                string strFirstCaption = m_themeGraph[rowIndexFirst].Caption;
                string strFirstExpression = m_themeGraph[rowIndexFirst].GraphExpression;
                // The first item's style is saved in a new GeoStyle before that item's style is
                // overwritten with the second one's.
                GeoStyle styleFirst = new GeoStyle(m_themeGraph[rowIndexFirst].UniformStyle);

                m_themeGraph[rowIndexFirst].Caption = m_themeGraph[rowIndexSecond].Caption;
                m_themeGraph[rowIndexFirst].GraphExpression = m_themeGraph[rowIndexSecond].GraphExpression;
                m_themeGraph[rowIndexFirst].UniformStyle = m_themeGraph[rowIndexSecond].UniformStyle;

                m_themeGraph[rowIndexSecond].Caption = strFirstCaption;
                m_themeGraph[rowIndexSecond].GraphExpression = strFirstExpression;
                m_themeGraph[rowIndexSecond].UniformStyle = styleFirst;

                DataGridViewRow firstRow = m_dataGridView.Rows[rowIndexFirst];
                DataGridViewRow secondRow = m_dataGridView.Rows[rowIndexSecond];

                // Each expression cell gets the other cell's value as its only item before its
                // Value is set, so the new value is among its items.
                DataGridViewComboBoxCell firstExpressionCell = firstRow.Cells[0] as DataGridViewComboBoxCell;
                DataGridViewComboBoxCell secondExpressionCell = secondRow.Cells[0] as DataGridViewComboBoxCell;
                object objFirstExpression = firstExpressionCell.Value;
                object objSecondExpression = secondExpressionCell.Value;
                firstExpressionCell.Items.Clear();
                firstExpressionCell.Items.Add(objSecondExpression);
                secondExpressionCell.Items.Clear();
                secondExpressionCell.Items.Add(objFirstExpression);

                // 交换表格控件对应的行的Tag 属性以及DataGrid项的内容
                firstRow.Tag = m_themeGraph[rowIndexFirst];
                firstRow.Cells[0].Value = m_themeGraph[rowIndexFirst].GraphExpression;
                firstRow.Cells[2].Value = m_themeGraph[rowIndexFirst].Caption;
                secondRow.Tag = m_themeGraph[rowIndexSecond];
                secondRow.Cells[0].Value = m_themeGraph[rowIndexSecond].GraphExpression;
                secondRow.Cells[2].Value = m_themeGraph[rowIndexSecond].Caption;
                // Invalidating the row makes the Paint handler redraw its swatch from the swapped
                // style.
                m_dataGridView.InvalidateRow(rowIndexFirst);
                m_updating = false;
            }
            catch { }
        }

        /// <summary>
        /// 取消选择
        /// </summary>
        private void CancelAllSelect()
        {
            try
            {
                foreach (DataGridViewRow row in m_dataGridView.Rows)
                {
                    row.Selected = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// 放，上移指定行
        /// </summary>
        public void MoveUp()
        {
            try
            {
                // EndEdit commits any pending edit before contents are swapped.
                m_dataGridView.EndEdit();
                SortedList<int, DataGridViewRow> sortedList = GetSortedSelectedRows();
                CancelAllSelect();

                // Selected rows are walked in ascending order; each swaps its contents with the
                // row above and the selection follows. With rows 0, 1 and 4 selected, rows 0 and 1
                // stay and row 4 swaps with 3, leaving 0, 1 and 3 selected.
                for (int i = 0; i < sortedList.Values.Count; i++)
                {
                    // SwapRow moves contents, not row objects, so each row object's Index is still
                    // the position it had when the list was built.
                    DataGridViewRow firstRow = sortedList.Values[i];
                    int firstRowIndex = firstRow.Index;

                    // A row is pinned when every row above it is selected too, so a selected block
                    // at the top stays in place.
                    if (firstRowIndex == i)
                    {
                        firstRow.Selected = true;
                        continue;
                    }

                    int secondRowIndex = firstRowIndex - 1;
                    SwapRow(firstRowIndex, secondRowIndex);
                    DataGridViewRow secondRow = m_dataGridView.Rows[secondRowIndex];
                    // The selection moves to the row that now holds the moved contents.
                    secondRow.Selected = true;
                }

                if (ThemeGraphItemChanged != null)
                    ThemeGraphItemChanged(this, new ThemeGraphItemChangedEventArgs(0,
                            ThemeGraphItemChangedEventArgs.ChangedContent.ItemPosition));
            }
            catch { }
        }

        /// <summary>
        /// 放下移动指定行
        /// </summary>
        public void MoveDown()
        {
            // 下移时，为了避免交换出错，循环应从大到小
            m_dataGridView.EndEdit();
            // EndEdit commits any pending edit before contents are swapped.
            SortedList<int, DataGridViewRow> sortedList = GetSortedSelectedRows();
            CancelAllSelect();

            // Walking from the highest index down lets a lower selected row move out of the way
            // before the one above it takes its place.
            for (int i = sortedList.Values.Count - 1; i >= 0; i--)
            {
                DataGridViewRow firstRow = sortedList.Values[i];
                int firstRowIndex = firstRow.Index;

                // A row is pinned when it and all selected rows after it already fill the bottom.
                // With 6 rows and rows 3 and 5 selected: row 5 meets 6 − 2 + 1 = 5 and stays; row
                // 3 does not meet 4, so it swaps with 4, leaving 4 and 5 selected.
                if (firstRowIndex == m_dataGridView.Rows.Count - sortedList.Values.Count + i)
                {
                    firstRow.Selected = true;
                    continue;
                }

                int secondRowIndex = firstRowIndex + 1;
                SwapRow(firstRowIndex, secondRowIndex);
                DataGridViewRow secondRow = m_dataGridView.Rows[secondRowIndex];
                secondRow.Selected = true;
            }

            if (ThemeGraphItemChanged != null)
                ThemeGraphItemChanged(this, new ThemeGraphItemChangedEventArgs(0,
                        ThemeGraphItemChangedEventArgs.ChangedContent.ItemPosition));
        }

        /// <summary>
        /// 将专题图子项插入专题图的管理工具内
        /// </summary>
        /// <param name="insertPosition"></param>
        /// <param name="rows"></param>
        /// <param name="graphItems"></param>
        private void InsertRowAndThemeItemRange(int insertPosition,
            List<DataGridViewRow> rows, List<ThemeGraphItem> graphItems)
        {
            try
            {
                // Any position at or past the row count appends instead, which is how the Count +
                // 1 position from DragDrop is handled.
                if (insertPosition >= m_dataGridView.Rows.Count)
                {
                    AddRowAndThemeItemRange(rows, graphItems, true);
                }
                else
                {
                    // The loop runs backwards over the lists, so the items end up at the insert
                    // position in their original order.
                    for (int i = rows.Count - 1; i >= 0; i--)
                    {
                        InsertRowAndThemeItem(insertPosition, rows[i], graphItems[i]);
                    }
                }
                // The last row of the list becomes the current cell; in both branches that is the
                // lowest of the inserted rows.
                m_dataGridView.CurrentCell = rows[rows.Count - 1].Cells[0];
            }
            catch { }
        }

        /// <summary>
        /// 将专题图子项插入专题图的管理工具内
        /// </summary>
        /// <param name="insertPosition"></param>
        /// <param name="row"></param>
        /// <param name="graphItem"></param>
        private void InsertRowAndThemeItem(int insertPosition, DataGridViewRow row, ThemeGraphItem graphItem)
        {
            try
            {
                // Both branches leave the row selected, since the append path passes selected as
                // true.
                if (insertPosition >= m_dataGridView.Rows.Count)
                {
                    AddRowAndThemeItem(row, graphItem, true);
                }
                else
                {
                    // Theme and grid are inserted at the same index, theme first, keeping row i
                    // and item i in step.
                    m_themeGraph.Insert(insertPosition, graphItem);
                    m_dataGridView.Rows.Insert(insertPosition, row);
                    row.Tag = graphItem;
                    RebuildStyleImage(row);
                    row.Selected = true;
                }
            }
            catch { }
        }

        #endregion

        #region 拖动专题图
        /// <summary>
        /// 指拖动时突出显示的颜色
        /// </summary>
        public Color DropLineColor
        {
            get
            {
                return m_dropLineColor;
            }
            set
            {
                m_dropLineColor = value;
            }
        }

        /// <summary>
        /// 拖动时在插入位置绘制指示线和箭头
        /// </summary>
        /// <returns></returns>
        private DragDropEffects DrawDropLine()
        {
            // Draws straight onto the grid with CreateGraphics, outside normal painting, so the
            // previous line is erased by invalidating its area. Returns Move over a row, below the
            // last row or over the header, otherwise None.
            DragDropEffects dragDropEffect = DragDropEffects.None;  // 记录拖动的结果
            Graphics graph = m_dataGridView.CreateGraphics();
            try
            {
                // The point is taken relative to this control and hit-tested on the grid, which is
                // docked to fill the control at (0, 0).
                Point pt = PointToClient(Cursor.Position);  // 当前光标位置

                // 获取上一次绘制指示线的区域
                Rectangle preDragRect = m_preDragRect;

                // 获取光标下的表格信息
                DataGridView.HitTestInfo info = m_dataGridView.HitTest(pt.X, pt.Y);
                DataGridViewRow row = null;
                Point leftPoint = Point.Empty;
                Point rightPoint = Point.Empty;

                if (info.RowIndex >= 0)  // 在表格的风格行上拖动
                {
                    row = m_dataGridView.Rows[info.RowIndex];
                    Rectangle rowRect = m_dataGridView.GetRowDisplayRectangle(row.Index, false);
                    // The line under the hovered row marks insertion after that row, matching
                    // RowIndex + 1 in DragDrop.
                    leftPoint = new Point(rowRect.Left, rowRect.Bottom + 1);
                    rightPoint = new Point(rowRect.Right, rowRect.Bottom + 1);
                }
                else if (info.Type == DataGridViewHitTestType.None)
                // 这里用None表示Cell所在行之外的行，例如找过最大行数的地方
                {
                    // Below the last row the line is drawn under that row; with no rows, Rows[-1]
                    // throws and the catch returns None.
                    row = m_dataGridView.Rows[m_dataGridView.Rows.Count - 1];
                    Rectangle rowRect = m_dataGridView.GetRowDisplayRectangle(row.Index, false);
                    leftPoint = new Point(rowRect.Left, rowRect.Bottom + 1);
                    rightPoint = new Point(rowRect.Right, rowRect.Bottom + 1);
                }
                else if (info.Type == DataGridViewHitTestType.ColumnHeader
                    || info.Type == DataGridViewHitTestType.TopLeftHeader)
                {
                    // Over the column header the line goes above row 0, matching insert position 0
                    // in DragDrop.
                    row = m_dataGridView.Rows[0];
                    Rectangle rowRect = m_dataGridView.GetRowDisplayRectangle(0, false);
                    leftPoint = new Point(rowRect.Left, rowRect.Top);
                    rightPoint = new Point(rowRect.Right, rowRect.Top);
                }

                if (row != null)
                {
                    dragDropEffect = DragDropEffects.Move;
                    // An 8-pixel band centred on the line and as wide as the control, used to
                    // erase the line on the next DragOver.
                    m_preDragRect = new Rectangle(leftPoint.X, leftPoint.Y - 4, Width, 8);

                    // A small triangle at the left end of the line, 4 pixels to each side,
                    // pointing right.
                    Point[] arrow = new Point[] {
                                new Point(leftPoint.X, leftPoint.Y - 4),
                                new Point(leftPoint.X + 4, leftPoint.Y),
                                new Point(leftPoint.X, leftPoint.Y + 4) };
                    Pen pen = new Pen(DropLineColor, 2);
                    graph.DrawLine(pen, leftPoint, rightPoint);
                    graph.FillPolygon(new SolidBrush(DropLineColor), arrow);
                    pen.Dispose();
                }

                // The previous band is invalidated only when it differs from the new one, so a
                // line that stays put is not erased on every DragOver.
                if (preDragRect != Rectangle.Empty && preDragRect != m_preDragRect)
                {
                    m_dataGridView.Invalidate(preDragRect);
                }
            }
            catch { }

            graph.Dispose();
            return dragDropEffect;
        }

        /// <summary>
        /// 按下鼠标开始拖动
        /// </summary>
        private void BeginDragDrop()
        {
            try
            {
                // The sorted list of selected rows itself is the drag payload; DragDrop reads it
                // back by its type.
                SortedList<int, DataGridViewRow> sortedList = GetSortedSelectedRows();
                if (sortedList.Count > 0)
                {
                    DoDragDrop(sortedList, DragDropEffects.Move);
                    // Runs after DoDragDrop returns, erasing a line left from the last DragOver
                    // and clearing the stored band.
                    if (m_preDragRect != Rectangle.Empty)
                    {
                        m_dataGridView.Invalidate(m_preDragRect);
                        m_preDragRect = Rectangle.Empty;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 在鼠标释放时进行让将专题图子项位置进行移动。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridView_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // 先复制拖动的行和专题图子项
                SortedList<int, DataGridViewRow> sortedList =
                    e.Data.GetData(typeof(SortedList<int, DataGridViewRow>)) as SortedList<int, DataGridViewRow>;
                List<DataGridViewRow> preSelectedRows = new List<DataGridViewRow>();
                List<ThemeGraphItem> preSelectedItmes = new List<ThemeGraphItem>();
                CloneRowsAndThemeGraphItems(sortedList, ref preSelectedRows, ref preSelectedItmes);

                // 计算应该插入的位置
                Point pt = new Point(e.X, e.Y); // 转为表格中的坐标
                // e.X and e.Y are screen coordinates, so they are converted to grid client
                // coordinates before hit-testing.
                pt = m_dataGridView.PointToClient(pt);
                DataGridView.HitTestInfo info = m_dataGridView.HitTest(pt.X, pt.Y);

                int isertPosition = -1;
                // Below the last row the position is Count + 1, which InsertRowAndThemeItemRange
                // appends; on the header it is 0; on a row it is that row's index plus 1; anywhere
                // else it stays -1 and the drop is ignored.
                if (info.RowIndex < 0)
                {
                    // info.RowIndex==-1 时，存在两种可能，一是放到最后，二是放到第一个的情况。
                    if (info.Type == DataGridViewHitTestType.None) // 在整个表格内以外的地方拖动
                    {
                        // 放到最后，即拖动到表格范围内的Cell以外的地方
                        isertPosition = m_dataGridView.Rows.Count + 1;
                    }
                    else if (info.Type == DataGridViewHitTestType.ColumnHeader || info.Type == DataGridViewHitTestType.TopLeftHeader)
                    {
                        isertPosition = 0;
                    }
                }
                else
                {
                    isertPosition = info.RowIndex + 1;
                }

                if (isertPosition >= 0)
                {
                    // Removal uses the grid's current selection rather than the payload, and
                    // raises an ItemDeleted event before the ItemPosition event below.
                    RemoveSelectedThemeGraphItems();
                    CancelAllSelect();

                    // A position after the last dragged row shifts up by the number removed. With
                    // rows 1 and 2 dragged onto row 5: 6 > 2, so 6 − 2 = 4; after removal old row
                    // 5 sits at 3, so the rows land right after it.
                    if (isertPosition > sortedList.Keys[sortedList.Keys.Count - 1])
                        isertPosition -= sortedList.Count;

                    InsertRowAndThemeItemRange(isertPosition, preSelectedRows, preSelectedItmes);

                    if (ThemeGraphItemChanged != null)
                        ThemeGraphItemChanged(this, new ThemeGraphItemChangedEventArgs(0,
                            ThemeGraphItemChangedEventArgs.ChangedContent.ItemPosition));
                }

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Warning);
            }
        }

        /// <summary>
        /// 设置拖动类型为移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridView_DragEnter(object sender, DragEventArgs e)
        {
            // Any drag entering the grid is shown as a move; DragOver then narrows it to Move or
            // None by position.
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// 在拖动离开时重绘指示线区域
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridView_DragLeave(object sender, System.EventArgs e)
        {
            // Only the band is invalidated; m_preDragRect is reset by BeginDragDrop once
            // DoDragDrop returns.
            m_dataGridView.Invalidate(m_preDragRect);
        }

        private void m_dataGridView_DragOver(object sender, DragEventArgs e)
        {
            // Outside the valid areas the effect is None, so the drop is refused.
            e.Effect = DrawDropLine();
        }
        #endregion

        #region 内容被选择时菜单的使能

        private void m_dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // 选择行为空时菜单内容不可用
                bool selectedRows = GetSelectedRows().Count > 0;
                m_ToolStripMenuItemModifyStyle.Enabled = selectedRows;
                m_ToolStripMenuItemRemove.Enabled = selectedRows;
                m_ToolStripMenuItemMoveFirst.Enabled = selectedRows;
                m_ToolStripMenuItemMoveUp.Enabled = selectedRows;
                m_ToolStripMenuItemMoveDown.Enabled = selectedRows;
                m_ToolStripMenuItemMoveLast.Enabled = selectedRows;

                if (SelectIndexChanged != null)
                {
                    // The grid's sender and args are forwarded, not this control.
                    SelectIndexChanged(sender, e);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Warning);
            }
        }
        #endregion

        #region MenuStrip Item Click
        /// <summary>
        /// 重新修改专题图表风格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemModifyStyle_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the event is raised; no style is changed here.
                if (ItemStyleChanged != null)
                    ItemStyleChanged(sender, e);
            }
            catch { }
        }

        /// <summary>
        /// 删除选择项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemRemove_Click(object sender, EventArgs e)
        {
            RemoveSelectedThemeGraphItems();
        }

        /// <summary>
        /// 移动这一项到最前面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemMoveFirst_Click(object sender, EventArgs e)
        {
            MoveTop();
        }

        /// <summary>
        /// 向上移动一项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemMoveUp_Click(object sender, EventArgs e)
        {
            MoveUp();
        }

        /// <summary>
        /// 向下移动一项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemMoveDown_Click(object sender, EventArgs e)
        {
            MoveDown();
        }

        /// <summary>
        /// 移动一项到最后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemMoveLast_Click(object sender, EventArgs e)
        {
            MoveBottom();
        }

        /// <summary>
        /// 当表格滚动时重绘整个表格，避免滚动时出现绘制混乱的问题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridView_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                // A full invalidate repaints the swatches, which are drawn over the cells, at the
                // rows' new positions.
                m_dataGridView.Invalidate();
            }
            catch { }
        }

        /// <summary>
        /// 点击表达式列时显示表达式的单元格下拉列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Same check as the hover handler, but through m_nExpressionColumn, which holds 0.
                if (e.ColumnIndex == m_nExpressionColumn && e.RowIndex >= 0)
                    GetCellFieldsList(e.RowIndex);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Warning);
            }
        }
        #endregion
        #region 绘制表达式下拉列表

        private void GetAvailableFieldInfos()
        {
            Recordset recordset = null;
            try
            {
                // Needs both the theme and the layer; otherwise the field list keeps its previous
                // contents.
                if (m_themeGraph != null && m_layer != null)
                {
                    FieldInfoExCollection fieldInfos = CommonToolkit.RecordsetWrap.GetJoinFieldInfoExCollection(m_layer);

                    GetAvailableFieldInfos(fieldInfos);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Warning);
            }
            finally
            {
                if (recordset != null)
                {
                    recordset.Dispose();
                }
            }
        }

        /// <summary>
        /// Keeps only Byte, Int16, Int32, Single and Double fields, in source order, dropping a
        /// second field with the same full name; a text or Int64 field is never offered.
        /// </summary>
        private void GetAvailableFieldInfos(FieldInfoExCollection fieldInfos)
        {
            try
            {
                // 所有的数字类型对象
                List<FieldType> availabeFieldTypes = new List<FieldType>();
                availabeFieldTypes.Add(FieldType.Byte);
                availabeFieldTypes.Add(FieldType.Int16);
                availabeFieldTypes.Add(FieldType.Int32);
                availabeFieldTypes.Add(FieldType.Single);
                availabeFieldTypes.Add(FieldType.Double);

                // Cleared first, so the list reflects only the collection passed in this time.
                m_fieldInfoExCollection.Clear();
                for (int i = 0; i < fieldInfos.Count; i++)
                {
                    FieldInfoEx fieldInfo = fieldInfos[i];
                    if (availabeFieldTypes.Contains(fieldInfo.Type)
                        && !m_fieldInfoExCollection.ContainsFullName(fieldInfo.FullName))
                    {
                        m_fieldInfoExCollection.Add(fieldInfo);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Warning);
            }
        }


        /// <summary>
        /// 鼠标将修改专题图的表达式时，相关字段列表
        /// </summary>
        /// <param name="rowIndex"></param>
        private void GetCellFieldsList(int rowIndex)
        {
            try
            {
                // Rebuilds one expression cell's drop-down: the field list is reloaded from the
                // layer, the current value keeps its place, and in the second branch fields used
                // by other rows are left out.
                DataGridViewComboBoxCell cell = m_dataGridView[m_nExpressionColumn, rowIndex] as DataGridViewComboBoxCell;
                
                FieldInfoExCollection fieldInfoCollection = CommonToolkit.RecordsetWrap.GetJoinFieldInfoExCollection(m_layer);
                GetAvailableFieldInfos(fieldInfoCollection);

                List<string> otherExpressions = new List<string>();
                if (m_dataGridView != null && m_dataGridView.Rows.Count >= 0)
                {
                    // Collects the expressions of all other rows so the second branch can leave
                    // them out of this cell's list.
                    foreach (DataGridViewRow row in m_dataGridView.Rows)
                    {
                        if (row.Index != rowIndex)
                        {
                            otherExpressions.Add(row.Cells[m_nExpressionColumn].Value.ToString());
                        }
                    }
                }

                // A list filled earlier is first reduced to the current value alone, so fields are
                // not added twice.
                if (cell.Items.Count > 1)
                    RemoveCellFieldsList(rowIndex);

                string cellText;
                cellText = cell.Value.ToString();
                bool bIsTop = false;
                int maxWidth = 0;

                // 计算合适的下拉框的宽度
                int width;
                // Fields before the current value's field are inserted in front of the last item
                // and later ones appended, keeping field order. With fields A, B, C, D and value
                // C, [C] becomes [A, C], then [A, B, C], then [A, B, C, D].
                if (otherExpressions == null || otherExpressions.Count == 0)
                {
                    foreach (FieldInfoEx fieldInfoEx in m_fieldInfoExCollection)
                    {
                        if (fieldInfoEx != null && fieldInfoEx.FullName.Equals(cellText, StringComparison.CurrentCultureIgnoreCase))
                        {
                            bIsTop = true;
                        }
                        else if (bIsTop == true)
                        {
                            cell.Items.Add(fieldInfoEx.FullName);
                        }
                        else
                        {
                            cell.Items.Insert(cell.Items.Count - 1, fieldInfoEx.FullName);
                        }

                        // Each width is the text width plus 25 pixels, and the drop-down takes the
                        // widest; here the current value's own field is measured too.
                        width = TextRenderer.MeasureText(fieldInfoEx.FullName,Font).Width + 25;
                        maxWidth = Math.Max(width, maxWidth);
                    }
                    cell.DropDownWidth = maxWidth;
                }
                else
                {
                    foreach (FieldInfoEx fieldInfoEx in m_fieldInfoExCollection)
                    {
                        // In this branch, fields used by other rows are skipped and neither listed
                        // nor measured, and the current value's field is not measured either.
                        if (fieldInfoEx.FullName.Equals(cellText, StringComparison.CurrentCultureIgnoreCase))
                        {
                            bIsTop = true;
                        }
                        else if (!otherExpressions.Contains(fieldInfoEx.FullName))
                        {
                            if (bIsTop == true)
                            {
                                cell.Items.Add(fieldInfoEx.FullName);
                            }
                            else
                            {
                                cell.Items.Insert(cell.Items.Count - 1, fieldInfoEx.FullName);
                            }
                            width = TextRenderer.MeasureText(fieldInfoEx.FullName, Font).Width + 25;
                            maxWidth = Math.Max(width, maxWidth);
                        }
                    }
                    cell.DropDownWidth = maxWidth;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Warning);
            }
        }

        /// <summary>
        /// 供表连接初始化完毕时调用
        /// </summary>
        /// <param name="fieldInfoExCollection"></param>
        public void ChangeJoinFields(FieldInfoExCollection fieldInfoExCollection)
        {
            // Replaces the filtered field list; GetCellFieldsList reloads it from the layer the
            // next time it runs.
            GetAvailableFieldInfos(fieldInfoExCollection);
        }

        /// <summary>
        /// 只保留单元格当前的表达式项
        /// </summary>
        /// <param name="rowIndex"></param>
        private void RemoveCellFieldsList(int rowIndex)
        {
            try
            {
                DataGridViewComboBoxCell cell = m_dataGridView[m_nExpressionColumn, rowIndex] as DataGridViewComboBoxCell;
                string cellText = cell.Value.ToString();

                if (cell != null)
                {
                    // Inserting the value at the front and then deleting everything after index 0
                    // leaves exactly one item equal to the value. With items [A, B, C] and value
                    // B: [B, A, B, C] becomes [B].
                    cell.Items.Insert(0, cellText);

                    for (int i = cell.Items.Count - 1; i > 0; i--)
                    {
                        cell.Items.RemoveAt(i);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Warning);
            }
        }

        /// <summary>
        /// 单元格内容改变时立即提交编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Committing as soon as the cell turns dirty makes a drop-down choice reach
                // CellValueChanged right away instead of when the cell loses focus.
                if (m_dataGridView.IsCurrentCellDirty)
                    m_dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Warning);
            }
        }

        #endregion
    }
}
