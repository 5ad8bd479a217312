/*
 * Drop-down of text style templates. Opening the drop-down button or running the command shows a
 * picker of template files for text. Picking one reads that file's XML and passes it to the base
 * class's SetTextStyle, which leads to ChangeTextStyle loading the XML into the style. Check
 * reports the command as checked while the picker is visible.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 符号样式命令实现类
    /// </summary>
    internal class _CtrlActionStyleTemplateText : _CtrlActionTextStyle
    {
        /// <summary>
        /// 符号样式模板选择下拉控件
        /// </summary>
        private _StyleTemplatePickerDropDown m_styleTemplatePickerDropDown;

        public _CtrlActionStyleTemplateText(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            IButtonDropDown dropdownButton = this.Caller as IButtonDropDown;
            // Wired once per command instance. The drop-down leads to the same picker as Run.
            dropdownButton.DropDown += new EventHandler(dropdownButton_DropDown);
        }

        /// <summary>
        /// 显示样式模板预览控件
        /// </summary>
        private void ShowSymbolPickerControl()
        {
            try
            {
                // Each call builds a new picker and subscribes to its path change.
                m_styleTemplatePickerDropDown = new _StyleTemplatePickerDropDown();
                m_styleTemplatePickerDropDown.StylePathChanged += new StylePathChangedEventHandler(m_styleTemplatePickerDropDown_StylePathChanged);
                Resources resources = Application.ActiveApplication.Workspace.Resources;
                IFormMap formMap = Application.ActiveForm as IFormMap;
                // The map's own resources are used when present; otherwise the workspace resources
                // are used.
                if (formMap.MapControl.Map.Resources != null)
                {
                    resources = formMap.MapControl.Map.Resources;
                }
                m_styleTemplatePickerDropDown.Resources = resources;
                m_styleTemplatePickerDropDown.SymbolType = _ControlRegularStyleTemplate.GetSymbolType(GeometryType.GeoText);
                m_styleTemplatePickerDropDown.StyleTemplatePath = CommonToolkit.PathWrap.GetTemplateFilePathRoot(GeometryType.GeoText);

                IBaseItem baseItem = this.Caller;
                // Placed at the lower-left corner of the caller's screen bounds, so it opens just
                // below the button.
                m_styleTemplatePickerDropDown.Show(baseItem.DesktopBounds.Left, baseItem.DesktopBounds.Bottom);
                m_styleTemplatePickerDropDown.Focus();

            }
            catch
            {
            }
        }

        void m_styleTemplatePickerDropDown_StylePathChanged(object sender, StylePathChangedEventArgs e)
        {
            try
            {
                // A null, empty or nonexistent path is ignored.
                if (!String.IsNullOrEmpty(e.StylePath) && File.Exists(e.StylePath))
                {
                    string xml = File.ReadAllText(e.StylePath);
                    // The XML text becomes changeData for ChangeTextStyle.
                    this.SetTextStyle(xml);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        protected override SuperMap.Data.TextStyle ChangeTextStyle(SuperMap.Data.TextStyle style, object changeData)
        {
            try
            {
                // Loads the template into the style passed in. A parse error is logged and the
                // style is still returned.
                style.FromXML((string)changeData);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return style;
        }

        void dropdownButton_DropDown(object sender, EventArgs e)
        {
            Form mainForm = Application.ActiveApplication.MainForm as Form;
            // The cursor is reset after the try, and the empty catch means it is reset even if
            // showing the picker fails.
            mainForm.Cursor = Cursors.WaitCursor;
            try
            {
                ShowSymbolPickerControl();
            }
            catch { }
            mainForm.Cursor = Cursors.Default;
        }

        #region 复写基类

        public override void Run()
        {
            Form mainForm = Application.ActiveApplication.MainForm as Form;
            mainForm.Cursor = Cursors.WaitCursor;
            try
            {
                ShowSymbolPickerControl();
            }
            catch { }
            mainForm.Cursor = Cursors.Default;
        }

        public override CheckState Check()
        {
            CheckState checkState = CheckState.Unchecked;
            try
            {
                // Checked only while a picker exists and is showing.
                if (m_styleTemplatePickerDropDown != null && m_styleTemplatePickerDropDown.Visible)
                {
                    checkState = CheckState.Checked;
                }
            }
            catch
            {
            }
            return checkState;
        }

        #endregion
    }
}
