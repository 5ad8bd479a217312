/*
 * Opens a marker symbol dialog for the active map and passes the chosen style to the base class's
 * SetEnableGeoStyle, with the action enabled for point types. Run takes the map's resources, or
 * the workspace's when the map has none, and shows the dialog under a wait cursor. Each
 * GeoStyleChanged event from the dialog applies that style at once as a preview and sets
 * m_isPreviewed. OK applies the dialog's final style, while cancelling after a preview restores a
 * clone taken before the dialog opened. Errors are written to the application output rather than
 * thrown.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop;


namespace SuperMap.Desktop
{
    class _CtrlActionMarkerMore : _CtrlActionChangedStyleBase
    {
        /// <summary>
        /// Set by the dialog's change handler and reset at the start of each Run, so a cancel
        /// restores the old style only when this run previewed.
        /// </summary>
        private bool m_isPreviewed;

        public _CtrlActionMarkerMore(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.EnableType = _StyleCtrlAction.EnableType.Point;
        }


        /// <summary>
        /// 更新风格
        /// </summary>
        private void UpDataStyle(GeoStyle style)
        {
            try
            {
                this.SetEnableGeoStyle(style);                
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
           
        }

        /// <summary>
        /// Ignores the incoming style and returns a clone of changeData. If changeData is null or
        /// not a GeoStyle, the cast gives null and Clone throws; the error is logged and the
        /// original style is returned unchanged.
        /// </summary>
        protected override GeoStyle ChangeGeoStyle(GeoStyle style, object changeData)
        {

            try
            {
                style = (changeData as GeoStyle).Clone();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return style;
        }

       

        public override void Run()
        {
            SymbolDialog form = null;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SetLayersStyle);

                IFormMap formMap = Application.ActiveForm as IFormMap;
                Resources res = null;
                if (formMap.MapControl.Map.Resources != null)
                {
                    res = formMap.MapControl.Map.Resources;
                }
                else
                {
                    res = Application.ActiveApplication.Workspace.Resources;
                }
                (Application.ActiveApplication.MainForm as Form).Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // A copy of the style before any preview, put back if Cancel follows a preview.
                GeoStyle originalStyle = CurrentStyle == null ? null : CurrentStyle.Clone();
                m_isPreviewed = false;
                form = CommonToolkit.FormWrap.InitSymbolDialog(res, SymbolType.Marker, CurrentStyle, true);
                form.DisplaySymbolType = DisplaySymbolType.Tabular | DisplaySymbolType.Gallery | DisplaySymbolType.StrokeFont;
                form.GeoStyleChanged += new GeoStyleChangedEventHandler(m_formSymbolLibrary_GeoStyleChanged);

                if (form.ShowDialog() == DialogResult.OK)
                {
                    this.UpDataStyle(form.Style);

                }
                else if (m_isPreviewed && originalStyle != null)
                {
                    this.UpDataStyle(originalStyle);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.MarkerMore);
            }
            finally
            {
                if (form != null)
                {
                    // Detaches the handler added before ShowDialog. form is still null only when
                    // setup failed before the dialog was created.
                    form.GeoStyleChanged -= new GeoStyleChangedEventHandler(m_formSymbolLibrary_GeoStyleChanged);
                }
                (Application.ActiveApplication.MainForm as Form).Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        #region 事件

        /// <summary>
        /// 风格改变
        /// </summary>
        private void m_formSymbolLibrary_GeoStyleChanged(object sender, GeoStyleChangedEventArgs e)
        {
            m_isPreviewed = true;
            this.UpDataStyle(e.GeoStyle);
        }

        #endregion
    }
}
