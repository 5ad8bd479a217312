/*
 * Groups static helpers that map units, degree formats, pixel formats and engine types to
 * localized display names, and decide which workspace and data file extensions are supported.
 * Other helpers read a coordinate system from a file, export one through a save dialog, format one
 * as a multi-line description and convert between alpha and opacity percentage. The projection
 * helpers share a static event, which SendPrjCoordSysChanged raises with a null sender. Several
 * methods catch their own exceptions and return a default such as an empty string, null or
 * DialogResult.None, and some of those also write to the application output. PixelFormatWrap fills
 * its name table in a static constructor before any member runs, while the fill colour palette is
 * built lazily on first read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Data.Conversion;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 内部类，封装底层基础功能
    /// </summary>
    internal partial class CommonToolkit
    {
        #region 单位封装
        internal static partial class UnitWrap
        {
            /// <summary>
            /// 构建单位和单位名称的映射
            /// </summary>
            private static void Initialize()
            {
                // Each of the four maps is replaced with a new empty dictionary first, so running
                // Initialize again rebuilds the tables instead of failing on Dictionary.Add, which
                // throws ArgumentException on a key already present. Labels are resolved at that
                // moment and stay fixed if the UI culture changes later.
                m_distanceUnitNames = new Dictionary<Unit, string>();
                m_areaUnitNames = new Dictionary<AreaUnit, string>();
                // Volume names are keyed by the linear Unit enum rather than a separate volume
                // enum, so the same value, for example Unit.Meter, finds one label in
                // m_distanceUnitNames and another in m_volumnUnitNames.
                m_volumnUnitNames = new Dictionary<Unit, string>();
                m_degreeFormatNames = new Dictionary<DegreeFormat, string>();

                //距离单位
                m_distanceUnitNames.Add(Unit.Millimeter, Desktop.Properties.Resources.String_DistanceUnit_Millimeter);
                m_distanceUnitNames.Add(Unit.Centimeter, Desktop.Properties.Resources.String_DistanceUnit_Centimeter);
                m_distanceUnitNames.Add(Unit.Decimeter, Desktop.Properties.Resources.String_DistanceUnit_Decimeter);
                m_distanceUnitNames.Add(Unit.Meter, Desktop.Properties.Resources.String_DistanceUnit_Meter);
                m_distanceUnitNames.Add(Unit.Kilometer, Desktop.Properties.Resources.String_DistanceUnit_Kilometer);
                m_distanceUnitNames.Add(Unit.Inch, Desktop.Properties.Resources.String_DistanceUnit_Inch);
                m_distanceUnitNames.Add(Unit.Foot, Desktop.Properties.Resources.String_DistanceUnit_Foot);
                m_distanceUnitNames.Add(Unit.Mile, Desktop.Properties.Resources.String_DistanceUnit_Mile);
                // Degree is the only angular entry in the distance map and shares its label with
                // DegreeFormat.Degree below, since both read String_Degree_Format_Degree from
                // CoreResources while the other distance labels come from Resources.
                m_distanceUnitNames.Add(Unit.Degree, Desktop.Properties.CoreResources.String_Degree_Format_Degree);
                m_distanceUnitNames.Add(Unit.Yard, Desktop.Properties.Resources.String_DistanceUnit_Yard);
                //面积单位
                m_areaUnitNames.Add(AreaUnit.Millimeter, Desktop.Properties.Resources.String_AreaUnit_Millimeter);
                m_areaUnitNames.Add(AreaUnit.Centimeter, Desktop.Properties.Resources.String_AreaUnit_Centimeter);
                m_areaUnitNames.Add(AreaUnit.Decimeter, Desktop.Properties.Resources.String_AreaUnit_Decimeter);
                m_areaUnitNames.Add(AreaUnit.Meter, Desktop.Properties.Resources.String_AreaUnit_Meter);
                m_areaUnitNames.Add(AreaUnit.Kilometer, Desktop.Properties.Resources.String_AreaUnit_Kilometer);
                m_areaUnitNames.Add(AreaUnit.Inch, Desktop.Properties.Resources.String_AreaUnit_Inch);
                m_areaUnitNames.Add(AreaUnit.Foot, Desktop.Properties.Resources.String_AreaUnit_Foot);
                m_areaUnitNames.Add(AreaUnit.Mile, Desktop.Properties.Resources.String_AreaUnit_Mile);
                m_areaUnitNames.Add(AreaUnit.Yard, Desktop.Properties.Resources.String_AreaUnit_Yard);
                // Acre exists only as an area key; it has no counterpart among the distance or
                // volume entries.
                m_areaUnitNames.Add(AreaUnit.Acre, Desktop.Properties.Resources.String_AreaUnit_Acre);
                //体积单位
                m_volumnUnitNames.Add(Unit.Millimeter, Desktop.Properties.CoreResources.String_VolumnUnit_Millimeter);
                m_volumnUnitNames.Add(Unit.Centimeter, Desktop.Properties.CoreResources.String_VolumnUnit_Centimeter);
                m_volumnUnitNames.Add(Unit.Decimeter, Desktop.Properties.CoreResources.String_VolumnUnit_Decimeter);
                m_volumnUnitNames.Add(Unit.Meter, Desktop.Properties.CoreResources.String_VolumnUnit_Meter);
                m_volumnUnitNames.Add(Unit.Kilometer, Desktop.Properties.CoreResources.String_VolumnUnit_Kilometer);
                m_volumnUnitNames.Add(Unit.Inch, Desktop.Properties.CoreResources.String_VolumnUnit_Inch);
                m_volumnUnitNames.Add(Unit.Foot, Desktop.Properties.CoreResources.String_VolumnUnit_Foot);
                m_volumnUnitNames.Add(Unit.Mile, Desktop.Properties.CoreResources.String_VolumnUnit_Mile);
                // Degree is not added to the volume map, so a volume lookup for Unit.Degree finds
                // no entry.
                m_volumnUnitNames.Add(Unit.Yard, Desktop.Properties.CoreResources.String_VolumnUnit_Yard);
                //度的显示格式
                m_degreeFormatNames.Add(DegreeFormat.Degree, Desktop.Properties.CoreResources.String_Degree_Format_Degree);
                // Only three degree formats are mapped; any other DegreeFormat value has no
                // display name in this table.
                m_degreeFormatNames.Add(DegreeFormat.DDMMSS, Desktop.Properties.CoreResources.String_Degree_Format_DDMMSS);
                m_degreeFormatNames.Add(DegreeFormat.Radian, Desktop.Properties.CoreResources.String_Degree_Format_Radian);
            }
        }
        #endregion

        #region 未来的封装
        /// <summary>
        /// Holds loose helpers that map a file extension to a support flag or an image plugin
        /// engine label, and a geometry type to a style template title.
        /// </summary>
        internal static class UndefinedWrap
        {
            /// <summary>
            /// 判定该文件类型是否受支持
            /// </summary>
            internal static bool IsSuportedFileExt(string fileExt)
            {
                // Workspace extensions are matched first with case-sensitive equality, so ".smw"
                // returns true here while ".SMW" falls through to the datasource engine check
                // below. A null fileExt throws NullReferenceException from Equals, which this
                // method does not catch.
                bool IsSuportedFlag = false;
                if (fileExt.Equals(".sxw") || fileExt.Equals(".smw") || fileExt.Equals(".smwu") || fileExt.Equals(".sxwu"))
                {
                    IsSuportedFlag = true;
                    return IsSuportedFlag;
                }

                // Any extension other than the four workspace forms is decided entirely by
                // DatasourceWrap.IsSuportedFileEngineExt.
                IsSuportedFlag = CommonToolkit.DatasourceWrap.IsSuportedFileEngineExt(fileExt);

                return IsSuportedFlag;
            }

            /// <summary>
            /// 获得指定扩展名对应的影像插件数据源引擎
            /// </summary>
            /// <param name="fileExt"></param>
            /// <returns></returns>
            internal static string GetImagePluginsName(string fileExt)
            {
                // The generic plugin label is the fallback result for every extension the switch
                // does not list.
                string engineTypeName = "Image Plugin Data Engine";
                try
                {
                    // Cases are written with a leading "*.", so the argument must use that
                    // filter-style form in exact lower case. For example, "*.tif" yields "TIF
                    // Image", while ".tif" or "*.TIF" yields the fallback. A null fileExt matches
                    // no case and also yields the fallback.
                    switch (fileExt)
                    {
                        case "*.sit":
                            engineTypeName = "Image Tower";
                            break;
                        case "*.bmp":
                            engineTypeName = "BMP Image";
                            break;
                        case "*.jpg":
                            engineTypeName = "JPG Image";
                            break;
                        case "*.gif":
                            engineTypeName = "GIF Image";
                            break;
                        case "*.png":
                            engineTypeName = "PNG Image";
                            break;
                        case "*.tif":
                            engineTypeName = "TIF Image";
                            break;
                        case "*.img":
                            engineTypeName = "IMG Image";
                            break;
                        case "*.sci":
                            engineTypeName = "Cache Image";
                            break;
                        default:
                            break;
                    }
                }
                catch
                {
                }
                return engineTypeName;
            }

            /// <summary>
            /// 根据模板类型，得到风格模板标题
            /// </summary>
            /// <param name="geometryType"></param>
            /// <returns></returns>
            internal static string GetStyleTemplateString(GeometryType geometryType)
            {
                // The result stays empty for any geometry type other than line, point, region and
                // text. It also stays empty if reading a resource string throws, because the
                // exception is only logged.
                string result = string.Empty;
                try
                {
                    switch (geometryType)
                    {
                        case GeometryType.GeoLine:
                            result = Properties.CoreResources.String_LineStyleTemplateTitle;
                            break;
                        case GeometryType.GeoPoint:
                            result = Properties.CoreResources.String_PointStyleTemplateTitle;
                            break;
                        case GeometryType.GeoRegion:
                            result = Properties.CoreResources.String_RegionStyleTemplateTitle;
                            break;
                        case GeometryType.GeoText:
                            result = Properties.CoreResources.String_TextStyleTemplateTitle;
                            break;
                        default:
                            break;
                    }
                }
                catch ( Exception ex )
                {
                    // Only the stack trace text is written, not the exception message.
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return result;

            }
        }
        #endregion        

        #region 投影信息封装
        /// <summary>
        /// Reads, writes, lists and describes coordinate systems, and relays change notifications
        /// through a static event that any subscriber can attach to.
        /// </summary>
        internal static class PrjCoordSysWrap
        {
            /// <summary>
            /// 投影更改事件
            /// </summary>
            internal static event PrjCoordSysChangedEventHandler PrjCoordSysChangedEvent;

            #region 函数
            /// <summary>
            /// 打开投影导出对话框，导出投影信息
            /// </summary>
            /// <returns></returns>
            internal static DialogResult ExportPrjInfoToFile(PrjCoordSys prjCoordSys)
            {
                // None is returned when prjCoordSys is null, when the dialog is cancelled, or when
                // an exception is thrown. Yes and No are returned only after the user has
                // confirmed a file name.
                DialogResult result = System.Windows.Forms.DialogResult.None;
                try
                {
                    if (prjCoordSys != null)
                    {
                        SaveFileDialog saveDialog = new SaveFileDialog();
                        saveDialog.Filter = Properties.CoreResources.String_PrjInfo_Filter;

                        // Replace strips every occurrence of the marker, not only a leading one,
                        // so a name such as "Longitude / Latitude Coordinate System---X" becomes
                        // "X" as the proposed file name.
                        string defaultName = prjCoordSys.Name;
                        string LOLA = "Longitude / Latitude Coordinate System---";
                        defaultName = defaultName.Replace(LOLA, string.Empty);
                        saveDialog.FileName = defaultName;

                        // Only an OK result goes on to write the file; any other result leaves
                        // result at None and writes nothing.
                        if (saveDialog.ShowDialog() == DialogResult.OK)
                        {
                            // FunctionStart is paired with exactly one of FunctionSuccess or
                            // FunctionFailed below once ToFile returns. If ToFile throws, neither
                            // of them runs, and the exception is reported under the same
                            // FunctionID instead.
                            Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.ExportProjectionInfo);
                            string fileExt = Path.GetExtension(saveDialog.FileName);
                            bool saved = false;
                            // FilterIndex is 1-based and follows the entry order in
                            // String_PrjInfo_Filter. Entry 1 must be the PRJ filter and entry 2
                            // the XML filter. Any other index leaves saved false and reports No.
                            switch (saveDialog.FilterIndex)
                            {
                                case 1:
                                    saved = prjCoordSys.ToFile(saveDialog.FileName, PrjFileVersion.PRJ);
                                    break;
                                case 2:
                                    saved = prjCoordSys.ToFile(saveDialog.FileName, PrjFileVersion.XML);
                                    break;
                                default: break;
                            }
                            // saved carries ToFile's return value, so a write that returns false
                            // gives DialogResult.No rather than an exception.
                            if (saved)
                            {
                                result = DialogResult.Yes;
                                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.ExportProjectionInfo);
                            }
                            else
                            {
                                result = DialogResult.No;
                                Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ExportProjectionInfo);
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    // The whole exception and the function id go to Output here, whereas the other
                    // logging handlers in this file pass only the stack trace text.
                    Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ExportProjectionInfo);
                }
                return result;
            }

            /// <summary>
            /// 获取指定文件的投影信息
            /// </summary>
            internal static PrjCoordSys GetPrjCoordSysFromFile(string strFileName)
            {
                // Stays null for an unrecognised extension, for a PRJ or XML file that FromFile
                // cannot read, and whenever an exception is caught.
                PrjCoordSys prjCoordSys = null;
                try
                {
                    string strTempExt = string.Empty;
                    // Every import setting below receives this null target datasource; the
                    // settings are used here only to call GetSourcePrjCoordSys.
                    Datasource sourceDatasource = null;
                    // Upper-casing makes the extension match case-insensitive, so "a.tif" and
                    // "A.TIF" both reach the TIF branch. A null file name makes GetExtension
                    // return null and ToUpper throw, which ends in the catch with a null result.
                    strTempExt = Path.GetExtension(strFileName).ToUpper();

                    switch (strTempExt)
                    {
                        case ".TIF":
                        case ".TIFF":
                            // TIF and TIFF share one branch, so both are read through
                            // ImportSettingTIF.
                            ImportSettingTIF importSettingTif = new ImportSettingTIF(strFileName, sourceDatasource);
                            prjCoordSys = importSettingTif.GetSourcePrjCoordSys();
                            break;

                        case ".SIT":
                            ImportSettingSIT importSettingSit = new ImportSettingSIT(strFileName, sourceDatasource);
                            prjCoordSys = importSettingSit.GetSourcePrjCoordSys();
                            break;

                        case ".IMG":
                            ImportSettingIMG importSettingImg = new ImportSettingIMG(strFileName, sourceDatasource);
                            prjCoordSys = importSettingImg.GetSourcePrjCoordSys();
                            break;

                        case ".SHP":
                            ImportSettingSHP importSettingShp = new ImportSettingSHP(strFileName, sourceDatasource);
                            prjCoordSys = importSettingShp.GetSourcePrjCoordSys();
                            break;

                        case ".PRJ":
                            // A fresh PrjCoordSys is filled from the file. When FromFile reports
                            // failure, the object is dropped and null is returned, so callers test
                            // for null instead of a flag.
                            prjCoordSys = new PrjCoordSys();
                            bool isSuccessful = prjCoordSys.FromFile(strFileName, PrjFileType.PRJ);
                            if (!isSuccessful)
                            {
                                prjCoordSys = null;
                            }
                            break;

                        case ".MIF":
                            ImportSettingMIF importSettingMif = new ImportSettingMIF(strFileName, sourceDatasource);
                            prjCoordSys = importSettingMif.GetSourcePrjCoordSys();
                            break;

                        case ".TAB":
                            ImportSettingTAB importSettingTab = new ImportSettingTAB(strFileName, sourceDatasource);
                            prjCoordSys = importSettingTab.GetSourcePrjCoordSys();
                            break;

                        case ".XML":
                            // XML takes the same FromFile path as PRJ, differing only in
                            // PrjFileType.XML.
                            prjCoordSys = new PrjCoordSys();
                            bool isXMLSuccessful = prjCoordSys.FromFile(strFileName, PrjFileType.XML);
                            if (!isXMLSuccessful)
                            {
                                prjCoordSys = null;
                            }
                            break;

                        default:
                            break;
                    }
                }
                catch (Exception exc)
                {
                    Application.ActiveApplication.Output.Output(exc.StackTrace, InfoType.Exception);
                }

                return prjCoordSys;
            }

            /// <summary>
            /// 获取所有的地理坐标系统类型
            /// </summary>
            internal static Dictionary<GeoCoordSysType, string> GetGeoCoordSysTypeList()
            {
                // Enum.GetValues on an enum type returns an array of that enum type, so the
                // as-cast below succeeds and a dictionary is returned.
                Dictionary<GeoCoordSysType, string> geoCoordSysTypes = null;
                GeoCoordSysType[] types = Enum.GetValues(typeof(GeoCoordSysType)) as GeoCoordSysType[];
                if (types != null)
                {
                    geoCoordSysTypes = new Dictionary<GeoCoordSysType, string>();
                    for (int i = 0; i < types.Length; i++)
                    {
                        // Each value is keyed to its enum name from ToString. If the enum defined
                        // two names with the same numeric value, GetValues would yield that value
                        // twice and Add would throw ArgumentException, which is not caught here.
                        geoCoordSysTypes.Add(types[i], types[i].ToString());
                    }
                }

                return geoCoordSysTypes;

            }

            /// <summary>
            /// 获取所有的大地基准面类型
            /// </summary>
            internal static GeoDatumType[] GetGeoDatumTypeList()
            {
                // The as-cast yields the typed array from Enum.GetValues, sorted by the underlying
                // values; the three getters below follow the same pattern.
                return Enum.GetValues(typeof(GeoDatumType)) as GeoDatumType[];
            }

            /// <summary>
            /// 获取所有的大地本初子午线类型
            /// </summary>
            internal static GeoPrimeMeridianType[] GetGeoPrimeMeridianTypeList()
            {
                return Enum.GetValues(typeof(GeoPrimeMeridianType)) as GeoPrimeMeridianType[];
            }

            /// <summary>
            /// 获取所有的椭球体类型
            /// </summary>
            internal static GeoSpheroidType[] GetGeoSpheroidTypeList()
            {
                return Enum.GetValues(typeof(GeoSpheroidType)) as GeoSpheroidType[];
            }

            /// <summary>
            /// 获取所有的投影方式
            /// </summary>
            internal static ProjectionType[] GetProjectionTypeList()
            {
                return Enum.GetValues(typeof(ProjectionType)) as ProjectionType[];
            }

            /// <summary>
            /// 获取投影信息中文说明
            /// </summary>
            public static string GetDescription(PrjCoordSys prjCoordSys)
            {
                string info = string.Empty;
                try
                {
                    // A non-earth system returns a fixed message instead of datum and projection
                    // lines. A null prjCoordSys throws here, is logged, and yields an empty
                    // string.
                    if (prjCoordSys.Type == PrjCoordSysType.NonEarth)
                    {
                        info = Properties.CoreResources.String_NoProjectionParameter;
                        return info;
                    }
                    // These captions double as the keys SetInformation matches against, so their
                    // order in the arrays is the order of lines in the output.
                    string[] geoString = new string[]
				    {
					    Properties.CoreResources.String_GeoCoordSys_GeodeticCoordinateSystem,
					    Properties.CoreResources.String_GeoCoordSys_ReferenceSpheroid,
					    Properties.CoreResources.String_GeoSpheroid_Axis,
					    Properties.CoreResources.String_GeoSpheroid_Flatten
				    };
                    string[] prjString = new string[]
				    {
					    Properties.CoreResources.String_Projection_ProjectionType, 
					    Properties.CoreResources.String_PrjParameter_CenterMeridian, 
					    Properties.CoreResources.String_PrjParameter_CentralParallel, 
					    Properties.CoreResources.String_PrjParameter_StandardParallel1, 
					    Properties.CoreResources.String_PrjParameter_StandardParallel2, 
					    Properties.CoreResources.String_PrjParameter_FalseEasting, 
					    Properties.CoreResources.String_PrjParameter_FalseNorthing, 
					    Properties.CoreResources.String_PrjParameter_ScaleFactor, 
					    Properties.CoreResources.String_PrjParameter_Azimuth, 
					    Properties.CoreResources.String_PrjParameter_FirstPointLongitude, 
					    Properties.CoreResources.String_PrjParameter_SecondPointLongitude,
					    Properties.CoreResources.String_GeoCoordSys_Name
				    };
                    List<string> infos = new List<string>();
                    // Longitude/latitude systems print only the four geographic lines. Every other
                    // earth type prints the twelve projection lines first and then the four
                    // geographic lines, sixteen lines in all.
                    if (prjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude)
                    {
                        infos.AddRange(geoString);
                    }
                    else
                    {
                        infos.AddRange(prjString);
                        infos.AddRange(geoString);
                    }
                    info = SetInformation(infos, prjCoordSys);
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return info;
            }



            /// <summary>
            /// 发送投影更改事件
            /// </summary>
            internal static void SendPrjCoordSysChanged(PrjCoordSys prjCoordSys, DataType type)
            {
                // The null test skips raising when nobody has subscribed. Handlers receive a null
                // sender, so they must take everything from the event arguments.
                if (PrjCoordSysChangedEvent != null)
                {
                    PrjCoordSysChangedEvent(null, new PrjCoordSysChangedEventArgs(prjCoordSys, type));
                }
            }

            /// <summary>
            /// Builds one line per label in infos: the label is left-aligned and padded to at least
            /// ten characters by {0,-10}, followed by a tab and then the value chosen by comparing
            /// the label text with each known resource string. For example, a label "Axis" becomes
            /// "Axis      " plus a tab and the spheroid's Axis.ToString(). Because branches match
            /// by text, two resources with equal text would both print the value of the earlier
            /// branch. A label that matches none still gets its caption and line break, with no
            /// value.
            /// </summary>
            private static string SetInformation(List<string> infos, PrjCoordSys prj)
            {
                string information = string.Empty;
                try
                {
                    // If either argument is null, all formatting is skipped and the empty string
                    // is returned.
                    if ((null != infos) && (null != prj))
                    {
                        foreach (string info in infos)
                        {
                            information += String.Format("{0,-10}\t", info);
                            if (info.Equals(Properties.CoreResources.String_GeoCoordSys_GeodeticCoordinateSystem))
                            {
                                information += prj.GeoCoordSys.GeoDatum.Name;
                            }
                            else if (info.Equals(Properties.CoreResources.String_GeoCoordSys_ReferenceSpheroid))
                            {
                                information += prj.GeoCoordSys.GeoDatum.GeoSpheroid.Name;
                            }
                            else if (info.Equals(Properties.CoreResources.String_GeoSpheroid_Axis))
                            {
                                information += prj.GeoCoordSys.GeoDatum.GeoSpheroid.Axis.ToString();
                            }
                            else if (info.Equals(Properties.CoreResources.String_GeoSpheroid_Flatten))
                            {
                                information += prj.GeoCoordSys.GeoDatum.GeoSpheroid.Flatten.ToString();
                            }
                            else if (info.Equals(Properties.CoreResources.String_Projection_ProjectionType))
                            {
                                information += prj.Projection.Type.ToString();
                            }
                            else if (info.Equals(Properties.CoreResources.String_PrjParameter_CenterMeridian))
                            {
                                information += prj.PrjParameter.CentralMeridian.ToString();
                            }
                            else if (info.Equals(Properties.CoreResources.String_PrjParameter_CentralParallel))
                            {
                                information += prj.PrjParameter.CentralParallel.ToString();
                            }
                            else if (info.Equals(Properties.CoreResources.String_PrjParameter_StandardParallel1))
                            {
                                information += prj.PrjParameter.StandardParallel1.ToString();
                            }
                            else if (info.Equals(Properties.CoreResources.String_PrjParameter_StandardParallel2))
                            {
                                information += prj.PrjParameter.StandardParallel2.ToString();
                            }
                            else if (info.Equals(Properties.CoreResources.String_PrjParameter_FalseEasting))
                            {
                                information += prj.PrjParameter.FalseEasting.ToString();
                            }
                            else if (info.Equals(Properties.CoreResources.String_PrjParameter_FalseNorthing))
                            {
                                information += prj.PrjParameter.FalseNorthing.ToString();
                            }
                            else if (info.Equals(Properties.CoreResources.String_PrjParameter_ScaleFactor))
                            {
                                information += prj.PrjParameter.ScaleFactor.ToString();
                            }
                            else if (info.Equals(Properties.CoreResources.String_PrjParameter_Azimuth))
                            {
                                information += prj.PrjParameter.Azimuth.ToString();
                            }
                            else if (info.Equals(Properties.CoreResources.String_PrjParameter_FirstPointLongitude))
                            {
                                information += prj.PrjParameter.FirstPointLongitude.ToString();
                            }
                            else if (info.Equals(Properties.CoreResources.String_PrjParameter_SecondPointLongitude))
                            {
                                information += prj.PrjParameter.SecondPointLongitude.ToString();
                            }
                            else if (info.Equals(Properties.CoreResources.String_GeoCoordSys_Name))
                            {
                                information += prj.GeoCoordSys.Name;
                            }
                            // Every line, including the last, ends with Environment.NewLine; the
                            // Substring below removes the final one.
                            information += System.Environment.NewLine;
                        }
                        // Cutting two characters matches a two-character newline such as carriage
                        // return plus line feed. With an empty infos list the string is still
                        // empty, so Substring gets a length of -2 and throws
                        // ArgumentOutOfRangeException, which the catch logs while the method
                        // returns the empty string.
                        information = information.Substring(0, information.Length - 2);
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return information;
            }
            #endregion

            #region PrjCoordSysWrap相关的事件处理

            /// <summary>
            /// PrjCoordSysWrap中的事件所对应的委托类型
            /// </summary>
            internal delegate void PrjCoordSysChangedEventHandler(object sender, PrjCoordSysChangedEventArgs e);

            /// <summary>
            /// PrjCoordSysWrap中的PrjCoordSysChangedEvent所对应的事件参数
            /// </summary>
            internal class PrjCoordSysChangedEventArgs : EventArgs
            {
                /// <summary>
                /// Both fields are set once in the constructor and exposed only through getters, so
                /// a handler cannot reassign which PrjCoordSys or DataType the event carries.
                /// </summary>
                private PrjCoordSys m_prjCoordSys;
                private DataType m_type;

                internal PrjCoordSysChangedEventArgs(PrjCoordSys prjCoordSys, DataType type)
                {
                    this.m_prjCoordSys = prjCoordSys;
                    this.m_type = type;
                }

                internal PrjCoordSys PrjCoordSys
                {
                    get
                    {
                        return this.m_prjCoordSys;
                    }
                }

                internal DataType DataType
                {
                    get
                    {
                        return this.m_type;
                    }
                }
            }
            #endregion
        }
        #endregion

        #region 数据引擎类型封装
        /// <summary>
        /// Maps a file extension to the engine that the loaded file engines report supporting it,
        /// and maps an engine type to its localized name.
        /// </summary>
        internal static class EngineTypeWrap
        {
            /// <summary>
            /// 根据文件扩展名获得对应的支持引擎类型
            /// </summary>
            internal static EngineType GetEngineType(string fileExt)
            {
                // UDB is the result whenever no loaded engine lists the extension or
                // GetLoadedFileEngines returns null.
                EngineType engineType = EngineType.UDB;
                EngineInfo[] infos = DatasourceWrap.GetLoadedFileEngines();

                if (infos != null)
                {
                    // Engines are searched in the order GetLoadedFileEngines returns them, and the
                    // first match wins. The inner break leaves the extension loop and the found
                    // flag then breaks the engine loop, so an extension listed by two engines
                    // resolves to the earlier one.
                    foreach (EngineInfo info in infos)
                    {
                        bool found = false;

                        foreach (string extension in info.SupportExtensions)
                        {
                            // The true argument makes the comparison ignore case, so ".SHP"
                            // matches ".shp". Apart from case, the text must equal the entry in
                            // SupportExtensions exactly, including any leading dot.
                            if (String.Compare(fileExt, extension, true) == 0)
                            {
                                engineType = info.Type;
                                found = true;
                                break;
                            }
                        }

                        if (found == true)
                        {
                            break;
                        }
                    }
                }

                return engineType;

            }

            /// <summary>
            /// 获得指定引擎类型的名称
            /// </summary>
            internal static string GetEngineTypeName(EngineType engineType)
            {
                // Types without a branch below, and any exception while reading resources, leave
                // the empty string as the result.
                string typeName = string.Empty;

                try
                {
                    if (engineType == EngineType.ImagePlugins)
                    {
                        typeName = Properties.CoreResources.String_EngineType_ImagePlugins;
                    }
                    else if (engineType == EngineType.OraclePlus)
                    {
                        typeName = Properties.CoreResources.String_EngineType_OraclePlus;
                    }
                    else if (engineType == EngineType.OracleSpatial)
                    {
                        typeName = Properties.CoreResources.String_EngineType_OracleSpatial;
                    }
                    else if (engineType == EngineType.SQLPlus)
                    {
                        typeName = Properties.CoreResources.String_EngineType_SQLPlus;
                    }
                    else if (engineType == EngineType.DM)
                    {
                        // EngineType.DM is displayed with the DMPlus resource label.
                        typeName = Properties.CoreResources.String_EngineType_DMPlus;
                    }
                    else if (engineType == EngineType.DB2)
                    {
                        typeName = Properties.CoreResources.String_EngineType_DB2;
                    }
                    else if (engineType == EngineType.KingBase)
                    {
                        typeName = Properties.CoreResources.String_EngineType_KingBase;
                    }
                    else if (engineType == EngineType.OGC)
                    {
                        typeName = Properties.CoreResources.String_EngineType_OGC;
                    }
                    else if (engineType == EngineType.VectorFile)
                    {
                        typeName = Properties.CoreResources.String_EngineType_VectorFile;
                    }
                    else if (engineType == EngineType.UDB)
                    {
                        typeName = Properties.CoreResources.String_EngineType_UDB;
                    }
                    else if (engineType == EngineType.PostgreSQL)
                    {
                        typeName = Properties.CoreResources.String_EngineType_PostgreSQL;
                    }
                    else if (engineType == EngineType.GoogleMaps)
                    {
                        typeName = Properties.CoreResources.String_EngineType_GoogleMaps;
                    }
                    else if (engineType == EngineType.SuperMapCloud)
                    {
                        typeName = Properties.CoreResources.String_EngineType_SuperMapCloud;
                    }
                    else if (engineType == EngineType.REST)
                    {
                        typeName = Properties.CoreResources.String_EngineType_Rest;
                    }
                    else if (engineType == EngineType.MapWorld)
                    {
                        typeName = Properties.CoreResources.String_EngineType_MapWorld;
                    }
                    else if (engineType == EngineType.Baidu)
                    {
                        typeName = Properties.CoreResources.String_EngineType_BaiduMaps;
                    }
                    else if (engineType == EngineType.OSM)
                    {
                        typeName = Properties.CoreResources.String_EngineType_OpenStreetMaps;
                    }
                    else if (engineType == EngineType.PCI)
                    {
                        typeName = Properties.CoreResources.String_EngineType_PCI;
                    }
                }
                catch
                {
                }
                return typeName;
            }

        }
        #endregion

        #region 颜色封装
        /// <summary>
        /// Converts between an alpha value of 0 to 255 and an opacity percentage of 0 to 100;
        /// neither method clamps its input.
        /// </summary>
        internal static class ColorWrap
        {
            /// <summary>
            /// 根据透明度获得不透明度
            /// <remarks>
            /// 设透明度为255，不透明度为100%，则有：透明度/255 * 100 = 不透明度
            /// </remarks>
            /// </summary>
            /// <param name="alpha">透明度，值范围为0-255</param>
            /// <returns>不透明度，值的范围为0-100</returns>
            internal static int GetOpaqueRateFromAlpha(int alpha)
            {
                // Midpoints round away from zero rather than to even. For example, alpha 128 gives
                // 50.196 and returns 50, 255 returns 100 and 0 returns 0. A value outside 0 to 255
                // passes straight through the formula, so 300 returns 118.
                return (Int32)Math.Round((alpha / 255.0) * 100.0, MidpointRounding.AwayFromZero);
            }

            /// <summary>
            /// 根据不透明度获得透明度
            /// <remarks>
            /// 设透明度为255，不透明度为100%，则有: 透明度 = 不透明度 * 255 / 100
            /// </remarks>
            /// </summary>
            /// <param name="opaqueRate">不透明度，值的范围为0-100</param>
            /// <returns>透明度，值范围为0-255</returns>
            internal static int GetAlphaFromOpaqueRate(int opaqueRate)
            {
                // With AwayFromZero, 30 percent gives 76.5 and returns 77, where banker's rounding
                // would return 76. 50 percent gives 127.5 and returns 128, which converts back to
                // 50 through GetOpaqueRateFromAlpha.
                return (Int32)Math.Round((opaqueRate / 100.0) * 255.0, MidpointRounding.AwayFromZero);
            }
        }
        #endregion

        /// <summary>
        /// Holds the pixel format name table and the rule for which pixel formats a dataset type
        /// may use.
        /// </summary>
        internal static class PixelFormatWrap
        {
            /// <summary>
            /// 像素格式和显示名称的映射
            /// </summary>
            private static Dictionary<PixelFormat, string> m_pixelFormats;

            /// <summary>
            /// The static constructor fills m_pixelFormats before any member of this class is first
            /// used, so GetPixelFormatName reads an already filled table.
            /// </summary>
            static PixelFormatWrap()
            {
                Initialize();
            }

            /// <summary>
            /// 判定像素格式是否受支持
            /// </summary>
            internal static bool IsSupportedPixelFormat( DatasetType datasetType, PixelFormat pixelFormat)
            {
                // Every combination is allowed except RGB or RGBA paired with a Grid dataset or
                // with the dataset type whose integer value is 199. The latter is tested by
                // casting datasetType to int.
                bool isSupported = true;

                if (datasetType == DatasetType.Grid || (int)datasetType == 199)
                {
                    if (pixelFormat == PixelFormat.RGB || pixelFormat == PixelFormat.RGBA)
                    {
                        isSupported = false;
                    }
                }
                return isSupported;
            }

            /// <summary>
            /// 获取像素格式名称
            /// </summary>
            internal static string GetPixelFormatName(PixelFormat pixelFormat)
            {
                // Formats outside the thirteen mapped in Initialize fall back to the localized
                // unknown label.
                string name = Desktop.Properties.CoreResources.String_Unknown;

                if (m_pixelFormats.ContainsKey(pixelFormat))
                {
                    name = m_pixelFormats[pixelFormat];
                }
                return name;
            }

            /// <summary>
            /// 初始化像素格式和显示名称的映射
            /// </summary>
            private static void Initialize()
            {
                // The table is written once, from the static constructor. Labels are resolved at
                // that moment and stay fixed if the UI culture changes later.
                m_pixelFormats = new Dictionary<PixelFormat, String>();
                m_pixelFormats.Add(PixelFormat.UBit1, Desktop.Properties.Resources.String_PixelFormat_UBit1);
                m_pixelFormats.Add(PixelFormat.UBit4, Desktop.Properties.Resources.String_PixelFormat_UBit4);
                m_pixelFormats.Add(PixelFormat.Bit8, Desktop.Properties.Resources.String_PixelFormat_Bit8);
                m_pixelFormats.Add(PixelFormat.UBit8, Desktop.Properties.Resources.String_PixelFormat_UBit8);
                m_pixelFormats.Add(PixelFormat.Bit16, Desktop.Properties.Resources.String_PixelFormat_Bit16);
                m_pixelFormats.Add(PixelFormat.UBit16, Desktop.Properties.Resources.String_PixelFormat_UBit16);
                m_pixelFormats.Add(PixelFormat.RGB, Desktop.Properties.Resources.String_PixelFormat_RGB);
                m_pixelFormats.Add(PixelFormat.RGBA, Desktop.Properties.Resources.String_PixelFormat_RGBA);
                m_pixelFormats.Add(PixelFormat.Bit32, Desktop.Properties.Resources.String_PixelFormat_Bit32);
                m_pixelFormats.Add(PixelFormat.UBit32, Desktop.Properties.Resources.String_PixelFormat_UBit32);
                m_pixelFormats.Add(PixelFormat.Bit64, Desktop.Properties.Resources.String_PixelFormat_Bit64);
                m_pixelFormats.Add(PixelFormat.Single, Desktop.Properties.Resources.String_PixelFormat_Single);
                m_pixelFormats.Add(PixelFormat.Double, Desktop.Properties.Resources.String_PixelFormat_Double);
            }
        }
        #region GeoStyle的封装
        internal static partial class GeoStyleWrap
        {
            private static Random m_random;

            private static System.Drawing.Color[] m_fillColors;
            private static int m_fillNum;

            /// <summary>
            /// Builds a ten-colour fill palette on first read and returns the same array on each
            /// later read. Because the array is shared, writing to one of its elements changes the
            /// palette for every later caller.
            /// </summary>
            private static System.Drawing.Color[] FillColors
            {
                get
                {
                    if (m_fillColors == null)
                    {
                        m_fillColors = new System.Drawing.Color[10];
                        m_fillColors[0] = System.Drawing.Color.FromArgb(224, 207, 226);       //MapInfo默认区风格A色
                        m_fillColors[1] = System.Drawing.Color.FromArgb(151, 191, 242);        //MapInfo默认区风格B色
                        m_fillColors[2] = System.Drawing.Color.FromArgb(242, 242, 186);        //MapInfo默认区风格C色
                        m_fillColors[3] = System.Drawing.Color.FromArgb(190, 255, 232);        //MapInfo默认区风格D色
                        m_fillColors[4] = System.Drawing.Color.FromArgb(255, 190, 232);        //MapInfo默认区风格E色
                        m_fillColors[5] = System.Drawing.Color.FromArgb(255, 190, 190);        //MapInfo默认区风格F色
                        m_fillColors[6] = System.Drawing.Color.FromArgb(255, 235, 175);        //MapInfo默认区风格G色
                        m_fillColors[7] = System.Drawing.Color.FromArgb(233, 255, 190);        //MapInfo默认区风格H色
                        m_fillColors[8] = System.Drawing.Color.FromArgb(234, 225, 168);        //MapInfo默认区风格I色
                        m_fillColors[9] = System.Drawing.Color.FromArgb(174, 241, 176);        //MapInfo默认区风格J色
                    }
                    return m_fillColors;
                }
            }
        }
        #endregion
    }
}
