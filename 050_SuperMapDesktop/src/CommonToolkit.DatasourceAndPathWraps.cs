/*
 * Static helpers nested in CommonToolkit that pick style colors, convert text sizes between font
 * units and map or layout units, format and resolve file paths, classify datasources by engine
 * family, build file-dialog filter strings, map workspace types and altitude modes to display
 * names, and merge chart symbol files into the workspace symbol libraries. DatasourceWrap caches
 * engine lists from SuperMap.Data.Environment.CurrentLoadedEngineInfos: type arrays in its static
 * constructor, and the file-engine list on the first GetLoadedFileEngines call.
 * BuildFileEngineFilter produces the FileEngineInfo array that BuildLoadedFileEngineFilter turns
 * into one filter string. Most methods catch exceptions, write the stack trace to the active
 * application's Output, and return a default value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SuperMap.Data;
using Janus.Windows.UI.Dock;
using SuperMap.Mapping;
using System.Drawing;
using System.Security;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.Sql;
using System.Data;
using System.Security.Permissions;
using System.Windows.Forms;
using SuperMap.Data.Conversion;

using SuperMap.Desktop.Properties;
using SuperMap.Layout;
using SuperMap.Realspace;
using SuperMap.UI;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 公共的帮助类
    /// </summary>
    internal partial class CommonToolkit
    {
        #region internal class GeoStyleWrap

        /// <summary>
        /// 地物样式相关的包装类
        /// </summary>
        internal static partial class GeoStyleWrap
        {
            /// <summary>
            /// 填充样式的填充颜色, 随机生成一个颜色, 文本样式背景也使用这个颜色
            /// </summary>
            /// <value>Color</value>
            internal static Color FillColor
            {
                // Cycles through FillColors in order rather than drawing at random: with five
                // entries, successive reads return entries 0, 1, 2, 3, 4, 0, 1 and so on. Each
                // read advances the shared static index m_fillNum, so reading the property changes
                // what the next read returns.
                get
                {
                    Color color = Color.Tomato;
                    // The wrap check comes before the read rather than after the increment, so the
                    // index is pulled back into range lazily on the read that would otherwise run
                    // past the end.
                    if (m_fillNum >= FillColors.Length)
                    {
                        m_fillNum = 0;
                    }
                    color = FillColors[m_fillNum];
                    // Incremented after the read so the next caller gets the following entry; the
                    // counter is kept between calls and is never reset except by the wrap above.
                    m_fillNum++;

                    return color;
                }
            }

            /// <summary>
            /// 线样式的颜色, 随机生成一个颜色, 点样式和文本样式的颜色也可以使用这个颜色
            /// </summary>
            /// <value>Color</value>
            internal static Color LineColor
            {
                // Each read draws a new color, so two reads in a row normally differ; cache the
                // value when the same color is needed twice.
                get
                {
                    return GetRandomLineColor();
                }
            }

            /// <summary>
            /// 生成随机的线的颜色
            /// </summary>
            /// <returns>Color</returns>
            private static Color GetRandomLineColor()
            {
                // Tomato is the fallback returned only when building the random color throws; the
                // exception is logged and the caller still gets a usable color.
                Color lineColor = Color.Tomato;

                try
                {
                    // One Random instance is created lazily and reused. Reusing it matters because
                    // Random objects created in quick succession can get the same time-based seed
                    // and then produce the same sequence of colors.
                    if (m_random == null)
                    {
                        m_random = new System.Random();
                    }

                    // Next excludes its upper bound, so hue is 0 to 359, the second argument is
                    // 30/240 to 99/240 (0.125 to 0.4125) and the third is 75/240 to 119/240
                    // (0.3125 to about 0.496). For example, draws of 200, 60 and 96 give
                    // ColorHSV(200, 0.25, 0.4).
                    UI.ColorHSV colorhsv = new SuperMap.Desktop.UI.ColorHSV(m_random.Next(0, 360), m_random.Next(30, 100) / 240.0,
                        m_random.Next(75, 120) / 240.0);
                    lineColor = colorhsv.ToColor();
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

                return lineColor;
            }
        }

        #endregion

        #region interal class FontWrap

        /// <summary>
        /// 字体相关的帮助类
        /// </summary>
        internal static class FontWrap
        {
            /// <summary>
            /// 文本的字体大小转换为地图框的高度, 通过在地图框中建立一个点的区域, 在通过转换的坐标转换计算而得
            /// </summary>
            /// <param name="fontSize">字体大小</param>
            /// <param name="mapObject">地图窗口</param>
            /// <param name="isSizeFixed">字体大小是否固定</param>
            /// <returns>double 字体高度</returns>
            internal static double FontSizeToMapHeight(double fontSize, object mapObject, bool isSizeFixed)
            {
                // Starts at zero, so the method can only return zero if the very first division
                // fails; any later exception returns the value computed so far.
                double mapHeight = 0.0;

                try
                {
                    //默认情况下 1磅=2.83毫米
                    mapHeight = fontSize / 2.83;

                    // With a fixed size the result is just the point value scaled by the constant,
                    // with no map or layout transform: a font size of 28.3 gives 10.
                    if (isSizeFixed)
                    {
                        mapHeight = fontSize / 2.83;
                    }
                    else
                    {
                        // For a size that scales with the view, the height is treated as a logical
                        // distance. Both (h, h) and the origin are converted and their Y values
                        // subtracted, which cancels any offset in the transform and leaves only
                        // its scale. Math.Abs keeps the result positive whichever way the Y axis
                        // points.
                        double height = fontSize / 2.83;
                        Point2D near2DPoint = new Point2D(height, height);
                        Point2D originPoint = new Point2D(0, 0);
                        Point2D nearPoint = new Point2D();
                        Point2D originpoint = new Point2D();

                        // When mapObject is neither a Map nor a MapLayout, neither branch runs and
                        // the plain fontSize / 2.83 value is returned. Example: if one logical
                        // unit is 0.5 map units, a font size of 28.3 gives h = 10 and a map height
                        // of 5.
                        Map map = mapObject as Map;
                        if (map != null)
                        {
                            nearPoint = map.LogicalToMap(near2DPoint);
                            originpoint = map.LogicalToMap(originPoint);

                            mapHeight = Math.Abs(nearPoint.Y - originpoint.Y);
                        }

                        // Same conversion for a layout, using layout coordinates instead of map
                        // coordinates.
                        MapLayout mapLayout = mapObject as MapLayout;
                        if (mapLayout != null)
                        {
                            nearPoint = mapLayout.LogicalToLayout(near2DPoint);
                            originpoint = mapLayout.LogicalToLayout(originPoint);

                            mapHeight = Math.Abs(nearPoint.Y - originpoint.Y);
                        }
                    }
                }
                catch
                {
                    // ignore
                }

                // A failing conversion call is swallowed, so the caller receives the unscaled
                // fontSize / 2.83 value instead of an error.
                return mapHeight;
            }

            /// <summary>
            /// 地图高度转换为字体大小, 通过高度换算出矩形框, 再转换为地图坐标算出大小
            /// </summary>
            /// <param name="mapHeight">地图高度</param>
            /// <param name="mapObject">地图窗口</param>
            /// <param name="isSizeFixed">是否固定字体大小</param>
            /// <returns>double 字体高度</returns>
            internal static double MapHeightToFontSize(double mapHeight, object mapObject, bool isSizeFixed)
            {
                // Inverse of FontSizeToMapHeight: the 2.83 factor is applied before the transform,
                // and the map-to-logical direction undoes the other method's scale.
                double fontHeight = 0.0;

                try
                {
                    fontHeight = mapHeight * 2.83; ;
                    // Fixed sizes only multiply: a map height of 10 gives 28.3.
                    if (isSizeFixed)
                    {
                        fontHeight = mapHeight * 2.83;
                    }
                    else
                    {
                        // Round trip with the scale of 0.5 map units per logical unit: a map
                        // height of 5 becomes 14.15, and converting (14.15, 14.15) to logical
                        // doubles it to 28.3, the font size that produced 5 in
                        // FontSizeToMapHeight.
                        double height = mapHeight * 2.83;
                        Point2D near2DPoint = new Point2D(height, height);
                        Point2D originPoint = new Point2D(0, 0);
                        Point2D nearPoint = new Point2D();
                        Point2D originpoint = new Point2D();

                        Map map = mapObject as Map;
                        if (map != null)
                        {
                            nearPoint = map.MapToLogical(near2DPoint);
                            originpoint = map.MapToLogical(originPoint);

                            fontHeight = Math.Abs(nearPoint.Y - originpoint.Y);
                        }

                        // A layout object uses layout-to-logical conversion; an object of any
                        // other type keeps mapHeight * 2.83.
                        MapLayout mapLayout = mapObject as MapLayout;
                        if (mapLayout != null)
                        {
                            nearPoint = mapLayout.LayoutToLogical(near2DPoint);
                            originpoint = mapLayout.LayoutToLogical(originPoint);

                            fontHeight = Math.Abs(nearPoint.Y - originpoint.Y);
                        }
                    }
                }
                catch
                {
                    // ignore
                }

                return fontHeight;
            }

            /// <summary>
            /// 地图宽度转换为字体宽度
            /// </summary>
            /// <param name="mapWidth">地图宽度</param>
            /// <param name="mapObject">地图控件</param>
            /// <param name="isSizeFixed">是否固定</param>
            /// <returns>double 文本宽度</returns>
            internal static double MapWidthToFontWidth(double mapWidth, object mapObject, bool isSizeFixed)
            {
                // Unlike the height conversions there is no 2.83 factor here, so a fixed size
                // returns mapWidth unchanged and on failure the unchanged width is returned.
                double fontWidth = 0.0;

                try
                {
                    fontWidth = mapWidth;
                    if (!isSizeFixed)
                    {
                        // Uses the X difference of the two converted points. With 0.5 map units
                        // per logical unit, a map width of 2 becomes a font width of 4, which
                        // FontWidthToMapWidth turns back into 2.
                        Point2D near2DPoint = new Point2D(mapWidth, mapWidth);
                        Point2D originPoint = new Point2D(0, 0);
                        Point2D nearPoint = new Point2D();
                        Point2D originpoint = new Point2D();

                        Map map = mapObject as Map;
                        if (map != null)
                        {
                            nearPoint = map.MapToLogical(near2DPoint);
                            originpoint = map.MapToLogical(originPoint);

                            fontWidth = Math.Abs(nearPoint.X - originpoint.X);
                        }

                        // Layout branch of the same conversion; an object that is neither a Map
                        // nor a MapLayout keeps the input width.
                        MapLayout mapLayout = mapObject as MapLayout;
                        if (mapLayout != null)
                        {
                            nearPoint = mapLayout.LayoutToLogical(near2DPoint);
                            originpoint = mapLayout.LayoutToLogical(originPoint);

                            fontWidth = Math.Abs(nearPoint.X - originpoint.X);
                        }
                    }
                }
                catch
                {
                    // ignore
                }

                return fontWidth;
            }

            /// <summary>
            /// 文本大小转换为地图宽度
            /// </summary>
            /// <param name="fontWidth">文本宽度</param>
            /// <param name="mapObject">地图控件</param>
            /// <param name="isSizeFixed">是否固定</param>
            /// <returns>double mapWidth</returns>
            internal static double FontWidthToMapWidth(double fontWidth, object mapObject, bool isSizeFixed)
            {
                // Inverse of MapWidthToFontWidth: logical width to map or layout width, with the
                // same X-difference method and no 2.83 factor.
                double mapWidth = 0.0;

                try
                {
                    mapWidth = fontWidth;
                    if (!isSizeFixed)
                    {
                        Point2D near2DPoint = new Point2D(fontWidth, fontWidth);
                        Point2D originPoint = new Point2D(0, 0);
                        Point2D nearPoint = new Point2D();
                        Point2D originpoint = new Point2D();

                        Map map = mapObject as Map;
                        if (map != null)
                        {
                            // Converting the origin as well as (w, w) and subtracting cancels the
                            // transform's offset, so only its scale affects the width.
                            nearPoint = map.LogicalToMap(near2DPoint);
                            originpoint = map.LogicalToMap(originPoint);
                            mapWidth = Math.Abs(nearPoint.X - originpoint.X);
                        }

                        MapLayout mapLayout = mapObject as MapLayout;
                        if (mapLayout != null)
                        {
                            nearPoint = mapLayout.LogicalToLayout(near2DPoint);
                            originpoint = mapLayout.LogicalToLayout(originPoint);
                            mapWidth = Math.Abs(nearPoint.X - originpoint.X);
                        }
                    }
                }
                catch
                {
                    // ignore
                }

                return mapWidth;
            }
        }

        #endregion
        
        #region interal class FilePathConverterWrap

        /// <summary>
        /// 文件路径类相关的帮助类
        /// </summary>
        internal static class FilePathConverterWrap
        {
            /// <summary>
            /// 得到文件名
            /// </summary>
            /// <param name="filePath">文件路径</param>
            /// <returns>string</returns>
            internal static string GetFileName(string filePath)
            {
                // Returns only the last path segment, extension included: "C:\\Data\\a.smwu" gives
                // "a.smwu".
                return Path.GetFileName(filePath);
            }

            /// <summary>
            /// 得到最近文件所显示的路径信息
            /// </summary>
            /// <param name="filePath">文件路径</param>
            /// <returns>string</returns>
            internal static string GetRecentFilePath(string filePath)
            {
                // Turns both kinds of separator into " > " for display in the recent-files list:
                // "C:\\Data/a.smwu" becomes "C: >  > Data > a.smwu" only if separators are
                // doubled, and otherwise "C: > Data > a.smwu". A null path throws
                // NullReferenceException, because no exception is caught here.
                string recentFilePath = filePath.Replace("/", " > ");
                recentFilePath = recentFilePath.Replace("\\", " > ");

                return recentFilePath;
            }
        }
        #endregion
        
        #region internal class DatasourceWrap

        /// <summary>
        /// 数据源相关的包装类
        /// </summary>
        internal static class DatasourceWrap
        {
            #region Internal Members
            // 当前系统的DataTable
            private static DataTable m_CurrentDataTable;//当前系统的DataTable

            // 当前已经加载的所有文件型数据引擎
            private static List<EngineInfo> m_loadedFileEngines = null;

            /// <summary>
            /// Filled once by Initialize from the static constructor, one array per engine family.
            /// IsWebDatasource reads m_webEngineTypes, and these arrays stay null if engine
            /// enumeration fails on the first run.
            /// </summary>
            private static EngineType[] m_fileEngineTypes;
            private static EngineType[] m_databaseEngineTypes;
            private static EngineType[] m_webEngineTypes;

            #endregion

            #region Internal Properties
            /// <summary>
            /// 获取当前系统的DataTable
            /// </summary>
            /// <returns></returns>
            internal static DataTable CurrentDataTable
            {
                // The getter runs the SQL Server instance enumeration only on the first read, or
                // after null has been assigned through the setter. That enumeration is a network
                // query and can take noticeable time.
                get
                {
                    if (m_CurrentDataTable == null)
                    {
                        GetCurrentDataTable();
                    }
                    return m_CurrentDataTable;
                }
                set
                {
                    m_CurrentDataTable = value;
                }
            }
            #endregion
            #region internal methods
            /// <summary>
            /// Runs once, before the first use of any DatasourceWrap member, so the per-family
            /// engine arrays reflect the engines loaded at that moment.
            /// </summary>
            static DatasourceWrap()
            {
                Initialize();
            }
            /// <summary>
            /// 得到当前系统的DataTable
            /// </summary>
            internal static void GetCurrentDataTable()
            {
                // Always replaces the cached table, so calling this directly refreshes
                // CurrentDataTable even when a table is already cached.
                SqlDataSourceEnumerator enumerator = SqlDataSourceEnumerator.Instance;
                m_CurrentDataTable = enumerator.GetDataSources();
            }

            /// <summary>
            /// 判断文件型数据引擎的后缀名是否正确
            /// </summary>
            /// <param name="fileExt">文件后缀名</param>
            /// <returns>bool</returns>
            internal static bool IsSuportedFileEngineExt(string fileExt)
            {
                // Matching ignores letter case only. fileExt must otherwise be written the same
                // way as the entries in each engine's SupportExtensions, for example with or
                // without a leading dot.
                bool isSupported = false;
                EngineInfo[] loadedFileEngines = GetLoadedFileEngines();
                if (loadedFileEngines != null)
                {
                    foreach (EngineInfo fileEngine in loadedFileEngines)
                    {
                        foreach (string fileExtItem in fileEngine.SupportExtensions)
                        {
                            if (string.Compare(fileExt, fileExtItem, true) == 0)
                            {
                                isSupported = true;
                                // Leaves the inner loop on the first match, and the check below
                                // then leaves the outer loop, so the search stops at the first
                                // engine that lists the extension.
                                break;
                            }
                        }
                        if (isSupported)
                        {
                            break;
                        }
                    }
                }

                return isSupported;
            }

            /// <summary>
            /// 得到当前已经加载的所有文件型数据引擎
            /// </summary>
            /// <returns>EngineInfo[]</returns>
            internal static EngineInfo[] GetLoadedFileEngines()
            {
                // The file-engine list is built on the first call and never rebuilt, so engines
                // loaded later are not reflected. It is built independently of Initialize.
                EngineInfo[] loadedFileEnigens = null;
                if (m_loadedFileEngines == null)
                {
                    m_loadedFileEngines = new List<EngineInfo>();
                    foreach (EngineInfo engineInfo in SuperMap.Data.Environment.CurrentLoadedEngineInfos)
                    {
                        if (engineInfo.EngineFamily == EngineFamilyType.File)
                        {
                            m_loadedFileEngines.Add(engineInfo);
                        }
                    }
                }
                try
                {
                    // ToArray returns a new array on each call, so callers can reorder or change
                    // the returned array without touching the cache; null is returned only if this
                    // copy throws.
                    loadedFileEnigens = m_loadedFileEngines.ToArray();
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

                return loadedFileEnigens;
            }
            /// <summary>
            /// 初始化加载型的引擎
            /// </summary>
            internal static void Initialize()
            {
                // Engines are sorted into file, database and web families; engines in any other
                // family are left out of all three arrays.
                List<EngineType> fileEngineTypes = new List<EngineType>();
                List<EngineType> databaseEngineTypes = new List<EngineType>();
                List<EngineType> webEngineTypes = new List<EngineType>();

                try
                {
                    foreach (EngineInfo engineinfo in SuperMap.Data.Environment.CurrentLoadedEngineInfos)
                    {
                        if (engineinfo.EngineFamily == EngineFamilyType.File)
                        {
                            fileEngineTypes.Add(engineinfo.Type);
                        }
                        else if (engineinfo.EngineFamily == EngineFamilyType.Database)
                        {
                            databaseEngineTypes.Add(engineinfo.Type);
                        }
                        else if (engineinfo.EngineFamily == EngineFamilyType.Web)
                        {
                            webEngineTypes.Add(engineinfo.Type);
                        }

                    }
                    // The fields are assigned only after the loop finishes, so if enumeration
                    // throws partway through, they keep their previous values, which are null on
                    // the first run.
                    m_fileEngineTypes = fileEngineTypes.ToArray();
                    m_databaseEngineTypes = databaseEngineTypes.ToArray();
                    m_webEngineTypes = webEngineTypes.ToArray();
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
            /// <summary>
            /// 判断数据源是否为文件数据源
            /// </summary>
            /// <param name="datasource">数据源</param>
            /// <returns>bool</returns>
            internal static bool IsFileDatasource(Datasource datasource)
            {
                // Compares the datasource's engine type against the cached file engines. A null
                // datasource makes the comparison throw, and the silent catch turns that into
                // false.
                bool result = false;

                try
                {
                    // 比较数据引擎
                    EngineInfo[] fileEngines = GetLoadedFileEngines();
                    if (fileEngines != null)
                    {
                        foreach (EngineInfo engineInfo in fileEngines)
                        {
                            if (engineInfo.Type == datasource.EngineType)
                            {
                                result = true;
                                break;
                            }
                        }
                    }
                }
                catch
                {
                    // ignore
                }

                return result;
            }
            /// <summary>
            /// 判断数据引擎是否为网络数据源的引擎
            /// </summary>
            /// <param name="engineType">数据引擎类型</param>
            /// <returns>bool</returns>
            internal static bool IsWebDatasource(EngineType engineType)
            {
                // A linear search of the web engine array built by Initialize. If that array is
                // null, the exception is logged and the method returns false.
                bool result = false;

                try
                {
                    for (int i = 0; i < m_webEngineTypes.Length; i++)
                    {
                        if (m_webEngineTypes[i] == engineType)
                        {
                            result = true;
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return result;
            }

            /// <summary>
            /// 关闭内存数据源
            /// </summary>
            internal static void CloseMemoryDatasource()
            {
                // The index advances only when the datasource at that position is kept. Closing a
                // datasource shifts the later ones down, so the same index is checked again. For
                // [A(memory), B, C(memory)], A is closed with i still 0, B is kept so i becomes 1,
                // and C is then closed, leaving one datasource.
                int i = 0;
                while (i < Application.ActiveApplication.Workspace.Datasources.Count)
                {
                    Datasource datasource = Application.ActiveApplication.Workspace.Datasources[i];
                    // The match here is exact and case-sensitive, and there is no try block, so an
                    // exception from Close or a null Server reaches the caller.
                    if (datasource.ConnectionInfo.Server.Equals(":memory:"))
                    {
                        Application.ActiveApplication.Workspace.Datasources.Close(datasource.Alias);
                    }
                    else
                    {
                        i++;
                    }
                }
            }

            /// <summary>
            /// 判断工作空间下面是否有内存数据源
            /// </summary>
            /// <param name="workspace">工作空间</param>
            /// <returns>bool</returns>
            internal static bool IsContianMemoryDatasource(Workspace workspace)
            {
                // Stops at the first datasource whose server matches ":memory:" in any letter
                // case.
                bool result = false;

                try
                {
                    foreach (Datasource item in workspace.Datasources)
                    {
                        if (item.ConnectionInfo.Server.Equals(":memory:", StringComparison.OrdinalIgnoreCase))
                        {
                            result = true;
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return result;
            }

            /// <summary>
            /// 获取工作空间下面的内存数据源
            /// </summary>
            /// <param name="workspace">工作空间</param>
            /// <returns>List<string></returns>
            internal static string[] GetMemoryDatasources(Workspace workspace)
            {
                // Aliases come out in the workspace's datasource order. On an exception, the
                // aliases collected so far are still returned, and an empty array means none
                // matched.
                List<string> aliases = new List<string>();

                try
                {
                    foreach (Datasource item in workspace.Datasources)
                    {
                        if (item.ConnectionInfo.Server.Equals(":memory:", StringComparison.OrdinalIgnoreCase))
                        {
                            aliases.Add(item.Alias);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return aliases.ToArray();
            }

            /// <summary>
            /// 根据所有加载的Engine,生成一系列
            /// FileEngineInfo用于组合FileDialog的过滤器字符串
            /// </summary>
            /// <param name="loadedFileEngines">当前程序加载的引擎数组</param>
            /// <returns>FileEngineInfo[]</returns>
            internal static FileEngineInfo[] BuildFileEngineFilter(EngineInfo[] loadedFileEngines)
            {
                // Engines are processed from last to first, so the result lists them in reverse
                // order. Each engine with at least one usable extension becomes one FileEngineInfo
                // carrying its type, its name and a separator-joined pattern list.
                List<FileEngineInfo> result = new List<FileEngineInfo>();

                try
                {
                    // These two accumulators are declared outside the engine loop, so what they
                    // collect carries over from one UDB engine to the next.
                    string imagePluginsSpanSub = string.Empty;
                    string imagePluginsName = string.Empty;
                    for (int i = loadedFileEngines.Length - 1; i >= 0; i--)
                    {
                        EngineInfo engine = loadedFileEngines[i];
                        string subRet = string.Empty;
                        FileEngineInfo subEngine = new FileEngineInfo();
                        //扩展名之间用;连接
                        subEngine.m_engineType = engine.Type;
                        subEngine.m_name = engine.Name;
                        string strSCI3DExt;
                        string strImagePluginsName;

                        foreach (string ext in engine.SupportExtensions)
                        {
                            // Skips empty extensions and those equal to the udd or sdd resource
                            // strings. Because the extension is lowercased before comparing, those
                            // resource values are matched against lowercase text.
                            if (ext.Length > 0 && (!ext.ToLower().Equals(CoreResources.String_udd))
                                && (!ext.ToLower().Equals(CoreResources.String_sdd)))
                            {
                                if (engine.Type != EngineType.UDB)
                                {
                                    // An extension that already starts with the String_BitAndDot
                                    // prefix is kept as it is; every other extension is passed
                                    // through the String_Bit0 format. The two else branches format
                                    // the same way.
                                    if (ext.StartsWith(CoreResources.String_BitAndDot))
                                    {
                                        subRet += ext;
                                    }
                                    else if (ext.StartsWith(CoreResources.String_Dot))
                                    {
                                        subRet += string.Format(CoreResources.String_Bit0, ext);
                                    }
                                    else
                                    {
                                        subRet += string.Format(CoreResources.String_Bit0, ext);
                                    }
                                    subRet += CoreResources.String_Separate;
                                }
                                else
                                {// 为了 udb 这样独特的存在, 重新构造我们的过滤器 example : JPEG (*.jpg)|*.jpg, 当然 我们从配置文件中读取出来
                                    // UDB extensions are formatted the same way, but each is
                                    // appended to imagePluginsSpanSub, and subRet is then replaced
                                    // by that whole accumulated list rather than extended.
                                    strSCI3DExt = string.Empty;

                                    if (ext.StartsWith(CoreResources.String_BitAndDot))
                                    {
                                        strSCI3DExt = ext;
                                    }
                                    else if (ext.StartsWith(CoreResources.String_Dot))
                                    {
                                        strSCI3DExt = string.Format(CoreResources.String_Bit0, ext);
                                    }
                                    else
                                    {
                                        strSCI3DExt = string.Format(CoreResources.String_Bit0, ext);
                                    }

                                    strImagePluginsName = UndefinedWrap.GetImagePluginsName(strSCI3DExt);
                                    imagePluginsName += strImagePluginsName;
                                    imagePluginsSpanSub = imagePluginsSpanSub + strSCI3DExt + CoreResources.String_Separate;
                                    // This uses subRet before the assignment on the next line
                                    // replaces it, so it holds the list as it was before the
                                    // current extension.
                                    imagePluginsName += string.Format(CoreResources.String_MutiSeparate, subRet);
                                    subRet = imagePluginsSpanSub;
                                }
                            }
                        }
                        // An engine whose extensions were all filtered out gets no entry in the
                        // result.
                        if (subRet.Length > 0)
                        {
                            subEngine.m_fileExt = subRet;
                            // TrimEnd removes any trailing run of characters found in
                            // String_Separate, one character at a time, rather than one copy of
                            // the whole separator string.
                            subEngine.m_fileExt = subEngine.m_fileExt.TrimEnd(CoreResources.String_Separate.ToCharArray());
                            result.Add(subEngine);
                        }
                    }
                }
                catch (Exception exception)
                {
                    // If an exception occurs, the engines already added are still returned.
                    Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                }

                return result.ToArray();
            }

            /// <summary>
            /// 根据load加载的引擎，生成组合FileDialog的过滤器的字符串
            /// </summary>
            /// <param name="fileEngineInfos">所有的引擎信息</param>
            /// <returns>string</returns>
            internal static string BuildLoadedFileEngineFilter(FileEngineInfo[] fileEngineInfos)
            {
                // The filter starts with one all-files entry covering every engine's patterns,
                // followed by one name-and-patterns entry for each engine, and ends with "|".
                string result = string.Empty;

                try
                {
                    string allFiles = string.Empty;
                    string multiBit = string.Empty;
                    string ext; // 扩展名 

                    foreach (FileEngineInfo engineInfo in fileEngineInfos)
                    {
                        // The sci3d and gdb patterns are removed only when a ";" comes before
                        // them, so "*.dwg;*.gdb" becomes "*.dwg" while a leading "*.gdb" stays.
                        // The stripped list is used both in the all-files entry and in the
                        // engine's own entry.
                        ext = engineInfo.m_fileExt.Replace(";*.sci3d", "");// sci3d
                        ext = ext.Replace(";*.gdb", "");// dwg, dgn, dxf
                        allFiles = allFiles + ext;

                        // A separator follows every engine's pattern list, including the last one,
                        // before the list is placed into String_AllFiles.
                        allFiles += CoreResources.String_Separate;
                        result += engineInfo.m_name;
                        result += string.Format(CoreResources.String_MutiSeparate, ext);
                    }
                    multiBit = string.Format(CoreResources.String_AllFiles, allFiles);

                    // The all-files entry is put in front so it comes first in the dialog's filter
                    // list.
                    result = multiBit + result;
                    result += "|";

                }
                catch (Exception exception)
                {
                    // A null array or entry throws inside the loop, and whatever was built before
                    // that point is returned without the all-files entry.
                    Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                }
                return result;
            }
            #endregion

            /// <summary>
            /// The file extensions of a file datasource and of its companion file.
            /// </summary>
            internal const string UDBExt = ".udb";
            internal const string UDDExt = ".udd";
        }

        #endregion

        #region internal class WorkspaceTypeWrap

        /// <summary>
        /// 工作空间类型
        /// </summary>
        internal static class WorkspaceTypeWrap
        {
            /// <summary>
            /// 根据工作空间类型得到工作空间类型的显示名字
            /// </summary>
            /// <param name="workspaceType">工作空间类型</param>
            /// <returns>string</returns>
            internal static string GetWorkspaceTypeName(WorkspaceType workspaceType)
            {
                // Workspace types not covered by these branches return an empty string rather than
                // a name.
                string name = string.Empty;
                try
                {
                    if (workspaceType == WorkspaceType.Default)
                    {
                        name = CoreResources.String_WorkspaceType_Default;
                    }
                    else if (workspaceType == WorkspaceType.Oracle)
                    {
                        name = CoreResources.String_WorkspaceType_Oracle;
                    }
                    else if (workspaceType == WorkspaceType.SQL)
                    {
                        name = CoreResources.String_WorkspaceType_SQL;
                    }
                    else if (workspaceType == WorkspaceType.SMW)
                    {
                        name = CoreResources.String_WorkspaceType_SMW;
                    }
                    else if (workspaceType == WorkspaceType.SXW)
                    {
                        name = CoreResources.String_WorkspaceType_SXW;
                    }
                    else if (workspaceType == WorkspaceType.SMWU)
                    {
                        name = CoreResources.String_WorkspaceType_SMWU;
                    }
                    else if (workspaceType == WorkspaceType.SXWU)
                    {
                        name = CoreResources.String_WorkspaceType_SXWU;
                    }
                }
                catch (Exception exception)
                {
                    Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                }
                return name;
            }

            /// <summary>
            /// 根据后缀名获取工作空间类型
            /// </summary>
            /// <param name="fileExt">文件扩展名</param>
            /// <returns>WorkspaceType</returns>
            internal static WorkspaceType GetWorkspaceTypeByFileExt(string fileExt)
            {
                // The extension is lowercased and must include the leading dot: ".SMWU" gives
                // SMWU, while "smwu" or an unknown extension gives Default. There is no try block,
                // so a null extension throws NullReferenceException.
                WorkspaceType workspaceType = WorkspaceType.Default;
                fileExt = fileExt.ToLower();
                if (fileExt.Equals(".sxw"))
                {
                    workspaceType = WorkspaceType.SXW;
                }
                else if (fileExt.Equals(".smw"))
                {
                    workspaceType = WorkspaceType.SMW;
                }
                else if (fileExt.Equals(".smwu"))
                {
                    workspaceType = WorkspaceType.SMWU;
                }
                else if (fileExt.Equals(".sxwu"))
                {
                    workspaceType = WorkspaceType.SXWU;
                }
                else
                {
                    workspaceType = WorkspaceType.Default;
                }
                return workspaceType;
            }

        }
        #endregion

        #region internal class PathWrap

        /// <summary>
        /// 路径包装类
        /// </summary>
        internal static class PathWrap
        {
            /// <summary>
            /// 得到全路径
            /// </summary>
            /// <param name="pathName">路径的名字</param>
            /// <returns>string</returns>
            internal static string GetFullPathName(string pathName)
            {
                // Resolves relative to the application's base directory rather than the process's
                // current directory, so the result does not depend on where the program was
                // started from.
                return GetFullPathName(AppDomain.CurrentDomain.BaseDirectory, pathName);
            }

            /// <summary>
            /// 得到全路径
            /// </summary>
            /// <param name="rootPath">跟路径</param>
            /// <param name="pathName">路径的名字</param>
            /// <returns>string</returns>
            internal static string GetFullPathName(string rootPath, string pathName)
            {
                // Returns pathName unchanged when it is empty or when resolving it throws, for
                // example when rootPath does not exist.
                string fullName = pathName;
                try
                {
                    if (pathName != string.Empty)
                    {
                        string currentPath = System.Environment.CurrentDirectory;
                        // The process-wide current directory is switched to rootPath so that
                        // Path.GetFullPath resolves relative names against it, and is then
                        // restored. Any other thread that resolves a relative path at the same
                        // moment sees rootPath. Example: a root of "C:\\App\\Bin\\" with
                        // "..\\Templates" gives "C:\\App\\Templates". An absolute pathName ignores
                        // the root.
                        System.Environment.CurrentDirectory = rootPath;
                        fullName = Path.GetFullPath(pathName);
                        System.Environment.CurrentDirectory = currentPath;

                    }
                }
                catch
                {
                    // ignore
                }

                return fullName;
            }

            /// <summary>
            /// 把全路径(完全路径)的名字转换成相对路径
            /// </summary>
            /// <param name="pathName">要转换的路径的名字</param>
            /// <returns>string</returns>
            internal static string GetRelativePath(string pathName)
            {
                return GetRelativePath(AppDomain.CurrentDomain.BaseDirectory, pathName);
            }

            /// <summary>
            /// 把全路径(完全路径)的名字转换成相对路径
            /// </summary>      
            /// <param name="rootPath">要转换目录的根目录</param>
            /// <param name="pathName">要转换的路径的名字</param>
            /// <returns>string</returns>
            internal static string GetRelativePath(string rootPath, string pathName)
            {
                string subPath = pathName;
                try
                {
                    // Both strings are split on both separator characters, so mixed "/" and "\\"
                    // separators line up segment by segment.
                    char[] separators = { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
                    string[] rootArray = rootPath.Split(separators);
                    string[] pathArray = pathName.Split(separators);
                    int leng = Math.Min(rootArray.Length, pathArray.Length);
                    int matchedIndex = -1;
                    // Counts the leading segments that match exactly, including case. matchedIndex
                    // is the last equal segment, and it stays -1 when even the first segments,
                    // such as the drive, differ.
                    for (int i = 0; i < leng; i++)
                    {
                        if (!rootArray[i].Equals(pathArray[i]))
                        {
                            break;
                        }
                        else
                        {
                            matchedIndex = i;
                        }
                    }

                    // When nothing matches, for example on a different drive, pathName is returned
                    // unchanged instead of a relative path.
                    if (matchedIndex > -1)
                    {
                        string upPath = string.Empty;
                        // Adds one "..\\" for each remaining non-empty root segment, so the empty
                        // segment left by a trailing separator on the root does not add an extra
                        // level.
                        for (int i = matchedIndex + 1; i < rootArray.Length; i++)
                        {
                            if (!rootArray[i].Equals(""))
                            {
                                string parentSegment = ".." + Path.DirectorySeparatorChar;
                                upPath = upPath + parentSegment;
                            }
                        }
                        string subPath1 = "";
                        // Example: a root of "C:\\App\\Bin\\" and a path of "C:\\App\\Data\\a.udb"
                        // match up to "App"; "Bin" adds "..\\" and the tail is "Data\\a.udb",
                        // giving "..\\Data\\a.udb". A path equal to the root gives an empty
                        // string.
                        if (matchedIndex + 1 < pathArray.Length)
                        {
                            subPath1 = pathArray[matchedIndex + 1];
                            for (int i = matchedIndex + 2; i < pathArray.Length; i++)
                            {
                                subPath1 += Path.DirectorySeparatorChar + pathArray[i];
                            }
                        }
                        subPath = upPath + subPath1;
                    }
                }
                catch (Exception exception)
                {
                    Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                }
                return subPath;
            }

            /// <summary>
            /// 组合路径
            /// </summary>
            /// <param name="paths">要组合的字符串数组</param>
            /// <returns>string</returns>
            internal static string CombinePath(params string[] paths)
            {
                // Only the first element is resolved against the application base directory; the
                // rest are joined with Path.Combine, which drops everything before a later element
                // that is rooted. paths[0] is read outside the try block, so an empty array throws
                // to the caller.
                string rootPath = GetFullPathName(paths[0]);
                try
                {
                    for (int i = 1; i < paths.Length; i++)
                    {
                        rootPath = Path.Combine(rootPath, paths[i]);
                    }
                }
                catch (Exception exception)
                {
                    Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                }
                return rootPath;
            }

            /// <summary>
            /// 获得可用的数据集名称
            /// </summary>
            /// <param name="root">当前操作的目录</param>
            /// <param name="fileName">可用的数据集名称</param>
            /// <param name="postfix">后缀名</param>
            /// <param name="index">序号</param>
            /// <returns>string</returns>
            internal static string GetAvailableFileName(string root, string fileName, string postfix, int index)
            {
                // Probes names in turn: index 0 tries fileName + postfix, and each index after
                // that puts the number before the postfix. If "Data.udb" exists and "Data1.udb"
                // does not, the result is "Data1". The extension is removed from the result, and
                // each existing file adds one level of recursion.
                string name = string.Empty;
                try
                {
                    string name1 = string.Empty;
                    if (index == 0)
                    {
                        name1 = fileName + postfix;
                    }
                    else
                    {
                        name1 = fileName + index + postfix;
                    }
                    string path = root + "//" + name1;
                    if (File.Exists(path))
                    {
                        index++;
                        name = GetAvailableFileName(root, fileName, postfix, index);
                    }
                    else
                    {
                        // Path.GetFileNameWithoutExtension strips from the last dot, so postfix is
                        // expected to be an extension that includes its dot.
                        name = Path.GetFileNameWithoutExtension(path);
                    }
                }
                catch (Exception exception)
                {
                    Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                }

                return name;
            }

            /// <summary>
            /// 得到模板文件路径跟路径
            /// </summary>
            /// <param name="geometryType">地图窗口地物的类型</param>
            /// <returns>string</returns>
            internal static string GetTemplateFilePathRoot(GeometryType geometryType)
            {
                string root = string.Empty;
                // Resolved against the application base directory and keeps its trailing
                // separator, so appending a folder name gives, for example,
                // "...\\Templates\\Style\\Line".
                string templateRoot = GetFullPathName("..\\Templates\\Style\\");
                try
                {
                    switch (geometryType)
                    {
                        case GeometryType.GeoLine:
                            root = templateRoot + "Line";
                            break;
                        case GeometryType.GeoPoint:
                            root = templateRoot + "Marker";
                            break;
                        case GeometryType.GeoRegion:
                            root = templateRoot + "Fill";
                            break;
                        case GeometryType.GeoText:
                            // Text styles use their own template folder outside Style. Any
                            // geometry type other than line, point, region and text returns an
                            // empty string.
                            root = GetFullPathName("..\\Templates\\TextStyle");
                            break;
                    }
                }
                catch (Exception exception)
                {
                    Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                }
                return root;
            }

            /// <summary>
            /// 判断两个路径是否相等, 忽略最后的路径副分割符, 忽略大小写
            /// </summary>
            /// <param name="path1">路径1</param>
            /// <param name="path2">路径2</param>
            /// <returns>bool</returns>
            internal static bool IsPathEquals(string path1, string path2)
            {
                bool isEqual = false;
                try
                {
                    // Only separator characters and one trailing separator are normalized.
                    // "C:/Data/" equals "c:\\data", but "C:\\Data\\\\" does not equal "C:\\Data",
                    // and ".." segments are not resolved. A null path throws inside the try, so
                    // the method returns false.
                    path1 = path1.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);
                    if (path1.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    {
                        path1 = path1.Remove(path1.Length - 1);
                    }

                    path2 = path2.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);
                    if (path2.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    {
                        path2 = path2.Remove(path2.Length - 1);
                    }
                    isEqual = path1.Equals(path2, StringComparison.OrdinalIgnoreCase);
                }
                catch
                {
                    // ignore
                }

                return isEqual;
            }
        }
        #endregion

        #region internal class AltitudeModeWrap

        /// <summary>
        /// 基准面模式的转换类
        /// </summary>
        internal static class AltitudeModeWrap
        {
            // 作为场景，可以存，也可以不存
            private static Dictionary<AltitudeMode, string> m_sceneAltitudeModes;

            /// <summary>
            /// The static constructor fills the name table once, before the first lookup.
            /// </summary>
            static AltitudeModeWrap()
            {
                Initialize();
            }

            private static void Initialize()
            {
                if (m_sceneAltitudeModes == null)
                {
                    m_sceneAltitudeModes = new Dictionary<AltitudeMode, string>();
                    m_sceneAltitudeModes.Add(AltitudeMode.Absolute, CoreResources.String_AltitudeMode_Absolute);
                    m_sceneAltitudeModes.Add(AltitudeMode.ClampToGround, CoreResources.String_AltitudeMode_ClampToGround);
                    m_sceneAltitudeModes.Add(AltitudeMode.RelativeToGround, CoreResources.String_AltitudeMode_RelativeToGround);
                    m_sceneAltitudeModes.Add(AltitudeMode.ModifyTerrain, CoreResources.String_AltitudeMode_ModifyTerrain);
                    m_sceneAltitudeModes.Add(AltitudeMode.ClampToObject, CoreResources.String_AltitudeMode_ClampToObject);
                    // The two underground modes reuse the display names of Absolute and
                    // RelativeToGround. A name lookup can therefore return only whichever of each
                    // pair the dictionary enumerates first, while mode-to-name lookups still work
                    // for all seven modes.
                    m_sceneAltitudeModes.Add(AltitudeMode.AbsoluteUnderGround, CoreResources.String_AltitudeMode_Absolute);
                    m_sceneAltitudeModes.Add(AltitudeMode.RelativeUnderGround, CoreResources.String_AltitudeMode_RelativeToGround);
                }
            }

            /// <summary>
            /// 场景基准面模式
            /// </summary>
            /// <value>Dictionary<AltitudeMode, string></value>
            private static Dictionary<AltitudeMode, string> SceneAltitudeModes
            {
                get
                {
                    return m_sceneAltitudeModes;
                }
            }

            /// <summary>
            /// 通过基准面模式的名字获取基准面模式
            /// </summary>
            /// <param name="name">基准面模式的名字</param>
            /// <returns>AltitudeMode</returns>
            internal static AltitudeMode GetAltitudeMode(string name)
            {
                // A name that matches no entry returns ClampToGround. Names are compared exactly,
                // including letter case.
                AltitudeMode mode = AltitudeMode.ClampToGround;
                try
                {
                    foreach (KeyValuePair<AltitudeMode, string> item in SceneAltitudeModes)
                    {
                        if (item.Value.Equals(name))
                        {
                            mode = item.Key;
                            break;
                        }
                    }
                }
                catch (Exception exception)
                {
                    Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                }
                return mode;
            }

            internal static string GetAltitudeModeName(AltitudeMode altitudeMode)
            {
                // A mode missing from the table makes the indexer throw KeyNotFoundException,
                // which is logged, and "Unknown" is returned.
                string name = "Unknown";
                try
                {
                    name = SceneAltitudeModes[altitudeMode];
                }
                catch (Exception exception)
                {
                    Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                }

                return name;
            }
        }
        #endregion

        #region internal class SymbolLibraryWrap

        /// <summary>
        /// 符号库的包装类
        /// </summary>
        internal static partial class SymbolLibraryWrap
        {
            /// <summary>
            /// 得到符号库的路径
            /// </summary>
            /// <param name="symbolLibray">符号库</param>
            /// <returns>string</returns>
            public static string GetLibPath(SymbolLibrary symbolLibray)
            {
                // Just forwards to the library; a null library throws NullReferenceException.
                return symbolLibray.GetLibPath();
            }

            /// <summary>
            /// 加载统计符号库
            /// </summary>
            internal static void LoadChartSymbolLib()
            {
                try
                {
                    // Each of the three chart symbol files is resolved against the application
                    // base directory, and a missing file is skipped silently. ImportSymbolLibrary
                    // catches its own errors, so a failed marker import does not stop the line and
                    // fill imports.
                    string fullName = PathWrap.GetFullPathName(m_chartMarkerFile);
                    if (File.Exists(fullName))
                    {
                        ImportSymbolLibrary(Application.ActiveApplication.Workspace.Resources.MarkerLibrary, fullName);
                    }
                    fullName = PathWrap.GetFullPathName(m_chartLineFile);
                    if (File.Exists(fullName))
                    {
                        ImportSymbolLibrary(Application.ActiveApplication.Workspace.Resources.LineLibrary, fullName);
                    }
                    fullName = PathWrap.GetFullPathName(m_chartFillFile);
                    if (File.Exists(fullName))
                    {
                        ImportSymbolLibrary(Application.ActiveApplication.Workspace.Resources.FillLibrary, fullName);
                    }
                }
                catch (Exception exception)
                {
                    Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                }
            }

            /// <summary>
            /// 导入符号库
            /// </summary>
            /// <param name="currentLib">当前的符号库</param>
            /// <param name="fileName">导入庫的名字</param>
            private static void ImportSymbolLibrary(SymbolLibrary currentLib, string fileName)
            {
                try
                {
                    // The file is loaded into a new, separate Resources instance, using the
                    // library of the same kind as currentLib. A library of any other kind leaves
                    // srcLib null, and nothing is imported.
                    SymbolGroup symbolGroup = currentLib.RootGroup;
                    SuperMap.Data.Resources srcRes = new SuperMap.Data.Resources();
                    SymbolLibrary srcLib = null;

                    if (currentLib is SymbolMarkerLibrary)
                    {
                        srcLib = srcRes.MarkerLibrary;
                    }
                    else if (currentLib is SymbolLineLibrary)
                    {
                        srcLib = srcRes.LineLibrary;
                    }
                    else if (currentLib is SymbolFillLibrary)
                    {
                        srcLib = srcRes.FillLibrary;
                    }
                    if (srcLib != null)
                    {
                        if (srcLib.FromFile(fileName))
                        {
                            // When the loaded file has child groups under its root, only the first
                            // child group and its descendants are merged. Otherwise the root group
                            // itself is merged, under the name it has in the file.
                            if (srcLib.RootGroup.ChildGroups.Count > 0)
                            {
                                AppendSymbolGroup(symbolGroup, srcLib.RootGroup.ChildGroups[0]);
                            }
                            else
                            {
                                AppendSymbolGroup(symbolGroup, srcLib.RootGroup);
                            }
                        }
                    }
                }
                catch (Exception exception)
                {
                    Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                }
            }

            /// <summary>
            /// 把符号组增加到同一节点下
            /// </summary>
            /// <param name="symbolGroupParent">父符号组</param>
            /// <param name="symbolGroupSrc">子符号组</param>
            /// <returns>SymbolGroup</returns>
            private static SymbolGroup AppendSymbolGroup(SymbolGroup symbolGroupParent, SymbolGroup symbolGroupSrc)
            {
                // Reuses a child group of the same name if one exists and creates it otherwise, so
                // importing the same file twice fills the same group instead of adding a
                // duplicate.
                SymbolGroup symbolGroupDes = null;
                try
                {
                    string strName = symbolGroupSrc.Name;
                    if (symbolGroupParent.ChildGroups.Contains(strName))
                    {
                        symbolGroupDes = symbolGroupParent.ChildGroups[strName];
                    }
                    else
                    {
                        symbolGroupDes = symbolGroupParent.ChildGroups.Create(strName);
                    }
                    for (int i = 0; i < symbolGroupSrc.Count; i++)
                    {
                        int iSymbolID = symbolGroupSrc[i].ID;
                        // Contains and Remove work on the whole library, so an imported symbol
                        // replaces any existing symbol with the same ID, wherever that symbol
                        // sits, and the imported one is filed in the target group.
                        if (symbolGroupDes.Library.Contains(iSymbolID))
                        {
                            symbolGroupDes.Library.Remove(iSymbolID);
                        }
                        symbolGroupDes.Library.Add(symbolGroupSrc[i], symbolGroupDes);
                    }
                    // Recursion repeats the find-or-create and replace steps for every child
                    // group, so the source group hierarchy is mirrored under the target. The
                    // method returns null only if an exception occurs before the target group is
                    // found.
                    for (int i = 0; i < symbolGroupSrc.ChildGroups.Count; i++)
                    {
                        AppendSymbolGroup(symbolGroupDes, symbolGroupSrc.ChildGroups[i]);
                    }
                }
                catch (Exception exception)
                {
                    Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                }
                return symbolGroupDes;
            }

            /// <summary>
            /// 得到有效的组名
            /// </summary>
            /// <param name="symbolGroupParent">父符号组</param>
            /// <param name="strName">组名</param>
            private static void GetAvailableGroupName(SymbolGroup symbolGroupParent, ref string strName)
            {
                // Changes strName through ref until no child group under the parent has that name;
                // with null child groups the loop does not run.
                try
                {
                    SymbolGroups groups = symbolGroupParent.ChildGroups;
                    string tempName = strName;
                    string constNames = strName;
                    int i = 0;
                    int iLevel = 0;
                    while (groups != null && groups.Contains(strName))
                    {
                        // A name without an underscore gets "_1", and a name ending in "_" gets
                        // "1". A numeric part after the last underscore is incremented ("Road_1"
                        // to "Road_2"), and a non-numeric part gets "_1" appended ("Road_a" to
                        // "Road_a_1").
                        int iIndex = strName.LastIndexOf("_");
                        if (iIndex > -1)
                        {
                            if (iIndex == strName.Length - 1)
                            {
                                strName += "1";
                            }
                            else
                            {
                                string strPre = strName.Substring(iIndex + 1);
                                string strLast = strName.Substring(0, iIndex + 1);
                                int iNum = 0;
                                if (int.TryParse(strPre, out iNum))
                                {
                                    iNum++;
                                    strPre = iNum.ToString();
                                }
                                else
                                {
                                    strPre += "_1";
                                }
                                strName = strLast + strPre;
                            }
                        }
                        else
                        {
                            strName += "_1";
                        }
                        i++;
                        // After more than 100 attempts, the search restarts from the original name
                        // shortened by one more character each time: "Roads" becomes "Roa" at the
                        // first level. Once iLevel reaches the original length minus one, no more
                        // shortening happens and the numbering just continues.
                        if (i > 100)
                        {
                            iLevel++;
                            if (iLevel < constNames.Length - 1)
                            {
                                strName = constNames.Substring(0, constNames.Length - 1 - iLevel);
                                i = 0;
                            }
                        }
                        tempName = strName;
                    }
                }
                catch (Exception exception)
                {
                    Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                }
            }

            /// <summary>
            /// 判断点符号是否为栅格点符号
            /// </summary>
            /// <param name="symbol">符号</param>
            /// <returns>bool</returns>
            internal static bool IsRasterMarker(Symbol symbol)
            {
                bool isRaster = false;
                SymbolMarker symbolMarker = symbol as SymbolMarker;
                // True only for a non-3D marker made of exactly one stroke of Bitmap or Icon type.
                // A marker with several strokes returns false even when all of them are bitmaps. A
                // null or non-marker symbol returns false, because the failed cast short-circuits
                // the condition before symbol.Type is read.
                if (symbolMarker != null && symbol.Type != SymbolType.Marker3D && symbolMarker.Count == 1)
                {
                    if (symbolMarker[0].Type == StrokeType.Bitmap || symbolMarker[0].Type == StrokeType.Icon)
                    {
                        isRaster = true;
                    }
                }
                return isRaster;
            }
        }
        #endregion
    }
}
