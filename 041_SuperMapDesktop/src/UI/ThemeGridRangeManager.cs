/*
 * Shows a theme's grid ranges as a virtual-mode list with one caption per row, and lets the user
 * merge, split, recolour, hide and resize those ranges. The grid's own painting is overlaid in the
 * Paint handler, which draws a visibility icon and a colour swatch in each row's left 64 pixels. A
 * pool of numeric editors in the right-hand panel shows the End of each visible range and writes
 * edits back into the shared ThemeGridRange. Each change goes through m_themeGridRange and then
 * raises ThemeGridRangeItemChanged. Grid row count must stay equal to the range count, because
 * every handler indexes the range by grid row index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;

namespace SuperMap.Desktop.UI
{
	internal class ThemeGridRangeManager : UIUserControl
	{
		/// <summary>
		/// Wires the grid's input, scroll and paint events and creates the editor pool; the
		/// designer's row height of 23 is overridden so rows start at MinRowHeight, the floor that
		/// Zoom shrinks back to.
		/// </summary>
		public ThemeGridRangeManager()
		{
			this.InitializeComponent();
			this.ProcessUIImage();
			m_dataGridViewRange.RowTemplate.Height = ThemeGridRangeManager.MinRowHeight;

			m_dataGridViewRange.MouseWheel += new MouseEventHandler(this.m_dataGridViewRange_MouseWheel);
			m_dataGridViewRange.Scroll += new ScrollEventHandler(m_dataGridViewRange_Scroll);
			m_dataGridViewRange.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.m_dataGridViewRange_CellBeginEdit);
			m_dataGridViewRange.SelectionChanged += new EventHandler(this.m_dataGridViewRange_SelectionChanged);
			m_dataGridViewRange.Paint += new PaintEventHandler(m_dataGridViewRange_Paint);
			m_dataGridViewRange.CellClick += new DataGridViewCellEventHandler(this.m_dataGridViewRange_CellClick);
			this.Load += new EventHandler(this.ThemeLabelRangeManager_Load);
			m_rangeValues = new List<NumericUpDownAutoPlaces>();
			this.Resize += new EventHandler(this.ThemeGridRangeManager_Resize);
		}
	
		/// <summary>
		/// Used by the mouse-wheel handler; a negative return means the high-order bit is set, i.e.
		/// the key is currently down.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		static extern short GetKeyState(int nVirtKey);

		/// <summary>
		/// 释放资源
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region 组件设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.m_toolStrip = new SuperMap.Desktop.UI.UIToolStrip();
			this.m_toolStripButtonMerge = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonSplit = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.m_toolStripButtonStyle = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.m_toolStripButtonVisible = new System.Windows.Forms.ToolStripButton();
			this.m_splitContainer = new System.Windows.Forms.SplitContainer();
			this.m_dataGridViewRange = new System.Windows.Forms.DataGridView();
			this.m_columnRange = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_panelRangeEdit = new SuperMap.Desktop.UI.UIPanel();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_toolStrip.SuspendLayout();
			this.m_splitContainer.Panel1.SuspendLayout();
			this.m_splitContainer.Panel2.SuspendLayout();
			this.m_splitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewRange)).BeginInit();
			this.SuspendLayout();
			// 
			// m_toolStrip
			// 
			this.m_toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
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
			this.m_toolStripButtonMerge.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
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
			// m_toolStripButtonStyle
			// 
			this.m_toolStripButtonStyle.AutoToolTip = false;
			this.m_toolStripButtonStyle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonStyle.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonStyle.Name = "m_toolStripButtonStyle";
			this.m_toolStripButtonStyle.Size = new System.Drawing.Size(23, 22);
			this.m_toolStripButtonStyle.Text = "Style";
			this.m_toolStripButtonStyle.ToolTipText = "\r\n";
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
			this.m_toolStripButtonVisible.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonVisible.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonVisible.Name = "m_toolStripButtonVisible";
			this.m_toolStripButtonVisible.Size = new System.Drawing.Size(23, 22);
			this.m_toolStripButtonVisible.Text = "Visible";
			this.m_toolStripButtonVisible.Click += new System.EventHandler(this.m_toolStripButtonVisible_Click);
			// 
			// m_splitContainer
			// 
			this.m_splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.m_splitContainer.Location = new System.Drawing.Point(3, 26);
			this.m_splitContainer.Name = "m_splitContainer";
			// 
			// m_splitContainer.Panel1
			// 
			this.m_splitContainer.Panel1.Controls.Add(this.m_dataGridViewRange);
			// 
			// m_splitContainer.Panel2
			// 
			this.m_splitContainer.Panel2.Controls.Add(this.m_panelRangeEdit);
			this.m_splitContainer.Size = new System.Drawing.Size(292, 302);
			this.m_splitContainer.SplitterDistance = 181;
			this.m_splitContainer.TabIndex = 8;
			// 
			// m_dataGridViewRange
			// 
			this.m_dataGridViewRange.AllowUserToAddRows = false;
			this.m_dataGridViewRange.AllowUserToDeleteRows = false;
			this.m_dataGridViewRange.AllowUserToResizeColumns = false;
			this.m_dataGridViewRange.AllowUserToResizeRows = false;
			this.m_dataGridViewRange.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.m_dataGridViewRange.BackgroundColor = System.Drawing.SystemColors.Window;
			this.m_dataGridViewRange.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_dataGridViewRange.CausesValidation = false;
			this.m_dataGridViewRange.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
			this.m_dataGridViewRange.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			this.m_dataGridViewRange.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_dataGridViewRange.ColumnHeadersVisible = false;
			this.m_dataGridViewRange.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnRange});
			this.m_dataGridViewRange.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_dataGridViewRange.Location = new System.Drawing.Point(0, 0);
			this.m_dataGridViewRange.Name = "m_dataGridViewRange";
			this.m_dataGridViewRange.RowHeadersVisible = false;
			this.m_dataGridViewRange.RowHeadersWidth = 4;
			this.m_dataGridViewRange.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.m_dataGridViewRange.RowsDefaultCellStyle = dataGridViewCellStyle1;
			this.m_dataGridViewRange.RowTemplate.Height = 23;
			this.m_dataGridViewRange.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.m_dataGridViewRange.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.m_dataGridViewRange.ShowCellErrors = false;
			this.m_dataGridViewRange.ShowCellToolTips = false;
			this.m_dataGridViewRange.ShowEditingIcon = false;
			this.m_dataGridViewRange.ShowRowErrors = false;
			this.m_dataGridViewRange.Size = new System.Drawing.Size(181, 302);
			this.m_dataGridViewRange.StandardTab = true;
			this.m_dataGridViewRange.TabIndex = 7;
			this.m_dataGridViewRange.VirtualMode = true;
			this.m_dataGridViewRange.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.m_dataGridViewRange_CellValueNeeded);
			this.m_dataGridViewRange.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.m_dataGridViewRange_CellValuePushed);
			// 
			// m_columnRange
			// 
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.m_columnRange.DefaultCellStyle = dataGridViewCellStyle1;
			this.m_columnRange.HeaderText = "";
			this.m_columnRange.Name = "m_columnRange";
			// 
			// m_panelRangeEdit
			// 
			this.m_panelRangeEdit.BackColor = System.Drawing.Color.Transparent;
			this.m_panelRangeEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_panelRangeEdit.Location = new System.Drawing.Point(0, 0);
			this.m_panelRangeEdit.Name = "m_panelRangeEdit";
			this.m_panelRangeEdit.Size = new System.Drawing.Size(107, 302);
			this.m_panelRangeEdit.TabIndex = 9;
			// 
			// dataGridViewTextBoxColumn1
			// 
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridViewTextBoxColumn1.HeaderText = "";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.Width = 180;
			// 
			// ThemeGridRangeManager
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_toolStrip);
			this.Controls.Add(this.m_splitContainer);
			this.Name = "ThemeGridRangeManager";
			this.Size = new System.Drawing.Size(295, 331);
			this.m_toolStrip.ResumeLayout(false);
			this.m_toolStrip.PerformLayout();
			this.m_splitContainer.Panel1.ResumeLayout(false);
			this.m_splitContainer.Panel2.ResumeLayout(false);
			this.m_splitContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewRange)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private IContainer components;
		private UIToolStrip m_toolStrip;
		private ToolStripButton m_toolStripButtonMerge;
		private ToolStripButton m_toolStripButtonSplit;
		private ToolStripButton m_toolStripButtonStyle;
		private ToolStripSeparator m_toolStripSeparator1;
		private ToolStripSeparator m_toolStripSeparator2;
		private SplitContainer m_splitContainer;
		private DataGridView m_dataGridViewRange;
		private DataGridViewTextBoxColumn m_columnRange;
		private UIPanel m_panelRangeEdit;
		private ToolStripButton m_toolStripButtonVisible;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;

		/// <summary>
		/// Pool of End editors, one per visible row boundary; ShowRangeTextBox only grows it and
		/// hides surplus entries, never removes them.
		/// </summary>
		List<NumericUpDownAutoPlaces> m_rangeValues;
		/// <summary>
		/// Zoom factor per wheel notch; it is multiplied by the notch count, so two notches scale
		/// by 2.1, not 1.05 squared.
		/// </summary>
		private static float Ratio = 1.05f;
		private static int MinRowHeight = 35;
		private static int MaxRowHeight = 100;
		/// <summary>
		/// Upper bound for zoomed font size, as a multiple of the control's own font size.
		/// </summary>
		private static float FontRatio = 3;

		/// <summary>
		/// Supplies MinValue and MaxValue, which split uses to clamp the open-ended first and last
		/// ranges; splitting with it unset throws and the error is swallowed.
		/// </summary>
		DatasetGrid m_datasetGrid;

		public DatasetGrid DatasetGrid
		{
			get { return m_datasetGrid; }
			set
			{
				m_datasetGrid = value;
			}
		}


		/// <summary>
		/// Backing delegate for ThemeGridRangeItemChanged, invoked after every visibility, colour,
		/// caption, bound, merge or split change.
		/// </summary>
		private ThemeGridRangeItemChangedEventHanlder ap;

		public event ThemeGridRangeItemChangedEventHanlder ThemeGridRangeItemChanged
		{
			add { ap += value; }
			remove { ap -= value; }
		}

		/// <summary>
		/// If any resource lookup throws, the remaining buttons keep the designer's image-less
		/// text.
		/// </summary>
		private void ProcessUIImage()
		{
			try
			{
				this.m_toolStripButtonMerge.Image = Desktop.Properties.Resources.Image_ToolButton_MergeItems_16;
				this.m_toolStripButtonSplit.Image = Desktop.Properties.Resources.Image_ToolButton_SplitItems_16;
				this.m_toolStripButtonStyle.Image = Desktop.Properties.Resources.Image_Color_16;
				this.m_toolStripButtonVisible.Image = Desktop.Properties.Resources.Image_Visible_16;
				
				this.m_toolStripButtonMerge.Text = Desktop.Properties.Resources.String_ToolBar_Merge;
				this.m_toolStripButtonSplit.Text = Desktop.Properties.Resources.String_ToolBar_Split;
				this.m_toolStripButtonStyle.Text = CoreResources.String_toolStripButtonColor;
				this.m_toolStripButtonVisible.Text = CoreResources.String_toolStripButtonVisible;

				this.m_toolStripButtonMerge.ToolTipText = Desktop.Properties.Resources.String_ToolBar_Merge;
				this.m_toolStripButtonSplit.ToolTipText = Desktop.Properties.Resources.String_ToolBar_Split;
				this.m_toolStripButtonStyle.ToolTipText = CoreResources.String_toolStripButtonColor;
				this.m_toolStripButtonVisible.ToolTipText = CoreResources.String_toolStripButtonVisible;
			}
			catch
			{
			}
		}

		private void ThemeGridRangeManager_Resize(object sender, EventArgs e)
		{
			try
			{
				this.ShowRangeTextBox();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Format string with {0} as range start and {1} as end; when null, merge and split leave
		/// captions as the range collection produced them.
		/// </summary>
		string m_labelFormat;
		/// <summary>
		/// 格式化标题的格式字符串
		/// </summary>
		public string LableFormat
		{
			get { return m_labelFormat; }
			set { m_labelFormat = value; }
		}

		/// <summary>
		/// Blocks caption editing when the pointer is over the icon and swatch area (x &lt; 64) or
		/// outside the grid. The rectangle reaches from the top down to the bottom of the clicked
		/// row: with 35-pixel rows, row 2 gives height 105.
		/// </summary>
		private void m_dataGridViewRange_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			Point mousePoint = System.Windows.Forms.Cursor.Position;
			mousePoint = m_dataGridViewRange.PointToClient(mousePoint);
			DataGridViewRow currentRow = m_dataGridViewRange.Rows[e.RowIndex];

			//获取图片的rect
			Rectangle imageRect = new Rectangle(0, 0, 64, currentRow.Height * (e.RowIndex + 1));
			Rectangle clientRect = m_dataGridViewRange.ClientRectangle;
			e.Cancel = imageRect.Contains(mousePoint) || !clientRect.Contains(mousePoint);
		}

		/// <summary>
		/// A click at x 0–31 toggles the row's visibility, and a click at x 32–63 opens a colour
		/// drop-down. As in CellBeginEdit, the hit rectangle spans from the top of the client area
		/// down to the clicked row. A header click (row -1) throws on the index and is ignored.
		/// </summary>
		private void m_dataGridViewRange_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				Point mousePoint = System.Windows.Forms.Cursor.Position;
				mousePoint = m_dataGridViewRange.PointToClient(mousePoint);
				ThemeGridRangeItem currentItem = null;
				Color currentColor = Color.Transparent;
				currentItem = m_themeGridRange[e.RowIndex];
				currentColor = currentItem.Color;
				DataGridViewRow row = m_dataGridViewRange.Rows[e.RowIndex];
				Rectangle imageRect = new Rectangle(0, 0, 32, row.Height * (e.RowIndex + 1));

				if (imageRect.Contains(mousePoint))
				{
					if (currentItem != null)
					{
						currentItem.IsVisible = !currentItem.IsVisible;
						m_dataGridViewRange.InvalidateCell(e.ColumnIndex, e.RowIndex);

						// Keeps the toolbar toggle consistent with the item just flipped.
						this.m_toolStripButtonVisible.Checked = currentItem.IsVisible;

						if (ap != null)
						{
							ap(sender, e);
						}
					}
				}
				else
				{
					imageRect = new Rectangle(32, 0, 32, row.Height * (e.RowIndex + 1));
					if (imageRect.Contains(mousePoint))
					{
						SuperMap.Desktop.UI.ColorDropDown colorD = new SuperMap.Desktop.UI.ColorDropDown(true);
						// The item travels in Tag so the ColorChanged handler knows which range to
						// recolour.
						colorD.Tag = currentItem;
						colorD.Color = currentColor;
						colorD.ColorChanged += new System.EventHandler(this.colorDropDown_ColorChanged);

						colorD.Show(System.Windows.Forms.Cursor.Position);
					}
				}

			}
			catch
			{
			}
		}

		/// <summary>
		/// Applies the picked colour to the item stored in the drop-down's Tag, then repaints the
		/// selected cells so the swatch updates.
		/// </summary>
		void colorDropDown_ColorChanged(object sender, EventArgs e)
		{
			try
			{
				SuperMap.Desktop.UI.ColorDropDown current = sender as SuperMap.Desktop.UI.ColorDropDown;
				ThemeGridRangeItem currentItem = current.Tag as ThemeGridRangeItem;
				currentItem.Color = current.Color;

				foreach (DataGridViewCell cell in this.m_dataGridViewRange.SelectedCells)
				{
					this.m_dataGridViewRange.InvalidateCell(cell);
				}

				if (ap != null)
				{
					ap(this.m_dataGridViewRange, e);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Draws over the grid after it paints, assuming every row has the height of row 0, which
		/// Zoom keeps true. Rows are placed at i * height from the first displayed row. With a
		/// 302-pixel client and 35-pixel rows, 302/35 = 8, plus 1 for a partly visible row, so 9
		/// rows are drawn. An empty grid throws on Rows[0], and the exception is swallowed.
		/// </summary>
		private void m_dataGridViewRange_Paint(object sender, PaintEventArgs e)
		{

			try
			{
				Image image = null; 
				ThemeGridRangeItem currentItem = null;
				DataGridViewRow currentRow = null;
				int rowHeight = m_dataGridViewRange.Rows[0].Height;
				Rectangle clientRect = m_dataGridViewRange.ClientRectangle;
				int first = m_dataGridViewRange.FirstDisplayedScrollingRowIndex;
				if (first < 0)
				{
					first = 0;
				}
				int last = clientRect.Height / rowHeight + first + 1;
				last = Math.Min(m_dataGridViewRange.Rows.Count, last);
				int len = last - first;
				Color color = Color.Transparent;
				for (int i = 0; i < len; i++)
				{
					currentRow = m_dataGridViewRange.Rows[first + i];
					currentItem = m_themeGridRange[first + i];
					color = currentItem.Color;
					if (currentItem.IsVisible)
					{
						image = SuperMap.Desktop.Properties.CoreResources.Image_Layer_Visible;
					}
					else
					{
						image = SuperMap.Desktop.Properties.CoreResources.Image_Layer_Unvisible;
					}

					// The 32-pixel icon sits in x 0–31; the 28-pixel swatch at x 34 fills the
					// 32–63 band that CellClick tests.
					Rectangle rect1 = new Rectangle(0, i * currentRow.Height + 3, 32, 32);
					e.Graphics.DrawImage(image, rect1);
					e.Graphics.FillRectangle(new SolidBrush(color),
						new Rectangle(34, i * currentRow.Height + 1 + 2, 28, 28));
				}
			}
			catch
			{
			}
		}

		private void ThemeLabelRangeManager_Load(object sender, EventArgs e)
		{
			this.ShowRangeTextBox();
		}

		/// <summary>
		/// Splitting takes the midpoint of the row's range clamped to the dataset's values. It is
		/// refused for a first row ending at or below MinValue, or a last row starting at or above
		/// MaxValue, since no data lies inside those ranges. Any exception, such as no selection,
		/// leaves the result true.
		/// </summary>
		private bool CanSplitSelectedRow()
		{
			bool isCanSplit = true;
			try
			{
				int index = this.m_dataGridViewRange.SelectedRows[0].Index;
				if (index == 0 && m_themeGridRange[index].End <= this.m_datasetGrid.MinValue)
				{
					isCanSplit = false;
				}
				if (index == this.m_dataGridViewRange.Rows.Count - 1 && m_themeGridRange[index].Start >= this.m_datasetGrid.MaxValue)
				{
					isCanSplit = false;
				}
			}
			catch
			{
			}
			return isCanSplit;
		}

		/// <summary>
		/// SelectedRows is not ordered by index, so indices are sorted first; merge is enabled only
		/// for two or more contiguous rows. For example, 2,3,4 passes but 2,4 fails on the gap of
		/// 2.
		/// </summary>
		private void m_dataGridViewRange_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				// 这种方式，如果DataGridView的行数过大，如果要保存索引，而不是对象的话，
				// 可能会报System.OutOfMemoryException异常，但是用户的DataGridView的行数基本上不到100行。
				SortedList<int, int> lstSel = new SortedList<int, int>();
				foreach (DataGridViewRow row in this.m_dataGridViewRange.SelectedRows)
				{
					lstSel.Add(row.Index, row.Index);
				}
				this.m_toolStripButtonMerge.Enabled = true;
				for (int i = 0; i < lstSel.Count - 1; i++)
				{
					// 如果不是连接的行，则不能合并行。
					if (lstSel.Values[i + 1] - lstSel.Values[i] != 1)
					{
						this.m_toolStripButtonMerge.Enabled = false;
						break;
					}
				}
				if (lstSel.Count <= 1)
				{
					this.m_toolStripButtonMerge.Enabled = false;
				}
				// Split needs exactly one selected row; colour and visibility need at least one.
				this.m_toolStripButtonSplit.Enabled = this.m_dataGridViewRange.SelectedRows.Count == 1 && CanSplitSelectedRow();
				this.m_toolStripButtonStyle.Enabled = (this.m_dataGridViewRange.SelectedRows.Count >= 1);
				this.m_toolStripButtonVisible.Enabled = (this.m_dataGridViewRange.SelectedRows.Count >= 1);
				if (this.m_toolStripButtonVisible.Enabled)
				{
					// The toggle reflects only the first entry of SelectedRows, even when several
					// rows with mixed visibility are selected.
					ThemeGridRangeItem curItem = m_themeGridRange[this.m_dataGridViewRange.SelectedRows[0].Index];
					this.m_toolStripButtonVisible.Checked = curItem.IsVisible;
				}
			}
			catch
			{
			}
		}

		private ThemeGridRange m_themeGridRange;

		public ThemeGridRange ThemeGridRange
		{
			get
			{
				return m_themeGridRange;
			}
			// Stretches the first range's Start and the last range's End to ±7.922816251426434E+28
			// so the ranges cover every value. An empty range throws on the index and is skipped
			// before the grid is rebuilt.
			set
			{
				m_themeGridRange = value;
				try
				{
					m_themeGridRange[0].Start = -7.922816251426434E+28;
					m_themeGridRange[m_themeGridRange.Count - 1].End = 7.922816251426434E+28;
				}
				catch
				{
				}
				this.RefreshThemeGridRange();
			}
		}

		/// <summary>
		/// Rebuilds the virtual rows from the range count, then scrolls the previously selected row
		/// to the top; with no selection it falls back to row 0.
		/// </summary>
		private void RefreshThemeGridRange()
		{
			try
			{
				int index = 0;
				try
				{
					index = this.m_dataGridViewRange.SelectedRows[0].Index;
				}
				catch
				{
				}
				this.m_dataGridViewRange.Rows.Clear();
				this.m_dataGridViewRange.RowCount = m_themeGridRange.Count;
				try
				{
					this.m_dataGridViewRange.FirstDisplayedScrollingRowIndex = index;
				}
				catch
				{
				}
				this.ShowRangeTextBox();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Resizes every row and its caption font by Ratio * delta. For example, a height of 35
		/// with delta 1 gives (int)36.75 = 36, capped at MaxRowHeight. Delta 2 gives 35 * 2.1 = 73.
		/// Shrinking with delta -1 from 36 gives 34, which is raised back to MinRowHeight 35. The
		/// font is bounded below by the control font and above by FontRatio times it. The editors
		/// are then re-laid out for the new row height.
		/// </summary>
		void Zoom(Int32 delta)
		{
			Int32 oldHeight = 0;
			float oldFontSize = 0.0f;
			foreach (DataGridViewRow row in m_dataGridViewRange.Rows)
			{
				if (delta > 0)
				{
					oldHeight = (int)((float)row.Height * ThemeGridRangeManager.Ratio * delta);
					row.Height = Math.Min(oldHeight, ThemeGridRangeManager.MaxRowHeight);

					oldFontSize = ((row.Cells[0].Style.Font == null) ? this.Font.Size : row.Cells[0].Style.Font.Size) * ThemeGridRangeManager.Ratio * delta;
					oldFontSize = Math.Min(oldFontSize, this.Font.Size * FontRatio);
					row.Cells[0].Style.Font = new System.Drawing.Font(this.Font.FontFamily, oldFontSize);
				}
				else
				{
					oldHeight = (int)((float)row.Height * 1.0 / (ThemeGridRangeManager.Ratio * delta * -1));
					row.Height = Math.Max(oldHeight, ThemeGridRangeManager.MinRowHeight);

					oldFontSize = (float)(((row.Cells[0].Style.Font == null) ? this.Font.Size : row.Cells[0].Style.Font.Size) * 1.0 / (ThemeGridRangeManager.Ratio * delta * -1));
					oldFontSize = Math.Max(oldFontSize, this.Font.Size);
					row.Cells[0].Style.Font = new System.Drawing.Font(this.Font.FontFamily, oldFontSize);
				}
			}
			ShowRangeTextBox();
		}

		/// <summary>
		/// 显示当前可见区域的RangeTextBox控件
		/// </summary>
		/// <returns></returns>
		private void ShowRangeTextBox()
		{
			try
			{
				if (this.m_dataGridViewRange.Rows.Count > 0)
				{
					int rowHeight = m_dataGridViewRange.Rows[0].Height;
					Rectangle clientRect = m_dataGridViewRange.ClientRectangle;

					int first = m_dataGridViewRange.FirstDisplayedScrollingRowIndex;
					if (first < 0)
					{
						first = 0;
					}
					int last = clientRect.Height / rowHeight + first;
					// last 不可能大于Rows的总数
					last = Math.Min(m_dataGridViewRange.Rows.Count, last);
					int len = last - first - 1;
					int controlCount = m_rangeValues.Count;
					// Creates only the shortfall; pooled controls beyond len are hidden below
					// rather than disposed.
					for (int i = 0; i < len - controlCount; i++)
					{
						NumericUpDownAutoPlaces curControl = new NumericUpDownAutoPlaces();
						curControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
						curControl.DecimalPlaces = 4;
						// Minimum and Maximum are set to the same bounds used below for clamping
						// out-of-range ends, so any End the control can show is accepted.
						curControl.Minimum = new decimal(new int[] { -1, -1, -1, -2147483648 });
						curControl.Maximum = new decimal(new int[] { -1, -1, -1, 0 });
						if (m_rangeValues.Count == 0)
						{
							curControl.Size = new System.Drawing.Size(100, 20);
						}
						else
						{
							curControl.Size = m_rangeValues[0].Size;
						}
						curControl.ValueChanged += new System.EventHandler(text_ValueChanged);
						curControl.LostFocus += new System.EventHandler(text_LostFocus);
						m_rangeValues.Add(curControl);
						m_panelRangeEdit.Controls.Add(curControl);
					}

					// 隐藏 GridRow 列表 Rows 中不可见的行所对应的控件
					for (int i = len; i < controlCount; ++i)
					{
						m_rangeValues[i].Visible = false;
					}

					ThemeGridRangeItem themeGridRangeItem = null;
					DataGridViewRow currentRow = null;
					for (int i = 0; i < len; i++)
					{
						NumericUpDownAutoPlaces curControl = m_rangeValues[i];
						// All editors share the size of the first so resized layouts stay aligned.
						curControl.Size = m_rangeValues[0].Size;
						curControl.Location = new System.Drawing.Point(2, (i + 1) * rowHeight - 10);
						curControl.Visible = true;

						currentRow = m_dataGridViewRange.Rows[first + i];
						themeGridRangeItem = m_themeGridRange[first + i];

						// Tag links the editor to its grid row; text_ValueChanged uses it to find
						// the range index after scrolling reassigns controls.
						curControl.Tag = currentRow;
						// 将GridRangeItem 所对应的值添加到对应的控件
						if (themeGridRangeItem.End > 7.922816251426434E+28)
						{
							curControl.Value = new decimal(new int[] { -1, -1, -1, 0 });
						}
						else if (themeGridRangeItem.End < -7.922816251426434E+28)
						{
							curControl.Value = new decimal(new int[] { -1, -1, -1, -2147483648 });
						}
						else
						{
							curControl.Value = (decimal)themeGridRangeItem.End;
						}
					}
				}
			}
			catch
			{
			}
		}


		/// <summary>
		/// Restores the displayed number when the user leaves the editor with its text cleared.
		/// </summary>
		private void text_LostFocus(object sender, EventArgs e)
		{
			try
			{
				NumericUpDownAutoPlaces curBox = sender as NumericUpDownAutoPlaces;
				if (curBox.Text.Length == 0)
				{
					curBox.Text = curBox.Value.ToString();
				}
			}
			catch
			{

			}
		}

		/// <summary>
		/// Writes an edited boundary back as the row's End, and passes the old End string and new
		/// value to ThemeRangeManager.ReplaceNumber for this caption and the next row's. Assigning
		/// Value in ShowRangeTextBox also raises this handler; the IsZero check makes that a no-op
		/// when End already matches. If the update throws, for example on the last row with no next
		/// item, the editor is reset to the item's End.
		/// </summary>
		private void text_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				NumericUpDownAutoPlaces curBox = sender as NumericUpDownAutoPlaces;
				double value = (double)curBox.Value;
				DataGridViewRow row = curBox.Tag as DataGridViewRow;
				ThemeGridRangeItem some = m_themeGridRange[m_dataGridViewRange.Rows.IndexOf(row)];
				if (!Data.Toolkit.IsZero(some.End - value))
				{
					int index = m_dataGridViewRange.Rows.IndexOf(row);

					try
					{
						string oldEndString = some.End.ToString();

						some.End = value;
						some.Caption = ThemeRangeManager.ReplaceNumber(some.Caption, oldEndString, value.ToString());

						ThemeGridRangeItem otherSome = m_themeGridRange[m_dataGridViewRange.Rows.IndexOf(row) + 1];

						otherSome.Caption = ThemeRangeManager.ReplaceNumber(otherSome.Caption, oldEndString, value.ToString());

						m_dataGridViewRange.InvalidateRow(index);
						m_dataGridViewRange.InvalidateRow(index + 1);
						if (ap != null)
						{
							ap(sender, e);
						}
					}
					catch
					{
						curBox.Value = (decimal)some.End;
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Merging must leave at least two ranges: with 5 rows, selecting 4 gives 5 - 4 + 1 = 2 and
		/// is allowed, while selecting all 5 gives 1 and shows the warning. Merge receives the
		/// lowest selected index, the count, and the colour and caption of SelectedRows[count - 1].
		/// </summary>
		private void m_toolStripButtonMerge_Click(object sender, EventArgs e)
		{
			try
			{
				// 判断是否可以合并
				bool isCanMerge = (this.m_dataGridViewRange.Rows.Count - this.m_dataGridViewRange.SelectedRows.Count + 1 >= 2);
				if (isCanMerge)
				{
					SortedList<int, int> lstSel = new SortedList<int, int>();
					foreach (DataGridViewRow row in this.m_dataGridViewRange.SelectedRows)
					{
						lstSel.Add(row.Index, row.Index);
					}
					m_themeGridRange.Merge(lstSel.Values[0], lstSel.Count, m_themeGridRange[this.m_dataGridViewRange.SelectedRows[lstSel.Count - 1].Index].Color,
						m_themeGridRange[this.m_dataGridViewRange.SelectedRows[lstSel.Count - 1].Index].Caption);
					// Removes all but one selected grid row so the virtual row count drops by the
					// same count - 1 that Merge removed from the range.
					while (m_dataGridViewRange.SelectedRows.Count > 1)
					{
						DataGridViewRow selectedDataGridViewRow = m_dataGridViewRange.SelectedRows[0];
						m_dataGridViewRange.Rows.Remove(selectedDataGridViewRow);
					}
					if (m_labelFormat != null && this.m_dataGridViewRange.SelectedRows.Count > 0)
					{
						DataGridViewRow selectedDataGridViewRow = this.m_dataGridViewRange.SelectedRows[0];
						int rowIndex = this.m_dataGridViewRange.Rows.IndexOf(selectedDataGridViewRow);
						// Regenerates the surviving row's caption from its new Start and End.
						string strRow = String.Format(m_labelFormat, m_themeGridRange[rowIndex].Start, m_themeGridRange[rowIndex].End);
						m_themeGridRange[rowIndex].Caption = strRow;
						selectedDataGridViewRow.Cells[0].Value = m_themeGridRange[rowIndex].Caption;
					}
					this.ShowRangeTextBox();
					if (ap != null)
					{
						ap(sender, e);
					}
				}
				else
				{
					string strWarning = CoreResources.String_RangTheme_Warning;
					System.Windows.Forms.MessageBox.Show(strWarning, CommonToolkit.GetMessageBoxTitle(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Splits the selected range at its midpoint, with open ends clamped to the dataset. For
		/// example, the first range from -7.9E+28 to 10 with MinValue 0 splits at (0 + 10) / 2 = 5.
		/// Both halves start with the original colour and caption.
		/// </summary>
		private void m_toolStripButtonSplit_Click(object sender, EventArgs e)
		{
			try
			{
				double start = 0;
				double end = 0;
				int index = this.m_dataGridViewRange.SelectedRows[0].Index;
				if (m_themeGridRange[index].Start < this.m_datasetGrid.MinValue)
				{
					start = this.m_datasetGrid.MinValue;
				}
				else
				{
					start = m_themeGridRange[index].Start;
				}
				if (m_themeGridRange[index].End > this.m_datasetGrid.MaxValue)
				{
					end = this.m_datasetGrid.MaxValue;
				}
				else
				{
					end = m_themeGridRange[index].End;
				}
				bool ret = m_themeGridRange.Split(index, (start + end) / 2, m_themeGridRange[index].Color, m_themeGridRange[index].Caption,
					m_themeGridRange[index].Color, m_themeGridRange[index].Caption);
				if (!ret)
				{
					return;
				}

				// One grid row is inserted to match the extra range, keeping row indices aligned
				// with range indices.
				m_dataGridViewRange.Rows.Insert(index, 1);
				DataGridViewRow currentNewDataGridViewRow = this.m_dataGridViewRange.Rows[index];
				currentNewDataGridViewRow.Cells[0].Value = m_themeGridRange[index].Caption;
				if (m_labelFormat != null)
				{
					if (ret)
					{
						m_themeGridRange[index].Caption = string.Format(m_labelFormat, m_themeGridRange[index].Start,
							m_themeGridRange[index].End);
						m_themeGridRange[index + 1].Caption = string.Format(m_labelFormat, m_themeGridRange[index + 1].Start,
							m_themeGridRange[index + 1].End);
						this.m_dataGridViewRange.Rows[index].Cells[0].Value = m_themeGridRange[index].Caption;
						this.m_dataGridViewRange.Rows[index + 1].Cells[0].Value = m_themeGridRange[index + 1].Caption;
					}
				}
				this.ShowRangeTextBox();
				if (ap != null)
				{
					ap(sender, e);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Editor positions and the painted overlay are both relative to the first displayed row,
		/// so both must be redone on every scroll.
		/// </summary>
		private void m_dataGridViewRange_Scroll(object sender, ScrollEventArgs e)
		{
			this.ShowRangeTextBox();
			m_dataGridViewRange.Invalidate();
		}
		/// <summary>
		/// Wheel zoom happens only while the key checked by GetKeyState is held; otherwise the grid
		/// scrolls normally.
		/// </summary>
		private void m_dataGridViewRange_MouseWheel(object sender, MouseEventArgs e)
		{
			try
			{
				short shiftKey = GetKeyState(0x11);
				if (shiftKey < 0)
				{
					// Each wheel notch reports a delta of 120. A partial notch gives 0 and is
					// ignored.
					Int32 notches = e.Delta / 120;
					if (notches != 0)
					{
						this.Zoom(notches);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Enlarges rows by one Ratio step.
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
		/// CheckOnClick has already flipped Checked when Click fires, so the new state is copied to
		/// every selected range.
		/// </summary>
		private void m_toolStripButtonVisible_Click(object sender, EventArgs e)
		{
			ThemeGridRangeItem curThemeGridRangeItem = null;
			foreach (DataGridViewRow row in this.m_dataGridViewRange.SelectedRows)
			{
				curThemeGridRangeItem = m_themeGridRange[row.Index];
				curThemeGridRangeItem.IsVisible = this.m_toolStripButtonVisible.Checked;
			}
			this.m_dataGridViewRange.Refresh();
			if (ap != null)
			{
				ap(sender, e);
			}
		}

		/// <summary>
		/// Opens a colour drop-down seeded with the first selected range's colour; its handler
		/// recolours every selected row.
		/// </summary>
		private void m_toolStripButtonStyle_Click(object sender, EventArgs e)
		{
			try
			{
				Color currentColor = Color.Transparent;
				DataGridViewRow selectedDataGridViewRow = this.m_dataGridViewRange.SelectedRows[0];
				ThemeGridRangeItem currentItem = m_themeGridRange[selectedDataGridViewRow.Index];
				currentColor = currentItem.Color;
				SuperMap.Desktop.UI.ColorDropDown colorD = new SuperMap.Desktop.UI.ColorDropDown(true);
				colorD.Color = currentColor;
				colorD.ColorChanged += colorDropDown_ColorChanged_StripButtonStyle;

				colorD.Show(System.Windows.Forms.Cursor.Position);
			}
			catch
			{
			}
		}

		void colorDropDown_ColorChanged_StripButtonStyle(object sender, EventArgs e)
		{
			try
			{
				SuperMap.Desktop.UI.ColorDropDown current = sender as SuperMap.Desktop.UI.ColorDropDown;
				foreach (DataGridViewRow row in this.m_dataGridViewRange.SelectedRows)
				{
					m_themeGridRange[row.Index].Color = current.Color;
				}
				// 这里使用Refresh，也许与更新方式有关系，其中Invalidate不能及时更新数字和渐变方式设置。
				this.m_dataGridViewRange.Refresh();

				if (ap != null)
				{
					ap(this.m_dataGridViewRange, e);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Virtual mode: the grid stores no values and asks for each caption from the range by row
		/// index.
		/// </summary>
		private void m_dataGridViewRange_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			try
			{
				e.Value = m_themeGridRange[e.RowIndex].Caption;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Stores an edited caption; a null value throws on ToString and the cell is reset to the
		/// old caption. The change event is raised only when the caption actually changed.
		/// </summary>
		private void m_dataGridViewRange_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
		{
			try
			{
				ThemeGridRangeItem item = m_themeGridRange[e.RowIndex];
				string oldCaption = item.Caption;
				try
				{
					item.Caption = e.Value.ToString();
				}
				catch
				{
					this.m_dataGridViewRange.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = item.Caption;
				}

				if (ap != null && !oldCaption.Equals(item.Caption))
				{
					ap(sender, e);
				}
			}
			catch
			{
			}
		}
	}
}
