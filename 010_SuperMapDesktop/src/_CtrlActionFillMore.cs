/*
 * Opens the fill symbol dialog for selected region styles and applies each style the user picks
 * while it is open. Run seeds the dialog with a clone of CurrentStyle, or with a new GeoStyle when
 * there is none, then subscribes to GeoStyleChanged and shows the dialog modally. Each change
 * event passes the dialog's style to SetEnableGeoStyle. ChangeGeoStyle then replaces the target
 * style with a clone of that style.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Layout;
using SuperMap.UI;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 主菜单:“属性”->"填充样式"菜单按钮
    /// 名称是“填充样式其他”
    /// </summary>
    class _CtrlActionFillMore : _CtrlActionLayoutStyleBase
    {
        public _CtrlActionFillMore(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.EnableType = _StyleCtrlAction.EnableType.Region;
        }

        protected override GeoStyle ChangeGeoStyle(GeoStyle style, object changeData)
        {
            try
            {
                // Returns a new clone instead of editing the style it was given. If changeData is
                // not a GeoStyle, the cast throws and the original style is returned.
                style = ((GeoStyle)changeData).Clone();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
            return style;
        }

        /// <summary>
        /// 运行
        /// </summary>
        public override void Run()
        {
            SuperMap.UI.SymbolDialog frmSymbolDialog = null;
            try
            {
                GeoStyle geoStyle = null;
                if (null != CurrentStyle)
                {
                    // The clone keeps edits made in the dialog off CurrentStyle itself.
                    geoStyle = CurrentStyle.Clone();
                }
                else
                {
                    geoStyle = new GeoStyle();
                }
                frmSymbolDialog = CommonToolkit.FormWrap.InitSymbolDialog(Application.ActiveApplication.Workspace.Resources, SymbolType.Fill, geoStyle, true);
                frmSymbolDialog.GeoStyleChanged += new GeoStyleChangedEventHandler(m_symbolPicker_GeoStyleChanged);
                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.WaitCursor;
                frmSymbolDialog.ShowDialog();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
            finally
            {
                // The handler is removed even if showing the dialog failed. A new delegate for the
                // same method and target matches the one that was added. The cursor is reset after
                // the modal dialog closes.
                if (frmSymbolDialog != null)
                {
                    frmSymbolDialog.GeoStyleChanged -= new GeoStyleChangedEventHandler(m_symbolPicker_GeoStyleChanged);
                }
                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 设置样式
        /// </summary>
        private void m_symbolPicker_GeoStyleChanged(object sender, GeoStyleChangedEventArgs e)
        {
            try
            {
                // Exceptions from applying a style are swallowed here, so they do not reach the
                // dialog.
                this.SetEnableGeoStyle(e.GeoStyle);
            }
            catch
            {
            }
        }
    }
}
