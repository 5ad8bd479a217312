// Stand-in for the engine's SuperMap.Data.Maps: the maps that a workspace holds, by name, each with its XML.
using System;
using System.Collections.Generic;

namespace SuperMap.Data
{
    public class Maps
    {
        private readonly List<string> m_names = new List<string>();
        private readonly List<string> m_xmls = new List<string>();

        public int Count { get { return m_names.Count; } }
        public string this[int index] { get { return m_names[index]; } }
        public int Add(string name, string xml) { m_names.Add(name); m_xmls.Add(xml); if (Added != null) { Added(this, new MapAddedEventArgs(name)); } return m_names.Count - 1; }
        public string GetXML(string name) { int i = m_names.IndexOf(name); return i < 0 ? string.Empty : m_xmls[i]; }
        public bool Remove(string name) { int i = m_names.IndexOf(name); if (i < 0) { return false; } m_names.RemoveAt(i); m_xmls.RemoveAt(i); if (Removed != null) { Removed(this, new MapRemovedEventArgs(name)); } return true; }
        public int IndexOf(string name) { return m_names.IndexOf(name); }
        public void Clear() { m_names.Clear(); m_xmls.Clear(); }
        public event MapAddedEventHandler Added;
        public event MapRemovedEventHandler Removed;
        public string GetMapXML(string name) { return GetXML(name); }
        public System.Collections.Generic.IEnumerator<string> GetEnumerator() { return m_names.GetEnumerator(); }
        public event MapRenamedEventHandler Renamed;
        public event MapRemovingEventHandler Removing;
        public bool SetMapXML(string name, string xml) { int i = m_names.IndexOf(name); if (i < 0) { return false; } m_xmls[i] = xml; return true; }
        public bool Rename(string oldName, string newName) { int i = m_names.IndexOf(oldName); if (i < 0 || m_names.Contains(newName)) { return false; } m_names[i] = newName; if (Renamed != null) { Renamed(this, new MapRenamedEventArgs(oldName, newName)); } return true; }
        public int Add(string name, string xml, WorkspaceVersion version) { return Add(name, xml); }
        // A name no map holds yet: the name itself, else the name with the first free _1, _2 ... suffix.
        public string GetAvailableMapName(string name) { string result = name; for (int i = 1; m_names.Contains(result); i++) { result = name + "_" + i; } return result; }
    }
}
