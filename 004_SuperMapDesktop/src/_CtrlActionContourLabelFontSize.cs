using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	internal class _CtrlActionContourLabelFontSize : CtrlAction
	{
        /// <summary>
        /// Face name buffer length in characters, matching the Win32 LOGFONT layout (part 041's ComboBoxFont).
        /// </summary>
        public const int LF_FACESIZE = 32;

        #region 构造函数
        public _CtrlActionContourLabelFontSize()
		{

		}

        public _CtrlActionContourLabelFontSize(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            try
            {
                IComboBox fontSizeComboBox = caller as IComboBox;
                // The handler is attached only in this constructor, so an instance made with the
                // parameterless one never validates typed text.
                fontSizeComboBox.TextChanged += new EventHandler(fontSizeComboBox_TextChanged);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

#if FONT_STRUCTURES_OF_THIS_COMMAND // not built: part 041's ComboBoxFont copies are the one copy built
        #region 字体定义

        public enum FontWeight
        {
            FW_DONTCARE = 0,
            FW_THIN = 100,
            FW_EXTRALIGHT = 200,
            FW_LIGHT = 300,
            FW_NORMAL = 400,
            FW_MEDIUM = 500,
            FW_SEMIBOLD = 600,
            FW_BOLD = 700,
            FW_EXTRABOLD = 800,
            FW_HEAVY = 900,
        }

        public enum FontCharSet : byte
        {
            ANSI_CHARSET = 0,
            DEFAULT_CHARSET = 1,
            SYMBOL_CHARSET = 2,
            SHIFTJIS_CHARSET = 128,
            HANGEUL_CHARSET = 129,
            HANGUL_CHARSET = 129,
            GB2312_CHARSET = 134,
            CHINESEBIG5_CHARSET = 136,
            OEM_CHARSET = 255,
            JOHAB_CHARSET = 130,
            HEBREW_CHARSET = 177,
            ARABIC_CHARSET = 178,
            GREEK_CHARSET = 161,
            TURKISH_CHARSET = 162,
            VIETNAMESE_CHARSET = 163,
            THAI_CHARSET = 222,
            EASTEUROPE_CHARSET = 238,
            RUSSIAN_CHARSET = 204,
            MAC_CHARSET = 77,
            BALTIC_CHARSET = 186,
        }


        public enum FontPrecision : byte
        {
            OUT_DEFAULT_PRECIS = 0,
            OUT_STRING_PRECIS = 1,
            OUT_CHARACTER_PRECIS = 2,
            OUT_STROKE_PRECIS = 3,
            OUT_TT_PRECIS = 4,
            OUT_DEVICE_PRECIS = 5,
            OUT_RASTER_PRECIS = 6,
            OUT_TT_ONLY_PRECIS = 7,
            OUT_OUTLINE_PRECIS = 8,
            OUT_SCREEN_OUTLINE_PRECIS = 9,
            OUT_PS_ONLY_PRECIS = 10,
        }


        public enum FontClipPrecision : byte
        {
            CLIP_DEFAULT_PRECIS = 0,
            CLIP_CHARACTER_PRECIS = 1,
            CLIP_STROKE_PRECIS = 2,
            CLIP_MASK = 15,
            CLIP_LH_ANGLES = 16,
            CLIP_TT_ALWAYS = 32,
            CLIP_DFA_DISABLE = 64,
            CLIP_EMBEDDED = 128,
        }

        public enum FontQuality : byte
        {
            DEFAULT_QUALITY = 0,
            DRAFT_QUALITY = 1,
            PROOF_QUALITY = 2,
            NONANTIALIASED_QUALITY = 3,
            ANTIALIASED_QUALITY = 4,
            CLEARTYPE_QUALITY = 5,
            CLEARTYPE_NATURAL_QUALITY = 6,
        }

        [Flags]
        public enum FontPitchAndFamily : byte
        {
            DEFAULT_PITCH = 0,
            FIXED_PITCH = 1,
            VARIABLE_PITCH = 2,
            FF_DONTCARE = 0,
            FF_ROMAN = 16,
            FF_SWISS = 32,
            FF_MODERN = 48,
            FF_SCRIPT = 64,
            FF_DECORATIVE = 80,
        }

        /// <summary>
        /// Sequential layout with the fields in this order is required for the Win32 LOGFONT
        /// structure; reordering or retyping a field breaks the byte layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public class LogFont
        {
            public int lfHeight;

            public int lfWidth;

            public int lfEscapement;

            public int lfOrientation;

            public FontWeight lfWeight;

            /// <summary>
            /// The Win32 field is one byte, so the bool must be marshalled as one byte, not the
            /// default four.
            /// </summary>
            [MarshalAs(UnmanagedType.U1)]
            public bool lfItalic;

            [MarshalAs(UnmanagedType.U1)]
            public bool lfUnderline;

            [MarshalAs(UnmanagedType.U1)]
            public bool lfStrikeOut;

            public FontCharSet lfCharSet;

            public FontPrecision lfOutPrecision;

            public FontClipPrecision lfClipPrecision;

            public FontQuality lfQuality;

            public FontPitchAndFamily lfPitchAndFamily;

            /// <summary>
            /// Marshalled inline as a fixed buffer of 32 characters; longer names are truncated.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = LF_FACESIZE)]
            public string lfFaceName;
        }


        /// <summary>
        /// Also follows a Win32 layout: the LOGFONT followed by three fixed-length name buffers.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct EnumLogFontEx
        {
            public LogFont elfLogFont;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = LF_FACESIZE)]
            public string elfFullName;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = LF_FACESIZE)]
            public string elfStyle;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = LF_FACESIZE)]
            public string elfScript;
        }

        #endregion
