/*
 * Point-style action that lets the user pick a marker symbol from a drop-down picker and applies
 * it. The constructor hooks the caller's DropDown event through a WeakEventHandler. Opening the
 * drop-down or calling Run builds a new picker, gives it the map's or workspace's resources and a
 * clone of the current style, and shows it under the button. When the picker raises
 * GeoStyleChanged, the sender decides whether the whole style or only MarkerSymbolID is applied,
 * and the new style goes to the base class through SetEnableGeoStyle.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.UI;


namespace SuperMap.Desktop
{
    /// <summary>
    /// 设置符号
    /// </summary>
    internal class _CtrlActionMarkerSymbol : _CtrlActionChangedStyleBase
    {
        private _RecentlySymbolPickerDropDown m_recentlySymbolPicker;
        /// <summary>
        /// Held in a field so this object keeps a reference to the delegate it hands to the
        /// WeakEventHandler.
        /// </summary>
        private EventHandler WeakEventDelegate;

        /// <summary>
        /// Set by each GeoStyleChanged event and read by ChangeGeoStyle: true copies the whole
        /// chosen style, false copies only MarkerSymbolID.
        /// </summary>
        private bool m_isChangeAll = false;

        public _CtrlActionMarkerSymbol(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // Caller must be an IButtonDropDown; otherwise dropdownButton is null and the
            // subscription below throws.
            IButtonDropDown dropdownButton = Caller as IButtonDropDown;
            WeakEventDelegate = new EventHandler(dropdownButton_DropDown);
            WeakEventHandler weakEventHander = new WeakEventHandler(WeakEventDelegate);
            // Tells the weak handler how to detach itself from this button's DropDown event.
            weakEventHander.RemoveDelegateCode = (weakEventHandler) => { dropdownButton.DropDown -= weakEventHandler; };
            dropdownButton.DropDown += weakEventHander;
            base.EnableType = _StyleCtrlAction.EnableType.Point;
        }

        void m_symbolPicker_GeoStyleChanged(object sender, GeoStyleChangedEventArgs e)
        {
            try
            {
                // An event from SymbolDialog replaces the whole style; events from any other
                // sender change only the marker symbol.
                if (sender is SymbolDialog)
                {
                    m_isChangeAll = true;
                }
                else
                {
                    m_isChangeAll = false;
                }
                SetEnableGeoStyle(e.GeoStyle);
            }
            catch { }
        }

        protected override SuperMap.Data.GeoStyle ChangeGeoStyle(SuperMap.Data.GeoStyle style, object changeData)
        {
            try
            {
                if (m_isChangeAll)
                {
                    // Cloned so the target style does not share the picked style instance.
                    style = ((SuperMap.Data.GeoStyle)changeData).Clone();
                }
                else
                {
                    style.MarkerSymbolID = ((SuperMap.Data.GeoStyle)changeData).MarkerSymbolID;
                }
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return style;
        }

        private void ShowSymbolPickerControl()
        {
            try
            {               
                // A new picker is built on each drop-down, and Check inspects whichever one this
                // field refers to last.
                this.m_recentlySymbolPicker = new _RecentlySymbolPickerDropDown();               
                this.m_recentlySymbolPicker.GeoStyleChanged += new GeoStyleChangedEventHandler(this.m_symbolPicker_GeoStyleChanged);
                m_recentlySymbolPicker.Workspace = SuperMap.Desktop.Application.ActiveApplication.Workspace;
                Data.Resources reso = SuperMap.Desktop.Application.ActiveApplication.Workspace.Resources;
                IFormMap formMap = SuperMap.Desktop.Application.ActiveForm as IFormMap;
                // The map's own resources take precedence over the workspace's when present. If
                // the active form is not a map, formMap is null, the empty catch swallows the
                // failure, and nothing is shown.
                if (formMap.MapControl.Map.Resources != null)
                {
                    reso = formMap.MapControl.Map.Resources;
                }
                m_recentlySymbolPicker.Resources = reso;
                m_recentlySymbolPicker.SymbolType = _SymbolType.MarkerLineFill;
                m_recentlySymbolPicker.GeoStyle = CurrentStyle.Clone();
                IBaseItem baseItem = this.Caller;
                this.m_recentlySymbolPicker.Show(baseItem.DesktopBounds.Left, baseItem.DesktopBounds.Bottom);
            }
            catch
            { }
        }

        void dropdownButton_DropDown(object sender, EventArgs e)
        {
            // The wait cursor covers building the picker, and the catch around that work ensures
            // the cursor is reset afterwards.
            Form form = SuperMap.Desktop.Application.ActiveApplication.MainForm as Form;
            form.Cursor = Cursors.WaitCursor;
            try
            {
                this.ShowSymbolPickerControl();
            }
            catch
            { }
            form.Cursor = Cursors.Default;
        }

        public override void Run()
        {
            //记录功能使用信息
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SymbolMarkerModify);

            // Run reuses the drop-down handler, so the menu item and the button open the same kind
            // of picker.
            dropdownButton_DropDown(this, new EventArgs());

        }

        public override CheckState Check()
        {
            CheckState state = CheckState.Unchecked;
            try
            {
                // Before any picker exists this field is null; the exception is swallowed and
                // Unchecked is returned.
                if (this.m_recentlySymbolPicker.Visible)
                {
                    state = CheckState.Checked;
                }
            }
            catch
            {
            }
            return state;
        }
    }
}
