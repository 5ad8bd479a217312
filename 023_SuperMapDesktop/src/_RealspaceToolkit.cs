/*
 * Static helpers for the 3D scene views. They translate scene, fill, stereo, parallax, volume-unit
 * and layer-type enums to and from localized display strings, and draw small point, line or region
 * preview images from a GeoStyle3D. They also convert between longitude/latitude/height and
 * globe-centred Cartesian coordinates, pick default label and chart fields for a vector dataset,
 * time fly-route stops and make layer names unique, and read or write style and image properties
 * on the different Layer3D kinds. The enum/string tables are lazily built static dictionaries
 * shared by each Get…/Get…Name pair, so a string maps back only if it equals the resource text
 * exactly. Many methods catch their own exceptions and return a fallback value, usually after
 * writing the stack trace to the application output. The image-property accessors near the end
 * instead let their errors reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using SuperMap.Data;
using SuperMap.Data.Processing;
using SuperMap.Realspace;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Holds no instance state; every member is static, and the cached dictionaries below live for
    /// the rest of the run once they are built.
    /// </summary>
    internal class _RealspaceToolkit
    {
        /// <summary>
        /// Degrees-to-radians factor, π/180: multiplying degrees by it gives radians, and dividing
        /// radians by it gives degrees, as the two coordinate conversions do.
        /// </summary>
        private static double DTOR = 0.0174532925199432956;
        /// <summary>
        /// Lazily filled caches behind the SceneFillMode3Ds, SceneStereoMode, SceneParallaxMode and
        /// VolumeUnitNames properties; each stays null until its property is first read, after
        /// which the same dictionary, holding the resource strings read at that moment, is reused
        /// by every later call.
        /// </summary>
        static Dictionary<FillMode3D, string> m_sceneFillMode3Ds = null;
        static Dictionary<StereoMode, string> m_sceneStereoMode = null;
        static Dictionary<ParallaxMode, string> m_sceneParallaxMode = null;
        static Dictionary<Unit, string> m_VolumeUnitNames = null;
        /// <summary>
        /// Keyword priority for GetDefaultLabelField: a field whose upper-cased name contains an
        /// earlier keyword wins over a field matching a later keyword, whatever the order of the
        /// fields in the table.
        /// </summary>
        static string[] g_predefineFiledNames = { "NAME", "GB", "ID", "CODE", "COVERAGE" };
  
        /// <summary>
        /// 根据不透明度大小，得到实际的要显示的颜色
        /// </summary>
        /// <param name="opacity"></param>
        /// <param name="clr"></param>
        /// <returns></returns>
        internal static Color GetColorWithOpacity(int opacity, Color clr)
        {
            // Maps a 0–100 opacity percentage to an alpha byte and keeps the RGB of clr; for
            // example 50 gives 50/100*255 = 127.5, which Math.Round (round half to even) turns
            // into 128. Values outside 0–100 give an alpha outside 0–255, which Color.FromArgb
            // rejects with an ArgumentException, and there is no catch here.
            return Color.FromArgb((int)Math.Round(opacity / 100.0 * 255), clr.R, clr.G, clr.B);
        }

        /// <summary>
        /// 根据场景类型，得到场景模式，用于显示
        /// </summary>
        /// <param name="sceneType"></param>
        /// <returns></returns>
        internal static string GetSceneModeName(SceneType sceneType)
        {
            // Stays empty for any scene type other than Globe, SPHERE and Flat, so callers get an
            // empty display name rather than an exception.
            string sceneDisplayName = "";

            try
            {
                if (sceneType == SceneType.Globe)
                {
                    sceneDisplayName = SuperMap.Desktop.Properties.RealspaceViewResources.String_SceneMode_Globe;
                }
                else
                {
                    // SPHERE and Flat share the flat display name, so the reverse lookup in
                    // GetSceneMode turns either of them into Flat.
                    if (sceneType == SceneType.SPHERE ||
                        sceneType == SceneType.Flat)
                    {
                        sceneDisplayName = SuperMap.Desktop.Properties.RealspaceViewResources.String_SceneMode_Flat;
                    }
                }
            }
            catch (System.Exception)
            {

            }
            return sceneDisplayName;
        }

        internal static SceneType GetSceneMode(string strSceneType)
        {
            // Globe is the fallback: an unmatched string returns it, and so does a null string,
            // whose Equals call throws into the empty catch.
            SceneType sceneType = SceneType.Globe;

            try
            {
                if (strSceneType.Equals(SuperMap.Desktop.Properties.RealspaceViewResources.String_SceneMode_Globe))
                {
                    sceneType = SceneType.Globe;
                }
                else if (strSceneType.Equals(SuperMap.Desktop.Properties.RealspaceViewResources.String_SceneMode_Flat))
                {
                    sceneType = SceneType.Flat;
                }
            }
            catch (System.Exception)
            {

            }
            return sceneType;
        }

        /// <summary>
        /// Built from the resource strings on first read; its three fill modes are the only values
        /// GetFillMode3DName can resolve to a name.
        /// </summary>
        private static Dictionary<FillMode3D, string> SceneFillMode3Ds
        {
            get
            {
                if (m_sceneFillMode3Ds == null)
                {
                    m_sceneFillMode3Ds = new Dictionary<FillMode3D, string>();
                    m_sceneFillMode3Ds.Add(FillMode3D.FILL, SuperMap.Desktop.Properties.RealspaceViewResources.String_FillMode3D_Fill);
                    m_sceneFillMode3Ds.Add(FillMode3D.LINE, SuperMap.Desktop.Properties.RealspaceViewResources.String_FillMode3D_Line);
                    m_sceneFillMode3Ds.Add(FillMode3D.FILLANDLINE, SuperMap.Desktop.Properties.RealspaceViewResources.String_FillMode3D_LineAndFill);
                }
                return m_sceneFillMode3Ds;
            }
        }

        internal static FillMode3D GetFillMode3D(string name)
        {
            // FILLANDLINE is returned when no display string matches name, including when name is
            // null, because kvp.Value.Equals(null) is simply false.
            FillMode3D fillMode3D = FillMode3D.FILLANDLINE;

            try
            {
                // Reverse lookup by linear scan over the cached pairs; the first exact,
                // case-sensitive match wins, which is unambiguous only while the resource strings
                // differ from each other.
                foreach (KeyValuePair<FillMode3D,string> kvp in SceneFillMode3Ds)
                {
                    if (kvp.Value.Equals(name))
                    {
                        fillMode3D = kvp.Key;
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return fillMode3D;
        }

        internal static string GetFillMode3DName(FillMode3D fillMode3D)
        {
            string name = "Unknown";
            try
            {
                // A value missing from the dictionary makes the indexer throw
                // KeyNotFoundException; the catch logs it and the method returns "Unknown".
                name = SceneFillMode3Ds[fillMode3D];
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return name;
        }

        /// <summary>
        /// Unlike the fill and volume tables this one is internal, so other classes can read the
        /// four stereo-mode pairs directly; it is built once on first access.
        /// </summary>
        internal static Dictionary<SuperMap.Realspace.StereoMode, string> SceneStereoMode
        {
            get
            {
                if (m_sceneStereoMode == null)
                {
                    m_sceneStereoMode = new Dictionary<SuperMap.Realspace.StereoMode, string>();
                    m_sceneStereoMode.Add(SuperMap.Realspace.StereoMode.ANAGLYPHIC, SuperMap.Desktop.Properties.RealspaceViewResources.String_StereoMode_ANAGLYPHIC);
                    m_sceneStereoMode.Add(SuperMap.Realspace.StereoMode.HORIZONTAL_SPLIT, SuperMap.Desktop.Properties.RealspaceViewResources.String_StereoMode_HORIZONTAL_SPLIT);
                    m_sceneStereoMode.Add(SuperMap.Realspace.StereoMode.QUAD_BUFFER, SuperMap.Desktop.Properties.RealspaceViewResources.String_StereoMode_QUAD_BUFFER);
                    m_sceneStereoMode.Add(SuperMap.Realspace.StereoMode.VERTICAL_SPLIT, SuperMap.Desktop.Properties.RealspaceViewResources.String_StereoMode_VERTICAL_SPLIT);
                }
                return m_sceneStereoMode;
            }
        }

        internal static SuperMap.Realspace.StereoMode GetStereoMode(string name)
        {
            // ANAGLYPHIC is the result when no stereo display string equals name.
            SuperMap.Realspace.StereoMode stereoMode = SuperMap.Realspace.StereoMode.ANAGLYPHIC;
            try
            {
                foreach (KeyValuePair<StereoMode, string> kvp in SceneStereoMode)
                {
                    if (kvp.Value.Equals(name))
                    {
                        stereoMode = kvp.Key;
                        break;
                    }
                }

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return stereoMode;
        }

        internal static string GetStereoModeName(SuperMap.Realspace.StereoMode stereoMode)
        {
            string name = "Unknown";
            try
            {
                // Same failure path as GetFillMode3DName: a mode that is not one of the four
                // cached keys logs a KeyNotFoundException and yields "Unknown".
                name = SceneStereoMode[stereoMode];
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return name;
        }

        /// <summary>
        /// Internal table of the two parallax modes and their display strings, shared by
        /// GetParallaxMode and GetParallaxModeName and built on first access.
        /// </summary>
        internal static Dictionary<SuperMap.Realspace.ParallaxMode, string> SceneParallaxMode
        {
            get
            {
                if (m_sceneParallaxMode == null)
                {
                    m_sceneParallaxMode = new Dictionary<SuperMap.Realspace.ParallaxMode, string>();
                    m_sceneParallaxMode.Add(SuperMap.Realspace.ParallaxMode.NEGATIVE_PARALLAX, SuperMap.Desktop.Properties.RealspaceViewResources.String_ParallaxMode_NEGATIVE_PARALLAX);
                    m_sceneParallaxMode.Add(SuperMap.Realspace.ParallaxMode.POSITIVE_PARALLAX, SuperMap.Desktop.Properties.RealspaceViewResources.String_ParallaxMode_POSITIVE_PARALLAX);
                }
                return m_sceneParallaxMode;
            }
        }

        internal static SuperMap.Realspace.ParallaxMode GetParallaxMode(string name)
        {
            // NEGATIVE_PARALLAX is the fallback for an unmatched or null name.
            SuperMap.Realspace.ParallaxMode parallaxMode = SuperMap.Realspace.ParallaxMode.NEGATIVE_PARALLAX;
            try
            {
                foreach (KeyValuePair<ParallaxMode, string> kvp in SceneParallaxMode)
                {
                    if (kvp.Value.Equals(name))
                    {
                        parallaxMode = kvp.Key;
                        break;
                    }
                }

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return parallaxMode;
        }

        internal static string GetParallaxModeName(SuperMap.Realspace.ParallaxMode parallaxMode)
        {
            string name = "Unknown";
            try
            {
                // Only NEGATIVE_PARALLAX and POSITIVE_PARALLAX are keys; any other value ends in
                // the logged catch and "Unknown".
                name = SceneParallaxMode[parallaxMode];
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return name;
        }

        /// <summary>
        /// Nine length units with their volume display strings; GetVolumeUnitType and
        /// GetVolumeUnitName use it, while ConvertArea works on the Unit values directly and never
        /// consults it.
        /// </summary>
        private static Dictionary<Unit, string> VolumeUnitNames
        {
            get
            {
                if (m_VolumeUnitNames == null)
                {
                    m_VolumeUnitNames = new Dictionary<Unit, string>();
                    m_VolumeUnitNames.Add(Unit.Millimeter, SuperMap.Desktop.Properties.RealspaceViewResources.String_Volume_Millimeter);
                    m_VolumeUnitNames.Add(Unit.Centimeter, SuperMap.Desktop.Properties.RealspaceViewResources.String_Volume_Centimeter);
                    m_VolumeUnitNames.Add(Unit.Decimeter, SuperMap.Desktop.Properties.RealspaceViewResources.String_Volume_Decimeter);
                    m_VolumeUnitNames.Add(Unit.Meter, SuperMap.Desktop.Properties.RealspaceViewResources.String_Volume_Meter);
                    m_VolumeUnitNames.Add(Unit.Kilometer, SuperMap.Desktop.Properties.RealspaceViewResources.String_Volume_Kilometer);
                    m_VolumeUnitNames.Add(Unit.Yard, SuperMap.Desktop.Properties.RealspaceViewResources.String_Volume_Yard);
                    m_VolumeUnitNames.Add(Unit.Foot, SuperMap.Desktop.Properties.RealspaceViewResources.String_Volume_Foot);
                    m_VolumeUnitNames.Add(Unit.Inch, SuperMap.Desktop.Properties.RealspaceViewResources.String_Volume_Inch);
                    m_VolumeUnitNames.Add(Unit.Mile, SuperMap.Desktop.Properties.RealspaceViewResources.String_Volume_Mile);
                }

                return m_VolumeUnitNames;
            }
        }

        internal static Unit GetVolumeUnitType(string name)
        {
            // Meter is returned when name matches none of the nine volume strings.
            Unit VolumeUnitType = Unit.Meter;
            try
            {
                foreach (KeyValuePair<Unit,string> kvp in VolumeUnitNames)
                {
                    if (kvp.Value.Equals(name))
                    {
                        VolumeUnitType = kvp.Key;
                        break;
                    }
                }

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return VolumeUnitType;
        }

        internal static int GetStopIndex(FlyManager flyManager, RouteStop stop)
        {
            // Position of the stop in the manager's current route, looked up by the stop's name
            // rather than by reference, so another stop object with the same name gives the same
            // index; -1 is kept when the lookup throws, and the exception is logged.
            int stopIndex = -1;

            try
            {
                stopIndex = flyManager.Routes.CurrentRoute.Stops.IndexOf(stop.Name);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return stopIndex;
        }

        internal static string GetVolumeUnitName(Unit unit)
        {
            string name = "Unknown";
            try
            {
                // Same indexer pattern as the other name lookups: a unit outside the nine cached
                // ones is logged and reported as "Unknown".
                name = VolumeUnitNames[unit];
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return name;
        }

        /// <summary>
        /// 将体积从一个单位换成另外一个单位的体积值
        /// </summary>
        /// <param name="srcUnit"></param>
        /// <param name="desUnit"></param>
        /// <param name="volume"></param>
        /// <returns></returns>
        internal static double ConvertArea(Unit srcUnit, Unit desUnit, double volume)
        {
            double result = volume;
            try
            {
                if (srcUnit != desUnit)
                {
                    // The numeric values of the two Unit members are treated as lengths on one
                    // scale, and volume scales with the cube of length: if srcUnit's value were 10
                    // times desUnit's, the volume would be multiplied by 10³ = 1000. Equal units
                    // skip the arithmetic and return volume unchanged.
                    result = volume * Math.Pow((double)srcUnit / (double)desUnit, 3);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        internal static Image BuildImage(DatasetType datasetType, GeoStyle3D geoStyle3D, int imageWidth, Color backColor)
        {
            // The square bitmap is created outside the try, so a non-positive imageWidth makes the
            // Bitmap constructor throw straight to the caller instead of being logged.
            Image image = new Bitmap(imageWidth, imageWidth);

            try
            {
                Graphics imageG = Graphics.FromImage(image);
                // Pen and brushes take their colours, alpha included, from the GeoStyle3D:
                // LineColor and LineWidth for outlines, FillForeColor for the region area,
                // MarkerColor for the point dot.
                Pen pen = new Pen(geoStyle3D.LineColor);
                pen.Width = (float)geoStyle3D.LineWidth;
                Brush fillBrush = new System.Drawing.SolidBrush(geoStyle3D.FillForeColor);
                Brush pointBrush = new System.Drawing.SolidBrush(geoStyle3D.MarkerColor);

                // 绘制背景色
                if (backColor.A == 0)
                {
                    // A fully transparent back colour is replaced by the system window colour, so
                    // the painted background and the colour later passed to MakeTransparent are
                    // the same opaque value.
                    backColor = System.Drawing.SystemColors.Window;
                }

                // Painting the whole square with backColor and later calling MakeTransparent with
                // that same colour leaves only the symbol opaque; any symbol pixel that happens to
                // equal backColor is keyed out as well.
                imageG.FillRectangle(new System.Drawing.SolidBrush(backColor), 0, 0, imageWidth, imageWidth);
                // Dataset types other than Point, Line and Region match no case, so the image ends
                // up as a blank, fully transparent square.
                switch (datasetType)
                {
                    // The dot is an ellipse inset by a quarter of the width on every side, i.e. a
                    // centred circle half the image wide; for imageWidth 16 it spans 4 to 12 on
                    // both axes.
                    case DatasetType.Point:
                        // 绘制点符号
                        imageG.FillEllipse(pointBrush, imageWidth / 4, imageWidth / 4, imageWidth / 2, imageWidth / 2);
                        break;
                    // Coordinates divide before they multiply, with integer division: for
                    // imageWidth 16 the zigzag points are (2,14), (6,3), (10,13), (14,2); for 20,
                    // 20/8 = 2 and 20/16 = 1, so the points are exactly the same and the zigzag is
                    // not scaled up.
                    case DatasetType.Line:
                        // 绘制线符号
                        imageG.DrawLines(pen,
                            new Point[] {new System.Drawing.Point(imageWidth/8,imageWidth/16*14),
                                new System.Drawing.Point(imageWidth/16*6,imageWidth/16*3),
                                new System.Drawing.Point(imageWidth/16*10,imageWidth/16*13),
                                new System.Drawing.Point(imageWidth/16*14,imageWidth/8)});
                        break;
                    case DatasetType.Region:
                        // A region is drawn as one five-sided shape: LINE mode draws only its
                        // outline, whose six points repeat the first to close it; FILL fills only;
                        // any other mode, such as FILLANDLINE, fills and then outlines.
                        if (geoStyle3D.FillMode == FillMode3D.LINE)
                        {
                            imageG.DrawLines(pen,
                                         new Point[] {new System.Drawing.Point(imageWidth/8,imageWidth/16*13),
                                new System.Drawing.Point(imageWidth/8,imageWidth/16*6),
                                new System.Drawing.Point(imageWidth/16*7,imageWidth/8),
                                new System.Drawing.Point(imageWidth/16*13,imageWidth/16*9),
                                new System.Drawing.Point(imageWidth/16*13,imageWidth/16*13),
                                new System.Drawing.Point(imageWidth/8,imageWidth/16*13)});

                        }
                        else if (geoStyle3D.FillMode == FillMode3D.FILL)
                        {

                            // FillPolygon closes the shape itself, so this list has five points;
                            // for imageWidth 16 they are (2,13), (2,6), (7,2), (13,9), (13,13).
                            imageG.FillPolygon(fillBrush, new Point[] {new System.Drawing.Point(imageWidth/8,imageWidth/16*13),
                                new System.Drawing.Point(imageWidth/8,imageWidth/16*6),
                                new System.Drawing.Point(imageWidth/16*7,imageWidth/8),
                                new System.Drawing.Point(imageWidth/16*13,imageWidth/16*9),
                                new System.Drawing.Point(imageWidth/16*13,imageWidth/16*13)});
                        }
                        else
                        {
                            imageG.FillPolygon(fillBrush, new Point[] {new System.Drawing.Point(imageWidth/8,imageWidth/16*13),
                                new System.Drawing.Point(imageWidth/8,imageWidth/16*6),
                                new System.Drawing.Point(imageWidth/16*7,imageWidth/8),
                                new System.Drawing.Point(imageWidth/16*13,imageWidth/16*9),
                                new System.Drawing.Point(imageWidth/16*13,imageWidth/16*13)});
                            // The outline is drawn after the fill, so it lies on top of the fill
                            // colour.
                            imageG.DrawLines(pen,
                                         new Point[] {new System.Drawing.Point(imageWidth/8,imageWidth/16*13),
                                new System.Drawing.Point(imageWidth/8,imageWidth/16*6),
                                new System.Drawing.Point(imageWidth/16*7,imageWidth/8),
                                new System.Drawing.Point(imageWidth/16*13,imageWidth/16*9),
                                new System.Drawing.Point(imageWidth/16*13,imageWidth/16*13),
                                new System.Drawing.Point(imageWidth/8,imageWidth/16*13)});
                        }

                        break;
                }
                ((Bitmap)image).MakeTransparent(backColor);
                imageG.Dispose();

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            // The bitmap is returned even when an exception interrupts drawing; it may then be
            // blank or partly painted and not yet keyed transparent.
            return image;
        }

        /// <summary>
        /// Same preview drawing as the DatasetType overload, chosen by layer style kind: PointStyle
        /// draws the dot, LineStyle the zigzag, FillStyle the region shape, and any other kind
        /// leaves a blank transparent square.
        /// </summary>
        internal static Image BuildImage(LayerStyleType styleType, GeoStyle3D geoStyle3D, int imageWidth, Color backColor)
        {
            Image image = new Bitmap(imageWidth, imageWidth);

            try
            {
                Graphics imageG = Graphics.FromImage(image);
                Pen pen = new Pen(geoStyle3D.LineColor);
                pen.Width = (float)geoStyle3D.LineWidth;
                Brush fillBrush = new System.Drawing.SolidBrush(geoStyle3D.FillForeColor);
                Brush pointBrush = new System.Drawing.SolidBrush(geoStyle3D.MarkerColor);

                // 绘制背景色
                if (backColor.A == 0)
                {
                    backColor = System.Drawing.SystemColors.Window;
                }

                imageG.FillRectangle(new System.Drawing.SolidBrush(backColor), 0, 0, imageWidth, imageWidth);
                switch (styleType)
                {
                    case LayerStyleType.PointStyle:
                        // 绘制点符号
                        imageG.FillEllipse(pointBrush, imageWidth / 4, imageWidth / 4, imageWidth / 2, imageWidth / 2);
                        break;
                    case LayerStyleType.LineStyle:
                        // 绘制线符号
                        imageG.DrawLines(pen,
                            new Point[] {new System.Drawing.Point(imageWidth/8,imageWidth/16*14),
                                new System.Drawing.Point(imageWidth/16*6,imageWidth/16*3),
                                new System.Drawing.Point(imageWidth/16*10,imageWidth/16*13),
                                new System.Drawing.Point(imageWidth/16*14,imageWidth/8)});
                        break;
                    // FillStyle follows the same FillMode rules as the Region case of the other
                    // overload: outline only, fill only, or fill with outline on top.
                    case LayerStyleType.FillStyle:
                        if (geoStyle3D.FillMode == FillMode3D.LINE)
                        {
                            imageG.DrawLines(pen,
                                         new Point[] {new System.Drawing.Point(imageWidth/8,imageWidth/16*13),
                                new System.Drawing.Point(imageWidth/8,imageWidth/16*6),
                                new System.Drawing.Point(imageWidth/16*7,imageWidth/8),
                                new System.Drawing.Point(imageWidth/16*13,imageWidth/16*9),
                                new System.Drawing.Point(imageWidth/16*13,imageWidth/16*13),
                                new System.Drawing.Point(imageWidth/8,imageWidth/16*13)});

                        }
                        else if (geoStyle3D.FillMode == FillMode3D.FILL)
                        {

                            imageG.FillPolygon(fillBrush, new Point[] {new System.Drawing.Point(imageWidth/8,imageWidth/16*13),
                                new System.Drawing.Point(imageWidth/8,imageWidth/16*6),
                                new System.Drawing.Point(imageWidth/16*7,imageWidth/8),
                                new System.Drawing.Point(imageWidth/16*13,imageWidth/16*9),
                                new System.Drawing.Point(imageWidth/16*13,imageWidth/16*13)});
                        }
                        else
                        {
                            imageG.FillPolygon(fillBrush, new Point[] {new System.Drawing.Point(imageWidth/8,imageWidth/16*13),
                                new System.Drawing.Point(imageWidth/8,imageWidth/16*6),
                                new System.Drawing.Point(imageWidth/16*7,imageWidth/8),
                                new System.Drawing.Point(imageWidth/16*13,imageWidth/16*9),
                                new System.Drawing.Point(imageWidth/16*13,imageWidth/16*13)});
                            imageG.DrawLines(pen,
                                         new Point[] {new System.Drawing.Point(imageWidth/8,imageWidth/16*13),
                                new System.Drawing.Point(imageWidth/8,imageWidth/16*6),
                                new System.Drawing.Point(imageWidth/16*7,imageWidth/8),
                                new System.Drawing.Point(imageWidth/16*13,imageWidth/16*9),
                                new System.Drawing.Point(imageWidth/16*13,imageWidth/16*13),
                                new System.Drawing.Point(imageWidth/8,imageWidth/16*13)});
                        }
                        break;
                    default:
                        break;
                }
                ((Bitmap)image).MakeTransparent(backColor);
                imageG.Dispose();

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return image;
        }

        /// <summary>
        /// Converts longitude and latitude in degrees plus a height above the sphere into
        /// globe-centred Cartesian coordinates, using 6378137 m, the WGS 84 equatorial radius, as
        /// the radius of a spherical Earth.
        /// </summary>
        internal static Point3D SphericalToCartesian(double dLongitude, double dLatitude, double dRadius)
        {
            Point3D point3D = new Point3D();
            try
            {
                // dRadius is a height, so the distance from the centre is that height plus the
                // Earth radius.
                double dFRadius = dRadius + 6378137.0;
                double dLongitude2 = dLongitude * DTOR;
                double dLatitude2 = dLatitude * DTOR;
                // Y is the polar axis and Z points at longitude 0 on the equator: dThr is the
                // radius of the latitude circle, split into X by sin(longitude) and Z by
                // cos(longitude). For example longitude 0, latitude 0, height 0 gives (0, 0,
                // 6378137); longitude 90 gives X = 6378137 and Z ≈ 0.
                double dThr = dFRadius * Math.Cos(dLatitude2);
                point3D.X = dThr * Math.Sin(dLongitude2);
                point3D.Y = dFRadius * Math.Sin(dLatitude2);
                point3D.Z = dThr * Math.Cos(dLongitude2);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return point3D;
        }

        /// <summary>
        /// Inverse of SphericalToCartesian: outputs longitude and latitude in degrees and the
        /// height above the 6378137 m sphere; all three start at 0 so they are assigned even if the
        /// conversion throws.
        /// </summary>
        internal static void CartesiaToSpherical(Point3D point3D, out double dLongitude, out double dLatitude, out double dRadius)
        {
            dLongitude = 0.0;
            dLatitude = 0.0;
            dRadius = 0.0;

            try
            {
                // X/Z is tan(longitude), so Atan recovers it between -90 and 90 degrees before the
                // sign correction below; for (0, 0, 6378137) it is 0. When Z is 0 and X is
                // positive the division gives +infinity and Atan returns π/2.
                dLongitude = Math.Atan(point3D.X / point3D.Z);
                // A point with negative Z lies in the half facing away from longitude 0, so its
                // angle is shifted by π. After this the
                // longitude is measured in radians with Z as its reference axis.
                if (point3D.Z < 0)
                {
                    dLongitude += Math.PI;
                }


                // Since Z = r·cos(lat)·cos(lon) and Y = r·sin(lat), the product cos(lon)·Y/Z
                // equals tan(lat), so Atan gives the latitude in radians; a point on the equator
                // has Y = 0 and latitude 0.
                dLatitude = Math.Atan(Math.Cos(dLongitude) * point3D.Y / point3D.Z);

                // The distance from the centre is recovered from X. This is only meaningful when X
                // is not zero, which is why the branch below falls back to the distance in the Y-Z
                // plane.
                double distance = point3D.X / (Math.Sin(dLongitude) * Math.Cos(dLatitude));
                // The angles are turned into degrees only after distance has used them, because
                // Math.Sin and Math.Cos need radians.
                dLongitude = dLongitude / DTOR;
                dLatitude = dLatitude / DTOR;
                // Worked case: for (0, 0, 6378137) X is 0, so the Y-Z branch gives sqrt(0 +
                // 6378137²) - 6378137 = 0 height.
                if (point3D.X != 0)
                {
                    dRadius = distance - 6378137.0;
                }
                else
                {
                    dRadius = Math.Sqrt(point3D.Y * point3D.Y + point3D.Z * point3D.Z) - 6378137.0;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 从当前场景获取第一个图层数据集
        /// </summary>
        public static DatasetVector GetFirstDatasetVectorFromActiveLayers(IFormScene formScene)
        {
            // A null formScene or any other failure ends in the empty catch, so the method then
            // returns null without logging.
            DatasetVector datasetVector = null;

            try
            {
                // Only Layer3DDataset items qualify, and of those the first in ActiveLayer3Ds
                // order whose dataset is a DatasetVector but not a Text dataset; other layer kinds
                // are skipped.
                foreach (Layer3D item in formScene.ActiveLayer3Ds)
                {
                    Layer3DDataset layer = item as Layer3DDataset;
                    if (layer != null && layer.Dataset is DatasetVector && layer.Dataset.Type != DatasetType.Text)
                    {
                        datasetVector = layer.Dataset as DatasetVector;
                        break;
                    }
                }

            }
            catch
            { }

            return datasetVector;
        }

        /// <summary>
        /// 从当前场景获取第一个图层数据集
        /// </summary>
        public static Layer3DDataset GetFirstLayer3DVectorFromActiveLayers(IFormScene formScene)
        {
            // Unlike the dataset variant above, this one checks formScene for null and logs
            // exceptions, and it returns the layer itself; the vector-but-not-Text filter is the
            // same.
            Layer3DDataset layer = null;

            try
            {
                if (formScene != null)
                {
                    foreach (Layer3D item in formScene.ActiveLayer3Ds)
                    {
                        Layer3DDataset itemDataset = item as Layer3DDataset;
                        if (itemDataset != null && itemDataset.Dataset is DatasetVector && itemDataset.Dataset.Type != DatasetType.Text)
                        {
                            layer = itemDataset;
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return layer;
        }

        /// <summary>
        /// 获取默认标注字段
        /// </summary>
        public static string GetDefaultLabelField(DatasetVector dataset)
        {
            // Empty string means no field passed any of the three searches below; it is also the
            // result when dataset is null, since the empty catch swallows that error.
            string fieldName = string.Empty;

            try
            {
                FieldInfos fieldInfos = dataset.FieldInfos;
                List<FieldInfo> canSetField = new List<FieldInfo>();
                List<FieldInfo> canSetField_SystemField = new List<FieldInfo>();

                // 1、是否有“NAME”
                // 2、是否有“GB”
                // 3、是否有“ID”
                // 4、是否有“CODE”
                foreach (var item in g_predefineFiledNames)
                {
                    // For each keyword, fields are tried in table order; a field qualifies if it
                    // is not a system field, is not SMUSERID (compared upper-case), its
                    // upper-cased name contains the keyword as a substring, and it has at most
                    // 3000 distinct non-null values. Substring matching means "ID" also matches a
                    // name such as PROVID. Example: with fields PROV_CODE then CITYNAME, the NAME
                    // keyword is tried first, so CITYNAME is chosen.
                    for (int i = 0; i < fieldInfos.Count; i++)
                    {
                        if (fieldInfos[i].IsSystemField == false &&
                            fieldInfos[i].Name.ToUpper().Equals("SMUSERID") == false&&
                    fieldInfos[i].Name.ToUpper().Contains(item) && ThemeUniqueItemsUnOverMax(dataset, fieldInfos[i].Name))
                        {
                            fieldName = fieldInfos[i].Name;
                            break;
                        }
                    }

                    // Stops at the first keyword that produced a field, which is what gives
                    // earlier keywords priority over later ones.
                    if (fieldName.Length > 0)
                    {
                        break;
                    }
                }

                // 1、查找一个非系统字段，且值唯一的字段名
                if (fieldName == string.Empty)
                {
                    // First fallback: the first non-system field within the distinct-value limit,
                    // in table order; SMUSERID is not excluded at this stage.
                    for (int i = 0; i < fieldInfos.Count; i++)
                    {
                        if (fieldInfos[i].IsSystemField == false && ThemeUniqueItemsUnOverMax(dataset, fieldInfos[i].Name))
                        {
                            fieldName = fieldInfos[i].Name;
                            break;
                        }
                    }

                    // Last resort: the first system field within the limit. Each candidate tested
                    // costs one distinct-value query, so a dataset with many fields can run many
                    // queries before a name is found.
                    if (fieldName.Length == 0)
                    {
                        for (int i = 0; i < fieldInfos.Count; i++)
                        {
                            // 系统字段，且值唯一的字段名
                            if (fieldInfos[i].IsSystemField == true && ThemeUniqueItemsUnOverMax(dataset, fieldInfos[i].Name))
                            {
                                fieldName = fieldInfos[i].Name;
                                break;
                            }
                        }
                    }
                }
            }
            catch
            { }

            return fieldName;
        }

        /// <summary>
        /// 获取默认进行显示的统计字段
        /// </summary>
        /// <param name="dataset"></param>
        public static FieldInfoEx GetDefaultGraphField(DatasetVector dataset)
        {            
            // Keyword priority for the chart field, tried in this order, each as a substring of
            // the upper-cased field name.
            string[] filedNames = { "VALUE", "ELEV", "AREA", "CODE", "CLASS" };            
            FieldInfoEx fiex = null;
            try
            {
                FieldInfos fieldInfos = dataset.FieldInfos;
                // heightFields collects every non-system field that matches a keyword, in the
                // order found; canSetField keeps only one field, the first eligible numeric or
                // Char field met while scanning, as a fallback.
                List<FieldInfo> heightFields = new List<FieldInfo>();
                List<FieldInfo> canSetField = new List<FieldInfo>();
                List<FieldType> canSetFieldType = new List<FieldType>();
                // 字节型 短整型 整型 单精度 双精度 字符型
                canSetFieldType.Add(FieldType.Byte);
                canSetFieldType.Add(FieldType.Int16);
                canSetFieldType.Add(FieldType.Int32);
                canSetFieldType.Add(FieldType.Single);
                canSetFieldType.Add(FieldType.Double);
                canSetFieldType.Add(FieldType.Char);
                foreach (var item in filedNames)
                {
                    // A keyword match goes into heightFields and, if it has at most 3000 distinct
                    // values, is chosen at once; otherwise continue skips the type check below, so
                    // a matching field never lands in canSetField on that pass. A field containing
                    // two keywords, such as AREA_CODE, can be added once per keyword.
                    for (int i = 0; i < fieldInfos.Count; i++)
                    {
                        if (fieldInfos[i].IsSystemField == false && fieldInfos[i].Name.ToUpper().Contains(item))
                        {
                            heightFields.Add(fieldInfos[i]);
                            if (ThemeUniqueItemsUnOverMax(dataset, fieldInfos[i].Name))
                            {
                                fiex = new FieldInfoEx(dataset, fieldInfos[i]);
                                break;
                            }
                            continue;
                        }

                        // canSetField is filled only while empty, so it holds at most one field:
                        // the first non-system, non-smuserid field of Byte, Int16, Int32, Single,
                        // Double or Char type that did not match the keyword of that pass.
                        if (canSetField.Count == 0)
                        {
                            if (fieldInfos[i].IsSystemField == false && 
                                fieldInfos[i].Name.ToLower().Equals("smuserid") == false &&
                                canSetFieldType.Contains(fieldInfos[i].Type))
                            {
                                canSetField.Add(fieldInfos[i]);
                            }
                        }
                    }

                    if (fiex != null && fiex.Name.Length > 0)
                    {
                        break;
                    }
                }

                // Fallback chain when no keyword field was within the limit: the first
                // keyword-matching field even though it is over the limit, then the stored numeric
                // field, then SmUserID if present, then the first field of any kind; with no
                // fields at all the result stays null.
                if (fiex == null)
                {
                    if (heightFields.Count > 0)
                    {
                        fiex = new FieldInfoEx(dataset, heightFields[0]);
                    }
                    else if (canSetField.Count > 0)
                    {
                        fiex = new FieldInfoEx(dataset, canSetField[0]);
                    }
                    else if (fieldInfos.IndexOf("SmUserID")!=-1)
                    {
                        fiex = new FieldInfoEx(dataset, fieldInfos["SmUserID"]);
                    }
                    else if (fieldInfos.Count > 0)
                    {
                        fiex = new FieldInfoEx(dataset, fieldInfos[0]);
                    }
                }
            }
            catch
            { }
            return fiex;
        }

        /// <summary>
        /// 属性表中，当前的表达式的唯一值是否不超过3000
        /// </summary>
        /// <param name="datasetVector"></param>
        /// <param name="expression"></param>
        /// <returns></returns>
        public static bool ThemeUniqueItemsUnOverMax(DatasetVector datasetVector, string expression)
        {
            // Starts true, so true is also what callers get when the query throws into the empty
            // catch.
            bool withinMax = true;

            Recordset recordset = null;

            try
            {
                QueryParameter pra = new QueryParameter();
                pra.CursorType = CursorType.Static;
                // The expression is inserted into both strings as given, and null values are
                // excluded before counting; for a field Name the filter reads "Name is not null"
                // and the result field "distinct Name".
                pra.AttributeFilter = string.Format("{0} is not null", expression);
                string statistic = string.Format("distinct {0}", expression);
                // Geometry is not fetched, so the query returns only the distinct attribute
                // values.
                pra.HasGeometry = false;
                pra.ResultFields = new string[1] { statistic };

                recordset = datasetVector.Query(pra);

                // The recordset has one row per distinct non-null value, so more than 3000 rows,
                // or no recordset at all, counts as over the limit; exactly 3000 still passes.
                if (recordset == null || recordset.RecordCount > 3000)
                {
                    withinMax = false;
                }
            }
            catch
            {
            }
            finally
            {
                // Released in finally so the recordset is freed on both the normal and the
                // exception path; ReleaseRecordset takes it by ref.
                CommonToolkit.ReleaseRecordset(ref recordset);
            }
            return withinMax;
        }

        /// <summary>
        /// 得到默认的文本风格
        /// </summary>
        /// <returns></returns>
        public static TextStyle GetDefaultTextStyle()
        {
            // If a setter throws, the exception is logged and the partly configured style is
            // returned; only a failing constructor leaves it null.
            TextStyle textStyle = null;
            try
            {
                textStyle = new TextStyle();
                // Default label look: RGB (0, 219, 219), fully opaque, outlined, fixed screen
                // size, anchored bottom-left, with the font name read from the resources.
                textStyle.ForeColor = System.Drawing.Color.FromArgb(0, 219, 219);
                textStyle.OpaqueRate = 100;
                textStyle.FontScale = 1.0;
                textStyle.Outline = true;
                textStyle.IsSizeFixed = true;
                textStyle.Alignment = SuperMap.Data.TextAlignment.BottomLeft;
                textStyle.FontName = SuperMap.Desktop.Properties.RealspaceViewResources.String_SongFont;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return textStyle;
        }

        /// <summary>
        /// 得到默认漫游路线风格
        /// </summary>
        /// <returns></returns>
        public static GeoStyle3D GetDefaultRouteStyle()
        {
            GeoStyle3D geoStyle3D = new GeoStyle3D();

            // Opacity 100 gives alpha 255, so the route line is a fully opaque medium purple of
            // width 2; there is no try/catch here, so errors reach the caller.
            geoStyle3D.LineColor = GetColorWithOpacity(100, Color.MediumPurple);
            geoStyle3D.LineWidth = 2;

            return geoStyle3D;
        }

        /// <summary>
        /// 得到漫游路线XML的根节点
        /// </summary>
        /// <param name="xmlFile"></param>
        /// <returns></returns>
        public static XmlNode GetRouteNodes(string xmlFile)
        {
            XmlNode node = null;
            try
            {
                XmlDocument doc = new XmlDocument();
                // With XmlResolver set to null, XmlDocument resolves no external resources, such
                // as a DTD or external entities, while loading.
                doc.XmlResolver = null;
                string strFullPathName = CommonToolkit.PathWrap.GetFullPathName(xmlFile);
                doc.Load(strFullPathName);
                // Takes the document's second child node, which is the root element when the file
                // begins with one node, such as an XML declaration, before it.
                node = doc.ChildNodes[1];
                return node;
            }
            catch
            {
                // Any failure, such as a missing file, malformed XML or a bad path, yields null
                // without logging.
                node = null;
            }

            return node;
        }

        /// <summary>
        /// 通过起始点及终点坐标，计算此两点的夹角 (逆时针) 单位：度
        /// </summary>
        /// <param name="startPoint"></param>
        /// <param name="endPoint"></param>
        /// <returns></returns>
        public static double CalculateAngle(Point2D startPoint, Point2D endPoint)
        {
            // The result is in degrees, counter-clockwise from the positive X axis, from 0 up to
            // but not including 360.
            double angle = 0.0;
            try
            {
                double dx = endPoint.X - startPoint.X;
                double dy = endPoint.Y - startPoint.Y;

                // Vertical segments avoid dividing by zero: straight up is 90 degrees, straight
                // down 270, and two identical points give 0.
                if (endPoint.X == startPoint.X)
                {
                    angle = Math.PI / 2;
                    if (endPoint.Y == startPoint.Y)
                    {
                        angle = 0.0;
                    }
                    else if (endPoint.Y < startPoint.Y)
                    {
                        angle = Math.PI * 3 / 2;
                    }
                }
                else if (endPoint.X > startPoint.X && endPoint.Y > startPoint.Y)
                {
                    // First quadrant: (0,0) to (1,1) gives Atan(1) = π/4, i.e. 45 degrees.
                    angle = Math.Atan(dy / dx);
                }
                else if (endPoint.X > startPoint.X && endPoint.Y < startPoint.Y)
                {
                    // Fourth quadrant: Atan is negative there, so adding 2π keeps the result
                    // positive; (0,0) to (1,-1) gives 2π - π/4, i.e. 315 degrees.
                    angle = Math.PI * 2 + Math.Atan(dy / dx);
                }
                else if (endPoint.X < startPoint.X && endPoint.Y <= startPoint.Y)
                {
                    // Third quadrant and the negative X axis: the <= makes (0,0) to (-1,0) give π
                    // + 0, i.e. 180 degrees, and (-1,-1) gives π + π/4, i.e. 225.
                    angle = Math.PI + Math.Atan(dy / dx);
                }
                else if (endPoint.X < startPoint.X && endPoint.Y > startPoint.Y)
                {
                    // Second quadrant: Atan(dy/dx) is negative, so (0,0) to (-1,1) gives π - π/4,
                    // i.e. 135 degrees.
                    angle = Math.PI + Math.Atan(dy / dx);
                }
                // The radian result from the branches is turned into degrees. When dx is positive
                // and dy is 0, none of the branches matches, so the result is 0.
                angle = angle * 180d / Math.PI;

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return angle;
        }

        /// <summary>
        /// 通过起始点及终点坐标，计算此两点的夹角 (逆时针) 单位：度
        /// </summary>
        /// <param name="startPointM"></param>
        /// <param name="endPointM"></param>
        /// <returns></returns>
        public static double CalculateAngle(PointM startPointM, PointM endPointM)
        {
            // M values are dropped; the angle comes from X and Y only.
            return CalculateAngle(new Point2D(startPointM.X, startPointM.Y), new Point2D(endPointM.X, endPointM.Y));
        }

        /// <summary>
        /// 通过起始点及终点坐标，计算此两点的夹角 (逆时针) 单位：度
        /// </summary>
        /// <param name="startPoint3D"></param>
        /// <param name="endPoint3D"></param>
        /// <returns></returns>
        public static double CalculateAngle(Point3D startPoint3D, Point3D endPoint3D)
        {
            // Z is ignored, so the angle is that of the segment projected onto the X-Y plane.
            return CalculateAngle(new Point2D(startPoint3D.X, startPoint3D.Y), new Point2D(endPoint3D.X, endPoint3D.Y));
        }

        /// <summary>
        /// 得到不与已有图层重名的图层名称
        /// </summary>
        /// <param name="strName"></param>
        /// <returns></returns>
        public static string GetAvailableLayer3DName(Layer3Ds layer3D, string strName)
        {
            // Each pass that still finds a clash appends to strName one more than the number after
            // the last underscore of the previous candidate. Trace with layers Road and Road_1
            // present: Road has no underscore, int.Parse("Road") fails, suffix is 0 and the
            // candidate becomes Road_1; that exists too, its tail 1 parses, so the next candidate
            // is Road_2, which is returned.
            string strNewLayerName = strName;
            try
            {
                // The loop ends because each candidate strName_k produces k+1 on the next pass, so
                // the suffix grows until IndexOf finds no layer with that name.
                while (layer3D.IndexOf(strNewLayerName) >= 0)
                {
                    string endString = strNewLayerName.Substring(strNewLayerName.LastIndexOf("_") + 1);
                    int suffix = 0;
                    // The inner catch absorbs a non-numeric tail and also the Substring error
                    // raised when the original name has no underscore, leaving suffix at whatever
                    // was parsed before the failure.
                    try
                    {
                        suffix = int.Parse(endString);
                        strNewLayerName = strName.Substring(0, strName.LastIndexOf("_"));
                    }
                    catch (System.Exception)
                    {
                    }

                    // The candidate is always rebuilt from the original strName, never from the
                    // previous candidate, so each pass replaces the earlier suffix rather than
                    // adding to it.
                    strNewLayerName = strName + "_" + (suffix + 1).ToString();
                }
            }
            catch (System.Exception ex)
            {
                // A null collection or any other failure is logged, and the last candidate, at
                // first strName itself, is returned.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return strNewLayerName;
        }

        /// <summary>
        /// 得到不与已有图层重名的图层名称
        /// </summary>
        /// <param name="strName"></param>
        /// <returns></returns>
        public static string GetAvailableLayer3DName(TerrainLayers layer3D, string strName)
        {
            // Same naming loop as the Layer3Ds overload, checked against the terrain layers
            // instead.
            string strNewLayerName = strName;
            try
            {
                while (layer3D.IndexOf(strNewLayerName) >= 0)
                {
                    string endString = strNewLayerName.Substring(strNewLayerName.LastIndexOf("_") + 1);
                    int suffix = 0;
                    try
                    {
                        suffix = int.Parse(endString);
                        strNewLayerName = strName.Substring(0, strName.LastIndexOf("_"));
                    }
                    catch (System.Exception)
                    {
                    }

                    strNewLayerName = strName + "_" + (suffix + 1).ToString();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return strNewLayerName;
        }

        /// <summary>
        /// 判断两种风格是否相同
        /// </summary>
        /// <param name="style1"></param>
        /// <param name="style2"></param>
        /// <returns></returns>
        public static bool StyleEqual(GeoStyle3D style1, GeoStyle3D style2)
        {
            bool equal = false;
            try
            {
                // Two styles count as equal when their XML serialisations are identical strings,
                // so every property written to XML takes part; a null style throws, is logged, and
                // gives false.
                equal = (style1.ToXML() == style2.ToXML());
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return equal;
        }

        /// <summary>
        /// 更新当前的风格
        /// </summary>
        /// <param name="targetStyle"></param>
        /// <param name="styleOld"></param>
        /// <param name="styleNew"></param>
        public static void UpDataStyle3D(GeoStyle3D targetStyle, GeoStyle3D styleOld, GeoStyle3D styleNew)
        {
            // For each of the fill, line and marker colours, the difference between styleOld and
            // styleNew decides what is copied from styleOld into targetStyle.
            try
            {
                // Only alpha differs: targetStyle keeps its own RGB and takes styleOld's alpha.
                // Example: old (128,255,0,0), new (255,255,0,0), target (255,0,0,255) gives target
                // (128,0,0,255).
                if (styleOld.FillForeColor.A != styleNew.FillForeColor.A && styleOld.FillForeColor.R == styleNew.FillForeColor.R
                    && styleOld.FillForeColor.G == styleNew.FillForeColor.G && styleOld.FillForeColor.B == styleNew.FillForeColor.B)
                {

                    targetStyle.FillForeColor = Color.FromArgb(styleOld.FillForeColor.A, targetStyle.FillForeColor);
                }
                else if (styleOld.FillForeColor.A == styleNew.FillForeColor.A &&
                    (styleOld.FillForeColor.R != styleNew.FillForeColor.R || styleOld.FillForeColor.G != styleNew.FillForeColor.G || styleOld.FillForeColor.B != styleNew.FillForeColor.B))
                {

                    // Only RGB differs while alpha is equal: targetStyle keeps its own alpha and
                    // takes styleOld's RGB.
                    targetStyle.FillForeColor = Color.FromArgb(targetStyle.FillForeColor.A, styleOld.FillForeColor);
                }
                else
                {
                    // Alpha and RGB both differ: styleOld's whole colour is copied; nothing
                    // differs: targetStyle is left unchanged.
                    targetStyle.FillForeColor = styleOld.FillForeColor != styleNew.FillForeColor ? styleOld.FillForeColor : targetStyle.FillForeColor;
                }

                // The line colour follows the same three cases as the fill colour.
                if (styleOld.LineColor.A != styleNew.LineColor.A && styleOld.LineColor.R == styleNew.LineColor.R
                    && styleOld.LineColor.G == styleNew.LineColor.G && styleOld.LineColor.B == styleNew.LineColor.B)
                {

                    targetStyle.LineColor = Color.FromArgb(styleOld.LineColor.A, targetStyle.LineColor);
                }
                else if (styleOld.LineColor.A == styleNew.LineColor.A &&
                    (styleOld.LineColor.R != styleNew.LineColor.R || styleOld.LineColor.G != styleNew.LineColor.G || styleOld.LineColor.B != styleNew.LineColor.B))
                {
                    targetStyle.LineColor = Color.FromArgb(targetStyle.LineColor.A, styleOld.LineColor);
                }
                else
                {
                    targetStyle.LineColor = styleOld.LineColor != styleNew.LineColor ? styleOld.LineColor : targetStyle.LineColor;
                }

                // Line width is copied from styleOld only when it differs from styleNew's.
                targetStyle.LineWidth = styleOld.LineWidth != styleNew.LineWidth ? styleOld.LineWidth : targetStyle.LineWidth;

                // The marker colour uses the same alpha-only, RGB-only and whole-colour cases.
                if (styleOld.MarkerColor.A != styleNew.MarkerColor.A && styleOld.MarkerColor.R == styleNew.MarkerColor.R
                    && styleOld.MarkerColor.G == styleNew.MarkerColor.G && styleOld.MarkerColor.B == styleNew.MarkerColor.B)
                {
                    targetStyle.MarkerColor = Color.FromArgb(styleOld.MarkerColor.A, targetStyle.MarkerColor);
                }
                else if (styleOld.MarkerColor.A == styleNew.MarkerColor.A &&
                    (styleOld.MarkerColor.R != styleNew.MarkerColor.R || styleOld.MarkerColor.G != styleNew.MarkerColor.G || styleOld.MarkerColor.B != styleNew.MarkerColor.B))
                {
                    targetStyle.MarkerColor = Color.FromArgb(targetStyle.MarkerColor.A, styleOld.MarkerColor);
                }
                else
                {
                    targetStyle.MarkerColor = styleOld.MarkerColor != styleNew.MarkerColor ? styleOld.MarkerColor : targetStyle.MarkerColor;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 是否含有相同的Route名称
        /// </summary>
        /// <param name="flyManager"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool IsContaintSceneRouteName(FlyManager flyManager, string name)
        {
            bool isContainted = false;

            try
            {
                // Names are compared with ordinal, case-sensitive string equality and the first
                // match ends the scan; a null flyManager is logged and reported as false.
                if (flyManager.Routes.Count > 0)
                {
                    foreach (SuperMap.Realspace.Route route in flyManager.Routes)
                    {
                        if (route.Name == name)
                        {
                            isContainted = true;
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return isContainted;
        }

        /// <summary>
        /// 是否含有相同的RouteStop名称
        /// </summary>
        /// <param name="route"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool IsContaintRouteStopName(SuperMap.Realspace.Route route, string name)
        {
            bool isContainted = false;

            try
            {
                // Same case-sensitive name scan over the route's stops; a null route is logged and
                // yields false.
                if (route.Stops.Count > 0)
                {
                    foreach (SuperMap.Realspace.RouteStop stop in route.Stops)
                    {
                        if (stop.Name == name)
                        {
                            isContainted = true;
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return isContainted;
        }

        /// <summary>
        /// 得到Strip的运行时间
        /// </summary>
        /// <param name="route"></param>
        /// <param name="stop"></param>
        /// <returns></returns>
        public static double GetStopTime(Route route, RouteStop stop)
        {
            // Start time of stop within the route: the sum of the times of the stops before it,
            // with the stop found by name.
            double stopTime = 0;
            try
            {
                for (int i = 0; i < route.Stops.Count; i++)
                {
                    RouteStop tmpstop = route.Stops[i];
                    // The target is located by name, so the first stop with the same name ends the
                    // sum, even if it is a different object.
                    if (tmpstop.Name.Equals(stop.Name))
                    {
                        break;
                    }

                    // Excluded stops add nothing. A POSTION stop adds its Duration plus WaitTime;
                    // any other mode adds Duration plus RotationDuration. Example: A (POSTION,
                    // Duration 5, WaitTime 2), B excluded, C (other mode, Duration 3,
                    // RotationDuration 1), then D: the time for D is 7 + 4 = 11.
                    if (tmpstop.IsExcluded == false)
                    {
                        if (tmpstop.Mode == StopMode.POSTION)
                        {
                            // The route's last stop adds nothing; the loop only gets that far when
                            // stop's name is absent from the route, and then the result is the
                            // total of every non-excluded stop except the last.
                            if (i != (route.Stops.Count - 1))
                            {
                                stopTime = stopTime + tmpstop.Duration + tmpstop.WaitTime;
                            }
                        }
                        else
                        {
                            if (i != (route.Stops.Count - 1))
                            {
                                stopTime = stopTime + tmpstop.Duration + tmpstop.RotationDuration;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return stopTime;
        }

        /// <summary>
        /// 得到当前Stop Time
        /// </summary>
        /// <param name="route"></param>
        /// <param name="stop"></param>
        /// <returns></returns>
        public static double GetCurrentStopTime(Route route, RouteStop stop)
        {
            double stopTime = 0;
            try
            {
                // Time taken by this one stop, using the same mode rule as GetStopTime; the
                // route's last stop, identified by name, gives 0. Unlike GetStopTime, IsExcluded
                // is not consulted here.
                if (route.Stops.IndexOf(stop.Name) != route.Stops.Count - 1)
                {
                    if (stop.Mode == StopMode.POSTION)
                    {
                        stopTime = stopTime + stop.Duration + stop.WaitTime;
                    }
                    else
                    {
                        stopTime = stopTime + stop.Duration + stop.RotationDuration;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return stopTime;
        }

        /// <summary>
        /// 根据图层中文类型得到枚举值
        /// </summary>
        /// <param name="strLayer3DType"></param>
        /// <returns></returns>
        public static Layer3DType GetLayer3DType(string strLayer3DType)
        {
            // Dataset is the fallback for an unmatched string, and for a null one whose Equals
            // call throws into the logging catch.
            Layer3DType layer3DType = Layer3DType.Dataset;

            try
            {
                if (strLayer3DType.Equals(SuperMap.Desktop.Properties.RealspaceViewResources.String_Layer3DType_Dataset))
                {
                    layer3DType = Layer3DType.Dataset;
                }
                else if (strLayer3DType.Equals(SuperMap.Desktop.Properties.RealspaceViewResources.String_Layer3DType_Map))
                {
                    layer3DType = Layer3DType.Map;
                }
                else if (strLayer3DType.Equals(SuperMap.Desktop.Properties.RealspaceViewResources.String_Layer3DType_KML))
                {
                    layer3DType = Layer3DType.KML;
                }
                else if (strLayer3DType.Equals(SuperMap.Desktop.Properties.RealspaceViewResources.String_Layer3DType_ImageFile))
                {
                    layer3DType = Layer3DType.ImageFile;
                }
                else if (strLayer3DType.Equals(SuperMap.Desktop.Properties.RealspaceViewResources.String_Layer3DType_ModelAndVectorFile))
                {
                    // The combined model-and-vector-file string maps back to VectorFile only,
                    // although GetLayer3DTypeString also produces it for GeoScene, so a GeoScene
                    // name comes back as VectorFile.
                    layer3DType = Layer3DType.VectorFile;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return layer3DType;
        }

        public static string GetLayer3DTypeString(Layer3DType layer3DType)
        {
            // Layer types with no branch here, such as GroupLayer or CityBuilding, give an empty
            // string.
            string strlayer3DType = string.Empty;
            try
            {
                if (layer3DType == Layer3DType.Dataset)
                {
                    strlayer3DType = SuperMap.Desktop.Properties.RealspaceViewResources.String_Layer3DType_Dataset;
                }
                else if (layer3DType == Layer3DType.Map)
                {
                    strlayer3DType = SuperMap.Desktop.Properties.RealspaceViewResources.String_Layer3DType_Map;
                }
                else if (layer3DType == Layer3DType.KML)
                {
                    strlayer3DType = SuperMap.Desktop.Properties.RealspaceViewResources.String_Layer3DType_KML;
                }
                else if (layer3DType == Layer3DType.ImageFile)
                {
                    strlayer3DType = SuperMap.Desktop.Properties.RealspaceViewResources.String_Layer3DType_ImageFile;
                }
                else if (layer3DType == Layer3DType.GeoScene || layer3DType == Layer3DType.VectorFile)
                {
                    strlayer3DType = SuperMap.Desktop.Properties.RealspaceViewResources.String_Layer3DType_ModelAndVectorFile;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return strlayer3DType;
        }

        /// <summary>
        /// 判断是否为3D点符号
        /// </summary>
        /// <param name="style3d"></param>
        /// <returns></returns>
        public static bool IsSymbolMarker3D(GeoStyle3D style3d)
        {
            // False for a null style; otherwise the marker symbol ID is looked up in the active
            // workspace's marker library, and only a SymbolMarker3D result counts. There is no
            // catch, so errors from the lookup reach the caller.
            bool bIsSymbolMarker3D = false;
            if (style3d != null)
            {
                int nMarkerSymbolIDValue = style3d.MarkerSymbolID;
                Symbol symbolCur = Application.ActiveApplication.Workspace.Resources.MarkerLibrary.FindSymbol(nMarkerSymbolIDValue);

                if (symbolCur is SymbolMarker3D)
                {
                    bIsSymbolMarker3D = true;
                }
            }
            return bIsSymbolMarker3D;
        }


        /// <summary>
        /// 从图层中得到风格，新增的要素可以通过此风格创建
        /// </summary>
        /// <param name="layer3D"></param>
        /// <returns></returns>
        public static GeoStyle3D GetGeoStyle3DFromLayer3D(Layer3D layer3D)
        {
            // Null is returned for a null layer and for any layer that is neither a vector dataset
            // layer nor a vector-file layer.
            GeoStyle3D geoStyle = null;
            try
            {
                if (layer3D != null)
                {
                    Layer3DDataset layerDataset = layer3D as Layer3DDataset;
                    if (layerDataset != null &&
                        layerDataset.AdditionalSetting != null
                        && layerDataset.AdditionalSetting.Type == Layer3DSettingType.VECTOR)
                    {
                        // 三维点图层风格不对，修改三维图层的风格时（包含渲染），使用第一个要素的风格
                        if (layerDataset.Dataset.Type == DatasetType.PointZ)
                        {                      
                            // Point-Z layers scan records in order, skipping geometries that are
                            // not 3D; the first 3D geometry ends the scan, giving its Style3D if
                            // it has one and a new default GeoStyle3D if not.
                            Recordset recordset = null;
                            recordset = (layer3D as Layer3DDataset).Dataset.AsDatasetVector().GetRecordset(false, CursorType.Static);
                            if (recordset != null)
                            {
                                Geometry geo = null;
                                while (recordset.IsEOF == false)
                                {
                                    geo = recordset.GetGeometry();
                                    if (geo is Geometry3D)
                                    {
                                        if ((geo as Geometry3D).Style3D != null)
                                        {
                                            // The style is cloned before ReleaseGeometry is called
                                            // on the geometry it came from.
                                            geoStyle = (geo as Geometry3D).Style3D.Clone();
                                            CommonToolkit.ReleaseGeometry(ref geo);
                                            break;
                                        }
                                        else
                                        {
                                            geoStyle = new GeoStyle3D();
                                            break;
                                        }
                                    }

                                    CommonToolkit.ReleaseGeometry(ref geo);
                                    recordset.MoveNext();
                                }

                                CommonToolkit.ReleaseRecordset(ref recordset);
                            }

                            // With no records, or no 3D geometry among them, the style of the
                            // layer's vector setting is used through the GeoStyle3D copy
                            // constructor.
                            if (geoStyle == null)
                            {
                                geoStyle = new GeoStyle3D((layerDataset.AdditionalSetting as Layer3DSettingVector).Style); 
                            }
                        }
                        else
                        {
                            // Other vector dataset layers take a new GeoStyle3D built from the
                            // vector setting's style.
                            geoStyle = new GeoStyle3D((((layer3D as Layer3DDataset).AdditionalSetting) as Layer3DSettingVector).Style);
                        }                                            
                    }
                    else if (layer3D.Type == Layer3DType.VectorFile)
                    {
                        Layer3DVectorFile layer3dFile = layer3D as Layer3DVectorFile;
                        geoStyle = new GeoStyle3D((layer3dFile.AdditionalSetting as Layer3DSettingVector).Style);
                        // For vector-file layers the value built on the previous line is replaced,
                        // and the result is the layer's own Style property.
                        geoStyle = layer3dFile.Style;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return geoStyle;
        }

        /// <summary>
        /// Applies geoStyle3D as the vector setting's style of a vector dataset layer, or as the
        /// Style of a vector-file layer; other layers are left unchanged, and errors are logged.
        /// </summary>
        public static void SetGeoStyle3DForLayer3D(Layer3D layer3D,GeoStyle3D geoStyle3D)
        {
            try
            {
                if (layer3D != null)
                {
                    Layer3DDataset layerDataset = layer3D as Layer3DDataset;
                    // For vector dataset layers, ExtendedHeight and BottomAltitude of the current
                    // setting style are set to 0 before geoStyle3D replaces that style; UpdateData
                    // runs only in this branch, after the assignment.
                    if (layerDataset != null &&
                        layerDataset.AdditionalSetting != null
                        && layerDataset.AdditionalSetting.Type == Layer3DSettingType.VECTOR)
                    {
                        (((layerDataset).AdditionalSetting) as Layer3DSettingVector).Style.ExtendedHeight = 0;
                        (((layerDataset).AdditionalSetting) as Layer3DSettingVector).Style.BottomAltitude = 0;

                        (((layerDataset).AdditionalSetting) as Layer3DSettingVector).Style = geoStyle3D;
                        layer3D.UpdateData();
                    }
                    else if (layer3D.Type == Layer3DType.VectorFile)
                    {
                        Layer3DVectorFile layer3dFile = layer3D as Layer3DVectorFile;
                        layer3dFile.Style = geoStyle3D;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public static DesktopLayer3DType GetDesktopLayer3DType(Layer3D layer3D)
        {
            // None is returned for a null layer, for a dataset layer whose setting is not vector,
            // image or grid, and for any layer type not listed below.
            DesktopLayer3DType type = DesktopLayer3DType.None;
            try
            {
                if (layer3D != null)
                {
                    if (layer3D.Type == Layer3DType.Dataset)
                    {
                        Layer3DDataset layer = layer3D as Layer3DDataset;
                        // A dataset layer with a null AdditionalSetting throws here; the catch
                        // logs it and the result stays None.
                        if (layer.AdditionalSetting.Type == Layer3DSettingType.VECTOR)
                        {
                            type = DesktopLayer3DType.Vector;
                        }
                        else if (layer.AdditionalSetting.Type == Layer3DSettingType.IMAGE || layer.AdditionalSetting.Type == Layer3DSettingType.GRID)
                        {
                            type = DesktopLayer3DType.ImageAndGrid;
                        }
                    }
                    else if (layer3D.Type == Layer3DType.ImageFile || layer3D.Type == Layer3DType.Map)
                    {
                        type = DesktopLayer3DType.ImageAndGrid;
                    }
                    else if (layer3D.Type == Layer3DType.KML || layer3D.Type == Layer3DType.GroupLayer)
                    {
                        type = DesktopLayer3DType.Normal;
                    }
                    else if (layer3D.Type == Layer3DType.GeoScene || layer3D.Type == Layer3DType.VectorFile)
                    {
                        type = DesktopLayer3DType.Vector;
                    }
                    else if (layer3D.Type == Layer3DType.CityBuilding)
                    {
                        type = DesktopLayer3DType.OSGB;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return type;
        }

        /// <summary>
        /// 各个图层的属性设置
        /// </summary>
        /// <param name="layer3D"></param>
        /// <param name="propertyName"></param>
        /// <param name="value"></param>
        public static void SetLayerImageProperty(Layer3D layer3D, string propertyName, object value)
        {
            // There is no try/catch: an unknown property name or unsupported layer throws
            // ArgumentException to the caller, and value must be boxed as exactly the property's
            // type (bool, Color or int), since each cast is an unboxing that throws
            // InvalidCastException otherwise, for example with a boxed long for OpaqueRate.
            if (layer3D.Type == Layer3DType.ImageFile)
            {
                Layer3DImageFile layer3DImageFile = layer3D as Layer3DImageFile;
                switch (propertyName)
                {
                    case "IsTransparent":
                        layer3DImageFile.IsTransparent = (bool)value;
                        break;
                    case "TransparentColor":
                        layer3DImageFile.TransparentColor = (Color)value;
                        break;
                    case "TransparentColorTolerance":
                        layer3DImageFile.TransparentColorTolerance = (int)value;
                        break;
                    case "OpaqueRate":
                        layer3DImageFile.OpaqueRate = (int)value;
                        break;
                    case "RenderingWithMultiResolution":
                        layer3DImageFile.RenderingWithMultiResolution = (bool)value;
                        break;
                    default:
                        // Each supported layer kind accepts the same five property names; any
                        // other name is rejected here.
                        throw (new ArgumentException("the parameter is not correct!", propertyName));
                }
            }
            else if (layer3D.Type == Layer3DType.Map)
            {
                Layer3DMap layer3DMap = layer3D as Layer3DMap;
                switch (propertyName)
                {
                    case "OpaqueRate":
                        layer3DMap.OpaqueRate = (int)value;
                        break;
                    case "IsTransparent":
                        layer3DMap.IsTransparent = (bool)value;
                        break;
                    case "TransparentColor":
                        layer3DMap.TransparentColor = (Color)value;
                        break;
                    case "TransparentColorTolerance":
                        layer3DMap.TransparentColorTolerance = (int)value;
                        break;
                    case "RenderingWithMultiResolution":
                        layer3DMap.RenderingWithMultiResolution = (bool)value;
                        break;
                    default:
                        throw (new ArgumentException("the parameter is not correct!", propertyName));
                }
            }
            else if (layer3D.Type == Layer3DType.Dataset && (layer3D as Layer3DDataset).Dataset.Type == DatasetType.Image)
            {

                // Image dataset layers keep these properties on their AdditionalSetting; if that
                // setting is not a Layer3DSettingImage the as-cast yields null and the first
                // property access throws NullReferenceException.
                Layer3DDataset layer3DDataset = layer3D as Layer3DDataset;
                Layer3DSettingImage layerImageSetting = layer3DDataset.AdditionalSetting as Layer3DSettingImage;
                switch (propertyName)
                {
                    case "RenderingWithMultiResolution":
                        layerImageSetting.RenderingWithMultiResolution = (bool)value;
                        break;
                    case "IsTransparent":
                        layerImageSetting.IsTransparent = (bool)value;
                        break;
                    case "TransparentColor":
                        layerImageSetting.TransparentColor = (Color)value;
                        break;
                    case "TransparentColorTolerance":
                        layerImageSetting.TransparentColorTolerance = (int)value;
                        break;
                    case "OpaqueRate":
                        layerImageSetting.OpaqueRate = (int)value;
                        break;
                    default:
                        throw (new ArgumentException("the parameter is not correct!", propertyName));
                }
            }
            else if (layer3D.Type == Layer3DType.Dataset && (layer3D as Layer3DDataset).Dataset.Type == DatasetType.Grid)
            {
                Layer3DDataset layer3DDataset = layer3D as Layer3DDataset;
                Layer3DSettingGrid layer3DGrid = layer3DDataset.AdditionalSetting as Layer3DSettingGrid;
                switch (propertyName)
                {
                    case "RenderingWithMultiResolution":
                        layer3DGrid.RenderingWithMultiResolution = (bool)value;
                        break;
                    case "IsTransparent":
                        layer3DGrid.IsTransparent = (bool)value;
                        break;
                    case "TransparentColor":
                        layer3DGrid.TransparentColor = (Color)value;
                        break;
                    case "TransparentColorTolerance":
                        layer3DGrid.TransparentColorTolerance = (int)value;
                        break;
                    case "OpaqueRate":
                        layer3DGrid.OpaqueRate = (int)value;
                        break;
                    default:
                        throw (new ArgumentException("the parameter is not correct!", "propertyName"));
                }
            }
            else
            {
                // Only image-file, map, image-dataset and grid-dataset layers are handled; any
                // other layer, vector datasets included, ends here.
                throw (new ArgumentException("the parameter is not correct!", "layer3D"));
            }
        }

        public static object GetLayerImageProperty(Layer3D layer3D, string propertyName)
        {
            // Getter counterpart of SetLayerImageProperty with the same layer kinds, property
            // names and exceptions; values come back boxed, so callers cast them to bool, Color or
            // int.
            object result = null;
            if (layer3D.Type == Layer3DType.ImageFile)
            {
                Layer3DImageFile layer3DImageFile = layer3D as Layer3DImageFile;
                switch (propertyName)
                {
                    case "IsTransparent":
                        result = layer3DImageFile.IsTransparent;
                        break;
                    case "TransparentColor":
                        result = layer3DImageFile.TransparentColor;
                        break;
                    case "TransparentColorTolerance":
                        result = layer3DImageFile.TransparentColorTolerance;
                        break;
                    case "OpaqueRate":
                        result = layer3DImageFile.OpaqueRate;
                        break;
                    case "RenderingWithMultiResolution":
                        result = layer3DImageFile.RenderingWithMultiResolution;
                        break;
                    default:
                        throw (new ArgumentException("the parameter is not correct!", propertyName));
                }
            }
            else if (layer3D.Type == Layer3DType.Map)
            {
                Layer3DMap layer3DMap = layer3D as Layer3DMap;
                switch (propertyName)
                {
                    case "OpaqueRate":
                        result = layer3DMap.OpaqueRate;
                        break;
                    case "IsTransparent":
                        result = layer3DMap.IsTransparent;
                        break;
                    case "TransparentColor":
                        result = layer3DMap.TransparentColor;
                        break;
                    case "TransparentColorTolerance":
                        result = layer3DMap.TransparentColorTolerance;
                        break;
                    case "RenderingWithMultiResolution":
                        result = layer3DMap.RenderingWithMultiResolution;
                        break;
                    default:
                        throw (new ArgumentException("the parameter is not correct!", propertyName));
                }
            }
            else if (layer3D.Type == Layer3DType.Dataset && (layer3D as Layer3DDataset).Dataset.Type == DatasetType.Image)
            {

                Layer3DDataset layer3DDataset = layer3D as Layer3DDataset;
                Layer3DSettingImage layerImageSetting = layer3DDataset.AdditionalSetting as Layer3DSettingImage;
                switch (propertyName)
                {
                    case "RenderingWithMultiResolution":
                        result = layerImageSetting.RenderingWithMultiResolution;
                        break;
                    case "IsTransparent":
                        result = layerImageSetting.IsTransparent;
                        break;
                    case "TransparentColor":
                        result = layerImageSetting.TransparentColor;
                        break;
                    case "TransparentColorTolerance":
                        result = layerImageSetting.TransparentColorTolerance;
                        break;
                    case "OpaqueRate":
                        result = layerImageSetting.OpaqueRate;
                        break;
                    default:
                        throw (new ArgumentException("the parameter is not correct!", propertyName));
                }
            }
            else if (layer3D.Type == Layer3DType.Dataset && (layer3D as Layer3DDataset).Dataset.Type == DatasetType.Grid)
            {
                Layer3DDataset layer3DDataset = layer3D as Layer3DDataset;
                Layer3DSettingGrid layer3DGrid = layer3DDataset.AdditionalSetting as Layer3DSettingGrid;
                switch (propertyName)
                {
                    case "RenderingWithMultiResolution":
                        result = layer3DGrid.RenderingWithMultiResolution;
                        break;
                    case "IsTransparent":
                        result = layer3DGrid.IsTransparent;
                        break;
                    case "TransparentColor":
                        result = layer3DGrid.TransparentColor;
                        break;
                    case "TransparentColorTolerance":
                        result = layer3DGrid.TransparentColorTolerance;
                        break;
                    case "OpaqueRate":
                        result = layer3DGrid.OpaqueRate;
                        break;
                    default:
                        throw (new ArgumentException("the parameter is not correct!", "propertyName"));
                }
            }
            else
            {
                throw (new ArgumentException("the parameter is not correct!", "layer3D"));
            }

            return result;
        }

        public static bool SuportSketchMode(Layer3D layer3D)
        {
            // Sketch mode is reported for vector-file layers holding MODEL data and for dataset
            // layers whose dataset is CAD; a null layer3D throws on the first check.
            bool canSuport = false;

            if (layer3D.Type == Layer3DType.VectorFile)
            {
                if ((layer3D as Layer3DVectorFile).DataType == Layer3DVectorFileDataType.MODEL)
                {
                    canSuport = true;
                }
            }
            else if (layer3D as Layer3DDataset != null && (layer3D as Layer3DDataset).Dataset.Type == DatasetType.CAD)
            {
                canSuport = true;
            }

            return canSuport;
        }

        /// <summary>
        /// 图层样式是否能修改
        /// </summary>
        /// <param name="layer3D"></param>
        /// <returns></returns>
        public static bool IsLayer3DSurpportStyleButton(Layer3D layer3D, ref GeoStyle3D geoStyle)
        {
            // Forwards to the full overload with a throwaway _SymbolType, so the caller gets only
            // the yes/no answer and the style.
            _SymbolType symbolType = default(_SymbolType);
            return IsLayer3DSurpportStyleButton(layer3D, ref symbolType, ref geoStyle);
        }

        /// <summary>
        /// 图层样式是否能修改
        /// </summary>
        /// <param name="layer3D"></param>
        /// <returns></returns>
        public static bool IsLayer3DSurpportStyleButton(Layer3D layer3D, ref _SymbolType symbolType, ref GeoStyle3D geoStyle)
        {
            bool bCanSupport = false;

            Layer3DDataset layer3dDataset = layer3D as Layer3DDataset;
            Layer3DVectorFile layer3dFile = layer3D as Layer3DVectorFile;
            // Dataset layers qualify only with a vector setting and no theme; vector-file layers
            // only with POINT, LINE or REGION data. A null layer fails both tests and gives false.
            bool bCanSupportDataset = (layer3dDataset != null && (layer3dDataset.AdditionalSetting is Layer3DSettingVector) && layer3dDataset.Theme == null);
            bool bCanSupportFile = (layer3dFile != null && (layer3dFile.DataType == Layer3DVectorFileDataType.POINT ||
               layer3dFile.DataType == Layer3DVectorFileDataType.LINE ||
               layer3dFile.DataType == Layer3DVectorFileDataType.REGION));
            bCanSupport = bCanSupportDataset || bCanSupportFile;

            Layer3DSettingVector geoStyle3DSetting = null;

            if (bCanSupportDataset)
            {
                geoStyle3DSetting = layer3dDataset.AdditionalSetting as Layer3DSettingVector;
                int datasetDimension = CommonToolkit.DatasetWrap.GetDatasetDimension(layer3dDataset.Dataset.Type);
                // Dimension 0, 1 and 2 map to points, lines and regions; any other dimension value
                // is treated as regions.
                switch (datasetDimension)
                {
                    case 0:
                        symbolType = _SymbolType.Points;
                        break;
                    case 1:
                        symbolType = _SymbolType.Lines;
                        break;
                    case 2:
                        symbolType = _SymbolType.Regions;
                        break;
                    default:
                        symbolType = _SymbolType.Regions;
                        break;
                }
            }
            else if (bCanSupportFile)
            {
                geoStyle3DSetting = layer3dFile.AdditionalSetting as Layer3DSettingVector;
                switch (layer3dFile.DataType)
                {
                    case Layer3DVectorFileDataType.POINT:
                        symbolType = _SymbolType.Points;
                        break;
                    case Layer3DVectorFileDataType.LINE:
                        symbolType = _SymbolType.Lines;
                        break;
                    case Layer3DVectorFileDataType.REGION:
                        symbolType = _SymbolType.Regions;
                        break;
                    default:
                        symbolType = _SymbolType.Regions;
                        break;
                }
            }
            // geoStyle becomes the setting's Style property, or null when the layer is
            // unsupported; symbolType keeps the value the caller passed in that case.
            geoStyle = (geoStyle3DSetting == null) ? null : geoStyle3DSetting.Style;

            return bCanSupport;
        }

        /// <summary>
        /// 比较两个GeoStyle3D风格是否一致
        /// </summary>
        /// <param name="style1"></param>
        /// <param name="style2"></param>
        /// <returns></returns>
        public static bool IsStyle3DTheSame(GeoStyle3D style1, GeoStyle3D style2)
        {
            bool isTheTheSame = false;
            // ReferenceEquals is also true when both are null, which counts as the same; a single
            // null gives false.
            if (ReferenceEquals(style1, style2))
            {
                isTheTheSame = true;
            }
            else if (style1 != null && style2 != null)
            {
                // Property-by-property comparison with ==; every listed property must match, and
                // properties not listed here are not compared.
                isTheTheSame = style1.AltitudeMode == style2.AltitudeMode
                    && style1.BottomAltitude == style2.BottomAltitude
                    && style1.ExtendedHeight == style2.ExtendedHeight
                    && style1.FillBackColor == style2.FillBackColor
                    && style1.FillForeColor == style2.FillForeColor
                    && style1.FillGradientAngle == style2.FillGradientAngle
                    && style1.FillGradientMode == style2.FillGradientMode
                    && style1.FillGradientOffsetRatioX == style2.FillGradientOffsetRatioX
                    && style1.FillGradientOffsetRatioY == style2.FillGradientOffsetRatioY
                    && style1.FillMode == style2.FillMode
                    && style1.FillSymbolID == style2.FillSymbolID
                    && style1.IsFiletEnabled == style2.IsFiletEnabled
                    && style1.IsMarker3D == style2.IsMarker3D
                    && style1.IsMarkerSizeFixed == style2.IsMarkerSizeFixed
                    && style1.IsTessellated == style2.IsTessellated
                    && style1.LineColor == style2.LineColor
                    && style1.LineSymbolID == style2.LineSymbolID
                    && style1.LineWidth == style2.LineWidth
                    && style1.Marker3DRotateX == style2.Marker3DRotateX
                    && style1.Marker3DRotateY == style2.Marker3DRotateY
                    && style1.Marker3DRotateZ == style2.Marker3DRotateZ
                    && style1.Marker3DScaleX == style2.Marker3DScaleX
                    && style1.Marker3DScaleY == style2.Marker3DScaleY
                    && style1.Marker3DScaleZ == style2.Marker3DScaleZ
                    && style1.MarkerAnchorPoint == style2.MarkerAnchorPoint
                    && style1.MarkerBillboardMode == style2.MarkerBillboardMode
                    && style1.MarkerColor == style2.MarkerColor
                    && style1.MarkerFile == style2.MarkerFile
                    && style1.MarkerScale == style2.MarkerScale
                    && style1.MarkerSize == style2.MarkerSize
                    && style1.MarkerSymbolID == style2.MarkerSymbolID
                    && style1.SideTextureFiles == style2.SideTextureFiles
                    && style1.TextureRepeatMode == style2.TextureRepeatMode
                    && style1.TilingU == style2.TilingU
                    && style1.TilingV == style2.TilingV
                    && style1.TopTextureFile == style2.TopTextureFile
                    && style1.TopTextureRepeatMode == style2.TopTextureRepeatMode
                    && style1.TopTilingU == style2.TopTilingU
                    && style1.TopTilingV == style2.TopTilingV
                    && style1.TubeSides == style2.TubeSides;
                    
            }
            return isTheTheSame;
        }

        /// <summary>
        /// 判断图层是否支持显示阴影
        /// </summary>
        /// <param name="layer3D"></param>
        /// <returns></returns>
        public static bool IsLayer3DSurpportShadow(Layer3D layer3D)
        {
            bool isSupport = false;
            if (layer3D != null)
            {
                // Dataset layers support shadows unless the dataset is text, grid, grid
                // collection, image or image collection; KML, GeoScene, VectorFile and
                // CityBuilding layers return true; any other layer type, or a null layer, gives
                // false.
                if (layer3D.Type == Layer3DType.Dataset)
                {
                    if ((layer3D as Layer3DDataset).Dataset.Type != DatasetType.Text
                        && (layer3D as Layer3DDataset).Dataset.Type != DatasetType.Grid
                        && (layer3D as Layer3DDataset).Dataset.Type != DatasetType.GridCollection
                        && (layer3D as Layer3DDataset).Dataset.Type != DatasetType.Image
                        && (layer3D as Layer3DDataset).Dataset.Type != DatasetType.ImageCollection)
                    {
                        isSupport = true;
                    }
                }
                else if (layer3D.Type == Layer3DType.KML ||
                    layer3D.Type == Layer3DType.GeoScene ||
                    layer3D.Type == Layer3DType.VectorFile ||
                    layer3D.Type == Layer3DType.CityBuilding)
                {
                    isSupport = true;
                }
            }
            return isSupport;
        }
    }
}
