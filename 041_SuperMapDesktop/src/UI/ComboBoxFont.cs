using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 字体选择器，选择字体家族
    /// </summary>
    [ToolboxBitmap(typeof(ComboBoxFont), "Resources.Toolbox.ComboBoxFont.png")]
    public class ComboBoxFont : UIComboBox
    {

        #region 枚举声明

        /// <summary>
        /// 字符集
        /// </summary>
        internal enum FontCharSet : byte
        {
            /// <summary>
            /// ANSI_CHARSET
            /// </summary>
            ANSI_CHARSET = 0,
            /// <summary>
            /// DEFAULT_CHARSET
            /// </summary>
            DEFAULT_CHARSET = 1,
            /// <summary>
            /// SYMBOL_CHARSET
            /// </summary>
            SYMBOL_CHARSET = 2,
            /// <summary>
            /// SHIFTJIS_CHARSET
            /// </summary>
            SHIFTJIS_CHARSET = 128,
            /// <summary>
            /// HANGEUL_CHARSET, Korean
            /// </summary>
            HANGEUL_CHARSET = 129,
            /// <summary>
            /// Second name for the same value, so it adds no new charset.
            /// </summary>
            HANGUL_CHARSET = 129,
            /// <summary>
            /// GB2312_CHARSET
            /// </summary>
            GB2312_CHARSET = 134,
            /// <summary>
            /// CHINESEBIG5_CHARSET
            /// </summary>
            CHINESEBIG5_CHARSET = 136,
            /// <summary>
            /// OEM_CHARSET
            /// </summary>
            OEM_CHARSET = 255,
            /// <summary>
            /// JOHAB_CHARSET
            /// </summary>
            JOHAB_CHARSET = 130,
            /// <summary>
            /// HEBREW_CHARSET
            /// </summary>
            HEBREW_CHARSET = 177,
            /// <summary>
            /// ARABIC_CHARSET
            /// </summary>
            ARABIC_CHARSET = 178,
            /// <summary>
            /// GREEK_CHARSET
            /// </summary>
            GREEK_CHARSET = 161,
            /// <summary>
            /// TURKISH_CHARSET
            /// </summary>
            TURKISH_CHARSET = 162,
            /// <summary>
            /// VIETNAMESE_CHARSET
            /// </summary>
            VIETNAMESE_CHARSET = 163,
            /// <summary>
            /// THAI_CHARSET
            /// </summary>
            THAI_CHARSET = 222,
            /// <summary>
            /// EASTEUROPE_CHARSET
            /// </summary>
            EASTEUROPE_CHARSET = 238,
            /// <summary>
            /// RUSSIAN_CHARSET
            /// </summary>
            RUSSIAN_CHARSET = 204,
            /// <summary>
            /// MAC_CHARSET
            /// </summary>
            MAC_CHARSET = 77,
            /// <summary>
            /// BALTIC_CHARSET
            /// </summary>
            BALTIC_CHARSET = 186,
        }

        /// <summary>
        /// 字符剪切精度
        /// </summary>
        internal enum FontClipPrecision : byte
        {
            /// <summary>
            /// CLIP_DEFAULT_PRECIS
            /// </summary>
            CLIP_DEFAULT_PRECIS = 0,
            /// <summary>
            /// CLIP_CHARACTER_PRECIS
            /// </summary>
            CLIP_CHARACTER_PRECIS = 1,
            /// <summary>
            /// CLIP_STROKE_PRECIS
            /// </summary>
            CLIP_STROKE_PRECIS = 2,
            /// <summary>
            /// CLIP_MASK
            /// </summary>
            CLIP_MASK = 0xF,
            /// <summary>
            /// CLIP_LH_ANGLES
            /// </summary>
            CLIP_LH_ANGLES = 16,
            /// <summary>
            /// CLIP_TT_ALWAYS
            /// </summary>
            CLIP_TT_ALWAYS = 32,
            /// <summary>
            /// CLIP_DFA_DISABLE
            /// </summary>
            CLIP_DFA_DISABLE = 64,
            /// <summary>
            /// CLIP_EMBEDDED
            /// </summary>
            CLIP_EMBEDDED = 128,
        }

        /// <summary>
        /// 字体家族
        /// </summary>
        [Flags]
        internal enum FontPitchAndFamily : byte
        {
            /// <summary>
            /// DEFAULT_PITCH
            /// </summary>
            DEFAULT_PITCH = 0,
            /// <summary>
            /// FIXED_PITCH
            /// </summary>
            FIXED_PITCH = 1,
            /// <summary>
            /// VARIABLE_PITCH
            /// </summary>
            VARIABLE_PITCH = 2,
            /// <summary>
            /// FF_DONTCARE
            /// </summary>
            FF_DONTCARE = 0,
            /// <summary>
            /// FF_ROMAN
            /// </summary>
            FF_ROMAN = 16,//衬线字体类
            /// <summary>
            /// FF_SWISS
            /// </summary>
            FF_SWISS = 32,//无衬线字体类
            /// <summary>
            /// FF_MODERN
            /// </summary>
            FF_MODERN = 48,//等宽合饰线字体类
            /// <summary>
            /// FF_SCRIPT
            /// </summary>
            FF_SCRIPT = 64,//手写体
            /// <summary>
            /// FF_DECORATIVE
            /// </summary>
            FF_DECORATIVE = 80,//装饰花体
        }

        /// <summary>
        /// 字体输出精度
        /// </summary>
        internal enum FontPrecision : byte
        {
            /// <summary>
            /// OUT_DEFAULT_PRECIS
            /// </summary>
            OUT_DEFAULT_PRECIS = 0,
            /// <summary>
            /// OUT_STRING_PRECIS
            /// </summary>
            OUT_STRING_PRECIS = 1,
            /// <summary>
            /// OUT_CHARACTER_PRECIS
            /// </summary>
            OUT_CHARACTER_PRECIS = 2,
            /// <summary>
            /// OUT_STROKE_PRECIS
            /// </summary>
            OUT_STROKE_PRECIS = 3,
            /// <summary>
            /// OUT_TT_PRECIS
            /// </summary>
            OUT_TT_PRECIS = 4,
            /// <summary>
            /// OUT_DEVICE_PRECIS
            /// </summary>
            OUT_DEVICE_PRECIS = 5,
            /// <summary>
            /// OUT_RASTER_PRECIS
            /// </summary>
            OUT_RASTER_PRECIS = 6,
            /// <summary>
            /// OUT_TT_ONLY_PRECIS
            /// </summary>
            OUT_TT_ONLY_PRECIS = 7,
            /// <summary>
            /// OUT_OUTLINE_PRECIS
            /// </summary>
            OUT_OUTLINE_PRECIS = 8,
            /// <summary>
            /// OUT_SCREEN_OUTLINE_PRECIS
            /// </summary>
            OUT_SCREEN_OUTLINE_PRECIS = 9,
            /// <summary>
            /// OUT_PS_ONLY_PRECIS
            /// </summary>
            OUT_PS_ONLY_PRECIS = 10
        }

        /// <summary>
        /// 字体输出质量
        /// </summary>
        internal enum FontQuality : byte
        {
            /// <summary>
            /// DEFAULT_QUALITY
            /// </summary>
            DEFAULT_QUALITY = 0,
            /// <summary>
            /// DRAFT_QUALITY
            /// </summary>
            DRAFT_QUALITY = 1,
            /// <summary>
            /// PROOF_QUALITY
            /// </summary>
            PROOF_QUALITY = 2,
            /// <summary>
            /// NONANTIALIASED_QUALITY
            /// </summary>
            NONANTIALIASED_QUALITY = 3,
            /// <summary>
            /// ANTIALIASED_QUALITY
            /// </summary>
            ANTIALIASED_QUALITY = 4,
            /// <summary>
            /// CLEARTYPE_QUALITY
            /// </summary>
            CLEARTYPE_QUALITY = 5,
            /// <summary>
            /// CLEARTYPE_NATURAL_QUALITY
            /// </summary>
            CLEARTYPE_NATURAL_QUALITY = 6
        }

        /// <summary>
        /// 字体粗细
        /// </summary>
        internal enum FontWeight
        {
            /// <summary>
            /// FW_DONTCARE
            /// </summary>
            FW_DONTCARE = 0,//缺省,fnWeight 值为 0.
            /// <summary>
            /// FW_THIN
            /// </summary>
            FW_THIN = 100,//极细,100.
            /// <summary>
            /// FW_EXTRALIGHT
            /// </summary>
            FW_EXTRALIGHT = 200,//很细,200.
            /// <summary>
            /// FW_LIGHT
            /// </summary>
            FW_LIGHT = 300 ,//细,300.
            /// <summary>
            /// FW_NORMAL
            /// </summary>
            FW_NORMAL = 400,//正常,400.
            /// <summary>
            /// FW_MEDIUM
            /// </summary>
            FW_MEDIUM = 500,//中粗,500.
            /// <summary>
            /// FW_SEMIBOLD
            /// </summary>
            FW_SEMIBOLD = 600,//腰粗,600.
            /// <summary>
            /// FW_BOLD
            /// </summary>
            FW_BOLD = 700, //粗,700,
            /// <summary>
            /// FW_EXTRABOLD
            /// </summary>
            FW_EXTRABOLD = 800,//很粗,800.
            /// <summary>
            /// FW_HEAVY
            /// </summary>
            FW_HEAVY = 900, //极粗 900.
        }

        #endregion

        #region LogFont Struct

        /// <summary>
        /// LogFont类
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        internal class LogFont
        {
            /// <summary>
            /// lfHeight
            /// </summary>
            public int lfHeight;
            /// <summary>
            /// lfWidth
            /// </summary>
            public int lfWidth;
            /// <summary>
            /// lfEscapement
            /// </summary>
            public int lfEscapement;
            /// <summary>
            /// lfOrientation
            /// </summary>
            public int lfOrientation;
            /// <summary>
            /// lfWeight
            /// </summary>
            public FontWeight lfWeight;
            /// <summary>
            /// lfItalic
            /// </summary>
            [MarshalAs(UnmanagedType.U1)]
            public bool lfItalic;
            /// <summary>
            /// lfUnderline
            /// </summary>
            [MarshalAs(UnmanagedType.U1)]
            public bool lfUnderline;
            /// <summary>
            /// lfStrikeOut
            /// </summary>
            [MarshalAs(UnmanagedType.U1)]
            public bool lfStrikeOut;
            /// <summary>
            /// lfCharSet
            /// </summary>
            public FontCharSet lfCharSet;
            /// <summary>
            /// lfOutPrecision
            /// </summary>
            public FontPrecision lfOutPrecision;
            /// <summary>
            /// lfClipPrecision
            /// </summary>
            public FontClipPrecision lfClipPrecision;
            /// <summary>
            /// lfQuality
            /// </summary>
            public FontQuality lfQuality;
            /// <summary>
            /// lfPitchAndFamily
            /// </summary>
            public FontPitchAndFamily lfPitchAndFamily;
            /// <summary>
            /// lfFaceName
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = LF_FACESIZE)]
            public string lfFaceName;
        }

        /// <summary>
        /// Layout passed to the font enumeration callback. Field order and sizes must match the
        /// native structure.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        internal struct EnumLogFontEx
        {
            /// <summary>
            /// elfLogFont
            /// </summary>
            public LogFont elfLogFont;
            /// <summary>
            /// elfFullName
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = LF_FULLFACESIZE)]
            public string elfFullName;
            /// <summary>
            /// elfStyle
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = LF_FACESIZE)]
            public string elfStyle;
            /// <summary>
            /// elfScript
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = LF_FACESIZE)]
            public string elfScript;
        }

        #endregion

        #region DllImport：GetFontName()

        /// <summary>
        /// Fixed length, counting the terminator, of the face and name buffers marshalled in
        /// LogFont and EnumLogFontEx.
        /// </summary>
        private const int LF_FACESIZE = 32;

        /// <summary>
        /// Fixed length, counting the terminator, of the full-name buffer in EnumLogFontEx.
        /// </summary>
        private const int LF_FULLFACESIZE = 64;

        private delegate int EnumFontExDelegate(
             ref EnumLogFontEx lpelfe,    // logical-font data
             IntPtr lpntme,   // physical-font data
             int FontType,    // type of font
             int lParam);				// application-defined data

        /// <summary>
        /// Enumerates the fonts that are available on a system.
        /// </summary>
        /// <param name="hDC">A handle of a device context.</param>
        /// <param name="lpLogfont">A reference to a LOGFONT structure.</param>
        /// <param name="enumFontProc">A reference to the applicationdefined callback function.</param>
        /// <param name="lParam">
        /// Specifies a 32-bit applicationdefined value which is passed to 
        /// the callback function as additional information.
        /// </param>
        /// <param name="dwFlags">Reserved; must be 0.</param>
        /// <returns>
        /// If the function succeeds, the return value is the last value returned by the callback function.
        /// If the function fails or the device has no fonts, the return value is the default value.
        /// </returns>
        [DllImport("gdi32.dll", EntryPoint = "EnumFontFamiliesEx", CharSet = CharSet.Unicode)]
        private static extern int EnumFontFamiliesEx(
            IntPtr hDC,              // handle to DC
            [In, MarshalAs(UnmanagedType.LPStruct)]LogFont logFont,   // font information
            EnumFontExDelegate enumFontExCallback, // callback function
            IntPtr lParam,            // additional data
            uint dwFlags             // reserved; must be 0
        );

        #endregion

        #region DllImport：IsFontNameValid()

        /// <summary>
        /// Translates a character string into an array of glyph indices
        /// </summary>
        /// <param name="hDC">A device context.</param>
        /// <param name="lpstr">A character string.</param>
        /// <param name="length">
        /// The length of the string pointed to by the lpstr parameter.
        /// If cpwch is –1, the string is null-terminated. The length 
        /// includes the space for the null terminator.
        /// </param>
        /// <param name="pgi">
        /// An array of 16-bit values to receive glyph indices. 
        /// The length value must be the same as cpwch.
        /// </param>
        /// <param name="option">
        /// If this flag is 0 and the font does not contain glyphs 
        /// associated with Unicode values specified in glyph indexed mode, 
        /// the default glyph is used in the pgi array. 
        /// If this flag is 1 and the font does not contain glyphs 
        /// associated with Unicode values specified in glyph indexed 
        /// mode, 0xffff is used in the pgi array.
        /// </param>
        [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
        private static extern void GetGlyphIndices(
            IntPtr hDC, 
            System.Text.StringBuilder lpstr, 
            int length,
            ushort[] pgi, 
            uint option);


        #endregion

        #region DllImport: SelectObject(), DeleteObject(), GetTextMetrics()、RemoveFontMemResourceEx()

        /// <summary>
        /// Selects an object into the specified device context (DC).
        /// </summary>
        /// <param name="hdc"> A device context handle.</param>
        /// <param name="hgdiobj">A handle to the object to be selected.</param>
        /// <returns>
        /// If the selected object is not a region and the function succeeds,
        /// the return value is the handle of the object being replaced. If 
        /// the selected object is a region and the function succeeds, the
        /// return value is one of the following values: SIMPLEREGION, 
        /// COMPLEXREGION, or NULLREGION otherwise, the funciton fails.
        /// </returns>
        [DllImport("gdi32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

        /// <summary>
        /// Deletes a logical pen, brush, font, bitmap, region, or palette, 
        /// freeing all system resources associated with the object. After 
        /// the object is deleted, the specified handle is no longer valid.
        /// </summary>
        /// <param name="hObject">A handle to a logical pen, brush, font, bitmap, region, or palette.</param>
        /// <returns>
        /// If the function succeeds, the return value is true. If the 
        /// specified handle is not valid or is currently selected into a 
        /// DC, the return value is false.
        /// </returns>
        [DllImport("gdi32.dll", CharSet = CharSet.Unicode)]
        private static extern int DeleteObject(IntPtr hObject);

        /// <summary>
        /// Fills the specified buffer with metrics about the currently
        /// selected font for a display device.
        /// </summary>
        /// <param name="hdc">Handle to the device context</param>
        /// <param name="lptm">Pointer to a TEXTMETRIC structure that receives the metrics.</param>
        /// <returns>Nonzero indicates success. Zero indicated failure.</returns>
        [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
        private static extern int GetTextMetrics(IntPtr hdc, out TextMetric lptm);

        /// <summary>
        /// TEXTMETRIC structure definition.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        internal struct TextMetric
        {
            /// <summary>tmHeight</summary>
            public int tmHeight;
            /// <summary>tmAscent</summary>
            public int tmAscent;
            /// <summary>tmDescent</summary>
            public int tmDescent;
            /// <summary>tmInternalLeading</summary>
            public int tmInternalLeading;
            /// <summary>tmExternalLeading</summary>
            public int tmExternalLeading;
            /// <summary>tmAveCharWidth</summary>
            public int tmAveCharWidth;
            /// <summary>tmMaxCharWidth</summary>
            public int tmMaxCharWidth;
            /// <summary>tmWeight</summary>
            public int tmWeight;
            /// <summary>tmOverhang</summary>
            public int tmOverhang;
            /// <summary>tmDigitizedAspectX</summary>
            public int tmDigitizedAspectX;
            /// <summary>tmDigitizedAspectY </summary>
            public int tmDigitizedAspectY;
            /// <summary>tmFirstChar</summary>
            public char tmFirstChar;
            /// <summary>tmLastChar</summary>
            public char tmLastChar;
            /// <summary>tmDefaultChar</summary>
            public char tmDefaultChar;
            /// <summary>tmBreakChar </summary>
            public char tmBreakChar;
            /// <summary>tmItalic</summary>
            public byte tmItalic;
            /// <summary>tmUnderlined</summary>
            public byte tmUnderlined;
            /// <summary>tmStruckOut </summary>
            public byte tmStruckOut;
            /// <summary>tmPitchAndFamily</summary>
            public byte tmPitchAndFamily;
            /// <summary>tmCharSet</summary>
            public byte tmCharSet;
        }

        #endregion

        #region 属性设置

        /// <summary>
        /// 当前被选择的字体家族名称
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SelectedFontFamily
        {
            // Reads the editable text, so the value can be a name that is not in the list.
            get
            {
                string family = string.Empty;
                try
                {
                    family = this.Text;
                }
                catch
                {
                }
                return family;
            }
            set
            {
                try
                {
                    this.Text = value;
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Hidden and locked. The setter ignores its value and always selects owner-draw variable,
        /// which OnDrawItem relies on.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new DrawMode DrawMode
        {
            get
            {
                return base.DrawMode;
            }
            internal set
            {
                base.DrawMode = DrawMode.OwnerDrawVariable;
            }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public ComboBoxFont()
        {
            this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            // Keeps the drop-down width fixed, whatever wide font names would need.
            this.AutoDropDownWidth = false;
        }

        #endregion

        #region 逻辑处理

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            try
            {
                // Item height covers the larger of the caption font and the control font. It is
                // set only when it differs: setting it repaints the control, which draws again.
                int itemHeight = Math.Max(SystemFonts.CaptionFont.Height, this.Font.Height);
                if (this.ItemHeight != itemHeight)
                {
                    this.ItemHeight = itemHeight;
                }
                string fontName = this.Items[e.Index] as string;
                string curFontName = this.SelectedItem as string;
                string item = this.Items[e.Index] as string;

                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

                Brush backgourndBrush = new SolidBrush(e.BackColor);
                e.Graphics.FillRectangle(backgourndBrush, e.Bounds);
                backgourndBrush.Dispose();
                bool isNameValid = false;
                // The edit box is always drawn in the control font. Only list rows get the preview
                // font.
                if ((e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit)
                {
                    isNameValid = false; //绘制编辑状态不能绘制自定义字体。
                }
                else
                {
                    isNameValid = IsFontNameValid(e.Graphics, fontName);
                }

                if (isNameValid)
                {
                    // GetFont can return null. The exception that follows is swallowed by the
                    // catch below, and the item is left as background only.
                    Font font = GetFont(fontName);
                    TextRenderer.DrawText(e.Graphics, item, font, e.Bounds, e.ForeColor, TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
                    font.Dispose();
                }
                else
                {
                    // Fallback for rows that cannot be previewed, drawn from the top-left corner
                    // in the control's own font.
                    TextRenderer.DrawText(e.Graphics, item, Font, new System.Drawing.Point(e.Bounds.Left, e.Bounds.Top), e.ForeColor, TextFormatFlags.NoPrefix);

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 初始化FontComboBox
        /// </summary>
        public void InitializeFontComboBox()
        {
            // Fills Items from a static list that is built only once per process and shared by
            // every instance.
            try
            {
                this.Items.Clear();
                EnumFontFamilies();
                foreach (string fontName in g_fontName)
                {
                    this.Items.Add(fontName);
                }
            }
            catch
            { }
        }

        private static List<string> g_fontName;

        /// <summary>
        /// Callback for font enumeration. It adds full names not yet present. Returning 1 keeps the
        /// enumeration going.
        /// </summary>
        private int enumFontEx(ref EnumLogFontEx lpelfe, IntPtr lpntme, int FontType, int lParam)
        {
            string fontName = lpelfe.elfFullName;
            if (!g_fontName.Contains(fontName))
            {
                g_fontName.Add(fontName);
            }

            return 1;
        }

        private void EnumFontFamilies()
        {
            try
            {
                // Built only on first use. Fonts installed later do not appear until the process
                // restarts.
                if (g_fontName == null)
                {
                    g_fontName = new List<string>();
                    System.Drawing.Text.InstalledFontCollection fonts = new System.Drawing.Text.InstalledFontCollection();
                    foreach (FontFamily family in fonts.Families)
                    {
                        AddFontFamily(family);
                    }

                    // A new private collection holds no fonts, so this loop adds nothing unless
                    // fonts are loaded into it.
                    System.Drawing.Text.PrivateFontCollection privateFonts = new System.Drawing.Text.PrivateFontCollection();
                    foreach (FontFamily family in privateFonts.Families)
                    {
                        AddFontFamily(family);
                    }

                    //大部分机器上GetDC返回0,需要采用GetHdc
                    using (Bitmap bitmap = new Bitmap(10, 10))
                    {
                        using (Graphics graphics = Graphics.FromImage(bitmap))
                        {
                            IntPtr hdc = graphics.GetHdc();

                            LogFont logFont = new LogFont();
                            // DEFAULT_CHARSET with an empty face name asks for every font in every
                            // charset.
                            logFont.lfCharSet = FontCharSet.DEFAULT_CHARSET;
                            try
                            {
                                EnumFontFamiliesEx(hdc, logFont, new EnumFontExDelegate(enumFontEx), IntPtr.Zero, 0);
                            }
                            finally
                            {
                                // The HDC is released before further use of the Graphics object, as
                                // GDI+ requires, also when the enumeration fails: a Graphics still
                                // holding it cannot be disposed and is left to the finalizer.
                                graphics.ReleaseHdc(hdc);
                            }
                            // Sorted after all three sources are added. Only names from the native
                            // callback are de-duplicated.
                            g_fontName.Sort();
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 添加字体库
        /// </summary>
        /// <param name="fontFamily">字体家族</param>
        private void AddFontFamily(FontFamily fontFamily)
        {
            g_fontName.Add(fontFamily.Name);
        }

        /// <summary>
        /// 获取一个字体
        /// </summary>
        /// <param name="fontName">字体名称</param>
        /// <returns>系统不存在字体返回null</returns>
        private Font GetFont(string fontName)
        {
            Font font = null;
            try
            {
                LogFont logFont = new LogFont();
                logFont.lfCharSet = FontCharSet.DEFAULT_CHARSET;
                logFont.lfFaceName = fontName;
                logFont.lfQuality = FontQuality.CLEARTYPE_QUALITY;
                // A negative height requests the character height, not the cell height, matched to
                // the control font's pixel height.
                logFont.lfHeight = -this.Font.Height;
                logFont.lfWeight = FontWeight.FW_NORMAL;

                font = Font.FromLogFont(logFont);
            }
            catch
            { }

            return font;
        }

        /// <summary>
        /// 获取一个垂直字体
        /// </summary>
        /// <param name="font">参考字体</param>
        /// <returns></returns>
        private Font GetVerticalFont(Font font)
        {
            Font fontVertical = null;
            try
            {
                // The last argument asks for the vertical variant of the same font. Null is
                // returned when the result is not actually vertical.
                fontVertical = new Font(font.FontFamily, font.Size, font.Style, font.Unit, font.GdiCharSet, true);
                if (!fontVertical.GdiVerticalFont)
                {
                    fontVertical = null;
                }
            }
            catch
            { }

            return fontVertical;
        }

        /// <summary>
        /// 是否字体有效
        /// </summary>
        /// <param name="gc">The gc.</param>
        /// <param name="fontName">Name of the font.</param>
        /// <returns>
        /// 	<c>true</c> if [is font name valid] [the specified gc]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsFontNameValid(Graphics gc, string fontName)
        {
            // A font passes only if it is not a symbol font and maps every character of its own
            // name to a real glyph.
            bool isFontNameValid = true;

            // Empty names and '@' vertical-font names are rejected before any GDI work.
            if (fontName.Length == 0 || fontName[0] == '@')
            {
                isFontNameValid = false;
                return isFontNameValid;
            }

            IntPtr hdc = System.IntPtr.Zero;
            IntPtr hGdiFont = System.IntPtr.Zero;
            IntPtr hOldFont = System.IntPtr.Zero;

            try
            {
                Font font = new Font(fontName, (float)this.Font.Height);

                hdc = gc.GetHdc();
                hGdiFont = font.ToHfont();
                // The previous font is kept so it can be selected back before the new handle is
                // deleted. A handle still selected into a DC cannot be deleted.
                hOldFont = SelectObject(hdc, hGdiFont);

                TextMetric textMetric = new TextMetric();
                GetTextMetrics(hdc, out textMetric);
                if (textMetric.tmCharSet != (byte)FontCharSet.SYMBOL_CHARSET)
                {
                    // First test: Call GetGlyphIndices to verify that all 
                    // the characters in the string can be translated into
                    // actual glyphs in the font.
                    StringBuilder stringBuilder = new StringBuilder(fontName);
                    ushort[] glyphIndices = new ushort[fontName.Length];
                    for (int i = 0; i < glyphIndices.Length; i++)
                    {
                        // Filled with the "missing" marker beforehand, so characters that are
                        // never written also count as missing.
                        glyphIndices[i] = 0xffff;
                    }
                    // Flag 1 makes glyphs missing from the font come back as 0xffff instead of the
                    // default glyph.
                    GetGlyphIndices(hdc, stringBuilder, fontName.Length, glyphIndices, 1);

                    // Second test: Call GetGlyphIndices to get the default
                    // glyph for this font. Note the actual character 
                    // strings below are comprised of the default glyph
                    // character followed by the line break glyph. These are
                    // the second and third entries in the glyph intermediate
                    // buffer that applications can use when building their
                    // GLYPHMETRICSFLOAT buffers.
                    StringBuilder stringBuilder2 = new StringBuilder(textMetric.tmDefaultChar.ToString());
                    stringBuilder2.Append(textMetric.tmBreakChar);
                    ushort[] glyphIndices2 = new ushort[2];
                    glyphIndices2[0] = 0xffff;
                    glyphIndices2[1] = 0xffff;
                    // Gets the glyph indices of the font's default and break characters for
                    // comparison.
                    GetGlyphIndices(hdc, stringBuilder2, 2, glyphIndices2, 1);

                    for (int j = 0; j < glyphIndices.Length; j++)
                    {
                        // A name character that maps to the missing marker, the default glyph or
                        // the break glyph (other than the break character itself) means the name
                        // would not draw properly in this font.
                        if (glyphIndices[j] == 0xffff ||
                            glyphIndices[j] == glyphIndices2[0] ||
                            (glyphIndices[j] == glyphIndices2[1] && fontName[j] != textMetric.tmBreakChar))
                        {
                            isFontNameValid = false;
                            break;
                        }
                    }
                }
                else
                {
                    isFontNameValid = false;
                }

                // The old font is selected back before the finally block deletes the new one.
                SelectObject(hdc, hOldFont);
                font.Dispose();
            }
            catch
            {
                isFontNameValid = false;
            }
            finally
            {
                // The finally block frees the font handle and the HDC even when a GDI call throws.
                if (hGdiFont != System.IntPtr.Zero)
                {
                    DeleteObject(hGdiFont);
                }

                if (hdc != System.IntPtr.Zero)
                {
                    gc.ReleaseHdc(hdc);
                }
            }

            return isFontNameValid;
        }

        #endregion

    }
}
