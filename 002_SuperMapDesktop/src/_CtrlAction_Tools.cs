/*
 * Three theme-related ribbon actions. _CtrlActionThemeStyleSetting does nothing when run.
 * _CtrlActionThemeStyleAdvance checks the desktop edition flags and, for Standard or Professional,
 * opens the theme style form modally. _CtrlActionDefaultThemes maps the text of its calling
 * gallery item to one of five built-in main-form theme styles. It reports the item as checked when
 * that text matches the current style's name.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using DesktopType = SuperMap.Desktop.CommonToolkit.DesktopType;
namespace SuperMap.Desktop
{
    internal class _CtrlActionThemeStyleSetting:CtrlAction
    {
        public _CtrlActionThemeStyleSetting()
        {

        }

        public override void Run()
        {
            
        }
    }

    internal class _CtrlActionThemeStyleAdvance:CtrlAction
    {
        public _CtrlActionThemeStyleAdvance()
        {

        }
        public override void Run()
        {
            // DesktopType is tested as bit flags: each bool is true when its bit is set, so a
            // value containing either edition passes. A value with neither bit shows the license
            // error and returns before the function use is recorded.
            bool isStandard = (((DesktopType)CommonToolkit.ApplicationInfoWrap.DesktopType & DesktopType.Standard) == DesktopType.Standard);
            bool isProfessional = (((DesktopType)CommonToolkit.ApplicationInfoWrap.DesktopType & DesktopType.Professional) == DesktopType.Professional);

            if (isStandard == false && isProfessional == false)
            {
                MessageBox.Show(CoreResources.String_LicenseError, CoreResources.String_LicenseErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ThemeLightset);
            Test();
            // The form is disposed explicitly because a form shown with ShowDialog is not disposed
            // when it closes.
            _FormThemeStyle frm = new _FormThemeStyle();
            frm.ShowDialog();
            frm.Dispose();
            GC.Collect();
        }

        private void Test()
        { 

        }
    }

    internal class _CtrlActionDefaultThemes:CtrlAction
    {
        public _CtrlActionDefaultThemes()
        { 
            
        }

        public _CtrlActionDefaultThemes(IBaseItem caller, IForm formClass)
            :base(caller,formClass)
        {

        }

        /// <summary>
        /// Each comparison is an exact, case-sensitive Equals against a localized name, and the
        /// checks are independent, so text matching none of them leaves the theme unchanged. If the
        /// caller is not an IGalleryItem, item is null, and the resulting exception goes to the
        /// output window.
        /// </summary>
        public override void Run()
        {
            try
            {
                IGalleryItem item = this.Caller as IGalleryItem;

                if (item.Text.Equals(CoreResources.String_ThemeStyle_Name_OfficeWhite))
                {
                    Application.ActiveApplication.MainForm.ThemeStyle = ThemeStyle.White;
                }
                if (item.Text.Equals(CoreResources.String_ThemeStyle_Name_OfficeSilver))
                {
                    Application.ActiveApplication.MainForm.ThemeStyle = ThemeStyle.Silver;
                }
                if (item.Text.Equals(CoreResources.String_ThemeStyle_Name_OfficeDarkGray))
                {
                    Application.ActiveApplication.MainForm.ThemeStyle = ThemeStyle.DrakGrey;
                }
                if (item.Text.Equals(CoreResources.String_ThemeStyle_Name_OfficeBlue))
                {
                    Application.ActiveApplication.MainForm.ThemeStyle = ThemeStyle.Blue;
                }
                if (item.Text.Equals(CoreResources.String_ThemeStyle_Name_OfficeBlack))
                {
                    Application.ActiveApplication.MainForm.ThemeStyle = ThemeStyle.Black;
                }
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace);
            }
        }
        public override System.Windows.Forms.CheckState Check()
        {
            IGalleryItem item = this.Caller as IGalleryItem;
            // This compares with ThemeStyle.Name, ignoring case, while Run compares with localized
            // resource strings. An item shows as checked only when its text equals the current
            // style's name.
            if (item.Text.Equals(Application.ActiveApplication.MainForm.ThemeStyle.Name, StringComparison.OrdinalIgnoreCase))
            {
                return CheckState.Checked;
            }
            return CheckState.Unchecked;
        }
    }
}
