/*
 * Shows the property panel for the elements selected in the active layout. Run looks up the dock
 * bar registered for _MapLayoutPropertyContainer, makes it visible, passes the layout's Selection
 * to ShowMapProperty and activates the bar. It does nothing when either the bar or the layout form
 * is missing. Enable needs a layout form with CustomGeometryPropertyManager false and at least one
 * selected element.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    class _CtrlActionMapLayoutElementProperty:CtrlAction
    {
        public override void Run()
        {
            try
            {
                FormLayout formLayout = Application.ActiveForm as FormLayout;

                IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_MapLayoutPropertyContainer)];

                if (dockBar != null && formLayout != null)
                {
                    if (!dockBar.Visible)
                    {
                        dockBar.Visible = true;
                    }
                    // The bar's control is cast directly; if it were another type this would be
                    // null and the call below would throw into the log.
                    _MapLayoutPropertyContainer mapLayoutPropertyContainer = dockBar.Control as _MapLayoutPropertyContainer;
                    mapLayoutPropertyContainer.ShowMapProperty(formLayout.MapLayoutControl.MapLayout.Selection);
                    dockBar.Active();
                }
            }
            catch (System.Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool enabled = false;
            try
            {
                FormLayout formLayout = Application.ActiveForm as FormLayout;
                // All three conditions must hold; an empty selection (Count 0) disables the
                // command.
                if (formLayout != null&& formLayout.CustomGeometryPropertyManager == false && formLayout.MapLayoutControl.MapLayout.Selection.Count > 0)
                {
                    enabled = true;
                }
            }
            catch
            {
            }
            return enabled;
        }
    }
}
