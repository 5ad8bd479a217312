/*
 * Opens the line symbol dialog for the active map and applies the chosen line style through the
 * base class's SetEnableGeoStyle. Run takes symbols from the map's resources, or from the
 * workspace resources when the map has none, and shows the dialog under a wait cursor. While the
 * dialog is open, GeoStyleChanged feeds each change to UpDataStyle and sets m_isPreviewed. In
 * finally the handler is removed and the cursor reset, whatever the outcome.
 */
using System;
using SuperMap.UI;
using SuperMap.UI.Controls;
using SuperMap.Data;
using SuperMap.Mapping;
using System.Windows.Forms;
using System.Drawing;

namespace SuperMap.Desktop
{
    internal class _CtrlActionLineMore : _CtrlActionChangedStyleBase
    {
        /// <summary>
        /// Set by the GeoStyleChanged handler once a change has been previewed; Run clears it
        /// before showing the dialog and reads it on Cancel to decide whether the earlier style
        /// must be written back.
        /// </summary>
        private bool m_isPreviewed;

        public _CtrlActionLineMore(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // The command is enabled according to the Line setting of the base style action,
            // matching the line symbols the dialog offers.
            this.EnableType = _StyleCtrlAction.EnableType.Line;
        }
        /// <summary>
        /// Passes a style to base.SetEnableGeoStyle; a failure is written to the output window as
        /// an exception message instead of propagating, so neither the dialog handler nor Run sees
        /// it.
        /// </summary>
        private void UpDataStyle(GeoStyle style)
        {
            IForm activeForm = Application.ActiveForm;
            try
            {
                var caller = base.Caller;
                base.SetEnableGeoStyle(style);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.Message, InfoType.Exception);
            }
        }
        /// <summary>
        /// Returns a clone of changeData as the new style and ignores the incoming one; if the cast
        /// or clone throws, the stack trace is logged and the incoming style is returned unchanged.
        /// </summary>
        protected override GeoStyle ChangeGeoStyle(GeoStyle style, object changeData)
        {
            try
            {
                style = ((GeoStyle)changeData).Clone();
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return style;
        }
        public override void Run()
        {
            SymbolDialog m_formSymbolLibrary = null;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Skin);
                IFormMap formMap = Application.ActiveForm as IFormMap;
                Resources miscResource = null;
                if (formMap.MapControl.Map.Resources != null)
                {
                    miscResource = formMap.MapControl.Map.Resources;
                }
                else
                {
                    miscResource = Application.ActiveApplication.Workspace.Resources;
                }
                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.WaitCursor;
                // A copy of the style before any preview, put back if Cancel follows a preview.
                GeoStyle originalStyle = CurrentStyle == null ? null : CurrentStyle.Clone();
                m_isPreviewed = false;
                m_formSymbolLibrary = CommonToolkit.FormWrap.InitSymbolDialog(miscResource, SymbolType.Line, CurrentStyle, true);
                // The dialog's display type is saved here, set to TotalLine while the dialog is
                // shown, and put back on both the OK and the Cancel path.
                DisplaySymbolType symbolType = m_formSymbolLibrary.DisplaySymbolType;
                m_formSymbolLibrary.DisplaySymbolType = DisplaySymbolType.TotalLine;
                // Live preview: each style change in the dialog is applied at once, OK applies the
                // final style again and Cancel puts the style from before the preview back.
                m_formSymbolLibrary.GeoStyleChanged += new GeoStyleChangedEventHandler(m_formSymbolLibrary_GeoStyleChanged);
                if (m_formSymbolLibrary.ShowDialog() == DialogResult.OK)
                {
                    m_formSymbolLibrary.DisplaySymbolType = symbolType;
                    UpDataStyle(m_formSymbolLibrary.Style);
                }
                else
                {
                    m_formSymbolLibrary.DisplaySymbolType = symbolType;
                    // Restoring needs both a preview to undo and a style captured before it; with
                    // no current style there is nothing to put back.
                    if (m_isPreviewed && originalStyle != null)
                    {
                        UpDataStyle(originalStyle);
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e, InfoType.Exception, FunctionID.Skin);
            }
            finally
            {
                if (m_formSymbolLibrary != null)
                {
                    // Removing a newly created delegate works because delegate removal matches on
                    // target and method, so the dialog stops calling this action after Run ends.
                    m_formSymbolLibrary.GeoStyleChanged -= new GeoStyleChangedEventHandler(m_formSymbolLibrary_GeoStyleChanged);
                }
                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.Default;
            }
        }
        void m_formSymbolLibrary_GeoStyleChanged(object sender, GeoStyleChangedEventArgs e)
        {
            m_isPreviewed = true;
            this.UpDataStyle(e.GeoStyle);
        }
    }
}
