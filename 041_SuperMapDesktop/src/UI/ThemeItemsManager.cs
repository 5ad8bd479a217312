/*
 * Manages the items of a range, label or grid range theme in a three-column grid of visibility,
 * style and caption. The user can merge, split, hide, restyle and rename items and move an item's
 * end value. Assigning CurrentTheme caches a typed view of the theme and fills the grid through a
 * builder chosen by theme type. Later edits address items by row index, write straight into the
 * theme, then raise the matching ItemChanged event. Selection changes enable the tools, load the
 * numeric box and cache data extremes for splitting. Set CurrentDataset and LableFormat before
 * CurrentTheme.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Imaging;
using SuperMap.Mapping;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop.UI
{
    //专题图（分段、标签、栅格分段）子项管理控件
    internal class ThemeItemsManager : UIUserControl
    {
        
        /// <summary>
        /// Win32 GetKeyState from user32.dll, returning the state of the virtual key whose code is
        /// passed; the high bit of the returned short is set while that key is down.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetKeyState", CharSet = System.Runtime.InteropServices.CharSet.Auto)]//DllImport定义dll的链接
        static extern short GetKeyState(int nVirtKey);

        //ThemeRangeItemChanged
        private ThemeRangeItemChangedEventHanlder ThemeRangeItemChangedEvent;
        /// <summary>
        /// ThemeRange的项发生状态改变时触发的事件
        /// </summary>
        public event ThemeRangeItemChangedEventHanlder ThemeRangeItemChanged
        {
            // Explicit accessors forward subscriptions to the private delegate, so the class can
            // invoke the field itself and test it for null before raising.
            add { ThemeRangeItemChangedEvent += value; }
            remove { ThemeRangeItemChangedEvent -= value; }
        }

        //ThemeGridRangeItemChanged event
        private ThemeGridRangeItemChangedEventHanlder ThemeGridRangeItemChangedEvent;
        /// <summary>
        /// ThemeGridRange的项发生状态改变时触发的事件
        /// </summary>
        public event ThemeGridRangeItemChangedEventHanlder ThemeGridRangeItemChanged
        {
            add { ThemeGridRangeItemChangedEvent += value; }
            remove { ThemeGridRangeItemChangedEvent -= value; }
        }

        //ThemeLabelItemChanged event
        private ThemeLabelItemChangedEventHanlder ThemeLabelItemChangedEvent;
        /// <summary>
        /// ThemeLabel的项发生状态改变时触发的事件
        /// </summary>
        public event ThemeLabelItemChangedEventHanlder ThemeLabelItemChanged
        {
            add { ThemeLabelItemChangedEvent += value; }
            remove { ThemeLabelItemChangedEvent -= value; }
        }

        /// <summary>
        /// Signature of the per-type row builders kept in m_FillDataGridView; each receives the
        /// theme but reads the typed field (m_themeRange, m_themeLabel or m_themeGridRange) that
        /// CurrentTheme set just before.
        /// </summary>
        private delegate void FillDataGridView(Theme theme);

        /// <summary>
        /// Column indexes start at the intended order but are overwritten in the constructor with
        /// the indexes returned by Columns.Add, so drawing and click code follows the actual
        /// layout.
        /// </summary>
        private int m_nVisibleColumn = 0;//显示控制列
        private int m_nStyleColumn = 1;//风格列
        private int m_nCaptionColumn = 2;//标题列
        /// <summary>
        /// Static, so this click counter is shared by every instance of the control;
        /// ThemeGridRange_CellClick pairs it with m_selRowIndex to open the colour drop-down on
        /// every second click of the same style cell.
        /// </summary>
        private static int nCount;//判定是否为双击或单击的参数
        /// <summary>
        /// Row whose style cell was last clicked for a grid range theme; -1 means none yet, so the
        /// first click on any row only records it.
        /// </summary>
        private int m_selRowIndex=-1;//记录行索引
        /// <summary>
        /// Set to true while InitialNumericUpDownValue writes the numeric box, so the ValueChanged
        /// handler does not treat that programmatic load as a user edit and rewrite the item.
        /// </summary>
        private bool m_isSetValue;//判断是否设置了NumericUpDownValue的最大值

        /// <summary>
        /// Symbol resources handed to the symbol dialog; when null, ShowSymbolDialog falls back to
        /// the active workspace's resources.
        /// </summary>
        private SuperMap.Data.Resources m_resources; //光栅设置色段风格所用到的m_resources
        /// <summary>
        /// Dataset whose type picks the style icon, symbol type and swatch shape; range styling and
        /// painting read m_dataset.Type without a null test, so it has to be set before a range
        /// theme is shown.
        /// </summary>
        private Dataset m_dataset;//当前数据集
        /// <summary>
        /// Data extremes cached for splitting: for range and label themes CanSplitSelectedRow fills
        /// them from the sorted expression query on selection change, for grid themes
        /// ThemeGridRangeSplit reads them from the grid dataset.
        /// </summary>
        private double m_dMinValue;
        private double m_dMaxValue;

        /// <summary>
        /// The generic theme plus one typed view of it; CurrentTheme refreshes only the typed field
        /// matching the theme's type, and all item access goes through that typed field.
        /// </summary>
        private Theme m_theme;
        private ThemeRange m_themeRange;//专题要素的数据区段
        private ThemeLabel m_themeLabel;//标签要素
        private ThemeGridRange m_themeGridRange;//栅格要素
        /// <summary>
        /// Shows the out-of-range message beside the numeric box when a new end value is not
        /// strictly between its neighbours; cleared on a valid value or whenever a row's value is
        /// loaded.
        /// </summary>
        private ErrorProvider m_errorProvider;//错误提示
        /// <summary>
        /// Maps each supported ThemeType to its row builder; BuildDataGridViewRows looks the type
        /// up here, so any other type raises KeyNotFoundException inside its try and leaves the
        /// grid empty.
        /// </summary>
        private Dictionary<ThemeType, FillDataGridView> m_FillDataGridView = null;//委托

        private string m_precision;
        /// <summary>
        /// Composite format with two placeholders, {0} for the start text and {1} for the end text
        /// or the words min and max; null or empty leaves captions as the theme supplies them.
        /// </summary>
        private string m_labelFormat;
        /// <summary>
        /// Created only when a label theme is assigned; it hosts the text style picker and also
        /// carries the map object that the Map property reads and writes.
        /// </summary>
        private TextStylePickerDropDown m_textStylePickerDropDown = null;//文本风格选择器
        /// <summary>
        /// Copy of the edited label item's style taken just before the picker opens; the
        /// TextStyleChanged handler compares against it to tell which properties the user actually
        /// changed.
        /// </summary>
        TextStyle m_oldTextStyle;

        private IContainer components;
        private DataGridView m_dataGridViewThemeItems;
        private UIToolStrip m_toolStripOperation;
        private ToolStripButton m_toolStripButtonMerge;
        private ToolStripButton m_toolStripButtonSplit;
        private ToolStripSeparator m_toolStripSeparator2;
        private ToolStripButton m_toolStripButtonVisible;
        private ToolStripButton m_toolStripButtonStyle;
        private ToolStripSeparator m_toolStripSeparator1;
        private NumericUpDownAutoPlaces m_numericUpDownMaxValue;
        private UILabel m_labelMaxValue;
        private ContextMenuStrip m_contextMenuStrip;
        private ToolStripMenuItem m_ToolStripMenuItemModifyStyle;
        private ToolStripMenuItem m_ToolStripMenuItemMegre;
        private ToolStripMenuItem m_ToolStripMenuItemSplit;

        /// <summary>
        /// Adds the three grid columns in code after the designer setup, records their real
        /// indexes, registers one builder per supported theme type and loads localised images and
        /// texts onto the toolbar, context menu and label.
        /// </summary>
        public ThemeItemsManager()
        {
            InitializeComponent();

            DataGridViewTextBoxColumn visibleColumn = new DataGridViewTextBoxColumn();
            visibleColumn.Name = Desktop.Properties.CoreResources.String_toolStripButtonVisible;
            // Columns.Add returns the new column's index, which replaces the default so later
            // lookups cannot drift from the actual column order.
            m_nVisibleColumn = m_dataGridViewThemeItems.Columns.Add(visibleColumn);
            visibleColumn.ReadOnly = true;
            visibleColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            visibleColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            // Fixed 38-pixel width because the paint code centres a 16-pixel visibility icon in
            // this cell, e.g. horizontal offset (38 - 16) / 2 = 11.
            visibleColumn.Width = 38;
            visibleColumn.Resizable = DataGridViewTriState.False;

            DataGridViewTextBoxColumn styleColumn = new DataGridViewTextBoxColumn();
            styleColumn.Name = Desktop.Properties.CoreResources.String_Style;
            m_nStyleColumn = m_dataGridViewThemeItems.Columns.Add(styleColumn);
            styleColumn.ReadOnly = true;
            styleColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            styleColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            // Fixed 40-pixel width because swatches are painted at hard-coded x positions that
            // assume this width and the 38-pixel visibility column before it.
            styleColumn.Width = 40;
            styleColumn.Resizable = DataGridViewTriState.False;

            DataGridViewTextBoxColumn captionColumn = new DataGridViewTextBoxColumn();
            captionColumn.Name = Desktop.Properties.CoreResources.String_Caption;
            m_nCaptionColumn = m_dataGridViewThemeItems.Columns.Add(captionColumn);
            // Only the caption column is editable; typed captions reach the theme item through the
            // CellValueChanged handler.
            captionColumn.ReadOnly = false;
            captionColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            styleColumn.Resizable = DataGridViewTriState.False;

            m_errorProvider = new ErrorProvider();
            // Builders are bound to theme types here; CurrentTheme reaches them through
            // BuildDataGridViewRows, which picks the entry by theme.Type.
            m_FillDataGridView = new Dictionary<ThemeType, FillDataGridView>();
            m_FillDataGridView.Add(ThemeType.Range, new FillDataGridView(BuildThemeRange));
            m_FillDataGridView.Add(ThemeType.GridRange, new FillDataGridView(BuildThemeGridRange));
            m_FillDataGridView.Add(ThemeType.Label, new FillDataGridView(BuildThemeLabelRange));

            m_toolStripButtonMerge.Image = Desktop.Properties.Resources.Image_ToolButton_MergeItems_16;
            m_toolStripButtonSplit.Image = Desktop.Properties.Resources.Image_ToolButton_SplitItems_16;
            m_ToolStripMenuItemMegre.Text = Desktop.Properties.Resources.String_ToolBar_Merge;
            m_ToolStripMenuItemSplit.Text = Desktop.Properties.Resources.String_ToolBar_Split;
            m_ToolStripMenuItemModifyStyle.Text = Desktop.Properties.CoreResources.String_ModifyStyle;
            m_toolStripButtonMerge.ToolTipText = Desktop.Properties.Resources.String_ToolBar_Merge;
            m_toolStripButtonSplit.ToolTipText = Desktop.Properties.Resources.String_ToolBar_Split;
            m_toolStripButtonVisible.Image = Desktop.Properties.Resources.Image_Visible_16;
            m_toolStripButtonVisible.ToolTipText = Desktop.Properties.CoreResources.String_toolStripButtonVisible;
            m_toolStripButtonStyle.ToolTipText = Desktop.Properties.CoreResources.String_Style;
            m_toolStripButtonStyle.Image = Desktop.Properties.Resources.Image_FillSymbol_16;
            m_labelMaxValue.Text = Desktop.Properties.CoreResources.String_ItemValue;
        }

        /// <summary>
        /// 光栅设置色段风格所用到的Resource
        /// </summary>
        public SuperMap.Data.Resources  Resouces
        {
            get { return m_resources; }
            set { m_resources = value; }
        }

        /// <summary>
        /// 当前使用的数据集
        /// </summary>
        public Dataset CurrentDataset
        {
            get
            {
                return m_dataset;
            }
            // A null value is ignored and the previous dataset kept. Otherwise the style button
            // gets a fill, marker, colour or line icon by dataset type; every type not listed as
            // region, point or grid, lines included, falls to the line icon, and only grid
            // relabels the button as a colour button.
            set
            {
                if (value != null)
                {
                    m_dataset = value;
                    if (m_dataset.Type == DatasetType.Region || m_dataset.Type == DatasetType.Region3D)
                    {
                        m_toolStripButtonStyle.Text = Desktop.Properties.CoreResources.String_Style;
                        m_toolStripButtonStyle.Image = Desktop.Properties.Resources.Image_FillSymbol_16;
                    }
                    else if (m_dataset.Type == DatasetType.Point || m_dataset.Type == DatasetType.Point3D)
                    {
                        m_toolStripButtonStyle.Text = Desktop.Properties.CoreResources.String_Style;
                        m_toolStripButtonStyle.Image = Desktop.Properties.Resources.Image_MarkerSymbol_16;
                    }
                    else if (m_dataset.Type == DatasetType.Grid)
                    {
                        m_toolStripButtonStyle.Image = Desktop.Properties.Resources.Image_Color_16;
                        m_toolStripButtonStyle.Text = Desktop.Properties.CoreResources.String_toolStripButtonColor;
                    }
                    else
                    {
                        m_toolStripButtonStyle.Text = Desktop.Properties.CoreResources.String_Style;
                        m_toolStripButtonStyle.Image = Desktop.Properties.Resources.Image_LineSymbol_16;
                    }
                }
            }
        }

        /// <summary>
        /// 当前使用的Theme
        /// </summary>
        public Theme CurrentTheme
        {
            get
            {
                return m_theme;
            }
            // A non-null theme is stored, decimal places are set, the typed view cached, the style
            // button adapted and every row rebuilt; null is ignored. Set CurrentDataset and
            // LableFormat first, since the icon choice reads m_dataset and the builders rewrite
            // captions with m_labelFormat. Any exception is swallowed by the empty catch.
            set
            {
                try
                {
                    if (value != null)
                    {
                        m_theme = value;
                        // Default decimal places from the global settings; a range theme replaces
                        // this below with a value derived from its own Precision.
                        m_numericUpDownMaxValue.DecimalPlaces = GlobalParameters.DecimalPlaces;
                        if (m_theme is ThemeRange)
                        {
                            m_toolStripButtonStyle.Image = Desktop.Properties.Resources.Image_FillSymbol_16;
                            // For range themes the icon starts as fill and changes to marker or
                            // line only for vector point or line datasets, so region and other
                            // vector types keep the fill icon.
                            if (m_dataset != null && m_dataset is DatasetVector)
                            {
                                DatasetVector tempDataset = m_dataset as DatasetVector;
                                if (tempDataset.Type == DatasetType.Point || m_dataset.Type == DatasetType.Point3D)
                                {
                                    m_toolStripButtonStyle.Image = Desktop.Properties.Resources.Image_MarkerSymbol_16;
                                }
                                else if (tempDataset.Type == DatasetType.Line || tempDataset.Type == DatasetType.Line3D || m_dataset.Type == DatasetType.LineM)
                                {
                                    m_toolStripButtonStyle.Image = Desktop.Properties.Resources.Image_LineSymbol_16;
                                }
                            }
                            m_themeRange = m_theme as ThemeRange;
                            // Converts the theme's precision to decimal places, e.g. 0.01 gives 2;
                            // any precision outside the powers of ten from 0.1 down to 0.00000001
                            // yields 0.
                            m_numericUpDownMaxValue.DecimalPlaces = GetDecimalPlacesFromPrecision(m_themeRange.Precision);
                        }
                        else if (m_theme is ThemeLabel)
                        {
                            m_toolStripButtonStyle.Image = Desktop.Properties.Resources.Image_TextStyle_16;
                            // Label items have no swatch, so the style column is hidden and each
                            // item's text colour is shown through its caption cell's ForeColor
                            // instead.
                            m_dataGridViewThemeItems.Columns[m_nStyleColumn].Visible = false;
                            // A fresh picker is created on every label theme assignment; the Map
                            // setter only reaches a picker that already exists, so Map has to be
                            // set after CurrentTheme.
                            m_textStylePickerDropDown = new TextStylePickerDropDown();
                            if (Map != null)
                            {
                                m_textStylePickerDropDown.TextStylePicker.MapObject = value;
                            }
                            // Removing the handler before adding it keeps a single subscription;
                            // on the newly created picker the removal has nothing to detach.
                            m_textStylePickerDropDown.TextStyleChanged -= new TextStyleChangedEventHandler(m_textStylePickerDropDown_TextStyleChanged);
                            m_themeLabel = m_theme as ThemeLabel;
                            m_textStylePickerDropDown.TextStyleChanged += new TextStyleChangedEventHandler(m_textStylePickerDropDown_TextStyleChanged);
                        }
                        else if (m_theme is ThemeGridRange)
                        {
                            m_toolStripButtonStyle.Image = Desktop.Properties.Resources.Image_Color_16;
                            m_toolStripButtonStyle.Text = Desktop.Properties.CoreResources.String_toolStripButtonColor;
                            m_themeGridRange =m_theme  as ThemeGridRange;
                        }
                        // Clears and rebuilds every row from the theme using the builder
                        // registered for its type.
                        BuildDataGridViewRows(m_theme);
                    }
                }
                catch 
                {
                }
            }
        }

        /// <summary>
        /// 当前使用的精度信息
        /// </summary>
        public string Precision
        {
            get
            {
                return m_precision;
            }
            set
            {
                m_precision = value;
            }
        }

        /// <summary>
        /// 范围值显示格式化
        /// </summary>
         public string LableFormat
        {
            get
            {
                return m_labelFormat;
            }
            // Read by every caption rewrite at the moment it runs; changing it reformats nothing
            // already shown until the theme is assigned again or items are merged or split.
            set
            {
                m_labelFormat = value;
            }
        }

         /// <summary>
         /// 当前Map
         /// </summary>
         public Map Map
         {
             // Returns the picker's map object when it is a Map; null until a label theme has
             // created the picker.
             get
             {
                 Map map = null;
                 if (m_textStylePickerDropDown != null && m_textStylePickerDropDown.TextStylePicker != null)
                 {
                     map = m_textStylePickerDropDown.TextStylePicker.MapObject as Map;
                 }
                 return map;
             }
             // Null is ignored, and nothing is stored when no picker exists yet, so the value only
             // lands once a label theme is current.
             set
             {
                 if (value != null)
                 {
                     if (m_textStylePickerDropDown != null && m_textStylePickerDropDown.TextStylePicker != null)
                     {
                         m_textStylePickerDropDown.TextStylePicker.MapObject = value;
                     }
                 }
             }
         }

        #region 绘制相关

        /// <summary>
        /// 动态加入行
        /// </summary>
        private void BuildDataGridViewRows(Theme theme)
        {
            // Rows are cleared before the builder lookup, so an unsupported theme type leaves an
            // empty grid rather than rows of the previous theme.
            try
            {
                m_dataGridViewThemeItems.Rows.Clear();
                FillDataGridView fillDataGridView = m_FillDataGridView[theme.Type];
                fillDataGridView(theme);
            }
            catch 
            {
            }
            
        }

        /// <summary>
        /// 专题图分段--等距分段、， 对数分段和平方根分段
        /// </summary>
        /// <param name="theme"></param>
        private void BuildThemeRange(Theme theme)
        {
            try
            {
                // Null items are skipped without a row, so row and item indexes only line up when
                // every item is non-null; every other method in the class indexes items by row
                // index.
                for (int i = 0; i < m_themeRange.Count; i++)
                {
                    if (m_themeRange[i] != null)
                    {
                        int rowIndex = m_dataGridViewThemeItems.Rows.Add();
                        ThemeRangeItem item = m_themeRange[i];
                        // Reformats the item's caption with m_labelFormat before copying it into
                        // the row, so grid and item start out identical and the equality test in
                        // CellValueChanged raises no event for this fill.
                        SetThemeRangeCaption(item);
                        // Style cell holds empty text; the swatch is painted over it by
                        // DrawThemeRangeItemStyle on each Paint.
                        m_dataGridViewThemeItems[m_nStyleColumn, rowIndex].Value = string.Empty;
                        m_dataGridViewThemeItems[m_nCaptionColumn, rowIndex].Value = item.Caption;
                        // Tag keeps the item object with its row, next to the index-based lookups
                        // used elsewhere.
                        m_dataGridViewThemeItems.Rows[rowIndex].Tag = item;
                    }
                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// 添加多个行，分段标签专题图
        /// </summary>
        private void BuildThemeLabelRange(Theme theme)
        {
            try
            {
                for (int i = 0; i < m_themeLabel.Count; i++)
                {
                    if (m_themeLabel[i] != null)
                    {
                        int rowIndex = m_dataGridViewThemeItems.Rows.Add();
                        ThemeLabelItem item = m_themeLabel[i];
                        SetThemeLabelRangeCaption(item);
                        // Label rows put a placeholder letter in the style column, which
                        // CurrentTheme hides for label themes.
                        m_dataGridViewThemeItems[m_nStyleColumn, rowIndex].Value = @"A";
                        m_dataGridViewThemeItems[m_nCaptionColumn, rowIndex].Value = item.Caption;
                        m_dataGridViewThemeItems.Rows[rowIndex].Tag = item;
                    }
                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// 添加栅格分段专题图的行
        /// </summary>
        private void BuildThemeGridRange(Theme theme)
        {
            try
            {
                for (int i = 0; i < m_themeGridRange.Count; i++)
                {
                    if (m_themeGridRange[i] != null)
                    {
                        int rowIndex = m_dataGridViewThemeItems.Rows.Add();
                        ThemeGridRangeItem item = m_themeGridRange[i];
                        SetThemeGridRangeCaption(item);
                        m_dataGridViewThemeItems[m_nStyleColumn, rowIndex].Value = string.Empty;
                        m_dataGridViewThemeItems[m_nCaptionColumn, rowIndex].Value = item.Caption;
                        m_dataGridViewThemeItems.Rows[rowIndex].Tag = item;
                    }
                }
                // Only grid range builds reset the selection to the first row, which raises
                // SelectionChanged and loads that item's end value into the numeric box.
                m_dataGridViewThemeItems.ClearSelection();
                if (m_dataGridViewThemeItems.RowCount > 0)
                {
                    m_dataGridViewThemeItems.Rows[0].Selected = true;
                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// 修改区段显示内容
        /// </summary>
        /// <param name="item"></param>
        private void SetThemeRangeCaption(ThemeRangeItem item)
        {
            // Rewrites the caption only when a label format is set and the caption looks like a
            // range, i.e. contains " X " or " - ". Three cases are tried in order: open lower end
            // (caption contains min), open upper end (contains max), and a closed range whose text
            // already contains the item's End; the first match wins and anything else is left as
            // is. Errors go to the application output as a stack trace.
            try
            {
                if ((item != null) && (m_labelFormat != null && m_labelFormat.Length > 0))
                {
                    if (item.Caption.IndexOf("min") != -1)
                    {
                        if (item.Caption.IndexOf(" X ") != -1 || item.Caption.IndexOf(" - ") != -1)
                        {
                            // Example with format "{0} <= X < {1}" and End 10: the result "min <=
                            // X < 10" loses every '=' and becomes "min < X < 10".
                            string value = string.Format(m_labelFormat, "min", item.End.ToString());
                            int index = value.IndexOf('=');
                            if (index > -1)
                            {
                                value = value.Replace("=", string.Empty);
                            }
                            item.Caption = value;
                            return;
                        }
                    }
                    if (item.Caption.IndexOf("max") != -1)
                    {
                        if (item.Caption.IndexOf(" X ") != -1 || item.Caption.IndexOf(" - ") != -1)
                        {
                            // The open upper end keeps the word max as end text, e.g. "20 <= X <
                            // max" for Start 20.
                            item.Caption = string.Format(m_labelFormat, item.Start.ToString(), "max");
                            return;
                        }
                    }
                    // The closed case is recognised by the End value's default string appearing in
                    // the caption; both bounds are then written with their default ToString.
                    if (item.Caption.IndexOf(item.End.ToString()) != -1)
                    {
                        if (item.Caption.IndexOf(" X ") != -1 || item.Caption.IndexOf(" - ") != -1)
                        {
                            item.Caption = string.Format(m_labelFormat, item.Start.ToString(), item.End.ToString());
                            return;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 修改标签项显示内容
        /// </summary>
        /// <param name="item"></param>
        private void SetThemeLabelRangeCaption(ThemeLabelItem item)
        {
            try
            {
                if (item != null)
                {
                    // "F" plus the global decimal count, e.g. "F2", used to round bounds before
                    // they are written back and formatted.
                    string format = "F" + GlobalParameters.DecimalPlaces;
                    
                    if (m_labelFormat != null && m_labelFormat.Length > 0)
                    {
                        if (item.Caption.IndexOf("min") != -1)
                        {
                            if (item.Caption.IndexOf(" X ") != -1 || item.Caption.IndexOf(" - ") != -1)
                            {
                                // Round-trips End through text to round it: with F2, 10.456
                                // becomes "10.46" and parses back to 10.46, so the stored bound
                                // matches the caption; unlike SetThemeRangeCaption this changes
                                // the item's bounds.
                                item.End = double.Parse(item.End.ToString(format));
                                string value = string.Format(m_labelFormat, "min", item.End.ToString());
                                int index = value.IndexOf('=');
                                if (index>-1)
                                {
                                    value = value.Replace("=", string.Empty);
                                }
                                item.Caption = value;

                                return;
                            }
                        }
                        if (item.Caption.IndexOf("max") != -1)
                        {
                            if (item.Caption.IndexOf(" X ") != -1 || item.Caption.IndexOf(" - ") != -1)
                            {
                                item.Start = double.Parse(item.Start.ToString(format));
                                item.Caption = string.Format(m_labelFormat, item.Start.ToString(), "max");
                                return;
                            }
                        }
                        // Detection uses the unrounded End's default string; rounding of Start and
                        // End happens only once a caption matches.
                        if (item.Caption.IndexOf(item.End.ToString()) != -1)
                        {
                            if (item.Caption.IndexOf(" X ") != -1 || item.Caption.IndexOf(" - ") != -1)
                            {
                                item.Start = double.Parse(item.Start.ToString(format));
                                item.End = double.Parse(item.End.ToString(format));
                                item.Caption = string.Format(m_labelFormat, item.Start.ToString(), item.End.ToString());
                                return;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 修改栅格标题格式
        /// </summary>
        /// <param name="item"></param>
        private void SetThemeGridRangeCaption(ThemeGridRangeItem item)
        {
            try
            {
                if (item != null)
                {
                    // Same three-case rewrite as the label version, including rounding Start and
                    // End to the global decimal places before formatting.
                    string format = "F" + GlobalParameters.DecimalPlaces;
                    if (m_labelFormat != null && m_labelFormat.Length > 0)
                    {
                        if (item.Caption.IndexOf("min") != -1)
                        {
                            if (item.Caption.IndexOf(" X ") != -1 || item.Caption.IndexOf(" - ") != -1)
                            {
                                item.End = double.Parse(item.End.ToString(format));
                                string value = string.Format(m_labelFormat, "min", item.End.ToString());
                                int index = value.IndexOf('=');
                                if (index > -1)
                                {
                                    value = value.Replace("=", string.Empty);
                                }
                                item.Caption = value;
                                return;
                            }
                        }
                        if (item.Caption.IndexOf("max") != -1)
                        {
                            if (item.Caption.IndexOf(" X ") != -1 || item.Caption.IndexOf(" - ") != -1)
                            {
                                item.Start = double.Parse(item.Start.ToString(format));
                                item.Caption = string.Format(m_labelFormat, item.Start.ToString(), "max");
                                return;
                            }
                        }
                        if (item.Caption.IndexOf(item.End.ToString()) != -1)
                        {
                            if (item.Caption.IndexOf(" X ") != -1 || item.Caption.IndexOf(" - ") != -1)
                            {
                                item.Start = double.Parse(item.Start.ToString(format));
                                item.End = double.Parse(item.End.ToString(format));
                                item.Caption = string.Format(m_labelFormat, item.Start.ToString(), item.End.ToString());
                                return;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        #endregion



        #region 响应按钮

        /// <summary>
        /// 根据表达式选取记录集
        /// </summary>
        /// <param name="strExpression">选取指定字段的表达式</param>
        /// <returns>指定字段对应的记录集</returns>
        private Recordset GetSelectedExpressionRecordset(string strExpression)
        {
            // Queries the vector dataset for the expression's non-null values in ascending order
            // with a static cursor, exposing the value under the alias abc, so the first and last
            // records hold the data minimum and maximum. Returns null for a non-vector dataset or
            // when the query throws; the caller owns the result and releases it.
            Recordset recordset = null;
            try 
            {
                if (m_dataset is DatasetVector)
                {
                    QueryParameter queryParameter = new QueryParameter();
                    queryParameter.CursorType = CursorType.Static;
                    // The parentheses keep a compound expression intact, e.g. "(A + B) is not
                    // null" rather than a filter on B alone.
                    queryParameter.AttributeFilter = "(" + strExpression + ") is not null";
                    queryParameter.OrderBy = new string[] { strExpression };
                    queryParameter.ResultFields = new string[] { strExpression + " as abc" };
                    recordset = (m_dataset as DatasetVector).Query(queryParameter);
                }
            }
            catch 
            {
            }
            return recordset;
        }

        /// <summary>
        /// 能否分割选中项
        /// </summary>
        /// <returns></returns>
        private bool CanSplitSelectedRow()
        {
            // Defaults to true and refuses only for the first or last row when the data has no
            // values inside that item: first row when the data minimum equals its End, last row
            // when the data maximum equals its Start. As a side effect it refreshes m_dMinValue
            // and m_dMaxValue, which the range and label split methods read afterwards.
            bool canSplit = true;
            Recordset recordset = null;
            try 
            {
                if (m_theme != null)
                {
                    switch (m_theme.Type)
                    {
                        case ThemeType.Range:
                            recordset = GetSelectedExpressionRecordset(m_themeRange.RangeExpression);

                            if (recordset != null)
                            {
                                // The query is sorted ascending, so the first record gives the
                                // minimum and the last record the maximum.
                                recordset.MoveFirst();
                                m_dMinValue = Convert .ToDouble (recordset.GetFieldValue("abc"));
                                recordset.MoveLast();
                                m_dMaxValue = Convert.ToDouble(recordset.GetFieldValue("abc"));
                            }
                            // Example: data minimum 10 and a first item ending at 10 means every
                            // value is at or above that end, so the first item is not offered for
                            // splitting.
                            if (m_dataGridViewThemeItems.SelectedRows[0].Index == 0)
                            {
                                if (m_dMinValue == m_themeRange[0].End)
                                {
                                    canSplit = false;
                                    break;
                                }
                            }
                           
                            if (m_dataGridViewThemeItems.SelectedRows[0].Index == m_dataGridViewThemeItems.Rows.Count - 1)
                            {
                                if (m_dMaxValue == m_themeRange[m_dataGridViewThemeItems.Rows.Count - 1].Start)
                                {
                                    canSplit = false;
                                    break;
                                }
                            }
                            break;

                        case ThemeType.Label:
                            // 如果是类似于分级标签专题图进行同样的处理了
                            recordset = GetSelectedExpressionRecordset(m_themeLabel.RangeExpression);
                            // The label branch reads the minimum only when the first row is
                            // selected and the maximum only when the last row is, so the other
                            // cached extreme keeps whatever an earlier selection stored.
                            if (m_dataGridViewThemeItems.SelectedRows[0].Index == 0)
                            {
                                if (recordset != null)
                                {
                                    recordset.MoveFirst();
                                    m_dMinValue = Convert.ToDouble(recordset.GetFieldValue("abc"));
                                    double dMinValue2 = m_dMinValue;
                                    if(dMinValue2==m_themeLabel[0].End )
                                    {
                                        canSplit = false;
                                        break;
                                    }
                                }
                            }
                            if (m_dataGridViewThemeItems.SelectedRows[0].Index == m_dataGridViewThemeItems.Rows.Count - 1)
                            {
                                if (recordset != null)
                                {
                                    recordset.MoveLast();
                                    m_dMaxValue = Convert.ToDouble(recordset.GetFieldValue("abc"));
                                    double dMaxValue2 = m_dMaxValue;
                                    if(dMaxValue2==m_themeLabel[m_dataGridViewThemeItems.Rows.Count - 1].Start)
                                    {
                                        canSplit = false;
                                        break;
                                    }
                                }
                            }
                            break;

                        default:
                            break;
                    }
                }
                
            }
            catch
            {
            }
            // Reached after the try whether or not the query or reads threw, since the catch
            // swallows everything, so the recordset from either branch gets released; the helper
            // takes it by ref.
            SuperMap.Desktop.CommonToolkit.ReleaseRecordset(ref recordset);
            return canSplit;
        }

        /// <summary>
        /// 能否归并选中项
        /// </summary>
        /// <returns></returns>
        private bool CanMergeSelectedRow()
        {
            // True when at least two items would remain after merging the selection into one: rows
            // minus selected plus one. Example: 5 rows with 3 selected gives 3 and is allowed; 3
            // rows with all 3 selected gives 1 and is refused. Contiguity is checked separately in
            // SelectionChanged.
            bool canMerge = false;
            try
            {
                canMerge = (m_dataGridViewThemeItems.Rows.Count -
                    m_dataGridViewThemeItems.SelectedRows.Count + 1 >= 2);
            }
            catch
            {
            }
            return canMerge;
        }

        /// <summary>
        /// 通过归并TooStrip来合并专题图要素
        /// </summary>
        private void ThemeRangeMerge()
        {
            // Collects the selected row indexes into a sorted list so the merge starts at the
            // lowest index and spans the selection count, merges the theme items, removes the
            // surplus grid rows, rewrites the surviving caption and raises the change event; a
            // refused merge shows a warning instead.
            try
            {
                if (CanMergeSelectedRow())
                {
                    SortedList<int, int> rowIndexs = new SortedList<int, int>();
                    foreach (DataGridViewRow row in m_dataGridViewThemeItems.SelectedRows)
                    {
                        // SortedList keeps keys ascending whatever order SelectedRows reports rows
                        // in; each row appears once, so no duplicate key is added.
                        rowIndexs.Add(row.Index, row.Index);
                    }
                    try
                    {
                        int nIndex = rowIndexs.Values[0];
                        int nCount = rowIndexs.Count;
                        // Style and caption for the merged item come from the entry at position
                        // Count - 1 of SelectedRows as the grid enumerates them, not from the
                        // sorted list.
                        string strLast = m_themeRange[m_dataGridViewThemeItems.SelectedRows[rowIndexs.Count - 1].Index].Caption;
                        GeoStyle styleLast = m_themeRange[m_dataGridViewThemeItems.SelectedRows[rowIndexs.Count - 1].Index].Style;
                        // Merge takes a start index and a count; e.g. rows 2, 3 and 4 selected
                        // gives Merge(2, 3, ...) and leaves one item in their place. An exception
                        // here is swallowed by the inner catch and the row removal below still
                        // runs.
                        m_themeRange.Merge(nIndex, nCount, styleLast, strLast);
                    }
                    catch 
                    {
                    }
                    // Removes selected rows until one is left; that row stands for the merged
                    // item, and its grid index is used below as the item index.
                    while (m_dataGridViewThemeItems.SelectedRows.Count > 1)
                    {
                        DataGridViewRow row1 = m_dataGridViewThemeItems.SelectedRows[0];
                        m_dataGridViewThemeItems.Rows.Remove(row1);
                    }

                    if (m_labelFormat != null)
                    {
                        if (m_dataGridViewThemeItems.SelectedRows.Count > 0)
                        {
                            DataGridViewRow rowTemp = m_dataGridViewThemeItems.SelectedRows[0];
                            int itemIndex = m_dataGridViewThemeItems.Rows.IndexOf(rowTemp);
                            string strStart = m_themeRange[itemIndex].Start.ToString();
                            string strEnd = m_themeRange[itemIndex].End.ToString();
                            // A Start equal to float.MinValue, widened to double for the
                            // comparison, is shown as min and an End equal to float.MaxValue as
                            // max, so open ends keep their words after merging.
                            if (m_themeRange[itemIndex].Start == float.MinValue)
                            {
                                strStart = "min";
                            }
                            if (m_themeRange[itemIndex].End == float.MaxValue)
                            {
                                strEnd = "max";
                            }
                            // Example with format "{0} - {1}": merged bounds 10 and 30 give the
                            // caption "10 - 30".
                            string sValue = string.Format(m_labelFormat, strStart, strEnd);
                            m_themeRange[itemIndex].Caption = sValue;
                            // Cells are addressed by literal indexes 1 and 2, matching the style
                            // and caption columns the constructor adds in that order.
                            rowTemp.Cells[1].Value = string.Empty;
                            rowTemp.Cells[2].Value = m_themeRange[itemIndex].Caption;
                        }
                    }
                    if (ThemeRangeItemChangedEvent != null)
                    {
                        ThemeRangeItemChangedEvent(m_dataGridViewThemeItems, new EventArgs());
                    }
                }
                else
                {
                    string strMsg = Desktop.Properties.CoreResources.String_RangTheme_Warning;
                    MessageBox.Show(strMsg, CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 通过归并TooStrip来合并专题图要素--标签专题图
        /// </summary>
        private void ThemeLabelMerge()
        {
            // Same flow as the range merge on the label theme, but without an inner try around
            // Merge, so an exception there skips row removal, caption rewrite and the event.
            try
            {
                if (CanMergeSelectedRow())
                {
                    SortedList<int, int> rowIndexs = new SortedList<int, int>();
                    foreach (DataGridViewRow row in m_dataGridViewThemeItems.SelectedRows)
                    {
                        rowIndexs.Add(row.Index, row.Index);
                    }
                    m_themeLabel.Merge(rowIndexs.Values[0], rowIndexs.Count,
                        m_themeLabel[m_dataGridViewThemeItems.SelectedRows[rowIndexs.Count - 1].Index].Style,
                        m_themeLabel[m_dataGridViewThemeItems.SelectedRows[rowIndexs.Count - 1].Index].Caption);

                    while (m_dataGridViewThemeItems.SelectedRows.Count > 1)
                    {
                        DataGridViewRow row1 = m_dataGridViewThemeItems.SelectedRows[0];
                        m_dataGridViewThemeItems.Rows.Remove(row1);
                    }
                    if (m_labelFormat != null)
                    {
                        if (m_dataGridViewThemeItems.SelectedRows.Count > 0)
                        {
                            DataGridViewRow rowTemp = m_dataGridViewThemeItems.SelectedRows[0];
                            int itemIndex = m_dataGridViewThemeItems.Rows.IndexOf(rowTemp);
                            string strStart = m_themeLabel[itemIndex].Start.ToString();
                            string strEnd = m_themeLabel[itemIndex].End.ToString();
                            if (m_themeLabel[itemIndex].Start == float.MinValue)
                            {
                                strStart = "min";
                            }
                            if (m_themeLabel[itemIndex].End == float.MaxValue)
                            {
                                strEnd = "max";
                            }
                            string sValue = string.Format(m_labelFormat, strStart, strEnd);
                            m_themeLabel[itemIndex].Caption = sValue;
                            rowTemp.Cells[2].Value = m_themeLabel[itemIndex].Caption;
                            
                        }
                    }
                    if (ThemeLabelItemChangedEvent != null)
                    {
                        ThemeLabelItemChangedEvent(m_dataGridViewThemeItems, new EventArgs());
                    }
                }
                else
                {
                    string strMsg = Desktop.Properties.CoreResources.String_RangTheme_Warning;
                    MessageBox.Show(strMsg, CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// 通过归并TooStrip合并专题图要素-栅格
        /// </summary>
        private void ThemeGridRangeMerge()
        {
            // The grid range merge passes the colour of the last-reported selected item instead of
            // a style, and open ends are matched against double.MinValue and double.MaxValue
            // rather than the float limits used for vector ranges.
            try
            {
                if (CanMergeSelectedRow())
                {
                    SortedList<int, int> rowIndexs = new SortedList<int, int>();
                    foreach (DataGridViewRow row in m_dataGridViewThemeItems.SelectedRows)
                    {
                        rowIndexs.Add(row.Index, row.Index);
                    }
                    
                    m_themeGridRange.Merge(rowIndexs.Values[0], rowIndexs.Count, 
                        m_themeGridRange[m_dataGridViewThemeItems.SelectedRows[rowIndexs.Count - 1].Index].Color,
                        m_themeGridRange[m_dataGridViewThemeItems.SelectedRows[rowIndexs.Count - 1].Index].Caption);

                    while (m_dataGridViewThemeItems.SelectedRows.Count > 1)
                    {
                        DataGridViewRow row1 = m_dataGridViewThemeItems.SelectedRows[0];
                        m_dataGridViewThemeItems.Rows.Remove(row1);
                    }
                    if (m_labelFormat != null)
                    {
                        if (m_dataGridViewThemeItems.SelectedRows.Count > 0)
                        {
                            DataGridViewRow rowTemp = m_dataGridViewThemeItems.SelectedRows[0];
                            int itemIndex = m_dataGridViewThemeItems.Rows.IndexOf(rowTemp);
                            string strStart = m_themeGridRange[itemIndex].Start.ToString();
                            string strEnd = m_themeGridRange[itemIndex].End.ToString();
                            if (m_themeGridRange[itemIndex].Start == double.MinValue)
                            {
                                strStart = "min";
                            }
                            if (m_themeGridRange[itemIndex].End == double.MaxValue)
                            {
                                strEnd = "max";
                            }
                            string sValue = string.Format(m_labelFormat, strStart, strEnd);
                            m_themeGridRange[itemIndex].Caption = sValue;
                            rowTemp.Cells[2].Value = m_themeGridRange[itemIndex].Caption;

                        }
                    }
                    if (ThemeGridRangeItemChangedEvent != null)
                    {
                        ThemeGridRangeItemChangedEvent(m_dataGridViewThemeItems, new EventArgs());
                    }
                }
                else
                {
                    string strMsg = Desktop.Properties.CoreResources.String_RangTheme_Warning;
                    MessageBox.Show(strMsg, CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch
            {
            }
        }

        //归并
        private void m_toolStripButtonMerge_Click(object sender, EventArgs e)
        {
            // Commits any caption edit in progress first, so CellValueChanged stores the text on
            // its item before rows are removed, then dispatches on theme type; other types do
            // nothing. The context menu's merge entry is wired to this handler too.
            try
            {
                if (m_dataGridViewThemeItems.CurrentCell != null && m_dataGridViewThemeItems.CurrentCell.IsInEditMode)
                {
                    m_dataGridViewThemeItems.EndEdit();
                }
                if (m_theme != null)
                {
                    switch (m_theme.Type)
                    {
                        case ThemeType.Range:
                            ThemeRangeMerge();
                            break;
                        case ThemeType.Label:
                            ThemeLabelMerge();
                            break;
                        case ThemeType.GridRange:
                            ThemeGridRangeMerge();
                            break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 通过分割TooStrip来分割专题图要素 
        /// </summary>
        private void ThemeRangeSplit()
        {
            // Splits the first selected item at the midpoint of its bounds, inserts a grid row for
            // the new piece, reformats both captions when a label format is set and raises the
            // change event. The split button is enabled only for one selected row that
            // CanSplitSelectedRow accepts.
            try
            {
                double dStart = 0;
                double dEnd = 0;
                int nIndex = m_dataGridViewThemeItems.SelectedRows[0].Index;
                dStart = m_themeRange[nIndex].Start;
                dEnd = m_themeRange[nIndex].End;
                // Open-end items carry sentinel bounds, so the data extremes cached by
                // CanSplitSelectedRow stand in: a last item with Start 20 and data maximum 50
                // splits at 35; a first item with End 10 and data minimum 2 splits at 6. An item
                // that is both first and last only gets its end replaced.
                if (nIndex == m_dataGridViewThemeItems.Rows.Count - 1 && dStart < m_dMaxValue)
                {
                    dEnd = m_dMaxValue;
                }
                else if (nIndex == 0 && dEnd > m_dMinValue)
                {
                    dStart = m_dMinValue;
                }
                //按全距的一半分割
                bool bSplit = m_themeRange.Split(nIndex, (dStart + dEnd) / 2,
                    m_themeRange[nIndex].Style,
                    m_themeRange[nIndex].Caption,
                    m_themeRange[nIndex].Style,
                    m_themeRange[nIndex].Caption);
                // 插入行
                m_dataGridViewThemeItems.Rows.Insert(nIndex, 1);
                // Split gives both halves the same style and caption; a blank row is inserted at
                // nIndex, pushing the original row to nIndex + 1, and this new row then receives
                // the caption and Tag of the item now at nIndex.
                DataGridViewRow row = m_dataGridViewThemeItems.Rows[nIndex];
                // 某行的索引，可以到行，寻找ThemeRangeItem     
                row.Cells[1].Value = string.Empty;
                row.Cells[2].Value = m_themeRange[nIndex].Caption;
                row.Tag = m_themeRange[nIndex];
                if (m_labelFormat != null)
                {
                    if (bSplit)
                    {
                        // After a successful split the lower half reads start to midpoint and the
                        // upper half midpoint to end, with min or max substituted for the float
                        // sentinels, and both grid cells are updated.
                        string startText = m_themeRange[nIndex].Start.ToString(); //分割后第一行显示格式
                        if (m_themeRange[nIndex].Start == float.MinValue)
                        {
                            startText = "min";
                        }
                        // Example with format "{0} - {1}" splitting an item from min to 10 at 6:
                        // the rows become "min - 6" and "6 - 10".
                        m_themeRange[nIndex].Caption = string.Format(m_labelFormat, startText, m_themeRange[nIndex].End);
                        string endText = m_themeRange[nIndex + 1].End.ToString();//分割后第二行显示格式
                        if (m_themeRange[nIndex + 1].End == float.MaxValue)
                        {
                            endText = "max";
                        }
                        m_themeRange[nIndex + 1].Caption = string.Format(m_labelFormat, m_themeRange[nIndex + 1].Start, endText);
                        m_dataGridViewThemeItems.Rows[nIndex].Cells[2].Value = m_themeRange[nIndex].Caption;
                        m_dataGridViewThemeItems.Rows[nIndex + 1].Cells[2].Value = m_themeRange[nIndex + 1].Caption;
                    }
                }
                if (ThemeRangeItemChangedEvent != null)
                {
                    ThemeRangeItemChangedEvent(m_dataGridViewThemeItems, new EventArgs());
                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// 通过分割TooStrip来分割标签专题图要素
        /// </summary>
        private void ThemeLabelSplit()
        {
            // Label counterpart of the range split, with the same midpoint rule using the extremes
            // cached by CanSplitSelectedRow and the same row insertion and caption rewrite.
            try
            {
                double dStart = 0;
                double dEnd = 0;
                int nIndex = m_dataGridViewThemeItems.SelectedRows[0].Index;
                dStart = m_themeLabel[nIndex].Start;
                dEnd = m_themeLabel[nIndex].End;
                if (nIndex == m_dataGridViewThemeItems.Rows.Count - 1 && dStart < m_dMaxValue)
                {
                    dEnd = m_dMaxValue;
                }
                else if (nIndex == 0 && dEnd > m_dMinValue)
                {
                    dStart = m_dMinValue;
                }
                //按全距的一半分割
                bool bSplit = m_themeLabel.Split(nIndex, (dStart + dEnd) / 2,
                    m_themeLabel[nIndex].Style,
                    m_themeLabel[nIndex].Caption,
                    m_themeLabel[nIndex].Style,
                    m_themeLabel[nIndex].Caption);
                // 插入行
                m_dataGridViewThemeItems.Rows.Insert(nIndex, 1);
                DataGridViewRow row = m_dataGridViewThemeItems.Rows[nIndex];
                // 某行的索引，可以到行，寻找ThemeRangeItem 
                row.Cells[1].Value = string.Empty;
                row.Cells[2].Value = m_themeLabel[nIndex].Caption;
                row.Tag = m_themeLabel[nIndex];
                if (m_labelFormat != null)
                {
                    if (bSplit)
                    {
                        string startText = m_themeLabel[nIndex].Start.ToString(); //分割后第一行显示格式
                        if (m_themeLabel[nIndex].Start == float.MinValue)
                        {
                            startText = "min";
                        }
                        m_themeLabel[nIndex].Caption = string.Format(m_labelFormat, startText, m_themeLabel[nIndex].End);
                        string endText = m_themeLabel[nIndex + 1].End.ToString();//分割后第二行显示格式
                        if (m_themeLabel[nIndex + 1].End == float.MaxValue)
                        {
                            endText = "max";
                        }
                        m_themeLabel[nIndex + 1].Caption = string.Format(m_labelFormat, m_themeLabel[nIndex + 1].Start, endText);
                        m_dataGridViewThemeItems.Rows[nIndex].Cells[2].Value = m_themeLabel[nIndex].Caption;
                        m_dataGridViewThemeItems.Rows[nIndex + 1].Cells[2].Value = m_themeLabel[nIndex + 1].Caption;
                    }
                }
                if (ThemeLabelItemChangedEvent != null)
                {
                    ThemeLabelItemChangedEvent(m_dataGridViewThemeItems, new EventArgs());
                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// 通过分割TooStrip来分割专题图要素—栅格
        /// </summary>
        private void ThemeGridRangeSplit()
        {
            // Grid counterpart: instead of cached query results it reads the extremes from the
            // grid dataset's MinValue and MaxValue on each call, and open ends are matched against
            // the double limits.
            try
            {
                double dStart = 0;
                double dEnd = 0;
                int nIndex = m_dataGridViewThemeItems.SelectedRows[0].Index;
                // When the dataset is not a grid dataset the previously cached extremes are used
                // unchanged.
                if (m_dataset is DatasetGrid)
                {
                    m_dMinValue = (m_dataset as DatasetGrid).MinValue;
                    m_dMaxValue = (m_dataset as DatasetGrid).MaxValue;
                }
                dStart = m_themeGridRange[nIndex].Start;
                dEnd = m_themeGridRange[nIndex].End;
                if (nIndex == m_dataGridViewThemeItems.Rows.Count - 1 && dStart < m_dMaxValue)
                {
                    dEnd = m_dMaxValue;
                }
                else if (nIndex == 0 && dEnd > m_dMinValue)
                {
                    dStart = m_dMinValue;
                }
                //按全距的一半分割
                bool bSplit = m_themeGridRange.Split(nIndex, (dStart + dEnd) / 2,
                    m_themeGridRange[nIndex].Color,
                    m_themeGridRange[nIndex].Caption,
                    m_themeGridRange[nIndex].Color,
                    m_themeGridRange[nIndex].Caption);
                // 插入行
                m_dataGridViewThemeItems.Rows.Insert(nIndex, 1);
                DataGridViewRow row = m_dataGridViewThemeItems.Rows[nIndex];
                // 某行的索引，可以到行，寻找ThemeRangeItem 
                row.Cells[1].Value = string.Empty;
                row.Cells[2].Value = m_themeGridRange[nIndex].Caption;
                row.Tag = m_themeGridRange[nIndex];
                if (m_labelFormat != null)
                {
                    if (bSplit)
                    {
                        string startText = m_themeGridRange[nIndex].Start.ToString(); //分割后第一行显示格式
                        if (m_themeGridRange[nIndex].Start == double.MinValue)
                        {
                            startText = "min";
                        }
                        m_themeGridRange[nIndex].Caption = string.Format(m_labelFormat, startText, m_themeGridRange[nIndex].End);
                        string endText = m_themeGridRange[nIndex + 1].End.ToString();//分割后第二行显示格式
                        if (m_themeGridRange[nIndex + 1].End == double.MaxValue)
                        {
                            endText = "max";
                        }
                        m_themeGridRange[nIndex + 1].Caption = string.Format(m_labelFormat, m_themeGridRange[nIndex + 1].Start, endText);
                        m_dataGridViewThemeItems.Rows[nIndex].Cells[2].Value = m_themeGridRange[nIndex].Caption;
                        m_dataGridViewThemeItems.Rows[nIndex + 1].Cells[2].Value = m_themeGridRange[nIndex + 1].Caption;
                    }
                }
                if (ThemeGridRangeItemChangedEvent != null)
                {
                    ThemeGridRangeItemChangedEvent(m_dataGridViewThemeItems, new EventArgs());
                }
            }
            catch 
            {
            }
        }

        //分割
        private void m_toolStripButtonSplit_Click(object sender, EventArgs e)
        {
            // Ends any caption edit so its text is stored before rows shift, then dispatches on
            // theme type; also the handler for the context menu's split entry.
            try
            {
                if (m_dataGridViewThemeItems.CurrentCell != null && m_dataGridViewThemeItems.CurrentCell.IsInEditMode)
                {
                    m_dataGridViewThemeItems.EndEdit();
                }
                if (m_theme != null)
                {
                    switch (m_theme.Type)
                    {
                        case ThemeType.Range:
                            ThemeRangeSplit();
                            break;
                        case ThemeType.Label:
                            ThemeLabelSplit();
                            break;
                        case ThemeType.GridRange:
                            ThemeGridRangeSplit();
                            break;
                    }
                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// 通过可见式TooStrip来调节专题图要素显示控制
        /// </summary>
        private void ThemeRangeVisible()
        {
            // Applies the toolbar button's checked state to every selected item, repaints the grid
            // and raises the event. CheckOnClick toggles the button before Click is raised, so
            // items take the state the button shows after the click.
            try
            {
                ThemeRangeItem item = null;
                foreach (DataGridViewRow row in m_dataGridViewThemeItems.SelectedRows)
                {
                    item = m_themeRange[row.Index];
                    item.IsVisible = m_toolStripButtonVisible.Checked;
                }
                //专题图项发生改变时整体刷新
                m_dataGridViewThemeItems.Refresh();

                if (ThemeRangeItemChangedEvent != null)
                {
                    ThemeRangeItemChangedEvent(m_dataGridViewThemeItems, new EventArgs());
                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// 通过可见式TooStrip来调节专题图要素显示控制--标签
        /// </summary>
        private void ThemeLabelVisible()
        {
            try
            {
                ThemeLabelItem item = null;
                foreach (DataGridViewRow row in m_dataGridViewThemeItems.SelectedRows)
                {
                    item = m_themeLabel[row.Index];
                    item.IsVisible = m_toolStripButtonVisible.Checked;
                }
                m_dataGridViewThemeItems.Refresh();
                if (ThemeLabelItemChangedEvent != null)
                {
                    ThemeLabelItemChangedEvent(m_dataGridViewThemeItems, new EventArgs());
                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// 通过可见式TooStrip来调节专题图要素显示控制—栅格
        /// </summary>
        private void ThemeGridRangeVisible()
        {
            try
            {
                ThemeGridRangeItem item = null;
                foreach (DataGridViewRow row in m_dataGridViewThemeItems.SelectedRows)
                {
                    item = m_themeGridRange[row.Index];
                    item.IsVisible = m_toolStripButtonVisible.Checked;
                }
                m_dataGridViewThemeItems.Refresh();
                if (ThemeGridRangeItemChangedEvent != null)
                {
                    ThemeGridRangeItemChangedEvent(m_dataGridViewThemeItems, new EventArgs());
                }
            }
            catch 
            {
            }
        }

        //改变专题图项可见性
        private void m_toolStripButtonVisible_Click(object sender, EventArgs e)
        {
            // Commits pending edits, then routes to the per-type visibility method; themes of
            // other types are left untouched.
            try
            {
                if (m_dataGridViewThemeItems.CurrentCell != null && m_dataGridViewThemeItems.CurrentCell.IsInEditMode)
                {
                    m_dataGridViewThemeItems.EndEdit();
                }
                if (m_theme != null)
                {
                    switch (m_theme.Type)
                    {
                        case ThemeType.Range:
                            ThemeRangeVisible();
                            break;
                        case ThemeType.Label:
                            ThemeLabelVisible();
                            break;
                        case ThemeType.GridRange:
                            ThemeGridRangeVisible();
                            break;
                    }
                }
            }
            catch
            {
            }
        }

        //风格设置对话框
        private DialogResult ShowSymbolDialog(GeoStyle style, _SymbolType symbolType)
        {
            // Opens the modal symbol dialog on the given style and subscribes
            // m_symbolStylePickerDropDown_GeoStyleChanged, so edits reach the selected items while
            // the dialog is open. The subscription is removed and the main form's cursor reset in
            // finally, even when showing fails. Returns Cancel if the dialog could not be shown.
            DialogResult result = DialogResult.Cancel;
            SymbolDialog smSymbolDialog = null;
            try
            {
                try
                {
                    // The symbol kind is converted with CommonToolkit.ToSymbolType; resources come
                    // from m_resources when set, otherwise from the active workspace.
                    smSymbolDialog = SuperMap.Desktop.CommonToolkit.FormWrap.InitSymbolDialog(m_resources == null ? Application.ActiveApplication.Workspace.Resources : m_resources, CommonToolkit.ToSymbolType(symbolType), style, true);
                    smSymbolDialog.GeoStyleChanged += m_symbolStylePickerDropDown_GeoStyleChanged;
                    Form parentContainer = Application.ActiveApplication.MainForm as Form;
                    (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.WaitCursor;
                    result = smSymbolDialog.ShowDialog(parentContainer);
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
            finally
            {
                if (smSymbolDialog != null)
                {
                    smSymbolDialog.GeoStyleChanged -= m_symbolStylePickerDropDown_GeoStyleChanged;
                }
                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.Default;
            }
            return result;
            
        }

        //风格按钮点击事件
        private void m_toolStripButtonStyle_Click(object sender, EventArgs e)
        {
            // Commits any edit, then opens the editor matching the theme type: the symbol dialog
            // or batch style form for range items, the text style picker below the button for
            // label items, and a colour drop-down at the cursor for grid items. Also handles the
            // context menu's modify-style entry.
            try
            {
                if (m_dataGridViewThemeItems.CurrentCell != null && m_dataGridViewThemeItems.CurrentCell.IsInEditMode)
                {
                    m_dataGridViewThemeItems.EndEdit();
                }
                if (m_theme != null)
                {
                    switch (m_theme.Type)
                    {
                        case ThemeType.Range:
                            {
                                bool bSet = false;
                                _SymbolType symbolType = _SymbolType.None;
                                // Fill for region datasets, marker for point datasets, and line
                                // for every other dataset type.
                                if (m_dataset.Type == DatasetType.Region || m_dataset.Type == DatasetType.Region3D)
                                {
                                    symbolType = _SymbolType.Fill;
                                }
                                else if (m_dataset.Type == DatasetType.Point || m_dataset.Type == DatasetType.Point3D)
                                {
                                    symbolType = _SymbolType.Marker;
                                }
                                else
                                {
                                    symbolType = _SymbolType.Line;
                                }
                                // With several rows selected the batch form writes its style into
                                // each selected item's GeoStyle through GetGeoStyle; with one row
                                // the symbol dialog edits that item's style and its change handler
                                // spreads the result.
                                if (m_dataGridViewThemeItems.SelectedRows.Count > 1)
                                {
                                    _FormThemeItemStyle form = new _FormThemeItemStyle(OptionType.SetSymbolStyle);
                                    form.SymbolType = symbolType;
                                    if (form.ShowDialog() == DialogResult.OK)
                                    {
                                        foreach (DataGridViewRow r in m_dataGridViewThemeItems.SelectedRows)
                                        {
                                            int index = r.Index;
                                            form.GetGeoStyle(m_themeRange[index].Style);
                                            bSet = true;
                                        }
                                    }
                                }
                                else
                                {
                                    DataGridViewRow row = m_dataGridViewThemeItems.SelectedRows[0];
                                    ThemeRangeItem item = m_themeRange[row.Index];
                                    ShowSymbolDialog(item.Style, symbolType);
                                   
                                    bSet = true;
                                }
                                // bSet stays false only when the batch form is cancelled, in which
                                // case nothing is repainted and no event is raised.
                                if (!bSet)
                                {
                                    break;
                                }
                                foreach(DataGridViewCell cell in m_dataGridViewThemeItems.SelectedCells)
                                {
                                    m_dataGridViewThemeItems.InvalidateCell(cell);
                                }
                                //专题图项发生改变时刷新
                                if (ThemeRangeItemChangedEvent != null)
                                {
                                    // This path passes the control itself as sender, while the
                                    // other range item events send the grid.
                                    ThemeRangeItemChangedEvent(this, new EventArgs());
                                }
                            }
                            break;
                        case ThemeType.Label:// 标签
                            {
                                 DataGridViewRow row = m_dataGridViewThemeItems.SelectedRows[0];
                                 int itemIndex = m_dataGridViewThemeItems.Rows.IndexOf(row);
                                 ThemeLabelItem item = m_themeLabel[itemIndex];
                                 // Snapshots the item's style before the picker opens; the
                                 // TextStyleChanged handler compares against this copy to find the
                                 // changed properties.
                                 m_oldTextStyle = new TextStyle(item.Style);
                                 m_textStylePickerDropDown.TextStyle = item.Style;
                                 Rectangle btnRect = m_toolStripButtonStyle.Bounds;
                                 // Places the picker just below the left edge of the style button,
                                 // converted from control coordinates to screen coordinates.
                                 Point p = new Point(btnRect.Left, m_toolStripButtonStyle.Bounds.Bottom);
                                 p = this.PointToScreen(p);
                                 m_textStylePickerDropDown.Show(p);
                            }
                            break;
                        case ThemeType.GridRange:
                            {
                                Color color = Color.Transparent;
                                DataGridViewRow row = m_dataGridViewThemeItems.SelectedRows[0];
                                ThemeGridRangeItem item = m_themeGridRange[row.Index];
                                color = item.Color;
                                 // Each click builds a new colour drop-down; its handler colours
                                 // every selected grid item, not only the one whose colour was
                                 // loaded here.
                                 ColorDropDown dlgColor = new ColorDropDown(true);
                                 dlgColor.Color = color;
                                 dlgColor.ColorChanged += new EventHandler(colorDropDown_ColorChanged_StripButtonStyle);
                                 dlgColor.Show(Cursor.Position); 

                            }
                            break;
                    }
                }
            }
            catch 
            {
            }
        }

        //修改专题图项样式
        private void colorDropDown_ColorChanged_StripButtonStyle(object sender, EventArgs e)
        {
            // Writes the picked colour into every selected grid range item, repaints the swatches
            // and forwards the drop-down's own EventArgs with the grid as sender.
            try
            {
                ColorDropDown dlgColor = sender as ColorDropDown;
                foreach (DataGridViewRow rowObjcet in m_dataGridViewThemeItems.SelectedRows)
                {
                    m_themeGridRange[rowObjcet.Index].Color = dlgColor.Color;
                }
                this.m_dataGridViewThemeItems.Refresh();
                if (ThemeGridRangeItemChangedEvent != null)
                {
                    ThemeGridRangeItemChangedEvent(this.m_dataGridViewThemeItems, e);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region 响应NumericUpDown

        //按下最大值后更改
        private void ChangeRangeItemValue(double dValue)
        {
            // Checks a new end value for the selected item and applies it. It must lie strictly
            // between the lower bound (the first item's Start for row 0, else the previous item's
            // End) and the next item's End. Example: items 0-10, 10-20, 20-30 with row 1 selected
            // accept 10 < v < 30, so 15 passes while 30 shows the error. On success End is set,
            // captions holding the old end text are rewritten and both rows repainted.
            try
            {
                bool bChecked = true;//判断更改值是否满足大小条件
                //触发条件：行选中时，且当前选中行不是当前专题图的最后一行
                if (m_dataGridViewThemeItems.SelectedRows != null
                    && m_dataGridViewThemeItems.SelectedRows.Count > 0)
                {
                    int nIndex = m_dataGridViewThemeItems.SelectedRows[0].Index;//当前索引
                    ThemeRangeItem themeRangeItem = m_themeRange[nIndex];
                    // Row 0 needs a second row to have a next item; with a single row neither
                    // bound branch runs and bChecked stays true.
                    if (nIndex == 0 && m_dataGridViewThemeItems.Rows.Count > 1)
                    {
                        double dS = m_themeRange[0].Start; //第一个专题图项的开始值
                        double dE = m_themeRange[nIndex + 1].End; //当前索引的下一个专题图项的结束值
                        if (dValue >= dE || dValue <= dS)
                        {
                            bChecked = false;
                            string strTip = string.Format(Desktop.Properties.CoreResources.String_NumericMaxValueErrorInfo, dS, dE); //字符串来表达双值示意内容
                            m_errorProvider.SetIconAlignment(m_numericUpDownMaxValue, ErrorIconAlignment.MiddleLeft); //提示符位置
                            m_errorProvider.SetError(m_numericUpDownMaxValue, strTip);//值非法，并提示
                        }
                        else
                        {
                            m_errorProvider.Clear();
                        }
                    }
                    //判断当前行非第一行时
                    else if (nIndex > 0)
                    {
                        double dS = m_themeRange[nIndex - 1].End;
                        double dE = m_themeRange[nIndex + 1].End;
                        if (dValue >= dE || dValue <= dS)
                        {
                            bChecked = false;
                            string strTip = string.Format(Desktop.Properties.CoreResources.String_NumericMaxValueErrorInfo, dS, dE);
                            m_errorProvider.SetIconAlignment(m_numericUpDownMaxValue, ErrorIconAlignment.MiddleLeft);
                            m_errorProvider.SetError(m_numericUpDownMaxValue, strTip);

                        }
                        else
                        {
                            m_errorProvider.Clear();
                        }

                    }
                    if (bChecked)
                    {
                        // The old end text is captured before assignment because both captions are
                        // searched for it afterwards.
                        string strTempEnd = themeRangeItem.End.ToString();
                        // 改变当前专题图项的末值改变
                        themeRangeItem.End = dValue;
                        string strEnd = dValue.ToString();
                        //判断专题图项的标题列是否包含原来的末值
                        if (themeRangeItem.Caption.Contains(strTempEnd))
                        {
                            //如果包含原来的末值字符串，且替换后刷新专题图项显示
                            themeRangeItem.Caption = ThemeRangeManager.ReplaceNumber(themeRangeItem.Caption, strTempEnd, strEnd);
                            m_dataGridViewThemeItems[m_nCaptionColumn, nIndex].Value = themeRangeItem.Caption;
                        }
                        //开始值同进行上述比较
                        ThemeRangeItem otherItem = m_themeRange[nIndex + 1];
                        // The next item's caption is rewritten only if it contains the old end
                        // text, passing it through ThemeRangeManager.ReplaceNumber like the
                        // current item's caption.
                        if (otherItem.Caption.Contains(strTempEnd))
                        {
                            otherItem.Caption = ThemeRangeManager.ReplaceNumber(otherItem.Caption, strTempEnd, strEnd);
                            m_dataGridViewThemeItems[m_nCaptionColumn, nIndex + 1].Value = otherItem.Caption;
                        }
                        // Invalidating just the two affected rows repaints their captions and
                        // overlays without refreshing the whole grid.
                        m_dataGridViewThemeItems.InvalidateRow(nIndex);
                        m_dataGridViewThemeItems.InvalidateRow(nIndex + 1);
                        //专题图进行了修改时
                        if (ThemeRangeItemChangedEvent != null)
                        {
                            ThemeRangeItemChangedEvent(m_dataGridViewThemeItems, new EventArgs());
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 当在专题图项中选中项，并修改值
        /// </summary>
        /// <param name="dValue"></param>
        private void ChangeLabelItemValue(double dValue)
        {
            // Same strict-between bound check as the range version for label items; once the value
            // passes, the current caption's old end text goes through
            // ThemeRangeManager.ReplaceNumber and the next caption is rebuilt by position.
            try
            {
                bool bChecked = true;
                if (m_dataGridViewThemeItems.SelectedRows != null
                    && m_dataGridViewThemeItems.SelectedRows.Count > 0)
                {
                    int nIndex = m_dataGridViewThemeItems.SelectedRows[0].Index;
                    ThemeLabelItem themeLabelItem = m_themeLabel[nIndex];
                    if (nIndex == 0 && m_dataGridViewThemeItems.Rows.Count > 1)
                    {
                        double dS = m_themeLabel[0].Start;
                        double dE = m_themeLabel[nIndex + 1].End;
                        if (dValue >= dE || dValue <= dS)
                        {
                            bChecked = false;
                            string strTip = string.Format(Desktop.Properties.CoreResources.String_NumericMaxValueErrorInfo, dS, dE);
                            m_errorProvider.SetIconAlignment(m_numericUpDownMaxValue, ErrorIconAlignment.MiddleLeft);
                            m_errorProvider.SetError(m_numericUpDownMaxValue, strTip);
                        }
                        else
                        {
                            m_errorProvider.Clear();
                        }
                    }
                    else if (nIndex > 0)
                    {
                        double dS = m_themeLabel[nIndex - 1].End;
                        double dE = m_themeLabel[nIndex + 1].End;
                        if (dValue >= dE || dValue <= dS)
                        {
                            bChecked = false;
                            string strTip = string.Format(Desktop.Properties.CoreResources.String_NumericMaxValueErrorInfo, dS, dE);
                            m_errorProvider.SetIconAlignment(m_numericUpDownMaxValue, ErrorIconAlignment.MiddleLeft);
                            m_errorProvider.SetError(m_numericUpDownMaxValue, strTip);

                        }
                        else
                        {
                            m_errorProvider.Clear();
                        }
                    }
                    try
                    {
                        if (bChecked)
                        {
                            string strTempEnd = themeLabelItem.End.ToString();
                            themeLabelItem.End = dValue;
                            themeLabelItem.Caption = ThemeRangeManager.ReplaceNumber(themeLabelItem.Caption, strTempEnd, dValue.ToString());
                            m_dataGridViewThemeItems[m_nCaptionColumn, nIndex].Value = themeLabelItem.Caption;

                            // 下一项的开始
                            ThemeLabelItem otherItem = m_themeLabel[nIndex + 1];
                            // Takes the next caption to begin with the old end text: old end "10"
                            // and next caption "10 - 20" lose two characters and gain "15", giving
                            // "15 - 20". A caption shorter than the old text makes Remove throw,
                            // which the inner catch swallows.
                            string strCaption = otherItem.Caption.Remove(0, strTempEnd.Length);
                            strCaption = strCaption.Insert(0, dValue.ToString());
                            otherItem.Caption = strCaption;
                            m_dataGridViewThemeItems[m_nCaptionColumn, nIndex + 1].Value = otherItem.Caption;
                            m_dataGridViewThemeItems.InvalidateRow(nIndex);
                            m_dataGridViewThemeItems.InvalidateRow(nIndex + 1);
                            if (ThemeLabelItemChangedEvent != null)
                            {
                                ThemeLabelItemChangedEvent(m_dataGridViewThemeItems, new EventArgs());
                            }
                        }
                    }
                    catch 
                    {
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Grid range counterpart of the label version: same strict-between check, same replacement
        /// in the current caption and positional rewrite of the next caption, ending with
        /// ThemeGridRangeItemChanged.
        /// </summary>
        private void ChangeGridRangeItemValue(double dValue)
        {
            try
            {
                bool bChecked = true;
                if (m_dataGridViewThemeItems.SelectedRows != null
                    && m_dataGridViewThemeItems.SelectedRows.Count > 0)
                {
                    int nIndex = m_dataGridViewThemeItems.SelectedRows[0].Index;
                    ThemeGridRangeItem themeGridRangeItem = m_themeGridRange[nIndex];
                    if (nIndex == 0 && m_dataGridViewThemeItems.Rows.Count > 1)
                    {
                        double dS = m_themeGridRange[0].Start;
                        double dE = m_themeGridRange[nIndex + 1].End;
                        if (dValue >= dE || dValue <= dS)
                        {
                            bChecked = false;
                            string strTip = string.Format(Desktop.Properties.CoreResources.String_NumericMaxValueErrorInfo, dS, dE);
                            m_errorProvider.SetIconAlignment(m_numericUpDownMaxValue, ErrorIconAlignment.MiddleLeft);
                            m_errorProvider.SetError(m_numericUpDownMaxValue, strTip);
                        }
                        else
                        {
                            m_errorProvider.Clear();
                        }
                    }
                    else if (nIndex > 0)
                    {
                        double dS = m_themeGridRange[nIndex - 1].End;
                        double dE = m_themeGridRange[nIndex + 1].End;
                        if (dValue >= dE || dValue <= dS)
                        {
                            bChecked = false;
                            string strTip = string.Format(Desktop.Properties.CoreResources.String_NumericMaxValueErrorInfo, dS, dE);
                            m_errorProvider.SetIconAlignment(m_numericUpDownMaxValue, ErrorIconAlignment.MiddleLeft);
                            m_errorProvider.SetError(m_numericUpDownMaxValue, strTip);

                        }
                        else
                        {
                            m_errorProvider.Clear();
                        }
                    }
                    try
                    {
                        if (bChecked)
                        {
                            string strTempEnd = themeGridRangeItem.End.ToString();
                            themeGridRangeItem.End = dValue;
                            themeGridRangeItem.Caption = ThemeRangeManager.ReplaceNumber(themeGridRangeItem.Caption, strTempEnd, dValue.ToString());
                            m_dataGridViewThemeItems[m_nCaptionColumn, nIndex].Value = themeGridRangeItem.Caption;
                            ThemeGridRangeItem otherItem = m_themeGridRange[nIndex + 1];
                            string strCaption = otherItem.Caption.Remove(0, strTempEnd.Length);
                            strCaption = strCaption.Insert(0, dValue.ToString());
                            otherItem.Caption = strCaption;
                            m_dataGridViewThemeItems[m_nCaptionColumn, nIndex + 1].Value = otherItem.Caption;
                            m_dataGridViewThemeItems.InvalidateRow(nIndex);
                            m_dataGridViewThemeItems.InvalidateRow(nIndex + 1);
                            if (ThemeGridRangeItemChangedEvent != null)
                            {
                                ThemeGridRangeItemChangedEvent(m_dataGridViewThemeItems, new EventArgs());
                            }
                        }
                    }
                    catch 
                    {
                    }
                }
            }
            catch
            {
            }
        }

        //numericUpDown的最大值改变进行判断处理
        private void m_numericUpDownMaxValue_ValueChanged(object sender, EventArgs e)
        {
            // Ignores values written by InitialNumericUpDownValue while m_isSetValue is set and
            // any change before a theme exists; otherwise converts the decimal to double and
            // applies it to the selected item.
            try
            {
                if (!m_isSetValue && m_theme != null)
                {
                    double dValue = Convert.ToDouble(m_numericUpDownMaxValue.Value);
                    ChangeRangeValue(dValue, sender, e);
                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Dispatches the new end value to the item editor for the current theme type; exceptions
        /// are written to the application output.
        /// </summary>
        private void ChangeRangeValue(double dValue, object sender, EventArgs e)
        {
            try
            {
                switch (m_theme.Type)
                {
                    case ThemeType.Range:
                        ChangeRangeItemValue(dValue);
                        break;
                    case ThemeType.Label:
                        ChangeLabelItemValue(dValue);
                        break;
                    case ThemeType.GridRange:
                        ChangeGridRangeItemValue(dValue);
                        break;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region Effect
        /// <summary>
        /// 绘制专题图项风格
        /// </summary>
        private void DrawThemeRangeItemStyle(Graphics graphics)
        {
            // For each row on screen, paints a visibility icon in the first column and a small
            // copy of the item's style in the second, using one reused region, line or point
            // geometry chosen by dataset type. Each swatch is drawn into a temporary bitmap
            // through Toolkit.Draw with the workspace resources and then drawn onto the grid; the
            // geometries are disposed at the end.
            try
            {
                // With no rows, Rows[0] throws and the catch leaves the grid without overlays.
                int rowHeight = m_dataGridViewThemeItems.Rows[0].Height;
                Rectangle rectangle = m_dataGridViewThemeItems.ClientRectangle;
                int nIndex = m_dataGridViewThemeItems.FirstDisplayedScrollingRowIndex;
                if (nIndex < 0)
                {
                    nIndex = 0;
                }
                // Rows that fit in the client area plus one partial row, counted from the first
                // displayed row. Example: client height 315, row height 23 and first row 4 give
                // 315 / 23 + 4 + 1 = 18, capped by the row count, so 14 rows are drawn.
                int rowCount = rectangle.Height / rowHeight + nIndex + 1;
                rowCount = Math.Min(m_dataGridViewThemeItems.Rows.Count, rowCount);
                int count = rowCount - nIndex;
                Bitmap bitMap = null;
                Graphics g = null;
                // Rectangle from (1,1) to (30,15), sized to the 31 by 16 bitmap the region swatch
                // is rendered into.
                Point2Ds points = new Point2Ds();
                points.Add(new Point2D(1, 1));
                points.Add(new Point2D(1, 15));
                points.Add(new Point2D(30, 15));
                points.Add(new Point2D(30, 1));
                GeoRegion region = new GeoRegion(points);
                GeoLine line = new GeoLine();
                Point2Ds linePoint = new Point2Ds();
                linePoint.Add(new Point2D(0, 15));
                linePoint.Add(new Point2D(26, 15));
                line.AddPart(linePoint);
                GeoPoint point = new GeoPoint(22, 15);
                Image image = null;
                for (int i = 0; i < count; i++)
                {
                    int index = i + nIndex;
                    if (m_themeRange[index].IsVisible)
                    {
                        image = SuperMap.Desktop.Properties.CoreResources.Image_Layer_Visible16;
                    }
                    else
                    {
                        image = Desktop.Properties.CoreResources.Image_Layer_Unvisible16;
                    }
                    Rectangle visibleRect = m_dataGridViewThemeItems.GetCellDisplayRectangle(m_nVisibleColumn, index, false);
                    if (image != null)
                    {
                        // Centres the icon in the visibility cell; e.g. a 38 by 23 cell and a 16
                        // by 16 icon give offsets 11 and 3.
                        int nWidth = (visibleRect.Width - image.Width) / 2;
                        int nHeight = (visibleRect.Height - image.Height) / 2;
                        Point visiblePoint = new Point(visibleRect.X + nWidth, visibleRect.Y + nHeight);
                        graphics.DrawImage(image, visiblePoint.X, visiblePoint.Y, 16, 16);
                    }
                    // Swatch shape follows the dataset type: region datasets get a filled
                    // rectangle, point datasets a marker, every other type a short line.
                    if (m_dataset.Type == DatasetType.Region || m_dataset.Type == DatasetType.Region3D)
                    {
                        region.Style = m_themeRange[index].Style;
                        region.Style.LineWidth = 0.1;
                        bitMap = new Bitmap(31, 16);
                        g = Graphics.FromImage(bitMap);
                        Toolkit.Draw(region, Application.ActiveApplication.Workspace.Resources, g);//专题图面风格绘制
                        Rectangle regionRect = m_dataGridViewThemeItems.GetCellDisplayRectangle(m_nStyleColumn, index, false);
                        regionRect.Width = 37;
                        regionRect.Height = 16;
                        // GetCellDisplayRectangle returns an empty rectangle for a cell not on
                        // screen, whose X of 0 fails this test, so no swatch is drawn for it; the
                        // swatch is shifted down one pixel inside the row.
                        if (regionRect.X > 30)
                        {
                            regionRect.Y = regionRect.Y + 1;
                            graphics.DrawImage(bitMap, regionRect);//绘制专题图风格区
                        }
                        bitMap.Dispose();
                        g.Dispose();
                    }
                    else if (m_dataset.Type == DatasetType.Point || m_dataset.Type == DatasetType.Point3D)
                    {
                        point.Style = m_themeRange[index].Style;
                        point.Style.MarkerSize = new Size2D(4, 4);
                        bitMap = new Bitmap(39, 24);
                        g = Graphics.FromImage(bitMap);
                        // The bitmap is filled white and white is then made transparent, so only
                        // the symbol's non-white pixels land on the grid.
                        g.FillRectangle(Brushes.White, new Rectangle(0, 0, bitMap.Width, bitMap.Height));
                        Toolkit.Draw(point, Application.ActiveApplication.Workspace.Resources, g); //专题图点风格
                        bitMap.MakeTransparent(Color.White);
                        // Point and line swatches use fixed x positions and a y of row offset
                        // times row height plus header height, rather than the cell rectangle.
                        graphics.DrawImage(bitMap, new Point(34, i * rowHeight + m_dataGridViewThemeItems.ColumnHeadersHeight - 5));//绘制专题图风格
                        g.Dispose();
                        bitMap.Dispose();
                    }
                    else
                    {
                        line.Style = m_themeRange[index].Style;
                        line.Style.LineWidth = 0.8;
                        bitMap = new Bitmap(39, 24);
                        g = Graphics.FromImage(bitMap);
                        g.FillRectangle(Brushes.White, new Rectangle(0, 0, bitMap.Width, bitMap.Height));
                        Toolkit.Draw(line, Application.ActiveApplication.Workspace.Resources, g);
                        bitMap.MakeTransparent(Color.White);
                        graphics.DrawImage(bitMap, new Point(42, i * rowHeight + m_dataGridViewThemeItems.ColumnHeadersHeight - 5));
                        g.Dispose();
                        bitMap.Dispose();
                    }
                }
                region.Dispose();
                line.Dispose();
                point.Dispose();

            }
            catch 
            {
            }
        }

        /// <summary>
        /// 绘制专题图项风格—标签
        /// </summary>
        private void DrawThemeLabelItemStyle(Graphics graphics)
        {
            // Draws visibility icons for the label rows on screen and, instead of a swatch, sets
            // each caption cell's fore colour to the item's text colour.
            try
            {
                Image image = null;
                int rowHeight = m_dataGridViewThemeItems.Rows[0].Height;
                int nIndex = m_dataGridViewThemeItems.FirstDisplayedScrollingRowIndex;
                Rectangle rectangle = m_dataGridViewThemeItems.ClientRectangle;
                if (nIndex < 0)
                {
                    nIndex = 0;
                }
                int rowCount = rectangle.Height / rowHeight + nIndex + 1;
                rowCount = Math.Min(m_dataGridViewThemeItems.Rows.Count, rowCount);
                int count = rowCount - nIndex;
                for (int i = 0; i < count; i++)
                {
                    ThemeLabelItem item = m_themeLabel[i + nIndex];
                    if (item.IsVisible)
                    {
                        image = SuperMap.Desktop.Properties.CoreResources.Image_Layer_Visible16;
                    }
                    else
                    {
                        image = Desktop.Properties.CoreResources.Image_Layer_Unvisible16;
                    }
                    if (image != null)
                    {
                        Rectangle visibleRect = m_dataGridViewThemeItems.GetCellDisplayRectangle(m_nVisibleColumn, nIndex + i, false);
                        int nWidth = (visibleRect.Width - image.Width) / 2;
                        int nHeight = (visibleRect.Height - image.Height) / 2;
                        Point visiblePoint = new Point(visibleRect.X + nWidth, visibleRect.Y + nHeight);
                        graphics.DrawImage(image, visiblePoint.X, visiblePoint.Y, 16, 16);
                    }
                    TextStyle textStyle = item.Style;
                    m_dataGridViewThemeItems[m_nCaptionColumn, i + nIndex].Style.ForeColor = textStyle.ForeColor;

                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// 绘制专题图项风格--栅格
        /// </summary>
        private void DrawThemeGridRangeItemStyle(Graphics graphics)
        {
            // Draws visibility icons and fills a 36 by 16 rectangle with each item's colour at x
            // 41, two pixels below the row top computed from the header height.
            try
            {
                int rowHeight = m_dataGridViewThemeItems.Rows[0].Height;
                int nIndex = m_dataGridViewThemeItems.FirstDisplayedScrollingRowIndex;
                Rectangle rectangle = m_dataGridViewThemeItems.ClientRectangle;
                if (nIndex < 0)
                {
                    nIndex = 0;
                }
                int rowCount = rectangle.Height / rowHeight + nIndex + 1;
                rowCount = Math.Min(m_dataGridViewThemeItems.Rows.Count, rowCount);
                int count = rowCount - nIndex;
                Image image = null;
                for (int i = 0; i < count; i++)
                {
                    ThemeGridRangeItem item = m_themeGridRange[i + nIndex];
                    if (item.IsVisible)
                    {
                        image = SuperMap.Desktop.Properties.CoreResources.Image_Layer_Visible16;
                    }
                    else
                    {
                        image = Desktop.Properties.CoreResources.Image_Layer_Unvisible16;
                    }
                    if (image != null)
                    {
                        Rectangle visibleRect = m_dataGridViewThemeItems.GetCellDisplayRectangle(m_nVisibleColumn, nIndex + i, false);
                        int nWidth = (visibleRect.Width - image.Width) / 2;
                        int nHeight = (visibleRect.Height - image.Height) / 2;
                        Point visiblePoint = new Point(visibleRect.X + nWidth, visibleRect.Y + nHeight);
                        graphics.DrawImage(image, visiblePoint.X, visiblePoint.Y, 16, 16);
                    }
                    graphics.FillRectangle(new SolidBrush(item.Color), new Rectangle(41, i * rowHeight + m_dataGridViewThemeItems.ColumnHeadersHeight + 2, 36, 16));
                }
            }
            catch 
            {
            }
        }

        //绘制表格时绘制专题图项风格
        private void m_dataGridViewThemeItems_Paint(object sender, PaintEventArgs e)
        {
            // Raised after the grid paints itself, so the per-type overlay drawing lands on top of
            // the cells; nothing is drawn before a theme is set.
            try
            {
                if (m_theme != null)
                {
                    switch (m_theme.Type)
                    {
                        case ThemeType.Range:
                            DrawThemeRangeItemStyle(e.Graphics);
                            break;
                        case ThemeType.Label:
                            DrawThemeLabelItemStyle(e.Graphics);
                            break;
                        case ThemeType.GridRange:
                            DrawThemeGridRangeItemStyle(e.Graphics);
                            break;
                    }
                }
            }
            catch
            {
            }
        }
        #endregion


        #region 双击事件

        /// <summary>
        /// 双击风格列时触发
        /// </summary>
        private void m_dataGridViewThemeItems_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only double clicks in the style column act: range items open the symbol dialog and
            // grid items a colour drop-down; label themes hide that column.
            try
            {
                if (e.ColumnIndex == m_nStyleColumn)
                {
                    if (m_theme != null && m_theme.Type == ThemeType.Range)
                    {
                        ThemeRange_CellDoubleClick(e.RowIndex);
                    }
                    else if (m_theme != null && m_theme.Type == ThemeType.GridRange)
                    {
                        ThemeGridRange_CellDoubleClick(e.ColumnIndex, e.RowIndex);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 如果双击专题图项修改风格
        /// </summary>
        /// <param name="nIndex"></param>
        private void ThemeRange_CellDoubleClick(int nIndex)
        {
            // Picks the symbol type from the dataset's dimension given by
            // CommonToolkit.DatasetWrap.GetDatasetDimension: point gives marker, line gives line,
            // region and anything else fill; bSet is true on every branch, so the dialog always
            // opens.
            try
            {
                ThemeRangeItem item = m_themeRange[nIndex];
                bool bSet = false;
                _SymbolType symbolType = _SymbolType.None;
                int itemDimension = SuperMap.Desktop.CommonToolkit.DatasetWrap.GetDatasetDimension(m_dataset.Type);
                switch (itemDimension)
                {
                    case (int)SuperMap.Desktop.DimensionType.Point:
                        symbolType = _SymbolType.Marker;
                        bSet = true;
                        break;
                    case (int)SuperMap.Desktop.DimensionType.Line:
                        symbolType = _SymbolType.Line;
                        bSet = true;
                        break;
                    case (int)SuperMap.Desktop.DimensionType.Region:
                        symbolType = _SymbolType.Fill;
                        bSet = true;
                        break;
                    default:
                        symbolType = _SymbolType.Fill;
                        bSet = true;
                        break;
                }
                if (bSet)
                {
                    ShowSymbolDialog(item.Style, symbolType);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 如果双击GridRange专题图项修改风格
        /// </summary>
        /// <param name="nColumnIndex"></param>
        /// <param name="nRowIndex"></param>
        private void ThemeGridRange_CellDoubleClick(int nColumnIndex, int nRowIndex)
        {
            // Opens a colour drop-down at the cursor tagged with the clicked item;
            // colorDropDown_ColorChanged then recolours only that tagged item.
            try
            {
                ThemeGridRangeItem item = null;
                item = m_themeGridRange[nRowIndex];
                if (nColumnIndex == m_nStyleColumn)
                {
                    ColorDropDown dlgColor = new ColorDropDown(true);
                    dlgColor.Tag = item;
                    dlgColor.Color = item.Color;
                    dlgColor.ColorChanged += new EventHandler(colorDropDown_ColorChanged);
                    dlgColor.Show(Cursor.Position);
                }

            }
            catch
            {
            }
        }

        #endregion


        #region 设置风格

        /// <summary>
        /// 判断风格是否相等
        /// </summary>
        private bool StyleEqual(GeoStyle style1, GeoStyle style2)
        {
            // Compares two GeoStyles field by field, using Toolkit.IsZero on differences for
            // numeric fields and == for colours and the back-opaque flag; only the marker size's
            // width is compared, not its height. Used by the GeoStyleChanged handler to skip
            // updates when nothing changed.
            if (Toolkit.IsZero(style1.MarkerSymbolID - style2.MarkerSymbolID))
            {
                Size2D size2D1 = style1.MarkerSize;
                if (Toolkit.IsZero(size2D1.Width - style2.MarkerSize.Width) &&
                    Toolkit.IsZero(style1.MarkerAngle - style2.MarkerAngle) &&
                    Toolkit.IsZero(style1.LineWidth - style2.LineWidth) &&
                    Toolkit.IsZero(style1.LineSymbolID - style2.LineSymbolID) &&
                    style1.LineColor == style2.LineColor &&
                    Toolkit.IsZero(style1.FillSymbolID - style2.FillSymbolID) &&
                    Toolkit.IsZero(style1.FillOpaqueRate - style2.FillOpaqueRate) &&
                    Toolkit.IsZero(style1.FillGradientOffsetRatioY - style2.FillGradientOffsetRatioY) &&
                    Toolkit.IsZero(style1.FillGradientOffsetRatioX - style2.FillGradientOffsetRatioX) &&
                    Toolkit.IsZero((int)style1.FillGradientMode - (int)style2.FillGradientMode) &&
                    Toolkit.IsZero(style1.FillGradientAngle - style2.FillGradientAngle) &&
                    style1.FillForeColor == style2.FillForeColor &&
                    style1.FillBackOpaque == style2.FillBackOpaque &&
                    style1.FillBackColor == style2.FillBackColor)
                {
                    return true;
                }
            }
            return false;
        }

        //域设置自定义风格 改变专题图项样式
        private void m_symbolStylePickerDropDown_GeoStyleChanged(object sender, GeoStyleChangedEventArgs e)
        {
            // Raised by the symbol dialog while it is open. The first selected item's style is
            // compared with the dialog's; when they differ, every listed property is copied onto
            // each selected item's style, the control refreshes and the range event fires.
            try
            {
                DataGridViewRow row = m_dataGridViewThemeItems.SelectedRows[0];
                GeoStyle geoStyle = null;
                geoStyle = m_themeRange[row.Index].Style;
                if (!StyleEqual(geoStyle, e.GeoStyle))
                {
                    GeoStyle geoStyle1 = null;
                    foreach (DataGridViewRow rowObjcet in m_dataGridViewThemeItems.SelectedRows)
                    {
                        geoStyle1 = m_themeRange[rowObjcet.Index].Style;
                        // Each conditional yields the dialog's value in both branches, taken when
                        // different and kept when already equal, so every listed property ends up
                        // equal to e.GeoStyle's on all selected items.
                        geoStyle1.FillBackColor = geoStyle1.FillBackColor != e.GeoStyle.FillBackColor ? e.GeoStyle.FillBackColor : geoStyle1.FillBackColor;
                        geoStyle1.FillBackOpaque = geoStyle1.FillBackOpaque != e.GeoStyle.FillBackOpaque ? e.GeoStyle.FillBackOpaque : geoStyle1.FillBackOpaque;
                        geoStyle1.FillForeColor = geoStyle1.FillForeColor != e.GeoStyle.FillForeColor ? e.GeoStyle.FillForeColor : geoStyle1.FillForeColor;
                        geoStyle1.FillGradientAngle = geoStyle1.FillGradientAngle != e.GeoStyle.FillGradientAngle ? e.GeoStyle.FillGradientAngle : geoStyle1.FillGradientAngle;
                        geoStyle1.FillGradientMode = geoStyle1.FillGradientMode != e.GeoStyle.FillGradientMode ? e.GeoStyle.FillGradientMode : geoStyle1.FillGradientMode;
                        geoStyle1.FillGradientOffsetRatioX = geoStyle1.FillGradientOffsetRatioX != e.GeoStyle.FillGradientOffsetRatioX ? e.GeoStyle.FillGradientOffsetRatioX : geoStyle1.FillGradientOffsetRatioX;
                        geoStyle1.FillGradientOffsetRatioY = geoStyle1.FillGradientOffsetRatioY != e.GeoStyle.FillGradientOffsetRatioY ? e.GeoStyle.FillGradientOffsetRatioY : geoStyle1.FillGradientOffsetRatioY;
                        geoStyle1.FillOpaqueRate = geoStyle1.FillOpaqueRate != e.GeoStyle.FillOpaqueRate ? e.GeoStyle.FillOpaqueRate : geoStyle1.FillOpaqueRate;
                        geoStyle1.FillSymbolID = geoStyle1.FillSymbolID != e.GeoStyle.FillSymbolID ? e.GeoStyle.FillSymbolID : geoStyle1.FillSymbolID;
                        geoStyle1.LineColor = geoStyle1.LineColor != e.GeoStyle.LineColor ? e.GeoStyle.LineColor : geoStyle1.LineColor;
                        geoStyle1.LineSymbolID = geoStyle1.LineSymbolID != e.GeoStyle.LineSymbolID ? e.GeoStyle.LineSymbolID : geoStyle1.LineSymbolID;
                        geoStyle1.LineWidth = geoStyle1.LineWidth != e.GeoStyle.LineWidth ? e.GeoStyle.LineWidth : geoStyle1.LineWidth;
                        geoStyle1.MarkerAngle = geoStyle1.MarkerAngle != e.GeoStyle.MarkerAngle ? e.GeoStyle.MarkerAngle : geoStyle1.MarkerAngle;
                        geoStyle1.MarkerSize = geoStyle1.MarkerSize != e.GeoStyle.MarkerSize ? e.GeoStyle.MarkerSize : geoStyle1.MarkerSize;
                        geoStyle1.MarkerSymbolID = geoStyle1.MarkerSymbolID != e.GeoStyle.MarkerSymbolID ? e.GeoStyle.MarkerSymbolID : geoStyle1.MarkerSymbolID;
                    }
                    this.Refresh();
                    //专题图项发生改变时
                    if (ThemeRangeItemChangedEvent != null)
                    {
                        ThemeRangeItemChangedEvent(m_dataGridViewThemeItems, new EventArgs());
                    }
                }
            }
            catch 
            {
            }
        }
        #endregion


        #region 鼠标事件

        //分类表格中显示风格的列单击事件
        private void m_dataGridViewThemeItems_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Routes a cell click to the handler for the theme type; only the visibility column,
            // and for grid themes also the style column, reacts.
            try
            {
                //分区专题图
                if (m_theme != null)
                {
                    switch(m_theme.Type )
                    {
                        case ThemeType.Range:
                            ThemeRange_CellClick(e.ColumnIndex, e.RowIndex);
                            break;
                        case ThemeType.Label:
                            Themelabel_CellClick(e.ColumnIndex, e.RowIndex);
                            break;
                        case ThemeType.GridRange:
                            ThemeGridRange_CellClick(e.ColumnIndex, e.RowIndex);
                            break;
                    }
                }
            }
            catch
            {
            }
        }

        //对于Theme
        private void ThemeRange_CellClick(int nColumnIndex, int nRowIndex)
        {
            try
            {
                // Clicking a visibility cell flips that item's IsVisible, repaints the cell, syncs
                // the toolbar button to the new state and raises the change event.
                if (nColumnIndex == m_nVisibleColumn)//可见性声明列 
                {
                    ThemeRangeItem item = m_themeRange[nRowIndex];//用专题图的中属性列表来声明
                    if (item != null)
                    {
                        item.IsVisible = !item.IsVisible;
                        m_dataGridViewThemeItems.InvalidateCell(nColumnIndex, nRowIndex);
                        m_toolStripButtonVisible.Checked = item.IsVisible;

                        if (ThemeRangeItemChangedEvent != null)
                        {
                            ThemeRangeItemChangedEvent(m_dataGridViewThemeItems, new EventArgs());
                        }
                    }
                }
            }
            catch
            {
            }
        }

        //对于标签专题图
        private void Themelabel_CellClick(int nColumnIndex, int nRowIndex)
        {
            // Toggles a label item's visibility from its visibility cell and keeps the toolbar
            // button in step with the new state.
            try
            {
                if (nColumnIndex == m_nVisibleColumn)
                {
                    ThemeLabelItem item = m_themeLabel[nRowIndex];
                    item.IsVisible = !item.IsVisible;
                    m_dataGridViewThemeItems.InvalidateCell(nColumnIndex, nRowIndex);
                    m_toolStripButtonVisible.Checked = item.IsVisible;

                    if (ThemeLabelItemChangedEvent != null)
                    {
                        ThemeLabelItemChangedEvent(m_dataGridViewThemeItems, new EventArgs());
                    }
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Spreads picker edits from the first selected label item to the rest of the selection. A
        /// property counts as changed when the first item's value differs from the m_oldTextStyle
        /// snapshot; changed properties are copied to every selected item, the rest keep each
        /// item's own value. Example: making text bold copies Bold everywhere while differing font
        /// names stay as they were.
        /// </summary>
        void m_textStylePickerDropDown_TextStyleChanged(object sender, TextStyleChangedEventArgs e)
        {
            try
            {
                DataGridViewRow row = m_dataGridViewThemeItems.SelectedRows[0];
                ThemeLabelItem item = m_themeLabel[row.Index];
                ThemeLabelItem itemTemp = null;
                foreach (DataGridViewRow rowObjcet in m_dataGridViewThemeItems.SelectedRows)
                {
                    itemTemp = m_themeLabel[rowObjcet.Index];
                    itemTemp.Style.Alignment = item.Style.Alignment != m_oldTextStyle.Alignment ? item.Style.Alignment : itemTemp.Style.Alignment;
                    itemTemp.Style.BackColor = item.Style.BackColor != m_oldTextStyle.BackColor ? item.Style.BackColor : itemTemp.Style.BackColor;
                    itemTemp.Style.BackOpaque = item.Style.BackOpaque != m_oldTextStyle.BackOpaque ? item.Style.BackOpaque : itemTemp.Style.BackOpaque;
                    itemTemp.Style.Bold = item.Style.Bold != m_oldTextStyle.Bold ? item.Style.Bold : itemTemp.Style.Bold;
                    itemTemp.Style.FontHeight = item.Style.FontHeight != m_oldTextStyle.FontHeight ? item.Style.FontHeight : itemTemp.Style.FontHeight;
                    itemTemp.Style.FontName = item.Style.FontName != m_oldTextStyle.FontName ? item.Style.FontName : itemTemp.Style.FontName;
                    itemTemp.Style.FontScale = item.Style.FontScale != m_oldTextStyle.FontScale ? item.Style.FontScale : itemTemp.Style.FontScale;
                    itemTemp.Style.FontWidth = item.Style.FontWidth != m_oldTextStyle.FontWidth ? item.Style.FontWidth : itemTemp.Style.FontWidth;
                    itemTemp.Style.ForeColor = item.Style.ForeColor != m_oldTextStyle.ForeColor ? item.Style.ForeColor : itemTemp.Style.ForeColor;
                    itemTemp.Style.IsSizeFixed = item.Style.IsSizeFixed != m_oldTextStyle.IsSizeFixed ? item.Style.IsSizeFixed : itemTemp.Style.IsSizeFixed;
                    itemTemp.Style.Italic = item.Style.Italic != m_oldTextStyle.Italic ? item.Style.Italic : itemTemp.Style.Italic;
                    itemTemp.Style.ItalicAngle = item.Style.ItalicAngle != m_oldTextStyle.ItalicAngle ? item.Style.ItalicAngle : itemTemp.Style.ItalicAngle;
                    itemTemp.Style.OpaqueRate = item.Style.OpaqueRate != m_oldTextStyle.OpaqueRate ? item.Style.OpaqueRate : itemTemp.Style.OpaqueRate;
                    itemTemp.Style.Outline = item.Style.Outline != m_oldTextStyle.Outline ? item.Style.Outline : itemTemp.Style.Outline;
                    itemTemp.Style.Rotation = item.Style.Rotation != m_oldTextStyle.Rotation ? item.Style.Rotation : itemTemp.Style.Rotation;
                    itemTemp.Style.Shadow = item.Style.Shadow != m_oldTextStyle.Shadow ? item.Style.Shadow : itemTemp.Style.Shadow;
                    itemTemp.Style.Strikeout = item.Style.Strikeout != m_oldTextStyle.Strikeout ? item.Style.Strikeout : itemTemp.Style.Strikeout;
                    itemTemp.Style.Underline = item.Style.Underline != m_oldTextStyle.Underline ? item.Style.Underline : itemTemp.Style.Underline;
                    itemTemp.Style.Weight = item.Style.Weight != m_oldTextStyle.Weight ? item.Style.Weight : itemTemp.Style.Weight;
                }

                // The snapshot is disposed and replaced with a copy of the event's style, so the
                // next change is compared with the latest state rather than the state when the
                // picker opened.
                m_oldTextStyle.Dispose();
                m_oldTextStyle = new TextStyle(e.TextStyle);
                if (ThemeLabelItemChangedEvent!=null)
                {
                    // The picker and its TextStyleChangedEventArgs are passed on unchanged as
                    // sender and arguments.
                    ThemeLabelItemChangedEvent(sender, e);
                }
            }
            catch 
            {
            }
        }

        //对于Grid
        private void ThemeGridRange_CellClick(int nColumnIndex, int nRowIndex)
        {
            // Visibility cells toggle as for the other themes. Style cells count clicks per row:
            // the first click on a row records it with a count of 1, and each even count on that
            // same row opens a colour drop-down. Example: clicking row 3 four times opens the
            // picker on the second and fourth clicks; a click on row 5 in between restarts the
            // count.
            try
            {
                ThemeGridRangeItem item = null;

                item = m_themeGridRange[nRowIndex];
                if (nColumnIndex == m_nVisibleColumn)//可见性声明列 
                {
                    if (item != null)
                    {
                        item.IsVisible = !item.IsVisible;
                        m_dataGridViewThemeItems.InvalidateCell(nColumnIndex, nRowIndex);
                        m_toolStripButtonVisible.Checked = item.IsVisible;

                        if (ThemeGridRangeItemChangedEvent != null)
                        {
                            ThemeGridRangeItemChangedEvent(m_dataGridViewThemeItems, new EventArgs());
                        }
                    }
                }
                else if (nColumnIndex == m_nStyleColumn)//风格列。
                {

                    if (m_selRowIndex == nRowIndex)
                    {
                        nCount++;
                        if (nCount % 2 == 0)
                        {
                            ColorDropDown dlgColor = new ColorDropDown(true);
                            dlgColor.Tag = item;
                            dlgColor.Color = item.Color;
                            dlgColor.ColorChanged += new EventHandler(colorDropDown_ColorChanged);
                            dlgColor.Show(Cursor.Position);
                        }

                    }
                    else
                    {
                        nCount = 1;
                        m_selRowIndex = nRowIndex;
                    }
                   
                }
            }
            catch
            {
            }
        }

        // 通过颜色下拉框改变栅格颜色值
        private void colorDropDown_ColorChanged(object sender, EventArgs e)
        {
            // Recolours the item stored in the drop-down's Tag, repaints the selected cells and
            // forwards the colour event args with the grid as sender.
            try
            {
                ColorDropDown dlgColor = sender as ColorDropDown;
                ThemeGridRangeItem item = dlgColor.Tag as ThemeGridRangeItem;
                item.Color = dlgColor.Color;
                foreach (DataGridViewCell cell in m_dataGridViewThemeItems.SelectedCells)
                {
                    m_dataGridViewThemeItems.InvalidateCell(cell);
                }
                if (ThemeGridRangeItemChangedEvent != null)
                {
                    ThemeGridRangeItemChangedEvent(m_dataGridViewThemeItems, e);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        //scroll状态时刷新
        private void m_dataGridViewThemeItems_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                // Overlays are placed from the first displayed row, so the whole grid is
                // invalidated to redraw them at their new positions after scrolling.
                m_dataGridViewThemeItems.Invalidate();
            }
            catch 
            {
            }
        }

        //专题图中风格项状态显示
        private void m_dataGridViewThemeItems_SelectionChanged(object sender, EventArgs e)
        {
            // Recomputes toolbar state from the selection: merge needs at least two contiguous
            // rows, split exactly one row accepted by CanSplitSelectedRow, the value box exactly
            // one row that is not the last, and the visibility button at least one row, its check
            // mirroring the first selected item.
            try
            {
                #region 可用性
                // In a grid with a single row this block is skipped, so the merge, split and value
                // controls keep whatever state they had.
                if (m_dataGridViewThemeItems.SelectedRows.Count > 0 && m_dataGridViewThemeItems.RowCount > 1)
                {
                    SortedList<int, int> rowIndexes = new SortedList<int, int>();
                    foreach (DataGridViewRow row in m_dataGridViewThemeItems.SelectedRows)
                    {
                        rowIndexes.Add(row.Index, row.Index);
                    }
                    m_toolStripButtonMerge.Enabled = true;
                    // Consecutive sorted indexes must differ by 1: rows 2, 3 and 5 fail at the
                    // step from 3 to 5 and disable merging.
                    for (int i = 0; i < rowIndexes.Count - 1; i++)
                    {
                        if (rowIndexes.Values[i + 1] - rowIndexes.Values[i] != 1)
                        {
                            m_toolStripButtonMerge.Enabled = false;
                            break;
                        }
                    }
                    if (rowIndexes.Count <= 1)
                    {
                        m_toolStripButtonMerge.Enabled = false;
                    }
                    // The && short-circuit runs CanSplitSelectedRow only for a single selection;
                    // when it runs it also refreshes the cached data extremes the split methods
                    // use.
                    m_toolStripButtonSplit.Enabled = m_dataGridViewThemeItems.SelectedRows.Count == 1 && CanSplitSelectedRow();
                    if (m_dataGridViewThemeItems.SelectedRows.Count == 1 && m_dataGridViewThemeItems.SelectedRows[0].Index != m_dataGridViewThemeItems.Rows.Count - 1)
                    {
                        m_numericUpDownMaxValue.Enabled = true;
                        // The value editors change the following item's caption, which the last
                        // row lacks, so the box is enabled only for other rows.
                        InitialNumericUpDownValue( m_dataGridViewThemeItems.SelectedRows[0].Index);
                    }
                    else if (m_dataGridViewThemeItems.SelectedRows.Count > 1)
                    {
                        m_numericUpDownMaxValue.Enabled = false;
                    }
                    else
                    {
                        m_numericUpDownMaxValue.Enabled = false;
                    }
                }
                #endregion

                #region 选择行

                if (m_dataGridViewThemeItems.SelectedRows != null && m_dataGridViewThemeItems.SelectedRows.Count == 1)
                {
                    // Loads the selected item's end again here, so a one-row grid, where the block
                    // above is skipped, still shows it.
                    InitialNumericUpDownValue(m_dataGridViewThemeItems.SelectedRows[0].Index);

                }
                #endregion

                #region 专题图项样式可见性不可见状态处理
                m_toolStripButtonVisible.Enabled = m_dataGridViewThemeItems.SelectedRows.Count >= 1;
                if (m_toolStripButtonVisible.Enabled)
                {
                    if (m_theme == null)
                    {
                        return;
                    }
                    switch (m_theme.Type)
                    {
                        case ThemeType.Range:
                            // The checked state follows the first entry of SelectedRows, even when
                            // several rows with different visibility are selected.
                            ThemeRangeItem item = m_themeRange[m_dataGridViewThemeItems.SelectedRows[0].Index];
                            m_toolStripButtonVisible.Checked = item.IsVisible;
                            break;
                        case ThemeType.Label:
                           ThemeLabelItem  item1 = m_themeLabel[m_dataGridViewThemeItems.SelectedRows[0].Index];
                           m_toolStripButtonVisible.Checked = item1.IsVisible;
                            break;
                        case ThemeType.GridRange:
                            ThemeGridRangeItem item2 = m_themeGridRange [m_dataGridViewThemeItems.SelectedRows[0].Index];
                            m_toolStripButtonVisible.Checked = item2.IsVisible;
                            break;
                    }
                }
                else
                {
                    m_toolStripButtonVisible.Checked = false;
                }
                #endregion

            }
            catch 
            {
            }
        }

        /// <summary>
        /// 对值初始化判断
        /// </summary>
        /// <param name="nIndex"></param>
        private void InitialNumericUpDownValue(int nIndex)
        {
            // Loads the end value of the item at the given row into the numeric box without it
            // counting as an edit, then clears any error icon. Values outside decimal's range,
            // such as the float or double maxima that open ends compare against, are not written
            // because Convert.ToDecimal would throw, and the box keeps its previous value.
            try
            {
                double dValue = 0;
                if (m_theme != null)
                {
                    switch (m_theme.Type)
                    {
                        case ThemeType.Range:
                            dValue = m_themeRange[nIndex].End;
                            break;
                        case ThemeType.Label:
                            dValue = m_themeLabel[nIndex].End;
                            break;
                        case ThemeType.GridRange:
                            dValue = m_themeGridRange[nIndex].End;
                            break;

                    }
                }

                if (dValue <= Convert.ToDouble(Decimal.MaxValue)
                    && dValue >= Convert.ToDouble(Decimal.MinValue))
                {
                    // The flag brackets the assignment so the ValueChanged event it raises
                    // synchronously is ignored by m_numericUpDownMaxValue_ValueChanged.
                    m_isSetValue = true;
                    m_numericUpDownMaxValue.Value = Convert.ToDecimal(dValue);
                    m_isSetValue = false;
                }
                if (m_errorProvider != null)
                {
                    m_errorProvider.Clear();
                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// 根据精度获取小数位数
        /// </summary>
        /// <param name="precision"></param>
        /// <returns></returns>
        private int GetDecimalPlacesFromPrecision(double precision)
        {
            // Matches precision against powers of ten from 0.1 to 0.00000001 with Toolkit.IsZero
            // on the difference; e.g. 0.001 gives 3, while 1, 0.5 or any other unmatched value
            // gives 0.
            int nDecimalPlaces = 0;
            if (Toolkit.IsZero(precision - 0.1))
            {
                nDecimalPlaces = 1;
            }
            else if (Toolkit.IsZero(precision - 0.01))
            {
                nDecimalPlaces = 2;
            }
            else if (Toolkit.IsZero(precision - 0.001))
            {
                nDecimalPlaces = 3;
            }
            else if (Toolkit.IsZero(precision - 0.0001))
            {
                nDecimalPlaces = 4;
            }
            else if (Toolkit.IsZero(precision - 0.00001))
            {
                nDecimalPlaces = 5;
            }
            else if (Toolkit.IsZero(precision - 0.000001))
            {
                nDecimalPlaces = 6;
            }
            else if (Toolkit.IsZero(precision - 0.0000001))
            {
                nDecimalPlaces = 7;
            }
            else if (Toolkit.IsZero(precision - 0.00000001))
            {
                nDecimalPlaces = 8;
            }
            return nDecimalPlaces;
        }

        private void m_dataGridViewThemeItems_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        //具体专题图项改变
        private void m_dataGridViewThemeItems_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Stores a caption edit on the item at the same index and raises the change event,
            // only for non-empty text that differs from the stored caption, so code that copies a
            // caption into the cell raises nothing. A null cell value makes ToString throw and the
            // catch drops the edit.
            try
            {
                if (e.ColumnIndex == m_nCaptionColumn)
                {
                    string strValue = m_dataGridViewThemeItems[e.ColumnIndex, e.RowIndex].Value.ToString();
                    if (strValue.Length > 0)
                    {
                        if (m_theme != null)
                        {
                            switch (m_theme.Type )
                            {
                                case ThemeType.Range:
                                    if (!m_themeRange[e.RowIndex].Caption.Equals(strValue))
                                    {
                                        m_themeRange[e.RowIndex].Caption = strValue;
                                        if (ThemeRangeItemChangedEvent != null)
                                        {
                                            ThemeRangeItemChangedEvent(m_dataGridViewThemeItems, new EventArgs());
                                        }
                                    }
                                    break;
                                case ThemeType.Label:
                                    if (!m_themeLabel[e.RowIndex].Caption.Equals(strValue))
                                    {
                                        m_themeLabel[e.RowIndex].Caption = strValue;
                                        if (ThemeLabelItemChangedEvent != null)
                                        {
                                            ThemeLabelItemChangedEvent(m_dataGridViewThemeItems, new EventArgs());
                                        }
                                    }
                                    break;
                                case ThemeType.GridRange:
                                    if (!m_themeGridRange[e.RowIndex].Caption.Equals(strValue))
                                    {
                                        m_themeGridRange[e.RowIndex].Caption = strValue;
                                        if (ThemeGridRangeItemChangedEvent != null)
                                        {
                                            ThemeGridRangeItemChangedEvent(m_dataGridViewThemeItems, e);
                                        }
                                    }
                                    break;
                            }

                        }
                    }
                }
            }
            catch 
            {
            }
        }

        private void m_dataGridViewThemeItems_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // On each mouse release the context menu's merge and split entries copy the
                // enabled state of the toolbar buttons, which SelectionChanged keeps current.
                m_ToolStripMenuItemMegre.Enabled = m_toolStripButtonMerge.Enabled;
                m_ToolStripMenuItemSplit.Enabled = m_toolStripButtonSplit.Enabled;
            }
            catch 
            {
            }
        }


        private void m_dataGridViewThemeItems_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
        }
        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// Disposes the designer container, which owns the components created with it such as the
        /// context menu and toolbar, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a toolbar at the top, the value label and numeric box below it, and a
        /// full-row-select grid anchored to fill the rest, without row headers and with no
        /// user-added or deleted rows. The context menu entries reuse the toolbar click handlers,
        /// and all grid events used by the class are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_dataGridViewThemeItems = new System.Windows.Forms.DataGridView();
            this.m_contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemMegre = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSplit = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemModifyStyle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripOperation = new UIToolStrip(this.components);
            this.m_toolStripButtonMerge = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSplit = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonVisible = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonStyle = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_labelMaxValue = new UILabel();
            this.m_numericUpDownMaxValue = new NumericUpDownAutoPlaces();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewThemeItems)).BeginInit();
            this.m_contextMenuStrip.SuspendLayout();
            this.m_toolStripOperation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownMaxValue)).BeginInit();
            this.SuspendLayout();
            // 
            // m_dataGridViewThemeItems
            // 
            this.m_dataGridViewThemeItems.AllowUserToAddRows = false;
            this.m_dataGridViewThemeItems.AllowUserToDeleteRows = false;
            this.m_dataGridViewThemeItems.AllowUserToResizeRows = false;
            this.m_dataGridViewThemeItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridViewThemeItems.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dataGridViewThemeItems.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.m_dataGridViewThemeItems.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewThemeItems.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewThemeItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewThemeItems.ContextMenuStrip = this.m_contextMenuStrip;
            this.m_dataGridViewThemeItems.Location = new System.Drawing.Point(0, 55);
            this.m_dataGridViewThemeItems.Name = "m_dataGridViewThemeItems";
            this.m_dataGridViewThemeItems.RowHeadersVisible = false;
            this.m_dataGridViewThemeItems.RowTemplate.Height = 23;
            this.m_dataGridViewThemeItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewThemeItems.Size = new System.Drawing.Size(214, 315);
            this.m_dataGridViewThemeItems.TabIndex = 3;
            this.m_dataGridViewThemeItems.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.m_dataGridViewThemeItems_CellBeginEdit);
            this.m_dataGridViewThemeItems.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridViewThemeItems_CellClick);
            this.m_dataGridViewThemeItems.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridViewThemeItems_CellDoubleClick);
            this.m_dataGridViewThemeItems.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridViewThemeItems_CellEndEdit);
            this.m_dataGridViewThemeItems.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridViewThemeItems_CellValueChanged);
            this.m_dataGridViewThemeItems.Scroll += new System.Windows.Forms.ScrollEventHandler(this.m_dataGridViewThemeItems_Scroll);
            this.m_dataGridViewThemeItems.SelectionChanged += new System.EventHandler(this.m_dataGridViewThemeItems_SelectionChanged);
            this.m_dataGridViewThemeItems.Paint += new System.Windows.Forms.PaintEventHandler(this.m_dataGridViewThemeItems_Paint);
            this.m_dataGridViewThemeItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dataGridViewThemeItems_MouseUp);
            // 
            // m_contextMenuStrip
            // 
            this.m_contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMegre,
            this.m_ToolStripMenuItemSplit,
            this.m_ToolStripMenuItemModifyStyle});
            this.m_contextMenuStrip.Name = "m_contextMenuStrip";
            this.m_contextMenuStrip.Size = new System.Drawing.Size(145, 70);
            // 
            // m_ToolStripMenuItemMegre
            // 
            this.m_ToolStripMenuItemMegre.Name = "m_ToolStripMenuItemMegre";
            this.m_ToolStripMenuItemMegre.Size = new System.Drawing.Size(144, 22);
            this.m_ToolStripMenuItemMegre.Text = "Megre";
            this.m_ToolStripMenuItemMegre.Click += new System.EventHandler(this.m_toolStripButtonMerge_Click);
            // 
            // m_ToolStripMenuItemSplit
            // 
            this.m_ToolStripMenuItemSplit.Name = "m_ToolStripMenuItemSplit";
            this.m_ToolStripMenuItemSplit.Size = new System.Drawing.Size(144, 22);
            this.m_ToolStripMenuItemSplit.Text = "Split";
            this.m_ToolStripMenuItemSplit.Click += new System.EventHandler(this.m_toolStripButtonSplit_Click);
            // 
            // m_ToolStripMenuItemModifyStyle
            // 
            this.m_ToolStripMenuItemModifyStyle.Name = "m_ToolStripMenuItemModifyStyle";
            this.m_ToolStripMenuItemModifyStyle.Size = new System.Drawing.Size(144, 22);
            this.m_ToolStripMenuItemModifyStyle.Text = "ModifyStyle";
            this.m_ToolStripMenuItemModifyStyle.Click += new System.EventHandler(this.m_toolStripButtonStyle_Click);
            // 
            // m_toolStripOperation
            // 
            this.m_toolStripOperation.AutoSize = false;
            this.m_toolStripOperation.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStripOperation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonMerge,
            this.m_toolStripButtonSplit,
            this.m_toolStripSeparator2,
            this.m_toolStripButtonVisible,
            this.m_toolStripButtonStyle,
            this.m_toolStripSeparator1});
            this.m_toolStripOperation.Location = new System.Drawing.Point(0, 0);
            this.m_toolStripOperation.Name = "m_toolStripOperation";
            this.m_toolStripOperation.Size = new System.Drawing.Size(214, 25);
            this.m_toolStripOperation.TabIndex = 0;
            // 
            // m_toolStripButtonMerge
            // 
            this.m_toolStripButtonMerge.AutoToolTip = false;
            this.m_toolStripButtonMerge.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonMerge.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonMerge.Name = "m_toolStripButtonMerge";
            this.m_toolStripButtonMerge.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonMerge.Text = "Mege";
            this.m_toolStripButtonMerge.Click += new System.EventHandler(this.m_toolStripButtonMerge_Click);
            // 
            // m_toolStripButtonSplit
            // 
            this.m_toolStripButtonSplit.AutoToolTip = false;
            this.m_toolStripButtonSplit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSplit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSplit.Name = "m_toolStripButtonSplit";
            this.m_toolStripButtonSplit.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonSplit.Text = "Split";
            this.m_toolStripButtonSplit.Click += new System.EventHandler(this.m_toolStripButtonSplit_Click);
            // 
            // m_toolStripSeparator2
            // 
            this.m_toolStripSeparator2.Name = "m_toolStripSeparator2";
            this.m_toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // m_toolStripButtonVisible
            // 
            this.m_toolStripButtonVisible.AutoToolTip = false;
            this.m_toolStripButtonVisible.CheckOnClick = true;
            this.m_toolStripButtonVisible.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonVisible.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonVisible.Name = "m_toolStripButtonVisible";
            this.m_toolStripButtonVisible.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonVisible.Text = "Visible";
            this.m_toolStripButtonVisible.Click += new System.EventHandler(this.m_toolStripButtonVisible_Click);
            // 
            // m_toolStripButtonStyle
            // 
            this.m_toolStripButtonStyle.AutoToolTip = false;
            this.m_toolStripButtonStyle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonStyle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonStyle.Name = "m_toolStripButtonStyle";
            this.m_toolStripButtonStyle.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonStyle.Text = "Style";
            this.m_toolStripButtonStyle.Click += new System.EventHandler(this.m_toolStripButtonStyle_Click);
            // 
            // m_toolStripSeparator1
            // 
            this.m_toolStripSeparator1.Name = "m_toolStripSeparator1";
            this.m_toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // m_labelMaxValue
            // 
            this.m_labelMaxValue.AutoSize = true;
            this.m_labelMaxValue.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMaxValue.Location = new System.Drawing.Point(3, 30);
            this.m_labelMaxValue.Name = "m_labelMaxValue";
            this.m_labelMaxValue.Size = new System.Drawing.Size(41, 12);
            this.m_labelMaxValue.TabIndex = 1;
            this.m_labelMaxValue.Text = "Value:";
            // 
            // m_numericUpDownMaxValue
            // 
            this.m_numericUpDownMaxValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownMaxValue.Location = new System.Drawing.Point(93, 30);
            this.m_numericUpDownMaxValue.Maximum = new decimal(new int[] {
            1569325056,
            23283064,
            0,
            0});
            this.m_numericUpDownMaxValue.Minimum = new decimal(new int[] {
            1569325056,
            23283064,
            0,
            -2147483648});
            this.m_numericUpDownMaxValue.Name = "m_numericUpDownMaxValue";
            this.m_numericUpDownMaxValue.Size = new System.Drawing.Size(118, 21);
            this.m_numericUpDownMaxValue.TabIndex = 2;
            this.m_numericUpDownMaxValue.ValueChanged += new System.EventHandler(this.m_numericUpDownMaxValue_ValueChanged);
            // 
            // ThemeItemsManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_numericUpDownMaxValue);
            this.Controls.Add(this.m_labelMaxValue);
            this.Controls.Add(this.m_toolStripOperation);
            this.Controls.Add(this.m_dataGridViewThemeItems);
            this.Name = "ThemeItemsManager";
            this.Size = new System.Drawing.Size(214, 373);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewThemeItems)).EndInit();
            this.m_contextMenuStrip.ResumeLayout(false);
            this.m_toolStripOperation.ResumeLayout(false);
            this.m_toolStripOperation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownMaxValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
