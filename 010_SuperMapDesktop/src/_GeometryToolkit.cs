/*
 * Classifies a geometry, or a whole layout selection, into one _GeometryType. It then maps that
 * type to a template folder, a template-manager title and a symbol style name.
 * GetGeometryType(MapLayout) classifies each selected element through the Geometry overload and
 * folds the results into a single type. That type feeds the three lookup methods, each of which
 * returns an empty string for GeoOther. Every method logs exceptions to the output window and
 * returns its starting default.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Layout;
using SuperMap.Desktop.Properties;
using SuperMap.UI.Controls;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 该类完成：
	/// 1、对GeoText、GeoLine、GeoRegion（分别对应文本符、线符号、面符号）的判断
	/// </summary>
	internal class _GeometryToolkit
	{
		/// <summary>
		/// 判断形状
		/// </summary>
		/// <param name="geometry"></param>
		/// <returns></returns>
		public static _GeometryType GetGeometryType(Geometry geometry)
		{

			// The tests run in the order marker, line, region, text, and the first match wins. A
			// geometry passing none of them stays GeoOther.
			_GeometryType geometryType = _GeometryType.GeoOther;

			try
			{
				if (_Toolkit.IsMarkerGeometry(geometry))
				{
					geometryType = _GeometryType.GeoPoint;
				}
				else if (_Toolkit.IsLineGeometry(geometry))
				{
					geometryType = _GeometryType.GeoLine;
				}
				else if (_Toolkit.IsRegionGeometry(geometry))
				{
					geometryType = _GeometryType.GeoRegion;
				}
				else if (_Toolkit.IsTextGeometry(geometry))
				{
					geometryType = _GeometryType.GeoText;
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return geometryType;
		}

		public static _GeometryType GetGeometryType(MapLayout mapLayout)
		{
			_GeometryType geometryType = _GeometryType.GeoOther;

			try
			{
				// A null or empty selection returns GeoOther.
				if (mapLayout.Selection != null && mapLayout.Selection.Count > 0)
				{
					// SeekID moves the element cursor to the first selected ID, and GetGeometry
					// reads that element's geometry. Each geometry is disposed once it has been
					// classified.
					mapLayout.Elements.SeekID(mapLayout.Selection[0]);
					Geometry geometry = mapLayout.Elements.GetGeometry();
					if (geometry != null)
					{
						geometryType = _GeometryToolkit.GetGeometryType(geometry);
						geometry.Dispose();
					}

					// Later elements are folded into the running type. Line then Region gives
					// Line, and Region then Line also gives Line. Region then Region stays Region.
					// Line then Text gives GeoOther and stops the loop. A null first geometry
					// leaves GeoOther, so the first comparison in the loop also ends it.
					for (int i = 1; i < mapLayout.Selection.Count; i++)
					{
						mapLayout.Elements.SeekID(mapLayout.Selection[i]);
						geometry = mapLayout.Elements.GetGeometry();
						if (geometry != null)
						{
							_GeometryType geometryTypeTemp = _GeometryToolkit.GetGeometryType(geometry);
							if ((geometryTypeTemp == _GeometryType.GeoLine && geometryType == _GeometryType.GeoRegion) ||
								(geometryTypeTemp == _GeometryType.GeoRegion && geometryType == _GeometryType.GeoLine))
							{
								//_GeometryType.GeoLine和_GeometryType.GeoRegion都属于线符号文件夹
								geometryType = _GeometryType.GeoLine;
							}
							else if (geometryTypeTemp != geometryType)
							{
								geometryType = _GeometryType.GeoOther;
							}

							geometry.Dispose();

							if (geometryType == _GeometryType.GeoOther)
							{
								break;
							}
						}
						else
						{
							// Any selected element without a geometry makes the whole selection
							// GeoOther.
							geometryType = _GeometryType.GeoOther;
							break;
						}
					}
				}

			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return geometryType;
		}

		/// <summary>
		/// 根据传过来的几何类型，获得默认路径
		/// </summary>
		/// <param name="geometryType"></param>
		/// <returns></returns>
		public static string GetTemplateFilePathRoot(_GeometryType geometryType)
		{
			string templateFilePathRoot = string.Empty;
			try
			{
				if (geometryType == _GeometryType.GeoLine)
				{
					// Point, line and region paths come from PathWrap. Text builds its own path,
					// and GeoOther leaves the string empty.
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
					string strTemplate = Properties.CoreResources.String_UserTemplet;
					// The result is relative to the application's base directory, for example
					// "<base>\..\Templates\TextStyle\StyleTemplate\<user template name>". The ".."
					// segment is not normalised here.
					templateFilePathRoot = AppDomain.CurrentDomain.BaseDirectory + @"..\Templates\TextStyle\StyleTemplate\" + strTemplate;
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return templateFilePathRoot;
		}

		/// <summary>
		/// 将标题分别填写到样板管理器中相应的位置
		/// </summary>
		/// <param name="geometryType"></param>
		/// <returns></returns>
		public static string GetSuitableTitle(_GeometryType geometryType)
		{
			// Stays empty for GeoOther, since no branch matches it.
			string strTitle = string.Empty;
			try
			{
				if (geometryType == _GeometryType.GeoLine)
				{
					strTitle = CommonToolkit.UndefinedWrap.GetStyleTemplateString(GeometryType.GeoLine);
				}
				else if (geometryType == _GeometryType.GeoPoint)
				{
					strTitle = CommonToolkit.UndefinedWrap.GetStyleTemplateString(GeometryType.GeoPoint);
				}
				else if (geometryType == _GeometryType.GeoRegion)
				{
					strTitle = CommonToolkit.UndefinedWrap.GetStyleTemplateString(GeometryType.GeoRegion);
				}
				else if (geometryType == _GeometryType.GeoText)
				{
					strTitle = CommonToolkit.UndefinedWrap.GetStyleTemplateString(GeometryType.GeoText); ;
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return strTitle;
		}


		/// <summary>
		/// 获得合适的符号样式名称
		/// </summary>
		/// <param name="geometryType"></param>
		/// <returns></returns>
		public static string GetSuitableSymbolStyleName(_GeometryType geometryType)
		{
			string strSymbolStyleName = string.Empty;
			try
			{
				// There is no default case, so GeoOther returns the empty string.
				switch (geometryType)
				{
					case _GeometryType.GeoLine:
						strSymbolStyleName = _Toolkit.GetSuitableSymbolStyleName(GeometryType.GeoLine);
						break;
					case _GeometryType.GeoPoint:
						strSymbolStyleName = _Toolkit.GetSuitableSymbolStyleName(GeometryType.GeoPoint);
						break;
					case _GeometryType.GeoRegion:
						strSymbolStyleName = _Toolkit.GetSuitableSymbolStyleName(GeometryType.GeoRegion);
						break;
					case _GeometryType.GeoText:
						strSymbolStyleName = _Toolkit.GetSuitableSymbolStyleName(GeometryType.GeoText);
						break;
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return strSymbolStyleName;


		}


	}
}
