/*
 * Line-style action that opens the symbol dialog for lines, seeded with a copy of the current
 * style, and applies each style the user picks while the dialog is still open. The constructor
 * sets EnableType to Line for the base class, and ChangeGeoStyle replaces a style wholesale with
 * the one passed in.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 布局浏览窗口， 格式-线风格-其它 的按钮类
	/// </summary>
	class _CtrlActionLineMore : _CtrlActionLayoutStyleBase
	{
		public _CtrlActionLineMore(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
			EnableType = _StyleCtrlAction.EnableType.Line;
		}

		/// <summary>
		/// 用传入的风格替换当前风格
		/// </summary>
		protected override GeoStyle ChangeGeoStyle(GeoStyle style, object changeData)
		{
			try
			{
				// If changeData is not a GeoStyle, the cast yields null, Clone throws, and the
				// original style is returned unchanged.
				style = (changeData as GeoStyle).Clone();
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return style;
		}

		public override void Run()
		{
            SymbolDialog symbolDialog = null;
			try
			{
				GeoStyle newStyle = null;
				if (this.CurrentStyle != null)
				{
					// Cloning keeps the dialog's edits away from the current style object; changes
					// reach elements only through the event handler.
					newStyle = this.CurrentStyle.Clone();
				}
				else
				{
					newStyle = new GeoStyle();
				}

                symbolDialog = SuperMap.Desktop.CommonToolkit.FormWrap.InitSymbolDialog(Application.ActiveApplication.Workspace.Resources, SymbolType.Line, newStyle, true);
                // Styles are applied live through GeoStyleChanged while the dialog stays open, not
                // after it closes.
                symbolDialog.GeoStyleChanged += new GeoStyleChangedEventHandler(m_symbolPicker_GeoStyleChanged);

				(Application.ActiveApplication.MainForm as Form).Cursor = Cursors.WaitCursor;
				symbolDialog.ShowDialog();
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
                if (symbolDialog != null)
                {
                    // Removing a new delegate instance detaches the handler because delegates
                    // compare equal by target and method; the finally block runs even when the
                    // dialog fails.
                    symbolDialog.GeoStyleChanged -= new GeoStyleChangedEventHandler(m_symbolPicker_GeoStyleChanged);
                }
				(Application.ActiveApplication.MainForm as Form).Cursor = Cursors.Default;
			}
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
	}
}
