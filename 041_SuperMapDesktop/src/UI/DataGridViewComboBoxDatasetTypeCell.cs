/*
 * A DataGridView combo box cell that shows dataset types as an icon beside each name, both in the
 * closed cell and in its drop-down list. Icon lookup has two modes: when MyDatasetType is empty,
 * the displayed text is matched against localized type names through GetTypeByName; otherwise an
 * item's index picks the type from that list, so its order must follow Items.
 * InitializeEditingControl switches the shared editing combo box to owner drawing and hooks the
 * measure and draw handlers, and DetachEditingControl unhooks them. Every drawing and lookup step
 * swallows exceptions, so a failure shows as a missing icon or blank cell rather than an error.
 */
using System;
using System.Collections.Generic;

using SuperMap.Data;
using System.Windows.Forms;
using System.Drawing;
using StringAlignment = System.Drawing.StringAlignment;

namespace SuperMap.Desktop.UI
{
	internal class DataGridViewComboBoxDatasetTypeCell : DataGridViewComboBoxCell
	{
		/// <summary>
		/// Read by index in step with Items when non-empty; an empty list switches icon lookup to
		/// name matching.
		/// </summary>
		private List<DatasetType> m_datasetType=new List<DatasetType>();

		public DataGridViewComboBoxDatasetTypeCell()
		{
		}
		/// <summary>
		/// Fixed to DropDownList with no setter; InitializeEditingControl copies it onto the
		/// editing control, so users can only pick listed items and cannot type free text.
		/// </summary>
		public ComboBoxStyle DropDownStyle
		{
			get
			{
				return ComboBoxStyle.DropDownList;
			}
		}

		public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
		{
			try
			{
				base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

				// The grid reuses one editing control across cells; it is a combo box editing
				// control only while a combo cell is being edited, hence the cast and null check.
				DataGridViewComboBoxEditingControl cb = this.DataGridView.EditingControl as DataGridViewComboBoxEditingControl;
				
				if(cb != null)
				{
					cb.ApplyCellStyleToEditingControl(dataGridViewCellStyle);
					cb.DropDownStyle = this.DropDownStyle;
					// OwnerDrawVariable makes the control raise MeasureItem for each item as well
					// as DrawItem, which lets cellObject_MeasureItem widen the drop-down to fit
					// long names.
					cb.DrawMode = DrawMode.OwnerDrawVariable;
					// These subscriptions are paired with removals in DetachEditingControl;
					// without them the shared editing control would keep calling this cell's
					// handlers after editing moves to another cell.
					cb.MeasureItem += new MeasureItemEventHandler(cellObject_MeasureItem);
					cb.DrawItem += new DrawItemEventHandler(cellObject_DrawItem);
					
				}
			}
			catch
			{
			}
		}
		
		public override void DetachEditingControl()
		{
			DataGridViewComboBoxEditingControl cb = this.DataGridView.EditingControl as DataGridViewComboBoxEditingControl;
			if(cb != null)
			{
				cb.DrawMode = DrawMode.Normal;
				// A new delegate over the same target and method compares equal to the one added
				// earlier, so -= removes the original handler.
				cb.MeasureItem -= new MeasureItemEventHandler(cellObject_MeasureItem);
				cb.DrawItem -= new DrawItemEventHandler(cellObject_DrawItem);
			}
			base.DetachEditingControl();
		}
		

