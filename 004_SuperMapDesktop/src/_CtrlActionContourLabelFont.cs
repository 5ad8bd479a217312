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
            CheckState check = CheckState.Unchecked;
            return check;
        }
    }
}
