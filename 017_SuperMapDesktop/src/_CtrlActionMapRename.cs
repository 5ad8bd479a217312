/*
 * Renames the active map and keeps open map windows in step with map renames. The constructor
 * subscribes weak wrappers to Workspace.Opened and Maps.Renamed. Workspace_Opened subscribes again
 * to the Maps collection of the newly opened workspace. Run only calls Maps.Rename; window titles
 * and map names are updated in Map_Renamed when Maps.Renamed fires. The inner delegates are kept
 * in fields so the same handlers are reused each time a wrapper is created.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    class _CtrlActionMapRename : CtrlAction
    {
        /// <summary>
        /// Held for the lifetime of the action so the wrapper always points to a handler the action
        /// itself references.
        /// </summary>
        private WorkspaceOpenedEventHandler WeakWorkspaceOpenedDelegate = null;
        /// <summary>
        /// Reused in Workspace_Opened, so every Maps collection gets a wrapper around this same
        /// delegate.
        /// </summary>
        private MapRenamedEventHandler WeakMapRenamedDelegate = null;

        public _CtrlActionMapRename()
        {
            RegisterEvents();
        }

        /// <summary>
        /// 注册事件
        /// </summary>
        private void RegisterEvents()
        {
            try
            {
                #region 注册工作空间Opened事件
                this.WeakWorkspaceOpenedDelegate = new WorkspaceOpenedEventHandler(Workspace_Opened);
                Workspace workspace = Application.ActiveApplication.Workspace;
                WeakWorkspaceOpenedEventHandler weakDelegate = new WeakWorkspaceOpenedEventHandler(this.WeakWorkspaceOpenedDelegate);
                // This removal lambda reads the application's current workspace when it runs, not
                // the one captured here.
                weakDelegate.RemoveDelegateCode = weakEventHandler => { Application.ActiveApplication.Workspace.Opened -= weakEventHandler; };
                workspace.Opened += weakDelegate;
                #endregion

                #region 注册地图Renamed事件
                Maps maps = Application.ActiveApplication.Workspace.Maps;
                this.WeakMapRenamedDelegate = new MapRenamedEventHandler(Map_Renamed);
                WeakMapRenamedEventHandler weakMapDelegate = new WeakMapRenamedEventHandler(this.WeakMapRenamedDelegate);
                // Unlike the workspace lambda, this one captures the maps instance, so removal
                // always targets the collection it was added to.
                weakMapDelegate.RemoveDelegateCode = weakEventHandler => { maps.Renamed -= weakEventHandler; };
                maps.Renamed += weakMapDelegate;
                #endregion
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.MapMeasureDistanceUnitAction_UpdateControl);
            }
        }

        /// <summary>
        /// 工作空间Opened事件
        /// </summary>
        private void Workspace_Opened(object sender, WorkspaceOpenedEventArgs e)
        {
            try
            {
                // Maps is fetched again after opening, so renames in the new workspace still reach
                // Map_Renamed.
                Maps maps = Application.ActiveApplication.Workspace.Maps;
                WeakMapRenamedEventHandler weakMapDelegate = new WeakMapRenamedEventHandler(this.WeakMapRenamedDelegate);
                weakMapDelegate.RemoveDelegateCode = weakEventHandler => { maps.Renamed -= weakEventHandler; };
                maps.Renamed += weakMapDelegate;
            }
            catch
            { }
        }

        /// <summary>
        /// 地图名称改变事件
        /// </summary>
        private void Map_Renamed(object sender, MapRenamedEventArgs e)
        {
            try
            {
                for (int i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; i++)
                {
                    FormMap form = Application.ActiveApplication.MainForm.FormManager[i] as FormMap;
                    // The match is an exact, case-sensitive string comparison, and every window
                    // showing the old name is updated, not just the first.
                    if (form != null && form.MapControl.Map.Name.Equals(e.OldName))
                    {
                        form.Text = e.NewName;
                        // The map's Name is set as well, so the window's map matches the renamed
                        // workspace entry.
                        form.MapControl.Map.Name = e.NewName;
                    }
                }
            }
            catch
            { }
        }

        public override void Run()
        {
            try
            {
                IFormMap frmMap = Application.ActiveForm as IFormMap;
                // -1 means the name is free; the loop below repeats while a non-null name has
                // index 0 or more.
                int newMapIndex = -1;
                string newMapName = null;
                // Trace: entering the current name sets newMapName to null and exits without
                // renaming; an empty name sets index 0, logs a notice and asks again; a name
                // already in Maps gives an index of 0 or more, shows a message and asks again; a
                // new name gives -1 and ends the loop.
                do
                {
                    newMapName = FormInput.ShowInputBox(MapViewResources.String_MapRename, MapViewResources.String_InputMapName, frmMap.MapControl.Map.Name);
                    if (frmMap.MapControl.Map.Name.Equals(newMapName))
                    {
                        newMapName = null;
                    }
                    if (newMapName != null && newMapName.Equals(string.Empty))
                    {
                        newMapIndex = 0;
                        Application.ActiveApplication.Output.Output(MapViewResources.String_Output_EmptyMapName, InfoType.Description);
                    }
                    else if (newMapName != null)
                    {
                        newMapIndex = Application.ActiveApplication.Workspace.Maps.IndexOf(newMapName);
                        if (newMapIndex > -1)
                        {
                            MessageBox.Show(string.Format(MapViewResources.String_HadMApName, newMapName));
                        }
                    }
                }
                while (newMapName != null && newMapIndex > -1);
                // A null name, whether unchanged or returned as null by the input box, ends
                // without a rename.
                if (newMapName != null)
                {
                    string oldmapname = frmMap.MapControl.Map.Name;
                    Application.ActiveApplication.Workspace.Maps.Rename(oldmapname, newMapName);
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is written out, not the exception message.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormMap frmMap = Application.ActiveForm as IFormMap;

                // Any active IFormMap enables renaming; a null or non-map form gives false.
                enable = frmMap != null;
            }
            catch
            { }
            return enable;
        }

        public override System.Windows.Forms.CheckState Check()
        {
            // Renaming is a one-off command, so it never reports a checked state.
            return CheckState.Unchecked;
        }

    }
}
