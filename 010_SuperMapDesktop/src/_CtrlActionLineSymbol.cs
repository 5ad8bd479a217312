/*
 * Ribbon drop-down button that picks a line symbol for the selected layout elements. The
 * constructor subscribes to the button's DropDown event through a weak wrapper. Each drop-down,
 * and each Run, builds a new _RecentlySymbolPickerDropDown seeded with the current style and shows
 * it under the button. When the picker reports a new GeoStyle, it goes to the base
 * SetEnableGeoStyle, and the ChangeGeoStyle override copies only the line fields onto a style.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 线符号
    /// </summary>
    internal class _CtrlActionLineSymbol : _CtrlActionLayoutStyleBase
    {
        /// <summary>
        /// 线型符号选择器
        /// </summary>
        private _RecentlySymbolPickerDropDown m_recentlySymbolPicker;

        /// <summary>
        /// Holds the handler delegate that the weak wrapper is built from, so the action itself
        /// keeps a reference to it.
        /// </summary>
        private EventHandler WeakEventDelegate;

        public _CtrlActionLineSymbol(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // caller must be an IButtonDropDown; otherwise dropdownButton is null and the
            // subscription below throws.
            var dropdownButton = caller as IButtonDropDown;
            WeakEventDelegate = new EventHandler(dropdownButton_DropDown);
            WeakEventHandler weakHandler = new WeakEventHandler(WeakEventDelegate);
            // Gives the wrapper the code it uses to detach its handler from DropDown.
            weakHandler.RemoveDelegateCode = handler => dropdownButton.DropDown -= handler;
            dropdownButton.DropDown += (EventHandler)(WeakDelegate<EventHandler>)weakHandler;
            // The line enable type and the function ID are set for the base class; m_funID is also
            // used here for recording and logging.
            this.EnableType = _StyleCtrlAction.EnableType.Line;
            this.m_funID = FunctionID.LayoutLineSymbol;
        }

          private void m_symbolPicker_GeoStyleChanged(object sender, GeoStyleChangedEventArgs e)
        {

            try
            {
                // Forwards the picker's style; any exception is swallowed without logging.
                this.SetEnableGeoStyle(e.GeoStyle);
            }
            catch
            {
            }
        }

        protected override SuperMap.Data.GeoStyle ChangeGeoStyle(SuperMap.Data.GeoStyle style, object changeData)
        {
            try
            {
                // changeData must be a GeoStyle; any other type throws, the exception is logged,
                // and the style is returned unchanged.
                GeoStyle geoStyle = (GeoStyle)changeData;
                // Only line colour, symbol ID and width are taken; all other fields of style keep
                // their values.
                style.LineColor = geoStyle.LineColor;
                style.LineSymbolID = geoStyle.LineSymbolID;
                style.LineWidth = geoStyle.LineWidth;
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return style;
        }
  

        /// <summary>
        /// 显示符号挑选框
        /// </summary>
        private void ShowSymbolControl()
        {
            try
            {
                // A new picker is built on every drop-down, and the field then points at the
                // latest one.
                m_recentlySymbolPicker = new _RecentlySymbolPickerDropDown() { };
                m_recentlySymbolPicker.GeoStyleChanged += new GeoStyleChangedEventHandler(m_symbolPicker_GeoStyleChanged);
                m_recentlySymbolPicker.Workspace = Application.ActiveApplication.Workspace;
                Resources resources = Application.ActiveApplication.Workspace.Resources;
                m_recentlySymbolPicker.Resources = resources;

                m_recentlySymbolPicker.SymbolType = _SymbolType.Line;
                if (CurrentStyle != null)
                {
                    // Seeded with CurrentStyle.Clone(), or with a default GeoStyle when there is
                    // no current style.
                    m_recentlySymbolPicker.GeoStyle = CurrentStyle.Clone();
                }
                else
                {
                    m_recentlySymbolPicker.GeoStyle = new GeoStyle();
                }
                IBaseItem button = this.Caller;
                // Placed at the caller's left edge, just below its bottom, in desktop coordinates.
                m_recentlySymbolPicker.Show(button.DesktopBounds.Left, button.DesktopBounds.Bottom);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, this.m_funID);
            }
        }

        private void dropdownButton_DropDown(object sender, EventArgs e)
        {
            Form mainFrame = SuperMap.Desktop.Application.ActiveApplication.MainForm as Form;
            // Shows a wait cursor while the picker is built; exceptions inside are swallowed, so
            // the default cursor is restored afterwards.
            mainFrame.Cursor = Cursors.WaitCursor;

            try
            {
                ShowSymbolControl();
            }
            catch
            {
            }

            mainFrame.Cursor = Cursors.Default;
        }

        public override void Run()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(this.m_funID);
            // Run takes the same path as the drop-down, so invoking the command opens the same
            // picker.
            this.dropdownButton_DropDown(this, new EventArgs());
        }

        public override CheckState Check()
        {
            CheckState isChecked = CheckState.Unchecked;
            try
            {
                // Before the first drop-down the picker field is null; the exception is swallowed
                // and Unchecked is returned.
                if (m_recentlySymbolPicker.Visible)
                {
                    isChecked = CheckState.Checked;
                }
            }
            catch
            {
            }
            return isChecked;
        }
    }
}
