using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	internal partial class CommonToolkit
	{
		internal static partial class MapWrap
		{
			/// <summary>
			/// Deletes the given maps from the workspace after the user confirms.
			/// </summary>
			internal static void DeleteMaps(string[] strMapNames)
			{
				// Any exception is written to the output window and never reaches the caller.
				try
				{
					Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DeleteMap);
					string message = CoreResources.String_MapDelete_Confirm;
					// One name is quoted in the message; for several, only their count is shown.
					if (strMapNames.Length == 1)
					{
						message = message + "\r\n" + string.Format(CoreResources.String_MapDelete_Confirm_One, strMapNames[0]);
					}
					else
					{
						message = message + "\r\n" + string.Format(CoreResources.String_MapDelete_Confirm_Multi, strMapNames.Length);
					}

					if (MessageBox.Show(message, CoreResources.String_MapDelete, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
					{
						// The confirmation covers all names at once; each map is then removed and
						// reported on its own.
						foreach (string mapName in strMapNames)
						{
							Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.DeleteMap);
							bool removed = Application.ActiveApplication.Workspace.Maps.Remove(mapName);
							if (removed)
							{
								Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.DeleteMap);
							}
							else
							{
								Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.DeleteMap);
							}
						}
					}
				}
				catch (Exception ex)
				{
					Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.DeleteMap);
				}
			}

			/// <summary>
			/// Returns a map name that is used neither by the workspace nor by an open map window.
			/// </summary>
			internal static string GetAvailableMapName(string mapName, bool newWindow)
			{
				// Names are compared in lower case, so "Map" and "MAP" count as the same name.
				string result = mapName.ToLower();
				if (result.Length == 0)
				{
					result = CoreResources.String_WorkspaceNodeCaptionMaps;
				}

				List<string> usedNames = new List<string>();
				for (int i = 0; i < Application.ActiveApplication.Workspace.Maps.Count; i++)
				{
					usedNames.Add(Application.ActiveApplication.Workspace.Maps[i].ToLower());
				}

				// Titles of open map windows count as taken even when the map is not stored in the
				// workspace.
				for (int i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; i++)
				{
					IForm form = Application.ActiveApplication.MainForm.FormManager[i];
					if (form is IFormMap)
					{
						string formText = (form as Form).Text.ToLower();
						usedNames.Add(formText);
					}
				}

				// When the map stays in the active window, that window's own name is freed so the
				// map can keep it.
				if (!newWindow)
				{
					IFormMap activeFormMap = Application.ActiveForm as IFormMap;
					if (activeFormMap != null)
					{
						string activeMapName = activeFormMap.MapControl.Map.Name.ToLower();
						if (usedNames.Contains(activeMapName))
						{
							usedNames.Remove(activeMapName);
						}
					}
				}

				if (!usedNames.Contains(result))
				{
					result = mapName;
				}
				else
				{
					// Suffixes start at 1 and count up until a free name is found. For example,
					// "Map" with "map" and "map1" taken gives "Map2". The suffix is added to the
					// caller's original casing.
					int index = 1;
					while (true)
					{
						result = string.Format("{0}{1}", mapName, index);
						if (!usedNames.Contains(result.ToLower()))
						{
							break;
						}
						index++;
					}
				}

				return result;
			}
		}

		internal static class DatasetTypeWrap
		{
			private static Dictionary<DatasetType, string> m_datasetTypes;

			/// <summary>
			/// The static constructor fills the table before any lookup runs, and Initialize does
			/// nothing once the table exists.
			/// </summary>
			static DatasetTypeWrap()
			{
				Initialize();
			}

			private static void Initialize()
			{
				if (m_datasetTypes != null)
				{
					return;
				}

				m_datasetTypes = new Dictionary<DatasetType, string>(22);
				m_datasetTypes.Add(DatasetType.Tabular, Resources.String_DatasetType_Tabular);
				m_datasetTypes.Add(DatasetType.Point, Resources.String_DatasetType_Point);
				m_datasetTypes.Add(DatasetType.Line, Resources.String_DatasetType_Line);
				m_datasetTypes.Add(DatasetType.Network, Resources.String_DatasetType_Network);
				m_datasetTypes.Add(DatasetType.Region, Resources.String_DatasetType_Region);
				m_datasetTypes.Add(DatasetType.Text, Resources.String_DatasetType_Text);
				m_datasetTypes.Add(DatasetType.ParametricLine, Resources.String_DatasetType_ParametricLine);
				m_datasetTypes.Add(DatasetType.ParametricRegion, Resources.String_DatasetType_ParametricRegion);
				m_datasetTypes.Add(DatasetType.LineM, Resources.String_DatasetType_Router);
				m_datasetTypes.Add(DatasetType.Image, Resources.String_DatasetType_Image);
				m_datasetTypes.Add(DatasetType.Grid, Resources.String_DatasetType_Grid);
				m_datasetTypes.Add(DatasetType.WMS, Resources.String_DatasetType_WMS);
				m_datasetTypes.Add(DatasetType.WCS, Resources.String_DatasetType_WCS);
				m_datasetTypes.Add(DatasetType.Point3D, Resources.String_DatasetType_Point3D);
				m_datasetTypes.Add(DatasetType.Line3D, Resources.String_DatasetType_Line3D);
				m_datasetTypes.Add(DatasetType.Region3D, Resources.String_DatasetType_Region3D);
				m_datasetTypes.Add(DatasetType.CAD, Resources.String_DatasetType_CAD);
				m_datasetTypes.Add(DatasetType.LinkTable, Resources.String_DatasetType_LinkTable);
				m_datasetTypes.Add(DatasetType.Topology, Resources.String_DatasetType_Topology);
				m_datasetTypes.Add(DatasetType.GridCollection, Resources.String_DatasetType_GridCollection);
				m_datasetTypes.Add(DatasetType.ImageCollection, Resources.String_DatasetType_ImageCollection);
				m_datasetTypes.Add(DatasetType.Model, Resources.String_DatasetType_Model);
				m_datasetTypes.Add(DatasetType.Network3D, Resources.String_DatasetType_Network3D);
			}

			public static DatasetType FindType(string typeName)
			{
				// int.MaxValue is not a defined DatasetType, so it marks "not found". IsValidType
				// detects it.
				DatasetType result = (DatasetType)int.MaxValue;
				try
				{
					foreach (KeyValuePair<DatasetType, string> pair in m_datasetTypes)
					{
						// The lookup compares display names exactly, so it depends on the current
						// resource language.
						if (pair.Value.Equals(typeName))
						{
							result = pair.Key;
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

			public static string FindName(DatasetType type)
			{
				string result = string.Empty;
				try
				{
					// Types missing from the table get the unknown name instead of an empty
					// string.
					if (!m_datasetTypes.TryGetValue(type, out result))
					{
						result = Resources.String_DatasetType_Unknown;
					}
				}
				catch (Exception ex)
				{
					Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				}
				return result;
			}

			public static bool IsValidType(DatasetType type)
			{
				return Enum.IsDefined(typeof(DatasetType), type);
			}
		}

		internal static class SpatialIndexTypeWrap
		{
			internal static string GetSpatialIndexTypeName(SpatialIndexType type)
			{
				string result = string.Empty;
				try
				{
					// A type without a case yields an empty string.
					switch (type)
					{
						case SpatialIndexType.None:
							result = CoreResources.String_Toolkit_NoneIndex;
							break;
						case SpatialIndexType.MultiLevelGrid:
							result = CoreResources.String_Toolkit_MultiLevelGrid;
							break;
						case SpatialIndexType.QTree:
							result = CoreResources.String_Toolkit_QTree;
							break;
						case SpatialIndexType.RTree:
							result = CoreResources.String_Toolkit_RTree;
							break;
						case SpatialIndexType.Tile:
							result = CoreResources.String_Toolkit_Tile;
							break;
					}
				}
				catch (Exception ex)
				{
					Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				}
				return result;
			}

			internal static SpatialIndexType GetSpatialIndexType(string strTypename)
			{
				// A name that matches no index type yields None.
				SpatialIndexType result = SpatialIndexType.None;
				try
				{
					if (strTypename.Equals(CoreResources.String_Toolkit_NoneIndex))
					{
						result = SpatialIndexType.None;
					}
					else if (strTypename.Equals(CoreResources.String_Toolkit_MultiLevelGrid))
					{
						result = SpatialIndexType.MultiLevelGrid;
					}
					else if (strTypename.Equals(CoreResources.String_Toolkit_QTree))
					{
						result = SpatialIndexType.QTree;
					}
					else if (strTypename.Equals(CoreResources.String_Toolkit_RTree))
					{
						result = SpatialIndexType.RTree;
					}
					else if (strTypename.Equals(CoreResources.String_Toolkit_Tile))
					{
						result = SpatialIndexType.Tile;
					}
				}
				catch (Exception ex)
				{
					Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				}
				return result;
			}
		}

		internal static class DoubleWrap
		{
			/// <summary>
			/// Formats a value with the given number of decimal digits without floating point noise.
			/// </summary>
			public static string ToString(double value, int decimaldigits)
			{
				string format = "F" + decimaldigits.ToString();
				string result = value.ToString(format);
				// Zero keeps the plain "F" format result.
				if (value != 0d)
				{
					double scale = Math.Pow(10d, decimaldigits);
					// The value is rounded once at the scaled size and then split into whole and
					// decimal parts as integers. For -3.14159 with 2 digits: 314 gives integer 3
					// and decimal 14, producing "3.14" after the minus resource.
					double scaledValue = Math.Round(Math.Abs(value) * scale);
					long integerPart = (long)Math.Truncate(scaledValue / scale);
					long decimalPart = (long)Math.Truncate(scaledValue - integerPart * scale);
					// Leading zeros are restored, so 1.05 with 2 digits gives decimal part 5,
					// written as "05".
					string decimalText = decimalPart.ToString().PadLeft(decimaldigits, '0');
					if (value < 0d)
					{
						result = string.Format("{0}{1}.{2}", CoreResources.String_Minus, integerPart, decimalText);
					}
					else
					{
						result = string.Format("{0}.{1}", integerPart, decimalText);
					}
				}
				return result;
			}

			/// <summary>
			/// Parses a value and rebuilds it from its integer and decimal parts.
			/// </summary>
			public static double FormString(string valueString)
			{
				double result = double.NaN;
				if (double.TryParse(valueString, out result))
				{
					string[] parts = valueString.Split(CoreResources.String_Dot.ToCharArray());
					// Text without exactly one dot, or with an empty side, keeps the value from
					// TryParse. Unparsable text returns NaN.
					if (parts.Length == 2 && !string.IsNullOrEmpty(parts[0]) && !string.IsNullOrEmpty(parts[1]))
					{
						int minusIndex = valueString.IndexOf(CoreResources.String_Minus);
						int decimalLength = parts[1].Length;
						long integerPart = long.Parse(parts[0]);
						// The integer part is scaled and added to the digits after the dot, so
						// both are combined as whole numbers. For "-1.25": -1 becomes -100, 25
						// becomes -25, -125 / 100 = -1.25.
						long scaledIntegerPart = integerPart * (long)Math.Pow(10d, decimalLength);
						long decimalPart = long.Parse(parts[1]);
						// The sign comes from the whole string, not from the integer part. For
						// "-0.5", the integer part parses as 0, so without this step the result
						// would be +0.5.
						if (minusIndex == 0)
						{
							decimalPart *= -1L;
						}
						long scaledValue = scaledIntegerPart + decimalPart;
						result = scaledValue / Math.Pow(10d, decimalLength);
					}
				}
				return result;
			}
		}

		internal static class ThemeStyleWrap
		{
			private static ThemeStyle m_currentThemeStyle;

			internal static ThemeStyle CurrentThemeStyle
			{
				get
				{
					return m_currentThemeStyle;
				}
				set
				{
					m_currentThemeStyle = value;
					if (CommonToolkit.ThemeStyleChangedEvent != null)
					{
						CommonToolkit.ThemeStyleChangedEvent.Invoke(null, new ThemeStyleChangedEventArgs(m_currentThemeStyle, value));
					}
				}
			}

			internal static Font GetRibbonFont()
			{
				Font font = SystemFonts.DefaultFont;
				try
				{
					if (CurrentThemeStyle != null)
					{
						// The system default font is used unless the panel uses its inner style.
						if (CurrentThemeStyle.PanelStyle.InnerAreaStyleType != InnerAreaStyleType.UseInnerStyle)
						{
							font = SystemFonts.DefaultFont;
						}
						else
						{
							font = CurrentThemeStyle.PanelStyle.InnerAreaStyle.Font;
						}
					}
				}
				catch (Exception ex)
				{
					Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				}
				return font;
			}

			internal static void SetUIPanelInnerStyle(Janus.Windows.UI.UIFormatStyle style, UIInnerThemeStyle theme)
			{
				// Any failure while copying the theme is ignored, and the style keeps whatever was
				// already set.
				try
				{
					if (style == null || theme == null)
					{
						return;
					}

					style.Alpha = CommonToolkit.ColorWrap.GetAlphaFromOpaqueRate(0);
					style.BackColor = theme.BackColor;
					style.BackColorAlphaMode = Janus.Windows.UI.AlphaMode.UseAlpha;
					// The gradient colour equals the back colour, so the panel is painted as a
					// solid colour.
					style.BackColorGradient = theme.BackColor;
					style.BackgroundGradientMode = (Janus.Windows.UI.BackgroundGradientMode)theme.BackgroundGradientMode;
					style.BackgroundImage = theme.BackgroundImage;
					style.BackgroundImageDrawMode = (Janus.Windows.UI.BackgroundImageDrawMode)theme.BackgroundImageDrawMode;
					style.Blend = theme.Blend;
					style.BlendGradient = theme.BlendGradient;
					style.Font = theme.Font;
					style.ForeColor = theme.ForeColor;
					style.ForeColorAlphaMode = Janus.Windows.UI.AlphaMode.UseAlpha;
				}
				catch
				{
				}
			}

			internal static void SetUIWindowTabStyle(Janus.Windows.UI.UIFormatStyle style, UITabThemeStyle source)
			{
				// Nothing is copied when either argument is null.
				if (source == null || style == null)
				{
					return;
				}

				style.BackColor = source.BackColor;
				style.BackColorGradient = source.BackColorGradient;
				style.Blend = source.Blend;
				style.BlendGradient = source.BlendGradient;
				style.Font = source.Font;
				style.ForeColor = source.ForeColor;
			}
		}

		internal static class KeyboardWrap
		{
			private const int WH_KEYBOARD_LL = 13;

			private static HookKeyboardDelegate m_hookKeyboardProc;
			private static IntPtr m_hookKeyboardHandle;
			private static Keys[] m_keys;

			[DllImport("user32.dll", EntryPoint = "SetWindowsHookEx", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
			private static extern IntPtr SetWindowsHookEx(int idHook, HookKeyboardDelegate lpfn, IntPtr hMod, int dwThreadId);

			[DllImport("user32.dll", EntryPoint = "UnhookWindowsHookEx", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
			private static extern bool UnhookWindowsHookEx(IntPtr hhk);

			[DllImport("user32.dll", EntryPoint = "CallNextHookEx", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
			private static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

			internal static event HookKeyboardEventHandler HookKeyboard;

			internal static Keys[] AllKeys
			{
				get
				{
					// The enum values are read once and cached for later name lookups.
					if (m_keys == null)
					{
						List<Keys> keys = new List<Keys>();
						foreach (int value in Enum.GetValues(typeof(Keys)))
						{
							keys.Add((Keys)value);
						}
						m_keys = keys.ToArray();
					}
					return m_keys;
				}
			}

			internal static void HookWindowsHookEx()
			{
				// The delegate is kept in a static field so the garbage collector cannot reclaim
				// it while the native hook still points at it.
				m_hookKeyboardProc = new HookKeyboardDelegate(HookKeyboardProc);
				IntPtr moduleHandle = Process.GetCurrentProcess().MainModule.BaseAddress;
				// Thread id 0 together with WH_KEYBOARD_LL installs a low-level hook for every
				// thread on the desktop, not only this process.
				m_hookKeyboardHandle = SetWindowsHookEx(WH_KEYBOARD_LL, m_hookKeyboardProc, moduleHandle, 0);
			}

			internal static void UnhookWindowsHookEx()
			{
				UnhookWindowsHookEx(m_hookKeyboardHandle);
			}

			internal static Keys GetKeysByName(string name)
			{
				Keys result = Keys.None;
				// Only the Ctrl name from the resources is matched case-insensitively. All other
				// names must match a Keys enum name exactly, and no match gives Keys.None.
				if (name.ToLower().Equals(CoreResources.String_ShortCut_Ctrl.ToLower()))
				{
					result = Keys.Control;
				}
				else
				{
					foreach (Keys key in AllKeys)
					{
						if (key.ToString().Equals(name))
						{
							result = key;
							break;
						}
					}
				}
				return result;
			}

			private static IntPtr HookKeyboardProc(int code, IntPtr wParam, IntPtr lParam)
			{
				HookKeyboardEventHandler handler = HookKeyboard;
				// Negative codes must go straight to the next hook without being processed.
				// CallNextHookEx runs on every path so other hooks keep receiving keys.
				if (handler != null && code >= 0)
				{
					KBDLLHOOKSTRUCT param = (KBDLLHOOKSTRUCT)Marshal.PtrToStructure(lParam, typeof(KBDLLHOOKSTRUCT));
					handler(code, (KeyMessage)wParam.ToInt32(), param);
				}
				return CallNextHookEx(m_hookKeyboardHandle, code, wParam, lParam);
			}

			private delegate IntPtr HookKeyboardDelegate(int code, IntPtr wParam, IntPtr lParam);

			internal delegate IntPtr HookKeyboardEventHandler(int code, KeyMessage message, KBDLLHOOKSTRUCT param);
		}

		internal static class FieldTypeWrap
		{
			internal static string GetFieldTypeName(FieldType fieldType)
			{
				// Field types not listed here keep the unknown name.
				string result = CoreResources.String_FieldType_Unknown;
				try
				{
					if (fieldType == FieldType.Boolean)
					{
						result = CoreResources.String_FieldType_Boolean;
					}
					else if (fieldType == FieldType.DateTime)
					{
						result = CoreResources.String_FieldType_Date;
					}
					else if (fieldType == FieldType.Double)
					{
						result = CoreResources.String_FieldType_Double;
					}
					else if (fieldType == FieldType.Byte)
					{
						result = CoreResources.String_FieldType_Byte;
					}
					else if (fieldType == FieldType.Int16)
					{
						result = CoreResources.String_FieldType_Int16;
					}
					else if (fieldType == FieldType.Int32)
					{
						result = CoreResources.String_FieldType_Int32;
					}
					else if (fieldType == FieldType.Int64)
					{
						result = CoreResources.String_FieldType_Int64;
					}
					else if (fieldType == FieldType.LongBinary)
					{
						result = CoreResources.String_FieldType_LongBinary;
					}
					else if (fieldType == FieldType.Char)
					{
						result = CoreResources.String_FieldType_Char;
					}
					else if (fieldType == FieldType.Single)
					{
						result = CoreResources.String_FieldType_Single;
					}
					else if (fieldType == FieldType.Text)
					{
						result = CoreResources.String_FieldType_Text;
					}
					else if (fieldType == FieldType.WText)
					{
						result = CoreResources.String_FieldType_WText;
					}
				}
				catch (Exception ex)
				{
					Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				}
				return result;
			}

			internal static FieldType GetFieldType(string strFieldType)
			{
				// A name that matches no field type falls back to Text.
				FieldType result = FieldType.Text;
				try
				{
					if (strFieldType == CoreResources.String_FieldType_Boolean)
					{
						result = FieldType.Boolean;
					}
					else if (strFieldType == CoreResources.String_FieldType_Date)
					{
						result = FieldType.DateTime;
					}
					else if (strFieldType == CoreResources.String_FieldType_Double)
					{
						result = FieldType.Double;
					}
					else if (strFieldType == CoreResources.String_FieldType_Byte)
					{
						result = FieldType.Byte;
					}
					else if (strFieldType == CoreResources.String_FieldType_Int16)
					{
						result = FieldType.Int16;
					}
					else if (strFieldType == CoreResources.String_FieldType_Int32)
					{
						result = FieldType.Int32;
					}
					else if (strFieldType == CoreResources.String_FieldType_Int64)
					{
						result = FieldType.Int64;
					}
					else if (strFieldType == CoreResources.String_FieldType_LongBinary)
					{
						result = FieldType.LongBinary;
					}
					else if (strFieldType == CoreResources.String_FieldType_Char)
					{
						result = FieldType.Char;
					}
					else if (strFieldType == CoreResources.String_FieldType_Single)
					{
						result = FieldType.Single;
					}
					else if (strFieldType == CoreResources.String_FieldType_Text)
					{
						result = FieldType.Text;
					}
					else if (strFieldType == CoreResources.String_FieldType_WText)
					{
						result = FieldType.WText;
					}
				}
				catch (Exception ex)
				{
					Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				}
				return result;
			}
		}

		internal static class ThreadWrap
		{
			internal static Thread CreateThread(ThreadStart threadStart)
			{
				try
				{
					Thread thread = new Thread(threadStart);
					try
					{
						// Worker threads take the application's configured culture so that
						// formatting and resources match the UI thread. An invalid culture name
						// falls back to zh-CN.
						thread.CurrentCulture = CultureInfo.GetCultureInfo(_XMLTag.g_strCurrentCulture);
						thread.CurrentUICulture = CultureInfo.GetCultureInfo(_XMLTag.g_strCurrentUICulture);
					}
					catch
					{
						thread.CurrentCulture = CultureInfo.GetCultureInfo("zh-CN");
						thread.CurrentUICulture = CultureInfo.GetCultureInfo("zh-CN");
					}
					return thread;
				}
				catch (Exception)
				{
					// Null is returned when the thread cannot be created, so callers must check
					// for it. The thread is returned unstarted.
					return null;
				}
			}

			internal static Thread CreateThread(ParameterizedThreadStart threadStart)
			{
				try
				{
					Thread thread = new Thread(threadStart);
					try
					{
						// Same culture rule as the ThreadStart overload.
						thread.CurrentCulture = CultureInfo.GetCultureInfo(_XMLTag.g_strCurrentCulture);
						thread.CurrentUICulture = CultureInfo.GetCultureInfo(_XMLTag.g_strCurrentUICulture);
					}
					catch
					{
						thread.CurrentCulture = CultureInfo.GetCultureInfo("zh-CN");
						thread.CurrentUICulture = CultureInfo.GetCultureInfo("zh-CN");
					}
					return thread;
				}
				catch (Exception)
				{
					return null;
				}
			}
		}

		internal static class GeometryWrap
		{
			internal static GeoRegion ConvertToRegion(Geometry geometry, int segmentCount)
			{
				// A null geometry gives null instead of an exception.
				if (geometry != null)
				{
					return geometry.ToRegion(segmentCount);
				}
				return null;
			}
		}

		internal static class MappingSpecificationWrap
		{
			private static XmlDocument featureDictionay;
			private static XmlDocument emapDisplayStandard;
			private static XmlDocument specialSymbolDictionay;

			public static string PathFeatureDic = string.Concat(CoreResources.String_AutoMapMaking_DictionaryPathRoot, "FeatureDictionary.xml");
			public static string PathDisplayDic = string.Concat(CoreResources.String_AutoMapMaking_DictionaryPathRoot, "EmapDisplayStandard.xml");
			public static string pathspecialSymbolDic = string.Concat(CoreResources.String_AutoMapMaking_DictionaryPathRoot, "SpecialSymbolDictionary.xml");

			internal static XmlDocument FeatureDictionay
			{
				get
				{
					// Each dictionary is loaded from disk on first use only and then shared.
					if (featureDictionay == null)
					{
						featureDictionay = new XmlDocument();
						// With no resolver, external entities and DTDs referenced by the
						// dictionary are not fetched.
						featureDictionay.XmlResolver = null;
						featureDictionay.Load(PathFeatureDic);
					}
					return featureDictionay;
				}
			}

			internal static XmlDocument EmapDisplayStandard
			{
				get
				{
					if (emapDisplayStandard == null)
					{
						emapDisplayStandard = new XmlDocument();
						emapDisplayStandard.XmlResolver = null;
						emapDisplayStandard.Load(PathDisplayDic);
					}
					return emapDisplayStandard;
				}
			}

			internal static XmlDocument SpecialSymbolDictionay
			{
				get
				{
					if (specialSymbolDictionay == null)
					{
						specialSymbolDictionay = new XmlDocument();
						specialSymbolDictionay.XmlResolver = null;
						specialSymbolDictionay.Load(pathspecialSymbolDic);
					}
					return specialSymbolDictionay;
				}
			}

			internal static void ReloadFeatureDictionay()
			{
				// Reloading only refreshes a dictionary that is already loaded; an unloaded one is
				// still read lazily on first access.
				if (featureDictionay != null)
				{
					featureDictionay.Load(PathFeatureDic);
				}
			}

			internal static void ReloadEmapDisplayStandard()
			{
				if (emapDisplayStandard != null)
				{
					emapDisplayStandard.Load(PathDisplayDic);
				}
			}

			internal static void ReloadSpecialSymbolDictionay()
			{
				if (specialSymbolDictionay != null)
				{
					specialSymbolDictionay.Load(pathspecialSymbolDic);
				}
			}
		}

		internal static partial class XmlWrap
		{
			/// <summary>
			/// Loads an XML file and returns its root node if it belongs to the application's namespace.
			/// </summary>
			internal static XmlNode GetRootNode(string xmlFile)
			{
				XmlNode rootNode = null;
				try
				{
					XmlDocument document = new XmlDocument();
					document.XmlResolver = null;
					string fullPath = CommonToolkit.PathWrap.GetFullPathName(xmlFile);
					// The document's first child is taken as the root, which holds only when the
					// file starts with an XML declaration. A missing xmlns attribute, a load
					// failure or a different namespace all come back as null rather than as an
					// exception.
					document.Load(fullPath);
					rootNode = document.ChildNodes[1];
					string namespaceUri = rootNode.Attributes["xmlns"].Value;
					if (!namespaceUri.ToLower().Equals("http://www.supermap.com.cn/desktop"))
					{
						rootNode = null;
					}
				}
				catch
				{
					rootNode = null;
				}
				return rootNode;
			}

			/// <summary>
			/// Writes the given XML text to a file, replacing an existing one.
			/// </summary>
			internal static void WriteToXmlFile(string strXml, string filePath)
			{
				XmlDocument document = new XmlDocument();
				document.XmlResolver = null;
				document.LoadXml(strXml);
				if (File.Exists(filePath))
				{
					// The file is deleted first because FileMode.OpenOrCreate does not truncate.
					// Writing shorter text over a longer existing file would otherwise leave the
					// old trailing bytes behind.
					File.Delete(filePath);
				}

				FileStream stream = new FileStream(filePath, FileMode.OpenOrCreate);
				XmlWriterSettings settings = new XmlWriterSettings();
				settings.Indent = true;
				settings.OmitXmlDeclaration = true;
				settings.NewLineOnAttributes = true;
				settings.Encoding = Encoding.UTF8;
				// Fragment conformance together with the omitted declaration lets any well-formed
				// content be written, with one attribute per line.
				settings.ConformanceLevel = ConformanceLevel.Fragment;
				XmlWriter writer = XmlWriter.Create(stream, settings);
				document.WriteTo(writer);
				stream.Flush();
				writer.Flush();
				writer.Close();
				stream.Close();
			}

			/// <summary>
			/// Parses XML text that uses the given namespace prefix.
			/// </summary>
			internal static XmlDocument GetXmlDocument(string prefix, string uri, string xml)
			{
				XmlDocument document = null;
				if (!string.IsNullOrWhiteSpace(xml))
				{
					document = new XmlDocument();
					XmlReader reader = null;
					NameTable nameTable = new NameTable();
					XmlNamespaceManager namespaceManager = new XmlNamespaceManager(nameTable);
					// The prefix is declared up front so that text using it, such as a fragment
					// without its own xmlns declaration, still parses. Null or whitespace input
					// returns null instead of a document.
					namespaceManager.AddNamespace(prefix, uri);
					XmlParserContext context = new XmlParserContext(null, namespaceManager, null, XmlSpace.None);
					XmlReaderSettings settings = new XmlReaderSettings() { ConformanceLevel = ConformanceLevel.Auto };
					byte[] bytes = Encoding.UTF8.GetBytes(xml);
					using (MemoryStream stream = new MemoryStream(bytes))
					{
						reader = XmlReader.Create(stream, settings, context);
						document.Load(reader);
					}
				}
				return document;
			}
		}
	}
}
