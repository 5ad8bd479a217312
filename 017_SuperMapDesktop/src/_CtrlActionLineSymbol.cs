/*
 * Drop-down action for picking a line symbol. Opening the button's drop-down, or calling Run,
 * creates a new recent-symbol picker loaded with a clone of the current style. The picker's
 * GeoStyleChanged event records where the change came from in m_isChangeAll, then calls
 * SetEnableGeoStyle. ChangeGeoStyle then copies either the full line settings or only the symbol
 * ID, so that flag must be set before each apply.
 */
namespace SuperMap.Desktop
{
	using System;
	using System.Windows.Forms;
	using SuperMap.Desktop.UI;
	using SuperMap.UI;

	internal class _CtrlActionLineSymbol : _CtrlActionChangedStyleBase
	{
		private _RecentlySymbolPickerDropDown m_recentlySymbolPicker;
		/// <summary>
		/// Holds the delegate that the weak handler wraps, so this instance keeps the delegate
		/// referenced.
		/// </summary>
		private EventHandler WeakEventDelegate;

		public _CtrlActionLineSymbol(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
			IButtonDropDown dropdownButton = caller as IButtonDropDown;
			WeakEventDelegate = new EventHandler(dropdownButton_DropDown);

			// The button is subscribed through the wrapper rather than directly.
			// RemoveDelegateCode gives the wrapper a way to unsubscribe itself from the same
			// button.
			WeakEventHandler weakEventHandler = new WeakEventHandler(WeakEventDelegate);
			weakEventHandler.RemoveDelegateCode = (weakHandler) =>
			{
				dropdownButton.DropDown -= weakHandler;
			};
			dropdownButton.DropDown += weakEventHandler.Delegate;
			EnableType = _StyleCtrlAction.EnableType.Line;
		}

		/// <summary>
		/// Shared between the picker event handler and ChangeGeoStyle. It is true when the change
		/// came from a SymbolDialog, and false for changes from the drop-down picker itself.
		/// </summary>
		private bool m_isChangeAll;

		void m_symbolPicker_GeoStyleChanged(object sender, GeoStyleChangedEventArgs e)
		{
			try
			{
				if (sender is SymbolDialog)
				{
					m_isChangeAll = true;
				}
				else
				{
					m_isChangeAll = false;
				}
				// The style object from the event becomes changeData in ChangeGeoStyle.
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
				SuperMap.Data.GeoStyle temStyle = (SuperMap.Data.GeoStyle)changeData;
				if (m_isChangeAll)
				{
					style.LineColor = temStyle.LineColor;
					style.LineSymbolID = temStyle.LineSymbolID;
					// A width of 0 or less is not copied, so the target style keeps its existing
					// line width while colour and symbol still change.
					if (temStyle.LineWidth > 0)
					{
						style.LineWidth = temStyle.LineWidth;
					}
				}
				else
				{
					style.LineSymbolID = temStyle.LineSymbolID;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
			}

			return style;
		}

		private void ShowSymbolPickerControl()
		{
			try
			{
				IFormMap fMap = Application.ActiveForm as IFormMap;
				m_recentlySymbolPicker = new _RecentlySymbolPickerDropDown();
				m_recentlySymbolPicker.GeoStyleChanged += new GeoStyleChangedEventHandler(m_symbolPicker_GeoStyleChanged);

				m_recentlySymbolPicker.Workspace = Application.ActiveApplication.Workspace;
				SuperMap.Data.Resources ws = Application.ActiveApplication.Workspace.Resources;
				// The map's own resources are preferred when present. Otherwise the workspace
				// resources are used.
				if (fMap.MapControl.Map.Resources != null)
				{
					ws = fMap.MapControl.Map.Resources;
				}

				m_recentlySymbolPicker.Resources = ws;
				m_recentlySymbolPicker.IsShowSymbol3D = false;
				m_recentlySymbolPicker.SymbolType = _SymbolType.Line;
				// A clone is given so edits inside the picker don't alter CurrentStyle until they
				// are applied through the event.
				m_recentlySymbolPicker.GeoStyle = this.CurrentStyle.Clone();

				IBaseItem caller = this.Caller;
				// The picker opens at the caller's bottom-left corner in desktop coordinates.
				m_recentlySymbolPicker.Show(caller.DesktopBounds.Left, caller.DesktopBounds.Bottom);
			}
			catch
			{
			}
		}

		private void dropdownButton_DropDown(object sender, EventArgs e)
		{
			Form mainForm = Application.ActiveApplication.MainForm as Form;
			// The wait cursor is reset after the call. Because ShowSymbolPickerControl's failures
			// are swallowed, the reset is still reached.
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
			Application.ActiveApplication.UserInfoManage.FunctionRun(SuperMap.Desktop.FunctionID.GlobalGeoStyleLineSymbol);
			// Run reuses the drop-down path, passing itself as the sender.
			dropdownButton_DropDown(this, new EventArgs());
		}

		public override CheckState Check()
		{
			CheckState result = CheckState.Unchecked;
			try
			{
				// Before the first drop-down the picker is null. The exception is caught, so the
				// result is Unchecked.
				if (m_recentlySymbolPicker.Visible)
				{
					result = CheckState.Checked;
				}
			}
			catch
			{
			}

			return result;
		}
	}
}
