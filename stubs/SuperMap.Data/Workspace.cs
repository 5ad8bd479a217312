// Stand-in for the engine's SuperMap.Data.Workspace: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Workspace : System.ComponentModel.Component
    {
        // A new workspace holds its collections, its empty connection info (no server yet) and its three symbol libraries, empty
        // but for the marker library's system point symbol (ID 0, one stroke), which a new style names.
        public Workspace()
        {
            Datasources = new Datasources();
            Maps = new Maps();
            Layouts = new Layouts();
            Scenes = new Scenes();
            ConnectionInfo = new WorkspaceConnectionInfo(string.Empty);
            Resources = new Resources { Workspace = this };
            Resources.MarkerLibrary.Add(new SymbolMarker { Count = 1, Type = SymbolType.Marker });
        }

        internal IntPtr ugcHandle { get; set; }
        public WorkspaceConnectionInfo ConnectionInfo { get; set; }
        public global::SuperMap.Data.WorkspaceClosedEventHandler Closed { get; set; }
        public bool IsModified { get; set; }
        public Scenes Scenes { get; set; }
        // Closing leaves the workspace empty and new: each datasource is closed (its listeners told), the maps, layouts and scenes
        // go, and so do the file it was saved as and its version; then its Closed listeners are told.
        public void Close()
        {
            ConnectionInfo = new WorkspaceConnectionInfo(string.Empty);
            Type = WorkspaceType.Default;
            Version = default(WorkspaceVersion);
            Caption = null;
            while (Datasources.Count > 0 && Datasources.Close(Datasources[0].Alias)) { }
            Maps.Clear();
            Layouts.Clear();
            Scenes.Clear();
            IsModified = false;
            if (Closed != null) { Closed(this, new WorkspaceClosedEventArgs { Workspace = this }); }
        }
        public WorkspaceType Type { get; set; }
        // A workspace saved as a file saves again where it was saved.
        public bool Save() { return IsFile(Type); }
        // The datasources it is given know it as their workspace.
        private Datasources m_datasources;
        public Datasources Datasources { get { return m_datasources; } set { m_datasources = value; if (value != null) { value.Workspace = this; } } }
        public Resources Resources { get; set; }
        public Layouts Layouts { get; set; }
        public Maps Maps { get; set; }
        public void Dispose() { }
        public event WorkspaceClosingEventHandler Closing;
        public event WorkspaceCreatedEventHandler Created;
        public event WorkspaceOpenedEventHandler Opened;
        public event WorkspaceSavedAsEventHandler SavedAs;
        public string Caption { get; set; }
        public WorkspaceVersion Version { get; set; }
        // Opening a workspace needs the engine: the stand-in fails it.
        public bool Open(WorkspaceConnectionInfo info) { return false; }
        // Saved as a file, the workspace keeps in memory the connection info it is given (its type and version), writing no
        // file, and tells its SavedAs listeners; saving to a database needs the engine and fails.
        public bool SaveAs(WorkspaceConnectionInfo info)
        {
            if (info == null || !IsFile(info.Type)) { return false; }
            ConnectionInfo = new WorkspaceConnectionInfo(info);
            Type = info.Type;
            Version = info.Version;
            IsModified = false;
            if (SavedAs != null) { SavedAs(this, new WorkspaceSavedAsEventArgs { Workspace = this }); }
            return true;
        }
        private static bool IsFile(WorkspaceType type) { return type == WorkspaceType.SMW || type == WorkspaceType.SXW || type == WorkspaceType.SMWU || type == WorkspaceType.SXWU; }
        // The datasources the workspace file names: the stand-in reads no file, so those it holds open.
        public DatasourceConnectionInfo[] GetSaveedDatasourceInfos()
        {
            DatasourceConnectionInfo[] infos = new DatasourceConnectionInfo[Datasources == null ? 0 : Datasources.Count];
            for (int i = 0; i < infos.Length; i++) infos[i] = Datasources[i].ConnectionInfo;
            return infos;
        }
        // Listing the workspaces a database holds needs the engine: the stand-in finds none.
        public static string[] GetWorkspaceName(WorkspaceConnectionInfo info) { return new string[0]; }
        public string Description { get; set; }
        public event EventHandler Disposed;
        // Changing the password and deleting a stored workspace need the engine: the stand-in fails both.
        public bool ChangePassword(string oldPassword, string newPassword) { return false; }
        public static bool DeleteWorkspace(WorkspaceConnectionInfo info) { return false; }
    }
}
