/*
 * Shows a drop-down picker of text style templates under its button and applies the template file
 * the user picks as a text style. The constructor subscribes dropdownButton_DropDown to the
 * button's DropDown event through a WeakEventHandler. Both that handler and Run call
 * ShowSymbolPickerControl under a wait cursor. Each call builds a new picker in
 * m_styleTemplatePickerDropDown, whose StylePathChanged event reads the chosen file and passes the
 * text to SetTextStyle. ChangeTextStyle loads such text into a TextStyle with FromXML, and Check
 * is Checked while the latest picker is visible.
 */
using System;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using System.IO;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    class _CtrlActionStyleTemplateText : _CtrlActionTextStyle
    {
        /// <summary>
        /// The delegate is held in a field so it stays reachable for as long as this action object
        /// does.
        /// </summary>
        private EventHandler WeakEventDelegate;

        public _CtrlActionStyleTemplateText(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // Caller must be an IButtonDropDown. Otherwise dropdownButton is null and the += below
            // throws out of the constructor, because nothing here catches it.
            IButtonDropDown dropdownButton = Caller as IButtonDropDown;
            WeakEventDelegate = new EventHandler(dropdownButton_DropDown);
            WeakEventHandler weakEventHandler = new WeakEventHandler(WeakEventDelegate);
            // Gives the wrapper the code it needs to detach itself from this particular button.
            weakEventHandler.RemoveDelegateCode = delegate(EventHandler handler)
            {
                dropdownButton.DropDown -= handler;
            };
            dropdownButton.DropDown += (EventHandler)weakEventHandler;
        }
        private SuperMap.Desktop.UI._StyleTemplatePickerDropDown m_styleTemplatePickerDropDown;
        private void ShowSymbolPickerControl()
        {
            try
            {
                // A new picker replaces the field on every showing, so Check only ever looks at
                // the latest one.
                m_styleTemplatePickerDropDown = new UI._StyleTemplatePickerDropDown();
                m_styleTemplatePickerDropDown.StylePathChanged += new UI.StylePathChangedEventHandler(m_styleTemplatePickerDropDown_StylePathChanged);
                SuperMap.Data.Resources resources = Application.ActiveApplication.Workspace.Resources;
                Form form = Application.ActiveForm as Form;
                m_styleTemplatePickerDropDown.Resources = resources;
                m_styleTemplatePickerDropDown.SymbolType = UI._ControlRegularStyleTemplate.GetSymbolType(GeometryType.GeoText);
                m_styleTemplatePickerDropDown.StyleTemplatePath = CommonToolkit.PathWrap.GetTemplateFilePathRoot(GeometryType.GeoText);
                IBaseItem dropdownButton = Caller;
                // The picker opens at the button's left and bottom edges in desktop coordinates,
                // directly under it.
                m_styleTemplatePickerDropDown.Show(dropdownButton.DesktopBounds.Left, dropdownButton.DesktopBounds.Bottom);
                m_styleTemplatePickerDropDown.Focus();
            }
            catch
            {
            }
        }

        void m_styleTemplatePickerDropDown_StylePathChanged(object sender, UI.StylePathChangedEventArgs e)
        {
            try
            {
                // A null or empty path applies nothing.
                if (!string.IsNullOrEmpty(e.StylePath))
                {
                    // The file's whole text is passed on without being parsed.
                    string textStyle = File.ReadAllText(e.StylePath);
                    SetTextStyle(textStyle);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        protected override TextStyle ChangeTextStyle(TextStyle style, object changeData)
        {
            try
            {
                // changeData must be a string. Any other type throws InvalidCastException, which
                // is logged, and the style is returned as received.
                style.FromXML((string)changeData);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
            return style;
        }

        private void dropdownButton_DropDown(object sender, EventArgs e)
        {
            Form mainForm = Application.ActiveApplication.MainForm as Form;
            // The cursor is set before the try and reset after it, and the catch swallows any
            // failure, so the wait cursor is restored even when the picker cannot be shown.
            mainForm.Cursor = Cursors.WaitCursor;
            try
            {
                ShowSymbolPickerControl();
            }
            catch
            {
            }
            mainForm.Cursor = Cursors.Default;
        }

        public override void Run()
        {
            Form mainForm = Application.ActiveApplication.MainForm as Form;
            mainForm.Cursor = Cursors.WaitCursor;
            try
            {
                ShowSymbolPickerControl();
            }
            catch
            {
            }
            mainForm.Cursor = Cursors.Default;
        }

        public override System.Windows.Forms.CheckState Check()
        {
            CheckState checkState = CheckState.Unchecked;
            try
            {
                if (m_styleTemplatePickerDropDown != null)
                {
                    if (m_styleTemplatePickerDropDown.Visible)
                    {
                        checkState = CheckState.Checked;
                    }
                }
            }
            catch
            { }
            return checkState;
        }
    }
}
