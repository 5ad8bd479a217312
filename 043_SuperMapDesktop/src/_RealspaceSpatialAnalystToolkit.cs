/*
 * Static helpers for the 3D spatial analysis UI. They map analysis types and names to localized
 * captions and instance names, find the dock bar's control container, and build color dictionaries
 * from color schemes. They also convert sightline point roles to and from text, and
 * inverse-project 3D regions and lines. Each method catches its exceptions, writes the stack trace
 * to the output, and returns what it has so far: an empty string, null, SightlinePointType.Null,
 * or a partly filled result.
 */
namespace SuperMap.Desktop
{
    using SuperMap.Data;
    using SuperMap.Desktop.UI;

    /// <summary>
    /// 三维空间分析工具类
    /// </summary>
    internal static class _RealspaceSpatialAnalystToolkit
    {
        /// <summary>
        /// 通过分析名获取三维空间分析名本地化
        /// </summary>
        public static string GetRealspaceSpatialAnalystNameByType(RealspaceSpatialAnalystType currentType)
        {
            string analystName = string.Empty;
            try
            {
                // Nine analysis types have a case. Any other value returns string.Empty.
                switch (currentType)
                {
                    case RealspaceSpatialAnalystType.Slope:
                        analystName = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalystType_Slop;
                        break;
                    case RealspaceSpatialAnalystType.ViewShed:
                        analystName = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalystType_Viewshed3D;
                        break;
                    case RealspaceSpatialAnalystType.ViewShedDynamic:
                        analystName = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalystType_Viewshed3DDynamic;
                        break;
                    case RealspaceSpatialAnalystType.ContourMap:
                        analystName = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalystType_ContourMap;
                        break;
                    case RealspaceSpatialAnalystType.Flood:
                        analystName = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalystType_Flood;
                        break;
                    case RealspaceSpatialAnalystType.SightLine:
                        analystName = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalystType_Sightline;
                        break;
                    case RealspaceSpatialAnalystType.SkyLine:
                        analystName = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalystType_Skyline;
                        break;
                    case RealspaceSpatialAnalystType.Shadow:
                        analystName = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalystType_Shadow;
                        break;
                    case RealspaceSpatialAnalystType.Profile:
                        analystName = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalystType_Profile;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return analystName;
        }

        /// <summary>
        /// 通过分析名获取三维空间分析实例名，使多次执行分析命名不重复
        /// </summary>
        public static string GetRealspaceSpatialAnalystInstanceNameByType(RealspaceSpatialAnalystType currentType)
        {
            string analystInstanceName = string.Empty;
            try
            {
                // The returned text is one fixed resource string per type. Any numbering that
                // keeps repeated runs apart is not done in this method.
                switch (currentType)
                {
                    case RealspaceSpatialAnalystType.Slope:
                        analystInstanceName = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_SlopInstanceName;
                        break;
                    case RealspaceSpatialAnalystType.ViewShed:
                        analystInstanceName = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_ViewshedInstanceName;
                        break;
                    case RealspaceSpatialAnalystType.ViewShedDynamic:
                        analystInstanceName = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_ViewshedDynamicInstanceName;
                        break;
                    case RealspaceSpatialAnalystType.ContourMap:
                        analystInstanceName = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_ContourMapInstanceName;
                        break;
                    case RealspaceSpatialAnalystType.Flood:
                        analystInstanceName = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_FloodInstanceName;
                        break;
                    case RealspaceSpatialAnalystType.SightLine:
                        analystInstanceName = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_SightlineInstanceName;
                        break;
                    case RealspaceSpatialAnalystType.SkyLine:
                        analystInstanceName = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_SkylineInstanceName;
                        break;
                    case RealspaceSpatialAnalystType.Shadow:
                        analystInstanceName = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_ShadowInstanceName;
                        break;
                    case RealspaceSpatialAnalystType.Profile:
                        analystInstanceName = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_ProfileInstanceName;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return analystInstanceName;
        }

        /// <summary>
        /// 通过分析名获本地化分析名
        /// </summary>
        public static string GetRealspaceSpatialAnalystCaptionByName(string analystName)
        {
            string caption = string.Empty;
            try
            {
                // Names are matched as exact, case-sensitive strings, and a null name matches no
                // case and returns string.Empty. For the nine listed types, passing the enum
                // member name gives the same caption as GetRealspaceSpatialAnalystNameByType.
                // "SightLineNew" shares the sightline caption.
                switch (analystName)
                {
                    case "Slope":
                        caption = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalystType_Slop;
                        break;
                    case "ViewShed":
                        caption = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalystType_Viewshed3D;
                        break;
                    case "ViewShedDynamic":
                        caption = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalystType_Viewshed3DDynamic;
                        break;
                    case "ContourMap":
                        caption = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalystType_ContourMap;
                        break;
                    case "Flood":
                        caption = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalystType_Flood;
                        break;
                    case "SightLine":
                    case "SightLineNew":
                        caption = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalystType_Sightline;
                        break;
                    case "SkyLine":
                        caption = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalystType_Skyline;
                        break;
                    case "Shadow":
                        caption = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalystType_Shadow;
                        break;
                    case "Profile":
                        caption = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalystType_Profile;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return caption;
        }

        /// <summary>
        /// 获取三维空间分析DockBar中的控件容器
        /// </summary>
        public static RealspaceSpatialAnalystControlsContainer GetRealspaceSpatialAnalystContainer()
        {
            RealspaceSpatialAnalystControlsContainer realspaceSpatialAnalystControlsContainer = null;
            try
            {
                IDockBar dockbar = Application.ActiveApplication.MainForm.DockBarManager[typeof(RealspaceSpatialAnalystControlsContainer)];
                // The result is null when no dock bar is registered, or when its control is not a
                // RealspaceSpatialAnalystControlsContainer.
                if (dockbar != null)
                {
                    realspaceSpatialAnalystControlsContainer = dockbar.Control as RealspaceSpatialAnalystControlsContainer;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return realspaceSpatialAnalystControlsContainer;
        }

        /// <summary>
        /// 获取通过配色方案渲染后的着色字典
        /// </summary>
        public static ColorDictionary GetDefaultDicTableByScheme(ColorScheme colorScheme)
        {
            ColorDictionary colorDicTable = new ColorDictionary();
            try
            {
                Colors otherColors = colorScheme.MakeColors(90);

                // Maps the 90 scheme colors to the keys 100, 200, … 9000. Key 100 gets color 0 and
                // key 9000 gets color 89.
                for (int i = 1; i <= 90; i++)
                {
                    colorDicTable[i * 100] = otherColors[i - 1];
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return colorDicTable;
        }

        /// <summary>
        /// 获取通过配色方案渲染后的着色字典
        /// </summary>
        public static ColorDictionary GetColorDicTableByScheme(ColorDictionary colorDicTable, ColorScheme colorScheme)
        {
            // The dictionary passed in is recolored and returned as the same object, so the
            // caller's dictionary changes too.
            ColorDictionary dictionary = colorDicTable;
            try
            {
                // The scheme makes exactly as many colors as there are entries, and index assigns
                // them one per key in the order Keys() returns the keys.
                Colors otherColors = colorScheme.MakeColors(dictionary.Count);
                int index = 0;
                double itemKey;
                foreach (var item in dictionary.Keys())
                {
                    itemKey = (double)item;
                    dictionary[itemKey] = otherColors[index];
                    index++;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return dictionary;
        }

        /// <summary>
        /// 通过视线分析视点类型获取显示本地化名称
        /// </summary>
        public static string GetStrBySightlinePointType(SightlinePointType pointType)
        {
            // Any type other than TargetPoint, including Null, gets the view-point label.
            string pointTypeName = Properties.SpatialAnalystResources.String_RealSpaceSpatialAnalyst_Sightline_ViewPoint;
            if (pointType == SightlinePointType.TargetPoint)
            {
                pointTypeName = Properties.SpatialAnalystResources.String_RealSpaceSpatialAnalyst_Sightline_TargetPoint;
            }
            return pointTypeName;
        }

        /// <summary>
        /// 通过视线分析视点类型本地化名称获取视线分析视点类型
        /// </summary>
        public static SightlinePointType GetSightlinePointTypeByName(string strRole)
        {
            SightlinePointType sighlinePointType = SightlinePointType.Null;
            try
            {
                // Accepts either the localized label, compared exactly and case-sensitively, or
                // the English word, compared ignoring case. A null strRole throws inside the try,
                // so the method logs it and returns Null, as it does for unrecognized text.
                if (strRole.Equals(Properties.SpatialAnalystResources.String_RealSpaceSpatialAnalyst_Sightline_ViewPoint) ||
                    strRole.Equals("ViewPoint", System.StringComparison.CurrentCultureIgnoreCase))
                {
                    sighlinePointType = SightlinePointType.ViewPoint;
                }
                else if (strRole.Equals(Properties.SpatialAnalystResources.String_RealSpaceSpatialAnalyst_Sightline_TargetPoint) ||
                    strRole.Equals("TargetPoint", System.StringComparison.CurrentCultureIgnoreCase))
                {
                    sighlinePointType = SightlinePointType.TargetPoint;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return sighlinePointType;
        }

        /// <summary>
        /// 投影变换Area3D
        /// </summary>
        public static GeoRegion3D TranslateGeoRegion3D(GeoRegion3D srcGeoRegion3D, PrjCoordSys prjCoordSys)
        {
            GeoRegion3D desGeoRegion3D = new GeoRegion3D();
            try
            {
                System.Collections.Generic.List<double> vaList = new System.Collections.Generic.List<double>();
                System.Collections.Generic.List<Point2Ds> vPart2ds = new System.Collections.Generic.List<Point2Ds>();
                // Each part is split into 2D points for projection. The Z values go into one flat
                // list, in the same order across all parts.
                for (int soureParIndex = 0; soureParIndex < srcGeoRegion3D.PartCount; soureParIndex++)
                {
                    Point2Ds points = new Point2Ds();
                    for (int sourePointIndex = 0; sourePointIndex < srcGeoRegion3D[soureParIndex].Count; sourePointIndex++)
                    {
                        points.Add(new Point2D(srcGeoRegion3D[soureParIndex][sourePointIndex].X, srcGeoRegion3D[soureParIndex][sourePointIndex].Y));
                        vaList.Add(srcGeoRegion3D[soureParIndex][sourePointIndex].Z);
                    }
                    vPart2ds.Add(points);
                }

                int pointIndex = 0;
                for (int i = 0; i < vPart2ds.Count; i++)
                {
                    // The points are read back from vPart2ds[i] after the call to Inverse. Z is
                    // taken from vaList, so it passes through unchanged.
                    CoordSysTranslator.Inverse(vPart2ds[i], prjCoordSys);
                    Point3Ds points = new Point3Ds();
                    for (int j = 0; j < vPart2ds[i].Count; j++)
                    {
                        points.Add(new Point3D(vPart2ds[i][j].X, vPart2ds[i][j].Y, vaList[pointIndex]));
                        // pointIndex runs across all parts, so the k-th point overall gets the
                        // k-th Z. With parts of 3 and 4 points, the second part uses entries 3 to
                        // 6.
                        pointIndex++;
                    }
                    desGeoRegion3D.AddPart(points);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // If a step fails, the region returned holds only the parts added before the failure.
            return desGeoRegion3D;
        }

        /// <summary>
        /// 投影变换Line3D
        /// </summary>
        public static GeoLine3D TranslateGeoLine3D(GeoLine3D srcGeoLine3D, PrjCoordSys prjCoordSys)
        {
            // Mirrors TranslateGeoRegion3D for lines: the X and Y of each part are
            // inverse-projected, each point's Z is kept in order, and on failure the line returned
            // holds only the parts added before it.
            GeoLine3D desGeoLine3D = new GeoLine3D();
            try
            {
                System.Collections.Generic.List<double> vaList = new System.Collections.Generic.List<double>();
                System.Collections.Generic.List<Point2Ds> vPart2ds = new System.Collections.Generic.List<Point2Ds>();
                for (int soureParIndex = 0; soureParIndex < srcGeoLine3D.PartCount; soureParIndex++)
                {
                    Point2Ds points = new Point2Ds();
                    for (int sourePointIndex = 0; sourePointIndex < srcGeoLine3D[soureParIndex].Count; sourePointIndex++)
                    {
                        points.Add(new Point2D(srcGeoLine3D[soureParIndex][sourePointIndex].X, srcGeoLine3D[soureParIndex][sourePointIndex].Y));
                        vaList.Add(srcGeoLine3D[soureParIndex][sourePointIndex].Z);
                    }
                    vPart2ds.Add(points);
                }

                int pointIndex = 0;
                for (int i = 0; i < vPart2ds.Count; i++)
                {
                    CoordSysTranslator.Inverse(vPart2ds[i], prjCoordSys);
                    Point3Ds points = new Point3Ds();
                    for (int j = 0; j < vPart2ds[i].Count; j++)
                    {
                        points.Add(new Point3D(vPart2ds[i][j].X, vPart2ds[i][j].Y, vaList[pointIndex]));
                        pointIndex++;
                    }
                    desGeoLine3D.AddPart(points);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return desGeoLine3D;
        }
    }
}
