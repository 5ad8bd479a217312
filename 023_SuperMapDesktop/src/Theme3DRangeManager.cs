/*
 * Edits a 3D range theme. A grid has one row per range item, with a visibility icon, a drawn style
 * swatch and an editable caption. A toolbar handles merge, split, visibility, style and texture
 * settings, and a numeric box edits the selected item's end value. The grid is not data-bound:
 * rows are created by count, ShowRangeCaption copies captions into them, and the Paint handler
 * draws icons and swatches on top of the cells by row position. Every edit writes straight into
 * the Theme3DRangeItem objects and then raises ThemeRange3DItemChanged. Many handlers branch on
 * m_datasetVector.Type, so DatasetVector is expected to be set together with Theme3DRange.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SuperMap.Data;
using System.Drawing.Drawing2D;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
	public class Theme3DRangeManager :UIUserControl
	{
		#region 成员变量定义

        /// <summary>
        /// Zoom factor per step: zooming in multiplies row height and font size by it, zooming out
        /// divides by it. For example, a 23 px row zoomed in becomes (int)(23 * 1.05) = 24 px.
        /// </summary>
        private static float Ratio = 1.05F;
        /// <summary>
        /// Lower clamp applied to row heights when zooming out.
        /// </summary>
        private static int MinRowHeight = 23;
        /// <summary>
        /// Upper clamp applied to row heights when zooming in.
        /// </summary>
        private static int MaxRowHeight = 100;
        /// <summary>
        /// Caps a zoomed cell font at three times the control's own font size.
        /// </summary>
        private static float FontRatio = 3;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Row of the previous style-cell click, used with m_nCount so that the point-style picker
		/// opens on the second click on the same row.
		/// </summary>
		private int m_nLastRow = -1;
		/// <summary>
		/// End of the first item as it was when the theme was assigned, before that item was made
		/// open-ended; split uses it as the finite lower bound.
		/// </summary>
		private double m_minValue;
		/// <summary>
		/// Start of the last item as it was when the theme was assigned; split uses it as the
		/// finite upper bound.
		/// </summary>
		private double m_maxValue;

		private System.Windows.Forms.ErrorProvider m_errorProvider;

		/// <summary>
		/// Set around programmatic assignments to m_numericUpDownValue so its ValueChanged handler
		/// does not treat them as user edits.
		/// </summary>
		private bool m_isSetValue = false;

		/// <summary>
		/// Column indexes get their final values from Columns.Add in the constructor. The painting
		/// code still uses column 0 directly for the visibility icon.
		/// </summary>
		private int m_nVisibleColumn = 0; 
		private int m_nStyleColumn = 1; 
		private int m_nCaptionColumn = 2;

		/// <summary>
		/// Modeless texture form, created on demand and recreated only after it has been disposed.
		/// </summary>
		private _FormTheme3DTextureSetting m_formTextureSetting = null;
		/// <summary>
		/// Copy of a row's style taken before a picker or dialog opens.
		/// </summary>
		private GeoStyle3D m_oldGeoStyle = null;
		private List<NumericUpDownAutoPlaces> m_rangeValues = null;
		/// <summary>
		/// Point-style picker that is shown inside m_dropDown; its change event routes to
		/// UpdateThemeItemStyle.
		/// </summary>
		private _ControlStyle3DPicker m_ControlStyle3DPicker = null;
		private _CustomizeToolStripDropDown m_dropDown = null;
		
		/// <summary>
		/// Static, so this click counter is shared by every instance of the control.
		/// </summary>
		private static int m_nCount = 0;//记录点击相同行的次数
		/// <summary>
		/// Raised after any change to the theme's items, so the host can reapply the theme.
		/// </summary>
		public event ThemeRange3DItemChangedEventHanlder ThemeRange3DItemChanged;
		
		private DatasetVector m_datasetVector = null;
		private string m_labelFormat = null;
		private Theme3DRange m_themeRange3D = null;
		
		private UIPanel m_panelToolbar;
		private UIToolStrip m_toolStrip;
		private ToolStripButton m_toolStripButtonMerge;
        private ToolStripButton m_toolStripButtonSplit;
        private ToolStripSeparator m_toolStripSeparator2;
        private ToolStripButton m_toolStripButtonVisible;
        private ToolStripButton m_toolStripButtonMarkerStyle;
        private ToolStripButton m_toolStripButtonLineStyle;
        private ToolStripButton m_toolStripButtonFillStyle;
		private ToolStripButton m_toolStripButtonTextureSetting;
		private DataGridView m_dataGridViewRange;
		private UILabel m_labelValue;
		private NumericUpDownAutoPlaces m_numericUpDownValue;

		#endregion

		/// <summary>
		/// Adds the three grid columns and stores the index each Add returns. It then wires the
		/// grid, numeric-box, picker and load events.
		/// </summary>
		public Theme3DRangeManager()
		{
			this.InitializeComponent();
			m_nStyleColumn = 1;
			m_nCaptionColumn = 2;
			//添加列
			DataGridViewTextBoxColumn visibleColumn = new DataGridViewTextBoxColumn();
			visibleColumn.Name = SuperMap.Desktop.Properties.CoreResources.String_toolStripButtonVisible;
			// Columns.Add returns the new column's index, so the field matches the real column
			// order: visible, then style, then caption.
			this.m_nVisibleColumn = this.m_dataGridViewRange.Columns.Add(visibleColumn);
			visibleColumn.ReadOnly = true;
			visibleColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			visibleColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			visibleColumn.Width = 38;
			visibleColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;

			DataGridViewTextBoxColumn styleColumn = new DataGridViewTextBoxColumn();
			styleColumn.Name = SuperMap.Desktop.Properties.CoreResources.String_Style;
			this.m_nStyleColumn = this.m_dataGridViewRange.Columns.Add(styleColumn);
			styleColumn.ReadOnly = true;
			styleColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			styleColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			styleColumn.Width = 40;
			styleColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;

			DataGridViewTextBoxColumn captionColumn = new DataGridViewTextBoxColumn();
			captionColumn.Name = SuperMap.Desktop.Properties.CoreResources.String_Caption;
			this.m_nCaptionColumn = this.m_dataGridViewRange.Columns.Add(captionColumn);
			// Only the caption column is editable, and CellBeginEdit further limits where an edit
			// may start.
			captionColumn.ReadOnly = false;
			captionColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			styleColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;

            m_toolStripButtonVisible.Image = SuperMap.Desktop.Properties.Resources.Image_Visible_16;//显隐
			this.InitializeResources();
			//限定数值的范围
			this.m_numericUpDownValue.Minimum = decimal.MinValue;
			this.m_numericUpDownValue.Maximum = decimal.MaxValue;
			this.m_errorProvider = new System.Windows.Forms.ErrorProvider();
			this.m_dataGridViewRange.MouseWheel += new MouseEventHandler(m_dataGridViewRange_MouseWheel);
			this.m_dataGridViewRange.Scroll += new ScrollEventHandler(m_dataGridViewRange_Scroll);
			this.m_dataGridViewRange.CellBeginEdit += new DataGridViewCellCancelEventHandler(m_dataGridViewRange_CellBeginEdit);
			this.m_dataGridViewRange.SelectionChanged +=new EventHandler(m_dataGridViewRange_SelectionChanged);
			this.m_dataGridViewRange.Paint +=new PaintEventHandler(m_dataGridViewRange_Paint);
			this.m_dataGridViewRange.CellClick += new DataGridViewCellEventHandler(m_dataGridViewRange_CellClick);
			this.m_dataGridViewRange.CellDoubleClick += new DataGridViewCellEventHandler(m_dataGridViewRange_CellDoubleClick);
			this.m_numericUpDownValue.TextChanged += new System.EventHandler(this.m_numericUpDownValue_TextChanged);
			// On load, captions are copied into rows that were already created by the Theme3DRange
			// setter.
			this.Load +=new System.EventHandler(ThemeLabelRangeManager_Load);
			m_rangeValues = new List<NumericUpDownAutoPlaces>();
			m_ControlStyle3DPicker = new _ControlStyle3DPicker();
			// Picker edits reach the theme through UpdateThemeItemStyle.
			m_ControlStyle3DPicker.GeoStyle3DChanged += new SuperMap.UI.GeoStyle3DChangedEventHandler(m_ControlStyle3DPicker_GeoStyle3DChanged);
			m_dropDown = new _CustomizeToolStripDropDown();
			this.Resize +=new EventHandler(ThemeRange3DManager_Resize);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: the toolbar is docked at the top, the value label and numeric box sit
		/// about 30 px down, and the grid starts at y 58, anchored on all sides.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_panelToolbar = new UIPanel();
			this.m_toolStrip = new UIToolStrip(this.components);
			this.m_toolStripButtonMerge = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonSplit = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.m_toolStripButtonVisible = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonMarkerStyle = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonLineStyle = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonFillStyle = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonTextureSetting = new System.Windows.Forms.ToolStripButton();
			this.m_dataGridViewRange = new System.Windows.Forms.DataGridView();
			this.m_labelValue = new UILabel();
			this.m_numericUpDownValue = new NumericUpDownAutoPlaces();
			this.m_panelToolbar.SuspendLayout();
			this.m_toolStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewRange)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownValue)).BeginInit();
			this.SuspendLayout();
			// 
			// m_panelToolbar
			// 
			this.m_panelToolbar.BackColor = System.Drawing.Color.Transparent;
			this.m_panelToolbar.Controls.Add(this.m_toolStrip);
			this.m_panelToolbar.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_panelToolbar.Location = new System.Drawing.Point(0, 0);
			this.m_panelToolbar.Name = "m_panelToolbar";
			this.m_panelToolbar.Size = new System.Drawing.Size(207, 25);
			this.m_panelToolbar.TabIndex = 7;
			// 
			// m_toolStrip
			// 
			this.m_toolStrip.AutoSize = false;
			this.m_toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.m_toolStripButtonMerge,
				this.m_toolStripButtonSplit,
				this.m_toolStripSeparator2,
				this.m_toolStripButtonVisible,
				this.m_toolStripButtonMarkerStyle,
				this.m_toolStripButtonLineStyle,
				this.m_toolStripButtonFillStyle,
				this.m_toolStripButtonTextureSetting});
			this.m_toolStrip.Location = new System.Drawing.Point(0, 0);
			this.m_toolStrip.Name = "m_toolStrip";
			this.m_toolStrip.Size = new System.Drawing.Size(207, 25);
			this.m_toolStrip.TabIndex = 0;
			// 
			// m_toolStripButtonMerge
			// 
			this.m_toolStripButtonMerge.AutoToolTip = false;
			this.m_toolStripButtonMerge.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonMerge.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_MergeItems_16;
			this.m_toolStripButtonMerge.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonMerge.Name = "m_toolStripButtonMerge";
			this.m_toolStripButtonMerge.Size = new System.Drawing.Size(23, 22);
			this.m_toolStripButtonMerge.Text = "Merge";
			this.m_toolStripButtonMerge.ToolTipText = "\r\n";
			this.m_toolStripButtonMerge.Click += new System.EventHandler(this.m_toolStripButtonMerge_Click);
			// 
			// m_toolStripButtonSplit
			// 
			this.m_toolStripButtonSplit.AutoToolTip = false;
			this.m_toolStripButtonSplit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonSplit.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_SplitItems_16;
			this.m_toolStripButtonSplit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonSplit.Name = "m_toolStripButtonSplit";
			this.m_toolStripButtonSplit.Size = new System.Drawing.Size(23, 22);
			this.m_toolStripButtonSplit.Text = "Split";
			this.m_toolStripButtonSplit.ToolTipText = "\r\n";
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
			// m_toolStripButtonMarkerStyle
			// 
			this.m_toolStripButtonMarkerStyle.AutoToolTip = false;
			this.m_toolStripButtonMarkerStyle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonMarkerStyle.Image = SuperMap.Desktop.Properties.Resources.Image_MarkerSymbol_16;
			this.m_toolStripButtonMarkerStyle.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonMarkerStyle.Name = "m_toolStripButtonMarkerStyle";
			this.m_toolStripButtonMarkerStyle.Size = new System.Drawing.Size(23, 22);
			this.m_toolStripButtonMarkerStyle.Text = "MarkerStyle";
			this.m_toolStripButtonMarkerStyle.ToolTipText = "\r\n";
			this.m_toolStripButtonMarkerStyle.Click += new System.EventHandler(this.m_toolStripButtonMarkerStyle_Click);
			// 
			// m_toolStripButtonLineStyle
			// 
			this.m_toolStripButtonLineStyle.AutoToolTip = false;
			this.m_toolStripButtonLineStyle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonLineStyle.Image = SuperMap.Desktop.Properties.Resources.Image_LineSymbol_16;
			this.m_toolStripButtonLineStyle.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonLineStyle.Name = "m_toolStripButtonLineStyle";
			this.m_toolStripButtonLineStyle.Size = new System.Drawing.Size(23, 22);
			this.m_toolStripButtonLineStyle.Text = "LineStyle";
			this.m_toolStripButtonLineStyle.ToolTipText = "\r\n";
			this.m_toolStripButtonLineStyle.Click += new System.EventHandler(this.m_toolStripButtonLineStyle_Click);
			// 
			// m_toolStripButtonFillStyle
			// 
			this.m_toolStripButtonFillStyle.AutoToolTip = false;
			this.m_toolStripButtonFillStyle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonFillStyle.Image = SuperMap.Desktop.Properties.Resources.Image_FillSymbol_16;
			this.m_toolStripButtonFillStyle.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonFillStyle.Name = "m_toolStripButtonFillStyle";
			this.m_toolStripButtonFillStyle.Size = new System.Drawing.Size(23, 22);
			this.m_toolStripButtonFillStyle.Text = "FillStyle";
			this.m_toolStripButtonFillStyle.ToolTipText = "\r\n";
			this.m_toolStripButtonFillStyle.Click += new System.EventHandler(this.m_toolStripButtonFillStyle_Click);
			// 
			// m_toolStripButtonTextureSetting
			// 
			this.m_toolStripButtonTextureSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonTextureSetting.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Setting;
			this.m_toolStripButtonTextureSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonTextureSetting.Name = "m_toolStripButtonTextureSetting";
			this.m_toolStripButtonTextureSetting.Size = new System.Drawing.Size(23, 22);
			this.m_toolStripButtonTextureSetting.Text = "TextureSetting";
			this.m_toolStripButtonTextureSetting.Click += new System.EventHandler(this.m_toolStripButtonTextureSetting_Click);
			// 
			// m_dataGridViewRange
			// 
			this.m_dataGridViewRange.AllowUserToAddRows = false;
			this.m_dataGridViewRange.AllowUserToDeleteRows = false;
			this.m_dataGridViewRange.AllowUserToResizeColumns = false;
			this.m_dataGridViewRange.AllowUserToResizeRows = false;
			this.m_dataGridViewRange.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_dataGridViewRange.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.m_dataGridViewRange.BackgroundColor = System.Drawing.SystemColors.Window;
			this.m_dataGridViewRange.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_dataGridViewRange.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_dataGridViewRange.Location = new System.Drawing.Point(0, 58);
			this.m_dataGridViewRange.Name = "m_dataGridViewRange";
			this.m_dataGridViewRange.RowHeadersVisible = false;
			this.m_dataGridViewRange.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.m_dataGridViewRange.RowTemplate.Height = 20;
			this.m_dataGridViewRange.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.m_dataGridViewRange.ShowCellErrors = false;
			this.m_dataGridViewRange.ShowCellToolTips = false;
			this.m_dataGridViewRange.ShowEditingIcon = false;
			this.m_dataGridViewRange.ShowRowErrors = false;
			this.m_dataGridViewRange.Size = new System.Drawing.Size(204, 265);
			this.m_dataGridViewRange.TabIndex = 8;
			this.m_dataGridViewRange.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridViewRange_CellValueChanged);
			// 
			// m_labelValue
			// 
			this.m_labelValue.AutoSize = true;
			this.m_labelValue.BackColor = System.Drawing.Color.Transparent;
			this.m_labelValue.Location = new System.Drawing.Point(48, 33);
			this.m_labelValue.Name = "m_labelValue";
			this.m_labelValue.Size = new System.Drawing.Size(29, 12);
			this.m_labelValue.TabIndex = 9;
			this.m_labelValue.Text = "low:";
			// 
			// m_numericUpDownValue
			// 
			this.m_numericUpDownValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_numericUpDownValue.Location = new System.Drawing.Point(96, 29);
			this.m_numericUpDownValue.Name = "m_numericUpDownValue";
			this.m_numericUpDownValue.Size = new System.Drawing.Size(105, 21);
			this.m_numericUpDownValue.TabIndex = 10;
			this.m_numericUpDownValue.ValueChanged += new System.EventHandler(this.m_numericUpDownValue_ValueChanged);
			// 
			// Theme3DRangeManager
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_labelValue);
			this.Controls.Add(this.m_numericUpDownValue);
			this.Controls.Add(this.m_dataGridViewRange);
			this.Controls.Add(this.m_panelToolbar);
			this.Name = "ThemeRange3DManager";
			this.Size = new System.Drawing.Size(207, 328);
			this.m_panelToolbar.ResumeLayout(false);
			this.m_toolStrip.ResumeLayout(false);
			this.m_toolStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewRange)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownValue)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Applies typed text to the selected item's end as the user types, but only while the box
		/// has focus, so programmatic changes are ignored.
		/// </summary>
		private void m_numericUpDownValue_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (m_numericUpDownValue.Focused)
				{
					string strNumerci = this.m_numericUpDownValue.Text.Trim(' ');
					// Text ending in '.' (such as "12.") is left alone until more digits follow.
					// Empty text also returns here, because IndexOf gives -1 and Length - 1 is
					// also -1.
					if (strNumerci.IndexOf('.') == strNumerci.Length - 1)
					{
						return;
					}
					double dNum = 0;
					// Partial input that does not parse, such as "-", is ignored rather than
					// reported.
					if (double.TryParse(strNumerci, out dNum))
					{
						ChangeRangeValue(dNum, sender, e);
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_formStyle3DOpotion_ButtonOKClick(object sender, EventArgs e)
		{
			try
			{
				if (this.ThemeRange3DItemChanged != null)
				{
					ThemeRange3DItemChanged(this, new EventArgs());
				}
			}
			catch
			{
			}
		}

		private void ThemeRange3DManager_Resize(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The marker, line and fill buttons all share the same 3D item-style text.
		/// </summary>
		private void InitializeResources()
		{
			try
			{
				this.m_toolStripButtonMerge.Text = RealspaceViewResources.String_ThemeRange3DManager_toolStripButtonMerge;
				this.m_toolStripButtonSplit.Text = RealspaceViewResources.String_ThemeRange3DManager_toolStripButtonSplit;
				this.m_toolStripButtonMarkerStyle.Text = RealspaceViewResources.String_ThemeRange3DManager_Theme3DRangeItemStyle3D;
				this.m_toolStripButtonLineStyle.Text = RealspaceViewResources.String_ThemeRange3DManager_Theme3DRangeItemStyle3D;
				this.m_toolStripButtonFillStyle.Text = RealspaceViewResources.String_ThemeRange3DManager_Theme3DRangeItemStyle3D;
				this.m_toolStripButtonVisible.Text = RealspaceViewResources.String_ThemeRange3DManager_toolStripButtonVisible;
				this.m_toolStripButtonMerge.ToolTipText = RealspaceViewResources.String_ThemeRange3DManager_toolStripButtonMerge;
				this.m_toolStripButtonSplit.ToolTipText = RealspaceViewResources.String_ThemeRange3DManager_toolStripButtonSplit;
				this.m_toolStripButtonMarkerStyle.ToolTipText = RealspaceViewResources.String_ThemeRange3DManager_Theme3DRangeItemStyle3D;
				this.m_toolStripButtonLineStyle.ToolTipText = RealspaceViewResources.String_ThemeRange3DManager_Theme3DRangeItemStyle3D;
				this.m_toolStripButtonFillStyle.ToolTipText = RealspaceViewResources.String_ThemeRange3DManager_Theme3DRangeItemStyle3D;
				this.m_toolStripButtonVisible.ToolTipText = RealspaceViewResources.String_ThemeRange3DManager_toolStripButtonVisible;
				this.m_toolStripButtonTextureSetting.ToolTipText = RealspaceViewResources.String_ThemeRange3DManager_Theme3DTextureSetting;
				m_labelValue.Text = RealspaceViewResources.String_ThemeRange3DManager_Theme3DRangeItemValue;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Each change made in the dropdown picker is applied to all selected rows.
		/// </summary>
		private void m_ControlStyle3DPicker_GeoStyle3DChanged(object sender, SuperMap.UI.GeoStyle3DChangedEventArgs e)
		{
			try
			{
				UpdateThemeItemStyle(e.GeoStyle3D);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Live changes from the modal symbol dialog are applied to the selected rows while the
		/// dialog is still open.
		/// </summary>
		private void symbolDialog_GeoStyle3DChanged(object sender, GeoStyle3DChangedEventArgs e)
		{
			UpdateThemeItemStyle(e.GeoStyle3D);
		}

		/// <summary>
		/// Applies an edited style to every selected row, field by field. The first entry of
		/// SelectedRows provides the reference style. Each field is taken from the new style only
		/// where it differs from that reference, so per-row values the user did not touch are kept.
		/// Example: rows A (red fill, width 1, reference) and B (blue fill, width 2) are selected,
		/// and the width is changed to 3. B gets width 3 and stays blue.
		/// </summary>
		private void UpdateThemeItemStyle(GeoStyle3D style)
		{
			try
			{
				DataGridViewRow row = m_dataGridViewRange.SelectedRows[0];
				GeoStyle3D styleOld = null;
				// A copy is taken, because the loop below writes into the reference row's own
				// style object.
				styleOld = new GeoStyle3D(m_themeRange3D[row.Index].Style);

				// Nothing is written and no event is raised when the picker reports a style equal
				// to the reference.
				if (!_RealspaceToolkit.StyleEqual(styleOld, style))
				{
					GeoStyle3D tempStyle = null;
					foreach (DataGridViewRow rowSelect in m_dataGridViewRange.SelectedRows)
					{
						var isMarker3D = false;
						tempStyle = m_themeRange3D[rowSelect.Index].Style;
						// For line datasets the fill fore color follows the new line color
						// whenever the reference fill color differs from it.
						if (m_datasetVector.Type == DatasetType.Line || m_datasetVector.Type == DatasetType.Line3D || m_datasetVector.Type == DatasetType.LineM)
						{
							tempStyle.FillForeColor = styleOld.FillForeColor != style.LineColor ? style.LineColor : tempStyle.FillForeColor;
						}
						else
						{
                            tempStyle.FillForeColor = styleOld.FillForeColor != style.FillForeColor ? style.FillForeColor : tempStyle.FillForeColor;
						}
						
						tempStyle.FillBackColor = styleOld.FillBackColor != style.FillBackColor ? style.FillBackColor : tempStyle.FillBackColor;
						tempStyle.FillGradientMode = styleOld.FillGradientMode != style.FillGradientMode ? style.FillGradientMode : tempStyle.FillGradientMode;
						tempStyle.FillGradientAngle = styleOld.FillGradientAngle != style.FillGradientAngle ? style.FillGradientAngle : tempStyle.FillGradientAngle;
						tempStyle.FillGradientOffsetRatioX = styleOld.FillGradientOffsetRatioX != style.FillGradientOffsetRatioX ? style.FillGradientOffsetRatioX : tempStyle.FillGradientOffsetRatioX;
						tempStyle.FillGradientOffsetRatioY = styleOld.FillGradientOffsetRatioY != style.FillGradientOffsetRatioY ? style.FillGradientOffsetRatioY : tempStyle.FillGradientOffsetRatioY;
						tempStyle.FillSymbolID = styleOld.FillSymbolID != style.FillSymbolID ? style.FillSymbolID : tempStyle.FillSymbolID;
						tempStyle.LineColor = styleOld.LineColor != style.LineColor ? style.LineColor : tempStyle.LineColor;
						tempStyle.LineWidth = styleOld.LineWidth != style.LineWidth ? style.LineWidth : tempStyle.LineWidth;
						tempStyle.LineSymbolID = styleOld.LineSymbolID != style.LineSymbolID ? style.LineSymbolID : tempStyle.LineSymbolID;
						tempStyle.Marker3DRotateX = styleOld.Marker3DRotateX != style.Marker3DRotateX ? style.Marker3DRotateX : tempStyle.Marker3DRotateX;
						tempStyle.MarkerColor = styleOld.MarkerColor != style.MarkerColor ? style.MarkerColor : tempStyle.MarkerColor;
						// Switching to marker symbol 0 is flagged, so that MarkerFile is cleared
						// further down.
						if (styleOld.MarkerSymbolID != style.MarkerSymbolID && style.MarkerSymbolID == 0)
						{
							tempStyle.MarkerSymbolID = style.MarkerSymbolID;
							isMarker3D = true;
						}
						else
						{
							tempStyle.MarkerSymbolID = styleOld.MarkerSymbolID != style.MarkerSymbolID ? style.MarkerSymbolID : tempStyle.MarkerSymbolID;
						}
						// A new marker file with an unchanged symbol ID is copied over. For a
						// non-3D marker with a non-empty file name, the symbol ID is also reset to
						// 0.
						if (styleOld.MarkerFile != style.MarkerFile && styleOld.MarkerSymbolID == style.MarkerSymbolID)
						{
							if (!style.IsMarker3D && style.MarkerFile.Length > 0)
							{
								tempStyle.MarkerSymbolID = 0;
							}
							tempStyle.MarkerFile = style.MarkerFile;
						} 
						tempStyle.MarkerScale = styleOld.MarkerScale != style.MarkerScale ? style.MarkerScale : tempStyle.MarkerScale;
						tempStyle.MarkerSize = styleOld.MarkerSize != style.MarkerSize ? style.MarkerSize : tempStyle.MarkerSize;
						tempStyle.SideTextureFiles = styleOld.SideTextureFiles != style.SideTextureFiles ? style.SideTextureFiles : tempStyle.SideTextureFiles;
						tempStyle.TilingU = styleOld.TilingU != style.TilingU ? style.TilingU : tempStyle.TilingU;
						tempStyle.TilingV = styleOld.TilingV != style.TilingV ? style.TilingV : tempStyle.TilingV;
						tempStyle.TopTextureFile = styleOld.TopTextureFile != style.TopTextureFile ? style.TopTextureFile : tempStyle.TopTextureFile;
						tempStyle.Marker3DScaleX = styleOld.Marker3DScaleX != style.Marker3DScaleX ? style.Marker3DScaleX : tempStyle.Marker3DScaleX;
						tempStyle.Marker3DScaleY = styleOld.Marker3DScaleY != style.Marker3DScaleY ? style.Marker3DScaleY : tempStyle.Marker3DScaleY;
						tempStyle.Marker3DScaleZ = styleOld.Marker3DScaleZ != style.Marker3DScaleZ ? style.Marker3DScaleZ : tempStyle.Marker3DScaleZ;
						
						// Runs after the MarkerFile assignment above, so a 3D marker or a switch
						// to symbol 0 always ends with an empty MarkerFile.
						if (style.IsMarker3D || isMarker3D)
						{
							tempStyle.MarkerFile = "";
						}
						tempStyle.IsMarker3D = styleOld.IsMarker3D != style.IsMarker3D ? style.IsMarker3D : tempStyle.IsMarker3D;
					}

					// Swatches are painted in the Paint handler, so the cells must be invalidated
					// to show the new styles.
					foreach (DataGridViewCell cell in m_dataGridViewRange.SelectedCells)
					{
						m_dataGridViewRange.InvalidateCell(cell);
					}

					// Raised once after all selected rows have been updated, not once per row.
					if (this.ThemeRange3DItemChanged != null)
					{
						ThemeRange3DItemChanged(this, new System.EventArgs());
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Exposes the range grid to the host.
		/// </summary>
		public DataGridView DataGridView
		{
			get
			{
				return m_dataGridViewRange;
			}
		}

		/// <summary>
		/// Allows caption editing only to the right of the icon and swatch area. The blocked
		/// rectangle is 96 px wide for region datasets and 64 px otherwise. It reaches from the
		/// grid's top down to (row index + 1) × row height. Example: region dataset, 20 px rows,
		/// editing row 2 gives a 96×60 rectangle, so a click at x = 50, y = 40 cancels the edit. A
		/// cursor outside the client area also cancels it.
		/// </summary>
		void m_dataGridViewRange_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			Point p = System.Windows.Forms.Cursor.Position;
			p = m_dataGridViewRange.PointToClient(p);
			DataGridViewRow row = m_dataGridViewRange.Rows[e.RowIndex];
			Rectangle resizeRect = new Rectangle(0, 0, 0, 0);

			Rectangle showRect = m_dataGridViewRange.ClientRectangle;
			if ((m_datasetVector.Type == DatasetType.Region) || (m_datasetVector.Type == DatasetType.Region3D))
			{
				resizeRect = new Rectangle(0, 0, 96, row.Height*(e.RowIndex + 1));
			}
			else
			{
				resizeRect = new Rectangle(0, 0, 64, row.Height*(e.RowIndex + 1));
			}
            
			e.Cancel = resizeRect.Contains(p) || !showRect.Contains(p);
		}

		[DllImport("user32.dll", EntryPoint = "GetKeyState", CharSet = CharSet.Auto)]
		private static extern short GetKeyState(int nVirtKey);

		#region Property（属性）
		/// <summary>
		/// A null value is ignored. The dataset type decides which single style button is shown:
		/// fill for region, marker for point, and line for every other type.
		/// </summary>
		public DatasetVector DatasetVector
		{
			get
			{
				return m_datasetVector;
			}
			set
			{
				try
				{
					if (value != null)
					{
						m_datasetVector = value;
						if (m_datasetVector != null && ((m_datasetVector.Type == DatasetType.Region) || (m_datasetVector.Type == DatasetType.Region3D)))
						{
							m_toolStripButtonFillStyle.Visible = true;
							m_toolStripButtonLineStyle.Visible = false;
							m_toolStripButtonMarkerStyle.Visible = false;
						}
						else if (m_datasetVector != null && ((m_datasetVector.Type == DatasetType.Point) || (m_datasetVector.Type == DatasetType.Point3D)))
						{
							m_toolStripButtonFillStyle.Visible = false;
							m_toolStripButtonLineStyle.Visible = false;
							m_toolStripButtonMarkerStyle.Visible = true;
						}
						else
						{
							m_toolStripButtonFillStyle.Visible = false;
							m_toolStripButtonLineStyle.Visible = true;
							m_toolStripButtonMarkerStyle.Visible = false;
						}
					}
				}
				catch
				{
				}
			}
		}
		#endregion

		#region 表格中事件触发的函数
		/// <summary>
		/// A click in the visibility column toggles that item's IsVisible and syncs the toolbar
		/// button. A click in the style column of a point dataset counts clicks per row and opens
		/// the picker on the second click on the same row.
		/// </summary>
		void m_dataGridViewRange_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				Point mousePoint = System.Windows.Forms.Cursor.Position;
				mousePoint = m_dataGridViewRange.PointToClient(mousePoint);			

				Theme3DRangeItem item = m_themeRange3D[e.RowIndex];
				GeoStyle3D style = item.Style;
				DataGridViewRow row = m_dataGridViewRange.Rows[e.RowIndex];
				if (e.ColumnIndex == m_nVisibleColumn)
				{
					//若该项为显示，则设置为隐藏，
					if (item != null)
					{
						item.IsVisible = !item.IsVisible;

						m_dataGridViewRange.InvalidateCell(e.ColumnIndex, e.RowIndex);
						m_toolStripButtonVisible.Checked = item.IsVisible;
						if (this.ThemeRange3DItemChanged != null)
						{
							ThemeRange3DItemChanged(sender, e);
						}
					}
				}
				else if (e.ColumnIndex == m_nStyleColumn)
				{
					if ((m_datasetVector.Type == DatasetType.Point) || (m_datasetVector.Type == DatasetType.Point3D))
					{
						// Trace: count 0, click row 3 → count 1, last row 3. Click row 3 again →
						// count 2, 2 / 2 == 1, picker opens and the count resets to 0. Clicking
						// row 5 instead restarts the count at 1 for row 5.
						if (m_nCount == 0)
						{
							m_nLastRow = e.RowIndex;
							m_nCount++;
						}
						else
						{
							if (m_nLastRow == e.RowIndex)
							{
								m_nCount++;
							}
							else
							{
								m_nLastRow = e.RowIndex;
								m_nCount = 1;
							}
						}

						if ((m_nCount / 2) == 1)
						{

							m_nCount = 0;
							// The picker gets a copy, so the item changes only through
							// GeoStyle3DChanged and UpdateThemeItemStyle.
							m_oldGeoStyle = new GeoStyle3D( style as GeoStyle3D );
							m_ControlStyle3DPicker.GeoStyle3D = m_oldGeoStyle;
							m_ControlStyle3DPicker.Dock = DockStyle.Fill;
							ToolStripControlHost host = new ToolStripControlHost(m_ControlStyle3DPicker);
							host.Font = CommonToolkit.ThemeStyleWrap.GetRibbonFont();
							host.Size = new System.Drawing.Size();
							host.Dock = DockStyle.Fill;
							m_dropDown.Items.Clear();
							m_dropDown.Items.Add(host);
							m_dropDown.Show(m_dataGridViewRange, mousePoint);
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// A double-click on the style cell opens the modal symbol dialog for line (dimension 1)
		/// and region (dimension 2) datasets. Point datasets use the click picker instead.
		/// </summary>
		void m_dataGridViewRange_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				if (e.ColumnIndex == m_nStyleColumn)
				{

					DataGridViewRow row = m_dataGridViewRange.Rows[e.RowIndex];
					GeoStyle3D styleRadio = null;
					styleRadio = m_themeRange3D[row.Index].Style;
					m_oldGeoStyle = m_themeRange3D[row.Index].Style;
					bool bShowDialog = false;

					int dimension = CommonToolkit.DatasetWrap.GetDatasetDimension(m_datasetVector.Type); ;
					_SymbolType symbolType = _SymbolType.Marker;
					switch (dimension)
					{
						case 0:
							symbolType = _SymbolType.Marker;
							bShowDialog = true;
							break;
						case 1:
							symbolType = _SymbolType.Line;
							bShowDialog = true;
							break;
						case 2:
							symbolType = _SymbolType.Fill;
							bShowDialog = true;
							break;
						default:
							symbolType = _SymbolType.Fill;
							bShowDialog = true;
							break;
					}
					if (bShowDialog)
					{
						if (dimension == 1 || dimension == 2)
						{
							ShowSymbolDialog(symbolType, styleRadio);
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Draws the visibility icons and style swatches over the grid on every paint. Errors are
		/// logged, not raised.
		/// </summary>
		void m_dataGridViewRange_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				DrawThemeRangeItemStyle(e.Graphics);
			}
			catch(Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Renders a 39×16 preview of a 3D style as a 2D geometry. Regions become a rectangle from
		/// (4,1) to (36,15), lines a horizontal stroke at y 8, and points a 4×4 marker at (17,8).
		/// Other dataset types, or a failed draw, return a blank bitmap. The caller owns the
		/// returned bitmap.
		/// </summary>
		private Bitmap GetStyle3DImage(GeoStyle3D style3D, DatasetType datasetType)
		{
			Bitmap bmp = new Bitmap(39, 16);
			Graphics graphics = null;
			try
			{
				graphics = Graphics.FromImage(bmp);
				if (datasetType == DatasetType.Region || datasetType == DatasetType.Region3D)
				{
					SuperMap.Data.Point2Ds point2Ds = new SuperMap.Data.Point2Ds();
					point2Ds.Add(new Point2D(4, 1));
					point2Ds.Add(new Point2D(4, 15));
					point2Ds.Add(new Point2D(36, 15));
					point2Ds.Add(new Point2D(36, 1));

					GeoRegion GeoRegion = new GeoRegion(point2Ds);
					GeoStyle geometryStyle = new GeoStyle();

					GeoRegion.Style = geometryStyle;
					GeoRegion.Style.LineColor = style3D.LineColor;
					GeoRegion.Style.LineWidth = 0.1;
					GeoRegion.Style.FillForeColor = style3D.FillForeColor;

					Toolkit.Draw(GeoRegion, Application.ActiveApplication.Workspace.Resources, graphics);

					GeoRegion.Dispose();
				}
				else if (datasetType == SuperMap.Data.DatasetType.Line || datasetType == SuperMap.Data.DatasetType.Network ||
					datasetType == SuperMap.Data.DatasetType.Line3D || datasetType == SuperMap.Data.DatasetType.LineM)
				{
					SuperMap.Data.GeoLine geoLine = new SuperMap.Data.GeoLine();
					SuperMap.Data.Point2Ds point2Ds = new SuperMap.Data.Point2Ds();
					point2Ds.Add(new Point2D(4, 8));
					point2Ds.Add(new Point2D(36, 8));
					geoLine.AddPart(point2Ds);

					geoLine.Style = new SuperMap.Data.GeoStyle();
					geoLine.Style.LineWidth = 0.8;
					geoLine.Style.LineColor = style3D.LineColor;
	
					Toolkit.Draw(geoLine, Application.ActiveApplication.Workspace.Resources, graphics);
			
					geoLine.Dispose();
				}
				else if (datasetType == SuperMap.Data.DatasetType.Point || datasetType == SuperMap.Data.DatasetType.Point3D)
				{
					GeoPoint geoPoint = new SuperMap.Data.GeoPoint(17, 8);

					geoPoint.Style = new SuperMap.Data.GeoStyle();
					geoPoint.Style.MarkerSize = new Size2D(4, 4);
					geoPoint.Style.FillForeColor = style3D.MarkerColor;
					geoPoint.Style.LineColor = style3D.MarkerColor;
					
					Toolkit.Draw(geoPoint, Application.ActiveApplication.Workspace.Resources, graphics);

					geoPoint.Dispose();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				if (graphics != null)
				{
					graphics.Dispose();
				}
			}
			return bmp;
		}

		#region 绘制符号（函数）
		/// <summary>
		/// Paints only the rows that fit in the client area. lastRow = clientHeight / rowHeight +
		/// firstRow + 1, clamped to the row count. Example: height 265, row height 20, first row 4
		/// gives 13 + 4 + 1 = 18, so rows 4 to 17 are painted. Every row is assumed to share row
		/// 0's height. With no rows, Rows[0] throws and the catch skips painting.
		/// </summary>
		private void DrawThemeRangeItemStyle(Graphics graphics)
		{
			try
			{
				int rowHeight = m_dataGridViewRange.Rows[0].Height;
				Rectangle displayArea = m_dataGridViewRange.ClientRectangle;
				int firstRow = m_dataGridViewRange.FirstDisplayedScrollingRowIndex;
				if (firstRow < 0)
				{
					firstRow = 0;
				}
				int lastRow = displayArea.Height / rowHeight + firstRow + 1;
				lastRow = Math.Min(m_dataGridViewRange.Rows.Count, lastRow);
				int rowNumber = lastRow - firstRow;
				Bitmap backgroundImage = null;
				Graphics g = null; 
				// One region, line and point geometry are built once and reused; only their style
				// changes per row.
				Point2Ds point2Ds = new Point2Ds();
				point2Ds.Add(new Point2D(1, 1));
				point2Ds.Add(new Point2D(1, 15));
				point2Ds.Add(new Point2D(30, 15));
				point2Ds.Add(new Point2D(30, 1));
				GeoRegion geoRegion = new GeoRegion(point2Ds);
				GeoLine geoLine = new GeoLine();
				Point2Ds point2DsLinr = new Point2Ds();

				point2DsLinr.Add(new Point2D(0, 15));
				point2DsLinr.Add(new Point2D(26, 15));
				geoLine.AddPart(point2DsLinr);
				GeoPoint geoPoint = new GeoPoint(22, 15);

				System.Drawing.Image image = null;
				for (int i = 0; i < rowNumber; ++i)
				{
					int t = i + firstRow;
					if (m_themeRange3D[t].IsVisible)
					{
						image = SuperMap.Desktop.Properties.CoreResources.Image_Layer_Visible16;
					}
					else
					{
						image = SuperMap.Desktop.Properties.CoreResources.Image_Layer_Unvisible16;
					}
					Rectangle rectangle = m_dataGridViewRange.GetCellDisplayRectangle(0, t, false);
					if (image != null)
					{
						// Centres the 16 px icon in the cell. Example: a 38 px cell gives an
						// offset of (38 - 16) / 2 = 11.
						int widthOffSet = (rectangle.Width - image.Width) / 2;
						int heightOffSet = (rectangle.Height - image.Height) / 2;
						Point p1 = new Point(rectangle.X + widthOffSet, rectangle.Y + heightOffSet);
						graphics.DrawImage(image, p1.X, p1.Y, 16, 16);
					}


					if ((m_datasetVector.Type == DatasetType.Region) || (m_datasetVector.Type == DatasetType.Region3D))
					{
						geoRegion.Style = SuperMap.Desktop.UI.CommonToolkit.GeoStyle3DToGeoStyle(m_themeRange3D[t].Style,false);
						geoRegion.Style.LineWidth = 0.1;
						backgroundImage = new Bitmap(31, 16);
						g = System.Drawing.Graphics.FromImage(backgroundImage);
						SuperMap.Data.Toolkit.Draw(geoRegion, Application.ActiveApplication.Workspace.Resources, g);

						rectangle = m_dataGridViewRange.GetCellDisplayRectangle(m_nStyleColumn, t, false);
						rectangle.Width = 37;
						rectangle.Height = 16;
						// GetCellDisplayRectangle returns an empty rectangle for a cell that is
						// not shown, so X > 30 skips swatches whose style cell is scrolled out or
						// hidden.
						if (rectangle.X > 30)
						{
							rectangle.Y = rectangle.Y + 1;
							graphics.DrawImage(backgroundImage, rectangle);
						}
						backgroundImage.Dispose();
						g.Dispose();
					}
					else if ((m_datasetVector.Type == DatasetType.Point) || (m_datasetVector.Type == DatasetType.Point3D))
					{
						geoPoint.Style = SuperMap.Desktop.UI.CommonToolkit.GeoStyle3DToGeoStyle(m_themeRange3D[t].Style,true);
						geoPoint.Style.MarkerSize = new SuperMap.Data.Size2D(4, 4);
						// Point and line swatches are drawn on white, which is then made
						// transparent. They are placed at a fixed x, with y computed from the
						// visible row number and the header height instead of the cell rectangle.
						backgroundImage = new Bitmap(39, 24);
						g = System.Drawing.Graphics.FromImage(backgroundImage);
						g.FillRectangle(Brushes.White, new Rectangle(0, 0, backgroundImage.Width, backgroundImage.Height));
						
						SuperMap.Data.Toolkit.Draw(geoPoint, Application.ActiveApplication.Workspace.Resources, g);
						backgroundImage.MakeTransparent(Color.White);
						graphics.DrawImage(backgroundImage, new Point(34, i * rowHeight + m_dataGridViewRange.ColumnHeadersHeight - 5));
				
						g.Dispose();
						backgroundImage.Dispose();
					}
					else
					{
						geoLine.Style = SuperMap.Desktop.UI.CommonToolkit.GeoStyle3DToGeoStyle(m_themeRange3D[t].Style,false);
						geoLine.Style.LineWidth = 0.8;
						backgroundImage = new Bitmap(39, 24);
						g = System.Drawing.Graphics.FromImage(backgroundImage);
						g.FillRectangle(Brushes.White, new Rectangle(0, 0, backgroundImage.Width, backgroundImage.Height));

						// 3D line symbols are shown as the library thumbnail, because Toolkit.Draw
						// is used only for the other line symbols.
						if (IsSymbolLine3D(geoLine.Style.LineSymbolID))
						{
							backgroundImage = DrawSymbolLine3DToImage(geoLine.Style.LineSymbolID);
							backgroundImage.MakeTransparent(Color.White);
							graphics.DrawImage(backgroundImage, new Point(45, i * rowHeight + m_dataGridViewRange.ColumnHeadersHeight + 2));
						}
						else
						{
							SuperMap.Data.Toolkit.Draw(geoLine, Application.ActiveApplication.Workspace.Resources, g);
							backgroundImage.MakeTransparent(Color.White);
							graphics.DrawImage(backgroundImage, new Point(42, i * rowHeight + m_dataGridViewRange.ColumnHeadersHeight - 5));
						}
						g.Dispose();
						backgroundImage.Dispose();
					}
				}
				geoRegion.Dispose();
				geoLine.Dispose();
				geoPoint.Dispose();
			}
			catch
			{
			}
		}

		/// <summary>
		/// True only when the workspace line library holds a symbol with this ID and that symbol's
		/// type is Line3D. It is false when there is no active application, workspace or resources.
		/// </summary>
		internal bool IsSymbolLine3D(int lineSymbolID)
		{
			bool result = false;
			if (Application.ActiveApplication != null && Application.ActiveApplication.Workspace != null && Application.ActiveApplication.Workspace.Resources != null)
			{
				SymbolLineLibrary lineLibrary = Application.ActiveApplication.Workspace.Resources.LineLibrary;
				Symbol symbol = lineLibrary.FindSymbol(lineSymbolID);
				if (lineLibrary != null && symbol != null)
				{
					if (symbol.Type == SymbolType.Line3D)
					{
						result = true;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Returns the symbol's thumbnail scaled to 29×18. Callers check IsSymbolLine3D first so
		/// that the lookup finds a line symbol.
		/// </summary>
		internal Bitmap DrawSymbolLine3DToImage(int lineSymbolID)
		{
			Bitmap bitmap = null;
			SymbolLineLibrary lineLibrary = Application.ActiveApplication.Workspace.Resources.LineLibrary;
			Symbol symbol = lineLibrary.FindSymbol(lineSymbolID);
			SymbolLine symbolLine = symbol as SymbolLine;

			bitmap = symbolLine.GetThumbnail();
			return new Bitmap(bitmap, 29, 18);
		}
		#endregion
		#endregion

		private void ThemeLabelRangeManager_Load(object sender, EventArgs e)
		{
				this.ShowRangeCaption();
		}

		/// <summary>
		/// Recomputes toolbar and numeric-box state for the new selection. Indices go into a
		/// SortedList, so they are in ascending order whatever order the rows were selected in.
		/// </summary>
		private void m_dataGridViewRange_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				SortedList<int, int> selectedIndex = new SortedList<int, int>();
				foreach (DataGridViewRow row in this.m_dataGridViewRange.SelectedRows)
				{
					selectedIndex.Add(row.Index, row.Index);
				}
				// Merge needs at least one unselected row, at least two selected rows, and no
				// gaps. Example with 6 rows: 2, 3, 4 enables it; 2 and 4 disable it; selecting all
				// 6 disables it.
				if (m_dataGridViewRange.RowCount - m_dataGridViewRange.SelectedRows.Count < 1)
				{
					this.m_toolStripButtonMerge.Enabled = false;
				}
				else
				{
					this.m_toolStripButtonMerge.Enabled = true;
					for (int i = 0; i < selectedIndex.Count - 1; i++)
					{
						if (selectedIndex.Values[i + 1] - selectedIndex.Values[i] != 1)
						{
							this.m_toolStripButtonMerge.Enabled = false;
							break;
						}
					}
					if (selectedIndex.Count <= 1)
					{
						this.m_toolStripButtonMerge.Enabled = false;
					}
				}
				// Split needs exactly one selected row that CanSplitSelectedRow accepts.
				this.m_toolStripButtonSplit.Enabled = m_dataGridViewRange.SelectedRows.Count == 1 && this.CanSplitSelectedRow();

				m_toolStripButtonVisible.Enabled = m_dataGridViewRange.SelectedRows.Count >= 1;
				if (m_toolStripButtonVisible.Enabled)
				{
					Theme3DRangeItem item = null;
					item = m_themeRange3D[this.m_dataGridViewRange.SelectedRows[0].Index];
					m_toolStripButtonVisible.Checked = item.IsVisible;
				}

				// The last item's End is the open float.MaxValue bound, so the box is disabled for
				// the last row and for multi-row selections.
				if (this.m_dataGridViewRange.CurrentRow.Index == this.m_dataGridViewRange.RowCount - 1)
				{
					this.m_numericUpDownValue.Enabled = false;
				}
				else if(m_dataGridViewRange.SelectedRows != null && m_dataGridViewRange.SelectedRows.Count > 1)
				{
					this.m_numericUpDownValue.Enabled = false;
				}
				else
				{
					this.m_numericUpDownValue.Enabled = true;
					Theme3DRangeItem item = null;
					item = m_themeRange3D[this.m_dataGridViewRange.CurrentRow.Index];
					// Guarded so that m_numericUpDownValue_ValueChanged does not write the
					// displayed value back into the item.
					m_isSetValue = true;
					this.m_numericUpDownValue.Value = (decimal)item.End;
					m_isSetValue = false;
				}
				m_errorProvider.Clear();

				// An open texture form is reloaded so it reflects the new selection.
				if (m_formTextureSetting != null && !m_formTextureSetting.IsDisposed && m_formTextureSetting.Visible)
				{
					InitializeTextureSetting();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Rejects splitting the first item once its End is at or below m_minValue, and the last
		/// item once its Start is at or above m_maxValue. In those cases the clipped span used by
		/// split has no width. It returns true when neither case holds, or if the check throws.
		/// </summary>
		private bool CanSplitSelectedRow()
		{
			bool result = true;
			try
			{
				int selectIndex = m_dataGridViewRange.SelectedRows[0].Index;
				if (selectIndex == 0 && m_themeRange3D[selectIndex].End <= m_minValue)
				{
					result = false;
				}
				if (selectIndex == m_dataGridViewRange.Rows.Count - 1 && m_themeRange3D[selectIndex].Start >= m_maxValue)
				{
					result = false;
				}
			}
			catch
			{
				
			}
			return result;
		}

		/// <summary>
		/// Composite format used to rebuild captions after merge or split: {0} is the start and {1}
		/// the end, with "min" or "max" for the open ends. When it is null, merge and split leave
		/// captions unchanged.
		/// </summary>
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
		/// Writes into the given theme: the first item's Start becomes float.MinValue and the last
		/// item's End becomes float.MaxValue, so values beyond the outer breaks still fall into a
		/// range. The inner bounds are recorded first. Example: [0,10), [10,20), [20,30) gives
		/// m_minValue 10 and m_maxValue 20. An empty theme throws inside the try, and the rows are
		/// rebuilt anyway.
		/// </summary>
		public Theme3DRange Theme3DRange
		{
			set
			{
				this.m_themeRange3D = value;
				if (m_themeRange3D != null)
				{
					try
					{
						m_themeRange3D[0].Start = float.MinValue;
						m_themeRange3D[m_themeRange3D.Count - 1].End = float.MaxValue;
						m_minValue = m_themeRange3D[0].End;
						m_maxValue = m_themeRange3D[m_themeRange3D.Count - 1].Start;
					}
					catch
					{

					}
					this.RefreshThemeRange();
				}
			}
			get
			{
				return this.m_themeRange3D;
			}
		}

		public ToolStripButton ToolStripButtonTextureSetting
		{
			get
			{
				return m_toolStripButtonTextureSetting;
			}
		}

		/// <summary>
		/// Recreates the unbound rows by count only; captions and swatches come from
		/// ShowRangeCaption and Paint. It tries to keep the previous selection scrolled into view;
		/// with no selection it scrolls to row 0.
		/// </summary>
		private void RefreshThemeRange()
		{
			try
			{
				int selectIndex = 0;
				try
				{
					selectIndex = m_dataGridViewRange.SelectedRows[0].Index;
				}
				catch
				{

				}
				m_dataGridViewRange.Rows.Clear();
				m_dataGridViewRange.RowCount = m_themeRange3D.Count;
				m_dataGridViewRange.FirstDisplayedScrollingRowIndex = selectIndex;
			}
			catch
			{

			}
			this.ShowRangeCaption();
			this.m_dataGridViewRange.Rows[0].Selected = true;

			// With only one item, its End is float.MaxValue, so the box is left unchanged.
			if (m_themeRange3D.Count > 1)
			{
				this.m_numericUpDownValue.Value = (decimal)m_themeRange3D[0].End;
			}
		}

		#region Zoom
		/// <summary>
		/// Scales every row's height and the first cell's font by Ratio per step. Heights are
		/// clamped to 23–100 px, and the font to between 1× and 3× the control font. Example,
		/// zooming out: a 30 px row becomes (int)(30 / 1.05) = 28, and 23 becomes 21, clamped back
		/// to 23.
		/// </summary>
		private void Zoom(int delta)
		{
			int rowHeight = 0;
			float fontSize = 0;
			foreach (DataGridViewRow row in (IEnumerable)this.m_dataGridViewRange.Rows)
			{
				if (delta > 0)
				{
					rowHeight = (int)(row.Height * Ratio * delta);
					row.Height = Math.Min(rowHeight, MaxRowHeight);
					fontSize = (row.Cells[0].Style.Font == null) ? this.Font.Size : row.Cells[0].Style.Font.Size;
					fontSize = (float)(fontSize * Ratio * delta);
					fontSize = Math.Min(fontSize, this.Font.Size * FontRatio);
					row.Cells[0].Style.Font = new System.Drawing.Font(this.Font.FontFamily, fontSize);
				}
				else
				{
					rowHeight = (int)(row.Height * 1.0 / (Ratio * delta * -1));
					row.Height = Math.Max(rowHeight, MinRowHeight);
					fontSize = (row.Cells[0].Style.Font == null) ? this.Font.Size : row.Cells[0].Style.Font.Size;
					fontSize = (float)(fontSize * 1.0 / (Ratio * delta * -1));
					fontSize = Math.Max(fontSize, this.Font.Size);
					row.Cells[0].Style.Font = new System.Drawing.Font(this.Font.FontFamily, fontSize);
				}
			}
			this.ShowRangeCaption();
		}
		#endregion

		//显示标签表达式 
		private void ShowRangeCaption()
		{
			try
			{
				for (int i = 0; i < m_themeRange3D.Count; i++)
				{
					Theme3DRangeItem item = m_themeRange3D[i];
					m_dataGridViewRange.Rows[i].Cells[this.m_nCaptionColumn].Value = item.Caption;
				}
			}
			catch
			{
			}
		}

		#region text_ValueChange
		/// <summary>
		/// Handles a per-row value box whose Tag holds the grid row. It sets that item's End and
		/// replaces the old end text in its own and the next item's caption. Example: End 10 → 12
		/// turns "0-10" into "0-12" and "10-20" into "12-20". If this throws, the box is set back
		/// to the item's End.
		/// </summary>
		private void text_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				NumericUpDownAutoPlaces txtRangeValue = sender as NumericUpDownAutoPlaces;
				double dValue = (double)txtRangeValue.Value;
				DataGridViewRow nextRow = txtRangeValue.Tag as DataGridViewRow;
				Theme3DRangeItem item = m_themeRange3D[m_dataGridViewRange.Rows.IndexOf(nextRow)];
				if (!Toolkit.IsZero(item.End - dValue))
				{
					int rowIndex = m_dataGridViewRange.Rows.IndexOf(nextRow);
					try
					{

						string strOld = item.End.ToString();
						item.End = dValue;
						item.Caption=item.Caption.Replace(strOld,dValue.ToString());
						Theme3DRangeItem nextItem = m_themeRange3D[m_dataGridViewRange.Rows.IndexOf(nextRow) + 1];
						nextItem.Caption = nextItem.Caption.Replace(strOld, dValue.ToString());
						
						m_dataGridViewRange.InvalidateRow(rowIndex);
						m_dataGridViewRange.InvalidateRow(rowIndex + 1);
						if (this.ThemeRange3DItemChanged != null)
						{
							ThemeRange3DItemChanged(sender, e);
						}
					}
					catch
					{
						txtRangeValue.Value = (decimal)item.End;
					}
				}
			}
			catch
			{
			}
		}
		#endregion

		/// <summary>
		/// Merges the contiguous selected rows into the lowest-indexed one. The caption and style
		/// come from the last entry of SelectedRows, which need not be the highest index. The
		/// theme's Merge combines the items, then the surplus grid rows are removed.
		/// </summary>
		private void m_toolStripButtonMerge_Click(object sender, EventArgs e)
		{
			try
			{
				SortedList<int, int> selectedIndex = new SortedList<int, int>();
				foreach (DataGridViewRow row in this.m_dataGridViewRange.SelectedRows)
				{
					selectedIndex.Add(row.Index, row.Index);
				}

				int begin, count;
				string caption = null;
				GeoStyle3D style = null;
				try
				{
					begin = selectedIndex.Values[0];
					count = selectedIndex.Count;
	
					caption = this.m_themeRange3D[this.m_dataGridViewRange.SelectedRows[selectedIndex.Count - 1].Index].Caption;
					style = this.m_themeRange3D[this.m_dataGridViewRange.SelectedRows[selectedIndex.Count - 1].Index].Style;
					this.m_themeRange3D.Merge(begin, count, style, caption);
				}
				catch
				{
				}

				// Removes from the highest index down, so earlier removals do not shift the rows
				// still to be removed. Example: selection 2, 3, 4 removes 4, then 3, and keeps row
				// 2.
				for (int i = selectedIndex.Count - 1; i > 0; i--)
				{
					this.m_dataGridViewRange.Rows.RemoveAt(selectedIndex.Values[i]);
				}

				//新的分段值显示出来
				if (this.m_labelFormat != null)
				{
					if (this.m_dataGridViewRange.SelectedRows.Count > 0)
					{
						DataGridViewRow row = this.m_dataGridViewRange.SelectedRows[0];
						int index = this.m_dataGridViewRange.Rows.IndexOf(row);
						// The first row gets "min" as its start text and the last row gets "max"
						// as its end text; any other row formats both numbers.
						if (index == 0 && index < this.m_themeRange3D.Count - 1)
						{
							this.m_themeRange3D[index].Caption = string.Format(m_labelFormat, "min", this.m_themeRange3D[index].End);
						}
						else if (index > 0 && index == this.m_themeRange3D.Count - 1)
						{
							this.m_themeRange3D[index].Caption = string.Format(m_labelFormat, this.m_themeRange3D[index].Start, "max");
						}
						else
						{
							this.m_themeRange3D[index].Caption = string.Format(m_labelFormat,
								this.m_themeRange3D[index].Start, this.m_themeRange3D[index].End);
						}
					}
				}
				this.ShowRangeCaption();
				if (this.m_dataGridViewRange.SelectedRows[0].Index == this.m_dataGridViewRange.RowCount - 1)
				{
					this.m_numericUpDownValue.Enabled = false;
				}
				else
				{
					this.m_numericUpDownValue.Enabled = true;
					Theme3DRangeItem item = m_themeRange3D[this.m_dataGridViewRange.SelectedRows[0].Index];
					this.m_isSetValue = true;
					this.m_numericUpDownValue.Value = (decimal)item.End;
					this.m_isSetValue = false;
				}

				if (this.ThemeRange3DItemChanged != null)
				{
					ThemeRange3DItemChanged(sender, e);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Splits the single selected item at the midpoint of its span. The span is clipped to
		/// [m_minValue, m_maxValue] so that the open outer bounds are never averaged. Example:
		/// middle item [10,20) splits at 15. If the first item's End was edited to 15 while
		/// m_minValue is 10, it splits at 12.5. Both halves keep the original style and caption.
		/// </summary>
		private void m_toolStripButtonSplit_Click(object sender, EventArgs e)
		{
			try
			{
				DataGridViewCell clickedCell = this.m_dataGridViewRange.CurrentCell;
				if (clickedCell != null)
				{
					// A pending caption edit is committed first, so it is not lost when rows are
					// inserted.
					if (this.m_dataGridViewRange.CurrentCell.IsInEditMode)
					{
						this.m_dataGridViewRange.EndEdit();
					}
				}
				double maxValue = 0;
				double minValue = 0;
				int selectIndex = 0;
				selectIndex = this.m_dataGridViewRange.SelectedRows[0].Index;
				if (m_themeRange3D[selectIndex].Start < m_minValue)
				{
					minValue = m_minValue;
				}
				else
				{
					minValue = m_themeRange3D[selectIndex].Start;
				}

				if (m_themeRange3D[selectIndex].End > m_maxValue)
				{
					maxValue = m_maxValue;
				}
				else
				{
					maxValue = m_themeRange3D[selectIndex].End;
				}

				bool result = this.m_themeRange3D.Split(selectIndex, (minValue + maxValue) / 2.0, m_themeRange3D[selectIndex].Style,
					m_themeRange3D[selectIndex].Caption, m_themeRange3D[selectIndex].Style, m_themeRange3D[selectIndex].Caption);

				// Rows are unbound, so inserting one blank row keeps the row count equal to the
				// item count; captions are refilled below.
				this.m_dataGridViewRange.Rows.Insert(selectIndex, 1);
				DataGridViewRow newRow = this.m_dataGridViewRange.Rows[selectIndex];
				if (this.m_labelFormat != null)
				{
					if (result)
					{
						if (selectIndex == 0)
						{
							this.m_themeRange3D[selectIndex].Caption = string.Format(m_labelFormat, "min", this.m_themeRange3D[selectIndex].End);
							this.m_themeRange3D[selectIndex + 1].Caption = string.Format(this.m_labelFormat, this.m_themeRange3D[selectIndex + 1].Start, this.m_themeRange3D[selectIndex + 1].End);
						}
						else if (selectIndex + 1 == m_themeRange3D.Count - 1)
						{
							this.m_themeRange3D[selectIndex].Caption = string.Format(this.m_labelFormat, this.m_themeRange3D[selectIndex].Start,
								this.m_themeRange3D[selectIndex].End);
							this.m_themeRange3D[selectIndex + 1].Caption = string.Format(this.m_labelFormat, this.m_themeRange3D[selectIndex + 1].Start, "max");
						}
						else
						{
							this.m_themeRange3D[selectIndex].Caption = string.Format(this.m_labelFormat, this.m_themeRange3D[selectIndex].Start,
								this.m_themeRange3D[selectIndex].End);
							this.m_themeRange3D[selectIndex + 1].Caption = string.Format(this.m_labelFormat, this.m_themeRange3D[selectIndex + 1].Start, this.m_themeRange3D[selectIndex + 1].End);
						}
					}
				}
				this.ShowRangeCaption();
				if (this.ThemeRange3DItemChanged != null)
				{
					ThemeRange3DItemChanged(sender, e);
				}
			}
			catch
			{
			}
		}

		#region m_dataGridViewRange_Scroll（接口List）
		/// <summary>
		/// Captions are copied again and the grid is repainted, because swatches are drawn by
		/// visible position.
		/// </summary>
		private void m_dataGridViewRange_Scroll(object sender, ScrollEventArgs e)
		{
			this.ShowRangeCaption();
			this.m_dataGridViewRange.Invalidate();
		}
		#endregion

		#region m_dataGridViewRange_MouseWheel
		/// <summary>
		/// 当在表格中滚动鼠标滑轮时，触发此函数
		/// </summary>
		/// <param name="sender">发送者</param>
		/// <param name="e">参数</param>
		private void m_dataGridViewRange_MouseWheel(object sender, MouseEventArgs e)
		{
		}
		#endregion

		#region 放大缩小表达式
		/// <summary>
		/// 点击放大按钮所触发的事件
		/// </summary>
		/// <param name="sender">事件触发者</param>
		/// <param name="e">参数</param>
		private void m_toolStripButtonZoomIn_Click(object sender, EventArgs e)
		{
			this.Zoom(1);
		}

		/// <summary>
		/// 点击缩小按钮所触发的事件
		/// </summary>
		/// <param name="sender">事件触发者</param>
		/// <param name="e">参数</param>
		private void m_toolStripButtonZoomOut_Click(object sender, EventArgs e)
		{
			this.Zoom(-1);
		}
		#endregion

		/// <summary>
		/// CheckOnClick has already flipped Checked by the time Click fires, so the new state is
		/// applied to every selected item.
		/// </summary>
		private void m_toolStripButtonVisible_Click(object sender, EventArgs e)
		{
			try
			{
				DataGridViewCell clickedCell = this.m_dataGridViewRange.CurrentCell;
				if (clickedCell != null)
				{
					if (this.m_dataGridViewRange.CurrentCell.IsInEditMode)
					{
						this.m_dataGridViewRange.EndEdit();
					}
				}
				Theme3DRangeItem item = null;
				foreach (DataGridViewRow row in m_dataGridViewRange.SelectedRows)
				{
					item = m_themeRange3D[row.Index];
					item.IsVisible = m_toolStripButtonVisible.Checked;
				}
				m_dataGridViewRange.Refresh();

				if (this.ThemeRange3DItemChanged != null)
				{
					ThemeRange3DItemChanged(sender, e);
				}
			}
			catch ( Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		
		/// <summary>
		/// With several rows selected, a modal item-style form is shown, and after OK its settings
		/// are passed to each selected item's style. With one row, point datasets get the dropdown
		/// picker and other types get the symbol dialog.
		/// </summary>
		private void ShowStylePicker(SuperMap.Desktop.UI._SymbolType _symbolType)
		{
			try
			{
				if (m_dataGridViewRange.SelectedRows.Count > 1)
				{
					SuperMap.Desktop._FormThemeItemStyle3D formThemeItemStyle = new _FormThemeItemStyle3D();
					formThemeItemStyle.SymbolType = _symbolType;
					if (formThemeItemStyle.ShowDialog() == DialogResult.OK)
					{
						if (m_datasetVector.Type == DatasetType.Line || m_datasetVector.Type == DatasetType.Line3D || m_datasetVector.Type == DatasetType.LineM)
						{
							// Set after the dialog returns OK but before GetGeoStyle is called, so
							// it affects how the styles are written for line datasets.
							formThemeItemStyle.IsLineFillColorEditing = true;
						}
						foreach (DataGridViewRow rowSelect in m_dataGridViewRange.SelectedRows)
						{
							int row = rowSelect.Index;
							formThemeItemStyle.GetGeoStyle(m_themeRange3D[row].Style);
						}
						foreach (DataGridViewCell cell in m_dataGridViewRange.SelectedCells)
						{
							m_dataGridViewRange.InvalidateCell(cell);
						}
						if (this.ThemeRange3DItemChanged != null)
						{
							ThemeRange3DItemChanged(this, new System.EventArgs());
						}
					}
				}
				else
				{
					if (CommonToolkit.DatasetWrap.GetDatasetDimension(m_datasetVector.Type) == 0)
					{
						Point mousePoint = System.Windows.Forms.Cursor.Position;
						mousePoint = m_dataGridViewRange.PointToClient(mousePoint);

						DataGridViewRow row = m_dataGridViewRange.SelectedRows[0];
						Theme3DRangeItem item = m_themeRange3D[row.Index];
						m_oldGeoStyle = new GeoStyle3D( item.Style );
						// The picker edits a clone; its change event carries the edits back
						// through UpdateThemeItemStyle.
						GeoStyle3D style = item.Style.Clone();
						m_ControlStyle3DPicker.GeoStyle3D = style;
						m_ControlStyle3DPicker.Dock = DockStyle.Fill;
						ToolStripControlHost host = new ToolStripControlHost(m_ControlStyle3DPicker);
						host.Font = CommonToolkit.ThemeStyleWrap.GetRibbonFont();
						host.Size = new System.Drawing.Size();
						host.Dock = DockStyle.Fill;
						m_dropDown.Items.Clear();
						m_dropDown.Items.Add(host);
						m_dropDown.Show(m_dataGridViewRange, mousePoint);
					}
					else
					{ 
						ShowSymbolDialog(_symbolType, m_themeRange3D[m_dataGridViewRange.SelectedRows[0].Index].Style);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Shows the modal symbol dialog for the given style. GeoStyle3DChanged is subscribed only
		/// for the dialog's lifetime, so each change is applied live. The finally block
		/// unsubscribes and restores the main form's cursor, whether the dialog closes or throws.
		/// Removing a newly created delegate works because delegates compare equal by target and
		/// method.
		/// </summary>
		private void ShowSymbolDialog(SuperMap.Desktop.UI._SymbolType symbolType, GeoStyle3D style)
		{
			SuperMap.UI.SymbolDialog symbolDialog = null;
			try
			{
				if (style != null)
				{
					symbolDialog = CommonToolkit.FormWrap.InitSymbolDialog(Application.ActiveApplication.Workspace.Resources, SuperMap.Desktop.UI.CommonToolkit.ToSymbolType(symbolType), style as object, true);
					symbolDialog.FillSettingOpaqueControlEnabled = true;
					symbolDialog.GeoStyle3DChanged += new GeoStyle3DChangedEventHandler(symbolDialog_GeoStyle3DChanged);
					Form currentForm = (Form)Application.ActiveApplication.MainForm;
					currentForm.Cursor = Cursors.WaitCursor;
					symbolDialog.ShowDialog(currentForm);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				if (symbolDialog != null)
				{
					symbolDialog.GeoStyle3DChanged -= new GeoStyle3DChangedEventHandler(symbolDialog_GeoStyle3DChanged);
				}
				((Form)Application.ActiveApplication.MainForm).Cursor = Cursors.Default;
			}
		}

		private void _ControlStyle3DPicker_GeoStyle3DChanged(object sender, SuperMap.UI.GeoStyle3DChangedEventArgs e)
		{
			UpdateThemeItemStyle(e.GeoStyle3D);
		}

		/// <summary>
		/// The marker, line and fill buttons each commit any caption edit first, then open
		/// ShowStylePicker with their symbol type.
		/// </summary>
		private void m_toolStripButtonMarkerStyle_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.m_dataGridViewRange.CurrentCell != null)
				{
					if (this.m_dataGridViewRange.CurrentCell.IsInEditMode)
					{
						this.m_dataGridViewRange.EndEdit();
					}
				}
				ShowStylePicker(SuperMap.Desktop.UI._SymbolType.Marker);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_toolStripButtonLineStyle_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.m_dataGridViewRange.CurrentCell != null)
				{
					if (this.m_dataGridViewRange.CurrentCell.IsInEditMode)
					{
						this.m_dataGridViewRange.EndEdit();
					}
				}
				ShowStylePicker(SuperMap.Desktop.UI._SymbolType.Line);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_toolStripButtonFillStyle_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.m_dataGridViewRange.CurrentCell != null)
				{
					if (this.m_dataGridViewRange.CurrentCell.IsInEditMode)
					{
						this.m_dataGridViewRange.EndEdit();
					}
				}
				ShowStylePicker(SuperMap.Desktop.UI._SymbolType.Fill);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_toolStripComboBoxAltitudeMode_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Lets the host close the point-style dropdown, for example when the panel is hidden.
		/// </summary>
		public void CloseStyle3DPicker()
		{
			try
			{
				m_dropDown.Close();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Acts only on user changes: the box must have focus and m_isSetValue must be false.
		/// </summary>
		private void m_numericUpDownValue_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				if ((m_numericUpDownValue.Focused) && !m_isSetValue)
				{
					// Rounds the value to the configured decimal places through "F" formatting.
					// Example: with 2 places, 3.14159 becomes "3.14" and then 3.14.
					string format = "F" + GlobalParameters.DecimalPlaces.ToString();
					double dValue = Convert.ToDouble(m_numericUpDownValue.Value.ToString(format));
					
					ChangeRangeValue(dValue, sender, e);
				}
			}
			catch ( Exception ex )
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Validates a new end value for the selected item, then applies it. The first row accepts
		/// values strictly between its Start and the second item's End. Other rows accept values
		/// strictly between the previous End and the next End. Example: ends 10, 20, 30 with row 1
		/// selected allow only (10, 30), so 30 shows the error icon. A single-item theme skips the
		/// check.
		/// </summary>
		private void ChangeRangeValue(double dValue, object sender, System.EventArgs e)
		{
			try
			{
				bool bIsRight = true;
				if (this.m_dataGridViewRange.SelectedRows != null && this.m_dataGridViewRange.SelectedRows.Count > 0)
				{
					int index = this.m_dataGridViewRange.SelectedRows[0].Index;
					Theme3DRangeItem nextItem = m_themeRange3D[index];
					if (index == 0 && m_dataGridViewRange.Rows.Count > 1)
					{
						double begin = this.m_themeRange3D[0].Start;
						double end = this.m_themeRange3D[index + 1].End;
						if (dValue >= end || dValue <= begin)
						{
							bIsRight = false;
							string errorInfo = string.Format(SuperMap.Desktop.Properties.CoreResources.String_NumericMaxValueErrorInfo, begin, end);
							m_errorProvider.SetIconAlignment(m_numericUpDownValue, ErrorIconAlignment.MiddleLeft);
							this.m_errorProvider.SetError(this.m_numericUpDownValue, errorInfo);
						}
						else
						{
							this.m_errorProvider.Clear();
						}
					}
					else if (index > 0)
					{
						double preEnd = this.m_themeRange3D[index - 1].End;
						// Reads the next item, which exists in normal use because the box is
						// disabled for the last row.
						double nextEnd = this.m_themeRange3D[index + 1].End;
						if (dValue >= nextEnd || dValue <= preEnd)
						{
							bIsRight = false;
							string errorInfo = string.Format(SuperMap.Desktop.Properties.CoreResources.String_NumericMaxValueErrorInfo, preEnd, nextEnd);
							m_errorProvider.SetIconAlignment(m_numericUpDownValue, ErrorIconAlignment.MiddleLeft);
							this.m_errorProvider.SetError(this.m_numericUpDownValue, errorInfo);
						}
						else
						{
							this.m_errorProvider.Clear();
						}
					}
					if (bIsRight)
					{
						// Caption text is updated by replacing the old end's ToString text with
						// the new one, in this item and the next. Captions that do not contain the
						// old text are left as they are.
						string preString = nextItem.End.ToString();
						nextItem.End = dValue;
						string nowString = dValue.ToString();
						if (nextItem.Caption.Contains(preString))
						{
							nextItem.Caption = nextItem.Caption.Replace(preString,nowString);
							// The cell is written directly; this raises CellValueChanged, which
							// ignores it because the caption already matches.
							m_dataGridViewRange[m_nCaptionColumn, index].Value = nextItem.Caption;
						}
						Theme3DRangeItem secondItem;
						if (m_themeRange3D.Count > index + 1)
						{
							secondItem = m_themeRange3D[index + 1];
							if (secondItem.Caption.Contains(preString))
							{
								secondItem.Caption = secondItem.Caption.Replace(preString ,nowString);
								m_dataGridViewRange[m_nCaptionColumn, index + 1].Value = secondItem.Caption;
							}
						}
						this.m_dataGridViewRange.InvalidateRow(index);
						this.m_dataGridViewRange.InvalidateRow(index + 1);
						if (this.ThemeRange3DItemChanged != null)
						{
							ThemeRange3DItemChanged(sender, e);
						}
					}
				}
			}
			catch(Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		#region 当点击m_FormSetNumericValue,输入框时，触发的事件
		private void m_numericUpDownValue_Click(object sender, System.EventArgs e)
		{
			try
			{
				DataGridViewCell clickedCell = this.m_dataGridViewRange.CurrentCell;
				if (clickedCell != null)
				{
					if (this.m_dataGridViewRange.CurrentCell.IsInEditMode)
					{
						this.m_dataGridViewRange.EndEdit();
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
		/// Loads the current selection into the texture form, then shows it modelessly, owned by
		/// the main form when that form is a FormBase.
		/// </summary>
		private void m_toolStripButtonTextureSetting_Click(object sender, EventArgs e)
		{
			try
			{
				InitializeTextureSetting();

				if (!m_formTextureSetting.Visible)
				{
					FormBase activeForm = Application.ActiveApplication.MainForm as FormBase;
					if (activeForm != null)
					{
						m_formTextureSetting.Owner = activeForm;
					}
					m_formTextureSetting.Show();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Creates the texture form if needed and sets its symbol type from the dataset's
		/// dimension. With one selected row it loads that item's style and sets UseLayerProperty to
		/// the inverse of IsModellingStyleEnabled. With several rows it loads the form in its
		/// multi-selection state.
		/// </summary>
		private void InitializeTextureSetting()
		{
			try
			{
				int dimension = CommonToolkit.DatasetWrap.GetDatasetDimension(m_datasetVector.Type);
				SuperMap.Desktop.UI._SymbolType symbol = SuperMap.Desktop.UI._SymbolType.Fill;
				switch (dimension)
				{
					case 0:
						symbol = SuperMap.Desktop.UI._SymbolType.Marker;
						break;
					case 1:
						symbol = SuperMap.Desktop.UI._SymbolType.Line;
						break;
					case 2:
						symbol = SuperMap.Desktop.UI._SymbolType.Fill;
						break;
					default:
						symbol = SuperMap.Desktop.UI._SymbolType.Fill;
						break;
				}

				if (m_formTextureSetting == null || m_formTextureSetting.IsDisposed)
				{
					m_formTextureSetting = new _FormTheme3DTextureSetting();
				}

				int styleIndex;
				if (m_dataGridViewRange.SelectedRows.Count == 1)
				{
					m_formTextureSetting.LoadControlState(true);
					m_formTextureSetting.SymbolType = symbol;
					// Removing the handler before adding it keeps exactly one subscription,
					// however many times this method runs.
					m_formTextureSetting.ApplyButtonClicked -= SettingApplied;
					m_formTextureSetting.ApplyButtonClicked += SettingApplied;

					styleIndex = m_dataGridViewRange.SelectedRows[0].Index;
					m_formTextureSetting.Initialize(m_themeRange3D[styleIndex].Style);
					m_formTextureSetting.UseLayerProperty = !(m_themeRange3D[styleIndex].IsModellingStyleEnabled);
				}
				else
				{
					m_formTextureSetting.LoadControlState(false);
					m_formTextureSetting.SymbolType = symbol;
					m_formTextureSetting.ApplyButtonClicked -= SettingApplied;
					m_formTextureSetting.ApplyButtonClicked += SettingApplied;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Unless the form reports a cancel, writes the form's style and item properties into every
		/// selected item, then raises one change event.
		/// </summary>
		private void SettingApplied(object sender, EventArgs e)
		{
			_FormTheme3DTextureSetting FormTextureSetting = sender as _FormTheme3DTextureSetting;
			if (!FormTextureSetting.IsCancel)
			{
				if (m_dataGridViewRange.SelectedRows.Count == 1)
				{
					int index = m_dataGridViewRange.SelectedRows[0].Index;
					FormTextureSetting.SetGeoStyle(m_themeRange3D[index].Style);
					FormTextureSetting.SetThemeItemProperty(m_themeRange3D[index]);

					if (ThemeRange3DItemChanged != null)
					{
						ThemeRange3DItemChanged(this, new EventArgs());
					}
				}
				else
				{
					int styleIndex;
					foreach (DataGridViewRow selectRow in m_dataGridViewRange.SelectedRows)
					{
						styleIndex = selectRow.Index;
						FormTextureSetting.SetGeoStyle(m_themeRange3D[styleIndex].Style);
						FormTextureSetting.SetThemeItemProperty(m_themeRange3D[styleIndex]);
					}
					if (ThemeRange3DItemChanged != null)
					{
						ThemeRange3DItemChanged(this, new EventArgs());
					}
				}
			}
		}

		/// <summary>
		/// Writes a non-empty caption edited in the grid back to its item, and raises the change
		/// event only when the text differs. Emptied cells are ignored and keep their blank text
		/// until ShowRangeCaption runs again.
		/// </summary>
		private void m_dataGridViewRange_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				if ( ( e.ColumnIndex == m_nCaptionColumn ) && ( m_dataGridViewRange[ e.ColumnIndex , e.RowIndex ].Value != null ) )
				{
					string strCaption = m_dataGridViewRange[ e.ColumnIndex, e.RowIndex ].Value.ToString();
						if ( strCaption.Length > 0  && m_themeRange3D != null && ( !m_themeRange3D[ e.RowIndex ].Caption.Equals(strCaption) ) )
						{
							m_themeRange3D[ e.RowIndex ].Caption = strCaption;
							if ( ThemeRange3DItemChanged != null )
							{
								ThemeRange3DItemChanged( m_dataGridViewRange, new EventArgs() );
							}
						}
				}
			}
			catch(Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
	}
}
