/*
 * Produces the small images shown beside layer nodes. Theme layers get a fixed resource icon
 * chosen by theme type, and other layers get an icon looked up by dataset type in a shared image
 * list. For vector datasets, the layer overloads first choose a marker, line or fill symbol
 * library, preferring the map's resources and otherwise using the dataset's workspace. That
 * library reaches only the fallback path, which returns a blank bitmap. A separate overload draws
 * a point, line or region swatch of any size from a GeoStyle3D, and private helpers draw 16×16
 * swatches from a GeoStyle with GDI+ or a library symbol. Most methods catch every exception and
 * return whatever image they hold at that moment.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Mapping;
using SuperMap.Desktop;
using SuperMap.UI;
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Desktop.UI.Properties;


namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// Stateless helper: all members are static, and the only shared data are the read-only
	/// coordinate tables below, sized for a 16-pixel square.
	/// </summary>
	internal class _ImageBuilder
	{
		//构建图层节点相关图片的方法的委托
		private delegate Image BuildLayerNodeImageDelegate(SymbolLibrary lib, GeoStyle geoStyle);
		//图片的宽度
		internal const int IMAGEWIDTH = 16;
		//用于绘制面符号图片时的坐标，返回16*16大小的一张调色板中画面符号的图。
		internal static readonly Point2Ds m_fillPoints = new Point2Ds(new Point2D[]{new Point2D(1, 15), new Point2D(1, 7), new Point2D(8, 0), new Point2D(15, 5), 
																					  new Point2D(15, 15)});
		//用于绘制面符号图片时的坐标，返回16*16大小的一张调色板中画面符号的图。GDI专用
		internal static readonly Point[] m_fillPointsLine = new Point[]{new Point(1, 15), new Point(1, 7), new Point(8, 0), new Point(15, 5), 
																		  new Point(15, 15), new Point(1, 15)};
		//用于绘制面符号图片时的坐标，返回16*16大小的一张专题图层图例中画面符号的图。GDI专用
		internal static readonly Point[] m_fillPoints2 = new Point[]{new Point(0, 15), new Point(0, 7), new Point(8, 0), 
																	   new Point(15, 5), new Point(15, 15)};
		//用于绘制面符号图片时的坐标，返回16*16大小的一张专题图层图例中画面符号的图,GDI专用
		internal static readonly Point[] m_fillPoints2Line = new Point[]{new Point(0, 15), new Point(0, 7), new Point(8, 0), 
																		   new Point(15, 5), new Point(15, 15), new Point(0, 15)};
		//用于绘制点符号图片时的坐标，返回16*16大小的一张调色板中的点符号的图
		internal static readonly Point2Ds m_marketPoints = new Point2Ds(new Point2D[]{new Point2D(8, 8)});
		//用于绘制线符号图片时的坐标，返回16*16大小的一张调色板中的线符号的图
		internal static readonly Point2Ds m_linePoints = new Point2Ds(new Point2D[]{new Point2D(0, 8), new Point2D(15, 8)});
		
		/// <summary>
		/// Passes a null map, so any symbol library is taken from the dataset's workspace
		/// resources.
		/// </summary>
		internal static Image BuildImage(Layer layer)
		{
			return BuildImage(layer, null);
		}
		
		/// <summary>
		/// Passes a null scene; the 3D overload never reads the scene anyway.
		/// </summary>
		internal static Image BuildImage(Layer3DDataset layer)
		{
			return BuildImage(layer, null);
		}
		/// <summary>
		/// A theme on the layer takes precedence over the dataset. Only a DatasetVector gets a
		/// symbol library picked. Any other dataset goes straight to the type lookup with no
		/// library.
		/// </summary>
		internal static Image BuildImage(SuperMap.Mapping.Layer layer, SuperMap.Mapping.Map map)
		{
			// Pre-built blank bitmap, returned unchanged if anything below throws, for example
			// when the layer has neither a theme nor a dataset.
			Image nodeImage = new Bitmap(IMAGEWIDTH, IMAGEWIDTH);
			
			try
			{
				if (layer.Theme != null)
				{
					nodeImage = ThemeImage(layer.Theme);
				}
				else if (layer.Dataset is DatasetVector)
				{
					// Cases 0, 1 and 2 select the marker, line and fill library. Any other value
					// leaves lib null.
					int demensionType = DatasetWrap.GetDatasetDimension(layer.Dataset.Type);
					
					SuperMap.Data.SymbolLibrary lib = null;
					switch (demensionType)
					{
						case 0:
							// The map's own resources win whenever the map and its library exist.
							// Otherwise the workspace that owns the dataset's datasource supplies
							// the library.
							if (map != null && map.Resources != null && map.Resources.MarkerLibrary != null)
							{
								lib = map.Resources.MarkerLibrary;
							}
							else
							{
								lib = layer.Dataset.Datasource.Workspace.Resources.MarkerLibrary;
							}
							break;
						
						case 1:
							if (map != null && map.Resources != null && map.Resources.LineLibrary != null)
							{
								lib = map.Resources.LineLibrary;
							}
							else
							{
								lib = layer.Dataset.Datasource.Workspace.Resources.LineLibrary;
							}
							break;
						
						case 2:
							if (map != null && map.Resources != null && map.Resources.FillLibrary != null)
							{
								lib = map.Resources.FillLibrary;
							}
							else
							{
								lib = layer.Dataset.Datasource.Workspace.Resources.FillLibrary;
							}
							break;
					}
					
					// The icon comes from the dataset type alone. lib is consulted only if the
					// image-list lookup fails.
					nodeImage = BuildImage(layer.Dataset.Type, lib);
				}
				else
				{
					nodeImage = BuildImage(layer.Dataset.Type, null);
				}
			}
			catch
			{
			}
			return nodeImage;
		}
		
		/// <summary>
		/// Same flow as the 2D overload, except that libraries always come from the workspace. The
		/// scene parameter is not read.
		/// </summary>
		internal static Image BuildImage(Layer3DDataset layer3D, Scene scene)
		{
			Image nodeImage = new Bitmap(IMAGEWIDTH, IMAGEWIDTH);
			
			try
			{
				if (layer3D.Theme != null)
				{
					nodeImage = ThemeImage(layer3D.Theme);
				}
				else if (layer3D.Dataset is DatasetVector)
				{
					int demensionType = DatasetWrap.GetDatasetDimension(layer3D.Dataset.Type);
					
					SuperMap.Data.SymbolLibrary lib = null;
					switch (demensionType)
					{
						case 0:
							lib = layer3D.Dataset.Datasource.Workspace.Resources.MarkerLibrary;
							
							break;
						
						case 1:
							lib = layer3D.Dataset.Datasource.Workspace.Resources.LineLibrary;
							break;
						
						case 2:
							lib = layer3D.Dataset.Datasource.Workspace.Resources.FillLibrary;
							break;
					}
					
					nodeImage = BuildImage(layer3D.Dataset.Type, lib);
				}
				else
				{
					nodeImage = BuildImage(layer3D.Dataset.Type, null);
				}
			}
			catch
			{
			}
			return nodeImage;
		}
		
		/// <summary>
		/// Theme types not listed in the switch keep the blank 16×16 bitmap.
		/// </summary>
		internal static Image ThemeImage(Theme theme)
		{
			Image nodeImage = new Bitmap(IMAGEWIDTH, IMAGEWIDTH);
			
			try
			{
				switch (theme.Type)
				{
					case ThemeType.Unique:
                        nodeImage = ControlsResources.Image_Layer_ThemeUnique;
						break;
					
					case ThemeType.Range:
                        nodeImage = ControlsResources.Image_Layer_ThemeRange;
						break;
					
					case ThemeType.Label:						
						// The checks run in a fixed order, so a label theme with a Labels matrix
						// shows the matrix icon even if it also has a mixed style or items. The
						// range icon appears only when Labels and UniformMixedStyle are both null
						// and Count > 0. Otherwise the uniform icon is used.
						ThemeLabel themeLabel = theme as ThemeLabel;
						if (themeLabel.Labels != null)
						{
                            nodeImage = ControlsResources.Image_Layer_ThemeLabelMatrix;
						}						
						else if (themeLabel.UniformMixedStyle != null)
						{
                            nodeImage = ControlsResources.Image_Layer_ThemeLabelMixed;
						}
						else if (themeLabel.Count > 0)
						{
                            nodeImage = ControlsResources.Image_Layer_ThemeLabelRange;
						}
						else
						{
                            nodeImage = ControlsResources.Image_Layer_ThemeLabelUniform;
						}
						break;
					
					case ThemeType.Graph:
                        nodeImage = ControlsResources.Image_Layer_ThemeGraph;
						break;
					
					case ThemeType.DotDensity:
                        nodeImage = ControlsResources.Image_Layer_ThemeDotdensity;
						break;
					
					case ThemeType.GraduatedSymbol:
                        nodeImage = ControlsResources.Image_Layer_ThemeGraduated;
						break;
					
					case ThemeType.GridRange:
                        nodeImage = ControlsResources.Image_Layer_ThemeGridRange;
						break;
					
					case ThemeType.GridUnique:
                        nodeImage = ControlsResources.Image_Layer_ThemeGridUnique;
						break;
					
					case ThemeType.Custom:
                        nodeImage = ControlsResources.Image_Layer_ThemeCustom;
						break;
				}
			}
			catch
			{
			}
			return nodeImage;
		}
		
		/// <summary>
		/// 3D theme types; Graph and Custom reuse the 2D theme icons, and unlisted types return a
		/// blank bitmap.
		/// </summary>
		internal static Image ThemeImage(Theme3D theme)
		{
			Image nodeImage = new Bitmap(IMAGEWIDTH, IMAGEWIDTH);
			
			try
			{
				switch (theme.Type)
				{
					case Theme3DType.Unique:
						nodeImage = ControlsResources.Image_Layer_Theme3DUnique16;
						break;
					
					case Theme3DType.Range:
						nodeImage = ControlsResources.Image_Layer_Theme3DRanges16;
						break;
					
					case Theme3DType.Label:
						nodeImage = ControlsResources.Image_Layer_Theme3DLabelUniform16;
						break;
					
					case Theme3DType.Graph:
						nodeImage = ControlsResources.Image_Layer_ThemeGraph;
						break;
					
					case Theme3DType.Custom:
						nodeImage = ControlsResources.Image_Layer_ThemeCustom;
						break;
				}
			}
			catch
			{
			}
			return nodeImage;
		}
		
		//根据数据基类型和图库信息构建数据集相应的Image，该方法供专题图和图层管理器使用
		//	<param name="datasetType">数据集基类型</param>
		//	<param name="lib">数据集符号库</param>
		//	<returns>构建成功的Image</returns>
		internal static Image BuildImage(DatasetType dtType, SymbolLibrary lib)
		{
			Image nodeImage = null;
			
			try
			{
				// Maps the dataset type to an index into the shared dataset-type image list. If
				// the mapping or the indexer throws, for example on an out-of-range index, control
				// drops to the catch.
				int imageIndex = global::SuperMap.Desktop.UI.CommonToolkit.ImageWrap.GetDatasetImageIndexByType(dtType);
                nodeImage = CommonToolkit.ImageWrap.DatasetTypeImageList.Images[imageIndex];
			}
			catch
			{
				// The fallback ignores the library content and always yields a new blank 16×16
				// bitmap.
				nodeImage = BuildUnknownLayerNodeImage(lib);
			}
			
			return nodeImage;
		}
		
		/// <summary>
		/// lib is accepted but not read.
		/// </summary>
		private static Image BuildUnknownLayerNodeImage(SymbolLibrary lib)
		{
			return new Bitmap(IMAGEWIDTH, IMAGEWIDTH);
		}
		
		//构建点图层的节点图片；
		//	<param name="symbolLibrary">点图层所绑定的数据集的符号库；</param>
		//	<param name="geoStyle">点图层的风格；<param>
		//	<returns>构建成功的图片。</returns>
		private static Image BuildPointLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle)
		{
			Image nodeImage = null;
			
			try
			{
				// IDs below 1 get a built-in marker in the line color. A 3×3 square sits at (6,6)
				// inside a 5×5 ellipse at (5,5) drawn with a 2-pixel pen, so both centre on about
				// pixel (8,8).
				if (geoStyle.MarkerSymbolID < 1)
				{
					Bitmap image = new Bitmap(IMAGEWIDTH, IMAGEWIDTH);
					Graphics graphics = Graphics.FromImage(image);
					graphics.FillRectangle(new SolidBrush(geoStyle.LineColor), 6, 6, 3, 3);
					graphics.DrawEllipse(new Pen(geoStyle.LineColor, 2), 5, 5, 5, 5);
					graphics.Dispose();
					nodeImage = image;
				}
				else
				{
					// Writes a 16×16 marker size into the style that was passed in, so the
					// caller's GeoStyle object keeps this size afterwards.
					geoStyle.MarkerSize = new SuperMap.Data.Size2D(16, 16);
					nodeImage = DrawSymbolImage(geoStyle, geoStyle.MarkerSymbolID, lib, m_marketPoints);
				}
			}
			catch
			{
			}
			return nodeImage;
		}
		//构建线图层的节点图片
		//	<param name="symbolLibrary">线图层所绑定的数据集的符号库</param>
		//	<param name="geoStyle">线图层的风格</param>
		//	<returns>构建成功的图片</returns>
		private static Image BuildLineLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle)
		{
			Image nodeImage = null;
			
			try
			{
				// IDs 0–5 are drawn with GDI+ dash patterns. IDs of 6 and above are looked up in
				// the line library and drawn as a symbol.
				if (geoStyle.LineSymbolID < 6)
				{
					nodeImage = DrawLineImage(geoStyle);
				}
				else
				{
					nodeImage = DrawSymbolImage(geoStyle, geoStyle.LineSymbolID, lib, m_linePoints);
				}
			}
			catch
			{
			}
			return nodeImage;
		}
		
		/// <summary>
		/// Draws a swatch of imageWidth square pixels for a 3D style. The background is filled with
		/// backColor and then made transparent, so only the shape stays visible.
		/// </summary>
		internal static Image BuildImage(DatasetType datasetType, GeoStyle3D geoStyle3D, int imageWidth, Color backColor)
		{
			Bitmap image = new Bitmap(imageWidth, imageWidth);
			
			try
			{
				Graphics g = Graphics.FromImage(image);
				
				Pen pen = new Pen(geoStyle3D.LineColor);
				// Maps line width to a pen of 1–2 pixels. A width of 4 gives 1 + 3/4 = 1.75, a
				// width of 3 gives 1.5, and any width above 4 gives 2.
				if (geoStyle3D.LineWidth > 4)
				{
					pen.Width = 2;
				}
				else if (geoStyle3D.LineWidth <= 1)
				{
					pen.Width = 1;
				}
				else
				{
					pen.Width = 1 + (float)(geoStyle3D.LineWidth - 1) / 4;
				}
				Brush brush = new SolidBrush(geoStyle3D.FillForeColor);
				Brush markBrush = new SolidBrush(geoStyle3D.MarkerColor);
				
				// A fully transparent backColor is replaced by the window color. MakeTransparent
				// at the end keys on this same color, so the background still becomes transparent.
				if (backColor.A == 0)
				{
					backColor = SystemColors.Window;
				}
				g.FillRectangle(new SolidBrush(backColor), 0, 0, imageWidth, imageWidth);
				
				switch (datasetType)
				{
					case DatasetType.Point:
						g.FillEllipse(markBrush, imageWidth / 4, imageWidth / 4, imageWidth / 2, imageWidth / 2);
						break;
					
					case DatasetType.Line:
						// Coordinates are scaled by integer division by 8 and 16. At width 16 the
						// zigzag runs (2,14), (6,3), (10,13), (14,2). At width 20, 20/16 is 1, so
						// most points stay at their 16-pixel positions and the shape does not
						// stretch.
						g.DrawLines(pen, new Point[]{new Point(imageWidth / 8, imageWidth / 16 * 14), new Point(imageWidth / 16 * 6, imageWidth / 16 * 3),
														new Point(imageWidth / 16 * 10, imageWidth / 16 * 13), new Point(imageWidth / 16 * 14, imageWidth / 8)});
						break;
					
					case DatasetType.Region:
						// Line mode draws only the closed outline, Fill mode only the filled
						// pentagon, and every other mode draws the fill first and the outline on
						// top.
						if (geoStyle3D.FillMode == FillMode3D.Line)
						{
							g.DrawLines(pen, new Point[]{new Point(imageWidth / 8, imageWidth / 16 * 14), new Point(imageWidth / 8, imageWidth / 16 * 6),
															new Point(imageWidth / 16 * 7, imageWidth / 8), new Point(imageWidth / 16 * 14, imageWidth / 16 * 9),
															new Point(imageWidth / 16 * 14, imageWidth / 16 * 14), new Point(imageWidth / 8, imageWidth / 16 * 14)});
						}
						else if (geoStyle3D.FillMode == FillMode3D.Fill)
						{
							g.FillPolygon(brush, new Point[]{new Point(imageWidth / 8, imageWidth / 16 * 14), new Point(imageWidth / 8, imageWidth / 16 * 6),
																new Point(imageWidth / 16 * 7, imageWidth / 8), new Point(imageWidth / 16 * 14, imageWidth / 16 * 9),
																new Point(imageWidth / 16 * 14, imageWidth / 16 * 14)});
						}
						else
						{
							g.FillPolygon(brush,new Point[]{new Point(imageWidth / 8, imageWidth / 16 * 14), new Point(imageWidth / 8, imageWidth / 16 * 6),
																new Point(imageWidth / 16 * 7, imageWidth / 8), new Point(imageWidth / 16 * 14, imageWidth / 16 * 9),
																new Point(imageWidth / 16 * 14, imageWidth / 16 * 14)});
							g.DrawLines(pen,new Point[]{new Point(imageWidth / 8, imageWidth / 16 * 14), new Point(imageWidth / 8, imageWidth / 16 * 6),
														   new Point(imageWidth / 16 * 7, imageWidth / 8), new Point(imageWidth / 16 * 14, imageWidth / 16 * 9),
														   new Point(imageWidth / 16 * 14, imageWidth / 16 * 14), new Point(imageWidth / 8, imageWidth / 16 * 14)});
						}
						break;
					
					default:
						WorkspaceManagerImageList workspaceManagerImageList = new WorkspaceManagerImageList();
						// The background fill and any drawing went onto the first bitmap, but
						// image now refers to the list entry instead. If that entry is not a
						// Bitmap, image becomes null, MakeTransparent throws into the catch, and
						// null is returned.
						image = workspaceManagerImageList.ImageList.Images[WorkspaceManagerImageList.GetImageKeyDataset(datasetType, WorkspaceTreeNodeStatus.Normal)] as Bitmap;
						break;
				}
				
				// Pixels exactly equal to backColor become transparent, including any part of the
				// shape drawn in that same color.
				image.MakeTransparent(backColor);
				g.Dispose();
			}
			catch
			{
			}
			return image;
		}
				

		//绘制线型图片的方法。
		private static Image DrawLineImage(GeoStyle geoStyle)
		{
			Image nodeImage = null;
			
			try
			{
				nodeImage = new Bitmap(IMAGEWIDTH, IMAGEWIDTH);
				Graphics graphics = Graphics.FromImage(nodeImage);
				Pen pen = new Pen(geoStyle.LineColor);
				// The style's line width is used as the pen width in pixels with no clamping,
				// unlike the 3D overload.
				pen.Width = (float)geoStyle.LineWidth;
				// IDs 2–5 select the four GDI+ dash styles. Every other ID, including 0, 1 and
				// negative values, draws solid.
				switch (geoStyle.LineSymbolID)
				{
					case 2:
						pen.DashStyle = DashStyle.Dash;
						break;
					
					case 3:
						pen.DashStyle = DashStyle.Dot;
						break;
					
					case 4:
						pen.DashStyle = DashStyle.DashDot;
						break;
					
					case 5:
						pen.DashStyle = DashStyle.DashDotDot;
						break;
					
					default:
						pen.DashStyle = DashStyle.Solid;
						break;
				}
				
				// Fixed zigzag across the 16×16 bitmap, from bottom-left to top-right.
				graphics.DrawLines(pen, new Point[]{new Point(1, 15), new Point(6, 1), new Point(10, 14), new Point(15, 1)});
				graphics.Dispose();
			}
			catch
			{
			}
			return nodeImage;
		}
		
		//绘制面型图片的方法。
		private static Image DrawRegionImage(GeoStyle geoStyle)
		{
			Image nodeImage = null;
			
			try
			{
				nodeImage = new Bitmap(IMAGEWIDTH, IMAGEWIDTH);
				Graphics graphics = Graphics.FromImage(nodeImage);
				Brush brush = null;
				// IDs of 1 or less fill solid with the fore color. Higher IDs rely on the hatch
				// switch below to create the brush.
				if (geoStyle.FillSymbolID <= 1)
				{
					brush = new SolidBrush(geoStyle.FillForeColor);
				}
				else
				{
					// A non-opaque background is turned white with its alpha kept. This writes
					// into the caller's GeoStyle, so the change stays after the call.
					if (geoStyle.FillBackOpaque == false)
					{
						geoStyle.FillBackColor = Color.FromArgb(geoStyle.FillBackColor.A, 255, 255, 255);
					}
				}
				
				// IDs 2–7 map to six hatch styles drawn in fore and back colors. Through
				// BuildRegionLayerNodeImage only IDs below 8 arrive, so each one gets a brush from
				// either this switch or the solid branch.
				switch (geoStyle.FillSymbolID)
				{
					case 2:
						brush = new HatchBrush(HatchStyle.BackwardDiagonal, geoStyle.FillForeColor, geoStyle.FillBackColor);
						break;
					
					case 3:
						brush = new HatchBrush(HatchStyle.Cross, geoStyle.FillForeColor, geoStyle.FillBackColor);
						break;
					
					case 4:
						brush = new HatchBrush(HatchStyle.DiagonalCross, geoStyle.FillForeColor, geoStyle.FillBackColor);
						break;
					
					case 5:
						brush = new HatchBrush(HatchStyle.ForwardDiagonal, geoStyle.FillForeColor, geoStyle.FillBackColor);
						break;
					
					case 6:
						brush = new HatchBrush(HatchStyle.Horizontal, geoStyle.FillForeColor, geoStyle.FillBackColor);
						break;
					
					case 7:
						brush = new HatchBrush(HatchStyle.Vertical, geoStyle.FillForeColor, geoStyle.FillBackColor);
						break;
				}
				//此处绘制面符号用的图和其它绘制方法用的image不同
				graphics.FillPolygon(brush, m_fillPoints2);
				// The line table repeats its first vertex, so DrawLines closes the outline in the
				// style's line color.
				graphics.DrawLines(new Pen(geoStyle.LineColor), m_fillPoints2Line);
				
				graphics.Dispose();
			}
			catch
			{
			}
			return nodeImage;
		}
		
		//构建面图层的节点图片
		//	<param name="symbolLibrary">面图层所绑定的数据集的符号库</param>
		//	<param name="geoStyle">面图层的风格</param>
		//	<returns>构建成功的图片</returns>
		private static Image BuildRegionLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle)
		{
			Image nodeImage = null;
			
			try
			{
				// Fill IDs below 8 use the GDI+ hatch drawing. IDs of 8 and above are drawn as a
				// symbol from the fill library.
				if (geoStyle.FillSymbolID < 8)
				{
					nodeImage = DrawRegionImage(geoStyle);
				}
				else
				{
					nodeImage = DrawSymbolImage(geoStyle, geoStyle.FillSymbolID, lib, m_fillPoints);
				}
			}
			catch
			{
			}
			return nodeImage;
		}
		
		//构建线图层的节点图片
		//	<param name="symbolLibrary">线图层所绑定的数据集的符号库；</param>
		//	<param name="geoStyle">线图层的风格；</param>
		//	<returns>构建成功的图片。</returns>
		private static Image BuildLineMLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle)
		{
            // Returns a fixed resource icon whatever the library or style. The following text,
            // image, grid and CAD builders do the same with their own icons.
            return ControlsResources.Image_Layer_LineM;
		}
		
		//构建Network图层的节点图片
		//	<param name="symbolLibrary">Network图层所绑定的数据集的符号库；</param>
		//	<param name="geoStyle">Network图层的风格；</param>
		//	<returns>构建成功的图片。</returns>
		private static Image BuildNetworkLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle)
		{
            return ControlsResources.Image_Layer_Net;
		}
		//构建文字图层的节点图片
		//<param name="symbolLibrary">文字图层所绑定的数据集的符号库</param>
		//	<param name="geoStyle">文字图层的风格</param>
		//	<returns>构建成功的图片</returns>
		private static Image BuildTextLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle)
		{
            return ControlsResources.Image_Layer_TextLayer;
		}
		
		//构建图像图层的节点图片
		//	<param name="symbolLibrary">图像图层所绑定的数据集的符号库</param>
		//	<param name="geoStyle">图像图层的风格</param>
		//	<returns>构建成功的图片</returns>
		private static Image BuildImageLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle)
		{
            return ControlsResources.Image_Layer_Image;
		}
		//构建栅格图层的节点图片
		//	<param name="symbolLibrary">栅格图层所绑定的数据集的符号库</param>
		//	<param name="geoStyle">栅格图层的风格</param>
		//	<returns>构建成功的图片</returns>
		private static Image BuildGridLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle)
		{
            return ControlsResources.Image_Layer_Grid;
		}
		
		//构建CAD图层的节点图片
		//	<param name="symbolLibrary">CAD图层所绑定的数据集的符号库</param>
		//	<param name="geoStyle">CAD图层的风格</param>
		//	<returns>构建成功的图片</returns>
		private static Image BuildCADLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle)
		{
            return ControlsResources.Image_Layer_CAD;
		}
		
		//构建WMS图层的节点图片
		//	<param name="symbolLibrary">WMS图层所绑定的数据集的符号库</param>
		//	<param name="geoStyle">WMS图层的风格</param>
		//	<returns>构建成功的图片</returns>
		private static Image BuildWMSLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle)
		{
			// Returns a blank 16×16 bitmap whatever the arguments; the WCS and topology builders
			// do the same.
			return new Bitmap(IMAGEWIDTH, IMAGEWIDTH);
		}
		
		//构建WCS图层的节点图片
		//	<param name="symbolLibrary">WCS图层所绑定的数据集的符号库</param>
		//	<param name="geoStyle">WCS图层的风格</param>
		//	<returns>构建成功的图片</returns>
		private static Image BuildWCSLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle)
		{
			return new Bitmap(IMAGEWIDTH, IMAGEWIDTH);
		}
		
		//构建拓扑图层的节点图片
		//	<param name="symbolLibrary">拓扑图层所绑定的数据集的符号库</param>
		//	<param name="geoStyle">拓扑图层的风格</param>
		//	<returns>构建成功的图片</returns>
		private static Image BuildTopologyLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle)
		{
			return new Bitmap(IMAGEWIDTH, IMAGEWIDTH);
		}
		//用于返回当前符号的Bitmap
		private static Bitmap DrawSymbolImage(SuperMap.Data.GeoStyle style, int id, SuperMap.Data.SymbolLibrary library, SuperMap.Data.Point2Ds points)
		{
			// Stays blank if the library is null, which makes FindSymbol throw into the catch, or
			// if no symbol has this ID.
			Bitmap bit = new Bitmap(IMAGEWIDTH, IMAGEWIDTH);
			
			try
			{
				SuperMap.Data.Symbol symbol1 = library.FindSymbol(id);
				if (symbol1 != null)
				{
					// The symbol draws itself onto the bitmap at the given anchor points using the
					// style. The point, line and fill tables supply one centre point, a horizontal
					// line or a pentagon.
					symbol1.Draw(bit, points, style);
					
					//面符号需要画边框
					if (library is SuperMap.Data.SymbolFillLibrary)
					{
						// The border is drawn after the symbol so it sits on top. It uses the
						// closed six-point table in the style's line color.
						using(Graphics graphics = Graphics.FromImage(bit))
						{
							graphics.DrawLines(new Pen(style.LineColor), m_fillPointsLine);
						}
					}
				}
			}
			catch
			{
			}
			
			// Always returns a 16×16 bitmap, never null, even when drawing fails.
			return bit;
		}

	}
}
