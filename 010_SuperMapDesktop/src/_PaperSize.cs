/*
 * Lets the user pick a paper type, a width and height and an orientation, and shows a scaled
 * preview rendered by a private MapLayout. The constructor stores the incoming type, orientation
 * and margin and fills the spin boxes. Load localizes the labels, then builds the preview layout,
 * the type list and the margin-based minimums. Combo, spin-box and orientation-picture events all
 * go through SetPaperSizeValue and UpdatePriviewImage, which keep the layout paper, the combo text
 * and the spin boxes in step. m_isSetValue marks spin-box writes made by code, so they do not
 * switch the type to UserDefined.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Layout;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 纸张设置界面
	/// </summary>
	public partial class _PaperSize : SuperMap.Desktop.UI.UIUserControl
	{
		/// <summary>
		/// Off-screen layout used to read paper dimensions and render the preview bitmap; it is
		/// created in InitControls, so it is null until Load runs.
		/// </summary>
		MapLayout m_mapLayoutPreview;
		PaperOrientation m_paperOrientation;
		PaperSize m_currentPaperSize;
		/// <summary>
		/// Backing value for SizeValue; the getter overwrites it from the spin boxes on each read.
		/// </summary>
		Size m_sizeValue;
		PaperMargin m_paperMargin;
		/// <summary>
		/// Set only when InitControls gets past the preview update without an exception; exposed
		/// through UserControlInited.
		/// </summary>
		bool m_bUserControlInited = false;
		/// <summary>
		/// True while code writes spin-box values, so the ValueChanged handlers skip switching the
		/// type to UserDefined.
		/// </summary>
		bool m_isSetValue = false;
		
		public _PaperSize(PaperSize paperSize, PaperOrientation paperOrientation, PaperMargin paperMargin, double dWidth, double dHeight)
		{
			InitializeComponent();
			m_currentPaperSize = paperSize;
			m_paperOrientation = paperOrientation;
			m_paperMargin = paperMargin;
			m_isSetValue = true;
			// dWidth / 100 must lie within the designer range of 0 to 10000, because NumericUpDown
			// rejects values out of range. The margin minimums are applied later, in InitControls.
			// Without the flag, the handlers would run SetPaperSizeValue before the preview layout
			// exists.
			m_numericUpDownWidth.Value = Convert.ToDecimal(dWidth /100.0);
			m_numericUpDownHeight.Value = Convert.ToDecimal(dHeight / 100.0);
			m_isSetValue = false;
		}

		/// <summary>
		/// 控件初始化。
		/// </summary>
		private void _PaperSize_Load(object sender, EventArgs e)
		{
			// Labels get their localized text first, because the separator lines in InitControls
			// are placed from the right edges of the auto-sized labels.
			ProcessUIString();
			InitControls(m_currentPaperSize);
		}
		/// <summary>
		/// 切换Language后刷新界面中相关的文字信息
		/// </summary>
		private void ProcessUIString()
		{
			try
			{
				this.m_labelPaperHeight.Text = SuperMap.Desktop.Properties.LayoutViewResources.String_Label_Height;
				this.m_labelPaperSize.Text = SuperMap.Desktop.Properties.LayoutViewResources.String_PaperSize_LabelPaperSize;
				this.m_labelPaperHeightUnit.Text = SuperMap.Desktop.Properties.LayoutViewResources.String_Label_UnitPaperMargin;
				this.m_labelPaperLandscape.Text = SuperMap.Desktop.Properties.LayoutViewResources.String_LabelPaperLandscape;
				this.m_labelPaperPortrait.Text = SuperMap.Desktop.Properties.LayoutViewResources.String_Label_PaperPortrait;
				this.m_labelPaperOrientation.Text = SuperMap.Desktop.Properties.LayoutViewResources.String_Label_PaperOrientation;
				this.m_labelPaperType.Text = SuperMap.Desktop.Properties.LayoutViewResources.String_PaperSize_LabelPaperType;
				this.m_labelPaperWidth.Text = SuperMap.Desktop.Properties.LayoutViewResources.String_PaperSize_LabelPaperWidth;
				this.m_labelPaperWidthUnit.Text = SuperMap.Desktop.Properties.LayoutViewResources.String_Label_UnitPaperMargin;
				this.m_labelPreview.Text = SuperMap.Desktop.Properties.LayoutViewResources.String_Label_Preview;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

		}

		/// <summary>
		/// 初始化控件
		/// </summary>
		/// <param name="paperSize"></param>
		private void InitControls(PaperSize paperSize)
		{
			try
			{
				//初始化布局
				this.m_mapLayoutPreview = new MapLayout();
                m_mapLayoutPreview.Workspace = new SuperMap.Data.Workspace();
                m_mapLayoutPreview.Paper.Orientation = this.m_paperOrientation;
				m_mapLayoutPreview.Paper.Size = this.m_currentPaperSize;
				m_mapLayoutPreview.Paper.Margin = m_paperMargin;
				m_mapLayoutPreview.Paper.Grid.HorizontalSpacing = 24;
				m_mapLayoutPreview.Paper.Grid.VerticalSpacing = 24;

				//初始化文档类型下拉列表
				String[] paperSizes = Enum.GetNames(typeof(PaperSize));
				// Each enum name is replaced by its display name, and only UserDefined changes.
				// The combo therefore holds the raw enum names plus the localized UserDefined
				// text, which is exactly what GetPaperSizeEnumValue maps back.
				for (int i = 0; i < paperSizes.Length; i++)
				{
					PaperSize paperSizeValue = (PaperSize)Enum.Parse(typeof(PaperSize), paperSizes[i], true);
					paperSizes[i] = GetPaperSizeEnumUserName(paperSizeValue);
				}
				this.m_comboBoxPaperType.Items.AddRange(paperSizes);
				// FindString returns the first item that begins with the text, or -1, which leaves
				// nothing selected. Setting SelectedIndex raises SelectedIndexChanged, which
				// already applies the size and redraws.
				int index = this.m_comboBoxPaperType.FindString(GetPaperSizeEnumUserName(paperSize));
				this.m_comboBoxPaperType.SelectedIndex = index;

				//设置options控件的图片的边框，选中时设置为3D效果。
				if (m_paperOrientation == PaperOrientation.Portrait)
				{
					m_pictureBoxVertical.BorderStyle = BorderStyle.Fixed3D;
					m_pictureBoxHorizontal.BorderStyle = BorderStyle.FixedSingle;
				}
				else
				{
					m_pictureBoxVertical.BorderStyle = BorderStyle.FixedSingle;
					m_pictureBoxHorizontal.BorderStyle = BorderStyle.Fixed3D;
				}

				//纸张大小不能小于页边距之和
				decimal dWidth = Convert.ToDecimal((m_paperMargin.Right + m_paperMargin.Left)/100.0);
				decimal dHeight = Convert.ToDecimal((m_paperMargin.Top + m_paperMargin.Bottom)/100.0);
				this.m_numericUpDownWidth.Minimum = dWidth;
				this.m_numericUpDownHeight.Minimum = dHeight;

				// Applied again here because SelectedIndexChanged may not have fired, for example
				// when index is -1 or already selected.
				this.SetPaperSizeValue(paperSize);
				UpdatePriviewImage();
				m_bUserControlInited = true;

				// 分隔线
				this.pictureBox1.Left = this.m_labelPaperSize.Right + 5;
				this.pictureBox1.Width = this.Width - this.pictureBox1.Left - 5;

				this.pictureBox2.Left = this.m_labelPaperOrientation.Right + 5;
				this.pictureBox2.Width = this.Width - this.pictureBox2.Left - 5;

				this.pictureBox3.Left = this.m_labelPreview.Right + 5;
				this.pictureBox3.Width = this.Width - this.pictureBox3.Left - 5;
			}
			catch
			{
				return;
			}
		}

		/// <summary>
		/// 设置下拉列表中选择的Paper大小
		/// </summary>
		private void m_comboBoxPaperType_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Text that is neither an enum name nor the UserDefined string falls back to A4.
				PaperSize paperSize = GetPaperSizeEnumValue(this.m_comboBoxPaperType.Text);
				SetPaperSizeValue(paperSize);
				UpdatePriviewImage();
			}
			catch
			{
				return;
			}
		}

		/// <summary>
		/// 选择纵向的Paper，显示缩略图。
		/// </summary>
		private void m_pictureBoxVertical_Click(object sender, EventArgs e)
		{
			// Acts only on a real change. The current spin-box values go onto the layout paper
			// (×100). Orientation is then set, and the margin is reassigned through the
			// PaperMargin setter, which recomputes the minimums before the spin boxes are refilled
			// from whatever dimensions the layout reports afterward.
			if (PaperOrientation != PaperOrientation.Portrait)
			{
				this.m_mapLayoutPreview.Paper.Width = Convert.ToDouble(m_numericUpDownWidth.Value*100);
				this.m_mapLayoutPreview.Paper.Height = Convert.ToDouble(m_numericUpDownHeight.Value*100);
				PaperOrientation = PaperOrientation.Portrait;
				PaperMargin pm = new PaperMargin(m_paperMargin.Top, m_paperMargin.Bottom, m_paperMargin.Left, m_paperMargin.Right);
				PaperMargin = pm;
				m_isSetValue = true;
				m_numericUpDownWidth.Value = Convert.ToDecimal(m_mapLayoutPreview.Paper.Width / 100.0);
				m_numericUpDownHeight.Value = Convert.ToDecimal(m_mapLayoutPreview.Paper.Height / 100.0);
				m_isSetValue = false;
				UpdatePriviewImage();
			}
		}

		/// <summary>
		/// 选择横向的Paper，显示缩略图。
		/// </summary>
		private void m_pictureBoxHorizontal_Click(object sender, EventArgs e)
		{
			// Same sequence as the portrait click, switching to Landscape.
			if (PaperOrientation != PaperOrientation.Landscape)
			{
				this.m_mapLayoutPreview.Paper.Width = Convert.ToDouble(m_numericUpDownWidth.Value * 100);
				this.m_mapLayoutPreview.Paper.Height = Convert.ToDouble(m_numericUpDownHeight.Value * 100);
				PaperOrientation = PaperOrientation.Landscape;
				PaperMargin pm = new PaperMargin(m_paperMargin.Top, m_paperMargin.Bottom, m_paperMargin.Left, m_paperMargin.Right);
				PaperMargin = pm;
				m_isSetValue = true;
				m_numericUpDownWidth.Value = Convert.ToDecimal(m_mapLayoutPreview.Paper.Width / 100.0);
				m_numericUpDownHeight.Value = Convert.ToDecimal(m_mapLayoutPreview.Paper.Height / 100.0);
				m_isSetValue = false;
				UpdatePriviewImage();
			}
		}

		/// <summary>
		/// 获取当前Paper的宽度和高度
		/// </summary>
		private Size GetPaperSize(PaperSize paperSize)
		{
			// The result comes from the preview layout's current paper, which SetPaperSizeValue
			// has just given the chosen Size; the argument is not read. On an exception it returns
			// 0×0.
			Size sizeResult = new Size();
			try
			{
				sizeResult.Width = Convert.ToInt32(m_mapLayoutPreview.Paper.Width);
				sizeResult.Height = Convert.ToInt32(m_mapLayoutPreview.Paper.Height);
			}
			catch
			{
			}
			return sizeResult;
		}

		/// <summary>
		/// 设置Paper类型
		/// </summary>
		private void SetPaperSizeValue(PaperSize paperSize)
		{
			try
			{
				m_currentPaperSize = paperSize;
				// Assigning Size to the layout paper comes before reading dimensions back, so a
				// standard type yields that type's width and height.
				m_mapLayoutPreview.Paper.Size = paperSize;
				this.m_comboBoxPaperType.Text = GetPaperSizeEnumUserName(paperSize);
				if (paperSize != PaperSize.UserDefined)
				{
					//计算Paper大小
					Size size = GetPaperSize(paperSize);
					this.m_isSetValue = true;
					// For example, a width of 2100 shows as 21.0. The flag keeps these writes from
					// turning the type back into UserDefined.
					this.m_numericUpDownWidth.Value = Convert.ToDecimal(Convert.ToDouble(size.Width)/100.0);
					this.m_numericUpDownHeight.Value = Convert.ToDecimal(Convert.ToDouble(size.Height)/100.0);
					this.m_isSetValue = false;
				}
				else
				{
					//自定义大小
					this.m_mapLayoutPreview.Paper.Width = Convert.ToDouble(m_numericUpDownWidth.Value * 100);
					this.m_mapLayoutPreview.Paper.Height = Convert.ToDouble(m_numericUpDownHeight.Value * 100);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 根据大小计算比例显示缩略图
		/// </summary>
		internal void UpdatePriviewImage()
		{
			try
			{
				// Fits the paper's aspect ratio into 7/8 of the border box along its longer side,
				// then centres it. For example, a 2970×2100 paper in a 120×120 border gives width
				// 120/8*7 = 105 and height round(105 × 0.707) = 74, placed at (31+7, 225+23) =
				// (38, 248). A 0×0 paper gives NaN, which Convert.ToInt32 rejects; the catch logs
				// it.
				Size sizeZoom = new Size();
				sizeZoom.Width = Convert.ToInt32(m_mapLayoutPreview.Paper.Width);
				sizeZoom.Height = Convert.ToInt32(m_mapLayoutPreview.Paper.Height);

				Size sizeResult = new Size();
				if (sizeZoom.Width >= sizeZoom.Height)
				{
					double dHeightByWidth = Convert.ToDouble(sizeZoom.Height)/Convert.ToDouble(sizeZoom.Width);
					sizeResult.Width = (m_pictureBoxBorder.Size.Width/8)*7;
					sizeResult.Height = Convert.ToInt32(sizeResult.Width*dHeightByWidth);
					Point location = new Point(m_pictureBoxBorder.Location.X + (m_pictureBoxBorder.Width - sizeResult.Width)/2, m_pictureBoxBorder.Location.Y + (m_pictureBoxBorder.Height - sizeResult.Height)/2);
					m_pictureBoxPreview.Location = location;
				}
				else
				{
					double dWidthByHeight = Convert.ToDouble(sizeZoom.Width)/Convert.ToDouble(sizeZoom.Height);
					sizeResult.Height = (m_pictureBoxBorder.Size.Height/8)*7;
					sizeResult.Width = Convert.ToInt32(sizeResult.Height*dWidthByHeight);
					Point location = new Point(m_pictureBoxBorder.Location.X + (m_pictureBoxBorder.Width - sizeResult.Width) / 2, m_pictureBoxBorder.Location.Y + (m_pictureBoxBorder.Height - sizeResult.Height) / 2);
					m_pictureBoxPreview.Location = location;
				}
				// PictureBox控件的边框大小为5，所以设置大小时比图片大小大5
				m_pictureBoxPreview.Size = new Size(sizeResult.Width + 5, sizeResult.Height + 5);
				m_pictureBoxPreview.BackColor = m_mapLayoutPreview.Paper.BackgroundColor;
				
				// The bitmap size matches the computed box. Margin and orientation are reapplied
				// from this control's state before zooming.
				m_mapLayoutPreview.ImageSize = sizeResult;
				m_mapLayoutPreview.Paper.Margin = this.PaperMargin;
				m_mapLayoutPreview.Paper.Orientation = this.PaperOrientation;

				//为了节省绘制时间，预览的时候不绘制标尺线
				bool oldValue = m_mapLayoutPreview.RulerLines.IsVisible;
				m_mapLayoutPreview.RulerSetting.IsRulerVisible = false;

				m_mapLayoutPreview.ZoomToPaperWidth();

				//恢复以前绘制状态
				m_mapLayoutPreview.RulerSetting.IsRulerVisible = oldValue;
				m_mapLayoutPreview.Refresh();
				// The rendered bitmap replaces the previous preview image.
				m_pictureBoxPreview.Image = m_mapLayoutPreview.OutputLayoutToBitmap();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 更新文档宽度
		/// </summary>
		private void m_numericUpDownWidth_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				// A user edit makes the type UserDefined, which writes both spin boxes onto the
				// layout paper and switches the combo text.
				if (!m_isSetValue)
				{
					SetPaperSizeValue(PaperSize.UserDefined);
					UpdatePriviewImage();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 更新文档高度
		/// </summary>
		private void m_numericUpDownHeight_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				if (!m_isSetValue)
				{
					SetPaperSizeValue(PaperSize.UserDefined);
					UpdatePriviewImage();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 根据枚举名称获取用户定义名称
		/// </summary>
		/// <param name="enumName">枚举名称</param>
		/// <returns></returns>
		public String GetPaperSizeEnumUserName(PaperSize enumName)
		{
			// Only UserDefined is localized; every other value, and any failure, yields the enum
			// name itself.
			String result = enumName.ToString();
			try
			{
				switch (enumName)
				{
					case PaperSize.UserDefined:
						result = SuperMap.Desktop.Properties.LayoutViewResources.String_PaperSize_UserDefined;
						break;
					default:
						break;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return result;
		}

		/// <summary>
		/// 根据用户定义名称获取枚举值
		/// </summary>
		/// <param name="stringName">用户定义名称</param>
		public PaperSize GetPaperSizeEnumValue(String stringName)
		{
			// A4 is returned when the name matches no member; Enum.Parse throws in that case, and
			// the exception is logged. The match ignores case.
			PaperSize result = PaperSize.A4;
			try
			{
				if (stringName == SuperMap.Desktop.Properties.LayoutViewResources.String_PaperSize_UserDefined)
				{
					result = PaperSize.UserDefined;
				}
				else
				{
					result = (PaperSize)Enum.Parse(typeof(PaperSize), stringName, true);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return result;
		}

		/// <summary>
		/// The setter updates the combo and layout but does not redraw the preview. Before Load,
		/// the null layout makes SetPaperSizeValue throw internally after the field is stored, and
		/// that exception is swallowed.
		/// </summary>
		public PaperSize PaperSize
		{
			get
			{
				return m_currentPaperSize;
			}
			set
			{
				m_currentPaperSize = value;
				this.m_comboBoxPaperType.Text = GetPaperSizeEnumUserName(value);
				SetPaperSizeValue(value);
			}
		}

		/// <summary>
		/// The setter is a no-op when the value is unchanged. It updates the layout orientation and
		/// highlights the chosen picture, but leaves the spin boxes and preview to the caller.
		/// </summary>
		public PaperOrientation PaperOrientation
		{
			get
			{
				return m_paperOrientation;
			}
			set
			{
				if (m_paperOrientation != value)
				{
					try
					{
						m_paperOrientation = value;
						this.m_mapLayoutPreview.Paper.Orientation = m_paperOrientation;

						//设置options控件的图片的边框，选中时设置为3D效果。
						if (m_paperOrientation == PaperOrientation.Portrait)
						{
							m_pictureBoxVertical.BorderStyle = BorderStyle.Fixed3D;
							m_pictureBoxHorizontal.BorderStyle = BorderStyle.FixedSingle;
						}
						else
						{
							m_pictureBoxVertical.BorderStyle = BorderStyle.FixedSingle;
							m_pictureBoxHorizontal.BorderStyle = BorderStyle.Fixed3D;
						}
					}
					catch (Exception ex)
					{
						Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
					}
				}
			}
		}

		/// <summary>
		/// Converts the displayed values back to layout units, so 21.0 becomes 2100.
		/// </summary>
		public Size SizeValue
		{
			get
			{
				m_sizeValue.Width = Convert.ToInt32(m_numericUpDownWidth.Value*100);
				m_sizeValue.Height = Convert.ToInt32(m_numericUpDownHeight.Value*100);
				return m_sizeValue;
			}
			set
			{
				// The spin boxes are written only when the combo shows UserDefined. These writes
				// are not flagged, so they raise ValueChanged, which refreshes the preview.
				PaperSize paperSize = GetPaperSizeEnumValue(this.m_comboBoxPaperType.Text);
				if (paperSize == PaperSize.UserDefined)
				{
					m_numericUpDownWidth.Value = Convert.ToDecimal(value.Width / 100.0);
					m_numericUpDownHeight.Value = Convert.ToDecimal(value.Height / 100.0);
				}
				m_sizeValue = value;
			}
		}

		internal PaperMargin PaperMargin
		{
			get
			{
				return m_paperMargin;
			}
			set
			{
				// The new minimums are applied before the margin is stored, so a failure while
				// applying them keeps the old margin.
				if (m_paperMargin != value)
				{
					try
					{
						decimal dMinWidth = Convert.ToDecimal((value.Right + value.Left)/100.0);
						decimal dMinHeight = Convert.ToDecimal((value.Top + value.Bottom)/100.0);
						this.m_numericUpDownWidth.Minimum = dMinWidth;
						this.m_numericUpDownHeight.Minimum = dMinHeight;
						m_paperMargin = value;
					}
					catch (Exception ex)
					{
						Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
					}
				}
			}
		}

		/// <summary>
		/// Lets callers know whether InitControls got past building the layout and preview.
		/// </summary>
		internal bool UserControlInited
		{
			get
			{
				return m_bUserControlInited;
			}
		}
	}
}
