/*
 * Lets the user choose a region fill style from the symbol library dialog and applies it to the
 * styled objects of the active map. While the dialog is open, every GeoStyleChanged event applies
 * the style at once as a preview. OK applies the final style, and Cancel after a preview puts back
 * a copy of the style taken before the dialog opened. The base class calls ChangeGeoStyle to turn
 * the picked style into the new style.
 */
using System;
using System.Windows.Forms;

using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Mapping;


namespace SuperMap.Desktop
{
    /// <summary>
    /// 填充风格-更多
    /// </summary>
    class _CtrlActionFillMore : _CtrlActionChangedStyleBase
    {
        /// <summary>
        /// Set by the preview handler; Run resets it before each dialog so a Cancel restores the
        /// style only when something was actually previewed.
        /// </summary>
        private bool m_isPreviewed;

        public _CtrlActionFillMore(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // Limits the action to region styles, the only kind that has a fill.
            this.EnableType = _StyleCtrlAction.EnableType.Region;
        }

        /// <summary>
        /// Applies a style through the base class and logs only the exception message, so a failed
        /// preview does not end the dialog.
        /// </summary>
        private void UpDataStyle(GeoStyle style)
        {
            try
            {
                SetEnableGeoStyle(style);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        /// <summary>
        /// Ignores the incoming style and returns a clone of changeData; if changeData is not a
        /// GeoStyle, the Clone call throws, the stack trace is logged and the incoming style is
        /// returned unchanged.
        /// </summary>
        protected override GeoStyle ChangeGeoStyle(GeoStyle style, object changeData)
        {
            try
            {
                style = (changeData as GeoStyle).Clone();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return style;
        }

        /// <summary>
        /// 执行动作
        /// </summary>
        public override void Run()
        {
            SymbolDialog formSymbolLibrary = null;
            try
            {
                // 该功能已使用
                Application.ActiveApplication.UserInfoManage.FunctionRun((FunctionID.FillMore));

                IFormMap map = Application.ActiveForm as IFormMap;
                Resources resources = null;
                // Uses the map's own resources when it has them, otherwise the workspace's, so the
                // dialog lists the symbols the map draws with.
                if (map.MapControl.Map.Resources != null)
                {
                    resources = map.MapControl.Map.Resources;
                }
                else
                {
                    resources = Application.ActiveApplication.Workspace.Resources;
                }

                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.WaitCursor;
                // A copy of the style before any preview, put back if Cancel follows a preview.
                GeoStyle originalStyle = this.CurrentStyle == null ? null : this.CurrentStyle.Clone();
                m_isPreviewed = false;
                formSymbolLibrary = CommonToolkit.FormWrap.InitSymbolDialog(resources, SymbolType.Fill, this.CurrentStyle, true);
                // The dialog's display mode is saved so it can be put back after the fill tree
                // view, on both OK and Cancel.
                DisplaySymbolType oldDisaplayType = formSymbolLibrary.DisplaySymbolType;
                formSymbolLibrary.DisplaySymbolType = DisplaySymbolType.TreeFill;

                // Subscribed after the dialog is set up, so setting it up does not count as a
                // preview.
                formSymbolLibrary.GeoStyleChanged += new GeoStyleChangedEventHandler(m_formSymbolLibrary_GeoStyleChanged);

                if (formSymbolLibrary.ShowDialog() == DialogResult.OK)
                {
                    formSymbolLibrary.DisplaySymbolType = oldDisaplayType;
                    UpDataStyle(formSymbolLibrary.Style);
                }
                else
                {
                    formSymbolLibrary.DisplaySymbolType = oldDisaplayType;
                    if (m_isPreviewed && originalStyle != null)
                    {
                        UpDataStyle(originalStyle);
                    }
                }

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FillMore);
            }
            finally
            {
                // The handler is detached and the wait cursor cleared even after an exception, so
                // later dialogs do not keep previewing through this action.
                if (formSymbolLibrary != null)
                {
                    formSymbolLibrary.GeoStyleChanged -= new GeoStyleChangedEventHandler(m_formSymbolLibrary_GeoStyleChanged);
                }

                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.Default;
            }
        }

        private void m_formSymbolLibrary_GeoStyleChanged(object sender, GeoStyleChangedEventArgs e)
        {
            m_isPreviewed = true;
            UpDataStyle(e.GeoStyle);
        }
    }
}
