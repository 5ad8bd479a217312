/*
 * Runs a dialog that keeps a grid of named custom colors, where each row holds a sequence number,
 * a swatch bitmap, a name, a six-digit hex value, and hue, saturation and lightness. Rows are
 * added or changed through a separate editor dialog, and SetColorItemVaule spreads its result
 * across the row's cells. Direct edits to the hex or HSL cells reach CellEndEdit, which converts
 * through GetColorValue, RGB2HSL or HSL2RGB and redraws the swatch so the cells agree again. Cells
 * are addressed by index 0 to 6, following the designer's column order. Most methods catch and
 * discard exceptions, so a failing step stops silently and leaves any cells it already wrote.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 自定义颜色管理窗口
	/// </summary>
	internal partial class _FormColorManager : Form
	{
		/// <summary>
		/// 自定义颜色结构
		/// </summary>
		internal struct CustomDefinedColor
		{
			internal System.Drawing.Color color;
			/// <summary>
			/// A default-constructed instance has a null Name, and SetColorItemVaule calls Equals
			/// on it, so such a value fills no cells.
			/// </summary>
			internal string Name;
			/// <summary>
			/// 用颜色生成颜色结构
			/// </summary>
			/// <param name="cColor">颜色</param>
			/// <param name="strName">名称</param>
			internal CustomDefinedColor(System.Drawing.Color cColor, string strName)
			{
				this.color = cColor;
				this.Name = strName;
			}

			/// <summary>
			/// 用RGB分量和名称生成颜色结构
			/// </summary>
			/// <param name="R">R分量</param>
			/// <param name="G">G分量</param>
			/// <param name="B">B分量</param>
			/// <param name="strName">名称</param>
			internal CustomDefinedColor(int R, int G, int B, string strName)
			{
				this.color = System.Drawing.Color.FromArgb(R, G, B);
				this.Name = strName;
			}
		};

		/// <summary>
		/// CMYK分量
		/// </summary>
		internal struct STRUCT_CMYK
		{
			/// <summary>
			/// RGB2CMYK fills these as percentages from 0 to 100, while CMYK2RGB reads its inputs
			/// on a 0 to 255 scale.
			/// </summary>
			internal byte C;
			internal byte M;
			internal byte Y;
			internal byte K;
			internal STRUCT_CMYK(byte nC, byte nM, byte nY, byte nK)
			{
				C = nC;
				M = nM;
				Y = nY;
				K = nK;
			}
		};

		/// <summary>
		/// HSL分量
		/// </summary>
		internal struct STRUCT_HSL
		{
			/// <summary>
			/// As produced by RGB2HSL, H is in degrees from 0 to 360, and S and L are percentages
			/// from 0 to 100.
			/// </summary>
			internal int H;			
			internal byte S;
			internal byte L;
			internal STRUCT_HSL(int nH, byte nS, byte nL)
			{
				H = nH;
				S = nS;
				L = nL;
			}
		};

		internal _FormColorManager()
		{
			InitializeComponent();
			this.StartPosition = FormStartPosition.CenterScreen;

			this.Load += new EventHandler(_FormColorManager_Load);
            // The designer does not wire CellEndEdit, so it is hooked up here. This is what keeps
            // the hex, HSL and swatch cells in step after a user edit.
            this.m_dataGridViewColor.CellEndEdit += new DataGridViewCellEventHandler(m_dataGridViewColor_CellEndEdit);

        }

		private void _FormColorManager_Load(object sender, EventArgs e)
		{
			try
			{
				// Replaces the images loaded by the designer with the shared application
				// resources. If any step here throws, the later steps are skipped, including
				// loading the colors.
				InitializeResources();
				this.m_ColumnSequence.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
				this.m_ColumnSequence.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				this.m_dataGridViewColor.AllowUserToResizeRows = false;
				this.m_dataGridViewColor.AllowUserToResizeColumns = false;
				InitDefinedColors();
			}
			catch
			{}
		}

		private void InitializeResources()
		{
			this.m_toolStripButtonAdd.Image = Properties.Resources.Image_ToolButton_Add;
			this.m_toolStripButtonEdit.Image = Properties.AssistanceResources.Image_Edit;
			this.m_toolStripButtonRemove.Image = Properties.Resources.Image_ToolButton_Delete;
			this.m_toolStripButtonSelectAll.Image = Properties.Resources.Image_ToolButton_SelectAll;
			this.m_toolStripButtonSelectInvert.Image = Properties.Resources.Image_ToolButton_SelectInverse;
			this.m_toolStripButtonImport.Image = Properties.Resources.Image_ToolButton_Import;
			this.m_toolStripButtonExport.Image = Properties.Resources.Image_ToolButton_Export;
		}
		internal static string GetColorString(Color color)
		{
			string strRet = string.Empty;
			try
			{
				strRet = GetColorString(color.R, color.G, color.B);
			}
			catch
			{}

			return strRet;
		}

		/// <summary>
		/// Each component becomes lower-case hex padded to two digits, and the whole string is then
		/// upper-cased. For example, (255, 128, 0) gives "ff", "80", "00", which becomes "FF8000".
		/// A component above 255 yields three digits and a longer string.
		/// </summary>
		internal static string GetColorString(int r, int g, int b)
		{
			string colorString = string.Empty;
			try
			{
				string red = System.Convert.ToString(r, 16);
				red = red.PadLeft(2, '0');
				string green = System.Convert.ToString(g, 16);
				green = green.PadLeft(2, '0');
				string blue = System.Convert.ToString(b, 16);
				blue = blue.PadLeft(2, '0');

				colorString = string.Format("{0}{1}{2}", red, green, blue);
				colorString = colorString.ToUpper();
			}
			catch
			{}

			return colorString;
		}

		/// <summary>
		/// Falls back to new Color(), which is transparent black, when the text is null or not hex.
		/// </summary>
		internal static Color GetColorValue(string strColorValue)
		{
			Color rgb = new Color();
			try
			{
				// The text is forced to exactly six characters. "FF8000AA" is cut to "FF8000", and
				// "F" is padded to "F00000", which reads as (240, 0, 0).
				if(6 < strColorValue.Length)
				{
					strColorValue = strColorValue.Remove(6);
				}
				else if (6 > strColorValue.Length)
				{
					strColorValue = strColorValue.PadRight(6, '0');
				}
				string strR = strColorValue.Substring(0, 2);
				string strG = strColorValue.Substring(2, 2);
				string strB = strColorValue.Substring(4, 2);
				rgb = Color.FromArgb(System.Convert.ToByte(strR, 16), System.Convert.ToByte(strG, 16),System.Convert.ToByte(strB, 16));
			}
			catch
			{}
			return rgb;
		}

		/// <summary>
		/// H is taken in degrees, and S and L as percentages. Each is scaled to 0..1 before
		/// conversion.
		/// </summary>
		internal static System.Drawing.Color HSL2RGB(int nH, byte nS, byte nL)
		{
			double dblRangeH = System.Convert.ToDouble(nH)/360;
			double dblRangeS = System.Convert.ToDouble(nS)/100;
			double dblRangeL = System.Convert.ToDouble(nL)/100;

			double dblR = dblRangeL;
			double dblG = dblRangeL;
			double dblB = dblRangeL;

			double dblTemp;

			// dblTemp becomes the brightest channel value. Further down, dblDistance (2L minus
			// that) is the darkest, and dblL_S is the gap between them.
			if(dblRangeL <= 0.5)
			{
				dblTemp = dblRangeL*(1.0 + dblRangeS);
			}
			else
			{
				dblTemp = dblRangeL + dblRangeS - dblRangeL*dblRangeS;
			}

			// When lightness is 0, dblTemp is 0 and every channel stays at L, which gives black.
			// With saturation 0, dblTemp equals L and every case resolves to the same gray.
			if(dblTemp > 0)
			{
				double dblDistance = dblRangeL + dblRangeL - dblTemp;
				double dblTmpS = (dblTemp - dblDistance)/dblTemp;

				// Picks one of six 60-degree sectors, with the fraction inside it used to ramp one
				// channel up (Top) or down (Bottom). For H=120, S=100, L=50: dblTemp=1,
				// dblDistance=0, sector 2 at fraction 0, giving (0, 255, 0).
				dblRangeH = (dblRangeH*6) % 6;
				int nAlign = (int)dblRangeH;		//这里为了简便,少转了下数据类型
				double dblL_S = dblTemp*dblTmpS;
				double dblTmpParam = dblRangeH - nAlign;
				double dblL_S_Top = dblDistance + dblL_S*dblTmpParam;
				double dblL_S_Bottom = dblTemp - dblL_S*dblTmpParam;

				switch(nAlign)
				{
					case 0:
					{
						dblR = dblTemp;
						dblG = dblL_S_Top;
						dblB = dblDistance;
						break; 
					} 
					case 1:
					{
						dblR = dblL_S_Bottom;
						dblG = dblTemp;
						dblB = dblDistance;
						break;
					} 
					case 2:
					{
						dblR = dblDistance;
						dblG = dblTemp;
						dblB = dblL_S_Top;
						break;
					} 
					case 3:
					{ 
						dblR = dblDistance;
						dblG = dblL_S_Bottom;
						dblB = dblTemp;
						break;
					}
					case 4:
					{
						dblR = dblL_S_Top;
						dblG = dblDistance;
						dblB = dblTemp;
						break;
					}
					case 5:
					{
						dblR = dblTemp;
						dblG = dblDistance;
						dblB = dblL_S_Bottom;
						break;
					}
					// A negative hue makes the modulo negative, so the sector falls here and the
					// channels remain at the gray of lightness L.
					default:
					{
						break;
					}
				}
			}
			// Convert.ToByte rounds to the nearest value and throws if a channel exceeds 255,
			// which saturation or lightness above 100 can cause.
			return Color.FromArgb(System.Convert.ToByte(dblR*255), System.Convert.ToByte(dblG*255), System.Convert.ToByte(dblB*255));
		}

		internal static STRUCT_HSL RGB2HSL(Color rgb)
		{
			double H = 0;
			double S = 0;
			double L = 0;

			STRUCT_HSL hsl = new STRUCT_HSL();
			double R = rgb.R/(double)255;
			double G = rgb.G/(double)255;
			double B = rgb.B/(double)255;

			double MX = Math.Max(R, G);
			MX = Math.Max(MX, B);
			double MI = Math.Min(R, G);
			MI = Math.Min(MI, B);

			L = (MI+MX)/2;

			// Pure black returns the all-zero struct.
			if(0 >= L)
			{
				return hsl;
			}

			double delta;
			delta = MX-MI;
			S = delta;
			// With no channel spread there is no hue. The method returns the struct with only
			// the lightness set.
			if(S>0)
			{
				// Saturation is the channel spread divided by max+min at or below half lightness,
				// and by 2-max-min above it.
				S/= (L <= 0.5)? (MX+MI): (2-MX-MI);
			}
			else
			{
				hsl.L = System.Convert.ToByte(L*100);
				return hsl;
			}

			double delR = (MX-R)/delta;
			double delG = (MX-G)/delta;
			double delB = (MX-B)/delta;

			// Hue is placed in sixths from whichever channel is brightest and which is darkest.
			// Pure red gives H = 5 + delB = 6, which becomes 360 degrees rather than 0, with S=100
			// and L=50. HSL2RGB maps 360 back to sector 0, so red round-trips.
			if ( R == MX )
			{
				H = (G == MI ? 5+delB: 1-delG);
			}
			else if ( G == MX )
			{
				H = (B == MI ? 1+delR: 3-delB);
			}
			else
			{
				H = (R == MI ? 3+delG: 5-delR);
			}

			H/=6;
			hsl.H = System.Convert.ToInt32(H*360);
			hsl.S = System.Convert.ToByte(S*100);
			hsl.L = System.Convert.ToByte(L*100);
			return hsl;
		}

		//将CMYK转为RGB
		internal static Color CMYK2RGB(byte c, byte m, byte y, byte k)
		{
			byte r,g,b;
			Color rgb;
			double dblCyan, dblMagenta, dblYellow;

			double dblC = c, dblM = m, dblY = y, dblK = k;
			dblC /= 255;
			dblM /= 255;
			dblY /= 255;
			dblK /= 255;

			// K is folded into each ink before inverting. The added 0.5 makes the byte casts round
			// rather than truncate. For example, c=255, k=0 gives (0, 255, 255).
			dblCyan = dblC*(1-dblK)+dblK;
			dblMagenta = dblM*(1-dblK)+dblK;
			dblYellow = dblY*(1-dblK)+dblK;

			dblCyan = (1-dblCyan)*255+0.5;
			dblMagenta = (1-dblMagenta)*255+0.5;
			dblYellow = (1-dblYellow)*255+0.5;

			r = (byte)dblCyan;
			g = (byte)dblMagenta;
			b = (byte)dblYellow;

			rgb = Color.FromArgb(r, g, b);
			return rgb;
		}

		//将RGB转为CMYK
		internal static STRUCT_CMYK RGB2CMYK(byte r, byte g, byte b)
		{
			double dblR = r,dblG = g,dblB = b;
			double dblC = 1-dblR/255, dblM = 1-dblG/255, dblY = 1-dblB/255;
			double dblT, dblK;

			// dblT is the smallest of the three inks and becomes K; the inks are then rescaled
			// against 1-dblT. (255, 0, 0) gives C=0, M=100, Y=100, K=0 after rounding.
			if(dblC < dblM)
			{
				dblT = dblC;
			}
			else
			{
				dblT = dblM;
			}
			if (dblY < dblT)
			{
				dblT = dblY;
			}

			dblC = (dblC - dblT)/(1-dblT);
			dblM = (dblM - dblT)/(1-dblT);
			dblY = (dblY - dblT)/(1-dblT);
			dblK = dblT;

			dblC = dblC*100+0.5;
			dblM = dblM*100+0.5;
			dblY = dblY*100+0.5;
			dblK = dblK*100+0.5;

			return new STRUCT_CMYK((byte)dblC,(byte)dblM,(byte)dblY,(byte)dblK);
		}

		private void m_dataGridViewColor_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// Column 3 is the hex value. An edit there recomputes the hue, saturation and
				// lightness cells and repaints the swatch in column 1 at that cell's size.
				if(3 == e.ColumnIndex)
				{
					Bitmap bmp;
					Graphics g;
					bmp = new Bitmap(m_dataGridViewColor.Rows[e.RowIndex].Cells[1].Size.Width, m_dataGridViewColor.Rows[e.RowIndex].Cells[1].Size.Height);
					g = Graphics.FromImage(bmp);

					// A cleared cell has a null value, so ToString throws here and nothing in the
					// row is updated. Non-hex text instead parses to transparent black, giving HSL
					// of zero.
					string strColor = m_dataGridViewColor.Rows[e.RowIndex].Cells[3].Value.ToString();
					Color rgb = GetColorValue(strColor);
					STRUCT_HSL hsl = RGB2HSL(rgb);
					m_dataGridViewColor.Rows[e.RowIndex].Cells[4].Value = hsl.H;
					m_dataGridViewColor.Rows[e.RowIndex].Cells[5].Value = hsl.S;
					m_dataGridViewColor.Rows[e.RowIndex].Cells[6].Value = hsl.L;

					Brush brush = new SolidBrush(rgb);
					g.FillRectangle(brush, new Rectangle(0, 0, bmp.Width, bmp.Height));
					g.Dispose();

					(m_dataGridViewColor.Rows[e.RowIndex].Cells[1] as DataGridViewImageCell).Value = bmp;
				}
				//当在色调、饱和度、亮度列修改时更新颜色值和颜色列
				else if (4 == e.ColumnIndex || 5 == e.ColumnIndex || 6 == e.ColumnIndex)
				{
					Bitmap bmp;
					Graphics g;
					bmp = new Bitmap(m_dataGridViewColor.Rows[e.RowIndex].Cells[1].Size.Width, m_dataGridViewColor.Rows[e.RowIndex].Cells[1].Size.Height);
					g = Graphics.FromImage(bmp);

					// All three HSL cells are read, whichever one changed. A value that does not
					// convert to a byte aborts the update silently.
					int nH = System.Convert.ToInt32(m_dataGridViewColor.Rows[e.RowIndex].Cells[4].Value);
					byte nS = System.Convert.ToByte(m_dataGridViewColor.Rows[e.RowIndex].Cells[5].Value);
					byte nL = System.Convert.ToByte(m_dataGridViewColor.Rows[e.RowIndex].Cells[6].Value);

					Color rgb = HSL2RGB(nH, nS, nL);
					string strColor = GetColorString(rgb.R, rgb.G, rgb.B);
					m_dataGridViewColor.Rows[e.RowIndex].Cells[3].Value = GetColorString(rgb.R, rgb.G, rgb.B);

					// Parses the freshly written hex string back, so the swatch uses the same
					// channel values that the hex cell now shows.
					Color c = GetColorValue(strColor);
					Brush brush = new SolidBrush(c);
					g.FillRectangle(brush, new Rectangle(0, 0, bmp.Width, bmp.Height));
					g.Dispose();

					(m_dataGridViewColor.Rows[e.RowIndex].Cells[1] as DataGridViewImageCell).Value = bmp;
				}
			}
			catch
			{}
		}

		private void SetColorItemVaule(CustomDefinedColor customDefinedcolor, int nRow)
		{
			try
			{
				string strName = customDefinedcolor.Name;
				// An empty name falls back to the hex string, so a new unnamed color is labeled by
				// its value, for example "FFD700".
				if (strName.Equals(string.Empty))
				{
					strName = GetColorString(customDefinedcolor.color);
				}
				this.m_dataGridViewColor.Rows[nRow].Cells[2].Value = strName;

				this.m_dataGridViewColor.Rows[nRow].Cells[3].Value =  GetColorString(customDefinedcolor.color);
				STRUCT_HSL hsl;
				hsl = RGB2HSL(customDefinedcolor.color);
				this.m_dataGridViewColor.Rows[nRow].Cells[4].Value = hsl.H;
				this.m_dataGridViewColor.Rows[nRow].Cells[5].Value = hsl.S;
				this.m_dataGridViewColor.Rows[nRow].Cells[6].Value = hsl.L;

				Bitmap bmp;
				Graphics g;
				// The swatch bitmap takes its size from the image cell, which has no fixed width
				// in the designer.
				bmp = new Bitmap(this.m_dataGridViewColor.Rows[nRow].Cells[1].Size.Width, this.m_dataGridViewColor.Rows[nRow].Cells[1].Size.Height);
				g = Graphics.FromImage(bmp);

				Brush brush = new SolidBrush(customDefinedcolor.color);
				g.FillRectangle(brush, new Rectangle(0, 0, bmp.Width, bmp.Height));
				g.Dispose();

				// SetImageCellValue
				(this.m_dataGridViewColor.Rows[nRow].Cells[1] as DataGridViewImageCell).Value = bmp;
			}
			catch
			{}
		}

		//初始化自定义颜色窗口
		private void InitDefinedColors()
		{
		}

		//导入自定义颜色文件
		private void LoadUserDefinedColorFromFile(string strPath)
		{
		}
		

		//导出自定义颜色文件
		private void SaveUserDefinedColorToFile(string strPath)
		{
			try
			{
				XmlDocument xmlDoc = new XmlDocument();
				XmlElement root = xmlDoc.CreateElement("userColor");
				root.SetAttribute("xmlns", "http://www.vendor.example/desktop");
				xmlDoc.AppendChild(root);

				// Each grid row becomes one color element carrying its name and decimal r, g and b
				// attributes parsed back from the hex cell. A row with an empty name or value cell
				// throws here, and nothing is saved.
				foreach (DataGridViewRow r in m_dataGridViewColor.Rows)
				{
					XmlElement xmlItem = xmlDoc.CreateElement("color");

					xmlItem.SetAttribute("text", r.Cells[2].Value.ToString());

					Color c;
					c = GetColorValue(r.Cells[3].Value.ToString());
					xmlItem.SetAttribute("r", c.R.ToString());
					xmlItem.SetAttribute("g", c.G.ToString());
					xmlItem.SetAttribute("b", c.B.ToString());

					root.AppendChild(xmlItem);
				}
				// Prepends a resource string to the serialized markup and reparses it, so the
				// document passed to SaveToFile starts with that text.
				string strXml = SuperMap.Desktop.Properties.CoreResources.String_XMLVersion + xmlDoc.InnerXml;
				xmlDoc.LoadXml(strXml);
				_ProcessPlugin.SaveToFile(strPath, xmlDoc);
			}
			catch
			{}
		}

		private static XmlNode GetNode(string outXml)
		{
			XmlNode node = null;
			try
			{
				XmlDocument xmlDoc = new XmlDocument();
				// With no resolver, LoadXml does not fetch external DTDs or entities.
				xmlDoc.XmlResolver = null;
				xmlDoc.LoadXml(outXml);
				// Returns the first child of the parsed document. If the text starts with an XML
				// declaration, that declaration is what comes back. On a parse failure, the stack
				// trace is logged and null is returned.
				node = xmlDoc.ChildNodes[0];
			}
			catch (Exception ex)
			{   
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
			return node;
		}
		private static CustomDefinedColor GetColor(XmlNode node)
		{
			CustomDefinedColor color = new CustomDefinedColor();
			try
			{
				// A missing r, g or b attribute, or a component outside 0..255, throws before
				// anything is assigned, so the default struct is returned. A missing text
				// attribute leaves the color set but the name null.
				int r = System.Convert.ToInt32(node.Attributes["r"].Value);
				int g = System.Convert.ToInt32(node.Attributes["g"].Value);
				int b = System.Convert.ToInt32(node.Attributes["b"].Value);

                color.color = System.Drawing.Color.FromArgb(255, r, g, b);
                color.Name = node.Attributes["text"].Value.ToString();
            }
			catch (Exception ex)
			{   
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}

			return color;
		}

		/// <summary>
		/// Returns the color picked in the editor, or the passed-in color if the dialog is
		/// cancelled. An index of -1 means a new row is appended.
		/// </summary>
		private System.Drawing.Color ShowColorEditor(System.Drawing.Color color, string strName, int nRowIndex)
		{
			try
			{
				_FormColorEditor Editor = new _FormColorEditor(color, strName, nRowIndex);
				if(Editor.ShowDialog() == DialogResult.OK)
				{
					color = Editor.SelectedColor;
					strName = Editor.ColorName;
					if(-1==nRowIndex)
					{
						nRowIndex = m_dataGridViewColor.Rows.Add();
						// The sequence number is set only when a row is created, as its index plus
						// one. With three rows present, the new row gets index 3 and shows 4.
						m_dataGridViewColor.Rows[nRowIndex].Cells[0].Value = nRowIndex+1;
						CustomDefinedColor customDefinedcolor = new CustomDefinedColor(color, strName);
						SetColorItemVaule(customDefinedcolor, nRowIndex);
					}
					else
					{
						CustomDefinedColor customDefinedcolor = new CustomDefinedColor(color, strName);
						SetColorItemVaule(customDefinedcolor, nRowIndex);
					}
				}
			}
			catch
			{}
			return color;
		}

		private void m_toolStripButtonAdd_Click(object sender, EventArgs e)
		{
			try
			{
				// New colors open the editor with gold and an empty name.
				ShowColorEditor(System.Drawing.Color.Gold, string.Empty, -1);
			}
			catch
			{}
		}

		private void m_toolStripButtonEdit_Click(object sender, EventArgs e)
		{
			try
			{
				// Only the first selected row is edited, even when several are selected.
				if (0 != m_dataGridViewColor.SelectedRows.Count)
				{
					string strValue = this.m_dataGridViewColor.SelectedRows[0].Cells[3].Value.ToString();
					string strName = this.m_dataGridViewColor.SelectedRows[0].Cells[2].Value.ToString();
					System.Drawing.Color c = GetColorValue(strValue);
					ShowColorEditor(c, strName, this.m_dataGridViewColor.SelectedRows[0].Index);
				}
			}
			catch
			{}
		}

		private void m_toolStripButtonDelete_Click(object sender, EventArgs e)
		{
			try
			{
				foreach(DataGridViewRow r in this.m_dataGridViewColor.SelectedRows)
				{
					m_dataGridViewColor.Rows.Remove(r);
				}
			}
			catch
			{}
		}

		private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
		{
			try
			{
				// FullRowSelect mode lets whole rows be selected or toggled through their Selected
				// flags.
				foreach (DataGridViewRow r in m_dataGridViewColor.Rows)
				{
					r.Selected = true;
				}
			}
			catch
			{}
		}

		private void m_toolStripButtonSelectInvert_Click(object sender, EventArgs e)
		{
			try
			{
				foreach (DataGridViewRow r in m_dataGridViewColor.Rows)
				{
					r.Selected = !r.Selected;
				}
			}
			catch
			{}
		}

		private void m_toolStripButtonImport_Click(object sender, EventArgs e)
		{
			try
			{
				OpenFileDialog openFileDialog = new OpenFileDialog();
				string strFilter = "(*.XML)|*.XML";
				openFileDialog.Filter = strFilter;
				openFileDialog.Title = "导入自定义颜色文件";
				openFileDialog.Multiselect = true;
				openFileDialog.CheckFileExists = true;
				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					// Each chosen file is handed to LoadUserDefinedColorFromFile in turn.
					foreach (string filename in openFileDialog.SafeFileNames)
					{
						LoadUserDefinedColorFromFile(filename);
					}
				}
			}
			catch
			{}
		}

		private void m_toolStripButtonExport_Click(object sender, EventArgs e)
		{
			try
			{
				SaveFileDialog saveFilDialog = new SaveFileDialog();
				saveFilDialog.Filter = "(*.XML)|*.XML";
				saveFilDialog.Title = "导出自定义颜色文件";
				// Default file name suggested in the save dialog.
				saveFilDialog.FileName = "UserDefinedColor";
				if (saveFilDialog.ShowDialog() == DialogResult.OK)
				{
					SaveUserDefinedColorToFile(saveFilDialog.FileName);
				}
			}
			catch
			{}
		}
		private void m_buttonSave_Click(object sender, EventArgs e)
		{
		}

		private void m_buttonClose_Click(object sender, EventArgs e)
		{
			try
			{
				// Matches the Cancel result the designer gives this button, and also closes the
				// form when it is shown modeless.
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
			catch
			{}
		}

		private void m_dataGridViewColor_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			try
			{
				DataGridView.HitTestInfo htl = this.m_dataGridViewColor.HitTest(e.X, e.Y);
				// Clicks on a column header are ignored.
				if(DataGridViewHitTestType.ColumnHeader != htl.Type)
				{
					// A double-click on blank grid space, where the row or column index is -1,
					// starts a new color.
					if(-1 == htl.RowIndex || -1 == htl.ColumnIndex) //新添加
					{
						ShowColorEditor(Color.Gold, string.Empty, -1);
					}
					// 序号栏和颜色栏
					else if ( 0 == htl.ColumnIndex || 1 == htl.ColumnIndex)
					{
						string strValue = this.m_dataGridViewColor.Rows[htl.RowIndex].Cells[3].Value.ToString();
						string strName = this.m_dataGridViewColor.Rows[htl.RowIndex].Cells[2].Value.ToString();
						Color c = GetColorValue(strValue);
						ShowColorEditor(c, strName, htl.RowIndex);
					}
				}
			}
			catch
			{}
		}
	}
}