        // Following method can get your image from resources and draw it to the cell
		protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
		{
            // Paints background, icon and text itself instead of the base combo look; the border
            // is delegated to the base class.
            try
            {
                // Custom drawing runs only when every paint part is requested; a partial request
                // such as Border alone skips background, icon and text and reaches only the border
                // check below.
                if ((paintParts & DataGridViewPaintParts.All) == DataGridViewPaintParts.All)
                {
                    //绘制单元格
                    graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

                    //背景
                    Brush backBrush = null;
                    Brush foreBrush = null;

                    // Draw the cell background, if specified.
                    if ((elementState & DataGridViewElementStates.Selected) != DataGridViewElementStates.Selected)
                    {
                        // The cell is not selected, paint the cell with its backcolor.
                        backBrush = new SolidBrush(cellStyle.BackColor);
                        // Brushes follow selection state so the cell matches the grid's selection
                        // colors; the back brush is released right after filling, the fore brush
                        // after the text is drawn.
                        foreBrush = new SolidBrush(cellStyle.ForeColor);
                    }
                    else
                    {
                        backBrush = new SolidBrush(cellStyle.SelectionBackColor);
                        foreBrush = new SolidBrush(cellStyle.SelectionForeColor);
                    }
                    graphics.FillRectangle(backBrush, cellBounds);

                    if (backBrush != null)
                    {
                        backBrush.Dispose();
                    }
                    //图像图标
                    Image imgItem = null;

                    // A null value paints no text, and its name lookup then falls back the same
                    // way any unmatched name does.
                    string typeName = value == null ? string.Empty : value.ToString();
                    if (this.m_datasetType.Count == 0)
                    {
                        imgItem = GetTypeImageByName(typeName);
                    }
                    else
                    {
                        // Items.IndexOf gives -1 for a value not in Items; the indexed lookup then
                        // throws inside its own try and returns no icon.
                        imgItem = GetTypeImageByName(this.Items.IndexOf(value));
                    }

                    // Fixed 16 x 16 icon placed 2 px in and 3 px down from the cell corner; a cell
                    // at (100, 40) draws its icon over (102, 43) to (118, 59).
                    Rectangle imgRect = new Rectangle();
                    imgRect.Location = new Point(cellBounds.Location.X + 2, cellBounds.Location.Y + 3);
                    imgRect.Width = 16;
                    imgRect.Height = 16;

                    if (imgItem != null)
                    {
                        graphics.DrawImage(imgItem, imgRect);
                    }

                    System.Drawing.StringFormat drawFormat = new System.Drawing.StringFormat();
                    drawFormat.LineAlignment = StringAlignment.Center;

                    RectangleF textLayout = new RectangleF();

                    // Only the height is set on the layout box, giving the band the text is
                    // centered in vertically; text starts 2 px right of the icon, at X + 20 for a
                    // cell at X.
                    textLayout.Location = new Point(imgRect.Right + 2, cellBounds.Top + 1);
                    textLayout.Height = cellBounds.Height - 2;

                    //文本
                    graphics.DrawString(typeName, cellStyle.Font, foreBrush, textLayout, drawFormat);

                    //釋放掉代替Using
                    if (foreBrush != null)
                    {
                        foreBrush.Dispose();
                    }
                }
                //边框
                if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
                {
                    // Runs independently of the custom block above, so a border-only paint request
                    // still gets the base border.
                    base.PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
                }
            }
            catch
            {
            }
		}

