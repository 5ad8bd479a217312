/*
 * Builds the 16-pixel icons shown beside layer nodes. For a 2D layer, BuildImage(Layer) returns a
 * fixed resource icon for six vector theme types and a blank bitmap for non-vector layers. For a
 * vector layer without a theme, it picks a symbol library by the dataset's dimension and
 * dispatches through a table keyed by dataset type to one builder per type. The point, line and
 * region builders draw simple GDI+ shapes for low symbol IDs and ask the symbol library to draw
 * higher IDs; the other builders return fixed resources. BuildImage(Layer3DDataset) draws 3D icons
 * directly from the layer's 3D style.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SuperMap.Desktop.Properties;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.Realspace;
using static SuperMap.Desktop.CommonToolkit;

namespace SuperMap.Desktop
{
    internal static class _GetLayerNodeImage
    {
        private const int IMAGEWIDTH = 16;  //构建的位图宽高 单位:像素
        /// <summary>
        /// This is the signature shared by every per-type builder; the builders that return a fixed
        /// resource ignore both arguments.
        /// </summary>
        private delegate Image BuildLayerNodeImageDelegate(SymbolLibrary lib, GeoStyle geoStyle);
        /// <summary>
        /// The table is filled once in the static constructor. A dataset type missing from it makes
        /// the lookup in the private BuildImage throw, and that method turns the exception into a
        /// null image.
        /// </summary>
        private static Dictionary<DatasetType, BuildLayerNodeImageDelegate> m_buildLayerNodeImageDelegateDictionary = new Dictionary<DatasetType, BuildLayerNodeImageDelegate>();

        /// <summary>
        /// Registers seven builders, one each for Point, Line, LineM, Network, Region, Text and
        /// CAD. Each type must appear only once, because Dictionary.Add throws on a duplicate key.
        /// </summary>
        static _GetLayerNodeImage()
        {
            m_buildLayerNodeImageDelegateDictionary.Add(DatasetType.Point, new BuildLayerNodeImageDelegate(BuildPointLayerNodeImage));
            m_buildLayerNodeImageDelegateDictionary.Add(DatasetType.Line, new BuildLayerNodeImageDelegate(BuildLineLayerNodeImage));
            m_buildLayerNodeImageDelegateDictionary.Add(DatasetType.LineM, new BuildLayerNodeImageDelegate(BuildLineMLayerNodeImage));
            m_buildLayerNodeImageDelegateDictionary.Add(DatasetType.Network, new BuildLayerNodeImageDelegate(BuildNetworkLayerNodeImage));
            m_buildLayerNodeImageDelegateDictionary.Add(DatasetType.Region, new BuildLayerNodeImageDelegate(BuildRegionLayerNodeImage));
            m_buildLayerNodeImageDelegateDictionary.Add(DatasetType.Text, new BuildLayerNodeImageDelegate(BuildTextLayerNodeImage));
            m_buildLayerNodeImageDelegateDictionary.Add(DatasetType.CAD, new BuildLayerNodeImageDelegate(BuildCADLayerNodeImage));
        }

        /// <summary>
        /// 获取形象表示图
        /// 主题图层返回主题的图标 对象图层返回渲染属性的图判
        /// </summary>
        /// <param name="layer"></param>
        /// <returns></returns>
        internal static Image BuildImage(Layer layer)
        {
            Image image = null;
            try
            {
                // A theme layer on a vector dataset whose theme type is not one of the six listed
                // leaves image null, so null is returned.
                if (layer.Theme != null)
                {//主题图层
                    if (layer.Dataset is DatasetVector)
                    {//数据集是矢量数据集
                        if (layer.Theme.Type == ThemeType.DotDensity)
                        {//点密度专题图
                            image = CoreResources.Image_Layer_ThemeDotdensity;
                        }
                        else if (layer.Theme.Type == ThemeType.Graduated)
                        {//等级符号专题图
                            image = CoreResources.Image_Layer_ThemeGraduated;
                        }
                        else if (layer.Theme.Type == ThemeType.Graph)
                        {//统计专题图
                            image = CoreResources.Image_Layer_ThemeGraph;
                        }
                        else if (layer.Theme.Type == ThemeType.Label)
                        {//标签专题图
                            image = CoreResources.Image_Layer_ThemeLabel;
                        }
                        else if (layer.Theme.Type == ThemeType.Range)
                        {//分段专题图
                            image = CoreResources.Image_Layer_ThemeRange;
                        }
                        else if (layer.Theme.Type == ThemeType.Unique)
                        {//单值专题图
                            image = CoreResources.Image_Layer_ThemeUnique;
                        }
                    }
                    else
                    {//数据集不是矢量数据集 构建空图标
                        // A new Bitmap starts fully transparent, so this gives an empty icon of
                        // the standard size.
                        image = new Bitmap(IMAGEWIDTH, IMAGEWIDTH);
                    }
                }
                else
                {//非主题图层
                    if (layer.Dataset is DatasetVector)
                    {//如果是矢量数据集 
                        // If the active form is not a map form, formMap is null and the next line
                        // throws; the catch logs the error and returns null.
                        IFormMap formMap = Application.ActiveForm as IFormMap;
                        Map map = formMap.MapControl.Map;
                        int dimension = DatasetWrap.GetDatasetDimension(layer.Dataset.Type); //数据集维度
                        SymbolLibrary symbolLib = null;
                        // A dimension of 0 uses the MarkerLibrary, 1 the LineLibrary and 2 the
                        // FillLibrary. The map's own resources are used when both map.Resources
                        // and that library are set; otherwise the workspace's library is used. Any
                        // other dimension leaves symbolLib null.
                        switch (dimension)
                        {
                            case 0:
                                if (map.Resources != null && map.Resources.MarkerLibrary != null)
                                {
                                    symbolLib = map.Resources.MarkerLibrary;
                                }
                                else
                                {
                                    symbolLib = map.Workspace.Resources.MarkerLibrary;
                                }
                                break;
                            case 1:
                                if (map.Resources != null && map.Resources.LineLibrary != null)
                                {
                                    symbolLib = map.Resources.LineLibrary;
                                }
                                else
                                {
                                    symbolLib = map.Workspace.Resources.LineLibrary;
                                }
                                break;
                            case 2:
                                if (map.Resources != null && map.Resources.FillLibrary != null)
                                {
                                    symbolLib = map.Resources.FillLibrary;
                                }
                                else
                                {
                                    symbolLib = map.Workspace.Resources.FillLibrary;
                                }
                                break;
                        }
                        // The style comes from the layer's vector settings, and the dataset type
                        // then selects the builder. A layer whose AdditionalSetting is not vector
                        // settings throws here and yields null.
                        image = BuildImage(layer.Dataset.Type, symbolLib, (layer.AdditionalSetting as LayerSettingVector).Style);
                    }
                    else
                    {//不是矢量数据集 构建空图标
                        image = new Bitmap(IMAGEWIDTH, IMAGEWIDTH);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }

            return image;
        }

        /// <summary>
        /// 根据数据集类型构建图标
        /// </summary>
        /// <param name="dtType"></param>
        /// <returns></returns>
        private static Image BuildImage(DatasetType dtType, SymbolLibrary lib, GeoStyle geoStyle)
        {
            Image image = null;
            try
            {
                // Builders receive the result of Clone, and the point builder's MarkerSize change
                // is applied to that object. A missing dictionary key or a null style throws, and
                // the empty catch returns null.
                image = m_buildLayerNodeImageDelegateDictionary[dtType](lib,(geoStyle as GeoStyle).Clone());
            }
            catch
            {
            }
            return image;
        }

        /// <summary>
        /// 获取3DLayer图层的图标
        /// </summary>
        /// <param name="layer3DDataset"></param>
        /// <returns></returns>
        internal static Image BuildImage(Layer3DDataset layer3DDataset)
        {
            // The bitmap is created before the try, so even when drawing fails the caller still
            // gets a 16x16 bitmap rather than null.
            Bitmap bitmap = new Bitmap(IMAGEWIDTH, IMAGEWIDTH);
            try
            {
                // When the layer has no additional settings, a default GeoStyle3D supplies the
                // colours and line width.
                GeoStyle3D style3d = null;
                if ((layer3DDataset as Layer3DDataset).AdditionalSetting != null)
                {
                    style3d = ((layer3DDataset as Layer3DDataset).AdditionalSetting as Layer3DSettingVector).Style;
                }
                else
                {
                    style3d = new GeoStyle3D();
                }
                Graphics gp = Graphics.FromImage(bitmap);
                Pen pen = new Pen(style3d.LineColor);
                pen.Width = (float)style3d.LineWidth;
                Brush brushFillColor = new SolidBrush(style3d.FillForeColor);
                Brush brushMarkerColor = new SolidBrush(style3d.MarkerColor);

                // The background is painted in one colour, and MakeTransparent removes that colour
                // at the end so that only the drawn shape stays visible. Drawn pixels of exactly
                // the same colour also become transparent.
                Color isTransparent = Color.White;
                if (isTransparent.A == 0)
                {
                    isTransparent = SystemColors.Window;
                }
                gp.FillRectangle(new SolidBrush(isTransparent), 0, 0, IMAGEWIDTH, IMAGEWIDTH);
                // A point draws an 8-pixel dot centred in the icon, a line draws a zigzag, and a
                // region draws an outline, a filled shape or both, depending on FillMode.
                switch (layer3DDataset.Dataset.Type)
                {
                    case DatasetType.Point:
                        gp.FillEllipse(brushMarkerColor, 4, 4, 8, 8);
                        break;
                    case DatasetType.Line:
                        gp.DrawLines(pen, new Point[] { 
                            new Point(2,14),
                            new Point(6,3),
                            new Point(10,13),
                            new Point(14,2)});
                        break;
                    case DatasetType.Region:
                        // FillMode Line draws only the outline, Fill only fills the polygon, and
                        // any other mode fills the polygon and then outlines it.
                        if (style3d.FillMode == FillMode3D.Line)
                        {
                            gp.DrawLines(pen, new Point[] {
                            new Point(2,13),
                            new Point(2,6),
                            new Point(7,2),
                            new Point(13,9),
                            new Point(13,13),
                            new Point(2,13)});
                        }
                        else if (style3d.FillMode == FillMode3D.Fill)
                        {
                            gp.FillPolygon(brushFillColor, new Point[]{
                            new Point(2,13),
                            new Point(2,6),
                            new Point(7,8),
                            new Point(13,9),
                            new Point(13,13)});
                        }
                        else
                        {
                            gp.FillPolygon(brushFillColor, new Point[] {
                            new Point(2,13),
                            new Point(2,6),
                            new Point(7,2),
                            new Point(13,9),
                            new Point(13,13)});

                            gp.DrawLines(pen, new Point[] {
                            new Point(2,13),
                            new Point(2,6),
                            new Point(7,2),
                            new Point(13,9),
                            new Point(13,13),
                            new Point(2,13)});
                        }
                        break;
                    default:
                        // Any other dataset type replaces the bitmap with the workspace manager's
                        // normal-state icon for that dataset type.
                        WorkspaceManagerImageList imageList = new WorkspaceManagerImageList();
                        bitmap = imageList.ImageList.Images[WorkspaceManagerImageList.GetImageKeyDataset(layer3DDataset.Dataset.Type, WorkspaceTreeNodeStatus.Normal)] as Bitmap;
                        break;
                }
                bitmap.MakeTransparent(isTransparent);
                gp.Dispose();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
            return bitmap;
        }

        /// <summary>
        /// 绘图方法
        /// </summary>
        /// <param name="style">画笔样式</param>
        /// <param name="id">symbolID</param>
        /// <param name="library">符号库</param>
        /// <param name="points">绘图路径</param>
        /// <returns>绘出的图片</returns>
        private static Bitmap DrawSymbolImage(GeoStyle style, int id, SymbolLibrary library, Point2Ds points)
        {
            // Returns a blank 16x16 bitmap when the ID is not found in the library or when drawing
            // throws.
            Bitmap bitmap = new Bitmap(IMAGEWIDTH, IMAGEWIDTH);
            try
            {
                Symbol symbol = library.FindSymbol(id);
                if (symbol != null)
                {
                    symbol.Draw(bitmap, points, style);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
            return bitmap;
        }

        /// <summary>
        /// 构建点图层节点图片
        /// </summary>
        /// <param name="geoStyle"></param>
        /// <returns></returns>
        private static Image BuildPointLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle)
        {
            Image image = null;
            try
            {
                // Marker IDs below 1 get a hand-drawn dot in LineColor: a 3-pixel square at (6,6)
                // inside a 5-pixel circle. Higher IDs are drawn by the marker library.
                if (geoStyle.MarkerSymbolID < 1)
                {
                    Bitmap pointBitmap = new Bitmap(IMAGEWIDTH, IMAGEWIDTH);
                    Graphics gp = Graphics.FromImage(pointBitmap);
                    gp.FillRectangle(new SolidBrush(geoStyle.LineColor), 6, 6, 3, 3);
                    gp.DrawEllipse(new Pen(geoStyle.LineColor, 2), 5, 5, 5, 5);
                    gp.Dispose();
                    image = pointBitmap;
                }
                else
                {
                    // The marker is sized to fill the whole icon and is anchored at the icon's
                    // centre point (8,8).
                    geoStyle.MarkerSize = new Size2D(16, 16);
                    Point2Ds point2Ds = new Point2Ds();
                    point2Ds.Add(new Point2D(8, 8));
                    image = DrawSymbolImage(geoStyle, geoStyle.MarkerSymbolID, lib, point2Ds);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
            return image;
        }

        /// <summary>
        /// 构建线图层节点图片
        /// </summary>
        /// <param name="geoStyle"></param>
        /// <returns></returns>
        private static Image BuildLineLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle)
        {
            Image image = null;
            try
            {
                // IDs below 6 are imitated with a GDI+ pen. IDs of 6 and above go to the library
                // and are drawn along a horizontal line at y=8, from x=0 to x=15.
                if (geoStyle.LineSymbolID < 6)
                {//线型1-6
                    image = DrawLineImage(geoStyle);
                }
                else
                {//线型大于6
                    Point2Ds point2Ds = new Point2Ds();
                    point2Ds.Add(new Point2D(0, 8));
                    point2Ds.Add(new Point2D(15, 8));
                    image = DrawSymbolImage(geoStyle, geoStyle.LineSymbolID, lib, point2Ds);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
            return image;
        }

        /// <summary>
        /// 构建线型编号为1-6的线节点图片
        /// </summary>
        /// <param name="geoStyle"></param>
        /// <returns></returns>
        private static Image DrawLineImage(GeoStyle geoStyle)
        {
            Image image = null;
            try
            {
                image = new Bitmap(IMAGEWIDTH, IMAGEWIDTH);
                Graphics gp = Graphics.FromImage(image);
                Pen pen = new Pen(geoStyle.LineColor);
                pen.Width = (float)geoStyle.LineWidth;
                // IDs 2 to 5 map to Dash, Dot, DashDot and DashDotDot; any other ID, including 0
                // and 1, draws a solid line. For example, ID 4 draws the zigzag dash-dotted.
                switch (geoStyle.LineSymbolID)
                {
                    case 2:
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                        break;
                    case 3:
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                        break;
                    case 4:
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                        break;
                    case 5:
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
                        break;
                    default:
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                        break;
                }
                // A zigzag across the full icon, so that both the dash pattern and the line width
                // are visible.
                gp.DrawLines(pen, new Point[] { 
                    new Point(1, 15),
                    new Point(6, 1),
                    new Point(10, 14),
                    new Point(15, 1)});
                gp.Dispose();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
            return image;
        }

        /// <summary>
        /// 构建填充编码为1-7的区图层节点图片
        /// </summary>
        /// <param name="geoStyle"></param>
        /// <returns></returns>
        private static Image DrawRegionImage(GeoStyle geoStyle)
        {
            Image image = null;
            try
            {
                image = new Bitmap(IMAGEWIDTH, IMAGEWIDTH);
                Graphics gp = Graphics.FromImage(image);
                //创建区域填充的刷子
                Brush brush = null;
                // IDs of 1 or less fill solid with FillForeColor. IDs 2 to 7 use a hatch with
                // FillForeColor over FillBackColor; for example, ID 6 gives horizontal lines. The
                // only caller passes IDs below 8, so a brush is always set.
                if (geoStyle.FillSymbolID <= 1)
                {
                    brush = new SolidBrush(geoStyle.FillForeColor);
                }
                else
                {
                    switch (geoStyle.FillSymbolID)
                    {
                        case 2:
                            brush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal, geoStyle.FillForeColor, geoStyle.FillBackColor);
                            break;
                        case 3:
                            brush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Cross, geoStyle.FillForeColor, geoStyle.FillBackColor);
                            break;
                        case 4:
                            brush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.DiagonalCross, geoStyle.FillForeColor, geoStyle.FillBackColor);
                            break;
                        case 5:
                            brush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.ForwardDiagonal, geoStyle.FillForeColor, geoStyle.FillBackColor);
                            break;
                        case 6:
                            brush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Horizontal, geoStyle.FillForeColor, geoStyle.FillBackColor);
                            break; 
                        case 7:
                            brush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Vertical, geoStyle.FillForeColor, geoStyle.FillBackColor);
                            break;
                    }
                }
                // A five-sided roof shape spanning the icon. IMAGEWIDTH (16) as a coordinate lies
                // just past the last pixel, so the right and bottom edges run to the icon border.
                Point[] points = {
                    new Point(0, IMAGEWIDTH),
                    new Point(0, 7),
                    new Point(8, 0),
                    new Point(IMAGEWIDTH, 5),
                    new Point(IMAGEWIDTH, IMAGEWIDTH)};

                gp.FillPolygon(brush, points);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
            return image;
        }

        /// <summary>
        /// 构建区图层节点图片
        /// </summary>
        /// <param name="geoStyle"></param>
        /// <returns></returns>
        private static Image BuildRegionLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle)
        {
            Image image = null;
            try
            {
                // Fill IDs below 8 use a GDI+ brush. IDs of 8 and above are drawn by the fill
                // library over a polygon close to the one DrawRegionImage uses.
                if (geoStyle.FillSymbolID < 8)
                {//填充编号1-7
                    image = DrawRegionImage(geoStyle);
                }
                else
                {
                    Point2Ds point2Ds = new Point2Ds();
                    point2Ds.Add(new Point2D(1, 16));
                    point2Ds.Add(new Point2D(1, 7));
                    point2Ds.Add(new Point2D(8, 0));
                    point2Ds.Add(new Point2D(16, 5));
                    point2Ds.Add(new Point2D(16, 16));
                    image = DrawSymbolImage(geoStyle, geoStyle.FillSymbolID, lib, point2Ds);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }

            return image;
        }

        /// <summary>
        /// 构建LineM图层节点图片
        /// </summary>
        /// <param name="geoStyle"></param>
        /// <returns></returns>
        private static Image BuildLineMLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle)
        {
            // LineM, network, text and CAD layers get fixed resource icons whatever the library
            // and style.
            return CoreResources.Image_Layer_LineM;
        }

        /// <summary>
        /// 构建网络数据集图层节点图片
        /// </summary>
        /// <param name="geoStyle"></param>
        /// <returns></returns>
        private static Image BuildNetworkLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle)
        {
            return CoreResources.Image_Layer_Net;
        }

        /// <summary>
        /// 构建文本图层节点图片
        /// </summary>
        /// <param name="geoStyle"></param>
        /// <returns></returns>
        private static Image BuildTextLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle)
        {
            return CoreResources.Image_Layer_TextLayer;
        }

        /// <summary>
        /// 构建CAD图层节点图片
        /// </summary>
        /// <param name="geoStyle"></param>
        /// <returns></returns>
        private static Image BuildCADLayerNodeImage(SymbolLibrary lib, GeoStyle geoStyle)
        {
            return CoreResources.Image_Layer_CAD;
        }

    }
}
