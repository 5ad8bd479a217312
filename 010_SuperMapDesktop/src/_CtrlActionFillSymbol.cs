/*
 * Runs the fill-symbol dropdown for layout elements. Opening the caller's dropdown, or calling
 * Run, builds a recently-used symbol picker that starts from a copy of the current region style
 * and shows it below the button. When a style is picked, it goes through the base class's
 * SetEnableGeoStyle. That method calls ChangeGeoStyle here, which gives each eligible selected
 * element a clone of the picked style, and then refreshes the style UI. Check reports the button
 * as checked while the picker is visible.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.UI;


namespace SuperMap.Desktop
{
    class _CtrlActionFillSymbol : _CtrlActionLayoutStyleBase
    {
        /// <summary>
        /// Set to a new picker each time the dropdown opens. It stays null until the first opening,
        /// so Check's access throws there, the exception is swallowed and the result is Unchecked.
        /// </summary>
        private _RecentlySymbolPickerDropDown m_recentlySymbolPicker;
        private EventHandler WeakEventDelegate;
        
        public _CtrlActionFillSymbol(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {            
            
            IButtonDropDown dropdown = (base.Caller as IButtonDropDown);
            // The handler is kept in a field so this action holds a reference to it for its whole
            // lifetime. The WeakEventHandler wrapper is told how to detach itself from this same
            // dropdown.
            WeakEventDelegate = dropdownButton_DropDown;
            var button = dropdown;
            WeakEventHandler weakHandler = new WeakEventHandler(WeakEventDelegate);
            //移除事件代理
            weakHandler.RemoveDelegateCode = (weakEventHandler) => dropdown.DropDown -= weakEventHandler;
            button.DropDown += (EventHandler)weakHandler;

            // Region makes CurrentStyle read the fill style. It also means SetEnableGeoStyle
            // changes only geometries that IsEnableGeometry accepts for Region.
            this.EnableType = _StyleCtrlAction.EnableType.Region;
            m_funID = FunctionID.ButtonFillSymbol;
        }

        /// <summary>
        /// The picked GeoStyle is passed as the change data. SetEnableGeoStyle does nothing while
        /// the base class is pushing values into the UI.
        /// </summary>
        void m_symbolPicker_GeoStyleChanged(object sender, GeoStyleChangedEventArgs e)
        {
            SetEnableGeoStyle(e.GeoStyle);
            _StyleCtrlAction.RefreshStyleUI(Application.ActiveForm);
        }

        protected override GeoStyle ChangeGeoStyle(GeoStyle style, object changeData)
        {
            try
            {
                // If changeData is not a GeoStyle, the cast throws, the stack trace is logged and
                // the incoming style is returned unchanged. Each call clones the picked style, so
                // the changed elements don't share one style object.
                GeoStyle tempStyle = (GeoStyle)changeData;
                style = tempStyle.Clone();
 
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return style;
        }

        /// <summary>
        /// 下拉选择符号
        /// </summary>
        private void ShowSymbolControl()
        {

            try
            {
                m_recentlySymbolPicker = new _RecentlySymbolPickerDropDown();
                m_recentlySymbolPicker.GeoStyleChanged += m_symbolPicker_GeoStyleChanged;

                m_recentlySymbolPicker.Workspace = Application.ActiveApplication.Workspace;
                SuperMap.Data.Resources resources = Application.ActiveApplication.Workspace.Resources;
                m_recentlySymbolPicker.Resources = resources;
            
                m_recentlySymbolPicker.SymbolType = _SymbolType.Fill;
                // The picker edits a clone, or a default GeoStyle when no fill style is current,
                // so it never writes into the style object the layout's UI holds.
                if (CurrentStyle != null)
                {
                    m_recentlySymbolPicker.GeoStyle = CurrentStyle.Clone();
                }
                else
                {
                    m_recentlySymbolPicker.GeoStyle = new GeoStyle();
                }
                IBaseItem baseItem = Caller;
                // Placed at the left edge and bottom of the caller's screen bounds, which puts it
                // directly under the button.
                m_recentlySymbolPicker.Show(baseItem.DesktopBounds.Left, baseItem.DesktopBounds.Bottom);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, m_funID);
            }
        }

        /// <summary>
        /// 下拉显示符号选择控件
        /// </summary>
        private void dropdownButton_DropDown(object sender, EventArgs e)
        {
            System.Windows.Forms.Form activeForm = Application.ActiveApplication.MainForm as System.Windows.Forms.Form;
            // The empty catch makes sure the cursor goes back to Default even if showing the
            // picker fails.
            activeForm.Cursor = Cursors.WaitCursor;
            try
            {
                ShowSymbolControl();
            }
            catch
            { }
            activeForm.Cursor = Cursors.Default;
        }

        public override void Run()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(m_funID);
            // Clicking the button body opens the same picker as the dropdown arrow, after the run
            // is recorded.
            dropdownButton_DropDown(this, new EventArgs());
        }

        public override CheckState Check()
        {
            CheckState buttonCheck = CheckState.Unchecked;
            try
            {
                if (m_recentlySymbolPicker.Visible)
                {
                    buttonCheck = CheckState.Checked;
                }

            }
            catch
            { 
            }
            return buttonCheck;
        }
    }
}
