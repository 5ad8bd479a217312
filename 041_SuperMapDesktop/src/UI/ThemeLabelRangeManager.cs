/*
 * Edits the ranges of a label theme. A virtual-mode grid shows one row per theme item with its
 * caption, and a visibility icon is painted over the grid's left edge. Beside the grid, a column
 * of numeric editors shows the break value between neighbouring visible rows. Assigning ThemeLabel
 * makes the outer ranges open-ended, records the inner bounds and rebuilds the rows.
 * ShowRangeTextBox repositions a pool of editors whenever the grid loads, scrolls, resizes, zooms
 * or changes rows. Editing a break, merging or splitting rows, toggling visibility, editing a
 * caption or applying a text style writes to the theme items and raises ThemeLabelItemChanged, and
 * the code relies on grid row i matching theme item i.
 */
namespace SuperMap.Desktop.UI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using SuperMap.Data;
    using SuperMap.Desktop.Properties;
    using SuperMap.Mapping;
    using Resources = SuperMap.Desktop.Properties.Resources;

    internal class ThemeLabelRangeManager : UIUserControl
    {
        /// <summary>
        /// Inner bounds of the theme, captured only in the ThemeLabel setter: the End of the first
        /// item and the Start of the last item. They stand in for the open ends when splitting and
        /// decide whether the outer rows may be split.
        /// </summary>
        private double m_minValue;
        private double m_maxValue;
        private IContainer components;
        private UIToolStrip m_toolStrip;
        private ToolStripButton m_toolStripButtonMerge;
        private ToolStripButton m_toolStripButtonSplit;
        private ToolStripButton m_toolStripButtonStyle;
        private ToolStripSeparator m_toolStripSeparator1;
        private ToolStripSeparator m_toolStripSeparator2;
        private SplitContainer m_splitContainer;
        private DataGridView m_dataGridViewRange;
        private UIPanel m_panelRangeEdit;
        /// <summary>
        /// Zoom factor per wheel notch. Zoom multiplies by Ratio times the notch count, so two
        /// notches scale by 2.1 rather than by 1.05 squared.
        /// </summary>
        private static float Ratio = 1.05F;
        /// <summary>
        /// Row height bounds for Zoom; MinRowHeight is also the starting row height, set in the
        /// constructor.
        /// </summary>
        private static int MinRowHeight = 35;
        private static int MaxRowHeight = 100;
        /// <summary>
        /// Zoomed cell fonts are capped at this multiple of the control's font size, for example 9
        /// * 3 = 27 points.
        /// </summary>
        private static float FontRatio = 3;
        private ToolStripButton m_toolStripButtonVisible;
        private DataGridViewTextBoxColumn m_columnRange;

        /// <summary>
        /// Pool of break-value editors hosted in the right-hand panel. Editors are added when more
        /// rows become visible and hidden, never removed, when fewer are.
        /// </summary>
        private System.Collections.Generic.List<NumericUpDownAutoPlaces> m_rangeValues;
        private TextStylePickerDropDown m_textStylePickerDropDown;
        private ThemeLabelItemChangedEventHanlder m_themeLabelItemChanged;
        /// <summary>
        /// Snapshot of the style being edited, taken when the style drop-down opens and replaced
        /// after each change, so only properties the user actually changed are copied to the other
        /// selected rows.
        /// </summary>
        private SuperMap.Data.TextStyle m_oldTextStyle;
        /// <summary>
        /// Composite format for captions, with {0} as the range start and {1} as the range end;
        /// when null, captions are patched by text replacement instead.
        /// </summary>
        private string m_labelFormat;

        /// <summary>
        /// Used by the wheel handler to test whether a key is held down; a negative result means
        /// the key is down.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = false)]
        private static extern short GetKeyState(int nVirtKey);

		/// <summary>
		/// Disposes the designer-created components; the text style drop-down and the editor pool
		/// are not released here.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout: a toolbar across the top, then a split container holding the grid on
		/// the left and the editor panel on the right. The grid has one fill column, no headers and
		/// full-row selection, and runs in virtual mode, so its text comes from CellValueNeeded and
		/// edits go back through CellValuePushed. Its remaining handlers are attached in the
		/// constructor.
		/// </summary>
		private void InitializeComponent()
		{
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.m_toolStrip = new UIToolStrip();
            this.m_toolStripButtonMerge = new ToolStripButton();
            this.m_toolStripButtonSplit = new ToolStripButton();
            this.m_toolStripSeparator2 = new ToolStripSeparator();
            this.m_toolStripButtonStyle = new ToolStripButton();
            this.m_toolStripSeparator1 = new ToolStripSeparator();
            this.m_toolStripButtonVisible = new ToolStripButton();
            this.m_splitContainer = new SplitContainer();
            this.m_dataGridViewRange = new DataGridView();
            this.m_columnRange = new DataGridViewTextBoxColumn();
            this.m_panelRangeEdit = new UIPanel();
            this.m_toolStrip.SuspendLayout();
            this.m_splitContainer.Panel1.SuspendLayout();
            this.m_splitContainer.Panel2.SuspendLayout();
            this.m_splitContainer.SuspendLayout();
            ((ISupportInitialize)(this.m_dataGridViewRange)).BeginInit();
            this.SuspendLayout();
            // 
            // m_toolStrip
            // 
            this.m_toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.m_toolStrip.Items.AddRange(new ToolStripItem[] {
            this.m_toolStripButtonMerge,
            this.m_toolStripButtonSplit,
            this.m_toolStripSeparator2,
            this.m_toolStripButtonStyle,
            this.m_toolStripSeparator1,
            this.m_toolStripButtonVisible});
            this.m_toolStrip.Location = new System.Drawing.Point(0, 0);
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.Size = new System.Drawing.Size(295, 25);
            this.m_toolStrip.TabIndex = 0;
            // 
            // m_toolStripButtonMerge
            // 
            this.m_toolStripButtonMerge.AutoToolTip = false;
            this.m_toolStripButtonMerge.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonMerge.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonMerge.Name = "m_toolStripButtonMerge";
            this.m_toolStripButtonMerge.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonMerge.Text = "Merge";
            this.m_toolStripButtonMerge.ToolTipText = "合并";
            this.m_toolStripButtonMerge.Click += new System.EventHandler(this.m_toolStripButtonMerge_Click);
            // 
            // m_toolStripButtonSplit
            // 
            this.m_toolStripButtonSplit.AutoToolTip = false;
            this.m_toolStripButtonSplit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSplit.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonSplit.Name = "m_toolStripButtonSplit";
            this.m_toolStripButtonSplit.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonSplit.Text = "Split";
            this.m_toolStripButtonSplit.ToolTipText = "拆分";
            this.m_toolStripButtonSplit.Click += new System.EventHandler(this.m_toolStripButtonSplit_Click);
            // 
            // m_toolStripSeparator2
            // 
            this.m_toolStripSeparator2.Name = "m_toolStripSeparator2";
            this.m_toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // m_toolStripButtonStyle
            // 
            this.m_toolStripButtonStyle.AutoToolTip = false;
            this.m_toolStripButtonStyle.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonStyle.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonStyle.Name = "m_toolStripButtonStyle";
            this.m_toolStripButtonStyle.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonStyle.Text = "Style";
            this.m_toolStripButtonStyle.ToolTipText = "标注样式设置";
            this.m_toolStripButtonStyle.Click += new System.EventHandler(this.m_toolStripButtonStyle_Click);
            // 
            // m_toolStripSeparator1
            // 
            this.m_toolStripSeparator1.Name = "m_toolStripSeparator1";
            this.m_toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // m_toolStripButtonVisible
            // 
            this.m_toolStripButtonVisible.AutoToolTip = false;
            this.m_toolStripButtonVisible.CheckOnClick = true;
            this.m_toolStripButtonVisible.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonVisible.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonVisible.Name = "m_toolStripButtonVisible";
            this.m_toolStripButtonVisible.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonVisible.Text = "Visible";
            this.m_toolStripButtonVisible.Click += new System.EventHandler(this.m_toolStripButtonVisible_Click);
            // 
            // m_splitContainer
            // 
            this.m_splitContainer.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.m_splitContainer.Location = new System.Drawing.Point(3, 28);
            this.m_splitContainer.Name = "m_splitContainer";
            // 
            // m_splitContainer.Panel1
            // 
            this.m_splitContainer.Panel1.Controls.Add(this.m_dataGridViewRange);
            // 
            // m_splitContainer.Panel2
            // 
            this.m_splitContainer.Panel2.Controls.Add(this.m_panelRangeEdit);
            this.m_splitContainer.Size = new System.Drawing.Size(289, 300);
            this.m_splitContainer.SplitterDistance = 180;
            this.m_splitContainer.TabIndex = 8;
            // 
            // m_dataGridViewRange
            // 
            this.m_dataGridViewRange.AllowUserToAddRows = false;
            this.m_dataGridViewRange.AllowUserToDeleteRows = false;
            this.m_dataGridViewRange.AllowUserToResizeColumns = false;
            this.m_dataGridViewRange.AllowUserToResizeRows = false;
            this.m_dataGridViewRange.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dataGridViewRange.BorderStyle = BorderStyle.None;
            this.m_dataGridViewRange.CausesValidation = false;
            this.m_dataGridViewRange.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
            this.m_dataGridViewRange.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            this.m_dataGridViewRange.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewRange.ColumnHeadersVisible = false;
            this.m_dataGridViewRange.Columns.AddRange(new DataGridViewColumn[] {
            this.m_columnRange});
            this.m_dataGridViewRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dataGridViewRange.Location = new System.Drawing.Point(0, 0);
            this.m_dataGridViewRange.Name = "m_dataGridViewRange";
            this.m_dataGridViewRange.RowHeadersVisible = false;
            this.m_dataGridViewRange.RowHeadersWidth = 4;
            this.m_dataGridViewRange.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.m_dataGridViewRange.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dataGridViewRange.RowTemplate.Height = 23;
            this.m_dataGridViewRange.ScrollBars = ScrollBars.Vertical;
            this.m_dataGridViewRange.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewRange.ShowCellErrors = false;
            this.m_dataGridViewRange.ShowCellToolTips = false;
            this.m_dataGridViewRange.ShowEditingIcon = false;
            this.m_dataGridViewRange.ShowRowErrors = false;
            this.m_dataGridViewRange.Size = new System.Drawing.Size(180, 300);
            this.m_dataGridViewRange.StandardTab = true;
            this.m_dataGridViewRange.TabIndex = 7;
            this.m_dataGridViewRange.VirtualMode = true;
            this.m_dataGridViewRange.CellValueNeeded += new DataGridViewCellValueEventHandler(this.m_dataGridViewRange_CellValueNeeded);
            this.m_dataGridViewRange.CellValuePushed += new DataGridViewCellValueEventHandler(this.m_dataGridViewRange_CellValuePushed);
            // 
            // m_columnRange
            // 
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.m_columnRange.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_columnRange.HeaderText = "";
            this.m_columnRange.Name = "m_columnRange";
            // 
            // m_panelRangeEdit
            // 
            this.m_panelRangeEdit.BackColor = System.Drawing.Color.Transparent;
            this.m_panelRangeEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelRangeEdit.Location = new System.Drawing.Point(0, 0);
            this.m_panelRangeEdit.Name = "m_panelRangeEdit";
            this.m_panelRangeEdit.Size = new System.Drawing.Size(105, 300);
            this.m_panelRangeEdit.TabIndex = 9;
            // 
            // ThemeLabelRangeManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.m_toolStrip);
            this.Controls.Add(this.m_splitContainer);
            this.Name = "ThemeLabelRangeManager";
            this.Size = new System.Drawing.Size(295, 331);
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            this.m_splitContainer.Panel1.ResumeLayout(false);
            this.m_splitContainer.Panel2.ResumeLayout(false);
            this.m_splitContainer.ResumeLayout(false);
            ((ISupportInitialize)(this.m_dataGridViewRange)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}

        /// <summary>
        /// Raised after any change to the theme items. Handlers receive whichever sender and event
        /// arguments the triggering UI event had, so subscribers should not rely on their type.
        /// </summary>
        public event ThemeLabelItemChangedEventHanlder ThemeLabelItemChanged
        {
            add
            {
                // Lock-free add: combine with a snapshot of the current delegate, and retry if
                // another thread replaced the field between the read and the CompareExchange.
                ThemeLabelItemChangedEventHanlder handler = this.m_themeLabelItemChanged;
                ThemeLabelItemChangedEventHanlder handler2;
                do
                {
                    handler2 = handler;
                    ThemeLabelItemChangedEventHanlder value2 = (ThemeLabelItemChangedEventHanlder)Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<ThemeLabelItemChangedEventHanlder>(ref this.m_themeLabelItemChanged, value2, handler2);
                }
                while (handler != handler2);
            }
            remove
            {
                // Same retry loop as add, using Delegate.Remove.
                ThemeLabelItemChangedEventHanlder handler = this.m_themeLabelItemChanged;
                ThemeLabelItemChangedEventHanlder handler2;
                do
                {
                    handler2 = handler;
                    ThemeLabelItemChangedEventHanlder value2 = (ThemeLabelItemChangedEventHanlder)Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<ThemeLabelItemChangedEventHanlder>(ref this.m_themeLabelItemChanged, value2, handler2);
                }
                while (handler != handler2);
            }
        }
        /// <summary>
        /// Designer setup has to run first so the buttons and grid exist before images, handlers
        /// and the row height are applied. m_themeLabel stays null until ThemeLabel is assigned,
        /// and most handlers then fail into their empty catch blocks.
        /// </summary>
        public ThemeLabelRangeManager()
		{
            this.InitializeComponent();
            this.ProcessUIImage();
            
            // Replaces the designer height of 23 before any rows exist, so every row starts at
            // MinRowHeight, the floor Zoom keeps.
            this.m_dataGridViewRange.RowTemplate.Height = MinRowHeight;
            this.m_dataGridViewRange.MouseWheel += new MouseEventHandler(m_dataGridViewRange_MouseWheel);
            this.m_dataGridViewRange.Scroll += new ScrollEventHandler(m_dataGridViewRange_Scroll);
            this.m_dataGridViewRange.CellBeginEdit += new DataGridViewCellCancelEventHandler(m_dataGridViewRange_CellBeginEdit);
            this.m_dataGridViewRange.SelectionChanged += new EventHandler(m_dataGridViewRange_SelectionChanged);
            this.m_dataGridViewRange.Paint += new PaintEventHandler(m_dataGridViewRange_Paint);
            this.m_dataGridViewRange.CellClick += new DataGridViewCellEventHandler(m_dataGridViewRange_CellClick);
            this.Load += new EventHandler(ThemeLabelRangeManager_Load);

            this.m_rangeValues = new System.Collections.Generic.List<NumericUpDownAutoPlaces>();
            this.m_themeLabel = null;

            this.m_textStylePickerDropDown = new TextStylePickerDropDown();
            this.m_textStylePickerDropDown.TextStyleChanged += new TextStyleChangedEventHandler(this.m_textStylePickerDropDown_TextStyleChanged);
            this.Resize += new EventHandler(ThemeLabelRangeManager_Resize);
        }
        
        /// <summary>
        /// Replaces the designer images and texts with resources. Any failure is swallowed, leaving
        /// the designer defaults in place.
        /// </summary>
        private void ProcessUIImage()
        {
            try
            {
                this.m_toolStripButtonMerge.Image = Resources.Image_ToolButton_MergeItems_16;
                this.m_toolStripButtonSplit.Image = Resources.Image_ToolButton_SplitItems_16;
                this.m_toolStripButtonStyle.Image = Resources.Image_TextStyle_16;
                this.m_toolStripButtonVisible.Image = Resources.Image_Visible_16;

                this.m_toolStripButtonMerge.Text = Resources.String_ToolBar_Merge;
                this.m_toolStripButtonSplit.Text = Resources.String_ToolBar_Split;
                this.m_toolStripButtonStyle.Text = CoreResources.String_TextStyle;
                this.m_toolStripButtonVisible.Text = CoreResources.String_toolStripButtonVisible;

                this.m_toolStripButtonMerge.ToolTipText = Resources.String_ToolBar_Merge;
                this.m_toolStripButtonSplit.ToolTipText = Resources.String_ToolBar_Split;
                this.m_toolStripButtonStyle.ToolTipText = CoreResources.String_TextStyle;
                this.m_toolStripButtonVisible.ToolTipText = CoreResources.String_toolStripButtonVisible;
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// The visible row count depends on the grid's client height, so the editor column is
        /// rebuilt after every resize.
        /// </summary>
        void ThemeLabelRangeManager_Resize(object sender, EventArgs e)
        {
            try
            {
                this.ShowRangeTextBox();
            }
            catch { }
        }

        /// <summary>
        /// Blocks in-place editing when the pointer is over the icon strip, 32 pixels wide, or
        /// outside the grid, for example when an edit starts from the keyboard with the pointer
        /// elsewhere. The strip rectangle reaches from the grid top to the bottom of this row,
        /// assuming equal row heights: row 2 at 35 pixels gives a height of 105.
        /// </summary>
        void m_dataGridViewRange_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            Point mousePosition = Cursor.Position;
            mousePosition = this.m_dataGridViewRange.PointToClient(mousePosition);
            DataGridViewRow currentRow = this.m_dataGridViewRange.Rows[e.RowIndex];
            Rectangle rectButton = new Rectangle(0, 0, 32, currentRow.Height * (e.RowIndex + 1));
            Rectangle rectClient = this.m_dataGridViewRange.ClientRectangle;
            if (rectButton.Contains(mousePosition) || !rectClient.Contains(mousePosition))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// A click inside the same icon strip toggles the item's visibility instead of editing. The
        /// cell is repainted and the toolbar toggle is synced to the new state. The event is raised
        /// with the grid as sender.
        /// </summary>
        void m_dataGridViewRange_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            Point mousePosition = Cursor.Position;
            mousePosition = this.m_dataGridViewRange.PointToClient(mousePosition);
            DataGridViewRow currentRow = this.m_dataGridViewRange.Rows[e.RowIndex];
            Rectangle rectButton = new Rectangle(0, 0, 32, currentRow.Height * (e.RowIndex + 1));
            if (rectButton.Contains(mousePosition))
            {
                ThemeLabelItem item = this.m_themeLabel[e.RowIndex];
                item.IsVisible = !item.IsVisible;
                this.m_dataGridViewRange.InvalidateCell(e.ColumnIndex, e.RowIndex);
                this.m_toolStripButtonVisible.Checked = item.IsVisible;

                if (m_themeLabelItemChanged != null)
                {
                    m_themeLabelItemChanged(sender, e);
                }
            }
        }

        /// <summary>
        /// Paints a 32x32 visible or hidden icon over each displayed row after the grid paints
        /// itself, and sets each row's text colour from its item's style. One row more than fits is
        /// drawn to cover a partly visible row: with a client height of 300, rows of 35 and first
        /// row 0, it draws 300 / 35 + 1 = 9 rows, capped by the row count. When the grid has no
        /// rows, Rows[0] throws and the catch skips painting.
        /// </summary>
        void m_dataGridViewRange_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                System.Drawing.Image image = null;
                ThemeLabelItem item = null;
                DataGridViewRow row = null;

                int height = this.m_dataGridViewRange.Rows[0].Height;
                Rectangle rectTemp = this.m_dataGridViewRange.ClientRectangle;
                int firstIndex = this.m_dataGridViewRange.FirstDisplayedScrollingRowIndex;
                if (firstIndex < 0)
                {
                    firstIndex = 0;
                }
                int recordCount = rectTemp.Height / height + firstIndex + 1;
                recordCount = Math.Min(this.m_dataGridViewRange.Rows.Count, recordCount);
                int currentRecordCount = recordCount - firstIndex;
                for (int i = 0; i < currentRecordCount; i++)
                {
                    row = this.m_dataGridViewRange.Rows[firstIndex + i];
                    item = this.m_themeLabel[firstIndex + i];
                    if (item.IsVisible)
                    {
                        image = CoreResources.Image_Layer_Visible;
                    }
                    else
                    {
                        image = CoreResources.Image_Layer_Unvisible;
                    }
                    row.Cells[0].Style.ForeColor = item.Style.ForeColor;
                    // The icon's y position is relative to the first displayed row, so it moves
                    // with scrolling.
                    Rectangle rect = new Rectangle(0, i * row.Height + 3, 32, 32);
                    e.Graphics.DrawImage(image, rect);
                }
            }
            catch
            {
            }
        }

        void ThemeLabelRangeManager_Load(object sender, EventArgs e)
        {
            this.ShowRangeTextBox();
        }

        /// <summary>
        /// The first row ends at the inner lower bound and starts at float.MinValue, so it has no
        /// finite midpoint and cannot be split until its End is raised above m_minValue. The same
        /// holds for the last row against m_maxValue. With no selection the indexer throws and the
        /// result stays true.
        /// </summary>
        private bool CanSplitSelectedRow()
        {
            bool result = true;
            try
            {
                int selectedIndex = this.m_dataGridViewRange.SelectedRows[0].Index;
                if (selectedIndex == 0 && this.m_themeLabel[selectedIndex].End <= this.m_minValue)
                {
                    result = false;
                }
                if (selectedIndex == this.m_dataGridViewRange.Rows.Count - 1 && this.m_themeLabel[selectedIndex].Start >= this.m_maxValue)
                {
                    result = false;
                }
            }
            catch
            { }
            return result;
        }

        /// <summary>
        /// Merge is enabled only for two or more selected rows with consecutive indices. Rows 2, 3
        /// and 4 enable it, while rows 2 and 4 do not. The SortedList puts the indices in order,
        /// since SelectedRows comes in selection order.
        /// </summary>
        void m_dataGridViewRange_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                System.Collections.Generic.SortedList<int, int> sortedRows = new System.Collections.Generic.SortedList<int, int>();
                foreach (DataGridViewRow row in this.m_dataGridViewRange.SelectedRows)
                {
                    sortedRows.Add(row.Index, row.Index);
                }
                this.m_toolStripButtonMerge.Enabled = true;
                for (int i = 0; i < sortedRows.Count - 1; i++)
                {
                    if (sortedRows.Values[i + 1] - sortedRows.Values[i] != 1)
                    {
                        this.m_toolStripButtonMerge.Enabled = false;
                        break;
                    }
                }
                if (sortedRows.Count <= 1)
                {
                    this.m_toolStripButtonMerge.Enabled = false;
                }
                // Split needs exactly one selected row that CanSplitSelectedRow accepts. Style and
                // visibility need at least one selected row.
                this.m_toolStripButtonSplit.Enabled = this.m_dataGridViewRange.SelectedRows.Count == 1 && this.CanSplitSelectedRow();
                this.m_toolStripButtonStyle.Enabled = this.m_dataGridViewRange.SelectedRows.Count >= 1;
                this.m_toolStripButtonVisible.Enabled = this.m_dataGridViewRange.SelectedRows.Count >= 1;
                if (this.m_toolStripButtonVisible.Enabled)
                {
                    // The toggle shows the state of the row at SelectedRows[0] even when the
                    // selected rows differ.
                    ThemeLabelItem item = this.m_themeLabel[this.m_dataGridViewRange.SelectedRows[0].Index];
                    this.m_toolStripButtonVisible.Checked = item.IsVisible;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Copies to every selected item only those style properties where the first selected row's
        /// style now differs from the snapshot, so each item keeps its own values for untouched
        /// properties. This requires m_oldTextStyle to have been set by the style button before the
        /// drop-down fires.
        /// </summary>
        private void m_textStylePickerDropDown_TextStyleChanged(object sender, TextStyleChangedEventArgs e)
        {
            DataGridViewRow row = this.m_dataGridViewRange.SelectedRows[0];
            ThemeLabelItem sourceItem = this.m_themeLabel[row.Index];
            foreach (DataGridViewRow selectedRow in this.m_dataGridViewRange.SelectedRows)
            {
                ThemeLabelItem item = this.m_themeLabel[selectedRow.Index];
                item.Style.Alignment = sourceItem.Style.Alignment != this.m_oldTextStyle.Alignment ? sourceItem.Style.Alignment : item.Style.Alignment;
                item.Style.BackColor = sourceItem.Style.BackColor != this.m_oldTextStyle.BackColor ? sourceItem.Style.BackColor : item.Style.BackColor;
                item.Style.BackOpaque = sourceItem.Style.BackOpaque != this.m_oldTextStyle.BackOpaque ? sourceItem.Style.BackOpaque : item.Style.BackOpaque;
                item.Style.Bold = sourceItem.Style.Bold != this.m_oldTextStyle.Bold ? sourceItem.Style.Bold : item.Style.Bold;
                item.Style.FontHeight = sourceItem.Style.FontHeight != this.m_oldTextStyle.FontHeight ? sourceItem.Style.FontHeight : item.Style.FontHeight;
                item.Style.FontName = sourceItem.Style.FontName != this.m_oldTextStyle.FontName ? sourceItem.Style.FontName : item.Style.FontName;
                item.Style.FontScale = sourceItem.Style.FontScale != this.m_oldTextStyle.FontScale ? sourceItem.Style.FontScale : item.Style.FontScale;
                item.Style.FontWidth = sourceItem.Style.FontWidth != this.m_oldTextStyle.FontWidth ? sourceItem.Style.FontWidth : item.Style.FontWidth;
                item.Style.ForeColor = sourceItem.Style.ForeColor != this.m_oldTextStyle.ForeColor ? sourceItem.Style.ForeColor : item.Style.ForeColor;
                item.Style.IsSizeFixed = sourceItem.Style.IsSizeFixed != this.m_oldTextStyle.IsSizeFixed ? sourceItem.Style.IsSizeFixed : item.Style.IsSizeFixed;
                item.Style.Italic = sourceItem.Style.Italic != this.m_oldTextStyle.Italic ? sourceItem.Style.Italic : item.Style.Italic;
                item.Style.ItalicAngle = sourceItem.Style.ItalicAngle != this.m_oldTextStyle.ItalicAngle ? sourceItem.Style.ItalicAngle : item.Style.ItalicAngle;
                item.Style.OpaqueRate = sourceItem.Style.OpaqueRate != this.m_oldTextStyle.OpaqueRate ? sourceItem.Style.OpaqueRate : item.Style.OpaqueRate;
                item.Style.Outline = sourceItem.Style.Outline != this.m_oldTextStyle.Outline ? sourceItem.Style.Outline : item.Style.Outline;
                item.Style.Rotation = sourceItem.Style.Rotation != this.m_oldTextStyle.Rotation ? sourceItem.Style.Rotation : item.Style.Rotation;
                item.Style.Shadow = sourceItem.Style.Shadow != this.m_oldTextStyle.Shadow ? sourceItem.Style.Shadow : item.Style.Shadow;
                item.Style.Strikeout = sourceItem.Style.Strikeout != this.m_oldTextStyle.Strikeout ? sourceItem.Style.Strikeout : item.Style.Strikeout;
                item.Style.Underline = sourceItem.Style.Underline != this.m_oldTextStyle.Underline ? sourceItem.Style.Underline : item.Style.Underline;
                item.Style.Weight = sourceItem.Style.Weight != this.m_oldTextStyle.Weight ? sourceItem.Style.Weight : item.Style.Weight;
            }
            // The snapshot is renewed from the new style, so the next change is compared against
            // the latest state rather than the style at opening time.
            this.m_oldTextStyle.Dispose();
            this.m_oldTextStyle = new SuperMap.Data.TextStyle(e.TextStyle);
            if (m_themeLabelItemChanged != null)
            {
                m_themeLabelItemChanged(sender, e);
            }
        }

        /// <summary>
        /// Snapshots the first selected item's style, then opens the picker below the style button.
        /// The snapshot must exist before the picker can raise TextStyleChanged.
        /// </summary>
        private void m_toolStripButtonStyle_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = this.m_dataGridViewRange.SelectedRows[0];
            int index = this.m_dataGridViewRange.Rows.IndexOf(row);
            ThemeLabelItem item = this.m_themeLabel[index];
            this.m_oldTextStyle = new SuperMap.Data.TextStyle(item.Style);
            this.m_textStylePickerDropDown.TextStyle = item.Style;
            Point point = new Point(this.m_toolStripButtonStyle.Bounds.Left, this.m_toolStripButtonStyle.Bounds.Bottom);
            point = this.PointToScreen(point);
            this.m_textStylePickerDropDown.Show(point);
        }

        public string LableFormat
        {
            get
            {
                return this.m_labelFormat;
            }
            set
            {
                this.m_labelFormat = value;
            }
        }

        /// <summary>
        /// Forwarded to the style picker as its map object.
        /// </summary>
        public SuperMap.Mapping.Map Map
        {
            get
            {
                return this.m_textStylePickerDropDown.TextStylePicker.MapObject as SuperMap.Mapping.Map;
            }
            set
            {
                this.m_textStylePickerDropDown.TextStylePicker.MapObject = value;
            }
        }

        private SuperMap.Mapping.ThemeLabel m_themeLabel;
        public SuperMap.Mapping.ThemeLabel ThemeLabel
        {
            get
            {
                return this.m_themeLabel;
            }
            // Stretches the first range down to float.MinValue and the last up to float.MaxValue,
            // then records the inner bounds used by split. For an empty theme the indexer throws,
            // the bounds keep their old values and the grid is still rebuilt with no rows.
            // Assigning null only clears the field and leaves the grid as it was.
            set
            {
                this.m_themeLabel = value;
                if (this.m_themeLabel != null)
                {
                    try
                    {
                        this.m_themeLabel[0].Start = float.MinValue;
                        this.m_themeLabel[this.m_themeLabel.Count - 1].End = float.MaxValue;
                        this.m_minValue = this.m_themeLabel[0].End;
                        this.m_maxValue = this.m_themeLabel[this.m_themeLabel.Count - 1].Start;
                    }
                    catch { }
                    this.RefreshThemeLabel();
                }
            }
        }

        /// <summary>
        /// Rebuilds the rows from the current theme. In virtual mode, setting RowCount creates the
        /// rows, and their text is fetched from CellValueNeeded. The previously selected index, or
        /// 0, becomes the first displayed row, and if it is out of range the scroll is skipped.
        /// </summary>
        private void RefreshThemeLabel()
        {
            try
            {
                int selectIndex = 0;
                try
                {
                    selectIndex = this.m_dataGridViewRange.SelectedRows[0].Index;
                }
                catch
                { }
                this.m_dataGridViewRange.Rows.Clear();
                this.m_dataGridViewRange.RowCount = this.m_themeLabel.Count;
                try
                {
                    this.m_dataGridViewRange.FirstDisplayedScrollingRowIndex = selectIndex;
                }
                catch { }
                this.ShowRangeTextBox();
            }
            catch { }
        }

        /// <summary>
        /// Scales every row and its cell font by Ratio times the notch count, clamped between the
        /// bounds. Zooming in one notch from 35 gives (int)(35 * 1.05) = 36. Zooming out one notch
        /// from 36 gives (int)(36 / 1.05) = 34, raised to 35. Each step creates a new Font in the
        /// control's font family.
        /// </summary>
        private void Zoom(int delta)
        {
            int height = 0;
            float contextHeight = 0;
            foreach (DataGridViewRow row in this.m_dataGridViewRange.Rows)
            {
                if (delta > 0)
                {
                    height = (int)(row.Height * Ratio * delta);
                    row.Height = Math.Min(height, MaxRowHeight);
                    contextHeight = (row.Cells[0].Style.Font != null ? row.Cells[0].Style.Font.Size : this.Font.Size) * (float)Ratio * delta;
                    contextHeight = Math.Min(contextHeight, this.Font.Size * FontRatio);
                    row.Cells[0].Style.Font = new Font(this.Font.FontFamily, contextHeight);
                }
                else
                {
                    // delta is negative here, so delta * -1 turns it into a positive divisor.
                    height = (int)(row.Height * 1.0 / (Ratio * delta * -1));
                    row.Height = Math.Max(height, MinRowHeight);
                    contextHeight = (float)((row.Cells[0].Style.Font != null ? row.Cells[0].Style.Font.Size : this.Font.Size) * 1.0 / (Ratio * delta * -1));
                    contextHeight = Math.Max(contextHeight, this.Font.Size); //看不清时重新设置字体大小
                    row.Cells[0].Style.Font = new Font(this.Font.FontFamily, contextHeight);
                }
            }
            this.ShowRangeTextBox();
        }

        /// <summary>
        /// Puts one editor per break between displayed rows at the boundary of row i and row i + 1,
        /// showing row i's End. With a client height of 300, rows of 35 and first row 0, the count
        /// is 300 / 35 = 8, capped by the row count, minus 1, giving 7 editors at y = 25, 60, and
        /// so on. The subtraction of 1 means the last item never gets an editor, so its
        /// float.MaxValue End is never shown, and every editor has a following item.
        /// </summary>
        private void ShowRangeTextBox()
        {
            try
            {
                if (this.m_dataGridViewRange.Rows.Count > 0)
                {
                    int height = this.m_dataGridViewRange.Rows[0].Height;
                    Rectangle rectTemp = this.m_dataGridViewRange.ClientRectangle;
                    // When one row is taller than the client area, nothing is repositioned and the
                    // editors keep their old positions.
                    if (height < rectTemp.Height)
                    {
                        int firstIndex = this.m_dataGridViewRange.FirstDisplayedScrollingRowIndex;
                        if (firstIndex < 0)
                        {
                            firstIndex = 0;
                        }
                        int recordCount = rectTemp.Height / height + firstIndex;
                        recordCount = Math.Min(this.m_dataGridViewRange.Rows.Count, recordCount);
                        int currentRecordCount = recordCount - firstIndex - 1;
                        int exCount = this.m_rangeValues.Count;
                        // Creates only the editors the pool lacks; when the pool is already large
                        // enough, this loop does not run.
                        for (int i = 0; i < currentRecordCount - exCount; i++)
                        {
                            NumericUpDownAutoPlaces editor = new NumericUpDownAutoPlaces();
                            editor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
                            editor.DecimalPlaces = 4;
                            // The full decimal range, so any clamped End can be shown.
                            editor.Minimum = -79228162514264337593543950335M;
                            editor.Maximum = 79228162514264337593543950335M;
                            if (this.m_rangeValues.Count == 0)
                            {
                                editor.Size = new System.Drawing.Size(100, 20);
                            }
                            else
                            {
                                // New editors copy the first editor's size, which anchoring may
                                // have changed since creation.
                                editor.Size = this.m_rangeValues[0].Size;
                            }
                            editor.ValueChanged += new EventHandler(text_ValueChanged);
                            editor.LostFocus += new EventHandler(text_LostFocus);
                            this.m_rangeValues.Add(editor);
                            this.m_panelRangeEdit.Controls.Add(editor);
                        }
                        // Editors beyond the needed count stay in the pool but are hidden.
                        for (int i = currentRecordCount; i < exCount; i++)
                        {
                            this.m_rangeValues[i].Visible = false;
                        }
                        ThemeLabelItem item = null;
                        DataGridViewRow row = null;
                        for (int i = 0; i < currentRecordCount; i++)
                        {
                            NumericUpDownAutoPlaces editor = this.m_rangeValues[i];
                            editor.Size = this.m_rangeValues[0].Size;
                            editor.Location = new Point(2, (i + 1) * height - 10);
                            editor.Visible = true;
                            row = this.m_dataGridViewRange.Rows[firstIndex + i];
                            item = this.m_themeLabel[firstIndex + i];
                            // The editor stores its row, not an index, so ValueChanged can find
                            // the item after rows are inserted or removed.
                            editor.Tag = row;
                            // End is a double that can exceed the decimal range, and casting it
                            // directly would throw OverflowException, so out-of-range values are
                            // clamped to the decimal limits.
                            if (item.End > 79228162514264337593543950336.0)
                            {
                                editor.Value = 79228162514264337593543950335M;
                            }
                            else if (item.End < -79228162514264337593543950336.0)
                            {
                                editor.Value = -79228162514264337593543950335M;
                            }
                            else
                            {
                                // Setting Value raises text_ValueChanged, which writes back only
                                // when the value differs from End according to Toolkit.IsZero.
                                editor.Value = (decimal)item.End;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        /// <summary>
        /// When the editor's text is left empty, the last committed Value is written back as text.
        /// </summary>
        void text_LostFocus(object sender, EventArgs e)
        {
            try
            {
                NumericUpDownAutoPlaces editor = sender as NumericUpDownAutoPlaces;
                if (editor.Text.Length == 0)
                {
                    editor.Text = editor.Value.ToString();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Writes an edited break back as this item's End and updates both captions that mention
        /// the break. The next item's Start is not set here.
        /// </summary>
        void text_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericUpDownAutoPlaces editor = sender as NumericUpDownAutoPlaces;
                double newValue = (double)(decimal)editor.Value;
                DataGridViewRow row = editor.Tag as DataGridViewRow;
                ThemeLabelItem item = this.m_themeLabel[this.m_dataGridViewRange.Rows.IndexOf(row)];
                if (!Toolkit.IsZero((item.End - newValue)))
                {
                    int index = this.m_dataGridViewRange.Rows.IndexOf(row);
                    try
                    {
                        // The old value's text is kept so that captions can be patched by text
                        // replacement when no format is set.
                        string oldValue = item.End.ToString();
                        item.End = newValue;
                        // Present for every bound editor, because ShowRangeTextBox never binds an
                        // editor to the last row.
                        ThemeLabelItem nextItem = this.m_themeLabel[this.m_dataGridViewRange.Rows.IndexOf(row) + 1];
                        if (this.m_labelFormat != null)
                        {
                            item.Caption = string.Format(this.m_labelFormat, item.Start, newValue);
                            nextItem.Caption = string.Format(this.m_labelFormat, newValue, nextItem.End);
                        }
                        else
                        {
                            // Replaces the last occurrence in this caption and the first in the
                            // next one. With "0 - 100" and "100 - 200", changing 100 to 150 gives
                            // "0 - 150" and "150 - 200". A caption without the old text is left
                            // unchanged.
                            int pos = item.Caption.LastIndexOf(oldValue);
                            if (pos >= 0)
                            {
                                item.Caption = item.Caption.Remove(pos, oldValue.Length).Insert(pos, newValue.ToString());
                            }
                            pos = nextItem.Caption.IndexOf(oldValue);
                            if (pos >= 0)
                            {
                                nextItem.Caption = nextItem.Caption.Remove(pos, oldValue.Length).Insert(pos, newValue.ToString());
                            }
                        }
                        this.m_dataGridViewRange.InvalidateRow(index);
                        this.m_dataGridViewRange.InvalidateRow(index + 1);
                        if (m_themeLabelItemChanged != null)
                        {
                            m_themeLabelItemChanged(sender, e);
                        }
                    }
                    catch
                    {
                        // On any failure the editor is reset to the item's current End.
                        editor.Value = (decimal)item.End;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Merges the selected rows into one item, using the style and caption of the item at the
        /// last entry of SelectedRows. Extra grid rows are then removed until one selected row
        /// remains, so grid and items stay the same length. The guard allows the merge only if at
        /// least two rows would remain; otherwise a warning is shown.
        /// </summary>
        private void m_toolStripButtonMerge_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.m_dataGridViewRange.Rows.Count - this.m_dataGridViewRange.SelectedRows.Count + 1 >= 2)
                {
                    System.Collections.Generic.SortedList<int, int> sortedRows = new System.Collections.Generic.SortedList<int, int>();
                    foreach (DataGridViewRow row in this.m_dataGridViewRange.SelectedRows)
                    {
                        sortedRows.Add(row.Index, row.Index);
                    }
                    // The merge starts at the lowest selected index, taken from the sorted list,
                    // and spans as many items as rows are selected. This assumes the selection is
                    // contiguous, which SelectionChanged enforces by disabling the button.
                    this.m_themeLabel.Merge(sortedRows.Values[0], sortedRows.Count, this.m_themeLabel[this.m_dataGridViewRange.SelectedRows[sortedRows.Count - 1].Index].Style, this.m_themeLabel[this.m_dataGridViewRange.SelectedRows[sortedRows.Count - 1].Index].Caption);
                    while (this.m_dataGridViewRange.SelectedRows.Count > 1)
                    {
                        DataGridViewRow tempRow = this.m_dataGridViewRange.SelectedRows[0];
                        this.m_dataGridViewRange.Rows.Remove(tempRow);
                    }
                    // With a format, the surviving row's caption is rebuilt from the merged item's
                    // Start and End.
                    if (this.m_labelFormat != null && this.m_dataGridViewRange.SelectedRows.Count > 0)
                    {
                        DataGridViewRow selectedRow = this.m_dataGridViewRange.SelectedRows[0];

                        int index = this.m_dataGridViewRange.Rows.IndexOf(selectedRow);
                        string caption = string.Format(this.m_labelFormat, this.m_themeLabel[index].Start, this.m_themeLabel[index].End);
                        this.m_themeLabel[index].Caption = caption;
                        selectedRow.Cells[0].Value = this.m_themeLabel[index].Caption;
                    }
                    this.ShowRangeTextBox();
                    if (m_themeLabelItemChanged != null)
                    {
                        m_themeLabelItemChanged(sender, e);
                    }
                }
                else
                {
                    string description = CoreResources.String_RangTheme_Warning;
                    MessageBox.Show(description, CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Splits the selected item at the midpoint of its range, using the inner bounds in place
        /// of the open ends. Splitting [10, 20] gives 15. A first row spanning float.MinValue to 9
        /// with m_minValue 5 gives 7. Both halves start with the same style and caption.
        /// </summary>
        private void m_toolStripButtonSplit_Click(object sender, EventArgs e)
        {
            try
            {
                double minValue = 0;
                double maxValue = 0;
                int selectedIndex = this.m_dataGridViewRange.SelectedRows[0].Index;
                if (this.m_themeLabel[selectedIndex].Start < this.m_minValue)
                {
                    minValue = this.m_minValue;
                }
                else
                {
                    minValue = this.m_themeLabel[selectedIndex].Start;
                }
                if (this.m_themeLabel[selectedIndex].End > this.m_maxValue)
                {
                    maxValue = this.m_maxValue;
                }
                else
                {
                    maxValue = this.m_themeLabel[selectedIndex].End;
                }

                bool result = this.m_themeLabel.Split(selectedIndex, (minValue + maxValue) / 2, this.m_themeLabel[selectedIndex].Style, this.m_themeLabel[selectedIndex].Caption, this.m_themeLabel[selectedIndex].Style, this.m_themeLabel[selectedIndex].Caption);
                if (!result)
                {
                    return;
                }

                // One grid row is inserted so the row count again matches the item count. In
                // virtual mode the rows show the new captions through CellValueNeeded.
                this.m_dataGridViewRange.Rows.Insert(selectedIndex, 1);
                DataGridViewRow row = this.m_dataGridViewRange.Rows[selectedIndex];
                row.Cells[0].Value = this.m_themeLabel[selectedIndex].Caption;
                // With a format, both halves are given captions from their own new bounds.
                if (this.m_labelFormat != null)
                {
                    if (result)
                    {
                        this.m_themeLabel[selectedIndex].Caption = string.Format(this.m_labelFormat, this.m_themeLabel[selectedIndex].Start, this.m_themeLabel[selectedIndex].End);
                        this.m_themeLabel[selectedIndex + 1].Caption = string.Format(this.m_labelFormat, this.m_themeLabel[selectedIndex + 1].Start, this.m_themeLabel[selectedIndex + 1].End);
                        this.m_dataGridViewRange.Rows[selectedIndex].Cells[0].Value = this.m_themeLabel[selectedIndex].Caption;
                        this.m_dataGridViewRange.Rows[selectedIndex + 1].Cells[0].Value = this.m_themeLabel[selectedIndex + 1].Caption;
                    }
                }
                this.ShowRangeTextBox();
                if (m_themeLabelItemChanged != null)
                {
                    m_themeLabelItemChanged(sender, e);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Scrolling changes the first displayed row, so the editors are rebound and the icons
        /// repainted.
        /// </summary>
        void m_dataGridViewRange_Scroll(object sender, ScrollEventArgs e)
        {
            this.ShowRangeTextBox();
            this.m_dataGridViewRange.Invalidate();
        }

        /// <summary>
        /// Zooms only while the key with virtual code 17 is held; otherwise the grid scrolls
        /// normally.
        /// </summary>
        void m_dataGridViewRange_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                short keyState = GetKeyState(17);
                if (keyState < 0)
                {
                    // The wheel reports multiples of 120 per notch, so this gives the number of
                    // notches, signed by direction. A partial notch gives 0 and is ignored.
                    int delta = e.Delta / 120;
                    if (delta != 0)
                    {
                        this.Zoom(delta);
                    }
                }
            }
            catch
            { }
        }

        void m_toolStripButtonZoomIn_Click(object sender, EventArgs e)
        {
            this.Zoom(1);
        }

        void m_toolStripButtonZoomOut_Click(object sender, EventArgs e)
        {
            this.Zoom(-1);
        }

        /// <summary>
        /// The button has CheckOnClick, so Checked already holds the new state when Click runs, and
        /// that state is applied to every selected item.
        /// </summary>
        private void m_toolStripButtonVisible_Click(object sender, EventArgs e)
        {
            ThemeLabelItem item = null;
            foreach (DataGridViewRow row in this.m_dataGridViewRange.SelectedRows)
            {
                item = this.m_themeLabel[row.Index];
                item.IsVisible = this.m_toolStripButtonVisible.Checked;
            }
            this.m_dataGridViewRange.Refresh();
            if (m_themeLabelItemChanged != null)
            {
                m_themeLabelItemChanged(sender, e);
            }
        }

        /// <summary>
        /// Virtual-mode source of the text for each cell: the caption of the matching item. Before
        /// a theme is set, the exception is swallowed.
        /// </summary>
        void m_dataGridViewRange_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                e.Value = this.m_themeLabel[e.RowIndex].Caption;
            }
            catch { }
        }

        /// <summary>
        /// Stores a typed caption in its item. If the assignment throws, for example when the value
        /// is null, the cell reverts to the stored caption. The event is raised only when the
        /// caption actually changed.
        /// </summary>
        void m_dataGridViewRange_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                ThemeLabelItem item = this.m_themeLabel[e.RowIndex];
                string tempCaption = item.Caption;
                try
                {
                    item.Caption = e.Value.ToString();
                }
                catch
                {
                    this.m_dataGridViewRange.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = item.Caption;
                }

                if (null != m_themeLabelItemChanged && !item.Caption.Equals(tempCaption))
                {
                    m_themeLabelItemChanged(sender, e);
                }
            }
            catch { }
        }

    }

}
