// Stand-in for the engine's SuperMap.Data.Datasources: the datasources of a workspace by index or alias. Without the native engine none can be opened; it holds those created, each knowing the workspace that holds it.
using System;
using System.Collections;
using System.Collections.Generic;

namespace SuperMap.Data
{
    public class Datasources : IEnumerable
    {
        private readonly List<Datasource> m_datasources = new List<Datasource>();
        // The workspace holding these datasources, set when the workspace takes them.
        internal Workspace Workspace { get; set; }

        public int Count { get { return m_datasources.Count; } }
        public Datasource this[int index] { get { return m_datasources[index]; } }
        public Datasource this[string alias] { get { return m_datasources.Find(d => string.Equals(d.Alias, alias, StringComparison.OrdinalIgnoreCase)); } }
        public void CloseAll() { m_datasources.Clear(); }
        // A closed datasource leaves the workspace and the Closed listeners are told.
        public bool Close(string alias) { Datasource datasource = this[alias]; if (datasource == null) { return false; } m_datasources.Remove(datasource); if (Closed != null) { Closed(this, new DatasourceClosedEventArgs { Datasource = datasource, Alias = datasource.Alias }); } return true; }
        public IEnumerator GetEnumerator() { return m_datasources.GetEnumerator(); }
        public event DatasourceAliasModifiedEventHandler AliasModified;
        public event DatasourceAliasModifyingEventHandler AliasModifying;
        public event DatasourceClosedEventHandler Closed;
        public event DatasourceClosingEventHandler Closing;
        public event DatasourceCreatedEventHandler Created;
        public event DatasourceOpenedEventHandler Opened;
        // Opening a datasource needs the engine: the stand-in opens none.
        public Datasource Open(DatasourceConnectionInfo info) { return null; }
        public bool Contains(string alias) { return this[alias] != null; }
        public int IndexOf(string alias) { return m_datasources.FindIndex(d => string.Equals(d.Alias, alias, StringComparison.OrdinalIgnoreCase)); }
        // A new datasource is made and joins the workspace, which it knows, a file one (UDB and the like) kept in memory under its file name and alias as a memory one is, in the engine's default geographic longitude/latitude system.
        public Datasource Create(DatasourceConnectionInfo info) { if (info == null || Contains(info.Alias)) { return null; } Datasource datasource = new Datasource { Workspace = this.Workspace, Alias = info.Alias, ConnectionInfo = info, EngineType = info.EngineType, IsOpened = true, IsConnected = true, PrjCoordSys = new PrjCoordSys(PrjCoordSysType.EarthLongitudeLatitude) }; m_datasources.Add(datasource); if (Created != null) { Created(this, new DatasourceCreatedEventArgs { Datasource = datasource }); } return datasource; }
        // A new alias is taken when no other datasource holds it.
        public bool ModifyAlias(string oldAlias, string newAlias)
        {
            Datasource datasource = this[oldAlias];
            if (datasource == null || string.IsNullOrEmpty(newAlias) || (this[newAlias] != null && this[newAlias] != datasource))
            {
                return false;
            }
            datasource.Alias = newAlias;
            return true;
        }
    }
}
