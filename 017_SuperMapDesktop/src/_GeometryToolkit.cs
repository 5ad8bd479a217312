/*
 * Helpers that sort geometries into the desktop's own coarse geometry kinds and map each kind to
 * style template resources. One overload classifies a single geometry. Another reduces a whole
 * selection to one kind, where mixed lines and regions count as lines and any other mix counts as
 * other. The remaining methods turn a kind into a template folder, a template title or a symbol
 * style name. Each returns GeoOther or an empty string on failure after logging the exception.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
   internal class _GeometryToolkit
    {
        /// <summary>
        /// 获取几何对象的类型(数据相关)
        /// </summary>
        public static _GeometryType GetGeometryType(Geometry geometry)
        {
            // The tests run as marker, line, region, then text, and the first match wins. A
            // geometry matching none of them, or one that throws, stays GeoOther.
            _GeometryType geometryType = _GeometryType.GeoOther;
            try
            {
                //判断几何对象是否是符号类型
                if (_Toolkit.IsMarkerGeometry(geometry))
                {
                    geometryType = _GeometryType.GeoPoint;
                }
                //判断几何对象是否是线类型
                else if (_Toolkit.IsLineGeometry(geometry))
                {
                    geometryType = _GeometryType.GeoLine;
                }
                //判断几何对象是否是区类型
                else if (_Toolkit.IsRegionGeometry(geometry))
                {
                    geometryType = _GeometryType.GeoRegion;
                }
                //判断几何对象是否是文本类型
                else if (_Toolkit.IsTextGeometry(geometry))
                {
                    geometryType = _GeometryType.GeoText;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
            return geometryType;
        }

        /// <summary>
        /// 获取几何对象的类型(数据操作相关)
        /// </summary>
        public static _GeometryType GetGeometryType(Selection selection)
        {
            // A null or empty selection returns GeoOther without creating a recordset.
            _GeometryType geometryType = _GeometryType.GeoOther;
            Recordset recordset = null;
            try
            {
                //获取选择集类型
                if (selection != null && selection.Count > 0)
                {
                    recordset = selection.ToRecordset();
                    // The first record fixes the starting kind. The loop below begins at that same
                    // record again, and comparing it with itself leaves the kind unchanged.
                    recordset.MoveFirst();
                    Geometry geometry = recordset.GetGeometry();
                    if (geometry != null)
                    {
                        geometryType = _GeometryToolkit.GetGeometryType(geometry);
                        geometry.Dispose();
                    }
                    while (!recordset.IsEOF)
                    {
                        geometry = recordset.GetGeometry();
                        if (geometry != null)
                        {
                            _GeometryType tempType = _GeometryToolkit.GetGeometryType(geometry);
                            // Lines and regions merge into GeoLine, so region, line, region gives
                            // GeoLine. Any other difference, such as line then point, gives
                            // GeoOther.
                            if ((tempType == _GeometryType.GeoLine && geometryType == _GeometryType.GeoRegion) || (tempType == _GeometryType.GeoRegion && geometryType == _GeometryType.GeoLine))
                            {
                                geometryType = _GeometryType.GeoLine;
                            }
                            else if (tempType != geometryType)
                            {
                                geometryType = _GeometryType.GeoOther;
                            }
                            geometry.Dispose();
                            // Once the kind is GeoOther no later record can change it, so the scan
                            // stops early.
                            if (geometryType != _GeometryType.GeoOther)
                            {
                                recordset.MoveNext();
                            }
                            else
                            {
                                break;
                            }
                        }
                        else
                        {
                            // A record without a geometry makes the whole selection GeoOther.
                            geometryType = _GeometryType.GeoOther;
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
            // Releases the recordset after the catch, so it runs whether or not the scan threw. A
            // null recordset is also passed when the selection was empty.
            CommonToolkit.ReleaseRecordset(ref recordset);
            return geometryType;
        }

        /// <summary>
        /// 得到选择集模式的模板路径
        /// </summary>
        /// <param name="geometryType">几何对象类型</param>
        /// <returns>返回符合几何对象类型的模板存放路径</returns>
        public static string GetTemplateFilePathRoot(_GeometryType geometryType)
        {
            // GeoOther falls through every branch and returns an empty string.
            string templateFilePathRoot = String.Empty;
            try
            {
                if (geometryType == _GeometryType.GeoLine)
                {
                    templateFilePathRoot = CommonToolkit.PathWrap.GetTemplateFilePathRoot(GeometryType.GeoLine);
                }
                else if (geometryType == _GeometryType.GeoPoint)
                {
                    templateFilePathRoot = CommonToolkit.PathWrap.GetTemplateFilePathRoot(GeometryType.GeoPoint);
                }
                else if (geometryType == _GeometryType.GeoRegion)
                {
                    templateFilePathRoot = CommonToolkit.PathWrap.GetTemplateFilePathRoot(GeometryType.GeoRegion);
                }
                else if (geometryType == _GeometryType.GeoText)
                {
                    string userTemplatel = CoreResources.String_UserTemplet;
                    // Text templates are not routed through PathWrap. Their folder is built from
                    // the application base directory, a fixed relative folder and the user
                    // template name resource.
                    templateFilePathRoot = AppDomain.CurrentDomain.BaseDirectory + @"..\Templates\TextStyle\StyleTemplate\" + userTemplatel;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
            return templateFilePathRoot;
        }

        /// <summary>
        /// 得到选择集模式几何对象最合适的标题形式
        /// </summary>
        /// <param name="geometryType">几何对象类型</param>
        /// <returns>几何对象最合适的标题形式</returns>
        public static string GetSuitableTitle(_GeometryType geometryType)
        {
            // Each supported kind is mapped to the matching data GeometryType, and the title comes
            // from UndefinedWrap. GeoOther yields an empty string.
            string suitableTitle = String.Empty;
            try
            {
                if (geometryType == _GeometryType.GeoLine)
                {
                    suitableTitle = CommonToolkit.UndefinedWrap.GetStyleTemplateString(GeometryType.GeoLine);
                }
                else if (geometryType == _GeometryType.GeoPoint)
                {
                    suitableTitle = CommonToolkit.UndefinedWrap.GetStyleTemplateString(GeometryType.GeoPoint);
                }
                else if (geometryType == _GeometryType.GeoRegion)
                {
                    suitableTitle = CommonToolkit.UndefinedWrap.GetStyleTemplateString(GeometryType.GeoRegion);
                }
                else if (geometryType == _GeometryType.GeoText)
                {
                    suitableTitle = CommonToolkit.UndefinedWrap.GetStyleTemplateString(GeometryType.GeoText);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
            return suitableTitle;
        }

        /// <summary>
        /// 得到选择集模式几何对象最合适的风格名称
        /// </summary>
        /// <param name="geometryType">几何对象类型</param>
        /// <returns>几何对象最合适的风格名称</returns>
        public static string GetSuitableSymbolStyleName(_GeometryType geometryType)
        {
            string suitableTitle = String.Empty;
            try
            {
                // The switch has no default case, so GeoOther and any other value return an empty
                // string.
                switch (geometryType)
                {
                    case _GeometryType.GeoLine:
                        suitableTitle = _Toolkit.GetSuitableSymbolStyleName(GeometryType.GeoLine);
                        break;
                    case _GeometryType.GeoPoint:
                        suitableTitle = _Toolkit.GetSuitableSymbolStyleName(GeometryType.GeoPoint);
                        break;
                    case _GeometryType.GeoRegion:
                        suitableTitle = _Toolkit.GetSuitableSymbolStyleName(GeometryType.GeoRegion);
                        break;
                    case _GeometryType.GeoText:
                        suitableTitle = _Toolkit.GetSuitableSymbolStyleName(GeometryType.GeoText);
                        break;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
            return suitableTitle;
        }

    }
}
