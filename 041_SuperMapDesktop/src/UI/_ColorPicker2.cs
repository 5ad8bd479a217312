/*
 * A colour palette control that draws a stack of colour grids into one picture box and turns mouse
 * input into colour selection. Mouse moves mark hot cells and headers and raise HotColorChanged. A
 * mouse release applies a cell or header colour, opens the system colour dialog, or starts picking
 * a colour from the screen. Screen picking replaces the system normal cursor and installs a global
 * low-level mouse hook. Each move then samples the pixel under the pointer, and a left press
 * commits that colour. Colours that no grid contains are collected in a static recent-colours grid
 * shared by every instance.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
	internal class _ColorPicker2 : UIUserControl
	{
		#region 变量定义
		/// <summary>
		/// Win32 values for the low-level mouse hook id, the left-button-down and mouse-move
		/// messages, and the system id of the normal arrow cursor that SetSystemCursor replaces
		/// while picking.
		/// </summary>
		private const int WH_MOUSE_LL = 14;
		private const int WM_LBUTTONDOWN = 0x0201;
		private const int WM_MOUSEMOVE = 0x0200;
		private const int OCR_NORMAL = 32512;
		private ToolTip m_toolTip;
		private ColorGridCollection2 m_colorGrids;
		private System.Windows.Forms.Cursor m_pickerCursor;
		private ColorDropDown2 m_colorDropDown;
		private Color m_selectColor;
		/// <summary>
		/// Last pixel sampled by the hook; it starts as the current selection, so a left press
		/// before any move leaves the selection unchanged.
		/// </summary>
		private Color m_pickColor;
		private ColorGrid2 m_pickGrid;
		/// <summary>
		/// Copy of the default cursor handle, used to put the system arrow back when picking ends.
		/// </summary>
		private IntPtr m_beforeCursor;
		private IntPtr m_hookMouseHandle;
		private delegate IntPtr HookMouseDelegate(int code, IntPtr wParam, IntPtr lParam);
		/// <summary>
		/// Held in a field so the delegate handed to native code stays reachable, and is not
		/// collected, for as long as the hook is installed.
		/// </summary>
		private _ColorPicker2.HookMouseDelegate m_hookMouseProc;
		/// <summary>
		/// Static, so recent colours picked in one picker appear in pickers built later.
		/// </summary>
		private static ColorGrid2 m_recentColor;
		#endregion //变量定义

		#region 方法定义
		// HOOK 鼠标
		[DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
		private static extern IntPtr SetWindowsHookEx(int idHook, _ColorPicker2.HookMouseDelegate lpfn, IntPtr hMod, int dwThreadId);

		// UnHOOK 鼠标
		[DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
		private static extern bool UnhookWindowsHookEx(IntPtr hhk);

		// 调用下一个钩子
		[DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
		private static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

		//preform a bit-block transfer of the color data
		[DllImport("gdi32.dll")]
		private static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth,int nHeight,
			IntPtr hdcSrc, int nXSrc, int nYSrc,int dwRop);

		//创建“屏幕单位”DC、图象DC 
		[DllImport("gdi32.dll")]
		private static extern IntPtr CreateDC(string lpszDriver, string lpszDevice,
			string lpszOutput, IntPtr lpInitData);

		[DllImport("gdi32.dll")]
		private static extern bool DeleteDC(IntPtr hdc);

		#endregion //方法定义
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox m_pictureBoxColor;
		/// <summary>
		/// MakeDefault fills m_colorGrids before any painting or mouse handler can run, because
		/// those handlers iterate the collection.
		/// </summary>
		internal _ColorPicker2(bool showTransparencyColor)
		{
			InitializeComponent();
			m_colorGrids = new ColorGridCollection2(this);
			MakeDefault(showTransparencyColor);
			m_toolTip = new ToolTip();
			m_toolTip.IsBalloon = false;
			m_toolTip.StripAmpersands = true;
			m_toolTip.UseAnimation = false;
			m_toolTip.UseFading = true;
			m_toolTip.OwnerDraw = true;
			m_toolTip.Draw += new DrawToolTipEventHandler(m_toolTip_Draw);
			m_pictureBoxColor.Paint += new PaintEventHandler(m_pictureBoxColor_Paint);
			m_pictureBoxColor.MouseMove += new MouseEventHandler(m_pictureBoxColor_MouseMove);
			m_pictureBoxColor.MouseUp+=new MouseEventHandler(m_pictureBoxColor_MouseUp);
			m_pictureBoxColor.MouseLeave += new EventHandler(m_pictureBoxColor_MouseLeave);
			this.Disposed += new EventHandler(_ColorPicker_Disposed);
		}

		/// <summary>
		/// Removes the hook and frees both cursors in case the control is disposed while screen
		/// picking is still active.
		/// </summary>
		void _ColorPicker_Disposed(object sender, EventArgs e)
		{
			if (m_hookMouseHandle != IntPtr.Zero)
			{
				UnhookWindowsHookEx();
			}
			if (m_pickerCursor != null)
			{
				_CursorFactory.DestroyCursorAt(m_pickerCursor);
				m_pickerCursor = null;
			}
			if (m_beforeCursor != IntPtr.Zero)
			{
				_CursorFactory.DestroyCursor(m_beforeCursor);
				m_beforeCursor = IntPtr.Zero;
			}
		}

		#region 事件处理
		internal ColorGridCollection2 ColorGrids
		{
			get
			{
				return m_colorGrids;
			}
		}
		internal ColorDropDown2 ColorDropDown
		{
			get
			{
				return m_colorDropDown;
			}
			set
			{
				m_colorDropDown = value;
			}
		}
		internal Color SelectedColor
		{
			get
			{
				return m_selectColor;
			}
			// Unlike ChangeColor, this raises no event and adds nothing to recent colours. Every
			// grid is unselected, and only the first matching cell in grid order is marked. For
			// example, if two grids both hold the colour, only the earlier grid shows it selected.
			set
			{
				m_selectColor = value;
				ColorGridCell2 cell = null;
				foreach (ColorGrid2 grid in m_colorGrids)
				{
					grid.UnSelectAll();
					if (cell == null)
					{
						cell = grid.GetCellByColor(m_selectColor);
						if (cell != null)
						{
							cell.State = ColorCellState2.Select;
						}
					}
				}
			}
		}
		internal event EventHandler SelectedColorChanged;
		internal event EventHandler HotColorChanged;
		/// <summary>
		/// Bounds are recomputed on each paint, and all grids are drawn into an off-screen bitmap
		/// that is then copied in one DrawImage call.
		/// </summary>
		private void m_pictureBoxColor_Paint(object sender, PaintEventArgs e)
		{
			m_colorGrids.RecaculateColorGridBounds();
			Bitmap newImage = new Bitmap(m_pictureBoxColor.Width, m_pictureBoxColor.Height, e.Graphics);

			Graphics newGraphics = Graphics.FromImage(newImage);
			newGraphics.FillRectangle(SystemBrushes.Control, this.ClientRectangle);
			foreach (ColorGrid2 grid in m_colorGrids)
			{
				grid.Draw(newGraphics, this.Font);
			}
			newGraphics.Dispose();

			e.Graphics.DrawImage(newImage, 0, 0);
			newImage.Dispose();
		}
		/// <summary>
		/// A selectable header under the pointer turns Hot and skips cell hit-testing for its grid.
		/// Other headers fall back to Normal unless they are Selected. When several grids report a
		/// hot cell, hotGrid ends as the last one.
		/// </summary>
		private void m_pictureBoxColor_MouseMove(object sender, MouseEventArgs e)
		{
			bool found = false;
			ColorGrid2 hotGrid = null;
			bool focused = m_pictureBoxColor.Focused;
			foreach (ColorGrid2 grid in m_colorGrids)
			{
				if (grid.GridHeader.CanSelect)
				{
					if (grid.GridHeader.Bounds.Contains(e.Location))
					{
						if (grid.GridHeader.State != ColorCellState2.Select)
						{
							grid.GridHeader.State = ColorCellState2.Hot;
							continue;
						}
					}
				}
				if (grid.GridHeader.State != ColorCellState2.Select)
				{
					grid.GridHeader.State = ColorCellState2.Normal;
				}
				grid.HotCell = grid.HitTest(e.Location);
				if (grid.HotCell != null)
				{
					found = true;
					hotGrid = grid;
				}
			}
			if (found)
			{
				string colorName = hotGrid.HotCell.Name;
				if(colorName.Equals(string.Empty))
				{
					colorName = hotGrid.HotCell.Color.Name;
				}
				Point p = new Point(e.X, e.Y + 20);
			}
			else
			{
				//关闭提示
				m_toolTip.SetToolTip(this, ""); 
				m_toolTip.Active = true;
			}
			// Invalidating children as well repaints the docked picture box, which is where the
			// grids are drawn.
			this.Invalidate(true);
			if (HotColorChanged != null)
			{
				HotColorChanged(this, new EventArgs());
			}
		}
		public event EventHandler ColseColorPicker;
		/// <summary>
		/// A click on a selectable header acts by grid kind. The more-colour header closes the
		/// picker, opens the dialog and stops the loop. The pick-colour header starts screen
		/// picking. Any other header applies its own colour. Otherwise the cell under the pointer,
		/// if any, is applied.
		/// </summary>
		private void m_pictureBoxColor_MouseUp(object sender, MouseEventArgs e)
		{
			foreach (ColorGrid2 grid in m_colorGrids)
			{
				if (grid.GridHeader.CanSelect)
				{//如果表头可以选择，那么认为用户想选择某类颜色
					if (grid.GridHeader.Bounds.Contains(e.Location))
					{
						grid.GridHeader.State = ColorCellState2.Hot;
						if (grid.IsMoreColor)
						{
							if (ColseColorPicker != null)
							{
								ColseColorPicker( sender, new EventArgs());
							}
							ShowMoreColorDialog();
							break;
						}
						else if (grid.IsPickColor)
						{
							PickColorFromScreen(grid);
							continue;
						}
						else
						{
							ChangeColor(grid.Color);	
							continue;
						}
					}
				}
				grid.HotCell = grid.HitTest(e.Location);
				if (grid.HotCell != null)
				{
					ChangeColor(grid.HotCell.Color);
				}
			}
			// Raised after every release, even one outside all cells, so after the more-colour
			// dialog the close event fires a second time.
			if (ColseColorPicker != null)
			{
				ColseColorPicker(sender, new EventArgs());
				m_toolTip.SetToolTip(this, ""); 
			}
		}
		/// <summary>
		/// Clearing hot cells removes hover highlights once the pointer leaves the palette.
		/// </summary>
		private void m_pictureBoxColor_MouseLeave(object sender, EventArgs e)
		{
			foreach (ColorGrid2 grid in m_colorGrids)
			{
				grid.HotCell = null;
			}
			this.Invalidate(true);
			if (HotColorChanged != null)
			{
				HotColorChanged(this, new EventArgs());
			}
		}
		private void m_toolTip_Draw(Object sender,DrawToolTipEventArgs e)
		{
			Bitmap img = new Bitmap(e.ToolTipText.Length,Convert.ToInt32(e.Font.Size));
			Graphics g = Graphics.FromImage(img);
			g.FillRectangle(SystemBrushes.Info,e.Bounds.Left+10, e.Bounds.Top, e.ToolTipText.Length, e.Font.Size);
			g.DrawString(e.ToolTipText,e.Font,SystemBrushes.InfoText,new Point(e.Bounds.Left + 10, e.Bounds.Top));
			g.Dispose();
			e.Graphics.DrawImage(img,new Point(e.Bounds.Left +10,e.Bounds.Top));
			img.Dispose();
			e.Graphics.Dispose();
		}
		/// <summary>
		/// AutoClose is switched off so clicks on other windows while sampling do not dismiss the
		/// drop-down. Cursors left from an earlier pick are freed before new ones are made.
		/// </summary>
		private void PickColorFromScreen(ColorGrid2 grid)
		{
			m_pickGrid = grid;
			this.ColorDropDown.Show();
			this.ColorDropDown.AutoClose = false;
			m_pickColor = m_selectColor;
			if (m_pickerCursor != null)
			{
				_CursorFactory.DestroyCursorAt(m_pickerCursor);
				m_pickerCursor = null;
			}
			if (m_beforeCursor != IntPtr.Zero)
			{
				_CursorFactory.DestroyCursor(m_beforeCursor);
				m_beforeCursor = IntPtr.Zero;
			}
			m_pickerCursor = _CursorFactory.GetCursorFromResources(ControlsResources.Cursor_ColorPicker);
			m_beforeCursor = Cursors.Default.CopyHandle();
			// Swaps the system-wide normal arrow for the picker cursor until UnhookWindowsHookEx
			// restores the saved copy.
			_CursorFactory.SetSystemCursor((int)m_pickerCursor.Handle, OCR_NORMAL);
			HookWindowsHookEx();
		}

		/// <summary>
		/// Called for mouse input system-wide while the hook is installed. A move returns 0 and
		/// lets the input through. A left press commits the sampled colour. Any other message, such
		/// as a right click or a wheel turn, ends picking without committing. Both of these return
		/// 1 so the input is not delivered, then close the drop-down and remove the hook.
		/// </summary>
		private IntPtr HookMouseProc(int code, IntPtr wParam, IntPtr lParam)
		{
			int iValue = 0;
			if ((int)wParam == WM_MOUSEMOVE)
			{
				IntPtr desDc = (IntPtr)CreateDC("DISPLAY", null, null, IntPtr.Zero);
				Graphics desGraphics = Graphics.FromHdc(desDc);
				
				Bitmap newImage = new Bitmap(1, 1, desGraphics);
				Graphics newGraphics = Graphics.FromImage(newImage);
				IntPtr srcDc=desGraphics.GetHdc();
				IntPtr destDc=newGraphics.GetHdc();
				
				// Copies the single screen pixel at the pointer from a display DC into the 1×1
				// bitmap, so GetPixel can read it.
				BitBlt(destDc, 0, 0, 1, 1, srcDc, Control.MousePosition.X, Control.MousePosition.Y, (int)TernaryRasterOperations.SRCCOPY);
				
				desGraphics.ReleaseHdc(srcDc);
				newGraphics.ReleaseHdc(destDc);
				newGraphics.Dispose();
				desGraphics.Dispose();
				DeleteDC(desDc);
				m_pickColor = newImage.GetPixel(0, 0);
				// The pick header's image shows the sampled colour live as a preview.
				m_pickGrid.GridHeader.Image = ColorDropDown2.ColorPicture(m_pickColor);
				this.Refresh();
				newImage.Dispose();
			}
			else if ((int)wParam == WM_LBUTTONDOWN)
			{
				ChangeColor(m_pickColor);
				iValue = 1;
				this.ColorDropDown.AutoClose = true;
				this.ColorDropDown.Close();
				this.UnhookWindowsHookEx();
			}
			else
			{
				iValue = 1;
				this.ColorDropDown.AutoClose = true;
				this.ColorDropDown.Close();
				this.UnhookWindowsHookEx();
			}
			return (IntPtr)iValue;
		}
		/// <summary>
		/// 安装全局鼠标钩子。
		/// </summary>
		internal void HookWindowsHookEx()
		{
			//创建鼠标钩子回调函数对象
			m_hookMouseProc=new HookMouseDelegate(this.HookMouseProc);
			// The hook is given this assembly's module handle and thread id 0, which makes it
			// global as a low-level hook requires.
			IntPtr intInstance = Marshal.GetHINSTANCE(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule);
			//设置鼠标钩子
			m_hookMouseHandle = SetWindowsHookEx(WH_MOUSE_LL,
				m_hookMouseProc,
				intInstance,
				0);
		}
		/// <summary>
		/// 卸载全局鼠标钩子。
		/// </summary>
		internal void UnhookWindowsHookEx()
		{
			// The system arrow is put back before the saved copy is destroyed.
			if (m_beforeCursor != IntPtr.Zero)
			{
				_CursorFactory.SetSystemCursor((int)m_beforeCursor, OCR_NORMAL);
				_CursorFactory.DestroyCursor(m_beforeCursor);
				m_beforeCursor = IntPtr.Zero;
			}
			if (m_pickerCursor != null)
			{
				_CursorFactory.DestroyCursorAt(m_pickerCursor);
				m_pickerCursor = null;
			}
			UnhookWindowsHookEx(m_hookMouseHandle);
			// Zeroing the handle stops the Disposed handler from unhooking a second time.
			m_hookMouseHandle = IntPtr.Zero;
		}
		/// <summary>
		/// The dialog opens on the current selection and applies only an OK result that differs
		/// from it.
		/// </summary>
		private void ShowMoreColorDialog()
		{
			ColorDialog d = new ColorDialog();
			d.Color = SelectedColor;
			d.FullOpen = true;
			if (d.ShowDialog(this.Parent) == DialogResult.OK && SelectedColor != d.Color)
			{
				ChangeColor(d.Color);
			}
		}
		/// <summary>
		/// Searches the grids in order and returns the first cell matching m_selectColor, or null.
		/// ChangeColor has already set that field to the argument before calling.
		/// </summary>
		private ColorGridCell2 GetCellByColor(Color color)
		{
			ColorGridCell2 cell = null;
			foreach (ColorGrid2 grid in m_colorGrids)
			{
				cell = grid.GetCellByColor(m_selectColor);
				if (cell != null)
				{
					break;
				}
			}
			return cell;
		}
		/// <summary>
		/// 构造颜色面板中的类别
		/// </summary>
		private void MakeDefault(bool showTransparencyColor)
		{
			// Grids are stacked top to bottom in this order, skipping any that are null.
			// Transparency is added only on request. More colour comes last, which ChangeColor
			// relies on when it places the recent grid.
			if (ColorDropDown2.MousePickColor != null)
			{
				m_colorGrids.Add(ColorDropDown2.MousePickColor);
			}
			if (ColorDropDown2.AutoColor != null)
			{
				m_colorGrids.Add(ColorDropDown2.AutoColor);
			}
			if (ColorDropDown2.ThemeColor != null)
			{
				m_colorGrids.Add(ColorDropDown2.ThemeColor);
			}
			if (ColorDropDown2.NormaleColor != null)
			{
				m_colorGrids.Add(ColorDropDown2.NormaleColor);
			}
			if (ColorDropDown2.UserColor != null)
			{
				m_colorGrids.Add(ColorDropDown2.UserColor);
			}
			if (RecentColor != null)
			{
				m_colorGrids.Add(RecentColor);
			}
			if (ColorDropDown2.TransparencyColor != null)
			{
				if (showTransparencyColor)
				{
					m_colorGrids.Add(ColorDropDown2.TransparencyColor);
				}
			}
			if (ColorDropDown2.MoreColor != null)
			{
				m_colorGrids.Add(ColorDropDown2.MoreColor);
			}
		}
		private static ColorGrid2 RecentColor
		{
			get 
			{
				return m_recentColor; 
			}
			set 
			{ 
				m_recentColor = value;
			}
		}
		/// <summary>
		/// The header cannot be selected, so clicks in it fall through to cell hit-testing.
		/// </summary>
		private ColorGrid2 CreateRecentColorGrid()
		{
			ColorGrid2 grid = new ColorGrid2();
			grid.GridHeader.CanSelect = false;
			grid.GridHeader.Image = null;
			grid.GridHeader.Text = ControlsResources.String_RecentColor;
			grid.GridHeader.BackColor = Color.FromArgb(221, 231, 238);
			grid.ColumnHeadersVisible = true;
			return grid;
		}
		/// <summary>
		/// 改变颜色事件，当选择颜色时触发，此事件是PropertyChanged事件的补充
		/// 可以防止当选择的颜色未发生改变时PropertyChanged事件不触发的问题
		/// </summary>
		/// <param name="color"></param>
		private void ChangeColor(Color color)
		{
			// Alpha and RGB are compared, so a colour differing only in alpha is applied as a change.
			if (m_selectColor.A != color.A || m_selectColor.R != color.R || m_selectColor.G != color.G || m_selectColor.B != color.B)
			{
				// Compares ARGB components rather than Color equality, so a named colour and an
				// ARGB colour with the same values count as unchanged.
				m_selectColor = color;
				if (SelectedColorChanged != null)
				{
					SelectedColorChanged(this, new EventArgs());
				}
				// Only colours absent from every grid become recent. The first one creates the
				// grid, slots it before a trailing more-colour grid, and resizes the control
				// because the stack grew. Later ones go in at index 0, capped at ColumnCount. For
				// example, with ColumnCount 10 and 10 columns present, index 9 is dropped first
				// and the count stays 10.
				if (GetCellByColor(color) == null)
				{
					ColorGridColumn2 column = new ColorGridColumn2();
					column.ColumnHeader.Color = color;
					if (RecentColor == null)
					{
						RecentColor = CreateRecentColorGrid();
						if(m_colorGrids[m_colorGrids.Count-1].IsMoreColor)
						{
							m_colorGrids.Insert(m_colorGrids.Count - 1,RecentColor);
						}
						else
						{
							m_colorGrids.Add(RecentColor);
						}
						RecentColor.Columns.Add(column);	
						RecentColor.RecalculateCellPosition();
						this.Size = this.DefaultSize;
						return;
					}
					else
					{
						if (RecentColor.Columns.Count >= ColorDropDown2.ColumnCount)
						{
							RecentColor.Columns.RemoveAt(ColorDropDown2.ColumnCount-1);
						}
						RecentColor.Columns.Insert(0, column);
						RecentColor.RecalculateCellPosition();
					}
				}
				
			}
		}
		/// <summary>
		/// Width comes from the first grid and height is the sum of all grid heights. For example,
		/// grids 30, 60 and 24 high give a height of 114; with no grids the size is 100×0.
		/// </summary>
		protected override Size DefaultSize
		{
			get
			{
				int width = 100;
				int height = 0;
				if (m_colorGrids != null && m_colorGrids.Count > 0)
				{
					Rectangle bound = m_colorGrids[0].Bounds;
					width = bound.Width;
					foreach (ColorGrid2 grid in m_colorGrids)
					{
						height += grid.Bounds.Height;
					}
				}
				return new Size(width, height);
			}
		}
		/// <summary>
		/// Ignores the proposed size; the palette always wants its computed stack size.
		/// </summary>
		public override Size GetPreferredSize(Size proposedSize)
		{
			return DefaultSize;
		}
		#endregion //事件处理

		#region 设计器生成代码

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Frees designer components only on explicit disposal; hooks and cursors are released
			// by the Disposed handler.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码

		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.m_pictureBoxColor = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxColor)).BeginInit();
			this.SuspendLayout();
			// 
			// m_pictureBoxColor
			// 
			this.m_pictureBoxColor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_pictureBoxColor.Location = new System.Drawing.Point(0, 0);
			this.m_pictureBoxColor.Name = "m_pictureBoxColor";
			this.m_pictureBoxColor.Size = new System.Drawing.Size(150, 150);
			this.m_pictureBoxColor.TabIndex = 0;
			this.m_pictureBoxColor.TabStop = false;
			// 
			// _ColorPicker
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.m_pictureBoxColor);
			this.Name = "_ColorPicker";
			((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxColor)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
		#endregion
	}
}
