/*
 * Keeps a combo box of workspace map names in sync, and uses it to set which map the selected map
 * elements in the active layout display. The constructor hooks workspace open/close and map
 * add/remove events through weak-handler wrappers. Each of these events rebuilds the list through
 * InitMapsCombobox with m_strMapName reselected. Run writes the selected name into every selected
 * map geometry and raises a selection-changed event. m_refresh suppresses the echo of that event.
 * When the selection changes for any other reason, MapLayoutControl_ElementSelectChanged copies
 * the first selected map's name into the combo box.
 */
using System;

using SuperMap.UI;
using SuperMap.Layout;

using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionSelectMap : CtrlAction
    {
        /// <summary>
        /// Write-only. Setting it stores the name and rebuilds the list from the current workspace
        /// with that name selected.
        /// </summary>
        public string MapName
        {
            set
            {
                this.m_strMapName = value;
                SuperMap.Data.Workspace workspace = Application.ActiveApplication.Workspace;
                this.InitMapsCombobox(workspace.Maps, this.m_strMapName);
            }
        }
        /// <summary>
        /// The name last chosen in Run or read from a selected map. It is reselected every time the
        /// list is rebuilt.
        /// </summary>
        private string m_strMapName = string.Empty;

        /// <summary>
        /// Run sets this to false just before raising the selection event. The handler of that
        /// event sets it back to true, so exactly one handler call is skipped per Run.
        /// </summary>
        private bool m_refresh = true;

        /// <summary>
        /// These fields keep the four handler delegates referenced by this object. The wrappers
        /// registered in the constructor are built from them.
        /// </summary>
        private SuperMap.Data.WorkspaceOpenedEventHandler WeakWorkspaceOpenedDelegate;
        private SuperMap.Data.WorkspaceClosedEventHandler WeakWorkspaceClosedDelegate;
        private SuperMap.Data.MapAddedEventHandler WeakMapAddedDelegate;
        private SuperMap.Data.MapRemovedEventHandler WeakMapRemovedDelegate;

        public _CtrlActionSelectMap(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            SuperMap.Data.Workspace workspace = Application.ActiveApplication.Workspace;
            this.WeakWorkspaceOpenedDelegate = new SuperMap.Data.WorkspaceOpenedEventHandler(workspace_Opened);
            // Each wrapper gets a RemoveDelegateCode callback that unsubscribes that same wrapper
            // from the event it was added to.
            workspace.Opened += new WeakWorkspaceOpenedEventHandler(this.WeakWorkspaceOpenedDelegate) { RemoveDelegateCode = (weakEventHandler) => { workspace.Opened -= (weakEventHandler); } };

            this.WeakWorkspaceClosedDelegate = new SuperMap.Data.WorkspaceClosedEventHandler(workspace_Closed);
            workspace.Closed += new WeakWorkspaceClosedEventHandler(this.WeakWorkspaceClosedDelegate) { RemoveDelegateCode = (weakEventHandler) => { workspace.Closed -= (weakEventHandler); } };

            this.WeakMapAddedDelegate = new SuperMap.Data.MapAddedEventHandler(maps_Added);
            workspace.Maps.Added += new WeakMapAddedEventHandler(this.WeakMapAddedDelegate) { RemoveDelegateCode = (weakEventHandler) => { workspace.Maps.Added -= (weakEventHandler); } };

            this.WeakMapRemovedDelegate = new SuperMap.Data.MapRemovedEventHandler(maps_Removed);
            workspace.Maps.Removed += new WeakMapRemovedEventHandler(this.WeakMapRemovedDelegate) { RemoveDelegateCode = (weakEventHandler) => { workspace.Maps.Removed -= (weakEventHandler); } };

            // Fills the list once at construction, with an empty name selected.
            this.InitMapsCombobox(workspace.Maps, this.m_strMapName);
        }

        public override void Run()
        {
            try
            {
                FormLayout activeLayout = _PluginLayoutView.CurrentFormLayout;
                MapLayout mapLayout = activeLayout.MapLayoutControl.MapLayout;

                IComboBox caller = this.Caller as IComboBox;
                SuperMap.Data.Geometry geometry = null;
                // Every selected element is visited. Elements that are not maps are read and
                // disposed but left unchanged.
                for (int j = 0; j < mapLayout.Selection.Count; j++)
                {
                    // SeekID positions Elements on the element, and GetGeometry and SetGeometry
                    // both act on that position, so the seek must come first.
                    mapLayout.Elements.SeekID(mapLayout.Selection[j]);
                    geometry = mapLayout.Elements.GetGeometry();
                    if (_Toolkit.IsMapGeometry(geometry))
                    {
                        ((SuperMap.Data.GeoMap)geometry).MapName = caller.SelectedText;
                        // The stored name is read back from the geometry rather than copied from
                        // the combo box text.
                        this.m_strMapName = ((SuperMap.Data.GeoMap)geometry).MapName;

                        mapLayout.Elements.SetGeometry(geometry);
                    }
                    if (geometry != null)
                    {
                        // Every geometry fetched in the loop is disposed, whether or not it was a
                        // map.
                        geometry.Dispose();
                        geometry = null;
                    }
                }

                // Must be set before the event below is raised, so the handler does not overwrite
                // the combo box with data read back from the layout.
                this.m_refresh = false;
                activeLayout.MapLayoutControl.OnElementSelectChanged(new ElementSelectChangedEventArgs(mapLayout.Selection.Count));
                mapLayout.Refresh();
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
                FormLayout activeLayout = _PluginLayoutView.CurrentFormLayout;

                // Enabled only when there is an active layout, ActiveGeoMapID equals -1, and at
                // least one element is selected. Only the first selected element decides, so a
                // selection that starts with a text element disables the action even if a map
                // follows it.
                if (activeLayout != null && activeLayout.MapLayoutControl.ActiveGeoMapID == -1 && activeLayout.MapLayoutControl.MapLayout.Selection.Count > 0)
                {
                    activeLayout.MapLayoutControl.MapLayout.Elements.SeekID(activeLayout.MapLayoutControl.MapLayout.Selection[0]);
                    SuperMap.Data.Geometry g = activeLayout.MapLayoutControl.MapLayout.Elements.GetGeometry();

                    if (_Toolkit.IsMapGeometry(g))
                    {
                        enable = true;
                    }
                    if (g != null)
                    {
                        g.Dispose();
                        g = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return enable;
        }

        /// <summary>
        /// 初始化地图名称列表框
        /// </summary>
        private void InitMapsCombobox(SuperMap.Data.Maps maps, string strMapName)
        {
            try
            {
                IComboBox mapNameCombobox = this.Caller as IComboBox;
                // The list is cleared first, so a null maps argument leaves it empty. This is how
                // closing the workspace empties the list.
                mapNameCombobox.Items.Clear();

                if (maps != null)
                {
                    // Each item in the collection is enumerated as a string and added as a map
                    // name.
                    foreach (string current in maps)
                    {
                        mapNameCombobox.Items.Add(current);
                    }

                    // Selection is set only after every name has been added.
                    mapNameCombobox.SelectedText = strMapName;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void workspace_Opened(object sender, SuperMap.Data.WorkspaceOpenedEventArgs e)
        {
            try
            {
                SuperMap.Data.Workspace workspace = Application.ActiveApplication.Workspace;
                this.InitMapsCombobox(workspace.Maps, this.m_strMapName);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void workspace_Closed(object sender, SuperMap.Data.WorkspaceClosedEventArgs args)
        {
            try
            {
                // Clears the list but leaves m_strMapName untouched, so the next open or map
                // change rebuilds the list with that name selected again.
                this.InitMapsCombobox(null, string.Empty);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void maps_Added(object sender, SuperMap.Data.MapAddedEventArgs e)
        {
            try
            {
                SuperMap.Data.Workspace workspace = Application.ActiveApplication.Workspace;
                // Adding or removing a map rebuilds the whole list rather than editing single
                // entries.
                this.InitMapsCombobox(workspace.Maps, this.m_strMapName);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void maps_Removed(object sender, SuperMap.Data.MapRemovedEventArgs e)
        {
            try
            {
                SuperMap.Data.Workspace workspace = Application.ActiveApplication.Workspace;
                this.InitMapsCombobox(workspace.Maps, this.m_strMapName);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override void MapLayoutControl_ElementSelectChanged(object sender, ElementSelectChangedEventArgs e)
        {
            try
            {
                // Enable has already checked that the first selected element is a map geometry,
                // which is what makes the GeoMap cast below valid.
                if (this.Enable() && this.m_refresh)
                {
                    FormLayout activeLayout = _PluginLayoutView.CurrentFormLayout;
                    activeLayout.MapLayoutControl.MapLayout.Elements.SeekID(activeLayout.MapLayoutControl.MapLayout.Selection[0]);
                    SuperMap.Data.Geometry geometry = activeLayout.MapLayoutControl.MapLayout.Elements.GetGeometry();

                    IComboBox caller = this.Caller as IComboBox;
                    caller.SelectedText = ((SuperMap.Data.GeoMap)geometry).MapName;
                    this.m_strMapName = ((SuperMap.Data.GeoMap)geometry).MapName;

                    if (geometry != null)
                    {
                        geometry.Dispose();
                        geometry = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            // The reset sits outside the try, so even after a failure the next selection change
            // refreshes the combo box again.
            this.m_refresh = true;
        }
    }
}