#endif

        #region ComboBox控制

        public override void Ribbon_SelectedTabChanged(object sender, FormControlEvents.TabEventArgs e)
		{
            UpdateControl();
		}


        public override void Activated(object sender, EventArgs e)
        {
            UpdateControl();
        }

        private void UpdateControl()
        {
            FormMap formMap = Application.ActiveForm as FormMap;
            if (formMap != null)
            {
                IComboBox comboBox = Caller as IComboBox;
                // Shows the map's current font size so the box matches the active map after a tab
                // or window switch.
                comboBox.SelectedText = formMap.MapControl.Map.ChartSetting.FontSize.ToString();
            }
        }

        private void fontSizeComboBox_TextChanged(object sender, EventArgs e)
        {
            FormMap formMap = Application.ActiveForm as FormMap;
            IComboBox comboBox = Caller as IComboBox;
            try
            {
                // Empty text is allowed while typing; only text that does not parse as a number is
                // rejected.
                if (comboBox.SelectedText != null && comboBox.SelectedText != string.Empty)
                {
                    Convert.ToDouble(comboBox.SelectedText);
                }
            }
            catch
            {
                // Invalid input is replaced with the map's current size, so the box never keeps a
                // non-numeric value.
                comboBox.SelectedText = formMap.MapControl.Map.ChartSetting.FontSize.ToString();
            }

        }

        #endregion


        public override void Run()
		{
			try
			{

                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartContourLabelFontSize);
				IComboBox comboBox = Caller as IComboBox;
				

				FormMap formMap = _PluginMapView.CurrentFormMap;
				// Compares as text, so "10" and "10.0" count as different and cause a reassignment
				// of the same size.
				if (formMap.MapControl.Map.ChartSetting.FontSize.ToString() != comboBox.SelectedText)
				{
					try
					{
                        formMap.MapControl.Map.ChartSetting.FontSize = Convert.ToDouble(comboBox.SelectedText);
                        formMap.MapControl.Map.Refresh();
					}
					catch
					{
                        // If the text cannot be parsed or the size is rejected, the box is reset
                        // to the size the map still holds.
                        comboBox.SelectedText = formMap.MapControl.Map.ChartSetting.FontSize.ToString();
					}
				}

			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartContourLabelFontSize);
			}
		}

		public override bool Enable()
		{
			bool enable = true;
			try
			{
				FormMap formMap = _PluginMapView.CurrentFormMap;
				if (formMap == null || formMap.MapControl == null || formMap.MapControl.Map == null || !formMap.MapControl.Map.ContainLayerChart())
				{
					enable = false;
				}
			}
			catch
			{
			}
			return enable;
		}

        public override System.Windows.Forms.CheckState Check()
        {
            return CheckState.Unchecked;
        }
	}
}