		/// <summary>
		/// Widens the cell's drop-down when an item's text plus an icon square as wide as
		/// ItemHeight plus 10 px would not fit, setting it to that sum with 14 px instead. Example:
		/// text 120 px, ItemHeight 16, DropDownWidth 100 gives 146 &gt; 100, so the width becomes
		/// 150. The width only ever grows, and text is measured with the grid's font rather than
		/// the item font.
		/// </summary>
		private void cellObject_MeasureItem(object sender, MeasureItemEventArgs e)
		{
			try
			{
				SizeF fSize = e.Graphics.MeasureString(this.Items[e.Index].ToString(), this.DataGridView.Font);
				
				if(fSize.Width + e.ItemHeight +10> this.DropDownWidth)
				{
					this.DropDownWidth = (int)(fSize.Width + e.ItemHeight + 14);
					e.ItemWidth = this.DropDownWidth;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Draws one drop-down entry as background, a square icon as tall as the item, then the
		/// item's text; calls with an index outside Items, such as -1 for no item, draw nothing.
		/// </summary>
		private void cellObject_DrawItem(object sender, DrawItemEventArgs e)
		{
			//下拉列表绘制
			try
			{
				e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

				Brush foreBrush = new SolidBrush(e.ForeColor);
				Brush backBrush = new SolidBrush(e.BackColor);

				bool isDisabled = false;

				//选中或未选中的项所属列表中项的索引
				if (e.Index >= 0 && e.Index < this.Items.Count && !isDisabled)
				{
					//绘制背景
					e.Graphics.FillRectangle(backBrush, e.Bounds);

					if (backBrush != null)
					{
						backBrush.Dispose();
					}

					//绘制图标
					Image imgItem = null;

					if (this.m_datasetType.Count == 0)
					{
						imgItem = GetTypeImageByName(this.Items[e.Index].ToString());
					}
					else
					{
						// Assumes MyDatasetType has one entry per item in the same order; an index
						// past its end throws inside GetTypeImageByName and that item is drawn
						// without an icon.
						imgItem = GetTypeImageByName(e.Index);
					}

					Rectangle imgRect = new Rectangle();
					imgRect.Location = new Point(e.Bounds.Location.X, e.Bounds.Location.Y); ;
					// The icon square takes the item's full height, matching the ItemHeight term
					// that cellObject_MeasureItem reserves for it.
					imgRect.Width = e.Bounds.Height;
					imgRect.Height = e.Bounds.Height;

					if (imgItem != null)
					{
						e.Graphics.DrawImage(imgItem, imgRect);
					}

					// Text
					System.Drawing.StringFormat drawFormat = new System.Drawing.StringFormat();
					drawFormat.LineAlignment = StringAlignment.Center;

					RectangleF textLayout = new RectangleF();

					// Text begins 2 px right of the icon square, so for a 16 px item at X it
					// starts at X + 18.
					textLayout.Location = new Point(imgRect.Right + 2, e.Bounds.Top + 1);
					textLayout.Height = e.Bounds.Height - 2;

					//文本
					e.Graphics.DrawString(this.Items[e.Index].ToString(), e.Font, foreBrush, textLayout, drawFormat);

					if (foreBrush != null)
					{
						foreBrush.Dispose();
					}

					// Draws the focus rectangle only when the item's state includes focus, so only
					// the highlighted entry gets it.
					e.DrawFocusRectangle();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Maps a localized display name back to a DatasetType by comparing it with the resource
		/// strings in order; the first match wins, and an unmatched name, or a null name through
		/// the caught exception, yields Tabular.
		/// </summary>
		private DatasetType GetTypeByName(string name)
		{
			DatasetType type = DatasetType.Tabular;

			try
			{
				if (name.Equals(SuperMap.Desktop.Properties.Resources.String_DatasetType_Point))
				{
					type = DatasetType.Point;
				}
				else
					if (name.Equals(SuperMap.Desktop.Properties.Resources.String_DatasetType_Line))
					{
						type = DatasetType.Line;
					}
					else
						if (name.Equals(SuperMap.Desktop.Properties.Resources.String_DatasetType_Region))
						{
							type = DatasetType.Region;
						}
						else
							if (name.Equals(SuperMap.Desktop.Properties.Resources.String_DatasetType_Text))
							{
								type = DatasetType.Text;
							}
							else
								if (name.Equals(SuperMap.Desktop.Properties.Resources.String_DatasetType_CAD))
								{
									type = DatasetType.CAD;
								}
								else
									if (name.Equals(SuperMap.Desktop.Properties.Resources.String_DatasetType_Tabular))
									{
										type = DatasetType.Tabular;
									}
									else
										if (name.Equals(SuperMap.Desktop.Properties.Resources.String_DatasetType_Point3D))
										{
											type = DatasetType.Point3D;
										}
										else
											if (name.Equals(SuperMap.Desktop.Properties.Resources.String_DatasetType_Line3D))
											{
												type = DatasetType.Line3D;
											}
											else
												if (name.Equals(SuperMap.Desktop.Properties.Resources.String_DatasetType_Region3D))
												{
													type = DatasetType.Region3D;
												}
												else
													if (name.Equals(SuperMap.Desktop.Properties.Resources.String_DatasetType_ParametricLine))
													{
														type = DatasetType.ParametricLine;
													}
													else
														if (name.Equals(SuperMap.Desktop.Properties.Resources.String_DatasetType_ParametricRegion))
														{
															type = DatasetType.ParametricRegion;
														}
														else
															if (name.Equals(SuperMap.Desktop.Properties.Resources.String_DatasetType_GridCollection))
															{
																type = DatasetType.GridCollection;
															}
															else
																if (name.Equals(SuperMap.Desktop.Properties.Resources.String_DatasetType_ImageCollection))
																{
																	type = DatasetType.ImageCollection;
																}
			}
			catch
			{
			}

			return type;
		}		
		
		/// <summary>
		/// Name-based icon lookup: type from GetTypeByName, then an image key from
		/// WorkspaceManagerImageList, then the image from the control resources; any failure or a
		/// non-image resource gives null, and callers then skip drawing the icon.
		/// </summary>
		private Image GetTypeImageByName(string name)
		{
			Image img = null;

			try
			{
				string inmgeKey = WorkspaceManagerImageList.GetImageKeyDataset(GetTypeByName(name));

				img = SuperMap.Desktop.UI.Properties.ControlsResources.ResourceManager.GetObject(inmgeKey) as Image;
			}
			catch
			{
			}

			return img;
		}
		/// <summary>
		/// Index-based icon lookup through MyDatasetType; an out-of-range index is caught and gives
		/// null.
		/// </summary>
		private Image GetTypeImageByName(int index)
		{
			Image img = null;

			try
			{
				string inmgeKey = WorkspaceManagerImageList.GetImageKeyDataset(m_datasetType[index]);

				img = SuperMap.Desktop.UI.Properties.ControlsResources.ResourceManager.GetObject(inmgeKey) as Image;
			}
			catch
			{
			}

			return img;
		}
		
		#region Public Property
		/// <summary>
		/// The getter returns the live list, so callers may add types in place; the setter replaces
		/// it by reference, and order must follow Items either way.
		/// </summary>
		public List<DatasetType> MyDatasetType
		{
			get
			{
				return m_datasetType;
			}
			set
			{
				m_datasetType=value;
			}
		}

		#endregion
	}
}
