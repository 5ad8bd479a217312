/*
 * Converts between FillMode3D values and their localized display names. Both directions use one
 * lazily built dictionary holding the three modes Fill, Line and LineAndFill. The reverse lookup
 * searches the values for an exact name, the forward lookup indexes by key, and each falls back to
 * a default when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
	internal partial class CommonToolkit
	{
		/// <summary>
		/// FillMode3D的类
		/// </summary>
		internal static class FillMode3DWrap
		{
			/// <summary>
			/// FillMode3D字典
			/// </summary>
			private static Dictionary<FillMode3D, string> m_sceneFillMode3Ds;

			/// <summary>
			/// 获取FillMode3D字典
			/// </summary>
			private static Dictionary<FillMode3D, string> SceneFillMode3Ds
			{
				// The dictionary is built on first access, so the resource strings are read once
				// and reused afterwards.
				get
				{
					if (m_sceneFillMode3Ds == null)
					{
						m_sceneFillMode3Ds = new Dictionary<FillMode3D, string>();
						m_sceneFillMode3Ds.Add(FillMode3D.Fill, SuperMap.Desktop.Properties.CoreResources.String_FillMode3D_Fill);
						m_sceneFillMode3Ds.Add(FillMode3D.Line, SuperMap.Desktop.Properties.CoreResources.String_FillMode3D_Line);
						m_sceneFillMode3Ds.Add(FillMode3D.LineAndFill, SuperMap.Desktop.Properties.CoreResources.String_FillMode3D_LineAndFill);
					}
					return m_sceneFillMode3Ds;
				}
			}

			/// <summary>
			/// 获取FillMode3D
			/// </summary>
			/// <param name="name">按名字获取</param>
			internal static FillMode3D GetFillMode3D(string name)
			{
				// LineAndFill is returned when no display name matches exactly, including a null
				// name or one that differs only in case.
				FillMode3D edge = FillMode3D.LineAndFill;
				try
				{
					foreach (KeyValuePair<FillMode3D, string> pair in SceneFillMode3Ds)
					{
						if (pair.Value.Equals(name))
						{
							edge = pair.Key;
							break;
						}
					}
				}
				catch (System.Exception ex)
				{
					SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				}
				return edge;
			}

			/// <summary>
			/// 获取FillMode3D的名称
			/// </summary>
			/// <param name="fillMode3D">FillMode3D枚举</param>
			internal static string GetFillMode3DName(FillMode3D fillMode3D)
			{
				string fillModeName = SuperMap.Desktop.Properties.CoreResources.String_Unknown;
				try
				{
					// A mode outside the three keys throws KeyNotFoundException. That exception is
					// logged, and the String_Unknown text set above remains the result.
					fillModeName = SceneFillMode3Ds[fillMode3D];
				}
				catch (System.Exception ex)
				{
					SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				}
				return fillModeName;
			}
		}
	}
}
