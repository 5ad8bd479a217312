/*
 * Toggles the border of the maps selected in the active layout window, using the first selected
 * element as the reference. Run reads that element's border state and sets the opposite state on
 * every selected map element. It then redraws the layout and updates the map property panel.
 * Enable and Check inspect only the first selected element. Each read positions the Elements
 * cursor with SeekID before GetGeometry, and every geometry obtained this way is disposed after
 * use.
 */
using System;
using System.Windows.Forms;
using SuperMap.Layout;
using SuperMap.UI;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 切换布局中选中地图的边框是否可见的动作类。
    /// </summary>
    internal class _CtrlActionIsMapBorderVisiable : CtrlAction
    {

        public _CtrlActionIsMapBorderVisiable(IBaseItem caller, IForm formClass)
            :
            base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                // The new state is the inverse of the first element's state. For example, if the
                // first map shows its border, every selected map is hidden, including maps already
                // hidden.
                bool isBorderVisible = false;
                // SeekID moves the Elements cursor to the first selected ID, so the following
                // GetGeometry returns that element.
                formLayout.MapLayoutControl.MapLayout.Elements.SeekID(formLayout.MapLayoutControl.MapLayout.Selection[0]);
                Geometry geoCurrent = formLayout.MapLayoutControl.MapLayout.Elements.GetGeometry();
                if ((geoCurrent as GeoMap).IsBorderVisible)
                {
                    isBorderVisible = true;
                }
                if (geoCurrent != null)
                {
                    geoCurrent.Dispose();
                    geoCurrent = null;
                }
                // Non-map elements in the selection are skipped. Only geometries that pass
                // IsMapGeometry are changed.
                for (int i = 0; i < formLayout.MapLayoutControl.MapLayout.Selection.Count; i++)
                {
                    formLayout.MapLayoutControl.MapLayout.Elements.SeekID(formLayout.MapLayoutControl.MapLayout.Selection[i]);
                    geoCurrent = formLayout.MapLayoutControl.MapLayout.Elements.GetGeometry();
                    if (_Toolkit.IsMapGeometry(geoCurrent))
                    {
                        (geoCurrent as GeoMap).IsBorderVisible = !isBorderVisible;
                        // The changed geometry must be written back with SetGeometry while the
                        // cursor is still on that element, or the change is not applied.
                        formLayout.MapLayoutControl.MapLayout.Elements.SetGeometry(geoCurrent);
                    }
                    if (geoCurrent != null)
                    {
                        geoCurrent.Dispose();
                        geoCurrent = null;
                    }
                }

                // Redraw once, after all the selected maps have been updated.
                formLayout.MapLayoutControl.MapLayout.Refresh();

                // The first element is read again after the change, so the property panel shows
                // the state that was actually stored.
                formLayout.MapLayoutControl.MapLayout.Elements.SeekID(formLayout.MapLayoutControl.MapLayout.Selection[0]);
                geoCurrent = formLayout.MapLayoutControl.MapLayout.Elements.GetGeometry();
                IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_MapLayoutPropertyContainer)];
                // The panel is updated only when its property control is the map info control. For
                // any other control, the cast gives null.
                _GeometryPropertyMapInfoControl propertyControl = ((dockBar.Control as _MapLayoutPropertyContainer).PropertyControl as _GeometryPropertyMapInfoControl);
                if (propertyControl != null)
                {
                    propertyControl.SetMapBorderVisiable((geoCurrent as GeoMap).IsBorderVisible);
                }

                if (geoCurrent != null)
                {
                    geoCurrent.Dispose();
                    geoCurrent = null;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        public override bool Enable()
        {
            bool enable = false;
            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                // The action is enabled only when ActiveGeoMapID is -1, at least one element is
                // selected, and the first selected element is a map.
                if (formLayout != null
                    && formLayout.MapLayoutControl.ActiveGeoMapID == -1
                    && formLayout.MapLayoutControl.MapLayout.Selection.Count > 0)
                {
                    formLayout.MapLayoutControl.MapLayout.Elements.SeekID(formLayout.MapLayoutControl.MapLayout.Selection[0]);
                    Geometry geo = formLayout.MapLayoutControl.MapLayout.Elements.GetGeometry();
                    if (_Toolkit.IsMapGeometry(geo))
                    {
                        enable = true;
                    }

                    if (geo != null)
                    {
                        geo.Dispose();
                        geo = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception the trace is logged, and the action stays disabled.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return enable;
        }

        public override System.Windows.Forms.CheckState Check()
        {
            CheckState checkState = CheckState.Unchecked;

            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                // Unlike Enable, Check does not test ActiveGeoMapID. The box is checked only when
                // the first selected element is a map whose border is visible.
                if (formLayout != null && formLayout.MapLayoutControl.MapLayout.Selection.Count > 0)
                {
                    formLayout.MapLayoutControl.MapLayout.Elements.SeekID(formLayout.MapLayoutControl.MapLayout.Selection[0]);
                    Geometry geo = formLayout.MapLayoutControl.MapLayout.Elements.GetGeometry();
                    if (_Toolkit.IsMapGeometry(geo) && (geo as GeoMap).IsBorderVisible)
                    {
                        checkState = CheckState.Checked;
                    }

                    if (geo != null)
                    {
                        geo.Dispose();
                        geo = null;
                    }
                }
            }
            catch
            {
            }
            // Any exception is swallowed, and the state stays Unchecked.
            return checkState;
        }

    }
}
