using System;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 显示更多的标记符号风格界面
    /// </summary>
    internal class _CtrlActionMarkerMore : _CtrlActionLayoutStyleBase
    {
        public _CtrlActionMarkerMore(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.EnableType = _StyleCtrlAction.EnableType.Point;
        }

        /// <summary>
        /// The incoming style is discarded. The result is a clone of the style picked in the
        /// dialog, so the dialog's own object is never shared.
        /// </summary>
        protected override GeoStyle ChangeGeoStyle(GeoStyle style, object changeData)
        {
            try
            {
                style = ((GeoStyle)changeData).Clone();
            }
            catch (Exception ex)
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
                GeoStyle style = null;
                if (this.CurrentStyle != null)
                {
                    // The dialog edits a copy, so CurrentStyle changes only through
                    // GeoStyleChanged.
                    style = this.CurrentStyle.Clone();
                }
                else
                {
                    style = new GeoStyle();
                }


                symbolDialog = CommonToolkit.FormWrap.InitSymbolDialog(Application.ActiveApplication.Workspace.Resources, SymbolType.Marker, style, true);
                // Picks are applied live through this handler while the modal dialog is open.
                symbolDialog.GeoStyleChanged += new GeoStyleChangedEventHandler(m_symbolPicker_GeoStyleChanged);
                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.WaitCursor;
                symbolDialog.ShowDialog();

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                if (symbolDialog != null)
                {
                    // Detached in finally so the handler is removed whether the dialog closed
                    // normally or threw.
                    symbolDialog.GeoStyleChanged -= new GeoStyleChangedEventHandler(m_symbolPicker_GeoStyleChanged);
                }
                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.Default;
            }
        }

        private void m_symbolPicker_GeoStyleChanged(object sender, GeoStyleChangedEventArgs e)
        {
            try
            {
                // Exceptions are swallowed so a failed apply does not escape into the dialog.
                SetEnableGeoStyle(e.GeoStyle);
            }
            catch
            {
            }
        }
    }
}
