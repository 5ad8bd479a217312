/*
 * Static helpers for the desktop shell, grouped into nested classes by area. License detection
 * works out which desktop edition and extension modules connect and when the license expires.
 * Ribbon helpers parse priority strings and load icons, and a helper raises the
 * load-work-environment event. Other helpers map geometry types to resource strings, build
 * ICtrlAction objects from XML item nodes, script snippets, script files or assembly types, and
 * find, remove, flatten or add map layers. ValidateDesktopType writes m_DesktopType, g_LicenseMode
 * and g_ExpiredDate, and IsDesktop, IsLicenseAvailable and the tip text later read the license
 * state. Most methods catch their own exceptions, write the stack trace to the application output
 * and return a default value instead of throwing.
 */
using SuperMap.Data;
using SuperMap.Layout;
using SuperMap.License;
using SuperMap.Mapping;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Janus.Windows.Ribbon;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal partial class CommonToolkit
    {
        /// <summary>
        /// 应用程序相关License的包装类
        /// </summary>
        internal static partial class ApplicationInfoWrap
        {
            /// <summary>
            /// Tries the desktop editions from highest to lowest (Advance, Professional, Standard)
            /// and keeps the first one whose Connect returns 0, so a machine with several editions
            /// is recorded as the highest. If an edition connects, it reads trial or formal mode
            /// and the expiry from that edition's connection, then adds extension-module flags with
            /// |=. If no edition connects, it falls back to the trial product list. The result
            /// lands in m_DesktopType, g_LicenseMode and g_ExpiredDate. An exception is only
            /// logged, so any fields already written by that point keep their new values.
            /// </summary>
            internal static void ValidateDesktopType()
            {
                try
                {
                    // bSuccess records whether an edition or a trial product connected, and later
                    // decides whether mode and expiry are published or NoLicense is stored.
                    bool bSuccess = false;
                    SuperMap.Data.License g_Desktop = new SuperMap.Data.License();
                    // These defaults are only published when something connects; otherwise only
                    // g_LicenseMode changes, to NoLicense, and dt is discarded.
                    LicenseMode currentLicense = LicenseMode.NoLicense;
                    DateTime dt = new DateTime();

                    // In this code a return value of 0 from Connect means success. The else-if
                    // chain stops at the first edition that connects.
                    if (g_Desktop.Connect(ProductType.iDesktopAdvance) == 0)
                    {
                        // Plain assignment, not |=, so flags left over from an earlier call are
                        // replaced by the edition flag before module flags are added.
                        m_DesktopType = LicenseType.Desktop_iDesktopAdvance;
                        bSuccess = true;
                    }
                    else if (g_Desktop.Connect(ProductType.iDesktopProfessional) == 0)
                    {
                        m_DesktopType = LicenseType.Desktop_iDesktopProfessional;
                        bSuccess = true;
                    }
                    else if (g_Desktop.Connect(ProductType.iDesktopStandard) == 0)
                    {
                        m_DesktopType = LicenseType.Desktop_iDesktopStandard;
                        bSuccess = true;
                    }

                    if (bSuccess)
                    {
                        // The feature info must be read while the edition connection is still
                        // open, before the Disconnect further down.
                        LicenseFeatureInfo lsc = g_Desktop.GetFeatureInfo();
                        if (lsc.IsTrial)
                        {
                            currentLicense = LicenseMode.TrialVersion;
                        }
                        else
                        {
                            currentLicense = LicenseMode.FormalVersion;
                        }
                        // The expiry comes from the edition license only; the module probes below
                        // never change dt.
                        dt = lsc.ExpiredTime;

                        // If any product in the trial list connects, all nine module flags are
                        // granted together; otherwise each module is probed on its own below.
                        ProductType[] arrTemp = Toolkit.GetTrialLicenses();
                        bool isProfessional = false;
                        // Releases the edition connection before the same License object is reused
                        // to probe the trial products.
                        g_Desktop.Disconnect();
                        // Only the first trial product that connects matters; the loop breaks on
                        // it.
                        foreach (ProductType tempPro in arrTemp)
                        {
                            if (g_Desktop.Connect(tempPro) == 0)
                            {
                                isProfessional = true;
                                break;
                            }
                        }
                        if (isProfessional)
                        {
                            m_DesktopType |= LicenseType.Desktop_Topology;
                            m_DesktopType |= LicenseType.Desktop_TrafficNetwork;
                            m_DesktopType |= LicenseType.Desktop_FacilityNetwork;
                            m_DesktopType |= LicenseType.Desktop_Spatial;
                            m_DesktopType |= LicenseType.Desktop_Chart;
                            m_DesktopType |= LicenseType.Desktop_GeoProcesser;
                            m_DesktopType |= LicenseType.Desktop_RealspaceSpatialAnalyst;
                            m_DesktopType |= LicenseType.Desktop_RealspaceEffect;
                            m_DesktopType |= LicenseType.Desktop_RealspaceNetworkAnalyst;
                        }
                        else
                        {
                            // Each module probe is independent. For example, if Standard was the
                            // edition and only Topology and Chart connect, the result is
                            // Desktop_iDesktopStandard | Desktop_Topology | Desktop_Chart.
                            if (g_Desktop.Connect(ProductType.Topology) == 0)
                            {
                                m_DesktopType |= LicenseType.Desktop_Topology;
                            }
                            if (g_Desktop.Connect(ProductType.TrafficNetWork) == 0)
                            {
                                m_DesktopType |= LicenseType.Desktop_TrafficNetwork;
                            }
                            if (g_Desktop.Connect(ProductType.FacilityNetWork) == 0)
                            {
                                m_DesktopType |= LicenseType.Desktop_FacilityNetwork;
                            }
                            if (g_Desktop.Connect(ProductType.SpatialAnalyst) == 0)
                            {
                                m_DesktopType |= LicenseType.Desktop_Spatial;
                            }
                            if (g_Desktop.Connect(ProductType.Chart) == 0)
                            {
                                m_DesktopType |= LicenseType.Desktop_Chart;
                            }
                            if (g_Desktop.Connect(ProductType.GeoProcessing) == 0)
                            {
                                m_DesktopType |= LicenseType.Desktop_GeoProcesser;
                            }
                            if (g_Desktop.Connect(ProductType.RealspaceSpatialAnalyst) == 0)
                            {
                                m_DesktopType |= LicenseType.Desktop_RealspaceSpatialAnalyst;
                            }
                            if (g_Desktop.Connect(ProductType.RealspaceEffect) == 0)
                            {
                                m_DesktopType |= LicenseType.Desktop_RealspaceEffect;
                            }
                            if (g_Desktop.Connect(ProductType.RealspaceNetworkAnalyst) == 0)
                            {
                                m_DesktopType |= LicenseType.Desktop_RealspaceNetworkAnalyst;
                            }
                        }
                    }
                    else
                    {
                        // Reached only when no edition connected. The first trial product that
                        // connects makes this a trial desktop; if none connects, bSuccess stays
                        // false.
                        ProductType[] tempTypes = Toolkit.GetTrialLicenses();
                        foreach (ProductType proType in tempTypes)
                        {
                            #region 判断是试用版商业应用开发版组件情况
                            //需要先断开许可，然后重新连接，连接的时候会有一个提示框，确定可以试用的话把
                            //标志变量设置为true,用来区分是没有产品还是试用版，然后重新连接产品
                            if (g_Desktop.Connect(proType) == 0)
                            {
                                g_Desktop.Disconnect();
                                g_Desktop.Connect(proType);
                                bSuccess = true;
                                // A trial is recorded as the Professional edition in TrialVersion
                                // mode, so IsDesktop returns true for it, and it receives the full
                                // set of module flags.
                                m_DesktopType = LicenseType.Desktop_iDesktopProfessional;
                                currentLicense = LicenseMode.TrialVersion;
                                // Read after the reconnect, so the expiry comes from the trial
                                // product that was just connected again.
                                LicenseFeatureInfo lsc = g_Desktop.GetFeatureInfo();
                                // 出现此情况，为试用版，出现都桌面显示提示信息（需要这个许可状态为试用版留证据）
                                dt = lsc.ExpiredTime;

                                m_DesktopType |= LicenseType.Desktop_Topology;
                                m_DesktopType |= LicenseType.Desktop_TrafficNetwork;
                                m_DesktopType |= LicenseType.Desktop_FacilityNetwork;
                                m_DesktopType |= LicenseType.Desktop_Spatial;
                                m_DesktopType |= LicenseType.Desktop_Chart;
                                m_DesktopType |= LicenseType.Desktop_GeoProcesser;
                                m_DesktopType |= LicenseType.Desktop_RealspaceSpatialAnalyst;
                                m_DesktopType |= LicenseType.Desktop_RealspaceEffect;
                                m_DesktopType |= LicenseType.Desktop_RealspaceNetworkAnalyst;
                                // Stops at the first trial product that connects; later entries in
                                // the list are not tried.
                                break;
                            }
                            #endregion
                        }
                    }

                    // Mode and expiry are published together only on success. On failure
                    // g_ExpiredDate keeps whatever value it held before this call.
                    if (bSuccess)
                    {
                        g_LicenseMode = currentLicense;
                        g_ExpiredDate = dt;
                    }
                    else
                    {
                        g_LicenseMode = LicenseMode.NoLicense;
                    }

                    // Releases whichever product was connected last. From here on the license
                    // state lives only in the static fields.
                    g_Desktop.Disconnect();
                }
                catch (Exception ex)
                {
                    // Only the stack trace is written to the output, not the exception message.
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }

            /// <summary>
            /// Asks the license admin interface for all features. It returns true only if both
            /// AdminConnect and AdminGet report SUCCESS. In that case g_ExpiredDate is recomputed
            /// as now plus the remaining time summed over every feature parsed from the reply.
            /// result is set before parsing, so a parse exception is logged but the method still
            /// returns true and leaves g_ExpiredDate unchanged.
            /// </summary>
            internal static bool ReFullCheckUpLicenses()
            {
                bool result = false;
                try
                {
                    string licenses = string.Empty;
                    AdminStatus status = AdminAPIWrap.AdminConnect();
                    // If either admin call fails, result stays false and no license state is
                    // touched.
                    if (status == AdminStatus.SUCCESS)
                    {
                        status = AdminAPIWrap.AdminGet(AdminAPIWrap.Scope, AdminAPIWrap.GetAllFeature, ref licenses);
                        if (status == AdminStatus.SUCCESS)
                        {
                            result = true;
                        }
                    }
                    if (result)
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        // With a null XmlResolver, LoadXml does not fetch external DTDs or
                        // entities named in the reply.
                        xmlDoc.XmlResolver = null;
                        xmlDoc.LoadXml(licenses);
                        // Only direct children named feature under the root admin_response element
                        // are read. Other children are skipped, and features for which FormXml
                        // returns null are dropped.
                        XmlNode rootNode = xmlDoc.SelectSingleNode("admin_response");
                        XmlNode childNode = null;
                        List<LicenseFeature> licenseFeatures = new List<LicenseFeature>();
                        for (int i = 0; i < rootNode.ChildNodes.Count; i++)
                        {
                            childNode = rootNode.ChildNodes[i];
                            if (childNode.Name == "feature")
                            {
                                LicenseFeature lf = LicenseFeature.FormXml(childNode.OuterXml);
                                if (lf != null)
                                {
                                    licenseFeatures.Add(lf);
                                }
                            }
                        }

                        // Remaining times are added together, not compared. For example, two
                        // features with 10 and 20 days left give tsOut of 30 days, so the expiry
                        // becomes now plus 30 days. An EndTime already in the past adds a negative
                        // span. An empty feature list leaves tsOut at zero, so the expiry becomes
                        // the current moment.
                        TimeSpan tsOut = TimeSpan.Zero;
                        foreach (var license in licenseFeatures)
                        {
                            // A feature with a real StartTime counts down to its EndTime. One
                            // whose StartTime is DateTime.MinValue contributes its LastDesTimeSpan
                            // instead.
                            if (!license.StartTime.Equals(DateTime.MinValue))
                            {
                                tsOut += license.EndTime - DateTime.Now;
                            }
                            else
                            {
                                tsOut += license.LastDesTimeSpan;
                            }
                        }
                        g_ExpiredDate = DateTime.Now + tsOut;
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

                return result;
            }


            /// <summary>
            /// 判断当前桌面产品License类型，是否允许外部程序集后台运行，根据此方法的提示需要小心处理(SBL 9)
            /// </summary>
            /// <returns></returns>
            internal static bool AllowExternalAssemblyRun()
            {
                // Permission simply follows IsDesktop. A trial found by ValidateDesktopType is
                // recorded as Professional, so it is allowed here too.
                return IsDesktop();
            }

            /// <summary>
            /// 当前产品是否为桌面产品
            /// </summary>
            /// <returns></returns>
            internal static bool IsDesktop()
            {
                // Each test checks that all bits of one edition flag are set. Module flags such as
                // Desktop_Topology play no part, so only an edition flag makes this true.
                return ((DesktopType & LicenseType.Desktop_iDesktopProfessional) == LicenseType.Desktop_iDesktopProfessional ||
                    (DesktopType & LicenseType.Desktop_iDesktopStandard) == LicenseType.Desktop_iDesktopStandard ||
                    (DesktopType & LicenseType.Desktop_iDesktopAdvance) == LicenseType.Desktop_iDesktopAdvance);
            }

            /// <summary>
            /// 判断当前许可是否可用
            /// </summary>
            /// <returns></returns>
            internal static bool IsLicenseAvailable()
            {
                // A non-desktop product is reported unavailable without looking at the expiry at
                // all.
                bool result = false;

                if (IsDesktop())
                {
                    // The expiry is compared with midnight today, so a license ending later today
                    // still counts. For example, an ExpiredDate of today at 18:00 gives 0.75 days,
                    // which is greater than 0, so it is available. An expiry at exactly today's
                    // midnight gives 0, so it is not.
                    TimeSpan ts = ExpiredDate - DateTime.Today;
                    result = ts.TotalDays > 0;
                }

                return result;
            }

            /// <summary>
            /// 获取许可的剩余时间提示
            /// </summary>
            /// <param name="mode"></param>
            /// <param name="remainTime"></param>
            /// <returns></returns>
            internal static string GetLicenseRemainTimeTip(LicenseMode mode, TimeSpan remainTime)
            {
                // This default is also returned for FormalVersion, which has no branch of its own,
                // and when formatting throws.
                string result = CoreResources.String_Label_InvalidationSuggestion;

                try
                {
                    // Only trial mode builds a countdown; a formal license falls through to the
                    // default text.
                    if (mode == LicenseMode.TrialVersion)
                    {
                        double dLastValue = remainTime.TotalDays;
                        // 延长试用版的时间
                        if (dLastValue > 90 || dLastValue < -365000)
                        {
                            dLastValue = 90;
                        }

                        // Whole days are shown truncated: 5.8 days is formatted as 5.
                        if (dLastValue >= 1.0)
                        {
                            result = string.Format(CoreResources.String_Label_SuggestionDay, (int)dLastValue);
                        }
                        else if (dLastValue > 0)
                        {
                            // Under one day, the text switches to hours taken from remainTime
                            // itself. For example, 0.5 days gives 12 hours, which is formatted as
                            // 12.
                            dLastValue = remainTime.TotalHours;
                            if (dLastValue >= 1.0)
                            {
                                result = string.Format(CoreResources.String_Label_SuggestionHour, (int)dLastValue);
                            }
                            else
                            {
                                // Under one hour, a fraction rounded to one decimal is shown: 0.37
                                // hours becomes 0.4.
                                result = string.Format(CoreResources.String_Label_SuggestionHour, Math.Round(dLastValue, 1));
                            }
                        }
                        else
                        {
                            // Zero or negative days inside the clamp range give the invalidation
                            // text.
                            result = CoreResources.String_Label_InvalidationSuggestion;
                        }
                    }
                    else if (mode == LicenseMode.NoLicense)
                    {
                        // NoLicense gets its own suggestion text; TrialVersion and NoLicense are
                        // the only modes with a branch.
                        result = CoreResources.String_Label_NoLicenseSuggestion;
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

                return result;
            }

            #region 成员变量
            // 具备的桌面产品类型
            private static LicenseType m_DesktopType = LicenseType.Desktop_None;

            // 允许最多试用的天数
            private static int m_LicenseTipMaxDays = 10;
            #endregion
        }

        /// <summary>
        /// Ribbon中处的工具到Item的包装类
        /// </summary>
        internal static class RibbonWrap
        {
            /// <summary>
            /// 根据字符串生成优先级数字
            /// </summary>
            /// <param name="lab"></param>
            /// <returns></returns>
            internal static int ConvertStringToInt(string lab)
            {
                // int.MinValue is a sentinel for a failed parse. A null or empty label gives 0. An
                // unparsable label such as "abc", or one out of range such as "99999999999",
                // throws inside Convert.ToInt32, is logged, and leaves the sentinel, which later
                // becomes int.MaxValue.
                int priority = int.MinValue;

                try
                {
                    // A label of only spaces is not empty, so it reaches Convert.ToInt32, throws,
                    // and ends up as int.MaxValue.
                    if (lab != null && !lab.Equals(""))
                    {
                        priority = Convert.ToInt32(lab);
                    }
                    else
                    {
                        priority = 0;
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

                // 为避免未解析或者遇到异常的问题，把优先级设置最大
                if (priority == int.MinValue)
                {
                    priority = int.MaxValue;
                }

                return priority;
            }

            /// <summary>
            /// 从指定路径获取图片
            /// </summary>
            /// <param name="path"></param>
            /// <returns></returns>
            internal static Bitmap GetBitmap(string path)
            {
                // Returns null for a null or empty path, a file that does not exist after the path
                // is resolved, or an image that fails to load.
                Bitmap bmp = null;

                try
                {
                    if (path != null && !path.Equals(""))
                    {

                        // The configured path goes through PathWrap.GetFullPathName before the
                        // existence check, so a path written relative to the application can be
                        // used.
                        string bitmapPath = PathWrap.GetFullPathName(path);

                        if (File.Exists(bitmapPath))
                        {
                            // A Bitmap built from a file keeps that file open for as long as the
                            // bitmap lives. The caller owns the returned bitmap and its disposal.
                            bmp = new Bitmap(bitmapPath);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

                return bmp;
            }
        }

        /// <summary>
        /// 工作环境的相关工具类
        /// </summary>
        internal static class WorkEnvironmentWrap
        {
            /// <summary>
            /// 发送载入指定工作环境事件
            /// </summary>
            /// <param name="workEnvironment"></param>
            internal static void SendLoadWorkEnvironmentEvent(string workEnvironment)
            {
                try
                {
                    // With no subscribers nothing happens. Any exception thrown by a handler is
                    // swallowed by the empty catch without being logged.
                    if (CommonToolkit.LoadWorkEnvironmentEvent != null)
                    {
                        LoadWorkEnvironmentEventArgs args = new LoadWorkEnvironmentEventArgs(workEnvironment);
                        // The event is raised with a null sender; handlers get the environment
                        // name only through the args.
                        CommonToolkit.LoadWorkEnvironmentEvent(null, args);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Carries the work-environment string given to SendLoadWorkEnvironmentEvent, unchanged and
        /// read-only, to the event's handlers.
        /// </summary>
        internal class LoadWorkEnvironmentEventArgs : EventArgs
        {
            private string m_workEnvironment;

            internal LoadWorkEnvironmentEventArgs(string workEnvironment)
            {
                m_workEnvironment = workEnvironment;
            }

            internal string workEnvironment
            {
                get
                {
                    return m_workEnvironment;
                }
            }
        }


        /// <summary>
        /// 与GeometryType相关的工具类
        /// </summary>
        internal static class GeometryTypeWrap
        {
            /// <summary>
            /// 根据GeometryType获取几何对象名
            /// </summary>
            /// <param name="type"></param>
            /// <returns></returns>
            internal static string GetGeometryTypeName(GeometryType type)
            {
                // A type with no branch below returns an empty string rather than a placeholder
                // name.
                string typeName = string.Empty;

                try
                {
                    // Each type is compared in turn and mapped to its own CoreResources string;
                    // the first match wins and the rest of the chain is skipped.
                    if (type == GeometryType.GeoArc)
                    {
                        typeName = CoreResources.String_GeometryType_GeoArc;
                    }
                    else if (type == GeometryType.GeoBox)
                    {
                        typeName = CoreResources.String_GeometryType_GeoBox;
                    }
                    else if (type == GeometryType.GeoBSpline)
                    {
                        typeName = CoreResources.String_GeometryType_GeoBSpline;
                    }
                    else if (type == GeometryType.GeoCardinal)
                    {
                        typeName = CoreResources.String_GeometryType_GeoCardinal;
                    }
                    else if (type == GeometryType.GeoChord)
                    {
                        typeName = CoreResources.String_GeometryType_GeoChord;
                    }
                    else if (type == GeometryType.GeoCircle)
                    {
                        typeName = CoreResources.String_GeometryType_GeoCircle;
                    }
                    else if (type == GeometryType.GeoCircle3D)
                    {
                        typeName = CoreResources.String_GeometryType_GeoCircle3D;
                    }
                    else if (type == GeometryType.GeoCompound)
                    {
                        typeName = CoreResources.String_GeometryType_GeoCompound;
                    }
                    else if (type == GeometryType.GeoCone)
                    {
                        typeName = CoreResources.String_GeometryType_GeoCone;
                    }
                    else if (type == GeometryType.GeoCurve)
                    {
                        typeName = CoreResources.String_GeometryType_GeoCurve;
                    }
                    else if (type == GeometryType.GeoCylinder)
                    {
                        typeName = CoreResources.String_GeometryType_GeoCylinder;
                    }
                    else if (type == GeometryType.GeoEllipse)
                    {
                        typeName = CoreResources.String_GeometryType_GeoEllipse;
                    }
                    else if (type == GeometryType.GeoEllipsoid)
                    {
                        typeName = CoreResources.String_GeometryType_GeoEllipsoid;
                    }
                    else if (type == GeometryType.GeoEllipticArc)
                    {
                        typeName = CoreResources.String_GeometryType_GeoEllipticArc;
                    }
                    else if (type == GeometryType.GeoHemiSphere)
                    {
                        typeName = CoreResources.String_GeometryType_GeoHemiSphere;
                    }
                    else if (type == GeometryType.GeoLine)
                    {
                        typeName = CoreResources.String_GeometryType_GeoLine;
                    }
                    else if (type == GeometryType.GeoLine3D)
                    {
                        typeName = CoreResources.String_GeometryType_GeoLine3D;
                    }
                    else if (type == GeometryType.GeoLineM)
                    {
                        typeName = CoreResources.String_GeometryType_GeoLineM;
                    }
                    else if (type == GeometryType.GeoMap)
                    {
                        typeName = CoreResources.String_GeometryType_GeoMap;
                    }
                    else if (type == GeometryType.GeoMapBorder)
                    {
                        typeName = CoreResources.String_GeometryType_GeoMapBorder;
                    }
                    else if (type == GeometryType.GeoMapScale)
                    {
                        typeName = CoreResources.String_GeometryType_GeoMapScale;
                    }
                    else if (type == GeometryType.GeoModel)
                    {
                        typeName = CoreResources.String_GeometryType_GeoModel;
                    }
                    else if (type == GeometryType.GeoNorthArrow)
                    {
                        typeName = CoreResources.String_GeometryType_GeoNorthArrow;
                    }
                    else if (type == GeometryType.GeoPicture)
                    {
                        typeName = CoreResources.String_GeometryType_GeoPicture;
                    }
                    else if (type == GeometryType.GeoPicture3D)
                    {
                        typeName = CoreResources.String_GeometryType_GeoPicture3D;
                    }
                    else if (type == GeometryType.GeoPie)
                    {
                        typeName = CoreResources.String_GeometryType_GeoPie;
                    }
                    else if (type == GeometryType.GeoPie3D)
                    {
                        typeName = CoreResources.String_GeometryType_GeoPie3D;
                    }
                    else if (type == GeometryType.GeoPieCylinder)
                    {
                        typeName = CoreResources.String_GeometryType_GeoPieCylinder;
                    }
                    else if (type == GeometryType.GeoPlacemark)
                    {
                        typeName = CoreResources.String_GeometryType_GeoPlacemark;
                    }
                    else if (type == GeometryType.GeoPoint)
                    {
                        typeName = CoreResources.String_GeometryType_GeoPoint;
                    }
                    else if (type == GeometryType.GeoPoint3D)
                    {
                        typeName = CoreResources.String_GeometryType_GeoPoint3D;
                    }
                    else if (type == GeometryType.GeoPyramid)
                    {
                        typeName = CoreResources.String_GeometryType_GeoPyramid;
                    }
                    else if (type == GeometryType.GeoRectangle)
                    {
                        typeName = CoreResources.String_GeometryType_GeoRectangle;
                    }
                    else if (type == GeometryType.GeoRegion)
                    {
                        typeName = CoreResources.String_GeometryType_GeoRegion;
                    }
                    else if (type == GeometryType.GeoRegion3D)
                    {
                        typeName = CoreResources.String_GeometryType_GeoRegion3D;
                    }
                    else if (type == GeometryType.GeoRoundRectangle)
                    {
                        typeName = CoreResources.String_GeometryType_GeoRoundRectangle;
                    }
                    else if (type == GeometryType.GeoSphere)
                    {
                        typeName = CoreResources.String_GeometryType_GeoSphere;
                    }
                    else if (type == GeometryType.GeoText)
                    {
                        typeName = CoreResources.String_GeometryType_GeoText;
                    }
                    else if (type == GeometryType.GeoText3D)
                    {
                        typeName = CoreResources.String_GeometryType_GeoText3D;
                    }
                    else if (type == GeometryType.GeoParametricLineCompound)
                    {
                        // Parametric line and region compounds have their own strings, separate
                        // from GeoCompound.
                        typeName = CoreResources.String_GeometryType_GeoParametricLineCompound;
                    }
                    else if (type == GeometryType.GeoParametricRegionCompound)
                    {
                        typeName = CoreResources.String_GeometryType_GeoParametricRegionCompound;
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

                return typeName;
            }
        }


        /// <summary>
        /// CtrlAction相关的工具类
        /// </summary>
        internal static class CtrlActionWrap
        {
            /// <summary>
            /// Cached array of every Keys value, built on the first read of AllKeys and reused
            /// afterwards.
            /// </summary>
            private static Keys[] m_keys;

            /// <summary>
            /// 获取快捷键组合中，除Ctrl键外其他键的集合
            /// </summary>
            internal static Keys[] AllKeys
            {
                get
                {
                    // Built lazily once; later reads return the same array instance.
                    if (m_keys == null)
                    {
                        List<Keys> keys = new List<Keys>();
                        // Enum.GetValues returns every defined Keys member, modifiers included, so
                        // nothing is filtered out here.
                        Array arr = Enum.GetValues(typeof(Keys));
                        // The loop can use int because the underlying type of Keys is int.
                        foreach (int keyValue in arr)
                        {
                            keys.Add((Keys)keyValue);
                        }
                        m_keys = keys.ToArray();
                    }

                    return m_keys;
                }
            }

            /// <summary>
            /// 获取实现IctionAction的类的对象
            /// </summary>
            /// <param name="itemNode"></param>
            /// <param name="caller"></param>
            /// <param name="formClass"></param>
            /// <returns></returns>
            internal static ICtrlAction GetCtrlAction(XmlNode itemNode, IBaseItem caller, IForm formClass)
            {
                // Reads onAction, assemblyName and codeType from the item node. A missing
                // attribute makes the indexer return null, and the resulting exception is
                // swallowed, so that value stays "". The node's inner text is passed along as
                // snippet code. Without onAction, null is returned and nothing is logged.
                ICtrlAction ctrlAction = null;

                try
                {
                    string className = "";
                    string assemblyName = "";
                    string codeType = "";

                    try
                    {
                        className = itemNode.Attributes["onAction"].Value;
                    }
                    catch
                    {
                    }
                    try
                    {
                        assemblyName = itemNode.Attributes["assemblyName"].Value;
                    }
                    catch
                    {
                    }
                    try
                    {
                        codeType = itemNode.Attributes["codeType"].Value;
                    }
                    catch
                    {
                    }
                    // For a snippet item the code body is the node text; for other items it is
                    // passed on but only the snippet branch uses it.
                    string code = itemNode.InnerText;

                    if (className != "")
                    {
                        ctrlAction = GetCtrlAction(className, assemblyName, code, caller, formClass, codeType);
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

                return ctrlAction;
            }

            /// <summary>
            /// 获取实现IctionAction的类的对象
            /// </summary>
            /// <param name="className">实现IctionAction的类的名称，为"![CDATA["时为片段</param>
            /// <param name="assemblyName">类所在程序集的Location或程序集名称</param>
            /// <param name="code">类为"![CDATA["时为该片段的内容</param>
            /// <param name="caller">创建ClickAction的控件类</param>
            /// <param name="formClass">创建ClickAction的控件所在的窗体类</param>
            /// <param name="codeTypeString">代码类型: C# vb</param>
            /// <returns></returns>
            internal static ICtrlAction GetCtrlAction(string className, string assemblyName, string code, IBaseItem caller, IForm formClass, string codeTypeString)
            {
                // Resolves the action from one of three sources, checked in order. The literal
                // marker "![CDATA[" means the code is compiled as a snippet. A className that
                // resolves to an existing file means that script file is compiled. Anything else
                // is treated as a type name in an assembly. Failures are logged, and null is
                // returned when nothing could be built.
                ICtrlAction ctrlAction = null;

                try
                {
                    if (className != null && className.Equals("![CDATA["))//执行代码片段
                    {
                        CodeType codeType = CodeType.CSharp;
                        // Only "vb", in any letter case, selects VB; anything else, including the
                        // empty string the XML overload passes for a missing attribute, compiles
                        // as C#.
                        if (codeTypeString.ToLower().Equals("vb"))
                        {
                            codeType = CodeType.VB;
                        }
                        ctrlAction = Application.ActiveApplication.Script.CompileCtrlActionCodeSnippet(codeType, code);
                    }
                    else if (className != null && File.Exists(PathWrap.GetFullPathName(className)))
                    {
                        string extension = Path.GetExtension(className);
                        CodeType codeType = CodeType.CSharp;
                        // The file extension is lower-cased and compared with the VB extension
                        // resource string; every other extension compiles as C#.
                        if (extension.ToLower().Equals(CoreResources.String_VBExtension))
                        {
                            codeType = CodeType.VB;
                        }
                        ctrlAction = Application.ActiveApplication.Script.CompileCtrlActionClass(codeType, new string[] { PathWrap.GetFullPathName(className) });
                    }
                    else
                    {
                        Assembly ass = null;
                        // Searches the assemblies already loaded before loading anything from
                        // disk. Dynamic assemblies are skipped because their Location property
                        // cannot be read.
                        Assembly[] assList = AppDomain.CurrentDomain.GetAssemblies();
                        foreach (Assembly assembly in assList)
                        {
                            if (!assembly.IsDynamic)
                            {
                                // ass is reset on each pass so that only the assembly that
                                // triggers the break is kept.
                                ass = null;

                                // && binds tighter than ||. An assembly therefore matches if
                                // assemblyName is non-empty and the FullName starts with it,
                                // ignoring case, or if its Location equals assemblyName, ignoring
                                // case. For example, "MyPlugin" matches a full name beginning
                                // "MyPlugin, Version=".
                                if (assemblyName.Length != 0 && assembly.FullName.ToLower().IndexOf(assemblyName.ToLower()) == 0 || assembly.Location.ToLower().Equals(assemblyName.ToLower()))
                                {
                                    ass = assembly;
                                    break;
                                }
                            }
                        }

                        // Only when no loaded assembly matched is the name resolved to a full path
                        // and loaded with Assembly.LoadFrom.
                        if (ass == null && assemblyName != null && !assemblyName.Equals(""))
                        {
                            assemblyName = PathWrap.GetFullPathName(assemblyName);
                            ass = Assembly.LoadFrom(assemblyName);
                        }

                        {
                            string errorInfo = "";

                            // 这里静态类型转换很容易失败原因是解决方案中改变了程序集名称，导致程序集生成名称改变
                            try
                            {
                                // Prefers a constructor taking (IBaseItem, IForm), so the action
                                // receives the calling control and its form.
                                Type type = ass.GetType(className);
                                if (type != null)
                                {
                                    ConstructorInfo ctor = type.GetConstructor(new Type[] { typeof(IBaseItem), typeof(IForm) });
                                    if (ctor != null)
                                    {
                                        ctrlAction = ctor.Invoke(new object[] { caller, formClass }) as ICtrlAction;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                errorInfo = ex.StackTrace;
                            }
                            try
                            {
                                if (ctrlAction == null)
                                {
                                    // Clearing errorInfo before the fallback means an error from
                                    // the first attempt is not reported if the parameterless
                                    // attempt runs without throwing.
                                    errorInfo = "";
                                    // The fallback uses the parameterless constructor. The as-cast
                                    // yields null if the created object does not implement
                                    // ICtrlAction.
                                    ctrlAction = ass.CreateInstance(className) as ICtrlAction;
                                }
                            }
                            catch (Exception ex)
                            {
                                errorInfo = ex.StackTrace;
                            }

                            // At most one stack trace is written, from whichever attempt failed
                            // last.
                            if (errorInfo.Length > 0)
                            {
                                Application.ActiveApplication.Output.Output(errorInfo, InfoType.Exception);
                            }

                            // If both attempts produced nothing, a fixed not-implemented message
                            // is written so the user sees the command has no action.
                            if (ctrlAction == null)
                            {
                                if (Application.ActiveApplication.Output != null)
                                {
                                    Application.ActiveApplication.Output.Output("未实现此功能！");
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

                return ctrlAction;
            }

            /// <summary>
            /// 将UI中组合键中的修饰键转换为键盘上对应的我们文件中描述的字符串
            /// 比如：联系查看modifiedKeyMap.xml
            /// </summary>
            /// <param name="name"></param>
            /// <returns></returns>
            internal static Keys GetKeysByName(string name)
            {
                // name must not be null, because ToLower is called on it outside any try. The Ctrl
                // label from resources is matched ignoring case and gives Keys.Control. Other
                // names must match a Keys member name exactly, including case, and an unmatched
                // name gives Keys.None.
                Keys keys = Keys.None;

                if (name.ToLower().Equals(CoreResources.String_ShortCut_Ctrl.ToLower()))
                {
                    keys = Keys.Control;
                }
                else
                {
                    foreach (Keys key in AllKeys)
                    {
                        if (key.ToString().Equals(name))
                        {
                            keys = key;
                            break;
                        }
                    }
                }

                return keys;
            }

        }

        /// <summary>
        /// 与Map相关的工具类
        /// </summary>
        internal static partial class MapWrap
        {
            /// <summary>
            /// 根据名称查找Map中的图层对象
            /// </summary>
            /// <param name="map">当前地图</param>
            /// <param name="name"></param>
            /// <returns></returns>
            internal static Layer FindLayer(Map map, string name)
            {
                // Returns whatever Layers.FindLayer gives for the name; if the call throws, for
                // example for a null map, it logs the error and returns null.
                Layer layer = null;
                try
                {
                    layer = map.Layers.FindLayer(name);
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

                return layer;
            }

            /// <summary>
            /// 根据图层名称移除图层
            /// </summary>
            /// <param name="map"></param>
            /// <param name="name"></param>
            /// <returns></returns>
            internal static bool ReomveLayer(Map map, string name)
            {
                // A layer at the top level is removed by name through map.Layers. A nested layer
                // is removed from its parent group, and true is reported without checking what the
                // group's Remove returned. If the name is not found, reading ParentGroup on the
                // null layer throws, which is logged, and the method returns false.
                bool result = false;
                try
                {
                    Layer layer = FindLayer(map, name);
                    if (layer.ParentGroup == null)
                    {
                        result = map.Layers.Remove(name);
                    }
                    else
                    {
                        layer.ParentGroup.Remove(layer);
                        result = true;
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

                return result;
            }

            /// <summary>
            /// 根据图层对象移除图层
            /// </summary>
            /// <param name="map"></param>
            /// <param name="layer"></param>
            /// <returns></returns>
            internal static bool ReomveLayer(Map map, Layer layer)
            {
                bool result = false;
                try
                {
                    // The Layers.Remove result is passed straight back; only an exception forces
                    // false.
                    result = map.Layers.Remove(layer);
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

                return result;
            }

            /// <summary>
            /// 根据图层对象查找图层
            /// </summary>
            /// <param name="map"></param>
            /// <param name="layer"></param>
            /// <returns></returns>
            internal static bool FindLayer(Map map, Layer layer)
            {
                bool result = false;
                try
                {
                    // Matching is by name only, so a different layer with the same name also
                    // counts as found.
                    result = map.Layers.FindLayer(layer.Name) != null;
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

                return result;
            }

            /// <summary>
            /// 获取地图的图层对象
            /// </summary>
            /// <param name="map"></param>
            /// <returns></returns>
            internal static List<Layer> GetLayers(Map map)
            {
                // Flattens the layer tree depth-first in map order and leaves the groups
                // themselves out. For example, A, G{B, H{C}}, D gives A, B, C, D. An exception
                // part-way through returns the layers collected so far.
                List<Layer> layers = new List<Layer>();
                try
                {
                    foreach (Layer layer in map.Layers)
                    {
                        if (layer is LayerGroup)
                        {
                            layers.AddRange(GetLayers(layer as LayerGroup));
                        }
                        else
                        {
                            layers.Add(layer);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

                return layers;
            }



            /// <summary>
            /// 获取地图的图层对象
            /// </summary>
            /// <param name="map"></param>
            /// <returns></returns>
            internal static List<Layer> GetLayers(Map map, bool isCoverGroup)
            {
                // When isCoverGroup is true, each group is added after its own members. Tracing A,
                // G{B, H{C}}, D gives A, B, C, H, G, D. When it is false, the result matches the
                // single-argument overload.
                List<Layer> layers = new List<Layer>();
                try
                {
                    foreach (Layer layer in map.Layers)
                    {
                        if (layer is LayerGroup)
                        {
                            layers.AddRange(GetLayers(layer as LayerGroup, isCoverGroup));
                            if (isCoverGroup)
                            {
                                layers.Add(layer);
                            }
                        }
                        else
                        {
                            layers.Add(layer);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

                return layers;
            }

            /// <summary>
            /// 获取图层分组的图层对象
            /// </summary>
            /// <param name="layerGroup"></param>
            /// <returns></returns>
            internal static List<Layer> GetLayers(LayerGroup layerGroup)
            {
                // Same depth-first flattening as the map overload, starting from one group, and
                // groups are left out of the result.
                List<Layer> layers = new List<Layer>();
                try
                {
                    foreach (Layer layer in layerGroup)
                    {
                        if (layer is LayerGroup)
                        {
                            layers.AddRange(GetLayers(layer as LayerGroup));
                        }
                        else
                        {
                            layers.Add(layer);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

                return layers;
            }

            /// <summary>
            /// 获取图层分组的图层对象
            /// </summary>
            /// <param name="layerGroup"></param>
            /// <returns></returns>
            internal static List<Layer> GetLayers(LayerGroup layerGroup, bool isCoverGroup)
            {
                // Same as the map overload with isCoverGroup: every nested group follows its
                // members. The group passed in is never added itself.
                List<Layer> layers = new List<Layer>();
                try
                {
                    foreach (Layer layer in layerGroup)
                    {
                        if (layer is LayerGroup)
                        {
                            layers.AddRange(GetLayers(layer as LayerGroup, isCoverGroup));
                            if (isCoverGroup)
                            {
                                layers.Add(layer);
                            }
                        }
                        else
                        {
                            layers.Add(layer);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

                return layers;
            }

            /// <summary>
            /// 获取可用的图层标题
            /// </summary>
            /// <param name="map"></param>
            /// <param name="parent"></param>
            /// <param name="caption"></param>
            /// <returns></returns>
            internal static string GetAvailableLayerCaption(Map map, LayerGroup parent, string caption)
            {
                // With no parent, the caption is made unique among the map's layers; with a
                // parent, only within that group. The result is an empty string if the call
                // throws.
                string newCaption = string.Empty;
                try
                {
                    if (parent == null)
                    {
                        newCaption = map.Layers.GetAvailableCaption(caption);
                    }
                    else
                    {
                        newCaption = parent.GetAvailableCaption(caption);
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

                return newCaption;
            }

            /// <summary>
            /// 地图添加数据集
            /// </summary>
            /// <param name="map"></param>
            /// <param name="dataset"></param>
            /// <param name="addToHead"></param>
            /// <returns></returns>
            internal static Layer AddDatasetToMap(Map map, Dataset dataset, bool addToHead)
            {
                // A null dataset returns null without logging. If Layers.Add returns null, an
                // open-failure message naming the dataset is written. On success, region types get
                // the shared fill and line colors from GeoStyleWrap, and line, network and point
                // types get the shared line color. Other dataset types keep the layer's default
                // style. Exceptions are logged under FunctionID.OpenDataset.
                Layer result = null;
                try
                {
                    if (dataset != null)
                    {
                        result = map.Layers.Add(dataset, addToHead);
                        if (result == null)
                        {
                            Application.ActiveApplication.Output.Output(string.Format(CoreResources.String_DatasetOpenFaild, dataset.Name));
                        }
                        else
                        {
                            if (dataset.Type == DatasetType.Region ||
                                dataset.Type == DatasetType.Region3D ||
                                dataset.Type == DatasetType.ParametricRegion)
                            {
                                // Region, line and point layers are read through
                                // LayerSettingVector so that their style colors can be set.
                                LayerSettingVector setting = result.AdditionalSetting as LayerSettingVector;
                                setting.Style.FillForeColor = CommonToolkit.GeoStyleWrap.FillColor;
                                setting.Style.LineColor = CommonToolkit.GeoStyleWrap.LineColor;
                            }
                            else if (dataset.Type == DatasetType.Line ||
                                dataset.Type == DatasetType.LineM ||
                                dataset.Type == DatasetType.Line3D ||
                                dataset.Type == DatasetType.Network ||
                                dataset.Type == DatasetType.Network3D ||
                                dataset.Type == DatasetType.ParametricLine)
                            {
                                LayerSettingVector setting = result.AdditionalSetting as LayerSettingVector;
                                setting.Style.LineColor = CommonToolkit.GeoStyleWrap.LineColor;
                            }
                            else if (dataset.Type == DatasetType.Point ||
                                dataset.Type == DatasetType.Point3D)
                            {
                                LayerSettingVector setting = result.AdditionalSetting as LayerSettingVector;
                                setting.Style.LineColor = CommonToolkit.GeoStyleWrap.LineColor;
                            }

                            // Selection uses the default highlight style on every new layer that
                            // has a Selection.
                            if (result.Selection != null)
                            {
                                result.Selection.IsDefaultStyleEnabled = true;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.OpenDataset);
                }

                return result;
            }

            /// <summary>
            /// 地图添加数据集
            /// </summary>
            /// <param name="map"></param>
            /// <param name="dataset"></param>
            /// <param name="parent"></param>
            /// <param name="addToHead"></param>
            /// <returns></returns>
            internal static Layer AddDatasetToMap(Map map, Dataset dataset, LayerGroup parent, bool addToHead)
            {
                // The layer is first created at map level by the other overload and then passed to
                // parent.Add, so the group step depends on that first add having succeeded.
                Layer result = null;
                try
                {
                    if (dataset != null)
                    {
                        result = AddDatasetToMap(map, dataset, addToHead);
                        if (parent != null)
                        {
                            parent.Add(result);
                        }
                    }

                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.OpenDataset);
                }

                return result;
            }

            /// <summary>
            /// With no parent the layer goes onto the map's top level; otherwise it is added to the
            /// group. Errors are only logged, and there is no return value, so the caller cannot
            /// tell whether it worked.
            /// </summary>
            internal static void AddLayer(Map map, LayerGroup parent, Layer layer)
            {
                try
                {
                    if (parent == null)
                    {
                        map.Layers.Add(layer);
                    }
                    else
                    {
                        parent.Add(layer);
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }

        }
    }
}
