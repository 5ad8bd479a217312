/*
 * Wraps a native chart-setting object, held as a raw pointer, and exposes its S-52 display options
 * as managed properties: display category, colour mode, contour depths, and text and marker
 * toggles. Every native-backed accessor first copies the pointer and throws
 * ObjectDisposedException if it is null. It then forwards to a matching Many getter or setter,
 * converting bools to byte 1 or 0 and enums through explicit switches. The pointer is set only by
 * the internal constructor that takes it, and ClearHandle nulls it, after which those accessors
 * throw. The font name, the display type name and the two feature dictionaries live only in
 * managed memory and are never passed to the native object here.
 */
using System;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Mapping
{
	public class ChartSetting
	{
		/// <summary>
		/// Native object that every property below reads and writes. Null means unbound, either
		/// from the parameterless constructor or after ClearHandle, and each accessor checks for
		/// that before dereferencing.
		/// </summary>
		private unsafe UGC.UGChartSetting* m_pChartSetting;
		/// <summary>
		/// Selection style tied to this setting; ClearHandle releases its handle together with the
		/// chart handle.
		/// </summary>
		private GeoStyle m_selectionStyle;
		// The contour label font and the display type name part 004's chart panel reads and sets.
		public string FontName { get; set; }
		public string DisplayTypeName { get; set; }
		// Which S-57 object classes (by acronym) are shown and selectable; part 004's display setting form edits them.
		public System.Collections.Generic.Dictionary<string, bool> DisplayableFeature { get; set; } = new System.Collections.Generic.Dictionary<string, bool>();
		/// <summary>
		/// Both dictionaries start empty, so callers can add entries without a null check, but the
		/// public setters can still replace them with null. Keys use the default string comparer,
		/// which is case-sensitive, so "DEPARE" and "depare" are separate entries.
		/// </summary>
		public System.Collections.Generic.Dictionary<string, bool> SelectableFeature { get; set; } = new System.Collections.Generic.Dictionary<string, bool>();
		/// <summary>
		/// Gives other code in the assembly the raw native pointer. It is not checked here, so
		/// callers get null after ClearHandle rather than an exception.
		/// </summary>
		internal unsafe UGC.UGChartSetting* ugcHandle
		{
			get
			{
				return m_pChartSetting;
			}
		}

		/// <summary>
		/// Binds the wrapper to an existing native setting; the wrapper only stores the pointer it
		/// is given.
		/// </summary>
		internal unsafe ChartSetting(UGC.UGChartSetting* pChartSetting)
		{
			m_pChartSetting = pChartSetting;
		}

		/// <summary>
		/// Leaves the pointer null, so every native-backed property on such an instance throws
		/// ObjectDisposedException.
		/// </summary>
		internal unsafe ChartSetting()
		{
			m_pChartSetting = null;
		}

		/// <summary>
		/// Detaches this wrapper from native memory without calling into Many.
		/// </summary>
		internal unsafe void ClearHandle()
		{
			// The selection style is cleared and dropped first, so it does not keep a handle after
			// the chart handle is gone.
			GeoStyle selectionStyle = m_selectionStyle;
			if (selectionStyle != null)
			{
				selectionStyle.ClearHandle();
				m_selectionStyle = null;
			}
			// After this, every native-backed property throws ObjectDisposedException instead of
			// dereferencing a stale pointer.
			m_pChartSetting = null;
		}

		[DefaultValue(DisplayModeChart.Standard)]
		public unsafe DisplayModeChart DisplayModeChart
		{
			get
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				DisplayModeChart result = DisplayModeChart.Standard;
				// Native category codes map 0 to Basic, 1 to Standard and 2 to Other. Any other
				// code leaves result at Standard, so for example a native 5 reads back as
				// Standard.
				switch ((int)Many.GetDCategory(ptr))
				{
				case 0:
					result = DisplayModeChart.Basic;
					break;
				case 1:
					result = DisplayModeChart.Standard;
					break;
				case 2:
					result = DisplayModeChart.Other;
					break;
				}
				return result;
			}
			set
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				// Starts at code 1 (Standard), so a DisplayModeChart value outside the three cases
				// is written as Standard rather than rejected.
				UGC.UGChartDisplayCategory.UGS52DisplayCategory displayCategory = (UGC.UGChartDisplayCategory.UGS52DisplayCategory)1;
				switch (value)
				{
				case DisplayModeChart.Basic:
					displayCategory = (UGC.UGChartDisplayCategory.UGS52DisplayCategory)0;
					break;
				case DisplayModeChart.Standard:
					displayCategory = (UGC.UGChartDisplayCategory.UGS52DisplayCategory)1;
					break;
				case DisplayModeChart.Other:
					displayCategory = (UGC.UGChartDisplayCategory.UGS52DisplayCategory)2;
					break;
				}
				Many.SetDCategory(ptr, displayCategory);
			}
		}

		[DefaultValue(ColourModeChart.Day_Bright)]
		public unsafe ColourModeChart ColourModeChart
		{
			get
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				ColourModeChart result = ColourModeChart.Day_Bright;
				// Colour codes map 0 to Day_Bright, 1 to Dusk and 2 to Night. An unknown native
				// code falls back to Day_Bright.
				switch ((int)Many.GetColorMode(ptr))
				{
				case 0:
					result = ColourModeChart.Day_Bright;
					break;
				case 1:
					result = ColourModeChart.Dusk;
					break;
				case 2:
					result = ColourModeChart.Night;
					break;
				}
				return result;
			}
			set
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				// Starts at code 0 (Day_Bright), so an undefined ColourModeChart value is stored
				// as Day_Bright.
				UGC.UGChartColorMode.UGS52ColorMode colorMode = (UGC.UGChartColorMode.UGS52ColorMode)0;
				switch (value)
				{
				case ColourModeChart.Day_Bright:
					colorMode = (UGC.UGChartColorMode.UGS52ColorMode)0;
					break;
				case ColourModeChart.Dusk:
					colorMode = (UGC.UGChartColorMode.UGS52ColorMode)1;
					break;
				case ColourModeChart.Night:
					colorMode = (UGC.UGChartColorMode.UGS52ColorMode)2;
					break;
				}
				Many.SetColorMode(ptr, colorMode);
			}
		}

		[DefaultValue(true)]
		public unsafe bool IsSimplifiedMarker
		{
			get
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				// Any nonzero byte from native code counts as true; the setter below always writes
				// exactly 1 or 0. The other boolean properties in this class follow the same
				// convention.
				return Many.IsSimplifiedMarker(ptr) != 0;
			}
			set
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				Many.SetIsSimplifiedMarker(ptr, (byte)(value ? 1 : 0));
			}
		}

		[DefaultValue(false)]
		public unsafe bool IsSymbolizedAreaBoundary
		{
			get
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				return Many.IsSymbolizedAreaBoundary(ptr) != 0;
			}
			set
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				Many.SetIsSymbolizedAreaBoundary(ptr, (byte)(value ? 1 : 0));
			}
		}

		/// <summary>
		/// The attribute only informs designers and serializers of the expected default and does
		/// not initialize the native value.
		/// </summary>
		[DefaultValue(10)]
		public unsafe double FontSize
		{
			get
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				// Font size goes across as a double with no conversion, unlike the contour and
				// depth values, which are narrowed to float.
				return Many.GetFontSize(ptr);
			}
			set
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				Many.SetFontSize(ptr, value);
			}
		}

		[DefaultValue(false)]
		public unsafe bool DisplayTextMessage
		{
			get
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				return Many.GetTextMessage(ptr) != 0;
			}
			set
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				Many.SetTextMessage(ptr, (byte)(value ? 1 : 0));
			}
		}

		[DefaultValue(false)]
		public unsafe bool DisplaySounding
		{
			get
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				return Many.GetDisplaySounding(ptr) != 0;
			}
			set
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				Many.SetDisplaySounding(ptr, (byte)(value ? 1 : 0));
			}
		}

		[DefaultValue(true)]
		public unsafe bool IsMinVisibleScaleEnabled
		{
			get
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				return Many.GetMinVisibleValid(ptr) != 0;
			}
			set
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				Many.SetMinVisibleValid(ptr, (byte)(value ? 1 : 0));
			}
		}

		[DefaultValue(false)]
		public unsafe bool IsLocalizationDisplayText
		{
			get
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				return Many.GetIsDisplayTextNative(ptr) != 0;
			}
			set
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				Many.SetisDisplayTextNative(ptr, (byte)(value ? 1 : 0));
			}
		}

		[DefaultValue(false)]
		public unsafe bool IsDisplayMetaObject
		{
			get
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				return Many.IsDisplayMetaobject(ptr) != 0;
			}
			set
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				Many.SetIsDisplayMetaobject(ptr, (byte)(value ? 1 : 0));
			}
		}

		[DefaultValue(false)]
		public unsafe bool IsDisplayCellName
		{
			get
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				return Many.GetIsDisplayCellName(ptr) != 0;
			}
			set
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				Many.SetIsDisplayCellName(ptr, (byte)(value ? 1 : 0));
			}
		}

		[DefaultValue(true)]
		public unsafe bool DisplaySafetyContourLabel
		{
			get
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				return Many.DisplaySafetyContourLabel(ptr) != 0;
			}
			set
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				Many.SetDisplaySafetyContourLabel(ptr, (byte)(value ? 1 : 0));
			}
		}

		[DefaultValue(30.0)]
		public unsafe double SafetyContour
		{
			get
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				return Many.GetSafetyContour(ptr);
			}
			set
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				// Safety, shallow and deep contours and safety depth are stored as float, so a
				// value can read back slightly changed. For example, setting 30.1 returns about
				// 30.100000381 from the getter. Very large doubles become float infinity.
				Many.SetSafetyContour(ptr, (float)value);
			}
		}

		[DefaultValue(2.0)]
		public unsafe double ShallowContour
		{
			get
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				// Reads the shallow contour through Many.GetShallContour; its setter writes
				// through SetShallContour, the same native pair.
				return Many.GetShallContour(ptr);
			}
			set
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				Many.SetShallContour(ptr, (float)value);
			}
		}

		[DefaultValue(30.0)]
		public unsafe double DeepContour
		{
			get
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				return Many.GetDeepContour(ptr);
			}
			set
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				Many.SetDeepContour(ptr, (float)value);
			}
		}

		[DefaultValue(30.0)]
		public unsafe double SafetyDepth
		{
			get
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				return Many.GetSafetyDepth(ptr);
			}
			set
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				Many.SetSafetyDepth(ptr, (float)value);
			}
		}

		[DefaultValue(false)]
		public unsafe bool DisplayOtherContourLabel
		{
			get
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				return Many.GetDisplayOtherContourLabel(ptr) != 0;
			}
			set
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				Many.SetDisplayOtherContourLabel(ptr, (byte)(value ? 1 : 0));
			}
		}

		[DefaultValue(false)]
		public unsafe bool DisplayTwoShades
		{
			get
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				return Many.GetDisplayTwoShades(ptr) != 0;
			}
			set
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				Many.SetDisplayTwoShades(ptr, (byte)(value ? 1 : 0));
			}
		}

		[DefaultValue(Unit.Meter)]
		public unsafe Unit DepthUnit
		{
			get
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				// The native integer is cast straight to Unit, and the setter casts back to int
				// with no validation. An integer with no named Unit member therefore round-trips
				// unchanged as an undefined enum value.
				return (Unit)Many.GetDepthUnit(ptr);
			}
			set
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				Many.SetDepthUnit(ptr, (int)value);
			}
		}

		[DefaultValue(false)]
		public unsafe bool IsTextClipRegionEnabled
		{
			get
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				return Many.GetIsTextClipRegionEnabled(ptr) != 0;
			}
			set
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				Many.SetIsTextClipRegionEnabled(ptr, (byte)(value ? 1 : 0));
			}
		}

		/// <summary>
		/// 是否显示简化点符号。true为显示，false不显示。默认为true。
		/// </summary>
		[DefaultValue(true)]
		public unsafe bool DisplayLowAccurateMarker
		{
			get
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				return Many.GetDisplayLowAccurateMarker(ptr) != 0;
			}
			set
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				Many.SetDisplayLowAccurateMarker(ptr, (byte)(value ? 1 : 0));
			}
		}

		/// <summary>
		/// 符号的显示比例因子。
		/// </summary>
		public unsafe double DisplayScaleFactor
		{
			get
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				return Many.GetDisplayScaleFactor(ptr);
			}
			set
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				// Zero is accepted and only negatives are rejected. This check runs after the
				// disposed check, so a cleared instance throws ObjectDisposedException even for a
				// negative value.
				if (value < 0.0)
				{
					throw new ArgumentException(RS.GetString(RS.MustEqualsOrGreaterThanZero), "value");
				}
				Many.SetDisplayScaleFactor(ptr, value);
			}
		}

		public unsafe bool DisplayBorder
		{
			get
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				// The getter derives the flag from the native fill-area boundary size, returning
				// true for any nonzero size, for example 0.5 gives true and 0.0 gives false.
				return Many.GetFillAreaBoundarySize(ptr) != 0.0;
			}
			set
			{
				UGC.UGChartSetting* ptr = m_pChartSetting;
				if (ptr == null)
				{
					throw new ObjectDisposedException("ChartSetting", RS.GetString(RS.HasDisposed));
				}
				// The setter passes the flag to Many.SetDisplayBorder as byte 1 or 0.
				Many.SetDisplayBorder(ptr, (byte)(value ? 1 : 0));
			}
		}
	}
}
