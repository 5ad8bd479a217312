/*
 * Lets the user pick a marker symbol for point styles from a drop-down symbol picker. Opening the
 * drop-down button, or running the action, builds a new picker. The picker is seeded with a copy
 * of the current style and shown under the button. Its GeoStyleChanged event feeds the chosen
 * style back into SetEnableGeoStyle. ChangeGeoStyle then replaces the style being changed with a
 * clone of that choice. Check reports the button as checked while the latest picker is visible.
 */
using System;
using System.Windows.Forms;

using SuperMap.UI;
using SuperMap.Data;

using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	internal class _CtrlActionMarkerSymbol : _CtrlActionLayoutStyleBase
	{
        /// <summary>
        /// A new instance replaces this one on every drop-down, so Check only ever looks at the
        /// most recent picker.
        /// </summary>
        private _RecentlySymbolPickerDropDown m_recentlySymbolPicker;

		public _CtrlActionMarkerSymbol(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
		{
			IButtonDropDown dropdownButton = this.Caller as IButtonDropDown;
			// Subscribed once in the constructor. Run calls the same handler directly, so both
			// paths open the picker the same way.
			dropdownButton.DropDown += dropdownButton_DropDown;
            this.EnableType = _StyleCtrlAction.EnableType.Point;
            this.m_funID = FunctionID.ModifyStyleSample;
		}

        private void m_symbolPicker_GeoStyleChanged(object sender, GeoStyleChangedEventArgs e)
        {
            try
            {
                this.SetEnableGeoStyle(e.GeoStyle);
            }
            catch
            {
            }
        }
        
        protected override GeoStyle ChangeGeoStyle(GeoStyle style, object changeData)
        {
            try
            {
                // Cloning keeps later edits to the picker's style from reaching the returned
                // style. If changeData is not a GeoStyle, the cast throws and the incoming style
                // is returned as it was.
                style = ((GeoStyle)changeData).Clone();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return style;
        }

		#region 定制控件函数体覆盖

        private void ShowSymbolPickerControl()
        {
            try
            {
                this.m_recentlySymbolPicker = new _RecentlySymbolPickerDropDown();
                this.m_recentlySymbolPicker.GeoStyleChanged += new GeoStyleChangedEventHandler(m_symbolPicker_GeoStyleChanged);
                this.m_recentlySymbolPicker.Workspace = Application.ActiveApplication.Workspace;
                SuperMap.Data.Resources r = Application.ActiveApplication.Workspace.Resources;
                this.m_recentlySymbolPicker.Resources = r;
                this.m_recentlySymbolPicker.SymbolType = _SymbolType.Marker;
                if (this.CurrentStyle != null)
                {
                    // A clone is used so that edits in the picker reach the current style only
                    // through the GeoStyleChanged event. A null current style falls back to a new
                    // default GeoStyle.
                    this.m_recentlySymbolPicker.GeoStyle = this.CurrentStyle.Clone();
                }
                else
                {
                    this.m_recentlySymbolPicker.GeoStyle = new GeoStyle();
                }
                IBaseItem item = this.Caller;
                // Places the picker at the button's bottom-left corner, in desktop coordinates.
                this.m_recentlySymbolPicker.Show(item.DesktopBounds.Left, item.DesktopBounds.Bottom);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, this.m_funID);
            }
        }

		private void dropdownButton_DropDown(object sender, EventArgs e)
		{
            Form parentForm = Application.ActiveApplication.MainForm as Form;
            // Exceptions from the call below are caught, so the default cursor is always restored
            // afterwards.
            parentForm.Cursor = Cursors.WaitCursor;
            try
            {
                this.ShowSymbolPickerControl();
            }
            catch
            {
            }
            parentForm.Cursor = Cursors.Default;
        }

		public override void Run()
		{
            // Records the function run before the picker is opened.
            Application.ActiveApplication.UserInfoManage.FunctionRun(this.m_funID);
            
			this.dropdownButton_DropDown(this, new EventArgs());
		}

        /// <summary>
        /// 控制checkbox的状态
        /// </summary>
        public override CheckState Check()
        {
            CheckState checkState = CheckState.Unchecked;
            try
            {
                if ((this.m_recentlySymbolPicker != null)
                    && this.m_recentlySymbolPicker.Visible)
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
