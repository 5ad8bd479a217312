/*
 * A Windows Forms control for editing the mixed text style of a label theme, where each grid row
 * stands for one segment with a TextStyle from UniformMixedStyle.Styles and a split index from
 * UniformMixedStyle.SplitIndexes. Setting ThemeLabel rebuilds the rows through RefreshThemeLabel.
 * ShowRangeTextBox then places NumericUpDown editors for the split indexes in the right-hand
 * panel. The toolbar merges adjacent rows, splits a row, and opens a TextStylePickerDropDown. Each
 * edit writes new arrays back to UniformMixedStyle and raises ThemeLabelItemChanged. The Style
 * button must be clicked before the picker's change event, because that click takes the baseline
 * snapshot the change handler compares against.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Data;
using System.ComponentModel;
using System.Runtime.InteropServices;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 专题图标签混合专题图设置管理类
    /// </summary>
    internal class ThemeLabelMixedManager : UIUserControl
    {
        /// <summary>
        /// Pool of split-index editors that grows as needed and is reused. Each ShowRangeTextBox
        /// call puts only the first DisplayRowCount of them on the panel, and none are removed from
        /// the list.
        /// </summary>
        List<NumericUpDown> m_rangeValues = null;

        /// <summary>
        /// 字体设置下拉栏
        /// </summary>
        TextStylePickerDropDown m_textStylePickerDropDown = null;

        /// <summary>
        /// Backing delegate for ThemeLabelItemChanged. It is raised after style, merge, split,
        /// split-index and SetSplitCount changes; SetSplitCount passes null event args.
        /// </summary>
        event ThemeLabelItemChangedEventHanlder ThemeLabelItemChangedHandler;

        /// <summary>
        /// 标签专题图项发生改变事件句柄
        /// </summary>
        public event ThemeLabelItemChangedEventHanlder ThemeLabelItemChanged
        {
            add { ThemeLabelItemChangedHandler += value; }
            remove { ThemeLabelItemChangedHandler -= value; }
        }

        /// <summary>
        /// 旧值，用来与设置的值进行比较
        /// </summary>
        TextStyle m_oldTextStyle = null;

        /// <summary>
        /// 标签专题图
        /// </summary>
        ThemeLabel m_themeLabel = null;

        private IContainer components = null;
        private UIToolStrip m_toolStrip;
        private ToolStripButton m_toolStripButtonMerge;
        private ToolStripButton m_toolStripButtonSplit;
        private ToolStripButton m_toolStripButtonZoomIn;
        private ToolStripButton m_toolStripButtonZoomOut;
        private ToolStripButton m_toolStripButtonStyle;
        private ToolStripSeparator m_toolStripSeparator1;
        private ToolStripSeparator m_toolStripSeparator2;
        private SplitContainer m_splitContainer;
        private DataGridView m_dataGridViewRange;
        private DataGridViewTextBoxColumn m_columnRange;
        private UIPanel m_panelRangeEdit;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;

        /// <summary>
        /// 每次滚动的比例
        /// </summary>
        private static float Ratio = 1.05f;

        /// <summary>
        /// The constructor applies this to the row template, replacing the 23 set in
        /// InitializeComponent, and Zoom never shrinks a row below it.
        /// </summary>
        private static int MinRowHeight = 35;

        /// <summary>
        /// Upper bound on row height when Zoom enlarges rows.
        /// </summary>
        private static int MaxRowHeight = 100;

        /// <summary>
        /// 字体最大放大倍数
        /// </summary>
        private static float FontRatio = 3.0f;

        /// <summary>
        /// Bounds given to each split-index NumericUpDown; MaxSplitCount also limits when the last
        /// row may be split.
        /// </summary>
        private static int MinSplitCount = 1;
        private static int MaxSplitCount = int.MaxValue;

        /// <summary>
        /// 获取键盘是否处于按下状态
        /// </summary>
        /// <param name="nVirtKey"></param>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "GetKeyState", CharSet = CharSet.Auto)]
        private static extern short GetKeyState(int nVirtKey);  

        /// <summary>
        /// Builds the controls, wires the grid events in code, and creates the one style picker
        /// that every Style click reuses.
        /// </summary>
        public ThemeLabelMixedManager()
        {
            // Must run first, because ProcessUIImage and the event wiring below use the controls
            // it creates.
            this.InitializeComponent();
            this.ProcessUIImage();

            // Set after InitializeComponent so it overrides the designer's row height of 23; rows
            // added later by RefreshThemeLabel take this height.
            this.m_dataGridViewRange.RowTemplate.Height = MinRowHeight;

            this.m_dataGridViewRange.MouseWheel += new MouseEventHandler(this.m_dataGridViewRange_MouseWheel);
            this.m_dataGridViewRange.Scroll += new ScrollEventHandler(this.m_dataGridViewRange_Scroll);
            this.m_dataGridViewRange.CellEndEdit += new DataGridViewCellEventHandler(this.m_dataGridViewRange_CellEndEdit);
            this.m_dataGridViewRange.SelectionChanged += new EventHandler(this.m_dataGridViewRange_SelectionChanged);
            this.m_dataGridViewRange.Paint += new PaintEventHandler(this.m_dataGridViewRange_Paint);

            this.m_rangeValues = new List<NumericUpDown>();
            this.m_themeLabel = null;

            // The picker's TextStyleChanged event is the only path by which style edits reach the
            // theme.
            this.m_textStylePickerDropDown = new TextStylePickerDropDown();
            this.m_textStylePickerDropDown.TextStyleChanged += new TextStyleChangedEventHandler(this.m_textStylePickerDropDown_TextStyleChanged);
        }

        /// <summary>
        /// 设置界面元素的图片资源
        /// </summary>
        private void ProcessUIImage()
        {
            // Any failure while loading resources is swallowed, so the buttons keep the plain
            // designer texts such as "Merge".
            try
            {
                this.m_toolStripButtonMerge.Image = Desktop.Properties.Resources.Image_ToolButton_MergeItems_16;
                this.m_toolStripButtonSplit.Image = Desktop.Properties.Resources.Image_ToolButton_SplitItems_16;
                this.m_toolStripButtonStyle.Image = Desktop.Properties.Resources.Image_TextStyle_16;

                this.m_toolStripButtonZoomIn.Image = CoreResources.Image_Zoomin;
                this.m_toolStripButtonZoomOut.Image = CoreResources.Image_Zoomout;

                this.m_toolStripButtonMerge.Text = Desktop.Properties.Resources.String_ToolBar_Merge;
                this.m_toolStripButtonSplit.Text = Desktop.Properties.Resources.String_ToolBar_Split;
                this.m_toolStripButtonStyle.Text = CoreResources.String_TextStyle;
                this.m_toolStripButtonZoomIn.Text = CoreResources.String_toolStripButtonZoomIn;
                this.m_toolStripButtonZoomOut.Text = CoreResources.String_toolStripButtonZoomOut;

                this.m_toolStripButtonMerge.ToolTipText = Desktop.Properties.Resources.String_ToolBar_Merge;
                this.m_toolStripButtonSplit.ToolTipText = Desktop.Properties.Resources.String_ToolBar_Split;
                this.m_toolStripButtonStyle.ToolTipText = CoreResources.String_TextStyle;
                this.m_toolStripButtonZoomIn.ToolTipText = CoreResources.String_toolStripButtonZoomIn;
                this.m_toolStripButtonZoomOut.ToolTipText = CoreResources.String_toolStripButtonZoomOut;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Colours each row's caption with the ForeColor of the style at the same index, so row i
        /// must match Styles[i]. With no theme set, or when the arrays are shorter than the rows,
        /// the catch skips the colouring.
        /// </summary>
        private void m_dataGridViewRange_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                TextStyle[] textStyles = this.m_themeLabel.UniformMixedStyle.Styles;

                foreach (DataGridViewRow row in this.m_dataGridViewRange.Rows)
                {
                    row.Cells[0].Style.ForeColor = textStyles[row.Index].ForeColor;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 选中项改变时更新合并与分割按钮的可用性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridViewRange_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Keying by row index sorts the selection, so the contiguity test below sees the
                // indexes in ascending order whatever order SelectedRows returns them in.
                SortedList<int, int> itemIndexes = new SortedList<int, int>();
                foreach (DataGridViewRow row in this.m_dataGridViewRange.SelectedRows)
                {
                    itemIndexes.Add(row.Index, row.Index);
                }

                // 检查合并按钮是否能够使用
                this.m_toolStripButtonMerge.Enabled = true;
                // Merge stays enabled only if the sorted rows are consecutive. For example, rows
                // {2,3,4} keep it enabled, while {2,4} has a gap of 2 and disables it.
                for (int index = 0; index < itemIndexes.Count - 1; index++)
                {
                    if (itemIndexes.Values[index + 1] - itemIndexes.Values[index] != 1)
                    {
                        this.m_toolStripButtonMerge.Enabled = false;
                        break;
                    }
                }

                // A single selected row or no selection has nothing to merge.
                if (itemIndexes.Count <= 1)
                {
                    this.m_toolStripButtonMerge.Enabled = false;
                }

                // 检查分割按钮是否能够使用
                bool splitEnable = false;
                // Split needs exactly one selected row with room for a new index. The first row
                // needs indexes[0] >= 2. The last row needs the previous index to be at most
                // MaxSplitCount - 2. A middle row needs a gap of at least 2; neighbours 3 and 7
                // allow a split, neighbours 3 and 4 do not. These tests mirror the ones in
                // m_toolStripButtonSplit_Click.
                if (this.m_dataGridViewRange.SelectedRows.Count == 1)
                {
                    int rowIndex = this.m_dataGridViewRange.SelectedRows[0].Index;
                    int[] indexes = this.m_themeLabel.UniformMixedStyle.SplitIndexes;

                    if (rowIndex == 0)
                    {
                        if (indexes[0] >= 2)
                        {
                            splitEnable = true;
                        }
                    }
                    else if (rowIndex == indexes.Length - 1)
                    {
                        if (indexes[rowIndex - 1] <= MaxSplitCount - 2)
                        {
                            splitEnable = true;
                        }
                    }
                    else
                    {
                        if (indexes[rowIndex] - indexes[rowIndex - 1] >= 2)
                        {
                            splitEnable = true;
                        }
                    }
                }

                this.m_toolStripButtonSplit.Enabled = splitEnable;
                // The Style button is enabled for any non-empty selection, which
                // m_toolStripButtonStyle_Click relies on when it reads SelectedRows[0].
                this.m_toolStripButtonStyle.Enabled = this.m_dataGridViewRange.SelectedRows.Count >= 1;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies into every selected row only those properties the user changed in the picker,
        /// found by comparing with the m_oldTextStyle snapshot. Rows can therefore keep their own
        /// differing values. For example, if only Bold was toggled, each selected row gets the new
        /// Bold but keeps its own FontName and ForeColor. There is no catch here, so m_oldTextStyle
        /// must already be set by a Style click.
        /// </summary>
        private void m_textStylePickerDropDown_TextStyleChanged(object sender, TextStyleChangedEventArgs e)
        {
            TextStyle textStyle = e.TextStyle;
            TextStyle[] oldTextStyles = this.m_themeLabel.UniformMixedStyle.Styles;
            // Refers to the same array returned by the Styles getter; its elements are changed in
            // place, and the array is assigned back at the end so the theme receives the edits.
            TextStyle[] newTextStyles = oldTextStyles;

            TextStyle oldTextStyle;
            foreach (DataGridViewRow row in this.m_dataGridViewRange.SelectedRows)
            {
                oldTextStyle = newTextStyles[row.Index];

                oldTextStyle.Alignment = textStyle.Alignment != this.m_oldTextStyle.Alignment ? textStyle.Alignment : oldTextStyle.Alignment;
                oldTextStyle.BackColor = textStyle.BackColor != this.m_oldTextStyle.BackColor ? textStyle.BackColor : oldTextStyle.BackColor;
                oldTextStyle.BackOpaque = textStyle.BackOpaque != this.m_oldTextStyle.BackOpaque ? textStyle.BackOpaque : oldTextStyle.BackOpaque;
                oldTextStyle.Bold = textStyle.Bold != this.m_oldTextStyle.Bold ? textStyle.Bold : oldTextStyle.Bold;
                oldTextStyle.FontHeight = textStyle.FontHeight != this.m_oldTextStyle.FontHeight ? textStyle.FontHeight : oldTextStyle.FontHeight;
                oldTextStyle.FontName = textStyle.FontName != this.m_oldTextStyle.FontName ? textStyle.FontName : oldTextStyle.FontName;
                oldTextStyle.FontScale = textStyle.FontScale != this.m_oldTextStyle.FontScale ? textStyle.FontScale : oldTextStyle.FontScale;
                oldTextStyle.FontWidth = textStyle.FontWidth != this.m_oldTextStyle.FontWidth ? textStyle.FontWidth : oldTextStyle.FontWidth;
                oldTextStyle.ForeColor = textStyle.ForeColor != this.m_oldTextStyle.ForeColor ? textStyle.ForeColor : oldTextStyle.ForeColor;
                oldTextStyle.IsSizeFixed = textStyle.IsSizeFixed != this.m_oldTextStyle.IsSizeFixed ? textStyle.IsSizeFixed : oldTextStyle.IsSizeFixed;
                oldTextStyle.Italic = textStyle.Italic != this.m_oldTextStyle.Italic ? textStyle.Italic : oldTextStyle.Italic;
                oldTextStyle.ItalicAngle = textStyle.ItalicAngle != this.m_oldTextStyle.ItalicAngle ? textStyle.ItalicAngle : oldTextStyle.ItalicAngle;
                oldTextStyle.OpaqueRate = textStyle.OpaqueRate != this.m_oldTextStyle.OpaqueRate ? textStyle.OpaqueRate : oldTextStyle.OpaqueRate;
                oldTextStyle.Outline = textStyle.Outline != this.m_oldTextStyle.Outline ? textStyle.Outline : oldTextStyle.Outline;
                oldTextStyle.Rotation = textStyle.Rotation != this.m_oldTextStyle.Rotation ? textStyle.Rotation : oldTextStyle.Rotation;
                oldTextStyle.Shadow = textStyle.Shadow != this.m_oldTextStyle.Shadow ? textStyle.Shadow : oldTextStyle.Shadow;
                oldTextStyle.Strikeout = textStyle.Strikeout != this.m_oldTextStyle.Strikeout ? textStyle.Strikeout : oldTextStyle.Strikeout;
                oldTextStyle.Underline = textStyle.Underline != this.m_oldTextStyle.Underline ? textStyle.Underline : oldTextStyle.Underline;
                oldTextStyle.Weight = textStyle.Weight != this.m_oldTextStyle.Weight ? textStyle.Weight : oldTextStyle.Weight;
            }

            this.m_themeLabel.UniformMixedStyle.Styles = newTextStyles;
            // The baseline moves to a copy of the new picker state, so the next change event only
            // applies what differs from this one.
            this.m_oldTextStyle.Dispose();
            this.m_oldTextStyle = new TextStyle(e.TextStyle);

            // Raised with the picker's event args after the theme has been updated.
            if (ThemeLabelItemChangedHandler != null)
            {
                ThemeLabelItemChangedHandler(sender, e);
            }
        }

        /// <summary>
        /// 显示字体设置下拉栏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripButtonStyle_Click(object sender, EventArgs e)
        {
            // Seeds the picker from the row in SelectedRows[0], even when several rows are
            // selected.
            DataGridViewRow row = this.m_dataGridViewRange.SelectedRows[0];
            int rowIndex = this.m_dataGridViewRange.Rows.IndexOf(row);
            TextStyle textStyle = this.m_themeLabel.UniformMixedStyle.Styles[rowIndex];

            // A separate copy, so later edits to the live style do not change the baseline that
            // the change handler compares against.
            this.m_oldTextStyle = new TextStyle(textStyle);

            this.m_textStylePickerDropDown.TextStyle = textStyle;
            Point pt;
            // Opens the picker under the button's bottom-left corner. The button bounds are
            // relative to the tool strip, which sits at (0,0) in this control, so converting
            // through this control's PointToScreen gives the right screen point.
            Rectangle rect = this.m_toolStripButtonStyle.Bounds;
            pt = new Point(rect.Left, this.m_toolStripButtonStyle.Bounds.Bottom);
            pt = this.PointToScreen(pt);
            this.m_textStylePickerDropDown.Show(pt);
        }

        /// <summary>
        /// Copies the edited cell text into the theme item at the same row index. If the cast or
        /// assignment fails, the inner catch puts the item's current caption back into the cell.
        /// </summary>
        private void m_dataGridViewRange_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                ThemeLabelItem item = this.m_themeLabel[e.RowIndex];
                try
                {
                    item.Caption = (string)this.m_dataGridViewRange.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                }
                catch
                {
                    this.m_dataGridViewRange.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = item.Caption;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Assigning null only clears the reference; the rows and editors already shown stay until
        /// a non-null theme is set.
        /// </summary>
        public SuperMap.Mapping.ThemeLabel ThemeLabel
        {
            get
            {
                return this.m_themeLabel;
            }
            set
            {
                this.m_themeLabel = value;

                if (this.m_themeLabel != null)
                {
                    this.RefreshThemeLabel();
                }
            }
        }

        /// <summary>
        /// Stored on the picker's TextStylePicker; the getter returns null when the stored object
        /// is not a Map.
        /// </summary>
        public SuperMap.Mapping.Map Map
        {
            get
            {
                return this.m_textStylePickerDropDown.TextStylePicker.MapObject as Map;
            }
            set
            {
                this.m_textStylePickerDropDown.TextStylePicker.MapObject = value;
            }
        }

        /// <summary>
        /// 按分段风格重新填充ＧridView，并保持选中行可见
        /// </summary>
        private void RefreshThemeLabel()
        {
            // Remembers the first selected row so the rebuilt grid can scroll back to it; it falls
            // back to 0 when nothing is selected.
            int selectedIndex = 0;
            if (this.m_dataGridViewRange.SelectedRows.Count > 0)
            {
                selectedIndex = this.m_dataGridViewRange.SelectedRows[0].Index;
            }

            this.m_dataGridViewRange.Rows.Clear();
            try
            {
                DataGridViewRow newRow = null;
                int rowIndex;
                // One row per style. Each caption is the resource format filled with a 1-based
                // number, so Styles[2] becomes part 3.
                int rowCount = this.m_themeLabel.UniformMixedStyle.Styles.Length;

                for (int i = 0; i < rowCount; i++)
                {
                    TextStyle textStyle = m_themeLabel.UniformMixedStyle.Styles[i];

                    rowIndex = this.m_dataGridViewRange.Rows.Add();
                    newRow = this.m_dataGridViewRange.Rows[rowIndex];
                    newRow.Cells[0].Value = string.Format(CoreResources.String_Theme_ChildPart, i + 1);
                }

                // If the remembered row no longer exists, for example after a merge removed rows,
                // this assignment throws and the catch leaves the scroll position as it is.
                this.m_dataGridViewRange.FirstDisplayedScrollingRowIndex = selectedIndex;
            }
            catch
            { }
            // Runs outside the try block, so the editors are re-laid out even when filling or
            // scrolling failed.
            this.ShowRangeTextBox();
        }

        /// <summary>
        /// 缩放
        /// </summary>
        /// <param name="delta">缩放系数，>0 放大，<0 缩小 </param>
        private void Zoom(int delta)
        {
            // Scales every row and its caption font by Ratio times the notch count. Zooming in
            // from height 35 with delta 1 gives (int)36.75 = 36, capped at MaxRowHeight. A font of
            // 9 becomes 9.45, capped at FontRatio times the control font.
            int h = 0;
            float f = 0;
            foreach (DataGridViewRow row in m_dataGridViewRange.Rows)
            {
                if (delta > 0)
                {
                    h = (int)(row.Height * Ratio * delta);
                    row.Height = Math.Min(h, MaxRowHeight);

                    // Uses the cell's own font from an earlier zoom when one is set, otherwise the
                    // control's font.
                    f = (float)((row.Cells[0].Style.Font != null ? row.Cells[0].Style.Font.Size : this.Font.Size) * Ratio * delta);
                    f = Math.Min(f, this.Font.Size * FontRatio);
                    row.Cells[0].Style.Font = new Font(this.Font.FontFamily, f);
                }
                else
                {
                    // Zooming out divides by Ratio times |delta|. Height 40 with delta -1 gives
                    // (int)38.09 = 38. From 35 the result is 33, which is raised back to
                    // MinRowHeight. The font never drops below the control's font size.
                    h = (int)(row.Height * 1.0 / (Ratio * delta * -1));
                    row.Height = Math.Max(h, MinRowHeight);

                    f = (float)((row.Cells[0].Style.Font != null ? row.Cells[0].Style.Font.Size : this.Font.Size) * 1.0 / (Ratio * delta * -1));
                    f = Math.Max(f, this.Font.Size);
                    row.Cells[0].Style.Font = new Font(this.Font.FontFamily, f);
                }
            }
            // Row heights changed, so the editors must be moved to the new row boundaries.
            this.ShowRangeTextBox();
        }

        /// <summary>
        /// 显示段值编辑框
        /// </summary>
        private void ShowRangeTextBox()
        {
            // Rebuilds the editor column from scratch on each call; with IsSeparatorEnabled the
            // panel is left empty.
            try
            {
                this.m_panelRangeEdit.Controls.Clear();

                if (this.m_dataGridViewRange.Rows.Count > 0 && !this.m_themeLabel.UniformMixedStyle.IsSeparatorEnabled)
                {
                    // Every row is assumed to have the first row's height, which holds while Zoom
                    // scales all rows together.
                    int rowHeight = this.m_dataGridViewRange.Rows[0].Height;
                    Rectangle rect = this.m_dataGridViewRange.ClientRectangle;
                    int firstRow = this.m_dataGridViewRange.FirstDisplayedScrollingRowIndex;
                    if (firstRow < 0)
                    {
                        firstRow = 0;
                    }
                    // Each editor sits on the boundary between two visible rows, so n visible rows
                    // get n - 1 editors. With a client height of 277, a row height of 35, firstRow
                    // 0 and 10 rows: 277 / 35 = 7, so lastRow is 7 and 6 editors are shown at y =
                    // 25, 60, and so on.
                    int lastRow = rect.Height / rowHeight + firstRow;
                    lastRow = Math.Min(this.m_dataGridViewRange.Rows.Count, lastRow);
                    int DisplayRowCount = lastRow - firstRow - 1;

                    NumericUpDown newText;
                    // Only the editors missing from the pool are created, starting at the current
                    // pool size.
                    int errorCount = this.m_rangeValues.Count;
                    for (int i = errorCount; i < DisplayRowCount; i++)
                    {
                        newText = new NumericUpDown();
                        newText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                        newText.Minimum = MinSplitCount;
                        newText.Maximum = MaxSplitCount;
                        // The first editor ever created gets a fixed 90 x 20 size, and later ones
                        // copy it.
                        if (this.m_rangeValues.Count == 0)
                        {
                            newText.Size = new Size(90, 20);
                        }
                        else
                        {
                            newText.Size = this.m_rangeValues[0].Size;
                        }

                        // Handlers are attached once, at creation, because the editors are reused
                        // across calls.
                        newText.ValueChanged += new EventHandler(this.text_ValueChanged);
                        newText.LostFocus += new EventHandler(this.text_LostFocus);

                        this.m_rangeValues.Add(newText);
                    }

                    DataGridViewRow row = null;
                    int[] indexes = this.m_themeLabel.UniformMixedStyle.SplitIndexes;
                    for (int i = 0; i < DisplayRowCount; i++)
                    {
                        NumericUpDown txt = this.m_rangeValues[i];
                        txt.Size = this.m_rangeValues[0].Size;
                        // (i + 1) * rowHeight is the bottom edge of visible row i, and the
                        // 10-pixel offset centres a 20-pixel-tall editor on that boundary.
                        txt.Location = new Point(2, (i + 1) * rowHeight - 10);
                        this.m_panelRangeEdit.Controls.Add(txt);
                        row = m_dataGridViewRange.Rows[firstRow + i];
                        // The Tag must be set before Value below. Assigning Value raises
                        // ValueChanged, and text_ValueChanged reads the Tag to find its slot; it
                        // then sees an equal value and changes nothing.
                        txt.Tag = row;

                        // Index可能已经超过了Int的范围，所以需要在这判断一下
                        if (indexes[firstRow + i] > MaxSplitCount)
                        {
                            txt.Value = int.MaxValue;
                        }
                        else if (indexes[firstRow + i] < 0)
                        {
                            txt.Value = int.MinValue;
                        }
                        else
                        {
                            txt.Value = indexes[firstRow + i];
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// True only when the indexes strictly increase. For example, [2,5,9] is valid and [2,5,5]
        /// is not; an empty or one-element array is valid.
        /// </summary>
        private bool IsValid(int[] indexes)
        {
            bool isValid = true;
            for (int i = 0; i < (indexes.Length - 1); i++)
            {
                if (indexes[i] >= indexes[i + 1])
                {
                    isValid = false;
                    break;
                }
            }

            return isValid;
        }

        /// <summary>
        /// If the user cleared the box, the text shown is restored from the numeric Value so the
        /// editor is not left blank.
        /// </summary>
        private void text_LostFocus(object sender, EventArgs e)
        {
            try
            {
                NumericUpDown editor = sender as NumericUpDown;
                if (editor.Text.Length == 0)
                {
                    editor.Text = editor.Value.ToString();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the edited value into the slot of the row stored in the Tag. The new array is
        /// kept only if it stays strictly increasing; for example, with [4,8,12], changing 8 to 3
        /// gives [4,3,12], which fails, so the editor is set back to 8.
        /// </summary>
        private void text_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericUpDown editor = sender as NumericUpDown;
                int value = (int)editor.Value;
                DataGridViewRow row = editor.Tag as DataGridViewRow;
                int[] indexes = this.m_themeLabel.UniformMixedStyle.SplitIndexes;

                if (indexes[row.Index] != value)
                {
                    try
                    {
                        // The index array is edited before it is checked, so the old value is kept
                        // to put back into the editor. Resetting editor.Value raises this handler
                        // again.
                        int oldIndex = indexes[row.Index];
                        indexes[row.Index] = value;
                        if (this.IsValid(indexes))
                        {
                            // The changed array is assigned back to UniformMixedStyle so the theme
                            // takes the new index, then listeners are told.
                            this.m_themeLabel.UniformMixedStyle.SplitIndexes = indexes;
                            if (ThemeLabelItemChangedHandler != null)
                            {
                                ThemeLabelItemChangedHandler(sender, e);
                            }
                        }
                        else
                        {
                            editor.Value = oldIndex;
                        }
                    }
                    catch
                    {
                        editor.Value = indexes[row.Index];
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Merges a run of selected rows into one segment. The handler does no contiguity check of
        /// its own and relies on SelectionChanged enabling the button only for two or more
        /// consecutive rows.
        /// </summary>
        private void m_toolStripButtonMerge_Click(object sender, EventArgs e)
        {
            try
            {
                SortedList<int, int> itemIndexes = new SortedList<int, int>();
                foreach (DataGridViewRow row in this.m_dataGridViewRange.SelectedRows)
                {
                    itemIndexes.Add(row.Index, row.Index);
                }

                bool changed = false;
                TextStyle[] oldStyles = this.m_themeLabel.UniformMixedStyle.Styles;
                int[] oldIndexes = this.m_themeLabel.UniformMixedStyle.SplitIndexes;
                List<int> newIndexes = new List<int>();
                List<TextStyle> newStyles = new List<TextStyle>();

                // With separators disabled, this row's index and style, not the lowest selected
                // row's, become those of the merged segment.
                int selectedIndex = this.m_dataGridViewRange.SelectedRows[0].Index;
                newIndexes.AddRange(oldIndexes);
                newStyles.AddRange(oldStyles);

                if (this.m_themeLabel.UniformMixedStyle.IsSeparatorEnabled)
                {
                    // With separators enabled, Count - 1 entries starting at the lowest selected
                    // row are removed, and the last entry of the run survives. Selecting rows 2, 3
                    // and 4 removes entries 2 and 3, and old entry 4 moves to position 2.
                    newStyles.RemoveRange(itemIndexes.Values[0], itemIndexes.Count - 1);
                    newIndexes.RemoveRange(itemIndexes.Values[0], itemIndexes.Count - 1);
                }
                else
                {
                    // With separators disabled, the whole run is removed and the entry from
                    // SelectedRows[0] is inserted where the run began. Selecting rows 2 to 4
                    // leaves one entry at position 2.
                    newIndexes.RemoveRange(itemIndexes.Values[0], itemIndexes.Count);
                    newStyles.RemoveRange(itemIndexes.Values[0], itemIndexes.Count);
                    newIndexes.Insert(itemIndexes.Values[0], oldIndexes[selectedIndex]);
                    newStyles.Insert(itemIndexes.Values[0], oldStyles[selectedIndex]);
                }

                this.m_themeLabel.UniformMixedStyle.SplitIndexes = newIndexes.ToArray();
                this.m_themeLabel.UniformMixedStyle.Styles = newStyles.ToArray();

                changed = true;

                if (changed)
                {
                    // The rows are rebuilt so that row count and captions match the shorter
                    // arrays.
                    this.RefreshThemeLabel();
                    if (ThemeLabelItemChangedHandler != null)
                    {
                        ThemeLabelItemChangedHandler(sender, e);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Splits the single selected segment by inserting a new split index and a clone of that
        /// segment's style in front of it. When the new index cannot fit between its neighbours,
        /// nothing is written and no event is raised.
        /// </summary>
        private void m_toolStripButtonSplit_Click(object sender, EventArgs e)
        {
            try
            {
                bool changed = false;
                List<int> newIndexes = new List<int>();
                List<TextStyle> newStyles = new List<TextStyle>();

                if (this.m_themeLabel.UniformMixedStyle.IsSeparatorEnabled)
                {
                    TextStyle[] oldStyles = this.m_themeLabel.UniformMixedStyle.Styles;
                    int[] oldIndexes = this.m_themeLabel.UniformMixedStyle.SplitIndexes;

                    int selectedIndex = this.m_dataGridViewRange.SelectedRows[0].Index;
                    newStyles.AddRange(oldStyles);
                    newIndexes.AddRange(oldIndexes);

                    // With separators enabled, the first row is split at half its index, so 6
                    // inserts 3. Other rows, including the last, are split at the midpoint of
                    // their neighbours, so 4 and 10 insert 7.
                    if (selectedIndex == 0)
                    {
                        if (oldIndexes[0] >= 2)
                        {
                            newIndexes.Insert(0, oldIndexes[0] / 2);
                            newStyles.Insert(0, oldStyles[0].Clone());
                            changed = true;
                        }
                    }
                    else if (oldIndexes[selectedIndex] - oldIndexes[selectedIndex - 1] >= 2)
                    {
                        newIndexes.Insert(selectedIndex, (oldIndexes[selectedIndex - 1] + oldIndexes[selectedIndex]) / 2);
                        newStyles.Insert(selectedIndex, oldStyles[selectedIndex].Clone());
                        changed = true;
                    }
                }
                else
                {
                    TextStyle[] oldStyles = this.m_themeLabel.UniformMixedStyle.Styles;
                    int[] oldIndexes = this.m_themeLabel.UniformMixedStyle.SplitIndexes;

                    int selectedIndex = this.m_dataGridViewRange.SelectedRows[0].Index;
                    newIndexes.AddRange(oldIndexes);
                    newStyles.AddRange(oldStyles);

                    //只有一段时，在0的地方插入一个
                    if (oldIndexes.Length == 1)
                    {
                        newIndexes.Insert(0, 2);
                        newStyles.Insert(0, oldStyles[0].Clone());
                        changed = true;
                    }
                    else if (selectedIndex == 0)
                    {
                        if (oldIndexes[0] >= 2)
                        {
                            newIndexes.Insert(0, oldIndexes[0] / 2);
                            newStyles.Insert(0, oldStyles[0].Clone());
                            changed = true;
                        }
                    }
                    else if (selectedIndex == oldIndexes.Length - 1)
                    {
                        if (oldIndexes[selectedIndex] - oldIndexes[selectedIndex - 1] >= 2)
                        {
                            newIndexes.Insert(selectedIndex, oldIndexes[selectedIndex - 1] + 2);
                            newStyles.Insert(selectedIndex, oldStyles[selectedIndex].Clone());
                            changed = true;
                        }
                    }
                    else if (oldIndexes[selectedIndex] - oldIndexes[selectedIndex - 1] >= 2)
                    {
                        newIndexes.Insert(selectedIndex, (oldIndexes[selectedIndex - 1] + oldIndexes[selectedIndex]) / 2);
                        newStyles.Insert(selectedIndex, oldStyles[selectedIndex].Clone());
                        changed = true;
                    }

                    if (changed)
                    {
                        this.m_themeLabel.UniformMixedStyle.SplitIndexes = newIndexes.ToArray();
                        this.m_themeLabel.UniformMixedStyle.Styles = newStyles.ToArray();
                    }
                }

                // Both modes end here: the new arrays are written to the theme, the grid is
                // rebuilt, and listeners are notified.
                if (changed)
                {
                    this.m_themeLabel.UniformMixedStyle.SplitIndexes = newIndexes.ToArray();
                    this.m_themeLabel.UniformMixedStyle.Styles = newStyles.ToArray();
                    this.RefreshThemeLabel();
                    if (ThemeLabelItemChangedHandler != null)
                    {
                        ThemeLabelItemChangedHandler(sender, e);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Editors follow the rows that are now visible, and the invalidate makes Paint recolour
        /// the rows.
        /// </summary>
        private void m_dataGridViewRange_Scroll(object sender, ScrollEventArgs e)
        {
            this.ShowRangeTextBox();
            this.m_dataGridViewRange.Invalidate();
        }

        /// <summary>
        /// Zooms only while the key with virtual-key code 17 is held. GetKeyState returns a
        /// negative value when the key is down.
        /// </summary>
        private void m_dataGridViewRange_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                short shifted = GetKeyState(17);

                if (shifted < 0)
                {
                    // Integer division by 120 turns the wheel delta into a notch count: 240 gives
                    // 2 and -120 gives -1. A smaller delta gives 0 and is ignored. Note that two
                    // notches scale the rows by Ratio * 2 = 2.1, not by Ratio squared.
                    int delta = e.Delta / 120;
                    if (delta != 0)
                    {
                        this.Zoom(delta);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// This button and the Zoom Out button are created hidden in InitializeComponent, and
        /// nothing in this class makes them visible.
        /// </summary>
        private void m_toolStripButtonZoomIn_Click(object sender, EventArgs e)
        {
            this.Zoom(1);
        }

        private void m_toolStripButtonZoomOut_Click(object sender, EventArgs e)
        {
            this.Zoom(-1);
        }

        /// <summary>
        /// 用于修改界面控件中的分段个数 
        /// </summary>
        /// <param name="count">分段个数</param>
        /// <returns></returns>
        internal int SetSplitCount(int count)
        {
            // Returns the count that was applied. A count outside 1 to 100, or any failure, leaves
            // the theme unchanged and returns the current number of split indexes instead.
            int splitCount = count;

            try
            {
                bool changed = false;
                if (count > 0 && count <= 100)
                {
                    List<int> newIndexes = new List<int>();
                    List<TextStyle> newStyles = new List<TextStyle>();

                    newIndexes.AddRange(this.m_themeLabel.UniformMixedStyle.SplitIndexes);
                    newStyles.AddRange(this.m_themeLabel.UniformMixedStyle.Styles);

                    if (newIndexes.Count > count)
                    {
                        // Shrinking removes entries starting at position count - 1 and keeps the
                        // last one. For example, 5 entries with count 3 remove entries 2 and 3,
                        // leaving entries 0, 1 and 4.
                        newIndexes.RemoveRange(count - 1, newIndexes.Count - count);
                        newStyles.RemoveRange(count - 1, newStyles.Count - count);
                        changed = true;
                    }
                    else if (newIndexes.Count < count)
                    {
                        // Growing inserts the missing entries just before the last one. Their
                        // values are spaced by 2 above the second-to-last index, or above 0 when
                        // there is one entry, and their styles clone the last style. For example,
                        // [3,7,20] with count 5 inserts 9 and 11, giving [3,7,9,11,20].
                        int[] insertIndexes = new int[count - newIndexes.Count];
                        TextStyle[] insertStyles = new TextStyle[count - newIndexes.Count];

                        TextStyle textStyle = newStyles[newStyles.Count - 1];
                        int beforeValue = 0;
                        if (newIndexes.Count > 1)
                        {
                            beforeValue = newIndexes[newIndexes.Count - 2];
                        }

                        for (int i = 0; i < insertIndexes.Length; i++)
                        {
                            insertIndexes[i] = beforeValue + 2 * (i + 1);
                            insertStyles[i] = textStyle.Clone();
                        }

                        newIndexes.InsertRange(newIndexes.Count - 1, insertIndexes);
                        newStyles.InsertRange(newStyles.Count - 1, insertStyles);
                        changed = true;
                    }

                    if (changed)
                    {
                        this.m_themeLabel.UniformMixedStyle.SplitIndexes = newIndexes.ToArray();
                        this.m_themeLabel.UniformMixedStyle.Styles = newStyles.ToArray();
                        this.RefreshThemeLabel();
                        if (ThemeLabelItemChangedHandler != null)
                        {
                            // Raised with this control as sender and null args, unlike the toolbar
                            // paths, which pass the original event.
                            ThemeLabelItemChangedHandler(this, null);
                        }
                    }
                }
                else
                {
                    splitCount = this.m_themeLabel.UniformMixedStyle.SplitIndexes.Length;
                }
            }
            catch
            {
                splitCount = this.m_themeLabel.UniformMixedStyle.SplitIndexes.Length;
            }
            return splitCount;
        }

        /// <summary>
        /// Disposes the designer's component container, when there is one, before the base control
        /// releases its own resources.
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
        /// Designer layout: a tool strip at the top, the segment grid in the left half of a split
        /// container, and the editor panel in the right half, where ShowRangeTextBox places the
        /// NumericUpDown editors.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle rowsCellStyle = new DataGridViewCellStyle();
            this.m_toolStrip = new UIToolStrip();
            this.m_toolStripButtonMerge = new ToolStripButton();
            this.m_toolStripButtonSplit = new ToolStripButton();
            this.m_toolStripSeparator2 = new ToolStripSeparator();
            this.m_toolStripButtonStyle = new ToolStripButton();
            this.m_toolStripSeparator1 = new ToolStripSeparator();
            this.m_toolStripButtonZoomIn = new ToolStripButton();
            this.m_toolStripButtonZoomOut = new ToolStripButton();
            this.m_splitContainer = new SplitContainer();
            this.m_dataGridViewRange = new DataGridView();
            this.m_columnRange = new DataGridViewTextBoxColumn();
            this.m_panelRangeEdit = new UIPanel();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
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
                this.m_toolStripButtonZoomIn,
                this.m_toolStripButtonZoomOut});
            this.m_toolStrip.Location = new Point(0, 0);
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.Size = new Size(195, 25);
            this.m_toolStrip.TabIndex = 0;
            // 
            // m_toolStripButtonMerge
            // 
            this.m_toolStripButtonMerge.AutoToolTip = false;
            this.m_toolStripButtonMerge.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonMerge.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonMerge.Name = "m_toolStripButtonMerge";
            this.m_toolStripButtonMerge.Size = new Size(23, 22);
            this.m_toolStripButtonMerge.Text = "Merge";
            this.m_toolStripButtonMerge.ToolTipText = "\r\n";
            this.m_toolStripButtonMerge.Click += new EventHandler(this.m_toolStripButtonMerge_Click);
            // 
            // m_toolStripButtonSplit
            // 
            this.m_toolStripButtonSplit.AutoToolTip = false;
            this.m_toolStripButtonSplit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSplit.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonSplit.Name = "m_toolStripButtonSplit";
            this.m_toolStripButtonSplit.Size = new Size(23, 22);
            this.m_toolStripButtonSplit.Text = "Split";
            this.m_toolStripButtonSplit.ToolTipText = "\r\n";
            this.m_toolStripButtonSplit.Click += new EventHandler(this.m_toolStripButtonSplit_Click);
            // 
            // m_toolStripSeparator2
            // 
            this.m_toolStripSeparator2.Name = "m_toolStripSeparator2";
            this.m_toolStripSeparator2.Size = new Size(6, 25);
            // 
            // m_toolStripButtonStyle
            // 
            this.m_toolStripButtonStyle.AutoToolTip = false;
            this.m_toolStripButtonStyle.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonStyle.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonStyle.Name = "m_toolStripButtonStyle";
            this.m_toolStripButtonStyle.Size = new Size(23, 22);
            this.m_toolStripButtonStyle.Text = "Style";
            this.m_toolStripButtonStyle.ToolTipText = "\r\n";
            this.m_toolStripButtonStyle.Click += new EventHandler(this.m_toolStripButtonStyle_Click);
            // 
            // m_toolStripSeparator1
            // 
            this.m_toolStripSeparator1.Name = "m_toolStripSeparator1";
            this.m_toolStripSeparator1.Size = new Size(6, 25);
            // 
            // m_toolStripButtonZoomIn
            // 
            this.m_toolStripButtonZoomIn.AutoToolTip = false;
            this.m_toolStripButtonZoomIn.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonZoomIn.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonZoomIn.Name = "m_toolStripButtonZoomIn";
            this.m_toolStripButtonZoomIn.Size = new Size(23, 22);
            this.m_toolStripButtonZoomIn.Text = "ZoomIn";
            this.m_toolStripButtonZoomIn.ToolTipText = "\r\n";
            this.m_toolStripButtonZoomIn.Visible = false;
            this.m_toolStripButtonZoomIn.Click += new EventHandler(this.m_toolStripButtonZoomIn_Click);
            // 
            // m_toolStripButtonZoomOut
            // 
            this.m_toolStripButtonZoomOut.AutoToolTip = false;
            this.m_toolStripButtonZoomOut.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonZoomOut.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonZoomOut.Name = "m_toolStripButtonZoomOut";
            this.m_toolStripButtonZoomOut.Size = new Size(23, 22);
            this.m_toolStripButtonZoomOut.Text = "ZoomOut";
            this.m_toolStripButtonZoomOut.ToolTipText = "\r\n";
            this.m_toolStripButtonZoomOut.Visible = false;
            this.m_toolStripButtonZoomOut.Click += new EventHandler(this.m_toolStripButtonZoomOut_Click);
            // 
            // m_splitContainer
            // 
            this.m_splitContainer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_splitContainer.Location = new Point(3, 28);
            this.m_splitContainer.Name = "m_splitContainer";
            this.m_splitContainer.Panel1.Controls.Add(this.m_dataGridViewRange);
            this.m_splitContainer.Panel2.Controls.Add(this.m_panelRangeEdit);
            this.m_splitContainer.Size = new Size(188, 277);
            this.m_splitContainer.SplitterDistance = 96;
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
            this.m_dataGridViewRange.Dock = DockStyle.Fill;
            this.m_dataGridViewRange.Location = new Point(0, 0);
            this.m_dataGridViewRange.Name = "m_dataGridViewRange";
            this.m_dataGridViewRange.RowHeadersVisible = false;
            this.m_dataGridViewRange.RowHeadersWidth = 4;
            this.m_dataGridViewRange.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            rowsCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_dataGridViewRange.RowsDefaultCellStyle = rowsCellStyle;
            this.m_dataGridViewRange.RowTemplate.Height = 23;
            this.m_dataGridViewRange.RowTemplate.ReadOnly = true;
            this.m_dataGridViewRange.ScrollBars = ScrollBars.Vertical;
            this.m_dataGridViewRange.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewRange.ShowCellErrors = false;
            this.m_dataGridViewRange.ShowCellToolTips = false;
            this.m_dataGridViewRange.ShowEditingIcon = false;
            this.m_dataGridViewRange.ShowRowErrors = false;
            this.m_dataGridViewRange.Size = new Size(96, 277);
            this.m_dataGridViewRange.StandardTab = true;
            this.m_dataGridViewRange.TabIndex = 7;
            // 
            // m_columnRange
            // 
            this.m_columnRange.HeaderText = "";
            this.m_columnRange.Name = "m_columnRange";
            // 
            // m_panelRangeEdit
            // 
            this.m_panelRangeEdit.BackColor = Color.Transparent;
            this.m_panelRangeEdit.Dock = DockStyle.Fill;
            this.m_panelRangeEdit.Location = new Point(0, 0);
            this.m_panelRangeEdit.Name = "m_panelRangeEdit";
            this.m_panelRangeEdit.Size = new Size(88, 277);
            this.m_panelRangeEdit.TabIndex = 9;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 201;
            // 
            // ThemeLabelMixedManager
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.m_toolStrip);
            this.Controls.Add(this.m_splitContainer);
            this.Name = "ThemeLabelMixedManager";
            this.Size = new Size(195, 308);
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            this.m_splitContainer.Panel1.ResumeLayout(false);
            this.m_splitContainer.Panel2.ResumeLayout(false);
            this.m_splitContainer.ResumeLayout(false);
            ((ISupportInitialize)(this.m_dataGridViewRange)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
