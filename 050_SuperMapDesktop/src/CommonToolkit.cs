/*
 * Provides desktop-wide static helpers: event declarations, an initialization entry point,
 * routines that release SuperMap recordsets and geometries, and the nested UnitWrap class.
 * UnitWrap turns units and angle formats into display text and back, formats angles, and converts
 * distances and areas. Every typed ReleaseGeometry overload converts its argument to Geometry and
 * goes through one base overload, which disposes the object and clears the caller's reference.
 * UnitWrap reads four static name tables, and its static constructor runs Initialize once before
 * any member is used. The base release helpers and the UnitWrap methods catch their own exceptions
 * and return a default value, in all but one case after writing the stack trace to the active
 * application's output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 桌面对象包含的方法集合。
    /// </summary>
    internal partial class CommonToolkit
    {
        /// <summary>
        /// 存储与读取用户设置的工作环境
        /// </summary>
        internal static event LoadWorkEnvironmentEventHandler LoadWorkEnvironmentEvent;
        /// <summary>
        /// Like every event declared in this class, this one is static, so a handler attached to it
        /// belongs to the class rather than to an instance and stays attached until it is removed.
        /// </summary>
        internal static event UI.ThemeStyleChangedEventHandler ThemeStyleChangedEvent;
        /// <summary>
        /// 初始化公共模块，包括判断授权
        /// </summary>
        internal static void InitCommonToolkit()
        {
            // Initialization is a single delegation to ValidateDesktopType on the nested
            // ApplicationInfoWrap. This method has no catch, unlike the helpers below, so any
            // exception thrown there reaches the caller.
            CommonToolkit.ApplicationInfoWrap.ValidateDesktopType();
        }

        ///结合创建新窗口菜单使用
        internal static event NewWindowEventHandler NewWindowEvent;
        internal static event SaveWorkspaceEventHandler SaveWorkspaceEvent;
        internal static event BuildPyramidEventHandler BuildPyramidEvent;

        /// <summary>
        /// 释放Recordset
        /// </summary>
        /// <param name="recordset"></param>
        internal static void ReleaseRecordset(ref Recordset recordset)
        {
            // The recordset is taken by ref so that clearing it at the end clears the caller's own
            // variable, and a second call with the same variable sees null and does nothing.
            // Failures are not rethrown; only the stack trace, not the message, goes to the active
            // application's output.
            try
            {
                if (recordset != null)
                {
                    // Close runs before Dispose. If Close throws, the catch skips both Dispose and
                    // the null assignment, so the caller's variable still refers to the recordset.
                    recordset.Close();
                    recordset.Dispose();
                    recordset = null;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref Geometry geometry)
        {
            // Every typed overload below funnels into this one. A null argument is a no-op. On
            // success the caller's variable becomes null, while a throwing Dispose is logged and
            // leaves the variable as it was.
            try
            {
                if (geometry != null)
                {
                    geometry.Dispose();
                    geometry = null;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoPoint geometry)
        {
            // A GeoPoint variable cannot be passed directly to a ref Geometry parameter, because
            // C# requires a ref argument to match the parameter type exactly. The value is
            // therefore copied into a local Geometry and released through the base overload. Each
            // typed overload that follows repeats these three steps for its own type.
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            // Nulling the local inside the base overload does not reach the caller, so the typed
            // variable is cleared here. This runs even when Dispose failed, since the base
            // overload swallows that exception.
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoLine geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoRegion geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoText geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoRectangle geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoRoundRectangle geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoCircle geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoEllipse geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoPie geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoChord geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoArc geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoEllipticArc geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoCardinal geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoCurve geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoBSpline geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoLineM geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoPoint3D geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoLine3D geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoRegion3D geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoText3D geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoPlacemark geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoCompound geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoPicture geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoModel geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoPicture3D geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoSphere geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoHemiSphere geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoBox geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoCylinder geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoCone geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoPyramid geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoPie3D geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoCircle3D geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoPieCylinder geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoEllipsoid geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoParticle geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoMap geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoMapScale geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoNorthArrow geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoMapBorder geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }

        /// <summary>
        /// 释放几何对象
        /// </summary>
        /// <param name="geometry"></param>
        internal static void ReleaseGeometry(ref GeoLegend geometry)
        {
            Geometry geo = geometry as Geometry;
            ReleaseGeometry(ref geo);
            geometry = null;
        }


        #region 枚举的对象，用于将带数值的枚举值转换成字符串
        /// <summary>
        /// 单位和显示文字
        /// </summary>
        internal static partial class UnitWrap
        {
            /// <summary>
            /// Lookup tables read by the name getters and reverse lookups below. A missing key
            /// makes the indexer throw, and an unset table makes the lookup or loop throw; each
            /// caller catches this and returns its default.
            /// </summary>
            private static Dictionary<Unit, string> m_distanceUnitNames;
            private static Dictionary<AreaUnit, string> m_areaUnitNames;
            private static Dictionary<Unit, string> m_volumnUnitNames;
            /// <summary>
            /// Unlike the other three tables, this field is internal and can be reached directly.
            /// The other three are exposed through getter-only properties that hand out the same
            /// dictionary instance, so a caller that edits one changes what every lookup here
            /// returns.
            /// </summary>
            internal static Dictionary<DegreeFormat, string> m_degreeFormatNames;

            internal static Dictionary<Unit, string> DistanceUnitNames
            {
                get
                {
                    return m_distanceUnitNames;
                }
            }

            internal static Dictionary<AreaUnit, string> AreaUnitNames
            {
                get
                {
                    return m_areaUnitNames;
                }
            }

            internal static Dictionary<Unit, string> VolumnUnitNames
            {
                get
                {
                    return m_volumnUnitNames;
                }
            }

            /// <summary>
            /// The runtime runs a static constructor once, before the first access to any UnitWrap
            /// member, so Initialize has run before any lookup. If Initialize throws, later
            /// UnitWrap calls raise TypeInitializationException.
            /// </summary>
            static UnitWrap()
            {
                Initialize();
            }

            /// <summary>
            /// Returns the display name stored for the unit. When the unit has no entry, the
            /// indexer throws KeyNotFoundException, which is logged, and the CoreResources unknown
            /// text is returned instead.
            /// </summary>
            internal static string GetDistanceUnitName(Unit unit)
            {
                string unitName = CoreResources.String_Unknown;
                try
                {
                    unitName = m_distanceUnitNames[unit];
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

                return unitName;
            }

            /// <summary>
            /// The length unit is translated to its area counterpart before the lookup. A unit
            /// outside the thirteen cases handled by GetAreaUnitByLengthUnit becomes
            /// AreaUnit.Meter, so it gets the meter area name rather than the unknown text.
            /// </summary>
            internal static string GetAreaUnitName(Unit unit)
            {
                string areaUnit = CoreResources.String_Unknown;
                try
                {
                    AreaUnit unitType = GetAreaUnitByLengthUnit(unit);
                    areaUnit = m_areaUnitNames[unitType];
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

                return areaUnit;
            }

            /// <summary>
            /// Inverse of GetAreaUnitByLengthUnit: each listed area unit maps to the length unit of
            /// the same name, and the angular Second and Minute map to ArcSecond and ArcMinute. An
            /// area unit not listed falls back to Unit.Meter.
            /// </summary>
            private static Unit GetUnitByAreaUnit(AreaUnit areaUnit)
            {
                Unit unit = Unit.Meter;

                try
                {
                    switch (areaUnit)
                    {
                        case AreaUnit.Millimeter:
                            unit = Unit.Millimeter;
                            break;

                        case AreaUnit.Centimeter:
                            unit = Unit.Centimeter;
                            break;

                        case AreaUnit.Inch:
                            unit = Unit.Inch;
                            break;

                        case AreaUnit.Decimeter:
                            unit = Unit.Decimeter;
                            break;

                        case AreaUnit.Foot:
                            unit = Unit.Foot;
                            break;

                        case AreaUnit.Yard:
                            unit = Unit.Yard;
                            break;

                        case AreaUnit.Meter:
                            unit = Unit.Meter;
                            break;

                        case AreaUnit.Kilometer:
                            unit = Unit.Kilometer;
                            break;

                        case AreaUnit.Mile:
                            unit = Unit.Mile;
                            break;

                        case AreaUnit.Second:
                            unit = Unit.ArcSecond;
                            break;

                        case AreaUnit.Minute:
                            unit = Unit.ArcMinute;
                            break;

                        case AreaUnit.Degree:
                            unit = Unit.Degree;
                            break;

                        case AreaUnit.Radian:
                            unit = Unit.Radian;
                            break;
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return unit;
            }

            /// <summary>
            /// Maps a length unit to the area unit of the same name, with Unit.ArcSecond giving
            /// AreaUnit.Second and Unit.ArcMinute giving AreaUnit.Minute. Any other unit keeps the
            /// AreaUnit.Meter default.
            /// </summary>
            private static AreaUnit GetAreaUnitByLengthUnit(Unit unit)
            {
                AreaUnit areaUnit = AreaUnit.Meter;
                try
                {
                    switch (unit)
                    {
                        case Unit.Millimeter:
                            areaUnit = AreaUnit.Millimeter;
                            break;

                        case Unit.Centimeter:
                            areaUnit = AreaUnit.Centimeter;
                            break;

                        case Unit.Inch:
                            areaUnit = AreaUnit.Inch;
                            break;

                        case Unit.Decimeter:
                            areaUnit = AreaUnit.Decimeter;
                            break;

                        case Unit.Foot:
                            areaUnit = AreaUnit.Foot;
                            break;

                        case Unit.Yard:
                            areaUnit = AreaUnit.Yard;
                            break;

                        case Unit.Meter:
                            areaUnit = AreaUnit.Meter;
                            break;

                        case Unit.Kilometer:
                            areaUnit = AreaUnit.Kilometer;
                            break;

                        case Unit.Mile:
                            areaUnit = AreaUnit.Mile;
                            break;

                        case Unit.ArcSecond:
                            areaUnit = AreaUnit.Second;
                            break;

                        case Unit.ArcMinute:
                            areaUnit = AreaUnit.Minute;
                            break;

                        case Unit.Degree:
                            areaUnit = AreaUnit.Degree;
                            break;

                        case Unit.Radian:
                            areaUnit = AreaUnit.Radian;
                            break;
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return areaUnit;
            }

            /// <summary>
            /// Volume names are keyed by the length Unit enum itself, so this is a direct lookup
            /// with the same unknown-text fallback as the distance names.
            /// </summary>
            internal static string GetVolumnUnitName(Unit unit)
            {
                string volumnUnit = CoreResources.String_Unknown;
                try
                {
                    volumnUnit = m_volumnUnitNames[unit];
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return volumnUnit;
            }

            /// <summary>
            /// This has the same fallback as the other name getters, except that the empty catch
            /// writes nothing to the output. A missing format shows up only as the unknown text.
            /// </summary>
            internal static string GetDegreeFormatName(DegreeFormat format)
            {
                string degreeFormat = CoreResources.String_Unknown;
                try
                {
                    degreeFormat = m_degreeFormatNames[format];
                }
                catch
                {
                }
                return degreeFormat;
            }

            /// <summary>
            /// This reverse lookup accepts either a display name or the enum's own name, compared
            /// after upper-casing, so "kilometer" matches Unit.Kilometer through its ToString text.
            /// ToUpper without arguments uses the current culture's casing rules. The first entry
            /// to match in dictionary enumeration order wins. A null name makes ToUpper throw,
            /// which is logged, and with no match the result stays Unit.Meter.
            /// </summary>
            internal static Unit GetDistanceUnitType(string name)
            {
                Unit unit = Unit.Meter;
                try
                {
                    foreach (KeyValuePair<Unit, string> key in m_distanceUnitNames)
                    {
                        if (key.Value.ToUpper().Equals(name.ToUpper()))
                        {
                            unit = key.Key;
                            break;
                        }
                        else if (key.Key.ToString().ToUpper().Equals(name.ToUpper()))
                        {
                            unit = key.Key;
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return unit;
            }

            /// <summary>
            /// Unlike GetDistanceUnitType, matching here is exact and case-sensitive, and only on
            /// the display name. A null name never equals a stored value, so no exception occurs
            /// and AreaUnit.Meter is returned.
            /// </summary>
            internal static AreaUnit GetAreaUnitTypeByName(string name)
            {
                AreaUnit areaUnit = AreaUnit.Meter;
                try
                {
                    foreach (KeyValuePair<AreaUnit, string> areaUnitName in m_areaUnitNames)
                    {
                        if (areaUnitName.Value.Equals(name))
                        {
                            areaUnit = areaUnitName.Key;
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return areaUnit;
            }

            /// <summary>
            /// Finds the area unit whose display name equals the text, then converts it through
            /// GetUnitByAreaUnit. Callers get the linear Unit behind an area name, and Unit.Meter
            /// when nothing matches.
            /// </summary>
            internal static Unit GetAreaUnitType(string name)
            {
                Unit unit = Unit.Meter;
                try
                {
                    foreach (KeyValuePair<AreaUnit, string> areaUnitName in m_areaUnitNames)
                    {
                        if (areaUnitName.Value.Equals(name))
                        {
                            unit = GetUnitByAreaUnit(areaUnitName.Key);
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return unit;
            }

            /// <summary>
            /// Exact, case-sensitive match on the volume display names. The key is already a Unit,
            /// so no conversion is needed, and Unit.Meter is the fallback.
            /// </summary>
            internal static Unit GetVolumnUnitType(string name)
            {
                Unit unit = Unit.Meter;
                try
                {
                    foreach (KeyValuePair<Unit, string> key in m_volumnUnitNames)
                    {
                        if (key.Value.Equals(name))
                        {
                            unit = key.Key;
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return unit;
            }

            /// <summary>
            /// Same exact-match scan over the degree-format table; DegreeFormat.Degree is returned
            /// when no name matches.
            /// </summary>
            internal static DegreeFormat GetDegreeFormatType(string name)
            {
                DegreeFormat degreeFormat = DegreeFormat.Degree;
                try
                {
                    foreach (KeyValuePair<DegreeFormat, string> degree in m_degreeFormatNames)
                    {
                        if (degree.Value.Equals(name))
                        {
                            degreeFormat = degree.Key;
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return degreeFormat;
            }

            /// <summary>
            /// Renders an angle given in degrees in the chosen format. A format outside the three
            /// cases leaves the result as the empty string.
            /// </summary>
            internal static string FormatDegree(DegreeFormat degreeFormat, double degree)
            {
                string degreeText = string.Empty;
                try
                {
                    // Local alias for Math.PI, used only by the radian case.
                    const double M_PI = Math.PI;
                    switch (degreeFormat)
                    {
                        case DegreeFormat.Degree:
                            // Decimal degrees with six fractional digits, followed by the degree
                            // unit text; 12.5 gives "12.500000" and then that text.
                            degreeText = string.Format("{0:F6}{1}", degree, Desktop.Properties.Resources.String_AngleUnit_Degree);
                            break;
                        case DegreeFormat.DDMMSS:
                            // The sign is removed first so that Floor works on a positive value.
                            // Flooring -12.5 directly would give -13 and push the wrong fraction
                            // into the minutes.
                            bool BMinus = degree < 0;
                            if (BMinus) degree = Math.Abs(degree);

                            double d = Math.Floor(degree); //度
                            double m = Math.Floor((degree - d) * 60.0);
                            // Example: -12.5 becomes 12.5, d = 12, m = Floor(0.5 × 60) = 30 and s
                            // = (30 − 30) × 60 = 0. The output is "-12", the degree sign, "30",
                            // the minute sign, "0.00" and the second sign. Seconds keep their
                            // fraction and are printed with two decimals.
                            double s = ((degree - d) * 60.0 - m) * 60.0;

                            // A value between -1 and 0 keeps d = 0, and "0" prints no minus sign.
                            // The sign is therefore written as a prefix to the degree text.
                            string sign = BMinus ? "-" : string.Empty;

                            degreeText = string.Format("{0}{1}{2}{3}{4:F2}{5}", sign + d.ToString("0"), Desktop.Properties.Resources.String_AngleSign_Degree, m.ToString("0"),
                                Desktop.Properties.Resources.String_AngleSign_Minute, s, Desktop.Properties.Resources.String_AngleSign_Second);

                            break;
                        case DegreeFormat.Radian:
                            // Degrees are converted to radians by multiplying by π/180; 180 gives
                            // "3.141593" before the radian unit text.
                            degreeText = string.Format("{0:F6}{1}", degree * M_PI / 180.0, Desktop.Properties.Resources.String_AngleUnit_Radian);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return degreeText;
            }

            /// <summary>
            /// The conversion factor is the ratio of the two enum values' underlying integers. If
            /// the source value were ten times the destination value, a distance of 5 would become
            /// 50. The source is cast to double first so the division is floating-point; integer
            /// division would turn a ratio such as 1/1000 into 0.
            /// </summary>
            internal static double ConvertDistance(Unit srcUnit, Unit desUnit, double distance)
            {
                double result = distance;
                try
                {
                    // Equal units return the input untouched and skip the arithmetic.
                    if (srcUnit != desUnit)
                    {
                        result = distance * (((double)(int)srcUnit) / ((int)desUnit));
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return result;
            }

            /// <summary>
            /// The source unit is meter for every coordinate system except a NonEarth one, which
            /// uses its own CoordUnit. A null prjCoordSys throws when Type is read; that is logged
            /// and the distance comes back unconverted.
            /// </summary>
            internal static double ConvertDistance(PrjCoordSys prjCoordSys, Unit desUnit, double distance)
            {
                double result = distance;
                try
                {
                    Unit srcUnit = Unit.Meter;
                    if (prjCoordSys.Type == PrjCoordSysType.NonEarth)
                    {
                        srcUnit = prjCoordSys.CoordUnit;
                    }
                    result = ConvertDistance(srcUnit, desUnit, distance);
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return result;
            }

            /// <summary>
            /// Area scales with the square of the length factor, so the same integer ratio is
            /// squared: a ratio of 10 multiplies the area by 100.
            /// </summary>
            internal static double ConvertArea(Unit srcUnit, Unit desUnit, double area)
            {
                double result = area;
                try
                {
                    if (srcUnit != desUnit)
                    {
                        result = area * Math.Pow((((double)(int)srcUnit) / ((int)desUnit)), 2);
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return result;
            }

            /// <summary>
            /// The source unit is chosen the same way as in the PrjCoordSys overload of
            /// ConvertDistance, then the squared factor is applied.
            /// </summary>
            internal static double ConvertArea(PrjCoordSys prjCoordSys, Unit desUnit, double area)
            {
                double result = area;
                try
                {
                    Unit srcUnit = Unit.Meter;
                    if (prjCoordSys.Type == PrjCoordSysType.NonEarth)
                    {
                        srcUnit = prjCoordSys.CoordUnit;
                    }
                    result = ConvertArea(srcUnit, desUnit, area);
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return result;
            }

            /// <summary>
            /// 将角度转换成度分秒的形式
            /// </summary>
            internal static string ConvertDegreeToDMS(double douleValue)
            {
                // This starts as the full degree-minute-second template. If an exception occurs
                // before formatting, this raw template is what gets returned.
                string str = "{0}°{1}′{2}″";
                try
                {
                    int degree = 1;
                    int minute = 0;
                    int second = 0;
                    // The int casts truncate toward zero rather than round, so fractions of a
                    // second are dropped. For example, 30.25 gives degree 30, then 0.25 × 60 = 15
                    // minutes and 0 seconds, printed as 30°15′0″.
                    degree = (int)douleValue;
                    double douliyu = (douleValue - degree) * 60;
                    minute = (int)(douliyu);
                    double douliyu1 = (douliyu - minute) * 60;
                    second = (int)douliyu1;
                    // When both minutes and seconds truncate to 0, only degrees are shown. For
                    // 10.0001, minutes come to 0.006 and seconds to 0.36, both truncate to 0, and
                    // the text is "10°".
                    if (minute == 0 && second == 0)
                    {
                        str = string.Format("{0}°", degree);
                    }
                    // In the degrees-only case, str no longer contains placeholders, so this
                    // second Format returns it unchanged. Otherwise it fills the three-part
                    // template.
                    str = string.Format(str, degree, minute, second);
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return str;
            }

            /// <summary>
            /// Builds a new array on each call, holding the nine linear units in a fixed order:
            /// kilometer down to millimeter, then mile down to inch. A caller can change the
            /// returned array without affecting later calls.
            /// </summary>
            internal static Unit[] GetUnitTypeList()
            {
                List<Unit> units = new List<Unit>();
                units.Clear();
                try
                {
                    units.Add(Unit.Kilometer);
                    units.Add(Unit.Meter);
                    units.Add(Unit.Decimeter);
                    units.Add(Unit.Centimeter);
                    units.Add(Unit.Millimeter);
                    units.Add(Unit.Mile);
                    units.Add(Unit.Yard);
                    units.Add(Unit.Foot);
                    units.Add(Unit.Inch);
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return units.ToArray();
            }
        }
        #endregion
    }
}
