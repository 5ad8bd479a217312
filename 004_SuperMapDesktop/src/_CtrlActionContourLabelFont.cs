using System;
using System.Runtime.InteropServices;
// The GDI font structures are part 041's (ComboBoxFont), the one copy built.
using LogFont = SuperMap.Desktop.UI.ComboBoxFont.LogFont;
using FontCharSet = SuperMap.Desktop.UI.ComboBoxFont.FontCharSet;
using EnumLogFontEx = SuperMap.Desktop.UI.ComboBoxFont.EnumLogFontEx;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Ribbon combo box action that sets the chart font name used for contour labels. The list of
    /// installed font faces is filled on first drop-down.
    /// </summary>
    internal class _CtrlActionContourLabelFont : CtrlAction
    {
        public _CtrlActionContourLabelFont()
        { }
        public _CtrlActionContourLabelFont(IBaseItem caller, IForm formClass):base(caller, formClass)
        {
            try
            {
                IComboBox comboBox = Caller as IComboBox;
                // The font list is filled lazily on drop-down rather than here, so creating the
                // action does not enumerate system fonts. If Caller is not a combo box, the null
                // reference is caught and logged.
                comboBox.DropDown += fontNameComboBox_DropDown;
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override void Ribbon_SelectedTabChanged(object sender, FormControlEvents.TabEventArgs e)
        {
            this.UpdateControl();
        }

        public override void Activated(object sender, EventArgs e)
        {
            this.UpdateControl();
        }

        private void UpdateControl()
        {
            FormMap activeChildForm = Application.ActiveForm as FormMap;
            if (activeChildForm != null)
            {
                IComboBox comboBox = this.Caller as IComboBox;
                // This mirrors the active map's chart font into the combo box so it matches the
                // map when the tab or form changes.
                comboBox.SelectedText = activeChildForm.MapControl.Map.ChartSetting.FontName;
            }
        }

#if FONT_STRUCTURES_OF_THIS_COMMAND // not built: part 041's ComboBoxFont copies are the one copy built
        /// <summary>
        /// Managed layout of the GDI LOGFONT structure. It is declared as a class so it can be
        /// passed by reference as an LPStruct, and the field order must not change.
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
            /// Each of these flags is a single byte in the native structure, so it is marshalled as
            /// U1 and not as the default four-byte BOOL.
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
            /// The face name is a fixed inline buffer of LF_FACESIZE characters, terminator
            /// included.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = LF_FACESIZE)]
            public string lfFaceName;
        }

        public enum FontCharSet : byte
        {
            ANSI_CHARSET = 0,
            DEFAULT_CHARSET = 1,
            SYMBOL_CHARSET = 2,

            // Far East
            SHIFTJIS_CHARSET = 128,
            HANGEUL_CHARSET = 129,
            /// <summary>
            /// This has the same value as HANGEUL_CHARSET, so converting 129 to a name gives only
            /// one of the two.
            /// </summary>
            HANGUL_CHARSET = 129,
            GB2312_CHARSET = 134,
            CHINESEBIG5_CHARSET = 136,
            OEM_CHARSET = 255,
            JOHAB_CHARSET = 130,

            // Middle East
            HEBREW_CHARSET = 177,
            ARABIC_CHARSET = 178,

            // Scripts
            GREEK_CHARSET = 161,
            TURKISH_CHARSET = 162,
            VIETNAMESE_CHARSET = 163,
            THAI_CHARSET = 222,
            EASTEUROPE_CHARSET = 238,
            RUSSIAN_CHARSET = 204,

            BALTIC_CHARSET = 186,
            MAC_CHARSET = 77
        }

        public enum FontQuality : byte
        {
            DEFAULT_QUALITY = 0,
            DRAFT_QUALITY = 1,
            PROOF_QUALITY = 2,
            NONANTIALIASED_QUALITY = 3,
            ANTIALIASED_QUALITY = 4,
            CLEARTYPE_QUALITY = 5,
            CLEARTYPE_NATURAL_QUALITY = 6
        }

        [Flags]
        public enum FontPitchAndFamily : byte
        {
            DEFAULT_PITCH = 0,
            FIXED_PITCH = 1,
            VARIABLE_PITCH = 2,

            /// <summary>
            /// The family occupies the high nibble and the pitch the low two bits, so one of each
            /// is combined with OR, for example FF_SWISS | VARIABLE_PITCH = 0x22.
            /// </summary>
            FF_DONTCARE = (0 << 4),  /* Don't care or don't know. */
            FF_ROMAN = (1 << 4),  /* Variable stroke width, serifed. */
            FF_SWISS = (2 << 4),  /* Variable stroke width, sans-serifed.*/
            FF_MODERN = (3 << 4),  /* Single stroke width, serifed or */
            /* sans-serifed.  */
            FF_SCRIPT = (4 << 4),  /* Cursive, etc.  */
            FF_DECORATIVE = (5 << 4),  /* Old English, etc. */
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
            OUT_PS_ONLY_PRECIS = 10
        }

        public enum FontClipPrecision : byte
        {
            CLIP_DEFAULT_PRECIS = 0,
            CLIP_CHARACTER_PRECIS = 1,
            CLIP_STROKE_PRECIS = 2,
            /// <summary>
            /// CLIP_MASK selects the low-nibble precision value. The higher values are separate
            /// flag bits.
            /// </summary>
            CLIP_MASK = 0xf,
            CLIP_LH_ANGLES = (1 << 4),
            CLIP_TT_ALWAYS = (2 << 4),
            CLIP_DFA_DISABLE = (4 << 4),
            CLIP_EMBEDDED = (8 << 4)
        }

        public enum FontWeight : int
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
            FW_HEAVY = 900
        }
        
#endif
        /// <summary>
        /// The callback must return nonzero to continue enumeration. Returning zero stops
        /// EnumFontFamiliesEx early.
        /// </summary>
        private delegate Int32 EnumFontExDelegate(ref EnumLogFontEx lpelfe, IntPtr lpntme, Int32 FontType, Int32 lParam);

        /// <summary>
        /// Unicode CharSet selects the wide entry point, so the CharSet.Auto structures marshal as
        /// wide strings on Windows NT.
        /// </summary>
        [DllImport("gdi32.dll", CharSet = CharSet.Unicode)]
        static extern Int32 EnumFontFamiliesEx(IntPtr hDC, [In, MarshalAs(UnmanagedType.LPStruct)] LogFont logFont, EnumFontExDelegate enumFontExCallback, IntPtr lParam, UInt32 dwFlags);

        public const int LF_FACESIZE = 32;
#if FONT_STRUCTURES_OF_THIS_COMMAND // not built: part 041's ComboBoxFont copies are the one copy built

        /// <summary>
        /// Managed layout of ENUMLOGFONTEX. The strings are inline LF_FACESIZE buffers that follow
        /// the embedded LOGFONT.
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
#endif

        private void fontNameComboBox_DropDown(object sender, EventArgs e)
        {
            try
            {
                IComboBox comboBox = Caller as IComboBox;
                // Fonts are enumerated only while the list is empty, so later drop-downs reuse the
                // first result.
                if (comboBox.Items.Count == 0)
                {
                    // A small bitmap gives a device context for enumeration without needing a
                    // window or screen DC.
                    System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(10, 10);
                    System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap);
                    IntPtr hdc = graphics.GetHdc();
                    LogFont logFont = new LogFont();
                    // With DEFAULT_CHARSET and an empty face name, the call enumerates every face
                    // in every character set.
                    logFont.lfCharSet = FontCharSet.DEFAULT_CHARSET;
                    // The delegate is used only during this synchronous call, so it need not
                    // outlive the statement.
                    EnumFontFamiliesEx(hdc, logFont, new EnumFontExDelegate(enumFontEx), IntPtr.Zero, 0);
                    // The HDC must be released before the Graphics is disposed. Any exception
                    // skips this cleanup and is silently swallowed.
                    graphics.ReleaseHdc(hdc);
                    graphics.Dispose();
                    bitmap.Dispose();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// A face is reported once per character set, so names are de-duplicated before being
        /// added.
        /// </summary>
        private int enumFontEx(ref EnumLogFontEx lpelfe, IntPtr lpntme, Int32 FontType, Int32 lParam)
        {
            IComboBox comboBox = Caller as IComboBox;
            if (!comboBox.Items.Contains(lpelfe.elfFullName))
            {
                comboBox.Items.Add(lpelfe.elfFullName);
            }
            // Returning 1 keeps the enumeration going through all fonts.
            return 1;
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartContourLabelFont);
                IComboBox comboBox = Caller as IComboBox;
                FormMap mapForm = _PluginMapView.CurrentFormMap;
                // The map is refreshed only when the name actually changes, which avoids a redraw
                // on reselecting the same font. A null current form throws and is logged.
                if (mapForm.MapControl.Map.ChartSetting.FontName != comboBox.SelectedText)
                {
                    mapForm.MapControl.Map.ChartSetting.FontName = comboBox.SelectedText;
                    mapForm.MapControl.Map.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartContourLabelFont);
            }
        }

        public override bool Enable()
        {
            bool enable = true;
            try
            {
                FormMap mapForm = _PluginMapView.CurrentFormMap;
                // Any exception thrown while checking leaves the action enabled.
                if (mapForm == null || mapForm.MapControl == null || mapForm.MapControl.Map == null || !mapForm.MapControl.Map.ContainLayerChart())
                {
                    enable = false;
                }
            }
            catch
            {
            }
            return enable;
        }

        public override CheckState Check()
        {
            return CheckState.Unchecked;
        }
    }
}
